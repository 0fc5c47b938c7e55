/*
 * Holds the filter choices and the SQL connection for a transaction history summary report shown
 * in a Crystal Reports viewer. The constructor builds a connection from the shared data access
 * object's connection string before laying out the controls. THSDATA then copies the caller's
 * current control values into private fields, so it must be called with the user's choices before
 * those fields are used.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class TRANSACTIONHISTORYSUMMARYFORMONE : Form
    {
        SqlConnection con;
        SqlDataAdapter da;
        DataSet ds;
        DataSet dsOTHFTOTAL, dsOTHTTOTAL;
        DataSet dsVEHPRO,dsFPARTY,dsTOPARTY;
        DataTable dt;

        ReportDocument rd;
        DataLAccess dlac = new DataLAccess();

        private System.ComponentModel.IContainer components;
        private CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// The two trip rate totals start as the text "0.00" rather than as numbers, and most
        /// filters start empty.
        /// </summary>
        string passtext = "", triphistorytype = "", triptype = "",reportetype="",header="", sno = "", othftotaltriprate = "0.00", othttotaltriprate = "0.00";
        string fromvehp, tovehp,fromvehpname="",tovehpname="", fromvehno, tovehno,sourceid="",sourcename="",destinationid="",destinationname="", fromdate, todate,datetype="";
        bool showpositiveval;
        string session;
        string subfirm;
        string firm;
        public TRANSACTIONHISTORYSUMMARYFORMONE()
        {
            // CreateConnection must run first because the next line reads the connection string
            // from dlac.SqlCon to build this form's own SqlConnection object.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Takes a snapshot when called, so later edits to the passed controls are not seen here;
        /// control texts are trimmed, while the date strings, session and firm are stored as given.
        /// </summary>
        public void THSDATA(string getstr,ComboBox cmbthtype,ComboBox cmbreportetype, ComboBox cmbtriptype, TextBox frmvp, TextBox tovp,Label frmlvp, Label tolvp, TextBox frmvno, TextBox tovno, TextBox txtFROMPARTYID, TextBox txtFROMPARTYNAME, TextBox txtTOPARTYID, TextBox txtTOPARTYNAME, string frmdt, string todt, ComboBox cmbdateType, CheckBox chkBSHOWPOSITIVEVAL, string ssn, ComboBox sbfm,string fm)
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
            sourceid = txtFROMPARTYID.Text.Trim();
            sourcename = txtFROMPARTYNAME.Text.Trim();
            destinationid = txtTOPARTYID.Text.Trim();
            destinationname = txtTOPARTYNAME.Text.Trim();
            fromdate = frmdt;
            todate = todt;
            datetype = cmbdateType.Text.Trim();
            // Only the checkbox's state is kept, not the control.
            showpositiveval = chkBSHOWPOSITIVEVAL.Checked;
            session = ssn;
            subfirm = sbfm.Text.Trim();
            firm = fm;
        }         
    }
}
