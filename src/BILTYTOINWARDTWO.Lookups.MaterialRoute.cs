/*
 * Runs the type-ahead lookups and the amount rules of an inward bill form. Typing in the material,
 * source or destination box re-runs the SP_LEDGERKEYUP stored procedure on each key release in
 * that box and binds the result to a grid under it. In each lookup, Down moves focus into the grid
 * and Up and Down step its highlight. Return copies a row back into the box or boxes and sends
 * focus on to the next field, and Escape returns to the search box. Amount boxes accept only
 * digits and one dot, the sign combo boxes take no typing, and any change to an adjustment or its
 * sign recomputes the net amount. The lookups share the con connection and the cmd, da and dt
 * fields, and each query replaces them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Speech.Synthesis;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOINWARDTWO : Form
    {
        private void txtMATERIAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any character typed into the material box first dismisses a tooltip shown on that
            // box.
            toolTip.Hide(txtMATERIAL);
        }

        private void txtMATERIAL_KeyDown(object sender, KeyEventArgs e)
        {
            // Down hands focus to the suggestion grid and advances its highlight one row, making
            // that row current too. Example: with 4 rows and row 0 selected, row 1 becomes
            // selected and current. With row 3 selected nothing moves, but focus has already gone
            // to the grid.
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvMaterialList;
                // SelectedCells[0] is only read when at least one row is selected. After a bind
                // that found no rows, this guard skips the step entirely.
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int totalRow = dgvMaterialList.Rows.Count;
                    int selectedrowindex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    if (selectedrowindex == totalRow - 1)
                    {
                        return;
                    }

                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[selectedrowindex + 1].Selected = true;
                    // CurrentCell is set as well as Selected so that the grid's own Return
                    // handler, which reads CurrentCell, copies the highlighted row.
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[selectedrowindex + 1].Cells[0];
                }
            }

            // Return in the box accepts the first suggestion, row 0, whichever row is highlighted.
            // It acts only when the grid is shown and has rows; otherwise this handler does
            // nothing.
            if (e.KeyCode == Keys.Return)
            {
                if (dgvMaterialList.Visible && dgvMaterialList.Rows.Count > 0)
                {
                    // Column 0 of the suggestion grid holds the material text copied into the box.
                    // The list is then hidden and focus moves on to txtHSN.
                    txtMATERIAL.Text = dgvMaterialList.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvMaterialList.Focus();
                    dgvMaterialList.Visible = false;
                    txtHSN.Focus();
                }
            }
        }

        private void txtMATERIAL_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // KeyData is compared as a whole against the Shift, Back and LButton flags combined,
            // so only that exact value hides the list. A plain Backspace, whose KeyData is Back
            // alone, does not match.
            if (e.KeyData == (Keys.Shift | Keys.Back | Keys.LButton))
            {
                dgvMaterialList.Visible = false;
            }
        }

        private void txtMATERIAL_KeyUp(object sender, KeyEventArgs e)
        {
            // The grid is re-queried on every key release in the box while the trimmed text is
            // non-empty. Blanking the box instead unbinds the grid and hides it.
            if (!String.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
            {
                dgvMaterialList.Visible = true;
                // DataBindingComplete clears the selection the grid makes on binding. The block
                // below then selects row 0 and makes it current, so Down and Return start from the
                // top.
                dgvMaterialList.DataSource = PopulateMaterialDataGridView();
                
                // A null result from a blank or failed query binds no rows, so nothing is selected
                // and the move helpers' guards stay closed.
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

        /// <summary>
        /// Returns materials matching the trimmed box text, sent with the session and organization
        /// values. It returns null when the text is blank or the query throws a SqlException.
        /// </summary>
        private DataTable PopulateMaterialDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
                {
                    
                    // All three lookups use this one stored procedure. @Action selects MATERIAL
                    // here and LEDGER for source and destination.
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;

                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "MATERIAL");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtMATERIAL.Text.Trim());
                    // Only the material lookup passes @Session and @Firm; the ledger lookups send
                    // just @Action and @SearchTerm.
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                    dt = new DataTable();
                    // SqlDataAdapter.Fill opens the connection itself if it is closed. The finally
                    // block then closes it after every call, whether the method returned rows,
                    // returned null or caught an error.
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
                // A SqlException becomes null, which the caller binds as an empty grid with no
                // message. Other exception types are not caught here and still reach the finally
                // block.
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

        private void dgvMaterialList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears whatever selection the grid applies after each bind. The KeyUp handler then
            // reselects row 0 only when rows exist.
            dgvMaterialList.ClearSelection();
        }

        private void dgvMaterialList_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down go through the helpers below, which change the Selected row but not
            // CurrentCell.
            if (e.KeyCode == Keys.Up)
            {
                moveMaterialLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveMaterialLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvMaterialList.Rows.Count > 0)
                {
                    // Return copies the row under CurrentCell, not the highlighted row. The two
                    // agree after the text box's KeyUp or Down handling, which set both together.
                    txtMATERIAL.Text = dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvMaterialList.Visible = false;
                    txtHSN.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape selects the text from the start for its trimmed length and refocuses the
                // box, so the next keystroke overwrites the search term. The grid stays visible.
                txtMATERIAL.Select(0, txtMATERIAL.Text.Trim().Length);
                txtMATERIAL.Focus();
            }
        }

        /// <summary>
        /// Moves the highlight up one row and stops at row 0. CurrentCell is left where it was, and
        /// any exception is caught and ignored, leaving the selection unchanged.
        /// </summary>
        private void moveMaterialLedgerUp()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int totalRow = dgvMaterialList.Rows.Count;
                    int selectedrowindex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    if (selectedrowindex == 0)
                    {
                        return;
                    }

                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[selectedrowindex - 1].Selected = true;
                    
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Advances the highlight one row and stops at the last row. Example: with 5 rows and index
        /// 4 selected, the method returns without change.
        /// </summary>
        private void moveMaterialLedgerDown()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int totalRow = dgvMaterialList.Rows.Count;
                    // The owning row of the first selected cell gives the index of the highlighted
                    // row.
                    int selectedrowindex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    if (selectedrowindex == totalRow - 1)
                    {
                        return;
                    }

                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[selectedrowindex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void txtSOURCEID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The source box works like the material box but fills two fields, the ID and the
            // name, and then continues to the destination ID.
            toolTip.Hide(txtSOURCEID);
        }

        private void txtSOURCEID_KeyDown(object sender, KeyEventArgs e)
        {
            // Same Down handling as the material box, applied to the source grid: focus moves to
            // the grid and the highlight and current row advance together.
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvSourceList;
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int totalRow = dgvSourceList.Rows.Count;
                    int selectedrowindex = dgvSourceList.SelectedCells[0].OwningRow.Index;

                    if (selectedrowindex == totalRow - 1)
                    {
                        return;
                    }

                    dgvSourceList.ClearSelection();
                    dgvSourceList.Rows[selectedrowindex + 1].Selected = true;
                    dgvSourceList.CurrentCell = dgvSourceList.Rows[selectedrowindex + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Return)
            {
                if (dgvSourceList.Visible && dgvSourceList.Rows.Count > 0)
                {
                    // Return fills the ID from column 0 and the name from column 1 of row 0, the
                    // first match. Focus then goes to txtDESTINATIONID.
                    txtSOURCEID.Text = dgvSourceList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtSOURCENAME.Text = dgvSourceList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvSourceList.Focus();
                    dgvSourceList.Visible = false;
                    txtDESTINATIONID.Focus();
                }
            }
        }

        private void txtSOURCEID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Back | Keys.LButton))
            {
                dgvSourceList.Visible = false;
            }
        }

        private void txtSOURCEID_KeyUp(object sender, KeyEventArgs e)
        {
            // The source list is refreshed on each key release while the trimmed ID text is
            // non-empty. An empty box unbinds and hides it.
            if (!String.IsNullOrEmpty(txtSOURCEID.Text.Trim()))
            {
                dgvSourceList.Visible = true;
                dgvSourceList.DataSource = PopulateSourceDataGridView();
                if (dgvSourceList.Rows.Count > 0)
                {
                    dgvSourceList.Rows[0].Selected = true;
                    dgvSourceList.CurrentCell = dgvSourceList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvSourceList.DataSource = null;
                dgvSourceList.Visible = false;
            }
        }

        private DataTable PopulateSourceDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtSOURCEID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;

                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSOURCEID.Text.Trim());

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

        private void txtSOURCEID_Leave(object sender, EventArgs e)
        {
            // Leaving with a blank source ID also blanks the name. A non-blank ID leaves the name
            // as it is, even when the ID text was typed rather than picked from the list.
            if (String.IsNullOrEmpty(txtSOURCEID.Text.Trim()))
            {
                txtSOURCENAME.Text = "";
            }
        }

        private void txtSOURCENAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every character handled blocks typing in the name box, and the KeyDown
            // handler below also blocks Delete. The name is therefore normally set by the source
            // lookup or cleared on Leave.
            e.Handled = true;
        }

        private void txtSOURCENAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void dgvSourceList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the grid's selection after binding so that the source KeyUp handler controls
            // which row starts highlighted.
            dgvSourceList.ClearSelection();
        }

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
            if (e.KeyCode == Keys.Return)
            {
                if (dgvSourceList.Rows.Count > 0)
                {
                    txtSOURCEID.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    // Column 1 of the CurrentCell row supplies the source name shown next to the
                    // ID.
                    txtSOURCENAME.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvSourceList.Visible = false;
                    txtDESTINATIONID.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape selects the source search text and refocuses its box while the list stays
                // open.
                txtSOURCEID.Select(0, txtSOURCEID.Text.Trim().Length);
                txtSOURCEID.Focus();
            }
        }

        /// <summary>
        /// Moves the source highlight up one row and stops at the top. Exceptions are caught and
        /// ignored.
        /// </summary>
        private void moveSourceLedgerUp()
        {
            try
            {
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int totalRow = dgvSourceList.Rows.Count;
                    int selectedrowindex = dgvSourceList.SelectedCells[0].OwningRow.Index;

                    if (selectedrowindex == 0)
                    {
                        return;
                    }

                    dgvSourceList.ClearSelection();
                    dgvSourceList.Rows[selectedrowindex - 1].Selected = true;

                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the source highlight down one row and stops at the last row. CurrentCell is not
        /// changed.
        /// </summary>
        private void moveSourceLedgerDown()
        {
            try
            {
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int totalRow = dgvSourceList.Rows.Count;
                    int selectedrowindex = dgvSourceList.SelectedCells[0].OwningRow.Index;

                    if (selectedrowindex == totalRow - 1)
                    {
                        return;
                    }

                    dgvSourceList.ClearSelection();
                    dgvSourceList.Rows[selectedrowindex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        
        private void txtDESTINATIONID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtDESTINATIONID);
        }

        /// <summary>
        /// The destination lookup repeats the source pattern with its own grid and boxes.
        /// </summary>
        private void txtDESTINATIONID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvDestinationList;
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int totalRow = dgvDestinationList.Rows.Count;
                    int selectedrowindex = dgvDestinationList.SelectedCells[0].OwningRow.Index;

                    if (selectedrowindex == totalRow - 1)
                    {
                        return;
                    }

                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[selectedrowindex + 1].Selected = true;
                    dgvDestinationList.CurrentCell = dgvDestinationList.Rows[selectedrowindex + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Return)
            {
                if (dgvDestinationList.Visible && dgvDestinationList.Rows.Count > 0)
                {
                    // Return takes row 0's ID and name. Focus then moves to txtBILTYNO, the field
                    // after the route.
                    txtDESTINATIONID.Text = dgvDestinationList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtDESTINATIONNAME.Text = dgvDestinationList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvDestinationList.Focus();
                    dgvDestinationList.Visible = false;
                    txtBILTYNO.Focus();
                }
            }
        }

        private void txtDESTINATIONID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Back | Keys.LButton))
            {
                dgvDestinationList.Visible = false;
            }
        }

        private void txtDESTINATIONID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtDESTINATIONID.Text.Trim()))
            {
                dgvDestinationList.Visible = true;
                // The destination list is re-queried on each key release while the trimmed text is
                // non-empty.
                dgvDestinationList.DataSource = PopulateDestinationDataGridView();
                if (dgvDestinationList.Rows.Count > 0)
                {
                    dgvDestinationList.Rows[0].Selected = true;
                    dgvDestinationList.CurrentCell = dgvDestinationList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvDestinationList.DataSource = null;
                dgvDestinationList.Visible = false;
            }
        }

        /// <summary>
        /// Runs the LEDGER lookup for the destination text. It returns null for blank text or a
        /// SqlException and always closes the connection in finally.
        /// </summary>
        private DataTable PopulateDestinationDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtDESTINATIONID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;

                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtDESTINATIONID.Text.Trim());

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

        private void txtDESTINATIONID_Leave(object sender, EventArgs e)
        {
            // A blank destination ID on Leave clears the destination name; otherwise the name is
            // kept.
            if (String.IsNullOrEmpty(txtDESTINATIONID.Text.Trim()))
            {
                txtDESTINATIONNAME.Text = "";
            }
        }

        private void txtDESTINATIONNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing and Delete are blocked, so the destination name is normally filled only from
            // the lookup grid.
            e.Handled = true;
        }

        private void txtDESTINATIONNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void dgvDestinationList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvDestinationList.ClearSelection();
        }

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
            if (e.KeyCode == Keys.Return)
            {
                if (dgvDestinationList.Rows.Count > 0)
                {
                    // Copies ID and name from the CurrentCell row, then hides the list and moves
                    // on to txtBILTYNO.
                    txtDESTINATIONID.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtDESTINATIONNAME.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvDestinationList.Visible = false;
                    txtBILTYNO.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtDESTINATIONID.Select(0, txtDESTINATIONID.Text.Trim().Length);
                txtDESTINATIONID.Focus();
            }
        }

        /// <summary>
        /// Steps the destination highlight up and stops at row 0. Any exception is swallowed.
        /// </summary>
        private void moveDestinationLedgerUp()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int totalRow = dgvDestinationList.Rows.Count;
                    int selectedrowindex = dgvDestinationList.SelectedCells[0].OwningRow.Index;

                    if (selectedrowindex == 0)
                    {
                        return;
                    }

                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[selectedrowindex - 1].Selected = true;

                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Steps the destination highlight down and stops at the final row.
        /// </summary>
        private void moveDestinationLedgerDown()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int totalRow = dgvDestinationList.Rows.Count;
                    int selectedrowindex = dgvDestinationList.SelectedCells[0].OwningRow.Index;

                    if (selectedrowindex == totalRow - 1)
                    {
                        return;
                    }

                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[selectedrowindex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void txtOTHEXP_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows control keys such as Backspace, digits, and a single dot: a dot is refused
            // when the trimmed text already has one. Example: with "12.5" entered, '.' is rejected
            // while '7' is accepted.
            if (e.KeyChar == '.')
            {
                if (txtOTHEXP.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            { 
                e.Handled = true; 
            }
        }

        private void txtSHORTAGE_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same rule of digits and one dot for the shortage amount.
            if (e.KeyChar == '.')
            {
                if (txtSHORTAGE.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            { 
                e.Handled = true; 
            }
        }

        private void txtISFUEL_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same rule of digits and one dot for the fuel amount.
            if (e.KeyChar == '.')
            {
                if (txtISFUEL.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            { 
                e.Handled = true; 
            }
        }

        private void txtOTHEXP_TextChanged(object sender, EventArgs e)
        {
            // Each edit to an adjustment amount recalculates the net amount at once.
            FINALNETAMOUNT();
        }

        private void txtSHORTAGE_TextChanged(object sender, EventArgs e)
        {
            FINALNETAMOUNT();
        }

        /// <summary>
        /// Computes net = gross − gettotdiesel − gettotcash − gettotloading − gettotunloading −
        /// gettotadblue. It then adds or subtracts shortage, fuel, other expense and extra, taking
        /// each sign from its combo box. Only text exactly "+" after trimming adds; any other text,
        /// including empty, subtracts. Blank boxes count as 0, and the result is written with two
        /// decimals.
        /// </summary>
        private void FINALNETAMOUNT()
        {
            try
            {
                // Example: gross 1000, gettotdiesel 200, gettotcash 100, other totals 0, shortage
                // 50 with sign "-", fuel 30 with "+", expense and extra blank. The result is 1000
                // − 200 − 100 − 50 + 30 + 0 + 0 = 680, shown as "680.00".
                txtNETAMOUNT.Text = (Convert.ToDouble(String.IsNullOrEmpty(txtGROSSAMOUNT.Text.Trim()) ? 0 : Convert.ToDouble(txtGROSSAMOUNT.Text.Trim())) - gettotdiesel - gettotcash - gettotloading - gettotunloading - gettotadblue + (cmbSHORTAGEAL.Text.Trim().Equals("+") ? Convert.ToDouble(String.IsNullOrEmpty(txtSHORTAGE.Text.Trim()) ? 0 : Convert.ToDouble(txtSHORTAGE.Text.Trim())) : -Convert.ToDouble(String.IsNullOrEmpty(txtSHORTAGE.Text.Trim()) ? 0 : Convert.ToDouble(txtSHORTAGE.Text.Trim()))) + (cmbFUELAL.Text.Trim().Equals("+") ? Convert.ToDouble(String.IsNullOrEmpty(txtISFUEL.Text.Trim()) ? 0 : Convert.ToDouble(txtISFUEL.Text.Trim())) : -Convert.ToDouble(String.IsNullOrEmpty(txtISFUEL.Text.Trim()) ? 0 : Convert.ToDouble(txtISFUEL.Text.Trim()))) + (cmbEXPENSEAL.Text.Trim().Equals("+") ? Convert.ToDouble(String.IsNullOrEmpty(txtOTHEXP.Text.Trim()) ? 0 : Convert.ToDouble(txtOTHEXP.Text.Trim())) : -Convert.ToDouble(String.IsNullOrEmpty(txtOTHEXP.Text.Trim()) ? 0 : Convert.ToDouble(txtOTHEXP.Text.Trim()))) + (cmbEXTRAAL.Text.Trim().Equals("+") ? Convert.ToDouble(String.IsNullOrEmpty(txtEXTRA.Text.Trim()) ? 0 : Convert.ToDouble(txtEXTRA.Text.Trim())) : -Convert.ToDouble(String.IsNullOrEmpty(txtEXTRA.Text.Trim()) ? 0 : Convert.ToDouble(txtEXTRA.Text.Trim())))).ToString("0.00"); 
            }
            catch (Exception)
            {

            }
        }

        private void txtISFUEL_TextChanged(object sender, EventArgs e)
        {
            FINALNETAMOUNT();
        }

        private void cmbSHORTAGEAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The shortage sign combo ignores every typed character, and its KeyDown handler
            // blocks Delete. Its text changes through other means such as picking from its list,
            // and TextChanged then recomputes the net.
            e.Handled = true;
        }

        private void cmbSHORTAGEAL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbSHORTAGEAL_TextChanged(object sender, EventArgs e)
        {
            // A sign change flips whether the shortage amount is added or subtracted, so the net
            // is recomputed.
            FINALNETAMOUNT();
        }

        private void cmbFUELAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The fuel sign combo ignores typed characters.
            e.Handled = true;
        }

        private void cmbFUELAL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbFUELAL_TextChanged(object sender, EventArgs e)
        {
            // Recomputes the net when the fuel sign changes.
            FINALNETAMOUNT();
        }

        private void cmbEXPENSEAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The expense sign combo ignores typed characters.
            e.Handled = true;
        }

        private void cmbEXPENSEAL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbEXPENSEAL_TextChanged(object sender, EventArgs e)
        {
            // Recomputes the net when the expense sign changes.
            FINALNETAMOUNT();
        }

        private void cmbEXTRAAL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbEXTRAAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The extra sign combo ignores typed characters; its KeyDown handler above blocks
            // Delete.
            e.Handled = true;
        }

        private void cmbEXTRAAL_TextChanged(object sender, EventArgs e)
        {
            FINALNETAMOUNT();
        }

        private void txtEXTRA_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and one dot for the extra amount, which feeds the net calculation through
            // TextChanged.
            if (e.KeyChar == '.')
            {
                if (txtEXTRA.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void txtEXTRA_TextChanged(object sender, EventArgs e)
        {
            FINALNETAMOUNT();
        }

        private void txtBILTYNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The bilty number box accepts digits, control keys and dots, without the single-dot
            // check that the amount boxes apply.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            { 
                e.Handled = true; 
            }
        }

        private void txtADBLUE_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and one dot, but the existing-dot check here reads the untrimmed text.
            if (e.KeyChar == '.')
            {
                if (txtADBLUE.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void txtDieselAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Hides any tooltip on the diesel box before filtering the key by the
            // digit-and-one-dot rule.
            toolTip.Hide(txtDieselAmt);
            if (e.KeyChar == '.')
            {
                if (txtDieselAmt.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void txtDriverCash_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Hides any tooltip on the driver cash box, then applies the same key filter.
            toolTip.Hide(txtDriverCash);
            if (e.KeyChar == '.')
            {
                if (txtDriverCash.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void txtLOADINGCHG_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and one dot for the loading charge.
            if (e.KeyChar == '.')
            {
                if (txtLOADINGCHG.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void txtUNLOADINGCHG_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and one dot for the unloading charge.
            if (e.KeyChar == '.')
            {
                if (txtUNLOADINGCHG.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void cmbBILLFORMAT_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete is blocked on the bill format combo, and its KeyPress handler blocks typing.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbBILLFORMAT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Writes one operational log entry under the fixed module name "INWARD BILL" with the
        /// caller's operation type. Values are trimmed box text read at call time, so the call must
        /// happen while the form still shows the bill being logged.
        /// </summary>
        private void CAPTUREOPERATIONALLOG(String operationaltype)
        {
            // The argument order is: series prefix, reference and invoice numbers, userid and
            // mname, then SGST, CGST and IGST. Two fixed "0.00" values follow, then the taxable
            // and non-taxable amounts, total quantity and net amount. Two empty strings come next,
            // then the firm combo text, organization and session.
            OperationalLog.SaveOperationalLog("INWARD BILL", operationaltype, seriesprefix, txtREFERENCENO.Text.Trim().ToString(), txtINVOICENO.Text.Trim().ToString(), userid, mname, txtSGST.Text.Trim().ToString(), txtCGST.Text.Trim().ToString(), txtIGST.Text.Trim().ToString(), "0.00", "0.00", txtTAXAMT.Text.Trim().ToString(), txtNONTAXAMT.Text.Trim().ToString(), txtTOTQTY.Text.Trim().ToString(), txtNETAMOUNT.Text.Trim().ToString(), "", "", cmbFIRM.Text.Trim().ToString(), organization, session);
        }

        protected override void Dispose(bool disposing)
        {
            // When disposing is true, the form releases its components container, if one exists,
            // before the base Form disposes the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
