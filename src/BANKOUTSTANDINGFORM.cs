/*
 * Builds a filter screen in code and opens the bank outstanding ledger viewer with the choices
 * made on it. On load it reads the session and organization from the owning LOGIN form, fills the
 * firm list from PCSNP_FIRM and preselects the organization whose User_Level is 'T'. The bank is
 * picked through a SEARCHFORM that receives this form, the session, the firm box and the
 * organization, and the public PassBankCode sets the bank id and looks up its name. SHOW hands the
 * viewer's DATA the dates as displayed text, the date mode and the bank, party and firm controls
 * themselves.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Filter screen for REPORT.BANKOUTSTANDINGLEDGERFORM: bank (picked through SEARCHFORM), an
    /// optional party, dates with or without, firm; SHOW opens the viewer through its DATA.
    /// </summary>
    public class BANKOUTSTANDINGFORM : Form
    {
        /// <summary>
        /// Built from the connection string that DataLAccess.CreateConnection prepares; every query
        /// below runs on it, and Load closes it in its finally.
        /// </summary>
        private SqlConnection con;
        /// <summary>
        /// Reused by every query, each of which replaces it with a new adapter.
        /// </summary>
        private SqlDataAdapter da;
        private DataSet ds;
        private DataSet dsCMPINFO;
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Read from the owner in Load and passed on to SEARCHFORM and the viewer; both stay null
        /// until Load has run.
        /// </summary>
        private string session, organization;
        private TextBox txtBANKID = new TextBox();
        private TextBox txtBANKNAME = new TextBox();
        /// <summary>
        /// Public, unlike the other boxes, so code outside the form can read or set the party id.
        /// </summary>
        public TextBox txtPARTYID = new TextBox();
        private TextBox txtPARTYNAME = new TextBox();
        /// <summary>
        /// Holds "WITH DATE" or "WITHOUT DATE"; its text goes to the viewer as is, and both dates
        /// are passed in either case.
        /// </summary>
        private ComboBox cmbDW = new ComboBox();
        private DateTimePicker dateFROM = new DateTimePicker();
        private DateTimePicker dateTO = new DateTimePicker();
        private ComboBox cmbFIRM = new ComboBox();
        private Button btnOK = new Button();
        private Button pbBANKHELP = new Button();

        public BANKOUTSTANDINGFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "BANKOUTSTANDINGFORM";
            this.Controls.Add(new Label() { Text = "BANK ID", Location = new Point(12, 15), AutoSize = true });
            txtBANKID.Location = new Point(150, 12);
            txtBANKID.Name = "txtBANKID";
            txtBANKID.Width = 200;
            this.Controls.Add(txtBANKID);
            pbBANKHELP.Text = "...";
            pbBANKHELP.Size = new Size(24, 22);
            pbBANKHELP.Location = new Point(355, 12);
            pbBANKHELP.Click += new EventHandler(this.pbBANKHELP_Click);
            this.Controls.Add(pbBANKHELP);
            this.Controls.Add(new Label() { Text = "BANK NAME", Location = new Point(12, 45), AutoSize = true });
            txtBANKNAME.Location = new Point(150, 42);
            txtBANKNAME.Name = "txtBANKNAME";
            txtBANKNAME.Width = 200;
            this.Controls.Add(txtBANKNAME);
            this.Controls.Add(new Label() { Text = "PARTY ID", Location = new Point(12, 75), AutoSize = true });
            txtPARTYID.Location = new Point(150, 72);
            txtPARTYID.Name = "txtPARTYID";
            txtPARTYID.Width = 200;
            this.Controls.Add(txtPARTYID);
            this.Controls.Add(new Label() { Text = "PARTY NAME", Location = new Point(12, 105), AutoSize = true });
            txtPARTYNAME.Location = new Point(150, 102);
            txtPARTYNAME.Name = "txtPARTYNAME";
            txtPARTYNAME.Width = 200;
            this.Controls.Add(txtPARTYNAME);
            this.Controls.Add(new Label() { Text = "DATE", Location = new Point(12, 135), AutoSize = true });
            cmbDW.Location = new Point(150, 132);
            cmbDW.Name = "cmbDW";
            cmbDW.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDW.Items.AddRange(new object[] { "WITH DATE", "WITHOUT DATE" });
            cmbDW.SelectedIndex = 0;
            cmbDW.Width = 200;
            this.Controls.Add(cmbDW);
            this.Controls.Add(new Label() { Text = "FROM DATE", Location = new Point(12, 165), AutoSize = true });
            dateFROM.Location = new Point(150, 162);
            dateFROM.Name = "dateFROM";
            dateFROM.Format = DateTimePickerFormat.Custom;
            // The viewer receives dateFROM.Text, so the date travels as text in this day, full
            // month name, year pattern rather than as a DateTime.
            dateFROM.CustomFormat = "dd MMMM yyyy";
            dateFROM.Width = 200;
            this.Controls.Add(dateFROM);
            this.Controls.Add(new Label() { Text = "TO DATE", Location = new Point(12, 195), AutoSize = true });
            dateTO.Location = new Point(150, 192);
            dateTO.Name = "dateTO";
            dateTO.Format = DateTimePickerFormat.Custom;
            dateTO.CustomFormat = "dd MMMM yyyy";
            dateTO.Width = 200;
            this.Controls.Add(dateTO);
            this.Controls.Add(new Label() { Text = "FIRM", Location = new Point(12, 225), AutoSize = true });
            cmbFIRM.Location = new Point(150, 222);
            cmbFIRM.Name = "cmbFIRM";
            cmbFIRM.Width = 200;
            this.Controls.Add(cmbFIRM);
            btnOK.Text = "SHOW";
            btnOK.Location = new Point(150, 258);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(btnOK);
            this.ClientSize = new Size(380, 302);
            this.Load += new EventHandler(this.BANKOUTSTANDINGFORM_Load);
        }

        /// <summary>
        /// Sets the bank id and fills the name through PARTYNAME, so the code is looked up by
        /// PartyId in TELRONO_PARTYMASTER; a code with no row leaves the name empty. There is no
        /// try here, so a failed query is not caught by this method.
        /// </summary>
        public void PassBankCode(string p)
        {
            txtBANKID.Text = p;
            txtBANKNAME.Text = PARTYNAME(p);
        }

        private void BANKOUTSTANDINGFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Load needs a LOGIN owner; with any other owner or none the cast or the next line
                // throws, the catch shows the message and the firm list is not filled.
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                // Takes the text after the first "->" in the owner's title; for a title
                // "LOGIN->ABC" the organization is "ABC".
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                // Runs before the default below because binding leaves no firm selected; setting
                // Text afterwards then picks the matching firm.
                BINDCOMPANY();
                // The first organization with User_Level 'T' becomes the default firm; with no
                // such row the firm box stays unselected.
                string str = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    this.cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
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
            string str = "select Organization_Name from PCSNP_FIRM";
            da = new SqlDataAdapter(str, con);
            dsCMPINFO = new DataSet();
            da.Fill(dsCMPINFO, "PCSNP_FIRM");
            // With no firm rows the combo gets no data source and stays empty.
            if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
            {
                this.cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                this.cmbFIRM.DisplayMember = "Organization_Name";
                // Clears the selection binding would make, so only the default chosen in Load
                // appears.
                this.cmbFIRM.SelectedIndex = -1;
            }
        }

        private void pbBANKHELP_Click(object sender, EventArgs e)
        {
            SEARCHFORM srh = new SEARCHFORM(this);
            // The firm combo itself is passed rather than its text, so the search form sees
            // whatever firm is chosen when it reads it.
            srh.TXTPDATA("BankOutstanding Bank Profile", session, this.cmbFIRM, organization);
            srh.Owner = this;
            srh.Show();
        }

        private string PARTYNAME(string partyid)
        {
            da = new SqlDataAdapter("select PartyName,MobileNo,GroupType from TELRONO_PARTYMASTER where PartyId=@PartyId", con);
            da.SelectCommand.Parameters.AddWithValue("@PartyId", partyid);
            DataTable dt = new DataTable();
            da.Fill(dt);
            // Returns the PartyName of the first matching row, or an empty string when no row
            // matches.
            return dt.Rows.Count > 0 ? dt.Rows[0]["PartyName"].ToString() : "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            REPORT.BANKOUTSTANDINGLEDGERFORM reportform = new REPORT.BANKOUTSTANDINGLEDGERFORM();
            // Passes the displayed dates, the trimmed bank name, the bank and party boxes and the
            // firm combo as controls, an empty string in eighth place, then session and
            // organization; each click opens a new viewer.
            reportform.DATA(dateFROM.Text, dateTO.Text, txtBANKNAME.Text.Trim(), txtBANKID, txtPARTYID, txtPARTYNAME, cmbDW.Text, "", session, cmbFIRM, organization);
            reportform.Show();
        }
    }
}
