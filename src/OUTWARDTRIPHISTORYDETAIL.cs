/*
 * Collects the filters for an outward trip detail report and hands them to the report viewer. On
 * load it reads the session and firm from the owning LOGIN form, fills the firm combo from
 * PCSNP_FIRM and presets its text from PCSNP_ORGANIZATION. The two '...' buttons open SEARCHFORM
 * in a mode built from the current report type. PassFromCode and PassToCode let a code be written
 * back into the range boxes. SHOW passes the controls themselves, the date texts and the session
 * values to a new viewer each time.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Filter screen for REPORT.OUTWARDTRIPHISTORYDETAILFORM: report type (VEHICLE,
    /// VEHICLE PROVIDER, ...), from/to code (picked through SEARCHFORM), dates, firm; SHOW opens the
    /// viewer through its THDDATA. Nothing in the program opens this screen.
    /// </summary>
    public class OUTWARDTRIPHISTORYDETAIL : Form
    {
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataSet ds;
        private DataSet dsCMPINFO;
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Both are null until Load sets them from the owner, and the help buttons and SHOW pass
        /// them on as they are.
        /// </summary>
        private string session, organization;
        private ComboBox cmbREPORTTYPE = new ComboBox();
        private TextBox txtFVNO = new TextBox();
        private TextBox txtTVNO = new TextBox();
        /// <summary>
        /// Public, unlike the other pickers, so code holding this form can read or set the start
        /// date.
        /// </summary>
        public DateTimePicker dateFROM = new DateTimePicker();
        private DateTimePicker dateTO = new DateTimePicker();
        private ComboBox cmbFIRM = new ComboBox();
        private Button btnOK = new Button();
        private Button pbFROMHELP = new Button();
        private Button pbTOHELP = new Button();

        public OUTWARDTRIPHISTORYDETAIL()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "OUTWARDTRIPHISTORYDETAIL";
            this.Controls.Add(new Label() { Text = "REPORT TYPE", Location = new Point(12, 15), AutoSize = true });
            cmbREPORTTYPE.Location = new Point(150, 12);
            cmbREPORTTYPE.Name = "cmbREPORTTYPE";
            // DropDownList limits the report type to the three listed values, which also become
            // part of the search mode built in the help buttons.
            cmbREPORTTYPE.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbREPORTTYPE.Items.AddRange(new object[] { "VEHICLE", "VEHICLE PROVIDER", "ROUTE" });
            cmbREPORTTYPE.SelectedIndex = 0;
            cmbREPORTTYPE.Width = 200;
            this.Controls.Add(cmbREPORTTYPE);
            this.Controls.Add(new Label() { Text = "FROM", Location = new Point(12, 45), AutoSize = true });
            txtFVNO.Location = new Point(150, 42);
            txtFVNO.Name = "txtFVNO";
            txtFVNO.Width = 200;
            this.Controls.Add(txtFVNO);
            pbFROMHELP.Text = "...";
            pbFROMHELP.Size = new Size(24, 22);
            pbFROMHELP.Location = new Point(355, 42);
            pbFROMHELP.Click += new EventHandler(this.pbFROMHELP_Click);
            this.Controls.Add(pbFROMHELP);
            this.Controls.Add(new Label() { Text = "TO", Location = new Point(12, 75), AutoSize = true });
            txtTVNO.Location = new Point(150, 72);
            txtTVNO.Name = "txtTVNO";
            txtTVNO.Width = 200;
            this.Controls.Add(txtTVNO);
            pbTOHELP.Text = "...";
            pbTOHELP.Size = new Size(24, 22);
            pbTOHELP.Location = new Point(355, 72);
            pbTOHELP.Click += new EventHandler(this.pbTOHELP_Click);
            this.Controls.Add(pbTOHELP);
            this.Controls.Add(new Label() { Text = "FROM DATE", Location = new Point(12, 105), AutoSize = true });
            dateFROM.Location = new Point(150, 102);
            dateFROM.Name = "dateFROM";
            dateFROM.Format = DateTimePickerFormat.Custom;
            dateFROM.CustomFormat = "dd MMMM yyyy";
            dateFROM.Width = 200;
            this.Controls.Add(dateFROM);
            this.Controls.Add(new Label() { Text = "TO DATE", Location = new Point(12, 135), AutoSize = true });
            dateTO.Location = new Point(150, 132);
            dateTO.Name = "dateTO";
            dateTO.Format = DateTimePickerFormat.Custom;
            dateTO.CustomFormat = "dd MMMM yyyy";
            dateTO.Width = 200;
            this.Controls.Add(dateTO);
            this.Controls.Add(new Label() { Text = "FIRM", Location = new Point(12, 165), AutoSize = true });
            cmbFIRM.Location = new Point(150, 162);
            cmbFIRM.Name = "cmbFIRM";
            cmbFIRM.Width = 200;
            this.Controls.Add(cmbFIRM);
            btnOK.Text = "SHOW";
            btnOK.Location = new Point(150, 198);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(btnOK);
            this.ClientSize = new Size(380, 242);
            this.Load += new EventHandler(this.OUTWARDTRIPHISTORYDETAIL_Load);
        }

        /// <summary>
        /// Writes a code into the FROM box; it is public so code holding a reference to this form
        /// can fill it.
        /// </summary>
        public void PassFromCode(string p)
        {
            txtFVNO.Text = p;
        }

        public void PassToCode(string p)
        {
            txtTVNO.Text = p;
        }

        private void OUTWARDTRIPHISTORYDETAIL_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with a LOGIN as Owner. A null owner or another form type
                // throws here, the catch shows the message, and session and organization stay
                // unset.
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                // The firm is the caption text after "->"; for example, a caption of "MAIN->ABC"
                // gives "ABC". With no "->", IndexOf returns -1 and the substring starts at index
                // 1.
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                // Runs before the default firm is set, because its SelectedIndex = -1 would
                // otherwise blank the text set below.
                BINDCOMPANY();
                string str = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    // Only the first matching organization is used. The combo is editable, so this
                    // text stands even if it matches no bound item.
                    this.cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message);
            }
            finally
            {
                // Fill opens and closes the connection itself, so this Close changes nothing when
                // the fills succeed.
                con.Close();
            }
        }

        private void BINDCOMPANY()
        {
            string str = "select Organization_Name from PCSNP_FIRM";
            da = new SqlDataAdapter(str, con);
            dsCMPINFO = new DataSet();
            da.Fill(dsCMPINFO, "PCSNP_FIRM");
            if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
            {
                this.cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                this.cmbFIRM.DisplayMember = "Organization_Name";
                // Binding selects the first firm, and SelectedIndex = -1 clears that so no firm is
                // chosen until Load sets one. With no rows the combo stays unbound.
                this.cmbFIRM.SelectedIndex = -1;
            }
        }

        private void pbFROMHELP_Click(object sender, EventArgs e)
        {
            SEARCHFORM srh = new SEARCHFORM(this);
            // The search mode text includes the report type, e.g. "OTHD From Trip Profile(VEHICLE
            // PROVIDER)". The search form is shown modeless with this form as owner.
            srh.TXTPDATA("OTHD From Trip Profile(" + cmbREPORTTYPE.Text + ")", session, this.cmbFIRM, organization);
            srh.Owner = this;
            srh.Show();
        }

        private void pbTOHELP_Click(object sender, EventArgs e)
        {
            SEARCHFORM srh = new SEARCHFORM(this);
            // Same as the FROM button but in the "OTHD To" mode.
            srh.TXTPDATA("OTHD To Trip Profile(" + cmbREPORTTYPE.Text + ")", session, this.cmbFIRM, organization);
            srh.Owner = this;
            srh.Show();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            REPORT.OUTWARDTRIPHISTORYDETAILFORM report = new REPORT.OUTWARDTRIPHISTORYDETAILFORM();
            // The report type, range boxes and firm go as the controls themselves, while the dates
            // go as their displayed text in the dd MMMM yyyy format. Each click opens a new
            // viewer.
            report.THDDATA(cmbREPORTTYPE, txtFVNO, txtTVNO, dateFROM.Text, dateTO.Text, session, cmbFIRM, organization);
            report.Show();
        }
    }
}
