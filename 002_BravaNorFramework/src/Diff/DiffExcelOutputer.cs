/*
 * Implements the set-diff output calls for Excel. Each of the three public methods becomes two
 * lists: the legend names, and the row groups in the same order. Both lists go to ExcelFileWriter
 * in a single SaveToFile call. The listed order decides the sheet layout, so a union sheet holds
 * Common rows, then Surplus (added), then Absence (deleted). Changed-only and common-only sheets
 * hold just their groups.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using BravaNor.Framework.Storage.IO;

namespace BravaNor.Framework.Diff
{
    /// <summary>
    /// Writes the set diffs to an Excel sheet through ExcelFileWriter (OLE DB): the first column
    /// holds each row's legend name (Common, Surplus, Absence). An .xlsx file name gives an Excel
    /// 2007 file.
    /// </summary>
    public class DiffExcelOutputer : ISetDiffOutputer
    {
        /// <summary>
        /// Passed to SaveToFile as the header text of the legend column.
        /// </summary>
        private const string LegendColumnHeader = "Legend";

        public void WriteChangedLines(string outputFileName, string title, HashSet<LegendDisplayFlag> legendFlag,
            List<string> fieldsOutputNameList, IEnumerable<XElement> addedLines, IEnumerable<XElement> deletedLines)
        {
            // Added lines are labelled Surplus and deleted lines Absence. The name list and the
            // group list are built in the same order, so the name at each position belongs to the
            // group at that position.
            WriteLines(outputFileName, title, fieldsOutputNameList,
                new List<string> { LegendDisplayFlag.Surplus.ToString(), LegendDisplayFlag.Absence.ToString() },
                new List<IEnumerable<XElement>> { addedLines, deletedLines });
        }

        public void WriteCommonLines(string outputFileName, string title, HashSet<LegendDisplayFlag> legendFlag,
            List<string> fieldsOutputNameList, IEnumerable<XElement> commonLines)
        {
            WriteLines(outputFileName, title, fieldsOutputNameList,
                new List<string> { LegendDisplayFlag.Common.ToString() },
                new List<IEnumerable<XElement>> { commonLines });
        }

        public void WriteUnionLines(string outputFileName, string title, HashSet<LegendDisplayFlag> legendFlag,
            List<string> fieldsOutputNameList, IEnumerable<XElement> commonLines,
            IEnumerable<XElement> addedLines, IEnumerable<XElement> deletedLines)
        {
            WriteLines(outputFileName, title, fieldsOutputNameList,
                new List<string> { LegendDisplayFlag.Common.ToString(), LegendDisplayFlag.Surplus.ToString(), LegendDisplayFlag.Absence.ToString() },
                new List<IEnumerable<XElement>> { commonLines, addedLines, deletedLines });
        }

        /// <summary>
        /// Every group is written in full (count -1); a null group writes no rows.
        /// </summary>
        private void WriteLines(string outputFileName, string title, List<string> fieldsOutputNameList,
            List<string> listRowsGroupName, List<IEnumerable<XElement>> listRowsGroup)
        {
            // One count per group name keeps the three lists passed to SaveToFile the same length.
            // For example, a union call gets [-1, -1, -1] next to three names and three groups.
            List<long> listExportRecordCount = new List<long>();
            foreach (string groupName in listRowsGroupName)
            {
                listExportRecordCount.Add(-1);
            }
            // Is2007ExcelFile chooses the file format from the output file name alone.
            ExcelFileWriter excelWriter = new ExcelFileWriter(outputFileName, ExcelFileWriterHelper.Is2007ExcelFile(outputFileName));
            excelWriter.SaveToFile(title, LegendColumnHeader, fieldsOutputNameList, listRowsGroupName, listRowsGroup, listExportRecordCount);
        }
    }
}
