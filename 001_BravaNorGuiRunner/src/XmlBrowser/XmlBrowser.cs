using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace XmlBrowser
{
    /// <summary>
    /// Shows the XML text it is given, read-only, in <see cref="XmlFont"/>. It is a text box, not
    /// a web browser, so it draws wherever Windows Forms draws.
    /// </summary>
    public class XmlBrowser : RichTextBox
    {
        private static readonly Regex XmlDeclaration = new Regex(@"^\s*<\?xml[^>]*\?>\s*");

        private string m_XmlText = string.Empty;

        public XmlBrowser()
        {
            this.ReadOnly = true;
            this.WordWrap = false;
            this.BackColor = SystemColors.Window;
            this.XmlFont = this.Font;
        }

        public Font XmlFont { get; set; }

        /// <summary>
        /// Shows the given XML text. The XML declaration is not shown, so a bare declaration
        /// blanks the view.
        /// </summary>
        public void Navigate(string xmlText)
        {
            this.m_XmlText = XmlDeclaration.Replace(xmlText ?? string.Empty, string.Empty);
            this.Reload();
        }

        /// <summary>
        /// Shows the current XML text again in the current <see cref="XmlFont"/>.
        /// </summary>
        public void Reload()
        {
            this.Font = this.XmlFont;
            this.Text = this.m_XmlText;
        }
    }
}
