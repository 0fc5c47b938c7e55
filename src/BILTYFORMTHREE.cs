/*
 * A Windows Forms form for entering bilty (trip) records against a SQL Server database. The
 * constructor builds its own connection from the DataLAccess connection string, and DATA stores
 * the caller's user id, password and user type; DATA should run before the form loads, because
 * Load reads that type. On load the form copies session details from its LOGIN owner, reads
 * settings from an INI file, fills the default vehicle provider and transporter, loads modify and
 * delete permissions for restricted users, and places the lookup grids. The existence checks each
 * run a stored procedure through the shared con and cmd fields and return its @result output as a
 * string.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Linq;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMTHREE : Form
    {
        /// <summary>
        /// Data access helper; the constructor uses it only to get a connection string.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One connection shared by every query here; each method closes it in its finally block so
        /// the next method can open it again.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        SqlDataReader reader;
        DataSet ds;
        DataSet dsDEFOWNER;
        DataSet dsDEFTRANSPORT;
        DataSet dsPARTICULAR;
        DataTable dt;
        DataTable dtMENU;
        /// <summary>
        /// Permission flags start false and are set only by the permission query in Load; for
        /// "Admin" and "T" users that query does not run, so they keep their default.
        /// </summary>
        Boolean modifybilty;
        Boolean modifybiltyweight;
        Boolean deletebilty;
        /// <summary>
        /// Set in Load to match exactly eleven digits from start to end, e.g. "98765432101" matches
        /// but "9876543210" does not.
        /// </summary>
        Regex number;

        /// <summary>
        /// Filled by DATA; Load compares gettype to "Admin" and "T".
        /// </summary>
        string userid, password, gettype;

        /// <summary>
        /// Copied from the owning LOGIN form in Load; mname holds the local machine name.
        /// </summary>
        string session, date, userlevel, organization, buid, mname;
        //TH, CTB and CTI
        string thctb = "N", thctbno = "", thcti = "N", thctino = ""; 
        //if any issue found then error message will be displayed with the help of this tooltip
        ToolTip toolTipTitle = new ToolTip();
        string tooltipresult = "";
        /// <summary>
        /// Default "Y", replaced in Load by the MANDATEONETRIP value from the INI file.
        /// </summary>
        string mandateonetrip = "Y";
        string seriesprefix = "";
        /// <summary>
        /// Default 2, replaced in Load by the DIBW setting, which Convert.ToInt32 must be able to
        /// parse.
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
        private Label label13;
        public TextBox txtDriverCash;
        private Label label23;
        public TextBox txtDieselQty;
        private DataGridView dgvVehOwnerList;
        private DataGridView dgvSourceList;
        private DataGridView dgvDestinationList;
        private DataGridView dgvTransporterList;
        private DataGridView dgvVehicleProList;
        private DataGridView dgvBillToList;
        private DataGridView dgvMaterialList;
        private DataGridView dgvSearchBuiltyNo;

        /// <summary>
        /// CreateConnection must run before SqlCon is read. con is a separate SqlConnection built
        /// from the same string, so opening or closing con does not affect dlac's own connection.
        /// </summary>
        public BILTYFORMTHREE()
        {
            dlac.CreateConnection();    //Call the connection from CREATECONNECTION Method defined in DataLAccess Class
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Stores login details for later use; it must be called before the form loads, since Load
        /// calls gettype.Equals.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }
        /// <summary>
        /// Runs the form setup in order: session values, INI settings, default parties,
        /// permissions, grid placement and focus. If any step throws, the catch shows the message
        /// and the steps after it are skipped.
        /// </summary>
        private void TRIPHISTORY_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner must be a LOGIN form. Any other owner throws InvalidCastException, and
                // no owner gives a null reference; both are caught below and stop the rest of the
                // setup.
                LOGIN login = (LOGIN)this.Owner;
                date = login.label9.Text;
                userlevel = login.lbluserlevel.Text;
                // Takes the text after "->" in the login window title, e.g. "TMS->ABC LOGISTICS"
                // gives "ABC LOGISTICS". If "->" is absent, IndexOf returns -1 and Substring(1)
                // just drops the first character.
                organization = login.Text.Substring(login.Text.IndexOf("->") + 2);
                session = login.label13.Text;
                buid = login.lbluid.Text;
                mname = System.Environment.MachineName;
                number = new Regex(@"^\d{11}$");
                // Settings come from a fixed INI path on the C: drive; both keys are read from the
                // "SP" section.
                IniFile ini = new IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");
                mandateonetrip = ini.IniReadValue("SP", "MANDATEONETRIP");
                // A value that is not an integer makes Convert.ToInt32 throw FormatException,
                // which skips the default parties, the permissions and the grid layout.
                alloweddecimal = Convert.ToInt32(ini.IniReadValue("SP", "DIBW"));
               
                // Runs before the permission query and closes con itself, so the adapter below
                // starts with a closed connection.
                DEFOWNERTRANSPORT();
                // string.Equals is case-sensitive, so "admin" would be treated as a restricted
                // user and have its permissions loaded.
                if (!gettype.Equals("Admin") && !gettype.Equals("T"))
                {
                    // The menu names are fixed literals; the user id is passed as a parameter, not
                    // joined into the SQL.
                    string cmdText = "select MenuName,IsActive,IsTrue from PCSNP_USERPERMISSION where UserId=@UserId and MenuName IN ('MODIFY BILTY','MODIFY BILTY WEIGHT(ONLY)','DELETE BILTY')";
                    da = new SqlDataAdapter(cmdText, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", userid);
                    dtMENU = new DataTable();
                    // SqlDataAdapter.Fill opens a closed connection and closes it again when done.
                    da.Fill(dtMENU);

                    if (dtMENU.Rows.Count > 0)
                    {
                        // Each row sets at most one flag. If a menu name appears twice, the last
                        // row read wins.
                        foreach (DataRow row in dtMENU.AsEnumerable())
                        {
                            if (row["MenuName"].ToString().Equals("MODIFY BILTY"))
                            {
                                // Boolean.Parse accepts "True" or "False" in any case. A value
                                // such as "1", or an empty string from a null column, throws
                                // FormatException, which the outer catch reports.
                                modifybilty = Boolean.Parse(row["IsTrue"].ToString());
                            }
                            if (row["MenuName"].ToString().Equals("MODIFY BILTY WEIGHT(ONLY)"))
                            {
                                modifybiltyweight = Boolean.Parse(row["IsTrue"].ToString());
                            }
                            if (row["MenuName"].ToString().Equals("DELETE BILTY"))
                            {
                                deletebilty = Boolean.Parse(row["IsTrue"].ToString());
                            }
                        }
                    }
                    else
                    {
                        // A restricted user with no permission rows loses all three rights.
                        modifybilty = false;
                        modifybiltyweight = false;
                        deletebilty = false;
                    }
                }
                //ADV grid fixation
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

                dgvSearchBuiltyNo.Size = new Size(537, 336);
                dgvSearchBuiltyNo.Location = new Point(490, 58);

                // Puts the cursor in the bilty date when the form opens.
                this.ActiveControl = dateBilty;
            }
            catch (SqlException sq)
            {
                MessageBox.Show(sq.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closing a connection that is already closed does nothing, so this line is
                // harmless after the adapters have closed it.
                con.Close();
            }
        }

       
        private string VEHICLEEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_VEHICLE_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                // A VarChar(50) output parameter; if the procedure leaves it unset, Value is
                // DBNull and ToString returns an empty string.
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                // Output parameter values are available only after the command has run, so @result
                // is read after ExecuteNonQuery.
                cmd.ExecuteNonQuery();
                con.Close();

                return (cmd.Parameters["@result"].Value.ToString());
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
        /// Runs the same ledger check as the other party checks, using the trimmed From Party id.
        /// </summary>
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
        /// Runs the ledger check with the trimmed To Party id; it is otherwise identical to
        /// SOURCEEXIST.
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
        /// Runs the ledger check with the transporter id; that id may have been filled by
        /// DEFOWNERTRANSPORT.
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
        /// Runs the ledger check with the vehicle provider id; that id may be the default owner set
        /// on load.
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
        /// Runs the ledger check with the Bill To party id.
        /// </summary>
        private string BILLTOEXIST()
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

                return (cmd.Parameters["@result"].Value.ToString());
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
        private string MATERIALEXIST()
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

                return (cmd.Parameters["@result"].Value.ToString());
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
        private string BUILTYEXIST()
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
            catch (SqlException)
            {
                // Unlike the ledger checks, a SqlException is rethrown with its stack trace kept,
                // so the caller must handle database errors. Other exceptions still return "Does
                // Not Exist".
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
        //Bilty CTB exist check
        private string BUILTYCTBEXIST()
        {
            // Sends the same parameters as BUILTYEXIST with @Action "6"; only the action code
            // differs.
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
            catch (SqlException)
            {
                // Database errors are passed to the caller here as well.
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

        private void DEFOWNERTRANSPORT() //Over to TRUCK (Bilty Mode)
        {
            // Fills the vehicle provider fields from the first active party flagged DefOwner, then
            // the transporter fields from the first active party flagged DefTransport.
            try
            {
                string cmdText = "select PartyId,PartyName from PCSNP_PARTYMASTER where DefOwner=@DefOwner and Status='Active'";

                da = new SqlDataAdapter(cmdText, con);
                // The flag is compared with the string "True".
                da.SelectCommand.Parameters.AddWithValue("@DefOwner", "True");
                dsDEFOWNER = new DataSet();
                da.Fill(dsDEFOWNER, "PCSNP_PARTYMASTER");
                // With no matching party, the fields keep whatever text they already hold. With
                // several, only the first row is used, and the query has no ORDER BY, so which row
                // comes first is not fixed.
                if (dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtVEHPROID.Text = dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyId"].ToString();
                    txtVEHPRONAME.Text = dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
                
                string cmdText1 = "select PartyId,PartyName from PCSNP_PARTYMASTER where DefTransport=@DefTransport and Status='Active'";
                
                // The adapter field is reused, while each result is kept in its own DataSet field.
                da = new SqlDataAdapter(cmdText1, con);
                da.SelectCommand.Parameters.AddWithValue("@DefTransport", "True");
                dsDEFTRANSPORT = new DataSet();
                da.Fill(dsDEFTRANSPORT, "PCSNP_PARTYMASTER");
                if (dsDEFTRANSPORT.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtTRANSPORTID.Text = dsDEFTRANSPORT.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyId"].ToString();
                    txtTRANSPORTNAME.Text = dsDEFTRANSPORT.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
            }
            catch (SqlException sq)
            {
               MessageBox.Show(sq.Message.ToString());
            }
            catch (Exception ex)
            {
               MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Each Fill opens and closes the connection itself; this Close covers any other
                // exit path.
                con.Close();
            }
        }
    }
}
