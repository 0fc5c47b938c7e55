/*
 * Runs the keyboard lookup lists for the bulk bilty form. Typing into the to-party, transporter,
 * bill-to, material or vehicle box runs the SP_LEDGERKEYUP stored procedure with the trimmed text
 * and binds the result to a grid shown for that box. Each box follows the same cycle: KeyUp
 * queries and rebinds, Down moves focus into the grid, and Return copies grid cells into the id
 * and name boxes and moves focus to the next entry box. Inside a grid, Escape sends focus back to
 * its box. All lookups overwrite the form's shared cmd, da and dt fields and close con when done,
 * and grid highlighting is moved by small up/down helpers that stop at the first and last row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BULKBILTYFORMONE : Form
    {
        /// <summary>
        /// Handles keys in the source-party grid. Up and Down move the highlighted row through the
        /// helpers below. Return copies the row holding the current cell (column 0 as id, column 1
        /// as name) into the from-party boxes, hides the grid and moves on to the to-party id.
        /// Escape sends focus back to the from-party id but leaves the grid visible.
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
                // The row comes from CurrentCell rather than from SelectedRows, so the copied row
                // is the one holding the current cell.
                txtFROMPARTYID.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtFROMPARTYNAME.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();

                // The grid is hidden before focus moves on, so the list does not stay open over
                // the next field.
                dgvSourceList.Visible = false;
                txtTOPARTYID.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Select(0, n) highlights the box from its first character for the length of the
                // trimmed text, so the next keystroke types over the earlier search.
                txtFROMPARTYID.Select(0, txtFROMPARTYID.Text.Trim().Length);
                txtFROMPARTYID.Focus();
            }
        }

        /// <summary>
        /// Moves the highlight one row up, starting from the row that owns the first selected cell.
        /// It does nothing on an empty grid, when no row is selected, or when row 0 is already
        /// highlighted. It changes only Selected and leaves CurrentCell where it is.
        /// </summary>
        void moveSourceLedgerUp()
        {
            try
            {
                // Because of the SelectedRows check, the helper acts only while a whole row is
                // highlighted, which is the state KeyUp and these helpers leave the grid in.
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvSourceList.Rows.Count;
                    // Example: with 5 rows and row 2 highlighted, the selection is cleared and row
                    // 1 is highlighted.
                    int rowindex = dgvSourceList.SelectedCells[0].OwningRow.Index;

                    if (rowindex == 0)
                        return;

                    dgvSourceList.ClearSelection();
                    dgvSourceList.Rows[rowindex - 1].Selected = true;
                }
            }
            catch (Exception msg)
            {
                // The exception text is built and then discarded, so any failure ends the move
                // without a message.
                msg.ToString();
            }
        }

        /// <summary>
        /// Mirrors the up helper. It stops at the last row, index Rows.Count - 1, and otherwise
        /// highlights the next row without moving CurrentCell.
        /// </summary>
        void moveSourceLedgerDown()
        {
            try
            {
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvSourceList.Rows.Count;
                    int rowindex = dgvSourceList.SelectedCells[0].OwningRow.Index;

                    // With 5 rows, index 4 is the last, so Down there returns and the highlight
                    // stays on row 4.
                    if (rowindex == totalrows - 1)
                        return;

                    dgvSourceList.ClearSelection();
                    dgvSourceList.Rows[rowindex + 1].Selected = true;
                }
            }
            catch (Exception msg)
            {
                msg.ToString();
            }
        }

        /// <summary>
        /// Hides whatever toolTipTitle is showing on the to-party id as soon as a character is
        /// typed.
        /// </summary>
        private void txtTOPARTYID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtTOPARTYID);
        }

        /// <summary>
        /// Handles keys while the to-party id box has focus. Down hands focus to the destination
        /// grid and steps its selection. Return accepts the first grid row.
        /// </summary>
        private void txtTOPARTYID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Setting ActiveControl moves keyboard focus into the grid, so later arrow keys
                // reach dgvDestinationList_KeyDown.
                ActiveControl = dgvDestinationList;

                // After KeyUp, row 0 is already selected and current, so the first Down moves to
                // row 1. Unlike the move helpers, this step also sets CurrentCell, so a later
                // Return in the grid reads this same row.
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvDestinationList.Rows.Count;
                    int rowindex = dgvDestinationList.SelectedCells[0].OwningRow.Index;

                    // On the last row the highlight stays where it is, but focus has already moved
                    // into the grid.
                    if (rowindex == totalrows - 1)
                        return;

                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[rowindex + 1].Selected = true;
                    dgvDestinationList.CurrentCell = dgvDestinationList.Rows[rowindex + 1].Cells[0];
                }
            }

            // Return in the box takes row 0, the row KeyUp highlighted after the latest search.
            // The Visible check keeps a hidden list from filling the boxes.
            if (e.KeyCode == Keys.Return && dgvDestinationList.Visible && dgvDestinationList.Rows.Count > 0)
            {
                txtTOPARTYID.Text = dgvDestinationList.Rows[0].Cells[0].FormattedValue.ToString();
                txtTOPARTYNAME.Text = dgvDestinationList.Rows[0].Cells[1].FormattedValue.ToString();

                // Focus enters the grid only briefly before the grid is hidden, then moves on to
                // the transporter id.
                dgvDestinationList.Focus();
                dgvDestinationList.Visible = false;
                txtTRANSPORTID.Focus();
            }
        }

        /// <summary>
        /// Keys.LButton (1) combined with Keys.Back (8) gives 9, the value of Keys.Tab, so this
        /// matches Shift+Tab. It hides the destination list when the user tabs backwards out of the
        /// box.
        /// </summary>
        private void txtTOPARTYID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvDestinationList.Visible = false;
                return;
            }
        }

        /// <summary>
        /// Searches again on every key release in the box while it holds non-blank text. If the box
        /// is blank, the list is unbound and hidden.
        /// </summary>
        private void txtTOPARTYID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
            {
                dgvDestinationList.Visible = true;
                // A SqlException in the lookup returns null, so the grid is left bound to nothing
                // and shows no rows.
                dgvDestinationList.DataSource = PopulateDestinationDataGridView();
                if (dgvDestinationList.Rows.Count > 0)
                {
                    // The DataBindingComplete handler clears any selection after binding, so row 0
                    // is highlighted and made current here. Both Return in the box and the first
                    // Down step start from this row.
                    dgvDestinationList.Rows[0].Selected = true;
                    dgvDestinationList.CurrentCell = dgvDestinationList.Rows[0].Cells[0];
                }
            }

            else
            {
                // Clearing DataSource drops the old results, so an outdated list is not shown the
                // next time the box is filled.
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
                    // Assigns the form's shared cmd, da and dt fields, so after each lookup they
                    // refer to this query's objects.
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtTOPARTYID.Text.Trim());
                    dt = new DataTable();
                    // Fill opens con if it is closed. The finally block below then closes con in
                    // every outcome, even if it was open before the call.
                    da.Fill(dt);
                    return dt;
                }
                else
                    return null;
            }

            catch (SqlException)
            {
                return null;
            }

            finally
            {
                // Closing a SqlConnection that is already closed does nothing, so this is harmless
                // after the blank-text return.
                con.Close();
            }
        }

        /// <summary>
        /// If the to-party id is blank when the box is left, its name box is cleared too. A
        /// non-blank id keeps whatever name is already in txtTOPARTYNAME.
        /// </summary>
        private void txtTOPARTYID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
            {
                txtTOPARTYNAME.Text = "";
            }
        }

        /// <summary>
        /// Clears the row selection each time new data is bound. The KeyUp handler then highlights
        /// row 0 again.
        /// </summary>
        private void dgvDestinationList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvDestinationList.ClearSelection();
        }

        /// <summary>
        /// Works like the source grid but writes into the to-party boxes, and on Return moves on to
        /// the transporter id.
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
                // Reads columns 0 and 1 of the current-cell row, which the Down step in the box
                // also kept in sync.
                txtTOPARTYID.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtTOPARTYNAME.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();

                dgvDestinationList.Visible = false;
                txtTRANSPORTID.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Escape returns to the to-party id with its text selected. The list stays
                // visible.
                txtTOPARTYID.Select(0, txtTOPARTYID.Text.Trim().Length);
                txtTOPARTYID.Focus();
            }
        }

        /// <summary>
        /// Applies the same bounds as the source helpers to the destination grid. It stops at row 0
        /// and moves only the highlight.
        /// </summary>
        void moveDestinationLedgerUp()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvDestinationList.Rows.Count;
                    int rowindex = dgvDestinationList.SelectedCells[0].OwningRow.Index;

                    if (rowindex == 0)
                        return;

                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[rowindex - 1].Selected = true;
                }
            }
            catch (Exception msg)
            {
                msg.ToString();
            }
        }

        /// <summary>
        /// Stops at the last destination row; otherwise it highlights the next row without moving
        /// CurrentCell.
        /// </summary>
        void moveDestinationLedgerDown()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvDestinationList.Rows.Count;
                    int rowindex = dgvDestinationList.SelectedCells[0].OwningRow.Index;

                    // Example: with 3 rows, index 2 is the last, so the call returns with the
                    // highlight unchanged.
                    if (rowindex == totalrows - 1)
                        return;

                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[rowindex + 1].Selected = true;
                }
            }
            catch (Exception msg)
            {
                msg.ToString();
            }
        }

        /// <summary>
        /// Hides toolTipTitle on the transporter id once typing starts.
        /// </summary>
        private void txtTRANSPORTID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtTRANSPORTID);
        }

        /// <summary>
        /// Handles keys in the transporter box. Down enters the transporter grid and steps its
        /// selection. Return copies row 0 into the transporter id and name and moves focus to the
        /// bill-to id.
        /// </summary>
        private void txtTRANSPORTID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvTransporterList;

                if (dgvTransporterList.RowCount > 0 && dgvTransporterList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvTransporterList.Rows.Count;
                    int rowindex = dgvTransporterList.SelectedCells[0].OwningRow.Index;

                    if (rowindex == totalrows - 1)
                        return;

                    dgvTransporterList.ClearSelection();
                    dgvTransporterList.Rows[rowindex + 1].Selected = true;
                    dgvTransporterList.CurrentCell = dgvTransporterList.Rows[rowindex + 1].Cells[0];
                }
            }

            // Because of the Visible and row-count checks, Return does nothing here once the list
            // is hidden or empty.
            if (e.KeyCode == Keys.Return && dgvTransporterList.Visible && dgvTransporterList.Rows.Count > 0)
            {
                txtTRANSPORTID.Text = dgvTransporterList.Rows[0].Cells[0].FormattedValue.ToString();
                txtTRANSPORTNAME.Text = dgvTransporterList.Rows[0].Cells[1].FormattedValue.ToString();

                dgvTransporterList.Focus();
                dgvTransporterList.Visible = false;
                txtBILLTOID.Focus();
            }
        }

        /// <summary>
        /// Shift+Tab (LButton | Back has the Tab value) hides the transporter list.
        /// </summary>
        private void txtTRANSPORTID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvTransporterList.Visible = false;
                return;
            }
        }

        /// <summary>
        /// Follows the same rebinding cycle as the to-party box, searching with the transporter
        /// text.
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
                    return null;
            }

            catch (SqlException)
            {
                return null;
            }

            finally
            {
                // Closes con whether the lookup returned rows, returned null or threw.
                con.Close();
            }
        }

        /// <summary>
        /// Clears the transporter name when the id is left blank.
        /// </summary>
        private void txtTRANSPORTID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
            {
                txtTRANSPORTNAME.Text = "";
            }
        }

        /// <summary>
        /// Clears the selection after binding; KeyUp then selects row 0 again.
        /// </summary>
        private void dgvTransporterList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTransporterList.ClearSelection();
        }

        /// <summary>
        /// Handles keys in the transporter grid. Return copies columns 0 and 1 of the current-cell
        /// row and moves to the bill-to id. Escape goes back to the transporter box with its text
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
                txtBILLTOID.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtTRANSPORTID.Select(0, txtTRANSPORTID.Text.Trim().Length);
                txtTRANSPORTID.Focus();
            }
        }

        /// <summary>
        /// Highlights the previous transporter row. Does nothing at row 0, on an empty grid or with
        /// no row selected, and swallows any exception.
        /// </summary>
        void moveTransporterLedgerUp()
        {
            try
            {
                if (dgvTransporterList.RowCount > 0 && dgvTransporterList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvTransporterList.Rows.Count;
                    int rowindex = dgvTransporterList.SelectedCells[0].OwningRow.Index;

                    if (rowindex == 0)
                        return;

                    dgvTransporterList.ClearSelection();
                    dgvTransporterList.Rows[rowindex - 1].Selected = true;
                }
            }
            catch (Exception msg)
            {
                msg.ToString();
            }
        }

        /// <summary>
        /// Highlights the next transporter row. Does nothing at the last row, and swallows any
        /// exception.
        /// </summary>
        void moveTransporterLedgerDown()
        {
            try
            {
                if (dgvTransporterList.RowCount > 0 && dgvTransporterList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvTransporterList.Rows.Count;
                    int rowindex = dgvTransporterList.SelectedCells[0].OwningRow.Index;

                    if (rowindex == totalrows - 1)
                        return;

                    dgvTransporterList.ClearSelection();
                    dgvTransporterList.Rows[rowindex + 1].Selected = true;
                }
            }
            catch (Exception msg)
            {
                msg.ToString();
            }
        }

        /// <summary>
        /// Hides toolTipTitle on the bill-to id as soon as a key is pressed.
        /// </summary>
        private void txtBILLTOID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtBILLTOID);
        }

        /// <summary>
        /// Handles keys in the bill-to box. Down enters the bill-to grid and steps its selection.
        /// Return copies row 0 into the bill-to id and name and moves focus to the material box.
        /// </summary>
        private void txtBILLTOID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvBillToList;

                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvBillToList.Rows.Count;
                    int rowindex = dgvBillToList.SelectedCells[0].OwningRow.Index;

                    if (rowindex == totalrows - 1)
                        return;

                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[rowindex + 1].Selected = true;
                    dgvBillToList.CurrentCell = dgvBillToList.Rows[rowindex + 1].Cells[0];
                }
            }

            // Acts only while the list is visible and holds rows, and always reads row 0.
            if (e.KeyCode == Keys.Return && dgvBillToList.Visible && dgvBillToList.Rows.Count > 0)
            {
                txtBILLTOID.Text = dgvBillToList.Rows[0].Cells[0].FormattedValue.ToString();
                txtBILLTONAME.Text = dgvBillToList.Rows[0].Cells[1].FormattedValue.ToString();

                dgvBillToList.Focus();
                dgvBillToList.Visible = false;
                txtMATERIAL.Focus();
            }
        }

        /// <summary>
        /// Shift+Tab out of the bill-to box hides its list.
        /// </summary>
        private void txtBILLTOID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvBillToList.Visible = false;
                return;
            }
        }

        /// <summary>
        /// Rebinds the bill-to list from the current text and highlights row 0. Blank text unbinds
        /// and hides the list.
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
        /// Runs the LEDGER search again, keyed on the bill-to text. Null returns and closing con
        /// work as in the destination lookup.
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
                else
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
        /// A blank bill-to id clears the bill-to name.
        /// </summary>
        private void txtBILLTOID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
            {
                txtBILLTONAME.Text = "";
            }
        }

        /// <summary>
        /// Clears the selection after binding; KeyUp then selects row 0 again.
        /// </summary>
        private void dgvBillToList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvBillToList.ClearSelection();
        }

        /// <summary>
        /// Handles keys in the bill-to grid. Return fills the id and name from the current-cell row
        /// and moves to the material box. Escape returns to the bill-to id.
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
                txtMATERIAL.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtBILLTOID.Select(0, txtBILLTOID.Text.Trim().Length);
                txtBILLTOID.Focus();
            }
        }

        /// <summary>
        /// Highlights the previous bill-to row, stopping at row 0.
        /// </summary>
        void moveBillToLedgerUp()
        {
            try
            {
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvBillToList.Rows.Count;
                    int rowindex = dgvBillToList.SelectedCells[0].OwningRow.Index;

                    if (rowindex == 0)
                        return;

                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[rowindex - 1].Selected = true;
                }
            }
            catch (Exception msg)
            {
                msg.ToString();
            }
        }

        /// <summary>
        /// Highlights the next bill-to row, stopping at the last row.
        /// </summary>
        void moveBillToLedgerDown()
        {
            try
            {
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvBillToList.Rows.Count;
                    int rowindex = dgvBillToList.SelectedCells[0].OwningRow.Index;

                    if (rowindex == totalrows - 1)
                        return;

                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[rowindex + 1].Selected = true;
                }
            }
            catch (Exception msg)
            {
                msg.ToString();
            }
        }

        /// <summary>
        /// Hides toolTipTitle on the material box when a key is pressed.
        /// </summary>
        private void txtMATERIAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtMATERIAL);
        }

        /// <summary>
        /// Handles keys in the material box. Down enters the material grid as in the ledger boxes,
        /// but Return copies only column 0 into the material text before moving on to the freight
        /// rate.
        /// </summary>
        private void txtMATERIAL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvMaterialList;

                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvMaterialList.Rows.Count;
                    int rowindex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    if (rowindex == totalrows - 1)
                        return;

                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[rowindex + 1].Selected = true;
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[rowindex + 1].Cells[0];
                }
            }

            // Only cell 0 of row 0 is read, and no second box is filled here.
            if (e.KeyCode == Keys.Return && dgvMaterialList.Visible && dgvMaterialList.Rows.Count > 0)
            {
                txtMATERIAL.Text = dgvMaterialList.Rows[0].Cells[0].FormattedValue.ToString();

                dgvMaterialList.Focus();
                dgvMaterialList.Visible = false;
                txtFreightRate.Focus();
            }
        }

        /// <summary>
        /// Shift+Tab out of the material box hides its list.
        /// </summary>
        private void txtMATERIAL_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvMaterialList.Visible = false;
                return;
            }
        }

        /// <summary>
        /// Rebinds the material list from the trimmed text, or unbinds and hides it when the box is
        /// blank.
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
                    // AddWithValue infers each parameter's SQL type from the runtime type of
                    // session and organization.
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else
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
        /// Has no effect: leaving the material box keeps its text exactly as typed.
        /// </summary>
        private void txtMATERIAL_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the selection after binding; KeyUp then selects row 0 again.
        /// </summary>
        private void dgvMaterialList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvMaterialList.ClearSelection();
        }

        /// <summary>
        /// Handles keys in the material grid. Return writes column 0 of the current-cell row into
        /// the material box, hides the list and moves to the freight rate. Escape returns to the
        /// material box.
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

            if (e.KeyCode == Keys.Return && dgvMaterialList.Rows.Count > 0)
            {
                txtMATERIAL.Text = dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();

                dgvMaterialList.Visible = false;
                txtFreightRate.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtMATERIAL.Select(0, txtMATERIAL.Text.Trim().Length);
                txtMATERIAL.Focus();
            }
        }

        /// <summary>
        /// Highlights the previous material row; does nothing at row 0 or with no row selected.
        /// </summary>
        void moveMaterialLedgerUp()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvMaterialList.Rows.Count;
                    int rowindex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    if (rowindex == 0)
                        return;

                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[rowindex - 1].Selected = true;
                }
            }
            catch (Exception msg)
            {
                msg.ToString();
            }
        }

        /// <summary>
        /// Highlights the next material row; does nothing at the last row.
        /// </summary>
        void moveMaterialLedgerDown()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvMaterialList.Rows.Count;
                    int rowindex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    if (rowindex == totalrows - 1)
                        return;

                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[rowindex + 1].Selected = true;
                }
            }
            catch (Exception msg)
            {
                msg.ToString();
            }
        }

        /// <summary>
        /// Hides toolTipTitle on the vehicle number box on key press.
        /// </summary>
        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtVEHICLENO);
        }

        /// <summary>
        /// Handles keys in the vehicle number box. Down enters dgvVehOwnerList and steps its
        /// selection. Return fills four fields from row 0.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvVehOwnerList;

                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvVehOwnerList.Rows.Count;
                    int rowindex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;

                    if (rowindex == totalrows - 1)
                        return;

                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[rowindex + 1].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[rowindex + 1].Cells[0];
                }
            }

            // Row 0 supplies four columns in order: column 0 to the vehicle number, column 1 to
            // the Text of cmbVEHICLETYPE, and columns 2 and 3 to txtVEHPROID and txtVEHPRONAME.
            if (e.KeyCode == Keys.Return && dgvVehOwnerList.Visible && dgvVehOwnerList.Rows.Count > 0)
            {
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                cmbVEHICLETYPE.Text = dgvVehOwnerList.Rows[0].Cells[1].FormattedValue.ToString();
                txtVEHPROID.Text = dgvVehOwnerList.Rows[0].Cells[2].FormattedValue.ToString();
                txtVEHPRONAME.Text = dgvVehOwnerList.Rows[0].Cells[3].FormattedValue.ToString();

                dgvVehOwnerList.Focus();
                dgvVehOwnerList.Visible = false;
                // Focus goes to txtVEHPROID rather than to the next field after the vehicle type.
                txtVEHPROID.Focus();
            }
        }

        /// <summary>
        /// Shift+Tab out of the vehicle number box hides its list.
        /// </summary>
        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvVehOwnerList.Visible = false;
                return;
            }
        }

        /// <summary>
        /// Rebinds the vehicle list on each key release while the box holds text, and hides it when
        /// the box is blank.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                dgvVehOwnerList.Visible = true;
                dgvVehOwnerList.DataSource = PopulateVehicleNoDataGridView();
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
                if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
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
                    return null;
            }

            catch (SqlException)
            {
                return null;
            }

            finally
            {
                // Closes con whatever the lookup did.
                con.Close();
            }
        }

        /// <summary>
        /// A blank vehicle number clears only the vehicle type text; txtVEHPROID and txtVEHPRONAME
        /// keep their values.
        /// </summary>
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                cmbVEHICLETYPE.Text = "";
            }
        }

        /// <summary>
        /// Clears the selection after binding; KeyUp then selects row 0 again.
        /// </summary>
        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }

        /// <summary>
        /// Handles keys in the vehicle grid. Return copies cells 0 to 3 of the current-cell row
        /// into the same four fields as Return in the box, then moves to txtVEHPROID. Escape
        /// returns to the vehicle number box.
        /// </summary>
        private void dgvVehOwnerList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                // Up moves only the highlight, not CurrentCell, while Return reads the
                // current-cell row.
                moveVNumberLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveVNumberLedgerDown();
            }

            if (e.KeyCode == Keys.Return && dgvVehOwnerList.Rows.Count > 0)
            {
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                cmbVEHICLETYPE.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                txtVEHPROID.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[2].FormattedValue.ToString();
                txtVEHPRONAME.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[3].FormattedValue.ToString();

                dgvVehOwnerList.Visible = false;
                txtVEHPROID.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }

        /// <summary>
        /// Highlights the previous vehicle row. Does nothing at row 0, on an empty grid or with no
        /// row selected, and swallows any exception.
        /// </summary>
        void moveVNumberLedgerUp()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvVehOwnerList.Rows.Count;
                    int rowindex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;

                    if (rowindex == 0)
                        return;

                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[rowindex - 1].Selected = true;
                }
            }
            catch (Exception msg)
            {
                msg.ToString();
            }
        }
    }
}
