/*
 * Shows a report of day book entries whose status is C, filtered by session, firm, subfirm, entry
 * type, head, ledger and vehicle, and optionally by a date range. A caller first passes the filter
 * values through DBDATA, which copies them into fields. The Load handler then builds a
 * parameterized SQL query from those fields and fills a DataTable. It binds that table to a
 * Crystal Reports file loaded from a fixed path, along with FIRM, SUBFIRM and HEADER parameters.
 * Escape asks before closing, and closing detaches and disposes the report document.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT {
    public partial class DAYBOOKHEADREPORTFORM : Form {
        /// <summary>
        /// Built in the constructor from the connection string of the DataLAccess instance, and
        /// used by the one query Load runs.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        DataTable dt;
        /// <summary>
        /// Created only when the query returns rows and null otherwise, which is why FormClosing
        /// checks it before disposing.
        /// </summary>
        ReportDocument rd;
        /// <summary>
        /// Date strings from DBDATA. Load converts both with Convert.ToDateTime even when no date
        /// filter applies, so they must parse in either mode.
        /// </summary>
        string fromdate;
        string todate;
        string session;
        string subfirm;
        string firm;

        DataLAccess dlac = new DataLAccess();
        string dbtype = "";
        string ledgerid = "";
        string ledgername = "";
        string vehicleno = "";
        string dbhead = "";
        string datatype = "";
        /// <summary>
        /// Picks the date column for the range filter. "INVOICE/VOUCHER" uses TH_Date, and any
        /// other value uses the per-type CASE built in Load.
        /// </summary>
        string datetype = "ENTRY";
        /// <summary>
        /// "N" turns the date range off; any other value, including this default, applies it.
        /// </summary>
        string datetypeselection = "Y";
        /// <summary>
        /// Set by Load for each run and passed to the report as the HEADER parameter.
        /// </summary>
        string header = "";
        /// <summary>
        /// Creates the connection object before InitializeComponent; nothing is opened here.
        /// </summary>
        public DAYBOOKHEADREPORTFORM() {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Copies the trimmed text of the caller's controls, and the given strings, into fields. It
        /// must run before the form is shown, since Load reads only these fields. The controls are
        /// not kept, so later edits on the caller's form do not reach this report.
        /// </summary>
        public void DBDATA(TextBox txtLedgerId, TextBox txtLedgerName, ComboBox cmbdbhead, TextBox txtVEHICLENO, string fdt, string tdt, ComboBox cmbDATATYPE, ComboBox cmbDateType, ComboBox cmbwd, string ssn, ComboBox cmbfirm, string fm) {
            ledgerid = txtLedgerId.Text.Trim();
            ledgername = txtLedgerName.Text.Trim();
            dbhead = cmbdbhead.Text.Trim();
            vehicleno = txtVEHICLENO.Text.Trim();
            fromdate = fdt;
            todate = tdt;
            datatype = cmbDATATYPE.Text.Trim();
            datetype = cmbDateType.Text.Trim();
            datetypeselection = cmbwd.Text.Trim();
            session = ssn;
            subfirm = cmbfirm.Text.Trim();
            firm = fm;
        }
        /// <summary>
        /// Builds one of two query forms and sends every parameter, whether or not the chosen text
        /// uses it. It binds the result to the report only when at least one row comes back; with
        /// no rows the viewer stays empty and no message is shown.
        /// </summary>
        private void DAYBOOKHEADFORM_Load(object sender, EventArgs e) {
            try {
                string query = "";
                if (datetypeselection.Equals("N")) {
                    header = "DAYBOOK HEAD REPORT";
                    query = "SELECT TH.TH_Date, TH.TH_No, TH.TH_ARReceiptNo, TH.TH_InwardInvoiceNo, TH.TH_VehicleNo, TH.TH_Amount, TH.TH_TripType, TH.TH_EntryType, TH.TH_Type,TH.TH_ERTripRemark,TH.TH_REMARK,TH.TH_EXTRALABEL1,TH.TH_EXTRALABEL2,TH.TH_EXTRALABEL3, PM.PartyName FROM TELRONO_TRIPHISTORY TH INNER JOIN TELRONO_PARTYMASTER PM ON TH.TH_BillToId = PM.PartyId where TH.TH_THStatus=@TH_THStatus and TH.Session=@Session";
                    // An empty or null subfirm turns this filter off, so the report spans all
                    // subfirms. The firm filter on the next line works the same way.
                    query += " AND (@SubFirm IS NULL OR @SubFirm = '' OR TH.SubFirm = @SubFirm)";
                    query += " AND (@Firm IS NULL OR @Firm = '' OR TH.Firm = @Firm)";
                    // With no type chosen, rows are limited to RECEIPT, PAYMENT, GE and VM through
                    // @TH_Type1 to @TH_Type4. A non-empty value that matches none of the cases
                    // below adds no type filter at all.
                    if (string.IsNullOrEmpty(datatype)) {
                        query += " AND (TH.TH_Type=@TH_Type1 or TH.TH_Type=@TH_Type2 or TH.TH_Type=@TH_Type3 or TH.TH_Type=@TH_Type4)";
                    }
                    if (datatype.Equals("RECEIPT")) {
                        query += " AND TH.TH_Type='RECEIPT'";
                    }
                    if (datatype.Equals("PAYMENT")) {
                        query += " AND TH.TH_Type='PAYMENT'";
                    }
                    if (datatype.Equals("GENERAL ENTRY")) {
                        query += " AND TH.TH_Type='GE'";
                    }
                    // The Dr and Cr choices narrow GE rows by TH_EntryType as well.
                    if (datatype.Equals("GENERAL ENTRY(DR)")) {
                        query += " AND TH.TH_EntryType='Dr' AND TH.TH_Type='GE'";
                    }
                    if (datatype.Equals("GENERAL ENTRY(CR)")) {
                        query += " AND TH.TH_EntryType='Cr' AND TH.TH_Type='GE'";
                    }
                    if (datatype.Equals("VM")) {
                        query += " AND TH.TH_Type='VM'";
                    }
                    // Each optional filter is added only when its value is non-empty. For example,
                    // ledgerid "15" adds TH_BillToId=@TH_BillToId, with "15" bound further down.
                    if (!string.IsNullOrEmpty(dbhead)) {
                        query += " AND TH_TripType=@TH_TripType";
                    }
                    if (!string.IsNullOrEmpty(ledgerid)) {
                        query += " AND TH_BillToId=@TH_BillToId";
                    }
                    if (!string.IsNullOrEmpty(vehicleno)) {
                        query += " AND TH_VehicleNo=@TH_VehicleNo";
                    }
                } else {
                    // The header shows the fromdate and todate strings exactly as DBDATA received
                    // them.
                    header = "DAYBOOK HEAD REPORT FROM " + fromdate + " TO " + todate;
                    query = "SELECT TH.TH_Date, TH.TH_No, TH.TH_ARReceiptNo, TH.TH_InwardInvoiceNo, TH.TH_VehicleNo, TH.TH_Amount, TH.TH_TripType, TH.TH_EntryType, TH.TH_Type,TH.TH_ERTripRemark,TH.TH_REMARK,TH.TH_EXTRALABEL1,TH.TH_EXTRALABEL2,TH.TH_EXTRALABEL3, PM.PartyName FROM TELRONO_TRIPHISTORY TH INNER JOIN TELRONO_PARTYMASTER PM ON TH.TH_BillToId = PM.PartyId where TH.TH_THStatus=@TH_THStatus and TH.Session=@Session";
                    query += " AND (@SubFirm IS NULL OR @SubFirm = '' OR TH.SubFirm = @SubFirm)";
                    query += " AND (@Firm IS NULL OR @Firm = '' OR TH.Firm = @Firm)";
                    // BETWEEN includes both end dates.
                    if (datetype.Equals("INVOICE/VOUCHER")) {
                        query += " and TH.TH_Date between @FromDate and @ToDate";
                    } else {
                        // Chooses a date for each row by its type: TH_AddDate for RECEIPT and
                        // PAYMENT, TH_EntryDate for VM and GE, and TH_Date for anything else.
                        query += " and (";
                        query += " CASE";
                        query += " WHEN TH.TH_Type = 'RECEIPT' OR TH.TH_Type = 'PAYMENT' THEN TH.TH_AddDate";
                        query += " WHEN TH.TH_Type = 'VM' OR TH.TH_Type = 'GE' THEN TH.TH_EntryDate";
                        query += " ELSE TH.TH_Date";
                        query += " END";
                        query += " ) BETWEEN @FromDate AND @ToDate";
                    }
                    if (string.IsNullOrEmpty(datatype)) {
                        query += " AND (TH.TH_Type=@TH_Type1 or TH.TH_Type=@TH_Type2 or TH.TH_Type=@TH_Type3 or TH.TH_Type=@TH_Type4)";
                    }
                    if (datatype.Equals("RECEIPT")) {
                        query += " AND TH.TH_Type='RECEIPT'";
                    }
                    if (datatype.Equals("PAYMENT")) {
                        query += " AND TH.TH_Type='PAYMENT'";
                    }
                    if (datatype.Equals("GENERAL ENTRY")) {
                        query += " AND TH.TH_Type='GE'";
                    }
                    if (datatype.Equals("GENERAL ENTRY(DR)")) {
                        query += " AND TH.TH_EntryType='Dr' AND TH.TH_Type='GE'";
                    }
                    if (datatype.Equals("GENERAL ENTRY(CR)")) {
                        query += " AND TH.TH_EntryType='Cr' AND TH.TH_Type='GE'";
                    }
                    if (datatype.Equals("VM")) {
                        query += " AND TH.TH_Type='VM'";
                    }
                    if (!string.IsNullOrEmpty(dbhead)) {
                        query += " AND TH_TripType=@TH_TripType";
                    }
                    if (!string.IsNullOrEmpty(ledgerid)) {
                        query += " AND TH_BillToId=@TH_BillToId";
                    }
                    if (!string.IsNullOrEmpty(vehicleno)) {
                        query += " AND TH_VehicleNo=@TH_VehicleNo";
                    }
                }
                // Fill opens the connection itself when it is closed, and closes it again
                // afterwards.
                da = new SqlDataAdapter(query, con);
                // A parameter that the query text does not use is sent as an unused extra. A date
                // string that fails to convert throws here, and the catch below shows it as a
                // message.
                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                da.SelectCommand.Parameters.AddWithValue("@TH_TripType", dbhead);
                da.SelectCommand.Parameters.AddWithValue("@TH_BillToId", ledgerid);
                da.SelectCommand.Parameters.AddWithValue("@TH_VehicleNo", vehicleno);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type1", "RECEIPT");
                da.SelectCommand.Parameters.AddWithValue("@TH_Type2", "PAYMENT");
                da.SelectCommand.Parameters.AddWithValue("@TH_Type3", "GE");
                da.SelectCommand.Parameters.AddWithValue("@TH_Type4", "VM");
                // Only rows with status C are reported.
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // The parameter names set below must exist in the .rpt file at this fixed path, or
                // SetParameterValue throws.
                if (dt.Rows.Count > 0) {
                    rd = new ReportDocument();
                    rd.Load("C:\\TMSOFTWAREREPORTS\\DAYBOOKHEADREPORT.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("FIRM", firm);
                    rd.SetParameterValue("SUBFIRM", subfirm);
                    rd.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = rd;
                }
            } catch (SqlException sqlex) {
                MessageBox.Show(sqlex.Message);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            } finally {
                // Leaves the connection closed on every path.
                con.Close();
            }
        }
        /// <summary>
        /// The designer sets KeyPreview, so Escape reaches this handler even while the viewer has
        /// focus. Choosing Cancel keeps the form open.
        /// </summary>
        private void DAYBOOKHEADFORM_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK) {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Runs on every close. An error here is only reported and does not stop the close, because
        /// e.Cancel is never set.
        /// </summary>
        private void DAYBOOKHEADREPORTFORM_FormClosing(object sender, FormClosingEventArgs e) {
            try {
                // Release the report source from viewer
                if (crystalReportViewer1 != null) {
                    crystalReportViewer1.ReportSource = null;
                }

                // Dispose the report document
                if (rd != null) {
                    rd.Close();
                    rd.Dispose();
                    rd = null;
                }

                // Force garbage collection to release file handles
                GC.Collect();
                GC.WaitForPendingFinalizers();
            } catch (Exception ex) {
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }
    }
}
