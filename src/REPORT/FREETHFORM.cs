/*
 * Lists every row of the saved free trip-history table in a read-only grid, with the firm name
 * passed through GETDATA as the header. The query has no filter, so the grid shows whatever list
 * was saved last, whatever the firm.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    /// <summary>
    /// Shows the free trip-history rows OTHFREEREPORT has just saved into PCSNP_FREETH (that table
    /// holds only the last saved list), for the firm passed through GETDATA.
    /// </summary>
    public class FREETHFORM : Form
    {
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataTable dt;
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Only GETDATA sets this field, and it must run before the form loads; otherwise the
        /// header is blank.
        /// </summary>
        private string firm;
        private Label lblHEADER = new Label();
        private DataGridView dgvFREETH = new DataGridView();

        public FREETHFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "FREETHFORM";
            this.ClientSize = new Size(900, 500);
            lblHEADER.Dock = DockStyle.Top;
            lblHEADER.Height = 24;
            dgvFREETH.Dock = DockStyle.Fill;
            dgvFREETH.ReadOnly = true;
            dgvFREETH.AllowUserToAddRows = false;
            dgvFREETH.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // The grid is added before the label so that the Top-docked label is laid out first
            // and the grid fills the rest.
            this.Controls.Add(dgvFREETH);
            this.Controls.Add(lblHEADER);
            this.Load += new EventHandler(this.FREETHFORM_Load);
        }

        public void GETDATA(string fm)
        {
            firm = fm;
        }

        private void FREETHFORM_Load(object sender, EventArgs e)
        {
            try
            {
                lblHEADER.Text = firm;
                // No ORDER BY is given, so rows arrive in whatever order the server returns them.
                da = new SqlDataAdapter("select TH_Date,TH_VehicleNo,TH_VehicleType,TH_FParty,TH_TParty,TH_FLocation,TH_TLocation,TH_TDAYTRIP,TH_TripRate from PCSNP_FREETH", con);
                dt = new DataTable();
                da.Fill(dt);
                dgvFREETH.DataSource = dt;
            }
            catch (SqlException ex)
            {
                // Only a SqlException is shown here, and the grid then stays empty.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
