/*
 * Lists bilties that can still be added to an outward or inward bill and hands the chosen ones
 * back to the form that opened it. The caller passed to the constructor decides the mode: a
 * non-null bILTYTOINWARDTWO switches both the query in the Load handler and the column mapping in
 * CHOOSE to the inward columns. CTBDATA has to be called before the form is shown, because the
 * Load handler reads the bill-to id box and the session, subfirm and firm that CTBDATA stores.
 * Double-click and Enter both send row indexes into CHOOSE, which writes into the caller's text
 * boxes, calls the caller's PASSCTB once per row and then closes the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Picker opened from BILTYTOBILLTWO with its bill-to, source and destination boxes: lists the
    /// completed bilties of the session and firm not yet converted to a bill (TH_CTB empty or
    /// "N"; only the bill-to party's when its id is filled) and, on a double-click or Enter, fills
    /// the bill-to and source boxes with the bilty's from party, the destination boxes with its to
    /// party, adds the chosen bilties to the bill through the caller's PASSCTB, and closes.
    /// Opened from BILTYTOINWARDTWO it lists the live inward bilties not yet in an inward bill
    /// (TH_CTI empty or "N"; only the bill-to party's when its id is filled), fills the bill-to
    /// boxes with the bilty's bill-to party and hands each chosen one to the inward PASSCTB.
    /// </summary>
    public class BILTYCONVERTTOBILLTWO : Form
    {
        /// <summary>
        /// The constructors set at most one of these two caller references, and every mode decision
        /// tests only bILTYTOINWARDTWO.
        /// </summary>
        private BILTYTOBILLTWO bILTYTOBILLTWO;
        private BILTYTOINWARDTWO bILTYTOINWARDTWO;
        /// <summary>
        /// Built from the connection string DataLAccess exposes after CreateConnection, and used
        /// only by the adapter in the Load handler.
        /// </summary>
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataTable dt;
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Boxes owned by the calling form and handed over through CTBDATA; CHOOSE writes the
        /// chosen bilty's parties straight into them, so the caller sees the change without copying
        /// anything back.
        /// </summary>
        private TextBox txtBILLTOID, txtBILLTONAME, txtSOURCEID, txtSOURCENAME, txtDESTINATIONID, txtDESTINATIONNAME;
        private string statetype, session, subfirm, organization;
        private int alloweddecimalw;
        /// <summary>
        /// Created at field initialisation so the constructor body can configure it before adding
        /// it to the form.
        /// </summary>
        private DataGridView dgvBILTY = new DataGridView();

        public BILTYCONVERTTOBILLTWO(BILTYTOBILLTWO bILTYTOBILLTWO)
        {
            this.bILTYTOBILLTWO = bILTYTOBILLTWO;
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.Text = "BILTYCONVERTTOBILLTWO";
            this.ClientSize = new Size(900, 450);
            dgvBILTY.Dock = DockStyle.Fill;
            dgvBILTY.ReadOnly = true;
            dgvBILTY.AllowUserToAddRows = false;
            dgvBILTY.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Full-row multi-selection lets one Enter press pass several bilties to the caller.
            dgvBILTY.MultiSelect = true;
            dgvBILTY.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvBILTY.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvBILTY_CellDoubleClick);
            dgvBILTY.KeyDown += new KeyEventHandler(this.dgvBILTY_KeyDown);
            this.Controls.Add(dgvBILTY);
            this.Load += new EventHandler(this.BILTYCONVERTTOBILLTWO_Load);
        }

        /// <summary>
        /// The cast selects the outward constructor, since a bare null would match both overloads;
        /// the grid and connection setup is shared and bILTYTOBILLTWO stays null.
        /// </summary>
        public BILTYCONVERTTOBILLTWO(BILTYTOINWARDTWO bILTYTOINWARDTWO) : this((BILTYTOBILLTWO)null)
        {
            this.bILTYTOINWARDTWO = bILTYTOINWARDTWO;
        }

        /// <summary>
        /// Must run before the form loads, since the Load handler reads txtBILLTOID and the stored
        /// session, subfirm and firm. The subfirm is the trimmed combo text taken at this moment,
        /// so later edits to the combo do not change the query.
        /// </summary>
        public void CTBDATA(TextBox billtoid, TextBox billtoname, TextBox sourceid, TextBox sourcename, TextBox destinationid, TextBox destinationname, string statetype, int weightdecimal, string ssn, ComboBox sbfm, string fm)
        {
            txtBILLTOID = billtoid;
            txtBILLTONAME = billtoname;
            txtSOURCEID = sourceid;
            txtSOURCENAME = sourcename;
            txtDESTINATIONID = destinationid;
            txtDESTINATIONNAME = destinationname;
            this.statetype = statetype;
            alloweddecimalw = weightdecimal;
            session = ssn;
            subfirm = sbfm.Text.Trim();
            organization = fm;
        }

        private void BILTYCONVERTTOBILLTWO_Load(object sender, EventArgs e)
        {
            try
            {
                // NULLIF turns an empty flag into NULL, so one test accepts both NULL and '' as
                // not converted. With an empty bill-to id the test @FPartyId='' is true and every
                // party's bilties are listed; with id P01 only rows whose TH_BillToId (inward) or
                // TH_FPartyId (outward) is P01 remain. Both modes require status C and sort by
                // date.
                string query = bILTYTOINWARDTWO != null ? "select TH_ID,TH_No,TH_InwardInvoiceNo,TH_Date,TH_VehicleNo,TH_FPartyId,TH_FPartyName,TH_BillToId,TH_BillToName,TH_TMaterial,TH_LRWeight,TH_RecvdWeight,TH_FreightRate,TH_SlipNo,TH_TripType from PCSNP_TRIPHISTORY where (NULLIF(TH_CTI, '') is null or TH_CTI='N') and TH_Type=@TH_Type and TH_THStatus=@TH_THStatus and (@FPartyId='' or TH_BillToId=@FPartyId) and Session=@Session and SubFirm=@SubFirm and Firm=@Firm order by TH_Date" : "select TH_ID,TH_No,TH_Date,TH_VehicleNo,TH_FPartyId,TH_FPartyName,TH_TPartyId,TH_TPartyName,TH_TMaterial,TH_LRWeight,TH_RecvdWeight,TH_LWPER,TH_BillWeight,TH_BillRate,TH_SlipNo,TH_FuelAmt,TH_DEFAMT,TH_DriverTripAmt,TH_LoadingRate,TH_LoadingAmount,TH_UnLoadingRate,TH_UnLoadingAmount,TH_TripType,TH_HSNSAC,TH_TAXCODE,TH_AdjustFuel,TH_AdjustCash,TH_FromWP,TH_ToWP from PCSNP_TRIPHISTORY where (NULLIF(TH_CTB, '') is null or TH_CTB='N') and TH_Type=@TH_Type and TH_THStatus=@TH_THStatus and (@FPartyId='' or TH_FPartyId=@FPartyId) and Session=@Session and SubFirm=@SubFirm and Firm=@Firm order by TH_Date";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", bILTYTOINWARDTWO != null ? "Inward Bilty" : "Bilty");
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@FPartyId", txtBILLTOID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                // Fill opens the closed connection itself and closes it afterwards; only a
                // SqlException is caught here, so any other failure reaches the caller.
                da.Fill(dt);
                dgvBILTY.DataSource = dt;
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

        /// <summary>
        /// Indexes outside the grid are skipped, for example the -1 a double-click on a column
        /// header reports, yet the form still closes. Each row overwrites the caller's boxes, so
        /// after several rows they hold the parties of the last row processed.
        /// </summary>
        private void CHOOSE(params int[] rowindexes)
        {
            foreach (int rowindex in rowindexes)
            {
                if (rowindex < 0 || rowindex >= dgvBILTY.Rows.Count)
                    continue;
                DataGridViewRow row = dgvBILTY.Rows[rowindex];
                if (bILTYTOINWARDTWO != null)
                {
                    // An inward bilty holds no to party, moisture, bill weight, charges or tax: its
                    // freight is the LR weight at the freight rate.
                    txtBILLTOID.Text = row.Cells["TH_BillToId"].FormattedValue.ToString();
                    txtBILLTONAME.Text = row.Cells["TH_BillToName"].FormattedValue.ToString();
                    // TH_LRWeight goes in twice, also into the slot the outward call fills with
                    // the bill weight. The slots the outward call fills from the to party,
                    // TH_LWPER, the charges, HSN and tax codes get empty strings, and the last
                    // five slots get "False".
                    bILTYTOINWARDTWO.PASSCTB(V(row, "TH_ID"), Convert.ToDateTime(row.Cells["TH_Date"].Value).ToString("dd/MM/yyyy"), V(row, "TH_InwardInvoiceNo"), V(row, "TH_VehicleNo"),
                        V(row, "TH_FPartyId"), V(row, "TH_FPartyName"), "", "", V(row, "TH_TMaterial"),
                        V(row, "TH_LRWeight"), V(row, "TH_RecvdWeight"), "", V(row, "TH_LRWeight"), V(row, "TH_FreightRate"), V(row, "TH_SlipNo"),
                        "", "", "", "", "", "", "", V(row, "TH_TripType"), "", "", "False", "False", "False", "False", "False");
                    continue;
                }
                // Outward: bill-to and source both take the from party, and destination takes the
                // to party.
                txtBILLTOID.Text = row.Cells["TH_FPartyId"].FormattedValue.ToString();
                txtBILLTONAME.Text = row.Cells["TH_FPartyName"].FormattedValue.ToString();
                txtSOURCEID.Text = row.Cells["TH_FPartyId"].FormattedValue.ToString();
                txtSOURCENAME.Text = row.Cells["TH_FPartyName"].FormattedValue.ToString();
                txtDESTINATIONID.Text = row.Cells["TH_TPartyId"].FormattedValue.ToString();
                txtDESTINATIONNAME.Text = row.Cells["TH_TPartyName"].FormattedValue.ToString();
                // TH_FromWP and TH_ToWP are sent as dd/MM/yyyy, or as an empty string when the
                // column is NULL; TH_Date is converted without that check.
                bILTYTOBILLTWO.PASSCTB(V(row, "TH_ID"), Convert.ToDateTime(row.Cells["TH_Date"].Value).ToString("dd/MM/yyyy"), V(row, "TH_No"), V(row, "TH_VehicleNo"),
                    V(row, "TH_FPartyId"), V(row, "TH_FPartyName"), V(row, "TH_TPartyId"), V(row, "TH_TPartyName"), V(row, "TH_TMaterial"),
                    V(row, "TH_LRWeight"), V(row, "TH_RecvdWeight"), V(row, "TH_LWPER"), V(row, "TH_BillWeight"), V(row, "TH_BillRate"), V(row, "TH_SlipNo"),
                    V(row, "TH_FuelAmt"), V(row, "TH_DEFAMT"), V(row, "TH_DriverTripAmt"), V(row, "TH_LoadingRate"), V(row, "TH_LoadingAmount"),
                    V(row, "TH_UnLoadingRate"), V(row, "TH_UnLoadingAmount"), V(row, "TH_TripType"), V(row, "TH_HSNSAC"), V(row, "TH_TAXCODE"),
                    V(row, "TH_AdjustFuel"), V(row, "TH_AdjustCash"), "True", "True", "True",
                    row.Cells["TH_FromWP"].Value == DBNull.Value ? "" : Convert.ToDateTime(row.Cells["TH_FromWP"].Value).ToString("dd/MM/yyyy"),
                    row.Cells["TH_ToWP"].Value == DBNull.Value ? "" : Convert.ToDateTime(row.Cells["TH_ToWP"].Value).ToString("dd/MM/yyyy"));
            }
            // Runs once after the loop, whether or not any index was valid.
            this.Close();
        }

        /// <summary>
        /// Returns the cell value as text. Null gives "", and DBNull also gives "" because its
        /// ToString is empty, so a NULL TH_SlipNo reaches PASSCTB as "".
        /// </summary>
        private static string V(DataGridViewRow row, string column)
        {
            return row.Cells[column].Value == null ? "" : row.Cells[column].Value.ToString();
        }

        private void dgvBILTY_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            CHOOSE(e.RowIndex);
        }

        private void dgvBILTY_KeyDown(object sender, KeyEventArgs e)
        {
            // The CurrentRow check makes Enter do nothing on an empty grid.
            if (e.KeyCode == Keys.Return && dgvBILTY.CurrentRow != null)
            {
                // SuppressKeyPress stops the grid's own Enter handling from moving the current
                // row. Indexes are sorted ascending, so rows reach PASSCTB in grid order and the
                // caller's boxes end up holding the lowest selected row's parties.
                e.SuppressKeyPress = true;
                CHOOSE(dgvBILTY.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray());
            }
        }
    }
}
