/*
 * Shows the rows of one saved salary sheet in a read-only grid under a one-line header. The caller
 * passes the reference, month, year, session and firm through SALYM before showing the form. The
 * Load handler then builds the header from those fields and fills the grid with the sheet's rows,
 * matched on reference, session and firm and listed in EmpSalId order. Month and year appear only
 * in the header and do not filter the query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    /// <summary>
    /// Print view of one saved salary sheet: EMPLOYEESALARYENTRYFORMTWO hands over its reference
    /// box, month and year boxes, session and firm through SALYM; the sheet's rows are listed.
    /// </summary>
    public class EMPLOYEESALARYSHEETFORM : Form
    {
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataTable dt;
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Only SALYM sets these fields, and they stay null until it runs, so SALYM must be called
        /// before the form loads.
        /// </summary>
        private string salref, month, year, session, firm;
        private Label lblHEADER = new Label();
        private DataGridView dgvSALARYSHEET = new DataGridView();

        public EMPLOYEESALARYSHEETFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "EMPLOYEESALARYSHEETFORM";
            this.ClientSize = new Size(900, 500);
            lblHEADER.Dock = DockStyle.Top;
            lblHEADER.Height = 24;
            dgvSALARYSHEET.Dock = DockStyle.Fill;
            dgvSALARYSHEET.ReadOnly = true;
            dgvSALARYSHEET.AllowUserToAddRows = false;
            dgvSALARYSHEET.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // The grid is added before the label so that the Top-docked label is laid out first
            // and the Fill grid takes the space below it.
            this.Controls.Add(dgvSALARYSHEET);
            this.Controls.Add(lblHEADER);
            this.Load += new EventHandler(this.EMPLOYEESALARYSHEETFORM_Load);
        }

        public void SALYM(TextBox salreference, ComboBox month, ComboBox year, string ssn, string fm)
        {
            // Only the reference is trimmed; month and year are copied exactly as the boxes show
            // them.
            salref = salreference.Text.Trim();
            this.month = month.Text;
            this.year = year.Text;
            session = ssn;
            firm = fm;
        }

        private void EMPLOYEESALARYSHEETFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // With firm F1 and reference R7, the header reads "F1 - SALARY SHEET R7 : "
                // followed by the month, a space and the year.
                lblHEADER.Text = firm + " - SALARY SHEET " + salref + " : " + month + " " + year;
                string str = "select EmpId,EmpName,DaysMonth,PayableDays,FoodingPayableDays,EmpActualSal,EmpBasicSal,EmpGrossSal,FoodingPerDay,EmpFoodingAmt,EmpAdvance,EmpNetSalary,EmpSalRemark from TELRONO_EMPSALARYSHEET where EmpSalReference=@EmpSalReference and Session=@Session and Firm=@Firm Order by EmpSalId";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@EmpSalReference", salref);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                // Fill opens the closed connection and closes it again. Only a SqlException is
                // caught and shown, and the grid then stays empty.
                da.Fill(dt);
                dgvSALARYSHEET.DataSource = dt;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
