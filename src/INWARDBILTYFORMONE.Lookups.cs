/*
 * Drives the keyboard lookup lists and the settlement-mode grid. For the vehicle provider, bill-to
 * and from-location boxes, each key release with text runs SP_LEDGERKEYUP and binds the result to
 * a grid under the box, with the first row preselected; Down moves into the grid, Return copies a
 * row back and jumps onward, and Escape returns to the box. The queries share the form's
 * connection and adapter fields and close the connection when done. The settlement part merges
 * mode and amount into the grid by mode, cheque and bank id, recomputes the total after each
 * change, and uses the mode's master flags to enable cheque and bank inputs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class INWARDBILTYFORMONE : Form
    {
        /// <summary>
        /// Moves the selection of dgvSourceList one row up, starting from the row that owns the
        /// first selected cell. It stops at row 0, so the selection never wraps. Only Selected
        /// changes here, not CurrentCell, and any exception is caught and discarded.
        /// </summary>
        private void moveSourceLedgerUp()
        {
            try
            {
                // Needs at least one row and one selected row; with either missing the key does
                // nothing.
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int totalRows = dgvSourceList.Rows.Count;
                    int currentRow = dgvSourceList.SelectedCells[0].OwningRow.Index;

                    if (currentRow == 0)
                        return;

                    dgvSourceList.ClearSelection();
                    dgvSourceList.Rows[currentRow - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Mirror of the up move. For example, with 4 rows and row 2 selected, row 3 becomes
        /// selected; with row 3 selected (totalRows - 1) nothing changes.
        /// </summary>
        private void moveSourceLedgerDown()
        {
            try
            {
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int totalRows = dgvSourceList.Rows.Count;
                    int currentRow = dgvSourceList.SelectedCells[0].OwningRow.Index;

                    if (currentRow == (totalRows - 1))
                        return;

                    dgvSourceList.ClearSelection();
                    dgvSourceList.Rows[currentRow + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        #region VEHICLE PROVIDER DISPLAY MODULE PART
        /// <summary>
        /// Hides any toolTipTitle balloon shown on the provider box as soon as a character is
        /// typed.
        /// </summary>
        private void txtVEHPROID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtVEHPROID);
        }

        /// <summary>
        /// Down hands focus to the list and steps one row down from the current selection. Because
        /// KeyUp preselects row 0 after each search, the first Down from the box lands on row 1.
        /// For example, with 3 matches and row 0 selected, row 1 becomes selected and current; on
        /// the last row the method returns with focus already in the grid.
        /// </summary>
        private void txtVEHPROID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Focus moves to the list before the range check, so even when the early return
                // below is taken at the last row, the grid keeps focus.
                this.ActiveControl = dgvVehicleProList;

                if ((dgvVehicleProList.RowCount > 0) && (dgvVehicleProList.SelectedRows.Count > 0))
                {
                    int totalRows = dgvVehicleProList.Rows.Count;
                    int currentRow = dgvVehicleProList.SelectedCells[0].OwningRow.Index;

                    if (currentRow == (totalRows - 1))
                        return;

                    dgvVehicleProList.ClearSelection();
                    dgvVehicleProList.Rows[currentRow + 1].Selected = true;
                    // CurrentCell is set along with Selected because the grid's Return handler
                    // reads the row from CurrentCell.RowIndex.
                    dgvVehicleProList.CurrentCell = dgvVehicleProList.Rows[currentRow + 1].Cells[0];
                }
            }

            // Return in the box accepts row 0 of the visible list, not the selected row, copying
            // the ID from column 0 and the name from column 1. The list is then hidden and focus
            // jumps to txtLRWEIGHT.
            if (e.KeyCode == Keys.Return && dgvVehicleProList.Visible == true && dgvVehicleProList.Rows.Count > 0)
            {
                txtVEHPROID.Text = dgvVehicleProList.Rows[0].Cells[0].FormattedValue.ToString();
                txtVEHPRONAME.Text = dgvVehicleProList.Rows[0].Cells[1].FormattedValue.ToString();

                dgvVehicleProList.Focus();
                dgvVehicleProList.Visible = false;
                txtLRWEIGHT.Focus();
            }
        }

        private void txtVEHPROID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Keys.LButton | Keys.Back has the same value as Keys.Tab, so this matches Shift+Tab
            // exactly. Leaving backwards hides the list without choosing a row.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvVehicleProList.Visible = false;
            }
        }

        /// <summary>
        /// Each key release with non-blank text reruns the search and rebinds the list, so the list
        /// tracks what is typed. A blank or whitespace-only box unbinds and hides the list.
        /// </summary>
        private void txtVEHPROID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
            {
                dgvVehicleProList.Visible = true;
                // The search returns null on a SQL error, in which case the list is shown with no
                // rows.
                dgvVehicleProList.DataSource = PopulateVehicleProviderDataGridView();

                if (dgvVehicleProList.Rows.Count > 0)
                {
                    // The DataBindingComplete handler clears selection after a bind, so the first
                    // row is selected again here to give the Down and Return handlers a starting
                    // row.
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

        /// <summary>
        /// Runs SP_LEDGERKEYUP with action LEDGER and the trimmed box text as search term, filling
        /// a new DataTable. It returns null for blank text or on SqlException; any other exception
        /// reaches the KeyUp handler. It overwrites the form's shared cmd, da and dt fields, so
        /// those hold this lookup's objects until the next query.
        /// </summary>
        private DataTable PopulateVehicleProviderDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;

                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtVEHPROID.Text.Trim());

                    dt = new DataTable();

                    // Fill opens the connection itself when it is closed. The finally block closes
                    // con in every case, including when it was open before the call.
                    da.Fill(dt);

                    return dt;
                }

                return null;
            }
            catch (SqlException ex)
            {
                ex.ToString();
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Clearing the name when the ID is blanked stops a name from an earlier pick from staying
        /// beside an empty ID. A non-blank ID keeps whatever name is present, even one that was
        /// typed rather than picked.
        /// </summary>
        private void txtVEHPROID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
            {
                txtVEHPRONAME.Text = "";
            }
        }

        /// <summary>
        /// Drops the selection the grid makes after each rebind, so no row looks chosen until KeyUp
        /// or the arrow keys select one.
        /// </summary>
        private void dgvVehicleProList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehicleProList.ClearSelection();
        }

        /// <summary>
        /// Arrow keys go through the move helpers. Return copies the ID (column 0) and name (column
        /// 1), hides the list and moves on to txtLRWEIGHT. Escape selects the box text from its
        /// start for the trimmed length and returns focus there, so the next keystroke replaces the
        /// search.
        /// </summary>
        private void dgvVehicleProList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveVehProLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveVehProLedgerDown();
            }

            if (e.KeyCode == Keys.Return && dgvVehicleProList.Rows.Count > 0)
            {
                // The row index comes from CurrentCell, so the copied row is the one holding the
                // current cell when Return is pressed.
                txtVEHPROID.Text = dgvVehicleProList.Rows[dgvVehicleProList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtVEHPRONAME.Text = dgvVehicleProList.Rows[dgvVehicleProList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();

                dgvVehicleProList.Visible = false;
                txtLRWEIGHT.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtVEHPROID.Select(0, txtVEHPROID.Text.Trim().Length);
                txtVEHPROID.Focus();
            }
        }

        /// <summary>
        /// Up helper for the provider list. It changes only Selected, stops at row 0 and discards
        /// any exception.
        /// </summary>
        private void moveVehProLedgerUp()
        {
            try
            {
                if ((dgvVehicleProList.RowCount > 0) && (dgvVehicleProList.SelectedRows.Count > 0))
                {
                    int totalRows = dgvVehicleProList.Rows.Count;
                    int currentRow = dgvVehicleProList.SelectedCells[0].OwningRow.Index;

                    if (currentRow == 0)
                        return;

                    dgvVehicleProList.ClearSelection();
                    dgvVehicleProList.Rows[currentRow - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Down helper for the provider list. It stops at the last row, so with 5 rows and row 4
        /// selected nothing moves.
        /// </summary>
        private void moveVehProLedgerDown()
        {
            try
            {
                if ((dgvVehicleProList.RowCount > 0) && (dgvVehicleProList.SelectedRows.Count > 0))
                {
                    int totalRows = dgvVehicleProList.Rows.Count;
                    int currentRow = dgvVehicleProList.SelectedCells[0].OwningRow.Index;

                    if (currentRow == (totalRows - 1))
                        return;

                    dgvVehicleProList.ClearSelection();
                    dgvVehicleProList.Rows[currentRow + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion

        #region BILL TO DISPLAY MODULE PART
        /// <summary>
        /// Hides any toolTipTitle balloon on the bill-to box once a character is typed.
        /// </summary>
        private void txtBILLTOID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtBILLTOID);
        }

        /// <summary>
        /// Follows the same flow as the provider box, for the bill-to list. Down focuses the list
        /// and steps one row from the preselected row 0. Return takes row 0 and moves focus to
        /// txtFROMLOCATION.
        /// </summary>
        private void txtBILLTOID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvBillToList;

                if ((dgvBillToList.RowCount > 0) && (dgvBillToList.SelectedRows.Count > 0))
                {
                    int totalRows = dgvBillToList.Rows.Count;
                    int currentRow = dgvBillToList.SelectedCells[0].OwningRow.Index;

                    if (currentRow == (totalRows - 1))
                        return;

                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[currentRow + 1].Selected = true;
                    // CurrentCell follows the selection because the grid's Return handler reads
                    // its row from CurrentCell.
                    dgvBillToList.CurrentCell = dgvBillToList.Rows[currentRow + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Return && dgvBillToList.Visible == true && dgvBillToList.Rows.Count > 0)
            {
                txtBILLTOID.Text = dgvBillToList.Rows[0].Cells[0].FormattedValue.ToString();
                txtBILLTONAME.Text = dgvBillToList.Rows[0].Cells[1].FormattedValue.ToString();

                dgvBillToList.Focus();
                dgvBillToList.Visible = false;
                txtFROMLOCATION.Focus();
            }
        }

        private void txtBILLTOID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab (LButton | Back equals Tab) hides the bill-to list without a pick.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvBillToList.Visible = false;
            }
        }

        /// <summary>
        /// Reruns the ledger search on every key release with non-blank text and preselects the
        /// first match. Blank text unbinds and hides the list.
        /// </summary>
        private void txtBILLTOID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
            {
                dgvBillToList.Visible = true;
                dgvBillToList.DataSource = PopulateBILLTODataGridView();

                if (dgvBillToList.Rows.Count > 0)
                {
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

        /// <summary>
        /// Runs the same LEDGER search as the provider lookup, keyed by the bill-to text, so both
        /// boxes list from the same ledger results. It returns null on blank text or a SQL error,
        /// and con is closed afterwards.
        /// </summary>
        private DataTable PopulateBILLTODataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;

                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtBILLTOID.Text.Trim());

                    dt = new DataTable();

                    da.Fill(dt);

                    return dt;
                }

                return null;
            }
            catch (SqlException ex)
            {
                ex.ToString();
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// A blank bill-to ID clears the bill-to name, so an old name is not left beside an empty
        /// ID.
        /// </summary>
        private void txtBILLTOID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
            {
                txtBILLTONAME.Text = "";
            }
        }

        /// <summary>
        /// Clears the selection that the rebind leaves, before KeyUp reselects row 0.
        /// </summary>
        private void dgvBillToList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvBillToList.ClearSelection();
        }

        /// <summary>
        /// Return copies the ID and name from the current cell's row, hides the list and moves to
        /// txtFROMLOCATION. Escape selects the box text and returns focus there.
        /// </summary>
        private void dgvBillToList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveBillToLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveBillToLedgerDown();
            }

            if (e.KeyCode == Keys.Return && dgvBillToList.Rows.Count > 0)
            {
                txtBILLTOID.Text = dgvBillToList.Rows[dgvBillToList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtBILLTONAME.Text = dgvBillToList.Rows[dgvBillToList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();

                dgvBillToList.Visible = false;
                txtFROMLOCATION.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtBILLTOID.Select(0, txtBILLTOID.Text.Trim().Length);
                txtBILLTOID.Focus();
            }
        }

        /// <summary>
        /// Up helper for the bill-to list. It stops at row 0 and changes Selected only.
        /// </summary>
        private void moveBillToLedgerUp()
        {
            try
            {
                if ((dgvBillToList.RowCount > 0) && (dgvBillToList.SelectedRows.Count > 0))
                {
                    int totalRows = dgvBillToList.Rows.Count;
                    int currentRow = dgvBillToList.SelectedCells[0].OwningRow.Index;

                    if (currentRow == 0)
                        return;

                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[currentRow - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Down helper for the bill-to list. It stops at the last row, index Rows.Count - 1.
        /// </summary>
        private void moveBillToLedgerDown()
        {
            try
            {
                if ((dgvBillToList.RowCount > 0) && (dgvBillToList.SelectedRows.Count > 0))
                {
                    int totalRows = dgvBillToList.Rows.Count;
                    int currentRow = dgvBillToList.SelectedCells[0].OwningRow.Index;

                    if (currentRow == (totalRows - 1))
                        return;

                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[currentRow + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion

        #region FROMLOCATION DISPLAY MODULE PART
        /// <summary>
        /// Hides any toolTipTitle balloon on the from-location box once a character is typed.
        /// </summary>
        private void txtFROMLOCATION_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtFROMLOCATION);
        }

        /// <summary>
        /// Works like the other lookups, but the location list fills only the location box, from
        /// column 0, with no paired name field. Return takes row 0 and moves focus to txtVEHICLENO.
        /// </summary>
        private void txtFROMLOCATION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvFromLocation;

                if ((dgvFromLocation.RowCount > 0) && (dgvFromLocation.SelectedRows.Count > 0))
                {
                    int totalRows = dgvFromLocation.Rows.Count;
                    int currentRow = dgvFromLocation.SelectedCells[0].OwningRow.Index;

                    if (currentRow == (totalRows - 1))
                        return;

                    dgvFromLocation.ClearSelection();
                    dgvFromLocation.Rows[currentRow + 1].Selected = true;
                    dgvFromLocation.CurrentCell = dgvFromLocation.Rows[currentRow + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Return && dgvFromLocation.Visible == true && dgvFromLocation.Rows.Count > 0)
            {
                txtFROMLOCATION.Text = dgvFromLocation.Rows[0].Cells[0].FormattedValue.ToString();

                dgvFromLocation.Focus();
                dgvFromLocation.Visible = false;
                txtVEHICLENO.Focus();
            }
        }

        /// <summary>
        /// Shift+Tab hides the location list without a pick.
        /// </summary>
        private void txtFROMLOCATION_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvFromLocation.Visible = false;
            }
        }

        /// <summary>
        /// Rebinds the location list on each key release with text and preselects the first row.
        /// Blank text unbinds and hides it.
        /// </summary>
        private void txtFROMLOCATION_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFROMLOCATION.Text.Trim()))
            {
                dgvFromLocation.Visible = true;
                dgvFromLocation.DataSource = PopulateFromLocationDataGridView();

                if (dgvFromLocation.Rows.Count > 0)
                {
                    dgvFromLocation.Rows[0].Selected = true;
                    dgvFromLocation.CurrentCell = dgvFromLocation.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvFromLocation.DataSource = null;
                dgvFromLocation.Visible = false;
            }
        }

        private DataTable PopulateFromLocationDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtFROMLOCATION.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;

                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "FROMLOCATION");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtFROMLOCATION.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                    dt = new DataTable();

                    da.Fill(dt);

                    return dt;
                }

                return null;
            }
            catch (SqlException ex)
            {
                ex.ToString();
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// The handler is empty, so leaving the box keeps the typed text and changes nothing else.
        /// </summary>
        private void txtFROMLOCATION_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the selection left by the rebind, before KeyUp selects row 0.
        /// </summary>
        private void dgvFromLocation_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvFromLocation.ClearSelection();
        }

        /// <summary>
        /// Return copies only column 0 of the current cell's row into the box, hides the list and
        /// moves to txtVEHICLENO. Escape selects the box text and refocuses it.
        /// </summary>
        private void dgvFromLocation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveFromLocationLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveFromLocationLedgerDown();
            }

            if (e.KeyCode == Keys.Return && dgvFromLocation.Rows.Count > 0)
            {

                txtFROMLOCATION.Text = dgvFromLocation.Rows[dgvFromLocation.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                dgvFromLocation.Visible = false;
                txtVEHICLENO.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtFROMLOCATION.Select(0, txtFROMLOCATION.Text.Trim().Length);
                txtFROMLOCATION.Focus();
            }
        }

        /// <summary>
        /// Up helper for the location list. It stops at row 0 and changes Selected only.
        /// </summary>
        private void moveFromLocationLedgerUp()
        {
            try
            {
                if ((dgvFromLocation.RowCount > 0) && (dgvFromLocation.SelectedRows.Count > 0))
                {
                    int totalRows = dgvFromLocation.Rows.Count;
                    int currentRow = dgvFromLocation.SelectedCells[0].OwningRow.Index;

                    if (currentRow == 0)
                        return;

                    dgvFromLocation.ClearSelection();
                    dgvFromLocation.Rows[currentRow - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Down helper for the location list. It stops at the last row.
        /// </summary>
        private void moveFromLocationLedgerDown()
        {
            try
            {
                if ((dgvFromLocation.RowCount > 0) && (dgvFromLocation.SelectedRows.Count > 0))
                {
                    int totalRows = dgvFromLocation.Rows.Count;
                    int currentRow = dgvFromLocation.SelectedCells[0].OwningRow.Index;

                    if (currentRow == (totalRows - 1))
                        return;

                    dgvFromLocation.ClearSelection();
                    dgvFromLocation.Rows[currentRow + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion

        #region PAYMENT MODE PART
        /// <summary>
        /// Header clicks give negative indices and are ignored. A content click in column 0 deletes
        /// that row and recomputes the total, so label24 matches the remaining rows.
        /// </summary>
        private void dgvSETTMODE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (e.ColumnIndex == 0)
            {
                dgvSETTMODE.Rows.RemoveAt(e.RowIndex);
                CALCULATESETTAMOUNT();
            }
        }

        /// <summary>
        /// Leaves no row selected after the settlement grid is bound.
        /// </summary>
        private void dgvSETTMODE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSETTMODE.ClearSelection();
        }
        #endregion

        #region "BANK SEARCH - TOP PANEL"
        /// <summary>
        /// Opens the search window only when the current settlement mode needs bank details, as
        /// flagged in bankinfo by cmbSETTMODE_TextChanged.
        /// </summary>
        private void pbBANKHELP_Click(object sender, EventArgs e)
        {
            if (bankinfo == "True")
            {
                helptext = "Inward Bilty Bank Profile";

                SEARCHFORM frmSearch = new SEARCHFORM(this);

                // The delegate is bound to the new form's TXTPDATA and called before Show, so the
                // form receives helptext, session, the firm combo and organization before it
                // appears. It is then shown modeless, with this form as its owner.
                delPassPV delPassTxtVal = new delPassPV(frmSearch.TXTPDATA);
                delPassTxtVal(helptext, session, cmbFIRM, organization);

                frmSearch.Owner = this;
                frmSearch.Show();
            }
        }
        #endregion

        #region PAYMENT MODE ADD BUTTON ACTION PART
        /// <summary>
        /// Checks that mode and amount are filled, showing an EMPTY balloon on the first blank
        /// field and stopping there. It then looks for a row with the same mode, cheque number and
        /// bank id; a match is overwritten with the current inputs, otherwise a new row is added.
        /// For example, with a row CASH whose cheque and bank are blank, adding CASH 200 with the
        /// same blanks sets that row's amount to 200 without adding a second row.
        /// </summary>
        private void btnSETTADD_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbSETTMODE.Text.Trim()))
            {
                toolTipTitle.ToolTipTitle = "EMPTY";
                toolTipTitle.Show("SETTLEMENT MODE SHOULDN'T EMPTY", cmbSETTMODE);
                cmbSETTMODE.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtSETTAMOUNT.Text.Trim()))
            {
                toolTipTitle.ToolTipTitle = "EMPTY";
                toolTipTitle.Show("SETT. AMOUNT SHOULDN'T EMPTY", txtSETTAMOUNT);
                txtSETTAMOUNT.Focus();
                return;
            }

            // A value of -1 means no match. The loop below does not stop at the first match, so
            // when several rows match, the last one is used.
            settrowindex = -1;

            //find match row
            foreach (DataGridViewRow gotrow in dgvSETTMODE.Rows)
            {
                // Compares column 1 (mode), column 3 (cheque) and column 5 (bank id) as formatted
                // text against the trimmed inputs. String.Equals is ordinal, so the match is exact
                // and case-sensitive.
                if ((gotrow.Cells[1].FormattedValue.ToString().Equals(cmbSETTMODE.Text.Trim()))
                    && (gotrow.Cells[3].FormattedValue.ToString().Equals(txtCHEQUE.Text.Trim()))
                    && (gotrow.Cells[5].FormattedValue.ToString().Equals(lblBankId.Text.Trim())))
                {
                    settrowindex = gotrow.Index;
                }
            }

            // With rbtnNEW checked, the grid is filled directly through its Rows collection.
            if (rbtnNEW.Checked == true)
            {
                if (settrowindex != -1)
                {
                    dgvSETTMODE[1, settrowindex].Value = cmbSETTMODE.Text.Trim();
                    dgvSETTMODE[2, settrowindex].Value = txtSETTAMOUNT.Text.Trim();
                    dgvSETTMODE[3, settrowindex].Value = txtCHEQUE.Text.Trim();
                    dgvSETTMODE[4, settrowindex].Value = dateCHEQUE.Text;
                    dgvSETTMODE[5, settrowindex].Value = lblBankId.Text.Trim();
                    dgvSETTMODE[6, settrowindex].Value = txtBANKNAME.Text.Trim();
                    dgvSETTMODE[7, settrowindex].Value = txtSETTREMARK.Text.Trim();

                    CALCULATESETTAMOUNT();

                    // Only mode and amount are cleared; cheque, date, bank and remark keep their
                    // values for the next entry. Clearing the mode text raises
                    // cmbSETTMODE_TextChanged, which reruns the settlement lookup for an empty
                    // code.
                    cmbSETTMODE.Text = "";
                    txtSETTAMOUNT.Text = "";
                    cmbSETTMODE.Focus();
                }
                else
                {
                    // The new row's column layout is: 1 mode, 2 amount as text, 3 cheque, 4 cheque
                    // date as displayed, 5 bank id, 6 bank name and 7 remark. Column 0 is left for
                    // the remove action handled in CellContentClick.
                    dgvSETTMODE.Rows.Add();
                    rowSETT = dgvSETTMODE.Rows.Count - 1;
                    dgvSETTMODE[1, rowSETT].Value = cmbSETTMODE.Text.Trim();
                    dgvSETTMODE[2, rowSETT].Value = txtSETTAMOUNT.Text.Trim();
                    dgvSETTMODE[3, rowSETT].Value = txtCHEQUE.Text.Trim();
                    dgvSETTMODE[4, rowSETT].Value = dateCHEQUE.Text;
                    dgvSETTMODE[5, rowSETT].Value = lblBankId.Text.Trim();
                    dgvSETTMODE[6, rowSETT].Value = txtBANKNAME.Text.Trim();
                    dgvSETTMODE[7, rowSETT].Value = txtSETTREMARK.Text.Trim();

                    CALCULATESETTAMOUNT();

                    cmbSETTMODE.Text = "";
                    txtSETTAMOUNT.Text = "";
                    cmbSETTMODE.Focus();
                }
            }
            else
            {
                // Without a match outside new-entry mode, the way rows are added depends on
                // whether the grid is bound.
                if (settrowindex == -1)
                {
                    // An unbound grid takes rows directly, as in the new-entry path.
                    if (dgvSETTMODE.DataSource == null)
                    {
                        if (settrowindex == -1)
                        {
                            dgvSETTMODE.Rows.Add();
                            rowSETT = dgvSETTMODE.Rows.Count - 1;
                            dgvSETTMODE[1, rowSETT].Value = cmbSETTMODE.Text.Trim();
                            dgvSETTMODE[2, rowSETT].Value = txtSETTAMOUNT.Text.Trim();
                            dgvSETTMODE[3, rowSETT].Value = txtCHEQUE.Text.Trim();
                            dgvSETTMODE[4, rowSETT].Value = dateCHEQUE.Text;
                            dgvSETTMODE[5, rowSETT].Value = lblBankId.Text.Trim();
                            dgvSETTMODE[6, rowSETT].Value = txtBANKNAME.Text.Trim();
                            dgvSETTMODE[7, rowSETT].Value = txtSETTREMARK.Text.Trim();

                            CALCULATESETTAMOUNT();

                            cmbSETTMODE.Text = "";
                            txtSETTAMOUNT.Text = "";
                            cmbSETTMODE.Focus();
                        }
                        else
                        {
                            dgvSETTMODE[1, settrowindex].Value = cmbSETTMODE.Text.Trim();
                            dgvSETTMODE[2, settrowindex].Value = txtSETTAMOUNT.Text.Trim();
                            dgvSETTMODE[3, settrowindex].Value = txtCHEQUE.Text.Trim();
                            dgvSETTMODE[4, settrowindex].Value = dateCHEQUE.Text;
                            dgvSETTMODE[5, settrowindex].Value = lblBankId.Text.Trim();
                            dgvSETTMODE[6, settrowindex].Value = txtBANKNAME.Text.Trim();
                            dgvSETTMODE[7, settrowindex].Value = txtSETTREMARK.Text.Trim();

                            CALCULATESETTAMOUNT();

                            cmbSETTMODE.Text = "";
                            txtSETTAMOUNT.Text = "";
                            cmbSETTMODE.Focus();
                        }
                    }
                    else
                    {
                        // A data-bound DataGridView refuses Rows.Add. The entry therefore goes
                        // into the bound DataTable under its column names and appears in the grid
                        // through the binding.
                        DataTable dtLR = dgvSETTMODE.DataSource as DataTable;
                        DataRow drLR = dtLR.NewRow();

                        drLR["SETTBILLMODE"] = cmbSETTMODE.Text.Trim();
                        drLR["SETTBILLAMOUNT"] = txtSETTAMOUNT.Text.Trim();
                        drLR["SETTCHEQUE"] = txtCHEQUE.Text.Trim();
                        drLR["SETTCHEQUEDATE"] = dateCHEQUE.Text;
                        drLR["SETTBANKID"] = lblBankId.Text.Trim();
                        drLR["SETTBANKNAME"] = txtBANKNAME.Text.Trim();
                        drLR["SETTREMARK"] = txtSETTREMARK.Text.Trim();

                        dtLR.Rows.Add(drLR);

                        CALCULATESETTAMOUNT();

                        cmbSETTMODE.Text = "";
                        txtSETTAMOUNT.Text = "";
                        cmbSETTMODE.Focus();
                    }
                }
                else
                {
                    // A match is overwritten through the grid cells, which works for both bound
                    // and unbound grids.
                    dgvSETTMODE[1, settrowindex].Value = cmbSETTMODE.Text.Trim();
                    dgvSETTMODE[2, settrowindex].Value = txtSETTAMOUNT.Text.Trim();
                    dgvSETTMODE[3, settrowindex].Value = txtCHEQUE.Text.Trim();
                    dgvSETTMODE[4, settrowindex].Value = dateCHEQUE.Text;
                    dgvSETTMODE[5, settrowindex].Value = lblBankId.Text.Trim();
                    dgvSETTMODE[6, settrowindex].Value = txtBANKNAME.Text.Trim();
                    dgvSETTMODE[7, settrowindex].Value = txtSETTREMARK.Text.Trim();

                    CALCULATESETTAMOUNT();

                    cmbSETTMODE.Text = "";
                    txtSETTAMOUNT.Text = "";
                    cmbSETTMODE.Focus();
                }
            }
        }

        private void CALCULATESETTAMOUNT()
        {
            // The total restarts at zero on every call, so it is rebuilt from all rows rather than
            // adjusted. Callers run it after every add, overwrite and removal.
            settamount = 0;

            for (int i = 0; i < dgvSETTMODE.Rows.Count; i++)
            {
                // Adds every row's amount column as a double. A formatted value that does not
                // parse as a number adds nothing. For example, rows of 100 and 50.5 give a label of "(150.50)".
                double rowAmount;
                if (double.TryParse(Convert.ToString(dgvSETTMODE.Rows[i].Cells[2].FormattedValue), out rowAmount))
                    settamount = settamount + rowAmount;
            }

            label24.Text = "(" + settamount.ToString("0.00") + ")";
        }

        /// <summary>
        /// Hides the amount balloon, then filters keys. Digits and control keys such as Backspace
        /// pass; a period (char 46) passes only while the text has none; anything else is dropped.
        /// For example, "12" then "." gives "12.", and a second "." is rejected. Unlike the diesel
        /// and advance boxes, a leading period is accepted here.
        /// </summary>
        private void txtSETTAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtSETTAMOUNT);

            if (e.KeyChar == 46)
            {
                if (txtSETTAMOUNT.Text.Trim().Contains(".") == true)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((!char.IsControl(e.KeyChar) && (!char.IsDigit(e.KeyChar))) && (e.KeyChar != 46))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Each text change looks up the mode code in PCSNP_SETTLEMENTMASTER and reads the first
        /// row's ChequeInfo and BankInfo. A flag counts as set only when its text equals "True".
        /// The results are kept in chequeinfo and bankinfo, which pbBANKHELP_Click checks.
        /// </summary>
        private void cmbSETTMODE_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string query = "select ChequeInfo, BankInfo from PCSNP_SETTLEMENTMASTER where Settlement_Code=@Settlement_Code";
                da = new SqlDataAdapter(query, con);

                da.SelectCommand.Parameters.AddWithValue("@Settlement_Code", cmbSETTMODE.Text.Trim());

                dsSETTINFO = new DataSet();
                da.Fill(dsSETTINFO, "PCSNP_SETTLEMENTMASTER");

                if (dsSETTINFO.Tables["PCSNP_SETTLEMENTMASTER"].Rows.Count > 0)
                {
                    if (dsSETTINFO.Tables["PCSNP_SETTLEMENTMASTER"].Rows[0]["ChequeInfo"].ToString().Equals("True"))
                    {
                        chequeinfo = "True";
                        txtCHEQUE.Enabled = true;
                    }
                    else
                    {
                        chequeinfo = "False";
                        // When the mode has no cheque flag, any typed cheque number is cleared, so
                        // the add button does not carry it into the grid row or use it as a match
                        // key.
                        txtCHEQUE.Text = "";
                        txtCHEQUE.Enabled = false;
                    }

                    if (dsSETTINFO.Tables["PCSNP_SETTLEMENTMASTER"].Rows[0]["BankInfo"].ToString().Equals("True"))
                    {
                        bankinfo = "True";
                        pbBANKHELP.Enabled = true;
                    }
                    else
                    {
                        bankinfo = "False";
                        // When the mode has no bank flag, the bank id is cleared; it is column 5
                        // of grid rows and one of the add button's match keys.
                        lblBankId.Text = "";
                        pbBANKHELP.Enabled = false;
                    }
                }
                else
                {
                    // A code with no master row, including the empty text left after an add,
                    // disables the cheque, bank-name and bank-search inputs and clears the cheque,
                    // bank id and bank name.
                    chequeinfo = "False"; bankinfo = "False";
                    txtCHEQUE.Enabled = false; txtBANKNAME.Enabled = false;
                    pbBANKHELP.Enabled = false;
                    txtCHEQUE.Text = "";
                    lblBankId.Text = ""; txtBANKNAME.Text = "";
                }
            }
            catch (SqlException sqlex)
            {
                // SQL errors and other errors are shown in message boxes with distinct titles, and
                // the finally block closes con in both cases.
                MessageBox.Show(sqlex.ToString(), "ERROR 5082", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "ERROR 5086", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// DECIMAL TXTBOX PART
        /// </summary>
        private void txtDieselQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filters keys for the diesel quantity. Digits and control keys pass; a period passes
            // only when the box is non-empty and has no period yet. For example, "" then "." is
            // rejected, "5" then "." gives "5.", and "5.2" then "." is rejected.
            if (e.KeyChar == 46)
            {
                if (txtDieselQty.Text.Trim().Contains(".") == true || txtDieselQty.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != 46)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// DECIMAL TXTBOX PART
        /// </summary>
        private void txtAdvanceAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Applies the same filter as the diesel box to the advance amount, so it cannot start
            // with a period or hold two.
            if (e.KeyChar == 46)
            {
                if (txtAdvanceAmt.Text.Trim().Contains(".") == true || txtAdvanceAmt.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != 46)
            {
                e.Handled = true;
            }
        }
        #endregion
    }
}
