/*
 * Drives the lookup lists on the sale entry form. Each key release in the particular box refills a
 * hidden material grid from a stored procedure. Arrow keys move the highlighted row, and Enter
 * copies the chosen row's name and unit into the form, loads its details and moves focus to the
 * purchase cost box. A click in the work grid's second column fills the remark box, and the tax
 * combo box ignores typed keys. The lookup reuses the form's shared connection, command, adapter
 * and table fields, and the file also writes a sale log entry from the form totals.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class SALEENTRYONE : Form
    {
        /// <summary>
        /// Moves the vehicle owner grid's selection one row down; it does nothing when the grid is
        /// empty, nothing is selected, or the last row is already selected.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if (this.dgvVehOwnerList.RowCount > 0 && this.dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int aSize = dgvVehOwnerList.Rows.Count;
                    // The row comes from the first selected cell; with 5 rows and index 4
                    // selected, 4 equals aSize - 1 and the method returns.
                    int selectedIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == aSize - 1) //if we're at the max index, we need to do nothing.
                    {
                        return;
                    }
                    this.dgvVehOwnerList.ClearSelection();
                    this.dgvVehOwnerList.Rows[selectedIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                // The exception text is built but not kept, so a failure leaves the selection as
                // it was.
                ex.ToString();
            }
        }

        /// <summary>
        /// Typing any character hides the tooltip shown for the particular box.
        /// </summary>
        private void txtPARTICULAR_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtPARTICULAR);
        }

        private void txtPARTICULAR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Focus moves to the grid even when it has no rows or no selection.
                this.ActiveControl = dgvMaterialList;
                if (this.dgvMaterialList.RowCount > 0 && this.dgvMaterialList.SelectedRows.Count > 0)
                {
                    int aSize = dgvMaterialList.Rows.Count;
                    int selectedIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == aSize - 1) //if we're at the max index, we need to do nothing.
                    {
                        return;
                    }
                    this.dgvMaterialList.ClearSelection();
                    this.dgvMaterialList.Rows[selectedIndex + 1].Selected = true;
                    // The current cell is moved as well, because Enter in the grid reads the row
                    // from CurrentCell rather than from the selection.
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[selectedIndex + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Enter)
            {
                if (dgvMaterialList.Visible && dgvMaterialList.Rows.Count > 0)
                {
                    // Enter in the text box always takes row 0, the first match, not a row the
                    // user highlighted.
                    txtPARTICULAR.Text = dgvMaterialList.Rows[0].Cells[0].FormattedValue.ToString();

                    // Column 1 holds the unit, kept in particularuom before GETPARTICULARINFO
                    // runs.
                    particularuom = dgvMaterialList.Rows[0].Cells[1].FormattedValue.ToString();

                    dgvMaterialList.Focus();
                    dgvMaterialList.Visible = false;
                    GETPARTICULARINFO();
                    txtPURCOST.Focus();
                }
            }
        }

        private void txtPARTICULAR_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // LButton (1) combined with Back (8) equals Keys.Tab (9), so this matches Shift+Tab
            // and hides the list when leaving backwards.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvMaterialList.Visible = false;
            }
        }

        /// <summary>
        /// Runs after every key release, so the list is queried again on each key while the text is
        /// not blank.
        /// </summary>
        private void txtPARTICULAR_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
            {
                dgvMaterialList.Visible = true;
                dgvMaterialList.DataSource = PopulateMaterialDataGridView();

                if (dgvMaterialList.Rows.Count > 0)
                {
                    // The first row is made both selected and current so that Down and Enter start
                    // from the top.
                    dgvMaterialList.Rows[0].Selected = true;
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[0].Cells[0];
                }
            }
            else
            {
                // Blank or whitespace-only text clears and hides the list.
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;
            }
        }

        /// <summary>
        /// Returns the matching rows, or null when the text is blank or the query throws a
        /// SqlException; a null result clears the bound grid.
        /// </summary>
        private DataTable PopulateMaterialDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
                {
                    // The form-level cmd, da and dt fields are replaced on each call.
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);

                    // The search term is trimmed, and the session and firm limit the results to
                    // the form's current scope.
                    da.SelectCommand.Parameters.AddWithValue("@Action", "PARTICULAR");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtPARTICULAR.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                    dt = new DataTable();
                    // Fill opens the connection itself if it is closed.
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
                // Runs on every path, including the blank-text return, so the shared connection is
                // left closed.
                con.Close();
            }
        }

        private void txtPARTICULAR_Leave(object sender, EventArgs e)
        {
        }

        private void dgvMaterialList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // After the material grid binds, the selection is cleared on the vehicle owner grid.
            dgvVehOwnerList.ClearSelection();
        }

        private void dgvMaterialList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                // The move helpers change only the selected row, not the current cell.
                moveMaterialLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveMaterialLedgerDown();
            }

            if (e.KeyCode == Keys.Enter)
            {
                if (dgvMaterialList.Rows.Count > 0)
                {
                    // Copies from the current cell's row, so a current cell in row 2 puts row 2's
                    // name and unit into the form.
                    txtPARTICULAR.Text = dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();

                    particularuom = dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();

                    dgvMaterialList.Visible = false;
                    GETPARTICULARINFO();
                    txtPURCOST.Focus();
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Selects the whole trimmed text so the next typed character replaces it.
                txtPARTICULAR.Select(0, txtPARTICULAR.Text.Trim().Length);
                txtPARTICULAR.Focus();
            }
        }

        /// <summary>
        /// Moves the material selection up one row; it stops at index 0 or when nothing is
        /// selected, and any exception is discarded.
        /// </summary>
        private void moveMaterialLedgerUp()
        {
            try
            {
                if (this.dgvMaterialList.RowCount > 0 && this.dgvMaterialList.SelectedRows.Count > 0)
                {
                    int aSize = this.dgvMaterialList.Rows.Count;
                    int selectedIndex = this.dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == 0) //if we're at the first index, we need to do nothing.
                    {
                        return;
                    }
                    this.dgvMaterialList.ClearSelection();
                    this.dgvMaterialList.Rows[selectedIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the material selection down one row; it stops at the last index or when nothing is
        /// selected.
        /// </summary>
        private void moveMaterialLedgerDown()
        {
            try
            {
                if (this.dgvMaterialList.RowCount > 0 && this.dgvMaterialList.SelectedRows.Count > 0)
                {
                    int aSize = this.dgvMaterialList.Rows.Count;
                    int selectedIndex = this.dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == aSize - 1) //if we're at the max index, we need to do nothing.
                    {
                        return;
                    }
                    this.dgvMaterialList.ClearSelection();
                    this.dgvMaterialList.Rows[selectedIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void dgvWORKMASTER_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only clicks in column 1 on a data row count, since a header click gives RowIndex
                // -1; column 0's text goes into the remark box.
                if (e.ColumnIndex == 1 && e.RowIndex >= 0)
                {
                    txtERREMARK.Text = dgvWORKMASTER.Rows[e.RowIndex].Cells[0].FormattedValue.ToString();
                    btnADD.Focus();
                    dgvWORKMASTER.Visible = false;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Closes the form's shared connection on every path.
                con.Close();
            }
        }

        private void dgvWORKMASTER_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape returns focus to the remark box and hides the work list.
            if (e.KeyCode == Keys.Escape)
            {
                txtERREMARK.Focus();
                dgvWORKMASTER.Visible = false;
            }
        }

        private void cmbTAX_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete raises no KeyPress, so it has to be blocked here on KeyDown.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbTAX_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is discarded, so the tax value can only be chosen from the
            // list.
            e.Handled = true;
        }

        private void CAPTUREOPERATIONALLOG(String operationaltype)
        {
            // Logs under "SALE" with the given operation type; the two fixed "0.00" values and the
            // two empty strings fill their places in the argument list.
            OperationalLog.SaveOperationalLog("SALE", operationaltype, seriesprefix, txtREFERENCENO.Text.Trim().ToString(), txtINVOICENO.Text.Trim().ToString(), userid, mname, txtSGST.Text.Trim().ToString(), txtCGST.Text.Trim().ToString(), txtIGST.Text.Trim().ToString(), "0.00", "0.00", txtTAXAMT.Text.Trim().ToString(), txtNONTAXAMT.Text.Trim().ToString(), txtTOTQTY.Text.Trim().ToString(), txtGROSSAMOUNT.Text.Trim().ToString(), "", "", cmbFIRM.Text.Trim().ToString(), organization, session);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not when called from a
            // finalizer.
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
