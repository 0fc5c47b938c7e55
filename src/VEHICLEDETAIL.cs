/*
 * Collects filters for a vehicle report and then opens that report. The filters are a date type
 * from a fixed list, a vehicle owner, and a from/to vehicle number range. The three text boxes are
 * disabled, so code must fill them: the public Pass methods set them, and the help icons or F1–F3
 * open a SEARCHFORM that is given this form and a mode string. Load copies session values from the
 * owning LOGIN form, and OK hands the controls and those values to a REPORT.VEHICLEDETAILFORM.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Speech.Synthesis;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public class VEHICLEDETAIL : Form
    { 
        /// <summary>
        /// These values are filled on Load from the owning LOGIN form. Date, session and
        /// organization are forwarded to the report and search forms.
        /// </summary>
        private string session;
        private string asondate;
        private string date;
        private string userlevel;
        private string organization;
        private string buid;
        private string mname;
        /// <summary>
        /// Mode string for SEARCHFORM. Each search entry point overwrites it just before opening
        /// the search.
        /// </summary>
        string helptext = "";

        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private PictureBox pbTOHELP;
        private PictureBox pbFRMHELP;
        private Button btnCLOSE;
        private ComboBox cmbVTYPE;
        private Label label11;
        public TextBox txtTVNO;
        public TextBox txtFVNO;
        private Label label2;
        private Label label1;
        public Button btnOK;
        private PictureBox pbCLEARVEHICLE;
        private Label label16;
        private TextBox txtVEHOWNERID;
        private PictureBox pbVOWNER;
        private PictureBox pbCLEARVOWNER;

        public VEHICLEDETAIL()
        {
            InitializeComponent();
        }

        public void PassVOwner(string p)
        {
            this.txtVEHOWNERID.Text = p;
        }

        /// <summary>
        /// If To is empty or whitespace, this copies the From value into it, so one pick gives a
        /// one-vehicle range. For example, picking V1 with To blank gives V1 to V1. A later
        /// PassToCode can still widen the range.
        /// </summary>
        public void PassFromCode(string p)
        {
            this.txtFVNO.Text = p;

            if (string.IsNullOrEmpty(this.txtTVNO.Text.Trim()))
            {
                this.txtTVNO.Text = p;
            }
        }

        public void PassToCode(string p)
        {
            this.txtTVNO.Text = p;
        }

        private void VECHILEDETAIL_Load(object sender, EventArgs e)
        {
            // The hard cast throws if the owner is not a LOGIN form, and a null owner fails on the
            // next line. This form must therefore be shown with a LOGIN owner.
            LOGIN frm = (LOGIN)this.Owner;
            this.date = frm.label9.Text;
            this.userlevel = frm.lbluserlevel.Text;
            // Takes the text after "->" in the owner's title without trimming, so "MAIN -> NORTH"
            // gives " NORTH". If there is no "->", IndexOf returns -1, the start index becomes 1,
            // and only the first character is dropped.
            this.organization = frm.Text.Substring(frm.Text.IndexOf("->") + 2);
            this.session = frm.label13.Text;
            this.buid = frm.lbluid.Text;
            this.mname = System.Environment.MachineName;
        }

        public delegate void delPASSTHD(ComboBox reporttype, TextBox frmvowner, TextBox frmcode, TextBox tocode, string frmdt, string todt, string ssn, string fm);
        private void btnOK_Click(object sender, EventArgs e)
        {
            REPORT.VEHICLEDETAILFORM f2 = new REPORT.VEHICLEDETAILFORM();
            // The same date is passed as both the from and the to date. The controls themselves
            // are passed rather than their text.
            new delPASSTHD(f2.THDDATA).Invoke(this.cmbVTYPE, this.txtVEHOWNERID, this.txtFVNO, this.txtTVNO, date, date, session, organization);
            f2.Show();
        }

        public delegate void delPassPGB(string strhelp, string ssn, string fm);
        /// <summary>
        /// Opens the owner search. The search form receives this form and becomes an owned,
        /// modeless window.
        /// </summary>
        private void pbVOWNER_Click(object sender, EventArgs e)
        {
            helptext = "VO From Vehicle Profile";
            SEARCHFORM f3 = new SEARCHFORM(this);
            new delPassPGB(f3.TXTPSDATA).Invoke(helptext, session, organization);
            f3.Owner = this;
            f3.Show();
        }

        private void pbFRMHELP_Click(object sender, EventArgs e)
        {
            helptext = "VD From Vehicle Profile";
            SEARCHFORM f3 = new SEARCHFORM(this);
            new delPassPGB(f3.TXTPSDATA).Invoke(helptext, session, organization);
            f3.Owner = this;
            f3.Show();
        }

        private void pbTOHELP_Click(object sender, EventArgs e)
        {
            helptext = "VD To Vehicle Profile";
            SEARCHFORM f3 = new SEARCHFORM(this);
            new delPassPGB(f3.TXTPSDATA).Invoke(helptext, session, organization);
            f3.Owner = this;
            f3.Show();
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

        private void VECHILEDETAIL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press stops the Enter character reaching the control. Focus
                // then moves forward through tab stops, into nested containers, wrapping at the
                // end.
                e.SuppressKeyPress = true;
                this.SelectNextControl(ActiveControl, true, true, true, true);
            }

            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

                if (dr == DialogResult.OK)
                {
                    this.Close();
                }

                // Cancel returns here, which matches the fall-through, because no later branch
                // handles Escape.
                if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }

            // F1–F3 repeat the three help-icon clicks. They reach this handler because KeyPreview
            // is set.
            if (e.KeyCode == Keys.F1)
            {
                helptext = "VO From Vehicle Profile";
                SEARCHFORM f3 = new SEARCHFORM(this);
                new delPassPGB(f3.TXTPSDATA).Invoke(helptext, session, organization);
                f3.Owner = this;
                f3.Show();
                return;
            }

            if (e.KeyCode == Keys.F2)
            {
                helptext = "VD From Vehicle Profile";
                SEARCHFORM f3 = new SEARCHFORM(this);
                new delPassPGB(f3.TXTPSDATA).Invoke(helptext, session, organization);
                f3.Owner = this;
                f3.Show();
                return;
            }

            if (e.KeyCode == Keys.F3)
            {
                helptext = "VD To Vehicle Profile";
                SEARCHFORM f3 = new SEARCHFORM(this);
                new delPassPGB(f3.TXTPSDATA).Invoke(helptext, session, organization);
                f3.Owner = this;
                f3.Show();
                return;
            }
        }

        private void cmbVTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every typed character, so the combo's text changes only by choosing a list
            // item.
            e.Handled = true;
        }

        private void cmbVTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }

            // F5 clears the vehicle range but leaves the owner in place.
            if (e.KeyCode == Keys.F5)
            {
                this.txtFVNO.Text = "";
                this.txtTVNO.Text = "";
            }
        }

        private void pbCLEARVEHICLE_Click(object sender, EventArgs e)
        {
            this.txtFVNO.Text = "";
            this.txtTVNO.Text = "";
        }

        private void pbCLEARVOWNER_Click(object sender, EventArgs e)
        {
            this.txtVEHOWNERID.Text = "";
        }

        /// <summary>
        /// Disposes designer-held components before base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three text boxes are created disabled, which is why the Pass methods are the only
        /// way to fill them. Setting KeyPreview here routes keys to VECHILEDETAIL_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VEHICLEDETAIL));
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.cmbVTYPE = new ComboBox();
            this.label11 = new Label();
            this.txtTVNO = new TextBox();
            this.txtFVNO = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.pbTOHELP = new PictureBox();
            this.pbFRMHELP = new PictureBox();
            this.btnCLOSE = new Button();
            this.btnOK = new Button();
            this.pbCLEARVEHICLE = new PictureBox();
            this.label16 = new Label();
            this.txtVEHOWNERID = new TextBox();
            this.pbVOWNER = new PictureBox();
            this.pbCLEARVOWNER = new PictureBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTOHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFRMHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCLEARVEHICLE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVOWNER)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCLEARVOWNER)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = Color.Green;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(466, 25);
            this.toolStrip1.TabIndex = 28;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "CLOSE";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.new_icon;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "RESET";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "ALERT";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "PRINT";
            // 
            // cmbVTYPE
            // 
            this.cmbVTYPE.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbVTYPE.FormattingEnabled = true;
            this.cmbVTYPE.Items.AddRange(new object[] {
            "ALL",
            "REGISTRATION DATE",
            "INSURANCE DATE",
            "POLLUTION DATE",
            "ROADTAX DATE",
            "FITNESS DATE"});
            this.cmbVTYPE.Location = new Point(234, 38);
            this.cmbVTYPE.Name = "cmbVTYPE";
            this.cmbVTYPE.Size = new Size(190, 27);
            this.cmbVTYPE.TabIndex = 1;
            this.cmbVTYPE.Text = "ALL";
            this.cmbVTYPE.KeyDown += new KeyEventHandler(this.cmbVTYPE_KeyDown);
            this.cmbVTYPE.KeyPress += new KeyPressEventHandler(this.cmbVTYPE_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new Point(20, 41);
            this.label11.Name = "label11";
            this.label11.Size = new Size(48, 19);
            this.label11.TabIndex = 157;
            this.label11.Text = "TYPE";
            // 
            // txtTVNO
            // 
            this.txtTVNO.CharacterCasing = CharacterCasing.Upper;
            this.txtTVNO.Enabled = false;
            this.txtTVNO.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtTVNO.Location = new Point(234, 123);
            this.txtTVNO.Name = "txtTVNO";
            this.txtTVNO.Size = new Size(190, 26);
            this.txtTVNO.TabIndex = 4;
            // 
            // txtFVNO
            // 
            this.txtFVNO.CharacterCasing = CharacterCasing.Upper;
            this.txtFVNO.Enabled = false;
            this.txtFVNO.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtFVNO.Location = new Point(234, 95);
            this.txtFVNO.Name = "txtFVNO";
            this.txtFVNO.Size = new Size(190, 26);
            this.txtFVNO.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(20, 126);
            this.label2.Name = "label2";
            this.label2.Size = new Size(159, 19);
            this.label2.TabIndex = 156;
            this.label2.Text = "TO VEHICLE NO. - F3";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(20, 98);
            this.label1.Name = "label1";
            this.label1.Size = new Size(183, 19);
            this.label1.TabIndex = 155;
            this.label1.Text = "FROM VEHICLE NO. - F2";
            // 
            // pbTOHELP
            // 
            this.pbTOHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbTOHELP.Location = new Point(425, 124);
            this.pbTOHELP.Name = "pbTOHELP";
            this.pbTOHELP.Size = new Size(24, 23);
            this.pbTOHELP.TabIndex = 159;
            this.pbTOHELP.TabStop = false;
            this.pbTOHELP.Click += new EventHandler(this.pbTOHELP_Click);
            // 
            // pbFRMHELP
            // 
            this.pbFRMHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbFRMHELP.Location = new Point(425, 96);
            this.pbFRMHELP.Name = "pbFRMHELP";
            this.pbFRMHELP.Size = new Size(24, 23);
            this.pbFRMHELP.TabIndex = 158;
            this.pbFRMHELP.TabStop = false;
            this.pbFRMHELP.Click += new EventHandler(this.pbFRMHELP_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = Color.White;
            this.btnCLOSE.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new Point(318, 154);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new Size(85, 45);
            this.btnCLOSE.TabIndex = 6;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new EventHandler(this.btnCLOSE_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.White;
            this.btnOK.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.ok;
            this.btnOK.ImageAlign = ContentAlignment.TopCenter;
            this.btnOK.Location = new Point(234, 154);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 45);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // pbCLEARVEHICLE
            // 
            this.pbCLEARVEHICLE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.pbCLEARVEHICLE.Location = new Point(209, 97);
            this.pbCLEARVEHICLE.Name = "pbCLEARVEHICLE";
            this.pbCLEARVEHICLE.Size = new Size(24, 23);
            this.pbCLEARVEHICLE.TabIndex = 277;
            this.pbCLEARVEHICLE.TabStop = false;
            this.pbCLEARVEHICLE.Click += new EventHandler(this.pbCLEARVEHICLE_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new Point(21, 71);
            this.label16.Name = "label16";
            this.label16.Size = new Size(153, 17);
            this.label16.TabIndex = 279;
            this.label16.Text = "VEHICLE OWNER - F1";
            // 
            // txtVEHOWNERID
            // 
            this.txtVEHOWNERID.CharacterCasing = CharacterCasing.Upper;
            this.txtVEHOWNERID.Enabled = false;
            this.txtVEHOWNERID.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHOWNERID.Location = new Point(234, 67);
            this.txtVEHOWNERID.MaxLength = 25;
            this.txtVEHOWNERID.Name = "txtVEHOWNERID";
            this.txtVEHOWNERID.Size = new Size(190, 26);
            this.txtVEHOWNERID.TabIndex = 2;
            // 
            // pbVOWNER
            // 
            this.pbVOWNER.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbVOWNER.Location = new Point(425, 68);
            this.pbVOWNER.Name = "pbVOWNER";
            this.pbVOWNER.Size = new Size(24, 23);
            this.pbVOWNER.TabIndex = 280;
            this.pbVOWNER.TabStop = false;
            this.pbVOWNER.Click += new EventHandler(this.pbVOWNER_Click);
            // 
            // pbCLEARVOWNER
            // 
            this.pbCLEARVOWNER.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.pbCLEARVOWNER.Location = new Point(209, 69);
            this.pbCLEARVOWNER.Name = "pbCLEARVOWNER";
            this.pbCLEARVOWNER.Size = new Size(24, 23);
            this.pbCLEARVOWNER.TabIndex = 281;
            this.pbCLEARVOWNER.TabStop = false;
            this.pbCLEARVOWNER.Click += new EventHandler(this.pbCLEARVOWNER_Click);
            // 
            // VEHICLEDETAIL
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(466, 219);
            this.Controls.Add(this.pbCLEARVOWNER);
            this.Controls.Add(this.pbVOWNER);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtVEHOWNERID);
            this.Controls.Add(this.pbCLEARVEHICLE);
            this.Controls.Add(this.pbTOHELP);
            this.Controls.Add(this.pbFRMHELP);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbVTYPE);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtTVNO);
            this.Controls.Add(this.txtFVNO);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "VEHICLEDETAIL";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "VEHICLE DETAIL";
            this.Load += new EventHandler(this.VECHILEDETAIL_Load);
            this.KeyDown += new KeyEventHandler(this.VECHILEDETAIL_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTOHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFRMHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCLEARVEHICLE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVOWNER)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCLEARVOWNER)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
