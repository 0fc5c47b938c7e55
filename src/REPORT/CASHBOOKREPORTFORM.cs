/*
 * Shows a cash book in a Crystal Reports viewer, built from completed cash settlements. A caller
 * first passes the date range, a status flag, session, sub-firm and firm through DATA. The Load
 * handler then reads those fields and, for a dated report, computes opening receipt and payment
 * totals. It runs one of four listing queries and binds the resulting table and parameters to a
 * report file. The ReportDocument kept in rd is shared with the closing handler, which detaches
 * and disposes it, and Escape closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using System.Web;
using System.Drawing.Printing;


namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class CASHBOOKREPORTFORM : Form
    {
        /// <summary>
        /// The form's own connection, built from the DataLAccess connection string and used by both
        /// adapters; Fill opens and closes it around each query.
        /// </summary>
        SqlConnection con;

        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Bound in Load and kept in a field so FormClosing can close and dispose it; it is null
        /// until Load reaches the report step.
        /// </summary>
        ReportDocument rd;
        DataLAccess dlac = new DataLAccess();


        /// <summary>
        /// DATA fills these and Load reads them; settreceipt and settpayment start at "0.00" and
        /// hold the opening totals passed to the report as text.
        /// </summary>
        String frmdate, todate, status, session, subfirm, firm, sno, header, settreceipt = "0.00", settpayment = "0.00";


        public CASHBOOKREPORTFORM()
        {
            // Runs before SqlCon's connection string is copied into con.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);                
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the form loads. Load dereferences status and parses both dates, so an
        /// unset status or an unparseable date ends in the generic catch with a message box and no
        /// report. The combo box texts are copied now, so later selection changes do not affect the
        /// report.
        /// </summary>
        public void DATA(String fdt, String tdt, ComboBox st, String ssn, ComboBox cmbsubfirm, String fm)
        {
            // subfirm is trimmed, so a blank or whitespace-only selection counts as empty and
            // picks the firm-wide queries below.
            frmdate = fdt; todate = tdt; status = st.Text; session = ssn; subfirm = cmbsubfirm.Text.Trim(); firm = fm;
        }

        private void BILLSETTLEMENTREPORTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Fixed footer text passed to the report as the SNO parameter.
                sno = "Developed by TELRONO - +00-5550100000";
                
                // Only an exact, case-sensitive "Y" counts as a dated report. Any other status
                // gives the plain title and, below, no date filter and zero opening totals.
                header = status.Equals("Y") ? "CASHBOOK REPORT FROM " + frmdate + " TO " + todate : "CASH BOOK REPORT";

                if (status.Equals("Y"))
                {
                    String query1 = "";
                    // The opening-balance query sums cash receipts and payments of completed
                    // settlements dated strictly before the from date, so entries on that day fall
                    // in the listing, not the opening figure. The sub-firm variant adds only the
                    // SUBFIRM filter.
                    if (string.IsNullOrEmpty(subfirm))
                    { query1 = "select ISNULL((SUM(CASE WHEN SETTDBTYPE='RECEIPT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)),0) as RECEIPT,ISNULL((SUM(CASE WHEN SETTDBTYPE='PAYMENT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)),0) as PAYMENT from TELRONO_SETTBILLMASTER WHERE TELRONO_SETTBILLMASTER.SETTBILLDATE < @DATE and SETTBILLMODE=@SETTBILLMODE and (TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM1 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM2 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM3 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM4 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM5 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM6) and TELRONO_SETTBILLMASTER.SETTBILLSTATUS=@STATUS and TELRONO_SETTBILLMASTER.SESSION=@SESSION and TELRONO_SETTBILLMASTER.FIRM=@FIRM"; }

                    else 
                    { 
                        query1 = "select ISNULL((SUM(CASE WHEN SETTDBTYPE='RECEIPT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)),0) as RECEIPT,ISNULL((SUM(CASE WHEN SETTDBTYPE='PAYMENT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)),0) as PAYMENT from TELRONO_SETTBILLMASTER WHERE TELRONO_SETTBILLMASTER.SETTBILLDATE < @DATE and SETTBILLMODE=@SETTBILLMODE and (TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM1 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM2 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM3 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM4 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM5 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM6) and TELRONO_SETTBILLMASTER.SETTBILLSTATUS=@STATUS and TELRONO_SETTBILLMASTER.SESSION=@SESSION and TELRONO_SETTBILLMASTER.SUBFIRM=@SUBFIRM and TELRONO_SETTBILLMASTER.FIRM=@FIRM";
                    }

                    da = new SqlDataAdapter(query1, con);
                    // @DATE carries the from date. The six form values below match the listing
                    // query's filter, so opening and period figures cover the same kinds of
                    // entries.
                    da.SelectCommand.Parameters.AddWithValue("@DATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@SETTBILLMODE", "Cash");
                    da.SelectCommand.Parameters.AddWithValue("@SETTFORM1", "AR SETTLEMENT");
                    da.SelectCommand.Parameters.AddWithValue("@SETTFORM2", "AS SETTLEMENT");
                    da.SelectCommand.Parameters.AddWithValue("@SETTFORM3", "DB SETTLEMENT");
                    da.SelectCommand.Parameters.AddWithValue("@SETTFORM4", "BILL");
                    da.SelectCommand.Parameters.AddWithValue("@SETTFORM5", "VM");
                    da.SelectCommand.Parameters.AddWithValue("@SETTFORM6", "BILL-MH");
                    da.SelectCommand.Parameters.AddWithValue("@STATUS", "COMPLETED");
                    da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                    // Added even for the firm-wide text, which does not reference it.
                    da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@FIRM", firm);
                    ds = new DataSet();
                    da.Fill(ds, "TELRONO_SETTBILLMASTER");
                    if (ds.Tables["TELRONO_SETTBILLMASTER"].Rows.Count > 0)
                    {
                        // Without GROUP BY the sums come back as a single row, and ISNULL turns no
                        // match into zero. For example, receipts of 500.00 and 250.00 and one
                        // payment of 100.00 before the from date give RECEIPT 750.00 and PAYMENT
                        // 100.00, stored as strings.
                        settreceipt = ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["RECEIPT"].ToString();
                        settpayment = ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["PAYMENT"].ToString();
                    }
                    else
                    { settreceipt = "0.00"; settpayment = "0.00"; }
                }
                else
                {
                    // Undated report: there is no opening balance, so both totals go to the report
                    // as zero text.
                    settreceipt = "0.00";
                    settpayment = "0.00";
                }

                String selectquery = "";

                // There are four listing variants: a non-empty sub-firm adds the SUBFIRM filter,
                // and status Y adds an inclusive BETWEEN on the bill date. Each inner-joins trip
                // history on a bill number equal to TH_No or TH_ARReceiptNo within the same
                // session, sub-firm and firm, and joins the party master on SETTBILLPVID. A
                // settlement with no matching trip or party row is left out, and one matching
                // several trip rows appears once per match.
                if (string.IsNullOrEmpty(subfirm))
                {
                    // The ordering splits each bill number at its first digit after blanking the
                    // prefix. For CB12 with prefix CB, REPLACE gives two spaces then 12 and
                    // PATINDEX finds 3; LEFT takes CB, and SUBSTRING from position 3 yields 12 as
                    // an INT, so CB2 sorts before CB12. A remainder that is not all digits makes
                    // CONVERT raise a SqlException, which is caught below.
                    if (status.Equals("Y"))
                    { selectquery = "select TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLDATE,TELRONO_SETTBILLMASTER.SETTDBTYPE,TELRONO_SETTBILLMASTER.SETTDBHEAD,TELRONO_SETTBILLMASTER.SETTFORM,TELRONO_SETTBILLMASTER.SETTBILLMODE,TELRONO_SETTBILLMASTER.SETTBILLAMOUNT,TELRONO_TRIPHISTORY.TH_Remark,TELRONO_PARTYMASTER.PartyId,TELRONO_PARTYMASTER.PartyName from TELRONO_SETTBILLMASTER INNER JOIN TELRONO_TRIPHISTORY ON (TELRONO_SETTBILLMASTER.SETTBILLNO=TELRONO_TRIPHISTORY.TH_No OR TELRONO_SETTBILLMASTER.SETTBILLNO=TELRONO_TRIPHISTORY.TH_ARReceiptNo) and TELRONO_SETTBILLMASTER.SESSION=TELRONO_TRIPHISTORY.Session and TELRONO_SETTBILLMASTER.SUBFIRM=TELRONO_TRIPHISTORY.SubFirm and TELRONO_SETTBILLMASTER.FIRM=TELRONO_TRIPHISTORY.Firm INNER JOIN TELRONO_PARTYMASTER ON TELRONO_SETTBILLMASTER.SETTBILLPVID=TELRONO_PARTYMASTER.PartyId where TELRONO_SETTBILLMASTER.SETTBILLDATE between @FRMDATE and @TODATE and SETTBILLMODE=@SETTBILLMODE and (TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM1 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM2 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM3 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM4 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM5 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM6) and TELRONO_SETTBILLMASTER.SETTBILLSTATUS=@STATUS and TELRONO_SETTBILLMASTER.SESSION=@SESSION and TELRONO_SETTBILLMASTER.FIRM=@FIRM order by LEFT(TELRONO_SETTBILLMASTER.SETTBILLNO,PATINDEX('%[0-9]%',REPLACE(TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLPREFIX,SPACE(Len(TELRONO_SETTBILLMASTER.SETTBILLPREFIX))))-1), CONVERT(INT,SUBSTRING(TELRONO_SETTBILLMASTER.SETTBILLNO,PATINDEX('%[0-9]%',REPLACE(TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLPREFIX,SPACE(Len(TELRONO_SETTBILLMASTER.SETTBILLPREFIX)))),LEN(TELRONO_SETTBILLMASTER.SETTBILLNO)))"; }
                    else
                    { selectquery = "select TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLDATE,TELRONO_SETTBILLMASTER.SETTDBTYPE,TELRONO_SETTBILLMASTER.SETTDBHEAD,TELRONO_SETTBILLMASTER.SETTFORM,TELRONO_SETTBILLMASTER.SETTBILLMODE,TELRONO_SETTBILLMASTER.SETTBILLAMOUNT,TELRONO_TRIPHISTORY.TH_Remark,TELRONO_PARTYMASTER.PartyId,TELRONO_PARTYMASTER.PartyName from TELRONO_SETTBILLMASTER INNER JOIN TELRONO_TRIPHISTORY ON (TELRONO_SETTBILLMASTER.SETTBILLNO=TELRONO_TRIPHISTORY.TH_No OR TELRONO_SETTBILLMASTER.SETTBILLNO=TELRONO_TRIPHISTORY.TH_ARReceiptNo) and TELRONO_SETTBILLMASTER.SESSION=TELRONO_TRIPHISTORY.Session and TELRONO_SETTBILLMASTER.SUBFIRM=TELRONO_TRIPHISTORY.SubFirm and TELRONO_SETTBILLMASTER.FIRM=TELRONO_TRIPHISTORY.Firm INNER JOIN TELRONO_PARTYMASTER ON TELRONO_SETTBILLMASTER.SETTBILLPVID=TELRONO_PARTYMASTER.PartyId where SETTBILLMODE=@SETTBILLMODE and (TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM1 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM2 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM3 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM4 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM5 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM6) and TELRONO_SETTBILLMASTER.SETTBILLSTATUS=@STATUS and TELRONO_SETTBILLMASTER.SESSION=@SESSION and TELRONO_SETTBILLMASTER.FIRM=@FIRM order by LEFT(TELRONO_SETTBILLMASTER.SETTBILLNO,PATINDEX('%[0-9]%',REPLACE(TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLPREFIX,SPACE(Len(TELRONO_SETTBILLMASTER.SETTBILLPREFIX))))-1), CONVERT(INT,SUBSTRING(TELRONO_SETTBILLMASTER.SETTBILLNO,PATINDEX('%[0-9]%',REPLACE(TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLPREFIX,SPACE(Len(TELRONO_SETTBILLMASTER.SETTBILLPREFIX)))),LEN(TELRONO_SETTBILLMASTER.SETTBILLNO)))"; }
                }
                else
                {
                    if (status.Equals("Y"))
                    { selectquery = "select TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLDATE,TELRONO_SETTBILLMASTER.SETTDBTYPE,TELRONO_SETTBILLMASTER.SETTDBHEAD,TELRONO_SETTBILLMASTER.SETTFORM,TELRONO_SETTBILLMASTER.SETTBILLMODE,TELRONO_SETTBILLMASTER.SETTBILLAMOUNT,TELRONO_TRIPHISTORY.TH_Remark,TELRONO_PARTYMASTER.PartyId,TELRONO_PARTYMASTER.PartyName from TELRONO_SETTBILLMASTER INNER JOIN TELRONO_TRIPHISTORY ON (TELRONO_SETTBILLMASTER.SETTBILLNO=TELRONO_TRIPHISTORY.TH_No OR TELRONO_SETTBILLMASTER.SETTBILLNO=TELRONO_TRIPHISTORY.TH_ARReceiptNo) and TELRONO_SETTBILLMASTER.SESSION=TELRONO_TRIPHISTORY.Session and TELRONO_SETTBILLMASTER.SUBFIRM=TELRONO_TRIPHISTORY.SubFirm and TELRONO_SETTBILLMASTER.FIRM=TELRONO_TRIPHISTORY.Firm INNER JOIN TELRONO_PARTYMASTER ON TELRONO_SETTBILLMASTER.SETTBILLPVID=TELRONO_PARTYMASTER.PartyId where TELRONO_SETTBILLMASTER.SETTBILLDATE between @FRMDATE and @TODATE and SETTBILLMODE=@SETTBILLMODE and (TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM1 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM2 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM3 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM4 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM5 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM6) and TELRONO_SETTBILLMASTER.SETTBILLSTATUS=@STATUS and TELRONO_SETTBILLMASTER.SESSION=@SESSION and TELRONO_SETTBILLMASTER.SUBFIRM=@SUBFIRM and TELRONO_SETTBILLMASTER.FIRM=@FIRM order by LEFT(TELRONO_SETTBILLMASTER.SETTBILLNO,PATINDEX('%[0-9]%',REPLACE(TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLPREFIX,SPACE(Len(TELRONO_SETTBILLMASTER.SETTBILLPREFIX))))-1), CONVERT(INT,SUBSTRING(TELRONO_SETTBILLMASTER.SETTBILLNO,PATINDEX('%[0-9]%',REPLACE(TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLPREFIX,SPACE(Len(TELRONO_SETTBILLMASTER.SETTBILLPREFIX)))),LEN(TELRONO_SETTBILLMASTER.SETTBILLNO)))"; }
                    else
                    { selectquery = "select TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLDATE,TELRONO_SETTBILLMASTER.SETTDBTYPE,TELRONO_SETTBILLMASTER.SETTDBHEAD,TELRONO_SETTBILLMASTER.SETTFORM,TELRONO_SETTBILLMASTER.SETTBILLMODE,TELRONO_SETTBILLMASTER.SETTBILLAMOUNT,TELRONO_TRIPHISTORY.TH_Remark,TELRONO_PARTYMASTER.PartyId,TELRONO_PARTYMASTER.PartyName from TELRONO_SETTBILLMASTER INNER JOIN TELRONO_TRIPHISTORY ON (TELRONO_SETTBILLMASTER.SETTBILLNO=TELRONO_TRIPHISTORY.TH_No OR TELRONO_SETTBILLMASTER.SETTBILLNO=TELRONO_TRIPHISTORY.TH_ARReceiptNo) and TELRONO_SETTBILLMASTER.SESSION=TELRONO_TRIPHISTORY.Session and TELRONO_SETTBILLMASTER.SUBFIRM=TELRONO_TRIPHISTORY.SubFirm and TELRONO_SETTBILLMASTER.FIRM=TELRONO_TRIPHISTORY.Firm INNER JOIN TELRONO_PARTYMASTER ON TELRONO_SETTBILLMASTER.SETTBILLPVID=TELRONO_PARTYMASTER.PartyId where SETTBILLMODE=@SETTBILLMODE and (TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM1 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM2 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM3 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM4 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM5 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM6) and TELRONO_SETTBILLMASTER.SETTBILLSTATUS=@STATUS and TELRONO_SETTBILLMASTER.SESSION=@SESSION and TELRONO_SETTBILLMASTER.SUBFIRM=@SUBFIRM and TELRONO_SETTBILLMASTER.FIRM=@FIRM order by LEFT(TELRONO_SETTBILLMASTER.SETTBILLNO,PATINDEX('%[0-9]%',REPLACE(TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLPREFIX,SPACE(Len(TELRONO_SETTBILLMASTER.SETTBILLPREFIX))))-1), CONVERT(INT,SUBSTRING(TELRONO_SETTBILLMASTER.SETTBILLNO,PATINDEX('%[0-9]%',REPLACE(TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLPREFIX,SPACE(Len(TELRONO_SETTBILLMASTER.SETTBILLPREFIX)))),LEN(TELRONO_SETTBILLMASTER.SETTBILLNO)))"; }
                }

                // One parameter set serves all four texts. @FRMDATE and @TODATE are parsed even
                // when status is not Y, so both strings must be valid dates for the undated
                // listing too.
                da = new SqlDataAdapter(selectquery, con);
                da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                da.SelectCommand.Parameters.AddWithValue("@SETTBILLMODE", "Cash");
                da.SelectCommand.Parameters.AddWithValue("@SETTFORM1", "AR SETTLEMENT");
                da.SelectCommand.Parameters.AddWithValue("@SETTFORM2", "AS SETTLEMENT");
                da.SelectCommand.Parameters.AddWithValue("@SETTFORM3", "DB SETTLEMENT");
                da.SelectCommand.Parameters.AddWithValue("@SETTFORM4", "BILL");
                da.SelectCommand.Parameters.AddWithValue("@SETTFORM5", "VM");
                da.SelectCommand.Parameters.AddWithValue("@SETTFORM6", "BILL-MH");
                da.SelectCommand.Parameters.AddWithValue("@STATUS", "COMPLETED");
                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@FIRM", firm);
                dt = new DataTable();
                // Fill opens the closed connection itself and closes it when done.
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // Both branches build the same report; only DATAFOUND differs, Y when rows
                    // came back and N for an empty table. Load reads a fixed file path, and a
                    // missing or unreadable file throws into the generic catch.
                    rd = new ReportDocument();
                    rd.Load(@"C:\TMSOFTWAREREPORTS\CASHBOOKREPORT.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("HEADER", header);
                    rd.SetParameterValue("SETTRECEIPT", settreceipt);
                    rd.SetParameterValue("SETTPAYMENT", settpayment);
                    rd.SetParameterValue("DATAFOUND", "Y");
                    // The firm caption shows the sub-firm when one was chosen, otherwise the firm.
                    rd.SetParameterValue("FIRM", string.IsNullOrEmpty(subfirm) ? firm : subfirm);
                    rd.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rd;
                }
                else
                {
                    // The empty table is still bound, with the same header and opening totals as
                    // the populated case.
                    rd = new ReportDocument();
                    rd.Load(@"C:\TMSOFTWAREREPORTS\CASHBOOKREPORT.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("HEADER", header);
                    rd.SetParameterValue("SETTRECEIPT", settreceipt);
                    rd.SetParameterValue("SETTPAYMENT", settpayment);
                    rd.SetParameterValue("DATAFOUND", "N");
                    rd.SetParameterValue("FIRM", string.IsNullOrEmpty(subfirm) ? firm : subfirm);
                    rd.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rd;
                }

            }
            catch (SqlException se)
            { MessageBox.Show(se.ToString()); }
            catch (Exception ex)
            { MessageBox.Show(ex.ToString()); }
            finally
            {
                // Runs after success or failure; the adapters normally leave con closed already.
                con.Close();
            }
        }
        private void SETTLEMENTREPORTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form sees Escape even while the viewer has
            // focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void CASHBOOKREPORTFORM_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // Release report viewer
                if (crystalReportViewer1 != null)
                {
                    // Detached first so the viewer no longer holds the document that is disposed
                    // next.
                    crystalReportViewer1.ReportSource = null;
                }

                // Release report document
                if (rd != null)
                {
                    // rd is still null if Load failed before creating it. Setting it back to null
                    // afterwards makes any repeat call skip this block.
                    rd.Close();
                    rd.Dispose();
                    rd = null;
                }

                // Force garbage collection
                GC.Collect();
                // Blocks until the finalizers queued by the collection have run, before closing
                // continues.
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                 // Only the message is shown; closing still goes ahead because e.Cancel is never
                 // set.
                 MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }
    }
}
