/*
 * Lets the user pick one trip from a list and copies its vehicle and provider details into boxes
 * owned by the calling inward trip form. The caller must pass its boxes, dates and session values
 * through VEHICLECTBDATA before the form is shown, because the Load handler reads them to build
 * the query. The grid is filled once on load from the query's own columns. Choosing a row by
 * double-click or Enter writes four values back and closes the picker.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Picker opened from TRIPHISTORYINWARD with its vehicle and vehicle provider boxes: lists the
    /// completed outward trips of the session and firm between the two dates (only that vehicle's
    /// when its number is filled) and, on a double-click or Enter, fills the vehicle number and
    /// type and vehicle provider id and name (the id brings the party's taxes), and closes.
    /// </summary>
    public class OUTWARDTRIPHISTORYCONVERTTOINWARD : Form
    {
        /// <summary>
        /// The caller is kept so CHOOSE can set its public cmbVEHICLETYPE directly.
        /// </summary>
        private TRIPHISTORYINWARD tRIPHISTORYINWARD;
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataTable dt;
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// These are the caller's own text boxes, not copies, so writing their Text in CHOOSE
        /// changes the inward form at once.
        /// </summary>
        private TextBox txtVEHICLENO, txtVEHPROID, txtVEHPRONAME;
        private string fromdate, todate, ctbtype, passtype, session, subfirm, organization;
        /// <summary>
        /// The grid is built in code, with columns generated from the query, so cells are found by
        /// the query's column names.
        /// </summary>
        private DataGridView dgvTRIP = new DataGridView();

        public OUTWARDTRIPHISTORYCONVERTTOINWARD(TRIPHISTORYINWARD tRIPHISTORYINWARD)
        {
            this.tRIPHISTORYINWARD = tRIPHISTORYINWARD;
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "OUTWARDTRIPHISTORYCONVERTTOINWARD";
            this.ClientSize = new Size(900, 450);
            dgvTRIP.Dock = DockStyle.Fill;
            dgvTRIP.ReadOnly = true;
            dgvTRIP.AllowUserToAddRows = false;
            dgvTRIP.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvTRIP.MultiSelect = false;
            dgvTRIP.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvTRIP.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvTRIP_CellDoubleClick);
            dgvTRIP.KeyDown += new KeyEventHandler(this.dgvTRIP_KeyDown);
            this.Controls.Add(dgvTRIP);
            this.Load += new EventHandler(this.OUTWARDTRIPHISTORYCONVERTTOINWARD_Load);
        }

        /// <summary>
        /// Only stores references and values; nothing is queried until Load. The subfirm is taken
        /// as the combo's trimmed text at this moment, so a later change in that combo does not
        /// reach the query.
        /// </summary>
        public void VEHICLECTBDATA(TextBox vehicleno, TextBox vehproid, TextBox vehproname, string fdt, string tdt, string ctbtype, string passtype, string ssn, ComboBox sbfm, string fm)
        {
            txtVEHICLENO = vehicleno;
            txtVEHPROID = vehproid;
            txtVEHPRONAME = vehproname;
            fromdate = fdt;
            todate = tdt;
            this.ctbtype = ctbtype;
            this.passtype = passtype;
            session = ssn;
            subfirm = sbfm.Text.Trim();
            organization = fm;
        }

        private void OUTWARDTRIPHISTORYCONVERTTOINWARD_Load(object sender, EventArgs e)
        {
            try
            {
                // The vehicle test passes every row when the vehicle box is empty, since
                // @TH_VehicleNo='' is then true; with a number filled, only that vehicle's trips
                // remain. BETWEEN includes both end dates.
                string query = "select TH_ID,TH_No,TH_Date,TH_VehicleNo,TH_VehicleType,TH_VehicleProviderId,TH_VehicleProviderName,TH_FPartyName,TH_TPartyName,TH_TMaterial from PCSNP_TRIPHISTORY where TH_Date between @FromDate and @ToDate and TH_Type=@TH_Type and TH_THStatus=@TH_THStatus and (@TH_VehicleNo='' or TH_VehicleNo=@TH_VehicleNo) and Session=@Session and SubFirm=@SubFirm and Firm=@Firm order by TH_Date";
                da = new SqlDataAdapter(query, con);
                // The dates arrive as strings and are parsed here. Text that does not parse raises
                // FormatException, which is shown and leaves the grid empty.
                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Outward TH");
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);
                // Binding a DataTable makes the grid generate one column per selected field, named
                // after that field.
                dgvTRIP.DataSource = dt;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (FormatException ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void CHOOSE(int rowindex)
        {
            // Guards against header clicks (row -1) and any index past the last row.
            if (rowindex < 0 || rowindex >= dgvTRIP.Rows.Count)
                return;
            DataGridViewRow row = dgvTRIP.Rows[rowindex];
            txtVEHICLENO.Text = row.Cells["TH_VehicleNo"].FormattedValue.ToString();
            tRIPHISTORYINWARD.cmbVEHICLETYPE.Text = row.Cells["TH_VehicleType"].FormattedValue.ToString();
            txtVEHPROID.Text = row.Cells["TH_VehicleProviderId"].FormattedValue.ToString();
            txtVEHPRONAME.Text = row.Cells["TH_VehicleProviderName"].FormattedValue.ToString();
            // Closing right after the copy allows one choice per opening.
            this.Close();
        }

        private void dgvTRIP_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            CHOOSE(e.RowIndex);
        }

        private void dgvTRIP_KeyDown(object sender, KeyEventArgs e)
        {
            // CurrentRow is null when the grid has no rows, so Enter on an empty list does
            // nothing.
            if (e.KeyCode == Keys.Return && dgvTRIP.CurrentRow != null)
            {
                e.SuppressKeyPress = true;
                CHOOSE(dgvTRIP.CurrentRow.Index);
            }
        }
    }
}
