/*
 * Shows a payment voucher report in a Crystal Reports viewer. The caller first passes a date
 * range, status flag, session, sub-firm and firm through DATA. The Load handler then picks one of
 * four queries, depending on whether a sub-firm was given and whether the status is "Y", and
 * fetches completed rows of type AS and trip type PAYMENT. It binds the result to a fixed report
 * file along with a heading and the firm name. An empty result still loads the report, flagged
 * through DATAFOUND. Closing the form detaches the report and disposes it.
 */
using CrystalDecisions.CrystalReports.Engine;
using System.Windows.Forms;
using System.Data.SqlClient;
using System;
using System.Data;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public class PAYMENTVOUCHERREPORTFORM : Form
    {

        #region=========GLOBAL DECLARATION==========
        /// <summary>
        /// This empty connection is replaced in the constructor by one built from the DataLAccess
        /// connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;

        DataLAccess dlac = new DataLAccess();
        DataTable dt;
        DataSet ds;
        ReportDocument rd;
        /// <summary>
        /// Filled by DATA and read by Load; if DATA was not called, status is null and
        /// status.Equals throws, which the general catch reports.
        /// </summary>
        string frmdate, todate, status, session, subfirm, firm, sno, header;
        string settreceipt = "0.00", settpayment = "0.00";
        #endregion

        public PAYMENTVOUCHERREPORTFORM()
        {
            // CreateConnection has to run before SqlCon is read, because its connection string
            // seeds con.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        #region=========METHOD==========
        /// <summary>
        /// The sub-firm text is trimmed, so a blank or whitespace-only selection counts as empty,
        /// which makes Load report every sub-firm of the firm.
        /// </summary>
        public void DATA(string fdt, string tdt, ComboBox st, string ssn, ComboBox cmbsubfirm, string fm)
        {
            frmdate = fdt;
            todate = tdt;
            status = st.Text;
            session = ssn;
            subfirm = cmbsubfirm.Text.Trim();
            firm = fm;
        }
        #endregion

        private void PAYMENTVOUCHERREPORTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                sno = "Developed by TELRONO - +91-5550100000";
                // With status "Y" the heading names the range, reading "PAYMENT VOUCHER REPORT
                // FROM " + from + " TO " + to; any other status gives the plain title.
                header = status.Equals("Y") ? "PAYMENT VOUCHER REPORT FROM " + frmdate + " TO " + todate :
                    "PAYMENT VOUCHER REPORT";

                String sql = "";

                // With no sub-firm the query filters only on firm and session, so rows from all
                // sub-firms of that firm are included.
                if (string.IsNullOrEmpty(subfirm))
                {
                    // Only status exactly "Y" (case-sensitive) adds the date filter; BETWEEN
                    // includes both end dates.
                    if (status.Equals("Y"))
                    {
                        // The ORDER BY sorts by the receipt number's text prefix and then by its
                        // numeric part. For example, with TH_Prefix "PV" and receipt "PV12",
                        // REPLACE gives "  12", PATINDEX finds the first digit at 3, LEFT takes
                        // "PV", and SUBSTRING from 3 gives 12. So "PV2" sorts before "PV10". The
                        // part from the first digit onward must be all digits for CONVERT to INT
                        // to succeed.
                        sql = "select TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_ENTRYDATE,"
                                      + "TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_BillToName,TELRONO_TRIPHISTORY.TH_FPartyName,"
                                      + "TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_Type,TELRONO_TRIPHISTORY.TH_REMARK from "
                                      + "TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FRMDATE and @TODATE "
                                      + "and TELRONO_TRIPHISTORY.TH_Type IN ('AS') and TELRONO_TRIPHISTORY.TH_TripType IN ('PAYMENT') "
                                      + "and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session "
                                      + "and TELRONO_TRIPHISTORY.Firm=@Firm order by LEFT(TELRONO_TRIPHISTORY.TH_ARReceiptNo,"
                                      + "PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Prefix,"
                                      + "SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix))))-1), "
                                      + "CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_ARReceiptNo,"
                                      + "PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_ARReceiptNo,"
                                      + "TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix)))),"
                                      + "LEN(TELRONO_TRIPHISTORY.TH_ARReceiptNo)))";
                    }
                    else
                    {
                        // Same columns and ordering as the ranged query, but without the date
                        // filter, so the whole session is covered.
                        sql = "select TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_ENTRYDATE,"
                                + "TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_BillToName,TELRONO_TRIPHISTORY.TH_FPartyName,"
                                + "TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_Type,TELRONO_TRIPHISTORY.TH_REMARK from "
                                + "TELRONO_TRIPHISTORY where "
                                + "TELRONO_TRIPHISTORY.TH_Type IN ('AS') and TELRONO_TRIPHISTORY.TH_TripType IN ('PAYMENT') "
                                + "and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session "
                                + "and TELRONO_TRIPHISTORY.Firm=@Firm order by LEFT(TELRONO_TRIPHISTORY.TH_ARReceiptNo,"
                                + "PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Prefix,"
                                + "SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix))))-1), "
                                + "CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_ARReceiptNo,"
                                + "PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_ARReceiptNo,"
                                + "TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix)))),"
                                + "LEN(TELRONO_TRIPHISTORY.TH_ARReceiptNo)))";
                    }
                }
                else
                {
                    if (status.Equals("Y"))
                    {
                        // Adds the SubFirm filter to the date-ranged query, so only the chosen
                        // sub-firm's vouchers in the range are listed.
                        sql = "select TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_ENTRYDATE,"
                                + "TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_BillToName,TELRONO_TRIPHISTORY.TH_FPartyName,"
                                + "TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_Type,TELRONO_TRIPHISTORY.TH_REMARK from "
                                + "TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FRMDATE and @TODATE "
                                + "and TELRONO_TRIPHISTORY.TH_Type IN ('AS') and TELRONO_TRIPHISTORY.TH_TripType IN ('PAYMENT') "
                                + "and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session "
                                + "and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by LEFT(TELRONO_TRIPHISTORY.TH_ARReceiptNo,"
                                + "PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Prefix,"
                                + "SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix))))-1), "
                                + "CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_ARReceiptNo,"
                                + "PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_ARReceiptNo,"
                                + "TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix)))),"
                                + "LEN(TELRONO_TRIPHISTORY.TH_ARReceiptNo)))";
                    }
                    else
                    {
                        // SubFirm filter without a date range: the chosen sub-firm's vouchers for
                        // the whole session.
                        sql = "select TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_ENTRYDATE,"
                                + "TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_BillToName,TELRONO_TRIPHISTORY.TH_FPartyName,"
                                + "TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_Type,TELRONO_TRIPHISTORY.TH_REMARK from "
                                + "TELRONO_TRIPHISTORY where "
                                + "TELRONO_TRIPHISTORY.TH_Type IN ('AS') and TELRONO_TRIPHISTORY.TH_TripType IN ('PAYMENT') "
                                + "and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus "
                                + "and TELRONO_TRIPHISTORY.Session=@Session "
                                + "and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by "
                                + "LEFT(TELRONO_TRIPHISTORY.TH_ARReceiptNo,PATINDEX('%[0-9]%',"
                                + "REPLACE(TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Prefix,"
                                + "SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix))))-1), "
                                + "CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_ARReceiptNo,"
                                + "PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_ARReceiptNo,"
                                + "TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix)))),"
                                + "LEN(TELRONO_TRIPHISTORY.TH_ARReceiptNo)))";
                    }
                }

                // All four query variants share this parameter list, so every parameter is added
                // whichever text was chosen.
                da = new SqlDataAdapter(sql, con);
                // Both dates are converted on every load, even when status is not "Y", so DATA
                // must supply text that Convert.ToDateTime can parse under the current culture.
                da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                da.SelectCommand.Parameters.AddWithValue("@TH_TripType", "PAYMENT");
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "AS");
                // Only rows whose TH_THStatus is "C" are reported.
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // Both branches load the same report file; they differ only in the DATAFOUND flag
                // passed to it.
                if (dt.Rows.Count > 0)
                {
                    rd = new ReportDocument();
                    rd.Load(@"C:\TMSOFTWAREREPORTS\PAYMENTVOUCHERREPORT.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("HEADER", header);
                    rd.SetParameterValue("DATAFOUND", "Y");
                    // The report shows the sub-firm name when one was chosen, otherwise the firm
                    // name.
                    rd.SetParameterValue("FIRM", string.IsNullOrEmpty(subfirm) ? firm : subfirm);
                    rd.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rd;
                }
                else
                {
                    // An empty table is still bound, and DATAFOUND "N" lets the report itself
                    // decide what to display, so the user always sees a report.
                    rd = new ReportDocument();
                    rd.Load(@"C:\TMSOFTWAREREPORTS\PAYMENTVOUCHERREPORT.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("HEADER", header);
                    rd.SetParameterValue("DATAFOUND", "N");
                    rd.SetParameterValue("FIRM", string.IsNullOrEmpty(subfirm) ? firm : subfirm);
                    rd.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rd;
                }
            }
            catch (SqlException exc)
            {
                // ToString shows the full exception text, including the stack trace, not just the
                // message.
                MessageBox.Show(exc.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Fill opens and closes a closed connection by itself, so this Close only makes
                // sure the connection ends closed.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so Escape closes the form even while the viewer has
        /// focus.
        /// </summary>
        private void PAYMENTVOUCHERREPORTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            #region==========ESCAPE==========
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            #endregion
        }

        /// <summary>
        /// The viewer is detached before the document is closed and disposed, and rd is cleared so
        /// a repeated close does not dispose it twice.
        /// </summary>
        private void PAYMENTVOUCHERREPORTFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // First, release the crystal report viewer
                if (crystalReportViewer1 != null)
                {
                    crystalReportViewer1.ReportSource = null;
                }

                // Then dispose of the report document
                if (rd != null)
                {
                    rd.Close();
                    rd.Dispose();
                    rd = null;
                }

                // Force garbage collection
                GC.Collect();
                // Blocks until finalizers from the forced collection have run, so report resources
                // are released before closing completes.
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }

        /// <summary>
        /// Designer container; nothing is added to it here, so Dispose skips it while it stays
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PAYMENTVOUCHERREPORTFORM));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(933, 485);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // PAYMENTVOUCHERREPORTFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(933, 485);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "PAYMENTVOUCHERREPORTFORM";
            this.Text = "PAYMENT VOUCHER REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PAYMENTVOUCHERREPORTFORM_FormClosing);
            this.Load += new System.EventHandler(this.PAYMENTVOUCHERREPORTFORM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PAYMENTVOUCHERREPORTFORM_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Docked to fill the form; Load binds the report to it and FormClosing detaches it.
        /// </summary>
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
    }
}
