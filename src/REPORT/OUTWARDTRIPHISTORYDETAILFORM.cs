/*
 * Shows a Crystal Reports view of completed outward trip history rows for one firm, sub-firm and
 * session over a date range. A caller builds the form, hands it the selections through THDDATA,
 * and then shows it. The Load handler reads those stored fields and picks one of three report
 * kinds: vehicle, vehicle provider, or route, the last taken for any other text. It runs a
 * parameterised SQL query that joins trip rows to their pump detail rows and binds the result to a
 * .rpt file loaded from a fixed folder. The ReportDocument is kept in a field so the closing
 * handler can detach it from the viewer and release it, and errors during loading are shown in a
 * message box while the form stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    /// <summary>
    /// Window that hosts a single docked report viewer. All filter state lives in private string
    /// fields that THDDATA fills and the Load handler consumes, so the order must be: construct,
    /// then THDDATA, then show.
    /// </summary>
    public class OUTWARDTRIPHISTORYDETAILFORM : Form
    {
        /// <summary>
        /// Connection owned by this form, built from the connection string of dlac. Every adapter
        /// in the Load handler uses it, and the finally block there closes it.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        /// <summary>
        /// The report currently bound to the viewer; it lives from Load until FormClosing, which
        /// closes, disposes and clears it.
        /// </summary>
        ReportDocument rd;
        /// <summary>
        /// Created by the field initializer, so it already exists when the constructor body calls
        /// CreateConnection on it.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Starts empty. If THDDATA is never called it stays empty, matches neither named report
        /// kind, and the Load handler falls through to the route branch.
        /// </summary>
        string reporttype = "";
        /// <summary>
        /// Together with toid, this is either a lower and upper bound (vehicle number or provider
        /// id) or an exact from and to location, depending on reporttype. An empty or null value in
        /// either one drops that filter entirely.
        /// </summary>
        string fromid;
        string toid;
        /// <summary>
        /// Kept as text and parsed with Convert.ToDateTime only when the report loads, so an
        /// unparseable value surfaces as an exception caught in the Load handler rather than here.
        /// </summary>
        string fromdate;
        string todate;
        string session;
        string subfirm;
        string firm;
        /// <summary>
        /// Title text passed to the report as its HEADER parameter; rebuilt on every load from the
        /// branch taken and the two bounds.
        /// </summary>
        string header = "";
        string sno = "";
        private IContainer components;
        private CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// CreateConnection must run before SqlCon is read, since the new SqlConnection takes only
        /// its connection string. InitializeComponent comes last and is what subscribes the Load
        /// and FormClosing handlers.
        /// </summary>
        public OUTWARDTRIPHISTORYDETAILFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Copies the caller's current control values into fields so the Load handler can run
        /// without touching the caller's controls. Only the control text is read and trimmed, while
        /// the dates, session and firm are stored as given. Call it after construction and before
        /// the form is shown, because Load reads these fields once.
        /// </summary>
        public void THDDATA(ComboBox cmbreporttype, TextBox frmcode, TextBox tocode, string frmdt, string todt, string ssn, ComboBox sbfm, string fm)
        {
            // The text is later compared by exact, case-sensitive equality, so " VEHICLE " still
            // matches after the trim, but "Vehicle" does not and would select the route report.
            reporttype = cmbreporttype.Text.Trim();
            fromid = frmcode.Text.Trim();
            toid = tocode.Text.Trim();
            fromdate = frmdt;
            todate = todt;
            session = ssn;
            // Sub-firm comes from a combo box's text, whereas firm arrives already as a string.
            subfirm = sbfm.Text.Trim();
            firm = fm;
        }
        /// <summary>
        /// Runs once when the form first loads. Each branch builds a query, binds parameters, fills
        /// a new DataTable, loads the matching .rpt, sets FIRM, SUBFIRM and HEADER, and assigns the
        /// report to the viewer. Example: reporttype "VEHICLE PROVIDER", fromid "P01" and toid ""
        /// give the no-range branch with header "PROVIDER TRIP HISTORY", so every provider's trips
        /// in the date range are listed even though one bound was typed.
        /// </summary>
        private void TRIPHISTORYDETAILFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Equals here is ordinal and case-sensitive. Only the exact texts "VEHICLE" and
                // "VEHICLE PROVIDER" pick the first two branches; everything else goes to the
                // route branch.
                if (reporttype.Equals("VEHICLE"))
                {
                    // Both bounds are needed for a range. If either is missing, the query omits
                    // the vehicle filter rather than using a one-sided range.
                    if (string.IsNullOrEmpty(fromid) || string.IsNullOrEmpty(toid))
                    {
                        // Fixed title, since no bounds apply in this case.
                        header = "VEHICLE TRIP HISTORY";
                        // Inner join, so a trip with no matching pump detail row is left out, and
                        // a trip with several detail rows appears once per row. In this branch the
                        // join also matches the vehicle number, which the provider and route
                        // queries do not. Detail columns that share a name with trip columns are
                        // aliased THPUMPFLocation and THPUMPTLocation so both survive in the
                        // DataTable.
                        string query = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_VehPTripRate, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_LabourId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_HelperId, PCSNP_TRIPHISTORY.TH_HelperName, PCSNP_TRIPHISTORY.TH_LicenseNo, PCSNP_TRIPHISTORY.TH_Address, PCSNP_TRIPHISTORY.TH_MobileNo, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_Rate, PCSNP_TRIPHISTORY.TH_Weight, PCSNP_TRIPHISTORY.TH_UOM, PCSNP_TRIPHISTORY.TH_PartyName, PCSNP_TRIPHISTORY.TH_TotTripAmt, PCSNP_TRIPHISTORY.TH_DriverTripAmt, PCSNP_TRIPHISTORY.TH_MukadamName, PCSNP_TRIPHISTORY.TH_MukadamAmt, PCSNP_TRIPHISTORY.TH_MukadamBank, PCSNP_TRIPHISTORY.TH_MukadamAccNo, PCSNP_TRIPHISTORY.TH_MukadamSettType, PCSNP_TRIPHISTORY.TH_NetBalance, PCSNP_TRIPHISTORY.TH_ChallanPaper, PCSNP_TRIPHISTORY.TH_TransportLR, PCSNP_TRIPHISTORY.TH_WeightSlip, PCSNP_TRIPHISTORY.TH_VaraiPavti, PCSNP_TRIPHISTORY.TH_ChallanRecDate, PCSNP_TRIPHISTORY.TH_ChallanPlace, PCSNP_TRIPHISTORY.TH_ChallanRecBy, PCSNP_TRIPHISTORY.TH_TSBillNo, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_THPUMPPRDETAIL.TH_FPartyId,PCSNP_THPUMPPRDETAIL.TH_FPartyName,PCSNP_THPUMPPRDETAIL.TH_FLocation as THPUMPFLocation, PCSNP_THPUMPPRDETAIL.TH_TripFRate, PCSNP_THPUMPPRDETAIL.TH_TPartyId,PCSNP_THPUMPPRDETAIL.TH_TPartyName,PCSNP_THPUMPPRDETAIL.TH_TLocation as THPUMPTLocation, PCSNP_THPUMPPRDETAIL.TH_TripTRate,PCSNP_THPUMPPRDETAIL.TH_Material,PCSNP_THPUMPPRDETAIL.TH_Shift,PCSNP_THPUMPPRDETAIL.TH_TotTrip,PCSNP_THPUMPPRDETAIL.TH_TripRemark, PCSNP_THPUMPPRDETAIL.TH_PumpId, PCSNP_THPUMPPRDETAIL.TH_PumpName, PCSNP_THPUMPPRDETAIL.TH_PumpPlace, PCSNP_THPUMPPRDETAIL.TH_FuelType, PCSNP_THPUMPPRDETAIL.TH_PumpBillNo, PCSNP_THPUMPPRDETAIL.TH_FuelDate, PCSNP_THPUMPPRDETAIL.TH_FuelAmount, PCSNP_THPUMPPRDETAIL.TH_PRName, PCSNP_THPUMPPRDETAIL.TH_PRType, PCSNP_THPUMPPRDETAIL.TH_PRDate, PCSNP_THPUMPPRDETAIL.TH_PRPlace, PCSNP_THPUMPPRDETAIL.TH_PRSett, PCSNP_THPUMPPRDETAIL.TH_PRAmount, PCSNP_THPUMPPRDETAIL.TH_PRBank, PCSNP_THPUMPPRDETAIL.TH_PRAccountNo, PCSNP_THPUMPPRDETAIL.TH_PRRemark, PCSNP_THPUMPPRDETAIL.TH_PumpPRStatus, PCSNP_THPUMPPRDETAIL.TH_Type, PCSNP_THPUMPPRDETAIL.TH_AddDate, PCSNP_THPUMPPRDETAIL.TH_ModifyDate FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_THPUMPPRDETAIL ON PCSNP_TRIPHISTORY.TH_No=PCSNP_THPUMPPRDETAIL.TH_THNo and PCSNP_TRIPHISTORY.TH_VehicleNo=PCSNP_THPUMPPRDETAIL.TH_VehicleNo and PCSNP_TRIPHISTORY.Session=PCSNP_THPUMPPRDETAIL.TH_Session and PCSNP_TRIPHISTORY.SubFirm=PCSNP_THPUMPPRDETAIL.TH_SubFirm and PCSNP_TRIPHISTORY.SubFirm=PCSNP_THPUMPPRDETAIL.TH_SubFirm and PCSNP_TRIPHISTORY.Firm=PCSNP_THPUMPPRDETAIL.TH_Firm where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                        da = new SqlDataAdapter(query, con);
                        // Convert.ToDateTime parses with the current culture. A malformed string
                        // throws FormatException, which reaches the general catch below and leaves
                        // the viewer without a report.
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                        // Fixed status value: in every branch, only trip rows whose TH_THStatus
                        // equals it are reported.
                        da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        // Fill opens the connection itself when it is closed and closes it again
                        // afterwards, so no explicit Open is needed before it.
                        da.Fill(dt);
                        rd = new ReportDocument();
                        // Absolute path: the report file must exist in that folder on the machine
                        // running the program, otherwise Load throws and the message box shows the
                        // error.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\" + "OTHDVEHICLENOREPORT.rpt");
                        // The data is set before the parameters and before the viewer gets the
                        // report. The columns of dt must match the fields the .rpt uses, so
                        // renaming or dropping a selected column can break the report.
                        rd.SetDataSource(dt);
                        // The .rpt must define parameters named FIRM, SUBFIRM and HEADER; a
                        // missing name raises an exception that is caught below.
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SUBFIRM", subfirm);
                        rd.SetParameterValue("HEADER", header);
                        // Replaces the viewer's source. Any earlier rd is not closed here, only in
                        // FormClosing.
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        // Example: fromid "A100" and toid "A199" give "TRIP HISTORY FROM A100 TO
                        // A199".
                        header = "TRIP HISTORY FROM " + fromid + " TO " + toid;
                        // BETWEEN is inclusive at both ends, and the bounds are passed as strings.
                        // When the column is text, the comparison follows collation order rather
                        // than numeric order, so "A100" to "A199" also takes "A1000".
                        string query = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_VehPTripRate, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_LabourId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_HelperId, PCSNP_TRIPHISTORY.TH_HelperName, PCSNP_TRIPHISTORY.TH_LicenseNo, PCSNP_TRIPHISTORY.TH_Address, PCSNP_TRIPHISTORY.TH_MobileNo, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_Rate, PCSNP_TRIPHISTORY.TH_Weight, PCSNP_TRIPHISTORY.TH_UOM, PCSNP_TRIPHISTORY.TH_PartyName, PCSNP_TRIPHISTORY.TH_TotTripAmt, PCSNP_TRIPHISTORY.TH_DriverTripAmt, PCSNP_TRIPHISTORY.TH_MukadamName, PCSNP_TRIPHISTORY.TH_MukadamAmt, PCSNP_TRIPHISTORY.TH_MukadamBank, PCSNP_TRIPHISTORY.TH_MukadamAccNo, PCSNP_TRIPHISTORY.TH_MukadamSettType, PCSNP_TRIPHISTORY.TH_NetBalance, PCSNP_TRIPHISTORY.TH_ChallanPaper, PCSNP_TRIPHISTORY.TH_TransportLR, PCSNP_TRIPHISTORY.TH_WeightSlip, PCSNP_TRIPHISTORY.TH_VaraiPavti, PCSNP_TRIPHISTORY.TH_ChallanRecDate, PCSNP_TRIPHISTORY.TH_ChallanPlace, PCSNP_TRIPHISTORY.TH_ChallanRecBy, PCSNP_TRIPHISTORY.TH_TSBillNo, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_THPUMPPRDETAIL.TH_FPartyId,PCSNP_THPUMPPRDETAIL.TH_FPartyName,PCSNP_THPUMPPRDETAIL.TH_FLocation as THPUMPFLocation, PCSNP_THPUMPPRDETAIL.TH_TripFRate, PCSNP_THPUMPPRDETAIL.TH_TPartyId,PCSNP_THPUMPPRDETAIL.TH_TPartyName,PCSNP_THPUMPPRDETAIL.TH_TLocation as THPUMPTLocation, PCSNP_THPUMPPRDETAIL.TH_TripTRate,PCSNP_THPUMPPRDETAIL.TH_Material,PCSNP_THPUMPPRDETAIL.TH_Shift,PCSNP_THPUMPPRDETAIL.TH_TotTrip,PCSNP_THPUMPPRDETAIL.TH_TripRemark, PCSNP_THPUMPPRDETAIL.TH_PumpId, PCSNP_THPUMPPRDETAIL.TH_PumpName, PCSNP_THPUMPPRDETAIL.TH_PumpPlace, PCSNP_THPUMPPRDETAIL.TH_FuelType, PCSNP_THPUMPPRDETAIL.TH_PumpBillNo, PCSNP_THPUMPPRDETAIL.TH_FuelDate, PCSNP_THPUMPPRDETAIL.TH_FuelAmount, PCSNP_THPUMPPRDETAIL.TH_PRName, PCSNP_THPUMPPRDETAIL.TH_PRType, PCSNP_THPUMPPRDETAIL.TH_PRDate, PCSNP_THPUMPPRDETAIL.TH_PRPlace, PCSNP_THPUMPPRDETAIL.TH_PRSett, PCSNP_THPUMPPRDETAIL.TH_PRAmount, PCSNP_THPUMPPRDETAIL.TH_PRBank, PCSNP_THPUMPPRDETAIL.TH_PRAccountNo, PCSNP_THPUMPPRDETAIL.TH_PRRemark, PCSNP_THPUMPPRDETAIL.TH_PumpPRStatus, PCSNP_THPUMPPRDETAIL.TH_Type, PCSNP_THPUMPPRDETAIL.TH_AddDate, PCSNP_THPUMPPRDETAIL.TH_ModifyDate FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_THPUMPPRDETAIL ON PCSNP_TRIPHISTORY.TH_No=PCSNP_THPUMPPRDETAIL.TH_THNo and PCSNP_TRIPHISTORY.TH_VehicleNo=PCSNP_THPUMPPRDETAIL.TH_VehicleNo and PCSNP_TRIPHISTORY.Session=PCSNP_THPUMPPRDETAIL.TH_Session and PCSNP_TRIPHISTORY.SubFirm=PCSNP_THPUMPPRDETAIL.TH_SubFirm and PCSNP_TRIPHISTORY.Firm=PCSNP_THPUMPPRDETAIL.TH_Firm where PCSNP_TRIPHISTORY.TH_VehicleNo between @FromVehicleNo and @ToVehicleNo and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                        da = new SqlDataAdapter(query, con);
                        // Bound as the trimmed text from the caller's text boxes, with no
                        // conversion.
                        da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromid);
                        da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", toid);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        rd = new ReportDocument();
                        rd.Load(@"C:\TMSOFTWAREREPORTS\" + "OTHDVEHICLENOREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SUBFIRM", subfirm);
                        rd.SetParameterValue("HEADER", header);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else if (reporttype.Equals("VEHICLE PROVIDER"))
                {
                    // Same rule as the vehicle branch: a missing bound removes the provider
                    // filter.
                    if (string.IsNullOrEmpty(fromid) || string.IsNullOrEmpty(toid))
                    {
                        header = "PROVIDER TRIP HISTORY";
                        // Unlike the vehicle query, the join to pump detail omits the vehicle
                        // number. A further inner join to PCSNP_PARTYMASTER on the provider id
                        // adds PartyName, so trips whose provider id has no party master row are
                        // dropped from this report.
                        string query = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_VehPTripRate, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_LabourId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_HelperId, PCSNP_TRIPHISTORY.TH_HelperName, PCSNP_TRIPHISTORY.TH_LicenseNo, PCSNP_TRIPHISTORY.TH_Address, PCSNP_TRIPHISTORY.TH_MobileNo, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_Rate, PCSNP_TRIPHISTORY.TH_Weight, PCSNP_TRIPHISTORY.TH_UOM, PCSNP_TRIPHISTORY.TH_PartyName, PCSNP_TRIPHISTORY.TH_TotTripAmt, PCSNP_TRIPHISTORY.TH_DriverTripAmt, PCSNP_TRIPHISTORY.TH_MukadamName, PCSNP_TRIPHISTORY.TH_MukadamAmt, PCSNP_TRIPHISTORY.TH_MukadamBank, PCSNP_TRIPHISTORY.TH_MukadamAccNo, PCSNP_TRIPHISTORY.TH_MukadamSettType, PCSNP_TRIPHISTORY.TH_NetBalance, PCSNP_TRIPHISTORY.TH_ChallanPaper, PCSNP_TRIPHISTORY.TH_TransportLR, PCSNP_TRIPHISTORY.TH_WeightSlip, PCSNP_TRIPHISTORY.TH_VaraiPavti, PCSNP_TRIPHISTORY.TH_ChallanRecDate, PCSNP_TRIPHISTORY.TH_ChallanPlace, PCSNP_TRIPHISTORY.TH_ChallanRecBy, PCSNP_TRIPHISTORY.TH_TSBillNo, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_THPUMPPRDETAIL.TH_FPartyId,PCSNP_THPUMPPRDETAIL.TH_FPartyName,PCSNP_THPUMPPRDETAIL.TH_FLocation as THPUMPFLocation, PCSNP_THPUMPPRDETAIL.TH_TripFRate, PCSNP_THPUMPPRDETAIL.TH_TPartyId,PCSNP_THPUMPPRDETAIL.TH_TPartyName,PCSNP_THPUMPPRDETAIL.TH_TLocation as THPUMPTLocation, PCSNP_THPUMPPRDETAIL.TH_TripTRate,PCSNP_THPUMPPRDETAIL.TH_Material,PCSNP_THPUMPPRDETAIL.TH_Shift,PCSNP_THPUMPPRDETAIL.TH_TotTrip,PCSNP_THPUMPPRDETAIL.TH_TripRemark, PCSNP_THPUMPPRDETAIL.TH_PumpId, PCSNP_THPUMPPRDETAIL.TH_PumpName, PCSNP_THPUMPPRDETAIL.TH_PumpPlace, PCSNP_THPUMPPRDETAIL.TH_FuelType, PCSNP_THPUMPPRDETAIL.TH_PumpBillNo, PCSNP_THPUMPPRDETAIL.TH_FuelDate, PCSNP_THPUMPPRDETAIL.TH_FuelAmount, PCSNP_THPUMPPRDETAIL.TH_PRName, PCSNP_THPUMPPRDETAIL.TH_PRType, PCSNP_THPUMPPRDETAIL.TH_PRDate, PCSNP_THPUMPPRDETAIL.TH_PRPlace, PCSNP_THPUMPPRDETAIL.TH_PRSett, PCSNP_THPUMPPRDETAIL.TH_PRAmount, PCSNP_THPUMPPRDETAIL.TH_PRBank, PCSNP_THPUMPPRDETAIL.TH_PRAccountNo, PCSNP_THPUMPPRDETAIL.TH_PRRemark, PCSNP_THPUMPPRDETAIL.TH_PumpPRStatus, PCSNP_THPUMPPRDETAIL.TH_Type, PCSNP_THPUMPPRDETAIL.TH_AddDate, PCSNP_THPUMPPRDETAIL.TH_ModifyDate,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_THPUMPPRDETAIL ON PCSNP_TRIPHISTORY.TH_No=PCSNP_THPUMPPRDETAIL.TH_THNo and PCSNP_TRIPHISTORY.Session=PCSNP_THPUMPPRDETAIL.TH_Session and PCSNP_TRIPHISTORY.SubFirm=PCSNP_THPUMPPRDETAIL.TH_SubFirm and PCSNP_TRIPHISTORY.Firm=PCSNP_THPUMPPRDETAIL.TH_Firm INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_VehicleProviderId = PCSNP_PARTYMASTER.PartyId where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        rd = new ReportDocument();
                        // Both provider branches bind to this file, and their query adds PartyName
                        // on top of the vehicle branch's columns.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\" + "OTHDVEHICLEPROVIDERREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SUBFIRM", subfirm);
                        rd.SetParameterValue("HEADER", header);
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        // Example: fromid "P01" and toid "P20" give "TRIP HISTORY(PROVIDER) FROM
                        // P01 TO P20".
                        header = "TRIP HISTORY(PROVIDER) FROM " + fromid + " TO " + toid;
                        // Range filter on TH_VehicleProviderId, inclusive at both ends, with the
                        // same string-bound behaviour as the vehicle range.
                        string query = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_VehPTripRate, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_LabourId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_HelperId, PCSNP_TRIPHISTORY.TH_HelperName, PCSNP_TRIPHISTORY.TH_LicenseNo, PCSNP_TRIPHISTORY.TH_Address, PCSNP_TRIPHISTORY.TH_MobileNo, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_Rate, PCSNP_TRIPHISTORY.TH_Weight, PCSNP_TRIPHISTORY.TH_UOM, PCSNP_TRIPHISTORY.TH_PartyName, PCSNP_TRIPHISTORY.TH_TotTripAmt, PCSNP_TRIPHISTORY.TH_DriverTripAmt, PCSNP_TRIPHISTORY.TH_MukadamName, PCSNP_TRIPHISTORY.TH_MukadamAmt, PCSNP_TRIPHISTORY.TH_MukadamBank, PCSNP_TRIPHISTORY.TH_MukadamAccNo, PCSNP_TRIPHISTORY.TH_MukadamSettType, PCSNP_TRIPHISTORY.TH_NetBalance, PCSNP_TRIPHISTORY.TH_ChallanPaper, PCSNP_TRIPHISTORY.TH_TransportLR, PCSNP_TRIPHISTORY.TH_WeightSlip, PCSNP_TRIPHISTORY.TH_VaraiPavti, PCSNP_TRIPHISTORY.TH_ChallanRecDate, PCSNP_TRIPHISTORY.TH_ChallanPlace, PCSNP_TRIPHISTORY.TH_ChallanRecBy, PCSNP_TRIPHISTORY.TH_TSBillNo, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_THPUMPPRDETAIL.TH_FPartyId,PCSNP_THPUMPPRDETAIL.TH_FPartyName,PCSNP_THPUMPPRDETAIL.TH_FLocation as THPUMPFLocation, PCSNP_THPUMPPRDETAIL.TH_TripFRate, PCSNP_THPUMPPRDETAIL.TH_TPartyId,PCSNP_THPUMPPRDETAIL.TH_TPartyName,PCSNP_THPUMPPRDETAIL.TH_TLocation as THPUMPTLocation, PCSNP_THPUMPPRDETAIL.TH_TripTRate,PCSNP_THPUMPPRDETAIL.TH_Material,PCSNP_THPUMPPRDETAIL.TH_Shift,PCSNP_THPUMPPRDETAIL.TH_TotTrip,PCSNP_THPUMPPRDETAIL.TH_TripRemark, PCSNP_THPUMPPRDETAIL.TH_PumpId, PCSNP_THPUMPPRDETAIL.TH_PumpName, PCSNP_THPUMPPRDETAIL.TH_PumpPlace, PCSNP_THPUMPPRDETAIL.TH_FuelType, PCSNP_THPUMPPRDETAIL.TH_PumpBillNo, PCSNP_THPUMPPRDETAIL.TH_FuelDate, PCSNP_THPUMPPRDETAIL.TH_FuelAmount, PCSNP_THPUMPPRDETAIL.TH_PRName, PCSNP_THPUMPPRDETAIL.TH_PRType, PCSNP_THPUMPPRDETAIL.TH_PRDate, PCSNP_THPUMPPRDETAIL.TH_PRPlace, PCSNP_THPUMPPRDETAIL.TH_PRSett, PCSNP_THPUMPPRDETAIL.TH_PRAmount, PCSNP_THPUMPPRDETAIL.TH_PRBank, PCSNP_THPUMPPRDETAIL.TH_PRAccountNo, PCSNP_THPUMPPRDETAIL.TH_PRRemark, PCSNP_THPUMPPRDETAIL.TH_PumpPRStatus, PCSNP_THPUMPPRDETAIL.TH_Type, PCSNP_THPUMPPRDETAIL.TH_AddDate, PCSNP_THPUMPPRDETAIL.TH_ModifyDate,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_THPUMPPRDETAIL ON PCSNP_TRIPHISTORY.TH_No=PCSNP_THPUMPPRDETAIL.TH_THNo and PCSNP_TRIPHISTORY.Session=PCSNP_THPUMPPRDETAIL.TH_Session and PCSNP_TRIPHISTORY.SubFirm=PCSNP_THPUMPPRDETAIL.TH_SubFirm and PCSNP_TRIPHISTORY.Firm=PCSNP_THPUMPPRDETAIL.TH_Firm INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_VehicleProviderId = PCSNP_PARTYMASTER.PartyId where PCSNP_TRIPHISTORY.TH_VehicleProviderId between @FromVehicleProvider and @ToVehicleProvider and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                        da = new SqlDataAdapter(query, con);
                        // Provider ids are bound as text, just like the vehicle numbers.
                        da.SelectCommand.Parameters.AddWithValue("@FromVehicleProvider", fromid);
                        da.SelectCommand.Parameters.AddWithValue("@ToVehicleProvider", toid);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        rd = new ReportDocument();
                        rd.Load(@"C:\TMSOFTWAREREPORTS\" + "OTHDVEHICLEPROVIDERREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SUBFIRM", subfirm);
                        rd.SetParameterValue("HEADER", header);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else
                {
                    // Reached for any reporttype other than the two exact names, including an
                    // empty one.
                    if (string.IsNullOrEmpty(fromid) || string.IsNullOrEmpty(toid))
                    {
                        header = "ROUTE TRIP HISTORY";
                        // Same text as the no-range provider query, including the party master
                        // join; only the header and the .rpt file differ.
                        string query = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_VehPTripRate, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_LabourId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_HelperId, PCSNP_TRIPHISTORY.TH_HelperName, PCSNP_TRIPHISTORY.TH_LicenseNo, PCSNP_TRIPHISTORY.TH_Address, PCSNP_TRIPHISTORY.TH_MobileNo, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_Rate, PCSNP_TRIPHISTORY.TH_Weight, PCSNP_TRIPHISTORY.TH_UOM, PCSNP_TRIPHISTORY.TH_PartyName, PCSNP_TRIPHISTORY.TH_TotTripAmt, PCSNP_TRIPHISTORY.TH_DriverTripAmt, PCSNP_TRIPHISTORY.TH_MukadamName, PCSNP_TRIPHISTORY.TH_MukadamAmt, PCSNP_TRIPHISTORY.TH_MukadamBank, PCSNP_TRIPHISTORY.TH_MukadamAccNo, PCSNP_TRIPHISTORY.TH_MukadamSettType, PCSNP_TRIPHISTORY.TH_NetBalance, PCSNP_TRIPHISTORY.TH_ChallanPaper, PCSNP_TRIPHISTORY.TH_TransportLR, PCSNP_TRIPHISTORY.TH_WeightSlip, PCSNP_TRIPHISTORY.TH_VaraiPavti, PCSNP_TRIPHISTORY.TH_ChallanRecDate, PCSNP_TRIPHISTORY.TH_ChallanPlace, PCSNP_TRIPHISTORY.TH_ChallanRecBy, PCSNP_TRIPHISTORY.TH_TSBillNo, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_THPUMPPRDETAIL.TH_FPartyId,PCSNP_THPUMPPRDETAIL.TH_FPartyName,PCSNP_THPUMPPRDETAIL.TH_FLocation as THPUMPFLocation, PCSNP_THPUMPPRDETAIL.TH_TripFRate, PCSNP_THPUMPPRDETAIL.TH_TPartyId,PCSNP_THPUMPPRDETAIL.TH_TPartyName,PCSNP_THPUMPPRDETAIL.TH_TLocation as THPUMPTLocation, PCSNP_THPUMPPRDETAIL.TH_TripTRate,PCSNP_THPUMPPRDETAIL.TH_Material,PCSNP_THPUMPPRDETAIL.TH_Shift,PCSNP_THPUMPPRDETAIL.TH_TotTrip,PCSNP_THPUMPPRDETAIL.TH_TripRemark, PCSNP_THPUMPPRDETAIL.TH_PumpId, PCSNP_THPUMPPRDETAIL.TH_PumpName, PCSNP_THPUMPPRDETAIL.TH_PumpPlace, PCSNP_THPUMPPRDETAIL.TH_FuelType, PCSNP_THPUMPPRDETAIL.TH_PumpBillNo, PCSNP_THPUMPPRDETAIL.TH_FuelDate, PCSNP_THPUMPPRDETAIL.TH_FuelAmount, PCSNP_THPUMPPRDETAIL.TH_PRName, PCSNP_THPUMPPRDETAIL.TH_PRType, PCSNP_THPUMPPRDETAIL.TH_PRDate, PCSNP_THPUMPPRDETAIL.TH_PRPlace, PCSNP_THPUMPPRDETAIL.TH_PRSett, PCSNP_THPUMPPRDETAIL.TH_PRAmount, PCSNP_THPUMPPRDETAIL.TH_PRBank, PCSNP_THPUMPPRDETAIL.TH_PRAccountNo, PCSNP_THPUMPPRDETAIL.TH_PRRemark, PCSNP_THPUMPPRDETAIL.TH_PumpPRStatus, PCSNP_THPUMPPRDETAIL.TH_Type, PCSNP_THPUMPPRDETAIL.TH_AddDate, PCSNP_THPUMPPRDETAIL.TH_ModifyDate,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_THPUMPPRDETAIL ON PCSNP_TRIPHISTORY.TH_No=PCSNP_THPUMPPRDETAIL.TH_THNo and PCSNP_TRIPHISTORY.Session=PCSNP_THPUMPPRDETAIL.TH_Session and PCSNP_TRIPHISTORY.SubFirm=PCSNP_THPUMPPRDETAIL.TH_SubFirm and PCSNP_TRIPHISTORY.Firm=PCSNP_THPUMPPRDETAIL.TH_Firm INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_VehicleProviderId = PCSNP_PARTYMASTER.PartyId where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        rd = new ReportDocument();
                        // Both route branches bind to this layout.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\" + "OTHDVEHICLEROUTEREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SUBFIRM", subfirm);
                        rd.SetParameterValue("HEADER", header);
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        // Here the two bounds are read as location names, not ids. Example:
                        // "DEPOT" and "PLANT" give "TRIP HISTORY(ROUTE) FROM DEPOT TO PLANT".
                        header = "TRIP HISTORY(ROUTE) FROM " + fromid + " TO " + toid;
                        // Route matching uses equality on the pump detail row's from and to
                        // location, not a range and not the trip row's own TH_FLocation and
                        // TH_TLocation. A trip recorded in the reverse direction, from "PLANT" to
                        // "DEPOT", does not match.
                        string query = "SELECT PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_VehPTripRate, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_LabourId, PCSNP_TRIPHISTORY.TH_LabourName, PCSNP_TRIPHISTORY.TH_HelperId, PCSNP_TRIPHISTORY.TH_HelperName, PCSNP_TRIPHISTORY.TH_LicenseNo, PCSNP_TRIPHISTORY.TH_Address, PCSNP_TRIPHISTORY.TH_MobileNo, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_Rate, PCSNP_TRIPHISTORY.TH_Weight, PCSNP_TRIPHISTORY.TH_UOM, PCSNP_TRIPHISTORY.TH_PartyName, PCSNP_TRIPHISTORY.TH_TotTripAmt, PCSNP_TRIPHISTORY.TH_DriverTripAmt, PCSNP_TRIPHISTORY.TH_MukadamName, PCSNP_TRIPHISTORY.TH_MukadamAmt, PCSNP_TRIPHISTORY.TH_MukadamBank, PCSNP_TRIPHISTORY.TH_MukadamAccNo, PCSNP_TRIPHISTORY.TH_MukadamSettType, PCSNP_TRIPHISTORY.TH_NetBalance, PCSNP_TRIPHISTORY.TH_ChallanPaper, PCSNP_TRIPHISTORY.TH_TransportLR, PCSNP_TRIPHISTORY.TH_WeightSlip, PCSNP_TRIPHISTORY.TH_VaraiPavti, PCSNP_TRIPHISTORY.TH_ChallanRecDate, PCSNP_TRIPHISTORY.TH_ChallanPlace, PCSNP_TRIPHISTORY.TH_ChallanRecBy, PCSNP_TRIPHISTORY.TH_TSBillNo, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_THPUMPPRDETAIL.TH_FPartyId,PCSNP_THPUMPPRDETAIL.TH_FPartyName,PCSNP_THPUMPPRDETAIL.TH_FLocation as THPUMPFLocation, PCSNP_THPUMPPRDETAIL.TH_TripFRate, PCSNP_THPUMPPRDETAIL.TH_TPartyId,PCSNP_THPUMPPRDETAIL.TH_TPartyName,PCSNP_THPUMPPRDETAIL.TH_TLocation as THPUMPTLocation, PCSNP_THPUMPPRDETAIL.TH_TripTRate,PCSNP_THPUMPPRDETAIL.TH_Material,PCSNP_THPUMPPRDETAIL.TH_Shift,PCSNP_THPUMPPRDETAIL.TH_TotTrip,PCSNP_THPUMPPRDETAIL.TH_TripRemark, PCSNP_THPUMPPRDETAIL.TH_PumpId, PCSNP_THPUMPPRDETAIL.TH_PumpName, PCSNP_THPUMPPRDETAIL.TH_PumpPlace, PCSNP_THPUMPPRDETAIL.TH_FuelType, PCSNP_THPUMPPRDETAIL.TH_PumpBillNo, PCSNP_THPUMPPRDETAIL.TH_FuelDate, PCSNP_THPUMPPRDETAIL.TH_FuelAmount, PCSNP_THPUMPPRDETAIL.TH_PRName, PCSNP_THPUMPPRDETAIL.TH_PRType, PCSNP_THPUMPPRDETAIL.TH_PRDate, PCSNP_THPUMPPRDETAIL.TH_PRPlace, PCSNP_THPUMPPRDETAIL.TH_PRSett, PCSNP_THPUMPPRDETAIL.TH_PRAmount, PCSNP_THPUMPPRDETAIL.TH_PRBank, PCSNP_THPUMPPRDETAIL.TH_PRAccountNo, PCSNP_THPUMPPRDETAIL.TH_PRRemark, PCSNP_THPUMPPRDETAIL.TH_PumpPRStatus, PCSNP_THPUMPPRDETAIL.TH_Type, PCSNP_THPUMPPRDETAIL.TH_AddDate, PCSNP_THPUMPPRDETAIL.TH_ModifyDate,PCSNP_PARTYMASTER.PartyName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_THPUMPPRDETAIL ON PCSNP_TRIPHISTORY.TH_No=PCSNP_THPUMPPRDETAIL.TH_THNo and PCSNP_TRIPHISTORY.Session=PCSNP_THPUMPPRDETAIL.TH_Session and PCSNP_TRIPHISTORY.SubFirm=PCSNP_THPUMPPRDETAIL.TH_SubFirm and PCSNP_TRIPHISTORY.Firm=PCSNP_THPUMPPRDETAIL.TH_Firm INNER JOIN PCSNP_PARTYMASTER ON  PCSNP_TRIPHISTORY.TH_VehicleProviderId = PCSNP_PARTYMASTER.PartyId where PCSNP_THPUMPPRDETAIL.TH_Flocation = @FromLocation and PCSNP_THPUMPPRDETAIL.TH_TLocation = @ToLocation and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@FromLocation", fromid);
                        da.SelectCommand.Parameters.AddWithValue("@ToLocation", toid);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        rd = new ReportDocument();
                        rd.Load(@"C:\TMSOFTWAREREPORTS\" + "OTHDVEHICLEROUTEREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SUBFIRM", subfirm);
                        rd.SetParameterValue("HEADER", header);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                return;
            }
            catch (SqlException ex)
            {
                // Database errors land here first. This catch must stay before the general one,
                // because placing a catch for Exception earlier would make it unreachable, and the
                // compiler rejects that order.
                MessageBox.Show(ex.Message);
                return;
            }
            catch (Exception ex)
            {
                // Catches everything else, such as a bad date string or a missing report file or
                // parameter. The form stays open with no report in the viewer.
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                // Also runs after either catch. Closing an already closed SqlConnection does
                // nothing, so this is harmless after Fill has closed it.
                con.Close();
            }
        }
        /// <summary>
        /// Subscribed in InitializeComponent with KeyPreview set, so the form sees key presses
        /// before the viewer; the body handles no keys.
        /// </summary>
        private void OUTWARDTRIPHISTORYDETAILFORM_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Releases the report and its resources while the window closes.
        /// </summary>
        private void OUTWARDTRIPHISTORYDETAILFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (crystalReportViewer1 != null)
                {
                    // Detaches the report from the viewer first, so the viewer does not keep a
                    // reference to a document that is about to be closed.
                    crystalReportViewer1.ReportSource = null;
                }
                if (rd != null)
                {
                    // Close releases the loaded report and its data, and Dispose follows. Setting
                    // rd to null keeps a second run of this handler from closing it again.
                    rd.Close();
                    rd.Dispose();
                    rd = null;
                }
                // Forces a full collection and waits for finalizers, so native resources held by
                // unreachable report objects are released now rather than at some later
                // collection.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // A failure here is only reported; the close itself goes ahead, since the event is
                // not cancelled.
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }
        /// <summary>
        /// Standard designer disposal: components is disposed only when disposing is true, not from
        /// a finalizer, and then the base Form disposes its controls, including the viewer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the viewer docked to fill the window and wires the three event handlers. The Load
        /// subscription here is what makes the report appear, so the form must not be shown before
        /// THDDATA has set the fields. The icon comes from the form's resource file, and the window
        /// opens maximised as a fixed dialog.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OUTWARDTRIPHISTORYDETAILFORM));
            crystalReportViewer1 = new CrystalReportViewer();
            SuspendLayout();
            crystalReportViewer1.ActiveViewIndex = -1;
            crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            crystalReportViewer1.Cursor = Cursors.Default;
            crystalReportViewer1.Dock = DockStyle.Fill;
            crystalReportViewer1.Location = new Point(0, 0);
            crystalReportViewer1.Name = "crystalReportViewer1";
            crystalReportViewer1.ShowCloseButton = false;
            crystalReportViewer1.ShowLogo = false;
            crystalReportViewer1.Size = new Size(434, 341);
            crystalReportViewer1.TabIndex = 0;
            crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(434, 341);
            Controls.Add(crystalReportViewer1);
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Name = "OUTWARDTRIPHISTORYDETAILFORM";
            Text = "OUTWARD TRIP HISTORY REPORT";
            WindowState = FormWindowState.Maximized;
            FormClosing += new FormClosingEventHandler(OUTWARDTRIPHISTORYDETAILFORM_FormClosing);
            Load += new EventHandler(TRIPHISTORYDETAILFORM_Load);
            KeyDown += new KeyEventHandler(OUTWARDTRIPHISTORYDETAILFORM_KeyDown);
            ResumeLayout(false);
        }
    }
}
