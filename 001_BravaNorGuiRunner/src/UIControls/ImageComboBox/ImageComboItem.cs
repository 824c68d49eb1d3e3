namespace BravaNor.UIControls.ImageComboBox
{
    /// <summary>
    /// An item of <see cref="ImageComboBox"/>: its text, the index of its image and a tag.
    /// </summary>
    public class ImageComboItem
    {
        public ImageComboItem(string text, int imageIndex)
        {
            this.Text = text;
            this.ImageIndex = imageIndex;
        }

        public string Text { get; set; }

        public int ImageIndex { get; set; }

        public object Tag { get; set; }

        public override string ToString()
        {
            return this.Text;
        }
    }
}
