/*
 * Drives the keyboard lookups of the bilty entry form. Typing in the driver, material or
 * bilty-search box queries the SP_LEDGERKEYUP stored procedure, with @Action choosing which list
 * to search, and shows the matches in a grid. Up, Down, Enter and Escape then move through that
 * grid, and Enter copies the chosen row into the form's boxes and moves focus on. All queries
 * reuse the shared cmd, da, dt and con fields and the bilty readers reuse readerBilty, so each
 * call overwrites what the previous one left there. The bilty search fills its grid cell by cell
 * from a data reader when the box loses focus, and dtBILTY, once loaded by
 * PopulateBiltyAllDataGridView, can be filtered in memory. The remaining handlers limit money and
 * quantity boxes to decimal input and reset the form when the new or modify option is picked.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMFOUR : Form
    {
        #region FORM-LOAD
        /// <summary>
        /// Keyboard handler for the bill-to list. Up and Down move the highlighted row one step.
        /// Enter copies the id and name (cells 0 and 1) of the current row into the bill-to boxes,
        /// hides the list and moves to the material box. Escape returns to the id box with its text
        /// highlighted, so the next keystroke replaces it.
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
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvBillToList.Rows.Count > 0)
                {
                    // The row is found through CurrentCell.RowIndex, and FormattedValue gives each
                    // cell's text as the grid displays it.
                    txtBILLTOID.Text = dgvBillToList.Rows[dgvBillToList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtBILLTONAME.Text = dgvBillToList.Rows[dgvBillToList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();

                    dgvBillToList.Visible = false;
                    txtMATERIAL.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                // The selection length is the trimmed length and starts at 0. For "AB  " only "AB"
                // is highlighted and the trailing spaces are left outside the selection.
                txtBILLTOID.Select(0, txtBILLTOID.Text.Trim().Length);
                txtBILLTOID.Focus();
            }
        }
        /// <summary>
        /// Moves the bill-to selection up one row. The first selected cell's row is taken as the
        /// current position. Nothing happens when the list is empty, nothing is selected, or row 0
        /// is already selected. Any exception is caught and discarded.
        /// </summary>
        private void moveBillToLedgerUp()
        {
            try
            {
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int rowCount;
                    rowCount = dgvBillToList.Rows.Count;

                    int rowIndex;
                    rowIndex = dgvBillToList.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == 0)
                    {
                        return;
                    }

                    // The old selection is cleared first, so only the new row stays highlighted
                    // even if the grid allows several selected rows.
                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[rowIndex - 1].Selected = true;
                }
            }
            catch (Exception rowUp)
            {
                rowUp.ToString();
            }
        }
        /// <summary>
        /// Moves the bill-to selection down one row, stopping at the end. In a 5-row list, index 4
        /// equals rowCount - 1, so the method returns without moving. Exceptions are caught and
        /// discarded.
        /// </summary>
        private void moveBillToLedgerDown()
        {
            try
            {
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int rowCount;
                    rowCount = dgvBillToList.Rows.Count;

                    int rowIndex;
                    rowIndex = dgvBillToList.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowCount - 1)
                    {
                        return;
                    }

                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[rowIndex + 1].Selected = true;
                }
            }
            catch (Exception rowDown)
            {
                rowDown.ToString();
            }
        }
        /// <summary>
        /// Any keystroke in the driver box hides the toolTipTitle tooltip attached to that box.
        /// </summary>
        private void txtDRIVERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtDRIVERID);
        }
        /// <summary>
        /// Down hands focus to the driver list and advances both the selection and CurrentCell by
        /// one row, so later handlers that read CurrentCell see the same row. Enter is handled only
        /// while the list is visible and has rows.
        /// </summary>
        private void txtDRIVERID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvDriverList;// to make grid navigation
                //to move grid selection
                if (dgvDriverList.RowCount > 0 && dgvDriverList.SelectedRows.Count > 0)
                {
                    int rowCount;
                    rowCount = dgvDriverList.Rows.Count;

                    int rowIndex;
                    rowIndex = dgvDriverList.SelectedCells[0].OwningRow.Index;

                    // get the last row index and number of rows						
                    if (rowIndex == rowCount - 1)
                    {
                        return;
                    }
                    dgvDriverList.ClearSelection();
                    dgvDriverList.Rows[rowIndex + 1].Selected = true;
                    // CurrentCell moves together with the selection here. The list's own Enter
                    // handler reads CurrentCell.RowIndex, so both must point at the same row.
                    dgvDriverList.CurrentCell = dgvDriverList.Rows[rowIndex + 1].Cells[0];
                }
            }
            // Enter from the text box always takes row 0, whichever row is highlighted, so it
            // accepts the first result of the latest search. It then fills id and name and jumps
            // to the weight box.
            if (e.KeyCode == Keys.Enter && dgvDriverList.Visible == true && dgvDriverList.Rows.Count > 0)
            {
                txtDRIVERID.Text = dgvDriverList.Rows[0].Cells[0].FormattedValue.ToString();
                txtDRIVERNAME.Text = dgvDriverList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvDriverList.Focus();
                dgvDriverList.Visible = false;
                txtLRWEIGHT.Focus();
            }
        }
        /// <summary>
        /// Hides the driver list only when the full key data equals this exact combined Keys value,
        /// modifier included. Any other key leaves the list as it is.
        /// </summary>
        private void txtDRIVERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == ((Keys.LButton | Keys.Back) | Keys.Shift))
            {
                dgvDriverList.Visible = false;
            }
        }
        /// <summary>
        /// Runs the driver search again on every key release while the box holds non-blank text, so
        /// the list follows the text as it is typed. Blank text unbinds and hides the list.
        /// </summary>
        private void txtDRIVERID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtDRIVERID.Text.Trim()))
            {
                dgvDriverList.Visible = true;
                // PopulateDriverDataGridView returns null for blank text or a SqlException. A null
                // DataSource leaves the grid with no bound rows, so the Rows.Count check below
                // skips the selection step.
                dgvDriverList.DataSource = PopulateDriverDataGridView();

                if (dgvDriverList.Rows.Count > 0)
                {
                    // dgvDriverList_DataBindingComplete clears the selection after binding, so row
                    // 0 is selected and made current here. Down and Enter then start from the
                    // first match.
                    dgvDriverList.Rows[0].Selected = true; //specified row will be selected								
                    dgvDriverList.CurrentCell = dgvDriverList.Rows[0].Cells[0]; //sets first cell selected in the specified row 													
                }
            }
            else
            {
                dgvDriverList.DataSource = null;
                dgvDriverList.Visible = false;
            }
        }
        private DataTable PopulateDriverDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtDRIVERID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // SqlDataAdapter.Fill opens a closed connection itself and restores it to
                    // closed afterwards, which is why no Open call appears here.
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "DRIVER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtDRIVERID.Text.Trim());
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
                // The finally block also runs on the early null return and the SqlException path,
                // so con is closed on every way out.
                con.Close();
            }
        }
        /// <summary>
        /// When the id box is left blank, the driver name is emptied so it is not kept without an
        /// id. A non-blank id is left as typed, with whatever name is already shown.
        /// </summary>
        private void txtDRIVERID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtDRIVERID.Text.Trim()))
            {
                txtDRIVERNAME.Text = "";
            }
        }
        /// <summary>
        /// Drops the selection the grid makes by itself after binding. The key-up handler then
        /// selects row 0 explicitly.
        /// </summary>
        private void dgvDriverList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvDriverList.ClearSelection();
        }
        /// <summary>
        /// Same key scheme as the bill-to list. Up and Down move the selection. Enter copies id and
        /// name from the current row into the driver boxes, hides the list and moves to the weight
        /// box. Escape returns to the id box with its text highlighted.
        /// </summary>
        private void dgvDriverList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveDriverLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveDriverLedgerDown();
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvDriverList.Rows.Count > 0)
                {
                    txtDRIVERID.Text = dgvDriverList.Rows[dgvDriverList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtDRIVERNAME.Text = dgvDriverList.Rows[dgvDriverList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvDriverList.Visible = false;
                    txtLRWEIGHT.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtDRIVERID.Select(0, txtDRIVERID.Text.Trim().Length);
                txtDRIVERID.Focus();
            }
        }
        /// <summary>
        /// Moves the driver selection up one row. It does nothing on an empty list, with no
        /// selection, or at row 0, and discards any exception.
        /// </summary>
        private void moveDriverLedgerUp()
        {
            try
            {
                if (dgvDriverList.RowCount > 0 && dgvDriverList.SelectedRows.Count > 0)
                {
                    int rowCount;
                    rowCount = dgvDriverList.Rows.Count;

                    int rowIndex;
                    rowIndex = dgvDriverList.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == 0)
                    {
                        return;
                    }

                    dgvDriverList.ClearSelection();
                    dgvDriverList.Rows[rowIndex - 1].Selected = true;
                }
            }
            catch (Exception rowUp)
            {
                rowUp.ToString();
            }
        }
        /// <summary>
        /// Moves the driver selection down one row and stops at the last row (index rowCount - 1).
        /// Any exception is caught and discarded.
        /// </summary>
        private void moveDriverLedgerDown()
        {
            try
            {
                if (dgvDriverList.RowCount > 0 && dgvDriverList.SelectedRows.Count > 0)
                {
                    int rowCount;
                    rowCount = dgvDriverList.Rows.Count;

                    int rowIndex;
                    rowIndex = dgvDriverList.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowCount - 1)
                    {
                        return;
                    }

                    dgvDriverList.ClearSelection();
                    dgvDriverList.Rows[rowIndex + 1].Selected = true;
                }
            }
            catch (Exception rowDown)
            {
                rowDown.ToString();
            }
        }
        /// <summary>
        /// Lets only digits, control keys such as Backspace, and one decimal point into the diesel
        /// quantity box; other keys are swallowed through Handled. Unlike the amount boxes, a
        /// leading '.' is allowed, so ".5" can be typed. A second '.' is refused once the text
        /// already contains one.
        /// </summary>
        private void txtDieselQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if ((txtDieselQty.Text.Trim().Contains(".")))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsDigit(e.KeyChar) & !char.IsControl(e.KeyChar) & e.KeyChar != '.')
            {
                // Letters, spaces and symbols end here and are discarded. With text "12.5", typing
                // 'a' is dropped while Backspace passes as a control character.
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same decimal filter for the diesel amount, except that '.' is also refused while the
        /// trimmed box is empty. Typing '.' into "" is rejected, into "45" gives "45.", and a
        /// second '.' into "45.5" is rejected again.
        /// </summary>
        private void txtDieselAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if ((txtDieselAmt.Text.Trim().Contains(".")) || (txtDieselAmt.Text.Trim().ToString().Length == 0))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsDigit(e.KeyChar) & !char.IsControl(e.KeyChar) & e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Decimal filter for driver cash, with the same rules as the diesel amount. Digits and
        /// control keys pass, and '.' is accepted once and only after some text.
        /// </summary>
        private void txtDriverCash_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if ((txtDriverCash.Text.Trim().Contains(".")) || (txtDriverCash.Text.Trim().ToString().Length == 0))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsDigit(e.KeyChar) & !char.IsControl(e.KeyChar) & e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Any keystroke in the bilty search box hides the toolTipTitle tooltip attached to it.
        /// </summary>
        private void txtSEARCHBUILTYNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtSEARCHBUILTYNO);
        }
        /// <summary>
        /// Down from the bilty search box moves focus into the result grid and steps both the
        /// selection and the current cell one row down. At the last row nothing moves. A bilty is
        /// picked with Enter in the grid itself, not in this box.
        /// </summary>
        private void txtSEARCHBUILTYNO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvSearchBuiltyNo;// to make grid navigation
                //to move grid selection
                if (dgvSearchBuiltyNo.RowCount > 0 && dgvSearchBuiltyNo.SelectedRows.Count > 0)
                {
                    int rowCount;
                    rowCount = dgvSearchBuiltyNo.Rows.Count;

                    int rowIndex;
                    rowIndex = dgvSearchBuiltyNo.SelectedCells[0].OwningRow.Index;

                    // get the last row index and number of rows						
                    if (rowIndex == rowCount - 1)
                    {
                        return;
                    }
                    dgvSearchBuiltyNo.ClearSelection();
                    dgvSearchBuiltyNo.Rows[rowIndex + 1].Selected = true;
                    dgvSearchBuiltyNo.CurrentCell = dgvSearchBuiltyNo.Rows[rowIndex + 1].Cells[0];
                }
            }
        }
        /// <summary>
        /// Key release here only unbinds and hides the result grid once the box is blank. The
        /// search itself runs when the box loses focus, in txtSEARCHBUILTYNO_Leave.
        /// </summary>
        private void txtSEARCHBUILTYNO_KeyUp(object sender, KeyEventArgs e)
        {
            if (string.IsNullOrEmpty(txtSEARCHBUILTYNO.Text.Trim()) && dgvSearchBuiltyNo.Visible == true)
            {
                dgvSearchBuiltyNo.DataSource = null;
                dgvSearchBuiltyNo.Visible = false;
            }
        }
        private DataTable PopulateBiltyDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtSEARCHBUILTYNO.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "BILTYONLY");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSEARCHBUILTYNO.Text.Trim());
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
        /// <summary>
        /// Reader form of the same BILTYONLY search. The returned reader is still open and owns the
        /// connection, so the caller must read it and close it. The same reader is also kept in the
        /// readerBilty field.
        /// </summary>
        private SqlDataReader PopulateBiltyReaderDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtSEARCHBUILTYNO.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "BILTYONLY");
                    cmd.Parameters.AddWithValue("@SearchTerm", txtSEARCHBUILTYNO.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    con.Open();
                    // CommandBehavior.CloseConnection ties the connection's lifetime to the
                    // reader, so the caller closes the connection by closing the returned reader.
                    readerBilty = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    return readerBilty;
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
                // The connection is closed here only when no open reader is being handed back;
                // an open reader closes it itself when the caller closes the reader.
                if (readerBilty == null || readerBilty.IsClosed)
                {
                    con.Close();
                }
            }
        }
        /// <summary>
        /// Runs the BILTYONLY search and builds the bilty grid by hand from a SqlDataReader instead
        /// of binding a DataSource. Exceptions raised while querying or reading rows are shown in
        /// message boxes, and the grid keeps whatever rows were added before the failure.
        /// </summary>
        private void BindDataWithSqlDataReader(string searchTerm)
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "BILTYONLY");
                // Session and organization narrow the search to the current session and firm,
                // alongside the typed text.
                cmd.Parameters.AddWithValue("@SearchTerm", txtSEARCHBUILTYNO.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", organization);
                con.Open();
                using (readerBilty = cmd.ExecuteReader())
                {
                    // The grid is emptied and its four columns are defined before the loop. Each
                    // added row supplies exactly four cells in this column order.
                    dgvSearchBuiltyNo.Rows.Clear();
                    dgvSearchBuiltyNo.Columns.Clear();
                    dgvSearchBuiltyNo.Columns.Add("TH_No", "Bilty No.");
                    dgvSearchBuiltyNo.Columns.Add("TH_TransporterId", "Transporter Id");
                    dgvSearchBuiltyNo.Columns.Add("TH_TransporterName", "Transporter Name");
                    dgvSearchBuiltyNo.Columns.Add("TH_Date", "Bilty Date");

                    while (readerBilty.Read())
                    {
                        DataGridViewRow row = new DataGridViewRow();

                        row.Cells.Add(new DataGridViewTextBoxCell { Value = readerBilty[0] });
                        row.Cells.Add(new DataGridViewTextBoxCell { Value = readerBilty[1] });
                        row.Cells.Add(new DataGridViewTextBoxCell { Value = readerBilty[2] });
                        // The date is stored as formatted text with a zero-padded two-digit day
                        // and month and a four-digit year, so the grid sorts and shows it as a
                        // string, not a date. A DBNull value makes Convert.ToDateTime throw, and
                        // the catch reports it.
                        row.Cells.Add(new DataGridViewTextBoxCell { Value = Convert.ToDateTime(readerBilty[3]).ToString("dd/MM/yyyy") });

                        dgvSearchBuiltyNo.Rows.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                MessageBox.Show("Error: " + ex.Message);
            }
            finally
            {
                // The using block has already disposed the reader when it completed normally.
                // Closing it again here is allowed, and the connection opened above is closed
                // after it.
                readerBilty.Close();
                con.Close();
            }
        }
        /// <summary>
        /// Filters the cached dtBILTY table in memory rather than querying the server, so
        /// PopulateBiltyAllDataGridView must have filled dtBILTY first. The matches are also kept
        /// in dtBILTYFILTER.
        /// </summary>
        private DataTable PopulateBiltyFilterDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtSEARCHBUILTYNO.Text.Trim()))
                {
                    // The filter text is wrapped in quotes inside a DataTable.Select expression,
                    // so single quotes are doubled to keep the expression well formed; typing
                    // O'Neil becomes LIKE '%O''Neil%'. CopyToDataTable throws on an empty set,
                    // so null is returned when no rows match.
                    DataRow[] rowsBILTY = dtBILTY.Select("BiltyNo LIKE '%" + txtSEARCHBUILTYNO.Text.Trim().Replace("'", "''") + "%'");
                    dtBILTYFILTER = rowsBILTY.Length > 0 ? rowsBILTY.CopyToDataTable() : null;
                    return dtBILTYFILTER;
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
        public DataTable GetItemsRecord()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtSEARCHBUILTYNO.Text.Trim()))
                {
                    // string.Contains is ordinal and case-sensitive, so "ab" does not match
                    // "AB12". DataTable.Select with LIKE instead follows the table's CaseSensitive
                    // setting.
                    var FilterNoRecord = from r in dtBILTY.AsEnumerable()
                                         where r.Field<string>("BiltyNo").Contains(txtSEARCHBUILTYNO.Text.Trim())
                                         select r;
                    // Any() is tested first because CopyToDataTable throws on an empty sequence.
                    // The deferred query is therefore enumerated twice, once for Any and once for
                    // the copy.
                    dtBILTYFILTER = FilterNoRecord.Any() ? FilterNoRecord.CopyToDataTable() : null;
                    return dtBILTYFILTER;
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
        private void PopulateBiltyAllDataGridView()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "BILTYALL");
                da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSEARCHBUILTYNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                // dtBILTY is replaced before Fill runs. If Fill throws, dtBILTY holds this new
                // table rather than the earlier cached one.
                dtBILTY = new DataTable();
                da.Fill(dtBILTY);
            }
            catch (SqlException sq)
            {
                MessageBox.Show(sq.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Leaving the search box with text runs the BILTYFULL search. On any match, the first row
        /// is selected and focused so the grid's Up, Down and Enter keys take over. With no match,
        /// the grid is hidden and the box is emptied and refocused for another try. Leaving the box
        /// blank only hides the grid.
        /// </summary>
        private void txtSEARCHBUILTYNO_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSEARCHBUILTYNO.Text.Trim()))
            {
                dgvSearchBuiltyNo.Visible = true;
                FullBindDataWithSqlDataReader(txtSEARCHBUILTYNO.Text.Trim().ToString());

                if (dgvSearchBuiltyNo.Rows.Count > 0)
                {
                    dgvSearchBuiltyNo.Rows[0].Selected = true; //specified row will be selected
                    dgvSearchBuiltyNo.CurrentCell = dgvSearchBuiltyNo.Rows[0].Cells[0]; //sets first cell selected in the specified row
                    dgvSearchBuiltyNo.Focus();
                }
                else
                {
                    dgvSearchBuiltyNo.DataSource = null;
                    dgvSearchBuiltyNo.Visible = false;
                    txtSEARCHBUILTYNO.Text = "";
                    txtSEARCHBUILTYNO.Focus();
                }
            }
            else
            {
                dgvSearchBuiltyNo.DataSource = null;
                dgvSearchBuiltyNo.Visible = false;
            }
        }
        private void FullBindDataWithSqlDataReader(string searchTerm)
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "BILTYFULL");
                cmd.Parameters.AddWithValue("@SearchTerm", txtSEARCHBUILTYNO.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", organization);
                con.Open();
                using (readerBilty = cmd.ExecuteReader())
                {
                    dgvSearchBuiltyNo.Rows.Clear();
                    dgvSearchBuiltyNo.Columns.Clear();
                    dgvSearchBuiltyNo.Columns.Add("TH_No", "Bilty No.");
                    dgvSearchBuiltyNo.Columns.Add("TH_TransporterId", "Transporter Id");
                    dgvSearchBuiltyNo.Columns.Add("TH_TransporterName", "Transporter Name");
                    dgvSearchBuiltyNo.Columns.Add("TH_Date", "Bilty Date");

                    while (readerBilty.Read())
                    {
                        DataGridViewRow row = new DataGridViewRow();

                        row.Cells.Add(new DataGridViewTextBoxCell { Value = readerBilty[0] });
                        row.Cells.Add(new DataGridViewTextBoxCell { Value = readerBilty[1] });
                        row.Cells.Add(new DataGridViewTextBoxCell { Value = readerBilty[2] });
                        row.Cells.Add(new DataGridViewTextBoxCell { Value = Convert.ToDateTime(readerBilty[3]).ToString("dd/MM/yyyy") });

                        dgvSearchBuiltyNo.Rows.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
            finally
            {
                readerBilty.Close();
                con.Close();
            }
        }
        /// <summary>
        /// Drops the selection the grid makes after a data binding. The Leave handler selects row 0
        /// itself after filling.
        /// </summary>
        private void dgvSearchBuiltyNo_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSearchBuiltyNo.ClearSelection();
        }
        /// <summary>
        /// Keyboard handler for the bilty results. Up, Down and Escape behave as in the other
        /// lists. Enter copies the current row into the form: column 1 to transporter id, column 2
        /// to transporter name and column 0 to bilty number. It then hides the grid, loads the
        /// bilty, empties the search box and moves to the bilty date.
        /// </summary>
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
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvSearchBuiltyNo.Rows.Count > 0)
                {
                    txtTRANSPORTID.Text = dgvSearchBuiltyNo.Rows[dgvSearchBuiltyNo.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    txtTRANSPORTNAME.Text = dgvSearchBuiltyNo.Rows[dgvSearchBuiltyNo.CurrentCell.RowIndex].Cells[2].FormattedValue.ToString();
                    txtBILTYNO.Text = dgvSearchBuiltyNo.Rows[dgvSearchBuiltyNo.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();

                    dgvSearchBuiltyNo.Visible = false;
                    // LOADBILTYDETAIL is called after all three boxes are filled from the chosen
                    // row and before the search box is cleared.
                    LOADBILTYDETAIL();

                    txtSEARCHBUILTYNO.Text = "";
                    dateBilty.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtSEARCHBUILTYNO.Select(0, txtSEARCHBUILTYNO.Text.Trim().Length);
                txtSEARCHBUILTYNO.Focus();
            }
        }
        /// <summary>
        /// Moves the bilty result selection up one row. It does nothing on an empty grid, with no
        /// selection, or at row 0, and discards any exception.
        /// </summary>
        private void moveBuiltyLedgerUp()
        {
            try
            {
                if (dgvSearchBuiltyNo.RowCount > 0 && dgvSearchBuiltyNo.SelectedRows.Count > 0)
                {
                    int rowCount;
                    rowCount = dgvSearchBuiltyNo.Rows.Count;

                    int rowIndex;
                    rowIndex = dgvSearchBuiltyNo.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == 0)
                    {
                        return;
                    }

                    dgvSearchBuiltyNo.ClearSelection();
                    dgvSearchBuiltyNo.Rows[rowIndex - 1].Selected = true;
                }
            }
            catch (Exception rowUp)
            {
                rowUp.ToString();
            }
        }
        /// <summary>
        /// Moves the bilty result selection down one row and stops at the last row. Any exception
        /// is caught and discarded.
        /// </summary>
        private void moveBuiltyLedgerDown()
        {
            try
            {
                if (dgvSearchBuiltyNo.RowCount > 0 && dgvSearchBuiltyNo.SelectedRows.Count > 0)
                {
                    int rowCount;
                    rowCount = dgvSearchBuiltyNo.Rows.Count;

                    int rowIndex;
                    rowIndex = dgvSearchBuiltyNo.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowCount - 1)
                    {
                        return;
                    }

                    dgvSearchBuiltyNo.ClearSelection();
                    dgvSearchBuiltyNo.Rows[rowIndex + 1].Selected = true;
                }
            }
            catch (Exception rowDown)
            {
                rowDown.ToString();
            }
        }
        /// <summary>
        /// Any keystroke in the material box hides the toolTipTitle tooltip attached to it.
        /// </summary>
        private void txtMATERIAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtMATERIAL);
        }
        /// <summary>
        /// Down moves into the material list and advances both the selection and the current cell,
        /// as in the driver box. Enter while the list is visible always accepts row 0 and copies
        /// only its first column, then hides the list and moves to the driver box.
        /// </summary>
        private void txtMATERIAL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvMaterialList;// to make grid navigation
                //to move grid selection
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int rowCount;
                    rowCount = dgvMaterialList.Rows.Count;

                    int rowIndex;
                    rowIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    // get the last row index and number of rows						
                    if (rowIndex == rowCount - 1)
                    {
                        return;
                    }
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[rowIndex + 1].Selected = true;
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[rowIndex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Enter && dgvMaterialList.Visible == true && dgvMaterialList.Rows.Count > 0)
            {
                txtMATERIAL.Text = dgvMaterialList.Rows[0].Cells[0].FormattedValue.ToString();
                dgvMaterialList.Focus();
                dgvMaterialList.Visible = false;
                txtDRIVERID.Focus();
            }
        }
        /// <summary>
        /// Hides the material list only when the key data equals this exact combined Keys value.
        /// Any other key leaves it as it is.
        /// </summary>
        private void txtMATERIAL_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == ((Keys.LButton | Keys.Back) | Keys.Shift))
            {
                dgvMaterialList.Visible = false;
            }
        }
        /// <summary>
        /// Re-runs the material query on each key release while the box has non-blank text, then
        /// selects row 0 and makes it current. Blank text unbinds and hides the list.
        /// </summary>
        private void txtMATERIAL_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
            {
                dgvMaterialList.Visible = true;
                dgvMaterialList.DataSource = PopulateMaterialDataGridView();

                if (dgvMaterialList.Rows.Count > 0)
                {
                    dgvMaterialList.Rows[0].Selected = true; //specified row will be selected								
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[0].Cells[0]; //sets first cell selected in the specified row 													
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
        /// <summary>
        /// Leaving the material box has no effect, so any typed text stays even if it was not
        /// picked from the list.
        /// </summary>
        private void txtMATERIAL_Leave(object sender, EventArgs e)
        {
        }
        private void dgvMaterialList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvMaterialList.ClearSelection();
        }
        /// <summary>
        /// Same key scheme as the other lists. Enter copies only column 0 of the current row into
        /// the material box and then moves to the driver box.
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
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvMaterialList.Rows.Count > 0)
                {
                    txtMATERIAL.Text = dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvMaterialList.Visible = false;
                    txtDRIVERID.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtMATERIAL.Select(0, txtMATERIAL.Text.Trim().Length);
                txtMATERIAL.Focus();
            }
        }
        /// <summary>
        /// Moves the material selection up one row. It does nothing on an empty list, with no
        /// selection, or at row 0, and discards any exception.
        /// </summary>
        private void moveMaterialLedgerUp()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int rowCount;
                    rowCount = dgvMaterialList.Rows.Count;

                    int rowIndex;
                    rowIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == 0)
                    {
                        return;
                    }

                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[rowIndex - 1].Selected = true;
                }
            }
            catch (Exception rowUp)
            {
                rowUp.ToString();
            }
        }
        /// <summary>
        /// Moves the material selection down one row and stops at the last row. Any exception is
        /// caught and discarded.
        /// </summary>
        private void moveMaterialLedgerDown()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int rowCount;
                    rowCount = dgvMaterialList.Rows.Count;

                    int rowIndex;
                    rowIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    if (rowIndex == rowCount - 1)
                    {
                        return;
                    }

                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[rowIndex + 1].Selected = true;
                }
            }
            catch (Exception rowDown)
            {
                rowDown.ToString();
            }
        }
        /// <summary>
        /// CheckedChanged also fires when the button is unchecked, so the Checked test makes
        /// GETRESET run only when New becomes the chosen option.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                GETRESET();
            }
        }
        /// <summary>
        /// Runs GETMRESET only when Modify becomes checked, not when it is cleared by choosing
        /// another option.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                GETMRESET();
            }
        }
        /// <summary>
        /// Decimal filter for txtADBLUE, with the same rules as the amount boxes. Digits and
        /// control keys pass, and '.' is accepted only once and only when the box is not empty.
        /// </summary>
        private void txtADBLUE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if ((txtADBLUE.Text.Trim().Contains(".")) || (txtADBLUE.Text.Trim().ToString().Length == 0))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsDigit(e.KeyChar) & !char.IsControl(e.KeyChar) & e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Decimal filter for trip expenses. Typing '.' into "" or into "120.5" is rejected, while
        /// '.' after "120" gives "120.".
        /// </summary>
        private void txtTRIPEXPENSES_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if ((txtTRIPEXPENSES.Text.Trim().Contains(".")) || (txtTRIPEXPENSES.Text.Trim().ToString().Length == 0))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsDigit(e.KeyChar) & !char.IsControl(e.KeyChar) & e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }


        #endregion
    }
}
