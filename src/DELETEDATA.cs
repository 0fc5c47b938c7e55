/*
 * A form that marks trip-history records as deleted by setting their status from "C" to "D". On
 * load it reads session values from the owning LOGIN form, fills the firm list and preselects a
 * default firm. BINDDATA runs a different query for each record type chosen in cmbTYPE. Each query
 * filters on status "C", a date range, the chosen firm and the logged-in organization, and binds
 * the result to fixed grid columns. The user ticks rows, either singly or all at once with the two
 * check boxes. btnDELETE_Click then updates each ticked row and calls BINDDATA again, so the
 * changed records drop out of the grid.
 */
using Microsoft.SqlServer.Management.Smo;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class DELETEDATA : Form
    {
        /// <summary>
        /// Only CreateConnection and the SqlCon.ConnectionString it exposes are used here; the form
        /// does its queries through its own con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One connection shared by every query and update on this form; each method closes it in
        /// its finally block, so it is only open inside a call.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Holds the UPDATE command built for each ticked row in btnDELETE_Click.
        /// </summary>
        SqlCommand cmd;
        /// <summary>
        /// Reassigned by every query; it holds only the adapter of the most recent call.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// Result of the last search; it stays bound to dgvDATA until the next search replaces it.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// ds holds the default-firm lookup from Load; dsCMPINFO holds the firm list that stays
        /// bound to cmbFIRM for the form's lifetime.
        /// </summary>
        DataSet ds, dsCMPINFO;
        String date, userlevel, organization, session, buid, mname;
        /// <summary>
        /// Row index for the loop in btnDELETE_Click, kept as a field and reset to 0 at the start
        /// of each delete.
        /// </summary>
        int i;

        /// <summary>
        /// The connection string must exist before InitializeComponent, because the Load handler
        /// that queries the database can only run after construction.
        /// </summary>
        public DELETEDATA()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Runs once when the form is shown. It requires the form to be opened with a LOGIN form as
        /// its Owner, because the session data is read from that form's labels and title.
        /// </summary>
        private void DELETEDATA_Load(object sender, EventArgs e)
        {
            try
            {

                // If Owner is null, the first member access throws a NullReferenceException; if
                // Owner is another form type, the cast throws an InvalidCastException. Either way
                // the general catch shows the message and the firm list stays unfilled.
                LOGIN a = (LOGIN)Owner;
                date = a.label9.Text;
                userlevel = a.lbluserlevel.Text;
                // Takes everything after the first "->" in the owner's title, e.g. "APP->NORTH"
                // gives "NORTH". Without "->", IndexOf returns -1, so the text from index 1 on is
                // taken.
                organization = a.Text.Substring(a.Text.IndexOf("->") + 2);
                session = a.label13.Text;
                buid = a.lbluid.Text;
                // Name of this computer as reported by the runtime.
                mname = System.Environment.MachineName;

                // The firm list must be bound first, so that setting cmbFIRM.Text below can match
                // an item in the list.
                BINDCOMPANY();
                // Picks the default firm: the first organization row whose User_Level is 'T'. If
                // there is none, cmbFIRM is left with no selection.
                String c = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(c, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    // Only the first returned row is used, even when several organizations match.
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }

                // Starts keyboard focus on the firm box; Enter then moves through the rest of the
                // form via DELETEDATA_KeyDown.
                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens and closes the connection on its own when it finds it closed, so this
                // Close only matters if an exception interrupts that.
                con.Close();
            }
        }
        /// <summary>
        /// Loads every firm name into cmbFIRM. The value the searches later use is the box's
        /// trimmed Text, not a selected value.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                String c = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(c, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    // Binding only happens when rows exist; with an empty table, cmbFIRM keeps
                    // whatever items it already has.
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Clears the automatic selection of the first item, so the firm shown comes
                    // only from the default set in Load or from the user.
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        private void btnSEARCH_Click(object sender, EventArgs e)
        {
            BINDDATA();
        }
        /// <summary>
        /// Rebuilds the grid for the record type named in cmbTYPE. Every branch follows the same
        /// pattern: clear the grid, run a parameterised SELECT with status "C", then map grid
        /// columns 0 to 7 to that query's fields before binding. Column 8, the SELECT check box,
        /// has no data property, so every new result starts with no row ticked. A search with no
        /// results leaves the grid empty, because the old DataSource has already been cleared.
        /// </summary>
        private void BINDDATA()
        {
            try
            {
                // The branches compare the exact trimmed text of cmbTYPE. Any text not matched by
                // an earlier branch falls through to the final else, which treats it as vehicle
                // maintenance.
                if (cmbTYPE.Text.Trim().Equals("BILTY"))
                {
                    // Unbinding first means an empty result leaves no rows from the previous
                    // search behind.
                    dgvDATA.DataSource = null;
                    // Column 2 shows the vehicle number for this type and for the two trip-history
                    // types; the other branches bind it to the date and hide it.
                    dgvDATA.Columns[2].Visible = true;
                    // Like the other branches, this one filters on both the firm chosen in cmbFIRM
                    // (SubFirm) and the logged-in organization.
                    String c = "select PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_VehicleNo,PCSNP_TRIPHISTORY.TH_TransporterId,PCSNP_PARTYMASTER.PartyName,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.SubFirm,PCSNP_TRIPHISTORY.Firm from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_TransporterId=PCSNP_PARTYMASTER.PartyId" +
                        " where PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm group by PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_VehicleNo,PCSNP_TRIPHISTORY.TH_TransporterId,PCSNP_PARTYMASTER.PartyName,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.SubFirm,PCSNP_TRIPHISTORY.Firm order by PCSNP_TRIPHISTORY.TH_Date,LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',PCSNP_TRIPHISTORY.TH_No)-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No, PATINDEX('%[0-9]%', PCSNP_TRIPHISTORY.TH_No), PATINDEX('%[0-9][^0-9]%', PCSNP_TRIPHISTORY.TH_No + 't') - PATINDEX('%[0-9]%', PCSNP_TRIPHISTORY.TH_No) + 1))";
                    // The query sorts by date, then by the text before the first digit of TH_No,
                    // then by the first run of digits as an integer. Appending 't' ensures a
                    // non-digit always follows the last digit. For "BL12/A", 't' is added to give
                    // "BL12/At": the first digit is at 3 and the digit-then-non-digit match is at
                    // 4, so the length is 4-3+1=2. That gives prefix "BL" and number 12, and "BL2"
                    // then sorts before "BL12".
                    da = new SqlDataAdapter(c, con);
                    // The stored type text differs from the label shown in cmbTYPE, e.g. "Bilty"
                    // for "BILTY".
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Bilty");
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    // Only records with status "C" are listed; btnDELETE_Click sets "D", which is
                    // what removes a row from later searches.
                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                    // The pickers' dates are used. Both ends come out at midnight, so BETWEEN
                    // includes the To day only for values stored without a time.
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", dateFSEARCH.Value.Date);
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", dateTSEARCH.Value.Date);
                    // The organization taken from the login title; it restricts results to records
                    // written under that organization.
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    da.Fill(dt);
                    // With no rows, the grid stays unbound and nothing is shown; no message is
                    // given.
                    if (dt.Rows.Count > 0)
                    {
                        // Stops the grid from adding columns of its own, so only the nine designer
                        // columns appear and the hard-coded indexes below stay valid.
                        dgvDATA.AutoGenerateColumns = false;
                        // Names and data properties are reassigned on every search, because each
                        // branch maps columns 1 to 3 to different fields. btnDELETE_Click reads
                        // cells by index, so column 1 must hold the record number, 0 the date, and
                        // 6 and 7 the sub firm and firm.
                        dgvDATA.Columns[0].Name = "TH_Date";
                        dgvDATA.Columns[0].DataPropertyName = "TH_Date";
                        dgvDATA.Columns[1].Name = "TH_No";
                        dgvDATA.Columns[1].DataPropertyName = "TH_No";
                        dgvDATA.Columns[2].Name = "TH_VehicleNo";
                        dgvDATA.Columns[2].DataPropertyName = "TH_VehicleNo";
                        dgvDATA.Columns[3].Name = "TH_TransporterId";
                        dgvDATA.Columns[3].DataPropertyName = "TH_TransporterId";
                        dgvDATA.Columns[4].Name = "PartyName";
                        dgvDATA.Columns[4].DataPropertyName = "PartyName";
                        dgvDATA.Columns[5].Name = "TH_Type";
                        dgvDATA.Columns[5].DataPropertyName = "TH_Type";
                        dgvDATA.Columns[6].Name = "SubFirm";
                        dgvDATA.Columns[6].DataPropertyName = "SubFirm";
                        dgvDATA.Columns[7].Name = "Firm";
                        dgvDATA.Columns[7].DataPropertyName = "Firm";
                        // Binding raises DataBindingComplete, which clears the grid's default
                        // selection.
                        dgvDATA.DataSource = dt;
                    }
                }
                else if (cmbTYPE.Text.Trim().Equals("OUTWARD TRIP HISTORY(OTHER)"))
                {
                    // Same layout as the BILTY branch, but the party comes from
                    // TH_VehicleProviderId.
                    dgvDATA.DataSource = null;
                    dgvDATA.Columns[2].Visible = true;
                    // Here the numeric sort key is everything from the first digit to the end,
                    // which CONVERT can only read when that remainder is all digits, e.g. "OT45"
                    // sorts as "OT" then 45.
                    String c = "select PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_VehicleNo,PCSNP_TRIPHISTORY.TH_VehicleProviderId,PCSNP_PARTYMASTER.PartyName,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.SubFirm,PCSNP_TRIPHISTORY.Firm from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_VehicleProviderId=PCSNP_PARTYMASTER.PartyId" +
                        " where PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm group by PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_VehicleNo,PCSNP_TRIPHISTORY.TH_VehicleProviderId,PCSNP_PARTYMASTER.PartyName,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.SubFirm,PCSNP_TRIPHISTORY.Firm order by PCSNP_TRIPHISTORY.TH_Date,LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',PCSNP_TRIPHISTORY.TH_No)-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',PCSNP_TRIPHISTORY.TH_No),LEN(PCSNP_TRIPHISTORY.TH_No)))";
                    da = new SqlDataAdapter(c, con);
                    // Matches the stored type "Outward TH(O)".
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Outward TH(O)");
                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", dateFSEARCH.Value.Date);
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", dateTSEARCH.Value.Date);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        dgvDATA.AutoGenerateColumns = false;
                        dgvDATA.Columns[0].Name = "TH_Date";
                        dgvDATA.Columns[0].DataPropertyName = "TH_Date";
                        dgvDATA.Columns[1].Name = "TH_No";
                        dgvDATA.Columns[1].DataPropertyName = "TH_No";
                        dgvDATA.Columns[2].Name = "TH_VehicleNo";
                        dgvDATA.Columns[2].DataPropertyName = "TH_VehicleNo";
                        dgvDATA.Columns[3].Name = "TH_VehicleProviderId";
                        dgvDATA.Columns[3].DataPropertyName = "TH_VehicleProviderId";
                        dgvDATA.Columns[4].Name = "PartyName";
                        dgvDATA.Columns[4].DataPropertyName = "PartyName";
                        dgvDATA.Columns[5].Name = "TH_Type";
                        dgvDATA.Columns[5].DataPropertyName = "TH_Type";
                        dgvDATA.Columns[6].Name = "SubFirm";
                        dgvDATA.Columns[6].DataPropertyName = "SubFirm";
                        dgvDATA.Columns[7].Name = "Firm";
                        dgvDATA.Columns[7].DataPropertyName = "Firm";
                        dgvDATA.DataSource = dt;
                    }
                }
                else if (cmbTYPE.Text.Trim().Equals("INWARD TRIP HISTORY"))
                {
                    // Same query as the outward branch, but for records stored with type "Inward
                    // TH".
                    dgvDATA.DataSource = null;
                    dgvDATA.Columns[2].Visible = true;
                    // Joins on TH_VehicleProviderId and groups by every selected column, so lines
                    // that share one number and date show as one grid row.
                    String c = "select PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_VehicleNo,PCSNP_TRIPHISTORY.TH_VehicleProviderId,PCSNP_PARTYMASTER.PartyName,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.SubFirm,PCSNP_TRIPHISTORY.Firm from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_VehicleProviderId=PCSNP_PARTYMASTER.PartyId" +
                        " where PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm group by PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_VehicleNo,PCSNP_TRIPHISTORY.TH_VehicleProviderId,PCSNP_PARTYMASTER.PartyName,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.SubFirm,PCSNP_TRIPHISTORY.Firm order by PCSNP_TRIPHISTORY.TH_Date,LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',PCSNP_TRIPHISTORY.TH_No)-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',PCSNP_TRIPHISTORY.TH_No),LEN(PCSNP_TRIPHISTORY.TH_No)))";
                    da = new SqlDataAdapter(c, con);
                    // Stored type text for this branch.
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Inward TH");
                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", dateFSEARCH.Value.Date);
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", dateTSEARCH.Value.Date);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        dgvDATA.AutoGenerateColumns = false;
                        dgvDATA.Columns[0].Name = "TH_Date";
                        dgvDATA.Columns[0].DataPropertyName = "TH_Date";
                        dgvDATA.Columns[1].Name = "TH_No";
                        dgvDATA.Columns[1].DataPropertyName = "TH_No";
                        dgvDATA.Columns[2].Name = "TH_VehicleNo";
                        dgvDATA.Columns[2].DataPropertyName = "TH_VehicleNo";
                        dgvDATA.Columns[3].Name = "TH_VehicleProviderId";
                        dgvDATA.Columns[3].DataPropertyName = "TH_VehicleProviderId";
                        dgvDATA.Columns[4].Name = "PartyName";
                        dgvDATA.Columns[4].DataPropertyName = "PartyName";
                        dgvDATA.Columns[5].Name = "TH_Type";
                        dgvDATA.Columns[5].DataPropertyName = "TH_Type";
                        dgvDATA.Columns[6].Name = "SubFirm";
                        dgvDATA.Columns[6].DataPropertyName = "SubFirm";
                        dgvDATA.Columns[7].Name = "Firm";
                        dgvDATA.Columns[7].DataPropertyName = "Firm";
                        dgvDATA.DataSource = dt;
                    }
                }
                else if (cmbTYPE.Text.Trim().Equals("PURCHASE ENTRY"))
                {
                    // For purchase entries, the party comes from TH_BillToId and there is no
                    // vehicle column.
                    dgvDATA.DataSource = null;
                    // Hides column 2, which this branch binds to TH_Date again instead of a
                    // vehicle number.
                    dgvDATA.Columns[2].Visible = false;
                    // GROUP BY collapses the lines of one purchase into one grid row; deleting
                    // that row later updates all of them, because the UPDATE matches on number,
                    // date and firms.
                    String c = "select PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_PARTYMASTER.PartyName,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.SubFirm,PCSNP_TRIPHISTORY.Firm from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm Group BY PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_PARTYMASTER.PartyName,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.SubFirm,PCSNP_TRIPHISTORY.Firm order by PCSNP_TRIPHISTORY.TH_Date,LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',PCSNP_TRIPHISTORY.TH_No)-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',PCSNP_TRIPHISTORY.TH_No),LEN(PCSNP_TRIPHISTORY.TH_No)))";
                    da = new SqlDataAdapter(c, con);
                    // Stored type "PURCHASE".
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", dateFSEARCH.Value.Date);
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", dateTSEARCH.Value.Date);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        dgvDATA.AutoGenerateColumns = false;
                        dgvDATA.Columns[0].Name = "TH_Date";
                        dgvDATA.Columns[0].DataPropertyName = "TH_Date";
                        dgvDATA.Columns[1].Name = "TH_No";
                        dgvDATA.Columns[1].DataPropertyName = "TH_No";
                        // Column 2 keeps a binding so the grid always has a field for it, even
                        // while hidden.
                        dgvDATA.Columns[2].Name = "TH_Date";
                        dgvDATA.Columns[2].DataPropertyName = "TH_Date";
                        dgvDATA.Columns[3].Name = "TH_BillToId";
                        dgvDATA.Columns[3].DataPropertyName = "TH_BillToId";
                        dgvDATA.Columns[4].Name = "PartyName";
                        dgvDATA.Columns[4].DataPropertyName = "PartyName";
                        dgvDATA.Columns[5].Name = "TH_Type";
                        dgvDATA.Columns[5].DataPropertyName = "TH_Type";
                        dgvDATA.Columns[6].Name = "SubFirm";
                        dgvDATA.Columns[6].DataPropertyName = "SubFirm";
                        dgvDATA.Columns[7].Name = "Firm";
                        dgvDATA.Columns[7].DataPropertyName = "Firm";
                        dgvDATA.DataSource = dt;
                    }
                }
                else if (cmbTYPE.Text.Trim().Equals("ISSUE ENTRY(TH)"))
                {
                    // Issue entries are split by TH_EntryType; this branch lists only those stored
                    // with "TH".
                    dgvDATA.DataSource = null;
                    dgvDATA.Columns[2].Visible = false;
                    // Same as the purchase query, with the added TH_EntryType condition.
                    String c = "select PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_PARTYMASTER.PartyName,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.SubFirm,PCSNP_TRIPHISTORY.Firm from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.TH_EntryType=@TH_EntryType and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm Group BY PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_PARTYMASTER.PartyName,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.SubFirm,PCSNP_TRIPHISTORY.Firm order by PCSNP_TRIPHISTORY.TH_Date,LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',PCSNP_TRIPHISTORY.TH_No)-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',PCSNP_TRIPHISTORY.TH_No),LEN(PCSNP_TRIPHISTORY.TH_No)))";
                    da = new SqlDataAdapter(c, con);
                    // Both the entry type and the type must match: "TH" and "ISSUE".
                    da.SelectCommand.Parameters.AddWithValue("@TH_EntryType", "TH");
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "ISSUE");
                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", dateFSEARCH.Value.Date);
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", dateTSEARCH.Value.Date);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        dgvDATA.AutoGenerateColumns = false;
                        dgvDATA.Columns[0].Name = "TH_Date";
                        dgvDATA.Columns[0].DataPropertyName = "TH_Date";
                        dgvDATA.Columns[1].Name = "TH_No";
                        dgvDATA.Columns[1].DataPropertyName = "TH_No";
                        dgvDATA.Columns[2].Name = "TH_Date";
                        dgvDATA.Columns[2].DataPropertyName = "TH_Date";
                        dgvDATA.Columns[3].Name = "TH_BillToId";
                        dgvDATA.Columns[3].DataPropertyName = "TH_BillToId";
                        dgvDATA.Columns[4].Name = "PartyName";
                        dgvDATA.Columns[4].DataPropertyName = "PartyName";
                        dgvDATA.Columns[5].Name = "TH_Type";
                        dgvDATA.Columns[5].DataPropertyName = "TH_Type";
                        dgvDATA.Columns[6].Name = "SubFirm";
                        dgvDATA.Columns[6].DataPropertyName = "SubFirm";
                        dgvDATA.Columns[7].Name = "Firm";
                        dgvDATA.Columns[7].DataPropertyName = "Firm";
                        dgvDATA.DataSource = dt;
                    }
                }
                else if (cmbTYPE.Text.Trim().Equals("ISSUE ENTRY(THO)"))
                {
                    // The issue entries stored with entry type "THO".
                    dgvDATA.DataSource = null;
                    dgvDATA.Columns[2].Visible = false;
                    // Identical to the ISSUE ENTRY(TH) query; only the @TH_EntryType value
                    // differs.
                    String c = "select PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_PARTYMASTER.PartyName,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.SubFirm,PCSNP_TRIPHISTORY.Firm from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.TH_EntryType=@TH_EntryType and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm Group BY PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_PARTYMASTER.PartyName,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.SubFirm,PCSNP_TRIPHISTORY.Firm order by PCSNP_TRIPHISTORY.TH_Date,LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',PCSNP_TRIPHISTORY.TH_No)-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',PCSNP_TRIPHISTORY.TH_No),LEN(PCSNP_TRIPHISTORY.TH_No)))";
                    da = new SqlDataAdapter(c, con);
                    // "THO" separates these rows from the "TH" issue entries, which share the type
                    // "ISSUE".
                    da.SelectCommand.Parameters.AddWithValue("@TH_EntryType", "THO");
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "ISSUE");
                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", dateFSEARCH.Value.Date);
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", dateTSEARCH.Value.Date);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        dgvDATA.AutoGenerateColumns = false;
                        dgvDATA.Columns[0].Name = "TH_Date";
                        dgvDATA.Columns[0].DataPropertyName = "TH_Date";
                        dgvDATA.Columns[1].Name = "TH_No";
                        dgvDATA.Columns[1].DataPropertyName = "TH_No";
                        dgvDATA.Columns[2].Name = "TH_Date";
                        dgvDATA.Columns[2].DataPropertyName = "TH_Date";
                        dgvDATA.Columns[3].Name = "TH_BillToId";
                        dgvDATA.Columns[3].DataPropertyName = "TH_BillToId";
                        dgvDATA.Columns[4].Name = "PartyName";
                        dgvDATA.Columns[4].DataPropertyName = "PartyName";
                        dgvDATA.Columns[5].Name = "TH_Type";
                        dgvDATA.Columns[5].DataPropertyName = "TH_Type";
                        dgvDATA.Columns[6].Name = "SubFirm";
                        dgvDATA.Columns[6].DataPropertyName = "SubFirm";
                        dgvDATA.Columns[7].Name = "Firm";
                        dgvDATA.Columns[7].DataPropertyName = "Firm";
                        dgvDATA.DataSource = dt;
                    }
                }
                else if (cmbTYPE.Text.Trim().Equals("RECEIPT VOUCHER"))
                {
                    // Vouchers are numbered by TH_ARReceiptNo rather than TH_No.
                    dgvDATA.DataSource = null;
                    dgvDATA.Columns[2].Visible = false;
                    // This query has no GROUP BY, so each matching trip-history row gets its own
                    // grid row, and the sort keys come from TH_ARReceiptNo.
                    String c = "select PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_ARReceiptNo,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_PARTYMASTER.PartyName,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.SubFirm,PCSNP_TRIPHISTORY.Firm from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm order by PCSNP_TRIPHISTORY.TH_Date,LEFT(PCSNP_TRIPHISTORY.TH_ARReceiptNo,PATINDEX('%[0-9]%',PCSNP_TRIPHISTORY.TH_ARReceiptNo)-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_ARReceiptNo,PATINDEX('%[0-9]%',PCSNP_TRIPHISTORY.TH_ARReceiptNo),LEN(PCSNP_TRIPHISTORY.TH_ARReceiptNo)))";
                    da = new SqlDataAdapter(c, con);
                    // Receipt vouchers are stored with type "AR".
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "AR");
                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", dateFSEARCH.Value.Date);
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", dateTSEARCH.Value.Date);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        dgvDATA.AutoGenerateColumns = false;
                        dgvDATA.Columns[0].Name = "TH_Date";
                        dgvDATA.Columns[0].DataPropertyName = "TH_Date";
                        dgvDATA.Columns[1].Name = "TH_No";
                        // Column 1 keeps the name "TH_No" but shows the receipt number; this is
                        // why the delete UPDATE matches @TH_No against both TH_No and
                        // TH_ARReceiptNo.
                        dgvDATA.Columns[1].DataPropertyName = "TH_ARReceiptNo";
                        dgvDATA.Columns[2].Name = "TH_Date";
                        dgvDATA.Columns[2].DataPropertyName = "TH_Date";
                        dgvDATA.Columns[3].Name = "TH_BillToId";
                        dgvDATA.Columns[3].DataPropertyName = "TH_BillToId";
                        dgvDATA.Columns[4].Name = "PartyName";
                        dgvDATA.Columns[4].DataPropertyName = "PartyName";
                        dgvDATA.Columns[5].Name = "TH_Type";
                        dgvDATA.Columns[5].DataPropertyName = "TH_Type";
                        dgvDATA.Columns[6].Name = "SubFirm";
                        dgvDATA.Columns[6].DataPropertyName = "SubFirm";
                        dgvDATA.Columns[7].Name = "Firm";
                        dgvDATA.Columns[7].DataPropertyName = "Firm";
                        dgvDATA.DataSource = dt;
                    }
                }
                else if (cmbTYPE.Text.Trim().Equals("PAYMENT VOUCHER"))
                {
                    // Same as the receipt voucher branch, but for type "AS".
                    dgvDATA.DataSource = null;
                    dgvDATA.Columns[2].Visible = false;
                    // Same text as the receipt voucher query; only the type parameter differs.
                    String c = "select PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_ARReceiptNo,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_PARTYMASTER.PartyName,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.SubFirm,PCSNP_TRIPHISTORY.Firm from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm order by PCSNP_TRIPHISTORY.TH_Date,LEFT(PCSNP_TRIPHISTORY.TH_ARReceiptNo,PATINDEX('%[0-9]%',PCSNP_TRIPHISTORY.TH_ARReceiptNo)-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_ARReceiptNo,PATINDEX('%[0-9]%',PCSNP_TRIPHISTORY.TH_ARReceiptNo),LEN(PCSNP_TRIPHISTORY.TH_ARReceiptNo)))";
                    da = new SqlDataAdapter(c, con);
                    // Payment vouchers are stored with type "AS".
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "AS");
                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", dateFSEARCH.Value.Date);
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", dateTSEARCH.Value.Date);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        dgvDATA.AutoGenerateColumns = false;
                        dgvDATA.Columns[0].Name = "TH_Date";
                        dgvDATA.Columns[0].DataPropertyName = "TH_Date";
                        dgvDATA.Columns[1].Name = "TH_No";
                        dgvDATA.Columns[1].DataPropertyName = "TH_ARReceiptNo";
                        dgvDATA.Columns[2].Name = "TH_Date";
                        dgvDATA.Columns[2].DataPropertyName = "TH_Date";
                        dgvDATA.Columns[3].Name = "TH_BillToId";
                        dgvDATA.Columns[3].DataPropertyName = "TH_BillToId";
                        dgvDATA.Columns[4].Name = "PartyName";
                        dgvDATA.Columns[4].DataPropertyName = "PartyName";
                        dgvDATA.Columns[5].Name = "TH_Type";
                        dgvDATA.Columns[5].DataPropertyName = "TH_Type";
                        dgvDATA.Columns[6].Name = "SubFirm";
                        dgvDATA.Columns[6].DataPropertyName = "SubFirm";
                        dgvDATA.Columns[7].Name = "Firm";
                        dgvDATA.Columns[7].DataPropertyName = "Firm";
                        dgvDATA.DataSource = dt;
                    }
                }
                else if (cmbTYPE.Text.Trim().Equals("DAYBOOK RECEIPT/PAYMENT"))
                {
                    // Lists both daybook receipts and daybook payments in one grid.
                    dgvDATA.DataSource = null;
                    dgvDATA.Columns[2].Visible = false;
                    // The OR is kept inside parentheses so that the status, date and firm
                    // conditions apply to both types.
                    String c = "select PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_ARReceiptNo,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_PARTYMASTER.PartyName,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.SubFirm,PCSNP_TRIPHISTORY.Firm from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and (PCSNP_TRIPHISTORY.TH_Type=@TH_Type or PCSNP_TRIPHISTORY.TH_Type=@FTH_Type) and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm order by PCSNP_TRIPHISTORY.TH_Date,LEFT(PCSNP_TRIPHISTORY.TH_ARReceiptNo,PATINDEX('%[0-9]%',PCSNP_TRIPHISTORY.TH_ARReceiptNo)-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_ARReceiptNo,PATINDEX('%[0-9]%',PCSNP_TRIPHISTORY.TH_ARReceiptNo),LEN(PCSNP_TRIPHISTORY.TH_ARReceiptNo)))";
                    da = new SqlDataAdapter(c, con);
                    // @TH_Type and @FTH_Type give the two accepted type values, "RECEIPT" and
                    // "PAYMENT".
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "RECEIPT");
                    da.SelectCommand.Parameters.AddWithValue("@FTH_Type", "PAYMENT");
                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", dateFSEARCH.Value.Date);
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", dateTSEARCH.Value.Date);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        dgvDATA.AutoGenerateColumns = false;
                        dgvDATA.Columns[0].Name = "TH_Date";
                        dgvDATA.Columns[0].DataPropertyName = "TH_Date";
                        dgvDATA.Columns[1].Name = "TH_No";
                        dgvDATA.Columns[1].DataPropertyName = "TH_ARReceiptNo";
                        dgvDATA.Columns[2].Name = "TH_Date";
                        dgvDATA.Columns[2].DataPropertyName = "TH_Date";
                        dgvDATA.Columns[3].Name = "TH_BillToId";
                        dgvDATA.Columns[3].DataPropertyName = "TH_BillToId";
                        dgvDATA.Columns[4].Name = "PartyName";
                        dgvDATA.Columns[4].DataPropertyName = "PartyName";
                        dgvDATA.Columns[5].Name = "TH_Type";
                        dgvDATA.Columns[5].DataPropertyName = "TH_Type";
                        dgvDATA.Columns[6].Name = "SubFirm";
                        dgvDATA.Columns[6].DataPropertyName = "SubFirm";
                        dgvDATA.Columns[7].Name = "Firm";
                        dgvDATA.Columns[7].DataPropertyName = "Firm";
                        dgvDATA.DataSource = dt;
                    }
                }
                else
                {
                    // Catch-all branch; with the listed items it handles "VEHICLE MAINTENANCE".
                    dgvDATA.DataSource = null;
                    dgvDATA.Columns[2].Visible = false;
                    // Joins on TH_BillToId and groups lines by number, like the purchase query.
                    String c = "select PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_PARTYMASTER.PartyName,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.SubFirm,PCSNP_TRIPHISTORY.Firm from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm Group BY PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_BillToId,PCSNP_PARTYMASTER.PartyName,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.SubFirm,PCSNP_TRIPHISTORY.Firm order by PCSNP_TRIPHISTORY.TH_Date,LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',PCSNP_TRIPHISTORY.TH_No)-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',PCSNP_TRIPHISTORY.TH_No),LEN(PCSNP_TRIPHISTORY.TH_No)))";
                    da = new SqlDataAdapter(c, con);
                    // Vehicle maintenance records are stored with type "VM".
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "VM");
                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", dateFSEARCH.Value.Date);
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", dateTSEARCH.Value.Date);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        dgvDATA.AutoGenerateColumns = false;
                        dgvDATA.Columns[0].Name = "TH_Date";
                        dgvDATA.Columns[0].DataPropertyName = "TH_Date";
                        dgvDATA.Columns[1].Name = "TH_No";
                        dgvDATA.Columns[1].DataPropertyName = "TH_No";
                        dgvDATA.Columns[2].Name = "TH_Date";
                        dgvDATA.Columns[2].DataPropertyName = "TH_Date";
                        dgvDATA.Columns[3].Name = "TH_BillToId";
                        dgvDATA.Columns[3].DataPropertyName = "TH_BillToId";
                        dgvDATA.Columns[4].Name = "PartyName";
                        dgvDATA.Columns[4].DataPropertyName = "PartyName";
                        dgvDATA.Columns[5].Name = "TH_Type";
                        dgvDATA.Columns[5].DataPropertyName = "TH_Type";
                        dgvDATA.Columns[6].Name = "SubFirm";
                        dgvDATA.Columns[6].DataPropertyName = "SubFirm";
                        dgvDATA.Columns[7].Name = "Firm";
                        dgvDATA.Columns[7].DataPropertyName = "Firm";
                        dgvDATA.DataSource = dt;
                    }
                }
            }
            catch (SqlException ex)
            {
                // A failed query leaves the grid already unbound from the step at the start of the
                // branch, so it shows no rows after the message.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Only matters if an exception leaves the connection open; Fill has normally
                // closed it already.
                con.Close();
            }
        }
        /// <summary>
        /// Ticks column 8, the SELECT column, in every row, and unticks the "UNSELECT" box.
        /// Clearing this box does not untick any rows.
        /// </summary>
        private void chkCHECKED_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCHECKED.Checked)
            {
                // This raises chkUNCHECKED_CheckedChanged, which does nothing when its box is
                // unchecked, so the two handlers do not loop.
                chkUNCHECKED.Checked = false;
                // AllowUserToAddRows is false, so Rows.Count counts only bound rows, with no blank
                // new row.
                for (int i = 0; i < dgvDATA.Rows.Count; i++)
                {
                    // Index 8 is the check box column, the last one in the designer's AddRange
                    // order.
                    dgvDATA.Rows[i].Cells[8].Value = true;
                }
            }
        }
        /// <summary>
        /// The reverse of chkCHECKED_CheckedChanged: it unticks every row and clears the "SELECT"
        /// box.
        /// </summary>
        private void chkUNCHECKED_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUNCHECKED.Checked)
            {
                chkCHECKED.Checked = false;
                for (int i = 0; i < dgvDATA.Rows.Count; i++)
                {
                    dgvDATA.Rows[i].Cells[8].Value = false;
                }
            }
        }
        /// <summary>
        /// Marks each ticked row as deleted by setting its status to "D", then repeats the search.
        /// The records stay in the table; they drop out only because every search filters on status
        /// "C".
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset because i is a field that keeps its value between clicks.
                i = 0;
                // Each row gets its own command and its own open and close, with no transaction.
                // If one update fails, the updates already run stay in place and the rows after it
                // are skipped.
                while (i < dgvDATA.Rows.Count)
                {
                    // An unticked cell that was never set holds null, which Convert.ToBoolean
                    // turns into false, so the row is skipped.
                    if (Convert.ToBoolean(dgvDATA.Rows[i].Cells[8].Value) == true)
                    {
                        // One UPDATE can change several rows: every trip-history line with that
                        // number, or receipt number, on that date for the same sub firm and firm.
                        // This matches the grouped rows in the search.
                        String c = "update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus where (TH_No=@TH_No or TH_ARReceiptNo=@TH_No) and TH_Date=@TH_Date and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(c, con);
                        cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                        // The number comes from column 1, which holds TH_No or TH_ARReceiptNo
                        // depending on the branch BINDDATA ran.
                        cmd.Parameters.AddWithValue("@TH_No", dgvDATA.Rows[i].Cells[1].FormattedValue.ToString());
                        // The grid's displayed date is parsed back with the current culture, so
                        // the display format and the parse culture must agree for the match to
                        // find the row.
                        cmd.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(dgvDATA.Rows[i].Cells[0].FormattedValue.ToString()));
                        // Sub firm and firm come from the hidden columns 6 and 7 of the row, not
                        // from the current cmbFIRM text.
                        cmd.Parameters.AddWithValue("@SubFirm", dgvDATA.Rows[i].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Firm", dgvDATA.Rows[i].Cells[7].FormattedValue.ToString());
                        // The connection is opened just for this update, because Fill's own open
                        // and close left it closed.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    i++;
                }
                // Re-runs the search with the current filters, so the deleted records disappear
                // and all ticks are cleared. This is skipped if an update throws.
                BINDDATA();
            }
            catch (SqlException ex)
            {
                // The exception message is shown; the grid keeps its rows and ticks, so the user
                // can see what was not refreshed.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes the connection if an update threw between Open and Close.
                con.Close();
            }
        }
        /// <summary>
        /// Asks for confirmation before closing; Cancel keeps the form open.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            DialogResult result2 = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (result2 == DialogResult.OK)
            {
                Close();
            }
        }
        /// <summary>
        /// KeyPreview is set on the form, so this handler sees key presses before the focused
        /// control does.
        /// </summary>
        private void DELETEDATA_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts like Tab: SuppressKeyPress stops the key from reaching the control, and
            // focus moves forward in tab order, wrapping from the last control to the first.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            // Escape asks the same question as the CLOSE button.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult result2 = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (result2 == DialogResult.OK)
                {
                    Close();
                }
                return;
            }
        }
        /// <summary>
        /// Runs after each bind in BINDDATA, so no row shows as selected when results appear.
        /// </summary>
        private void dgvDATA_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvDATA.ClearSelection();
        }
        /// <summary>
        /// Delete is blocked separately, because it raises only KeyDown and not KeyPress.
        /// </summary>
        private void cmbTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Throws away every typed character, so cmbTYPE can only be changed by picking an item.
        /// This keeps its Text equal to one of the strings BINDDATA compares.
        /// </summary>
        private void cmbTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Blocks Delete in the firm box, as in cmbTYPE.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Typed characters are dropped, so the firm can only be chosen from the bound list, or set
        /// by the default in Load.
        /// </summary>
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
    }
}
