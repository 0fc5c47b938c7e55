/*
 * Fills the panel's client area with a top-to-bottom gradient from ColorTop to ColorBottom, then
 * lets the usual Panel painting and Paint handlers draw on top.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE.CLASS
{
    /// <summary>
    /// A panel whose background is a vertical gradient from ColorTop to ColorBottom.
    /// </summary>
    public class GradientPanel : Panel
    {
        public Color ColorTop { get; set; }
        public Color ColorBottom { get; set; }

        public GradientPanel()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // LinearGradientBrush rejects an empty rectangle, so the fill is skipped while the
            // panel has no width or height.
            if (Width > 0 && Height > 0)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, ColorTop, ColorBottom, LinearGradientMode.Vertical))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            base.OnPaint(e);
        }
    }
}
