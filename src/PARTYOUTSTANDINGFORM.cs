/*
 * Collects the filters for a party outstanding ledger and hands them to
 * REPORT.PARTYOUTSTANDINGLEDGERFORM. The constructor builds every control in code and hooks Load.
 * Load reads the session and firm name from the owning LOGIN and fills the firm list. The party is
 * either typed in or picked through SEARCHFORM, which gets this form as its owner; PassPartyCode
 * then fills both the id and the name. SHOW passes the party id box and the firm combo as live
 * controls, so the report reads their state at the moment of the click.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Filter screen for REPORT.PARTYOUTSTANDINGLEDGERFORM: party (picked through SEARCHFORM),
    /// dates with or without, firm; SHOW opens the party ledger through its POFDATA.
    /// </summary>
    public class PARTYOUTSTANDINGFORM : Form
    {
        /// <summary>
        /// Built from DataLAccess's connection string. Each adapter Fill opens it when it is closed
        /// and closes it again, so it is not held open between queries.
        /// </summary>
        private SqlConnection con;
        /// <summary>
        /// Shared by BINDCOMPANY, Load and PARTYNAME; each of them replaces it with a new adapter.
        /// </summary>
        private SqlDataAdapter da;
        private DataSet ds;
        private DataSet dsCMPINFO;
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Set only in Load, so they stay null until Load succeeds. They are then passed on to
        /// SEARCHFORM and to the report.
        /// </summary>
        private string session, organization;
        private TextBox txtPARTYID = new TextBox();
        private TextBox txtPARTYNAME = new TextBox();
        private ComboBox cmbDW = new ComboBox();
        public DateTimePicker dateFROM = new DateTimePicker();
        private DateTimePicker dateTO = new DateTimePicker();
        private ComboBox cmbFIRM = new ComboBox();
        private Button btnOK = new Button();
        private Button pbPARTYHELP = new Button();

        public PARTYOUTSTANDINGFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "PARTYOUTSTANDINGFORM";
            this.Controls.Add(new Label() { Text = "PARTY ID", Location = new Point(12, 15), AutoSize = true });
            txtPARTYID.Location = new Point(150, 12);
            txtPARTYID.Name = "txtPARTYID";
            txtPARTYID.Width = 200;
            this.Controls.Add(txtPARTYID);
            pbPARTYHELP.Text = "...";
            pbPARTYHELP.Size = new Size(24, 22);
            pbPARTYHELP.Location = new Point(355, 12);
            pbPARTYHELP.Click += new EventHandler(this.pbPARTYHELP_Click);
            this.Controls.Add(pbPARTYHELP);
            this.Controls.Add(new Label() { Text = "PARTY NAME", Location = new Point(12, 45), AutoSize = true });
            txtPARTYNAME.Location = new Point(150, 42);
            txtPARTYNAME.Name = "txtPARTYNAME";
            txtPARTYNAME.Width = 200;
            this.Controls.Add(txtPARTYNAME);
            this.Controls.Add(new Label() { Text = "DATE", Location = new Point(12, 75), AutoSize = true });
            cmbDW.Location = new Point(150, 72);
            cmbDW.Name = "cmbDW";
            cmbDW.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDW.Items.AddRange(new object[] { "WITH DATE", "WITHOUT DATE" });
            // DropDownList with index 0 starts the switch at "WITH DATE", and its Text can only
            // ever be one of the two listed values.
            cmbDW.SelectedIndex = 0;
            cmbDW.Width = 200;
            this.Controls.Add(cmbDW);
            this.Controls.Add(new Label() { Text = "FROM DATE", Location = new Point(12, 105), AutoSize = true });
            dateFROM.Location = new Point(150, 102);
            dateFROM.Name = "dateFROM";
            dateFROM.Format = DateTimePickerFormat.Custom;
            // With this format, Text is a day, a full month name and a four-digit year, and that
            // string is what SHOW hands to the report.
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
            this.Load += new EventHandler(this.PARTYOUTSTANDINGFORM_Load);
        }

        /// <summary>
        /// Shows the given party id and fills the name from the party master. An id with no match
        /// leaves the name box empty.
        /// </summary>
        public void PassPartyCode(string p)
        {
            txtPARTYID.Text = p;
            txtPARTYNAME.Text = PARTYNAME(p);
        }

        private void PARTYOUTSTANDINGFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // The cast assumes a LOGIN owner. Any other owner, or none, throws into the catch,
                // and session and organization then stay null.
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                // The firm name is the caption text after the first "->". For "MAIN->FIRM A",
                // IndexOf gives 4 and the substring starts at 6, giving "FIRM A". With no "->",
                // IndexOf is -1 and only the first character is dropped.
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                // Runs before the default is assigned, so the combo already holds the firm rows
                // when its Text is set.
                BINDCOMPANY();
                string str = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                // Only the first 'T' row is used; when there is none the firm combo stays blank.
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
            if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
            {
                this.cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                this.cmbFIRM.DisplayMember = "Organization_Name";
                this.cmbFIRM.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Opens the search window non-modally. The firm combo itself, not its text, goes to
        /// SEARCHFORM, so SEARCHFORM sees whichever firm is selected when it reads it.
        /// </summary>
        private void pbPARTYHELP_Click(object sender, EventArgs e)
        {
            SEARCHFORM srh = new SEARCHFORM(this);
            srh.TXTPDATA("PartyOutstanding Party Profile", session, this.cmbFIRM, organization);
            srh.Owner = this;
            srh.Show();
        }

        /// <summary>
        /// Parameterised lookup on PartyId. Returns the first matching row's PartyName, or an empty
        /// string when no row matches.
        /// </summary>
        private string PARTYNAME(string partyid)
        {
            da = new SqlDataAdapter("select PartyName,MobileNo,GroupType from TELRONO_PARTYMASTER where PartyId=@PartyId", con);
            da.SelectCommand.Parameters.AddWithValue("@PartyId", partyid);
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt.Rows.Count > 0 ? dt.Rows[0]["PartyName"].ToString() : "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            REPORT.PARTYOUTSTANDINGLEDGERFORM reportform = new REPORT.PARTYOUTSTANDINGLEDGERFORM(this);
            // The party id box and the firm combo go as controls, while the name is passed as
            // trimmed text; the seventh argument is always empty.
            reportform.POFDATA("PARTY OUTSTANDING", dateFROM.Text, dateTO.Text, txtPARTYNAME.Text.Trim(), txtPARTYID, cmbDW.Text, "", "PARTY OUTSTANDING", session, cmbFIRM, organization);
            reportform.Show();
        }
    }
}
