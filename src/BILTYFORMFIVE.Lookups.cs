/*
 * Provides type-ahead pickers for the form. A key release in an ID textbox runs the SP_LEDGERKEYUP
 * stored procedure with the trimmed text and binds the result to a grid under that box. Down in
 * the textbox moves focus into the grid, and Up and Down inside the grid step the selected row.
 * Enter in either place copies the row's ID and name back into textboxes, hides the grid and moves
 * focus to the next field, which for some pickers depends on rbtnMODIFY. Every lookup shares and
 * overwrites the form's con, cmd, da and dt fields, and each closes con in its finally block.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMFIVE : Form
    {
        #region VEHICLE NO KEYUP
        /// <summary>
        /// Searches vehicles rather than ledgers by passing Action VEHICLE with the trimmed vehicle
        /// number. Returns a new DataTable, which is also stored in the shared dt field. Returns
        /// null when the box is blank or when the query raises a SqlException.
        /// </summary>
        private DataTable PopulateVehicleNoDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    // cmd and da are form-level fields, so each lookup replaces the command and
                    // adapter left by the previous one.
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "VEHICLE");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtVEHICLENO.Text.Trim());

                    dt = new DataTable();
                    // Fill opens con itself when it is closed and closes it again afterwards. The
                    // finally block closes it in every case, so con is closed when this method
                    // returns even if it was open on entry.
                    da.Fill(dt);

                    return dt;

                }

                // Blank or whitespace-only input skips the query; binding this null result unbinds
                // the grid.
                return null;

            }
            catch (SqlException)
            { return null; }
            finally
            { con.Close(); }
        }
        #endregion KEYUP

        #region TEXTBOX VEHICLE NO LEAVE
        /// <summary>
        /// Clears the vehicle type when the vehicle number is left blank. The provider ID and name
        /// filled by a vehicle pick are left as they are.
        /// </summary>
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                cmbVEHICLETYPE.Text = "";

            }//IF
        }
        #endregion TEXTBOX VEHICLE NO LEAVE

        #region DGVVEHICLEOWNERNAMELIST
        /// <summary>
        /// Runs after each rebind and removes any selection the binding left. A row is then
        /// selected only when code sets one, as the KeyUp handlers do for row 0 right after
        /// assigning DataSource.
        /// </summary>
        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }
        /// <summary>
        /// Handles keys while the vehicle grid has focus. Up and Down step the selection through
        /// the helpers, Enter accepts the row holding the current cell, and Escape returns to the
        /// vehicle number box with its text highlighted so typing replaces it.
        /// </summary>
        private void dgvVehOwnerList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            { moveVNumberLedgerUp(); }

            if (e.KeyCode == Keys.Down)
            { moveVNumberLedgerDown(); }

            // Copies four columns, in the order the VEHICLE search returns them: number, type,
            // provider ID and provider name. It then hides the grid and moves on to the from-party
            // box. The row comes from CurrentCell.RowIndex; the Up and Down helpers change only
            // Selected.
            if (e.KeyCode == Keys.Enter && dgvVehOwnerList.Rows.Count > 0)
            {
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                cmbVEHICLETYPE.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                txtVEHPROID.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[2].FormattedValue.ToString();
                txtVEHPRONAME.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[3].FormattedValue.ToString();
                dgvVehOwnerList.Visible = false;
                txtFROMPARTYID.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Highlights from index 0 for the trimmed length, which covers the whole text when
                // it has no surrounding spaces. The grid stays visible.
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }

        }//DGV DOWN
        /// <summary>
        /// Moves the row selection up by one, without wrapping. With row 0 selected, or with
        /// nothing selected, nothing changes. Example: 5 rows with row 3 selected leaves row 2
        /// selected. CurrentCell is not moved.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0)
                {
                    if (dgvVehOwnerList.SelectedRows.Count > 0)
                    {
                        int iTotalRows = dgvVehOwnerList.Rows.Count;
                        int iCurrRowIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;

                        if (iCurrRowIndex == 0)
                        { return; }

                        // Clearing first leaves exactly one selected row; setting Selected alone
                        // would add to an existing selection when the grid allows multiple
                        // selection.
                        dgvVehOwnerList.ClearSelection();
                        dgvVehOwnerList.Rows[iCurrRowIndex - 1].Selected = true;

                    }//IF
                }//IF
            }
            catch (Exception ex)
            {
                // Any exception is caught and dropped, because ToString's result is not kept, so
                // the selection stays where it was.
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the selection down by one and stops at the last row. Example: 4 rows with row 3
        /// selected gives iCurrRowIndex == iTotalRows - 1, so it returns. With row 1 selected, row
        /// 2 becomes the selection.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0)
                {

                    if (dgvVehOwnerList.SelectedRows.Count > 0)
                    {
                        int iTotalRows = dgvVehOwnerList.Rows.Count;
                        int iCurrRowIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;

                        if (iCurrRowIndex == (iTotalRows - 1))
                        {
                            return;
                        }

                        dgvVehOwnerList.ClearSelection();
                        dgvVehOwnerList.Rows[iCurrRowIndex + 1].Selected = true;

                    }//IF
                }//IF
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        #endregion DGVVEHICLEOWNERNAMELIST

        #region TEXTBOX FROM PARTY
        /// <summary>
        /// Any character typed into the from-party box hides the toolTipTitle tooltip on that box.
        /// </summary>
        private void txtFROMPARTYID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtFROMPARTYID);
        }
        /// <summary>
        /// Down moves focus into the source grid and advances its selection. KeyUp left row 0
        /// selected, so the first Down after typing lands on row 1. Enter accepts row 0 straight
        /// from the textbox.
        /// </summary>
        private void txtFROMPARTYID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Focus moves to the grid before the row checks, so it moves even when the grid is
                // empty or already on its last row.
                this.ActiveControl = dgvSourceList;

                if (dgvSourceList.RowCount > 0)
                {
                    if (dgvSourceList.SelectedRows.Count > 0)
                    {
                        int iTotalRows = dgvSourceList.Rows.Count;
                        int iCurrRowIndex = dgvSourceList.SelectedCells[0].OwningRow.Index;

                        if (iCurrRowIndex == (iTotalRows - 1))
                        {
                            return;
                        }

                        dgvSourceList.ClearSelection();
                        dgvSourceList.Rows[iCurrRowIndex + 1].Selected = true;
                        // Unlike the grid's own Up and Down helpers, this also moves CurrentCell,
                        // which the grid's Enter handler reads.
                        dgvSourceList.CurrentCell = dgvSourceList.Rows[iCurrRowIndex + 1].Cells[0];

                    }//IF
                }//IF
            }//DOWN
            // Enter from the textbox always takes row 0, the row KeyUp preselected. The Visible
            // check means nothing is copied once the grid has been hidden by a pick, by blank text
            // or by the PreviewKeyDown combination, even though its DataSource may still be bound.
            if (e.KeyCode == Keys.Enter && dgvSourceList.Visible && dgvSourceList.Rows.Count > 0)
            {
                txtFROMPARTYID.Text = dgvSourceList.Rows[0].Cells[0].FormattedValue.ToString();
                txtFROMPARTYNAME.Text = dgvSourceList.Rows[0].Cells[1].FormattedValue.ToString();
                // The grid is focused and then hidden, and focus is then set explicitly on the
                // to-party ID. The field after a pick therefore does not depend on where WinForms
                // sends focus when a focused control is hidden.
                dgvSourceList.Focus();
                dgvSourceList.Visible = false;
                txtTOPARTYID.Focus();
            }//ENTER
        }
        /// <summary>
        /// Hides the grid only when KeyData equals exactly this flag combination; any other key, or
        /// this one with another modifier, leaves it visible.
        /// </summary>
        private void txtFROMPARTYID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.LButton | Keys.Back))
            {
                dgvSourceList.Visible = false;
            }//HIDE DGV ON CROSS CLICK
        }
        /// <summary>
        /// On every key release with non-blank text, reruns the ledger search, shows the grid and
        /// preselects row 0. A blank box unbinds and hides the grid.
        /// </summary>
        private void txtFROMPARTYID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
            {
                dgvSourceList.Visible = true;
                // A null result, from blank text or a SqlException, unbinds the grid, which stays
                // visible but empty.
                dgvSourceList.DataSource = PopulateSourceDataGridView();

                // Row 0 is both selected and made current, so Enter from the grid and Enter from
                // the textbox take the same row. An empty result skips this and leaves no
                // selection, and the move helpers then do nothing.
                if (dgvSourceList.Rows.Count > 0)
                {
                    dgvSourceList.Rows[0].Selected = true;
                    dgvSourceList.CurrentCell = dgvSourceList.Rows[0].Cells[0];
                }//IF
            }
            else
            {
                dgvSourceList.DataSource = null;
                dgvSourceList.Visible = false;
            }//ELSE
        }//KEYUP
        /// <summary>
        /// Runs the ledger search for the from-party box with Action LEDGER and the trimmed text.
        /// The same procedure and action feed the to-party, transporter, vehicle provider and
        /// bill-to lists, so all five pick from one ledger search.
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

                    // The returned table is also the shared dt field, which the next lookup
                    // replaces; the grid keeps this instance as its DataSource.
                    return dt;
                }

                return null;
            }
            catch (SqlException)
            { return null; }
            finally
            { con.Close(); }
        }
        /// <summary>
        /// Clears the party name only when the ID is left blank. A non-blank ID keeps whatever name
        /// is shown, even if the ID was typed and never picked.
        /// </summary>
        private void txtFROMPARTYID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
            {
                txtFROMPARTYNAME.Text = "";
            }
        }//LEAVE
        /// <summary>
        /// Clears the selection left by each rebind; KeyUp then selects row 0.
        /// </summary>
        private void dgvSourceList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSourceList.ClearSelection();
        }
        /// <summary>
        /// Handles keys while the source grid has focus. Up and Down move the selection, Enter
        /// copies the current-cell row and moves to the to-party box, and Escape returns to the
        /// from-party box with its text highlighted.
        /// </summary>
        private void dgvSourceList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            { moveSourceLedgerUp(); }

            if (e.KeyCode == Keys.Down)
            { moveSourceLedgerDown(); }

            if (e.KeyCode == Keys.Enter && dgvSourceList.Rows.Count > 0)
            {
                // Columns 0 and 1 are the ledger ID and name as the LEDGER search returns them.
                // FormattedValue gives the displayed text, which is what lands in the textboxes.
                txtFROMPARTYID.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtFROMPARTYNAME.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvSourceList.Visible = false;
                txtTOPARTYID.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtFROMPARTYID.Select(0, txtFROMPARTYID.Text.Trim().Length);
                txtFROMPARTYID.Focus();
            }

        }//DGV DOWN
        /// <summary>
        /// Moves the source selection up by one and stops at row 0. It does nothing when no row is
        /// selected, and any exception is dropped.
        /// </summary>
        private void moveSourceLedgerUp()
        {
            try
            {
                if (dgvSourceList.RowCount > 0)
                {
                    if (dgvSourceList.SelectedRows.Count > 0)
                    {
                        int iTotalRows = dgvSourceList.Rows.Count;
                        int iCurrRowIndex = dgvSourceList.SelectedCells[0].OwningRow.Index;

                        if (iCurrRowIndex == 0)
                        { return; }

                        dgvSourceList.ClearSelection();
                        dgvSourceList.Rows[iCurrRowIndex - 1].Selected = true;
                    }//IF
                }//IF
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the source selection down by one and stops at the last row. With 2 rows and row 1
        /// selected, it returns at once.
        /// </summary>
        private void moveSourceLedgerDown()
        {
            try
            {
                if (dgvSourceList.RowCount > 0)
                {
                    if (dgvSourceList.SelectedRows.Count > 0)
                    {
                        int iTotalRows = dgvSourceList.Rows.Count;
                        int iCurrRowIndex = dgvSourceList.SelectedCells[0].OwningRow.Index;

                        if (iCurrRowIndex == (iTotalRows - 1))
                        {
                            return;
                        }

                        dgvSourceList.ClearSelection();
                        dgvSourceList.Rows[iCurrRowIndex + 1].Selected = true;
                    }//IF
                }//IF
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion TEXTBOX FROM PARTY

        #region TEXTBOX TO PARTY
        /// <summary>
        /// Typing in the to-party box hides its tooltip.
        /// </summary>
        private void txtTOPARTYID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtTOPARTYID);
        }
        /// <summary>
        /// Uses the same Down and Enter handling as the from-party box, against the destination
        /// grid.
        /// </summary>
        private void txtTOPARTYID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Focus moves to the destination grid first, even when it has no rows.
                this.ActiveControl = dgvDestinationList;

                if (dgvDestinationList.RowCount > 0)
                {
                    if (dgvDestinationList.SelectedRows.Count > 0)
                    {
                        int iTotalRows = dgvDestinationList.Rows.Count;
                        int iCurrRowIndex = dgvDestinationList.SelectedCells[0].OwningRow.Index;

                        if (iCurrRowIndex == (iTotalRows - 1))
                        {
                            return;
                        }

                        dgvDestinationList.ClearSelection();
                        dgvDestinationList.Rows[iCurrRowIndex + 1].Selected = true;
                        dgvDestinationList.CurrentCell = dgvDestinationList.Rows[iCurrRowIndex + 1].Cells[0];

                    }//IF

                }//IF
            }//DOWN
            // Accepts row 0. With rbtnMODIFY checked, focus skips the transporter box and goes to
            // the vehicle provider ID; otherwise it goes to the transporter ID.
            if (e.KeyCode == Keys.Enter && dgvDestinationList.Visible && dgvDestinationList.Rows.Count > 0)
            {
                txtTOPARTYID.Text = dgvDestinationList.Rows[0].Cells[0].FormattedValue.ToString();
                txtTOPARTYNAME.Text = dgvDestinationList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvDestinationList.Focus();
                dgvDestinationList.Visible = false;
                if (rbtnMODIFY.Checked)
                { txtVEHPROID.Focus(); }
                else
                { txtTRANSPORTID.Focus(); }
            }//ENTER
        }
        /// <summary>
        /// Hides the destination grid only for this exact KeyData combination.
        /// </summary>
        private void txtTOPARTYID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.LButton | Keys.Back))
            {
                dgvDestinationList.Visible = false;
            }//HIDE DGV ON CROSS CLICK
        }
        /// <summary>
        /// Reruns the ledger search for the to-party text on each key release and preselects row 0.
        /// Blank text unbinds and hides the destination grid.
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
                }//IF
            }
            else
            {
                dgvDestinationList.DataSource = null;
                dgvDestinationList.Visible = false;
            }//ELSE
        }//KEYUP
        /// <summary>
        /// Works like the source search but reads txtTOPARTYID. A SqlException yields null, and the
        /// finally block still closes con.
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
            { return null; }
            finally
            { con.Close(); }
        }
        /// <summary>
        /// Clears the to-party name when its ID is left blank.
        /// </summary>
        private void txtTOPARTYID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
            {
                txtTOPARTYNAME.Text = "";
            }
        }//LEAVE
        /// <summary>
        /// Clears the selection left by binding so that only KeyUp's row-0 choice is selected.
        /// </summary>
        private void dgvDestinationList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvDestinationList.ClearSelection();
        }
        /// <summary>
        /// Handles keys while the destination grid has focus. Escape returns to the to-party box
        /// with its text highlighted and leaves the grid visible.
        /// </summary>
        private void dgvDestinationList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            { moveDestinationLedgerUp(); }

            if (e.KeyCode == Keys.Down)
            { moveDestinationLedgerDown(); }

            // Takes the row from CurrentCell. The mode-dependent focus below matches the textbox
            // Enter path, so picking from either place leads to the same next field.
            if (e.KeyCode == Keys.Enter && dgvDestinationList.Rows.Count > 0)
            {
                txtTOPARTYID.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtTOPARTYNAME.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvDestinationList.Visible = false;
                if (rbtnMODIFY.Checked)
                { txtVEHPROID.Focus(); }
                else
                { txtTRANSPORTID.Focus(); }
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtTOPARTYID.Select(0, txtTOPARTYID.Text.Trim().Length);
                txtTOPARTYID.Focus();
            }

        }//DGV DOWN
        /// <summary>
        /// Moves the destination selection up by one, stopping at row 0; with no selection nothing
        /// happens.
        /// </summary>
        private void moveDestinationLedgerUp()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0)
                {
                    if (dgvDestinationList.SelectedRows.Count > 0)
                    {
                        int iTotalRows = dgvDestinationList.Rows.Count;
                        int iCurrRowIndex = dgvDestinationList.SelectedCells[0].OwningRow.Index;

                        if (iCurrRowIndex == 0)
                        { return; }

                        dgvDestinationList.ClearSelection();
                        dgvDestinationList.Rows[iCurrRowIndex - 1].Selected = true;
                    }//IF
                }//IF
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the destination selection down by one. Example: 3 rows with row 0 selected leaves
        /// row 1 selected; with row 2 selected, it returns.
        /// </summary>
        private void moveDestinationLedgerDown()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0)
                {
                    if (dgvDestinationList.SelectedRows.Count > 0)
                    {
                        int iTotalRows = dgvDestinationList.Rows.Count;
                        int iCurrRowIndex = dgvDestinationList.SelectedCells[0].OwningRow.Index;

                        if (iCurrRowIndex == (iTotalRows - 1))
                        {
                            return;
                        }

                        dgvDestinationList.ClearSelection();
                        dgvDestinationList.Rows[iCurrRowIndex + 1].Selected = true;

                    }//IF

                }//IF
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion TEXTBOX TO PARTY

        #region TEXTBOX TRANSPORT
        /// <summary>
        /// Typing in the transporter box hides its tooltip.
        /// </summary>
        private void txtTRANSPORTID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtTRANSPORTID);
        }
        /// <summary>
        /// Down moves focus to the transporter grid and advances the selection and current cell by
        /// one, unless the last row is already selected.
        /// </summary>
        private void txtTRANSPORTID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvTransporterList;

                if (dgvTransporterList.RowCount > 0)
                {
                    if (dgvTransporterList.SelectedRows.Count > 0)
                    {
                        int iTotalRows = dgvTransporterList.Rows.Count;
                        int iCurrRowIndex = dgvTransporterList.SelectedCells[0].OwningRow.Index;

                        if (iCurrRowIndex == (iTotalRows - 1))
                        {
                            return;
                        }

                        dgvTransporterList.ClearSelection();
                        dgvTransporterList.Rows[iCurrRowIndex + 1].Selected = true;
                        dgvTransporterList.CurrentCell = dgvTransporterList.Rows[iCurrRowIndex + 1].Cells[0];

                    }//IF
                }//IF
            }//DOWN
            // Accepts row 0 into the transporter ID and name, then moves to the vehicle provider
            // ID whatever the state of rbtnMODIFY.
            if (e.KeyCode == Keys.Enter && dgvTransporterList.Visible && dgvTransporterList.Rows.Count > 0)
            {
                txtTRANSPORTID.Text = dgvTransporterList.Rows[0].Cells[0].FormattedValue.ToString();
                txtTRANSPORTNAME.Text = dgvTransporterList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvTransporterList.Focus();
                dgvTransporterList.Visible = false;
                txtVEHPROID.Focus();
            }//ENTER
        }
        /// <summary>
        /// Hides the transporter grid only for this exact KeyData combination.
        /// </summary>
        private void txtTRANSPORTID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.LButton | Keys.Back))
            {
                dgvTransporterList.Visible = false;
            }//HIDE DGV ON CROSS CLICK
        }
        /// <summary>
        /// Reruns the ledger search on each key release with non-blank text. Blank text unbinds and
        /// hides the transporter grid.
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
                }//IF
            }
            else
            {
                dgvTransporterList.DataSource = null;
                dgvTransporterList.Visible = false;
            }//ELSE
        }//KEYUP
        /// <summary>
        /// Runs the same LEDGER search with the trimmed transporter text and returns null on blank
        /// input or a SqlException.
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
            { return null; }
            finally
            { con.Close(); }
        }
        /// <summary>
        /// Clears the transporter name when its ID is left blank.
        /// </summary>
        private void txtTRANSPORTID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
            {
                txtTRANSPORTNAME.Text = "";
            }
        }//LEAVE
        /// <summary>
        /// Clears the selection left by each rebind.
        /// </summary>
        private void dgvTransporterList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTransporterList.ClearSelection();
        }
        /// <summary>
        /// Enter copies the current-cell row and goes to the vehicle provider ID, as the textbox
        /// path does. Escape returns to the transporter box.
        /// </summary>
        private void dgvTransporterList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            { moveTransporterLedgerUp(); }

            if (e.KeyCode == Keys.Down)
            { moveTransporterLedgerDown(); }

            if (e.KeyCode == Keys.Enter && dgvTransporterList.Rows.Count > 0)
            {
                txtTRANSPORTID.Text = dgvTransporterList.Rows[dgvTransporterList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtTRANSPORTNAME.Text = dgvTransporterList.Rows[dgvTransporterList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvTransporterList.Visible = false;
                txtVEHPROID.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtTRANSPORTID.Select(0, txtTRANSPORTID.Text.Trim().Length);
                txtTRANSPORTID.Focus();
            }

        }//DGV DOWN
        /// <summary>
        /// Moves the transporter selection up by one, stopping at row 0.
        /// </summary>
        private void moveTransporterLedgerUp()
        {
            try
            {
                if (dgvTransporterList.RowCount > 0)
                {
                    if (dgvTransporterList.SelectedRows.Count > 0)
                    {
                        int iTotalRows = dgvTransporterList.Rows.Count;
                        int iCurrRowIndex = dgvTransporterList.SelectedCells[0].OwningRow.Index;

                        if (iCurrRowIndex == 0)
                        { return; }

                        dgvTransporterList.ClearSelection();
                        dgvTransporterList.Rows[iCurrRowIndex - 1].Selected = true;
                    }//IF
                }//IF
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the transporter selection down by one, stopping at the last row; exceptions are
        /// dropped.
        /// </summary>
        private void moveTransporterLedgerDown()
        {
            try
            {
                if (dgvTransporterList.RowCount > 0)
                {
                    if (dgvTransporterList.SelectedRows.Count > 0)
                    {
                        int iTotalRows = dgvTransporterList.Rows.Count;
                        int iCurrRowIndex = dgvTransporterList.SelectedCells[0].OwningRow.Index;

                        if (iCurrRowIndex == (iTotalRows - 1))
                        {
                            return;
                        }

                        dgvTransporterList.ClearSelection();
                        dgvTransporterList.Rows[iCurrRowIndex + 1].Selected = true;

                    }//IF

                }//IF
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion TEXTBOX TRANSPORT

        #region TEXTBOX VEHICLE PROVIDER
        /// <summary>
        /// Typing in the vehicle provider box hides its tooltip.
        /// </summary>
        private void txtVEHPROID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtVEHPROID);
        }
        /// <summary>
        /// Down moves focus to the provider grid and steps its selection and current cell down one
        /// row when a later row exists.
        /// </summary>
        private void txtVEHPROID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvVehicleProList;

                if (dgvVehicleProList.RowCount > 0)
                {
                    if (dgvVehicleProList.SelectedRows.Count > 0)
                    {
                        int iTotalRows = dgvVehicleProList.Rows.Count;
                        int iCurrRowIndex = dgvVehicleProList.SelectedCells[0].OwningRow.Index;

                        if (iCurrRowIndex == (iTotalRows - 1))
                        {
                            return;
                        }

                        dgvVehicleProList.ClearSelection();
                        dgvVehicleProList.Rows[iCurrRowIndex + 1].Selected = true;
                        dgvVehicleProList.CurrentCell = dgvVehicleProList.Rows[iCurrRowIndex + 1].Cells[0];

                    }//IF
                }//IF
            }//DOWN
            // Accepts row 0. With rbtnMODIFY checked, focus goes to the bill-to ID; otherwise it
            // goes to txtBILTYNO.
            if (e.KeyCode == Keys.Enter && dgvVehicleProList.Visible && dgvVehicleProList.Rows.Count > 0)
            {
                txtVEHPROID.Text = dgvVehicleProList.Rows[0].Cells[0].FormattedValue.ToString();
                txtVEHPRONAME.Text = dgvVehicleProList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvVehicleProList.Focus();
                dgvVehicleProList.Visible = false;
                if (rbtnMODIFY.Checked)
                { txtBILLTOID.Focus(); }
                else
                { txtBILTYNO.Focus(); }

            }//ENTER
        }
        /// <summary>
        /// Hides the provider grid only for this exact KeyData combination.
        /// </summary>
        private void txtVEHPROID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.LButton | Keys.Back))
            {
                dgvVehicleProList.Visible = false;
            }//HIDE DGV ON CROSS CLICK
        }
        /// <summary>
        /// Refreshes the provider list only on key releases inside this box. The vehicle grid's
        /// Enter also writes txtVEHPROID, and it does not run this search.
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
                }//IF
            }
            else
            {
                dgvVehicleProList.DataSource = null;
                dgvVehicleProList.Visible = false;
            }//ELSE
        }//KEYUP
        /// <summary>
        /// Runs the LEDGER search with the trimmed provider text; blank input or a SqlException
        /// gives null.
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
            { return null; }
            finally
            { con.Close(); }
        }
        /// <summary>
        /// Clears the provider name when its ID is left blank.
        /// </summary>
        private void txtVEHPROID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
            {
                txtVEHPRONAME.Text = "";
            }
        }//LEAVE
        /// <summary>
        /// Clears the selection left by each rebind.
        /// </summary>
        private void dgvVehicleProList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehicleProList.ClearSelection();
        }
        /// <summary>
        /// Enter copies the current-cell row and uses the same mode-dependent focus as the textbox
        /// path. Escape returns to the provider box with its text highlighted.
        /// </summary>
        private void dgvVehicleProList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            { moveVehProLedgerUp(); }

            if (e.KeyCode == Keys.Down)
            { moveVehProLedgerDown(); }

            if (e.KeyCode == Keys.Enter && dgvVehicleProList.Rows.Count > 0)
            {
                txtVEHPROID.Text = dgvVehicleProList.Rows[dgvVehicleProList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtVEHPRONAME.Text = dgvVehicleProList.Rows[dgvVehicleProList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvVehicleProList.Visible = false;
                if (rbtnMODIFY.Checked)
                { txtBILLTOID.Focus(); }
                else
                { txtBILTYNO.Focus(); }
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtVEHPROID.Select(0, txtVEHPROID.Text.Trim().Length);
                txtVEHPROID.Focus();
            }

        }//DGV DOWN
        /// <summary>
        /// Moves the provider selection up by one, stopping at row 0.
        /// </summary>
        private void moveVehProLedgerUp()
        {
            try
            {
                if (dgvVehicleProList.RowCount > 0)
                {
                    if (dgvVehicleProList.SelectedRows.Count > 0)
                    {
                        int iTotalRows = dgvVehicleProList.Rows.Count;
                        int iCurrRowIndex = dgvVehicleProList.SelectedCells[0].OwningRow.Index;

                        if (iCurrRowIndex == 0)
                        { return; }

                        dgvVehicleProList.ClearSelection();
                        dgvVehicleProList.Rows[iCurrRowIndex - 1].Selected = true;
                    }//IF
                }//IF
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the provider selection down by one, stopping at the last row.
        /// </summary>
        private void moveVehProLedgerDown()
        {
            try
            {
                if (dgvVehicleProList.RowCount > 0)
                {
                    if (dgvVehicleProList.SelectedRows.Count > 0)
                    {
                        int iTotalRows = dgvVehicleProList.Rows.Count;
                        int iCurrRowIndex = dgvVehicleProList.SelectedCells[0].OwningRow.Index;

                        if (iCurrRowIndex == (iTotalRows - 1))
                        {
                            return;
                        }

                        dgvVehicleProList.ClearSelection();
                        dgvVehicleProList.Rows[iCurrRowIndex + 1].Selected = true;

                    }//IF
                }//IF
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion TEXTBOX VEHICLE PROVIDER

        #region TEXTBOX BILL TO
        /// <summary>
        /// Typing in the bill-to box hides its tooltip.
        /// </summary>
        private void txtBILLTOID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtBILLTOID);
        }
        /// <summary>
        /// Down moves focus to the bill-to grid and advances the selection and current cell by one
        /// unless the last row is already selected.
        /// </summary>
        private void txtBILLTOID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvBillToList;

                if (dgvBillToList.RowCount > 0)
                {
                    if (dgvBillToList.SelectedRows.Count > 0)
                    {
                        int iTotalRows = dgvBillToList.Rows.Count;
                        int iCurrRowIndex = dgvBillToList.SelectedCells[0].OwningRow.Index;

                        if (iCurrRowIndex == (iTotalRows - 1))
                        {
                            return;
                        }

                        dgvBillToList.ClearSelection();
                        dgvBillToList.Rows[iCurrRowIndex + 1].Selected = true;
                        dgvBillToList.CurrentCell = dgvBillToList.Rows[iCurrRowIndex + 1].Cells[0];

                    }//IF

                }//IF
            }//DOWN
            // Accepts row 0 into the bill-to ID and name, hides the grid and moves to txtMATERIAL.
            if (e.KeyCode == Keys.Enter && dgvBillToList.Visible && dgvBillToList.Rows.Count > 0)
            {
                txtBILLTOID.Text = dgvBillToList.Rows[0].Cells[0].FormattedValue.ToString();
                txtBILLTONAME.Text = dgvBillToList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvBillToList.Focus();
                dgvBillToList.Visible = false;
                txtMATERIAL.Focus();
            }//ENTER
        }
        /// <summary>
        /// Hides the bill-to grid only for this exact KeyData combination.
        /// </summary>
        private void txtBILLTOID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.LButton | Keys.Back))
            {
                dgvBillToList.Visible = false;
            }//HIDE DGV ON CROSS CLICK
        }
        /// <summary>
        /// Reruns the ledger search on each key release with non-blank text and preselects row 0.
        /// Blank text unbinds and hides the bill-to grid.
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
                }//IF
            }
            else
            {
                dgvBillToList.DataSource = null;
                dgvBillToList.Visible = false;
            }//ELSE
        }//KEYUP
        /// <summary>
        /// Runs the LEDGER search with the trimmed bill-to text, replacing the shared cmd, da and
        /// dt, and closes con afterwards.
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
            catch (SqlException)
            { return null; }
            finally
            { con.Close(); }
        }
        /// <summary>
        /// Clears the bill-to name when its ID is left blank.
        /// </summary>
        private void txtBILLTOID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
            {
                txtBILLTONAME.Text = "";
            }
        }//LEAVE
        /// <summary>
        /// Clears the selection left by each rebind so that KeyUp alone selects row 0.
        /// </summary>
        private void dgvBillToList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvBillToList.ClearSelection();
        }
        #endregion TEXTBOX BILL TO

    }
}
