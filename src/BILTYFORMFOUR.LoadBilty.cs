/*
 * Loads one saved bilty into this form and handles the keyboard behaviour of its entry fields.
 * LOADBILTYDETAIL first clears the visible fields. It then calls the BILTYSEARCH stored procedure
 * through the shared con and cmd fields, keyed by the bilty number and transporter id already
 * typed into the form, and copies the output parameters back into the controls and the thctb/thcti
 * fields. The remaining handlers keep lookup-filled names and combos from being edited by
 * keyboard, derive freight and bill weight from LR and received weight, drive the vehicle lookup
 * grid, and open the print form for a loaded bilty.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class BILTYFORMFOUR
    {
        /// <summary>
        /// Fills the form from the database for the bilty in txtBILTYNO under the transporter in
        /// txtTRANSPORTID, so both must be set before the call. All values come back through output
        /// parameters, not a result set. Any exception is shown in a message box and the connection
        /// is closed in every case.
        /// </summary>
        private void LOADBILTYDETAIL()
        {
            try
            {
                // Every field the lookup can fill is cleared first, so a failed or empty lookup
                // never leaves values from the previous bilty on screen. The two weights reset to
                // "0" rather than empty, matching what their Leave handlers enforce.
                maskedTime.Text = "";
                txtFROMPARTYID.Text = "";
                txtFROMPARTYNAME.Text = "";
                txtTOPARTYID.Text = "";
                txtTOPARTYNAME.Text = "";
                txtVEHPROID.Text = "";
                txtVEHPRONAME.Text = "";
                txtBILLTOID.Text = "";
                txtBILLTONAME.Text = "";
                txtDRIVERID.Text = "";
                txtDRIVERNAME.Text = "";
                txtROYALTYNO.Text = "";
                txtRSTNO.Text = "";
                txtMATERIAL.Text = "";
                txtLRWEIGHT.Text = "0";
                txtRECVDWEIGHT.Text = "0";
                txtFREIGHTWEIGHT.Text = "";
                txtBILLWEIGHT.Text = "";
                txtFreightRate.Text = "";
                txtBillRate.Text = "";
                txtDieselQty.Text = "";
                txtDieselAmt.Text = "";
                txtADBLUE.Text = "";
                txtDriverCash.Text = "";
                txtTRIPEXPENSES.Text = "";
                txtBHATTA.Text = "";
                txtPUNCTURE.Text = "";
                txtOTHEXPENSES.Text = "";
                txtREMARK.Text = "";
                // The call-to-bill flags go back to "N" with no number, so both bill labels below
                // stay blank unless the procedure returns "Y".
                thctb = "N";
                thctbno = "";
                thcti = "N";
                thctino = "";
                lblOutwardBillNo.Text = "";
                lblInwardBillNo.Text = "";
                // cmd is a class field and is replaced on every call, so it always holds only this
                // lookup's parameters. con is shared and opened only around the execute below.
                cmd = new System.Data.SqlClient.SqlCommand("BILTYSEARCH", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                // Only these six parameters are inputs. The type is fixed to "Bilty", and
                // organization is passed for both @SubFirm and @Firm.
                cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", organization);
                cmd.Parameters.AddWithValue("@Firm", organization);

                // VarChar output parameters need a Size, because SqlClient returns at most that
                // many characters. A wider value from the procedure would come back cut to these
                // lengths, for example 180 for names and 280 for the remark.
                cmd.Parameters.Add("@TH_Prefix", System.Data.SqlDbType.VarChar, 15);
                cmd.Parameters.Add("@TH_Date", System.Data.SqlDbType.Date);
                cmd.Parameters.Add("@TH_Time", System.Data.SqlDbType.VarChar, 12);
                cmd.Parameters.Add("@TH_VehicleNo", System.Data.SqlDbType.VarChar, 18);
                cmd.Parameters.Add("@TH_VehicleType", System.Data.SqlDbType.VarChar, 18);
                cmd.Parameters.Add("@TH_FPartyId", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@TH_FPartyName", System.Data.SqlDbType.VarChar, 180);
                cmd.Parameters.Add("@TH_FLocation", System.Data.SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@TH_TPartyId", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@TH_TPartyName", System.Data.SqlDbType.VarChar, 180);
                cmd.Parameters.Add("@TH_TLocation", System.Data.SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@TH_VehicleProviderId", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@TH_VehicleProviderName", System.Data.SqlDbType.VarChar, 180);
                cmd.Parameters.Add("@TH_DriverId", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@TH_DriverName", System.Data.SqlDbType.VarChar, 180);
                cmd.Parameters.Add("@TH_BillToId", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@TH_BillToName", System.Data.SqlDbType.VarChar, 180);
                cmd.Parameters.Add("@TH_SlipNo", System.Data.SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@TH_AltSlipNo", System.Data.SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@TH_TMaterial", System.Data.SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@TH_QUANTITY", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_UOM", System.Data.SqlDbType.VarChar, 12);
                cmd.Parameters.Add("@TH_RATE", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_PARTICULAR", System.Data.SqlDbType.VarChar, 170);
                cmd.Parameters.Add("@TH_FUELQUANTITY", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_FUELUOM", System.Data.SqlDbType.VarChar, 12);
                cmd.Parameters.Add("@TH_TDAYTRIP", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_InvoiceNo", System.Data.SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@TH_InvoiceDate", System.Data.SqlDbType.Date);
                cmd.Parameters.Add("@TH_InvoiceValue", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_GrossWeight", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_TareWeight", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_LWPER", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_LWAMT", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_NetWeight", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_LRWeight", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_RecvdWeight", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_FreightWeight", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_BillWeight", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_FreightRate", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_BillRate", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_DEFAMT", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_FuelAmt", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_DriverTripAmt", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_LoadingRate", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_LoadingAmount", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_UnLoadingRate", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_UnLoadingAmount", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_TRIPEXPENSE", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_BHATTA", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_PUNCTURE", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_OTHEREXPENSE", System.Data.SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_INDATE", System.Data.SqlDbType.Date);
                cmd.Parameters.Add("@TH_INTIME", System.Data.SqlDbType.VarChar, 15);
                cmd.Parameters.Add("@TH_OUTDATE", System.Data.SqlDbType.Date);
                cmd.Parameters.Add("@TH_OUTTIME", System.Data.SqlDbType.VarChar, 15);
                cmd.Parameters.Add("@TH_TripType", System.Data.SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@TH_Remark", System.Data.SqlDbType.VarChar, 280);
                cmd.Parameters.Add("@TH_CTB", System.Data.SqlDbType.VarChar, 8);
                cmd.Parameters.Add("@TH_CTBNO", System.Data.SqlDbType.VarChar, 25);
                cmd.Parameters.Add("@TH_CTI", System.Data.SqlDbType.VarChar, 8);
                cmd.Parameters.Add("@TH_CTINO", System.Data.SqlDbType.VarChar, 25);
                cmd.Parameters.Add("@TEXTRETURN", System.Data.SqlDbType.VarChar, 35);

                // Every parameter added after the inputs must be marked Output before executing,
                // or the procedure's values are never copied back into Value.
                cmd.Parameters["@TH_Prefix"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_Date"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_Time"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_VehicleNo"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_VehicleType"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_FPartyId"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_FPartyName"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_FLocation"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_TPartyId"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_TPartyName"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_TLocation"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_VehicleProviderId"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_VehicleProviderName"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_DriverId"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_DriverName"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_BillToId"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_BillToName"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_SlipNo"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_AltSlipNo"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_TMaterial"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_QUANTITY"].Direction = System.Data.ParameterDirection.Output;
                // Decimal outputs carry an explicit precision and scale, so the value read back
                // has that many decimals. With Scale 2, a rate of 45.5 comes back as 45.50 and its
                // ToString shows "45.50".
                cmd.Parameters["@TH_QUANTITY"].Precision = 15;
                cmd.Parameters["@TH_QUANTITY"].Scale = 2;
                cmd.Parameters["@TH_UOM"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_RATE"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_RATE"].Precision = 15;
                cmd.Parameters["@TH_RATE"].Scale = 2;
                cmd.Parameters["@TH_PARTICULAR"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_FUELQUANTITY"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_FUELQUANTITY"].Precision = 15;
                cmd.Parameters["@TH_FUELQUANTITY"].Scale = 2;
                cmd.Parameters["@TH_FUELUOM"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_TDAYTRIP"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_TDAYTRIP"].Precision = 15;
                cmd.Parameters["@TH_TDAYTRIP"].Scale = 2;
                cmd.Parameters["@TH_InvoiceNo"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_InvoiceDate"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_InvoiceValue"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_InvoiceValue"].Precision = 15;
                cmd.Parameters["@TH_InvoiceValue"].Scale = 2;
                cmd.Parameters["@TH_GrossWeight"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_GrossWeight"].Precision = 15;
                // Weight outputs use the form's alloweddecimal as their scale instead of a fixed
                // 2. With alloweddecimal 3, a net weight of 12.5 reads back as 12.500, and the
                // text boxes show that precision. The value must lie between 0 and the precision
                // of 15.
                cmd.Parameters["@TH_GrossWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_TareWeight"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_TareWeight"].Precision = 15;
                cmd.Parameters["@TH_TareWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_LWPER"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_LWPER"].Precision = 15;
                cmd.Parameters["@TH_LWPER"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_LWAMT"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_LWAMT"].Precision = 15;
                cmd.Parameters["@TH_LWAMT"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_NetWeight"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_NetWeight"].Precision = 15;
                cmd.Parameters["@TH_NetWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_LRWeight"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_LRWeight"].Precision = 15;
                cmd.Parameters["@TH_LRWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_RecvdWeight"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_RecvdWeight"].Precision = 15;
                cmd.Parameters["@TH_RecvdWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_FreightWeight"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_FreightWeight"].Precision = 15;
                cmd.Parameters["@TH_FreightWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_BillWeight"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_BillWeight"].Precision = 15;
                cmd.Parameters["@TH_BillWeight"].Scale = (byte)alloweddecimal;
                // Rates and money amounts from here on return to a fixed scale of 2, whatever
                // alloweddecimal is.
                cmd.Parameters["@TH_FreightRate"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_FreightRate"].Precision = 15;
                cmd.Parameters["@TH_FreightRate"].Scale = 2;
                cmd.Parameters["@TH_BillRate"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_BillRate"].Precision = 15;
                cmd.Parameters["@TH_BillRate"].Scale = 2;
                cmd.Parameters["@TH_DEFAMT"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_DEFAMT"].Precision = 15;
                cmd.Parameters["@TH_DEFAMT"].Scale = 2;
                cmd.Parameters["@TH_FuelAmt"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_FuelAmt"].Precision = 15;
                cmd.Parameters["@TH_FuelAmt"].Scale = 2;
                cmd.Parameters["@TH_DriverTripAmt"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_DriverTripAmt"].Precision = 15;
                cmd.Parameters["@TH_DriverTripAmt"].Scale = 2;
                cmd.Parameters["@TH_LoadingRate"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_LoadingRate"].Precision = 15;
                cmd.Parameters["@TH_LoadingRate"].Scale = 2;
                cmd.Parameters["@TH_LoadingAmount"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_LoadingAmount"].Precision = 15;
                cmd.Parameters["@TH_LoadingAmount"].Scale = 2;
                cmd.Parameters["@TH_UnLoadingRate"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_UnLoadingRate"].Precision = 15;
                cmd.Parameters["@TH_UnLoadingRate"].Scale = 2;
                cmd.Parameters["@TH_UnLoadingAmount"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_UnLoadingAmount"].Precision = 15;
                cmd.Parameters["@TH_UnLoadingAmount"].Scale = 2;
                cmd.Parameters["@TH_TRIPEXPENSE"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_TRIPEXPENSE"].Precision = 15;
                cmd.Parameters["@TH_TRIPEXPENSE"].Scale = 2;
                cmd.Parameters["@TH_BHATTA"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_BHATTA"].Precision = 15;
                cmd.Parameters["@TH_BHATTA"].Scale = 2;
                cmd.Parameters["@TH_PUNCTURE"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_PUNCTURE"].Precision = 15;
                cmd.Parameters["@TH_PUNCTURE"].Scale = 2;
                cmd.Parameters["@TH_OTHEREXPENSE"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_OTHEREXPENSE"].Precision = 15;
                cmd.Parameters["@TH_OTHEREXPENSE"].Scale = 2;
                cmd.Parameters["@TH_INDATE"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_INTIME"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_OUTDATE"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_OUTTIME"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_TripType"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_Remark"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_CTB"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_CTBNO"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_CTI"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TH_CTINO"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@TEXTRETURN"].Direction = System.Data.ParameterDirection.Output;

                // The connection is opened only for the execute and closed straight after. The
                // finally block closes it again so it is released even when ExecuteNonQuery
                // throws; closing an already closed SqlConnection is allowed.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // An empty @TEXTRETURN means the lookup succeeded and the outputs are copied into
                // the form. A DBNull value also counts as success here, because its ToString is
                // empty. Any non-empty text takes the else branch instead.
                if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                {
                    // Date outputs go through Convert.ToDateTime into the date pickers. The time
                    // parts stay as the strings the procedure returns.
                    dateBilty.Value = System.Convert.ToDateTime(cmd.Parameters["@TH_Date"].Value);
                    maskedTime.Text = cmd.Parameters["@TH_Time"].Value.ToString();
                    txtVEHICLENO.Text = cmd.Parameters["@TH_VehicleNo"].Value.ToString();
                    cmbVEHICLETYPE.Text = cmd.Parameters["@TH_VehicleType"].Value.ToString();

                    // The id and name pairs are copied as returned, so the id boxes and name boxes
                    // stay in step with the saved record rather than being looked up again.
                    txtFROMPARTYID.Text = cmd.Parameters["@TH_FPartyId"].Value.ToString();
                    txtFROMPARTYNAME.Text = cmd.Parameters["@TH_FPartyName"].Value.ToString();
                    txtTOPARTYID.Text = cmd.Parameters["@TH_TPartyId"].Value.ToString();
                    txtTOPARTYNAME.Text = cmd.Parameters["@TH_TPartyName"].Value.ToString();
                    txtVEHPROID.Text = cmd.Parameters["@TH_VehicleProviderId"].Value.ToString();
                    txtVEHPRONAME.Text = cmd.Parameters["@TH_VehicleProviderName"].Value.ToString();
                    txtDRIVERID.Text = cmd.Parameters["@TH_DriverId"].Value.ToString();
                    txtDRIVERNAME.Text = cmd.Parameters["@TH_DriverName"].Value.ToString();
                    txtBILLTOID.Text = cmd.Parameters["@TH_BillToId"].Value.ToString();
                    txtBILLTONAME.Text = cmd.Parameters["@TH_BillToName"].Value.ToString();

                    // The slip number fills txtROYALTYNO, and the alternate slip number below
                    // fills txtRSTNO.
                    txtROYALTYNO.Text = cmd.Parameters["@TH_SlipNo"].Value.ToString();
                    txtMATERIAL.Text = cmd.Parameters["@TH_TMaterial"].Value.ToString();
                    // Weights are copied as text with the scale set above. This runs after the
                    // clearing step, so these values replace the "0" defaults.
                    txtLRWEIGHT.Text = cmd.Parameters["@TH_LRWeight"].Value.ToString();
                    txtRECVDWEIGHT.Text = cmd.Parameters["@TH_RecvdWeight"].Value.ToString();
                    txtFREIGHTWEIGHT.Text = cmd.Parameters["@TH_FreightWeight"].Value.ToString();
                    txtBILLWEIGHT.Text = cmd.Parameters["@TH_BillWeight"].Value.ToString();
                    txtFreightRate.Text = cmd.Parameters["@TH_FreightRate"].Value.ToString();
                    txtBillRate.Text = cmd.Parameters["@TH_BillRate"].Value.ToString();
                    txtDieselQty.Text = cmd.Parameters["@TH_FUELQUANTITY"].Value.ToString();
                    txtDieselAmt.Text = cmd.Parameters["@TH_FuelAmt"].Value.ToString();
                    // @TH_DEFAMT is shown in txtADBLUE.
                    txtADBLUE.Text = cmd.Parameters["@TH_DEFAMT"].Value.ToString();

                    txtRSTNO.Text = cmd.Parameters["@TH_AltSlipNo"].Value.ToString();
                    txtDriverCash.Text = cmd.Parameters["@TH_DriverTripAmt"].Value.ToString();
                    txtTRIPEXPENSES.Text = cmd.Parameters["@TH_TRIPEXPENSE"].Value.ToString();
                    txtBHATTA.Text = cmd.Parameters["@TH_BHATTA"].Value.ToString();
                    txtPUNCTURE.Text = cmd.Parameters["@TH_PUNCTURE"].Value.ToString();
                    txtOTHEXPENSES.Text = cmd.Parameters["@TH_OTHEREXPENSE"].Value.ToString();

                    // The in and out dates and times fill their own pickers and boxes, separate
                    // from the bilty date at the top.
                    dateIN.Value = System.Convert.ToDateTime(cmd.Parameters["@TH_INDATE"].Value);
                    timeIN.Text = cmd.Parameters["@TH_INTIME"].Value.ToString();
                    dateOUT.Value = System.Convert.ToDateTime(cmd.Parameters["@TH_OUTDATE"].Value);
                    timeOUT.Text = cmd.Parameters["@TH_OUTTIME"].Value.ToString();

                    cmbBilledType.Text = cmd.Parameters["@TH_TripType"].Value.ToString();
                    txtREMARK.Text = cmd.Parameters["@TH_Remark"].Value.ToString();

                    // These four values are kept in class fields, not only shown in labels, so
                    // other code in the class can read the call-to-bill state of the loaded bilty.
                    thctb = cmd.Parameters["@TH_CTB"].Value.ToString();
                    thctbno = cmd.Parameters["@TH_CTBNO"].Value.ToString();
                    thcti = cmd.Parameters["@TH_CTI"].Value.ToString();
                    thctino = cmd.Parameters["@TH_CTINO"].Value.ToString();
                    // A label shows its bill number only when the flag is exactly "Y", because the
                    // comparison is case-sensitive. For example, thctb "Y" with thctbno "105"
                    // gives "Outward Bill No. -: 105". Any other flag leaves the label empty.
                    lblOutwardBillNo.Text = thctb.Equals("Y") ? "Outward Bill No. -: " + thctbno : "";
                    lblInwardBillNo.Text = thcti.Equals("Y") ? "Inward Bill No. -: " + thctino : "";
                }
                else
                {
                    // On a non-empty return text only the transporter id and name are cleared.
                    // Every other field was already blanked at the start, so the form is left
                    // empty apart from the bilty number.
                    txtTRANSPORTID.Text = "";
                    txtTRANSPORTNAME.Text = "";
                }

            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // SqlException is caught before the general Exception because it is more specific.
                // Both show the full exception text and let the method return normally.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            finally
            {
                // This runs after success, a not-found result or either catch, so con is never
                // left open by this method.
                con.Close();
            }
        }

        /// <summary>
        /// Marking every KeyPress handled rejects all typed characters, including Backspace, which
        /// arrives as a KeyPress. The transporter name can therefore only be set by code.
        /// </summary>
        private void txtTRANSPORTNAME_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Delete raises KeyDown but no KeyPress, so it has to be blocked here. This handler stops
        /// only the Delete key in the from-party name.
        /// </summary>
        private void txtFROMPARTYNAME_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Blocks only the Delete key in the to-party name.
        /// </summary>
        private void txtTOPARTYNAME_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Together with the KeyPress handler above, this stops every keyboard edit of the
        /// transporter name, since Delete is the one editing key that bypasses KeyPress.
        /// </summary>
        private void txtTRANSPORTNAME_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Blocks only the Delete key in the vehicle provider name. That field is otherwise filled
        /// from the vehicle lookup grid.
        /// </summary>
        private void txtVEHPRONAME_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rejects typed characters and Backspace in the bill-to name. The KeyDown handler below
        /// covers Delete.
        /// </summary>
        private void txtBILLTONAME_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtBILLTONAME_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Printing is allowed only in modify mode with a non-blank bilty number. In any other
        /// state the click does nothing.
        /// </summary>
        private void toolStripPrint_Click(object sender, System.EventArgs e)
        {
            if (rbtnMODIFY.Checked && !string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
            {
                // passtext is a class field and is set before the call so the report form receives
                // "BILTYFOUR" as its first argument.
                passtext = "BILTYFOUR";
                TRANSPORTMANAGEMENTSOFTWARE.REPORT.BILTYINFOFORM form = new TRANSPORTMANAGEMENTSOFTWARE.REPORT.BILTYINFOFORM();
                // The report form's BILTYDETAILOTHER is called through a delPASSTH delegate. It
                // receives the bilty number and transporter text boxes themselves, not their text,
                // plus the decimal setting, session, and organization in both firm slots, as in
                // the lookup.
                delPASSTH passproofForBiltyOTHER = new delPASSTH(form.BILTYDETAILOTHER);
                passproofForBiltyOTHER(passtext, txtBILTYNO, txtTRANSPORTID, alloweddecimal, session, organization, organization);
                // Show opens the report non-modally, so this form stays usable while the report is
                // open.
                form.Show();
            }
        }

        /// <summary>
        /// Typed characters are swallowed, so the firm can only change by picking from the list.
        /// </summary>
        private void cmbFIRM_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Blocks the Delete key in the firm combo; KeyPress never sees Delete, which is why it is
        /// handled here.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbBilledType_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Swallows typed characters so the billed type cannot be typed over.
        /// </summary>
        private void cmbBilledType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// An empty LR weight becomes "0" when the box loses focus. This keeps a number in place
        /// for the comparison in the received-weight handler.
        /// </summary>
        private void txtLRWEIGHT_Leave(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()))
            {
                txtLRWEIGHT.Text = "0";
            }
        }

        /// <summary>
        /// On leaving received weight, freight and bill weight are both set to the lower of LR and
        /// received weight. For example, LR 20 with received 18.5 gives 18.5, and LR 20 with
        /// received 25 gives 20.
        /// </summary>
        private void txtRECVDWEIGHT_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // An empty received weight becomes "0", yet both derived weights take the LR
                // weight here rather than the zero, so a missing received weight does not zero out
                // freight.
                if (string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()))
                {
                    txtRECVDWEIGHT.Text = "0";

                    txtFREIGHTWEIGHT.Text = txtLRWEIGHT.Text.Trim();
                    txtBILLWEIGHT.Text = txtLRWEIGHT.Text.Trim();
                }
                else if (string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()))
                {
                    txtFREIGHTWEIGHT.Text = txtRECVDWEIGHT.Text.Trim();
                    txtBILLWEIGHT.Text = txtRECVDWEIGHT.Text.Trim();
                }
                else
                {
                    if (System.Convert.ToDouble(txtLRWEIGHT.Text.Trim()) > System.Convert.ToDouble(txtRECVDWEIGHT.Text.Trim()))
                    {
                        txtFREIGHTWEIGHT.Text = txtRECVDWEIGHT.Text.Trim();
                        txtBILLWEIGHT.Text = txtRECVDWEIGHT.Text.Trim();
                    }
                    else
                    {
                        txtFREIGHTWEIGHT.Text = txtLRWEIGHT.Text.Trim();
                        txtBILLWEIGHT.Text = txtLRWEIGHT.Text.Trim();
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Any typed character hides the tooltip attached to the vehicle number box.
        /// </summary>
        private void txtVEHICLENO_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            toolTipTitle.Hide(this.txtVEHICLENO);
        }

        /// <summary>
        /// The Down arrow moves focus into the lookup grid and advances the selection by one row.
        /// It stops at the last row.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                this.ActiveControl = dgvVehOwnerList;
                // The move runs only when the grid has rows and a selected row, so an empty grid
                // just takes focus.
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvVehOwnerList.Rows.Count;
                    // The current row is taken from the first selected cell. With 3 rows and row 2
                    // selected, rowindex equals rowcount - 1 and nothing changes; with row 0
                    // selected, row 1 becomes selected and current.
                    int rowindex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (rowindex == (rowcount - 1))
                    {
                        return;
                    }

                    // The old selection is cleared first so only one row stays highlighted.
                    // Setting CurrentCell as well moves the grid's own cursor to the new row.
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[rowindex + 1].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[rowindex + 1].Cells[0];
                }
            }

            // Return copies from the visible, non-empty list. It always takes row 0 rather than
            // the highlighted row.
            if (e.KeyCode == System.Windows.Forms.Keys.Return && dgvVehOwnerList.Visible && dgvVehOwnerList.Rows.Count > 0)
            {
                // Grid columns 0 to 3 are read as vehicle number, vehicle type, provider id and
                // provider name. The grid's data source must keep that column order.
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                cmbVEHICLETYPE.Text = dgvVehOwnerList.Rows[0].Cells[1].FormattedValue.ToString();
                txtVEHPROID.Text = dgvVehOwnerList.Rows[0].Cells[2].FormattedValue.ToString();
                txtVEHPRONAME.Text = dgvVehOwnerList.Rows[0].Cells[3].FormattedValue.ToString();
                dgvVehOwnerList.Focus();
                // After the copy the list is hidden and focus jumps to the from-party id, the next
                // field to fill.
                dgvVehOwnerList.Visible = false;
                txtFROMPARTYID.Focus();
            }
        }

        private void txtVEHICLENO_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            // The grid is hidden only when KeyData equals exactly this combined Keys value. Every
            // other key leaves it as it is.
            if (e.KeyData.Equals(System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift))
            {
                dgvVehOwnerList.Visible = false;
            }
        }

        /// <summary>
        /// Every key release in the vehicle box with non-blank text shows the grid and rebinds it
        /// to a fresh PopulateVehicleNoDataGridView result.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                dgvVehOwnerList.Visible = true;
                dgvVehOwnerList.DataSource = PopulateVehicleNoDataGridView();

                // The first row is selected and made current straight after binding, so Down
                // starts from row 0 and Return has a row to take.
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    dgvVehOwnerList.Rows[0].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[0].Cells[0];
                }
            }
            else
            {
                // Clearing the data source before hiding leaves no stale rows, and the row-count
                // checks in the KeyDown handler then find the grid empty.
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
            }
        }
    }
}
