/*
 * Paints only an etched 3D border with ControlPaint on the side named by Shape, which is Top by
 * default. The control takes no tab stop.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BravaNor.UIControls
{
    /// <summary>
    /// An etched 3D separator line drawn along the side named by <see cref="Shape"/>.
    /// </summary>
    public class Bevel : Control
    {
        private Border3DSide shape = Border3DSide.Top;

        public Bevel()
        {
            // ResizeRedraw repaints the whole line when the control is resized, not just the newly
            // exposed part.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            TabStop = false;
        }

        public Border3DSide Shape
        {
            get { return shape; }
            set
            {
                shape = value;
                // Invalidate makes a new side show at once rather than at the next repaint.
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Etched, shape);
        }
    }
}
