/*
 * Shows a detailed tyre purchase report in a Crystal Reports viewer. A caller first passes filter
 * values through THDATA, which only copies them into fields; the Load handler then reads those
 * fields to build a parameterized SQL query, fills a DataTable and binds it to a ReportDocument
 * with header and firm parameters. THDATA must therefore run before the form is shown. Escape asks
 * before closing, and FormClosing detaches and disposes the report.
 */
using System;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;
using System.Data.OleDb;
using ClosedXML.Excel;
using System.Net.NetworkInformation;
using System.Web;
using CrystalDecisions.CrystalReports.Engine;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class TYREPURCHASEDETAILEDFORM : Form
    {
        /// <summary>
        /// Built in the constructor from dlac's connection string; Fill in Load opens and closes it
        /// itself, and Load's finally block closes it again.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        SqlCommand cmd;
        DataTable dt;
        DataSet ds;
        DataSet dsCMPINFO;
        /// <summary>
        /// Kept as a field so FormClosing can close and dispose it; it stays null when the query
        /// returns no rows.
        /// </summary>
        ReportDocument rd;

        string suppname;
        string fromdate;
        string todate;
        string sno;
        string header;
        string session;
        string subfirm;
        string organization;
        ToolTip toolTipTitle = new ToolTip();
        /// <summary>
        /// Empty by default, so the supplier filter is left out unless THDATA supplies an id.
        /// </summary>
        string suppid = "";
        /// <summary>
        /// Defaults to "Y", so the session filter is applied unless THDATA passes another value.
        /// </summary>
        string tyretranssn = "Y";
        DataLAccess dlac = new DataLAccess();

        public TYREPURCHASEDETAILEDFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Takes snapshots of the caller's control texts, so later edits in the calling form do not
        /// affect this report. Dates are stored as displayed text and parsed back in Load.
        /// </summary>
        public void THDATA(TextBox txtSuppId, TextBox txtSuppName, DateTimePicker dateFrom, DateTimePicker dateTo, String ttranssn, String ssn, ComboBox sbfm,string fm)
        {
            suppid = txtSuppId.Text.Trim();
            suppname = txtSuppName.Text.Trim();
            fromdate = dateFrom.Text;
            todate = dateTo.Text;
            tyretranssn = ttranssn;
            session = ssn;
            subfirm = sbfm.Text.Trim();
            organization = fm;
        }

        private void TYREPURCHASEDETAILEDFORM_Load(object sender, EventArgs e)
        {
            try
            {
                sno = "Developed by TELRONO - +00-0000000000";

                // Uses the date text exactly as the pickers displayed it, not the parsed values.
                header = "TYRE PURCHASE DETAILED FROM " + fromdate + " TO " + todate;
                string qu = "";
                // Base filters always apply: rows whose status equals @TR_Status are excluded, and
                // only rows of type @TR_Type for the @Firm organization are returned.
                qu = "SELECT TELRONO_TYREHISTORY.TR_ID," +
                " TELRONO_TYREHISTORY.TR_Prefix," +
                " TELRONO_TYREHISTORY.TR_InvNo," +
                " TELRONO_TYREHISTORY.TR_No," +
                " TELRONO_TYREHISTORY.TR_InvDate," +
                " TELRONO_TYREHISTORY.TR_EntryDate," +
                " TELRONO_TYREHISTORY.TR_AddDate," +
                " TELRONO_TYREHISTORY.TR_BillToId," +
                " TELRONO_TYREHISTORY.TR_BillToName," +
                " TELRONO_TYREHISTORY.TR_TyreNo," +
                " TELRONO_TYREHISTORY.TR_OldTyreNo," +
                " TELRONO_TYREHISTORY.TR_Size," +
                " TELRONO_TYREHISTORY.TR_Position," +
                " TELRONO_TYREHISTORY.TR_Company," +
                " TELRONO_TYREHISTORY.TR_RunningKM," +
                " TELRONO_TYREHISTORY.TR_OldTyreRunningKm," +
                "TELRONO_TYREHISTORY.TR_VehicleNo," +
                " TELRONO_TYREHISTORY.TR_VehicleType," +
                " TELRONO_TYREHISTORY.TR_FSERDate," +
                " TELRONO_TYREHISTORY.TR_Status," +
                " TELRONO_TYREHISTORY.TR_CUid," +
                " TELRONO_TYREHISTORY.TR_MUid," +
                " TELRONO_TYREHISTORY.TR_DUid," +
                " TELRONO_TYREHISTORY.TR_Type," +
                " TELRONO_TYREHISTORY.TR_Remark," +
                " TELRONO_TYREHISTORY.TR_FRemark " +
                " FROM TELRONO_TYREHISTORY where TELRONO_TYREHISTORY.TR_Status<>@TR_Status and TR_Type=@TR_Type and TELRONO_TYREHISTORY.Firm=@Firm";


                // BETWEEN includes both ends, so invoices dated on either boundary are listed.
                qu = qu + " and TELRONO_TYREHISTORY.TR_InvDate between @FromDate and @ToDate";
                // The comparison is exact and case-sensitive; any value other than "Y", such as
                // "y" or "N", lists rows from every session.
                if (tyretranssn.Equals("Y"))
                {
                    qu = qu + " and TELRONO_TYREHISTORY.Session=@Session";
                }

                // An empty supplier id lists every supplier; the same pattern for the sub-firm
                // below means an empty sub-firm covers the whole firm.
                if (!string.IsNullOrEmpty(suppid))
                {
                    qu = qu + " and TELRONO_TYREHISTORY.TR_BillToId=@TR_BillToId";
                }
                if (!string.IsNullOrEmpty(subfirm))
                {
                    qu = qu + " and TELRONO_TYREHISTORY.SubFirm=@SubFirm";
                }

                da = new SqlDataAdapter(qu, con);

                // Every parameter is added even when its clause was skipped, so the parameter list
                // stays fixed while the query text varies.
                da.SelectCommand.Parameters.AddWithValue("@TR_Type", "TP");
                da.SelectCommand.Parameters.AddWithValue("@TR_Status", "D");

                // Convert.ToDateTime parses with the current culture; text it cannot parse throws
                // FormatException, which the general catch shows as a message.
                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                da.SelectCommand.Parameters.AddWithValue("@TR_BillToId", suppid);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                dt = new DataTable();
                da.Fill(dt);

                // With zero rows no report is assigned, so the viewer stays empty and no message
                // is shown.
                if (dt.Rows.Count > 0)
                {
                    rd = new ReportDocument();
                    rd.Load(@"C:\TMSOFTWAREREPORTS\TYREPURCHASEDETAILEDREPORT.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("HEADER", header);
                    // FIRM and SUBFIRM both receive the sub-firm when one was given, otherwise
                    // both receive the organization.
                    rd.SetParameterValue("FIRM", (string.IsNullOrEmpty(subfirm)) ? organization : subfirm);
                    rd.SetParameterValue("SUBFIRM", (string.IsNullOrEmpty(subfirm)) ? organization : subfirm);
                    rd.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rd;
                }
            }
            catch (SqlException sqlError)
            {
                // Errors are only shown; the form stays open with an empty viewer.
                MessageBox.Show(sqlError.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closing an already closed connection does nothing, so this runs whether or not
                // Fill left it open.
                con.Close();
            }

        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees Escape even when the viewer has
        /// focus.
        /// </summary>
        private void TYREPURCHASEDETAILEDFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                var confirmResult = MessageBox.Show("DO YOU WANT TO CLOSE ?",
                                    "Warning",
                                    MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Asterisk);
                if (confirmResult == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Clean up report resources when form closes to prevent file locking
        /// </summary>
        private void TYREPURCHASEDETAILEDFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Clear the data source binding first
                if (crystalReportViewer1 != null)
                {
                    crystalReportViewer1.ReportSource = null;
                }

                // Close and dispose the ReportDocument to release file lock
                if (rd != null)
                {
                    rd.Close();
                    rd.Dispose();
                    // Clearing the field makes the null check above skip disposal if this handler
                    // runs again.
                    rd = null;
                }

                // Force garbage collection to ensure COM objects are released
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // e.Cancel is never set, so a failure here is reported but the form still closes.
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }


    }
}
