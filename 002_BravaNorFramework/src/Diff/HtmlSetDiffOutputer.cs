/*
 * Renders a set diff as one HTML page built through HtmlDiffPage: a legend list, then a single
 * table holding the Common, Surplus and Absence row groups. All three public methods call the same
 * private WriteLines and pass null for the groups they do not cover. WriteChangedLines therefore
 * has no common rows, and WriteCommonLines has no added or deleted rows. The legendFlag set only
 * decides which groups are described in the legend. Rows of every non-null group are written
 * whether or not its flag is present.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace BravaNor.Framework.Diff
{
    public class HtmlSetDiffOutputer : ISetDiffOutputer
    {
        public void WriteChangedLines(string outputFileName, string title, HashSet<LegendDisplayFlag> legendFlag,
            List<string> fieldsOutputNameList, IEnumerable<XElement> addedLines, IEnumerable<XElement> deletedLines)
        {
            WriteLines(outputFileName, title, legendFlag, fieldsOutputNameList, null, addedLines, deletedLines);
        }

        public void WriteCommonLines(string outputFileName, string title, HashSet<LegendDisplayFlag> legendFlag,
            List<string> fieldsOutputNameList, IEnumerable<XElement> commonLines)
        {
            WriteLines(outputFileName, title, legendFlag, fieldsOutputNameList, commonLines, null, null);
        }

        public void WriteUnionLines(string outputFileName, string title, HashSet<LegendDisplayFlag> legendFlag,
            List<string> fieldsOutputNameList, IEnumerable<XElement> commonLines,
            IEnumerable<XElement> addedLines, IEnumerable<XElement> deletedLines)
        {
            WriteLines(outputFileName, title, legendFlag, fieldsOutputNameList, commonLines, addedLines, deletedLines);
        }

        /// <summary>
        /// One table: the legend column, then the fields in the rows' element order (as the Excel
        /// output). A null group is left out.
        /// </summary>
        private void WriteLines(string outputFileName, string title, HashSet<LegendDisplayFlag> legendFlag,
            List<string> fieldsOutputNameList, IEnumerable<XElement> commonLines,
            IEnumerable<XElement> addedLines, IEnumerable<XElement> deletedLines)
        {
            // This fixed order, Common, Surplus then Absence, sets both the order of the legend
            // entries and the order of rows in the table.
            List<KeyValuePair<LegendDisplayFlag, IEnumerable<XElement>>> groups = new List<KeyValuePair<LegendDisplayFlag, IEnumerable<XElement>>>
            {
                new KeyValuePair<LegendDisplayFlag, IEnumerable<XElement>>(LegendDisplayFlag.Common, commonLines),
                new KeyValuePair<LegendDisplayFlag, IEnumerable<XElement>>(LegendDisplayFlag.Surplus, addedLines),
                new KeyValuePair<LegendDisplayFlag, IEnumerable<XElement>>(LegendDisplayFlag.Absence, deletedLines)
            };

            StringBuilder page = HtmlDiffPage.BeginPage(title);

            page.AppendLine("<p>Legend:</p>");
            page.AppendLine("<ul>");
            foreach (KeyValuePair<LegendDisplayFlag, IEnumerable<XElement>> group in groups)
            {
                // A legend entry needs its flag in legendFlag. A group passed as null still gets
                // an entry when flagged, just without a row count.
                if (legendFlag.Contains(group.Key))
                {
                    // For example, 12 added rows with Surplus flagged give "Surplus: rows of the
                    // target resultset that the reference resultset lacks (12 rows)".
                    string rowCount = (group.Value == null) ? string.Empty : " (" + group.Value.Count() + " rows)";
                    page.AppendLine("<li><span class=\"" + group.Key.ToString().ToLowerInvariant() + "\">" + group.Key + "</span>: "
                        + GetLegendText(group.Key) + rowCount + "</li>");
                }
            }
            page.AppendLine("</ul>");

            page.AppendLine("<table>");
            // Header cells come from the given output names, while each data row writes its child
            // elements in document order. The columns line up only when every row element holds
            // its fields in that same order and count.
            page.Append("<tr><th>Legend</th>");
            foreach (string fieldName in fieldsOutputNameList)
            {
                page.Append("<th>" + HtmlDiffPage.Encode(fieldName) + "</th>");
            }
            page.AppendLine("</tr>");

            foreach (KeyValuePair<LegendDisplayFlag, IEnumerable<XElement>> group in groups)
            {
                if (group.Value == null)
                {
                    continue;
                }
                // The lower-cased flag names (common, surplus, absence) are the CSS classes that
                // the page style colours.
                string rowClass = group.Key.ToString().ToLowerInvariant();
                foreach (XElement row in group.Value)
                {
                    page.Append("<tr class=\"" + rowClass + "\"><td>" + group.Key + "</td>");
                    foreach (XElement field in row.Elements())
                    {
                        // Values are HTML-encoded and placed in the text class (monospace,
                        // white-space:pre), so leading or repeated spaces in data stay visible.
                        page.Append("<td class=\"text\">" + HtmlDiffPage.Encode(field.Value) + "</td>");
                    }
                    page.AppendLine("</tr>");
                }
            }
            page.AppendLine("</table>");

            HtmlDiffPage.EndPage(outputFileName, page);
        }

        /// <summary>
        /// Any flag other than Surplus or Absence, Common included, gets the default text.
        /// </summary>
        private static string GetLegendText(LegendDisplayFlag flag)
        {
            switch (flag)
            {
                case LegendDisplayFlag.Surplus:
                    return "rows of the target resultset that the reference resultset lacks";
                case LegendDisplayFlag.Absence:
                    return "rows of the reference resultset that the target resultset lacks";
                default:
                    return "rows in both resultsets";
            }
        }
    }
}
