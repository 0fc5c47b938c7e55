/*
 * Backs a Windows Forms screen for entering a batch of bilty records one after another against
 * shared party, transporter and rate fields. The constructor prepares a SQL connection and DATA
 * receives the caller's user id and type. The load handler then reads session details from the
 * owning login form, loads settings from an INI file, fills the default vehicle owner and
 * transporter, and reads modify and delete rights. The add button checks the transporter, vehicle,
 * owner and bilty number through stored-procedure lookups that share one connection and one
 * command field. It then calls GETCALCULATE and clears only the per-vehicle fields, so the next
 * entry reuses the header values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using DataTable = System.Data.DataTable;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;
using SqlCommand = System.Data.SqlClient.SqlCommand;
using SqlDataAdapter = System.Data.SqlClient.SqlDataAdapter;
using SqlDataReader = System.Data.SqlClient.SqlDataReader;
using Image = System.Drawing.Image;
using Font = System.Drawing.Font;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BULKBILTYFORMTWO : Form
    {
        /// <summary>
        /// Every database method here uses this single connection and builds a new command in cmd
        /// or adapter in da, so the methods must run one at a time. Opening con while it is already
        /// open throws, and the finally blocks close it so the next call can open it again.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        SqlDataReader reader;
        DataSet ds, dsDEFOWNER, dsDEFTRANSPORT, dsPARTICULAR;
        /// <summary>
        /// dtMENU holds the permission rows read at load time.
        /// </summary>
        DataTable dt, dtMENU;

        /// <summary>
        /// Its CreateConnection call in the constructor supplies the connection string that is
        /// copied into con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Rights named after the menu entries they are read from; they start false, and the load
        /// handler sets them for users other than Admin and T.
        /// </summary>
        bool modifybilty, modifybiltyweight, deletebilty;

        /// <summary>
        /// Built at load time to match exactly eleven digits and nothing else: "01234567890"
        /// matches, while "0123456789" (ten digits) and "0123456789a" do not.
        /// </summary>
        System.Text.RegularExpressions.Regex number;

        ToolTip toolTipTitle = new ToolTip();
        /// <summary>
        /// userid, password and gettype come from DATA; date, userlevel, organization, session and
        /// buid are copied from the owning login form at load time, and mname is the machine name.
        /// </summary>
        string userid, password, gettype, session, date, userlevel, organization, buid, mname;
        string thctb = "N", thctbno = "", thcti = "N", thctino = "", tooltipresult = "";

        int row; double totalweight;
        /// <summary>
        /// The "Y" default holds only until load, when the MANDATEONETRIP value from the settings
        /// file replaces it.
        /// </summary>
        string mandateonetrip = "Y";

        string seriesprefix = "";
        /// <summary>
        /// alloweddecimal starts at 2 and is replaced at load by the DIBW value in the settings
        /// file; prowindex starts at -1.
        /// </summary>
        int prowindex = -1; int alloweddecimal = 2;

        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private TextBox txtMATERIAL;
        private ComboBox cmbBilledType;
        private Label label5;
        public TextBox txtBILLTOID;
        private Label label3;
        private TextBox txtBILLTONAME;
        private Label label38;
        public TextBox txtFreightRate;
        private Label label12;
        public TextBox txtTOPARTYID;
        private Label label10;
        private TextBox txtTOPARTYNAME;
        public TextBox txtFROMPARTYID;
        private Label label7;
        private TextBox txtTRANSPORTNAME;
        public TextBox txtTRANSPORTID;
        private Label label43;
        private TextBox txtFROMPARTYNAME;
        private Label label39;
        public TextBox txtBillRate;
        private Label label2;
        public DateTimePicker dateBilty;
        private ComboBox cmbVEHICLETYPE;
        private Label label19;
        public TextBox txtVEHICLENO;
        private Label label1;
        public TextBox txtVEHPROID;
        private Label label32;
        private TextBox txtVEHPRONAME;
        private Label label42;
        private TextBox txtBILTYNO;
        private Label label4;
        private TextBox txtBILLWEIGHT;
        private Label label16;
        private TextBox txtFREIGHTWEIGHT;
        private Label label15;
        private TextBox txtRECVDWEIGHT;
        private Label label14;
        private TextBox txtLRWEIGHT;
        private Button btnADD;
        private DataGridView dgvBILTY;
        private Button btnRESET;
        private Button btnCLOSE;
        private Button btnSAVE;
        private Panel panel1;
        public TextBox txtTOTALBILTY;
        private Label label6;
        private Label label17;
        public TextBox txtDieselQty;
        private Label label8;
        public TextBox txtDieselAmt;
        public TextBox txtTOTALWEIGHT;
        private Label label9;
        private Label label13;
        public TextBox txtDriverCash;
        private Label label11;
        private TextBox txtROYALTYNO;
        private Label label25;
        public TextBox txtUNLOADINGRATE;
        private Label label24;
        public TextBox txtLOADINGRATE;
        private Label label23;
        public TextBox txtUNLOADINGCHG;
        private Label label20;
        public TextBox txtLOADINGCHG;
        private Label label26;
        private TextBox txtRSTNO;
        private Label label27;
        public TextBox txtADBLUE;
        private DataGridViewButtonColumn Column12;
        private DataGridViewTextBoxColumn Column21;
        private DataGridViewTextBoxColumn Column22;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn Column16;
        private DataGridViewTextBoxColumn Column17;
        private DataGridViewTextBoxColumn Column18;
        private DataGridViewTextBoxColumn Column19;
        private DataGridView dgvSourceList;
        private DataGridView dgvDestinationList;
        private DataGridView dgvTransporterList;
        private DataGridView dgvBillToList;
        private DataGridView dgvMaterialList;
        private DataGridView dgvVehOwnerList;
        private DataGridView dgvVehicleProList;

        /// <summary>
        /// Asks DataLAccess to create its connection and builds a separate SqlConnection from the
        /// same connection string, so opening and closing con leaves the data-access object's own
        /// connection alone. This happens before InitializeComponent builds the controls.
        /// </summary>
        public BULKBILTYFORMTWO()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before the form loads, because the load handler tests gettype. If it is
        /// never called, gettype is null and the permission test throws; the load handler's catch
        /// then shows the message and skips the grid layout and initial focus.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }

        /// <summary>
        /// Runs its set-up steps in order, and any exception stops the steps after it: session
        /// values, then settings, then default owner and transporter, then rights, then grid layout
        /// and focus.
        /// </summary>
        private void BULKBILTYFORMONE_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner must be the login form. If it is another type or null, the cast or the
                // label read throws and the general catch below shows the message.
                LOGIN frm = (LOGIN)Owner;
                date = frm.label9.Text;
                userlevel = frm.lbluserlevel.Text;
                // Takes the text after the first "->" in the login form's title: for "MAIN->FIRM
                // A", IndexOf gives 4, plus 2 is 6, and the result is "FIRM A". Without "->",
                // IndexOf gives -1, so the text from its second character on is used.
                organization = frm.Text.Substring(frm.Text.IndexOf("->") + 2);
                session = frm.label13.Text;
                buid = frm.lbluid.Text;
                mname = Environment.MachineName;

                number = new System.Text.RegularExpressions.Regex(@"^\d{11}$");



                // Both values come from the SP section of a settings file at a fixed path. DIBW
                // text that is not a whole number makes Convert.ToInt32 throw, and then the
                // default lookups, the rights read and the grid layout are all skipped.
                IniFile objSETTINGS = new IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");
                mandateonetrip = objSETTINGS.IniReadValue("SP", "MANDATEONETRIP");
                alloweddecimal = Convert.ToInt32(objSETTINGS.IniReadValue("SP", "DIBW"));

                // Runs before the rights query and catches its own errors, so a failed default
                // lookup still lets the rest of the load go on.
                DEFOWNERTRANSPORT();

                // Admin and T users skip the rights query; every other user has the rights read
                // from the permission table.
                if (!gettype.Equals("Admin") && !gettype.Equals("T"))
                {                  
                    // The IN list limits the result to the three rights this form uses; IsActive
                    // is selected, but only IsTrue is read below.
                    string mtsqlcmd = "select MenuName,IsActive,IsTrue from PCSNP_USERPERMISSION where UserId=@UserId and MenuName IN ('MODIFY BILTY','MODIFY BILTY WEIGHT(ONLY)','DELETE BILTY')";
                    da = new SqlDataAdapter(mtsqlcmd, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", userid);

                    dtMENU = new DataTable();
                    // Fill opens con itself when it is closed and closes it again afterwards, so
                    // no explicit Open is needed here.
                    da.Fill(dtMENU);
                    if (dtMENU.Rows.Count > 0)
                    {
                        // Each row sets at most one flag, and if the same menu name appears twice
                        // the later row wins. bool.Parse accepts only "True" or "False" in any
                        // letter case, so any other IsTrue text throws and ends the load in the
                        // catch below.
                        foreach (DataRow dr in dtMENU.AsEnumerable())
                        {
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
                    else
                    {
                        // No rows means no rights, so all three flags are set false.
                        modifybilty = false;
                        modifybiltyweight = false;
                        deletebilty = false;
                    }
                }

                // Each lookup grid sits at x 157 and opens just below its own input row. Each step
                // down of 28 pixels comes with 28 pixels less height, so all five party and
                // material grids end at y 401: 57 + 344, 85 + 316, 113 + 288, 141 + 260 and 169 +
                // 232.
                dgvSourceList.Size = new Size(1054, 344);
                dgvSourceList.Location = new Point(157, 57);

                dgvDestinationList.Size = new Size(1055, 316);
                dgvDestinationList.Location = new Point(157, 85);

                dgvTransporterList.Size = new Size(1055, 288);
                dgvTransporterList.Location = new Point(157, 113);

                dgvBillToList.Size = new Size(1055, 260);
                dgvBillToList.Location = new Point(157, 141);

                dgvMaterialList.Size = new Size(1055, 232);
                dgvMaterialList.Location = new Point(157, 169);

                // The two vehicle-side grids follow the same rule with a bottom edge of 665: 262 +
                // 403 and 290 + 375.
                dgvVehOwnerList.Size = new Size(1054, 403);
                dgvVehOwnerList.Location = new Point(157, 262);

                dgvVehicleProList.Size = new Size(1054, 375);
                dgvVehicleProList.Location = new Point(157, 290);

                // Data entry starts at the source party id.
                this.ActiveControl = txtFROMPARTYID;
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes con in case an error left it open; closing a connection that is already
                // closed does nothing.
                con.Close();
            }
        }

        private string VEHICLEEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_VEHICLE_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");// 1 FOR CHECK
                cmd.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                // The output parameter is sized at 50 characters, so any longer text from the
                // procedure comes back cut to that length.
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                // The output value is filled once ExecuteNonQuery finishes, so it can still be
                // read after con is closed.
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
        /// Same ledger check as the others, run against the source party id box.
        /// </summary>
        private string SOURCEEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");// 1 FOR CHECK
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
        /// Same ledger check, run against the destination party id box.
        /// </summary>
        private string DESTINATIONEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");// 1 FOR CHECK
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
        /// Checks the transporter id against the ledger; btnADD rejects the entry when the result
        /// is "Does Not Exist".
        /// </summary>
        private string TRANSPORTEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");// 1 FOR CHECK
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
        /// Checks the vehicle owner id against the ledger; at load time DEFOWNERTRANSPORT may have
        /// filled this box with the default owner.
        /// </summary>
        private string VEHPROEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");// 1 FOR CHECK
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
        /// Same ledger check, run against the bill-to id box.
        /// </summary>
        private string BILLTOEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");// 1 FOR CHECK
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
        /// Unlike the ledger checks, this passes the action "MATERIAL" and the material text itself
        /// to SP_PARTICULAR_EXIST; errors still come back as "Does Not Exist".
        /// </summary>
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
        /// Asks SP_BILTY_MASTER with action "4" whether this bilty number is already taken. It
        /// passes the transporter, type "Bilty", status "C", the session, and the organization as
        /// both firm and sub-firm, so the procedure can narrow the check by these values.
        /// </summary>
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
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException)
            {
                // Unlike the other checks, a SqlException is rethrown with its stack intact
                // instead of being turned into a result.
                throw;
            }
            catch (Exception)
            {
                // Other exceptions return "Does Not Exist", which btnADD treats as a free number.
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Fills the vehicle owner and transporter boxes from active parties flagged as defaults,
        /// with one query for each. Only the first returned row is used, and the queries have no
        /// ORDER BY, so when several parties are flagged the one shown is not fixed. When none is
        /// flagged, the boxes keep their text. Errors are shown here and are not passed on to the
        /// load handler.
        /// </summary>
        private void DEFOWNERTRANSPORT()
        {
            try
            {
                string mtsqlcmd = "select PartyId,PartyName from PCSNP_PARTYMASTER where DefOwner=@DefOwner and Status='Active'";
                da = new SqlDataAdapter(mtsqlcmd, con);
                // The flag is compared against the text "True"; the default transport query below
                // does the same.
                da.SelectCommand.Parameters.AddWithValue("@DefOwner", "True");

                dsDEFOWNER = new DataSet();
                da.Fill(dsDEFOWNER, "PCSNP_PARTYMASTER");
                if (dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtVEHPROID.Text = dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyId"].ToString();
                    txtVEHPRONAME.Text = dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }

                mtsqlcmd = "select PartyId,PartyName from PCSNP_PARTYMASTER where DefTransport=@DefTransport and Status='Active'";
                da = new SqlDataAdapter(mtsqlcmd, con);
                da.SelectCommand.Parameters.AddWithValue("@DefTransport", "True");
                dsDEFTRANSPORT = new DataSet();
                da.Fill(dsDEFTRANSPORT, "PCSNP_PARTYMASTER");
                if (dsDEFTRANSPORT.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtTRANSPORTID.Text = dsDEFTRANSPORT.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyId"].ToString();
                    txtTRANSPORTNAME.Text = dsDEFTRANSPORT.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }


            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message.ToString());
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
        /// Checks in a fixed order and stops at the first failure, showing a tooltip on that box,
        /// focusing it and selecting its text. The order is: transporter filled and known, vehicle
        /// filled and known, owner filled and known, bilty number filled and unused. When every
        /// field is valid, that makes four stored-procedure calls before GETCALCULATE.
        /// </summary>
        private void btnADD_Click(object sender, EventArgs e)
        {
            // The empty tests use the trimmed text, so a box that holds only spaces counts as
            // empty.
            if (string.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
            {
                toolTipTitle.ToolTipTitle = "Empty";
                toolTipTitle.Show("Transporter Shouldn't Empty", txtTRANSPORTID);
                txtTRANSPORTID.Focus(); return;
            }


            if (TRANSPORTEXIST().Equals("Does Not Exist"))
            {
                toolTipTitle.ToolTipTitle = "WRONG INPUT";
                toolTipTitle.Show("TRANSPORT DOESN'T EXIST", txtTRANSPORTID);
                // A rejected id also clears and hides its lookup grid, so no stale list is left
                // over the form.
                dgvTransporterList.DataSource = null;
                dgvTransporterList.Visible = false;
                txtTRANSPORTID.Focus();
                txtTRANSPORTID.Select(0, txtTRANSPORTID.Text.Trim().ToString().Length);
                return;
            }

            if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                toolTipTitle.ToolTipTitle = "Empty";
                toolTipTitle.Show("Vehicle No. Shouldn't Empty", txtVEHICLENO);
                txtVEHICLENO.Focus(); return;
            }

            if (VEHICLEEXIST().Equals("Does Not Exist"))
            {
                toolTipTitle.ToolTipTitle = "WRONG INPUT";
                toolTipTitle.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
                txtVEHICLENO.Focus();
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                return;
            }

            if (string.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
            {
                toolTipTitle.ToolTipTitle = "Empty";
                toolTipTitle.Show("Vehicle Owner Shouldn't Empty", txtVEHPROID);
                txtVEHPROID.Focus(); return;
            }

            if (VEHPROEXIST().Equals("Does Not Exist"))
            {
                toolTipTitle.ToolTipTitle = "WRONG INPUT";
                toolTipTitle.Show("VEHICLE OWNER DOESN'T EXIST", txtVEHPROID);
                dgvVehicleProList.DataSource = null;
                dgvVehicleProList.Visible = false;
                txtVEHPROID.Focus();
                txtVEHPROID.Select(0, txtVEHPROID.Text.Trim().ToString().Length);
                return;
            }


            if (string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
            {
                toolTipTitle.ToolTipTitle = "Empty";
                toolTipTitle.Show("Bilty No. Shouldn't Empty", txtBILTYNO);
                txtBILTYNO.Focus(); return;
            }
            // Only this exact result text counts as a duplicate; any other text lets the note be
            // added, and a database error stops the add.
            if (BUILTYEXIST().Equals("BILTY NO. ALREADY EXIST"))
            {
                toolTipTitle.ToolTipTitle = "DUPLICATE ENTRY";
                toolTipTitle.Show("BILTY NO. ALREADY EXIST", txtBILTYNO);
                txtBILTYNO.Focus();
                txtBILTYNO.Select(0, txtBILTYNO.Text.Trim().ToString().Length);
                return;
            }

            // Runs only after every check has passed, and before the clearing below, so
            // GETCALCULATE still sees this entry's values.
            GETCALCULATE();

            // Only the per-vehicle fields are cleared; the source and destination, transporter,
            // bill-to, material, rates, freight and bill weights, and the date stay filled for the
            // next entry. The owner box is cleared as well, and this method does not restore the
            // default owner filled at load.
            dgvBILTY.ClearSelection();
            txtVEHICLENO.Text = ""; cmbVEHICLETYPE.Text = "";
            txtVEHPROID.Text = ""; txtVEHPRONAME.Text = "";
            txtBILTYNO.Text = ""; txtRSTNO.Text = "";
            txtLRWEIGHT.Text = ""; txtRECVDWEIGHT.Text = "";
            txtADBLUE.Text = "";
            txtDieselQty.Text="";txtDieselAmt.Text="";
            txtROYALTYNO.Text = "";txtDriverCash.Text="";
            txtLOADINGRATE.Text=""; txtLOADINGCHG.Text="";txtUNLOADINGRATE.Text=""; txtUNLOADINGCHG.Text="";
            DGVRESET();
            // Focus returns to the date, ready for the next entry.
            dateBilty.Focus();

        }
    }
}
