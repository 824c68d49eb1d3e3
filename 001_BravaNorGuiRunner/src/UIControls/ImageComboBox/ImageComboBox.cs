using System.Drawing;
using System.Windows.Forms;

namespace BravaNor.UIControls.ImageComboBox
{
    /// <summary>
    /// A combo box that draws each item's image from <see cref="ImageList"/> before its text.
    /// The mouse wheel does not change the selection.
    /// </summary>
    public class ImageComboBox : ComboBox
    {
        public ImageComboBox()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        public ImageList ImageList { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < this.Items.Count)
            {
                object item = this.Items[e.Index];
                ImageComboItem comboItem = item as ImageComboItem;
                int textLeft = e.Bounds.Left;
                if (comboItem != null && this.ImageList != null
                    && comboItem.ImageIndex >= 0 && comboItem.ImageIndex < this.ImageList.Images.Count)
                {
                    this.ImageList.Draw(e.Graphics, e.Bounds.Left, e.Bounds.Top, comboItem.ImageIndex);
                    textLeft += this.ImageList.ImageSize.Width + 2;
                }
                Rectangle textBounds = new Rectangle(textLeft, e.Bounds.Top, e.Bounds.Right - textLeft, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, item.ToString(), e.Font, textBounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // The wheel is swallowed: base is not called, so neither the combo box's own wheel
            // handling nor the MouseWheel event changes the selection.
            HandledMouseEventArgs handledArgs = e as HandledMouseEventArgs;
            if (handledArgs != null)
            {
                handledArgs.Handled = true;
            }
        }
    }
}
