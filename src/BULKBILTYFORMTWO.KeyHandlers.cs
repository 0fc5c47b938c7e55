/*
 * Keyboard and focus handling for the bulk bilty form. Each numeric box has a KeyPress filter that
 * lets through only digits, control keys and a decimal point. Leave handlers fill in dependent
 * fields, and a form-level KeyDown makes Enter and Tab move to the next control. The vehicle
 * provider lookup queries the SP_LEDGERKEYUP stored procedure on every key release through the
 * shared con, cmd, da and dt fields, and the lookup grid's KeyDown copies the chosen row back into
 * the form. Weights feed later fields in order: leaving the received weight sets the freight and
 * bill weights, and the freight weight times a loading or unloading rate fills the matching charge
 * box, which cannot be typed in while its rate is positive.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BULKBILTYFORMTWO : Form
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-style disposal: the container of components is released only on an explicit
            // Dispose, never from the finalizer path, and the base Form always gets its own
            // Dispose call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void txtBILTYNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits, control keys such as Backspace, and the period; any other character
            // is swallowed by setting Handled. Periods are not counted here, so more than one can
            // be typed into this box.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reruns the lookup on every key release, so the grid always reflects the current search
        /// text; a blank box hides the grid and drops its rows instead of querying.
        /// </summary>
        private void txtVEHPROID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
            {
                dgvVehicleProList.Visible = true;
                // The returned table may be null after a SqlException; binding null leaves the
                // grid with no rows, so the Rows.Count check below skips the preselection.
                dgvVehicleProList.DataSource = PopulateVehicleProviderDataGridView();
                if (dgvVehicleProList.Rows.Count > 0)
                {
                    // The grid's DataBindingComplete handler clears selection when the source
                    // binds, so the first row is marked again here. CurrentCell is set too, so
                    // that Return in the grid's KeyDown has a row to read.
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
                    // Fill works whether or not con is already open, and the finally block leaves
                    // con closed on every path, including the early null return.
                    da.Fill(dt);
                    return dt;
                }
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
        /// A blank provider ID also clears the provider name, so a name picked earlier is not left
        /// beside an empty ID.
        /// </summary>
        private void txtVEHPROID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
            {
                txtVEHPRONAME.Text = "";
            }
        }

        private void dgvVehicleProList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehicleProList.ClearSelection();
        }

        /// <summary>
        /// Up and Down move only the highlighted row through the helpers below. Return copies the
        /// current cell's row into the ID and name boxes, and Escape returns to the search box with
        /// its text selected for retyping.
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
                // Column 0 is copied as the provider ID and column 1 as the provider name;
                // FormattedValue is used so what lands in the boxes is the text the grid shows.
                txtVEHPROID.Text = dgvVehicleProList.Rows[dgvVehicleProList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtVEHPRONAME.Text = dgvVehicleProList.Rows[dgvVehicleProList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvVehicleProList.Visible = false;
                // Hiding the grid before moving focus matters: the form-level KeyDown ignores
                // Enter and Tab while any lookup grid is visible.
                txtBILTYNO.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtVEHPROID.Select(0, txtVEHPROID.Text.Trim().Length);
                txtVEHPROID.Focus();
            }
        }

        /// <summary>
        /// Moves the highlighted row up by one. It reads the current row from the first selected
        /// cell's owning row and does nothing when no row is selected or the top row is already
        /// highlighted. For example, with row 3 selected, the selection is cleared and row 2 is
        /// selected.
        /// </summary>
        private void moveVehProLedgerUp()
        {
            try
            {
                if (dgvVehicleProList.RowCount > 0 && dgvVehicleProList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvVehicleProList.Rows.Count;
                    int index = dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                    if (index == (0))
                    {
                        return;
                    }
                    dgvVehicleProList.ClearSelection();
                    dgvVehicleProList.Rows[index - 1].Selected = true;
                }
            }
            catch (Exception E)
            {
                // Any exception raised while moving the selection is caught here and discarded, so
                // the key press ends without further action.
                E.ToString();
            }
        }

        /// <summary>
        /// Mirror of the upward move, stopping at the last row. With 5 rows, index 4 equals
        /// rowcount - 1 and the method returns; from index 2 it selects row 3.
        /// </summary>
        private void moveVehProLedgerDown()
        {
            try
            {
                if (dgvVehicleProList.RowCount > 0 && dgvVehicleProList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvVehicleProList.Rows.Count;
                    int index = dgvVehicleProList.SelectedCells[0].OwningRow.Index;
                    if (index == (rowcount - 1))
                    {
                        return;
                    }
                    dgvVehicleProList.ClearSelection();
                    dgvVehicleProList.Rows[index + 1].Selected = true;
                }
            }
            catch (Exception E)
            {
                E.ToString();
            }
        }

        /// <summary>
        /// A period is refused only when the trimmed text already holds one, so at most one decimal
        /// point gets in by typing. Digits and control keys pass, and all other characters are
        /// swallowed.
        /// </summary>
        private void txtFreightRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtFreightRate.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
        }

        private void txtBillRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtBillRate.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Delete is swallowed on the billed type combo. Together with the KeyPress handler that
        /// swallows every character, the typed text cannot be changed from the keyboard.
        /// </summary>
        private void cmbBilledType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbBilledType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Shared numeric rule for the weight boxes: control keys pass first, then only digits or a
        /// single period are allowed. Once a period exists, a new digit to the right of it is
        /// refused when the fraction already has alloweddecimal digits.
        /// </summary>
        private void txtLRWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allow control keys (like backspace)
            if (char.IsControl(e.KeyChar))
                return;
                
            // Allow only digits and decimal point
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
            
            // Get the textbox
            TextBox textBox = sender as TextBox;
            
            // Allow only one decimal point
            if ((e.KeyChar == '.') && (textBox.Text.Contains('.')))
            {
                e.Handled = true;
                return;
            }
            
            // Limit decimal places
            if (textBox.Text.Contains('.'))
            {
                int pointIndex = textBox.Text.IndexOf('.');
                // With text "12.34" and alloweddecimal 2, pointIndex is 2 and 5 - 2 - 1 = 2 digits
                // follow the point, so typing with the caret after the point is blocked. With the
                // caret before the point, the integer part can still grow.
                if (textBox.Text.Length - pointIndex - 1 >= alloweddecimal && textBox.SelectionStart > pointIndex)
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// An empty LR weight becomes "0" on leaving, so the received-weight Leave handler finds a
        /// number rather than blank text when it compares the two.
        /// </summary>
        private void txtLRWEIGHT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()))
            {
                txtLRWEIGHT.Text = "0";
            }
        }

        private void txtRECVDWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allow control keys (like backspace)
            if (char.IsControl(e.KeyChar))
                return;
                
            // Allow only digits and decimal point
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
            
            // Get the textbox
            TextBox textBox = sender as TextBox;
            
            // Allow only one decimal point
            if ((e.KeyChar == '.') && (textBox.Text.Contains('.')))
            {
                e.Handled = true;
                return;
            }
            
            // Limit decimal places
            if (textBox.Text.Contains('.'))
            {
                int pointIndex = textBox.Text.IndexOf('.');
                if (textBox.Text.Length - pointIndex - 1 >= alloweddecimal && textBox.SelectionStart > pointIndex)
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Sets the freight and bill weights to the smaller of the LR weight and the received
        /// weight. An empty received weight is written as "0", and the LR weight is then used as it
        /// stands. With LR 10 and received 9.5, both fields become 9.5; with LR 9 and received 9.5,
        /// both become 9.
        /// </summary>
        private void txtRECVDWEIGHT_Leave(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()))
                {
                    txtRECVDWEIGHT.Text = "0";
                    txtFREIGHTWEIGHT.Text = txtLRWEIGHT.Text.Trim();
                    txtBILLWEIGHT.Text = txtLRWEIGHT.Text.Trim();
                }
                else if (string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()))
                {
                    txtFREIGHTWEIGHT.Text = txtRECVDWEIGHT.Text.Trim();
                    txtBILLWEIGHT.Text = txtRECVDWEIGHT.Text.Trim();
                }
                else
                {
                    if (Convert.ToDouble(txtLRWEIGHT.Text.Trim()) > Convert.ToDouble(txtRECVDWEIGHT.Text.Trim()))
                    {
                        txtFREIGHTWEIGHT.Text = txtRECVDWEIGHT.Text.Trim();
                        txtBILLWEIGHT.Text = txtRECVDWEIGHT.Text.Trim();
                        return;
                    }
                    // Reached when the LR weight is less than or equal to the received weight, so
                    // on a tie the LR text is the one copied.
                    txtFREIGHTWEIGHT.Text = txtLRWEIGHT.Text.Trim();
                    txtBILLWEIGHT.Text = txtLRWEIGHT.Text.Trim();
                }
            }
            catch (Exception) { }
        }

        private void txtFREIGHTWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allow control keys (like backspace)
            if (char.IsControl(e.KeyChar))
                return;
                
            // Allow only digits and decimal point
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
            
            // Get the textbox
            TextBox textBox = sender as TextBox;
            
            // Allow only one decimal point
            if ((e.KeyChar == '.') && (textBox.Text.Contains('.')))
            {
                e.Handled = true;
                return;
            }
            
            // Limit decimal places
            if (textBox.Text.Contains('.'))
            {
                int pointIndex = textBox.Text.IndexOf('.');
                if (textBox.Text.Length - pointIndex - 1 >= alloweddecimal && textBox.SelectionStart > pointIndex)
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        private void txtBILLWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allow control keys (like backspace)
            if (char.IsControl(e.KeyChar))
                return;
                
            // Allow only digits and decimal point
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
            
            // Get the textbox
            TextBox textBox = sender as TextBox;
            
            // Allow only one decimal point
            if ((e.KeyChar == '.') && (textBox.Text.Contains('.')))
            {
                e.Handled = true;
                return;
            }
            
            // Limit decimal places
            if (textBox.Text.Contains('.'))
            {
                int pointIndex = textBox.Text.IndexOf('.');
                if (textBox.Text.Length - pointIndex - 1 >= alloweddecimal && textBox.SelectionStart > pointIndex)
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Unlike the freight-rate filter, a period is also refused while the box is empty, so the
        /// value cannot start with a decimal point. The same rule is repeated for the diesel
        /// quantity, diesel amount, driver cash and rate boxes below.
        /// </summary>
        private void txtADBLUE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtADBLUE.Text.Trim().Contains(".") || txtADBLUE.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
        }

        private void txtDieselQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtDieselQty.Text.Trim().Contains(".") || txtDieselQty.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
        }

        private void txtDieselAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtDieselAmt.Text.Trim().Contains(".") || txtDieselAmt.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
        }

        private void txtDriverCash_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtDriverCash.Text.Trim().Contains(".") || txtDriverCash.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
        }

        private void txtLOADINGRATE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtLOADINGRATE.Text.Trim().Contains(".") || txtLOADINGRATE.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Fills the loading charge as rate times freight weight with two decimals, for example 2.5
        /// × 12 gives "30.00". It does so only when the rate is positive and a freight weight
        /// exists; otherwise the charge is left alone for manual entry. Parse failures are
        /// swallowed and leave the charge unchanged.
        /// </summary>
        private void txtLOADINGRATE_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtLOADINGRATE.Text.Trim()))
                {
                    if (Convert.ToDouble(txtLOADINGRATE.Text.Trim()) > 0 && !string.IsNullOrEmpty(txtFREIGHTWEIGHT.Text.Trim()))
                    {
                        txtLOADINGCHG.Text = (Convert.ToDouble(txtLOADINGRATE.Text.Trim()) * Convert.ToDouble(txtFREIGHTWEIGHT.Text.Trim())).ToString("0.00");
                    }
                }
            }
            catch { }
        }

        private void txtLOADINGRATE_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Delete in the charge box is let through only while the loading rate is empty or not
        /// positive, matching the KeyPress rule that the charge is locked whenever it is computed
        /// from a positive rate.
        /// </summary>
        private void txtLOADINGCHG_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (string.IsNullOrEmpty(txtLOADINGRATE.Text.Trim()) || Convert.ToDouble(txtLOADINGRATE.Text.Trim()) <= 0)
                {
                    e.Handled = false;
                    return;
                }
                else
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// With no positive rate the charge box takes input under the same single-period,
        /// no-leading-period rule as the rate boxes; with a positive rate every typed character is
        /// swallowed.
        /// </summary>
        private void txtLOADINGCHG_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (string.IsNullOrEmpty(txtLOADINGRATE.Text.Trim()) || Convert.ToDouble(txtLOADINGRATE.Text.Trim()) <= 0)
            {
                if (e.KeyChar == '.')
                {
                    if (txtLOADINGCHG.Text.Trim().Contains(".") || txtLOADINGCHG.Text.Trim().ToString().Length == 0)
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                e.Handled = true;
                return;
            }
        }

        private void txtUNLOADINGRATE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtUNLOADINGRATE.Text.Trim().Contains(".") || txtUNLOADINGRATE.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Same calculation as for the loading charge, using the unloading rate: for example 4 ×
        /// 7.5 gives "30.00", written to the unloading charge box.
        /// </summary>
        private void txtUNLOADINGRATE_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtUNLOADINGRATE.Text.Trim()))
                {
                    if (Convert.ToDouble(txtUNLOADINGRATE.Text.Trim()) > 0 && !string.IsNullOrEmpty(txtFREIGHTWEIGHT.Text.Trim()))
                    {
                        txtUNLOADINGCHG.Text = (Convert.ToDouble(txtUNLOADINGRATE.Text.Trim()) * Convert.ToDouble(txtFREIGHTWEIGHT.Text.Trim())).ToString("0.00");
                    }
                }
            }
            catch { }
        }

        private void txtUNLOADINGRATE_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Delete is allowed in the unloading charge only while the unloading rate is empty or not
        /// positive, so a computed charge cannot be erased from the keyboard.
        /// </summary>
        private void txtUNLOADINGCHG_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (string.IsNullOrEmpty(txtUNLOADINGRATE.Text.Trim()) || Convert.ToDouble(txtUNLOADINGRATE.Text.Trim()) <= 0)
                {
                    e.Handled = false;
                    return;
                }
                else
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Editable only while the unloading rate is empty or not positive; otherwise every
        /// keystroke is swallowed so the computed charge stands.
        /// </summary>
        private void txtUNLOADINGCHG_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (string.IsNullOrEmpty(txtUNLOADINGRATE.Text.Trim()) || Convert.ToDouble(txtUNLOADINGRATE.Text.Trim()) <= 0)
            {
                if (e.KeyChar == '.')
                {
                    if (txtUNLOADINGCHG.Text.Trim().Contains(".") || txtUNLOADINGCHG.Text.Trim().ToString().Length == 0)
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Clears the default first-row highlight that the grid applies when its data source binds.
        /// </summary>
        private void dgvBILTY_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvBILTY.ClearSelection();
        }

        /// <summary>
        /// Header clicks arrive with index -1 and are ignored. A click in column 0 deletes that
        /// row, and RECALCULATE is called only after the removal, so it works on the grid without
        /// that row.
        /// </summary>
        private void dgvBILTY_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == 0)
            {
                dgvBILTY.Rows.RemoveAt(e.RowIndex);
                RECALCULATE();
            }
        }

        private void BULKBILTYFORMONE_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter, Tab and Escape are handled at form level only while none of the seven lookup
            // grids is visible, so those keys reach the grid's own KeyDown while a lookup is open.
            if (!dgvVehOwnerList.Visible
                && !dgvSourceList.Visible
                && !dgvDestinationList.Visible
                && !dgvTransporterList.Visible
                && !dgvVehicleProList.Visible
                && !dgvBillToList.Visible
                && !dgvMaterialList.Visible)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    if (txtVEHICLENO.Focused)
                    {
                        if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                        {
                            // A blank vehicle number sends focus straight to the Save button
                            // instead of the next control. SuppressKeyPress is not set on this
                            // path.
                            if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                            {
                                btnSAVE.Focus();
                            }
                            else
                            {
                                e.SuppressKeyPress = true;
                                // SuppressKeyPress keeps the Enter or Tab from reaching the
                                // focused control, so the only effect is moving forward in tab
                                // order, wrapping past the last control and entering nested
                                // containers.
                                SelectNextControl(ActiveControl, true, true, true, true);
                            }
                        }
                    }
                    else
                    {
                        e.SuppressKeyPress = true;
                        SelectNextControl(ActiveControl, true, true, true, true);
                    }
                }

                if (e.KeyCode == Keys.Escape)
                {
                    // Escape closes the form only after the user confirms with OK; Cancel keeps it
                    // open.
                    if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        Close();
                    }
                    return;
                }
            }
        }

        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            // Writes an operational log entry of type "BILTY" with the given operation type,
            // passing the trimmed bilty number twice, the user and session details, and "0.00" for
            // every amount argument.
            TRANSPORTMANAGEMENTSOFTWARE.CLASS.OperationalLog.SaveOperationalLog("BILTY", operationaltype, "", txtBILTYNO.Text.Trim().ToString(),
                txtBILTYNO.Text.Trim().ToString(), userid, mname, "0.00", "0.00",
                "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "", "", organization, organization, session);
        }
    }
}
