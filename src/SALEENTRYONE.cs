/*
 * Runs a sale entry form that reads and shows rows of type SALE from TELRONO_TRIPHISTORY. On load
 * it takes session, organization and user details from the owning LOGIN form and reads round-off
 * settings. It then fills the firm, tax-structure and work lists, the default particular and the
 * next reference number. In modify mode a search form is opened. PassParticularReference then
 * reloads a saved reference into the item grid and the header fields, and re-filters tax codes by
 * the party's state type. Every query shares the single connection con and the reused da and ds
 * fields, and each method closes con in its finally block. Load must run before
 * PassParticularReference, because session and organization are set there.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ClosedXML.Excel;
using System.Data;
using System.Drawing;
using Microsoft.Win32;
using System.Drawing.Printing;
using System.Speech.Synthesis;
using System.Windows.Forms.VisualStyles;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Management;
using iTextSharp.text.pdf;
using CrystalDecisions.Shared;
using System.Web.UI.WebControls;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class SALEENTRYONE : Form
    {
        /// <summary>
        /// The connection string comes from DataLAccess after CreateConnection, so dlac must be
        /// constructed (as a field initializer) before this runs. con is a separate SqlConnection
        /// that later queries open and close one at a time.
        /// </summary>
        public SALEENTRYONE()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        #region STORAGE VARIABLES
        /// <summary>
        /// Form-wide state shared between methods; strings default to "" and the few numeric-text
        /// fields default to "0".
        /// </summary>
        string date = "", userlevel = "", organization = "", session = "", buid = "", mname = "", taxtype = "", valuetype = "", taxon = "", tsn = "", taxon1 = "", stax = "", stax1 = "", cumtype = "", cumtype1 = "", Structaxtype = "", Structaxtype1 = "", taxod = "", particulartype = "", frmdt = "", todt = "", helptext = "", partyname = "", partycode = "",subvalue1 = "0",sdw = "",discper="0";
        /// <summary>
        /// statetype starts as "INTRA", so BINDTAX run from Load filters tax structures for INTRA
        /// until a party's own state type replaces it in PassParticularReference.
        /// </summary>
        string obuid = "", pvtype = "", statetype = "INTRA", seriesprefix = "", particularuom = "",userid="",password="",gettype="",kdisa="N";
        /// <summary>
        /// Running totals and round-off settings; roundtax, roundvalue, taxtype and valuetype are
        /// filled from the first TELRONO_ROUNDOFF row in Load.
        /// </summary>
        double vat = 0, vat1 = 0,vat2=0,rate = 0,quantity=0, total = 0, cessper = 0, cessamt = 0, value = 0,caldiscount=0,calVAT1=0,calVAT2=0,gettt=0,nontax=0,calTaxAmt=0,calVAT=0,totquantity=0,tottaxamt=0,totnontaxamt=0,totsgst=0,totcgst=0,totigst=0,totamount=0,roundtax=0,roundvalue=0,settamount=0,values=0,getroundvalue=0,subtotal=0;
        int row,prowindex=-1,count=1;
        /// <summary>
        /// Both flags are set only in Load, from the user-permission lookup or from the ini value
        /// read into kdisa.
        /// </summary>
        bool keepdateinseq = false,keepdateinseqadmin=false;
        DataLAccess dlac = new DataLAccess();
        ToolTip toolTip = new ToolTip();
        #endregion
        #region CONNCTIONVARIABLES
        /// <summary>
        /// One connection for all queries. SqlDataAdapter.Fill opens and closes a closed connection
        /// itself, while GETREFERENCEBIND opens it explicitly; the finally blocks close it again
        /// either way.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        /// <summary>
        /// da and ds are overwritten by each method that queries, so their contents are valid only
        /// until the next query runs.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt, dtPEDETAIL, dtMENU;
        DataSet ds, dsDEFPARTICULAR, dsPARTICULAR,dsPARTICULARDETAIL, dsTSN, dsETAX, dsTXN, dsFACTOR1, dsFACTOR2, dsPEINFO, dsSUPPLIERID, dsCMPINFO,dsSTATETYPE;
        #endregion
        #region CONTROLS
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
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
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtREFERENCENO;
        private System.Windows.Forms.DateTimePicker dateINVOICE;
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
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pbREFHELP;
        private System.Windows.Forms.TextBox txtROUNDOFF;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button btnADD;
        public System.Windows.Forms.TextBox txtSUPPLIERNAME;
        public System.Windows.Forms.TextBox txtINVOICENO;
        private System.Windows.Forms.TextBox txtAMOUNT;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox txtMRP;
        public System.Windows.Forms.TextBox txtSUPPLIERID;
        public System.Windows.Forms.TextBox txtVEHICLENO;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.CheckBox chkSAMEASREF;
        private System.Windows.Forms.Button btnLEDGER;
        public System.Windows.Forms.TextBox txtREMARK;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox chkISLEDGER;
        public System.Windows.Forms.TextBox txtPARTICULAR;
        private System.Windows.Forms.DateTimePicker dateINVENTRY;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.DataGridViewButtonColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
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
        private System.Windows.Forms.DataGridViewTextBoxColumn Column23;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column24;
        private System.Windows.Forms.Label label24;
        public System.Windows.Forms.TextBox txtERREMARK;
        private System.Windows.Forms.DataGridView dgvSupplierList;
        private System.Windows.Forms.DataGridView dgvVehOwnerList;
        private System.Windows.Forms.DataGridView dgvMaterialList;
        private System.Windows.Forms.PictureBox pbWorkHelp;
        private System.Windows.Forms.DataGridView dgvWORKMASTER;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        #endregion
        /// <summary>
        /// Stores the login values. It must be called before the form loads, because Load tests
        /// gettype: "Admin" or "T" skips the permission lookup, and any other value, including the
        /// empty default, triggers it.
        /// </summary>
        public void DATA(string uid,string pwd,string type)
        {
            userid = uid;
            password = pwd;
            gettype = type;
        }
        /// <summary>
        /// Setter used by other forms to push a chosen supplier id into this form; it only assigns
        /// the text.
        /// </summary>
        public void PassParticularSupp(string p)
        {
            txtSUPPLIERID.Text = p;
        }
        /// <summary>
        /// Setter for the vehicle number text, assigning the passed value as given.
        /// </summary>
        public void PassVehicleNo(string p)
        {
            txtVEHICLENO.Text = p;
        }
        /// <summary>
        /// Setter for the particular text, assigning the passed value as given.
        /// </summary>
        public void PassParticularItem(string p)
        {
            txtPARTICULAR.Text = p;
        }
        /// <summary>
        /// Loads a saved SALE reference in three steps: the line rows into dgvITEM, the header
        /// fields from the first distinct header row, then the party's state type. That state type
        /// decides which tax codes BINDTAX offers. All lookups are scoped by reference number,
        /// session, the selected sub-firm text and organization.
        /// </summary>
        public void PassParticularReference(string p)
        {
            try
            {
                // The grid is unbound and cleared, and obuid is reset before anything is read. If
                // the reference has no header row, no uid from an earlier load survives.
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();
                obuid = "";
                RECALCULATE();
                txtREFERENCENO.Text = p;
                string SELECT = "select TH_SNO,TH_VehicleNo,TH_PARTICULAR,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_GROSSAMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM,TH_ERTripRemark from TELRONO_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and [Session]=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(SELECT, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SALE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dtPEDETAIL = new DataTable();
                da.Fill(dtPEDETAIL);
                if (dtPEDETAIL.Rows.Count > 0)
                {
                    // With AutoGenerateColumns off, only the columns mapped here show data.
                    // Columns 1 to 23 are bound by position to the selected fields, and column 0
                    // is left unbound. Reordering the designer columns would put values under the
                    // wrong headers.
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
                    dgvITEM.Columns[22].Name = "TH_UOM";
                    dgvITEM.Columns[22].DataPropertyName = "TH_UOM";
                    dgvITEM.Columns[23].Name = "TH_ERTripRemark";
                    dgvITEM.Columns[23].DataPropertyName = "TH_ERTripRemark";
                    dgvITEM.DataSource = dtPEDETAIL;
                }
                // DISTINCT collapses line rows to header values. If lines of one reference differ
                // in any of these fields, several rows return and only the first is used.
                string SELECT1 = "select distinct TH_Prefix,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_Date,TH_ENTRYDATE,TH_ISLEDGER,TH_Remark,TH_Uid from TELRONO_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and [Session]=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(SELECT1, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SALE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsPEINFO = new DataSet();
                da.Fill(dsPEINFO, "TELRONO_TRIPHISTORY");
                if (dsPEINFO.Tables["TELRONO_TRIPHISTORY"].Rows.Count > 0)
                {
                    // seriesprefix is replaced by the stored prefix, overriding the one
                    // GETREFERENCEBIND read for a new entry.
                    seriesprefix = dsPEINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_Prefix"].ToString();
                    // The dates go through ToString and Convert.ToDateTime. A NULL date gives ""
                    // and throws FormatException, which the general catch shows, leaving the later
                    // header fields unset.
                    dateINVOICE.Value = Convert.ToDateTime(dsPEINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_Date"].ToString());
                    dateINVENTRY.Value = Convert.ToDateTime(dsPEINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_ENTRYDATE"].ToString());
                    txtINVOICENO.Text = dsPEINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_InwardInvoiceNo"].ToString();
                    // A NULL TH_ISLEDGER leaves the box unchecked.
                    chkISLEDGER.Checked = dsPEINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_ISLEDGER"] != DBNull.Value && Convert.ToBoolean(dsPEINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_ISLEDGER"]);
                    txtREMARK.Text = dsPEINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_Remark"].ToString();
                    // obuid keeps the saved record's TH_Uid and stays "" when no header row is
                    // found.
                    obuid =dsPEINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_Uid"].ToString();
                    txtSUPPLIERID.Text = dsPEINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();
                    txtSUPPLIERNAME.Text = dsPEINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_BillToName"].ToString();
                    // The party's StateType picks the tax filter. NULL or empty becomes "INTRA",
                    // and no matching party row leaves statetype at its previous value.
                    string SELECT2 = "select StateType from TELRONO_PARTYMASTER where PartyId=@PartyId";
                    da = new SqlDataAdapter(SELECT2, con);
                    da.SelectCommand.Parameters.AddWithValue("@PartyId", txtSUPPLIERID.Text.Trim());
                    dsSTATETYPE = new DataSet();
                    da.Fill(dsSTATETYPE, "TELRONO_PARTYMASTER");
                    if (dsSTATETYPE.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                    {
                        statetype = string.IsNullOrEmpty(dsSTATETYPE.Tables["TELRONO_PARTYMASTER"].Rows[0]["StateType"].ToString()) == true ? "INTRA" : dsSTATETYPE.Tables["TELRONO_PARTYMASTER"].Rows[0]["StateType"].ToString();
                    }
                    // Rebinding taxes here makes cmbTAX list only structures for the loaded
                    // party's state type (or 'NE').
                    BINDTAX();
                }
                // RECALCULATE runs a second time, now against the newly bound grid; the first call
                // ran on the cleared grid.
                RECALCULATE();
            }
            catch (SqlException SE)
            {
                MessageBox.Show(SE.Message);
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
        /// Owner must be the LOGIN form. Any other owner throws InvalidCastException, and a null
        /// owner throws at the first label read. Either way the catch shows the message and the
        /// rest of the setup is skipped.
        /// </summary>
        private void SALEENTRYONE_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN mdiform = (LOGIN)Owner;
                date = mdiform.label9.Text;
                userlevel = mdiform.lbluserlevel.Text;
                // Takes the text after "->" in the owner's caption: "TMS->ABC" gives IndexOf 3,
                // start 5, "ABC". Without "->", IndexOf is -1, so the substring starts at 1 and
                // drops only the first character.
                organization = mdiform.Text.Substring(mdiform.Text.IndexOf("->") + 2);
                session = mdiform.label13.Text;
                buid = mdiform.lbluid.Text;
                mname = Environment.MachineName;
                this.Text = "SALE ENTRY ->" + organization;
                // The ini value is read here but is only used in the Admin/T branch below.
                CLASS.IniFile MyIni = new CLASS.IniFile("C:\\TMSOFTWAREREPORTS\\SETTING.ini");
                kdisa = MyIni.IniReadValue("SP", "KDISA");
                dgvWORKMASTER.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dgvWORKMASTER.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
                string SELECT3 = "select RoundOffTax,RoundOffValue,Tax_Type,Value_Type from TELRONO_ROUNDOFF";
                da = new SqlDataAdapter(SELECT3, con);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ROUNDOFF");
                // Only the first TELRONO_ROUNDOFF row is used. With no rows, the round-off fields
                // keep their zero and empty defaults.
                if (ds.Tables["TELRONO_ROUNDOFF"].Rows.Count > 0)
                {
                    roundtax = Convert.ToDouble(ds.Tables["TELRONO_ROUNDOFF"].Rows[0]["RoundOffTax"].ToString());
                    roundvalue = Convert.ToDouble(ds.Tables["TELRONO_ROUNDOFF"].Rows[0]["RoundOffValue"].ToString());
                    taxtype = ds.Tables["TELRONO_ROUNDOFF"].Rows[0]["Tax_Type"].ToString();
                    valuetype = ds.Tables["TELRONO_ROUNDOFF"].Rows[0]["Value_Type"].ToString();
                }
                // The firm list must be bound and the default firm chosen before GETREFERENCEBIND,
                // which sends cmbFIRM.Text as the SubFirm parameter.
                BINDCOMPANY();
                string SELECT1 = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(SELECT1, con);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                // This runs with statetype still "INTRA", since no party has been loaded yet.
                BINDTAX();
                BINDWORKMASTER();
                DEFPARTICULARBIND();
                GETREFERENCEBIND();
                // Other users get keepdateinseq from the IsTrue column of their 'KEEP BILL
                // DATE(SEQ)' permission. bool.Parse accepts only true/false text, so any other
                // value throws into the general catch and skips the grid layout below.
                // keepdateinseqadmin is not changed in this branch.
                if (!gettype.Equals("Admin")&&!gettype.Equals("T"))
                {
                    string SELECT2 = "select MenuName,IsActive,IsTrue from TELRONO_USERPERMISSION where UserId=@UserId and MenuName IN ('KEEP BILL DATE(SEQ)')";
                    da = new SqlDataAdapter(SELECT2, con);
                    da.SelectCommand.Parameters.AddWithValue("@UserId", userid);
                    dtMENU = new DataTable();
                    da.Fill(dtMENU);
                    if (dtMENU.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtMENU.AsEnumerable())
                        {
                            if (dr["MenuName"].ToString().Equals("KEEP BILL DATE(SEQ)"))
                            { keepdateinseq = bool.Parse(dr["IsTrue"].ToString()); }
                        }
                    }
                    else
                    { keepdateinseq = false;keepdateinseqadmin = false; }
                }
                else
                {
                    // Admin and T users never use keepdateinseq. keepdateinseqadmin is true for
                    // any ini value other than exactly "N", so "n" or an empty value also gives
                    // true.
                    keepdateinseq = false;
                    keepdateinseqadmin = kdisa.Equals("N") ? false : true;
                }
                // The popup grids are sized and placed in code, overriding any designer layout,
                // once the lists above are bound.
                dgvVehOwnerList.Size = new System.Drawing.Size(875, 237);
                dgvVehOwnerList.Location = new System.Drawing.Point(6, 287);
                dgvSupplierList.Size = new System.Drawing.Size(910, 311);
                dgvSupplierList.Location = new System.Drawing.Point(155, 169);
                dgvMaterialList.Size = new System.Drawing.Size(429, 192);
                dgvMaterialList.Location = new System.Drawing.Point(191, 287);
                dgvWORKMASTER.Size = new System.Drawing.Size(441, 327);
                dgvWORKMASTER.Location = new System.Drawing.Point(440, 230);
                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException SE)
            {
                MessageBox.Show(SE.Message);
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
        /// Binds every TELRONO_FIRM name to cmbFIRM with no selection (index -1), so Load's
        /// cmbFIRM.Text assignment decides the shown firm. With no rows, the combo is left unbound.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string SELECT = "select Organization_Name from TELRONO_FIRM";
                da = new SqlDataAdapter(SELECT, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "TELRONO_FIRM");
                if (dsCMPINFO.Tables["TELRONO_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["TELRONO_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException SE)
            {
                MessageBox.Show(SE.Message.ToString());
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
        /// Shows the work list and moves focus to it; the grid is hidden again elsewhere.
        /// </summary>
        private void pbWorkHelp_Click(object sender, EventArgs e)
        {
            dgvWORKMASTER.Visible = true;
            this.ActiveControl = dgvWORKMASTER;
        }
        /// <summary>
        /// Drops the automatic selection of the first row after binding, so no work name appears
        /// chosen until the user picks one.
        /// </summary>
        private void dgvWORKMASTER_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvWORKMASTER.ClearSelection();
        }
        /// <summary>
        /// Lists active tax structure codes whose STType equals statetype or is 'NE', sorted by
        /// code, and selects the first. DataSource is cleared first, so with no matching rows the
        /// combo ends up empty, not showing the old list.
        /// </summary>
        private void BINDTAX()
        {
            try
            {
                cmbTAX.DataSource = null;
                string SELECT = "select Tax_Structure_Code from TELRONO_TAXSTRUCTURE where Status='A-Active' and( STType=@STType or STType='NE') order by Tax_Structure_Code";
                da = new SqlDataAdapter(SELECT, con);
                da.SelectCommand.Parameters.AddWithValue("@STType", statetype);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_TAXSTRUCTURE");
                if (ds.Tables["TELRONO_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    cmbTAX.DataSource = ds.Tables["TELRONO_TAXSTRUCTURE"];
                    cmbTAX.DisplayMember = "Tax_Structure_Code";
                    cmbTAX.SelectedIndex = 0;
                }
            }
            catch (SqlException SE)
            {
                MessageBox.Show(SE.Message.ToString());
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
        /// Fills the work list with active work names in WorkId order, bound to column 0 only. With
        /// no rows the grid stays unbound after being cleared.
        /// </summary>
        private void BINDWORKMASTER()
        {
            try
            {
                dgvWORKMASTER.DataSource = null;
                string SELECT = "select WorkName from TELRONO_WORKMASTER where WorkStatus='Active' order by WorkId";
                da = new SqlDataAdapter(SELECT, con);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    dgvWORKMASTER.AutoGenerateColumns = false;
                    dgvWORKMASTER.Columns[0].Name = "WorkName";
                    dgvWORKMASTER.Columns[0].DataPropertyName = "WorkName";
                    dgvWORKMASTER.DataSource = dt;
                }
            }
            catch (SqlException SE)
            {
                MessageBox.Show(SE.Message);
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
        /// Acts only in modify mode. The search form receives the help text "Sale Profile(One)",
        /// the session, the firm combo itself and the organization through its TXTPDATA delegate
        /// before it is shown modelessly, with this form as owner.
        /// </summary>
        private void pbREFHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                helptext = "Sale Profile(One)";
                SEARCHFORM frmsearchview = new SEARCHFORM(this);
                delPassPV PV = frmsearchview.TXTPDATA;
                PV(helptext, session, cmbFIRM, organization);
                frmsearchview.Owner = this;
                frmsearchview.Show();
            }
        }
        /// <summary>
        /// Allows only digits, control keys such as Backspace, and one decimal point: with "12.5"
        /// already typed, another '.' is rejected. Only keystrokes are filtered, so pasted text is
        /// not checked here.
        /// </summary>
        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtMRP.Text.Contains("."))
                { e.Handled = true; return; }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            { e.Handled = true; return; }
        }
        /// <summary>
        /// Same key filter as txtMRP: digits, control keys and a single decimal point.
        /// </summary>
        private void txtPURCOST_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPURCOST.Text.Contains("."))
                { e.Handled = true; return; }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            { e.Handled = true; return; }
        }
        /// <summary>
        /// Same key filter as txtMRP: digits, control keys and a single decimal point.
        /// </summary>
        private void txtQUANTITY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtQUANTITY.Text.Contains("."))
                { e.Handled = true; return; }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            { e.Handled = true; return; }
        }
        /// <summary>
        /// Puts the first product flagged PRODEF = 1 into txtPARTICULAR. With no flagged product
        /// the text is left unchanged.
        /// </summary>
        private void DEFPARTICULARBIND()
        {
            try
            {
                string SELECT = "select PRODUCTNAME from TELRONO_PRODUCTMASTER where PRODEF=@PRODEF";
                da = new SqlDataAdapter(SELECT, con);
                da.SelectCommand.Parameters.AddWithValue("@PRODEF", 1);
                dsDEFPARTICULAR = new DataSet();
                da.Fill(dsDEFPARTICULAR, "TELRONO_PRODUCTMASTER");
                if (dsDEFPARTICULAR.Tables["TELRONO_PRODUCTMASTER"].Rows.Count > 0)
                {
                    txtPARTICULAR.Text = dsDEFPARTICULAR.Tables["TELRONO_PRODUCTMASTER"].Rows[0]["PRODUCTNAME"].ToString();
                }
            }
            catch (SqlException SE)
            {
                MessageBox.Show(SE.Message.ToString());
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
        /// Calls GETSRREFERENCESERIES for 'SR Reference' in the current session, sub-firm and
        /// organization, and reads the prefix and next number from two 30-character output
        /// parameters. ExecuteNonQuery, unlike Fill, needs the connection opened first. A NULL
        /// output comes back as DBNull, whose ToString is "".
        /// </summary>
        private void GETREFERENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETSRREFERENCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "SR Reference");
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
                // Output values can only be read after the command has run; seriesprefix is kept
                // for later use, and the number is shown as the reference.
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtREFERENCENO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException SE)
            {
                MessageBox.Show(SE.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
