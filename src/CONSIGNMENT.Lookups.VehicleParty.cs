/*
 * Drives the keyboard lookups on the consignment form and loads saved consignments. Typing in the
 * vehicle number, consignor ID or consignee ID box re-queries SP_LEDGERKEYUP into a pop-up grid.
 * Arrow keys move the highlight, and Enter copies the chosen row into the text boxes and sends
 * focus to the next field. Choosing a bilty number from its search grid loads the consignment
 * header from the output parameters of CONSIGNMENTSEARCH, and then its line items from
 * PCSNP_TRIPHISTORY. All database work shares the form's con connection and its cmd, da and dt
 * fields, so each call replaces the previous command and table, and each path closes con
 * afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Management;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class CONSIGNMENT : Form
    {
        /// <summary>
        /// Leaving the bilty search box has no effect, so the search grid keeps its contents and
        /// visibility.
        /// </summary>
        private void txtSEARCHBUILTYNO_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clearing the selection after every bind means no row looks chosen until a key handler
        /// selects one. The up/down helpers act only when a row is selected, so they do nothing on
        /// a freshly bound list until then.
        /// </summary>
        private void dgvSearchBuiltyNo_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSearchBuiltyNo.ClearSelection();
        }

        /// <summary>
        /// Handles keys while the bilty search grid has focus. Up and Down move the highlight one
        /// row, Enter loads the consignment for the row holding the current cell, and Escape hands
        /// focus back to the search box.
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
                    // Column 0 of the current-cell row is the bilty number. LOADCONSIGNMENTDETAIL
                    // reads txtBILTYNO, so this assignment must come before that call.
                    txtBILTYNO.Text = dgvSearchBuiltyNo.Rows[dgvSearchBuiltyNo.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvSearchBuiltyNo.Visible = false;

                    // Reloads the header fields and line items from the database, replacing
                    // whatever was on screen for those fields.
                    LOADCONSIGNMENTDETAIL();

                    // The search text is cleared only after the load has used txtBILTYNO, and
                    // focus then moves to the bilty date picker.
                    txtSEARCHBUILTYNO.Text = "";
                    dateBilty.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape selects the search text from its start for the length of the trimmed text
                // and returns focus to the box. The grid stays visible.
                txtSEARCHBUILTYNO.Select(0, txtSEARCHBUILTYNO.Text.Trim().Length);
                txtSEARCHBUILTYNO.Focus();
            }
        }

        /// <summary>
        /// Moves the highlight one row up in the bilty search grid. It acts only when the grid has
        /// rows and at least one selected row, and it takes the index from the row of the first
        /// selected cell. Only the Selected flag moves, not CurrentCell, which is what the Enter
        /// branch reads. Any exception is caught and discarded, so navigation never shows an error.
        /// </summary>
        private void moveBuiltyLedgerUp()
        {
            try
            {
                if (dgvSearchBuiltyNo.RowCount > 0)
                {
                    if (dgvSearchBuiltyNo.SelectedRows.Count > 0)
                    {
                        int TOTAL_ROWS = dgvSearchBuiltyNo.Rows.Count;
                        int SELECTED_ROW_INDEX = dgvSearchBuiltyNo.SelectedCells[0].OwningRow.Index;
                        // On row 0 there is nothing above, so the method returns before it could
                        // index row -1.
                        if (SELECTED_ROW_INDEX == 0)
                            return;
                        // Clearing first leaves exactly one selected row, so SelectedCells[0] on
                        // the next call belongs to the newly chosen row.
                        dgvSearchBuiltyNo.ClearSelection();
                        dgvSearchBuiltyNo.Rows[SELECTED_ROW_INDEX - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Down-going counterpart of moveBuiltyLedgerUp. With 5 rows and row 2 selected, row 3
        /// becomes selected. With row 4 selected, 4 equals 5 - 1, so the method returns and the
        /// selection stays on the last row.
        /// </summary>
        private void moveBuiltyLedgerDown()
        {
            try
            {
                if (dgvSearchBuiltyNo.RowCount > 0)
                {
                    if (dgvSearchBuiltyNo.SelectedRows.Count > 0)
                    {
                        int TOTAL_ROWS = dgvSearchBuiltyNo.Rows.Count;
                        int SELECTED_ROW_INDEX = dgvSearchBuiltyNo.SelectedCells[0].OwningRow.Index;
                        if (SELECTED_ROW_INDEX == (TOTAL_ROWS - 1))
                            return;
                        dgvSearchBuiltyNo.ClearSelection();
                        dgvSearchBuiltyNo.Rows[SELECTED_ROW_INDEX + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Loads the consignment whose number is in txtBILTYNO. The header comes back through
        /// output parameters of CONSIGNMENTSEARCH, keyed by that number, type Consignment, the
        /// session, the sub-firm text from cmbFIRM and the organization. The line items come from a
        /// query on PCSNP_TRIPHISTORY with the same five keys. SQL and other errors are shown in a
        /// message box, and con is closed on every path.
        /// </summary>
        private void LOADCONSIGNMENTDETAIL()
        {
            try
            {
                // Party, location, material, quantity, invoice number and remark are reset before
                // the lookup, so a bilty that is not found shows them blank rather than the
                // previous consignment's values. Vehicle number, vehicle type, drop location and
                // both dates are not reset here, so in that case they keep their earlier contents.
                txtFROMPARTYID.Text = "";
                txtFROMPARTYNAME.Text = "";
                txtFROMLOCATION.Text = "";
                txtTOPARTYID.Text = "";
                txtTOPARTYNAME.Text = "";
                txtTOLOCATION.Text = "";
                txtMATERIAL.Text = "";
                // Quantity resets to the text "0" rather than to an empty box.
                txtQUANTITY.Text = "0";
                txtPOG.Text = "";
                txtINVOICENO.Text = "";
                txtREMARK.Text = "";
                // These are form fields rather than controls. Their flags go back to N and their
                // numbers to empty, so the state stored outside the controls is reset as well.
                thctb = "N";
                thctbno = "";
                thcti = "N";
                thctino = "";
                // Unbinding here means the item grid stays empty if the header lookup fails or
                // finds nothing.
                dgvCONSIGNMENT.DataSource = null;

                // cmd is a shared form field. Assigning it here replaces any command built
                // earlier.
                cmd = new SqlCommand("CONSIGNMENTSEARCH", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_Type", "Consignment");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // Output parameters are declared with explicit types and sizes because the
                // returned values are read back into buffers of those sizes. For example, a party
                // name is capped at 180 characters and a remark at 80.
                cmd.Parameters.Add("@TH_Prefix", SqlDbType.VarChar, 15);
                cmd.Parameters.Add("@TH_Date", SqlDbType.Date);
                cmd.Parameters.Add("@TH_VehicleNo", SqlDbType.VarChar, 18);
                cmd.Parameters.Add("@TH_VehicleType", SqlDbType.VarChar, 18);
                cmd.Parameters.Add("@TH_FPartyId", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@TH_FPartyName", SqlDbType.VarChar, 180);
                cmd.Parameters.Add("@TH_FLocation", SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@TH_TPartyId", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@TH_TPartyName", SqlDbType.VarChar, 180);
                cmd.Parameters.Add("@TH_TLocation", SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@TH_DropLocation", SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@TH_TDAYTRIP", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_InvoiceNo", SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@TH_InvoiceDate", SqlDbType.Date);
                cmd.Parameters.Add("@TH_TripType", SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@TH_Remark", SqlDbType.VarChar, 80);
                // @TEXTRETURN carries a status text from the procedure. The check after the call
                // reads an empty or NULL value as success.
                cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                cmd.Parameters["@TH_Prefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_Date"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_VehicleNo"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_VehicleType"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_FPartyId"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_FPartyName"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_FLocation"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TPartyId"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TPartyName"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TLocation"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_DropLocation"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TDAYTRIP"].Direction = ParameterDirection.Output;
                // Precision 15 and scale 2 let the day-trip value come back as a decimal with two
                // places, such as 1234.50.
                cmd.Parameters["@TH_TDAYTRIP"].Precision = 15;
                cmd.Parameters["@TH_TDAYTRIP"].Scale = 2;
                cmd.Parameters["@TH_InvoiceNo"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_InvoiceDate"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TripType"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_Remark"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                // The connection is open only around the procedure call. The finally block closes
                // it again in case ExecuteNonQuery throws before the explicit Close.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // A NULL output arrives as DBNull, whose ToString is an empty string, so both NULL
                // and empty text count as found. Any other text skips the whole load and leaves
                // the fields as they were cleared above.
                if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                {
                    // The prefix goes into the form field seriesprefix rather than into a visible
                    // control.
                    seriesprefix = cmd.Parameters["@TH_Prefix"].Value.ToString();
                    // Dates come back as DateTime and are parsed back from their text in the
                    // current culture's format.
                    dateBilty.Value = Convert.ToDateTime(cmd.Parameters["@TH_Date"].Value.ToString());
                    // Vehicle number and type are copied as text; the combo box takes the type
                    // string whether or not it is one of its items.
                    txtVEHICLENO.Text = cmd.Parameters["@TH_VehicleNo"].Value.ToString();
                    cmbVEHICLETYPE.Text = cmd.Parameters["@TH_VehicleType"].Value.ToString();
                    txtFROMPARTYID.Text = cmd.Parameters["@TH_FPartyId"].Value.ToString();
                    txtFROMPARTYNAME.Text = cmd.Parameters["@TH_FPartyName"].Value.ToString();
                    txtFROMLOCATION.Text = cmd.Parameters["@TH_FLocation"].Value.ToString();
                    txtTOPARTYID.Text = cmd.Parameters["@TH_TPartyId"].Value.ToString();
                    txtTOPARTYNAME.Text = cmd.Parameters["@TH_TPartyName"].Value.ToString();
                    txtTOLOCATION.Text = cmd.Parameters["@TH_TLocation"].Value.ToString();
                    txtDROPLOCATION.Text = cmd.Parameters["@TH_DropLocation"].Value.ToString();
                    txtINVOICENO.Text = cmd.Parameters["@TH_InvoiceNo"].Value.ToString();
                    // This line needs the procedure to return a non-NULL invoice date. A NULL
                    // turns into empty text, Convert.ToDateTime throws FormatException on it, and
                    // the general catch then shows the error after the earlier fields have already
                    // been filled.
                    dateINVOICE.Value = Convert.ToDateTime(cmd.Parameters["@TH_InvoiceDate"].Value.ToString());
                    txtREMARK.Text = cmd.Parameters["@TH_Remark"].Value.ToString();

                    // Line items come from a parameterized query whose five filters repeat the
                    // procedure's inputs, so the header and the items describe the same bilty.
                    string Query = "select TH_ID,TH_PARTICULAR,TH_QUANTITY,TH_POG,TH_CTB,TH_CTBNO,TH_CTI,TH_CTINO from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session =@Session and SubFirm=@SubFirm and Firm=@Firm";
                    // con is closed at this point, and the adapter's Fill opens it for the query
                    // and closes it again afterwards.
                    da = new SqlDataAdapter(Query, con);
                    da.SelectCommand.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Consignment");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    // A new table is built for each load. dtCONSIGNMENT is a form field, so the
                    // grid keeps referring to it after this method returns.
                    dtCONSIGNMENT = new DataTable();
                    da.Fill(dtCONSIGNMENT);
                    // When no item rows match, the grid stays unbound from the reset above.
                    if (dtCONSIGNMENT.Rows.Count > 0)
                    {
                        // With auto-generation off, columns are mapped by index. This requires
                        // dgvCONSIGNMENT to already have at least eight columns. The index order
                        // fixes which column shows which field, and the Name values let cells be
                        // looked up by field name.
                        dgvCONSIGNMENT.AutoGenerateColumns = false;
                        dgvCONSIGNMENT.Columns[0].Name = "TH_ID";
                        dgvCONSIGNMENT.Columns[0].DataPropertyName = "TH_ID";
                        dgvCONSIGNMENT.Columns[1].Name = "TH_PARTICULAR";
                        dgvCONSIGNMENT.Columns[1].DataPropertyName = "TH_PARTICULAR";
                        dgvCONSIGNMENT.Columns[2].Name = "TH_QUANTITY";
                        dgvCONSIGNMENT.Columns[2].DataPropertyName = "TH_QUANTITY";
                        dgvCONSIGNMENT.Columns[3].Name = "TH_POG";
                        dgvCONSIGNMENT.Columns[3].DataPropertyName = "TH_POG";
                        dgvCONSIGNMENT.Columns[4].Name = "TH_CTB";
                        dgvCONSIGNMENT.Columns[4].DataPropertyName = "TH_CTB";
                        dgvCONSIGNMENT.Columns[5].Name = "TH_CTBNO";
                        dgvCONSIGNMENT.Columns[5].DataPropertyName = "TH_CTBNO";
                        dgvCONSIGNMENT.Columns[6].Name = "TH_CTI";
                        dgvCONSIGNMENT.Columns[6].DataPropertyName = "TH_CTI";
                        dgvCONSIGNMENT.Columns[7].Name = "TH_CTINO";
                        dgvCONSIGNMENT.Columns[7].DataPropertyName = "TH_CTINO";
                        // Binding happens last, after every column has its DataPropertyName, so
                        // each value lands in its mapped column.
                        dgvCONSIGNMENT.DataSource = dtCONSIGNMENT;
                    }
                }
            }
            catch (SqlException ex)
            {
                // Both catches show the full exception text, including the stack trace, in a
                // message box.
                MessageBox.Show(ex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Closing in finally covers a throw between Open and Close. Close on an already
                // closed connection does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// Any keypress in the vehicle box hides toolTipTitle for that box.
        /// </summary>
        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtVEHICLENO);
        }

        /// <summary>
        /// Handles key presses in the vehicle number box, using dgvVehOwnerList as its pick list.
        /// Column 0 of the list is the vehicle number and column 1 the vehicle type.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus into the list and advances the selection one row. It also sets
            // CurrentCell, because the list's own Enter handler reads the row from CurrentCell.
            // For example, if row 0 is selected after a lookup, Down makes row 1 selected and
            // current.
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvVehOwnerList;
                if (dgvVehOwnerList.RowCount > 0)
                {
                    if (dgvVehOwnerList.SelectedRows.Count > 0)
                    {
                        int TOTAL_ROWS = dgvVehOwnerList.Rows.Count;
                        int SELECTED_ROW_INDEX = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                        if (SELECTED_ROW_INDEX == (TOTAL_ROWS - 1))
                            return;
                        dgvVehOwnerList.ClearSelection();
                        dgvVehOwnerList.Rows[SELECTED_ROW_INDEX + 1].Selected = true;
                        dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[SELECTED_ROW_INDEX + 1].Cells[0];
                    }
                }
            }

            // Enter in the text box acts only while the list is visible, and it always takes row
            // 0, whatever row is highlighted.
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvVehOwnerList.Visible == true)
                {
                    if (dgvVehOwnerList.Rows.Count > 0)
                    {
                        txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                        cmbVEHICLETYPE.Text = dgvVehOwnerList.Rows[0].Cells[1].FormattedValue.ToString();
                        // Focus passes through the list before it is hidden and ends on the
                        // invoice number box.
                        dgvVehOwnerList.Focus();
                        dgvVehOwnerList.Visible = false;
                        txtINVOICENO.Focus();
                    }
                }
            }

        }

        /// <summary>
        /// Shift+Tab is caught in PreviewKeyDown because Tab keys are handled as dialog keys and do
        /// not reach KeyDown. Backing out of the box this way hides the list.
        /// </summary>
        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvVehOwnerList.Visible = false;
            }
        }

        /// <summary>
        /// Each key release re-runs the lookup while the box has non-space text. An empty or
        /// all-space box unbinds and hides the list instead. After rebinding, row 0 is selected and
        /// made current, giving the Down and Enter handlers a starting row.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                dgvVehOwnerList.Visible = true;
                // A null result from the lookup, on empty text or a SqlException, simply unbinds
                // the grid.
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
                    // The adapter wraps the shared cmd. Its Fill opens con when it is closed and
                    // closes it again, and the finally block closes con in every case.
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "VEHICLE");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtVEHICLENO.Text.Trim());
                    dt = new DataTable();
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
        /// When focus leaves an empty or all-space vehicle box, the vehicle type is cleared too. A
        /// non-empty number keeps whatever type is already shown.
        /// </summary>
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                cmbVEHICLETYPE.Text = "";
            }
        }

        /// <summary>
        /// Same as the bilty grid: no row is selected after binding until KeyUp or a key handler
        /// picks one.
        /// </summary>
        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }

        /// <summary>
        /// Same key pattern as the bilty search grid. Enter copies the number from column 0 and the
        /// type from column 1 of the current-cell row, hides the list and moves on to the invoice
        /// number box.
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
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    cmbVEHICLETYPE.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvVehOwnerList.Visible = false;
                    txtINVOICENO.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape selects the typed vehicle text and returns focus to the box, leaving the
                // list visible.
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }

        /// <summary>
        /// Same one-row step as moveBuiltyLedgerUp, applied to the vehicle list. It stops at row 0
        /// and discards any exception.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0)
                {
                    if (dgvVehOwnerList.SelectedRows.Count > 0)
                    {
                        int TOTAL_ROWS = dgvVehOwnerList.Rows.Count;
                        int SELECTED_ROW_INDEX = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                        if (SELECTED_ROW_INDEX == 0)
                            return;
                        dgvVehOwnerList.ClearSelection();
                        dgvVehOwnerList.Rows[SELECTED_ROW_INDEX - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Same one-row step as moveBuiltyLedgerDown, applied to the vehicle list. With 3 rows and
        /// row 2 selected, it returns without a change.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0)
                {
                    if (dgvVehOwnerList.SelectedRows.Count > 0)
                    {
                        int TOTAL_ROWS = dgvVehOwnerList.Rows.Count;
                        int SELECTED_ROW_INDEX = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                        if (SELECTED_ROW_INDEX == (TOTAL_ROWS - 1))
                            return;
                        dgvVehOwnerList.ClearSelection();
                        dgvVehOwnerList.Rows[SELECTED_ROW_INDEX + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Any keypress in the consignor ID box hides toolTipTitle for that box.
        /// </summary>
        private void txtFROMPARTYID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtFROMPARTYID);
        }

        /// <summary>
        /// Down and Enter for the consignor ID box, using dgvSourceList as its pick list. Column 0
        /// is the party ID and column 1 the party name, and focus ends on the from-location box.
        /// </summary>
        private void txtFROMPARTYID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvSourceList;
                if (dgvSourceList.RowCount > 0)
                {
                    if (dgvSourceList.SelectedRows.Count > 0)
                    {
                        int TOTAL_ROWS = dgvSourceList.Rows.Count;
                        int SELECTED_ROW_INDEX = dgvSourceList.SelectedCells[0].OwningRow.Index;
                        if (SELECTED_ROW_INDEX == (TOTAL_ROWS - 1))
                            return;
                        dgvSourceList.ClearSelection();
                        dgvSourceList.Rows[SELECTED_ROW_INDEX + 1].Selected = true;
                        dgvSourceList.CurrentCell = dgvSourceList.Rows[SELECTED_ROW_INDEX + 1].Cells[0];
                    }
                }
            }

            if (e.KeyCode == Keys.Enter)
            {
                if (dgvSourceList.Visible == true)
                {
                    if (dgvSourceList.Rows.Count > 0)
                    {
                        // As with the vehicle box, Enter in the text box copies row 0 of the
                        // visible list, not the highlighted row.
                        txtFROMPARTYID.Text = dgvSourceList.Rows[0].Cells[0].FormattedValue.ToString();
                        txtFROMPARTYNAME.Text = dgvSourceList.Rows[0].Cells[1].FormattedValue.ToString();
                        dgvSourceList.Focus();
                        dgvSourceList.Visible = false;
                        txtFROMLOCATION.Focus();
                    }
                }
            }

        }

        /// <summary>
        /// Shift+Tab out of the consignor ID box hides its pick list.
        /// </summary>
        private void txtFROMPARTYID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvSourceList.Visible = false;
            }
        }

        /// <summary>
        /// Re-queries on every key release while the ID box has text, then selects and makes
        /// current row 0. Empty text unbinds and hides the list.
        /// </summary>
        private void txtFROMPARTYID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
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
                if (!string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtFROMPARTYID.Text.Trim());
                    dt = new DataTable();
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
        /// An empty consignor ID clears the party name on leave. A typed ID that matches no row
        /// keeps the name already shown.
        /// </summary>
        private void txtFROMPARTYID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
            {
                txtFROMPARTYNAME.Text = "";
            }
        }

        /// <summary>
        /// Leaves the consignor list with no selection after each bind.
        /// </summary>
        private void dgvSourceList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSourceList.ClearSelection();
        }

        /// <summary>
        /// Up and Down move the highlight. Enter copies the ID and name of the current-cell row and
        /// moves to the from-location box. Escape selects the ID text and returns focus to it.
        /// </summary>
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
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvSourceList.Rows.Count > 0)
                {
                    txtFROMPARTYID.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtFROMPARTYNAME.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvSourceList.Visible = false;
                    txtFROMLOCATION.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtFROMPARTYID.Select(0, txtFROMPARTYID.Text.Trim().Length);
                txtFROMPARTYID.Focus();
            }
        }

        /// <summary>
        /// One row up in the consignor list. It stops at row 0 and moves only the selection, not
        /// CurrentCell.
        /// </summary>
        private void moveSourceLedgerUp()
        {
            try
            {
                if (dgvSourceList.RowCount > 0)
                {
                    if (dgvSourceList.SelectedRows.Count > 0)
                    {
                        int TOTAL_ROWS = dgvSourceList.Rows.Count;
                        int SELECTED_ROW_INDEX = dgvSourceList.SelectedCells[0].OwningRow.Index;
                        if (SELECTED_ROW_INDEX == 0)
                            return;
                        dgvSourceList.ClearSelection();
                        dgvSourceList.Rows[SELECTED_ROW_INDEX - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// One row down in the consignor list. It stops when the selected index equals Rows.Count -
        /// 1.
        /// </summary>
        private void moveSourceLedgerDown()
        {
            try
            {
                if (dgvSourceList.RowCount > 0)
                {
                    if (dgvSourceList.SelectedRows.Count > 0)
                    {
                        int TOTAL_ROWS = dgvSourceList.Rows.Count;
                        int SELECTED_ROW_INDEX = dgvSourceList.SelectedCells[0].OwningRow.Index;
                        if (SELECTED_ROW_INDEX == (TOTAL_ROWS - 1))
                            return;
                        dgvSourceList.ClearSelection();
                        dgvSourceList.Rows[SELECTED_ROW_INDEX + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Any keypress in the consignee ID box hides toolTipTitle for that box.
        /// </summary>
        private void txtTOPARTYID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtTOPARTYID);
        }

        /// <summary>
        /// Down and Enter for the consignee ID box, using dgvDestinationList as its pick list.
        /// Column 0 is the party ID and column 1 the name, and focus ends on the to-location box.
        /// </summary>
        private void txtTOPARTYID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvDestinationList;
                if (dgvDestinationList.RowCount > 0)
                {
                    if (dgvDestinationList.SelectedRows.Count > 0)
                    {
                        int TOTAL_ROWS = dgvDestinationList.Rows.Count;
                        int SELECTED_ROW_INDEX = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                        if (SELECTED_ROW_INDEX == (TOTAL_ROWS - 1))
                            return;
                        dgvDestinationList.ClearSelection();
                        dgvDestinationList.Rows[SELECTED_ROW_INDEX + 1].Selected = true;
                        dgvDestinationList.CurrentCell = dgvDestinationList.Rows[SELECTED_ROW_INDEX + 1].Cells[0];
                    }
                }
            }

            if (e.KeyCode == Keys.Enter)
            {
                if (dgvDestinationList.Visible == true)
                {
                    if (dgvDestinationList.Rows.Count > 0)
                    {
                        // Enter here copies row 0 of the visible list, as in the other text-box
                        // handlers.
                        txtTOPARTYID.Text = dgvDestinationList.Rows[0].Cells[0].FormattedValue.ToString();
                        txtTOPARTYNAME.Text = dgvDestinationList.Rows[0].Cells[1].FormattedValue.ToString();
                        dgvDestinationList.Focus();
                        dgvDestinationList.Visible = false;
                        txtTOLOCATION.Focus();
                    }
                }
            }

        }

        /// <summary>
        /// Shift+Tab out of the consignee ID box hides its pick list.
        /// </summary>
        private void txtTOPARTYID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvDestinationList.Visible = false;
            }
        }

        /// <summary>
        /// Re-queries on every key release while the consignee ID has text, then selects row 0.
        /// Empty text unbinds and hides the list.
        /// </summary>
        private void txtTOPARTYID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
            {
                dgvDestinationList.Visible = true;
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

        private DataTable PopulateDestinationDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtTOPARTYID.Text.Trim());
                    dt = new DataTable();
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
        /// An empty consignee ID clears the consignee name when focus leaves the box.
        /// </summary>
        private void txtTOPARTYID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
            {
                txtTOPARTYNAME.Text = "";
            }
        }

        /// <summary>
        /// Leaves the consignee list with no selection after each bind.
        /// </summary>
        private void dgvDestinationList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvDestinationList.ClearSelection();
        }

        /// <summary>
        /// Enter copies the current-cell row's ID and name into the consignee boxes and moves to
        /// the to-location box. Escape returns to the ID box with its text selected.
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
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvDestinationList.Rows.Count > 0)
                {
                    txtTOPARTYID.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtTOPARTYNAME.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvDestinationList.Visible = false;
                    txtTOLOCATION.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtTOPARTYID.Select(0, txtTOPARTYID.Text.Trim().Length);
                txtTOPARTYID.Focus();
            }
        }

        /// <summary>
        /// One row up in the consignee list, stopping at row 0. Any exception is discarded.
        /// </summary>
        private void moveDestinationLedgerUp()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0)
                {
                    if (dgvDestinationList.SelectedRows.Count > 0)
                    {
                        int TOTAL_ROWS = dgvDestinationList.Rows.Count;
                        int SELECTED_ROW_INDEX = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                        if (SELECTED_ROW_INDEX == 0)
                            return;
                        dgvDestinationList.ClearSelection();
                        dgvDestinationList.Rows[SELECTED_ROW_INDEX - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// One row down in the consignee list. With 4 rows and row 3 selected, 3 equals 4 - 1, so
        /// nothing changes.
        /// </summary>
        private void moveDestinationLedgerDown()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0)
                {
                    if (dgvDestinationList.SelectedRows.Count > 0)
                    {
                        int TOTAL_ROWS = dgvDestinationList.Rows.Count;
                        int SELECTED_ROW_INDEX = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                        if (SELECTED_ROW_INDEX == (TOTAL_ROWS - 1))
                            return;
                        dgvDestinationList.ClearSelection();
                        dgvDestinationList.Rows[SELECTED_ROW_INDEX + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Any keypress in the from-location box hides toolTipTitle for that box.
        /// </summary>
        private void txtFROMLOCATION_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtFROMLOCATION);
        }

        /// <summary>
        /// Down and Enter for the from-location box, using dgvFromLocation as its pick list. Only
        /// column 0, the location text, is copied back, and focus then moves on to the consignee ID
        /// box.
        /// </summary>
        private void txtFROMLOCATION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvFromLocation;
                if (dgvFromLocation.RowCount > 0)
                {
                    if (dgvFromLocation.SelectedRows.Count > 0)
                    {
                        int TOTAL_ROWS = dgvFromLocation.Rows.Count;
                        int SELECTED_ROW_INDEX = dgvFromLocation.SelectedCells[0].OwningRow.Index;
                        if (SELECTED_ROW_INDEX == (TOTAL_ROWS - 1))
                            return;
                        dgvFromLocation.ClearSelection();
                        dgvFromLocation.Rows[SELECTED_ROW_INDEX + 1].Selected = true;
                        dgvFromLocation.CurrentCell = dgvFromLocation.Rows[SELECTED_ROW_INDEX + 1].Cells[0];
                    }
                }
            }

            if (e.KeyCode == Keys.Enter)
            {
                if (dgvFromLocation.Visible == true)
                {
                    if (dgvFromLocation.Rows.Count > 0)
                    {
                        // Like the other text-box handlers, Enter takes row 0 of the visible list.
                        txtFROMLOCATION.Text = dgvFromLocation.Rows[0].Cells[0].FormattedValue.ToString();
                        dgvFromLocation.Focus();
                        dgvFromLocation.Visible = false;
                        txtTOPARTYID.Focus();
                    }
                }
            }

        }

        /// <summary>
        /// Shift+Tab out of the from-location box hides its pick list.
        /// </summary>
        private void txtFROMLOCATION_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvFromLocation.Visible = false;
            }
        }
    }
}
