/*
 * Provides the keyboard-driven lookups and small calculations for the purchase entry form. Typing
 * in the vehicle or particular box queries stored procedure SP_LEDGERKEYUP on each key release and
 * shows the matches in a grid. Arrow keys move the grid selection, and Return copies the chosen
 * row back into the box and moves focus on. Both lookups reuse the form's cmd, da, dt and con
 * fields, so each query replaces the previous command and table. The rest filters numeric keys,
 * recalculates TCS and net amount from text box values, locks combo boxes against typing, resets
 * line entry and records operational logs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class PURCHASEENTRYTWO : Form
    {
        /// <summary>
        /// Down moves focus into the vehicle grid and advances the selection one row. Return
        /// accepts a match straight from the text box, so the user can pick without entering the
        /// grid.
        /// </summary>
        private void txtVEHICLENO_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvVehOwnerList;
                // The guard skips the move when the grid has no rows or nothing is selected,
                // because reading SelectedCells[0] would otherwise throw.
                if ((dgvVehOwnerList.RowCount > 0) && (dgvVehOwnerList.SelectedRows.Count > 0))
                {
                    int totalrow = dgvVehOwnerList.Rows.Count;
                    int selectedrowindex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;

                    // With three rows and row 2 selected, 2 == 3 - 1, so the selection stays on
                    // the last row.
                    if (selectedrowindex == totalrow - 1)
                    {
                        return;
                    }
                    else
                    {
                        dgvVehOwnerList.ClearSelection();
                        dgvVehOwnerList.Rows[selectedrowindex + 1].Selected = true;
                        dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[selectedrowindex + 1].Cells[0];
                    }
                }
            }

            else if (e.KeyCode == Keys.Return)
            {
                if ((dgvVehOwnerList.Visible == true) && (dgvVehOwnerList.Rows.Count > 0))
                {
                    // Row 0 is taken here whatever row is highlighted, matching the row KeyUp
                    // selects after each query.
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvVehOwnerList.Focus();
                    dgvVehOwnerList.Visible = false;
                    txtPARTICULAR.Focus();
                }
            }
        }

        /// <summary>
        /// Shift+Tab hides the list when leaving backwards. PreviewKeyDown is used because WinForms
        /// treats Tab as a dialog key, so it does not reach the normal KeyDown handler.
        /// </summary>
        private void txtVEHICLENO_PreviewKeyDown(Object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvVehOwnerList.Visible = false;
            }
        }

        /// <summary>
        /// Re-queries on every key release while the trimmed text is non-empty. Setting DataSource
        /// fires DataBindingComplete, which clears the selection, so row 0 is selected again
        /// afterwards. Blank or whitespace-only text unbinds and hides the list.
        /// </summary>
        private void txtVEHICLENO_KeyUp(Object sender, KeyEventArgs e)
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

        /// <summary>
        /// Fills a new DataTable with Action VEHICLE and the trimmed text as search term. It
        /// returns null for blank text or on SqlException, which leaves the grid with no rows.
        /// SqlDataAdapter.Fill opens a closed connection itself, and the finally block closes the
        /// shared connection on every path.
        /// </summary>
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

        private void txtVEHICLENO_Leave(Object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clearing runs after each rebind and before KeyUp selects row 0, so only the first row
        /// ends up highlighted.
        /// </summary>
        private void dgvVehOwnerList_DataBindingComplete(Object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }

        /// <summary>
        /// Up and Down go through the move helpers. Return copies column 0 of the current cell's
        /// row into the text box, hides the list and moves on to the particular box. Escape returns
        /// to the text box with its text selected so the next keystroke replaces it, and the list
        /// stays visible.
        /// </summary>
        private void dgvVehOwnerList_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveVNumberLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveVNumberLedgerDown();
            }

            if ((e.KeyCode == Keys.Return) && dgvVehOwnerList.Rows.Count > 0)
            {
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                dgvVehOwnerList.Visible = false;
                txtPARTICULAR.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }

        /// <summary>
        /// Moves the selection one row up and stops at row 0. Only Selected changes, not
        /// CurrentCell.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                if ((dgvVehOwnerList.RowCount > 0) && (dgvVehOwnerList.SelectedRows.Count > 0))
                {
                    int totalrow = dgvVehOwnerList.Rows.Count;
                    int selectedrowindex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;

                    if (selectedrowindex == 0)
                    {
                        return;
                    }

                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[selectedrowindex - 1].Selected = true;
                }
            }

            catch (Exception eX)
            {
                eX.ToString();
            }
        }

        /// <summary>
        /// Moves the selection one row down and stops at the last row. With five rows and row 4
        /// selected, nothing changes.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if ((dgvVehOwnerList.RowCount > 0) && (dgvVehOwnerList.SelectedRows.Count > 0))
                {
                    int totalrow = dgvVehOwnerList.Rows.Count;
                    int selectedrowindex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;

                    if (selectedrowindex == totalrow - 1)
                    {
                        return;
                    }

                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[selectedrowindex + 1].Selected = true;
                }
            }

            catch (Exception eX)
            {
                eX.ToString();
            }
        }

        /// <summary>
        /// Hides any tooltip shown on the particular box as soon as a character is typed.
        /// </summary>
        private void txtPARTICULAR_KeyPress(Object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtPARTICULAR);
        }

        /// <summary>
        /// Works like the vehicle lookup on the material grid. On Return it also stores column 1 in
        /// particularuom before GETPARTICULARINFO runs, then moves focus to purchase cost.
        /// </summary>
        private void txtPARTICULAR_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvMaterialList;
                if ((dgvMaterialList.RowCount > 0) && (dgvMaterialList.SelectedRows.Count > 0))
                {
                    int totalrow = dgvMaterialList.Rows.Count;
                    int selectedrowindex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    if (selectedrowindex == totalrow - 1)
                    {
                        return;
                    }
                    else
                    {
                        dgvMaterialList.ClearSelection();
                        dgvMaterialList.Rows[selectedrowindex + 1].Selected = true;
                        dgvMaterialList.CurrentCell = dgvMaterialList.Rows[selectedrowindex + 1].Cells[0];
                    }
                }
            }

            else if (e.KeyCode == Keys.Return)
            {
                if ((dgvMaterialList.Visible == true) && (dgvMaterialList.Rows.Count > 0))
                {
                    txtPARTICULAR.Text = dgvMaterialList.Rows[0].Cells[0].FormattedValue.ToString();
                    particularuom = dgvMaterialList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvMaterialList.Focus();
                    dgvMaterialList.Visible = false;
                    GETPARTICULARINFO();
                    txtPURCOST.Focus();
                }
            }
        }

        private void txtPARTICULAR_PreviewKeyDown(Object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvMaterialList.Visible = false;
            }
        }

        /// <summary>
        /// Same re-query on key release as the vehicle box, but bound to the material grid.
        /// </summary>
        private void txtPARTICULAR_KeyUp(Object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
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
                if (!string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;

                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "PARTICULAR");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtPARTICULAR.Text.Trim());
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

        private void txtPARTICULAR_Leave(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the selection after each rebind, so KeyUp's selection of row 0 is the one that
        /// remains.
        /// </summary>
        private void dgvMaterialList_DataBindingComplete(Object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvMaterialList.ClearSelection();
        }

        /// <summary>
        /// On Return, columns 0 and 1 of the current row fill the particular text and
        /// particularuom, then GETPARTICULARINFO runs before focus moves to purchase cost.
        /// </summary>
        private void dgvMaterialList_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveMaterialLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveMaterialLedgerDown();
            }

            if ((e.KeyCode == Keys.Return) && dgvMaterialList.Rows.Count > 0)
            {
                txtPARTICULAR.Text = dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                particularuom = dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvMaterialList.Visible = false;
                GETPARTICULARINFO();
                txtPURCOST.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtPARTICULAR.Select(0, txtPARTICULAR.Text.Trim().Length);
                txtPARTICULAR.Focus();
            }
        }

        /// <summary>
        /// Moves the material selection up one row, stopping at row 0.
        /// </summary>
        private void moveMaterialLedgerUp()
        {
            try
            {
                if ((dgvMaterialList.RowCount > 0) && (dgvMaterialList.SelectedRows.Count > 0))
                {
                    int totalrow = dgvMaterialList.Rows.Count;
                    int selectedrowindex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    if (selectedrowindex == 0)
                    {
                        return;
                    }

                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[selectedrowindex - 1].Selected = true;
                }
            }

            catch (Exception eX)
            {
                eX.ToString();
            }
        }

        /// <summary>
        /// Moves the material selection down one row, stopping at the last row.
        /// </summary>
        private void moveMaterialLedgerDown()
        {
            try
            {
                if ((dgvMaterialList.RowCount > 0) && (dgvMaterialList.SelectedRows.Count > 0))
                {
                    int totalrow = dgvMaterialList.Rows.Count;
                    int selectedrowindex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    if (selectedrowindex == totalrow - 1)
                    {
                        return;
                    }

                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[selectedrowindex + 1].Selected = true;
                }
            }

            catch (Exception eX)
            {
                eX.ToString();
            }
        }

        /// <summary>
        /// Accepts digits, control keys such as Backspace, and one decimal point that is not the
        /// first character. For example, '.' into "" is rejected, '.' into "5" gives "5.", and '.'
        /// into "5.2" is rejected.
        /// </summary>
        private void txtTCSPER_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if ((txtTCSPER.Text.Trim().Contains(".")) || (txtTCSPER.Text.Trim().ToString().Length == 0))
                {
                    e.Handled = true;
                    return;
                }
            }

            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        private void txtTCSAMT_KeyPress(Object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Recalculates on each key release, so the totals follow the percentage as it is typed.
        /// </summary>
        private void txtTCSPER_KeyUp(Object sender, KeyEventArgs e)
        {
            RECALCULATE();
        }

        /// <summary>
        /// Sets TCS to taxable amount × percentage / 100, rounded to two places, and net amount to
        /// gross plus TCS. For example, tax amount 1000 and 1% give 10.00, and gross 1180 gives net
        /// 1190.00. If either input is blank, TCS becomes 0.00 and net amount is left unchanged.
        /// Non-numeric text makes Convert throw, and the exception is swallowed.
        /// </summary>
        private void CALCULATETCS()
        {
            try
            {
                if (string.IsNullOrEmpty(txtTAXAMT.Text.Trim()))
                {
                    txtTCSAMT.Text = "0.00";
                    return;
                }

                if (string.IsNullOrEmpty(txtTCSPER.Text.Trim()))
                {
                    txtTCSAMT.Text = "0.00";
                    return;
                }

                txtTCSAMT.Text = ((Convert.ToDecimal(txtTAXAMT.Text.Trim()) * Convert.ToDecimal(txtTCSPER.Text.Trim())) / 100).ToString("0.00");
                txtNETAMOUNT.Text = string.IsNullOrEmpty(txtTCSAMT.Text.Trim()) ? txtGROSSAMOUNT.Text.Trim() : (Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) + Convert.ToDecimal(txtTCSAMT.Text.Trim())).ToString("0.00");
            }

            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Blocks Delete here, since Delete raises no KeyPress. Together with the KeyPress handler,
        /// the value can change only by picking from the list.
        /// </summary>
        private void cmbDISCTYPE_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Swallows every typed character so the combo text cannot be edited by hand.
        /// </summary>
        private void cmbDISCTYPE_KeyPress(Object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Switches the discount caption between percentage and amount. "P" means percent, and any
        /// other value, including empty, means amount.
        /// </summary>
        private void cmbDISCTYPE_TextChanged(Object sender, EventArgs e)
        {
            if (cmbDISCTYPE.Text.Trim().Equals("P"))
            {
                label28.Text = "DISC.(%)";
                return;
            }

            label28.Text = "DISC.(AMT.)";
        }

        /// <summary>
        /// Blocks Delete so the add/subtract choice can only be changed from the list.
        /// </summary>
        private void cmbOTHCHGAL_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbOTHCHGAL_KeyPress(Object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Applies the same digit and single-decimal-point filter as the TCS percentage.
        /// </summary>
        private void txtOTHCHG_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if ((txtOTHCHG.Text.Trim().Contains(".")) || (txtOTHCHG.Text.Trim().Length < 1))
                {
                    e.Handled = true;
                    return;
                }
            }

            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Changing the sign recomputes the net amount immediately.
        /// </summary>
        private void cmbOTHCHGAL_TextChanged(Object sender, EventArgs e)
        {
            FINALNETAMOUNT();
        }

        private void txtOTHCHG_TextChanged(Object sender, EventArgs e)
        {
            FINALNETAMOUNT();
        }

        /// <summary>
        /// Net amount is subtotal plus other charges when the sign is "+", and minus them for any
        /// other sign. Blank charges count as 0. For example, subtotal 500 with "-" and 20 gives
        /// 480.00. Unparsable charges make Convert throw, and the net amount keeps its previous
        /// value.
        /// </summary>
        private void FINALNETAMOUNT()
        {
            try
            {
                txtNETAMOUNT.Text = (subtotal + (cmbOTHCHGAL.Text.Trim().Equals("+") ? Convert.ToDouble(string.IsNullOrEmpty(txtOTHCHG.Text.Trim()) ? 0 : Convert.ToDouble(txtOTHCHG.Text.Trim())) : -Convert.ToDouble(string.IsNullOrEmpty(txtOTHCHG.Text.Trim()) ? 0 : Convert.ToDouble(txtOTHCHG.Text.Trim())))).ToString("0.00");
            }

            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Blocks Delete so the tax choice cannot be cleared from the keyboard.
        /// </summary>
        private void cmbTAX_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Swallows typed characters so the tax combo can change only through list selection.
        /// </summary>
        private void cmbTAX_KeyPress(Object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The refresh button abandons the line being entered or edited.
        /// </summary>
        private void pbRefresh_Click(Object sender, EventArgs e)
        {
            BTNADDEDIT();
        }

        /// <summary>
        /// Setting rowmodIndex to -1 puts the line editor back in add mode. The code clears only
        /// the line-entry boxes and the stock label, and resets the button to ADD. Header fields
        /// and totals are not touched.
        /// </summary>
        private void BTNADDEDIT()
        {
            rowmodIndex = -1;
            
            txtVEHICLENO.Text = "";
            txtPARTICULAR.Text = "";
            txtPURCOST.Text = "";
            txtQUANTITY.Text = "";
            txtLINEDISC.Text = "";
            txtAMOUNT.Text = "";
            lblStock.Text = "";

            btnADD.Image = TRANSPORTMANAGEMENTSOFTWARE.Properties.Resources.add;
            btnADD.Text = "ADD";
            pbRefresh.Visible = false;
        }

        /// <summary>
        /// Records a "PURCHASE" log entry for the given operation type using the current header,
        /// tax and total box values. Fixed "0.00" and "" arguments fill the remaining positions.
        /// </summary>
        private void CAPTUREOPERATIONALLOG(String operationaltype)
        {
            OperationalLog.SaveOperationalLog("PURCHASE", operationaltype, seriesprefix, txtREFERENCENO.Text.Trim().ToString(), txtINVOICENO.Text.Trim().ToString(), buid, mname, txtSGST.Text.Trim().ToString(), txtCGST.Text.Trim().ToString(), txtIGST.Text.Trim().ToString(), "0.00", "0.00",
                 txtTAXAMT.Text.Trim().ToString(), txtNONTAXAMT.Text.Trim().ToString(), txtTOTQTY.Text.Trim().ToString(), txtNETAMOUNT.Text.Trim().ToString(), "", "", cmbFIRM.Text.Trim().ToString(), organization, session);
        }

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then lets the base
        /// form release its own resources.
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
