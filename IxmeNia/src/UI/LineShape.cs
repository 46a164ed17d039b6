using System.Drawing;
using System.Windows.Forms;

namespace IxmeNia.UI
{
    /// <summary>
    /// Horizontal separator line across the middle of the control, drawn in ForeColor.
    /// </summary>
    public class LineShape : Control
    {
        public LineShape()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(ForeColor))
            {
                e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
            }
        }
    }
}
