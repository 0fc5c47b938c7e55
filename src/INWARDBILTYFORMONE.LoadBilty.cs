/*
 * Loads one inward bilty record into the form and runs the lookup boxes used while editing it.
 * LOADBILTYDETAIL clears the entry fields and calls the INWARDBILTYSEARCH stored procedure with
 * the reference number, firm and session. It then copies the procedure's output parameters into
 * the controls and the thctb/thcti fields. The vehicle-number and from-party boxes each query
 * SP_LEDGERKEYUP on every key release and show the rows in a grid beneath them; Down moves into
 * the grid, Enter copies a row back into the text boxes, and Escape returns to the box. Other
 * handlers block typing or Delete in display-only boxes and keep the received-weight difference up
 * to date, while the shared cmd, da, dt and con fields are reassigned by each query.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Speech.Synthesis;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class INWARDBILTYFORMONE : Form
    {
        private void LOADBILTYDETAIL()
        {
            try
            {
                // Fields are emptied before the query so that a failed or not-found lookup leaves
                // nothing from the previously loaded bilty on screen.
                txtFROMPARTYID.Text = "";
                txtFROMPARTYNAME.Text = "";
                txtVEHPROID.Text = "";
                txtVEHPRONAME.Text = "";
                txtBILLTOID.Text = "";
                txtBILLTONAME.Text = "";
                txtROYALTYNO.Text = "";
                txtMATERIAL.Text = "";
                // Weights restart at "0" rather than blank, the same default that the Leave
                // handlers below put back into an emptied weight box.
                txtLRWEIGHT.Text = "0";
                txtRECVDWEIGHT.Text = "0";
                txtDifference.Text = "";
                txtTotalAmount.Text = "";
                txtFreightRate.Text = "";
                txtDueAmount.Text = "";
                txtDieselQty.Text = "";
                txtAdvanceAmt.Text = "";
                txtREMARK.Text = "";
                // The CTB and CTI flags default to "N" with empty numbers. They are replaced only
                // when the procedure reports success, so a miss leaves them at these values.
                thctb = "N";
                thctbno = "";
                thcti = "N";
                thctino = "";

                // Assigning the shared cmd field replaces any command left behind by a lookup
                // grid; every parameter below belongs to this new command.
                cmd = new SqlCommand("INWARDBILTYSEARCH", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                // The type is fixed, so this method only reads records stored under "Inward
                // Bilty".
                cmd.Parameters.AddWithValue("@TH_Type", "Inward Bilty");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // The remaining parameters are outputs filled by the procedure. Variable-length
                // ones carry a size because SqlClient rejects a string output parameter of size
                // zero, and the size also caps how many characters come back.
                cmd.Parameters.Add("@TH_Prefix", SqlDbType.VarChar, 15);
                cmd.Parameters.Add("@TH_Date", SqlDbType.Date);
                cmd.Parameters.Add("@TH_InwardInvoiceNo", SqlDbType.VarChar, 25);
                cmd.Parameters.Add("@TH_VehicleNo", SqlDbType.VarChar, 18);
                cmd.Parameters.Add("@TH_VehicleType", SqlDbType.VarChar, 18);
                cmd.Parameters.Add("@TH_FPartyId", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@TH_FPartyName", SqlDbType.VarChar, 180);
                cmd.Parameters.Add("@TH_FLocation", SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@TH_TPartyId", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@TH_TPartyName", SqlDbType.VarChar, 180);
                cmd.Parameters.Add("@TH_TLocation", SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@TH_VehicleProviderId", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@TH_VehicleProviderName", SqlDbType.VarChar, 180);
                cmd.Parameters.Add("@TH_DriverId", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@TH_DriverName", SqlDbType.VarChar, 180);
                cmd.Parameters.Add("@TH_BillToId", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@TH_BillToName", SqlDbType.VarChar, 180);
                cmd.Parameters.Add("@TH_SlipNo", SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@TH_TMaterial", SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@TH_QUANTITY", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_UOM", SqlDbType.VarChar, 12);
                cmd.Parameters.Add("@TH_RATE", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_PARTICULAR", SqlDbType.VarChar, 170);
                cmd.Parameters.Add("@TH_FUELQUANTITY", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_FUELUOM", SqlDbType.VarChar, 12);
                cmd.Parameters.Add("@TH_TDAYTRIP", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_InvoiceNo", SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@TH_InvoiceDate", SqlDbType.Date);
                cmd.Parameters.Add("@TH_InvoiceValue", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_GrossWeight", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_TareWeight", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_NetWeight", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_LRWeight", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_RecvdWeight", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_FreightWeight", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_AMOUNT", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_FreightRate", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_NetBalance", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_BALAMOUNT", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_TripType", SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@TH_Remark", SqlDbType.VarChar, 80);
                cmd.Parameters.Add("@TH_CTB", SqlDbType.VarChar, 8);
                cmd.Parameters.Add("@TH_CTBNO", SqlDbType.VarChar, 25);
                cmd.Parameters.Add("@TH_CTI", SqlDbType.VarChar, 8);
                cmd.Parameters.Add("@TH_CTINO", SqlDbType.VarChar, 25);
                // @TEXTRETURN is the status output checked after execution; an empty value is read
                // as success.
                cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);

                cmd.Parameters["@TH_Prefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_Date"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_InwardInvoiceNo"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_VehicleNo"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_VehicleType"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_FPartyId"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_FPartyName"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_FLocation"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TPartyId"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TPartyName"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TLocation"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_VehicleProviderId"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_VehicleProviderName"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_DriverId"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_DriverName"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_BillToId"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_BillToName"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_SlipNo"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TMaterial"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_QUANTITY"].Direction = ParameterDirection.Output;
                // Output decimals get precision 15 and scale 2 so the fractional part survives the
                // round trip. With the default scale of zero, a returned 125.75 would arrive
                // without its decimals.
                cmd.Parameters["@TH_QUANTITY"].Precision = 15;
                cmd.Parameters["@TH_QUANTITY"].Scale = 2;
                cmd.Parameters["@TH_UOM"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_RATE"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_RATE"].Precision = 15;
                cmd.Parameters["@TH_RATE"].Scale = 2;
                cmd.Parameters["@TH_PARTICULAR"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_FUELQUANTITY"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_FUELQUANTITY"].Precision = 15;
                cmd.Parameters["@TH_FUELQUANTITY"].Scale = 2;
                cmd.Parameters["@TH_FUELUOM"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TDAYTRIP"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TDAYTRIP"].Precision = 15;
                cmd.Parameters["@TH_TDAYTRIP"].Scale = 2;
                cmd.Parameters["@TH_InvoiceNo"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_InvoiceDate"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_InvoiceValue"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_InvoiceValue"].Precision = 15;
                cmd.Parameters["@TH_InvoiceValue"].Scale = 2;
                cmd.Parameters["@TH_GrossWeight"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_GrossWeight"].Precision = 15;
                cmd.Parameters["@TH_GrossWeight"].Scale = 2;
                cmd.Parameters["@TH_TareWeight"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TareWeight"].Precision = 15;
                cmd.Parameters["@TH_TareWeight"].Scale = 2;
                cmd.Parameters["@TH_NetWeight"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_NetWeight"].Precision = 15;
                cmd.Parameters["@TH_NetWeight"].Scale = 2;
                cmd.Parameters["@TH_LRWeight"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_LRWeight"].Precision = 15;
                cmd.Parameters["@TH_LRWeight"].Scale = 2;
                cmd.Parameters["@TH_RecvdWeight"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_RecvdWeight"].Precision = 15;
                cmd.Parameters["@TH_RecvdWeight"].Scale = 2;
                cmd.Parameters["@TH_FreightWeight"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_FreightWeight"].Precision = 15;
                cmd.Parameters["@TH_FreightWeight"].Scale = 2;
                cmd.Parameters["@TH_AMOUNT"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_AMOUNT"].Precision = 15;
                cmd.Parameters["@TH_AMOUNT"].Scale = 2;
                cmd.Parameters["@TH_FreightRate"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_FreightRate"].Precision = 15;
                cmd.Parameters["@TH_FreightRate"].Scale = 2;
                cmd.Parameters["@TH_NetBalance"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_NetBalance"].Precision = 15;
                cmd.Parameters["@TH_NetBalance"].Scale = 2;
                cmd.Parameters["@TH_BALAMOUNT"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_BALAMOUNT"].Precision = 15;
                cmd.Parameters["@TH_BALAMOUNT"].Scale = 2;
                cmd.Parameters["@TH_TripType"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_Remark"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_CTB"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_CTBNO"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_CTI"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_CTINO"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                // The connection is opened just for this single call. The finally block closes it
                // again in case ExecuteNonQuery throws before this Close is reached.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // Value is DBNull when the procedure leaves the status unset, and
                // DBNull.ToString() gives an empty string, so an unset status and an empty status
                // both count as found.
                if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                {
                    // The series prefix is stored in a field rather than shown in a control.
                    seriesprefix = cmd.Parameters["@TH_Prefix"].Value.ToString();
                    dateBilty.Value = Convert.ToDateTime(cmd.Parameters["@TH_Date"].Value.ToString());
                    // Only part of the outputs is copied into the form; the others stay in the
                    // command's parameter collection.
                    txtBILTYNO.Text = cmd.Parameters["@TH_InwardInvoiceNo"].Value.ToString();
                    txtVEHICLENO.Text = cmd.Parameters["@TH_VehicleNo"].Value.ToString();
                    txtFROMPARTYID.Text = cmd.Parameters["@TH_FPartyId"].Value.ToString();
                    txtFROMPARTYNAME.Text = cmd.Parameters["@TH_FPartyName"].Value.ToString();
                    txtVEHPROID.Text = cmd.Parameters["@TH_VehicleProviderId"].Value.ToString();
                    txtVEHPRONAME.Text = cmd.Parameters["@TH_VehicleProviderName"].Value.ToString();
                    txtBILLTOID.Text = cmd.Parameters["@TH_BillToId"].Value.ToString();
                    txtBILLTONAME.Text = cmd.Parameters["@TH_BillToName"].Value.ToString();
                    txtFROMLOCATION.Text = cmd.Parameters["@TH_FLocation"].Value.ToString();
                    txtROYALTYNO.Text = cmd.Parameters["@TH_SlipNo"].Value.ToString();
                    txtMATERIAL.Text = cmd.Parameters["@TH_TMaterial"].Value.ToString();
                    txtLRWEIGHT.Text = cmd.Parameters["@TH_LRWeight"].Value.ToString();
                    txtRECVDWEIGHT.Text = cmd.Parameters["@TH_RecvdWeight"].Value.ToString();
                    txtTotalAmount.Text = cmd.Parameters["@TH_AMOUNT"].Value.ToString();
                    txtFreightRate.Text = cmd.Parameters["@TH_FreightRate"].Value.ToString();
                    txtDieselQty.Text = cmd.Parameters["@TH_FuelQuantity"].Value.ToString();
                    // The advance box is filled from the @TH_BALAMOUNT output, not from
                    // @TH_NetBalance.
                    txtAdvanceAmt.Text = cmd.Parameters["@TH_BALAMOUNT"].Value.ToString();
                    cmbBilledType.Text = cmd.Parameters["@TH_TripType"].Value.ToString();
                    txtREMARK.Text = cmd.Parameters["@TH_Remark"].Value.ToString();
                    // The four CTB/CTI outputs go into fields rather than controls and replace the
                    // "N" and empty defaults set at the top.
                    thctb = cmd.Parameters["@TH_CTB"].Value.ToString();
                    thctbno = cmd.Parameters["@TH_CTBNO"].Value.ToString();
                    thcti = cmd.Parameters["@TH_CTI"].Value.ToString();
                    thctino = cmd.Parameters["@TH_CTINO"].Value.ToString();
                }
                else
                {
                    // On a miss only the bill-to pair is blanked here; the other fields were
                    // already cleared before the query.
                    txtBILLTOID.Text = "";
                    txtBILLTONAME.Text = "";
                }
            }
            catch (SqlException ex)
            {
                // ex.ToString() includes the exception type, message and stack trace, and all of
                // that is what the user sees.
                MessageBox.Show(ex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Close on a connection that is already closed does nothing, so this is harmless
                // after the normal path and needed after an exception.
                con.Close();
            }
        }

        /// <summary>
        /// Marking every key press as handled stops typed characters, including Backspace, from
        /// reaching the box, so its text changes only through code.
        /// </summary>
        private void txtTRANSPORTNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Delete is a key, not a character, so it has to be stopped in KeyDown. Handling it keeps
        /// the party name from being erased with that key.
        /// </summary>
        private void txtFROMPARTYNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtTOPARTYNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtTRANSPORTNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtVEHPRONAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The bill-to name accepts no typed characters, and the KeyDown handler below also stops
        /// Delete.
        /// </summary>
        private void txtBILLTONAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Delete is stopped here because the KeyPress handler above does not see it.
        /// </summary>
        private void txtBILLTONAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void toolStripPrint_Click(object sender, EventArgs e)
        {
        }

        private void cmbBilledType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handling every KeyPress stops typed text in the combo box, so typing does not change the
        /// billed type.
        /// </summary>
        private void cmbBilledType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// A blank LR weight gets "0" back, so later numeric conversions of this box have a value
        /// to parse.
        /// </summary>
        private void txtLRWEIGHT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()))
            {
                txtLRWEIGHT.Text = "0";
            }
        }

        /// <summary>
        /// With the received weight left blank, the difference is simply the LR weight: an LR
        /// weight of 12.5 and a received weight of 0 give a difference of 12.5.
        /// </summary>
        private void txtRECVDWEIGHT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()))
            {
                txtRECVDWEIGHT.Text = "0";
                txtDifference.Text = txtLRWEIGHT.Text.Trim();
            }
        }

        /// <summary>
        /// Keeps txtDifference as the absolute gap between the LR weight and the received weight,
        /// formatted to three decimals.
        /// </summary>
        private void txtRECVDWEIGHT_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A cleared box is reset to "0", and the difference falls back to the LR weight as
                // typed.
                if (string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()))
                {
                    txtRECVDWEIGHT.Text = "0";
                    txtDifference.Text = txtLRWEIGHT.Text.Trim();
                }
                else
                {
                    // If the LR weight is blank, the whole received weight counts as the
                    // difference.
                    if (string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()))
                    {
                        txtDifference.Text = txtRECVDWEIGHT.Text.Trim();
                    }
                    else if (Convert.ToDouble(txtLRWEIGHT.Text.Trim()) > Convert.ToDouble(txtRECVDWEIGHT.Text.Trim()))
                    {
                        // The subtraction is ordered so the result is never negative. An LR weight
                        // of 20 and a received weight of 18.25 give "1.750", and swapping the two
                        // values gives the same result.
                        txtDifference.Text = (Convert.ToDouble(txtLRWEIGHT.Text.Trim()) - Convert.ToDouble(txtRECVDWEIGHT.Text.Trim())).ToString("0.000");
                    }
                    else
                    {
                        txtDifference.Text = (Convert.ToDouble(txtRECVDWEIGHT.Text.Trim()) - Convert.ToDouble(txtLRWEIGHT.Text.Trim())).ToString("0.000");
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Any key press in the vehicle box hides the tooltip that toolTipTitle shows for this
        /// control.
        /// </summary>
        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtVEHICLENO);
        }

        /// <summary>
        /// Down hands focus to the suggestion grid and moves the selection one row down. Enter
        /// accepts the top suggestion without entering the grid.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvVehOwnerList;
                // After a key release has selected row 0, the first Down selects row 1; on the
                // last row the selection stays where it is.
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int totalRow = dgvVehOwnerList.Rows.Count;
                    int selectedrowindex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (selectedrowindex == totalRow - 1)
                    {
                    }
                    else
                    {
                        dgvVehOwnerList.ClearSelection();
                        dgvVehOwnerList.Rows[selectedrowindex + 1].Selected = true;
                        // CurrentCell moves with the selection so the grid's own Enter handler,
                        // which reads CurrentCell.RowIndex, picks the same row.
                        dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[selectedrowindex + 1].Cells[0];
                    }
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                // Enter takes row 0, the first match, whatever is selected. The columns map to
                // vehicle number, vehicle type, provider id and provider name, in that order.
                if (dgvVehOwnerList.Visible == true && dgvVehOwnerList.Rows.Count > 0)
                {
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                    cmbVEHICLETYPE.Text = dgvVehOwnerList.Rows[0].Cells[1].FormattedValue.ToString();
                    txtVEHPROID.Text = dgvVehOwnerList.Rows[0].Cells[2].FormattedValue.ToString();
                    txtVEHPRONAME.Text = dgvVehOwnerList.Rows[0].Cells[3].FormattedValue.ToString();
                    dgvVehOwnerList.Focus();
                    dgvVehOwnerList.Visible = false;
                    // Once the grid is hidden, focus moves to the provider id box that the chosen
                    // row has just filled.
                    txtVEHPROID.Focus();
                }
            }
        }

        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // LButton (1) and Back (8) combine to 9, the value of Keys.Tab, so this matches
            // Shift+Tab and hides the suggestions when the user tabs backwards out of the box.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvVehOwnerList.Visible = false;
            }
        }

        /// <summary>
        /// Every key release with non-blank text re-runs the database search and rebinds the grid,
        /// so the list narrows as the vehicle number is typed.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                dgvVehOwnerList.Visible = true;
                dgvVehOwnerList.DataSource = PopulateVehicleNoDataGridView();
                // The DataBindingComplete handler clears the selection on bind. Row 0 is selected
                // again here so Down and Enter start from the first match.
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    dgvVehOwnerList.Rows[0].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[0].Cells[0];
                }
            }
            else
            {
                // A blank box unbinds and hides the grid instead of querying with an empty term.
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
            }
        }

        /// <summary>
        /// Runs SP_LEDGERKEYUP with the action "VEHICLE" and the trimmed vehicle text as the search
        /// term, and returns the matching rows. It returns null for blank text or on a
        /// SqlException, and the caller binds that null, which leaves the grid with no rows. Other
        /// exception types are not caught here.
        /// </summary>
        private DataTable PopulateVehicleNoDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The adapter wraps the shared cmd, so parameters added through SelectCommand
                    // land on that command. Fill opens a closed connection itself and closes it
                    // again when done.
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "VEHICLE");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtVEHICLENO.Text.Trim());
                    // A fresh DataTable is made on each search, so rows from a previous search are
                    // not merged into the new result.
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
                // Close runs on every path, including the early null returns.
                con.Close();
            }
        }

        /// <summary>
        /// Clearing the vehicle number also clears the vehicle type; the provider fields keep their
        /// values.
        /// </summary>
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                cmbVEHICLETYPE.Text = "";
            }
        }

        /// <summary>
        /// Clearing here removes the default selection that binding makes. The KeyUp handler then
        /// chooses which row to select.
        /// </summary>
        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }

        /// <summary>
        /// Up and Down move the highlighted row through the helper methods. Enter copies the
        /// current row into the vehicle fields and hides the grid, and Escape sends focus back to
        /// the box with its text selected for retyping.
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
                    // The row is taken from CurrentCell, with the columns in the same order as the
                    // text box's Enter path.
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    cmbVEHICLETYPE.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    txtVEHPROID.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[2].FormattedValue.ToString();
                    txtVEHPRONAME.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[3].FormattedValue.ToString();
                    dgvVehOwnerList.Visible = false;
                    txtVEHPROID.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Selecting the trimmed length highlights the typed text, and the grid stays
                // visible.
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }

        /// <summary>
        /// Moves the selection up one row and stops at the first row. Nothing happens when the grid
        /// is empty or no row is selected.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int totalRow = dgvVehOwnerList.Rows.Count;
                    int selectedrowindex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (selectedrowindex == 0)
                    {
                    }
                    else
                    {
                        dgvVehOwnerList.ClearSelection();
                        dgvVehOwnerList.Rows[selectedrowindex - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is caught and discarded, so a failed move leaves the selection as
                // it was.
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the selection down one row and stops at the last. With 5 rows and row 4 selected,
        /// totalRow - 1 is 4, so nothing moves.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int totalRow = dgvVehOwnerList.Rows.Count;
                    int selectedrowindex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (selectedrowindex == totalRow - 1)
                    {
                    }
                    else
                    {
                        dgvVehOwnerList.ClearSelection();
                        dgvVehOwnerList.Rows[selectedrowindex + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Any key press in the party id box hides the tooltip that toolTipTitle shows for it.
        /// </summary>
        private void txtFROMPARTYID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtFROMPARTYID);
        }

        /// <summary>
        /// Works like the vehicle box's key handling, for the from-party lookup in dgvSourceList,
        /// whose two columns are the party id and the party name.
        /// </summary>
        private void txtFROMPARTYID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvSourceList;
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int totalRow = dgvSourceList.Rows.Count;
                    int selectedrowindex = dgvSourceList.SelectedCells[0].OwningRow.Index;
                    if (selectedrowindex == totalRow - 1)
                    {
                    }
                    else
                    {
                        dgvSourceList.ClearSelection();
                        dgvSourceList.Rows[selectedrowindex + 1].Selected = true;
                        // CurrentCell follows the selection so the grid's Enter handler picks the
                        // highlighted party.
                        dgvSourceList.CurrentCell = dgvSourceList.Rows[selectedrowindex + 1].Cells[0];
                    }
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvSourceList.Visible == true && dgvSourceList.Rows.Count > 0)
                {
                    // Enter takes the top match, fills the id and the name, and moves focus to the
                    // from-location box.
                    txtFROMPARTYID.Text = dgvSourceList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtFROMPARTYNAME.Text = dgvSourceList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvSourceList.Focus();
                    dgvSourceList.Visible = false;
                    txtFROMLOCATION.Focus();
                }
            }
        }

        private void txtFROMPARTYID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab, written as LButton | Back | Shift, hides the party suggestions when the
            // user tabs backwards.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvSourceList.Visible = false;
            }
        }

        /// <summary>
        /// Re-queries the party list on every key release with non-blank text and selects the first
        /// row. Blank text unbinds and hides the grid.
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

        /// <summary>
        /// Runs the same search as for vehicles but with the action "LEDGER" and the party id text
        /// as the term. It returns null for blank text or on a SqlException.
        /// </summary>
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
        /// A blank party id also clears the party name, so no name is left without an id.
        /// </summary>
        private void txtFROMPARTYID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
            {
                txtFROMPARTYNAME.Text = "";
            }
        }

        /// <summary>
        /// Clears the selection that binding leaves; the party box's KeyUp handler then selects row
        /// 0.
        /// </summary>
        private void dgvSourceList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSourceList.ClearSelection();
        }

        /// <summary>
        /// Up and Down step through the parties, Enter copies the current row's id and name and
        /// moves on to the from-location box, and Escape returns to the id box with its text
        /// highlighted.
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
            if (e.KeyCode == Keys.Return)
            {
                if (dgvSourceList.Rows.Count > 0)
                {
                    // The row comes from CurrentCell.RowIndex, which the text box's Down handler
                    // keeps in step with the selection.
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
    }
}
