/*
 * Enters, changes and cancels Dr/Cr general entries against a ledger party, stored as rows of
 * PCSNP_TRIPHISTORY. Load reads session details from the owning LOGIN form, binds the firm and
 * head lists and fetches a reference number. btnADD_Click builds lines in dgvITEM through
 * GETCALCULATE, and RECALCULATE keeps the gross total. Saving writes two rows per line, a GE line
 * row and an ARGE or ASGE ledger row; modify mode first deletes the stored rows, all in one
 * transaction. Popup grids fill the ledger and vehicle boxes as the user types, and every query
 * shares one connection and the reused cmd and da fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.Properties;
using TRANSPORTMANAGEMENTSOFTWARE.REPORT;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Most state lives in fields that several handlers share. The NEW and MODIFY radio buttons
    /// decide whether btnSAVE_Click inserts a fresh entry under a new number or rewrites one loaded
    /// by PassParticularReference. Every path that ends an entry (save, delete, reset, firm change)
    /// clears the same set of boxes and rebinds the head list.
    /// </summary>
    public class GENERALENTRY : Form
    {
        /// <summary>
        /// Used only in the constructor, where it supplies the connection string for con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Shared by every query. SqlDataAdapter.Fill opens a closed connection and closes it again
        /// by itself, while the SqlCommand calls open it explicitly before executing.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// cmd and da are replaced by each method that queries, so their contents only matter
        /// inside the method that last set them. The reference and EXIST methods read output
        /// parameters back from cmd right after executing it.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        /// <summary>
        /// Result of the latest supplier or vehicle type-ahead query; both Populate methods
        /// overwrite it and return it for binding to their popup grid.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Line rows of a loaded entry. Once bound, dgvITEM shows this table, and GETCALCULATE adds
        /// further lines in modify mode to it rather than to the grid.
        /// </summary>
        DataTable dtPEDETAIL;
        DataSet ds;
        DataSet dsDBHEAD;
        DataSet dsSUPPLIERID;
        /// <summary>
        /// Header values of a loaded entry; only its first row is copied into the header controls.
        /// </summary>
        DataSet dsGEINFO;
        DataSet dsCMPINFO;
        ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Set by DATA; userid is the user name that CAPTUREOPERATIONALLOG records.
        /// </summary>
        String userid = "";
        String password = "";
        String gettype = "";
        /// <summary>
        /// buid is the login user id written to TH_Uid on save and to TH_CUid on cancel. mname is
        /// the machine name sent to the operational log. Both are set in SALEENTRY_Load.
        /// </summary>
        String buid = "", mname = "";
        String date;
        String userlevel;
        /// <summary>
        /// organization and session come from the LOGIN form. Together with the firm text in
        /// cmbFIRM they filter every query and are written into every inserted row.
        /// </summary>
        String organization;
        String session;
        String taxtype;
        String valuetype;
        String helptext="";
        String taxon, tsn, taxon1;
        String stax, stax1;
        String cumtype, cumtype1;
        String Structaxtype, Structaxtype1;
        String taxod;
        String particulartype;
        String subvalue1 = "0";
        String discper = "0";
        /// <summary>
        /// Running sum built by RECALCULATE and reset to 0 at the start of each call.
        /// </summary>
        double totamount;
        /// <summary>
        /// Filled from the first PCSNP_ROUNDOFF row on load. They stay at 0 when that table has no
        /// rows, and the two type strings stay null.
        /// </summary>
        double roundtax;
        double roundvalue;
        String frmdt, todt, partyname;
        /// <summary>
        /// obuid holds TH_Uid of the entry loaded by PassParticularReference and is emptied before
        /// each load.
        /// </summary>
        String partycode, sdw, obuid = "";
        /// <summary>
        /// Party type written to TH_PType. It comes from column 4 of the chosen supplier row, or
        /// from TH_PType of a loaded entry. Setting the ledger id in any other way leaves it
        /// unchanged.
        /// </summary>
        String pvtype = "";
        /// <summary>
        /// Set from column 7 of the chosen supplier row; toolStripNew_Click, cmbFIRM_TextChanged
        /// and a new-mode save put it back to INTRA.
        /// </summary>
        String statetype = "INTRA";
        /// <summary>
        /// Prefix written to TH_Prefix and the log. GETCURRREFRENCEBIND sets it at a new save, and
        /// PassParticularReference sets it from the loaded entry, so a modify save keeps the stored
        /// prefix.
        /// </summary>
        String seriesprefix="";
        /// <summary>
        /// Index of the grid row GETCALCULATE has just appended.
        /// </summary>
        int row;
        String particularuom = "";
        /// <summary>
        /// Vehicle type from column 1 of the chosen vehicle popup row. It is stored in hidden grid
        /// column 5 and cleared after each add.
        /// </summary>
        String vehtype = "";
        /// <summary>
        /// prowindex is the grid row GETCALCULATE matched, or -1 for none. count is the running
        /// serial used when renumbering after a line is removed.
        /// </summary>
        int prowindex = -1, count = 1;

        /// <summary>
        /// Its signature matches PARTYOUTSTANDINGLEDGERFORM.DATA, so btnLEDGER_Click can hand over
        /// the report filters through it before showing that form.
        /// </summary>
        public delegate void delPASSLEDGERDATA(string passfrmtxt, string fdt, string tdt, string party, string pcode, string dw, string partytype, string ssn, ComboBox sbfm, string fm);
        /// <summary>
        /// Its signature matches SEARCHFORM.TXTPDATA, used to pass the help title, session, firm
        /// combo and organization to the search form before it is shown.
        /// </summary>
        public delegate void delPassPV(string strhelp, string ssn, ComboBox subfm, string fm);

        /// <summary>
        /// One connection is shared by every query on this form. It is opened only around each
        /// command, or around the whole save in modify mode, and every method closes it in finally.
        /// </summary>
        public GENERALENTRY()
        {
            // CreateConnection is called before dlac.SqlCon is read. con is a new SqlConnection
            // built from that connection string and is owned by this form.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            // InitializeComponent checks rbtnNEW before attaching its CheckedChanged handler, so
            // building the form does not run rbtnNEW_CheckedChanged. The first reference number
            // comes from SALEENTRY_Load instead.
            InitializeComponent();
        }

        /// <summary>
        /// Called by the opener with the login user, password and a type string; userid later goes
        /// into the operational log.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }

        //PASSVALUE FROM HELP FORM
        public void PassParticularSupp(String p)
        {
            // Only the text is set. txtSUPPLIERID_KeyUp does not run, so no popup opens, and the
            // name, pvtype and statetype are not looked up from this value.
            txtSUPPLIERID.Text = p;
        }

        public void PassVehicleNo(String p)
        {
            // Only the text is set. vehtype keeps whatever value it had, since it is filled only
            // from the vehicle popup.
            txtVEHICLENO.Text = p;
        }

        public void PassParticularReference(String p)
        {
            // Loads a stored entry into the form for modify mode. It empties the grid and total,
            // then binds the GE line rows with this number, session and firm to dgvITEM. Header
            // values from a second query go into the controls, and the total is recomputed. When
            // no rows are found, the grid stays empty and unbound, and the header controls keep
            // their earlier values.
            try
            {
                // Unbinding first leaves the grid with only unbound rows, which Rows.Clear then
                // removes.
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();
                obuid = "";
                // Brings the gross total to 0.00 for the emptied grid before anything is loaded.
                RECALCULATE();
                txtREFERENCENO.Text = p;              

                String cmdtext = "select TH_SNO,TH_EntryType,TH_TripType,TH_VehicleNo,TH_VehicleType,TH_AMOUNT,TH_ERTripRemark from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and " +
                                 "SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(cmdtext, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                // Only line rows (TH_Type GE) are read. The ARGE and ASGE ledger rows are not
                // shown, because a modify save rebuilds them from these lines.
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "GE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dtPEDETAIL = new DataTable();
                da.Fill(dtPEDETAIL);
                if (dtPEDETAIL.Rows.Count > 0)
                {
                    // AutoGenerateColumns is off, so the designer columns are reused. Each of
                    // columns 1 to 7 is pointed at one query column, and column 0 keeps the remove
                    // image.
                    dgvITEM.AutoGenerateColumns = false;
                    dgvITEM.Columns[1].Name = "TH_SNO";
                    dgvITEM.Columns[1].DataPropertyName = "TH_SNO";
                    dgvITEM.Columns[2].Name = "TH_EntryType";
                    dgvITEM.Columns[2].DataPropertyName = "TH_EntryType";
                    dgvITEM.Columns[3].Name = "TH_TripType";
                    dgvITEM.Columns[3].DataPropertyName = "TH_TripType";
                    dgvITEM.Columns[4].Name = "TH_VehicleNo";
                    dgvITEM.Columns[4].DataPropertyName = "TH_VehicleNo";
                    dgvITEM.Columns[5].Name = "TH_VehicleType";
                    dgvITEM.Columns[5].DataPropertyName = "TH_VehicleType";
                    dgvITEM.Columns[6].Name = "TH_AMOUNT";
                    dgvITEM.Columns[6].DataPropertyName = "TH_AMOUNT";
                    dgvITEM.Columns[7].Name = "TH_ERTripRemark";
                    dgvITEM.Columns[7].DataPropertyName = "TH_ERTripRemark";
                    // Binding makes dgvITEM.DataSource non-null, which is how GETCALCULATE knows
                    // to add later lines to dtPEDETAIL. A DataGridView bound to a data source does
                    // not accept Rows.Add.
                    dgvITEM.DataSource = dtPEDETAIL;
                }

                // distinct collapses the header values that each line row repeats. If lines
                // disagree, more than one row comes back and only the first is used below.
                String cmdtext1 = "select distinct TH_Prefix,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PType,TH_Date,TH_ENTRYDATE,TH_ISLEDGER,TH_Remark,TH_Uid from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and " +
                                  "SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(cmdtext1, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "GE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsGEINFO = new DataSet();
                da.Fill(dsGEINFO, "PCSNP_TRIPHISTORY");
                if (dsGEINFO.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                {
                    seriesprefix = dsGEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Prefix"].ToString();
                    dateINVOICE.Value = Convert.ToDateTime(dsGEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Date"].ToString());
                    dateINVENTRY.Value = Convert.ToDateTime(dsGEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ENTRYDATE"].ToString());
                    txtINVOICENO.Text = dsGEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_InwardInvoiceNo"].ToString();
                    // The checkbox is hidden, but the value restored here is written back as
                    // TH_ISLEDGER when the entry is saved again.
                    chkISLEDGER.Checked = Convert.ToBoolean(dsGEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ISLEDGER"]);
                    txtREMARK.Text = dsGEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Remark"].ToString();
                    obuid = dsGEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Uid"].ToString();
                    // pvtype is restored so that a re-save writes the same TH_PType without the
                    // party being picked again.
                    pvtype = dsGEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_PType"].ToString();

                    // Setting the id text raises no key events, so the supplier popup stays closed
                    // here.
                    txtSUPPLIERID.Text= dsGEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();
                    txtSUPPLIERNAME.Text = dsGEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToName"].ToString();
                }

                // Totals the loaded amounts; for example, lines of 100 and 250.50 show 350.50.
                RECALCULATE();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens and closes the connection itself. This Close keeps the shared
                // connection closed whichever path was taken.
                con.Close();
            }
        }

        //PASSVALUE FROM HELP FORM END

        private void SALEENTRY_Load(object sender, EventArgs e)
        {
            try
            {
                // Owner must be the LOGIN form, whose labels carry the date, user level, session
                // and user id. A missing or different owner makes this line throw. The message box
                // then shows the error, and the fields below stay unset.
                LOGIN log = (LOGIN)Owner;
                date = log.label9.Text;
                userlevel = log.lbluserlevel.Text;
                // Takes the text after the first '->' in the login form's title, so "X->FIRM A"
                // gives "FIRM A". With no '->', IndexOf returns -1, so the substring starts at
                // index 1 and drops only the first character.
                organization = log.Text.Substring(log.Text.IndexOf("->") + 2);
                session = log.label13.Text;
                buid = log.lbluid.Text;

                // The machine name is recorded in the operational log.
                mname = Environment.MachineName;

                //GET ROUNDOFF
                String cmdtext6 = "select RoundOffTax,RoundOffValue,Tax_Type,Value_Type from PCSNP_ROUNDOFF";
                // Only the first round-off row is read. An empty table leaves the four values at
                // their defaults.
                da = new SqlDataAdapter(cmdtext6, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ROUNDOFF");
                if (ds.Tables["PCSNP_ROUNDOFF"].Rows.Count > 0)
                {
                    roundtax = Convert.ToDouble(ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["RoundOffTax"].ToString());
                    roundvalue = Convert.ToDouble(ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["RoundOffValue"].ToString());
                    taxtype = ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["Tax_Type"].ToString();
                    valuetype = ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["Value_Type"].ToString();
                }

                // BINDCOMPANY runs first so that cmbFIRM has its list before a firm name is put
                // into its text.
                BINDCOMPANY();

                // The organization with User_Level 'T' becomes the default firm when such a row
                // exists.
                String cmdtext = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(cmdtext, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    // When this changes the text, cmbFIRM_TextChanged runs. It clears the entry,
                    // rebinds the heads and, in new mode, fetches a reference number for this
                    // firm.
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }

                // These run again here, so the head list and reference number are also set when
                // the default firm left the firm text unchanged.
                DBHEADBIND();
                GETREFERENCEBIND();

                // The popups are created 475 by 6 and hidden. Here they get their working size,
                // just below the boxes they serve: the vehicle list at 263, under txtVEHICLENO
                // (top 235 + height 26 = 261), and the supplier list at 169, under txtSUPPLIERID
                // (141 + 26 = 167).
                dgvVehOwnerList.Size = new Size(783, 295);
                dgvVehOwnerList.Location = new Point(438, 263);

                dgvSupplierList.Size = new Size(1065, 389);
                dgvSupplierList.Location = new Point(155, 169);

                // Focus starts on the firm box, the first field of the keyboard flow.
                ActiveControl = cmbFIRM;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Fills cmbFIRM from PCSNP_FIRM. DisplayMember replaces the designer value City_Name with
        /// Organization_Name. SelectedIndex -1 leaves no firm picked, so SALEENTRY_Load can then
        /// set the default. With no firm rows, the combo is left unbound.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                String cmdtext = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(cmdtext, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";

                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Rebinds cmbDBHEAD to the PCSNP_TYPEID names of type DB HEAD. DataSource is nulled first,
        /// so a rebind starts clean and the list is empty when the query returns nothing.
        /// SelectedIndex -1 leaves the head blank, which btnADD_Click treats as missing. It runs
        /// after every save, reset, delete and firm change.
        /// </summary>
        private void DBHEADBIND()
        {
            try
            {
                cmbDBHEAD.DataSource = null;
                String cmdtext = "select TYPENAME from PCSNP_TYPEID where TYPE=@TYPE";
                da = new SqlDataAdapter(cmdtext, con);
                da.SelectCommand.Parameters.AddWithValue("@TYPE", "DB HEAD");
                dsDBHEAD = new DataSet();
                da.Fill(dsDBHEAD, "PCSNP_TYPEID");
                if (dsDBHEAD.Tables["PCSNP_TYPEID"].Rows.Count > 0)
                {
                    cmbDBHEAD.DataSource = dsDBHEAD.Tables["PCSNP_TYPEID"];
                    cmbDBHEAD.DisplayMember = "TYPENAME";

                    cmbDBHEAD.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Opens the search form only in modify mode, with the same steps as F1 in
        /// SALEENTRY_KeyDown. The delegate gives it the title General Profile, the session, the
        /// firm combo and the organization before Show is called.
        /// </summary>
        private void pbREFHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                helptext = "General Profile";
                SEARCHFORM sf = new SEARCHFORM(this);
                delPassPV delobj = sf.TXTPDATA;
                delobj(helptext, session, cmbFIRM, organization);
                sf.Owner = this;
                sf.Show();
            }
        }

        //REFERENCE NO.
        private void GETREFERENCEBIND()
        {
            try
            {
                // Asks GETGEREFERENCESERIES for the current GE number in this session and firm.
                // Only @CurrNo is read, so the box shows the number without the series prefix
                // until GETCURRREFRENCEBIND replaces it at save time.
                cmd = new SqlCommand("GETGEREFERENCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "GE Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // @CurrNo is an output varchar(30); its Value is filled only once ExecuteNonQuery
                // has run.
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                txtREFERENCENO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        //VEHICLE NO.
        private String VEHICLEEXIST()
        {
            try
            {
                // Returns whatever SP_VEHICLE_EXIST places in @result. Callers compare it with the
                // text Does Not Exist. Any failure here returns that same text, so a lookup error
                // stops an add just as an unknown vehicle would.
                cmd = new SqlCommand("SP_VEHICLE_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException)
            {
                return ("Does Not Exist");
            }
            catch (Exception)
            {
                return ("Does Not Exist");
            }
            finally
            {
                con.Close();
            }
        }

        //ADD PARTICULAR BUTTON
        private void btnADD_Click(object sender, EventArgs e)
        {
            // The checks run in order: head, vehicle, reference. The first failure shows a tooltip
            // or message and returns with the grid unchanged. An empty vehicle is allowed; only a
            // non-empty one is checked against SP_VEHICLE_EXIST.
            if (string.IsNullOrEmpty(cmbDBHEAD.Text.Trim()))
            {
                toolTip.ToolTipTitle = "WRONG INPUT";
                toolTip.Show("DBHEAD SHOULDN'T EMPTY", cmbDBHEAD);
                cmbDBHEAD.Focus();
                return;
            }
            if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                if (VEHICLEEXIST().Equals("Does Not Exist"))
                {
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    toolTip.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                    // Hiding the popup lets SALEENTRY_KeyDown handle Enter and Tab again, since it
                    // ignores them while either popup is visible.
                    dgvVehOwnerList.DataSource = null;
                    dgvVehOwnerList.Visible = false;
                    txtVEHICLENO.Focus();
                    // The whole vehicle text is selected, so the next keystroke replaces it.
                    txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                    return;
                }
            }

            // In modify mode, a line can only be added once an entry has been loaded into the
            // reference box.
            if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()) && rbtnMODIFY.Checked == true)
            {
                MessageBox.Show("REFERENCE NO. SHOULDN'T EMPTY");
                return;
            }

            // GETCALCULATE updates or appends the line, then RECALCULATE totals the whole grid
            // again.
            GETCALCULATE();
            RECALCULATE();

            dgvITEM.ClearSelection();
            // The line inputs are cleared for the next line, while cmbENTRYTYPE keeps its Dr or Cr
            // value.
            cmbDBHEAD.Text = "";
            txtVEHICLENO.Text = "";
            vehtype = "";
            txtAMOUNT.Text = "";           
            txtERREMARK.Text = "";

            cmbENTRYTYPE.Focus();
        }

        /// <summary>
        /// Puts the current line inputs into dgvITEM. A scan first sets prowindex to the last row
        /// whose compared cells equal the inputs; a matched row is overwritten in place rather than
        /// duplicated. Otherwise a new line is appended with a serial one above the largest in
        /// column 1. In modify mode with a loaded entry, the new line goes into the bound
        /// DataTable. Any error is shown in a message box.
        /// </summary>
        void GETCALCULATE()
        {
            try
            {
                int i = 0;
                prowindex = -1;
                // AllowUserToAddRows is false, so Rows holds only real lines, and neither this
                // scan nor the Max below meets a blank placeholder row.
                foreach (DataGridViewRow dr in dgvITEM.Rows)
                {
                    if (dr.Cells[2].FormattedValue.ToString().Equals(cmbENTRYTYPE.Text.Trim()) &&
                        dr.Cells[3].FormattedValue.ToString().Equals(cmbDBHEAD.Text.Trim()) &&
                        dr.Cells[4].FormattedValue.ToString().Equals(txtVEHICLENO.Text.Trim()) &&
                        dr.Cells[6].FormattedValue.ToString().Equals(txtERREMARK.Text.Trim()))
                    {
                        prowindex = dr.Index;
                    }
                }

                // New mode writes straight into the grid's cells or rows.
                if (rbtnNEW.Checked == true)
                {
                    if (prowindex != -1)
                    {
                        dgvITEM[2, prowindex].Value = cmbENTRYTYPE.Text.Trim();
                        dgvITEM[3, prowindex].Value = cmbDBHEAD.Text.Trim();
                        dgvITEM[4, prowindex].Value = txtVEHICLENO.Text.Trim();
                        dgvITEM[5, prowindex].Value = vehtype;
                        // An empty amount is stored as "0" so that RECALCULATE can still convert
                        // the cell.
                        dgvITEM[6, prowindex].Value = string.IsNullOrEmpty(txtAMOUNT.Text.Trim()) ? "0" : txtAMOUNT.Text.Trim();
                        dgvITEM[7, prowindex].Value = txtERREMARK.Text.Trim();
                    }
                    else
                    {
                        if (dgvITEM.Rows.Count > 0)
                        {
                            // The next serial is the largest in column 1 plus one, so gaps are not
                            // reused: serials 1, 2 and 5 give 6. Convert.ToInt32 accepts both the
                            // int written here and the string serials written after a removal.
                            i = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value));
                            i++;
                        }
                        else
                        {
                            i = 1;
                        }

                        // Rows.Add appends at the end, so Count - 1 is the new row's index.
                        dgvITEM.Rows.Add();
                        row = dgvITEM.Rows.Count - 1;
                        dgvITEM[1, row].Value = i;
                        dgvITEM[2, row].Value = cmbENTRYTYPE.Text.Trim();
                        dgvITEM[3, row].Value = cmbDBHEAD.Text.Trim();
                        dgvITEM[4, row].Value = txtVEHICLENO.Text.Trim();
                        dgvITEM[5, row].Value = vehtype;
                        dgvITEM[6, row].Value = string.IsNullOrEmpty(txtAMOUNT.Text.Trim()) ? "0" : txtAMOUNT.Text.Trim();
                        dgvITEM[7, row].Value = txtERREMARK.Text.Trim();
                    }
                }
                else //IF MODIFY MODE
                {
                    if(prowindex == -1)
                    {
                        // In modify mode, an unbound grid means no stored lines were bound, so
                        // rows are added directly as in new mode.
                        if(dgvITEM.DataSource == null)
                        {
                            //SAVE THE PARTICULAR IN DATAGRIDVIEW
                            if (dgvITEM.Rows.Count > 0)
                            {
                                i = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value));
                                i++;
                            }
                            else
                            {
                                i = 1;
                            }

                            dgvITEM.Rows.Add();
                            row = dgvITEM.Rows.Count - 1;
                            dgvITEM[1, row].Value = i;                              
                            dgvITEM[2, row].Value = cmbENTRYTYPE.Text.Trim();
                            dgvITEM[3, row].Value = cmbDBHEAD.Text.Trim();
                            dgvITEM[4, row].Value = txtVEHICLENO.Text.Trim();
                            dgvITEM[5, row].Value = vehtype;
                            dgvITEM[6, row].Value = string.IsNullOrEmpty(txtAMOUNT.Text.Trim()) ? "0" : txtAMOUNT.Text.Trim();
                            dgvITEM[7, row].Value = txtERREMARK.Text.Trim();
                        }                       
                        else
                        {
                            if (dgvITEM.Rows.Count > 0)
                            {
                                i = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value));
                                i++;
                            }
                            else
                            {
                                i = 1;
                            }

                            // The bound grid rejects Rows.Add, so the line becomes a new DataRow
                            // in the bound table, and the grid shows it through the binding.
                            DataTable dt1 = dgvITEM.DataSource as DataTable;
                            DataRow row1 = dt1.NewRow();

                            // The DataTable resolves these column names. TH_VEHICLENO and
                            // TH_VEHICLETYPE find the query's TH_VehicleNo and TH_VehicleType,
                            // because a DataTable column lookup falls back to a case-insensitive
                            // match.
                            row1["TH_SNO"] = i;
                            row1["TH_EntryType"] = cmbENTRYTYPE.Text.Trim();
                            row1["TH_TripType"] = cmbDBHEAD.Text.Trim();
                            row1["TH_VEHICLENO"] = txtVEHICLENO.Text.Trim();
                            row1["TH_VEHICLETYPE"] = vehtype;
                            row1["TH_AMOUNT"] = string.IsNullOrEmpty(txtAMOUNT.Text.Trim()) ? "0" : txtAMOUNT.Text.Trim();
                            row1["TH_ERTripRemark"] = txtERREMARK.Text.Trim();
                            dt1.Rows.Add(row1);
                        }
                    }
                    else
                    {
                        // A matched row in modify mode is overwritten cell by cell, whether the
                        // grid is bound or not.
                        dgvITEM[2, prowindex].Value = cmbENTRYTYPE.Text.Trim();
                        dgvITEM[3, prowindex].Value = cmbDBHEAD.Text.Trim();
                        dgvITEM[4, prowindex].Value = txtVEHICLENO.Text.Trim();
                        dgvITEM[5, prowindex].Value = vehtype;
                        dgvITEM[6, prowindex].Value = string.IsNullOrEmpty(txtAMOUNT.Text.Trim()) ? "0" : txtAMOUNT.Text.Trim();
                        dgvITEM[7, prowindex].Value = txtERREMARK.Text.Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //RECALCULATE TOTAL AMOUNT
        private void RECALCULATE()
        {
            try
            {
                // Sums the formatted amount column (6) of every row and shows the result with two
                // decimals: amounts 100 and 25.5 give 125.50, and an empty grid gives 0.00. A cell
                // that does not convert to a number throws; the message is shown, and the box
                // keeps its earlier total.
                totamount = 0;
                for (int i = 0; i < dgvITEM.Rows.Count; i++)
                {
                    totamount = totamount + Convert.ToDouble(dgvITEM.Rows[i].Cells[6].FormattedValue); //AMOUNT                   
                }
                txtGROSSAMOUNT.Text = totamount.ToString("0.00");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //REFERENCE NO.
        private void GETCURRREFRENCEBIND()
        {
            try
            {
                // Called at a new save to fix the entry's number. GETCURRGEREFERENCESERIES returns
                // the prefix and the number as two outputs. seriesprefix keeps the prefix for
                // TH_Prefix and the log, and the box shows both joined, so prefix A and number 15
                // give A15. On failure an error is shown, the box and prefix stay as they were,
                // and the save continues with them.
                cmd = new SqlCommand("GETCURRGEREFERENCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "GE Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                seriesprefix=cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtREFERENCENO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        //SUPPLIER EXIST
        private String SUPPLIEREXIST()
        {
            try
            {
                // Same pattern as VEHICLEEXIST, using SP_LEDGER_EXIST and the ledger id. The
                // procedure's @result is returned, and any failure returns Does Not Exist, which
                // makes btnSAVE_Click stop as if the party were unknown.
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtSUPPLIERID.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException)
            {
                return ("Does Not Exist");
            }
            catch (Exception)
            {
                return ("Does Not Exist");
            }
            finally
            {
                con.Close();
            }
        }

        //SAVE BUTTON
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in order: reference, invoice, ledger id (non-empty, then known to
                // SP_LEDGER_EXIST) and at least one line. The first failure stops the save before
                // anything is written.
                if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                    txtREFERENCENO.Focus();
                    return;
                }

                if (string.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("INVOICE NO. SHOULDN'T EMPTY", txtINVOICENO);
                    txtINVOICENO.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("LEDGER/PARTY ID SHOULDN'T EMPTY", txtSUPPLIERID);
                    txtSUPPLIERID.Focus();
                    return;
                }
                else
                {
                    if (SUPPLIEREXIST().Equals("Does Not Exist"))
                    {
                        toolTip.ToolTipTitle = "WRONG INPUT";
                        toolTip.Show("LEDGER/PARTY ID DOESN'T EXIST", txtSUPPLIERID);
                        dgvSupplierList.DataSource = null;
                        dgvSupplierList.Visible = false;
                        txtSUPPLIERID.Focus();
                        // The whole id is selected, so retyping replaces it.
                        txtSUPPLIERID.Select(0, txtSUPPLIERID.Text.Trim().ToString().Length);
                        return;
                    }
                }

                // An entry must have at least one line.
                if (dgvITEM.Rows.Count <= 0)
                {
                    MessageBox.Show("MUST BE ONE PARTICULAR IN A GENERAL ENTRY");
                    return;
                }

                //IF ADD MODE
                if (rbtnNEW.Checked == true)
                {
                    //GET REFERENCENO
                    GETCURRREFRENCEBIND();

                    // INSERT IN TRIP HISTORY
                    for (int i = 0; i < dgvITEM.Rows.Count; i++)
                    {
                        // Each grid line produces two inserts. This first one is the GE line row:
                        // serial, entry type, head (as TH_TripType), vehicle, vehicle type,
                        // amount, line remark and the hidden ISLEDGER flag.
                        // PassParticularReference reads these rows back.
                        String cmdins = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PType,TH_SNO,TH_EntryType,TH_TripType," +
                                        "TH_VehicleNo,TH_VehicleType,TH_AMOUNT,TH_ERTripRemark,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_Remark,Session,SubFirm,Firm)" +
                                        "values(@TH_Prefix,@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_SNO,@TH_EntryType,@TH_TripType,@TH_VehicleNo,@TH_VehicleType," +
                                        "@TH_AMOUNT,@TH_ERTripRemark,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark,@Session,@SubFirm,@Firm)";
                        // In new mode the connection is opened and closed around each insert with
                        // no transaction, so each row is committed as it runs.
                        cmd = new SqlCommand(cmdins, con);
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        // The pickers' dates are stored as picked.
                        cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVENTRY.Value.Date);
                        // DateTime.Today carries no time, so TH_AddDate is midnight of
                        // today. For example, a save at 14:30 stores 00:00 of the same day.
                        cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Today);
                        cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                        // Grid cells are sent as their formatted strings, by column: 1 serial, 2
                        // Dr or Cr, 3 head, 4 vehicle, 5 vehicle type, 6 amount, 7 line remark.
                        cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_EntryType", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TripType", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_ERTripRemark", dgvITEM.Rows[i].Cells[7].FormattedValue.ToString());
                        // A saved entry gets TH_ROUNDOFF 0 and TH_THStatus C; btnDELETE_Click
                        // later changes the status to D.
                        cmd.Parameters.AddWithValue("@TH_ROUNDOFF", 0);
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@TH_Uid", buid);
                        cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                        cmd.Parameters.AddWithValue("@TH_Type", "GE");
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        //INSERT IN PARTY LEDGER
                        String sqlnl = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_VehicleNo,TH_VehicleType,TH_EntryType,TH_GenType,TH_ERTripRemark,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)" +
                                         "values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_VehicleNo,@TH_VehicleType,@TH_EntryType,@TH_GenType,@TH_ERTripRemark,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                        // The second insert is the ledger row for the same line. TH_Type is ARGE
                        // for a Dr line and ASGE otherwise, TH_TripType is the constant GE, and
                        // the head moves to TH_GenType. The reference number also fills
                        // TH_ARRECEIPTNO, and every tax column is 0.
                        cmd = new SqlCommand(sqlnl, con);
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVENTRY.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                        cmd.Parameters.AddWithValue("@TH_TAXAMT", 0);
                        cmd.Parameters.AddWithValue("@TH_NONTAXAMT", 0);
                        cmd.Parameters.AddWithValue("@TH_SGSTAMT", 0);
                        cmd.Parameters.AddWithValue("@TH_CGSTAMT", 0);
                        cmd.Parameters.AddWithValue("@TH_IGSTAMT", 0);
                        cmd.Parameters.AddWithValue("@TH_ROUNDOFF", 0);
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                        // The amount lands on one side only. A Dr line of 500 gives TH_DR 500 and
                        // TH_CR 0; a Cr line of 500 gives TH_DR 0 and TH_CR 500.
                        cmd.Parameters.AddWithValue("@TH_DR", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().Equals("Dr") ? dgvITEM.Rows[i].Cells[6].FormattedValue.ToString() : "0");
                        cmd.Parameters.AddWithValue("@TH_CR", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().Equals("Cr") ? dgvITEM.Rows[i].Cells[6].FormattedValue.ToString() : "0");
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_EntryType", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_GenType", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_ERTripRemark", dgvITEM.Rows[i].Cells[7].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TripType", "GE");
                        cmd.Parameters.AddWithValue("@TH_Type", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().Equals("Dr") ? "ARGE" : "ASGE");
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Today);
                        cmd.Parameters.AddWithValue("@TH_Uid", buid);                       
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }

                    // Logged before the boxes are cleared, because CAPTUREOPERATIONALLOG reads the
                    // reference, invoice and gross amount from them.
                    CAPTUREOPERATIONALLOG("ADD");

                    MessageBox.Show("GENERAL ENTRY SAVED SUCCESSFULLY");
                    dgvVehOwnerList.DataSource = null;
                    dgvVehOwnerList.Visible = false;
                    dgvSupplierList.DataSource = null;
                    dgvSupplierList.Visible = false;
                    dgvITEM.Rows.Clear();
                    cmbDBHEAD.Text = "";
                    txtVEHICLENO.Text = "";
                    txtSUPPLIERID.Text = "";
                    txtSUPPLIERNAME.Text = "";
                    txtERREMARK.Text = "";
                    particularuom = "";
                    txtAMOUNT.Text = "";
                    txtGROSSAMOUNT.Text = "";
                    txtINVOICENO.Text = "";
                    txtSUPPLIERID.Text = "";
                    txtREMARK.Text = "";
                    txtREFERENCENO.Text = "";
                    statetype = "INTRA";
                    // The hidden ISLEDGER box goes back to checked, its designer default.
                    chkISLEDGER.Checked = true;
                    // Refreshes the heads and, since new mode is still on, fetches a fresh
                    // reference number for the next entry.
                    DBHEADBIND();
                    if (rbtnNEW.Checked == true)
                    {
                        GETREFERENCEBIND();
                    }
                    cmbFIRM.Focus();
                }

                //IF MODIFY MODE
                if (rbtnMODIFY.Checked == true)
                {
                    //DELETE PREVIOUS DATA THEN INSERT FOR QUERY UPDATE
                    String cmddel = "delete from PCSNP_TRIPHISTORY where TH_No=@TH_No and (TH_Type=@TH_Type1 or TH_Type=@TH_Type2 or TH_Type=@TH_Type3) and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    // An update is done as delete and reinsert. Every GE, ARGE and ASGE row with
                    // this number in this session and firm is removed. Then both rows of each
                    // current grid line are written again, all in one transaction on one open
                    // connection.
                    cmd = new SqlCommand(cmddel, con);
                    cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_Type1", "GE");
                    cmd.Parameters.AddWithValue("@TH_Type2", "ARGE");
                    cmd.Parameters.AddWithValue("@TH_Type3", "ASGE");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    con.Open();
                    // If any command below throws, the catch shows the message and finally closes
                    // the connection without a commit. Closing a SqlConnection rolls back its
                    // pending transaction, so the stored entry stays as it was.
                    SqlTransaction tran = con.BeginTransaction();
                    cmd.Transaction = tran;
                    cmd.ExecuteNonQuery();

                    // INSERT IN TRIP HISTORY
                    for (int i = 0; i < dgvITEM.Rows.Count; i++)
                    {
                        // Same two inserts as in new mode. seriesprefix is the prefix loaded with
                        // the entry, and TH_AddDate and TH_Uid take today's date and the current
                        // user rather than the stored values.
                        String cmdins = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PType,TH_SNO,TH_EntryType,TH_TripType," +
                                        "TH_VehicleNo,TH_VehicleType,TH_AMOUNT,TH_ERTripRemark,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_Remark,Session,SubFirm,Firm)" +
                                        "values(@TH_Prefix,@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_SNO,@TH_EntryType,@TH_TripType,@TH_VehicleNo,@TH_VehicleType," +
                                        "@TH_AMOUNT,@TH_ERTripRemark,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark,@Session,@SubFirm,@Firm)";
                        cmd = new SqlCommand(cmdins, con);
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVENTRY.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Today);
                        cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                        cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_EntryType", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TripType", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_ERTripRemark", dgvITEM.Rows[i].Cells[7].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_ROUNDOFF", 0);
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@TH_Uid", buid);
                        cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                        cmd.Parameters.AddWithValue("@TH_Type", "GE");
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        // Every command on a connection with a pending transaction must carry that
                        // transaction, or ExecuteNonQuery throws.
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();


                        //INSERT IN PARTY LEDGER
                        String sqlnl = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_VehicleNo,TH_VehicleType,TH_EntryType,TH_GenType,TH_ERTripRemark,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)" +
                                         "values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_VehicleNo,@TH_VehicleType,@TH_EntryType,@TH_GenType,@TH_ERTripRemark,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                        cmd = new SqlCommand(sqlnl, con);
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVENTRY.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                        cmd.Parameters.AddWithValue("@TH_TAXAMT", 0);
                        cmd.Parameters.AddWithValue("@TH_NONTAXAMT", 0);
                        cmd.Parameters.AddWithValue("@TH_SGSTAMT", 0);
                        cmd.Parameters.AddWithValue("@TH_CGSTAMT", 0);
                        cmd.Parameters.AddWithValue("@TH_IGSTAMT", 0);
                        cmd.Parameters.AddWithValue("@TH_ROUNDOFF", 0);
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_DR", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().Equals("Dr") ? dgvITEM.Rows[i].Cells[6].FormattedValue.ToString() : "0");
                        cmd.Parameters.AddWithValue("@TH_CR", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().Equals("Cr") ? dgvITEM.Rows[i].Cells[6].FormattedValue.ToString() : "0");
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_EntryType", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_GenType", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_ERTripRemark", dgvITEM.Rows[i].Cells[7].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TripType", "GE");
                        cmd.Parameters.AddWithValue("@TH_Type", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().Equals("Dr") ? "ARGE" : "ASGE");
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Today);
                        cmd.Parameters.AddWithValue("@TH_Uid", buid);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();
                    }
                    // Commit makes the delete and all the inserts permanent together.
                    tran.Commit();
                    con.Close();

                    // Logged before the boxes are cleared, for the same reason as in new mode.
                    CAPTUREOPERATIONALLOG("MODIFY");

                    MessageBox.Show("GENERAL ENTRY UPDATED SUCCESSFULLY");
                    dgvVehOwnerList.DataSource = null;
                    dgvVehOwnerList.Visible = false;
                    dgvSupplierList.DataSource = null;
                    dgvSupplierList.Visible = false;
                    dgvITEM.DataSource = null;
                    dgvITEM.Rows.Clear();
                    cmbDBHEAD.Text = "";
                    txtVEHICLENO.Text = "";
                    txtSUPPLIERID.Text = "";
                    txtSUPPLIERNAME.Text = "";
                    particularuom = "";
                    txtAMOUNT.Text = "";
                    txtGROSSAMOUNT.Text = "";
                    txtREFERENCENO.Text = "";
                    txtINVOICENO.Text = "";
                    txtSUPPLIERID.Text = "";
                    txtREMARK.Text = "";
                    chkISLEDGER.Checked = true;
                    DBHEADBIND();
                    // Modify mode is on here, so no number is fetched, and the reference box stays
                    // empty until another entry is loaded.
                    if (rbtnNEW.Checked == true)
                    {
                        GETREFERENCEBIND();
                    }
                    cmbFIRM.Focus();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        //RESET BUTTON
        private void btnRESET_Click(object sender, EventArgs e)
        {
            // Clears the entry and the popups exactly as toolStripNew_Click does, except that
            // statetype is kept. In new mode a fresh reference number is fetched. dateINVENTRY
            // keeps its value.
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSupplierList.DataSource = null;
            dgvSupplierList.Visible = false;
            dgvITEM.DataSource = null;
            dgvITEM.Rows.Clear();
            cmbDBHEAD.Text = "";
            txtVEHICLENO.Text = "";
            txtSUPPLIERID.Text = "";
            txtSUPPLIERNAME.Text = "";
            particularuom = "";
            txtAMOUNT.Text = "";
            txtREMARK.Text = "";
            // The invoice date is set to today as text in the picker's own dd/MM/yyyy custom
            // format.
            dateINVOICE.Text = DateTime.Now.ToString("dd/MM/yyyy");
            txtGROSSAMOUNT.Text = "";
            chkISLEDGER.Checked = true;
            DBHEADBIND();
            txtREFERENCENO.Text = "";
            txtINVOICENO.Text = "";
            if (rbtnNEW.Checked == true)
            {
                GETREFERENCEBIND();
            }
            cmbFIRM.Focus();
        }

        //CLOSE BUTTON
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // The form closes only after OK; Cancel leaves it open with its data.
            DialogResult dresult = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (dresult == DialogResult.OK)
            {
                Close();
            }
        }

        //DELETE BUTTON
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancels a loaded entry, in modify mode only, by setting TH_THStatus to D and
                // TH_CUid to the current user; the rows stay in the table. The update matches
                // every row with this number in the session and firm, whatever its TH_Type, so the
                // line rows and ledger rows change together.
                if(rbtnMODIFY.Checked == true)
                {
                    if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("GENERAL ENTRY REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                        txtREFERENCENO.Focus();
                        return;
                    }

                    String cmdins = "update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_No=@TH_No and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    cmd = new SqlCommand(cmdins, con);
                    cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                    cmd.Parameters.AddWithValue("@TH_CUid", buid);
                    cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // Logged before the boxes are cleared, since the log reads them.
                    CAPTUREOPERATIONALLOG("CANCEL");

                    MessageBox.Show("GENERAL ENTRY DELETED SUCCESSFULLY");
                    dgvVehOwnerList.DataSource = null;
                    dgvVehOwnerList.Visible = false;
                    dgvSupplierList.DataSource = null;
                    dgvSupplierList.Visible = false;
                    dgvITEM.DataSource = null;
                    dgvITEM.Rows.Clear();
                    txtREFERENCENO.Text = "";
                    cmbDBHEAD.Text = "";
                    txtVEHICLENO.Text = "";
                    txtSUPPLIERID.Text = "";
                    txtSUPPLIERNAME.Text = "";
                    particularuom = "";
                    txtAMOUNT.Text = "";
                    txtREMARK.Text = "";
                    txtINVOICENO.Text = "";
                    txtGROSSAMOUNT.Text = "";
                    chkISLEDGER.Checked = true;
                    DBHEADBIND();
                    if (rbtnNEW.Checked == true)
                    {
                        GETREFERENCEBIND();
                    }
                    cmbFIRM.Focus();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Form-level keys, received first because KeyPreview is on. Nothing happens while a popup
        /// is visible, so Enter and the arrows reach the popup handlers. Enter or Tab moves to the
        /// next control, except that an empty head box sends focus to Save, which ends line entry.
        /// SuppressKeyPress stops the key from reaching the focused control. Escape asks before
        /// closing, and F1 opens the reference search in modify mode.
        /// </summary>
        private void SALEENTRY_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgvSupplierList.Visible == false && dgvVehOwnerList.Visible == false)
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                {
                    if (cmbDBHEAD.Focused)
                    { 
                        if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                        {
                            if (string.IsNullOrEmpty(cmbDBHEAD.Text.Trim()))
                            {
                                btnSAVE.Focus();
                            }
                            else
                            {
                                e.SuppressKeyPress = true;
                                SelectNextControl(ActiveControl, true, true, true, true);
                            }
                        }
                    }
                    else
                    {
                        e.SuppressKeyPress = true;
                        SelectNextControl(ActiveControl, true, true, true, true);
                    }
                }

                if(e.KeyCode == Keys.Escape)
                {
                    DialogResult dresult = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (dresult == DialogResult.OK)
                    {
                        Close();
                    }
                    if (dresult == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                if (e.KeyCode == Keys.F1)
                {
                    if (rbtnMODIFY.Checked == true)
                    {
                        helptext = "General Profile";
                        SEARCHFORM sf = new SEARCHFORM(this);
                        delPassPV delobj = sf.TXTPDATA;
                        delobj(helptext, session, cmbFIRM, organization);
                        sf.Owner = this;
                        sf.Show();
                    }
                }
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult dresult = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (dresult == DialogResult.OK)
            {
                Close();
            }            
        }

        /// <summary>
        /// Every typed character is discarded, so the name box is filled only by code from the
        /// chosen ledger row or a loaded entry.
        /// </summary>
        private void txtSUPPLIERNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Delete raises no KeyPress, so it is marked handled here as well.
        /// </summary>
        private void txtSUPPLIERNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// CheckedChanged fires on both check and uncheck, so only the newly checked button acts.
        /// Entering new mode drops any loaded entry, unbinds the grid, zeroes the total and fetches
        /// a new reference number.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
                dgvSupplierList.DataSource = null;
                dgvSupplierList.Visible = false;
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();
                RECALCULATE();
                txtREFERENCENO.Text = "";

                cmbDBHEAD.Text = "";
                txtVEHICLENO.Text = "";
                txtSUPPLIERID.Text = "";
                txtSUPPLIERNAME.Text = "";
                particularuom = "";
                txtAMOUNT.Text = "";
                txtREMARK.Text = "";
                txtINVOICENO.Text = "";
                chkISLEDGER.Checked = true;

                GETREFERENCEBIND();
                cmbFIRM.Focus();
            }
        }

        /// <summary>
        /// Entering modify mode clears everything, including the reference box, and fetches no
        /// number. An entry must then be picked through F1 or the help icon.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
                dgvSupplierList.DataSource = null;
                dgvSupplierList.Visible = false;
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();
                RECALCULATE();
                txtREFERENCENO.Text = "";
                txtINVOICENO.Text = "";

                cmbDBHEAD.Text = "";
                txtVEHICLENO.Text = "";
                txtSUPPLIERID.Text = "";
                txtSUPPLIERNAME.Text = "";
                particularuom = "";
                txtAMOUNT.Text = "";
                txtREMARK.Text = "";
                chkISLEDGER.Checked = true;

                cmbFIRM.Focus();
            }
        }

        /// <summary>
        /// An invoice number left empty takes the reference number; leaving it blank with reference
        /// A15 fills in A15.
        /// </summary>
        private void txtINVOICENO_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
            {
                txtINVOICENO.Text = txtREFERENCENO.Text.Trim();
            }
        }

        /// <summary>
        /// Typing hides the EMPTY tooltip that btnSAVE_Click may have shown on this box.
        /// </summary>
        private void txtINVOICENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtINVOICENO);
        }

        /// <summary>
        /// Clicking the remove image in column 0 deletes that line, renumbers the serials 1..n as
        /// strings and totals the grid again; removing serial 2 of 1, 2, 3 leaves 1, 2. Header
        /// clicks give a negative index and are ignored.
        /// </summary>
        private void dgvITEM_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex == 0)
            {
                dgvITEM.Rows.RemoveAt(e.RowIndex);

                count = 1;
                for (int i = 0; i < dgvITEM.Rows.Count; i++)
                {
                    dgvITEM.Rows[i].Cells[1].Value = count.ToString();
                    count++;
                }

                RECALCULATE();
            }
        }

        /// <summary>
        /// Lets through digits, control keys such as Backspace, and one decimal point. With 12.5 in
        /// the box a second '.' is rejected; with 12 it is accepted.
        /// </summary>
        private void txtAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtAMOUNT.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(Char.IsControl(e.KeyChar)) && !(Char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Delete and typing are blocked, so the firm changes only by a pick from the list, and
        /// each pick runs cmbFIRM_TextChanged once.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Discards typed characters; see cmbFIRM_KeyDown.
        /// </summary>
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Acts only in new mode: ticking copies the current reference into the invoice box, and
        /// unticking empties it. The copy is made once and does not follow later changes of the
        /// reference.
        /// </summary>
        private void chkSAMEASREF_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                if (chkSAMEASREF.Checked == true)
                {
                    txtINVOICENO.Text = txtREFERENCENO.Text.Trim();
                }
                if (chkSAMEASREF.Checked == false)
                {
                    txtINVOICENO.Text = "";
                }
            }
        }

        /// <summary>
        /// Same clearing as btnRESET_Click, and statetype also goes back to INTRA.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSupplierList.DataSource = null;
            dgvSupplierList.Visible = false;
            dgvITEM.DataSource = null;
            dgvITEM.Rows.Clear();
            cmbDBHEAD.Text = "";
            txtVEHICLENO.Text = "";
            txtSUPPLIERID.Text = "";
            txtSUPPLIERNAME.Text = "";
            particularuom = "";
            txtAMOUNT.Text = "";
            txtREMARK.Text = "";
            dateINVOICE.Text = DateTime.Now.ToString("dd/MM/yyyy");
            txtGROSSAMOUNT.Text = "";
            statetype = "INTRA";
            chkISLEDGER.Checked = true;
            DBHEADBIND();
            txtREFERENCENO.Text = "";
            txtINVOICENO.Text = "";
            if (rbtnNEW.Checked == true)
            {
                GETREFERENCEBIND();
            }
            cmbFIRM.Focus();
        }

        /// <summary>
        /// The reference series procedure takes the firm as a parameter, so any change of firm text
        /// discards the lines and inputs and, in new mode, fetches a number for the new firm. It
        /// also runs when SALEENTRY_Load sets the default firm and that changes the text.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSupplierList.DataSource = null;
            dgvSupplierList.Visible = false;
            dgvITEM.DataSource = null;
            dgvITEM.Rows.Clear();
            cmbDBHEAD.Text = "";
            txtVEHICLENO.Text = "";
            txtSUPPLIERID.Text = "";
            txtSUPPLIERNAME.Text = "";
            particularuom = "";
            txtAMOUNT.Text = "";
            txtREMARK.Text = "";
            dateINVOICE.Text = DateTime.Now.ToString("dd/MM/yyyy");
            txtGROSSAMOUNT.Text = "";
            statetype = "INTRA";
            DBHEADBIND();
            txtREFERENCENO.Text = "";
            txtINVOICENO.Text = "";
            if (rbtnNEW.Checked == true)
            {
                GETREFERENCEBIND();
            }
            cmbFIRM.Focus();
        }

        /// <summary>
        /// Opens the party outstanding ledger for the chosen party. The from and to dates both
        /// equal the invoice date text, and GE, the flag N, pvtype, session, firm combo and
        /// organization are passed through the delegate before Show.
        /// </summary>
        private void btnLEDGER_Click(object sender, EventArgs e)
        {
            frmdt = dateINVOICE.Text;
            todt = dateINVOICE.Text;
            partyname = txtSUPPLIERNAME.Text;
            partycode = txtSUPPLIERID.Text.Trim();
            sdw = "N";

            //PASSING DATA TO THE PARTYOUTSTNDINGLEDGERFORM
            PARTYOUTSTANDINGLEDGERFORM pol = new PARTYOUTSTANDINGLEDGERFORM(this);
            delPASSLEDGERDATA delobj = pol.DATA;
            delobj("GE", frmdt, todt, partyname, partycode, sdw, pvtype, session, cmbFIRM, organization);
            pol.Show();
        }

        private void txtSUPPLIERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing hides the tooltip that btnSAVE_Click may have shown on this box.
            toolTip.Hide(txtSUPPLIERID);
        }

        /// <summary>
        /// Down moves focus into the supplier popup and the selection one row down, stopping at the
        /// last row. Enter while the popup is open takes row 0, the row KeyUp selected after the
        /// last search. Cell 0 is the ledger id, 1 the name, 4 the party type and 7 the state type.
        /// </summary>
        private void txtSUPPLIERID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvSupplierList;
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int maxRows = dgvSupplierList.Rows.Count;
                    int iSelIndex = dgvSupplierList.SelectedCells[0].OwningRow.Index;

                    if (iSelIndex == maxRows - 1)
                        return;

                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[iSelIndex + 1].Selected = true;
                    dgvSupplierList.CurrentCell = dgvSupplierList.Rows[iSelIndex + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Enter && dgvSupplierList.Visible == true && dgvSupplierList.Rows.Count > 0)
            {
                txtSUPPLIERID.Text = dgvSupplierList.Rows[0].Cells[0].FormattedValue.ToString();
                txtSUPPLIERNAME.Text = dgvSupplierList.Rows[0].Cells[1].FormattedValue.ToString();
                pvtype = dgvSupplierList.Rows[0].Cells[4].FormattedValue.ToString();
                statetype = dgvSupplierList.Rows[0].Cells[7].FormattedValue.ToString();
                dgvSupplierList.Focus();
                dgvSupplierList.Visible = false;
                txtREMARK.Focus();
            }
        }

        private void txtSUPPLIERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Keys.LButton | Keys.Back is 1 | 8 = 9, the value of Keys.Tab, so this matches
            // Shift+Tab and hides the popup when focus moves backwards.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvSupplierList.Visible = false;
            }
        }

        /// <summary>
        /// Each key release with text present runs the SP_LEDGERKEYUP search again and shows the
        /// popup. Setting DataSource raises DataBindingComplete, which clears the selection, and
        /// row 0 is then selected and made current. Empty text hides and unbinds the popup.
        /// </summary>
        private void txtSUPPLIERID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
            {
                dgvSupplierList.Visible = true;
                dgvSupplierList.DataSource = PopulateSupplierDataGridView();
                if (dgvSupplierList.Rows.Count > 0)
                {
                    dgvSupplierList.Rows[0].Selected = true;
                    dgvSupplierList.CurrentCell = dgvSupplierList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvSupplierList.DataSource = null;
                dgvSupplierList.Visible = false;
            }
        }

        /// <summary>
        /// Returns the rows SP_LEDGERKEYUP gives for action LEDGER OTHER and the typed term. It
        /// returns null for empty text or a SqlException, and a null source leaves an empty popup.
        /// Other exceptions are not caught here and reach the KeyUp handler.
        /// </summary>
        private DataTable PopulateSupplierDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER OTHER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSUPPLIERID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else { return null; }
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Clearing the id also clears the name, so a blank id does not keep an earlier party's
        /// name.
        /// </summary>
        private void txtSUPPLIERID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
            {
                txtSUPPLIERNAME.Text = "";
            }
        }

        /// <summary>
        /// Drops the selection the grid makes after binding, so only the row the caller picks stays
        /// selected.
        /// </summary>
        private void dgvSupplierList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSupplierList.ClearSelection();
        }

        /// <summary>
        /// Enter takes the current row, not row 0, and fills the same four values as Enter in the
        /// id box, then moves to the remark. Escape returns to the id box with its text selected
        /// for retyping.
        /// </summary>
        private void dgvSupplierList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveSupplierLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveSupplierLedgerDown();
            }
            if (e.KeyCode == Keys.Enter && dgvSupplierList.Rows.Count > 0)
            {
                txtSUPPLIERID.Text = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtSUPPLIERNAME.Text = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                pvtype = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[4].FormattedValue.ToString();
                statetype = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[7].FormattedValue.ToString();
                dgvSupplierList.Visible = false;
                txtREMARK.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtSUPPLIERID.Select(0, txtSUPPLIERID.Text.Trim().Length);
                txtSUPPLIERID.Focus();
            }
        }

        /// <summary>
        /// Moves the selected row up by one. It does nothing on the first row or with no selection,
        /// and any exception is discarded.
        /// </summary>
        private void moveSupplierLedgerUp()
        {
            try
            {
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int maxRows = dgvSupplierList.Rows.Count;
                    int iSelIndex = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (iSelIndex == 0)
                        return;

                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[iSelIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the selected row down by one. It does nothing on the last row or with no
        /// selection, and any exception is discarded.
        /// </summary>
        private void moveSupplierLedgerDown()
        {
            try
            {
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int maxRows = dgvSupplierList.Rows.Count;
                    int iSelIndex = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (iSelIndex == maxRows - 1)
                        return;

                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[iSelIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing hides the tooltip btnADD_Click shows for an unknown vehicle.
            toolTip.Hide(txtVEHICLENO);
        }

        /// <summary>
        /// Same scheme as txtSUPPLIERID_KeyDown for vehicles. Enter takes row 0 of the popup, with
        /// cell 0 as the number and cell 1 as vehtype, then focus moves to the amount.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvVehOwnerList;
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int maxRows = dgvVehOwnerList.Rows.Count;
                    int iSelIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;

                    if (iSelIndex == maxRows - 1)
                        return;

                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[iSelIndex + 1].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[iSelIndex + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Enter && dgvVehOwnerList.Visible == true && dgvVehOwnerList.Rows.Count > 0)
            {
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                vehtype = dgvVehOwnerList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvVehOwnerList.Focus();
                dgvVehOwnerList.Visible = false;
                txtAMOUNT.Focus();
            }           
        }

        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab, as in txtSUPPLIERID_PreviewKeyDown, hides the vehicle popup.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvVehOwnerList.Visible = false;
            }
        }

        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            // Each key release with text present searches again and selects row 0 after
            // DataBindingComplete has cleared the grid's own selection; empty text hides the
            // popup.
            if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                dgvVehOwnerList.Visible = true;
                dgvVehOwnerList.DataSource = PopulateVehicleNoDataGridView();
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    dgvVehOwnerList.Rows[0].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
            }
        }

        /// <summary>
        /// Same search as PopulateSupplierDataGridView with action VEHICLE. It returns null for
        /// empty text or a SqlException.
        /// </summary>
        private DataTable PopulateVehicleNoDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "VEHICLE");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtVEHICLENO.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else { return null; }
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
        }

        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Drops the grid's automatic selection after binding, so only the row set by the KeyUp
            // handler stays selected.
            dgvVehOwnerList.ClearSelection();
        }

        /// <summary>
        /// Enter takes the current row's number and type and moves to the amount; Escape returns to
        /// the vehicle box with its text selected.
        /// </summary>
        private void dgvVehOwnerList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveVNumberLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveVNumberLedgerDown();
            }
            if (e.KeyCode == Keys.Enter && dgvVehOwnerList.Rows.Count > 0)
            {
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                vehtype = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvVehOwnerList.Visible = false;
                txtAMOUNT.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }

        /// <summary>
        /// Moves the vehicle selection up by one. It does nothing on the first row or with no
        /// selection, and any exception is discarded.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int maxRows = dgvVehOwnerList.Rows.Count;
                    int iSelIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (iSelIndex == 0)
                        return;

                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[iSelIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the vehicle selection down by one. It does nothing on the last row or with no
        /// selection, and any exception is discarded.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int maxRows = dgvVehOwnerList.Rows.Count;
                    int iSelIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (iSelIndex == maxRows - 1)
                        return;

                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[iSelIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void cmbENTRYTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing is blocked, so the entry type stays one of the listed values, Dr and Cr,
            // which btnSAVE_Click compares exactly.
            e.Handled = true;
        }

        private void cmbENTRYTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete raises no KeyPress, so it is blocked here as well.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbDBHEAD_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each typed character is upper-cased in place, so 'a' arrives as 'A'.
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }

        private void CAPTUREOPERATIONALLOG(String operationaltype)
        {
            // Sends one record through OperationalLog.SaveOperationalLog: the screen name, the
            // operation (ADD, MODIFY or CANCEL from the callers here), prefix, reference, invoice,
            // user and machine, eight zero amounts, the gross total, two empty values, then firm,
            // organization and session. It reads the boxes when called, so callers run it before
            // clearing them.
            TRANSPORTMANAGEMENTSOFTWARE.CLASS.OperationalLog.SaveOperationalLog("GENERAL ENTRY", operationaltype, seriesprefix, txtREFERENCENO.Text.Trim().ToString(), txtINVOICENO.Text.Trim().ToString(), userid, 
                mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", txtGROSSAMOUNT.Text.Trim().ToString(), "", "", cmbFIRM.Text.Trim().ToString(), organization, session);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer components along with the form when disposing is true.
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
        /// Builds the controls. The code depends on dgvITEM's column order: 0 remove image, 1
        /// serial, 2 Dr/Cr, 3 head, 4 vehicle, 5 hidden vehicle type, 6 amount, 7 line remark. The
        /// grid also has no new-row placeholder. KeyPreview routes keys to SALEENTRY_KeyDown, the
        /// reference and gross boxes are disabled, chkISLEDGER is hidden, and both popups start
        /// hidden at 475 by 6 until load.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GENERALENTRY));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dgvITEM = new System.Windows.Forms.DataGridView();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            this.txtREFERENCENO = new System.Windows.Forms.TextBox();
            this.txtINVOICENO = new System.Windows.Forms.TextBox();
            this.txtSUPPLIERNAME = new System.Windows.Forms.TextBox();
            this.dateINVOICE = new System.Windows.Forms.DateTimePicker();
            this.cmbENTRYTYPE = new System.Windows.Forms.ComboBox();
            this.txtGROSSAMOUNT = new System.Windows.Forms.TextBox();
            this.txtAMOUNT = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtSUPPLIERID = new System.Windows.Forms.TextBox();
            this.txtVEHICLENO = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.chkSAMEASREF = new System.Windows.Forms.CheckBox();
            this.btnLEDGER = new System.Windows.Forms.Button();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.chkISLEDGER = new System.Windows.Forms.CheckBox();
            this.dateINVENTRY = new System.Windows.Forms.DateTimePicker();
            this.label22 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtERREMARK = new System.Windows.Forms.TextBox();
            this.dgvVehOwnerList = new System.Windows.Forms.DataGridView();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbDBHEAD = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvSupplierList = new System.Windows.Forms.DataGridView();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnADD = new System.Windows.Forms.Button();
            this.pbREFHELP = new System.Windows.Forms.PictureBox();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.Column12 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupplierList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbREFHELP)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1224, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.Text = "CLOSE";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.new_icon;
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "RESET";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new System.Drawing.Size(23, 22);
            this.toolStripAlert.Text = "ALERT";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "PRINT";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(2, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 19);
            this.label1.TabIndex = 3;
            this.label1.Text = "REFERENCE NO.(F1)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(2, 117);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 19);
            this.label2.TabIndex = 4;
            this.label2.Text = "INVOICE NO.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(349, 117);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 19);
            this.label3.TabIndex = 5;
            this.label3.Text = "DATE";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(2, 144);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 19);
            this.label4.TabIndex = 6;
            this.label4.Text = "LEDGER ID";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(2, 213);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 19);
            this.label8.TabIndex = 10;
            this.label8.Text = "TYPE";
            // 
            // dgvITEM
            // 
            this.dgvITEM.AllowUserToAddRows = false;
            this.dgvITEM.AllowUserToDeleteRows = false;
            this.dgvITEM.AllowUserToResizeRows = false;
            this.dgvITEM.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvITEM.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvITEM.ColumnHeadersHeight = 30;
            this.dgvITEM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvITEM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column12,
            this.Column21,
            this.Column2,
            this.Column1,
            this.Column22,
            this.Column3,
            this.Column6,
            this.Column24});
            this.dgvITEM.EnableHeadersVisualStyles = false;
            this.dgvITEM.Location = new System.Drawing.Point(6, 294);
            this.dgvITEM.Name = "dgvITEM";
            this.dgvITEM.RowHeadersWidth = 20;
            this.dgvITEM.Size = new System.Drawing.Size(875, 265);
            this.dgvITEM.TabIndex = 18;
            this.dgvITEM.TabStop = false;
            this.dgvITEM.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvITEM_CellContentClick);
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.AutoSize = true;
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnNEW.ForeColor = System.Drawing.Color.Purple;
            this.rbtnNEW.Location = new System.Drawing.Point(155, 28);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Size = new System.Drawing.Size(62, 23);
            this.rbtnNEW.TabIndex = 1;
            this.rbtnNEW.TabStop = true;
            this.rbtnNEW.Text = "&NEW";
            this.rbtnNEW.UseVisualStyleBackColor = true;
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.AutoSize = true;
            this.rbtnMODIFY.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnMODIFY.ForeColor = System.Drawing.Color.Purple;
            this.rbtnMODIFY.Location = new System.Drawing.Point(245, 28);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Size = new System.Drawing.Size(88, 23);
            this.rbtnMODIFY.TabIndex = 2;
            this.rbtnMODIFY.Text = "&MODIFY";
            this.rbtnMODIFY.UseVisualStyleBackColor = true;
            this.rbtnMODIFY.CheckedChanged += new System.EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.DarkMagenta;
            this.label18.Location = new System.Drawing.Point(994, 446);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 19);
            this.label18.TabIndex = 27;
            this.label18.Text = "AMOUNT";
            // 
            // txtREFERENCENO
            // 
            this.txtREFERENCENO.Enabled = false;
            this.txtREFERENCENO.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtREFERENCENO.Location = new System.Drawing.Point(155, 85);
            this.txtREFERENCENO.MaxLength = 23;
            this.txtREFERENCENO.Name = "txtREFERENCENO";
            this.txtREFERENCENO.Size = new System.Drawing.Size(195, 26);
            this.txtREFERENCENO.TabIndex = 4;
            // 
            // txtINVOICENO
            // 
            this.txtINVOICENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtINVOICENO.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtINVOICENO.Location = new System.Drawing.Point(155, 113);
            this.txtINVOICENO.MaxLength = 23;
            this.txtINVOICENO.Name = "txtINVOICENO";
            this.txtINVOICENO.Size = new System.Drawing.Size(195, 26);
            this.txtINVOICENO.TabIndex = 6;
            this.txtINVOICENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtINVOICENO_KeyPress);
            this.txtINVOICENO.Leave += new System.EventHandler(this.txtINVOICENO_Leave);
            // 
            // txtSUPPLIERNAME
            // 
            this.txtSUPPLIERNAME.BackColor = System.Drawing.Color.Beige;
            this.txtSUPPLIERNAME.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSUPPLIERNAME.Location = new System.Drawing.Point(352, 141);
            this.txtSUPPLIERNAME.MaxLength = 180;
            this.txtSUPPLIERNAME.Name = "txtSUPPLIERNAME";
            this.txtSUPPLIERNAME.Size = new System.Drawing.Size(278, 26);
            this.txtSUPPLIERNAME.TabIndex = 10;
            this.txtSUPPLIERNAME.TabStop = false;
            this.txtSUPPLIERNAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSUPPLIERNAME_KeyDown);
            this.txtSUPPLIERNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSUPPLIERNAME_KeyPress);
            // 
            // dateINVOICE
            // 
            this.dateINVOICE.CustomFormat = "dd/MM/yyyy";
            this.dateINVOICE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateINVOICE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateINVOICE.Location = new System.Drawing.Point(400, 113);
            this.dateINVOICE.Name = "dateINVOICE";
            this.dateINVOICE.Size = new System.Drawing.Size(136, 26);
            this.dateINVOICE.TabIndex = 7;
            // 
            // cmbENTRYTYPE
            // 
            this.cmbENTRYTYPE.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbENTRYTYPE.FormattingEnabled = true;
            this.cmbENTRYTYPE.Items.AddRange(new object[] {
            "Dr",
            "Cr"});
            this.cmbENTRYTYPE.Location = new System.Drawing.Point(6, 235);
            this.cmbENTRYTYPE.Name = "cmbENTRYTYPE";
            this.cmbENTRYTYPE.Size = new System.Drawing.Size(54, 26);
            this.cmbENTRYTYPE.TabIndex = 12;
            this.cmbENTRYTYPE.Text = "Dr";
            this.cmbENTRYTYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbENTRYTYPE_KeyDown);
            this.cmbENTRYTYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbENTRYTYPE_KeyPress);
            // 
            // txtGROSSAMOUNT
            // 
            this.txtGROSSAMOUNT.Enabled = false;
            this.txtGROSSAMOUNT.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGROSSAMOUNT.Location = new System.Drawing.Point(1075, 442);
            this.txtGROSSAMOUNT.MaxLength = 13;
            this.txtGROSSAMOUNT.Name = "txtGROSSAMOUNT";
            this.txtGROSSAMOUNT.Size = new System.Drawing.Size(145, 27);
            this.txtGROSSAMOUNT.TabIndex = 19;
            this.txtGROSSAMOUNT.TabStop = false;
            this.txtGROSSAMOUNT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAMOUNT
            // 
            this.txtAMOUNT.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAMOUNT.Location = new System.Drawing.Point(624, 235);
            this.txtAMOUNT.MaxLength = 12;
            this.txtAMOUNT.Name = "txtAMOUNT";
            this.txtAMOUNT.Size = new System.Drawing.Size(137, 26);
            this.txtAMOUNT.TabIndex = 15;
            this.txtAMOUNT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAMOUNT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAMOUNT_KeyPress);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(689, 213);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(72, 19);
            this.label19.TabIndex = 101;
            this.label19.Text = "AMOUNT";
            // 
            // txtSUPPLIERID
            // 
            this.txtSUPPLIERID.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSUPPLIERID.Location = new System.Drawing.Point(155, 141);
            this.txtSUPPLIERID.MaxLength = 25;
            this.txtSUPPLIERID.Name = "txtSUPPLIERID";
            this.txtSUPPLIERID.Size = new System.Drawing.Size(195, 26);
            this.txtSUPPLIERID.TabIndex = 9;
            this.txtSUPPLIERID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSUPPLIERID_KeyDown);
            this.txtSUPPLIERID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSUPPLIERID_KeyPress);
            this.txtSUPPLIERID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSUPPLIERID_KeyUp);
            this.txtSUPPLIERID.Leave += new System.EventHandler(this.txtSUPPLIERID_Leave);
            this.txtSUPPLIERID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSUPPLIERID_PreviewKeyDown);
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVEHICLENO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHICLENO.Location = new System.Drawing.Point(438, 235);
            this.txtVEHICLENO.MaxLength = 15;
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.Size = new System.Drawing.Size(183, 26);
            this.txtVEHICLENO.TabIndex = 14;
            this.txtVEHICLENO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyDown);
            this.txtVEHICLENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHICLENO_KeyPress);
            this.txtVEHICLENO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVEHICLENO_KeyUp);
            this.txtVEHICLENO.Leave += new System.EventHandler(this.txtVEHICLENO_Leave);
            this.txtVEHICLENO.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtVEHICLENO_PreviewKeyDown);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(434, 213);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(103, 19);
            this.label20.TabIndex = 155;
            this.label20.Text = "VEHICLE NO.";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(2, 59);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(46, 19);
            this.label27.TabIndex = 218;
            this.label27.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFIRM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFIRM.DisplayMember = "City_Name";
            this.cmbFIRM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(155, 56);
            this.cmbFIRM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbFIRM.MaxLength = 110;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(475, 27);
            this.cmbFIRM.TabIndex = 3;
            this.cmbFIRM.ValueMember = "City_Name";
            this.cmbFIRM.TextChanged += new System.EventHandler(this.cmbFIRM_TextChanged);
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // chkSAMEASREF
            // 
            this.chkSAMEASREF.AutoSize = true;
            this.chkSAMEASREF.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkSAMEASREF.ForeColor = System.Drawing.Color.DarkGreen;
            this.chkSAMEASREF.Location = new System.Drawing.Point(390, 91);
            this.chkSAMEASREF.Name = "chkSAMEASREF";
            this.chkSAMEASREF.Size = new System.Drawing.Size(104, 18);
            this.chkSAMEASREF.TabIndex = 5;
            this.chkSAMEASREF.TabStop = false;
            this.chkSAMEASREF.Text = "SAME AS REF.";
            this.chkSAMEASREF.UseVisualStyleBackColor = true;
            this.chkSAMEASREF.CheckedChanged += new System.EventHandler(this.chkSAMEASREF_CheckedChanged);
            // 
            // btnLEDGER
            // 
            this.btnLEDGER.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnLEDGER.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLEDGER.Location = new System.Drawing.Point(632, 140);
            this.btnLEDGER.Name = "btnLEDGER";
            this.btnLEDGER.Size = new System.Drawing.Size(86, 27);
            this.btnLEDGER.TabIndex = 234;
            this.btnLEDGER.TabStop = false;
            this.btnLEDGER.Text = "LEDGER";
            this.btnLEDGER.UseVisualStyleBackColor = false;
            this.btnLEDGER.Click += new System.EventHandler(this.btnLEDGER_Click);
            // 
            // txtREMARK
            // 
            this.txtREMARK.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtREMARK.Location = new System.Drawing.Point(155, 169);
            this.txtREMARK.MaxLength = 55;
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.Size = new System.Drawing.Size(475, 26);
            this.txtREMARK.TabIndex = 11;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(2, 172);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(71, 19);
            this.label21.TabIndex = 236;
            this.label21.Text = "REMARK";
            // 
            // chkISLEDGER
            // 
            this.chkISLEDGER.AutoSize = true;
            this.chkISLEDGER.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.chkISLEDGER.Checked = true;
            this.chkISLEDGER.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkISLEDGER.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkISLEDGER.Location = new System.Drawing.Point(1122, 475);
            this.chkISLEDGER.Name = "chkISLEDGER";
            this.chkISLEDGER.Size = new System.Drawing.Size(98, 22);
            this.chkISLEDGER.TabIndex = 20;
            this.chkISLEDGER.Text = "IS LEDGER";
            this.chkISLEDGER.UseVisualStyleBackColor = false;
            this.chkISLEDGER.Visible = false;
            // 
            // dateINVENTRY
            // 
            this.dateINVENTRY.CustomFormat = "dd/MM/yyyy";
            this.dateINVENTRY.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateINVENTRY.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateINVENTRY.Location = new System.Drawing.Point(651, 113);
            this.dateINVENTRY.Name = "dateINVENTRY";
            this.dateINVENTRY.Size = new System.Drawing.Size(136, 26);
            this.dateINVENTRY.TabIndex = 8;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(542, 117);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(106, 19);
            this.label22.TabIndex = 268;
            this.label22.Text = "DATE(ENTRY)";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(96, 267);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(71, 19);
            this.label24.TabIndex = 270;
            this.label24.Text = "REMARK";
            // 
            // txtERREMARK
            // 
            this.txtERREMARK.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtERREMARK.Location = new System.Drawing.Point(173, 264);
            this.txtERREMARK.MaxLength = 120;
            this.txtERREMARK.Name = "txtERREMARK";
            this.txtERREMARK.Size = new System.Drawing.Size(588, 26);
            this.txtERREMARK.TabIndex = 16;
            // 
            // dgvVehOwnerList
            // 
            this.dgvVehOwnerList.AllowUserToAddRows = false;
            this.dgvVehOwnerList.AllowUserToDeleteRows = false;
            this.dgvVehOwnerList.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVehOwnerList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvVehOwnerList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvVehOwnerList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvVehOwnerList.BackgroundColor = System.Drawing.Color.LavenderBlush;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVehOwnerList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvVehOwnerList.ColumnHeadersHeight = 30;
            this.dgvVehOwnerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVehOwnerList.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvVehOwnerList.EnableHeadersVisualStyles = false;
            this.dgvVehOwnerList.Location = new System.Drawing.Point(546, 32);
            this.dgvVehOwnerList.Name = "dgvVehOwnerList";
            this.dgvVehOwnerList.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVehOwnerList.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvVehOwnerList.RowHeadersWidth = 20;
            this.dgvVehOwnerList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVehOwnerList.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvVehOwnerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVehOwnerList.Size = new System.Drawing.Size(475, 6);
            this.dgvVehOwnerList.TabIndex = 272;
            this.dgvVehOwnerList.Visible = false;
            this.dgvVehOwnerList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvVehOwnerList_DataBindingComplete);
            this.dgvVehOwnerList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvVehOwnerList_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.MediumBlue;
            this.label7.Location = new System.Drawing.Point(59, 213);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(115, 19);
            this.label7.TabIndex = 278;
            this.label7.Text = "DBHEAD TYPE";
            // 
            // cmbDBHEAD
            // 
            this.cmbDBHEAD.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbDBHEAD.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbDBHEAD.DisplayMember = "City_Name";
            this.cmbDBHEAD.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDBHEAD.FormattingEnabled = true;
            this.cmbDBHEAD.Location = new System.Drawing.Point(63, 235);
            this.cmbDBHEAD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbDBHEAD.MaxLength = 45;
            this.cmbDBHEAD.Name = "cmbDBHEAD";
            this.cmbDBHEAD.Size = new System.Drawing.Size(372, 27);
            this.cmbDBHEAD.TabIndex = 13;
            this.cmbDBHEAD.ValueMember = "City_Name";
            this.cmbDBHEAD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbDBHEAD_KeyPress);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.panel1.Location = new System.Drawing.Point(6, 204);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(773, 3);
            this.panel1.TabIndex = 44;
            // 
            // dgvSupplierList
            // 
            this.dgvSupplierList.AllowUserToAddRows = false;
            this.dgvSupplierList.AllowUserToDeleteRows = false;
            this.dgvSupplierList.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSupplierList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvSupplierList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvSupplierList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvSupplierList.BackgroundColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.PaleTurquoise;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSupplierList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvSupplierList.ColumnHeadersHeight = 30;
            this.dgvSupplierList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSupplierList.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgvSupplierList.EnableHeadersVisualStyles = false;
            this.dgvSupplierList.Location = new System.Drawing.Point(546, 44);
            this.dgvSupplierList.Name = "dgvSupplierList";
            this.dgvSupplierList.ReadOnly = true;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSupplierList.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvSupplierList.RowHeadersWidth = 20;
            this.dgvSupplierList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSupplierList.RowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvSupplierList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSupplierList.Size = new System.Drawing.Size(475, 6);
            this.dgvSupplierList.TabIndex = 279;
            this.dgvSupplierList.Visible = false;
            this.dgvSupplierList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvSupplierList_DataBindingComplete);
            this.dgvSupplierList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSupplierList_KeyDown);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "REMOVE";
            this.dataGridViewImageColumn1.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.delete_dgv_icon;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.Width = 60;
            // 
            // btnADD
            // 
            this.btnADD.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnADD.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnADD.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.add;
            this.btnADD.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnADD.Location = new System.Drawing.Point(767, 242);
            this.btnADD.Name = "btnADD";
            this.btnADD.Size = new System.Drawing.Size(78, 48);
            this.btnADD.TabIndex = 17;
            this.btnADD.Text = "ADD";
            this.btnADD.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnADD.UseVisualStyleBackColor = false;
            this.btnADD.Click += new System.EventHandler(this.btnADD_Click);
            // 
            // pbREFHELP
            // 
            this.pbREFHELP.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.help;
            this.pbREFHELP.Location = new System.Drawing.Point(351, 87);
            this.pbREFHELP.Name = "pbREFHELP";
            this.pbREFHELP.Size = new System.Drawing.Size(24, 23);
            this.pbREFHELP.TabIndex = 45;
            this.pbREFHELP.TabStop = false;
            this.pbREFHELP.Click += new System.EventHandler(this.pbREFHELP_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(1136, 507);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 52);
            this.btnCLOSE.TabIndex = 24;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDELETE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDELETE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.delete;
            this.btnDELETE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDELETE.Location = new System.Drawing.Point(1052, 507);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new System.Drawing.Size(85, 52);
            this.btnDELETE.TabIndex = 23;
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDELETE.UseVisualStyleBackColor = false;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRESET.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRESET.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRESET.Location = new System.Drawing.Point(968, 507);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(85, 52);
            this.btnRESET.TabIndex = 22;
            this.btnRESET.Text = "RESET";
            this.btnRESET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSAVE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(884, 507);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(85, 52);
            this.btnSAVE.TabIndex = 21;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // Column12
            // 
            this.Column12.HeaderText = "REMOVE";
            this.Column12.Image = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.delete_dgv_icon;
            this.Column12.Name = "Column12";
            this.Column12.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column12.Width = 60;
            // 
            // Column21
            // 
            this.Column21.HeaderText = "S. NO.";
            this.Column21.Name = "Column21";
            this.Column21.ReadOnly = true;
            this.Column21.Width = 55;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "TYPE";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 45;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "DB HEAD";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 260;
            // 
            // Column22
            // 
            this.Column22.HeaderText = "VEHICLE NO.";
            this.Column22.Name = "Column22";
            this.Column22.ReadOnly = true;
            this.Column22.Width = 95;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "VEHICLE TYPE";
            this.Column3.Name = "Column3";
            this.Column3.Visible = false;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "AMOUNT";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 90;
            // 
            // Column24
            // 
            this.Column24.HeaderText = "REMARK";
            this.Column24.Name = "Column24";
            this.Column24.ReadOnly = true;
            this.Column24.Width = 230;
            // 
            // GENERALENTRY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1224, 562);
            this.Controls.Add(this.dgvSupplierList);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbDBHEAD);
            this.Controls.Add(this.dgvVehOwnerList);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.txtERREMARK);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.dateINVENTRY);
            this.Controls.Add(this.chkISLEDGER);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.btnLEDGER);
            this.Controls.Add(this.chkSAMEASREF);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.txtVEHICLENO);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtSUPPLIERID);
            this.Controls.Add(this.txtAMOUNT);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.btnADD);
            this.Controls.Add(this.pbREFHELP);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtGROSSAMOUNT);
            this.Controls.Add(this.cmbENTRYTYPE);
            this.Controls.Add(this.dateINVOICE);
            this.Controls.Add(this.txtSUPPLIERNAME);
            this.Controls.Add(this.txtINVOICENO);
            this.Controls.Add(this.txtREFERENCENO);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.dgvITEM);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "GENERALENTRY";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GENERAL ENRTY";
            this.Load += new System.EventHandler(this.SALEENTRY_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SALEENTRY_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVehOwnerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupplierList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbREFHELP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// The line grid. It is unbound for new lines and bound to dtPEDETAIL after
        /// PassParticularReference finds stored lines.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvITEM;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnDELETE;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.RadioButton rbtnNEW;
        private System.Windows.Forms.RadioButton rbtnMODIFY;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// Disabled, so its text changes only through code: the series procedures, a loaded entry
        /// or the resets.
        /// </summary>
        private System.Windows.Forms.TextBox txtREFERENCENO;
        private System.Windows.Forms.DateTimePicker dateINVOICE;
        /// <summary>
        /// Offers only Dr and Cr, starts at Dr, and its key handlers block typing.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbENTRYTYPE;
        /// <summary>
        /// Disabled; RECALCULATE writes the two-decimal total here, and the log takes it from here.
        /// </summary>
        private System.Windows.Forms.TextBox txtGROSSAMOUNT;
        private System.Windows.Forms.PictureBox pbREFHELP;
        private System.Windows.Forms.Button btnADD;
        public System.Windows.Forms.TextBox txtSUPPLIERNAME;
        public System.Windows.Forms.TextBox txtINVOICENO;
        private System.Windows.Forms.TextBox txtAMOUNT;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.TextBox txtSUPPLIERID;
        public System.Windows.Forms.TextBox txtVEHICLENO;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.CheckBox chkSAMEASREF;
        private System.Windows.Forms.Button btnLEDGER;
        public System.Windows.Forms.TextBox txtREMARK;
        private System.Windows.Forms.Label label21;
        /// <summary>
        /// Hidden, yet its value is saved as TH_ISLEDGER, loaded back with an entry and set to
        /// checked by every reset.
        /// </summary>
        private System.Windows.Forms.CheckBox chkISLEDGER;
        private System.Windows.Forms.DateTimePicker dateINVENTRY;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label24;
        public System.Windows.Forms.TextBox txtERREMARK;
        /// <summary>
        /// Vehicle popup: column 0 is the vehicle number and column 1 the vehicle type.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvVehOwnerList;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbDBHEAD;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Supplier popup: columns 0, 1, 4 and 7 are read as ledger id, name, party type and state
        /// type.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvSupplierList;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        /// <summary>
        /// Column 0 of dgvITEM, the remove image that dgvITEM_CellContentClick reacts to.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column22;
        /// <summary>
        /// Hidden column 5 holding the vehicle type, which is still saved as TH_VehicleType.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column24;
    }
}
