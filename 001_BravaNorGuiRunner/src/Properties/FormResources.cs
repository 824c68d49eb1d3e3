using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BravaNor.GuiRunner.Properties
{
    /// <summary>
    /// The forms' resources, built in code: the suite ships no image files and no .resx (Mono
    /// cannot read ImageListStreamer resources). Toolbar images are blank 16x16 placeholders, the
    /// forms keep the default icon, and the image lists get one image per index their users read:
    /// a coloured dot per test state and an "exported" mark, so a row still shows its state. The
    /// two zoom buttons show only their image, so they get a "+" and a "-".
    /// </summary>
    internal class FormResources : ComponentResourceManager
    {
        public FormResources(Type formType)
            : base(formType)
        {
        }

        /// <summary>
        /// Images by the name of the image list, in index order.
        /// </summary>
        private static readonly Dictionary<string, Color[]> ImageListColors = new Dictionary<string, Color[]>()
        {
            // not exported (no mark), exported
            { "exportFlagImageList", new Color[] { Color.Empty, Color.SteelBlue } },
            // one per CaseTestState: NotRunYet, Successful, Failed, Uncertain
            { "testStateImages", new Color[] { Color.Silver, Color.ForestGreen, Color.Red, Color.Orange } },
            // one per CaseFileObjectType
            { "caseFileObjectImageList", new Color[] { Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty } },
        };

        private static readonly Dictionary<string, string> ImageGlyphs = new Dictionary<string, string>()
        {
            { "zoomInWebBrowsertoolStripButton2.Image", "+" },
            { "zoomOutWebBrowsertoolStripButton.Image", "-" },
        };

        public override object GetObject(string name)
        {
            if (name.EndsWith(".Image", StringComparison.Ordinal))
            {
                Image image = CreateImage(Color.Empty);
                string glyph;
                if (ImageGlyphs.TryGetValue(name, out glyph))
                {
                    using (Graphics g = Graphics.FromImage(image))
                    using (Font font = new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Bold))
                    {
                        g.DrawString(glyph, font, Brushes.Black, 2, 0);
                    }
                }
                return image;
            }
            // "$this.Icon": null leaves the form's default icon.
            return null;
        }

        public Image[] GetImageListImages(string imageListName)
        {
            Color[] colors = ImageListColors[imageListName];
            Image[] images = new Image[colors.Length];
            for (int i = 0; i < colors.Length; i++)
            {
                images[i] = CreateImage(colors[i]);
            }
            return images;
        }

        /// <summary>
        /// A 16x16 image, blank, or with a dot of the given colour.
        /// </summary>
        private static Image CreateImage(Color dotColor)
        {
            Bitmap image = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.Transparent);
                if (!dotColor.IsEmpty)
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    using (Brush brush = new SolidBrush(dotColor))
                    {
                        g.FillEllipse(brush, 3, 3, 10, 10);
                    }
                }
            }
            return image;
        }
    }
}
