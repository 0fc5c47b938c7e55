/*
 * Paints a button entirely by hand as a pill-shaped outline filled with one of two colour sets,
 * and switches to the hover set while the pointer is inside. Mouse enter and leave flip the hover
 * flag and invalidate the control. OnPaint reads that flag together with Enabled to pick the fill,
 * border and text colours.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE.CLASS
{
    /// <summary>
    /// A flat button painted as a rounded box: ButtonColor inside a BorderColor outline with its
    /// text in TextColor; while the mouse is over it, the OnHover colours are used instead.
    /// </summary>
    public class Button_WOC : Button
    {
        /// <summary>
        /// Set only by the mouse enter and leave overrides; OnPaint is its only reader.
        /// </summary>
        private bool hover;

        public Color BorderColor { get; set; } = Color.Silver;
        public Color ButtonColor { get; set; } = Color.Red;
        public Color TextColor { get; set; } = Color.White;
        public Color OnHoverBorderColor { get; set; } = Color.Gray;
        public Color OnHoverButtonColor { get; set; } = Color.Yellow;
        public Color OnHoverTextColor { get; set; } = Color.Gray;

        public Button_WOC()
        {
            DoubleBuffered = true;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// base.OnPaint is never called, so only what is drawn here appears on screen.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Clearing to the parent's background makes the corners outside the rounded shape
            // match what is behind the button.
            g.Clear(Parent != null ? Parent.BackColor : BackColor);
            // One pixel is taken off each size so the 1-pixel outline on the right and bottom
            // edges stays inside the control.
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            // d is the arc diameter: the shorter side, with a floor of 2. For an 85×45 button, r
            // is 84×44 and d is 44, so the left half-circle spans x 0–44 and the right one x
            // 40–84. The path's connecting lines then form straight top and bottom edges.
            int d = Math.Max(2, Math.Min(r.Height, r.Width));
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddArc(r.X, r.Y, d, d, 90, 180);
                path.AddArc(r.Right - d, r.Y, d, d, 270, 180);
                path.CloseFigure();
                using (SolidBrush fill = new SolidBrush(Enabled && hover ? OnHoverButtonColor : ButtonColor))
                    g.FillPath(fill, path);
                using (Pen pen = new Pen(Enabled && hover ? OnHoverBorderColor : BorderColor, 1))
                    g.DrawPath(pen, path);
            }
            // When disabled, the fill and border fall back to the normal colours and the text is
            // drawn in GrayText, whatever hover is.
            TextRenderer.DrawText(g, Text, Font, r, Enabled ? (hover ? OnHoverTextColor : TextColor) : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
