/*
 * Drives keyboard type-ahead lookups for the bilty form. As the user types in a lookup text box,
 * its KeyUp handler runs a SP_LEDGERKEYUP search and binds the result to a grid that pops up under
 * the box. Down moves focus into that grid and steps the selection, and Up and Down inside the
 * grid move it one row, stopping at either end. Enter copies cells of the chosen row into the
 * form's text boxes, hides the grid and moves focus to the next field, while Escape returns to the
 * text box. Every search reuses the form-level con, cmd, da and dt fields, so each lookup replaces
 * the previous command, adapter and table and leaves the connection closed. The rest of the file
 * limits three amount boxes to decimal input, resets the form when New or Modify becomes checked,
 * and stops typing in the firm combo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Speech.Synthesis;
using ClosedXML.Excel;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMTWO : Form
    {
        // BILL TO LIST
        private DataTable PopulateBILLTODataGridView()
        {
            // Searches ledgers matching the trimmed bill-to text with action LEDGER, and unlike
            // the other lookups it sends no session or firm. It returns the filled table, or null
            // when the box is blank or SQL Server raises an error, so a caller that binds the
            // result must accept a null data source. The finally block closes the shared
            // connection on each path, including the blank-text path that never touched it.
            try
            {
                if (!string.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
                {
                    // cmd and da are form-level fields, so this replaces whatever command and
                    // adapter an earlier lookup left there. The adapter's SelectCommand is this
                    // same cmd, which is why parameters are added through da.SelectCommand.
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con); cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);

                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtBILLTOID.Text.Trim());
                    // A new table is made on each call, so a grid bound to an earlier result keeps
                    // its own table while the dt field now points at this one.
                    dt = new DataTable();
                    // SqlDataAdapter.Fill opens a closed connection itself and closes it again
                    // afterwards, so no explicit Open is needed before this call.
                    da.Fill(dt);
                    return dt;
                }
                
            }
            catch (SqlException ex)
            {
                ex.ToString();
                // An SQL error gives null, the same value a blank search gives, so a caller cannot
                // tell the two apart.
                return null;
            }
            finally { con.Close(); }
            return null;
        }

        private void txtBILLTOID_Leave(object sender, EventArgs e)
        {
            // Clears the name only when the id is left blank or all spaces. A non-blank id leaves
            // the name as it was.
            if (string.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
            {
                txtBILLTONAME.Text = "";
            }
        }

        private void dgvBillToList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears any selection left after binding, so the grid starts with no row selected
            // until a handler selects one.
            dgvBillToList.ClearSelection();
        }

        private void dgvBillToList_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down only change which row is Selected, through the helpers below, and do not
            // move CurrentCell.
            if (e.KeyCode == Keys.Up)
            {
                moveBillToLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveBillToLedgerDown();
            }
            // Enter reads the row that holds CurrentCell and copies column 0 as the bill-to id and
            // column 1 as the name. It then hides the list and moves focus to the material box.
            if (e.KeyCode == Keys.Enter && dgvBillToList.Rows.Count > 0)
            {
                txtBILLTOID.Text = dgvBillToList.Rows[dgvBillToList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtBILLTONAME.Text = dgvBillToList.Rows[dgvBillToList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvBillToList.Visible = false;
                txtMATERIAL.Focus();
            }
            // Escape gives focus back to the text box and selects its text from the start for the
            // trimmed length, so the next keystroke replaces it. The list stays visible.
            if (e.KeyCode == Keys.Escape)
            {
                txtBILLTOID.Select(0, txtBILLTOID.Text.Trim().Length);
                txtBILLTOID.Focus();
            }
        }

        private void moveBillToLedgerUp()
        {
            try
            {
                // Needs at least one row and a selected row. When nothing is selected, as right
                // after DataBindingComplete has cleared it, the key does nothing.
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvBillToList.Rows.Count;
                    // The current position is the owning row of the first selected cell.
                    int rowIndex = dgvBillToList.SelectedCells[0].OwningRow.Index;

                    // At the top row it returns with the selection unchanged, so Up stops at row 0
                    // and does not wrap.
                    if (rowIndex == 0)
                        return;

                    // The selection is cleared first so that only the new row is selected after
                    // the move, not both the old and the new row.
                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[rowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void moveBillToLedgerDown() // DUE TO THIS CODE CONTROL AUTOMATICALLY GET DOWN WITH HANDLING
        {
            try
            {
                // Same guard as moving up: no rows or no selection means no move.
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvBillToList.Rows.Count;
                    int rowIndex = dgvBillToList.SelectedCells[0].OwningRow.Index;

                    // Stops at the bottom. With 5 rows, index 4 equals rowCount - 1 and the method
                    // returns, so Down never indexes past the last row.
                    if (rowIndex == rowCount - 1 )
                        return;

                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[rowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        // BILTYNO LIST
        private void txtSEARCHBUILTYNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Hides any tooltip showing on the search box as soon as a character is typed.
            toolTipTitle.Hide(this.txtSEARCHBUILTYNO);
        }

        private void txtSEARCHBUILTYNO_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus into the results grid and, when a row is already selected, moves
            // one row down. For example, after KeyUp has selected row 0 of a three-row result,
            // Down selects row 1 and makes its first cell current.
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvSearchBuiltyNo;

                if (dgvSearchBuiltyNo.RowCount > 0 && dgvSearchBuiltyNo.SelectedRows.Count > 0)
                {
                    int rowCount = dgvSearchBuiltyNo.Rows.Count;
                    int rowIndex = dgvSearchBuiltyNo.SelectedCells[0].OwningRow.Index;

                    // On the last row it returns here with focus already in the grid and the
                    // selection unchanged.
                    if (rowIndex == rowCount - 1 )
                        return;

                    dgvSearchBuiltyNo.ClearSelection();
                    dgvSearchBuiltyNo.Rows[rowIndex + 1].Selected = true;
                    // This handler also moves CurrentCell, unlike the grid's own move helpers, and
                    // CurrentCell is the row the grid's Enter handler reads.
                    dgvSearchBuiltyNo.CurrentCell = dgvSearchBuiltyNo.Rows[rowIndex + 1].Cells[0];
                }
            }

            // Enter in the search box always takes row 0, the top match, whatever row is selected.
            // Column 0 is the bilty number, column 1 the transport id and column 2 the transport
            // name.
            if (e.KeyCode == Keys.Enter && dgvSearchBuiltyNo.Visible && dgvSearchBuiltyNo.Rows.Count > 0)
            {
                txtTRANSPORTID.Text = dgvSearchBuiltyNo.Rows[0].Cells[1].FormattedValue.ToString();
                txtTRANSPORTNAME.Text = dgvSearchBuiltyNo.Rows[0].Cells[2].FormattedValue.ToString();
                txtBILTYNO.Text = dgvSearchBuiltyNo.Rows[0].Cells[0].FormattedValue.ToString();
                dgvSearchBuiltyNo.Focus();
                dgvSearchBuiltyNo.Visible = false;
                // The bilty number and transport boxes are filled before LOADBILTYDETAIL is
                // called.
                LOADBILTYDETAIL();
                // Setting Text in code raises no KeyUp, so clearing the search does not query
                // again, and the grid is already hidden.
                txtSEARCHBUILTYNO.Text = "";
                dateBilty.Focus();
            }
        }

        private void txtSEARCHBUILTYNO_KeyUp(object sender, KeyEventArgs e)
        {
            // Each key release runs the search again with the current text, so the grid follows
            // every edit. A blank box unbinds and hides the grid instead of querying.
            if (!string.IsNullOrEmpty(txtSEARCHBUILTYNO.Text.Trim()))
            {
                dgvSearchBuiltyNo.Visible = true;
                // The grid is made visible before binding, so a null result from an SQL error
                // shows an empty grid, and the row-0 selection below is skipped.
                dgvSearchBuiltyNo.DataSource = PopulateBuiltyDataGridView();
                if (dgvSearchBuiltyNo.Rows.Count > 0)
                {
                    // Row 0 is both selected and made current so that Down and Enter start from
                    // the top match.
                    dgvSearchBuiltyNo.Rows[0].Selected = true;
                    dgvSearchBuiltyNo.CurrentCell = dgvSearchBuiltyNo.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvSearchBuiltyNo.DataSource = null;
                dgvSearchBuiltyNo.Visible = false;
            }
        }

        private DataTable PopulateBuiltyDataGridView()
        {
            try
            {
                // Searches bilties with action BILTYFIRM, narrowed by session, by the sub-firm
                // text shown in cmbFIRM and by organization. It keeps the same rules as the
                // bill-to lookup: null when blank or on an SqlException, and the connection closed
                // afterwards.
                if (!string.IsNullOrEmpty(txtSEARCHBUILTYNO.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con); cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "BILTYFIRM");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSEARCHBUILTYNO.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
               
            }
            catch (SqlException ex)
            {
                ex.ToString();
                return null;
            }
            finally { con.Close(); }
            return null;
        }

        private void txtSEARCHBUILTYNO_Leave(object sender, EventArgs e)
        {
            
        }
        private void dgvSearchBuiltyNo_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the selection left by binding; the KeyUp handler then selects row 0
            // explicitly.
            dgvSearchBuiltyNo.ClearSelection();
        }

        private void dgvSearchBuiltyNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveBuiltyLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveBuiltyLedgerDown();
            }
            // Enter in the grid uses the row holding CurrentCell, with the same column layout as
            // the search box's Enter. It then loads the bilty details, empties the search box and
            // moves focus to the bilty date.
            if (e.KeyCode == Keys.Enter && dgvSearchBuiltyNo.Rows.Count > 0)
            {
                txtTRANSPORTID.Text = dgvSearchBuiltyNo.Rows[dgvSearchBuiltyNo.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                txtTRANSPORTNAME.Text = dgvSearchBuiltyNo.Rows[dgvSearchBuiltyNo.CurrentCell.RowIndex].Cells[2].FormattedValue.ToString();
                txtBILTYNO.Text = dgvSearchBuiltyNo.Rows[dgvSearchBuiltyNo.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                dgvSearchBuiltyNo.Visible = false;
                LOADBILTYDETAIL();
                txtSEARCHBUILTYNO.Text = "";
                dateBilty.Focus();
            }
            // Escape returns to the search box with its leading text selected and leaves the grid
            // visible.
            if (e.KeyCode == Keys.Escape)
            {
                txtSEARCHBUILTYNO.Select(0, txtSEARCHBUILTYNO.Text.Trim().Length);
                txtSEARCHBUILTYNO.Focus();
            }
        }

        private void moveBuiltyLedgerUp()
        {
            try
            {
                // Needs rows and a current selection; otherwise Up does nothing.
                if (dgvSearchBuiltyNo.RowCount > 0 && dgvSearchBuiltyNo.SelectedRows.Count > 0)
                {
                    int rowCount = dgvSearchBuiltyNo.Rows.Count;
                    int rowIndex = dgvSearchBuiltyNo.SelectedCells[0].OwningRow.Index;

                    // The top row is the limit, so Up does not wrap.
                    if (rowIndex == 0)
                        return;

                    // Clearing first keeps only one row selected after the move.
                    dgvSearchBuiltyNo.ClearSelection();
                    dgvSearchBuiltyNo.Rows[rowIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void moveBuiltyLedgerDown() // DUE TO THIS CODE CONTROL AUTOMATICALLY GET DOWN WITH HANDLING
        {
            try
            {
                if (dgvSearchBuiltyNo.RowCount > 0 && dgvSearchBuiltyNo.SelectedRows.Count > 0)
                {
                    int rowCount = dgvSearchBuiltyNo.Rows.Count;
                    int rowIndex = dgvSearchBuiltyNo.SelectedCells[0].OwningRow.Index;

                    // The last row is the limit: with rowCount 3, index 2 returns without change.
                    if (rowIndex == rowCount - 1 )
                        return;

                    dgvSearchBuiltyNo.ClearSelection();
                    dgvSearchBuiltyNo.Rows[rowIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        // MATERIAL LIST
        private void txtMATERIAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing in the material box hides its tooltip.
            toolTipTitle.Hide(this.txtMATERIAL);
        }

        private void txtMATERIAL_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus into the material grid and steps one row, as in the bilty search
            // box. On the last row the selection stays where it is.
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvMaterialList;

                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvMaterialList.Rows.Count;
                    int rowIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowCount - 1 )
                        return;

                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[rowIndex + 1].Selected = true;
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[rowIndex + 1].Cells[0];
                }
            }
            // Enter in the text box takes column 0 of the top match as the material, hides the
            // list and jumps to the invoice number box.
            if (e.KeyCode == Keys.Enter && dgvMaterialList.Visible && dgvMaterialList.Rows.Count > 0)
            {
                txtMATERIAL.Text = dgvMaterialList.Rows[0].Cells[0].FormattedValue.ToString();
                dgvMaterialList.Focus();
                dgvMaterialList.Visible = false;
                txtINVOICENO.Focus();
            }
        }

        private void txtMATERIAL_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Keys.LButton (1) combined with Keys.Back (8) has the value of Keys.Tab (9), so this
            // test matches Shift+Tab and hides the list when the user tabs backwards out of the
            // box.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                // Hide your DataGridView here.  
                dgvMaterialList.Visible = false;
            }
        }

        private void txtMATERIAL_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
            {
                dgvMaterialList.Visible = true;
                // Queries again on every key release; a null result leaves the shown grid empty
                // and skips the row-0 selection.
                dgvMaterialList.DataSource = PopulateMaterialDataGridView();
                if (dgvMaterialList.Rows.Count > 0)
                {
                    // Row 0 is selected and made current so that Down from the text box starts
                    // from the top match.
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
                // Searches materials with action MATERIAL, narrowed by session and organization
                // but not by sub-firm. It returns null when blank or on an SqlException.
                if (!string.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con); cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "MATERIAL");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtMATERIAL.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
               
            }
            catch (SqlException ex)
            {
                ex.ToString();
                return null;
            }
            finally { con.Close(); }
            return null;
        }

        private void txtMATERIAL_Leave(object sender, EventArgs e)
        {
           
        }
        private void dgvMaterialList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the selection left by binding; KeyUp then selects row 0.
            dgvMaterialList.ClearSelection();
        }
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
            // Enter copies column 0 of the row holding CurrentCell and moves focus to the invoice
            // number.
            if (e.KeyCode == Keys.Enter && dgvMaterialList.Rows.Count > 0)
            {
                txtMATERIAL.Text = dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                dgvMaterialList.Visible = false;
                txtINVOICENO.Focus();
            }
            // Escape returns to the material box with its leading text selected.
            if (e.KeyCode == Keys.Escape)
            {
                txtMATERIAL.Select(0, txtMATERIAL.Text.Trim().Length);
                txtMATERIAL.Focus();
            }
        }

        private void moveMaterialLedgerUp()
        {
            try
            {
                // Same guard as the other move helpers: it needs rows and a selected row.
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvMaterialList.Rows.Count;
                    int rowIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    // Stops at the top row.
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

        private void moveMaterialLedgerDown() // DUE TO THIS CODE CONTROL AUTOMATICALLY GET DOWN WITH HANDLING
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvMaterialList.Rows.Count;
                    int rowIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    // Stops at the last row, so Down cannot go past rowCount - 1.
                    if (rowIndex == rowCount - 1 )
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

        // FROM LOCATION LIST
        private void txtFROMLOCATION_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing in the from-location box hides its tooltip.
            toolTipTitle.Hide(this.txtFROMLOCATION);
        }

        private void txtFROMLOCATION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Down moves focus into the from-location grid and advances one row, stopping at
                // the last row.
                this.ActiveControl = dgvFromLocation;

                if (dgvFromLocation.RowCount > 0 && dgvFromLocation.SelectedRows.Count > 0)
                {
                    int rowCount = dgvFromLocation.Rows.Count;
                    int rowIndex = dgvFromLocation.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowCount - 1 )
                        return;

                    dgvFromLocation.ClearSelection();
                    dgvFromLocation.Rows[rowIndex + 1].Selected = true;
                    dgvFromLocation.CurrentCell = dgvFromLocation.Rows[rowIndex + 1].Cells[0];
                }
            }
            // Enter in the text box takes column 0 of the top match as the from location and moves
            // focus to the to-party id.
            if (e.KeyCode == Keys.Enter && dgvFromLocation.Visible && dgvFromLocation.Rows.Count > 0)
            {
                txtFROMLOCATION.Text = dgvFromLocation.Rows[0].Cells[0].FormattedValue.ToString();
                dgvFromLocation.Focus();
                dgvFromLocation.Visible = false;
                txtTOPARTYID.Focus();
            }
        }

        private void txtFROMLOCATION_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab, written as LButton | Back | Shift, hides the list when leaving the box
            // backwards.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                // Hide your DataGridView here.  
                dgvFromLocation.Visible = false;
            }
        }

        private void txtFROMLOCATION_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFROMLOCATION.Text.Trim()))
            {
                dgvFromLocation.Visible = true;
                // Binds a fresh search on every key release; a blank box takes the else branch and
                // hides the grid.
                dgvFromLocation.DataSource = PopulateFromLocationDataGridView();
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
                // Searches with action FROMLOCATION, narrowed by session and organization. It
                // gives null when blank or on an SqlException.
                if (!string.IsNullOrEmpty(txtFROMLOCATION.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con); cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "FROMLOCATION");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtFROMLOCATION.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                
            }
            catch (SqlException ex)
            {
                ex.ToString();
                return null;
            }
            finally { con.Close(); }
            return null;
        }

        private void txtFROMLOCATION_Leave(object sender, EventArgs e)
        {
           
        }
        private void dgvFromLocation_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the selection left by binding; KeyUp then selects row 0.
            dgvFromLocation.ClearSelection();
        }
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
            if (e.KeyCode == Keys.Enter && dgvFromLocation.Rows.Count > 0)
            {
                // Enter copies column 0 of the row holding CurrentCell and moves focus to the
                // to-party id.
                txtFROMLOCATION.Text = dgvFromLocation.Rows[dgvFromLocation.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                dgvFromLocation.Visible = false;
                txtTOPARTYID.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape returns to the from-location box with its text selected and the list
                // still shown.
                txtFROMLOCATION.Select(0, txtFROMLOCATION.Text.Trim().Length);
                txtFROMLOCATION.Focus();
            }
        }

        private void moveFromLocationLedgerUp()
        {
            try
            {
                if (dgvFromLocation.RowCount > 0 && dgvFromLocation.SelectedRows.Count > 0)
                {
                    int rowCount = dgvFromLocation.Rows.Count;
                    int rowIndex = dgvFromLocation.SelectedCells[0].OwningRow.Index;

                    // Stops at the top row.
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

        private void moveFromLocationLedgerDown() // DUE TO THIS CODE CONTROL AUTOMATICALLY GET DOWN WITH HANDLING
        {
            try
            {
                if (dgvFromLocation.RowCount > 0 && dgvFromLocation.SelectedRows.Count > 0)
                {
                    int rowCount = dgvFromLocation.Rows.Count;
                    int rowIndex = dgvFromLocation.SelectedCells[0].OwningRow.Index;

                    // Stops at the last row.
                    if (rowIndex == rowCount - 1 )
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

        // TO LOCATION LIST
        private void txtTOLOCATION_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing in the to-location box hides its tooltip.
            toolTipTitle.Hide(this.txtTOLOCATION);
        }

        private void txtTOLOCATION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Down moves focus into the to-location grid and advances one row, stopping at the
                // last row.
                this.ActiveControl = dgvToLocation;

                if (dgvToLocation.RowCount > 0 && dgvToLocation.SelectedRows.Count > 0)
                {
                    int rowCount = dgvToLocation.Rows.Count;
                    int rowIndex = dgvToLocation.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowCount - 1 )
                        return;

                    dgvToLocation.ClearSelection();
                    dgvToLocation.Rows[rowIndex + 1].Selected = true;
                    dgvToLocation.CurrentCell = dgvToLocation.Rows[rowIndex + 1].Cells[0];
                }
            }
            // Enter in the text box takes column 0 of the top match. The next field depends on
            // mode: with Modify checked focus goes to txtVEHPROID, otherwise to txtTRANSPORTID.
            if (e.KeyCode == Keys.Enter && dgvToLocation.Visible && dgvToLocation.Rows.Count > 0)
            {
                txtTOLOCATION.Text = dgvToLocation.Rows[0].Cells[0].FormattedValue.ToString();
                dgvToLocation.Focus();
                dgvToLocation.Visible = false;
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

        private void txtTOLOCATION_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // The Shift+Tab test hides the list when tabbing backwards.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                // Hide your DataGridView here.  
                dgvToLocation.Visible = false;
            }
        }

        private void txtTOLOCATION_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtTOLOCATION.Text.Trim()))
            {
                dgvToLocation.Visible = true;
                // Queries again on every key release; a null result shows an empty grid.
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

        private DataTable PopulateToLocationDataGridView()
        {
            try
            {
                // Searches with action TOLOCATION, narrowed by session and organization. It gives
                // null when blank or on an SqlException.
                if (!string.IsNullOrEmpty(txtTOLOCATION.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con); cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "TOLOCATION");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtTOLOCATION.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                
            }
            catch (SqlException ex)
            {
                ex.ToString();
                return null;
            }
            finally { con.Close(); }
            return null;
        }

        private void txtTOLOCATION_Leave(object sender, EventArgs e)
        {
            
        }
        private void dgvToLocation_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the selection left by binding; KeyUp then selects row 0.
            dgvToLocation.ClearSelection();
        }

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
            if (e.KeyCode == Keys.Enter && dgvToLocation.Rows.Count > 0)
            {
                // Enter copies column 0 of the row holding CurrentCell, and then focus follows the
                // same New or Modify rule as the text box's Enter.
                txtTOLOCATION.Text = dgvToLocation.Rows[dgvToLocation.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                dgvToLocation.Visible = false;
                if (rbtnMODIFY.Checked)
                {
                    txtVEHPROID.Focus();
                }
                else
                {
                    txtTRANSPORTID.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape returns to the to-location box with its text selected.
                txtTOLOCATION.Select(0, txtTOLOCATION.Text.Trim().Length);
                txtTOLOCATION.Focus();
            }
        }

        private void moveToLocationLedgerUp()
        {
            try
            {
                if (dgvToLocation.RowCount > 0 && dgvToLocation.SelectedRows.Count > 0)
                {
                    int rowCount = dgvToLocation.Rows.Count;
                    int rowIndex = dgvToLocation.SelectedCells[0].OwningRow.Index;

                    // Stops at the top row.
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

        private void moveToLocationLedgerDown() // DUE TO THIS CODE CONTROL AUTOMATICALLY GET DOWN WITH HANDLING
        {
            try
            {
                if (dgvToLocation.RowCount > 0 && dgvToLocation.SelectedRows.Count > 0)
                {
                    int rowCount = dgvToLocation.Rows.Count;
                    int rowIndex = dgvToLocation.SelectedCells[0].OwningRow.Index;

                    // Stops at the last row.
                    if (rowIndex == rowCount - 1 )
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
        private void txtDieselQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows at most one decimal point. A '.' is blocked once the box already holds one,
            // so after "12.5" another '.' is rejected. Digits and control keys such as Backspace
            // pass, and any other key is dropped by setting Handled, so "12a" cannot be typed.
            if (e.KeyChar == '.')
            {
                if (txtDieselQty.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            if (Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar) || e.KeyChar == '.')
            { }
            else
            {
                e.Handled = true;
            }
        }
        private void txtDieselAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Applies the same single-point decimal rule to the diesel amount: digits, control
            // keys and one '.' only.
            if (e.KeyChar == '.')
            {
                if (txtDieselAmt.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            if (Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar) || e.KeyChar == '.')
            { }
            else
            {
                e.Handled = true;
            }
        }
        private void txtDriverCash_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Applies the same single-point decimal rule to driver cash.
            if (e.KeyChar == '.')
            {
                if (txtDriverCash.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            if (Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar) || e.KeyChar == '.')
            { }
            else
            {
                e.Handled = true;
            }
        }
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when this button becomes unchecked; the Checked test keeps
            // the reset for the moment New becomes selected.
            if (rbtnNEW.Checked)
            {
                GETRESET();
            }
        }
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            // Runs the Modify reset only when Modify becomes checked, not when it is cleared.
            if (rbtnMODIFY.Checked)
            {
                GETMRESET();
            }
        }
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete is swallowed so it cannot clear the firm text.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is swallowed, so the firm cannot be typed into the combo.
            e.Handled = true;
        }

        // Driver List
        private void txtDRIVERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing in the driver id box hides its tooltip.
            toolTipTitle.Hide(this.txtDRIVERID);
        }

        private void txtDRIVERID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Down moves focus into the driver grid and advances one row, stopping at the last
                // row.
                this.ActiveControl = dgvDriverList;

                if (dgvDriverList.RowCount > 0 && dgvDriverList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvDriverList.Rows.Count;
                    int rowIndex = dgvDriverList.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowCount - 1 )
                        return;

                    dgvDriverList.ClearSelection();
                    dgvDriverList.Rows[rowIndex + 1].Selected = true;
                    dgvDriverList.CurrentCell = dgvDriverList.Rows[rowIndex + 1].Cells[0];
                }
            }
            // Enter in the text box takes the top match, with column 0 as the driver id and column
            // 1 as the name. It then hides the list and moves focus to the bill-to id.
            if (e.KeyCode == Keys.Enter && dgvDriverList.Visible && dgvDriverList.Rows.Count > 0)
            {
                txtDRIVERID.Text = dgvDriverList.Rows[0].Cells[0].FormattedValue.ToString();
                txtDRIVERNAME.Text = dgvDriverList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvDriverList.Focus();
                dgvDriverList.Visible = false;
                txtBILLTOID.Focus();
            }
        }

        private void txtDRIVERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // The Shift+Tab test hides the driver list when tabbing backwards.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                // Hide your DataGridView here.  
                dgvDriverList.Visible = false;
            }
        }

        private void txtDRIVERID_KeyUp(object sender, KeyEventArgs e)
        {
            // Each key release binds a fresh driver search and selects its first row; a blank box
            // unbinds and hides the grid.
            if (!string.IsNullOrEmpty(txtDRIVERID.Text.Trim()))
            {
                dgvDriverList.Visible = true;
                dgvDriverList.DataSource = PopulateDriverDataGridView();
                if (dgvDriverList.Rows.Count > 0)
                {
                    dgvDriverList.Rows[0].Selected = true;
                    dgvDriverList.CurrentCell = dgvDriverList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvDriverList.DataSource = null;
                dgvDriverList.Visible = false;
            }
        }
    }
}
