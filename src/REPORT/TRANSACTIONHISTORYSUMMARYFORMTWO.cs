/*
 * A Windows form that hosts a Crystal Reports viewer for a transaction history summary. The
 * constructor prepares a SQL connection from the DataLAccess connection settings. THSDATA copies
 * the caller's filter choices into private fields, so it must run before any code that reads them.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class TRANSACTIONHISTORYSUMMARYFORMTWO : Form
    {
        DataLAccess dlac = new DataLAccess();
        SqlConnection con;
        SqlDataAdapter da;
        DataSet ds;
        DataSet dsOTHFTOTAL;
        DataSet dsOTHTTOTAL;
        DataSet dsVEHPRO;
        DataSet dsFPARTY;
        DataSet dsTOPARTY;
        DataTable dt;
        ReportDocument rd;

        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        string passtext = "";
        string triphistorytype = "", triptype = "", reportetype = "";
        string header = "", sno = "";

        /// <summary>
        /// These stay "0.00" until other code assigns them.
        /// </summary>
        string othftotaltriprate = "0.00", othttotaltriprate = "0.00";

        string fromvehpname = "", tovehpname = "", fromvehno = "", tovehno = "";
        string fromlocation = "", tolocation = "", fromdate, todate;

        string fromvehp, tovehp, session, subfirm, firm;

        public TRANSACTIONHISTORYSUMMARYFORMTWO()
        {
            // CreateConnection has to run first, because the next line reads the connection string
            // from dlac.SqlCon; the SqlConnection is only built here, never opened.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// THSDATA stores a trimmed snapshot of each control's Text, so later edits in the caller's
        /// controls do not reach these fields.
        /// </summary>
        public void THSDATA(string getstr, ComboBox cmbthtype, ComboBox cmbreportetype, ComboBox cmbtriptype, TextBox frmvp, TextBox tovp, Label frmlvp, Label tolvp, TextBox frmvno, TextBox tovno, TextBox txtfloc, TextBox txttloc, string frmdt, string todt, string ssn, ComboBox sbfm, string fm)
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
            fromlocation = txtfloc.Text.Trim();
            tolocation = txttloc.Text.Trim();
            // The dates, session and firm strings are stored exactly as passed, without trimming.
            fromdate = frmdt;
            todate = todt;
            session = ssn;

            subfirm = sbfm.Text.Trim();
            firm = fm;
        }
    }
}
