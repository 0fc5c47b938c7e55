/*
 * A Windows Forms screen for entering bilty rows one after another. Fields such as from and to
 * party, transporter, bill-to, material and rates stay filled, while the per-trip fields are
 * cleared after each add. On load it takes the date, user level, organization, session and id from
 * the owning LOGIN form, reads two settings from an INI file, fills in the default owner and
 * transporter, and loads three permission flags for users other than Admin or T. Adding a row
 * checks the transporter, time, vehicle, owner and bilty number in that order and stops at the
 * first failure. The database helpers share one connection and one command field and close the
 * connection in finally, so each call starts with it closed. DATA must be called before the form
 * loads, because Load reads the type it stores.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Management;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;
using System.Data;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using System.Text.RegularExpressions;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BULKBILTYFORMONE : Form
    {
        private System.ComponentModel.IContainer components;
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
        private Label label23;
        private TextBox txtOTHEXPENSES;
        private Label label24;
        private TextBox txtPUNCTURE;
        private Label label25;
        private TextBox txtBHATTA;
        private Label label26;
        private TextBox txtTRIPEXPENSES;
        private Label label18;
        private TextBox txtRSTNO;
        private Label label27;
        public TextBox txtADBLUE;
        public TextBox txtDRIVERID;
        private Label label28;
        private TextBox txtDRIVERNAME;
        private DataGridView dgvVehOwnerList;
        private DataGridView dgvVehicleProList;
        private DataGridView dgvDriverList;
        private MaskedTextBox maskedTime;
        private DataGridViewButtonColumn Column12;
        private DataGridViewTextBoxColumn Column21;
        private DataGridViewTextBoxColumn Column24;
        private DataGridViewTextBoxColumn Column22;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column20;
        private DataGridViewTextBoxColumn Column23;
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
        /// <summary>
        /// These lookup grids are sized and placed in Load so that each one drops down under its
        /// own input row.
        /// </summary>
        private DataGridView dgvSourceList;
        private DataGridView dgvDestinationList;
        private DataGridView dgvTransporterList;
        private DataGridView dgvBillToList;
        private DataGridView dgvMaterialList;

        /// <summary>
        /// One connection shared by every helper below. It must be closed between calls: Open on an
        /// already open connection throws, and the helpers turn that into a "Does Not Exist"
        /// result.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Reassigned by each helper. The output parameter is read from it right after the call,
        /// before any other helper can replace it.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        SqlDataReader reader;
        DataSet ds, dsDEFOWNER, dsDEFTRANSPORT, dsPARTICULAR;
        DataTable dt, dtMENU;

        /// <summary>
        /// This field initializer runs before the constructor body, so dlac exists when
        /// CreateConnection is called.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        ToolTip toolTipTitle = new ToolTip();

        /// <summary>
        /// Permission flags. They stay false unless Load reads a matching permission row with
        /// IsTrue set to true.
        /// </summary>
        bool modifybilty, modifybiltyweight, deletebilty;
        Regex number;

        /// <summary>
        /// mandateonetrip starts as "Y" and is replaced in Load by the INI value.
        /// </summary>
        string userid, password, gettype, session, date, userlevel, organization, buid, mname, thctb = "N", thctbno = "", thcti = "N", thctino = "", tooltipresult = "", mandateonetrip = "Y", seriesprefix="";
        /// <summary>
        /// prowindex starts at -1. alloweddecimal keeps its default of 2 only if Load fails before
        /// the INI value is read.
        /// </summary>
        int row, prowindex = -1, alloweddecimal = 2;
        double totalweight;

        public BULKBILTYFORMONE()
        {
            // The connection string comes from dlac, so CreateConnection has to run before con is
            // built.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            // The controls are created after the connection, so any designer-wired event that runs
            // during InitializeComponent already finds con set.
            InitializeComponent();
        }
        public void DATA(string uid, string pwd, string type)
        {
            // Load calls gettype.Equals, so if this method is not called before Show, gettype is
            // null and Load throws into its generic catch.
            userid = uid; password = pwd; gettype = type;
        }
        private void BULKBILTYFORMONE_Load(object sender, EventArgs e)
        {
            try
            {
                // The cast needs the owner to be a LOGIN form. Any other owner throws
                // InvalidCastException, the catch shows it, and every later Load step is skipped.
                LOGIN f = (LOGIN)this.Owner;
                date = f.label9.Text;
                userlevel = f.lbluserlevel.Text;
                // Keeps the text after the first "->". A title of "Main->Org" gives "Org". With no
                // "->", IndexOf returns -1, so the start index is -1 + 2 = 1 and "Main" gives
                // "ain".
                organization = f.Text.Substring(f.Text.IndexOf("->") + "->".Length);
                session = f.label13.Text;
                buid = f.lbluid.Text;
                mname = Environment.MachineName;

                // Matches exactly eleven digits and nothing else: "12345678901" matches, while
                // "1234567890" and "1234567890a" do not.
                number = new Regex(@"^\d{11}$");

                IniFile confige = new IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");
                mandateonetrip = confige.IniReadValue("SP", "MANDATEONETRIP");
                // Convert.ToInt32 throws on text that is not an integer. The catch then shows the
                // message, and the permission load, grid layout and initial focus are all skipped.
                alloweddecimal = Convert.ToInt32(confige.IniReadValue("SP", "DIBW"));

                //DEFAULT OWNER & TRANSPORT ON LOAD
                DEFOWNERTRANSPORT();

                // Admin and T skip the permission query, so for them the three flags keep their
                // default false.
                if (!gettype.Equals("Admin") && !gettype.Equals("T"))
                {
                    string strMENU = "select MenuName,IsActive,IsTrue from PCSNP_USERPERMISSION where UserId=@UserId and MenuName IN ('MODIFY BILTY','MODIFY BILTY WEIGHT(ONLY)','DELETE BILTY')";
                    da = new SqlDataAdapter(strMENU, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", userid);
                    dtMENU = new DataTable();
                    // Fill opens and closes the connection itself when it is closed. The finally
                    // close is harmless after it.
                    da.Fill(dtMENU);
                    if (dtMENU.Rows.Count > 0)
                    {
                        // If a menu name appears more than once, the last row read wins. A name
                        // with no row leaves its flag at false.
                        foreach (DataRow dr in dtMENU.AsEnumerable())
                        {
                            if (dr["MenuName"].ToString().Equals("MODIFY BILTY"))
                            {
                                // bool.Parse accepts "True" or "False" in any letter case. Any
                                // other text, such as "1", throws FormatException and ends Load in
                                // the generic catch.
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
                        // Reached only when the user has none of the three permission rows. The
                        // assignments repeat the flags' default false values.
                        modifybilty = false;
                        modifybiltyweight = false;
                        deletebilty = false;
                    }
                }

                // Each list's height is chosen so that its bottom edge lines up: 56+357, 85+328,
                // 113+300, 140+273 and 168+245 all end at y = 413.
                dgvSourceList.Size = new Size(1055, 357);
                dgvSourceList.Location = new Point(157, 56);
                dgvDestinationList.Size = new Size(1054, 328);
                dgvDestinationList.Location = new Point(157, 85);
                dgvTransporterList.Size = new Size(1054, 300);
                dgvTransporterList.Location = new Point(157, 113);
                dgvBillToList.Size = new Size(1054, 273);
                dgvBillToList.Location = new Point(157, 140);
                dgvMaterialList.Size = new Size(1054, 245);
                dgvMaterialList.Location = new Point(157, 168);
                // The owner, owner-ledger and driver lists all end at y = 682 (273+409 and
                // 301+381). The driver list starts at x = 856 and is only 355 wide, so it sits at
                // the right end of the same band.
                dgvVehOwnerList.Size = new Size(1054, 409);
                dgvVehOwnerList.Location = new Point(157, 273);
                dgvVehicleProList.Size = new Size(1054, 381);
                dgvVehicleProList.Location = new Point(157, 301);
                dgvDriverList.Size = new Size(355, 381);
                dgvDriverList.Location = new Point(856, 301);

                // Focus starts on the from-party id, so keyboard entry begins at the top of the
                // form.
                this.ActiveControl = txtFROMPARTYID;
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
        private string VEHICLEEXIST()
        {
            try
            {
                // Same pattern as the ledger checks below: Action "1", the trimmed input, and a
                // 50-character output parameter read after the call.
                cmd = new SqlCommand("SP_VEHICLE_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                // The result text comes only from @result. ExecuteNonQuery's row count is not
                // used.
                cmd.ExecuteNonQuery();

                con.Close();
                // A null output gives empty text through DBNull.ToString(). Callers compare only
                // against "Does Not Exist", so empty text passes their check.
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException)
            {
                // Any failure, including an unreachable server, gives the same text as a missing
                // record. The caller then reports the input as not existing.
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
        private string SOURCEEXIST()
        {
            try
            {
                // Ledger check for the from-party id. The next four methods send the same call
                // with a different text box.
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
        private string DESTINATIONEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                // Checks the to-party id against the same ledger procedure.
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
        private string TRANSPORTEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                // The transporter is checked first in btnADD_Click because BUILTYEXIST also scopes
                // its duplicate check by this id.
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
        private string VEHPROEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                // Checks the vehicle owner id typed in, or the default one set by
                // DEFOWNERTRANSPORT.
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
        private string BILLTOEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                // Checks the bill-to id against the ledger procedure.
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
        private string MATERIALEXIST()
        {
            try
            {
                // Unlike the ledger checks, this one sends the material text itself with Action
                // "MATERIAL" rather than an id field.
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
        /// Checks whether the note number is already used. The check is scoped to this transporter,
        /// type "Bilty", status "C", the current session and the organization, so the same number
        /// under another transporter counts as new. A database error is passed to the caller;
        /// other exceptions return "Does Not Exist".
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
                // SubFirm and Firm both receive the same organization text taken from the login
                // title.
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
                // Rethrowing sends SQL errors to the caller. btnADD_Click has no catch around this
                // call, so the error leaves the click handler unhandled there.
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
        private void DEFOWNERTRANSPORT()
        {
            try
            {
                // Takes the first active party flagged as default owner. With several such
                // parties, the one that comes first depends on row order, because the query has no
                // ORDER BY.
                string strowner = "select PartyId,PartyName from PCSNP_PARTYMASTER where DefOwner=@DefOwner and Status='Active'";
                da = new SqlDataAdapter(strowner, con);
                da.SelectCommand.Parameters.AddWithValue("@DefOwner", "True");
                dsDEFOWNER = new DataSet();
                da.Fill(dsDEFOWNER, "PCSNP_PARTYMASTER");
                // With no default owner, the owner fields keep whatever they already hold.
                if (dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtVEHPROID.Text = dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyId"].ToString();
                    txtVEHPRONAME.Text = dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }

                // Same lookup for the default transporter, into its own DataSet. An exception in
                // the owner query skips this one as well.
                string strtransport = "select PartyId,PartyName from PCSNP_PARTYMASTER where DefTransport=@DefTransport and Status='Active'";
                da = new SqlDataAdapter(strtransport, con);
                da.SelectCommand.Parameters.AddWithValue("@DefTransport", "True");
                dsDEFTRANSPORT = new DataSet();
                da.Fill(dsDEFTRANSPORT, "PCSNP_PARTYMASTER");
                if (dsDEFTRANSPORT.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtTRANSPORTID.Text = dsDEFTRANSPORT.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyId"].ToString();
                    txtTRANSPORTNAME.Text = dsDEFTRANSPORT.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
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
                // Only makes sure the connection is closed. Fill has already closed it on success.
                con.Close();
            }
        }
        private bool ValidateTime()
        {
            // Once the literal colons and spaces are removed, nothing left means no time was
            // typed. Time is optional and counts as valid.
            if (string.IsNullOrEmpty(maskedTime.Text.Replace(":", string.Empty).Replace(" ", string.Empty).Trim()))
            {
                return true;
            }

            // A partly typed time, such as "09:3_", stops the add here with a tooltip rather than
            // reaching the parse.
            if (!this.maskedTime.MaskCompleted)
            {
                toolTipTitle.ToolTipTitle = "Validation";
                toolTipTitle.Show("Please complete the time.", this.maskedTime);
                this.maskedTime.Focus();
                return false;
            }

            DateTime time;
            // The "hh:mm tt" format uses a 12-hour clock. "09:30 PM" parses, while "13:30 PM" and
            // "09:30" without AM/PM fail.
            if (!DateTime.TryParseExact(maskedTime.Text.Trim(), "hh:mm tt",
                                        CultureInfo.InvariantCulture, DateTimeStyles.None,
                                        out time))
            {
                toolTipTitle.ToolTipTitle = "Validation";
                toolTipTitle.Show("Invalid time format.", maskedTime);
                maskedTime.Focus();
                return false;
            }

            return true;
        }
        private void btnADD_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
            {
                toolTipTitle.ToolTipTitle = "Empty";
                toolTipTitle.Show("Transporter Shouldn't Empty", txtTRANSPORTID);
                txtTRANSPORTID.Focus();
                return;
            }
            // The transporter must exist before the bilty number check, because that check filters
            // on this id.
            if (TRANSPORTEXIST().Equals("Does Not Exist"))
            {
                toolTipTitle.ToolTipTitle = "WRONG INPUT";
                toolTipTitle.Show("TRANSPORT DOESN'T EXIST", txtTRANSPORTID);
                // Clearing and hiding the lookup grid keeps an out-of-date list from covering the
                // field that now shows the tooltip.
                dgvTransporterList.DataSource = null;
                dgvTransporterList.Visible = false;
                txtTRANSPORTID.Focus();
                txtTRANSPORTID.Select(0, txtTRANSPORTID.Text.Trim().ToString().Length);
                return;
            }

            // The time check runs after the transporter check and before the vehicle check, so an
            // invalid time stops the add before any vehicle lookup is made.
            if (!ValidateTime())
            {
                return;
            }

            if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                toolTipTitle.ToolTipTitle = "Empty";
                toolTipTitle.Show("Vehicle No. Shouldn't Empty", txtVEHICLENO);
                txtVEHICLENO.Focus();
                return;
            }
            // A database failure inside VEHICLEEXIST also lands here as "Does Not Exist", so the
            // user sees the vehicle-missing tooltip.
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

            // A default owner filled in at load still counts here, so this check only fails when
            // the field was cleared or there was no default.
            if (string.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
            {
                toolTipTitle.ToolTipTitle = "Empty";
                toolTipTitle.Show("Vehicle Owner Shouldn't Empty", txtVEHPROID);
                txtVEHPROID.Focus();
                return;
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

            // The number must be present before the duplicate check runs, because the check
            // compares the trimmed text.
            if (string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
            {
                toolTipTitle.ToolTipTitle = "Empty";
                toolTipTitle.Show("Bilty No. Shouldn't Empty", txtBILTYNO);
                txtBILTYNO.Focus();
                return;
            }
            // Only this exact result text blocks the add. Any other text lets the note through;
            // a database error stops the add.
            if (BUILTYEXIST().Equals("BILTY NO. ALREADY EXIST"))
            {
                toolTipTitle.ToolTipTitle = "DUPLICATE ENTRY";
                toolTipTitle.Show("BILTY NO. ALREADY EXIST", txtBILTYNO);
                txtBILTYNO.Focus();
                txtBILTYNO.Select(0, txtBILTYNO.Text.Trim().ToString().Length);
                return;
            }



            // GETCALCULATE runs before any field is cleared, so any value it takes from the entry
            // fields is still there.
            GETCALCULATE();
            dgvBILTY.ClearSelection();
            // Only the per-trip fields are cleared. The transporter, parties, bill-to, material,
            // rates and date are left as they are, so the next row reuses them.
            maskedTime.Text = "";
            txtVEHICLENO.Text = "";
            cmbVEHICLETYPE.Text = "";
            txtVEHPROID.Text = "";
            txtVEHPRONAME.Text = "";
            txtDRIVERID.Text = "";
            txtDRIVERNAME.Text = "";
            txtBILTYNO.Text = "";
            txtROYALTYNO.Text = "";
            txtLRWEIGHT.Text = "";
            txtRECVDWEIGHT.Text = "";
            txtDieselQty.Text = "";
            txtDieselAmt.Text = "";
            // ADBLUE, RST, royalty and expense fields are per trip and are cleared along with
            // weights and diesel.
            txtADBLUE.Text = "";
            txtRSTNO.Text = "";
            txtDriverCash.Text = "";
            txtTRIPEXPENSES.Text = "";
            txtBHATTA.Text = "";
            txtPUNCTURE.Text = "";
            txtOTHEXPENSES.Text = "";
            // DGVRESET runs after the fields are cleared. Focus then goes back to the date, the
            // first per-trip field for the next row.
            DGVRESET();
            dateBilty.Focus();
        }
    }
}
