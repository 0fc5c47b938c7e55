/*
 * Collects a firm, a date range and a Y/N flag, then hands them to a cash book report form. On
 * load it reads the date, session and organization from the owning LOGIN form. It then fills the
 * firm combo from PCSNP_FIRM and preselects the organization name stored with User_Level 'T'. OK
 * passes these values, with both combo boxes themselves, through a delegate to
 * CASHBOOKREPORTFORM.DATA and shows that form. Key handlers keep typing out of both combos, move
 * focus on Enter and ask before closing on Escape.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using System.Security.Cryptography;
using System.Data.SqlClient;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public class CASHBOOKREPORT : Form
    {
        SqlConnection con = new SqlConnection();

        private SqlCommand cmd;
        private SqlDataAdapter da;
        private DataSet ds;
        private DataSet dsCMPINFO;
        /// <summary>
        /// Matches the signature of CASHBOOKREPORTFORM.DATA; the combos go as controls, so the
        /// report reads their state when it uses them.
        /// </summary>
        public delegate void delPASSDATA(string fdt, string tdt, ComboBox st, string ssn, ComboBox subfm, string fm);

        private DataLAccess dlac = new DataLAccess();
        private string frmdt;
        private string todt;
        private string date;
        private string organization, session;
        public CASHBOOKREPORT()
        {

            dlac.CreateConnection();
            // A separate connection built from the DataLAccess connection string; each
            // SqlDataAdapter.Fill opens and closes it if it is closed.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void BILLSETTLEMENTREPORT_Load(object sender, EventArgs e)
        {

            try
            {

                // Owner must be a LOGIN form; a null or other owner throws here, so the catch
                // below shows the message and the firm list stays unfilled.
                LOGIN main = (LOGIN)this.Owner;
                date = main.label9.Text;
                session = main.label13.Text;
                // Keeps the text after "->" in the owner's caption, e.g. "TMS->ABC" gives "ABC";
                // without "->" IndexOf returns -1 and only the first character is dropped.
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);


                // Must run before the preselection below, since binding resets SelectedIndex to -1
                // and would clear any text set earlier.
                BINDCOMPANY();

                string str = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    // Only the first matching row is used; with no rows the combo stays blank.
                    this.cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                this.ActiveControl = cmbFIRM;

                



            }

            catch (SqlException msg)
            {
                MessageBox.Show(msg.Message);
            }


            catch (Exception msg)
            {
                MessageBox.Show(msg.Message);

            }

            finally
            {
                con.Close();
            }



        }

        private void BINDCOMPANY()
        {
            try
            {

                string str = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(str, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    // Bound only when rows exist; this DisplayMember replaces the designer's
                    // City_Name.
                    this.cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    this.cmbFIRM.DisplayMember = "Organization_Name";

                    // Leaves nothing selected after binding so that the load step decides the
                    // shown firm.
                    this.cmbFIRM.SelectedIndex = -1;


                }

            }
            catch (SqlException msg)
            {
                MessageBox.Show(msg.Message);
            }


            catch (Exception msg)
            {
                MessageBox.Show(msg.Message);

            }

            finally
            {
                con.Close();
            }
        }      

        private void btnOK_Click(object sender, EventArgs e)
        {


            // Passes the pickers' display text in "dd MMMM yyyy" form, not DateTime values, and
            // does not check that FROM precedes TO.
            frmdt = this.dateFROM.Text;
            todt = this.dateTO.Text;


            REPORT.CASHBOOKREPORTFORM reportform = new REPORT.CASHBOOKREPORTFORM();


            delPASSDATA newmethod = new delPASSDATA(reportform.DATA);
            // If Load failed early, session and organization are still null here.
            newmethod(frmdt, todt, cmbSTATUS, session, cmbFIRM, organization);


            reportform.Show();


        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();

            }
        }

        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {

          

        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();

            }
        }

        private void BILLSETTLEMENTREPORT_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so the form sees Enter before the focused control; suppressing it
            // stops the key reaching that control, then focus moves forward through tab stops,
            // wrapping at the end.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;

                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }

            if (e.KeyCode == Keys.Escape)
            {

                if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();

                }



            }
        }

        private void cmbSTATUS_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Drops every typed character, so the flag can only be picked from the list, Y or N.
            e.Handled = true;
        }

        private void cmbSTATUS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Delete is handled separately here because it reaches KeyDown but not KeyPress.
                e.Handled = true;
            }
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing is blocked here too, so a firm can only be chosen from the bound list.
            e.Handled = true;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TRANSPORTMANAGEMENTSOFTWARE.CASHBOOKREPORT));
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.btnCLOSE = new Button();
            this.btnOK = new Button();
            this.label3 = new Label();
            this.cmbSTATUS = new ComboBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.dateTO = new DateTimePicker();
            this.dateFROM = new DateTimePicker();
            this.label44 = new Label();
            this.cmbFIRM = new ComboBox();
            this.toolStrip1.SuspendLayout();
            base.SuspendLayout();
            this.toolStrip1.BackColor = Color.FromArgb(0, 0xc0, 0);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripClose, this.toolStripNew, this.toolStripAlert, this.toolStripPrint });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(531, 0x19);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(0x17, 0x16);
            this.toolStripClose.Text = "CLOSE";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.new_icon;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(0x17, 0x16);
            this.toolStripNew.Text = "RESET";
            this.toolStripNew.Visible = false;
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(0x17, 0x16);
            this.toolStripAlert.Text = "ALERT";
            this.toolStripAlert.Visible = false;
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(0x17, 0x16);
            this.toolStripPrint.Text = "PRINT";
            this.toolStripPrint.Visible = false;
            this.btnCLOSE.BackColor = SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new Font("Cambria", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnCLOSE.Image = TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new Point(199, 0x9f);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new Size(80, 0x2d);
            this.btnCLOSE.TabIndex = 6;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new EventHandler(this.btnCLOSE_Click);
            this.btnOK.BackColor = SystemColors.ButtonHighlight;
            this.btnOK.Font = new Font("Cambria", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnOK.Image = TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.ok;
            this.btnOK.ImageAlign = ContentAlignment.TopCenter;
            this.btnOK.Location = new Point(120, 0x9f);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 0x2d);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(0x10, 130);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x5b, 0x13);
            this.label3.TabIndex = 0x10;
            this.label3.Text = "WITH DATE";
            this.cmbSTATUS.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbSTATUS.FormattingEnabled = true;
            this.cmbSTATUS.Items.AddRange(new object[] { "Y", "N" });
            this.cmbSTATUS.Location = new Point(120, 0x7e);
            this.cmbSTATUS.Name = "cmbSTATUS";
            this.cmbSTATUS.Size = new Size(80, 0x1b);
            this.cmbSTATUS.TabIndex = 4;
            this.cmbSTATUS.Text = "N";
            this.cmbSTATUS.KeyDown += new KeyEventHandler(this.cmbSTATUS_KeyDown);
            this.cmbSTATUS.KeyPress += new KeyPressEventHandler(this.cmbSTATUS_KeyPress);
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(0x10, 0x65);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x46, 0x13);
            this.label2.TabIndex = 15;
            this.label2.Text = "TO DATE";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(0x10, 0x49);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x5d, 0x13);
            this.label1.TabIndex = 14;
            this.label1.Text = "FROM DATE";
            this.dateTO.CustomFormat = "dd MMMM yyyy";
            this.dateTO.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dateTO.Format = DateTimePickerFormat.Custom;
            this.dateTO.Location = new Point(120, 0x61);
            this.dateTO.Name = "dateTO";
            this.dateTO.Size = new Size(0xb2, 0x1b);
            this.dateTO.TabIndex = 3;
            this.dateFROM.CustomFormat = "dd MMMM yyyy";
            this.dateFROM.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dateFROM.Format = DateTimePickerFormat.Custom;
            this.dateFROM.Location = new Point(120, 0x44);
            this.dateFROM.Name = "dateFROM";
            this.dateFROM.Size = new Size(0xb2, 0x1b);
            this.dateFROM.TabIndex = 2;
            this.label44.AutoSize = true;
            this.label44.Font = new Font("Cambria", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label44.ForeColor = Color.Black;
            this.label44.Location = new Point(0x10, 0x2b);
            this.label44.Name = "label44";
            this.label44.Size = new Size(0x2e, 0x13);
            this.label44.TabIndex = 0xde;
            this.label44.Text = "FIRM";
            this.cmbFIRM.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbFIRM.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbFIRM.DisplayMember = "City_Name";
            this.cmbFIRM.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new Point(120, 0x27);
            this.cmbFIRM.Margin = new Padding(3, 4, 3, 4);
            this.cmbFIRM.MaxLength = 110;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new Size(0x184, 0x1b);
            this.cmbFIRM.TabIndex = 1;
            this.cmbFIRM.ValueMember = "City_Name";
            this.cmbFIRM.KeyDown += new KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new KeyPressEventHandler(this.cmbFIRM_KeyPress);
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x213, 0xe2);
            base.Controls.Add(this.label44);
            base.Controls.Add(this.cmbFIRM);
            base.Controls.Add(this.btnCLOSE);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.cmbSTATUS);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.dateTO);
            base.Controls.Add(this.dateFROM);
            base.Controls.Add(this.toolStrip1);
            this.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            base.Name = "CASHBOOKREPORT";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CASH BOOK REPORT";
            base.Load += new EventHandler(this.BILLSETTLEMENTREPORT_Load);
            base.KeyDown += new KeyEventHandler(this.BILLSETTLEMENTREPORT_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private IContainer components;
        private Button btnCLOSE;
        private Button btnOK;
        private ComboBox cmbFIRM;
        private ComboBox cmbSTATUS;
        private DateTimePicker dateFROM;
        private DateTimePicker dateTO;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label44;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripPrint;

    }
}
