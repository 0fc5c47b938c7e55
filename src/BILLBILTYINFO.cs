/*
 * Shows, in a read-only grid, the PCSNP_TRIPHISTORY rows of type 'Bilty' with one number for a
 * given session, sub-firm and firm. The caller hands these over through BILTYINFODATA, which must
 * come before the form loads because Load builds both the header and the query from them. Load
 * fills a new table and binds it, showing any SqlException in a message box and closing the
 * connection afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Opened from a consignment-number cell of BILTYTOBILLTWO's bill grid: shows the stored bilty
    /// rows of that number for the session and firm.
    /// </summary>
    public class BILLBILTYINFO : Form
    {
        private BILTYTOBILLTWO bILTYTOBILLTWO;
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataTable dt;
        private DataLAccess dlac = new DataLAccess();
        private string helptext, biltyno, cellvalue, session, subfirm, organization;
        private Label lblHEADER = new Label();
        private DataGridView dgvBILTYINFO = new DataGridView();

        public BILLBILTYINFO(BILTYTOBILLTWO bILTYTOBILLTWO)
        {
            this.bILTYTOBILLTWO = bILTYTOBILLTWO;
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "BILLBILTYINFO";
            this.ClientSize = new Size(900, 300);
            lblHEADER.Dock = DockStyle.Top;
            lblHEADER.Height = 24;
            dgvBILTYINFO.Dock = DockStyle.Fill;
            dgvBILTYINFO.ReadOnly = true;
            dgvBILTYINFO.AllowUserToAddRows = false;
            dgvBILTYINFO.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // The grid is added before the header so the top-docked label is laid out first and
            // the filling grid takes only the space left below it.
            this.Controls.Add(dgvBILTYINFO);
            this.Controls.Add(lblHEADER);
            this.Load += new EventHandler(this.BILLBILTYINFO_Load);
        }

        /// <summary>
        /// Stores what Load needs; the sub-firm is the combo's trimmed text at this moment, so a
        /// later change to that combo does not reach this form.
        /// </summary>
        public void BILTYINFODATA(string helptext, string biltyno, string cellvalue, string ssn, ComboBox sbfm, string fm)
        {
            this.helptext = helptext;
            this.biltyno = biltyno;
            this.cellvalue = cellvalue;
            session = ssn;
            subfirm = sbfm.Text.Trim();
            organization = fm;
        }

        private void BILLBILTYINFO_Load(object sender, EventArgs e)
        {
            try
            {
                // For helptext "BILTY NO" and number 15 the header reads "BILTY NO : 15".
                lblHEADER.Text = helptext + " : " + biltyno;
                string query = "select TH_No,TH_Date,TH_VehicleNo,TH_FPartyId,TH_FPartyName,TH_TPartyId,TH_TPartyName,TH_TMaterial,TH_GrossWeight,TH_TareWeight,TH_NetWeight,TH_CTB from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", biltyno);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Bilty");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                // A number with no matching row leaves the grid showing its columns and no rows.
                da.Fill(dt);
                dgvBILTYINFO.DataSource = dt;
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
