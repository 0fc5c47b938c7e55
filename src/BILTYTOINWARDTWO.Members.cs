/*
 * Saves, deletes or cancels, and prints an inward bill held on a form, and opens the bilty picker
 * that fills its grid. Save checks the form fields in a fixed order. It then writes one
 * trip-history row for each line of dgvBILL, copying the bill-level fields from the form into
 * every row, and flags each line's bilty by the id held in cell 30. Delete walks the same grid to
 * undo those flags before it removes or cancels the bill and its settlement rows. All database
 * work shares the form's con and cmd fields, opening and closing the connection around each
 * statement, and the handlers that touch the database close it again in finally.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOINWARDTWO : Form
    {
        /// <summary>
        /// Saves the inward bill on the form under its reference number: one INWARD BILL row per
        /// grid line (the columns the preview writes), the bilty of each line marked as converted
        /// to inward bill (TH_CTI). The party's account row is the inward bilty's own (ASINWARDBILTY),
        /// so the bill writes none. A modify replaces the rows of the reference number. The checks
        /// are the preview's.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            // A SqlException is shown under "ERROR 4551" and any other exception under "ERROR
            // 4555". The finally block closes con, so a throw between Open and Close does not
            // leave the connection open.
            try
            {
                // The checks run in order and the first one that fails shows its message and ends
                // the click. Nothing is written to the database until every check has passed.
                if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                    txtREFERENCENO.Focus();
                }
                else if (rbtnNEW.Checked == true && INVOICEEXIST().Equals("Exist"))
                {
                    // Reached only in new mode when INVOICEEXIST returns exactly "Exist". Modify
                    // mode skips this check because it rewrites a reference number that already
                    // exists.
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
                    // The save stops only when BILLTOEXIST returns exactly "Does Not Exist"; any
                    // other return lets it continue. The suggestion grid is unbound and hidden,
                    // and the trimmed length of the ID is selected so the next keystroke replaces
                    // it.
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    toolTip.Show("BILL TO DOESN'T EXIST", txtBILLTOID);
                    dgvBillToList.DataSource = null;
                    dgvBillToList.Visible = false;
                    txtBILLTOID.Focus();
                    txtBILLTOID.Select(0, txtBILLTOID.Text.Trim().ToString().Length);
                }
                else if (dgvBILL.Rows.Count <= 0)
                {
                    // Refusing an empty grid matters because the loop below would write no rows
                    // while the log and the success message still ran.
                    MessageBox.Show("MUST BE ONE BILTY IN A INVOICE");
                }
                else
                {
                    if (rbtnNEW.Checked == true)
                    {
                        // Takes the reference number (prefix and number) from the series.
                        GETCURRINWARDREFERENCESERIESBIND();
                    }
                    if (rbtnMODIFY.Checked == true)
                    {
                        // The bill is written again from the form.
                        string delsql = "delete from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        // All five keys must match the values the insert below writes: the type
                        // "INWARD BILL", the session, the firm combo text and the organization.
                        // The delete then finds the rows the earlier save wrote only if the firm
                        // combo still shows the same sub-firm.
                        cmd = new SqlCommand(delsql, con);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "INWARD BILL");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }

                    // One insert runs per grid line, and every row repeats the bill-level fields:
                    // reference, invoice number, dates, bill-to, adjustments and net amount. The
                    // bill is therefore the set of rows that share TH_No and TH_Type "INWARD
                    // BILL".
                    for (int i = 0; i < dgvBILL.Rows.Count; i++)
                    {
                        // The column list and the values list are paired by position, so a column
                        // added to one must be added to the other at the same place.
                        string query = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_InwardInvoiceNo,TH_Date,TH_LedgerEntryDate,TH_BillToId,TH_BillToName,TH_PType,TH_VehicleProviderId,TH_VehicleProviderName,TH_BiltyNo,TH_BiltyDate,TH_VehicleNo,TH_FPartyId,TH_FPartyName,TH_TPartyId,TH_TPartyName,TH_PARTICULAR,TH_SACCODE,TH_GrossWeight,TH_TareWeight,TH_LWPER,TH_NetWeight,TH_LRWeight,TH_RecvdWeight,TH_FreightWeight,TH_BillWeight,TH_FreightRate,TH_TAXCODE,TH_DISCPER,TH_DISCAMT,TH_GROSSAMOUNT,TH_TAX,TH_TAXAMT,TH_NONTAXAMT,TH_TAXPER,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_BILLTHID,TH_TripType,TH_FuelAmt,TH_AdjustFuel,TH_DriverTripAmt,TH_AdjustCash,TH_LoadingRate,TH_LoadingAmount,TH_UnLoadingRate,TH_UnLoadingAmount,TH_AltSlipNo,TH_DEFAMT,TH_ROUNDOFF,TH_EXTRALABEL4,TH_SHORTAGEAL,TH_SHORTAGE,TH_EXTRALABEL1,TH_FUELAL,TH_IWBFUELAMT,TH_EXTRALABEL2,TH_EXPENSESAL,TH_EXPENSES,TH_EXTRALABEL3,TH_EXTRAAL,TH_EXTRA,TH_AMOUNT,TH_TDSROUNDOFF,TH_Remark,TH_Type,TH_THStatus,TH_AddDate,TH_Uid,Session,SubFirm,Firm)values(@TH_Prefix,@TH_No,@TH_InwardInvoiceNo,@TH_Date,@TH_LedgerEntryDate,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_VehicleProviderId,@TH_VehicleProviderName,@TH_BiltyNo,@TH_BiltyDate,@TH_VehicleNo,@TH_FPartyId,@TH_FPartyName,@TH_TPartyId,@TH_TPartyName,@TH_PARTICULAR,@TH_SACCODE,@TH_GrossWeight,@TH_TareWeight,@TH_LWPER,@TH_NetWeight,@TH_LRWeight,@TH_RecvdWeight,@TH_FreightWeight,@TH_BillWeight,@TH_FreightRate,@TH_TAXCODE,@TH_DISCPER,@TH_DISCAMT,@TH_GROSSAMOUNT,@TH_TAX,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAXPER,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_BILLTHID,@TH_TripType,@TH_FuelAmt,@TH_AdjustFuel,@TH_DriverTripAmt,@TH_AdjustCash,@TH_LoadingRate,@TH_LoadingAmount,@TH_UnLoadingRate,@TH_UnLoadingAmount,@TH_AltSlipNo,@TH_DEFAMT,@TH_ROUNDOFF,@TH_EXTRALABEL4,@TH_SHORTAGEAL,@TH_SHORTAGE,@TH_EXTRALABEL1,@TH_FUELAL,@TH_IWBFUELAMT,@TH_EXTRALABEL2,@TH_EXPENSESAL,@TH_EXPENSES,@TH_EXTRALABEL3,@TH_EXTRAAL,@TH_EXTRA,@TH_AMOUNT,@TH_TDSROUNDOFF,@TH_Remark,@TH_Type,@TH_THStatus,@TH_AddDate,@TH_Uid,@Session,@SubFirm,@Firm)";
                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Date", dateBill.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_LedgerEntryDate", dateLedgerEntry.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                        // The vehicle provider id and name are filled from the bill-to boxes, so
                        // the billed party is also stored as the provider.
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderId", txtBILLTOID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtBILLTONAME.Text.Trim());
                        // Grid cells are read by index, 2 to 41, so the grid's column order must
                        // stay as the picker fills it. Most values go in as their displayed text,
                        // and the server converts them to the column types. Text that will not
                        // convert raises a SqlException, reported as "ERROR 4551".
                        cmd.Parameters.AddWithValue("@TH_BiltyNo", dgvBILL.Rows[i].Cells[2].FormattedValue.ToString());
                        // Convert.ToDateTime parses the displayed date with the current culture,
                        // so the grid's date format must parse back under that culture.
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
                        // The moisture box is blank after each added line (the screen resets it to ""): a blank goes in as 0.
                        cmd.Parameters.AddWithValue("@TH_LWPER", !string.IsNullOrEmpty(dgvBILL.Rows[i].Cells[13].FormattedValue.ToString()) ? dgvBILL.Rows[i].Cells[13].FormattedValue.ToString() : "0");
                        // The single net weight in cell 14 goes to all five weight columns: net,
                        // LR, received, freight and bill.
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
                        // Cell 30 holds the bilty's own row id. For example, "57" gives 57, while
                        // "" and "0" and "-3" give 0. Text such as "abc" throws a FormatException,
                        // which the general catch reports as "ERROR 4555".
                        cmd.Parameters.AddWithValue("@TH_BILLTHID", !string.IsNullOrEmpty(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) ? Convert.ToInt32(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) > 0 ? Convert.ToInt32(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) : 0 : 0);
                        // A blank trip type is stored as "Billed".
                        cmd.Parameters.AddWithValue("@TH_TripType", !string.IsNullOrEmpty(dgvBILL.Rows[i].Cells[31].FormattedValue.ToString()) ? dgvBILL.Rows[i].Cells[31].FormattedValue.ToString() : "Billed");
                        cmd.Parameters.AddWithValue("@TH_FuelAmt", dgvBILL.Rows[i].Cells[32].FormattedValue.ToString());
                        // Convert.ToBoolean on a string accepts only "True" or "False", ignoring
                        // case and surrounding spaces. Blank or other text throws and ends the
                        // save under "ERROR 4555"; cell 35 below follows the same rule.
                        cmd.Parameters.AddWithValue("@TH_AdjustFuel", Convert.ToBoolean(dgvBILL.Rows[i].Cells[33].FormattedValue.ToString()));
                        cmd.Parameters.AddWithValue("@TH_DriverTripAmt", dgvBILL.Rows[i].Cells[34].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_AdjustCash", Convert.ToBoolean(dgvBILL.Rows[i].Cells[35].FormattedValue.ToString()));
                        cmd.Parameters.AddWithValue("@TH_LoadingRate", dgvBILL.Rows[i].Cells[36].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_LoadingAmount", dgvBILL.Rows[i].Cells[37].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_UnLoadingRate", dgvBILL.Rows[i].Cells[38].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", dgvBILL.Rows[i].Cells[39].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_AltSlipNo", dgvBILL.Rows[i].Cells[40].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_DEFAMT", dgvBILL.Rows[i].Cells[41].FormattedValue.ToString());
                        // The round-off and the shortage, fuel, expense and extra fields come from
                        // the form, not the line. A bill of three lines therefore stores the same
                        // shortage figure in all three rows.
                        cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_EXTRALABEL4", txtEXTRALABEL4.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_SHORTAGEAL", cmbSHORTAGEAL.Text.Trim());
                        // Blank adjustment amounts are stored as "0.00", while their labels and
                        // account combos go in as typed, even when empty.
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
                        // A non-empty net amount is parsed as decimal. For example, "1250.50"
                        // gives 1250.50, an empty box gives 0, and non-numeric text throws a
                        // FormatException.
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", Convert.ToInt32(txtNETAMOUNT.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtNETAMOUNT.Text.Trim()) : 0);
                        // rndoffatertds is formatted to two decimals, so 0.4 is stored as "0.40".
                        cmd.Parameters.AddWithValue("@TH_TDSROUNDOFF", rndoffatertds.ToString("0.00"));
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "INWARD BILL");
                        // "C" is the status a saved bill row carries; the cancel path of the
                        // delete button sets it to "D".
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        // DateTime.Now.Date drops the time of day, so only the calendar date of
                        // the save is stored.
                        cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                        cmd.Parameters.AddWithValue("@TH_Uid", buid);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // The bilty of the line (its id in column 30) is marked as converted to
                        // inward bill under this reference number.
                        string upsql = "update PCSNP_TRIPHISTORY set TH_CTI=@TH_CTI,TH_CTINO=@TH_CTINO where TH_Id=@TH_Id";
                        cmd = new SqlCommand(upsql, con);
                        cmd.Parameters.AddWithValue("@TH_CTI", "Y");
                        cmd.Parameters.AddWithValue("@TH_CTINO", txtREFERENCENO.Text.Trim());
                        // The id follows the same rule as TH_BILLTHID above. A blank or
                        // non-positive cell becomes 0, and the update then touches only a row
                        // whose TH_Id is 0, if one exists.
                        cmd.Parameters.AddWithValue("@TH_Id", !string.IsNullOrEmpty(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) ? Convert.ToInt32(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) > 0 ? Convert.ToInt32(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) : 0 : 0);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }

                    //INSERT LOG
                    CAPTUREOPERATIONALLOG(rbtnNEW.Checked == true ? "ADD" : "MODIFY");

                    //RESULT
                    MessageBox.Show(rbtnNEW.Checked == true ? "INWARD BILL SAVED SUCCESSFULLY" : "INWARD BILL UPDATED SUCCESSFULLY");

                    // Printing is offered while the form still holds the saved bill.
                    if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        GETPRINT();
                    }

                    // The reset of the mode: a new bill gets the next reference number.
                    rbtnNEW_CheckedChanged(sender, e);
                    rbtnMODIFY_CheckedChanged(sender, e);
                }
            }
            catch (SqlException sqlex)
            {
                // Database errors show the server's message. The validation messages above are
                // tooltips instead, so a dialog here means the checks passed and a statement
                // failed.
                MessageBox.Show(sqlex.Message, "ERROR 4551", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 4555", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closing a connection that is already closed does nothing, so this is harmless
                // after the normal path has closed it.
                con.Close();
            }
        }

        /// <summary>
        /// Yes deletes the loaded bill, No cancels it (its rows kept with status "D"); both release
        /// its bilties (TH_CTI back to "N") and its settlement rows. Cancel changes nothing.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                // The user must hold the deleteinwardbill right or be of type "Admin" or "T".
                // Otherwise the click does nothing at all, not even the mode reset at the end.
                if ((deleteinwardbill) || (gettype.Equals("Admin")) || (gettype.Equals("T")))
                {
                    // Only a bill loaded in modify mode can be deleted or cancelled; in new mode
                    // the "OOPS!!!" message is shown instead.
                    if (rbtnMODIFY.Checked)
                    {
                        if (String.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                        {
                            toolTip.ToolTipTitle = "EMPTY";
                            toolTip.Show("REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                            txtREFERENCENO.Focus();
                            // Returning inside the try still runs finally, but it skips the mode
                            // reset below, so the form stays as it is.
                            return;
                        }
                        // Yes means delete and No means cancel. Cancel writes nothing and falls
                        // through to the mode reset.
                        DialogResult dialogResult = MessageBox.Show("PRESS YES FOR DELETE BILL... NO FOR CANCEL BILL.... CANCEL FOR DO NOTHING", "ARE YOU WANT TO DELETE OR CANCEL ?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Hand);
                        if (dialogResult == DialogResult.Yes || dialogResult == DialogResult.No)
                        {
                            // Bilties are released line by line from the grid, so only bilties
                            // still listed in dgvBILL get TH_CTI "N" and an empty TH_CTINO.
                            for (int i = 0; i < dgvBILL.Rows.Count; i++)
                            {
                                string REVERTCTI = "update TELRONO_TRIPHISTORY set TH_CTI=@TH_CTI,TH_CTINO=@TH_CTINO where TH_Id=@TH_Id";
                                cmd = new SqlCommand(REVERTCTI, con);
                                cmd.Parameters.AddWithValue("@TH_CTI", "N");
                                cmd.Parameters.AddWithValue("@TH_CTINO", "");
                                // Same id rule as the save: a blank or non-positive cell 30
                                // becomes 0, and non-numeric text throws.
                                cmd.Parameters.AddWithValue("@TH_Id", (!string.IsNullOrEmpty(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) ? (Convert.ToInt32(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) > 0 ? Convert.ToInt32(dgvBILL.Rows[i].Cells[30].FormattedValue.ToString()) : 0) : 0));
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }

                            // Delete removes the rows of the bill; cancel keeps them with status "D".
                            string INVDELETE = dialogResult == DialogResult.Yes ? "delete from TELRONO_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm" : "update TELRONO_TRIPHISTORY set TH_THStatus=@TH_THStatus where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            cmd = new SqlCommand(INVDELETE, con);
                            // @TH_THStatus is added for both statements, but only the cancel's
                            // update statement uses it; the delete statement leaves it
                            // unreferenced.
                            cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "INWARD BILL");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // Settlement rows are matched by SETTBILLNO equal to the reference
                            // number, SETTFORM "INWARD BILL", and the session and firm keys.
                            // Delete removes them, and cancel sets SETTBILLSTATUS to "CANCELLED".
                            string SETTBILLMASTERDELETE = dialogResult == DialogResult.Yes ? "delete from TELRONO_SETTBILLMASTER where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM" : "update TELRONO_SETTBILLMASTER set SETTBILLSTATUS=@SETTBILLSTATUS where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                            cmd = new SqlCommand(SETTBILLMASTERDELETE, con);
                            cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "CANCELLED");
                            cmd.Parameters.AddWithValue("@SETTBILLNO", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@SETTFORM", "INWARD BILL");
                            cmd.Parameters.AddWithValue("@SESSION", session);
                            cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@FIRM", organization);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // The log entry is written only after all three statements have run,
                            // with "DELETE" or "CANCEL" matching the answer chosen.
                            CAPTUREOPERATIONALLOG(dialogResult == DialogResult.Yes ? "DELETE" : "CANCEL");

                            MessageBox.Show(dialogResult == DialogResult.Yes ? "INWARD BILL DELETED SUCCESSFULLY" : "INWARD BILL CANCELLED SUCCESSFULLY");
                        }
                    }
                    else
                    {
                        MessageBox.Show("OOPS!!!");
                    }
                    // The reset runs after Yes, No or Cancel, and after the "OOPS!!!" message, so
                    // the form always returns to its mode's starting state.
                    rbtnNEW_CheckedChanged(sender, e);
                    rbtnMODIFY_CheckedChanged(sender, e);
                }
            }
            catch (SqlException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Printing from here needs modify mode, where a saved bill is loaded; in new mode the
        /// click does nothing. A newly saved bill is printed through the prompt that follows the
        /// save.
        /// </summary>
        private void pbPRINT_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                GETPRINT();
            }
        }

        /// <summary>
        /// The toolbar print follows the same rule as the picture-box print: only in modify mode.
        /// </summary>
        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                GETPRINT();
            }
        }

        /// <summary>
        /// OK closes the form and Cancel keeps it open; btnCLOSE uses the same prompt.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult Location = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (Location == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Same confirmation as the toolbar close, so both ways out need the same answer.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            DialogResult Location = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (Location == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Opens the bilty picker on the inward bilties not yet in an inward bill; it hands each
        /// chosen one to PASSCTB. A new bill starts from empty grids, a loaded one keeps its lines.
        /// </summary>
        private void btnBILTYCTB_Click(object sender, EventArgs e)
        {
            // Without a reference number the picker does not open and the click does nothing.
            if (!string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
            {
                if (rbtnNEW.Checked)
                {
                    // The grid is unbound before Rows.Clear, because a DataGridView throws when
                    // rows are cleared while it is data-bound.
                    dgvBILL.DataSource = null;
                    dgvBILL.Rows.Clear();
                    // RECALCULATE runs after the clear, so it works from the emptied grid before
                    // any picked bilty is added.
                    RECALCULATE();
                }
                // The picker is shown modeless with Show, so this form stays usable and can take
                // the chosen bilties while the picker is still open.
                BILTYCONVERTTOBILLTWO objForm1 = new BILTYCONVERTTOBILLTWO(this);
                // The text boxes and the firm combo are passed as controls, not as their text,
                // together with statetype, alloweddecimalw, the session and the organization.
                objForm1.CTBDATA(txtBILLTOID, txtBILLTONAME, txtSOURCEID, txtSOURCENAME, txtDESTINATIONID, txtDESTINATIONNAME, statetype, alloweddecimalw, session, cmbFIRM, organization);
                objForm1.Show();
            }
        }
    }
}
