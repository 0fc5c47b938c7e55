/*
 * Shows a list of credit notes for a date range in a Crystal Reports viewer. DATA must be called
 * before the form is shown, because the Load handler reads the dates, status choice, session,
 * sub-firm and firm that it stores. On load, the handler runs one of two queries depending on
 * whether the status is ALL. It orders the rows by the text part and then the numeric part of the
 * note number, and binds them with a heading and firm names to a report file at a fixed path on
 * the C: drive. Escape asks for confirmation before closing, and closing detaches and disposes the
 * report document.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Mail;
namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class CREDITNOTEREPORTFORM : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the helper's connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        SqlDataAdapter da;
        DataTable dt;
        ReportDocument rd;

        /// <summary>
        /// CreateConnection must run first so that dlac.SqlCon holds the connection string copied
        /// into this form's own connection.
        /// </summary>
        public CREDITNOTEREPORTFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Dates are kept as text and parsed only when the query parameters are added.
        /// </summary>
        string frmdate, todate, status, session, subfirm, firm;
        string sno, header;
        /// <summary>
        /// Never changed, so RPHeader is always passed as an empty string.
        /// </summary>
        string rpheader = "";
        /// <summary>
        /// Stores the caller's values for the Load handler, so it must be called before Show. The
        /// sub-firm text is trimmed so that trailing spaces in the combo box do not break the
        /// SubFirm match. The status text is kept as given and must read exactly ALL or COMPLETED,
        /// case included, to select those branches.
        /// </summary>
        public void DATA(string fdt, string tdt, ComboBox st, string ssn, ComboBox sbfm, string fm)
        {
            frmdate = fdt;
            todate = tdt;
            status = st.Text;
            session = ssn;
            subfirm = sbfm.Text.Trim();
            firm = fm;
        }
        /// <summary>
        /// If DATA was not called, status is null and status.Equals throws; the general catch shows
        /// the message and the viewer stays empty. Both branches fill dt, build rd only when rows
        /// exist, and otherwise leave the viewer blank.
        /// </summary>
        private void CREDITNOTEREPORTFORM_Load(object sender, EventArgs e)
        {
            try
            {

                sno = "DEVLEOPED BY TELRONO - 9000000000";
                // The heading is built before status is mapped to a code, so it shows the chosen
                // text, for example CREDIT NOTE(COMPLETED) FROM fdt TO tdt, rather than the
                // letter.
                header = "CREDIT NOTE(" + status + ") FROM " + frmdate + " TO " + todate;
                
                // ALL omits the TH_THStatus filter, so notes of every status are returned.
                if (status.Equals("ALL"))
                {
                    // The ORDER BY blanks out TH_Prefix inside TH_No and uses PATINDEX to find the
                    // first digit after it. It sorts first by the text before that digit and then
                    // by the rest as an integer. For prefix CN2/ with CN2/9 and CN2/15, the
                    // blanked values are four spaces followed by 9 or 15, and the first digit is
                    // at position 5. Both rows sort under CN2/, then 9 comes before 15, where a
                    // plain text sort would put 15 first. A remainder that is not all digits fails
                    // the integer conversion and surfaces as a SqlException.
                    string query = "select TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_BillToName,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_DAYTRIP,TELRONO_TRIPHISTORY.TH_CFT,TELRONO_TRIPHISTORY.TH_TOTALCFT,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_ISTDS,TELRONO_TRIPHISTORY.TH_TDSPER,TELRONO_TRIPHISTORY.TH_TDSAMT,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_TDSROUNDOFF,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm from TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FRMDATE and @TODATE and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by LEFT(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix)))),LEN(TELRONO_TRIPHISTORY.TH_No)))";
                    da = new SqlDataAdapter(query, con);
                    // Convert.ToDateTime parses with the current culture, and text it cannot parse
                    // throws a FormatException caught below. BETWEEN includes both ends of the
                    // range.
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "CREDIT NOTE");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        rd = new ReportDocument();
                        // Both branches load the same layout file, and a load failure goes to the
                        // general catch.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\CREDITNOTEREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("RPHeader", rpheader);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SUBFIRM", subfirm);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else
                {
                    // Any status other than COMPLETED becomes D, and COMPLETED becomes C; status
                    // keeps this code afterwards.
                    status = status.Equals("COMPLETED") ? "C" : "D";
                    string query = "select TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_BillToName,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_DAYTRIP,TELRONO_TRIPHISTORY.TH_CFT,TELRONO_TRIPHISTORY.TH_TOTALCFT,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_ISTDS,TELRONO_TRIPHISTORY.TH_TDSPER,TELRONO_TRIPHISTORY.TH_TDSAMT,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_TDSROUNDOFF,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm from TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FRMDATE and @TODATE and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by LEFT(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix)))),LEN(TELRONO_TRIPHISTORY.TH_No)))";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "CREDIT NOTE");
                    // Filters on the one-letter code set just above.
                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", status);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        rd = new ReportDocument();
                        rd.Load(@"C:\TMSOFTWAREREPORTS\CREDITNOTEREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("RPHeader", rpheader);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("SUBFIRM", subfirm);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                
            }
            catch (SqlException exsql)
            {
                MessageBox.Show(exsql.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens and closes a closed connection itself; this close runs on every path,
                // including exceptions.
                con.Close();
            }
        }
        /// <summary>
        /// Escape asks OK or Cancel first, and Cancel keeps the form open. KeyPreview lets the form
        /// see the key even while the viewer has focus.
        /// </summary>
        private void CREDITNOTEREPORTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr;
                dr = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.OK)
                {
                    Close();
                }
            }
        }
        /// <summary>
        /// Clears the viewer's source before closing and disposing rd, so the viewer never holds a
        /// disposed document. rd is null when no rows matched or loading failed. The forced
        /// collection and the wait for finalizers finish off released report objects. A failure
        /// here is only shown and does not stop the form from closing.
        /// </summary>
        private void CREDITNOTEREPORTFORM_FormClosing(object sender, FormClosingEventArgs e)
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

    }
}
