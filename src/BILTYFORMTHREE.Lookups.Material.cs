/*
 * Runs the keyboard lookup lists on the bilty form. Each key release in the material or
 * bilty-search box runs the SP_LEDGERKEYUP stored procedure and shows the matches in a grid under
 * that box. Up and Down move the highlighted row. Enter copies that row's columns into the form's
 * text boxes and moves focus on, and Escape returns to the text box with its text selected. Both
 * searches reuse form-level command, adapter, table and connection fields, and pass session and
 * organization as filters. The file also holds keystroke filters for amount boxes, new/modify mode
 * handlers, an operational-log helper and the form's Dispose override.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMTHREE : Form
    {
        //Toggle Bill To List Selection Using Up
        private void moveBillToLedgerUp()
        {
            // Moves the bill-to grid's highlight one row up, and only when something is already
            // selected; any exception is caught here and goes no further.
            try
            {
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int totalRow = dgvBillToList.Rows.Count;
                    // The row index comes from the first selected cell's owning row, so with
                    // full-row selection it is the highlighted row.
                    int rowIndex = dgvBillToList.SelectedCells[0].OwningRow.Index;

                    // Already on the top row, so the selection stays where it is instead of
                    // indexing row -1.
                    if (rowIndex == 0)
                    {
                        return;
                    }
                    // Clearing first keeps exactly one row highlighted; setting Selected alone
                    // would add the new row to the old selection.
                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[rowIndex - 1].Selected = true;
                }
                return;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        //Toggle Bill To List Selection Down
        private void moveBillToLedgerDown()
        {
            try
            {
                // Both the row count and an existing selection are required, because
                // SelectedCells[0] below would throw on an empty selection.
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int totalRow = dgvBillToList.Rows.Count;
                    int rowIndex = dgvBillToList.SelectedCells[0].OwningRow.Index;

                    // On the last row (rowIndex == totalRow - 1) nothing moves, so Rows[rowIndex +
                    // 1] is never read past the end. With 5 rows, index 4 stops here.
                    if (rowIndex == totalRow - 1)
                    {
                        return;
                    }
                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[rowIndex + 1].Selected = true;
                }
                return;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        //Material KeyPress
        private void txtMATERIAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any typed character dismisses the hint tooltip shown for the material box.
            toolTipTitle.Hide(txtMATERIAL);
        }

        private void txtMATERIAL_KeyDown(object sender, KeyEventArgs e)
        {
            //When User Use Down
            if (e.KeyCode == Keys.Down)
            {
                // Down hands focus to the list, so later arrow keys go to dgvMaterialList_KeyDown
                // instead of this text box.
                ActiveControl = dgvMaterialList;
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int totalRow = dgvMaterialList.Rows.Count;
                    int rowIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    // This return ends the whole handler, which is harmless because a Down key can
                    // never also pass the Enter test below.
                    if (rowIndex == totalRow - 1)
                    {
                        return;
                    }
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[rowIndex + 1].Selected = true;
                    // CurrentCell is moved along with the selection, because the grid's Enter
                    // handler reads the row from CurrentCell.RowIndex.
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[rowIndex + 1].Cells[0];
                }
            }
            //When User Use Return
            if (e.KeyCode == Keys.Enter && dgvMaterialList.Visible && dgvMaterialList.Rows.Count > 0)
            {
                // Enter pressed in the text box always takes the first row, whatever is
                // highlighted. Picking another row means moving into the grid first.
                txtMATERIAL.Text = dgvMaterialList.Rows[0].Cells[0].FormattedValue.ToString();

                dgvMaterialList.Focus();
                // Hiding the list and then focusing txtLRWEIGHT leaves the cursor on the weight
                // field once a material is chosen.
                dgvMaterialList.Visible = false;
                txtLRWEIGHT.Focus();
            }
        }

        //When User Use Shift+Tab
        private void txtMATERIAL_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Keys.Tab is Keys.Back | Keys.LButton in the Keys enum, so this value is Shift+Tab;
            // the list is hidden when the user tabs backward out of the box.
            if (e.KeyData == (Keys.Shift | Keys.Back | Keys.LButton)) //Hide When Shift+Tab Is Pressed
            {
                dgvMaterialList.Visible = false;
            }
        }

        //When Present On Txt
        private void txtMATERIAL_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs after every key release, so the list is queried again each time the text
            // changes. Blank or whitespace-only text clears the grid and hides it.
            if (!String.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
            {
                dgvMaterialList.Visible = true;
                // Binding a new source fires DataBindingComplete, which clears the selection. The
                // first row is therefore selected again below, after the assignment.
                dgvMaterialList.DataSource = PopulateMaterialDataGridView();

                if (dgvMaterialList.Rows.Count > 0)
                {
                    // Highlighting row 0 and making its first cell current lines the grid up with
                    // the text box's Enter, which takes row 0.
                    dgvMaterialList.Rows[0].Selected = true;
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[0].Cells[0];
                }
            }
            else
            {
                // A null source empties the grid, so stale matches do not show when the box is
                // next filled.
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;
            }
        }

        //Search Material From DB
        private DataTable PopulateMaterialDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
                {
                    // The form's shared cmd, da and dt fields are replaced on each call, so any
                    // earlier command, adapter or table held there is dropped.
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);

                    //FROM USER
                    da.SelectCommand.Parameters.AddWithValue("@Action", "MATERIAL");
                    // The same procedure serves several lookups; @Action "MATERIAL" chooses this
                    // one. Typing " ce " sends @SearchTerm "ce", because trimming removes the
                    // surrounding spaces.
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtMATERIAL.Text.Trim().Trim());

                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                    dt = new DataTable();
                    da.Fill(dt);
                    // The caller binds this table straight to dgvMaterialList; the bound row's
                    // column 0 is what Enter later copies into txtMATERIAL.
                    return dt;
                }
                // Blank text returns null, and binding null leaves the grid empty.
                return null;
            }
            catch (SqlException sqlexception)
            {
                // A database error returns null as well, so the grid shows no rows and no message
                // appears.
                return null;
            }
            finally
            {
                // The finally block closes the shared connection on every path, including the
                // early null return and the error path.
                con.Close();
            }
        }

        //Material Leave
        private void txtMATERIAL_Leave(object sender, EventArgs e)
        {

        }

        //Material DataBinding
        private void dgvMaterialList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // After each rebind no row is left highlighted until the key-up handler selects row 0.
            dgvMaterialList.ClearSelection();
        }

        //Material DataGridView KeyDown
        private void dgvMaterialList_KeyDown(object sender, KeyEventArgs e)
        {
            //When User Use Up
            if (e.KeyCode == Keys.Up)
            {
                moveMaterialLedgerUp();
            }
            //When User Use Down
            if (e.KeyCode == Keys.Down)
            {
                moveMaterialLedgerDown();
            }
            //When User Use Return
            if (e.KeyCode == Keys.Enter && dgvMaterialList.Rows.Count > 0)
            {
                // Unlike Enter in the text box, this takes the row holding CurrentCell. The Up and
                // Down helpers only change the selection, so it is the current cell that decides
                // which row is copied.
                txtMATERIAL.Text = dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();

                dgvMaterialList.Visible = false;
                txtLRWEIGHT.Focus();

            }
            // Escape leaves the list visible, selects the text box contents and refocuses it, so
            // typing over the selection replaces the search term.
            if (e.KeyCode == Keys.Escape)
            {
                txtMATERIAL.Select(0, txtMATERIAL.Text.Trim().Length);
                txtMATERIAL.Focus();
            }
        }

        //Toggle Material List Selection Using Up
        private void moveMaterialLedgerUp()
        {
            try
            {
                // Same guarded step as the bill-to helpers, applied to the material list.
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int totalRow = dgvMaterialList.Rows.Count;
                    int rowIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == 0)
                    {
                        return;
                    }
                    // Only the selection moves here; CurrentCell is left as it was.
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[rowIndex - 1].Selected = true;
                }
                return;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        //Toggle Material List Selection Down
        private void moveMaterialLedgerDown()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int totalRow = dgvMaterialList.Rows.Count;
                    int rowIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == totalRow - 1)
                    {
                        return;
                    }
                    dgvMaterialList.ClearSelection();
                    // At the last row the earlier return leaves the selection unchanged.
                    dgvMaterialList.Rows[rowIndex + 1].Selected = true;
                }
                return;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }

        //Search Builty No
        private void txtSEARCHBUILTYNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtSEARCHBUILTYNO);
        }
        //SEARCH BUILTY KeyDown
        private void txtSEARCHBUILTYNO_KeyDown(object sender, KeyEventArgs e)
        {
            //When User Use Down
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvSearchBuiltyNo;
                if (dgvSearchBuiltyNo.RowCount > 0 && dgvSearchBuiltyNo.SelectedRows.Count > 0)
                {
                    int totalRow = dgvSearchBuiltyNo.Rows.Count;
                    int rowIndex = dgvSearchBuiltyNo.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == totalRow - 1)
                    {
                        return;
                    }
                    dgvSearchBuiltyNo.ClearSelection();
                    dgvSearchBuiltyNo.Rows[rowIndex + 1].Selected = true;
                    dgvSearchBuiltyNo.CurrentCell = dgvSearchBuiltyNo.Rows[rowIndex + 1].Cells[0];
                }
            }
            //When User Use Return
            if (e.KeyCode == Keys.Enter && dgvSearchBuiltyNo.Visible && dgvSearchBuiltyNo.Rows.Count > 0)
            {
                // In bilty search results, column 1 feeds the transport id, column 2 the transport
                // name and column 0 the bilty number. Row 0 is always used when Enter comes from
                // the text box.
                txtTRANSPORTID.Text = dgvSearchBuiltyNo.Rows[0].Cells[1].FormattedValue.ToString();
                txtTRANSPORTNAME.Text = dgvSearchBuiltyNo.Rows[0].Cells[2].FormattedValue.ToString();
                txtBILTYNO.Text = dgvSearchBuiltyNo.Rows[0].Cells[0].FormattedValue.ToString();

                dgvSearchBuiltyNo.Focus();
                dgvSearchBuiltyNo.Visible = false;

                // LOADBILTYDETAIL runs only after the three boxes above are filled, so it sees the
                // chosen bilty's number and transport.
                LOADBILTYDETAIL();

                // Clearing the search box comes after the load, and focus then moves to the bilty
                // date.
                txtSEARCHBUILTYNO.Text = "";
                dateBilty.Focus();
            }

        }

        //When Present On Txt
        private void txtSEARCHBUILTYNO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtSEARCHBUILTYNO.Text.Trim()))
            {
                dgvSearchBuiltyNo.Visible = true;
                // The table comes from the "BILTY" action of the same stored procedure. Binding it
                // fires DataBindingComplete, which clears the selection before row 0 is selected
                // again below.
                dgvSearchBuiltyNo.DataSource = PopulateBuiltyDataGridView();

                if (dgvSearchBuiltyNo.Rows.Count > 0)
                {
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

        //Search Builty No From DB
        private DataTable PopulateBuiltyDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtSEARCHBUILTYNO.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);

                    //FROM USER
                    da.SelectCommand.Parameters.AddWithValue("@Action", "BILTY");
                    // The bilty search term is trimmed once and sent with the same session and
                    // firm filters as the material lookup.
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSEARCHBUILTYNO.Text.Trim());

                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (SqlException sqlexception)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        //SEARCH BUILTY Leave
        private void txtSEARCHBUILTYNO_Leave(object sender, EventArgs e)
        {

        }

        //Search Builty DataBinding
        private void dgvSearchBuiltyNo_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // As with the material grid, the selection is cleared after binding and then set again
            // by the key-up handler.
            dgvSearchBuiltyNo.ClearSelection();
        }

        //Search Builty DataGridView KeyDown
        private void dgvSearchBuiltyNo_KeyDown(object sender, KeyEventArgs e)
        {
            //When User Use Up
            if (e.KeyCode == Keys.Up)
            {
                moveBuiltyLedgerUp();
            }
            //When User Use Down
            if (e.KeyCode == Keys.Down)
            {
                moveBuiltyLedgerDown();
            }
            //When User Use Return
            if (e.KeyCode == Keys.Enter && dgvSearchBuiltyNo.Rows.Count > 0)
            {
                // The row index comes from CurrentCell, so the row copied is the one holding the
                // current cell, which need not be the highlighted row.
                txtTRANSPORTID.Text = dgvSearchBuiltyNo.Rows[dgvSearchBuiltyNo.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                txtTRANSPORTNAME.Text = dgvSearchBuiltyNo.Rows[dgvSearchBuiltyNo.CurrentCell.RowIndex].Cells[2].FormattedValue.ToString();
                txtBILTYNO.Text = dgvSearchBuiltyNo.Rows[dgvSearchBuiltyNo.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();

                dgvSearchBuiltyNo.Visible = false;

                LOADBILTYDETAIL();

                txtSEARCHBUILTYNO.Text = "";
                dateBilty.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape selects the trimmed length of text starting at 0 and puts focus back in
                // the search box, leaving the result list on screen.
                txtSEARCHBUILTYNO.Select(0, txtSEARCHBUILTYNO.Text.Trim().Length);
                txtSEARCHBUILTYNO.Focus();
            }
        }

        //Toggle Bilty List Selection Using Up
        private void moveBuiltyLedgerUp()
        {
            try
            {
                if (dgvSearchBuiltyNo.RowCount > 0 && dgvSearchBuiltyNo.SelectedRows.Count > 0)
                {
                    int totalRow = dgvSearchBuiltyNo.Rows.Count;
                    int rowIndex = dgvSearchBuiltyNo.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == 0)
                    {
                        return;
                    }
                    dgvSearchBuiltyNo.ClearSelection();
                    dgvSearchBuiltyNo.Rows[rowIndex - 1].Selected = true;
                }
                return;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        //Toggle Bilty List Selection Down
        private void moveBuiltyLedgerDown()
        {
            try
            {
                if (dgvSearchBuiltyNo.RowCount > 0 && dgvSearchBuiltyNo.SelectedRows.Count > 0)
                {
                    int totalRow = dgvSearchBuiltyNo.Rows.Count;
                    int rowIndex = dgvSearchBuiltyNo.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == totalRow - 1)
                    {
                        return;
                    }
                    dgvSearchBuiltyNo.ClearSelection();
                    dgvSearchBuiltyNo.Rows[rowIndex + 1].Selected = true;
                }
                return;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        //Diesel Qty KeyPress
        private void txtDieselQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A point is accepted only if the trimmed text has none yet: "12" then '.' gives
            // "12.", and a second '.' is then blocked.
            if ((e.KeyChar == '.'))
            {
                if (txtDieselQty.Text.Trim().Contains(".")) //allow only 1 '.'
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                // Control characters such as Backspace pass, so editing still works; letters,
                // signs and spaces are dropped by setting Handled.
                if (!char.IsDigit(e.KeyChar) && !(char.IsControl(e.KeyChar)))  //allow only digit or control character such as backspace or e.t.c
                {// if neither digit nor control character then restrict that char 
                    e.Handled = true;
                }
            }
        }

        //Diesel Amt KeyPress
        private void txtDieselAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same one-point numeric filter as the diesel quantity box.
            if ((e.KeyChar == '.'))
            {
                if (txtDieselAmt.Text.Trim().Contains(".")) //allow only 1 '.'
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if (!char.IsDigit(e.KeyChar) && !(char.IsControl(e.KeyChar)))  //allow only digit or control character such as backspace or e.t.c
                {// if neither digit nor control character then restrict that char 
                    e.Handled = true;
                }
            }
        }

        //Driver Cash KeyPress
        private void txtDriverCash_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same one-point numeric filter for the driver cash amount.
            if ((e.KeyChar == '.'))
            {
                if (txtDriverCash.Text.Trim().Contains(".")) //allow only 1 '.'
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if (!char.IsDigit(e.KeyChar) && !(char.IsControl(e.KeyChar)))  //allow only digit or control character such as backspace or e.t.c
                {// if neither digit nor control character then restrict that char 
                    e.Handled = true;
                }
            }
        }

        //NEW CheckedChange
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            //IF NEW IS SELECTED THEN RESET ALL
            if (rbtnNEW.Checked == true)
            {
                // CheckedChanged fires both when the button is checked and when it is unchecked,
                // so the reset runs only on the check.
                GETRESET();
            }
        }

        //MODIFY CheckedChange
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            //IF MODIFY IS SELECTED THEN LOAD CERTAIN SETTINGS
            if (rbtnMODIFY.Checked == true)
            {
                // Guarded the same way, so GETMRESET runs only when Modify becomes checked, not
                // when it is cleared.
                GETMRESET();
            }
        }

        //CAPTUREOPERATIONALLOG
        private void CAPTUREOPERATIONALLOG(String operationaltype)
        {
            // Logs under module "BILTY" with the trimmed bilty number passed twice, nine fixed
            // "0.00" amounts, and the organization passed twice before the session.
            OperationalLog.SaveOperationalLog("BILTY", operationaltype, "", txtBILTYNO.Text.Trim().ToString(), txtBILTYNO.Text.Trim().ToString(), userid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "", "", organization, organization, session);
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose (disposing true), not from a
            // finalizer, and the base Form always finishes its own cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
