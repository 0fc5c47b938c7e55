/*
 * Loads, checks and stages debit-note lines on a WinForms entry screen backed by the SQL Server
 * table TELRONO_TRIPHISTORY and several lookup tables and stored procedures. On load it reads the
 * login context from the owning form, then round-off settings, the firm list and default firm, tax
 * structures and the next reference number, in that order because the reference lookup depends on
 * the firm already being chosen. A reference number passed to PassParticularReference reloads both
 * the line grid and the header fields of a saved debit note. Adding a line checks the inputs
 * against the database, then runs the GST and calculation steps and clears the entry boxes. Every
 * database method shares one SqlConnection field and closes it in a finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE {
    public partial class DEBITNOTEENTRY : Form {

        /// <summary>
        /// CreateConnection must run on this object before its SqlCon is read in the constructor;
        /// only the connection string is taken from it.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Single connection shared by every query and stored-procedure call on the form. Each
        /// method closes it in finally, so the next method always finds it closed and can open it
        /// again.
        /// </summary>
        private SqlConnection con;
        private SqlCommand cmd;
        private SqlDataAdapter da;
        private DataTable dt;
        private DataTable dtPEDETAIL;
        /// <summary>
        /// Adapter fills reuse these fields, and ds is overwritten by Load and BINDTAX, so its
        /// contents only hold the most recent lookup.
        /// </summary>
        private DataSet ds, dsDEFPARTICULAR, dsPARTICULAR, dsPARTICULARDETAIL, dsTSN, dsETAX, dsTXN, dsFACTOR1, dsFACTOR2;
        private DataSet dsPEINFO, dsSUPPLIERID, dsCMPINFO;

        private ToolTip toolTip = new ToolTip();

        bool printimage = false;

        string date = "", userlevel = "", organization = "", session = "", taxtype = "", valuetype = "", buid = "", taxon = "", tsn = "", taxon1 = "", stax = "", stax1 = "", mname = "";
        string cumtype = "", cumtype1 = "", Structaxtype = "", Structaxtype1 = "", taxod = "", particulartype = "";
        string helptext = "", discper = "0", frmdt = "", todt = "", partyname = "", partycode = "", sdw = "", obuid = "";
        string pvtype = "", bheader = "", bfooter = "", otherinfo = "", imagepath = "";
        string statetype = "INTRA";
        double vat = 0.00, vat1 = 0.00, vat2 = 0.00, rate = 0.00, quantity = 0.00, total = 0.00, cessper = 0.00, cessamt = 0.00;
        double value = 0.00, caldiscount = 0.00, calVAT1 = 0.00, calVAT2 = 0.00, gettt = 0.00, nontax = 0.00, calTaxAmt = 0.00, calVAT = 0.00;
        /// <summary>
        /// roundtax and roundvalue come from the first TELRONO_ROUNDOFF row read in Load and stay 0
        /// when that table is empty.
        /// </summary>
        double totquantity = 0.00, tottaxamt = 0.00, totnontaxamt = 0.00, totsgst = 0.00, totcgst = 0.00, totigst = 0.00, totamount = 0.00, roundtax = 0.00, roundvalue = 0.00, settamount = 0.00, values = 0.00, getroundvalue = 0.00, subtotal = 0.00;
        string subvalue1 = "0";
        string seriesprefix = "", particularuom = "", billformat = "";
        string sno = "", phno = "", mobno = "", emailid = "", gstinno = "", cstno = "";
        int prowindex = -1;
        int row;
        int count = 1;

        private System.ComponentModel.IContainer components;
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
        private Label label11;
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
        public TextBox txtPARTICULAR;
        private DateTimePicker dateINVENTRY;
        private Label label22;
        private DataGridView dgvSupplierList;
        private DataGridView dgvVehOwnerList;
        private DataGridView dgvMaterialList;
        public DateTimePicker dateINVOICE;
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
        private DataGridViewTextBoxColumn Column24;
        private PictureBox pbPRINT;
        private PictureBox pbSHOW;

        /// <summary>
        /// CreateConnection runs first so the connection string exists before con is built;
        /// InitializeComponent then creates the controls the other methods use.
        /// </summary>
        public DEBITNOTEENTRY() {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Sets only the supplier id box; nothing is looked up or recalculated here.
        /// </summary>
        public void PassParticularSupp(string p) {
            txtSUPPLIERID.Text = p;
        }

        public void PassVehicleNo(string p) {
            txtVEHICLENO.Text = p;
        }

        /// <summary>
        /// Puts the given value in the particular box; it is checked against the database only when
        /// Add is pressed.
        /// </summary>
        public void PassParticularItem(string p) {
            txtPARTICULAR.Text = p;
        }

        /// <summary>
        /// Rebuilds the screen for a saved debit note: it empties the grid, clears obuid and
        /// recalculates so the old totals are gone, then loads the lines and the header of
        /// reference p. Both queries filter on the current session, the text of cmbFIRM and the
        /// organization, so the firm must already be chosen. An invalid stored date makes the
        /// conversion throw; the message box then shows and the loading stops at that step.
        /// </summary>
        public void PassParticularReference(string p) {
            try {
                // DataSource has to be detached before Rows.Clear, because a bound grid does not
                // allow its rows to be cleared directly.
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();
                // With obuid empty, a load that finds no header row leaves the form looking like a
                // new entry and not like the note that was shown before.
                obuid = "";
                // Recalculating on the empty grid zeroes the totals before any new rows arrive.
                RECALCULATE();
                txtREFERENCENO.Text = p;
                string qur = "select TH_SNO,TH_VehicleNo,TH_PARTICULAR,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM,TH_ERTripRemark from TELRONO_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                // Fill opens and closes con by itself when the connection is closed, so no
                // explicit Open is needed for these adapter queries.
                da = new SqlDataAdapter(qur, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "DEBIT NOTE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dtPEDETAIL = new DataTable();
                da.Fill(dtPEDETAIL);
                // When no lines match, the grid stays unbound and empty from the clearing above.
                if (dtPEDETAIL.Rows.Count > 0) {
                    // Columns are bound by index, so columns 1 to 23 must stay in this order in
                    // the designer; column 0 has no data property and stays unbound.
                    dgvITEM.AutoGenerateColumns = false;
                    dgvITEM.Columns[1].Name = "TH_SNO"; dgvITEM.Columns[1].DataPropertyName = "TH_SNO";
                    dgvITEM.Columns[2].Name = "TH_VehicleNo"; dgvITEM.Columns[2].DataPropertyName = "TH_VehicleNo";
                    dgvITEM.Columns[3].Name = "TH_PARTICULAR"; dgvITEM.Columns[3].DataPropertyName = "TH_PARTICULAR";
                    dgvITEM.Columns[4].Name = "TH_MRP"; dgvITEM.Columns[4].DataPropertyName = "TH_MRP";
                    dgvITEM.Columns[5].Name = "TH_RATE"; dgvITEM.Columns[5].DataPropertyName = "TH_RATE";
                    dgvITEM.Columns[6].Name = "TH_QUANTITY"; dgvITEM.Columns[6].DataPropertyName = "TH_QUANTITY";
                    dgvITEM.Columns[7].Name = "TH_DISCPER"; dgvITEM.Columns[7].DataPropertyName = "TH_DISCPER";
                    dgvITEM.Columns[8].Name = "TH_DISCAMT"; dgvITEM.Columns[8].DataPropertyName = "TH_DISCAMT";
                    dgvITEM.Columns[9].Name = "TH_AMOUNT"; dgvITEM.Columns[9].DataPropertyName = "TH_AMOUNT";
                    dgvITEM.Columns[10].Name = "TH_TAXCODE"; dgvITEM.Columns[10].DataPropertyName = "TH_TAXCODE";
                    dgvITEM.Columns[11].Name = "TH_TAXPER"; dgvITEM.Columns[11].DataPropertyName = "TH_TAXPER";
                    dgvITEM.Columns[12].Name = "TH_TAXAMT"; dgvITEM.Columns[12].DataPropertyName = "TH_TAXAMT";
                    dgvITEM.Columns[13].Name = "TH_NONTAXAMT"; dgvITEM.Columns[13].DataPropertyName = "TH_NONTAXAMT";
                    dgvITEM.Columns[14].Name = "TH_TAX"; dgvITEM.Columns[14].DataPropertyName = "TH_TAX";
                    dgvITEM.Columns[15].Name = "TH_SGSTPER"; dgvITEM.Columns[15].DataPropertyName = "TH_SGSTPER";
                    dgvITEM.Columns[16].Name = "TH_SGSTAMT"; dgvITEM.Columns[16].DataPropertyName = "TH_SGSTAMT";
                    dgvITEM.Columns[17].Name = "TH_CGSTPER"; dgvITEM.Columns[17].DataPropertyName = "TH_CGSTPER";
                    dgvITEM.Columns[18].Name = "TH_CGSTAMT"; dgvITEM.Columns[18].DataPropertyName = "TH_CGSTAMT";
                    dgvITEM.Columns[19].Name = "TH_CESSPER"; dgvITEM.Columns[19].DataPropertyName = "TH_CESSPER";
                    dgvITEM.Columns[20].Name = "TH_CESSAMT"; dgvITEM.Columns[20].DataPropertyName = "TH_CESSAMT";
                    dgvITEM.Columns[21].Name = "TH_TripType"; dgvITEM.Columns[21].DataPropertyName = "TH_TripType";
                    dgvITEM.Columns[22].Name = "TH_UOM"; dgvITEM.Columns[22].DataPropertyName = "TH_UOM";
                    dgvITEM.Columns[23].Name = "TH_ERTripRemark"; dgvITEM.Columns[23].DataPropertyName = "TH_ERTripRemark";
                    dgvITEM.DataSource = dtPEDETAIL;
                }

                // DISTINCT over the header columns is expected to give one row per note, and only
                // row 0 is read below; if the line rows ever disagree on these fields, only the
                // first combination is used.
                string que = "select distinct TH_Prefix,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PType,TH_Date,TH_ENTRYDATE,TH_ISLEDGER,TH_Remark,TH_Uid from TELRONO_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(que, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "DEBIT NOTE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsPEINFO = new DataSet();
                da.Fill(dsPEINFO, "TELRONO_TRIPHISTORY");
                if (dsPEINFO.Tables["TELRONO_TRIPHISTORY"].Rows.Count > 0) {
                    seriesprefix = dsPEINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_Prefix"].ToString();
                    // The date column goes through ToString and Convert.ToDateTime, so a NULL
                    // becomes an empty string and throws, which the Exception handler shows in a
                    // message box.
                    dateINVOICE.Value = Convert.ToDateTime(dsPEINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_Date"].ToString());
                    dateINVENTRY.Value = Convert.ToDateTime(dsPEINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_ENTRYDATE"].ToString());
                    txtINVOICENO.Text = dsPEINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_InwardInvoiceNo"].ToString();
                    // A NULL TH_ISLEDGER leaves the box unchecked.
                    chkISLEDGER.Checked = dsPEINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_ISLEDGER"] != DBNull.Value && Convert.ToBoolean(dsPEINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_ISLEDGER"]);
                    txtREMARK.Text = dsPEINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_Remark"].ToString();
                    // obuid keeps the TH_Uid of the loaded note; it stays empty for a reference
                    // that has no header row.
                    obuid = dsPEINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_Uid"].ToString();
                    pvtype = dsPEINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_PType"].ToString();
                    txtSUPPLIERID.Text = dsPEINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();
                    txtSUPPLIERNAME.Text= dsPEINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_BillToName"].ToString();
                }
                // A second recalculation totals the rows that were just bound.
                RECALCULATE();
            }
            catch (SqlException ex) {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            finally {
                con.Close();
            }
        }

        /// <summary>
        /// Requires the form to be shown with a LOGIN owner. With any other owner the cast throws,
        /// the message box shows, and none of the lookups below run.
        /// </summary>
        private void DEBITNOTEENTRY_Load(object sender, EventArgs e) {
            try {
                LOGIN lg = (LOGIN)Owner;
                date = lg.label9.Text;
                userlevel = lg.lbluserlevel.Text;
                // Takes the text after the first "->" in the owner's caption; for "MAIN ->ABC"
                // IndexOf returns 5, so Substring(7) gives "ABC". Without "->", IndexOf gives -1
                // and the result drops only the first character.
                organization = lg.Text.Substring(lg.Text.IndexOf("->") + 2);
                session = lg.label13.Text;
                buid = lg.lbluid.Text;
                mname = Environment.MachineName;
                Text = "DEBIT NOTE ENTRY ->" + organization;
                // Only the first round-off row is used, and with no rows the defaults of 0 and
                // empty strings remain.
                string qur = "select RoundOffTax,RoundOffValue,Tax_Type,Value_Type from TELRONO_ROUNDOFF";
                da = new SqlDataAdapter(qur, con);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ROUNDOFF");
                if (ds.Tables["TELRONO_ROUNDOFF"].Rows.Count > 0) {
                    roundtax = Convert.ToDouble(ds.Tables["TELRONO_ROUNDOFF"].Rows[0]["RoundOffTax"].ToString());
                    roundvalue = Convert.ToDouble(ds.Tables["TELRONO_ROUNDOFF"].Rows[0]["RoundOffValue"].ToString());
                    taxtype = ds.Tables["TELRONO_ROUNDOFF"].Rows[0]["Tax_Type"].ToString();
                    valuetype = ds.Tables["TELRONO_ROUNDOFF"].Rows[0]["Value_Type"].ToString();
                }
                // BINDCOMPANY clears the selection, so the default firm has to be set after it,
                // and GETREFERENCEBIND has to come after that because it sends cmbFIRM.Text to the
                // stored procedure.
                BINDCOMPANY();
                string que = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(que, con);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0) {
                    // Setting Text picks the matching item of the bound list when one exists; if
                    // none matches, the text is still shown and used by the queries.
                    cmbFIRM.Text = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                BINDTAX();
                GETREFERENCEBIND();
                // The three lookup grids share the form, so each gets its own fixed size and
                // position here.
                dgvVehOwnerList.Size = new Size(875, 237); dgvVehOwnerList.Location = new Point(6, 287);
                dgvSupplierList.Size = new Size(910, 311); dgvSupplierList.Location = new Point(155, 169);
                dgvMaterialList.Size = new Size(429, 270); dgvMaterialList.Location = new Point(6, 285);
                ActiveControl = cmbFIRM;
            }
            catch (SqlException ex) {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            finally {
                con.Close();
            }
        }

        /// <summary>
        /// Binds the firm combo to every TELRONO_FIRM name and leaves nothing selected; with no
        /// rows the combo stays unbound.
        /// </summary>
        private void BINDCOMPANY() {
            try {
                string qur = "select Organization_Name from TELRONO_FIRM";
                da = new SqlDataAdapter(qur, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "TELRONO_FIRM");
                if (dsCMPINFO.Tables["TELRONO_FIRM"].Rows.Count > 0) {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["TELRONO_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Index -1 clears the automatic first-item selection that binding causes.
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException ex) {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            finally {
                con.Close();
            }
        }

        /// <summary>
        /// Rebinds the tax combo to active structure codes for the current statetype plus those
        /// marked 'NE', sorted by code, and selects the first one.
        /// </summary>
        private void BINDTAX() {
            try {
                // Detaching first lets a repeat call rebind cleanly, and if the query returns
                // nothing the combo is left empty and not showing old codes.
                cmbTAX.DataSource = null;
                string qur = "select Tax_Structure_Code from TELRONO_TAXSTRUCTURE where Status='A-Active' and( STType=@STType or STType='NE') order by Tax_Structure_Code";
                da = new SqlDataAdapter(qur, con);
                da.SelectCommand.Parameters.AddWithValue("@STType", statetype);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_TAXSTRUCTURE");
                if (ds.Tables["TELRONO_TAXSTRUCTURE"].Rows.Count > 0) {
                    cmbTAX.DataSource = ds.Tables["TELRONO_TAXSTRUCTURE"];
                    cmbTAX.DisplayMember = "Tax_Structure_Code";
                    cmbTAX.SelectedIndex = 0;
                }
            }
            catch (SqlException ex) {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message.ToString());
            }
            finally {
                con.Close();
            }
        }

        /// <summary>
        /// Does nothing in new mode. In modify mode it opens a modeless search form that holds a
        /// reference to this form, first passing it the help text, session, the firm combo and the
        /// organization through the delegate the search form exposes.
        /// </summary>
        private void pbREFHELP_Click(object sender, EventArgs e) {
            if (rbtnMODIFY.Checked) {
                helptext = "Debit Note Profile";
                SEARCHFORM search = new SEARCHFORM(this);
                delPassPV SearchPV = search.TXTPDATA;
                SearchPV(helptext, session, cmbFIRM,organization);
                search.Owner = this;
                search.Show();
            }
        }

        /// <summary>
        /// Lets through digits, control keys such as Backspace, and one '.'; with "12.5" already
        /// typed, another '.' or a letter is rejected.
        /// </summary>
        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '.') {
                // A second point is blocked even when the existing point is inside a selection
                // that the keystroke would replace.
                if (txtMRP.Text.Contains(".")) e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.') {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit and single-point filter as the MRP box, applied to the rate.
        /// </summary>
        private void txtPURCOST_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '.') {
                if (txtPURCOST.Text.Contains(".")) e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.') {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit and single-point filter, applied to the quantity.
        /// </summary>
        private void txtQUANTITY_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '.') {
                if (txtQUANTITY.Text.Contains(".")) e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.') {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Fills the particular box with the first product flagged PRODEF = 1; if there is none,
        /// the box keeps its current text.
        /// </summary>
        private void DEFPARTICULARBIND() {
            try {
                string qur = "select PRODUCTNAME from TELRONO_PRODUCTMASTER where PRODEF=@PRODEF";
                da = new SqlDataAdapter(qur, con);
                da.SelectCommand.Parameters.AddWithValue("@PRODEF", 1);
                dsDEFPARTICULAR = new DataSet();
                da.Fill(dsDEFPARTICULAR, "TELRONO_PRODUCTMASTER");
                if (dsDEFPARTICULAR.Tables["TELRONO_PRODUCTMASTER"].Rows.Count > 0) {
                    txtPARTICULAR.Text = dsDEFPARTICULAR.Tables["TELRONO_PRODUCTMASTER"].Rows[0]["PRODUCTNAME"].ToString();
                }
            }
            catch (SqlException ex) {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message.ToString());
            }
            finally {
                con.Close();
            }
        }

        /// <summary>
        /// Asks GETDNREFERENCESERIES for the next "DN Reference" number for the session, firm and
        /// organization, and shows it in the reference box. On failure it shows an error and leaves
        /// the box as it was; the return in catch still runs finally.
        /// </summary>
        private void GETREFERENCEBIND() {
            try {
                cmd = new SqlCommand("GETDNREFERENCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "DN Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // The output parameter holds at most 30 characters, which limits the length of the
                // returned reference.
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // A NULL output becomes an empty string through ToString, so the reference box is
                // blanked and not left unchanged.
                txtREFERENCENO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex) {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally {
                con.Close();
            }
        }

        private string VEHICLEEXIST() {
            try {
                cmd = new SqlCommand("SP_VEHICLE_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                cmd.Parameters.Add("@result", System.Data.SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = System.Data.ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException) {
                return "Does Not Exist";
            }
            catch (Exception) {
                return "Does Not Exist";
            }
            finally {
                con.Close();
            }
        }

        private string PARTICULAREXIST() {
            try {
                cmd = new SqlCommand("SP_PARTICULAR_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "PARTICULAR");
                cmd.Parameters.AddWithValue("@Particular", txtPARTICULAR.Text.Trim());
                cmd.Parameters.Add("@result", System.Data.SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = System.Data.ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException) {
                return "Does Not Exist";
            }
            catch (Exception) {
                return "Does Not Exist";
            }
            finally {
                con.Close();
            }
        }

        /// <summary>
        /// Checks the entry fields in a fixed order and stops at the first failure, showing a
        /// tooltip and focusing the field. Only then does it run the GST lookup and the calculation
        /// steps and clear the inputs for the next line.
        /// </summary>
        private void btnADD_Click(object sender, EventArgs e) {
            if (string.IsNullOrEmpty(txtPARTICULAR.Text.Trim())) {
                toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("PARTICULAR SHOULDN'T EMPTY", txtPARTICULAR); txtPARTICULAR.Focus(); return;
            }
            // The particular is checked against the database on every add; a rejected entry also
            // hides the material lookup grid and selects the text so it can be retyped.
            if (PARTICULAREXIST().Equals("Does Not Exist")) {
                toolTip.ToolTipTitle = "WRONG INPUT"; toolTip.Show("PARTICULAR DOESN'T EXIST", txtPARTICULAR);
                dgvMaterialList.DataSource = null; dgvMaterialList.Visible = false; txtPARTICULAR.Focus();
                txtPARTICULAR.Select(0, txtPARTICULAR.Text.Trim().ToString().Length); return;
            }
            // The vehicle number is optional; it is validated only when something has been
            // entered.
            if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim())) {
                if (VEHICLEEXIST().Equals("Does Not Exist")) {
                    toolTip.ToolTipTitle = "WRONG INPUT"; toolTip.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                    dgvVehOwnerList.DataSource = null; dgvVehOwnerList.Visible = false; txtVEHICLENO.Focus();
                    txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length); return;
                }
            }
            if (string.IsNullOrEmpty(txtMRP.Text.Trim())) {
                toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("MRP SHOULDN'T EMPTY", txtMRP); txtMRP.Focus(); return;
            }
            if (string.IsNullOrEmpty(txtPURCOST.Text.Trim())) {
                toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("RATE SHOULDN'T EMPTY", txtPURCOST); txtPURCOST.Focus(); return;
            }
            if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim())) {
                toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("QUANTITY SHOULDN'T EMPTY", txtQUANTITY); txtQUANTITY.Focus(); return;
            }
            // The reference number is required only in modify mode; in new mode the number
            // generated on load is used.
            if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()) && rbtnMODIFY.Checked) {
                MessageBox.Show("REFERENCE NO. SHOULDN'T EMPTY");
                return;
            }
            GetGST();
            // Stops the add when the GST step reports a failure, leaving every entry field as it
            // was so the user can try again.
            if (gstLoadFailed) { return; }
            GETCALCULATE(); RECALCULATE(); dgvITEM.ClearSelection();
            // MRP and the tax choice are kept for the next line, while the vehicle, particular,
            // UOM, amount, rate and quantity are cleared.
            txtVEHICLENO.Text = ""; txtPARTICULAR.Text = ""; particularuom = "";
            txtAMOUNT.Text = ""; txtPURCOST.Text = ""; txtQUANTITY.Text = ""; txtPARTICULAR.Focus();
        }

    }
}
