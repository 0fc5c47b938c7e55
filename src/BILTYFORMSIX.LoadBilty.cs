/*
 * Works out net and bill weights from the gross, tare and moisture boxes, filters keystrokes in
 * the numeric and name boxes, and loads a saved bilty by its number through the BILTYSEARCH stored
 * procedure. CalculateWeights reads txtGROSSWEIGHT, txtTAREWEIGHT and txtMOIST and writes
 * txtNETWEIGHT and txtBILLWEIGHT, formatted to alloweddecimal places. LOADBILTYDETAIL clears the
 * form, runs the procedure on the shared con and cmd fields, and copies the output parameters into
 * the controls and the thctb/thcti fields only when @TEXTRETURN comes back empty. alloweddecimal
 * is shared state: it sets the display format, the decimal-place limit in the weight KeyPress
 * handlers and the scale of the weight output parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMSIX : Form
    {
        // Calculate weights with proper null/zero handling
        private void CalculateWeights()
        {
            // Any exception thrown inside falls to the catch below, which writes fixed zero text
            // instead of a computed value.
            try
            {
                // All working values start at zero, so any input that fails to parse adds nothing
                // to the result.
                double grossWeight = 0;
                double tareWeight = 0;
                double moistPercent = 0;
                double netWeight = 0;
                double moistureDeduction = 0;
                double billWeight = 0;

                // Parse input values with validation
                if (!double.TryParse(txtGROSSWEIGHT.Text.Trim(), out grossWeight))
                    grossWeight = 0;

                // TryParse uses the current culture with float and thousands styles, so text such
                // as "1,234.50" written earlier by the "N" format parses back; blank or
                // non-numeric text counts as zero.
                if (!double.TryParse(txtTAREWEIGHT.Text.Trim(), out tareWeight))
                    tareWeight = 0;

                // A negative moisture figure parses, but the positive-only check below skips it,
                // so it changes nothing.
                if (!double.TryParse(txtMOIST.Text.Trim(), out moistPercent))
                    moistPercent = 0;

                // Example: gross 25000 and tare 10000 give 15000; tare above gross goes negative
                // here and the next check clamps it to 0.
                netWeight = grossWeight - tareWeight;

                // Ensure net weight is not negative
                if (double.IsNaN(netWeight) || double.IsInfinity(netWeight) || netWeight < 0)
                    netWeight = 0;

                // Apply moisture deduction
                if (moistPercent > 0 && netWeight > 0)
                {
                    // Deduction is a plain percentage of net: 15000 at 2 percent gives 15000 * 2 /
                    // 100 = 300.
                    moistureDeduction = (netWeight * moistPercent) / 100;
                    // Multiplying two very large values can overflow to infinity; a non-finite
                    // result is treated as no deduction.
                    if (double.IsNaN(moistureDeduction) || double.IsInfinity(moistureDeduction))
                        moistureDeduction = 0;
                    
                    // Continuing the example, net becomes 15000 - 300 = 14700, and bill weight is
                    // then taken from this reduced figure.
                    netWeight = netWeight - moistureDeduction;
                }

                // Bill weight = Net weight
                billWeight = netWeight;

                // Ensure final values are valid
                if (double.IsNaN(netWeight) || double.IsInfinity(netWeight))
                    netWeight = 0;

                // billWeight is a copy of netWeight, so it passes or fails this check in the same
                // way; the second check keeps the two boxes consistent if the assignment above
                // changes.
                if (double.IsNaN(billWeight) || double.IsInfinity(billWeight))
                    billWeight = 0;

                // Update display controls with proper formatting
                txtNETWEIGHT.Text = netWeight.ToString("N" + alloweddecimal);
                // The format string is built from alloweddecimal, so with alloweddecimal 3 the
                // value 14700 shows as "14,700.000" under a culture that uses comma grouping and a
                // dot for decimals.
                txtBILLWEIGHT.Text = billWeight.ToString("N" + alloweddecimal);
            }
            catch (Exception ex)
            {
                // Reset to zero on any error
                txtNETWEIGHT.Text = "0.00";
                // The error path writes "0.00" with two decimals whatever alloweddecimal is, and
                // it also clears the moisture input, not only the computed boxes.
                txtBILLWEIGHT.Text = "0.00";
                // txtMOIST is checked for null only here; the try block above reads it without a
                // check.
                if (txtMOIST != null)
                    txtMOIST.Text = "0.00";
            }
        }

        /// <summary>
        /// No filtering is done, so any key reaches txtNETWEIGHT, unlike the four weight boxes
        /// below.
        /// </summary>
        private void txtNETWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void txtNETWEIGHT_Leave(object sender, EventArgs e)
        {

        }

        private void txtNETWEIGHT_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lets only digits and one decimal point into the box, with no more than alloweddecimal
        /// digits after the point; control characters pass untouched.
        /// </summary>
        private void txtLRWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace and Ctrl-key characters such as Ctrl+V pass through, so editing keeps
            // working; pasted text is inserted without going through the digit checks below.
            if (char.IsControl(e.KeyChar))
                return;

            // Only allow digits and decimal point
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                // Marking the event handled drops the character, so letters, signs and spaces
                // never reach the box.
                e.Handled = true;
                return;
            }

            // The handler works on whichever box raised the event rather than a fixed control.
            TextBox txt = sender as TextBox;

            // Prevent multiple decimal points
            if (e.KeyChar == '.' && txt.Text.Contains("."))
            {
                e.Handled = true;
                return;
            }

            // Limit decimal places
            if (txt.Text.Contains("."))
            {
                // Example with alloweddecimal 2 and text "12.34": the point is at index 2, so
                // places = 5 - 2 - 1 = 2, which meets the limit.
                int decimalIndex = txt.Text.IndexOf('.');
                int decimalPlaces = txt.Text.Length - decimalIndex - 1;

                // The key is dropped only when the caret is after the point; with "12.34" and the
                // caret at index 1, a digit can still go into the whole-number part.
                if (decimalPlaces >= alloweddecimal && txt.SelectionStart > decimalIndex)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same filter as txtLRWEIGHT_KeyPress, applied to the received-weight box; a change to the
        /// rules has to be repeated in all four copies.
        /// </summary>
        private void txtRECVDWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
                return;

            // Only allow digits and decimal point
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }

            // As in the other copies, the box that raised the event supplies the text and caret
            // position.
            TextBox txt = sender as TextBox;

            // Prevent multiple decimal points
            if (e.KeyChar == '.' && txt.Text.Contains("."))
            {
                e.Handled = true;
                return;
            }

            // Limit decimal places
            if (txt.Text.Contains("."))
            {
                // Counts the digits already after the point; once they reach alloweddecimal,
                // further digits typed after the point are refused.
                int decimalIndex = txt.Text.IndexOf('.');
                int decimalPlaces = txt.Text.Length - decimalIndex - 1;

                if (decimalPlaces >= alloweddecimal && txt.SelectionStart > decimalIndex)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same filter as txtLRWEIGHT_KeyPress, applied to the freight-weight box.
        /// </summary>
        private void txtFREIGHTWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
                return;

            // Only allow digits and decimal point
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }

            TextBox txt = sender as TextBox;

            // Prevent multiple decimal points
            if (e.KeyChar == '.' && txt.Text.Contains("."))
            {
                e.Handled = true;
                return;
            }

            // Limit decimal places
            if (txt.Text.Contains("."))
            {
                // With alloweddecimal 0, any point already in the text gives places of at least 0,
                // so no digit can be typed after it.
                int decimalIndex = txt.Text.IndexOf('.');
                int decimalPlaces = txt.Text.Length - decimalIndex - 1;

                if (decimalPlaces >= alloweddecimal && txt.SelectionStart > decimalIndex)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same filter as txtLRWEIGHT_KeyPress, applied to the bill-weight box, which
        /// CalculateWeights also overwrites whenever it runs.
        /// </summary>
        private void txtBILLWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
                return;

            // Only allow digits and decimal point
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }

            TextBox txt = sender as TextBox;

            // Prevent multiple decimal points
            if (e.KeyChar == '.' && txt.Text.Contains("."))
            {
                e.Handled = true;
                return;
            }

            // Limit decimal places
            if (txt.Text.Contains("."))
            {
                int decimalIndex = txt.Text.IndexOf('.');
                int decimalPlaces = txt.Text.Length - decimalIndex - 1;

                if (decimalPlaces >= alloweddecimal && txt.SelectionStart > decimalIndex)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Hides the bilty-number tooltip on any key and accepts digits, control characters and the
        /// point; unlike the weight filters, it puts no limit on how many points are typed.
        /// </summary>
        private void txtBILTYNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtBILTYNO);
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void txtBILTYNO_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Looks up one bilty by txtBILTYNO and txtTRANSPORTID and fills the form from the output
        /// parameters; on a miss it leaves the cleared fields blank and empties the transporter
        /// boxes.
        /// </summary>
        private void LOADBILTYDETAIL()
        {
            try
            {
                // Clearing first means a failed lookup leaves no data from the bilty shown before.
                // txtVEHICLENO, cmbVEHICLETYPE, dateBilty, timeIN, timeOUT and cmbBilledType are
                // not reset and change only on a successful lookup.
                txtFROMPARTYID.Text = "";
                txtFROMPARTYNAME.Text = "";
                txtTOPARTYID.Text = "";
                txtTOPARTYNAME.Text = "";
                txtVEHPROID.Text = "";
                txtVEHPRONAME.Text = "";
                txtDRIVERID.Text = "";
                txtDRIVERNAME.Text = "";
                txtBILLTOID.Text = "";
                txtBILLTONAME.Text = "";
                txtROYALTYNO.Text = "";
                txtRSTNO.Text = "";
                txtMATERIAL.Text = "";
                // Gross and tare reset to "0" rather than blank, so CalculateWeights on this
                // cleared state gives zero net weight.
                txtGROSSWEIGHT.Text = "0";
                txtTAREWEIGHT.Text = "0";
                txtMOIST.Text = "";
                txtNETWEIGHT.Text = "";
                txtBILLWEIGHT.Text = "";
                txtFreightRate.Text = "";
                txtBillRate.Text = "";
                txtADBLUE.Text = "";
                txtDieselQty.Text = "";
                txtDieselAmt.Text = "";
                txtDriverCash.Text = "";
                txtTRIPEXPENSES.Text = "";
                txtBHATTA.Text = "";
                txtPUNCTURE.Text = "";
                txtOTHEXPENSES.Text = "";
                txtLOADINGRATE.Text = "";
                txtLOADINGCHG.Text = "";
                txtUNLOADINGRATE.Text = "";
                txtUNLOADINGCHG.Text = "";
                maskedTBLoadDate.Text = "";
                maskedTBUnLoadDate.Text = "";
                txtREMARK.Text = "";
                // Resetting the flags to "N" keeps the bill-number labels blank until a found
                // record sets them.
                thctb = "N";
                thctbno = "";
                thcti = "N";
                thctino = "";
                lblOutwardBillNo.Text = "";
                lblInwardBillNo.Text = "";
                // cmd is a shared field and is replaced on every call; it runs on the shared
                // connection con.
                cmd = new SqlCommand("BILTYSEARCH", con);
                cmd.CommandType = CommandType.StoredProcedure;
                // Search inputs are the typed bilty number, the fixed type "Bilty", the
                // transporter id, the session, and organization, which is sent as both @SubFirm
                // and @Firm.
                cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", organization);
                cmd.Parameters.AddWithValue("@Firm", organization);
                // Every field of the record comes back through an output parameter. A varchar
                // output is cut to the size given here, so each size must be at least as wide as
                // the value the procedure returns.
                cmd.Parameters.Add("@TH_Prefix", SqlDbType.VarChar, 15);
                cmd.Parameters.Add("@TH_Date", SqlDbType.Date);
                cmd.Parameters.Add("@TH_Time", SqlDbType.VarChar, 12);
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
                cmd.Parameters.Add("@TH_AltSlipNo", SqlDbType.VarChar, 50);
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
                cmd.Parameters.Add("@TH_LWPER", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_LWAMT", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_NetWeight", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_LRWeight", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_RecvdWeight", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_FreightWeight", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_BillWeight", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_FreightRate", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_BillRate", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_DEFAMT", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_FuelAmt", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_DriverTripAmt", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_LoadingRate", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_LoadingAmount", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_UnLoadingRate", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_UnLoadingAmount", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_TRIPEXPENSE", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_BHATTA", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_PUNCTURE", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_OTHEREXPENSE", SqlDbType.Decimal);
                cmd.Parameters.Add("@TH_INDATE", SqlDbType.Date);
                cmd.Parameters.Add("@TH_INTIME", SqlDbType.VarChar, 15);
                cmd.Parameters.Add("@TH_OUTDATE", SqlDbType.Date);
                cmd.Parameters.Add("@TH_OUTTIME", SqlDbType.VarChar, 15);
                cmd.Parameters.Add("@TH_TripType", SqlDbType.VarChar, 50);
                cmd.Parameters.Add("@TH_Remark", SqlDbType.VarChar, 280);
                cmd.Parameters.Add("@TH_CTB", SqlDbType.VarChar, 8);
                cmd.Parameters.Add("@TH_CTBNO", SqlDbType.VarChar, 25);
                cmd.Parameters.Add("@TH_CTI", SqlDbType.VarChar, 8);
                cmd.Parameters.Add("@TH_CTINO", SqlDbType.VarChar, 25);
                // Non-empty text in this output means the procedure found no usable record; empty
                // or null means success.
                cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                // Without the Output direction the procedure's values would not be copied back
                // into these parameters after execution.
                cmd.Parameters["@TH_Prefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_Date"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_Time"].Direction = ParameterDirection.Output;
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
                cmd.Parameters["@TH_AltSlipNo"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TMaterial"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_QUANTITY"].Direction = ParameterDirection.Output;
                // Decimal outputs carry an explicit precision and scale so the fractional digits
                // returned by the procedure are kept; here quantity keeps two places.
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
                // Weight outputs use alloweddecimal as their scale, cast to byte, so loaded
                // weights carry the same number of places the form displays and accepts.
                cmd.Parameters["@TH_GrossWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_TareWeight"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TareWeight"].Precision = 15;
                cmd.Parameters["@TH_TareWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_LWPER"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_LWPER"].Precision = 15;
                cmd.Parameters["@TH_LWPER"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_LWAMT"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_LWAMT"].Precision = 15;
                cmd.Parameters["@TH_LWAMT"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_NetWeight"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_NetWeight"].Precision = 15;
                cmd.Parameters["@TH_NetWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_LRWeight"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_LRWeight"].Precision = 15;
                cmd.Parameters["@TH_LRWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_RecvdWeight"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_RecvdWeight"].Precision = 15;
                cmd.Parameters["@TH_RecvdWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_FreightWeight"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_FreightWeight"].Precision = 15;
                cmd.Parameters["@TH_FreightWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_BillWeight"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_BillWeight"].Precision = 15;
                cmd.Parameters["@TH_BillWeight"].Scale = (byte)alloweddecimal;
                // Rates and money amounts keep a fixed scale of 2, unlike the weights above.
                cmd.Parameters["@TH_FreightRate"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_FreightRate"].Precision = 15;
                cmd.Parameters["@TH_FreightRate"].Scale = 2;
                cmd.Parameters["@TH_BillRate"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_BillRate"].Precision = 15;
                cmd.Parameters["@TH_BillRate"].Scale = 2;
                cmd.Parameters["@TH_DEFAMT"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_DEFAMT"].Precision = 15;
                cmd.Parameters["@TH_DEFAMT"].Scale = 2;
                cmd.Parameters["@TH_FuelAmt"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_FuelAmt"].Precision = 15;
                cmd.Parameters["@TH_FuelAmt"].Scale = 2;
                cmd.Parameters["@TH_DriverTripAmt"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_DriverTripAmt"].Precision = 15;
                cmd.Parameters["@TH_DriverTripAmt"].Scale = 2;
                cmd.Parameters["@TH_LoadingRate"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_LoadingRate"].Precision = 15;
                cmd.Parameters["@TH_LoadingRate"].Scale = 2;
                cmd.Parameters["@TH_LoadingAmount"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_LoadingAmount"].Precision = 15;
                cmd.Parameters["@TH_LoadingAmount"].Scale = 2;
                cmd.Parameters["@TH_UnLoadingRate"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_UnLoadingRate"].Precision = 15;
                cmd.Parameters["@TH_UnLoadingRate"].Scale = 2;
                cmd.Parameters["@TH_UnLoadingAmount"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_UnLoadingAmount"].Precision = 15;
                cmd.Parameters["@TH_UnLoadingAmount"].Scale = 2;
                cmd.Parameters["@TH_TRIPEXPENSE"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TRIPEXPENSE"].Precision = 15;
                cmd.Parameters["@TH_TRIPEXPENSE"].Scale = 2;
                cmd.Parameters["@TH_BHATTA"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_BHATTA"].Precision = 15;
                cmd.Parameters["@TH_BHATTA"].Scale = 2;
                cmd.Parameters["@TH_PUNCTURE"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_PUNCTURE"].Precision = 15;
                cmd.Parameters["@TH_PUNCTURE"].Scale = 2;
                cmd.Parameters["@TH_OTHEREXPENSE"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_OTHEREXPENSE"].Precision = 15;
                cmd.Parameters["@TH_OTHEREXPENSE"].Scale = 2;
                cmd.Parameters["@TH_INDATE"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_INTIME"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_OUTDATE"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_OUTTIME"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TripType"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_Remark"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_CTB"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_CTBNO"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_CTI"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_CTINO"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                // The connection is opened only for the call and closed right after; the finally
                // block closes it again if ExecuteNonQuery throws.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // A null output becomes DBNull, whose ToString is empty, so a null @TEXTRETURN
                // counts as a found record just as an empty one does.
                if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                {
                    // Convert.ToDateTime throws on a DBNull date; the general catch below then
                    // shows the error, and the controls assigned after this line keep the blanks
                    // set above.
                    dateBilty.Value = Convert.ToDateTime(cmd.Parameters["@TH_Date"].Value);
                    txtVEHICLENO.Text = cmd.Parameters["@TH_VehicleNo"].Value.ToString();
                    cmbVEHICLETYPE.Text = cmd.Parameters["@TH_VehicleType"].Value.ToString();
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
                    txtROYALTYNO.Text = cmd.Parameters["@TH_SlipNo"].Value.ToString();
                    txtRSTNO.Text = cmd.Parameters["@TH_AltSlipNo"].Value.ToString();
                    txtMATERIAL.Text = cmd.Parameters["@TH_TMaterial"].Value.ToString();
                    // Weights are shown with the decimal's own ToString, which has no group
                    // separators (for example "14700.000"), so they look different from values
                    // formatted by CalculateWeights.
                    txtGROSSWEIGHT.Text = cmd.Parameters["@TH_GrossWeight"].Value.ToString();
                    txtTAREWEIGHT.Text = cmd.Parameters["@TH_TareWeight"].Value.ToString();
                    // The stored @TH_LWPER value fills the moisture box, which CalculateWeights
                    // reads as the percentage to deduct.
                    txtMOIST.Text = cmd.Parameters["@TH_LWPER"].Value.ToString();
                    txtNETWEIGHT.Text = cmd.Parameters["@TH_NetWeight"].Value.ToString();
                    txtBILLWEIGHT.Text = cmd.Parameters["@TH_BillWeight"].Value.ToString();
                    txtFreightRate.Text = cmd.Parameters["@TH_FreightRate"].Value.ToString();
                    txtBillRate.Text = cmd.Parameters["@TH_BillRate"].Value.ToString();
                    txtADBLUE.Text = cmd.Parameters["@TH_DEFAMT"].Value.ToString();
                    txtDieselQty.Text = cmd.Parameters["@TH_FuelQuantity"].Value.ToString();
                    txtDieselAmt.Text = cmd.Parameters["@TH_FuelAmt"].Value.ToString();
                    txtDriverCash.Text = cmd.Parameters["@TH_DriverTripAmt"].Value.ToString();
                    txtTRIPEXPENSES.Text = cmd.Parameters["@TH_TRIPEXPENSE"].Value.ToString();
                    txtBHATTA.Text = cmd.Parameters["@TH_BHATTA"].Value.ToString();
                    txtPUNCTURE.Text = cmd.Parameters["@TH_PUNCTURE"].Value.ToString();
                    txtOTHEXPENSES.Text = cmd.Parameters["@TH_OTHEREXPENSE"].Value.ToString();
                    txtLOADINGRATE.Text = cmd.Parameters["@TH_LoadingRate"].Value.ToString();
                    txtLOADINGCHG.Text = cmd.Parameters["@TH_LoadingAmount"].Value.ToString();
                    txtUNLOADINGRATE.Text = cmd.Parameters["@TH_UnLoadingRate"].Value.ToString();
                    txtUNLOADINGCHG.Text = cmd.Parameters["@TH_UnLoadingAmount"].Value.ToString();
                    // Dates and times are passed as text, and the masked and time boxes keep
                    // whatever part of that text fits their own format.
                    maskedTBLoadDate.Text = cmd.Parameters["@TH_INDATE"].Value.ToString();
                    timeIN.Text = cmd.Parameters["@TH_INTIME"].Value.ToString();
                    maskedTBUnLoadDate.Text = cmd.Parameters["@TH_OUTDATE"].Value.ToString();
                    timeOUT.Text = cmd.Parameters["@TH_OUTTIME"].Value.ToString();
                    cmbBilledType.Text = cmd.Parameters["@TH_TripType"].Value.ToString();
                    txtREMARK.Text = cmd.Parameters["@TH_Remark"].Value.ToString();
                    // The flags and numbers are kept in fields as well as shown, so other code in
                    // the form can read them after the load.
                    thctb = cmd.Parameters["@TH_CTB"].Value.ToString();
                    thctbno = cmd.Parameters["@TH_CTBNO"].Value.ToString();
                    thcti = cmd.Parameters["@TH_CTI"].Value.ToString();
                    thctino = cmd.Parameters["@TH_CTINO"].Value.ToString();
                    // Equals is an exact, case-sensitive match, so only "Y" shows a label; "y",
                    // "N" or null leave it blank.
                    lblOutwardBillNo.Text = thctb.Equals("Y") ? "Outward Bill No. -: " + thctbno : "";
                    lblInwardBillNo.Text = thcti.Equals("Y") ? "Inward Bill No. -: " + thctino : "";
                }
                else
                {
                    // On a miss only the transporter boxes are cleared; the text from @TEXTRETURN
                    // is not shown to the user.
                    txtTRANSPORTID.Text = "";
                    txtTRANSPORTNAME.Text = "";
                }
            }
            catch (SqlException ex)
            {
                // The full exception text, stack trace included, is shown in a message box and the
                // method then returns normally.
                MessageBox.Show(ex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Closing an already closed SqlConnection does nothing, so this is harmless after
                // the close on the success path.
                con.Close();
            }
        }

        /// <summary>
        /// Drops every typed character, backspace included, so the transporter name can't be edited
        /// by typing.
        /// </summary>
        private void txtTRANSPORTNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The Delete key raises KeyDown but no KeyPress event, so it has to be caught here; this
        /// handler marks Delete as handled and lets every other key through.
        /// </summary>
        private void txtFROMPARTYNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same Delete-key handling as the from-party name box, applied to the to-party name.
        /// </summary>
        private void txtTOPARTYNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Works with txtTRANSPORTNAME_KeyPress: KeyPress drops typed characters and this handler
        /// catches Delete, which KeyPress never sees.
        /// </summary>
        private void txtTRANSPORTNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same Delete-key handling, applied to the vehicle-provider name box.
        /// </summary>
        private void txtVEHPRONAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Drops every typed character for the bill-to name, as the transporter-name handler does.
        /// </summary>
        private void txtBILLTONAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Pairs with txtBILLTONAME_KeyPress to catch Delete, which that handler never receives.
        /// </summary>
        private void txtBILLTONAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
    }
}
