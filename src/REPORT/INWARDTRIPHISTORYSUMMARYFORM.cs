/*
 * Holds a report form's SQL connection and its filter values. The constructor derives the
 * connection from a DataLAccess helper and then builds the designer controls. THSDATA copies the
 * caller's report type, trip type, vehicle ranges, dates, session and firm values into string
 * fields for later use.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlTypes;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

using System.Drawing.Printing;

using OfficeOpenXml;
using OfficeOpenXml.Style;


namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class INWARDTRIPHISTORYSUMMARYFORM : System.Windows.Forms.Form
    {
        System.Data.SqlClient.SqlConnection con;
        System.Data.SqlClient.SqlDataAdapter da;
        /// <summary>
        /// The constructor calls CreateConnection on this helper and then reads its SqlCon
        /// connection string.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        System.Data.DataSet ds;
        System.Data.DataSet dsPUMP;
        System.Data.DataSet dsPR;
        System.Data.DataSet dsTOTAL;
        System.Data.DataTable dt;
        CrystalDecisions.CrystalReports.Engine.ReportDocument rd;
        String triptype = "", reportetype = "", fromvehp, tovehp, fromvehno, tovehno, fromdate, todate, header = "", sno = "", session, subfirm, firm;
        /// <summary>
        /// Totals are kept as strings and start at "0.00".
        /// </summary>
        String totalissue = "0.00", totalfuel = "0.00", totalspareparts = "0.00", totalproduct = "0.00", totalother = "0.00", totalmaintenance = "0.00", totalpayment = "0.00";
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public INWARDTRIPHISTORYSUMMARYFORM()
        {
            // Runs before the next line reads dlac.SqlCon, so the two calls must stay in this
            // order.
            dlac.CreateConnection();
            // Builds a separate connection from the helper's connection string; it is not opened
            // here.
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Copies each control's Text at the moment of the call, so later edits in the calling form
        /// do not reach these fields. Only the subfirm text is trimmed.
        /// </summary>
        public void THSDATA(ComboBox cmbreportetype, ComboBox cmbtriptype, TextBox frmvp, TextBox tovp, TextBox frmvno, TextBox tovno, String frmdt, String todt, String ssn, ComboBox sbfm, String fm)
        {
            this.reportetype = cmbreportetype.Text;
            this.triptype = cmbtriptype.Text;
            this.fromvehp = frmvp.Text;
            this.tovehp = tovp.Text;
            this.fromvehno = frmvno.Text;
            this.tovehno = tovno.Text;
            this.fromdate = frmdt;
            this.todate = todt;
            this.session = ssn;
            this.subfirm = sbfm.Text.Trim();
            this.firm = fm;
        }

    }

}
