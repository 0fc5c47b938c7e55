/*
 * Gives the consignment form type-ahead lookups for its from-location, to-location, drop-location
 * and material boxes, plus key filters and a row-delete rule for the consignment grid. Each lookup
 * box re-queries the SP_LEDGERKEYUP stored procedure on every key release and binds the result to
 * a grid shown beneath it. Arrow keys move the grid's highlight and Return copies the first column
 * back into the box. Focus then passes along the entry order: from location, then txtTOPARTYID; to
 * location, then drop location, then material, then quantity. All lookups share the form's con
 * connection and overwrite the form-level cmd, da and dt fields, so each query's objects only last
 * until the next lookup runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class CONSIGNMENT : Form
    {
        /// <summary>
        /// Fires on every key release, including arrows and Tab, so each one sends a fresh database
        /// query for the current text.
        /// </summary>
        private void txtFROMLOCATION_KeyUp(object sender, KeyEventArgs e)
        {
            // Text that is blank or only whitespace sends no query; it unbinds and hides the grid
            // instead.
            if (!string.IsNullOrEmpty(txtFROMLOCATION.Text.Trim()))
            {
                // The grid is made visible before binding, so it can appear empty while the query
                // runs or if it returns nothing.
                dgvFromLocation.Visible = true;
                // A null result, from blank text or a caught SqlException, unbinds the grid, and
                // the row check below then skips the preselection.
                dgvFromLocation.DataSource = PopulateFromLocationDataGridView();
                if (dgvFromLocation.Rows.Count > 0)
                {
                    // Row 0 is made both selected and current, so Return and the arrow helpers
                    // start from the first match. This runs after binding, so it stands even
                    // though DataBindingComplete clears the selection.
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
        /// <summary>
        /// Runs SP_LEDGERKEYUP with the action FROMLOCATION, the trimmed box text as the search
        /// term, and the form's session and organization values as filters. It returns a new
        /// DataTable of matches. It returns null for blank text or when the server raises a
        /// SqlException; any other exception type propagates to the KeyUp handler.
        /// </summary>
        private DataTable PopulateFromLocationDataGridView()
        {
            try
            {
                // This repeats the caller's blank check, so the method also returns null when it
                // is called on its own with empty text.
                if (!string.IsNullOrEmpty(txtFROMLOCATION.Text.Trim()))
                {
                    // cmd and da are form fields shared with the other three lookups; each call
                    // replaces them with new objects bound to the same con.
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con)
                    {
                        CommandType = CommandType.StoredProcedure
                    };

                    da = new SqlDataAdapter(cmd);
                    // @Action selects which list the procedure searches. Only the value differs
                    // between the four lookups: FROMLOCATION, TOLOCATION, DROPLOCATION or
                    // MATERIAL.
                    da.SelectCommand.Parameters.AddWithValue("@Action", "FROMLOCATION");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtFROMLOCATION.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    // SqlDataAdapter.Fill opens a closed connection for the query, so con does not
                    // need to be opened here beforehand.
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
                // Runs on success, on blank input and on a caught error alike, so con is always
                // closed when a lookup returns, even if it was open on entry.
                con.Close();
            }
        }
        private void txtFROMLOCATION_Leave(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Clears the highlight that binding leaves on the grid; the KeyUp handler then selects row
        /// 0 itself.
        /// </summary>
        private void dgvFromLocation_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvFromLocation.ClearSelection();
        }
        /// <summary>
        /// Handles keys while the from-location grid has focus. Up and Down go to the move helpers.
        /// Return accepts a row. Escape returns focus to the box with its text selected and leaves
        /// the grid visible.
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
                // With no rows, Return does nothing and focus stays in the grid.
                if (dgvFromLocation.Rows.Count > 0)

                {
                    // The value is read from the row holding CurrentCell. The move helpers change
                    // only Selected, not CurrentCell.
                    this.txtFROMLOCATION.Text = dgvFromLocation.Rows[dgvFromLocation.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvFromLocation.Visible = false;
                    // Return in this grid ends from-location entry and moves focus to the to-party
                    // id box.
                    txtTOPARTYID.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                // The selection starts at index 0 and spans the trimmed length. For text "abc"
                // that selects all three characters, ready to be typed over.
                txtFROMLOCATION.Select(0, this.txtFROMLOCATION.Text.Trim().Length);
                txtFROMLOCATION.Focus();

            }
        }
        /// <summary>
        /// Moves the from-location highlight one row up and stops at the top. For example, with row
        /// 3 selected it clears the selection and selects row 2; with row 0 selected nothing
        /// changes. Any exception is caught and discarded.
        /// </summary>
        private void moveFromLocationLedgerUp()
        {
            try
            {
                // Acts only when there are rows and a full row is selected. The index is then read
                // from SelectedCells[0], which is a cell of that row.
                if (dgvFromLocation.RowCount > 0 && dgvFromLocation.SelectedRows.Count > 0)
                {
                    int rowsCount = dgvFromLocation.Rows.Count;
                    int rowIndex = dgvFromLocation.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == 0)
                        return;

                    dgvFromLocation.ClearSelection();
                    dgvFromLocation.Rows[rowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the from-location highlight one row down and stops at the last row. With 5 rows,
        /// index 4 equals rowsCount - 1, so nothing moves; from index 2 it moves to 3.
        /// </summary>
        private void moveFromLocationLedgerDown()
        {
            try
            {
                if (dgvFromLocation.RowCount > 0 && dgvFromLocation.SelectedRows.Count > 0)
                {
                    int rowsCount = dgvFromLocation.Rows.Count;
                    int rowIndex = dgvFromLocation.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowsCount - 1)
                        return;

                    dgvFromLocation.ClearSelection();
                    dgvFromLocation.Rows[rowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Any typed character hides the toolTipTitle tip attached to this box.
        /// </summary>
        private void txtTOLOCATION_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.toolTipTitle.Hide(this.txtTOLOCATION);
        }
        /// <summary>
        /// Down moves focus from the box into the grid and steps the selection one row, updating
        /// CurrentCell too. Starting from the preselected row 0, the first Down leaves row 1
        /// highlighted.
        /// </summary>
        private void txtTOLOCATION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Focus moves to the grid even when it has no rows or no selection.
                this.ActiveControl = dgvToLocation;
                if (dgvToLocation.RowCount > 0 && dgvToLocation.SelectedRows.Count > 0)
                {
                    int rowsCount = dgvToLocation.Rows.Count;
                    int rowIndex = dgvToLocation.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowsCount - 1)
                        return;

                    dgvToLocation.ClearSelection();
                    dgvToLocation.Rows[rowIndex + 1].Selected = true;
                    dgvToLocation.CurrentCell = this.dgvToLocation.Rows[rowIndex + 1].Cells[0];

                }
            }
            // Return in the box accepts only row 0, whatever is highlighted, and only while the
            // grid is visible and has rows; focus then goes to the drop-location box.
            if (e.KeyCode == Keys.Return)
            {
                if (dgvToLocation.Visible == true && dgvToLocation.Rows.Count > 0)
                {
                    this.txtTOLOCATION.Text = dgvToLocation.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvToLocation.Focus();
                    dgvToLocation.Visible = false;
                    txtDROPLOCATION.Focus();
                }
            }
        }
        /// <summary>
        /// Hides the grid when the user leaves with Shift+Tab. This uses PreviewKeyDown because Tab
        /// is taken for focus navigation and never reaches KeyDown by default.
        /// </summary>
        private void txtTOLOCATION_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // KeyData must equal exactly Shift plus Tab; a plain Tab, or Tab with Ctrl as well,
            // does not match.
            if (e.KeyData == (Keys.Tab | Keys.Shift))
            {
                dgvToLocation.Visible = false;
            }
        }

        /// <summary>
        /// Same type-ahead flow as the from-location box, applied to the to-location box and its
        /// grid.
        /// </summary>
        private void txtTOLOCATION_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtTOLOCATION.Text.Trim()))
            {
                dgvToLocation.Visible = true;
                dgvToLocation.DataSource = PopulateToLocationDataGridView();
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
        /// <summary>
        /// Same query as the from-location lookup, with the action TOLOCATION and the to-location
        /// text as the search term.
        /// </summary>
        private DataTable PopulateToLocationDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtTOLOCATION.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con)
                    {
                        CommandType = CommandType.StoredProcedure
                    };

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
                con.Close();
            }
        }
        private void txtTOLOCATION_Leave(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Clears the highlight left by binding; the KeyUp handler then selects row 0 again.
        /// </summary>
        private void dgvToLocation_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvToLocation.ClearSelection();
        }
        /// <summary>
        /// Handles keys in the to-location grid. Return copies the current row's first column into
        /// the box and sends focus to the drop-location box; Escape returns focus to the box.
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
                    // The value is read from the CurrentCell row, which the arrow helpers do not
                    // move.
                    this.txtTOLOCATION.Text = dgvToLocation.Rows[dgvToLocation.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvToLocation.Visible = false;
                    txtDROPLOCATION.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtTOLOCATION.Select(0, this.txtTOLOCATION.Text.Trim().Length);
                txtTOLOCATION.Focus();
            }
        }
        /// <summary>
        /// Moves the to-location highlight one row up, stopping at row 0. Any exception is
        /// discarded.
        /// </summary>
        private void moveToLocationLedgerUp()
        {
            try
            {
                if (dgvToLocation.RowCount > 0 && dgvToLocation.SelectedRows.Count > 0)
                {
                    int rowsCount = dgvToLocation.Rows.Count;
                    int rowIndex = dgvToLocation.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == 0)
                        return;

                    dgvToLocation.ClearSelection();
                    dgvToLocation.Rows[rowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the to-location highlight one row down, stopping at index rowsCount - 1.
        /// </summary>
        private void moveToLocationLedgerDown()
        {
            try
            {
                if (dgvToLocation.RowCount > 0 && dgvToLocation.SelectedRows.Count > 0)
                {
                    int rowsCount = dgvToLocation.Rows.Count;
                    int rowIndex = dgvToLocation.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowsCount - 1)
                        return;

                    dgvToLocation.ClearSelection();
                    dgvToLocation.Rows[rowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Typing hides the tip shown for the drop-location box.
        /// </summary>
        private void txtDROPLOCATION_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.toolTipTitle.Hide(this.txtDROPLOCATION);
        }

        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Down moves focus into the drop-location grid and advances the selection and CurrentCell
        /// by one row. Return takes row 0 while the grid is visible and moves on to the material
        /// box.
        /// </summary>
        private void txtDROPLOCATION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvDropLocation;
                if (dgvDropLocation.RowCount > 0 && dgvDropLocation.SelectedRows.Count > 0)
                {
                    int rowsCount = dgvDropLocation.Rows.Count;
                    int rowIndex = dgvDropLocation.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowsCount - 1)
                        return;

                    dgvDropLocation.ClearSelection();
                    dgvDropLocation.Rows[rowIndex + 1].Selected = true;
                    dgvDropLocation.CurrentCell = this.dgvDropLocation.Rows[rowIndex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                // With the grid hidden or empty, Return in the box leaves focus where it is.
                if (dgvDropLocation.Visible == true && dgvDropLocation.Rows.Count > 0)
                {
                    this.txtDROPLOCATION.Text = dgvDropLocation.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvDropLocation.Focus();
                    dgvDropLocation.Visible = false;
                    txtMATERIAL.Focus();
                }
            }
        }
        /// <summary>
        /// Hides the drop-location grid when the user leaves the box with Shift+Tab.
        /// </summary>
        private void txtDROPLOCATION_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Tab | Keys.Shift))
            {
                dgvDropLocation.Visible = false;
            }
        }
        /// <summary>
        /// Queries drop locations on every key release; blank text hides and unbinds the grid.
        /// </summary>
        private void txtDROPLOCATION_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtDROPLOCATION.Text.Trim()))
            {
                dgvDropLocation.Visible = true;
                dgvDropLocation.DataSource = PopulateDropLocationDataGridView();
                if (dgvDropLocation.Rows.Count > 0)
                {
                    dgvDropLocation.Rows[0].Selected = true;
                    dgvDropLocation.CurrentCell = dgvDropLocation.Rows[0].Cells[0];
                    return;
                }
            }
            else
            {
                dgvDropLocation.DataSource = null;
                dgvDropLocation.Visible = false;
            }
        }
        /// <summary>
        /// Same query with the action DROPLOCATION and the drop-location text as the search term;
        /// returns null for blank text or a SqlException, and always closes con.
        /// </summary>
        private DataTable PopulateDropLocationDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtDROPLOCATION.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con)
                    {
                        CommandType = CommandType.StoredProcedure
                    };

                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "DROPLOCATION");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtDROPLOCATION.Text.Trim());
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
                con.Close();
            }
        }
        private void txtDROPLOCATION_Leave(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Clears the highlight left by binding; the KeyUp handler then selects row 0 again.
        /// </summary>
        private void dgvDropLocation_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvDropLocation.ClearSelection();
        }
        /// <summary>
        /// Handles keys in the drop-location grid. Return writes the current row's first column
        /// into the box, hides the grid and moves focus to the material box.
        /// </summary>
        private void dgvDropLocation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveDropLocationLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveDropLocationLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvDropLocation.Rows.Count > 0)
                {
                    // Reads the CurrentCell row, so the value can differ from the highlighted row
                    // after the Up/Down helpers run.
                    this.txtDROPLOCATION.Text = dgvDropLocation.Rows[dgvDropLocation.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvDropLocation.Visible = false;
                    txtMATERIAL.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtDROPLOCATION.Select(0, this.txtDROPLOCATION.Text.Trim().Length);
                txtDROPLOCATION.Focus();
            }
        }
        /// <summary>
        /// Moves the drop-location highlight up one row; it does nothing at row 0 or when no full
        /// row is selected.
        /// </summary>
        private void moveDropLocationLedgerUp()
        {
            try
            {
                if (dgvDropLocation.RowCount > 0 && dgvDropLocation.SelectedRows.Count > 0)
                {
                    int rowsCount = dgvDropLocation.Rows.Count;
                    int rowIndex = dgvDropLocation.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == 0)
                        return;

                    dgvDropLocation.ClearSelection();
                    dgvDropLocation.Rows[rowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the drop-location highlight down one row; it does nothing at the last row.
        /// </summary>
        private void moveDropLocationLedgerDown()
        {
            try
            {
                if (dgvDropLocation.RowCount > 0 && dgvDropLocation.SelectedRows.Count > 0)
                {
                    int rowsCount = dgvDropLocation.Rows.Count;
                    int rowIndex = dgvDropLocation.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowsCount - 1)
                        return;

                    dgvDropLocation.ClearSelection();
                    dgvDropLocation.Rows[rowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Typing hides the tip shown for the material box.
        /// </summary>
        private void txtMATERIAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.toolTipTitle.Hide(this.txtMATERIAL);
        }
        /// <summary>
        /// Down moves focus into the material grid and steps the selection. Return takes row 0 and
        /// moves focus to the quantity box, but only while the grid is visible and has rows.
        /// </summary>
        private void txtMATERIAL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvMaterialList;
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int rowsCount = dgvMaterialList.Rows.Count;
                    int rowIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowsCount - 1)
                        return;

                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[rowIndex + 1].Selected = true;
                    dgvMaterialList.CurrentCell = this.dgvMaterialList.Rows[rowIndex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvMaterialList.Visible == true && dgvMaterialList.Rows.Count > 0)
                {
                    this.txtMATERIAL.Text = dgvMaterialList.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvMaterialList.Focus();
                    dgvMaterialList.Visible = false;
                    txtQUANTITY.Focus();
                }
            }
        }
        /// <summary>
        /// Hides the material grid when the user leaves the box with Shift+Tab.
        /// </summary>
        private void txtMATERIAL_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Tab | Keys.Shift))
            {
                dgvMaterialList.Visible = false;
            }
        }
        /// <summary>
        /// Material type-ahead: every key release with non-blank text re-queries and preselects row
        /// 0.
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
                    return;
                }
            }
            else
            {
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;
            }
        }
        /// <summary>
        /// Same query with the action MATERIAL and the material text as the search term; it shares
        /// the form's cmd, da, dt and con with the location lookups.
        /// </summary>
        private DataTable PopulateMaterialDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con)
                    {
                        CommandType = CommandType.StoredProcedure
                    };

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
            catch (SqlException)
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
        /// Clears the highlight left by binding; the KeyUp handler then selects row 0 again.
        /// </summary>
        private void dgvMaterialList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvMaterialList.ClearSelection();
        }
        /// <summary>
        /// Handles keys in the material grid. Return fills the material box from the CurrentCell
        /// row and moves focus to quantity; Escape goes back to the box.
        /// </summary>
        private void dgvMaterialList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveMaterialLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveMaterialLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvMaterialList.Rows.Count > 0)

                {
                    this.txtMATERIAL.Text = dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvMaterialList.Visible = false;
                    txtQUANTITY.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtMATERIAL.Select(0, this.txtMATERIAL.Text.Trim().Length);
                txtMATERIAL.Focus();
            }
        }
        /// <summary>
        /// Moves the material highlight up one row, stopping at row 0. Any exception is discarded.
        /// </summary>
        private void moveMaterialLedgerUp()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int rowsCount = dgvMaterialList.Rows.Count;
                    int rowIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == 0)
                        return;

                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[rowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the material highlight down one row, stopping at index rowsCount - 1.
        /// </summary>
        private void moveMaterialLedgerDown()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int rowsCount = dgvMaterialList.Rows.Count;
                    int rowIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowsCount - 1)
                        return;

                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[rowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Leaves the consignment grid with no row highlighted after each rebind.
        /// </summary>
        private void dgvCONSIGNMENT_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvCONSIGNMENT.ClearSelection();
        }
        /// <summary>
        /// A click in column 8 of a data row deletes that row. RowIndex &gt;= 0 rules out the
        /// header row. Column 4 decides whether deletion is allowed.
        /// </summary>
        private void dgvCONSIGNMENT_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 8 && e.RowIndex >= 0)
            {
                // Deletion is allowed only when column 4 shows empty text or exactly "N". Any
                // other value, for example "Y" or a lowercase "n", keeps the row and shows the
                // message.
                if (string.IsNullOrEmpty(dgvCONSIGNMENT.Rows[e.RowIndex].Cells[4].FormattedValue.ToString()) == true || dgvCONSIGNMENT.Rows[e.RowIndex].Cells[4].FormattedValue.ToString().Equals("N") == true)
                {
                    // This removes the row from the grid only; the handler makes no database call.
                    dgvCONSIGNMENT.Rows.RemoveAt(e.RowIndex);
                }
                else
                {
                    MessageBox.Show("YOU CAN'T DELETE THIS ITEM BECAUSE IT HAS BEEN CONVERTED TO CONSIGNMENT NOTE");
                }
            }
        }
        /// <summary>
        /// Swallows the Delete key. KeyPress below swallows every character, including Backspace,
        /// so the keyboard cannot change the from-party name.
        /// </summary>
        private void txtFROMPARTYNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtFROMPARTYNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Same keyboard lock for the to-party name: Delete here, and every typed character in
        /// KeyPress.
        /// </summary>
        private void txtTOPARTYNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtTOPARTYNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Lets through only digits and control characters such as Backspace. For example, '7' is
        /// accepted, while '.' and '-' are dropped, so decimals and negative numbers cannot be
        /// typed. char.IsDigit also accepts Unicode decimal digits outside 0-9.
        /// </summary>
        private void txtQUANTITY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Disposes the form's components container only on an explicit dispose where one exists,
        /// and in every case calls the base Form dispose afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
