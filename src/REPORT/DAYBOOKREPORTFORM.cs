/*
 * Shows a day book of completed trip-history entries in a Crystal Reports viewer. A caller must
 * call DBDATA before the form is shown, because the Load handler reads the filter fields that
 * DBDATA sets. Load builds a filtered SQL query, fills a DataTable, binds it to a report file on
 * disk and passes the firm, subfirm and header as report parameters. Escape asks before closing,
 * and closing detaches and disposes the report document.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class DAYBOOKREPORTFORM : Form
    {
        DataLAccess dlac = new DataLAccess();
        SqlConnection con;
        SqlDataAdapter da;
        DataTable dt;
        ReportDocument rd;
        string dbtype = "";
        string ledgerid = "";
        string ledgername = "";
        string vehicleno = "";
        string dbhead = "";
        string fromdate;
        string todate;
        /// <summary>
        /// Defaults to "Y" so that the date-range query is used when DBDATA never sets it. Only the
        /// exact text "N" drops the date filter.
        /// </summary>
        string datetype = "Y";
        string header = "";
        string session;
        string subfirm;
        string firm;
        public DAYBOOKREPORTFORM()
        {
            dlac.CreateConnection();
            // The form keeps its own SqlConnection built from the shared connection string. The
            // adapter's Fill opens and closes it as needed.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Copies trimmed texts from the caller's controls into fields, so later edits to those
        /// controls do not change the report. For type, trip type, ledger id and vehicle number, an
        /// empty value means no filter for that column.
        /// </summary>
        public void DBDATA(ComboBox cmbdbtype, TextBox txtLedgerId, TextBox txtLedgerName, TextBox txtVehicleNo, ComboBox cmbdbhead, string fdt, string tdt, ComboBox cmbwd, string ssn, ComboBox cmbfirm, string fm)
        {
            dbtype = cmbdbtype.Text.Trim();
            ledgerid = txtLedgerId.Text.Trim();
            ledgername = txtLedgerName.Text.Trim();
            vehicleno = txtVehicleNo.Text.Trim();
            dbhead = cmbdbhead.Text.Trim();
            fromdate = fdt;
            todate = tdt;
            datetype = cmbwd.Text.Trim();
            session = ssn;
            subfirm = cmbfirm.Text.Trim();
            firm = fm;
        }
        private void DAYBOOKREPORTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                string cmd = "";
                // The comparison is case-sensitive, so any value other than "N", including an
                // empty one, takes the dated branch below.
                if (datetype.Equals("N"))
                {
                    header = "DAYBOOK REPORT";
                    // Joins each trip to its bill-to party and left-joins one row per settlement
                    // bill that lists its distinct payment modes. FOR XML PATH builds ", CASH,
                    // CHEQUE" and STUFF removes the first two characters, giving "CASH, CHEQUE".
                    // Trips with no matching bill get 'N/A'.
                    cmd = "SELECT TH.TH_Date, TH.TH_ARReceiptNo, TH.TH_InwardInvoiceNo, TH.TH_VehicleNo, TH.TH_Amount, TH.TH_TripType, TH.TH_Type, TH.TH_Remark, PM.PartyName, ISNULL(Payments.PaymentModes, 'N/A') AS PaymentModes FROM PCSNP_TRIPHISTORY TH INNER JOIN PCSNP_PARTYMASTER PM ON TH.TH_BillToId = PM.PartyId LEFT JOIN (SELECT OuterSBM.SETTBILLNO,OuterSBM.SESSION,OuterSBM.SUBFIRM,OuterSBM.FIRM, STUFF((SELECT DISTINCT ', ' + InnerSBM.SettBillMode FROM PCSNP_SETTBILLMASTER InnerSBM WHERE InnerSBM.SETTBILLNO = OuterSBM.SETTBILLNO and InnerSBM.SESSION=OuterSBM.SESSION and InnerSBM.SUBFIRM=OuterSBM.SUBFIRM and InnerSBM.FIRM=OuterSBM.FIRM FOR XML PATH(''), TYPE).value('.', 'NVARCHAR(MAX)'), 1, 2, '') AS PaymentModes FROM PCSNP_SETTBILLMASTER OuterSBM GROUP BY OuterSBM.SETTBILLNO, OuterSBM.SESSION, OuterSBM.SUBFIRM, OuterSBM.FIRM ) Payments ON Payments.SETTBILLNO = TH.TH_ARReceiptNo and Payments.SESSION=TH.Session and Payments.SUBFIRM=TH.SubFirm and Payments.FIRM=TH.Firm where TH.TH_THStatus=@TH_THStatus and TH.Session=@Session";
                    // An empty subfirm or firm matches every value, so leaving that box blank
                    // reports across all of them.
                    cmd += " AND (@SubFirm IS NULL OR @SubFirm = '' OR TH.SubFirm = @SubFirm)";
                    cmd += " AND (@Firm IS NULL OR @Firm = '' OR TH.Firm = @Firm)";
                    if (!string.IsNullOrEmpty(dbtype))
                    {
                        cmd += " AND TH_Type=@TH_Type";
                    }
                    // With no type chosen, only RECEIPT and PAYMENT rows are shown, not every
                    // type.
                    if (string.IsNullOrEmpty(dbtype))
                    {
                        cmd += " AND (TH.TH_Type=@TH_Type1 or TH.TH_Type=@TH_Type2)";
                    }
                    if (!string.IsNullOrEmpty(dbhead))
                    {
                        cmd += " AND TH_TripType=@TH_TripType";
                    }
                    if (!string.IsNullOrEmpty(ledgerid))
                    {
                        cmd += " AND TH_BillToId=@TH_BillToId";
                    }
                    if (!string.IsNullOrEmpty(vehicleno))
                    {
                        cmd += " AND TH_VehicleNo=@TH_VehicleNo";
                    }
                }
                else
                {
                    // The header embeds the date strings exactly as the caller passed them,
                    // without reformatting.
                    header = "DAYBOOK REPORT FROM " + fromdate + " TO " + todate;
                    // Same query as the other branch, plus an inclusive date range. BETWEEN
                    // includes rows dated on both the from date and the to date.
                    cmd = "SELECT TH.TH_Date, TH.TH_ARReceiptNo, TH.TH_InwardInvoiceNo, TH.TH_VehicleNo, TH.TH_Amount, TH.TH_TripType, TH.TH_Type, TH.TH_Remark, PM.PartyName, ISNULL(Payments.PaymentModes, 'N/A') AS PaymentModes FROM PCSNP_TRIPHISTORY TH INNER JOIN PCSNP_PARTYMASTER PM ON TH.TH_BillToId = PM.PartyId LEFT JOIN (SELECT OuterSBM.SETTBILLNO,OuterSBM.SESSION,OuterSBM.SUBFIRM,OuterSBM.FIRM, STUFF((SELECT DISTINCT ', ' + InnerSBM.SettBillMode FROM PCSNP_SETTBILLMASTER InnerSBM WHERE InnerSBM.SETTBILLNO = OuterSBM.SETTBILLNO and InnerSBM.SESSION=OuterSBM.SESSION and InnerSBM.SUBFIRM=OuterSBM.SUBFIRM and InnerSBM.FIRM=OuterSBM.FIRM FOR XML PATH(''), TYPE).value('.', 'NVARCHAR(MAX)'), 1, 2, '') AS PaymentModes FROM PCSNP_SETTBILLMASTER OuterSBM GROUP BY OuterSBM.SETTBILLNO, OuterSBM.SESSION, OuterSBM.SUBFIRM, OuterSBM.FIRM ) Payments ON Payments.SETTBILLNO = TH.TH_ARReceiptNo and Payments.SESSION=TH.Session and Payments.SUBFIRM=TH.SubFirm and Payments.FIRM=TH.Firm where TH.TH_Date between @FromDate and @ToDate and TH.TH_THStatus=@TH_THStatus and TH.Session=@Session";

                    cmd += " AND (@SubFirm IS NULL OR @SubFirm = '' OR TH.SubFirm = @SubFirm)";
                    cmd += " AND (@Firm IS NULL OR @Firm = '' OR TH.Firm = @Firm)";
                    if (!string.IsNullOrEmpty(dbtype))
                    {
                        cmd += " AND TH_Type=@TH_Type";
                    }
                    if (string.IsNullOrEmpty(dbtype))
                    {
                        cmd += " AND (TH.TH_Type=@TH_Type1 or TH.TH_Type=@TH_Type2)";
                    }
                    if (!string.IsNullOrEmpty(dbhead))
                    {
                        cmd += " AND TH_TripType=@TH_TripType";
                    }
                    if (!string.IsNullOrEmpty(ledgerid))
                    {
                        cmd += " AND TH_BillToId=@TH_BillToId";
                    }
                    if (!string.IsNullOrEmpty(vehicleno))
                    {
                        cmd += " AND TH_VehicleNo=@TH_VehicleNo";
                    }
                }

                da = new SqlDataAdapter(cmd, con);
                // Every parameter is added whether or not its clause is in the query. The two
                // dates are converted in both branches, so unparsable date strings end in the
                // general catch below even when no date filter is used.
                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                da.SelectCommand.Parameters.AddWithValue("@TH_TripType", dbhead);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", dbtype);
                da.SelectCommand.Parameters.AddWithValue("@TH_BillToId", ledgerid);
                da.SelectCommand.Parameters.AddWithValue("@TH_VehicleNo", vehicleno);
                // These two values back the default type filter used when no type is chosen.
                da.SelectCommand.Parameters.AddWithValue("@TH_Type1", "RECEIPT");
                da.SelectCommand.Parameters.AddWithValue("@TH_Type2", "PAYMENT");
                // Only rows with status "C" are reported.
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // When nothing matches, the viewer stays empty and no message is shown.
                if (dt.Rows.Count > 0)
                {
                    rd = new ReportDocument();
                    // The report is loaded from a fixed path. The report must define the FIRM,
                    // SUBFIRM and HEADER parameters, or SetParameterValue throws and the general
                    // catch shows the error.
                    rd.Load(@"C:\TMSOFTWAREREPORTS\DAYBOOKREPORT.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("FIRM", firm);
                    rd.SetParameterValue("SUBFIRM", subfirm);
                    rd.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = rd;

                }
            }
            catch (SqlException ex)
            {
                // Errors are only shown as a message, and the form still opens with an empty
                // viewer.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closing an already closed connection does nothing, so this is harmless after
                // Fill has closed it.
                con.Close();
            }
        }

        private void DAYBOOKREPORTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so the form receives Escape even when the viewer has
            // focus.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
                // Other keys pass through unhandled.
                return;
            }
        }

        private void DAYBOOKREPORTFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (crystalReportViewer1 != null)
                {
                    // The viewer is detached first so that it does not keep a reference to a
                    // report document that is about to be disposed.
                    crystalReportViewer1.ReportSource = null;
                }
                if (rd != null)
                {
                    // The report is closed before it is disposed. Setting the field to null keeps
                    // a second closing pass from touching the disposed document.
                    rd.Close();
                    rd.Dispose();
                    rd = null;
                }
                // Forces a collection and waits for finalizers so that resources held by the
                // released report objects are freed before the form finishes closing.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // A failure while releasing the report is reported to the user, and closing
                // continues.
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }
    }
}
