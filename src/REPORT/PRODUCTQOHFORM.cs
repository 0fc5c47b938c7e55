/*
 * Shows a product quantity-on-hand report in a Crystal Reports viewer. The caller passes the
 * product range and organization name through QOHDATA and then shows the form. Load reads those
 * fields and queries the product master, either in full or by name range. It binds the rows and
 * two parameters to a report file loaded from disk and hands the report to the viewer. The report
 * document is kept in a field so the closing handler can detach and dispose it.
 */
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using System.Data.SqlTypes;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class PRODUCTQOHFORM : Form
    {
        SqlConnection con;
        SqlDataAdapter da;
        DataTable dt;
        private ReportDocument rd;
        string fromproduct;
        string toproduct;
        string sno;
        string organization;
        DataLAccess dlac = new DataLAccess();
        string header = "";

        /// <summary>
        /// The connection is only built from the helper's connection string here, not opened; the
        /// adapters in Load open it around each Fill.
        /// </summary>
        public PRODUCTQOHFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the form is shown, because Load reads these fields. Only the combo
        /// boxes' current Text is copied, so later edits to them do not reach this form.
        /// </summary>
        public void QOHDATA(ComboBox frmprdct, ComboBox toprdct, string fm)
        {
            fromproduct = frmprdct.Text;
            toproduct = toprdct.Text;
            organization = fm;
        }

        private void PRODUCTQOHFORM_Load(object sender, EventArgs e)
        {
            try
            {
                sno = "Developed by TELRONO - +91-9000000000";
                // An empty bound on either side drops the filter completely and lists every
                // product, rather than leaving only that side open.
                if (string.IsNullOrEmpty(fromproduct) || string.IsNullOrEmpty(toproduct))
                {
                    var sql = "select TELRONO_PRODUCTMASTER.PRODUCTID,TELRONO_PRODUCTMASTER.PRODUCTNAME,TELRONO_PRODUCTMASTER.SHORTNAME,TELRONO_PRODUCTMASTER.HSN,TELRONO_PRODUCTMASTER.UOM,TELRONO_PRODUCTMASTER.MRP,TELRONO_PRODUCTMASTER.PURRATE,TELRONO_PRODUCTMASTER.PURTAX,TELRONO_PRODUCTMASTER.TAX,TELRONO_PRODUCTMASTER.SALERATE,TELRONO_PRODUCTMASTER.DISCPER,TELRONO_PRODUCTMASTER.OPNBAL, TELRONO_PRODUCTMASTER.QOH,TELRONO_PRODUCTMASTER.TYPE from TELRONO_PRODUCTMASTER";
                    da = new SqlDataAdapter(sql, con);
                    dt = new DataTable();
                    da.Fill(dt);
                    // When no rows match, the viewer is left with no report source and no message
                    // is shown.
                    if (dt.Rows.Count > 0)
                    {
                        rd = new ReportDocument();
                        // FIRM and SNO must exist as parameters in this report file; otherwise
                        // SetParameterValue throws and the general catch shows the error text.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\PRODUCTQOHREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", organization);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }                    
                }
                else
                {
                    // BETWEEN is inclusive and compares names as strings under the column
                    // collation. For example, from "A" to "C" keeps "BOLT" and "C" itself but not
                    // "CAT", which sorts after "C".
                    var sql = "select TELRONO_PRODUCTMASTER.PRODUCTID,TELRONO_PRODUCTMASTER.PRODUCTNAME,TELRONO_PRODUCTMASTER.SHORTNAME,TELRONO_PRODUCTMASTER.HSN,TELRONO_PRODUCTMASTER.UOM,TELRONO_PRODUCTMASTER.MRP,TELRONO_PRODUCTMASTER.PURRATE,TELRONO_PRODUCTMASTER.PURTAX,TELRONO_PRODUCTMASTER.TAX,TELRONO_PRODUCTMASTER.SALERATE,TELRONO_PRODUCTMASTER.DISCPER,TELRONO_PRODUCTMASTER.OPNBAL, TELRONO_PRODUCTMASTER.QOH,TELRONO_PRODUCTMASTER.TYPE from TELRONO_PRODUCTMASTER where TELRONO_PRODUCTMASTER.PRODUCTNAME between @FROMPRODUCT and @TOPRODUCT";
                    da = new SqlDataAdapter(sql, con);
                    da.SelectCommand.Parameters.AddWithValue("@FROMPRODUCT", fromproduct);
                    da.SelectCommand.Parameters.AddWithValue("@TOPRODUCT", toproduct);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        rd = new ReportDocument();
                        rd.Load(@"C:\TMSOFTWAREREPORTS\PRODUCTQOHREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", organization);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill closes the connection itself when it found it closed, and Close on a closed
                // connection does nothing.
                con.Close();
            }
        }

        private void PRODUCTQOHFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void PRODUCTQOHFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clean up the Crystal Report resources
            try
            {
                // The viewer is detached first so it does not keep a document that is about to be
                // closed and disposed.
                if (crystalReportViewer1 != null)
                    crystalReportViewer1.ReportSource = null;
                
                if (rd != null)
                {
                    rd.Close();
                    rd.Dispose();
                    rd = null;
                }
                
                // Forcing a collection and waiting for finalizers lets any unreferenced report
                // engine objects be finalized before the form finishes closing.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }
    }
}
