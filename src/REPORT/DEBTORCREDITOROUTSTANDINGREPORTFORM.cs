/*
 * Shows a Crystal Reports outstanding-balance report for debtor and creditor parties. The caller
 * constructs the form, calls DATA to store the filters, then shows it. Load chooses one of eight
 * SQL queries from three tests: whether a sub-firm was given, whether the mode is "WD" (date
 * range), and whether a group type was given. It fills a DataTable, binds it to a report file on
 * disk, sets three report parameters and hands the report to the viewer. FormClosing detaches and
 * disposes that report, so the shared field rd links loading to cleanup.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class DEBTORCREDITOROUTSTANDINGREPORTFORM : Form
    {
        /// <summary>
        /// Built from the DataLAccess connection string and shared by every adapter that Load
        /// creates; the finally block in Load closes it.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Field initializers run before the constructor body, so this instance already exists when
        /// the constructor calls CreateConnection on it.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// The report currently shown in the viewer; null until Load reaches the point where it
        /// creates one, and released and reset to null in FormClosing.
        /// </summary>
        ReportDocument rd = null;
        /// <summary>
        /// subfirm picks the query family in Load: empty means firm-wide queries, non-empty adds a
        /// sub-firm join and filter. firm and session always filter the history rows.
        /// </summary>
        string subfirm, firm, session;
        string dramt = "0.00"; string cramt = "0.00";
        /// <summary>
        /// pmtrt adds a party GroupType filter when non-empty; wod equal to "WD" turns on the date
        /// range; frmdt and todt are kept as strings, parsed only on the date-range paths and also
        /// pasted into the header as given.
        /// </summary>
        string sno, pmtrt, wod, frmdt, todt, header, enbrecon = "All";
        /// <summary>
        /// Only prepares the connection object and the controls; no query runs until the Load event
        /// fires.
        /// </summary>
        public DEBTORCREDITOROUTSTANDINGREPORTFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must be called after construction and before the form is shown, because Load reads only
        /// these fields. The combo box texts are copied now, so later changes to those controls
        /// have no effect. The sub-firm text is trimmed, so a value of "  " becomes "" and selects
        /// the firm-wide queries.
        /// </summary>
        public void DATA(string pt, string wd, string fdt, string tdt, ComboBox cmbRecon, ComboBox sbfm, string fm, string ssn)
        {
            pmtrt = pt;
            wod = wd;
            frmdt = fdt;
            todt = tdt;
            enbrecon = cmbRecon.Text;
            subfirm = sbfm.Text.Trim();
            firm = fm;
            session = ssn;
        }
        /// <summary>
        /// Runs once when the form is first shown, so the report reflects the filters stored at
        /// that moment; the form never queries again. Every failure is caught and shown as a
        /// message, which leaves the viewer empty.
        /// </summary>
        private void PAYMENTROUTEFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Fixed text passed to the report's SNO parameter on every path.
                sno = "Developed by TELRONO - +00-0000000000";
                // Empty or null subfirm, including text that was only whitespace before trimming
                // in DATA, takes the firm-wide branch.
                if (string.IsNullOrEmpty(subfirm))
                {
                    // The test is exact and case-sensitive; any other value, including null when
                    // DATA was never called, gives the all-dates path with a plain header.
                    if (wod == "WD")
                    {
                        // The header repeats frmdt and todt exactly as passed, not reformatted
                        // from the parsed dates used in the query.
                        header = "PENDING PAYMENT FROM " + frmdt + " TO " + todt;
                        string qry = "";
                        // An empty group type leaves out the GroupType condition, so parties of
                        // every group are included.
                        if (string.IsNullOrEmpty(pmtrt))
                        {
                            // Inner joins keep a history row only when a matching party row exists
                            // and an opening-balance row matches on party code, firm and session.
                            // The opening-balance columns repeat on every history row of that
                            // party. Inactive parties, rows with status 'D' and any TH_Type
                            // outside the 17 listed codes are excluded. BETWEEN includes both end
                            // dates.
                            qry = @"SELECT TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_BillToId, TELRONO_TRIPHISTORY.TH_AMOUNT, TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_THStatus, TELRONO_TRIPHISTORY.TH_Type, TELRONO_TRIPHISTORY.FIRM, TELRONO_TRIPHISTORY.SESSION, TELRONO_TRIPHISTORY.TH_DR, TELRONO_TRIPHISTORY.TH_CR, TELRONO_TRIPHISTORY.TH_No,TELRONO_POPNBAL.OpnBalType,TELRONO_POPNBAL.OpnDebit,TELRONO_POPNBAL.OpnCredit, TELRONO_PARTYMASTER.PartyName FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_POPNBAL on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_POPNBAL.OpnPCode and TELRONO_TRIPHISTORY.FIRM=TELRONO_POPNBAL.OpnFirm and TELRONO_TRIPHISTORY.SESSION=TELRONO_POPNBAL.OpnSession where TELRONO_PARTYMASTER.Status<>'InActive' and TELRONO_PARTYMASTER.PartyForm='PartyMaster' and TELRONO_TRIPHISTORY.FIRM=@Firm and TELRONO_TRIPHISTORY.SESSION=@Session and TELRONO_TRIPHISTORY.TH_THStatus<>'D' and (TELRONO_TRIPHISTORY.TH_Type='AR' or TELRONO_TRIPHISTORY.TH_Type='ARBILL' or TELRONO_TRIPHISTORY.TH_Type='ARSALE' or TELRONO_TRIPHISTORY.TH_Type='ARBILL-MH' or TELRONO_TRIPHISTORY.TH_Type='AS' or TELRONO_TRIPHISTORY.TH_Type='ASPURCHASE' or TELRONO_TRIPHISTORY.TH_Type='ASISSUE' or TELRONO_TRIPHISTORY.TH_Type='ASITH' or TELRONO_TRIPHISTORY.TH_Type='ARVM' or TELRONO_TRIPHISTORY.TH_Type='ARCN' or TELRONO_TRIPHISTORY.TH_Type='ASDN' or TELRONO_TRIPHISTORY.TH_Type='ASINWARDBILTY' or TELRONO_TRIPHISTORY.TH_Type='RECEIPT' or TELRONO_TRIPHISTORY.TH_Type='PAYMENT' or TELRONO_TRIPHISTORY.TH_Type='JOURNAL' or TELRONO_TRIPHISTORY.TH_Type='ASGE' or TELRONO_TRIPHISTORY.TH_Type='ARGE') and TELRONO_TRIPHISTORY.TH_Date between @FRMDT and @TODT";
                        }
                        else
                        {
                            // Same as the query above, plus the condition that the party's
                            // GroupType equals @GroupType.
                            qry = @"SELECT TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_BillToId, TELRONO_TRIPHISTORY.TH_AMOUNT, TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_THStatus, TELRONO_TRIPHISTORY.TH_Type, TELRONO_TRIPHISTORY.FIRM, TELRONO_TRIPHISTORY.SESSION, TELRONO_TRIPHISTORY.TH_DR, TELRONO_TRIPHISTORY.TH_CR, TELRONO_TRIPHISTORY.TH_No,TELRONO_POPNBAL.OpnBalType,TELRONO_POPNBAL.OpnDebit,TELRONO_POPNBAL.OpnCredit, TELRONO_PARTYMASTER.PartyName FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_POPNBAL on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_POPNBAL.OpnPCode and TELRONO_TRIPHISTORY.FIRM=TELRONO_POPNBAL.OpnFirm and TELRONO_TRIPHISTORY.SESSION=TELRONO_POPNBAL.OpnSession where TELRONO_PARTYMASTER.Status<>'InActive' and TELRONO_PARTYMASTER.GroupType=@GroupType and TELRONO_PARTYMASTER.PartyForm='PartyMaster' and TELRONO_TRIPHISTORY.FIRM=@Firm and TELRONO_TRIPHISTORY.SESSION=@Session and TELRONO_TRIPHISTORY.TH_THStatus<>'D' and (TELRONO_TRIPHISTORY.TH_Type='AR' or TELRONO_TRIPHISTORY.TH_Type='ARBILL' or TELRONO_TRIPHISTORY.TH_Type='ARSALE' or TELRONO_TRIPHISTORY.TH_Type='ARBILL-MH' or TELRONO_TRIPHISTORY.TH_Type='AS' or TELRONO_TRIPHISTORY.TH_Type='ASPURCHASE' or TELRONO_TRIPHISTORY.TH_Type='ASISSUE' or TELRONO_TRIPHISTORY.TH_Type='ASITH' or TELRONO_TRIPHISTORY.TH_Type='ARVM' or TELRONO_TRIPHISTORY.TH_Type='ARCN' or TELRONO_TRIPHISTORY.TH_Type='ASDN' or TELRONO_TRIPHISTORY.TH_Type='ASINWARDBILTY' or TELRONO_TRIPHISTORY.TH_Type='RECEIPT' or TELRONO_TRIPHISTORY.TH_Type='PAYMENT' or TELRONO_TRIPHISTORY.TH_Type='JOURNAL' or TELRONO_TRIPHISTORY.TH_Type='ASGE' or TELRONO_TRIPHISTORY.TH_Type='ARGE') and TELRONO_TRIPHISTORY.TH_Date between @FRMDT and @TODT";
                        }
                        // A new adapter is built on the shared connection for each load.
                        da = new SqlDataAdapter(qry, con);
                        // @GroupType is added on every path, even when the chosen text does not
                        // refer to it.
                        da.SelectCommand.Parameters.AddWithValue("@GroupType", pmtrt);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        // Convert.ToDateTime parses with the current culture; a string it cannot
                        // read throws FormatException, which the general catch below shows as a
                        // message.
                        da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                        da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                        dt = new DataTable();
                        // Fill opens the connection if it is closed and closes it again
                        // afterwards. An empty result gives an empty table, and the report is
                        // still shown.
                        da.Fill(dt);
                        rd = new ReportDocument();
                        // The report file is read from a fixed path; if it is missing, Load
                        // throws, the message is shown, and no report appears.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\CDOUTSTANDINGREPORT.rpt");
                        // The table's column names must match the fields the report file expects.
                        // The parameter names set next must exist in the report file, or
                        // SetParameterValue throws.
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SNO", sno);
                        rd.SetParameterValue("HEADER", header);
                        // Assigning ReportSource makes the viewer render the report.
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        // No date range on this path, so the header carries no dates.
                        header = "PENDING PAYMENT";
                        string qry = "";
                        if (string.IsNullOrEmpty(pmtrt))
                        {
                            // Same joins and filters as the date-range firm-wide query, but
                            // without the BETWEEN condition, so all dates in the session are
                            // included.
                            qry = @"SELECT TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_BillToId, TELRONO_TRIPHISTORY.TH_AMOUNT, TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_THStatus, TELRONO_TRIPHISTORY.TH_Type, TELRONO_TRIPHISTORY.FIRM, TELRONO_TRIPHISTORY.SESSION, TELRONO_TRIPHISTORY.TH_DR, TELRONO_TRIPHISTORY.TH_CR, TELRONO_TRIPHISTORY.TH_No,TELRONO_POPNBAL.OpnBalType,TELRONO_POPNBAL.OpnDebit,TELRONO_POPNBAL.OpnCredit, TELRONO_PARTYMASTER.PartyName FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_POPNBAL on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_POPNBAL.OpnPCode and TELRONO_TRIPHISTORY.FIRM=TELRONO_POPNBAL.OpnFirm and TELRONO_TRIPHISTORY.SESSION=TELRONO_POPNBAL.OpnSession where TELRONO_PARTYMASTER.Status<>'InActive' and TELRONO_PARTYMASTER.PartyForm='PartyMaster' and TELRONO_TRIPHISTORY.FIRM=@Firm and TELRONO_TRIPHISTORY.SESSION=@Session and TELRONO_TRIPHISTORY.TH_THStatus<>'D' and (TELRONO_TRIPHISTORY.TH_Type='AR' or TELRONO_TRIPHISTORY.TH_Type='ARBILL' or TELRONO_TRIPHISTORY.TH_Type='ARSALE' or TELRONO_TRIPHISTORY.TH_Type='ARBILL-MH' or TELRONO_TRIPHISTORY.TH_Type='AS' or TELRONO_TRIPHISTORY.TH_Type='ASPURCHASE' or TELRONO_TRIPHISTORY.TH_Type='ASISSUE' or TELRONO_TRIPHISTORY.TH_Type='ASITH' or TELRONO_TRIPHISTORY.TH_Type='ARVM' or TELRONO_TRIPHISTORY.TH_Type='ARCN' or TELRONO_TRIPHISTORY.TH_Type='ASDN' or TELRONO_TRIPHISTORY.TH_Type='ASINWARDBILTY' or TELRONO_TRIPHISTORY.TH_Type='RECEIPT' or TELRONO_TRIPHISTORY.TH_Type='PAYMENT' or TELRONO_TRIPHISTORY.TH_Type='JOURNAL' or TELRONO_TRIPHISTORY.TH_Type='ASGE' or TELRONO_TRIPHISTORY.TH_Type='ARGE')";
                        }
                        else
                        {
                            // The all-dates firm-wide query with the added GroupType condition.
                            qry = @"SELECT TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_BillToId, TELRONO_TRIPHISTORY.TH_AMOUNT, TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_THStatus, TELRONO_TRIPHISTORY.TH_Type, TELRONO_TRIPHISTORY.FIRM, TELRONO_TRIPHISTORY.SESSION, TELRONO_TRIPHISTORY.TH_DR, TELRONO_TRIPHISTORY.TH_CR, TELRONO_TRIPHISTORY.TH_No,TELRONO_POPNBAL.OpnBalType,TELRONO_POPNBAL.OpnDebit,TELRONO_POPNBAL.OpnCredit, TELRONO_PARTYMASTER.PartyName FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_POPNBAL on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_POPNBAL.OpnPCode and TELRONO_TRIPHISTORY.FIRM=TELRONO_POPNBAL.OpnFirm and TELRONO_TRIPHISTORY.SESSION=TELRONO_POPNBAL.OpnSession where TELRONO_PARTYMASTER.Status<>'InActive' and TELRONO_PARTYMASTER.GroupType=@GroupType and TELRONO_PARTYMASTER.PartyForm='PartyMaster' and TELRONO_TRIPHISTORY.FIRM=@Firm and TELRONO_TRIPHISTORY.SESSION=@Session and TELRONO_TRIPHISTORY.TH_THStatus<>'D' and (TELRONO_TRIPHISTORY.TH_Type='AR' or TELRONO_TRIPHISTORY.TH_Type='ARBILL' or TELRONO_TRIPHISTORY.TH_Type='ARSALE' or TELRONO_TRIPHISTORY.TH_Type='ARBILL-MH' or TELRONO_TRIPHISTORY.TH_Type='AS' or TELRONO_TRIPHISTORY.TH_Type='ASPURCHASE' or TELRONO_TRIPHISTORY.TH_Type='ASISSUE' or TELRONO_TRIPHISTORY.TH_Type='ASITH' or TELRONO_TRIPHISTORY.TH_Type='ARVM' or TELRONO_TRIPHISTORY.TH_Type='ARCN' or TELRONO_TRIPHISTORY.TH_Type='ASDN' or TELRONO_TRIPHISTORY.TH_Type='ASINWARDBILTY' or TELRONO_TRIPHISTORY.TH_Type='RECEIPT' or TELRONO_TRIPHISTORY.TH_Type='PAYMENT' or TELRONO_TRIPHISTORY.TH_Type='JOURNAL' or TELRONO_TRIPHISTORY.TH_Type='ASGE' or TELRONO_TRIPHISTORY.TH_Type='ARGE')";
                        }
                        // No date parameters are added here, and frmdt and todt are never parsed
                        // on this path, so a bad date string cannot fail it.
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@GroupType", pmtrt);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        dt = new DataTable();
                        da.Fill(dt);
                        rd = new ReportDocument();
                        rd.Load(@"C:\TMSOFTWAREREPORTS\CDOUTSTANDINGREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SNO", sno);
                        rd.SetParameterValue("HEADER", header);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else
                {
                    // A sub-firm was given: the four queries below also join the opening balance
                    // on the sub-firm and keep only history rows of that sub-firm.
                    if (wod == "WD")
                    {
                        header = "PENDING PAYMENT FROM " + frmdt + " TO " + todt;
                        string qry = "";
                        if (string.IsNullOrEmpty(pmtrt))
                        {
                            // Compared with the firm-wide version, the opening-balance join also
                            // matches SUBFIRM to OpnSubFirm, and SubFirm=@SubFirm narrows the
                            // history rows. So a party with no opening-balance row for this
                            // sub-firm drops out entirely.
                            qry = @"SELECT TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_BillToId, TELRONO_TRIPHISTORY.TH_AMOUNT, TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_THStatus, TELRONO_TRIPHISTORY.TH_Type, TELRONO_TRIPHISTORY.FIRM, TELRONO_TRIPHISTORY.SESSION, TELRONO_TRIPHISTORY.TH_DR, TELRONO_TRIPHISTORY.TH_CR, TELRONO_TRIPHISTORY.TH_No,TELRONO_POPNBAL.OpnBalType,TELRONO_POPNBAL.OpnDebit,TELRONO_POPNBAL.OpnCredit, TELRONO_PARTYMASTER.PartyName FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_POPNBAL on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_POPNBAL.OpnPCode and TELRONO_TRIPHISTORY.SUBFIRM=TELRONO_POPNBAL.OpnSubFirm and TELRONO_TRIPHISTORY.FIRM=TELRONO_POPNBAL.OpnFirm and TELRONO_TRIPHISTORY.SESSION=TELRONO_POPNBAL.OpnSession where TELRONO_PARTYMASTER.Status<>'InActive' and TELRONO_PARTYMASTER.PartyForm='PartyMaster' and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.FIRM=@Firm and TELRONO_TRIPHISTORY.SESSION=@Session and TELRONO_TRIPHISTORY.TH_THStatus<>'D' and (TELRONO_TRIPHISTORY.TH_Type='AR' or TELRONO_TRIPHISTORY.TH_Type='ARBILL' or TELRONO_TRIPHISTORY.TH_Type='ARSALE' or TELRONO_TRIPHISTORY.TH_Type='ARBILL-MH' or TELRONO_TRIPHISTORY.TH_Type='AS' or TELRONO_TRIPHISTORY.TH_Type='ASPURCHASE' or TELRONO_TRIPHISTORY.TH_Type='ASISSUE' or TELRONO_TRIPHISTORY.TH_Type='ASITH' or TELRONO_TRIPHISTORY.TH_Type='ARVM' or TELRONO_TRIPHISTORY.TH_Type='ARCN' or TELRONO_TRIPHISTORY.TH_Type='ASDN' or TELRONO_TRIPHISTORY.TH_Type='ASINWARDBILTY' or TELRONO_TRIPHISTORY.TH_Type='RECEIPT' or TELRONO_TRIPHISTORY.TH_Type='PAYMENT' or TELRONO_TRIPHISTORY.TH_Type='JOURNAL' or TELRONO_TRIPHISTORY.TH_Type='ASGE' or TELRONO_TRIPHISTORY.TH_Type='ARGE') and TELRONO_TRIPHISTORY.TH_Date between @FRMDT and @TODT";
                        }
                        else
                        {
                            // The sub-firm, date-range query with the added party GroupType
                            // condition.
                            qry = @"SELECT TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_BillToId, TELRONO_TRIPHISTORY.TH_AMOUNT, TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_THStatus, TELRONO_TRIPHISTORY.TH_Type, TELRONO_TRIPHISTORY.FIRM, TELRONO_TRIPHISTORY.SESSION, TELRONO_TRIPHISTORY.TH_DR, TELRONO_TRIPHISTORY.TH_CR, TELRONO_TRIPHISTORY.TH_No,TELRONO_POPNBAL.OpnBalType,TELRONO_POPNBAL.OpnDebit,TELRONO_POPNBAL.OpnCredit, TELRONO_PARTYMASTER.PartyName FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_POPNBAL on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_POPNBAL.OpnPCode and TELRONO_TRIPHISTORY.SUBFIRM=TELRONO_POPNBAL.OpnSubFirm and TELRONO_TRIPHISTORY.FIRM=TELRONO_POPNBAL.OpnFirm and TELRONO_TRIPHISTORY.SESSION=TELRONO_POPNBAL.OpnSession where TELRONO_PARTYMASTER.Status<>'InActive' and TELRONO_PARTYMASTER.GroupType=@GroupType and TELRONO_PARTYMASTER.PartyForm='PartyMaster' and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.FIRM=@Firm and TELRONO_TRIPHISTORY.SESSION=@Session and TELRONO_TRIPHISTORY.TH_THStatus<>'D' and (TELRONO_TRIPHISTORY.TH_Type='AR' or TELRONO_TRIPHISTORY.TH_Type='ARBILL' or TELRONO_TRIPHISTORY.TH_Type='ARSALE' or TELRONO_TRIPHISTORY.TH_Type='ARBILL-MH' or TELRONO_TRIPHISTORY.TH_Type='AS' or TELRONO_TRIPHISTORY.TH_Type='ASPURCHASE' or TELRONO_TRIPHISTORY.TH_Type='ASISSUE' or TELRONO_TRIPHISTORY.TH_Type='ASITH' or TELRONO_TRIPHISTORY.TH_Type='ARVM' or TELRONO_TRIPHISTORY.TH_Type='ARCN' or TELRONO_TRIPHISTORY.TH_Type='ASDN' or TELRONO_TRIPHISTORY.TH_Type='ASINWARDBILTY' or TELRONO_TRIPHISTORY.TH_Type='RECEIPT' or TELRONO_TRIPHISTORY.TH_Type='PAYMENT' or TELRONO_TRIPHISTORY.TH_Type='JOURNAL' or TELRONO_TRIPHISTORY.TH_Type='ASGE' or TELRONO_TRIPHISTORY.TH_Type='ARGE') and TELRONO_TRIPHISTORY.TH_Date between @FRMDT and @TODT";
                        }
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@GroupType", pmtrt);
                        // The trimmed text from DATA is what gets compared with the stored SubFirm
                        // value.
                        da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                        da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                        dt = new DataTable();
                        da.Fill(dt);
                        rd = new ReportDocument();
                        rd.Load(@"C:\TMSOFTWAREREPORTS\CDOUTSTANDINGREPORT.rpt");
                        rd.SetDataSource(dt);
                        // The report's FIRM parameter receives the sub-firm name on this path
                        // instead of the firm, so the printed name follows the narrower filter.
                        rd.SetParameterValue("FIRM", subfirm);
                        rd.SetParameterValue("SNO", sno);
                        rd.SetParameterValue("HEADER", header);
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        // Sub-firm path without dates: same header as the firm-wide all-dates
                        // case.
                        header = "PENDING PAYMENT";
                        string qry = "";
                        if (string.IsNullOrEmpty(pmtrt))
                        {
                            // The sub-firm join and filter without the BETWEEN condition, covering
                            // all dates in the session.
                            qry = @"SELECT TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_BillToId, TELRONO_TRIPHISTORY.TH_AMOUNT, TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_THStatus, TELRONO_TRIPHISTORY.TH_Type, TELRONO_TRIPHISTORY.FIRM, TELRONO_TRIPHISTORY.SESSION, TELRONO_TRIPHISTORY.TH_DR, TELRONO_TRIPHISTORY.TH_CR, TELRONO_TRIPHISTORY.TH_No,TELRONO_POPNBAL.OpnBalType,TELRONO_POPNBAL.OpnDebit,TELRONO_POPNBAL.OpnCredit, TELRONO_PARTYMASTER.PartyName FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_POPNBAL on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_POPNBAL.OpnPCode and TELRONO_TRIPHISTORY.SUBFIRM=TELRONO_POPNBAL.OpnSubFirm and TELRONO_TRIPHISTORY.FIRM=TELRONO_POPNBAL.OpnFirm and TELRONO_TRIPHISTORY.SESSION=TELRONO_POPNBAL.OpnSession where TELRONO_PARTYMASTER.Status<>'InActive' and TELRONO_PARTYMASTER.PartyForm='PartyMaster' and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.FIRM=@Firm and TELRONO_TRIPHISTORY.SESSION=@Session and TELRONO_TRIPHISTORY.TH_THStatus<>'D' and (TELRONO_TRIPHISTORY.TH_Type='AR' or TELRONO_TRIPHISTORY.TH_Type='ARBILL' or TELRONO_TRIPHISTORY.TH_Type='ARSALE' or TELRONO_TRIPHISTORY.TH_Type='ARBILL-MH' or TELRONO_TRIPHISTORY.TH_Type='AS' or TELRONO_TRIPHISTORY.TH_Type='ASPURCHASE' or TELRONO_TRIPHISTORY.TH_Type='ASISSUE' or TELRONO_TRIPHISTORY.TH_Type='ASITH' or TELRONO_TRIPHISTORY.TH_Type='ARVM' or TELRONO_TRIPHISTORY.TH_Type='ARCN' or TELRONO_TRIPHISTORY.TH_Type='ASDN' or TELRONO_TRIPHISTORY.TH_Type='ASINWARDBILTY' or TELRONO_TRIPHISTORY.TH_Type='RECEIPT' or TELRONO_TRIPHISTORY.TH_Type='PAYMENT' or TELRONO_TRIPHISTORY.TH_Type='JOURNAL' or TELRONO_TRIPHISTORY.TH_Type='ASGE' or TELRONO_TRIPHISTORY.TH_Type='ARGE')";
                        }
                        else
                        {
                            // The sub-firm, all-dates query with the added GroupType condition.
                            qry = @"SELECT TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_BillToId, TELRONO_TRIPHISTORY.TH_AMOUNT, TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_THStatus, TELRONO_TRIPHISTORY.TH_Type, TELRONO_TRIPHISTORY.FIRM, TELRONO_TRIPHISTORY.SESSION, TELRONO_TRIPHISTORY.TH_DR, TELRONO_TRIPHISTORY.TH_CR, TELRONO_TRIPHISTORY.TH_No,TELRONO_POPNBAL.OpnBalType,TELRONO_POPNBAL.OpnDebit,TELRONO_POPNBAL.OpnCredit, TELRONO_PARTYMASTER.PartyName FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_POPNBAL on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_POPNBAL.OpnPCode and TELRONO_TRIPHISTORY.SUBFIRM=TELRONO_POPNBAL.OpnSubFirm and TELRONO_TRIPHISTORY.FIRM=TELRONO_POPNBAL.OpnFirm and TELRONO_TRIPHISTORY.SESSION=TELRONO_POPNBAL.OpnSession where TELRONO_PARTYMASTER.Status<>'InActive' and TELRONO_PARTYMASTER.GroupType=@GroupType and TELRONO_PARTYMASTER.PartyForm='PartyMaster' and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.FIRM=@Firm and TELRONO_TRIPHISTORY.SESSION=@Session and TELRONO_TRIPHISTORY.TH_THStatus<>'D' and (TELRONO_TRIPHISTORY.TH_Type='AR' or TELRONO_TRIPHISTORY.TH_Type='ARBILL' or TELRONO_TRIPHISTORY.TH_Type='ARSALE' or TELRONO_TRIPHISTORY.TH_Type='ARBILL-MH' or TELRONO_TRIPHISTORY.TH_Type='AS' or TELRONO_TRIPHISTORY.TH_Type='ASPURCHASE' or TELRONO_TRIPHISTORY.TH_Type='ASISSUE' or TELRONO_TRIPHISTORY.TH_Type='ASITH' or TELRONO_TRIPHISTORY.TH_Type='ARVM' or TELRONO_TRIPHISTORY.TH_Type='ARCN' or TELRONO_TRIPHISTORY.TH_Type='ASDN' or TELRONO_TRIPHISTORY.TH_Type='ASINWARDBILTY' or TELRONO_TRIPHISTORY.TH_Type='RECEIPT' or TELRONO_TRIPHISTORY.TH_Type='PAYMENT' or TELRONO_TRIPHISTORY.TH_Type='JOURNAL' or TELRONO_TRIPHISTORY.TH_Type='ASGE' or TELRONO_TRIPHISTORY.TH_Type='ARGE')";
                        }
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@GroupType", pmtrt);
                        da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        dt = new DataTable();
                        // Only @GroupType, @SubFirm, @Firm and @Session are bound; the chosen text
                        // uses no date parameters.
                        da.Fill(dt);
                        rd = new ReportDocument();
                        rd.Load(@"C:\TMSOFTWAREREPORTS\CDOUTSTANDINGREPORT.rpt");
                        rd.SetDataSource(dt);
                        // As on the dated sub-firm path, the sub-firm name replaces the firm in
                        // the report's FIRM parameter.
                        rd.SetParameterValue("FIRM", subfirm);
                        rd.SetParameterValue("SNO", sno);
                        rd.SetParameterValue("HEADER", header);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
            }
            catch (SqlException ex)
            {
                // Only the message is shown; the form stays open with an empty viewer, and rd may
                // already hold a report that was loaded but never assigned to the viewer.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                // Catches the rest, including a FormatException from date parsing and errors from
                // loading the report file or setting its parameters.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success and on failure. Closing a connection that Fill has already
                // closed has no effect.
                con.Close();
            }
        }
        private void DEBTORCREDITOROUTSTANDINGREPORTFORM_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// The order matters: the viewer drops its reference before the report is closed and
        /// disposed, and only then are the collection and finalizers run.
        /// </summary>
        private void DEBTORCREDITOROUTSTANDINGREPORTFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (crystalReportViewer1 != null)
                {
                    // Detaching first keeps the viewer from holding a report that is about to be
                    // disposed.
                    crystalReportViewer1.ReportSource = null;
                }

                if (rd != null)
                {
                    // Close is called before Dispose. Setting rd to null makes a repeated closing
                    // event skip this block instead of disposing twice.
                    rd.Close();
                    rd.Dispose();
                    rd = null;
                }

                // Force garbage collection to release file handles
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // e.Cancel is never set, so the form still closes after this message is shown.
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }
    }
}
