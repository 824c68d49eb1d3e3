/*
 * Produces an HTML line diff of two texts. Both texts are split into lines, TextDiff.DiffLines
 * returns the changed regions, and a walk over those regions emits one table row per line. Each
 * row is marked common, deleted or added, and TextDiffStat counts each kind. The counts go into a
 * summary paragraph above the table, and HtmlDiffPage supplies the page frame and the file write.
 */
using System;
using System.Text;

namespace BravaNor.Framework.Diff
{
    public class HtmlTextLineDiffOutputer : ITextLineDiffOutputer
    {
        /// <summary>
        /// rev1 is the reference text and rev2 the target text (the diff window's order): lines
        /// only in rev1 are shown as deleted, lines only in rev2 as added.
        /// </summary>
        public void WriteRevisionsDiff(string outputFileName, string title, string rev1, string rev2)
        {
            string[] linesA = SplitLines(rev1);
            string[] linesB = SplitLines(rev2);
            TextDiff.DiffItem[] diffItems = TextDiff.DiffLines(linesA, linesB);

            TextDiffStat stat = new TextDiffStat();
            stat.Rev1Lines = linesA.Length;
            stat.Rev2Lines = linesB.Length;

            StringBuilder table = new StringBuilder();
            table.AppendLine("<table>");
            table.AppendLine("<tr><th>Reference line</th><th>Target line</th><th></th><th>Text</th></tr>");
            // lineA and lineB are zero-based cursors into the reference and target lines. They
            // advance together over unchanged lines and separately over deletions and insertions.
            int lineA = 0;
            int lineB = 0;
            foreach (TextDiff.DiffItem item in diffItems)
            {
                // Lines before the item's StartA are unchanged, so both cursors step together and
                // each row shows both line numbers.
                for (; lineA < item.StartA; lineA++, lineB++)
                {
                    AppendLine(table, "common", (lineA + 1).ToString(), (lineB + 1).ToString(), string.Empty, linesA[lineA]);
                    stat.UnchangedLines++;
                }
                // After the unchanged run come DeletedA reference lines, then InsertedB target
                // lines. Trace: linesA = [a,b,c], linesB = [a,x,c] and one item with StartA 1,
                // DeletedA 1, InsertedB 1 give rows 1/1 a, 2/- -b and -/2 +x, then 3/3 c from the
                // tail loop. The counts come to unchanged 2, deleted 1, added 1.
                for (int i = 0; i < item.DeletedA; i++, lineA++)
                {
                    AppendLine(table, "absence", (lineA + 1).ToString(), string.Empty, "-", linesA[lineA]);
                    stat.DeletedLines++;
                }
                for (int i = 0; i < item.InsertedB; i++, lineB++)
                {
                    AppendLine(table, "surplus", string.Empty, (lineB + 1).ToString(), "+", linesB[lineB]);
                    stat.AddedLines++;
                }
            }
            // Lines after the last item are unchanged, and their text is taken from the reference
            // side.
            for (; lineA < linesA.Length; lineA++, lineB++)
            {
                AppendLine(table, "common", (lineA + 1).ToString(), (lineB + 1).ToString(), string.Empty, linesA[lineA]);
                stat.UnchangedLines++;
            }
            table.AppendLine("</table>");

            StringBuilder page = HtmlDiffPage.BeginPage(title);
            page.AppendLine(string.Format("<p>Reference: {0} lines. Target: {1} lines. Unchanged: {2}, "
                + "<span class=\"absence\">deleted (-): {3}</span>, <span class=\"surplus\">added (+): {4}</span>.</p>",
                stat.Rev1Lines, stat.Rev2Lines, stat.UnchangedLines, stat.DeletedLines, stat.AddedLines));
            page.Append(table.ToString());
            HtmlDiffPage.EndPage(outputFileName, page);
        }

        /// <summary>
        /// An empty text has no lines.
        /// </summary>
        private static string[] SplitLines(string text)
        {
            // A null or empty text gives zero lines rather than one empty line, so the summary
            // reports 0 lines for it.
            if (string.IsNullOrEmpty(text))
            {
                return new string[0];
            }
            // CRLF is folded to LF first, so Windows and Unix line endings split the same way. A
            // trailing newline leaves a final empty line, e.g. "a\n" gives ["a", ""].
            return text.Replace("\r\n", "\n").Split('\n');
        }

        private static void AppendLine(StringBuilder table, string lineClass, string numberA, string numberB, string mark, string text)
        {
            // Only the text cell is encoded, because the numbers and marks are built here and
            // contain no markup characters.
            table.AppendLine("<tr class=\"" + lineClass + "\"><td>" + numberA + "</td><td>" + numberB + "</td><td>" + mark
                + "</td><td class=\"text\">" + HtmlDiffPage.Encode(text) + "</td></tr>");
        }
    }
}
