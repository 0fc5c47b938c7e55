/*
 * Shows a trip-history report in a Crystal Reports viewer, filtered by direction, grouping, an
 * optional pair of ids or locations, a date range, session, sub-firm and firm. The caller first
 * passes the filter values to THDDATA, which stores them in string fields. When the form loads,
 * the Load handler reads those fields and picks one of twelve branches. That branch fills a
 * DataTable from TELRONO_TRIPHISTORY through a parameterized SqlDataAdapter and binds it to a .rpt
 * file loaded from a fixed folder. The ReportDocument stays in a field so the FormClosing handler
 * can detach it from the viewer and dispose it, and query or report errors are shown in a message
 * box instead of leaving Load.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.Shared;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class TRIPHISTORYDETAILFORM : Form
    {
        /// <summary>
        /// Data-access helper; the only thing this form takes from it is a connection string, read
        /// in the constructor after CreateConnection has been called.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Connection shared by every query branch in the Load handler; each branch's adapter runs
        /// on it, and the finally block in Load closes it.
        /// </summary>
        private SqlConnection con;
        /// <summary>
        /// Holds the adapter of whichever branch ran; a new one is built inside the chosen branch
        /// on each run of the Load handler.
        /// </summary>
        private SqlDataAdapter da;
        private DataSet ds;
        /// <summary>
        /// Rows returned by the selected query, handed to the report through SetDataSource; each
        /// branch makes a new table, so no rows carry over from an earlier fill.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Direction filter from the first combo box. Only the exact, case-sensitive text "OTH"
        /// selects outward trips; every other value, including an empty one, takes the inward path.
        /// </summary>
        private string triphistorytype = "";
        /// <summary>
        /// Grouping choice: the exact strings "VEHICLE" and "VEHICLE PROVIDER" pick those reports,
        /// and any other text falls through to the route report.
        /// </summary>
        private string reporttype = "";
        /// <summary>
        /// Lower bound of the vehicle or provider range, or the from-location for route reports,
        /// depending on reporttype. If this or toid is empty, that filter is dropped entirely.
        /// </summary>
        private string fromid = "";
        /// <summary>
        /// Upper bound of the range, or the to-location for route reports; read together with
        /// fromid and never on its own.
        /// </summary>
        private string toid = "";
        /// <summary>
        /// Report loaded by the Load handler; kept as a field so FormClosing can close and dispose
        /// it after the viewer has let go of it.
        /// </summary>
        private CrystalDecisions.CrystalReports.Engine.ReportDocument rd;

        /// <summary>
        /// Date bounds kept as text. Every branch converts both with Convert.ToDateTime, so text
        /// that does not parse as a date throws FormatException there, and the general catch shows
        /// it.
        /// </summary>
        private string fromdate = "";
        private string todate = "";
        /// <summary>
        /// Title sent to the report's HEADER parameter. The branch sets it, either to a fixed title
        /// or to one built from fromid and toid.
        /// </summary>
        private string header = "";
        /// <summary>
        /// Session, sub-firm and firm are matched by equality against the Session, SubFirm and Firm
        /// columns in every query; firm and subfirm are also passed to the report as parameters.
        /// </summary>
        private string session = "";
        private string subfirm = "";
        private string sno = "";
        private string firm = "";
        // Constructor
        public TRIPHISTORYDETAILFORM()
        {
            // CreateConnection is called before SqlCon is read, because the next line takes the
            // connection string from it.
            dlac.CreateConnection();
            // A separate SqlConnection object is built from that string and left closed here;
            // SqlDataAdapter.Fill opens it if needed and closes it again around the query.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            // InitializeComponent wires the Load, KeyDown and FormClosing handlers, so con already
            // exists by the time Load can fire.
            InitializeComponent();
        }

        // Method to pass data from the form
        public void THDDATA(ComboBox cmbthtype, ComboBox cmbreporttype, TextBox frmcode, TextBox tocode, string frmdt, string todt, string ssn, ComboBox sbfm, string fm)
        {
            // Reads each control's current text once, so later edits on the calling form do not
            // reach this form. Call this before the form is shown, because the Load handler reads
            // these fields. Values are trimmed: "  V1 " becomes "V1", and input made only of
            // spaces counts as empty in the range checks.
            triphistorytype = cmbthtype.Text.Trim();
            reporttype = cmbreporttype.Text.Trim();
            fromid = frmcode.Text.Trim();
            toid = tocode.Text.Trim();
            // The dates, session and firm arrive as plain strings and are stored as given, without
            // trimming.
            fromdate = frmdt;
            todate = todt;
            session = ssn;
            // The sub-firm comes from a combo box and is trimmed, unlike the firm, which the
            // caller passes as a string.
            subfirm = sbfm.Text.Trim();
            firm = fm;
        }

        // Load event
        private void TRIPHISTORYDETAILFORM_Load(object sender, EventArgs e)
        {
            // Branches on direction (OTH or anything else), then on report type (VEHICLE, VEHICLE
            // PROVIDER, anything else as route), then on whether both ends of the range were
            // given. Each of the twelve leaves runs one query and binds one .rpt. The leaves
            // differ only in the header text, the WHERE filter on fromid and toid, the TH_Type
            // literal, and the report file.
            try
            {
                // String.Equals here is ordinal and case-sensitive, so "oth" would not match;
                // THDDATA has already removed any surrounding spaces.
                if (triphistorytype.Equals("OTH"))
                {
                    #region "OTH"
                    // Outward vehicle reports use the THDOUTWARDVEHICLENOREPORT layout, with or
                    // without a vehicle-number range.
                    if (reporttype.Equals("VEHICLE"))
                    {
                        #region "VEHICLE"
                        // If either end is missing, there is no vehicle filter: with fromid "V1"
                        // and toid empty, all vehicles in the date range are listed, not only
                        // those from V1 upward.
                        if (String.IsNullOrEmpty(fromid) || String.IsNullOrEmpty(toid))
                        {
                            // Fixed title, because no range is shown when either bound is missing.
                            header = "VEHICLE TRIP HISTORY";

                            // Vehicle queries read TELRONO_TRIPHISTORY alone with no join, so
                            // every trip that passes the filters appears, whatever its provider
                            // id. The party columns are aliased to MFPartyId, MFPartyName,
                            // MTPartyId and MTPartyName; renaming an alias changes the column
                            // names the report receives.
                            string sqlc = "SELECT TELRONO_TRIPHISTORY.TH_No, TELRONO_TRIPHISTORY.TH_Date, TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_VehicleType, TELRONO_TRIPHISTORY.TH_VehicleProviderId, TELRONO_TRIPHISTORY.TH_VehicleProviderName, TELRONO_TRIPHISTORY.TH_VehPTripRate, TELRONO_TRIPHISTORY.TH_DriverId, TELRONO_TRIPHISTORY.TH_DriverName, TELRONO_TRIPHISTORY.TH_HelperId, TELRONO_TRIPHISTORY.TH_HelperName, TELRONO_TRIPHISTORY.TH_FLocation, TELRONO_TRIPHISTORY.TH_TLocation,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId,TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,TELRONO_TRIPHISTORY.TH_FTripRate,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId,TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName,TELRONO_TRIPHISTORY.TH_TTripRate,TELRONO_TRIPHISTORY.TH_TMaterial,TELRONO_TRIPHISTORY.TH_TShift,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_ERTripRemark, TELRONO_TRIPHISTORY.TH_Remark FROM TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FromDate and @ToDate and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                            // The adapter runs the SELECT on con; Fill opens the connection if it
                            // is closed and closes it again afterward.
                            da = new SqlDataAdapter(sqlc, con);
                            // Dates are parsed with the current culture's date format, and BETWEEN
                            // keeps both bounds, so trips dated on fromdate and on todate are
                            // included.
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                            // Only rows whose TH_Type equals this literal and whose TH_THStatus
                            // equals "C" are reported; the inward branches send "Inward TH" here
                            // instead.
                            da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Outward TH");
                            da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                            // The rows are selected by sub-firm and Firm, and the sub-firm is also
                            // printed through the SUBFIRM report parameter.
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            // When no row matches, Fill adds nothing; the report still loads and
                            // shows only its header and parameters.
                            da.Fill(dt);

                            // A new ReportDocument per run; the one left in rd is what FormClosing
                            // closes and disposes.
                            rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            // Fixed absolute path on the local disk. If the file is missing or
                            // cannot be read, Load throws, the general catch shows the message,
                            // and the viewer stays empty.
                            rd.Load(@"C:\TMSOFTWAREREPORTS\THDOUTWARDVEHICLENOREPORT.rpt");
                            // The data source is set before the parameters, and the viewer
                            // receives the report last, so it renders with the rows and all three
                            // parameter values already in place.
                            rd.SetDataSource(dt);
                            // FIRM, SUBFIRM and HEADER must exist as parameters in the .rpt; every
                            // branch sets the same three names.
                            rd.SetParameterValue("FIRM", firm);
                            rd.SetParameterValue("SUBFIRM", subfirm);
                            rd.SetParameterValue("HEADER", header);
                            // Assigning ReportSource is what makes the viewer show the report; the
                            // branch ends here.
                            crystalReportViewer1.ReportSource = rd;
                        }
                        else
                        {
                            // Header built from the trimmed ids: fromid "V1" and toid "V9" give
                            // "TRIP HISTORY FROM V1 TO V9".
                            header = "TRIP HISTORY FROM " + fromid + " TO " + toid;

                            // Adds an inclusive BETWEEN on the vehicle number. Because the bounds
                            // are sent as strings, a text column compares by sort order: "V1" to
                            // "V9" also takes "V10" and "V123", which sort between them, but not
                            // "V90", which sorts after "V9".
                            string sqlc = "SELECT TELRONO_TRIPHISTORY.TH_No, TELRONO_TRIPHISTORY.TH_Date, TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_VehicleType, TELRONO_TRIPHISTORY.TH_VehicleProviderId, TELRONO_TRIPHISTORY.TH_VehicleProviderName, TELRONO_TRIPHISTORY.TH_VehPTripRate, TELRONO_TRIPHISTORY.TH_DriverId, TELRONO_TRIPHISTORY.TH_DriverName, TELRONO_TRIPHISTORY.TH_HelperId, TELRONO_TRIPHISTORY.TH_HelperName, TELRONO_TRIPHISTORY.TH_FLocation, TELRONO_TRIPHISTORY.TH_TLocation,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId,TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,TELRONO_TRIPHISTORY.TH_FTripRate,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId,TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName,TELRONO_TRIPHISTORY.TH_TTripRate,TELRONO_TRIPHISTORY.TH_TMaterial,TELRONO_TRIPHISTORY.TH_TShift,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_ERTripRemark, TELRONO_TRIPHISTORY.TH_Remark FROM TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and TELRONO_TRIPHISTORY.TH_Date between @FromDate and @ToDate and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                            da = new SqlDataAdapter(sqlc, con);
                            // SqlClient matches parameters by name, so the order of the
                            // AddWithValue calls does not have to follow the order of the
                            // placeholders in the SQL.
                            da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromid);
                            da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", toid);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                            da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Outward TH");
                            da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            // Same report file as the unfiltered vehicle branch; only the rows and
                            // the header differ.
                            rd.Load(@"C:\TMSOFTWAREREPORTS\THDOUTWARDVEHICLENOREPORT.rpt");
                            rd.SetDataSource(dt);
                            rd.SetParameterValue("FIRM", firm);
                            rd.SetParameterValue("SUBFIRM", subfirm);
                            rd.SetParameterValue("HEADER", header);
                            crystalReportViewer1.ReportSource = rd;
                        }
                        #endregion
                    }
                    else
                    if (reporttype.Equals("VEHICLE PROVIDER"))
                    {
                        #region "VEHICLE PROVIDER"
                        // Outward provider reports; the same either-end-missing rule decides
                        // between all providers and a provider-id range.
                        if (String.IsNullOrEmpty(fromid) || String.IsNullOrEmpty(toid))
                        {
                            // Fixed title used when no provider range is given.
                            header = "PROVIDER TRIP HISTORY";

                            // Provider queries add an INNER JOIN to TELRONO_PARTYMASTER on the
                            // vehicle provider id. A trip whose provider id has no party record is
                            // dropped, and a provider id that matches several party rows repeats
                            // the trip once per match. PartyName is the extra column these reports
                            // receive.
                            string sqlc = "SELECT TELRONO_TRIPHISTORY.TH_No, TELRONO_TRIPHISTORY.TH_Date, TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_VehicleType, TELRONO_TRIPHISTORY.TH_VehicleProviderId, TELRONO_TRIPHISTORY.TH_VehicleProviderName, TELRONO_TRIPHISTORY.TH_VehPTripRate, TELRONO_TRIPHISTORY.TH_DriverId, TELRONO_TRIPHISTORY.TH_DriverName, TELRONO_TRIPHISTORY.TH_HelperId, TELRONO_TRIPHISTORY.TH_HelperName, TELRONO_TRIPHISTORY.TH_FLocation, TELRONO_TRIPHISTORY.TH_TLocation,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId,TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,TELRONO_TRIPHISTORY.TH_FTripRate,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId,TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName,TELRONO_TRIPHISTORY.TH_TTripRate,TELRONO_TRIPHISTORY.TH_TMaterial,TELRONO_TRIPHISTORY.TH_TShift,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_ERTripRemark, TELRONO_TRIPHISTORY.TH_Remark,TELRONO_PARTYMASTER.PartyName FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON  TELRONO_TRIPHISTORY.TH_VehicleProviderId = TELRONO_PARTYMASTER.PartyId where TELRONO_TRIPHISTORY.TH_Date between @FromDate and @ToDate and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                            da = new SqlDataAdapter(sqlc, con);
                            // The date, type, status, session, sub-firm and firm parameters are
                            // the same set that every branch binds.
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                            da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Outward TH");
                            da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            // Outward provider layout, shared with the ranged provider branch
                            // below.
                            rd.Load(@"C:\TMSOFTWAREREPORTS\THDOUTWARDVEHICLEPROVIDERREPORT.rpt");
                            rd.SetDataSource(dt);
                            rd.SetParameterValue("FIRM", firm);
                            rd.SetParameterValue("SUBFIRM", subfirm);
                            rd.SetParameterValue("HEADER", header);
                            crystalReportViewer1.ReportSource = rd;
                        }
                        else
                        {
                            // fromid "P01" and toid "P05" give the header "TRIP HISTORY(PROVIDER)
                            // FROM P01 TO P05".
                            header = "TRIP HISTORY(PROVIDER) FROM " + fromid + " TO " + toid;

                            // The range applies to TH_VehicleProviderId, not to the vehicle
                            // number, with the same inclusive string ordering as the vehicle
                            // range; the party-master join still applies.
                            string sqlc = "SELECT TELRONO_TRIPHISTORY.TH_No, TELRONO_TRIPHISTORY.TH_Date, TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_VehicleType, TELRONO_TRIPHISTORY.TH_VehicleProviderId, TELRONO_TRIPHISTORY.TH_VehicleProviderName, TELRONO_TRIPHISTORY.TH_VehPTripRate, TELRONO_TRIPHISTORY.TH_DriverId, TELRONO_TRIPHISTORY.TH_DriverName, TELRONO_TRIPHISTORY.TH_HelperId, TELRONO_TRIPHISTORY.TH_HelperName, TELRONO_TRIPHISTORY.TH_FLocation, TELRONO_TRIPHISTORY.TH_TLocation,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId,TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,TELRONO_TRIPHISTORY.TH_FTripRate,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId,TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName,TELRONO_TRIPHISTORY.TH_TTripRate,TELRONO_TRIPHISTORY.TH_TMaterial,TELRONO_TRIPHISTORY.TH_TShift,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_ERTripRemark, TELRONO_TRIPHISTORY.TH_Remark,TELRONO_PARTYMASTER.PartyName FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON  TELRONO_TRIPHISTORY.TH_VehicleProviderId = TELRONO_PARTYMASTER.PartyId where TELRONO_TRIPHISTORY.TH_VehicleProviderId between @FromVehicleProvider and @ToVehicleProvider and TELRONO_TRIPHISTORY.TH_Date between @FromDate and @ToDate and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                            da = new SqlDataAdapter(sqlc, con);
                            // fromid and toid are read here as provider ids, although the same
                            // fields held vehicle numbers in the vehicle branch.
                            da.SelectCommand.Parameters.AddWithValue("@FromVehicleProvider", fromid);
                            da.SelectCommand.Parameters.AddWithValue("@ToVehicleProvider", toid);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                            da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Outward TH");
                            da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            rd.Load(@"C:\TMSOFTWAREREPORTS\THDOUTWARDVEHICLEPROVIDERREPORT.rpt");
                            rd.SetDataSource(dt);
                            rd.SetParameterValue("FIRM", firm);
                            rd.SetParameterValue("SUBFIRM", subfirm);
                            rd.SetParameterValue("HEADER", header);
                            crystalReportViewer1.ReportSource = rd;
                        }
                        #endregion
                    }
                    else
                    {
                        #region "ROUTE"
                        // Route is the fallback for any reporttype other than the two exact
                        // strings above, including an empty one.
                        if (String.IsNullOrEmpty(fromid) || String.IsNullOrEmpty(toid))
                        {
                            // Fixed title used when either location is missing.
                            header = "ROUTE TRIP HISTORY";

                            // This SQL text is the same as the unfiltered provider query, joined
                            // to the party master; the two reports differ only in their .rpt file
                            // and header.
                            string sqlc = "SELECT TELRONO_TRIPHISTORY.TH_No, TELRONO_TRIPHISTORY.TH_Date, TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_VehicleType, TELRONO_TRIPHISTORY.TH_VehicleProviderId, TELRONO_TRIPHISTORY.TH_VehicleProviderName, TELRONO_TRIPHISTORY.TH_VehPTripRate, TELRONO_TRIPHISTORY.TH_DriverId, TELRONO_TRIPHISTORY.TH_DriverName, TELRONO_TRIPHISTORY.TH_HelperId, TELRONO_TRIPHISTORY.TH_HelperName, TELRONO_TRIPHISTORY.TH_FLocation, TELRONO_TRIPHISTORY.TH_TLocation,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId,TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,TELRONO_TRIPHISTORY.TH_FTripRate,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId,TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName,TELRONO_TRIPHISTORY.TH_TTripRate,TELRONO_TRIPHISTORY.TH_TMaterial,TELRONO_TRIPHISTORY.TH_TShift,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_ERTripRemark, TELRONO_TRIPHISTORY.TH_Remark,TELRONO_PARTYMASTER.PartyName FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON  TELRONO_TRIPHISTORY.TH_VehicleProviderId = TELRONO_PARTYMASTER.PartyId where TELRONO_TRIPHISTORY.TH_Date between @FromDate and @ToDate and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                            da = new SqlDataAdapter(sqlc, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                            da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Outward TH");
                            da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            // Outward route layout, shared with the location-filtered branch
                            // below.
                            rd.Load(@"C:\TMSOFTWAREREPORTS\THDOUTWARDVEHICLEROUTEREPORT.rpt");
                            rd.SetDataSource(dt);
                            rd.SetParameterValue("FIRM", firm);
                            rd.SetParameterValue("SUBFIRM", subfirm);
                            rd.SetParameterValue("HEADER", header);
                            crystalReportViewer1.ReportSource = rd;
                        }
                        else
                        {
                            // fromid "A" and toid "B" give the header "TRIP HISTORY(ROUTE) FROM A
                            // TO B".
                            header = "TRIP HISTORY(ROUTE) FROM " + fromid + " TO " + toid;

                            // Unlike the other filtered branches, route uses two equality tests,
                            // not a range. The from-location must equal fromid and the to-location
                            // must equal toid, so with "A" and "B" a trip from B to A is not
                            // listed.
                            string sqlc = "SELECT TELRONO_TRIPHISTORY.TH_No, TELRONO_TRIPHISTORY.TH_Date, TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_VehicleType, TELRONO_TRIPHISTORY.TH_VehicleProviderId, TELRONO_TRIPHISTORY.TH_VehicleProviderName, TELRONO_TRIPHISTORY.TH_VehPTripRate, TELRONO_TRIPHISTORY.TH_DriverId, TELRONO_TRIPHISTORY.TH_DriverName, TELRONO_TRIPHISTORY.TH_HelperId, TELRONO_TRIPHISTORY.TH_HelperName, TELRONO_TRIPHISTORY.TH_FLocation, TELRONO_TRIPHISTORY.TH_TLocation,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId,TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,TELRONO_TRIPHISTORY.TH_FTripRate,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId,TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName,TELRONO_TRIPHISTORY.TH_TTripRate,TELRONO_TRIPHISTORY.TH_TMaterial,TELRONO_TRIPHISTORY.TH_TShift,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_ERTripRemark, TELRONO_TRIPHISTORY.TH_Remark,TELRONO_PARTYMASTER.PartyName FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON  TELRONO_TRIPHISTORY.TH_VehicleProviderId = TELRONO_PARTYMASTER.PartyId where TELRONO_TRIPHISTORY.TH_Flocation = @FromLocation and TELRONO_TRIPHISTORY.TH_TLocation = @ToLocation and TELRONO_TRIPHISTORY.TH_Date between @FromDate and @ToDate and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                            da = new SqlDataAdapter(sqlc, con);
                            // fromid and toid are read here as location values, matched exactly
                            // against TH_FLocation and TH_TLocation.
                            da.SelectCommand.Parameters.AddWithValue("@FromLocation", fromid);
                            da.SelectCommand.Parameters.AddWithValue("@ToLocation", toid);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                            da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Outward TH");
                            da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            rd.Load(@"C:\TMSOFTWAREREPORTS\THDOUTWARDVEHICLEROUTEREPORT.rpt");
                            rd.SetDataSource(dt);
                            rd.SetParameterValue("FIRM", firm);
                            rd.SetParameterValue("SUBFIRM", subfirm);
                            rd.SetParameterValue("HEADER", header);
                            crystalReportViewer1.ReportSource = rd;
                        }
                        #endregion
                    }
                    #endregion
                }
                else
                {
                    #region "ITH"
                    // The inward block mirrors the outward block branch for branch; only the
                    // TH_Type literal "Inward TH" and the THDINWARD report files differ.
                    if (reporttype.Equals("VEHICLE"))
                    {
                        #region "VEHICLE"
                        // Either inward vehicle bound missing means every vehicle in the date
                        // range is listed.
                        if (String.IsNullOrEmpty(fromid) || String.IsNullOrEmpty(toid))
                        {
                            header = "VEHICLE TRIP HISTORY";

                            // Same SQL text as the unfiltered outward vehicle query; the rows
                            // differ only through the TH_Type parameter.
                            string sqlc = "SELECT TELRONO_TRIPHISTORY.TH_No, TELRONO_TRIPHISTORY.TH_Date, TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_VehicleType, TELRONO_TRIPHISTORY.TH_VehicleProviderId, TELRONO_TRIPHISTORY.TH_VehicleProviderName, TELRONO_TRIPHISTORY.TH_VehPTripRate, TELRONO_TRIPHISTORY.TH_DriverId, TELRONO_TRIPHISTORY.TH_DriverName, TELRONO_TRIPHISTORY.TH_HelperId, TELRONO_TRIPHISTORY.TH_HelperName, TELRONO_TRIPHISTORY.TH_FLocation, TELRONO_TRIPHISTORY.TH_TLocation,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId,TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,TELRONO_TRIPHISTORY.TH_FTripRate,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId,TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName,TELRONO_TRIPHISTORY.TH_TTripRate,TELRONO_TRIPHISTORY.TH_TMaterial,TELRONO_TRIPHISTORY.TH_TShift,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_ERTripRemark, TELRONO_TRIPHISTORY.TH_Remark FROM TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FromDate and @ToDate and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                            da = new SqlDataAdapter(sqlc, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                            // This literal is the only thing that separates inward rows from
                            // outward ones in this query.
                            da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Inward TH");
                            da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            // Inward vehicle layout, shared with the ranged inward vehicle branch.
                            rd.Load(@"C:\TMSOFTWAREREPORTS\THDINWARDVEHICLENOREPORT.rpt");
                            rd.SetDataSource(dt);
                            rd.SetParameterValue("FIRM", firm);
                            rd.SetParameterValue("SUBFIRM", subfirm);
                            rd.SetParameterValue("HEADER", header);
                            crystalReportViewer1.ReportSource = rd;
                        }
                        else
                        {
                            // Same header pattern as the outward vehicle range, so the title alone
                            // does not show the direction.
                            header = "TRIP HISTORY FROM " + fromid + " TO " + toid;

                            // Inclusive text range on the vehicle number, the same as in the
                            // outward ranged vehicle query.
                            string sqlc = "SELECT TELRONO_TRIPHISTORY.TH_No, TELRONO_TRIPHISTORY.TH_Date, TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_VehicleType, TELRONO_TRIPHISTORY.TH_VehicleProviderId, TELRONO_TRIPHISTORY.TH_VehicleProviderName, TELRONO_TRIPHISTORY.TH_VehPTripRate, TELRONO_TRIPHISTORY.TH_DriverId, TELRONO_TRIPHISTORY.TH_DriverName, TELRONO_TRIPHISTORY.TH_HelperId, TELRONO_TRIPHISTORY.TH_HelperName, TELRONO_TRIPHISTORY.TH_FLocation, TELRONO_TRIPHISTORY.TH_TLocation,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId,TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,TELRONO_TRIPHISTORY.TH_FTripRate,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId,TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName,TELRONO_TRIPHISTORY.TH_TTripRate,TELRONO_TRIPHISTORY.TH_TMaterial,TELRONO_TRIPHISTORY.TH_TShift,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_ERTripRemark, TELRONO_TRIPHISTORY.TH_Remark FROM TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and TELRONO_TRIPHISTORY.TH_Date between @FromDate and @ToDate and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                            da = new SqlDataAdapter(sqlc, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromid);
                            da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", toid);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                            // Changing this literal to match the outward branch would make both
                            // directions return the same rows.
                            da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Inward TH");
                            da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            // The inward report file must define the same FIRM, SUBFIRM and HEADER
                            // parameters as its outward counterpart.
                            rd.Load(@"C:\TMSOFTWAREREPORTS\THDINWARDVEHICLENOREPORT.rpt");
                            rd.SetDataSource(dt);
                            rd.SetParameterValue("FIRM", firm);
                            rd.SetParameterValue("SUBFIRM", subfirm);
                            rd.SetParameterValue("HEADER", header);
                            crystalReportViewer1.ReportSource = rd;
                        }
                        #endregion
                    }
                    else
                    if (reporttype.Equals("VEHICLE PROVIDER"))
                    {
                        #region "VEHICLE PROVIDER"
                        // Inward provider branch: all providers when a bound is missing, otherwise
                        // a provider-id range.
                        if (String.IsNullOrEmpty(fromid) || String.IsNullOrEmpty(toid))
                        {
                            header = "PROVIDER TRIP HISTORY";

                            // Joined to the party master like the outward provider query, so trips
                            // without a matching party record are left out here too.
                            string sqlc = "SELECT TELRONO_TRIPHISTORY.TH_No, TELRONO_TRIPHISTORY.TH_Date, TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_VehicleType, TELRONO_TRIPHISTORY.TH_VehicleProviderId, TELRONO_TRIPHISTORY.TH_VehicleProviderName, TELRONO_TRIPHISTORY.TH_VehPTripRate, TELRONO_TRIPHISTORY.TH_DriverId, TELRONO_TRIPHISTORY.TH_DriverName, TELRONO_TRIPHISTORY.TH_HelperId, TELRONO_TRIPHISTORY.TH_HelperName, TELRONO_TRIPHISTORY.TH_FLocation, TELRONO_TRIPHISTORY.TH_TLocation,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId,TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,TELRONO_TRIPHISTORY.TH_FTripRate,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId,TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName,TELRONO_TRIPHISTORY.TH_TTripRate,TELRONO_TRIPHISTORY.TH_TMaterial,TELRONO_TRIPHISTORY.TH_TShift,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_ERTripRemark, TELRONO_TRIPHISTORY.TH_Remark,TELRONO_PARTYMASTER.PartyName FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON  TELRONO_TRIPHISTORY.TH_VehicleProviderId = TELRONO_PARTYMASTER.PartyId where TELRONO_TRIPHISTORY.TH_Date between @FromDate and @ToDate and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                            da = new SqlDataAdapter(sqlc, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                            da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Inward TH");
                            da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            // Inward provider layout, used by both provider branches in this
                            // block.
                            rd.Load(@"C:\TMSOFTWAREREPORTS\THDINWARDVEHICLEPROVIDERREPORT.rpt");
                            rd.SetDataSource(dt);
                            rd.SetParameterValue("FIRM", firm);
                            rd.SetParameterValue("SUBFIRM", subfirm);
                            rd.SetParameterValue("HEADER", header);
                            crystalReportViewer1.ReportSource = rd;
                        }
                        else
                        {
                            // Same header pattern as the outward provider range.
                            header = "TRIP HISTORY(PROVIDER) FROM " + fromid + " TO " + toid;

                            // The BETWEEN applies to TH_VehicleProviderId, with inclusive string
                            // ordering.
                            string sqlc = "SELECT TELRONO_TRIPHISTORY.TH_No, TELRONO_TRIPHISTORY.TH_Date, TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_VehicleType, TELRONO_TRIPHISTORY.TH_VehicleProviderId, TELRONO_TRIPHISTORY.TH_VehicleProviderName, TELRONO_TRIPHISTORY.TH_VehPTripRate, TELRONO_TRIPHISTORY.TH_DriverId, TELRONO_TRIPHISTORY.TH_DriverName, TELRONO_TRIPHISTORY.TH_HelperId, TELRONO_TRIPHISTORY.TH_HelperName, TELRONO_TRIPHISTORY.TH_FLocation, TELRONO_TRIPHISTORY.TH_TLocation,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId,TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,TELRONO_TRIPHISTORY.TH_FTripRate,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId,TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName,TELRONO_TRIPHISTORY.TH_TTripRate,TELRONO_TRIPHISTORY.TH_TMaterial,TELRONO_TRIPHISTORY.TH_TShift,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_ERTripRemark, TELRONO_TRIPHISTORY.TH_Remark,TELRONO_PARTYMASTER.PartyName FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON  TELRONO_TRIPHISTORY.TH_VehicleProviderId = TELRONO_PARTYMASTER.PartyId where TELRONO_TRIPHISTORY.TH_VehicleProviderId between @FromVehicleProvider and @ToVehicleProvider and TELRONO_TRIPHISTORY.TH_Date between @FromDate and @ToDate and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                            da = new SqlDataAdapter(sqlc, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromVehicleProvider", fromid);
                            da.SelectCommand.Parameters.AddWithValue("@ToVehicleProvider", toid);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                            da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Inward TH");
                            da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            // The same report file as the unfiltered inward provider branch; only
                            // the rows and the header change.
                            rd.Load(@"C:\TMSOFTWAREREPORTS\THDINWARDVEHICLEPROVIDERREPORT.rpt");
                            rd.SetDataSource(dt);
                            rd.SetParameterValue("FIRM", firm);
                            rd.SetParameterValue("SUBFIRM", subfirm);
                            rd.SetParameterValue("HEADER", header);
                            crystalReportViewer1.ReportSource = rd;
                        }
                        #endregion
                    }
                    else
                    {
                        #region "ROUTE"
                        // Inward route is also the fallback for any unrecognized reporttype.
                        if (String.IsNullOrEmpty(fromid) || String.IsNullOrEmpty(toid))
                        {
                            header = "ROUTE TRIP HISTORY";

                            // Identical SQL to the unfiltered inward provider query, party-master
                            // join included.
                            string sqlc = "SELECT TELRONO_TRIPHISTORY.TH_No, TELRONO_TRIPHISTORY.TH_Date, TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_VehicleType, TELRONO_TRIPHISTORY.TH_VehicleProviderId, TELRONO_TRIPHISTORY.TH_VehicleProviderName, TELRONO_TRIPHISTORY.TH_VehPTripRate, TELRONO_TRIPHISTORY.TH_DriverId, TELRONO_TRIPHISTORY.TH_DriverName, TELRONO_TRIPHISTORY.TH_HelperId, TELRONO_TRIPHISTORY.TH_HelperName, TELRONO_TRIPHISTORY.TH_FLocation, TELRONO_TRIPHISTORY.TH_TLocation,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId,TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,TELRONO_TRIPHISTORY.TH_FTripRate,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId,TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName,TELRONO_TRIPHISTORY.TH_TTripRate,TELRONO_TRIPHISTORY.TH_TMaterial,TELRONO_TRIPHISTORY.TH_TShift,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_ERTripRemark, TELRONO_TRIPHISTORY.TH_Remark,TELRONO_PARTYMASTER.PartyName FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON  TELRONO_TRIPHISTORY.TH_VehicleProviderId = TELRONO_PARTYMASTER.PartyId where TELRONO_TRIPHISTORY.TH_Date between @FromDate and @ToDate and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                            da = new SqlDataAdapter(sqlc, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                            da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Inward TH");
                            da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            // Inward route layout, shared with the location-filtered branch below.
                            rd.Load(@"C:\TMSOFTWAREREPORTS\THDINWARDVEHICLEROUTEREPORT.rpt");
                            rd.SetDataSource(dt);
                            rd.SetParameterValue("FIRM", firm);
                            rd.SetParameterValue("SUBFIRM", subfirm);
                            rd.SetParameterValue("HEADER", header);
                            crystalReportViewer1.ReportSource = rd;
                        }
                        else
                        {
                            // Same header pattern as the outward route, built from the two
                            // location values.
                            header = "TRIP HISTORY(ROUTE) FROM " + fromid + " TO " + toid;

                            // Exact match on both locations, not a range, so only trips in the
                            // given direction between the two places are returned.
                            string sqlc = "SELECT TELRONO_TRIPHISTORY.TH_No, TELRONO_TRIPHISTORY.TH_Date, TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_VehicleType, TELRONO_TRIPHISTORY.TH_VehicleProviderId, TELRONO_TRIPHISTORY.TH_VehicleProviderName, TELRONO_TRIPHISTORY.TH_VehPTripRate, TELRONO_TRIPHISTORY.TH_DriverId, TELRONO_TRIPHISTORY.TH_DriverName, TELRONO_TRIPHISTORY.TH_HelperId, TELRONO_TRIPHISTORY.TH_HelperName, TELRONO_TRIPHISTORY.TH_FLocation, TELRONO_TRIPHISTORY.TH_TLocation,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId,TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,TELRONO_TRIPHISTORY.TH_FTripRate,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId,TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName,TELRONO_TRIPHISTORY.TH_TTripRate,TELRONO_TRIPHISTORY.TH_TMaterial,TELRONO_TRIPHISTORY.TH_TShift,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_ERTripRemark, TELRONO_TRIPHISTORY.TH_Remark,TELRONO_PARTYMASTER.PartyName FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON  TELRONO_TRIPHISTORY.TH_VehicleProviderId = TELRONO_PARTYMASTER.PartyId where TELRONO_TRIPHISTORY.TH_Flocation = @FromLocation and TELRONO_TRIPHISTORY.TH_TLocation = @ToLocation and TELRONO_TRIPHISTORY.TH_Date between @FromDate and @ToDate and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                            da = new SqlDataAdapter(sqlc, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromLocation", fromid);
                            da.SelectCommand.Parameters.AddWithValue("@ToLocation", toid);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                            da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Inward TH");
                            da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            // The last leaf; every path through the branches ends by assigning one
                            // report to the viewer or by throwing to the handlers below.
                            rd.Load(@"C:\TMSOFTWAREREPORTS\THDINWARDVEHICLEROUTEREPORT.rpt");
                            rd.SetDataSource(dt);
                            rd.SetParameterValue("FIRM", firm);
                            rd.SetParameterValue("SUBFIRM", subfirm);
                            rd.SetParameterValue("HEADER", header);
                            crystalReportViewer1.ReportSource = rd;
                        }
                        #endregion
                    }
                    #endregion
                }
            }
            catch (SqlException ex)
            {
                // SqlException is caught first, because the general handler below would otherwise
                // take it. Both handlers only show the message, so the form stays open with
                // whatever the viewer last received.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                // Covers date-parsing failures, a missing or unreadable .rpt file, and errors from
                // setting report parameters.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after success and after failure; closing a SqlConnection that Fill has
                // already closed does not throw.
                con.Close();
            }
        }

        // Handling key down event
        private void TRIPHISTORYDETAILFORM_KeyDown(object sender, KeyEventArgs e)
        {
        }

        // Handling form closing event
        private void TRIPHISTORYDETAILFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the report when the form closes; any failure here is reported, and the
            // close still goes ahead.
            try
            {
                // Clear the data source from the CrystalReportViewer
                if (crystalReportViewer1 != null)
                {
                    // The viewer is detached before the report is closed, so it no longer refers
                    // to a document that is about to be disposed.
                    crystalReportViewer1.ReportSource = null;  // Break reference to report
                }

                // Close and dispose of the report to release resources
                if (rd != null)
                {
                    // rd is closed, disposed and set to null in that order; a later closing event
                    // then finds null and skips this block.
                    rd.Close();         // Close the report
                    rd.Dispose();       // Dispose of the report object
                    rd = null;          // Nullify the reference
                }
                // Force garbage collection to release memory immediately
                GC.Collect();
                // Blocks the closing thread until the finalizers queued by the collection above
                // have run, so closing can pause while they finish.
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // The FormClosing event is not cancelled, so the form closes even after this
                // message.
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }
    }
}
