/*
 * Dialog that collects a bilty type, a date range and a with-date flag, then opens a report form
 * filled from them. On load it copies session, date, user and organization details from the owning
 * LOGIN form, and reads the weight decimal count from an ini file. SHOW passes these values and
 * the two combo boxes to the report's CTBDATA and shows the report. Enter moves focus to the next
 * control. Escape and both close controls ask for confirmation before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public class CTBNCTBBILTYREPORTONE : Form
    {
        string session, fromdate, todate, date, userlevel, organization, buid, mname;
        string helptext = "";
        int alloweddecimal = 2;

        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Label label1;
        private Label label2;
        private DateTimePicker dateFROM;
        private DateTimePicker dateTO;
        private ComboBox cmbBILTYTYPE;
        private Label label3;
        private Label label4;
        private ComboBox cmbWD;
        private Button btnSHOW;
        private Button btnCLOSE;

        public CTBNCTBBILTYREPORTONE()
        {
            InitializeComponent();
        }
        private void CTBNCTBBILTYREPORT_Load(object sender, EventArgs e)
        {
            // Owner must be a LOGIN form; the cast throws if the dialog was shown with no owner or
            // another form type.
            LOGIN r = ((LOGIN)this.Owner);
            date = r.label9.Text; userlevel = r.lbluserlevel.Text;
            // Takes the caption text after "->"; if the marker is absent, IndexOf gives -1, so
            // Substring(1) keeps the caption minus its first character.
            organization = r.Text.Substring(r.Text.IndexOf("->") + 2);
            session = r.label13.Text;
            buid = r.lbluid.Text; mname = Environment.MachineName;

            CLASS.IniFile mdi = new CLASS.IniFile("C:\\TMSOFTWAREREPORTS\\SETTING.ini");
            // Convert.ToInt32 turns a missing (null) entry into 0 and throws on non-numeric text,
            // which aborts the rest of loading.
            alloweddecimal = Convert.ToInt32(mdi.IniReadValue("SP", "DIBW"));
        }

        private void btnSHOW_Click(object sender, EventArgs e)
        {
            // Dates are passed as displayed text in the pickers' "dd MMM yyyy" format, not as
            // DateTime values.
            fromdate = dateFROM.Text;
            todate = dateTO.Text;

            REPORT.CTBNCTBBILTYFORM sw = new REPORT.CTBNCTBBILTYFORM();
            // The combo boxes themselves are passed, so the report reads their current text or
            // selection.
            sw.CTBDATA("ONE", cmbBILTYTYPE, fromdate,todate, cmbWD,alloweddecimal,session,organization);
            sw.Show();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        public delegate void delPASSCTBDATA(string formtype, ComboBox biltytype, string frmdate,string tdate, ComboBox wdtype, int weightdecimal,string ssn, string firm);

        private void CTBNCTBBILTYREPORT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // KeyPreview lets the form see Enter first; suppressing it keeps the focused
                // control from also handling the keystroke.
                e.SuppressKeyPress = true; ;
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CTBNCTBBILTYREPORTONE));
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.dateFROM = new DateTimePicker();
            this.dateTO = new DateTimePicker();
            this.cmbBILTYTYPE = new ComboBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.cmbWD = new ComboBox();
            this.btnSHOW = new Button();
            this.btnCLOSE = new Button();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = Color.Wheat;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(407, 25);
            this.toolStrip1.TabIndex = 28;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "CLOSE";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = Properties.Resources.new_icon;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "NEW";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "ALERT";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "PRINT";
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(51, 49);
            this.label1.Name = "label1";
            this.label1.Size = new Size(95, 19);
            this.label1.TabIndex = 29;
            this.label1.Text = "BILTY TYPE";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(50, 78);
            this.label2.Name = "label2";
            this.label2.Size = new Size(96, 19);
            this.label2.TabIndex = 30;
            this.label2.Text = "FROM DATE";
            // 
            // dateFROM
            // 
            this.dateFROM.CustomFormat = "dd MMM yyyy";
            this.dateFROM.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.dateFROM.Format = DateTimePickerFormat.Custom;
            this.dateFROM.Location = new Point(167, 75);
            this.dateFROM.Name = "dateFROM";
            this.dateFROM.Size = new Size(154, 26);
            this.dateFROM.TabIndex = 2;
            // 
            // dateTO
            // 
            this.dateTO.CustomFormat = "dd MMM yyyy";
            this.dateTO.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.dateTO.Format = DateTimePickerFormat.Custom;
            this.dateTO.Location = new Point(167, 103);
            this.dateTO.Name = "dateTO";
            this.dateTO.Size = new Size(154, 26);
            this.dateTO.TabIndex = 3;
            // 
            // cmbBILTYTYPE
            // 
            this.cmbBILTYTYPE.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbBILTYTYPE.FormattingEnabled = true;
            this.cmbBILTYTYPE.Items.AddRange(new object[] {
            "CTB",
            "N-CTB",
            "CTI",
            "N-CTI"});
            this.cmbBILTYTYPE.Location = new Point(167, 46);
            this.cmbBILTYTYPE.Name = "cmbBILTYTYPE";
            this.cmbBILTYTYPE.Size = new Size(154, 27);
            this.cmbBILTYTYPE.TabIndex = 1;
            this.cmbBILTYTYPE.Text = "CTB";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(51, 106);
            this.label3.Name = "label3";
            this.label3.Size = new Size(72, 19);
            this.label3.TabIndex = 34;
            this.label3.Text = "TO DATE";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(51, 134);
            this.label4.Name = "label4";
            this.label4.Size = new Size(94, 19);
            this.label4.TabIndex = 35;
            this.label4.Text = "WITH DATE";
            // 
            // cmbWD
            // 
            this.cmbWD.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbWD.FormattingEnabled = true;
            this.cmbWD.Items.AddRange(new object[] {
            "Y",
            "N"});
            this.cmbWD.Location = new Point(167, 131);
            this.cmbWD.Name = "cmbWD";
            this.cmbWD.Size = new Size(121, 27);
            this.cmbWD.TabIndex = 4;
            this.cmbWD.Text = "Y";
            // 
            // btnSHOW
            // 
            this.btnSHOW.BackColor = SystemColors.ButtonHighlight;
            this.btnSHOW.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSHOW.Image = Properties.Resources.view_icon;
            this.btnSHOW.ImageAlign = ContentAlignment.TopCenter;
            this.btnSHOW.Location = new Point(167, 164);
            this.btnSHOW.Name = "btnSHOW";
            this.btnSHOW.Size = new Size(85, 45);
            this.btnSHOW.TabIndex = 5;
            this.btnSHOW.Text = "SHOW";
            this.btnSHOW.TextAlign = ContentAlignment.BottomCenter;
            this.btnSHOW.UseVisualStyleBackColor = false;
            this.btnSHOW.Click += new EventHandler(this.btnSHOW_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new Point(251, 164);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new Size(85, 45);
            this.btnCLOSE.TabIndex = 6;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new EventHandler(this.btnCLOSE_Click);
            // 
            // CTBNCTBBILTYREPORTONE
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(407, 243);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnSHOW);
            this.Controls.Add(this.cmbWD);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbBILTYTYPE);
            this.Controls.Add(this.dateTO);
            this.Controls.Add(this.dateFROM);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CTBNCTBBILTYREPORT";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CTB/N-CTB/CTI/N-CTI BILTY REPORT";
            this.Load += new EventHandler(this.CTBNCTBBILTYREPORT_Load);
            this.KeyDown += new KeyEventHandler(this.CTBNCTBBILTYREPORT_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
