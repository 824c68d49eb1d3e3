/*
 * Builds the shell of a standalone HTML report. BeginPage starts a StringBuilder with the doctype,
 * the head with an inline stylesheet, and an h1 heading. Callers then append their own body
 * markup, and EndPage closes the document and writes it to disk as UTF-8. The two calls must be
 * paired, because only EndPage adds the closing tags and writes the file.
 */
using System.IO;
using System.Net;
using System.Text;

namespace BravaNor.Framework.Diff
{
    /// <summary>
    /// The frame of a self-contained HTML diff page (its styles inline) shared by the HTML
    /// outputers.
    /// </summary>
    internal static class HtmlDiffPage
    {
        /// <summary>
        /// The surplus, absence and common classes match the lower-cased LegendDisplayFlag names
        /// the outputers put on rows and spans, which is how each row gets its colour.
        /// </summary>
        private const string PageStyle =
            "body{font-family:Segoe UI,Arial,sans-serif;font-size:13px;margin:16px;}" +
            "table{border-collapse:collapse;}" +
            "th,td{border:1px solid #c0c0c0;padding:2px 6px;text-align:left;vertical-align:top;}" +
            "th{background:#e8e8e8;}" +
            "td.text{font-family:Consolas,Courier New,monospace;white-space:pre;}" +
            ".surplus{background:#dff5df;}" +
            ".absence{background:#fadcdc;}" +
            ".common{background:#ffffff;}";

        internal static StringBuilder BeginPage(string title)
        {
            StringBuilder page = new StringBuilder();
            page.AppendLine("<!DOCTYPE html>");
            page.AppendLine("<html>");
            page.AppendLine("<head>");
            page.AppendLine("<meta charset=\"utf-8\">");
            // The title is HTML-encoded in both the title tag and the heading, so characters such
            // as < or & in a case name cannot break the markup.
            page.AppendLine("<title>" + Encode(title) + "</title>");
            page.AppendLine("<style>" + PageStyle + "</style>");
            page.AppendLine("</head>");
            page.AppendLine("<body>");
            page.AppendLine("<h1>" + Encode(title) + "</h1>");
            return page;
        }

        internal static void EndPage(string outputFileName, StringBuilder page)
        {
            page.AppendLine("</body>");
            page.AppendLine("</html>");
            // File.WriteAllText replaces any existing file of that name.
            File.WriteAllText(outputFileName, page.ToString(), Encoding.UTF8);
        }

        internal static string Encode(string text)
        {
            return WebUtility.HtmlEncode(text);
        }
    }
}
