using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace BravaNor.Framework.Diff
{
    public class HtmlSetDiffOutputer : ISetDiffOutputer
    {
        public void WriteChangedLines(string outputFileName, string title, HashSet<LegendDisplayFlag> legendFlag,
            List<string> fieldsOutputNameList, IEnumerable<XElement> addedLines, IEnumerable<XElement> deletedLines)
        {
            throw new NotImplementedException("issue 6");
        }

        public void WriteCommonLines(string outputFileName, string title, HashSet<LegendDisplayFlag> legendFlag,
            List<string> fieldsOutputNameList, IEnumerable<XElement> commonLines)
        {
            throw new NotImplementedException("issue 6");
        }

        public void WriteUnionLines(string outputFileName, string title, HashSet<LegendDisplayFlag> legendFlag,
            List<string> fieldsOutputNameList, IEnumerable<XElement> commonLines,
            IEnumerable<XElement> addedLines, IEnumerable<XElement> deletedLines)
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
