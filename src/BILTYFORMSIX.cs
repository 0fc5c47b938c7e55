/*
 * Runs the data side of a bilty entry form. The constructor builds one SqlConnection, and the load
 * handler fills the form's state from the owning LOGIN form and an INI file. The load handler then
 * pre-fills the default vehicle owner and transporter, reads per-user permission flags, and places
 * the lookup grids. Each *EXIST helper calls a stored procedure that returns its answer in an
 * output @result and gives back that text. All helpers reuse the shared con and cmd fields,
 * opening and closing con within each call, so no connection stays open between calls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMSIX : Form
    {
        #region ADO.NET
        //1.create connection by SqlConnection class object
        private SqlConnection con;
        //2.create command by SqlCommand class for insert,delete,update
        private SqlCommand cmd;
        //2.2 create SqlDataAdapter class object for select command
        private SqlDataAdapter da;
        //2.3 create SqlDataReader class object for select command those data retrive by using while loop
        private SqlDataReader reader, readerBilty;
        //3.1 create dataset
        private DataSet ds, dsDEFOWNER, dsDEFTRANSPORT, dsPARTICULAR, dsCMPINFO, dsBILTYINFO, dsBILLTO, dsCONSIGNOR, dsCONSIGNEE, dsDRIVER;
        //3.2 create DataTable
        private DataTable dt,dtMENU,dtBILTY, dtBILTYFILTER;
        #endregion
        /// <summary>
        /// Source of the connection string; the constructor calls CreateConnection on it before
        /// reading SqlCon.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Permission flags that start false. The load handler sets them only for users whose
        /// gettype is neither "Admin" nor "T", so for those two types it does not touch them.
        /// </summary>
        private bool modifybilty, modifybiltyweight, deletebilty;
        private ToolTip toolTipTitle = new ToolTip();
        private string thctb = "N", thctbno = "", thcti = "N", thctino = "";
        /// <summary>
        /// mandateonetrip and biltyprint are replaced at load by the MANDATEONETRIP and BILTYPRINT
        /// keys of the INI section SP, so these initial values hold only until the form loads.
        /// </summary>
        private string tooltipresult = "",mandateonetrip="Y", biltyprint="N", seriesprefix="";
        private string passtext = "";
        private string sno = "", driverlicno = "", gstno = "", cinno = "";
        private string billtoid = "", consignorid = "", consigneeid = "",driverid="";
        private string billtoname = "", billtogstinno = "", billtoaddress = "", consignorname = "", consignorgstinno = "", consignoraddress = "", consigneename = "", consigneegstinno = "", consigneeaddress = "", header = "";
        /// <summary>
        /// Replaced at load by the DIBW key. A non-numeric value makes Convert.ToInt32 throw
        /// FormatException, which the load handler's general catch reports, and every load step
        /// after it is skipped.
        /// </summary>
        private int alloweddecimal = 2;
        /// <summary>
        /// Assigned at load to a pattern that matches exactly eleven digits and nothing else.
        /// </summary>
        private Regex number;
        /// <summary>
        /// userid, password and gettype come from DATA; session, date, userlevel and organization
        /// are read from the owning LOGIN form at load.
        /// </summary>
        private string userid, password, gettype, session, date, userlevel, organization;
        private string buid, mname;

        private IContainer components;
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
        private Label label22;
        public DateTimePicker timeOUT;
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
        private Label label18;
        public TextBox txtDriverCash;
        private Label label20;
        public TextBox txtLOADINGCHG;
        private Label label23;
        public TextBox txtUNLOADINGCHG;
        public MaskedTextBox maskedTBUnLoadDate;
        public MaskedTextBox maskedTBLoadDate;
        private Label label24;
        public TextBox txtLOADINGRATE;
        private Label label25;
        public TextBox txtUNLOADINGRATE;
        private Label label26;
        private TextBox txtRSTNO;
        private Label lblInwardBillNo;
        private Label lblOutwardBillNo;
        private Label label27;
        public TextBox txtADBLUE;
        private Label label28;
        private TextBox txtNETWEIGHT;
        private Label label29;
        private TextBox txtTAREWEIGHT;
        private Label label31;
        private TextBox txtGROSSWEIGHT;
        private TextBox txtMOIST;
        private Label label33;
        public TextBox txtDRIVERID;
        private Label label14;
        private TextBox txtDRIVERNAME;
        private Label label15;
        private TextBox txtOTHEXPENSES;
        private Label label16;
        private TextBox txtPUNCTURE;
        private Label label34;
        private TextBox txtBHATTA;
        private Label label35;
        private TextBox txtTRIPEXPENSES;
        private DataGridView dgvSearchBuiltyNo;
        private DataGridView dgvVehOwnerList;
        private DataGridView dgvSourceList;
        private DataGridView dgvDestinationList;
        private DataGridView dgvTransporterList;
        private DataGridView dgvVehicleProList;
        private DataGridView dgvBillToList;
        private DataGridView dgvMaterialList;
        private DataGridView dgvDriverList;

        /// <summary>
        /// CreateConnection has to run before SqlCon is read on the next line. con is a separate
        /// SqlConnection built from the same connection string, and it is not opened here.
        /// </summary>
        public BILTYFORMSIX()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Has to be called before the form loads, because the load handler calls gettype.Equals.
        /// If gettype is still null, that call throws, the general catch shows the message, and the
        /// rest of the load is skipped.
        /// </summary>
        public void DATA(string uid, string pwd,string type)
        {
            this.userid = uid;
            this.password = pwd;
            this.gettype = type;
        }

        /// <summary>
        /// Steps run in a fixed order: owner values, regex, INI settings, default owner and
        /// transporter, permissions, grid layout, focus. An exception at any step shows a message
        /// and skips all the steps after it.
        /// </summary>
        private void TRIPHISTORY_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with a LOGIN owner. A null Owner casts without error but
                // fails on the next line, and any other owner type throws InvalidCastException.
                LOGIN LO = (LOGIN)this.Owner;
                date = LO.label9.Text;
                userlevel = LO.lbluserlevel.Text;
                // Keeps the text after the first "->". For "TMS->ABC Ltd", IndexOf gives 3, and
                // 3+2=5, so the result is "ABC Ltd". Without "->", IndexOf gives -1 and the
                // substring starts at 1, so "Main" becomes "ain".
                organization = LO.Text.Substring(LO.Text.IndexOf("->") + 2);
                session = LO.label13.Text;
                buid = LO.lbluid.Text;
                mname = System.Environment.MachineName;
                // "12345678901" matches; a ten-digit or twelve-digit string does not, because of
                // the ^ and $ anchors.
                number = new Regex(@"^\d{11}$");
                lblOutwardBillNo.Text = "";
                lblInwardBillNo.Text = "";
                // The path is fixed, and all three settings come from section SP of this file.
                CLASS.IniFile MyIni = new CLASS.IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");
                mandateonetrip = MyIni.IniReadValue("SP", "MANDATEONETRIP"); 
                biltyprint = MyIni.IniReadValue("SP", "BILTYPRINT");
                alloweddecimal = Convert.ToInt32(MyIni.IniReadValue("SP", "DIBW"));
                // Has its own try/finally that closes con and shows its own errors, so a failure
                // there does not stop the permission lookup below.
                DEFOWNERTRANSPORT();
                // The comparison is case-sensitive, so "admin" still goes through the permission
                // query.
                if (!gettype.Equals("Admin") && !gettype.Equals("T"))
                {
                    // Fetches only the three menu entries that drive the flags. UserId is sent as
                    // a parameter, not concatenated into the SQL.
                    string q = "select MenuName,IsActive,IsTrue from PCSNP_USERPERMISSION where UserId=@UserId and MenuName IN ('MODIFY BILTY','MODIFY BILTY WEIGHT(ONLY)','DELETE BILTY')";
                    da = new SqlDataAdapter(q, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId",userid);
                    dtMENU = new DataTable();
                    // Fill opens con when it is closed and closes it again afterwards.
                    da.Fill(dtMENU);
                    if (dtMENU.Rows.Count > 0)
                    {
                        // Each row is matched by exact name. If a name appears twice, the later
                        // row's IsTrue wins. Boolean.Parse accepts "True" or "False" in any case,
                        // and any other text throws FormatException, which ends the load.
                        foreach (DataRow dr in dtMENU.AsEnumerable())
                        {
                            if (dr["MenuName"].ToString().Equals("MODIFY BILTY"))
                            {
                                modifybilty = Boolean.Parse(dr["IsTrue"].ToString());
                            }
                            if (dr["MenuName"].ToString().Equals("MODIFY BILTY WEIGHT(ONLY)"))
                            {
                                modifybiltyweight = Boolean.Parse(dr["IsTrue"].ToString());
                            }
                            if (dr["MenuName"].ToString().Equals("DELETE BILTY"))
                            {
                                deletebilty = Boolean.Parse(dr["IsTrue"].ToString());
                            }
                        }
                    }
                    else
                    {
                        // No rows for this user means all three actions are set to false
                        // explicitly.
                        modifybilty = false;
                        modifybiltyweight = false;
                        deletebilty = false;
                    }
                }

                // The first five lists share x=152 and width 958, and each starts 28 pixels lower
                // than the one before (114, 142, 170, 198, 226). Heights shrink by about the same
                // step, so the bottom edges stay near y=621 to 623, e.g. 114+507=621 and
                // 226+397=623.
                dgvVehOwnerList.Size = new Size(958, 507);
                dgvVehOwnerList.Location = new Point(152, 114);

                dgvSourceList.Size = new Size(958, 479);
                dgvSourceList.Location = new Point(152, 142);

                dgvDestinationList.Size = new Size(958, 452);
                dgvDestinationList.Location = new Point(152, 170);

                dgvTransporterList.Size = new Size(958, 424);
                dgvTransporterList.Location = new Point(152, 198);

                dgvVehicleProList.Size = new Size(958, 397);
                dgvVehicleProList.Location = new Point(152, 226);

                // These two skip y=254, where the driver grid starts. Their bottoms are
                // 282+341=623 and 310+313=623.
                dgvBillToList.Size = new Size(958, 341);
                dgvBillToList.Location = new Point(152, 282);

                dgvMaterialList.Size = new Size(958, 313);
                dgvMaterialList.Location = new Point(152, 310);

                // Narrower, but its right edge 375+735=1110 lines up with the other lists
                // (152+958=1110).
                dgvDriverList.Size = new Size(735, 370);
                dgvDriverList.Location = new Point(375, 254);

                // Its right edge is also 495+615=1110; it starts near the top at y=58 and ends at
                // 477.
                dgvSearchBuiltyNo.Size = new Size(615, 419);
                dgvSearchBuiltyNo.Location = new Point(495, 58);

                // Selecting all text on focus lets typing replace the whole masked date instead of
                // inserting into it.
                maskedTBLoadDate.GotFocus += new EventHandler(maskedTBLoadDate_GotFocus);
                maskedTBUnLoadDate.GotFocus += new EventHandler(maskedTBUnLoadDate_GotFocus);

                // The bilty date picker gets the first focus.
                ActiveControl = dateBilty;

            }
            catch (SqlException SQLex)
            {
                MessageBox.Show(SQLex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after both success and handled errors; closing an already closed
                // SqlConnection does not throw.
                con.Close();
            }
        }

        /// <summary>
        /// Both date boxes use the same body: the sender is cast back to the MaskedTextBox and all
        /// of its text is selected.
        /// </summary>
        private void maskedTBLoadDate_GotFocus(object sender, EventArgs e)
        {
            MaskedTextBox MTB = (MaskedTextBox)sender;
            MTB.SelectAll();
        }

        private void maskedTBUnLoadDate_GotFocus(object sender, EventArgs e)
        {
            MaskedTextBox MTB = (MaskedTextBox)sender;
            MTB.SelectAll();
        }

        private string VEHICLEEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_VEHICLE_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                // An output varchar parameter needs an explicit size; any result longer than 50
                // characters arrives cut to 50.
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                // Output values are filled in once ExecuteNonQuery returns, so closing first does
                // not lose them. A DBNull result converts to an empty string.
                con.Close();
                return (cmd.Parameters["@result"].Value.ToString());
            }
            catch (SqlException ex)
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

        private string SOURCEEXIST()
        {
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
                return (cmd.Parameters["@result"].Value.ToString());
            }
            catch (SqlException ex)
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
        /// Ledger check for the trimmed to-party id, with the same procedure, action and error
        /// handling as SOURCEEXIST.
        /// </summary>
        private string DESTINATIONEXIST()
        {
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
                return (cmd.Parameters["@result"].Value.ToString());
            }
            catch (SqlException ex)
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
        /// Ledger check for the trimmed transporter id, following the SOURCEEXIST pattern.
        /// </summary>
        private string TRANSPORTEXIST()
        {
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
                return (cmd.Parameters["@result"].Value.ToString());
            }
            catch (SqlException ex)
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
        /// Ledger check for the trimmed vehicle-owner id, following the SOURCEEXIST pattern.
        /// </summary>
        private string VEHPROEXIST()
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
                return (cmd.Parameters["@result"].Value.ToString());
            }
            catch (SqlException ex)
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
        /// Ledger check for the trimmed bill-to id, following the SOURCEEXIST pattern.
        /// </summary>
        private string BILLTOEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", this.txtBILLTOID.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value.ToString());
            }
            catch (SqlException ex)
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
        /// Calls SP_PARTICULAR_EXIST with action "MATERIAL". It passes the material text itself,
        /// not an id, so the check depends on the exact trimmed wording.
        /// </summary>
        private string MATERIALEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_PARTICULAR_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "MATERIAL");
                cmd.Parameters.AddWithValue("@Particular", this.txtMATERIAL.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value.ToString());
            }
            catch (SqlException ex)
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

        private string BUILTYEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_BILTY_MASTER", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "4");
                cmd.Parameters.AddWithValue("@TH_No", this.txtBILTYNO.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_TransporterId", this.txtTRANSPORTID.Text.Trim());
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
                return (cmd.Parameters["@result"].Value.ToString());
            }
            catch (SqlException ex)
            {
                // Rethrows with the original stack trace, and the finally block still closes con.
                throw;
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

        private string BUILTYCTBEXIST()
        {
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
                return (cmd.Parameters["@result"].Value.ToString());
            }
            catch (SqlException ex)
            {
                throw;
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
        /// Pre-fills the vehicle-owner and transporter boxes from active parties flagged as
        /// defaults. Only the first returned row is used, and with no ORDER BY, which one comes
        /// first is up to the database when several parties qualify. With no matching party, the
        /// boxes keep their current text.
        /// </summary>
        private void DEFOWNERTRANSPORT()
        {
            try
            {
                string Q1 = "select PartyId,PartyName from PCSNP_PARTYMASTER where DefOwner=@DefOwner and Status='Active'";
                da = new SqlDataAdapter(Q1, con);
                // The flag is compared against the string "True", and only rows whose Status is
                // exactly 'Active' are returned.
                da.SelectCommand.Parameters.AddWithValue("@DefOwner", "True");
                dsDEFOWNER = new DataSet();
                // The rows land in a table named after the source table, which is the name the
                // lookups on the next lines use.
                da.Fill(dsDEFOWNER, "PCSNP_PARTYMASTER");
                if (dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtVEHPROID.Text = dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyId"].ToString();
                    txtVEHPRONAME.Text = dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
                // Both queries share one try block, so an error in the owner query skips the
                // transporter default as well.
                string Q2 = "select PartyId,PartyName from PCSNP_PARTYMASTER where DefTransport=@DefTransport and Status='Active'";
                da = new SqlDataAdapter(Q2, con);
                da.SelectCommand.Parameters.AddWithValue("@DefTransport", "True");
                dsDEFTRANSPORT = new DataSet();
                da.Fill(dsDEFTRANSPORT, "PCSNP_PARTYMASTER");
                if (dsDEFTRANSPORT.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtTRANSPORTID.Text = dsDEFTRANSPORT.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyId"].ToString();
                    txtTRANSPORTNAME.Text = dsDEFTRANSPORT.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
            }
            catch (SqlException SQLex)
            {
                // The error is shown and handled here, so the load handler carries on with the
                // permission lookup afterwards.
                MessageBox.Show(SQLex.Message.ToString());
            }
            catch (Exception classex)
            {
                MessageBox.Show(classex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
    }
}
