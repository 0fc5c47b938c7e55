/*
 * Part of a Windows Forms screen for entering one transport record, which SP_BILTY_MASTER stores
 * with type "Bilty". The record covers vehicle, parties, material, weights, fuel, driver expenses
 * and in/out times. The constructor builds a SqlConnection, and DATA must then supply the user id
 * and type before the form loads, because the Load handler reads them. On load the handler takes
 * session details from the owning LOGIN form, reads INI settings, fills in the default owner and
 * transporter, loads edit and delete permissions and lays out the pop-up lookup grids. Every
 * database helper shares the single con, cmd and da fields, opens the connection only around its
 * own call and closes it in finally, so the helpers can run in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ClosedXML.Excel;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMFOUR : Form
    {
        /// <summary>
        /// One connection shared by every query in the form; each method opens and closes it around
        /// its own work instead of keeping it open.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        SqlDataReader readerBilty;
        DataSet ds, dsDEFOWNER, dsDEFTRANSPORT, dsPARTICULAR, dsCMPINFO, dsBILTYINFO, dsBILLTO, dsCONSIGNOR, dsCONSIGNEE, dsDRIVER;
        DataTable dt, dtMENU, dtBILTY, dtBILTYFILTER;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Permission flags set in the Load handler from PCSNP_USERPERMISSION; they stay false
        /// unless a matching row says otherwise.
        /// </summary>
        bool modifybilty, modifybiltyweight, deletebilty;
        Regex number;
        string userid,password,gettype, session,date,userlevel,organization ="",buid,mname;
        ToolTip toolTipTitle = new ToolTip();
        /// <summary>
        /// These defaults apply until the Load handler reads the same keys from the INI file;
        /// biltyprint, mandateonetrip and ctbinc are replaced there.
        /// </summary>
        string thctb = "N", thctbno ="", thcti = "N", thctino = "", biltyprint = "N", tooltipresult="", mandateonetrip = "Y",seriesprefix="", passtext="";
        string sno = "", driverlicno = "",gstno="",cinno="";
        string billtoid = "", consignorid = "", consigneeid = "", driverid = "";
        string billtoname = "", billtogstinno = "", billtoaddress = "", consignorname = "", consignorgstinno = "", consignoraddress = "", consigneename = "", consigneegstinno = "", consigneeaddress = "";
        string header = "", ctbinc = "N";
        /// <summary>
        /// Starts at 2 and is replaced in the Load handler by the integer stored under the SP
        /// section's DIBW key.
        /// </summary>
        int alloweddecimal = 2;

        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Label label1;
        private Label label2;
        private Label label19;
        private ComboBox cmbVEHICLETYPE;
        private Label label30;
        private TextBox txtREMARK;
        private Button btnSAVE;
        private Button btnCLOSE;
        private TextBox txtBILTYNO;
        private Label label42;
        private Label label43;
        private Label label7;
        private Label label10;
        private Button btnDELETE;
        private Button btnRESET;
        public TextBox txtVEHICLENO;
        public TextBox txtTRANSPORTID;
        public DateTimePicker dateBilty;
        private Label label12;
        private TextBox txtTRANSPORTNAME;
        public TextBox txtFROMPARTYID;
        public TextBox txtTOPARTYID;
        private TextBox txtFROMPARTYNAME;
        private TextBox txtTOPARTYNAME;
        public TextBox txtVEHPROID;
        private Label label32;
        private TextBox txtVEHPRONAME;
        public TextBox txtBillRate;
        public TextBox txtFreightRate;
        private Label label38;
        private Label label39;
        private Label label14;
        private Label label15;
        private Label label16;
        private TextBox txtLRWEIGHT;
        private TextBox txtRECVDWEIGHT;
        private TextBox txtFREIGHTWEIGHT;
        public TextBox txtBILLTOID;
        private Label label3;
        private TextBox txtBILLTONAME;
        private Label label4;
        private TextBox txtBILLWEIGHT;
        private Label label5;
        private ComboBox cmbBilledType;
        private RadioButton rbtnMODIFY;
        private RadioButton rbtnNEW;
        private Label label6;
        private TextBox txtSEARCHBUILTYNO;
        private TextBox txtMATERIAL;
        private Label label8;
        public TextBox txtDieselAmt;
        private GroupBox grpINOUTINFO;
        public DateTimePicker dateOUT;
        private Label label22;
        public DateTimePicker timeOUT;
        public DateTimePicker dateIN;
        private Label label21;
        public DateTimePicker timeIN;
        public TextBox txtTOLOCATION;
        private Label label9;
        public TextBox txtFROMLOCATION;
        private Label label11;
        private Label label13;
        private TextBox txtROYALTYNO;
        private Label label17;
        public TextBox txtDieselQty;
        private ComboBox cmbFUELUOM;
        private ComboBox cmbFUELTYPE;
        private Label lblOutwardBillNo;
        private Label lblInwardBillNo;
        private Label label18;
        public TextBox txtDriverCash;
        private Label label27;
        public TextBox txtADBLUE;
        private Label label20;
        private TextBox txtRSTNO;
        private Label label23;
        private TextBox txtOTHEXPENSES;
        private Label label24;
        private TextBox txtPUNCTURE;
        private Label label25;
        private TextBox txtBHATTA;
        private Label label26;
        private TextBox txtTRIPEXPENSES;
        public TextBox txtDRIVERID;
        private Label label28;
        private TextBox txtDRIVERNAME;
        private DataGridView dgvSearchBuiltyNo;
        private DataGridView dgvVehOwnerList;
        private DataGridView dgvSourceList;
        private DataGridView dgvDestinationList;
        private DataGridView dgvTransporterList;
        private DataGridView dgvVehicleProList;
        private DataGridView dgvBillToList;
        private DataGridView dgvMaterialList;
        private DataGridView dgvDriverList;
        private MaskedTextBox maskedTime;

        /// <summary>
        /// The connection string comes from DataLAccess.CreateConnection, so con is ready before
        /// InitializeComponent builds the controls.
        /// </summary>
        public BILTYFORMFOUR()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before the form is shown, because the Load handler calls gettype.Equals,
        /// and a null gettype would throw there and cut the rest of setup short.
        /// </summary>
        public void DATA(string uid,string pwd,string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }
        /// <summary>
        /// Runs once when the form opens; any exception shows its message and skips every remaining
        /// step, including the grid layout.
        /// </summary>
        private void TRIPHISTORY_Load(object sender, EventArgs e)
        {
            try
            {
                // The form has to be opened with a LOGIN form as its Owner; any other owner makes
                // this cast throw.
                LOGIN li = (LOGIN)this.Owner;
                date = li.label9.Text;
                userlevel = li.lbluserlevel.Text;
                // Keeps the text after the first "->", e.g. "TMS -> ABC" gives " ABC" with its
                // leading space; without "->", IndexOf gives -1, so the text starting at index 1
                // is kept.
                organization = li.Text.Substring(li.Text.IndexOf("->") + 2);
                session = li.label13.Text;
                buid = li.lbluid.Text;
                mname = Environment.MachineName;

                // Matches exactly eleven digits and nothing else: "12345678901" passes, while
                // "1234567890" or "1234567890A" do not.
                number = new Regex(@"^\d{11}$");

                lblOutwardBillNo.Text = "";
                lblInwardBillNo.Text = "";

                #region "Read Settings from Ini File"
                // The settings path is fixed, so each machine running the form reads its own local
                // file.
                IniFile ini = new IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");
                mandateonetrip = ini.IniReadValue("SP", "MANDATEONETRIP");
                biltyprint = ini.IniReadValue("SP", "BILTYPRINT");
                ctbinc = ini.IniReadValue("SP", "CTBINC");
                // Convert.ToInt32 throws on text that is not an integer, and the catch below then
                // ends the Load handler before permissions and grid layout are applied.
                alloweddecimal = Convert.ToInt32(ini.IniReadValue("SP", "DIBW"));
                #endregion

                // Runs before the permission query; it opens and closes the connection on its own,
                // so the Fill below starts with con closed.
                DEFOWNERTRANSPORT();
                // Users of type "Admin" or "T" skip this query, so their three flags are not set
                // from the table here.
                if (!gettype.Equals("Admin") && !gettype.Equals("T"))
                {
                    string OPERATORPERMISSION = @"select MenuName,IsActive,IsTrue from PCSNP_USERPERMISSION where UserId=@UserId and MenuName IN ('MODIFY BILTY','MODIFY BILTY WEIGHT(ONLY)','DELETE BILTY')";
                    da = new SqlDataAdapter(OPERATORPERMISSION, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", userid);
                    dtMENU = new DataTable();
                    da.Fill(dtMENU);
                    // Only the three menu names in the IN list can come back; a name with no row
                    // leaves its flag unchanged.
                    if (dtMENU.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtMENU.AsEnumerable())
                        {
                            if (dr["MenuName"].ToString().Equals("MODIFY BILTY"))
                            {
                                // bool.Parse accepts only "True" or "False" in any case, which is
                                // what a bit column gives through ToString; a null IsTrue gives ""
                                // and throws. If a menu name appears twice, the last row read
                                // wins.
                                modifybilty = bool.Parse(dr["IsTrue"].ToString());
                            }
                            if (dr["MenuName"].ToString().Equals("MODIFY BILTY WEIGHT(ONLY)"))
                            {
                                modifybiltyweight = bool.Parse(dr["IsTrue"].ToString());
                            }
                            if (dr["MenuName"].ToString().Equals("DELETE BILTY"))
                            {
                                deletebilty = bool.Parse(dr["IsTrue"].ToString());
                            }
                        }
                    }
                    else
                    {
                        // No permission rows at all means the user may not modify, modify weight
                        // only, or delete.
                        modifybilty = false;
                        modifybiltyweight = false;
                        deletebilty = false;
                    }
                }
                // The grids are sized so that every lookup list ends at y = 538. For example 114 +
                // 424, 142 + 396 and 283 + 255 all give 538, and so do the driver list (311 + 227)
                // and the search grid (58 + 480). Each list starts 28 px lower than the one
                // before, just below its own input row.
                dgvVehOwnerList.Size = new Size(874, 424);
                dgvVehOwnerList.Location = new System.Drawing.Point(156, 114);
                dgvSourceList.Size = new Size(874, 396);
                dgvSourceList.Location = new System.Drawing.Point(156, 142);
                dgvDestinationList.Size = new Size(874, 368);
                dgvDestinationList.Location = new System.Drawing.Point(156, 170);
                dgvTransporterList.Size = new Size(874, 340);
                dgvTransporterList.Location = new System.Drawing.Point(156, 198);
                dgvVehicleProList.Size = new Size(874, 312);
                dgvVehicleProList.Location = new System.Drawing.Point(156, 226);
                dgvBillToList.Size = new Size(874, 255);
                dgvBillToList.Location = new System.Drawing.Point(156, 283);
                dgvMaterialList.Size = new Size(874, 228);
                dgvMaterialList.Location = new System.Drawing.Point(156, 310);
                dgvDriverList.Size = new Size(362, 227);
                dgvDriverList.Location = new System.Drawing.Point(668, 311);
                dgvSearchBuiltyNo.Size = new Size(533, 480);
                dgvSearchBuiltyNo.Location = new System.Drawing.Point(499, 58);
                // Puts the cursor on the date first, so typing starts at the top of the entry
                // order.
                ActiveControl = dateBilty;
            }
            catch (SqlException ee)
            {
                MessageBox.Show(ee.Message);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            finally
            {
                // SqlDataAdapter.Fill opens and closes a closed connection by itself; this Close
                // makes sure con is closed however the try block ended.
                con.Close();
            }
        }
        private string VEHICLEEXIST()
        {
            //----check condition---
            try
            {
                cmd = new SqlCommand("SP_VEHICLE_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                // The output parameter holds up to 50 characters; the procedure decides the
                // wording of the result.
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                // Output parameter values are filled in once ExecuteNonQuery returns, so they can
                // still be read after the connection closes.
                con.Close();
                return (cmd.Parameters["@result"].Value).ToString();
            }
            catch (SqlException)
            {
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
        /// <summary>
        /// Same pattern as VEHICLEEXIST but against SP_LEDGER_EXIST for the "from" party id; any
        /// failure also maps to "Does Not Exist".
        /// </summary>
        private string SOURCEEXIST()
        {
            //----check condition---
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtFROMPARTYID.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value).ToString();
            }
            catch (SqlException)
            {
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
        /// <summary>
        /// Ledger check for the "to" party id, identical to SOURCEEXIST apart from the text box it
        /// reads.
        /// </summary>
        private string DESTINATIONEXIST()
        {
            //----check condition---
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtTOPARTYID.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value).ToString();
            }
            catch (SqlException)
            {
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
        /// <summary>
        /// Ledger check for the transporter id; this is the same id that DEFOWNERTRANSPORT may have
        /// filled in.
        /// </summary>
        private string TRANSPORTEXIST()
        {
            //----check condition---
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtTRANSPORTID.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value).ToString();
            }
            catch (SqlException)
            {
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
        /// <summary>
        /// Ledger check for the id in the vehicle owner field, which DEFOWNERTRANSPORT may also
        /// pre-fill.
        /// </summary>
        private string VEHPROEXIST()
        {
            //----check condition---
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
                return (cmd.Parameters["@result"].Value).ToString();
            }
            catch (SqlException)
            {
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
        /// <summary>
        /// Ledger check for the bill-to party id, following the same output-parameter pattern.
        /// </summary>
        private string BILLTOEXIST()
        {
            //----check condition---
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtBILLTOID.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value).ToString();
            }
            catch (SqlException)
            {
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
        /// <summary>
        /// Checks the material text through SP_PARTICULAR_EXIST with Action "MATERIAL" rather than
        /// a numeric action code.
        /// </summary>
        private string MATERIALEXIST()
        {
            //----check condition---
            try
            {
                cmd = new SqlCommand("SP_PARTICULAR_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "MATERIAL");
                cmd.Parameters.AddWithValue("@Particular", txtMATERIAL.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value).ToString();
            }
            catch (SqlException)
            {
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
        /// <summary>
        /// Runs SP_BILTY_MASTER action 4 for the typed number. The check is scoped to the
        /// transporter id, type "Bilty", status "C", the current session and the organization,
        /// which is passed as both firm and sub-firm. The same number under another transporter or
        /// session is a separate query.
        /// </summary>
        private string BUILTYEXIST()
        {
            //----check condition---
            try
            {
                cmd = new SqlCommand("SP_BILTY_MASTER", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "4");
                cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", organization);
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value).ToString();
            }
            catch (SqlException)
            {
                // Unlike the other checks, a database error is rethrown to the caller rather than
                // returned as "Does Not Exist"; only non-SQL exceptions map to that string.
                throw;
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
        /// <summary>
        /// Sends exactly the same parameters as BUILTYEXIST but with action 6, so SP_BILTY_MASTER
        /// decides what this check means; SQL errors are rethrown here as well.
        /// </summary>
        private string BUILTYCTBEXIST()
        {
            //----check condition---
            try
            {
                cmd = new SqlCommand("SP_BILTY_MASTER", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "6");
                cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", organization);
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value).ToString();
            }
            catch (SqlException)
            {
                throw;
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
        /// <summary>
        /// Fills the vehicle owner and transporter boxes from active parties flagged as defaults.
        /// When several parties qualify, the first row returned is used; when none does, the boxes
        /// keep whatever they held.
        /// </summary>
        private void DEFOWNERTRANSPORT()
        {
            try
            {
                //--default owner and transport--
                string DEF = @"select PartyId,PartyName from PCSNP_PARTYMASTER where DefOwner=@DefOwner and Status='Active'";
                da = new SqlDataAdapter(DEF, con);
                // The flag is passed as the string "True", which SQL Server converts when
                // comparing against the DefOwner column.
                da.SelectCommand.Parameters.AddWithValue("@DefOwner", "True");
                dsDEFOWNER = new DataSet();
                da.Fill(dsDEFOWNER, "PCSNP_PARTYMASTER");
                if (dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtVEHPROID.Text = dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyId"].ToString();
                    txtVEHPRONAME.Text = dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }

                // Second independent query for the default transporter; a failure in the owner
                // query above skips this one too, since both share one try block.
                string t = @"select PartyId,PartyName from PCSNP_PARTYMASTER where DefTransport=@DefTransport and Status='Active'";
                da = new SqlDataAdapter(t, con);
                da.SelectCommand.Parameters.AddWithValue("@DefTransport", "True");
                dsDEFTRANSPORT = new DataSet();
                da.Fill(dsDEFTRANSPORT, "PCSNP_PARTYMASTER");
                if (dsDEFTRANSPORT.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtTRANSPORTID.Text = dsDEFTRANSPORT.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyId"].ToString();
                    txtTRANSPORTNAME.Text = dsDEFTRANSPORT.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
            }
            catch (SqlException ee)
            {
                MessageBox.Show(ee.Message.ToString());
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Returns true when the masked time is blank or parses as a 12-hour time. Otherwise it
        /// shows a tooltip, moves focus to the box and returns false.
        /// </summary>
        private bool ValidateTime()
        {
            // Stripping the colon and the prompt spaces turns an untouched mask such as "  :   "
            // into an empty string, so leaving the time blank is allowed.
            if (string.IsNullOrEmpty(maskedTime.Text.Replace(":", "").Replace(" ", "").Trim()))
                return true;

            // A partly typed time such as "09:3_ " fails here before any parsing.
            if (!maskedTime.MaskCompleted)
            {
                toolTipTitle.ToolTipTitle = "Validation";
                toolTipTitle.Show("Please complete the time.", maskedTime);
                maskedTime.Focus();
                return false;
            }

            DateTime parsedTime;
            // The exact format needs two-digit hours 01 to 12 and an invariant AM or PM
            // designator, so "09:30 PM" parses while "13:30 PM" fails.
            if (!DateTime.TryParseExact(maskedTime.Text.Trim(), "hh:mm tt",
                                        CultureInfo.InvariantCulture,
                                        DateTimeStyles.None, out parsedTime))
            {
                toolTipTitle.ToolTipTitle = "Validation";
                toolTipTitle.Show("Invalid time format.", maskedTime);
                maskedTime.Focus();
                return false;
            }

            return true;
        }
    }
}
