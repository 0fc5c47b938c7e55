/*
 * Shows one of four tyre history reports in a Crystal Reports viewer that fills the window. A
 * caller passes the chosen report type, a session flag, the session, the sub-firm and the firm
 * through THDATA, which has to run before the form is shown because the Load handler reads those
 * fields. On load the handler picks a query and an .rpt file by report type, fills a DataTable
 * through a SqlDataAdapter, and binds it with header and firm parameters to a ReportDocument. That
 * document is kept in rd until FormClosing detaches it from the viewer and disposes it, and Escape
 * asks for confirmation before closing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Resources;
using System.Runtime.CompilerServices;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class TYREPURCHASESCRAPSTOCKFORM : Form
    {
        /// <summary>
        /// The constructor calls CreateConnection on this helper, and only its SqlCon connection
        /// string is used afterwards.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// This form's own connection, built from the helper's connection string. The adapters open
        /// and close it during Fill, and Load closes it again in its finally block.
        /// </summary>
        private SqlConnection con;
        private SqlDataAdapter da;
        private SqlCommand cmd;
        DataTable dt = new DataTable();
        DataSet ds = new DataSet();
        DataSet dsCMPINFO = new DataSet();
        ToolTip toolTipTitle = new ToolTip();
        /// <summary>
        /// These defaults apply if THDATA is never called. An empty type falls through to the
        /// maintenance branch of Load, and "Y" adds the session filter.
        /// </summary>
        string tyretype = "", tyretranssn = "Y";
        /// <summary>
        /// The report bound to the viewer. It is set only when a query returns rows and is released
        /// by FormClosing, so it stays null whenever no report was shown.
        /// </summary>
        ReportDocument rd = null;
        string sno;
        string header;
        string session;
        string subfirm;
        string organization;
        public TYREPURCHASESCRAPSTOCKFORM()
        {
            // This runs first because the next line reads dlac.SqlCon. InitializeComponent comes
            // after, so the connection exists before any handler wired by the designer can fire.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Copies the caller's selections into fields. The combo boxes' trimmed Text is read once
        /// here, so later changes to them do not reach the report. Call this before Show, since
        /// Load reads these fields. A null ComboBox throws here.
        /// </summary>
        public void THDATA(ComboBox txtTyreType,string ttranssn,string ssn,ComboBox sbfm,string fm)
        {
            tyretype = txtTyreType.Text.Trim();
            tyretranssn = ttranssn;
            session = ssn;
            subfirm = sbfm.Text.Trim();
            organization = fm;
        }

        /// <summary>
        /// Chooses a branch by exact, case-sensitive match on tyretype. Every branch excludes rows
        /// whose status is "D" and filters by SubFirm and Firm, then binds a report only if rows
        /// came back.
        /// </summary>
        private void TYREPURCHASESCRAPSTOCKFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Footer text, passed to every report as the SNO parameter.
                sno = "Developed by TELRONO - +91-0000000000";
                // For example, a type of "TYRE SCRAP" gives "TRANSACTION HISTORY OF - TYRE SCRAP".
                header = "TRANSACTION HISTORY OF - " + tyretype;
                if (tyretype.Equals("TYRE PURCHASE"))
                {
                    string str = "";
                    // Only the value "Y" adds the Session filter. Any other value lists rows from
                    // every session for the firm and sub-firm.
                    if (tyretranssn.Equals("Y"))
                    {
                        str = "SELECT TELRONO_TYREHISTORY.TR_ID,  TELRONO_TYREHISTORY.TR_Prefix,  TELRONO_TYREHISTORY.TR_InvNo,  TELRONO_TYREHISTORY.TR_No,  TELRONO_TYREHISTORY.TR_InvDate,  TELRONO_TYREHISTORY.TR_EntryDate,  TELRONO_TYREHISTORY.TR_AddDate,  TELRONO_TYREHISTORY.TR_BillToId,  TELRONO_TYREHISTORY.TR_BillToName,  TELRONO_TYREHISTORY.TR_TyreNo,  TELRONO_TYREHISTORY.TR_OldTyreNo,  TELRONO_TYREHISTORY.TR_Size,  TELRONO_TYREHISTORY.TR_Position,  TELRONO_TYREHISTORY.TR_Company,  TELRONO_TYREHISTORY.TR_RunningKM,  TELRONO_TYREHISTORY.TR_OldTyreRunningKm, TELRONO_TYREHISTORY.TR_VehicleNo,  TELRONO_TYREHISTORY.TR_VehicleType,  TELRONO_TYREHISTORY.TR_FSERDate,  TELRONO_TYREHISTORY.TR_Status,  TELRONO_TYREHISTORY.TR_CUid,  TELRONO_TYREHISTORY.TR_MUid,  TELRONO_TYREHISTORY.TR_DUid,  TELRONO_TYREHISTORY.TR_Type,  TELRONO_TYREHISTORY.TR_Remark,  TELRONO_TYREHISTORY.TR_FRemark FROM TELRONO_TYREHISTORY where TELRONO_TYREHISTORY.TR_Status<>@TR_Status and TR_Type=@TR_Type and TELRONO_TYREHISTORY.Session=@Session and TELRONO_TYREHISTORY.SubFirm=@SubFirm and TELRONO_TYREHISTORY.Firm=@Firm";
                    }
                    else
                    {
                        str = "SELECT TELRONO_TYREHISTORY.TR_ID,  TELRONO_TYREHISTORY.TR_Prefix,  TELRONO_TYREHISTORY.TR_InvNo,  TELRONO_TYREHISTORY.TR_No,  TELRONO_TYREHISTORY.TR_InvDate,  TELRONO_TYREHISTORY.TR_EntryDate,  TELRONO_TYREHISTORY.TR_AddDate,  TELRONO_TYREHISTORY.TR_BillToId,  TELRONO_TYREHISTORY.TR_BillToName,  TELRONO_TYREHISTORY.TR_TyreNo,  TELRONO_TYREHISTORY.TR_OldTyreNo,  TELRONO_TYREHISTORY.TR_Size,  TELRONO_TYREHISTORY.TR_Position,  TELRONO_TYREHISTORY.TR_Company,  TELRONO_TYREHISTORY.TR_RunningKM,  TELRONO_TYREHISTORY.TR_OldTyreRunningKm, TELRONO_TYREHISTORY.TR_VehicleNo,  TELRONO_TYREHISTORY.TR_VehicleType,  TELRONO_TYREHISTORY.TR_FSERDate,  TELRONO_TYREHISTORY.TR_Status,  TELRONO_TYREHISTORY.TR_CUid,  TELRONO_TYREHISTORY.TR_MUid,  TELRONO_TYREHISTORY.TR_DUid,  TELRONO_TYREHISTORY.TR_Type,  TELRONO_TYREHISTORY.TR_Remark,  TELRONO_TYREHISTORY.TR_FRemark FROM TELRONO_TYREHISTORY where TELRONO_TYREHISTORY.TR_Status<>@TR_Status and TR_Type=@TR_Type and TELRONO_TYREHISTORY.SubFirm=@SubFirm and TELRONO_TYREHISTORY.Firm=@Firm";
                    }
                    // The same five parameters are added whichever query text was chosen. @Session
                    // is simply unreferenced by the query without a session filter.
                    da = new SqlDataAdapter(@str, con);
                    // "TP" selects purchase rows in this branch. The scrap and maintenance
                    // branches use "TS" and "TM" with the same query shape.
                    da.SelectCommand.Parameters.AddWithValue("@TR_Type", "TP");
                    da.SelectCommand.Parameters.AddWithValue("@TR_Status", "D");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                    // A fresh table replaces the field's earlier one, so only this query's columns
                    // are handed to the report.
                    dt = new DataTable();
                    da.Fill(dt);
                    // With no rows nothing is bound: the viewer stays blank and no message is
                    // shown.
                    if (dt.Rows.Count > 0)
                    {
                        rd = new ReportDocument();
                        // This is a fixed absolute path. If the file cannot be loaded, the
                        // exception is caught below and its message is shown.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\TYREPURCHASEHISTORYREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("HEADER", header);
                        // FIRM and SUBFIRM both receive the sub-firm, or the firm when the
                        // sub-firm is empty. Subfirm "" with organization "A" gives "A" for both,
                        // and subfirm "B" gives "B" for both. The parameter names must match those
                        // defined in the .rpt file.
                        rd.SetParameterValue("FIRM", string.IsNullOrEmpty(subfirm) ? organization : subfirm);
                        rd.SetParameterValue("SUBFIRM", string.IsNullOrEmpty(subfirm) ? organization : subfirm);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else if (tyretype.Equals("TYRE SCRAP"))
                {
                    string str = "";
                    // Same session rule as the purchase branch.
                    if (tyretranssn.Equals("Y"))
                    {
                        str = "SELECT TELRONO_TYREHISTORY.TR_ID,  TELRONO_TYREHISTORY.TR_Prefix,  TELRONO_TYREHISTORY.TR_InvNo,  TELRONO_TYREHISTORY.TR_No,  TELRONO_TYREHISTORY.TR_InvDate,  TELRONO_TYREHISTORY.TR_EntryDate,  TELRONO_TYREHISTORY.TR_AddDate,  TELRONO_TYREHISTORY.TR_BillToId,  TELRONO_TYREHISTORY.TR_BillToName,  TELRONO_TYREHISTORY.TR_TyreNo,  TELRONO_TYREHISTORY.TR_OldTyreNo,  TELRONO_TYREHISTORY.TR_Size,  TELRONO_TYREHISTORY.TR_Position,  TELRONO_TYREHISTORY.TR_Company,  TELRONO_TYREHISTORY.TR_RunningKM,  TELRONO_TYREHISTORY.TR_OldTyreRunningKm, TELRONO_TYREHISTORY.TR_VehicleNo,  TELRONO_TYREHISTORY.TR_VehicleType,  TELRONO_TYREHISTORY.TR_FSERDate,  TELRONO_TYREHISTORY.TR_Status,  TELRONO_TYREHISTORY.TR_CUid,  TELRONO_TYREHISTORY.TR_MUid,  TELRONO_TYREHISTORY.TR_DUid,  TELRONO_TYREHISTORY.TR_Type,  TELRONO_TYREHISTORY.TR_Remark,  TELRONO_TYREHISTORY.TR_FRemark FROM TELRONO_TYREHISTORY where TELRONO_TYREHISTORY.TR_Status<>@TR_Status and TR_Type=@TR_Type and TELRONO_TYREHISTORY.Session=@Session and TELRONO_TYREHISTORY.SubFirm=@SubFirm and TELRONO_TYREHISTORY.Firm=@Firm";
                    }
                    else
                    {
                        str = "SELECT TELRONO_TYREHISTORY.TR_ID,  TELRONO_TYREHISTORY.TR_Prefix,  TELRONO_TYREHISTORY.TR_InvNo,  TELRONO_TYREHISTORY.TR_No,  TELRONO_TYREHISTORY.TR_InvDate,  TELRONO_TYREHISTORY.TR_EntryDate,  TELRONO_TYREHISTORY.TR_AddDate,  TELRONO_TYREHISTORY.TR_BillToId,  TELRONO_TYREHISTORY.TR_BillToName,  TELRONO_TYREHISTORY.TR_TyreNo,  TELRONO_TYREHISTORY.TR_OldTyreNo,  TELRONO_TYREHISTORY.TR_Size,  TELRONO_TYREHISTORY.TR_Position,  TELRONO_TYREHISTORY.TR_Company,  TELRONO_TYREHISTORY.TR_RunningKM,  TELRONO_TYREHISTORY.TR_OldTyreRunningKm, TELRONO_TYREHISTORY.TR_VehicleNo,  TELRONO_TYREHISTORY.TR_VehicleType,  TELRONO_TYREHISTORY.TR_FSERDate,  TELRONO_TYREHISTORY.TR_Status,  TELRONO_TYREHISTORY.TR_CUid,  TELRONO_TYREHISTORY.TR_MUid,  TELRONO_TYREHISTORY.TR_DUid,  TELRONO_TYREHISTORY.TR_Type,  TELRONO_TYREHISTORY.TR_Remark,  TELRONO_TYREHISTORY.TR_FRemark FROM TELRONO_TYREHISTORY where TELRONO_TYREHISTORY.TR_Status<>@TR_Status and TR_Type=@TR_Type and TELRONO_TYREHISTORY.SubFirm=@SubFirm and TELRONO_TYREHISTORY.Firm=@Firm";
                    }
                    da = new SqlDataAdapter(@str, con);
                    // "TS" restricts this branch to scrap rows.
                    da.SelectCommand.Parameters.AddWithValue("@TR_Type", "TS");
                    da.SelectCommand.Parameters.AddWithValue("@TR_Status", "D");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        rd = new ReportDocument();
                        // The scrap rows go to their own report file, with the same four
                        // parameters as the other branches.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\TYRESCRAPHISTORYREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("FIRM", string.IsNullOrEmpty(subfirm) ? organization : subfirm);
                        rd.SetParameterValue("SUBFIRM", string.IsNullOrEmpty(subfirm) ? organization : subfirm);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else if (tyretype.Equals("TYRE STOCK"))
                {
                    // Builds a CTE that numbers each tyre's rows newest first by TR_ID and keeps
                    // only the first. The result is the latest non-deleted record per tyre number
                    // across all transaction types. For example, a tyre with rows TR_ID 12 (TP)
                    // and 30 (TS) keeps only 30. Deleted rows are removed before numbering, so a
                    // deleted newest row lets the previous one show.
                    string str = "";
                    str = "WITH temp as";
                    // This select also takes TR_CPRStatus, which the other branches' queries do
                    // not.
                    str += " (SELECT TELRONO_TYREHISTORY.TR_ID as TR_ID, TELRONO_TYREHISTORY.TR_Prefix as TR_Prefix, TELRONO_TYREHISTORY.TR_InvNo as TR_InvNo, TELRONO_TYREHISTORY.TR_No as TR_No, TELRONO_TYREHISTORY.TR_InvDate as TR_InvDate, TELRONO_TYREHISTORY.TR_EntryDate as TR_EntryDate, TELRONO_TYREHISTORY.TR_AddDate as TR_AddDate, TELRONO_TYREHISTORY.TR_BillToId as TR_BillToId, TELRONO_TYREHISTORY.TR_BillToName as TR_BillToName, TELRONO_TYREHISTORY.TR_TyreNo as TR_TyreNo, TELRONO_TYREHISTORY.TR_OldTyreNo as TR_OldTyreNo, TELRONO_TYREHISTORY.TR_Size as TR_Size, TELRONO_TYREHISTORY.TR_Position as TR_Position, TELRONO_TYREHISTORY.TR_Company as TR_Company, TELRONO_TYREHISTORY.TR_RunningKM as TR_RunningKM, TELRONO_TYREHISTORY.TR_OldTyreRunningKm as TR_OldTyreRunningKm, TELRONO_TYREHISTORY.TR_VehicleNo as TR_VehicleNo, TELRONO_TYREHISTORY.TR_VehicleType as TR_VehicleType, TELRONO_TYREHISTORY.TR_FSERDate as TR_FSERDate, TELRONO_TYREHISTORY.TR_Status as TR_Status, TELRONO_TYREHISTORY.TR_CPRStatus as TR_CPRStatus, TELRONO_TYREHISTORY.TR_CUid as TR_CUid, TELRONO_TYREHISTORY.TR_MUid as TR_MUid, TELRONO_TYREHISTORY.TR_DUid as TR_DUid, TELRONO_TYREHISTORY.TR_Type as TR_Type, TELRONO_TYREHISTORY.TR_Remark as TR_Remark, TELRONO_TYREHISTORY.TR_FRemark as TR_FRemark, row_number() OVER(partition by TR_TyreNo order by TR_ID desc) as 'RowNumber'";
                    str += " FROM TELRONO_TYREHISTORY where";
                    // The session filter is appended inside the CTE's WHERE, so numbering only
                    // sees rows from the chosen session when the flag is "Y".
                    if (tyretranssn.Equals("Y"))
                    {
                        str += " TELRONO_TYREHISTORY.TR_Status<> @TR_Status and TELRONO_TYREHISTORY.Session = @Session and TELRONO_TYREHISTORY.SubFirm = @SubFirm and TELRONO_TYREHISTORY.Firm = @Firm";
                    }
                    else
                    {
                        str += " TELRONO_TYREHISTORY.TR_Status<> @TR_Status and TELRONO_TYREHISTORY.SubFirm = @SubFirm and TELRONO_TYREHISTORY.Firm = @Firm";
                    }
                    str += " )";
                    str += " SELECT TR_ID, TR_Prefix, TR_InvNo, TR_No, TR_InvDate, TR_EntryDate, TR_AddDate, TR_BillToId, TR_BillToName, TR_TyreNo, TR_OldTyreNo, TR_Size, TR_Position, TR_Company, TR_RunningKM, TR_OldTyreRunningKm, TR_VehicleNo, TR_VehicleType, TR_FSERDate, TR_Status, TR_CPRStatus, TR_CUid, TR_MUid, TR_DUid, TR_Type, TR_Remark, TR_FRemark";
                    str += " FROM temp";
                    // RowNumber 1 is the highest TR_ID within each TR_TyreNo partition.
                    str += " WHERE RowNumber = 1";
                    da = new SqlDataAdapter(@str, con);
                    // No @TR_Type here, because the stock query spans all types.
                    da.SelectCommand.Parameters.AddWithValue("@TR_Status", "D");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        rd = new ReportDocument();
                        rd.Load(@"C:\TMSOFTWAREREPORTS\TYRESTOCKHISTORYREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("FIRM", string.IsNullOrEmpty(subfirm) ? organization : subfirm);
                        rd.SetParameterValue("SUBFIRM", string.IsNullOrEmpty(subfirm) ? organization : subfirm);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else
                {
                    // Any other tyretype, including an empty one, ends up here and shows "TM" rows
                    // on the maintenance report. This query also selects TR_Amount, which the
                    // purchase and scrap queries do not.
                    string str = "";
                    if (tyretranssn.Equals("Y"))
                    {
                        str = "SELECT TELRONO_TYREHISTORY.TR_ID,  TELRONO_TYREHISTORY.TR_Prefix,  TELRONO_TYREHISTORY.TR_InvNo,  TELRONO_TYREHISTORY.TR_No,  TELRONO_TYREHISTORY.TR_InvDate,  TELRONO_TYREHISTORY.TR_EntryDate,  TELRONO_TYREHISTORY.TR_AddDate,  TELRONO_TYREHISTORY.TR_BillToId,  TELRONO_TYREHISTORY.TR_BillToName,  TELRONO_TYREHISTORY.TR_TyreNo,  TELRONO_TYREHISTORY.TR_OldTyreNo,  TELRONO_TYREHISTORY.TR_Size,  TELRONO_TYREHISTORY.TR_Position,  TELRONO_TYREHISTORY.TR_Company,  TELRONO_TYREHISTORY.TR_RunningKM,  TELRONO_TYREHISTORY.TR_OldTyreRunningKm, TELRONO_TYREHISTORY.TR_VehicleNo,  TELRONO_TYREHISTORY.TR_VehicleType,  TELRONO_TYREHISTORY.TR_Amount,  TELRONO_TYREHISTORY.TR_FSERDate,  TELRONO_TYREHISTORY.TR_Status,  TELRONO_TYREHISTORY.TR_CUid,  TELRONO_TYREHISTORY.TR_MUid,  TELRONO_TYREHISTORY.TR_DUid,  TELRONO_TYREHISTORY.TR_Type,  TELRONO_TYREHISTORY.TR_Remark,  TELRONO_TYREHISTORY.TR_FRemark FROM TELRONO_TYREHISTORY where TELRONO_TYREHISTORY.TR_Status<>@TR_Status and TR_Type=@TR_Type and TELRONO_TYREHISTORY.Session=@Session and TELRONO_TYREHISTORY.SubFirm=@SubFirm and TELRONO_TYREHISTORY.Firm=@Firm";
                    }
                    else
                    {
                        str = "SELECT TELRONO_TYREHISTORY.TR_ID,  TELRONO_TYREHISTORY.TR_Prefix,  TELRONO_TYREHISTORY.TR_InvNo,  TELRONO_TYREHISTORY.TR_No,  TELRONO_TYREHISTORY.TR_InvDate,  TELRONO_TYREHISTORY.TR_EntryDate,  TELRONO_TYREHISTORY.TR_AddDate,  TELRONO_TYREHISTORY.TR_BillToId,  TELRONO_TYREHISTORY.TR_BillToName,  TELRONO_TYREHISTORY.TR_TyreNo,  TELRONO_TYREHISTORY.TR_OldTyreNo,  TELRONO_TYREHISTORY.TR_Size,  TELRONO_TYREHISTORY.TR_Position,  TELRONO_TYREHISTORY.TR_Company,  TELRONO_TYREHISTORY.TR_RunningKM,  TELRONO_TYREHISTORY.TR_OldTyreRunningKm, TELRONO_TYREHISTORY.TR_VehicleNo,  TELRONO_TYREHISTORY.TR_VehicleType,  TELRONO_TYREHISTORY.TR_Amount,  TELRONO_TYREHISTORY.TR_FSERDate,  TELRONO_TYREHISTORY.TR_Status,  TELRONO_TYREHISTORY.TR_CUid,  TELRONO_TYREHISTORY.TR_MUid,  TELRONO_TYREHISTORY.TR_DUid,  TELRONO_TYREHISTORY.TR_Type,  TELRONO_TYREHISTORY.TR_Remark,  TELRONO_TYREHISTORY.TR_FRemark FROM TELRONO_TYREHISTORY where TELRONO_TYREHISTORY.TR_Status<>@TR_Status and TR_Type=@TR_Type and TELRONO_TYREHISTORY.SubFirm=@SubFirm and TELRONO_TYREHISTORY.Firm=@Firm";
                    }
                    da = new SqlDataAdapter(@str, con);
                    // "TM" restricts this branch to maintenance rows.
                    da.SelectCommand.Parameters.AddWithValue("@TR_Type", "TM");
                    da.SelectCommand.Parameters.AddWithValue("@TR_Status", "D");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        rd = new ReportDocument();
                        rd.Load(@"C:\TMSOFTWAREREPORTS\TYREMAINTENANCEHISTORYREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("FIRM", string.IsNullOrEmpty(subfirm) ? organization : subfirm);
                        rd.SetParameterValue("SUBFIRM", string.IsNullOrEmpty(subfirm) ? organization : subfirm);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
            }
            catch (SqlException sqlex)
            {
                // SqlException derives from Exception, so its catch has to come first. Both
                // catches only show the message, which leaves the form open with an empty viewer.
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill closes a connection it opened itself. This Close covers the case where the
                // connection was left open, and has no effect when it is already closed.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is turned on in the designer, so Escape reaches this handler even when the
        /// viewer has focus.
        /// </summary>
        private void TYREPURCHASESCRAPSTOCKFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // OK calls Close, which raises FormClosing and releases the report. Cancel leaves
                // the form as it is.
                if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
                return;
            }
        }

        /// <summary>
        /// Runs on every close, whether from Escape or the window frame.
        /// </summary>
        private void TYREPURCHASESCRAPSTOCKFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Clear report source
                if (crystalReportViewer1 != null)
                {
                    // The viewer is detached first, so it no longer references the document that
                    // is closed and disposed next.
                    crystalReportViewer1.ReportSource = null;
                }

                // Close and dispose ReportDocument
                if (rd != null)
                {
                    rd.Close();
                    rd.Dispose();
                    // Set to null so any later pass through this handler skips the close and
                    // dispose.
                    rd = null;
                }

                // Force garbage collection
                GC.Collect();
                // Blocks until the finalizers queued by the collection above have run.
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // The message is shown but e.Cancel is left untouched, so the form still closes.
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }

    }
}
