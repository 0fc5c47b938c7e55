/*
 * Handles the entry and modification of credit notes, whose lines are stored in PCSNP_TRIPHISTORY
 * under TH_Type "CREDIT NOTE". On load the form reads session details from its owning LOGIN form.
 * It then loads the round-off settings, the firm list with a default firm, the active tax
 * structures for the current state type and the next reference number. Adding a line validates the
 * particular, the optional vehicle, MRP, rate and quantity before the GST lookup and calculation
 * routines run. In modify mode, PassParticularReference reloads the grid and header fields for a
 * given reference number. All database work shares one SqlConnection and the da and cmd fields,
 * and each method closes the connection in its finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Web;
using CrystalDecisions.Shared;

using CrystalDecisions.CrystalReports.Engine;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class CREDITNOTEENTRY : Form
    {
        /// <summary>
        /// con is built from dlac's connection string, so this form owns a separate connection;
        /// every method reassigns da or cmd before use, so their values only matter inside the
        /// method that last set them.
        /// </summary>
        SqlConnection con; SqlCommand cmd; SqlDataAdapter da; DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// dtPEDETAIL becomes dgvITEM's data source when a reference is loaded, dsPEINFO holds that
        /// reference's header row, and dsCMPINFO backs the cmbFIRM list.
        /// </summary>
        DataTable dt, dtPEDETAIL; DataSet ds, dsDEFPARTICULAR, dsPARTICULAR, dsPARTICULARDETAIL, dsTSN, dsETAX, dsTXN, dsFACTOR1, dsFACTOR2, dsPEINFO, dsSUPPLIERID, dsCMPINFO;

        bool printimage;
        /// <summary>
        /// One ToolTip is shared by all validation messages, so ToolTipTitle is set right before
        /// each Show to keep the title matched to its message.
        /// </summary>
        ToolTip toolTip = new ToolTip();

        /// <summary>
        /// organization, session, date, userlevel and buid are copied from the owning LOGIN form in
        /// CREDITNOTEENTRY_Load; taxtype and valuetype come from the first PCSNP_ROUNDOFF row.
        /// </summary>
        string date, userlevel, organization, session, taxtype, valuetype, taxon, tsn, taxon1, stax, stax1, cumtype, cumtype1, Structaxtype, Structaxtype1,
            taxod, particulartype, frmdt, todt, partyname, partycode, sdw, bheader, bfooter, otherinfo;
        string buid = "", mname = "", helptext = "", imagepath, subvalue1 = "0", discper = "0", obuid = "", pvtype = "", statetype = "INTRA", seriesprefix = "", particularuom="", 
            billformat = "", sno = "", phno = "", mobno = "", emailid = "", gstinno = "", cstno = "";
        /// <summary>
        /// roundtax and roundvalue are read from RoundOffTax and RoundOffValue on load and stay 0
        /// when PCSNP_ROUNDOFF has no rows.
        /// </summary>
        double vat, vat1, vat2, rate, quantity, total, cessper, cessamt, value, caldiscount, calVAT1, calVAT2, gettt, nontax, calTaxAmt, calVAT, totquantity, tottaxamt,
            totnontaxamt, totsgst, totcgst, totigst, totamount, roundtax, roundvalue, settamount, values, getroundvalue, subtotal;
        int row, prowindex = -1, count=1;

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
        /// <summary>
        /// dgvITEM has its columns 1 to 23 bound by index to PCSNP_TRIPHISTORY fields whenever a
        /// reference is loaded.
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
        /// <summary>
        /// These three lists get fixed sizes and positions in CREDITNOTEENTRY_Load; the vehicle and
        /// material lists are unbound and hidden again when btnADD_Click rejects a vehicle or
        /// particular.
        /// </summary>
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
        private PictureBox pbSHOW;
        private PictureBox pbPRINT;

        /// <summary>
        /// CreateConnection must run before dlac.SqlCon is read, and con must exist before
        /// InitializeComponent, because the form's handlers all rely on it.
        /// </summary>
        public CREDITNOTEENTRY()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Public, so code outside this form can set the supplier id text directly; nothing is
        /// validated here.
        /// </summary>
        public void PassParticularSupp(string p)
        {
            txtSUPPLIERID.Text = p;
        }

        /// <summary>
        /// Sets the vehicle number text as given; it is only checked against SP_VEHICLE_EXIST when
        /// a line is added.
        /// </summary>
        public void PassVehicleNo(string p)
        {
            txtVEHICLENO.Text = p;
        }

        /// <summary>
        /// Sets the particular text as given; btnADD_Click later confirms it through
        /// SP_PARTICULAR_EXIST.
        /// </summary>
        public void PassParticularItem(string p)
        {
            txtPARTICULAR.Text = p;
        }

        /// <summary>
        /// Loads an existing credit note by reference number: the grid is emptied, the detail rows
        /// are bound to dgvITEM, and the header fields are filled from the first header row. Both
        /// queries are keyed on TH_No, TH_Type, Session, SubFirm and Firm, so cmbFIRM must already
        /// show the right firm.
        /// </summary>
        public void PassParticularReference(string p)
        {
            try
            {
                // DataSource is cleared before Rows.Clear because clearing the rows of a
                // data-bound DataGridView throws InvalidOperationException.
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();
                obuid = "";
                // RECALCULATE runs once on the emptied grid and again at the end after the new
                // rows are bound.
                RECALCULATE();
                
                txtREFERENCENO.Text = p;

                string selCmd = "select TH_SNO,TH_VehicleNo,TH_PARTICULAR,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER," +
                    "TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM,TH_ERTripRemark " +
                    "from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(selCmd, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "CREDIT NOTE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dtPEDETAIL = new DataTable();
                da.Fill(dtPEDETAIL);
                // When no detail rows match, the grid stays empty and column bindings are left as
                // they were.
                if (dtPEDETAIL.Rows.Count > 0)
                {
                    // AutoGenerateColumns is off, so only the designer columns show; fields are
                    // mapped by column index 1 to 23, leaving column 0 unbound, and any reordering
                    // of designer columns shifts this mapping.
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
                    dgvITEM.Columns[23].Name = "TH_ERTripRemark";
                    dgvITEM.Columns[23].DataPropertyName = "TH_ERTripRemark";
                    dgvITEM.DataSource = dtPEDETAIL;
                }

                // DISTINCT collapses the repeated header values carried on every line, and only
                // the first resulting row is read. If lines differ in any of these fields, the
                // values of whichever row comes first win.
                string selPEINFO = "select distinct TH_Prefix,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_Date,TH_ENTRYDATE,TH_ISLEDGER,TH_Remark,TH_Uid " +
                    "from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(selPEINFO, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "CREDIT NOTE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsPEINFO = new DataSet();
                da.Fill(dsPEINFO, "PCSNP_TRIPHISTORY");
                // When no header row matches, the supplier, dates, invoice number and remark keep
                // their previous values, and obuid stays "".
                if (dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                {
                    seriesprefix = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Prefix"].ToString();
                    // The date is converted from its string form; a NULL TH_Date or TH_ENTRYDATE
                    // gives "", which throws FormatException. The catch below shows that error,
                    // and the later fields and the final RECALCULATE are then skipped.
                    dateINVOICE.Value = Convert.ToDateTime(dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Date"].ToString());
                    dateINVENTRY.Value = Convert.ToDateTime(dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ENTRYDATE"].ToString());
                    txtINVOICENO.Text = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_InwardInvoiceNo"].ToString();
                    // A NULL TH_ISLEDGER leaves the box unchecked.
                    chkISLEDGER.Checked = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ISLEDGER"] != DBNull.Value && Convert.ToBoolean(dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ISLEDGER"]);
                    txtREMARK.Text = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Remark"].ToString();
                    // obuid keeps the loaded record's TH_Uid for later use by the form.
                    obuid = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Uid"].ToString();
                    txtSUPPLIERID.Text = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();
                    txtSUPPLIERNAME.Text = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToName"].ToString();
                }
                RECALCULATE();
            }
            catch (SqlException a) { MessageBox.Show(a.Message); }
            catch (Exception a) { MessageBox.Show(a.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Reads login context from the owning form, then loads round-off settings, firms, the
        /// default firm, tax structures and the next reference number, in that order. The cast to
        /// LOGIN requires the form to be shown with a LOGIN form as its Owner.
        /// </summary>
        private void CREDITNOTEENTRY_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN frm = ((LOGIN)(this.Owner));
                // organization is the owner title after "->": for "MAIN->NORTH", IndexOf gives 4,
                // plus 2 is 6, giving "NORTH"; with "MAIN -> NORTH" the leading space is kept, and
                // with no "->" IndexOf is -1, so only the first character is dropped.
                date = frm.label9.Text; userlevel = frm.lbluserlevel.Text; organization = frm.Text.Substring(frm.Text.IndexOf("->") + 2); session = frm.label13.Text;
                buid = frm.lbluid.Text; mname = System.Environment.MachineName;

                this.Text = "CREDIT NOTE ENTRY ->" + organization;

                // Only the first PCSNP_ROUNDOFF row is used; an empty table leaves roundtax and
                // roundvalue at 0 and taxtype and valuetype null.
                string seltax = "select RoundOffTax,RoundOffValue,Tax_Type,Value_Type from PCSNP_ROUNDOFF"; da = new SqlDataAdapter(seltax, con);
                ds = new DataSet(); da.Fill(ds, "PCSNP_ROUNDOFF");
                if (ds.Tables["PCSNP_ROUNDOFF"].Rows.Count > 0)
                {
                    roundtax = Convert.ToDouble(ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["RoundOffTax"].ToString());
                    roundvalue = Convert.ToDouble(ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["RoundOffValue"].ToString());
                    taxtype = ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["Tax_Type"].ToString();
                    valuetype = ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["Value_Type"].ToString();
                }

                // BINDCOMPANY must run before cmbFIRM.Text is set, because binding ends with
                // SelectedIndex = -1, which would clear a firm chosen earlier.
                BINDCOMPANY(); 
                
                // The first organization with User_Level 'T' becomes the default firm; with no
                // such row, cmbFIRM stays blank.
                string seltax1 = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'"; da = new SqlDataAdapter(seltax1, con);
                ds = new DataSet(); da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }

                BINDTAX();               

                #region DISPLAYSTYLE
                // GETREFERENCEBIND passes cmbFIRM.Text as @SubFirm, so it has to come after the
                // default firm is set.
                GETREFERENCEBIND();

                dgvVehOwnerList.Size = new Size(875, 237);
                dgvVehOwnerList.Location = new Point(6, 287);
                dgvSupplierList.Size = new Size(910, 311);
                dgvSupplierList.Location = new Point(155, 169);
                dgvMaterialList.Size = new Size(429, 270);
                dgvMaterialList.Location = new Point(6, 285);
                #endregion

                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException h) { MessageBox.Show(h.Message); }
            catch (Exception h) { MessageBox.Show(h.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Fills cmbFIRM from PCSNP_FIRM with no item selected; when the table is empty the combo
        /// is left unbound.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string selparty = "select Organization_Name from PCSNP_FIRM"; da = new SqlDataAdapter(selparty, con);
                dsCMPINFO = new DataSet(); da.Fill(dsCMPINFO, "PCSNP_FIRM");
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
        /// Lists active tax structure codes whose STType equals statetype or is 'NE', for example
        /// INTRA or NE when statetype is "INTRA", ordered by code, and selects the first.
        /// </summary>
        private void BINDTAX()
        {
            try
            {
                // The DataSource is cleared first, so when the query returns no rows the combo
                // ends empty instead of showing a stale list.
                cmbTAX.DataSource = null;
                string seltax1 = "select Tax_Structure_Code from PCSNP_TAXSTRUCTURE where Status='A-Active' and( STType=@STType or STType='NE') order by Tax_Structure_Code";
                da = new SqlDataAdapter(seltax1, con);
                da.SelectCommand.Parameters.AddWithValue("@STType", statetype);
                ds = new DataSet(); da.Fill(ds, "PCSNP_TAXSTRUCTURE");
                if (ds.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    cmbTAX.DataSource = ds.Tables["PCSNP_TAXSTRUCTURE"];
                    cmbTAX.DisplayMember = "Tax_Structure_Code"; cmbTAX.SelectedIndex = 0;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString()); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Opens the lookup only in modify mode; in new mode a click does nothing.
        /// </summary>
        private void pbREFHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                helptext = "Credit Note Profile";
                SEARCHFORM frp = new SEARCHFORM(this);
                delPassPV d = frp.TXTPDATA;
                // The delegate is invoked with the help text, session, the firm combo itself and
                // organization before Show, and the search form is opened non-modally with this
                // form as its Owner.
                d(helptext, session, cmbFIRM, organization);
                frp.Owner = this; frp.Show();
            }
        }

        /// <summary>
        /// Lets through digits, control keys such as Backspace, and one decimal point: with "12.5"
        /// already typed, another '.' is rejected.
        /// </summary>
        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtMRP.Text.Contains("."))
                {
                    e.Handled = true; return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Applies the same digit and single-decimal-point rule as txtMRP_KeyPress to the rate box.
        /// </summary>
        private void txtPURCOST_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPURCOST.Text.Contains("."))
                {
                    e.Handled = true; return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Applies the same digit and single-decimal-point rule as txtMRP_KeyPress to the quantity
        /// box.
        /// </summary>
        private void txtQUANTITY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtQUANTITY.Text.Contains("."))
                {
                    e.Handled = true; return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Puts the name of the first product flagged PRODEF = 1 into txtPARTICULAR; when no
        /// product is flagged, the text is left unchanged.
        /// </summary>
        private void DEFPARTICULARBIND()
        {
            try
            {
                string selparty = "select PRODUCTNAME from PCSNP_PRODUCTMASTER where PRODEF=@PRODEF";
                da = new SqlDataAdapter(selparty, con);
                da.SelectCommand.Parameters.AddWithValue("@PRODEF", 1);
                dsDEFPARTICULAR = new DataSet(); da.Fill(dsDEFPARTICULAR, "PCSNP_PRODUCTMASTER");
                if (dsDEFPARTICULAR.Tables["PCSNP_PRODUCTMASTER"].Rows.Count > 0)
                {
                    txtPARTICULAR.Text = dsDEFPARTICULAR.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["PRODUCTNAME"].ToString();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString()); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
            finally { con.Close(); }
        }

        private void GETREFERENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCNREFERENCESERIES", con); cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "CN Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrNo", System.Data.SqlDbType.VarChar,30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;

                // ExecuteNonQuery needs an open connection, and @CurrNo can only be read once the
                // command has run.
                con.Open(); cmd.ExecuteNonQuery(); con.Close();
                txtREFERENCENO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }

        private string VEHICLEEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_VEHICLE_EXIST", con); cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                cmd.Parameters.Add("@result", System.Data.SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;

                con.Open(); cmd.ExecuteNonQuery(); con.Close();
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
                cmd = new SqlCommand("SP_PARTICULAR_EXIST", con); cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "PARTICULAR");
                cmd.Parameters.AddWithValue("@Particular", txtPARTICULAR.Text.Trim());
                cmd.Parameters.Add("@result", System.Data.SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                    
                    con.Open(); cmd.ExecuteNonQuery(); con.Close();
                    return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException) { return "Does Not Exist"; }
            catch (Exception) { return "Does Not Exist"; }
            finally { con.Close(); }
        }       

        /// <summary>
        /// Validates in a fixed order and stops at the first failure, showing a tooltip on the
        /// field and focusing it. The particular must be present and exist, and the vehicle must
        /// exist only if one is given. MRP, rate and quantity must be non-empty, and a reference
        /// number is needed in modify mode.
        /// </summary>
        private void btnADD_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("PARTICULAR SHOULDN'T EMPTY", txtPARTICULAR); txtPARTICULAR.Focus(); return;
            }
            // On an unknown particular, the material list is hidden and the text is selected so
            // the user can type over it.
            if (PARTICULAREXIST().Equals("Does Not Exist"))
            {
                toolTip.ToolTipTitle = "WRONG INPUT"; toolTip.Show("PARTICULAR DOESN'T EXIST", txtPARTICULAR);
                dgvMaterialList.DataSource = null; dgvMaterialList.Visible = false;
                txtPARTICULAR.Focus(); txtPARTICULAR.Select(0, txtPARTICULAR.Text.Trim().ToString().Length); return;
            }
          
            // An empty vehicle number skips the existence check, so lines without a vehicle are
            // allowed.
            if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                if (VEHICLEEXIST().Equals("Does Not Exist"))
                {
                    toolTip.ToolTipTitle = "WRONG INPUT"; toolTip.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                    dgvVehOwnerList.DataSource = null; dgvVehOwnerList.Visible = false;
                    txtVEHICLENO.Focus(); txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length); return;
                }
            }          

            if (string.IsNullOrEmpty(txtMRP.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("MRP SHOULDN'T EMPTY", txtMRP); txtMRP.Focus(); return;
            }
            if (string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("RATE SHOULDN'T EMPTY", txtPURCOST); txtPURCOST.Focus(); return;
            }
            if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("QUANTITY SHOULDN'T EMPTY", txtQUANTITY); txtQUANTITY.Focus(); return;
            }

            // In new mode an empty reference number does not block the add.
            if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
            {
                if (rbtnMODIFY.Checked)
                { MessageBox.Show("REFERENCE NO. SHOULDN'T EMPTY"); return; }
            }

            // GetGST runs first, and the add stops if it sets gstLoadFailed; GETCALCULATE then
            // runs before RECALCULATE.
            GetGST();
            if (gstLoadFailed) { return; }
            GETCALCULATE();
            RECALCULATE();

            dgvITEM.ClearSelection();
            // Clears the per-line inputs for the next entry, while MRP and the selected tax
            // structure are kept.
            txtVEHICLENO.Text = ""; txtPARTICULAR.Text = ""; particularuom = "";
            txtAMOUNT.Text = ""; txtPURCOST.Text = ""; txtQUANTITY.Text = ""; 
            txtPARTICULAR.Focus();
        }
    }
}
