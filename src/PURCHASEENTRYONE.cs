/*
 * A Windows Forms screen for entering and modifying purchase entries. Header fields, line items
 * and round-off settings are read from and written to SQL Server tables through one shared
 * SqlConnection. Load reads session details from the owning login form, loads round-off settings,
 * the firm list, tax structures, a default particular and the next reference number, in that
 * order. A reference picked in modify mode comes back through PassParticularReference, which
 * refills the item grid and the header and re-filters tax codes by the supplier's state type.
 * Adding a line first validates the inputs, then runs the GST lookup and the calculation steps
 * before clearing the entry boxes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class PURCHASEENTRYONE : Form
    {
        /// <summary>
        /// The one connection every query in the form shares; each method opens it only as needed
        /// and closes it in its finally block, so no method leaves it open for the next.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Reused command and adapter fields: each method builds a new instance and overwrites
        /// them, so neither holds state between calls.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;

        /// <summary>
        /// Data-access helper, used here only to create a connection whose connection string seeds
        /// con in the constructor.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        ToolTip toolTip = new ToolTip();

        DataTable dt;
        DataTable dtPEDETAIL;

        DataSet ds;
        DataSet dsDEFPARTICULAR;
        DataSet dsPARTICULAR;
        DataSet dsPARTICULARDETAIL;
        DataSet dsTSN;
        DataSet dsETAX;
        DataSet dsTXN;
        DataSet dsFACTOR1;
        DataSet dsFACTOR2;
        DataSet dsPEINFO;
        DataSet dsSUPPLIERID;
        DataSet dsCMPINFO;
        DataSet dsSTATETYPE;

        /// <summary>
        /// Session values copied from the owning login form on Load; session and organization scope
        /// every trip-history query and the reference-number procedure.
        /// </summary>
        string date;
        string userlevel;
        string organization;
        string session;
        /// <summary>
        /// Login user id taken from the login form; obuid below instead holds the TH_Uid stored
        /// with a loaded reference.
        /// </summary>
        string buid = "";
        string mname = "";
        string helptext = "";
        string taxtype;
        string valuetype;
        string taxon;
        string tsn;
        string taxon1;
        string stax;
        string stax1;
        string subvalue1 = "0";
        string cumtype;
        string cumtype1;
        string Structaxtype;
        string Structaxtype1;
        string discper = "0";
        /// <summary>
        /// Cleared when a reference starts loading and set from TH_Uid only when that reference's
        /// header row is found, so it stays empty for a reference with no rows.
        /// </summary>
        string obuid = "";
        string taxod;
        string particulartype;
        string frmdt;
        string todt;

        string partyname;
        string partycode;
        string pvtype = "";
        string sdw;

        string statetype = "INTRA";
        /// <summary>
        /// Filled from TH_Prefix of a loaded reference.
        /// </summary>
        string seriesprefix = "";
        /// <summary>
        /// Reset to empty after each line is added, together with the particular text.
        /// </summary>
        string particularuom = "";

        double vat;
        double vat1;
        double vat2;
        double rate;
        double quantity;
        double total;
        double cessper;
        double cessamt;
        double value;
        double caldiscount;
        double calVAT1;
        double calVAT2;
        double gettt;
        double nontax;
        double calTaxAmt;
        double calVAT;
        double totquantity;
        double tottaxamt;
        double totnontaxamt;
        double totsgst;
        double totcgst;
        double totigst;
        double totamount;
        double roundtax;
        double roundvalue;
        double settamount;
        double values;
        double getroundvalue;
        double subtotal;

        int prowindex = -1;
        int count = 1;
        int row;
        int rowmodIndex = -1;

        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label lblStock;
        private DataGridView dgvITEM;
        private Button btnSAVE;
        private Button btnRESET;
        private Button btnDELETE;
        private Button btnCLOSE;
        private RadioButton rbtnNEW;
        private RadioButton rbtnMODIFY;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label10;
        private TextBox txtREFERENCENO;
        private DateTimePicker dateINVOICE;
        private TextBox txtPURCOST;
        private ComboBox cmbTAX;
        private TextBox txtQUANTITY;
        private TextBox txtTOTQTY;
        private TextBox txtTAXAMT;
        private TextBox txtNONTAXAMT;
        private TextBox txtSGST;
        private TextBox txtCGST;
        private TextBox txtIGST;
        private TextBox txtGROSSAMOUNT;
        private Panel panel1;
        private PictureBox pbREFHELP;
        private TextBox txtROUNDOFF;
        private Label label23;
        private Button btnADD;
        public TextBox txtSUPPLIERNAME;
        public TextBox txtINVOICENO;
        private TextBox txtAMOUNT;
        private Label label19;
        private Label label6;
        public TextBox txtMRP;
        public TextBox txtSUPPLIERID;
        public TextBox txtVEHICLENO;
        private Label label20;
        private Label label27;
        private ComboBox cmbFIRM;
        private CheckBox chkSAMEASREF;
        private Button btnLEDGER;
        public TextBox txtREMARK;
        private Label label21;
        private CheckBox chkISLEDGER;
        private DataGridView dgvMaterialList;
        public TextBox txtPARTICULAR;
        private DataGridView dgvVehOwnerList;
        private DateTimePicker dateINVENTRY;
        private Label label22;
        private PictureBox pbRefresh;
        private DataGridViewImageColumn Column12;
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
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column16;
        private DataGridViewTextBoxColumn Column17;
        private DataGridViewTextBoxColumn Column18;
        private DataGridViewTextBoxColumn Column19;
        private DataGridViewTextBoxColumn Column20;
        private DataGridViewTextBoxColumn Column23;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridView dgvSupplierList;

        /// <summary>
        /// The connection is built before InitializeComponent, so it already exists when
        /// designer-wired handlers run.
        /// </summary>
        public PURCHASEENTRYONE()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Entry points another form uses to put a chosen supplier id, vehicle number or particular
        /// into this form's text boxes.
        /// </summary>
        public void PassParticularSupp(string p)
        {
            txtSUPPLIERID.Text = p;
        }

        public void PassVehicleNo(string p)
        {
            txtVEHICLENO.Text = p;
        }

        public void PassParticularItem(string p)
        {
            txtPARTICULAR.Text = p;
        }

        /// <summary>
        /// Loads reference p: clears the grid, sets the reference box, reads the detail lines and
        /// then the header, looks up the supplier's state type, rebinds the tax list and
        /// recalculates. Any database or conversion error is shown in a message box, and the
        /// connection is closed in every case.
        /// </summary>
        public void PassParticularReference(string p)
        {
            try
            {
                // The DataSource is detached first because a DataGridView bound to a source cannot
                // have its rows cleared directly; Rows.Clear on a bound grid throws.
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();

                // Cleared before the lookup so that a reference with no header rows does not keep
                // the previous reference's uid.
                obuid = "";

                RECALCULATE();
                BTNADDEDIT();
                // The queries below read the trimmed reference box, so it has to be set before
                // they run.
                txtREFERENCENO.Text = p;

                // Reads the detail lines of this reference, filtered by type PURCHASE, session,
                // sub-firm (the firm combo's text) and organization.
                string s = "select TH_SNO,TH_VehicleNo,TH_PARTICULAR,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT," +
                    "TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT," +
                    "TH_TripType,TH_UOM from PCSNP_TRIPHISTORY " +
                    "where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dtPEDETAIL = new DataTable();
                da.Fill(dtPEDETAIL);
                // When the reference has no detail rows the grid stays unbound and empty, because
                // it was cleared above.
                if (dtPEDETAIL.Rows.Count > 0)
                {
                    // With auto-generation off, only the designer columns given a DataPropertyName
                    // below show data; column 0 gets no mapping, and columns 1 to 22 map
                    // one-to-one to the selected fields.
                    dgvITEM.AutoGenerateColumns = false;

                    dgvITEM.Columns[1].Name = "TH_SNO";
                    dgvITEM.Columns[1].DataPropertyName = "TH_SNO";

                    dgvITEM.Columns[2].Name = "TH_VehicleNo";
                    dgvITEM.Columns[2].DataPropertyName = "TH_VehicleNo";

                    dgvITEM.Columns[3].Name = "TH_PARTICULAR";
                    dgvITEM.Columns[3].DataPropertyName = "TH_PARTICULAR";

                    dgvITEM.Columns[4].Name = "TH_MRP";
                    dgvITEM.Columns[4].DataPropertyName = "TH_MRP";

                    dgvITEM.Columns[5].Name = "TH_RATE";
                    dgvITEM.Columns[5].DataPropertyName = "TH_RATE";

                    dgvITEM.Columns[6].Name = "TH_QUANTITY";
                    dgvITEM.Columns[6].DataPropertyName = "TH_QUANTITY";

                    dgvITEM.Columns[7].Name = "TH_DISCPER";
                    dgvITEM.Columns[7].DataPropertyName = "TH_DISCPER";

                    dgvITEM.Columns[8].Name = "TH_DISCAMT";
                    dgvITEM.Columns[8].DataPropertyName = "TH_DISCAMT";

                    dgvITEM.Columns[9].Name = "TH_AMOUNT";
                    dgvITEM.Columns[9].DataPropertyName = "TH_AMOUNT";

                    dgvITEM.Columns[10].Name = "TH_TAXCODE";
                    dgvITEM.Columns[10].DataPropertyName = "TH_TAXCODE";

                    dgvITEM.Columns[11].Name = "TH_TAXPER";
                    dgvITEM.Columns[11].DataPropertyName = "TH_TAXPER";

                    dgvITEM.Columns[12].Name = "TH_TAXAMT";
                    dgvITEM.Columns[12].DataPropertyName = "TH_TAXAMT";

                    dgvITEM.Columns[13].Name = "TH_NONTAXAMT";
                    dgvITEM.Columns[13].DataPropertyName = "TH_NONTAXAMT";

                    dgvITEM.Columns[14].Name = "TH_TAX";
                    dgvITEM.Columns[14].DataPropertyName = "TH_TAX";

                    dgvITEM.Columns[15].Name = "TH_SGSTPER";
                    dgvITEM.Columns[15].DataPropertyName = "TH_SGSTPER";

                    dgvITEM.Columns[16].Name = "TH_SGSTAMT";
                    dgvITEM.Columns[16].DataPropertyName = "TH_SGSTAMT";

                    dgvITEM.Columns[17].Name = "TH_CGSTPER";
                    dgvITEM.Columns[17].DataPropertyName = "TH_CGSTPER";

                    dgvITEM.Columns[18].Name = "TH_CGSTAMT";
                    dgvITEM.Columns[18].DataPropertyName = "TH_CGSTAMT";

                    dgvITEM.Columns[19].Name = "TH_CESSPER";
                    dgvITEM.Columns[19].DataPropertyName = "TH_CESSPER";

                    dgvITEM.Columns[20].Name = "TH_CESSAMT";
                    dgvITEM.Columns[20].DataPropertyName = "TH_CESSAMT";

                    dgvITEM.Columns[21].Name = "TH_TripType";
                    dgvITEM.Columns[21].DataPropertyName = "TH_TripType";

                    dgvITEM.Columns[22].Name = "TH_UOM";
                    dgvITEM.Columns[22].DataPropertyName = "TH_UOM";

                    // The grid is bound only after every column mapping is set.
                    dgvITEM.DataSource = dtPEDETAIL;
                }

                // DISTINCT collapses the header fields repeated on every detail line, and only the
                // first resulting row is read below.
                string se = "select distinct TH_Prefix,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_Date,TH_ENTRYDATE,TH_ISLEDGER,TH_Remark,TH_Uid " +
                    "from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(se, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsPEINFO = new DataSet();
                da.Fill(dsPEINFO, "PCSNP_TRIPHISTORY");
                if (dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                {
                    seriesprefix = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Prefix"].ToString();
                    // A NULL date turns into an empty string, which Convert.ToDateTime cannot
                    // parse; the resulting FormatException is caught by the general handler and
                    // shown as a message.
                    dateINVOICE.Value = Convert.ToDateTime(dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Date"].ToString());
                    dateINVENTRY.Value = Convert.ToDateTime(dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ENTRYDATE"].ToString());
                    txtINVOICENO.Text = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_InwardInvoiceNo"].ToString();
                    // A NULL TH_ISLEDGER leaves the box unchecked.
                    chkISLEDGER.Checked = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ISLEDGER"] != DBNull.Value && Convert.ToBoolean(dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ISLEDGER"]);
                    txtREMARK.Text = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Remark"].ToString();
                    obuid = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Uid"].ToString();
                    txtSUPPLIERID.Text = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();
                    txtSUPPLIERNAME.Text = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToName"].ToString();

                    // The supplier's StateType decides which tax structures BINDTAX offers.
                    string st = "select StateType from PCSNP_PARTYMASTER where PartyId=@PartyId";
                    da = new SqlDataAdapter(st, con);
                    da.SelectCommand.Parameters.AddWithValue("@PartyId", txtSUPPLIERID.Text.Trim());
                    dsSTATETYPE = new DataSet();
                    da.Fill(dsSTATETYPE, "PCSNP_PARTYMASTER");
                    // If the supplier is not in the party master, statetype keeps whatever value
                    // it already had; an empty StateType falls back to INTRA.
                    if (dsSTATETYPE.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                    {
                        statetype = string.IsNullOrEmpty(dsSTATETYPE.Tables["PCSNP_PARTYMASTER"].Rows[0]["StateType"].ToString()) ? "INTRA" :
                            dsSTATETYPE.Tables["PCSNP_PARTYMASTER"].Rows[0]["StateType"].ToString();
                    }
                    // Rebinds the tax combo for the new state type, which resets its selection to
                    // the first code.
                    BINDTAX();
                }
                // Recalculation runs again here because the grid now holds the loaded lines, while
                // the call at the start of the method ran on an empty grid.
                RECALCULATE();
            }
            catch (SqlException sed)
            {
                MessageBox.Show(sed.Message);
            }
            catch (Exception eex)
            {
                MessageBox.Show(eex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void PURCHASEENTRYONE_Load(object sender, EventArgs e)
        {
            try
            {
                // The form expects its Owner to be the login form: a null Owner fails on the first
                // label access, and another form type fails the cast, and both errors reach the
                // general catch.
                LOGIN frm = (LOGIN)this.Owner;
                date = frm.label9.Text;
                userlevel = frm.lbluserlevel.Text;
                // The organization is the login form's title after "->"; for example, "LOGIN ->ABC
                // TRANSPORT" gives IndexOf 6, a start of 8 and the value "ABC TRANSPORT".
                organization = frm.Text.Substring(frm.Text.IndexOf("->") + 2);
                session = frm.label13.Text;
                buid = frm.lbluid.Text;
                mname = Environment.MachineName;

                this.Text = "PURCHASE ENTRY ->" + organization;

                // Only the first round-off row is used, and if the table is empty roundtax,
                // roundvalue and the types keep their defaults.
                string s = "select RoundOffTax,RoundOffValue,Tax_Type,Value_Type from PCSNP_ROUNDOFF";
                da = new SqlDataAdapter(s, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ROUNDOFF");
                if (ds.Tables["PCSNP_ROUNDOFF"].Rows.Count > 0)
                {
                    roundtax = Convert.ToDouble(ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["RoundOffTax"].ToString());
                    roundvalue = Convert.ToDouble(ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["RoundOffValue"].ToString());
                    taxtype = ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["Tax_Type"].ToString();
                    valuetype = ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["Value_Type"].ToString();
                }

                // Binding the firm list resets the selection to none, so the firm whose User_Level
                // is 'T' is set afterwards by text.
                BINDCOMPANY();
                string si = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(si, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                // At load statetype is still INTRA, so the tax list shows INTRA and NE structures.
                BINDTAX();
                DEFPARTICULARBIND();
                GETREFERENCEBIND();

                // The three lookup grids get fixed sizes and positions on the form.
                dgvVehOwnerList.Size = new Size(875, 237);
                dgvVehOwnerList.Location = new Point(6, 287);

                dgvSupplierList.Size = new Size(910, 311);
                dgvSupplierList.Location = new Point(155, 169);

                dgvMaterialList.Size = new Size(429, 192);
                dgvMaterialList.Location = new Point(191, 287);

                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Fills the firm combo from PCSNP_FIRM and leaves nothing selected; if the table has no
        /// rows, the combo's current DataSource is left as it was.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string s = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(s, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Lists the active tax structure codes whose STType equals statetype or is NE, sorted by
        /// code, and selects the first one.
        /// </summary>
        private void BINDTAX()
        {
            try
            {
                // Unbinding first means a query that returns no rows leaves the combo empty rather
                // than showing the previous state type's codes.
                cmbTAX.DataSource = null;
                string s = "select Tax_Structure_Code from PCSNP_TAXSTRUCTURE where Status='A-Active' and( STType=@STType or STType='NE')" +
                    " order by Tax_Structure_Code";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@STType", statetype);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_TAXSTRUCTURE");
                if (ds.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    cmbTAX.DataSource = ds.Tables["PCSNP_TAXSTRUCTURE"];
                    cmbTAX.DisplayMember = "Tax_Structure_Code";
                    cmbTAX.SelectedIndex = 0;
                }
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message.ToString());
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Opens the reference search only in modify mode, and non-modally; in new mode a click
        /// does nothing.
        /// </summary>
        private void pbREFHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                helptext = "Purchase Profile One";
                // The search form receives this form both in its constructor and as Owner, and the
                // delegate passes it the help text, session, the firm combo itself and the
                // organization through TXTPDATA before it is shown.
                SEARCHFORM SF = new SEARCHFORM(this);
                delPassPV a = new delPassPV(SF.TXTPDATA);
                a(helptext, session, cmbFIRM, organization);
                SF.Owner = this;
                SF.Show();
            }
        }

        /// <summary>
        /// Allows digits, control keys such as Backspace, and a single decimal point: in "12.5" a
        /// second '.' is rejected, while in "12" it is accepted.
        /// </summary>
        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtMRP.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!Char.IsControl(e.KeyChar) && (!Char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit and single-decimal-point filter as the MRP box, applied to the purchase cost.
        /// </summary>
        private void txtPURCOST_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPURCOST.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!Char.IsControl(e.KeyChar) && (!Char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit and single-decimal-point filter, applied to the quantity.
        /// </summary>
        private void txtQUANTITY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtQUANTITY.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!Char.IsControl(e.KeyChar) && (!Char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Prefills the particular box with the first product flagged PRODEF = 1; if there is no
        /// such product, the box keeps its text.
        /// </summary>
        private void DEFPARTICULARBIND()
        {
            try
            {
                string s = "select PRODUCTNAME from PCSNP_PRODUCTMASTER where PRODEF=@PRODEF";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@PRODEF", 1);
                dsDEFPARTICULAR = new DataSet();
                da.Fill(dsDEFPARTICULAR, "PCSNP_PRODUCTMASTER");
                if (dsDEFPARTICULAR.Tables["PCSNP_PRODUCTMASTER"].Rows.Count > 0)
                {
                    txtPARTICULAR.Text = dsDEFPARTICULAR.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["PRODUCTNAME"].ToString();
                }
            }
            catch (SqlException sex)
            {
                MessageBox.Show(sex.Message.ToString());
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Asks the GETPRREFERENCESERIES procedure for the current PR Reference number of this
        /// session, sub-firm and organization, and shows it in the reference box.
        /// </summary>
        private void GETREFERENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETPRREFERENCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "PR Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // The output parameter needs an explicit size (30 characters) so the returned
                // string is not cut short.
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // Output parameter values can be read after the connection closes; a NULL output
                // prints as an empty string.
                txtREFERENCENO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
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

        #region REFERENCES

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
        /// Same pattern for particulars through SP_PARTICULAR_EXIST with action PARTICULAR; a
        /// database error is reported to the caller as "Does Not Exist".
        /// </summary>
        private string PARTICULAREXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_PARTICULAR_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "PARTICULAR");
                cmd.Parameters.AddWithValue("@Particular", txtPARTICULAR.Text.Trim());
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

        #endregion
        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure, showing a tooltip or
        /// message box on the field at fault. Only when all checks pass is the line calculated and
        /// the entry boxes cleared.
        /// </summary>
        private void btnADD_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("PARTICULAR SHOULDN'T EMPTY", txtPARTICULAR);
                txtPARTICULAR.Focus();
            }
            else if (PARTICULAREXIST().Equals("Does Not Exist"))
            {
                toolTip.ToolTipTitle = "WRONG INPUT";
                toolTip.Show("PARTICULAR DOESN'T EXIST", txtPARTICULAR);
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;
                txtPARTICULAR.Focus();
                txtPARTICULAR.Select(0, txtPARTICULAR.Text.Trim().ToString().Length);
            }
            else if ((!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim())) && VEHICLEEXIST().Equals("Does Not Exist"))
            {
                toolTip.ToolTipTitle = "WRONG INPUT";
                toolTip.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
                txtVEHICLENO.Focus();
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
            }
            else if (string.IsNullOrEmpty(txtMRP.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("MRP SHOULDN'T EMPTY", txtMRP);
                txtMRP.Focus();
            }
            else if (string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("PURCHASE COST SHOULDN'T EMPTY", txtPURCOST);
                txtPURCOST.Focus();
            }
            else if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("QUANTITY SHOULDN'T EMPTY", txtQUANTITY);
                txtQUANTITY.Focus();
            }
            else if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()) && rbtnMODIFY.Checked == true)
            {
                MessageBox.Show("REFERENCE NO. SHOULDN'T EMPTY");
            }
            else
            {
                // The GST lookup runs first; when it reports failure through gstLoadFailed, the
                // handler returns before any calculation, so the grid and input boxes stay
                // unchanged.
                GetGST();
                if (gstLoadFailed)
                {
                    return;
                }
                // GETCALCULATE runs before RECALCULATE.
                GETCALCULATE();
                RECALCULATE();
                dgvITEM.ClearSelection();
                // MRP is not cleared, so it carries over to the next line, while vehicle,
                // particular, UOM, amount, cost, quantity and the stock label are reset.
                txtVEHICLENO.Text = ""; txtPARTICULAR.Text = ""; particularuom = ""; txtAMOUNT.Text = "";
                txtPURCOST.Text = ""; txtQUANTITY.Text = ""; lblStock.Text = "";
                txtVEHICLENO.Focus();
            }
        }


    }
}
