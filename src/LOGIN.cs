/*
 * Declares the state of a Windows Forms form class: SQL Server access objects, a stopwatch, one
 * reference slot per other form type, a long run of boolean flags, string values, and the
 * controls, menu items and timer the form is built from. None of these fields has an initializer,
 * so every reference starts null and every bool starts false until something assigns it. A small
 * set of fields is public: label9 to label13, lbluid, lbluserlevel, panel2, pnlLeft, pnlRight and
 * menuStrip1. Any code holding a reference to the form can reach those directly, while every other
 * field is visible only inside the class. The class also exposes the Win32 SetForegroundWindow
 * call as a public static method that any caller can use.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Speech.Synthesis;
using System.Windows.Forms;
using Size = System.Drawing.Size;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class LOGIN : Form
    {
        /// <summary>
        /// Starts null. A SqlConnection must be open before a command on it executes directly, and
        /// it keeps a pooled server connection until it is closed or disposed.
        /// </summary>
        private SqlConnection mscon;

        /// <summary>
        /// Both command fields start null. A SqlCommand runs against the connection in its
        /// Connection property, which must already be open when the command is executed directly.
        /// When the command serves as an adapter's SelectCommand, Fill opens a closed connection
        /// and closes it again afterwards.
        /// </summary>
        private SqlCommand cmd;

        private SqlCommand gcmd;

        private SqlDataAdapter da;

        /// <summary>
        /// A SqlDataAdapter fills a DataSet or DataTable from its SelectCommand. When the target
        /// table already exists and has no primary key, Fill appends the new rows instead of
        /// replacing the old ones. Reusing the same DataSet across fills without clearing it
        /// therefore grows the table with duplicate rows.
        /// </summary>
        private SqlDataAdapter daOUID;

        private SqlDataAdapter msda;

        private DataSet ds;

        /// <summary>
        /// A DataSet holds its tables by name. A Fill call with no table name puts the first result
        /// set in a table called "Table", then "Table1", "Table2" and so on for any further result
        /// sets from the same command.
        /// </summary>
        private DataSet dsOLICENSE;

        private DataSet dsOUID;

        private DataSet dsDEFFORM;

        private DataSet dsCUSTOMMSG;

        private DataTable dt;

        /// <summary>
        /// A DataTable keeps its rows in memory, detached from the server. Edits to it change
        /// nothing in the database unless they are written back through an adapter's Update with
        /// matching insert, update or delete commands.
        /// </summary>
        private DataTable dtMENU;

        private DataTable msdt;

        /// <summary>
        /// Starts null. An instance created with new Stopwatch() sits stopped at zero until Start
        /// is called, whereas Stopwatch.StartNew returns one already running. Elapsed keeps adding
        /// up across Stop and Start until Reset or Restart.
        /// </summary>
        private Stopwatch sw;

        /// <summary>
        /// Each form-typed field from here down holds at most one instance of its form type and
        /// starts null. A modeless form that has been shown and then closed is disposed but is
        /// still referenced by its field. A null check alone cannot tell whether the instance can
        /// be shown again: calling Show on it throws ObjectDisposedException, so IsDisposed has to
        /// be checked as well.
        /// </summary>
        private COMPANYMODIFICATION cOMPANYMODIFICATION;

        private CREATEFIRM cREATEFIRM;

        private CREATEUSER cREATEUSER;

        private USERPERMISSIONONE uSERPERMISSIONONE;

        private USERPERMISSIONTWO uSERPERMISSIONTWO;

        private CHANGEPASSWORD cHANGEPASSWORD;

        private DATABASEBACKUP dATABASEBACKUP;

        private DEFAULTFORM dEFAULTFORM;

        private DISPLAYFORMMASTER dISPLAYFORMMASTER;

        private BILLFORMATCONFIG bILLFORMATCONFIG;

        private CUSTOMMESSAGECONFIG cUSTOMMESSAGECONFIG;

        private TRANSACTIONTYPE tRANSACTIONTYPE;

        private OperationalLogDetail operationalLogDetail;

        private ALLOWEDFIRM aLLOWEDFIRM;

        private TRANSFEROPNBALANCE tRANSFEROPNBALANCE;

        private PreTransactionType preTransactionType;

        private CREATEALTERQUERY cREATEALTERQUERY;

        private CREATEDELETESESSION cREATEDELETESESSION;

        private ADDFORM aDDFORM;

        private CREATEMATERIAL cREATEMATERIAL;

        private PARTICULARMASTER pARTICULARMASTER;

        private CREATEROUTE cREATEROUTE;

        private CREATEGROUP cREATEGROUP;

        private PERMITMASTER pERMITMASTER;

        private SETHEADERFOOTER sETHEADERFOOTER;

        private VEHICLEMASTERONE vEHICLEMASTERONE;

        private VEHICLEMASTERTWO vEHICLEMASTERTWO;

        private PARTYMASTER pARTYMASTER;

        private FUELMASTER fUELMASTER;

        private EMPLOYEEMASTER eMPLOYEEMASTER;

        private BANKMASTER bANKMASTER;

        private UOMMASTER uOMMASTER;

        private OTHERMASTER oTHERMASTER;

        private DAYBOOKHEADMASTER dAYBOOKHEADMASTER;

        private TAXCODESETUP tAXCODESETUP;

        private TAXSTRUCTURE tAXSTRUCTURE;

        private SETTLEMENTMODEMASTER sETTLEMENTMODEMASTER;

        private SALARYDEDUCTTIONCONFIGURE sALARYDEDUCTTIONCONFIGURE;

        private CONFIGUREEMPLOYEESALARY cONFIGUREEMPLOYEESALARY;

        private NAMEOFWORKMASTER nAMEOFWORKMASTER;

        private BILTYFORMONE bILTYFORMONE;

        private BILTYFORMTWO bILTYFORMTWO;

        private BILTYFORMTHREE bILTYFORMTHREE;

        private BILTYFORMFOUR bILTYFORMFOUR;

        private BILTYFORMFIVE bILTYFORMFIVE;

        private BILTYFORMSIX bILTYFORMSIX;

        private BULKBILTYFORMONE bULKBILTYFORMONE;

        private BULKBILTYFORMTWO bULKBILTYFORMTWO;

        private BULKBILTYFORMTHREE bULKBILTYFORMTHREE;

        private INWARDBILTYFORMONE iNWARDBILTYFORMONE;

        private BILTYTOBILLONE bILTYTOBILLONE;

        private BILTYTOBILLTWO bILTYTOBILLTWO;

        private BILTYTOINWARDONE bILTYTOINWARDONE;

        private BILTYTOINWARDTWO bILTYTOINWARDTWO;

        private SALEENTRYONE sALEENTRYONE;

        private SALEENTRYTWO sALEENTRYTWO;

        private PURCHASEENTRYONE pURCHASEENTRYONE;

        private PURCHASEENTRYTWO pURCHASEENTRYTWO;

        private ISSUEINVOICEONE iSSUEINVOICEONE;

        private ISSUEINVOICETWO iSSUEINVOICETWO;

        private CREDITNOTEENTRY cREDITNOTEENTRY;

        private DEBITNOTEENTRY dEBITNOTEENTRY;

        private DAYBOOKMANAGEMENT dAYBOOKMANAGEMENT;

        private RECEIPTVOUCHERONE rECEIPTVOUCHERONE;

        private RECEIPTVOUCHERTWO rECEIPTVOUCHERTWO;

        private PAYMENTVOUCHERONE pAYMENTVOUCHERONE;

        private PAYMENTVOUCHERTWO pAYMENTVOUCHERTWO;

        private JOURNALVOUCHERENTRYONE jOURNALVOUCHERENTRYONE;

        private JOURNALVOUCHERENTRYTWO jOURNALVOUCHERENTRYTWO;

        private GENERALENTRY gENERALENTRY;

        private VEHICLEMAINTENANCEONE vEHICLEMAINTENANCEONE;

        private VEHICLEMAINTENANCETWO vEHICLEMAINTENANCETWO;

        private EMPLOYEEATTENDANCE eMPLOYEEATTENDANCE;

        private DELETEDATA dELETEDATA;

        private BANKINTERTRANSFER bANKINTERTRANSFER;

        private SALARYVOUCHER sALARYVOUCHER;

        private CREATECHALLAN cREATECHALLAN;

        private SUPPLYCREDIT sUPPLYCREDIT;

        private TRIPHISTORYOUTWARD tRIPHISTORYOUTWARD;

        private TRIPHISTORYINWARD tRIPHISTORYINWARD;

        private UPDATEINWARDTRIPDETAIL uPDATEINWARDTRIPDETAIL;

        private MACHINEHIRINGBILL mACHINEHIRINGBILL;

        private DELETERPURCHASEENTRYBULK dELETERPURCHASEENTRYBULK;

        private EMPLOYEEADVANCEENTRY eMPLOYEEADVANCEENTRY;

        private EMPLOYEESALARYENTRYFORMONE eMPLOYEESALARYENTRYFORMONE;

        private EMPLOYEESALARYENTRYFORMTWO eMPLOYEESALARYENTRYFORMTWO;

        private CONSIGNMENT cONSIGNMENT;

        private CONSIGNMENTNOTEDETAIL cONSIGNMENTNOTEDETAIL;

        private BILTYPRINTONLY bILTYPRINTONLY;

        private MBONLINEBILTYDETAIL mBONLINEBILTYDETAIL;

        private BULKBILTYUPDATE bULKBILTYUPDATE;

        private ExtractBiltyBillToUpdate extractBiltyBillToUpdate;

        private WEIGHINGSLIPFORM wEIGHINGSLIPFORM;

        private ISSUEPURCHASEREPORT iSSUEPURCHASEREPORT;

        private DEBTORCREDITOROUTSTANDINGFORM dEBTORCREDITOROUTSTANDINGFORM;

        private PARTYOUTSTANDINGFORM pARTYOUTSTANDINGFORM;

        private BANKOUTSTANDINGFORM bANKOUTSTANDINGFORM;

        private VEHICLEDETAIL vEHICLEDETAIL;

        private SALEREPORT sALEREPORT;

        private TAXCOLLECTIONREPORT tAXCOLLECTIONREPORT;

        private INWARDBILLREPORT iNWARDBILLREPORT;

        private CREDITNOTEREPORT cREDITNOTEREPORT;

        private DEBITNOTEREPORT dEBITNOTEREPORT;

        private DAYBOOKREPORT dAYBOOKREPORT;

        private DAYBOOKHEADREPORT dAYBOOKHEADREPORT;

        private ATTENDANCEREPORT aTTENDANCEREPORT;

        private PROFITLOSSREPORT pROFITLOSSREPORT;

        private PROFITANDLOSSREPORT pROFITANDLOSSREPORT;

        private PROFITLOSSTRIPREPORT pROFITLOSSTRIPREPORT;

        private THSFORMONE tHSFORMONE;

        private THSFORMTWO tHSFORMTWO;

        private THSFORMTHREE tHSFORMTHREE;

        private THSFORMFOUR tHSFORMFOUR;

        private THSFORMFIVE tHSFORMFIVE;

        private GSTSALETOEXCELONE gSTSALETOEXCELONE;

        private GSTSALETOEXCELTWO gSTSALETOEXCELTWO;

        private GSTPURCHASETOEXCELONE gSTPURCHASETOEXCELONE;

        private GSTPURCHASETOEXCELTWO gSTPURCHASETOEXCELTWO;

        private GSTSESSIONPURCHASETOEXCEL gSTSESSIONPURCHASETOEXCEL;

        private CASHBOOKREPORT cASHBOOKREPORT;

        private RECEIPTVOUCHERREPORT rECEIPTVOUCHERREPORT;

        private PAYMENTVOUCHERREPORT pAYMENTVOUCHERREPORT;

        private VIEWEMPLOYEESALARY vIEWEMPLOYEESALARY;

        private VIEWPRINTCONSIGNMENT vIEWPRINTCONSIGNMENT;

        private VIEWPRINTCONSIGNMENTNOTE vIEWPRINTCONSIGNMENTNOTE;

        private ONLINEBILTYMBINFO oNLINEBILTYMBINFO;

        private BILTYDIESELDATAREPORT bILTYDIESELDATAREPORT;

        private FINDWEIGHINGSLIPFORM fINDWEIGHINGSLIPFORM;

        private LETTERHEADPRINT lETTERHEADPRINT;

        private CTBNCTBBILTYREPORTONE cTBNCTBBILTYREPORTONE;

        private CTBNCTBBILTYREPORTTWO cTBNCTBBILTYREPORTTWO;

        private TYREMASTER tYREMASTER;

        private TYREPURCHASEENTRY tYREPURCHASEENTRY;

        private TYREEXCHANGE tYREEXCHANGE;

        private TYREFITMENT tYREFITMENT;

        private TYRETAKEOUT tYRETAKEOUT;

        private TYRESCRAP tYRESCRAP;

        private TYREMAINTENANCE tYREMAINTENANCE;

        private TYRETRANSACTIONHISTORY tYRETRANSACTIONHISTORY;

        private VEHICLETYRETRANSACTIONHISTORY vEHICLETYRETRANSACTIONHISTORY;

        private TYRERUNNINGKMFORM tYRERUNNINGKMFORM;

        private TYREPURCHASESCRAPSTOCK tYREPURCHASESCRAPSTOCK;

        private TYREPURCHASEREPORT tYREPURCHASEREPORT;

        private TYRECLAIMPASSREJECTED tYRECLAIMPASSREJECTED;

        private PRODUCTQOH pRODUCTQOH;

        /// <summary>
        /// Every boolean field in this run defaults to false and none has an initializer. A false
        /// value therefore cannot tell a flag that was never set apart from one that was cleared on
        /// purpose.
        /// </summary>
        private bool cm;

        private bool cp;

        private bool cr;

        private bool pm;

        private bool vm;

        private bool em;

        private bool dhm;

        private bool bm;

        private bool bty;

        private bool gb;

        private bool ib;

        private bool se;

        private bool pe;

        private bool ie;

        private bool dbm;

        private bool rv;

        private bool pv;

        private bool vme;

        private bool blkbty;

        private bool bubty;

        private bool ibty;

        private bool cne;

        private bool dne;

        private bool jv;

        private bool dd;

        private bool tho;

        private bool thi;

        private bool vpcc;

        private bool vpcn;

        private bool ttm;

        private bool ttp;

        private bool ttf;

        private bool ttto;

        private bool tts;

        private bool tttm;

        private bool ttth;

        private bool vtth;

        private bool trkr;

        private bool tpssr;

        private bool tpdr;

        private bool tcprr;

        private bool cmpm;

        private bool cf;

        private bool cu;

        private bool up;

        private bool cpwd;

        private bool db;

        private bool rs;

        private bool ol;

        private bool ccm;

        private bool gsm;

        private bool psm;

        private bool shf;

        private bool fm;

        private bool uomm;

        private bool om;

        private bool tcs;

        private bool ts;

        private bool sm;

        private bool sdm;

        private bool ces;

        private bool wm;

        private bool ibuth;

        private bool mhgb;

        private bool blkdpe;

        private bool ges;

        private bool eas;

        private bool bit;

        private bool ge;

        private bool cons;

        private bool consnote;

        private bool manbp;

        private bool mbob;

        private bool brebu;

        private bool svs;

        private bool cch;

        private bool scred;

        private bool ea;

        private bool ipr;

        private bool cdor;

        private bool por;

        private bool bor;

        private bool vd;

        private bool sr;

        private bool tcr;

        private bool ctbi;

        private bool ths;

        private bool wsr;

        private bool qohr;

        private bool ibr;

        private bool cnr;

        private bool dnr;

        private bool dbr;

        private bool dbhr;

        private bool ear;

        private bool plr;

        private bool pltr;

        private bool gse;

        private bool gpe;

        private bool gspe;

        private bool cbr;

        private bool rvr;

        private bool pvr;

        private bool veesr;

        private bool tranbal;

        private bool crssn;

        private bool mbobi;

        private bool bdr;

        private bool lhp;

        private bool ws;

        /// <summary>
        /// Each string field defaults to null, not to an empty string. Comparing one with == just
        /// yields true or false, but calling a member such as Trim, Length or Equals on an
        /// unassigned one throws NullReferenceException.
        /// </summary>
        private string voicename;

        private string getstatus;

        private string gettype;

        private string getuname;

        private string mname;

        private string organization;

        private string cdf;

        private string firm;

        private string comlocation;

        private string cperson;

        private string strdate;

        private string date;

        private string c_name;

        private string c_code;

        private string level;

        private string userlevel;

        private string str;

        private string swrun;

        private string sname;

        private string pwd1;

        private string typlogg;

        private string pid;

        private string hdid;

        private string enrolllic;

        /// <summary>
        /// Starts null. When an IContainer is disposed, it disposes every component that was added
        /// to it.
        /// </summary>
        private IContainer components;

        private Panel panel1;

        private Button btnCONFIGURE;

        /// <summary>
        /// While nothing is selected, a ComboBox reports SelectedIndex as -1 and SelectedItem as
        /// null. Reading a selection therefore needs a check before its value is used.
        /// </summary>
        private ComboBox cmbSession;

        private Label label7;

        private Button btnReset;

        private Button btnLogin;

        private TextBox txtPWD;

        /// <summary>
        /// TextBox.Text returns an empty string rather than null when nothing has been typed, so
        /// tests for missing input must check for emptiness, not only for null.
        /// </summary>
        private TextBox txtUID;

        private Label label2;

        private Label label1;

        private TextBox txtContactInfo;

        /// <summary>
        /// Public, unlike most controls here, so any class holding this form can change its Text or
        /// visibility directly. Such changes from another thread must go through Invoke or
        /// BeginInvoke, because a Windows Forms control may only be touched on the thread that
        /// created its handle.
        /// </summary>
        public Label label9;

        private Label label3;

        public Label label13;

        public Label label12;

        public Label label11;

        public Label label10;

        private Label label8;

        private Label label6;

        private Label label5;

        private Label label4;

        private PictureBox pbTECHIMG;

        /// <summary>
        /// The Visible getter of a ToolStripMenuItem returns false whenever its parent strip or
        /// drop-down is not on screen, even after Visible was set to true. Available reads back the
        /// value that was actually set.
        /// </summary>
        private ToolStripMenuItem aDMINISTRATORToolStripMenuItem;

        private ToolStripMenuItem cHANGEPASSWORDToolStripMenuItem;

        private ToolStripMenuItem lOGOUTToolStripMenuItem;

        private ToolStripMenuItem eXITToolStripMenuItem;

        private ToolStripMenuItem mASTERToolStripMenuItem;

        private ToolStripMenuItem tRANSACTIONToolStripMenuItem;

        private ToolStripMenuItem cREATEROUTEToolStripMenuItem;

        private ToolStripMenuItem cREATEPARTICULARLOCATIONToolStripMenuItem;

        private ToolStripMenuItem rEPORTSToolStripMenuItem;

        private ToolStripMenuItem gROUPMASTERoolStripMenuItem;

        private ToolStripMenuItem pARTYMASTERToolStripMenuItem;

        private ToolStripMenuItem vEHICLEMASTERToolStripMenuItem;

        private CLASS.Button_WOC btnCP;

        private Panel pnlBottom;

        private CLASS.Button_WOC btnCROUTE;

        private CLASS.Button_WOC btnVEHICLEMASTER;

        private CLASS.Button_WOC btnBILTY;

        private CLASS.Button_WOC btnPARTYMASTER;

        private CLASS.Button_WOC btnLOGOUT;

        private CLASS.Button_WOC btnREFSETUP;

        private CLASS.Button_WOC btnPRETRANTYPE;

        private CLASS.Button_WOC btnADDFORM;

        private CLASS.Button_WOC btnCAQUERY;

        public Label lbluid;

        public Label lbluserlevel;

        private CLASS.Button_WOC btnDBHEADMASTER;

        private CLASS.Button_WOC btnGENERATEBILL;

        private CLASS.Button_WOC btnARRECEIPT;

        private CLASS.Button_WOC btnASPAYMENT;

        private CLASS.Button_WOC btnCDOUTSTANDING;

        private ToolStripMenuItem sETHEADERFOOTERToolStripMenuItem;

        private ToolStripMenuItem pERMITSUBPERMITMASTERToolStripMenuItem;

        private CLASS.Button_WOC btnVEHICLEDETAIL;

        private ToolStripMenuItem cOMPANYMODIFICATIONToolStripMenuItem;

        private CLASS.Button_WOC btnTAXCOLLECTIONREPORT;

        private CLASS.Button_WOC btnSALEREPORT;

        private ToolStripMenuItem fUELMASTERToolStripMenuItem;

        private CLASS.Button_WOC btnVEHICLEMAINTENANCE;

        private ToolStripMenuItem eMPLOYEEMASTERToolStripMenuItem;

        private ToolStripMenuItem oTHERMASTERToolStripMenuItem;

        private ToolStripMenuItem cREATEFIRMToolStripMenuItem;

        private ToolStripMenuItem rEFERENCESETUPToolStripMenuItem;

        private ToolStripMenuItem tAXCODESETUPToolStripMenuItem;

        private ToolStripMenuItem tAXSTRUCTUREToolStripMenuItem;

        private ToolStripMenuItem sETTLEMENTMASTERToolStripMenuItem;

        private CLASS.Button_WOC btnEMPLOYEEMASTER;

        private CLASS.Button_WOC btnBANKMASTER;

        private ToolStripMenuItem bANKMASTERToolStripMenuItem;

        private CLASS.Button_WOC btnEMPLOYEEATTENDANCE;

        private CLASS.Button_WOC btnBANKOUTSTANDING;

        private CLASS.Button_WOC btnDBMANAGEMENT;

        private CLASS.Button_WOC btnCREATEPRODUCT;

        private ToolStripMenuItem cREATEPRODUCTToolStripMenuItem;

        private CLASS.Button_WOC btnPURCHASEENTRY;

        private CLASS.Button_WOC btnISSUEENTRY;

        private CLASS.Button_WOC btnISSUEPURCHASEREPORT;

        private ToolStripMenuItem cREATEUSERToolStripMenuItem;

        private ToolStripMenuItem uSERPERMISSIONToolStripMenuItem;

        private CLASS.Button_WOC btnSESSION;

        private CLASS.Button_WOC btnTRANSFERBAL;

        private CLASS.Button_WOC btnCTBNCTBBILTYREPORT;

        private CLASS.Button_WOC btnTRIPHISTORYSUMMARY;

        private CLASS.Button_WOC btnPARTYOUTSTANDING;

        private ToolStripMenuItem sALARYDEDUCTIONMASTERToolStripMenuItem;

        private CLASS.Button_WOC btnINWARDBILL;

        private ToolStripMenuItem dATABASEBACKUPToolStripMenuItem;

        private CLASS.Button_WOC btnSUBMITISSUETICKET;

        private ToolStripMenuItem dEFAULTFORMToolStripMenuItem;

        private ToolStripMenuItem cONFIGUREEMPLOYEESALARYToolStripMenuItem;

        private ToolStripMenuItem tYRETRANSACTIONToolStripMenuItem;

        private ToolStripMenuItem tYREMASTERToolStripMenuItem;

        private ToolStripMenuItem tYREPURCHASEToolStripMenuItem;

        private ToolStripMenuItem tYREEXCHANGEToolStripMenuItem;

        private ToolStripMenuItem tYRESCRAPToolStripMenuItem;

        private ToolStripMenuItem tYRETRANSACTIONHISTORYToolStripMenuItem;

        private ToolStripMenuItem vEHICLETYRETRANSACTIONHISTORYToolStripMenuItem;

        private ToolStripMenuItem tYREFITMENTToolStripMenuItem;

        private ToolStripMenuItem tYRETAKEOUTToolStripMenuItem;

        private ToolStripMenuItem tYRERUNNINGKMREPORTToolStripMenuItem;

        private ToolStripMenuItem tYREPURCHASESCRAPSTOCKREPORTToolStripMenuItem;

        private Label lblWarning;

        /// <summary>
        /// With the namespaces imported here, Timer resolves to System.Windows.Forms.Timer. Its
        /// Tick event runs on the UI thread, so a handler can update controls directly but freezes
        /// the window while it runs. Tick fires only while Enabled is true and the form's message
        /// loop is running.
        /// </summary>
        private Timer vehicleexpiretimer;

        private PictureBox pbACTBLINKER;

        private ToolStripMenuItem dISPLAYFORMToolStripMenuItem;

        private CLASS.Button_WOC btnSALEENTRY;

        private ToolStripMenuItem wORKMASTERToolStripMenuItem;

        private ToolStripMenuItem bILLFORMATCONFIGURATIONToolStripMenuItem;

        private ToolStripMenuItem aLLOWEDFIRMToolStripMenuItem;

        private ToolStripMenuItem tYRECLAIMPASSREJECTEDToolStripMenuItem;

        private CeLearningToggle ceLearningToggleUserId;

        private CeLearningToggle ceLearningTogglePassword;

        private Panel pnlReminder;

        private PictureBox pbCLOSE;

        private Label lbllicenseexp;

        private Label lblMessage;

        private ToolStripMenuItem tYREMAINTENANCEToolStripMenuItem;

        private ToolStripMenuItem windowsToolStripMenuItem;

        private ToolStripMenuItem tYREPURCHASEDETAILEDREPORTToolStripMenuItem;

        private ToolStripMenuItem bILTYMANAGEMENTToolStripMenuItem;

        private ToolStripMenuItem bILTYToolStripMenuItem;

        private ToolStripMenuItem bULKBILTYToolStripMenuItem;

        private ToolStripMenuItem bILTYPRINTMANUALToolStripMenuItem;

        private ToolStripMenuItem oNLINEBILTYMBToolStripMenuItem;

        private ToolStripMenuItem bULKUPDATEBILTYToolStripMenuItem;

        private ToolStripMenuItem eXTRACTBILTYUPDATEBILLTORATEToolStripMenuItem;

        private ToolStripMenuItem bILTYINWARDToolStripMenuItem;

        private ToolStripMenuItem cONSIGNMENTToolStripMenuItem;

        private ToolStripMenuItem cONSIGNMENTNOTEToolStripMenuItem;

        private ToolStripMenuItem cREATECHALLANToolStripMenuItem;

        private ToolStripMenuItem bILLINGACCOUNTSToolStripMenuItem;

        private ToolStripMenuItem aCCOUNTSVOUCHERENTRYToolStripMenuItem;

        private ToolStripMenuItem gENERATEBILLToolStripMenuItem;

        private ToolStripMenuItem iNWARDBILLToolStripMenuItem;

        private ToolStripMenuItem sALEENTRYToolStripMenuItem;

        private ToolStripMenuItem pURCHASEENTRYToolStripMenuItem;

        private ToolStripMenuItem iSSUEENTRYToolStripMenuItem;

        private ToolStripMenuItem cREDITNOTEENTRYToolStripMenuItem;

        private ToolStripMenuItem dEBITNOTEENTRYToolStripMenuItem;

        private ToolStripMenuItem vEHICLEMAINTENANCEToolStripMenuItem;

        private ToolStripMenuItem sUPPLYCREDITToolStripMenuItem;

        private ToolStripMenuItem gENERATEBILLMACHINEHIRINGToolStripMenuItem;

        private ToolStripMenuItem rECEIPTVOUCHERToolStripMenuItem;

        private ToolStripMenuItem pAYMENTVOUCHERToolStripMenuItem;

        private ToolStripMenuItem jOURNALVOUCHERToolStripMenuItem;

        private ToolStripMenuItem dAYBOOKMANAGEMENTToolStripMenuItem;

        private ToolStripMenuItem iNTERTRANSFERBANKToolStripMenuItem;

        private ToolStripMenuItem uPDATETRIPHISTORYINWARDBULKToolStripMenuItem;

        private ToolStripMenuItem tRIPHISTORYOUTWARDToolStripMenuItem;

        private ToolStripMenuItem tRIPHISTORYINWARDToolStripMenuItem;

        private ToolStripMenuItem eMPLOYEEPAYROLLMANAGEMENTToolStripMenuItem;

        private ToolStripMenuItem eMPLOYEEATTENDANCEToolStripMenuItem;

        private ToolStripMenuItem eMPLOYEEADVANCEENTRYToolStripMenuItem;

        private ToolStripMenuItem gENERATEEMPLOYEESALARYToolStripMenuItem;

        private ToolStripMenuItem sALARYVOUCHERSLIPToolStripMenuItem;

        private ToolStripMenuItem mISCELLANEOUSToolStripMenuItem;

        private ToolStripMenuItem wEIGHINGSLIPToolStripMenuItem;

        private ToolStripMenuItem dELETEDATAToolStripMenuItem;

        private ToolStripMenuItem dELETEPURCHASEENTRYBULKToolStripMenuItem;

        private ToolStripMenuItem eMPLOYEERELATEDREPORTSToolStripMenuItem;

        private ToolStripMenuItem eMPLOYEEATTENDANCEREPORTToolStripMenuItem;

        private ToolStripMenuItem vIEWEXPORTEMPLOYEESALARYToolStripMenuItem;

        private ToolStripMenuItem aCCOUNTSVOUCHERRELATEDREPORTSToolStripMenuItem;

        private ToolStripMenuItem rECEIPTVOUCHERREPORTToolStripMenuItem;

        private ToolStripMenuItem pAYMENTVOUCHERREPORTToolStripMenuItem;

        private ToolStripMenuItem dAYBOOKREPORTToolStripMenuItem;

        private ToolStripMenuItem cASHBOOKREPORTToolStripMenuItem;

        private ToolStripMenuItem cDOUTSTANDINGREPORTToolStripMenuItem;

        private ToolStripMenuItem pARTYOUTSTANDINGREPORTToolStripMenuItem;

        private ToolStripMenuItem bANKOUTSTANDINGREPORTToolStripMenuItem;

        private ToolStripMenuItem pROFITLOSSREPORTToolStripMenuItem;

        private ToolStripMenuItem pROFITLOSSTRIPREPORTToolStripMenuItem;

        private ToolStripMenuItem bILTYRELATEDREPORTSToolStripMenuItem;

        private ToolStripMenuItem tRANSACTIONHISTORYSUMMARYToolStripMenuItem;

        private ToolStripMenuItem vIEWPRINTCONSIGNMENTCHALLANToolStripMenuItem;

        private ToolStripMenuItem vIEWPRINTCONSIGNMENTNOTEToolStripMenuItem;

        private ToolStripMenuItem oNLINEBILTYMBINFOToolStripMenuItem;

        private ToolStripMenuItem bILTYDIESELREPORTToolStripMenuItem;

        private ToolStripMenuItem bILLINGRELATEDREPORTSToolStripMenuItem;

        private ToolStripMenuItem gENERATELETTERHEADToolStripMenuItem;

        private ToolStripMenuItem iSSUEPURCHASEREPORTToolStripMenuItem;

        private ToolStripMenuItem mISCELLANEOUSREPORTSToolStripMenuItem;

        private ToolStripMenuItem vEHICLEDETAILToolStripMenuItem;

        private ToolStripMenuItem wEIGHINGSLIPREPORTToolStripMenuItem;

        private ToolStripMenuItem sALEREPORTToolStripMenuItem;

        private ToolStripMenuItem iNWARDBILLREPORTToolStripMenuItem;

        private ToolStripMenuItem cREDITNOTEREPORTToolStripMenuItem;

        private ToolStripMenuItem dEBITNOTEREPORTToolStripMenuItem;

        private ToolStripMenuItem cTBNCTBCTINCTIBILTYToolStripMenuItem;

        private ToolStripMenuItem tAXGSTRELATEDREPORTSToolStripMenuItem;

        private ToolStripMenuItem tAXCOLLECTIONREPORTToolStripMenuItem;

        private ToolStripMenuItem gSTSALETOEXCELToolStripMenuItem;

        private ToolStripMenuItem gSTPURCHASETOEXCELToolStripMenuItem;

        private ToolStripMenuItem gSTSESSIONPURCHASETOEXCELToolStripMenuItem;

        private ToolStripMenuItem gENERALENTRYToolStripMenuItem;

        private ToolStripMenuItem dAYBOOKHEADREPORTToolStripMenuItem;

        private ToolStripMenuItem uOMMASTERToolStripMenuItem;

        private ToolStripMenuItem qOHREPORTToolStripMenuItem;

        /// <summary>
        /// Public like the labels above, so outside code can add controls to these panels or items
        /// to the menu strip. It can also change their Dock, size or visibility, which changes how
        /// the whole form lays out.
        /// </summary>
        public Panel panel2;

        public Panel pnlLeft;

        public Panel pnlRight;

        public MenuStrip menuStrip1;

        private ToolStripMenuItem cONFIGURECUSTOMMESSAGEToolStripMenuItem;

        private ToolStripMenuItem oPERATIONALLOGToolStripMenuItem;

        /// <summary>
        /// Matches any parameterless method that returns void, and being private and nested it can
        /// be used only inside this class. On .NET Framework an instance can run its target on a
        /// thread-pool thread through BeginInvoke, and EndInvoke then rethrows any exception the
        /// target threw. On .NET Core and later, BeginInvoke throws PlatformNotSupportedException.
        /// </summary>
        private delegate void AsyncMethodCaller1();

        /// <summary>
        /// Win32 call that brings the window with the given handle to the foreground and activates
        /// it. It returns false when Windows refuses, typically because the calling process is not
        /// the foreground process, and the window's taskbar button may flash instead. A zero or
        /// stale handle also returns false. The bool return is marshalled from the Win32 four-byte
        /// BOOL. Being public static, it can be called from anywhere as LOGIN.SetForegroundWindow,
        /// with a Form's Handle or a Process's MainWindowHandle as the argument.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hwnd);
    }
}
