/*
 * Builds a report filter window in code, fills its firm and day book head lists from the database
 * when it loads, and hands the filter controls to the day book report form on SHOW. The
 * constructor lays out the controls and wires the Load and Click handlers. The Load handler reads
 * session and organization from the owning LOGIN form, runs BINDCOMPANY before choosing a default
 * firm, and then runs DGVDBHEADBIND. All queries share one SqlConnection and reuse the da adapter
 * field, which each query overwrites. The session and organization values read at load go
 * unchanged to DBDATA along with the controls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Filter screen for REPORT.DAYBOOKREPORTFORM: day book type, ledger id/name, vehicle no, day
    /// book head, dates, date switch (N = no date range), firm; SHOW opens the viewer through DBDATA.
    /// </summary>
    public class DAYBOOKREPORT : Form
    {
        /// <summary>
        /// Built from the connection string DataLAccess prepares in the constructor; every query in
        /// this form goes through this one connection.
        /// </summary>
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataSet ds;
        private DataSet dsCMPINFO;
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Read from the owning LOGIN form during Load and passed untouched to DBDATA; they stay
        /// null if Load fails before setting them.
        /// </summary>
        private string session, organization;
        private ComboBox cmbDBTYPE = new ComboBox();
        private TextBox txtLEDGERID = new TextBox();
        private TextBox txtLEDGERNAME = new TextBox();
        private TextBox txtVEHICLENO = new TextBox();
        private ComboBox cmbDBHEAD = new ComboBox();
        private DateTimePicker dateFROM = new DateTimePicker();
        private DateTimePicker dateTO = new DateTimePicker();
        /// <summary>
        /// Offers Y or N and defaults to Y; the report receives the control itself, not its text.
        /// </summary>
        private ComboBox cmbWD = new ComboBox();
        private ComboBox cmbFIRM = new ComboBox();
        private Button btnOK = new Button();

        public DAYBOOKREPORT()
        {
            // Called before SqlCon is read for the connection string on the next line.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "DAYBOOKREPORT";
            this.Controls.Add(new Label() { Text = "DAY BOOK TYPE", Location = new Point(12, 15), AutoSize = true });
            cmbDBTYPE.Location = new Point(150, 12);
            cmbDBTYPE.Name = "cmbDBTYPE";
            cmbDBTYPE.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDBTYPE.Items.AddRange(new object[] { "", "RECEIPT", "PAYMENT" });
            cmbDBTYPE.SelectedIndex = 0;
            cmbDBTYPE.Width = 200;
            this.Controls.Add(cmbDBTYPE);
            this.Controls.Add(new Label() { Text = "LEDGER ID", Location = new Point(12, 45), AutoSize = true });
            txtLEDGERID.Location = new Point(150, 42);
            txtLEDGERID.Name = "txtLEDGERID";
            txtLEDGERID.Width = 200;
            this.Controls.Add(txtLEDGERID);
            this.Controls.Add(new Label() { Text = "LEDGER NAME", Location = new Point(12, 75), AutoSize = true });
            txtLEDGERNAME.Location = new Point(150, 72);
            txtLEDGERNAME.Name = "txtLEDGERNAME";
            txtLEDGERNAME.Width = 200;
            this.Controls.Add(txtLEDGERNAME);
            this.Controls.Add(new Label() { Text = "VEHICLE NO", Location = new Point(12, 105), AutoSize = true });
            txtVEHICLENO.Location = new Point(150, 102);
            txtVEHICLENO.Name = "txtVEHICLENO";
            txtVEHICLENO.Width = 200;
            this.Controls.Add(txtVEHICLENO);
            this.Controls.Add(new Label() { Text = "DAY BOOK HEAD", Location = new Point(12, 135), AutoSize = true });
            cmbDBHEAD.Location = new Point(150, 132);
            cmbDBHEAD.Name = "cmbDBHEAD";
            cmbDBHEAD.Width = 200;
            this.Controls.Add(cmbDBHEAD);
            this.Controls.Add(new Label() { Text = "FROM DATE", Location = new Point(12, 165), AutoSize = true });
            dateFROM.Location = new Point(150, 162);
            dateFROM.Name = "dateFROM";
            dateFROM.Format = DateTimePickerFormat.Custom;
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
            this.Controls.Add(new Label() { Text = "DATE RANGE", Location = new Point(12, 225), AutoSize = true });
            cmbWD.Location = new Point(150, 222);
            cmbWD.Name = "cmbWD";
            cmbWD.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbWD.Items.AddRange(new object[] { "Y", "N" });
            cmbWD.SelectedIndex = 0;
            cmbWD.Width = 200;
            this.Controls.Add(cmbWD);
            this.Controls.Add(new Label() { Text = "FIRM", Location = new Point(12, 255), AutoSize = true });
            cmbFIRM.Location = new Point(150, 252);
            cmbFIRM.Name = "cmbFIRM";
            cmbFIRM.Width = 200;
            this.Controls.Add(cmbFIRM);
            btnOK.Text = "SHOW";
            btnOK.Location = new Point(150, 288);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(btnOK);
            this.ClientSize = new Size(380, 332);
            this.Load += new EventHandler(this.DAYBOOKREPORT_Load);
        }

        private void DAYBOOKREPORT_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with a LOGIN form as its Owner; otherwise the cast or the
                // reads below throw, the catch shows the message, and neither list is filled.
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                // Keeps the text after the first "->". For a caption "APP->NORTH", IndexOf gives
                // 3, so the substring starts at 5 and yields "NORTH". Without "->", IndexOf
                // returns -1, so only the first character is dropped.
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                // Binding runs first because BINDCOMPANY sets SelectedIndex to -1, which would
                // clear any firm text set earlier.
                BINDCOMPANY();
                string str = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    // Only the first organization with User_Level 'T' is used; if there is none,
                    // no firm is shown.
                    this.cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                // Skipped if any earlier step throws, leaving the head list unbound.
                DGVDBHEADBIND();
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message);
            }
            finally
            {
                // Runs after success or failure, so this handler does not leave the shared
                // connection open.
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
                // When PCSNP_FIRM has no rows, the combo is left unbound and empty.
                this.cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                this.cmbFIRM.DisplayMember = "Organization_Name";
                this.cmbFIRM.SelectedIndex = -1;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            REPORT.DAYBOOKREPORTFORM reportform = new REPORT.DAYBOOKREPORTFORM();
            // Controls are passed as objects, so DBDATA reads their current values; only the dates
            // are sent as text, formatted by the pickers as day, full month name and four-digit
            // year. Each click opens another report window.
            reportform.DBDATA(cmbDBTYPE, txtLEDGERID, txtLEDGERNAME, txtVEHICLENO, cmbDBHEAD, dateFROM.Text, dateTO.Text, cmbWD, session, cmbFIRM, organization);
            reportform.Show();
        }

        private void DGVDBHEADBIND()
        {
            // Day book heads are party master rows whose PartyForm is DayBookMaster, listed in PId
            // order; none is preselected after binding.
            string getDBHEAD = "select PartyName from PCSNP_PARTYMASTER where PartyForm IN ('DayBookMaster') Order by PId";
            da = new SqlDataAdapter(getDBHEAD, con);
            DataTable dt = new DataTable();
            da.Fill(dt);
            cmbDBHEAD.DataSource = dt;
            cmbDBHEAD.DisplayMember = "PartyName";
            cmbDBHEAD.SelectedIndex = -1;
        }
    }
}
