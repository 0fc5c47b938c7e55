/*
 * Builds a report filter window entirely in code and reads the current session and organization
 * from its owning LOGIN window when it loads. Loading fills the firm list from PCSNP_FIRM, then
 * preselects the firm named by the PCSNP_ORGANIZATION row whose User_Level is 'T'. Each "..."
 * button opens a SEARCHFORM that is handed this form. The public Pass methods let another object
 * write values into the party and vehicle boxes. SHOW gives a new viewer the live controls, the
 * two date strings and the stored session and organization.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Filter screen for REPORT.ISSUEPURCHASEFORM: report type (VEHICLE/PARTY), trip type, product
    /// type, particular, party and vehicle ranges (picked through SEARCHFORM), dates, entry type
    /// (ISSUE/PURCHASE), date type, report kind (DETAILED/SUMMARY), firm; SHOW opens the viewer
    /// through its ISSUEPURCHASEDATA.
    /// </summary>
    public class ISSUEPURCHASEREPORT : Form
    {
        /// <summary>
        /// Built once in the constructor from dlac's connection string and shared by both queries
        /// in Load. SqlDataAdapter.Fill opens and closes a closed connection on its own, so nothing
        /// here opens it explicitly.
        /// </summary>
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataSet ds;
        private DataSet dsCMPINFO;
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Set only in the Load handler. Until then both are null, and the lookup and SHOW handlers
        /// pass on whatever they hold.
        /// </summary>
        private string session, organization;
        private ComboBox cmbETYPE = new ComboBox();
        private ComboBox cmbTRIPTYPE = new ComboBox();
        private ComboBox cmbPTYPE = new ComboBox();
        private ComboBox cmbPARTICULAR = new ComboBox();
        private TextBox txtFVP = new TextBox();
        private TextBox txtTVP = new TextBox();
        private TextBox txtFVNO = new TextBox();
        private TextBox txtTVNO = new TextBox();
        public DateTimePicker dateFROM = new DateTimePicker();
        private DateTimePicker dateTO = new DateTimePicker();
        private ComboBox cmbENTTYPE = new ComboBox();
        private ComboBox cmbDATETYPE = new ComboBox();
        private ComboBox cmbRPTTYPE = new ComboBox();
        private ComboBox cmbFIRM = new ComboBox();
        private Button btnOK = new Button();
        private Button pbFVPHELP = new Button();
        private Button pbTVPHELP = new Button();
        private Button pbFVNOHELP = new Button();
        private Button pbTVNOHELP = new Button();

        public ISSUEPURCHASEREPORT()
        {
            // Must run before dlac.SqlCon is read on the next line, because the connection string
            // is copied from it.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "ISSUEPURCHASEREPORT";
            this.Controls.Add(new Label() { Text = "REPORT TYPE", Location = new Point(12, 15), AutoSize = true });
            cmbETYPE.Location = new Point(150, 12);
            cmbETYPE.Name = "cmbETYPE";
            cmbETYPE.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbETYPE.Items.AddRange(new object[] { "VEHICLE", "PARTY" });
            // Selecting index 0 on these DropDownList boxes gives each filter a value from the
            // start, so the viewer never receives a blank choice from them.
            cmbETYPE.SelectedIndex = 0;
            cmbETYPE.Width = 200;
            this.Controls.Add(cmbETYPE);
            this.Controls.Add(new Label() { Text = "TRIP TYPE", Location = new Point(12, 45), AutoSize = true });
            cmbTRIPTYPE.Location = new Point(150, 42);
            cmbTRIPTYPE.Name = "cmbTRIPTYPE";
            cmbTRIPTYPE.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTRIPTYPE.Items.AddRange(new object[] { "TRIP", "EXPENSES", "TRIP+EXPENSES" });
            cmbTRIPTYPE.SelectedIndex = 0;
            cmbTRIPTYPE.Width = 200;
            this.Controls.Add(cmbTRIPTYPE);
            this.Controls.Add(new Label() { Text = "PRODUCT TYPE", Location = new Point(12, 75), AutoSize = true });
            // No items are added and the style stays DropDown, so product type and particular are
            // free text unless other code fills them.
            cmbPTYPE.Location = new Point(150, 72);
            cmbPTYPE.Name = "cmbPTYPE";
            cmbPTYPE.Width = 200;
            this.Controls.Add(cmbPTYPE);
            this.Controls.Add(new Label() { Text = "PARTICULAR", Location = new Point(12, 105), AutoSize = true });
            cmbPARTICULAR.Location = new Point(150, 102);
            cmbPARTICULAR.Name = "cmbPARTICULAR";
            cmbPARTICULAR.Width = 200;
            this.Controls.Add(cmbPARTICULAR);
            this.Controls.Add(new Label() { Text = "FROM PARTY", Location = new Point(12, 135), AutoSize = true });
            txtFVP.Location = new Point(150, 132);
            txtFVP.Name = "txtFVP";
            txtFVP.Width = 200;
            this.Controls.Add(txtFVP);
            pbFVPHELP.Text = "...";
            pbFVPHELP.Size = new Size(24, 22);
            pbFVPHELP.Location = new Point(355, 132);
            pbFVPHELP.Click += new EventHandler(this.pbFVPHELP_Click);
            this.Controls.Add(pbFVPHELP);
            this.Controls.Add(new Label() { Text = "TO PARTY", Location = new Point(12, 165), AutoSize = true });
            txtTVP.Location = new Point(150, 162);
            txtTVP.Name = "txtTVP";
            txtTVP.Width = 200;
            this.Controls.Add(txtTVP);
            pbTVPHELP.Text = "...";
            pbTVPHELP.Size = new Size(24, 22);
            pbTVPHELP.Location = new Point(355, 162);
            pbTVPHELP.Click += new EventHandler(this.pbTVPHELP_Click);
            this.Controls.Add(pbTVPHELP);
            this.Controls.Add(new Label() { Text = "FROM VEHICLE NO", Location = new Point(12, 195), AutoSize = true });
            txtFVNO.Location = new Point(150, 192);
            txtFVNO.Name = "txtFVNO";
            txtFVNO.Width = 200;
            this.Controls.Add(txtFVNO);
            pbFVNOHELP.Text = "...";
            pbFVNOHELP.Size = new Size(24, 22);
            pbFVNOHELP.Location = new Point(355, 192);
            pbFVNOHELP.Click += new EventHandler(this.pbFVNOHELP_Click);
            this.Controls.Add(pbFVNOHELP);
            this.Controls.Add(new Label() { Text = "TO VEHICLE NO", Location = new Point(12, 225), AutoSize = true });
            txtTVNO.Location = new Point(150, 222);
            txtTVNO.Name = "txtTVNO";
            txtTVNO.Width = 200;
            this.Controls.Add(txtTVNO);
            pbTVNOHELP.Text = "...";
            pbTVNOHELP.Size = new Size(24, 22);
            pbTVNOHELP.Location = new Point(355, 222);
            pbTVNOHELP.Click += new EventHandler(this.pbTVNOHELP_Click);
            this.Controls.Add(pbTVNOHELP);
            this.Controls.Add(new Label() { Text = "FROM DATE", Location = new Point(12, 255), AutoSize = true });
            dateFROM.Location = new Point(150, 252);
            dateFROM.Name = "dateFROM";
            dateFROM.Format = DateTimePickerFormat.Custom;
            // The viewer receives dateFROM.Text and dateTO.Text, not DateTime values. This format
            // (two-digit day, full month name in the current culture, four-digit year) is exactly
            // the string ISSUEPURCHASEDATA is given, so changing it changes that input.
            dateFROM.CustomFormat = "dd MMMM yyyy";
            dateFROM.Width = 200;
            this.Controls.Add(dateFROM);
            this.Controls.Add(new Label() { Text = "TO DATE", Location = new Point(12, 285), AutoSize = true });
            dateTO.Location = new Point(150, 282);
            dateTO.Name = "dateTO";
            dateTO.Format = DateTimePickerFormat.Custom;
            dateTO.CustomFormat = "dd MMMM yyyy";
            dateTO.Width = 200;
            this.Controls.Add(dateTO);
            this.Controls.Add(new Label() { Text = "ENTRY TYPE", Location = new Point(12, 315), AutoSize = true });
            cmbENTTYPE.Location = new Point(150, 312);
            cmbENTTYPE.Name = "cmbENTTYPE";
            cmbENTTYPE.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbENTTYPE.Items.AddRange(new object[] { "ISSUE", "PURCHASE" });
            cmbENTTYPE.SelectedIndex = 0;
            cmbENTTYPE.Width = 200;
            this.Controls.Add(cmbENTTYPE);
            this.Controls.Add(new Label() { Text = "DATE TYPE", Location = new Point(12, 345), AutoSize = true });
            cmbDATETYPE.Location = new Point(150, 342);
            cmbDATETYPE.Name = "cmbDATETYPE";
            cmbDATETYPE.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDATETYPE.Items.AddRange(new object[] { "INVOICE/ISSUE", "ENTRY" });
            cmbDATETYPE.SelectedIndex = 0;
            cmbDATETYPE.Width = 200;
            this.Controls.Add(cmbDATETYPE);
            this.Controls.Add(new Label() { Text = "REPORT", Location = new Point(12, 375), AutoSize = true });
            cmbRPTTYPE.Location = new Point(150, 372);
            cmbRPTTYPE.Name = "cmbRPTTYPE";
            cmbRPTTYPE.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbRPTTYPE.Items.AddRange(new object[] { "DETAILED", "SUMMARY" });
            cmbRPTTYPE.SelectedIndex = 0;
            cmbRPTTYPE.Width = 200;
            this.Controls.Add(cmbRPTTYPE);
            this.Controls.Add(new Label() { Text = "FIRM", Location = new Point(12, 405), AutoSize = true });
            cmbFIRM.Location = new Point(150, 402);
            cmbFIRM.Name = "cmbFIRM";
            // Left in DropDown style so Load can set its Text to a firm name after binding, and so
            // the user can type a name as well.
            cmbFIRM.Width = 200;
            this.Controls.Add(cmbFIRM);
            btnOK.Text = "SHOW";
            btnOK.Location = new Point(150, 438);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(btnOK);
            this.ClientSize = new Size(380, 482);
            this.Load += new EventHandler(this.ISSUEPURCHASEREPORT_Load);
        }

        /// <summary>
        /// These public setters let another form fill the four range boxes. They only replace Text
        /// and do no checking.
        /// </summary>
        public void PassFromVP(string p)
        {
            txtFVP.Text = p;
        }

        public void PassToVP(string p)
        {
            txtTVP.Text = p;
        }

        public void PassFromVNo(string p)
        {
            txtFVNO.Text = p;
        }

        public void PassToVNo(string p)
        {
            txtTVNO.Text = p;
        }

        private void ISSUEPURCHASEREPORT_Load(object sender, EventArgs e)
        {
            try
            {
                // Owner must be a LOGIN. With no owner the cast yields null and the next line
                // throws; with another form type the cast itself throws. Either way the catch
                // below shows the message, and session and organization stay null.
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                // Takes everything after the first "->" in the owner's title; for example
                // "APP->FIRM A" gives "FIRM A". If "->" is absent, IndexOf returns -1, the start
                // index becomes 1, and the result is the title minus its first character.
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                // Binding runs first because BINDCOMPANY resets SelectedIndex to -1. Setting Text
                // afterwards is what leaves the 'T' firm shown, so swapping the two steps would
                // blank the choice again.
                BINDCOMPANY();
                string str = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                // With several 'T' rows only the first is used. With none, the firm box stays
                // unselected.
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
                // Runs on success and failure alike, so the shared connection is left closed after
                // this handler.
                con.Close();
            }
        }

        /// <summary>
        /// Has no try block of its own, so a query failure ends Load early through Load's catch and
        /// skips the default-firm lookup. When PCSNP_FIRM returns no rows, the combo gets no
        /// DataSource and keeps no items.
        /// </summary>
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
                // -1 clears the selection that binding makes on the first row, so no firm is
                // chosen until Load sets one.
                this.cmbFIRM.SelectedIndex = -1;
            }
        }

        private void pbFVPHELP_Click(object sender, EventArgs e)
        {
            // The four lookup handlers differ only in the key string passed to TXTPDATA. Show is
            // modeless, so this form stays usable and every click opens another SEARCHFORM.
            SEARCHFORM srh = new SEARCHFORM(this);
            // The firm combo itself is passed, not its text, together with the session and
            // organization read at load.
            srh.TXTPDATA("Issue Purchase From Party", session, this.cmbFIRM, organization);
            srh.Owner = this;
            srh.Show();
        }

        private void pbTVPHELP_Click(object sender, EventArgs e)
        {
            SEARCHFORM srh = new SEARCHFORM(this);
            srh.TXTPDATA("Issue Purchase To Party", session, this.cmbFIRM, organization);
            srh.Owner = this;
            srh.Show();
        }

        private void pbFVNOHELP_Click(object sender, EventArgs e)
        {
            SEARCHFORM srh = new SEARCHFORM(this);
            srh.TXTPDATA("Issue Purchase From Profile Vehicle", session, this.cmbFIRM, organization);
            srh.Owner = this;
            srh.Show();
        }

        private void pbTVNOHELP_Click(object sender, EventArgs e)
        {
            SEARCHFORM srh = new SEARCHFORM(this);
            srh.TXTPDATA("Issue Purchase To Profile Vehicle", session, this.cmbFIRM, organization);
            srh.Owner = this;
            srh.Show();
        }

        /// <summary>
        /// Opens a new viewer on every click and checks nothing first. Empty range boxes, an empty
        /// firm, or a from date later than the to date all pass through unchanged.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            REPORT.ISSUEPURCHASEFORM report = new REPORT.ISSUEPURCHASEFORM();
            // Controls are passed as objects rather than values, so ISSUEPURCHASEDATA reads their
            // state at the moment it runs; only the dates go as text.
            report.ISSUEPURCHASEDATA(cmbETYPE, cmbTRIPTYPE, cmbPTYPE, cmbPARTICULAR, txtFVP, txtTVP, txtFVNO, txtTVNO, dateFROM.Text, dateTO.Text, cmbENTTYPE, cmbDATETYPE, cmbRPTTYPE, session, cmbFIRM, organization);
            report.Show();
        }
    }
}
