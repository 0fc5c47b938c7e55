/*
 * A Windows form that opens its own database connection when constructed and keeps the filter
 * choices for a transaction history summary report. Through THSDATA, a calling screen hands over
 * its combo boxes, text boxes, labels and plain values, and the form copies them into private
 * string and int fields for later use.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using ClosedXML.Excel;
using TRANSPORTMANAGEMENTSOFTWARE;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class TRANSACTIONHISTORYSUMMARYFORMTHREE : Form
    {

        private SqlConnection con;
        private SqlDataAdapter da;
        private DataSet ds;
        private DataSet dsOTHFTOTAL;
        private DataSet dsOTHTTOTAL;
        private DataSet dsVEHPRO;
        private DataSet dsFPARTY;
        private DataSet dsTOPARTY;
        private DataTable dt;
        DataLAccess dlac = new DataLAccess();

        ReportDocument rd;
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private string passtext = "";

        private string triphistorytype = "";
        private string triptype = "";
        private string reportetype = "";
        private string header = "";
        private string sno = "";
        /// <summary>
        /// Both trip rate totals start as the string "0.00" rather than null or empty.
        /// </summary>
        private string othftotaltriprate = "0.00";
        private string othttotaltriprate = "0.00";
        private string fromvehp;
        private string tovehp;
        private string fromvehpname = "";
        private string tovehpname = "";
        private string fromvehno;
        private string tovehno;
        private string fromdate;
        private string todate;
        /// <summary>
        /// Stays 2 unless THSDATA replaces it with the caller's weightdecimal.
        /// </summary>
        private int alloweddecimal = 2;
        private string session;
        private string subfirm;
        private string firm;

        public TRANSACTIONHISTORYSUMMARYFORMTHREE()
        {
            // CreateConnection has to run first, because the next line reads the connection string
            // from dlac.SqlCon. con is then a separate SqlConnection object built from that
            // string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }


        /// <summary>
        /// Reads each control's Text once, at the moment of the call, so later edits on the calling
        /// screen are not seen. Trimmed text is stored from every control, while frmdt, todt, ssn
        /// and fm are stored exactly as passed.
        /// </summary>
        public void THSDATA(string getstr, ComboBox cmbthtype, ComboBox cmbreportetype, ComboBox cmbtriptype, TextBox frmvp, TextBox tovp,Label frmlvp,Label tolvp, TextBox frmvno, TextBox tovno, string frmdt, string todt, int weightdecimal, string ssn, ComboBox sbfm , string fm )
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
            fromdate = frmdt;
            todate = todt;
            alloweddecimal = weightdecimal;
            session = ssn;
            // Takes the combo box's displayed Text, not its SelectedValue.
            subfirm = sbfm.Text.Trim();
            firm = fm;
        }

    }
}
