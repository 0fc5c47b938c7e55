/*
 * Records one vehicle maintenance entry: a maintenance amount against a vehicle, its provider
 * ledger and an optional labour ledger, plus a grid of settlement lines (mode, amount, cheque,
 * bank). Load takes user, session and firm from the owning LOGIN form and settings from an INI
 * file, then fills the firm and settlement-mode lists and shows the next series number. In NEW
 * mode Save allocates a prefixed number and inserts the master row, its settlement rows and, when
 * underpaid, a receivable row. In MODIFY mode setting a number loads that record, and Save
 * replaces its settlement rows inside a transaction. All database methods share one connection
 * field, opened around each command and closed in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class VEHICLEMAINTENANCEONE : Form
    {
        /// <summary>
        /// The one connection used by every query in the form. Each method opens it just around its
        /// command and closes it in finally, so a method that runs while another holds it open
        /// would fail on Open; callers such as btnSAVE_Click run the helper queries first and open
        /// the connection afterwards.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        /// <summary>
        /// Shared command field, replaced by each method. Output parameters are read from it right
        /// after execution, so no other query may run between ExecuteNonQuery and those reads.
        /// </summary>
        SqlCommand cmd;
        /// <summary>
        /// Result holders for the lookups; each is created anew on every call, so a set only ever
        /// holds the latest result of its query.
        /// </summary>
        DataSet ds;
        DataSet dsVM;
        DataSet dsVEHICLETYPE;
        DataSet dsSETTMODE;
        DataSet dsVT;
        DataSet dsVPNAME;
        DataSet dsLID;
        DataSet dsCMPINFO;
        DataSet dsSETTINFO;
        DataSet dsBANKNAME;
        DataTable dt;
        /// <summary>
        /// Settlement rows of the record loaded in MODIFY mode. Once bound to dgvSETTMODE it
        /// becomes the grid's DataSource, and btnSETTADD_Click adds new lines to this table instead
        /// of to the grid rows.
        /// </summary>
        DataTable dtBILLSETTLE;
        /// <summary>
        /// Built in Load; it matches a string of exactly eleven digits and nothing else.
        /// </summary>
        Regex number;


        /// <summary>
        /// Source of the connection string: the constructor calls CreateConnection on it and copies
        /// SqlCon.ConnectionString into con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// One tooltip reused for every validation message; its ToolTipTitle is set again before
        /// each Show because the title stays from the previous message.
        /// </summary>
        ToolTip toolTipTitle = new ToolTip();
        String helptext = "";
        String tooltipresult = "";
        /// <summary>
        /// session, organization and buid come from the owner in Load and are sent with nearly
        /// every query and write; mname is the machine name for the operational log. chequeinfo and
        /// bankinfo hold the text "True" or "False" as set by cmbSETTMODE_TextChanged, and bankinfo
        /// gates the F6 key and the bank help picture.
        /// </summary>
        String session, thdate, date, tripdate, userlevel, organization, buid, mname, tripdateenb = "Y", pvtype = "", chequeinfo = "", bankinfo = "",defgst="";
        /// <summary>
        /// The INI-backed settings are overwritten in Load. Only cmpsettamt is read by the save
        /// logic, where "Y" turns on the check that settlements may not exceed the amount.
        /// seriesprefix is set by GETCURRMAINTENANCESERIESBIND in NEW mode and by the record search
        /// in MODIFY mode, and is written with every row. userid arrives through DATA.
        /// </summary>
        String billformat = "GA5-B1", cmpsettamt="Y", billdate = "", billdateenb="Y", billdatetop="N", checkonesettmode="N",seriesprefix="",userid="",password="",gettype="";
        /// <summary>
        /// Sum of the AMOUNT column of dgvSETTMODE, recomputed by CALCULATESETTAMOUNT whenever
        /// lines change, and compared against txtAMOUNT on save.
        /// </summary>
        Double settamount = 0;
        /// <summary>
        /// Index of the grid row just appended by btnSETTADD_Click, always Rows.Count - 1 right
        /// after Rows.Add.
        /// </summary>
        int rowSETT;
        /// <summary>
        /// Row index of an existing settlement line that matches the one being added, or -1 when
        /// none matches.
        /// </summary>
        int settrowindex = -1;

        /// <summary>
        /// Matches MAINTAINBYLEDGERREPORT.MLEDGERDATA. The form's controls themselves are passed,
        /// not their text, together with the firm name and session.
        /// </summary>
        public delegate void delPASSMLEDGERDATA(TextBox vehicleno, ComboBox vehtype, TextBox vehproid, TextBox vehproname, TextBox labourid, TextBox labourname, ComboBox sbfm, string fm, string ssn);
        /// <summary>
        /// Matches SEARCHFORM.TXTPGBDATA: help text, the date-enabled flag, the maintenance date
        /// text, session and firm.
        /// </summary>
        public delegate void delPassPGB(string strhelp, string bdenb, string bdate, string ssn, string fm);
        /// <summary>
        /// Matches SEARCHFORM.TXTPGBSUBFMDATA, which also receives the firm combo box.
        /// </summary>
        public delegate void delPassPGBSUBFM(string strhelp, string bdenb, string bdate, string ssn, ComboBox subfm, string fm);
        /// <summary>
        /// Matches SEARCHFORM.TXTPDATA, which takes the help text, session, firm combo box and
        /// firm, with no date.
        /// </summary>
        public delegate void delPassPV(string strhelp, string ssn, ComboBox sbfm, string fm);

        /// <summary>
        /// The connection object is built from DataLAccess before InitializeComponent. It stays
        /// closed here; each query opens it when needed.
        /// </summary>
        public VEHICLEMAINTENANCEONE()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Stores the caller's user id, password and type. userid is written into the operational
        /// log by CAPTUREOPERATIONALLOG, so this runs before a save or delete if the log is to
        /// carry the user.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }

        /// <summary>
        /// Public setters for values picked elsewhere. Setting Text raises the box's TextChanged
        /// handler. Here, in MODIFY mode, that loads the whole record for the number.
        /// </summary>
        public void PassMaintenanceNo(string p)
        {
            this.txtMAINTENANCENO.Text = p;
        }

        /// <summary>
        /// txtVEHICLENO has no TextChanged handler, so only the number is set; vehicle type and
        /// provider are not looked up by this call.
        /// </summary>
        public void PassVehicleNo(String p)
        {
            this.txtVEHICLENO.Text = p;
        }

        /// <summary>
        /// The TextChanged handler of txtVEHPROID does nothing, so txtVEHPRONAME is not filled by
        /// this call.
        /// </summary>
        public void PassVehcileProviderId(String p)
        {
            this.txtVEHPROID.Text = p;
        }

        /// <summary>
        /// Raises txtLABOURID_TextChanged, which looks up and shows the labour name.
        /// </summary>
        public void PassLabourId(String p)
        {
            this.txtLABOURID.Text = p;
        }

        /// <summary>
        /// Raises lblBankId_TextChanged, which looks up the bank name for the code and writes it
        /// into txtBANKNAME.
        /// </summary>
        public void PassBankCode(String p)
        {
            this.lblBankId.Text = p;
        }

        /// <summary>
        /// Reads context from the owner first, because every later query sends session,
        /// organization and the firm text. The order is: owner values, INI settings, firm list,
        /// default firm, next number, settlement modes, lookup grid layout. Any exception stops the
        /// rest of the sequence and is shown in a message box.
        /// </summary>
        private void TRUCKMAINTENANCE_Load(object sender, EventArgs e)
        {
            try
            {
                // The form has to be shown with a LOGIN as Owner. Any other owner makes the cast
                // throw, and the catch below shows the message with no context loaded.
                LOGIN login = (LOGIN)this.Owner;
                date = login.label9.Text;
                userlevel = login.lbluserlevel.Text;
                // Takes the text after "->" in the login caption; for "MAIN->BRANCH" IndexOf gives
                // 4, so Substring(6) returns "BRANCH". When the caption has no "->", IndexOf
                // returns -1 and the substring starts at index 1.
                organization = login.Text.Substring(login.Text.IndexOf("->") + 2);
                session = login.label13.Text;
                buid = login.lbluid.Text;
                mname = System.Environment.MachineName;
                number = new Regex("^\\d{11}$");

                // Settings come from section SP of a fixed INI path. Values read here replace the
                // defaults given in the field declarations.
                IniFile ini = new IniFile("C:\\TMSOFTWAREREPORTS\\SETTING.ini");
                defgst = ini.IniReadValue("SP", "DEFGST");
                billformat = ini.IniReadValue("SP", "BILLFORMAT");
                cmpsettamt = ini.IniReadValue("SP", "CMPSETTAMT");
                billdateenb = ini.IniReadValue("SP", "BILLDATEENB");
                billdatetop = ini.IniReadValue("SP", "BILLDATETOP");
                checkonesettmode = ini.IniReadValue("SP", "CHECKONESETTMODE");

                // The firm list is bound before the default firm is set, so the Text assignment
                // below matches an item of the list.
                BINDCOMPANY();
                // Picks the organization with User_Level 'T' as default firm, taking the first row
                // if several match. Setting cmbFIRM.Text raises cmbFIRM_TextChanged, which clears
                // the entry fields and, in NEW mode, fetches a series number for that firm.
                String str = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                // Asks for the number again for the firm now shown, even though the TextChanged
                // handler may already have done so.
                GETMAINTENANCESERIESBIND();
                BINDSETTMODE();

                // The designer leaves the three lookup grids 4 pixels high and hidden; here each
                // gets 602x285 and sits just under its text box. txtVEHICLENO spans y 115 to 141,
                // so its list starts at 142; the provider list starts at 170 and the labour list
                // at 198, 28 pixels apart like the boxes above them.
                dgvVehOwnerList.Size = new System.Drawing.Size(602, 285);
                dgvVehOwnerList.Location = new Point(189, 142);


                dgvVehicleProList.Size = new System.Drawing.Size(602, 285);
                dgvVehicleProList.Location = new Point(189, 170);


                dgvLabourList.Size = new System.Drawing.Size(602, 285);
                dgvLabourList.Location = new Point(189, 198);

                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Load's own queries opened and closed the connection themselves; this Close only
                // matters when one of them threw while the connection was open.
                con.Close();
            }

        }


        /// <summary>
        /// Binds all PCSNP_FIRM names to the firm combo. SelectedIndex -1 leaves nothing chosen so
        /// Load can set the default firm by text. With no rows the combo stays unbound.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                String str = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(str, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    this.cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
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

        private void GETMAINTENANCESERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETMAINTENANCESERIES", con);
                cmd.CommandType= CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "VEHICLE MAINTENANCE");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // The output value is read after the connection has closed; it remains on the
                // parameter. A NULL output gives DBNull, whose ToString is "", so the box is
                // emptied.
                this.txtMAINTENANCENO.Text = cmd.Parameters["@CurrNo"].Value.ToString();

            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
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

        /// <summary>
        /// Asks SP_VEHICLE_EXIST whether the typed vehicle number exists. The caller only compares
        /// the result with "Does Not Exist", so any other text, including "" from a NULL output,
        /// counts as existing. A failed call also returns "Does Not Exist", so a database error
        /// shows up as an unknown vehicle.
        /// </summary>
        private String VEHICLEEXIST()
        {
            try
            {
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
            catch (SqlException se)
            {
                return "Does Not Exist";
            }
            catch (Exception ex)
            {
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }

        private String VEHPROEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtVEHPROID.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException se)
            {
                return "Does Not Exist";
            }
            catch (Exception ex)
            {
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }


        /// <summary>
        /// Same ledger check as VEHPROEXIST, but for the labour id. btnSAVE_Click calls it only
        /// when a labour id was entered.
        /// </summary>
        private String LABOUREXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtLABOURID.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException se)
            {
                return "Does Not Exist";
            }
            catch (Exception ex)
            {
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Asks GETCURRMAINTENANCESERIES for the current prefix and number. It keeps the prefix in
        /// seriesprefix and shows prefix + number, so prefix "VM" with number "17" gives "VM17".
        /// Save in NEW mode calls it just before inserting, so the stored TH_No is this combined
        /// text.
        /// </summary>
        private void GETCURRMAINTENANCESERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRMAINTENANCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "VEHICLE MAINTENANCE");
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
                // In NEW mode txtMAINTENANCENO_TextChanged does nothing, so this assignment
                // doesn't reload any record.
                this.txtMAINTENANCENO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();

            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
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

        /// <summary>
        /// Validates the entry, then writes it. The write depends on which radio button is checked:
        /// NEW inserts, MODIFY updates. SqlException and other exceptions both end in a message
        /// box, and finally closes the connection whatever happened.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // The checks run in this order, and the first failure shows its message and stops:
                // number present, vehicle present, vehicle exists, provider present, provider
                // exists, labour exists if entered, amount present, settlements not above amount.
                // The existence checks call the database, so they run only after the empty checks
                // pass.
                if (string.IsNullOrEmpty(this.txtMAINTENANCENO.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Maintenance No. Shouldn't Empty", this.txtMAINTENANCENO);
                    this.txtMAINTENANCENO.Focus();
                }

                else if (string.IsNullOrEmpty(this.txtVEHICLENO.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Vehicle No. Shouldn't Empty", this.txtVEHICLENO);
                    this.txtVEHICLENO.Focus();
                }

                else if (VEHICLEEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("VEHICLE NO. DOESN'T EXIST", this.txtVEHICLENO);
                    // Hides the vehicle lookup list and selects the typed text so the user can
                    // retype it straight away.
                    this.dgvVehOwnerList.DataSource = null;
                    this.dgvVehOwnerList.Visible = false;
                    this.txtVEHICLENO.Focus();
                    this.txtVEHICLENO.Select(0, this.txtVEHICLENO.Text.Trim().ToString().Length);
                }

                else if (string.IsNullOrEmpty(this.txtVEHPROID.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Vehicle Owner Shouldn't Empty", this.txtVEHPROID);
                    this.txtVEHPROID.Focus();
                }

                else if (VEHPROEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("VEHICLE OWNER DOESN'T EXIST", this.txtVEHPROID);
                    this.dgvVehicleProList.DataSource = null;
                    this.dgvVehicleProList.Visible = false;
                    this.txtVEHPROID.Focus();
                    this.txtVEHPROID.Select(0, this.txtVEHPROID.Text.Trim().ToString().Length);
                }

                else if (!string.IsNullOrEmpty(this.txtLABOURID.Text.Trim()) && LABOUREXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("LABOUR ID DOESN'T EXIST", this.txtLABOURID);
                    this.dgvLabourList.DataSource = null;
                    this.dgvLabourList.Visible = false;
                    this.txtLABOURID.Focus();
                    this.txtLABOURID.Select(0, this.txtLABOURID.Text.Trim().ToString().Length);
                }

                else if (string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Amount Shouldn't Empty", this.txtAMOUNT);
                    this.txtAMOUNT.Focus();
                }
                else if (cmpsettamt == "Y" && settamount > Convert.ToDouble(this.txtAMOUNT.Text.Trim()))
                {
                    // Runs only while cmpsettamt is "Y": with lines totalling 750.50 and an amount
                    // of 700, 750.50 > 700 blocks the save. Equal totals pass.
                    MessageBox.Show("YOU CAN'T SETTLE MORE THAN VECHILE MAINETENANCE AMOUNT");
                    this.cmbSETTMODE.Focus();
                }
                else
                {
                    // NEW path. Each command opens and closes the connection on its own, with no
                    // transaction. If a later step throws, rows already written stay, and the
                    // catch reports the error.
                    if (rbtnNEW.Checked)
                    {
                        // Fetches the prefixed number first, because the master row, settlement
                        // rows and log all read seriesprefix and txtMAINTENANCENO.
                        GETCURRMAINTENANCESERIESBIND();
                        cmd = new SqlCommand("SP_TRIPHISTORY_MASTER", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_No", this.txtMAINTENANCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Date", this.dateMaintenance.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", this.dateENTRY.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_SNO", "1");
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", this.txtVEHICLENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", this.cmbVEHICLETYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToId", this.txtVEHPROID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToName", this.txtVEHPRONAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", this.pvtype);
                        cmd.Parameters.AddWithValue("@TH_LabourId", this.txtLABOURID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_LabourName", this.txtLABOURNAME.Text.Trim());
                        // The amount passed the empty check above, so the length test is always
                        // true here and the decimal parse is what gets sent. A text that doesn't
                        // parse, such as ".", throws to the catch.
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", Convert.ToInt32(this.txtAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(this.txtAMOUNT.Text.Trim()) : 0);
                        cmd.Parameters.AddWithValue("@TH_Remark", this.txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TripType", "VM");
                        cmd.Parameters.AddWithValue("@TH_Type", "VM");
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@TH_Uid", buid);
                        cmd.Parameters.AddWithValue("@TH_ISLEDGER", 0);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", this.cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                        cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // The procedure's result text is kept in tooltipresult; the success
                        // message below does not depend on it.
                        tooltipresult = cmd.Parameters["@result"].Value.ToString();

                        // One PCSNP_SETTBILLMASTER row for each grid line, all marked PAYMENT/VM
                        // with status COMPLETED and party type "Customer". With an empty grid no
                        // row is written.
                        for (int i = 0; i < dgvSETTMODE.Rows.Count; i++)
                        {
                            String strsettbill = "insert into PCSNP_SETTBILLMASTER(SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLPREFIX,SETTBILLNO,SETTBILLPVID,SETTBILLPVTYPE,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM)values(@SETTDBTYPE,@SETTDBHEAD,@SETTFORM,@SETTBILLPREFIX,@SETTBILLNO,@SETTBILLPVID,@SETTBILLPVTYPE,@SETTBILLDATE,@SETTBILLMODE,@SETTBILLAMOUNT,@SETTCHEQUE,@SETTCHEQUEDATE,@SETTBANKID,@SETTBANKNAME,@SETTREMARK,@SETTBILLSTATUS,@SESSION,@SUBFIRM,@FIRM)";
                            cmd = new SqlCommand(strsettbill, con);
                            cmd.Parameters.AddWithValue("@SETTDBTYPE", "PAYMENT");
                            cmd.Parameters.AddWithValue("@SETTDBHEAD", "VM");
                            cmd.Parameters.AddWithValue("@SETTFORM", "VM");
                            cmd.Parameters.AddWithValue("@SETTBILLPREFIX", seriesprefix);
                            cmd.Parameters.AddWithValue("@SETTBILLNO", this.txtMAINTENANCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLPVID", this.txtVEHPROID.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLPVTYPE", "Customer");
                            cmd.Parameters.AddWithValue("@SETTBILLDATE", this.dateMaintenance.Value.Date);
                            // Cell indexes follow the grid columns: 1 mode, 2 amount, 3 cheque, 4
                            // cheque date, 5 bank id, 6 bank name, 7 remark. Column 0 is the
                            // REMOVE button and is never saved.
                            cmd.Parameters.AddWithValue("@SETTBILLMODE", dgvSETTMODE.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBILLAMOUNT", dgvSETTMODE.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTCHEQUE", dgvSETTMODE.Rows[i].Cells[3].FormattedValue.ToString());
                            // The cheque date is stored in the grid as the picker's dd/MM/yyyy
                            // text. Convert.ToDateTime parses it with the current culture, which
                            // has to read day-first text for the date to come back right.
                            cmd.Parameters.AddWithValue("@SETTCHEQUEDATE", Convert.ToDateTime(dgvSETTMODE.Rows[i].Cells[4].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@SETTBANKID", dgvSETTMODE.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBANKNAME", dgvSETTMODE.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTREMARK", dgvSETTMODE.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "COMPLETED");
                            cmd.Parameters.AddWithValue("@SESSION", session);
                            cmd.Parameters.AddWithValue("@SUBFIRM", this.cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@FIRM", organization);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // Writes a receivable row only when part of the amount is unsettled. For
                        // an amount of 1000 with settlements of 750.50, a row of type ARVM gets
                        // TH_DR 1000 and TH_CR 750.50. When settlements equal the amount, nothing
                        // is written here.
                        if (settamount < Convert.ToDouble(this.txtAMOUNT.Text.Trim()) )
                        {
                            String stramt = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                            cmd = new SqlCommand(stramt, con);
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", this.txtMAINTENANCENO.Text.Trim());
                            // TH_ARReceiptNo carries the maintenance number too; the MODIFY path
                            // finds this row again by that column with TH_Type "ARVM".
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo", this.txtMAINTENANCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", this.dateMaintenance.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", this.dateENTRY.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_BillToId", this.txtVEHPROID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", this.txtVEHPRONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_PType", this.pvtype);
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", this.txtAMOUNT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DR", this.txtAMOUNT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_CR", settamount);
                            cmd.Parameters.AddWithValue("@TH_TripType", "VM");
                            cmd.Parameters.AddWithValue("@TH_Type", "ARVM");
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            // Only the date part of today is kept for TH_AddDate.
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", this.cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // The log reads txtMAINTENANCENO and txtAMOUNT, so it runs before GETRESET
                        // clears them. GETRESET then fetches the next number for the following
                        // entry.
                        CAPTUREOPERATIONALLOG("ADD");
                            MessageBox.Show("VEHCILE MAINTENACE RECORD SAVED SUCCESSFULLY", "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            GETRESET();
                    }

                    // MODIFY path. The master update and the settlement rows run in one
                    // transaction on one open connection. If any of them throws before Commit, the
                    // finally block's Close rolls the pending transaction back.
                    if (rbtnMODIFY.Checked)
                    {
                        con.Open();
                        // Every command inside the block gets tran as its transaction. SqlClient
                        // rejects a command on a connection with a pending transaction unless it
                        // is enlisted in it.
                        SqlTransaction tran = con.BeginTransaction();
                        cmd = new SqlCommand("SP_TRIPHISTORY_MASTER", con, tran);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_No", this.txtMAINTENANCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Date", this.dateMaintenance.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", this.dateENTRY.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", this.txtVEHICLENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", this.cmbVEHICLETYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToId", this.txtVEHPROID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToName", this.txtVEHPRONAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", this.pvtype);
                        cmd.Parameters.AddWithValue("@TH_LabourId", this.txtLABOURID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_LabourName", this.txtLABOURNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", Convert.ToInt32(this.txtAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(this.txtAMOUNT.Text.Trim()) : 0);
                        cmd.Parameters.AddWithValue("@TH_Remark", this.txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TripType", "VM");
                        cmd.Parameters.AddWithValue("@TH_Type", "VM");
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", this.cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                        cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                        cmd.ExecuteNonQuery();
                        // This path passes neither TH_SNO nor TH_Uid; the procedure receives only
                        // the parameters listed here.
                        tooltipresult = cmd.Parameters["@result"].Value.ToString();

                        // Deletes all VM settlement rows of this number, then inserts the grid
                        // lines again. Lines removed in the grid therefore vanish from the table,
                        // and edited lines are stored with their new values.
                        String strsettbilldel = "delete from PCSNP_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                        cmd = new SqlCommand(strsettbilldel, con, tran);
                        cmd.Parameters.AddWithValue("@SETTBILLNO", this.txtMAINTENANCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTFORM", "VM");
                        cmd.Parameters.AddWithValue("@SESSION", session);
                        cmd.Parameters.AddWithValue("@SUBFIRM", this.cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@FIRM", organization);
                        cmd.ExecuteNonQuery();
                        for (int i = 0; i < dgvSETTMODE.Rows.Count; i++)
                        {
                            String strsettbill = "insert into PCSNP_SETTBILLMASTER(SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLPREFIX,SETTBILLNO,SETTBILLPVID,SETTBILLPVTYPE,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM)values(@SETTDBTYPE,@SETTDBHEAD,@SETTFORM,@SETTBILLPREFIX,@SETTBILLNO,@SETTBILLPVID,@SETTBILLPVTYPE,@SETTBILLDATE,@SETTBILLMODE,@SETTBILLAMOUNT,@SETTCHEQUE,@SETTCHEQUEDATE,@SETTBANKID,@SETTBANKNAME,@SETTREMARK,@SETTBILLSTATUS,@SESSION,@SUBFIRM,@FIRM)";
                            cmd = new SqlCommand(strsettbill, con, tran);
                            cmd.Parameters.AddWithValue("@SETTDBTYPE", "PAYMENT");
                            cmd.Parameters.AddWithValue("@SETTDBHEAD", "VM");
                            cmd.Parameters.AddWithValue("@SETTFORM", "VM");
                            cmd.Parameters.AddWithValue("@SETTBILLPREFIX", seriesprefix);
                            cmd.Parameters.AddWithValue("@SETTBILLNO", this.txtMAINTENANCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLPVID", this.txtVEHPROID.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTBILLPVTYPE", "Customer");
                            cmd.Parameters.AddWithValue("@SETTBILLDATE", this.dateMaintenance.Value.Date);
                            cmd.Parameters.AddWithValue("@SETTBILLMODE", dgvSETTMODE.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBILLAMOUNT", dgvSETTMODE.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTCHEQUE", dgvSETTMODE.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTCHEQUEDATE", Convert.ToDateTime(dgvSETTMODE.Rows[i].Cells[4].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@SETTBANKID", dgvSETTMODE.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBANKNAME", dgvSETTMODE.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTREMARK", dgvSETTMODE.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "COMPLETED");
                            cmd.Parameters.AddWithValue("@SESSION", session);
                            cmd.Parameters.AddWithValue("@SUBFIRM", this.cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@FIRM", organization);
                            cmd.ExecuteNonQuery();
                        }
                        // After Commit the receivable handling below runs on separate,
                        // non-transactional commands. A failure there leaves the committed master
                        // and settlement changes in place.
                        tran.Commit();
                        con.Close();
                        // Same condition as the NEW path: an unsettled balance needs an ARVM row,
                        // which is updated if one exists and inserted if not.
                        if (settamount < Convert.ToDouble(this.txtAMOUNT.Text.Trim()) )
                        {


                            con.Open();
                            // Looks for an existing ARVM row with this number as TH_ARReceiptNo in
                            // the same session, firm and sub-firm.
                            String str = "select TH_ARReceiptNo from PCSNP_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            cmd = new SqlCommand(str, con);
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo", this.txtMAINTENANCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "ARVM");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", this.cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            SqlDataReader dr = cmd.ExecuteReader();
                            // HasRows is read before Close, because closing the connection also
                            // closes the open reader.
                            bool found = dr != null && dr.HasRows;
                            con.Close();
                            if (found)
                            {
                                // Rewrites the existing receivable row with the current header
                                // values, the new debit (amount) and credit (settled total), and
                                // the modify date and user.
                                String str1 = "update PCSNP_TRIPHISTORY set TH_No=@TH_No,TH_Date=@TH_Date,TH_ENTRYDATE=@TH_ENTRYDATE,TH_BillToId=@TH_BillToId,TH_BillToName=@TH_BillToName,TH_PType=@TH_PType,TH_AMOUNT=@TH_AMOUNT,TH_DR=@TH_DR,TH_CR=@TH_CR,TH_TripType=@TH_TripType,TH_Type=@TH_Type,TH_THStatus=@TH_THStatus,TH_ModifyDate=@TH_ModifyDate,TH_MUid=@TH_MUid where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                cmd = new SqlCommand(str1, con);
                                cmd.Parameters.AddWithValue("@TH_No", this.txtMAINTENANCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", this.dateMaintenance.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_ENTRYDATE", this.dateENTRY.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_BillToId", this.txtVEHPROID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_BillToName", this.txtVEHPRONAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_PType", this.pvtype);
                                cmd.Parameters.AddWithValue("@TH_AMOUNT", this.txtAMOUNT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_DR", this.txtAMOUNT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_CR", settamount);
                                cmd.Parameters.AddWithValue("@TH_TripType", "VM");
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmd.Parameters.AddWithValue("@TH_ModifyDate", DateTime.Now.Date);
                                cmd.Parameters.AddWithValue("@TH_MUid", buid);
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", this.txtMAINTENANCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Type", "ARVM");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", this.cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }

                            else
                            {
                                // No receivable row existed yet, for example when the record was
                                // fully settled when first saved; the row is created the same way
                                // as in the NEW path.
                                String stramt = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                                cmd = new SqlCommand(stramt, con);
                                cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                                cmd.Parameters.AddWithValue("@TH_No", this.txtMAINTENANCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", this.txtMAINTENANCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", this.dateMaintenance.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_ENTRYDATE", this.dateENTRY.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_BillToId", this.txtVEHPROID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_BillToName", this.txtVEHPRONAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_PType", this.pvtype);
                                cmd.Parameters.AddWithValue("@TH_AMOUNT", this.txtAMOUNT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_DR", this.txtAMOUNT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_CR", settamount);
                                cmd.Parameters.AddWithValue("@TH_TripType", "VM");
                                cmd.Parameters.AddWithValue("@TH_Type", "ARVM");
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                                cmd.Parameters.AddWithValue("@TH_Uid", buid);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", this.cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        else
                        {
                            // Fully settled case. With an amount of 1000 and settlements of 1000,
                            // an existing ARVM row is set to DR 1000 and CR 1000; when none
                            // exists, none is created.
                            con.Open();
                            String str2 = "select TH_ARReceiptNo from PCSNP_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            cmd = new SqlCommand(str2, con);
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo", this.txtMAINTENANCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "ARVM");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", this.cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            SqlDataReader dr = cmd.ExecuteReader();
                            bool found = dr != null && dr.HasRows;
                            con.Close();
                            if (found)
                            {
                                // Touches only debit, credit and status; other columns of the
                                // receivable row keep their earlier values.
                                String str3 = "update PCSNP_TRIPHISTORY set TH_DR=@TH_DR,TH_CR=@TH_CR,TH_THStatus=@TH_THStatus where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                cmd = new SqlCommand(str3, con);
                                cmd.Parameters.AddWithValue("@TH_DR", this.txtAMOUNT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_CR", settamount);
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", this.txtMAINTENANCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Type", "ARVM");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", this.cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        // Logged before GETMRESET clears the number and amount that the log reads.
                        CAPTUREOPERATIONALLOG("MODIFY");
                            MessageBox.Show("VEHCILE MAINTENACE RECORD UPDATED SUCCESSFULLY", "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            GETMRESET();
                    }
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success too; a Close on a connection that is already closed has no
                // effect.
                con.Close();
            }
        }

        /// <summary>
        /// Filters keys for the amount box. 46 is '.', which is refused once the text already holds
        /// a dot, so "12.5" can't take a second one. Digits and control keys such as Backspace
        /// pass, and everything else is swallowed. Pasted text does not go through this filter.
        /// </summary>
        private void txtAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtAMOUNT);
            if (e.KeyChar == 46)
            {
                if (this.txtAMOUNT.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if ((Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar) || e.KeyChar == 46))
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Swallows every typed key and Delete so the provider name changes only through code: the
        /// lookup grid, the record search or a reset.
        /// </summary>
        private void txtVEHPRONAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtVEHPRONAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }



        /// <summary>
        /// Same lock for the labour name, which txtLABOURID_TextChanged and the labour lookup fill.
        /// </summary>
        private void txtLABOURNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtLABOURNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }


        /// <summary>
        /// An amount left empty becomes "0.00", which passes the empty check on save and parses as
        /// zero.
        /// </summary>
        private void txtAMOUNT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
            {
                this.txtAMOUNT.Text = "0.00";
            }
        }

        /// <summary>
        /// A firm change discards the entry, because series numbers, lookups and saved rows all
        /// depend on the firm text. The grid is unbound before Rows.Clear because Clear is not
        /// allowed on a data-bound grid. CALCULATESETTAMOUNT then brings settamount and its label
        /// back to 0.00. Only in NEW mode is a new number fetched.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            dgvSETTMODE.DataSource = null;
            dgvSETTMODE.Rows.Clear();
            this.txtVEHICLENO.Text = "";
            this.cmbVEHICLETYPE.Text = "";
            this.txtVEHPROID.Text = "";
            this.txtLABOURID.Text = "";
            this.txtAMOUNT.Text = "";
            this.txtREMARK.Text = "";
            CALCULATESETTAMOUNT();
            if (rbtnNEW.Checked)
            {
                GETMAINTENANCESERIESBIND();
            }
        }

        /// <summary>
        /// In MODIFY mode any change of the number, whether typed, passed in or cleared by
        /// GETMRESET, runs TRIPSEARCH. When a VM record is found, the fields and settlement grid
        /// are filled from it. In NEW mode nothing happens.
        /// </summary>
        private void txtMAINTENANCENO_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked)
                {
                    cmd = new SqlCommand("TRIPSEARCH", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@TH_No", this.txtMAINTENANCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_Type", "VM");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", this.cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    // TRIPSEARCH returns one record as output parameters. Every output is
                    // declared, but only the prefix, dates, vehicle, bill-to, labour, amount and
                    // remark are used below.
                    cmd.Parameters.Add("@TH_Prefix", SqlDbType.VarChar, 15);
                    cmd.Parameters.Add("@TH_InwardInvoiceNo", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_Date", SqlDbType.Date);
                    cmd.Parameters.Add("@TH_ENTRYDATE", SqlDbType.Date);
                    cmd.Parameters.Add("@TH_VehicleNo", SqlDbType.VarChar, 18);
                    cmd.Parameters.Add("@TH_VehicleType", SqlDbType.VarChar, 18);
                    cmd.Parameters.Add("@TH_VehicleProviderId", SqlDbType.VarChar, 30);
                    cmd.Parameters.Add("@TH_VehicleProviderName", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_VehPTripRate", SqlDbType.Decimal);
                    cmd.Parameters.Add("@TH_DriverId", SqlDbType.VarChar, 30);
                    cmd.Parameters.Add("@TH_DriverName", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_LicenseNo", SqlDbType.VarChar, 22);
                    cmd.Parameters.Add("@TH_Address", SqlDbType.VarChar, 68);
                    cmd.Parameters.Add("@TH_MobileNo", SqlDbType.VarChar, 15);
                    cmd.Parameters.Add("@TH_TransporterName", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_HelperId", SqlDbType.VarChar, 30);
                    cmd.Parameters.Add("@TH_HelperName", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_LabourId", SqlDbType.VarChar, 30);
                    cmd.Parameters.Add("@TH_LabourName", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_FPartyId", SqlDbType.VarChar, 30);
                    cmd.Parameters.Add("@TH_FPartyName", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_FLocation", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_TPartyId", SqlDbType.VarChar, 30);
                    cmd.Parameters.Add("@TH_TPartyName", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_TLocation", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_TMaterial", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_TShift", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@TH_TotTrip", SqlDbType.Int);
                    cmd.Parameters.Add("@TH_Rate", SqlDbType.Decimal);
                    cmd.Parameters.Add("@TH_Weight", SqlDbType.Decimal);
                    cmd.Parameters.Add("@TH_UOM", SqlDbType.VarChar, 12);
                    cmd.Parameters.Add("@TH_BillToId", SqlDbType.VarChar, 30);
                    cmd.Parameters.Add("@TH_BillToName", SqlDbType.VarChar, 180);
                    cmd.Parameters.Add("@TH_PartyName", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_TotTripAmt", SqlDbType.Decimal);
                    cmd.Parameters.Add("@TH_DriverTripAmt", SqlDbType.Decimal);
                    cmd.Parameters.Add("@TH_MukadamName", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_MukadamAmt", SqlDbType.Decimal);
                    cmd.Parameters.Add("@TH_MukadamBank", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_MukadamAccNo", SqlDbType.VarChar, 22);
                    cmd.Parameters.Add("@TH_MukadamSettType", SqlDbType.VarChar, 15);
                    cmd.Parameters.Add("@TH_NetBalance", SqlDbType.Decimal);
                    cmd.Parameters.Add("@TH_ChallanPaper", SqlDbType.Bit);
                    cmd.Parameters.Add("@TH_TransportLR", SqlDbType.Bit);
                    cmd.Parameters.Add("@TH_WeightSlip", SqlDbType.Bit);
                    cmd.Parameters.Add("@TH_VaraiPavti", SqlDbType.Bit);
                    cmd.Parameters.Add("@TH_ChallanRecDate", SqlDbType.Date);
                    cmd.Parameters.Add("@TH_ChallanPlace", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_ChallanRecBy", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TH_AMOUNT", SqlDbType.Decimal);
                    cmd.Parameters.Add("@TH_TSBillNo", SqlDbType.VarChar, 17);
                    cmd.Parameters.Add("@TH_Remark", SqlDbType.VarChar, 50);
                    cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                    cmd.Parameters["@TH_Prefix"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_InwardInvoiceNo"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_Date"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_ENTRYDATE"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_VehicleNo"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_VehicleType"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_VehicleProviderId"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_VehicleProviderName"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_VehPTripRate"].Direction = ParameterDirection.Output;
                    // Precision and Scale declare the decimal type of each decimal output;
                    // TH_Weight gets 18,3 and the money fields 18,2.
                    cmd.Parameters["@TH_VehPTripRate"].Precision = 18;
                    cmd.Parameters["@TH_VehPTripRate"].Scale = 2;
                    cmd.Parameters["@TH_DriverId"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_DriverName"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_LicenseNo"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_Address"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_MobileNo"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_TransporterName"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_HelperId"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_HelperName"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_LabourId"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_LabourName"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_FPartyId"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_FPartyName"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_FLocation"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_TPartyId"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_TPartyName"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_TLocation"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_TMaterial"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_TShift"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_TotTrip"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_Rate"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_Rate"].Precision = 18;
                    cmd.Parameters["@TH_Rate"].Scale = 2;
                    cmd.Parameters["@TH_Weight"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_Weight"].Precision = 18;
                    cmd.Parameters["@TH_Weight"].Scale = 3;
                    cmd.Parameters["@TH_UOM"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_BillToId"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_BillToName"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_PartyName"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_TotTripAmt"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_TotTripAmt"].Precision = 18;
                    cmd.Parameters["@TH_TotTripAmt"].Scale = 2;
                    cmd.Parameters["@TH_DriverTripAmt"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_DriverTripAmt"].Precision = 18;
                    cmd.Parameters["@TH_DriverTripAmt"].Scale = 2;
                    cmd.Parameters["@TH_MukadamName"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_MukadamAmt"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_MukadamAmt"].Precision = 18;
                    cmd.Parameters["@TH_MukadamAmt"].Scale = 2;
                    cmd.Parameters["@TH_MukadamBank"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_MukadamAccNo"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_MukadamSettType"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_NetBalance"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_NetBalance"].Precision = 18;
                    cmd.Parameters["@TH_NetBalance"].Scale = 2;
                    cmd.Parameters["@TH_ChallanPaper"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_TransportLR"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_WeightSlip"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_VaraiPavti"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_ChallanRecDate"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_ChallanPlace"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_ChallanRecBy"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_AMOUNT"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_AMOUNT"].Precision = 18;
                    cmd.Parameters["@TH_AMOUNT"].Scale = 2;
                    cmd.Parameters["@TH_TSBillNo"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TH_Remark"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // An empty @TEXTRETURN means the record was found. Any text there leaves the
                    // form as it is.
                    if (String.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                    {
                        // Keeps the record's own prefix, so a later Save or log writes the prefix
                        // the record was created with.
                        seriesprefix = cmd.Parameters["@TH_Prefix"].Value.ToString();
                        // The dates come back as text and are parsed with the current culture; a
                        // NULL date gives "", and Convert.ToDateTime throws to the catch.
                        this.dateMaintenance.Value = Convert.ToDateTime(cmd.Parameters["@TH_Date"].Value.ToString());
                        this.dateENTRY.Value = Convert.ToDateTime(cmd.Parameters["@TH_ENTRYDATE"].Value.ToString());
                        this.txtVEHICLENO.Text = cmd.Parameters["@TH_VehicleNo"].Value.ToString();
                        this.cmbVEHICLETYPE.Text = cmd.Parameters["@TH_VehicleType"].Value.ToString();
                        this.txtVEHPROID.Text = cmd.Parameters["@TH_BillToId"].Value.ToString();
                        this.txtVEHPRONAME.Text = cmd.Parameters["@TH_BillToName"].Value.ToString();
                        // Setting the labour id raises txtLABOURID_TextChanged, which looks up the
                        // labour name. txtLABOURNAME is not set here.
                        this.txtLABOURID.Text = cmd.Parameters["@TH_LabourId"].Value.ToString();
                        // The decimal output, declared with scale 2, shows as text such as
                        // "1500.00".
                        this.txtAMOUNT.Text = cmd.Parameters["@TH_AMOUNT"].Value.ToString();
                        this.txtREMARK.Text = cmd.Parameters["@TH_Remark"].Value.ToString();
                        // Loads the stored settlement lines of this number so they can be edited
                        // and saved again.
                        String str1 = "select SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKID,SETTBANKNAME,SETTREMARK from PCSNP_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                        da = new SqlDataAdapter(str1, con);
                        da.SelectCommand.Parameters.AddWithValue("@SETTBILLNO", this.txtMAINTENANCENO.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@SETTFORM", "VM");
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                        da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", this.cmbFIRM.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@FIRM", organization);
                        dtBILLSETTLE = new DataTable();
                        da.Fill(dtBILLSETTLE);
                        if (dtBILLSETTLE.Rows.Count > 0 )
                        {
                            // AutoGenerateColumns is false, so binding adds no extra columns. Each
                            // designer column is named after a query column and bound to it
                            // through DataPropertyName. Column 0, the REMOVE button, stays
                            // unbound.
                            dgvSETTMODE.AutoGenerateColumns = false;
                            this.dgvSETTMODE.Columns[1].Name = "SETTBILLMODE";
                            dgvSETTMODE.Columns[1].DataPropertyName = "SETTBILLMODE";
                            this.dgvSETTMODE.Columns[2].Name = "SETTBILLAMOUNT";
                            dgvSETTMODE.Columns[2].DataPropertyName = "SETTBILLAMOUNT";
                            this.dgvSETTMODE.Columns[3].Name = "SETTCHEQUE";
                            dgvSETTMODE.Columns[3].DataPropertyName = "SETTCHEQUE";
                            this.dgvSETTMODE.Columns[4].Name = "SETTCHEQUEDATE";
                            dgvSETTMODE.Columns[4].DataPropertyName = "SETTCHEQUEDATE";
                            this.dgvSETTMODE.Columns[5].Name = "SETTBANKID";
                            dgvSETTMODE.Columns[5].DataPropertyName = "SETTBANKID";
                            this.dgvSETTMODE.Columns[6].Name = "SETTBANKNAME";
                            dgvSETTMODE.Columns[6].DataPropertyName = "SETTBANKNAME";
                            this.dgvSETTMODE.Columns[7].Name = "SETTREMARK";
                            dgvSETTMODE.Columns[7].DataPropertyName = "SETTREMARK";
                            // From here the grid is data-bound, and DataGridView refuses Rows.Add
                            // on a bound grid. For that reason btnSETTADD_Click adds lines to this
                            // DataTable while it is the DataSource.
                            dgvSETTMODE.DataSource = dtBILLSETTLE;
                        }
                        else
                        {
                            // No stored lines: the grid goes back to unbound and empty, so lines
                            // added later use Rows.Add.
                            dgvSETTMODE.DataSource = null;
                            dgvSETTMODE.Rows.Clear();
                        }
                        // Recomputes the settled total from whatever the grid now shows, either
                        // bound rows or none.
                        CALCULATESETTAMOUNT();
                    }
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                con.Close();
            }

        }

        /// <summary>
        /// Opens the ledger report only when a labour id is present. The delegate hands over the
        /// live controls plus firm and session, and the report opens modeless.
        /// </summary>
        private void btnLEDGER_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtLABOURID.Text.Trim()))
            {
                MAINTAINBYLEDGERREPORT MLDATA = new MAINTAINBYLEDGERREPORT();
                delPASSMLEDGERDATA del = new delPASSMLEDGERDATA(MLDATA.MLEDGERDATA);
                del(this.txtVEHICLENO, this.cmbVEHICLETYPE, this.txtVEHPROID, this.txtVEHPRONAME, this.txtLABOURID, this.txtLABOURNAME, this.cmbFIRM, this.organization, this.session);
                MLDATA.Show();
            }
        }


        /// <summary>
        /// Clears the vehicle number and type; Alt+1 in the form's KeyDown does the same.
        /// </summary>
        private void pbCLEARVEHNO_Click(object sender, EventArgs e)
        {
            this.txtVEHICLENO.Text = "";
            this.cmbVEHICLETYPE.Text = "";
        }

        /// <summary>
        /// Clears the provider id; Alt+2 does the same.
        /// </summary>
        private void pbCLEARVEHPRO_Click(object sender, EventArgs e)
        {
            this.txtVEHPROID.Text = "";
        }

        /// <summary>
        /// Clears the labour id, which also clears the labour name through txtLABOURID_TextChanged;
        /// Alt+3 does the same.
        /// </summary>
        private void pbCLEARLABOUR_Click(object sender, EventArgs e)
        {
            this.txtLABOURID.Text = "";
        }

        /// <summary>
        /// Swallows Delete and every typed character, so the mode can only be chosen from the list.
        /// </summary>
        private void cmbSETTMODE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbSETTMODE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Same key filter as txtAMOUNT_KeyPress: digits, control keys and a single '.'.
        /// </summary>
        private void txtSETTAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtSETTAMOUNT);
            if (e.KeyChar == 46)
            {
                if (this.txtSETTAMOUNT.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if ((Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar) || e.KeyChar == 46))
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtVEHPROID_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the selection that binding leaves, so no settlement line looks chosen after a
        /// load.
        /// </summary>
        private void dgvSETTMODE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.dgvSETTMODE.ClearSelection();
        }

        /// <summary>
        /// Both radio buttons can't be checked at once, so only one of the two resets runs.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                GETRESET();
            }
            if (rbtnMODIFY.Checked)
            {
                GETMRESET();
            }
        }

        /// <summary>
        /// NEW-mode reset: hides and unbinds the three lookup grids, empties the settlement grid
        /// and all entry fields, and zeroes settamount. It keeps the firm, sets the entry date to
        /// today and fetches the next series number for the firm.
        /// </summary>
        private void GETRESET()
        {
            this.dgvVehOwnerList.DataSource = null;
            this.dgvVehOwnerList.Visible = false;
            this.dgvLabourList.DataSource = null;
            this.dgvLabourList.Visible = false;
            this.dgvVehicleProList.DataSource = null;
            this.dgvVehicleProList.Visible = false;
            dgvSETTMODE.DataSource = null;
            // DataSource is cleared first because Rows.Clear is not allowed while the grid is
            // bound.
            dgvSETTMODE.Rows.Clear();
            this.txtVEHICLENO.Text = "";
            this.cmbVEHICLETYPE.Text = "";
            this.txtVEHPROID.Text = "";
            this.txtVEHPRONAME.Text = "";
            this.txtLABOURID.Text = "";
            this.txtLABOURNAME.Text = "";
            this.txtAMOUNT.Text = "";
            this.txtREMARK.Text = "";
            settamount = 0;
            this.cmbSETTMODE.Text = "";
            this.txtSETTAMOUNT.Text = "";
            this.label24.Text = "(0.00)";
            // The entry date is set through its text; today's dd/MM/yyyy string matches the
            // picker's custom format.
            this.dateENTRY.Text = DateTime.Now.ToString("dd/MM/yyyy");
            // The number box is refilled only now, after the other fields are cleared.
            GETMAINTENANCESERIESBIND();
            this.cmbFIRM.Focus();
        }
        /// <summary>
        /// MODIFY-mode reset. It clears the same fields as GETRESET and also empties the number
        /// instead of fetching a new one. Emptying the number in MODIFY mode runs
        /// txtMAINTENANCENO_TextChanged, which searches for "" and fills nothing when TRIPSEARCH
        /// reports no record.
        /// </summary>
        private void GETMRESET()
        {
            this.dgvVehOwnerList.DataSource = null;
            this.dgvVehOwnerList.Visible = false;
            this.dgvLabourList.DataSource = null;
            this.dgvLabourList.Visible = false;
            this.dgvVehicleProList.DataSource = null;
            this.dgvVehicleProList.Visible = false;
            dgvSETTMODE.DataSource = null;
            dgvSETTMODE.Rows.Clear();
            txtMAINTENANCENO.Text = "";
            this.txtVEHICLENO.Text = "";
            this.cmbVEHICLETYPE.Text = "";
            this.txtVEHPROID.Text = "";
            this.txtVEHPRONAME.Text = "";
            this.txtLABOURID.Text = "";
            this.txtLABOURNAME.Text = "";
            this.txtAMOUNT.Text = "";
            this.txtREMARK.Text = "";
            settamount = 0;
            this.cmbSETTMODE.Text = "";
            this.txtSETTAMOUNT.Text = "";
            this.label24.Text = "(0.00)";
            this.dateENTRY.Text = DateTime.Now.ToString("dd/MM/yyyy");
            this.cmbFIRM.Focus();
        }

        /// <summary>
        /// Acts only in MODIFY mode on the loaded number, with no confirmation prompt. It asks
        /// SP_TRIPHISTORY_MASTER with Action "3" and status "D", then marks the settlement rows
        /// CANCELLED instead of deleting them. The two commands run separately, without a
        /// transaction.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked)
                {
                    cmd = new SqlCommand("SP_TRIPHISTORY_MASTER", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "3");
                    cmd.Parameters.AddWithValue("@TH_No", this.txtMAINTENANCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", this.cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                    cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    tooltipresult = cmd.Parameters["@result"].Value.ToString();

                    // The settlement rows stay in the table with SETTBILLSTATUS CANCELLED; only
                    // rows of form VM in this session, firm and sub-firm are changed.
                    String strsettbilldel1 = "update PCSNP_SETTBILLMASTER set SETTBILLSTATUS=@SETTBILLSTATUS where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                    cmd = new SqlCommand(strsettbilldel1, con);
                    cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "CANCELLED");
                    cmd.Parameters.AddWithValue("@SETTBILLNO", this.txtMAINTENANCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@SETTFORM", "VM");
                    cmd.Parameters.AddWithValue("@SESSION", session);
                    cmd.Parameters.AddWithValue("@SUBFIRM", this.cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@FIRM", organization);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // Logged as CANCEL while the number and amount are still in the boxes, before
                    // GETMRESET clears them.
                    CAPTUREOPERATIONALLOG("CANCEL");
                        MessageBox.Show("VEHCILE MAINTENACE RECORD DELETED SUCCESSFULLY", "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        GETMRESET();
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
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
        /// Closes only after the user confirms with OK.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Form-level key handling, which works because the form has KeyPreview on. It acts only
        /// while none of the three lookup grids is visible; while one is shown, Enter and Escape
        /// are left to the text box and grid handlers that pick a row.
        /// </summary>
        private void TRUCKMAINTENANCE_KeyDown(object sender, KeyEventArgs e)
        {
            if (!dgvVehOwnerList.Visible && !dgvVehicleProList.Visible && !dgvLabourList.Visible)
            {
                // Enter acts like Tab. SuppressKeyPress stops the control from also handling the
                // key, and SelectNextControl follows tab order, skipping disabled boxes. Enter in
                // txtREMARK (tab 14) therefore moves to cmbSETTMODE (tab 15).
                if (e.KeyCode == (Keys.Return))
                {
                    // In the settlement mode box, Enter on an empty mode jumps to Save, so the
                    // user can leave the settlement section once the lines are in. With a mode
                    // chosen, Enter moves on to the amount.
                    if (this.cmbSETTMODE.Focused)
                    {
                        if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                        {
                            if (string.IsNullOrEmpty(this.cmbSETTMODE.Text.Trim()))
                            {
                                btnSAVE.Focus();
                            }
                            else
                            {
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

                // Escape asks for confirmation; Cancel returns and leaves the form open.
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (dr == DialogResult.OK)
                    {
                        this.Close();
                    }

                    if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // F1 opens the maintenance number search, only in MODIFY mode. It passes the firm
                // combo so the search works within the current firm.
                if (e.KeyCode == Keys.F1 && rbtnMODIFY.Checked)
                {
                    toolTipTitle.Hide(txtMAINTENANCENO);
                    helptext = "Vehicle Maintenance Profile(One)";
                    tripdate = this.dateMaintenance.Text;
                    SEARCHFORM SF = new SEARCHFORM(this);
                    delPassPGBSUBFM del = new delPassPGBSUBFM(SF.TXTPGBSUBFMDATA);
                    del(this.helptext, tripdateenb, tripdate, session, this.cmbFIRM, organization);
                    SF.Owner = this;
                    SF.Show();
                }
                // F6 opens the bank search only when the chosen settlement mode asks for bank
                // details; bankinfo is "True" only then.
                if (e.KeyCode == Keys.F6 && bankinfo == "True")
                {
                    helptext = "VM Bank Profile(One)";
                    SEARCHFORM SF = new SEARCHFORM(this);
                    delPassPV del = new delPassPV(SF.TXTPDATA);
                    del(this.helptext, session, this.cmbFIRM, organization);
                    SF.Owner = this;
                    SF.Show();
                }
                // Alt+L does the same as the LEDGER button.
                if (e.Alt && e.KeyCode == Keys.L)
                {
                    if (!string.IsNullOrEmpty(this.txtLABOURID.Text.Trim()))
                    {
                        MAINTAINBYLEDGERREPORT MLDATA = new MAINTAINBYLEDGERREPORT();
                        delPASSMLEDGERDATA del = new delPASSMLEDGERDATA(MLDATA.MLEDGERDATA);
                        del(this.txtVEHICLENO, this.cmbVEHICLETYPE, this.txtVEHPROID, this.txtVEHPRONAME, this.txtLABOURID, this.txtLABOURNAME, this.cmbFIRM, this.organization, this.session);
                        MLDATA.Show();
                    }
                }
                // Alt+1, Alt+2 and Alt+3 clear the vehicle, provider and labour fields. Clearing
                // the labour id also clears its name through TextChanged.
                if (e.Alt && e.KeyCode == Keys.D1)
                {
                    this.txtVEHICLENO.Text = "";
                    this.cmbVEHICLETYPE.Text = "";
                }
                if (e.Alt && e.KeyCode == Keys.D2)
                {
                    this.txtVEHPROID.Text = "";
                }
                if (e.Alt && e.KeyCode == Keys.D3)
                {
                    this.txtLABOURID.Text = "";
                }
            }
        }

        /// <summary>
        /// Same as F1: the number search opens only in MODIFY mode. The picked number comes back
        /// into txtMAINTENANCENO and loads the record.
        /// </summary>
        private void pbMAINTENANCEHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                toolTipTitle.Hide(txtMAINTENANCENO);
                helptext = "Vehicle Maintenance Profile(One)";
                tripdate = this.dateMaintenance.Text;
                SEARCHFORM SF = new SEARCHFORM(this);
                delPassPGBSUBFM del = new delPassPGBSUBFM(SF.TXTPGBSUBFMDATA);
                del(this.helptext, tripdateenb, tripdate, session, this.cmbFIRM, organization);
                SF.Owner = this;
                SF.Show();
            }
        }

        /// <summary>
        /// Opens the search form for vehicle numbers with the maintenance date text and session. It
        /// passes no firm combo.
        /// </summary>
        private void pbVEHICLENO_Click(object sender, EventArgs e)
        {
            toolTipTitle.Hide(txtVEHICLENO);
            helptext = "Maintenance Vehicle No. Profile(One)";
            tripdate = this.dateMaintenance.Text;
            SEARCHFORM SF = new SEARCHFORM(this);
            delPassPGB del = new delPassPGB(SF.TXTPGBDATA);
            del(this.helptext, tripdateenb, tripdate, session, organization);
            SF.Owner = this;
            SF.Show();
        }

        /// <summary>
        /// Same as the vehicle search, with the help text for vehicle providers.
        /// </summary>
        private void pbVEHPROHELP_Click(object sender, EventArgs e)
        {
            helptext = "Maintenance Vehicle Provider Profile(One)";
            tripdate = this.dateMaintenance.Text;
            SEARCHFORM SF = new SEARCHFORM(this);
            delPassPGB del = new delPassPGB(SF.TXTPGBDATA);
            del(this.helptext, tripdateenb, tripdate, session, organization);
            SF.Owner = this;
            SF.Show();
        }

        /// <summary>
        /// CheckedChanged fires on both radio buttons when the choice switches. Only the one that
        /// became checked resets, so switching runs exactly one reset.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                GETRESET();
            }
        }

        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                GETMRESET();
            }
        }

        /// <summary>
        /// Same as the vehicle search, with the help text for labour.
        /// </summary>
        private void pbLABOURID_Click(object sender, EventArgs e)
        {
            helptext = "Maintenance Vehicle Labour Profile(One)";
            tripdate = this.dateMaintenance.Text;
            SEARCHFORM SF = new SEARCHFORM(this);
            delPassPGB del = new delPassPGB(SF.TXTPGBDATA);
            del(this.helptext, tripdateenb, tripdate, session, organization);
            SF.Owner = this;
            SF.Show();
        }
        /// <summary>
        /// Looks up the party name for the typed labour id on every change. The name is cleared
        /// first, so an unknown or empty id leaves it blank. Only SqlException is caught here.
        /// </summary>
        private void txtLABOURID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtLABOURNAME.Text = "";
                String str = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", this.txtLABOURID.Text.Trim());
                dsLID = new DataSet();
                da.Fill(dsLID, "PCSNP_PARTYMASTER");
                if (dsLID.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    this.txtLABOURNAME.Text = dsLID.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Typed characters and Delete are swallowed, so the firm changes only by picking from the
        /// list.
        /// </summary>
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reacts to every change of the mode text, including the "" set after each add. It looks
        /// up whether the mode needs cheque and bank details and enables those inputs to match. For
        /// "Cash" it shows the cash balance returned by RETURNCASHBAL.SendData in label16.
        /// </summary>
        private void cmbSETTMODE_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String str = "select ChequeInfo, BankInfo from PCSNP_SETTLEMENTMASTER where Settlement_Code=@Settlement_Code";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Settlement_Code", this.cmbSETTMODE.Text.Trim());
                dsSETTINFO = new DataSet();
                da.Fill(dsSETTINFO, "PCSNP_SETTLEMENTMASTER");
                if (dsSETTINFO.Tables["PCSNP_SETTLEMENTMASTER"].Rows.Count > 0)
                {
                    // The column value is compared as text with "True". Any other text, including
                    // "" from NULL, counts as not needed, and the cheque box is emptied and
                    // disabled.
                    if (dsSETTINFO.Tables["PCSNP_SETTLEMENTMASTER"].Rows[0]["ChequeInfo"].ToString().Equals("True"))
                    {
                        chequeinfo = "True";
                        this.txtCHEQUE.Enabled = true;
                    }
                    else
                    {
                        chequeinfo = "False";
                        this.txtCHEQUE.Text = "";
                        this.txtCHEQUE.Enabled = false;
                    }
                    // When bank details are not needed, lblBankId is emptied; its TextChanged
                    // handler then empties txtBANKNAME.
                    if (dsSETTINFO.Tables["PCSNP_SETTLEMENTMASTER"].Rows[0]["BankInfo"].ToString().Equals("True"))
                    {
                        bankinfo = "True";
                        this.pbBANKHELP.Enabled = true;
                    }
                    else
                    {
                        bankinfo = "False";
                        this.lblBankId.Text = "";
                        this.pbBANKHELP.Enabled = false;
                    }
                    if (this.cmbSETTMODE.Text.Trim().Equals("Cash"))
                    {
                        label16.Text = CLASS.RETURNCASHBAL.SendData(session, this.cmbFIRM.Text.Trim().ToString());
                    }
                    else
                    {
                        label16.Text = " ";
                    }
                }
                else
                {
                    // No matching mode, which includes the empty text after an add: both flags go
                    // to "False" and the cheque and bank inputs are cleared and disabled. The cash
                    // check is repeated because "Cash" may be typed without being in the master
                    // table.
                    if (this.cmbSETTMODE.Text.Trim().Equals("Cash"))
                    {
                        label16.Text = CLASS.RETURNCASHBAL.SendData(session, this.cmbFIRM.Text.Trim().ToString());
                    }
                    else
                    {
                        label16.Text = " ";
                    }
                    chequeinfo = "False";
                    bankinfo = "False";
                    this.txtCHEQUE.Enabled = false;
                    this.txtBANKNAME.Enabled = false;
                    this.pbBANKHELP.Enabled = false;
                    this.txtCHEQUE.Text = "";
                    this.lblBankId.Text = "";
                    this.txtBANKNAME.Text = "";
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message, "ERROR 1009", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 1013", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Adds a settlement line or replaces a matching one. The same mode, cheque number and bank
        /// id make a match. Both mode and amount have to be present. After the add, the mode and
        /// amount boxes are cleared. Clearing the mode also clears the cheque and bank fields
        /// through cmbSETTMODE_TextChanged, while the settlement remark is kept.
        /// </summary>
        private void btnSETTADD_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.cmbSETTMODE.Text.Trim()))
            {
                toolTipTitle.ToolTipTitle = "EMPTY";
                toolTipTitle.Show("SETTLEMENT MODE SHOULDN'T EMPTY", this.cmbSETTMODE);
                this.cmbSETTMODE.Focus();
            }
            else if (string.IsNullOrEmpty(this.txtSETTAMOUNT.Text.Trim()))
            {
                toolTipTitle.ToolTipTitle = "EMPTY";
                toolTipTitle.Show("SETT. AMOUNT SHOULDN'T EMPTY", this.txtSETTAMOUNT);
                this.txtSETTAMOUNT.Focus();
            }
            else
            {
                // Every row is checked and the last match wins. Adding "Cash" with no cheque and
                // no bank while a Cash line of 500 exists replaces that line's amount instead of
                // adding a second Cash line.
                settrowindex = -1;
                foreach (DataGridViewRow row in dgvSETTMODE.Rows)
                {
                    if (row.Cells[1].FormattedValue.ToString().Equals(this.cmbSETTMODE.Text.Trim())
                        && row.Cells[3].FormattedValue.ToString().Equals(this.txtCHEQUE.Text.Trim())
                        && row.Cells[5].FormattedValue.ToString().Equals(this.lblBankId.Text.Trim()))
                    {
                        settrowindex = row.Index;
                    }
                }
                // In NEW mode the grid is never bound, so new lines go in through Rows.Add.
                if (rbtnNEW.Checked)
                {
                    if (settrowindex != -1)
                    {
                        this.dgvSETTMODE[1, settrowindex].Value = this.cmbSETTMODE.Text.Trim();
                        this.dgvSETTMODE[2, settrowindex].Value = this.txtSETTAMOUNT.Text.Trim();
                        this.dgvSETTMODE[3, settrowindex].Value = this.txtCHEQUE.Text.Trim();
                        // The cheque date is stored as the picker's text, which Save later parses
                        // back into a date.
                        this.dgvSETTMODE[4, settrowindex].Value = dateCHEQUE.Text;
                        this.dgvSETTMODE[5, settrowindex].Value = this.lblBankId.Text.Trim();
                        this.dgvSETTMODE[6, settrowindex].Value = this.txtBANKNAME.Text.Trim();
                        this.dgvSETTMODE[7, settrowindex].Value = this.txtSETTREMARK.Text.Trim();
                        CALCULATESETTAMOUNT();
                        this.cmbSETTMODE.Text = "";
                        this.txtSETTAMOUNT.Text = "";
                        this.cmbSETTMODE.Focus();
                    }
                    else
                    {
                        this.dgvSETTMODE.Rows.Add();
                        // Rows.Add appends at the end, so the new line is at Count - 1; the grid
                        // does not allow user-added rows, so there is no blank new-row line after
                        // it.
                        rowSETT = dgvSETTMODE.Rows.Count - 1;
                        this.dgvSETTMODE[1, rowSETT].Value = this.cmbSETTMODE.Text.Trim();
                        this.dgvSETTMODE[2, rowSETT].Value = this.txtSETTAMOUNT.Text.Trim();
                        this.dgvSETTMODE[3, rowSETT].Value = this.txtCHEQUE.Text.Trim();
                        this.dgvSETTMODE[4, rowSETT].Value = dateCHEQUE.Text;
                        this.dgvSETTMODE[5, rowSETT].Value = this.lblBankId.Text.Trim();
                        this.dgvSETTMODE[6, rowSETT].Value = this.txtBANKNAME.Text.Trim();
                        this.dgvSETTMODE[7, rowSETT].Value = this.txtSETTREMARK.Text.Trim();
                        CALCULATESETTAMOUNT();
                        this.cmbSETTMODE.Text = "";
                        this.txtSETTAMOUNT.Text = "";
                        this.cmbSETTMODE.Focus();
                    }
                }
                else
                {
                    // In MODIFY mode a new line's route depends on whether a record with stored
                    // lines bound the grid to dtBILLSETTLE.
                    if (settrowindex == -1)
                    {
                        // Unbound grid (the loaded record had no stored lines): rows are added
                        // directly, as in NEW mode.
                        if (dgvSETTMODE.DataSource == null)
                        {
                            if (settrowindex == -1)
                            {
                                this.dgvSETTMODE.Rows.Add();
                                rowSETT = dgvSETTMODE.Rows.Count - 1;
                                this.dgvSETTMODE[1, rowSETT].Value = this.cmbSETTMODE.Text.Trim();
                                this.dgvSETTMODE[2, rowSETT].Value = this.txtSETTAMOUNT.Text.Trim();
                                this.dgvSETTMODE[3, rowSETT].Value = this.txtCHEQUE.Text.Trim();
                                this.dgvSETTMODE[4, rowSETT].Value = dateCHEQUE.Text;
                                this.dgvSETTMODE[5, rowSETT].Value = this.lblBankId.Text.Trim();
                                this.dgvSETTMODE[6, rowSETT].Value = this.txtBANKNAME.Text.Trim();
                                this.dgvSETTMODE[7, rowSETT].Value = this.txtSETTREMARK.Text.Trim();
                                CALCULATESETTAMOUNT();
                                this.cmbSETTMODE.Text = "";
                                this.txtSETTAMOUNT.Text = "";
                                this.cmbSETTMODE.Focus();
                            }
                            else
                            {
                                this.dgvSETTMODE[1, settrowindex].Value = this.cmbSETTMODE.Text.Trim();
                                this.dgvSETTMODE[2, settrowindex].Value = this.txtSETTAMOUNT.Text.Trim();
                                this.dgvSETTMODE[3, settrowindex].Value = this.txtCHEQUE.Text.Trim();
                                this.dgvSETTMODE[4, settrowindex].Value = dateCHEQUE.Text;
                                this.dgvSETTMODE[5, settrowindex].Value = this.lblBankId.Text.Trim();
                                this.dgvSETTMODE[6, settrowindex].Value = this.txtBANKNAME.Text.Trim();
                                this.dgvSETTMODE[7, settrowindex].Value = this.txtSETTREMARK.Text.Trim();
                                CALCULATESETTAMOUNT();
                                this.cmbSETTMODE.Text = "";
                                this.txtSETTAMOUNT.Text = "";
                                this.cmbSETTMODE.Focus();
                            }
                        }
                        else
                        {
                            // Bound grid: the line goes into the DataTable, using the query's
                            // column names. The grid shows the new row through its binding, and
                            // CALCULATESETTAMOUNT then sees it.
                            DataTable dtLORRY = this.dgvSETTMODE.DataSource as DataTable;
                            DataRow drLORRY = dtLORRY.NewRow();
                            drLORRY["SETTBILLMODE"] = this.cmbSETTMODE.Text.Trim();
                            drLORRY["SETTBILLAMOUNT"] = this.txtSETTAMOUNT.Text.Trim();
                            drLORRY["SETTCHEQUE"] = this.txtCHEQUE.Text.Trim();
                            drLORRY["SETTCHEQUEDATE"] = this.dateCHEQUE.Text;
                            drLORRY["SETTBANKID"] = this.lblBankId.Text.Trim();
                            drLORRY["SETTBANKNAME"] = this.txtBANKNAME.Text.Trim();
                            drLORRY["SETTREMARK"] = this.txtSETTREMARK.Text.Trim();
                            dtLORRY.Rows.Add(drLORRY);
                            CALCULATESETTAMOUNT();
                            this.cmbSETTMODE.Text = "";
                            this.txtSETTAMOUNT.Text = "";
                            this.cmbSETTMODE.Focus();
                        }
                    }
                    else
                    {
                        // A matching line is overwritten cell by cell. On a bound grid these
                        // values go to the underlying DataRow.
                        this.dgvSETTMODE[1, settrowindex].Value = this.cmbSETTMODE.Text.Trim();
                        this.dgvSETTMODE[2, settrowindex].Value = this.txtSETTAMOUNT.Text.Trim();
                        this.dgvSETTMODE[3, settrowindex].Value = this.txtCHEQUE.Text.Trim();
                        this.dgvSETTMODE[4, settrowindex].Value = dateCHEQUE.Text;
                        this.dgvSETTMODE[5, settrowindex].Value = this.lblBankId.Text.Trim();
                        this.dgvSETTMODE[6, settrowindex].Value = this.txtBANKNAME.Text.Trim();
                        this.dgvSETTMODE[7, settrowindex].Value = this.txtSETTREMARK.Text.Trim();
                        CALCULATESETTAMOUNT();
                        this.cmbSETTMODE.Text = "";
                        this.txtSETTAMOUNT.Text = "";
                        this.cmbSETTMODE.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Adds up column 2 of every grid row and shows the total in brackets: lines of 500 and
        /// 250.50 give settamount 750.5 and the label "(750.50)". An empty grid gives "(0.00)".
        /// Each amount cell has to hold numeric text; an empty or non-numeric one throws
        /// FormatException to the caller.
        /// </summary>
        private void CALCULATESETTAMOUNT()
        {
            settamount = 0;
            for (int j = 0; j < this.dgvSETTMODE.Rows.Count; j++)
            {
                settamount += Convert.ToDouble(this.dgvSETTMODE.Rows[j].Cells[2].FormattedValue);
            }
            label24.Text = "(" + settamount.ToString("0.00") + ")";
        }

        /// <summary>
        /// Opens the bank search only when the chosen mode asks for bank details. The code picked
        /// there comes back through PassBankCode.
        /// </summary>
        private void pbBANKHELP_Click(object sender, EventArgs e)
        {
            if (bankinfo == "True")
            {

                helptext = "VM Bank Profile(One)";
                SEARCHFORM SF = new SEARCHFORM(this);
                delPassPV del = new delPassPV(SF.TXTPDATA);
                del(this.helptext, session, this.cmbFIRM, organization);
                SF.Owner = this;
                SF.Show();
            }
        }

        /// <summary>
        /// Fills the mode list from the settlement master and leaves nothing selected. DataSource
        /// is cleared first so a repeat call rebinds cleanly. With no rows the list stays empty.
        /// </summary>
        private void BINDSETTMODE()
        {
            try
            {
                cmbSETTMODE.DataSource = null;
                String str = "select Settlement_Code from PCSNP_SETTLEMENTMASTER";
                da = new SqlDataAdapter(str, con);
                dsSETTMODE = new DataSet();
                da.Fill(dsSETTMODE, "PCSNP_SETTLEMENTMASTER");
                if (dsSETTMODE.Tables["PCSNP_SETTLEMENTMASTER"].Rows.Count > 0)
                {
                    this.cmbSETTMODE.DataSource = dsSETTMODE.Tables["PCSNP_SETTLEMENTMASTER"];
                    this.cmbSETTMODE.DisplayMember = "Settlement_Code";
                    this.cmbSETTMODE.SelectedIndex = -1;
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString());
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
        /// Clicks on headers (index -1) are ignored. A click on the REMOVE button in column 0
        /// deletes that line and recomputes the total, in both unbound and bound grids.
        /// </summary>
        private void dgvSETTMODE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (e.ColumnIndex == 0)
            {
                this.dgvSETTMODE.Rows.RemoveAt(e.RowIndex);
                CALCULATESETTAMOUNT();
            }
        }

        /// <summary>
        /// Looks up the party name for the bank id in the label and shows it in txtBANKNAME. An
        /// unknown or empty id empties the name.
        /// </summary>
        private void lblBankId_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String str = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", this.lblBankId.Text.Trim());
                dsBANKNAME = new DataSet();
                da.Fill(dsBANKNAME, "PCSNP_PARTYMASTER");
                if (dsBANKNAME.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    this.txtBANKNAME.Text = dsBANKNAME.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
                else
                {
                    this.txtBANKNAME.Text = "";
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message, "ERROR 1434", MessageBoxButtons.OK, MessageBoxIcon.Error);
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

        /// <summary>
        /// Hides any validation tooltip as soon as the user types.
        /// </summary>
        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtVEHICLENO);
        }

        /// <summary>
        /// Down moves focus into the lookup list and, when it already has a selection, advances it
        /// by one, stopping at the last row.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = this.dgvVehOwnerList;
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvVehOwnerList.Rows.Count;
                    int currentPos = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (currentPos == rowCount - 1) return;
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[currentPos + 1].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[currentPos + 1].Cells[0];
                }
            }
            // Enter in the box takes the first row of the list, not the highlighted one; to pick
            // another row the user moves into the list and presses Enter there. Columns are read
            // by position: 0 vehicle, 1 type, 2 provider id, 3 provider name. Focus then goes to
            // the provider id.
            if (e.KeyCode == Keys.Return)
            {
                if (this.dgvVehOwnerList.Visible && dgvVehOwnerList.Rows.Count > 0)
                {
                    this.txtVEHICLENO.Text = this.dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                    this.cmbVEHICLETYPE.Text = this.dgvVehOwnerList.Rows[0].Cells[1].FormattedValue.ToString();
                    this.txtVEHPROID.Text = this.dgvVehOwnerList.Rows[0].Cells[2].FormattedValue.ToString();
                    this.txtVEHPRONAME.Text = this.dgvVehOwnerList.Rows[0].Cells[3].FormattedValue.ToString();
                    this.dgvVehOwnerList.Focus();
                    this.dgvVehOwnerList.Visible = false;
                    this.txtVEHPROID.Focus();
                }
            }
        }

        /// <summary>
        /// Shift+Tab hides the list so it is not left open over the fields above when the user goes
        /// back.
        /// </summary>
        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Tab | Keys.Shift))
            {
                this.dgvVehOwnerList.Visible = false;
            }
        }

        /// <summary>
        /// Each key release re-queries the list with the current text and shows it, with the first
        /// row selected. An empty box hides and unbinds the list.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtVEHICLENO.Text.Trim()))
            {
                this.dgvVehOwnerList.Visible = true;
                this.dgvVehOwnerList.DataSource = PopulateVehicleNoDataGridView();
                if (this.dgvVehOwnerList.Rows.Count > 0)
                {
                    this.dgvVehOwnerList.Rows[0].Selected = true;
                    this.dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[0].Cells[0];
                }
            }
            else
            {
                this.dgvVehOwnerList.DataSource = null;
                this.dgvVehOwnerList.Visible = false;
            }
        }

        private DataTable PopulateVehicleNoDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(this.txtVEHICLENO.Text.Trim()))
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
                return null;
            }
            catch (SqlException se)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Leaving the box empty also clears the vehicle type. Provider fields stay as they were.
        /// </summary>
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtVEHICLENO.Text.Trim()))
            {
                this.cmbVEHICLETYPE.Text = "";
            }
        }

        /// <summary>
        /// Clears the selection that binding leaves; txtVEHICLENO_KeyUp selects row 0 itself
        /// afterwards.
        /// </summary>
        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.dgvVehOwnerList.ClearSelection();
        }

        /// <summary>
        /// Keys inside the vehicle list: Up and Down move the selection, Enter copies the current
        /// row into the four fields and hides the list, and Escape returns to the box with its text
        /// selected.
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
            if (e.KeyCode == Keys.Return)
            {
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    // Reads the row of CurrentCell, not of the selection; the two match when the
                    // user moves with the arrow keys.
                    this.txtVEHICLENO.Text = this.dgvVehOwnerList.Rows[this.dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    this.cmbVEHICLETYPE.Text = this.dgvVehOwnerList.Rows[this.dgvVehOwnerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    this.txtVEHPROID.Text = this.dgvVehOwnerList.Rows[this.dgvVehOwnerList.CurrentCell.RowIndex].Cells[2].FormattedValue.ToString();
                    this.txtVEHPRONAME.Text = this.dgvVehOwnerList.Rows[this.dgvVehOwnerList.CurrentCell.RowIndex].Cells[3].FormattedValue.ToString();
                    this.dgvVehOwnerList.Visible = false;
                    this.txtVEHPROID.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.txtVEHICLENO.Select(0, this.txtVEHICLENO.Text.Trim().Length);
                this.txtVEHICLENO.Focus();
            }
        }

        /// <summary>
        /// Moves the selection one row up, staying put at row 0. Any exception is swallowed.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                if (this.dgvVehOwnerList.RowCount > 0 && this.dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int rowCount = this.dgvVehOwnerList.Rows.Count;
                    int currentPos = this.dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (currentPos == 0) return;
                    this.dgvVehOwnerList.ClearSelection();
                    this.dgvVehOwnerList.Rows[currentPos - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }

        /// <summary>
        /// Moves the selection one row down, staying put at the last row.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if (this.dgvVehOwnerList.RowCount > 0 && this.dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int rowCount = this.dgvVehOwnerList.Rows.Count;
                    int currentPos = this.dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (currentPos == rowCount - 1) return;
                    this.dgvVehOwnerList.ClearSelection();
                    this.dgvVehOwnerList.Rows[currentPos + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }

        /// <summary>
        /// The provider id box works like the vehicle number box, but with two columns: 0 id, 1
        /// name.
        /// </summary>
        private void txtVEHPROID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtVEHPROID);
        }

        /// <summary>
        /// Enter in the box takes the first provider row and moves on to the labour id; Down moves
        /// into the list.
        /// </summary>
        private void txtVEHPROID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = this.dgvVehicleProList;
                if (dgvVehicleProList.RowCount > 0 && dgvVehicleProList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvVehicleProList.Rows.Count;
                    int currentPos = dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                    if (currentPos == rowCount - 1) return;
                    dgvVehicleProList.ClearSelection();
                    dgvVehicleProList.Rows[currentPos + 1].Selected = true;
                    dgvVehicleProList.CurrentCell = dgvVehicleProList.Rows[currentPos + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (this.dgvVehicleProList.Visible && dgvVehicleProList.Rows.Count > 0)
                {
                    this.txtVEHPROID.Text = this.dgvVehicleProList.Rows[0].Cells[0].FormattedValue.ToString();
                    this.txtVEHPRONAME.Text = this.dgvVehicleProList.Rows[0].Cells[1].FormattedValue.ToString();
                    this.dgvVehicleProList.Focus();
                    this.dgvVehicleProList.Visible = false;
                    this.txtLABOURID.Focus();
                }
            }
        }

        private void txtVEHPROID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Tab | Keys.Shift))
            {
                this.dgvVehicleProList.Visible = false;
            }
        }

        /// <summary>
        /// Re-queries the provider list on each key release; an empty box hides it.
        /// </summary>
        private void txtVEHPROID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtVEHPROID.Text.Trim()))
            {
                this.dgvVehicleProList.Visible = true;
                this.dgvVehicleProList.DataSource = PopulateVehicleProviderDataGridView();
                if (this.dgvVehicleProList.Rows.Count > 0)
                {
                    this.dgvVehicleProList.Rows[0].Selected = true;
                    this.dgvVehicleProList.CurrentCell = dgvVehicleProList.Rows[0].Cells[0];
                }
            }
            else
            {
                this.dgvVehicleProList.DataSource = null;
                this.dgvVehicleProList.Visible = false;
            }
        }

        /// <summary>
        /// Same procedure as the vehicle search, with Action "LEDGER"; the labour lookup below uses
        /// the same action.
        /// </summary>
        private DataTable PopulateVehicleProviderDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(this.txtVEHPROID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", this.txtVEHPROID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (SqlException se)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Leaving the box empty also clears the provider name.
        /// </summary>
        private void txtVEHPROID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtVEHPROID.Text.Trim()))
            {
                this.txtVEHPRONAME.Text = "";
            }
        }
        private void dgvVehicleProList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.dgvVehicleProList.ClearSelection();
        }

        /// <summary>
        /// Enter copies id and name from the current row, hides the list and moves to the labour
        /// id; Escape goes back to the box.
        /// </summary>
        private void dgvVehicleProList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveVehProLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveVehProLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvVehicleProList.Rows.Count > 0)
                {
                    this.txtVEHPROID.Text = this.dgvVehicleProList.Rows[this.dgvVehicleProList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    this.txtVEHPRONAME.Text = this.dgvVehicleProList.Rows[this.dgvVehicleProList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    this.dgvVehicleProList.Visible = false;
                    this.txtLABOURID.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.txtVEHPROID.Select(0, this.txtVEHPROID.Text.Trim().Length);
                this.txtVEHPROID.Focus();
            }
        }

        /// <summary>
        /// Same one-row moves as the vehicle list, for the provider list.
        /// </summary>
        private void moveVehProLedgerUp()
        {
            try
            {
                if (this.dgvVehicleProList.RowCount > 0 && this.dgvVehicleProList.SelectedRows.Count > 0)
                {
                    int rowCount = this.dgvVehicleProList.Rows.Count;
                    int currentPos = this.dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                    if (currentPos == 0) return;
                    this.dgvVehicleProList.ClearSelection();
                    this.dgvVehicleProList.Rows[currentPos - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }

        private void moveVehProLedgerDown()
        {
            try
            {
                if (this.dgvVehicleProList.RowCount > 0 && this.dgvVehicleProList.SelectedRows.Count > 0)
                {
                    int rowCount = this.dgvVehicleProList.Rows.Count;
                    int currentPos = this.dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                    if (currentPos == rowCount - 1) return;
                    this.dgvVehicleProList.ClearSelection();
                    this.dgvVehicleProList.Rows[currentPos + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }

        /// <summary>
        /// The labour box works like the provider box; picking a labour row moves focus on to the
        /// amount.
        /// </summary>
        private void txtLABOURID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtLABOURID);
        }

        /// <summary>
        /// Enter in the box takes the first labour row and goes to the amount; Down moves into the
        /// list.
        /// </summary>
        private void txtLABOURID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = this.dgvLabourList;
                if (dgvLabourList.RowCount > 0 && dgvLabourList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvLabourList.Rows.Count;
                    int currentPos = dgvLabourList.SelectedCells[0].OwningRow.Index;
                    if (currentPos == rowCount - 1) return;
                    dgvLabourList.ClearSelection();
                    dgvLabourList.Rows[currentPos + 1].Selected = true;
                    dgvLabourList.CurrentCell = dgvLabourList.Rows[currentPos + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (this.dgvLabourList.Visible && dgvLabourList.Rows.Count > 0)
                {
                    // Setting the id also raises txtLABOURID_TextChanged, which fetches the name
                    // from the party master again.
                    this.txtLABOURID.Text = this.dgvLabourList.Rows[0].Cells[0].FormattedValue.ToString();
                    this.txtLABOURNAME.Text = this.dgvLabourList.Rows[0].Cells[1].FormattedValue.ToString();
                    this.dgvLabourList.Focus();
                    this.dgvLabourList.Visible = false;
                    this.txtAMOUNT.Focus();
                }
            }
        }

        private void txtLABOURID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Tab | Keys.Shift))
            {
                this.dgvLabourList.Visible = false;
            }
        }

        /// <summary>
        /// Re-queries the labour list on each key release; an empty box hides it.
        /// </summary>
        private void txtLABOURID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtLABOURID.Text.Trim()))
            {
                this.dgvLabourList.Visible = true;
                this.dgvLabourList.DataSource = PopulateSourceDataGridView();
                if (this.dgvLabourList.Rows.Count > 0)
                {
                    this.dgvLabourList.Rows[0].Selected = true;
                    this.dgvLabourList.CurrentCell = dgvLabourList.Rows[0].Cells[0];
                }
            }
            else
            {
                this.dgvLabourList.DataSource = null;
                this.dgvLabourList.Visible = false;
            }
        }

        /// <summary>
        /// SP_LEDGERKEYUP with Action "LEDGER" and the typed labour id; null for an empty box or a
        /// SqlException.
        /// </summary>
        private DataTable PopulateSourceDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(this.txtLABOURID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", this.txtLABOURID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (SqlException se)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Leaving the box empty also clears the labour name.
        /// </summary>
        private void txtLABOURID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtLABOURID.Text.Trim()))
            {
                this.txtLABOURNAME.Text = "";
            }
        }
        private void dgvLabourList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.dgvLabourList.ClearSelection();
        }

        /// <summary>
        /// Keys in the labour list: arrows move, Enter copies the current row and goes to the
        /// amount, Escape goes back to the box.
        /// </summary>
        private void dgvLabourList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveLabourLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveLabourLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvLabourList.Rows.Count > 0)
                {
                    this.txtLABOURID.Text = this.dgvLabourList.Rows[this.dgvLabourList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    this.txtLABOURNAME.Text = this.dgvLabourList.Rows[this.dgvLabourList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    this.dgvLabourList.Visible = false;
                    this.txtAMOUNT.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.txtLABOURID.Select(0, this.txtLABOURID.Text.Trim().Length);
                this.txtLABOURID.Focus();
            }
        }

        /// <summary>
        /// Same one-row moves as the other lists, for the labour list.
        /// </summary>
        private void moveLabourLedgerUp()
        {
            try
            {
                if (this.dgvLabourList.RowCount > 0 && this.dgvLabourList.SelectedRows.Count > 0)
                {
                    int rowCount = this.dgvLabourList.Rows.Count;
                    int currentPos = this.dgvLabourList.SelectedCells[0].OwningRow.Index;
                    if (currentPos == 0) return;
                    this.dgvLabourList.ClearSelection();
                    this.dgvLabourList.Rows[currentPos - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }

        private void moveLabourLedgerDown()
        {
            try
            {
                if (this.dgvLabourList.RowCount > 0 && this.dgvLabourList.SelectedRows.Count > 0)
                {
                    int rowCount = this.dgvLabourList.Rows.Count;
                    int currentPos = this.dgvLabourList.SelectedCells[0].OwningRow.Index;
                    if (currentPos == rowCount - 1) return;
                    this.dgvLabourList.ClearSelection();
                    this.dgvLabourList.Rows[currentPos + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }

        /// <summary>
        /// Writes one entry to the operational log for the save, modify or cancel just done. The
        /// maintenance number goes in twice, next to the series prefix, with the user id and
        /// machine name. Eight amount slots are "0.00", and the slot after them gets the typed
        /// amount. The number and amount are read from the boxes, so callers log before resetting
        /// the form.
        /// </summary>
        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            OperationalLog.SaveOperationalLog("VEHICLE MAINTENANCE", operationaltype, seriesprefix, this.txtMAINTENANCENO.Text.Trim().ToString(), this.txtMAINTENANCENO.Text.Trim().ToString(), userid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", this.txtAMOUNT.Text.Trim().ToString(), "", "", this.cmbFIRM.Text.Trim().ToString(), organization, session);
        }

    }
}
