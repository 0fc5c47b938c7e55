/*
 * Drives keyboard entry on the bulk bilty form. Two type-ahead lookups, vehicle provider and
 * driver, query SP_LEDGERKEYUP on every key release and show the matches in a grid under the text
 * box. Numeric key filters guard the weight, rate and expense boxes, leaving the received weight
 * box fills in the freight and bill weights, and clicking the first column of the bilty grid
 * deletes a row. Each lookup runs the same cycle: KeyUp rebinds and shows the grid, Down moves
 * focus into it, and Return copies the code and name back, hides the grid and focuses the next
 * field. Form-wide Return, Tab and Escape handling is skipped while any lookup grid is visible.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BULKBILTYFORMONE : Form
    {
        /// <summary>
        /// Moves the highlighted row of dgvVehOwnerList one step down and stops at the last row.
        /// Only Selected changes, not CurrentCell, so code that reads CurrentCell still sees the
        /// earlier row. The SelectedRows check means nothing moves when the grid has rows but none
        /// is selected.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if (this.dgvVehOwnerList.RowCount > 0 && this.dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int rowCount = this.dgvVehOwnerList.Rows.Count;
                    // The first selected cell's owning row is taken as the current position. With
                    // a single selected row this is that row's index.
                    int rowIndex = this.dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    // With 5 rows the last index is 4, so a selection on row 4 stays put instead
                    // of indexing Rows[5].
                    if (rowIndex != rowCount - 1)
                    {
                        this.dgvVehOwnerList.ClearSelection();
                        this.dgvVehOwnerList.Rows[rowIndex + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();

            }
        }

        /// <summary>
        /// Typing any character in the provider code box hides a tool tip that was shown on that
        /// box.
        /// </summary>
        private void txtVEHPROID_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.toolTipTitle.Hide(this.txtVEHPROID);
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            this.GETRESET();
        }

        /// <summary>
        /// Down hands focus to the provider list and steps its highlight down by one. Return
        /// accepts the list's first row straight from the text box, so a user can type a partial
        /// code and press Return without entering the grid.
        /// </summary>
        private void txtVEHPROID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Setting ActiveControl first means later arrow, Return and Escape keys go to
                // dgvVehicleProList_KeyDown instead of this box.
                base.ActiveControl = this.dgvVehicleProList;
                if (this.dgvVehicleProList.RowCount > 0 && this.dgvVehicleProList.SelectedRows.Count > 0)
                {
                    int rowCount = this.dgvVehicleProList.Rows.Count;
                    int rowIndex = this.dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                    if (rowIndex != rowCount - 1)
                    {
                        this.dgvVehicleProList.ClearSelection();
                        this.dgvVehicleProList.Rows[rowIndex + 1].Selected = true;
                        // CurrentCell is moved together with the selection here, because the
                        // grid's own Return handler reads CurrentCell.RowIndex to pick the row.
                        this.dgvVehicleProList.CurrentCell = this.dgvVehicleProList.Rows[rowIndex + 1].Cells[0];
                    }
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                // The Visible check keeps Return from copying a row out of a stale, hidden result
                // list.
                if (this.dgvVehicleProList.Visible && this.dgvVehicleProList.Rows.Count > 0)
                {
                    // Column 0 is taken as the code and column 1 as the name. The column order
                    // comes from the stored procedure's result.
                    this.txtVEHPROID.Text = this.dgvVehicleProList.Rows[0].Cells[0].FormattedValue.ToString();
                    this.txtVEHPRONAME.Text = this.dgvVehicleProList.Rows[0].Cells[1].FormattedValue.ToString();
                    this.dgvVehicleProList.Focus();
                    this.dgvVehicleProList.Visible = false;
                    this.txtDRIVERID.Focus();
                }
            }
        }

        /// <summary>
        /// Keys.LButton | Keys.Back has the same value as Keys.Tab, so this test matches Shift+Tab.
        /// Tabbing backwards out of the box hides the list without choosing a row.
        /// </summary>
        private void txtVEHPROID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                this.dgvVehicleProList.Visible = false;
            }
        }

        /// <summary>
        /// Runs after each key release, Return and arrows included, and rebinds the list from the
        /// database every time. With a non-empty term the list is shown even when the query returns
        /// no rows, and it then stays visible and empty.
        /// </summary>
        private void txtVEHPROID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtVEHPROID.Text.Trim()))
            {
                this.dgvVehicleProList.Visible = true;
                // Assigning DataSource raises DataBindingComplete, which clears the selection. Row
                // 0 is selected only after that, so the first match ends up highlighted.
                this.dgvVehicleProList.DataSource = this.PopulateVehicleProviderDataGridView();
                if (this.dgvVehicleProList.Rows.Count > 0)
                {
                    this.dgvVehicleProList.Rows[0].Selected = true;
                    this.dgvVehicleProList.CurrentCell = this.dgvVehicleProList.Rows[0].Cells[0];
                    return;
                }
            }
            else
            {
                // An empty or all-blank box unbinds and hides the list, so no old matches stay
                // behind for the next term.
                this.dgvVehicleProList.DataSource = null;
                this.dgvVehicleProList.Visible = false;
            }
        }

        private DataTable PopulateVehicleProviderDataGridView()
        {
            DataTable table;
            try
            {
                if (string.IsNullOrEmpty(this.txtVEHPROID.Text.Trim()))
                {
                    table = null;
                }
                else
                {
                    // The shared cmd, da and dt fields are replaced on each call. The driver
                    // lookup overwrites the same fields, but a grid already bound keeps its own
                    // earlier DataTable instance.
                    this.cmd = new SqlCommand("SP_LEDGERKEYUP", this.con);
                    this.cmd.CommandType = CommandType.StoredProcedure;
                    this.da = new SqlDataAdapter(this.cmd);
                    SqlDataAdapter sqlDataAdapter = this.da;
                    sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@SearchTerm", this.txtVEHPROID.Text.Trim());
                    // A new DataTable is made on each call, so the rows of the previous search are
                    // never merged into the new result.
                    this.dt = new DataTable();
                    // SqlDataAdapter.Fill opens a closed connection itself and restores its
                    // earlier state when done.
                    sqlDataAdapter.Fill(this.dt);
                    table = this.dt;
                }
            }
            catch (SqlException )
            {
                table = null;
            }
            finally
            {
                // The finally block runs on success, on the caught SqlException and on the
                // blank-box path alike, so con is closed after every call. Other exception types
                // still propagate after the close.
                this.con.Close();
            }
            return table;
        }

        /// <summary>
        /// When the code box is left blank, the name box is cleared too, so a name is never shown
        /// without a code.
        /// </summary>
        private void txtVEHPROID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtVEHPROID.Text.Trim()))
            {
                this.txtVEHPRONAME.Text = "";
            }
        }

        /// <summary>
        /// Clears the default first-row selection that binding applies. The KeyUp handler then
        /// selects row 0 itself, so the highlight is set only where the code asks for one.
        /// </summary>
        private void dgvVehicleProList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.dgvVehicleProList.ClearSelection();
        }

        /// <summary>
        /// Key handling while focus is inside the provider list. Up and Down move the highlight,
        /// Return accepts the current row, and Escape returns to the search box with the list left
        /// open.
        /// </summary>
        private void dgvVehicleProList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                this.moveVehProLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                this.moveVehProLedgerDown();
            }
            if (e.KeyCode == Keys.Return && this.dgvVehicleProList.Rows.Count > 0)
            {
                // Return reads the row from CurrentCell, not from the highlighted selection. Down
                // from the text box moves both, while moveVehProLedgerUp and moveVehProLedgerDown
                // move only the selection.
                this.txtVEHPROID.Text = this.dgvVehicleProList.Rows[this.dgvVehicleProList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                this.txtVEHPRONAME.Text = this.dgvVehicleProList.Rows[this.dgvVehicleProList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                this.dgvVehicleProList.Visible = false;

                this.txtDRIVERID.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Selects the typed term from position 0 for its trimmed length, so the next
                // keystroke replaces the search text.
                this.txtVEHPROID.Select(0, this.txtVEHPROID.Text.Trim().Length);
                this.txtVEHPROID.Focus();
            }
        }

        /// <summary>
        /// Moves the provider list's highlight up one row and stops at row 0. Like the Down helper
        /// it changes Selected only and leaves CurrentCell where it was.
        /// </summary>
        private void moveVehProLedgerUp()
        {
            try
            {
                if (this.dgvVehicleProList.RowCount > 0 && this.dgvVehicleProList.SelectedRows.Count > 0)
                {
                    int num = this.dgvVehicleProList.Rows.Count;
                    int rowIndex = this.dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                    if (rowIndex != 0)
                    {
                        this.dgvVehicleProList.ClearSelection();
                        this.dgvVehicleProList.Rows[rowIndex - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the provider list's highlight down one row and stops at the last row. With 3 rows,
        /// a selection on index 2 is left unchanged.
        /// </summary>
        private void moveVehProLedgerDown()
        {
            try
            {
                if (this.dgvVehicleProList.RowCount > 0 && this.dgvVehicleProList.SelectedRows.Count > 0)
                {
                    int rowCount = this.dgvVehicleProList.Rows.Count;
                    int rowIndex = this.dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                    if (rowIndex != rowCount - 1)
                    {
                        this.dgvVehicleProList.ClearSelection();
                        this.dgvVehicleProList.Rows[rowIndex + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Typing in the driver code box hides a tool tip shown on that box.
        /// </summary>
        private void txtDRIVERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.toolTipTitle.Hide(this.txtDRIVERID);
        }

        /// <summary>
        /// Mirrors the provider box: Down moves into dgvDriverList and steps its highlight down,
        /// and Return takes the first listed driver and moves focus to txtBILTYNO.
        /// </summary>
        private void txtDRIVERID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                base.ActiveControl = this.dgvDriverList;
                if (this.dgvDriverList.RowCount > 0 && this.dgvDriverList.SelectedRows.Count > 0)
                {
                    int rowCount = this.dgvDriverList.Rows.Count;
                    int rowIndex = this.dgvDriverList.SelectedCells[0].OwningRow.Index;
                    if (rowIndex != rowCount - 1)
                    {
                        this.dgvDriverList.ClearSelection();
                        this.dgvDriverList.Rows[rowIndex + 1].Selected = true;
                        // CurrentCell moves with the selection so that Return inside dgvDriverList
                        // picks this same row.
                        this.dgvDriverList.CurrentCell = this.dgvDriverList.Rows[rowIndex + 1].Cells[0];
                    }
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (this.dgvDriverList.Visible && this.dgvDriverList.Rows.Count > 0)
                {
                    this.txtDRIVERID.Text = this.dgvDriverList.Rows[0].Cells[0].FormattedValue.ToString();
                    this.txtDRIVERNAME.Text = this.dgvDriverList.Rows[0].Cells[1].FormattedValue.ToString();
                    this.dgvDriverList.Focus();
                    this.dgvDriverList.Visible = false;
                    this.txtBILTYNO.Focus();
                }
            }
        }

        /// <summary>
        /// Keys.LButton | Keys.Back equals Keys.Tab, so this matches Shift+Tab and hides the driver
        /// list when the user tabs backwards.
        /// </summary>
        private void txtDRIVERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                this.dgvDriverList.Visible = false;
            }
        }

        /// <summary>
        /// Re-queries the driver list on every key release while the box has non-blank text.
        /// Clearing the box unbinds and hides the list.
        /// </summary>
        private void txtDRIVERID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtDRIVERID.Text.Trim()))
            {
                this.dgvDriverList.Visible = true;
                // DataBindingComplete clears the selection during this assignment, and the lines
                // that follow select row 0.
                this.dgvDriverList.DataSource = this.PopulateDriverDataGridView();
                if (this.dgvDriverList.Rows.Count > 0)
                {
                    this.dgvDriverList.Rows[0].Selected = true;
                    this.dgvDriverList.CurrentCell = this.dgvDriverList.Rows[0].Cells[0];
                    return;
                }
            }
            else
            {
                this.dgvDriverList.DataSource = null;
                this.dgvDriverList.Visible = false;
            }
        }

        private DataTable PopulateDriverDataGridView()
        {
            DataTable table;
            try
            {
                if (string.IsNullOrEmpty(this.txtDRIVERID.Text.Trim()))
                {
                    table = null;
                }
                else
                {
                    this.cmd = new SqlCommand("SP_LEDGERKEYUP", this.con);
                    this.cmd.CommandType = CommandType.StoredProcedure;
                    this.da = new SqlDataAdapter(this.cmd);
                    SqlDataAdapter sqlDataAdapter = this.da;
                    sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@Action", "DRIVER");
                    sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@SearchTerm", this.txtDRIVERID.Text.Trim());
                    this.dt = new DataTable();
                    sqlDataAdapter.Fill(this.dt);
                    table = this.dt;
                }
            }
            catch (SqlException )
            {
                table = null;
            }
            finally
            {
                // Closes the shared connection after every call, including the blank-box and
                // SqlException paths.
                this.con.Close();
            }
            return table;
        }

        /// <summary>
        /// Clears the driver name whenever the code box is left blank.
        /// </summary>
        private void txtDRIVERID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtDRIVERID.Text.Trim()))
            {
                this.txtDRIVERNAME.Text = "";
            }
        }

        /// <summary>
        /// Removes the selection applied by binding, so only the explicit row-0 selection made in
        /// KeyUp shows.
        /// </summary>
        private void dgvDriverList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.dgvDriverList.ClearSelection();
        }

        /// <summary>
        /// Up and Down move the driver highlight. Return copies code and name from the CurrentCell
        /// row, hides the list and focuses txtBILTYNO. Escape selects the typed term in txtDRIVERID
        /// for retyping.
        /// </summary>
        private void dgvDriverList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                this.moveDriverLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                this.moveDriverLedgerDown();
            }
            if (e.KeyCode == Keys.Return && this.dgvDriverList.Rows.Count > 0)
            {
                this.txtDRIVERID.Text = this.dgvDriverList.Rows[this.dgvDriverList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                this.txtDRIVERNAME.Text = this.dgvDriverList.Rows[this.dgvDriverList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                this.dgvDriverList.Visible = false;
                this.txtBILTYNO.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.txtDRIVERID.Select(0, this.txtDRIVERID.Text.Trim().Length);
                this.txtDRIVERID.Focus();
            }
        }

        /// <summary>
        /// Moves the driver list's highlight up one row and stops at row 0. CurrentCell does not
        /// move with it.
        /// </summary>
        private void moveDriverLedgerUp()
        {
            try
            {
                if (this.dgvDriverList.RowCount > 0 && this.dgvDriverList.SelectedRows.Count > 0)
                {
                    int num = this.dgvDriverList.Rows.Count;
                    int rowIndex = this.dgvDriverList.SelectedCells[0].OwningRow.Index;
                    if (rowIndex != 0)
                    {
                        this.dgvDriverList.ClearSelection();
                        this.dgvDriverList.Rows[rowIndex - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the driver list's highlight down one row and stops at the last row. CurrentCell
        /// does not move with it.
        /// </summary>
        private void moveDriverLedgerDown()
        {
            try
            {
                if (this.dgvDriverList.RowCount > 0 && this.dgvDriverList.SelectedRows.Count > 0)
                {
                    int rowCount = this.dgvDriverList.Rows.Count;
                    int rowIndex = this.dgvDriverList.SelectedCells[0].OwningRow.Index;
                    if (rowIndex != rowCount - 1)
                    {
                        this.dgvDriverList.ClearSelection();
                        this.dgvDriverList.Rows[rowIndex + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Allows digits, control keys such as Backspace, and one decimal point. A second '.' is
        /// rejected when the trimmed text already contains one, while a leading '.' on an empty box
        /// is accepted.
        /// </summary>
        private void txtFreightRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (this.txtFreightRate.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as the freight rate box: digits, control keys, and at most one '.' anywhere,
        /// including first.
        /// </summary>
        private void txtBillRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (this.txtBillRate.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Delete produces no KeyPress, so it is filtered here, separately from the typed
        /// characters blocked in KeyPress.
        /// </summary>
        private void cmbBilledType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Every character is marked handled, so nothing can be typed into the billed type combo.
        /// Only list selection changes its value.
        /// </summary>
        private void cmbBilledType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Allows digits and one '.', and caps the digits after the point at alloweddecimal. With
        /// alloweddecimal 2 and text "12.34", the point is at index 2 and 5 - 2 - 1 = 2 digits
        /// follow, so a digit typed with the caret after the point is refused. A digit typed before
        /// the point is still accepted.
        /// </summary>
        private void txtLRWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace skip every check, so editing keys always work.
            if (!char.IsControl(e.KeyChar))
            {
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                    return;
                }
                TextBox textBox = sender as TextBox;
                if (e.KeyChar == '.' && textBox.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
                if (textBox.Text.Contains("."))
                {
                    int num = textBox.Text.IndexOf(".");
                    // The count uses the whole current text, so a selection that a new digit would
                    // replace is not subtracted.
                    if (textBox.Text.Length - num - 1 >= this.alloweddecimal && textBox.SelectionStart > num)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        private void txtLRWEIGHT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtLRWEIGHT.Text.Trim()))
            {
                this.txtLRWEIGHT.Text = "0";
            }
        }

        /// <summary>
        /// Same decimal-limited filter as the LR weight box, bounded by alloweddecimal.
        /// </summary>
        private void txtRECVDWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar))
            {
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                    return;
                }
                TextBox textBox = sender as TextBox;
                if (e.KeyChar == '.' && textBox.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
                if (textBox.Text.Contains("."))
                {
                    int num = textBox.Text.IndexOf(".");
                    if (textBox.Text.Length - num - 1 >= this.alloweddecimal && textBox.SelectionStart > num)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the freight and bill weights to the smaller of the LR and received weights. For
        /// example, LR 10.5 and received 10.2 give 10.2 in both, while LR 9 and received 10.2 give
        /// 9. A blank received weight becomes "0" and the LR weight is copied through.
        /// </summary>
        private void txtRECVDWEIGHT_Leave(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(this.txtRECVDWEIGHT.Text.Trim()))
                {
                    this.txtRECVDWEIGHT.Text = "0";
                    this.txtFREIGHTWEIGHT.Text = this.txtLRWEIGHT.Text.Trim();
                    this.txtBILLWEIGHT.Text = this.txtLRWEIGHT.Text.Trim();
                }
                else if (string.IsNullOrEmpty(this.txtLRWEIGHT.Text.Trim()))
                {
                    this.txtFREIGHTWEIGHT.Text = this.txtRECVDWEIGHT.Text.Trim();
                    this.txtBILLWEIGHT.Text = this.txtRECVDWEIGHT.Text.Trim();
                }
                else if (Convert.ToDouble(this.txtLRWEIGHT.Text.Trim()) > Convert.ToDouble(this.txtRECVDWEIGHT.Text.Trim()))
                {
                    this.txtFREIGHTWEIGHT.Text = this.txtRECVDWEIGHT.Text.Trim();
                    this.txtBILLWEIGHT.Text = this.txtRECVDWEIGHT.Text.Trim();
                }
                else
                {
                    this.txtFREIGHTWEIGHT.Text = this.txtLRWEIGHT.Text.Trim();
                    this.txtBILLWEIGHT.Text = this.txtLRWEIGHT.Text.Trim();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same decimal-limited digit filter as the other weight boxes, so typed freight weights
        /// respect alloweddecimal.
        /// </summary>
        private void txtFREIGHTWEIGHT_KeyPress(object sender, KeyPressEventArgs e) 
        {
            if (!char.IsControl(e.KeyChar))
            {
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                    return;
                }
                TextBox textBox = sender as TextBox;
                if (e.KeyChar == '.' && textBox.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
                if (textBox.Text.Contains("."))
                {
                    int num = textBox.Text.IndexOf(".");
                    if (textBox.Text.Length - num - 1 >= this.alloweddecimal && textBox.SelectionStart > num)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same decimal-limited digit filter, applied to the bill weight box.
        /// </summary>
        private void txtBILLWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar))
            {
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                    return;
                }
                TextBox textBox = sender as TextBox;
                if (e.KeyChar == '.' && textBox.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
                if (textBox.Text.Contains("."))
                {
                    int num = textBox.Text.IndexOf(".");
                    if (textBox.Text.Length - num - 1 >= this.alloweddecimal && textBox.SelectionStart > num)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Allows digits and control keys. A '.' is rejected when the box already has one or is
        /// empty, so a value must start with a digit, as in "0.5".
        /// </summary>
        private void txtDieselQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                // Trim().ToString() is a string again, so the Length test asks whether the trimmed
                // text is empty.
                if (this.txtDieselQty.Text.Trim().Contains(".") || this.txtDieselQty.Text.Trim().ToString().Length == 0)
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
        /// Same filter as diesel quantity: digits, control keys, and one '.' that may not come
        /// first.
        /// </summary>
        private void txtDieselAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (this.txtDieselAmt.Text.Trim().Contains(".") || this.txtDieselAmt.Text.Trim().ToString().Length == 0)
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
        /// Same filter: one '.' only after at least one digit has been typed.
        /// </summary>
        private void txtDriverCash_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (this.txtDriverCash.Text.Trim().Contains(".") || this.txtDriverCash.Text.Trim().ToString().Length == 0)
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
        /// Accepts digits, control keys and '.', with no limit on how many points appear.
        /// </summary>
        private void txtBILTYNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Digits and control keys pass. A '.' is refused on an empty box or when one is already
        /// present.
        /// </summary>
        private void txtADBLUE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (this.txtADBLUE.Text.Trim().Contains(".") || this.txtADBLUE.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same numeric filter as the other expense boxes: one '.', not first.
        /// </summary>
        private void txtTRIPEXPENSES_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (this.txtTRIPEXPENSES.Text.Trim().Contains(".") || this.txtTRIPEXPENSES.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same numeric filter: one '.', not first.
        /// </summary>
        private void txtBHATTA_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (this.txtBHATTA.Text.Trim().Contains(".") || this.txtBHATTA.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same numeric filter: one '.', not first.
        /// </summary>
        private void txtPUNCTURE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (this.txtPUNCTURE.Text.Trim().Contains(".") || this.txtPUNCTURE.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same numeric filter: one '.', not first.
        /// </summary>
        private void txtOTHEXPENSES_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (this.txtOTHEXPENSES.Text.Trim().Contains(".") || this.txtOTHEXPENSES.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clears the selection that binding places on the first bilty row, so no row appears
        /// chosen after a rebind.
        /// </summary>
        private void dgvBILTY_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.dgvBILTY.ClearSelection();
        }

        /// <summary>
        /// A click on column 0 deletes that bilty row. Header clicks report index -1 and are
        /// ignored before any RemoveAt.
        /// </summary>
        private void dgvBILTY_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == 0)
            {
                this.dgvBILTY.Rows.RemoveAt(e.RowIndex);
                // RECALCULATE runs after the removal so it works from the rows that remain.
                this.RECALCULATE();
            }
        }

        /// <summary>
        /// Form-level navigation, active only while every lookup grid is hidden. Return and Tab
        /// advance to the next tab stop, and Escape asks before closing. While a lookup list is
        /// open these keys are left to the lookup handlers.
        /// </summary>
        private void BULKBILTYFORMONE_KeyDown(object sender, KeyEventArgs e)
        {
            if (!this.dgvVehOwnerList.Visible && 
                !this.dgvSourceList.Visible && 
                !this.dgvDestinationList.Visible &&
                !this.dgvTransporterList.Visible && 
                !this.dgvVehicleProList.Visible && 
                !this.dgvBillToList.Visible && 
                !this.dgvMaterialList.Visible && 
                !this.dgvDriverList.Visible)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    // In the vehicle number box, Return or Tab on a blank value jumps straight to
                    // the Save button. A filled box advances like any other field.
                    if (this.txtVEHICLENO.Focused)
                    {
                        if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                        {
                            if (string.IsNullOrEmpty(this.txtVEHICLENO.Text.Trim()))
                            {
                                this.btnSAVE.Focus();
                            }
                            else
                            {
                                // SuppressKeyPress stops the Return or Tab from also being
                                // processed as a character by the control being left.
                                e.SuppressKeyPress = true;
                                // The arguments move forward, only to tab stops, into nested
                                // containers, and wrap from the last control back to the first.
                                base.SelectNextControl(base.ActiveControl, true, true, true, true);
                            }
                        }
                    }
                    else
                    {
                        e.SuppressKeyPress = true;
                        base.SelectNextControl(base.ActiveControl, true, true, true, true);
                    }
                }
                if (e.KeyCode == Keys.Escape)
                {
                    // Escape closes the form only after OK is chosen, and Cancel keeps it open.
                    if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        base.Close();
                    }
                    return;
                }
            }
        }

        private void maskedTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.toolTipTitle.Hide(this.maskedTime);
        }

        /// <summary>
        /// When the time mask is already complete, all of it is selected so typing replaces the
        /// whole time. BeginInvoke posts the SelectAll to run after the current focus processing
        /// returns, rather than during Enter. An incomplete mask puts the caret at the start with
        /// nothing selected.
        /// </summary>
        private void maskedTime_Enter(object sender, EventArgs e)
        {
            if (this.maskedTime.MaskCompleted)
            {
                this.maskedTime.BeginInvoke(new Action(() =>
                {
                    this.maskedTime.SelectAll();
                }));
                return;
            }
            this.maskedTime.SelectionStart = 0;
            this.maskedTime.SelectionLength = 0;
        }

        /// <summary>
        /// Writes an operational log entry of kind "BILTY" with the given operation type. The bilty
        /// number goes in twice, the user, mname, organization and session come from form fields,
        /// and every amount is passed as the fixed string "0.00".
        /// </summary>
        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            OperationalLog.SaveOperationalLog("BILTY", operationaltype, "", this.txtBILTYNO.Text.Trim().ToString(), this.txtBILTYNO.Text.Trim().ToString(), this.userid, this.mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "", "", this.organization, this.organization, this.session);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is set only when the form has designer components that need disposing, so
            // it is checked for null first.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
