/*
 * Runs the keyboard-driven lookups and resets for the outward trip history form: typing in a
 * location, transporter, vehicle or material box fills a suggestion grid beside it, and Up, Down,
 * Return and Escape move between the box and its grid. Each lookup calls the stored procedure
 * SP_LEDGERKEYUP with an @Action code and the trimmed text, filling a DataTable through the form's
 * shared cmd, da, dt and con fields. Return copies the chosen row's cells into the entry boxes,
 * hides the grid and moves focus along the entry order. Two reset methods clear the grids and
 * fields for new entry or for modify mode, and the radio buttons decide which one a firm change
 * triggers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using System.Speech.Synthesis;
using System.Speech.AudioFormat;
using System.Media;
using ClosedXML.Excel;
using DataTable = System.Data.DataTable;
using ListBox = System.Windows.Forms.ListBox;
using ComboBox = System.Windows.Forms.ComboBox;
using TextBox = System.Windows.Forms.TextBox;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class TRIPHISTORYOUTWARD : Form
    {
        /// <summary>
        /// Prepares the form for a new trip: empties and hides every suggestion grid, clears all
        /// entry fields, sets the trip count back to "1", disables the bilty search box and enables
        /// the transporter fields. It then calls DEFOWNERTRANSPORT and GETTRIPSERIESBIND and leaves
        /// focus on the firm combo.
        /// </summary>
        private void GETRESET()
        {
            // Setting DataSource to null before hiding drops the old result rows, so a grid
            // reopened later shows only fresh results.
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;

            dgvFromLocation.DataSource = null;
            dgvFromLocation.Visible = false;

            dgvToLocation.DataSource = null;
            dgvToLocation.Visible = false;

            dgvTransporterList.DataSource = null;
            dgvTransporterList.Visible = false;

            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;

            dgvFuelList.DataSource = null;
            dgvFuelList.Visible = false;

            dgvSearchBuiltyNo.DataSource = null;
            dgvSearchBuiltyNo.Visible = false;

            txtVEHICLENO.Text = "";
            cmbVEHICLETYPE.Text = "";
            txtFROMLOCATION.Text = "";
            txtTOLOCATION.Text = "";
            txtTRANSPORTID.Text = "";
            txtTRANSPORTNAME.Text = "";
            txtBILTYNO.Text = "";
            txtMATERIAL.Text = "";
            txtQTY.Text = "";
            cmbUOM.Text = "";
            txtTRIPRATE.Text = "";
            txtFUELTYPE.Text = "";
            txtPUMPQUANTITY.Text = "";
            cmbFUELUOM.Text = "";
            // The trip count restarts at 1 rather than empty; txtTOTTRIP_KeyPress only lets digits
            // in afterwards.
            txtTOTTRIP.Text = "1";
            txtREMARK.Text = "";
            txtSEARCHBUILTYNO.Text = "";
            // Bilty search is only usable in modify mode; GETMRESET turns it back on.
            txtSEARCHBUILTYNO.Enabled = false;

            // Transporter entry is open in new mode; GETMRESET disables these two boxes for modify
            // mode.
            txtTRANSPORTID.Enabled = true;
            txtTRANSPORTNAME.Enabled = true;
            DEFOWNERTRANSPORT();
            GETTRIPSERIESBIND();
            cmbFIRM.Focus();
        }

        /// <summary>
        /// Prepares the form for modify mode: clears grids and fields like GETRESET, but enables
        /// the bilty search box and disables the transporter ID and name boxes. Unlike GETRESET it
        /// does not call DEFOWNERTRANSPORT or GETTRIPSERIESBIND.
        /// </summary>
        private void GETMRESET()
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;

            dgvFromLocation.DataSource = null;
            dgvFromLocation.Visible = false;

            dgvToLocation.DataSource = null;
            dgvToLocation.Visible = false;

            dgvTransporterList.DataSource = null;
            dgvTransporterList.Visible = false;

            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;

            dgvFuelList.DataSource = null;
            dgvFuelList.Visible = false;

            dgvSearchBuiltyNo.DataSource = null;
            dgvSearchBuiltyNo.Visible = false;

            txtVEHICLENO.Text = "";
            cmbVEHICLETYPE.Text = "";
            txtFROMLOCATION.Text = "";
            txtTOLOCATION.Text = "";
            txtTRANSPORTID.Text = "";
            txtTRANSPORTNAME.Text = "";
            txtBILTYNO.Text = "";
            txtMATERIAL.Text = "";
            txtQTY.Text = "";
            cmbUOM.Text = "";
            txtTRIPRATE.Text = "";
            txtFUELTYPE.Text = "";
            txtPUMPQUANTITY.Text = "";
            cmbFUELUOM.Text = "";
            txtTOTTRIP.Text = "1";
            txtREMARK.Text = "";
            txtSEARCHBUILTYNO.Text = "";
            txtSEARCHBUILTYNO.Enabled = true;

            // With the transporter boxes disabled, the to-location Enter handlers skip straight to
            // the vehicle number when rbtnMODIFY is checked.
            txtTRANSPORTID.Enabled = false;
            txtTRANSPORTNAME.Enabled = false;
            cmbFIRM.Focus();
        }

        /// <summary>
        /// Swallows the Delete key so the firm combo's text cannot be erased from the keyboard.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Marks every typed character as handled, so the firm combo's text changes only through
        /// list selection, not typing.
        /// </summary>
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// A firm change resets the whole form in the current mode, so no data entered for one firm
        /// carries over to another.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                // GETRESET already calls GETTRIPSERIESBIND, so in this branch that method runs
                // twice in a row.
                GETRESET();
                GETTRIPSERIESBIND();
            }

            if (rbtnMODIFY.Checked == true)
            {
                GETMRESET();
            }
        }

        /// <summary>
        /// Accepts only digits and control keys such as Backspace; any other character is dropped,
        /// so the trip count can hold only unsigned whole numbers.
        /// </summary>
        private void txtTOTTRIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Lets the pump quantity hold digits and at most one decimal point: with "12.5" in the box
        /// a second '.' is rejected, while "12" followed by '.' is accepted. A point is also
        /// accepted as the first character.
        /// </summary>
        private void txtPUMPQUANTITY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPUMPQUANTITY.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any keystroke in the box hides the tooltip shown on it.
        /// </summary>
        private void txtFROMLOCATION_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtFROMLOCATION);
        }

        /// <summary>
        /// Down moves focus into the from-location grid and advances its selection by one row;
        /// Return takes the first grid row, not the highlighted one, as the chosen location.
        /// </summary>
        private void txtFROMLOCATION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvFromLocation;

                // Only acts when a whole row is selected, which txtFROMLOCATION_KeyUp provides by
                // selecting row 0 after each lookup.
                if (dgvFromLocation.RowCount > 0)
                {
                    if (dgvFromLocation.SelectedRows.Count > 0)
                    {
                        // ncont equals the row count; with 3 rows ncont is 3, and a selection
                        // already on index 2 returns without moving.
                        int ncont = dgvFromLocation.Rows.Count - 0;
                        int iRow = dgvFromLocation.SelectedCells[0].OwningRow.Index;

                        if (iRow == ncont - 1)
                        {
                            return;
                        }

                        dgvFromLocation.ClearSelection();
                        dgvFromLocation.Rows[iRow + 1].Selected = true;
                        // CurrentCell is moved with the selection so that the grid's own Return
                        // handler, which reads CurrentCell.RowIndex, picks the same row.
                        dgvFromLocation.CurrentCell = dgvFromLocation.Rows[iRow + 1].Cells[0];
                    }
                }
            }

            if (e.KeyCode == Keys.Return)
            {
                // Return only fills from the grid while it is shown; a hidden grid may still hold
                // old rows.
                if (dgvFromLocation.Visible == true)
                {
                    if (dgvFromLocation.Rows.Count > 0)
                    {
                        txtFROMLOCATION.Text = dgvFromLocation.Rows[0].Cells[0].FormattedValue.ToString();                        
                        dgvFromLocation.Focus();
                        dgvFromLocation.Visible = false;
                        // After the from-location is set, entry continues in the to-location box.
                        txtTOLOCATION.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// LButton (1) combined with Back (8) equals Tab (9), so this key data is Shift+Tab;
        /// leaving the box backwards hides its suggestion grid.
        /// </summary>
        private void txtFROMLOCATION_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvFromLocation.Visible = false;
            }
        }

        /// <summary>
        /// Runs the lookup again after every key release, so the grid always reflects the current
        /// text; empty or all-space text clears and hides the grid instead of querying.
        /// </summary>
        private void txtFROMLOCATION_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtFROMLOCATION.Text.Trim()))
            {
                dgvFromLocation.Visible = true;
                // PopulateFromLocationDataGridView returns null on a SqlException, which leaves
                // the grid visible but empty.
                dgvFromLocation.DataSource = PopulateFromLocationDataGridView();

                // Binding fires DataBindingComplete, which clears the selection, so row 0 is
                // selected here after the DataSource assignment to give arrow navigation a
                // starting row.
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
                if (!String.IsNullOrEmpty(txtFROMLOCATION.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "FROMLOCATION");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtFROMLOCATION.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    // A new DataTable is made per call, so rows from an earlier search never mix
                    // into this result.
                    dt = new DataTable();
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
                return null;
            }
            finally
            {
                // The shared connection is closed whether the fill succeeded, failed or was
                // skipped.
                con.Close();
            }
        }

        private void txtFROMLOCATION_Leave(object sender, EventArgs e)
        {
        }


            /// <summary>
            /// Clears the selection the binding sets by default; the KeyUp handler then selects row
            /// 0 itself.
            /// </summary>
            private void dgvFromLocation_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvFromLocation.ClearSelection();
        }

        /// <summary>
        /// Keyboard handling while the from-location grid has focus: Up and Down move the row
        /// selection, Return accepts the current row, and Escape returns to the text box.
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

            if (e.KeyCode == Keys.Return)
            {
                if (dgvFromLocation.Rows.Count > 0)
                {
                    // Takes the row of the current cell, unlike the text box's Return handler,
                    // which always uses row 0.
                    txtFROMLOCATION.Text = dgvFromLocation.Rows[dgvFromLocation.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvFromLocation.Visible = false;
                    txtTOLOCATION.Focus();
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Selects from the start over the trimmed text length before refocusing, so the
                // next typed character replaces the search text.
                txtFROMLOCATION.Select(0, txtFROMLOCATION.Text.Trim().Length);
                txtFROMLOCATION.Focus();
            }
        }

        /// <summary>
        /// Moves the from-location selection up one row, stopping at row 0; it changes Selected
        /// only, not CurrentCell. Any exception ends the method with the selection as it stood.
        /// </summary>
        private void moveFromLocationLedgerUp()
        {
            try
            {
                if (dgvFromLocation.RowCount > 0)
                {
                    if (dgvFromLocation.SelectedRows.Count > 0)
                    {
                        int iRow = dgvFromLocation.SelectedCells[0].OwningRow.Index;

                        if (iRow == 0)
                        {
                            return;
                        }

                        dgvFromLocation.ClearSelection();
                        dgvFromLocation.Rows[iRow - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the from-location selection down one row, stopping at the last row; as with the Up
        /// variant, CurrentCell is left unchanged.
        /// </summary>
        private void moveFromLocationLedgerDown()
        {
            try
            {
                if (dgvFromLocation.RowCount > 0)
                {
                    if (dgvFromLocation.SelectedRows.Count > 0)
                    {
                        int ncont = dgvFromLocation.Rows.Count - 0;
                        int iRow = dgvFromLocation.SelectedCells[0].OwningRow.Index;

                        if (iRow == ncont - 1)
                        {
                            return;
                        }

                        dgvFromLocation.ClearSelection();
                        dgvFromLocation.Rows[iRow + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Hides the tooltip on the to-location box once the user types.
        /// </summary>
        private void txtTOLOCATION_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtTOLOCATION);
        }

        /// <summary>
        /// Same Down and Return handling as the from-location box, against the to-location grid;
        /// Return again takes row 0.
        /// </summary>
        private void txtTOLOCATION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvToLocation;

                if (dgvToLocation.RowCount > 0)
                {
                    if (dgvToLocation.SelectedRows.Count > 0)
                    {
                        int ncont = dgvToLocation.Rows.Count - 0;
                        int iRow = dgvToLocation.SelectedCells[0].OwningRow.Index;

                        if (iRow == ncont - 1)
                        {
                            return;
                        }

                        dgvToLocation.ClearSelection();
                        dgvToLocation.Rows[iRow + 1].Selected = true;
                        dgvToLocation.CurrentCell = dgvToLocation.Rows[iRow + 1].Cells[0];
                    }
                }
            }

            if (e.KeyCode == Keys.Return)
            {
                if (dgvToLocation.Visible == true)
                {
                    if (dgvToLocation.Rows.Count > 0)
                    {
                        txtTOLOCATION.Text = dgvToLocation.Rows[0].Cells[0].FormattedValue.ToString();
                        dgvToLocation.Focus();
                        dgvToLocation.Visible = false;

                        // In modify mode the transporter boxes are disabled by GETMRESET, so focus
                        // jumps to the vehicle number; in new mode it goes to the transporter ID.
                        if (rbtnMODIFY.Checked == true)
                        {
                            txtVEHICLENO.Focus();
                        }
                        else
                        {
                            txtTRANSPORTID.Focus(); 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Matches Shift+Tab (LButton 1 plus Back 8 gives Tab 9, plus Shift) and hides the
        /// to-location grid.
        /// </summary>
        private void txtTOLOCATION_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvToLocation.Visible = false;
            }
        }

        /// <summary>
        /// Refreshes the to-location suggestions on each key release; blank text clears and hides
        /// the grid.
        /// </summary>
        private void txtTOLOCATION_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtTOLOCATION.Text.Trim()))
            {
                dgvToLocation.Visible = true;
                dgvToLocation.DataSource = PopulateToLocationDataGridView();

                // Row 0 is selected after binding because DataBindingComplete has just cleared the
                // selection.
                if (dgvToLocation.Rows.Count > 0)
                {
                    dgvToLocation.Rows[0].Selected = true;
                    dgvToLocation.CurrentCell = dgvToLocation.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvToLocation.DataSource = null;
                dgvToLocation.Visible = false;
            }
        }

        private DataTable PopulateToLocationDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtTOLOCATION.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "TOLOCATION");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtTOLOCATION.Text.Trim());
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
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                // Closes the shared connection on every path out of the method.
                con.Close();
            }
        }

        private void txtTOLOCATION_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Removes the default selection after binding; txtTOLOCATION_KeyUp then selects row 0
        /// explicitly.
        /// </summary>
        private void dgvToLocation_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvToLocation.ClearSelection();
        }

        /// <summary>
        /// Up and Down move the to-location selection, Return copies the current row's first cell
        /// into the box and moves on by mode, and Escape goes back to the text box with its text
        /// selected.
        /// </summary>
        private void dgvToLocation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveToLocationLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveToLocationLedgerDown();
            }

            if (e.KeyCode == Keys.Return)
            {
                if (dgvToLocation.Rows.Count > 0)
                {
                    // Reads the row of the current cell; the arrow helpers change only Selected,
                    // so CurrentCell is the row set by the text box handlers.
                    txtTOLOCATION.Text = dgvToLocation.Rows[dgvToLocation.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvToLocation.Visible = false;

                    // Focus follows the same mode rule as the text box handler: vehicle number in
                    // modify mode, transporter ID otherwise.
                    if (rbtnMODIFY.Checked == true)
                    {
                        txtVEHICLENO.Focus();
                    }
                    else
                    {
                        txtTRANSPORTID.Focus();
                    }
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Selecting the text lets the user type over the search directly after Escape.
                txtTOLOCATION.Select(0, txtTOLOCATION.Text.Trim().Length);
                txtTOLOCATION.Focus();
            }
        }

        /// <summary>
        /// Moves the to-location selection up one row unless it is already on row 0; exceptions are
        /// caught and the selection is left as it was.
        /// </summary>
        private void moveToLocationLedgerUp()
        {
            try
            {
                if (dgvToLocation.RowCount > 0)
                {
                    if (dgvToLocation.SelectedRows.Count > 0)
                    {
                        int iRow = dgvToLocation.SelectedCells[0].OwningRow.Index;

                        if (iRow == 0)
                        {
                            return;
                        }

                        dgvToLocation.ClearSelection();
                        dgvToLocation.Rows[iRow - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the to-location selection down one row unless it is on the last one; with 4 rows
        /// the stop index is 3.
        /// </summary>
        private void moveToLocationLedgerDown()
        {
            try
            {
                if (dgvToLocation.RowCount > 0)
                {
                    if (dgvToLocation.SelectedRows.Count > 0)
                    {
                        int ncont = dgvToLocation.Rows.Count - 0;
                        int iRow = dgvToLocation.SelectedCells[0].OwningRow.Index;

                        if (iRow == ncont - 1)
                        {
                            return;
                        }

                        dgvToLocation.ClearSelection();
                        dgvToLocation.Rows[iRow + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }


        /// <summary>
        /// Typing in the transporter ID hides its tooltip.
        /// </summary>
        private void txtTRANSPORTID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtTRANSPORTID);
        }

        /// <summary>
        /// Down moves into the transporter grid and advances its selection; Return fills both ID
        /// and name from row 0 of the grid and sends focus to the vehicle number.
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
                        int ncont = dgvTransporterList.Rows.Count - 0;
                        int iRow = dgvTransporterList.SelectedCells[0].OwningRow.Index;

                        if (iRow == ncont - 1)
                        {
                            return;
                        }

                        dgvTransporterList.ClearSelection();
                        dgvTransporterList.Rows[iRow + 1].Selected = true;
                        dgvTransporterList.CurrentCell = dgvTransporterList.Rows[iRow + 1].Cells[0];
                    }
                }
            }

            if (e.KeyCode == Keys.Return)
            {
                if (dgvTransporterList.Visible == true)
                {
                    if (dgvTransporterList.Rows.Count > 0)
                    {
                        // The transporter grid carries the ID in cell 0 and the name in cell 1;
                        // both boxes are filled together so they stay paired.
                        txtTRANSPORTID.Text = dgvTransporterList.Rows[0].Cells[0].FormattedValue.ToString();
                        txtTRANSPORTNAME.Text = dgvTransporterList.Rows[0].Cells[1].FormattedValue.ToString();

                        dgvTransporterList.Focus();
                        dgvTransporterList.Visible = false;
                        txtVEHICLENO.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Shift+Tab, which this LButton, Back and Shift combination equals, hides the transporter
        /// grid.
        /// </summary>
        private void txtTRANSPORTID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvTransporterList.Visible = false;
            }
        }

        /// <summary>
        /// Reloads transporter suggestions on each key release; blank text empties and hides the
        /// grid.
        /// </summary>
        private void txtTRANSPORTID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
            {
                dgvTransporterList.Visible = true;
                dgvTransporterList.DataSource = PopulateTransporterDataGridView();

                // Selecting row 0 after binding gives the Down key a row to start from.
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
                if (!String.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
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
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                // The connection is closed on every exit, including the early null return.
                con.Close();
            }
        }

        /// <summary>
        /// Clearing the ID and leaving the box also clears the transporter name, so a name is never
        /// left without an ID.
        /// </summary>
        private void txtTRANSPORTID_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
            {
                txtTRANSPORTNAME.Text = "";
            }
        }

        /// <summary>
        /// Clears the binding's default selection; txtTRANSPORTID_KeyUp then selects row 0.
        /// </summary>
        private void dgvTransporterList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTransporterList.ClearSelection();
        }

        /// <summary>
        /// Up and Down move the transporter selection, Return copies ID and name from the current
        /// row and moves to the vehicle number, and Escape returns to the ID box with its text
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

            if (e.KeyCode == Keys.Return)
            {
                if (dgvTransporterList.Rows.Count > 0)
                {
                    // Both cells come from the same CurrentCell row, so the ID and name always
                    // match one ledger row.
                    txtTRANSPORTID.Text = dgvTransporterList.Rows[dgvTransporterList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtTRANSPORTNAME.Text = dgvTransporterList.Rows[dgvTransporterList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvTransporterList.Visible = false;
                    txtVEHICLENO.Focus();
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtTRANSPORTID.Select(0, txtTRANSPORTID.Text.Trim().Length);
                txtTRANSPORTID.Focus();
            }
        }

        /// <summary>
        /// Steps the transporter selection up one row, doing nothing at row 0 or when no row is
        /// selected; exceptions are caught here.
        /// </summary>
        private void moveTransporterLedgerUp()
        {
            try
            {
                if (dgvTransporterList.RowCount > 0)
                {
                    if (dgvTransporterList.SelectedRows.Count > 0)
                    {
                        int iRow = dgvTransporterList.SelectedCells[0].OwningRow.Index;

                        if (iRow == 0)
                        {
                            return;
                        }

                        dgvTransporterList.ClearSelection();
                        dgvTransporterList.Rows[iRow - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Steps the transporter selection down one row, doing nothing at the last row; with 2 rows
        /// a selection on index 1 stays put.
        /// </summary>
        private void moveTransporterLedgerDown()
        {
            try
            {
                if (dgvTransporterList.RowCount > 0)
                {
                    if (dgvTransporterList.SelectedRows.Count > 0)
                    {
                        int ncont = dgvTransporterList.Rows.Count - 0;
                        int iRow = dgvTransporterList.SelectedCells[0].OwningRow.Index;

                        if (iRow == ncont - 1)
                        {
                            return;
                        }

                        dgvTransporterList.ClearSelection();
                        dgvTransporterList.Rows[iRow + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }


        /// <summary>
        /// Typing in the vehicle number hides its tooltip.
        /// </summary>
        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtVEHICLENO);
        }

        /// <summary>
        /// Down moves into the vehicle grid and advances its selection; Return fills the vehicle
        /// number, type and unit from row 0 and, in new mode only, the quantity, then moves to
        /// material.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvVehOwnerList;

                if (dgvVehOwnerList.RowCount > 0)
                {
                    if (dgvVehOwnerList.SelectedRows.Count > 0)
                    {
                        int ncont = dgvVehOwnerList.Rows.Count - 0;
                        int iRow = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;

                        if (iRow == ncont - 1)
                        {
                            return;
                        }

                        dgvVehOwnerList.ClearSelection();
                        dgvVehOwnerList.Rows[iRow + 1].Selected = true;
                        dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[iRow + 1].Cells[0];
                    }
                }
            }

            if (e.KeyCode == Keys.Return)
            {
                if (dgvVehOwnerList.Visible == true)
                {
                    if (dgvVehOwnerList.Rows.Count > 0)
                    {
                        // Vehicle grid cells used: 0 is the number, 1 the type, 5 the quantity and
                        // 6 the unit; the other cells are not read here.
                        txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                        cmbVEHICLETYPE.Text = dgvVehOwnerList.Rows[0].Cells[1].FormattedValue.ToString();

                        // Quantity is prefilled only for a new trip, so in modify mode the
                        // quantity already on the record is kept while the unit is still
                        // overwritten.
                        if (rbtnNEW.Checked == true)
                        {
                            txtQTY.Text = dgvVehOwnerList.Rows[0].Cells[5].FormattedValue.ToString();
                        }
                        cmbUOM.Text = dgvVehOwnerList.Rows[0].Cells[6].FormattedValue.ToString();

                        dgvVehOwnerList.Focus();
                        dgvVehOwnerList.Visible = false;
                        txtMATERIAL.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Hides the vehicle grid on Shift+Tab, which is what LButton (1), Back (8) and Shift
        /// combine to.
        /// </summary>
        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvVehOwnerList.Visible = false;
            }
        }

        /// <summary>
        /// Refreshes vehicle suggestions after every key release; blank text clears and hides the
        /// grid.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                dgvVehOwnerList.Visible = true;
                dgvVehOwnerList.DataSource = PopulateVehicleNoDataGridView();

                // DataBindingComplete clears the selection during binding, so row 0 is selected
                // afterwards.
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

        private DataTable PopulateVehicleNoDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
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
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                // Closes the shared connection on every path, including after a caught
                // SqlException.
                con.Close();
            }
        }

        /// <summary>
        /// An emptied vehicle number also clears the vehicle type when focus leaves the box.
        /// </summary>
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                cmbVEHICLETYPE.Text = "";
            }
        }

        /// <summary>
        /// Removes the binding's default selection; the KeyUp handler sets row 0 afterwards.
        /// </summary>
        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }

        /// <summary>
        /// Up and Down move the vehicle selection; Return fills number, type, unit and, in new
        /// mode, quantity from the current row; Escape returns to the vehicle box with its text
        /// selected.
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
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    cmbVEHICLETYPE.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();

                    // As in the text box handler, the quantity in cell 5 is copied only when
                    // rbtnNEW is checked.
                    if (rbtnNEW.Checked == true)
                    {
                        txtQTY.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[5].FormattedValue.ToString();
                    }
                    cmbUOM.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[6].FormattedValue.ToString();

                    dgvVehOwnerList.Visible = false;
                    txtMATERIAL.Focus();
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }

        /// <summary>
        /// Moves the vehicle selection up one row, stopping at row 0 and doing nothing when no row
        /// is selected.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0)
                {
                    if (dgvVehOwnerList.SelectedRows.Count > 0)
                    {
                        int iRow = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;

                        if (iRow == 0)
                        {
                            return;
                        }

                        dgvVehOwnerList.ClearSelection();
                        dgvVehOwnerList.Rows[iRow - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the vehicle selection down one row, stopping at the last row; exceptions are
        /// caught and ignored.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0)
                {
                    if (dgvVehOwnerList.SelectedRows.Count > 0)
                    {
                        int ncont = dgvVehOwnerList.Rows.Count - 0;
                        int iRow = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;

                        if (iRow == ncont - 1)
                        {
                            return;
                        }

                        dgvVehOwnerList.ClearSelection();
                        dgvVehOwnerList.Rows[iRow + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }


        /// <summary>
        /// Typing a bilty number hides its tooltip; the box has no lookup grid in these handlers.
        /// </summary>
        private void txtBILTYNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtBILTYNO);
        }

        /// <summary>
        /// Typing in the material box hides its tooltip.
        /// </summary>
        private void txtMATERIAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtMATERIAL);
        }

        /// <summary>
        /// Down moves into the material grid and advances its selection; Return takes row 0's first
        /// cell as the material and moves on to the quantity box.
        /// </summary>
        private void txtMATERIAL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvMaterialList;

                if (dgvMaterialList.RowCount > 0)
                {
                    if (dgvMaterialList.SelectedRows.Count > 0)
                    {
                        int ncont = dgvMaterialList.Rows.Count - 0;
                        int iRow = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                        if (iRow == ncont - 1)
                        {
                            return;
                        }

                        dgvMaterialList.ClearSelection();
                        dgvMaterialList.Rows[iRow + 1].Selected = true;
                        dgvMaterialList.CurrentCell = dgvMaterialList.Rows[iRow + 1].Cells[0];
                    }
                }
            }

            if (e.KeyCode == Keys.Return)
            {
                if (dgvMaterialList.Visible == true)
                {
                    if (dgvMaterialList.Rows.Count > 0)
                    {
                        txtMATERIAL.Text = dgvMaterialList.Rows[0].Cells[0].FormattedValue.ToString();                        
                        dgvMaterialList.Focus();
                        dgvMaterialList.Visible = false;
                        txtQTY.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Shift+Tab, matched as LButton, Back and Shift, hides the material grid.
        /// </summary>
        private void txtMATERIAL_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvMaterialList.Visible = false;
            }
        }

        /// <summary>
        /// Refreshes material suggestions through PopulateMaterialDataGridView after each key
        /// release; blank text clears and hides the grid.
        /// </summary>
        private void txtMATERIAL_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
            {
                dgvMaterialList.Visible = true;
                dgvMaterialList.DataSource = PopulateMaterialDataGridView();

                // Row 0 is selected after binding so the arrow keys and Return have a starting
                // row.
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
    }
}
