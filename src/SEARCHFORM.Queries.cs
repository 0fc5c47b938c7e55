/*
 * Runs the lookup query behind the search form's result grid and returns its rows as a DataTable.
 * The query is picked by matching the form's helptext against fixed caption strings. Each branch
 * ANDs fixed filters with an OR group of substring LIKE tests on the trimmed text of
 * txtSearchTerm. The fixed filters are a status, a document type, and often session, sub-firm and
 * firm values read from form fields. Every branch then rebuilds the shared cmd, da and dt fields
 * on con and fills dt. An empty search box makes the OR group true, so the grid then lists every
 * row the fixed filters allow.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class SEARCHFORM : Form
    {
        /// <summary>
        /// Tests helptext against the captions from top to bottom, and the first branch that
        /// matches builds, runs and returns its query. The == comparisons are ordinal and
        /// case-sensitive, so a caption that differs by case, a space or a bracket reaches no
        /// branch and falls through to the null at the end. Every branch replaces cmd, da and dt
        /// with new objects, so after a call those fields describe the last lookup that ran. No
        /// branch catches exceptions, so SQL or conversion errors reach the caller.
        /// </summary>
        private DataTable PopulateDataGridView()
        {

            // Every caption in this list gets the same active-vehicle query, so a new vehicle
            // picker only needs its exact caption added here. Removing a caption sends that picker
            // to the null return.
            if (helptext == "TH Vehicle Profile" || helptext == "TH Vehicle Profile(Other)" || helptext == "Inward TH Vehicle Profile" || helptext == "Billing Vehicle Profile(One)" || helptext == "Billing Vehicle Profile(Two)" || helptext == "Billing Vehicle CTB Profile" || helptext == "OTHD From Trip Profile(VEHICLE)" || helptext == "OTHD To Trip Profile(VEHICLE)" || helptext == "THD From Trip Profile(VEHICLE)" || helptext == "THD To Trip Profile(VEHICLE)" || helptext == "VD From Vehicle Profile" || helptext == "VD To Vehicle Profile" || helptext == "THS From Trip Profile Vehicle" || helptext == "THS From(Two) Trip Profile Vehicle" || helptext == "THS From(Three) Trip Profile Vehicle" || helptext == "THS From(Four) Trip Profile Vehicle" || helptext == "THS From(Five) Trip Profile Vehicle" || helptext == "THS To Trip Profile Vehicle" || helptext == "THS To(Two) Trip Profile Vehicle" || helptext == "THS To(Three) Trip Profile Vehicle" || helptext == "THS To(Four) Trip Profile Vehicle" || helptext == "THS From Trip Profile Vehicle(Other)" || helptext == "THS To Trip Profile Vehicle(Other)"|| helptext == "OTHS From Trip Profile Vehicle" || helptext == "OTHS To Trip Profile Vehicle" || helptext == "ITHS From Trip Profile Vehicle" || helptext == "ITHS To Trip Profile Vehicle" || helptext == "Maintenance Vehicle No. Profile(One)" || helptext == "Maintenance Vehicle No. Profile(Two)" || helptext == "PE Vehicle Profile" || helptext == "Issue Vehicle Profile" || helptext == "Issue Purchase From Profile Vehicle" || helptext == "Issue Purchase To Profile Vehicle")
            {
                // The grid takes its column headers from these aliases, so VOCONTACT shows up as
                // MOBILENO. Any code that reads the chosen row by column name has to use the
                // alias.
                string sql = "SELECT VEHICLENO, VEHICLEOWNER, VOCONTACT as MOBILENO,VEHICLETYPE FROM PCSNP_VEHICLEMASTER";
                //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                sql += " WHERE VEHICLESTATUS=@VEHICLESTATUS and (VEHICLENO LIKE '%' + @SearchTerm + '%'";
                // The contact number is displayed but is not one of the searched columns. Typing a
                // phone number only finds a vehicle if that text also appears in its number, owner
                // or type.
                sql += " OR VEHICLEOWNER LIKE '%' + @SearchTerm + '%'";
                // The search term sits between two % wildcards, so it matches anywhere in the
                // value. A % or _ typed by the user also acts as a LIKE wildcard, because the
                // parameter becomes part of the pattern.
                sql += " OR VEHICLETYPE LIKE '%' + @SearchTerm + '%'";
                // The @SearchTerm = '' test makes the whole OR group true for a blank box, so all
                // active vehicles are listed. Without it, rows whose searched columns are all NULL
                // would drop out, because NULL LIKE '%%' is not true. Sorting by VEHICLEID works
                // here even though that column is not selected, because this query has no GROUP
                // BY.
                sql += " OR @SearchTerm = '') ORDER BY VEHICLEID";

                // The command is bound to con, the shared SqlConnection field. Whatever state con
                // is in when this runs applies to every branch.
                cmd = new SqlCommand(sql, con);
                // Only rows whose status equals exactly 'Active' pass. Vehicles with any other
                // status text, or a NULL status, are left out of every vehicle picker in this
                // list.
                cmd.Parameters.AddWithValue("@VEHICLESTATUS", "Active");
                // Trimming turns a box holding only spaces into an empty string. That hits the
                // @SearchTerm = '' case and lists everything, instead of searching for literal
                // spaces.
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                // SqlDataAdapter.Fill opens con if it is closed and closes it again afterwards,
                // and it leaves an already open connection open. That is why no branch opens or
                // closes con itself.
                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                // Fill adds one DataTable row for each result row, with columns named by the
                // SELECT aliases. When nothing matches, the table keeps its columns and has zero
                // rows; it is not null.
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "VO From Vehicle Profile")
            {
                // Lists vehicle owners rather than vehicles. The owner id, name and contact are
                // read from the vehicle master itself, not from a separate owner table.
                string sql = "SELECT VEHICLEOWNERID, VEHICLEOWNER, VOCONTACT as MOBILENO FROM PCSNP_VEHICLEMASTER";
                //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                sql += " WHERE VEHICLESTATUS=@VEHICLESTATUS and (VEHICLEOWNERID LIKE '%' + @SearchTerm + '%'";
                sql += " OR VEHICLEOWNER LIKE '%' + @SearchTerm + '%'";
                // With no aggregates, GROUP BY acts like DISTINCT. An owner with three active
                // vehicles that all carry the same contact shows up once. If two of those vehicles
                // store different contacts, the owner shows up twice, once per contact value.
                sql += " OR @SearchTerm = '') GROUP BY VEHICLEOWNERID,VEHICLEOWNER,VOCONTACT ORDER BY VEHICLEOWNER";

                // Reuses the active-status filter of the vehicle branch, so owners whose vehicles
                // are all inactive do not appear.
                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@VEHICLESTATUS", "Active");
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "OTHS From Trip Profile Location" || helptext == "OTHS To Trip Profile Location" || helptext == "THS From Trip Profile Location" || helptext == "THS From(Two) Trip Profile Location" || helptext == "THS From(Three) Trip Profile Location" || helptext == "THS From(Four) Trip Profile Location" || helptext == "THS From(Five) Trip Profile Location" || helptext == "THS From Trip Profile Location(Other)" || helptext == "THS To Trip Profile Location" || helptext == "THS To(Two) Trip Profile Location" || helptext == "THS To(Three) Trip Profile Location" || helptext == "THS To(Four) Trip Profile Location" || helptext == "THS To Trip Profile Location(Other)")
            {
                // Serves the trip-sheet location pickers. There is no status or firm filter, so
                // every location in the table can be chosen.
                string sql = "SELECT Location from PCSNP_LOCATION";
                sql += " WHERE (Location LIKE '%' + @SearchTerm + '%'";
                // Locations come back sorted alphabetically. The route pickers further down run a
                // similar query with no ORDER BY.
                sql += " OR @SearchTerm = '') ORDER BY Location";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }

            else if (helptext == "Trip History Profile")
            {
                // Lists outward trips for the current firm and sub-firm across all sessions, since
                // this filter, unlike the maintenance branches, has no Session test.
                string sql = "SELECT TH_No as TRIPNO, TH_VehicleNo as VEHICLENO, TH_VehicleType as VEHICLETYPE,TH_Date as TRIPDATE FROM PCSNP_TRIPHISTORY";
                //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                sql += " WHERE TH_THStatus<>@TH_THStatus and TH_Type=@TH_Type and SubFirm=@SubFirm and Firm=@Firm and (TH_No LIKE '%' + @SearchTerm + '%'";
                sql += " OR TH_VehicleNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR TH_VehicleType LIKE '%' + @SearchTerm + '%'";
                sql += " OR TH_Date LIKE '%' + @SearchTerm + '%'";
                // The ORDER BY sorts trip numbers naturally. For 'TRIP9', PATINDEX finds the first
                // digit at 5, LEFT(...,4) gives 'TRIP' and the rest converts to 9. 'TRIP10' gives
                // 'TRIP' and 10, so TRIP9 comes before TRIP10, not after it as plain text would
                // sort. Every listed TH_No must contain a digit, and the text from its first digit
                // onward must convert to INT. Otherwise LEFT gets a length of -1, or CONVERT
                // fails, and the whole query errors.
                sql += " OR @SearchTerm = '') GROUP BY TH_No,TH_VehicleNo,TH_VehicleType,TH_Date order by LEFT(TH_No,PATINDEX('%[0-9]%',TH_No)-1), CONVERT(INT,SUBSTRING(TH_No,PATINDEX('%[0-9]%',TH_No),LEN(TH_No)))";

                cmd = new SqlCommand(sql, con);
                // Status 'D' is excluded through <>. Rows with a NULL TH_THStatus are excluded as
                // well, because comparing NULL with <> is never true under default ANSI_NULLS.
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                // The type must equal 'Outward TH' exactly. The (Other) branch below is identical
                // except that it matches 'Outward TH(O)', so the two lists never share a row.
                cmd.Parameters.AddWithValue("@TH_Type", "Outward TH");
                // subfirm and firm are read from form fields when the query runs. They must
                // already be set by the caller, or the list is scoped to whatever they hold.
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Trip History Profile(Other)")
            {
                // Same columns, search and natural sort as the trip history branch above. Only the
                // type value bound below differs.
                string sql = "SELECT TH_No as TRIPNO, TH_VehicleNo as VEHICLENO, TH_VehicleType as VEHICLETYPE,TH_Date as TRIPDATE FROM PCSNP_TRIPHISTORY";
                //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                sql += " WHERE TH_THStatus<>@TH_THStatus and TH_Type=@TH_Type and SubFirm=@SubFirm and Firm=@Firm and (TH_No LIKE '%' + @SearchTerm + '%'";
                sql += " OR TH_VehicleNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR TH_VehicleType LIKE '%' + @SearchTerm + '%'";
                sql += " OR TH_Date LIKE '%' + @SearchTerm + '%'";
                sql += " OR @SearchTerm = '') GROUP BY TH_No,TH_VehicleNo,TH_VehicleType,TH_Date order by LEFT(TH_No,PATINDEX('%[0-9]%',TH_No)-1), CONVERT(INT,SUBSTRING(TH_No,PATINDEX('%[0-9]%',TH_No),LEN(TH_No)))";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                // Matching 'Outward TH(O)' is the one thing that separates this list from the
                // plain trip history list.
                cmd.Parameters.AddWithValue("@TH_Type", "Outward TH(O)");
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            //Maintenance Profile
            else if (helptext == "Vehicle Maintenance Profile(One)")
            {
                // Reads maintenance records from the trip history table. They are identified by
                // type 'VM', and their number and date are relabelled MAINTENANCENO and
                // MAINTENANCEDATE.
                string sql = "SELECT TH_No as MAINTENANCENO, TH_VehicleNo as VEHICLENO, TH_VehicleType as VEHICLETYPE,TH_Date as MAINTENANCEDATE FROM PCSNP_TRIPHISTORY";
                //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                sql += " WHERE TH_THStatus<>@TH_THStatus and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm and (TH_No LIKE '%' + @SearchTerm + '%'";
                sql += " OR TH_VehicleNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR TH_VehicleType LIKE '%' + @SearchTerm + '%'";
                sql += " OR TH_Date LIKE '%' + @SearchTerm + '%'";
                // There is no GROUP BY, so every matching record row becomes a grid row, ordered
                // by TH_ID. A number stored on several rows appears once per row, unlike the
                // grouped branches.
                sql += " OR @SearchTerm = '') ORDER BY TH_ID";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                // Both maintenance lookups filter on 'VM'. They show the same records with
                // different columns: vehicle in the first, bill-to provider in the second.
                cmd.Parameters.AddWithValue("@TH_Type", "VM");
                // This branch also narrows to the current session, so maintenance from other
                // sessions is hidden, unlike the trip history lookups.
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Vehicle Maintenance Profile(Two)")
            {
                // Shows maintenance records by provider instead of vehicle: the bill-to id and
                // name are relabelled VehicleProId and VehicleProName.
                string sql = "SELECT TH_No as MAINTENANCENO, TH_BillToId as VehicleProId, TH_BillToName as VehicleProName,TH_Date as MAINTENANCEDATE FROM PCSNP_TRIPHISTORY";
                //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                sql += " WHERE TH_THStatus<>@TH_THStatus and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm and (TH_No LIKE '%' + @SearchTerm + '%'";
                sql += " OR TH_BillToId LIKE '%' + @SearchTerm + '%'";
                sql += " OR TH_BillToName LIKE '%' + @SearchTerm + '%'";
                sql += " OR TH_Date LIKE '%' + @SearchTerm + '%'";
                // TH_Prefix is replaced with the same number of spaces before looking for the
                // first digit, so digits inside the prefix are skipped and positions stay aligned.
                // With prefix 'M2' and number 'M2/15', the masked text is '  /15', the first digit
                // is at 4, the text part is 'M2/' and the number is 15. TH_Prefix is in the GROUP
                // BY because SQL Server only allows ORDER BY expressions built from grouped
                // columns here. A NULL prefix makes REPLACE return NULL, so both sort keys become
                // NULL for that row.
                sql += " OR @SearchTerm = '') GROUP BY TH_Prefix,TH_NO,TH_BillToId,TH_BillToName,TH_Date order by TH_Date,LEFT(TH_No,PATINDEX('%[0-9]%',REPLACE(TH_No,TH_Prefix,SPACE(Len(TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TH_No,PATINDEX('%[0-9]%',REPLACE(TH_No,TH_Prefix,SPACE(Len(TH_Prefix)))),LEN(TH_No)))";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                cmd.Parameters.AddWithValue("@TH_Type", "VM");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            //Entry Inward Bilty
            else if (helptext == "Inward Trip History Profile(Bilty One)" || helptext == "Inward Trip History Profile(Bilty Two)")
            {
                // Both Bilty captions share this list of inward bills, showing the reference, the
                // inward invoice number and the provider name.
                string sql = "SELECT TH_No as ReferenceNo,TH_InwardInvoiceNo as InvoiceNo, TH_BillToName as VehicleProvider,TH_Date as InvoiceDate FROM PCSNP_TRIPHISTORY";
                //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                sql += " WHERE TH_THStatus<>@TH_THStatus and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm and (TH_No LIKE '%' + @SearchTerm + '%'";
                sql += " OR TH_InwardInvoiceNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR TH_BillToName LIKE '%' + @SearchTerm + '%'";
                sql += " OR TH_Date LIKE '%' + @SearchTerm + '%'";
                // Newest dates come first. Within a date, rows sort by the text part ascending and
                // then by the numeric part descending, so the highest-numbered bill of a day comes
                // first for each prefix text.
                sql += " OR @SearchTerm = '') GROUP BY TH_Prefix,TH_No,TH_InwardInvoiceNo,TH_BillToName,TH_Date order by TH_Date DESC,LEFT(TH_No,PATINDEX('%[0-9]%',REPLACE(TH_No,TH_Prefix,SPACE(Len(TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TH_No,PATINDEX('%[0-9]%',REPLACE(TH_No,TH_Prefix,SPACE(Len(TH_Prefix)))),LEN(TH_No))) DESC";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                // The type must be 'Inward Bill' exactly. This is a different value from the
                // 'Inward Bilty' used by the Inward Bilty Profile One branch.
                cmd.Parameters.AddWithValue("@TH_Type", "Inward Bill");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            //Entry Inward Invoice
            else if (helptext == "Inward Trip History Profile")
            {
                // Lists inward trips with their inward invoice and vehicle. Like the outward trip
                // list, it spans all sessions.
                string sql = "SELECT TH_No as TRIPNO,TH_InwardInvoiceNo as INVOICENO, TH_VehicleNo as VEHICLENO,TH_Date as TRIPDATE FROM PCSNP_TRIPHISTORY";
                //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                sql += " WHERE TH_THStatus<>@TH_THStatus and TH_Type=@TH_Type and SubFirm=@SubFirm and Firm=@Firm and (TH_No LIKE '%' + @SearchTerm + '%'";
                sql += " OR TH_InwardInvoiceNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR TH_VehicleNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR TH_Date LIKE '%' + @SearchTerm + '%'";
                // Uses the same prefix-masked natural sort as the maintenance list, with dates
                // ascending so the oldest trips come first.
                sql += " OR @SearchTerm = '') GROUP BY TH_Prefix,TH_No,TH_InwardInvoiceNo,TH_VehicleNo,TH_Date order by TH_Date,LEFT(TH_No,PATINDEX('%[0-9]%',REPLACE(TH_No,TH_Prefix,SPACE(Len(TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TH_No,PATINDEX('%[0-9]%',REPLACE(TH_No,TH_Prefix,SPACE(Len(TH_Prefix)))),LEN(TH_No)))";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                // 'Inward TH' rows only. Outward trips use their own type values and never appear
                // here.
                cmd.Parameters.AddWithValue("@TH_Type", "Inward TH");
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            //Billing Profile
            else if (helptext == "Billing History Profile(One)" || helptext == "Billing History Profile(Two)")
            {
                // Both billing history captions list the same invoices, showing number, date and
                // bill-to name.
                string sql = "SELECT PCSNP_TRIPHISTORY.TH_No as INVOICENO,PCSNP_TRIPHISTORY.TH_Date as INVOICEDATE,PCSNP_TRIPHISTORY.TH_BillToName as BillTo FROM PCSNP_TRIPHISTORY";
                //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                sql += " WHERE PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus<>@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm and (TH_No LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_Date LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_BillToName LIKE '%' + @SearchTerm + '%'";
                // Dates are sorted descending, and within a date the invoice number is sorted
                // descending after the masked text part. With numbers B/7 and B/12 on the same
                // day, B/12 comes first.
                sql += " OR @SearchTerm = '') GROUP BY PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_BillToName order by PCSNP_TRIPHISTORY.TH_Date DESC,LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_No))) DESC";

                cmd = new SqlCommand(sql, con);
                // Filters on type 'BILL'. The MH billing branch below runs the same query with
                // 'BILL-MH', so each list excludes the other's invoices.
                cmd.Parameters.AddWithValue("@TH_Type", "BILL");
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            //Billing MH Profile
            else if (helptext == "Billing(MH) History Profile")
            {
                // Same query shape as the billing history branch, reading invoices of the MH
                // billing type.
                string sql = "SELECT PCSNP_TRIPHISTORY.TH_No as INVOICENO,PCSNP_TRIPHISTORY.TH_Date as INVOICEDATE,PCSNP_TRIPHISTORY.TH_BillToName as BillTo FROM PCSNP_TRIPHISTORY";
                //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                sql += " WHERE PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus<>@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm and (TH_No LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_Date LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_BillToName LIKE '%' + @SearchTerm + '%'";
                sql += " OR @SearchTerm = '') GROUP BY PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_BillToName order by PCSNP_TRIPHISTORY.TH_Date DESC,LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_No))) DESC";

                cmd = new SqlCommand(sql, con);
                // Exact match on 'BILL-MH' keeps these invoices apart from the plain 'BILL' ones.
                cmd.Parameters.AddWithValue("@TH_Type", "BILL-MH");
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "From Party Profile")
            {
                // Lists party-master entries whose PartyForm is 'PartyMaster'. There is no status
                // or firm filter, so inactive parties are offered too.
                string sql = "SELECT PartyId as PARTYID , PartyName as PARTYNAME , MobileNo as MOBILENO, GroupType as GROUPNAME, SubGroupType as SUBGROUP FROM PCSNP_PARTYMASTER";
                //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                sql += " WHERE PartyForm IN ('PartyMaster')";
                sql += " AND (PartyId LIKE '%' + @SearchTerm + '%'";
                sql += " OR PartyName LIKE '%' + @SearchTerm + '%'";
                sql += " OR MobileNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR GroupType LIKE '%' + @SearchTerm + '%'";
                sql += " OR SubGroupType LIKE '%' + @SearchTerm + '%'";
                // There is no ORDER BY, so the row order is whatever SQL Server returns. It can
                // change between runs or after index changes.
                sql += " OR @SearchTerm = '')";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            //From Employee Profile
            else if (helptext == "From Employee Profile")
            {
                // Lists employees. Status<>'InActive' still admits any other status text. It drops
                // rows with a NULL status, because a NULL comparison is not true.
                string sql = "SELECT PartyId as EMPLOYEEID , PartyName as EMPLOYEENAME , MobileNo as MOBILENO, GroupType as GROUPNAME, SubGroupType as SUBGROUP FROM PCSNP_PARTYMASTER";
                //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                sql += " WHERE PartyForm IN ('EmployeeMaster') AND Status<>'InActive'";
                sql += " AND (PartyId LIKE '%' + @SearchTerm + '%'";
                sql += " OR PartyName LIKE '%' + @SearchTerm + '%'";
                sql += " OR MobileNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR GroupType LIKE '%' + @SearchTerm + '%'";
                sql += " OR SubGroupType LIKE '%' + @SearchTerm + '%'";
                // Employee rows come back unsorted, since the statement ends without ORDER BY.
                sql += " OR @SearchTerm = '')";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Employee Salary Voucher")
            {
                // Also lists employees, but only those whose status equals 'Active'. That is
                // stricter than the employee profile above, which admits any status except
                // 'InActive'.
                string sql = "SELECT PartyId as EMPLOYEEID , PartyName as EMPLOYEENAME , MobileNo as MOBILENO, GroupType as GROUPNAME, SubGroupType as SUBGROUP FROM PCSNP_PARTYMASTER";
                //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                sql += " WHERE Status=@Status and PartyForm IN ('EmployeeMaster')";
                sql += " AND (PartyId LIKE '%' + @SearchTerm + '%'";
                sql += " OR PartyName LIKE '%' + @SearchTerm + '%'";
                sql += " OR MobileNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR GroupType LIKE '%' + @SearchTerm + '%'";
                sql += " OR SubGroupType LIKE '%' + @SearchTerm + '%'";
                sql += " OR SubGroupType LIKE '%' + @SearchTerm + '%'";
                sql += " OR @SearchTerm = '')";

                cmd = new SqlCommand(sql, con);
                // 'Active' is bound through @Status rather than written into the SQL. Only exact
                // matches pass.
                cmd.Parameters.AddWithValue("@Status", "Active");
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "From DayBook Profile")
            {
                // Lists day-book heads. There is no status or firm filter, and the order is
                // unspecified.
                string sql = "SELECT PartyId as DAYBOOKID , PartyName as DAYBOOKNAME, GroupType as GROUPNAME FROM PCSNP_PARTYMASTER";
                //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                sql += " WHERE PartyForm IN ('DayBookMaster')";
                sql += " AND (PartyId LIKE '%' + @SearchTerm + '%'";
                sql += " OR PartyName LIKE '%' + @SearchTerm + '%'";
                sql += " OR GroupType LIKE '%' + @SearchTerm + '%'";
                sql += " OR @SearchTerm = '')";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "From Bank Profile")
            {
                // Lists every bank-master entry regardless of status or sub-firm. The bank pickers
                // further down are narrower: active banks of the current sub-firm or with no
                // sub-firm.
                string sql = "SELECT PartyId as BANKID , PartyName as BANKNAME , AccountNo as ACCOUNTNO, GroupType as GROUPNAME FROM PCSNP_PARTYMASTER";
                //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                sql += " WHERE PartyForm IN ('BankMaster')";
                sql += " AND (PartyId LIKE '%' + @SearchTerm + '%'";
                sql += " OR PartyName LIKE '%' + @SearchTerm + '%'";
                sql += " OR MobileNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR GroupType LIKE '%' + @SearchTerm + '%'";
                sql += " OR @SearchTerm = '')";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "DayBook Party Profile")
            {
                // Runs the same SQL with the same bindings as the large party-picker branch below,
                // so the two lookups return identical rows.
                string sql = "SELECT PartyId as PARTYID , PartyName as PARTYNAME , MobileNo as MOBILENO, GroupType as GROUPNAME, SubGroupType as SUBGROUP FROM PCSNP_PARTYMASTER";
                //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                sql += " WHERE Status=@Status and PartyForm NOT IN ('BankMaster') and ( PartyId LIKE '%' + @SearchTerm + '%'";
                sql += " OR PartyName LIKE '%' + @SearchTerm + '%'";
                sql += " OR MobileNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR GroupType LIKE '%' + @SearchTerm + '%'";
                sql += " OR SubGroupType LIKE '%' + @SearchTerm + '%'";
                sql += " OR @SearchTerm = '')";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@Status", "Active");
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "TH From Party Profile" || helptext == "TH From Party Profile(Other)" || helptext == "TH To Party Profile" || helptext == "TH To Party Profile(Other)" || helptext == "TH Vehicle Provider Profile" || helptext == "TH Vehicle Provider Profile(Other)" || helptext == "TH Free Vehicle Provider Profile" || helptext == "Inward TH Vehicle Provider Profile" || helptext == "TH Driver Profile" || helptext == "TH Helper Profile" || helptext == "TH Labour Profile" || helptext == "Maintenance Vehicle Labour Profile(One)" || helptext == "Maintenance Vehicle Labour Profile(Two)" || helptext == "TH Pump Profile" || helptext == "Billing From Party Profile(One)" || helptext == "Billing From Party Profile(Two)" || helptext == "Billing To Party Profile(One)" || helptext == "Billing To Party Profile(Two)" || helptext == "AR Party Profile" || helptext == "AS Party Profile" || helptext == "OTHD From Trip Profile(VEHICLE PROVIDER)" || helptext == "OTHD To Trip Profile(VEHICLE PROVIDER)" || helptext == "THD From Trip Profile(VEHICLE PROVIDER)" || helptext == "THD To Trip Profile(VEHICLE PROVIDER)" || helptext == "THS From Trip Profile Vehicle Provider" || helptext== "THS From(Two) Trip Profile Vehicle Provider" || helptext == "THS From(Three) Trip Profile Vehicle Provider" || helptext == "THS From(Four) Trip Profile Vehicle Provider" || helptext == "THS From(Five) Trip Profile Vehicle Provider" || helptext == "THS From Trip Profile Vehicle Provider(Other)" || helptext == "THS To Trip Profile Vehicle Provider" || helptext == "THS To(Two) Trip Profile Vehicle Provider" || helptext == "THS To(Three) Trip Profile Vehicle Provider" || helptext == "THS To(Four) Trip Profile Vehicle Provider" || helptext == "THS To(Five) Trip Profile Vehicle Provider" || helptext == "THS To Trip Profile Vehicle Provider(Other)" || helptext == "OTHS From Trip Profile Vehicle Provider" || helptext == "OTHS To Trip Profile Vehicle Provider" || helptext == "ITHS From Trip Profile Vehicle Provider" || helptext == "ITHS To Trip Profile Vehicle Provider" || helptext == "Maintenance Vehicle Provider Profile(One)" || helptext == "Maintenance Vehicle Provider Profile(Two)" || helptext == "PE Supplier Profile" || helptext == "Issue Supplier Profile" || helptext == "Issue Purchase From Party" || helptext == "Issue Purchase To Party" || helptext == "PartyOutstanding Party Profile")
            {
                // Serves every party picker named in the caption list above. It offers active
                // parties of any form except 'BankMaster', so employees and day-book heads can be
                // chosen alongside ordinary parties.
                string sql = "SELECT PartyId as PARTYID , PartyName as PARTYNAME , MobileNo as MOBILENO, GroupType as GROUPNAME, SubGroupType as SUBGROUP FROM PCSNP_PARTYMASTER";
                //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                sql += " WHERE Status=@Status and PartyForm NOT IN ('BankMaster') and ( PartyId LIKE '%' + @SearchTerm + '%'";
                sql += " OR PartyName LIKE '%' + @SearchTerm + '%'";
                sql += " OR MobileNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR GroupType LIKE '%' + @SearchTerm + '%'";
                sql += " OR SubGroupType LIKE '%' + @SearchTerm + '%'";
                // The search covers id, name, mobile and both group columns. A blank box lists
                // every active non-bank party in no set order.
                sql += " OR @SearchTerm = '')";

                cmd = new SqlCommand(sql, con);
                // An exact 'Active' match also removes rows with a NULL status.
                cmd.Parameters.AddWithValue("@Status", "Active");
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Billing Bank Profile(One)" || helptext == "Billing Bank Profile(Two)" || helptext == "Billing(MH) Bank Profile" || helptext == "Inward Bilty Bank Profile" || helptext == "AR Bank Profile(ONE)" || helptext == "AR Bank Profile(TWO)" || helptext == "AS Bank Profile(ONE)" || helptext == "AS Bank Profile(TWO)" || helptext == "JV Bank Profile(Two)" || helptext == "DayBook Bank Profile" || helptext == "From Bank Entry Profile" || helptext == "To Bank Entry Profile" || helptext == "BankOutstanding Bank Profile" || helptext == "VM Bank Profile(One)" || helptext == "VM Bank Profile(Two)")
            {
                // Serves the bank pickers of billing, receipts, payments, journal, day book, bank
                // entry, outstanding and maintenance screens. All of them get the same filtered
                // bank list.
                string sql = "SELECT PartyId as BANKID , PartyName as BANKNAME , AccountNo as ACCOUNTNO, GroupType as GROUPNAME FROM PCSNP_PARTYMASTER";
                //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                sql += " WHERE Status=@Status and PartyForm IN ('BankMaster') and (SubFirm=@SubFirm or IsNull(SubFirm, '') = '') and ( PartyId LIKE '%' + @SearchTerm + '%'";
                sql += " OR PartyName LIKE '%' + @SearchTerm + '%'";
                // The account number is searched here, so typing part of it finds the bank.
                sql += " OR AccountNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR GroupType LIKE '%' + @SearchTerm + '%'";
                // The search term still has to match within these columns. A blank box lists every
                // bank that passes the status and sub-firm tests.
                sql += " OR @SearchTerm = '')";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@Status", "Active");
                // The sub-firm test accepts banks of the current subfirm and also banks whose
                // SubFirm is NULL or empty. IsNull folds NULL to '' so that one comparison covers
                // both cases.
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Bill Profile")
            {
                // Bill numbers come from the separate bill table. The SQL text depends on the
                // billdatenb field.
                string sql = "";
                // When billdatenb is exactly 'Y', bills of every date in the session are listed.
                // Any other value, including null, restricts the list to bills dated billdate.
                if (billdatenb == "Y")
                {
                    sql = "SELECT BILLNO as BillNo, PVID as PVId, BILLDATE as Date FROM PCSNP_BILL";
                    sql += " WHERE STATUS<>@STATUS and TRANSACTIONTYPE=@TRANSACTIONTYPE and SESSION=@SESSION and FIRM=@FIRM and ( BILLNO LIKE '%' + @SearchTerm + '%'";
                    sql += " OR PVID LIKE '%' + @SearchTerm + '%'";
                    sql += " OR BILLDATE LIKE '%' + @SearchTerm + '%'";
                    // The natural sort here has no prefix masking. For 'BL12', the text part is
                    // 'BL' and the number is 12. A prefix containing a digit would be split at
                    // that digit.
                    sql += " OR @SearchTerm = '') GROUP BY BILLNO,PVID,BILLDATE order by LEFT(BILLNO,PATINDEX('%[0-9]%',BILLNO)-1), CONVERT(INT,SUBSTRING(BILLNO,PATINDEX('%[0-9]%',BILLNO),LEN(BILLNO)))";
                }
                else
                {
                    sql = "SELECT BILLNO as BillNo, PVID as PVId, BILLDATE as Date FROM PCSNP_BILL";
                    // BILLDATE=@BILLDATE is an exact equality. Only bills whose stored value
                    // equals the converted billdate are listed. This filter checks session and
                    // firm but not sub-firm.
                    sql += " WHERE STATUS<>@STATUS and BILLDATE=@BILLDATE and TRANSACTIONTYPE=@TRANSACTIONTYPE and SESSION=@SESSION and FIRM=@FIRM and ( BILLNO LIKE '%' + @SearchTerm + '%'";
                    sql += " OR PVID LIKE '%' + @SearchTerm + '%'";
                    sql += " OR BILLDATE LIKE '%' + @SearchTerm + '%'";
                    sql += " OR @SearchTerm = '') GROUP BY BILLNO,PVID,BILLDATE order by LEFT(BILLNO,PATINDEX('%[0-9]%',BILLNO)-1), CONVERT(INT,SUBSTRING(BILLNO,PATINDEX('%[0-9]%',BILLNO),LEN(BILLNO)))";
                }

                cmd = new SqlCommand(sql, con);
                // Excludes bills whose status is 'CANCELLED'. Both SQL variants rely on it.
                cmd.Parameters.AddWithValue("@STATUS", "CANCELLED");
                // Convert.ToDateTime parses billdate with the current culture and throws a
                // FormatException on text it cannot read. This line runs before either SQL variant
                // executes, so a bad billdate stops the lookup in both cases.
                cmd.Parameters.AddWithValue("@BILLDATE", Convert.ToDateTime(billdate));
                // Only 'BILL' transactions are offered. The transaction type is fixed, not taken
                // from a form field.
                cmd.Parameters.AddWithValue("@TRANSACTIONTYPE", "BILL");
                cmd.Parameters.AddWithValue("@SESSION", session);
                cmd.Parameters.AddWithValue("@FIRM", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "AR Receipt Profile(ONE)" || helptext == "AR Receipt Profile(TWO)")
            {
                string sql = "";
                // The receipt number lives in TH_ARReceiptNo. LEFT JOIN keeps receipts whose
                // bill-to id has no party-master row; their PartyName is NULL, and they can still
                // be found through the receipt number, id or date.
                sql = "SELECT PCSNP_TRIPHISTORY.TH_ARReceiptNo as ARReceiptNo, PCSNP_TRIPHISTORY.TH_BillToId as PartyId, PCSNP_PARTYMASTER.PartyName as PartyName, PCSNP_TRIPHISTORY.TH_Date as Date FROM PCSNP_TRIPHISTORY LEFT JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId";
                sql += " WHERE PCSNP_TRIPHISTORY.TH_THStatus<>@TH_THStatus and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm and ( PCSNP_TRIPHISTORY.TH_ARReceiptNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_BillToId LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_PARTYMASTER.PartyName LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_Date LIKE '%' + @SearchTerm + '%'";
                // Sorts by date descending, then naturally on the receipt number with the prefix
                // blanked as in the maintenance list. PartyName is grouped, so a bill-to id
                // matching several party rows with different names gives one row per name.
                sql += " OR @SearchTerm = '') GROUP BY PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_ARReceiptNo,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_PARTYMASTER.PartyName,PCSNP_TRIPHISTORY.TH_Date order by TH_Date DESC,LEFT(PCSNP_TRIPHISTORY.TH_ARReceiptNo,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_ARReceiptNo,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_ARReceiptNo,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_ARReceiptNo,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_ARReceiptNo))) desc";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                cmd.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(billdate));
                // Filters on type 'AR'. The payment and journal branches below run the same SQL
                // with 'AS' and 'JOURNAL'.
                cmd.Parameters.AddWithValue("@TH_Type", "AR");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "AS Payment Profile(ONE)" || helptext == "AS Payment Profile(TWO)")
            {
                string sql = "";
                // Payments reuse the TH_ARReceiptNo column for their own number, relabelled
                // ASPaymentNo. The join, search and sort match the receipt lookup.
                sql = "SELECT PCSNP_TRIPHISTORY.TH_ARReceiptNo as ASPaymentNo, PCSNP_TRIPHISTORY.TH_BillToId as PartyId, PCSNP_PARTYMASTER.PartyName as PartyName, PCSNP_TRIPHISTORY.TH_Date as Date FROM PCSNP_TRIPHISTORY LEFT JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId";
                sql += " WHERE PCSNP_TRIPHISTORY.TH_THStatus<>@TH_THStatus and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm and ( PCSNP_TRIPHISTORY.TH_ARReceiptNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_BillToId LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_PARTYMASTER.PartyName LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_Date LIKE '%' + @SearchTerm + '%'";
                sql += " OR @SearchTerm = '') GROUP BY PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_ARReceiptNo,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_PARTYMASTER.PartyName,PCSNP_TRIPHISTORY.TH_Date order by TH_Date DESC,LEFT(PCSNP_TRIPHISTORY.TH_ARReceiptNo,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_ARReceiptNo,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_ARReceiptNo,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_ARReceiptNo,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_ARReceiptNo))) desc";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                cmd.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(billdate));
                // Exact 'AS' match separates payments from receipts and journals that share the
                // same column layout.
                cmd.Parameters.AddWithValue("@TH_Type", "AS");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Journal Voucher Profile(One)" || helptext == "Journal Voucher Profile(Two)")
            {
                string sql = "";
                // Journal vouchers also keep their number in TH_ARReceiptNo, relabelled JournalNo.
                // Parties with no master row still appear through the LEFT JOIN.
                sql = "SELECT PCSNP_TRIPHISTORY.TH_ARReceiptNo as JournalNo, PCSNP_TRIPHISTORY.TH_BillToId as PartyId, PCSNP_PARTYMASTER.PartyName as PartyName, PCSNP_TRIPHISTORY.TH_Date as Date FROM PCSNP_TRIPHISTORY LEFT JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId";
                sql += " WHERE PCSNP_TRIPHISTORY.TH_THStatus<>@TH_THStatus and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm and ( PCSNP_TRIPHISTORY.TH_ARReceiptNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_BillToId LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_PARTYMASTER.PartyName LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_Date LIKE '%' + @SearchTerm + '%'";
                sql += " OR @SearchTerm = '') GROUP BY PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_ARReceiptNo,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_PARTYMASTER.PartyName,PCSNP_TRIPHISTORY.TH_Date order by TH_Date DESC,LEFT(PCSNP_TRIPHISTORY.TH_ARReceiptNo,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_ARReceiptNo,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_ARReceiptNo,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_ARReceiptNo,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_ARReceiptNo))) desc";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                cmd.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(billdate));
                // Filters on type 'JOURNAL'. Session, sub-firm and firm narrow the list as in the
                // receipt branch.
                cmd.Parameters.AddWithValue("@TH_Type", "JOURNAL");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "General Profile")
            {
                // Lists general entries with reference, inward invoice number, date and bill-to
                // name. The latest dates come first.
                string sql = "SELECT PCSNP_TRIPHISTORY.TH_No as REFERENCENO,PCSNP_TRIPHISTORY.TH_InwardInvoiceNo as INVOICENO,PCSNP_TRIPHISTORY.TH_Date as INVOICEDATE,PCSNP_TRIPHISTORY.TH_BillToName as BillTo FROM PCSNP_TRIPHISTORY";
                //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                sql += " WHERE PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus<>@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm and (TH_No LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_InwardInvoiceNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_Date LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_BillToName LIKE '%' + @SearchTerm + '%'";
                // Uses the prefix-masked natural sort with the number descending within each date,
                // as the billing history list does.
                sql += " OR @SearchTerm = '') GROUP BY PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_InwardInvoiceNo,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_BillToName order by PCSNP_TRIPHISTORY.TH_Date DESC,LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_No))) DESC";

                cmd = new SqlCommand(sql, con);
                // Filters on type 'GE'. Cancelled-style rows with status 'D' are hidden as in the
                // other trip history lookups.
                cmd.Parameters.AddWithValue("@TH_Type", "GE");
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "DayBook Series Profile")
            {
                string sql = "";
                // Lists day-book entries by reference and party id. There is no join, so no party
                // name is shown.
                sql = "SELECT TH_ARReceiptNo as ReferenceNo, TH_BillToId as PartyId, TH_Date as Date FROM PCSNP_TRIPHISTORY";
                sql += " WHERE TH_THStatus<>@TH_THStatus and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm and ( TH_ARReceiptNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR TH_BillToId LIKE '%' + @SearchTerm + '%'";
                sql += " OR TH_Date LIKE '%' + @SearchTerm + '%'";
                // Sorts dates descending and then the reference naturally, with digits inside
                // TH_Prefix skipped by the masking.
                sql += " OR @SearchTerm = '') GROUP BY TH_Prefix,TH_ARReceiptNo,TH_BillToId,TH_Date order by TH_Date DESC, LEFT(TH_ARReceiptNo,PATINDEX('%[0-9]%',REPLACE(TH_ARReceiptNo,TH_Prefix,SPACE(Len(TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TH_ARReceiptNo,PATINDEX('%[0-9]%',REPLACE(TH_ARReceiptNo,TH_Prefix,SPACE(Len(TH_Prefix)))),LEN(TH_ARReceiptNo))) DESC";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                cmd.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(billdate));
                // The type is not fixed: it comes from daybooktype. The caller picks which
                // day-book series is listed by setting that field before the lookup runs.
                cmd.Parameters.AddWithValue("@TH_Type", daybooktype);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Bank Entry Series Profile")
            {
                string sql = "";
                // Reads bank entries from the settlement bill master, showing number, date,
                // day-book type and head.
                sql = "SELECT SETTBILLNO as TransactionNo, SETTBILLDATE as Date, SETTDBTYPE as Type, SETTDBHEAD as Head FROM PCSNP_SETTBILLMASTER";
                sql += " WHERE SETTBILLSTATUS=@SETTBILLSTATUS and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM and ( SETTBILLNO LIKE '%' + @SearchTerm + '%'";
                sql += " OR SETTBILLDATE LIKE '%' + @SearchTerm + '%'";
                sql += " OR SETTDBTYPE LIKE '%' + @SearchTerm + '%'";
                sql += " OR SETTDBHEAD LIKE '%' + @SearchTerm + '%'";
                // Sorted by date only, so entries of the same date come back in no set order.
                // GROUP BY collapses rows whose four selected values are identical.
                sql += " OR @SearchTerm = '') GROUP BY SETTBILLNO,SETTBILLDATE,SETTDBTYPE,SETTDBHEAD order by SETTBILLDATE";

                cmd = new SqlCommand(sql, con);
                // Unlike the other lookups, which exclude one status, this one requires
                // SETTBILLSTATUS to equal 'COMPLETED'. Entries in any other state stay hidden.
                cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "COMPLETED");
                // Only rows whose SETTFORM is 'BANK ENTRY' are listed. The voucher branch reads
                // the same table with 'VOUCHER'.
                cmd.Parameters.AddWithValue("@SETTFORM", "BANK ENTRY");
                cmd.Parameters.AddWithValue("@SESSION", session);
                cmd.Parameters.AddWithValue("@SUBFIRM", subfirm);
                cmd.Parameters.AddWithValue("@FIRM", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Particular Profile")
            {
                // Lists every product. There is no status or firm filter and no ORDER BY.
                string sql = "SELECT PRODUCTNAME as PARTICULAR, SHORTNAME,TYPE FROM PCSNP_PRODUCTMASTER";
                //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                sql += " WHERE ( PRODUCTNAME LIKE '%' + @SearchTerm + '%'";
                sql += " OR SHORTNAME LIKE '%' + @SearchTerm + '%'";
                sql += " OR TYPE LIKE '%' + @SearchTerm + '%'";
                // A blank box returns the whole product master.
                sql += " OR @SearchTerm = '')";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "OTHD From Trip Profile(ROUTE)" || helptext == "OTHD To Trip Profile(ROUTE)" || helptext == "THD From Trip Profile(ROUTE)" || helptext == "THD To Trip Profile(ROUTE)")
            {
                // Route pickers list locations as the trip-sheet location pickers do. This query
                // has no ORDER BY, so the order is unspecified.
                string sql = "SELECT Location as LOCATION FROM PCSNP_LOCATION";
                //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                sql += " WHERE ( Location LIKE '%' + @SearchTerm + '%'";
                sql += " OR @SearchTerm = '')";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "PE Particular Profile" || helptext == "Issue Particular Profile" || helptext == "Debit Note Particular Profile")
            {
                // Same columns and search as the Particular Profile branch. With no fixed filter
                // in the WHERE clause, leaving out the surrounding parentheses does not change
                // which rows match.
                string sql = "SELECT PRODUCTNAME as PARTICULAR, SHORTNAME,TYPE FROM PCSNP_PRODUCTMASTER";
                //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                sql += " WHERE PRODUCTNAME LIKE '%' + @SearchTerm + '%'";
                sql += " OR SHORTNAME LIKE '%' + @SearchTerm + '%'";
                sql += " OR TYPE LIKE '%' + @SearchTerm + '%'";
                sql += " OR @SearchTerm = ''";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Inward Bilty Profile One")
            {
                string sql = "";
                // INNER JOIN drops inward bilty rows whose bill-to id has no matching party-master
                // row. Such bilties cannot be picked here.
                sql = "SELECT PCSNP_TRIPHISTORY.TH_No as ReferenceNo, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo as InvoiceNo, PCSNP_TRIPHISTORY.TH_Date as Date, PCSNP_TRIPHISTORY.TH_BillToId as SupplierId,PCSNP_PARTYMASTER.PartyName as SupplierName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId";
                sql += " WHERE PCSNP_TRIPHISTORY.TH_THStatus<>@TH_THStatus and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm and ( PCSNP_TRIPHISTORY.TH_No LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_InwardInvoiceNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_Date LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_BillToId LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_PARTYMASTER.PartyName LIKE '%' + @SearchTerm + '%'";
                // Groups on the supplier name as well as the id, and sorts by date descending and
                // then by the masked natural number, highest first.
                sql += " OR @SearchTerm = '') GROUP BY PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_InwardInvoiceNo,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_PARTYMASTER.PartyName order by TH_Date DESC, LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_No))) DESC";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                // 'Inward Bilty' is a different type value from the 'Inward Bill' used by the
                // Inward Trip History Bilty branches.
                cmd.Parameters.AddWithValue("@TH_Type", "Inward Bilty");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Purchase Profile One" || helptext == "Purchase Profile Two")
            {
                string sql = "";
                // Both purchase captions list purchase entries with supplier id and name. The
                // INNER JOIN hides purchases whose supplier id is missing from the party master.
                sql = "SELECT PCSNP_TRIPHISTORY.TH_No as ReferenceNo, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo as InvoiceNo, PCSNP_TRIPHISTORY.TH_Date as Date, PCSNP_TRIPHISTORY.TH_BillToId as SupplierId,PCSNP_PARTYMASTER.PartyName as SupplierName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId";
                sql += " WHERE PCSNP_TRIPHISTORY.TH_THStatus<>@TH_THStatus and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm and ( PCSNP_TRIPHISTORY.TH_No LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_InwardInvoiceNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_Date LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_BillToId LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_PARTYMASTER.PartyName LIKE '%' + @SearchTerm + '%'";
                sql += " OR @SearchTerm = '') GROUP BY PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_InwardInvoiceNo,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_PARTYMASTER.PartyName order by TH_Date DESC, LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_No))) DESC";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                // Filters on type 'PURCHASE'. Sale, credit note and debit note use the same SQL
                // with their own type text.
                cmd.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Sale Profile(One)" || helptext == "Sale Profile(Two)")
            {
                string sql = "";
                // Lists sales with the party relabelled CustomerId and CustomerName. The join,
                // search and sort are as in the purchase lookup.
                sql = "SELECT PCSNP_TRIPHISTORY.TH_No as ReferenceNo, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo as InvoiceNo, PCSNP_TRIPHISTORY.TH_Date as Date, PCSNP_TRIPHISTORY.TH_BillToId as CustomerId,PCSNP_PARTYMASTER.PartyName as CustomerName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId";
                sql += " WHERE PCSNP_TRIPHISTORY.TH_THStatus<>@TH_THStatus and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm and ( PCSNP_TRIPHISTORY.TH_No LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_InwardInvoiceNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_Date LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_BillToId LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_PARTYMASTER.PartyName LIKE '%' + @SearchTerm + '%'";
                sql += " OR @SearchTerm = '') GROUP BY PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_InwardInvoiceNo,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_PARTYMASTER.PartyName order by TH_Date DESC, LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_No))) DESC";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                // Exact 'SALE' match within the current session, sub-firm and firm.
                cmd.Parameters.AddWithValue("@TH_Type", "SALE");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Credit Note Profile")
            {
                string sql = "";
                // Lists credit notes. The query matches the sale lookup apart from the bound type.
                sql = "SELECT PCSNP_TRIPHISTORY.TH_No as ReferenceNo, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo as InvoiceNo, PCSNP_TRIPHISTORY.TH_Date as Date, PCSNP_TRIPHISTORY.TH_BillToId as CustomerId,PCSNP_PARTYMASTER.PartyName as CustomerName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId";
                sql += " WHERE PCSNP_TRIPHISTORY.TH_THStatus<>@TH_THStatus and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm and ( PCSNP_TRIPHISTORY.TH_No LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_InwardInvoiceNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_Date LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_BillToId LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_PARTYMASTER.PartyName LIKE '%' + @SearchTerm + '%'";
                sql += " OR @SearchTerm = '') GROUP BY PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_InwardInvoiceNo,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_PARTYMASTER.PartyName order by TH_Date DESC, LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_No))) DESC";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                // 'CREDIT NOTE', including the space, must match TH_Type exactly.
                cmd.Parameters.AddWithValue("@TH_Type", "CREDIT NOTE");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Debit Note Profile")
            {
                string sql = "";
                // Lists debit notes with the same customer columns as credit notes.
                sql = "SELECT PCSNP_TRIPHISTORY.TH_No as ReferenceNo, PCSNP_TRIPHISTORY.TH_InwardInvoiceNo as InvoiceNo, PCSNP_TRIPHISTORY.TH_Date as Date, PCSNP_TRIPHISTORY.TH_BillToId as CustomerId,PCSNP_PARTYMASTER.PartyName as CustomerName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId";
                sql += " WHERE PCSNP_TRIPHISTORY.TH_THStatus<>@TH_THStatus and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm and ( PCSNP_TRIPHISTORY.TH_No LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_InwardInvoiceNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_Date LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_BillToId LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_PARTYMASTER.PartyName LIKE '%' + @SearchTerm + '%'";
                sql += " OR @SearchTerm = '') GROUP BY PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_InwardInvoiceNo,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_PARTYMASTER.PartyName order by TH_Date DESC, LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_No))) DESC";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                // 'DEBIT NOTE' is bound here, so only rows of that type pass.
                cmd.Parameters.AddWithValue("@TH_Type", "DEBIT NOTE");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Tyre Purchase Profile")
            {
                string sql = "";
                // Tyre documents come from a separate tyre history table. This branch joins to the
                // party master for the supplier name, so tyre purchases whose supplier id has no
                // party-master row are left out.
                sql = "SELECT PCSNP_TYREHISTORY.TR_No as ReferenceNo, PCSNP_TYREHISTORY.TR_InvNo as InvoiceNo, PCSNP_TYREHISTORY.TR_InvDate as Date, PCSNP_TYREHISTORY.TR_BillToId as SupplierId,PCSNP_PARTYMASTER.PartyName as SupplierName FROM PCSNP_TYREHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TYREHISTORY.TR_BillToId=PCSNP_PARTYMASTER.PartyId";
                sql += " WHERE PCSNP_TYREHISTORY.TR_Status<>@TR_Status and PCSNP_TYREHISTORY.TR_Type=@TR_Type and PCSNP_TYREHISTORY.Session=@Session and PCSNP_TYREHISTORY.SubFirm=@SubFirm and PCSNP_TYREHISTORY.Firm=@Firm and ( PCSNP_TYREHISTORY.TR_No LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TYREHISTORY.TR_InvNo LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TYREHISTORY.TR_InvDate LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TYREHISTORY.TR_BillToId LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_PARTYMASTER.PartyName LIKE '%' + @SearchTerm + '%'";
                // Sorted by invoice date only, with no natural number sort. Tyre references on the
                // same date come back in no set order.
                sql += " OR @SearchTerm = '') GROUP BY PCSNP_TYREHISTORY.TR_No,PCSNP_TYREHISTORY.TR_InvNo,PCSNP_TYREHISTORY.TR_InvDate,PCSNP_TYREHISTORY.TR_BillToId,PCSNP_PARTYMASTER.PartyName order by TR_InvDate";

                cmd = new SqlCommand(sql, con);
                // Tyre rows with status 'D' are excluded, and NULL statuses drop out as well
                // through <>.
                cmd.Parameters.AddWithValue("@TR_Status", "D");
                // Filters on type 'TP'. The exchange, scrap, fitment, take-out and maintenance
                // branches below run one shared query shape with their own type codes.
                cmd.Parameters.AddWithValue("@TR_Type", "TP");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Tyre Exchange Profile")
            {
                string sql = "";
                // Shows only the reference and date of tyre exchanges. There is no party join, so
                // no row is lost for a missing supplier.
                sql = "SELECT PCSNP_TYREHISTORY.TR_No as ReferenceNo, PCSNP_TYREHISTORY.TR_InvDate as Date FROM PCSNP_TYREHISTORY";
                sql += " WHERE PCSNP_TYREHISTORY.TR_Status<>@TR_Status and PCSNP_TYREHISTORY.TR_Type=@TR_Type and PCSNP_TYREHISTORY.Session=@Session and PCSNP_TYREHISTORY.SubFirm=@SubFirm and PCSNP_TYREHISTORY.Firm=@Firm and ( PCSNP_TYREHISTORY.TR_No LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TYREHISTORY.TR_InvDate LIKE '%' + @SearchTerm + '%'";
                // Grouping on number and date gives one row for each distinct pair. A reference
                // stored with two different dates appears twice.
                sql += " OR @SearchTerm = '') GROUP BY PCSNP_TYREHISTORY.TR_No,PCSNP_TYREHISTORY.TR_InvDate order by TR_InvDate";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@TR_Status", "D");
                // Filters on type 'TE'.
                cmd.Parameters.AddWithValue("@TR_Type", "TE");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Tyre Scrap Profile")
            {
                string sql = "";
                // Tyre scrap list, with the same shape as the exchange list.
                sql = "SELECT PCSNP_TYREHISTORY.TR_No as ReferenceNo, PCSNP_TYREHISTORY.TR_InvDate as Date FROM PCSNP_TYREHISTORY";
                sql += " WHERE PCSNP_TYREHISTORY.TR_Status<>@TR_Status and PCSNP_TYREHISTORY.TR_Type=@TR_Type and PCSNP_TYREHISTORY.Session=@Session and PCSNP_TYREHISTORY.SubFirm=@SubFirm and PCSNP_TYREHISTORY.Firm=@Firm and ( PCSNP_TYREHISTORY.TR_No LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TYREHISTORY.TR_InvDate LIKE '%' + @SearchTerm + '%'";
                sql += " OR @SearchTerm = '') GROUP BY PCSNP_TYREHISTORY.TR_No,PCSNP_TYREHISTORY.TR_InvDate order by TR_InvDate";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@TR_Status", "D");
                // Filters on type 'TS'.
                cmd.Parameters.AddWithValue("@TR_Type", "TS");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Tyre Fitment Profile")
            {
                string sql = "";
                // Tyre fitment list, with the same shape as the exchange list.
                sql = "SELECT PCSNP_TYREHISTORY.TR_No as ReferenceNo, PCSNP_TYREHISTORY.TR_InvDate as Date FROM PCSNP_TYREHISTORY";
                sql += " WHERE PCSNP_TYREHISTORY.TR_Status<>@TR_Status and PCSNP_TYREHISTORY.TR_Type=@TR_Type and PCSNP_TYREHISTORY.Session=@Session and PCSNP_TYREHISTORY.SubFirm=@SubFirm and PCSNP_TYREHISTORY.Firm=@Firm and ( PCSNP_TYREHISTORY.TR_No LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TYREHISTORY.TR_InvDate LIKE '%' + @SearchTerm + '%'";
                sql += " OR @SearchTerm = '') GROUP BY PCSNP_TYREHISTORY.TR_No,PCSNP_TYREHISTORY.TR_InvDate order by TR_InvDate";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@TR_Status", "D");
                // Filters on type 'TF'.
                cmd.Parameters.AddWithValue("@TR_Type", "TF");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Tyre Take Out Profile")
            {
                string sql = "";
                // Tyre take-out list, with the same shape as the exchange list.
                sql = "SELECT PCSNP_TYREHISTORY.TR_No as ReferenceNo, PCSNP_TYREHISTORY.TR_InvDate as Date FROM PCSNP_TYREHISTORY";
                sql += " WHERE PCSNP_TYREHISTORY.TR_Status<>@TR_Status and PCSNP_TYREHISTORY.TR_Type=@TR_Type and PCSNP_TYREHISTORY.Session=@Session and PCSNP_TYREHISTORY.SubFirm=@SubFirm and PCSNP_TYREHISTORY.Firm=@Firm and ( PCSNP_TYREHISTORY.TR_No LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TYREHISTORY.TR_InvDate LIKE '%' + @SearchTerm + '%'";
                sql += " OR @SearchTerm = '') GROUP BY PCSNP_TYREHISTORY.TR_No,PCSNP_TYREHISTORY.TR_InvDate order by TR_InvDate";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@TR_Status", "D");
                // Filters on type 'TTO'.
                cmd.Parameters.AddWithValue("@TR_Type", "TTO");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Tyre Maintenance Profile")
            {
                string sql = "";
                // Tyre maintenance list, with the same shape as the exchange list.
                sql = "SELECT PCSNP_TYREHISTORY.TR_No as ReferenceNo, PCSNP_TYREHISTORY.TR_InvDate as Date FROM PCSNP_TYREHISTORY";
                sql += " WHERE PCSNP_TYREHISTORY.TR_Status<>@TR_Status and PCSNP_TYREHISTORY.TR_Type=@TR_Type and PCSNP_TYREHISTORY.Session=@Session and PCSNP_TYREHISTORY.SubFirm=@SubFirm and PCSNP_TYREHISTORY.Firm=@Firm and ( PCSNP_TYREHISTORY.TR_No LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TYREHISTORY.TR_InvDate LIKE '%' + @SearchTerm + '%'";
                sql += " OR @SearchTerm = '') GROUP BY PCSNP_TYREHISTORY.TR_No,PCSNP_TYREHISTORY.TR_InvDate order by TR_InvDate";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@TR_Status", "D");
                // Filters on type 'TM'.
                cmd.Parameters.AddWithValue("@TR_Type", "TM");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Employee Salary Sheet Profile(One)" || helptext == "Employee Salary Sheet Profile(Two)")
            {
                string sql = "";
                // The period columns join month and year with a space, so a from-month of 'April'
                // and its year show as 'April' followed by the year. If either part is NULL the
                // joined value is NULL under the default concatenation setting.
                sql = "SELECT PCSNP_EMPSALARYSHEET.EmpSalReference as ReferenceNo, PCSNP_EMPSALARYSHEET.SalMonth as SalaryMonth, PCSNP_EMPSALARYSHEET.FromSalMonth+' '+PCSNP_EMPSALARYSHEET.FromSalYear as FromSalaryMonth, PCSNP_EMPSALARYSHEET.ToSalMonth+' '+PCSNP_EMPSALARYSHEET.ToSalYear as ToSalaryMonth FROM PCSNP_EMPSALARYSHEET";
                sql += " WHERE PCSNP_EMPSALARYSHEET.Type=@Type and PCSNP_EMPSALARYSHEET.Session=@Session and PCSNP_EMPSALARYSHEET.SubFirm=@SubFirm and PCSNP_EMPSALARYSHEET.Firm=@Firm and ( PCSNP_EMPSALARYSHEET.EmpSalReference LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_EMPSALARYSHEET.SalMonth LIKE '%' + @SearchTerm + '%'";
                // EntryDate is grouped because the ORDER BY uses it. A salary reference saved with
                // two different entry dates or periods gives two rows. Only the reference and
                // salary month are searched.
                sql += " OR @SearchTerm = '') GROUP BY PCSNP_EMPSALARYSHEET.EmpSalReference,PCSNP_EMPSALARYSHEET.SalMonth, PCSNP_EMPSALARYSHEET.FromSalMonth, PCSNP_EMPSALARYSHEET.FromSalYear, PCSNP_EMPSALARYSHEET.ToSalMonth, PCSNP_EMPSALARYSHEET.ToSalYear,PCSNP_EMPSALARYSHEET.EntryDate order by PCSNP_EMPSALARYSHEET.EntryDate";

                cmd = new SqlCommand(sql, con);
                // Only rows of type 'Salary' are read. There is no status filter, so every saved
                // sheet in the session is offered.
                cmd.Parameters.AddWithValue("@Type", "Salary");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Consignment Note History Profile")
            {
                // Lists consignment notes, showing the from-party name as CONSIGNOR.
                string sql = "SELECT PCSNP_TRIPHISTORY.TH_No as INVOICENO,PCSNP_TRIPHISTORY.TH_Date as INVOICEDATE,PCSNP_TRIPHISTORY.TH_FPartyName as CONSIGNOR FROM PCSNP_TRIPHISTORY";
                //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                sql += " WHERE PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus<>@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm and (TH_No LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_Date LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_FPartyName LIKE '%' + @SearchTerm + '%'";
                // Sorts by date ascending and then by the prefix-masked number ascending, oldest
                // first, unlike the descending billing lists.
                sql += " OR @SearchTerm = '') GROUP BY PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_FPartyName order by PCSNP_TRIPHISTORY.TH_Date,LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_No)))";

                cmd = new SqlCommand(sql, con);
                // 'Consignment Note' must match TH_Type exactly.
                cmd.Parameters.AddWithValue("@TH_Type", "Consignment Note");
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Issue Profile")
            {
                string sql = "";
                // When issueprofiledesc is 'N', issues are listed oldest first; any other value
                // lists them newest first. Equals is called on the field, so a null
                // issueprofiledesc throws a NullReferenceException.
                if (issueprofiledesc.Equals("N"))
                {
                    sql = "SELECT PCSNP_TRIPHISTORY.TH_No as ReferenceNo,PCSNP_TRIPHISTORY.TH_Date as Date FROM PCSNP_TRIPHISTORY";
                    //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                    sql += " WHERE PCSNP_TRIPHISTORY.TH_THStatus<>@TH_THStatus and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm and ( PCSNP_TRIPHISTORY.TH_No LIKE '%' + @SearchTerm + '%'";
                    sql += " OR PCSNP_TRIPHISTORY.TH_Date LIKE '%' + @SearchTerm + '%'";
                    sql += " OR @SearchTerm = '') GROUP BY PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Date order by TH_Date, LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_No)))";
                }
                else
                {
                    sql = "SELECT PCSNP_TRIPHISTORY.TH_No as ReferenceNo,PCSNP_TRIPHISTORY.TH_Date as Date FROM PCSNP_TRIPHISTORY";
                    //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                    sql += " WHERE PCSNP_TRIPHISTORY.TH_THStatus<>@TH_THStatus and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm and ( PCSNP_TRIPHISTORY.TH_No LIKE '%' + @SearchTerm + '%'";
                    sql += " OR PCSNP_TRIPHISTORY.TH_Date LIKE '%' + @SearchTerm + '%'";
                    // In the descending variant, dates and the numeric part both run downward, so
                    // the latest issue comes first.
                    sql += " OR @SearchTerm = '') GROUP BY PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Date order by TH_Date Desc, LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_No))) DESC";
                }

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                // Both sort variants list 'ISSUE' rows of the current session, sub-firm and firm.
                cmd.Parameters.AddWithValue("@TH_Type", "ISSUE");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Issue Profile(Two)")
            {
                string sql = "";
                // Uses the same ascending and descending choice as Issue Profile, and also shows
                // the issuer id and name stored on the record.
                if (issueprofiledesc.Equals("N"))
                {
                    sql = "SELECT PCSNP_TRIPHISTORY.TH_No as ReferenceNo,PCSNP_TRIPHISTORY.TH_Date as Date, PCSNP_TRIPHISTORY.TH_BillToId as IssuerId,PCSNP_TRIPHISTORY.TH_BillToName as IssuerName FROM PCSNP_TRIPHISTORY";
                    //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                    sql += " WHERE PCSNP_TRIPHISTORY.TH_THStatus<>@TH_THStatus and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm and ( PCSNP_TRIPHISTORY.TH_No LIKE '%' + @SearchTerm + '%'";
                    sql += " OR PCSNP_TRIPHISTORY.TH_Date LIKE '%' + @SearchTerm + '%'";
                    sql += " OR PCSNP_TRIPHISTORY.TH_BillToId LIKE '%' + @SearchTerm + '%'";
                    sql += " OR PCSNP_TRIPHISTORY.TH_BillToName LIKE '%' + @SearchTerm + '%'";
                    // The issuer fields are grouped too, so one issue number stored with two
                    // different issuer names gives two rows.
                    sql += " OR @SearchTerm = '') GROUP BY PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_TRIPHISTORY.TH_BillToName order by PCSNP_TRIPHISTORY.TH_Date, LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_No)))";
                }
                else
                {
                    sql = "SELECT PCSNP_TRIPHISTORY.TH_No as ReferenceNo,PCSNP_TRIPHISTORY.TH_Date as Date, PCSNP_TRIPHISTORY.TH_BillToId as IssuerId,PCSNP_TRIPHISTORY.TH_BillToName as IssuerName FROM PCSNP_TRIPHISTORY";
                    //WHERE statement should avoid the <> ntype, otherwise iposting statement become 0 records
                    sql += " WHERE PCSNP_TRIPHISTORY.TH_THStatus<>@TH_THStatus and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm and ( PCSNP_TRIPHISTORY.TH_No LIKE '%' + @SearchTerm + '%'";
                    sql += " OR PCSNP_TRIPHISTORY.TH_Date LIKE '%' + @SearchTerm + '%'";
                    sql += " OR PCSNP_TRIPHISTORY.TH_BillToId LIKE '%' + @SearchTerm + '%'";
                    sql += " OR PCSNP_TRIPHISTORY.TH_BillToName LIKE '%' + @SearchTerm + '%'";
                    sql += " OR @SearchTerm = '') GROUP BY PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_TRIPHISTORY.TH_BillToName order by PCSNP_TRIPHISTORY.TH_Date Desc, LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_No))) DESC";
                }

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                // Same 'ISSUE' type as the first issue lookup, so both pickers show the same
                // documents.
                cmd.Parameters.AddWithValue("@TH_Type", "ISSUE");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Challan Profile")
            {
                string sql = "";
                // Lists challans with the supplied party. The INNER JOIN hides challans whose
                // bill-to id has no party-master row.
                sql = "SELECT PCSNP_TRIPHISTORY.TH_No as ReferenceNo, PCSNP_TRIPHISTORY.TH_Date as Date, PCSNP_TRIPHISTORY.TH_BillToId as SuppliedId,PCSNP_PARTYMASTER.PartyName as SuppliedName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId";
                sql += " WHERE PCSNP_TRIPHISTORY.TH_THStatus<>@TH_THStatus and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm and ( PCSNP_TRIPHISTORY.TH_No LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_Date LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_BillToId LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_PARTYMASTER.PartyName LIKE '%' + @SearchTerm + '%'";
                // TH_Prefix is not grouped here and the number is not sorted naturally. Rows are
                // ordered by date alone, and rows of the same date come back in no set order.
                sql += " OR @SearchTerm = '') GROUP BY PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_PARTYMASTER.PartyName order by TH_Date";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                // Filters on type 'CHALLAN'.
                cmd.Parameters.AddWithValue("@TH_Type", "CHALLAN");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Supply Credit Profile")
            {
                string sql = "";
                // Lists supply credits with supplier id and name, with the same join and sort as
                // the challan lookup.
                sql = "SELECT PCSNP_TRIPHISTORY.TH_No as ReferenceNo, PCSNP_TRIPHISTORY.TH_Date as Date, PCSNP_TRIPHISTORY.TH_BillToId as SupplierId,PCSNP_PARTYMASTER.PartyName as SupplierName FROM PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId";
                sql += " WHERE PCSNP_TRIPHISTORY.TH_THStatus<>@TH_THStatus and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm and ( PCSNP_TRIPHISTORY.TH_No LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_Date LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_TRIPHISTORY.TH_BillToId LIKE '%' + @SearchTerm + '%'";
                sql += " OR PCSNP_PARTYMASTER.PartyName LIKE '%' + @SearchTerm + '%'";
                sql += " OR @SearchTerm = '') GROUP BY PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_PARTYMASTER.PartyName order by TH_Date";

                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                // 'SUPPLY CREDIT' must match TH_Type exactly.
                cmd.Parameters.AddWithValue("@TH_Type", "SUPPLY CREDIT");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            else if (helptext == "Voucher Profile")
            {
                string sql = "";
                // Lists vouchers of a single date from the settlement bill master. There is no
                // GROUP BY, so every matching row becomes a grid row.
                sql = "SELECT SETTBILLNO as BillNo, SETTDBTYPE as DayBookType, SETTDBHEAD as DayBookHead FROM PCSNP_SETTBILLMASTER";
                sql += " WHERE SETTBILLSTATUS<>@SETTBILLSTATUS and SETTBILLDATE=@SETTBILLDATE and SETTFORM=@SETTFORM and SESSION=@SESSION and FIRM=@FIRM and ( SETTBILLNO LIKE '%' + @SearchTerm + '%'";
                sql += " OR SETTDBTYPE LIKE '%' + @SearchTerm + '%'";
                sql += " OR SETTDBHEAD LIKE '%' + @SearchTerm + '%'";
                // Natural sort without prefix masking. 'V9' comes before 'V10' because the text
                // parts are equal and 9 < 10. Every listed bill number must contain a digit,
                // followed only by digits.
                sql += " OR @SearchTerm = '') order by LEFT(SETTBILLNO,PATINDEX('%[0-9]%',SETTBILLNO)-1), CONVERT(INT,SUBSTRING(SETTBILLNO,PATINDEX('%[0-9]%',SETTBILLNO),LEN(SETTBILLNO)))";

                cmd = new SqlCommand(sql, con);
                // Excludes 'CANCELLED' vouchers. The bank entry branch requires 'COMPLETED'
                // instead.
                cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "CANCELLED");
                // billdate must parse as a date here too; the converted value must equal
                // SETTBILLDATE for a row to be listed.
                cmd.Parameters.AddWithValue("@SETTBILLDATE", Convert.ToDateTime(billdate));
                // Only rows whose SETTFORM is 'VOUCHER' are read. The filter has no sub-firm test.
                cmd.Parameters.AddWithValue("@SETTFORM", "VOUCHER");
                cmd.Parameters.AddWithValue("@SESSION", session);
                cmd.Parameters.AddWithValue("@FIRM", firm);
                cmd.Parameters.AddWithValue("@SearchTerm", txtSearchTerm.Text.Trim());

                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            
            
            
            // Reached only when helptext matched no branch. Callers receive null rather than an
            // empty table and must check for it before binding the grid.
            return null;
        }
    }
}
