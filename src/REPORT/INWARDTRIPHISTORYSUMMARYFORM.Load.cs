/*
 * Builds one of eighteen Crystal report variants from PCSNP_TRIPHISTORY and its trip detail, party
 * and vehicle master tables, and shows it in crystalReportViewer1 when the form loads. Three
 * choices pick the path: reportetype (vehicle or provider), triptype (trip, expenses or combined),
 * and which of the vehicle and provider ranges have both ends filled. Every path runs in the same
 * order. The main rows go into dt, subreport rows into dsPUMP and dsPR where the layout has
 * subreports, and totals into dsTOTAL for combined layouts. Then the .rpt is loaded, subreport and
 * main sources are bound, parameters are set, and ReportSource is assigned. The connection con,
 * the adapter da and the report rd are form members reused by every step, and con is closed in
 * finally whichever path ran.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class INWARDTRIPHISTORYSUMMARYFORM : Form
    {
        /// <summary>
        /// Builds and shows one Crystal report when the form loads. reportetype chooses vehicle or
        /// provider reports. triptype chooses trip history ("TRIP"), expenses ("EXPENSES"), or the
        /// combined trip-and-expense report with totals for any other value. A vehicle or provider
        /// range is applied only when both of its ends are non-empty; if either end is blank, that
        /// range is dropped entirely. Every query keeps to the current Session, SubFirm and Firm
        /// and to history rows whose TH_THStatus is "C". Every date filter includes both ends.
        /// </summary>
        private void INWARDTRIPHISTORYSUMMARYFORM_Load(object sender, EventArgs e)
        {
            // Each branch runs its queries, builds the report and only then assigns it to the
            // viewer. A failure at any step leaves the viewer unchanged and shows the exception
            // text.
            try
            {
                    // String.Equals is ordinal and case-sensitive, so only the exact text
                    // "VEHICLE" takes this branch. "Vehicle" or any other value falls to the
                    // provider reports. A null reportetype throws here, and the exception ends in
                    // the generic catch below.
                    if (reportetype.Equals("VEHICLE"))
                    {
                        // Only exact "TRIP" and "EXPENSES" match. Every other value, including
                        // other casing, runs the combined trip-and-expense branch with its totals.
                        // A null triptype throws and is reported by the generic catch.
                        if (triptype.Equals("TRIP"))
                        {
                            // Both ends are needed. A start vehicle with an empty end vehicle
                            // gives the full unfiltered list, with the plain header.
                            if (String.IsNullOrEmpty(fromvehno) || String.IsNullOrEmpty(tovehno))
                            {
                                // The title goes into the form-level header member rather than a
                                // local, so after the load that member still holds the text of
                                // whichever branch ran last. This line runs when fromvehno or
                                // tovehno is null or empty. For example, a start of "MH12AB1000"
                                // with an empty end lands here, and the typed start then affects
                                // neither the rows nor the title.
                                header = "VEHICLE TRIP HISTORY";
                                //logic for crystal report starts form here...
                                string h = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_LabourId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_HelperId, PCSNP_TRIPHISTORY.TH_HelperName, PCSNP_TRIPHISTORY.TH_LicenseNo, PCSNP_TRIPHISTORY.TH_Address, PCSNP_TRIPHISTORY.TH_MobileNo, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_Rate, PCSNP_TRIPHISTORY.TH_Weight, PCSNP_TRIPHISTORY.TH_UOM, PCSNP_TRIPHISTORY.TH_PartyName, PCSNP_TRIPHISTORY.TH_TotTripAmt, PCSNP_TRIPHISTORY.TH_DriverTripAmt, PCSNP_TRIPHISTORY.TH_MukadamName, PCSNP_TRIPHISTORY.TH_MukadamAmt, PCSNP_TRIPHISTORY.TH_MukadamBank, PCSNP_TRIPHISTORY.TH_MukadamAccNo, PCSNP_TRIPHISTORY.TH_MukadamSettType, PCSNP_TRIPHISTORY.TH_NetBalance, PCSNP_TRIPHISTORY.TH_ChallanPaper, PCSNP_TRIPHISTORY.TH_TransportLR, PCSNP_TRIPHISTORY.TH_WeightSlip, PCSNP_TRIPHISTORY.TH_VaraiPavti, PCSNP_TRIPHISTORY.TH_ChallanRecDate, PCSNP_TRIPHISTORY.TH_ChallanPlace, PCSNP_TRIPHISTORY.TH_ChallanRecBy, PCSNP_TRIPHISTORY.TH_TSBillNo, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_THPUMPPRDETAIL.TH_THInwardInvoiceNo, PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate, PCSNP_THPUMPPRDETAIL.TH_FPartyId,PCSNP_THPUMPPRDETAIL.TH_FPartyName,PCSNP_THPUMPPRDETAIL.TH_FLocation as THPUMPFLocation, PCSNP_THPUMPPRDETAIL.TH_TPartyId,PCSNP_THPUMPPRDETAIL.TH_TPartyName,PCSNP_THPUMPPRDETAIL.TH_TLocation as THPUMPTLocation,PCSNP_THPUMPPRDETAIL.TH_Material,PCSNP_THPUMPPRDETAIL.TH_Shift,PCSNP_THPUMPPRDETAIL.TH_TotTrip,PCSNP_THPUMPPRDETAIL.TH_TripRate,PCSNP_THPUMPPRDETAIL.TH_TripAmount,PCSNP_THPUMPPRDETAIL.TH_TripRemark, PCSNP_THPUMPPRDETAIL.TH_PumpId, PCSNP_THPUMPPRDETAIL.TH_PumpName, PCSNP_THPUMPPRDETAIL.TH_PumpPlace, PCSNP_THPUMPPRDETAIL.TH_FuelType, PCSNP_THPUMPPRDETAIL.TH_PumpBillNo, PCSNP_THPUMPPRDETAIL.TH_FuelDate, PCSNP_THPUMPPRDETAIL.TH_FuelQuantity,PCSNP_THPUMPPRDETAIL.TH_FuelRate, PCSNP_THPUMPPRDETAIL.TH_FuelAmount, PCSNP_THPUMPPRDETAIL.TH_PRName, PCSNP_THPUMPPRDETAIL.TH_PRType, PCSNP_THPUMPPRDETAIL.TH_PRDate, PCSNP_THPUMPPRDETAIL.TH_PRPlace, PCSNP_THPUMPPRDETAIL.TH_PRSett, PCSNP_THPUMPPRDETAIL.TH_PRAmount, PCSNP_THPUMPPRDETAIL.TH_PRBank, PCSNP_THPUMPPRDETAIL.TH_PRAccountNo, PCSNP_THPUMPPRDETAIL.TH_PRRemark, PCSNP_THPUMPPRDETAIL.TH_PumpPRStatus, PCSNP_THPUMPPRDETAIL.TH_Type, PCSNP_THPUMPPRDETAIL.TH_AddDate, PCSNP_THPUMPPRDETAIL.TH_ModifyDate FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_THPUMPPRDETAIL ON PCSNP_TRIPHISTORY.TH_No=PCSNP_THPUMPPRDETAIL.TH_THNo and PCSNP_TRIPHISTORY.TH_VehicleNo=PCSNP_THPUMPPRDETAIL.TH_VehicleNo and PCSNP_TRIPHISTORY.Session=PCSNP_THPUMPPRDETAIL.TH_Session and PCSNP_TRIPHISTORY.SubFirm=PCSNP_THPUMPPRDETAIL.TH_SubFirm and PCSNP_TRIPHISTORY.Firm=PCSNP_THPUMPPRDETAIL.TH_Firm where PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate between @FromDate and @ToDate and PCSNP_THPUMPPRDETAIL.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                // Trip query. The INNER JOIN matches history to
                                // PCSNP_THPUMPPRDETAIL on TH_No, vehicle number, Session, SubFirm
                                // and Firm. A trip with no matching detail row is left out, and a
                                // trip with three detail rows appears three times. The date window
                                // applies to the detail's TH_TripPumpPRDate, not to the history's
                                // TH_Date. The THPUMPFLocation and THPUMPTLocation aliases keep
                                // the detail locations apart from the history's TH_FLocation and
                                // TH_TLocation in the result table that the report binds by name.
                                da = new SqlDataAdapter(h, con);
                                // Both dates are converted again for every query in a branch. A
                                // value that cannot be converted throws before any query runs.
                                // Because BETWEEN includes both ends, rows dated exactly on the
                                // first or last day are included.
                                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                // Both dates are sent as DateTime values, so AddWithValue makes
                                // them datetime parameters and SQL Server compares them as dates,
                                // not as text. Suppose TH_TripPumpPRDate keeps a time of day while
                                // todate converts to midnight. A detail row stamped 14:30 on the
                                // last day then lies after @ToDate and is left out. The last day
                                // is covered in full only for rows stored at midnight. If fromdate
                                // holds text, it is parsed with the current culture's date order.
                                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                // Only detail rows whose TH_Type is exactly this text join in. The
                                // value lives on PCSNP_THPUMPPRDETAIL, not on the history row.
                                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Inward Trip Detail");
                                // Status "C" is tested on the history row. Detail rows are not
                                // checked for status.
                                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                // Session, SubFirm and Firm filter the history table. The join
                                // then carries the same Session, SubFirm and Firm onto the detail
                                // rows, so detail from another sub-firm never pairs with this trip.
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                // AddWithValue takes the SQL type from the runtime type of the
                                // value it is given. If session holds null, SqlClient sends
                                // @Session without a value and the server rejects the command for
                                // a missing parameter, which the SqlException catch shows. An
                                // empty string, by contrast, runs normally and matches only rows
                                // whose Session is stored as empty.
                                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                // The same firm value is passed to the report as FIRM further
                                // down. The firm used to filter the rows and the FIRM parameter
                                // the report receives therefore always come from one member and
                                // cannot disagree.
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                // A new DataTable is created for each load because Fill adds rows
                                // to whatever a table already holds. Filling a table left over
                                // from an earlier run would keep its old rows, and the report
                                // would show them next to the new ones.
                                dt = new DataTable();
                                // Fill opens the command, runs the SELECT and copies each result
                                // row into dt, creating one column for each selected name and
                                // alias with a type taken from the result set. Zero matching rows
                                // raise no error. dt then has its columns and no rows, and the
                                // report receives an empty table.
                                da.Fill(dt);
                                // A fresh ReportDocument per load. The result table's column names
                                // must match the field names defined in the .rpt, or those fields
                                // print empty.
                                rd = new ReportDocument();
                                // The path is absolute and fixed, so every machine that runs this
                                // form needs the report files in exactly this folder. Load reads
                                // the layout with its fields, parameters and subreports. A missing
                                // or unreadable file throws here, before any data is bound, and
                                // the generic catch shows the message.
                                rd.Load(@"C:\TMSOFTWAREREPORTS\ITHSVEHICLETRIPREPORT.rpt");
                                // SetDataSource hands dt to the main section of the report.
                                // Columns in dt that the layout does not use do no harm. Renaming
                                // or removing a column in the SELECT, however, also changes what
                                // the .rpt can show, so the query and the layout have to change
                                // together.
                                rd.SetDataSource(dt);
                                // Parameter names must match those defined in the .rpt exactly.
                                // Setting a name the report does not define throws, and the
                                // message box shows the error. Every branch sets parameters after
                                // SetDataSource.
                                rd.SetParameterValue("FIRM", firm);
                                // SUBFIRM is the same sub-firm value used in the WHERE clause, so
                                // the parameter and the rows bound above always refer to one
                                // sub-firm.
                                rd.SetParameterValue("SUBFIRM", subfirm);
                                // HEADER is the only value passed to this layout that tells
                                // whether a vehicle range narrowed the rows, because the ranged
                                // branch loads the same file. If the filter rules of either branch
                                // change, the title text here has to change with them.
                                rd.SetParameterValue("HEADER", header);
                                // Assigned last, so the viewer shows the report only after every
                                // data source and parameter is in place.
                                crystalReportViewer1.ReportSource = rd;
                                //logic for crystal report ends here... 
                            }
                            else
                            {
                                // The header shows the range exactly as typed, with no trimming or
                                // case change.
                                header = "TRIP HISTORY FROM " + fromvehno + " TO " + tovehno;
                                //logic for crystal report starts form here...
                                string h = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_LabourId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_HelperId, PCSNP_TRIPHISTORY.TH_HelperName, PCSNP_TRIPHISTORY.TH_LicenseNo, PCSNP_TRIPHISTORY.TH_Address, PCSNP_TRIPHISTORY.TH_MobileNo, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_Rate, PCSNP_TRIPHISTORY.TH_Weight, PCSNP_TRIPHISTORY.TH_UOM, PCSNP_TRIPHISTORY.TH_PartyName, PCSNP_TRIPHISTORY.TH_TotTripAmt, PCSNP_TRIPHISTORY.TH_DriverTripAmt, PCSNP_TRIPHISTORY.TH_MukadamName, PCSNP_TRIPHISTORY.TH_MukadamAmt, PCSNP_TRIPHISTORY.TH_MukadamBank, PCSNP_TRIPHISTORY.TH_MukadamAccNo, PCSNP_TRIPHISTORY.TH_MukadamSettType, PCSNP_TRIPHISTORY.TH_NetBalance, PCSNP_TRIPHISTORY.TH_ChallanPaper, PCSNP_TRIPHISTORY.TH_TransportLR, PCSNP_TRIPHISTORY.TH_WeightSlip, PCSNP_TRIPHISTORY.TH_VaraiPavti, PCSNP_TRIPHISTORY.TH_ChallanRecDate, PCSNP_TRIPHISTORY.TH_ChallanPlace, PCSNP_TRIPHISTORY.TH_ChallanRecBy, PCSNP_TRIPHISTORY.TH_TSBillNo, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_THPUMPPRDETAIL.TH_THInwardInvoiceNo, PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate, PCSNP_THPUMPPRDETAIL.TH_FPartyId,PCSNP_THPUMPPRDETAIL.TH_FPartyName,PCSNP_THPUMPPRDETAIL.TH_FLocation as THPUMPFLocation, PCSNP_THPUMPPRDETAIL.TH_TPartyId,PCSNP_THPUMPPRDETAIL.TH_TPartyName,PCSNP_THPUMPPRDETAIL.TH_TLocation as THPUMPTLocation,PCSNP_THPUMPPRDETAIL.TH_Material,PCSNP_THPUMPPRDETAIL.TH_Shift,PCSNP_THPUMPPRDETAIL.TH_TotTrip,PCSNP_THPUMPPRDETAIL.TH_TripRate,PCSNP_THPUMPPRDETAIL.TH_TripAmount,PCSNP_THPUMPPRDETAIL.TH_TripRemark, PCSNP_THPUMPPRDETAIL.TH_PumpId, PCSNP_THPUMPPRDETAIL.TH_PumpName, PCSNP_THPUMPPRDETAIL.TH_PumpPlace, PCSNP_THPUMPPRDETAIL.TH_FuelType, PCSNP_THPUMPPRDETAIL.TH_PumpBillNo, PCSNP_THPUMPPRDETAIL.TH_FuelDate, PCSNP_THPUMPPRDETAIL.TH_FuelQuantity,PCSNP_THPUMPPRDETAIL.TH_FuelRate, PCSNP_THPUMPPRDETAIL.TH_FuelAmount, PCSNP_THPUMPPRDETAIL.TH_PRName, PCSNP_THPUMPPRDETAIL.TH_PRType, PCSNP_THPUMPPRDETAIL.TH_PRDate, PCSNP_THPUMPPRDETAIL.TH_PRPlace, PCSNP_THPUMPPRDETAIL.TH_PRSett, PCSNP_THPUMPPRDETAIL.TH_PRAmount, PCSNP_THPUMPPRDETAIL.TH_PRBank, PCSNP_THPUMPPRDETAIL.TH_PRAccountNo, PCSNP_THPUMPPRDETAIL.TH_PRRemark, PCSNP_THPUMPPRDETAIL.TH_PumpPRStatus, PCSNP_THPUMPPRDETAIL.TH_Type, PCSNP_THPUMPPRDETAIL.TH_AddDate, PCSNP_THPUMPPRDETAIL.TH_ModifyDate FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_THPUMPPRDETAIL ON PCSNP_TRIPHISTORY.TH_No=PCSNP_THPUMPPRDETAIL.TH_THNo and PCSNP_TRIPHISTORY.TH_VehicleNo=PCSNP_THPUMPPRDETAIL.TH_VehicleNo and PCSNP_TRIPHISTORY.Session=PCSNP_THPUMPPRDETAIL.TH_Session and PCSNP_TRIPHISTORY.SubFirm=PCSNP_THPUMPPRDETAIL.TH_SubFirm and PCSNP_TRIPHISTORY.Firm=PCSNP_THPUMPPRDETAIL.TH_Firm where PCSNP_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate between @FromDate and @ToDate and PCSNP_THPUMPPRDETAIL.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                // Same trip query with a vehicle range added. When the vehicle
                                // number column holds text, BETWEEN compares as text under the
                                // column collation, not by number. For example, "MH12AB15" lies
                                // between "MH12AB1000" and "MH12AB2000" because '5' sorts after
                                // '0' at the first differing place. The bounds are inclusive.
                                da = new SqlDataAdapter(h, con);
                                // SqlClient binds parameters by name, so the order of these calls
                                // does not affect which value fills which placeholder.
                                da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromvehno);
                                // The end vehicle is bound exactly as typed. If the two bounds are
                                // swapped, for example a start of "MH12AB2000" and an end of
                                // "MH12AB1000", no value can be at least the first and at most the
                                // second. The report then loads empty under the ranged title and
                                // no error is raised.
                                da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", tovehno);
                                // Each query converts the dates again. No converted value is kept
                                // between commands, so each adapter gets its own DateTime
                                // parameters. A converted value outside the SQL datetime range,
                                // which begins in the year 1753, fails when the command runs, and
                                // the generic catch reports it.
                                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                // The code does not compare the two dates. If fromdate is later
                                // than todate, BETWEEN matches nothing and the report loads with
                                // no rows and no message.
                                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                // The detail type is matched with equals. Extra spaces at the
                                // start or a different spelling in TH_Type keep the row out of the
                                // join. Whether letter case matters is decided by the column's
                                // collation, not by this code.
                                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Inward Trip Detail");
                                // Only history rows with status "C" take part. Rows with any other
                                // status fail the equality, and so do rows whose status is NULL,
                                // because a comparison with NULL is never true.
                                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                // On the history table the scope column is called Session, while
                                // on the detail table it is TH_Session, which is why the join
                                // names them differently. If either table changes how it stores
                                // sessions, the two columns must still hold equal values, or trips
                                // lose their detail rows from the join.
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                // The vehicle range and the date window both apply, and the date
                                // test is on the detail row. A trip is listed once for each of its
                                // detail rows that falls inside the window. Detail rows of the
                                // same trip dated outside the window are not joined, so a trip can
                                // show only part of its detail.
                                da.Fill(dt);
                                // rd is a form member, so this new ReportDocument replaces the one
                                // made by any earlier load of this form instance.
                                rd = new ReportDocument();
                                // The ranged and unranged vehicle trip reports share one .rpt, and
                                // only the HEADER text differs.
                                rd.Load(@"C:\TMSOFTWAREREPORTS\ITHSVEHICLETRIPREPORT.rpt");
                                // Only the main section is bound in this branch. The vehicle trip
                                // layout gets no subreport table from this code.
                                rd.SetDataSource(dt);
                                rd.SetParameterValue("FIRM", firm);
                                rd.SetParameterValue("SUBFIRM", subfirm);
                                // For a start of "MH12AB1000" and an end of "MH12AB2000", HEADER
                                // reads "TRIP HISTORY FROM MH12AB1000 TO MH12AB2000". The word
                                // VEHICLE used in the unranged title is absent from this text.
                                rd.SetParameterValue("HEADER", header);
                                // ReportSource is the step that makes the viewer render the
                                // report. Everything the report needs, data and parameters alike,
                                // is already set, and nothing later in this branch touches rd.
                                crystalReportViewer1.ReportSource = rd;
                                //logic for crystal report ends here... 
                            }
                        }
                        else if (triptype.Equals("EXPENSES"))
                        {
                            // Same rule as for trips: the vehicle range applies only when both
                            // ends are non-empty.
                            if (String.IsNullOrEmpty(fromvehno) || String.IsNullOrEmpty(tovehno))
                            {
                                // Unranged vehicle expense report, with main rows plus a VM
                                // subreport.
                                header = "VEHICLE EXPENSES";
                                //logic for crystal report starts form here...
                                string h = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and (PCSNP_TRIPHISTORY.TH_Type=@FTH_Type or PCSNP_TRIPHISTORY.TH_Type=@LTH_Type) and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                // Expense query. It takes ISSUE and VM rows straight from
                                // PCSNP_TRIPHISTORY by TH_Date. The INNER JOIN on TH_BillToId
                                // drops any row whose bill-to id has no party master row. The LEFT
                                // JOIN keeps rows with no vehicle master match, and VEHICLETYPE is
                                // then NULL. If a vehicle number appears twice in the vehicle
                                // master, the row is repeated. TH_PARTICULAR is read under the
                                // name TRIPPARTICULAR, which is the field name the report uses.
                                da = new SqlDataAdapter(h, con);
                                // No detail table is joined in the expense queries, so the window
                                // applies to TH_Date on the history row itself. A row is included
                                // if its own date lies between the two converted dates, both ends
                                // included, whatever date any related trip detail carries.
                                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                // The main rows and the VM subreport rows are cut by the same
                                // window, because both adapters in this branch bind todate
                                // converted in the same way.
                                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                // Main rows are ISSUE or VM. No trip-detail rows take part in the
                                // expense report.
                                da.SelectCommand.Parameters.AddWithValue("@FTH_Type", "ISSUE");
                                // The one-letter prefixes on these type parameters do not keep one
                                // meaning across branches. Here LTH_Type is VM, while in the
                                // provider branches TTH_Type is AS and LTH_Type is VM. In the
                                // totals queries TTH_Type is VM. Check the value bound in each
                                // branch rather than the name.
                                da.SelectCommand.Parameters.AddWithValue("@LTH_Type", "VM");
                                // The status filter also applies to expense rows. An ISSUE or VM
                                // row with any other status is missing from both the main section
                                // and the subreport.
                                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                // Expense rows are scoped only by the Session, SubFirm and Firm on
                                // the history row. The party master and vehicle master joins carry
                                // no scope condition, so a party is matched by PartyId alone and a
                                // vehicle by VEHICLENO alone, whichever firm those master rows
                                // belong to.
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                // After Fill, dt holds ISSUE and VM rows mixed in whatever order
                                // the server returns them. None of these queries has an ORDER BY,
                                // so any sorting or grouping the reader sees comes from the .rpt.
                                da.Fill(dt);

                                // The subreport query differs from the main expense query only in
                                // its type test, which here is a single equality on @TTH_Type
                                // instead of the ISSUE-or-VM pair. The joins, the columns and the
                                // TRIPPARTICULAR alias are identical, so the subreport can use the
                                // same field names as the main section.
                                string m = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_Type=@TTH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                // VM-only rows for the subreport, with the same columns and joins
                                // as the main expense query. The main table above already holds VM
                                // rows too, so each VM row appears in both the main section and
                                // the subreport.
                                da = new SqlDataAdapter(m, con);
                                // A second adapter is built because this query takes a different
                                // set of type parameters. The adapter made for the main rows is
                                // simply replaced in da, and its parameters do not carry over.
                                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                da.SelectCommand.Parameters.AddWithValue("@TTH_Type", "VM");
                                // The subreport uses the same status filter, so a VM row kept out
                                // of the main section because of its status is kept out of here
                                // too.
                                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                // Fill without a table name creates a table called "Table", which
                                // is why it is read below by index 0 rather than by name.
                                dsPR = new DataSet();
                                // Fill on a DataSet with no table name creates one table for each
                                // result set. This SELECT returns one result set, so Tables[0]
                                // exists even when no VM row matches, with its columns and no
                                // rows.
                                da.Fill(dsPR);
                                // The report object is created only after both queries have
                                // succeeded. If either Fill throws, control jumps to a catch
                                // before rd is replaced.
                                rd = new ReportDocument();
                                // The vehicle expense report expects exactly one subreport at
                                // index 0 for the VM rows.
                                rd.Load(@"C:\TMSOFTWAREREPORTS\ITHSVEHICLEEXPENSESREPORT.rpt");
                                // The subreport gets its own table. The main data source set on
                                // the next line does not reach subreports.
                                rd.Subreports[0].SetDataSource(dsPR.Tables[0]);
                                // The main expense rows are bound to the top-level report. The
                                // subreport keeps the VM table it received on the line before.
                                rd.SetDataSource(dt);
                                // No date parameter is passed to the report. The chosen dates act
                                // only inside the queries, so the report itself receives the firm,
                                // the sub-firm and a title, and nothing else.
                                rd.SetParameterValue("FIRM", firm);
                                rd.SetParameterValue("SUBFIRM", subfirm);
                                rd.SetParameterValue("HEADER", header);
                                crystalReportViewer1.ReportSource = rd;
                                //logic for crystal report ends here... 
                            }
                            else
                            {
                                // Header for the vehicle-ranged expense report. The range text is
                                // inserted unchanged.
                                header = "VEHICLE EXPENSES FROM " + fromvehno + " TO " + tovehno;
                                //logic for crystal report starts form here...
                                string h = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and (PCSNP_TRIPHISTORY.TH_Type=@FTH_Type or PCSNP_TRIPHISTORY.TH_Type=@LTH_Type) and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                // Same expense query as the unranged case, with the inclusive
                                // vehicle-number range added before the date window.
                                da = new SqlDataAdapter(h, con);
                                // String.IsNullOrEmpty treats a value made of spaces as present,
                                // so a start of " " passes the range test and is used as a bound.
                                // SQL Server ignores trailing spaces when it compares strings, so
                                // " " acts like an empty start and lets every vehicle number
                                // through from the bottom of the order.
                                da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromvehno);
                                // The end bound is inclusive, so a vehicle number exactly equal to
                                // tovehno is listed. A number that only begins with tovehno is
                                // not: for an end of "MH12AB2000", "MH12AB2000X" sorts after the
                                // end and is left out.
                                da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", tovehno);
                                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                // ISSUE and VM are bound as two separate parameters. The SELECT
                                // joins them with OR inside parentheses, so the OR stays within
                                // the type test and the range, the dates, the status and the scope
                                // still apply to both types.
                                da.SelectCommand.Parameters.AddWithValue("@FTH_Type", "ISSUE");
                                da.SelectCommand.Parameters.AddWithValue("@LTH_Type", "VM");
                                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                // A row has to meet every condition at once. A VM row for a
                                // vehicle outside the range is dropped even when its date falls
                                // inside the window.
                                da.Fill(dt);

                                // The vehicle range tests TH_VehicleNo on the history row, not
                                // VEHICLENO in the vehicle master. A row whose vehicle has no
                                // master entry can therefore still be listed, with VEHICLETYPE
                                // NULL because of the LEFT JOIN.
                                string m = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_Type=@TTH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                // VM rows for the subreport, under the same vehicle range and
                                // dates as the main rows.
                                da = new SqlDataAdapter(m, con);
                                // The vehicle bounds have to be added again because parameters
                                // belong to a command, and the new adapter's command starts with
                                // none.
                                da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromvehno);
                                da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", tovehno);
                                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                // Only VM is bound here, so ISSUE rows inside the range appear in
                                // the main section alone.
                                da.SelectCommand.Parameters.AddWithValue("@TTH_Type", "VM");
                                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                // A fresh DataSet is needed because Fill into the DataSet left by
                                // an earlier load would add these VM rows to its existing "Table"
                                // and repeat the old ones.
                                dsPR = new DataSet();
                                da.Fill(dsPR);
                                rd = new ReportDocument();
                                // The ranged and unranged vehicle expense reports share one .rpt.
                                rd.Load(@"C:\TMSOFTWAREREPORTS\ITHSVEHICLEEXPENSESREPORT.rpt");
                                // The index is the only link between dsPR and a subreport of the
                                // layout, and no subreport name is checked. Subreport 0 of this
                                // file has to be the VM subreport.
                                rd.Subreports[0].SetDataSource(dsPR.Tables[0]);
                                rd.SetDataSource(dt);
                                rd.SetParameterValue("FIRM", firm);
                                rd.SetParameterValue("SUBFIRM", subfirm);
                                // With a start of "MH12AB1000" and an end of "MH12AB2000", HEADER
                                // reads "VEHICLE EXPENSES FROM MH12AB1000 TO MH12AB2000". The main
                                // rows, the subreport rows and this title all take the same two
                                // typed values.
                                rd.SetParameterValue("HEADER", header);
                                crystalReportViewer1.ReportSource = rd;
                                //logic for crystal report ends here... 
                            }
                        }
                        else
                        {
                            // Combined vehicle report: trip rows as the main table, ISSUE and VM
                            // subreports, and six totals passed as parameters.
                            if (String.IsNullOrEmpty(fromvehno) || String.IsNullOrEmpty(tovehno))
                            {
                                // Unranged header. The totals below then cover every vehicle in
                                // the Session, SubFirm and Firm.
                                header = "VEHICLE TRIP EXPENSES";
                                //logic for crystal report starts form here...
                                string h = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_LabourId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_HelperId, PCSNP_TRIPHISTORY.TH_HelperName, PCSNP_TRIPHISTORY.TH_MobileNo, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_Rate, PCSNP_TRIPHISTORY.TH_Weight, PCSNP_TRIPHISTORY.TH_UOM, PCSNP_TRIPHISTORY.TH_PartyName, PCSNP_TRIPHISTORY.TH_TotTripAmt, PCSNP_TRIPHISTORY.TH_DriverTripAmt, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_THPUMPPRDETAIL.TH_THInwardInvoiceNo, PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate, PCSNP_THPUMPPRDETAIL.TH_FPartyId,PCSNP_THPUMPPRDETAIL.TH_FPartyName,PCSNP_THPUMPPRDETAIL.TH_FLocation as THPUMPFLocation, PCSNP_THPUMPPRDETAIL.TH_TPartyId,PCSNP_THPUMPPRDETAIL.TH_TPartyName,PCSNP_THPUMPPRDETAIL.TH_TLocation as THPUMPTLocation,PCSNP_THPUMPPRDETAIL.TH_Material,PCSNP_THPUMPPRDETAIL.TH_Shift,PCSNP_THPUMPPRDETAIL.TH_TotTrip,PCSNP_THPUMPPRDETAIL.TH_TripRate,PCSNP_THPUMPPRDETAIL.TH_TripAmount,PCSNP_THPUMPPRDETAIL.TH_TripRemark, PCSNP_THPUMPPRDETAIL.TH_PumpId, PCSNP_THPUMPPRDETAIL.TH_PumpName, PCSNP_THPUMPPRDETAIL.TH_PumpPlace, PCSNP_THPUMPPRDETAIL.TH_FuelType, PCSNP_THPUMPPRDETAIL.TH_PumpBillNo, PCSNP_THPUMPPRDETAIL.TH_FuelDate, PCSNP_THPUMPPRDETAIL.TH_FuelQuantity,PCSNP_THPUMPPRDETAIL.TH_FuelRate, PCSNP_THPUMPPRDETAIL.TH_FuelAmount, PCSNP_THPUMPPRDETAIL.TH_PRName, PCSNP_THPUMPPRDETAIL.TH_PRType, PCSNP_THPUMPPRDETAIL.TH_PRDate, PCSNP_THPUMPPRDETAIL.TH_PRPlace, PCSNP_THPUMPPRDETAIL.TH_PRSett, PCSNP_THPUMPPRDETAIL.TH_PRAmount, PCSNP_THPUMPPRDETAIL.TH_PRBank, PCSNP_THPUMPPRDETAIL.TH_PRAccountNo, PCSNP_THPUMPPRDETAIL.TH_PRRemark, PCSNP_THPUMPPRDETAIL.TH_PumpPRStatus, PCSNP_THPUMPPRDETAIL.TH_Type, PCSNP_THPUMPPRDETAIL.TH_AddDate, PCSNP_THPUMPPRDETAIL.TH_ModifyDate FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_THPUMPPRDETAIL ON PCSNP_TRIPHISTORY.TH_No=PCSNP_THPUMPPRDETAIL.TH_THNo and PCSNP_TRIPHISTORY.TH_VehicleNo=PCSNP_THPUMPPRDETAIL.TH_VehicleNo and PCSNP_TRIPHISTORY.Session=PCSNP_THPUMPPRDETAIL.TH_Session and PCSNP_TRIPHISTORY.SubFirm=PCSNP_THPUMPPRDETAIL.TH_SubFirm and PCSNP_TRIPHISTORY.Firm=PCSNP_THPUMPPRDETAIL.TH_Firm where PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate between @FromDate and @ToDate and PCSNP_THPUMPPRDETAIL.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                // The trip query for the combined report selects fewer history
                                // columns than the trip-only report. Licence, address, mukadam,
                                // challan and bill fields are absent, so a field added to
                                // ITHSVEHICLETRIPEXPENSESREPORT.rpt must first be added to this
                                // SELECT. The join and date rules match the trip query: detail
                                // rows of type "Inward Trip Detail", dated by TH_TripPumpPRDate.
                                da = new SqlDataAdapter(h, con);
                                // This branch converts fromdate four times, once for each query.
                                // All four conversions give the same DateTime, so the trip rows,
                                // both subreports and the totals start from one window, even
                                // though the trip rows test a different date column.
                                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                // Trip rows in the combined report use the same detail type and
                                // the same five-column join as the trip-only report. For the same
                                // dates the main section therefore holds the same rows as that
                                // report, with fewer columns.
                                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Inward Trip Detail");
                                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                // The scope values filter the history rows, and through the join
                                // the detail rows as well, just as in the trip-only query.
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                // dt now holds the trip rows. dsPUMP, dsPR and dsTOTAL are filled
                                // next, and rd is not created until all four loads have succeeded.
                                da.Fill(dt);

                                // The ISSUE query has no vehicle-number condition. In this
                                // unranged case it lists issues for every vehicle, including rows
                                // with an empty or NULL vehicle number, as long as their bill-to
                                // id has a party row.
                                string h1 = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_Type=@FTH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                // ISSUE rows only, bound to subreport 0 of the combined report.
                                // They go into the DataSet named dsPUMP, with VEHICLETYPE taken
                                // from the vehicle master through the LEFT JOIN.
                                da = new SqlDataAdapter(h1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                // Only ISSUE here, so VM rows appear only in the second subreport
                                // and in MAINTENANCE.
                                da.SelectCommand.Parameters.AddWithValue("@FTH_Type", "ISSUE");
                                // The totals query uses the same status value. A row left out of
                                // subreport 0 because of its status is therefore also left out of
                                // the totals.
                                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                // A new DataSet per load, so no rows remain from an earlier run.
                                dsPUMP = new DataSet();
                                // Subreport 0 receives every ISSUE row whatever its TH_TRIPTYPE.
                                // The split into fuel, spare parts, product and other exists only
                                // in the totals query.
                                da.Fill(dsPUMP);

                                // This query has the same shape as the ISSUE query, with one type
                                // test. The VM rows here are not filtered by vehicle either, and
                                // VEHICLETYPE again comes through the LEFT JOIN, so it is NULL
                                // where the vehicle master has no match.
                                string m = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_Type=@TTH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                // VM rows only, bound to subreport 1 of the combined report. Both
                                // subreport sets use TH_Date for the window, while the main trip
                                // rows use the detail's TH_TripPumpPRDate. The two sections of one
                                // report can therefore cover rows dated differently for the same
                                // range.
                                da = new SqlDataAdapter(m, con);
                                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                // VM only. AS rows are not read by any query in the vehicle
                                // branches, so payment rows never reach a vehicle report in any
                                // section or total.
                                da.SelectCommand.Parameters.AddWithValue("@TTH_Type", "VM");
                                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                // Holds the VM rows that subreport 1 shows.
                                dsPR = new DataSet();
                                // dsPR is a form-level DataSet whose contents depend on the
                                // branch. Here it holds VM rows, while in the provider branches it
                                // holds AS and VM rows, or VM rows only.
                                da.Fill(dsPR);

                                // The totals read PCSNP_TRIPHISTORY alone, without the party
                                // master join of the subreport queries. A row whose TH_BillToId
                                // has no party row is missing from both subreports yet still adds
                                // to the totals. The test TH_VEHICLENO<>'NULL' compares with the
                                // four-letter text NULL. It drops rows holding that text, and rows
                                // whose vehicle number is SQL NULL also fail it, because any
                                // comparison with NULL is unknown. The subreport queries have no
                                // such test.
                                string t = "SELECT ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0)) ELSE 0 END),0) as ISSUE,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='FUEL' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as FUEL,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='SPARE PARTS' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as SPAREPARTS,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='PRODUCT' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as PRODUCT,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='OTHER' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as OTHER, ISNULL(SUM(CASE WHEN TH_TYPE='VM' then (ISNULL(convert(DECIMAL(18, 2), TH_AMOUNT), 0))ELSE 0 END),0) as MAINTENANCE FROM PCSNP_TRIPHISTORY where PCSNP_TRIPHISTORY.TH_VEHICLENO<>'NULL' and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and (PCSNP_TRIPHISTORY.TH_Type=@FTH_Type or PCSNP_TRIPHISTORY.TH_Type=@TTH_Type) and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                // One row of totals for the combined report. Each ISSUE row adds
                                // TH_TAX + TH_TAXAMT + TH_NONTAXAMT to ISSUE and to the bucket
                                // named by its TH_TRIPTYPE. Each part is cast to DECIMAL(18,2),
                                // with NULL read as 0. Only VM rows feed MAINTENANCE, using
                                // TH_AMOUNT alone. Example: FUEL row (5.00, 100.00, 0.00), SPARE
                                // PARTS row (NULL, 40.00, 2.50) and a VM row with TH_AMOUNT 300.00
                                // give ISSUE 147.50, FUEL 105.00, SPAREPARTS 42.50, PRODUCT 0.00,
                                // OTHER 0.00, MAINTENANCE 300.00.
                                da = new SqlDataAdapter(t, con);
                                // The totals apply the same converted window to TH_Date as the
                                // subreport queries. A date outside the window therefore removes a
                                // row from the totals and from the subreports alike.
                                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                // The WHERE clause admits only ISSUE and VM rows, so rows of any
                                // other TH_Type add nothing to any total. An ISSUE row whose
                                // TH_TRIPTYPE is not FUEL, SPARE PARTS, PRODUCT or OTHER still
                                // counts in ISSUE but in none of the four buckets. Adding 10.00 of
                                // such a row above makes ISSUE 157.50 while the buckets still sum
                                // to 147.50.
                                da.SelectCommand.Parameters.AddWithValue("@FTH_Type", "ISSUE");
                                // Here TTH_Type carries VM, the second of the two types admitted,
                                // and those rows feed only MAINTENANCE.
                                da.SelectCommand.Parameters.AddWithValue("@TTH_Type", "VM");
                                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                
                                // The totals come from a separate query, not from the rows loaded
                                // above. Both apply the same date window to TH_Date, so the totals
                                // and the subreport rows agree.
                                dsTOTAL = new DataSet();
                                // Naming the table lets the lines below look it up as
                                // "PCSNP_TRIPHISTORY".
                                da.Fill(dsTOTAL, "PCSNP_TRIPHISTORY");
                                // A SUM without GROUP BY returns exactly one row even when no
                                // history row matches, and ISNULL turns the empty sums into 0.
                                // With this query the branch below reads zeros from that single
                                // row.
                                if (dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                                {
                                    // The summed columns come back as decimals with two places, so
                                    // ToString gives text such as "147.50". The decimal separator
                                    // follows the current culture of the running thread. The
                                    // report receives these values as text, not numbers.
                                    totalissue = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["ISSUE"].ToString();
                                    // FUEL collects ISSUE rows whose TH_TRIPTYPE equals "FUEL"
                                    // under the column's collation. With the example rows in the
                                    // comment on the totals query, that is the single row worth
                                    // 105.00.
                                    totalfuel = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["FUEL"].ToString();
                                    // The SQL compares with "SPARE PARTS", with a space. A row
                                    // stored as "SPAREPARTS" or "SPARE-PARTS" counts in ISSUE but
                                    // in none of the four buckets.
                                    totalspareparts = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["SPAREPARTS"].ToString();
                                    // PRODUCT follows the same pattern as FUEL, matching the exact
                                    // text "PRODUCT".
                                    totalproduct = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["PRODUCT"].ToString();
                                    // OTHER counts only rows whose trip type is the literal text
                                    // "OTHER". It does not catch unmatched types. Each name read
                                    // here must match an alias in the totals SELECT, and a
                                    // misspelt name makes the DataRow indexer throw an
                                    // ArgumentException, which the generic catch reports.
                                    totalother = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["OTHER"].ToString();
                                    // MAINTENANCE is the sum of TH_AMOUNT on VM rows only. Tax
                                    // columns play no part in it.
                                    totalmaintenance = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["MAINTENANCE"].ToString();
                                }
                                else
                                {
                                    // The fallback values use the same two-place text form that a
                                    // zero sum produces from the query.
                                    totalissue = "0.00";
                                    totalfuel = "0.00";
                                    totalspareparts = "0.00";
                                    totalproduct = "0.00";
                                    totalother = "0.00";
                                    totalmaintenance = "0.00";
                                }
                                // The combined report needs two subreports, indexes 0 and 1, in
                                // this order.
                                rd = new ReportDocument();
                                // The same file serves the ranged and unranged vehicle combined
                                // reports.
                                rd.Load(@"C:\TMSOFTWAREREPORTS\ITHSVEHICLETRIPEXPENSESREPORT.rpt");
                                // Subreports are addressed by position in the .rpt. Here 0
                                // receives the ISSUE rows and 1 receives the VM rows. Reordering
                                // the subreports in the report file swaps what each one shows
                                // without raising any error.
                                rd.Subreports[0].SetDataSource(dsPUMP.Tables[0]);
                                // Subreport 1 shows the VM rows loaded into dsPR.
                                rd.Subreports[1].SetDataSource(dsPR.Tables[0]);
                                // The main section shows the trip rows.
                                rd.SetDataSource(dt);
                                // Six totals go to the vehicle combined report. No TOTALPAYMENT is
                                // set in the vehicle branches, and the totals query above does not
                                // sum AS rows.
                                rd.SetParameterValue("TOTALISSUE", totalissue);
                                rd.SetParameterValue("TOTALFUEL", totalfuel);
                                rd.SetParameterValue("TOTALSPAREPARTS", totalspareparts);
                                rd.SetParameterValue("TOTALPRODUCT", totalproduct);
                                // None of the six total parameters depends on the tables bound to
                                // the subreports. Changing what a subreport receives never changes
                                // these figures, and changing the totals query never changes the
                                // listed rows.
                                rd.SetParameterValue("TOTALOTHER", totalother);
                                // This value is summed by the query above, not from the subreport
                                // rows.
                                rd.SetParameterValue("TOTALMAINTENANCE", totalmaintenance);
                                // FIRM, SUBFIRM and HEADER are set last in every branch, after the
                                // totals.
                                rd.SetParameterValue("FIRM", firm);
                                rd.SetParameterValue("SUBFIRM", subfirm);
                                rd.SetParameterValue("HEADER", header);
                                crystalReportViewer1.ReportSource = rd;
                                //logic for crystal report ends here... 
                            }
                            else
                            {
                                // Header for the vehicle-ranged combined report. The totals below
                                // use the same range.
                                header = "VEHICLE TRIP EXPENSES FROM " + fromvehno + " TO " + tovehno;
                                //logic for crystal report starts form here...
                                string h = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_LabourId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_HelperId, PCSNP_TRIPHISTORY.TH_HelperName, PCSNP_TRIPHISTORY.TH_MobileNo, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_Rate, PCSNP_TRIPHISTORY.TH_Weight, PCSNP_TRIPHISTORY.TH_UOM, PCSNP_TRIPHISTORY.TH_PartyName, PCSNP_TRIPHISTORY.TH_TotTripAmt, PCSNP_TRIPHISTORY.TH_DriverTripAmt, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_THPUMPPRDETAIL.TH_THInwardInvoiceNo, PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate, PCSNP_THPUMPPRDETAIL.TH_FPartyId,PCSNP_THPUMPPRDETAIL.TH_FPartyName,PCSNP_THPUMPPRDETAIL.TH_FLocation as THPUMPFLocation, PCSNP_THPUMPPRDETAIL.TH_TPartyId,PCSNP_THPUMPPRDETAIL.TH_TPartyName,PCSNP_THPUMPPRDETAIL.TH_TLocation as THPUMPTLocation,PCSNP_THPUMPPRDETAIL.TH_Material,PCSNP_THPUMPPRDETAIL.TH_Shift,PCSNP_THPUMPPRDETAIL.TH_TotTrip,PCSNP_THPUMPPRDETAIL.TH_TripRate,PCSNP_THPUMPPRDETAIL.TH_TripAmount,PCSNP_THPUMPPRDETAIL.TH_TripRemark, PCSNP_THPUMPPRDETAIL.TH_PumpId, PCSNP_THPUMPPRDETAIL.TH_PumpName, PCSNP_THPUMPPRDETAIL.TH_PumpPlace, PCSNP_THPUMPPRDETAIL.TH_FuelType, PCSNP_THPUMPPRDETAIL.TH_PumpBillNo, PCSNP_THPUMPPRDETAIL.TH_FuelDate, PCSNP_THPUMPPRDETAIL.TH_FuelQuantity,PCSNP_THPUMPPRDETAIL.TH_FuelRate, PCSNP_THPUMPPRDETAIL.TH_FuelAmount, PCSNP_THPUMPPRDETAIL.TH_PRName, PCSNP_THPUMPPRDETAIL.TH_PRType, PCSNP_THPUMPPRDETAIL.TH_PRDate, PCSNP_THPUMPPRDETAIL.TH_PRPlace, PCSNP_THPUMPPRDETAIL.TH_PRSett, PCSNP_THPUMPPRDETAIL.TH_PRAmount, PCSNP_THPUMPPRDETAIL.TH_PRBank, PCSNP_THPUMPPRDETAIL.TH_PRAccountNo, PCSNP_THPUMPPRDETAIL.TH_PRRemark, PCSNP_THPUMPPRDETAIL.TH_PumpPRStatus, PCSNP_THPUMPPRDETAIL.TH_Type, PCSNP_THPUMPPRDETAIL.TH_AddDate, PCSNP_THPUMPPRDETAIL.TH_ModifyDate FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_THPUMPPRDETAIL ON PCSNP_TRIPHISTORY.TH_No=PCSNP_THPUMPPRDETAIL.TH_THNo and PCSNP_TRIPHISTORY.TH_VehicleNo=PCSNP_THPUMPPRDETAIL.TH_VehicleNo and PCSNP_TRIPHISTORY.Session=PCSNP_THPUMPPRDETAIL.TH_Session and PCSNP_TRIPHISTORY.SubFirm=PCSNP_THPUMPPRDETAIL.TH_SubFirm and PCSNP_TRIPHISTORY.Firm=PCSNP_THPUMPPRDETAIL.TH_Firm where PCSNP_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate between @FromDate and @ToDate and PCSNP_THPUMPPRDETAIL.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                // Trip rows restricted to the inclusive vehicle range. The date
                                // window still applies to TH_TripPumpPRDate on the detail.
                                da = new SqlDataAdapter(h, con);
                                // All four queries in this branch bind the same two vehicle
                                // bounds, so the trip rows, the ISSUE rows, the VM rows and the
                                // totals are cut by one range. Only the date column differs
                                // between the trip query and the other three.
                                da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromvehno);
                                da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", tovehno);
                                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Inward Trip Detail");
                                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);                                
                                dt = new DataTable();
                                // For a start of "MH12AB1000" and an end of "MH12AB2000", a trip
                                // for MH12AB1500 dated in the window is listed with each of its
                                // detail rows. A trip for MH12AC0001 is not, because "MH12AC..."
                                // sorts after "MH12AB2000" at the fifth differing character.
                                da.Fill(dt);

                                // In this ranged case, issues for vehicles outside the range are
                                // left out of subreport 0 as well as the totals, unlike the
                                // unranged combined case, where every vehicle's issues appear.
                                string h1 = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_Type=@FTH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                // ISSUE rows for subreport 0, under the same vehicle range and
                                // TH_Date window.
                                da = new SqlDataAdapter(h1, con);
                                // The bounds are added again to this third command, since each
                                // SqlDataAdapter built here carries only the parameters added to
                                // its own command.
                                da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromvehno);
                                da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", tovehno);
                                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                da.SelectCommand.Parameters.AddWithValue("@FTH_Type", "ISSUE");
                                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dsPUMP = new DataSet();
                                // dsPUMP now holds only ISSUE rows inside the vehicle range. When
                                // none match, its table still exists with no rows, so Tables[0]
                                // can be read when the subreport is bound.
                                da.Fill(dsPUMP);

                                // The VM query selects the same columns as the ISSUE query, so
                                // both subreports of the combined layout receive one field list.
                                string m = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_Type=@TTH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                // VM rows for subreport 1, under the same range.
                                da = new SqlDataAdapter(m, con);
                                da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromvehno);
                                da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", tovehno);
                                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                da.SelectCommand.Parameters.AddWithValue("@TTH_Type", "VM");
                                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dsPR = new DataSet();
                                da.Fill(dsPR);

                                // The ranged totals do not have the <>'NULL' test of the unranged
                                // totals. The BETWEEN on TH_VehicleNo already excludes NULL
                                // vehicle numbers, and a row whose vehicle number is the text NULL
                                // counts only if that text lies inside the range.
                                string t = "SELECT ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0)) ELSE 0 END),0) as ISSUE,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='FUEL' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as FUEL,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='SPARE PARTS' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as SPAREPARTS,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='PRODUCT' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as PRODUCT,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='OTHER' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as OTHER, ISNULL(SUM(CASE WHEN TH_TYPE='VM' then (ISNULL(convert(DECIMAL(18, 2), TH_AMOUNT), 0))ELSE 0 END),0) as MAINTENANCE FROM PCSNP_TRIPHISTORY where PCSNP_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and (PCSNP_TRIPHISTORY.TH_Type=@FTH_Type or PCSNP_TRIPHISTORY.TH_Type=@TTH_Type) and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                // Ranged totals. The vehicle range also drops rows whose vehicle
                                // number is NULL, since BETWEEN is never true for NULL. The
                                // arithmetic is the same as in the unranged totals.
                                da = new SqlDataAdapter(t, con);
                                da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromvehno);
                                da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", tovehno);
                                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                // ISSUE rows feed the first five totals and VM rows feed
                                // MAINTENANCE, exactly as in the unranged totals.
                                da.SelectCommand.Parameters.AddWithValue("@FTH_Type", "ISSUE");
                                da.SelectCommand.Parameters.AddWithValue("@TTH_Type", "VM");
                                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                
                                // New DataSet so that the totals table from a previous load is not
                                // reused.
                                dsTOTAL = new DataSet();
                                // Filling the fresh dsTOTAL under this name creates exactly one
                                // table, holding the single aggregate row.
                                da.Fill(dsTOTAL, "PCSNP_TRIPHISTORY");
                                // The aggregate still returns one row when the range matches
                                // nothing, with each total as 0.
                                if (dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                                {
                                    // If the example rows from the unranged totals all lie inside
                                    // the vehicle range, totalissue becomes "147.50" here too.
                                    // Rows outside the range simply add nothing.
                                    totalissue = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["ISSUE"].ToString();
                                    totalfuel = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["FUEL"].ToString();
                                    totalspareparts = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["SPAREPARTS"].ToString();
                                    totalproduct = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["PRODUCT"].ToString();
                                    totalother = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["OTHER"].ToString();
                                    totalmaintenance = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["MAINTENANCE"].ToString();
                                }
                                else
                                {
                                    totalissue = "0.00";
                                    totalfuel = "0.00";
                                    totalspareparts = "0.00";
                                    totalproduct = "0.00";
                                    totalother = "0.00";
                                    totalmaintenance = "0.00";
                                }

                                rd = new ReportDocument();
                                // Same report file as the unranged combined case. Only the header
                                // and the row sets differ.
                                rd.Load(@"C:\TMSOFTWAREREPORTS\ITHSVEHICLETRIPEXPENSESREPORT.rpt");
                                // Subreport order must match the unranged case: ISSUE first, VM
                                // second.
                                rd.Subreports[0].SetDataSource(dsPUMP.Tables[0]);
                                // Subreport 1 receives the ranged VM rows. If the layout has fewer
                                // than two subreports, this index throws and the generic catch
                                // shows the error.
                                rd.Subreports[1].SetDataSource(dsPR.Tables[0]);
                                rd.SetDataSource(dt);
                                // These are the same six total parameters as in the unranged
                                // combined report. TOTALPAYMENT is not set in this branch either,
                                // so the vehicle combined layout receives no payment total.
                                rd.SetParameterValue("TOTALISSUE", totalissue);
                                rd.SetParameterValue("TOTALFUEL", totalfuel);
                                rd.SetParameterValue("TOTALSPAREPARTS", totalspareparts);
                                rd.SetParameterValue("TOTALPRODUCT", totalproduct);
                                rd.SetParameterValue("TOTALOTHER", totalother);
                                rd.SetParameterValue("TOTALMAINTENANCE", totalmaintenance);
                                rd.SetParameterValue("FIRM", firm);
                                rd.SetParameterValue("SUBFIRM", subfirm);
                                // For a start of "MH12AB1000" and an end of "MH12AB2000", HEADER
                                // reads "VEHICLE TRIP EXPENSES FROM MH12AB1000 TO MH12AB2000".
                                rd.SetParameterValue("HEADER", header);
                                crystalReportViewer1.ReportSource = rd;
                                //logic for crystal report ends here... 
                            }

                        }
                    }
                    else
                    {
                        // Provider branch. It runs for every reportetype other than exact
                        // "VEHICLE".
                        if (triptype.Equals("TRIP"))
                        {
                            // The provider range needs both ends. Otherwise every provider is
                            // included.
                            if (String.IsNullOrEmpty(fromvehp) || String.IsNullOrEmpty(tovehp))
                            {
                                // When no provider range is given, the header stays this text even
                                // if a vehicle range narrows the rows below.
                                header = "PROVIDER TRIP HISTORY";
                                // Inside a provider report, an optional vehicle range narrows
                                // further. Both ends are required here too.
                                if (String.IsNullOrEmpty(fromvehno) || String.IsNullOrEmpty(tovehno))
                                {
                                    //logic for crystal report starts form here...
                                    string h = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_LabourId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_HelperId, PCSNP_TRIPHISTORY.TH_HelperName, PCSNP_TRIPHISTORY.TH_LicenseNo, PCSNP_TRIPHISTORY.TH_Address, PCSNP_TRIPHISTORY.TH_MobileNo, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_Rate, PCSNP_TRIPHISTORY.TH_Weight, PCSNP_TRIPHISTORY.TH_UOM, PCSNP_TRIPHISTORY.TH_PartyName, PCSNP_TRIPHISTORY.TH_TotTripAmt, PCSNP_TRIPHISTORY.TH_DriverTripAmt, PCSNP_TRIPHISTORY.TH_MukadamName, PCSNP_TRIPHISTORY.TH_MukadamAmt, PCSNP_TRIPHISTORY.TH_MukadamBank, PCSNP_TRIPHISTORY.TH_MukadamAccNo, PCSNP_TRIPHISTORY.TH_MukadamSettType, PCSNP_TRIPHISTORY.TH_NetBalance, PCSNP_TRIPHISTORY.TH_ChallanPaper, PCSNP_TRIPHISTORY.TH_TransportLR, PCSNP_TRIPHISTORY.TH_WeightSlip, PCSNP_TRIPHISTORY.TH_VaraiPavti, PCSNP_TRIPHISTORY.TH_ChallanRecDate, PCSNP_TRIPHISTORY.TH_ChallanPlace, PCSNP_TRIPHISTORY.TH_ChallanRecBy, PCSNP_TRIPHISTORY.TH_TSBillNo, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_THPUMPPRDETAIL.TH_THInwardInvoiceNo, PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate, PCSNP_THPUMPPRDETAIL.TH_FPartyId,PCSNP_THPUMPPRDETAIL.TH_FPartyName,PCSNP_THPUMPPRDETAIL.TH_FLocation as THPUMPFLocation, PCSNP_THPUMPPRDETAIL.TH_TPartyId,PCSNP_THPUMPPRDETAIL.TH_TPartyName,PCSNP_THPUMPPRDETAIL.TH_TLocation as THPUMPTLocation,PCSNP_THPUMPPRDETAIL.TH_Material,PCSNP_THPUMPPRDETAIL.TH_Shift,PCSNP_THPUMPPRDETAIL.TH_TotTrip,PCSNP_THPUMPPRDETAIL.TH_TripRate,PCSNP_THPUMPPRDETAIL.TH_TripAmount,PCSNP_THPUMPPRDETAIL.TH_TripRemark, PCSNP_THPUMPPRDETAIL.TH_PumpId, PCSNP_THPUMPPRDETAIL.TH_PumpName, PCSNP_THPUMPPRDETAIL.TH_PumpPlace, PCSNP_THPUMPPRDETAIL.TH_FuelType, PCSNP_THPUMPPRDETAIL.TH_PumpBillNo, PCSNP_THPUMPPRDETAIL.TH_FuelDate, PCSNP_THPUMPPRDETAIL.TH_FuelQuantity,PCSNP_THPUMPPRDETAIL.TH_FuelRate, PCSNP_THPUMPPRDETAIL.TH_FuelAmount, PCSNP_THPUMPPRDETAIL.TH_PRName, PCSNP_THPUMPPRDETAIL.TH_PRType, PCSNP_THPUMPPRDETAIL.TH_PRDate, PCSNP_THPUMPPRDETAIL.TH_PRPlace, PCSNP_THPUMPPRDETAIL.TH_PRSett, PCSNP_THPUMPPRDETAIL.TH_PRAmount, PCSNP_THPUMPPRDETAIL.TH_PRBank, PCSNP_THPUMPPRDETAIL.TH_PRAccountNo, PCSNP_THPUMPPRDETAIL.TH_PRRemark, PCSNP_THPUMPPRDETAIL.TH_PumpPRStatus, PCSNP_THPUMPPRDETAIL.TH_Type, PCSNP_THPUMPPRDETAIL.TH_AddDate, PCSNP_THPUMPPRDETAIL.TH_ModifyDate,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_THPUMPPRDETAIL ON PCSNP_TRIPHISTORY.TH_No=PCSNP_THPUMPPRDETAIL.TH_THNo and PCSNP_TRIPHISTORY.Session=PCSNP_THPUMPPRDETAIL.TH_Session and PCSNP_TRIPHISTORY.SubFirm=PCSNP_THPUMPPRDETAIL.TH_SubFirm and PCSNP_TRIPHISTORY.Firm=PCSNP_THPUMPPRDETAIL.TH_Firm INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_VehicleProviderId = PCSNP_PARTYMASTER.PartyId where PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate between @FromDate and @ToDate and PCSNP_THPUMPPRDETAIL.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // Provider trip query. Unlike the vehicle branch, the detail
                                    // join here does not compare vehicle numbers, so a detail row
                                    // matches on TH_No, Session, SubFirm and Firm alone. The
                                    // second INNER JOIN takes PartyName from PCSNP_PARTYMASTER
                                    // through TH_VehicleProviderId. A trip whose provider id has
                                    // no party row is left out.
                                    da = new SqlDataAdapter(h, con);
                                    // The detail join ignores vehicle numbers, which can multiply
                                    // rows. Take two history rows sharing TH_No 5 in the same
                                    // Session, SubFirm and Firm, for vehicles A and B, each with
                                    // one detail row. They give four result rows, because each
                                    // trip pairs with both detail rows.
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    // The detail type is the same as in the vehicle trip report,
                                    // so the provider report covers the same kind of detail rows.
                                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Inward Trip Detail");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    // dt carries one column the vehicle trip table lacks:
                                    // PartyName from the party master, looked up by
                                    // TH_VehicleProviderId.
                                    da.Fill(dt);

                                    // Every provider trip variant loads the same .rpt, so the
                                    // query results must keep the same columns, including
                                    // PartyName.
                                    rd = new ReportDocument();
                                    rd.Load(@"C:\TMSOFTWAREREPORTS\ITHSVEHICLEPROVIDERTRIPREPORT.rpt");
                                    rd.SetDataSource(dt);
                                    rd.SetParameterValue("FIRM", firm);
                                    rd.SetParameterValue("SUBFIRM", subfirm);
                                    rd.SetParameterValue("HEADER", header);
                                    crystalReportViewer1.ReportSource = rd;
                                    //logic for crystal report ends here... 
                                }
                                else
                                {
                                    //logic for crystal report starts form here...
                                    string h = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_LabourId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_HelperId, PCSNP_TRIPHISTORY.TH_HelperName, PCSNP_TRIPHISTORY.TH_LicenseNo, PCSNP_TRIPHISTORY.TH_Address, PCSNP_TRIPHISTORY.TH_MobileNo, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_Rate, PCSNP_TRIPHISTORY.TH_Weight, PCSNP_TRIPHISTORY.TH_UOM, PCSNP_TRIPHISTORY.TH_PartyName, PCSNP_TRIPHISTORY.TH_TotTripAmt, PCSNP_TRIPHISTORY.TH_DriverTripAmt, PCSNP_TRIPHISTORY.TH_MukadamName, PCSNP_TRIPHISTORY.TH_MukadamAmt, PCSNP_TRIPHISTORY.TH_MukadamBank, PCSNP_TRIPHISTORY.TH_MukadamAccNo, PCSNP_TRIPHISTORY.TH_MukadamSettType, PCSNP_TRIPHISTORY.TH_NetBalance, PCSNP_TRIPHISTORY.TH_ChallanPaper, PCSNP_TRIPHISTORY.TH_TransportLR, PCSNP_TRIPHISTORY.TH_WeightSlip, PCSNP_TRIPHISTORY.TH_VaraiPavti, PCSNP_TRIPHISTORY.TH_ChallanRecDate, PCSNP_TRIPHISTORY.TH_ChallanPlace, PCSNP_TRIPHISTORY.TH_ChallanRecBy, PCSNP_TRIPHISTORY.TH_TSBillNo, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_THPUMPPRDETAIL.TH_THInwardInvoiceNo, PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate, PCSNP_THPUMPPRDETAIL.TH_FPartyId,PCSNP_THPUMPPRDETAIL.TH_FPartyName,PCSNP_THPUMPPRDETAIL.TH_FLocation as THPUMPFLocation, PCSNP_THPUMPPRDETAIL.TH_TPartyId,PCSNP_THPUMPPRDETAIL.TH_TPartyName,PCSNP_THPUMPPRDETAIL.TH_TLocation as THPUMPTLocation,PCSNP_THPUMPPRDETAIL.TH_Material,PCSNP_THPUMPPRDETAIL.TH_Shift,PCSNP_THPUMPPRDETAIL.TH_TotTrip,PCSNP_THPUMPPRDETAIL.TH_TripRate,PCSNP_THPUMPPRDETAIL.TH_TripAmount,PCSNP_THPUMPPRDETAIL.TH_TripRemark, PCSNP_THPUMPPRDETAIL.TH_PumpId, PCSNP_THPUMPPRDETAIL.TH_PumpName, PCSNP_THPUMPPRDETAIL.TH_PumpPlace, PCSNP_THPUMPPRDETAIL.TH_FuelType, PCSNP_THPUMPPRDETAIL.TH_PumpBillNo, PCSNP_THPUMPPRDETAIL.TH_FuelDate, PCSNP_THPUMPPRDETAIL.TH_FuelQuantity,PCSNP_THPUMPPRDETAIL.TH_FuelRate, PCSNP_THPUMPPRDETAIL.TH_FuelAmount, PCSNP_THPUMPPRDETAIL.TH_PRName, PCSNP_THPUMPPRDETAIL.TH_PRType, PCSNP_THPUMPPRDETAIL.TH_PRDate, PCSNP_THPUMPPRDETAIL.TH_PRPlace, PCSNP_THPUMPPRDETAIL.TH_PRSett, PCSNP_THPUMPPRDETAIL.TH_PRAmount, PCSNP_THPUMPPRDETAIL.TH_PRBank, PCSNP_THPUMPPRDETAIL.TH_PRAccountNo, PCSNP_THPUMPPRDETAIL.TH_PRRemark, PCSNP_THPUMPPRDETAIL.TH_PumpPRStatus, PCSNP_THPUMPPRDETAIL.TH_Type, PCSNP_THPUMPPRDETAIL.TH_AddDate, PCSNP_THPUMPPRDETAIL.TH_ModifyDate,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_THPUMPPRDETAIL ON PCSNP_TRIPHISTORY.TH_No=PCSNP_THPUMPPRDETAIL.TH_THNo and PCSNP_TRIPHISTORY.Session=PCSNP_THPUMPPRDETAIL.TH_Session and PCSNP_TRIPHISTORY.SubFirm=PCSNP_THPUMPPRDETAIL.TH_SubFirm and PCSNP_TRIPHISTORY.Firm=PCSNP_THPUMPPRDETAIL.TH_Firm INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_VehicleProviderId = PCSNP_PARTYMASTER.PartyId where PCSNP_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate between @FromDate and @ToDate and PCSNP_THPUMPPRDETAIL.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // The provider trip query with only the vehicle range added.
                                    // Provider ids are unrestricted here.
                                    da = new SqlDataAdapter(h, con);
                                    // The provider bounds fromvehp and tovehp are not read in this
                                    // variant, because at least one of them is empty. Only the
                                    // vehicle bounds and the dates narrow the rows.
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromvehno);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", tovehno);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Inward Trip Detail");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    // A trip whose vehicle is inside the range still needs a party
                                    // row for its provider id. Trips without one are missing even
                                    // from this vehicle-filtered list.
                                    da.Fill(dt);

                                    rd = new ReportDocument();
                                    // Same provider trip report file as the other three provider
                                    // trip variants.
                                    rd.Load(@"C:\TMSOFTWAREREPORTS\ITHSVEHICLEPROVIDERTRIPREPORT.rpt");
                                    rd.SetDataSource(dt);
                                    rd.SetParameterValue("FIRM", firm);
                                    rd.SetParameterValue("SUBFIRM", subfirm);
                                    rd.SetParameterValue("HEADER", header);
                                    crystalReportViewer1.ReportSource = rd;
                                    //logic for crystal report ends here... 
                                }
                            }
                            else
                            {
                                // The header names the provider range, inserted unchanged. A
                                // vehicle range below does not change it.
                                header = "TRIP HISTORY(PROVIDER) FROM " + fromvehp + " TO " + tovehp;
                                // The vehicle range within the provider range applies only when
                                // both vehicle ends are given.
                                if (String.IsNullOrEmpty(fromvehno) || String.IsNullOrEmpty(tovehno))
                                {
                                    //logic for crystal report starts form here...
                                    string h = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_LabourId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_HelperId, PCSNP_TRIPHISTORY.TH_HelperName, PCSNP_TRIPHISTORY.TH_LicenseNo, PCSNP_TRIPHISTORY.TH_Address, PCSNP_TRIPHISTORY.TH_MobileNo, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_Rate, PCSNP_TRIPHISTORY.TH_Weight, PCSNP_TRIPHISTORY.TH_UOM, PCSNP_TRIPHISTORY.TH_PartyName, PCSNP_TRIPHISTORY.TH_TotTripAmt, PCSNP_TRIPHISTORY.TH_DriverTripAmt, PCSNP_TRIPHISTORY.TH_MukadamName, PCSNP_TRIPHISTORY.TH_MukadamAmt, PCSNP_TRIPHISTORY.TH_MukadamBank, PCSNP_TRIPHISTORY.TH_MukadamAccNo, PCSNP_TRIPHISTORY.TH_MukadamSettType, PCSNP_TRIPHISTORY.TH_NetBalance, PCSNP_TRIPHISTORY.TH_ChallanPaper, PCSNP_TRIPHISTORY.TH_TransportLR, PCSNP_TRIPHISTORY.TH_WeightSlip, PCSNP_TRIPHISTORY.TH_VaraiPavti, PCSNP_TRIPHISTORY.TH_ChallanRecDate, PCSNP_TRIPHISTORY.TH_ChallanPlace, PCSNP_TRIPHISTORY.TH_ChallanRecBy, PCSNP_TRIPHISTORY.TH_TSBillNo, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_THPUMPPRDETAIL.TH_THInwardInvoiceNo, PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate, PCSNP_THPUMPPRDETAIL.TH_FPartyId,PCSNP_THPUMPPRDETAIL.TH_FPartyName,PCSNP_THPUMPPRDETAIL.TH_FLocation as THPUMPFLocation, PCSNP_THPUMPPRDETAIL.TH_TPartyId,PCSNP_THPUMPPRDETAIL.TH_TPartyName,PCSNP_THPUMPPRDETAIL.TH_TLocation as THPUMPTLocation,PCSNP_THPUMPPRDETAIL.TH_Material,PCSNP_THPUMPPRDETAIL.TH_Shift,PCSNP_THPUMPPRDETAIL.TH_TotTrip,PCSNP_THPUMPPRDETAIL.TH_TripRate,PCSNP_THPUMPPRDETAIL.TH_TripAmount,PCSNP_THPUMPPRDETAIL.TH_TripRemark, PCSNP_THPUMPPRDETAIL.TH_PumpId, PCSNP_THPUMPPRDETAIL.TH_PumpName, PCSNP_THPUMPPRDETAIL.TH_PumpPlace, PCSNP_THPUMPPRDETAIL.TH_FuelType, PCSNP_THPUMPPRDETAIL.TH_PumpBillNo, PCSNP_THPUMPPRDETAIL.TH_FuelDate, PCSNP_THPUMPPRDETAIL.TH_FuelQuantity,PCSNP_THPUMPPRDETAIL.TH_FuelRate, PCSNP_THPUMPPRDETAIL.TH_FuelAmount, PCSNP_THPUMPPRDETAIL.TH_PRName, PCSNP_THPUMPPRDETAIL.TH_PRType, PCSNP_THPUMPPRDETAIL.TH_PRDate, PCSNP_THPUMPPRDETAIL.TH_PRPlace, PCSNP_THPUMPPRDETAIL.TH_PRSett, PCSNP_THPUMPPRDETAIL.TH_PRAmount, PCSNP_THPUMPPRDETAIL.TH_PRBank, PCSNP_THPUMPPRDETAIL.TH_PRAccountNo, PCSNP_THPUMPPRDETAIL.TH_PRRemark, PCSNP_THPUMPPRDETAIL.TH_PumpPRStatus, PCSNP_THPUMPPRDETAIL.TH_Type, PCSNP_THPUMPPRDETAIL.TH_AddDate, PCSNP_THPUMPPRDETAIL.TH_ModifyDate,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_THPUMPPRDETAIL ON PCSNP_TRIPHISTORY.TH_No=PCSNP_THPUMPPRDETAIL.TH_THNo and PCSNP_TRIPHISTORY.Session=PCSNP_THPUMPPRDETAIL.TH_Session and PCSNP_TRIPHISTORY.SubFirm=PCSNP_THPUMPPRDETAIL.TH_SubFirm and PCSNP_TRIPHISTORY.Firm=PCSNP_THPUMPPRDETAIL.TH_Firm INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_VehicleProviderId = PCSNP_PARTYMASTER.PartyId where PCSNP_TRIPHISTORY.TH_VehicleProviderId between @FromVehicleProvider and @ToVehicleProvider and PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate between @FromDate and @ToDate and PCSNP_THPUMPPRDETAIL.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // The provider range is compared with TH_VehicleProviderId on
                                    // the history row, and the bounds are inclusive. For text ids
                                    // the order follows the column collation.
                                    da = new SqlDataAdapter(h, con);
                                    // Provider bounds are passed as given. If the start is greater
                                    // than the end, the result is empty and no error is raised.
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleProvider", fromvehp);
                                    // For text ids, BETWEEN compares character by character. With
                                    // bounds "P010" and "P020", the id "P015" is inside. "P02" is
                                    // also inside: it sorts after "P010" and, as a prefix of
                                    // "P020", before it. "P1" is outside because it sorts after
                                    // "P020".
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleProvider", tovehp);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Inward Trip Detail");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    // The provider range and the party master join both use
                                    // TH_VehicleProviderId. Every listed trip therefore has a
                                    // provider id inside the range that also exists in
                                    // PCSNP_PARTYMASTER.
                                    da.Fill(dt);

                                    rd = new ReportDocument();
                                    rd.Load(@"C:\TMSOFTWAREREPORTS\ITHSVEHICLEPROVIDERTRIPREPORT.rpt");
                                    rd.SetDataSource(dt);
                                    rd.SetParameterValue("FIRM", firm);
                                    rd.SetParameterValue("SUBFIRM", subfirm);
                                    // With bounds "P010" and "P020", HEADER reads "TRIP
                                    // HISTORY(PROVIDER) FROM P010 TO P020".
                                    rd.SetParameterValue("HEADER", header);
                                    crystalReportViewer1.ReportSource = rd;
                                    //logic for crystal report ends here... 
                                }
                                else
                                {
                                    //logic for crystal report starts form here...
                                    string h = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_LabourId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_HelperId, PCSNP_TRIPHISTORY.TH_HelperName, PCSNP_TRIPHISTORY.TH_LicenseNo, PCSNP_TRIPHISTORY.TH_Address, PCSNP_TRIPHISTORY.TH_MobileNo, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_Rate, PCSNP_TRIPHISTORY.TH_Weight, PCSNP_TRIPHISTORY.TH_UOM, PCSNP_TRIPHISTORY.TH_PartyName, PCSNP_TRIPHISTORY.TH_TotTripAmt, PCSNP_TRIPHISTORY.TH_DriverTripAmt, PCSNP_TRIPHISTORY.TH_MukadamName, PCSNP_TRIPHISTORY.TH_MukadamAmt, PCSNP_TRIPHISTORY.TH_MukadamBank, PCSNP_TRIPHISTORY.TH_MukadamAccNo, PCSNP_TRIPHISTORY.TH_MukadamSettType, PCSNP_TRIPHISTORY.TH_NetBalance, PCSNP_TRIPHISTORY.TH_ChallanPaper, PCSNP_TRIPHISTORY.TH_TransportLR, PCSNP_TRIPHISTORY.TH_WeightSlip, PCSNP_TRIPHISTORY.TH_VaraiPavti, PCSNP_TRIPHISTORY.TH_ChallanRecDate, PCSNP_TRIPHISTORY.TH_ChallanPlace, PCSNP_TRIPHISTORY.TH_ChallanRecBy, PCSNP_TRIPHISTORY.TH_TSBillNo, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_THPUMPPRDETAIL.TH_THInwardInvoiceNo, PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate, PCSNP_THPUMPPRDETAIL.TH_FPartyId,PCSNP_THPUMPPRDETAIL.TH_FPartyName,PCSNP_THPUMPPRDETAIL.TH_FLocation as THPUMPFLocation, PCSNP_THPUMPPRDETAIL.TH_TPartyId,PCSNP_THPUMPPRDETAIL.TH_TPartyName,PCSNP_THPUMPPRDETAIL.TH_TLocation as THPUMPTLocation,PCSNP_THPUMPPRDETAIL.TH_Material,PCSNP_THPUMPPRDETAIL.TH_Shift,PCSNP_THPUMPPRDETAIL.TH_TotTrip,PCSNP_THPUMPPRDETAIL.TH_TripRate,PCSNP_THPUMPPRDETAIL.TH_TripAmount,PCSNP_THPUMPPRDETAIL.TH_TripRemark, PCSNP_THPUMPPRDETAIL.TH_PumpId, PCSNP_THPUMPPRDETAIL.TH_PumpName, PCSNP_THPUMPPRDETAIL.TH_PumpPlace, PCSNP_THPUMPPRDETAIL.TH_FuelType, PCSNP_THPUMPPRDETAIL.TH_PumpBillNo, PCSNP_THPUMPPRDETAIL.TH_FuelDate, PCSNP_THPUMPPRDETAIL.TH_FuelQuantity,PCSNP_THPUMPPRDETAIL.TH_FuelRate, PCSNP_THPUMPPRDETAIL.TH_FuelAmount, PCSNP_THPUMPPRDETAIL.TH_PRName, PCSNP_THPUMPPRDETAIL.TH_PRType, PCSNP_THPUMPPRDETAIL.TH_PRDate, PCSNP_THPUMPPRDETAIL.TH_PRPlace, PCSNP_THPUMPPRDETAIL.TH_PRSett, PCSNP_THPUMPPRDETAIL.TH_PRAmount, PCSNP_THPUMPPRDETAIL.TH_PRBank, PCSNP_THPUMPPRDETAIL.TH_PRAccountNo, PCSNP_THPUMPPRDETAIL.TH_PRRemark, PCSNP_THPUMPPRDETAIL.TH_PumpPRStatus, PCSNP_THPUMPPRDETAIL.TH_Type, PCSNP_THPUMPPRDETAIL.TH_AddDate, PCSNP_THPUMPPRDETAIL.TH_ModifyDate,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_THPUMPPRDETAIL ON PCSNP_TRIPHISTORY.TH_No=PCSNP_THPUMPPRDETAIL.TH_THNo and PCSNP_TRIPHISTORY.Session=PCSNP_THPUMPPRDETAIL.TH_Session and PCSNP_TRIPHISTORY.SubFirm=PCSNP_THPUMPPRDETAIL.TH_SubFirm and PCSNP_TRIPHISTORY.Firm=PCSNP_THPUMPPRDETAIL.TH_Firm INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_VehicleProviderId = PCSNP_PARTYMASTER.PartyId where PCSNP_TRIPHISTORY.TH_VehicleProviderId between @FromVehicleProvider and @ToVehicleProvider and PCSNP_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate between @FromDate and @ToDate and PCSNP_THPUMPPRDETAIL.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // Both ranges apply together: trips must fall inside the
                                    // provider range and inside the vehicle range.
                                    da = new SqlDataAdapter(h, con);
                                    // Four range bounds go to this command, two for each range. A
                                    // trip must pass both BETWEEN tests, so if the ranges do not
                                    // overlap, for example a provider whose vehicles all lie
                                    // outside the vehicle range, the report loads empty without an
                                    // error.
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleProvider", fromvehp);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleProvider", tovehp);
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromvehno);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", tovehno);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Inward Trip Detail");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    // The result keeps the provider trip column set, PartyName
                                    // included, so the shared layout binds it in the same way as
                                    // in the other three variants.
                                    da.Fill(dt);

                                    rd = new ReportDocument();
                                    // The same .rpt as the unranged provider trip report.
                                    rd.Load(@"C:\TMSOFTWAREREPORTS\ITHSVEHICLEPROVIDERTRIPREPORT.rpt");
                                    rd.SetDataSource(dt);
                                    rd.SetParameterValue("FIRM", firm);
                                    rd.SetParameterValue("SUBFIRM", subfirm);
                                    rd.SetParameterValue("HEADER", header);
                                    crystalReportViewer1.ReportSource = rd;
                                    //logic for crystal report ends here...
                                }
                            }
                        }
                        else if (triptype.Equals("EXPENSES"))
                        {
                            // Provider expenses. The provider range needs both ends, as elsewhere.
                            if (String.IsNullOrEmpty(fromvehp) || String.IsNullOrEmpty(tovehp))
                            {
                                // Header for provider expenses without a provider range.
                                header = "PROVIDER TRIP EXPENSES";
                                // Without a vehicle range the plain provider expense report is
                                // used. With one, the "OV" variant below is used.
                                if (String.IsNullOrEmpty(fromvehno) || String.IsNullOrEmpty(tovehno))
                                {
                                    //logic for crystal report starts form here...
                                    string h = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and (PCSNP_TRIPHISTORY.TH_Type=@FTH_Type or PCSNP_TRIPHISTORY.TH_Type=@TTH_Type or PCSNP_TRIPHISTORY.TH_Type=@LTH_Type) and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // Main rows here cover three types: ISSUE, AS and VM. The
                                    // INNER JOIN on TH_BillToId supplies PartyName and drops rows
                                    // without a party match.
                                    da = new SqlDataAdapter(h, con);
                                    // Provider expense rows use TH_Date on the history row as
                                    // their window, like the vehicle expense rows, and not the
                                    // trip detail date.
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    // This main query admits three types instead of two: ISSUE,
                                    // plus AS and VM.
                                    da.SelectCommand.Parameters.AddWithValue("@FTH_Type", "ISSUE");
                                    // In this branch TTH_Type carries AS, and LTH_Type carries VM.
                                    da.SelectCommand.Parameters.AddWithValue("@TTH_Type", "AS");
                                    da.SelectCommand.Parameters.AddWithValue("@LTH_Type", "VM");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    // This variant has no provider restriction at all. dt holds
                                    // ISSUE, AS and VM rows for every bill-to party that has a
                                    // master row, within the scope and the window.
                                    da.Fill(dt);

                                    // The parentheses keep the OR of the two types inside the type
                                    // test, so scope, status and dates still apply to AS rows and
                                    // to VM rows.
                                    string m = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and (PCSNP_TRIPHISTORY.TH_Type=@STH_Type or PCSNP_TRIPHISTORY.TH_Type=@TTH_Type) and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // Subreport rows are AS and VM, so those rows also appear in
                                    // the main table above.
                                    da = new SqlDataAdapter(m, con);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    // STH_Type is AS here, and TTH_Type is VM.
                                    da.SelectCommand.Parameters.AddWithValue("@STH_Type", "AS");
                                    da.SelectCommand.Parameters.AddWithValue("@TTH_Type", "VM");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dsPR = new DataSet();
                                    // dsPR holds AS and VM rows, which the main table already
                                    // contains, so each such row is shown twice, once in each
                                    // section.
                                    da.Fill(dsPR);
                                    rd = new ReportDocument();
                                    // ITHSVEHICLEPROVIDEREXPENSESREPORT is used whenever no
                                    // vehicle range is given, with or without a provider range.
                                    rd.Load(@"C:\TMSOFTWAREREPORTS\ITHSVEHICLEPROVIDEREXPENSESREPORT.rpt");
                                    // The single subreport at index 0 takes the AS and VM rows.
                                    rd.Subreports[0].SetDataSource(dsPR.Tables[0]);
                                    rd.SetDataSource(dt);
                                    rd.SetParameterValue("FIRM", firm);
                                    rd.SetParameterValue("SUBFIRM", subfirm);
                                    // The title is "PROVIDER TRIP EXPENSES", the same text the
                                    // vehicle-ranged variant below sends to the "OV" file.
                                    rd.SetParameterValue("HEADER", header);
                                    crystalReportViewer1.ReportSource = rd;
                                    //logic for crystal report ends here... 
                                }
                                else
                                {
                                    //logic for crystal report starts form here...
                                    string h = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and (PCSNP_TRIPHISTORY.TH_Type=@FTH_Type or PCSNP_TRIPHISTORY.TH_Type=@LTH_Type) and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // With a vehicle range, the main rows are ISSUE or VM within
                                    // that range and the date window.
                                    da = new SqlDataAdapter(h, con);
                                    // With a vehicle range, the main type test drops AS. Only
                                    // ISSUE and VM rows are read, so payment rows do not appear in
                                    // this variant.
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromvehno);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", tovehno);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@FTH_Type", "ISSUE");
                                    // LTH_Type is VM, and no TTH_Type is bound to this command,
                                    // because its SELECT names only @FTH_Type and @LTH_Type among
                                    // the type parameters.
                                    da.SelectCommand.Parameters.AddWithValue("@LTH_Type", "VM");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);

                                    // The subreport query here takes VM rows only, under the
                                    // vehicle range. The unranged provider subreport also takes AS
                                    // rows.
                                    string m = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_Type=@TTH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // The subreport in this variant takes VM rows only, under the
                                    // same vehicle range.
                                    da = new SqlDataAdapter(m, con);
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromvehno);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", tovehno);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@TTH_Type", "VM");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dsPR = new DataSet();
                                    da.Fill(dsPR);
                                    rd = new ReportDocument();
                                    // The "OV" file is used whenever a vehicle range is given in
                                    // provider expenses.
                                    rd.Load(@"C:\TMSOFTWAREREPORTS\ITHSVEHICLEPROVIDEROVEXPENSESREPORT.rpt");
                                    // Subreport 0 of the "OV" file receives VM rows only. The
                                    // subreport of the plain provider expense file receives AS and
                                    // VM rows, so the two files expect different row sets at the
                                    // same index.
                                    rd.Subreports[0].SetDataSource(dsPR.Tables[0]);
                                    rd.SetDataSource(dt);
                                    rd.SetParameterValue("FIRM", firm);
                                    rd.SetParameterValue("SUBFIRM", subfirm);
                                    rd.SetParameterValue("HEADER", header);
                                    crystalReportViewer1.ReportSource = rd;
                                    //logic for crystal report ends here... 
                                }
                            }
                            else
                            {
                                // Header with the provider range as typed. The vehicle range
                                // below, if any, does not change it.
                                header = "TRIP EXPENSES(PROVIDER) FROM " + fromvehp + " TO " + tovehp;
                                // The same both-ends test as elsewhere, now inside a provider
                                // range. Its result decides whether the plain or the "OV" expense
                                // file is loaded below.
                                if (String.IsNullOrEmpty(fromvehno) || String.IsNullOrEmpty(tovehno))
                                {
                                    //logic for crystal report starts form here...
                                    string h = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_BillToId between @FromVehicleProvider and @ToVehicleProvider and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and (PCSNP_TRIPHISTORY.TH_Type=@FTH_Type or PCSNP_TRIPHISTORY.TH_Type=@TTH_Type or PCSNP_TRIPHISTORY.TH_Type=@LTH_Type) and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // For expense rows the provider range is compared with
                                    // TH_BillToId, whereas trip rows compare the same fromvehp and
                                    // tovehp with TH_VehicleProviderId. Both columns must hold ids
                                    // from the same sequence for one range to select matching
                                    // providers.
                                    da = new SqlDataAdapter(h, con);
                                    // The provider bounds are compared as the TH_BillToId column
                                    // compares them.
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleProvider", fromvehp);
                                    // Both bounds are inclusive, so a row billed to exactly tovehp
                                    // is kept.
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleProvider", tovehp);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@FTH_Type", "ISSUE");
                                    // AS rows are read in this provider-ranged variant, as in the
                                    // unranged one, but not in either vehicle-ranged provider
                                    // expense variant.
                                    da.SelectCommand.Parameters.AddWithValue("@TTH_Type", "AS");
                                    da.SelectCommand.Parameters.AddWithValue("@LTH_Type", "VM");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    // dt holds rows billed to a party inside the range that has a
                                    // master row, of type ISSUE, AS or VM, dated inside the
                                    // window.
                                    da.Fill(dt);

                                    // The subreport query selects AS or VM rows under the same
                                    // bill-to range, so the subreport rows are a subset of the
                                    // main rows.
                                    string m = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_BillToId between @FromVehicleProvider and @ToVehicleProvider and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and (PCSNP_TRIPHISTORY.TH_Type=@STH_Type or PCSNP_TRIPHISTORY.TH_Type=@TTH_Type) and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // AS and VM rows for the subreport, under the same bill-to
                                    // range.
                                    da = new SqlDataAdapter(m, con);
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleProvider", fromvehp);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleProvider", tovehp);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@STH_Type", "AS");
                                    da.SelectCommand.Parameters.AddWithValue("@TTH_Type", "VM");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dsPR = new DataSet();
                                    da.Fill(dsPR);
                                    rd = new ReportDocument();
                                    // Same file as the provider expense report without any range.
                                    rd.Load(@"C:\TMSOFTWAREREPORTS\ITHSVEHICLEPROVIDEREXPENSESREPORT.rpt");
                                    // The file and the subreport contents, AS and VM, are the same
                                    // as in the unranged provider expense branch. Only the bill-to
                                    // range differs.
                                    rd.Subreports[0].SetDataSource(dsPR.Tables[0]);
                                    rd.SetDataSource(dt);
                                    rd.SetParameterValue("FIRM", firm);
                                    rd.SetParameterValue("SUBFIRM", subfirm);
                                    // With bounds "P010" and "P020", HEADER reads "TRIP
                                    // EXPENSES(PROVIDER) FROM P010 TO P020".
                                    rd.SetParameterValue("HEADER", header);
                                    crystalReportViewer1.ReportSource = rd;
                                    //logic for crystal report ends here... 
                                }
                                else
                                {
                                    //logic for crystal report starts form here...
                                    string h = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_BillToId between @FromVehicleProvider and @ToVehicleProvider and PCSNP_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and (PCSNP_TRIPHISTORY.TH_Type=@FTH_Type or PCSNP_TRIPHISTORY.TH_Type=@LTH_Type) and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // Both ranges: TH_BillToId in the provider range and
                                    // TH_VehicleNo in the vehicle range. Types are ISSUE or VM.
                                    da = new SqlDataAdapter(h, con);
                                    // Both ranges apply to the expense rows: TH_BillToId between
                                    // the provider bounds and TH_VehicleNo between the vehicle
                                    // bounds. Six bounds go onto this one command, two each for
                                    // provider, vehicle and date.
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleProvider", fromvehp);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleProvider", tovehp);
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromvehno);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", tovehno);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@FTH_Type", "ISSUE");
                                    // As in the other vehicle-ranged provider expense variant, AS
                                    // rows are not part of the main rows here.
                                    da.SelectCommand.Parameters.AddWithValue("@LTH_Type", "VM");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);

                                    string m = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_BillToId between @FromVehicleProvider and @ToVehicleProvider and PCSNP_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_Type=@TTH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // VM rows in both ranges for the subreport.
                                    da = new SqlDataAdapter(m, con);
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleProvider", fromvehp);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleProvider", tovehp);
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromvehno);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", tovehno);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@TTH_Type", "VM");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dsPR = new DataSet();
                                    da.Fill(dsPR);
                                    rd = new ReportDocument();
                                    // The "OV" report file, matching the other vehicle-ranged
                                    // provider expense variant.
                                    rd.Load(@"C:\TMSOFTWAREREPORTS\ITHSVEHICLEPROVIDEROVEXPENSESREPORT.rpt");
                                    // The subreport of the "OV" file again takes VM rows only.
                                    rd.Subreports[0].SetDataSource(dsPR.Tables[0]);
                                    rd.SetDataSource(dt);
                                    rd.SetParameterValue("FIRM", firm);
                                    rd.SetParameterValue("SUBFIRM", subfirm);
                                    rd.SetParameterValue("HEADER", header);
                                    crystalReportViewer1.ReportSource = rd;
                                    //logic for crystal report ends here...
                                }
                            }
                        }
                        else
                        {
                            // Combined provider report. Without a provider range, every provider
                            // in the Session, SubFirm and Firm is included.
                            if (String.IsNullOrEmpty(fromvehp) || String.IsNullOrEmpty(tovehp))
                            {
                                // The header stays this text when only a vehicle range is given.
                                header = "PROVIDER TRIP EXPENSES HISTORY";
                                // With a vehicle range, the "OV" combined report file is used
                                // instead of the plain one.
                                if (String.IsNullOrEmpty(fromvehno) || String.IsNullOrEmpty(tovehno))
                                {
                                    //logic for crystal report starts form here...
                                    string h = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_LabourId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_HelperId, PCSNP_TRIPHISTORY.TH_HelperName, PCSNP_TRIPHISTORY.TH_LicenseNo, PCSNP_TRIPHISTORY.TH_Address, PCSNP_TRIPHISTORY.TH_MobileNo, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_Rate, PCSNP_TRIPHISTORY.TH_Weight, PCSNP_TRIPHISTORY.TH_UOM, PCSNP_TRIPHISTORY.TH_PartyName, PCSNP_TRIPHISTORY.TH_TotTripAmt, PCSNP_TRIPHISTORY.TH_DriverTripAmt, PCSNP_TRIPHISTORY.TH_MukadamName, PCSNP_TRIPHISTORY.TH_MukadamAmt, PCSNP_TRIPHISTORY.TH_MukadamBank, PCSNP_TRIPHISTORY.TH_MukadamAccNo, PCSNP_TRIPHISTORY.TH_MukadamSettType, PCSNP_TRIPHISTORY.TH_NetBalance, PCSNP_TRIPHISTORY.TH_ChallanPaper, PCSNP_TRIPHISTORY.TH_TransportLR, PCSNP_TRIPHISTORY.TH_WeightSlip, PCSNP_TRIPHISTORY.TH_VaraiPavti, PCSNP_TRIPHISTORY.TH_ChallanRecDate, PCSNP_TRIPHISTORY.TH_ChallanPlace, PCSNP_TRIPHISTORY.TH_ChallanRecBy, PCSNP_TRIPHISTORY.TH_TSBillNo, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_THPUMPPRDETAIL.TH_THInwardInvoiceNo, PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate, PCSNP_THPUMPPRDETAIL.TH_FPartyId,PCSNP_THPUMPPRDETAIL.TH_FPartyName,PCSNP_THPUMPPRDETAIL.TH_FLocation as THPUMPFLocation, PCSNP_THPUMPPRDETAIL.TH_TPartyId,PCSNP_THPUMPPRDETAIL.TH_TPartyName,PCSNP_THPUMPPRDETAIL.TH_TLocation as THPUMPTLocation,PCSNP_THPUMPPRDETAIL.TH_Material,PCSNP_THPUMPPRDETAIL.TH_Shift,PCSNP_THPUMPPRDETAIL.TH_TotTrip,PCSNP_THPUMPPRDETAIL.TH_TripRate,PCSNP_THPUMPPRDETAIL.TH_TripAmount,PCSNP_THPUMPPRDETAIL.TH_TripRemark, PCSNP_THPUMPPRDETAIL.TH_PumpId, PCSNP_THPUMPPRDETAIL.TH_PumpName, PCSNP_THPUMPPRDETAIL.TH_PumpPlace, PCSNP_THPUMPPRDETAIL.TH_FuelType, PCSNP_THPUMPPRDETAIL.TH_PumpBillNo, PCSNP_THPUMPPRDETAIL.TH_FuelDate, PCSNP_THPUMPPRDETAIL.TH_FuelQuantity,PCSNP_THPUMPPRDETAIL.TH_FuelRate, PCSNP_THPUMPPRDETAIL.TH_FuelAmount, PCSNP_THPUMPPRDETAIL.TH_PRName, PCSNP_THPUMPPRDETAIL.TH_PRType, PCSNP_THPUMPPRDETAIL.TH_PRDate, PCSNP_THPUMPPRDETAIL.TH_PRPlace, PCSNP_THPUMPPRDETAIL.TH_PRSett, PCSNP_THPUMPPRDETAIL.TH_PRAmount, PCSNP_THPUMPPRDETAIL.TH_PRBank, PCSNP_THPUMPPRDETAIL.TH_PRAccountNo, PCSNP_THPUMPPRDETAIL.TH_PRRemark, PCSNP_THPUMPPRDETAIL.TH_PumpPRStatus, PCSNP_THPUMPPRDETAIL.TH_Type, PCSNP_THPUMPPRDETAIL.TH_AddDate, PCSNP_THPUMPPRDETAIL.TH_ModifyDate FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_THPUMPPRDETAIL ON PCSNP_TRIPHISTORY.TH_No=PCSNP_THPUMPPRDETAIL.TH_THNo and PCSNP_TRIPHISTORY.Session=PCSNP_THPUMPPRDETAIL.TH_Session and PCSNP_TRIPHISTORY.SubFirm=PCSNP_THPUMPPRDETAIL.TH_SubFirm and PCSNP_TRIPHISTORY.Firm=PCSNP_THPUMPPRDETAIL.TH_Firm INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_VehicleProviderId = PCSNP_PARTYMASTER.PartyId where PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate between @FromDate and @ToDate and PCSNP_THPUMPPRDETAIL.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // The party master join here filters trips to providers found
                                    // in PCSNP_PARTYMASTER, even though no PartyName column is
                                    // selected. The detail join does not compare vehicle numbers.
                                    da = new SqlDataAdapter(h, con);
                                    // This branch runs four queries bound to the same converted
                                    // dates. The trip rows are windowed on the detail date, while
                                    // the ISSUE query, the AS and VM query and the totals use
                                    // TH_Date.
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Inward Trip Detail");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);                                    
                                    dt = new DataTable();
                                    // This SELECT has no PartyName column, so this dt differs from
                                    // the provider trip-only table even though the same party join
                                    // runs and still drops trips whose provider has no party row.
                                    da.Fill(dt);

                                    // This unranged ISSUE query has no provider condition. Nothing
                                    // ties TH_BillToId to the providers of the trips above, so
                                    // issues for every party with a master row appear in subreport
                                    // 0.
                                    string h1 = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_Type=@FTH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // ISSUE rows for subreport 0, with no provider or vehicle
                                    // filter.
                                    da = new SqlDataAdapter(h1, con);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@FTH_Type", "ISSUE");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);                                    
                                    dsPUMP = new DataSet();
                                    // dsPUMP now holds every ISSUE row in the window whose bill-to
                                    // id has a party row.
                                    da.Fill(dsPUMP);

                                    string m = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and (PCSNP_TRIPHISTORY.TH_Type=@STH_Type or PCSNP_TRIPHISTORY.TH_Type=@TTH_Type) and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // AS and VM rows for subreport 1, so payments and maintenance
                                    // share one subreport in provider reports.
                                    da = new SqlDataAdapter(m, con);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    // The same AS and VM pair is bound in the totals query below,
                                    // so PAYMENT and MAINTENANCE cover the same types as subreport
                                    // 1.
                                    da.SelectCommand.Parameters.AddWithValue("@STH_Type", "AS");
                                    da.SelectCommand.Parameters.AddWithValue("@TTH_Type", "VM");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);                                    
                                    dsPR = new DataSet();
                                    da.Fill(dsPR);

                                    // The provider totals read the history table alone and have no
                                    // vehicle test, not even the <>'NULL' check of the unranged
                                    // vehicle totals, so rows with a NULL vehicle number count
                                    // here. There is no party join either, so a row with an
                                    // unmatched bill-to id counts in the totals but appears in no
                                    // subreport. For example, adding an AS row with TH_AMOUNT
                                    // 250.00 to the earlier example rows leaves the six vehicle
                                    // totals unchanged and gives PAYMENT 250.00.
                                    string t = "SELECT ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0)) ELSE 0 END),0) as ISSUE,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='FUEL' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as FUEL,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='SPARE PARTS' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as SPAREPARTS,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='PRODUCT' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as PRODUCT,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='OTHER' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as OTHER, ISNULL(SUM(CASE WHEN TH_TYPE='VM' then (ISNULL(convert(DECIMAL(18, 2), TH_AMOUNT), 0))ELSE 0 END),0) as MAINTENANCE, ISNULL(SUM(CASE WHEN TH_TYPE='AS' then (ISNULL(convert(DECIMAL(18, 2), TH_AMOUNT), 0))ELSE 0 END),0) as PAYMENT FROM PCSNP_TRIPHISTORY where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and (PCSNP_TRIPHISTORY.TH_Type=@FTH_Type or PCSNP_TRIPHISTORY.TH_Type=@STH_Type or PCSNP_TRIPHISTORY.TH_Type=@TTH_Type) and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // Provider totals add PAYMENT, the sum of TH_AMOUNT on AS
                                    // rows, to the six vehicle totals. No vehicle-number condition
                                    // applies, so rows count whatever their vehicle number holds.
                                    da = new SqlDataAdapter(t, con);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    // Three types are admitted here: ISSUE, AS and VM. Rows of
                                    // other types add nothing to any total.
                                    da.SelectCommand.Parameters.AddWithValue("@FTH_Type", "ISSUE");
                                    // STH_Type carries AS in this query, the type that feeds
                                    // PAYMENT.
                                    da.SelectCommand.Parameters.AddWithValue("@STH_Type", "AS");
                                    da.SelectCommand.Parameters.AddWithValue("@TTH_Type", "VM");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);                                    
                                    
                                    // The result table is named so that the lookups below can find
                                    // it by name.
                                    dsTOTAL = new DataSet();
                                    da.Fill(dsTOTAL, "PCSNP_TRIPHISTORY");
                                    // One row always comes back from this aggregate, with zeros
                                    // when nothing matches.
                                    if (dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                                    {
                                        // The first six lookups match the vehicle totals. With the
                                        // example rows they give "147.50", "105.00", "42.50",
                                        // "0.00", "0.00" and "300.00".
                                        totalissue = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["ISSUE"].ToString();
                                        totalfuel = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["FUEL"].ToString();
                                        totalspareparts = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["SPAREPARTS"].ToString();
                                        totalproduct = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["PRODUCT"].ToString();
                                        totalother = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["OTHER"].ToString();
                                        totalmaintenance = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["MAINTENANCE"].ToString();
                                        // PAYMENT exists only in the provider totals. The vehicle
                                        // totals query has no such column.
                                        totalpayment = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["PAYMENT"].ToString();
                                    }
                                    else
                                    {
                                        totalissue = "0.00";
                                        totalfuel = "0.00";
                                        totalspareparts = "0.00";
                                        totalproduct = "0.00";
                                        totalother = "0.00";
                                        totalmaintenance = "0.00";
                                        // The payment fallback uses the same "0.00" text as the
                                        // other totals.
                                        totalpayment = "0.00";
                                    }
                                    rd = new ReportDocument();
                                    // The plain provider combined report file. Ranged-vehicle
                                    // cases use the "OV" file instead.
                                    rd.Load(@"C:\TMSOFTWAREREPORTS\ITHSVEHICLEPROVIDERTRIPEXPENSESREPORT.rpt");
                                    // Subreport 0 gets the ISSUE rows and subreport 1 gets the AS
                                    // and VM rows, in the order fixed by the .rpt.
                                    rd.Subreports[0].SetDataSource(dsPUMP.Tables[0]);
                                    // In this file subreport 1 receives AS and VM rows. In the
                                    // "OV" provider combined file it receives VM rows only,
                                    // although both bind it by index 1.
                                    rd.Subreports[1].SetDataSource(dsPR.Tables[0]);
                                    rd.SetDataSource(dt);
                                    rd.SetParameterValue("TOTALISSUE", totalissue);
                                    rd.SetParameterValue("TOTALFUEL", totalfuel);
                                    rd.SetParameterValue("TOTALSPAREPARTS", totalspareparts);
                                    rd.SetParameterValue("TOTALPRODUCT", totalproduct);
                                    rd.SetParameterValue("TOTALOTHER", totalother);
                                    rd.SetParameterValue("TOTALMAINTENANCE", totalmaintenance);
                                    // Only provider combined reports receive TOTALPAYMENT.
                                    rd.SetParameterValue("TOTALPAYMENT", totalpayment);
                                    rd.SetParameterValue("FIRM", firm);
                                    rd.SetParameterValue("SUBFIRM", subfirm);
                                    rd.SetParameterValue("HEADER", header);
                                    crystalReportViewer1.ReportSource = rd;
                                    //logic for crystal report ends here... 
                                }
                                else
                                {
                                    //logic for crystal report starts form here...
                                    string h = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_LabourId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_HelperId, PCSNP_TRIPHISTORY.TH_HelperName, PCSNP_TRIPHISTORY.TH_LicenseNo, PCSNP_TRIPHISTORY.TH_Address, PCSNP_TRIPHISTORY.TH_MobileNo, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_Rate, PCSNP_TRIPHISTORY.TH_Weight, PCSNP_TRIPHISTORY.TH_UOM, PCSNP_TRIPHISTORY.TH_PartyName, PCSNP_TRIPHISTORY.TH_TotTripAmt, PCSNP_TRIPHISTORY.TH_DriverTripAmt, PCSNP_TRIPHISTORY.TH_MukadamName, PCSNP_TRIPHISTORY.TH_MukadamAmt, PCSNP_TRIPHISTORY.TH_MukadamBank, PCSNP_TRIPHISTORY.TH_MukadamAccNo, PCSNP_TRIPHISTORY.TH_MukadamSettType, PCSNP_TRIPHISTORY.TH_NetBalance, PCSNP_TRIPHISTORY.TH_ChallanPaper, PCSNP_TRIPHISTORY.TH_TransportLR, PCSNP_TRIPHISTORY.TH_WeightSlip, PCSNP_TRIPHISTORY.TH_VaraiPavti, PCSNP_TRIPHISTORY.TH_ChallanRecDate, PCSNP_TRIPHISTORY.TH_ChallanPlace, PCSNP_TRIPHISTORY.TH_ChallanRecBy, PCSNP_TRIPHISTORY.TH_TSBillNo, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_THPUMPPRDETAIL.TH_THInwardInvoiceNo, PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate, PCSNP_THPUMPPRDETAIL.TH_FPartyId,PCSNP_THPUMPPRDETAIL.TH_FPartyName,PCSNP_THPUMPPRDETAIL.TH_FLocation as THPUMPFLocation, PCSNP_THPUMPPRDETAIL.TH_TPartyId,PCSNP_THPUMPPRDETAIL.TH_TPartyName,PCSNP_THPUMPPRDETAIL.TH_TLocation as THPUMPTLocation,PCSNP_THPUMPPRDETAIL.TH_Material,PCSNP_THPUMPPRDETAIL.TH_Shift,PCSNP_THPUMPPRDETAIL.TH_TotTrip,PCSNP_THPUMPPRDETAIL.TH_TripRate,PCSNP_THPUMPPRDETAIL.TH_TripAmount,PCSNP_THPUMPPRDETAIL.TH_TripRemark, PCSNP_THPUMPPRDETAIL.TH_PumpId, PCSNP_THPUMPPRDETAIL.TH_PumpName, PCSNP_THPUMPPRDETAIL.TH_PumpPlace, PCSNP_THPUMPPRDETAIL.TH_FuelType, PCSNP_THPUMPPRDETAIL.TH_PumpBillNo, PCSNP_THPUMPPRDETAIL.TH_FuelDate, PCSNP_THPUMPPRDETAIL.TH_FuelQuantity,PCSNP_THPUMPPRDETAIL.TH_FuelRate, PCSNP_THPUMPPRDETAIL.TH_FuelAmount, PCSNP_THPUMPPRDETAIL.TH_PRName, PCSNP_THPUMPPRDETAIL.TH_PRType, PCSNP_THPUMPPRDETAIL.TH_PRDate, PCSNP_THPUMPPRDETAIL.TH_PRPlace, PCSNP_THPUMPPRDETAIL.TH_PRSett, PCSNP_THPUMPPRDETAIL.TH_PRAmount, PCSNP_THPUMPPRDETAIL.TH_PRBank, PCSNP_THPUMPPRDETAIL.TH_PRAccountNo, PCSNP_THPUMPPRDETAIL.TH_PRRemark, PCSNP_THPUMPPRDETAIL.TH_PumpPRStatus, PCSNP_THPUMPPRDETAIL.TH_Type, PCSNP_THPUMPPRDETAIL.TH_AddDate, PCSNP_THPUMPPRDETAIL.TH_ModifyDate FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_THPUMPPRDETAIL ON PCSNP_TRIPHISTORY.TH_No=PCSNP_THPUMPPRDETAIL.TH_THNo and PCSNP_TRIPHISTORY.Session=PCSNP_THPUMPPRDETAIL.TH_Session and PCSNP_TRIPHISTORY.SubFirm=PCSNP_THPUMPPRDETAIL.TH_SubFirm and PCSNP_TRIPHISTORY.Firm=PCSNP_THPUMPPRDETAIL.TH_Firm INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_VehicleProviderId = PCSNP_PARTYMASTER.PartyId where PCSNP_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate between @FromDate and @ToDate and PCSNP_THPUMPPRDETAIL.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // Trip rows narrowed by the inclusive vehicle range, with no
                                    // provider restriction.
                                    da = new SqlDataAdapter(h, con);
                                    // These vehicle bounds apply to the trip rows. The provider id
                                    // is unrestricted, apart from needing a party master row.
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromvehno);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", tovehno);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Inward Trip Detail");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);

                                    // The ISSUE rows are limited by the vehicle range only, with
                                    // no provider or bill-to restriction.
                                    string h1 = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_Type=@FTH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // ISSUE rows in the vehicle range for subreport 0.
                                    da = new SqlDataAdapter(h1, con);
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromvehno);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", tovehno);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@FTH_Type", "ISSUE");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dsPUMP = new DataSet();
                                    da.Fill(dsPUMP);

                                    // This query reads VM rows only. Unlike the unranged provider
                                    // combined branch, AS rows are not read for subreport 1 here.
                                    string m = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_Type=@TTH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // Only VM rows go to subreport 1 in this variant, under the
                                    // vehicle range.
                                    da = new SqlDataAdapter(m, con);
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromvehno);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", tovehno);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@TTH_Type", "VM");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dsPR = new DataSet();
                                    da.Fill(dsPR);

                                    // These totals still compute PAYMENT from AS rows under the
                                    // vehicle range, while subreport 1 in this variant lists no AS
                                    // rows. For example, an AS row for MH12AB1500 with TH_AMOUNT
                                    // 250.00 inside the window makes TOTALPAYMENT "250.00", and no
                                    // payment row is listed.
                                    string t = "SELECT ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0)) ELSE 0 END),0) as ISSUE,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='FUEL' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as FUEL,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='SPARE PARTS' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as SPAREPARTS,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='PRODUCT' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as PRODUCT,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='OTHER' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as OTHER, ISNULL(SUM(CASE WHEN TH_TYPE='VM' then (ISNULL(convert(DECIMAL(18, 2), TH_AMOUNT), 0))ELSE 0 END),0) as MAINTENANCE, ISNULL(SUM(CASE WHEN TH_TYPE='AS' then (ISNULL(convert(DECIMAL(18, 2), TH_AMOUNT), 0))ELSE 0 END),0) as PAYMENT FROM PCSNP_TRIPHISTORY where PCSNP_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and (PCSNP_TRIPHISTORY.TH_Type=@FTH_Type or PCSNP_TRIPHISTORY.TH_Type=@STH_Type or PCSNP_TRIPHISTORY.TH_Type=@TTH_Type) and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // Totals narrowed by the vehicle range. BETWEEN also leaves
                                    // out rows with a NULL vehicle number.
                                    da = new SqlDataAdapter(t, con);
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromvehno);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", tovehno);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@FTH_Type", "ISSUE");
                                    da.SelectCommand.Parameters.AddWithValue("@STH_Type", "AS");
                                    da.SelectCommand.Parameters.AddWithValue("@TTH_Type", "VM");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dsTOTAL = new DataSet();
                                    da.Fill(dsTOTAL, "PCSNP_TRIPHISTORY");
                                    if (dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                                    {
                                        totalissue = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["ISSUE"].ToString();
                                        totalfuel = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["FUEL"].ToString();
                                        totalspareparts = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["SPAREPARTS"].ToString();
                                        totalproduct = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["PRODUCT"].ToString();
                                        totalother = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["OTHER"].ToString();
                                        totalmaintenance = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["MAINTENANCE"].ToString();
                                        // PAYMENT is the sum of TH_AMOUNT over AS rows inside the
                                        // vehicle range and the window.
                                        totalpayment = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["PAYMENT"].ToString();
                                    }
                                    else
                                    {
                                        totalissue = "0.00";
                                        totalfuel = "0.00";
                                        totalspareparts = "0.00";
                                        totalproduct = "0.00";
                                        totalother = "0.00";
                                        totalmaintenance = "0.00";
                                        totalpayment = "0.00";
                                    }

                                    rd = new ReportDocument();
                                    // The "OV" combined file, used when a vehicle range is given.
                                    rd.Load(@"C:\TMSOFTWAREREPORTS\ITHSVEHICLEPROVIDERTRIPOVEXPENSESREPORT.rpt");
                                    // Subreport 0 receives the vehicle-ranged ISSUE rows and
                                    // subreport 1 the VM rows, the same order as every other
                                    // combined report.
                                    rd.Subreports[0].SetDataSource(dsPUMP.Tables[0]);
                                    rd.Subreports[1].SetDataSource(dsPR.Tables[0]);
                                    rd.SetDataSource(dt);
                                    rd.SetParameterValue("TOTALISSUE", totalissue);
                                    rd.SetParameterValue("TOTALFUEL", totalfuel);
                                    rd.SetParameterValue("TOTALSPAREPARTS", totalspareparts);
                                    rd.SetParameterValue("TOTALPRODUCT", totalproduct);
                                    rd.SetParameterValue("TOTALOTHER", totalother);
                                    rd.SetParameterValue("TOTALMAINTENANCE", totalmaintenance);
                                    // TOTALPAYMENT is set for the "OV" file as well, so both
                                    // provider combined files receive seven totals.
                                    rd.SetParameterValue("TOTALPAYMENT", totalpayment);
                                    rd.SetParameterValue("FIRM", firm);
                                    rd.SetParameterValue("SUBFIRM", subfirm);
                                    rd.SetParameterValue("HEADER", header);
                                    crystalReportViewer1.ReportSource = rd;
                                    //logic for crystal report ends here...
                                }
                            }
                            else
                            {
                                // Header showing the provider range as typed.
                                header = "TRIP EXPENSES HISTORY(PROVIDER) FROM " + fromvehp + " TO " + tovehp;
                                // Inside the provider range, the vehicle test again chooses
                                // between the plain and the "OV" combined files.
                                if (String.IsNullOrEmpty(fromvehno) || String.IsNullOrEmpty(tovehno))
                                {
                                    //logic for crystal report starts form here...
                                    string h = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_LabourId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_HelperId, PCSNP_TRIPHISTORY.TH_HelperName, PCSNP_TRIPHISTORY.TH_LicenseNo, PCSNP_TRIPHISTORY.TH_Address, PCSNP_TRIPHISTORY.TH_MobileNo, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_Rate, PCSNP_TRIPHISTORY.TH_Weight, PCSNP_TRIPHISTORY.TH_UOM, PCSNP_TRIPHISTORY.TH_PartyName, PCSNP_TRIPHISTORY.TH_TotTripAmt, PCSNP_TRIPHISTORY.TH_DriverTripAmt, PCSNP_TRIPHISTORY.TH_MukadamName, PCSNP_TRIPHISTORY.TH_MukadamAmt, PCSNP_TRIPHISTORY.TH_MukadamBank, PCSNP_TRIPHISTORY.TH_MukadamAccNo, PCSNP_TRIPHISTORY.TH_MukadamSettType, PCSNP_TRIPHISTORY.TH_NetBalance, PCSNP_TRIPHISTORY.TH_ChallanPaper, PCSNP_TRIPHISTORY.TH_TransportLR, PCSNP_TRIPHISTORY.TH_WeightSlip, PCSNP_TRIPHISTORY.TH_VaraiPavti, PCSNP_TRIPHISTORY.TH_ChallanRecDate, PCSNP_TRIPHISTORY.TH_ChallanPlace, PCSNP_TRIPHISTORY.TH_ChallanRecBy, PCSNP_TRIPHISTORY.TH_TSBillNo, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_THPUMPPRDETAIL.TH_THInwardInvoiceNo, PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate, PCSNP_THPUMPPRDETAIL.TH_FPartyId,PCSNP_THPUMPPRDETAIL.TH_FPartyName,PCSNP_THPUMPPRDETAIL.TH_FLocation as THPUMPFLocation, PCSNP_THPUMPPRDETAIL.TH_TPartyId,PCSNP_THPUMPPRDETAIL.TH_TPartyName,PCSNP_THPUMPPRDETAIL.TH_TLocation as THPUMPTLocation,PCSNP_THPUMPPRDETAIL.TH_Material,PCSNP_THPUMPPRDETAIL.TH_Shift,PCSNP_THPUMPPRDETAIL.TH_TotTrip,PCSNP_THPUMPPRDETAIL.TH_TripRate,PCSNP_THPUMPPRDETAIL.TH_TripAmount,PCSNP_THPUMPPRDETAIL.TH_TripRemark, PCSNP_THPUMPPRDETAIL.TH_PumpId, PCSNP_THPUMPPRDETAIL.TH_PumpName, PCSNP_THPUMPPRDETAIL.TH_PumpPlace, PCSNP_THPUMPPRDETAIL.TH_FuelType, PCSNP_THPUMPPRDETAIL.TH_PumpBillNo, PCSNP_THPUMPPRDETAIL.TH_FuelDate, PCSNP_THPUMPPRDETAIL.TH_FuelQuantity,PCSNP_THPUMPPRDETAIL.TH_FuelRate, PCSNP_THPUMPPRDETAIL.TH_FuelAmount, PCSNP_THPUMPPRDETAIL.TH_PRName, PCSNP_THPUMPPRDETAIL.TH_PRType, PCSNP_THPUMPPRDETAIL.TH_PRDate, PCSNP_THPUMPPRDETAIL.TH_PRPlace, PCSNP_THPUMPPRDETAIL.TH_PRSett, PCSNP_THPUMPPRDETAIL.TH_PRAmount, PCSNP_THPUMPPRDETAIL.TH_PRBank, PCSNP_THPUMPPRDETAIL.TH_PRAccountNo, PCSNP_THPUMPPRDETAIL.TH_PRRemark, PCSNP_THPUMPPRDETAIL.TH_PumpPRStatus, PCSNP_THPUMPPRDETAIL.TH_Type, PCSNP_THPUMPPRDETAIL.TH_AddDate, PCSNP_THPUMPPRDETAIL.TH_ModifyDate FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_THPUMPPRDETAIL ON PCSNP_TRIPHISTORY.TH_No=PCSNP_THPUMPPRDETAIL.TH_THNo and PCSNP_TRIPHISTORY.Session=PCSNP_THPUMPPRDETAIL.TH_Session and PCSNP_TRIPHISTORY.SubFirm=PCSNP_THPUMPPRDETAIL.TH_SubFirm and PCSNP_TRIPHISTORY.Firm=PCSNP_THPUMPPRDETAIL.TH_Firm INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_VehicleProviderId = PCSNP_PARTYMASTER.PartyId where PCSNP_TRIPHISTORY.TH_VehicleProviderId between @FromVehicleProvider and @ToVehicleProvider and PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate between @FromDate and @ToDate and PCSNP_THPUMPPRDETAIL.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // Trip rows whose TH_VehicleProviderId falls in the provider
                                    // range.
                                    da = new SqlDataAdapter(h, con);
                                    // The trip rows are selected by TH_VehicleProviderId, while
                                    // the three queries after this one select by TH_BillToId,
                                    // using the same two bounds.
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleProvider", fromvehp);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleProvider", tovehp);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Inward Trip Detail");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);

                                    string h1 = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_BillToId between @FromVehicleProvider and @ToVehicleProvider and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_Type=@FTH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // ISSUE rows whose TH_BillToId falls in the same provider
                                    // range, for subreport 0.
                                    da = new SqlDataAdapter(h1, con);
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleProvider", fromvehp);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleProvider", tovehp);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@FTH_Type", "ISSUE");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dsPUMP = new DataSet();
                                    da.Fill(dsPUMP);

                                    string m = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_BillToId between @FromVehicleProvider and @ToVehicleProvider and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and (PCSNP_TRIPHISTORY.TH_Type=@STH_Type or PCSNP_TRIPHISTORY.TH_Type=@TTH_Type) and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // AS and VM rows by TH_BillToId in the provider range, for
                                    // subreport 1.
                                    da = new SqlDataAdapter(m, con);
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleProvider", fromvehp);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleProvider", tovehp);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@STH_Type", "AS");
                                    da.SelectCommand.Parameters.AddWithValue("@TTH_Type", "VM");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dsPR = new DataSet();
                                    // dsPR holds AS and VM rows billed inside the provider range.
                                    // The plain file's subreport 1 expects both types, as in the
                                    // unranged provider combined case.
                                    da.Fill(dsPR);

                                    // These totals carry the bill-to range but no vehicle
                                    // condition. Rows with a NULL vehicle number count as long as
                                    // their TH_BillToId lies inside the range.
                                    string t = "SELECT ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0)) ELSE 0 END),0) as ISSUE,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='FUEL' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as FUEL,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='SPARE PARTS' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as SPAREPARTS,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='PRODUCT' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as PRODUCT,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='OTHER' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as OTHER, ISNULL(SUM(CASE WHEN TH_TYPE='VM' then (ISNULL(convert(DECIMAL(18, 2), TH_AMOUNT), 0))ELSE 0 END),0) as MAINTENANCE, ISNULL(SUM(CASE WHEN TH_TYPE='AS' then (ISNULL(convert(DECIMAL(18, 2), TH_AMOUNT), 0))ELSE 0 END),0) as PAYMENT FROM PCSNP_TRIPHISTORY where PCSNP_TRIPHISTORY.TH_BillToId between @FromVehicleProvider and @ToVehicleProvider and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and (PCSNP_TRIPHISTORY.TH_Type=@FTH_Type or PCSNP_TRIPHISTORY.TH_Type=@STH_Type or PCSNP_TRIPHISTORY.TH_Type=@TTH_Type) and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // Totals by TH_BillToId in the provider range. The main trip
                                    // rows are chosen by TH_VehicleProviderId, so the totals and
                                    // the trip list can cover different rows.
                                    da = new SqlDataAdapter(t, con);
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleProvider", fromvehp);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleProvider", tovehp);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@FTH_Type", "ISSUE");
                                    da.SelectCommand.Parameters.AddWithValue("@STH_Type", "AS");
                                    da.SelectCommand.Parameters.AddWithValue("@TTH_Type", "VM");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    
                                    // A new DataSet is created so the named table
                                    // "PCSNP_TRIPHISTORY" starts empty and the old totals row is
                                    // not added to.
                                    dsTOTAL = new DataSet();
                                    da.Fill(dsTOTAL, "PCSNP_TRIPHISTORY");
                                    if (dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                                    {
                                        totalissue = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["ISSUE"].ToString();
                                        totalfuel = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["FUEL"].ToString();
                                        totalspareparts = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["SPAREPARTS"].ToString();
                                        totalproduct = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["PRODUCT"].ToString();
                                        totalother = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["OTHER"].ToString();
                                        totalmaintenance = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["MAINTENANCE"].ToString();
                                        totalpayment = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["PAYMENT"].ToString();
                                    }
                                    else
                                    {
                                        totalissue = "0.00";
                                        totalfuel = "0.00";
                                        totalspareparts = "0.00";
                                        totalproduct = "0.00";
                                        totalother = "0.00";
                                        totalmaintenance = "0.00";
                                        totalpayment = "0.00";
                                    }

                                    rd = new ReportDocument();
                                    // The plain provider combined file, because no vehicle range
                                    // is given.
                                    rd.Load(@"C:\TMSOFTWAREREPORTS\ITHSVEHICLEPROVIDERTRIPEXPENSESREPORT.rpt");
                                    rd.Subreports[0].SetDataSource(dsPUMP.Tables[0]);
                                    rd.Subreports[1].SetDataSource(dsPR.Tables[0]);
                                    rd.SetDataSource(dt);
                                    rd.SetParameterValue("TOTALISSUE", totalissue);
                                    rd.SetParameterValue("TOTALFUEL", totalfuel);
                                    rd.SetParameterValue("TOTALSPAREPARTS", totalspareparts);
                                    rd.SetParameterValue("TOTALPRODUCT", totalproduct);
                                    rd.SetParameterValue("TOTALOTHER", totalother);
                                    rd.SetParameterValue("TOTALMAINTENANCE", totalmaintenance);
                                    rd.SetParameterValue("TOTALPAYMENT", totalpayment);
                                    rd.SetParameterValue("FIRM", firm);
                                    rd.SetParameterValue("SUBFIRM", subfirm);
                                    // With bounds "P010" and "P020", HEADER reads "TRIP EXPENSES
                                    // HISTORY(PROVIDER) FROM P010 TO P020".
                                    rd.SetParameterValue("HEADER", header);
                                    crystalReportViewer1.ReportSource = rd;
                                    //logic for crystal report ends here... 
                                }
                                else
                                {
                                    //logic for crystal report starts form here...
                                    string h = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_LabourId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_HelperId, PCSNP_TRIPHISTORY.TH_HelperName, PCSNP_TRIPHISTORY.TH_LicenseNo, PCSNP_TRIPHISTORY.TH_Address, PCSNP_TRIPHISTORY.TH_MobileNo, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_Rate, PCSNP_TRIPHISTORY.TH_Weight, PCSNP_TRIPHISTORY.TH_UOM, PCSNP_TRIPHISTORY.TH_PartyName, PCSNP_TRIPHISTORY.TH_TotTripAmt, PCSNP_TRIPHISTORY.TH_DriverTripAmt, PCSNP_TRIPHISTORY.TH_MukadamName, PCSNP_TRIPHISTORY.TH_MukadamAmt, PCSNP_TRIPHISTORY.TH_MukadamBank, PCSNP_TRIPHISTORY.TH_MukadamAccNo, PCSNP_TRIPHISTORY.TH_MukadamSettType, PCSNP_TRIPHISTORY.TH_NetBalance, PCSNP_TRIPHISTORY.TH_ChallanPaper, PCSNP_TRIPHISTORY.TH_TransportLR, PCSNP_TRIPHISTORY.TH_WeightSlip, PCSNP_TRIPHISTORY.TH_VaraiPavti, PCSNP_TRIPHISTORY.TH_ChallanRecDate, PCSNP_TRIPHISTORY.TH_ChallanPlace, PCSNP_TRIPHISTORY.TH_ChallanRecBy, PCSNP_TRIPHISTORY.TH_TSBillNo, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_THPUMPPRDETAIL.TH_THInwardInvoiceNo, PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate, PCSNP_THPUMPPRDETAIL.TH_FPartyId,PCSNP_THPUMPPRDETAIL.TH_FPartyName,PCSNP_THPUMPPRDETAIL.TH_FLocation as THPUMPFLocation, PCSNP_THPUMPPRDETAIL.TH_TPartyId,PCSNP_THPUMPPRDETAIL.TH_TPartyName,PCSNP_THPUMPPRDETAIL.TH_TLocation as THPUMPTLocation,PCSNP_THPUMPPRDETAIL.TH_Material,PCSNP_THPUMPPRDETAIL.TH_Shift,PCSNP_THPUMPPRDETAIL.TH_TotTrip,PCSNP_THPUMPPRDETAIL.TH_TripRate,PCSNP_THPUMPPRDETAIL.TH_TripAmount,PCSNP_THPUMPPRDETAIL.TH_TripRemark, PCSNP_THPUMPPRDETAIL.TH_PumpId, PCSNP_THPUMPPRDETAIL.TH_PumpName, PCSNP_THPUMPPRDETAIL.TH_PumpPlace, PCSNP_THPUMPPRDETAIL.TH_FuelType, PCSNP_THPUMPPRDETAIL.TH_PumpBillNo, PCSNP_THPUMPPRDETAIL.TH_FuelDate, PCSNP_THPUMPPRDETAIL.TH_FuelQuantity,PCSNP_THPUMPPRDETAIL.TH_FuelRate, PCSNP_THPUMPPRDETAIL.TH_FuelAmount, PCSNP_THPUMPPRDETAIL.TH_PRName, PCSNP_THPUMPPRDETAIL.TH_PRType, PCSNP_THPUMPPRDETAIL.TH_PRDate, PCSNP_THPUMPPRDETAIL.TH_PRPlace, PCSNP_THPUMPPRDETAIL.TH_PRSett, PCSNP_THPUMPPRDETAIL.TH_PRAmount, PCSNP_THPUMPPRDETAIL.TH_PRBank, PCSNP_THPUMPPRDETAIL.TH_PRAccountNo, PCSNP_THPUMPPRDETAIL.TH_PRRemark, PCSNP_THPUMPPRDETAIL.TH_PumpPRStatus, PCSNP_THPUMPPRDETAIL.TH_Type, PCSNP_THPUMPPRDETAIL.TH_AddDate, PCSNP_THPUMPPRDETAIL.TH_ModifyDate FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_THPUMPPRDETAIL ON PCSNP_TRIPHISTORY.TH_No=PCSNP_THPUMPPRDETAIL.TH_THNo and PCSNP_TRIPHISTORY.Session=PCSNP_THPUMPPRDETAIL.TH_Session and PCSNP_TRIPHISTORY.SubFirm=PCSNP_THPUMPPRDETAIL.TH_SubFirm and PCSNP_TRIPHISTORY.Firm=PCSNP_THPUMPPRDETAIL.TH_Firm INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_VehicleProviderId = PCSNP_PARTYMASTER.PartyId where PCSNP_TRIPHISTORY.TH_VehicleProviderId between @FromVehicleProvider and @ToVehicleProvider and PCSNP_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and PCSNP_THPUMPPRDETAIL.TH_TripPumpPRDate between @FromDate and @ToDate and PCSNP_THPUMPPRDETAIL.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // Trip rows inside both the provider range and the vehicle
                                    // range.
                                    da = new SqlDataAdapter(h, con);
                                    // This last variant binds both ranges on every one of its four
                                    // commands. The trip rows are tested by provider id and
                                    // vehicle number, and the other three queries by bill-to id
                                    // and vehicle number.
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleProvider", fromvehp);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleProvider", tovehp);
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromvehno);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", tovehno);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Inward Trip Detail");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);

                                    string h1 = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_BillToId between @FromVehicleProvider and @ToVehicleProvider and PCSNP_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_Type=@FTH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // ISSUE rows inside both ranges, for subreport 0.
                                    da = new SqlDataAdapter(h1, con);
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleProvider", fromvehp);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleProvider", tovehp);
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromvehno);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", tovehno);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@FTH_Type", "ISSUE");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dsPUMP = new DataSet();
                                    da.Fill(dsPUMP);

                                    string m = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_VEHICLEMASTER.VEHICLETYPE, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_BillToId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_SNo, PCSNP_TRIPHISTORY.TH_PARTICULAR as TRIPPARTICULAR, PCSNP_TRIPHISTORY.TH_SACCODE, PCSNP_TRIPHISTORY.TH_MRP, PCSNP_TRIPHISTORY.TH_RATE, PCSNP_TRIPHISTORY.TH_QUANTITY, PCSNP_TRIPHISTORY.TH_TAXCODE, PCSNP_TRIPHISTORY.TH_DISCPER, PCSNP_TRIPHISTORY.TH_DISCAMT, PCSNP_TRIPHISTORY.TH_AMOUNT, PCSNP_TRIPHISTORY.TH_TAX, PCSNP_TRIPHISTORY.TH_TAXAMT, PCSNP_TRIPHISTORY.TH_NONTAXAMT, PCSNP_TRIPHISTORY.TH_SGSTPER, PCSNP_TRIPHISTORY.TH_SGSTAMT, PCSNP_TRIPHISTORY.TH_CGSTPER, PCSNP_TRIPHISTORY.TH_CGSTAMT, PCSNP_TRIPHISTORY.TH_ROUNDOFF, PCSNP_TRIPHISTORY.TH_REMARK, PCSNP_TRIPHISTORY.TH_TRIPTYPE, PCSNP_TRIPHISTORY.TH_TYPE,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_BillToId = PCSNP_PARTYMASTER.PartyId LEFT JOIN PCSNP_VEHICLEMASTER on PCSNP_TRIPHISTORY.TH_VehicleNo = PCSNP_VEHICLEMASTER.VEHICLENO where PCSNP_TRIPHISTORY.TH_BillToId between @FromVehicleProvider and @ToVehicleProvider and PCSNP_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_Type=@TTH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // Only VM rows inside both ranges go to subreport 1.
                                    da = new SqlDataAdapter(m, con);
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleProvider", fromvehp);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleProvider", tovehp);
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromvehno);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", tovehno);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    // VM only for subreport 1, as in the other vehicle-ranged
                                    // provider combined variant.
                                    da.SelectCommand.Parameters.AddWithValue("@TTH_Type", "VM");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dsPR = new DataSet();
                                    da.Fill(dsPR);

                                    // The totals apply both ranges, and PAYMENT is still summed
                                    // although subreport 1 here lists only VM rows. An AS row
                                    // billed inside the provider range for a vehicle inside the
                                    // vehicle range therefore adds to TOTALPAYMENT without
                                    // appearing in either subreport.
                                    string t = "SELECT ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0)) ELSE 0 END),0) as ISSUE,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='FUEL' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as FUEL,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='SPARE PARTS' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as SPAREPARTS,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='PRODUCT' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as PRODUCT,ISNULL(SUM(CASE WHEN TH_TYPE='ISSUE' then ( CASE WHEN TH_TRIPTYPE='OTHER' then (ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))ELSE 0 END) ELSE 0 END),0) as OTHER, ISNULL(SUM(CASE WHEN TH_TYPE='VM' then (ISNULL(convert(DECIMAL(18, 2), TH_AMOUNT), 0))ELSE 0 END),0) as MAINTENANCE, ISNULL(SUM(CASE WHEN TH_TYPE='AS' then (ISNULL(convert(DECIMAL(18, 2), TH_AMOUNT), 0))ELSE 0 END),0) as PAYMENT FROM PCSNP_TRIPHISTORY where PCSNP_TRIPHISTORY.TH_BillToId between @FromVehicleProvider and @ToVehicleProvider and PCSNP_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and (PCSNP_TRIPHISTORY.TH_Type=@FTH_Type or PCSNP_TRIPHISTORY.TH_Type=@STH_Type or PCSNP_TRIPHISTORY.TH_Type=@TTH_Type) and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session  and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                                    // Totals for rows inside both ranges. Rows with a NULL vehicle
                                    // number or bill-to id are not counted.
                                    da = new SqlDataAdapter(t, con);
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleProvider", fromvehp);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleProvider", tovehp);
                                    da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromvehno);
                                    da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", tovehno);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@FTH_Type", "ISSUE");
                                    da.SelectCommand.Parameters.AddWithValue("@STH_Type", "AS");
                                    da.SelectCommand.Parameters.AddWithValue("@TTH_Type", "VM");
                                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dsTOTAL = new DataSet();
                                    da.Fill(dsTOTAL, "PCSNP_TRIPHISTORY");
                                    if (dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                                    {
                                        totalissue = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["ISSUE"].ToString();
                                        totalfuel = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["FUEL"].ToString();
                                        totalspareparts = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["SPAREPARTS"].ToString();
                                        totalproduct = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["PRODUCT"].ToString();
                                        totalother = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["OTHER"].ToString();
                                        totalmaintenance = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["MAINTENANCE"].ToString();
                                        totalpayment = dsTOTAL.Tables["PCSNP_TRIPHISTORY"].Rows[0]["PAYMENT"].ToString();
                                    }
                                    else
                                    {
                                        totalissue = "0.00";
                                        totalfuel = "0.00";
                                        totalspareparts = "0.00";
                                        totalproduct = "0.00";
                                        totalother = "0.00";
                                        totalmaintenance = "0.00";
                                        totalpayment = "0.00";
                                    }

                                    rd = new ReportDocument();
                                    // The "OV" combined file, matching the other vehicle-ranged
                                    // provider combined case.
                                    rd.Load(@"C:\TMSOFTWAREREPORTS\ITHSVEHICLEPROVIDERTRIPOVEXPENSESREPORT.rpt");
                                    rd.Subreports[0].SetDataSource(dsPUMP.Tables[0]);
                                    rd.Subreports[1].SetDataSource(dsPR.Tables[0]);
                                    rd.SetDataSource(dt);
                                    rd.SetParameterValue("TOTALISSUE", totalissue);
                                    rd.SetParameterValue("TOTALFUEL", totalfuel);
                                    rd.SetParameterValue("TOTALSPAREPARTS", totalspareparts);
                                    rd.SetParameterValue("TOTALPRODUCT", totalproduct);
                                    rd.SetParameterValue("TOTALOTHER", totalother);
                                    rd.SetParameterValue("TOTALMAINTENANCE", totalmaintenance);
                                    // This file receives seven totals: the six vehicle totals plus
                                    // TOTALPAYMENT.
                                    rd.SetParameterValue("TOTALPAYMENT", totalpayment);
                                    rd.SetParameterValue("FIRM", firm);
                                    rd.SetParameterValue("SUBFIRM", subfirm);
                                    // HEADER shows only the provider range. The vehicle bounds
                                    // applied by all four queries do not appear in it.
                                    rd.SetParameterValue("HEADER", header);
                                    // This is the final assignment of the last branch. After it
                                    // the try block ends and finally closes con.
                                    crystalReportViewer1.ReportSource = rd;
                                    //logic for crystal report ends here... 
                                }
                            }
                        }
                    }
            }
            catch (SqlException ex)
            {
                // SqlException must be caught before Exception, since C# rejects a specific catch
                // placed after its base type. ToString shows the server's message together with
                // the stack trace.
                MessageBox.Show(ex.ToString());
            }
            catch (Exception ex)
            {
                // Catches everything else. This includes a date that cannot be converted, a
                // missing .rpt file, a missing subreport index, and an unknown report parameter
                // name. The viewer keeps whatever report it showed before, because ReportSource is
                // assigned only at the end of each branch.
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs after success and after either catch. Fill opens a closed connection itself
                // and returns it to the state it found it in, so closing here covers the case
                // where the connection was already open when the form loaded.
                con.Close();
            }
        }
    }
}
