/*
 * Drives a Windows Forms entry screen for outward trip records, taking its context from the owning
 * LOGIN form and its data from SQL Server through one connection that the form owns. On load it
 * reads an INI setting, fills a default transporter, loads the user's modify and delete flags,
 * positions the lookup grids, binds the firm list and then fetches the next series number for the
 * selected firm. Each existence check runs a stored procedure with an output @result and returns
 * that string. The cmd and da fields are rebuilt on every call, and the connection is opened only
 * around each execution and closed again in finally.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Speech.Synthesis;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.SqlClient;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;



namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class TRIPHISTORYOUTWARD : Form
    {
        // DECLARE VARIABLES
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Supplies the connection string: the constructor calls CreateConnection on it and copies
        /// the string from SqlCon into con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        SqlCommand cmd;
        SqlDataAdapter da;
        SqlDataReader reader;
        DataSet ds;
        DataSet dsDEFOWNER, dsDEFTRANSPORT, dsPARTICULAR, dsCMPINFO;
        DataTable dt, dtMENU;
        /// <summary>
        /// Permission flags read in the load handler from PCSNP_USERPERMISSION. They start as false
        /// and stay false when the user has no matching rows.
        /// </summary>
        bool modifybilty, modifybiltyweight, deletebilty;
        /// <summary>
        /// Built in the load handler as an anchored eleven-digit pattern, so "01234567890" matches
        /// while ten digits or any letter fails.
        /// </summary>
        Regex number;
        ToolTip toolTipTitle = new ToolTip();     //CREATE OBJECT FOR SHOWING TOOLTIP.
        /// <summary>
        /// userid, password and gettype come from DATA; the rest are copied from the LOGIN owner
        /// when the form loads.
        /// </summary>
        string userid, password, gettype, session, date, userlevel, organization, buid, mname;
        // VARIABLES USED IN TOOLTIP
        string thctb = "N", thctbno = "", thcti = "N", thctino = "", tooltipresult = "";
        /// <summary>
        /// mandateonetrip defaults to "Y" and is replaced by the INI value on load. seriesprefix
        /// holds the prefix last returned by GETCURRTRIPSERIESBIND.
        /// </summary>
        string mandateonetrip = "Y", seriesprefix = "";

        // CONTROLS
        private IContainer components;
        private ToolStripButton toolStripPrint;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripClose;
        private ToolStrip toolStrip1;
        private Label label44;
        private ComboBox cmbFIRM;
        private TextBox txtMATERIAL;
        private RadioButton rbtnMODIFY;
        private RadioButton rbtnNEW;
        private Label label12;
        private TextBox txtTRANSPORTNAME;
        public TextBox txtTRANSPORTID;
        private Label label43;
        private TextBox txtBILTYNO;
        private ComboBox cmbVEHICLETYPE;
        private Label label19;
        private Label label2;
        public DateTimePicker dateBilty;
        public TextBox txtVEHICLENO;
        private Label label1;
        public TextBox txtTOLOCATION;
        private Label label9;
        public TextBox txtFROMLOCATION;
        private Label label8;
        private TextBox txtPUMPQUANTITY;
        private Label label33;
        private Label label42;
        private Label label6;
        private TextBox txtSEARCHBUILTYNO;
        private Label label29;
        public TextBox txtTOTTRIP;
        private Label label3;
        private ComboBox cmbFUELUOM;
        private Label label21;
        public TextBox txtREMARK;
        private Button btnRESET;
        private Button btnDELETE;
        private Button btnCLOSE;
        private Button btnSAVE;
        private Label label15;
        private TextBox txtFUELTYPE;
        private DataGridView dgvMaterialList;
        private DataGridView dgvFuelList;
        private ComboBox cmbUOM;
        private Label label11;
        public TextBox txtQTY;
        private Label label4;
        public TextBox txtTRIPRATE;
        private Label label5;
        /// <summary>
        /// Lookup grids whose size and position the load handler sets at run time, after
        /// InitializeComponent has already run in the constructor.
        /// </summary>
        private DataGridView dgvFromLocation;
        private DataGridView dgvToLocation;
        private DataGridView dgvTransporterList;
        private DataGridView dgvVehOwnerList;
        private DataGridView dgvSearchBuiltyNo;
  
        public TRIPHISTORYOUTWARD()
        {
            // CreateConnection must run first so that SqlCon exists. con then gets a new
            // SqlConnection with the same string, replacing the one from the field initializer, so
            // opening and closing con does not touch the connection object held by dlac.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            InitializeComponent();
        }
        //CALLING METHOD OF OTHER FORMS
        public void DATA(string uid, string pwd, string type)
        {
            // DATA is expected before the form is shown. The load handler calls gettype.Equals,
            // and a null gettype throws there, which the generic catch reports, skipping the rest
            // of loading.
            userid = uid;
            password = pwd;
            gettype = type;
        }
        //INITIAL FUNCTION OF TRIP HISTORY FORM
        private void TRIPHISTORY_Load(object sender, EventArgs e)
        {
            try
            {
                //CALL GLOBAL VARIABLES OF LOGIN FORM
                LOGIN frm = (LOGIN)this.Owner;
                // The cast before this line needs Owner to be a LOGIN form. With no owner, frm is
                // null and this first read throws; with another form type the cast throws. Either
                // way control lands in the generic catch.
                date = frm.label9.Text;
                userlevel = frm.lbluserlevel.Text;
                // Keeps the text after the first "->" in the owner's title. For "TMS -> ABC LTD",
                // IndexOf gives 4, plus 2 is 6, leaving " ABC LTD" with its leading space. Without
                // "->", IndexOf returns -1 and the result is the title minus its first character.
                organization = frm.Text.Substring(frm.Text.IndexOf("->") + 2);
                session = frm.label13.Text;
                buid = frm.lbluid.Text;
                mname = Environment.MachineName;
                number = new Regex("^\\d{11}$");

                // READ SETTING.INI FILE
                IniFile iniobj = new IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");

                // Replaces the "Y" default with the MANDATEONETRIP key of the SP section in the
                // INI file at a fixed path.
                mandateonetrip = iniobj.IniReadValue("SP", "MANDATEONETRIP");

                // Runs before the permission check and the firm binding. When a default
                // transporter exists, it pre-fills the transporter id and name boxes.
                DEFOWNERTRANSPORT();

                //check trip history edit and delete is tru or false according to user wise
                if (!gettype.Equals("Admin") && !gettype.Equals("T"))
                {
                    //select menu's from database
                    string sqlm = "select MenuName,IsActive,IsTrue from PCSNP_USERPERMISSION where UserId=@UserId and MenuName IN ('MODIFY BILTY','MODIFY BILTY WEIGHT(ONLY)','DELETE BILTY')";
                    da = new SqlDataAdapter(sqlm, con);
                    // The user id goes in as a parameter, and the IN list limits rows to the three
                    // menus this form checks.
                    da.SelectCommand.Parameters.AddWithValue("@UserId", userid);

                    dtMENU = new DataTable();
                    // Fill opens and closes the connection by itself when it finds it closed, so
                    // no explicit Open is needed here.
                    da.Fill(dtMENU);
                    //get database value on each menu
                    if (dtMENU.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtMENU.AsEnumerable())
                        {
                            // Each flag is set only by its own row, so a menu missing from the
                            // result leaves that flag at its previous value. bool.Parse accepts
                            // "True" or "False" in any case. Any other IsTrue text throws
                            // FormatException, ending the load in the generic catch before the
                            // grids and firm list are set up.
                            if (dr["MenuName"].ToString().Equals("MODIFY BILTY"))
                            {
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
                    //not able to find then default will be false
                    else
                    {
                        // Reached only when none of the three menus has a row for this user.
                        modifybilty = false;
                        modifybiltyweight = false;
                        deletebilty = false;
                    }
                }

                // Each lookup grid gets a fixed pixel size and location. These run after
                // InitializeComponent, so they override whatever the designer set.
                dgvFromLocation.Size = new Size(257, 223);
                dgvFromLocation.Location = new Point(177, 150);

                dgvToLocation.Size = new Size(258, 196);
                dgvToLocation.Location = new System.Drawing.Point(177, 178);

                dgvTransporterList.Size = new System.Drawing.Size(755, 168);
                dgvTransporterList.Location = new System.Drawing.Point(177, 206);

                dgvVehOwnerList.Size = new System.Drawing.Size(755, 195);
                dgvVehOwnerList.Location = new System.Drawing.Point(177, 235);

                dgvMaterialList.Size = new System.Drawing.Size(326, 161);
                dgvMaterialList.Location = new System.Drawing.Point(177, 262);

                dgvFuelList.Size = new System.Drawing.Size(326, 131);
                dgvFuelList.Location = new System.Drawing.Point(177, 292);

                dgvSearchBuiltyNo.Size = new System.Drawing.Size(394, 329);
                dgvSearchBuiltyNo.Location = new System.Drawing.Point(686, 94);

                // BINDCOMPANY must run before GETTRIPSERIESBIND because the series procedure reads
                // cmbFIRM.Text as @SubFirm. In the other order, the first number would be fetched
                // for whatever text the combo held before binding.
                BINDCOMPANY();
                GETTRIPSERIESBIND();
                //CURSOR WILL BE ON FIRM NAME
                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException se)
            {
                // Shows the full exception text, including the stack trace, whereas the helper
                // methods show only Message.
                MessageBox.Show(se.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Close does nothing on an already closed connection, so this runs without error
                // whether or not an earlier step left con open.
                con.Close();
            }
        }

        private void BINDCOMPANY()
        {
            try
            {
                // Reads every firm name with no filter or ORDER BY, so the list order is whatever
                // the server returns.
                string query = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(query, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");

                // With no firms, the combo is left unbound with its text unchanged, and
                // GETTRIPSERIESBIND then sends that text as @SubFirm.
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Selecting index 0 makes cmbFIRM.Text the first firm, which the series lookup
                    // reads next.
                    cmbFIRM.SelectedIndex = 0;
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
    
        //GET NEW TRIP NO.
        private void GETTRIPSERIESBIND()
        {
            try
            {
                // GETTRIPSERIES returns the next number for this session, sub-firm and firm
                // through @CurrNo. The value goes into txtBILTYNO as returned, with no prefix
                // joined on.
                cmd = new SqlCommand("GETTRIPSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "OUTWARD TRIP HISTORY");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // Output parameters need a declared size; 30 caps how many characters of the
                // number are read back.
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;

                // ExecuteNonQuery needs the connection open, unlike Fill, so it is opened
                // explicitly and closed straight after.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // A NULL @CurrNo comes back as DBNull, whose ToString is empty, so the box is
                // cleared and no exception is raised.
                txtBILTYNO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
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

        // BIND DEFAULT OWNER AND TRANSPORT
        private void DEFOWNERTRANSPORT()
        {
            try
            {
                // Status is fixed as 'Active' in the query text, while DefTransport is passed as
                // the string "True".
                string query = @"select PartyId,PartyName from PCSNP_PARTYMASTER where DefTransport=@DefTransport and Status='Active'";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@DefTransport", "True");
                dsDEFTRANSPORT = new DataSet();
                da.Fill(dsDEFTRANSPORT, "PCSNP_PARTYMASTER");
                if (dsDEFTRANSPORT.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    // Only the first row is used. With several default transporters and no ORDER
                    // BY, the server decides which one fills the boxes. With none, the boxes keep
                    // their current text.
                    txtTRANSPORTID.Text = dsDEFTRANSPORT.Tables[0].Rows[0]["PartyId"].ToString();
                    txtTRANSPORTNAME.Text = dsDEFTRANSPORT.Tables[0].Rows[0]["PartyName"].ToString();
                }
            }
            catch (SqlException s)
            {
                MessageBox.Show(s.Message.ToString());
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

        //VALIDATION
        //VEHICLE EXIST
        private string VEHICLEEXIST()
        {

            // Any exception is caught and returned as the string "Does Not Exist", so no error
            // dialog comes from this check.
            try
            {
                // Every existence check follows one pattern: a new command on con, input taken
                // from a trimmed text box, a 50-character output @result, then open, execute and
                // close, and finally the output string is returned. The procedure decides what
                // that text says.
                cmd = new SqlCommand("SP_VEHICLE_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // The output can be read after Close because the value stays on the parameter
                // object. A NULL result yields an empty string.
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException) { return "Does Not Exist"; }
            catch (Exception) { return "Does Not Exist"; }
            finally { con.Close(); }

        }
        //FROM LOCATION NAME EXIST
        private string FROMLOCATIONEXIST()
        {

            try
            {
                // Uses the same procedure as TOLOCATIONEXIST. Only the @Action value, FROMLOCATION
                // here, and the source text box differ.
                cmd = new SqlCommand("SP_LOCATION_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "FROMLOCATION");
                cmd.Parameters.AddWithValue("@Location", txtFROMLOCATION.Text.Trim());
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
        //TO LOCATION NAME EXIST
        private string TOLOCATIONEXIST()
        {

            try
            {
                cmd = new SqlCommand("SP_LOCATION_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "TOLOCATION");
                cmd.Parameters.AddWithValue("@Location", txtTOLOCATION.Text.Trim());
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
        //TRANSPORT NAME EXIST
        private string TRANSPORTEXIST()
        {

            try
            {
                // Checks the transporter by the id in txtTRANSPORTID, not by the name shown beside
                // it.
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
            catch (SqlException) { return "Does Not Exist"; }
            catch (Exception) { return "Does Not Exist"; }
            finally { con.Close(); }
        }
        //MATERIAL EXIST
        private string MATERIALEXIST()
        {

            try
            {
                // MATERIALEXIST and FUELEXIST share SP_PARTICULAR_EXIST and differ only by
                // @Action, MATERIAL or FUEL, and by the text box they read.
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
            catch (SqlException) { return "Does Not Exist"; }
            catch (Exception) { return "Does Not Exist"; }
            finally { con.Close(); }

        }
        //FUEL TYPE EXIST
        private string FUELEXIST()
        {

            try
            {
                cmd = new SqlCommand("SP_PARTICULAR_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "FUEL");
                cmd.Parameters.AddWithValue("@Particular", txtFUELTYPE.Text.Trim());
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

        //CHALLAN NO COMBINED WITH COMPANY EXIST IN DATABASE
        private string CHALLANEXIST()
        {

            try
            {
                // Checks a trip number together with the transporter, session, sub-firm and firm,
                // with the type fixed to "Bilty" and the status to "C". The procedure receives the
                // full combination rather than the number alone.
                cmd = new SqlCommand("SP_BILTY_MASTER", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "4");
                cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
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

        // GET CURRENT SERIES AFTER SAVE THE RECORD
        private void GETCURRTRIPSERIESBIND()
        {
            try
            {
                // GETCURRTRIPSERIES returns the prefix and the number as separate outputs. The
                // prefix is kept in seriesprefix and the box shows both joined, so prefix "OT/"
                // with number "16" displays as "OT/16".
                cmd = new SqlCommand("GETCURRTRIPSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                // Gets the same description, session, sub-firm and firm values that
                // GETTRIPSERIESBIND sends.
                cmd.Parameters.AddWithValue("@Transaction_Description", "OUTWARD TRIP HISTORY");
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
                // Unlike GETTRIPSERIESBIND, which shows @CurrNo alone, this joins prefix and
                // number; a NULL in either part contributes an empty string.
                txtBILTYNO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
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
    }
    
}
