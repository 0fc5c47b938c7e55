/*
 * Shows, in a read-only grid, the TELRONO_SETTBILLMASTER rows whose form is "DB SETTLEMENT" for
 * one ledger id within a session, sub-firm and firm, oldest date first. PVDATA captures the id and
 * filters from the caller's controls, and Load runs the query with them, so PVDATA has to be
 * called before the form is shown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Day book receipt/payment history of the ledger whose id is in DAYBOOKMANAGEMENT's id box:
    /// the settlement rows DAYBOOKMANAGEMENT writes for that ledger.
    /// </summary>
    public class RECEIPTPAYMENTHISTORY : Form
    {
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataTable dt;
        private DataLAccess dlac = new DataLAccess();
        private string partyid, session, subfirm, firm;
        private Label lblHEADER = new Label();
        private DataGridView dgvHISTORY = new DataGridView();

        public RECEIPTPAYMENTHISTORY(DAYBOOKMANAGEMENT owner)
        {
            INIT();
        }


        private void INIT()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "RECEIPTPAYMENTHISTORY";
            this.ClientSize = new Size(900, 500);
            lblHEADER.Dock = DockStyle.Top;
            lblHEADER.Height = 24;
            dgvHISTORY.Dock = DockStyle.Fill;
            dgvHISTORY.ReadOnly = true;
            dgvHISTORY.AllowUserToAddRows = false;
            dgvHISTORY.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // Added before the label so the label docks first and takes the top strip, leaving the
            // grid the remaining area.
            this.Controls.Add(dgvHISTORY);
            this.Controls.Add(lblHEADER);
            this.Load += new EventHandler(this.RECEIPTPAYMENTHISTORY_Load);
        }

        public void PVDATA(TextBox txtid, string ssn, ComboBox sbfm, string fm)
        {
            // Copied at call time; later changes to the id box are not seen by the query.
            partyid = txtid.Text.Trim();
            session = ssn;
            subfirm = sbfm.Text.Trim();
            firm = fm;
        }

        private void RECEIPTPAYMENTHISTORY_Load(object sender, EventArgs e)
        {
            try
            {
                // The header is fixed text plus the id, unlike the other history screens, which
                // take a caption argument.
                lblHEADER.Text = "DAYBOOK HISTORY : " + partyid;
                string str = "select SETTBILLPREFIX,SETTBILLNO,SETTBILLDATE,SETTDBTYPE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTBANKNAME,SETTREMARK,SETTBILLSTATUS from TELRONO_SETTBILLMASTER where SETTFORM=@SETTFORM and SETTBILLPVID=@SETTBILLPVID and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM order by SETTBILLDATE";
                da = new SqlDataAdapter(str, con);
                // Selects only day book settlement rows; the same table also holds "BILL" and "AR
                // SETTLEMENT" rows.
                da.SelectCommand.Parameters.AddWithValue("@SETTFORM", "DB SETTLEMENT");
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
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closing is harmless when Fill has already closed the connection, and it also
                // covers the failure path.
                con.Close();
            }
        }
    }
}
