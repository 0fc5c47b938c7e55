/*
 * Loads, shows and prepares purchase entries kept as rows of PCSNP_TRIPHISTORY for one reference
 * number. On load the form reads the login context from its owning LOGIN form and the round-off
 * settings, then fills the firm list and the tax structures, and puts in a default particular and
 * the next reference number. In modify mode the reference picture opens SEARCHFORM, and the chosen
 * reference comes back through PassParticularReference. That method binds the line rows to
 * dgvITEM, fills the header fields and rebinds the tax codes for the supplier's state type. Every
 * query shares one SqlConnection and the reused da, ds and cmd fields, and each querying method
 * closes the connection in its finally block.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;
using System.Data.SqlClient;
using ClosedXML.Excel;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class PURCHASEENTRYTWO : Form
    {
        /// <summary>
        /// Used only in the constructor to build the connection string; every query here goes
        /// through con rather than through dlac.
        /// </summary>
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// da and cmd are replaced by each query, so an adapter or command is valid only until the
        /// next query method runs. dtPEDETAIL holds the line rows bound to dgvITEM after a
        /// reference is loaded.
        /// </summary>
        SqlConnection con; SqlCommand cmd; SqlDataAdapter da; System.Data.DataTable dt; System.Data.DataTable dtPEDETAIL;
        /// <summary>
        /// ds is reused by Load and BINDTAX. cmbTAX stays bound to the DataTable object it was
        /// given even after ds is pointed at a new DataSet.
        /// </summary>
        System.Data.DataSet ds, dsDEFPARTICULAR, dsPARTICULAR, dsPARTICULARDETAIL, dsTSN, dsETAX, dsTXN, dsFACTOR1, dsFACTOR2, dsPEINFO, dsSUPPLIERID, dsCMPINFO, dsSTATETYPE;
        /// <summary>
        /// session and organization are set in Load and become parameters of every
        /// PCSNP_TRIPHISTORY query and of the reference-series procedure. seriesprefix comes from
        /// TH_Prefix of the loaded reference.
        /// </summary>
        string date, userlevel, organization, session, taxtype, valuetype, taxon, tsn, taxon1, stax, stax1, cumtype, cumtype1, Structaxtype, Structaxtype1, taxod, particulartype, frmdt, todt, partyname, partycode, sdw;
        double vat, vat1, vat2, rate, quantity, total, cessper, cessamt, value, discount1, discount3, discount4, caldiscount, caldiscount1, caldiscount2, calVAT1, calVAT2;
        /// <summary>
        /// roundtax and roundvalue come from the first PCSNP_ROUNDOFF row in Load and stay 0 when
        /// that table is empty.
        /// </summary>
        double gettt, nontax, calTaxAmt, calVAT, totquantity, tottaxamt, totnontaxamt, totsgst, totcgst, totigst, totamount, roundtax, roundvalue, settamount, values, getroundvalue, subtotal;
        int row;
        /// <summary>
        /// statetype starts as INTRA and filters the tax structures in BINDTAX. A later load
        /// overwrites it only when the supplier has a party row, so its value can carry over from
        /// an earlier reference. obuid holds TH_Uid of the loaded reference and is cleared at the
        /// start of each load.
        /// </summary>
        string buid = "", mname = "", helptext = "", subvalue1 = "0", discper = "0", obuid = "", pvtype = "", statetype = "INTRA", seriesprefix = "", particularuom = "";

        /// <summary>
        /// The default of "2" holds only until Load reads the SP/DIR value from the settings ini.
        /// </summary>
        ToolTip toolTip = new ToolTip(); string dir = "2";
        int prowindex = -1, count = 1, rowmodIndex = -1;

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
        private Label lblStock;
        /// <summary>
        /// PassParticularReference maps columns 1 to 22 by index, so the designer column order must
        /// match that mapping.
        /// </summary>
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
        private TextBox txtNETAMOUNT;
        private Label label24;
        private TextBox txtTCSAMT;
        private Label label25;
        private TextBox txtTCSPER;
        private Label label26;
        private Label label28;
        private TextBox txtLINEDISC;
        private ComboBox cmbDISCTYPE;
        private TextBox txtEXTRALABEL1;
        private ComboBox cmbOTHCHGAL;
        private TextBox txtOTHCHG;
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
        private PictureBox pbRefresh;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        /// <summary>
        /// Load overrides the designer size and position of this grid and of the vehicle-owner and
        /// material grids.
        /// </summary>
        private DataGridView dgvSupplierList;

        /// <summary>
        /// CreateConnection has to run before SqlCon is read. con is only created here, and the
        /// query methods open it as they need it.
        /// </summary>
        public PURCHASEENTRYTWO()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Public so that a lookup form holding this instance can write the chosen value straight
        /// into the text box.
        /// </summary>
        public void PassParticularSupp(string p) { txtSUPPLIERID.Text = p; }
        public void PassVehicleNo(string p) { txtVEHICLENO.Text = p; }
        public void PassParticularItem(string p) { txtPARTICULAR.Text = p; }

        /// <summary>
        /// Reloads the form for reference number p. It clears the grid and obuid first, then runs
        /// two queries with the same five filters: one returns the line rows for the grid, the
        /// other the distinct header values. The header comes from the first header row, and the
        /// supplier's StateType then decides which tax codes BINDTAX offers. It relies on session
        /// and organization having been set by Load.
        /// </summary>
        public void PassParticularReference(string p)
        {
            try
            {
                // A DataGridView throws if Rows.Clear is called while it is data-bound, so the
                // DataSource is dropped first.
                dgvITEM.DataSource = null; dgvITEM.Rows.Clear(); obuid = "";
                // These run against the emptied grid, before any new rows are bound. RECALCULATE
                // runs again at the end once the loaded rows are in place.
                RECALCULATE(); BTNADDEDIT();
                txtREFERENCENO.Text = p;

                // Rows match only when number, type PURCHASE, session, the sub-firm text in
                // cmbFIRM and the login firm all agree. If cmbFIRM holds another firm, the query
                // returns nothing.
                string query = "select TH_SNO,TH_VehicleNo,TH_PARTICULAR,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT," +
                    "TH_TripType,TH_UOM from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dtPEDETAIL = new System.Data.DataTable();
                da.Fill(dtPEDETAIL);
                // With no line rows the grid stays empty and unbound. The header fields keep their
                // earlier values unless the second query finds a row.
                if (dtPEDETAIL.Rows.Count > 0)
                {
                    // With AutoGenerateColumns off only the designer columns appear. Column 0 gets
                    // no DataPropertyName and stays unbound.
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
                    // Binding happens after the mapping so that each column picks up its
                    // DataPropertyName when the rows arrive.
                    dgvITEM.DataSource = dtPEDETAIL;
                }

                // DISTINCT collapses the line rows into one header row only while they agree on
                // all these columns. If any of them differs, several rows return and only Rows[0]
                // is used.
                string queryone = "select distinct TH_Prefix,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_Date,TH_ENTRYDATE,TH_TCSPER,TH_EXTRALABEL1,TH_EXPENSESAL,TH_EXPENSES,TH_ISLEDGER," +
                    "TH_Remark,TH_Uid from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(queryone, con);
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
                    // The dates go through ToString, so a NULL date becomes an empty string.
                    // Convert.ToDateTime then throws a FormatException, which the general catch
                    // shows, and the fields after this line are left unset.
                    dateINVOICE.Value = Convert.ToDateTime(dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Date"].ToString());
                    dateINVENTRY.Value = Convert.ToDateTime(dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ENTRYDATE"].ToString());
                    txtINVOICENO.Text = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_InwardInvoiceNo"].ToString();
                    txtTCSPER.Text = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_TCSPER"].ToString();
                    txtEXTRALABEL1.Text = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EXTRALABEL1"].ToString();
                    cmbOTHCHGAL.Text = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EXPENSESAL"].ToString();
                    txtOTHCHG.Text = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_EXPENSES"].ToString();
                    // A NULL TH_ISLEDGER leaves the box unchecked.
                    chkISLEDGER.Checked = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ISLEDGER"] != DBNull.Value && Convert.ToBoolean(dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ISLEDGER"]);
                    txtREMARK.Text = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Remark"].ToString();
                    // obuid stays empty when no header row is found.
                    obuid = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Uid"].ToString();
                    txtSUPPLIERID.Text = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();
                    txtSUPPLIERNAME.Text = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToName"].ToString();

                    // The party lookup uses only PartyId, with no firm or session filter.
                    string query2 = "select StateType from PCSNP_PARTYMASTER where PartyId=@PartyId";
                    da = new SqlDataAdapter(query2, con);
                    da.SelectCommand.Parameters.AddWithValue("@PartyId", txtSUPPLIERID.Text.Trim());
                    dsSTATETYPE = new DataSet();
                    da.Fill(dsSTATETYPE, "PCSNP_PARTYMASTER");
                    if (dsSTATETYPE.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                    {
                        // An empty or NULL StateType falls back to INTRA. When the supplier has no
                        // party row, statetype keeps whatever value it had before.
                        statetype = string.IsNullOrEmpty(dsSTATETYPE.Tables["PCSNP_PARTYMASTER"].Rows[0]["StateType"].ToString()) ? "INTRA" : dsSTATETYPE.Tables["PCSNP_PARTYMASTER"].Rows[0]["StateType"].ToString();
                    }
                    // The tax list is rebound only when a header row was found, so that it
                    // reflects the supplier's state type.
                    BINDTAX();
                }

                RECALCULATE();
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Sets up the form in an order that matters: login context first, then round-off settings
        /// and the firm list, then the selected firm, and only then the queries that read
        /// cmbFIRM.Text.
        /// </summary>
        private void PURCHASEENTRYTWO_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner must be a LOGIN form. If it is not, the cast throws, the general catch
                // shows the message, and the rest of Load is skipped.
                LOGIN f3 = (LOGIN)this.Owner;
                // organization is the text after "->" in the LOGIN title, so "APP->ABC" gives
                // "ABC". Without "->", IndexOf returns -1, so Substring(1) just drops the first
                // character of the title.
                date = f3.label9.Text; userlevel = f3.lbluserlevel.Text; organization = f3.Text.Substring(f3.Text.IndexOf("->") + 2); session = f3.label13.Text; buid = f3.lbluid.Text; mname = Environment.MachineName;
                this.Text = "PURCHASE ENTRY ->" + organization;

                CLASS.IniFile ifl = new CLASS.IniFile("C:\\TMSOFTWAREREPORTS\\SETTING.ini"); dir = ifl.IniReadValue("SP", "DIR");
                string query1 = "select RoundOffTax,RoundOffValue,Tax_Type,Value_Type from PCSNP_ROUNDOFF"; //BINDING A FILL ROUNDOFF TAX/VALUE & TAXTYPE & VALUETYPE
                da = new SqlDataAdapter(query1, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ROUNDOFF");
                // Only the first round-off row is read. When there is none, taxtype and valuetype
                // stay null.
                if (ds.Tables["PCSNP_ROUNDOFF"].Rows.Count > 0)
                {
                    roundtax = Convert.ToDouble(ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["RoundOffTax"].ToString());
                    roundvalue = Convert.ToDouble(ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["RoundOffValue"].ToString());
                    taxtype = ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["Tax_Type"].ToString();
                    valuetype = ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["Value_Type"].ToString();
                }

                // The firm list has to be bound before a firm name is assigned to cmbFIRM.Text
                // below.
                BINDCOMPANY();

                // The first organization row with User_Level 'T' sets the firm text, and
                // GETREFERENCEBIND then uses that text as @SubFirm.
                string ffch = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'"; //BINDING A TOP ONE ORGANIZATION ALLOWING A CHANGE
                da = new SqlDataAdapter(ffch, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }

                // At this point statetype still holds its INTRA default, because no supplier has
                // been loaded yet.
                BINDTAX();
                DEFPARTICULARBIND();
                // Runs last because the reference series depends on session, organization and the
                // firm text set above.
                GETREFERENCEBIND();

                dgvVehOwnerList.Size = new System.Drawing.Size(875, 237); dgvVehOwnerList.Location = new System.Drawing.Point(6, 287);
                dgvSupplierList.Size = new System.Drawing.Size(910, 311); dgvSupplierList.Location = new System.Drawing.Point(155, 169);

                dgvMaterialList.Size = new System.Drawing.Size(429, 192); dgvMaterialList.Location = new System.Drawing.Point(140, 287);

                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Fills cmbFIRM with the firm names and sets SelectedIndex to -1 so that no firm is
        /// preselected. When the table is empty, the combo is left as it was.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string query = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(query, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Lists the active tax structure codes whose STType equals statetype or is 'NE', sorted by
        /// code, and selects the first one. Setting DataSource to null first leaves the combo empty
        /// when the query returns nothing, instead of keeping the codes of the previous state type.
        /// </summary>
        private void BINDTAX()
        {
            try
            {
                cmbTAX.DataSource = null;
                string query = "select Tax_Structure_Code from PCSNP_TAXSTRUCTURE where Status='A-Active' and( STType=@STType or STType='NE') order by Tax_Structure_Code";
                da = new SqlDataAdapter(query, con);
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
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString()); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Does something only in modify mode. The help text, session, firm combo and organization
        /// reach SEARCHFORM through its TXTPDATA delegate before the form is shown without
        /// blocking. The reference picked there is expected to come back through
        /// PassParticularReference.
        /// </summary>
        private void pbREFHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                helptext = "Purchase Profile Two";
                SEARCHFORM searchform = new SEARCHFORM(this);
                delPassPV del = searchform.TXTPDATA; del(helptext, session, cmbFIRM, organization);
                searchform.Owner = (Form)this;
                searchform.Show();
            }
        }

        /// <summary>
        /// Lets through digits, control keys such as backspace, and one decimal point. With "12.5"
        /// already typed, a second '.' is rejected.
        /// </summary>
        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtMRP.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                { e.Handled = true; }
            }
        }

        /// <summary>
        /// Uses the same rule as the MRP box: digits, control keys and at most one '.'.
        /// </summary>
        private void txtPURCOST_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPURCOST.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                { e.Handled = true; }
            }
        }

        /// <summary>
        /// Uses the same rule for quantity: digits, control keys and at most one '.'.
        /// </summary>
        private void txtQUANTITY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtQUANTITY.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                { e.Handled = true; }
            }
        }

        /// <summary>
        /// Also rejects '.' while the box is empty, so the discount has to start with a digit. A
        /// '.' typed into an empty box is dropped, while "5" followed by '.' gives "5.".
        /// </summary>
        private void txtLINEDISC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                // Trim means a box holding only spaces also counts as empty here.
                if (txtLINEDISC.Text.Contains(".") || txtLINEDISC.Text.Trim().Length < 1 )
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                { e.Handled = true; }
            }
        }

        /// <summary>
        /// Writes the first product name matching the PRODEF parameter into txtPARTICULAR. When no
        /// product matches, the text is left unchanged.
        /// </summary>
        private void DEFPARTICULARBIND()
        {
            try
            {
                string query = "select PRODUCTNAME from PCSNP_PRODUCTMASTER where PRODEF=@PRODEF";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@PRODEF", 1);
                dsDEFPARTICULAR = new DataSet();
                da.Fill(dsDEFPARTICULAR, "PCSNP_PRODUCTMASTER");
                if (dsDEFPARTICULAR.Tables["PCSNP_PRODUCTMASTER"].Rows.Count > 0)
                {
                    txtPARTICULAR.Text = dsDEFPARTICULAR.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["PRODUCTNAME"].ToString();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString()); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Asks the GETPRREFERENCESERIES procedure for the next PR Reference number for this
        /// session, sub-firm and firm, and shows it in the reference box.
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
                // The output parameter needs an explicit size, here up to 30 characters. A NULL
                // output becomes DBNull, whose ToString gives an empty reference box.
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                // ExecuteNonQuery needs an open connection, unlike Fill, so the connection is
                // opened here by hand.
                con.Open();
                cmd.ExecuteNonQuery(); con.Close();
                txtREFERENCENO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
            finally { con.Close(); }
        }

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
                cmd.ExecuteNonQuery(); con.Close();
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException) { return "Does Not Exist"; }
            catch (Exception) { return "Does Not Exist"; }
            finally { con.Close(); }
        }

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
                cmd.ExecuteNonQuery(); con.Close();
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException) { return "Does Not Exist"; }
            catch (Exception) { return "Does Not Exist"; }
            finally { con.Close(); }
        }
    }
}
