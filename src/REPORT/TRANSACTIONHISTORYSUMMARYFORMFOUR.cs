/*
 * Windows form holding a Crystal Reports viewer and the filter values for a transaction history
 * summary report. The constructor builds a SqlConnection from the connection string held by a
 * DataLAccess instance, and THSDATA copies text from the caller's controls and strings into
 * private fields.
 */
using System;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using System.Windows.Forms;
using System.ComponentModel;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class TRANSACTIONHISTORYSUMMARYFORMFOUR : System.Windows.Forms.Form
    {
        System.Data.SqlClient.SqlConnection con;
        System.Data.SqlClient.SqlDataAdapter da;
        System.Data.DataSet ds;
        System.Data.DataSet dsOTHFTOTAL;
        System.Data.DataSet dsOTHTTOTAL;
        System.Data.DataSet dsVEHPRO;
        System.Data.DataSet dsFPARTY;
        System.Data.DataSet dsTOPARTY;
        System.Data.DataTable dt;
        ReportDocument rd;
        private System.ComponentModel.IContainer components;
        DataLAccess dlac = new DataLAccess();
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        string fromvehp;
        string tovehp;
        string fromvehno;
        string tovehno;
        string fromdate;
        string todate;
        string session;
        string subfirm;
        string firm;



        /// <summary>
        /// These start as empty strings, so they are non-null even before THSDATA runs, while the
        /// filter fields above have no initialiser and stay null until THSDATA assigns them.
        /// </summary>
        string passtext = "";
        string triphistorytype = "";
        string triptype = "";
        string reportetype = "";
        string header = "";
        string sno = "";
        /// <summary>
        /// The two totals start as the text "0.00" rather than empty.
        /// </summary>
        string othftotaltriprate = "0.00";
        string othttotaltriprate = "0.00";
        string fromvehpname = "";
        string tovehpname = "";
        public TRANSACTIONHISTORYSUMMARYFORMFOUR()
        {
            dlac.CreateConnection();
            // Only the connection string is taken from dlac.SqlCon, so con is a separate
            // SqlConnection object.
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// The text is read once, at call time, so later edits to the controls do not change the
        /// stored values; passing a null control throws NullReferenceException.
        /// </summary>
        public void THSDATA(string getstr, ComboBox cmbthtype, ComboBox cmbreportetype, ComboBox cmbtriptype, TextBox frmvp, TextBox tovp, Label frmlvp, Label tolvp, TextBox frmvno, TextBox tovno, string frmdt, string todt, string ssn, ComboBox sbfm, string fm)
        {
            passtext = getstr;
            triphistorytype = cmbthtype.Text.Trim();
            reportetype = cmbreportetype.Text.Trim();
            triptype = cmbtriptype.Text.Trim();
            fromvehp = frmvp.Text.Trim();
            tovehp = tovp.Text.Trim();
            fromvehpname = frmlvp.Text.Trim();
            tovehpname = tolvp.Text.Trim();
            fromvehno = frmvno.Text.Trim();
            tovehno = tovno.Text.Trim();
            // Date, session and firm arguments are stored as given, untrimmed, unlike control
            // text, where " A1 " becomes "A1".
            fromdate = frmdt;
            todate = todt;
            session = ssn;
            subfirm = sbfm.Text.Trim();
            firm = fm;            
        }
    }
}
