/*
 * Shows an employee attendance report in a Crystal Reports viewer for a date range, which can be
 * narrowed to a range of employee codes. DATA must be called before the form loads, because the
 * Load handler reads only the fields that DATA sets. Load queries attendance rows joined to the
 * party master and fills a DataTable. It binds that table to a report file chosen by the
 * "Detailed" or "Summary" option and sets the Header and SNO parameters. The ReportDocument in rd
 * is shared with FormClosing, which detaches it from the viewer and releases it.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class ATTENDANCEFORM : Form
    {
        #region FIELDS

        /// <summary>
        /// Built from the connection string of dlac; each Fill opens this connection when it is
        /// closed, and Load closes it again in its finally block.
        /// </summary>
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataTable dt;
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Kept as a field so FormClosing can close and dispose it; it stays null if Load fails
        /// before creating it or if option matches neither branch.
        /// </summary>
        private ReportDocument rd;
        /// <summary>
        /// Date strings are parsed in Load with Convert.ToDateTime under the current culture; an
        /// unparsable value raises FormatException, which the general catch shows as a message.
        /// </summary>
        private string frmdate;
        private string todate;
        private string option;
        /// <summary>
        /// Codes arrive in "code | text" form, and only the part before the last " |" reaches SQL;
        /// for example, "D12 | DRIVER" becomes "D12".
        /// </summary>
        private string frmcode;
        private string tocode;
        private string header;
        /// <summary>
        /// Passed as the SNO report parameter; nothing in this form assigns it, so it stays empty.
        /// </summary>
        private string sno = "";
        #endregion

        /// <summary>
        /// CreateConnection must run before dlac.SqlCon is read, or there is no connection string
        /// to copy.
        /// </summary>
        public ATTENDANCEFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the arguments, with no checks; a later call replaces the earlier values, but
        /// only before Load runs.
        /// </summary>
        public void DATA(string dtfrm, string dtto, string choose, string fcode, string tcode)
        {
            frmdate = dtfrm;
            todate = dtto;
            option = choose;
            frmcode = fcode;
            tocode = tcode;
        }

        /// <summary>
        /// The two option checks are separate ifs, but the strings differ, so at most one branch
        /// runs; any other value leaves the viewer empty with no message.
        /// </summary>
        private void ATTENDANCEFORM_Load(object sender, EventArgs e)
        {
            try
            {
                header = "EMPLOYEE ATTENDANCE FROM " + frmdate + " TO " + todate;


                if (option == "Detailed")
                {
                    // The code filter applies only when both codes are given; if either one is
                    // null or empty, every employee in the date range is reported.
                    if (string.IsNullOrEmpty(frmcode) || string.IsNullOrEmpty(tocode))
                    {
                        // The INNER JOIN drops attendance rows whose Entity_Id has no matching
                        // PartyId, and without ORDER BY the row order is left to the server.
                        string query = " select PCSNP_EMPLOYEEATTENDANCE.Entity_Id, PCSNP_EMPLOYEEATTENDANCE.Entity_Name, PCSNP_EMPLOYEEATTENDANCE.Present, PCSNP_EMPLOYEEATTENDANCE.Absent, PCSNP_EMPLOYEEATTENDANCE.Leave, PCSNP_EMPLOYEEATTENDANCE.Holiday, PCSNP_EMPLOYEEATTENDANCE.Date " +
                                       " from PCSNP_EMPLOYEEATTENDANCE INNER JOIN PCSNP_PARTYMASTER ON PCSNP_EMPLOYEEATTENDANCE.Entity_Id=PCSNP_PARTYMASTER.PartyId where PCSNP_EMPLOYEEATTENDANCE.Date between @FROMDATE and @TODATE";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        dt = new DataTable();
                        da.Fill(dt);
                        rd = new ReportDocument();
                        rd.Load(@"C:\TMSOFTWAREREPORTS\EMPATTDETAILEDREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("Header", header);
                        rd.SetParameterValue("SNO", sno);
                        crptviewerAttendance.ReportSource = rd;
                    }
                    else
                    {
                        // The code range here compares the number in Entity_Id, as the Summary
                        // report does, so "D9" lies between "D1" and "D10".
                        string detailsOptQry = " select  PCSNP_EMPLOYEEATTENDANCE.Entity_Id, PCSNP_EMPLOYEEATTENDANCE.Entity_Name, PCSNP_EMPLOYEEATTENDANCE.Present, PCSNP_EMPLOYEEATTENDANCE.Absent, PCSNP_EMPLOYEEATTENDANCE.Leave, PCSNP_EMPLOYEEATTENDANCE.Holiday, PCSNP_EMPLOYEEATTENDANCE.Date " +
                                              " from PCSNP_EMPLOYEEATTENDANCE INNER JOIN PCSNP_PARTYMASTER ON PCSNP_EMPLOYEEATTENDANCE.Entity_Id=PCSNP_PARTYMASTER.PartyId where PCSNP_EMPLOYEEATTENDANCE.Date between @FROMDATE and @TODATE and " +
                                              " CONVERT(INT,SUBSTRING(PCSNP_EMPLOYEEATTENDANCE.Entity_Id,PATINDEX('%[0-9]%',PCSNP_EMPLOYEEATTENDANCE.Entity_Id),LEN(PCSNP_EMPLOYEEATTENDANCE.Entity_Id))) between " +
                                              " SUBSTRING(@FROMCODE, PATINDEX('%[0-9]%', @FROMCODE), PATINDEX('%[0-9][^0-9]%', @FROMCODE + 't') - PATINDEX('%[0-9]%', @FROMCODE) + 1)" +
                                              " and SUBSTRING(@TOCODE, PATINDEX('%[0-9]%', @TOCODE), PATINDEX('%[0-9][^0-9]%', @TOCODE + 't') - PATINDEX('%[0-9]%', @TOCODE) + 1)";
                        da = new SqlDataAdapter(detailsOptQry, con);
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        // The SQL takes the first run of digits: for "D12", PATINDEX('%[0-9]%')
                        // gives 2, and PATINDEX('%[0-9][^0-9]%', 'D12t') gives 3, so the length is
                        // 3-2+1=2 and the result is "12". The appended 't' ensures a non-digit
                        // follows a trailing digit. Without a "|", a single space is sent.
                        da.SelectCommand.Parameters.AddWithValue("@FROMCODE", (frmcode.Contains("|")) ? frmcode.Substring(0, frmcode.LastIndexOf(" |")) : " ");
                        da.SelectCommand.Parameters.AddWithValue("@TOCODE", (tocode.Contains("|")) ? tocode.Substring(0, tocode.LastIndexOf(" |")) : " ");
                        dt = new DataTable();
                        da.Fill(dt);
                        rd = new ReportDocument();
                        rd.Load(@"C:\TMSOFTWAREREPORTS\EMPATTDETAILEDREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("Header", header);
                        rd.SetParameterValue("SNO", sno);
                        crptviewerAttendance.ReportSource = rd;
                    }
                }
                // Summary uses the same filters as Detailed, but orders the rows and loads a
                // different report file.
                if (option == "Summary")
                {
                    if (string.IsNullOrEmpty(frmcode) || string.IsNullOrEmpty(tocode))
                    {
                        // The sort uses the letters before the first digit, then the digits as an
                        // integer, so "D2" comes before "D10" and "C5" comes before "D1"; a plain
                        // string sort would put "D10" before "D2".
                        string orderByQry = " select PCSNP_EMPLOYEEATTENDANCE.Entity_Id, PCSNP_EMPLOYEEATTENDANCE.Entity_Name, PCSNP_EMPLOYEEATTENDANCE.Present, PCSNP_EMPLOYEEATTENDANCE.Absent, PCSNP_EMPLOYEEATTENDANCE.Leave, PCSNP_EMPLOYEEATTENDANCE.Holiday, PCSNP_EMPLOYEEATTENDANCE.Date " +
                                            " from PCSNP_EMPLOYEEATTENDANCE INNER JOIN PCSNP_PARTYMASTER ON PCSNP_EMPLOYEEATTENDANCE.Entity_Id=PCSNP_PARTYMASTER.PartyId where PCSNP_EMPLOYEEATTENDANCE.Date between @FROMDATE and @TODATE order by " +
                                            " LEFT(PCSNP_EMPLOYEEATTENDANCE.Entity_Id,PATINDEX('%[0-9]%',PCSNP_EMPLOYEEATTENDANCE.Entity_Id)-1), CONVERT(INT,SUBSTRING(PCSNP_EMPLOYEEATTENDANCE.Entity_Id,PATINDEX('%[0-9]%',PCSNP_EMPLOYEEATTENDANCE.Entity_Id),LEN(PCSNP_EMPLOYEEATTENDANCE.Entity_Id)))";
                        da = new SqlDataAdapter(orderByQry, con);
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        dt = new DataTable();
                        da.Fill(dt);
                        rd = new ReportDocument();
                        // Both report files are given the same Header and SNO parameters, so each
                        // file must define both, or SetParameterValue throws.
                        rd.Load(@"C:\TMSOFTWAREREPORTS\EMPATTSUMMARYREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("Header", header);
                        rd.SetParameterValue("SNO", sno);
                        crptviewerAttendance.ReportSource = rd;
                    }
                    else
                    {
                        // Uses the same code-range predicate as the Detailed filtered query,
                        // followed by the prefix-then-number ordering.
                        string orderByQry = "select  PCSNP_EMPLOYEEATTENDANCE.Entity_Id, PCSNP_EMPLOYEEATTENDANCE.Entity_Name, PCSNP_EMPLOYEEATTENDANCE.Present, PCSNP_EMPLOYEEATTENDANCE.Absent, PCSNP_EMPLOYEEATTENDANCE.Leave, PCSNP_EMPLOYEEATTENDANCE.Holiday, PCSNP_EMPLOYEEATTENDANCE.Date " +
                                            "from PCSNP_EMPLOYEEATTENDANCE INNER JOIN PCSNP_PARTYMASTER ON PCSNP_EMPLOYEEATTENDANCE.Entity_Id=PCSNP_PARTYMASTER.PartyId where PCSNP_EMPLOYEEATTENDANCE.Date between @FROMDATE and @TODATE and " +
                                            " CONVERT(INT,SUBSTRING(PCSNP_EMPLOYEEATTENDANCE.Entity_Id,PATINDEX('%[0-9]%',PCSNP_EMPLOYEEATTENDANCE.Entity_Id),LEN(PCSNP_EMPLOYEEATTENDANCE.Entity_Id))) between " +
                                            " SUBSTRING(@FROMCODE, PATINDEX('%[0-9]%', @FROMCODE), PATINDEX('%[0-9][^0-9]%', @FROMCODE + 't') - PATINDEX('%[0-9]%', @FROMCODE) + 1)" +
                                            " and SUBSTRING(@TOCODE, PATINDEX('%[0-9]%', @TOCODE), PATINDEX('%[0-9][^0-9]%', @TOCODE + 't') - PATINDEX('%[0-9]%', @TOCODE) + 1) order by " +
                                            " LEFT(PCSNP_EMPLOYEEATTENDANCE.Entity_Id,PATINDEX('%[0-9]%',PCSNP_EMPLOYEEATTENDANCE.Entity_Id)-1), CONVERT(INT,SUBSTRING(PCSNP_EMPLOYEEATTENDANCE.Entity_Id,PATINDEX('%[0-9]%',PCSNP_EMPLOYEEATTENDANCE.Entity_Id),LEN(PCSNP_EMPLOYEEATTENDANCE.Entity_Id)))";
                        da = new SqlDataAdapter(orderByQry, con);
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@FROMCODE", (frmcode.Contains("|")) ? frmcode.Substring(0, frmcode.LastIndexOf(" |")) : " ");
                        da.SelectCommand.Parameters.AddWithValue("@TOCODE", (tocode.Contains("|")) ? tocode.Substring(0, tocode.LastIndexOf(" |")) : " ");
                        dt = new DataTable();
                        da.Fill(dt);
                        rd = new ReportDocument();
                        rd.Load(@"C:\TMSOFTWAREREPORTS\EMPATTSUMMARYREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("Header", header);
                        rd.SetParameterValue("SNO", sno);
                        crptviewerAttendance.ReportSource = rd;
                    }
                }
            }
            catch (SqlException ex)
            {
                // SqlException is caught before the general handler, but both just show the
                // message; the form stays open with whatever the viewer already holds.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
            finally
            {
                // Runs on success and on failure; closing a connection that Fill has already
                // closed does not throw.
                con.Close();
            }
        }

        /// <summary>
        /// The viewer is detached first so it no longer refers to the document being disposed. rd
        /// is then set to null so a repeated close skips the release. The forced collection and
        /// finalizer wait make the report engine's finalizable objects be released before the
        /// handler returns.
        /// </summary>
        private void ATTENDANCEFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (crptviewerAttendance != null)
                {
                    crptviewerAttendance.ReportSource = null;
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
                // The closing is not cancelled on error, so the form still closes after the
                // message.
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }
    }
}
