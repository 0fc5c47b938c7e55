/*
 * Builds its filter controls in code and, when shown, loads the firm list, the default firm and
 * the day book heads. On SHOW it hands the controls themselves to a new
 * REPORT.DAYBOOKHEADREPORTFORM. Load depends on a LOGIN owner for the session and organization,
 * and fills cmbFIRM before setting its text so that binding does not blank the default. Nothing is
 * checked here; every choice, empty ones included, goes to DBDATA as it stands.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Filter screen for REPORT.DAYBOOKHEADREPORTFORM: ledger id/name, day book head, vehicle no,
    /// dates, data type, date type, date switch (N = no date range), firm; SHOW opens the viewer
    /// through DBDATA.
    /// </summary>
    public class DAYBOOKHEADREPORT : Form
    {
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataSet ds;
        /// <summary>
        /// Kept as a field because its PCSNP_FIRM table stays bound to cmbFIRM.
        /// </summary>
        private DataSet dsCMPINFO;
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Both are taken from the LOGIN owner in Load and are only passed on to DBDATA.
        /// </summary>
        private string session, organization;
        private TextBox txtLEDGERID = new TextBox();
        private TextBox txtLEDGERNAME = new TextBox();
        private ComboBox cmbDBHEAD = new ComboBox();
        private TextBox txtVEHICLENO = new TextBox();
        private DateTimePicker dateFROM = new DateTimePicker();
        private DateTimePicker dateTO = new DateTimePicker();
        private ComboBox cmbDATATYPE = new ComboBox();
        private ComboBox cmbDATETYPE = new ComboBox();
        private ComboBox cmbWD = new ComboBox();
        private ComboBox cmbFIRM = new ComboBox();
        private Button btnOK = new Button();

        public DAYBOOKHEADREPORT()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "DAYBOOKHEADREPORT";
            // Each label sits at x 12, three pixels below the top of its control, which sits at x
            // 150. The rows are 30 pixels apart.
            this.Controls.Add(new Label() { Text = "LEDGER ID", Location = new Point(12, 15), AutoSize = true });
            txtLEDGERID.Location = new Point(150, 12);
            txtLEDGERID.Name = "txtLEDGERID";
            txtLEDGERID.Width = 200;
            this.Controls.Add(txtLEDGERID);
            this.Controls.Add(new Label() { Text = "LEDGER NAME", Location = new Point(12, 45), AutoSize = true });
            txtLEDGERNAME.Location = new Point(150, 42);
            txtLEDGERNAME.Name = "txtLEDGERNAME";
            txtLEDGERNAME.Width = 200;
            this.Controls.Add(txtLEDGERNAME);
            this.Controls.Add(new Label() { Text = "DAY BOOK HEAD", Location = new Point(12, 75), AutoSize = true });
            cmbDBHEAD.Location = new Point(150, 72);
            cmbDBHEAD.Name = "cmbDBHEAD";
            cmbDBHEAD.Width = 200;
            this.Controls.Add(cmbDBHEAD);
            this.Controls.Add(new Label() { Text = "VEHICLE NO", Location = new Point(12, 105), AutoSize = true });
            txtVEHICLENO.Location = new Point(150, 102);
            txtVEHICLENO.Name = "txtVEHICLENO";
            txtVEHICLENO.Width = 200;
            this.Controls.Add(txtVEHICLENO);
            this.Controls.Add(new Label() { Text = "FROM DATE", Location = new Point(12, 135), AutoSize = true });
            dateFROM.Location = new Point(150, 132);
            dateFROM.Name = "dateFROM";
            // This format also fixes the text that DBDATA receives, because the dates go as
            // dateFROM.Text and dateTO.Text rather than as DateTime values. That text is a
            // two-digit day, the full month name and a four-digit year.
            dateFROM.Format = DateTimePickerFormat.Custom;
            dateFROM.CustomFormat = "dd MMMM yyyy";
            dateFROM.Width = 200;
            this.Controls.Add(dateFROM);
            this.Controls.Add(new Label() { Text = "TO DATE", Location = new Point(12, 165), AutoSize = true });
            dateTO.Location = new Point(150, 162);
            dateTO.Name = "dateTO";
            dateTO.Format = DateTimePickerFormat.Custom;
            dateTO.CustomFormat = "dd MMMM yyyy";
            dateTO.Width = 200;
            this.Controls.Add(dateTO);
            this.Controls.Add(new Label() { Text = "DATA TYPE", Location = new Point(12, 195), AutoSize = true });
            cmbDATATYPE.Location = new Point(150, 192);
            cmbDATATYPE.Name = "cmbDATATYPE";
            cmbDATATYPE.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDATATYPE.Items.AddRange(new object[] { "RECEIPT", "PAYMENT", "GENERAL ENTRY", "GENERAL ENTRY(DR)", "GENERAL ENTRY(CR)", "VM" });
            // DropDownList limits the choice to these six entries, and index 0 makes RECEIPT the
            // default.
            cmbDATATYPE.SelectedIndex = 0;
            cmbDATATYPE.Width = 200;
            this.Controls.Add(cmbDATATYPE);
            this.Controls.Add(new Label() { Text = "DATE TYPE", Location = new Point(12, 225), AutoSize = true });
            cmbDATETYPE.Location = new Point(150, 222);
            cmbDATETYPE.Name = "cmbDATETYPE";
            cmbDATETYPE.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDATETYPE.Items.AddRange(new object[] { "INVOICE/VOUCHER", "ENTRY" });
            // INVOICE/VOUCHER is the default date type.
            cmbDATETYPE.SelectedIndex = 0;
            cmbDATETYPE.Width = 200;
            this.Controls.Add(cmbDATETYPE);
            this.Controls.Add(new Label() { Text = "DATE RANGE", Location = new Point(12, 255), AutoSize = true });
            cmbWD.Location = new Point(150, 252);
            cmbWD.Name = "cmbWD";
            cmbWD.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbWD.Items.AddRange(new object[] { "Y", "N" });
            // Y is the default; N means no date range.
            cmbWD.SelectedIndex = 0;
            cmbWD.Width = 200;
            this.Controls.Add(cmbWD);
            this.Controls.Add(new Label() { Text = "FIRM", Location = new Point(12, 285), AutoSize = true });
            cmbFIRM.Location = new Point(150, 282);
            cmbFIRM.Name = "cmbFIRM";
            // Left in the default DropDown style, so its text can be set to a name in code or
            // typed freely.
            cmbFIRM.Width = 200;
            this.Controls.Add(cmbFIRM);
            btnOK.Text = "SHOW";
            btnOK.Location = new Point(150, 318);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(btnOK);
            this.ClientSize = new Size(380, 362);
            this.Load += new EventHandler(this.DAYBOOKHEADREPORT_Load);
        }

        private void DAYBOOKHEADREPORT_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN main = (LOGIN)this.Owner;
                // The session is the text of label13 on the owner. A non-LOGIN owner, or none,
                // throws here, and the catch shows the message.
                session = main.label13.Text;
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                // The firm list is bound first, because its SelectedIndex -1 would clear any text
                // set before it.
                BINDCOMPANY();
                string str = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    // The first organization with User_Level 'T' becomes the shown firm; when
                    // there is none, the box stays blank.
                    this.cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                DGVDBHEADBIND();
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message);
            }
            finally
            {
                // The adapters open and close the connection themselves when it is closed, so this
                // Close only makes sure it is shut.
                con.Close();
            }
        }

        private void BINDCOMPANY()
        {
            string str = "select Organization_Name from PCSNP_FIRM";
            da = new SqlDataAdapter(str, con);
            dsCMPINFO = new DataSet();
            da.Fill(dsCMPINFO, "PCSNP_FIRM");
            // With no firm rows the box gets no data source and its list stays empty.
            if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
            {
                this.cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                this.cmbFIRM.DisplayMember = "Organization_Name";
                // Binding selects the first row by itself; -1 leaves no firm chosen until Load
                // sets one.
                this.cmbFIRM.SelectedIndex = -1;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            REPORT.DAYBOOKHEADREPORTFORM reportform = new REPORT.DAYBOOKHEADREPORTFORM();
            // The controls are passed rather than their values, so DBDATA reads whatever they hold
            // at this moment. Each click opens another report window that is not modal.
            reportform.DBDATA(txtLEDGERID, txtLEDGERNAME, cmbDBHEAD, txtVEHICLENO, dateFROM.Text, dateTO.Text, cmbDATATYPE, cmbDATETYPE, cmbWD, session, cmbFIRM, organization);
            reportform.Show();
        }

        private void DGVDBHEADBIND()
        {
            // Takes only PARTYMASTER rows whose PartyForm is DayBookMaster, in PId order. None is
            // selected, so the head starts blank.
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
