/*
 * Provides type-ahead lookups for the bilty form: each lookup text box is paired with a
 * DataGridView of matches. Releasing a key in a box that holds text runs SP_LEDGERKEYUP on the
 * shared connection and binds the result to that box's grid. Down moves focus into the grid and
 * arrow keys move the row. Return copies the chosen row into the box and its companion fields,
 * hides the grid and focuses the next field. Party, transporter and bill-to lead on to material
 * and then freight rate, while vehicle number leads to txtVEHPROID and then txtBILTYNO. Every
 * query reuses the class-wide cmd, da and dt fields and closes con when it finishes.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BULKBILTYFORMTWO : Form
    {
        #region ControlKeyDowns

        /// <summary>
        /// Return pressed in the text box takes row 0, not the highlighted row. Row 0 is the row
        /// the KeyUp handler preselects after each search. To pick any other row the user presses
        /// Down to enter the grid and presses Return there, which dgvDestinationList_KeyDown
        /// handles.
        /// </summary>
        private void txtTOPARTYID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Setting ActiveControl moves keyboard focus into the grid, so later arrow, Return
                // and Escape keys go to dgvDestinationList_KeyDown rather than to this handler.
                ActiveControl = dgvDestinationList;
                // With no selected row, Down only moves focus. The guard also keeps
                // SelectedCells[0] from being read on an empty grid or an empty selection.
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int _TotalRows = dgvDestinationList.Rows.Count;
                    int _SelectedRowIndex = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                    // Example: with 4 rows and row 3 selected, 3 == 4 - 1, so the selection stays
                    // on the last row and Rows[4] is never indexed.
                    if (_SelectedRowIndex == _TotalRows - 1)
                    {
                        return;
                    }
                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[_SelectedRowIndex + 1].Selected = true;
                    // CurrentCell follows the selection because the grid's own Return handler
                    // reads the row from CurrentCell.RowIndex.
                    dgvDestinationList.CurrentCell = dgvDestinationList.Rows[_SelectedRowIndex + 1].Cells[0];
                }
            }

            // The Visible check stops a grid that is hidden but still bound from filling the
            // fields. That happens after Shift+Tab or after an earlier pick, since neither clears
            // DataSource.
            if (e.KeyCode == Keys.Return && dgvDestinationList.Visible && dgvDestinationList.Rows.Count > 0)
            {
                // Column 0 fills the ID box and column 1 fills the name box. FormattedValue gives
                // the text as the grid displays it.
                txtTOPARTYID.Text = dgvDestinationList.Rows[0].Cells[0].FormattedValue.ToString();
                txtTOPARTYNAME.Text = dgvDestinationList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvDestinationList.Focus();
                dgvDestinationList.Visible = false;
                // Focus moves on to the transporter box, the next lookup in the entry chain.
                txtTRANSPORTID.Focus();
            }
        }

        /// <summary>
        /// Keys.LButton | Keys.Back has the same value as Keys.Tab, so KeyData matches exactly
        /// Shift+Tab and no other modifier mix. Tabbing backwards out of the box hides the list but
        /// leaves its DataSource bound.
        /// </summary>
        private void txtTOPARTYID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvDestinationList.Visible = false;
            }
        }

        /// <summary>
        /// Every key released while this box has focus re-runs the database query, not only keys
        /// that change the text.
        /// </summary>
        private void txtTOPARTYID_KeyUp(object sender, KeyEventArgs e)
        {
            // The check uses trimmed text, so a box holding only spaces counts as empty and hides
            // the list.
            if (!string.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
            {
                dgvDestinationList.Visible = true;
                // The grid is shown before it is bound. A null result, from a SqlException, binds
                // no data and leaves the grid visible with nothing to pick.
                dgvDestinationList.DataSource = PopulateDestinationDataGridView();
                if (dgvDestinationList.Rows.Count > 0)
                {
                    // Row 0 is selected again here because dgvDestinationList_DataBindingComplete
                    // clears the selection on every rebind. Down from the text box needs a
                    // selected row to step from.
                    dgvDestinationList.Rows[0].Selected = true;
                    dgvDestinationList.CurrentCell = dgvDestinationList.Rows[0].Cells[0];
                }
            }
            else
            {
                // DataSource is cleared as well as hidden, so an emptied box releases the old
                // match table instead of keeping it bound.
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
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // SqlDataAdapter.Fill opens con itself when it is closed, so no explicit Open
                    // is needed here.
                    da = new SqlDataAdapter(cmd);
                    // AddWithValue infers the SQL type from the .NET value, so both string
                    // arguments are sent as nvarchar.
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
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                // The finally block closes con on every path, including the null returns, so the
                // shared connection is left closed for the next lookup.
                con.Close();
            }
        }

        /// <summary>
        /// Clears the name when the ID box is left blank, so a name from an earlier pick can't stay
        /// without an ID. A non-empty ID is not checked against the list.
        /// </summary>
        private void txtTOPARTYID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
            {
                txtTOPARTYNAME.Text = "";
            }
        }

        /// <summary>
        /// Runs after each DataSource change and removes the grid's automatic selection. The KeyUp
        /// handler then selects row 0 itself after assigning DataSource.
        /// </summary>
        private void dgvDestinationList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvDestinationList.ClearSelection();
        }

        /// <summary>
        /// Handles keys while focus is inside the destination grid, either after Down from the text
        /// box or after a click.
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
            // The row copied is the one under CurrentCell, not the selected row that the Up and
            // Down helpers move. Column 0 goes to the ID box and column 1 to the name box. The
            // grid is hidden and focus moves to the transporter box.
            if (e.KeyCode == Keys.Return && dgvDestinationList.Rows.Count > 0)
            {
                txtTOPARTYID.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtTOPARTYNAME.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvDestinationList.Visible = false;
                txtTRANSPORTID.Focus();
            }
            // Escape sends focus back to the text box with the text selected from its start, ready
            // to be overtyped. The grid stays visible.
            if (e.KeyCode == Keys.Escape)
            {
                txtTOPARTYID.Select(0, txtTOPARTYID.Text.Trim().Length);
                txtTOPARTYID.Focus();
            }
        }

        /// <summary>
        /// Selects the row above the row of the first selected cell and stops at row 0. CurrentCell
        /// is not moved. Any exception is caught and not reported.
        /// </summary>
        private void moveDestinationLedgerUp()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int _TotalRows = dgvDestinationList.Rows.Count;
                    int _SelectedRowIndex = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                    // Example: with row 0 selected the method returns, so Rows[-1] is never
                    // indexed.
                    if (_SelectedRowIndex == 0)
                    {
                        return;
                    }
                    // The selection is cleared first so that exactly one row ends up selected.
                    // SelectedCells[0] then belongs to the new row on the next call.
                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[_SelectedRowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Mirror of the Up helper that moves one row down. Example: with 3 rows, nothing happens
        /// once row 2 is selected, because 2 == 3 - 1.
        /// </summary>
        private void moveDestinationLedgerDown()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int _TotalRows = dgvDestinationList.Rows.Count;
                    int _SelectedRowIndex = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                    if (_SelectedRowIndex == _TotalRows - 1)
                    {
                        return;
                    }
                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[_SelectedRowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// A character key typed here hides any toolTipTitle balloon shown on the transporter box,
        /// so the prompt disappears once the user starts typing.
        /// </summary>
        private void txtTRANSPORTID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtTRANSPORTID);
        }

        /// <summary>
        /// Works like the destination box but for dgvTransporterList. Return with the list visible
        /// takes row 0 into the transporter ID and name, then focuses the bill-to box.
        /// </summary>
        private void txtTRANSPORTID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvTransporterList;
                if (dgvTransporterList.RowCount > 0 && dgvTransporterList.SelectedRows.Count > 0)
                {
                    int _TotalRows = dgvTransporterList.Rows.Count;
                    int _SelectedRowIndex = dgvTransporterList.SelectedCells[0].OwningRow.Index;
                    if (_SelectedRowIndex == _TotalRows - 1)
                    {
                        return;
                    }
                    dgvTransporterList.ClearSelection();
                    dgvTransporterList.Rows[_SelectedRowIndex + 1].Selected = true;
                    // CurrentCell is kept on the selected row because dgvTransporterList_KeyDown
                    // reads its row from CurrentCell on Return.
                    dgvTransporterList.CurrentCell = dgvTransporterList.Rows[_SelectedRowIndex + 1].Cells[0];
                }
            }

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
        /// Shift+Tab out of the transporter box hides its list, and the list stays bound.
        /// </summary>
        private void txtTRANSPORTID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvTransporterList.Visible = false;
            }
        }

        /// <summary>
        /// Uses the same LEDGER search as the destination box, so for the same text both lists show
        /// the same matches.
        /// </summary>
        private void txtTRANSPORTID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
            {
                dgvTransporterList.Visible = true;
                // The grid is shown first. A null result from a failed query leaves it visible
                // with no data.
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
        /// The same query as PopulateDestinationDataGridView, but it reads txtTRANSPORTID. It also
        /// replaces the shared cmd, da and dt fields.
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
                // Closes the shared connection on success, on the early null return and after a
                // SqlException.
                con.Close();
            }
        }

        /// <summary>
        /// Blanks the transporter name when the ID box is left empty. A typed ID is kept without
        /// any lookup.
        /// </summary>
        private void txtTRANSPORTID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
            {
                txtTRANSPORTNAME.Text = "";
            }
        }

        /// <summary>
        /// Drops the automatic selection on each rebind. txtTRANSPORTID_KeyUp selects row 0 after
        /// binding.
        /// </summary>
        private void dgvTransporterList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvTransporterList.ClearSelection();
        }

        /// <summary>
        /// Up and Down go to the row-move helpers. Return copies the CurrentCell row into the
        /// transporter fields and moves on to the bill-to box. Escape returns to the text box.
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
        /// Moves the transporter selection one row up and stops at row 0. Exceptions are caught and
        /// dropped.
        /// </summary>
        private void moveTransporterLedgerUp()
        {
            try
            {
                if (dgvTransporterList.RowCount > 0 && dgvTransporterList.SelectedRows.Count > 0)
                {
                    int _TotalRows = dgvTransporterList.Rows.Count;
                    int _SelectedRowIndex = dgvTransporterList.SelectedCells[0].OwningRow.Index;
                    if (_SelectedRowIndex == 0)
                    {
                        return;
                    }
                    dgvTransporterList.ClearSelection();
                    dgvTransporterList.Rows[_SelectedRowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the transporter selection one row down and stops at the last index, Rows.Count -
        /// 1.
        /// </summary>
        private void moveTransporterLedgerDown()
        {
            try
            {
                if (dgvTransporterList.RowCount > 0 && dgvTransporterList.SelectedRows.Count > 0)
                {
                    int _TotalRows = dgvTransporterList.Rows.Count;
                    int _SelectedRowIndex = dgvTransporterList.SelectedCells[0].OwningRow.Index;
                    if (_SelectedRowIndex == _TotalRows - 1)
                    {
                        return;
                    }
                    dgvTransporterList.ClearSelection();
                    dgvTransporterList.Rows[_SelectedRowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Typing in the bill-to box hides the toolTipTitle balloon on that box.
        /// </summary>
        private void txtBILLTOID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtBILLTOID);
        }

        /// <summary>
        /// Same scheme for the bill-to list. Return takes row 0 into txtBILLTOID and txtBILLTONAME
        /// and moves focus to the material box.
        /// </summary>
        private void txtBILLTOID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvBillToList;
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int _TotalRows = dgvBillToList.Rows.Count;
                    int _SelectedRowIndex = dgvBillToList.SelectedCells[0].OwningRow.Index;
                    if (_SelectedRowIndex == _TotalRows - 1)
                    {
                        return;
                    }
                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[_SelectedRowIndex + 1].Selected = true;
                    dgvBillToList.CurrentCell = dgvBillToList.Rows[_SelectedRowIndex + 1].Cells[0];
                }
            }

            // The grid must still be visible. Once a pick hides it, a second Return does nothing
            // until a new key release shows the list again.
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
        /// Shift+Tab hides the bill-to list without unbinding it.
        /// </summary>
        private void txtBILLTOID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvBillToList.Visible = false;
            }
        }

        /// <summary>
        /// Each key release reruns the LEDGER search with the bill-to text. An emptied box unbinds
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
        /// A LEDGER search on the trimmed bill-to text through the shared cmd, da and dt fields. It
        /// returns null on empty text or on a SqlException.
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
                // Leaves con closed whatever the outcome of the query.
                con.Close();
            }
        }

        /// <summary>
        /// An empty bill-to ID also blanks the bill-to name.
        /// </summary>
        private void txtBILLTOID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
            {
                txtBILLTONAME.Text = "";
            }
        }

        /// <summary>
        /// Clears the automatic selection after rebinding. The KeyUp handler restores row 0.
        /// </summary>
        private void dgvBillToList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvBillToList.ClearSelection();
        }

        /// <summary>
        /// Return copies the CurrentCell row into the bill-to fields and focuses the material box.
        /// Escape selects the box text and refocuses the box.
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
        /// Moves the bill-to selection one row up and stops at row 0. Exceptions are caught and
        /// dropped.
        /// </summary>
        private void moveBillToLedgerUp()
        {
            try
            {
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int _TotalRows = dgvBillToList.Rows.Count;
                    int _SelectedRowIndex = dgvBillToList.SelectedCells[0].OwningRow.Index;
                    if (_SelectedRowIndex == 0)
                    {
                        return;
                    }
                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[_SelectedRowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the bill-to selection one row down and stops at row Rows.Count - 1.
        /// </summary>
        private void moveBillToLedgerDown()
        {
            try
            {
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int _TotalRows = dgvBillToList.Rows.Count;
                    int _SelectedRowIndex = dgvBillToList.SelectedCells[0].OwningRow.Index;
                    if (_SelectedRowIndex == _TotalRows - 1)
                    {
                        return;
                    }
                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[_SelectedRowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Typing in the material box hides the toolTipTitle balloon on it.
        /// </summary>
        private void txtMATERIAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtMATERIAL);
        }

        /// <summary>
        /// Material picks fill only txtMATERIAL from column 0, with no name box. Return moves focus
        /// to txtFreightRate, which ends the party and material part of the chain.
        /// </summary>
        private void txtMATERIAL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvMaterialList;
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int _TotalRows = dgvMaterialList.Rows.Count;
                    int _SelectedRowIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (_SelectedRowIndex == _TotalRows - 1)
                    {
                        return;
                    }
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[_SelectedRowIndex + 1].Selected = true;
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[_SelectedRowIndex + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Return && dgvMaterialList.Visible && dgvMaterialList.Rows.Count > 0)
            {
                txtMATERIAL.Text = dgvMaterialList.Rows[0].Cells[0].FormattedValue.ToString();
                dgvMaterialList.Focus();
                dgvMaterialList.Visible = false;             
                txtFreightRate.Focus();
            }
        }

        private void txtMATERIAL_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvMaterialList.Visible = false;
            }
        }

        /// <summary>
        /// Reruns the MATERIAL search on each key release while the box holds text. An emptied box
        /// unbinds and hides the list.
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
                    // session and organization go to the procedure as they are. AddWithValue takes
                    // each field's SQL type from its .NET type.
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
        /// Clears the automatic selection on each rebind. txtMATERIAL_KeyUp then selects row 0.
        /// </summary>
        private void dgvMaterialList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvMaterialList.ClearSelection();
        }

        /// <summary>
        /// Return writes column 0 of the CurrentCell row into txtMATERIAL, hides the list and
        /// focuses txtFreightRate. Escape returns to the material box.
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
        /// Moves the material selection up one row and stops at row 0. Exceptions are caught and
        /// dropped.
        /// </summary>
        void moveMaterialLedgerUp()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int _TotalRows = dgvMaterialList.Rows.Count;
                    int _SelectedRowIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (_SelectedRowIndex == 0)
                    {
                        return;
                    }
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[_SelectedRowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the material selection down one row and stops at the last row.
        /// </summary>
        void moveMaterialLedgerDown()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int _TotalRows = dgvMaterialList.Rows.Count;
                    int _SelectedRowIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (_SelectedRowIndex == _TotalRows - 1)
                    {
                        return;
                    }
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[_SelectedRowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Typing a vehicle number hides the toolTipTitle balloon on that box.
        /// </summary>
        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtVEHICLENO);
        }

        /// <summary>
        /// Return with the vehicle list visible copies four columns of row 0. Column 0 fills
        /// txtVEHICLENO, column 1 fills cmbVEHICLETYPE's text, and columns 2 and 3 fill txtVEHPROID
        /// and txtVEHPRONAME. Focus then moves to txtVEHPROID.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvVehOwnerList;
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int _TotalRows = dgvVehOwnerList.Rows.Count;
                    int _SelectedRowIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (_SelectedRowIndex == _TotalRows - 1)
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[_SelectedRowIndex + 1].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[_SelectedRowIndex + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Return && dgvVehOwnerList.Visible && dgvVehOwnerList.Rows.Count > 0)
            {
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                // Column 1 is written through the combo box's Text property, not through its
                // selected item.
                cmbVEHICLETYPE.Text = dgvVehOwnerList.Rows[0].Cells[1].FormattedValue.ToString();
                txtVEHPROID.Text = dgvVehOwnerList.Rows[0].Cells[2].FormattedValue.ToString();
                txtVEHPRONAME.Text = dgvVehOwnerList.Rows[0].Cells[3].FormattedValue.ToString();
                dgvVehOwnerList.Focus();
                dgvVehOwnerList.Visible = false;
                txtVEHPROID.Focus();
            }
        }

        /// <summary>
        /// Shift+Tab out of the vehicle number box hides dgvVehOwnerList and keeps it bound.
        /// </summary>
        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvVehOwnerList.Visible = false;
            }
        }

        /// <summary>
        /// Each key release reruns the VEHICLE search. The result binds to dgvVehOwnerList and row
        /// 0 is selected.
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

        /// <summary>
        /// An empty vehicle number clears only the vehicle type. txtVEHPROID and txtVEHPRONAME keep
        /// whatever an earlier pick put there.
        /// </summary>
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                cmbVEHICLETYPE.Text = "";
            }
        }

        /// <summary>
        /// Clears the automatic selection on each rebind. txtVEHICLENO_KeyUp then selects row 0.
        /// </summary>
        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }

        /// <summary>
        /// Return copies columns 0 to 3 of the CurrentCell row into the vehicle number, vehicle
        /// type, txtVEHPROID and txtVEHPRONAME, then focuses txtVEHPROID. Escape returns to the
        /// vehicle number box.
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
        /// Moves the vehicle selection up one row and stops at row 0. Exceptions are caught and
        /// dropped.
        /// </summary>
        void moveVNumberLedgerUp()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int _TotalRows = dgvVehOwnerList.Rows.Count;
                    int _SelectedRowIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (_SelectedRowIndex == 0)
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[_SelectedRowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the vehicle selection down one row and stops at row Rows.Count - 1.
        /// </summary>
        void moveVNumberLedgerDown()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int _TotalRows = dgvVehOwnerList.Rows.Count;
                    int _SelectedRowIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (_SelectedRowIndex == _TotalRows - 1)
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[_SelectedRowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Typing in txtVEHPROID hides the toolTipTitle balloon on that box.
        /// </summary>
        private void txtVEHPROID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtVEHPROID);
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Down enters dgvVehicleProList and steps its selection, as the other boxes do. Return
        /// with the list visible takes row 0 into txtVEHPROID and txtVEHPRONAME and moves focus to
        /// txtBILTYNO.
        /// </summary>
        private void txtVEHPROID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvVehicleProList;
                if (dgvVehicleProList.RowCount > 0 && dgvVehicleProList.SelectedRows.Count > 0)
                {
                    int _TotalRows = dgvVehicleProList.Rows.Count;
                    int _SelectedRowIndex = dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                    if (_SelectedRowIndex == _TotalRows - 1)
                    {
                        return;
                    }
                    dgvVehicleProList.ClearSelection();
                    dgvVehicleProList.Rows[_SelectedRowIndex + 1].Selected = true;
                    dgvVehicleProList.CurrentCell = dgvVehicleProList.Rows[_SelectedRowIndex + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Return && dgvVehicleProList.Visible && dgvVehicleProList.Rows.Count > 0)
            {
                txtVEHPROID.Text = dgvVehicleProList.Rows[0].Cells[0].FormattedValue.ToString();
                txtVEHPRONAME.Text = dgvVehicleProList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvVehicleProList.Focus();
                dgvVehicleProList.Visible = false;
                txtBILTYNO.Focus();
            }
        }

        /// <summary>
        /// Shift+Tab out of txtVEHPROID hides dgvVehicleProList and leaves its data bound.
        /// </summary>
        private void txtVEHPROID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvVehicleProList.Visible = false;
            }
        }

        #endregion

     
    }
}
