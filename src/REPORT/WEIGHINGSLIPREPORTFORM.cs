/*
 * Loads one row from PCSNP_WEIGHINGSLIP and shows it in a Crystal Reports viewer that fills the
 * form. A caller creates the form, passes the weighbridge name and RST number through DATA, and
 * then shows it. The Load handler runs the parameterised query, binds the rows to the report file
 * and sets three report parameters from an ini file. Closing the form closes and disposes the
 * report document.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    /// <summary>
    /// Shows one completed weighing slip, chosen in FINDWEIGHINGSLIPFORM by weighbridge name and
    /// RST number, with the slip report FINDWEIGHINGSLIPFORM prints.
    /// </summary>
    public class WEIGHINGSLIPREPORTFORM : Form
    {
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataTable dt;
        private ReportDocument rd;
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Both stay null until DATA runs, and the Load handler reads them, so DATA has to be
        /// called before the form is shown.
        /// </summary>
        private string wbname, rstno;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();

        public WEIGHINGSLIPREPORTFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "WEIGHINGSLIPREPORTFORM";
            this.WindowState = FormWindowState.Maximized;
            crystalReportViewer1.Dock = DockStyle.Fill;
            this.Controls.Add(crystalReportViewer1);
            this.Load += new EventHandler(this.WEIGHINGSLIPREPORTFORM_Load);
            this.FormClosing += new FormClosingEventHandler(this.WEIGHINGSLIPREPORTFORM_FormClosing);
        }

        public void DATA(string passwbname, string passrstno)
        {
            wbname = passwbname;
            rstno = passrstno;
        }

        private void WEIGHINGSLIPREPORTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                string strwsprint = "select WeighBridge_Name,Address,ChallanNo,RSTNo,VehicleNo,Customer,Material,Commodity,Source,GrossWt,TareWt,NetWt,NetWtWord,WSDate,WSTime,Uid from PCSNP_WEIGHINGSLIP where WeighBridge_Name=@WeighBridge_Name and RSTNo=@RSTNo and WSStatus=@WSStatus";
                da = new SqlDataAdapter(strwsprint, con);
                da.SelectCommand.Parameters.AddWithValue("@WeighBridge_Name", wbname);
                da.SelectCommand.Parameters.AddWithValue("@RSTNo", rstno);
                // Only rows whose WSStatus is "C" are returned. A slip with any other status gives
                // an empty table, and that empty table is what gets bound to the report.
                da.SelectCommand.Parameters.AddWithValue("@WSStatus", "C");
                dt = new DataTable();
                // Fill opens the closed connection itself and closes it again when done, so the
                // Close in the finally block finds it already closed.
                da.Fill(dt);
                rd = new ReportDocument();
                rd.Load(@"C:\TMSOFTWAREREPORTS\WEIGHINGSLIPREPORT.rpt");
                rd.SetDataSource(dt);
                CLASS.IniFile myIni = new CLASS.IniFile("C:\\TMSOFTWAREREPORTS\\SETTING.ini");
                rd.SetParameterValue("SIGNPRINT", myIni.IniReadValue("SP", "PRNTWSLIPSIGN"));
                // Convert.ToInt32 throws on an empty or non-numeric ini value. The general catch
                // shows the message, and because ReportSource is assigned last, the viewer is left
                // with no report.
                rd.SetParameterValue("WSCAONE", Convert.ToInt32(myIni.IniReadValue("SP", "WSCA1")));
                rd.SetParameterValue("WSCATWO", Convert.ToInt32(myIni.IniReadValue("SP", "WSCA2")));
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
                con.Close();
            }
        }

        /// <summary>
        /// rd is still null if Load failed before the report object was created, which is why it is
        /// checked before Close and Dispose.
        /// </summary>
        private void WEIGHINGSLIPREPORTFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (rd != null)
            {
                rd.Close();
                rd.Dispose();
            }
        }
    }
}
