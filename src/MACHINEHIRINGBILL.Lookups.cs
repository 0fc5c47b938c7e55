/*
 * Drives the lookup and line-entry side of the machine hiring bill form. Each key-up in the
 * vehicle number or bill-to box runs the SP_LEDGERKEYUP stored procedure and shows the matches in
 * a drop-down grid, which the arrow, Return and Escape keys move through and pick from. The add
 * button checks the entered line, confirms the vehicle through SP_VEHICLE_EXIST, then has GetGST
 * read the rates for the tax structure named in cmbTAX before GETCALCULATE and RECALCULATE run.
 * All database work reuses the form's shared con, cmd, da and dt fields, so each method builds a
 * fresh command and closes con in its finally block.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using ClosedXML.Excel;
using System.Speech.Synthesis;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class MACHINEHIRINGBILL : Form
    {
        /// <summary>
        /// Tax structure fields below are written by GetGST on each add; taxon first holds the
        /// TaxOn of the chosen structure and decides which branch GetGST takes.
        /// </summary>
        private string taxon = "";
        /// <summary>
        /// Tax_Serial_No of the chosen structure, read only on the "On Tax" branch; it is used as
        /// the S_No of a second structure row.
        /// </summary>
        private string tsn = "";
        /// <summary>
        /// TaxOn of the row reached through tsn, set only when that row exists.
        /// </summary>
        private string taxon1 = "";
        private string stax = "";
        private string stax1 = "";
        private string cumtype = "";
        /// <summary>
        /// The plain names (stax, cumtype, Structaxtype) take values from the row reached through
        /// tsn, or from the chosen structure when it is not "On Tax"; the names ending in 1 take
        /// values from the chosen structure on the "On Tax" path.
        /// </summary>
        private string cumtype1 = "";
        /// <summary>
        /// Set to "N-NonTaxable" by GetGST when the lookup finds no structure row.
        /// </summary>
        private string Structaxtype = "";
        private string Structaxtype1 = "";
        /// <summary>
        /// TaxOnDiscount of the chosen structure, filled only on the "On Tax" path with a non-zero
        /// serial number.
        /// </summary>
        private string taxod = "";



        private string VEHICLEEXIST()
        {
            // Any SQL or other error is turned into "Does Not Exist", so a failed check blocks the
            // add in the same way as an unknown vehicle.
            try
            {
                cmd = new SqlCommand("SP_VEHICLE_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                // Output parameter needs an explicit size; 50 characters is the most the procedure
                // can hand back here.
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                // The output value can be read after the connection is closed, because
                // ExecuteNonQuery has already filled it.
                con.Close();
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException ex)
            {
                return "Does Not Exist";
            }
            catch (Exception ex)
            {
                return "Does Not Exist";
            }
            finally
            {
                // Runs on every path, including the early return, so con is never left open for
                // the next shared use.
                con.Close();
            }
        }

        /// <summary>
        /// Resets the form for a fresh bill: unbinds and empties the lookup, bill and settlement
        /// grids, then recalculates totals over the empty bill.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                // DataSource is cleared before Rows.Clear because a DataGridView refuses
                // Rows.Clear while it is data-bound.
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
                dgvBillToList.DataSource = null;
                dgvBillToList.Visible = false;
                dgvBILL.DataSource = null;
                dgvBILL.Rows.Clear();
                dgvSETTMODE.DataSource = null;
                dgvSETTMODE.Rows.Clear();
                // RECALCULATE runs after the grids are emptied so the totals match the cleared
                // bill.
                RECALCULATE();
                isFuelAct = false;
                isDiscAct = false;
                txtBILLTOID.Text = "";
                txtBILLTONAME.Text = "";
                // Unlike modify mode, new mode keeps txtINVOICENO and rebinds the bill series.
                GETBILLSERIESBIND();
                cmbFIRM.Focus();
            }
        }

        /// <summary>
        /// Same reset as new mode, except that the invoice number is blanked for the user to enter
        /// and the bill series is not rebound.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
                dgvBillToList.DataSource = null;
                dgvBillToList.Visible = false;
                dgvBILL.DataSource = null;
                dgvBILL.Rows.Clear();
                dgvSETTMODE.DataSource = null;
                dgvSETTMODE.Rows.Clear();
                RECALCULATE();
                isFuelAct = false;
                isDiscAct = false;
                txtINVOICENO.Text = "";
                txtBILLTOID.Text = "";
                txtBILLTONAME.Text = "";
                cmbFIRM.Focus();
            }
        }

        /// <summary>
        /// Any typed character hides the validation tooltip that btnADD_Click may have shown on
        /// this box.
        /// </summary>
        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtVEHICLENO);
        }

        /// <summary>
        /// Re-queries on every key release, so the match list follows the text as it is typed; an
        /// empty or blank box hides the list.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                dgvVehOwnerList.Visible = true;
                dgvVehOwnerList.DataSource = PopulateVehicleNoDataGridView();
                // Preselects the first match so a Return in the text box or a Down into the grid
                // has a starting row; this runs after the binding, so it comes after the
                // ClearSelection in dgvVehOwnerList_DataBindingComplete.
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
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "VEHICLE");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtVEHICLENO.Text.Trim());
                    dt = new DataTable();
                    // Fill opens the shared connection itself when it is closed; the finally block
                    // closes it afterwards whatever the outcome.
                    da.Fill(dt);

                    return dt;
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException ex)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Down moves focus into the match grid and advances the selection by one row; Return takes
        /// the first match without the user entering the grid.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvVehOwnerList;

                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvVehOwnerList.Rows.Count;
                    int cRow = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    // Stops at the end of the list: with 3 rows and row 2 selected, cRow equals
                    // rowCount - 1 and nothing moves.
                    if (cRow == (rowCount - 1)) { return; }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[cRow + 1].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[cRow + 1].Cells[0];
                }
            }

            // Always uses row 0, not the selected row; picking any other row goes through
            // dgvVehOwnerList_KeyDown.
            if (e.KeyCode == Keys.Return && dgvVehOwnerList.Visible == true && dgvVehOwnerList.Rows.Count > 0)
            {
                // Cell 0 holds the vehicle number and cell 1 the vehicle type in the
                // SP_LEDGERKEYUP result.
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                txtVEHICLETYPE.Text = dgvVehOwnerList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvVehOwnerList.Focus();
                dgvVehOwnerList.Visible = false;
                // Focus moves straight to dateFrom, the next entry field after a vehicle is
                // picked.
                dateFrom.Focus();
            }
        }

        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Hides the match list only when the key data equals exactly this combined Keys value.
            if (e.KeyData == (Keys.Shift | Keys.Back | Keys.LButton))
            {
                dgvVehOwnerList.Visible = false;
            }
        }

        /// <summary>
        /// Clearing the vehicle number also clears its type, so no type is left behind from an
        /// earlier pick.
        /// </summary>
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                txtVEHICLETYPE.Text = "";
            }
        }

        /// <summary>
        /// Binding would otherwise select a row by itself; KeyUp sets the wanted row after the
        /// binding.
        /// </summary>
        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }

        /// <summary>
        /// Keyboard handling inside the vehicle match grid: arrows move the selection, Return
        /// copies the row under the current cell into the text boxes, Escape goes back to typing.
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

            if (e.KeyCode == Keys.Return)
            {
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    // Reads CurrentCell.RowIndex rather than the selected rows, so the picked row
                    // is the one holding the current cell.
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtVEHICLETYPE.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvVehOwnerList.Visible = false;
                    dateFrom.Focus();
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Escape selects the whole typed text so the next keystroke replaces it; the grid
                // stays visible.
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }

        /// <summary>
        /// Moves the selection up one row and stops at row 0; only the Selected flag changes and
        /// CurrentCell is not set here.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvVehOwnerList.Rows.Count;
                    int cRow = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (cRow == 0) { return; }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[cRow - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                // Errors are swallowed, so a navigation key never raises a message.
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the selection down one row and stops at the last row; like the up move, it sets no
        /// CurrentCell.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvVehOwnerList.Rows.Count;
                    int cRow = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (cRow == (rowCount - 1)) { return; }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[cRow + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void txtBILLTOID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtBILLTOID);
        }

        /// <summary>
        /// Same key scheme as the vehicle box, for the bill-to ledger list; Return also stores
        /// columns 3 and 6 of the first match in pvtype and statetype.
        /// </summary>
        private void txtBILLTOID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvBillToList;

                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvBillToList.Rows.Count;
                    int cRow = dgvBillToList.SelectedCells[0].OwningRow.Index;
                    if (cRow == (rowCount - 1)) { return; }
                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[cRow + 1].Selected = true;
                    dgvBillToList.CurrentCell = dgvBillToList.Rows[cRow + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Return && dgvBillToList.Visible == true && dgvBillToList.Rows.Count > 0)
            {
                txtBILLTOID.Text = dgvBillToList.Rows[0].Cells[0].FormattedValue.ToString();
                txtBILLTONAME.Text = dgvBillToList.Rows[0].Cells[1].FormattedValue.ToString();
                // pvtype and statetype are form fields kept for later use on the bill; they come
                // from cells 3 and 6 of the ledger result.
                pvtype = dgvBillToList.Rows[0].Cells[3].FormattedValue.ToString();
                statetype = dgvBillToList.Rows[0].Cells[6].FormattedValue.ToString();

                dgvBillToList.Focus();
                dgvBillToList.Visible = false;
                // After a bill-to pick, entry moves on to the machine name.
                txtMACHINENAME.Focus();
            }
        }

        private void txtBILLTOID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Back | Keys.LButton))
            {
                dgvBillToList.Visible = false;
            }
        }

        /// <summary>
        /// Re-queries the ledger list on every key release and preselects its first row, in the
        /// same way as the vehicle lookup.
        /// </summary>
        private void txtBILLTOID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
            {
                dgvBillToList.Visible = true;
                dgvBillToList.DataSource = PopulateBillToDataGridView();

                if (dgvBillToList.Rows.Count > 0)
                {
                    dgvBillToList.Rows[0].Selected = true;
                    dgvBillToList.CurrentCell = dgvBillToList.Rows[0].Cells[0];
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
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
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
            catch (SqlException ex)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Blanking the bill-to code clears the shown name only; pvtype and statetype keep their
        /// last values.
        /// </summary>
        private void txtBILLTOID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
            {
                txtBILLTONAME.Text = "";
            }
        }

        private void dgvBillToList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvBillToList.ClearSelection();
        }

        /// <summary>
        /// Arrow, Return and Escape handling for the bill-to grid, reading the row at CurrentCell
        /// the same way as the vehicle grid.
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

            if (e.KeyCode == Keys.Return)
            {
                if (dgvBillToList.Rows.Count > 0)
                {
                    txtBILLTOID.Text = dgvBillToList.Rows[dgvBillToList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtBILLTONAME.Text = dgvBillToList.Rows[dgvBillToList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    // These two fields are set only through a pick, either here or by Return in
                    // txtBILLTOID.
                    pvtype = dgvBillToList.Rows[dgvBillToList.CurrentCell.RowIndex].Cells[3].FormattedValue.ToString();
                    statetype = dgvBillToList.Rows[dgvBillToList.CurrentCell.RowIndex].Cells[6].FormattedValue.ToString();

                    dgvBillToList.Visible = false;
                    txtMACHINENAME.Focus();
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtBILLTOID.Select(0, txtBILLTOID.Text.Trim().Length);
                txtBILLTOID.Focus();
            }
        }

        /// <summary>
        /// Selection moves up one row, stops at row 0, and swallows errors.
        /// </summary>
        private void moveBillToLedgerUp()
        {
            try
            {
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvBillToList.Rows.Count;
                    int cRow = dgvBillToList.SelectedCells[0].OwningRow.Index;
                    if (cRow == 0) { return; }
                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[cRow - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Selection moves down one row, stops at the last row, and swallows errors.
        /// </summary>
        private void moveBillToLedgerDown()
        {
            try
            {
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvBillToList.Rows.Count;
                    int cRow = dgvBillToList.SelectedCells[0].OwningRow.Index;
                    if (cRow == (rowCount - 1)) { return; }
                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[cRow + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Checks the entered line in order (invoice number, vehicle number, vehicle exists,
        /// machine name, month, rate), stopping at the first failure with a tooltip and focus on
        /// that field. It then loads the tax rates, computes the line and recalculates totals.
        /// </summary>
        private void btnADD_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
            {
                MessageBox.Show("INVOICE NO. SHOULDN'T EMPTY");
                return;
            }

            if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("VEHICLE NO. SHOULDN'T EMPTY", txtVEHICLENO);
                txtVEHICLENO.Focus();
                return;
            }

            // The database check comes after the empty check, so a blank number never reaches the
            // stored procedure.
            if (VEHICLEEXIST().Equals("Does Not Exist"))
            {
                toolTip.ToolTipTitle = "WRONG INPUT";
                toolTip.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                // Hides the match list so the tooltip on the rejected number is not covered.
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
                txtVEHICLENO.Focus();
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                return;
            }

            if (string.IsNullOrEmpty(txtMACHINENAME.Text.Trim()))
            {
                toolTip.ToolTipTitle = "Empty";
                toolTip.Show("Machine Name Shouldn't Empty", txtMACHINENAME);
                txtMACHINENAME.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtMONTH.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("MONTH SHOULDN'T EMPTY", txtMONTH);
                txtMONTH.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtRATE.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("RATE/MONTH SHOULDN'T EMPTY", txtRATE);
                txtRATE.Focus();
                return;
            }

            // GETCALCULATE runs only when the tax data loaded, so a failed tax lookup adds no
            // line.
            GetGST();
            if (gstLoadFailed)
            {
                return;
            }
            GETCALCULATE();
            RECALCULATE();

            // Only the per-line fields are cleared; invoice, bill-to, firm and tax choices stay
            // for the next line of the same bill.
            txtMACHINENAME.Text = "";
            txtDESCRIPTION.Text = "";
            txtVEHICLENO.Text = "";
            txtVEHICLETYPE.Text = "";
            txtMONTH.Text = "";
            txtRATE.Text = "";
            thid = "";
            txtMACHINENAME.Focus();
        }

        /// <summary>
        /// Set by GetGST when a tax lookup throws; btnADD_Click reads it right after the call.
        /// </summary>
        private bool gstLoadFailed;

        /// <summary>
        /// Loads the tax factor for the structure code typed or chosen in cmbTAX into vat. If its
        /// TaxOn is "On Tax" and its Tax_Serial_No is neither "0" nor empty, vat is the Factor of
        /// the row whose S_No equals that serial number plus the structure's own Factor. For
        /// example, factors 9 and 9 give a vat of 18. Any other TaxOn uses the structure's own
        /// Factor alone. A missing row gives 0, and a missing Factor value counts as 0.
        /// </summary>
        private void GetGST()
        {
            // Cleared before the try so an earlier failure does not block this call.
            gstLoadFailed = false;
            try
            {
                // Both parts start at 0, so a part whose lookup is skipped adds nothing to the
                // sum.
                vat1 = 0;
                vat2 = 0;
                string aqry = "select TaxOn from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@TaxStructureCode";
                da = new SqlDataAdapter(aqry, con);
                da.SelectCommand.Parameters.AddWithValue("@TaxStructureCode", cmbTAX.Text.Trim());
                dsTXN = new DataSet();
                da.Fill(dsTXN, "PCSNP_TAXSTRUCTURE");
                if (dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    taxon = dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                    if (taxon == "On Tax")
                    {
                        string xqry = "select Tax_Serial_No from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@TaxStructureCode";
                        da = new SqlDataAdapter(xqry, con);
                        da.SelectCommand.Parameters.AddWithValue("@TaxStructureCode", cmbTAX.Text.Trim());
                        dsTSN = new DataSet();
                        da.Fill(dsTSN, "PCSNP_TAXSTRUCTURE");
                        // Rows[0] is read without a count check; this branch runs only after the
                        // first query found a row for the same code.
                        tsn = dsTSN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Serial_No"].ToString();
                        if (tsn != "0" && !string.IsNullOrEmpty(tsn))
                        {
                            string dqry = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where S_No=@SNo";
                            da = new SqlDataAdapter(dqry, con);
                            da.SelectCommand.Parameters.AddWithValue("@SNo", tsn);
                            dsETAX = new DataSet();
                            da.Fill(dsETAX, "PCSNP_TAXSTRUCTURE");
                            if (dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                taxon1 = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                stax = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                cumtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();

                                string factval1 = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                if (string.IsNullOrEmpty(factval1))
                                {
                                    vat1 = 0;
                                }
                                else
                                {
                                    vat1 = Convert.ToDouble(factval1);
                                }
                            }
                            else
                            {
                                // With no row for the serial number, that part is 0 and the
                                // structure is marked non-taxable, while the structure's own
                                // factor is still added below.
                                vat1 = 0;
                                Structaxtype = "N-NonTaxable";
                            }

                            string hqry = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@TaxStructureCode";
                            da = new SqlDataAdapter(hqry, con);
                            da.SelectCommand.Parameters.AddWithValue("@TaxStructureCode", cmbTAX.Text.Trim());
                            dsFACTOR1 = new DataSet();
                            da.Fill(dsFACTOR1, "PCSNP_TAXSTRUCTURE");
                            if (dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                // taxon is overwritten here with the same structure's TaxOn, and
                                // the other values go to the fields ending in 1 so the row from
                                // the serial number keeps its own.
                                taxon = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                stax1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                cumtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                                taxod = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOnDiscount"].ToString();

                                string factval2 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                if (string.IsNullOrEmpty(factval2))
                                {
                                    vat2 = 0;
                                }
                                else
                                {
                                    vat2 = Convert.ToDouble(factval2);
                                }
                            }

                            // With no structure row in this second query, vat2 stays 0 and vat
                            // equals vat1.
                            vat = vat1 + vat2;
                        }
                        else
                        {
                            // A zero or empty serial number makes vat 0; Structaxtype keeps
                            // whatever value it had from before.
                            vat = 0;
                        }
                    }
                    else
                    {
                        // Structures that are not "On Tax" take their factor and attributes from
                        // their own row only.
                        string kqry = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@TaxStructureCode";
                        da = new SqlDataAdapter(kqry, con);
                        da.SelectCommand.Parameters.AddWithValue("@TaxStructureCode", cmbTAX.Text.Trim());
                        dsFACTOR2 = new DataSet();
                        da.Fill(dsFACTOR2, "PCSNP_TAXSTRUCTURE");
                        if (dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                        {
                            taxon = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                            stax = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                            cumtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                            Structaxtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();

                            string factval = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                            if (string.IsNullOrEmpty(factval))
                            {
                                vat = 0;
                            }
                            else
                            {
                                vat = Convert.ToDouble(factval);
                            }
                        }
                        else
                        {
                            vat = 0;
                            Structaxtype = "N-NonTaxable";
                        }
                    }
                }
                else
                {
                    // An unknown structure code, including an empty one, gives a zero rate and
                    // marks the line non-taxable.
                    vat = 0;
                    Structaxtype = "N-NonTaxable";
                }
            }
            catch (SqlException Vcg)
            {
                // Both catch blocks flag the failure before showing the message, so the add stops
                // even after the user closes the dialog.
                gstLoadFailed = true;
                MessageBox.Show(Vcg.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Vcg)
            {
                gstLoadFailed = true;
                MessageBox.Show(Vcg.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The connection is closed whichever branch or catch ran.
                con.Close();
            }
        }
    }
}
