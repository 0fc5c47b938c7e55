/*
 * Sets up a report form that builds its own SQL connection at construction and then receives its
 * filter settings from the calling form. The constructor asks the DataLAccess helper to create its
 * connection and copies that connection string into a new connection, which is not opened here.
 * THSDATA reads the caller's controls once and stores their trimmed text in string fields.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class TRIPHISTORYSUMMARYOTHERFORM : Form
    {
        System.Data.SqlClient.SqlConnection con; System.Data.SqlClient.SqlDataAdapter da;
        System.Data.DataSet ds, dsOTHFTOTAL, dsOTHTTOTAL, dsVEHPRO, dsFPARTY, dsTOPARTY;
        System.Data.DataTable dt;
        DataLAccess dlac = new DataLAccess();
        CrystalDecisions.CrystalReports.Engine.ReportDocument rd;
        string triphistorytype = "", triptype = "", reportetype = "", fromvehp = "", tovehp = "", fromvehno = "", tovehno = "", fromdate, todate, session, subfirm, firm, header = "", sno = "", othftotaltriprate = "0.00", othttotaltriprate = "0.00";
        private string fromvehpname = "", tovehpname = "";
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;


        public TRIPHISTORYSUMMARYOTHERFORM()
        {
            // CreateConnection must run first, because the next line reads dlac.SqlCon's
            // connection string.
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Values are copied, not bound, so later edits to the caller's controls are not seen.
        /// Until this runs, fromdate, todate, session, subfirm and firm stay null.
        /// </summary>
        public void THSDATA(System.Windows.Forms.ComboBox cmbthtype, System.Windows.Forms.ComboBox cmbreportetype, System.Windows.Forms.ComboBox cmbtriptype, System.Windows.Forms.TextBox frmvp, System.Windows.Forms.TextBox tovp, System.Windows.Forms.Label frmlvp, System.Windows.Forms.Label tolvp, System.Windows.Forms.TextBox frmvno, System.Windows.Forms.TextBox tovno, string frmdt, string todt, string ssn, System.Windows.Forms.ComboBox sbfm, string fm)
        {
            triphistorytype = cmbthtype.Text.Trim();
            reportetype = cmbreportetype.Text.Trim();
            triptype = cmbtriptype.Text.Trim();
            fromvehp = frmvp.Text.Trim();
            tovehp = tovp.Text.Trim();
            // frmlvp and tolvp are labels, so their displayed text is kept next to the text-box
            // values read above.
            fromvehpname = frmlvp.Text.Trim();
            tovehpname = tolvp.Text.Trim();
            fromvehno = frmvno.Text.Trim();
            tovehno = tovno.Text.Trim();
            // Dates, session and firm arrive as plain strings and are stored untrimmed, unlike the
            // control text.
            fromdate = frmdt;
            todate = todt;
            session = ssn;
            // Only the combo box's Text is read, not its selected value or index.
            subfirm = sbfm.Text.Trim();
            firm = fm;
        }
    }
}
