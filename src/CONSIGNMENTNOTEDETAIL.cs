/*
 * Builds, reloads and checks consignment notes in a Windows Forms screen backed by SQL Server. On
 * load the form takes the date, user level, session and organization from its owning LOGIN form.
 * It then fills the firm list, picks the default firm and asks a stored procedure for the next
 * note number. PassBillNo reloads a saved note: it reads its line rows into the grid and its
 * header fields into the text boxes. The *EXIST helpers each run one stored procedure and return
 * its @result text. btnADD_Click uses some of them to check a line before adding it. Every query
 * shares the single connection in con and closes it in a finally block.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.OleDb;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class CONSIGNMENTNOTEDETAIL : Form
    {
        /// <summary>
        /// Helper whose connection string is copied into con by the constructor. It is only read
        /// there.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One connection shared by every adapter and command in the form. Adapters open and close
        /// it themselves. Stored-procedure calls open it explicitly, and every method closes it
        /// again in finally.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        /// <summary>
        /// Result sets are kept in fields rather than locals, so the last one loaded for each query
        /// stays available after the method returns.
        /// </summary>
        DataSet ds, dsCMPINFO, dsCNINFO, dsSOURCE, dsDESTINATION;
        DataTable dt, dtCNDETAIL, dtSD;
        bool printimage;

        ToolTip toolTipTitle = new ToolTip();
        String date, helptext = "", billdate = "", userlevel, organization, session, buid, mname;
        /// <summary>
        /// seriesprefix and obuid are filled from the header of a note loaded by PassBillNo.
        /// </summary>
        string bheader, bfooter, otherinfo, imagepath, tooltipresult = "", seriesprefix = "", obuid = "", sourcepartyname, destionationpartyname;
        int row;
        String sno = "", phno = "", mobno = "", emailid = "", gstinno = "", cstno = "";
        int prowindex = -1;

        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Label label4;
        private Label label3;
        private TextBox txtTOLOCATION;
        private Label label27;
        private ComboBox cmbFIRM;
        private PictureBox pbPRINT;
        private PictureBox pbSHOW;
        private TextBox txtFROMLOCATION;
        protected TextBox txtCONSIGNORID;
        private Label label7;
        public TextBox txtCONSIGNORNAME;
        private PictureBox pbBILLHELP;
        private Label label42;
        public TextBox txtCNNO;
        private RadioButton rbtnMODIFY;
        private RadioButton rbtnNEW;
        private Label label2;
        public DateTimePicker dateBill;
        private DataGridView dgvCONSIGNMENTNOTE;
        public TextBox txtVEHICLENO;
        private Label label1;
        private Button btnCLOSE;
        private Button btnDELETE;
        private Button btnRESET;
        private Button btnSAVE;
        public TextBox txtCONSIGNEEID;
        private Label label10;
        private TextBox txtCONSIGNEENAME;
        private Label label17;
        public DateTimePicker dateINVOICE;
        private Label label5;
        private TextBox txtINVOICENO;
        private Label label18;
        private TextBox txtINVOICEVALUE;
        private Label label14;
        private TextBox txtTYRE;
        private Label label6;
        private TextBox txtTUBE;
        private Label label8;
        private TextBox txtFLAP;
        private Label label11;
        private TextBox txtGROSSWEIGHT;
        private TextBox txtREMARK;
        private Label label30;
        private Panel panel1;
        private Button btnADD;
        private Label label9;
        private TextBox txtCHALLANNO;
        private DataGridView dgvVehOwnerList;
        private DataGridView dgvToLocation;
        private DataGridView dgvFromLocation;
        private DataGridView dgvDestinationList;
        private DataGridView dgvSourceList;
        private DataGridViewImageColumn Column22;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column26;
        private DataGridViewTextBoxColumn Column36;
        private DataGridViewTextBoxColumn Column35;
        private DataGridViewTextBoxColumn Column27;
        private DataGridViewTextBoxColumn Column34;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column33;
        private DataGridViewTextBoxColumn Column28;
        private DataGridViewTextBoxColumn Column29;
        private DataGridViewTextBoxColumn Column30;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column31;
        private DataGridViewTextBoxColumn Column23;
        private DataGridViewTextBoxColumn Column32;

        /// <summary>
        /// CreateConnection has to run before con is built, because the new SqlConnection takes its
        /// connection string from dlac.SqlCon.
        /// </summary>
        public CONSIGNMENTNOTEDETAIL()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        #region [PASSBILLNO]
        /// <summary>
        /// Loads the consignment note whose number is p, using two queries on PCSNP_TRIPHISTORY
        /// with the same five filters. The filters use session and organization, which only
        /// CONSIGNMENTNOTEDETAIL_Load sets, so the form must already be loaded. They also use the
        /// firm shown in cmbFIRM, so picking another firm first changes which rows match.
        /// </summary>
        public void PassBillNo(string p)
        {
            txtCNNO.Text = p;
            try
            {
                // The grid must be unbound before Rows.Clear. Clearing the rows of a data-bound
                // DataGridView throws an InvalidOperationException.
                dgvCONSIGNMENTNOTE.DataSource = null;
                dgvCONSIGNMENTNOTE.Rows.Clear();

                // The first query returns one row per line of the note: the consignee, challan,
                // invoice, tyre, tube, flap, quantity, weight and remark of each line.
                string CN = "select TH_ID,TH_TPartyId,TH_TPartyName,TH_BiltyNo,TH_InvoiceNo,TH_InvoiceDate,"
                          + "TH_InvoiceValue,TH_Tyre,TH_Tube,TH_Flap,TH_QUANTITY,TH_GrossWeight,TH_Remark "
                          + "from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and "
                          + "Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(CN, con);
                // The number is read back from txtCNNO after being set from p, so it is trimmed
                // before it is used as a filter.
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtCNNO.Text.Trim());
                // The type text must match the stored TH_Type exactly. CHALLANEXIST filters on
                // "Consignment" instead.
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Consignment Note");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                dtCNDETAIL = new DataTable();
                da.Fill(dtCNDETAIL);

                // If nothing matches, the grid stays unbound and empty, and the header query below
                // still runs.
                if (dtCNDETAIL.Rows.Count > 0)
                {
                    // Turning off auto-generation keeps only the columns built in the designer.
                    // Columns 1 to 13 are then tied to result columns by position, so reordering
                    // the designer columns would put data under the wrong headings. Column 0 gets
                    // no data property.
                    dgvCONSIGNMENTNOTE.AutoGenerateColumns = false;
                    dgvCONSIGNMENTNOTE.Columns[1].Name = "TH_ID";
                    dgvCONSIGNMENTNOTE.Columns[1].DataPropertyName = "TH_ID";
                    dgvCONSIGNMENTNOTE.Columns[2].Name = "TH_TPartyId";
                    dgvCONSIGNMENTNOTE.Columns[2].DataPropertyName = "TH_TPartyId";
                    dgvCONSIGNMENTNOTE.Columns[3].Name = "TH_TPartyName";
                    dgvCONSIGNMENTNOTE.Columns[3].DataPropertyName = "TH_TPartyName";
                    dgvCONSIGNMENTNOTE.Columns[4].Name = "TH_BiltyNo";
                    dgvCONSIGNMENTNOTE.Columns[4].DataPropertyName = "TH_BiltyNo";
                    dgvCONSIGNMENTNOTE.Columns[5].Name = "TH_InvoiceNo";
                    dgvCONSIGNMENTNOTE.Columns[5].DataPropertyName = "TH_InvoiceNo";
                    dgvCONSIGNMENTNOTE.Columns[6].Name = "TH_InvoiceDate";
                    dgvCONSIGNMENTNOTE.Columns[6].DataPropertyName = "TH_InvoiceDate";
                    dgvCONSIGNMENTNOTE.Columns[7].Name = "TH_InvoiceValue";
                    dgvCONSIGNMENTNOTE.Columns[7].DataPropertyName = "TH_InvoiceValue";
                    dgvCONSIGNMENTNOTE.Columns[8].Name = "TH_Tyre";
                    dgvCONSIGNMENTNOTE.Columns[8].DataPropertyName = "TH_Tyre";
                    dgvCONSIGNMENTNOTE.Columns[9].Name = "TH_Tube";
                    dgvCONSIGNMENTNOTE.Columns[9].DataPropertyName = "TH_Tube";
                    dgvCONSIGNMENTNOTE.Columns[10].Name = "TH_Flap";
                    dgvCONSIGNMENTNOTE.Columns[10].DataPropertyName = "TH_Flap";
                    dgvCONSIGNMENTNOTE.Columns[11].Name = "TH_QUANTITY";
                    dgvCONSIGNMENTNOTE.Columns[11].DataPropertyName = "TH_QUANTITY";
                    dgvCONSIGNMENTNOTE.Columns[12].Name = "TH_GrossWeight";
                    dgvCONSIGNMENTNOTE.Columns[12].DataPropertyName = "TH_GrossWeight";
                    dgvCONSIGNMENTNOTE.Columns[13].Name = "TH_Remark";
                    dgvCONSIGNMENTNOTE.Columns[13].DataPropertyName = "TH_Remark";

                    dgvCONSIGNMENTNOTE.DataSource = dtCNDETAIL;
                }

                // The header values are repeated on every line row, so DISTINCT collapses them to
                // one row per note. If two lines differ in any of these columns, more than one row
                // comes back and only the first is used.
                string CNINFO = "select distinct TH_Prefix,TH_Date,TH_FPartyId,TH_FPartyName,TH_BillToId,"
                              + "TH_BillToName,TH_FLocation,TH_TLocation,TH_VehicleNo,TH_Uid,TH_EntryType "
                              + "from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and "
                              + "Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(CNINFO, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtCNNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Consignment Note");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                dsCNINFO = new DataSet();
                da.Fill(dsCNINFO, "PCSNP_TRIPHISTORY");

                if (dsCNINFO.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                {
                    seriesprefix = dsCNINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Prefix"].ToString();
                    // Convert.ToDateTime throws on a DBNull date. That exception lands in the
                    // general catch and shows "ERROR 344".
                    dateBill.Value = Convert.ToDateTime(dsCNINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Date"]);
                    txtCONSIGNORID.Text = dsCNINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_FPartyId"].ToString();
                    txtCONSIGNORNAME.Text = dsCNINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_FPartyName"].ToString();
                    txtFROMLOCATION.Text = dsCNINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_FLocation"].ToString();
                    txtTOLOCATION.Text = dsCNINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_TLocation"].ToString();
                    txtVEHICLENO.Text = dsCNINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_VehicleNo"].ToString();
                    // obuid keeps the user id stored on the note, separate from buid, which holds
                    // the user who is logged in now.
                    obuid = dsCNINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Uid"].ToString();
                }
                dateBill.Focus();
            }
            catch (SqlException se)
            {
                // SqlException is caught before Exception, so database errors show "ERROR 340" and
                // all other errors show "ERROR 344".
                MessageBox.Show(se.Message, "ERROR 340", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "ERROR 344", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closing a connection that is already closed does nothing, so this can run
                // whether or not a fill left it open.
                con.Close();
            }
        }
        #endregion
        #region [PAGELOAD]
        /// <summary>
        /// Form load reads its context from the owner, fills the firm list and fetches the next
        /// note number. The owner must be a LOGIN form. Any other owner, or none, throws here, and
        /// the message box reports the error.
        /// </summary>
        private void CONSIGNMENTNOTEDETAIL_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN lf = (LOGIN)Owner;
                date = lf.label9.Text;
                userlevel = lf.lbluserlevel.Text;
                // Keeps the text after the first "->" in the login window's title. For example,
                // "Login->Firm A" gives "Firm A". If the title has no arrow, IndexOf returns -1,
                // so Substring(1) just drops the first character.
                organization = lf.Text.Substring(lf.Text.IndexOf("->") + 2);
                session = lf.label13.Text;
                buid = lf.lbluid.Text;
                mname = System.Environment.MachineName;
                // BINDCOMPANY leaves nothing selected, and then the firm flagged User_Level 'T' is
                // written into the combo text. If no such row exists, the combo stays blank.
                BINDCOMPANY();

                String defaultcmpQ = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(defaultcmpQ, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                // This call must come after the firm is set, because the procedure receives
                // cmbFIRM.Text as @SubFirm and the number it returns depends on it.
                GETCONSIGNMENTNOTESERIESBIND();

                // The pop-up lookup grids are placed at fixed pixel sizes and positions over the
                // form, each near the field it serves.
                dgvVehOwnerList.Size = new System.Drawing.Size(612, 373);
                dgvVehOwnerList.Location = new System.Drawing.Point(151, 227);

                dgvSourceList.Size = new System.Drawing.Size(954, 420);
                dgvSourceList.Location = new System.Drawing.Point(151, 143);

                dgvDestinationList.Size = new System.Drawing.Size(981, 406);
                dgvDestinationList.Location = new System.Drawing.Point(151, 266);

                dgvFromLocation.Size = new System.Drawing.Size(612, 347);
                dgvFromLocation.Location = new System.Drawing.Point(151, 171);

                dgvToLocation.Size = new System.Drawing.Size(612, 347);
                dgvToLocation.Location = new System.Drawing.Point(151, 199);

                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
        #region [BIND COMPANY]
        /// <summary>
        /// Binds every PCSNP_FIRM name to the firm combo. When the table is empty the combo is left
        /// unbound. Setting SelectedIndex to -1 after binding stops the first firm from being
        /// picked automatically.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                String CMPQ = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(CMPQ, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");

                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;

                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
        #region [CONSIGMENT NOTE SERIES BIND]
        private void GETCONSIGNMENTNOTESERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCONSIGNMENTNOTESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "CONSIGNMENT NOTE");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                // ExecuteNonQuery does not open the connection the way an adapter's Fill does, so
                // it is opened by hand here.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // The output value can be read after the connection closes. If the procedure
                // leaves it NULL, DBNull.ToString() gives an empty string, and the note number box
                // ends up blank.
                txtCNNO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ee1)
            {
                MessageBox.Show(ee1.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
        #region [CHALLANEXIST]
        private string CHALLANEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_CHALLAN_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "CHALLAN");
                cmd.Parameters.AddWithValue("@TH_No", txtCHALLANNO.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_FPartyId", txtCONSIGNORID.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_FLocation", txtFROMLOCATION.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_TPartyId", txtCONSIGNEEID.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_TLocation", txtTOLOCATION.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_Type", "Consignment");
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
            catch (SqlException se)
            {
                // Any exception gives back the same "Does Not Exist" text. A database failure
                // therefore reaches the caller as a missing challan, not as an error.
                return "Does Not Exist";
            }
            catch (Exception ee)
            {
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
        #region [VEHICLEEXIST]
        private string VEHICLEEXIST()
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
            catch (Exception ee)
            {
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
        #region [SOURCEEXIST]
        /// <summary>
        /// Checks the consignor id with SP_LEDGER_EXIST. DESTINATIONEXIST runs the same procedure
        /// and action on the consignee id.
        /// </summary>
        private string SOURCEEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtCONSIGNORID.Text.Trim());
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
            catch (Exception ee)
            {
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
        #region [FROMLOCATIONEXIST]
        /// <summary>
        /// Checks the from-location through SP_LOCATION_EXIST. The "FROMLOCATION" action tells this
        /// call apart from the one in TOLOCATIONEXIST, which passes "TOLOCATION" with the
        /// to-location text.
        /// </summary>
        private string FROMLOCATIONEXIST()
        {
            try
            {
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
            catch (SqlException se)
            {
                return "Does Not Exist";
            }
            catch (Exception ee)
            {
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
        #region [DESTINATIONEXIST]
        /// <summary>
        /// Used by btnADD_Click to confirm the consignee ledger id before a line is added. A failed
        /// call counts as a missing consignee.
        /// </summary>
        private string DESTINATIONEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtCONSIGNEEID.Text.Trim());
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
            catch (Exception ee)
            {
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
        #region [TOLOCATION]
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
            catch (SqlException se)
            {
                return "Does Not Exist";
            }
            catch (Exception ee)
            {
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
        #region [POPULATE CONTROL]
        /// <summary>
        /// Checks one consignment line before it is added. In order it checks the consignee
        /// (present, then known), the challan number (present, then known for this route and firm)
        /// and the invoice number (present). It stops at the first failure, shows a titled tooltip
        /// on that field and focuses it. Each blank check comes before the matching database check,
        /// so empty input never reaches the server.
        /// </summary>
        private void btnADD_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtCONSIGNEEID.Text.Trim()))
            {
                toolTipTitle.ToolTipTitle = "EMPTY";
                toolTipTitle.Show("CONSIGNEE SHOULDN'T EMPTY", txtCONSIGNEEID);
                txtCONSIGNEEID.Focus();
                return;
            }
            if (DESTINATIONEXIST().Equals("Does Not Exist"))
            {
                toolTipTitle.ToolTipTitle = "WRONG INPUT";
                toolTipTitle.Show("CONSIGNEE DOESN'T EXIST", txtCONSIGNEEID);
                // Hides the consignee pop-up list and unbinds it, so stale matches are not left on
                // screen after a rejected id.
                dgvDestinationList.DataSource = null;
                dgvDestinationList.Visible = false;
                txtCONSIGNEEID.Focus();
                // Selecting the whole entry lets the user type over a wrong id at once.
                txtCONSIGNEEID.Select(0, txtCONSIGNEEID.Text.Trim().ToString().Length);
                return;
            }
            if (String.IsNullOrEmpty(txtCHALLANNO.Text.Trim()))
            {
                toolTipTitle.ToolTipTitle = "EMPTY";
                toolTipTitle.Show("CHALLAN NO. SHOULDN'T EMPTY", txtCHALLANNO);
                txtCHALLANNO.Focus();
                return;
            }
            // CHALLANEXIST sends the consignor, consignee and both locations as well. If any of
            // those fields changed after the challan was entered, the same number can be rejected.
            if (CHALLANEXIST().Equals("Does Not Exist"))
            {
                toolTipTitle.ToolTipTitle = "WRONG INPUT";
                toolTipTitle.Show("CHALLAN NO. DOESN'T EXIST", txtCHALLANNO);
                txtCHALLANNO.Focus();
                txtCHALLANNO.Select(0, txtCHALLANNO.Text.Trim().ToString().Length);
                return;
            }
            if (String.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
            {
                toolTipTitle.ToolTipTitle = "EMPTY";
                toolTipTitle.Show("INVOICE NO. SHOULDN'T EMPTY", txtINVOICENO);
                txtINVOICENO.Focus();
                return;
            }
            // GETCALCULATE is called only after all five checks pass.
            GETCALCULATE();
            dgvCONSIGNMENTNOTE.ClearSelection();
            // Only the per-line fields are reset: texts to blank and numbers to "0". The
            // consignee, consignor, locations and vehicle stay filled, so several lines for the
            // same consignee can be entered one after another.
            txtCHALLANNO.Text = "";
            txtINVOICENO.Text = "";
            txtINVOICEVALUE.Text = "0";
            txtTYRE.Text = "0";
            txtTUBE.Text = "0";
            txtFLAP.Text = "0";
            txtGROSSWEIGHT.Text = "0";
            txtREMARK.Text = "";
            // Focus goes back to the consignee id, where the next line starts.
            txtCONSIGNEEID.Focus();
        }
        #endregion
    }
}
