/*
 * Checks the multiset recordset diff, the line-based shortest edit script, and the two HTML
 * writers used by the diff window. Rows are compared as their XML text, sorted so that order does
 * not matter while duplicates still count. The HTML writers write to a temp file, which is read
 * back and deleted.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using BravaNor.Framework.Diff;
using BravaNor.Framework.Storage.IO;
using Xunit;

namespace BravaNor.Tests.Diff
{
    public class DiffTests
    {
        private static XElement Row(int id, string name)
        {
            return new XElement("row", new XElement("ID", id), new XElement("NAME", name));
        }

        /// <summary>
        /// The writer under test gets a fresh temp file name; the file is read back as text and
        /// then deleted.
        /// </summary>
        private static string WriteHtml(System.Action<string> write)
        {
            string file = Path.GetTempFileName();
            write(file);
            string html = File.ReadAllText(file);
            File.Delete(file);
            return html;
        }

        /// <summary>
        /// Sorting the texts makes comparisons ignore row order but keep one entry per duplicate.
        /// </summary>
        private static string[] Texts(IEnumerable<XElement> rows)
        {
            return rows.Select(r => r.ToString()).OrderBy(t => t).ToArray();
        }

        // Rows as multisets: a duplicate counts once per copy; a changed row is added on one side and
        // deleted on the other.
        [Fact]
        public void SetDiffsCountDuplicatesAndChangedRows()
        {
            // Target has 1a twice and refer once, so one 1a is added. Refer has 2b twice and
            // target once, so one 2b is deleted. 3c and 3C differ in case, so 3c is added and 3C
            // deleted. Common keeps each shared row at its smaller count: 1a and 2b once each.
            var target = new[] { Row(1, "a"), Row(1, "a"), Row(2, "b"), Row(3, "c") };
            var refer = new[] { Row(1, "a"), Row(2, "b"), Row(2, "b"), Row(3, "C") };
            var diff = new XmlRecordsetDiff(target, refer);

            IEnumerable<XElement> added, deleted, common, changedActual, changedExpected;
            diff.ShowAdded(out added);
            diff.ShowDeleted(out deleted);
            diff.ShowCommon(out common);
            diff.ShowChanged(out changedActual, out changedExpected);

            Assert.Equal(Texts(new[] { Row(1, "a"), Row(3, "c") }), Texts(added));
            Assert.Equal(Texts(new[] { Row(2, "b"), Row(3, "C") }), Texts(deleted));
            Assert.Equal(Texts(new[] { Row(1, "a"), Row(2, "b") }), Texts(common));
            Assert.Equal(Texts(added), Texts(changedActual));
            Assert.Equal(Texts(deleted), Texts(changedExpected));
        }

        [Fact]
        public void SetDiffsWithAnEmptySide()
        {
            // With an empty target, both copies of 1a on the refer side count as deleted.
            var diff = new XmlRecordsetDiff(new XElement[0], new[] { Row(1, "a"), Row(1, "a") });

            IEnumerable<XElement> added, deleted, common;
            diff.ShowAdded(out added);
            diff.ShowDeleted(out deleted);
            diff.ShowCommon(out common);

            Assert.Empty(added);
            Assert.Equal(2, deleted.Count());
            Assert.Empty(common);
        }

        // The shortest edit script: only the lines that differ, also against an empty side.
        [Theory]
        [InlineData("a b c d", "a x c d e", "1:1-1+1 4:4-0+1")]
        [InlineData("", "a b", "0:0-0+2")]
        [InlineData("a b", "", "0:0-2+0")]
        public void LineDiffMarksOnlyDifferingLines(string a, string b, string expected)
        {
            // Each item reads StartA:StartB-DeletedA+InsertedB. For "a b c d" against "a x c d e",
            // b is replaced by x at index 1 (one line out, one in), and e is inserted at index 4
            // of both.
            var items = TextDiff.DiffLines(a.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries),
                b.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries));

            Assert.Equal(expected, string.Join(" ", items.Select(i => i.StartA + ":" + i.StartB + "-" + i.DeletedA + "+" + i.InsertedB)));
        }

        // The sequence diff as the diff window makes it: row texts of refer and target, one row a line.
        [Fact]
        public void SequenceDiffWritesHtmlOfRowLines()
        {
            // Row texts are laid out one row per line, with refer passed first and target second
            // below.
            string refer = new RecordsetXElmtTextWriter(new[] { Row(1, "a"), Row(2, "<b>") }, true, -1).StringBuilder.ToString();
            string target = new RecordsetXElmtTextWriter(new[] { Row(1, "a"), Row(3, "c"), Row(4, "d") }, true, -1).StringBuilder.ToString();
            string html = WriteHtml(file => new HtmlTextLineDiffOutputer().WriteRevisionsDiff(file, "Q1[=]-SequenceDiff", refer, target));

            Assert.Contains("<title>Q1[=]-SequenceDiff</title>", html);
            // Refer has 2 lines and target has 3; only the row 1 a line is unchanged.
            Assert.Contains("Reference: 2 lines. Target: 3 lines. Unchanged: 1", html);
            // A deleted line carries only its refer line number and "-". Its text is HTML-encoded
            // once more, so the "<b>" already escaped in the XML shows as &amp;lt;b&amp;gt;.
            Assert.Contains("<td>2</td><td></td><td>-</td><td class=\"text\">&lt;row&gt;&lt;ID&gt;2&lt;/ID&gt;&lt;NAME&gt;&amp;lt;b&amp;gt;", html);
            // An inserted line carries only its target line number and "+".
            Assert.Contains("<td></td><td>3</td><td>+</td>", html);
        }

        [Fact]
        public void SetDiffWritesHtmlTableWithLegend()
        {
            // The three row arrays after the header list are matched by the assertions to common,
            // surplus and absence rows, in that order.
            string html = WriteHtml(file => new HtmlSetDiffOutputer().WriteUnionLines(file, "Q1[=]-UnionDiff",
                new HashSet<LegendDisplayFlag> { LegendDisplayFlag.Common, LegendDisplayFlag.Surplus, LegendDisplayFlag.Absence },
                new List<string> { "ID", "NAME" }, new[] { Row(1, "a") }, new[] { Row(2, "x&y") }, new XElement[0]));

            Assert.Contains("<tr><th>Legend</th><th>ID</th><th>NAME</th></tr>", html);
            Assert.Contains("<tr class=\"common\"><td>Common</td><td class=\"text\">1</td><td class=\"text\">a</td></tr>", html);
            Assert.Contains("<tr class=\"surplus\"><td>Surplus</td><td class=\"text\">2</td><td class=\"text\">x&amp;y</td></tr>", html);
            // The absence legend is still written when it has no rows, with a count of 0.
            Assert.Contains(">Absence</span>: rows of the reference resultset that the target resultset lacks (0 rows)", html);
        }
    }
}
