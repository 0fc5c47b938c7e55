/*
 * Gathers the filters for a transaction history summary and passes them as controls to
 * REPORT.TRANSACTIONHISTORYSUMMARYFORMONE when SHOW is pressed. The constructor lays out every
 * control by hand. The Load handler takes the session and organization from the owning LOGIN
 * window and fills the firm list. The "..." buttons open a SEARCHFORM for a vehicle provider or
 * vehicle number, handing it this form, the firm box and the stored session and organization. The
 * public Pass methods set those fields from outside, and the provider ones also look up a party
 * name through PARTYNAME, so they must not run before the constructor has created the connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Filter screen for REPORT.TRANSACTIONHISTORYSUMMARYFORMONE (the sibling THSFORMFIVE is the
    /// template): trip history type, report type, trip type, vehicle provider and vehicle ranges
    /// (picked through SEARCHFORM), from/to party, dates, date type, positive values only, firm; SHOW
    /// opens the viewer through its THSDATA.
    /// </summary>
    public class THSFORMONE : Form
    {
        /// <summary>
        /// Created in the constructor and shared by every query here; SqlDataAdapter.Fill opens it
        /// when closed and closes it again, so no method opens it explicitly.
        /// </summary>
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataSet ds;
        private DataSet dsCMPINFO;
        private DataLAccess dlac = new DataLAccess();
        private string session, organization;
        private ComboBox cmbTHTYPE = new ComboBox();
        private ComboBox cmbETYPE = new ComboBox();
        private ComboBox cmbTRIPTYPE = new ComboBox();
        private TextBox txtFVP = new TextBox();
        private Label lblFVP = new Label();
        private TextBox txtTVP = new TextBox();
        private Label lblTVP = new Label();
        private TextBox txtFVNO = new TextBox();
        private TextBox txtTVNO = new TextBox();
        private TextBox txtFROMPARTYID = new TextBox();
        private TextBox txtFROMPARTYNAME = new TextBox();
        private TextBox txtTOPARTYID = new TextBox();
        private TextBox txtTOPARTYNAME = new TextBox();
        public DateTimePicker dateFROM = new DateTimePicker();
        private DateTimePicker dateTO = new DateTimePicker();
        private ComboBox cmbDATETYPE = new ComboBox();
        private CheckBox chkBSHOWPOSITIVEVAL = new CheckBox();
        private ComboBox cmbFIRM = new ComboBox();
        private Button btnOK = new Button();
        private Button pbFVPHELP = new Button();
        private Button pbTVPHELP = new Button();
        private Button pbFVNOHELP = new Button();
        private Button pbTVNOHELP = new Button();

        /// <summary>
        /// Rows sit 30 pixels apart with inputs at x 150. Each vehicle provider row skips a row so
        /// that its name label can sit beneath the text box.
        /// </summary>
        public THSFORMONE()
        {
            // Runs before the connection is built, since the connection string is read from
            // dlac.SqlCon.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "THSFORMONE";
            this.Controls.Add(new Label() { Text = "TRIP HISTORY TYPE", Location = new Point(12, 15), AutoSize = true });
            cmbTHTYPE.Location = new Point(150, 12);
            cmbTHTYPE.Name = "cmbTHTYPE";
            cmbTHTYPE.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTHTYPE.Items.AddRange(new object[] { "BILTY", "BILTY+ISSUE", "VM", "RECEIPT", "PAYMENT", "ALL" });
            cmbTHTYPE.SelectedIndex = 0;
            cmbTHTYPE.Width = 200;
            this.Controls.Add(cmbTHTYPE);
            this.Controls.Add(new Label() { Text = "REPORT TYPE", Location = new Point(12, 45), AutoSize = true });
            cmbETYPE.Location = new Point(150, 42);
            cmbETYPE.Name = "cmbETYPE";
            cmbETYPE.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbETYPE.Items.AddRange(new object[] { "VEHICLE", "BILL TO", "ALL" });
            cmbETYPE.SelectedIndex = 0;
            cmbETYPE.Width = 200;
            this.Controls.Add(cmbETYPE);
            this.Controls.Add(new Label() { Text = "TRIP TYPE", Location = new Point(12, 75), AutoSize = true });
            cmbTRIPTYPE.Location = new Point(150, 72);
            cmbTRIPTYPE.Name = "cmbTRIPTYPE";
            cmbTRIPTYPE.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTRIPTYPE.Items.AddRange(new object[] { "TRIP", "EXPENSES", "TRIP+EXPENSES" });
            cmbTRIPTYPE.SelectedIndex = 0;
            cmbTRIPTYPE.Width = 200;
            this.Controls.Add(cmbTRIPTYPE);
            this.Controls.Add(new Label() { Text = "FROM VEHICLE PROVIDER", Location = new Point(12, 105), AutoSize = true });
            txtFVP.Location = new Point(150, 102);
            txtFVP.Name = "txtFVP";
            txtFVP.Width = 200;
            this.Controls.Add(txtFVP);
            pbFVPHELP.Text = "...";
            // Each help button sits just right of its text box at x 355 and starts a search rather
            // than checking what was typed.
            pbFVPHELP.Size = new Size(24, 22);
            pbFVPHELP.Location = new Point(355, 102);
            pbFVPHELP.Click += new EventHandler(this.pbFVPHELP_Click);
            this.Controls.Add(pbFVPHELP);
            // Shows the party name PARTYNAME found for the provider id; it stays blank until
            // PassFromVP runs or when the id matches no party.
            lblFVP.Location = new Point(150, 132);
            lblFVP.Name = "lblFVP";
            lblFVP.AutoSize = true;
            this.Controls.Add(lblFVP);
            this.Controls.Add(new Label() { Text = "TO VEHICLE PROVIDER", Location = new Point(12, 165), AutoSize = true });
            txtTVP.Location = new Point(150, 162);
            txtTVP.Name = "txtTVP";
            txtTVP.Width = 200;
            this.Controls.Add(txtTVP);
            pbTVPHELP.Text = "...";
            pbTVPHELP.Size = new Size(24, 22);
            pbTVPHELP.Location = new Point(355, 162);
            pbTVPHELP.Click += new EventHandler(this.pbTVPHELP_Click);
            this.Controls.Add(pbTVPHELP);
            lblTVP.Location = new Point(150, 192);
            lblTVP.Name = "lblTVP";
            lblTVP.AutoSize = true;
            this.Controls.Add(lblTVP);
            this.Controls.Add(new Label() { Text = "FROM VEHICLE NO", Location = new Point(12, 225), AutoSize = true });
            txtFVNO.Location = new Point(150, 222);
            txtFVNO.Name = "txtFVNO";
            txtFVNO.Width = 200;
            this.Controls.Add(txtFVNO);
            pbFVNOHELP.Text = "...";
            pbFVNOHELP.Size = new Size(24, 22);
            pbFVNOHELP.Location = new Point(355, 222);
            pbFVNOHELP.Click += new EventHandler(this.pbFVNOHELP_Click);
            this.Controls.Add(pbFVNOHELP);
            this.Controls.Add(new Label() { Text = "TO VEHICLE NO", Location = new Point(12, 255), AutoSize = true });
            txtTVNO.Location = new Point(150, 252);
            txtTVNO.Name = "txtTVNO";
            txtTVNO.Width = 200;
            this.Controls.Add(txtTVNO);
            pbTVNOHELP.Text = "...";
            pbTVNOHELP.Size = new Size(24, 22);
            pbTVNOHELP.Location = new Point(355, 252);
            pbTVNOHELP.Click += new EventHandler(this.pbTVNOHELP_Click);
            this.Controls.Add(pbTVNOHELP);
            this.Controls.Add(new Label() { Text = "FROM PARTY ID", Location = new Point(12, 285), AutoSize = true });
            txtFROMPARTYID.Location = new Point(150, 282);
            txtFROMPARTYID.Name = "txtFROMPARTYID";
            txtFROMPARTYID.Width = 200;
            this.Controls.Add(txtFROMPARTYID);
            this.Controls.Add(new Label() { Text = "FROM PARTY NAME", Location = new Point(12, 315), AutoSize = true });
            txtFROMPARTYNAME.Location = new Point(150, 312);
            txtFROMPARTYNAME.Name = "txtFROMPARTYNAME";
            txtFROMPARTYNAME.Width = 200;
            this.Controls.Add(txtFROMPARTYNAME);
            this.Controls.Add(new Label() { Text = "TO PARTY ID", Location = new Point(12, 345), AutoSize = true });
            txtTOPARTYID.Location = new Point(150, 342);
            txtTOPARTYID.Name = "txtTOPARTYID";
            txtTOPARTYID.Width = 200;
            this.Controls.Add(txtTOPARTYID);
            this.Controls.Add(new Label() { Text = "TO PARTY NAME", Location = new Point(12, 375), AutoSize = true });
            txtTOPARTYNAME.Location = new Point(150, 372);
            txtTOPARTYNAME.Name = "txtTOPARTYNAME";
            txtTOPARTYNAME.Width = 200;
            this.Controls.Add(txtTOPARTYNAME);
            this.Controls.Add(new Label() { Text = "FROM DATE", Location = new Point(12, 405), AutoSize = true });
            dateFROM.Location = new Point(150, 402);
            dateFROM.Name = "dateFROM";
            dateFROM.Format = DateTimePickerFormat.Custom;
            dateFROM.CustomFormat = "dd MMMM yyyy";
            dateFROM.Width = 200;
            this.Controls.Add(dateFROM);
            this.Controls.Add(new Label() { Text = "TO DATE", Location = new Point(12, 435), AutoSize = true });
            dateTO.Location = new Point(150, 432);
            dateTO.Name = "dateTO";
            dateTO.Format = DateTimePickerFormat.Custom;
            dateTO.CustomFormat = "dd MMMM yyyy";
            dateTO.Width = 200;
            this.Controls.Add(dateTO);
            this.Controls.Add(new Label() { Text = "DATE TYPE", Location = new Point(12, 465), AutoSize = true });
            cmbDATETYPE.Location = new Point(150, 462);
            cmbDATETYPE.Name = "cmbDATETYPE";
            cmbDATETYPE.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDATETYPE.Items.AddRange(new object[] { "INVOICE/ISSUE", "ENTRY" });
            cmbDATETYPE.SelectedIndex = 0;
            cmbDATETYPE.Width = 200;
            this.Controls.Add(cmbDATETYPE);
            this.Controls.Add(new Label() { Text = "", Location = new Point(12, 495), AutoSize = true });
            // Passed to the viewer as the control itself, so the viewer reads its Checked state
            // when it builds the report.
            chkBSHOWPOSITIVEVAL.Location = new Point(150, 492);
            chkBSHOWPOSITIVEVAL.Name = "chkBSHOWPOSITIVEVAL";
            chkBSHOWPOSITIVEVAL.Text = "SHOW POSITIVE VALUES ONLY";
            chkBSHOWPOSITIVEVAL.AutoSize = true;
            this.Controls.Add(chkBSHOWPOSITIVEVAL);
            this.Controls.Add(new Label() { Text = "FIRM", Location = new Point(12, 525), AutoSize = true });
            // Not a DropDownList, so a firm name can also be typed; the same control goes to
            // SEARCHFORM and to the viewer.
            cmbFIRM.Location = new Point(150, 522);
            cmbFIRM.Name = "cmbFIRM";
            cmbFIRM.Width = 200;
            this.Controls.Add(cmbFIRM);
            btnOK.Text = "SHOW";
            btnOK.Location = new Point(150, 558);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(btnOK);
            // Height 602 leaves room below the SHOW button, which sits at y 558.
            this.ClientSize = new Size(380, 602);
            this.Load += new EventHandler(this.THSFORMONE_Load);
        }

        /// <summary>
        /// Writes the chosen id, then runs one database query for its name; an unknown id leaves
        /// the label blank, and a database error is not caught here, so it reaches the caller.
        /// </summary>
        public void PassFromVP(string p)
        {
            txtFVP.Text = p;
            lblFVP.Text = PARTYNAME(p);
        }

        /// <summary>
        /// Same as PassFromVP, for the upper end of the provider range and its label.
        /// </summary>
        public void PassToVP(string p)
        {
            txtTVP.Text = p;
            lblTVP.Text = PARTYNAME(p);
        }

        /// <summary>
        /// Vehicle numbers are stored as given, with no lookup, so nothing here checks that the
        /// vehicle exists.
        /// </summary>
        public void PassFromVNo(string p)
        {
            txtFVNO.Text = p;
        }

        public void PassToVNo(string p)
        {
            txtTVNO.Text = p;
        }

        /// <summary>
        /// Same steps as in the other filter screens: read the owner, bind firms, then set the
        /// default firm; a failure in any step is only shown in a message box.
        /// </summary>
        private void THSFORMONE_Load(object sender, EventArgs e)
        {
            try
            {
                // A null Owner makes the next line throw and a non-LOGIN Owner fails the cast; the
                // catch shows the message and session and organization stay null for the help
                // buttons and SHOW.
                LOGIN main = (LOGIN)this.Owner;
                session = main.label13.Text;
                // "MAIN->NORTH" gives IndexOf 4, start 6, "NORTH"; without "->" the start is 1 and
                // only the first character is cut.
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                // Runs before the default firm text is set, because binding clears the selection
                // with SelectedIndex = -1, which would wipe that text.
                BINDCOMPANY();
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
            // An empty firm table leaves the box unbound; the typed text still reaches the viewer.
            if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
            {
                this.cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                this.cmbFIRM.DisplayMember = "Organization_Name";
                // Binding selects the first row, so the selection is cleared here and no firm is
                // picked until Load sets the default.
                this.cmbFIRM.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// The four help handlers differ only in the first TXTPDATA string, which picks the From or
        /// To end and provider or vehicle. Each click opens a new modeless search window with this
        /// form as both its constructor argument and its Owner.
        /// </summary>
        private void pbFVPHELP_Click(object sender, EventArgs e)
        {
            SEARCHFORM srh = new SEARCHFORM(this);
            // Passes the firm box itself, so the search sees the firm selected at the moment of
            // the click.
            srh.TXTPDATA("THS From Trip Profile Vehicle Provider", session, this.cmbFIRM, organization);
            srh.Owner = this;
            srh.Show();
        }

        /// <summary>
        /// Opens the search for the upper end of the vehicle provider range.
        /// </summary>
        private void pbTVPHELP_Click(object sender, EventArgs e)
        {
            SEARCHFORM srh = new SEARCHFORM(this);
            srh.TXTPDATA("THS To Trip Profile Vehicle Provider", session, this.cmbFIRM, organization);
            srh.Owner = this;
            srh.Show();
        }

        /// <summary>
        /// Opens the search for the lower end of the vehicle number range.
        /// </summary>
        private void pbFVNOHELP_Click(object sender, EventArgs e)
        {
            SEARCHFORM srh = new SEARCHFORM(this);
            srh.TXTPDATA("THS From Trip Profile Vehicle", session, this.cmbFIRM, organization);
            srh.Owner = this;
            srh.Show();
        }

        /// <summary>
        /// Opens the search for the upper end of the vehicle number range.
        /// </summary>
        private void pbTVNOHELP_Click(object sender, EventArgs e)
        {
            SEARCHFORM srh = new SEARCHFORM(this);
            srh.TXTPDATA("THS To Trip Profile Vehicle", session, this.cmbFIRM, organization);
            srh.Owner = this;
            srh.Show();
        }

        /// <summary>
        /// Replaces the shared da field with a new adapter on each call; the id is sent as a SQL
        /// parameter, so quotes in it are not read as SQL.
        /// </summary>
        private string PARTYNAME(string partyid)
        {
            da = new SqlDataAdapter("select PartyName,MobileNo,GroupType from TELRONO_PARTYMASTER where PartyId=@PartyId", con);
            da.SelectCommand.Parameters.AddWithValue("@PartyId", partyid);
            DataTable dt = new DataTable();
            da.Fill(dt);
            // Takes the first matching row's PartyName and returns an empty string when none
            // match, so callers never receive null.
            return dt.Rows.Count > 0 ? dt.Rows[0]["PartyName"].ToString() : "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            REPORT.TRANSACTIONHISTORYSUMMARYFORMONE report = new REPORT.TRANSACTIONHISTORYSUMMARYFORMONE();
            // The first argument is the fixed code "ONE". The provider labels carry the names
            // PARTYNAME resolved, while the party id and name boxes go as typed, with no lookup in
            // this form. Dates go as "dd MMMM yyyy" display text.
            report.THSDATA("ONE", cmbTHTYPE, cmbETYPE, cmbTRIPTYPE, txtFVP, txtTVP, lblFVP, lblTVP, txtFVNO, txtTVNO, txtFROMPARTYID, txtFROMPARTYNAME, txtTOPARTYID, txtTOPARTYNAME, dateFROM.Text, dateTO.Text, cmbDATETYPE, chkBSHOWPOSITIVEVAL, session, cmbFIRM, organization);
            // Modeless, so each click opens another viewer while this form stays open for new
            // filters.
            report.Show();
        }
    }
}
