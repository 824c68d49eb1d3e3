/*
 * Declares writers that put a comparison of record sets into a file. Each writer takes a title,
 * the legend entries to show and the field output names. One writes the added and deleted records,
 * one the common records, and one all three together.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace BravaNor.Framework.Diff
{
    public interface ISetDiffOutputer
    {
        void WriteChangedLines(string outputFileName, string title, HashSet<LegendDisplayFlag> legendFlag,
            List<string> fieldsOutputNameList, IEnumerable<XElement> addedLines, IEnumerable<XElement> deletedLines);

        void WriteCommonLines(string outputFileName, string title, HashSet<LegendDisplayFlag> legendFlag,
            List<string> fieldsOutputNameList, IEnumerable<XElement> commonLines);

        void WriteUnionLines(string outputFileName, string title, HashSet<LegendDisplayFlag> legendFlag,
            List<string> fieldsOutputNameList, IEnumerable<XElement> commonLines,
            IEnumerable<XElement> addedLines, IEnumerable<XElement> deletedLines);
    }
}
