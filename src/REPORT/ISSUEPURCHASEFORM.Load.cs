/*
 * Builds one filtered query over trip history lines, fills a DataTable with it and binds the table
 * to a Crystal report file chosen by the same party-or-vehicle and detailed-or-summary choice that
 * labels the header. The load handler reads filter values already set on the form's fields and
 * writes the shared header field before building the query. Optional filters are appended to the
 * SQL text, while their values travel as parameters. The viewer is given its source only after
 * every step succeeds, and the connection is closed in finally on every path.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class ISSUEPURCHASEFORM
    {
        /// <summary>
        /// Wired by InitializeComponent. Shows ISSUEPURCHASE{PARTY|VEHICLE}{DETAILED|SUMMARY}REPORT
        /// (reportetype, reporttype) over the session's PCSNP_TRIPHISTORY lines of the entry type
        /// (ISSUE or PURCHASE, status C): dated by TH_Date, or by TH_ENTRYDATE when the date type
        /// is ENTRY; inside the party range (TH_BillToId) and the vehicle range (TH_VehicleNo)
        /// when both ends of a range are given; of the product type (TH_TripType) and particular
        /// when given. DETAILED and SUMMARY take the same lines; the report does the grouping.
        /// </summary>
        private void ISSUEPURCHASEFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Any reportetype other than "VEHICLE" gives PARTY and any reporttype other than
                // "SUMMARY" gives DETAILED, so "VEHICLE" with "X" yields "VEHICLE DETAILED".
                string rpt = (reportetype.Equals("VEHICLE") ? "VEHICLE" : "PARTY") + " " + (reporttype.Equals("SUMMARY") ? "SUMMARY" : "DETAILED");
                // An issue has one date (TH_Date, no entry date), so ENTRY falls back to it.
                string datecol = datetype.Equals("ENTRY") ? "ISNULL(PCSNP_TRIPHISTORY.TH_ENTRYDATE, PCSNP_TRIPHISTORY.TH_Date)" : "PCSNP_TRIPHISTORY.TH_Date";
                // The dates go into the header as the raw text of fromdate and todate, not as
                // parsed values.
                header = entrytype + " " + rpt + " FROM " + fromdate + " TO " + todate;

                // datecol is spliced in as text because it is a column expression, not a value; it
                // is always one of the two fixed strings above.
                string h = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_ENTRYDATE, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_UOM, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE, PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where " + datecol + " between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.Firm=@Firm";
                // As in the sibling viewers, a range applies only when both its ends are given.
                if (!String.IsNullOrEmpty(fromvehp) && !String.IsNullOrEmpty(tovehp))
                {
                    // BETWEEN is inclusive at both ends and compares the stored ids against the
                    // given text, so "P001" to "P010" keeps both end parties.
                    h = h + " and PCSNP_TRIPHISTORY.TH_BillToId between @FromParty and @ToParty";
                }
                if (!String.IsNullOrEmpty(fromvehno) && !String.IsNullOrEmpty(tovehno))
                {
                    h = h + " and PCSNP_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo";
                }
                if (!String.IsNullOrEmpty(productype))
                {
                    h = h + " and PCSNP_TRIPHISTORY.TH_TripType=@TH_TripType";
                }
                if (!String.IsNullOrEmpty(product))
                {
                    h = h + " and PCSNP_TRIPHISTORY.TH_PARTICULAR=@TH_PARTICULAR";
                }
                if (!String.IsNullOrEmpty(subfirm))
                {
                    h = h + " and PCSNP_TRIPHISTORY.SubFirm=@SubFirm";
                }
                // Sorting by the same date expression used in the filter, then by TH_No and TH_ID,
                // keeps the lines of one entry together in entry order.
                h = h + " order by " + datecol + ", PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_ID";

                da = new SqlDataAdapter(h, con);
                // Convert.ToDateTime parses with the current culture; text that does not parse
                // throws, the general catch shows the message and no report is loaded.
                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", entrytype);
                // Only lines with status "C" are reported.
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                // Each filter parameter is added whether or not its clause was appended, so the
                // parameter list stays the same for every filter combination.
                da.SelectCommand.Parameters.AddWithValue("@FromParty", fromvehp);
                da.SelectCommand.Parameters.AddWithValue("@ToParty", tovehp);
                da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromvehno);
                da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", tovehno);
                da.SelectCommand.Parameters.AddWithValue("@TH_TripType", productype);
                da.SelectCommand.Parameters.AddWithValue("@TH_PARTICULAR", product);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                dt = new DataTable();
                // Fill opens the connection itself when it is closed and closes it again
                // afterwards.
                da.Fill(dt);

                rd = new ReportDocument();
                // The file name is rpt with its space removed, so "PARTY SUMMARY" loads
                // ISSUEPURCHASEPARTYSUMMARYREPORT.rpt; a missing file is reported by the general
                // catch.
                rd.Load(@"C:\TMSOFTWAREREPORTS\ISSUEPURCHASE" + rpt.Replace(" ", "") + "REPORT.rpt");
                rd.SetDataSource(dt);
                // These names must match the parameter fields defined inside the report file.
                rd.SetParameterValue("FIRM", firm);
                rd.SetParameterValue("SUBFIRM", subfirm);
                rd.SetParameterValue("HEADER", header);
                // This is the last step, so any earlier failure leaves the viewer without a
                // report.
                crystalReportViewer1.ReportSource = rd;
            }
            catch (SqlException sqlError)
            {
                MessageBox.Show(sqlError.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // This runs on success and on failure, so the shared connection is never left open
                // by this handler.
                con.Close();
            }
        }
    }
}
