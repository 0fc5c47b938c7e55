/*
 * Runs a payment voucher entry form: the user picks a sub-firm, a party and optionally a vehicle,
 * enters a payment amount, and splits that amount into settlement lines in dgvSETTMODE, whose
 * total CALCULATESETTAMOUNT keeps in settamount. Saving writes one trip history row of type AS
 * plus one settlement row per grid line. NEW mode inserts these rows; MODIFY mode updates the
 * header and replaces the lines inside one transaction; delete only marks both as cancelled.
 * Public Pass methods let another form load a voucher, a party or a bank ID into the controls. All
 * queries share one connection and one adapter field, and the voucher, balance and series queries
 * are scoped by session, organization and cmbFIRM's text, so Load has to set those before anything
 * else runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;
using TRANSPORTMANAGEMENTSOFTWARE.REPORT;
using TRANSPORTMANAGEMENTSOFTWARE.Properties;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class PAYMENTVOUCHERONE : Form
    {
        /// <summary>
        /// Only used to build the connection string in the constructor; after that the form works
        /// through its own SqlConnection.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Shared by every query in the form. SqlDataAdapter.Fill opens and closes a closed
        /// connection by itself, while the ExecuteNonQuery paths open it explicitly. The finally
        /// blocks close it so the next method finds it closed, because Open on an already open
        /// SqlConnection throws.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Reassigned by many lookups; no method depends on an adapter left here by another method.
        /// </summary>
        SqlDataAdapter da;
        SqlDataAdapter daSETTBILL;
        SqlCommand cmd;
        /// <summary>
        /// Per-query result holders. Each one is replaced with a new DataSet before it is filled,
        /// so results never pile up between calls.
        /// </summary>
        DataSet ds, dsCMPINFO, dsSETTMODE, dsOPNBAL, dsARINFO, dsARPVID, dsSETTBILL, dsSETTINFO, dsBANKNAME;
        /// <summary>
        /// dt is reassigned by GETADVBAL, GETPRINT and both suggestion lookups. A table already
        /// bound to a grid is therefore never refilled in place. dtARSETTLE becomes the settlement
        /// grid's data source when a voucher with lines is loaded.
        /// </summary>
        DataTable dt, dtARSETTLE, dtMENU;
        /// <summary>
        /// One tooltip serves all validation messages. The KeyPress and MouseClick handlers hide it
        /// from the control the user goes back to.
        /// </summary>
        private ToolTip toolTip = new ToolTip();
        bool printimage;
        /// <summary>
        /// date, userlevel, organization, session and the user ids come from the owning LOGIN form
        /// in Load; userid, password and gettype come from DATA. frmdt, todt, partyname and
        /// partycode only carry values into the ledger form.
        /// </summary>
        string userid, password, gettype, userlevel, mname, session,
               organization, date, getcdr, getccr, frmdt, todt, partyname, partycode,
               imagepath;
        /// <summary>
        /// Index of the row just appended to dgvSETTMODE by Rows.Add, used to fill its cells.
        /// </summary>
        int rowSETT;
        /// <summary>
        /// settamount is the running total of the settlement grid's amount column. trAmt and tbAmt
        /// are the debit and credit sums from GETADVBAL. loadeddr is the loaded voucher's own debit
        /// minus credit, and the modify save subtracts it from the balance.
        /// </summary>
        double settamount, trAmt, tbAmt, loadeddr;
        /// <summary>
        /// Both flags start true so Admin and T users keep the modify rights. Load turns them off
        /// for other users unless the permission table grants them.
        /// </summary>
        bool modifypayment = true;
        bool modifypaymentdate = true;
        string helptext = "";
        /// <summary>
        /// Delegate signatures used to hand values to another form's method before that form is
        /// shown.
        /// </summary>
        public delegate void delPassPGB(string strhelp, string bdenb, string bdate, string ssn, string fm);
        /// <summary>
        /// Text of the voucher date picker, passed to the voucher search together with
        /// arreceiptdatenb.
        /// </summary>
        string arreceiptdate = "";
        public delegate void delPassPGBSUBFIRM(string strhelp, string bdenb, string bdate, string ssn, ComboBox sbfm, string fm);
        /// <summary>
        /// Replaced in Load by the ARRECEIPTDATENB and ARRECEIPTDATETOP values from the settings
        /// file.
        /// </summary>
        string arreceiptdatenb = "N";
        string arreceiptdatetop = "N";
        /// <summary>
        /// buid is the logged-in user's id from the LOGIN form; it is stamped as creator, modifier
        /// or canceller. obuid holds the creator id read from a loaded voucher, so a modify writes
        /// the creator back unchanged.
        /// </summary>
        string buid = "";
        string obuid = "";
        string doctorname = "";
        /// <summary>
        /// Party group type saved with the voucher. The clears reset it to Debtor, and GETADVBAL
        /// overwrites it with the opening-balance type.
        /// </summary>
        string pvtype = "Debtor";
        public delegate void delPASSVOUCHERDATA(TextBox voucherno, DateTimePicker voucherdate, string frmtype, string prntformat, string ssn, ComboBox subfm, string fm);
        /// <summary>
        /// Only the exact value Y turns on the save checks: at least one settlement line, and a
        /// settlement total equal to the payment amount. Load replaces these defaults with values
        /// from the settings file.
        /// </summary>
        string checkaronesettmode = "Y";
        string cmparsettamt = "Y";
        public delegate void delPassPV(string strhelp, string ssn, ComboBox sbfm, string fm);
        public delegate void delPASSPVDATA(string hlptxt, TextBox txtid, string ssn, ComboBox sbfm, string fm);
        public delegate void delPASSDATA(string passfrmtext, string fdt, string tdt, string party, string pcode, string dw, string partytype, string ssn, ComboBox sbfm, string fm);
        string dramt = "0.00";
        string cramt = "0.00";
        string sdw = "N";
        /// <summary>
        /// Report file name without its extension. Load overwrites it with APFORMAT, and GETPRINT
        /// and the viewer both use it.
        /// </summary>
        string arreceiptformat = "GA5-AR1";
        string sno = "";
        string bheader = "";
        string bfooter = "";
        /// <summary>
        /// Hold the text True or False, set by cmbSETTMODE_TextChanged. bankinfo decides whether F3
        /// and the bank help picture open the bank search.
        /// </summary>
        string chequeinfo = "False";
        string bankinfo = "False";
        /// <summary>
        /// Series prefix of the voucher. GETCURRASPAYMENTSERIESBIND sets it for a new save, and
        /// PassASPaymentNo sets it from TH_Prefix on load. It is stored with the header and with
        /// every settlement row, and it is sent to the operation log.
        /// </summary>
        string seriesprefix = "";
        /// <summary>
        /// OFFLINE for new vouchers. A loaded voucher's TH_ERTripRemark replaces it, so a modify
        /// writes the stored value back.
        /// </summary>
        string saveviaremark = "OFFLINE";
        /// <summary>
        /// Vehicle type taken from column 1 of the vehicle suggestion list and saved as
        /// TH_VehicleType.
        /// </summary>
        string vehtype = "";
        /// <summary>
        /// Index of the settlement row that matches the entry being added, or -1 when none matches.
        /// btnSETTADD_Click recomputes it on every click.
        /// </summary>
        int settrowindex = -1;
        /// <summary>
        /// Builds the connection before InitializeComponent. Two things are needed before the form
        /// loads: DATA must have been called, and a LOGIN form must be set as Owner, because Load
        /// reads both.
        /// </summary>
        public PAYMENTVOUCHERONE()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Loads voucher p into the form in this order: settlement rows bound to the grid, header
        /// fields from the trip history row, party details, then the balance and loadeddr. The
        /// sub-firm in cmbFIRM, session and organization must match the voucher, since every query
        /// here filters on them.
        /// </summary>
        public void PassASPaymentNo(string p)
        {
            try
            {
                // Clear DataGridView before populating
                dgvSETTMODE.DataSource = null;
                // Rows.Clear throws on a data-bound grid, which is why the line above unbinds it
                // first.
                dgvSETTMODE.Rows.Clear();
                txtPREVBALAMT.Text = "0.00";
                label23.Text = "0.00";
                label9.Text = "0.00";
                obuid = "";
                loadeddr = 0.00;
                saveviaremark = "OFFLINE";
                // Recomputing on the now empty grid resets settamount and label24 to zero, so a
                // lookup that finds nothing leaves no old total behind.
                CALCULATESETTAMOUNT();
                
                // Assign Payment Number
                txtASPAYMENTNO.Text = p;

                // Retrieve Settlement Details
                string query = "select SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK " +
                               "from TELRONO_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                // Only rows with SETTFORM AS SETTLEMENT belong to this form's vouchers. The modify
                // delete and btnDELETE_Click use the same five-key filter.
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@SETTBILLNO", txtASPAYMENTNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@SETTFORM", "AS SETTLEMENT");
                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@FIRM", organization);
                dtARSETTLE = new DataTable();
                da.Fill(dtARSETTLE);

                if (dtARSETTLE.Rows.Count > 0)
                {
                    // The designer's unbound columns are reused. Column 0 stays the REMOVE button,
                    // and columns 1 to 7 are bound by DataPropertyName. Turning off
                    // auto-generation stops the grid from adding its own copies of the seven query
                    // columns beside the designer ones.
                    dgvSETTMODE.AutoGenerateColumns = false;
                    
                        dgvSETTMODE.Columns[1].Name = "SETTBILLMODE";
                        dgvSETTMODE.Columns[1].DataPropertyName = "SETTBILLMODE";
                   
                        dgvSETTMODE.Columns[2].Name = "SETTBILLAMOUNT";
                        dgvSETTMODE.Columns[2].DataPropertyName = "SETTBILLAMOUNT";
                   
                        dgvSETTMODE.Columns[3].Name="SETTCHEQUE";
                        dgvSETTMODE.Columns[3].DataPropertyName = "SETTCHEQUE";
                   
                    
                        dgvSETTMODE.Columns[4].Name="SETTCHEQUEDATE";
                        dgvSETTMODE.Columns[4].DataPropertyName = "SETTCHEQUEDATE";
                   
                    
                        dgvSETTMODE.Columns[5].Name="SETTBANKID";
                        dgvSETTMODE.Columns[5].DataPropertyName = "SETTBANKID";
                  
                   
                        dgvSETTMODE.Columns[6].Name="SETTBANKNAME";
                        dgvSETTMODE.Columns[6].DataPropertyName = "SETTBANKNAME";
                   
                   
                        dgvSETTMODE.Columns[7].Name="SETTREMARK";
                        dgvSETTMODE.Columns[7].DataPropertyName = "SETTREMARK";
                    
                    // From here on the grid is bound, so btnSETTADD_Click adds new lines to
                    // dtARSETTLE instead of calling Rows.Add. A voucher with no settlement rows
                    // leaves the grid unbound.
                    dgvSETTMODE.DataSource = dtARSETTLE;
                }

                // Retrieve Transaction History
                query = "select TH_Prefix,TH_BillToId,TH_PType,TH_VehicleNo,TH_VehicleType,TH_Date,TH_AMOUNT,TH_REMARK,TH_ERTripRemark,TH_Uid from TELRONO_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                // Only the header row with TH_Type AS is read, matching what the save, delete and
                // print paths write and filter on.
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_ARReceiptNo", txtASPAYMENTNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "AS");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsARINFO = new DataSet();
                da.Fill(dsARINFO, "TELRONO_TRIPHISTORY");

                if (dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows.Count > 0)
                {
                    // Assign Transaction details to respective controls
                    seriesprefix = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_Prefix"].ToString();
                    // TH_Date is turned into a string and parsed back with the current culture
                    // before it reaches the picker.
                    dateASPAYMENT.Value = Convert.ToDateTime(dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_Date"].ToString());
                    txtVEHICLENO.Text = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_VehicleNo"].ToString();
                    vehtype = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_VehicleType"].ToString();
                    txtPAYMENTAMOUNT.Text = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_AMOUNT"].ToString();
                    txtREMARK.Text = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_REMARK"].ToString();
                    // Kept so that the modify save writes back the stored value instead of
                    // OFFLINE.
                    saveviaremark = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_ERTripRemark"].ToString();
                    // Creator id of the voucher, written back unchanged as TH_Uid by the modify
                    // save.
                    obuid = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_Uid"].ToString();
                    // Setting the party ID raises txtPVID_TextChanged, which zeroes loadeddr. That
                    // is why loadeddr is worked out only after this assignment and after the
                    // balance lookup.
                    txtPVID.Text = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();

                    // Fetch Party Information
                    query = "select PartyName,MobileNo,GroupType from TELRONO_PARTYMASTER where PartyId=@PartyId";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@PartyId", txtPVID.Text.Trim());
                    dsARPVID = new DataSet();
                    da.Fill(dsARPVID, "TELRONO_PARTYMASTER");

                    if (dsARPVID.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                    {
                        txtPVNAME.Text = dsARPVID.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                        txtPVMOBILENO.Text = dsARPVID.Tables["TELRONO_PARTYMASTER"].Rows[0]["MobileNo"].ToString();
                        // This type is provisional. GETADVBAL, called next, replaces pvtype with
                        // the opening-balance type, or with Debtor when the party has none.
                        pvtype = dsARPVID.Tables["TELRONO_PARTYMASTER"].Rows[0]["GroupType"].ToString();
                    }

                    // Must run after txtPVID is set, because it filters on it. It fills label23,
                    // label9 and txtPREVBALAMT.
                    GETADVBAL();
                    CALCULATESETTAMOUNT();
                    // The balance counts this voucher's own row: TH_DR (settamount) less TH_CR.
                    loadeddr = settamount - (Convert.ToDouble(txtPAYMENTAMOUNT.Text.Trim()) - settamount);
                }

            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }
        /// <summary>
        /// Sets the party ID to p and, when the party master has that ID, fills name, mobile and
        /// group type. It does not refresh the balance, whereas picking from the suggestion list
        /// also calls GETADVBAL.
        /// </summary>
        public void PassPartyCode(string p)
        {
            try
            {
                // Assign Party ID
                txtPVID.Text = p;

                // Retrieve Party details from TELRONO_PARTYMASTER
                string strSql = "select PartyName,MobileNo,GroupType from TELRONO_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(strSql, con);
                da.SelectCommand.Parameters.Add(new SqlParameter("@PartyId", this.txtPVID.Text.Trim()));
                ds = new DataSet();
                // The DataSet table name is only a label. The lines below read the same table
                // first by index and then by that name.
                da.Fill(ds, "TELRONO_PATEINT");

                if (ds.Tables[0].Rows.Count > 0)
                {
                    txtPVNAME.Text = ds.Tables["TELRONO_PATEINT"].Rows[0]["PartyName"].ToString();
                    txtPVMOBILENO.Text = ds.Tables["TELRONO_PATEINT"].Rows[0]["MobileNo"].ToString();
                    pvtype = ds.Tables["TELRONO_PATEINT"].Rows[0]["GroupType"].ToString();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }

        }
        /// <summary>
        /// Setting lblBankId raises lblBankId_TextChanged, which looks up the bank name and shows
        /// it.
        /// </summary>
        public void PassBankCode(string p)
        {
            lblBankId.Text = p;
        }
        /// <summary>
        /// Must be called before the form loads. Load compares gettype, and a null gettype makes
        /// Equals throw. The catch then reports the error, and the permission and layout steps
        /// after it are skipped.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid; password = pwd; gettype = type;
        }
        /// <summary>
        /// Copies the session context from the owner and reads the print and check settings. It
        /// then binds firms and settlement modes, picks the default sub-firm, fetches the next
        /// voucher number, applies the modify rights and sizes the lookup grids.
        /// </summary>
        private void ARSETTLEMENT_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner must be the LOGIN form. Its labels supply the working date, user
                // level, session and user id.
                LOGIN lf = (LOGIN)Owner;
                date = lf.label9.Text;
                userlevel = lf.lbluserlevel.Text;
                // organization is the owner's title after the first ->. Example: MAIN->ABC gives
                // ABC. Without ->, IndexOf returns -1 and the whole title minus its first
                // character is used.
                organization = lf.Text.Substring(lf.Text.IndexOf("->") + 2);
                session = lf.label13.Text;
                buid = lf.lbluid.Text;

                mname = System.Environment.MachineName;
                this.Text = "PAYMENT VOUCHER" + "->" + organization;

                // The settings come from a fixed INI path. APFORMAT names the print report,
                // ARRECEIPTDATENB goes to the voucher search, and CHECKARONESETTMODE and
                // CMPARSETTAMT drive btnSAVE_Click's settlement checks.
                IniFile MyIni = new IniFile("C:\\TMSOFTWAREREPORTS\\SETTING.ini");
                arreceiptformat = MyIni.IniReadValue("SP", "APFORMAT");
                arreceiptdatenb = MyIni.IniReadValue("SP", "ARRECEIPTDATENB");
                arreceiptdatetop = MyIni.IniReadValue("SP", "ARRECEIPTDATETOP");
                checkaronesettmode = MyIni.IniReadValue("SP", "CHECKARONESETTMODE");
                cmparsettamt = MyIni.IniReadValue("SP", "CMPARSETTAMT");


                // session and organization are already set at this point, and that matters.
                // Binding and setting cmbFIRM raise cmbFIRM_TextChanged, which clears the form
                // and, in NEW mode, fetches a voucher number using those values.
                BINDCOMPANY();

                // The first row returned with User_Level T becomes the default sub-firm. With no
                // such row, cmbFIRM stays unselected.
                string strSql = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(strSql, con);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                // Called again once the default sub-firm is set, so the number shown belongs to
                // that sub-firm.
                GETASPAYMENTSERIESBIND();
                SETTMODEBIND();
                

                // Admin and T users skip this block and keep both rights. Other users start with
                // neither. Each permission row named MODIFY PAYMENT or MODIFY PAYMENT DATE sets
                // its flag from IsTrue through bool.Parse, which accepts only True or False in any
                // letter case. A user with no rows keeps both rights off.
                if (!gettype.Equals("Admin") && !gettype.Equals("T"))
                {

                    modifypayment = false;
                    modifypaymentdate = false;

                    string strMENU = "select MenuName,IsActive,IsTrue from TELRONO_USERPERMISSION where UserId=@UserId and MenuName IN ('MODIFY PAYMENT','MODIFY PAYMENT DATE')";
                    da = new SqlDataAdapter(strMENU, con);
                    da.SelectCommand.Parameters.Add(new SqlParameter("@UserId", this.userid));
                    dtMENU = new DataTable();
                    da.Fill(dtMENU);
                    if (dtMENU.Rows.Count > 0)
                    {
                        modifypayment = false;
                        modifypaymentdate = false;
                        foreach (DataRow dr in dtMENU.AsEnumerable())
                        {
                            if (dr["MenuName"].ToString().Equals("MODIFY PAYMENT")) { modifypayment = bool.Parse(dr["IsTrue"].ToString()); }
                            if (dr["MenuName"].ToString().Equals("MODIFY PAYMENT DATE")) { modifypaymentdate = bool.Parse(dr["IsTrue"].ToString()); }
                        }
                    }
                    else
                    {
                        modifypayment = false;
                        modifypaymentdate = false;
                    }
                }
                // Without the modify right the MODIFY button is disabled. Its handler, F1 and the
                // help picture also check modifypayment.
                if (modifypayment == false)
                {
                    rbtnMODIFY.Enabled = false;
                }
                // Without the date right the user cannot change the voucher date from the picker.
                if (modifypaymentdate == false)
                {
                    dateASPAYMENT.Enabled = false;
                }

                // The designer leaves both suggestion grids tiny and hidden. Here they are
                // enlarged and placed just below the party ID and vehicle boxes, so they drop down
                // over the form when shown.
                dgvPaymentList.Size = new System.Drawing.Size(654, 225);
                dgvPaymentList.Location = new System.Drawing.Point(139, 154);
                dgvVehOwnerList.Size = new System.Drawing.Size(654, 390);
                dgvVehOwnerList.Location = new System.Drawing.Point(139, 210);

                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }
        #region -> Function ->
        /// <summary>
        /// Binds every firm name to cmbFIRM and clears the selection. With no rows the combo keeps
        /// whatever list it had.
        /// </summary>
        void BINDCOMPANY()
        {
            try
            {
                string strSql = "select Organization_Name from TELRONO_FIRM";
                da = new SqlDataAdapter(strSql, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "TELRONO_FIRM");
                if (dsCMPINFO.Tables["TELRONO_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["TELRONO_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }
        /// <summary>
        /// Unbinds first, then binds the settlement codes from the settlement master. The selection
        /// is cleared so no mode starts out chosen.
        /// </summary>
        void SETTMODEBIND()
        {
            try
            {
                cmbSETTMODE.DataSource = null;
                string strSql = "select Settlement_Code from TELRONO_SETTLEMENTMASTER";
                da = new SqlDataAdapter(strSql, con);
                dsSETTMODE = new DataSet();
                da.Fill(dsSETTMODE, "TELRONO_SETTLEMENTMASTER");
                if (dsSETTMODE.Tables["TELRONO_SETTLEMENTMASTER"].Rows.Count > 0)
                {
                    cmbSETTMODE.DataSource = dsSETTMODE.Tables["TELRONO_SETTLEMENTMASTER"];
                    cmbSETTMODE.DisplayMember = "Settlement_Code";
                    cmbSETTMODE.SelectedIndex = -1;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString()); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
            finally { con.Close(); }
        }
        void GETASPAYMENTSERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETASPAYMENTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "AS Payment");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtASPAYMENTNO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }
        #endregion

        #region -> Control ->
        /// <summary>
        /// CheckedChanged fires for both the button being checked and the one being unchecked, so
        /// the body runs only for the checked one. It clears grids, party, amounts and the
        /// settlement entry, then fetches a fresh voucher number.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                //PopulateGrid-clear
                dgvPaymentList.DataSource = null;
                dgvPaymentList.Visible = false;
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;


                dgvSETTMODE.DataSource = null;
                dgvSETTMODE.Rows.Clear();
                CALCULATESETTAMOUNT();


                pvtype = "Debtor";
                txtPVID.Text = "";
                txtPVNAME.Text = "";
                txtPVMOBILENO.Text = "";
                txtVEHICLENO.Text = "";
                vehtype = "";
                txtPREVBALAMT.Text = "0.00";
                txtPAYMENTAMOUNT.Text = "0.00";
                label23.Text = "0.00";
                label9.Text = "0.00";
                cmbSETTMODE.Text = "";
                // The amount box ends up empty here rather than 0.00. txtPAYMENTAMOUNT_Leave puts
                // 0.00 back once focus leaves the box.
                txtPAYMENTAMOUNT.Text = "";
                txtREMARK.Text = "";
                // The DateTimePicker Text setter parses this string with the current culture, so
                // today's date lands correctly only where that culture reads the day first.
                dateASPAYMENT.Text = DateTime.Now.ToString("dd/MM/yyyy");

                GETASPAYMENTSERIESBIND();
                cmbFIRM.Focus();
            }
        }
        /// <summary>
        /// Acts only when MODIFY becomes checked and the user holds the modify right. It empties
        /// the voucher number and the rest of the form so that a voucher can be picked through F1
        /// or the help picture.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true && modifypayment == true)
            {
                //PopulateGrid-clear
                dgvPaymentList.DataSource = null;
                dgvPaymentList.Visible = false;
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;


                dgvSETTMODE.DataSource = null;
                dgvSETTMODE.Rows.Clear();
                CALCULATESETTAMOUNT();


                pvtype = "Debtor";
                txtASPAYMENTNO.Text = "";
                txtPREVBALAMT.Text = "0.00";
                txtPAYMENTAMOUNT.Text = "0.00";
                label23.Text = "0.00";
                label9.Text = "0.00";
                txtPVID.Text = "";
                txtPVNAME.Text = "";
                txtPVMOBILENO.Text = "";
                txtVEHICLENO.Text = "";
                vehtype = "";
                txtREMARK.Text = "";
                cmbSETTMODE.Text = "";
                cmbFIRM.Focus();
            }
        }
        /// <summary>
        /// Lets through digits, control keys such as Backspace, and a single decimal point.
        /// Example: typing . into 12.5 is rejected, and so is any letter.
        /// </summary>
        private void txtPAYMENTAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtPAYMENTAMOUNT);
            // checks to make sure only 1 decimal is allowed
            if (e.KeyChar == '.')
            {
                if (txtPAYMENTAMOUNT.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            // allows digits, control keys and decimal
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Does the same reset as btnRESET_Click: unbinds the grids before clearing rows, clears
        /// party, amounts and settlement entry, and fetches a new number only in NEW mode. Clearing
        /// lblBankId also clears the bank name through its TextChanged handler.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            //PopulateGrid-clear
            dgvPaymentList.DataSource = null;
            dgvPaymentList.Visible = false;
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;


            dgvSETTMODE.DataSource = null;
            dgvSETTMODE.Rows.Clear();

            txtPVNAME.Text = "";
            txtPVMOBILENO.Text = "";
            txtVEHICLENO.Text = "";
            vehtype = "";
            txtPAYMENTAMOUNT.Text = "0.00";
            txtPREVBALAMT.Text = "0.00";
            label23.Text = "0.00";
            label9.Text = "0.00";
            txtREMARK.Text = "";
            cmbSETTMODE.Text = "";
            txtSETTAMOUNT.Text = "";
            txtSETTREMARK.Text = "";
            lblBankId.Text = "";
            label6.Text = "ADVANCE AMOUNT";
            settamount = 0;
            label24.Text = "(0.00)";
            txtASPAYMENTNO.Text = "";
            txtPVID.Text = "";
            dateASPAYMENT.Text = DateTime.Now.ToString("dd/MM/yyyy");

            if (rbtnNEW.Checked == true)
            {
                GETASPAYMENTSERIESBIND();
            }
            CALCULATESETTAMOUNT();
            cmbFIRM.Focus();
        }
        /// <summary>
        /// Only digits and control keys reach the mobile number box.
        /// </summary>
        private void txtPVMOBILENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            { e.Handled = true; }
        }
        /// <summary>
        /// Hides a validation tooltip once the user types into the mode box again.
        /// </summary>
        private void cmbSETTMODE_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(cmbSETTMODE);
        }
        /// <summary>
        /// Opens the payment history form. It passes the party ID text box itself rather than its
        /// text, along with the session, the sub-firm combo and the firm.
        /// </summary>
        private void btnARH_Click(object sender, EventArgs e)
        {
            helptext = "AS Payment Voucher History(ONE)";
            PAYMENTVOUCHERHISTORY ARH = new PAYMENTVOUCHERHISTORY(this);
            delPASSPVDATA pvdata = new delPASSPVDATA(ARH.PVDATA);
            pvdata(helptext, this.txtPVID, session, this.cmbFIRM, organization);
            ARH.Show();
        }
        /// <summary>
        /// Opens the party ledger for a single day: from and to are both the voucher date's text.
        /// It also passes name, ID, the flag N and pvtype.
        /// </summary>
        private void btnLEDGER_Click(object sender, EventArgs e)
        {
            frmdt = dateASPAYMENT.Text;
            todt = dateASPAYMENT.Text;
            partyname = txtPVNAME.Text;
            partycode = txtPVID.Text.Trim();
            sdw = "N";
            PARTYOUTSTANDINGLEDGERFORM OLF = new PARTYOUTSTANDINGLEDGERFORM(this);
            delPASSDATA passdata = new delPASSDATA(OLF.DATA);
            passdata("PAYMENT VOUCHER(ONE)", frmdt, todt, partyname, partycode, sdw, pvtype, session, cmbFIRM, organization);
            OLF.Show();
        }
        /// <summary>
        /// Keeps the amount box from being left empty, because the add and save checks convert it
        /// to a number.
        /// </summary>
        private void txtPAYMENTAMOUNT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPAYMENTAMOUNT.Text.Trim()))
            {
                txtPAYMENTAMOUNT.Text = "0.00";
            }
        }
        private void cmbSETTMODE_MouseClick(object sender, MouseEventArgs e)
        {
            toolTip.Hide(cmbSETTMODE);
        }
        /// <summary>
        /// Same filter as the payment amount box: digits, control keys and one decimal point.
        /// </summary>
        private void txtSETTAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtSETTAMOUNT);
            // checks to make sure only 1 decimal is allowed
            if (e.KeyChar == '.')
            {
                if (txtSETTAMOUNT.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            // allows digits, control keys and decimal
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Any change to the party ID drops the loaded voucher's own debit minus credit, since
        /// another party's balance does not contain that voucher. Loading a voucher passes through
        /// here too when it sets the ID.
        /// </summary>
        private void txtPVID_TextChanged(object sender, EventArgs e)
        {
            loadeddr = 0.00;
        }
        /// <summary>
        /// Works out the party's position for the current session, sub-firm and firm. It uses the
        /// active opening balance and every non-deleted trip history row that carries a receipt
        /// number, shows the totals in label23 and label9, and puts the balance in txtPREVBALAMT.
        /// </summary>
        void GETADVBAL()
            {

            try
            {
                trAmt = 0.0;
                tbAmt = 0.0;

                string strSql = "select OpnType,OpnDebit,OpnCredit from TELRONO_POPNBAL where OpnPCode=@OpnPCode and OpnActive=@OpnActive and OpnSession=@OpnSession and OpnSubFirm=@OpnSubFirm and OpnFirm=@OpnFirm";
                da = new SqlDataAdapter(strSql, con);
                da.SelectCommand.Parameters.AddWithValue("@OpnPCode", this.txtPVID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@OpnActive", "Active");
                da.SelectCommand.Parameters.AddWithValue("@OpnSession", session);
                da.SelectCommand.Parameters.AddWithValue("@OpnSubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@OpnFirm", organization);
                dsOPNBAL = new DataSet();
                da.Fill(dsOPNBAL, "TELRONO_POPNBAL");

                // Only the first opening-balance row is read. An empty debit or credit counts as
                // 0.00.
                if (dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows.Count > 0)
                {
                    pvtype = dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows[0]["OpnType"].ToString();

                    if (string.IsNullOrEmpty(dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows[0]["OpnDebit"].ToString()))
                    {
                        dramt = "0.00";
                    }
                    else { dramt = dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows[0]["OpnDebit"].ToString(); }

                    if (string.IsNullOrEmpty(dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows[0]["OpnCredit"].ToString()))
                    {
                        cramt = "0.00";
                    }
                    else { cramt = dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows[0]["OpnCredit"].ToString(); }

                }
                else { dramt = "0.00"; cramt = "0.00"; pvtype = "Debtor"; }
                // With no opening-balance row, the type falls back to Debtor and both opening
                // amounts to zero. This query skips rows with status D, which btnDELETE_Click
                // sets, and rows with no receipt number.
                string sqlstr = "select TH_DR,TH_CR from TELRONO_TRIPHISTORY where TH_BillToId=@TH_BillToId and NULLIF(TH_ARReceiptNo, '') IS NOT NULL and TH_THStatus<>@TH_THStatus and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(sqlstr, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_BillToId", txtPVID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);

                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.AsEnumerable())
                    {
                        getcdr = dr["TH_DR"].ToString(); getccr = dr["TH_CR"].ToString();
                        trAmt += Convert.ToDouble(getcdr); tbAmt += Convert.ToDouble(getccr);
                    }
                    // label23 sits beside the Total Payment caption and label9 beside Total Bill
                    // Amount.
                    label23.Text = trAmt.ToString("0.00");
                    label9.Text = tbAmt.ToString("0.00");
                    // Balance = debits + opening credit - credits - opening debit. Example: debits
                    // 3000, credits 1000, opening credit 500 and opening debit 0 give 3000 + 500 -
                    // 1000 - 0 = 2500.00.
                    txtPREVBALAMT.Text = ((trAmt + Convert.ToDouble(cramt)) - tbAmt - Convert.ToDouble(dramt)).ToString("0.00");

                    // A minus sign changes the caption to BALANCE AMOUNT. A zero or positive
                    // result leaves the caption as it was; the reset paths set it back to ADVANCE
                    // AMOUNT.
                    if (txtPREVBALAMT.Text.Trim().Contains("-"))
                    {
                        label6.Text = "BALANCE AMOUNT";
                    }
                }
                else
                {
                    // With no history rows, the balance is just opening credit minus opening
                    // debit, and the payment amount is reset to 0.00.
                    label23.Text = trAmt.ToString("0.00");
                    label9.Text = tbAmt.ToString("0.00");
                    txtPREVBALAMT.Text = ((trAmt + Convert.ToDouble(cramt)) - tbAmt - Convert.ToDouble(dramt)).ToString("0.00");
                    txtPAYMENTAMOUNT.Text = "0.00";
                    label6.Text = "ADVANCE AMOUNT";
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
            }
        /// <summary>
        /// Opens the voucher search only in MODIFY mode and only for a user with the modify right.
        /// It passes the ARRECEIPTDATENB setting and the picker's date text, and makes this form
        /// the search window's owner.
        /// </summary>
        private void pbBILLHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true && modifypayment == true)
            {
                helptext = "AS Payment Profile(ONE)";
                arreceiptdate = dateASPAYMENT.Text;
                SEARCHFORM OBJSF = new SEARCHFORM(this);
                delPassPGBSUBFIRM pgbsubfirm = new delPassPGBSUBFIRM(OBJSF.TXTPGBSUBFMDATA);
                pgbsubfirm(helptext, arreceiptdatenb, arreceiptdate, session, cmbFIRM, organization);
                OBJSF.Owner = this; OBJSF.Show();
            }
        }
        /// <summary>
        /// Adds one settlement line from the entry fields, or replaces an existing one, then
        /// updates settamount. A line counts as the same when mode, cheque number and bank ID all
        /// match; its values are then overwritten, not added to. Example: with Cash 500 listed,
        /// adding Cash 300 with no cheque or bank leaves one Cash line of 300 and a total of
        /// 300.00.
        /// </summary>
        private void btnSETTADD_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPAYMENTAMOUNT.Text.Trim())) { toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("RECEIPT AMOUNT SHOULDN'T EMPTY", this.txtPAYMENTAMOUNT); txtPAYMENTAMOUNT.Focus(); return; }
            if (txtPAYMENTAMOUNT.Text.Trim() == "." || Convert.ToDouble(txtPAYMENTAMOUNT.Text.Trim()) <= 0) { toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("RECEIPT AMOUNT SHOULD BE GREATER THAN 0", this.txtPAYMENTAMOUNT); txtPAYMENTAMOUNT.Focus(); return; }
            if (string.IsNullOrEmpty(cmbSETTMODE.Text.Trim())) { toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("SETTLEMENT MODE SHOULDN'T EMPTY", this.cmbSETTMODE); cmbSETTMODE.Focus(); return; }
            // The settlement amount is checked only for presence; zero passes.
            if (string.IsNullOrEmpty(txtSETTAMOUNT.Text.Trim()) || txtSETTAMOUNT.Text.Trim() == ".") { toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("SETT. AMOUNT SHOULDN'T EMPTY", this.txtSETTAMOUNT); txtSETTAMOUNT.Focus(); return; }

            settrowindex = -1;
            // Scans every row, and when several rows match, the last one wins.
            foreach (DataGridViewRow row in dgvSETTMODE.Rows)
            {
                if (row.Cells[1].FormattedValue.ToString().Equals(cmbSETTMODE.Text.Trim())
                    && row.Cells[3].FormattedValue.ToString().Equals(txtCHEQUE.Text.Trim())
                    && row.Cells[5].FormattedValue.ToString().Equals(lblBankId.Text.Trim()))
                {
                    settrowindex = row.Index;
                }
            }

            if (rbtnNEW.Checked == true)
            {
                // In NEW mode the grid is never bound, so lines go straight into its Rows
                // collection.
                if (settrowindex == -1)
                {
                    //ADD
                    dgvSETTMODE.Rows.Add();
                    rowSETT = dgvSETTMODE.Rows.Count - 1;
                    dgvSETTMODE[1, rowSETT].Value = cmbSETTMODE.Text.Trim();
                    dgvSETTMODE[2, rowSETT].Value = txtSETTAMOUNT.Text.Trim();
                    dgvSETTMODE[3, rowSETT].Value = txtCHEQUE.Text.Trim();
                    dgvSETTMODE[4, rowSETT].Value = dateCHEQUE.Text;
                    dgvSETTMODE[5, rowSETT].Value = lblBankId.Text.Trim();
                    dgvSETTMODE[6, rowSETT].Value = txtBANKNAME.Text.Trim();
                    dgvSETTMODE[7, rowSETT].Value = txtSETTREMARK.Text.Trim();

                    CALCULATESETTAMOUNT();
                    // Clearing the mode raises cmbSETTMODE_TextChanged; when no settlement master
                    // row matches the empty text, that handler disables and clears the cheque and
                    // bank fields. Cheque date and remark stay as they are for the next line.
                    cmbSETTMODE.Text = ""; txtSETTAMOUNT.Text = "";
                    cmbSETTMODE.Focus();
                }
                else
                {
                    //UPDATE
                    dgvSETTMODE[1, settrowindex].Value = cmbSETTMODE.Text.Trim();
                    dgvSETTMODE[2, settrowindex].Value = txtSETTAMOUNT.Text.Trim();
                    dgvSETTMODE[3, settrowindex].Value = txtCHEQUE.Text.Trim();
                    dgvSETTMODE[4, settrowindex].Value = dateCHEQUE.Text;
                    dgvSETTMODE[5, settrowindex].Value = lblBankId.Text.Trim();
                    dgvSETTMODE[6, settrowindex].Value = txtBANKNAME.Text.Trim();
                    dgvSETTMODE[7, settrowindex].Value = txtSETTREMARK.Text.Trim();

                    CALCULATESETTAMOUNT();
                    cmbSETTMODE.Text = ""; txtSETTAMOUNT.Text = "";
                    cmbSETTMODE.Focus();
                }
            }
            else
            {
                // In MODIFY mode the grid may be bound to dtARSETTLE. An unbound grid takes
                // Rows.Add. A bound grid throws on Rows.Add, so new lines go into the bound
                // DataTable instead.
                if (settrowindex == -1)
                {
                    if (dgvSETTMODE.DataSource == null)
                    {
                        if (settrowindex == -1)
                        {
                            //ADD
                            dgvSETTMODE.Rows.Add();
                            rowSETT = dgvSETTMODE.Rows.Count - 1;
                            dgvSETTMODE[1, rowSETT].Value = cmbSETTMODE.Text.Trim();
                            dgvSETTMODE[2, rowSETT].Value = txtSETTAMOUNT.Text.Trim();
                            dgvSETTMODE[3, rowSETT].Value = txtCHEQUE.Text.Trim();
                            dgvSETTMODE[4, rowSETT].Value = dateCHEQUE.Text;
                            dgvSETTMODE[5, rowSETT].Value = lblBankId.Text.Trim();
                            dgvSETTMODE[6, rowSETT].Value = txtBANKNAME.Text.Trim();
                            dgvSETTMODE[7, rowSETT].Value = txtSETTREMARK.Text.Trim();

                            CALCULATESETTAMOUNT();
                            cmbSETTMODE.Text = ""; txtSETTAMOUNT.Text = "";
                            cmbSETTMODE.Focus();
                        }
                        else
                        {
                            //UPDATE
                            dgvSETTMODE[1, settrowindex].Value = cmbSETTMODE.Text.Trim();
                            dgvSETTMODE[2, settrowindex].Value = txtSETTAMOUNT.Text.Trim();
                            dgvSETTMODE[3, settrowindex].Value = txtCHEQUE.Text.Trim();
                            dgvSETTMODE[4, settrowindex].Value = dateCHEQUE.Text;
                            dgvSETTMODE[5, settrowindex].Value = lblBankId.Text.Trim();
                            dgvSETTMODE[6, settrowindex].Value = txtBANKNAME.Text.Trim();
                            dgvSETTMODE[7, settrowindex].Value = txtSETTREMARK.Text.Trim();

                            CALCULATESETTAMOUNT();
                            cmbSETTMODE.Text = ""; txtSETTAMOUNT.Text = "";
                            cmbSETTMODE.Focus();
                        }
                    }
                    else
                    {
                        // This local dt hides the field of the same name. It is the table loaded
                        // in PassASPaymentNo, and its column names match the bound
                        // DataPropertyName values.
                        DataTable dt = this.dgvSETTMODE.DataSource as DataTable;
                        DataRow rw = dt.NewRow();
                        rw["SETTBILLMODE"] = cmbSETTMODE.Text.Trim();
                        rw["SETTBILLAMOUNT"] = txtSETTAMOUNT.Text.Trim();
                        rw["SETTCHEQUE"] = txtCHEQUE.Text.Trim();
                        rw["SETTCHEQUEDATE"] = dateCHEQUE.Text;
                        rw["SETTBANKID"] = lblBankId.Text.Trim();
                        rw["SETTBANKNAME"] = txtBANKNAME.Text.Trim();
                        rw["SETTREMARK"] = txtSETTREMARK.Text.Trim();

                        dt.Rows.Add(rw);
                        CALCULATESETTAMOUNT();
                        cmbSETTMODE.Text = ""; txtSETTAMOUNT.Text = "";
                        cmbSETTMODE.Focus();
                    }
                }
                else
                {

                    // An existing line is overwritten cell by cell, using the same column order as
                    // the add path.
                    dgvSETTMODE[1, settrowindex].Value = cmbSETTMODE.Text.Trim();
                    dgvSETTMODE[2, settrowindex].Value = txtSETTAMOUNT.Text.Trim();
                    dgvSETTMODE[3, settrowindex].Value = txtCHEQUE.Text.Trim();
                    dgvSETTMODE[4, settrowindex].Value = dateCHEQUE.Text;
                    dgvSETTMODE[5, settrowindex].Value = lblBankId.Text.Trim();
                    dgvSETTMODE[6, settrowindex].Value = txtBANKNAME.Text.Trim();
                    dgvSETTMODE[7, settrowindex].Value = txtSETTREMARK.Text.Trim();

                    CALCULATESETTAMOUNT();
                    cmbSETTMODE.Text = ""; txtSETTAMOUNT.Text = "";
                    cmbSETTMODE.Focus();
                }
            }
        }
        /// <summary>
        /// Adds up the formatted amount column of every grid row into settamount and shows the
        /// total in label24 in brackets. Example: lines of 500 and 250.5 give (750.50), and an
        /// empty grid gives (0.00). Each amount must parse as a number in the current culture.
        /// </summary>
        void CALCULATESETTAMOUNT()
        {
            settamount = 0;
            for (int i = 0; i < dgvSETTMODE.Rows.Count; i++)
            {
                settamount += Convert.ToDouble(dgvSETTMODE.Rows[i].Cells[2].FormattedValue);
            }
            label24.Text = "(" + settamount.ToString("0.00") + ")";
        }
        /// <summary>
        /// Runs at save time for a new voucher. The procedure returns the prefix and the number
        /// separately; the prefix goes to seriesprefix, and the number box is replaced by prefix
        /// plus number, which is what gets stored. On error the message is shown and the box keeps
        /// its previous text.
        /// </summary>
        void GETCURRASPAYMENTSERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRASPAYMENTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "AS Payment");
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
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtASPAYMENTNO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }
        string PVIDEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtPVID.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException) { return "Does Not Exist"; }
            catch (Exception) { return "Does Not Exist"; }
            finally { con.Close(); }
        }
        /// <summary>
        /// Checks in this order: voucher number; amount present and above zero; party ID present
        /// and known; at least one settlement line when CHECKARONESETTMODE is Y; settlement total
        /// equal to the amount at two decimals when CMPARSETTAMT is Y. The first failure shows its
        /// message and nothing is written. Otherwise NEW inserts and MODIFY updates, each followed
        /// by the log, an optional print and a full reset.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            //Insert
            try
            {
                if (string.IsNullOrEmpty(txtASPAYMENTNO.Text.Trim())) { toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("AS PAYMENT NO. SHOULDN'T EMPTY", this.txtASPAYMENTNO); txtASPAYMENTNO.Focus(); }
                else if (string.IsNullOrEmpty(txtPAYMENTAMOUNT.Text.Trim())) { toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("PAYMENT AMOUNT SHOULDN'T EMPTY", this.txtPAYMENTAMOUNT); txtPAYMENTAMOUNT.Focus(); return; }
                else if (Convert.ToDouble(txtPAYMENTAMOUNT.Text.Trim()) <= 0) { toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("PAYMENT AMOUNT SHOULD BE GREATER THAN 0", this.txtPAYMENTAMOUNT); txtPAYMENTAMOUNT.Focus(); return; }
                else if (string.IsNullOrEmpty(txtPVID.Text.Trim())) { toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("PARTY ID SHOULDN'T EMPTY", this.txtPVID); txtPVID.Focus(); }
                else if (PVIDEXIST().Equals("Does Not Exist")) { toolTip.ToolTipTitle = "WRONG INPUT"; toolTip.Show("PARTY ID DOESN'T EXIST", this.txtPVID); dgvPaymentList.DataSource = null; dgvPaymentList.Visible = false; txtPVID.Focus(); txtPVID.Select(0, txtPVID.Text.Trim().ToString().Length); }
                else if (checkaronesettmode == "Y" && dgvSETTMODE.Rows.Count <= 0) { MessageBox.Show("MUST BE ONE SETTLEMENT MODE IN A AS PAYMENT"); cmbSETTMODE.Focus(); }
                else if (cmparsettamt == "Y" && Math.Round(settamount, 2) != Math.Round(Convert.ToDouble(txtPAYMENTAMOUNT.Text.Trim()), 2)) { MessageBox.Show("SETTLEMENT AMOUNT SHOULD BE EQUAL TO PAYMENT AMOUNT"); cmbSETTMODE.Focus(); }
                else
                {
                    if (rbtnNEW.Checked == true)
                    {
                        // Fetches the final prefixed number before the insert, because the header
                        // and every settlement row store it.
                        GETCURRASPAYMENTSERIESBIND();
                        var insertQuery = "insert into TELRONO_TRIPHISTORY(TH_Prefix,TH_ARReceiptNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_PType,TH_BillToName,TH_VehicleNo,TH_VehicleType,TH_AMOUNT,TH_PREVBALAMOUNT,TH_DR,TH_CR,TH_REMARK,TH_ERTripRemark,TH_THStatus,TH_Uid,TH_TripType,TH_Type,Session,SubFirm,Firm)" +
                                          "values(@TH_Prefix,@TH_ARReceiptNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_PType,@TH_BillToName,@TH_VehicleNo,@TH_VehicleType,@TH_AMOUNT,@TH_PREVBALAMOUNT,@TH_DR,@TH_CR,@TH_REMARK,@TH_ERTripRemark,@TH_THStatus,@TH_Uid,@TH_TripType,@TH_Type,@Session,@SubFirm,@Firm)";
                        cmd = new SqlCommand(insertQuery, con);
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtASPAYMENTNO.Text.Trim());
                        // The picker's date is used. Grid cell dates in this form are still parsed
                        // with the current culture, which must accept day-first dates.
                        cmd.Parameters.AddWithValue("@TH_Date", dateASPAYMENT.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateASPAYMENT.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtPVID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtPVNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", vehtype);
                        // Amount and previous balance are sent as the text shown on screen. TH_DR
                        // is the settled total and TH_CR the unsettled rest. Example: an amount of
                        // 1000 with 800 settled stores DR 800 and CR 200; when the two totals are
                        // exactly equal, CR is 0.
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", txtPAYMENTAMOUNT.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PREVBALAMOUNT", txtPREVBALAMT.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_DR", settamount);
                        cmd.Parameters.AddWithValue("@TH_CR", (Convert.ToDouble(txtPAYMENTAMOUNT.Text.Trim()) - settamount));
                        cmd.Parameters.AddWithValue("@TH_REMARK", txtREMARK.Text.Trim());
                        // New vouchers get OFFLINE, status C, trip type PAYMENT and type AS.
                        // TH_Type AS is what the load, modify, delete and print queries filter on.
                        cmd.Parameters.AddWithValue("@TH_ERTripRemark", "OFFLINE");
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@TH_Uid", buid);
                        cmd.Parameters.AddWithValue("@TH_TripType", "PAYMENT");
                        cmd.Parameters.AddWithValue("@TH_Type", "AS");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Writes one settlement row per grid line, each carrying the voucher's
                        // prefix, number, party, party type and date. SETTFORM AS SETTLEMENT ties
                        // these rows to this form.
                        for (int i = 0; i < dgvSETTMODE.Rows.Count; i++)
                        {
                            var insertQuery1 = "insert into TELRONO_SETTBILLMASTER(SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLPREFIX,SETTBILLNO,SETTBILLPVID,SETTBILLPVTYPE,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM)" +
                                               "values(@SETTDBTYPE,@SETTDBHEAD,@SETTFORM,@SETTBILLPREFIX,@SETTBILLNO,@SETTBILLPVID,@SETTBILLPVTYPE,@SETTBILLDATE,@SETTBILLMODE,@SETTBILLAMOUNT,@SETTCHEQUE,@SETTCHEQUEDATE,@SETTBANKID,@SETTBANKNAME,@SETTREMARK,@SETTBILLSTATUS,@SESSION,@SUBFIRM,@FIRM)";
                            cmd = new SqlCommand(insertQuery1, con);
                            cmd.Parameters.AddWithValue("@SETTDBTYPE", "PAYMENT");
                            cmd.Parameters.AddWithValue("@SETTDBHEAD", "AS PAYMENT");
                            cmd.Parameters.AddWithValue("@SETTFORM", "AS SETTLEMENT");
                            cmd.Parameters.AddWithValue("@SETTBILLPREFIX", seriesprefix);
                            cmd.Parameters.AddWithValue("@SETTBILLNO", txtASPAYMENTNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLPVID", txtPVID.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLPVTYPE", pvtype);
                            cmd.Parameters.AddWithValue("@SETTBILLDATE", dateASPAYMENT.Value.Date);
                            cmd.Parameters.AddWithValue("@SETTBILLMODE", dgvSETTMODE.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBILLAMOUNT", dgvSETTMODE.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTCHEQUE", dgvSETTMODE.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTCHEQUEDATE", Convert.ToDateTime(dgvSETTMODE.Rows[i].Cells[4].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@SETTBANKID", dgvSETTMODE.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBANKNAME", dgvSETTMODE.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTREMARK", dgvSETTMODE.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "COMPLETED");
                            cmd.Parameters.AddWithValue("@SESSION", session);
                            cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@FIRM", organization);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // Logging and printing run before the reset below, because both read the
                        // voucher number, date and amount from the controls.
                        this.CAPTUREOPERATIONALLOG("ADD");
                        MessageBox.Show("AS PAYMENT SAVED SUCCESSFULLY");
                        if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) { GETPRINT(); }
                        //Clear
                        dgvPaymentList.DataSource = null;
                        dgvPaymentList.Visible = false;
                        dgvVehOwnerList.DataSource = null;
                        dgvVehOwnerList.Visible = false;


                        // The grid is unbound in NEW mode, so Rows.Clear needs no unbinding here.
                        dgvSETTMODE.Rows.Clear();

                        txtPVNAME.Text = "";
                        txtPVMOBILENO.Text = "";
                        txtVEHICLENO.Text = "";
                        vehtype = "";
                        txtPAYMENTAMOUNT.Text = "0.00";
                        txtPREVBALAMT.Text = "0.00";
                        label23.Text = "0.00";
                        label9.Text = "0.00";
                        txtREMARK.Text = "";
                        cmbSETTMODE.Text = "";
                        txtSETTAMOUNT.Text = "";
                        txtSETTREMARK.Text = "";
                        label6.Text = "ADVANCE AMOUNT";
                        settamount = 0;
                        label24.Text = "(0.00)";
                        txtASPAYMENTNO.Text = "";
                        txtPVID.Text = "";
                        dateASPAYMENT.Text = DateTime.Now.ToString("dd/MM/yyyy");
                        // After a NEW save this fetches the number for the next voucher.
                        if (rbtnNEW.Checked == true) { GETASPAYMENTSERIESBIND(); }
                        cmbFIRM.Focus();
                    }
                    // This is a separate if, not an else; the radio buttons exclude each other, so
                    // only one of the two branches runs.
                    if (rbtnMODIFY.Checked == true)
                    {
                        //Update
                        var updateQuery = "update TELRONO_TRIPHISTORY set TH_Date=@TH_Date,TH_ENTRYDATE=@TH_ENTRYDATE,TH_BillToId=@TH_BillToId,TH_PType=@TH_PType,TH_BillToName=@TH_BillToName,TH_VehicleNo=@TH_VehicleNo,TH_VehicleType=@TH_VehicleType,TH_AMOUNT=@TH_AMOUNT,TH_PREVBALAMOUNT=@TH_PREVBALAMOUNT,TH_DR=@TH_DR,TH_CR=@TH_CR,TH_REMARK=@TH_REMARK,TH_ERTripRemark=@TH_ERTripRemark,TH_THStatus=@TH_THStatus,TH_Uid=@TH_Uid,TH_MUid=@TH_MUid where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        // Header, delete and re-inserts run in one transaction. Closing the
                        // connection before Commit rolls it back.
                        con.Open();
                        SqlTransaction tran = con.BeginTransaction();
                        cmd = new SqlCommand(updateQuery, con, tran);
                        cmd.Parameters.AddWithValue("@TH_Date", dateASPAYMENT.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateASPAYMENT.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtPVID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtPVNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", vehtype);
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", txtPAYMENTAMOUNT.Text.Trim());
                        // Subtracts the loaded voucher's own debit minus credit from the balance
                        // shown. Example: a balance of 2500 that includes this voucher, loaded
                        // with DR 1000 and CR 0, stores 2500 - 1000 = 1500.00.
                        cmd.Parameters.AddWithValue("@TH_PREVBALAMOUNT", (Convert.ToDouble(txtPREVBALAMT.Text.Trim()) - loadeddr).ToString("0.00"));
                        cmd.Parameters.AddWithValue("@TH_DR", settamount);
                        cmd.Parameters.AddWithValue("@TH_CR", (Convert.ToDouble(txtPAYMENTAMOUNT.Text.Trim()) - settamount));
                        cmd.Parameters.AddWithValue("@TH_REMARK", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_ERTripRemark", saveviaremark);
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        // TH_Uid keeps the creator read at load, while TH_MUid records the current
                        // user as the modifier.
                        cmd.Parameters.AddWithValue("@TH_Uid", obuid);
                        cmd.Parameters.AddWithValue("@TH_MUid", buid);
                        cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtASPAYMENTNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "AS");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.ExecuteNonQuery();
                        //Delete
                        var deleteQuery = "delete from TELRONO_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                        // Settlement rows are replaced as a whole: every row of this voucher is
                        // deleted and the grid is inserted again, so lines removed in the grid
                        // disappear from the table too.
                        cmd = new SqlCommand(deleteQuery, con, tran);
                        cmd.Parameters.AddWithValue("@SETTBILLNO", txtASPAYMENTNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTFORM", "AS SETTLEMENT");
                        cmd.Parameters.AddWithValue("@SESSION", session);
                        cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@FIRM", organization);
                        cmd.ExecuteNonQuery();
                        for (int i = 0; i < dgvSETTMODE.Rows.Count; i++)
                        {
                            var insertQuery1 = "insert into TELRONO_SETTBILLMASTER(SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLPREFIX,SETTBILLNO,SETTBILLPVID,SETTBILLPVTYPE,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM)" +
                                               "values(@SETTDBTYPE,@SETTDBHEAD,@SETTFORM,@SETTBILLPREFIX,@SETTBILLNO,@SETTBILLPVID,@SETTBILLPVTYPE,@SETTBILLDATE,@SETTBILLMODE,@SETTBILLAMOUNT,@SETTCHEQUE,@SETTCHEQUEDATE,@SETTBANKID,@SETTBANKNAME,@SETTREMARK,@SETTBILLSTATUS,@SESSION,@SUBFIRM,@FIRM)";
                            cmd = new SqlCommand(insertQuery1, con, tran);
                            cmd.Parameters.AddWithValue("@SETTDBTYPE", "PAYMENT");
                            cmd.Parameters.AddWithValue("@SETTDBHEAD", "AS PAYMENT");
                            cmd.Parameters.AddWithValue("@SETTFORM", "AS SETTLEMENT");
                            cmd.Parameters.AddWithValue("@SETTBILLPREFIX", seriesprefix);
                            cmd.Parameters.AddWithValue("@SETTBILLNO", txtASPAYMENTNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLPVID", txtPVID.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLPVTYPE", pvtype);
                            cmd.Parameters.AddWithValue("@SETTBILLDATE", dateASPAYMENT.Value.Date);
                            cmd.Parameters.AddWithValue("@SETTBILLMODE", dgvSETTMODE.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBILLAMOUNT", dgvSETTMODE.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTCHEQUE", dgvSETTMODE.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTCHEQUEDATE", Convert.ToDateTime(dgvSETTMODE.Rows[i].Cells[4].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@SETTBANKID", dgvSETTMODE.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBANKNAME", dgvSETTMODE.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTREMARK", dgvSETTMODE.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "COMPLETED");
                            cmd.Parameters.AddWithValue("@SESSION", session);
                            cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@FIRM", organization);
                            cmd.ExecuteNonQuery();
                        }
                        tran.Commit();
                        con.Close();
                        // Logged as MODIFY only once the commit has succeeded.
                        this.CAPTUREOPERATIONALLOG("MODIFY");
                        MessageBox.Show("AS PAYMENT UPDATED SUCCESSFULLY");
                        if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) { GETPRINT(); }
                        //Clear
                        dgvPaymentList.DataSource = null;
                        dgvPaymentList.Visible = false;
                        dgvVehOwnerList.DataSource = null;
                        dgvVehOwnerList.Visible = false;


                        dgvSETTMODE.DataSource = null;
                        dgvSETTMODE.Rows.Clear();

                        txtPVNAME.Text = "";
                        txtPVMOBILENO.Text = "";
                        txtVEHICLENO.Text = "";
                        vehtype = "";
                        txtPAYMENTAMOUNT.Text = "0.00";
                        txtPREVBALAMT.Text = "0.00";
                        label23.Text = "0.00";
                        label9.Text = "0.00";
                        txtREMARK.Text = "";
                        cmbSETTMODE.Text = "";
                        txtSETTAMOUNT.Text = "";
                        txtSETTREMARK.Text = "";
                        label6.Text = "ADVANCE AMOUNT";
                        settamount = 0;
                        label24.Text = "(0.00)";
                        txtASPAYMENTNO.Text = "";
                        txtPVID.Text = "";
                        dateASPAYMENT.Text = DateTime.Now.ToString("dd/MM/yyyy");
                        if (rbtnNEW.Checked == true) { GETASPAYMENTSERIESBIND(); }
                        cmbFIRM.Focus();
                    }



                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }
        /// <summary>
        /// Preview is offered only for a loaded voucher in MODIFY mode. The viewer receives the
        /// number box and the date picker controls themselves, plus the report format.
        /// </summary>
        private void toolStripView_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true && !string.IsNullOrEmpty(txtASPAYMENTNO.Text.Trim()))
            {
                VIEWVOUCHERPRINTFORM OBJPRNTVW = new VIEWVOUCHERPRINTFORM();
                delPASSVOUCHERDATA voucherdata = new delPASSVOUCHERDATA(OBJPRNTVW.VOUCHERDATA);
                voucherdata(this.txtASPAYMENTNO, this.dateASPAYMENT, "PAYMENTVOUCHER", arreceiptformat, session, cmbFIRM, organization);
                OBJPRNTVW.Show();
            }
        }
        /// <summary>
        /// Printing from the toolbar has the same condition as the preview: MODIFY mode and a
        /// voucher number present.
        /// </summary>
        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true && !string.IsNullOrEmpty(txtASPAYMENTNO.Text.Trim()))
            {
                GETPRINT();
            }
        }
        /// <summary>
        /// Prints the voucher with the current number and picker date. Header, footer and logo
        /// settings come from the sub-firm's header/footer row; without one, the text is empty, the
        /// logo path is fixed and no image prints. The report's main data is the trip history row
        /// joined to party and header/footer, and its first subreport gets the settlement lines.
        /// </summary>
        void GETPRINT()
        {
            try
            {
                sno = "Developed by TELRONO - +91-0000000000";
                // GET HEADERFOOTER...
                string strSql = "select BILLHEADER,BILLFOOTER,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(strSql, con);
                da.SelectCommand.Parameters.Add(new SqlParameter("@SUBFIRM", cmbFIRM.Text.Trim()));
                ds = new DataSet();
                da.Fill(ds, "TELRONO_HEADERFOOTER");
                if (ds.Tables["TELRONO_HEADERFOOTER"].Rows.Count > 0)
                {
                    bheader = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLHEADER"].ToString();
                    bfooter = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLFOOTER"].ToString();
                    imagepath = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["IMAGEPATH"].ToString();
                    // A NULL PRINTIMAGE is read as false, so image printing is off.
                    printimage = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"] != DBNull.Value && Convert.ToBoolean(ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"]);
                    doctorname = "";
                }
                else { bheader = ""; bfooter = ""; imagepath = @"C:\TMSOFTWAREREPORTS\LOGO.jpg"; printimage = false; doctorname = ""; }

                //PRINT...

                string sqlstr = "select TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_PType,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_PREVBALAMOUNT,TELRONO_TRIPHISTORY.TH_BALAMOUNT,TELRONO_TRIPHISTORY.TH_DR,TELRONO_TRIPHISTORY.TH_CR,TELRONO_TRIPHISTORY.TH_REMARK,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.MobileNo,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.State,TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE from TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM WHERE TELRONO_TRIPHISTORY.TH_ARReceiptNo=@TH_ARReceiptNo AND TELRONO_TRIPHISTORY.TH_THStatus<>@TH_THStatus AND TELRONO_TRIPHISTORY.TH_Date=@TH_Date and TELRONO_TRIPHISTORY.TH_Type=@TH_Type AND TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                // The row must match the picker date exactly and must not be deleted. The INNER
                // JOINs also drop it when the party or the sub-firm's header/footer row is
                // missing; nothing prints then and no message appears.
                da = new SqlDataAdapter(sqlstr, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_ARReceiptNo", txtASPAYMENTNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
                da.SelectCommand.Parameters.AddWithValue("@TH_Date", dateASPAYMENT.Value.Date);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "AS");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // Cancelled settlement lines are left out, which is the status btnDELETE_Click
                    // gives them.
                    string sqlstr1 = "SELECT SETTBILLMODE,SETTBILLAMOUNT FROM TELRONO_SETTBILLMASTER WHERE SETTBILLNO=@SETTBILLNO AND SETTBILLSTATUS<>@SETTBILLSTATUS AND SETTBILLDATE=@SETTBILLDATE AND SETTFORM=@SETTFORM AND SESSION=@SETTBILLSESSION AND SUBFIRM=@SUBFIRM AND FIRM=@SETTBILLFIRM";
                    daSETTBILL = new SqlDataAdapter(sqlstr1, con);
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLNO", txtASPAYMENTNO.Text.Trim());
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLSTATUS", "CANCELLED");
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLDATE", dateASPAYMENT.Value.Date);
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTFORM", "AS SETTLEMENT");
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLSESSION", session);
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLFIRM", organization);
                    dsSETTBILL = new DataSet();
                    daSETTBILL.Fill(dsSETTBILL, "TELRONO_SETTBILLMASTER");

                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The .rpt named by APFORMAT must be in the reports folder; otherwise Load
                    // throws and the catch shows the message.
                    cryRpt.Load(@"C:\TMSOFTWAREREPORTS\" + arreceiptformat + ".rpt");
                    // Subreport 0 is fed the settlement lines; the main report gets the joined
                    // header row on the next line.
                    cryRpt.Subreports[0].SetDataSource(dsSETTBILL.Tables["TELRONO_SETTBILLMASTER"]);
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("Header", organization);
                    cryRpt.SetParameterValue("SUBFIRM", cmbFIRM.Text.Trim());
                    cryRpt.SetParameterValue("BILLHEADER", bheader);
                    cryRpt.SetParameterValue("BILLFOOTER", bfooter);
                    cryRpt.SetParameterValue("IMAGEPATH", imagepath);
                    cryRpt.SetParameterValue("PRINTIMAGE", printimage);
                    cryRpt.SetParameterValue("SNO", sno);

                    // A new PrintDocument reports the system default printer, so the report goes
                    // there. PrintToPrinter(1, true, 0, 0) prints one collated copy of all pages.
                    System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                    cryRpt.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
                    cryRpt.PrintToPrinter(1, true, 0, 0);
                    // Closing and disposing releases the loaded report once it has printed.
                    cryRpt.Close();
                    cryRpt.Dispose();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString()); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
            finally { con.Close(); }
        }
        /// <summary>
        /// Clears everything, including the settlement entry and the bank ID. Only NEW mode gets a
        /// new number.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            //PopulateGrid-clear
            dgvPaymentList.DataSource = null;
            dgvPaymentList.Visible = false;
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;


            dgvSETTMODE.DataSource = null;
            dgvSETTMODE.Rows.Clear();

            txtPVNAME.Text = "";
            txtPVMOBILENO.Text = "";
            txtVEHICLENO.Text = "";
            vehtype = "";
            txtPAYMENTAMOUNT.Text = "0.00";
            txtPREVBALAMT.Text = "0.00";
            label23.Text = "0.00";
            label9.Text = "0.00";
            txtREMARK.Text = "";
            cmbSETTMODE.Text = "";
            txtSETTAMOUNT.Text = "";
            txtSETTREMARK.Text = "";
            lblBankId.Text = "";
            label6.Text = "ADVANCE AMOUNT";
            settamount = 0;
            label24.Text = "(0.00)";
            txtASPAYMENTNO.Text = "";
            txtPVID.Text = "";
            dateASPAYMENT.Text = DateTime.Now.ToString("dd/MM/yyyy");
            if (rbtnNEW.Checked == true) { GETASPAYMENTSERIESBIND(); }
            CALCULATESETTAMOUNT();
            cmbFIRM.Focus();
        }
        /// <summary>
        /// Cancels the voucher rather than removing it. The trip history row gets status D and the
        /// canceller id in TH_CUid, and its settlement rows get status CANCELLED. GETADVBAL and
        /// GETPRINT skip rows with those statuses, so a cancelled voucher drops out of balances and
        /// prints.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked == true)
                {
                    if (string.IsNullOrEmpty(txtASPAYMENTNO.Text.Trim())) { toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("AS PAYMENT NO. SHOULDN'T EMPTY", this.txtASPAYMENTNO); txtASPAYMENTNO.Focus(); }

                    else if (MessageBox.Show("ARE YOU SURE WANT TO DELETE?", "DELETE", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        //Update TELRONO_TRIPHISTORY
                        var updateQuery = "update TELRONO_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(updateQuery, con);
                        cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                        cmd.Parameters.AddWithValue("@TH_CUid", buid);
                        cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtASPAYMENTNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "AS");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        //Update TELRONO_SETTBILLMASTER
                        var deleteQuery = "update TELRONO_SETTBILLMASTER set SETTBILLSTATUS=@SETTBILLSTATUS where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                        cmd = new SqlCommand(deleteQuery, con);
                        cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "CANCELLED");
                        cmd.Parameters.AddWithValue("@SETTBILLNO", txtASPAYMENTNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTFORM", "AS SETTLEMENT");
                        cmd.Parameters.AddWithValue("@SESSION", session);
                        cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@FIRM", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Logged as CANCEL after both updates have run.
                        this.CAPTUREOPERATIONALLOG("CANCEL");
                        MessageBox.Show("AS PAYMENT DELETED SUCCESSFULLY");
                        //Clear
                        dgvPaymentList.DataSource = null;
                        dgvPaymentList.Visible = false;
                        dgvVehOwnerList.DataSource = null;
                        dgvVehOwnerList.Visible = false;


                        dgvSETTMODE.DataSource = null;
                        dgvSETTMODE.Rows.Clear();

                        txtPVNAME.Text = "";
                        txtPVMOBILENO.Text = "";
                        txtVEHICLENO.Text = "";
                        vehtype = "";
                        txtPAYMENTAMOUNT.Text = "0.00";
                        txtPREVBALAMT.Text = "0.00";
                        label23.Text = "0.00";
                        label9.Text = "0.00";
                        txtREMARK.Text = "";
                        label6.Text = "ADVANCE AMOUNT";
                        cmbSETTMODE.Text = "";
                        txtSETTAMOUNT.Text = "";
                        txtSETTREMARK.Text = "";
                        settamount = 0;
                        label24.Text = "(0.00)";
                        txtASPAYMENTNO.Text = "";
                        txtPVID.Text = "";
                        dateASPAYMENT.Text = DateTime.Now.ToString("dd/MM/yyyy");
                        cmbFIRM.Focus();
                    }
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            { this.Close(); }
        }
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            { this.Close(); }
        }
        /// <summary>
        /// Form-level shortcuts, which the form sees first because KeyPreview is on. They apply
        /// only while neither suggestion grid is shown, so the grids keep their own arrow and Enter
        /// handling. Enter acts like Tab, except that Enter on an empty settlement mode jumps to
        /// SAVE to end line entry. Escape asks before closing, F1 opens the voucher search in
        /// MODIFY mode for a user with the right, and F3 opens the bank search when the chosen mode
        /// needs bank details.
        /// </summary>
        private void ARSETTLEMENT_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgvPaymentList.Visible == false && dgvVehOwnerList.Visible == false)
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (cmbSETTMODE.Focused)
                    {
                        if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                        {
                            if (string.IsNullOrEmpty(cmbSETTMODE.Text.Trim()))
                            {
                                btnSAVE.Focus();
                            }
                            else
                            {
                                // SuppressKeyPress keeps the Enter from also reaching the focused
                                // control.
                                e.SuppressKeyPress = true;
                                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                            }
                        }
                    }
                    else
                    {
                        e.SuppressKeyPress = true;
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                }
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult dr = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (dr == DialogResult.OK)
                    { this.Close(); }
                    if (dr == DialogResult.Cancel)
                    { return; }
                }
                if (e.KeyCode == Keys.F1 && rbtnMODIFY.Checked == true && modifypayment == true)
                {
                    helptext = "AS Payment Profile(ONE)";
                    arreceiptdate = dateASPAYMENT.Text;
                    SEARCHFORM OBJSF = new SEARCHFORM(this);
                    delPassPGBSUBFIRM pgbsubfirm = new delPassPGBSUBFIRM(OBJSF.TXTPGBSUBFMDATA);
                    pgbsubfirm(helptext, arreceiptdatenb, arreceiptdate, session, cmbFIRM, organization);
                    OBJSF.Owner = this; OBJSF.Show();
                }
                if (e.KeyCode == Keys.F3 && bankinfo == "True")
                {
                    helptext = "AS Bank Profile(ONE)";
                    SEARCHFORM OBJSF = new SEARCHFORM(this);
                    delPassPV passpv = new delPassPV(OBJSF.TXTPDATA);
                    passpv(helptext, session, this.cmbFIRM, organization);
                    OBJSF.Owner = this; OBJSF.Show();
                }
            }
        }
        /// <summary>
        /// Header cells report index -1 and are ignored. Column 0 is the REMOVE button column;
        /// clicking it removes the line and the total is recomputed.
        /// </summary>
        private void dgvSETTMODE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            // Check if the column index is for the "Column12" (the one containing the remove button)
            if (e.ColumnIndex == 0)
            {
                dgvSETTMODE.Rows.RemoveAt(e.RowIndex);
                CALCULATESETTAMOUNT();
            }
        }
        /// <summary>
        /// Clears the selection after binding, so no line looks picked.
        /// </summary>
        private void dgvSETTMODE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSETTMODE.ClearSelection();
        }
        /// <summary>
        /// The voucher, balance and series queries are all scoped to the sub-firm, so any change to
        /// it throws away the loaded data and blanks the voucher number; in NEW mode it then
        /// fetches a number for the new sub-firm. Load passes through here too when it binds and
        /// sets the combo.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            //PopulateGrid-clear
            dgvPaymentList.DataSource = null;
            dgvPaymentList.Visible = false;
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSETTMODE.DataSource = null;
            dgvSETTMODE.Rows.Clear();

            txtASPAYMENTNO.Text = "";
            pvtype = "Debtor";
            txtPVID.Text = "";
            txtPVNAME.Text = "";
            txtPVMOBILENO.Text = "";
            txtVEHICLENO.Text = "";
            vehtype = "";
            txtPREVBALAMT.Text = "0.00";
            txtPAYMENTAMOUNT.Text = "0.00";
            label23.Text = "0.00";
            label9.Text = "0.00";
            txtREMARK.Text = "";
            cmbSETTMODE.Text = "";
            obuid = "";
            CALCULATESETTAMOUNT();
            if (rbtnNEW.Checked == true) { GETASPAYMENTSERIESBIND(); }
        }
        /// <summary>
        /// Delete is swallowed so the sub-firm text cannot be cleared from the keyboard.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) { e.Handled = true; return; }
        }
        /// <summary>
        /// Every typed character is swallowed, so the sub-firm changes only by choosing a list
        /// item.
        /// </summary>
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Runs on every text change of the mode and reads the ChequeInfo and BankInfo flags for
        /// the code typed or chosen. A flag whose text is True enables the cheque box or the bank
        /// help. An unknown code disables and clears all cheque and bank fields.
        /// </summary>
        private void cmbSETTMODE_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string strSql = "select ChequeInfo, BankInfo from TELRONO_SETTLEMENTMASTER where Settlement_Code=@Settlement_Code";
                da = new SqlDataAdapter(strSql, con);
                da.SelectCommand.Parameters.Add(new SqlParameter("@Settlement_Code", this.cmbSETTMODE.Text.Trim()));
                dsSETTINFO = new DataSet();
                da.Fill(dsSETTINFO, "TELRONO_SETTLEMENTMASTER");
                if (dsSETTINFO.Tables["TELRONO_SETTLEMENTMASTER"].Rows.Count > 0)
                {
                    if (dsSETTINFO.Tables["TELRONO_SETTLEMENTMASTER"].Rows[0]["ChequeInfo"].ToString().Equals("True"))
                    {
                        chequeinfo = "True";
                        txtCHEQUE.Enabled = true;
                    }
                    else { chequeinfo = "False"; txtCHEQUE.Text = ""; txtCHEQUE.Enabled = false; }

                    if (dsSETTINFO.Tables["TELRONO_SETTLEMENTMASTER"].Rows[0]["BankInfo"].ToString().Equals("True"))
                    {
                        bankinfo = "True";
                        pbBANKHELP.Enabled = true;
                    }
                    else { bankinfo = "False"; lblBankId.Text = ""; pbBANKHELP.Enabled = false; }

                    // Cash is matched by exact text and case. For it, label16 shows the cash
                    // balance from RETURNCASHBAL for the session and sub-firm; for any other code
                    // label16 is blanked.
                    if (cmbSETTMODE.Text.Trim().Equals("Cash"))
                    {
                        label16.Text = RETURNCASHBAL.SendData(session, cmbFIRM.Text.Trim().ToString());
                    }
                    else { label16.Text = " "; }
                }
                else
                {
                    if (cmbSETTMODE.Text.Trim().Equals("Cash"))
                    {
                        label16.Text = RETURNCASHBAL.SendData(session, cmbFIRM.Text.Trim().ToString());
                    }
                    else { label16.Text = " "; }

                    chequeinfo = "False"; bankinfo = "False";
                    txtCHEQUE.Enabled = false;
                    txtBANKNAME.Enabled = false;
                    pbBANKHELP.Enabled = false;

                    txtCHEQUE.Text = ""; lblBankId.Text = ""; txtBANKNAME.Text = "";
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message, "ERROR 1434", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "ERROR 1438", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }
        /// <summary>
        /// The bank search opens only while the current mode needs bank details; the picture is
        /// also disabled otherwise.
        /// </summary>
        private void pbBANKHELP_Click(object sender, EventArgs e)
        {
            if (bankinfo == "True")
            {
                helptext = "AS Bank Profile(ONE)";
                SEARCHFORM OBJSF = new SEARCHFORM(this);
                delPassPV passpv = new delPassPV(OBJSF.TXTPDATA);
                passpv(helptext, session, this.cmbFIRM, organization);
                OBJSF.Owner = this; OBJSF.Show();
            }
        }
        /// <summary>
        /// Bank IDs are looked up in the party master. On a match the name box is filled; otherwise
        /// it is emptied, so clearing the ID also clears the name.
        /// </summary>
        private void lblBankId_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string strSql = "select PartyName from TELRONO_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(strSql, con);
                da.SelectCommand.Parameters.Add(new SqlParameter("@PartyId", this.lblBankId.Text.Trim()));
                dsBANKNAME = new DataSet();
                da.Fill(dsBANKNAME, "TELRONO_PARTYMASTER");
                if (dsBANKNAME.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                {
                    txtBANKNAME.Text = dsBANKNAME.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
                else { txtBANKNAME.Text = ""; }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message, "ERROR 1434", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "ERROR 1438", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }

        private void txtPVID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtPVID);
        }

        /// <summary>
        /// Down moves focus into the party suggestions and moves the selection one row, stopping at
        /// the last row. Enter while the list is shown takes row 0, not the selected row, then
        /// loads the balance and moves on to the vehicle number.
        /// </summary>
        private void txtPVID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvPaymentList;
                if (dgvPaymentList.RowCount > 0 && dgvPaymentList.SelectedRows.Count > 0)
                {
                    int count = dgvPaymentList.Rows.Count;
                    int rowIndex = dgvPaymentList.SelectedCells[0].OwningRow.Index;
                    if (rowIndex == count - 1)
                        return;
                    dgvPaymentList.ClearSelection();
                    dgvPaymentList.Rows[rowIndex + 1].Selected = true;
                    dgvPaymentList.CurrentCell = dgvPaymentList.Rows[rowIndex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return && dgvPaymentList.Visible == true)
            {
                if (dgvPaymentList.Rows.Count > 0)
                {
                    txtPVID.Text = dgvPaymentList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtPVNAME.Text = dgvPaymentList.Rows[0].Cells[1].FormattedValue.ToString();
                    // Columns 0, 1 and 5 of the SP_LEDGERKEYUP result are read as party ID, name
                    // and mobile.
                    txtPVMOBILENO.Text = dgvPaymentList.Rows[0].Cells[5].FormattedValue.ToString();
                    dgvPaymentList.Focus();
                    dgvPaymentList.Visible = false;
                    GETADVBAL();
                    txtVEHICLENO.Focus();
                }
            }
        }

        /// <summary>
        /// Keys.LButton | Keys.Back has the same value as Keys.Tab (1 | 8 = 9), so this combination
        /// is Shift+Tab, and tabbing backwards hides the list.
        /// </summary>
        private void txtPVID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvPaymentList.Visible = false;
            }
        }

        /// <summary>
        /// Queries again on every key release while the box has text, and selects row 0 in advance.
        /// An empty box hides and unbinds the list.
        /// </summary>
        private void txtPVID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPVID.Text.Trim()))
            {
                dgvPaymentList.Visible = true;
                dgvPaymentList.DataSource = PopulateBILLTODataGridView();
                if (dgvPaymentList.Rows.Count > 0)
                {
                    dgvPaymentList.Rows[0].Selected = true;
                    dgvPaymentList.CurrentCell = dgvPaymentList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvPaymentList.DataSource = null;
                dgvPaymentList.Visible = false;
            }
        }
        /// <summary>
        /// Runs SP_LEDGERKEYUP with action LEDGER on the typed text. It returns null for empty text
        /// or on a SqlException, and the caller binds that as an empty grid.
        /// </summary>
        private DataTable PopulateBILLTODataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty((this.txtPVID.Text.Trim())))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", this.txtPVID.Text.Trim());

                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }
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
        /// An empty ID also empties the name and mobile when focus leaves the box.
        /// </summary>
        private void txtPVID_Leave(object sender, EventArgs e)
        {
            if ((string.IsNullOrEmpty(this.txtPVID.Text.Trim())))
            {
                this.txtPVNAME.Text = "";
                this.txtPVMOBILENO.Text = "";
            }
        }

        private void dgvPaymentList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvPaymentList.ClearSelection();
        }

        /// <summary>
        /// Up and Down move the selection. Enter takes the row of the current cell, fills the party
        /// fields, hides the list, loads the balance and moves on. Escape returns to the ID box
        /// with its text selected.
        /// </summary>
        private void dgvPaymentList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                this.moveReceiptLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                this.moveReceiptLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvPaymentList.Rows.Count > 0)
                {
                    this.txtPVID.Text = dgvPaymentList.Rows[dgvPaymentList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    this.txtPVNAME.Text = dgvPaymentList.Rows[dgvPaymentList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    this.txtPVMOBILENO.Text = dgvPaymentList.Rows[dgvPaymentList.CurrentCell.RowIndex].Cells[5].FormattedValue.ToString();
                    dgvPaymentList.Visible = false;
                    GETADVBAL();
                    txtVEHICLENO.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtPVID.Select(0, txtPVID.Text.Trim().Length);
                txtPVID.Focus();
            }
        }

        /// <summary>
        /// Moves the selection up one row, stopping at the top. Any exception is caught and
        /// ignored.
        /// </summary>
        private void moveReceiptLedgerUp()
        {
            try
            {
                if (dgvPaymentList.RowCount > 0 && dgvPaymentList.SelectedRows.Count > 0)
                {
                    int count = dgvPaymentList.Rows.Count;
                    int rowIndex = dgvPaymentList.SelectedCells[0].OwningRow.Index;
                    if (rowIndex == 0)
                        return;
                    dgvPaymentList.ClearSelection();
                    dgvPaymentList.Rows[rowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            { ex.ToString(); }
        }

        /// <summary>
        /// Moves the selection down one row, stopping at the last. Any exception is caught and
        /// ignored.
        /// </summary>
        private void moveReceiptLedgerDown()
        {
            try
            {
                if (dgvPaymentList.RowCount > 0 && dgvPaymentList.SelectedRows.Count > 0)
                {
                    int count = dgvPaymentList.Rows.Count;
                    int rowIndex = dgvPaymentList.SelectedCells[0].OwningRow.Index;
                    if (rowIndex == count - 1)
                        return;
                    dgvPaymentList.ClearSelection();
                    dgvPaymentList.Rows[rowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            { ex.ToString(); }
        }

        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtVEHICLENO);
        }

        /// <summary>
        /// Down moves focus into the vehicle suggestions and moves the selection one row. Enter
        /// while the list is shown takes row 0's number, puts its type into vehtype, then selects
        /// the whole payment amount for typing.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvVehOwnerList;
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int count = dgvVehOwnerList.Rows.Count;
                    int rowIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (rowIndex == count - 1)
                        return;
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[rowIndex + 1].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[rowIndex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return && dgvVehOwnerList.Visible == true)
            {
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                    vehtype = dgvVehOwnerList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvVehOwnerList.Focus();
                    dgvVehOwnerList.Visible = false;
                    txtPAYMENTAMOUNT.SelectAll();
                    txtPAYMENTAMOUNT.Focus();
                }
            }
        }

        /// <summary>
        /// Same Shift+Tab combination as the party box: tabbing backwards hides the vehicle list.
        /// </summary>
        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvVehOwnerList.Visible = false;
            }
        }

        /// <summary>
        /// Queries again on every key release while the box has text, and selects row 0 in advance.
        /// An empty box hides and unbinds the list.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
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
        /// Runs SP_LEDGERKEYUP with action VEHICLE on the typed text. It returns null for empty
        /// text or on a SqlException.
        /// </summary>
        private DataTable PopulateVehicleNoDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty((this.txtVEHICLENO.Text.Trim())))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "VEHICLE");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", this.txtVEHICLENO.Text.Trim());

                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }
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
        /// An empty vehicle number also clears vehtype, so a type from an earlier pick is not saved
        /// on its own.
        /// </summary>
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            if ((string.IsNullOrEmpty(this.txtVEHICLENO.Text.Trim())))
            {
                this.vehtype = "";
            }
        }

        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }

        /// <summary>
        /// Up and Down move the selection. Enter takes the current cell's row as vehicle number and
        /// type, hides the list and selects the payment amount. Escape returns to the vehicle box
        /// with its text selected.
        /// </summary>
        private void dgvVehOwnerList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                this.moveVNumberLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                this.moveVNumberLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    this.txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    vehtype = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvVehOwnerList.Visible = false;
                    txtPAYMENTAMOUNT.SelectAll();
                    txtPAYMENTAMOUNT.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }

        /// <summary>
        /// Moves the vehicle selection up one row, stopping at the top. Any exception is caught and
        /// ignored.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int count = dgvVehOwnerList.Rows.Count;
                    int rowIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (rowIndex == 0)
                        return;
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[rowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            { ex.ToString(); }
        }

        /// <summary>
        /// Moves the vehicle selection down one row, stopping at the last. Any exception is caught
        /// and ignored.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int count = dgvVehOwnerList.Rows.Count;
                    int rowIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (rowIndex == count - 1)
                        return;
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[rowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            { ex.ToString(); }
        }
        /// <summary>
        /// Records one log entry for the voucher: form name, operation type (ADD, MODIFY or
        /// CANCEL), series prefix, the voucher number twice, user, machine name, eight 0.00
        /// figures, the payment amount, two empty fields, sub-firm, firm and session. It reads the
        /// controls, so callers run it before resetting them.
        /// </summary>
        void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            OperationalLog.SaveOperationalLog("PAYMENT VOUCHER", operationaltype, seriesprefix, this.txtASPAYMENTNO.Text.Trim().ToString(), this.txtASPAYMENTNO.Text.Trim().ToString(), userid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", this.txtPAYMENTAMOUNT.Text.Trim().ToString(),
                                              "",
                                              "",
                                              this.cmbFIRM.Text.Trim().ToString(),
                                              organization, session);
        }
        #endregion
    }
}
