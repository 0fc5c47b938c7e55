/*
 * A lookup window that a calling form opens and later hands focus back to. It is constructed with
 * a reference to its caller, and each caller type has its own constructor and field. The caller
 * then calls one of the TXT...DATA methods to record the search context (help text, session, firm,
 * and optionally a sub-firm, bill-date settings or day-book type) in fields shared across the
 * class. Each key release in the search box rebinds the grid to the result of
 * PopulateDataGridView. Escape re-enables the Owner, moves focus to a field on the caller chosen
 * by the help text, and closes the window. On load, the window is placed at the bottom-right
 * corner of the right-most screen.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class SEARCHFORM : Form
    {
        /// <summary>
        /// The field initializer creates a connection with no connection string. Each
        /// caller-specific constructor replaces it with a new one that copies the string from dlac.
        /// The parameterless constructor keeps this empty one.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Field initializers run before any constructor body, so dlac already exists when the
        /// constructors call CreateConnection on it.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// These start out null and are not assigned anywhere in the code here.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        /// <summary>
        /// Set by every TXT...DATA method. The Escape handler compares it with exact literal
        /// strings, so case, spacing and wording must match character for character or the generic
        /// close branch is taken.
        /// </summary>
        private string helptext;
        /// <summary>
        /// Starts as an empty string and is not changed in the code here.
        /// </summary>
        private string p = "";
        /// <summary>
        /// Starts out null and stays null until one of the TXT...DATA methods runs, since each of
        /// them assigns it.
        /// </summary>
        private string session;
        /// <summary>
        /// Defaults to "Y" and is overwritten only by the methods that take a bdenb argument
        /// (TXTPGBDATA, TXTPGBSUBFMDATA, TXTPGSSUBFMDATA, TXTFREEOTHFMDATA). Every other setter
        /// leaves the default or the previous value in place.
        /// </summary>
        private string billdatenb = "Y";
        /// <summary>
        /// Starts as an empty string rather than null. TXTCNSUBFMDATA and the bdate-taking setters
        /// overwrite it.
        /// </summary>
        private string billdate = "";
        /// <summary>
        /// Both start out null. Only the setters that receive a sub-firm ComboBox or string assign
        /// subfirm. If the same window is given a second setter call without a sub-firm, the
        /// earlier value is kept.
        /// </summary>
        private string subfirm,firm;
        /// <summary>
        /// Filled only by TXTPGSSUBFMDATA, from the trimmed text of the day-book ComboBox.
        /// Otherwise it stays an empty string.
        /// </summary>
        private string daybooktype = "";
        /// <summary>
        /// Starts as "N" and is not changed by any code here.
        /// </summary>
        private string issueprofiledesc = "N";
        /// <summary>
        /// Caller references, one per constructor overload. A constructor fills exactly one of them
        /// and leaves the rest null. Field names do not always match their types, for example
        /// tRIPHISTORY holds a BILTYFORMTHREE and pARTYLEDGER a PARTYOUTSTANDINGFORM.
        /// </summary>
        private BILTYFORMTHREE tRIPHISTORY;
        private OUTWARDTRIPHISTORY_OTHER_ oUTWARDTRIPHISTORY_OTHER_;
        private OUTWARDTRIPHISTORYDETAIL oUTWARDTRIPHISTORYDETAIL;
        private OUTWARDTRIPHISTORYSUMMARY oUTWARDTRIPHISTORYSUMMARY;
        private BILTYTOINWARDONE bILTYTOINWARDONE;
        private BILTYTOINWARDTWO bILTYTOINWARDTWO;
        private TRIPHISTORYINWARD iNWARDTRIPHISTORY;
        private INWARDTRIPHISTORYSUMMARY iNWARDTRIPHISTORYSUMMARY;
        private TRIPHISTORYDETAIL tRIPHISTORYDETAIL;
        private THSFORMONE tHSFORMONE;
        private THSFORMTWO tHSFORMTWO;
        private THSFORMTHREE tHSFORMTHREE;
        private THSFORMFOUR tHSFORMFOUR;
        private THSFORMFIVE tHSFORMFIVE;
        private TRIPHISTORYSUMMARYOTHER tRIPHISTORYSUMMARYOTHER;
        private VEHICLEDETAIL vEHICLEDETAIL;
        private PARTYMASTER pARTYMASTER;
        private BILTYTOBILLONE bILTYTOBILLONE;
        private BILTYTOBILLTWO bILTYTOBILLTWO;
        private RECEIPTVOUCHERONE rECEIPTVOUCHERONE;
        private RECEIPTVOUCHERTWO rECEIPTVOUCHERTWO;
        private PAYMENTVOUCHERONE pAYMENTVOUCHERONE;
        private PAYMENTVOUCHERTWO pAYMENTVOUCHERTWO;
        private JOURNALVOUCHERENTRYONE jOURNALVOUCHERENTRYONE;
        private JOURNALVOUCHERENTRYTWO jOURNALVOUCHERENTRYTWO;
        private GENERALENTRY gENERALENTRY;
        private VEHICLEMAINTENANCEONE vEHICLEMAINTENANCEONE;
        private VEHICLEMAINTENANCETWO vEHICLEMAINTENANCETWO;
        private EMPLOYEEMASTER eMPLOYEEMASTER;
        private DAYBOOKHEADMASTER dAYBOOKHEADMASTER;
        private BANKMASTER bANKMASTER;
        private DAYBOOKMANAGEMENT dAYBOOKMANAGEMENT;
        private BANKOUTSTANDINGFORM bANKOUTSTANDINGFORM;
        private PURCHASEENTRYONE pURCHASEENTRYONE;
        private PURCHASEENTRYTWO pURCHASEENTRYTWO;
        private SALEENTRYONE sALEENTRYONE;
        private SALEENTRYTWO sALEENTRYTWO;
        private CREDITNOTEENTRY cREDITNOTEENTRY;
        private DEBITNOTEENTRY dEBITNOTEENTRY;
        private ISSUEINVOICEONE iSSUEINVOICEONE;
        private ISSUEINVOICETWO iSSUEINVOICETWO;
        private ISSUEPURCHASEREPORT iSSUEPURCHASEREPORT;
        private BANKINTERTRANSFER bANKINTERTRANSFER;
        /// <summary>
        /// Holds a PARTYOUTSTANDINGFORM despite its name, and is filled only by the
        /// PARTYOUTSTANDINGFORM constructor.
        /// </summary>
        private PARTYOUTSTANDINGFORM pARTYLEDGER;
        private SALARYVOUCHER sALARYVOUCHER;
        private OTHFREEREPORT oTHFREEREPORT;
        private CREATECHALLAN cREATECHALLAN;
        private SUPPLYCREDIT sUPPLYCREDIT;
        private MACHINEHIRINGBILL mACHINEHIRINGBILL;
        private TYREPURCHASEENTRY tYREPURCHASEENTRY;
        private TYREEXCHANGE tYREEXCHANGE;
        private TYRESCRAP tYRESCRAP;
        private TYREFITMENT tYREFITMENT;
        private TYRETAKEOUT tYRETAKEOUT;
        private TYREMAINTENANCE tYREMAINTENANCE;
        private EMPLOYEESALARYENTRYFORMONE eMPLOYEESALARYENTRYONE;
        private EMPLOYEESALARYENTRYFORMTWO eMPLOYEESALARYENTRYTWO;
        private CONSIGNMENTNOTEDETAIL cONSIGNMENTNOTEDETAIL;
        private INWARDBILTYFORMONE iNWARDBILTYFORMONE;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The grid that txtSearchTerm_KeyUp rebinds on every key release.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvLIST;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The search box whose key releases refresh the grid, and which F1 brings focus back to.
        /// </summary>
        private System.Windows.Forms.TextBox txtSearchTerm;

        /// <summary>
        /// The window is positioned before base.OnLoad raises the Load event, so any Load handlers
        /// already see the final Left and Top.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            PlaceLowerRight();
            base.OnLoad(e);
        }

        /// <summary>
        /// Picks the screen whose working area reaches furthest right, then aligns the window's
        /// right and bottom edges with that working area. Example: a primary screen spanning 0–1920
        /// and a second spanning 1920–3840 give the second screen, and a 400-pixel-wide window gets
        /// Left = 3840 − 400 = 3440.
        /// </summary>
        private void PlaceLowerRight()
        {
            //for single screen just use as is
            System.Windows.Forms.Screen screen = System.Windows.Forms.Screen.AllScreens[0];
            //this is how you get dual monitor 
            foreach (System.Windows.Forms.Screen ss in System.Windows.Forms.Screen.AllScreens)
            {
                // Strictly greater, so when two screens end at the same right edge, the one
                // earlier in AllScreens is kept.
                if (ss.WorkingArea.Right > screen.WorkingArea.Right)
                {
                    screen = ss;
                }
            }

            // WorkingArea excludes docked taskbars, so the window sits just inside them rather
            // than underneath.
            this.Left = screen.WorkingArea.Right - this.Width;
            this.Top = screen.WorkingArea.Bottom - this.Height;
        }
        /// <summary>
        /// Only builds the controls. Nothing sets a connection string or a caller reference, so con
        /// stays the empty connection from its initializer.
        /// </summary>
        public SEARCHFORM()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Every typed constructor follows the same steps: prepare dlac, build a fresh connection
        /// carrying dlac's connection string, store the caller, then build the controls.
        /// InitializeComponent runs last, so the caller and connection string are already in place
        /// when the controls are created.
        /// </summary>
        public SEARCHFORM(BILTYFORMTHREE tRIPHISTORY)
        {
            // Must run before the next lines read dlac.SqlCon.ConnectionString.
            dlac.CreateConnection();
            // Replaces the connection made by the field initializer, so only this new object
            // carries the connection string.
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.tRIPHISTORY = tRIPHISTORY;
            InitializeComponent();
        }
        public SEARCHFORM(OUTWARDTRIPHISTORY_OTHER_ oUTWARDTRIPHISTORY_OTHER_)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.oUTWARDTRIPHISTORY_OTHER_ = oUTWARDTRIPHISTORY_OTHER_;
            InitializeComponent();
        }
        public SEARCHFORM(OUTWARDTRIPHISTORYDETAIL oUTWARDTRIPHISTORYDETAIL)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.oUTWARDTRIPHISTORYDETAIL = oUTWARDTRIPHISTORYDETAIL;
            InitializeComponent();
        }
        public SEARCHFORM(OUTWARDTRIPHISTORYSUMMARY oUTWARDTRIPHISTORYSUMMARY)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.oUTWARDTRIPHISTORYSUMMARY = oUTWARDTRIPHISTORYSUMMARY;
            InitializeComponent();
        }
        public SEARCHFORM(BILTYTOINWARDONE bILTYTOINWARDONE)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.bILTYTOINWARDONE = bILTYTOINWARDONE;
            InitializeComponent();
        }
        public SEARCHFORM(BILTYTOINWARDTWO bILTYTOINWARDTWO)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.bILTYTOINWARDTWO = bILTYTOINWARDTWO;
            InitializeComponent();
        }
        /// <summary>
        /// The field name and the type order their words differently: iNWARDTRIPHISTORY holds a
        /// TRIPHISTORYINWARD.
        /// </summary>
        public SEARCHFORM(TRIPHISTORYINWARD iNWARDTRIPHISTORY)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.iNWARDTRIPHISTORY = iNWARDTRIPHISTORY;
            InitializeComponent();
        }
        public SEARCHFORM(INWARDTRIPHISTORYSUMMARY iNWARDTRIPHISTORYSUMMARY)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.iNWARDTRIPHISTORYSUMMARY = iNWARDTRIPHISTORYSUMMARY;
            InitializeComponent();
        }
        public SEARCHFORM(TRIPHISTORYDETAIL tRIPHISTORYDETAIL)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.tRIPHISTORYDETAIL = tRIPHISTORYDETAIL;
            InitializeComponent();
        }
        public SEARCHFORM(THSFORMONE tHSFORMONE)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.tHSFORMONE = tHSFORMONE;
            InitializeComponent();
        }
        public SEARCHFORM(THSFORMTWO tHSFORMTWO)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.tHSFORMTWO = tHSFORMTWO;
            InitializeComponent();
        }
        public SEARCHFORM(THSFORMTHREE tHSFORMTHREE)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.tHSFORMTHREE = tHSFORMTHREE;
            InitializeComponent();
        }
        public SEARCHFORM(THSFORMFOUR tHSFORMFOUR)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.tHSFORMFOUR = tHSFORMFOUR;
            InitializeComponent();
        }
        public SEARCHFORM(THSFORMFIVE tHSFORMFIVE)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.tHSFORMFIVE = tHSFORMFIVE;
            InitializeComponent();
        }
        public SEARCHFORM(TRIPHISTORYSUMMARYOTHER tRIPHISTORYSUMMARYOTHER)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.tRIPHISTORYSUMMARYOTHER = tRIPHISTORYSUMMARYOTHER;
            InitializeComponent();
        }
        public SEARCHFORM(VEHICLEDETAIL vEHICLEDETAIL)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.vEHICLEDETAIL = vEHICLEDETAIL;
            InitializeComponent();
        }
        public SEARCHFORM(PARTYMASTER pARTYMASTER)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.pARTYMASTER = pARTYMASTER;
            InitializeComponent();
        }
        public SEARCHFORM(BILTYTOBILLONE bILTYTOBILLONE)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.bILTYTOBILLONE = bILTYTOBILLONE;
            InitializeComponent();
        }
        public SEARCHFORM(BILTYTOBILLTWO bILTYTOBILLTWO)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.bILTYTOBILLTWO = bILTYTOBILLTWO;
            InitializeComponent();
        }
        public SEARCHFORM(RECEIPTVOUCHERONE rECEIPTVOUCHERONE)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.rECEIPTVOUCHERONE = rECEIPTVOUCHERONE;
            InitializeComponent();
        }
        public SEARCHFORM(RECEIPTVOUCHERTWO rECEIPTVOUCHERTWO)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.rECEIPTVOUCHERTWO = rECEIPTVOUCHERTWO;
            InitializeComponent();
        }
        public SEARCHFORM(PAYMENTVOUCHERONE pAYMENTVOUCHERONE)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.pAYMENTVOUCHERONE = pAYMENTVOUCHERONE;
            InitializeComponent();
        }
        public SEARCHFORM(PAYMENTVOUCHERTWO pAYMENTVOUCHERTWO)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.pAYMENTVOUCHERTWO = pAYMENTVOUCHERTWO;
            InitializeComponent();
        }
        public SEARCHFORM(JOURNALVOUCHERENTRYONE jOURNALVOUCHERENTRYONE)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.jOURNALVOUCHERENTRYONE = jOURNALVOUCHERENTRYONE;
            InitializeComponent();
        }
        public SEARCHFORM(JOURNALVOUCHERENTRYTWO jOURNALVOUCHERENTRYTWO)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.jOURNALVOUCHERENTRYTWO = jOURNALVOUCHERENTRYTWO;
            InitializeComponent();
        }
        public SEARCHFORM(GENERALENTRY gENERALENTRY)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.gENERALENTRY = gENERALENTRY;
            InitializeComponent();
        }
        public SEARCHFORM(VEHICLEMAINTENANCEONE vEHICLEMAINTENANCEONE)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.vEHICLEMAINTENANCEONE = vEHICLEMAINTENANCEONE;
            InitializeComponent();
        }
        public SEARCHFORM(VEHICLEMAINTENANCETWO vEHICLEMAINTENANCETWO)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.vEHICLEMAINTENANCETWO = vEHICLEMAINTENANCETWO;
            InitializeComponent();
        }
        public SEARCHFORM(EMPLOYEEMASTER eMPLOYEEMASTER)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.eMPLOYEEMASTER = eMPLOYEEMASTER;
            InitializeComponent();
        }
        public SEARCHFORM(DAYBOOKHEADMASTER dAYBOOKHEADMASTER)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.dAYBOOKHEADMASTER = dAYBOOKHEADMASTER;
            InitializeComponent();
        }
        public SEARCHFORM(BANKMASTER bANKMASTER)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.bANKMASTER = bANKMASTER;
            InitializeComponent();
        }
        /// <summary>
        /// The Escape handler relies on this overload. The two "DayBook ..." help texts dereference
        /// dAYBOOKMANAGEMENT, which is non-null only when the window was built here.
        /// </summary>
        public SEARCHFORM(DAYBOOKMANAGEMENT dAYBOOKMANAGEMENT)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.dAYBOOKMANAGEMENT = dAYBOOKMANAGEMENT;
            InitializeComponent();
        }
        public SEARCHFORM(BANKOUTSTANDINGFORM bANKOUTSTANDINGFORM)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.bANKOUTSTANDINGFORM = bANKOUTSTANDINGFORM;
            InitializeComponent();
        }
        /// <summary>
        /// Needed for the "PE Supplier Profile" and "PE Vehicle Profile" help texts, whose Escape
        /// branches focus fields on pURCHASEENTRYONE.
        /// </summary>
        public SEARCHFORM(PURCHASEENTRYONE pURCHASEENTRYONE)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.pURCHASEENTRYONE = pURCHASEENTRYONE;
            InitializeComponent();
        }
        public SEARCHFORM(PURCHASEENTRYTWO pURCHASEENTRYTWO)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.pURCHASEENTRYTWO = pURCHASEENTRYTWO;
            InitializeComponent();
        }
        public SEARCHFORM(SALEENTRYONE sALEENTRYONE)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.sALEENTRYONE = sALEENTRYONE;
            InitializeComponent();
        }
        public SEARCHFORM(SALEENTRYTWO sALEENTRYTWO)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.sALEENTRYTWO = sALEENTRYTWO;
            InitializeComponent();
        }
        public SEARCHFORM(CREDITNOTEENTRY cREDITNOTEENTRY)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.cREDITNOTEENTRY = cREDITNOTEENTRY;
            InitializeComponent();
        }
        public SEARCHFORM(DEBITNOTEENTRY dEBITNOTEENTRY)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.dEBITNOTEENTRY = dEBITNOTEENTRY;
            InitializeComponent();
        }
        /// <summary>
        /// Needed for the "Issue Supplier Profile" and "Issue Vehicle Profile" help texts, whose
        /// Escape branches focus fields on iSSUEINVOICEONE.
        /// </summary>
        public SEARCHFORM(ISSUEINVOICEONE iSSUEINVOICEONE)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.iSSUEINVOICEONE = iSSUEINVOICEONE;
            InitializeComponent();
        }
        public SEARCHFORM(ISSUEINVOICETWO iSSUEINVOICETWO)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.iSSUEINVOICETWO = iSSUEINVOICETWO;
            InitializeComponent();
        }
        public SEARCHFORM(ISSUEPURCHASEREPORT iSSUEPURCHASEREPORT)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.iSSUEPURCHASEREPORT = iSSUEPURCHASEREPORT;
            InitializeComponent();
        }
        /// <summary>
        /// Needed for the "From Bank Entry Profile" and "To Bank Entry Profile" help texts, whose
        /// Escape branches dereference bANKINTERTRANSFER.
        /// </summary>
        public SEARCHFORM(BANKINTERTRANSFER bANKINTERTRANSFER)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.bANKINTERTRANSFER = bANKINTERTRANSFER;
            InitializeComponent();
        }
        public SEARCHFORM(PARTYOUTSTANDINGFORM pARTYLEDGER)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.pARTYLEDGER = pARTYLEDGER;
            InitializeComponent();
        }
        public SEARCHFORM(SALARYVOUCHER sALARYVOUCHER)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.sALARYVOUCHER = sALARYVOUCHER;
            InitializeComponent();
        }
        public SEARCHFORM(OTHFREEREPORT oTHFREEREPORT)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.oTHFREEREPORT = oTHFREEREPORT;
            InitializeComponent();
        }
        public SEARCHFORM(CREATECHALLAN cREATECHALLAN)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.cREATECHALLAN = cREATECHALLAN;
            InitializeComponent();
        }
        public SEARCHFORM(SUPPLYCREDIT sUPPLYCREDIT)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.sUPPLYCREDIT = sUPPLYCREDIT;
            InitializeComponent();
        }
        public SEARCHFORM(MACHINEHIRINGBILL mACHINEHIRINGBILL)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.mACHINEHIRINGBILL = mACHINEHIRINGBILL;
            InitializeComponent();
        }
        public SEARCHFORM(TYREPURCHASEENTRY tYREPURCHASEENTRY)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.tYREPURCHASEENTRY = tYREPURCHASEENTRY;
            InitializeComponent();
        }
        public SEARCHFORM(TYREEXCHANGE tYREEXCHANGE)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.tYREEXCHANGE = tYREEXCHANGE;
            InitializeComponent();
        }
        public SEARCHFORM(TYRESCRAP tYRESCRAP)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.tYRESCRAP = tYRESCRAP;
            InitializeComponent();
        }
        public SEARCHFORM(TYREFITMENT tYREFITMENT)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.tYREFITMENT = tYREFITMENT;
            InitializeComponent();
        }
        public SEARCHFORM(TYRETAKEOUT tYRETAKEOUT)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.tYRETAKEOUT = tYRETAKEOUT;
            InitializeComponent();
        }
        public SEARCHFORM(TYREMAINTENANCE tYREMAINTENANCE)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.tYREMAINTENANCE = tYREMAINTENANCE;
            InitializeComponent();
        }
        public SEARCHFORM(EMPLOYEESALARYENTRYFORMONE eMPLOYEESALARYENTRYONE)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.eMPLOYEESALARYENTRYONE = eMPLOYEESALARYENTRYONE;
            InitializeComponent();
        }
        public SEARCHFORM(EMPLOYEESALARYENTRYFORMTWO eMPLOYEESALARYENTRYTWO)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.eMPLOYEESALARYENTRYTWO = eMPLOYEESALARYENTRYTWO;
            InitializeComponent();
        }
        public SEARCHFORM(CONSIGNMENTNOTEDETAIL cONSIGNMENTNOTEDETAIL)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.cONSIGNMENTNOTEDETAIL = cONSIGNMENTNOTEDETAIL;
            InitializeComponent();
        }
        /// <summary>
        /// Same pattern as the other typed constructors. Here the caller is stored in
        /// iNWARDBILTYFORMONE, and no Escape branch refers to that field.
        /// </summary>
        public SEARCHFORM(INWARDBILTYFORMONE iNWARDBILTYFORMONE)
        {
            dlac.CreateConnection();
            con = new SqlConnection();
            con.ConnectionString = dlac.SqlCon.ConnectionString;
            this.iNWARDBILTYFORMONE = iNWARDBILTYFORMONE;
            InitializeComponent();
        }


        /// <summary>
        /// Takes the sub-firm as a plain string rather than a ComboBox, so the value is stored
        /// exactly as passed, without trimming. It leaves billdatenb, billdate and daybooktype
        /// unchanged.
        /// </summary>
        public void TXTEMPSALDATA(String help,string ssn,string sbfm,string fm)
        {
            helptext = help;
            session = ssn;
            subfirm = sbfm;
            firm = fm;
        }

        /// <summary>
        /// Reads sbfm.Text once, at call time. Later edits to the ComboBox are not seen, and a null
        /// ComboBox throws a NullReferenceException here. Surrounding spaces are removed, so " Main
        /// " is stored as "Main".
        /// </summary>
        public void TXTPDATA(String help, string ssn, ComboBox sbfm, string fm)
        {
            helptext = help;
            session = ssn;
            subfirm = sbfm.Text.Trim();
            firm = fm;
        }
        /// <summary>
        /// Sets only the help text, session and firm. subfirm keeps whatever it held before, which
        /// is null on a fresh window.
        /// </summary>
        public void TXTPSDATA(String help, string ssn, string fm)
        {
            helptext = help;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Like TXTPSDATA, but also overwrites billdatenb and billdate. For example, passing "N"
        /// replaces the default "Y".
        /// </summary>
        public void TXTPGBDATA(String help, String bdenb, string bdate, string ssn, string fm)
        {
            helptext = help;
            billdatenb = bdenb;
            billdate = bdate;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Combines the bill-date arguments with a trimmed snapshot of the sub-firm ComboBox text.
        /// A null ComboBox throws here.
        /// </summary>
        public void TXTPGBSUBFMDATA(String help, String bdenb,string bdate,string ssn, ComboBox sbfm, string fm)
        {
            helptext = help;
            billdatenb = bdenb;
            billdate = bdate;
            session = ssn;
            subfirm = sbfm.Text.Trim();
            firm = fm;
        }
        /// <summary>
        /// The only setter that fills daybooktype. Both ComboBoxes are read and trimmed at call
        /// time, and a null for either throws.
        /// </summary>
        public void TXTPGSSUBFMDATA(string help, String bdenb, string bdate,ComboBox dbtype, string ssn, ComboBox sbfm, string fm)
        {
            helptext = help;
            billdatenb = bdenb;
            billdate = bdate;
            daybooktype = dbtype.Text.Trim();
            session = ssn;
            subfirm = sbfm.Text.Trim();
            firm = fm;
        }
        /// <summary>
        /// Assigns the same five fields as TXTPGBDATA, in the same way.
        /// </summary>
        public void TXTFREEOTHFMDATA(string help, String bdenb, string bdate, string ssn, string fm)
        {
            helptext = help;
            billdatenb = bdenb;
            billdate = bdate;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Overwrites billdate but not billdatenb, so the flag stays at "Y" unless an earlier
        /// setter on this window changed it.
        /// </summary>
        public void TXTCNSUBFMDATA(string help, string bdate, string ssn, ComboBox subfm, string fm)
        {
            helptext = help;
            billdate = bdate;
            session = ssn;
            subfirm = subfm.Text.Trim();
            firm = fm;
        }
        /// <summary>
        /// Fires on every key release in the search box, including arrows, Shift and other keys
        /// that do not change the text, so each of them triggers a fresh PopulateDataGridView call.
        /// </summary>
        private void txtSearchTerm_KeyUp(object sender, KeyEventArgs e)
        {
            // The whole DataSource is replaced each time, so row selection and scroll position in
            // the grid reset with every key.
            dgvLIST.DataSource = PopulateDataGridView();
        }

        /// <summary>
        /// The two key checks are independent if statements: Escape is handled first, then F1 is
        /// tested separately.
        /// </summary>
        private void FormList_KeyDown(object sender, KeyEventArgs e)
        {
            // Every Escape branch dereferences this.Owner, so the window must be shown with an
            // owner set, or a NullReferenceException is thrown before the window closes.
            if (e.KeyCode == Keys.Escape)
            {
                // The Owner is re-enabled before focus is moved, because a control inside a
                // disabled form cannot take focus. This ordering matters when the calling form is
                // the Owner. Close comes last so that focus is already set when this window goes
                // away.
                if (helptext == "DayBook Party Profile")
                {
                    this.Owner.Enabled = true;
                    // Dereferences dAYBOOKMANAGEMENT, which is null unless the window was built
                    // with the DAYBOOKMANAGEMENT constructor. A mismatched help text and
                    // constructor throw here.
                    dAYBOOKMANAGEMENT.txtPVNAME.Focus();
                    this.Close();
                }
                else if (helptext == "DayBook Bank Profile")
                {
                    this.Owner.Enabled = true;
                    dAYBOOKMANAGEMENT.txtSETTREMARK.Focus();
                    this.Close();
                }
                else if (helptext == "From Bank Entry Profile")
                {
                    // Example: with helptext "From Bank Entry Profile", Escape focuses txtAMOUNT
                    // on the bank transfer form, while "To Bank Entry Profile" focuses txtREMARK
                    // instead. Both require the BANKINTERTRANSFER constructor.
                    this.Owner.Enabled = true;
                    bANKINTERTRANSFER.txtAMOUNT.Focus();
                    this.Close();
                }
                else if (helptext == "To Bank Entry Profile")
                {
                    this.Owner.Enabled = true;
                    bANKINTERTRANSFER.txtREMARK.Focus();
                    this.Close();
                }
                else if (helptext == "PE Supplier Profile")
                {
                    // The supplier lookup hands focus to txtREMARK and the vehicle lookup to
                    // txtPARTICULAR, both on the purchase entry form.
                    this.Owner.Enabled = true;
                    pURCHASEENTRYONE.txtREMARK.Focus();
                    this.Close();
                }
                else if (helptext == "PE Vehicle Profile")
                {
                    this.Owner.Enabled = true;
                    pURCHASEENTRYONE.txtPARTICULAR.Focus();
                    this.Close();
                }
                else if (helptext == "Issue Supplier Profile")
                {
                    // Same split as the purchase branches, but on the issue invoice form: supplier
                    // goes to txtREMARK, vehicle to txtPARTICULAR.
                    this.Owner.Enabled = true;
                    iSSUEINVOICEONE.txtREMARK.Focus();
                    this.Close();
                }
                else if (helptext == "Issue Vehicle Profile")
                {
                    this.Owner.Enabled = true;
                    iSSUEINVOICEONE.txtPARTICULAR.Focus();
                    this.Close();
                }
                else
                {
                    // Any other help text, including null, only re-enables the Owner and closes,
                    // without moving focus on the caller.
                    this.Owner.Enabled = true;
                    this.Close();
                }
            }
            // F1 returns focus to the search box from anywhere in the window, such as the grid, so
            // typing can resume.
            if (e.KeyCode == Keys.F1)
            {
                this.txtSearchTerm.Focus();
            }
        }

    }
}
