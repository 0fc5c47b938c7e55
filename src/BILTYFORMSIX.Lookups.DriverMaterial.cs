/*
 * Implements keyboard-driven lookups for the bilty form's driver, bill-to ledger, bilty search and
 * material fields, along with numeric-only key filters for the amount boxes and the loading and
 * unloading charge calculation. Each lookup follows the same path. KeyUp on a text box fetches
 * matching rows from the SP_LEDGERKEYUP stored procedure, passing a different @Action each time,
 * and binds them to a grid under the box. Down moves focus into the grid, arrow keys step the
 * highlighted row, and Enter copies the chosen row's cells into the form and moves focus on. The
 * fetch methods share the form's con, cmd, da and dt fields, so they replace each other's command,
 * adapter and table on every call.
 */
using System;
using System.Data;
using System.Timers;
using System.Windows.Forms;
using System.Data.SqlClient;
using ClosedXML.Excel;
using CrystalDecisions.Shared;
using System.Speech.Synthesis;
using System.Speech.Recognition;
using System.Net.NetworkInformation;
using Microsoft.Win32;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMSIX : Form
    {
        /// <summary>
        /// Moves the highlight in dgvVehicleProList one row down. The current row is taken from the
        /// first selected cell, not from CurrentCell. Only the selection changes; CurrentCell stays
        /// where it was.
        /// </summary>
        private void moveVehProLedgerDown()
        {
            try
            {
                // Both counts must be positive, because SelectedCells[0] needs a selection to
                // exist. With no rows or no selection, nothing happens.
                if (dgvVehicleProList.RowCount > 0 && dgvVehicleProList.SelectedRows.Count > 0)
                {
                    int lastRow = dgvVehicleProList.Rows.Count;
                    int currentVehPro = dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                    // At the last row the highlight stays put. Example: with 5 rows and index 4
                    // selected, 4 == 5 - 1, so the method returns and does not index row 5.
                    if (currentVehPro == lastRow - 1)
                        return;
                    // The selection is cleared first so that only the new row is highlighted.
                    dgvVehicleProList.ClearSelection();
                    dgvVehicleProList.Rows[currentVehPro + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception is caught and its text discarded, so a failed move leaves the grid
                // as it was and raises nothing.
                ex.ToString();
            }

        }
        /// <summary>
        /// Any key typed into the driver box hides the tooltip shown on that box.
        /// </summary>
        private void txtDRIVERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtDRIVERID);

        }
        /// <summary>
        /// Handles the two keys that link the driver box to its result grid. Down hands focus to
        /// the grid and advances one row. Enter takes the grid's first row.
        /// </summary>
        private void txtDRIVERID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Focus moves to the grid before the row checks. Even when the grid is empty or on
                // its last row, Down still leaves the user in the grid.
                this.ActiveControl = dgvDriverList;
                if (dgvDriverList.RowCount > 0 && dgvDriverList.SelectedRows.Count > 0)
                {
                    int finalRow = dgvDriverList.Rows.Count;
                    int currentDrv = dgvDriverList.SelectedCells[0].OwningRow.Index;
                    if (currentDrv == finalRow - 1)
                        return;

                    // CurrentCell is set along with Selected. dgvDriverList_KeyDown reads
                    // CurrentCell.RowIndex on Enter, so both must point at the same row.
                    dgvDriverList.ClearSelection();
                    dgvDriverList.Rows[currentDrv + 1].Selected = true;
                    dgvDriverList.CurrentCell = dgvDriverList.Rows[currentDrv + 1].Cells[0];

                }
            }
            // Enter in the text box always takes row 0, the best match for the typed text,
            // whatever row is highlighted. It acts only while the grid is showing and holds at
            // least one row.
            if (e.KeyCode == Keys.Return)
            {
                if (dgvDriverList.Visible == true && dgvDriverList.Rows.Count > 0)
                {
                    // Cell 0 fills the driver id and cell 1 the driver name, so the procedure's
                    // DRIVER result must put the id and the name in its first two columns.
                    txtDRIVERID.Text = dgvDriverList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtDRIVERNAME.Text = dgvDriverList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvDriverList.Focus();
                    // The grid is hidden and focus then moves to the bill-to box. This is the next
                    // step in the entry order: driver, bill-to, material, gross weight.
                    dgvDriverList.Visible = false;
                    txtBILLTOID.Focus();
                }
            }
        }
        private void txtDRIVERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // LButton and Back together make the Tab key value in the Keys enumeration, so this
            // matches Shift+Tab. Tabbing backwards out of the box hides the result grid.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvDriverList.Visible = false;
            }
        }

        /// <summary>
        /// Runs a new search after every key release. Any non-blank text shows the grid, rebinds it
        /// and highlights row 0. Blank or whitespace-only text unbinds and hides the grid.
        /// </summary>
        private void txtDRIVERID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtDRIVERID.Text.Trim()))
            {
                dgvDriverList.Visible = true;
                // PopulateDriverDataGridView returns null on a database error. That null unbinds
                // the grid, so it stays visible but empty.
                dgvDriverList.DataSource = PopulateDriverDataGridView();
                if (dgvDriverList.Rows.Count > 0)
                {
                    // Row 0 is selected and made current after binding.
                    // dgvDriverList_DataBindingComplete clears the selection, and this restores it
                    // so Down and Enter start from the first match.
                    dgvDriverList.Rows[0].Selected = true;
                    dgvDriverList.CurrentCell = dgvDriverList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvDriverList.DataSource = null;
                dgvDriverList.Visible = false;
            }
        }

        private DataTable PopulateDriverDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtDRIVERID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The parameters are added through the adapter's SelectCommand, which is the
                    // cmd built just above.
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "DRIVER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtDRIVERID.Text.Trim());
                    dt = new DataTable();
                    // SqlDataAdapter.Fill opens a closed connection itself and closes it again
                    // afterwards, so no explicit Open is needed here.
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }

            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // A SQL failure is treated as "no matches": the caller gets null and no message is
                // shown.
                return null;
            }
            finally
            {
                // The shared connection is closed on every path, including the blank-text return.
                // This leaves con closed for the next lookup.
                con.Close();
            }
        }

        /// <summary>
        /// On leaving the box, a blank driver id also clears the driver name, so no name remains
        /// without an id. A non-blank id keeps whatever name is there, even if it was typed by
        /// hand.
        /// </summary>
        private void txtDRIVERID_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtDRIVERID.Text.Trim()))
            {
                txtDRIVERNAME.Text = "";
            }
        }

        /// <summary>
        /// Clears the highlight that binding leaves behind. The KeyUp handler then selects row 0
        /// itself.
        /// </summary>
        private void dgvDriverList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvDriverList.ClearSelection();
        }

        /// <summary>
        /// Keyboard handling inside the driver grid: Up and Down step the highlight, Enter accepts
        /// the current row, and Escape returns to the text box.
        /// </summary>
        private void dgvDriverList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveDriverLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveDriverLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                // Unlike Enter in the text box, this reads the row at CurrentCell. CurrentCell
                // must not be null here, which holds after KeyUp or the text box's Down handler
                // has set it.
                if (dgvDriverList.Rows.Count > 0)
                {
                    txtDRIVERID.Text = dgvDriverList.Rows[dgvDriverList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtDRIVERNAME.Text = dgvDriverList.Rows[dgvDriverList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    // After copying the id and name, the grid is hidden and focus goes to the
                    // bill-to box, the same as when the first row is accepted from the text box.
                    dgvDriverList.Visible = false;
                    txtBILLTOID.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape selects the whole trimmed text so the next keystroke replaces it. The
                // grid stays visible.
                txtDRIVERID.Select(0, txtDRIVERID.Text.Trim().Length);
                txtDRIVERID.Focus();
            }
        }
        /// <summary>
        /// Moves the driver grid's highlight up one row, staying put at row 0. Like the down
        /// helper, it changes only the selection, not CurrentCell. Exceptions are caught and
        /// ignored.
        /// </summary>
        private void moveDriverLedgerUp()
        {
            try
            {
                if (dgvDriverList.RowCount > 0 && dgvDriverList.SelectedRows.Count > 0)
                {
                    int finalRow = dgvDriverList.Rows.Count;
                    int currentSundry = dgvDriverList.SelectedCells[0].OwningRow.Index;
                    if (currentSundry == 0)
                        return;

                    dgvDriverList.ClearSelection();
                    dgvDriverList.Rows[currentSundry - 1].Selected = true;

                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the driver grid's highlight down one row, stopping at the last row. The current
        /// row comes from SelectedCells[0], and any exception is ignored.
        /// </summary>
        private void moveDriverLedgerDown()
        {
            try
            {
                if (dgvDriverList.RowCount > 0 && dgvDriverList.SelectedRows.Count > 0)
                {
                    int lastRow = dgvDriverList.Rows.Count;
                    int currentSundry = dgvDriverList.SelectedCells[0].OwningRow.Index;
                    if (currentSundry == lastRow - 1)
                        return;
                    dgvDriverList.ClearSelection();
                    dgvDriverList.Rows[currentSundry + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }
        /// <summary>
        /// Typing in the bill-to box hides the tooltip attached to it.
        /// </summary>
        private void txtBILLTOID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtBILLTOID);

        }
        /// <summary>
        /// Same pattern as the driver box, applied to the bill-to grid. Down moves focus into the
        /// grid and advances both the selection and CurrentCell. Enter accepts row 0 while the grid
        /// is visible.
        /// </summary>
        private void txtBILLTOID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvBillToList;
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int finalRow = dgvBillToList.Rows.Count;
                    int currentSundry = dgvBillToList.SelectedCells[0].OwningRow.Index;
                    if (currentSundry == finalRow - 1)
                        return;

                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[currentSundry + 1].Selected = true;
                    dgvBillToList.CurrentCell = dgvBillToList.Rows[currentSundry + 1].Cells[0];

                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvBillToList.Visible == true && dgvBillToList.Rows.Count > 0)
                {
                    // Cell 0 is the ledger id and cell 1 its name. Focus then moves on to the
                    // material box.
                    txtBILLTOID.Text = dgvBillToList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtBILLTONAME.Text = dgvBillToList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvBillToList.Focus();
                    dgvBillToList.Visible = false;
                    txtMATERIAL.Focus();
                }
            }
        }
        private void txtBILLTOID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab, written as LButton | Back | Shift, hides the bill-to grid when the user
            // tabs backwards.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvBillToList.Visible = false;
            }
        }

        /// <summary>
        /// Searches again on each key release. Non-blank text shows and rebinds the grid and
        /// highlights row 0. Blank text unbinds and hides it.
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
                else
                {
                    return null;
                }

            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Clearing the bill-to id and leaving the box also blanks the bill-to name.
        /// </summary>
        private void txtBILLTOID_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
            {
                txtBILLTONAME.Text = "";
            }
        }

        /// <summary>
        /// Clears the selection after binding. txtBILLTOID_KeyUp then selects row 0.
        /// </summary>
        private void dgvBillToList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvBillToList.ClearSelection();
        }

        /// <summary>
        /// Inside the bill-to grid, Up and Down step the highlight and Enter copies the row at
        /// CurrentCell into the id and name. Escape selects the text in the bill-to box and gives
        /// it focus.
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
            if (e.KeyCode == Keys.Return)
            {
                if (dgvBillToList.Rows.Count > 0)
                {
                    // The row index comes from CurrentCell, so CurrentCell must be set. The KeyUp
                    // and text box Down handlers keep it set.
                    txtBILLTOID.Text = dgvBillToList.Rows[dgvBillToList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtBILLTONAME.Text = dgvBillToList.Rows[dgvBillToList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvBillToList.Visible = false;
                    txtMATERIAL.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtBILLTOID.Select(0, txtBILLTOID.Text.Trim().Length);
                txtBILLTOID.Focus();
            }
        }
        /// <summary>
        /// Moves the bill-to highlight up one row, staying put at index 0. Errors are swallowed.
        /// </summary>
        private void moveBillToLedgerUp()
        {
            try
            {
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int finalRow = dgvBillToList.Rows.Count;
                    int currentSundry = dgvBillToList.SelectedCells[0].OwningRow.Index;
                    if (currentSundry == 0)
                        return;

                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[currentSundry - 1].Selected = true;

                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the bill-to highlight down one row unless it is already on the last row. Errors
        /// are swallowed.
        /// </summary>
        private void moveBillToLedgerDown()
        {
            try
            {
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int lastRow = dgvBillToList.Rows.Count;
                    int currentSundry = dgvBillToList.SelectedCells[0].OwningRow.Index;
                    if (currentSundry == lastRow - 1)
                        return;
                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[currentSundry + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }
        /// <summary>
        /// Limits the AdBlue box to an unsigned decimal. Digits and control keys such as Backspace
        /// pass. A dot passes only if the trimmed text is non-empty and has no dot yet. Every other
        /// key is rejected. Example: "12" then "." gives "12.", a second "." is rejected, and "."
        /// into an empty box is rejected. The check reads the whole text and ignores the caret and
        /// any selection.
        /// </summary>
        private void txtADBLUE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtADBLUE.Text.Trim().Contains(".") || txtADBLUE.Text.Trim().ToString().Length == 0)
                    e.Handled = true;
            }
            else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;

        }



        /// <summary>
        /// The same decimal filter as the AdBlue box, applied to the diesel quantity.
        /// </summary>
        private void txtDieselQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtDieselQty.Text.Trim().Contains(".") || txtDieselQty.Text.Trim().ToString().Length == 0)
                    e.Handled = true;
            }
            else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }

        /// <summary>
        /// The same decimal filter, applied to the diesel amount.
        /// </summary>
        private void txtDieselAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtDieselAmt.Text.Trim().Contains(".") || txtDieselAmt.Text.Trim().ToString().Length == 0)
                    e.Handled = true;
            }
            else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }



        /// <summary>
        /// The same decimal filter for driver cash. A minus sign is rejected like any other
        /// non-digit, so negative values cannot be typed.
        /// </summary>
        private void txtDriverCash_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtDriverCash.Text.Trim().Contains(".") || txtDriverCash.Text.Trim().ToString().Length == 0)
                    e.Handled = true;
            }
            else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }
        /// <summary>
        /// The same decimal filter, applied to trip expenses.
        /// </summary>
        private void txtTRIPEXPENSES_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtTRIPEXPENSES.Text.Trim().Contains(".") || txtTRIPEXPENSES.Text.Trim().ToString().Length == 0)
                    e.Handled = true;
            }
            else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }

        /// <summary>
        /// The same decimal filter, applied to the bhatta amount.
        /// </summary>
        private void txtBHATTA_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtBHATTA.Text.Trim().Contains(".") || txtBHATTA.Text.Trim().ToString().Length == 0)
                    e.Handled = true;
            }
            else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }

        /// <summary>
        /// The same decimal filter, applied to the puncture amount.
        /// </summary>
        private void txtPUNCTURE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPUNCTURE.Text.Trim().Contains(".") || txtPUNCTURE.Text.Trim().ToString().Length == 0)
                    e.Handled = true;
            }
            else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }

        /// <summary>
        /// The same decimal filter, applied to other expenses.
        /// </summary>
        private void txtOTHEXPENSES_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtOTHEXPENSES.Text.Trim().Contains(".") || txtOTHEXPENSES.Text.Trim().ToString().Length == 0)
                    e.Handled = true;
            }
            else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }

        /// <summary>
        /// The same decimal filter, applied to the loading rate.
        /// </summary>
        private void txtLOADINGRATE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtLOADINGRATE.Text.Trim().Contains(".") || txtLOADINGRATE.Text.Trim().ToString().Length == 0)
                    e.Handled = true;
            }
            else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }

        /// <summary>
        /// On leaving the rate box, sets the loading charge to rate times net weight with two
        /// decimals. Example: rate 2.5 and net weight 1200 give "3000.00". The charge is recomputed
        /// only when the rate is positive and the net weight is not blank. A rate of 0 or a blank
        /// rate leaves the charge as it was.
        /// </summary>
        private void txtLOADINGRATE_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!String.IsNullOrEmpty(txtLOADINGRATE.Text.Trim()) && Convert.ToDouble(txtLOADINGRATE.Text.Trim()) > 0 && !String.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()))
                    txtLOADINGCHG.Text = (Convert.ToDouble(txtLOADINGRATE.Text.Trim()) * Convert.ToDouble(txtNETWEIGHT.Text.Trim())).ToString("0.00");
            }
            catch
            {

            }
        }

        private void txtLOADINGRATE_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Delete is allowed in the loading charge only while no positive rate is set. With a rate
        /// present, e.Handled is set to true so the computed charge cannot be deleted this way.
        /// </summary>
        private void txtLOADINGCHG_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (String.IsNullOrEmpty(txtLOADINGRATE.Text.Trim()) || Convert.ToDouble(txtLOADINGRATE.Text.Trim()) <= 0)
                    e.Handled = false;
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// The loading charge takes typed input only while the rate is blank or not above zero. It
        /// then follows the same decimal filter as the other amount boxes. When a rate is set,
        /// every key press is blocked, so the charge can only come from txtLOADINGRATE_Leave.
        /// </summary>
        private void txtLOADINGCHG_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (String.IsNullOrEmpty(txtLOADINGRATE.Text.Trim()) || Convert.ToDouble(txtLOADINGRATE.Text.Trim()) <= 0)
            {
                if (e.KeyChar == '.')
                {
                    if (txtLOADINGCHG.Text.Trim().Contains(".") || txtLOADINGCHG.Text.Trim().ToString().Length == 0)
                        e.Handled = true;
                }
                else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
                    e.Handled = true;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The same decimal filter, applied to the unloading rate.
        /// </summary>
        private void txtUNLOADINGRATE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtUNLOADINGRATE.Text.Trim().Contains(".") || txtUNLOADINGRATE.Text.Trim().ToString().Length == 0)
                    e.Handled = true;
            }
            else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }

        /// <summary>
        /// The unloading counterpart of txtLOADINGRATE_Leave. It sets the unloading charge to rate
        /// times net weight with two decimals, only for a positive rate and a non-blank net weight,
        /// and any parse error leaves the charge untouched.
        /// </summary>
        private void txtUNLOADINGRATE_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!String.IsNullOrEmpty(txtUNLOADINGRATE.Text.Trim()) && Convert.ToDouble(txtUNLOADINGRATE.Text.Trim()) > 0 && !String.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()))
                    txtUNLOADINGCHG.Text = (Convert.ToDouble(txtUNLOADINGRATE.Text.Trim()) * Convert.ToDouble(txtNETWEIGHT.Text.Trim())).ToString("0.00");
            }
            catch
            {

            }
        }

        private void txtUNLOADINGRATE_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Delete is allowed in the unloading charge only when the unloading rate is blank or not
        /// above zero.
        /// </summary>
        private void txtUNLOADINGCHG_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (String.IsNullOrEmpty(txtUNLOADINGRATE.Text.Trim()) || Convert.ToDouble(txtUNLOADINGRATE.Text.Trim()) <= 0)
                    e.Handled = false;
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// While a positive unloading rate is set, every key press in the unloading charge is
        /// blocked, so the value comes only from txtUNLOADINGRATE_Leave. Otherwise the usual
        /// decimal filter applies.
        /// </summary>
        private void txtUNLOADINGCHG_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (String.IsNullOrEmpty(txtUNLOADINGRATE.Text.Trim()) || Convert.ToDouble(txtUNLOADINGRATE.Text.Trim()) <= 0)
            {
                if (e.KeyChar == '.')
                {
                    if (txtUNLOADINGCHG.Text.Trim().Contains(".") || txtUNLOADINGCHG.Text.Trim().ToString().Length == 0)
                        e.Handled = true;
                }
                else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
                    e.Handled = true;
            }
            else
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Typing in the bilty search box hides its tooltip.
        /// </summary>
        private void txtSEARCHBUILTYNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtSEARCHBUILTYNO);
        }

        /// <summary>
        /// Down moves focus into the bilty grid and advances selection and CurrentCell by one row.
        /// Enter accepts the grid's first row.
        /// </summary>
        private void txtSEARCHBUILTYNO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvSearchBuiltyNo;
                if (dgvSearchBuiltyNo.RowCount > 0 && dgvSearchBuiltyNo.SelectedRows.Count > 0)
                {
                    int finalRow = dgvSearchBuiltyNo.Rows.Count;
                    int currentSundry = dgvSearchBuiltyNo.SelectedCells[0].OwningRow.Index;
                    if (currentSundry == finalRow - 1)
                        return;

                    dgvSearchBuiltyNo.ClearSelection();
                    dgvSearchBuiltyNo.Rows[currentSundry + 1].Selected = true;
                    dgvSearchBuiltyNo.CurrentCell = dgvSearchBuiltyNo.Rows[currentSundry + 1].Cells[0];

                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvSearchBuiltyNo.Visible == true && dgvSearchBuiltyNo.Rows.Count > 0)
                {
                    // The bilty grid's columns map as: cell 0 is the bilty number, cell 1 the
                    // transport id, and cell 2 the transport name.
                    txtTRANSPORTID.Text = dgvSearchBuiltyNo.Rows[0].Cells[1].FormattedValue.ToString();
                    txtTRANSPORTNAME.Text = dgvSearchBuiltyNo.Rows[0].Cells[2].FormattedValue.ToString();
                    txtBILTYNO.Text = dgvSearchBuiltyNo.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvSearchBuiltyNo.Focus();
                    dgvSearchBuiltyNo.Visible = false;
                    // LOADBILTYDETAIL runs after the three boxes are filled, so it sees the chosen
                    // bilty number. The search text is cleared only afterwards, and focus then
                    // moves to the bilty date.
                    LOADBILTYDETAIL();
                    txtSEARCHBUILTYNO.Text = "";
                    dateBilty.Focus();
                }
            }
        }
        /// <summary>
        /// Reruns the bilty search on each key release. Non-blank text shows and rebinds the grid
        /// and highlights row 0. Blank text unbinds and hides it.
        /// </summary>
        private void txtSEARCHBUILTYNO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSEARCHBUILTYNO.Text.Trim()))
            {
                dgvSearchBuiltyNo.Visible = true;
                dgvSearchBuiltyNo.DataSource = PopulateBuiltyDataGridView();
                if (dgvSearchBuiltyNo.Rows.Count > 0)
                {
                    dgvSearchBuiltyNo.Rows[0].Selected = true;
                    dgvSearchBuiltyNo.CurrentCell = dgvSearchBuiltyNo.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvSearchBuiltyNo.DataSource = null;
                dgvSearchBuiltyNo.Visible = false;
            }
        }

        private DataTable PopulateBuiltyDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtSEARCHBUILTYNO.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "BILTY");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSEARCHBUILTYNO.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }

            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        private void txtSEARCHBUILTYNO_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the selection that binding leaves. txtSEARCHBUILTYNO_KeyUp re-selects row 0.
        /// </summary>
        private void dgvSearchBuiltyNo_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSearchBuiltyNo.ClearSelection();
        }

        /// <summary>
        /// Inside the bilty grid, Up and Down step the highlight. Enter loads the row at
        /// CurrentCell in the same way as the text box's Enter. Escape selects the search text and
        /// gives it focus.
        /// </summary>
        private void dgvSearchBuiltyNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveBuiltyLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveBuiltyLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvSearchBuiltyNo.Rows.Count > 0)
                {
                    // These cells are read from CurrentCell's row, not row 0, but use the same
                    // column layout: 1 for transport id, 2 for transport name, 0 for bilty number.
                    txtTRANSPORTID.Text = dgvSearchBuiltyNo.Rows[dgvSearchBuiltyNo.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    txtTRANSPORTNAME.Text = dgvSearchBuiltyNo.Rows[dgvSearchBuiltyNo.CurrentCell.RowIndex].Cells[2].FormattedValue.ToString();
                    txtBILTYNO.Text = dgvSearchBuiltyNo.Rows[dgvSearchBuiltyNo.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvSearchBuiltyNo.Visible = false;
                    // The bilty detail is loaded before the search box is cleared and focus moves
                    // to the bilty date, the same order as the text box path.
                    LOADBILTYDETAIL();
                    txtSEARCHBUILTYNO.Text = "";
                    dateBilty.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtSEARCHBUILTYNO.Select(0, txtSEARCHBUILTYNO.Text.Trim().Length);
                txtSEARCHBUILTYNO.Focus();
            }
        }

        /// <summary>
        /// Moves the bilty highlight up one row, stopping at index 0. Exceptions are swallowed.
        /// </summary>
        private void moveBuiltyLedgerUp()
        {
            try
            {
                if (dgvSearchBuiltyNo.RowCount > 0 && dgvSearchBuiltyNo.SelectedRows.Count > 0)
                {
                    int finalRow = dgvSearchBuiltyNo.Rows.Count;
                    int currentSundry = dgvSearchBuiltyNo.SelectedCells[0].OwningRow.Index;
                    if (currentSundry == 0)
                        return;

                    dgvSearchBuiltyNo.ClearSelection();
                    dgvSearchBuiltyNo.Rows[currentSundry - 1].Selected = true;

                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the bilty highlight down one row, stopping at the last row. Exceptions are
        /// swallowed.
        /// </summary>
        private void moveBuiltyLedgerDown()
        {
            try
            {
                if (dgvSearchBuiltyNo.RowCount > 0 && dgvSearchBuiltyNo.SelectedRows.Count > 0)
                {
                    int lastRow = dgvSearchBuiltyNo.Rows.Count;
                    int currentSundry = dgvSearchBuiltyNo.SelectedCells[0].OwningRow.Index;
                    if (currentSundry == lastRow - 1)
                        return;
                    dgvSearchBuiltyNo.ClearSelection();
                    dgvSearchBuiltyNo.Rows[currentSundry + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }
        /// <summary>
        /// Typing in the material box hides its tooltip.
        /// </summary>
        private void txtMATERIAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtMATERIAL);

        }
        /// <summary>
        /// Down moves focus into the material grid and advances selection and CurrentCell. Enter
        /// copies the first row into the material box while the grid is visible.
        /// </summary>
        private void txtMATERIAL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvMaterialList;
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int finalRow = dgvMaterialList.Rows.Count;
                    int currentSundry = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (currentSundry == finalRow - 1)
                        return;

                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[currentSundry + 1].Selected = true;
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[currentSundry + 1].Cells[0];

                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvMaterialList.Visible == true && dgvMaterialList.Rows.Count > 0)
                {
                    // Only cell 0 is used: the material value goes straight into the same box that
                    // was searched. Focus then moves to gross weight, the field after material.
                    txtMATERIAL.Text = dgvMaterialList.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvMaterialList.Focus();
                    dgvMaterialList.Visible = false;
                    txtGROSSWEIGHT.Focus();
                }
            }
        }
        private void txtMATERIAL_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab, written as LButton | Back | Shift, hides the material grid.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvMaterialList.Visible = false;
            }
        }

        /// <summary>
        /// Searches materials on each key release. Non-blank text shows and rebinds the grid and
        /// highlights row 0. Blank text unbinds and hides it.
        /// </summary>
        private void txtMATERIAL_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
            {
                dgvMaterialList.Visible = true;
                dgvMaterialList.DataSource = PopulateMaterialDataGridView();
                if (dgvMaterialList.Rows.Count > 0)
                {
                    dgvMaterialList.Rows[0].Selected = true;
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;
            }
        }

        private DataTable PopulateMaterialDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "MATERIAL");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtMATERIAL.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }

            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        private void txtMATERIAL_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the selection after binding. txtMATERIAL_KeyUp then highlights row 0.
        /// </summary>
        private void dgvMaterialList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvMaterialList.ClearSelection();
        }



    }
}
