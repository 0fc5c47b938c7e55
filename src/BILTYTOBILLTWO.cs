/*
 * Windows Forms window that collects bilty or trip entries for a bill in the dgvBILL grid. A
 * caller hands one entry's values to PASSCTB or PASSOLDCTB. That method loads them into the entry
 * boxes and checks that the required boxes are filled. It then runs GetGST, GETCALCULATE and
 * RECALCULATE, and empties the boxes for the next entry. The constructor builds a SqlConnection
 * from the DataLAccess helper before creating the controls, DATA records the caller's user
 * details, and DGVCLEAR unbinds and empties the bill grid. Many fields hold settings as "Y"/"N"
 * text or numeric text and running amounts as doubles; thid ties the entry being added to the
 * calculation run.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Text;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOBILLTWO : Form
    {
        /// <summary>
        /// Created in the constructor from the DataLAccess connection string; constructing a
        /// SqlConnection does not open it.
        /// </summary>
        private SqlConnection con;
        private SqlCommand cmd;
        private SqlDataAdapter da;
        private DataSet ds = new DataSet();
        /// <summary>
        /// Each of these DataSets starts empty rather than null, so its Tables collection can be
        /// used without a null check.
        /// </summary>
        private DataSet dsSOURCE = new DataSet();
        private DataSet dsDESTINATION = new DataSet();
        private DataSet dsPARTICULAR = new DataSet();
        private DataSet dsCMPINFO = new DataSet();
        private DataSet dsSETTMODE = new DataSet();
        private DataSet dsFROMLOCATION = new DataSet();
        private DataSet dsTOLOCATION = new DataSet();
        private DataSet dsFPID = new DataSet();
        private DataSet dsTPID = new DataSet();
        private DataSet dsTSN = new DataSet();
        private DataSet dsETAX = new DataSet();
        private DataSet dsTXN = new DataSet();
        private DataSet dsFACTOR1 = new DataSet();
        private DataSet dsFACTOR2 = new DataSet();
        private DataSet dsBILLINFO = new DataSet();
        private DataSet dsbillto = new DataSet();
        private DataSet dspos = new DataSet();
        private DataSet dsSETTINFO = new DataSet();
        private DataSet dsBANKNAME = new DataSet();
        private DataSet dsTRIPTYPE = new DataSet();
        private DataSet dsDAYTRIP = new DataSet();
        private DataSet dsFUEL = new DataSet();
        private DataSet dsDEFOWNER = new DataSet();
        private DataSet dsEXCELGENTYPE = new DataSet();
        private DataSet dsVEHPROVIDERNAME = new DataSet();
        /// <summary>
        /// Id of the entry being added: PASSCTB stores the bilty id here and PASSOLDCTB its first
        /// argument. Both reset it to empty once the calculation run finishes; if a check fails it
        /// keeps the passed id.
        /// </summary>
        private string thid = "";
        private DataTable dt = new DataTable();
        private DataTable dtBILLDETAIL = new DataTable();
        private DataTable dtBILLSETTLE = new DataTable();
        private DataTable dtSD = new DataTable();
        /// <summary>
        /// The constructor calls CreateConnection on this object before it reads SqlCon.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        private string seriesprefix = "";
        /// <summary>
        /// Numeric settings kept as text, each starting at "0", so they have to be parsed before
        /// any arithmetic.
        /// </summary>
        private string triprate = "0";
        private string tripday = "0";
        private string triptype = "Trip";
        private string ctbtype = "FPARTY";
        private string sno = "";
        private string phno = "";
        private string mobno = "";
        private string emailid = "";
        private string gstinno = "";
        private string cstno = "";
        private string msmeno = "";
        private string panno = "";
        private string helptext = "";
        private string tooltipresult = "";
        /// <summary>
        /// Switches in this block are the strings "Y" and "N" rather than bool values, so
        /// comparisons must match the exact case.
        /// </summary>
        private string tripdateenb = "Y";
        private string subvalue1 = "0";
        private string discper = "0";
        private string defgst = "";
        private DataTable dtSource = new DataTable();
        private DataTable dtDestination = new DataTable();
        /// <summary>
        /// Unlike the other tables this one has no initializer and stays null until something
        /// assigns it.
        /// </summary>
        private DataTable dtMENU;
        private string billformat = "GA5-B1";
        private string cmpsettamt = "Y";
        private string billdate = "";
        private string billdateenb = "Y";
        private string billdatetop = "N";
        private string checkonesettmode = "N";
        /// <summary>
        /// Amounts held as text with two decimals, starting at "0.00".
        /// </summary>
        private string dramt = "0.00";
        private string cramt = "0.00";
        private string obuid = "";
        private string pvtype = "Creditor";
        private string statetype = "INTRA";
        private string passtype = "PARTY CTB";
        private string chequeinfo = "";
        private string bankinfo = "";
        private string dird = "4";
        /// <summary>
        /// bbvisblul and bbvisbdef gate which charges PASSCTB copies in. While they hold "N", the
        /// loading, unloading and AdBlue boxes get "0" whatever the caller passed.
        /// </summary>
        private string bbvisbfuel = "N";
        private string bbvisbcash = "N";
        private string bbvisblul = "N";
        private string bbvisbrst = "N";
        private string bbvisbdef = "N";
        private string fromwp = "";
        private string towp = "";
        private string vehproid = "";
        private string vehproname = "";
        /// <summary>
        /// Folder path ending in a backslash, so a file name can be joined to it by plain
        /// concatenation.
        /// </summary>
        private string billbiltypath = "C:\\TMSOFTWAREREPORTS\\";
        private string excelgenmethod = "INTEROP";
        private string checkviewbiltyinfo = "N";
        private string kdisa = "N";
        /// <summary>
        /// -1 stands for no row, since grid row indexes start at 0 and can never be negative.
        /// </summary>
        private int prowindex = -1;
        private int settrowindex = -1;
        private int count = 1;
        private bool printimage = false;
        private bool isFuelAct = false;
        private bool isDiscAct = false;
        private bool deleteoutwardbillbilty = false;
        private bool deleteoutwardbill = false;
        private bool selfvehiclemark = false;
        private bool generateexcelbiltybill = false;
        private bool viewbillbiltyinfo = false;
        private bool keepdateinseq = false;
        private bool keepdateinseqadmin = false;
        /// <summary>
        /// Both default to two decimal places.
        /// </summary>
        private int alloweddecimalw = 2;
        private int alloweddecimalr = 2;
        private string userid;
        private string password;
        private string gettype;
        private string vehicleno;
        private string fromdate;
        private string todate;
        private string bheader;
        private string bfooter;
        private string otherinfo;
        private string imagepath;
        private string session;
        private string thdate;
        private string date;
        private string tripdate;
        private string taxon;
        private string tsn;
        private string taxon1;
        private string stax;
        private string stax1;
        private string cumtype;
        private string cumtype1;
        private string Structaxtype;
        private string Structaxtype1;
        private string taxod;
        private string taxtype;
        private string valuetype;
        private string userlevel;
        private string organization;
        private string buid;
        private string mname;
        private string getcdr;
        private string getccr;
        private string frmdt;
        private string todt;
        private string partyname;
        private string partycode;
        private string sdw;
        /// <summary>
        /// Rates and running amounts as doubles, all starting at zero.
        /// </summary>
        private double vat = 0.0;
        private double vat1 = 0.0;
        private double vat2 = 0.0;
        private double rate = 0.0;
        private double quantity = 0.0;
        private double cft = 0.0;
        private double totalcft = 0.0;
        private double total = 0.0;
        private double cessper = 0.0;
        private double cessamt = 0.0;
        private double value = 0.0;
        private double caldiscount = 0.0;
        private double calVAT1 = 0.0;
        private double calVAT2 = 0.0;
        private double gettt = 0.0;
        private double nontax = 0.0;
        private double calTaxAmt = 0.0;
        private double calVAT = 0.0;
        private double totquantity = 0.0;
        private double tottaxamt = 0.0;
        private double totnontaxamt = 0.0;
        private double totsgst = 0.0;
        private double totcgst = 0.0;
        private double totigst = 0.0;
        private double totamount = 0.0;
        private double roundtax = 0.0;
        private double roundvalue = 0.0;
        private double settamount = 0.0;
        private double values = 0.0;
        private double getroundvalue = 0.0;
        private double subtotal = 0.0;
        private double trAmt = 0.0;
        private double tbAmt = 0.0;
        private double rndoffatertds = 0.0;
        private double calnetamount = 0.0;
        private double subtotalaftertds = 0.0;
        private double subtotalafterfuel = 0.0;
        private double gettotloading = 0.0;
        private double gettotunloading = 0.0;
        private double gettotadblue = 0.0;
        private double gettotdiesel = 0.0;
        private double gettotcash = 0.0;
        private int row;
        private int rowSETT;
        private int id;
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private PictureBox pbBILLHELP;
        private PictureBox pbVEHICLECTB;
        private PictureBox pbVEHICLEHELP;
        private PictureBox pbBILLTOHELP;
        private PictureBox pbPSHELP;
        private PictureBox pbREFERSH;
        private Button btnVEHCILECTB;
        private Button btnTPCTB;
        private Label label42;
        private RadioButton rbtnMODIFY;
        private RadioButton rbtnNEW;
        private Label label2;
        public DateTimePicker dateBill;
        public TextBox txtVEHICLENO;
        private Label label1;
        private Label label7;
        public TextBox txtBILLTONAME;
        public TextBox txtTAREWEIGHT;
        private Label label5;
        private Label label6;
        public TextBox txtRATE;
        public TextBox txtNETWEIGHT;
        private Label label11;
        private DataGridView dgvBILL;
        private ComboBox cmbTAX;
        private Label label12;
        private TextBox txtROUNDOFF;
        private Label label23;
        private TextBox txtGROSSAMOUNT;
        private TextBox txtIGST;
        private TextBox txtCGST;
        private TextBox txtSGST;
        private TextBox txtNONTAXAMT;
        private TextBox txtTAXAMT;
        private TextBox txtTOTQTY;
        private Label label18;
        private Label label17;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label label20;
        private Label label24;
        private Button btnSETTADD;
        private Label label21;
        private Label label22;
        private ComboBox cmbSETTMODE;
        private TextBox txtSETTAMOUNT;
        private DataGridView dgvSETTMODE;
        private Button btnCLOSE;
        private Button btnDELETE;
        private Button btnRESET;
        private Button btnSAVE;
        public TextBox txtINVOICENO;
        protected TextBox txtBILLTOID;
        private PictureBox pbSHOW;
        private PictureBox pbPRINT;
        private Button btnBH;
        private Button btnBILTYCTB;
        public Button btnADD;
        private Label label25;
        public TextBox txtGROSSWEIGHT;
        private Label label27;
        private ComboBox cmbFIRM;
        private Panel panel1;
        private Label label28;
        private Label label29;
        public DateTimePicker dateCHEQUE;
        private TextBox txtCHEQUE;
        private Label lblBankId;
        private Label label30;
        private PictureBox pbBANKHELP;
        private Label label31;
        private DataGridViewButtonColumn dataGridViewButtonColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn Column27;
        private DataGridViewTextBoxColumn Column28;
        private DataGridViewTextBoxColumn Column29;
        private DataGridViewTextBoxColumn Column30;
        private DataGridViewTextBoxColumn Column31;
        public TextBox txtBANKNAME;
        public TextBox txtSETTREMARK;
        private Button btnLEDGER;
        private Label label32;
        private TextBox txtTDSPER;
        private Label label33;
        private CheckBox chkISTDS;
        private TextBox txtTDSAMT;
        private TextBox txtNETAMOUNT;
        private Label label34;
        private CheckBox chkENABLED;
        private CheckBox chkISFUEL;
        private TextBox txtISFUELP;
        private Label label36;
        public ComboBox cmbENTRYTYPE;
        private TextBox txtTOTDISCOUNT;
        private Label label37;
        private TextBox txtISFUELI;
        private CheckBox chkISDISCOUNT;
        private Panel panel2;
        private TextBox txtSOURCEID;
        public TextBox txtSOURCENAME;
        private TextBox txtDESTINATIONID;
        public TextBox txtDESTINATIONNAME;
        private Label label3;
        private Label label4;
        public DateTimePicker dateBilty;
        private Label label9;
        private Label label10;
        private ComboBox cmbBILLEDTYPE;
        public TextBox txtBILTYNO;
        public TextBox txtHSN;
        private Label label8;
        private Button btnPREVIEW;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        public TextBox txtMATERIAL;
        private Label label19;
        public TextBox txtINVPREFIX;
        private ComboBox cmbHAULTINGAL;
        private ComboBox cmbOTHCHGAL;
        private Label label26;
        private TextBox txtHAULTING;
        private TextBox txtOTHCHG;
        private Label label35;
        private TextBox txtEXTRALABEL3;
        private ComboBox cmbEXTRAAL;
        private TextBox txtEXTRA;
        private TextBox txtEXTRALABEL1;
        private TextBox txtEXTRALABEL2;
        public TextBox txtDieselAmt;
        private Label label38;
        private CheckBox chkAdjFuel;
        private Label label39;
        public ComboBox cmbBILLFORMAT;
        private ToolStripButton toolStripExcel;
        private GroupBox grpSETTINFO;
        private Label label40;
        public TextBox txtDESCRIPTION;
        private CheckBox chkAdjCash;
        public TextBox txtDriverCash;
        private Label label41;
        public TextBox txtLOADINGCHG;
        private Label label43;
        private Label label44;
        public TextBox txtUNLOADINGCHG;
        private Label label45;
        private TextBox txtRSTNO;
        private Label label46;
        public TextBox txtADBLUE;
        private TextBox txtMOIST;
        private Label label47;
        private DataGridView dgvVehOwnerList;
        private DataGridView dgvSourceList;
        private DataGridView dgvDestinationList;
        private DataGridView dgvBillToList;
        /// <summary>
        /// Shared by the checks in PASSCTB and PASSOLDCTB. Each failed check sets its title to
        /// "EMPTY" and shows the message beside the box at fault.
        /// </summary>
        private ToolTip toolTip = new ToolTip();
        private DataGridView dgvMaterialList;
        private DataGridViewImageColumn Column22;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column35;
        private DataGridViewTextBoxColumn Column34;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column26;
        private DataGridViewTextBoxColumn Column36;
        private DataGridViewTextBoxColumn Column33;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column24;
        private DataGridViewTextBoxColumn Column25;
        private DataGridViewTextBoxColumn Column47;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn Column16;
        private DataGridViewTextBoxColumn Column17;
        private DataGridViewTextBoxColumn Column18;
        private DataGridViewTextBoxColumn Column19;
        private DataGridViewTextBoxColumn Column20;
        private DataGridViewTextBoxColumn Column21;
        private DataGridViewTextBoxColumn Column23;
        private DataGridViewTextBoxColumn Column32;
        private DataGridViewTextBoxColumn Column37;
        private DataGridViewCheckBoxColumn Column38;
        private DataGridViewTextBoxColumn Column39;
        private DataGridViewCheckBoxColumn Column40;
        private DataGridViewTextBoxColumn Column41;
        private DataGridViewTextBoxColumn Column42;
        private DataGridViewTextBoxColumn Column43;
        private DataGridViewTextBoxColumn Column44;
        private DataGridViewTextBoxColumn Column45;
        private DataGridViewTextBoxColumn Column46;

        /// <summary>
        /// Order matters here: CreateConnection runs before SqlCon is read, and the connection is
        /// built before InitializeComponent creates the controls. The connection is only
        /// constructed here, not opened.
        /// </summary>
        public BILTYTOBILLTWO()
        {
            dlac.CreateConnection();
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
        }
        /// <summary>
        /// Only assigns the three fields; it touches no control and no database, so calling it does
        /// not depend on the form's state.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            this.userid = uid;
            this.password = pwd;
            this.gettype = type;
        }

        /// <summary>
        /// Loads one trip-style entry into the entry boxes and adds it through the same steps as
        /// PASSCTB. The boxes are reused for other meanings: txtGROSSWEIGHT receives the sac
        /// argument and txtTAREWEIGHT the day count, so the days check below reads txtTAREWEIGHT.
        /// The floc, tloc and type arguments are not used here.
        /// </summary>
        public void PASSOLDCTB(string thpumpprid, string vehno, string floc, string tloc, string material, string day, string type, string rate, string sac, string tax)
        {
            thid = thpumpprid;
            txtVEHICLENO.Text = vehno;
            txtMATERIAL.Text = material;
            txtGROSSWEIGHT.Text = sac;
            txtTAREWEIGHT.Text = day;
            // Only null or empty falls back to "0". Example: rate null gives "0" and rate "1200"
            // stays "1200". A rate of "  " is kept as is, then fails the trimmed check below.
            txtRATE.Text = string.IsNullOrEmpty(rate) ? "0" : rate;
            // Tax falls back to "NT" when none is passed.
            cmbTAX.Text = string.IsNullOrEmpty(tax) ? "NT" : tax;

            // Checks run in this order and stop at the first failure. On failure nothing is
            // cleared, so the passed values and thid stay in place for the user to correct. The
            // bill number check applies only in modify mode and shows a message box; the others
            // show a tooltip on the box and move focus to it.
            if ((string.IsNullOrEmpty(txtINVOICENO.Text.Trim())) && rbtnMODIFY.Checked)
            {
                MessageBox.Show("BILL NO. SHOULDN'T EMPTY"); return;
            }
            else if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            { toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("VEHICLE NO. SHOULDN'T EMPTY", txtVEHICLENO); txtVEHICLENO.Focus(); return; }
            else if (string.IsNullOrEmpty(txtTAREWEIGHT.Text.Trim()))
            { toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("DAYS/TRIP SHOULDN'T EMPTY", txtTAREWEIGHT); txtTAREWEIGHT.Focus(); return; }
            else if (string.IsNullOrEmpty(txtRATE.Text.Trim()))
            { toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("RATE DAYS/TRIP SHOULDN'T EMPTY", txtRATE); txtRATE.Focus(); return; }
            else
            {
                // gstFailed is read right after GetGST. When it is true the entry stops here,
                // before GETCALCULATE, with the boxes still filled.
                GetGST();
                if (gstFailed) { MessageBox.Show("TAX STRUCTURE COULDN'T BE READ"); return; }
                // GETCALCULATE runs before RECALCULATE. The boxes and thid are cleared only after
                // both, so each of them sees this entry's values.
                GETCALCULATE();
                RECALCULATE();

                // Clearing the grid selection and emptying the boxes readies the form for the next
                // entry. Resetting thid keeps the next call from starting with a stale id.
                dgvBILL.ClearSelection();
                txtBILTYNO.Text = "";
                txtVEHICLENO.Text = "";
                txtMATERIAL.Text = "";
                txtHSN.Text = "";
                txtGROSSWEIGHT.Text = "";
                txtTAREWEIGHT.Text = "";
                txtMOIST.Text = "";
                txtNETWEIGHT.Text = "";
                txtRATE.Text = "";
                thid = "";
                // Focus goes to the bilty number box, although this method never fills it.
                txtBILTYNO.Focus();
            }
        }
        /// <summary>
        /// Loads one bilty's values into the entry boxes, validates them, and, if all checks pass,
        /// runs the tax and calculation steps and then empties the boxes. Every argument arrives as
        /// a string. Flags are compared with the exact text "True", so "true" or "1" count as
        /// false. Empty numeric strings become "0" on the way in.
        /// </summary>
        public void PASSCTB(string biltyid, string biltydate, string biltyno, string vehno, string sourceid, string sourcename, string destinationid, string destinationame, string material, string grwt, string tarewt, string moistper, string netwt, string billrate, string rstno, string fuelamt, string adbluedefamt, string drivercash, string loadingrate, string loadingamt, string unloadingrate, string unloadingamt, string billedtype, string hsnsac, string tax, string adjfuel, string adjcash, string adjload, string adjunload, string adjadblue, string getfromwp, string gettowp)
        {
            thid = biltyid;
            dateBilty.Text = biltydate;
            txtBILTYNO.Text = biltyno;
            txtVEHICLENO.Text = vehno;
            txtSOURCEID.Text = sourceid;
            txtSOURCENAME.Text = sourcename;
            txtDESTINATIONID.Text = destinationid;
            txtDESTINATIONNAME.Text = destinationame;
            txtMATERIAL.Text = material;
            txtHSN.Text = hsnsac;
            // Because empty weights and rate become "0" here, the emptiness checks below trip only
            // on whitespace-only input such as " ", which is neither null nor empty but trims to
            // empty.
            txtGROSSWEIGHT.Text = string.IsNullOrEmpty(grwt) ? "0" : grwt;
            txtTAREWEIGHT.Text = string.IsNullOrEmpty(tarewt) ? "0" : tarewt;
            txtMOIST.Text = string.IsNullOrEmpty(moistper) ? "0" : moistper;
            txtNETWEIGHT.Text = string.IsNullOrEmpty(netwt) ? "0" : netwt;
            txtRATE.Text = string.IsNullOrEmpty(billrate) ? "0" : billrate;
            txtRSTNO.Text = rstno;
            // The fuel amount is copied regardless of adjfuel, which only sets chkAdjFuel. Driver
            // cash below works the same way with chkAdjCash.
            txtDieselAmt.Text = string.IsNullOrEmpty(fuelamt) ? "0" : fuelamt;
            // Three gates in turn: bbvisbdef must be "Y", adjadblue must be "True", then an empty
            // amount becomes "0". Example: "Y", "True", "150" gives "150"; "Y", "False", "150"
            // gives "0"; "N" gives "0" regardless of the rest.
            txtADBLUE.Text = (bbvisbdef == "Y") ? ((adjadblue == "True") ? (string.IsNullOrEmpty(adbluedefamt) ? "0" : adbluedefamt) : "0") : "0";
            txtDriverCash.Text = string.IsNullOrEmpty(drivercash) ? "0" : drivercash;
            // Loading and unloading share the bbvisblul gate but have their own adjload and
            // adjunload flags, so one can be copied while the other is "0". The loadingrate and
            // unloadingrate arguments are not used.
            txtLOADINGCHG.Text = (bbvisblul == "Y") ? ((adjload == "True") ? (string.IsNullOrEmpty(loadingamt) ? "0" : loadingamt) : "0") : "0";
            txtUNLOADINGCHG.Text = (bbvisblul == "Y") ? ((adjunload == "True") ? (string.IsNullOrEmpty(unloadingamt) ? "0" : unloadingamt) : "0") : "0";
            cmbTAX.Text = string.IsNullOrEmpty(tax) ? "NT" : tax;
            cmbBILLEDTYPE.Text = billedtype;
            chkAdjFuel.Checked = (adjfuel == "True") ? true : false;
            chkAdjCash.Checked = (adjcash == "True") ? true : false;
            // fromwp and towp are kept in fields, not boxes, and unlike the boxes they are not
            // cleared after the entry is added.
            fromwp = getfromwp;
            towp = gettowp;

            // The checks stop at the first failure and leave every box, checkbox and thid as set
            // above. The invoice check applies only in modify mode and uses a message box; the
            // rest use a tooltip and focus. Source, destination, material and HSN are not checked.
            if ((string.IsNullOrEmpty(txtINVOICENO.Text.Trim())) && rbtnMODIFY.Checked)
            {
                MessageBox.Show("INVOICE NO. SHOULDN'T EMPTY"); return;
            }
            else if (string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
            { toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("BILTY NO. SHOULDN'T EMPTY", txtBILTYNO); txtBILTYNO.Focus(); return; }
            else if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            { toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("VEHICLE NO. SHOULDN'T EMPTY", txtVEHICLENO); txtVEHICLENO.Focus(); return; }
            else if (string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()))
            { toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("LR WEIGHT SHOULDN'T EMPTY", txtGROSSWEIGHT); txtGROSSWEIGHT.Focus(); return; }
            else if (string.IsNullOrEmpty(txtTAREWEIGHT.Text.Trim()))
            { toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("RECEIVED WEIGHT SHOULDN'T EMPTY", txtTAREWEIGHT); txtTAREWEIGHT.Focus(); return; }
            else if (string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()))
            { toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("BILL WEIGHT SHOULDN'T EMPTY", txtNETWEIGHT); txtNETWEIGHT.Focus(); return; }
            else if (string.IsNullOrEmpty(txtRATE.Text.Trim()))
            { toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("BILL RATE SHOULDN'T EMPTY", txtRATE); txtRATE.Focus(); return; }
            else
            {
                // When gstFailed is true after GetGST, the entry stops before any calculation and
                // the boxes stay filled for correction.
                GetGST();
                if (gstFailed) { MessageBox.Show("TAX STRUCTURE COULDN'T BE READ"); return; }
                // Both calculation steps run while the boxes and thid still hold this bilty; the
                // clearing comes only after them.
                GETCALCULATE();
                RECALCULATE();

                // Clears the boxes filled above and unticks both adjustment checkboxes. dateBilty,
                // cmbTAX and cmbBILLEDTYPE keep this entry's values, which the next entry then
                // starts with.
                dgvBILL.ClearSelection();
                txtSOURCEID.Text = "";
                txtSOURCENAME.Text = "";
                txtDESTINATIONID.Text = "";
                txtDESTINATIONNAME.Text = "";
                txtBILTYNO.Text = "";
                txtVEHICLENO.Text = "";
                txtMATERIAL.Text = "";
                txtHSN.Text = "";
                txtGROSSWEIGHT.Text = "";
                txtTAREWEIGHT.Text = "";
                txtMOIST.Text = "";
                txtNETWEIGHT.Text = "";
                txtRATE.Text = "";
                txtRSTNO.Text = "";
                txtLOADINGCHG.Text = "";
                txtUNLOADINGCHG.Text = "";
                txtADBLUE.Text = "";
                txtDieselAmt.Text = "";
                chkAdjFuel.Checked = false;
                txtDriverCash.Text = "";
                chkAdjCash.Checked = false;                
                thid = "";
                // Focus goes to the source id box, the first one cleared.
                txtSOURCEID.Focus();
            }            
        }
        /// <summary>
        /// DataSource is set to null first because Rows.Clear on a data-bound DataGridView throws
        /// InvalidOperationException. Once the grid is unbound, Rows.Clear removes any rows that
        /// were added directly.
        /// </summary>
        public void DGVCLEAR()
        {
            dgvBILL.DataSource = null;
            dgvBILL.Rows.Clear();
        }
    }
}
