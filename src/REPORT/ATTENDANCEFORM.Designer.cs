namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    partial class ATTENDANCEFORM
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ATTENDANCEFORM));
            this.crptviewerAttendance = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crptviewerAttendance
            // 
            this.crptviewerAttendance.ActiveViewIndex = -1;
            this.crptviewerAttendance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crptviewerAttendance.Cursor = System.Windows.Forms.Cursors.Default;
            this.crptviewerAttendance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crptviewerAttendance.Location = new System.Drawing.Point(0, 0);
            this.crptviewerAttendance.Name = "crptviewerAttendance";
            this.crptviewerAttendance.ShowCloseButton = false;
            this.crptviewerAttendance.ShowLogo = false;
            this.crptviewerAttendance.ShowRefreshButton = false;
            this.crptviewerAttendance.Size = new System.Drawing.Size(331, 282);
            this.crptviewerAttendance.TabIndex = 0;
            this.crptviewerAttendance.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // ATTENDANCEFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crptviewerAttendance);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ATTENDANCEFORM";
            this.Text = "ATTENDANCE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ATTENDANCEFORM_FormClosing);
            this.Load += new System.EventHandler(this.ATTENDANCEFORM_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private CrystalDecisions.Windows.Forms.CrystalReportViewer crptviewerAttendance;
    }
}
