/*
 * Shows one party's ledger in a Crystal Reports viewer, built from SQL Server data: an opening
 * balance plus debit and credit rows from trip history. A caller form creates the ledger through
 * the constructor that takes that caller's type. The caller then calls DATA or POFDATA to fill the
 * shared string fields, and shows the form only after that, because the Load handler reads those
 * fields. Load sums debits and credits, works out a net balance, loads the detail rows and binds
 * them to a report file with parameters. Closing the form detaches the report from the viewer and
 * disposes it.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    /// <summary>
    /// Most state lives in instance fields that DATA or POFDATA sets and the Load handler reads.
    /// Each instance therefore shows one party's ledger, built once when the form loads.
    /// </summary>
    public class PARTYOUTSTANDINGLEDGERFORM : Form
    {
        /// <summary>
        /// All adapters in Load share this connection. The parameterized constructors replace it
        /// with one built from the data-access helper's connection string. SqlDataAdapter.Fill
        /// opens a closed connection and closes it again itself, and Load's finally block closes it
        /// as well.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        /// <summary>
        /// Kept as a field, not a local, so that FormClosing can reach the report document that
        /// Load built, then close and dispose it.
        /// </summary>
        ReportDocument rd;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// frmdt and todt hold dates as text. Load parses them with Convert.ToDateTime only in the
        /// dated branch, so there they must parse under the current culture. Load builds header and
        /// sends it to the report.
        /// </summary>
        String formtext = "", frmdt, todt, partyname, dw, header;
        private RECEIPTVOUCHERONE rECEIPTVOUCHERONE;
        private RECEIPTVOUCHERTWO rECEIPTVOUCHERTWO;
        private PAYMENTVOUCHERONE pAYMENTVOUCHERONE;
        private PAYMENTVOUCHERTWO pAYMENTVOUCHERTWO;
        private JOURNALVOUCHERENTRYTWO jOURNALVOUCHERENTRYONE;
        private JOURNALVOUCHERENTRYONE jOURNALVOUCHERENTRYTWO;
        private GENERALENTRY gENERALENTRY;
        private DAYBOOKMANAGEMENT dAYBOOKMANAGEMENT;
        private BILTYTOBILLONE bILTYTOBILLONE;
        private BILTYTOBILLTWO bILTYTOBILLTWO;
        private BILTYTOINWARDONE bILTYTOINWARDONE;
        private BILTYTOINWARDTWO bILTYTOINWARDTWO;
        private PURCHASEENTRYONE pURCHASEENTRYONE;
        private PURCHASEENTRYTWO pURCHASEENTRYTWO;
        private SALEENTRYONE sALEENTRYONE;
        private SALEENTRYTWO sALEENTRYTWO;
        private CREDITNOTEENTRY cREDITNOTEENTRY;
        private DEBITNOTEENTRY dEBITNOTEENTRY;
        private ISSUEINVOICEONE iSSUEINVOICEONE;
        private ISSUEINVOICETWO iSSUEINVOICETWO;
        private VEHICLEMAINTENANCETWO vEHICLEMAINTENANCETWO;
        private PARTYOUTSTANDINGFORM pARTYOUTSTANDINGFORM;
        /// <summary>
        /// partycode is the key matched against both the opening-balance party column and
        /// TH_BillToId. An untrimmed or wrong code gives zero balances and an empty ledger, not an
        /// error.
        /// </summary>
        String partycode, partytype;
        string session, subfirm, firm, sno, type, dramt, cramt, reporttype = "", spreturn, dtdramt, dtcramt, tdramt, tcramt, tcrdr, tspreturn, rpttitle = "N";
        private System.ComponentModel.IContainer components;
        private CrystalReportViewer crystalReportViewer1;
        
        public PARTYOUTSTANDINGLEDGERFORM()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Every constructor that takes a caller follows the same steps. It asks the data-access
        /// helper to create its connection, copies that connection string into this form's own
        /// SqlConnection, stores the caller in the field of that type, then builds the controls.
        /// The order matters, because the connection has to exist before Load runs any query.
        /// </summary>
        public PARTYOUTSTANDINGLEDGERFORM(RECEIPTVOUCHERONE rECEIPTVOUCHERONE)
        {
            dlac.CreateConnection();
            // Building a separate SqlConnection from the string means closing this form's
            // connection in Load leaves the helper's own connection object alone.
            con = new SqlConnection(Convert.ToString(dlac.SqlCon.ConnectionString));
            this.rECEIPTVOUCHERONE = rECEIPTVOUCHERONE;
            InitializeComponent();
        }
        public PARTYOUTSTANDINGLEDGERFORM(RECEIPTVOUCHERTWO rECEIPTVOUCHERTWO)
        {
            dlac.CreateConnection();
            con = new SqlConnection(Convert.ToString(dlac.SqlCon.ConnectionString));
            this.rECEIPTVOUCHERTWO = rECEIPTVOUCHERTWO;
            InitializeComponent();
        }
        public PARTYOUTSTANDINGLEDGERFORM(PAYMENTVOUCHERONE pAYMENTVOUCHERONE)
        {
            dlac.CreateConnection();
            con = new SqlConnection(Convert.ToString(dlac.SqlCon.ConnectionString));
            this.pAYMENTVOUCHERONE = pAYMENTVOUCHERONE;
            InitializeComponent();
        }
        public PARTYOUTSTANDINGLEDGERFORM(PAYMENTVOUCHERTWO pAYMENTVOUCHERTWO)
        {
            dlac.CreateConnection();
            con = new SqlConnection(Convert.ToString(dlac.SqlCon.ConnectionString));
            this.pAYMENTVOUCHERTWO = pAYMENTVOUCHERTWO;
            InitializeComponent();
        }
        public PARTYOUTSTANDINGLEDGERFORM(JOURNALVOUCHERENTRYTWO jOURNALVOUCHERENTRYONE)
        {
            dlac.CreateConnection();
            con = new SqlConnection(Convert.ToString(dlac.SqlCon.ConnectionString));
            this.jOURNALVOUCHERENTRYONE = jOURNALVOUCHERENTRYONE;
            InitializeComponent();
        }
        public PARTYOUTSTANDINGLEDGERFORM(JOURNALVOUCHERENTRYONE jOURNALVOUCHERENTRYTWO)
        {
            dlac.CreateConnection();
            con = new SqlConnection(Convert.ToString(dlac.SqlCon.ConnectionString));
            this.jOURNALVOUCHERENTRYTWO = jOURNALVOUCHERENTRYTWO;
            InitializeComponent();
        }
        public PARTYOUTSTANDINGLEDGERFORM(GENERALENTRY gENERALENTRY)
        {
            dlac.CreateConnection();
            con = new SqlConnection(Convert.ToString(dlac.SqlCon.ConnectionString));
            this.gENERALENTRY = gENERALENTRY;
            InitializeComponent();
        }
        public PARTYOUTSTANDINGLEDGERFORM(DAYBOOKMANAGEMENT dAYBOOKMANAGEMENT)
        {
            dlac.CreateConnection();
            con = new SqlConnection(Convert.ToString(dlac.SqlCon.ConnectionString));
            this.dAYBOOKMANAGEMENT = dAYBOOKMANAGEMENT;
            InitializeComponent();
        }
        public PARTYOUTSTANDINGLEDGERFORM(BILTYTOBILLONE bILTYTOBILLONE)
        {
            dlac.CreateConnection();
            con = new SqlConnection(Convert.ToString(dlac.SqlCon.ConnectionString));
            this.bILTYTOBILLONE = bILTYTOBILLONE;
            InitializeComponent();
        }
        public PARTYOUTSTANDINGLEDGERFORM(BILTYTOBILLTWO bILTYTOBILLTWO)
        {
            dlac.CreateConnection();
            con = new SqlConnection(Convert.ToString(dlac.SqlCon.ConnectionString));
            this.bILTYTOBILLTWO = bILTYTOBILLTWO;
            InitializeComponent();
        }
        public PARTYOUTSTANDINGLEDGERFORM(BILTYTOINWARDONE bILTYTOINWARDONE)
        {
            dlac.CreateConnection();
            con = new SqlConnection(Convert.ToString(dlac.SqlCon.ConnectionString));
            this.bILTYTOINWARDONE = bILTYTOINWARDONE;
            InitializeComponent();
        }
        public PARTYOUTSTANDINGLEDGERFORM(BILTYTOINWARDTWO bILTYTOINWARDTWO)
        {
            dlac.CreateConnection();
            con = new SqlConnection(Convert.ToString(dlac.SqlCon.ConnectionString));
            this.bILTYTOINWARDTWO = bILTYTOINWARDTWO;
            InitializeComponent();
        }
        public PARTYOUTSTANDINGLEDGERFORM(PURCHASEENTRYONE pURCHASEENTRYONE)
        {
            dlac.CreateConnection();
            con = new SqlConnection(Convert.ToString(dlac.SqlCon.ConnectionString));
            this.pURCHASEENTRYONE = pURCHASEENTRYONE;
            InitializeComponent();
        }
        public PARTYOUTSTANDINGLEDGERFORM(PURCHASEENTRYTWO pURCHASEENTRYTWO)
        {
            dlac.CreateConnection();
            con = new SqlConnection(Convert.ToString(dlac.SqlCon.ConnectionString));
            this.pURCHASEENTRYTWO = pURCHASEENTRYTWO;
            InitializeComponent();
        }
        public PARTYOUTSTANDINGLEDGERFORM(SALEENTRYONE sALEENTRYONE)
        {
            dlac.CreateConnection();
            con = new SqlConnection(Convert.ToString(dlac.SqlCon.ConnectionString));
            this.sALEENTRYONE = sALEENTRYONE;
            InitializeComponent();
        }
        public PARTYOUTSTANDINGLEDGERFORM(SALEENTRYTWO sALEENTRYTWO)
        {
            dlac.CreateConnection();
            con = new SqlConnection(Convert.ToString(dlac.SqlCon.ConnectionString));
            this.sALEENTRYTWO = sALEENTRYTWO;
            InitializeComponent();
        }
        public PARTYOUTSTANDINGLEDGERFORM(CREDITNOTEENTRY cREDITNOTEENTRY)
        {
            dlac.CreateConnection();
            con = new SqlConnection(Convert.ToString(dlac.SqlCon.ConnectionString));
            this.cREDITNOTEENTRY = cREDITNOTEENTRY;
            InitializeComponent();
        }
        public PARTYOUTSTANDINGLEDGERFORM(DEBITNOTEENTRY dEBITNOTEENTRY)
        {
            dlac.CreateConnection();
            con = new SqlConnection(Convert.ToString(dlac.SqlCon.ConnectionString));
            this.dEBITNOTEENTRY = dEBITNOTEENTRY;
            InitializeComponent();
        }
        public PARTYOUTSTANDINGLEDGERFORM(ISSUEINVOICEONE iSSUEINVOICEONE)
        {
            dlac.CreateConnection();
            con = new SqlConnection(Convert.ToString(dlac.SqlCon.ConnectionString));
            this.iSSUEINVOICEONE = iSSUEINVOICEONE;
            InitializeComponent();
        }
        public PARTYOUTSTANDINGLEDGERFORM(ISSUEINVOICETWO iSSUEINVOICETWO)
        {
            dlac.CreateConnection();
            con = new SqlConnection(Convert.ToString(dlac.SqlCon.ConnectionString));
            this.iSSUEINVOICETWO = iSSUEINVOICETWO;
            InitializeComponent();
        }
        public PARTYOUTSTANDINGLEDGERFORM(VEHICLEMAINTENANCETWO vEHICLEMAINTENANCETWO)
        {
            dlac.CreateConnection();
            con = new SqlConnection(Convert.ToString(dlac.SqlCon.ConnectionString));
            this.vEHICLEMAINTENANCETWO = vEHICLEMAINTENANCETWO;
            InitializeComponent();
        }
        public PARTYOUTSTANDINGLEDGERFORM(PARTYOUTSTANDINGFORM pARTYOUTSTANDINGFORM)
        {
            dlac.CreateConnection();
            con = new SqlConnection(Convert.ToString(dlac.SqlCon.ConnectionString));
            this.pARTYOUTSTANDINGFORM = pARTYOUTSTANDINGFORM;
            InitializeComponent();
        }
        /// <summary>
        /// Fills the fields Load needs, for callers that want the whole ledger with no date range.
        /// Call it after construction and before the form is shown, since Load reads these fields.
        /// </summary>
        public void DATA(string getfrmtext, string fdt, string tdt, string party, string pcode, string sdw, string pvtype, string ssn, ComboBox sbfm, string fm)
        {
            formtext = getfrmtext;
            frmdt = fdt; todt = tdt; partyname = party; partycode = pcode; dw = sdw; partytype = pvtype;
            // Clearing reporttype forces Load into its first branch. That branch ignores frmdt,
            // todt and dw and lists every qualifying row for the party in the session.
            reporttype = "";
            // Only the combo box's trimmed text is kept. The box itself is not held, so later
            // changes to it do not affect this report.
            session = ssn; subfirm = sbfm.Text.Trim(); firm = fm;
        }
        /// <summary>
        /// Same as DATA, but the party code comes from a text box and the caller supplies the
        /// report type. Any non-empty rpttype sends Load into the branch where dw chooses between a
        /// dated and an undated ledger.
        /// </summary>
        public void POFDATA(string getfrmtext, string fdt, string tdt, string party, TextBox pcode, string sdw, string pvtype, string rpttype, string ssn, ComboBox sbfm, string fm)
        {
            formtext = getfrmtext;
            frmdt = fdt; todt = tdt; partyname = party; partycode = pcode.Text.Trim(); dw = sdw; partytype = pvtype;
            // An empty rpttype here behaves exactly like DATA. Any other value, whatever its
            // content, only matters for being non-empty.
            reporttype = rpttype;
            session = ssn; subfirm = sbfm.Text.Trim(); firm = fm;
        }

        /// <summary>
        /// Runs once when the form loads. It reads the title setting, fetches the opening balance,
        /// then picks one of three paths by reporttype and dw. The three paths are no date filter,
        /// a date range with a prior-period balance, and no date filter again under POFDATA. Each
        /// path runs a totals query and a detail query, computes the net, and binds the report. Any
        /// exception is shown in a message box, and the viewer then stays empty.
        /// </summary>
        private void PARTYLEDGERFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the RPTTITLE key under section SP is read. It decides later whether the
                // report's summary title is set, which affects the name shown when the report is
                // exported or printed.
                CLASS.IniFile ini = new CLASS.IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");
                rpttitle = ini.IniReadValue("SP", "RPTTITLE");

                // Fixed footer text, passed to the report as the SNO parameter on every path.
                sno = "Developed by TELRONO - +91-5550100000";
                
                // Fetches the party's opening debit and credit, limited to active rows of the same
                // session, sub-firm and firm. If several rows match, only the first returned is
                // used.
                string que = "select OpnDebit,OpnCredit from TELRONO_POPNBAL where OpnPCode=@OpnPCode and OpnActive=@OpnActive and OpnSession=@OpnSession and OpnSubFirm=@OpnSubFirm and OpnFirm=@OpnFirm";
                da = new SqlDataAdapter(que, con);
                da.SelectCommand.Parameters.AddWithValue("@OpnPCode", partycode);
                da.SelectCommand.Parameters.AddWithValue("@OpnActive", "Active");
                da.SelectCommand.Parameters.AddWithValue("@OpnSession", session);
                da.SelectCommand.Parameters.AddWithValue("@OpnSubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@OpnFirm", firm);

                ds = new DataSet();
                da.Fill(ds, "TELRONO_POPNBAL");
                // If no opening row exists, both opening amounts fall back to "0.00", so the net
                // balance below still parses.
                if (ds.Tables["TELRONO_POPNBAL"].Rows.Count > 0)
                {
                    if (string.IsNullOrEmpty(ds.Tables["TELRONO_POPNBAL"].Rows[0]["OpnDebit"].ToString()))
                    {
                        dramt = "0.00";
                    }
                    else
                    {
                        dramt = ds.Tables["TELRONO_POPNBAL"].Rows[0]["OpnDebit"].ToString();
                    }
                    if (string.IsNullOrEmpty(ds.Tables["TELRONO_POPNBAL"].Rows[0]["OpnCredit"].ToString()))
                    {
                        cramt = "0.00";
                    }
                    else
                    {
                        cramt = ds.Tables["TELRONO_POPNBAL"].Rows[0]["OpnCredit"].ToString();
                    }
                    
                }
                else
                {
                    dramt = "0.00";
                    cramt = "0.00";
                }
                // An empty reporttype, which DATA always sets, means a full ledger with no date
                // range.
                if (string.IsNullOrEmpty(reporttype))
                {
                    header = "LEDGER OF " + partyname + "(" + partycode + ")";
                    // No date range applies here, so the prior-period totals are zero and the net
                    // is just opening balance plus all qualifying movements.
                    dtdramt = "0.00"; dtcramt = "0.00";

                    // Sums debits and credits over the same rows the detail query lists. Rows
                    // count only if they have a non-blank receipt number (NULLIF turns '' into
                    // NULL) and a status other than 'D'. A NULL status also fails <> 'D' under SQL
                    // comparison rules. The inner and outer ISNULL calls make the sums 0, not
                    // NULL, when nothing matches.
                    string quey = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),TH_DR),0)),0) as DAMT,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),TH_CR),0)),0) as CAMT from TELRONO_TRIPHISTORY where TH_BillToId=@TH_BillToId and NULLIF(TH_ARReceiptNo, '') IS NOT NULL and TH_THStatus<>'D' and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    da = new SqlDataAdapter(quey, con);
                    da.SelectCommand.Parameters.AddWithValue("@TH_BillToId", partycode);
                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    // An aggregate with no GROUP BY returns one row even when no rows match. With
                    // the ISNULL wrapping, both sums are then 0.00.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        tdramt = Convert.ToDouble(ds.Tables[0].Rows[0]["DAMT"]).ToString("0.00");
                        tcramt = Convert.ToDouble(ds.Tables[0].Rows[0]["CAMT"]).ToString("0.00");
                    }
                    else
                    {
                        tdramt = "0.00"; tcramt = "0.00";
                    }
                    // Net balance = period debits + prior debits + opening debit − period credits
                    // − prior credits − opening credit. For example, opening 500 Dr / 200 Cr,
                    // prior 0 / 0, period 1000 Dr / 700 Cr gives 1000 + 0 + 500 − 700 − 0 − 200 =
                    // 600.00. A positive result is a net debit and a negative one a net credit.
                    tcrdr = (Convert.ToDouble(tdramt) + Convert.ToDouble(dtdramt) + Convert.ToDouble(dramt) - Convert.ToDouble(tcramt) - Convert.ToDouble(dtcramt) - Convert.ToDouble(cramt)).ToString("0.00");

                    // The detail rows use the same filter as the totals query above, so the
                    // report's listed rows add up to TRDR and TRCR. Change both queries together.
                    string quer = "select TH_ARReceiptNo,TH_No,TH_Date,TH_AMOUNT,TH_DR,TH_CR,TH_ERTripRemark,TH_REMARK,TH_EXTRALABEL1,TH_EXTRALABEL2,TH_EXTRALABEL3,TH_TripType,TH_Type,SubFirm,Firm from TELRONO_TRIPHISTORY where TH_BillToId=@TH_BillToId and NULLIF(TH_ARReceiptNo, '') IS NOT NULL and TH_THStatus<>'D' and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    da = new SqlDataAdapter(quer, con);
                    da.SelectCommand.Parameters.AddWithValue("@TH_BillToId", partycode);
                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    // A new report document is loaded from a fixed path on every load. The columns
                    // in dt must match the fields the report file expects.
                    rd = new ReportDocument();
                    rd.Load(@"C:\TMSOFTWAREREPORTS\PARTYLEDGERREPORT.rpt");
                    rd.SetDataSource(dt);
                    // These parameter names must match the parameters defined in the report file.
                    // All thirteen are set the same way on each of the three paths.
                    rd.SetParameterValue("FIRM", firm);
                    rd.SetParameterValue("SUBFIRM", subfirm);
                    rd.SetParameterValue("SESSION", session);
                    rd.SetParameterValue("PARTYNAME", partyname);
                    rd.SetParameterValue("HEADER", header);
                    rd.SetParameterValue("DRAMT", dramt);
                    rd.SetParameterValue("CRAMT", cramt);
                    rd.SetParameterValue("TRDR", tdramt);
                    rd.SetParameterValue("TRCR", tcramt);
                    rd.SetParameterValue("DTDR", dtdramt);
                    rd.SetParameterValue("DTCR", dtcramt);
                    rd.SetParameterValue("TCRDR", tcrdr);
                    rd.SetParameterValue("SNO", sno);
                    // The comparison is case-sensitive, so only an exact "Y" in the INI file turns
                    // on the summary title. That title is party name, code and today's date as
                    // dd-MM-yyyy.
                    if (rpttitle.Equals("Y"))
                    {
                        rd.SummaryInfo.ReportTitle = partyname + "(" + partycode + ") " + DateTime.Now.ToString("dd-MM-yyyy");
                    }
                    // Assigning the source is what makes the viewer render. If an exception occurs
                    // before this line, the form opens with an empty viewer.
                    crystalReportViewer1.ReportSource = rd;
                }
                else
                {
                    // The match is exact and case-sensitive. Any other dw value falls to the
                    // undated branch below.
                    if (dw.Equals("WITH DATE"))
                    {
                        // Dated ledger. Rows before the start date are folded into a
                        // brought-forward balance, and only rows within the range are listed.
                        header = "LEDGER OF " + partyname + "(" + partycode + ") FROM " + frmdt + " TO " + todt;

                        // Totals for qualifying rows dated strictly before the start date.
                        // Together with the inclusive BETWEEN below, a row on the start date is
                        // counted once, in the period and not in the prior balance.
                        string oque = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),TH_DR),0)),0) as DAMT,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),TH_CR),0)),0) as CAMT from TELRONO_TRIPHISTORY where TH_BillToId=@TH_BillToId and NULLIF(TH_ARReceiptNo, '') IS NOT NULL and TH_Date < @FromDate and TH_THStatus<>'D' and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        da = new SqlDataAdapter(oque, con);
                        da.SelectCommand.Parameters.AddWithValue("@TH_BillToId", partycode);
                        // Convert.ToDateTime throws on text it cannot parse. The catch block then
                        // shows that message and no report is bound.
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                        da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        // The DataTable is given a name here but read back through both that name
                        // and index 0. Both refer to the same single table.
                        da.Fill(ds, "TELRONO_SETTBILLMASTER");
                        if (ds.Tables["TELRONO_SETTBILLMASTER"].Rows.Count > 0)
                        {
                            dtdramt = Convert.ToDouble(ds.Tables[0].Rows[0]["DAMT"]).ToString("0.00");
                            dtcramt = Convert.ToDouble(ds.Tables[0].Rows[0]["CAMT"]).ToString("0.00");
                        }
                        else
                        {
                            dtdramt = "0.00"; dtcramt = "0.00";
                        }

                        // BETWEEN includes both ends. If todt carries no time part, it means
                        // midnight, so rows on the end date with a later time of day are left out.
                        string quey = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),TH_DR),0)),0) as DAMT,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),TH_CR),0)),0) as CAMT from TELRONO_TRIPHISTORY where TH_BillToId=@TH_BillToId and NULLIF(TH_ARReceiptNo, '') IS NOT NULL and TH_Date between @FromDate and @ToDate and TH_THStatus<>'D' and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        da = new SqlDataAdapter(quey, con);
                        da.SelectCommand.Parameters.AddWithValue("@TH_BillToId", partycode);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                        da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            tdramt = Convert.ToDouble(ds.Tables[0].Rows[0]["DAMT"]).ToString("0.00");
                            tcramt = Convert.ToDouble(ds.Tables[0].Rows[0]["CAMT"]).ToString("0.00");
                        }
                        else
                        {
                            tdramt = "0.00"; tcramt = "0.00";
                        }
                        // Here the prior-period totals take part. For example, opening 500 Dr / 0
                        // Cr, prior 300 Dr / 100 Cr, period 200 Dr / 400 Cr gives 200 + 300 + 500
                        // − 400 − 100 − 0 = 500.00.
                        tcrdr = (Convert.ToDouble(tdramt) + Convert.ToDouble(dtdramt) + Convert.ToDouble(dramt) - Convert.ToDouble(tcramt) - Convert.ToDouble(dtcramt) - Convert.ToDouble(cramt)).ToString("0.00");

                        // The detail rows repeat the period filter of the totals query just above,
                        // so the listed rows add up to TRDR and TRCR for the range.
                        string quer = "select TH_ARReceiptNo,TH_No,TH_Date,TH_AMOUNT,TH_DR,TH_CR,TH_EXTRALABEL1,TH_EXTRALABEL2,TH_EXTRALABEL3,TH_ERTripRemark,TH_REMARK,TH_TripType,TH_Type,SubFirm,Firm from TELRONO_TRIPHISTORY where TH_BillToId=@TH_BillToId and NULLIF(TH_ARReceiptNo, '') IS NOT NULL and TH_Date between @FromDate and @ToDate and TH_THStatus<>'D' and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        da = new SqlDataAdapter(quer, con);
                        da.SelectCommand.Parameters.AddWithValue("@TH_BillToId", partycode);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                        da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        rd = new ReportDocument();
                        rd.Load(@"C:\TMSOFTWAREREPORTS\PARTYLEDGERREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SUBFIRM", subfirm);
                        rd.SetParameterValue("SESSION", session);
                        rd.SetParameterValue("PARTYNAME", partyname);
                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("DRAMT", dramt);
                        rd.SetParameterValue("CRAMT", cramt);
                        rd.SetParameterValue("TRDR", tdramt);
                        rd.SetParameterValue("TRCR", tcramt);
                        rd.SetParameterValue("DTDR", dtdramt);
                        rd.SetParameterValue("DTCR", dtcramt);
                        rd.SetParameterValue("TCRDR", tcrdr);
                        rd.SetParameterValue("SNO", sno);
                        if (rpttitle.Equals("Y"))
                        {
                            rd.SummaryInfo.ReportTitle = partyname + "(" + partycode + ") " + DateTime.Now.ToString("dd-MM-yyyy");
                        }
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        // A non-empty report type with any dw other than "WITH DATE" produces the
                        // same undated ledger as the DATA path.
                        header = "LEDGER OF " + partyname + "(" + partycode + ")";
                        dtdramt = "0.00"; dtcramt = "0.00";
                        // The same undated totals as in the first branch: every qualifying row for
                        // the party, session, sub-firm and firm.
                        string quey = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),TH_DR),0)),0) as DAMT,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),TH_CR),0)),0) as CAMT from TELRONO_TRIPHISTORY where TH_BillToId=@TH_BillToId and NULLIF(TH_ARReceiptNo, '') IS NOT NULL and TH_THStatus<>'D' and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        da = new SqlDataAdapter(quey, con);
                        da.SelectCommand.Parameters.AddWithValue("@TH_BillToId", partycode);
                        da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            tdramt = Convert.ToDouble(ds.Tables[0].Rows[0]["DAMT"]).ToString("0.00");
                            tcramt = Convert.ToDouble(ds.Tables[0].Rows[0]["CAMT"]).ToString("0.00");
                        }
                        else
                        {
                            tdramt = "0.00"; tcramt = "0.00";
                        }
                        // With the prior totals fixed at zero, the net is opening balance plus all
                        // qualifying movements, as in the first branch.
                        tcrdr = (Convert.ToDouble(tdramt) + Convert.ToDouble(dtdramt) + Convert.ToDouble(dramt) - Convert.ToDouble(tcramt) - Convert.ToDouble(dtcramt) - Convert.ToDouble(cramt)).ToString("0.00");

                        // The detail list matches the undated totals above. Its column order
                        // differs from the first branch's query, but the column names are the
                        // same.
                        string quer = "select TH_ARReceiptNo,TH_No,TH_Date,TH_AMOUNT,TH_DR,TH_CR,TH_EXTRALABEL1,TH_EXTRALABEL2,TH_EXTRALABEL3,TH_ERTripRemark,TH_REMARK,TH_TripType,TH_Type,SubFirm,Firm from TELRONO_TRIPHISTORY where TH_BillToId=@TH_BillToId and NULLIF(TH_ARReceiptNo, '') IS NOT NULL and TH_THStatus<>'D' and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        da = new SqlDataAdapter(quer, con);
                        da.SelectCommand.Parameters.AddWithValue("@TH_BillToId", partycode);
                        da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        rd = new ReportDocument();
                        rd.Load(@"C:\TMSOFTWAREREPORTS\PARTYLEDGERREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SUBFIRM", subfirm);
                        rd.SetParameterValue("SESSION", session);
                        rd.SetParameterValue("PARTYNAME", partyname);
                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("DRAMT", dramt);
                        rd.SetParameterValue("CRAMT", cramt);
                        rd.SetParameterValue("TRDR", tdramt);
                        rd.SetParameterValue("TRCR", tcramt);
                        rd.SetParameterValue("DTDR", dtdramt);
                        rd.SetParameterValue("DTCR", dtcramt);
                        rd.SetParameterValue("TCRDR", tcrdr);
                        rd.SetParameterValue("SNO", sno);
                        if (rpttitle.Equals("Y"))
                        {
                            rd.SummaryInfo.ReportTitle = partyname + "(" + partycode + ") " + DateTime.Now.ToString("dd-MM-yyyy");
                        }
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
            }
            catch (SqlException sqlex)
            {
                // Only the message is shown. The form stays open with whatever the viewer held,
                // which is nothing if binding had not yet happened.
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success and on failure, so the shared connection is left closed
                // whichever branch ran.
                con.Close();
            }
        }

        /// <summary>
        /// Releases the report when the form closes. The viewer is detached first so it no longer
        /// points at a document that is about to be closed and disposed. rd is set to null so a
        /// second pass does nothing.
        /// </summary>
        private void PARTYOUTSTANDINGLEDGERFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (crystalReportViewer1 != null)
                {
                    crystalReportViewer1.ReportSource = null;
                }
                if (rd != null)
                {
                    // Close is called before Dispose on the report document. Skipping these calls
                    // would leave the loaded report's resources held until finalization.
                    rd.Close();
                    rd.Dispose();
                    rd = null;
                }
                // Forces a collection and waits for finalizers, so objects left unreachable by the
                // release above are reclaimed before the form finishes closing.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // Errors here are only reported. The closing event is not cancelled, so the form
                // still closes.
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }

        /// <summary>
        /// Disposes the designer's component container when the form is disposed. The report
        /// document is released in FormClosing, not here.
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
        /// Builds the form's controls. It fills the client area with one report viewer that has no
        /// close button, logo or tool panel, and opens the form maximized with a fixed dialog
        /// border. It also wires the Load and FormClosing handlers, so removing those two lines
        /// would stop the report from loading and from being released.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTYOUTSTANDINGLEDGERFORM));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(468, 375);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // PARTYOUTSTANDINGLEDGERFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(468, 375);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PARTYOUTSTANDINGLEDGERFORM";
            this.Text = "PARTY LEDGER";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PARTYOUTSTANDINGLEDGERFORM_FormClosing);
            this.Load += new System.EventHandler(this.PARTYLEDGERFORM_Load);
            this.ResumeLayout(false);
        }
    }
}
