/*
 * Runs keyboard lookups for destination, bill-to ledger and material, recalculates net weight and
 * net amount as their input boxes change, filters keystrokes in numeric boxes, and exports the
 * bill grid to Excel. For bill-to and material, each key release in the box shows the grid and
 * refills it from the SP_LEDGERKEYUP stored procedure. Arrow keys move the grid's selection, and
 * Enter copies the chosen row into the form's boxes and moves focus on. The query helpers share
 * the form's con, cmd, da and dt fields and close con when done. Weight and amount figures are
 * rebuilt from the boxes' text each time, so any change in an input box reruns the whole sum.
 */
using ClosedXML.Excel;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE {
    public partial class BILTYTOBILLTWO : Form
    {
        /// <summary>
        /// Enter copies cells 0 and 1 of the row holding the current cell into txtDESTINATIONID and
        /// txtDESTINATIONNAME, hides the list and moves focus to txtBILTYNO. Escape sends focus
        /// back to txtDESTINATIONID with its text selected, so the next keystroke replaces it. The
        /// Rows.Count test keeps Enter on an empty list from reading CurrentCell.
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
                txtDESTINATIONID.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtDESTINATIONNAME.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvDestinationList.Visible = false;
                txtBILTYNO.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtDESTINATIONID.Select(0, this.txtDESTINATIONID.Text.Trim().Length);
                txtDESTINATIONID.Focus();
            }
        }
        /// <summary>
        /// Moves the highlight one row up, starting from the row that owns the first selected cell.
        /// At row 0 it returns unchanged, and with no rows or no selected row it does nothing. Only
        /// Selected changes; CurrentCell stays where it was.
        /// </summary>
        private void moveDestinationLedgerUp()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvDestinationList.Rows.Count;
                    int currindex = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                    if (currindex == 0)
                    {
                        return;
                    }
                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[currindex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Stops at the last row, index Rows.Count - 1; otherwise it clears the selection and
        /// selects the next row. In a three-row list with row 2 selected it returns at once,
        /// because 2 equals 3 - 1.
        /// </summary>
        private void moveDestinationLedgerDown()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvDestinationList.Rows.Count;
                    int currindex = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                    if (currindex == totalrows - 1)
                    {
                        return;
                    }
                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[currindex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Any character typed into the bill-to box hides the tooltip attached to that box.
        /// </summary>
        private void txtBILLTOID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(this.txtBILLTOID);
        }
        /// <summary>
        /// Down moves focus into the bill-to grid and, if a row is selected, advances both the
        /// selection and CurrentCell by one row, so a later Enter in the grid reads the new row.
        /// Enter pressed here, while the grid is visible and filled, always takes row 0: the id and
        /// name come from cells 0 and 1, pvtype from cell 3 and statetype from cell 6. BINDTAX()
        /// then runs, and focus moves to txtSOURCEID.
        /// </summary>
        private void txtBILLTOID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvBillToList;
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvBillToList.Rows.Count;
                    int currindex = dgvBillToList.SelectedCells[0].OwningRow.Index;
                    if (currindex == totalrows - 1)
                    {
                        return;
                    }
                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[currindex + 1].Selected = true;
                    dgvBillToList.CurrentCell = dgvBillToList.Rows[currindex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return && dgvBillToList.Visible && dgvBillToList.Rows.Count > 0)
            {
                txtBILLTOID.Text = this.dgvBillToList.Rows[0].Cells[0].FormattedValue.ToString();
                txtBILLTONAME.Text = this.dgvBillToList.Rows[0].Cells[1].FormattedValue.ToString();
                pvtype = this.dgvBillToList.Rows[0].Cells[3].FormattedValue.ToString();
                statetype = this.dgvBillToList.Rows[0].Cells[6].FormattedValue.ToString();
                BINDTAX();
                dgvBillToList.Focus();
                dgvBillToList.Visible = false;
                txtSOURCEID.Focus();
            }
        }
        /// <summary>
        /// The tested key data equals Shift+Tab, because LButton (1) and Back (8) together make Tab
        /// (9). Leaving the box backwards this way hides the lookup grid.
        /// </summary>
        private void txtBILLTOID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvBillToList.Visible = false;
            }
        }
        /// <summary>
        /// This handler fires on every key release, so the grid is re-queried with the current
        /// trimmed text on each keystroke. A non-empty box shows the grid, binds the query result,
        /// then selects row 0 and puts CurrentCell on its first cell. A blank box unbinds and hides
        /// the grid. When the query returns null, the grid is empty and the Rows.Count test skips
        /// the selection.
        /// </summary>
        private void txtBILLTOID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
            {
                this.dgvBillToList.Visible = true;
                this.dgvBillToList.DataSource = this.PopulateBillToDataGridView();
                if (dgvBillToList.Rows.Count > 0)
                {
                    this.dgvBillToList.Rows[0].Selected = true;
                    this.dgvBillToList.CurrentCell = this.dgvBillToList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvBillToList.DataSource = null;
                dgvBillToList.Visible = false;
            }
        }
        private DataTable PopulateBillToDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
                {
                    cmd = new System.Data.SqlClient.SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    // SqlDataAdapter.Fill opens a closed connection by itself, which is why no
                    // explicit Open appears before it.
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
                con.Close();
            }
        }
        /// <summary>
        /// Leaving the id box blank clears the name, so a name never stays beside an empty id.
        /// </summary>
        private void txtBILLTOID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
            {
                txtBILLTONAME.Text = "";
            }
        }
        /// <summary>
        /// Binding a new list clears any selection the grid makes on its own. The key-up handler
        /// then selects row 0 explicitly, so the highlight starts at the top.
        /// </summary>
        private void dgvBillToList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvBillToList.ClearSelection();
        }
        /// <summary>
        /// Uses the same keys as the destination list. Enter also takes pvtype from cell 3 and
        /// statetype from cell 6 of the current row, and sets both before BINDTAX() is called. It
        /// then hides the grid and moves focus to txtSOURCEID.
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
                pvtype = dgvBillToList.Rows[dgvBillToList.CurrentCell.RowIndex].Cells[3].FormattedValue.ToString();
                statetype = dgvBillToList.Rows[dgvBillToList.CurrentCell.RowIndex].Cells[6].FormattedValue.ToString();
                BINDTAX();
                dgvBillToList.Visible = false;
                txtSOURCEID.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtBILLTOID.Select(0, this.txtBILLTOID.Text.Trim().Length);
                txtBILLTOID.Focus();
            }
        }
        /// <summary>
        /// Uses the same bounds as the destination up move: nothing happens above row 0, and
        /// CurrentCell is not moved.
        /// </summary>
        private void moveBillToLedgerUp()
        {
            try
            {
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvBillToList.Rows.Count;
                    int currindex = dgvBillToList.SelectedCells[0].OwningRow.Index;
                    if (currindex == 0)
                    {
                        return;
                    }
                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[currindex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Stops on the last row; otherwise the selection moves down one row.
        /// </summary>
        private void moveBillToLedgerDown()
        {
            try
            {
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvBillToList.Rows.Count;
                    int currindex = dgvBillToList.SelectedCells[0].OwningRow.Index;
                    if (currindex == totalrows - 1)
                    {
                        return;
                    }
                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[currindex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        private void txtTAREWEIGHT_Leave(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(txtTAREWEIGHT.Text.Trim()))
                {
                    txtTAREWEIGHT.Text = "0";
                    txtNETWEIGHT.Text = txtGROSSWEIGHT.Text.Trim();
                }
                else if (String.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()))
                {
                    txtNETWEIGHT.Text = txtTAREWEIGHT.Text.Trim();
                }
                else if (Convert.ToDouble(txtGROSSWEIGHT.Text.Trim()) > Convert.ToDouble(txtTAREWEIGHT.Text.Trim()))
                {
                    CalculateWeights();
                }
                else
                {
                    txtNETWEIGHT.Text = txtGROSSWEIGHT.Text.Trim();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Each edit of the tare recomputes the net weight straight away.
        /// </summary>
        private void txtTAREWEIGHT_TextChanged(object sender, EventArgs e)
        {
            CalculateWeights();
        }
        /// <summary>
        /// Lets control keys such as Backspace through and accepts digits and one point. Once
        /// alloweddecimalw digits follow the point, further digits are stopped, but only when the
        /// caret is after the point. With alloweddecimalw at 2 and text 12.34, a digit typed at the
        /// end is blocked because 5 - 2 - 1 = 2. A digit typed before the point is still accepted.
        /// </summary>
        private void txtMOIST_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
            {
                return;
            }
            // Only allow digits and one decimal point
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
            var textBox = sender as TextBox;
            if (e.KeyChar == '.' && textBox.Text.Contains("."))
            {
                e.Handled = true;
                return;
            }
            // Check the number of decimal places
            if (textBox.Text.Contains("."))
            {
                int decimalPointIndex = textBox.Text.IndexOf(".");
                if ((textBox.Text.Length - decimalPointIndex - 1) >= alloweddecimalw && textBox.SelectionStart > decimalPointIndex)
                {
                    e.Handled = true; // Limit the digits after the decimal point
                }
            }
        }
        /// <summary>
        /// A blank moisture box becomes 0, and that change also triggers a recalculation through
        /// TextChanged.
        /// </summary>
        private void txtMOIST_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtMOIST.Text.Trim()))
            {
                txtMOIST.Text = "0";
            }
        }
        private void txtMOIST_TextChanged(object sender, EventArgs e)
        {
            CalculateWeights();
        }
        /// <summary>
        /// Net weight is gross minus tare, floored at 0. When both net and moisture are positive,
        /// net is then reduced by moist percent of itself. Boxes that fail to parse count as 0.
        /// Example: gross 1000, tare 200 and moist 2 give 800, a deduction of 16 and a result of
        /// 784, shown as 784.00 when alloweddecimalw is 2. The N format adds culture group
        /// separators, so 1234.5 appears as 1,234.50 in an en-US culture.
        /// </summary>
        private void CalculateWeights()
        {
            try
            {
                // Parse values
                double gross = 0;
                double tare = 0;
                double moist = 0;
                double net = 0;
                double moistDeduction = 0;

                if (!double.TryParse(txtGROSSWEIGHT.Text.Trim(), out gross)) gross = 0;
                if (!double.TryParse(txtTAREWEIGHT.Text.Trim(), out tare)) tare = 0;
                if (!double.TryParse(txtMOIST.Text.Trim(), out moist)) moist = 0;

                // Step 1: Calculate basic net weight
                net = gross - tare;
                // A tare above gross would give a negative net. Clamping it to 0 here also skips
                // the moisture step, which needs net above 0.
                if (double.IsNaN(net) || double.IsInfinity(net) || net < 0)
                    net = 0;

                // Step 2: Apply moisture deduction (if applicable)
                if (moist > 0 && net > 0)
                {
                    // The deduction is a percentage of the net after tare: moist 2 on 800 removes
                    // 16.
                    moistDeduction = net * moist / 100.0;
                    if (double.IsNaN(moistDeduction) || double.IsInfinity(moistDeduction))
                        moistDeduction = 0;

                    net = net - moistDeduction; // Net weight AFTER moisture deduction
                }

                // Ensure valid values for display
                if (double.IsNaN(net) || double.IsInfinity(net))
                    net = 0;

                // Display with the allowed decimal places
                txtNETWEIGHT.Text = net.ToString("N" + alloweddecimalw);
            }
            catch
            {
                // Any exception resets net to 0.00 and also rewrites the moisture box. That change
                // fires the box's TextChanged and runs this method again.
                txtNETWEIGHT.Text = "0.00";

                if (txtMOIST != null)
                    txtMOIST.Text = "0.00";
            }
        }
        /// <summary>
        /// Typing into the material box hides its tooltip.
        /// </summary>
        private void txtMATERIAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(this.txtMATERIAL);
        }
        /// <summary>
        /// Works like the bill-to box. Down moves focus into the material grid and advances both
        /// selection and CurrentCell. Enter copies cell 0 of row 0 into txtMATERIAL and moves focus
        /// to txtHSN.
        /// </summary>
        private void txtMATERIAL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvMaterialList;
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvMaterialList.Rows.Count;
                    int currindex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (currindex == totalrows - 1)
                    {
                        return;
                    }
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[currindex + 1].Selected = true;
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[currindex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return && dgvMaterialList.Visible && dgvMaterialList.Rows.Count > 0)
            {
                txtMATERIAL.Text = this.dgvMaterialList.Rows[0].Cells[0].FormattedValue.ToString();
                dgvMaterialList.Focus();
                dgvMaterialList.Visible = false;
                txtHSN.Focus();
            }
        }
        /// <summary>
        /// Shift+Tab, decoded as in the bill-to handler, hides the material grid.
        /// </summary>
        private void txtMATERIAL_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvMaterialList.Visible = false;
            }
        }
        /// <summary>
        /// Re-queries on every key release and selects row 0 when rows come back. Blank text
        /// unbinds and hides the grid.
        /// </summary>
        private void txtMATERIAL_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
            {
                this.dgvMaterialList.Visible = true;
                this.dgvMaterialList.DataSource = this.PopulateMaterialDataGridView();
                if (dgvMaterialList.Rows.Count > 0)
                {
                    this.dgvMaterialList.Rows[0].Selected = true;
                    this.dgvMaterialList.CurrentCell = this.dgvMaterialList.Rows[0].Cells[0];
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
                    cmd = new System.Data.SqlClient.SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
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
        /// Clears the grid's own default selection after each bind, as the bill-to list does.
        /// </summary>
        private void dgvMaterialList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvMaterialList.ClearSelection();
        }
        /// <summary>
        /// Enter copies only cell 0 of the current row into txtMATERIAL, hides the grid and focuses
        /// txtHSN. Escape returns to the material box with its text selected.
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
                txtHSN.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtMATERIAL.Select(0, this.txtMATERIAL.Text.Trim().Length);
                txtMATERIAL.Focus();
            }
        }
        /// <summary>
        /// Uses the same upward move and row-0 bound as the other lists.
        /// </summary>
        private void moveMaterialLedgerUp()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvMaterialList.Rows.Count;
                    int currindex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (currindex == 0)
                    {
                        return;
                    }
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[currindex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Uses the same downward move and last-row bound as the other lists.
        /// </summary>
        private void moveMaterialLedgerDown()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int totalrows = dgvMaterialList.Rows.Count;
                    int currindex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (currindex == totalrows - 1)
                    {
                        return;
                    }
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[currindex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Swallowing every typed character means this sign box can change only by picking an item.
        /// Each pick reruns FINALNETAMOUNT through TextChanged.
        /// </summary>
        private void cmbOTHCHGAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Delete is swallowed so the sign cannot be cleared from the keyboard.
        /// </summary>
        private void cmbOTHCHGAL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Accepts digits, control keys and a single point; a second point is refused by checking
        /// the current text.
        /// </summary>
        private void txtADBLUE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtADBLUE.Text.Contains("."))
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
        /// Uses the same filter as the AdBlue box: digits, control keys and at most one point.
        /// </summary>
        private void txtDieselAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtDieselAmt.Text.Contains("."))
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
        /// Uses the same filter as the AdBlue box: digits, control keys and at most one point.
        /// </summary>
        private void txtDriverCash_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtDriverCash.Text.Contains("."))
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
        /// Uses the same filter as the AdBlue box: digits, control keys and at most one point.
        /// </summary>
        private void txtLOADINGCHG_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtLOADINGCHG.Text.Contains("."))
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
        /// Uses the same filter as the AdBlue box: digits, control keys and at most one point.
        /// </summary>
        private void txtUNLOADINGCHG_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtUNLOADINGCHG.Text.Contains("."))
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
        /// Changing the other-charge sign recomputes the net amount.
        /// </summary>
        private void cmbOTHCHGAL_TextChanged(object sender, EventArgs e)
        {
            FINALNETAMOUNT();
        }
        /// <summary>
        /// Blocks typed characters, so the haulting sign changes only through item selection.
        /// </summary>
        private void cmbHAULTINGAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Delete is swallowed so the haulting sign cannot be blanked from the keyboard.
        /// </summary>
        private void cmbHAULTINGAL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void cmbHAULTINGAL_TextChanged(object sender, EventArgs e)
        {
            FINALNETAMOUNT();
        }
        /// <summary>
        /// Works like the other amount filters, but a point is also refused while the box is empty,
        /// so the value cannot begin with a point.
        /// </summary>
        private void txtOTHCHG_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtOTHCHG.Text.Trim().Contains(".") || txtOTHCHG.Text.Trim().Length < 1)
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        private void txtOTHCHG_TextChanged(object sender, EventArgs e)
        {
            FINALNETAMOUNT();
        }
        /// <summary>
        /// Net amount is the gross amount minus the five totals gettotdiesel, gettotcash,
        /// gettotloading, gettotunloading and gettotadblue. Then txtOTHCHG, txtHAULTING and
        /// txtEXTRA are each added or subtracted. A sign box holding exactly + adds its amount; any
        /// other text, blank included, subtracts it, and blank amount boxes count as 0. Example:
        /// gross 10000 with totals 3000, 500, 200, 100 and 0 leaves 6200; other 300 with + gives
        /// 6500; haulting 100 with - gives 6400; a blank extra shows 6400.00. A parse failure
        /// leaves the previous net amount in place.
        /// </summary>
        private void FINALNETAMOUNT()
        {
            try
            {
                txtNETAMOUNT.Text = (Convert.ToDouble(String.IsNullOrEmpty(txtGROSSAMOUNT.Text.Trim()) ? 0 : Convert.ToDouble(txtGROSSAMOUNT.Text.Trim()))
                    - Convert.ToDouble(gettotdiesel) - Convert.ToDouble(gettotcash) - Convert.ToDouble(gettotloading) - Convert.ToDouble(gettotunloading) - Convert.ToDouble(gettotadblue)
                    + (cmbOTHCHGAL.Text.Trim().Equals("+") ? Convert.ToDouble(String.IsNullOrEmpty(txtOTHCHG.Text.Trim()) ? 0 : Convert.ToDouble(txtOTHCHG.Text.Trim())) : -Convert.ToDouble(String.IsNullOrEmpty(txtOTHCHG.Text.Trim()) ? 0 : Convert.ToDouble(txtOTHCHG.Text.Trim())))
                    + (cmbHAULTINGAL.Text.Trim().Equals("+") ? Convert.ToDouble(String.IsNullOrEmpty(txtHAULTING.Text.Trim()) ? 0 : Convert.ToDouble(txtHAULTING.Text.Trim())) : -Convert.ToDouble(String.IsNullOrEmpty(txtHAULTING.Text.Trim()) ? 0 : Convert.ToDouble(txtHAULTING.Text.Trim())))
                    + (cmbEXTRAAL.Text.Trim().Equals("+") ? Convert.ToDouble(String.IsNullOrEmpty(txtEXTRA.Text.Trim()) ? 0 : Convert.ToDouble(txtEXTRA.Text.Trim())) : -Convert.ToDouble(String.IsNullOrEmpty(txtEXTRA.Text.Trim()) ? 0 : Convert.ToDouble(txtEXTRA.Text.Trim())))
                    ).ToString("0.00");
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Accepts digits, control keys and one point; the existing point is looked for in the
        /// trimmed text.
        /// </summary>
        private void txtHAULTING_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtHAULTING.Text.Trim().Contains("."))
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
        /// Every edit of the haulting amount recomputes the net amount.
        /// </summary>
        private void txtHAULTING_TextChanged(object sender, EventArgs e)
        {
            FINALNETAMOUNT();
        }
        /// <summary>
        /// Delete is swallowed so the extra-charge sign cannot be cleared from the keyboard.
        /// </summary>
        private void cmbEXTRAAL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Blocks all typed characters, so this sign changes only through item selection.
        /// </summary>
        private void cmbEXTRAAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Changing the extra-charge sign reruns FINALNETAMOUNT.
        /// </summary>
        private void cmbEXTRAAL_TextChanged(object sender, EventArgs e)
        {
            FINALNETAMOUNT();
        }
        /// <summary>
        /// Uses the same single-point numeric filter as the haulting box.
        /// </summary>
        private void txtEXTRA_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtEXTRA.Text.Trim().Contains("."))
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
        /// Every edit of the extra amount recomputes the net amount.
        /// </summary>
        private void txtEXTRA_TextChanged(object sender, EventArgs e)
        {
            FINALNETAMOUNT();
        }
        /// <summary>
        /// Leaves dgvSETTMODE with nothing selected after each bind.
        /// </summary>
        private void dgvSETTMODE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSETTMODE.ClearSelection();
        }
        /// <summary>
        /// Delete is swallowed so the bill format cannot be blanked from the keyboard.
        /// </summary>
        private void cmbBILLFORMAT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Typed characters are dropped, so the format changes only through item selection.
        /// </summary>
        private void cmbBILLFORMAT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Accepts digits, control keys and points; unlike the amount boxes, it does not limit how
        /// many points are entered.
        /// </summary>
        private void txtBILTYNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Exports only while rbtnMODIFY is checked. When excelgenmethod is INTEROP,
        /// GENERATEXCELUSINGINTEROP() does the work. Any other value writes dgvBILL to
        /// billbiltypath through GENERATEXCELUSINGCLOSEDXML, then opens that file through the
        /// shell, which launches the program registered for its type. The lock check runs first and
        /// stops with a message while another process holds the file. Any exception ends the export
        /// silently.
        /// </summary>
        private void toolStripExcel_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked)
                {
                    if (excelgenmethod.Equals("INTEROP"))
                    {
                        GENERATEXCELUSINGINTEROP();
                    }
                    else
                    {
                        if (IsFileLocked(billbiltypath))
                        {
                            MessageBox.Show("The file is currently open. Please close it before proceeding.");
                            return;
                        }
                        GENERATEXCELUSINGCLOSEDXML(dgvBILL, billbiltypath);
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo() { FileName = billbiltypath, UseShellExecute = true });
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Opening with FileShare.None fails while any other process holds the file. A missing file
        /// is not locked and returns false.
        /// </summary>
        public static bool IsFileLocked(string filePath)
        {
            // A file not yet written is not locked.
            if (!File.Exists(filePath))
                return false;
            // The exclusive open is the test itself. Any IOException, a sharing violation
            // included, counts as locked; other exception types are not caught here and reach the
            // caller.
            try
            {
                // The empty body disposes the stream at once, so the file is released before the
                // export writes to it.
                using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
            }
            catch (IOException)
            {
                // The file could not be opened exclusively, so it is treated as held by another
                // process.
                return true;
            }
            // The exclusive open succeeded, so no other process had the file open at that moment.
            return false;
        }
    }
}
