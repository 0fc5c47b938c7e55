/*
 * Runs the inward bill preview and the two type-ahead lookups, one for vehicle number and one for
 * the bill-to ledger. The preview button checks the header fields in a fixed order. It then
 * empties PCSNP_PREVIEWHISTORY, inserts one row per bilty in dgvBILL and opens the preview form,
 * handing it the form's controls through a delegate. Each lookup queries SP_LEDGERKEYUP on every
 * key release and binds the result to a hidden grid; arrow keys move the selection and Return
 * copies the chosen row back into the text boxes. The form-level fields cmd, da, dt and con are
 * shared by every query here, and pvtype and statetype, set by the bill-to pick, feed the preview
 * inserts and BINDTAX.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Linq;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOINWARDTWO : System.Windows.Forms.Form
    {
        /// <summary>
        /// Validates in order and shows only the first failure, focusing the offending box. Nothing
        /// is written unless every check passes and rbtnNEW is checked; with rbtnNEW unchecked and
        /// valid input the click does nothing. Every row is inserted before the preview form opens,
        /// so the report reads a complete set.
        /// </summary>
        private void btnPREVIEW_Click(object sender, EventArgs e)
        {
            try
            {
                // Trimming first makes whitespace-only input count as empty.
                if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                    txtREFERENCENO.Focus();
                }
                else if (rbtnNEW.Checked == true && INVOICEEXIST().Equals("Exist"))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("REFERENCE NO. ALREADY EXIST", txtREFERENCENO);
                    txtREFERENCENO.Focus();
                }
                else if (string.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "Empty";
                    toolTip.Show("INVOICE NO. SHOULDN'T EMPTY", txtINVOICENO);
                    txtINVOICENO.Focus();
                }
                else if (string.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("BILL TO SHOULDN'T EMPTY", txtBILLTOID);
                    txtBILLTOID.Focus();
                }
                else if (BILLTOEXIST().Equals("Does Not Exist"))
                {
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    toolTip.Show("BILL TO DOESN'T EXIST", txtBILLTOID);
                    dgvBillToList.DataSource = null;
                    dgvBillToList.Visible = false;
                    txtBILLTOID.Focus();
                    txtBILLTOID.Select(0, txtBILLTOID.Text.Trim().ToString().Length);
                }
                else if (dgvBILL.Rows.Count <= 0)
                {
                    MessageBox.Show("MUST BE ONE BILTY IN A INVOICE");
                }
                else if (rbtnNEW.Checked == true)
                {
                    // Empties the whole preview table with no filter, so afterwards it holds only
                    // this preview's rows. This must run before the insert loop, or earlier
                    // previews' rows would appear in the report.
                    string sql = "delete from PCSNP_PREVIEWHISTORY";

                    cmd = new SqlCommand(sql, con);

                    // The connection is opened and closed around each command, and the finally
                    // block closes it if an exception leaves it open.
                    con.Open();

                    cmd.ExecuteNonQuery();

                    con.Close();

                    // Writes one row per bilty. The header values (reference, invoice, dates,
                    // bill-to, totals, remark) repeat on every row, while the bilty values come
                    // from that row's cells. For example, three grid rows give three rows sharing
                    // one TH_No.
                    for (int i = 0; i < dgvBILL.Rows.Count; i++)
                    {


                        string query = "insert into PCSNP_PREVIEWHISTORY(TH_No,TH_InwardInvoiceNo,TH_Date,TH_LedgerEntryDate,TH_BillToId,TH_BillToName,TH_PType,TH_VehicleProviderId,TH_VehicleProviderName,TH_BiltyNo,TH_BiltyDate,TH_VehicleNo,TH_FPartyId,TH_FPartyName,TH_TPartyId,TH_TPartyName,TH_PARTICULAR,TH_SACCODE,TH_GrossWeight,TH_TareWeight,TH_LWPER,TH_NetWeight,TH_LRWeight,TH_RecvdWeight,TH_FreightWeight,TH_BillWeight,TH_FreightRate,TH_TAXCODE,TH_DISCPER,TH_DISCAMT,TH_GROSSAMOUNT,TH_TAX,TH_TAXAMT,TH_NONTAXAMT,TH_TAXPER,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_BILLTHID,TH_TripType,TH_FuelAmt,TH_AdjustFuel,TH_DriverTripAmt,TH_AdjustCash,TH_LoadingRate,TH_LoadingAmount,TH_UnLoadingRate,TH_UnLoadingAmount,TH_AltSlipNo,TH_DEFAMT,TH_ROUNDOFF,TH_EXTRALABEL4,TH_SHORTAGEAL,TH_SHORTAGE,TH_EXTRALABEL1,TH_FUELAL,TH_IWBFUELAMT,TH_EXTRALABEL2,TH_EXPENSESAL,TH_EXPENSES,TH_EXTRALABEL3,TH_EXTRAAL,TH_EXTRA,TH_AMOUNT,TH_TDSROUNDOFF,TH_Remark,TH_Type,TH_THStatus,TH_AddDate,TH_Uid,Session,SubFirm,Firm)values(@TH_No,@TH_InwardInvoiceNo,@TH_Date,@TH_LedgerEntryDate,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_VehicleProviderId,@TH_VehicleProviderName,@TH_BiltyNo,@TH_BiltyDate,@TH_VehicleNo,@TH_FPartyId,@TH_FPartyName,@TH_TPartyId,@TH_TPartyName,@TH_PARTICULAR,@TH_SACCODE,@TH_GrossWeight,@TH_TareWeight,@TH_LWPER,@TH_NetWeight,@TH_LRWeight,@TH_RecvdWeight,@TH_FreightWeight,@TH_BillWeight,@TH_FreightRate,@TH_TAXCODE,@TH_DISCPER,@TH_DISCAMT,@TH_GROSSAMOUNT,@TH_TAX,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAXPER,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_BILLTHID,@TH_TripType,@TH_FuelAmt,@TH_AdjustFuel,@TH_DriverTripAmt,@TH_AdjustCash,@TH_LoadingRate,@TH_LoadingAmount,@TH_UnLoadingRate,@TH_UnLoadingAmount,@TH_AltSlipNo,@TH_DEFAMT,@TH_ROUNDOFF,@TH_EXTRALABEL4,@TH_SHORTAGEAL,@TH_SHORTAGE,@TH_EXTRALABEL1,@TH_FUELAL,@TH_IWBFUELAMT,@TH_EXTRALABEL2,@TH_EXPENSESAL,@TH_EXPENSES,@TH_EXTRALABEL3,@TH_EXTRAAL,@TH_EXTRA,@TH_AMOUNT,@TH_TDSROUNDOFF,@TH_Remark,@TH_Type,@TH_THStatus,@TH_AddDate,@TH_Uid,@Session,@SubFirm,@Firm)";

                        // A fresh command per row keeps parameters from piling up across
                        // iterations under the same names.
                        cmd = new SqlCommand(query, con);

                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Date", dateBill.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_LedgerEntryDate", dateLedgerEntry.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                        // pvtype holds whatever was last copied from column 3 of the bill-to
                        // lookup, so typing an id without picking from the list leaves its earlier
                        // value.
                        cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                        // The vehicle provider id and name are filled from the same bill-to text
                        // boxes as the two parameters above.
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderId", txtBILLTOID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtBILLTONAME.Text.Trim());
                        // Cells are read by fixed position using their displayed text, so
                        // reordering dgvBILL columns changes which value lands in which database
                        // column.
                        cmd.Parameters.AddWithValue("@TH_BiltyNo", dgvBILL.Rows[i].Cells[2].FormattedValue.ToString());
                        // The displayed date text is parsed with the current culture. Text it
                        // cannot parse throws FormatException, reported under the general catch,
                        // and rows from earlier iterations are already saved by then.
                        cmd.Parameters.AddWithValue("@TH_BiltyDate", Convert.ToDateTime(dgvBILL.Rows[i].Cells[3].FormattedValue.ToString()));
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvBILL.Rows[i].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_FPartyId", dgvBILL.Rows[i].Cells[5].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_FPartyName", dgvBILL.Rows[i].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TPartyId", dgvBILL.Rows[i].Cells[7].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TPartyName", dgvBILL.Rows[i].Cells[8].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvBILL.Rows[i].Cells[9].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_SACCODE", dgvBILL.Rows[i].Cells[10].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_GrossWeight", dgvBILL.Rows[i].Cells[11].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TareWeight", dgvBILL.Rows[i].Cells[12].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_LWPER", dgvBILL.Rows[i].Cells[13].FormattedValue.ToString());
                        // Column 14 supplies net, LR, received, freight and bill weight, so all
                        // five are stored with the same value.
                        cmd.Parameters.AddWithValue("@TH_NetWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_LRWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_RecvdWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_FreightWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_BillWeight", dgvBILL.Rows[i].Cells[14].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_FreightRate", dgvBILL.Rows[i].Cells[15].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAXCODE", dgvBILL.Rows[i].Cells[16].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_DISCPER", dgvBILL.Rows[i].Cells[17].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_DISCAMT", dgvBILL.Rows[i].Cells[18].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_GROSSAMOUNT", dgvBILL.Rows[i].Cells[19].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAX", dgvBILL.Rows[i].Cells[20].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAXAMT", dgvBILL.Rows[i].Cells[21].FormattedValue.ToString());

                        cmd.Parameters.AddWithValue("@TH_NONTAXAMT", dgvBILL.Rows[i].Cells[22].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAXPER", dgvBILL.Rows[i].Cells[23].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_SGSTPER", dgvBILL.Rows[i].Cells[24].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_SGSTAMT", dgvBILL.Rows[i].Cells[25].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_CGSTPER", dgvBILL.Rows[i].Cells[26].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_CGSTAMT", dgvBILL.Rows[i].Cells[27].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_CESSPER", dgvBILL.Rows[i].Cells[28].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_CESSAMT", dgvBILL.Rows[i].Cells[29].FormattedValue.ToString());
                        // Empty text gives 0, a positive number is kept and zero or a negative
                        // number gives 0. For example, "17" stores 17 and "-3" stores 0.
                        // Non-numeric text throws FormatException.
                        cmd.Parameters.AddWithValue("@TH_BILLTHID", !string.IsNullOrEmpty(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) ? Convert.ToInt32(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) > 0 ? Convert.ToInt32(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) : 0 : 0);
                        // A blank trip type is stored as "Billed".
                        cmd.Parameters.AddWithValue("@TH_TripType", !string.IsNullOrEmpty(dgvBILL.Rows[i].Cells[31].FormattedValue.ToString()) ? dgvBILL.Rows[i].Cells[31].FormattedValue.ToString() : "Billed");
                        cmd.Parameters.AddWithValue("@TH_FuelAmt", dgvBILL.Rows[i].Cells[32].FormattedValue.ToString());
                        // Convert.ToBoolean accepts "True" or "False" in any letter case and
                        // throws on other text; column 35 below is read the same way.
                        cmd.Parameters.AddWithValue("@TH_AdjustFuel", Convert.ToBoolean(dgvBILL.Rows[i].Cells[33].FormattedValue.ToString()));
                        cmd.Parameters.AddWithValue("@TH_DriverTripAmt", dgvBILL.Rows[i].Cells[34].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_AdjustCash", Convert.ToBoolean(dgvBILL.Rows[i].Cells[35].FormattedValue.ToString()));
                        cmd.Parameters.AddWithValue("@TH_LoadingRate", dgvBILL.Rows[i].Cells[36].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_LoadingAmount", dgvBILL.Rows[i].Cells[37].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_UnLoadingRate", dgvBILL.Rows[i].Cells[38].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", dgvBILL.Rows[i].Cells[39].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_AltSlipNo", dgvBILL.Rows[i].Cells[40].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_DEFAMT", dgvBILL.Rows[i].Cells[41].FormattedValue.ToString());
                        // The remaining values come from form-level boxes, so they are identical
                        // on every row of one preview.
                        cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_EXTRALABEL4", txtEXTRALABEL4.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_SHORTAGEAL", cmbSHORTAGEAL.Text.Trim());
                        // Blank adjustment amounts are stored as "0.00" rather than an empty
                        // string; the fuel, expense and extra amounts below follow the same rule.
                        cmd.Parameters.AddWithValue("@TH_SHORTAGE", !string.IsNullOrEmpty(txtSHORTAGE.Text.Trim()) ? txtSHORTAGE.Text.Trim() : "0.00");
                        cmd.Parameters.AddWithValue("@TH_EXTRALABEL1", txtEXTRALABEL1.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FUELAL", cmbFUELAL.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_IWBFUELAMT", !string.IsNullOrEmpty(txtISFUEL.Text.Trim()) ? txtISFUEL.Text.Trim() : "0.00");
                        cmd.Parameters.AddWithValue("@TH_EXTRALABEL2", txtEXTRALABEL2.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_EXPENSESAL", cmbEXPENSEAL.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_EXPENSES", !string.IsNullOrEmpty(txtOTHEXP.Text.Trim()) ? txtOTHEXP.Text.Trim() : "0.00");
                        cmd.Parameters.AddWithValue("@TH_EXTRALABEL3", txtEXTRALABEL3.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_EXTRAAL", cmbEXTRAAL.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_EXTRA", !string.IsNullOrEmpty(txtEXTRA.Text.Trim()) ? txtEXTRA.Text.Trim() : "0.00");
                        // Blank net amount stores 0; otherwise the text is parsed as decimal, so
                        // "1250.50" stores 1250.50 and non-numeric text throws FormatException.
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", Convert.ToInt32(txtNETAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtNETAMOUNT.Text.Trim()) : 0);
                        // Formats to two decimals, so a value of 0.4 is sent as "0.40".
                        cmd.Parameters.AddWithValue("@TH_TDSROUNDOFF", rndoffatertds.ToString("0.00"));
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                        // Every preview row is tagged with this fixed type and status "C".
                        cmd.Parameters.AddWithValue("@TH_Type", "INWARD BILL");
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        // Taking the date part drops the time of day, so the stored value is
                        // today's date at midnight. The value does not depend on the current
                        // culture.
                        cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                        // buid, session and organization are form-level values written unchanged
                        // on each row.
                        cmd.Parameters.AddWithValue("@TH_Uid", buid);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);

                        con.Open();

                        cmd.ExecuteNonQuery();

                        con.Close();
                    }
                    // Created only after the loop finishes, so the report opens on the full set of
                    // rows.
                    REPORT.PREVIEWINWARDBILLPRINTFORM DD = new REPORT.PREVIEWINWARDBILLPRINTFORM();

                    // The delegate wraps DD.TRIPCFTDATA and Invoke calls it synchronously, passing
                    // the reference box, bill-to boxes, format combo and firm data before the form
                    // is shown.
                    new delPASSDATA(DD.TRIPCFTDATA).Invoke(txtREFERENCENO, txtBILLTOID, txtBILLTONAME, cmbBILLFORMAT, billformat, alloweddecimalw, session, cmbFIRM, organization);

                    DD.Show();


                    // After the preview opens, all four lookup grids are unbound and hidden so no
                    // stale suggestion list stays on screen.
                    dgvVehOwnerList.DataSource = null;
                    dgvVehOwnerList.Visible = false;

                    dgvSourceList.DataSource = null;
                    dgvSourceList.Visible = false;

                    dgvDestinationList.DataSource = null;
                    dgvDestinationList.Visible = false;

                    dgvBillToList.DataSource = null;
                    dgvBillToList.Visible = false;
                }

            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 4551", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 4555", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success and on failure. Calling Close on a SqlConnection that is already
                // closed raises no error, so the earlier Close calls do no harm.
                con.Close();
            }
        }
        

        /// <summary>
        /// Typing in the box hides the validation tooltip that the preview button may have shown on
        /// it.
        /// </summary>
        private void txtINVOICENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtINVOICENO);
        }

        private void txtREFERENCENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtREFERENCENO);
        }

        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtVEHICLENO);
        }

        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on every key release, arrows included, so the list is re-queried each time. Setting
        /// DataSource raises DataBindingComplete, which clears the selection; the lines after it
        /// then select row 0 again and make it current, so Return picks the top match.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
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
        /// Calls SP_LEDGERKEYUP with action VEHICLE and the trimmed text, and also keeps the result
        /// in the shared dt field. It returns null for blank text or a database error; a null
        /// DataSource leaves the grid with no rows, and no message is shown. Fill opens a closed
        /// connection itself and closes it again.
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
                    return null;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Down moves keyboard focus into the list and steps the selection one row, staying put on
        /// the last row; with 3 rows and row 2 selected nothing changes. Return typed in the box
        /// always takes row 0, whatever is highlighted.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvVehOwnerList;

                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int count1 = dgvVehOwnerList.Rows.Count;
                    int i = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (i == count1 - 1)
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[i + 1].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[i + 1].Cells[0];


                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvVehOwnerList.Visible == true && dgvVehOwnerList.Rows.Count > 0)
                {
                    // Copies the vehicle number from column 0 of the first row, then hides the
                    // list and moves on to the material box.
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvVehOwnerList.Focus();
                    dgvVehOwnerList.Visible = false;
                    txtMATERIAL.Focus();
                }
            }
        }

        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

            // Hides the list only when the key data equals exactly this combined Keys value.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvVehOwnerList.Visible = false;
            }

        }

        /// <summary>
        /// Leaves no row highlighted after binding; the KeyUp handler reselects row 0 once binding
        /// completes.
        /// </summary>
        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }

        /// <summary>
        /// Up and Down go through the helpers, which stop at the ends of the list. Return copies
        /// column 0 from the row holding CurrentCell, hides the list and moves on to the material
        /// box. Escape returns to the text box with its text selected.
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
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvVehOwnerList.Visible = false;
                    txtMATERIAL.Focus();
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }

        /// <summary>
        /// Uses the row of the first selected cell as the current index and returns unchanged at
        /// row 0; otherwise it selects the row above. Any exception is swallowed, so a failed move
        /// just leaves the selection as it was.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int count1 = dgvVehOwnerList.Rows.Count;
                    int i = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (i == 0)
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[i - 1].Selected = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as the upward move but toward the end: with 5 rows and index 4 selected it returns
        /// without change, otherwise it selects the next row.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int count1 = dgvVehOwnerList.Rows.Count;
                    int i = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (i == count1 - 1)
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[i + 1].Selected = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Typing hides the tooltip that the preview button's bill-to checks may have shown.
        /// </summary>
        private void txtBILLTOID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtBILLTOID);
        }

        /// <summary>
        /// Down works as in the vehicle box. Return copies id, name, pvtype (column 3) and
        /// statetype (column 6) from the first row, and BINDTAX runs only after both fields are
        /// updated, then focus moves to the source box.
        /// </summary>
        private void txtBILLTOID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvBillToList;

                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int count1 = dgvBillToList.Rows.Count;
                    int i = dgvBillToList.SelectedCells[0].OwningRow.Index;
                    if (i == count1 - 1)
                    {
                        return;
                    }
                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[i + 1].Selected = true;
                    dgvBillToList.CurrentCell = dgvBillToList.Rows[i + 1].Cells[0];


                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvBillToList.Visible == true && dgvBillToList.Rows.Count > 0)
                {
                    txtBILLTOID.Text = dgvBillToList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtBILLTONAME.Text = dgvBillToList.Rows[0].Cells[1].FormattedValue.ToString();
                    pvtype = dgvBillToList.Rows[0].Cells[3].FormattedValue.ToString();
                    statetype = dgvBillToList.Rows[0].Cells[6].FormattedValue.ToString();
                    BINDTAX();
                    dgvBillToList.Focus();
                    dgvBillToList.Visible = false;
                    txtSOURCEID.Focus();
                }
            }
        }

        private void txtBILLTOID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvBillToList.Visible = false;
            }

        }

        /// <summary>
        /// Re-queries the ledger list on each key release and reselects row 0 after binding, the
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

        /// <summary>
        /// Same query shape as the vehicle lookup but with action LEDGER. A blank box or a database
        /// error returns null, which leaves the list with no rows.
        /// </summary>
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
                    return null;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// A blank id clears the name so it does not keep a stale value; pvtype and statetype are
        /// left as they were.
        /// </summary>
        private void txtBILLTOID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtBILLTOID.Text.Trim()))
            {
                txtBILLTONAME.Text = "";
            }
        }

        /// <summary>
        /// Leaves no row highlighted after binding, matching the vehicle list.
        /// </summary>
        private void dgvBillToList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvBillToList.ClearSelection();
        }

        /// <summary>
        /// Return takes the row holding CurrentCell and fills the same four values as the text-box
        /// Return path before calling BINDTAX. Escape goes back to the id box with its text
        /// selected.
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

                    pvtype = dgvBillToList.Rows[dgvBillToList.CurrentCell.RowIndex].Cells[3].FormattedValue.ToString();
                    statetype = dgvBillToList.Rows[dgvBillToList.CurrentCell.RowIndex].Cells[6].FormattedValue.ToString();

                    BINDTAX();
                    dgvBillToList.Visible = false;
                    txtSOURCEID.Focus();
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtBILLTOID.Select(0, txtBILLTOID.Text.Trim().Length);
                txtBILLTOID.Focus();
            }
        }

        /// <summary>
        /// Moves the bill-to selection up one row and stops at row 0; exceptions are swallowed.
        /// </summary>
        private void moveBillToLedgerUp()
        {
            try
            {
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int count1 = dgvBillToList.Rows.Count;
                    int i = dgvBillToList.SelectedCells[0].OwningRow.Index;
                    if (i == 0)
                    {
                        return;
                    }
                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[i - 1].Selected = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Moves the bill-to selection down one row and stops at the last row; exceptions are
        /// swallowed.
        /// </summary>
        private void moveBillToLedgerDown()
        {
            try
            {
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int count1 = dgvBillToList.Rows.Count;
                    int i = dgvBillToList.SelectedCells[0].OwningRow.Index;
                    if (i == count1 - 1)
                    {
                        return;
                    }
                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[i + 1].Selected = true;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
