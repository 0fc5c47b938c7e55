/*
 * Builds a profit-and-loss summary for one date range, session and firm and shows it in a Crystal
 * Reports viewer. The caller hands over the range and filters through DATA before the form loads.
 * The Load handler then runs seven aggregate queries against PCSNP_TRIPHISTORY, one per TH_Type,
 * and each query skips rows whose status is D. Each total is kept as a string field and passed to
 * a report file as a named parameter, together with the firm, a header and a serial-number value.
 * Closing the form detaches the report from the viewer, then closes and disposes it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using System.ComponentModel;
using System.Drawing;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public class PROFITLOSSFORM : Form
    {
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Built from the connection string of the DataLAccess instance. Each Fill opens and closes
        /// it as needed, and Load closes it again in its finally block.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        DataSet ds;
        DataLAccess dlac = new DataLAccess();
        private ReportDocument rd;
        /// <summary>
        /// Query totals are held as strings because they go straight into report parameters. Each
        /// pair is an amount and its tax for one transaction type.
        /// </summary>
        string billamount, billtax;
        string purchaseamount, purchasetax;
        string issueamount, issuetax;
        string vmamount;
        string ithamount;
        string receiptamount;
        string paymentamount;
        /// <summary>
        /// Set only by DATA. Load parses both with Convert.ToDateTime, so text that does not parse
        /// throws, the general handler shows the message, and no report is loaded.
        /// </summary>
        string fromdate, todate;
        string session;
        string firm;
        private IContainer components = null;
        string header = "";
        /// <summary>
        /// Sent to the report's SNO parameter; nothing here changes it from an empty string.
        /// </summary>
        string sno = "";
        public PROFITLOSSFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Stores the range and filters. Call it before the form is shown, because Load reads these
        /// fields as soon as the form appears.
        /// </summary>
        public void DATA(string fdt, string tdt, string ssn, string fm)
        {
            fromdate = fdt;
            todate = tdt;
            session = ssn;
            firm = fm;
        }
        /// <summary>
        /// Runs the queries in a fixed order, each with a new adapter and DataSet, then loads the
        /// report file and binds it to the viewer. Any error skips the remaining steps, shows its
        /// message in a message box and leaves the viewer without a report.
        /// </summary>
        private void PROFITLOSSFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // The header repeats the date text exactly as the caller passed it, without
                // reformatting.
                header = "PROFIT-LOSS " + fromdate + " TO " + todate;
                String sql = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2), TH_GROSSAMOUNT), 0)),0) as AMOUNT,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0)),0) as TAX FROM PCSNP_TRIPHISTORY where TH_Date between @FROMDATE and @TODATE and TH_THSTATUS<>@TH_THSTATUS and TH_Type=@TH_Type and Session=@Session and Firm=@SubFirm";
                // Sums gross amount and tax over BILL rows whose date falls in the range, both
                // ends included. The inner ISNULL counts each NULL column as 0. An ungrouped SUM
                // still returns one row when nothing matches, and the outer ISNULL turns that NULL
                // total into 0. Gross amounts 1200.50, NULL and 300.00 give 1500.50. A value that
                // cannot convert to DECIMAL(18,2) makes SQL Server raise an error, which is caught
                // as a SqlException.
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fromdate));
                da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                da.SelectCommand.Parameters.AddWithValue("@TH_THSTATUS", "D");
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "BILL");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", firm);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_TRIPHISTORY");
                // Row 0 is the single aggregate row. The 0.00 fallback applies only when no row
                // comes back.
                if (ds.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                {
                    billamount = ds.Tables["PCSNP_TRIPHISTORY"].Rows[0]["AMOUNT"].ToString();
                    billtax = ds.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TAX"].ToString();
                }
                else
                {
                    billamount = "0.00";
                    billtax = "0.00";
                }

                //PURCHASE SQL CODE
                String sql1 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2), TH_AMOUNT), 0)),0) as AMOUNT,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0)),0) as TAX FROM PCSNP_TRIPHISTORY where TH_Date between @FROMDATE and @TODATE and TH_THSTATUS<>@TH_THSTATUS and TH_Type=@TH_Type and Session=@Session and Firm=@SubFirm";
                // Same shape as the BILL query, but it sums TH_AMOUNT instead of TH_GROSSAMOUNT
                // and selects PURCHASE rows.
                da = new SqlDataAdapter(sql1, con);
                da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fromdate));
                da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                da.SelectCommand.Parameters.AddWithValue("@TH_THSTATUS", "D");
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", firm);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_TRIPHISTORY");
                if (ds.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                {
                    purchaseamount = ds.Tables["PCSNP_TRIPHISTORY"].Rows[0]["AMOUNT"].ToString();
                    purchasetax = ds.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TAX"].ToString();
                }
                else
                {
                    purchaseamount = "0.00";
                    purchasetax = "0.00";
                }

                //ISSUE SQL CODE
                String sql2 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2), TH_AMOUNT), 0)),0) as AMOUNT,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0)),0) as TAX FROM PCSNP_TRIPHISTORY where TH_Date between @FROMDATE and @TODATE and TH_THSTATUS<>@TH_THSTATUS and TH_Type=@TH_Type and Session=@Session and Firm=@SubFirm";
                // Sums TH_AMOUNT and tax over ISSUE rows, with the same filters and NULL handling
                // as the purchase query.
                da = new SqlDataAdapter(sql2, con);
                da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fromdate));
                da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                da.SelectCommand.Parameters.AddWithValue("@TH_THSTATUS", "D");
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "ISSUE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", firm);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_TRIPHISTORY");
                if (ds.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                {
                    issueamount = ds.Tables["PCSNP_TRIPHISTORY"].Rows[0]["AMOUNT"].ToString();
                    issuetax = ds.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TAX"].ToString();
                }
                else
                {
                    issueamount = "0.00";
                    issuetax = "0.00";
                }

                //VOUCHER MISCELLANEOUS SQL CODE
                String sql3 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2), TH_AMOUNT), 0)),0) as AMOUNT FROM PCSNP_TRIPHISTORY where TH_Date between @FROMDATE and @TODATE and TH_THSTATUS<>@TH_THSTATUS and TH_Type=@TH_Type and Session=@Session and Firm=@SubFirm";
                // Selects only an amount, with no tax column, so only vmamount is set from VM
                // rows.
                da = new SqlDataAdapter(sql3, con);
                da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fromdate));
                da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                da.SelectCommand.Parameters.AddWithValue("@TH_THSTATUS", "D");
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "VM");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", firm);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_TRIPHISTORY");
                if (ds.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                {
                    vmamount = ds.Tables["PCSNP_TRIPHISTORY"].Rows[0]["AMOUNT"].ToString();
                }
                else
                {
                    vmamount = "0.00";
                }
                //INWARD TH SQL CODE
                String sql4 = "select ISNULL(SUM((ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))),0) as AMOUNT FROM PCSNP_TRIPHISTORY where TH_Date between @FROMDATE and @TODATE and TH_THStatus<>@TH_THStatus and TH_Type=@TH_Type and Session=@Session and Firm=@SubFirm";
                // Adds TH_TAX, TH_TAXAMT and TH_NONTAXAMT within each Inward TH row before
                // summing, counting each NULL as 0. A row with 18, 100 and NULL contributes
                // 118.00.
                da = new SqlDataAdapter(sql4, con);
                da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fromdate));
                da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Inward TH");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", firm);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_TRIPHISTORY");
                if (ds.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                {
                    ithamount = ds.Tables["PCSNP_TRIPHISTORY"].Rows[0]["AMOUNT"].ToString();
                }
                else
                {
                    ithamount = "0.00";
                }
                //RECEIPT SQL CODE
                String sql5 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2), TH_AMOUNT), 0)),0) as AMOUNT FROM PCSNP_TRIPHISTORY where TH_Date between @FROMDATE and @TODATE and TH_THStatus<>@TH_THStatus and TH_Type=@TH_Type and Session=@Session and Firm=@SubFirm";
                // Sums TH_AMOUNT over RECEIPT rows, and the result feeds the RECEIPTAMOUNT
                // parameter.
                da = new SqlDataAdapter(sql5, con);
                da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fromdate));
                da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "RECEIPT");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", firm);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_TRIPHISTORY");
                if (ds.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                {
                    receiptamount = ds.Tables["PCSNP_TRIPHISTORY"].Rows[0]["AMOUNT"].ToString();
                }
                else
                {
                    receiptamount = "0.00";
                }
                //PAYMENT SQL CODE
                String sql6 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2), TH_AMOUNT), 0)),0) as AMOUNT FROM PCSNP_TRIPHISTORY where TH_Date between @FROMDATE and @TODATE and TH_THStatus<>@TH_THStatus and TH_Type=@TH_Type and Session=@Session and Firm=@SubFirm";
                // Sums TH_AMOUNT over PAYMENT rows, and this is the last query before the report
                // is built.
                da = new SqlDataAdapter(sql6, con);
                da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fromdate));
                da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "PAYMENT");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", firm);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_TRIPHISTORY");
                if (ds.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                {
                    paymentamount = ds.Tables["PCSNP_TRIPHISTORY"].Rows[0]["AMOUNT"].ToString();
                }
                else
                {
                    paymentamount = "0.00";
                }
                //ENTIRE TRANSACTION
                rd = new ReportDocument();
                // The report file is read from a fixed local path, and a missing file throws into
                // the general handler. The parameter names set below must match those defined in
                // the report file.
                rd.Load(@"C:\TMSOFTWAREREPORTS\PROFITLOSSREPORT.rpt");
                rd.SetParameterValue("BILLAMOUNT", billamount);
                rd.SetParameterValue("BILLTAX", billtax);
                rd.SetParameterValue("PURCHASEAMOUNT", purchaseamount);
                rd.SetParameterValue("PURCHASETAX", purchasetax);
                rd.SetParameterValue("ISSUEAMOUNT", issueamount);
                rd.SetParameterValue("ISSUETAX", issuetax);
                rd.SetParameterValue("VMAMOUNT", vmamount);
                rd.SetParameterValue("ITHAMOUNT", ithamount);
                rd.SetParameterValue("RECEIPTAMOUNT", receiptamount);
                rd.SetParameterValue("PAYMENTAMOUNT", paymentamount);
                rd.SetParameterValue("FIRM", firm);
                rd.SetParameterValue("Header", header);
                rd.SetParameterValue("SNO", sno);
                // Assigning the source makes the viewer render the report. rd is kept in a field
                // so FormClosing can release it.
                crystalReportViewer1.ReportSource = rd;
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
                // Runs on success and on failure. Fill leaves the connection in the state it found
                // it, and closing a closed connection does nothing.
                con.Close();
            }

        }

        private void PROFITLOSSFORM_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Clears the viewer's source first, so the viewer no longer points at the document being
        /// closed and disposed. Setting rd to null keeps a second pass from touching it again. A
        /// garbage collection and a wait for finalizers follow at once. An error is shown in a
        /// message box, but the close is not cancelled.
        /// </summary>
        private void PROFITLOSSFORM_FormClosing(object sender, FormClosingEventArgs e)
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
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base form release its
        /// own resources.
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
        /// Docks the viewer to fill the form and hides its close button, refresh button, logo and
        /// tool panel. Opens the form maximized in a fixed dialog border and wires the Load,
        /// FormClosing and KeyDown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PROFITLOSSFORM));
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
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(478, 356);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // PROFITLOSSFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(478, 356);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PROFITLOSSFORM";
            this.Text = "PROFIT LOSS REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PROFITLOSSFORM_FormClosing);
            this.Load += new System.EventHandler(this.PROFITLOSSFORM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PROFITLOSSFORM_KeyDown);
            this.ResumeLayout(false);

        }
    }
}
