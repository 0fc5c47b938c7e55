/*
 * Provides keyboard-driven search lists for five fields on the bilty form (vehicle number, from
 * party, to party, transport and vehicle provider), along with the print button and input locks on
 * two combo boxes. Each lookup runs the same cycle. KeyUp on the text box calls a Populate method,
 * which runs the SP_LEDGERKEYUP stored procedure and binds the result to a grid under the box with
 * the first row selected. Down moves focus into the grid, where Up and Down step the selection,
 * and Return copies a row into the id and name boxes, hides the grid and focuses the next field.
 * Every Populate method shares the form's cmd, da, dt and con fields, and the Leave handlers clear
 * a name box when its id box is left blank.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Speech.Synthesis;
using TRANSPORTMANAGEMENTSOFTWARE.REPORT;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMSIX : Form
    {
        /// <summary>
        /// Opens the bilty detail form only when modify mode is checked and the trimmed bilty
        /// number is not blank; in any other state the click does nothing.
        /// </summary>
        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                if (!string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
                {
                    // passtext is a form field, so this fixed tag stays stored on the form after
                    // the click and is the value handed to the detail form.
                    passtext = "BILTYFIVE";
                    BILTYINFOFORM se = new BILTYINFOFORM();
                    // The detail form's BILTYDETAILOTHER method is taken as a delPASSTH delegate
                    // and called before Show, so the data reaches the new form before it appears.
                    // txtBILTYNO and txtTRANSPORTID are passed as controls rather than as their
                    // text.
                    delPASSTH deldata = se.BILTYDETAILOTHER;
                    deldata(passtext, txtBILTYNO, txtTRANSPORTID, alloweddecimal, session, organization, organization);
                    se.Show();
                }
            }
        }
        /// <summary>
        /// Marks every typed character as handled, so text cannot be typed into the firm combo box.
        /// </summary>
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Delete raises no KeyPress, so it is flagged here in KeyDown, apart from the character
        /// block.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Same Delete handling as the firm combo box, applied to the billed type combo box.
        /// </summary>
        private void cmbBilledType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Blocks typed characters in the billed type combo box, matching cmbFIRM_KeyPress.
        /// </summary>
        private void cmbBilledType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Arrow keys raise no KeyPress, so moving through a list with them leaves the tool tip
        /// showing until a character key is pressed.
        /// </summary>
        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtVEHICLENO); // Hides the tool tip after a Key has been pressed
        }
        /// <summary>
        /// Down hands focus to the vehicle suggestion grid, and Return accepts the first suggestion
        /// without entering the grid.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Focus moves to the grid even when it has no rows or no selection; the step below
                // runs only when a row is selected.
                this.ActiveControl = dgvVehOwnerList;
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvVehOwnerList.Rows.Count;
                    // The index comes from the row of the first selected cell. With 3 rows and row
                    // 0 selected (the state KeyUp leaves), Down selects row 1. With row 2 selected
                    // it returns, because 2 equals rowcount - 1.
                    int selectedrowindex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (selectedrowindex == rowcount - 1)
                    {
                        return;
                    }
                    else
                    {
                        // Clearing first keeps a single row highlighted. CurrentCell is moved too,
                        // so that a later Return in the grid, which reads CurrentCell, takes this
                        // row.
                        dgvVehOwnerList.ClearSelection();
                        dgvVehOwnerList.Rows[selectedrowindex + 1].Selected = true;
                        dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[selectedrowindex + 1].Cells[0];
                    }
                }
            }
            // Return in the text box always takes row 0, whatever is selected, and only while the
            // grid is visible, so a hidden list is never read.
            if (e.KeyCode == Keys.Return)
            {
                if (dgvVehOwnerList.Visible && dgvVehOwnerList.Rows.Count > 0)
                {
                    // Cells are read by position. Columns 0 to 3 of the VEHICLE result fill
                    // number, type, provider id and provider name, so the procedure's column order
                    // must match this order.
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                    cmbVEHICLETYPE.Text = dgvVehOwnerList.Rows[0].Cells[1].FormattedValue.ToString();
                    txtVEHPROID.Text = dgvVehOwnerList.Rows[0].Cells[2].FormattedValue.ToString();
                    txtVEHPRONAME.Text = dgvVehOwnerList.Rows[0].Cells[3].FormattedValue.ToString();
                    // Focus passes through the grid, the grid is hidden, and then txtFROMPARTYID,
                    // the next field in the entry order, takes focus.
                    dgvVehOwnerList.Focus();
                    dgvVehOwnerList.Visible = false;
                    txtFROMPARTYID.Focus();
                }
            }
        }

        /// <summary>
        /// LButton (1) ORed with Back (8) gives Tab (9), so this key data is Shift+Tab. Leaving
        /// backwards hides the vehicle suggestion grid.
        /// </summary>
        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvVehOwnerList.Visible = false;
            }
        }

        /// <summary>
        /// Queries again on every key release while the trimmed text is non-empty, so the list
        /// follows each keystroke. An empty box unbinds and hides the grid.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                dgvVehOwnerList.Visible = true;
                // The DataBindingComplete handler clears the selection, so the first row is
                // selected again below, after binding.
                dgvVehOwnerList.DataSource = PopulateVehicleNoDataGridView();

                // A null result (blank text or a SqlException) leaves the grid with no rows, and
                // this guard then skips the selection.
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    dgvVehOwnerList.Rows[0].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
            }
        }

        /// <summary>
        /// Returns the rows matching the vehicle text, or null when the trimmed text is blank or
        /// the query raises a SqlException. Other exceptions pass to the caller.
        /// </summary>
        private DataTable PopulateVehicleNoDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    // cmd, da and dt are form fields shared by every lookup, so each call replaces
                    // the objects built by the previous one.
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "VEHICLE");
                    // The search term is trimmed here as in the blank check, so spaces around the
                    // text never reach the procedure.
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtVEHICLENO.Text.Trim());
                    dt = new DataTable();
                    // Fill opens con itself if it is closed. The returned table takes whatever
                    // columns the procedure produces.
                    da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                // Runs on every path, including the blank-text return and the caught SqlException,
                // so con is closed after each lookup.
                con.Close();
            }
        }

        /// <summary>
        /// Only an empty vehicle number clears the vehicle type. A non-empty number leaves the type
        /// box as it was, even when the number was typed without choosing a suggestion.
        /// </summary>
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                cmbVEHICLETYPE.Text = "";
                return;
            }
        }

        /// <summary>
        /// Runs after each bind and leaves no row selected. The text box's KeyUp then selects the
        /// first row.
        /// </summary>
        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }

        /// <summary>
        /// Handles keys once focus is inside the vehicle grid: Up and Down step the selection,
        /// Return accepts a row, and Escape goes back to the text box.
        /// </summary>
        private void dgvVehOwnerList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveVNumberLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveVNumberLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                // Unlike Return in the text box, this reads the row of CurrentCell, not row 0, and
                // does not check that the grid is visible.
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    cmbVEHICLETYPE.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    txtVEHPROID.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[2].FormattedValue.ToString();
                    txtVEHPRONAME.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[3].FormattedValue.ToString();
                    dgvVehOwnerList.Visible = false;
                    txtFROMPARTYID.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Selects as many characters from the start as the trimmed text holds (all of it
                // when there are no outer spaces), so the next keystroke replaces the search text.
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }

        /// <summary>
        /// Moves the selection up one row and stops at row 0. It changes only Selected, not
        /// CurrentCell.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                // Both counts are checked so that SelectedCells[0] below exists. With no rows or
                // no selection, nothing happens.
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvVehOwnerList.Rows.Count;
                    int selectedrowindex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (selectedrowindex == 0)
                    {
                        return;
                    }
                    else
                    {
                        dgvVehOwnerList.ClearSelection();
                        dgvVehOwnerList.Rows[selectedrowindex - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is caught and its string is discarded, so a failure during the
                // move is not reported and key handling goes on.
                ex.ToString();
            }
        }

        /// <summary>
        /// Mirror of the up move, stopping at index rowcount - 1. For example, with 5 rows and row
        /// 4 selected, the selection stays where it is.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvVehOwnerList.Rows.Count;
                    int selectedrowindex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (selectedrowindex == rowcount - 1)
                    {
                        return;
                    }
                    else
                    {
                        // As with the up move, only the highlighted row changes here. CurrentCell
                        // is left where it was.
                        dgvVehOwnerList.ClearSelection();
                        dgvVehOwnerList.Rows[selectedrowindex + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Same tool tip handling as the vehicle number box, for the from party box.
        /// </summary>
        private void txtFROMPARTYID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtFROMPARTYID); // Hides the tool tip after a Key has been pressed
        }
        /// <summary>
        /// Follows the vehicle number pattern, but the list comes from the LEDGER lookup and only
        /// two columns are copied.
        /// </summary>
        private void txtFROMPARTYID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Focus moves into the from party grid, and the selection advances one row when a
                // row is already selected.
                this.ActiveControl = dgvSourceList;
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvSourceList.Rows.Count;
                    int selectedrowindex = dgvSourceList.SelectedCells[0].OwningRow.Index;
                    if (selectedrowindex == rowcount - 1)
                    {
                        return;
                    }
                    else
                    {
                        dgvSourceList.ClearSelection();
                        dgvSourceList.Rows[selectedrowindex + 1].Selected = true;
                        // Keeping CurrentCell on the newly selected row lets Return inside the
                        // grid accept that row.
                        dgvSourceList.CurrentCell = dgvSourceList.Rows[selectedrowindex + 1].Cells[0];
                    }
                }
            }
            // Return copies columns 0 and 1 of the first row into the from party id and name, then
            // moves on to txtTOPARTYID.
            if (e.KeyCode == Keys.Return)
            {
                if (dgvSourceList.Visible && dgvSourceList.Rows.Count > 0)
                {
                    txtFROMPARTYID.Text = dgvSourceList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtFROMPARTYNAME.Text = dgvSourceList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvSourceList.Focus();
                    dgvSourceList.Visible = false;
                    txtTOPARTYID.Focus();
                }
            }
        }

        /// <summary>
        /// Shift+Tab out of the from party box hides its grid.
        /// </summary>
        private void txtFROMPARTYID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvSourceList.Visible = false;
            }
        }

        /// <summary>
        /// Same query-on-release cycle as the vehicle box. The source grid is bound, and the first
        /// row is selected when any rows come back.
        /// </summary>
        private void txtFROMPARTYID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
            {
                dgvSourceList.Visible = true;
                dgvSourceList.DataSource = PopulateSourceDataGridView();

                if (dgvSourceList.Rows.Count > 0)
                {
                    dgvSourceList.Rows[0].Selected = true;
                    dgvSourceList.CurrentCell = dgvSourceList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvSourceList.DataSource = null;
                dgvSourceList.Visible = false;
            }
        }

        /// <summary>
        /// Same query as the vehicle lookup, but with Action LEDGER and the from party text, and
        /// with the same null and close rules.
        /// </summary>
        private DataTable PopulateSourceDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtFROMPARTYID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                // Closes the shared connection on each path, as in the vehicle lookup.
                con.Close();
            }
        }

        /// <summary>
        /// Blanks the from party name only when the id box is empty after trimming.
        /// </summary>
        private void txtFROMPARTYID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
            {
                txtFROMPARTYNAME.Text = "";
                return;
            }
        }

        /// <summary>
        /// Clears the selection after each bind, so the first-row selection comes only from KeyUp.
        /// </summary>
        private void dgvSourceList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSourceList.ClearSelection();
        }

        /// <summary>
        /// Up and Down step through the source grid, Return fills the from party id and name from
        /// the CurrentCell row, and Escape goes back to the text box.
        /// </summary>
        private void dgvSourceList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveSourceLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveSourceLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvSourceList.Rows.Count > 0)
                {
                    txtFROMPARTYID.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtFROMPARTYNAME.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    // The grid is hidden before focus moves on, so the list does not stay open
                    // over the next field.
                    dgvSourceList.Visible = false;
                    txtTOPARTYID.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Reselects the search text so the user can retype the party search straight away.
                txtFROMPARTYID.Select(0, txtFROMPARTYID.Text.Trim().Length);
                txtFROMPARTYID.Focus();
            }
        }

        /// <summary>
        /// Moves the source grid selection up one row, stopping at row 0; CurrentCell is not moved.
        /// </summary>
        private void moveSourceLedgerUp()
        {
            try
            {
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvSourceList.Rows.Count;
                    int selectedrowindex = dgvSourceList.SelectedCells[0].OwningRow.Index;
                    if (selectedrowindex == 0)
                    {
                        return;
                    }
                    else
                    {
                        dgvSourceList.ClearSelection();
                        dgvSourceList.Rows[selectedrowindex - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the source grid selection down one row, stopping at the last index.
        /// </summary>
        private void moveSourceLedgerDown()
        {
            try
            {
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvSourceList.Rows.Count;
                    int selectedrowindex = dgvSourceList.SelectedCells[0].OwningRow.Index;
                    if (selectedrowindex == rowcount - 1)
                    {
                        return;
                    }
                    else
                    {
                        dgvSourceList.ClearSelection();
                        dgvSourceList.Rows[selectedrowindex + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Same tool tip handling, for the to party box.
        /// </summary>
        private void txtTOPARTYID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtTOPARTYID); // Hides the tool tip after a Key has been pressed
        }
        /// <summary>
        /// Down and Return for the to party box, with the same LEDGER lookup as the from party box.
        /// </summary>
        private void txtTOPARTYID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Focus goes to the destination grid, and the selection advances one row when one
                // is selected.
                this.ActiveControl = dgvDestinationList;
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvDestinationList.Rows.Count;
                    int selectedrowindex = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                    if (selectedrowindex == rowcount - 1)
                    {
                        return;
                    }
                    else
                    {
                        dgvDestinationList.ClearSelection();
                        dgvDestinationList.Rows[selectedrowindex + 1].Selected = true;
                        dgvDestinationList.CurrentCell = dgvDestinationList.Rows[selectedrowindex + 1].Cells[0];
                    }
                }
            }
            // Return takes row 0 of the visible destination grid for the to party id and name.
            if (e.KeyCode == Keys.Return)
            {
                if (dgvDestinationList.Visible && dgvDestinationList.Rows.Count > 0)
                {
                    txtTOPARTYID.Text = dgvDestinationList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtTOPARTYNAME.Text = dgvDestinationList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvDestinationList.Focus();
                    dgvDestinationList.Visible = false;
                    // In modify mode the next field is txtVEHPROID, skipping txtTRANSPORTID;
                    // otherwise the transport id comes next.
                    if (rbtnMODIFY.Checked)
                    {
                        txtVEHPROID.Focus();
                    }
                    else
                    {
                        txtTRANSPORTID.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Shift+Tab out of the to party box hides the destination grid.
        /// </summary>
        private void txtTOPARTYID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvDestinationList.Visible = false;
            }
        }

        /// <summary>
        /// Queries again on each key release while the to party text is non-empty, and otherwise
        /// unbinds and hides the destination grid.
        /// </summary>
        private void txtTOPARTYID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
            {
                dgvDestinationList.Visible = true;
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

        /// <summary>
        /// LEDGER lookup using the to party text, returning null for blank text or a SqlException
        /// and closing con in every case.
        /// </summary>
        private DataTable PopulateDestinationDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtTOPARTYID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Blanks the to party name only when the id box is left empty.
        /// </summary>
        private void txtTOPARTYID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
            {
                txtTOPARTYNAME.Text = "";
                return;
            }
        }

        /// <summary>
        /// Clears the destination grid's selection after each bind.
        /// </summary>
        private void dgvDestinationList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvDestinationList.ClearSelection();
        }

        /// <summary>
        /// Keys inside the destination grid; Return reads the CurrentCell row and follows the same
        /// modify-mode focus rule as the text box.
        /// </summary>
        private void dgvDestinationList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveDestinationLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveDestinationLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvDestinationList.Rows.Count > 0)
                {
                    txtTOPARTYID.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtTOPARTYNAME.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvDestinationList.Visible = false;
                    // Matches the text box path: modify mode jumps to txtVEHPROID, and new entry
                    // goes to txtTRANSPORTID.
                    if (rbtnMODIFY.Checked)
                    {
                        txtVEHPROID.Focus();
                    }
                    else
                    {
                        txtTRANSPORTID.Focus();
                    }
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtTOPARTYID.Select(0, txtTOPARTYID.Text.Trim().Length);
                txtTOPARTYID.Focus();
            }
        }

        /// <summary>
        /// Moves the destination selection up one row, stopping at row 0.
        /// </summary>
        private void moveDestinationLedgerUp()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvDestinationList.Rows.Count;
                    int selectedrowindex = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                    if (selectedrowindex == 0)
                    {
                        return;
                    }
                    else
                    {
                        dgvDestinationList.ClearSelection();
                        dgvDestinationList.Rows[selectedrowindex - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the destination selection down one row, stopping at rowcount - 1.
        /// </summary>
        private void moveDestinationLedgerDown()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvDestinationList.Rows.Count;
                    int selectedrowindex = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                    if (selectedrowindex == rowcount - 1)
                    {
                        return;
                    }
                    else
                    {
                        dgvDestinationList.ClearSelection();
                        dgvDestinationList.Rows[selectedrowindex + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Same tool tip handling, for the transport id box.
        /// </summary>
        private void txtTRANSPORTID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtTRANSPORTID); // Hides the tool tip after a Key has been pressed
        }
        /// <summary>
        /// Down and Return for the transport id box, using the LEDGER lookup.
        /// </summary>
        private void txtTRANSPORTID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvTransporterList;
                if (dgvTransporterList.RowCount > 0 && dgvTransporterList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvTransporterList.Rows.Count;
                    int selectedrowindex = dgvTransporterList.SelectedCells[0].OwningRow.Index;
                    if (selectedrowindex == rowcount - 1)
                    {
                        return;
                    }
                    else
                    {
                        dgvTransporterList.ClearSelection();
                        dgvTransporterList.Rows[selectedrowindex + 1].Selected = true;
                        dgvTransporterList.CurrentCell = dgvTransporterList.Rows[selectedrowindex + 1].Cells[0];
                    }
                }
            }
            // Return takes the first transporter row, and focus then always goes to txtVEHPROID,
            // whatever the mode.
            if (e.KeyCode == Keys.Return)
            {
                if (dgvTransporterList.Visible && dgvTransporterList.Rows.Count > 0)
                {
                    txtTRANSPORTID.Text = dgvTransporterList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtTRANSPORTNAME.Text = dgvTransporterList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvTransporterList.Focus();
                    dgvTransporterList.Visible = false;
                    txtVEHPROID.Focus();
                }
            }
        }

        /// <summary>
        /// Shift+Tab out of the transport id box hides the transporter grid.
        /// </summary>
        private void txtTRANSPORTID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvTransporterList.Visible = false;
            }
        }

        /// <summary>
        /// Queries again on each key release while the transport text is non-empty, and otherwise
        /// unbinds and hides the transporter grid.
        /// </summary>
        private void txtTRANSPORTID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
            {
                dgvTransporterList.Visible = true;
                dgvTransporterList.DataSource = PopulateTransporterDataGridView();

                if (dgvTransporterList.Rows.Count > 0)
                {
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

        /// <summary>
        /// LEDGER lookup using the transport id text, with the same null returns and connection
        /// close as the other lookups.
        /// </summary>
        private DataTable PopulateTransporterDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtTRANSPORTID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Blanks the transport name only when the transport id is left empty.
        /// </summary>
        private void txtTRANSPORTID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
            {
                txtTRANSPORTNAME.Text = "";
                return;
            }
        }

        /// <summary>
        /// Clears the transporter grid's selection after each bind.
        /// </summary>
        private void dgvTransporterList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTransporterList.ClearSelection();
        }

        /// <summary>
        /// Keys inside the transporter grid: Return fills the transport id and name from the
        /// CurrentCell row and moves focus to txtVEHPROID.
        /// </summary>
        private void dgvTransporterList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveTransporterLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveTransporterLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvTransporterList.Rows.Count > 0)
                {
                    txtTRANSPORTID.Text = dgvTransporterList.Rows[dgvTransporterList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtTRANSPORTNAME.Text = dgvTransporterList.Rows[dgvTransporterList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvTransporterList.Visible = false;
                    txtVEHPROID.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtTRANSPORTID.Select(0, txtTRANSPORTID.Text.Trim().Length);
                txtTRANSPORTID.Focus();
            }
        }

        /// <summary>
        /// Moves the transporter selection up one row, stopping at row 0.
        /// </summary>
        private void moveTransporterLedgerUp()
        {
            try
            {
                if (dgvTransporterList.RowCount > 0 && dgvTransporterList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvTransporterList.Rows.Count;
                    int selectedrowindex = dgvTransporterList.SelectedCells[0].OwningRow.Index;
                    if (selectedrowindex == 0)
                    {
                        return;
                    }
                    else
                    {
                        dgvTransporterList.ClearSelection();
                        dgvTransporterList.Rows[selectedrowindex - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the transporter selection down one row, stopping at the last index.
        /// </summary>
        private void moveTransporterLedgerDown()
        {
            try
            {
                if (dgvTransporterList.RowCount > 0 && dgvTransporterList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvTransporterList.Rows.Count;
                    int selectedrowindex = dgvTransporterList.SelectedCells[0].OwningRow.Index;
                    if (selectedrowindex == rowcount - 1)
                    {
                        return;
                    }
                    else
                    {
                        dgvTransporterList.ClearSelection();
                        dgvTransporterList.Rows[selectedrowindex + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Same tool tip handling, for the vehicle provider id box.
        /// </summary>
        private void txtVEHPROID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtVEHPROID); // Hides the tool tip after a Key has been pressed
        }
        /// <summary>
        /// Down and Return for txtVEHPROID, which the vehicle number lookup can also fill through
        /// its columns 2 and 3.
        /// </summary>
        private void txtVEHPROID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Focus goes to the provider grid, and the selection advances one row when one is
                // selected.
                this.ActiveControl = dgvVehicleProList;
                if (dgvVehicleProList.RowCount > 0 && dgvVehicleProList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvVehicleProList.Rows.Count;
                    int selectedrowindex = dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                    if (selectedrowindex == rowcount - 1)
                    {
                        return;
                    }
                    else
                    {
                        dgvVehicleProList.ClearSelection();
                        dgvVehicleProList.Rows[selectedrowindex + 1].Selected = true;
                        dgvVehicleProList.CurrentCell = dgvVehicleProList.Rows[selectedrowindex + 1].Cells[0];
                    }
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvVehicleProList.Visible && dgvVehicleProList.Rows.Count > 0)
                {
                    // Return copies columns 0 and 1 of the first provider row, replacing any
                    // provider that the vehicle lookup filled in.
                    txtVEHPROID.Text = dgvVehicleProList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtVEHPRONAME.Text = dgvVehicleProList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvVehicleProList.Focus();
                    dgvVehicleProList.Visible = false;
                    // In modify mode the next field is txtBILLTOID; otherwise focus goes to
                    // txtBILTYNO.
                    if (rbtnMODIFY.Checked)
                    {
                        txtBILLTOID.Focus();
                    }
                    else
                    {
                        txtBILTYNO.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Shift+Tab out of the provider box hides the provider grid.
        /// </summary>
        private void txtVEHPROID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvVehicleProList.Visible = false;
            }
        }

        /// <summary>
        /// Queries again on each key release while the provider text is non-empty, and otherwise
        /// unbinds and hides the provider grid.
        /// </summary>
        private void txtVEHPROID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
            {
                dgvVehicleProList.Visible = true;
                dgvVehicleProList.DataSource = PopulateVehicleProviderDataGridView();

                if (dgvVehicleProList.Rows.Count > 0)
                {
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
        /// LEDGER lookup using the trimmed provider text, returning null for blank text or a
        /// SqlException and closing con on every path.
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
                    da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Blanks the provider name only when the provider id is left empty. The vehicle number's
        /// Leave handler does not touch these boxes.
        /// </summary>
        private void txtVEHPROID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
            {
                txtVEHPRONAME.Text = "";
                return;
            }
        }

        private void dgvVehicleProList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }

        /// <summary>
        /// Keys inside the provider grid: Return reads the CurrentCell row and then follows the
        /// same modify-mode focus rule as the text box.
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
            if (e.KeyCode == Keys.Return)
            {
                if (dgvVehicleProList.Rows.Count > 0)
                {
                    txtVEHPROID.Text = dgvVehicleProList.Rows[dgvVehicleProList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtVEHPRONAME.Text = dgvVehicleProList.Rows[dgvVehicleProList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvVehicleProList.Visible = false;
                    if (rbtnMODIFY.Checked)
                    {
                        txtBILLTOID.Focus();
                    }
                    else
                    {
                        txtBILTYNO.Focus();
                    }
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Reselects the provider search text and returns focus to the box, so typing
                // replaces it.
                txtVEHPROID.Select(0, txtVEHPROID.Text.Trim().Length);
                txtVEHPROID.Focus();
            }
        }

        /// <summary>
        /// Moves the provider selection up one row, stopping at row 0, and leaves CurrentCell in
        /// place.
        /// </summary>
        private void moveVehProLedgerUp()
        {
            try
            {
                if (dgvVehicleProList.RowCount > 0 && dgvVehicleProList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvVehicleProList.Rows.Count;
                    int selectedrowindex = dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                    if (selectedrowindex == 0)
                    {
                        return;
                    }
                    else
                    {
                        dgvVehicleProList.ClearSelection();
                        dgvVehicleProList.Rows[selectedrowindex - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during the move is caught and dropped, as in the other move
                // helpers.
                ex.ToString();
            }
        }
    }
}
