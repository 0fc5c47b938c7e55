using System;
using System.Windows.Forms;
using System.Drawing;
using System.Media;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public class ToastForm : Form
    {
        private System.Windows.Forms.Timer showTimer;
        private System.Windows.Forms.Timer closeTimer;
        private Label lblMessage;
        private const int MinWidth = 350;
        private const int MaxWidth = 658;
        private const int HorizontalPadding = 40;
        private const int VerticalPadding = 40;
        private System.ComponentModel.IContainer components;

        public ToastForm(string message)
        {
            InitializeComponent();

            // Set properties for the ToastForm (borderless, colors, etc.)
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            this.BackColor = System.Drawing.Color.FromArgb(40, 40, 40); // Dark background
            this.ForeColor = Color.White;
            TopMost = true;
            ShowInTaskbar = false;

            // Create the Label for the message with explicit bounds
            lblMessage = new Label
            {
                AutoSize = false,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Text = message,
                Font = new System.Drawing.Font("Segoe UI", 14F),
                ForeColor = System.Drawing.Color.White, // Ensure text color is white
                BackColor = System.Drawing.Color.FromArgb(40, 40, 40), // Ensure label background matches form
                Padding = new Padding(10)
            };
            this.Controls.Add(lblMessage);

            // Calculate and set the form size based on message content and limits
            AdjustToastSize(message);

            // Set the toast position (bottom right, 10px from edges)
            SetToastPosition();

            closeTimer = new System.Windows.Forms.Timer();
            closeTimer.Interval = 20000; // Display for 20 seconds
            closeTimer.Tick += (s, e) =>
            {
                closeTimer.Stop();
                this.Close(); // Close the toast after 20 seconds
            };
            this.Opacity = 0;
            this.showTimer = new System.Windows.Forms.Timer();
            this.showTimer.Interval = 50; // Fast fade-in
            this.showTimer.Tick += (s, e) =>
            {
                if (Opacity < 1)
                {
                    // Opacity is a double on a 0–1 scale; Math.Min stops the last step from going
                    // past 1. At +0.1 every 50 ms it reaches full opacity in about ten ticks,
                    // roughly half a second.
                    Opacity = Math.Min(1, Opacity + 0.1);
                }
                else
                {
                    showTimer.Stop();
                }
            };
        }

        private void AdjustToastSize(string message)
        {
            // Calculate ideal size based on text, but constrained by min/max width and available height
            Size proposedSize = new Size(MaxWidth - HorizontalPadding, int.MaxValue); // Max width constraint for text measurement
            // The first pass measures wrapped text at the widest allowed width, 618 (658 − 40), so
            // short messages come out narrow and long ones wrap.
            Size textSize = TextRenderer.MeasureText(message, lblMessage.Font, proposedSize, TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl);

            // Calculate initial width based on text + padding
            int calculatedWidth = textSize.Width + HorizontalPadding;
            // Clamp width within MinWidth and MaxWidth
            calculatedWidth = Math.Max(MinWidth, Math.Min(MaxWidth, calculatedWidth));

            // Calculate height required for the text at the determined width (accounting for horizontal padding)
            Size textSizeAtWidth = TextRenderer.MeasureText(message, lblMessage.Font, new Size(calculatedWidth - HorizontalPadding, int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl);
            // The second pass measures again at the clamped width. When the minimum width widened
            // the box, the text wraps into fewer lines, so its height must be taken at the final
            // width.
            int calculatedHeight = textSizeAtWidth.Height + VerticalPadding;

            // Ensure the toast height does not exceed working area height minus some margin
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            // Long text is capped at the working area height minus 20, which leaves room for the
            // 10px gap below. Text that goes past this cap is cut off, since the label does not
            // scroll.
            int maxToastHeight = workingArea.Height - 20; // Leave 10px margin top and bottom
            calculatedHeight = Math.Min(calculatedHeight, maxToastHeight);

            // Set the client size of the form
            this.ClientSize = new Size(calculatedWidth, calculatedHeight);
            // Docking only happens after ClientSize is set, so the label fills the final size and
            // its own 10px padding sits inside the form.
            lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
        }


        /// <summary>
        /// This must run after AdjustToastSize, because it reads Width and Height. With no border
        /// those equal the client size.
        /// </summary>
        private void SetToastPosition()
        {
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            // Position the toast at the bottom right, accounting for the toast size and 10px margins
            this.Location = new Point(workingArea.Right - this.Width - 10, workingArea.Bottom - this.Height - 10);
        }

        private void ToastForm_Load(object sender, EventArgs e)
        {
            // No specific logic here, handled in constructor and OnLoad
        }

        /// <summary>
        /// The timers start on load, not in the constructor, so the fade and the 20-second
        /// countdown both begin when the form is first shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            showTimer.Start();
            closeTimer.Start();
        }

        // Clean up resources when the form is closed
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Stop and dispose of all timers
            showTimer?.Stop();
            closeTimer?.Stop();

            // The timers were not added to components, so they have to be disposed here and not in
            // Dispose.
            showTimer?.Dispose();
            closeTimer?.Dispose();

            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// These values are set before the constructor's own settings, which override the back
        /// colour and size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ToastForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(MinWidth, 136);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ToastForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Alert Message";
            this.Load += new System.EventHandler(this.ToastForm_Load);
            this.ResumeLayout(false);
        }
    }
}
