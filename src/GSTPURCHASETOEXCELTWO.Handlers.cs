/*
 * Event handlers for a GST purchase report form. Closing from the button, the menu or the Escape
 * key always asks for confirmation first. The year, month, firm and supplier-name boxes are locked
 * against typing. A supplier lookup runs the SP_LEDGERKEYUP procedure on each key release in the
 * supplier ID box and shows the matches in a pop-up grid that the arrow keys move through. Enter
 * copies ID, name, pvtype and statetype from a row into form fields. The export button turns the
 * month name into a number and hands the chosen values, through a delegate, to a separate report
 * form that it then shows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Globalization;


namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class GSTPURCHASETOEXCELTWO : Form
    {

        /// <summary>
        /// CLOSING THE FORM
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // OK closes the form; Cancel leaves it open.
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
            {
                this.Close();
            }
        }
    
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
            {
                this.Close();
            }
        }
        
        private void GSTSALEREPORT_KeyDown(object sender, KeyEventArgs e)
        {
            // Only acts while the supplier pop-up is hidden, so Enter and Escape pressed during a
            // lookup are left to the lookup handlers.
            if (dgvSupplierList.Visible == false)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Suppressing the key press stops the Enter from also reaching the focused
                    // control; focus then moves forward through tab stops, into nested containers,
                    // wrapping at the end.
                    e.SuppressKeyPress = true;
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                }
                if (e.KeyCode == Keys.Escape)
                {
                    if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
                    {
                        this.Close();
                    }
                }
            } 
        }
       
        private void cmbYear_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete is never seen by KeyPress, so it is blocked here separately; with the
            // KeyPress handler below, the combo changes only by picking from its list.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Marking every typed character handled blocks free text in the combo.
        /// </summary>
        private void cmbYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Disposes the designer components container, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void dgvPURCHASEREPORT_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Leaves no row highlighted after the report grid is bound.
            dgvPURCHASEREPORT.ClearSelection();
        }

        private void cmbMonth_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbMonth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            // Any change of firm empties the report grid so rows from the previous firm are not
            // left on screen.
            dgvPURCHASEREPORT.DataSource = null;
        }

        private void txtSUPPLIERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing dismisses any tooltip shown on the ID box.
            toolTip.Hide(txtSUPPLIERID);
        }

        private void txtSUPPLIERID_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus into the pop-up and advances the selection one row, staying put on
            // the last row; with nothing selected it only moves focus.
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvSupplierList;
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int n = dgvSupplierList.Rows.Count;
                    int index = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (index == n - 1)
                    {
                        return;
                    }
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[index + 1].Selected = true;
                    dgvSupplierList.CurrentCell = dgvSupplierList.Rows[index + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Return && dgvSupplierList.Visible == true && dgvSupplierList.Rows.Count > 0)
            {
                // Enter from the text box takes row 0, the first match, not the highlighted one;
                // cells 0, 1, 3 and 6 rely on the column order the procedure returns.
                txtSUPPLIERID.Text = dgvSupplierList.Rows[0].Cells[0].FormattedValue.ToString();
                txtSUPPLIERNAME.Text = dgvSupplierList.Rows[0].Cells[1].FormattedValue.ToString();
                pvtype = dgvSupplierList.Rows[0].Cells[3].FormattedValue.ToString();
                statetype = dgvSupplierList.Rows[0].Cells[6].FormattedValue.ToString();
                dgvSupplierList.Focus();
                dgvSupplierList.Visible = false;
                btnOK.Focus();
            }
        }

        private void txtSUPPLIERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // LButton (1) OR Back (8) is 9, the Tab key code, so this matches Shift+Tab and hides
            // the pop-up when focus leaves backwards.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvSupplierList.Visible = false;
            }
        }

        private void txtSUPPLIERID_KeyUp(object sender, KeyEventArgs e)
        {
            // Every key release with non-blank text re-runs the lookup, so the grid follows the
            // text as it is typed.
            if (!string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
            {
                dgvSupplierList.Visible = true;
                dgvSupplierList.DataSource = PopulateSupplierDataGridView();

                if (dgvSupplierList.Rows.Count > 0)
                {
                    // Selecting row 0 gives the Down and Enter handlers a selected row to start
                    // from.
                    dgvSupplierList.Rows[0].Selected = true;
                    dgvSupplierList.CurrentCell = dgvSupplierList.Rows[0].Cells[0];
                    return;
                }
            }
            else
            {
                // Blank text empties and hides the pop-up.
                dgvSupplierList.DataSource = null;
                dgvSupplierList.Visible = false;
            }
        }

        /// <summary>
        /// POPULATING SUPPLIER NAME WHILE KEYUP
        /// </summary>
        /// <returns></returns>
        private DataTable PopulateSupplierDataGridView()
        {
            try
            {
                // Uses the form-level con, cmd, da and dt fields; each call replaces dt with a new
                // table, and blank text returns null without querying.
                if (!string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    // The procedure receives a fixed action of LEDGER plus the trimmed search
                    // text.
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSUPPLIERID.Text.Trim());
                    dt = new DataTable();
                    // Fill opens the connection if it is closed; the finally block closes con
                    // afterwards on every path.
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
                // A database error yields null, which leaves the pop-up grid empty instead of
                // raising an error.
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        private void txtSUPPLIERID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
            {
                // Clearing the ID also clears the displayed supplier name.
                txtSUPPLIERNAME.Text = "";
            }
        }

        private void dgvSupplierList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the selection after each rebind; the KeyUp handler then reselects row 0.
            dgvSupplierList.ClearSelection();
        }

        private void dgvSupplierList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveSupplierLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveSupplierLedgerDown();
            }
            if (e.KeyCode == Keys.Return && dgvSupplierList.Rows.Count > 0)
            {
                // Enter in the grid reads the row of the current cell.
                txtSUPPLIERID.Text = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtSUPPLIERNAME.Text = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                pvtype = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[3].FormattedValue.ToString();
                statetype = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[6].FormattedValue.ToString();
                dgvSupplierList.Visible = false;
                btnOK.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape returns to the ID box with its text selected, so the next keystroke
                // replaces it.
                txtSUPPLIERID.Select(0, txtSUPPLIERID.Text.Trim().Length);
                txtSUPPLIERID.Focus();
            }
        }
        private void moveSupplierLedgerUp()
        {
            try
            {
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int n = dgvSupplierList.Rows.Count;
                    // The position comes from the owning row of the first selected cell; at row 0
                    // the selection stays unchanged.
                    int index = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (index == 0)
                    {
                        return;
                    }
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[index - 1].Selected = true;

                }
            }
            catch (Exception ex)
            {
                // Any exception is swallowed, so a failed move just leaves the selection as it
                // was.
                ex.ToString();
            }
        }

        private void moveSupplierLedgerDown()
        {
            try
            {
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int n = dgvSupplierList.Rows.Count;
                    // At the last row (index n - 1) nothing changes; otherwise the selection moves
                    // down by one.
                    int index = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (index == n - 1)
                    {
                        return;
                    }
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[index + 1].Selected = true;

                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void txtSUPPLIERNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The name box is filled only by the supplier lookup, so typed characters are
            // discarded.
            e.Handled = true;
        }

        private void txtSUPPLIERNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Blocks Delete, which KeyPress does not catch.
                e.Handled = true;
            }
        }

        private void btnEXPORTTOPDF_Click(object sender, EventArgs e)
        {
            // Parses the full month name in the current culture, e.g. "March" becomes 3 and then
            // "3"; text that is not a full month name makes ParseExact throw.
            month = DateTime.ParseExact(cmbMonth.Text.Trim(), "MMMM", CultureInfo.CurrentCulture).Month.ToString();


            TRANSPORTMANAGEMENTSOFTWARE.REPORT.GSTPURCHASEFORM closeReport = new TRANSPORTMANAGEMENTSOFTWARE.REPORT.GSTPURCHASEFORM();

            // Wraps the report form's GSTPURDATA in the delPASSGSTPUR delegate and invokes it at
            // once. The month number, the year, month, firm and supplier controls, session and
            // organization are passed before the report form is shown.
            new GSTPURCHASETOEXCELTWO.delPASSGSTPUR(closeReport.GSTPURDATA).Invoke(month, cmbMonth, cmbYear, txtSUPPLIERID, session, cmbFIRM, organization);

            closeReport.Show();

        }
    }
}
