/*
 * Loads one stored bilty into this form and keeps the form's weight and lookup controls behaving
 * as entry fields. LOADBILTYDETAIL first blanks the form. It then runs the BILTYSEARCH stored
 * procedure with the bilty number, transporter, session and firm as inputs, and copies the record
 * back from output parameters into the controls and into the form fields seriesprefix, thctb,
 * thctbno, thcti and thctino. The two weight TextChanged handlers recompute net and bill weight
 * from gross and tare, so they also run when the loader writes those boxes. The remaining handlers
 * block typing in lookup boxes, drive the vehicle suggestion grid from the keyboard, and open the
 * report form for printing. Everything shares the form-level connection con and command cmd.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMTWO : Form
    {
        /// <summary>
        /// Search text, transporter, firm combo and the session and organization fields must be set
        /// before this runs, because they become the procedure's input parameters.
        /// </summary>
        private void LOADBILTYDETAIL()
        {
            // Any exception, from SQL or from parsing a returned value, ends in a message box
            // showing the full exception text, and the finally block closes the shared connection
            // either way.
            try
            {
                // Blanking first means that a bilty the procedure rejects leaves empty boxes
                // rather than the previously loaded bilty's values.
                txtFROMPARTYID.Text = "";
                txtFROMPARTYNAME.Text = "";
                txtFROMLOCATION.Text = "";
                txtTOPARTYID.Text = "";
                txtTOPARTYNAME.Text = "";
                txtTOLOCATION.Text = "";
                txtVEHPROID.Text = "";
                txtVEHPRONAME.Text = "";
                txtDRIVERID.Text = "";
                txtDRIVERNAME.Text = "";
                txtBILLTOID.Text = "";
                txtBILLTONAME.Text = "";
                txtMATERIAL.Text = "";
                txtINVOICENO.Text = "";
                txtINVOICEVALUE.Text = "";

                // The weight boxes get "0" rather than empty text. Trace when the TextChanged
                // handlers are attached: gross "0" makes net 0 minus the old tare, tare "0" then
                // makes net and bill "0.00", and the next two lines overwrite them with "0".
                txtGROSSWEIGHT.Text = "0";
                txtTAREWEIGHT.Text = "0";
                txtNETWEIGHT.Text = "0";
                txtBILLWEIGHT.Text = "0";

                // The rate, diesel and driver cash boxes are cleared to empty text, not "0",
                // unlike the weight boxes.
                txtFreightRate.Text = ""; txtBillRate.Text = "";
                txtDieselQty.Text = ""; txtDieselAmt.Text = ""; 
                txtDriverCash.Text = "";
                                             
                txtREMARK.Text = "";

                // These four values have no controls. Resetting them to "N" and empty keeps an
                // unfound bilty from carrying over the previous record's values.
                thctb = "N"; thctbno = ""; thcti = "N"; thctino = "";

                // A fresh command replaces cmd on each call, so parameters from an earlier search
                // do not pile up in its collection.
                cmd = new SqlCommand("BILTYSEARCH", con);
                cmd.CommandType = CommandType.StoredProcedure;
                // The bilty number and transporter id are trimmed, so stray spaces typed around
                // them do not affect the search. "Bilty" is sent as a fixed record type.
                cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);

                // Every other value comes back as an output parameter, not a result row.
                // Variable-length outputs must be given a size, because ADO.NET refuses a string
                // output parameter whose size is zero when the command runs.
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
                // @TEXTRETURN carries the procedure's status text. The branch after the call
                // treats an empty value as a found record.
                cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);

                // Direction is set separately for each added parameter. Any parameter left as
                // Input would be sent as a null input and would not be filled in after the call.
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
                // Amounts, rates and quantities use precision 15 and scale 2, so they come back
                // with two decimal places. For example, a rate of 45.5 is read back as 45.50.
                cmd.Parameters["@TH_QUANTITY"].Precision = 15; cmd.Parameters["@TH_QUANTITY"].Scale = 2;
                cmd.Parameters["@TH_UOM"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_RATE"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_RATE"].Precision = 15; cmd.Parameters["@TH_RATE"].Scale = 2;
                cmd.Parameters["@TH_PARTICULAR"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_FUELQUANTITY"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_FUELQUANTITY"].Precision = 15; cmd.Parameters["@TH_FUELQUANTITY"].Scale = 2;
                cmd.Parameters["@TH_FUELUOM"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TDAYTRIP"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TDAYTRIP"].Precision = 15; cmd.Parameters["@TH_TDAYTRIP"].Scale = 2;
                cmd.Parameters["@TH_InvoiceNo"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_InvoiceDate"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_InvoiceValue"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_InvoiceValue"].Precision = 15; cmd.Parameters["@TH_InvoiceValue"].Scale = 2;
                cmd.Parameters["@TH_GrossWeight"].Direction = ParameterDirection.Output;
                // Weight outputs take their scale from alloweddecimal instead of a fixed 2. For
                // example, an alloweddecimal of 3 lets a gross weight such as 12.345 come back
                // with all three places.
                cmd.Parameters["@TH_GrossWeight"].Precision = 15; cmd.Parameters["@TH_GrossWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_TareWeight"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TareWeight"].Precision = 15; cmd.Parameters["@TH_TareWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_LWPER"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_LWPER"].Precision = 15; cmd.Parameters["@TH_LWPER"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_LWAMT"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_LWAMT"].Precision = 15; cmd.Parameters["@TH_LWAMT"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_NetWeight"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_NetWeight"].Precision = 15; cmd.Parameters["@TH_NetWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_LRWeight"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_LRWeight"].Precision = 15; cmd.Parameters["@TH_LRWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_RecvdWeight"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_RecvdWeight"].Precision = 15; cmd.Parameters["@TH_RecvdWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_FreightWeight"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_FreightWeight"].Precision = 15; cmd.Parameters["@TH_FreightWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_BillWeight"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_BillWeight"].Precision = 15; cmd.Parameters["@TH_BillWeight"].Scale = (byte)alloweddecimal;
                cmd.Parameters["@TH_FreightRate"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_FreightRate"].Precision = 15; cmd.Parameters["@TH_FreightRate"].Scale = 2;
                cmd.Parameters["@TH_BillRate"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_BillRate"].Precision = 15; cmd.Parameters["@TH_BillRate"].Scale = 2;
                cmd.Parameters["@TH_DEFAMT"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_DEFAMT"].Precision = 15; cmd.Parameters["@TH_DEFAMT"].Scale = 2;
                cmd.Parameters["@TH_FuelAmt"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_FuelAmt"].Precision = 15; cmd.Parameters["@TH_FuelAmt"].Scale = 2;
                cmd.Parameters["@TH_DriverTripAmt"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_DriverTripAmt"].Precision = 15; cmd.Parameters["@TH_DriverTripAmt"].Scale = 2;
                cmd.Parameters["@TH_LoadingRate"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_LoadingRate"].Precision = 15; cmd.Parameters["@TH_LoadingRate"].Scale = 2;
                cmd.Parameters["@TH_LoadingAmount"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_LoadingAmount"].Precision = 15; cmd.Parameters["@TH_LoadingAmount"].Scale = 2;
                cmd.Parameters["@TH_UnLoadingRate"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_UnLoadingRate"].Precision = 15; cmd.Parameters["@TH_UnLoadingRate"].Scale = 2;
                cmd.Parameters["@TH_UnLoadingAmount"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_UnLoadingAmount"].Precision = 15; cmd.Parameters["@TH_UnLoadingAmount"].Scale = 2;
                cmd.Parameters["@TH_TRIPEXPENSE"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_TRIPEXPENSE"].Precision = 15; cmd.Parameters["@TH_TRIPEXPENSE"].Scale = 2;
                cmd.Parameters["@TH_BHATTA"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_BHATTA"].Precision = 15; cmd.Parameters["@TH_BHATTA"].Scale = 2;
                cmd.Parameters["@TH_PUNCTURE"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_PUNCTURE"].Precision = 15; cmd.Parameters["@TH_PUNCTURE"].Scale = 2;
                cmd.Parameters["@TH_OTHEREXPENSE"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TH_OTHEREXPENSE"].Precision = 15; cmd.Parameters["@TH_OTHEREXPENSE"].Scale = 2;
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

                // Output parameter values can be read only after the command has run. The
                // connection is closed here and again in finally; if the call throws, this Close
                // is skipped and finally does the closing, and closing an already closed
                // connection does nothing.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // An empty status means the record was found and every field is copied in. Any
                // status text takes the else branch, which also clears the transporter id and
                // name, so the form is left blank apart from the weights at "0".
                if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                {
                    // The series prefix is kept in a form field, not shown in a control.
                    seriesprefix = cmd.Parameters["@TH_Prefix"].Value.ToString();
                    // A database NULL turns into an empty string through DBNull.ToString().
                    // Convert.ToDateTime throws on text it cannot parse, and that throw sends
                    // control to the catch below with the remaining fields half filled.
                    dateBilty.Value = Convert.ToDateTime(cmd.Parameters["@TH_Date"].Value.ToString());
                    // A NULL column reaches these text boxes and combo boxes as empty text,
                    // because the value's ToString is used.
                    txtVEHICLENO.Text = cmd.Parameters["@TH_VehicleNo"].Value.ToString();
                    cmbVEHICLETYPE.Text = cmd.Parameters["@TH_VehicleType"].Value.ToString();
                    txtFROMPARTYID.Text = cmd.Parameters["@TH_FPartyId"].Value.ToString();
                    txtFROMPARTYNAME.Text = cmd.Parameters["@TH_FPartyName"].Value.ToString();
                    txtFROMLOCATION.Text = cmd.Parameters["@TH_FLocation"].Value.ToString();
                    txtTOPARTYID.Text = cmd.Parameters["@TH_TPartyId"].Value.ToString();
                    txtTOPARTYNAME.Text = cmd.Parameters["@TH_TPartyName"].Value.ToString();
                    txtTOLOCATION.Text = cmd.Parameters["@TH_TLocation"].Value.ToString();
                    txtVEHPROID.Text = cmd.Parameters["@TH_VehicleProviderId"].Value.ToString();
                    txtVEHPRONAME.Text = cmd.Parameters["@TH_VehicleProviderName"].Value.ToString();
                    txtDRIVERID.Text = cmd.Parameters["@TH_DriverId"].Value.ToString();
                    txtDRIVERNAME.Text = cmd.Parameters["@TH_DriverName"].Value.ToString();
                    txtBILLTOID.Text = cmd.Parameters["@TH_BillToId"].Value.ToString();
                    txtBILLTONAME.Text = cmd.Parameters["@TH_BillToName"].Value.ToString();
                    txtMATERIAL.Text = cmd.Parameters["@TH_TMaterial"].Value.ToString();
                    txtINVOICENO.Text = cmd.Parameters["@TH_InvoiceNo"].Value.ToString();
                    // The invoice date goes through the same Convert.ToDateTime step as the bilty
                    // date, so text that cannot be parsed leaves the later fields unfilled.
                    dateINVOICE.Value = Convert.ToDateTime(cmd.Parameters["@TH_InvoiceDate"].Value.ToString());
                    txtINVOICEVALUE.Text = cmd.Parameters["@TH_InvoiceValue"].Value.ToString();

                    // With the weight TextChanged handlers attached, setting gross recomputes net
                    // from the tare of "0", and setting tare recomputes net as gross minus tare.
                    // The two lines after these then overwrite net and bill with the stored
                    // values, so the stored figures are the ones shown.
                    txtGROSSWEIGHT.Text = cmd.Parameters["@TH_GrossWeight"].Value.ToString();
                    txtTAREWEIGHT.Text = cmd.Parameters["@TH_TareWeight"].Value.ToString();
                    txtNETWEIGHT.Text = cmd.Parameters["@TH_NetWeight"].Value.ToString();
                    txtBILLWEIGHT.Text = cmd.Parameters["@TH_BillWeight"].Value.ToString();
                    txtFreightRate.Text = cmd.Parameters["@TH_FreightRate"].Value.ToString();
                    txtBillRate.Text = cmd.Parameters["@TH_BillRate"].Value.ToString();
                    txtDieselQty.Text = cmd.Parameters["@TH_FuelQuantity"].Value.ToString();
                    txtDieselAmt.Text = cmd.Parameters["@TH_FuelAmt"].Value.ToString();
                    txtDriverCash.Text = cmd.Parameters["@TH_DriverTripAmt"].Value.ToString();
                    // Both dates become DateTimePicker values through Convert.ToDateTime, while
                    // the times go in as plain text.
                    dateIN.Value = Convert.ToDateTime(cmd.Parameters["@TH_INDATE"].Value.ToString());
                    timeIN.Text = cmd.Parameters["@TH_INTIME"].Value.ToString();
                    dateOUT.Value = Convert.ToDateTime(cmd.Parameters["@TH_OUTDATE"].Value.ToString());
                    timeOUT.Text = cmd.Parameters["@TH_OUTTIME"].Value.ToString();
                    cmbBilledType.Text = cmd.Parameters["@TH_TripType"].Value.ToString();
                    txtREMARK.Text = cmd.Parameters["@TH_Remark"].Value.ToString();
                    // The stored CTB and CTI flags and numbers replace the defaults set before the
                    // call and stay in form fields for other code to read.
                    thctb = cmd.Parameters["@TH_CTB"].Value.ToString(); thctbno = cmd.Parameters["@TH_CTBNO"].Value.ToString();
                    thcti = cmd.Parameters["@TH_CTI"].Value.ToString(); thctino = cmd.Parameters["@TH_CTINO"].Value.ToString();
                }
                else { txtTRANSPORTID.Text = ""; txtTRANSPORTNAME.Text = ""; }
            }
            catch (SqlException ex) { MessageBox.Show(ex.ToString()); }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Marking every key press as handled stops typed characters from reaching the transporter
        /// name box, Backspace included.
        /// </summary>
        private void txtTRANSPORTNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Setting Handled on KeyDown for Delete stops the box's own delete handling. Typed
        /// characters and Backspace still go in, because this box has no KeyPress handler of this
        /// kind.
        /// </summary>
        private void txtFROMPARTYNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) { e.Handled = true; }
        }

        private void txtTOPARTYNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) { e.Handled = true; }
        }

        /// <summary>
        /// Together with the KeyPress handler above, this leaves the transporter name with no
        /// keyboard editing at all.
        /// </summary>
        private void txtTRANSPORTNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) { e.Handled = true; }
        }

        private void txtVEHPRONAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) { e.Handled = true; }
        }

        /// <summary>
        /// Together with the Delete handler below, this makes the bill-to name box reject all
        /// keyboard editing.
        /// </summary>
        private void txtBILLTONAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtBILLTONAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) { e.Handled = true; }
        }

        /// <summary>
        /// Printing works only for a loaded bilty in modify mode with a non-empty number; otherwise
        /// the click does nothing.
        /// </summary>
        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            // The report form receives the bilty number, transporter and firm controls themselves,
            // plus "BILTYTWO", the decimal setting, session and organization, through a delPASSTH
            // delegate bound to its BILTYDETAIL. This call runs before Show, so the report has its
            // inputs before it appears, and it opens without blocking this form.
            if (rbtnMODIFY.Checked && !string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
            { passtext = "BILTYTWO"; var f = new REPORT.BILTYINFOFORM(); delPASSTH delformload = f.BILTYDETAIL; delformload(passtext, txtBILTYNO, txtTRANSPORTID, alloweddecimal, session, cmbFIRM, organization); f.Show(); }
        }

        /// <summary>
        /// Delete is suppressed here, and the KeyPress handler below suppresses typed characters,
        /// so the billed type can only be changed by choosing from the list.
        /// </summary>
        private void cmbBilledType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }

        private void cmbBilledType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtGROSSWEIGHT_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Net and bill weight follow gross minus tare, with an empty box counted as zero and the
        /// result formatted to two places. For example, gross 1200 and tare 350 give "850.00" in
        /// both boxes; gross empty and tare 350 give "-350.00".
        /// </summary>
        private void txtGROSSWEIGHT_TextChanged(object sender, EventArgs e)
        {            
            if (string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()) && string.IsNullOrEmpty(txtTAREWEIGHT.Text.Trim()))
            { txtNETWEIGHT.Text = "0.00"; txtBILLWEIGHT.Text = "0.00"; }
            else if (string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()))
            { txtNETWEIGHT.Text = (-Convert.ToDouble(txtTAREWEIGHT.Text.Trim())).ToString("0.00"); txtBILLWEIGHT.Text= (-Convert.ToDouble(txtTAREWEIGHT.Text.Trim())).ToString("0.00"); }
            else if (string.IsNullOrEmpty(txtTAREWEIGHT.Text.Trim()))
            { txtNETWEIGHT.Text = (Convert.ToDouble(txtGROSSWEIGHT.Text.Trim())).ToString("0.00"); txtBILLWEIGHT.Text = (Convert.ToDouble(txtGROSSWEIGHT.Text.Trim())).ToString("0.00"); }
            else
            { txtNETWEIGHT.Text = (Convert.ToDouble(txtGROSSWEIGHT.Text.Trim()) - Convert.ToDouble(txtTAREWEIGHT.Text.Trim())).ToString("0.00"); txtBILLWEIGHT.Text = txtNETWEIGHT.Text.Trim(); }
        }

        private void txtTAREWEIGHT_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This repeats the gross handler's rule, so net and bill stay in step whichever weight box
        /// changes. For example, gross 1200 with tare changed from 350 to 400 gives "800.00".
        /// </summary>
        private void txtTAREWEIGHT_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()) && string.IsNullOrEmpty(txtTAREWEIGHT.Text.Trim()))
            { txtNETWEIGHT.Text = "0.00"; txtBILLWEIGHT.Text = "0.00"; }
            else if (string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()))
            { txtNETWEIGHT.Text = (-Convert.ToDouble(txtTAREWEIGHT.Text.Trim())).ToString("0.00"); txtBILLWEIGHT.Text = (-Convert.ToDouble(txtTAREWEIGHT.Text.Trim())).ToString("0.00"); }
            else if (string.IsNullOrEmpty(txtTAREWEIGHT.Text.Trim()))
            { txtNETWEIGHT.Text = (Convert.ToDouble(txtGROSSWEIGHT.Text.Trim())).ToString("0.00"); txtBILLWEIGHT.Text = (Convert.ToDouble(txtGROSSWEIGHT.Text.Trim())).ToString("0.00"); }
            else
            { txtNETWEIGHT.Text = (Convert.ToDouble(txtGROSSWEIGHT.Text.Trim()) - Convert.ToDouble(txtTAREWEIGHT.Text.Trim())).ToString("0.00"); txtBILLWEIGHT.Text = txtNETWEIGHT.Text.Trim(); }
        }

        /// <summary>
        /// Any typed character hides the tooltip shown on the vehicle number box.
        /// </summary>
        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtVEHICLENO);
        }

        /// <summary>
        /// The Down arrow moves into the suggestion grid, and Enter takes a suggestion and moves on
        /// to the from-party id.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Focus moves to the grid even when it has no rows. The selection moves only when
                // there are rows and one of them is selected.
                ActiveControl = dgvVehOwnerList; if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    // The selection moves one row down from the selected cell's row. For example,
                    // with 3 rows and row 1 selected, row 2 becomes selected and current; with row
                    // 2 selected, it is the last row and nothing changes.
                    int maxRow = dgvVehOwnerList.Rows.Count; int A = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (A == maxRow - 1) { return; }
                    dgvVehOwnerList.ClearSelection(); dgvVehOwnerList.Rows[A + 1].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[A + 1].Cells[0];
                }
            }
            // Enter acts only while the grid is visible and holds at least one row.
            if (e.KeyCode == Keys.Enter && dgvVehOwnerList.Visible && dgvVehOwnerList.Rows.Count > 0)
            {
                // The values are taken from row 0, whichever row is selected. The columns, in
                // order, fill the vehicle number, vehicle type, provider id and provider name,
                // then the grid is hidden and focus goes to the from-party id.
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString(); cmbVEHICLETYPE.Text = dgvVehOwnerList.Rows[0].Cells[1].FormattedValue.ToString(); txtVEHPROID.Text = dgvVehOwnerList.Rows[0].Cells[2].FormattedValue.ToString();
                txtVEHPRONAME.Text = dgvVehOwnerList.Rows[0].Cells[3].FormattedValue.ToString(); dgvVehOwnerList.Focus(); dgvVehOwnerList.Visible = false; txtFROMPARTYID.Focus();
            }
        }
        /// <summary>
        /// Tab is normally used for focus navigation before KeyDown sees it, so PreviewKeyDown is
        /// where Shift+Tab can be caught.
        /// </summary>
        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Leaving backwards with Shift+Tab hides the suggestion grid so it does not stay open
            // behind the previous field.
            if (e.KeyData == (Keys.Shift | Keys.Tab)) { dgvVehOwnerList.Visible = false; }
        }
    }
}
