/*
 * Gives the bilty form type-ahead ledger lookups for from party, to party, transporter, vehicle
 * provider and bill-to, plus key handling for the vehicle owner list. Each id box runs the same
 * cycle: KeyUp reruns SP_LEDGERKEYUP with the trimmed text and binds the result to a pop-up grid,
 * Down moves focus into that grid, and Enter copies a row's first two cells into the id and name
 * boxes, hides the grid and moves focus on. The five Populate methods share the form's cmd, da, dt
 * and con fields, so each call replaces what the last one left there. Focus runs vehicle, from
 * party, to party, then transporter or (modify mode) vehicle provider, then bilty number or
 * (modify mode) bill-to, and bill-to leads to material.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMTHREE : Form
    {
        /// <summary>
        /// Handles keys while the vehicle owner list has focus. A KeyEventArgs carries one KeyCode,
        /// so at most one of the four independent branches runs per press.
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

            if (e.KeyCode == Keys.Enter)
            {
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    // Enter reads the row under CurrentCell, not the Selected flag that the move
                    // helpers change. Cells 0 to 3 go by position into vehicle number, vehicle
                    // type, provider id and provider name, so reordering the grid's columns would
                    // put values in the wrong boxes.
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    cmbVEHICLETYPE.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    txtVEHPROID.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[2].FormattedValue.ToString();
                    txtVEHPRONAME.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[3].FormattedValue.ToString();
                    // Hiding the list ends this lookup. Focus then goes to the from-party id, the
                    // next field in the entry order.
                    dgvVehOwnerList.Visible = false;
                    txtFROMPARTYID.Focus();
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Escape sends focus back to the vehicle box with its text highlighted. The length
                // is that of the trimmed text, so for "  AB" only 2 characters from position 0 are
                // selected (the two spaces).
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }

        /// <summary>
        /// Moves the Selected flag one row up, starting from the row that owns the first selected
        /// cell. It does nothing when the grid is empty or has no selected row. CurrentCell is left
        /// where it was.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvVehOwnerList.Rows.Count;
                    int index = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    // Row 0 is the top, so nothing changes there. From row 2 the selection is
                    // cleared and row 1 selected.
                    if (index == 0)
                        return;
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[index - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Mirror of the up helper, with the stop at the last row. With 3 rows, index 2 equals
        /// rowcount - 1 and the method returns. From row 0 the selection moves to row 1.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvVehOwnerList.Rows.Count;
                    int index = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (index == rowcount - 1)
                        return;
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[index + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Any typed character hides the toolTipTitle tip attached to the from-party box.
        /// </summary>
        private void txtFROMPARTYID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtFROMPARTYID);
        }

        /// <summary>
        /// Down in the id box hands focus to the source list and steps its selection one row. Enter
        /// takes the list's first row without the user entering the grid.
        /// </summary>
        private void txtFROMPARTYID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvSourceList;
                // Needs a selected row, which KeyUp sets on row 0 after each bind. If that
                // selection is still in place, the first Down lands on row 1. At the last row the
                // selection stays put, but focus has already moved to the grid.
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int n = dgvSourceList.Rows.Count;
                    int i = dgvSourceList.SelectedCells[0].OwningRow.Index;
                    if (i == n - 1)
                        return;
                    dgvSourceList.ClearSelection();
                    dgvSourceList.Rows[i + 1].Selected = true;
                    // CurrentCell is moved along with Selected so the grid's own Enter handler,
                    // which reads CurrentCell.RowIndex, picks the highlighted row.
                    dgvSourceList.CurrentCell = dgvSourceList.Rows[i + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Enter)
            {
                // Enter here always takes row 0, whatever row is highlighted. The Visible check
                // stops a hidden list, which keeps its last rows bound, from filling the boxes.
                if (dgvSourceList.Visible && dgvSourceList.Rows.Count > 0)
                {
                    txtFROMPARTYID.Text = dgvSourceList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtFROMPARTYNAME.Text = dgvSourceList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvSourceList.Focus();
                    dgvSourceList.Visible = false;
                    // After the list is hidden, focus moves on to the to-party id.
                    txtTOPARTYID.Focus();
                }
            }
        }

        private void txtFROMPARTYID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // The list is hidden only when KeyData equals this exact combination. Every other key
            // leaves it as it is.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvSourceList.Visible = false;
            }
        }

        /// <summary>
        /// Runs on every key release, so each keystroke in the box reruns the stored procedure.
        /// Blank or whitespace-only text unbinds and hides the list instead.
        /// </summary>
        private void txtFROMPARTYID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
            {
                dgvSourceList.Visible = true;
                // PopulateSourceDataGridView returns null for blank text or a SqlException.
                // Binding null leaves no rows, so the row-0 step below is skipped.
                dgvSourceList.DataSource = PopulateSourceDataGridView();

                if (dgvSourceList.Rows.Count > 0)
                {
                    // Row 0 is made both selected and current. This gives Down in the text box,
                    // and the grid's move helpers (which do nothing without a selected row), a
                    // starting point.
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

        private DataTable PopulateSourceDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
                {
                    // cmd, da and dt are form-level fields shared by all five Populate methods.
                    // Each call overwrites them, and the table returned is the same object now
                    // held in dt.
                    cmd = new System.Data.SqlClient.SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtFROMPARTYID.Text.Trim());
                    dt = new DataTable();
                    // SqlDataAdapter.Fill opens con itself if it is closed. The finally block then
                    // closes con on every path out, including the blank-text return and the
                    // SqlException return.
                    da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (System.Data.SqlClient.SqlException sqlex)
            {
                sqlex.ToString();
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// When the id box is left blank, the name box is cleared so no earlier pick's name stays
        /// beside an empty id. A non-blank id keeps whatever name is there.
        /// </summary>
        private void txtFROMPARTYID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
            {
                txtFROMPARTYNAME.Text = "";
            }
        }

        /// <summary>
        /// Each bind ends with no row selected. The KeyUp handler then sets row 0 as selected and
        /// current itself.
        /// </summary>
        private void dgvSourceList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSourceList.ClearSelection();
        }

        /// <summary>
        /// Key handling inside the source list, following the same pattern as the vehicle owner
        /// list, with two cells: id and name.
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
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvSourceList.Rows.Count > 0)
                {
                    // Unlike Enter in the text box, this takes the CurrentCell row. Cell 0 goes to
                    // the id box and cell 1 to the name box.
                    txtFROMPARTYID.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtFROMPARTYNAME.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvSourceList.Visible = false;
                    txtTOPARTYID.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape returns to the from-party box and highlights the trimmed-length span from
                // position 0.
                txtFROMPARTYID.Select(0, txtFROMPARTYID.Text.Trim().Length);
                txtFROMPARTYID.Focus();
            }
        }

        /// <summary>
        /// Same rules as the vehicle owner helpers: a selected row is required, the move stops at
        /// row 0, and only Selected changes.
        /// </summary>
        private void moveSourceLedgerUp()
        {
            try
            {
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvSourceList.Rows.Count;
                    int index = dgvSourceList.SelectedCells[0].OwningRow.Index;
                    if (index == 0)
                        return;
                    dgvSourceList.ClearSelection();
                    dgvSourceList.Rows[index - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Steps the selection down one row and stops at the last one. For a 1-row list, index 0
        /// equals rowcount - 1, so nothing happens.
        /// </summary>
        private void moveSourceLedgerDown()
        {
            try
            {
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvSourceList.Rows.Count;
                    int index = dgvSourceList.SelectedCells[0].OwningRow.Index;
                    if (index == rowcount - 1)
                        return;
                    dgvSourceList.ClearSelection();
                    dgvSourceList.Rows[index + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Typing in the to-party box hides its tooltip.
        /// </summary>
        private void txtTOPARTYID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtTOPARTYID);
        }

        /// <summary>
        /// Down moves focus into the destination list and steps its selection and CurrentCell one
        /// row. Enter takes the first row directly.
        /// </summary>
        private void txtTOPARTYID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvDestinationList;
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int n = dgvDestinationList.Rows.Count;
                    int i = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                    if (i == n - 1)
                        return;
                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[i + 1].Selected = true;
                    // Keeping CurrentCell in step means Enter inside the grid then picks this same
                    // row.
                    dgvDestinationList.CurrentCell = dgvDestinationList.Rows[i + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Enter)
            {
                // As with from party, Enter in the box uses row 0 and only while the list is
                // visible.
                if (dgvDestinationList.Visible && dgvDestinationList.Rows.Count > 0)
                {
                    txtTOPARTYID.Text = dgvDestinationList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtTOPARTYNAME.Text = dgvDestinationList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvDestinationList.Focus();
                    dgvDestinationList.Visible = false;
                    // With rbtnMODIFY checked, the transporter field is skipped and focus goes
                    // straight to the vehicle provider id. Otherwise the transporter id comes
                    // next.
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

        private void txtTOPARTYID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Hides the destination list only for this exact KeyData value.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvDestinationList.Visible = false;
            }
        }

        /// <summary>
        /// Each key release reruns the to-party lookup. Clearing the box unbinds and hides the
        /// list.
        /// </summary>
        private void txtTOPARTYID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
            {
                dgvDestinationList.Visible = true;
                // A null result from PopulateDestinationDataGridView binds no rows, so the row-0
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

        private DataTable PopulateDestinationDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
                {
                    cmd = new System.Data.SqlClient.SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtTOPARTYID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (System.Data.SqlClient.SqlException sqlex)
            {
                sqlex.ToString();
                return null;
            }
            finally
            {
                // Closes the shared con on every path, as in the other Populate methods.
                con.Close();
            }
        }

        /// <summary>
        /// A blank to-party id on leaving clears the to-party name.
        /// </summary>
        private void txtTOPARTYID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
            {
                txtTOPARTYNAME.Text = "";
            }
        }

        /// <summary>
        /// Binding leaves no selection. KeyUp selects row 0 afterwards itself.
        /// </summary>
        private void dgvDestinationList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvDestinationList.ClearSelection();
        }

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
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvDestinationList.Rows.Count > 0)
                {
                    // Takes id and name from the CurrentCell row. The focus branch below matches
                    // the text-box Enter path, so both ways of picking lead to the same next
                    // field.
                    txtTOPARTYID.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtTOPARTYNAME.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvDestinationList.Visible = false;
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
                // Escape returns to the to-party box with the trimmed-length span highlighted.
                txtTOPARTYID.Select(0, txtTOPARTYID.Text.Trim().Length);
                txtTOPARTYID.Focus();
            }
        }

        /// <summary>
        /// Moves only the Selected flag up one row. It stops at row 0 and needs a selected row to
        /// start from.
        /// </summary>
        private void moveDestinationLedgerUp()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvDestinationList.Rows.Count;
                    int index = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                    if (index == 0)
                        return;
                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[index - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the Selected flag down one row and stops at the last row. CurrentCell is left
        /// unchanged.
        /// </summary>
        private void moveDestinationLedgerDown()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvDestinationList.Rows.Count;
                    int index = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                    if (index == rowcount - 1)
                        return;
                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[index + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Typing in the transporter box hides its tooltip.
        /// </summary>
        private void txtTRANSPORTID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtTRANSPORTID);
        }

        /// <summary>
        /// Down gives the transporter list focus and steps its selection and CurrentCell one row.
        /// Enter fills id and name from row 0.
        /// </summary>
        private void txtTRANSPORTID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvTransporterList;
                if (dgvTransporterList.RowCount > 0 && dgvTransporterList.SelectedRows.Count > 0)
                {
                    int n = dgvTransporterList.Rows.Count;
                    int i = dgvTransporterList.SelectedCells[0].OwningRow.Index;
                    if (i == n - 1)
                        return;
                    dgvTransporterList.ClearSelection();
                    dgvTransporterList.Rows[i + 1].Selected = true;
                    dgvTransporterList.CurrentCell = dgvTransporterList.Rows[i + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Enter)
            {
                // Works only while the list is visible, so rows left bound after it was hidden are
                // not used.
                if (dgvTransporterList.Visible && dgvTransporterList.Rows.Count > 0)
                {
                    txtTRANSPORTID.Text = dgvTransporterList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtTRANSPORTNAME.Text = dgvTransporterList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvTransporterList.Focus();
                    dgvTransporterList.Visible = false;
                    // Transporter is followed by vehicle provider in both modes. In modify mode
                    // the to-party step jumps past this field.
                    txtVEHPROID.Focus();
                }
            }
        }

        private void txtTRANSPORTID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only this exact KeyData value hides the transporter list.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvTransporterList.Visible = false;
            }
        }

        /// <summary>
        /// Each key release reruns the transporter lookup. A blank box unbinds and hides the list.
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

        private DataTable PopulateTransporterDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
                {
                    cmd = new System.Data.SqlClient.SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtTRANSPORTID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (System.Data.SqlClient.SqlException sqlex)
            {
                sqlex.ToString();
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Leaving the transporter id blank clears the transporter name.
        /// </summary>
        private void txtTRANSPORTID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
            {
                txtTRANSPORTNAME.Text = "";
            }
        }

        /// <summary>
        /// Every bind ends with no row selected. KeyUp sets row 0 afterwards.
        /// </summary>
        private void dgvTransporterList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTransporterList.ClearSelection();
        }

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
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvTransporterList.Rows.Count > 0)
                {
                    // Fills transporter id and name from the CurrentCell row, then moves to the
                    // vehicle provider id, as the text-box Enter path does.
                    txtTRANSPORTID.Text = dgvTransporterList.Rows[dgvTransporterList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtTRANSPORTNAME.Text = dgvTransporterList.Rows[dgvTransporterList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvTransporterList.Visible = false;
                    txtVEHPROID.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape returns to the transporter box with the trimmed-length span highlighted.
                txtTRANSPORTID.Select(0, txtTRANSPORTID.Text.Trim().Length);
                txtTRANSPORTID.Focus();
            }
        }

        /// <summary>
        /// Steps the transporter selection up one row and stops at row 0. A missing selection makes
        /// it do nothing.
        /// </summary>
        private void moveTransporterLedgerUp()
        {
            try
            {
                if (dgvTransporterList.RowCount > 0 && dgvTransporterList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvTransporterList.Rows.Count;
                    int index = dgvTransporterList.SelectedCells[0].OwningRow.Index;
                    if (index == 0)
                        return;
                    dgvTransporterList.ClearSelection();
                    dgvTransporterList.Rows[index - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Steps the transporter selection down one row and stops at the last row.
        /// </summary>
        private void moveTransporterLedgerDown()
        {
            try
            {
                if (dgvTransporterList.RowCount > 0 && dgvTransporterList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvTransporterList.Rows.Count;
                    int index = dgvTransporterList.SelectedCells[0].OwningRow.Index;
                    if (index == rowcount - 1)
                        return;
                    dgvTransporterList.ClearSelection();
                    dgvTransporterList.Rows[index + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Typing in the vehicle provider box hides its tooltip.
        /// </summary>
        private void txtVEHPROID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtVEHPROID);
        }

        /// <summary>
        /// Down gives the vehicle provider list focus and steps its selection one row. Enter fills
        /// id and name from row 0.
        /// </summary>
        private void txtVEHPROID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvVehicleProList;
                if (dgvVehicleProList.RowCount > 0 && dgvVehicleProList.SelectedRows.Count > 0)
                {
                    int n = dgvVehicleProList.Rows.Count;
                    int i = dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                    if (i == n - 1)
                        return;
                    dgvVehicleProList.ClearSelection();
                    dgvVehicleProList.Rows[i + 1].Selected = true;
                    dgvVehicleProList.CurrentCell = dgvVehicleProList.Rows[i + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Enter)
            {
                if (dgvVehicleProList.Visible && dgvVehicleProList.Rows.Count > 0)
                {
                    txtVEHPROID.Text = dgvVehicleProList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtVEHPRONAME.Text = dgvVehicleProList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvVehicleProList.Focus();
                    dgvVehicleProList.Visible = false;
                    // In modify mode focus jumps to the bill-to id. Otherwise it goes to the bilty
                    // number box.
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

        private void txtVEHPROID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only this exact KeyData value hides the vehicle provider list.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvVehicleProList.Visible = false;
            }
        }

        /// <summary>
        /// Each key release reruns the vehicle provider lookup and rebinds the list. A blank box
        /// unbinds and hides it.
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

        private DataTable PopulateVehicleProviderDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
                {
                    cmd = new System.Data.SqlClient.SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtVEHPROID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (System.Data.SqlClient.SqlException sqlex)
            {
                sqlex.ToString();
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Leaving the vehicle provider id blank clears its name, including a name that came from
        /// the vehicle owner list.
        /// </summary>
        private void txtVEHPROID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
            {
                txtVEHPRONAME.Text = "";
            }
        }

        /// <summary>
        /// Binding ends with no selection. KeyUp sets row 0 as selected and current afterwards.
        /// </summary>
        private void dgvVehicleProList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehicleProList.ClearSelection();
        }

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
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvVehicleProList.Rows.Count > 0)
                {
                    // Picks id and name from the CurrentCell row. The focus branch below matches
                    // the text-box Enter path.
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
                // Escape returns to the vehicle provider box with the trimmed-length span
                // highlighted.
                txtVEHPROID.Select(0, txtVEHPROID.Text.Trim().Length);
                txtVEHPROID.Focus();
            }
        }

        /// <summary>
        /// Steps the vehicle provider selection up one row. It stops at row 0 and needs a selected
        /// row.
        /// </summary>
        private void moveVehProLedgerUp()
        {
            try
            {
                if (dgvVehicleProList.RowCount > 0 && dgvVehicleProList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvVehicleProList.Rows.Count;
                    int index = dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                    if (index == 0)
                        return;
                    dgvVehicleProList.ClearSelection();
                    dgvVehicleProList.Rows[index - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Steps the vehicle provider selection down one row and stops at the last row.
        /// </summary>
        private void moveVehProLedgerDown()
        {
            try
            {
                if (dgvVehicleProList.RowCount > 0 && dgvVehicleProList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvVehicleProList.Rows.Count;
                    int index = dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                    if (index == rowcount - 1)
                        return;
                    dgvVehicleProList.ClearSelection();
                    dgvVehicleProList.Rows[index + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Typing in the bill-to box hides its tooltip.
        /// </summary>
        private void txtBILLTOID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtBILLTOID);
        }

        /// <summary>
        /// Down gives the bill-to list focus and steps its selection and CurrentCell one row. Enter
        /// fills id and name from row 0.
        /// </summary>
        private void txtBILLTOID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvBillToList;
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int n = dgvBillToList.Rows.Count;
                    int i = dgvBillToList.SelectedCells[0].OwningRow.Index;
                    if (i == n - 1)
                        return;
                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[i + 1].Selected = true;
                    dgvBillToList.CurrentCell = dgvBillToList.Rows[i + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Enter)
            {
                if (dgvBillToList.Visible && dgvBillToList.Rows.Count > 0)
                {
                    txtBILLTOID.Text = dgvBillToList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtBILLTONAME.Text = dgvBillToList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvBillToList.Focus();
                    dgvBillToList.Visible = false;
                    // Bill-to is followed by material. In new-entry mode the vehicle provider step
                    // goes to the bilty number instead of here.
                    txtMATERIAL.Focus();
                }
            }
        }

        private void txtBILLTOID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only this exact KeyData value hides the bill-to list.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvBillToList.Visible = false;
            }
        }

        /// <summary>
        /// Each key release reruns the bill-to lookup. A blank box unbinds and hides the list.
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
                    cmd = new System.Data.SqlClient.SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtBILLTOID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (System.Data.SqlClient.SqlException sqlex)
            {
                sqlex.ToString();
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Leaving the bill-to id blank clears the bill-to name.
        /// </summary>
        private void txtBILLTOID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
            {
                txtBILLTONAME.Text = "";
            }
        }

        /// <summary>
        /// Binding ends with no selection. KeyUp reselects row 0 afterwards.
        /// </summary>
        private void dgvBillToList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvBillToList.ClearSelection();
        }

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
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvBillToList.Rows.Count > 0)
                {
                    // Fills bill-to id and name from the CurrentCell row, then moves focus to
                    // material, as the text-box Enter path does.
                    txtBILLTOID.Text = dgvBillToList.Rows[dgvBillToList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtBILLTONAME.Text = dgvBillToList.Rows[dgvBillToList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvBillToList.Visible = false;
                    txtMATERIAL.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape returns to the bill-to box with the trimmed-length span highlighted.
                txtBILLTOID.Select(0, txtBILLTOID.Text.Trim().Length);
                txtBILLTOID.Focus();
            }
        }
    }
}
