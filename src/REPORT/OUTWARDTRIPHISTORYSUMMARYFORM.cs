/*
 * Holds the filter choices for an outward trip history summary report shown in a Crystal Reports
 * viewer. The constructor prepares a database connection, and THSDATA copies the caller's
 * selections into private fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class OUTWARDTRIPHISTORYSUMMARYFORM : Form
    {
        private readonly DataLAccess dlac = new DataLAccess();

        private SqlConnection con;
        private SqlDataAdapter da;
        private DataSet ds, dsPUMP, dsPR;
        private DataTable dt;
        private ReportDocument rd;

        /// <summary>
        /// These four start as empty strings, while the fields on the next line stay null until
        /// THSDATA runs.
        /// </summary>
        private string triptype = "", reportetype = "", header = "", sno = "";
        private string fromvehp, tovehp, fromvehno, tovehno, fromdate, todate, session, subfirm, firm;

        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public OUTWARDTRIPHISTORYSUMMARYFORM()
        {
            dlac.CreateConnection();
            // Builds a separate SqlConnection from dlac's connection string, so this form has its
            // own connection object.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Reads each control's text once and trims it; the date, session and firm strings are
        /// stored as given. Later edits on the calling form are not picked up.
        /// </summary>
        public void THSDATA(ComboBox cmbreportetype, ComboBox cmbtriptype, TextBox frmvp, TextBox tovp, TextBox frmvno, TextBox tovno, string frmdt, string todt, string ssn, ComboBox sbfm, string fm)
        {
            reportetype = cmbreportetype.Text.Trim();
            triptype = cmbtriptype.Text.Trim();

            fromvehp = frmvp.Text.Trim();
            tovehp = tovp.Text.Trim();
            fromvehno = frmvno.Text.Trim();
            tovehno = tovno.Text.Trim();

            fromdate = frmdt;
            todate = todt;
            session = ssn;
            subfirm = sbfm.Text.Trim();
            firm = fm;
        }
    }
}
