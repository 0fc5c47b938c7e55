/*
 * Builds a trip-based profit-and-loss report for one date range, session and subfirm and shows it
 * in a Crystal Reports viewer. DATA stores the range and filters before the form loads. The Load
 * handler totals trip earnings for Outward TH rows and bill amounts for Inward TH rows, skipping
 * rows with status D. It passes these totals, along with the remaining OTH and ITH fields, to the
 * report as named parameters. Closing the form releases the report document.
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
    public class PROFITLOSSTRIPFORM : Form
    {
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        SqlConnection con;
        SqlDataAdapter da;
        DataSet ds;
        DataLAccess dlac = new DataLAccess();
        private ReportDocument rd;
        /// <summary>
        /// Every OTH and ITH value starts as 0.00, so any parameter no query fills goes to the
        /// report as zero.
        /// </summary>
        string othftriprate = "0.00", othttriprate = "0.00", othfuel = "0.00", othreceipt = "0.00", othpayment = "0.00", othexpenses = "0.00";
        string ithtriprate = "0.00", ithfuel = "0.00", ithreceipt = "0.00", ithpayment = "0.00", ithexpenses = "0.00";
        string fromdate, todate;
        string session;
        string firm;
        private IContainer components = null;
        string header = "";
        string sno = "";
        /// <summary>
        /// Takes the connection string from DataLAccess before the designer builds the controls.
        /// </summary>
        public PROFITLOSSTRIPFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must run before the form is shown, because Load reads these fields straight away.
        /// </summary>
        public void DATA(string fdt, string tdt, string ssn, string fm)
        {
            fromdate = fdt;
            todate = tdt;
            session = ssn;
            firm = fm;
        }
        /// <summary>
        /// Runs two aggregate queries, then binds the report. A failure in either query or in
        /// loading the report file is shown in a message box and leaves the viewer empty.
        /// </summary>
        private void PROFITLOSSTRIPFORM_Load(object sender, EventArgs e)
        {
            try
            {
                header = "PROFIT-LOSS TRIP REPORT " + fromdate + " TO " + todate;
                // For each Outward TH row, multiplies TH_TDAYTRIP by the F and T trip rates and
                // sums each product separately. For example, 3 trips at an F rate of 250 add
                // 750.00 to FTRIPAMOUNT. Rows are matched on the SubFirm column against the firm
                // value.
                String sql = "select ISNULL(SUM((ISNULL(convert(DECIMAL(18, 2), TH_TDAYTRIP), 0)*(ISNULL(convert(DECIMAL(18, 2), TH_FTripRate), 0)))),0) as FTRIPAMOUNT,ISNULL(SUM((ISNULL(convert(DECIMAL(18, 2), TH_TDAYTRIP), 0)*(ISNULL(convert(DECIMAL(18, 2), TH_TTripRate), 0)))),0) as TTRIPAMOUNT FROM PCSNP_TRIPHISTORY where TH_Date between @FROMDATE and @TODATE and TH_THStatus<>@TH_THSTATUS and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fromdate));
                da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                da.SelectCommand.Parameters.AddWithValue("@TH_THSTATUS", "D");
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Outward TH");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", firm);
                ds = new DataSet();
                // The DataSet table name is only a local label. The rows come from
                // PCSNP_TRIPHISTORY, and reading them back needs the same label.
                da.Fill(ds, "PCSNP_THPUMPPRDETAIL");
                if (ds.Tables["PCSNP_THPUMPPRDETAIL"].Rows.Count > 0)
                {
                    othftriprate = ds.Tables["PCSNP_THPUMPPRDETAIL"].Rows[0]["FTRIPAMOUNT"].ToString();
                    othttriprate = ds.Tables["PCSNP_THPUMPPRDETAIL"].Rows[0]["TTRIPAMOUNT"].ToString();
                }
                else
                {
                    othftriprate = "0.00";
                    othttriprate = "0.00";
                }
                //INWARD TH
                String sql10 = "select ISNULL(SUM((ISNULL(convert(DECIMAL(18, 2), TH_TAX), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_TAXAMT), 0))+(ISNULL(convert(DECIMAL(18, 2), TH_NONTAXAMT), 0))),0) as AMOUNT FROM PCSNP_TRIPHISTORY where TH_Date between @FROMDATE and @TODATE and TH_THStatus<>@TH_THStatus and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm";
                // Totals TH_TAX, TH_TAXAMT and TH_NONTAXAMT per Inward TH row, counting each NULL
                // as 0. The sum becomes ITHTRIPRATE.
                da = new SqlDataAdapter(sql10, con);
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
                    ithtriprate = ds.Tables["PCSNP_TRIPHISTORY"].Rows[0]["AMOUNT"].ToString();
                }
                else
                {
                    ithtriprate = "0.00";
                }

                rd = new ReportDocument();
                // Loads the report file from a fixed local path. The parameter names below must
                // match the ones the file defines.
                rd.Load(@"C:\TMSOFTWAREREPORTS\PROFITLOSSTRIPREPORT.rpt");
                rd.SetParameterValue("OTHFTRIPRATE", othftriprate);
                rd.SetParameterValue("OTHTTRIPRATE", othttriprate);
                rd.SetParameterValue("OTHFUEL", othfuel);
                rd.SetParameterValue("OTHRECEIPT", othreceipt);
                rd.SetParameterValue("OTHPAYMENT", othpayment);
                rd.SetParameterValue("OTHEXPENSES", othexpenses);
                rd.SetParameterValue("ITHTRIPRATE", ithtriprate);
                rd.SetParameterValue("ITHFUEL", ithfuel);
                rd.SetParameterValue("ITHRECEIPT", ithreceipt);
                rd.SetParameterValue("ITHPAYMENT", ithpayment);
                rd.SetParameterValue("ITHEXPENSES", ithexpenses);
                rd.SetParameterValue("FIRM", firm);
                rd.SetParameterValue("Header", header);
                rd.SetParameterValue("SNO", sno);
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
                // Runs after success or failure. Closing an already closed connection does
                // nothing.
                con.Close();
            }
        }
        private void PROFITLOSSTRIPFORM_KeyDown(object sender, KeyEventArgs e)
        {

        }
        /// <summary>
        /// Detaches and disposes the report in the same order as on the profit-loss form. Errors
        /// are shown in a message box but do not stop the close.
        /// </summary>
        private void PROFITLOSSTRIPFORM_FormClosing(object sender, FormClosingEventArgs e)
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyPreview lets the form's KeyDown handler see key presses before the docked viewer
        /// does.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PROFITLOSSTRIPFORM));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(441, 351);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // PROFITLOSSTRIPFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(441, 351);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "PROFITLOSSTRIPFORM";
            this.Text = "PROFIT LOSS TRIP REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PROFITLOSSTRIPFORM_FormClosing);
            this.Load += new System.EventHandler(this.PROFITLOSSTRIPFORM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PROFITLOSSTRIPFORM_KeyDown);
            this.ResumeLayout(false);

        }
    }
}
