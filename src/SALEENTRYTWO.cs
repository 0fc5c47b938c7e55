/*
 * Runs a Windows Forms window for entering a direct sale bill or reloading a saved one for change.
 * On load it reads context from the owning LOGIN form and an INI file, reads round-off settings,
 * and fills the firm, bill type, tax structure and UOM lists. It then gets the next bill prefix
 * and number from the GETBILLSERIES procedure. In modify mode a search form is opened, and
 * PassParticularReference loads the chosen bill's lines into the grid and its header into the
 * fields. Every method shares the one SqlConnection and closes it in finally. session,
 * organization and the firm text must be set before any query that filters on them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class SALEENTRYTWO : Form
    {
        /// <summary>
        /// Shared by every query in the form. Each method closes it in finally, so the next Fill,
        /// which opens and closes a closed connection itself, or explicit Open starts from a closed
        /// state.
        /// </summary>
        SqlConnection con;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// cmd and da are reused by each method and replaced on every call, so neither holds state
        /// between calls.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        /// <summary>
        /// dtPEDETAIL holds the line rows bound to dgvITEM, and dsPEINFO holds the distinct header
        /// row of a loaded bill. ds is overwritten by Load, BINDTAX and BINDUOM in turn.
        /// </summary>
        DataTable dt, dtPEDETAIL, dtTAXHSN, dtMENU, dtBTYPE;
        DataSet ds, dsDEFPARTICULAR, dsPARTICULAR, dsPARTICULARDETAIL, dsTSN, dsETAX, dsTXN, dsFACTOR1, dsFACTOR2, dsPEINFO, dsSUPPLIERID, dsCMPINFO, dsSTATETYPE;
        ToolTip toolTip = new ToolTip();
        /// <summary>
        /// keepdateinseq comes from the user's 'KEEP BILL DATE(SEQ)' permission and
        /// keepdateinseqadmin from the KDISA INI key, both set in Load.
        /// </summary>
        bool printimage, keepdateinseq, keepdateinseqadmin;
        string buid = "", date, userlevel, organization, session, mname = "", helptext = "", taxtype, valuetype, taxon, tsn, taxon1, stax, stax1, subvalue1 = "0", discper = "0", cumtype, cumtype1, Structaxtype, Structaxtype1, taxod, particulartype, frmdt, todt, partyname, partycode, sdw, bheader, bfooter, otherinfo, obuid = "", pvtype = "", imagepath, statetype = "INTRA", seriesprefix = "", particularuom = "", userid = "", password = "", gettype = "", billformat = "GA4-B1", kdisa = "N";
        string sno = "", phno = "", mobno = "", emailid = "", gstinno = "", cstno = "", msmeno = "", panno = "";
        int prowindex = (-1), mrowindex = (-1);
        /// <summary>
        /// roundtax and roundvalue are read from the first PCSNP_ROUNDOFF row in Load and stay 0 if
        /// that table is empty.
        /// </summary>
        double vat, vat1, vat2, rate, quantity, total, cessper, cessamt, value, caldiscount, calVAT1, calVAT2, gettt, nontax, calTaxAmt, calVAT, totquantity, tottaxamt, totnontaxamt, totsgst, totcgst, totigst, totamount, roundtax, roundvalue, settamount, values, getroundvalue, subtotal;
        int row, count = 1;

        /// <summary>
        /// Controls laid out for the form. PassParticularReference binds dgvITEM columns 1 to 21 by
        /// index, so their order matters.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DataGridView dgvITEM;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnDELETE;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.RadioButton rbtnNEW;
        private System.Windows.Forms.RadioButton rbtnMODIFY;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtREFERENCENO;
        private System.Windows.Forms.TextBox txtPURCOST;
        private System.Windows.Forms.ComboBox cmbTAX;
        private System.Windows.Forms.TextBox txtQUANTITY;
        private System.Windows.Forms.TextBox txtTOTQTY;
        private System.Windows.Forms.TextBox txtTAXAMT;
        private System.Windows.Forms.TextBox txtNONTAXAMT;
        private System.Windows.Forms.TextBox txtSGST;
        private System.Windows.Forms.TextBox txtCGST;
        private System.Windows.Forms.TextBox txtIGST;
        private System.Windows.Forms.TextBox txtGROSSAMOUNT;
        private System.Windows.Forms.PictureBox pbREFHELP;
        private System.Windows.Forms.TextBox txtROUNDOFF;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button btnADD;
        public System.Windows.Forms.TextBox txtSUPPLIERNAME;
        private System.Windows.Forms.TextBox txtAMOUNT;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.TextBox txtSUPPLIERID;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.Button btnLEDGER;
        public System.Windows.Forms.TextBox txtREMARK;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox chkISLEDGER;
        public System.Windows.Forms.TextBox txtPARTICULAR;
        private System.Windows.Forms.DataGridView dgvVehOwnerList;
        private System.Windows.Forms.DataGridView dgvMaterialList;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.TextBox txtHSNSAC;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbUOM;
        public System.Windows.Forms.DateTimePicker dateINVOICE;
        private System.Windows.Forms.DataGridViewImageColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column23;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column24;
        private System.Windows.Forms.PictureBox pbPRINT;
        private System.Windows.Forms.PictureBox pbSHOW;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.ComboBox cmbBILLTYPE;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox txtERREMARK;
        private System.Windows.Forms.Button btnPREVIEW;
        private System.Windows.Forms.DataGridView dgvSupplierList;
        private System.Windows.Forms.PictureBox pbPRESET;
        private System.Windows.Forms.TextBox txtINVRESTORE;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.PictureBox pbRESTORE;

        /// <summary>
        /// CreateConnection must run first so dlac.SqlCon has a connection string. con is a
        /// separate SqlConnection built from that string alone.
        /// </summary>
        public SALEENTRYTWO()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Stores the login credentials and user type. Load branches on gettype, so this must be
        /// called before the form loads. If it never is, gettype stays "" and the user is treated
        /// as non-admin.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }
        /// <summary>
        /// Public so another form can push a selected party id into the form.
        /// </summary>
        public void PassParticularSupp(string p)
        {
            txtSUPPLIERID.Text = p;
        }
        /// <summary>
        /// Public so another form can push a selected item name into txtPARTICULAR.
        /// </summary>
        public void PassParticularItem(string p)
        {
            txtPARTICULAR.Text = p;
        }
        /// <summary>
        /// Loads a saved SALE bill by number for the current session, firm and organization. It
        /// runs two queries with the same five keys: one for the line rows bound to the grid and
        /// one for the header fields. The header load also refreshes the party's state type and
        /// rebinds the tax list. Any failure is shown in a message box, and the connection is
        /// closed at the end.
        /// </summary>
        public void PassParticularReference(string p)
        {
            try
            {
                // The DataSource must be detached first, because a data-bound DataGridView refuses
                // Rows.Clear.
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();
                // Cleared so that a number with no saved header does not keep the previous bill's
                // uid.
                obuid = "";
                // Runs RECALCULATE on the now-empty grid before the new bill is loaded.
                RECALCULATE();
                txtREFERENCENO.Text = p;
                // One row per bill line, matched on number, type SALE, session, sub-firm and firm.
                string QST = "select TH_SNO,TH_PARTICULAR,TH_SACCODE,TH_MRP,TH_RATE,TH_QUANTITY,TH_UOM,TH_DISCPER,TH_DISCAMT,TH_GROSSAMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(QST, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SALE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dtPEDETAIL = new DataTable();
                da.Fill(dtPEDETAIL);
                if (dtPEDETAIL.Rows.Count > 0)
                {
                    // With auto-generation off, only the designed columns show. Columns 1 to 21
                    // are each named and bound to the field of the same name so later code can
                    // address cells by field name, and column 0 stays unbound. The grid must have
                    // at least 22 columns or indexing throws. If no rows match, the grid stays
                    // empty.
                    dgvITEM.AutoGenerateColumns = false;
                    dgvITEM.Columns[1].Name = "TH_SNO";
                    dgvITEM.Columns[1].DataPropertyName = "TH_SNO";
                    dgvITEM.Columns[2].Name = "TH_PARTICULAR";
                    dgvITEM.Columns[2].DataPropertyName = "TH_PARTICULAR";
                    dgvITEM.Columns[3].Name = "TH_SACCODE";
                    dgvITEM.Columns[3].DataPropertyName = "TH_SACCODE";
                    dgvITEM.Columns[4].Name = "TH_QUANTITY";
                    dgvITEM.Columns[4].DataPropertyName = "TH_QUANTITY";
                    dgvITEM.Columns[5].Name = "TH_UOM";
                    dgvITEM.Columns[5].DataPropertyName = "TH_UOM";
                    dgvITEM.Columns[6].Name = "TH_RATE";
                    dgvITEM.Columns[6].DataPropertyName = "TH_RATE";
                    dgvITEM.Columns[7].Name = "TH_DISCPER";
                    dgvITEM.Columns[7].DataPropertyName = "TH_DISCPER";
                    dgvITEM.Columns[8].Name = "TH_DISCAMT";
                    dgvITEM.Columns[8].DataPropertyName = "TH_DISCAMT";
                    dgvITEM.Columns[9].Name = "TH_GROSSAMOUNT";
                    dgvITEM.Columns[9].DataPropertyName = "TH_GROSSAMOUNT";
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
                    dgvITEM.DataSource = dtPEDETAIL;
                }
                // Header values repeat on every line, so distinct collapses them. If lines of one
                // bill differ in any of these columns, several rows come back and only Rows[0] is
                // read.
                string QRY = "select distinct TH_Prefix,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_Date,TH_ENTRYDATE,TH_ISLEDGER,TH_BillType,TH_Remark,TH_ERTripRemark,TH_Uid from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(QRY, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SALE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsPEINFO = new DataSet();
                da.Fill(dsPEINFO, "PCSNP_TRIPHISTORY");
                if (dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                {
                    seriesprefix = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Prefix"].ToString();
                    // The date passes through a string. A NULL TH_Date becomes "", which
                    // Convert.ToDateTime rejects, and the general catch then shows the message and
                    // skips the remaining header fields.
                    dateINVOICE.Value = Convert.ToDateTime(dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Date"].ToString());
                    cmbBILLTYPE.Text = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillType"].ToString();
                    // A NULL TH_ISLEDGER leaves the box unchecked.
                    chkISLEDGER.Checked = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ISLEDGER"] != DBNull.Value && Convert.ToBoolean(dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ISLEDGER"]);
                    txtREMARK.Text = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Remark"].ToString();
                    txtERREMARK.Text = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_ERTripRemark"].ToString();
                    // Keeps the loaded bill's uid. It stays "" when no header row matched.
                    obuid = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_Uid"].ToString();
                    txtSUPPLIERID.Text = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();
                    txtSUPPLIERNAME.Text = dsPEINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToName"].ToString();
                    // The party's state type decides which tax structures BINDTAX offers.
                    string QYROP = "select StateType from PCSNP_PARTYMASTER where PartyId=@PartyId";
                    da = new SqlDataAdapter(QYROP, con);
                    da.SelectCommand.Parameters.AddWithValue("@PartyId", txtSUPPLIERID.Text.Trim());
                    dsSTATETYPE = new DataSet();
                    da.Fill(dsSTATETYPE, "PCSNP_PARTYMASTER");
                    if (dsSTATETYPE.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                    {
                        // A blank StateType falls back to "INTRA". If the party id has no master
                        // row, statetype keeps whatever value it already had, possibly from a
                        // previously loaded bill.
                        statetype = (string.IsNullOrEmpty(dsSTATETYPE.Tables["PCSNP_PARTYMASTER"].Rows[0]["StateType"].ToString())) ? ("INTRA") : (dsSTATETYPE.Tables["PCSNP_PARTYMASTER"].Rows[0]["StateType"].ToString());
                    }
                    // Rebinds the tax list with the state type just found. This only happens when
                    // a header row exists.
                    BINDTAX();
                }
                // Runs RECALCULATE again once the grid holds the loaded lines.
                RECALCULATE();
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
        /// <summary>
        /// Collects the user context, settings and lists the form depends on. The order of these
        /// steps matters because later queries read values set by earlier ones. Any exception,
        /// including a bad Owner cast, stops the remaining steps and shows the message.
        /// </summary>
        private void SALEENTRYTWO_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with a LOGIN owner. Any other owner throws
                // InvalidCastException, which the general catch reports.
                LOGIN frm = (LOGIN)this.Owner;
                date = frm.label9.Text;
                userlevel = frm.lbluserlevel.Text;
                // Takes the text after "->" in the owner's title. For example, "LOGIN->NORTH
                // BRANCH" gives "NORTH BRANCH". With no "->", IndexOf returns -1, so the substring
                // starts at index 1 and drops only the first character.
                organization = frm.Text.Substring(frm.Text.IndexOf("->") + 2);
                session = frm.label13.Text;
                buid = frm.lbluid.Text;
                mname = Environment.MachineName;
                this.Text = "SALE BILL(DIRECT) ->" + organization;
                // Reads the SALEBILLFORMAT and KDISA keys of section SP from a fixed INI path. The
                // results replace the field defaults.
                IniFile ini = new IniFile("C:\\TMSOFTWAREREPORTS\\SETTING.ini");
                billformat = ini.IniReadValue("SP", "SALEBILLFORMAT");
                kdisa = ini.IniReadValue("SP", "KDISA");
                // Only the first row is used. If the table is empty, the round-off values and
                // types keep their defaults.
                string QRY = "select RoundOffTax,RoundOffValue,Tax_Type,Value_Type from PCSNP_ROUNDOFF";
                da = new SqlDataAdapter(QRY, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ROUNDOFF");
                if (ds.Tables["PCSNP_ROUNDOFF"].Rows.Count > 0)
                {
                    roundtax = Convert.ToDouble(ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["RoundOffTax"].ToString());
                    roundvalue = Convert.ToDouble(ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["RoundOffValue"].ToString());
                    taxtype = ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["Tax_Type"].ToString();
                    valuetype = ds.Tables["PCSNP_ROUNDOFF"].Rows[0]["Value_Type"].ToString();
                }
                // Binding sets SelectedIndex to -1, so the firm is chosen afterwards by text. The
                // firm with User_Level 'T' becomes the default.
                BINDCOMPANY();
                string QRG = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(QRG, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                // BINDTAX runs here with the default "INTRA" state type. GETREFERENCEBIND must
                // follow the firm selection because it sends cmbFIRM.Text as @SubFirm.
                BINDBILLTYPE();
                BINDTAX();
                BINDUOM();
                GETREFERENCEBIND();
                // Users whose type is neither "Admin" nor "T" take the date-sequence flag from
                // their permission row.
                if (!(gettype.Equals("Admin") || gettype.Equals("T")))
                {
                    string QRO = "select MenuName,IsActive,IsTrue from PCSNP_USERPERMISSION where UserId=@UserId and MenuName IN ('KEEP BILL DATE(SEQ)')";
                    da = new SqlDataAdapter(QRO, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", userid);
                    dtMENU = new DataTable();
                    da.Fill(dtMENU);
                    if (dtMENU.Rows.Count > 0)
                    {
                        foreach (DataRow var in dtMENU.AsEnumerable())
                        {
                            if (var["MenuName"].ToString().Equals("KEEP BILL DATE(SEQ)"))
                            {
                                // Boolean.Parse accepts only true/false text in any letter case.
                                // Any other value, including NULL read as "", throws and ends Load
                                // through the general catch. In this branch keepdateinseqadmin is
                                // left at its current value.
                                keepdateinseq = Boolean.Parse(var["IsTrue"].ToString());
                            }
                        }
                    }
                    else
                    {
                        keepdateinseq = false;
                        keepdateinseqadmin = false;
                    }
                }
                else
                {
                    keepdateinseq = false;
                    // Any KDISA value other than exactly "N" enables the admin flag. For example,
                    // "n" or a missing value read as "" gives true.
                    keepdateinseqadmin = (kdisa.Equals("N")) ? false : true;
                }
                // Size and place the three pop-up lists at run time, overriding their designed
                // layout.
                dgvVehOwnerList.Size = new System.Drawing.Size(875, 237);
                dgvVehOwnerList.Location = new System.Drawing.Point(6, 287);
                dgvSupplierList.Size = new System.Drawing.Size(1065, 420);
                dgvSupplierList.Location = new System.Drawing.Point(155, 141);
                dgvMaterialList.Size = new System.Drawing.Size(429, 192);
                dgvMaterialList.Location = new System.Drawing.Point(191, 287);
                ActiveControl = cmbFIRM;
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
        /// <summary>
        /// Fills the firm list from PCSNP_FIRM with nothing selected. If the table is empty, the
        /// existing DataSource is left untouched.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string QRY = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(QRY, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;
                }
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
        /// <summary>
        /// Lists the PCSNP_TYPEID names of type BILL and selects the first. An empty result leaves
        /// the list as it was.
        /// </summary>
        private void BINDBILLTYPE()
        {
            try
            {
                string QRY = "select TYPENAME from PCSNP_TYPEID WHERE TYPE=@TYPE";
                da = new SqlDataAdapter(QRY, con);
                da.SelectCommand.Parameters.AddWithValue("@TYPE", "BILL");
                dtBTYPE = new DataTable();
                da.Fill(dtBTYPE);
                if (dtBTYPE.Rows.Count > 0)
                {
                    cmbBILLTYPE.DataSource = dtBTYPE;
                    cmbBILLTYPE.DisplayMember = "TYPENAME";
                    cmbBILLTYPE.SelectedIndex = 0;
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
                con.Close();
            }
        }
        /// <summary>
        /// Lists the active tax structure codes for the current statetype plus those marked 'NE',
        /// in code order, and selects the first.
        /// </summary>
        private void BINDTAX()
        {
            try
            {
                // Cleared before the query, so the list is empty when no code matches rather than
                // keeping codes from the previous state type.
                cmbTAX.DataSource = null;
                string QRY = "select Tax_Structure_Code from PCSNP_TAXSTRUCTURE where Status='A-Active' and( STType=@STType or STType='NE') order by Tax_Structure_Code";
                da = new SqlDataAdapter(QRY, con);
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
                con.Close();
            }
        }

        /// <summary>
        /// Lists the active UOM codes with nothing selected, so the user must pick one. Errors are
        /// shown with their own captions.
        /// </summary>
        private void BINDUOM()
        {
            try
            {
                string QRY = "select UOM_Code from PCSNP_UOM where Status=@Status";
                da = new SqlDataAdapter(QRY, con);
                da.SelectCommand.Parameters.AddWithValue("@Status", "Active");
                ds = new DataSet();
                da.Fill(ds, "PCSNP_UOM");
                if (ds.Tables["PCSNP_UOM"].Rows.Count > 0)
                {
                    cmbUOM.DataSource = ds.Tables["PCSNP_UOM"];
                    cmbUOM.DisplayMember = "UOM_Code";
                    cmbUOM.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 317", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 321", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Opens the bill search only in modify mode. SEARCHFORM receives this form, the help key
        /// "Sale Profile(Two)", the session, the firm combo and the organization. It is shown
        /// modeless, so this method returns at once.
        /// </summary>
        private void pbREFHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                helptext = "Sale Profile(Two)";
                SEARCHFORM frm = new SEARCHFORM(this);
                frm.TXTPDATA(helptext, session, cmbFIRM, organization);
                frm.Owner = this;
                frm.Show();
            }
        }

        /// <summary>
        /// Lets through digits, control keys such as Backspace, and one decimal point. For example,
        /// with "12.5" in the box, a second '.' or a letter is dropped, while Backspace is kept.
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
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Uses the same key rule as the cost box: digits, control keys and a single '.'.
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
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Puts the product flagged PRODEF = 1 into txtPARTICULAR. If several products carry the
        /// flag, only the first returned row is used, and if none do, the text is left unchanged.
        /// </summary>
        private void DEFPARTICULARBIND()
        {
            try
            {
                string QRY = "select PRODUCTNAME from PCSNP_PRODUCTMASTER where PRODEF=@PRODEF";
                da = new SqlDataAdapter(QRY, con);
                da.SelectCommand.Parameters.AddWithValue("@PRODEF", 1);
                dsDEFPARTICULAR = new DataSet();
                da.Fill(dsDEFPARTICULAR, "PCSNP_PRODUCTMASTER");
                if (dsDEFPARTICULAR.Tables["PCSNP_PRODUCTMASTER"].Rows.Count > 0)
                {
                    txtPARTICULAR.Text = dsDEFPARTICULAR.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["PRODUCTNAME"].ToString();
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
                con.Close();
            }
        }

        /// <summary>
        /// Asks GETBILLSERIES for the current prefix and number of the Bill series in this session,
        /// sub-firm and firm. The two values come back through 30-character output parameters.
        /// </summary>
        private void GETREFERENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETBILLSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Bill");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                // ExecuteNonQuery needs an open connection, unlike Fill, which opens one itself.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // A NULL output becomes "" through ToString, which leaves the prefix and reference
                // number blank.
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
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
    }
}
