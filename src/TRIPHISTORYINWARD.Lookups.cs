/*
 * Provides the keyboard-driven lookups for a trip entry form, and loads a clicked trip detail row
 * back into the entry fields. Five lookups (vehicle, transporter, from location, to location and
 * material) share one pattern. Releasing a key in a text box runs the stored procedure
 * SP_LEDGERKEYUP with a lookup-specific action and shows the matches in a pop-up grid with row 0
 * selected. Down moves into the grid, Up and Down step through its rows, Enter copies the chosen
 * row into the form and moves focus to the next field, and Escape returns to the text box. Every
 * query reuses the form's shared con, cmd, da and dt fields, so only one lookup result exists at a
 * time.
 */
using ClosedXML.Excel;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class TRIPHISTORYINWARD : Form
    {
        /// <summary>
        /// Copies the clicked trip detail row into the entry fields so the trip can be edited. It
        /// reads fixed cell positions: 2 date, 3 from, 4 to, 5 material, 6 shift, 7 trips, 8 total
        /// quantity, 9 unit, 10 rate, 11 tax and 21 remark. Reordering the grid's columns would put
        /// values into the wrong boxes.
        /// </summary>
        private void dgvTHDETAIL_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            // The RowIndex check skips header clicks, which report -1. Only clicks on columns 2 to
            // 8 or 19 load the row. Clicking any other column, including 9 to 11 and 21 whose
            // values are copied below, leaves the fields unchanged.
            if (e.RowIndex >= 0 && (e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 4 || e.ColumnIndex == 5 ||e.ColumnIndex == 6|| e.ColumnIndex == 7 || e.ColumnIndex == 8 ||e.ColumnIndex==19))
            {
                // FormattedValue is the text the grid displays, so the date box receives the
                // grid's display format rather than the underlying value.
                this.dateTrip.Text = this.dgvTHDETAIL.Rows[e.RowIndex].Cells[2].FormattedValue.ToString();
                this.txtFROMLOCATION.Text = this.dgvTHDETAIL.Rows[e.RowIndex].Cells[3].FormattedValue.ToString();
                this.txtTOLOCATION.Text = this.dgvTHDETAIL.Rows[e.RowIndex].Cells[4].FormattedValue.ToString();
                this.txtMATERIAL.Text = this.dgvTHDETAIL.Rows[e.RowIndex].Cells[5].FormattedValue.ToString();
                // Setting Text on the shift, unit and tax combo boxes selects a matching item when
                // one exists; otherwise the text simply shows in the box.
                this.cmbSHIFT.Text = this.dgvTHDETAIL.Rows[e.RowIndex].Cells[6].FormattedValue.ToString();
                this.txtTOTTRIP.Text = this.dgvTHDETAIL.Rows[e.RowIndex].Cells[7].FormattedValue.ToString();
                // Quantity per trip is derived as the row's total quantity (cell 8) divided by its
                // trip count (cell 7). For example, 120 over 4 trips gives 30. Both cells must
                // parse as decimals under the current culture, and cell 7 must be nonzero, or
                // the quantity field is cleared.
                decimal rowTotalQty, rowTrips;
                if (decimal.TryParse(this.dgvTHDETAIL.Rows[e.RowIndex].Cells[8].FormattedValue.ToString(), out rowTotalQty)
                    && decimal.TryParse(this.dgvTHDETAIL.Rows[e.RowIndex].Cells[7].FormattedValue.ToString(), out rowTrips)
                    && rowTrips != 0)
                    this.txtQTY.Text= (rowTotalQty / rowTrips).ToString();
                else
                    this.txtQTY.Text = "";
                this.cmbUOM.Text = this.dgvTHDETAIL.Rows[e.RowIndex].Cells[9].FormattedValue.ToString();
                this.txtTRIPRATE.Text = this.dgvTHDETAIL.Rows[e.RowIndex].Cells[10].FormattedValue.ToString();
                this.cmbTAX.Text = this.dgvTHDETAIL.Rows[e.RowIndex].Cells[11].FormattedValue.ToString();
                // The remark comes from cell 21, which lies outside the range of columns that
                // trigger this load.
                this.txtTRIPREMARK.Text = this.dgvTHDETAIL.Rows[e.RowIndex].Cells[21].FormattedValue.ToString();
                // Focus goes to the trip date, the first field of the trip entry order used by the
                // lookups below.
                this.dateTrip.Focus();
            }
        }


        /// <summary>
        /// Typing a character hides any tip currently shown for the vehicle number box.
        /// </summary>
        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.toolTipTitle.Hide(txtVEHICLENO);
        }

        /// <summary>
        /// Handles the keys pressed while the vehicle number box has focus. Down hands control to
        /// the match grid, and Enter accepts the first match without any navigation.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Focus moves to the grid even when the step below does not happen. Later Up,
                // Down, Enter and Escape presses then reach dgvVehOwnerList_KeyDown instead of
                // this handler.
                this.ActiveControl = dgvVehOwnerList;
                // The KeyUp handler leaves row 0 selected, so this normally steps from row 0 to
                // row 1. With three matches, index 0 is not the last index (2), so row 1 becomes
                // selected and current. With a single match, index 0 equals the last index and the
                // method returns with only focus moved.
                if (this.dgvVehOwnerList.RowCount > 0 && this.dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    // Get the count of rows inside the list
                    int iTotalRowsCount = dgvVehOwnerList.Rows.Count;

                    // Get the index for the selected row
                    int intRowIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;

                    // Checking whether the row is the last row or not.
                    if (intRowIndex == iTotalRowsCount - 1)
                        return;

                    // Deselect all the selected rows inside the list.
                    dgvVehOwnerList.ClearSelection();

                    // Move down to the next row.
                    dgvVehOwnerList.Rows[intRowIndex + 1].Selected = true;

                    // The current cell is moved as well as the selection, because Enter in the
                    // grid reads CurrentCell.RowIndex and not the selected row.
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[intRowIndex + 1].Cells[0];
                }
            }

            // Enter is acted on only while the grid is visible and holds rows. Pressing Enter on
            // an empty or hidden list leaves the typed text unchanged.
            if (e.KeyCode == Keys.Return && dgvVehOwnerList.Visible && dgvVehOwnerList.Rows.Count > 0)
            {
                // From the text box, Enter always takes row 0, the top match. Choosing any other
                // row needs the grid handler, which uses the current cell. Lookup cell 0 is the
                // vehicle number and cell 1 the vehicle type.
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                cmbVEHICLETYPE.Text = dgvVehOwnerList.Rows[0].Cells[1].FormattedValue.ToString();
                // Cells 5 and 6 of the vehicle row supply the quantity and unit, replacing any
                // quantity computed by a detail-row click.
                txtQTY.Text= dgvVehOwnerList.Rows[0].Cells[5].FormattedValue.ToString();
                cmbUOM.Text= dgvVehOwnerList.Rows[0].Cells[6].FormattedValue.ToString();

                // After the grid is hidden, focus moves to the transporter box, the next field in
                // the entry chain.
                dgvVehOwnerList.Focus();
                dgvVehOwnerList.Visible = false;
                txtVEHPROID.Focus();
            }
        }
        /// <summary>
        /// Hides the vehicle matches when focus leaves the box backwards.
        /// </summary>
        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // LButton and Back together make the Tab key code, so this key data is Shift+Tab.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift)) { dgvVehOwnerList.Visible = false; }
        }
        /// <summary>
        /// Re-queries the database on every key release, so the grid follows the current text.
        /// Clearing the box unbinds and hides the grid.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtVEHICLENO.Text.Trim()))
            {
                dgvVehOwnerList.Visible = true;
                // Assigning DataSource raises DataBindingComplete, which clears the selection.
                // That event runs before the explicit row 0 selection below, so row 0 ends up
                // selected. When the query fails, DataSource becomes null and the grid stays
                // visible but empty.
                this.dgvVehOwnerList.DataSource = PopulateVehicleNoDataGridView();
                if (this.dgvVehOwnerList.Rows.Count > 0)
                {
                    // Selecting row 0 and making it current gives Down a starting point and keeps
                    // Enter in the grid consistent with Enter in the text box.
                    this.dgvVehOwnerList.Rows[0].Selected = true;
                    this.dgvVehOwnerList.CurrentCell = this.dgvVehOwnerList.Rows[0].Cells[0];
                }
            }
            else
            {
                // Unbinding the grid drops the last results, so an old list cannot reappear when
                // the grid is shown again.
                this.dgvVehOwnerList.DataSource = null;
                this.dgvVehOwnerList.Visible = false;
            }
        }
        /// <summary>
        /// Returns the vehicle matches for the trimmed text as a new DataTable. It returns null
        /// when the text is blank or the query raises SqlException, and callers bind that null
        /// directly.
        /// </summary>
        private DataTable PopulateVehicleNoDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(this.txtVEHICLENO.Text.Trim()))
                {
                    // cmd, da and dt are form fields that all lookups overwrite. After this call,
                    // dt holds the vehicle results until the next lookup replaces it.
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    // The @Action value selects which list the procedure returns; here VEHICLE.
                    // The trimmed text is passed as @SearchTerm.
                    da.SelectCommand.Parameters.AddWithValue("@Action", "VEHICLE");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", this.txtVEHICLENO.Text.Trim());
                    dt = new System.Data.DataTable();
                    // Fill opens con if it is closed and closes it again after reading, so the
                    // connection is not opened explicitly here.
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    // A blank search term returns null without touching the database.
                    return null;
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // A database error yields null instead of an exception, and the caller shows an
                // empty grid. Other exception types are not caught here.
                return null;
            }
            finally
            {
                // Closing in finally runs on the success, blank and error paths alike. Close has
                // no effect on a connection that is already closed.
                con.Close();
            }
        }
        /// <summary>
        /// Clears the vehicle type when the vehicle number is left blank, so a type without a
        /// vehicle is not kept.
        /// </summary>
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtVEHICLENO.Text.Trim()))
            {
                this.cmbVEHICLETYPE.Text = "";
            }
        }
        /// <summary>
        /// Clears the grid's automatic selection after each binding; KeyUp then selects row 0
        /// itself.
        /// </summary>
        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.dgvVehOwnerList.ClearSelection();
        }

        /// <summary>
        /// Handles keys while the vehicle grid has focus. Up and Down move the selected row, Enter
        /// accepts the current row, and Escape returns to the text box.
        /// </summary>
        private void dgvVehOwnerList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
                moveVNumberLedgerUp();

            if (e.KeyCode == Keys.Down)
                moveVNumberLedgerDown();

            if (e.KeyCode == Keys.Return && dgvVehOwnerList.Rows.Count > 0)
            {
                // Reads the current cell's row rather than the first selected row, so the two must
                // agree for Enter to take the highlighted match. The same cells 0, 1, 5 and 6 as
                // the text box path fill the vehicle fields.
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                cmbVEHICLETYPE.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                txtQTY.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[5].FormattedValue.ToString();
                cmbUOM.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[6].FormattedValue.ToString();

                // Hiding the grid and focusing the transporter box mirrors the Enter path in
                // txtVEHICLENO_KeyDown.
                dgvVehOwnerList.Visible = false;
                txtVEHPROID.Focus();
            }
            // Escape leaves the grid visible and returns focus to the vehicle box.
            if (e.KeyCode == Keys.Escape)
            {
                // The selection length comes from the trimmed text, so trailing spaces stay
                // unselected. Typing then replaces the selected search text and triggers a fresh
                // lookup.
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }
        /// <summary>
        /// Selects the row above the first selected cell's row. It does nothing on an empty grid,
        /// with no selected row, or at row 0. Any exception is caught and discarded, so a failed
        /// move leaves no error.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                // SelectedRows must hold at least one row, which the row 0 selection made in KeyUp
                // provides.
                if (this.dgvVehOwnerList.RowCount > 0 && this.dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    // Get the count of rows inside the list
                    int iTotalRowsCount = this.dgvVehOwnerList.Rows.Count;
                    // Get the index for the selected row
                    int intRowIndex = this.dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    // Checking whether the row is the first row or not.
                    if (intRowIndex == 0)
                        return;

                    // Deselect all the selected rows inside the list.
                    this.dgvVehOwnerList.ClearSelection();

                    // Move up to the previous row.
                    this.dgvVehOwnerList.Rows[intRowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }
        /// <summary>
        /// Selects the row below the first selected cell's row and stops at the last row. With 4
        /// rows and row 3 selected, 3 equals 4 - 1 and nothing changes. This method changes only
        /// the selection; the current cell is left as it is.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if (this.dgvVehOwnerList.RowCount > 0 && this.dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    // Get the count of rows inside the list
                    int iTotalRowsCount = dgvVehOwnerList.Rows.Count;
                    // Get the index for the selected row
                    int intRowIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    // Checking whether the row is the last row or not.
                    if (intRowIndex == iTotalRowsCount - 1)
                        return;
                    // Deselect all the selected rows inside the list.
                    this.dgvVehOwnerList.ClearSelection();
                    // Move down to the next row.
                    this.dgvVehOwnerList.Rows[intRowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }
        //transporter
        private void txtVEHPROID_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.toolTipTitle.Hide(txtVEHPROID);
        }

        /// <summary>
        /// Handles keys in the transporter box, using the same steps as the vehicle lookup with
        /// dgvTransporterList.
        /// </summary>
        private void txtVEHPROID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvTransporterList;
                if (this.dgvTransporterList.RowCount > 0 && this.dgvTransporterList.SelectedRows.Count > 0)
                {
                    // Get the count of rows inside the list
                    int iTotalRowsCount = dgvTransporterList.Rows.Count;

                    // Get the index for the selected row
                    int intRowIndex = dgvTransporterList.SelectedCells[0].OwningRow.Index;

                    // Checking whether the row is the last row or not.
                    if (intRowIndex == iTotalRowsCount - 1)
                        return;

                    // Deselect all the selected rows inside the list.
                    dgvTransporterList.ClearSelection();

                    // Move down to the next row.
                    dgvTransporterList.Rows[intRowIndex + 1].Selected = true;

                    dgvTransporterList.CurrentCell = dgvTransporterList.Rows[intRowIndex + 1].Cells[0];
                }
            }

            // Enter from the transporter box takes row 0 only while the grid is visible and not
            // empty.
            if (e.KeyCode == Keys.Return && dgvTransporterList.Visible && dgvTransporterList.Rows.Count > 0)
            {
                // Transporter cell 0 fills the transporter box and cell 1 the transporter name.
                txtVEHPROID.Text = dgvTransporterList.Rows[0].Cells[0].FormattedValue.ToString();
                txtVEHPRONAME.Text = dgvTransporterList.Rows[0].Cells[1].FormattedValue.ToString();

                dgvTransporterList.Focus();
                dgvTransporterList.Visible = false;
                // After a transporter is chosen, focus moves to the trip date, the next field in
                // the entry order.
                dateTrip.Focus();
            }
        }
        private void txtVEHPROID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab, built from LButton, Back and the Shift modifier, hides the transporter
            // matches.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift)) { dgvTransporterList.Visible = false; }
        }
        /// <summary>
        /// Re-runs the transporter query on each key release; a blank box unbinds and hides the
        /// grid.
        /// </summary>
        private void txtVEHPROID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtVEHPROID.Text.Trim()))
            {
                dgvTransporterList.Visible = true;
                this.dgvTransporterList.DataSource = PopulateTransporterDataGridView();
                if (this.dgvTransporterList.Rows.Count > 0)
                {
                    this.dgvTransporterList.Rows[0].Selected = true;
                    this.dgvTransporterList.CurrentCell = this.dgvTransporterList.Rows[0].Cells[0];
                }
            }
            else
            {
                this.dgvTransporterList.DataSource = null;
                this.dgvTransporterList.Visible = false;
            }
        }
        /// <summary>
        /// Returns the transporter matches for the trimmed text, or null when the text is blank or
        /// the query raises SqlException.
        /// </summary>
        private DataTable PopulateTransporterDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(this.txtVEHPROID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    // The LEDGER action selects the transporter list. Unlike the location and
                    // material lookups, this call sends no session or firm value.
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", this.txtVEHPROID.Text.Trim());
                    dt = new System.Data.DataTable();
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
        /// Clears the transporter name when the transporter box is left blank, so the two fields
        /// stay in step.
        /// </summary>
        private void txtVEHPROID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtVEHPROID.Text.Trim()))
            {
                this.txtVEHPRONAME.Text = "";
            }
        }
        /// <summary>
        /// Clears the automatic selection after binding so that KeyUp decides which row is
        /// selected.
        /// </summary>
        private void dgvTransporterList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.dgvTransporterList.ClearSelection();
        }

        /// <summary>
        /// Grid-side key handling for transporters. Enter uses the current cell's row, and Escape
        /// selects the trimmed text in the transporter box and refocuses it.
        /// </summary>
        private void dgvTransporterList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
                moveTransporterLedgerUp();

            if (e.KeyCode == Keys.Down)
                moveTransporterLedgerDown();

            // Enter needs at least one row, because CurrentCell supplies the row index.
            if (e.KeyCode == Keys.Return && dgvTransporterList.Rows.Count > 0)
            {
                txtVEHPROID.Text = dgvTransporterList.Rows[dgvTransporterList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtVEHPRONAME.Text = dgvTransporterList.Rows[dgvTransporterList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();

                dgvTransporterList.Visible = false;
                // The grid is hidden first, and focus then moves on to the trip date.
                dateTrip.Focus();
            }
            // Escape returns focus to the transporter box without hiding the grid.
            if (e.KeyCode == Keys.Escape)
            {
                txtVEHPROID.Select(0, txtVEHPROID.Text.Trim().Length);
                txtVEHPROID.Focus();
            }
        }

        /// <summary>
        /// Selects the previous transporter row unless the grid is empty, has no selection or is
        /// already at row 0. Exceptions are swallowed.
        /// </summary>
        private void moveTransporterLedgerUp()
        {
            try
            {
                if (this.dgvTransporterList.RowCount > 0 && this.dgvTransporterList.SelectedRows.Count > 0)
                {
                    // Get the count of rows inside the list
                    int iTotalRowsCount = this.dgvTransporterList.Rows.Count;
                    // Get the index for the selected row
                    int intRowIndex = this.dgvTransporterList.SelectedCells[0].OwningRow.Index;
                    // Checking whether the row is the first row or not.
                    if (intRowIndex == 0)
                        return;

                    // Deselect all the selected rows inside the list.
                    this.dgvTransporterList.ClearSelection();

                    // Move up to the previous row.
                    this.dgvTransporterList.Rows[intRowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }
        /// <summary>
        /// Selects the next transporter row and stops at the last one. The current cell is not
        /// moved here.
        /// </summary>
        private void moveTransporterLedgerDown()
        {
            try
            {
                if (this.dgvTransporterList.RowCount > 0 && this.dgvTransporterList.SelectedRows.Count > 0)
                {
                    // Get the count of rows inside the list
                    int iTotalRowsCount = dgvTransporterList.Rows.Count;
                    // Get the index for the selected row
                    int intRowIndex = dgvTransporterList.SelectedCells[0].OwningRow.Index;
                    // Checking whether the row is the last row or not.
                    if (intRowIndex == iTotalRowsCount - 1)
                        return;
                    // Deselect all the selected rows inside the list.
                    this.dgvTransporterList.ClearSelection();
                    // Move down to the next row.
                    this.dgvTransporterList.Rows[intRowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }
        
        //from location
        private void txtFROMLOCATION_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.toolTipTitle.Hide(txtFROMLOCATION);
        }

        /// <summary>
        /// Handles keys in the from-location box. Down moves into dgvFromLocation, and Enter
        /// accepts the top match and moves on to the to-location box.
        /// </summary>
        private void txtFROMLOCATION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvFromLocation;
                if (this.dgvFromLocation.RowCount > 0 && this.dgvFromLocation.SelectedRows.Count > 0)
                {
                    // Get the count of rows inside the list
                    int iTotalRowsCount = dgvFromLocation.Rows.Count;

                    // Get the index for the selected row
                    int intRowIndex = dgvFromLocation.SelectedCells[0].OwningRow.Index;

                    // Checking whether the row is the last row or not.
                    if (intRowIndex == iTotalRowsCount - 1)
                        return;

                    // Deselect all the selected rows inside the list.
                    dgvFromLocation.ClearSelection();

                    // Move down to the next row.
                    dgvFromLocation.Rows[intRowIndex + 1].Selected = true;

                    dgvFromLocation.CurrentCell = dgvFromLocation.Rows[intRowIndex + 1].Cells[0];
                }
            }

            // Enter acts only while the from-location grid is visible and has rows.
            if (e.KeyCode == Keys.Return && dgvFromLocation.Visible && dgvFromLocation.Rows.Count > 0)
            {
                txtFROMLOCATION.Text = dgvFromLocation.Rows[0].Cells[0].FormattedValue.ToString();

                dgvFromLocation.Focus();
                dgvFromLocation.Visible = false;
                // Once the from location is chosen, focus moves to the to-location box.
                txtTOLOCATION.Focus();
            }

        }
        private void txtFROMLOCATION_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift)) { dgvFromLocation.Visible = false; }
        }
        /// <summary>
        /// Re-runs the from-location query on each key release and selects the first match; an
        /// empty box hides the grid.
        /// </summary>
        private void txtFROMLOCATION_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtFROMLOCATION.Text.Trim()))
            {
                dgvFromLocation.Visible = true;
                this.dgvFromLocation.DataSource = PopulateFromLocationDataGridView();
                if (this.dgvFromLocation.Rows.Count > 0)
                {
                    this.dgvFromLocation.Rows[0].Selected = true;
                    this.dgvFromLocation.CurrentCell = this.dgvFromLocation.Rows[0].Cells[0];
                }
            }
            else
            {
                this.dgvFromLocation.DataSource = null;
                this.dgvFromLocation.Visible = false;
            }
        }
        /// <summary>
        /// Returns the from-location matches for the trimmed text. It returns null on blank text or
        /// SqlException.
        /// </summary>
        private DataTable PopulateFromLocationDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(this.txtFROMLOCATION.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    // The FROMLOCATION action also passes this form's session and organization
                    // values as @Session and @Firm, so matches depend on those values as well as
                    // the search term.
                    da.SelectCommand.Parameters.AddWithValue("@Action", "FROMLOCATION");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", this.txtFROMLOCATION.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", this.organization);
                    dt = new System.Data.DataTable();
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
        private void txtFROMLOCATION_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Clears the automatic selection left by binding; KeyUp then selects row 0.
        /// </summary>
        private void dgvFromLocation_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.dgvFromLocation.ClearSelection();
        }

        /// <summary>
        /// Grid-side keys for from locations: Up and Down move the selection, Enter takes cell 0 of
        /// the current row, and Escape returns to the text box.
        /// </summary>
        private void dgvFromLocation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
                moveFromLocationLedgerUp();

            if (e.KeyCode == Keys.Down)
                moveFromLocationLedgerDown();

            // Enter reads the current cell's row and copies only cell 0, the location text.
            if (e.KeyCode == Keys.Return && dgvFromLocation.Rows.Count > 0)
            {
                txtFROMLOCATION.Text = dgvFromLocation.Rows[dgvFromLocation.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();

                dgvFromLocation.Visible = false;
                txtTOLOCATION.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtFROMLOCATION.Select(0, txtFROMLOCATION.Text.Trim().Length);
                txtFROMLOCATION.Focus();
            }

        }
        /// <summary>
        /// Moves the from-location selection up one row, with no change at row 0 or on an empty
        /// grid. Errors are discarded.
        /// </summary>
        private void moveFromLocationLedgerUp()
        {
            try
            {
                if (this.dgvFromLocation.RowCount > 0 && this.dgvFromLocation.SelectedRows.Count > 0)
                {
                    // Get the count of rows inside the list
                    int iTotalRowsCount = this.dgvFromLocation.Rows.Count;
                    // Get the index for the selected row
                    int intRowIndex = this.dgvFromLocation.SelectedCells[0].OwningRow.Index;
                    // Checking whether the row is the first row or not.
                    if (intRowIndex == 0)
                        return;

                    // Deselect all the selected rows inside the list.
                    this.dgvFromLocation.ClearSelection();

                    // Move up to the previous row.
                    this.dgvFromLocation.Rows[intRowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }
        /// <summary>
        /// Moves the from-location selection down one row, with no change at the last row. The
        /// current cell is left unchanged.
        /// </summary>
        private void moveFromLocationLedgerDown()
        {
            try
            {
                if (this.dgvFromLocation.RowCount > 0 && this.dgvFromLocation.SelectedRows.Count > 0)
                {
                    // Get the count of rows inside the list
                    int iTotalRowsCount = dgvFromLocation.Rows.Count;
                    // Get the index for the selected row
                    int intRowIndex = dgvFromLocation.SelectedCells[0].OwningRow.Index;
                    // Checking whether the row is the last row or not.
                    if (intRowIndex == iTotalRowsCount - 1)
                        return;
                    // Deselect all the selected rows inside the list.
                    this.dgvFromLocation.ClearSelection();
                    // Move down to the next row.
                    this.dgvFromLocation.Rows[intRowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }


        //TO LOCATION
        private void txtTOLOCATION_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.toolTipTitle.Hide(txtTOLOCATION);
        }

        /// <summary>
        /// Handles keys in the to-location box with the same steps, using dgvToLocation. Accepting
        /// a match moves focus to the material box.
        /// </summary>
        private void txtTOLOCATION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvToLocation;
                if (this.dgvToLocation.RowCount > 0 && this.dgvToLocation.SelectedRows.Count > 0)
                {
                    // Get the count of rows inside the list
                    int iTotalRowsCount = dgvToLocation.Rows.Count;

                    // Get the index for the selected row
                    int intRowIndex = dgvToLocation.SelectedCells[0].OwningRow.Index;

                    // Checking whether the row is the last row or not.
                    if (intRowIndex == iTotalRowsCount - 1)
                        return;

                    // Deselect all the selected rows inside the list.
                    dgvToLocation.ClearSelection();

                    // Move down to the next row.
                    dgvToLocation.Rows[intRowIndex + 1].Selected = true;

                    dgvToLocation.CurrentCell = dgvToLocation.Rows[intRowIndex + 1].Cells[0];
                }
            }

            // Enter in the box takes row 0 while the grid is visible and holds rows.
            if (e.KeyCode == Keys.Return && dgvToLocation.Visible && dgvToLocation.Rows.Count > 0)
            {
                txtTOLOCATION.Text = dgvToLocation.Rows[0].Cells[0].FormattedValue.ToString();

                dgvToLocation.Focus();
                dgvToLocation.Visible = false;
                txtMATERIAL.Focus();
            }
        }
        private void txtTOLOCATION_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift)) { dgvToLocation.Visible = false; }
        }
        /// <summary>
        /// Queries to locations on each key release and shows the grid with row 0 selected;
        /// clearing the box hides it.
        /// </summary>
        private void txtTOLOCATION_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtTOLOCATION.Text.Trim()))
            {
                dgvToLocation.Visible = true;
                this.dgvToLocation.DataSource = PopulateToLocationDataGridView();
                if (this.dgvToLocation.Rows.Count > 0)
                {
                    this.dgvToLocation.Rows[0].Selected = true;
                    this.dgvToLocation.CurrentCell = this.dgvToLocation.Rows[0].Cells[0];
                }
            }
            else
            {
                this.dgvToLocation.DataSource = null;
                this.dgvToLocation.Visible = false;
            }
        }
        /// <summary>
        /// Returns the to-location matches for the trimmed text, filtered by session and firm. It
        /// returns null on blank text or SqlException.
        /// </summary>
        private DataTable PopulateToLocationDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(this.txtTOLOCATION.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    // The TOLOCATION action sends the same session and firm parameters as the
                    // from-location lookup.
                    da.SelectCommand.Parameters.AddWithValue("@Action", "TOLOCATION");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", this.txtTOLOCATION.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", this.organization);
                    dt = new System.Data.DataTable();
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
        private void txtTOLOCATION_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Clears the automatic selection after binding; KeyUp selects row 0 afterwards.
        /// </summary>
        private void dgvToLocation_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.dgvToLocation.ClearSelection();
        }

        /// <summary>
        /// Grid-side keys for to locations. Enter copies cell 0 of the current row and moves focus
        /// to the material box.
        /// </summary>
        private void dgvToLocation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
                moveToLocationLedgerUp();

            if (e.KeyCode == Keys.Down)
                moveToLocationLedgerDown();

            // Enter requires at least one row so that CurrentCell has a row to read.
            if (e.KeyCode == Keys.Return && dgvToLocation.Rows.Count > 0)
            {
                txtTOLOCATION.Text = dgvToLocation.Rows[dgvToLocation.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();

                dgvToLocation.Visible = false;
                txtMATERIAL.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtTOLOCATION.Select(0, txtTOLOCATION.Text.Trim().Length);
                txtTOLOCATION.Focus();
            }

        }
        /// <summary>
        /// Selects the previous to-location row, with no change at row 0, on an empty grid or with
        /// no selection.
        /// </summary>
        private void moveToLocationLedgerUp()
        {
            try
            {
                if (this.dgvToLocation.RowCount > 0 && this.dgvToLocation.SelectedRows.Count > 0)
                {
                    // Get the count of rows inside the list
                    int iTotalRowsCount = this.dgvToLocation.Rows.Count;
                    // Get the index for the selected row
                    int intRowIndex = this.dgvToLocation.SelectedCells[0].OwningRow.Index;
                    // Checking whether the row is the first row or not.
                    if (intRowIndex == 0)
                        return;

                    // Deselect all the selected rows inside the list.
                    this.dgvToLocation.ClearSelection();

                    // Move up to the previous row.
                    this.dgvToLocation.Rows[intRowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }
        /// <summary>
        /// Selects the next to-location row, with no change at the last row.
        /// </summary>
        private void moveToLocationLedgerDown()
        {
            try
            {
                if (this.dgvToLocation.RowCount > 0 && this.dgvToLocation.SelectedRows.Count > 0)
                {
                    // Get the count of rows inside the list
                    int iTotalRowsCount = dgvToLocation.Rows.Count;
                    // Get the index for the selected row
                    int intRowIndex = dgvToLocation.SelectedCells[0].OwningRow.Index;
                    // Checking whether the row is the last row or not.
                    if (intRowIndex == iTotalRowsCount - 1)
                        return;
                    // Deselect all the selected rows inside the list.
                    this.dgvToLocation.ClearSelection();
                    // Move down to the next row.
                    this.dgvToLocation.Rows[intRowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }


        //Material
        private void txtMATERIAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.toolTipTitle.Hide(txtMATERIAL);
        }

        /// <summary>
        /// Handles keys in the material box with the same steps, using dgvMaterialList. Accepting a
        /// match moves focus to the shift selector.
        /// </summary>
        private void txtMATERIAL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvMaterialList;
                if (this.dgvMaterialList.RowCount > 0 && this.dgvMaterialList.SelectedRows.Count > 0)
                {
                    // Get the count of rows inside the list
                    int iTotalRowsCount = dgvMaterialList.Rows.Count;

                    // Get the index for the selected row
                    int intRowIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    // Checking whether the row is the last row or not.
                    if (intRowIndex == iTotalRowsCount - 1)
                        return;

                    // Deselect all the selected rows inside the list.
                    dgvMaterialList.ClearSelection();

                    // Move down to the next row.
                    dgvMaterialList.Rows[intRowIndex + 1].Selected = true;

                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[intRowIndex + 1].Cells[0];
                }
            }

            // Enter from the box takes the first material match while the grid is visible and
            // holds rows.
            if (e.KeyCode == Keys.Return && dgvMaterialList.Visible && dgvMaterialList.Rows.Count > 0)
            {
                txtMATERIAL.Text = dgvMaterialList.Rows[0].Cells[0].FormattedValue.ToString();

                dgvMaterialList.Focus();
                dgvMaterialList.Visible = false;
                // Focus moves to the shift combo box, the next step after the material in the
                // entry chain.
                cmbSHIFT.Focus();
            }
        }
        private void txtMATERIAL_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift)) { dgvMaterialList.Visible = false; }
        }
        /// <summary>
        /// Queries materials on each key release and selects the first match; a blank box unbinds
        /// and hides the grid.
        /// </summary>
        private void txtMATERIAL_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtMATERIAL.Text.Trim()))
            {
                dgvMaterialList.Visible = true;
                this.dgvMaterialList.DataSource = PopulateMaterialDataGridView();
                if (this.dgvMaterialList.Rows.Count > 0)
                {
                    this.dgvMaterialList.Rows[0].Selected = true;
                    this.dgvMaterialList.CurrentCell = this.dgvMaterialList.Rows[0].Cells[0];
                }
            }
            else
            {
                this.dgvMaterialList.DataSource = null;
                this.dgvMaterialList.Visible = false;
            }
        }
        /// <summary>
        /// Returns the material matches for the trimmed text, filtered by session and firm. It
        /// returns null on blank text or SqlException.
        /// </summary>
        private DataTable PopulateMaterialDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(this.txtMATERIAL.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    // The MATERIAL action uses the same session and firm filters as the two
                    // location lookups.
                    da.SelectCommand.Parameters.AddWithValue("@Action", "MATERIAL");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", this.txtMATERIAL.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", this.organization);
                    dt = new System.Data.DataTable();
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
        /// Clears the automatic selection after binding so that KeyUp controls the initial row.
        /// </summary>
        private void dgvMaterialList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.dgvMaterialList.ClearSelection();
        }

        /// <summary>
        /// Grid-side keys for materials. Enter copies cell 0 of the current row and focuses the
        /// shift selector, and Escape returns to the material box.
        /// </summary>
        private void dgvMaterialList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
                moveMaterialLedgerUp();

            if (e.KeyCode == Keys.Down)
                moveMaterialLedgerDown();

            // Enter needs a non-empty grid, because the row index comes from CurrentCell.
            if (e.KeyCode == Keys.Return && dgvMaterialList.Rows.Count > 0)
            {
                txtMATERIAL.Text = dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();

                dgvMaterialList.Visible = false;
                cmbSHIFT.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtMATERIAL.Select(0, txtMATERIAL.Text.Trim().Length);
                txtMATERIAL.Focus();
            }

        }
        /// <summary>
        /// Selects the previous material row, with no change at row 0. Any exception is caught and
        /// discarded.
        /// </summary>
        private void moveMaterialLedgerUp()
        {
            try
            {
                if (this.dgvMaterialList.RowCount > 0 && this.dgvMaterialList.SelectedRows.Count > 0)
                {
                    // Get the count of rows inside the list
                    int iTotalRowsCount = this.dgvMaterialList.Rows.Count;
                    // Get the index for the selected row
                    int intRowIndex = this.dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    // Checking whether the row is the first row or not.
                    if (intRowIndex == 0)
                        return;

                    // Deselect all the selected rows inside the list.
                    this.dgvMaterialList.ClearSelection();

                    // Move up to the previous row.
                    this.dgvMaterialList.Rows[intRowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }
        /// <summary>
        /// Selects the next material row, with no change at the last row. The current cell is not
        /// moved.
        /// </summary>
        private void moveMaterialLedgerDown()
        {
            try
            {
                if (this.dgvMaterialList.RowCount > 0 && this.dgvMaterialList.SelectedRows.Count > 0)
                {
                    // Get the count of rows inside the list
                    int iTotalRowsCount = dgvMaterialList.Rows.Count;
                    // Get the index for the selected row
                    int intRowIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    // Checking whether the row is the last row or not.
                    if (intRowIndex == iTotalRowsCount - 1)
                        return;
                    // Deselect all the selected rows inside the list.
                    this.dgvMaterialList.ClearSelection();
                    // Move down to the next row.
                    this.dgvMaterialList.Rows[intRowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }

        /// <summary>
        /// Limits typed quantity input to whole digits, while control characters such as Backspace
        /// still pass. The filter applies only to keystrokes, so quantities set in code can still
        /// contain a decimal separator, as when a total of 100 over 3 trips is divided in the cell
        /// click handler.
        /// </summary>
        private void txtQTY_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Letters, spaces, minus signs and decimal separators all fail this test.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                // Marking the key as handled stops the character from reaching the text box.
                e.Handled = true;
            }
        }
    }
}
