/*
 * Form code that reads the user's context and permissions, fills default owner and transporter
 * fields, and asks stored procedures whether an entered vehicle, party, material or bilty number
 * exists. DATA must be called with the user id, password and type before the form loads, because
 * the load handler reads the type and queries permissions by user id. The load handler takes date,
 * session, organization and user fields from the owning LOGIN form, reads settings from an INI
 * file, then calls DEFOWNERTRANSPORT. All database work in this class shares one SqlConnection and
 * reuses the cmd and da fields. Each method that touches the database closes the connection in a
 * finally block.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.SqlClient;
using ClosedXML.Excel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMONE : Form
    {
        /// <summary>
        /// Created when the field is initialised. The constructor asks it to create its connection
        /// and copies only that connection's string into con.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Single connection shared by every query in this class. The Exist methods open it
        /// explicitly, while SqlDataAdapter.Fill opens and closes it itself when it is closed.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Reassigned by each Exist method, so after a call its Parameters collection belongs to
        /// the last procedure run.
        /// </summary>
        SqlCommand cmd;
        /// <summary>
        /// Reused adapter that the load handler and DEFOWNERTRANSPORT each replace before filling.
        /// </summary>
        SqlDataAdapter da;
        SqlDataReader reader;
        DataSet ds;
        /// <summary>
        /// These two hold the default owner and default transporter lookups. Only the first row of
        /// each is copied into the text boxes.
        /// </summary>
        DataSet dsDEFOWNER;
        DataSet dsDEFTRANSPORT;
        DataSet dsPARTICULAR;
        DataTable dt;
        /// <summary>
        /// Permission rows for the current user. They are filled at load only when the user type is
        /// neither Admin nor T.
        /// </summary>
        DataTable dtMENU;
        ToolTip toolTipTitle = new ToolTip();

        string userid = "";
        string password;
        /// <summary>
        /// Null until DATA runs. The load handler calls Equals on it, so loading without DATA
        /// throws and ends in the general catch.
        /// </summary>
        string gettype;

        /// <summary>
        /// Permission flags set from PCSNP_USERPERMISSION at load. They start false and stay false
        /// for any menu name that has no row.
        /// </summary>
        bool modifybilty;
        bool modifybiltyweight;
        bool deletebilty;

        /// <summary>
        /// Set at load to match a string of exactly eleven digits and nothing else.
        /// </summary>
        Regex number;
        /// <summary>
        /// Copied from the owning LOGIN form at load; of these, only obuid starts as an empty
        /// string.
        /// </summary>
        string session, date, userlevel, organization, buid, mname, obuid = "";

        string thctb = "N", thctbno = "", thcti = "N", thctino = "";
        string tooltipresult = "";

        /// <summary>
        /// Defaults, replaced at load by the values read from the SP section of SETTING.ini.
        /// </summary>
        string mandateonetrip = "Y";
        string seriesprefix = "";
        string bbvisbfuel = "N";

        /// <summary>
        /// Defaults to 2 and is replaced by the DIBW setting at load. A value that Convert.ToInt32
        /// cannot parse throws, and the rest of the load is skipped.
        /// </summary>
        int alloweddecimal = 2;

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
        private Label label23;
        public TextBox txtDieselQty;
        private Label label13;
        public TextBox txtDriverCash;
        private DataGridView dgvVehOwnerList;
        private DataGridView dgvSourceList;
        private DataGridView dgvDestinationList;
        private DataGridView dgvTransporterList;
        private DataGridView dgvVehicleProList;
        private DataGridView dgvBillToList;
        private DataGridView dgvMaterialList;
        private DataGridView dgvSearchBuiltyNo;

        public BILTYFORMONE()
        {
            // The connection must be prepared before con is built from its connection string. con
            // is a new SqlConnection object, separate from the one held by dlac.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            InitializeComponent();
        }

        /// <summary>
        /// Stores the caller's credentials and user type. Call it after construction and before the
        /// form loads, since the load handler depends on userid and gettype.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }
        /// <summary>
        /// Everything runs inside one try, so a failure at any step shows a message box and skips
        /// the later steps, including the grid placement and the initial focus.
        /// </summary>
        private void TRIPHISTORY_Load(object sender, EventArgs e)
        {
            try
            {
                // Owner must be the LOGIN form. Any other owner makes the cast throw, and a
                // missing owner makes the first label read throw.
                LOGIN mdiFrmObj = (LOGIN)Owner;
                date = mdiFrmObj.label9.Text;
                userlevel = mdiFrmObj.lbluserlevel.Text;
                // Takes the text after the first "->" in the owner's title. For "Main->Firm A",
                // IndexOf gives 4, so Substring(6) returns "Firm A". With no "->", IndexOf gives
                // -1 and the text from index 1 onward is kept.
                organization = ((mdiFrmObj.Text.Substring(mdiFrmObj.Text.IndexOf("->") + 2)));
                session = mdiFrmObj.label13.Text;
                buid = mdiFrmObj.lbluid.Text;
                mname = Environment.MachineName;

                number = new Regex(@"^\d{11}$");

                //SETTING FILE

                CLASS.IniFile settingIni = new CLASS.IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");
                // Settings come from a fixed path on drive C, and the values replace the field
                // defaults exactly as returned.
                mandateonetrip = settingIni.IniReadValue("SP", "MANDATEONETRIP");
                bbvisbfuel = settingIni.IniReadValue("SP", "BBVISBFUEL");
                alloweddecimal = Convert.ToInt32(settingIni.IniReadValue("SP", "DIBW"));

                // Fills the default owner and transporter before permissions are read. It handles
                // its own errors, so the load continues even if it fails.
                DEFOWNERTRANSPORT();

                // Users of type Admin or T skip the permission query, and their three flags keep
                // whatever values they already have.
                if (!gettype.Equals("Admin") && !gettype.Equals("T"))
                {
                    // The IN list limits the rows to the three permissions this form handles.
                    // IsActive is selected, but only IsTrue is read.
                    string qrydis = "select MenuName,IsActive,IsTrue from PCSNP_USERPERMISSION where UserId=@UserId and MenuName IN ('MODIFY BILTY','MODIFY BILTY WEIGHT(ONLY)','DELETE BILTY')";
                    da = new SqlDataAdapter(qrydis, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", userid);

                    dtMENU = new DataTable();
                    da.Fill(dtMENU);

                    if (dtMENU.Rows.Count > 0)
                    {
                        // When a menu name appears more than once, the last row read sets the
                        // flag.
                        foreach (DataRow rdMENU in dtMENU.AsEnumerable())
                        {
                            if (rdMENU["MenuName"].ToString().Equals("MODIFY BILTY"))
                            {
                                // Boolean.Parse accepts True or False in any case, with
                                // surrounding spaces. Any other text, including the empty string a
                                // NULL gives, throws FormatException and stops the load.
                                modifybilty = Boolean.Parse(rdMENU["IsTrue"].ToString());
                            }
                            if (rdMENU["MenuName"].ToString().Equals("MODIFY BILTY WEIGHT(ONLY)"))
                            {
                                modifybiltyweight = Boolean.Parse(rdMENU["IsTrue"].ToString());
                            }
                            if (rdMENU["MenuName"].ToString().Equals("DELETE BILTY"))
                            {
                                deletebilty = Boolean.Parse(rdMENU["IsTrue"].ToString());
                            }
                        }
                    }
                    else
                    {
                        // When the query returns no rows at all, every flag is set to false
                        // explicitly.
                        modifybilty = false;
                        modifybiltyweight = false;
                        deletebilty = false;
                    }
                }

                // The lookup grids are sized and placed in code at load. The first five share x
                // 147, each starting 28 pixels lower than the one before, with shrinking heights.
                dgvVehOwnerList.Size = new Size(836, 255);
                dgvVehOwnerList.Location = new Point(147, 114);

                dgvSourceList.Size = new Size(836, 251);
                dgvSourceList.Location = new Point(147, 142);

                dgvDestinationList.Size = new Size(836, 224);
                dgvDestinationList.Location = new Point(147, 170);

                dgvTransporterList.Size = new Size(836, 196);
                dgvTransporterList.Location = new Point(147, 198);

                dgvVehicleProList.Size = new Size(836, 168);
                dgvVehicleProList.Location = new Point(147, 226);

                dgvBillToList.Size = new Size(836, 135);
                dgvBillToList.Location = new Point(147, 283);

                dgvMaterialList.Size = new Size(613, 129);
                dgvMaterialList.Location = new Point(147, 311);

                // The bilty search grid sits apart from the others, higher and further to the
                // right.
                dgvSearchBuiltyNo.Size = new Size(537, 336);
                dgvSearchBuiltyNo.Location = new Point(490, 58);

                // Initial focus goes to the bilty date picker.
                ActiveControl = dateBilty;
            }
            catch (SqlException sqlException)
            {
                MessageBox.Show(sqlException.Message);
            }
            catch (Exception exception1)
            {
                MessageBox.Show(exception1.Message);
            }
            finally
            {
                // Close does nothing when the connection is already closed, so it can run after
                // any outcome.
                con.Close();
            }
        }

        private String VEHICLEEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_VEHICLE_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                // @result is declared as an output parameter of up to 50 characters before
                // execution. Its value can be read only after ExecuteNonQuery returns.
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;

                con.Open();
                cmd.ExecuteNonQuery();
                // The connection is closed here and again in finally, which covers both paths; the
                // second close does nothing.
                con.Close();

                // A NULL output comes back as DBNull, whose ToString is an empty string.
                return cmd.Parameters["@result"].Value.ToString();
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
        /// Same pattern as VEHICLEEXIST, but it runs SP_LEDGER_EXIST on the trimmed from-party id.
        /// </summary>
        private String SOURCEEXIST()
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

                return cmd.Parameters["@result"].Value.ToString();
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
        /// Same SP_LEDGER_EXIST check, run on the trimmed to-party id. Every error returns "Does
        /// Not Exist".
        /// </summary>
        private String DESTINATIONEXIST()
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

                return cmd.Parameters["@result"].Value.ToString();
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
        /// Same SP_LEDGER_EXIST check, run on the trimmed transporter id.
        /// </summary>
        private String TRANSPORTEXIST()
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

                return cmd.Parameters["@result"].Value.ToString();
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
        /// Same SP_LEDGER_EXIST check, run on the trimmed txtVEHPROID text.
        /// </summary>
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
        /// Same SP_LEDGER_EXIST check, run on the trimmed bill-to id.
        /// </summary>
        private String BILLTOEXIST()
        {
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

                return cmd.Parameters["@result"].Value.ToString();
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
        /// Runs SP_PARTICULAR_EXIST with action MATERIAL on the trimmed material text, which is a
        /// name rather than an id. Any error returns "Does Not Exist".
        /// </summary>
        private String MATERIALEXIST()
        {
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

                return cmd.Parameters["@result"].Value.ToString();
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
        /// Action "4" looks up this bilty number for the chosen transporter. The lookup is limited
        /// to type "Bilty", status "C", the current session and the organization. Database errors
        /// are passed to the caller; other errors give "Does Not Exist".
        /// </summary>
        private String BUILTYEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_BILTY_MASTER", con);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@Action", "4");
                cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                // Session and organization are set by the load handler, so this check gives
                // meaningful input only after the form has loaded.
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", organization);
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException)
            {
                // Rethrowing keeps the original stack trace, and the finally block still closes
                // the connection before the exception leaves.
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
        /// Takes the same inputs as BUILTYEXIST but uses action "6". Database errors go to the
        /// caller, and any other error returns "Does Not Exist".
        /// </summary>
        private String BUILTYCTBEXIST()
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

                return cmd.Parameters["@result"].Value.ToString();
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
        /// Copies the first active party flagged DefOwner into the VEHPRO id and name boxes, and
        /// the first active party flagged DefTransport into the transporter boxes. A box is left
        /// unchanged when no party matches.
        /// </summary>
        private void DEFOWNERTRANSPORT()
        {
            try
            {
                string qryDEFAULT = "select PartyId,PartyName from PCSNP_PARTYMASTER where DefOwner=@DefOwner and Status='Active'";

                da = new SqlDataAdapter(qryDEFAULT, con);
                // The flag is matched against the string True, which is passed as a parameter.
                da.SelectCommand.Parameters.AddWithValue("@DefOwner", "True");

                dsDEFOWNER = new DataSet();
                da.Fill(dsDEFOWNER, "PCSNP_PARTYMASTER");

                if (dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    // With no ORDER BY, the database decides which row comes first when several
                    // parties are flagged.
                    txtVEHPROID.Text = dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyId"].ToString();
                    txtVEHPRONAME.Text = dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }

                string qryDEFT = "select PartyId,PartyName from PCSNP_PARTYMASTER where DefTransport=@DefTransport and Status='Active'";

                // A new adapter is created, so the second query does not carry over the first
                // query's parameter.
                da = new SqlDataAdapter(qryDEFT, con);
                da.SelectCommand.Parameters.AddWithValue("@DefTransport", "True");

                dsDEFTRANSPORT = new DataSet();
                da.Fill(dsDEFTRANSPORT, "PCSNP_PARTYMASTER");

                if (dsDEFTRANSPORT.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtTRANSPORTID.Text = dsDEFTRANSPORT.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyId"].ToString();
                    txtTRANSPORTNAME.Text = dsDEFTRANSPORT.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
            }
            catch (SqlException sqlException)
            {
                // Errors are shown here and not rethrown, so the load handler carries on after a
                // failure.
                MessageBox.Show(sqlException.Message.ToString());
            }
            catch (Exception exception1)
            {
                MessageBox.Show(exception1.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
    }
}
