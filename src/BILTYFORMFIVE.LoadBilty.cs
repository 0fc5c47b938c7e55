/*
 * Loads one bilty record into the form through the BILTYSEARCH stored procedure and handles
 * keyboard and focus behaviour for the entry fields around it. LOADBILTYDETAIL blanks the fields,
 * reads every value back from output parameters, and decides found or not found from a returned
 * message text. It uses the shared con, cmd, alloweddecimal, session and organization fields, and
 * keeps the cross-bill flags in thctb, thctbno, thcti and thctino. Several name and combo boxes
 * drop typed characters, the Delete key, or both. Leaving the received weight sets freight and
 * bill weight to the smaller of LR and received weight, and typing a vehicle number refreshes a
 * suggestion grid whose first row fills the vehicle and provider fields on Return.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Management;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMFIVE : Form
    {
        /// <summary>
        /// Fills the form from the bilty identified by txtBILTYNO and txtTRANSPORTID within the
        /// current session and organization. Every field is blanked first, so a failed or missing
        /// lookup never leaves values from the previously shown record on screen. On success each
        /// output parameter's text is copied into its control.
        /// </summary>
        private void LOADBILTYDETAIL()
        {
            try
            {
                txtFROMPARTYID.Text = "";
                txtFROMPARTYNAME.Text = "";
                txtTOPARTYID.Text = "";
                txtTOPARTYNAME.Text = "";
                txtVEHPROID.Text = "";
                txtVEHPRONAME.Text = "";
                txtBILLTOID.Text = "";
                txtBILLTONAME.Text = "";
                txtROYALTYNO.Text = "";
                txtRSTNO.Text = "";
                txtMATERIAL.Text = "";
                // The two weights are reset to "0" rather than blank, the same default that the
                // weight Leave handlers put back.
                txtLRWEIGHT.Text = "0";
                txtRECVDWEIGHT.Text = "0";
                txtFREIGHTWEIGHT.Text = "";
                txtBILLWEIGHT.Text = "";
                txtFreightRate.Text = "";
                txtBillRate.Text = "";
                txtADBLUE.Text = "";
                txtDieselQty.Text = "";
                txtDieselAmt.Text = "";
                txtDriverCash.Text = "";
                txtLOADINGRATE.Text = "";
                txtLOADINGCHG.Text = "";
                txtUNLOADINGRATE.Text = "";
                txtUNLOADINGCHG.Text = "";
                maskedTBLoadDate.Text = "";
                maskedTBUnLoadDate.Text = "";
                txtVEHICLENO.Text = "";
                cmbVEHICLETYPE.Text = "";
                dateBilty.Text = "";
                timeIN.Text = "";
                timeOUT.Text = "";
                cmbBilledType.Text = "";
                txtREMARK.Text = "";
                // The cross-bill flags go back to "N" with empty numbers and both bill-number
                // labels are cleared, so the labels only reappear when the loaded record sets a
                // flag to "Y".
                thctb = "N"; thctbno = ""; thcti = "N"; thctino = ""; lblOutwardBillNo.Text = ""; lblInwardBillNo.Text = "";
                // cmd is a shared field and is replaced on each call, so the parameter list is
                // rebuilt from scratch every time. Only the first six parameters carry input: the
                // bilty number, the fixed type "Bilty", the transporter id, the session, and
                // organization passed as both SubFirm and Firm.
                cmd = new SqlCommand("BILTYSEARCH", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session); cmd.Parameters.AddWithValue("@SubFirm", organization); cmd.Parameters.AddWithValue("@Firm", organization);
                // Every parameter added from here on is made an output below. Variable-length
                // outputs carry the Size given here because SqlClient refuses a string output
                // parameter whose size is zero.
                cmd.Parameters.Add("@TH_Prefix", SqlDbType.VarChar, 15); cmd.Parameters.Add("@TH_Date", SqlDbType.Date); cmd.Parameters.Add("@TH_Time", SqlDbType.VarChar, 12);
                cmd.Parameters.Add("@TH_VehicleNo", SqlDbType.VarChar, 18); cmd.Parameters.Add("@TH_VehicleType", SqlDbType.VarChar, 18);
                cmd.Parameters.Add("@TH_FPartyId", SqlDbType.VarChar, 30); cmd.Parameters.Add("@TH_FPartyName", SqlDbType.VarChar, 180); cmd.Parameters.Add("@TH_FLocation", SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@TH_TPartyId", SqlDbType.VarChar, 30); cmd.Parameters.Add("@TH_TPartyName", SqlDbType.VarChar, 180); cmd.Parameters.Add("@TH_TLocation", SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@TH_VehicleProviderId", SqlDbType.VarChar, 30); cmd.Parameters.Add("@TH_VehicleProviderName", SqlDbType.VarChar, 180);
                cmd.Parameters.Add("@TH_DriverId", SqlDbType.VarChar, 30); cmd.Parameters.Add("@TH_DriverName", SqlDbType.VarChar, 180);
                cmd.Parameters.Add("@TH_BillToId", SqlDbType.VarChar, 30); cmd.Parameters.Add("@TH_BillToName", SqlDbType.VarChar, 180);
                cmd.Parameters.Add("@TH_SlipNo", SqlDbType.VarChar, 50); cmd.Parameters.Add("@TH_AltSlipNo", SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@TH_TMaterial", SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@TH_QUANTITY", SqlDbType.Decimal); cmd.Parameters.Add("@TH_UOM", SqlDbType.VarChar, 12);
                cmd.Parameters.Add("@TH_RATE", SqlDbType.Decimal); cmd.Parameters.Add("@TH_PARTICULAR", SqlDbType.VarChar, 170);
                cmd.Parameters.Add("@TH_FUELQUANTITY", SqlDbType.Decimal); cmd.Parameters.Add("@TH_FUELUOM", SqlDbType.VarChar, 12); cmd.Parameters.Add("@TH_TDAYTRIP", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_InvoiceNo", SqlDbType.VarChar, 50); cmd.Parameters.Add("@TH_InvoiceDate", SqlDbType.Date); cmd.Parameters.Add("@TH_InvoiceValue", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_GrossWeight", SqlDbType.Decimal); cmd.Parameters.Add("@TH_TareWeight", SqlDbType.Decimal); cmd.Parameters.Add("@TH_LWPER", SqlDbType.Decimal); cmd.Parameters.Add("@TH_LWAMT", SqlDbType.Decimal); cmd.Parameters.Add("@TH_NetWeight", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_LRWeight", SqlDbType.Decimal); cmd.Parameters.Add("@TH_RecvdWeight", SqlDbType.Decimal); cmd.Parameters.Add("@TH_FreightWeight", SqlDbType.Decimal); cmd.Parameters.Add("@TH_BillWeight", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_FreightRate", SqlDbType.Decimal); cmd.Parameters.Add("@TH_BillRate", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_DEFAMT", SqlDbType.Decimal); cmd.Parameters.Add("@TH_FuelAmt", SqlDbType.Decimal); cmd.Parameters.Add("@TH_DriverTripAmt", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_LoadingRate", SqlDbType.Decimal); cmd.Parameters.Add("@TH_LoadingAmount", SqlDbType.Decimal); cmd.Parameters.Add("@TH_UnLoadingRate", SqlDbType.Decimal); cmd.Parameters.Add("@TH_UnLoadingAmount", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_TRIPEXPENSE", SqlDbType.Decimal); cmd.Parameters.Add("@TH_BHATTA", SqlDbType.Decimal); cmd.Parameters.Add("@TH_PUNCTURE", SqlDbType.Decimal); cmd.Parameters.Add("@TH_OTHEREXPENSE", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_INDATE", SqlDbType.Date); cmd.Parameters.Add("@TH_INTIME", SqlDbType.VarChar, 15); cmd.Parameters.Add("@TH_OUTDATE", SqlDbType.Date); cmd.Parameters.Add("@TH_OUTTIME", SqlDbType.VarChar, 15);
                cmd.Parameters.Add("@TH_TripType", SqlDbType.VarChar, 50); cmd.Parameters.Add("@TH_Remark", SqlDbType.VarChar, 280);
                cmd.Parameters.Add("@TH_CTB", SqlDbType.VarChar, 8); cmd.Parameters.Add("@TH_CTBNO", SqlDbType.VarChar, 25); cmd.Parameters.Add("@TH_CTI", SqlDbType.VarChar, 8); cmd.Parameters.Add("@TH_CTINO", SqlDbType.VarChar, 25);
                // @TEXTRETURN is the procedure's message output; its text decides below whether
                // the record was found.
                cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                cmd.Parameters["@TH_Prefix"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_Date"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_Time"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_VehicleNo"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_VehicleType"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_FPartyId"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_FPartyName"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_FLocation"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TPartyId"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_TPartyName"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_TLocation"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_VehicleProviderId"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_VehicleProviderName"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_DriverId"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_DriverName"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_BillToId"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_BillToName"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_SlipNo"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_AltSlipNo"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TMaterial"].Direction = ParameterDirection.Output;
                // Decimal outputs get Precision 15 and a Scale; without a Scale the returned value
                // would lose its fractional digits. Quantity, rate, money and expense values keep
                // two decimals.
                cmd.Parameters["@TH_QUANTITY"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_QUANTITY"].Precision = 15; cmd.Parameters["@TH_QUANTITY"].Scale = 2;
                cmd.Parameters["@TH_UOM"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_RATE"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_RATE"].Precision = 15; cmd.Parameters["@TH_RATE"].Scale = 2;
                cmd.Parameters["@TH_PARTICULAR"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_FUELQUANTITY"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_FUELQUANTITY"].Precision = 15; cmd.Parameters["@TH_FUELQUANTITY"].Scale = 2;
                cmd.Parameters["@TH_FUELUOM"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TDAYTRIP"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_TDAYTRIP"].Precision = 15; cmd.Parameters["@TH_TDAYTRIP"].Scale = 2;
                cmd.Parameters["@TH_InvoiceNo"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_InvoiceDate"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_InvoiceValue"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_InvoiceValue"].Precision = 15; cmd.Parameters["@TH_InvoiceValue"].Scale = 2;
                // Weight outputs take their scale from alloweddecimal instead of a fixed 2, so
                // they come back with as many decimal places as that setting allows; for example,
                // with alloweddecimal 3 each weight returns with three places.
                cmd.Parameters["@TH_GrossWeight"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_GrossWeight"].Precision = 15; cmd.Parameters["@TH_GrossWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_TareWeight"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_TareWeight"].Precision = 15; cmd.Parameters["@TH_TareWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_LWPER"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_LWPER"].Precision = 15; cmd.Parameters["@TH_LWPER"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_LWAMT"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_LWAMT"].Precision = 15; cmd.Parameters["@TH_LWAMT"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_NetWeight"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_NetWeight"].Precision = 15; cmd.Parameters["@TH_NetWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_LRWeight"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_LRWeight"].Precision = 15; cmd.Parameters["@TH_LRWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_RecvdWeight"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_RecvdWeight"].Precision = 15; cmd.Parameters["@TH_RecvdWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_FreightWeight"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_FreightWeight"].Precision = 15; cmd.Parameters["@TH_FreightWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_BillWeight"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_BillWeight"].Precision = 15; cmd.Parameters["@TH_BillWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_FreightRate"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_FreightRate"].Precision = 15; cmd.Parameters["@TH_FreightRate"].Scale = 2;
                cmd.Parameters["@TH_BillRate"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_BillRate"].Precision = 15; cmd.Parameters["@TH_BillRate"].Scale = 2;
                cmd.Parameters["@TH_DEFAMT"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_DEFAMT"].Precision = 15; cmd.Parameters["@TH_DEFAMT"].Scale = 2;
                cmd.Parameters["@TH_FuelAmt"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_FuelAmt"].Precision = 15; cmd.Parameters["@TH_FuelAmt"].Scale = 2;
                cmd.Parameters["@TH_DriverTripAmt"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_DriverTripAmt"].Precision = 15; cmd.Parameters["@TH_DriverTripAmt"].Scale = 2;
                cmd.Parameters["@TH_LoadingRate"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_LoadingRate"].Precision = 15; cmd.Parameters["@TH_LoadingRate"].Scale = 2;
                cmd.Parameters["@TH_LoadingAmount"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_LoadingAmount"].Precision = 15; cmd.Parameters["@TH_LoadingAmount"].Scale = 2;
                cmd.Parameters["@TH_UnLoadingRate"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_UnLoadingRate"].Precision = 15; cmd.Parameters["@TH_UnLoadingRate"].Scale = 2;
                cmd.Parameters["@TH_UnLoadingAmount"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_UnLoadingAmount"].Precision = 15; cmd.Parameters["@TH_UnLoadingAmount"].Scale = 2;
                cmd.Parameters["@TH_TRIPEXPENSE"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_TRIPEXPENSE"].Precision = 15; cmd.Parameters["@TH_TRIPEXPENSE"].Scale = 2;
                cmd.Parameters["@TH_BHATTA"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_BHATTA"].Precision = 15; cmd.Parameters["@TH_BHATTA"].Scale = 2;
                cmd.Parameters["@TH_PUNCTURE"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_PUNCTURE"].Precision = 15; cmd.Parameters["@TH_PUNCTURE"].Scale = 2;
                cmd.Parameters["@TH_OTHEREXPENSE"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_OTHEREXPENSE"].Precision = 15; cmd.Parameters["@TH_OTHEREXPENSE"].Scale = 2;
                cmd.Parameters["@TH_INDATE"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_INTIME"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_OUTDATE"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_OUTTIME"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TripType"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_Remark"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_CTB"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_CTBNO"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_CTI"].Direction = ParameterDirection.Output; cmd.Parameters["@TH_CTINO"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                // The connection is opened only for this call and closed straight after. The
                // finally block closes it again so an exception during execution does not leave it
                // open; closing an already closed SqlConnection does nothing.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // An empty @TEXTRETURN means the record was found. A NULL output also counts as
                // found, because DBNull converts to an empty string; any other text is treated as
                // not found.
                if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                {
                    // If @TH_Date comes back NULL, the empty string fails Convert.ToDateTime and
                    // the general catch below shows the exception. None of the following fields
                    // are then filled, so they keep the blanks set above.
                    dateBilty.Value = Convert.ToDateTime(cmd.Parameters["@TH_Date"].Value.ToString());
                    txtVEHICLENO.Text = cmd.Parameters["@TH_VehicleNo"].Value.ToString();
                    cmbVEHICLETYPE.Text = cmd.Parameters["@TH_VehicleType"].Value.ToString();
                    txtFROMPARTYID.Text = cmd.Parameters["@TH_FPartyId"].Value.ToString();
                    txtFROMPARTYNAME.Text = cmd.Parameters["@TH_FPartyName"].Value.ToString();
                    txtTOPARTYID.Text = cmd.Parameters["@TH_TPartyId"].Value.ToString();
                    txtTOPARTYNAME.Text = cmd.Parameters["@TH_TPartyName"].Value.ToString();
                    txtVEHPROID.Text = cmd.Parameters["@TH_VehicleProviderId"].Value.ToString();
                    txtVEHPRONAME.Text = cmd.Parameters["@TH_VehicleProviderName"].Value.ToString();
                    txtBILLTOID.Text = cmd.Parameters["@TH_BillToId"].Value.ToString();
                    txtBILLTONAME.Text = cmd.Parameters["@TH_BillToName"].Value.ToString();
                    txtROYALTYNO.Text = cmd.Parameters["@TH_SlipNo"].Value.ToString();
                    txtRSTNO.Text = cmd.Parameters["@TH_AltSlipNo"].Value.ToString();
                    txtMATERIAL.Text = cmd.Parameters["@TH_TMaterial"].Value.ToString();
                    // Weights, rates and amounts are shown as the decimal's plain text, so their
                    // number of decimals follows the Scale set on each parameter above.
                    txtLRWEIGHT.Text = cmd.Parameters["@TH_LRWeight"].Value.ToString();
                    txtRECVDWEIGHT.Text = cmd.Parameters["@TH_RecvdWeight"].Value.ToString();
                    txtFREIGHTWEIGHT.Text = cmd.Parameters["@TH_FreightWeight"].Value.ToString();
                    txtBILLWEIGHT.Text = cmd.Parameters["@TH_BillWeight"].Value.ToString();
                    txtFreightRate.Text = cmd.Parameters["@TH_FreightRate"].Value.ToString();
                    txtBillRate.Text = cmd.Parameters["@TH_BillRate"].Value.ToString();
                    txtADBLUE.Text = cmd.Parameters["@TH_DEFAMT"].Value.ToString();
                    txtDieselQty.Text = cmd.Parameters["@TH_FuelQuantity"].Value.ToString();
                    txtDieselAmt.Text = cmd.Parameters["@TH_FuelAmt"].Value.ToString();
                    txtDriverCash.Text = cmd.Parameters["@TH_DriverTripAmt"].Value.ToString();
                    txtLOADINGRATE.Text = cmd.Parameters["@TH_LoadingRate"].Value.ToString();
                    txtLOADINGCHG.Text = cmd.Parameters["@TH_LoadingAmount"].Value.ToString();
                    txtUNLOADINGRATE.Text = cmd.Parameters["@TH_UnLoadingRate"].Value.ToString();
                    txtUNLOADINGCHG.Text = cmd.Parameters["@TH_UnLoadingAmount"].Value.ToString();
                    // The in and out dates go into masked text boxes as the returned value's
                    // string form, so what they show depends on the current culture and the box's
                    // mask.
                    maskedTBLoadDate.Text = cmd.Parameters["@TH_INDATE"].Value.ToString();
                    timeIN.Text = cmd.Parameters["@TH_INTIME"].Value.ToString();
                    maskedTBUnLoadDate.Text = cmd.Parameters["@TH_OUTDATE"].Value.ToString();
                    timeOUT.Text = cmd.Parameters["@TH_OUTTIME"].Value.ToString();
                    cmbBilledType.Text = cmd.Parameters["@TH_TripType"].Value.ToString();
                    txtREMARK.Text = cmd.Parameters["@TH_Remark"].Value.ToString();
                    // The flags and bill numbers are kept in form fields as well as shown, and
                    // they stay there until the next load resets them.
                    thctb = cmd.Parameters["@TH_CTB"].Value.ToString();
                    thctbno = cmd.Parameters["@TH_CTBNO"].Value.ToString();
                    thcti = cmd.Parameters["@TH_CTI"].Value.ToString();
                    thctino = cmd.Parameters["@TH_CTINO"].Value.ToString();
                    // A label shows only when its flag equals "Y" exactly, case included; "y", "N"
                    // or an empty value leaves it blank.
                    lblOutwardBillNo.Text = thctb.Equals("Y") ? "Outward Bill No. -: " + thctbno : "";
                    lblInwardBillNo.Text = thcti.Equals("Y") ? "Inward Bill No. -: " + thctino : "";
                }
                else
                {
                    // When the record is not found, the transporter id and name are cleared while
                    // the bilty number stays. The rest of the form stays blank from the reset at
                    // the top.
                    txtTRANSPORTID.Text = "";
                    txtTRANSPORTNAME.Text = "";
                }
            }
            catch (SqlException i)
            {
                // Both catches show the full exception text, stack trace included, and do not
                // rethrow, so the method returns normally whether or not the load succeeded.
                MessageBox.Show(i.ToString());
            }
            catch (Exception i)
            {
                MessageBox.Show(i.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Marking every KeyPress as handled discards typed characters, Backspace included, so the
        /// transporter name cannot be changed by typing.
        /// </summary>
        private void txtTRANSPORTNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Delete does not arrive through KeyPress, so it is blocked in KeyDown; handling it stops
        /// the Delete key from removing text in the from-party name.
        /// </summary>
        private void txtFROMPARTYNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same Delete block for the to-party name.
        /// </summary>
        private void txtTOPARTYNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Together with the KeyPress handler above, this leaves the transporter name with no
        /// keyboard edits at all.
        /// </summary>
        private void txtTRANSPORTNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same Delete block for the vehicle provider name.
        /// </summary>
        private void txtVEHPRONAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Typed characters are dropped for the bill-to name, as for the transporter name.
        /// </summary>
        private void txtBILLTONAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// With the KeyPress handler above, this removes keyboard editing from the bill-to name.
        /// </summary>
        private void txtBILLTONAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Printing happens only in modify mode with a non-empty bilty number; in any other state
        /// the click does nothing. The report form is opened with Show, so it does not block this
        /// form.
        /// </summary>
        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true && !string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
            {
                // passtext is the tag passed as the report's first argument; "BILTYFIVE"
                // identifies this form to it.
                passtext = "BILTYFIVE";
                REPORT.BILTYINFOFORM w = new REPORT.BILTYINFOFORM();
                // The report's BILTYDETAILOTHER method is called through a delPASSTH delegate. It
                // receives the text boxes themselves, not their text, plus the decimals setting,
                // the session and organization twice, matching the SubFirm and Firm values used by
                // the load.
                delPASSTH x = w.BILTYDETAILOTHER;
                x(passtext, txtBILTYNO, txtTRANSPORTID, alloweddecimal, session, organization, organization);
                w.Show();
            }
        }
        /// <summary>
        /// Typed characters are dropped, so the firm box cannot be changed by typing.
        /// </summary>
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// With the KeyPress handler above, the firm box gets no keyboard edits.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Delete is blocked for the billed-type box.
        /// </summary>
        private void cmbBilledType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Typed characters are dropped for the billed-type box, so its text changes only through
        /// code such as the load above.
        /// </summary>
        private void cmbBilledType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// An emptied LR weight is put back to "0" when focus leaves, the same default set by the
        /// load reset.
        /// </summary>
        private void txtLRWEIGHT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()))
            {
                txtLRWEIGHT.Text = "0";
            }
        }
        /// <summary>
        /// Sets freight and bill weight to the smaller of LR and received weight when focus leaves
        /// the received weight. Example: LR 20 and received 19.5 give 19.5; LR 20 and received 21
        /// give 20; equal values take the LR text.
        /// </summary>
        private void txtRECVDWEIGHT_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty received weight becomes "0", but the copy then uses the LR weight, not
                // zero.
                if (string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()))
                {
                    txtRECVDWEIGHT.Text = "0";
                    txtFREIGHTWEIGHT.Text = txtLRWEIGHT.Text.Trim();
                    txtBILLWEIGHT.Text = txtLRWEIGHT.Text.Trim();
                }
                else if (string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()))
                {
                    // Reached only when LR is empty and received is not, so the received weight is
                    // the only value to copy.
                    txtFREIGHTWEIGHT.Text = txtRECVDWEIGHT.Text.Trim();
                    txtBILLWEIGHT.Text = txtRECVDWEIGHT.Text.Trim();
                }
                else if (Convert.ToDouble(txtLRWEIGHT.Text.Trim()) > Convert.ToDouble(txtRECVDWEIGHT.Text.Trim()))
                {
                    // Values are compared as doubles parsed with the current culture, but the text
                    // copied is the user's own trimmed text, so formatting such as trailing zeros
                    // is kept.
                    txtFREIGHTWEIGHT.Text = txtRECVDWEIGHT.Text.Trim();
                    txtBILLWEIGHT.Text = txtRECVDWEIGHT.Text.Trim();
                }
                else
                {
                    // Reached when LR is less than or equal to received. An LR of "0" is not
                    // empty, so with received 19 it lands here and both weights become 0.
                    txtFREIGHTWEIGHT.Text = txtLRWEIGHT.Text.Trim();
                    txtBILLWEIGHT.Text = txtLRWEIGHT.Text.Trim();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Any typed character hides the tooltip shown on the vehicle-number box.
        /// </summary>
        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtVEHICLENO);
        }
        /// <summary>
        /// Down arrow moves focus into the suggestion grid and advances its selection one row,
        /// stopping at the last row. Return fills the vehicle and provider fields from the grid's
        /// first row, not from the selected one.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvVehOwnerList;
                // The selection check keeps SelectedCells[0] from failing on an empty selection.
                // Since KeyUp selects row 0, the first Down press moves to row 1.
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int rowcnt = dgvVehOwnerList.Rows.Count;
                    int rowing = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    // On the last row the selection stays where it is.
                    if (rowing == (rowcnt - 1)) { return; }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[rowing + 1].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[rowing + 1].Cells[0];
                }
            }
            // Row 0 is used whatever is selected. Columns are read by position as vehicle number,
            // type, provider id and provider name, so the column order returned by
            // PopulateVehicleNoDataGridView must keep that order.
            if (e.KeyCode == Keys.Return && dgvVehOwnerList.Visible == true && dgvVehOwnerList.Rows.Count > 0)
            {
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                cmbVEHICLETYPE.Text = dgvVehOwnerList.Rows[0].Cells[1].FormattedValue.ToString();
                txtVEHPROID.Text = dgvVehOwnerList.Rows[0].Cells[2].FormattedValue.ToString();
                txtVEHPRONAME.Text = dgvVehOwnerList.Rows[0].Cells[3].FormattedValue.ToString();
                // Focus passes to the grid before it is hidden, then lands on the from-party id
                // box.
                dgvVehOwnerList.Focus();
                dgvVehOwnerList.Visible = false;
                txtFROMPARTYID.Focus();
            }
        }
        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // KeyData must equal exactly Shift+Tab, so only that combination hides the grid when
            // leaving the box backwards; plain Tab is not handled here.
            if (e.KeyData == (Keys.Tab | Keys.Shift))
            {
                dgvVehOwnerList.Visible = false;
            }
        }
        /// <summary>
        /// Each key release with non-empty text queries again through PopulateVehicleNoDataGridView
        /// and rebinds the grid, then makes row 0 selected and current. Clearing the text unbinds
        /// the grid and hides it.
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
            else { dgvVehOwnerList.DataSource = null; dgvVehOwnerList.Visible = false; }
        }
    }
}
