/*
 * Handles the data side of the outward trip screen. On load it reads the login context from the
 * owning LOGIN form, fills the sub-firm and look-up drop-downs, and asks the database for the next
 * trip number. The look-up binders all go through BINDLIST. Every query shares the form's one
 * connection and the da, dt and cmd fields, so each call replaces what the previous one left there
 * and closes the connection in its finally block. DGVDETAILBIND reads a trip's saved pump and
 * payment/receipt rows back into their grids, keyed on the trip number, date, vehicle, session,
 * sub-firm and firm shown on the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class OUTWARDTRIPHISTORYWOGST
    {
        /// <summary>
        /// Reads the session and organization from the LOGIN owner, the MANDATEONETRIP setting, the
        /// sub-firm list and the drop-down lists, then the next trip number.
        /// </summary>
        private void TRIPHISTORY_Load(object sender, EventArgs e)
        {
            try
            {
                // If the form has no owner the cast yields null, and the next line then throws
                // NullReferenceException, which the general catch below reports.
                LOGIN frm = (LOGIN)this.Owner;
                // Takes the text after the first "->" in the owner's caption: for "TMS->ABC" the
                // index is 3, so Substring(5) gives "ABC"; with no "->" IndexOf returns -1 and
                // only the first character is dropped.
                organization = frm.Text.Substring(frm.Text.IndexOf("->") + 2);
                session = frm.label13.Text;
                IniFile iniobj = new IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");
                mandateonetrip = iniobj.IniReadValue("SP", "MANDATEONETRIP");
                da = new SqlDataAdapter("select Organization_Name from PCSNP_FIRM", con);
                dt = new DataTable();
                da.Fill(dt);
                // Binds only when firms exist; with none, cmbFIRM stays empty and the trip series
                // is asked for an empty sub-firm.
                if (dt.Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dt;
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = 0;
                }
                // Runs after session and organization are set, because BINDPARTICULAR passes both
                // to its procedure; BINDLIST replaces the dt field, but cmbFIRM keeps the table it
                // was already given.
                BINDFROM();
                BINDTO();
                BINDPARTICULAR();
                BINDTRIPTYPE();
                BINDFUEL();
                BINDDBHEAD();
                BINDDBTYPE();
                // Must follow the firm binding, because the series is looked up by cmbFIRM.Text.
                GETTRIPSERIESBIND();
                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closing an already closed SqlConnection does nothing, so repeating it after the
                // helpers' own closes has no effect.
                con.Close();
            }
        }

        /// <summary>
        /// Fills a drop-down with the first column of a query's rows.
        /// </summary>
        private void BINDLIST(ComboBox combo, SqlDataAdapter adapter)
        {
            try
            {
                // Writes the shared dt field, so after this call dt holds this query's rows and no
                // longer the caller's.
                dt = new DataTable();
                adapter.Fill(dt);
                // Clearing first lets pbREFERSH_Click rebind without duplicating entries; if Fill
                // throws, the old items are kept.
                combo.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Only column 0 is shown, so each query must select the wanted value first; a
                    // DBNull becomes an empty string.
                    combo.Items.Add(dt.Rows[i][0].ToString());
                }
            }
            catch (SqlException aa)
            {
                MessageBox.Show(aa.Message.ToString());
            }
            finally
            {
                // Fill opens and closes a closed connection by itself; this close covers a
                // connection that was already open.
                con.Close();
            }
        }

        /// <summary>
        /// Both location lists read the same distinct, sorted locations, so either end of a trip
        /// can be any stored location.
        /// </summary>
        private void BINDFROM()
        {
            BINDLIST(cmbFROMLOCATION, new SqlDataAdapter("select distinct Location from PCSNP_LOCATION order by Location", con));
        }

        private void BINDTO()
        {
            BINDLIST(cmbTOLOCATION, new SqlDataAdapter("select distinct Location from PCSNP_LOCATION order by Location", con));
        }

        /// <summary>
        /// Asks SP_LEDGERKEYUP for the MATERIAL list with an empty search term, scoped to the
        /// current session and organization, so it must run after TRIPHISTORY_Load has set them.
        /// </summary>
        private void BINDPARTICULAR()
        {
            da = new SqlDataAdapter("SP_LEDGERKEYUP", con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.AddWithValue("@Action", "MATERIAL");
            da.SelectCommand.Parameters.AddWithValue("@SearchTerm", "");
            da.SelectCommand.Parameters.AddWithValue("@Session", session);
            da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
            BINDLIST(cmbPARTICULAR, da);
        }

        /// <summary>
        /// Offers only the trip types already saved on Trip Detail rows, so the list is empty until
        /// such trips exist.
        /// </summary>
        private void BINDTRIPTYPE()
        {
            da = new SqlDataAdapter("select distinct TH_TripType from PCSNP_THPUMPPRDETAIL where TH_Type=@TH_Type and TH_TripType is not null order by TH_TripType", con);
            da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Trip Detail");
            BINDLIST(cmbTRIPTYPE, da);
        }

        /// <summary>
        /// The fuel types already entered on pump rows.
        /// </summary>
        private void BINDFUEL()
        {
            // Nulls are excluded in the query, so no blank entry appears in the list.
            da = new SqlDataAdapter("select distinct TH_FuelType from PCSNP_THPUMPPRDETAIL where TH_Type=@TH_Type and TH_FuelType is not null order by TH_FuelType", con);
            da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Pump");
            BINDLIST(cmbFUELTYPE, da);
        }

        /// <summary>
        /// The day-book heads (party master rows of group DBHEAD) that a payment or receipt names.
        /// </summary>
        private void BINDDBHEAD()
        {
            da = new SqlDataAdapter("select PartyName from PCSNP_PARTYMASTER where GroupType=@GroupType order by PartyName", con);
            da.SelectCommand.Parameters.AddWithValue("@GroupType", "DBHEAD");
            BINDLIST(cmbPMTRECPTNAME, da);
        }

        /// <summary>
        /// The two kinds BALANCETOTAL adds up.
        /// </summary>
        private void BINDDBTYPE()
        {
            // Fixed entries; clearing first keeps a refresh from doubling them.
            cmbPMTRCPTTYPE.Items.Clear();
            cmbPMTRCPTTYPE.Items.Add("Payment");
            cmbPMTRCPTTYPE.Items.Add("Receipt");
        }

        private void GETTRIPSERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETTRIPSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "OUTWARD TRIP HISTORY");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                // Opened explicitly because ExecuteNonQuery, unlike Fill, needs an open
                // connection; if the call throws, the finally closes it again.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // Output values are filled only after execution; a NULL output shows as an empty
                // string.
                txtTRIPNO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Same call shape as GETTRIPSERIESBIND, but on GETCURRTRIPSERIES with two outputs; the
        /// trip number is the prefix followed by the number, so "OT/" and "15" give "OT/15".
        /// </summary>
        private void GETCURRTRIPSERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRTRIPSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "OUTWARD TRIP HISTORY");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtTRIPNO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Loads the saved rows of one kind (TH_Type "Pump" or "PR") of the open trip into a grid
        /// whose column 1 onward carries the given fields, as DGVTHBIND does for the trip lines.
        /// </summary>
        private void DGVDETAILBIND(DataGridView grid, string type, string[] columns)
        {
            try
            {
                // Unbinding first means a trip with no saved rows leaves the grid empty instead of
                // still showing the previous trip's rows.
                grid.DataSource = null;
                // The column names are joined into the SQL text and come from the fixed arrays of
                // DGVPUMPBIND and DGVPRBIND; every filter value is passed as a parameter.
                string query = "select TH_PumpPRID," + string.Join(",", columns) + " from PCSNP_THPUMPPRDETAIL where TH_THNo=@TH_THNo and TH_Date=@TH_Date and TH_VehicleNo=@TH_VehicleNo and TH_Type=@TH_Type and TH_PumpPRStatus=@TH_PumpPRStatus and TH_Session=@TH_Session and TH_SubFirm=@TH_SubFirm and TH_Firm=@TH_Firm";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_THNo", txtTRIPNO.Text.Trim());
                // Only the date part is compared, so the time held by dateTrip does not affect the
                // match.
                da.SelectCommand.Parameters.AddWithValue("@TH_Date", dateTrip.Value.Date);
                da.SelectCommand.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", type);
                // Only rows with status "C" are read back.
                da.SelectCommand.Parameters.AddWithValue("@TH_PumpPRStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@TH_Session", session);
                da.SelectCommand.Parameters.AddWithValue("@TH_SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Firm", organization);
                dt = new DataTable();
                da.Fill(dt);
                // With no rows, the designer columns keep their current names and the grid stays
                // unbound.
                if (dt.Rows.Count > 0)
                {
                    // With auto-generation off, the grid adds no column per field: column 1 takes
                    // the id and column i + 2 takes columns[i], so the pump list's nine fields
                    // land in columns 2 to 10 and column 0 is left alone. The grid needs at least
                    // columns.Length + 2 columns, or the exception goes to the general catch.
                    grid.AutoGenerateColumns = false;
                    grid.Columns[1].Name = "TH_PumpPRID";
                    grid.Columns[1].DataPropertyName = "TH_PumpPRID";
                    for (int i = 0; i < columns.Length; i++)
                    {
                        grid.Columns[i + 2].Name = columns[i];
                        grid.Columns[i + 2].DataPropertyName = columns[i];
                    }
                    grid.DataSource = dt;
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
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

        private void DGVPUMPBIND()
        {
            // This order fixes the cell indexes that btnADDPUMP_Click uses: the pump id lands in
            // column 2 and the bill number in column 5.
            DGVDETAILBIND(dgvPUMPDETAIL, "Pump", new[] { "TH_PumpId", "TH_PumpName", "TH_FuelType", "TH_PumpBillNo", "TH_TripPumpPRDate", "TH_FuelQuantity", "TH_FuelRate", "TH_FuelAmount", "TH_FuelRemark" });
        }

        private void DGVPRBIND()
        {
            DGVDETAILBIND(dgvPMTRECPT, "PR", new[] { "TH_PRName", "TH_PRType", "TH_TripPumpPRDate", "TH_PRPlace", "TH_PRSett", "TH_PRAmount", "TH_PRBank", "TH_PRAccountNo", "TH_PRRemark" });
            // Totals are recomputed after binding, including when no rows were found.
            BALANCETOTAL();
        }

        /// <summary>
        /// Adds the pump entry to dgvPUMPDETAIL (columns 2 to 10, as btnSAVE_Click reads them), or
        /// overwrites the row of the same pump and bill number, then clears the pump fields.
        /// </summary>
        private void btnADDPUMP_Click(object sender, EventArgs e)
        {
            // The pump id is the only required field; every other field may be empty.
            if (string.IsNullOrEmpty(txtPUMPID.Text.Trim()))
            {
                MessageBox.Show("Pump Id Shouldn't Empty");
                txtPUMPID.Focus();
                return;
            }
            // The order matches grid columns 2 to 10, so values[0] is the pump id and values[3]
            // the bill number; the date is taken as the picker's displayed text.
            object[] values = { txtPUMPID.Text.Trim(), txtPUMPNAME.Text.Trim(), cmbFUELTYPE.Text.Trim(), txtPUMPBILLNO.Text.Trim(), dateFUELPUMP.Text,
                txtPUMPQUANTITY.Text.Trim(), txtPUMPRATELTR.Text.Trim(), txtFUELAMT.Text.Trim(), txtPUMPREMARK.Text.Trim() };
            int pumprowindex = -1;
            // Scans every row and keeps the last one whose pump id and bill number both match;
            // Convert.ToString turns empty cells into "", so they never match the non-empty pump
            // id.
            foreach (DataGridViewRow pumpRow in dgvPUMPDETAIL.Rows)
            {
                if (Convert.ToString(pumpRow.Cells[2].Value).Equals(values[0]) && Convert.ToString(pumpRow.Cells[5].Value).Equals(values[3]))
                {
                    pumprowindex = pumpRow.Index;
                }
            }
            // A bound grid cannot take Rows.Add, so a new entry goes into the DataTable by each
            // column's DataPropertyName, leaving TH_PumpPRID empty; for example, values[2] reaches
            // TH_FuelType through column 4.
            if (pumprowindex == -1 && dgvPUMPDETAIL.DataSource is DataTable)
            {
                DataTable table = (DataTable)dgvPUMPDETAIL.DataSource;
                DataRow dr = table.NewRow();
                for (int i = 0; i < values.Length; i++)
                {
                    dr[dgvPUMPDETAIL.Columns[i + 2].DataPropertyName] = values[i];
                }
                table.Rows.Add(dr);
            }
            else
            {
                // An unbound grid, as after DGVDETAILBIND found no rows, gets a fresh row at the
                // end; a matched row, bound or not, is overwritten cell by cell.
                if (pumprowindex == -1)
                {
                    dgvPUMPDETAIL.Rows.Add();
                    pumprowindex = dgvPUMPDETAIL.Rows.Count - 1;
                }
                for (int i = 0; i < values.Length; i++)
                {
                    dgvPUMPDETAIL[i + 2, pumprowindex].Value = values[i];
                }
            }
            // The date picker is not reset, so the next entry keeps the last date.
            dgvPUMPDETAIL.ClearSelection();
            txtPUMPID.Text = "";
            txtPUMPNAME.Text = "";
            cmbFUELTYPE.Text = "";
            txtPUMPBILLNO.Text = "";
            txtPUMPQUANTITY.Text = "";
            txtPUMPRATELTR.Text = "";
            txtFUELAMT.Text = "";
            txtPUMPREMARK.Text = "";
            txtPUMPID.Focus();
        }

        /// <summary>
        /// Delete here and every key in KeyPress are swallowed, so the sub-firm can only be picked
        /// from the list, never typed or erased.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Reloads the look-up lists only; the sub-firm list and the trip number stay as they are.
        /// </summary>
        private void pbREFERSH_Click(object sender, EventArgs e)
        {
            BINDFROM();
            BINDTO();
            BINDPARTICULAR();
            BINDTRIPTYPE();
            BINDFUEL();
            BINDDBHEAD();
            BINDDBTYPE();
        }

        private void toolStripPrint_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every typed character is discarded, so the vehicle number changes only when code sets
        /// the text; typing just hides the title tooltip.
        /// </summary>
        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtVEHICLENO);
            e.Handled = true;
        }

        private void txtVEHICLENO_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change; when no vehicle matches, the previous type stays in
            // cmbVEHICLETYPE.
            try
            {
                da = new SqlDataAdapter("select VEHICLETYPE from PCSNP_VEHICLEMASTER where VEHICLENO=@VEHICLENO", con);
                da.SelectCommand.Parameters.AddWithValue("@VEHICLENO", txtVEHICLENO.Text.Trim());
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    cmbVEHICLETYPE.Text = dt.Rows[0]["VEHICLETYPE"].ToString();
                }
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
        /// Digits and one decimal point only, as txtPUMPQUANTITY_KeyPress.
        /// </summary>
        private static void AMOUNTKEYPRESS(TextBox box, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                // A second point is refused: with "12.5" in the box a '.' is dropped, while with
                // "125" it is accepted.
                if (box.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                // Reached for any non-digit other than '.'; control characters such as Backspace
                // stay allowed.
                e.Handled = true;
            }
        }

        private void txtFUELAMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            AMOUNTKEYPRESS(txtFUELAMT, e);
        }

        private void txtFUELAMT_Leave(object sender, EventArgs e)
        {
            // An emptied amount becomes "0.00" when focus leaves, so the field is not left blank.
            if (string.IsNullOrEmpty(txtFUELAMT.Text.Trim()))
            {
                txtFUELAMT.Text = "0.00";
            }
        }

        private void txtPMTRCPTAMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            AMOUNTKEYPRESS(txtPMTRCPTAMT, e);
        }

        private void txtPMTRCPTAMT_Leave(object sender, EventArgs e)
        {
            // Same default for the payment or receipt amount.
            if (string.IsNullOrEmpty(txtPMTRCPTAMT.Text.Trim()))
            {
                txtPMTRCPTAMT.Text = "0.00";
            }
        }
    }
}
