/*
 * Each lookup field on the form searches the database as the user types, using the stored
 * procedure SP_LEDGERKEYUP, and shows the matches in a grid under it. The vehicle number lookup
 * passes the action VEHICLE; the from-party, to-party, transporter, vehicle-provider and bill-to
 * lookups pass LEDGER, so all five search the same ledger list. A KeyUp handler queries on every
 * key release and selects the first match. Down moves focus into the grid, and Enter copies the ID
 * and name columns back into the text boxes. Focus then jumps to the next field, and the next
 * field depends on whether rbtnMODIFY is checked. All queries share the form's con connection and
 * overwrite the shared cmd, da and dt fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMFOUR : Form
    {
        // ============================================================
        // VEHICLE NO — txtVEHICLENO / dgvVehOwnerList
        // ============================================================

        private System.Data.DataTable PopulateVehicleNoDataGridView()
        {
            try
            {
                // Blank or whitespace-only text returns null without touching the database. A grid
                // bound to null shows no rows.
                if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    // A new command and adapter are built on every call and stored in the shared
                    // cmd and da fields, replacing whatever an earlier lookup left there.
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    // VEHICLE is the only action here that differs from the party lookups. The
                    // grid's Enter handler reads four columns from its rows: vehicle number,
                    // vehicle type, provider ID and provider name.
                    da.SelectCommand.Parameters.AddWithValue("@Action", "VEHICLE");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtVEHICLENO.Text.Trim());
                    dt = new System.Data.DataTable();
                    // SqlDataAdapter.Fill opens con itself when it is closed. The finally block
                    // below closes it again on every path, including the null returns.
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException)
            {
                // Only SqlException is turned into null here. Any other exception passes up to the
                // caller.
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            // Clearing the vehicle type when the number is erased keeps the type from belonging to
            // a vehicle that is no longer entered.
            if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                cmbVEHICLETYPE.Text = "";
            }
        }

        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clearing here means that rebinding leaves no row highlighted until code or the user
            // selects one.
            dgvVehOwnerList.ClearSelection();
        }

        private void dgvVehOwnerList_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down go through helpers that move the highlighted row by one and stop at the
            // ends of the list.
            if (e.KeyCode == Keys.Up)
                moveVNumberLedgerUp();

            if (e.KeyCode == Keys.Down)
                moveVNumberLedgerDown();

            if (e.KeyCode == Keys.Return && dgvVehOwnerList.Rows.Count > 0)
            {
                // The chosen row comes from CurrentCell, not from the highlighted selection. The
                // four cells are copied as their displayed text.
                int rowIndex = dgvVehOwnerList.CurrentCell.RowIndex;
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[rowIndex].Cells[0].FormattedValue.ToString();
                cmbVEHICLETYPE.Text = dgvVehOwnerList.Rows[rowIndex].Cells[1].FormattedValue.ToString();
                txtVEHPROID.Text = dgvVehOwnerList.Rows[rowIndex].Cells[2].FormattedValue.ToString();
                txtVEHPRONAME.Text = dgvVehOwnerList.Rows[rowIndex].Cells[3].FormattedValue.ToString();
                // Hiding the grid and focusing the from-party ID moves the user to the next field
                // in the entry sequence.
                dgvVehOwnerList.Visible = false;
                txtFROMPARTYID.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Selecting the whole trimmed text and refocusing the box lets the next keystroke
                // replace the search term. The grid is left as it is.
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }

        private void moveVNumberLedgerUp()
        {
            try
            {
                // Nothing happens when the grid is empty or has no selected row, so the first
                // arrow press after a rebind with nothing selected is ignored.
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    // The current position is the row that owns the first selected cell.
                    int currentIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    // When row 0 is already selected, Up does nothing, so the selection does not
                    // wrap to the bottom.
                    if (currentIndex == 0)
                        return;

                    // The selection is cleared first so that only one row is highlighted. For
                    // example, with row 2 selected, the new selection is row 1 alone.
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[currentIndex - 1].Selected = true;
                }
            }
            catch (Exception)
            {
            }
        }

        private void moveVNumberLedgerDown()
        {
            try
            {
                // Same guards as the Up helper: the grid needs rows and a selected row.
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvVehOwnerList.Rows.Count;
                    int currentIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    // With 5 rows, rowCount - 1 is 4. A selection on row 4 stays put, and a
                    // selection on row 2 moves to row 3.
                    if (currentIndex == rowCount - 1)
                        return;

                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[currentIndex + 1].Selected = true;
                }
            }
            catch (Exception)
            {
            }
        }

        // ============================================================
        // FROM PARTY — txtFROMPARTYID / dgvSourceList
        // ============================================================

        private void txtFROMPARTYID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The tooltip on the ID box is hidden as soon as the user types.
            toolTipTitle.Hide(txtFROMPARTYID);
        }

        private void txtFROMPARTYID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Focus moves into the grid before the selection changes, so later arrow keys go
                // to the grid's own KeyDown handler.
                ActiveControl = dgvSourceList;
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvSourceList.Rows.Count;
                    // KeyUp has normally left row 0 selected. For example, with 3 matches, the
                    // first Down selects row 1, and with only 1 match the early return leaves row
                    // 0 selected.
                    int currentIndex = dgvSourceList.SelectedCells[0].OwningRow.Index;
                    if (currentIndex == rowCount - 1)
                        return;

                    dgvSourceList.ClearSelection();
                    dgvSourceList.Rows[currentIndex + 1].Selected = true;
                    // CurrentCell is moved along with the selection so that the grid's Enter
                    // handler, which reads CurrentCell, picks this same row.
                    dgvSourceList.CurrentCell = dgvSourceList.Rows[currentIndex + 1].Cells[0];
                }
            }

            // Enter in the text box takes the top row, which is the one KeyUp selects after each
            // search. This only happens while the grid is visible and has rows.
            if (e.KeyCode == Keys.Return && dgvSourceList.Visible && dgvSourceList.Rows.Count > 0)
            {
                txtFROMPARTYID.Text = dgvSourceList.Rows[0].Cells[0].FormattedValue.ToString();
                txtFROMPARTYNAME.Text = dgvSourceList.Rows[0].Cells[1].FormattedValue.ToString();
                // After the grid is focused and hidden, focus goes to the to-party ID, the next
                // field after the from party.
                dgvSourceList.Focus();
                dgvSourceList.Visible = false;
                txtTOPARTYID.Focus();
                return;
            }
        }

        private void txtFROMPARTYID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only Shift+Tab is caught here, so tabbing backwards out of the box also hides its
            // match list.
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvSourceList.Visible = false;
            }
        }

        private void txtFROMPARTYID_KeyUp(object sender, KeyEventArgs e)
        {
            // Every key release with non-blank text runs a new database query, including releases
            // of keys such as Shift that do not change the text.
            if (!string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
            {
                dgvSourceList.Visible = true;
                // The grid is shown before it is bound. If the lookup returns null, the grid stays
                // visible with no rows.
                dgvSourceList.DataSource = PopulateSourceDataGridView();
                if (dgvSourceList.Rows.Count > 0)
                {
                    // Binding fires DataBindingComplete, which clears the selection. Selecting row
                    // 0 after that leaves the first match highlighted and current.
                    dgvSourceList.Rows[0].Selected = true;
                    dgvSourceList.CurrentCell = dgvSourceList.Rows[0].Cells[0];
                }
            }
            else
            {
                // Blank text unbinds and hides the list, so old matches do not stay on screen.
                dgvSourceList.DataSource = null;
                dgvSourceList.Visible = false;
            }
        }

        private System.Data.DataTable PopulateSourceDataGridView()
        {
            try
            {
                // Works the same way as the vehicle lookup, with this box's trimmed text as the
                // search term.
                if (!string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    // LEDGER is the action shared by the from-party, to-party, transporter,
                    // vehicle-provider and bill-to lookups. Their grids read only column 0 as the
                    // ID and column 1 as the name.
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtFROMPARTYID.Text.Trim());
                    dt = new System.Data.DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException ex)
            {
                // A SqlException leaves the grid empty because null is bound. Other exceptions
                // reach the KeyUp handler.
                return null;
            }
            finally
            {
                // The finally block runs after both returns and after the catch, so con is closed
                // whatever the outcome.
                con.Close();
            }
        }

        private void txtFROMPARTYID_Leave(object sender, EventArgs e)
        {
            // Erasing the ID also erases the name, so the name never describes a party whose ID is
            // blank.
            if (string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
            {
                txtFROMPARTYNAME.Text = "";
            }
        }

        private void dgvSourceList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // The same clearing is used by every lookup grid. The KeyUp handler selects row 0 only
            // after this has run.
            dgvSourceList.ClearSelection();
        }

        private void dgvSourceList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
                moveSourceLedgerUp();

            if (e.KeyCode == Keys.Down)
                moveSourceLedgerDown();

            // Unlike Enter in the text box, which always takes row 0, Enter here takes the row of
            // the current cell.
            if (e.KeyCode == Keys.Return && dgvSourceList.Rows.Count > 0)
            {
                int rowIndex = dgvSourceList.CurrentCell.RowIndex;
                txtFROMPARTYID.Text = dgvSourceList.Rows[rowIndex].Cells[0].FormattedValue.ToString();
                txtFROMPARTYNAME.Text = dgvSourceList.Rows[rowIndex].Cells[1].FormattedValue.ToString();
                dgvSourceList.Visible = false;
                // After the grid is hidden, focus goes to the to-party ID, the same destination as
                // Enter in the text box.
                txtTOPARTYID.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Escape returns to the ID box with its text selected, so the user can retype the
                // search.
                txtFROMPARTYID.Select(0, txtFROMPARTYID.Text.Trim().Length);
                txtFROMPARTYID.Focus();
            }
        }

        private void moveSourceLedgerUp()
        {
            try
            {
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int currentIndex = dgvSourceList.SelectedCells[0].OwningRow.Index;
                    // The selection stops at the first row instead of wrapping.
                    if (currentIndex == 0)
                        return;

                    dgvSourceList.ClearSelection();
                    dgvSourceList.Rows[currentIndex - 1].Selected = true;
                }
            }
            catch (Exception)
            {
            }
        }

        private void moveSourceLedgerDown()
        {
            try
            {
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvSourceList.Rows.Count;
                    int currentIndex = dgvSourceList.SelectedCells[0].OwningRow.Index;
                    // The selection stops at the last row. For example, with 4 rows, a selection
                    // on row 3 stays put.
                    if (currentIndex == rowCount - 1)
                        return;

                    dgvSourceList.ClearSelection();
                    dgvSourceList.Rows[currentIndex + 1].Selected = true;
                }
            }
            catch (Exception)
            {
            }
        }

        // ============================================================
        // TO PARTY — txtTOPARTYID / dgvDestinationList
        // ============================================================

        private void txtTOPARTYID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The tooltip on the to-party ID box is hidden once the user types.
            toolTipTitle.Hide(txtTOPARTYID);
        }

        private void txtTOPARTYID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Works like Down in the from-party box: focus moves into the grid, then the
                // selection advances one row from row 0 when there is a next row.
                ActiveControl = dgvDestinationList;
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvDestinationList.Rows.Count;
                    int currentIndex = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                    if (currentIndex == rowCount - 1)
                        return;

                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[currentIndex + 1].Selected = true;
                    // CurrentCell follows the selection so that Enter in the grid copies this row.
                    dgvDestinationList.CurrentCell = dgvDestinationList.Rows[currentIndex + 1].Cells[0];
                }
            }

            // Enter copies the top match into the to-party ID and name.
            if (e.KeyCode == Keys.Return && dgvDestinationList.Visible && dgvDestinationList.Rows.Count > 0)
            {
                txtTOPARTYID.Text = dgvDestinationList.Rows[0].Cells[0].FormattedValue.ToString();
                txtTOPARTYNAME.Text = dgvDestinationList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvDestinationList.Focus();
                dgvDestinationList.Visible = false;
                // In modify mode focus skips the transporter and goes to the vehicle provider.
                // Otherwise the transporter ID comes next.
                if (rbtnMODIFY.Checked)
                {
                    txtVEHPROID.Focus();
                }
                else
                {
                    txtTRANSPORTID.Focus();
                }
                return;
            }
        }

        private void txtTOPARTYID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab hides this list so backward tabbing does not leave it open over other
            // fields.
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvDestinationList.Visible = false;
            }
        }

        private void txtTOPARTYID_KeyUp(object sender, KeyEventArgs e)
        {
            // Each key release with text in the box re-runs the LEDGER search for the to party.
            if (!string.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
            {
                dgvDestinationList.Visible = true;
                // A null result from a failed or blank query binds an empty grid, and the row-0
                // selection below is skipped.
                dgvDestinationList.DataSource = PopulateDestinationDataGridView();
                if (dgvDestinationList.Rows.Count > 0)
                {
                    dgvDestinationList.Rows[0].Selected = true;
                    dgvDestinationList.CurrentCell = dgvDestinationList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvDestinationList.DataSource = null;
                dgvDestinationList.Visible = false;
            }
        }

        private System.Data.DataTable PopulateDestinationDataGridView()
        {
            try
            {
                // The blank check repeats the caller's check, so a direct call with empty text
                // returns null without a query.
                if (!string.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    // The to party searches the same LEDGER action as the from party, so both
                    // lists can offer the same parties.
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtTOPARTYID.Text.Trim());
                    dt = new System.Data.DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException ex)
            {
                // Only SqlException becomes null. Other exceptions propagate to the KeyUp handler.
                return null;
            }
            finally
            {
                // This closes the shared connection after each search, whether it succeeded or
                // failed.
                con.Close();
            }
        }

        private void txtTOPARTYID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
            {
                // A blank to-party ID also clears its name.
                txtTOPARTYNAME.Text = "";
            }
        }

        private void dgvDestinationList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // The selection is cleared after every bind, and KeyUp then reselects row 0.
            dgvDestinationList.ClearSelection();
        }

        private void dgvDestinationList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
                moveDestinationLedgerUp();

            if (e.KeyCode == Keys.Down)
                moveDestinationLedgerDown();

            if (e.KeyCode == Keys.Return && dgvDestinationList.Rows.Count > 0)
            {
                // Enter copies the row that owns the current cell into the to-party fields.
                int rowIndex = dgvDestinationList.CurrentCell.RowIndex;
                txtTOPARTYID.Text = dgvDestinationList.Rows[rowIndex].Cells[0].FormattedValue.ToString();
                txtTOPARTYNAME.Text = dgvDestinationList.Rows[rowIndex].Cells[1].FormattedValue.ToString();
                dgvDestinationList.Visible = false;
                // Same branch as the text-box Enter: the modify radio button decides between the
                // vehicle provider and the transporter.
                if (rbtnMODIFY.Checked)
                {
                    txtVEHPROID.Focus();
                }
                else
                {
                    txtTRANSPORTID.Focus();
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Escape puts focus back in the ID box with the trimmed text selected.
                txtTOPARTYID.Select(0, txtTOPARTYID.Text.Trim().Length);
                txtTOPARTYID.Focus();
            }
        }

        private void moveDestinationLedgerUp()
        {
            try
            {
                // Without rows or a selected row, Up does nothing.
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int currentIndex = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                    if (currentIndex == 0)
                        return;

                    // After the clear, only the row above stays highlighted. For example, a
                    // selection on row 1 moves to row 0.
                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[currentIndex - 1].Selected = true;
                }
            }
            catch (Exception)
            {
            }
        }

        private void moveDestinationLedgerDown()
        {
            try
            {
                // Same guards as the other Down helpers.
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvDestinationList.Rows.Count;
                    int currentIndex = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                    // At the last row, Down does nothing. For example, with 2 rows, a selection on
                    // row 1 stays put.
                    if (currentIndex == rowCount - 1)
                        return;

                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[currentIndex + 1].Selected = true;
                }
            }
            catch (Exception)
            {
            }
        }

        // ============================================================
        // TRANSPORTER — txtTRANSPORTID / dgvTransporterList
        // ============================================================

        private void txtTRANSPORTID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing hides the transporter tooltip.
            toolTipTitle.Hide(txtTRANSPORTID);
        }

        private void txtTRANSPORTID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Focus moves into the transporter grid, and the selection advances by one when it
                // is not on the last row.
                ActiveControl = dgvTransporterList;
                if (dgvTransporterList.RowCount > 0 && dgvTransporterList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvTransporterList.Rows.Count;
                    int currentIndex = dgvTransporterList.SelectedCells[0].OwningRow.Index;
                    if (currentIndex == rowCount - 1)
                        return;

                    dgvTransporterList.ClearSelection();
                    dgvTransporterList.Rows[currentIndex + 1].Selected = true;
                    // Setting CurrentCell keeps the grid's Enter handler in step with this
                    // selection.
                    dgvTransporterList.CurrentCell = dgvTransporterList.Rows[currentIndex + 1].Cells[0];
                }
            }

            // Enter takes the first transporter match while the list is visible and has rows.
            if (e.KeyCode == Keys.Return && dgvTransporterList.Visible && dgvTransporterList.Rows.Count > 0)
            {
                txtTRANSPORTID.Text = dgvTransporterList.Rows[0].Cells[0].FormattedValue.ToString();
                txtTRANSPORTNAME.Text = dgvTransporterList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvTransporterList.Focus();
                dgvTransporterList.Visible = false;
                // The transporter is followed by the vehicle provider in both new and modify
                // modes.
                txtVEHPROID.Focus();
                return;
            }
        }

        private void txtTRANSPORTID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab hides the transporter list.
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvTransporterList.Visible = false;
            }
        }

        private void txtTRANSPORTID_KeyUp(object sender, KeyEventArgs e)
        {
            // Each key release with non-blank text re-runs the transporter search.
            if (!string.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
            {
                dgvTransporterList.Visible = true;
                // A null result from a failed or blank query binds an empty grid.
                dgvTransporterList.DataSource = PopulateTransporterDataGridView();
                if (dgvTransporterList.Rows.Count > 0)
                {
                    // Selecting row 0 here sets the row that Enter in the text box will take.
                    dgvTransporterList.Rows[0].Selected = true;
                    dgvTransporterList.CurrentCell = dgvTransporterList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvTransporterList.DataSource = null;
                dgvTransporterList.Visible = false;
            }
        }

        private System.Data.DataTable PopulateTransporterDataGridView()
        {
            try
            {
                // A blank term returns null without a query. The finally block still closes con.
                if (!string.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    // Transporters come from the same LEDGER search as the parties.
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtTRANSPORTID.Text.Trim());
                    dt = new System.Data.DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException ex)
            {
                // A SqlException becomes an empty list, and other errors propagate.
                return null;
            }
            finally
            {
                // con is closed after every transporter search.
                con.Close();
            }
        }

        private void txtTRANSPORTID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
            {
                // A blank transporter ID also clears the transporter name.
                txtTRANSPORTNAME.Text = "";
            }
        }

        private void dgvTransporterList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // The selection is cleared after binding, and the KeyUp handler then selects row 0.
            dgvTransporterList.ClearSelection();
        }

        private void dgvTransporterList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
                moveTransporterLedgerUp();

            if (e.KeyCode == Keys.Down)
                moveTransporterLedgerDown();

            if (e.KeyCode == Keys.Return && dgvTransporterList.Rows.Count > 0)
            {
                // The row comes from CurrentCell, which Down in the text box moves along with the
                // selection.
                int rowIndex = dgvTransporterList.CurrentCell.RowIndex;
                txtTRANSPORTID.Text = dgvTransporterList.Rows[rowIndex].Cells[0].FormattedValue.ToString();
                txtTRANSPORTNAME.Text = dgvTransporterList.Rows[rowIndex].Cells[1].FormattedValue.ToString();
                dgvTransporterList.Visible = false;
                // After the transporter is picked, focus moves to the vehicle provider ID.
                txtVEHPROID.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Escape returns to the transporter ID box with its text selected.
                txtTRANSPORTID.Select(0, txtTRANSPORTID.Text.Trim().Length);
                txtTRANSPORTID.Focus();
            }
        }

        private void moveTransporterLedgerUp()
        {
            try
            {
                // The grid needs rows and a selected row before Up does anything.
                if (dgvTransporterList.RowCount > 0 && dgvTransporterList.SelectedRows.Count > 0)
                {
                    int currentIndex = dgvTransporterList.SelectedCells[0].OwningRow.Index;
                    // At row 0, Up leaves the selection where it is.
                    if (currentIndex == 0)
                        return;

                    dgvTransporterList.ClearSelection();
                    dgvTransporterList.Rows[currentIndex - 1].Selected = true;
                }
            }
            catch (Exception)
            {
            }
        }

        private void moveTransporterLedgerDown()
        {
            try
            {
                if (dgvTransporterList.RowCount > 0 && dgvTransporterList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvTransporterList.Rows.Count;
                    int currentIndex = dgvTransporterList.SelectedCells[0].OwningRow.Index;
                    // At the last row, Down leaves the selection where it is. For example, with 3
                    // rows, a selection on row 2 stays put.
                    if (currentIndex == rowCount - 1)
                        return;

                    dgvTransporterList.ClearSelection();
                    dgvTransporterList.Rows[currentIndex + 1].Selected = true;
                }
            }
            catch (Exception)
            {
            }
        }

        // ============================================================
        // VEHICLE PROVIDER — txtVEHPROID / dgvVehicleProList
        // ============================================================

        private void txtVEHPROID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing hides the vehicle-provider tooltip.
            toolTipTitle.Hide(txtVEHPROID);
        }

        private void txtVEHPROID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Focus moves into the provider grid, and the selection steps down by one unless
                // it is already on the last row.
                ActiveControl = dgvVehicleProList;
                if (dgvVehicleProList.RowCount > 0 && dgvVehicleProList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvVehicleProList.Rows.Count;
                    int currentIndex = dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                    if (currentIndex == rowCount - 1)
                        return;

                    dgvVehicleProList.ClearSelection();
                    dgvVehicleProList.Rows[currentIndex + 1].Selected = true;
                    // CurrentCell moves with the selection so the grid's Enter handler copies this
                    // row.
                    dgvVehicleProList.CurrentCell = dgvVehicleProList.Rows[currentIndex + 1].Cells[0];
                }
            }

            // Enter in the provider box copies the top match.
            if (e.KeyCode == Keys.Return && dgvVehicleProList.Visible && dgvVehicleProList.Rows.Count > 0)
            {
                txtVEHPROID.Text = dgvVehicleProList.Rows[0].Cells[0].FormattedValue.ToString();
                txtVEHPRONAME.Text = dgvVehicleProList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvVehicleProList.Focus();
                dgvVehicleProList.Visible = false;
                // In modify mode the next field is the bill-to ID. Otherwise it is the bilty
                // number.
                if (rbtnMODIFY.Checked)
                {
                    txtBILLTOID.Focus();
                }
                else
                {
                    txtBILTYNO.Focus();
                }
                return;
            }
        }

        private void txtVEHPROID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab hides the provider list.
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvVehicleProList.Visible = false;
            }
        }

        private void txtVEHPROID_KeyUp(object sender, KeyEventArgs e)
        {
            // Each key release with text re-runs the provider search.
            if (!string.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
            {
                dgvVehicleProList.Visible = true;
                // The grid is shown first and then bound. It can end up empty if the lookup
                // returns null.
                dgvVehicleProList.DataSource = PopulateVehicleProviderDataGridView();
                if (dgvVehicleProList.Rows.Count > 0)
                {
                    // Row 0 is selected after DataBindingComplete has cleared the selection.
                    dgvVehicleProList.Rows[0].Selected = true;
                    dgvVehicleProList.CurrentCell = dgvVehicleProList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvVehicleProList.DataSource = null;
                dgvVehicleProList.Visible = false;
            }
        }

        private System.Data.DataTable PopulateVehicleProviderDataGridView()
        {
            try
            {
                // Blank input returns null without a query.
                if (!string.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    // Vehicle providers are looked up with the same LEDGER action as the parties.
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtVEHPROID.Text.Trim());
                    dt = new System.Data.DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException ex)
            {
                // A SqlException gives an empty provider list.
                return null;
            }
            finally
            {
                // con is closed after each provider search.
                con.Close();
            }
        }

        private void txtVEHPROID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
            {
                // A blank provider ID also clears the provider name. The vehicle grid fills both
                // of these fields too.
                txtVEHPRONAME.Text = "";
            }
        }

        private void dgvVehicleProList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // The same clear-then-reselect pattern as the other grids.
            dgvVehicleProList.ClearSelection();
        }

        private void dgvVehicleProList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
                moveVehProLedgerUp();

            if (e.KeyCode == Keys.Down)
                moveVehProLedgerDown();

            if (e.KeyCode == Keys.Return && dgvVehicleProList.Rows.Count > 0)
            {
                // The row of the current cell supplies the provider ID and name.
                int rowIndex = dgvVehicleProList.CurrentCell.RowIndex;
                txtVEHPROID.Text = dgvVehicleProList.Rows[rowIndex].Cells[0].FormattedValue.ToString();
                txtVEHPRONAME.Text = dgvVehicleProList.Rows[rowIndex].Cells[1].FormattedValue.ToString();
                dgvVehicleProList.Visible = false;
                // Same modify-mode branch as the provider text box: bill-to or bilty number.
                if (rbtnMODIFY.Checked)
                {
                    txtBILLTOID.Focus();
                }
                else
                {
                    txtBILTYNO.Focus();
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Escape selects the provider text and returns focus to the box.
                txtVEHPROID.Select(0, txtVEHPROID.Text.Trim().Length);
                txtVEHPROID.Focus();
            }
        }

        private void moveVehProLedgerUp()
        {
            try
            {
                // Up needs rows and a selected row.
                if (dgvVehicleProList.RowCount > 0 && dgvVehicleProList.SelectedRows.Count > 0)
                {
                    int currentIndex = dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                    // At row 0, Up does nothing.
                    if (currentIndex == 0)
                        return;

                    dgvVehicleProList.ClearSelection();
                    dgvVehicleProList.Rows[currentIndex - 1].Selected = true;
                }
            }
            catch (Exception)
            {
            }
        }

        private void moveVehProLedgerDown()
        {
            try
            {
                if (dgvVehicleProList.RowCount > 0 && dgvVehicleProList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvVehicleProList.Rows.Count;
                    int currentIndex = dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                    // Down stops at the last row. For example, with 6 rows, a selection on row 5
                    // stays put.
                    if (currentIndex == rowCount - 1)
                        return;

                    dgvVehicleProList.ClearSelection();
                    dgvVehicleProList.Rows[currentIndex + 1].Selected = true;
                }
            }
            catch (Exception)
            {
            }
        }

        // ============================================================
        // BILL TO — txtBILLTOID / dgvBillToList
        // ============================================================

        private void txtBILLTOID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing hides the bill-to tooltip.
            toolTipTitle.Hide(txtBILLTOID);
        }

        private void txtBILLTOID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Focus moves into the bill-to grid, and the selection advances one row when there
                // is a next row.
                ActiveControl = dgvBillToList;
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvBillToList.Rows.Count;
                    int currentIndex = dgvBillToList.SelectedCells[0].OwningRow.Index;
                    if (currentIndex == rowCount - 1)
                        return;

                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[currentIndex + 1].Selected = true;
                    // CurrentCell follows the new selection.
                    dgvBillToList.CurrentCell = dgvBillToList.Rows[currentIndex + 1].Cells[0];
                }
            }

            // Enter in the bill-to box copies the first match.
            if (e.KeyCode == Keys.Return && dgvBillToList.Visible && dgvBillToList.Rows.Count > 0)
            {
                txtBILLTOID.Text = dgvBillToList.Rows[0].Cells[0].FormattedValue.ToString();
                txtBILLTONAME.Text = dgvBillToList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvBillToList.Focus();
                dgvBillToList.Visible = false;
                // After the bill-to is chosen, focus moves to the material field.
                txtMATERIAL.Focus();
                return;
            }
        }

        private void txtBILLTOID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab hides the bill-to list.
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvBillToList.Visible = false;
            }
        }

        private void txtBILLTOID_KeyUp(object sender, KeyEventArgs e)
        {
            // Each key release with text re-runs the bill-to search.
            if (!string.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
            {
                dgvBillToList.Visible = true;
                // A null result leaves the grid visible but empty.
                dgvBillToList.DataSource = PopulateBILLTODataGridView();
                if (dgvBillToList.Rows.Count > 0)
                {
                    // Row 0 becomes selected and current, so Enter in the box picks the first
                    // match.
                    dgvBillToList.Rows[0].Selected = true;
                    dgvBillToList.CurrentCell = dgvBillToList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvBillToList.DataSource = null;
                dgvBillToList.Visible = false;
            }
        }

        private System.Data.DataTable PopulateBILLTODataGridView()
        {
            try
            {
                // Blank input returns null without a query.
                if (!string.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    // Bill-to parties come from the same LEDGER search.
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtBILLTOID.Text.Trim());
                    dt = new System.Data.DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException ex)
            {
                // A SqlException gives an empty bill-to list.
                return null;
            }
            finally
            {
                // con is closed after each bill-to search.
                con.Close();
            }
        }

        private void txtBILLTOID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
            {
                // A blank bill-to ID also clears the bill-to name.
                txtBILLTONAME.Text = "";
            }
        }

        private void dgvBillToList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // The selection is cleared after binding, and the KeyUp handler then selects row 0.
            dgvBillToList.ClearSelection();
        }
    }
}
