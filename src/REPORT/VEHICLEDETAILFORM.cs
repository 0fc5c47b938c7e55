/*
 * Shows one of seven vehicle reports from PCSNP_VEHICLEMASTER in the Crystal Reports viewer that
 * the designer docks over the whole form. The caller first passes its filter controls to THDDATA,
 * which copies the report type, owner id, vehicle-number bounds and firm name into fields. The
 * Load handler reads those fields and picks a report kind by exact text. It builds a SELECT with
 * an optional owner filter and an optional inclusive vehicle-number range, fills a DataTable, and
 * binds it to a report file together with FIRM and HEADER parameters. THDDATA must run before the
 * form is first shown, because Load fires then. FormClosing detaches, closes and disposes the
 * report document kept in rd.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class VEHICLEDETAILFORM : Form
    {
        /// <summary>
        /// Connection handed to every adapter built in Load. The constructor creates it but nothing
        /// here opens it. SqlDataAdapter.Fill opens a closed connection itself and closes it again
        /// after reading, so the connection stays closed between calls.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Replaced by a new adapter in whichever Load branch runs. The adapter carries that
        /// branch's SELECT text and its bound parameters through to Fill.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        /// <summary>
        /// Receives the rows of the chosen query and becomes the report's data source. The report
        /// reads its fields from this table by column name, so the column list a branch selects
        /// must cover every field its report file uses.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// The document currently shown in the viewer. Only one Load branch runs per form, so it is
        /// assigned once. FormClosing closes and disposes this same object, which must therefore
        /// stay the one the viewer points at.
        /// </summary>
        ReportDocument rd;
        /// <summary>
        /// Used only in the constructor, where it supplies the connection string for con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Filled by THDDATA and null until then. fromid and toid are the lower and upper vehicle
        /// numbers of the BETWEEN range; firm becomes every report's FIRM parameter. With either
        /// bound null or empty, Load lists without a range.
        /// </summary>
        String fromid, toid, fromdate, todate, session, firm;
        /// <summary>
        /// reporttype starts as empty text, which equals none of the named report kinds, so a form
        /// shown before THDDATA runs falls through to the GPS branch. header is overwritten in
        /// every branch before it reaches the report. An empty vehownerid means no owner filter.
        /// </summary>
        string reporttype = "", header = "", sno = "", vehownerid = "";

        /// <summary>
        /// Builds the form's own connection object from the data-access helper's connection string,
        /// then lays out the viewer and wires the Load and FormClosing handlers.
        /// </summary>
        public VEHICLEDETAILFORM()
        {
            // Runs before dlac.SqlCon is read on the next line. con is then a separate
            // SqlConnection built from the same connection string, not the helper's own object, so
            // closing con leaves dlac.SqlCon as it was.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            // Runs after con exists, so the Load handler wired here can always find a connection
            // to give its adapters.
            InitializeComponent();
        }

        /// <summary>
        /// Copies the caller's filter into fields for Load to read. It reads the controls' text at
        /// call time, so later edits to those boxes do not change the report. It must be called
        /// before the form is shown, or Load runs with the defaults and produces the unfiltered GPS
        /// report.
        /// </summary>
        public void THDDATA(ComboBox cmbreporttype, TextBox txtVOwner, TextBox frmcode, TextBox tocode, String frmdt, String todt, String ssn, String fm)
        {
            // Load tests this with case-sensitive Equals against fixed names. A combo text of
            // "all" or "ALL " with a trailing space matches none of them and ends in the final GPS
            // branch, not the ALL report.
            reporttype = cmbreporttype.Text;
            // Only the owner id is trimmed. A box holding only spaces becomes empty here and so
            // gives no owner filter, while the trimmed id is what gets compared to VEHICLEOWNERID.
            vehownerid = txtVOwner.Text.Trim();
            // Taken untrimmed. A code box holding a single space is not empty, so Load takes the
            // range branch with " " as the lower bound and puts it into the header text as typed.
            fromid = frmcode.Text;
            // Upper bound of the vehicle-number range, kept untrimmed like the lower bound. Load
            // uses the range only when both this and fromid are non-empty.
            toid = tocode.Text;
            fromdate = frmdt;
            todate = todt;
            session = ssn;
            // Passed unchanged to every report as the FIRM parameter, whichever branch runs.
            firm = fm;
        }

        /// <summary>
        /// Runs once when the form is first shown. It chooses a report kind from reporttype, picks
        /// one of four query texts (with or without an owner filter, with or without a range),
        /// fills dt and binds a new ReportDocument to the viewer. Every branch repeats the same
        /// sequence: adapter, parameters, fill, load layout, data source, FIRM, HEADER, viewer.
        /// </summary>
        private void VEHICLEDETAILFORM_Load(object sender, EventArgs e)
        {
            // Any failure inside ends in a message box. This covers the database, a missing report
            // file or a parameter name the layout lacks. The viewer then keeps whatever
            // ReportSource it had, none on first load, and the finally block still runs.
            try
            {
                // Kinds are tested in this order: ALL, REGISTRATION DATE, INSURANCE DATE,
                // POLLUTION DATE, ROADTAX DATE, FITNESS DATE. Any other text, including empty or
                // differently cased text, reaches the last else and gets the GPS report.
                if (reporttype.Equals("ALL"))
                {
                    // The range applies only when both bounds are present. With from MH01 and to
                    // left empty, this test is true, so every vehicle (or every vehicle of the
                    // owner) is listed rather than everything from MH01 upward.
                    if ((string.IsNullOrEmpty(fromid)) || (string.IsNullOrEmpty(toid)))
                    {
                        // Fixed title for the unranged case. The ranged case below builds its
                        // title from the two codes instead.
                        header = "VEHICLE DETAIL REPORT";
                        // Replaced by exactly one of the two texts below; they share the column
                        // list and differ only in the WHERE clause.
                        string selectQuery = "";
                        // vehownerid was trimmed in THDDATA, so an empty box and a box of spaces
                        // both take the unfiltered text.
                        if (string.IsNullOrEmpty(vehownerid))
                        {
                            // Widest column set in this form. It covers registration, insurance,
                            // pollution, road tax, fitness, permit and GPS columns plus status.
                            // There is no WHERE and no ORDER BY, so every row of the table comes
                            // back in the order the server returns unless the layout sorts.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKFRD, " + 
                                        "PCSNP_VEHICLEMASTER.FITNESSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.FITNESSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.GPSNAME, " + 
                                        "PCSNP_VEHICLEMASTER.GPSID, " + 
                                        "PCSNP_VEHICLEMASTER.GPSPWD, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER";
                        }
                        else
                        {
                            // Same columns as the text above, restricted to a single owner by
                            // equality on VEHICLEOWNERID. An id that matches no row gives an empty
                            // table, and the report then shows its headings with no detail lines.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKFRD, " + 
                                        "PCSNP_VEHICLEMASTER.FITNESSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.FITNESSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.GPSNAME, " + 
                                        "PCSNP_VEHICLEMASTER.GPSID, " + 
                                        "PCSNP_VEHICLEMASTER.GPSPWD, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER " +
                                        "where PCSNP_VEHICLEMASTER.VEHICLEOWNERID=@VEHICLEOWNERID";
                        }
                        // Builds the select command on con. con is closed here, so Fill will open
                        // it for the read and close it again before returning.
                        da = new SqlDataAdapter(selectQuery, con);
                        // Bound whichever of the two texts was chosen. AddWithValue infers the
                        // type from the .NET string, so the id is sent as an nvarchar value and
                        // compared with VEHICLEOWNERID under the server's conversion rules.
                        da.SelectCommand.Parameters.AddWithValue("@VEHICLEOWNERID", vehownerid);
                        // A fresh table, so the columns come only from this query's result set.
                        dt = new DataTable();
                        // Fill creates one DataTable column per selected column and one row per
                        // record. An empty result still yields the columns with zero rows, so the
                        // report can bind either way.
                        da.Fill(dt);
                        // A new document for this branch; rd then holds the only reference
                        // FormClosing will release.
                        rd = new ReportDocument();
                        // Loads the layout from a fixed file on the local disk. If the file is
                        // absent, Load throws, and the generic catch shows its message instead of
                        // a report.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\VEHICLEDETAILREPORT.rpt");
                        // Must follow Fill, since the document takes the rows that dt holds at
                        // this moment; rows added to dt later would not be part of this binding.
                        rd.SetDataSource(dt);
                        // Both parameter names must match the parameter fields the layout file
                        // declares. Both are given values before the viewer receives the document.
                        rd.SetParameterValue("FIRM", firm);
                        // Supplies the title built above, which is the only thing telling the
                        // unranged and ranged ALL reports apart, since both use the same layout
                        // file.
                        rd.SetParameterValue("HEADER", header);
                        // Hands the finished document to the viewer, which renders it. The same
                        // object stays in rd for FormClosing.
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        // The codes go into the title exactly as typed. With from MH01 and to MH05
                        // this reads VEHICLE DETAIL FROM MH01 TO MH05.
                        header = "VEHICLE DETAIL FROM " + fromid + " TO " + toid;
                        string selectQuery = "";
                        if (string.IsNullOrEmpty(vehownerid))
                        {
                            // BETWEEN includes both ends, and the bounds are sent as strings. With
                            // a text column the comparison runs character by character: from MH01
                            // to MH05 includes MH03AB and MH05 itself, but not MH05AB, which sorts
                            // after MH05. A lower bound that sorts after the upper bound matches
                            // nothing.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKFRD, " + 
                                        "PCSNP_VEHICLEMASTER.FITNESSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.FITNESSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.GPSNAME, " + 
                                        "PCSNP_VEHICLEMASTER.GPSID, " + 
                                        "PCSNP_VEHICLEMASTER.GPSPWD, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER " + 
                                        "where PCSNP_VEHICLEMASTER.VEHICLENO " + 
                                        "between @FromVehicleNo and @ToVehicleNo";
                        }
                        else
                        {
                            // Both conditions must hold: the vehicle belongs to the given owner
                            // and its number lies inside the inclusive range. An owner with no
                            // vehicles in the range gives an empty report.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKFRD, " + 
                                        "PCSNP_VEHICLEMASTER.FITNESSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.FITNESSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.GPSNAME, " + 
                                        "PCSNP_VEHICLEMASTER.GPSID, " + 
                                        "PCSNP_VEHICLEMASTER.GPSPWD, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER " + 
                                        "where PCSNP_VEHICLEMASTER.VEHICLEOWNERID = @VEHICLEOWNERID and PCSNP_VEHICLEMASTER.VEHICLENO " + 
                                        "between @FromVehicleNo and @ToVehicleNo";
                        }
                        // Same setup as the unranged branch, plus the two range bounds below.
                        da = new SqlDataAdapter(selectQuery, con);
                        da.SelectCommand.Parameters.AddWithValue("@VEHICLEOWNERID", vehownerid); 
                        // Sent as an nvarchar string, like the upper bound. From MH05 with to MH01
                        // therefore returns no rows rather than an error.
                        da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromid);
                        da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", toid);
                        dt = new DataTable();
                        // Runs the ranged query; the connection opens and closes inside this call.
                        da.Fill(dt);
                        rd = new ReportDocument();
                        // Same layout file as the unranged ALL branch. The column list is also
                        // identical, so the layout sees the same field names in both cases.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\VEHICLEDETAILREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        // Carries the ranged title built above into the report.
                        rd.SetParameterValue("HEADER", header);
                        // The ranged document replaces nothing, since only this one branch runs
                        // for the form.
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else if (reporttype.Equals("REGISTRATION DATE"))
                {
                    // Same both-bounds test as in ALL. Each of the named kinds below repeats this
                    // unranged/ranged split, with its own header text and layout file.
                    if ((string.IsNullOrEmpty(fromid)) || (string.IsNullOrEmpty(toid)))
                    {
                        // Fixed title for the unranged registration report.
                        header = "VEHICLE REGISTRATION DETAIL REPORT";
                        string selectQuery = "";
                        // Chooses between the whole table and one owner's vehicles; the trimmed
                        // empty id means the whole table.
                        if (string.IsNullOrEmpty(vehownerid))
                        {
                            // Narrower column set shared by the registration, insurance, pollution
                            // and road tax branches. It leaves out the fitness columns CHKFRD,
                            // FITNESSREGDATE and FITNESSVALID and all GPS columns, so the
                            // registration layout can rely only on the names listed here.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER";
                        }
                        else
                        {
                            // Same columns as above, limited by equality on VEHICLEOWNERID to a
                            // single owner.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER " + 
                                        "where PCSNP_VEHICLEMASTER.VEHICLEOWNERID = @VEHICLEOWNERID";
                        }
                        // con is still closed here; Fill below opens and closes it.
                        da = new SqlDataAdapter(selectQuery, con);
                        // Typed as nvarchar by AddWithValue, as in the other branches.
                        da.SelectCommand.Parameters.AddWithValue("@VEHICLEOWNERID", vehownerid); 
                        dt = new DataTable();
                        // Rows come back unsorted and unfiltered by any date; the registration
                        // date columns are only read, not tested.
                        da.Fill(dt);
                        rd = new ReportDocument();
                        // Registration layout. The column list it binds to is the same one the
                        // insurance, pollution and road tax reports receive.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\VEHICLEREGISTRATIONREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        // Passes the fixed registration title.
                        rd.SetParameterValue("HEADER", header);
                        // Hands the filled document to the viewer for display.
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        // Ranged title. With from MH01 and to MH05 it reads VEHICLE REGISTRATION
                        // DETAIL FROM MH01 TO MH05.
                        header = "VEHICLE REGISTRATION DETAIL FROM " + fromid + " TO " + toid;
                        string selectQuery = "";
                        if (string.IsNullOrEmpty(vehownerid))
                        {
                            // Rows are chosen by vehicle number only, inclusive at both ends. The
                            // report kind changes the layout and title, not which rows are
                            // returned.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER " + 
                                        "where PCSNP_VEHICLEMASTER.VEHICLENO " + 
                                        "between @FromVehicleNo and @ToVehicleNo";
                        }
                        else
                        {
                            // Owner and range together: a row appears only if VEHICLEOWNERID
                            // equals the owner id and VEHICLENO lies between the bounds.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER " + 
                                        "where PCSNP_VEHICLEMASTER.VEHICLEOWNERID = @VEHICLEOWNERID and PCSNP_VEHICLEMASTER.VEHICLENO " + 
                                        "between @FromVehicleNo and @ToVehicleNo";
                        }
                        // Ranged adapter setup, identical in shape to the ALL branch.
                        da = new SqlDataAdapter(selectQuery, con);
                        da.SelectCommand.Parameters.AddWithValue("@VEHICLEOWNERID", vehownerid); 
                        // Lower bound, inclusive and compared as text.
                        da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromid);
                        // Upper bound, inclusive.
                        da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", toid);
                        dt = new DataTable();
                        // An empty result leaves dt with its columns and no rows, which still
                        // binds.
                        da.Fill(dt);
                        rd = new ReportDocument();
                        // Same registration layout as the unranged case.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\VEHICLEREGISTRATIONREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("HEADER", header);
                        // The viewer shows the ranged registration report.
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else if (reporttype.Equals("INSURANCE DATE"))
                {
                    // Same both-bounds test: one missing code means the insurance report covers
                    // all vehicles or all of one owner's vehicles.
                    if ((string.IsNullOrEmpty(fromid)) || (string.IsNullOrEmpty(toid)))
                    {
                        // Fixed title for the unranged insurance report.
                        header = "VEHICLE INSURANCE DETAIL REPORT";
                        string selectQuery = "";
                        if (string.IsNullOrEmpty(vehownerid))
                        {
                            // Identical to the registration column list, with no fitness or GPS
                            // columns. The insurance layout must draw only on these names,
                            // including INSREGDATE and INSVALID.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER";
                        }
                        else
                        {
                            // Owner-filtered form of the insurance query.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER " + 
                                        "where PCSNP_VEHICLEMASTER.VEHICLEOWNERID = @VEHICLEOWNERID";
                        }
                        // Fill opens and closes con around the read.
                        da = new SqlDataAdapter(selectQuery, con);
                        // Bound for both query texts; the value is the trimmed owner id, possibly
                        // empty.
                        da.SelectCommand.Parameters.AddWithValue("@VEHICLEOWNERID", vehownerid); 
                        dt = new DataTable();
                        // No date test is applied, so every matching vehicle appears whatever its
                        // insurance dates.
                        da.Fill(dt);
                        rd = new ReportDocument();
                        // Insurance layout, loaded from the fixed local folder. A missing file
                        // ends in the generic catch.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\VEHICLEINSURANCEREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        // Passes the unranged insurance title.
                        rd.SetParameterValue("HEADER", header);
                        // Hands the insurance document to the viewer.
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        // Ranged title. From MH01 to MH05 gives VEHICLE INSURANCE DETAIL FROM MH01
                        // TO MH05.
                        header = "VEHICLE INSURANCE DETAIL FROM " + fromid + " TO " + toid;
                        string selectQuery = "";
                        if (string.IsNullOrEmpty(vehownerid))
                        {
                            // Inclusive text range on VEHICLENO with no owner condition.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER " + 
                                        "where PCSNP_VEHICLEMASTER.VEHICLENO " + 
                                        "between @FromVehicleNo and @ToVehicleNo";
                        }
                        else
                        {
                            // Owner equality plus the inclusive vehicle-number range.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER " + 
                                        "where PCSNP_VEHICLEMASTER.VEHICLEOWNERID = @VEHICLEOWNERID and PCSNP_VEHICLEMASTER.VEHICLENO " + 
                                        "between @FromVehicleNo and @ToVehicleNo";
                        }
                        // Ranged adapter setup for the insurance report.
                        da = new SqlDataAdapter(selectQuery, con);
                        da.SelectCommand.Parameters.AddWithValue("@VEHICLEOWNERID", vehownerid); 
                        // Lower bound sent as nvarchar text.
                        da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromid);
                        // Upper bound sent as nvarchar text.
                        da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", toid);
                        dt = new DataTable();
                        da.Fill(dt);
                        rd = new ReportDocument();
                        // Same insurance layout as the unranged case.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\VEHICLEINSURANCEREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("HEADER", header);
                        // The viewer shows the ranged insurance report.
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else if (reporttype.Equals("POLLUTION DATE"))
                {
                    // Same both-bounds test, applied to the pollution report.
                    if ((string.IsNullOrEmpty(fromid)) || (string.IsNullOrEmpty(toid)))
                    {
                        // Fixed title for the unranged pollution report.
                        header = "VEHICLE POLLUTION DETAIL REPORT";
                        string selectQuery = "";
                        if (string.IsNullOrEmpty(vehownerid))
                        {
                            // Shared column set without fitness or GPS columns. The pollution
                            // layout reads POLLUTIONREGDATE and POLLUTIONVALID from it by name.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER";
                        }
                        else
                        {
                            // Owner-only filter. The WHERE uses no spaces around the equals sign,
                            // which SQL reads the same as the spaced form in other branches.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER " +
                                        "where PCSNP_VEHICLEMASTER.VEHICLEOWNERID=@VEHICLEOWNERID";
                        }
                        // Fill opens and closes con around the read.
                        da = new SqlDataAdapter(selectQuery, con);
                        // Trimmed owner id, sent as nvarchar.
                        da.SelectCommand.Parameters.AddWithValue("@VEHICLEOWNERID", vehownerid); 
                        dt = new DataTable();
                        // No pollution-date condition, so the whole owner set or the whole table
                        // comes back.
                        da.Fill(dt);
                        rd = new ReportDocument();
                        // Pollution layout from the fixed local folder.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\VEHICLEPOLLUTIONREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        // Passes the unranged pollution title.
                        rd.SetParameterValue("HEADER", header);
                        // Hands the pollution document to the viewer.
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        // Ranged title, built from the untrimmed codes.
                        header = "VEHICLE POLLUTION DETAIL FROM " + fromid + " TO " + toid;
                        string selectQuery = "";
                        if (string.IsNullOrEmpty(vehownerid))
                        {
                            // Inclusive text range on vehicle number, with no owner condition.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER " + 
                                        "where PCSNP_VEHICLEMASTER.VEHICLENO " + 
                                        "between @FromVehicleNo and @ToVehicleNo";
                        }
                        else
                        {
                            // Owner equality and inclusive range combined.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER " +
                                        "where PCSNP_VEHICLEMASTER.VEHICLEOWNERID=@VEHICLEOWNERID and PCSNP_VEHICLEMASTER.VEHICLENO " + 
                                        "between @FromVehicleNo and @ToVehicleNo";
                        }
                        // Ranged adapter setup for the pollution report.
                        da = new SqlDataAdapter(selectQuery, con);
                        da.SelectCommand.Parameters.AddWithValue("@VEHICLEOWNERID", vehownerid); 
                        // Lower bound of the inclusive range.
                        da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromid);
                        // Upper bound of the inclusive range.
                        da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", toid);
                        dt = new DataTable();
                        da.Fill(dt);
                        rd = new ReportDocument();
                        // Same pollution layout as the unranged case.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\VEHICLEPOLLUTIONREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("HEADER", header);
                        // The viewer shows the ranged pollution report.
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else if (reporttype.Equals("ROADTAX DATE"))
                {
                    // Same both-bounds test, applied to the road tax report.
                    if ((string.IsNullOrEmpty(fromid)) || (string.IsNullOrEmpty(toid)))
                    {
                        // Title text reads ROAD TAX with a space, while the report type it is
                        // chosen by is written ROADTAX.
                        header = "VEHICLE ROAD TAX DETAIL REPORT";
                        string selectQuery = "";
                        if (string.IsNullOrEmpty(vehownerid))
                        {
                            // Shared column set without fitness or GPS columns. The road tax
                            // layout draws on ROADTAXREGDATE and ROADTAXVALID from it.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER";
                        }
                        else
                        {
                            // Owner-only form of the road tax query.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER " +
                                        "where PCSNP_VEHICLEMASTER.VEHICLEOWNERID=@VEHICLEOWNERID";
                        }
                        // Fill opens and closes con around the read.
                        da = new SqlDataAdapter(selectQuery, con);
                        // Trimmed owner id, sent as nvarchar.
                        da.SelectCommand.Parameters.AddWithValue("@VEHICLEOWNERID", vehownerid); 
                        dt = new DataTable();
                        // No road-tax-date condition is applied to the rows.
                        da.Fill(dt);
                        rd = new ReportDocument();
                        // Road tax layout from the fixed local folder.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\VEHICLEROADTAXREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        // Passes the unranged road tax title.
                        rd.SetParameterValue("HEADER", header);
                        // Hands the road tax document to the viewer.
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        // Ranged title. From MH01 to MH05 gives VEHICLE ROAD TAX DETAIL FROM MH01
                        // TO MH05.
                        header = "VEHICLE ROAD TAX DETAIL FROM " + fromid + " TO " + toid;
                        string selectQuery = "";
                        if (string.IsNullOrEmpty(vehownerid))
                        {
                            // Inclusive text range on vehicle number, with no owner condition.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER " + 
                                        "where PCSNP_VEHICLEMASTER.VEHICLENO " + 
                                        "between @FromVehicleNo and @ToVehicleNo";
                        }
                        else
                        {
                            // Owner equality and inclusive range combined.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER " +
                                        "where PCSNP_VEHICLEMASTER.VEHICLEOWNERID=@VEHICLEOWNERID and PCSNP_VEHICLEMASTER.VEHICLENO " + 
                                        "between @FromVehicleNo and @ToVehicleNo";
                        }
                        // Ranged adapter setup for the road tax report.
                        da = new SqlDataAdapter(selectQuery, con);
                        da.SelectCommand.Parameters.AddWithValue("@VEHICLEOWNERID", vehownerid); 
                        // Lower bound sent as text.
                        da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromid);
                        // Upper bound sent as text.
                        da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", toid);
                        dt = new DataTable();
                        da.Fill(dt);
                        rd = new ReportDocument();
                        // Same road tax layout as the unranged case.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\VEHICLEROADTAXREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("HEADER", header);
                        // The viewer shows the ranged road tax report.
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else if (reporttype.Equals("FITNESS DATE"))
                {
                    // Same both-bounds test, applied to the fitness report.
                    if ((string.IsNullOrEmpty(fromid)) || (string.IsNullOrEmpty(toid)))
                    {
                        // Fixed title for the unranged fitness report.
                        header = "VEHICLE FITNESS DETAIL REPORT";
                        string selectQuery = "";
                        if (string.IsNullOrEmpty(vehownerid))
                        {
                            // The shared set plus the three fitness columns CHKFRD, FITNESSREGDATE
                            // and FITNESSVALID, still without GPS columns. The fitness layout
                            // depends on those three names, which the four preceding report kinds
                            // do not select.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKFRD, " + 
                                        "PCSNP_VEHICLEMASTER.FITNESSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.FITNESSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER";
                        }
                        else
                        {
                            // Owner-only form of the fitness query, with the same widened column
                            // list.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKFRD, " + 
                                        "PCSNP_VEHICLEMASTER.FITNESSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.FITNESSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER " +
                                        "where PCSNP_VEHICLEMASTER.VEHICLEOWNERID=@VEHICLEOWNERID";
                        }
                        // Fill opens and closes con around the read.
                        da = new SqlDataAdapter(selectQuery, con);
                        // Trimmed owner id, sent as nvarchar.
                        da.SelectCommand.Parameters.AddWithValue("@VEHICLEOWNERID", vehownerid); 
                        dt = new DataTable();
                        // All matching vehicles appear, whatever their fitness dates.
                        da.Fill(dt);
                        rd = new ReportDocument();
                        // Fitness layout from the fixed local folder.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\VEHICLEFITNESSREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        // Passes the unranged fitness title.
                        rd.SetParameterValue("HEADER", header);
                        // Hands the fitness document to the viewer.
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        // Ranged title built from the untrimmed codes.
                        header = "VEHICLE FITNESS DETAIL FROM " + fromid + " TO " + toid;
                        string selectQuery = "";
                        if (string.IsNullOrEmpty(vehownerid))
                        {
                            // Inclusive text range on vehicle number with the fitness column set
                            // and no owner condition.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKFRD, " + 
                                        "PCSNP_VEHICLEMASTER.FITNESSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.FITNESSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER " + 
                                        "where PCSNP_VEHICLEMASTER.VEHICLENO " + 
                                        "between @FromVehicleNo and @ToVehicleNo";
                        }
                        else
                        {
                            // Owner equality and inclusive range, with the fitness column set.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.CHKVRD, " + 
                                        "PCSNP_VEHICLEMASTER.VRDATE, " + 
                                        "PCSNP_VEHICLEMASTER.RVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKIRD, " + 
                                        "PCSNP_VEHICLEMASTER.INSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.INSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPRD, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.POLLUTIONVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKRTRD, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.ROADTAXVALID, " + 
                                        "PCSNP_VEHICLEMASTER.CHKFRD, " + 
                                        "PCSNP_VEHICLEMASTER.FITNESSREGDATE, " + 
                                        "PCSNP_VEHICLEMASTER.FITNESSVALID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHPERMITSUBTYPE, " + 
                                        "PCSNP_VEHICLEMASTER.CHKPVD, " + 
                                        "PCSNP_VEHICLEMASTER.PERMITDATE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER " +
                                        "where PCSNP_VEHICLEMASTER.VEHICLEOWNERID=@VEHICLEOWNERID and PCSNP_VEHICLEMASTER.VEHICLENO " + 
                                        "between @FromVehicleNo and @ToVehicleNo";
                        }
                        // Ranged adapter setup for the fitness report.
                        da = new SqlDataAdapter(selectQuery, con);
                        da.SelectCommand.Parameters.AddWithValue("@VEHICLEOWNERID", vehownerid); 
                        // Lower bound of the inclusive range.
                        da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromid);
                        // Upper bound of the inclusive range.
                        da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", toid);
                        dt = new DataTable();
                        da.Fill(dt);
                        rd = new ReportDocument();
                        // Same fitness layout as the unranged case.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\VEHICLEFITNESSREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("HEADER", header);
                        // The viewer shows the ranged fitness report.
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                // GPS DETAIL REPORT
                else
                {
                    // Reached for the GPS text and for any report type the earlier tests did not
                    // match, including empty text. The same both-bounds test then decides between
                    // ranged and unranged.
                    if ((string.IsNullOrEmpty(fromid)) || (string.IsNullOrEmpty(toid)))
                    {
                        // Fixed title for the unranged GPS report.
                        header = "VEHICLE GPS DETAIL REPORT";
                        string selectQuery = "";
                        if (string.IsNullOrEmpty(vehownerid))
                        {
                            // Smallest column set in this form: identity, type, owner, contact,
                            // the three GPS columns and status. The GPS layout can use only these
                            // nine names.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.GPSNAME, " + 
                                        "PCSNP_VEHICLEMASTER.GPSID, " + 
                                        "PCSNP_VEHICLEMASTER.GPSPWD, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER";
                        }
                        else
                        {
                            // Owner-only form of the GPS query with the same nine columns.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.GPSNAME, " + 
                                        "PCSNP_VEHICLEMASTER.GPSID, " + 
                                        "PCSNP_VEHICLEMASTER.GPSPWD, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER " +
                                        "where PCSNP_VEHICLEMASTER.VEHICLEOWNERID=@VEHICLEOWNERID";
                        }
                        // Fill opens and closes con around the read.
                        da = new SqlDataAdapter(selectQuery, con);
                        // Trimmed owner id, sent as nvarchar.
                        da.SelectCommand.Parameters.AddWithValue("@VEHICLEOWNERID", vehownerid); 
                        dt = new DataTable();
                        // Returns the owner's vehicles, or every vehicle, with their GPS columns.
                        da.Fill(dt);
                        rd = new ReportDocument();
                        // GPS layout from the fixed local folder.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\VEHICLEGPSREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        // Passes the unranged GPS title.
                        rd.SetParameterValue("HEADER", header);
                        // Hands the GPS document to the viewer.
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        // Ranged title. From MH01 to MH05 gives VEHICLE GPS DETAIL FROM MH01 TO
                        // MH05.
                        header = "VEHICLE GPS DETAIL FROM " + fromid + " TO " + toid;
                        string selectQuery = "";
                        if (string.IsNullOrEmpty(vehownerid))
                        {
                            // Inclusive text range on vehicle number with the nine GPS-report
                            // columns.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.GPSNAME, " + 
                                        "PCSNP_VEHICLEMASTER.GPSID, " + 
                                        "PCSNP_VEHICLEMASTER.GPSPWD, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER " + 
                                        "where PCSNP_VEHICLEMASTER.VEHICLENO " + 
                                        "between @FromVehicleNo and @ToVehicleNo";
                        }
                        else
                        {
                            // Owner equality and inclusive range with the nine GPS-report columns.
                            selectQuery = "SELECT " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEID, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLENO, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLETYPE, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLEOWNER, " + 
                                        "PCSNP_VEHICLEMASTER.VOCONTACT, " + 
                                        "PCSNP_VEHICLEMASTER.GPSNAME, " + 
                                        "PCSNP_VEHICLEMASTER.GPSID, " + 
                                        "PCSNP_VEHICLEMASTER.GPSPWD, " + 
                                        "PCSNP_VEHICLEMASTER.VEHICLESTATUS " + 
                                        "FROM PCSNP_VEHICLEMASTER " +
                                        "where PCSNP_VEHICLEMASTER.VEHICLEOWNERID=@VEHICLEOWNERID and PCSNP_VEHICLEMASTER.VEHICLENO " + 
                                        "between @FromVehicleNo and @ToVehicleNo";
                        }
                        // Ranged adapter setup for the GPS report.
                        da = new SqlDataAdapter(selectQuery, con);
                        da.SelectCommand.Parameters.AddWithValue("@VEHICLEOWNERID", vehownerid); 
                        // Lower bound of the inclusive range.
                        da.SelectCommand.Parameters.AddWithValue("@FromVehicleNo", fromid);
                        // Upper bound of the inclusive range.
                        da.SelectCommand.Parameters.AddWithValue("@ToVehicleNo", toid);
                        dt = new DataTable();
                        da.Fill(dt);
                        rd = new ReportDocument();
                        // Same GPS layout as the unranged case.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\VEHICLEGPSREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("HEADER", header);
                        // The viewer shows the ranged GPS report.
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
            }
            catch (SqlException sqle)
            {
                // This handler must come before the general one. A catch for a derived type placed
                // after a catch for its base does not compile. Only the message text is shown, and
                // the form stays open with no report loaded.
                MessageBox.Show(sqle.Message);
            }
            catch (Exception ex)
            {
                // Catches everything else, such as a missing layout file or a parameter name the
                // layout lacks. The message is shown and the form stays open.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill closes a connection it opened itself, so con is normally closed already.
                // Calling Close on a closed SqlConnection does nothing, so this is harmless on
                // every path, including after an exception.
                con.Close();
            }
        }

        /// <summary>
        /// Releases the report when the form closes. It first unhooks the document from the viewer,
        /// then closes and disposes it, then forces a collection. The order matters: the viewer
        /// stops pointing at the document before the document is closed.
        /// </summary>
        private void VEHICLEDETAILFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The viewer is normally present, since InitializeComponent created it; the test
                // only guards against it being gone.
                if (crystalReportViewer1 != null)
                {
                    // Detaching first means the viewer no longer holds the document when it is
                    // closed and disposed below.
                    crystalReportViewer1.ReportSource = null;
                }

                // rd stays null if Load failed before creating a document, or if this handler
                // already ran once and cleared it.
                if (rd != null)
                {
                    // Close releases the loaded layout before Dispose frees the document's other
                    // resources.
                    rd.Close();
                    rd.Dispose();
                    // Clearing the field keeps a second run of this handler from closing the same
                    // document again.
                    rd = null;
                }

                // Force garbage collection to release file locks
                GC.Collect();
                // Blocks until the finalizers queued by the collection above have finished, so
                // their releases complete before the handler returns.
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // e.Cancel is never set, so the form still closes after this message even though
                // the cleanup failed.
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }
    }
}
