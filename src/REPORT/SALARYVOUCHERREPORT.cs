/*
 * Shows either a salary voucher or a salary slip for one employee and month in a Crystal Reports
 * viewer. The caller passes the selection through DATA before the form loads. Load then reads the
 * header text and branches on saltype. SV sums the month's salary payments, SS reads the
 * employee's salary-slip breakdown, and any other value loads the voucher report with parameters
 * only. Errors go to a message box and the connection is closed in every case. Closing detaches
 * and disposes the report document.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class SALARYVOUCHERREPORT : Form
    {
        SqlConnection con = new System.Data.SqlClient.SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        SqlConnection mcon;
        DataTable dt;
        DataSet ds;
        CrystalDecisions.CrystalReports.Engine.ReportDocument rd;
        string bheader = "", bfooter = "", otherinfo = "", imagepath = "";
        bool printimage;
        string frmdt, empname, empdesg, getmonthnum, month, year, header, session, subfirm, firm, sno, saltype, empcode, empsalary;
        public SALARYVOUCHERREPORT()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Copies the selection into fields for Load. The TextBox and ComboBox values are read at
        /// call time, so later edits to those controls do not reach the report. The year comes from
        /// cmbssn's text, while session and firm come from ssn and fm.
        /// </summary>
        public void DATA(String fdt, String party, TextBox pcode, String desg, String monnum, ComboBox cmbmonth, ComboBox cmbssn, TextBox txtSalAmount, String type, String ssn, String fm)
        {
            frmdt = fdt;
            empname = party;
            empcode = pcode.Text.Trim();
            empdesg = desg;
            // Pads a one-digit month so both queries get two digits: "3" becomes "03" and "11"
            // stays as it is; an empty string also stays empty.
            if (monnum.Length == 1)
            {
                getmonthnum = "0" + monnum;
            }
            else
            {
                getmonthnum = monnum;
            }
            month = cmbmonth.Text.Trim();
            year = cmbssn.Text.Trim();
            // A blank salary box becomes "0.00", so EMPSALARY is never empty; the SV path later
            // replaces this value with the summed amount.
            empsalary = !string.IsNullOrEmpty(txtSalAmount.Text.Trim()) ? txtSalAmount.Text.Trim() : "0.00";
            saltype = type;
            session = ssn;
            firm = fm;
        }

        private void SALARYVOUCHERREPORT_Load(object sender, EventArgs e)
        {
            try
            {
                //DEVELOPER DETAIL
                sno = "Developed by TELRONO - +00-5550100000";
                //OWNER DETAIL
                header = "LEDGER OF " + empname + "(" + empcode + ")";
                //GET HEADER AND FOOTER
                string getHF = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(getHF, con);
                // The header row is looked up with firm as the SUBFIRM key.
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", firm);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_HEADERFOOTER");
                if (ds.Tables["TELRONO_HEADERFOOTER"].Rows.Count > 0)
                {
                    bheader = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLHEADER"].ToString();
                    bfooter = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLFOOTER"].ToString();
                    otherinfo = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["OTHERINFO"].ToString();
                    imagepath = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["IMAGEPATH"].ToString();
                    printimage = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"] != DBNull.Value && Convert.ToBoolean(ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"]);
                }
                else
                {
                    bheader = "";
                    bfooter = "";
                    imagepath = @"C:\TMSOFTWAREREPORTS\LOGO.jpg";
                    printimage = false;
                }
                //GET HEADER AND FOOTER
                if (saltype.Equals("SV"))
                {
                    //VOUCHER
                    string getdata = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2), TH_AMOUNT),0)),0)  as SALARY from TELRONO_TRIPHISTORY where datePart(mm,TH_Date)=@TH_Month and datePart(yyyy,TH_Date)=@TH_Year and TH_BillToId=@TH_BillToId and (TH_TripType=@TH_FTripType or TH_TripType=@TH_STripType) and TH_Type=@TH_Type and Firm=@Firm";
                    // datePart returns integers, so SQL Server converts "03" and the year text to
                    // int for the comparison. Both spellings of the trip type are accepted, and
                    // firm is the only owner filter; session and sub-firm do not filter the rows.
                    da = new SqlDataAdapter(getdata, con);
                    da.SelectCommand.Parameters.AddWithValue("@TH_Month", getmonthnum);
                    da.SelectCommand.Parameters.AddWithValue("@TH_Year", year);
                    da.SelectCommand.Parameters.AddWithValue("@TH_BillToId", empcode);
                    da.SelectCommand.Parameters.AddWithValue("@TH_FTripType", "Salary");
                    da.SelectCommand.Parameters.AddWithValue("@TH_STripType", "SALARY");
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "PAYMENT");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // An aggregate without GROUP BY always returns exactly one row, and ISNULL
                    // turns no matches into 0, so this branch always runs. For example, payments
                    // of 1500.00 and 2500.50 give SALARY 4000.50, and no payments give 0.00.
                    if (dt.Rows.Count > 0)
                    {
                        //PASS DATATABLE
                        empsalary = dt.Rows[0]["SALARY"].ToString();
                        rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        rd.Load(@"C:\TMSOFTWAREREPORTS\SALARYVOUCHERREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("SNO", sno);
                        rd.SetParameterValue("EMPCODE", empcode);
                        rd.SetParameterValue("EMPNAME", empname);
                        rd.SetParameterValue("EMPDESIG", empdesg);
                        rd.SetParameterValue("EMPSALARY", empsalary);
                        rd.SetParameterValue("DATE", frmdt);
                        rd.SetParameterValue("MONTH", month);
                        rd.SetParameterValue("YEAR", year);
                        rd.SetParameterValue("SESSION", session);
                        rd.SetParameterValue("REPORTHEADER", bheader);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else if (saltype.Equals("SS"))
                {
                    //SALARY SLIP
                    string getdata = "select TELRONO_EMPSS.SalEmp_Desg,TELRONO_EMPSS.SalEmp_BS,TELRONO_EMPSS.SalEmp_DA ,TELRONO_EMPSS.SalEmp_HRA ,TELRONO_EMPSS.SalEmp_CA ,TELRONO_EMPSS.SalEmp_MA ,TELRONO_EMPSS.SalEmp_SA ,TELRONO_EMPSS.SalEmp_ProTax ,TELRONO_EMPSS.SalEmp_TDS ,TELRONO_EMPSS.SalEmp_EPF from TELRONO_EMPSS where TELRONO_EMPSS.SalEmp_Id=@SalEmp_Id and TELRONO_EMPSS.Sal_MonthDigit=@Sal_MonthDigit and TELRONO_EMPSS.Sal_Year=@Sal_Year";
                    // Slip rows are matched only by employee id and by the padded month and the
                    // year strings; no firm or session filter applies. When no row matches, no
                    // report is shown and no message appears.
                    da = new SqlDataAdapter(getdata, con);
                    da.SelectCommand.Parameters.AddWithValue("@SalEmp_Id", empcode);
                    da.SelectCommand.Parameters.AddWithValue("@Sal_MonthDigit", getmonthnum);
                    da.SelectCommand.Parameters.AddWithValue("@Sal_Year", year);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        //PASS DATATABLE
                        rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        rd.Load(@"C:\TMSOFTWAREREPORTS\SALARYSLIPREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("SNO", sno);
                        rd.SetParameterValue("EMPCODE", empcode);
                        rd.SetParameterValue("EMPNAME", empname);
                        rd.SetParameterValue("EMPDESIG", empdesg);
                        // On this path EMPSALARY keeps the value from DATA, not a computed sum.
                        rd.SetParameterValue("EMPSALARY", empsalary);
                        rd.SetParameterValue("DATE", frmdt);
                        rd.SetParameterValue("MONTH", month);
                        rd.SetParameterValue("YEAR", year);
                        rd.SetParameterValue("SESSION", session);
                        rd.SetParameterValue("REPORTHEADER", bheader);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else
                {
                    // Any saltype other than SV or SS loads the voucher report without a data
                    // source, so only the parameters fill it.
                    rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    rd.Load(@"C:\TMSOFTWAREREPORTS\SALARYVOUCHERREPORT.rpt");
                    rd.SetParameterValue("FIRM", firm);
                    rd.SetParameterValue("HEADER", header);
                    rd.SetParameterValue("SNO", sno);
                    rd.SetParameterValue("EMPCODE", empcode);
                    rd.SetParameterValue("EMPNAME", empname);
                    rd.SetParameterValue("EMPDESIG", empdesg);
                    rd.SetParameterValue("EMPSALARY", empsalary);
                    rd.SetParameterValue("DATE", frmdt);
                    rd.SetParameterValue("MONTH", month);
                    rd.SetParameterValue("YEAR", year);
                    rd.SetParameterValue("SESSION", session);
                    rd.SetParameterValue("REPORTHEADER", bheader);
                    crystalReportViewer1.ReportSource = rd;
                }
            }
            catch (SqlException SQLE)
            {
                MessageBox.Show(SQLE.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void SALARYVOUCHERREPORT_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Detaches the viewer before closing and disposing rd, so the viewer never points at a
        /// disposed document. Setting rd to null makes a repeated call skip the release. The forced
        /// collection then waits for pending finalizers. A failure is only reported, so the form
        /// still closes.
        /// </summary>
        private void SALARYVOUCHERREPORT_FormClosing(object sender, FormClosingEventArgs e)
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
