/*
 * Paints a pill-shaped on/off switch entirely in OnPaint and flips its state on click. Colours and
 * texts are plain properties that do not repaint, so only a change of IsOn redraws the control by
 * itself.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// A toggle switch: a rounded track in OnColor or OffColor with a round knob at its right or
    /// left end, optionally showing OnText/OffText. A click flips IsOn before the Click handlers
    /// run.
    /// </summary>
    public class CeLearningToggle : Control
    {
        private bool isOn;

        public Color BorderColor { get; set; } = Color.LightGray;
        public Color OnColor { get; set; } = Color.MediumSlateBlue;
        public Color OffColor { get; set; } = Color.DarkGray;
        public string OnText { get; set; } = "ON";
        public string OffText { get; set; } = "OFF";
        public bool TextEnabled { get; set; } = true;

        public bool IsOn
        {
            get { return isOn; }
            // Invalidate makes each change of state, whether by code or by click, repaint at once.
            set { isOn = value; Invalidate(); }
        }

        public CeLearningToggle()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            // A transparent BackColor needs SupportsTransparentBackColor, set above, or assigning
            // it throws.
            BackColor = Color.Transparent;
        }

        protected override void OnClick(EventArgs e)
        {
            IsOn = !IsOn;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The rectangle is one pixel narrower and shorter than the control so that the border
            // pen stays inside it.
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            // d is the diameter of the track's round ends and the size of the knob's box, at least
            // 2. For a 60×24 control, r is 59×23 and d is 23, so the arcs start at x 0 and x 36.
            // The knob is then 19×19, at x 38 when on or x 2 when off.
            int d = Math.Max(2, Math.Min(r.Height, r.Width));
            using (GraphicsPath track = new GraphicsPath())
            {
                track.AddArc(r.X, r.Y, d, d, 90, 180);
                track.AddArc(r.Right - d, r.Y, d, d, 270, 180);
                track.CloseFigure();
                using (SolidBrush fill = new SolidBrush(IsOn ? OnColor : OffColor))
                    g.FillPath(fill, track);
                using (Pen pen = new Pen(BorderColor))
                    g.DrawPath(pen, track);
            }
            Rectangle knob = new Rectangle(IsOn ? r.Right - d + 2 : r.X + 2, r.Y + 2, d - 4, d - 4);
            using (SolidBrush white = new SolidBrush(Color.White))
                g.FillEllipse(white, knob);
            if (TextEnabled)
            {
                // The text fills the part of the track the knob leaves free. In the example above
                // that is the left 36 pixels when on, and the right ones when off.
                Rectangle textArea = IsOn ? new Rectangle(r.X, r.Y, r.Width - d, r.Height) : new Rectangle(r.X + d, r.Y, r.Width - d, r.Height);
                // The font size is a third of the height, at least 6, which gives 8 points for a
                // 24-pixel control.
                using (Font small = new Font(Font.FontFamily, Math.Max(6f, Height / 3f)))
                    TextRenderer.DrawText(g, IsOn ? OnText : OffText, small, textArea, ForeColor,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
