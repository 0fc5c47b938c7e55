/*
 * Builds a bank outstanding ledger as a Crystal Reports document and shows it in a full-window
 * viewer. A caller first passes the date range, bank, optional party, date mode, session, firm and
 * sub-firm through DATA. When the form loads, the Load handler reads those fields and queries SQL
 * Server for the bank's account details, its opening balance and its settlement totals. It then
 * binds the detail rows and every total to one of two report files. Without a party code it builds
 * a bank-wide ledger with a computed closing balance; with a party code it lists only that party's
 * settlement rows and sends every total as 0.00. Closing the form detaches the report from the
 * viewer and disposes it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    /// <summary>
    /// Each instance serves one report. The fields below hold the inputs from DATA and the totals
    /// worked out during Load, and they are shared between the two methods rather than passed as
    /// arguments.
    /// </summary>
    public class BANKOUTSTANDINGLEDGERFORM : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the connection string of dlac.
        /// Every adapter in the Load handler uses this one connection object.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Only its connection string is used here, read after CreateConnection has run.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Reused by every query in the Load handler; each step assigns a new adapter before
        /// filling it.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        /// <summary>
        /// Each aggregate step replaces it with a fresh DataSet, so one query's table never mixes
        /// with the rows of the previous one.
        /// </summary>
        DataSet ds;
        /// <summary>
        /// Holds the bank's own row from the party master, kept apart from ds so later queries do
        /// not replace it.
        /// </summary>
        DataSet dsBANKINFO;
        /// <summary>
        /// Created in the Load handler for whichever report file is chosen, and closed and disposed
        /// in the FormClosing handler.
        /// </summary>
        private CrystalDecisions.CrystalReports.Engine.ReportDocument rd;

        /// <summary>
        /// frmdt and todt keep the raw date strings from DATA. dw selects the date mode. subfirm
        /// starts empty, so an unset sub-firm drops the sub-firm filter from every query.
        /// </summary>
        private string frmdt, todt, dw, header, session, firm, subfirm = "", sno;
        private string type, bankcode, bankname, partycode, partyname, partytype;
        /// <summary>
        /// opndramt and opncramt come from the opening balance table. dramt and cramt are the
        /// totals before the from date for rows where the bank is SETTBANKID; in the all-dates mode
        /// they stay 0.00.
        /// </summary>
        private string opndramt, opncramt, dramt, cramt;
        /// <summary>
        /// Totals before the from date for rows where the bank appears as SETTOBANKID, with debit
        /// and credit read crosswise.
        /// </summary>
        private string odramt, ocramt;
        private string spreturn;
        /// <summary>
        /// Period totals for rows where the bank is SETTBANKID; in the all-dates mode they cover
        /// every date.
        /// </summary>
        private string tdramt, tcramt;
        /// <summary>
        /// Period totals for rows where the bank is SETTOBANKID, read crosswise like odramt and
        /// ocramt.
        /// </summary>
        private string otdramt, otcramt;
        /// <summary>
        /// Closing balance as text with two decimals: the sum of all debit totals minus the sum of
        /// all credit totals.
        /// </summary>
        private string tcrdr;
        private string tspreturn;
        /// <summary>
        /// Bank details taken from the party master; they stay null when the bank has no row there.
        /// </summary>
        private string accountno, ifsccode, accounttype, address;
        private string city, state, country;

        /// <summary>
        /// InitializeComponent leaves this null, so Dispose only passes the call on to the base
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Docked to fill the form; it receives the report document that the Load handler builds.
        /// </summary>
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// The connection is built here, before InitializeComponent. It therefore exists before the
        /// Load handler runs, which happens only when the form is shown.
        /// </summary>
        public BANKOUTSTANDINGLEDGERFORM()
        {
            dlac.CreateConnection();
            // A new SqlConnection is made from the helper's connection string instead of sharing
            // the helper's connection object, so closing it here leaves that object alone.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Copies the selection into fields. It must be called before the form is shown, because
        /// the Load handler reads these fields and nothing else. The text boxes and the combo box
        /// are read and trimmed once here, so later edits on the calling form do not change this
        /// report. sdw must not be null, since Load calls Equals on it.
        /// </summary>
        public void DATA(string fdt, string tdt, string bank, TextBox bcode, TextBox pcode,
            TextBox pname, string sdw, string pvtype, string ssn, ComboBox cmbfm, string fm)
        {
            frmdt = fdt;
            todt = tdt;
            bankname = bank;
            bankcode = bcode.Text.Trim();
            partycode = pcode.Text.Trim();
            partyname = pname.Text.Trim();
            dw = sdw;
            partytype = pvtype;
            session = ssn;
            // An empty sub-firm makes every query below use its variant without the sub-firm
            // filter.
            subfirm = cmbfm.Text.Trim();
            firm = fm;
        }

        /// <summary>
        /// Does all the work once, when the form loads. It first reads the bank details, then takes
        /// one of four paths, chosen by whether a party code was given and whether dw is WITH DATE.
        /// Each path ends by giving the viewer a report document. Any exception is shown in a
        /// message box and leaves the viewer without a report, and the connection is closed in
        /// every case.
        /// </summary>
        private void BANKLEDGERFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Passed to every report as the SNO parameter.
                sno = "Developed by TELRONO - +91-0000000000";

                // Looks up the bank itself in the party master by bankcode; only the first
                // returned row is used.
                string selectBankInfo = "select AccountNo,IFSCCode,Address,City,State,Country,CustomerType from TELRONO_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(selectBankInfo, con);
                // bankcode comes from the trimmed bank text box, so an empty box matches only a
                // party whose id is empty.
                da.SelectCommand.Parameters.AddWithValue("@PartyId", bankcode);
                dsBANKINFO = new DataSet();
                // Fill opens the connection when it is closed and closes it again afterwards, so
                // no query in this handler opens con explicitly.
                da.Fill(dsBANKINFO, "TELRONO_PARTYMASTER");
                // With no matching row, the seven bank detail fields stay null and are still
                // passed to the report parameters.
                if (dsBANKINFO.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                {
                    accountno = dsBANKINFO.Tables["TELRONO_PARTYMASTER"].Rows[0]["AccountNo"].ToString();
                    ifsccode = dsBANKINFO.Tables["TELRONO_PARTYMASTER"].Rows[0]["IFSCCode"].ToString();
                    address = dsBANKINFO.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString();
                    city = dsBANKINFO.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString();
                    state = dsBANKINFO.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString();
                    country = dsBANKINFO.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString();
                    accounttype = dsBANKINFO.Tables["TELRONO_PARTYMASTER"].Rows[0]["CustomerType"].ToString();
                }

                // An empty party code selects the bank-wide ledger. Any party code switches to the
                // party ledger in the else branch further down.
                if (string.IsNullOrEmpty(partycode))
                {
                    // For example, bank name CITY BANK with code B01 gives LEDGER OF CITY
                    // BANK(B01).
                    header = "LEDGER OF " + bankname + "(" + bankcode + ")";

                    string selectOpnRecords;
                    // The two query texts differ only by the OpnSubFirm filter. The same pair
                    // pattern repeats for every query below.
                    if (string.IsNullOrEmpty(subfirm))
                    {
                        // Sums every opening debit and credit of the bank that is marked Active
                        // for the session and firm. ISNULL around SUM gives 0 when no rows match,
                        // so the result row holds numbers rather than NULL.
                        selectOpnRecords = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),OpnDebit),0)),0) as OpnDebit,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),OpnCredit),0)),0) as OpnCredit from TELRONO_POPNBAL where OpnPCode=@OpnPCode and OpnActive=@OpnActive and OpnSession=@OpnSession and OpnFirm=@OpnFirm";
                    }
                    else
                    {
                        selectOpnRecords = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),OpnDebit),0)),0) as OpnDebit,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),OpnCredit),0)),0) as OpnCredit from TELRONO_POPNBAL where OpnPCode=@OpnPCode and OpnActive=@OpnActive and OpnSession=@OpnSession and OpnSubFirm=@OpnSubFirm and OpnFirm=@OpnFirm";
                    }
                    da = new SqlDataAdapter(selectOpnRecords, con);
                    da.SelectCommand.Parameters.AddWithValue("@OpnPCode", bankcode);
                    da.SelectCommand.Parameters.AddWithValue("@OpnActive", "Active");
                    da.SelectCommand.Parameters.AddWithValue("@OpnSession", session);
                    // Added for both query texts; the text without the sub-firm filter does not
                    // refer to @OpnSubFirm, so it has no effect there.
                    da.SelectCommand.Parameters.AddWithValue("@OpnSubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@OpnFirm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "TELRONO_POPNBAL");
                    // An aggregate without GROUP BY returns one row, so the else branch only
                    // guards the read.
                    if (ds.Tables["TELRONO_POPNBAL"].Rows.Count > 0)
                    {
                        // The decimal values are passed on as their own ToString text and are not
                        // reformatted with the 0.00 pattern used for the other totals.
                        opndramt = string.IsNullOrEmpty(ds.Tables["TELRONO_POPNBAL"].Rows[0]["OpnDebit"].ToString()) ? "0.00" : ds.Tables["TELRONO_POPNBAL"].Rows[0]["OpnDebit"].ToString();
                        opncramt = string.IsNullOrEmpty(ds.Tables["TELRONO_POPNBAL"].Rows[0]["OpnCredit"].ToString()) ? "0.00" : ds.Tables["TELRONO_POPNBAL"].Rows[0]["OpnCredit"].ToString();
                    }
                    else
                    {
                        opndramt = "0.00";
                        opncramt = "0.00";
                    }

                    // Only the exact string WITH DATE takes the date-range path. Any other value
                    // runs the all-dates path in the else branch. A null dw throws here inside the
                    // try and ends in the message box.
                    if (dw.Equals("WITH DATE"))
                    {
                        // Reset before the queries so no value left from an earlier step leaks
                        // into the balance; each one is overwritten by its query below.
                        odramt = "0.00";
                        ocramt = "0.00";
                        otdramt = "0.00";
                        otcramt = "0.00";

                        string selectOldRecords;
                        if (string.IsNullOrEmpty(subfirm))
                        {
                            // Sums PAYMENT amounts as DAMT and RECEIPT amounts as CAMT, for
                            // non-cancelled rows where the bank is SETTBANKID and the date is
                            // strictly before the from date. Style 103 makes SQL Server read the
                            // date string as dd/mm/yyyy, so frmdt must use that form. Rows dated
                            // on the from date itself fall into the period query instead.
                            selectOldRecords = "select (SUM(CASE WHEN SETTDBTYPE='PAYMENT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as DAMT,(SUM(CASE WHEN SETTDBTYPE='RECEIPT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as CAMT from TELRONO_SETTBILLMASTER where SETTBANKID=@SETTBANKID and SETTBILLDATE < Convert(DateTime,@FRMDT,103) and SETTBILLSTATUS<>'CANCELLED' and SESSION=@SESSION and FIRM=@FIRM";
                        }
                        else
                        {
                            selectOldRecords = "select (SUM(CASE WHEN SETTDBTYPE='PAYMENT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as DAMT,(SUM(CASE WHEN SETTDBTYPE='RECEIPT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as CAMT from TELRONO_SETTBILLMASTER where SETTBANKID=@SETTBANKID and SETTBILLDATE < Convert(DateTime,@FRMDT,103) and SETTBILLSTATUS<>'CANCELLED' and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                        }
                        da = new SqlDataAdapter(selectOldRecords, con);
                        da.SelectCommand.Parameters.AddWithValue("@SETTBANKID", bankcode);
                        // The ?? keeps a null frmdt from reaching AddWithValue; the empty string
                        // is then passed to the server's style 103 conversion.
                        da.SelectCommand.Parameters.AddWithValue("@FRMDT", frmdt ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                        da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@FIRM", firm);
                        ds = new DataSet();
                        da.Fill(ds, "TELRONO_SETTBILLMASTER");
                        // SUM over no matching rows gives NULL, so the single row holds DBNull,
                        // whose text is empty, and that case becomes 0.00.
                        if (ds.Tables["TELRONO_SETTBILLMASTER"].Rows.Count > 0)
                        {
                            // Otherwise the decimal is converted to double and formatted with two
                            // decimals, so 1234.5 becomes 1234.50.
                            dramt = string.IsNullOrEmpty(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"].ToString()) ? "0.00" : Convert.ToDouble(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"]).ToString("0.00");
                            cramt = string.IsNullOrEmpty(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"].ToString()) ? "0.00" : Convert.ToDouble(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"]).ToString("0.00");
                        }
                        else
                        {
                            dramt = "0.00";
                            cramt = "0.00";
                        }

                        string selectOldOtherRecords;
                        if (string.IsNullOrEmpty(subfirm))
                        {
                            // The same sums as above, but for rows where the bank is the
                            // SETTOBANKID side.
                            selectOldOtherRecords = "select (SUM(CASE WHEN SETTDBTYPE='PAYMENT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as DAMT,(SUM(CASE WHEN SETTDBTYPE='RECEIPT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as CAMT from TELRONO_SETTBILLMASTER where SETTOBANKID=@SETTBANKID and SETTBILLDATE < Convert(DateTime,@FRMDT,103) and SETTBILLSTATUS<>'CANCELLED' and SESSION=@SESSION and FIRM=@FIRM";
                        }
                        else
                        {
                            selectOldOtherRecords = "select (SUM(CASE WHEN SETTDBTYPE='PAYMENT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as DAMT,(SUM(CASE WHEN SETTDBTYPE='RECEIPT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as CAMT from TELRONO_SETTBILLMASTER where SETTOBANKID=@SETTBANKID and SETTBILLDATE < Convert(DateTime,@FRMDT,103) and SETTBILLSTATUS<>'CANCELLED' and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                        }
                        da = new SqlDataAdapter(selectOldOtherRecords, con);
                        da.SelectCommand.Parameters.AddWithValue("@SETTBANKID", bankcode);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDT", frmdt ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                        da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@FIRM", firm);
                        ds = new DataSet();
                        da.Fill(ds, "TELRONO_SETTBILLMASTER");
                        // The columns are read crosswise. CAMT (receipts) becomes odramt and DAMT
                        // (payments) becomes ocramt, so on the SETTOBANKID side a receipt counts
                        // as a debit for this bank. For example, RECEIPT 200.00 and PAYMENT 75.00
                        // give odramt 200.00 and ocramt 75.00.
                        if (ds.Tables["TELRONO_SETTBILLMASTER"].Rows.Count > 0)
                        {
                            odramt = string.IsNullOrEmpty(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"].ToString()) ? "0.00" : Convert.ToDouble(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"]).ToString("0.00");
                            ocramt = string.IsNullOrEmpty(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"].ToString()) ? "0.00" : Convert.ToDouble(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"]).ToString("0.00");
                        }
                        else
                        {
                            odramt = "0.00";
                            ocramt = "0.00";
                        }

                        string selectTodayRecords;
                        if (string.IsNullOrEmpty(subfirm))
                        {
                            // Period totals for the SETTBANKID side. between includes both ends,
                            // so rows on the from date and on the to date both count. The server
                            // reads both date strings with style 103.
                            selectTodayRecords = "select (SUM(CASE WHEN SETTDBTYPE='PAYMENT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as DAMT,(SUM(CASE WHEN SETTDBTYPE='RECEIPT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as CAMT from TELRONO_SETTBILLMASTER where SETTBANKID=@SETTBANKID and SETTBILLDATE between Convert(DateTime,@FRMDT,103) and Convert(DateTime,@TODT,103) and SETTBILLSTATUS<>'CANCELLED' and SESSION=@SESSION and FIRM=@FIRM";
                        }
                        else
                        {
                            selectTodayRecords = "select (SUM(CASE WHEN SETTDBTYPE='PAYMENT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as DAMT,(SUM(CASE WHEN SETTDBTYPE='RECEIPT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as CAMT from TELRONO_SETTBILLMASTER where SETTBANKID=@SETTBANKID and SETTBILLDATE between Convert(DateTime,@FRMDT,103) and Convert(DateTime,@TODT,103) and SETTBILLSTATUS<>'CANCELLED' and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                        }
                        da = new SqlDataAdapter(selectTodayRecords, con);
                        da.SelectCommand.Parameters.AddWithValue("@SETTBANKID", bankcode);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDT", frmdt ?? "");
                        // @TODT is only used by the period queries; the before-period queries
                        // compare against the from date alone.
                        da.SelectCommand.Parameters.AddWithValue("@TODT", todt ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                        da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@FIRM", firm);
                        ds = new DataSet();
                        da.Fill(ds, "TELRONO_SETTBILLMASTER");
                        if (ds.Tables["TELRONO_SETTBILLMASTER"].Rows.Count > 0)
                        {
                            // The same DBNull-to-0.00 handling as for the earlier totals: tdramt
                            // holds payments and tcramt holds receipts.
                            tdramt = string.IsNullOrEmpty(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"].ToString()) ? "0.00" : Convert.ToDouble(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"]).ToString("0.00");
                            tcramt = string.IsNullOrEmpty(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"].ToString()) ? "0.00" : Convert.ToDouble(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"]).ToString("0.00");
                        }
                        else
                        {
                            tdramt = "0.00";
                            tcramt = "0.00";
                        }

                        string selectTodayOtherRecords;
                        if (string.IsNullOrEmpty(subfirm))
                        {
                            // Period totals for the SETTOBANKID side over the same inclusive date
                            // range.
                            selectTodayOtherRecords = "select (SUM(CASE WHEN SETTDBTYPE='PAYMENT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as DAMT,(SUM(CASE WHEN SETTDBTYPE='RECEIPT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as CAMT from TELRONO_SETTBILLMASTER where SETTOBANKID=@SETTBANKID and SETTBILLDATE between Convert(DateTime,@FRMDT,103) and Convert(DateTime,@TODT,103) and SETTBILLSTATUS<>'CANCELLED' and SESSION=@SESSION and FIRM=@FIRM";
                        }
                        else
                        {
                            selectTodayOtherRecords = "select (SUM(CASE WHEN SETTDBTYPE='PAYMENT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as DAMT,(SUM(CASE WHEN SETTDBTYPE='RECEIPT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as CAMT from TELRONO_SETTBILLMASTER where SETTOBANKID=@SETTBANKID and SETTBILLDATE between Convert(DateTime,@FRMDT,103) and Convert(DateTime,@TODT,103) and SETTBILLSTATUS<>'CANCELLED' and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                        }
                        da = new SqlDataAdapter(selectTodayOtherRecords, con);
                        da.SelectCommand.Parameters.AddWithValue("@SETTBANKID", bankcode);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDT", frmdt ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@TODT", todt ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                        da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@FIRM", firm);
                        ds = new DataSet();
                        da.Fill(ds, "TELRONO_SETTBILLMASTER");
                        if (ds.Tables["TELRONO_SETTBILLMASTER"].Rows.Count > 0)
                        {
                            // The same crosswise mapping as for odramt and ocramt: receipts go to
                            // otdramt and payments go to otcramt.
                            otdramt = string.IsNullOrEmpty(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"].ToString()) ? "0.00" : Convert.ToDouble(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"]).ToString("0.00");
                            otcramt = string.IsNullOrEmpty(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"].ToString()) ? "0.00" : Convert.ToDouble(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"]).ToString("0.00");
                        }
                        else
                        {
                            otdramt = "0.00";
                            otcramt = "0.00";
                        }

                        tcrdr = (Convert.ToDouble(dramt) + Convert.ToDouble(tdramt) + Convert.ToDouble(opndramt) + Convert.ToDouble(odramt) + Convert.ToDouble(otdramt) - Convert.ToDouble(cramt) - Convert.ToDouble(tcramt) - Convert.ToDouble(opncramt) - Convert.ToDouble(ocramt) - Convert.ToDouble(otcramt)).ToString("0.00");

                        string selectData;
                        if (string.IsNullOrEmpty(subfirm))
                        {
                            // Detail rows for the report: every non-cancelled settlement in the
                            // range where the bank is on either side. The LEFT JOIN keeps rows
                            // whose SETTBILLPVID has no party, with a null PartyName.
                            selectData = "select TELRONO_PARTYMASTER.PartyName,TELRONO_SETTBILLMASTER.BILLSETTID,TELRONO_SETTBILLMASTER.SETTBANKID,TELRONO_SETTBILLMASTER.SETTBANKNAME,TELRONO_SETTBILLMASTER.SETTOBANKID,TELRONO_SETTBILLMASTER.SETTOBANKNAME,TELRONO_SETTBILLMASTER.SETTDBTYPE,TELRONO_SETTBILLMASTER.SETTDBHEAD,TELRONO_SETTBILLMASTER.SETTFORM,TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLPVID,TELRONO_SETTBILLMASTER.SETTBILLDATE,TELRONO_SETTBILLMASTER.SETTBILLMODE,TELRONO_SETTBILLMASTER.SETTBILLAMOUNT,TELRONO_SETTBILLMASTER.SETTCHEQUE,TELRONO_SETTBILLMASTER.SETTCHEQUEDATE,TELRONO_SETTBILLMASTER.SETTPAYMENTDATE,TELRONO_SETTBILLMASTER.SETTREMARK from TELRONO_SETTBILLMASTER LEFT JOIN TELRONO_PARTYMASTER ON TELRONO_SETTBILLMASTER.SETTBILLPVID=TELRONO_PARTYMASTER.PartyId where (TELRONO_SETTBILLMASTER.SETTBANKID=@BANKID or TELRONO_SETTBILLMASTER.SETTOBANKID=@BANKID) and TELRONO_SETTBILLMASTER.SETTBILLDATE between @FRMDATE and @TODATE and TELRONO_SETTBILLMASTER.SETTBILLSTATUS<>'CANCELLED' and TELRONO_SETTBILLMASTER.SESSION=@SESSION and TELRONO_SETTBILLMASTER.FIRM=@FIRM";
                        }
                        else
                        {
                            selectData = "select TELRONO_PARTYMASTER.PartyName,TELRONO_SETTBILLMASTER.BILLSETTID,TELRONO_SETTBILLMASTER.SETTBANKID,TELRONO_SETTBILLMASTER.SETTBANKNAME,TELRONO_SETTBILLMASTER.SETTOBANKID,TELRONO_SETTBILLMASTER.SETTOBANKNAME,TELRONO_SETTBILLMASTER.SETTDBTYPE,TELRONO_SETTBILLMASTER.SETTDBHEAD,TELRONO_SETTBILLMASTER.SETTFORM,TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLPVID,TELRONO_SETTBILLMASTER.SETTBILLDATE,TELRONO_SETTBILLMASTER.SETTBILLMODE,TELRONO_SETTBILLMASTER.SETTBILLAMOUNT,TELRONO_SETTBILLMASTER.SETTCHEQUE,TELRONO_SETTBILLMASTER.SETTCHEQUEDATE,TELRONO_SETTBILLMASTER.SETTPAYMENTDATE,TELRONO_SETTBILLMASTER.SETTREMARK from TELRONO_SETTBILLMASTER LEFT JOIN TELRONO_PARTYMASTER ON TELRONO_SETTBILLMASTER.SETTBILLPVID=TELRONO_PARTYMASTER.PartyId where (TELRONO_SETTBILLMASTER.SETTBANKID=@BANKID or TELRONO_SETTBILLMASTER.SETTOBANKID=@BANKID) and TELRONO_SETTBILLMASTER.SETTBILLDATE between @FRMDATE and @TODATE and TELRONO_SETTBILLMASTER.SETTBILLSTATUS<>'CANCELLED' and TELRONO_SETTBILLMASTER.SESSION=@SESSION and TELRONO_SETTBILLMASTER.SUBFIRM=@SUBFIRM and TELRONO_SETTBILLMASTER.FIRM=@FIRM";
                        }
                        da = new SqlDataAdapter(selectData, con);
                        da.SelectCommand.Parameters.AddWithValue("@BANKID", bankcode);
                        // Unlike the aggregate queries, this query receives DateTime values parsed
                        // on the client by Convert.ToDateTime with the current culture. A string
                        // that does not parse throws a FormatException, which ends in the message
                        // box.
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                        // @SUBFIRM is added for both query texts, as in the aggregate steps.
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session); da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm); da.SelectCommand.Parameters.AddWithValue("@FIRM", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // A new document is created on each load; the FormClosing handler closes
                        // and disposes whichever one rd holds last.
                        rd = new ReportDocument();
                        // Loaded from a fixed absolute path. Both bank-wide paths use this file,
                        // and both party paths use the party variant.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\BANKOUTSTANDINGREPORT.rpt");
                        // The detail table feeds the report rows. The totals and header go in as
                        // parameters, set by names that must match those defined in the report
                        // file.
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SUBFIRM", subfirm);
                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("SNO", sno);
                        rd.SetParameterValue("BANKCODE", bankcode);
                        rd.SetParameterValue("BANKNAME", bankname);
                        rd.SetParameterValue("OPNDRAMT", opndramt);
                        rd.SetParameterValue("OPNCRAMT", opncramt);
                        rd.SetParameterValue("DRAMT", dramt);
                        rd.SetParameterValue("CRAMT", cramt);
                        rd.SetParameterValue("ODRAMT", odramt);
                        rd.SetParameterValue("OCRAMT", ocramt);
                        rd.SetParameterValue("TRDR", tdramt);
                        rd.SetParameterValue("TRCR", tcramt);
                        rd.SetParameterValue("OTRDR", otdramt);
                        rd.SetParameterValue("OTRCR", otcramt);
                        rd.SetParameterValue("TCRDR", tcrdr);
                        rd.SetParameterValue("ACCOUNTNO", accountno);
                        rd.SetParameterValue("IFSC", ifsccode);
                        rd.SetParameterValue("ACCOUNTTYPE", accounttype);
                        rd.SetParameterValue("ADDRESS", address);
                        rd.SetParameterValue("CITY", city);
                        rd.SetParameterValue("STATE", state);
                        rd.SetParameterValue("COUNTRY", country);
                        // Assigning the source makes the viewer show the report; it is the last
                        // step of each path.
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        // Without a date range nothing is carried forward. These six totals stay
                        // 0.00, and the two queries below cover all dates.
                        dramt = "0.00";
                        cramt = "0.00";
                        odramt = "0.00";
                        ocramt = "0.00";
                        otdramt = "0.00";
                        otcramt = "0.00";

                        string selectTodayRecords;
                        if (string.IsNullOrEmpty(subfirm))
                        {
                            // The same sums as in the range path, but over every date in the
                            // session and firm.
                            selectTodayRecords = "select (SUM(CASE WHEN SETTDBTYPE='PAYMENT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as DAMT,(SUM(CASE WHEN SETTDBTYPE='RECEIPT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as CAMT from TELRONO_SETTBILLMASTER where SETTBANKID=@SETTBANKID and SETTBILLSTATUS<>'CANCELLED' and SESSION=@SESSION and FIRM=@FIRM";
                        }
                        else
                        {
                            selectTodayRecords = "select (SUM(CASE WHEN SETTDBTYPE='PAYMENT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as DAMT,(SUM(CASE WHEN SETTDBTYPE='RECEIPT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as CAMT from TELRONO_SETTBILLMASTER where SETTBANKID=@SETTBANKID and SETTBILLSTATUS<>'CANCELLED' and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                        }
                        da = new SqlDataAdapter(selectTodayRecords, con);
                        da.SelectCommand.Parameters.AddWithValue("@SETTBANKID", bankcode);
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                        da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@FIRM", firm);
                        ds = new DataSet();
                        da.Fill(ds, "TELRONO_SETTBILLMASTER");
                        if (ds.Tables["TELRONO_SETTBILLMASTER"].Rows.Count > 0)
                        {
                            // tdramt and tcramt here hold the bank's all-time payments and
                            // receipts on the SETTBANKID side.
                            tdramt = string.IsNullOrEmpty(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"].ToString()) ? "0.00" : Convert.ToDouble(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"]).ToString("0.00");
                            tcramt = string.IsNullOrEmpty(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"].ToString()) ? "0.00" : Convert.ToDouble(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"]).ToString("0.00");
                        }
                        else
                        {
                            tdramt = "0.00";
                            tcramt = "0.00";
                        }

                        string selectTodayOtherRecords;
                        if (string.IsNullOrEmpty(subfirm))
                        {
                            // All-dates totals for the SETTOBANKID side.
                            selectTodayOtherRecords = "select (SUM(CASE WHEN SETTDBTYPE='PAYMENT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as DAMT,(SUM(CASE WHEN SETTDBTYPE='RECEIPT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as CAMT from TELRONO_SETTBILLMASTER where SETTOBANKID=@SETTBANKID and SETTBILLSTATUS<>'CANCELLED' and SESSION=@SESSION and FIRM=@FIRM";
                        }
                        else
                        {
                            selectTodayOtherRecords = "select (SUM(CASE WHEN SETTDBTYPE='PAYMENT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as DAMT,(SUM(CASE WHEN SETTDBTYPE='RECEIPT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as CAMT from TELRONO_SETTBILLMASTER where SETTOBANKID=@SETTBANKID and SETTBILLSTATUS<>'CANCELLED' and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                        }
                        da = new SqlDataAdapter(selectTodayOtherRecords, con);
                        da.SelectCommand.Parameters.AddWithValue("@SETTBANKID", bankcode);
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                        da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@FIRM", firm);
                        ds = new DataSet();
                        da.Fill(ds, "TELRONO_SETTBILLMASTER");
                        if (ds.Tables["TELRONO_SETTBILLMASTER"].Rows.Count > 0)
                        {
                            // The same crosswise mapping as in the range path: receipts become
                            // otdramt and payments become otcramt.
                            otdramt = string.IsNullOrEmpty(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"].ToString()) ? "0.00" : Convert.ToDouble(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"]).ToString("0.00");
                            otcramt = string.IsNullOrEmpty(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"].ToString()) ? "0.00" : Convert.ToDouble(ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"]).ToString("0.00");
                        }
                        else
                        {
                            otdramt = "0.00";
                            otcramt = "0.00";
                        }

                        // The same formula as in the range path. With dramt, cramt, odramt and
                        // ocramt fixed at 0.00 it reduces to the opening balance plus the
                        // all-dates totals. For example, opening debit 1000.00, tdramt 400.00,
                        // tcramt 150.00 and otcramt 50.00 give 1200.00.
                        tcrdr = (Convert.ToDouble(tdramt) + Convert.ToDouble(opndramt) + Convert.ToDouble(dramt) + Convert.ToDouble(odramt) + Convert.ToDouble(otdramt) - Convert.ToDouble(tcramt) - Convert.ToDouble(opncramt) - Convert.ToDouble(cramt) - Convert.ToDouble(ocramt) - Convert.ToDouble(otcramt)).ToString("0.00");

                        string selectData;
                        if (string.IsNullOrEmpty(subfirm))
                        {
                            // Detail rows with no date filter: every non-cancelled settlement of
                            // the bank in the session and firm.
                            selectData = "select TELRONO_PARTYMASTER.PartyName,TELRONO_SETTBILLMASTER.BILLSETTID,TELRONO_SETTBILLMASTER.SETTBANKID,TELRONO_SETTBILLMASTER.SETTBANKNAME,TELRONO_SETTBILLMASTER.SETTOBANKID,TELRONO_SETTBILLMASTER.SETTOBANKNAME,TELRONO_SETTBILLMASTER.SETTDBTYPE,TELRONO_SETTBILLMASTER.SETTDBHEAD,TELRONO_SETTBILLMASTER.SETTFORM,TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLPVID,TELRONO_SETTBILLMASTER.SETTBILLDATE,TELRONO_SETTBILLMASTER.SETTBILLMODE,TELRONO_SETTBILLMASTER.SETTBILLAMOUNT,TELRONO_SETTBILLMASTER.SETTCHEQUE,TELRONO_SETTBILLMASTER.SETTCHEQUEDATE,TELRONO_SETTBILLMASTER.SETTPAYMENTDATE,TELRONO_SETTBILLMASTER.SETTREMARK from TELRONO_SETTBILLMASTER LEFT JOIN TELRONO_PARTYMASTER ON TELRONO_SETTBILLMASTER.SETTBILLPVID=TELRONO_PARTYMASTER.PartyId where (TELRONO_SETTBILLMASTER.SETTBANKID=@BANKID or TELRONO_SETTBILLMASTER.SETTOBANKID=@BANKID) and TELRONO_SETTBILLMASTER.SETTBILLSTATUS<>'CANCELLED' and TELRONO_SETTBILLMASTER.SESSION=@SESSION and TELRONO_SETTBILLMASTER.FIRM=@FIRM";
                        }
                        else
                        {
                            selectData = "select TELRONO_PARTYMASTER.PartyName,TELRONO_SETTBILLMASTER.BILLSETTID,TELRONO_SETTBILLMASTER.SETTBANKID,TELRONO_SETTBILLMASTER.SETTBANKNAME,TELRONO_SETTBILLMASTER.SETTOBANKID,TELRONO_SETTBILLMASTER.SETTOBANKNAME,TELRONO_SETTBILLMASTER.SETTDBTYPE,TELRONO_SETTBILLMASTER.SETTDBHEAD,TELRONO_SETTBILLMASTER.SETTFORM,TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLPVID,TELRONO_SETTBILLMASTER.SETTBILLDATE,TELRONO_SETTBILLMASTER.SETTBILLMODE,TELRONO_SETTBILLMASTER.SETTBILLAMOUNT,TELRONO_SETTBILLMASTER.SETTCHEQUE,TELRONO_SETTBILLMASTER.SETTCHEQUEDATE,TELRONO_SETTBILLMASTER.SETTPAYMENTDATE,TELRONO_SETTBILLMASTER.SETTREMARK from TELRONO_SETTBILLMASTER LEFT JOIN TELRONO_PARTYMASTER ON TELRONO_SETTBILLMASTER.SETTBILLPVID=TELRONO_PARTYMASTER.PartyId where (TELRONO_SETTBILLMASTER.SETTBANKID=@BANKID or TELRONO_SETTBILLMASTER.SETTOBANKID=@BANKID) and TELRONO_SETTBILLMASTER.SETTBILLSTATUS<>'CANCELLED' and TELRONO_SETTBILLMASTER.SESSION=@SESSION and TELRONO_SETTBILLMASTER.SUBFIRM=@SUBFIRM and TELRONO_SETTBILLMASTER.FIRM=@FIRM";
                        }
                        da = new SqlDataAdapter(selectData, con);
                        // No date parameters are added, because this query text has no date
                        // condition.
                        da.SelectCommand.Parameters.AddWithValue("@BANKID", bankcode);
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session); da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm); da.SelectCommand.Parameters.AddWithValue("@FIRM", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        rd = new ReportDocument();
                        rd.Load(@"C:\TMSOFTWAREREPORTS\BANKOUTSTANDINGREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SUBFIRM", subfirm);
                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("SNO", sno);
                        rd.SetParameterValue("BANKCODE", bankcode);
                        rd.SetParameterValue("BANKNAME", bankname);
                        rd.SetParameterValue("OPNDRAMT", opndramt);
                        rd.SetParameterValue("OPNCRAMT", opncramt);
                        rd.SetParameterValue("DRAMT", dramt);
                        rd.SetParameterValue("CRAMT", cramt);
                        rd.SetParameterValue("ODRAMT", odramt);
                        rd.SetParameterValue("OCRAMT", ocramt);
                        rd.SetParameterValue("TRDR", tdramt);
                        rd.SetParameterValue("TRCR", tcramt);
                        rd.SetParameterValue("OTRDR", otdramt);
                        rd.SetParameterValue("OTRCR", otcramt);
                        rd.SetParameterValue("TCRDR", tcrdr);
                        rd.SetParameterValue("ACCOUNTNO", accountno);
                        rd.SetParameterValue("IFSC", ifsccode);
                        rd.SetParameterValue("ACCOUNTTYPE", accounttype);
                        rd.SetParameterValue("ADDRESS", address);
                        rd.SetParameterValue("CITY", city);
                        rd.SetParameterValue("STATE", state);
                        rd.SetParameterValue("COUNTRY", country);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else
                {
                    // For example, bank CITY BANK (B01) and party ABC (P07) give LEDGER OF CITY
                    // BANK(B01) -- ABC(P07).
                    header = "LEDGER OF " + bankname + "(" + bankcode + ") -- " + partyname + "(" + partycode + ")";
                    if (dw.Equals("WITH DATE"))
                    {
                        // The party ledger reads no opening balance and runs no aggregate query,
                        // so every amount, including the closing balance, is sent as 0.00.
                        opndramt = "0.00";
                        opncramt = "0.00";
                        odramt = "0.00";
                        ocramt = "0.00";
                        otdramt = "0.00";
                        otcramt = "0.00";
                        dramt = "0.00";
                        cramt = "0.00";
                        tdramt = "0.00";
                        tcramt = "0.00";
                        tcrdr = "0.00";

                        string selectData;
                        if (string.IsNullOrEmpty(subfirm))
                        {
                            // The same detail query as the bank path, narrowed to rows whose
                            // SETTBILLPVID equals the party code.
                            selectData = "select TELRONO_PARTYMASTER.PartyName,TELRONO_SETTBILLMASTER.BILLSETTID,TELRONO_SETTBILLMASTER.SETTBANKID,TELRONO_SETTBILLMASTER.SETTBANKNAME,TELRONO_SETTBILLMASTER.SETTOBANKID,TELRONO_SETTBILLMASTER.SETTOBANKNAME,TELRONO_SETTBILLMASTER.SETTDBTYPE,TELRONO_SETTBILLMASTER.SETTDBHEAD,TELRONO_SETTBILLMASTER.SETTFORM,TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLPVID,TELRONO_SETTBILLMASTER.SETTBILLDATE,TELRONO_SETTBILLMASTER.SETTBILLMODE,TELRONO_SETTBILLMASTER.SETTBILLAMOUNT,TELRONO_SETTBILLMASTER.SETTCHEQUE,TELRONO_SETTBILLMASTER.SETTCHEQUEDATE,TELRONO_SETTBILLMASTER.SETTPAYMENTDATE,TELRONO_SETTBILLMASTER.SETTREMARK from TELRONO_SETTBILLMASTER LEFT JOIN TELRONO_PARTYMASTER ON TELRONO_SETTBILLMASTER.SETTBILLPVID=TELRONO_PARTYMASTER.PartyId where (TELRONO_SETTBILLMASTER.SETTBANKID=@BANKID or TELRONO_SETTBILLMASTER.SETTOBANKID=@BANKID) and TELRONO_SETTBILLMASTER.SETTBILLPVID=@SETTBILLPVID and TELRONO_SETTBILLMASTER.SETTBILLDATE between @FRMDATE and @TODATE and TELRONO_SETTBILLMASTER.SETTBILLSTATUS<>'CANCELLED' and TELRONO_SETTBILLMASTER.SESSION=@SESSION and TELRONO_SETTBILLMASTER.FIRM=@FIRM";
                        }
                        else
                        {
                            selectData = "select TELRONO_PARTYMASTER.PartyName,TELRONO_SETTBILLMASTER.BILLSETTID,TELRONO_SETTBILLMASTER.SETTBANKID,TELRONO_SETTBILLMASTER.SETTBANKNAME,TELRONO_SETTBILLMASTER.SETTOBANKID,TELRONO_SETTBILLMASTER.SETTOBANKNAME,TELRONO_SETTBILLMASTER.SETTDBTYPE,TELRONO_SETTBILLMASTER.SETTDBHEAD,TELRONO_SETTBILLMASTER.SETTFORM,TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLPVID,TELRONO_SETTBILLMASTER.SETTBILLDATE,TELRONO_SETTBILLMASTER.SETTBILLMODE,TELRONO_SETTBILLMASTER.SETTBILLAMOUNT,TELRONO_SETTBILLMASTER.SETTCHEQUE,TELRONO_SETTBILLMASTER.SETTCHEQUEDATE,TELRONO_SETTBILLMASTER.SETTPAYMENTDATE,TELRONO_SETTBILLMASTER.SETTREMARK from TELRONO_SETTBILLMASTER LEFT JOIN TELRONO_PARTYMASTER ON TELRONO_SETTBILLMASTER.SETTBILLPVID=TELRONO_PARTYMASTER.PartyId where (TELRONO_SETTBILLMASTER.SETTBANKID=@BANKID or TELRONO_SETTBILLMASTER.SETTOBANKID=@BANKID) and TELRONO_SETTBILLMASTER.SETTBILLPVID=@SETTBILLPVID and TELRONO_SETTBILLMASTER.SETTBILLDATE between @FRMDATE and @TODATE and TELRONO_SETTBILLMASTER.SETTBILLSTATUS<>'CANCELLED' and TELRONO_SETTBILLMASTER.SESSION=@SESSION and TELRONO_SETTBILLMASTER.SUBFIRM=@SUBFIRM and TELRONO_SETTBILLMASTER.FIRM=@FIRM";
                        }
                        da = new SqlDataAdapter(selectData, con);
                        da.SelectCommand.Parameters.AddWithValue("@BANKID", bankcode);
                        // partycode is the trimmed text from the party code box; it is non-empty
                        // here because of the branch test above.
                        da.SelectCommand.Parameters.AddWithValue("@SETTBILLPVID", partycode);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session); da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm); da.SelectCommand.Parameters.AddWithValue("@FIRM", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        rd = new ReportDocument();
                        // The party variant of the report, which also receives PARTYCODE and
                        // PARTYNAME.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\PARTYBANKOUTSTANDINGREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SUBFIRM", subfirm);
                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("SNO", sno);
                        rd.SetParameterValue("BANKCODE", bankcode);
                        rd.SetParameterValue("BANKNAME", bankname);
                        rd.SetParameterValue("PARTYCODE", partycode);
                        rd.SetParameterValue("PARTYNAME", partyname);
                        rd.SetParameterValue("OPNDRAMT", opndramt);
                        rd.SetParameterValue("OPNCRAMT", opncramt);
                        rd.SetParameterValue("DRAMT", dramt);
                        rd.SetParameterValue("CRAMT", cramt);
                        rd.SetParameterValue("ODRAMT", odramt);
                        rd.SetParameterValue("OCRAMT", ocramt);
                        rd.SetParameterValue("TRDR", tdramt);
                        rd.SetParameterValue("TRCR", tcramt);
                        rd.SetParameterValue("OTRDR", otdramt);
                        rd.SetParameterValue("OTRCR", otcramt);
                        rd.SetParameterValue("TCRDR", tcrdr);
                        rd.SetParameterValue("ACCOUNTNO", accountno);
                        rd.SetParameterValue("IFSC", ifsccode);
                        rd.SetParameterValue("ACCOUNTTYPE", accounttype);
                        rd.SetParameterValue("ADDRESS", address);
                        rd.SetParameterValue("CITY", city);
                        rd.SetParameterValue("STATE", state);
                        rd.SetParameterValue("COUNTRY", country);
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        // The same zeroed totals as the dated party path; only the detail query
                        // changes.
                        opndramt = "0.00";
                        opncramt = "0.00";
                        odramt = "0.00";
                        ocramt = "0.00";
                        otdramt = "0.00";
                        otcramt = "0.00";
                        dramt = "0.00";
                        cramt = "0.00";
                        tdramt = "0.00";
                        tcramt = "0.00";
                        tcrdr = "0.00";

                        string selectData;
                        if (string.IsNullOrEmpty(subfirm))
                        {
                            // Party detail rows over all dates in the session and firm.
                            selectData = "select TELRONO_PARTYMASTER.PartyName,TELRONO_SETTBILLMASTER.BILLSETTID,TELRONO_SETTBILLMASTER.SETTBANKID,TELRONO_SETTBILLMASTER.SETTBANKNAME,TELRONO_SETTBILLMASTER.SETTOBANKID,TELRONO_SETTBILLMASTER.SETTOBANKNAME,TELRONO_SETTBILLMASTER.SETTDBTYPE,TELRONO_SETTBILLMASTER.SETTDBHEAD,TELRONO_SETTBILLMASTER.SETTFORM,TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLPVID,TELRONO_SETTBILLMASTER.SETTBILLDATE,TELRONO_SETTBILLMASTER.SETTBILLMODE,TELRONO_SETTBILLMASTER.SETTBILLAMOUNT,TELRONO_SETTBILLMASTER.SETTCHEQUE,TELRONO_SETTBILLMASTER.SETTCHEQUEDATE,TELRONO_SETTBILLMASTER.SETTPAYMENTDATE,TELRONO_SETTBILLMASTER.SETTREMARK from TELRONO_SETTBILLMASTER LEFT JOIN TELRONO_PARTYMASTER ON TELRONO_SETTBILLMASTER.SETTBILLPVID=TELRONO_PARTYMASTER.PartyId where (TELRONO_SETTBILLMASTER.SETTBANKID=@BANKID or TELRONO_SETTBILLMASTER.SETTOBANKID=@BANKID) and TELRONO_SETTBILLMASTER.SETTBILLPVID=@SETTBILLPVID and TELRONO_SETTBILLMASTER.SETTBILLSTATUS<>'CANCELLED' and TELRONO_SETTBILLMASTER.SESSION=@SESSION and TELRONO_SETTBILLMASTER.FIRM=@FIRM";
                        }
                        else
                        {
                            selectData = "select TELRONO_PARTYMASTER.PartyName,TELRONO_SETTBILLMASTER.BILLSETTID,TELRONO_SETTBILLMASTER.SETTBANKID,TELRONO_SETTBILLMASTER.SETTBANKNAME,TELRONO_SETTBILLMASTER.SETTOBANKID,TELRONO_SETTBILLMASTER.SETTOBANKNAME,TELRONO_SETTBILLMASTER.SETTDBTYPE,TELRONO_SETTBILLMASTER.SETTDBHEAD,TELRONO_SETTBILLMASTER.SETTFORM,TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLPVID,TELRONO_SETTBILLMASTER.SETTBILLDATE,TELRONO_SETTBILLMASTER.SETTBILLMODE,TELRONO_SETTBILLMASTER.SETTBILLAMOUNT,TELRONO_SETTBILLMASTER.SETTCHEQUE,TELRONO_SETTBILLMASTER.SETTCHEQUEDATE,TELRONO_SETTBILLMASTER.SETTPAYMENTDATE,TELRONO_SETTBILLMASTER.SETTREMARK from TELRONO_SETTBILLMASTER LEFT JOIN TELRONO_PARTYMASTER ON TELRONO_SETTBILLMASTER.SETTBILLPVID=TELRONO_PARTYMASTER.PartyId where (TELRONO_SETTBILLMASTER.SETTBANKID=@BANKID or TELRONO_SETTBILLMASTER.SETTOBANKID=@BANKID) and TELRONO_SETTBILLMASTER.SETTBILLPVID=@SETTBILLPVID and TELRONO_SETTBILLMASTER.SETTBILLSTATUS<>'CANCELLED' and TELRONO_SETTBILLMASTER.SESSION=@SESSION and TELRONO_SETTBILLMASTER.SUBFIRM=@SUBFIRM and TELRONO_SETTBILLMASTER.FIRM=@FIRM";
                        }
                        da = new SqlDataAdapter(selectData, con);
                        da.SelectCommand.Parameters.AddWithValue("@BANKID", bankcode);
                        da.SelectCommand.Parameters.AddWithValue("@SETTBILLPVID", partycode);
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session); da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm); da.SelectCommand.Parameters.AddWithValue("@FIRM", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        rd = new ReportDocument();
                        // The same party report file as the dated path, with the same parameter
                        // set.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\PARTYBANKOUTSTANDINGREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SUBFIRM", subfirm);
                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("SNO", sno);
                        rd.SetParameterValue("BANKCODE", bankcode);
                        rd.SetParameterValue("BANKNAME", bankname);
                        rd.SetParameterValue("PARTYCODE", partycode);
                        rd.SetParameterValue("PARTYNAME", partyname);
                        rd.SetParameterValue("OPNDRAMT", opndramt);
                        rd.SetParameterValue("OPNCRAMT", opncramt);
                        rd.SetParameterValue("DRAMT", dramt);
                        rd.SetParameterValue("CRAMT", cramt);
                        rd.SetParameterValue("ODRAMT", odramt);
                        rd.SetParameterValue("OCRAMT", ocramt);
                        rd.SetParameterValue("TRDR", tdramt);
                        rd.SetParameterValue("TRCR", tcramt);
                        rd.SetParameterValue("OTRDR", otdramt);
                        rd.SetParameterValue("OTRCR", otcramt);
                        rd.SetParameterValue("TCRDR", tcrdr);
                        rd.SetParameterValue("ACCOUNTNO", accountno);
                        rd.SetParameterValue("IFSC", ifsccode);
                        rd.SetParameterValue("ACCOUNTTYPE", accounttype);
                        rd.SetParameterValue("ADDRESS", address);
                        rd.SetParameterValue("CITY", city);
                        rd.SetParameterValue("STATE", state);
                        rd.SetParameterValue("COUNTRY", country);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
            }
            catch (SqlException se)
            {
                // Database errors and all other exceptions only show their message. The form stays
                // open with an empty viewer, because the report source is assigned only as the
                // last step of each path.
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs whatever happened. Fill has already closed the connection after each query,
                // and calling Close on a closed connection does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// The form sees keys before the viewer because KeyPreview is set, so Escape closes the
        /// form wherever the focus is.
        /// </summary>
        private void BANKOUTSTANDINGLEDGERFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Detaches the report from the viewer first, then closes and disposes the document, so the
        /// viewer never holds a closed document. rd is set to null so a second run of this handler
        /// skips it.
        /// </summary>
        private void BANKOUTSTANDINGLEDGERFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (crystalReportViewer1 != null)
                {
                    crystalReportViewer1.ReportSource = null;
                }

                if (rd != null)
                {
                    rd.Close();
                    rd.Dispose();
                    rd = null;
                }

                // Forces a collection and waits for finalizers, so the objects released above are
                // finalized now rather than at some later collection.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // A failure here is only reported; the form still closes, because the handler
                // never sets Cancel.
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }

        /// <summary>
        /// components is null because InitializeComponent never assigns it, so in practice only the
        /// base form's disposal runs. The report document is released in FormClosing, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the viewer fills a maximized fixed-dialog form with its close button,
        /// logo and tool panel hidden. The Load, KeyDown and FormClosing handlers are attached
        /// here, so the data work starts only when the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BANKOUTSTANDINGLEDGERFORM));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(472, 354);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // BANKOUTSTANDINGLEDGERFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(472, 354);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "BANKOUTSTANDINGLEDGERFORM";
            this.Text = "BANK OUTSTANDING REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BANKOUTSTANDINGLEDGERFORM_FormClosing);
            this.Load += new System.EventHandler(this.BANKLEDGERFORM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BANKOUTSTANDINGLEDGERFORM_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
