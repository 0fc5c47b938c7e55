/*
 * Shows, in a read-only grid, the TELRONO_SETTBILLMASTER rows whose form is "BILL" for one party,
 * session, sub-firm and firm, oldest settlement date first. The caller builds the form, calls
 * PVDATA to capture the caption, party id and filters, then shows it. The Load handler queries
 * with those captured values and binds the result, so PVDATA must run before Show or every filter
 * stays null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Bill settlement history of the bill-to party whose id is in BILTYTOBILLTWO's bill-to box:
    /// the "BILL" settlement rows BILTYTOBILLTWO writes for that party.
    /// </summary>
    public class PVBILLHISTORY : Form
    {
        /// <summary>
        /// Built from the connection string dlac supplies; SqlDataAdapter.Fill opens and closes it
        /// around the query.
        /// </summary>
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataTable dt;
        private DataLAccess dlac = new DataLAccess();
        private string helptext, partyid, session, subfirm, firm;
        private Label lblHEADER = new Label();
        private DataGridView dgvHISTORY = new DataGridView();

        public PVBILLHISTORY(BILTYTOBILLTWO owner)
        {
            INIT();
        }


        private void INIT()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "PVBILLHISTORY";
            this.ClientSize = new Size(900, 500);
            lblHEADER.Dock = DockStyle.Top;
            lblHEADER.Height = 24;
            dgvHISTORY.Dock = DockStyle.Fill;
            dgvHISTORY.ReadOnly = true;
            dgvHISTORY.AllowUserToAddRows = false;
            dgvHISTORY.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.Controls.Add(dgvHISTORY);
            // The grid is added before the label because docking runs from the last-added control:
            // the label takes its 24-pixel strip at the top and the grid fills the rest.
            this.Controls.Add(lblHEADER);
            this.Load += new EventHandler(this.PVBILLHISTORY_Load);
        }

        public void PVDATA(string hlptxt, TextBox txtid, ComboBox cmbbillformat, int weightdecimal, string ssn, ComboBox sbfm, string fm)
        {
            helptext = hlptxt;
            // Values are copied out of the controls now, so edits to the caller's boxes after this
            // call do not change the query.
            partyid = txtid.Text.Trim();
            session = ssn;
            subfirm = sbfm.Text.Trim();
            firm = fm;
        }

        private void PVBILLHISTORY_Load(object sender, EventArgs e)
        {
            try
            {
                lblHEADER.Text = helptext + " : " + partyid;
                string str = "select SETTBILLPREFIX,SETTBILLNO,SETTBILLDATE,SETTDBTYPE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKNAME,SETTREMARK,SETTBILLSTATUS from TELRONO_SETTBILLMASTER where SETTFORM=@SETTFORM and SETTBILLPVID=@SETTBILLPVID and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM order by SETTBILLDATE";
                da = new SqlDataAdapter(str, con);
                // The fixed "BILL" form value keeps this list apart from the "AR SETTLEMENT" and
                // "DB SETTLEMENT" rows that the other history screens read from the same table.
                da.SelectCommand.Parameters.AddWithValue("@SETTFORM", "BILL");
                da.SelectCommand.Parameters.AddWithValue("@SETTBILLPVID", partyid);
                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@FIRM", firm);
                dt = new DataTable();
                da.Fill(dt);
                dgvHISTORY.DataSource = dt;
            }
            catch (SqlException ex)
            {
                // Only SQL errors are reported here; any other exception leaves the handler.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
