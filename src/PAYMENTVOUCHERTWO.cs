/*
 * Runs the payment voucher screen for vouchers of type "AS": it numbers, saves, modifies, cancels
 * and prints them against a party, keeping one header row in TELRONO_TRIPHISTORY and settlement
 * detail rows in TELRONO_SETTBILLMASTER. Load reads session, firm and user data from the owning
 * LOGIN form and settings from an INI file, then binds the firm and settlement-mode lists and
 * fetches the next number; DATA must already have run, because Load reads the user type that DATA
 * stores. A party is picked from a type-ahead grid, and GETADVBAL then rebuilds that party's
 * balance from its opening balance and its earlier voucher rows. Choosing a settlement mode
 * decides which cheque and bank fields are open and whether a lock rule disables the amount for
 * past dates. All methods share one SqlConnection and reused adapter and command fields, and
 * fields such as session, organization, seriesprefix, pvtype and loadeddr are set by earlier steps
 * and read again at save, print and log time.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;
using CrystalDecisions.CrystalReports.Engine;
using TRANSPORTMANAGEMENTSOFTWARE.REPORT;


namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class PAYMENTVOUCHERTWO : Form
    {
        /// <summary>
        /// Supplies the connection string; the constructor calls CreateConnection on it and copies
        /// SqlCon.ConnectionString into con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// One connection shared by every query on the form. Methods that run ExecuteNonQuery open
        /// it themselves, while SqlDataAdapter.Fill opens and closes a closed connection on its
        /// own. Each method's finally block closes it, so every method can expect to find it
        /// closed.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Reassigned for each query, so no method may rely on a value left here by another.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// Used only by GETPRINT, for the settlement rows that feed the report's subreport.
        /// </summary>
        SqlDataAdapter daSETTBILL;
        /// <summary>
        /// Shared command field. The stored-procedure helpers read their output parameters from it
        /// right after executing, so nothing may replace it between ExecuteNonQuery and that read.
        /// </summary>
        SqlCommand cmd;

        /// <summary>
        /// Per-query result holders; each query builds a fresh DataSet, so their contents last only
        /// until the next query of the same kind.
        /// </summary>
        DataSet ds;
        DataSet dsCMPINFO;
        DataSet dsSETTMODE;
        DataSet dsOPNBAL;
        DataSet dsARINFO;
        DataSet dsARPVID;
        DataSet dsSETTBILL;
        DataSet dsSETTINFO;
        DataSet dsBANKNAME;

        DataTable dt;
        DataTable dtARSETTLE;
        DataTable dtMENU;

        ToolTip toolTip = new ToolTip();

        /// <summary>
        /// Starts true so that Admin and "T" users, who skip the permission query in Load, may
        /// modify vouchers and their dates. Other users get it from TELRONO_USERPERMISSION.
        /// </summary>
        bool modifypayment = true;
        bool modifypaymentdate = true;
        bool printimage;
        /// <summary>
        /// Permission that turns on the past-date lock. It starts false and is set only from the
        /// "MODIFY LOCK PAYMENT" permission row, so Admin and "T" users never get the lock.
        /// </summary>
        bool modifylockpayment;
        /// <summary>
        /// LockInfo of the current settlement mode, set in cmbSETTMODE_TextChanged. The lock
        /// applies only when this and modifylockpayment are both true.
        /// </summary>
        bool lockinfo;

        /// <summary>
        /// Set by DATA. gettype is compared in Load, so DATA must be called before the form loads;
        /// a null value makes that comparison throw, and the catch skips the rest of Load's setup.
        /// </summary>
        string userid;
        string password;
        string gettype;
        string userlevel;
        /// <summary>
        /// Machine name, stored with each operational log entry.
        /// </summary>
        string mname;
        /// <summary>
        /// Session and organization come from the LOGIN form in Load and, with the selected
        /// sub-firm, scope nearly every query, insert and update on this form.
        /// </summary>
        string session;
        string organization;
        string date;
        /// <summary>
        /// Title handed to the search and history forms.
        /// </summary>
        string helptext = "";
        /// <summary>
        /// Voucher date text and the ARRECEIPTDATENB INI flag, both passed to the voucher search
        /// form.
        /// </summary>
        string arreceiptdate = "";
        string arreceiptdatenb = "N";
        string arreceiptdatetop = "N";
        /// <summary>
        /// User id from the LOGIN form. It is written as TH_Uid on a new voucher, as TH_MUid on a
        /// modify and as TH_CUid on a delete.
        /// </summary>
        string buid = "";
        /// <summary>
        /// TH_Uid of the voucher loaded for modification. The modify update writes it back to
        /// TH_Uid so the creating user stays recorded while buid goes to TH_MUid.
        /// </summary>
        string obuid = "";
        string doctorname = "";

        /// <summary>
        /// Scratch text of TH_DR and TH_CR for one row while GETADVBAL sums them.
        /// </summary>
        string getcdr;
        string getccr;

        /// <summary>
        /// Party type written to TH_PType and SETTBILLPVTYPE. It starts as "Debtor", is set from
        /// the party master's GroupType, and GETADVBAL then overwrites it with the opening
        /// balance's OpnType, or "Debtor" when the party has no opening balance row.
        /// </summary>
        string pvtype = "Debtor";

        /// <summary>
        /// When "Y", save requires a settlement mode. Load overwrites it from CHECKARONESETTMODE in
        /// the INI file, and any value other than "Y" turns the check off.
        /// </summary>
        string checkaronesettmode = "Y";
        string cmparsettamt = "Y";
        string dramt = "0.00";
        string cramt = "0.00";
        /// <summary>
        /// Passed to the ledger form with the dates and party.
        /// </summary>
        string sdw = "N";
        string frmdt;
        string todt;
        string partyname;
        string partycode;
        /// <summary>
        /// Base name of the Crystal Reports file; GETPRINT loads this name plus ".rpt" from the
        /// reports folder. Load replaces the default with the APFORMAT INI value.
        /// </summary>
        string arreceiptformat = "GA5-AR1";
        string sno = "";
        string bheader = "";
        string bfooter = "";
        string imagepath;
        /// <summary>
        /// "True" or "False" text copied from the settlement mode's ChequeInfo and BankInfo.
        /// bankinfo decides whether F3 opens the bank search.
        /// </summary>
        string chequeinfo = "False";
        string bankinfo = "False";
        /// <summary>
        /// Series prefix for the voucher number. A new save sets it from GETCURRASPAYMENTSERIES, a
        /// loaded voucher from TH_Prefix, and it is written to TH_Prefix, SETTBILLPREFIX and the
        /// operational log.
        /// </summary>
        string seriesprefix = "";
        /// <summary>
        /// Value for TH_ERTripRemark. A new save always writes "OFFLINE"; a modify writes back
        /// whatever PassASPaymentNo loaded.
        /// </summary>
        string saveviaremark = "OFFLINE";
        string vehtype = "";

        /// <summary>
        /// Row of dgvSETTMODE that matches the entry being added, or -1 when none matches.
        /// </summary>
        int settrowindex = -1;
        /// <summary>
        /// Index of the row just appended to dgvSETTMODE, used to fill its cells.
        /// </summary>
        int rowSETT;
        /// <summary>
        /// Written to TH_CR on save; every reset path sets it back to 0.00.
        /// </summary>
        double settamount;

        /// <summary>
        /// Sums of TH_DR and TH_CR over the party's earlier vouchers, rebuilt from zero on each
        /// GETADVBAL call.
        /// </summary>
        double trAmt;
        double tbAmt;
        /// <summary>
        /// Amount of the voucher loaded for modification. Its own TH_DR is already part of the
        /// balance GETADVBAL shows, so the modify save subtracts this to store the balance before
        /// the voucher. Any change to txtPVID resets it to zero.
        /// </summary>
        double loadeddr;

        public PAYMENTVOUCHERTWO()
        {
            // con must exist before any handler runs, since every query goes through it.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        //-------------------------------------AS Receipt No
        public void PassASPaymentNo(string p)
        {
            // Loads an existing voucher by number into the form for modification. It clears the
            // settlement grid and totals first, reads the settlement detail, then the voucher
            // header, then the party, and finally rebuilds the balance.
            try
            {
                dgvSETTMODE.DataSource = null;
                dgvSETTMODE.Rows.Clear();
                cmbSETTMODE.Text = "";
                txtPREVBALAMT.Text = "0.00";
                label23.Text = "0.00";
                label9.Text = "0.00";
                obuid = "";
                loadeddr = 0.00;
                saveviaremark = "OFFLINE";
                CALCULATESETTAMOUNT();

                txtASPAYMENTNO.Text = p;

                // Reads the settlement detail for the number; only the first row found is shown.
                string GetbillSql1 = "select SETTBILLMODE,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME from TELRONO_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                da = new SqlDataAdapter(GetbillSql1, con);
                da.SelectCommand.Parameters.AddWithValue("@SETTBILLNO", txtASPAYMENTNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@SETTFORM", "AS SETTLEMENT");
                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@FIRM", organization);
                dtARSETTLE = new DataTable();
                da.Fill(dtARSETTLE);
                if (dtARSETTLE.Rows.Count > 0)
                {
                    // The mode is set first because its TextChanged handler can clear the cheque
                    // number and bank id; the values assigned after it are the stored ones and
                    // survive.
                    cmbSETTMODE.Text = dtARSETTLE.Rows[0]["SETTBILLMODE"].ToString();
                    txtCHEQUE.Text = dtARSETTLE.Rows[0]["SETTCHEQUE"].ToString();
                    dateCHEQUE.Value = Convert.ToDateTime(dtARSETTLE.Rows[0]["SETTCHEQUEDATE"].ToString());
                    // Setting the bank id fires lblBankId_TextChanged, which looks up a name; the
                    // next line then replaces that name with the one stored on the voucher.
                    lblBankId.Text = dtARSETTLE.Rows[0]["SETTBANKID"].ToString();
                    txtBANKNAME.Text = dtARSETTLE.Rows[0]["SETTBANKNAME"].ToString();
                }

                // Reads the voucher header, filtered by number, type "AS", session, sub-firm and
                // firm. With no row found the form keeps the cleared values and loads nothing
                // more.
                string GetbillSql2 = "select TH_Prefix,TH_BillToId,TH_PType,TH_VehicleNo,TH_VehicleType,TH_Date,TH_AMOUNT,TH_REMARK,TH_ERTripRemark,TH_Uid from TELRONO_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(GetbillSql2, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_ARReceiptNo", txtASPAYMENTNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "AS");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsARINFO = new DataSet();
                da.Fill(dsARINFO, "TELRONO_TRIPHISTORY");
                if (dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows.Count > 0)
                {
                    seriesprefix = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_Prefix"].ToString();
                    // Setting Value fires dateASPAYMENT_ValueChanged, so the past-date lock is
                    // checked again for the loaded date. The picker's MaxDate is today, so a
                    // stored date after today throws, and the catch stops the rest of the load.
                    dateASPAYMENT.Value = Convert.ToDateTime(dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_Date"].ToString());
                    txtVEHICLENO.Text = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_VehicleNo"].ToString();
                    vehtype = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_VehicleType"].ToString();
                    // Payment amount, remark and upload remark are shown as stored;
                    // TH_ERTripRemark is kept in saveviaremark for the modify update.
                    txtPAYMENTAMOUNT.Text = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_AMOUNT"].ToString();
                    txtREMARK.Text = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_REMARK"].ToString();
                    saveviaremark = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_ERTripRemark"].ToString();
                    obuid = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_Uid"].ToString();

                    // Assigning the party id fires txtPVID_TextChanged, which sets loadeddr to
                    // zero; loadeddr is therefore assigned only after this line.
                    txtPVID.Text = dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();
                    string SqlPVID = "select PartyName,MobileNo,GroupType from TELRONO_PARTYMASTER where PartyId=@PartyId";
                    da = new SqlDataAdapter(SqlPVID, con);
                    da.SelectCommand.Parameters.AddWithValue("@PartyId", txtPVID.Text.Trim());
                    dsARPVID = new DataSet();
                    da.Fill(dsARPVID, "TELRONO_PARTYMASTER");
                    if (dsARPVID.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                    {
                        txtPVNAME.Text = dsARPVID.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                        txtPVMOBILENO.Text = dsARPVID.Tables["TELRONO_PARTYMASTER"].Rows[0]["MobileNo"].ToString();
                        pvtype = dsARPVID.Tables["TELRONO_PARTYMASTER"].Rows[0]["GroupType"].ToString();
                    }

                    // GETADVBAL filters on txtPVID and cmbFIRM, so it must run after both hold the
                    // loaded values. The balance it shows includes this voucher's own TH_DR unless
                    // the voucher has status "D".
                    GETADVBAL();
                    // Remembers the loaded amount so the modify save can take it out of the
                    // balance. Example: balance shown 400.00 and loaded amount 250 give a stored
                    // previous balance of 150.00.
                    loadeddr = Convert.ToDouble(dsARINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_AMOUNT"].ToString());
                    CALCULATESETTAMOUNT();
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
                // Fill leaves con closed, so this Close is for the paths that opened it.
                con.Close();
            }
        }
        //-------------------------------PV ID
        public void PassPartyCode(string p)
        {
            try
            {
                // Sets the party id and fills name, mobile and type from the party master. The
                // balance is not recalculated here, and setting the id resets loadeddr to zero.
                txtPVID.Text = p;
                string SqlPVID = "select PartyName,MobileNo,GroupType from TELRONO_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(SqlPVID, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtPVID.Text.Trim());
                ds = new DataSet();
                // The table name passed to Fill is only a label inside the DataSet; later lines
                // read by that same label.
                da.Fill(ds, "TELRONO_PATEINT");
                if (ds.Tables["TELRONO_PATEINT"].Rows.Count > 0)
                {
                    txtPVNAME.Text = ds.Tables["TELRONO_PATEINT"].Rows[0]["PartyName"].ToString();
                    txtPVMOBILENO.Text = ds.Tables["TELRONO_PATEINT"].Rows[0]["MobileNo"].ToString();
                    pvtype = ds.Tables["TELRONO_PATEINT"].Rows[0]["GroupType"].ToString();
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
        public void PassBankCode(string p)
        {
            // Setting the label fires lblBankId_TextChanged, which fills the bank name.
            lblBankId.Text = p;
        }
        /// <summary>
        /// Delegate types used to hand values to the help, search, history and ledger forms. The
        /// parameter order of each must match the target method it wraps.
        /// </summary>
        public delegate void delPASSDATA(string passfrmtext, string fdt, string tdt, string party, string pcode, string dw, string partytype, string ssn, ComboBox sbfm, string fm);
        public delegate void delPASSPVDATA(string hltxt, TextBox txtid, string ssn, ComboBox sbfm, string fm);
        public delegate void delPassPGB(string strhelp, string bdenb, string bdate, string ssn, string fm);
        public delegate void delPassPGBSUBFIRM(string strhelp, string bdenb, string bdate, string ssn, ComboBox sbfm, string fm);
        public delegate void delPassPV(string strhelp, string ssn, ComboBox sbfm, string fm);

        /// <summary>
        /// Must be called before the form loads; Load reads gettype and the permission query uses
        /// userid.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }

        private void ARSETTLEMENT_Load(object sender, EventArgs e)
        {
            try
            {
                // Owner must be the LOGIN form. Any other owner throws InvalidCastException, and
                // the catch shows the message with no session, firm or number set.
                LOGIN fobj = (LOGIN)Owner;
                date = fobj.label9.Text;
                userlevel = fobj.lbluserlevel.Text;
                // The organization is the title text after "->". Example: "APP->FIRM A" gives
                // "FIRM A". With no "->", IndexOf returns -1, so Substring(1) just drops the first
                // character: "APP" gives "PP".
                organization = fobj.Text.Substring(fobj.Text.IndexOf("->") + 2);
                session = fobj.label13.Text;
                buid = fobj.lbluid.Text;
                mname = Environment.MachineName;

                this.Text = "PAYMENT VOUCHER->" + organization;

                // Reads print format, date-search flags and the settlement-mode check from the
                // "SP" section of the settings INI file.
                IniFile ip = new IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");
                arreceiptformat = ip.IniReadValue("SP", "APFORMAT");
                arreceiptdatenb = ip.IniReadValue("SP", "ARRECEIPTDATENB");
                arreceiptdatetop = ip.IniReadValue("SP", "ARRECEIPTDATETOP");
                checkaronesettmode = ip.IniReadValue("SP", "CHECKARONESETTMODE");
                cmparsettamt = ip.IniReadValue("SP", "CMPARSETTAMT");

                // Binds the firm list with no selection; the next query fills in the default
                // sub-firm.
                BINDCOMPANY();

                string SqlFIRM = "select Organization_Name from TELRONO_ORGANIZATION where User_Level=@User_Level";
                da = new SqlDataAdapter(SqlFIRM, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Level", "T");
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    // Assigning the firm text fires cmbFIRM_TextChanged, which clears the voucher
                    // and, in NEW mode, already fetches a number.
                    cmbFIRM.Text = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }

                // Fetches the next number even when the firm text did not change and so raised no
                // TextChanged.
                GETASPAYMENTSERIESBIND();
                SETTMODEBIND();

                // Users other than "Admin" and "T" start with no modify rights; only permission
                // rows found for them can grant rights.
                if (!gettype.Equals("Admin") && !gettype.Equals("T"))
                {
                    modifypayment = false;
                    modifypaymentdate = false;

                    // Reads the three voucher permissions; a missing row leaves that right false.
                    string SQL1 = "select MenuName,IsActive,IsTrue from TELRONO_USERPERMISSION where UserId=@UserId and MenuName IN ('MODIFY PAYMENT','MODIFY PAYMENT DATE','MODIFY LOCK PAYMENT')";
                    da = new SqlDataAdapter(SQL1, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", userid);
                    dtMENU = new DataTable();
                    da.Fill(dtMENU);
                    if (dtMENU.Rows.Count > 0)
                    {
                        modifypayment = false;
                        modifypaymentdate = false;

                        foreach (DataRow dr in dtMENU.AsEnumerable())
                        {
                            if (dr["MenuName"].ToString().Equals("MODIFY PAYMENT"))
                            {
                                // bool.Parse accepts "True" and "False" in any case. Any other
                                // text throws FormatException, and the catch skips the rest of
                                // Load, leaving later rights and the grid layout unset.
                                modifypayment = bool.Parse(dr["IsTrue"].ToString());
                            }
                            if (dr["MenuName"].ToString().Equals("MODIFY PAYMENT DATE"))
                            {
                                modifypaymentdate = bool.Parse(dr["IsTrue"].ToString());
                            }
                            if (dr["MenuName"].ToString().Equals("MODIFY LOCK PAYMENT"))
                            {
                                modifylockpayment = bool.Parse(dr["IsTrue"].ToString());
                            }
                        }
                    }
                    else
                    {
                        modifypayment = false;
                        modifypaymentdate = false;
                        modifylockpayment = false;
                    }
                }

                // Without modify rights the MODIFY radio stays disabled, so a user without them
                // works only in NEW mode.
                if (!modifypayment)
                {
                    rbtnMODIFY.Enabled = false;
                }

                if (!modifypaymentdate)
                {
                    dateASPAYMENT.Enabled = false;
                }

                //---------------------------User Customizable---------------------------
                dgvPaymentList.Size = new Size(654, 272);
                // Places the two suggestion grids in code, over the designer's placement: the
                // party list under the party id box and the vehicle list under the vehicle box.
                dgvPaymentList.Location = new Point(139, 153);

                dgvVehOwnerList.Size = new Size(654, 216);
                dgvVehOwnerList.Location = new Point(139, 209);
                //----------------------------------------------------------------------

                dateASPAYMENT.MaxDate = DateTime.Today;

                // Starts in the firm box because every other field depends on the sub-firm.
                this.ActiveControl = cmbFIRM;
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

        private void dateASPAYMENT_ValueChanged(object sender, EventArgs e)
        {
            // The amount is re-enabled first, so moving the date back to today lifts a lock set
            // earlier.
            txtPAYMENTAMOUNT.Enabled = true;
            if (modifylockpayment && lockinfo)
            {
                // Both sides are cut to the day, so the time of day is dropped. Example: now is 10:30 on the 15th. A voucher dated the 14th is earlier
                // and gets locked; a voucher dated the 15th is equal and stays editable.
                if (DateTime.Now.Date > dateASPAYMENT.Value.Date)
                {
                    // In NEW mode a locked amount is also cleared; in MODIFY mode the stored
                    // amount stays visible but cannot be edited.
                    if (rbtnNEW.Checked)
                    {
                        txtPAYMENTAMOUNT.Text = "0.00";
                    }
                    txtPAYMENTAMOUNT.Enabled = false;
                }
            }
        }
        //--------------------------------
        private void BINDCOMPANY()
        {
            try
            {
                // Loads every firm name into cmbFIRM. SelectedIndex -1 leaves the box empty until
                // Load sets the default sub-firm.
                string SqlMobile = "select Organization_Name from TELRONO_FIRM";
                da = new SqlDataAdapter(SqlMobile, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "TELRONO_FIRM");
                if (dsCMPINFO.Tables["TELRONO_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["TELRONO_FIRM"];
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
        private void SETTMODEBIND()
        {
            try
            {
                // DataSource is cleared first so the list is fully replaced when rebound.
                cmbSETTMODE.DataSource = null;
                string SqlCode = "select Settlement_Code from TELRONO_SETTLEMENTMASTER";
                da = new SqlDataAdapter(SqlCode, con);
                dsSETTMODE = new DataSet();
                da.Fill(dsSETTMODE, "TELRONO_SETTLEMENTMASTER");
                if (dsSETTMODE.Tables["TELRONO_SETTLEMENTMASTER"].Rows.Count > 0)
                {
                    cmbSETTMODE.DataSource = dsSETTMODE.Tables["TELRONO_SETTLEMENTMASTER"];
                    cmbSETTMODE.DisplayMember = "Settlement_Code";
                    // No mode is selected after binding; the mode text stays empty until chosen.
                    cmbSETTMODE.SelectedIndex = -1;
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
        //------------------------------
        private void GETASPAYMENTSERIESBIND()
        {
            try
            {
                // Asks the GETASPAYMENTSERIES procedure for the current number of the "AS Payment"
                // series of this session and sub-firm.
                cmd = new SqlCommand("GETASPAYMENTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "AS Payment");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // Output parameters need a declared size; the number comes back as text of up to
                // 30 characters.
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // Only @CurrNo is shown here. The new-voucher save replaces it with prefix plus
                // number from GETCURRASPAYMENTSERIES before inserting, so the saved number is that
                // one. On an error the box keeps its earlier text.
                txtASPAYMENTNO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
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

        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when the radio is unchecked; only the checked case resets
            // the form.
            if (rbtnNEW.Checked)
            {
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
                txtPAYMENTAMOUNT.Enabled = true;
                txtPAYMENTAMOUNT.Text = "0.00";
                txtPREVBALAMT.Text = "0.00";
                label23.Text = "0.00";
                label9.Text = "0.00";
                cmbSETTMODE.Text = "";
                txtCHEQUE.Text = "";
                // Clearing the bank id fires its TextChanged lookup, which empties the bank name;
                // the name is cleared here as well.
                lblBankId.Text = "";
                txtBANKNAME.Text = "";
                txtREMARK.Text = "";
                dateASPAYMENT.Text = DateTime.Now.ToString("dd/MM/yyyy");
                // Switching to NEW needs a fresh number, since MODIFY clears it.
                GETASPAYMENTSERIESBIND();
                cmbFIRM.Focus();
            }
        }
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                // Switching to MODIFY clears the whole voucher and leaves the number empty, so the
                // user must pick one through F1 or the help picture.
                if (modifypayment)
                {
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
                    cmbSETTMODE.Text = "";
                    txtCHEQUE.Text = "";
                    lblBankId.Text = "";
                    txtBANKNAME.Text = "";
                    txtREMARK.Text = "";
                    cmbFIRM.Focus();
                }
            }
        }
        private void txtPAYMENTAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtPAYMENTAMOUNT);
            // Lets only digits, control keys such as Backspace and a single decimal point through.
            // Example: with "12.5" in the box, another "." is dropped. The check looks at the
            // whole text, so a dot is refused even when the existing dot is selected for
            // replacement.
            if (e.KeyChar == '.')
            {
                if (txtPAYMENTAMOUNT.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!(char.IsDigit(e.KeyChar)) && !(char.IsControl(e.KeyChar)) && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            // Clears the form the same way as btnRESET_Click, including the party, amounts,
            // settlement fields, number and date.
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
            txtCHEQUE.Text = "";
            lblBankId.Text = "";
            txtBANKNAME.Text = "";

            label6.Text = "ADVANCE AMOUNT";
            settamount = 0.00;
            label24.Text = "(0.00)";

            txtASPAYMENTNO.Text = "";
            txtPVID.Text = "";
            dateASPAYMENT.Text = DateTime.Now.ToString("dd/MM/yyyy");

            // A number is fetched only in NEW mode; MODIFY leaves it empty for the user to pick.
            if (rbtnNEW.Checked) { GETASPAYMENTSERIESBIND(); }
            CALCULATESETTAMOUNT();

            cmbFIRM.Focus();
        }
        //--------------------------
        private void txtPVMOBILENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets only digits and control keys into the mobile number.
            if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }
        private void cmbSETTMODE_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(cmbSETTMODE);
        }
        private void btnARH_Click(object sender, EventArgs e)
        {
            // Opens the voucher history form and passes it the party id box itself, not its text.
            helptext = "AS Payment Voucher History(TWO)";
            PAYMENTVOUCHERHISTORY HFLFRM = new PAYMENTVOUCHERHISTORY(this);
            delPASSPVDATA dlgt = new delPASSPVDATA(HFLFRM.PVDATA);
            dlgt(helptext, txtPVID, session, cmbFIRM, organization);
            HFLFRM.Show();
        }
        private void btnLEDGER_Click(object sender, EventArgs e)
        {
            // From and to dates are both the voucher date, so the ledger opens on that single day
            // for the current party.
            frmdt = dateASPAYMENT.Text;
            todt = dateASPAYMENT.Text;
            partyname = txtPVNAME.Text;
            partycode = txtPVID.Text.Trim();
            sdw = "N";
            PARTYOUTSTANDINGLEDGERFORM form = new PARTYOUTSTANDINGLEDGERFORM(this);
            delPASSDATA dlgt = new delPASSDATA(form.DATA);
            dlgt("PAYMENT VOUCHER(TWO)", frmdt, todt, partyname, partycode, sdw, pvtype, session, cmbFIRM, organization);
            form.Show();
        }
        private void txtPAYMENTAMOUNT_Leave(object sender, EventArgs e)
        {
            // An empty or blank amount becomes "0.00", so later parsing sees a number instead of
            // an empty string.
            if (string.IsNullOrEmpty(txtPAYMENTAMOUNT.Text.Trim()))
            {
                txtPAYMENTAMOUNT.Text = "0.00";
            }
        }
        private void cmbSETTMODE_MouseClick(object sender, MouseEventArgs e)
        {
            toolTip.Hide(cmbSETTMODE);
        }

        private void txtSETTAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same digit and single-point filter as the payment amount, for the settlement amount
            // box.
            toolTip.Hide(txtSETTAMOUNT);
            if (e.KeyChar == '.')
            {
                if (txtSETTAMOUNT.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!(char.IsDigit(e.KeyChar)) && !(char.IsControl(e.KeyChar)) && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
        }

        private void txtPVID_TextChanged(object sender, EventArgs e)
        {
            // Any change to the party id, typed or set in code, drops the remembered loaded
            // amount, so a modify saved for another party stores its balance without that
            // subtraction.
            loadeddr = 0.00;
        }

        private void GETADVBAL()
        {
            try
            {
                // Both totals restart at zero so repeated calls don't add up.
                trAmt = 0.00;
                tbAmt = 0.00;

                #region opgbal
                // Reads the party's active opening balance for this session, sub-firm and firm;
                // only the first row is used.
                string SqlOPBal = "select OpnType,OpnDebit,OpnCredit from TELRONO_POPNBAL where OpnPCode=@OpnPCode and OpnActive=@OpnActive and OpnSession=@OpnSession and OpnSubFirm=@OpnSubFirm and OpnFirm=@OpnFirm";
                da = new SqlDataAdapter(SqlOPBal, con);
                da.SelectCommand.Parameters.AddWithValue("@OpnPCode", txtPVID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@OpnActive", "Active");
                da.SelectCommand.Parameters.AddWithValue("@OpnSession", session);
                da.SelectCommand.Parameters.AddWithValue("@OpnSubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@OpnFirm", organization);
                dsOPNBAL = new DataSet();
                da.Fill(dsOPNBAL, "TELRONO_POPNBAL");
                if (dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows.Count > 0)
                {
                    pvtype = dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows[0]["OpnType"].ToString();
                    // An empty opening debit or credit, including a NULL read as empty text,
                    // counts as 0.00.
                    if (string.IsNullOrEmpty(dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows[0]["OpnDebit"].ToString()))
                    {
                        dramt = "0.00";
                    }
                    else
                    {
                        dramt = dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows[0]["OpnDebit"].ToString();
                    }
                    if (string.IsNullOrEmpty(dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows[0]["OpnCredit"].ToString()))
                    {
                        cramt = "0.00";
                    }
                    else
                    {
                        cramt = dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows[0]["OpnCredit"].ToString();
                    }
                }
                else
                {
                    // With no opening balance row both sides are zero and the party is treated as
                    // "Debtor".
                    dramt = "0.00";
                    cramt = "0.00";
                    pvtype = "Debtor";
                }
                #endregion

                // Collects TH_DR and TH_CR of every voucher row of the party that has a non-empty
                // receipt number and is not marked "D", over all voucher types, since TH_Type is
                // not filtered.
                string SqlGetSETTAMT = "select TH_DR,TH_CR from TELRONO_TRIPHISTORY where TH_BillToId=@TH_BillToId and NULLIF(TH_ARReceiptNo, '') IS NOT NULL and TH_THStatus<>@TH_THStatus and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(SqlGetSETTAMT, con);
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
                        getcdr = dr["TH_DR"].ToString();
                        getccr = dr["TH_CR"].ToString();

                        trAmt += Convert.ToDouble(getcdr);
                        tbAmt += Convert.ToDouble(getccr);
                    }

                    label23.Text = trAmt.ToString("0.00");
                    label9.Text = tbAmt.ToString("0.00");

                    // Balance = (sum of DR + opening credit) - (sum of CR + opening debit).
                    // Example: DR 1200, CR 300, opening debit 500, opening credit 0 gives (1200 +
                    // 0) - (300 + 500) = 400.00.
                    txtPREVBALAMT.Text = ((trAmt + Convert.ToDouble(cramt)) - (tbAmt + Convert.ToDouble(dramt))).ToString("0.00");
                    // A negative result, for example -150.00, switches the caption to "BALANCE
                    // AMOUNT".
                    if (txtPREVBALAMT.Text.Trim().Contains("-"))
                    {
                        label6.Text = "BALANCE AMOUNT";
                    }

                }
                else
                {
                    label23.Text = trAmt.ToString("0.00");
                    label9.Text = tbAmt.ToString("0.00");

                    txtPREVBALAMT.Text = ((trAmt + Convert.ToDouble(cramt)) - (tbAmt + Convert.ToDouble(dramt))).ToString("0.00");

                    // With no earlier voucher rows the amount box is reset to 0.00 and the caption
                    // to "ADVANCE AMOUNT"; the balance is then the opening balance alone.
                    txtPAYMENTAMOUNT.Text = "0.00";
                    label6.Text = "ADVANCE AMOUNT";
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
        private void pbBILLHELP_Click(object sender, EventArgs e)
        {
            // The voucher search opens only in MODIFY mode and only for users with modify rights.
            if (rbtnMODIFY.Checked)
            {
                if (modifypayment)
                {
                    helptext = "AS Payment Profile(TWO)";
                    arreceiptdate = dateASPAYMENT.Text;
                    SEARCHFORM JAFFY = new SEARCHFORM(this);
                    delPassPGBSUBFIRM dlgt = new delPassPGBSUBFIRM(JAFFY.TXTPGBSUBFMDATA);
                    // Passes the title, the INI date flag, the current voucher date text and the
                    // firm scope to the search form, which then becomes owned by this form.
                    dlgt(helptext, arreceiptdatenb, arreceiptdate, session, cmbFIRM, organization);
                    JAFFY.Owner = this;
                    JAFFY.Show();

                }
            }
        }
        private void btnSETTADD_Click(object sender, EventArgs e)
        {
            // The checks run in order and the first failure shows a tooltip and stops; the amount
            // check reads the payment amount box.
            if (string.IsNullOrEmpty(txtPAYMENTAMOUNT.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("RECEIPT AMOUNT SHOULDN'T EMPTY", txtPAYMENTAMOUNT);
                txtPAYMENTAMOUNT.Focus();
            }
            else if (Convert.ToDouble(txtPAYMENTAMOUNT.Text.Trim()) <= 0.00)
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("RECEIPT AMOUNT SHOULD BE GREATER THAN 0", txtPAYMENTAMOUNT);
                txtPAYMENTAMOUNT.Focus();
            }
            else if (string.IsNullOrEmpty(cmbSETTMODE.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("SETTLEMENT MODE SHOULDN'T EMPTY", cmbSETTMODE);
                cmbSETTMODE.Focus();
            }
            else if (string.IsNullOrEmpty(txtSETTAMOUNT.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("SETT. AMOUNT SHOULDN'T EMPTY", txtSETTAMOUNT);
                txtSETTAMOUNT.Focus();
            }
            else
            {
                // Looks for an existing row with the same mode, cheque number and bank id (cells
                // 1, 3 and 5); if several match, the last one wins.
                settrowindex = -1;

                foreach (DataGridViewRow rw1 in dgvSETTMODE.Rows)
                {
                    // Grid cells: 0 remove button, 1 mode, 2 amount, 3 cheque number, 4 cheque
                    // date, 5 bank id, 6 bank name, 7 remark.
                    if (rw1.Cells[1].FormattedValue.ToString().Equals(cmbSETTMODE.Text.Trim()) && rw1.Cells[3].FormattedValue.ToString().Equals(txtCHEQUE.Text.Trim()) && rw1.Cells[5].FormattedValue.ToString().Equals(lblBankId.Text.Trim()))
                    {
                        settrowindex = rw1.Index;
                    }
                }

                // In NEW mode a matching row is overwritten, not added to. Example: a "Cash" row
                // of 300 with no cheque or bank, then "Cash" 500 again, leaves one row of 500.
                if (rbtnNEW.Checked)
                {
                    if (settrowindex != -1)
                    {
                        dgvSETTMODE[1, settrowindex].Value = cmbSETTMODE.Text.Trim();
                        dgvSETTMODE[2, settrowindex].Value = txtSETTAMOUNT.Text.Trim();
                        dgvSETTMODE[3, settrowindex].Value = txtCHEQUE.Text.Trim();
                        dgvSETTMODE[4, settrowindex].Value = dateCHEQUE.Text;
                        dgvSETTMODE[5, settrowindex].Value = lblBankId.Text.Trim();
                        dgvSETTMODE[6, settrowindex].Value = txtBANKNAME.Text.Trim();
                        dgvSETTMODE[7, settrowindex].Value = txtSETTREMARK.Text.Trim();

                        CALCULATESETTAMOUNT();

                        cmbSETTMODE.Text = "";
                        txtSETTAMOUNT.Text = "";
                        cmbSETTMODE.Focus();
                    }
                    else
                    {
                        // No match: a new row is appended and filled cell by cell.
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

                        cmbSETTMODE.Text = "";
                        txtSETTAMOUNT.Text = "";
                        cmbSETTMODE.Focus();
                    }
                }
                else
                {
                    if (settrowindex == -1)
                    {
                        // A grid with no DataSource takes rows directly; a data-bound grid must
                        // get them through its DataTable.
                        if (dgvSETTMODE.DataSource == null)
                        {
                            if (settrowindex == -1)
                            {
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

                                cmbSETTMODE.Text = "";
                                txtSETTAMOUNT.Text = "";
                                cmbSETTMODE.Focus();
                            }
                            else
                            {
                                dgvSETTMODE[1, settrowindex].Value = cmbSETTMODE.Text.Trim();
                                dgvSETTMODE[2, settrowindex].Value = txtSETTAMOUNT.Text.Trim();
                                dgvSETTMODE[3, settrowindex].Value = txtCHEQUE.Text.Trim();
                                dgvSETTMODE[4, settrowindex].Value = dateCHEQUE.Text;
                                dgvSETTMODE[5, settrowindex].Value = lblBankId.Text.Trim();
                                dgvSETTMODE[6, settrowindex].Value = txtBANKNAME.Text.Trim();
                                dgvSETTMODE[7, settrowindex].Value = txtSETTREMARK.Text.Trim();

                                CALCULATESETTAMOUNT();

                                cmbSETTMODE.Text = "";
                                txtSETTAMOUNT.Text = "";
                                cmbSETTMODE.Focus();
                            }
                        }
                        else
                        {
                            // Adds a DataRow with the settlement column names to the bound table,
                            // which then shows it as a new grid row.
                            DataTable MainTable = dgvSETTMODE.DataSource as DataTable;

                            DataRow row = MainTable.NewRow();
                            row["SETTBILLMODE"] = cmbSETTMODE.Text.Trim();
                            row["SETTBILLAMOUNT"] = txtSETTAMOUNT.Text.Trim();
                            row["SETTCHEQUE"] = txtCHEQUE.Text.Trim();
                            row["SETTCHEQUEDATE"] = dateCHEQUE.Text;
                            row["SETTBANKID"] = lblBankId.Text.Trim();
                            row["SETTBANKNAME"] = txtBANKNAME.Text.Trim();
                            row["SETTREMARK"] = txtSETTREMARK.Text.Trim();
                            MainTable.Rows.Add(row);

                            CALCULATESETTAMOUNT();

                            cmbSETTMODE.Text = "";
                            txtSETTAMOUNT.Text = "";
                            cmbSETTMODE.Focus();
                        }
                    }
                    else
                    {
                        // A match in MODIFY mode is overwritten in place, whether the grid is
                        // bound or not.
                        dgvSETTMODE[1, settrowindex].Value = cmbSETTMODE.Text.Trim();
                        dgvSETTMODE[2, settrowindex].Value = txtSETTAMOUNT.Text.Trim();
                        dgvSETTMODE[3, settrowindex].Value = txtCHEQUE.Text.Trim();
                        dgvSETTMODE[4, settrowindex].Value = dateCHEQUE.Text;
                        dgvSETTMODE[5, settrowindex].Value = lblBankId.Text.Trim();
                        dgvSETTMODE[6, settrowindex].Value = txtBANKNAME.Text.Trim();
                        dgvSETTMODE[7, settrowindex].Value = txtSETTREMARK.Text.Trim();

                        CALCULATESETTAMOUNT();

                        cmbSETTMODE.Text = "";
                        txtSETTAMOUNT.Text = "";
                        cmbSETTMODE.Focus();
                    }
                }
            }
        }
        private void CALCULATESETTAMOUNT()
        {

        }
        //-------------------
        private void GETCURRASPAYMENTSERIESBIND()
        {
            try
            {
                // Like GETASPAYMENTSERIESBIND, but also returns the prefix; the save calls it
                // right before inserting.
                cmd = new SqlCommand("GETCURRASPAYMENTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "AS Payment");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // Both outputs are declared as text of up to 30 characters.
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                // The number shown and saved is prefix plus number. Example: prefix "AP/" and
                // number "15" give "AP/15".
                txtASPAYMENTNO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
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
        private string PVIDEXIST()
        {
            try
            {
                // Asks SP_LEDGER_EXIST whether the party id exists and returns its text result.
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
            catch (SqlException)
            {
                // Any failure reads as "Does Not Exist", so a database error also stops the save
                // at the party check.
                return "Does Not Exist";
            }
            catch (Exception)
            {
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // The checks run in order: number, party id, party existence, settlement mode
                // (only when the INI flag is "Y"), then amount present and above zero. The first
                // failure shows a tooltip and stops the save.
                if (string.IsNullOrEmpty(txtASPAYMENTNO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("AS PAYMENT NO. SHOULDN'T EMPTY", txtASPAYMENTNO);
                    txtASPAYMENTNO.Focus();
                }
                else if (string.IsNullOrEmpty(txtPVID.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("PARTY ID SHOULDN'T EMPTY", txtPVID);
                    txtPVID.Focus();
                }
                else if (PVIDEXIST().Equals("Does Not Exist"))
                {
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    toolTip.Show("PARTY ID DOESN'T EXIST", txtPVID);
                    dgvPaymentList.DataSource = null;
                    dgvPaymentList.Visible = false;
                    txtPVID.Focus();
                    txtPVID.Select(0, txtPVID.Text.Trim().ToString().Length);
                }
                else if ((checkaronesettmode == "Y") && (string.IsNullOrEmpty(cmbSETTMODE.Text.Trim())))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("SETTLEMENT MODE SHOULD NOT BE EMPTY", cmbSETTMODE);
                    cmbSETTMODE.Focus();
                }
                else if (string.IsNullOrEmpty(txtPAYMENTAMOUNT.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("PAYMENT AMOUNT SHOULDN'T EMPTY", txtPAYMENTAMOUNT);
                    txtPAYMENTAMOUNT.Focus();
                }
                else if (Convert.ToDouble(txtPAYMENTAMOUNT.Text.Trim()) <= 0.00)
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("PAYMENT AMOUNT SHOULD BE GREATER THAN 0", txtPAYMENTAMOUNT);
                    txtPAYMENTAMOUNT.Focus();
                }
                else
                {
                    // Only one of the two radios can be checked, so exactly one of the NEW and
                    // MODIFY branches runs.
                    if (rbtnNEW.Checked)
                    {
                        //-------------ARRECEIPTNO
                        GETCURRASPAYMENTSERIESBIND();
                        //------
                        string SqlSave = "insert into TELRONO_TRIPHISTORY(TH_Prefix,TH_ARReceiptNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_PType,TH_BillToName,TH_VehicleNo,TH_VehicleType,TH_AMOUNT,TH_PREVBALAMOUNT,TH_DR,TH_CR,TH_REMARK,TH_ERTripRemark,TH_THStatus,TH_Uid,TH_TripType,TH_Type,Session,SubFirm,Firm)values(@TH_Prefix,@TH_ARReceiptNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_PType,@TH_BillToName,@TH_VehicleNo,@TH_VehicleType,@TH_AMOUNT,@TH_PREVBALAMOUNT,@TH_DR,@TH_CR,@TH_REMARK,@TH_ERTripRemark,@TH_THStatus,@TH_Uid,@TH_TripType,@TH_Type,@Session,@SubFirm,@Firm)";
                        // Inserts the voucher header: TH_DR carries the payment amount, TH_CR the
                        // settlement amount, status "C", trip type "PAYMENT" and type "AS".
                        cmd = new SqlCommand(SqlSave, con);
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtASPAYMENTNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Date", dateASPAYMENT.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateASPAYMENT.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtPVID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtPVNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", vehtype);
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                        // Amounts are sent as the box text and converted by the server to the
                        // column type.
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", txtPAYMENTAMOUNT.Text.Trim());
                        // Stores the balance shown before this voucher; a new voucher is not yet
                        // part of that balance.
                        cmd.Parameters.AddWithValue("@TH_PREVBALAMOUNT", txtPREVBALAMT.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_DR", txtPAYMENTAMOUNT.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_CR", settamount);
                        cmd.Parameters.AddWithValue("@TH_REMARK", txtREMARK.Text.Trim());
                        // New vouchers always record "OFFLINE" here.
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
                        //-------
                        //------DETAILS
                        string SqlDetails = "insert into TELRONO_SETTBILLMASTER(SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLPREFIX,SETTBILLNO,SETTBILLPVID,SETTBILLPVTYPE,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM)values(@SETTDBTYPE,@SETTDBHEAD,@SETTFORM,@SETTBILLPREFIX,@SETTBILLNO,@SETTBILLPVID,@SETTBILLPVTYPE,@SETTBILLDATE,@SETTBILLMODE,@SETTBILLAMOUNT,@SETTCHEQUE,@SETTCHEQUEDATE,@SETTBANKID,@SETTBANKNAME,@SETTREMARK,@SETTBILLSTATUS,@SESSION,@SUBFIRM,@FIRM)";
                        // Adds one settlement detail row from the mode, cheque and bank fields,
                        // for the full payment amount; its remark is the voucher remark.
                        cmd = new SqlCommand(SqlDetails, con);
                        cmd.Parameters.AddWithValue("@SETTDBTYPE", "PAYMENT");
                        cmd.Parameters.AddWithValue("@SETTDBHEAD", "AS PAYMENT");
                        cmd.Parameters.AddWithValue("@SETTFORM", "AS SETTLEMENT");
                        cmd.Parameters.AddWithValue("@SETTBILLPREFIX", seriesprefix);
                        cmd.Parameters.AddWithValue("@SETTBILLNO", txtASPAYMENTNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTBILLPVID", txtPVID.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTBILLPVTYPE", pvtype);
                        cmd.Parameters.AddWithValue("@SETTBILLDATE", dateASPAYMENT.Value.Date);
                        cmd.Parameters.AddWithValue("@SETTBILLMODE", cmbSETTMODE.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTBILLAMOUNT", txtPAYMENTAMOUNT.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTCHEQUE", txtCHEQUE.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTCHEQUEDATE", dateCHEQUE.Value.Date);
                        cmd.Parameters.AddWithValue("@SETTBANKID", lblBankId.Text);
                        cmd.Parameters.AddWithValue("@SETTBANKNAME", txtBANKNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTREMARK", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "COMPLETED");
                        cmd.Parameters.AddWithValue("@SESSION", session);
                        cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@FIRM", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        //---------------------------------
                        CAPTUREOPERATIONALLOG("ADD");
                        //---------------------------------
                        MessageBox.Show("AS PAYMENT SAVED SUCCESSFULLY");

                        // Printing reads the number and date still on screen, so it must come
                        // before the reset below clears them.
                        DialogResult DR = MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (DR == System.Windows.Forms.DialogResult.Yes)
                        {
                            GETPRINT();
                        }
                        dgvPaymentList.DataSource = null;
                        dgvPaymentList.Visible = false;
                        dgvVehOwnerList.DataSource = null;
                        dgvVehOwnerList.Visible = false;
                        // Clears the voucher and, since NEW is checked here, fetches the next
                        // number.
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
                        txtCHEQUE.Text = "";
                        lblBankId.Text = "";
                        txtBANKNAME.Text = "";

                        label6.Text = "ADVANCE AMOUNT";
                        settamount = 0.00;
                        label24.Text = "(0.00)";

                        txtASPAYMENTNO.Text = "";
                        txtPVID.Text = "";
                        dateASPAYMENT.Text = DateTime.Now.ToString("dd/MM/yyyy");

                        if (rbtnNEW.Checked) { GETASPAYMENTSERIESBIND(); }
                        cmbFIRM.Focus();
                    }
                    //--------------MODIFY
                    if (rbtnMODIFY.Checked)
                    {
                        // Updates the header found by number, type, session, sub-firm and firm;
                        // the prefix and number themselves stay unchanged.
                        string SqlSave = "update TELRONO_TRIPHISTORY set TH_Date=@TH_Date,TH_ENTRYDATE=@TH_ENTRYDATE,TH_BillToId=@TH_BillToId,TH_PType=@TH_PType,TH_BillToName=@TH_BillToName,TH_VehicleNo=@TH_VehicleNo,TH_VehicleType=@TH_VehicleType,TH_AMOUNT=@TH_AMOUNT,TH_PREVBALAMOUNT=@TH_PREVBALAMOUNT,TH_DR=@TH_DR,TH_CR=@TH_CR,TH_REMARK=@TH_REMARK,TH_ERTripRemark=@TH_ERTripRemark,TH_THStatus=@TH_THStatus,TH_Uid=@TH_Uid,TH_MUid=@TH_MUid where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        // Header, delete and re-inserts run in one transaction. Closing the
                        // connection before Commit rolls it back.
                        con.Open();
                        // Any exception before Commit jumps to the catch, and the finally Close
                        // ends the connection with nothing committed.
                        SqlTransaction tran = con.BeginTransaction();
                        cmd = new SqlCommand(SqlSave, con, tran);
                        //----MODIFICATION
                        cmd.Parameters.AddWithValue("@TH_Date", dateASPAYMENT.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateASPAYMENT.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtPVID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtPVNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", vehtype);
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", txtPAYMENTAMOUNT.Text.Trim());
                        // Takes the loaded voucher's own amount out of the shown balance. Example:
                        // balance 400.00 and loadeddr 250 give 150.00. If the party id was changed
                        // after loading, loadeddr is zero and the full balance is stored.
                        cmd.Parameters.AddWithValue("@TH_PREVBALAMOUNT", (Convert.ToDouble(txtPREVBALAMT.Text.Trim()) - loadeddr).ToString("0.00"));
                        cmd.Parameters.AddWithValue("@TH_DR", txtPAYMENTAMOUNT.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_CR", settamount);
                        cmd.Parameters.AddWithValue("@TH_REMARK", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_ERTripRemark", saveviaremark);
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        // TH_Uid keeps the creator read at load; TH_MUid records the user making
                        // this change.
                        cmd.Parameters.AddWithValue("@TH_Uid", obuid);
                        cmd.Parameters.AddWithValue("@TH_MUid", buid);
                        //----FIXED
                        cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtASPAYMENTNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "AS");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.ExecuteNonQuery();
                        //-------
                        //------DETAILS
                        string DELSql = "delete from TELRONO_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                        cmd = new SqlCommand(DELSql, con, tran);
                        cmd.Parameters.AddWithValue("@SETTBILLNO", txtASPAYMENTNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTFORM", "AS SETTLEMENT");
                        cmd.Parameters.AddWithValue("@SESSION", session);
                        cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@FIRM", organization);
                        cmd.ExecuteNonQuery();

                        string SqlDetails = "insert into TELRONO_SETTBILLMASTER(SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLPREFIX,SETTBILLNO,SETTBILLPVID,SETTBILLPVTYPE,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM)values(@SETTDBTYPE,@SETTDBHEAD,@SETTFORM,@SETTBILLPREFIX,@SETTBILLNO,@SETTBILLPVID,@SETTBILLPVTYPE,@SETTBILLDATE,@SETTBILLMODE,@SETTBILLAMOUNT,@SETTCHEQUE,@SETTCHEQUEDATE,@SETTBANKID,@SETTBANKNAME,@SETTREMARK,@SETTBILLSTATUS,@SESSION,@SUBFIRM,@FIRM)";
                        cmd = new SqlCommand(SqlDetails, con, tran);
                        cmd.Parameters.AddWithValue("@SETTDBTYPE", "PAYMENT");
                        cmd.Parameters.AddWithValue("@SETTDBHEAD", "AS PAYMENT");
                        cmd.Parameters.AddWithValue("@SETTFORM", "AS SETTLEMENT");
                        cmd.Parameters.AddWithValue("@SETTBILLPREFIX", seriesprefix);
                        cmd.Parameters.AddWithValue("@SETTBILLNO", txtASPAYMENTNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTBILLPVID", txtPVID.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTBILLPVTYPE", pvtype);
                        cmd.Parameters.AddWithValue("@SETTBILLDATE", dateASPAYMENT.Value.Date);
                        cmd.Parameters.AddWithValue("@SETTBILLMODE", cmbSETTMODE.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTBILLAMOUNT", txtPAYMENTAMOUNT.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTCHEQUE", txtCHEQUE.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTCHEQUEDATE", dateCHEQUE.Value.Date);
                        cmd.Parameters.AddWithValue("@SETTBANKID", lblBankId.Text);
                        cmd.Parameters.AddWithValue("@SETTBANKNAME", txtBANKNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTREMARK", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "COMPLETED");
                        cmd.Parameters.AddWithValue("@SESSION", session);
                        cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@FIRM", organization);
                        cmd.ExecuteNonQuery();
                        // Commit makes the header update, the delete and the insert take effect
                        // together.
                        tran.Commit();
                        con.Close();
                        //---------------------------------
                        CAPTUREOPERATIONALLOG("MODIFY");
                        //---------------------------------

                        MessageBox.Show("AS PAYMENT UPDATED SUCCESSFULLY");
                        // As with a new save, printing must come before the form is cleared.
                        DialogResult DR = MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (DR == System.Windows.Forms.DialogResult.Yes)
                        {
                            GETPRINT();
                        }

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
                        txtCHEQUE.Text = "";
                        lblBankId.Text = "";
                        txtBANKNAME.Text = "";

                        label6.Text = "ADVANCE AMOUNT";
                        settamount = 0.00;
                        label24.Text = "(0.00)";

                        txtASPAYMENTNO.Text = "";
                        txtPVID.Text = "";
                        dateASPAYMENT.Text = DateTime.Now.ToString("dd/MM/yyyy");

                        if (rbtnNEW.Checked) { GETASPAYMENTSERIESBIND(); }
                        cmbFIRM.Focus();
                    }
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
        private void toolStripView_Click(object sender, EventArgs e)
        {
            // Viewing is offered only for a voucher loaded in MODIFY mode; the number box and date
            // picker themselves are passed to the view form.
            if (rbtnMODIFY.Checked)
            {
                if (!string.IsNullOrEmpty(txtASPAYMENTNO.Text.Trim()))
                {
                    VIEWVOUCHERPRINTFORM JAFFY = new VIEWVOUCHERPRINTFORM();
                    delPASSVOUCHERDATA dlgt = new delPASSVOUCHERDATA(JAFFY.VOUCHERDATA);
                    dlgt(txtASPAYMENTNO, dateASPAYMENT, "PAYMENTVOUCHER", arreceiptformat, session, cmbFIRM, organization);
                    JAFFY.Show();
                }
            }
        }
        /// <summary>
        /// Parameter order must match VIEWVOUCHERPRINTFORM.VOUCHERDATA, which the view button wraps
        /// with it.
        /// </summary>
        public delegate void delPASSVOUCHERDATA(TextBox voucherno, DateTimePicker voucherdate, string frmtype, string prntformat, string ssn, ComboBox subfm, string fm);
        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            // Reprinting works only in MODIFY mode and needs a number.
            if (rbtnMODIFY.Checked)
            {
                if (!string.IsNullOrEmpty(txtASPAYMENTNO.Text.Trim()))
                {
                    GETPRINT();
                }
            }
        }
        private void GETPRINT()
        {
            try
            {
                sno = "Developed by Northwind Softworks - +00-0000000000";

                // Reads header, footer, image path and image flag for the sub-firm; the first row
                // is used.
                string SqlsetData = "select BILLHEADER,BILLFOOTER,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(SqlsetData, con);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "TELRONO_HEADERFOOTER");
                // When the sub-firm has a row, its header, footer, image path and print-image flag
                // go to the report; otherwise the defaults below apply.
                if (ds.Tables["TELRONO_HEADERFOOTER"].Rows.Count > 0)
                {
                    bheader = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLHEADER"].ToString();
                    bfooter = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLFOOTER"].ToString();
                    imagepath = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["IMAGEPATH"].ToString();
                    // A NULL PRINTIMAGE is read as false, so image printing is off.
                    printimage = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"] != DBNull.Value && Convert.ToBoolean(ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"]);
                    doctorname = "";
                }
                else
                {
                    bheader = "";
                    bfooter = "";
                    // With no header row the report gets empty header and footer, a default logo
                    // path and image printing off.
                    imagepath = @"C:\TMSOFTWAREREPORTS\LOGO.jpg";
                    printimage = false;
                    doctorname = "";
                }

                // Joins the voucher to its party and to the sub-firm's header row, so the voucher
                // prints only when both exist. It must not have status "D", and its date must
                // equal the picker's date.
                string GetSql1 = "select TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_PType,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_PREVBALAMOUNT,TELRONO_TRIPHISTORY.TH_BALAMOUNT,TELRONO_TRIPHISTORY.TH_DR,TELRONO_TRIPHISTORY.TH_CR,TELRONO_TRIPHISTORY.TH_REMARK,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.MobileNo,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.State,TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE from TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM WHERE TELRONO_TRIPHISTORY.TH_ARReceiptNo=@TH_ARReceiptNo AND TELRONO_TRIPHISTORY.TH_THStatus<>@TH_THStatus AND TELRONO_TRIPHISTORY.TH_Date=@TH_Date and TELRONO_TRIPHISTORY.TH_Type=@TH_Type AND TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                da = new SqlDataAdapter(GetSql1, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_ARReceiptNo", txtASPAYMENTNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
                da.SelectCommand.Parameters.AddWithValue("@TH_Date", dateASPAYMENT.Value.Date);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "AS");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);
                // With no matching row nothing is printed and no message is shown.
                if (dt.Rows.Count > 0)
                {
                    // Feeds the subreport with the voucher's settlement rows that are not
                    // "CANCELLED".
                    string SqlSETTBILL = "SELECT SETTBILLMODE,SETTBILLAMOUNT FROM TELRONO_SETTBILLMASTER WHERE SETTBILLNO=@SETTBILLNO AND SETTBILLSTATUS<>@SETTBILLSTATUS AND SETTBILLDATE=@SETTBILLDATE AND SETTFORM=@SETTFORM AND SESSION=@SETTBILLSESSION AND SUBFIRM=@SUBFIRM AND FIRM=@SETTBILLFIRM";
                    daSETTBILL = new SqlDataAdapter(SqlSETTBILL, con);
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLNO", txtASPAYMENTNO.Text.Trim());
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLSTATUS", "CANCELLED");
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLDATE", dateASPAYMENT.Value.Date);
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTFORM", "AS SETTLEMENT");
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLSESSION", session);
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                    daSETTBILL.SelectCommand.Parameters.AddWithValue("@SETTBILLFIRM", organization);
                    dsSETTBILL = new DataSet();
                    daSETTBILL.Fill(dsSETTBILL, "TELRONO_SETTBILLMASTER");

                    ReportDocument rptd = new ReportDocument();
                    // The report file comes from arreceiptformat; it must contain at least one
                    // subreport and the parameters set below, or the catch shows the error.
                    rptd.Load(@"C:\TMSOFTWAREREPORTS\" + arreceiptformat + ".rpt");
                    // The subreport's data is set before the main report's, and the parameter
                    // names must match those defined in the report file.
                    rptd.Subreports[0].SetDataSource(dsSETTBILL.Tables["TELRONO_SETTBILLMASTER"]);
                    rptd.SetDataSource(dt);
                    // The organization goes to "Header" and the sub-firm to "SUBFIRM".
                    rptd.SetParameterValue("Header", organization);
                    rptd.SetParameterValue("SUBFIRM", cmbFIRM.Text.Trim());
                    rptd.SetParameterValue("BILLHEADER", bheader);
                    rptd.SetParameterValue("BILLFOOTER", bfooter);
                    rptd.SetParameterValue("IMAGEPATH", imagepath);
                    rptd.SetParameterValue("PRINTIMAGE", printimage);
                    rptd.SetParameterValue("SNO", sno);
                    System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                    // A new PrintDocument carries the system default printer, and the report is
                    // sent there.
                    string StandardPrinter = pd.PrinterSettings.PrinterName;
                    rptd.PrintOptions.PrinterName = StandardPrinter;
                    // One copy, collated; Crystal Reports treats start and end page 0 as all
                    // pages.
                    rptd.PrintToPrinter(1, true, 0, 0);
                    rptd.Close();
                    rptd.Dispose();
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
        //---------------------------------
        private void btnRESET_Click(object sender, EventArgs e)
        {
            // Clears the form the same way as toolStripNew_Click; a number is fetched only in NEW
            // mode.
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
            txtCHEQUE.Text = "";
            lblBankId.Text = "";
            txtBANKNAME.Text = "";

            label6.Text = "ADVANCE AMOUNT";
            settamount = 0.00;
            label24.Text = "(0.00)";

            txtASPAYMENTNO.Text = "";
            txtPVID.Text = "";
            dateASPAYMENT.Text = DateTime.Now.ToString("dd/MM/yyyy");

            if (rbtnNEW.Checked) { GETASPAYMENTSERIESBIND(); }
            CALCULATESETTAMOUNT();

            cmbFIRM.Focus();
        }
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                // Deleting works only on a voucher chosen in MODIFY mode and asks for confirmation
                // first.
                if (rbtnMODIFY.Checked)
                {
                    if (string.IsNullOrEmpty(txtASPAYMENTNO.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("AS PAYMENT NO. SHOULDN'T EMPTY", txtASPAYMENTNO);
                        txtASPAYMENTNO.Focus();
                    }
                    else if (MessageBox.Show("ARE YOU SURE WANT TO DELETE?", "DELETE", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // A soft delete: the header gets status "D" and the cancelling user in
                        // TH_CUid. GETADVBAL and GETPRINT skip "D" rows, so the voucher drops out
                        // of balances and printing.
                        string SqlSave = "update TELRONO_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(SqlSave, con);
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
                        //-----
                        string SqlDetails = "update TELRONO_SETTBILLMASTER set SETTBILLSTATUS=@SETTBILLSTATUS where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                        cmd = new SqlCommand(SqlDetails, con);
                        cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "CANCELLED");
                        cmd.Parameters.AddWithValue("@SETTBILLNO", txtASPAYMENTNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTFORM", "AS SETTLEMENT");
                        cmd.Parameters.AddWithValue("@SESSION", session);
                        cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@FIRM", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        //--------------------------------
                        CAPTUREOPERATIONALLOG("CANCEL");
                        //--------------------------------
                        MessageBox.Show("AS PAYMENT DELETED SUCCESSFULLY");

                        // The log above still read the number and amount; the form is cleared only
                        // after it.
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
                        txtCHEQUE.Text = "";
                        lblBankId.Text = "";
                        txtBANKNAME.Text = "";
                        settamount = 0.00;
                        label24.Text = "(0.00)";
                        txtASPAYMENTNO.Text = "";
                        txtPVID.Text = "";
                        dateASPAYMENT.Text = DateTime.Now.ToString("dd/MM/yyyy");

                        cmbFIRM.Focus();
                    }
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
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // Closing asks for OK first, as do the toolbar button and the Escape key.
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
            {
                this.Close();
            }
        }
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
            {
                this.Close();
            }
        }
        private void ARSETTLEMENT_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys before the focused control. While a suggestion
            // grid is visible these shortcuts are skipped, so Enter and Escape reach the grid and
            // text box handlers instead.
            if (!dgvPaymentList.Visible && !dgvVehOwnerList.Visible)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Enter moves to the next control in tab order; SuppressKeyPress keeps the key
                    // from reaching the focused control.
                    e.SuppressKeyPress = true;
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                }
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult TMSCLOSE = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (TMSCLOSE == System.Windows.Forms.DialogResult.OK)
                    {
                        this.Close();
                    }
                    if (TMSCLOSE == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                }
                if (e.KeyCode == Keys.F1)
                {
                    // F1 opens the same voucher search as the help picture, under the same MODIFY
                    // and rights checks.
                    if (rbtnMODIFY.Checked)
                    {
                        if (modifypayment)
                        {
                            helptext = "AS Payment Profile(TWO)";
                            arreceiptdate = dateASPAYMENT.Text;
                            SEARCHFORM JAFFY = new SEARCHFORM(this);
                            delPassPGBSUBFIRM dlgt = new delPassPGBSUBFIRM(JAFFY.TXTPGBSUBFMDATA);
                            dlgt(helptext, arreceiptdatenb, arreceiptdate, session, cmbFIRM, organization);
                            JAFFY.Owner = this;
                            JAFFY.Show();
                        }
                    }
                }
                if (e.KeyCode == Keys.F3)
                {
                    // F3 opens the bank search only when the chosen settlement mode needs bank
                    // details.
                    if (bankinfo == "True")
                    {
                        helptext = "AS Bank Profile(TWO)";
                        SEARCHFORM JAFFY = new SEARCHFORM(this);
                        delPassPV dlgt = new delPassPV(JAFFY.TXTPDATA);
                        dlgt(helptext, session, cmbFIRM, organization);
                        JAFFY.Owner = this;
                        JAFFY.Show();
                    }
                }
            }
        }

        private void dgvSETTMODE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the REMOVE button; clicking it drops that row.
            if (e.ColumnIndex == 0)
            {
                dgvSETTMODE.Rows.RemoveAt(e.RowIndex);
                CALCULATESETTAMOUNT();
            }
        }

        private void dgvSETTMODE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Leaves no row selected after the grid is bound.
            dgvSETTMODE.ClearSelection();
        }

        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            // A new sub-firm clears the whole voucher, because numbers, balances and vouchers are
            // all kept per sub-firm.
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
            cmbSETTMODE.Text = "";
            txtCHEQUE.Text = "";
            lblBankId.Text = "";
            txtBANKNAME.Text = "";
            txtREMARK.Text = "";
            obuid = "";
            CALCULATESETTAMOUNT();
            // In NEW mode a number is fetched for the new sub-firm.
            if (rbtnNEW.Checked) { GETASPAYMENTSERIESBIND(); }
        }

        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key is marked handled in the firm box.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is marked handled, so keystrokes add no text; the firm is
            // chosen from the list.
            e.Handled = true;
        }

        private void cmbSETTMODE_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The amount is re-enabled first so a mode without the lock clears an earlier
                // lock.
                txtPAYMENTAMOUNT.Enabled = true;

                // Runs on every text change, so each typed character in the mode box queries
                // TELRONO_SETTLEMENTMASTER for that exact text.
                string SqlgetAcountHead = "select ChequeInfo, BankInfo, LockInfo from TELRONO_SETTLEMENTMASTER where Settlement_Code=@Settlement_Code";
                da = new SqlDataAdapter(SqlgetAcountHead, con);
                da.SelectCommand.Parameters.AddWithValue("@Settlement_Code", cmbSETTMODE.Text.Trim());
                dsSETTINFO = new DataSet();
                da.Fill(dsSETTINFO, "TELRONO_SETTLEMENTMASTER");
                if (dsSETTINFO.Tables["TELRONO_SETTLEMENTMASTER"].Rows.Count > 0)
                {
                    // ChequeInfo is compared as the text "True"; a SQL bit column read into a
                    // DataRow is a bool whose text is "True" or "False".
                    if (dsSETTINFO.Tables["TELRONO_SETTLEMENTMASTER"].Rows[0]["ChequeInfo"].ToString().Equals("True"))
                    {
                        chequeinfo = "True";
                        txtCHEQUE.Enabled = true;
                    }
                    else
                    {
                        chequeinfo = "False";
                        txtCHEQUE.Text = "";
                        txtCHEQUE.Enabled = false;
                    }

                    // Modes without bank info clear the bank id, which also clears the bank name
                    // through its TextChanged lookup.
                    if (dsSETTINFO.Tables["TELRONO_SETTLEMENTMASTER"].Rows[0]["BankInfo"].ToString().Equals("True"))
                    {
                        bankinfo = "True";
                        pbBANKHELP.Enabled = true;
                    }
                    else
                    {
                        bankinfo = "False";
                        lblBankId.Text = "";
                        pbBANKHELP.Enabled = false;
                    }

                    // A NULL LockInfo reads as empty text and bool.Parse throws; the catch then
                    // leaves the lock and cash balance as they were.
                    lockinfo = bool.Parse(dsSETTINFO.Tables["TELRONO_SETTLEMENTMASTER"].Rows[0]["LockInfo"].ToString());
                    // Same past-date rule as dateASPAYMENT_ValueChanged, since either a date
                    // change or a mode change can bring the lock into effect.
                    if (modifylockpayment && lockinfo)
                    {
                        if (DateTime.Now.Date > dateASPAYMENT.Value.Date)
                        {
                            if (rbtnNEW.Checked)
                            {
                                txtPAYMENTAMOUNT.Text = "0.00";
                            }
                            txtPAYMENTAMOUNT.Enabled = false;
                        }
                    }

                    // For the exact, case-sensitive text "Cash", label16 shows what
                    // RETURNCASHBAL.SendData returns for the session and sub-firm; any other mode
                    // blanks it.
                    if (cmbSETTMODE.Text.Trim().Equals("Cash"))
                    {
                        label16.Text = RETURNCASHBAL.SendData(session, cmbFIRM.Text.Trim().ToString());
                    }
                    else
                    {
                        label16.Text = " ";
                    }
                }
                else
                {
                    if (cmbSETTMODE.Text.Trim().Equals("Cash"))
                    {
                        label16.Text = RETURNCASHBAL.SendData(session, cmbFIRM.Text.Trim().ToString());
                    }
                    else
                    {
                        label16.Text = " ";
                    }

                    // Text that matches no mode turns off and clears the cheque and bank fields,
                    // and the lock no longer applies.
                    chequeinfo = "False";
                    bankinfo = "False";
                    lockinfo = false;
                    txtCHEQUE.Enabled = false;
                    txtBANKNAME.Enabled = false;
                    pbBANKHELP.Enabled = false;
                    txtCHEQUE.Text = "";
                    lblBankId.Text = "";
                    txtBANKNAME.Text = "";
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 1434", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 1438", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        //------------------------------------

        private void pbBANKHELP_Click(object sender, EventArgs e)
        {
            // Opens the bank search with the firm scope, owned by this form.
            helptext = "AS Bank Profile(TWO)";
            SEARCHFORM JAFFY = new SEARCHFORM(this);
            delPassPV dlgt = new delPassPV(JAFFY.TXTPDATA);
            dlgt(helptext, session, cmbFIRM, organization);
            JAFFY.Owner = this;
            JAFFY.Show();
        }

        /// <summary>
        /// Bank ids are looked up in TELRONO_PARTYMASTER. Every change to lblBankId, including
        /// clears and resets, refreshes the name.
        /// </summary>
        private void lblBankId_TextChanged(object sender, EventArgs e)
        {
            // The lookup runs on every text change of the label, including the clears in each
            // reset; a missing id empties the name.
            try
            {
                string SqlName = "select PartyName from TELRONO_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(SqlName, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", lblBankId.Text.Trim());
                dsBANKNAME = new DataSet();
                da.Fill(dsBANKNAME, "TELRONO_PARTYMASTER");
                if (dsBANKNAME.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                {
                    txtBANKNAME.Text = dsBANKNAME.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
                else
                {
                    txtBANKNAME.Text = "";
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 1434", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 1438", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void txtPVID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing hides the tooltip that a failed save check left on this box.
            toolTip.Hide(txtPVID);
        }

        private void txtPVID_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus into the suggestion grid and selects the next row, unless the last
            // row is already selected.
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvPaymentList;
                // The step only happens when the grid has rows and one is selected.
                if (dgvPaymentList.RowCount > 0 && dgvPaymentList.SelectedRows.Count > 0)
                {
                    int rc = dgvPaymentList.Rows.Count;
                    int ri = dgvPaymentList.SelectedCells[0].OwningRow.Index;
                    if (ri == (rc - 1)) { return; }
                    dgvPaymentList.ClearSelection();
                    dgvPaymentList.Rows[ri + 1].Selected = true;
                    dgvPaymentList.CurrentCell = dgvPaymentList.Rows[ri + 1].Cells[0];
                }
            }
            // Enter from the text box takes row 0, the row KeyUp selects after each search; once
            // the user has moved into the grid, that grid's Enter handler takes the current row
            // instead.
            if (e.KeyCode == Keys.Enter && dgvPaymentList.Visible == true && dgvPaymentList.Rows.Count > 0)
            {
                // Cells 0, 1 and 5 hold the party id, name and mobile number in the order
                // SP_LEDGERKEYUP returns them.
                txtPVID.Text = dgvPaymentList.Rows[0].Cells[0].FormattedValue.ToString();
                txtPVNAME.Text = dgvPaymentList.Rows[0].Cells[1].FormattedValue.ToString();
                txtPVMOBILENO.Text = dgvPaymentList.Rows[0].Cells[5].FormattedValue.ToString();
                dgvPaymentList.Focus();
                dgvPaymentList.Visible = false;

                // The balance is rebuilt for the picked party before focus moves to the vehicle
                // number.
                GETADVBAL();
                txtVEHICLENO.Focus();
            }
        }

        private void txtPVID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Keys.LButton | Keys.Back has the value of Keys.Tab (1 | 8 = 9), so this matches
            // Shift+Tab: leaving the field backwards hides the list.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift)) { dgvPaymentList.Visible = false; }
        }

        private void txtPVID_KeyUp(object sender, KeyEventArgs e)
        {
            // Every key release re-runs the search and shows the list with its first row selected;
            // an empty box hides it.
            if (!string.IsNullOrEmpty(txtPVID.Text.Trim()))
            {
                dgvPaymentList.Visible = true;
                // A null result, from empty text or a SQL error, leaves the grid empty.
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
        private DataTable PopulateBILLTODataGridView()
        {
            try
            {
                // Searches parties through SP_LEDGERKEYUP with action "LEDGER" and the typed text
                // as the search term.
                if (!string.IsNullOrEmpty(txtPVID.Text.Trim()))
                {

                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;

                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtPVID.Text.Trim());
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
                // A SQL error returns null instead of showing a message, so the list simply stays
                // empty.
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        private void txtPVID_Leave(object sender, EventArgs e)
        {
            // Emptying the party id also clears name and mobile; the balance fields keep their
            // values.
            if (string.IsNullOrEmpty(txtPVID.Text.Trim()))
            {
                txtPVNAME.Text = "";
                txtPVMOBILENO.Text = "";
            }
        }

        private void dgvPaymentList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Starts with no row selected after binding; KeyUp then selects row 0.
            dgvPaymentList.ClearSelection();
        }

        private void dgvPaymentList_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down step the selection through the helpers below.
            if (e.KeyCode == Keys.Up)
            {
                moveReceiptLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveReceiptLedgerDown();
            }
            // Enter takes the row of the current cell, fills party id, name and mobile, hides the
            // list and rebuilds the balance.
            if (e.KeyCode == Keys.Enter && dgvPaymentList.Rows.Count > 0)
            {
                // Setting the id fires txtPVID_TextChanged, so loadeddr is zero after a pick.
                txtPVID.Text = dgvPaymentList.Rows[dgvPaymentList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtPVNAME.Text = dgvPaymentList.Rows[dgvPaymentList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                txtPVMOBILENO.Text = dgvPaymentList.Rows[dgvPaymentList.CurrentCell.RowIndex].Cells[5].FormattedValue.ToString();
                dgvPaymentList.Visible = false;

                GETADVBAL();
                txtVEHICLENO.Focus();
            }
            // Escape sends focus back to the party id with its text selected; the list stays
            // visible.
            if (e.KeyCode == Keys.Escape)
            {
                txtPVID.Select(0, txtPVID.Text.Trim().Length);
                txtPVID.Focus();
            }
        }
        private void moveReceiptLedgerUp()
        {
            try
            {
                // Moves the selection up one row and stops at the first row; any exception ends
                // the move quietly.
                if (dgvPaymentList.RowCount > 0 && dgvPaymentList.SelectedRows.Count > 0)
                {
                    int rc = dgvPaymentList.Rows.Count;
                    int ri = dgvPaymentList.SelectedCells[0].OwningRow.Index;
                    // Row 0 has no row above it.
                    if (ri == 0) { return; }
                    dgvPaymentList.ClearSelection();
                    dgvPaymentList.Rows[ri - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                string S = ex.ToString();
            }
        }
        private void moveReceiptLedgerDown()
        {
            try
            {
                // Moves the selection down one row and stops at the last row.
                if (dgvPaymentList.RowCount > 0 && dgvPaymentList.SelectedRows.Count > 0)
                {
                    int rc = dgvPaymentList.Rows.Count;
                    int ri = dgvPaymentList.SelectedCells[0].OwningRow.Index;
                    if (ri == (rc - 1)) { return; }
                    dgvPaymentList.ClearSelection();
                    dgvPaymentList.Rows[ri + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                string S = ex.ToString();
            }
        }

        //---------------
        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing hides any tooltip left on the vehicle box.
            toolTip.Hide(txtVEHICLENO);
        }

        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus into the vehicle grid and selects the next row, unless the last row
            // is already selected.
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvVehOwnerList;
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int rc = dgvVehOwnerList.Rows.Count;
                    int ri = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (ri == (rc - 1)) { return; }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[ri + 1].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[ri + 1].Cells[0];
                }
            }
            // Enter from the text box takes row 0, the row KeyUp selected; the grid's own Enter
            // handler takes the current row instead.
            if (e.KeyCode == Keys.Enter && dgvVehOwnerList.Visible == true && dgvVehOwnerList.Rows.Count > 0)
            {
                // Cells 0 and 1 hold the vehicle number and vehicle type. The type is set only by
                // picking from this list, and focus then goes to the amount with its text selected
                // so typing replaces "0.00".
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                vehtype = dgvVehOwnerList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvVehOwnerList.Focus();
                dgvVehOwnerList.Visible = false;
                txtPAYMENTAMOUNT.SelectAll();
                txtPAYMENTAMOUNT.Focus();
            }
        }

        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab, as in txtPVID_PreviewKeyDown, hides the vehicle list.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift)) { dgvVehOwnerList.Visible = false; }
        }

        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            // Every key release re-runs the vehicle search and shows the list with its first row
            // selected; an empty box hides it.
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
        private DataTable PopulateVehicleNoDataGridView()
        {
            try
            {
                // Same search procedure as for parties, with action "VEHICLE"; empty text or a SQL
                // error returns null.
                if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {

                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;

                    da = new SqlDataAdapter(cmd);
                    // The action value selects the vehicle search in SP_LEDGERKEYUP; the search
                    // term is the typed vehicle number.
                    da.SelectCommand.Parameters.AddWithValue("@Action", "VEHICLE");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtVEHICLENO.Text.Trim());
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
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            // Emptying the vehicle number also drops the vehicle type, so no type is saved without
            // a number.
            if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                vehtype = "";
            }
        }
        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Starts with no row selected after binding; KeyUp then selects row 0.
            dgvVehOwnerList.ClearSelection();
        }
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
            // Enter takes the current cell's row, fills vehicle number and type, hides the list
            // and moves to the amount.
            if (e.KeyCode == Keys.Enter && dgvVehOwnerList.Rows.Count > 0)
            {
                // Column 0 holds the vehicle number and column 1 the vehicle type, as returned by
                // the search.
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                vehtype = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvVehOwnerList.Visible = false;
                txtPAYMENTAMOUNT.SelectAll();
                txtPAYMENTAMOUNT.Focus();
            }
            // Escape sends focus back to the vehicle box with its text selected.
            if (e.KeyCode == Keys.Escape)
            {
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }
        private void moveVNumberLedgerUp()
        {
            try
            {
                // Moves the vehicle selection up one row and stops at the first row; any exception
                // ends the move quietly.
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int rc = dgvVehOwnerList.Rows.Count;
                    int ri = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (ri == 0) { return; }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[ri - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                string S = ex.ToString();
            }
        }
        private void moveVNumberLedgerDown()
        {
            try
            {
                // Moves the vehicle selection down one row and stops at the last row.
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int rc = dgvVehOwnerList.Rows.Count;
                    int ri = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (ri == (rc - 1)) { return; }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[ri + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                string S = ex.ToString();
            }
        }
        //------------------------
        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            // Records the operation for this form: prefix, the voucher number twice, user,
            // machine, eight fixed 0.00 amounts, the payment amount, sub-firm, firm and session.
            // Callers must log before the form is cleared, since it reads the number and amount
            // from the screen.
            OperationalLog.SaveOperationalLog("PAYMENT VOUCHER", operationaltype, seriesprefix, txtASPAYMENTNO.Text.Trim().ToString(), txtASPAYMENTNO.Text.Trim().ToString(), userid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", txtPAYMENTAMOUNT.Text.Trim().ToString(), "", "", cmbFIRM.Text.Trim().ToString(), organization, session);
        }
    }
}
