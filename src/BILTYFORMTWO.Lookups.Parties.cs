/*
 * Gives the form type-ahead lookup lists for six fields: vehicle number, from party, to party,
 * transporter, vehicle provider and bill-to. Releasing a key in a non-blank box runs the
 * SP_LEDGERKEYUP stored procedure with an @Action value and the trimmed text as @SearchTerm, binds
 * the rows to a companion DataGridView and preselects row 0. Arrow keys move through the list,
 * Return copies a row's cells into the ID and name boxes, hides the list and moves focus on, and
 * Escape returns to the box. The query methods reuse the form-level cmd, da, dt and con fields, so
 * each call replaces the command, adapter and table left by the one before.
 */
using ClosedXML.Excel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMTWO : Form
    {
        #region Vehicle No
        /// <summary>
        /// Every key release in a non-blank box runs a fresh query. Row 0 is selected and made
        /// current only after DataSource is assigned, because binding raises DataBindingComplete,
        /// whose handler below clears the selection. The grid's Return handler reads CurrentCell,
        /// so this step gives it a row to read.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            if (String.IsNullOrEmpty(txtVEHICLENO.Text.Trim()) == false)
            {
                dgvVehOwnerList.Visible = true;
                // If the query fails and returns null, the grid stays visible but has no rows, and
                // the Rows.Count guard below skips the selection.
                dgvVehOwnerList.DataSource = PopulateVehicleNoDataGridView();
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    dgvVehOwnerList.Rows[0].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[0].Cells[0];
                }
            }
            else
            {
                // Text that is blank or only whitespace empties and hides the list without running
                // a query.
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
            }
        }
        /// <summary>
        /// Returns the VEHICLE rows that match the trimmed text. It returns null when the text is
        /// blank or SQL Server raises a SqlException; other exception types are not caught here and
        /// reach the caller. The table it returns is also left in the shared dt field.
        /// </summary>
        private DataTable PopulateVehicleNoDataGridView()
        {
            try
            {
                if (String.IsNullOrEmpty(txtVEHICLENO.Text.Trim()) == false)
                {
                    // SqlDataAdapter.Fill opens a closed connection for the query and restores it
                    // afterwards. The finally block closes con on every path, including the
                    // blank-text path that never uses it.
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    // The grid's Return handler expects VEHICLE results in this column order:
                    // vehicle number, vehicle type, provider ID, provider name.
                    da.SelectCommand.Parameters.AddWithValue("@Action", "VEHICLE");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtVEHICLENO.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException e)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Only the vehicle type is reset when the number is blank. A provider ID and name copied
        /// earlier from a vehicle row are left in place.
        /// </summary>
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                cmbVEHICLETYPE.Text = "";
            }
        }
        /// <summary>
        /// Clears any row the grid selects on its own during binding. KeyUp then selects row 0
        /// itself after the DataSource assignment.
        /// </summary>
        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }
        /// <summary>
        /// Runs while the vehicle list has focus. Up and Down change only the Selected flag,
        /// through the helpers below. Return copies the row under CurrentCell into four fields,
        /// which may not be the highlighted row, and jumps to the from-party ID. Escape puts focus
        /// back in the text box and leaves the list shown.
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
            if (e.KeyCode == Keys.Return && dgvVehOwnerList.Rows.Count > 0)
            {
                // Cells are read by position: 0 is the vehicle number, 1 the vehicle type, 2 the
                // vehicle-provider ID and 3 the vehicle-provider name. If the procedure returns
                // its columns in a different order, the wrong values go into these fields.
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                cmbVEHICLETYPE.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                txtVEHPROID.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[2].FormattedValue.ToString();
                txtVEHPRONAME.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[3].FormattedValue.ToString();
                // Hiding the list before moving focus to txtFROMPARTYID leaves only one lookup
                // list open at a time.
                dgvVehOwnerList.Visible = false;
                txtFROMPARTYID.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Selects from the start for the trimmed length. For the text "AB12 " the first
                // four characters are selected and the trailing space is not.
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }
        /// <summary>
        /// Moves the highlight up one row from the row of the first selected cell and stops at row
        /// 0. It does nothing when the list has no rows or no selected row. Example: with row 2
        /// selected, row 1 becomes selected. It sets Selected only, not CurrentCell, and any
        /// exception is caught and dropped.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0)
                {
                    if (dgvVehOwnerList.SelectedRows.Count > 0)
                    {
                        int rowCount = dgvVehOwnerList.Rows.Count;
                        int index = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                        if (index == 0)
                            return;
                        dgvVehOwnerList.ClearSelection();
                        dgvVehOwnerList.Rows[index - 1].Selected = true;
                    }

                }
            }
            catch (Exception Ex)
            {
                Ex.ToString();
            }
        }
        /// <summary>
        /// Works like the Up helper in the other direction. With 5 rows and row 3 selected, row 4
        /// becomes selected; at row 4, which is rowCount - 1, it returns with no change.
        /// CurrentCell is not moved.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0)
                {
                    if (dgvVehOwnerList.SelectedRows.Count > 0)
                    {
                        int rowCount = dgvVehOwnerList.Rows.Count;
                        int index = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                        if (index == (rowCount - 1))
                            return;
                        dgvVehOwnerList.ClearSelection();
                        dgvVehOwnerList.Rows[index + 1].Selected = true;
                    }

                }
            }
            catch (Exception Ex)
            {
                Ex.ToString();
            }
        }
        #endregion
        #region FROMPARTYID

        /// <summary>
        /// Hides the title tooltip on this box as soon as a character is typed.
        /// </summary>
        private void txtFROMPARTYID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(this.txtFROMPARTYID);
        }
        /// <summary>
        /// Down moves focus into the source list and advances both the selection and CurrentCell by
        /// one row. Starting from the row 0 that KeyUp selected, the first Down lands on row 1. At
        /// the last row it returns, and focus stays in the grid.
        /// </summary>
        private void txtFROMPARTYID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvSourceList;
                if (dgvSourceList.RowCount > 0)
                {
                    if (dgvSourceList.SelectedRows.Count > 0)
                    {
                        int rowCount = dgvSourceList.Rows.Count;
                        int index = dgvSourceList.SelectedCells[0].OwningRow.Index;
                        if (index == (rowCount - 1))
                            return;
                        dgvSourceList.ClearSelection();
                        dgvSourceList.Rows[index + 1].Selected = true;
                        dgvSourceList.CurrentCell = dgvSourceList.Rows[index + 1].Cells[0];
                    }

                }
            }
            // Return in the text box always takes row 0, the first match, whatever row is
            // highlighted. It acts only while the list is visible and has rows.
            if (e.KeyCode == Keys.Return && dgvSourceList.Visible && dgvSourceList.Rows.Count > 0)
            {
                txtFROMPARTYID.Text = dgvSourceList.Rows[0].Cells[0].FormattedValue.ToString();
                txtFROMPARTYNAME.Text = dgvSourceList.Rows[0].Cells[1].FormattedValue.ToString();
                // Focus passes through the grid before it is hidden and then moves to
                // txtFROMLOCATION. The ID is already filled by then, so this box's Leave handler
                // keeps the name.
                dgvSourceList.Focus();
                dgvSourceList.Visible = false;

                txtFROMLOCATION.Focus();

            }
        }
        /// <summary>
        /// Hides the list when the user tabs backwards out of the box. KeyData must equal Shift+Tab
        /// exactly, so adding Ctrl or Alt does not hide it.
        /// </summary>
        private void txtFROMPARTYID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvSourceList.Visible = false;
            }
        }
        /// <summary>
        /// Follows the same flow as the vehicle KeyUp. Non-blank trimmed text queries again and
        /// preselects row 0 after binding; blank text clears and hides the list.
        /// </summary>
        private void txtFROMPARTYID_KeyUp(object sender, KeyEventArgs e)
        {
            if (String.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()) == false)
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
        private DataTable PopulateSourceDataGridView()
        {
            try
            {
                if (String.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()) == false)
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    // The search term is trimmed, so " 12" and "12" run the same search.
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtFROMPARTYID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException e)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Clears the name only when the ID is blank. An ID typed by hand without choosing from the
        /// list keeps the name that was there before.
        /// </summary>
        private void txtFROMPARTYID_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
            {
                txtFROMPARTYNAME.Text = "";
            }
        }
        private void dgvSourceList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSourceList.ClearSelection();
        }
        /// <summary>
        /// Up and Down go to the helpers below. Return copies cells 0 (ledger ID) and 1 (name) of
        /// the CurrentCell row and moves to txtFROMLOCATION. Escape returns focus to the box,
        /// selects its trimmed text and leaves the list shown.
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
            if (e.KeyCode == Keys.Return && dgvSourceList.Rows.Count > 0)
            {
                txtFROMPARTYID.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtFROMPARTYNAME.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvSourceList.Visible = false;

                txtFROMLOCATION.Focus();

            }
            if (e.KeyCode == Keys.Escape)
            {
                txtFROMPARTYID.Select(0, txtFROMPARTYID.Text.Trim().Length);
                txtFROMPARTYID.Focus();
            }
        }
        /// <summary>
        /// Uses the same rule as the vehicle helper: one row up, stopping at row 0. Only the
        /// Selected flag changes.
        /// </summary>
        private void moveSourceLedgerUp()
        {
            try
            {
                if (dgvSourceList.RowCount > 0)
                {
                    if (dgvSourceList.SelectedRows.Count > 0)
                    {
                        int rowCount = dgvSourceList.Rows.Count;
                        int index = dgvSourceList.SelectedCells[0].OwningRow.Index;
                        if (index == 0)
                            return;
                        dgvSourceList.ClearSelection();
                        dgvSourceList.Rows[index - 1].Selected = true;
                    }

                }
            }
            catch (Exception Ex)
            {
                Ex.ToString();
            }
        }
        /// <summary>
        /// Moves one row down and stops at rowCount - 1. For a one-row list the index 0 already
        /// equals rowCount - 1, so nothing changes.
        /// </summary>
        private void moveSourceLedgerDown()
        {
            try
            {
                if (dgvSourceList.RowCount > 0)
                {
                    if (dgvSourceList.SelectedRows.Count > 0)
                    {
                        int rowCount = dgvSourceList.Rows.Count;
                        int index = dgvSourceList.SelectedCells[0].OwningRow.Index;
                        if (index == (rowCount - 1))
                            return;
                        dgvSourceList.ClearSelection();
                        dgvSourceList.Rows[index + 1].Selected = true;
                    }

                }
            }
            catch (Exception Ex)
            {
                Ex.ToString();
            }
        }
        #endregion
        #region TOPARTYID

        private void txtTOPARTYID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(this.txtTOPARTYID);
        }
        /// <summary>
        /// Handles Down and Return the same way as the from-party box, using the destination list.
        /// </summary>
        private void txtTOPARTYID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvDestinationList;
                if (dgvDestinationList.RowCount > 0)
                {
                    if (dgvDestinationList.SelectedRows.Count > 0)
                    {
                        int rowCount = dgvDestinationList.Rows.Count;
                        int index = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                        if (index == (rowCount - 1))
                            return;
                        dgvDestinationList.ClearSelection();
                        dgvDestinationList.Rows[index + 1].Selected = true;
                        dgvDestinationList.CurrentCell = dgvDestinationList.Rows[index + 1].Cells[0];
                    }

                }
            }
            // Return takes row 0 only while the destination list is visible and has rows;
            // otherwise the key does nothing here.
            if (e.KeyCode == Keys.Return && dgvDestinationList.Visible && dgvDestinationList.Rows.Count > 0)
            {
                txtTOPARTYID.Text = dgvDestinationList.Rows[0].Cells[0].FormattedValue.ToString();
                txtTOPARTYNAME.Text = dgvDestinationList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvDestinationList.Focus();
                dgvDestinationList.Visible = false;
                // Both branches of the rbtnMODIFY test focus txtTOLOCATION, so the mode does not
                // change where focus goes.
                if (rbtnMODIFY.Checked == true)
                {
                    txtTOLOCATION.Focus();
                }
                else
                {
                    txtTOLOCATION.Focus();
                }
            }
        }
        /// <summary>
        /// Hides the destination list on an exact Shift+Tab, so it is not left open behind the
        /// previous field.
        /// </summary>
        private void txtTOPARTYID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvDestinationList.Visible = false;
            }
        }
        /// <summary>
        /// Each key release with a non-blank trimmed ID queries through
        /// PopulateDestinationDataGridView and preselects row 0 after binding.
        /// </summary>
        private void txtTOPARTYID_KeyUp(object sender, KeyEventArgs e)
        {
            if (String.IsNullOrEmpty(txtTOPARTYID.Text.Trim()) == false)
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
        /// Returns the LEDGER rows matching the to-party text. It returns null on blank text or a
        /// SqlException, and con is closed in finally.
        /// </summary>
        private DataTable PopulateDestinationDataGridView()
        {
            try
            {
                if (String.IsNullOrEmpty(txtTOPARTYID.Text.Trim()) == false)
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
                else
                {
                    return null;
                }
            }
            catch (SqlException e)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Clears the to-party name only when the ID box is blank after trimming.
        /// </summary>
        private void txtTOPARTYID_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
            {
                txtTOPARTYNAME.Text = "";
            }
        }
        private void dgvDestinationList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvDestinationList.ClearSelection();
        }
        /// <summary>
        /// Up and Down move the highlight only. Return reads the row under CurrentCell, and Escape
        /// selects the box's trimmed text and refocuses it.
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
            if (e.KeyCode == Keys.Return && dgvDestinationList.Rows.Count > 0)
            {
                // Cell 0 is the ledger ID and cell 1 the name, the same layout as the source list.
                txtTOPARTYID.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtTOPARTYNAME.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvDestinationList.Visible = false;
                // As in the text-box handler, either value of rbtnMODIFY sends focus to
                // txtTOLOCATION.
                if (rbtnMODIFY.Checked == true)
                {
                    txtTOLOCATION.Focus();
                }
                else
                {
                    txtTOLOCATION.Focus();
                }

            }
            if (e.KeyCode == Keys.Escape)
            {
                txtTOPARTYID.Select(0, txtTOPARTYID.Text.Trim().Length);
                txtTOPARTYID.Focus();
            }
        }
        /// <summary>
        /// Moves one row up in the destination list and stops at row 0. Exceptions are caught and
        /// dropped.
        /// </summary>
        private void moveDestinationLedgerUp()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0)
                {
                    if (dgvDestinationList.SelectedRows.Count > 0)
                    {
                        int rowCount = dgvDestinationList.Rows.Count;
                        int index = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                        if (index == 0)
                            return;
                        dgvDestinationList.ClearSelection();
                        dgvDestinationList.Rows[index - 1].Selected = true;
                    }

                }
            }
            catch (Exception Ex)
            {
                Ex.ToString();
            }
        }
        /// <summary>
        /// Moves one row down and stops at the last row. CurrentCell is not moved.
        /// </summary>
        private void moveDestinationLedgerDown()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0)
                {
                    if (dgvDestinationList.SelectedRows.Count > 0)
                    {
                        int rowCount = dgvDestinationList.Rows.Count;
                        int index = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                        if (index == (rowCount - 1))
                            return;
                        dgvDestinationList.ClearSelection();
                        dgvDestinationList.Rows[index + 1].Selected = true;
                    }

                }
            }
            catch (Exception Ex)
            {
                Ex.ToString();
            }
        }
        #endregion
        #region TRANSPORTID

        /// <summary>
        /// Hides the title tooltip on the transporter box when a character is typed.
        /// </summary>
        private void txtTRANSPORTID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(this.txtTRANSPORTID);
        }
        /// <summary>
        /// Down moves focus into the transporter list and advances the selection and CurrentCell by
        /// one row, stopping at the last row.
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
                        int rowCount = dgvTransporterList.Rows.Count;
                        int index = dgvTransporterList.SelectedCells[0].OwningRow.Index;
                        if (index == (rowCount - 1))
                            return;
                        dgvTransporterList.ClearSelection();
                        dgvTransporterList.Rows[index + 1].Selected = true;
                        dgvTransporterList.CurrentCell = dgvTransporterList.Rows[index + 1].Cells[0];
                    }

                }
            }
            // Return takes row 0 whatever row is highlighted and sends focus to txtVEHPROID, which
            // has a lookup list of its own.
            if (e.KeyCode == Keys.Return && dgvTransporterList.Visible && dgvTransporterList.Rows.Count > 0)
            {
                txtTRANSPORTID.Text = dgvTransporterList.Rows[0].Cells[0].FormattedValue.ToString();
                txtTRANSPORTNAME.Text = dgvTransporterList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvTransporterList.Focus();
                dgvTransporterList.Visible = false;

                txtVEHPROID.Focus();

            }
        }
        /// <summary>
        /// An exact Shift+Tab hides the transporter list as focus moves back.
        /// </summary>
        private void txtTRANSPORTID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvTransporterList.Visible = false;
            }
        }
        /// <summary>
        /// Queries again on every key release while the trimmed ID is non-blank. Blank text empties
        /// and hides the list.
        /// </summary>
        private void txtTRANSPORTID_KeyUp(object sender, KeyEventArgs e)
        {
            if (String.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()) == false)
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
        /// Uses the LEDGER search with the transporter text. It returns null on blank text or a
        /// SqlException and replaces the shared cmd, da and dt.
        /// </summary>
        private DataTable PopulateTransporterDataGridView()
        {
            try
            {
                if (String.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()) == false)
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
                else
                {
                    return null;
                }
            }
            catch (SqlException e)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Clears the transporter name only when the ID is blank.
        /// </summary>
        private void txtTRANSPORTID_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
            {
                txtTRANSPORTNAME.Text = "";
            }
        }
        private void dgvTransporterList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTransporterList.ClearSelection();
        }
        /// <summary>
        /// Return copies cells 0 and 1 of the CurrentCell row into the transporter ID and name,
        /// hides the list and focuses txtVEHPROID. Escape refocuses the box with its trimmed text
        /// selected.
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
            if (e.KeyCode == Keys.Return && dgvTransporterList.Rows.Count > 0)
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
        }
        /// <summary>
        /// Moves one row up and stops at row 0. With no selected row it does nothing.
        /// </summary>
        private void moveTransporterLedgerUp()
        {
            try
            {
                if (dgvTransporterList.RowCount > 0)
                {
                    if (dgvTransporterList.SelectedRows.Count > 0)
                    {
                        int rowCount = dgvTransporterList.Rows.Count;
                        int index = dgvTransporterList.SelectedCells[0].OwningRow.Index;
                        if (index == 0)
                            return;
                        dgvTransporterList.ClearSelection();
                        dgvTransporterList.Rows[index - 1].Selected = true;
                    }

                }
            }
            catch (Exception Ex)
            {
                Ex.ToString();
            }
        }
        /// <summary>
        /// Moves one row down and stops at rowCount - 1. Selected changes but CurrentCell does not.
        /// </summary>
        private void moveTransporterLedgerDown()
        {
            try
            {
                if (dgvTransporterList.RowCount > 0)
                {
                    if (dgvTransporterList.SelectedRows.Count > 0)
                    {
                        int rowCount = dgvTransporterList.Rows.Count;
                        int index = dgvTransporterList.SelectedCells[0].OwningRow.Index;
                        if (index == (rowCount - 1))
                            return;
                        dgvTransporterList.ClearSelection();
                        dgvTransporterList.Rows[index + 1].Selected = true;
                    }

                }
            }
            catch (Exception Ex)
            {
                Ex.ToString();
            }
        }

        #endregion
        #region VEHPROID

        /// <summary>
        /// Hides the title tooltip on the vehicle-provider box when a character is typed.
        /// </summary>
        private void txtVEHPROID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(this.txtVEHPROID);
        }
        /// <summary>
        /// Down moves into the provider list one row past the current selection. From row 0 with 3
        /// rows it lands on row 1; from row 2 it returns with no change.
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
                        int rowCount = dgvVehicleProList.Rows.Count;
                        int index = dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                        if (index == (rowCount - 1))
                            return;
                        dgvVehicleProList.ClearSelection();
                        dgvVehicleProList.Rows[index + 1].Selected = true;
                        dgvVehicleProList.CurrentCell = dgvVehicleProList.Rows[index + 1].Cells[0];
                    }

                }
            }
            // Return fills the provider ID and name from row 0 only while the list is visible and
            // has rows.
            if (e.KeyCode == Keys.Return && dgvVehicleProList.Visible && dgvVehicleProList.Rows.Count > 0)
            {
                txtVEHPROID.Text = dgvVehicleProList.Rows[0].Cells[0].FormattedValue.ToString();
                txtVEHPRONAME.Text = dgvVehicleProList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvVehicleProList.Focus();
                dgvVehicleProList.Visible = false;
                // Both branches of the rbtnMODIFY test send focus to txtDRIVERID.
                if (rbtnMODIFY.Checked == true)
                {
                    txtDRIVERID.Focus();
                }
                else
                {
                    txtDRIVERID.Focus();
                }
            }
        }
        /// <summary>
        /// An exact Shift+Tab hides the provider list.
        /// </summary>
        private void txtVEHPROID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvVehicleProList.Visible = false;
            }
        }
        /// <summary>
        /// The provider list is refreshed on each key release through
        /// PopulateVehicleProviderDataGridView, then row 0 is selected and made current.
        /// </summary>
        private void txtVEHPROID_KeyUp(object sender, KeyEventArgs e)
        {
            if (String.IsNullOrEmpty(txtVEHPROID.Text.Trim()) == false)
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
        /// Uses the LEDGER search with the provider text. It returns null on blank text or a
        /// SqlException, and con is closed in finally.
        /// </summary>
        private DataTable PopulateVehicleProviderDataGridView()
        {
            try
            {
                if (String.IsNullOrEmpty(txtVEHPROID.Text.Trim()) == false)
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
                else
                {
                    return null;
                }
            }
            catch (SqlException e)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Clears the provider name when the ID is blank. The vehicle list's Return handler also
        /// writes these two boxes, from cells 2 and 3.
        /// </summary>
        private void txtVEHPROID_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
            {
                txtVEHPRONAME.Text = "";
            }
        }
        private void dgvVehicleProList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehicleProList.ClearSelection();
        }
        /// <summary>
        /// Up and Down move the highlight only. Return copies the CurrentCell row into the provider
        /// ID and name, hides the list and focuses txtDRIVERID. Escape refocuses the box.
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
                txtVEHPROID.Text = dgvVehicleProList.Rows[dgvVehicleProList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtVEHPRONAME.Text = dgvVehicleProList.Rows[dgvVehicleProList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvVehicleProList.Visible = false;
                if (rbtnMODIFY.Checked == true)
                {
                    txtDRIVERID.Focus();
                }
                else
                {
                    txtDRIVERID.Focus();
                }

            }
            if (e.KeyCode == Keys.Escape)
            {
                txtVEHPROID.Select(0, txtVEHPROID.Text.Trim().Length);
                txtVEHPROID.Focus();
            }
        }
        /// <summary>
        /// Moves one row up and stops at row 0. Exceptions are caught and dropped.
        /// </summary>
        private void moveVehProLedgerUp()
        {
            try
            {
                if (dgvVehicleProList.RowCount > 0)
                {
                    if (dgvVehicleProList.SelectedRows.Count > 0)
                    {
                        int rowCount = dgvVehicleProList.Rows.Count;
                        int index = dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                        if (index == 0)
                            return;
                        dgvVehicleProList.ClearSelection();
                        dgvVehicleProList.Rows[index - 1].Selected = true;
                    }

                }
            }
            catch (Exception Ex)
            {
                Ex.ToString();
            }
        }
        /// <summary>
        /// Moves one row down and stops at the last row.
        /// </summary>
        private void moveVehProLedgerDown()
        {
            try
            {
                if (dgvVehicleProList.RowCount > 0)
                {
                    if (dgvVehicleProList.SelectedRows.Count > 0)
                    {
                        int rowCount = dgvVehicleProList.Rows.Count;
                        int index = dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                        if (index == (rowCount - 1))
                            return;
                        dgvVehicleProList.ClearSelection();
                        dgvVehicleProList.Rows[index + 1].Selected = true;
                    }

                }
            }
            catch (Exception Ex)
            {
                Ex.ToString();
            }
        }
        #endregion
        #region BILLTOID

        /// <summary>
        /// Hides the title tooltip on the bill-to box when a character is typed.
        /// </summary>
        private void txtBILLTOID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(this.txtBILLTOID);
        }
        /// <summary>
        /// Down moves focus into the bill-to list and advances the selection and CurrentCell by one
        /// row, returning at the last row.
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
                        int rowCount = dgvBillToList.Rows.Count;
                        int index = dgvBillToList.SelectedCells[0].OwningRow.Index;
                        if (index == (rowCount - 1))
                            return;
                        dgvBillToList.ClearSelection();
                        dgvBillToList.Rows[index + 1].Selected = true;
                        dgvBillToList.CurrentCell = dgvBillToList.Rows[index + 1].Cells[0];
                    }

                }
            }
            // Return takes row 0 into the bill-to ID and name while the list is visible and has
            // rows.
            if (e.KeyCode == Keys.Return && dgvBillToList.Visible && dgvBillToList.Rows.Count > 0)
            {
                txtBILLTOID.Text = dgvBillToList.Rows[0].Cells[0].FormattedValue.ToString();
                txtBILLTONAME.Text = dgvBillToList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvBillToList.Focus();
                dgvBillToList.Visible = false;
                // The list is hidden before focus moves on to txtMATERIAL.
                txtMATERIAL.Focus();

            }
        }
        /// <summary>
        /// An exact Shift+Tab hides the bill-to list.
        /// </summary>
        private void txtBILLTOID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvBillToList.Visible = false;
            }
        }
        /// <summary>
        /// Follows the same flow as the other lookups, with rows from PopulateBILLTODataGridView.
        /// Non-blank trimmed text preselects row 0 after binding, and blank text empties and hides
        /// the list.
        /// </summary>
        private void txtBILLTOID_KeyUp(object sender, KeyEventArgs e)
        {
            if (String.IsNullOrEmpty(txtBILLTOID.Text.Trim()) == false)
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
        #endregion

    }
}
