/*
 * Shows receipt records for a firm in a Crystal Reports viewer. The caller creates the form,
 * passes the filters through DATA, then shows it. The Load handler reads those fields and picks
 * one of four queries, depending on whether a sub-firm is given and whether the date range
 * applies. It fills a table and binds it, with title parameters, to a fixed report file. The
 * report document stays in a field so the closing handler can detach it from the viewer and
 * dispose it.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class RECEIPTVOUCHERREPORTFORM : Form
    {
       
        /// <summary>
        /// Replaced in the constructor by a connection built on dlac's connection string; the
        /// adapter in Load runs on this one.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da; System.Data.DataTable dt; System.Data.DataSet ds;
        /// <summary>
        /// Kept as a field so FormClosing can close and dispose the document that Load created; it
        /// stays null until Load builds one.
        /// </summary>
        CrystalDecisions.CrystalReports.Engine.ReportDocument rd;
        DataLAccess dlac = new DataLAccess();        
        /// <summary>
        /// Filter values copied in by DATA. They stay null until DATA runs, so DATA must be called
        /// before the form loads; otherwise status.Equals throws in Load and the error ends in a
        /// message box.
        /// </summary>
        string frmdate, todate, status, session, subfirm, firm, sno, header;
        string settreceipt = "0.00"; string settpayment = "0.00";
        public RECEIPTVOUCHERREPORTFORM()
        {
            // CreateConnection runs first so that dlac.SqlCon can supply the connection string for
            // this form's own connection.
            dlac.CreateConnection(); con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// The status and sub-firm are read from the combo boxes' text at the moment of this call,
        /// so later changes to those boxes do not reach the report. Trimming the sub-firm makes a
        /// blank-only choice count as no sub-firm.
        /// </summary>
        public void DATA(string fdt, string tdt, ComboBox st, string ssn, ComboBox cmbsubfirm, string fm)
        {
            frmdate = fdt; todate = tdt; status = st.Text; session = ssn; 
            subfirm = cmbsubfirm.Text.Trim(); firm = fm;
        }

        private void RECEIPTVOUCHERREPORTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Fixed credit string passed to the report as its SNO parameter.
                sno = "Developed by TELRONO - +00-0000000000"; 

                // Only status "Y" (case-sensitive) puts the range in the title, giving "RECEIPT
                // VOUCHER REPORT FROM <from> TO <to>" with the dates exactly as the caller passed
                // them.
                header = status.Equals("Y") ? "RECEIPT VOUCHER REPORT FROM " + frmdate + " TO " + todate + "" : 
                                             "RECEIPT VOUCHER REPORT";

                string selectcommand = "";
                // An empty sub-firm drops the SubFirm condition, so receipts of every sub-firm of
                // the firm are listed.
                if (string.IsNullOrEmpty(subfirm))
                {
                    // Status "Y" adds a TH_Date BETWEEN range, inclusive at both ends; any other
                    // status lists all matching receipts whatever their date.
                    if (status.Equals("Y"))
                    {
                        // The ORDER BY sorts by the text before the number, then numerically. The
                        // row's prefix is replaced by an equal run of spaces so digits inside the
                        // prefix are skipped, and PATINDEX finds the first digit after it. LEFT
                        // keeps what precedes that digit, and CONVERT turns the rest into an INT.
                        // For prefix RV and number RV12, the digit is at 3, giving keys RV and 12,
                        // so RV2 sorts before RV10. The part from that digit on must be all digits
                        // for the CONVERT to succeed.
                        selectcommand = "select TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_ENTRYDATE,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_BillToName,TELRONO_TRIPHISTORY.TH_FPartyName,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_Type,TELRONO_TRIPHISTORY.TH_REMARK from TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FRMDATE and @TODATE and TELRONO_TRIPHISTORY.TH_Type IN ('AR') and TELRONO_TRIPHISTORY.TH_TripType IN ('RECEIPT')  and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.Firm=@Firm order by LEFT(TELRONO_TRIPHISTORY.TH_ARReceiptNo,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_ARReceiptNo,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix)))),LEN(TELRONO_TRIPHISTORY.TH_ARReceiptNo)))";
                    }
                    else
                    {
                        selectcommand = "select TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_ENTRYDATE,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_BillToName,TELRONO_TRIPHISTORY.TH_FPartyName,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_Type,TELRONO_TRIPHISTORY.TH_REMARK from TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Type IN ('AR') and TELRONO_TRIPHISTORY.TH_TripType IN ('RECEIPT')  and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.Firm=@Firm order by LEFT(TELRONO_TRIPHISTORY.TH_ARReceiptNo,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_ARReceiptNo,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix)))),LEN(TELRONO_TRIPHISTORY.TH_ARReceiptNo)))";
                    }
                }
                else
                {
                    if (status.Equals("Y"))
                    {
                        selectcommand = "select TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_ENTRYDATE,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_BillToName,TELRONO_TRIPHISTORY.TH_FPartyName,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_Type,TELRONO_TRIPHISTORY.TH_REMARK from TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FRMDATE and @TODATE and TELRONO_TRIPHISTORY.TH_Type IN ('AR') and TELRONO_TRIPHISTORY.TH_TripType IN ('RECEIPT')  and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by LEFT(TELRONO_TRIPHISTORY.TH_ARReceiptNo,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_ARReceiptNo,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix)))),LEN(TELRONO_TRIPHISTORY.TH_ARReceiptNo)))";
                    }
                    else
                    {
                        selectcommand = "select TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_ENTRYDATE,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_BillToName,TELRONO_TRIPHISTORY.TH_FPartyName,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_Type,TELRONO_TRIPHISTORY.TH_REMARK from TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Type IN ('AR') and TELRONO_TRIPHISTORY.TH_TripType IN ('RECEIPT')  and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by LEFT(TELRONO_TRIPHISTORY.TH_ARReceiptNo,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_ARReceiptNo,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix)))),LEN(TELRONO_TRIPHISTORY.TH_ARReceiptNo)))";
                    }
                }

                // All four queries share one parameter set, and parameters a query text does not
                // mention have no effect on its result. Both dates are converted even when status
                // is not "Y", so frmdate and todate must parse as dates in every case.
                da = new SqlDataAdapter(selectcommand, con);
                da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                da.SelectCommand.Parameters.AddWithValue("@TH_TripType", "RECEIPT");
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "AR");
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new System.Data.DataTable();
                // Fill opens the closed connection itself and closes it again afterwards.
                da.Fill(dt);
               
                // Both branches load the same report file and set the same parameters. Only
                // DATAFOUND differs: Y with rows and N with an empty table, so the report itself
                // decides what to show when there is no data.
                if (dt.Rows.Count > 0)
                {
                    rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // A missing or unreadable report file throws here and is caught by the general
                    // handler below.
                    rd.Load("C:\\TMSOFTWAREREPORTS\\RECEIPTVOUCHERREPORT.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("HEADER", header);
                    rd.SetParameterValue("DATAFOUND", "Y");
                    // The firm shown on the report is the sub-firm when one was chosen, else the
                    // firm.
                    rd.SetParameterValue("FIRM", string.IsNullOrEmpty(subfirm)?firm : subfirm);
                    rd.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rd;               

                }
                else
                {
                    rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    rd.Load("C:\\TMSOFTWAREREPORTS\\RECEIPTVOUCHERREPORT.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("HEADER", header);
                    rd.SetParameterValue("DATAFOUND", "N");
                    rd.SetParameterValue("FIRM", string.IsNullOrEmpty(subfirm) ? firm : subfirm);
                    rd.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rd;
                }
            }
            catch (SqlException a)
            {
                // The full exception text, including its stack trace, is shown and the form stays
                // open.
                MessageBox.Show(a.ToString());
            }
            catch (Exception a)
            {
                MessageBox.Show(a.ToString());
            }
            finally
            {
                // Fill has already closed any connection it opened; Close on a closed connection
                // does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so Escape reaches this handler even while the viewer has
        /// focus.
        /// </summary>
        private void RECEIPTVOUCHERREPORTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void RECEIPTVOUCHERREPORTFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Clean up the report viewer
                if (crystalReportViewer1 != null)
                {
                    // Detaches the document from the viewer before the document is disposed below.
                    crystalReportViewer1.ReportSource = null;
                }

                // Close and dispose the report document
                if (rd != null)
                {
                    rd.Close();
                    rd.Dispose();
                    // Cleared so a second pass through this handler skips the disposal.
                    rd = null;
                }
                
                // Force garbage collection to release file locks
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // Errors are only reported; e.Cancel is left unset, so the form still closes.
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }
    }
}
