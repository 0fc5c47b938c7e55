/*
 * Validates the note form's entries in a fixed order and, once every check passes, saves the note
 * through the SP_BILTY_MASTER stored procedure. Control runs down one else-if chain: each
 * empty-field test comes before a database lookup such as VEHICLEEXIST, and the first failure
 * shows a tooltip on that box and ends the click. When all checks pass, rbtnNEW, rbtnMODIFY,
 * gettype and the two modify rights pick a branch. Each saving branch builds a fresh command on
 * the shared cmd field over the shared con connection, opens con, executes, closes it, writes an
 * operational log entry and copies the @result output into tooltipresult. That text is then shown,
 * and the form is reset by GETRESET or GETMRESET.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMTHREE : Form
    {
        /// <summary>
        /// Save handler for the note form. Checks run in a fixed order and only the first failing
        /// one is reported, so the user fixes one field at a time. Each "exists" check calls the
        /// database, so an earlier empty-field check keeps a blank value from reaching that lookup.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            // Any exception, including a failed decimal or date conversion below, ends up in one
            // of the catch blocks. It is shown as a message box, and nothing is written or reset.
            try
            {
                // The trimmed text is tested, so a field holding only spaces counts as empty.
                if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    // Title and text are set together on the one shared toolTipTitle, so a title
                    // left over from an earlier failure never pairs with this message. Because
                    // this branch ends the else-if chain, no lookup method runs for this click.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Vehicle No. Shouldn't Empty", txtVEHICLENO);
                    // Only focus is moved here. The box is empty, so there is nothing to select,
                    // unlike the wrong-input branches that select the bad text.
                    txtVEHICLENO.Focus();
                }
                else if (VEHICLEEXIST().Equals("Does Not Exist"))
                {
                    // Reached only when the vehicle box holds non-space text. The branch fires
                    // only on an exact, case-sensitive match of "Does Not Exist"; any other text
                    // returned by VEHICLEEXIST lets validation move on to the source field.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                    // The suggestion grid is cleared and hidden so a stale list does not stay over
                    // the field while the user corrects it.
                    dgvVehOwnerList.DataSource = null;
                    // Hiding the grid after clearing its DataSource leaves it empty and out of
                    // view. Nothing in this method fills it again.
                    dgvVehOwnerList.Visible = false;
                    txtVEHICLENO.Focus();
                    // The whole trimmed length is selected so that typing replaces the wrong
                    // value. Leading spaces left in the box can shift this selection.
                    txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
                {
                    // The source is examined only after the vehicle passed both its checks. With a
                    // blank vehicle and a blank source, the user first sees only the vehicle
                    // message, and sees this one on the next click.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Source Shouldn't Empty", txtFROMPARTYID);
                    txtFROMPARTYID.Focus();
                }
                else if (SOURCEEXIST().Equals("Does Not Exist"))
                {
                    // Same pattern as the vehicle branch: SOURCEEXIST must return exactly "Does
                    // Not Exist" for the save to stop here, and dgvSourceList is the grid that is
                    // cleared and hidden.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("SOURCE DOESN'T EXIST", txtFROMPARTYID);
                    dgvSourceList.DataSource = null;
                    dgvSourceList.Visible = false;
                    txtFROMPARTYID.Focus();
                    txtFROMPARTYID.Select(0, txtFROMPARTYID.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
                {
                    // Destination checks follow the same empty-then-exists order, using
                    // txtTOPARTYID and dgvDestinationList.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Destination Shouldn't Empty", txtTOPARTYID);
                    txtTOPARTYID.Focus();
                }
                else if (DESTINATIONEXIST().Equals("Does Not Exist"))
                {
                    // DESTINATIONEXIST is called only with a non-blank txtTOPARTYID, because the
                    // empty test just above ends the chain first.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("DESTINATION DOESN'T EXIST", txtTOPARTYID);
                    dgvDestinationList.DataSource = null;
                    dgvDestinationList.Visible = false;
                    txtTOPARTYID.Focus();
                    txtTOPARTYID.Select(0, txtTOPARTYID.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
                {
                    // The transporter id is the fourth required lookup field. Its checks run only
                    // once vehicle, source and destination have all passed.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Transporter Shouldn't Empty", txtTRANSPORTID);
                    txtTRANSPORTID.Focus();
                }
                else if (TRANSPORTEXIST().Equals("Does Not Exist"))
                {
                    // A "Does Not Exist" answer from TRANSPORTEXIST stops the save and hides
                    // dgvTransporterList before focus returns to the box.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("TRANSPORT DOESN'T EXIST", txtTRANSPORTID);
                    dgvTransporterList.DataSource = null;
                    dgvTransporterList.Visible = false;
                    txtTRANSPORTID.Focus();
                    txtTRANSPORTID.Select(0, txtTRANSPORTID.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
                {
                    // The vehicle owner id is the last of the lookup fields that have both an
                    // empty test and an existence test.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Vehicle Owner Shouldn't Empty", txtVEHPROID);
                    txtVEHPROID.Focus();
                }
                else if (VEHPROEXIST().Equals("Does Not Exist"))
                {
                    // VEHPROEXIST decides this branch. dgvVehicleProList is cleared and hidden,
                    // and the text is selected so typing replaces it.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("VEHICLE OWNER DOESN'T EXIST", txtVEHPROID);
                    dgvVehicleProList.DataSource = null;
                    dgvVehicleProList.Visible = false;
                    txtVEHPROID.Focus();
                    txtVEHPROID.Select(0, txtVEHPROID.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
                {
                    // txtBILTYNO gets only an empty test at this point. Its duplicate and
                    // converted checks wait until material has passed, and which of them runs
                    // depends on the mode radio buttons.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Bilty No. Shouldn't Empty", txtBILTYNO);
                    txtBILTYNO.Focus();
                }
                else if (string.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
                {
                    // Material is required like the lookup ids. Fields after it in the form, such
                    // as the names, times and remark, have no check in this method.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Material Shouldn't Empty", txtMATERIAL);
                    txtMATERIAL.Focus();
                }
                else if (MATERIALEXIST().Equals("Does Not Exist"))
                {
                    // MATERIALEXIST must return exactly "Does Not Exist" to stop here.
                    // dgvMaterialList is cleared and hidden like the other suggestion grids.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("MATERIAL DOESN'T EXIST", txtMATERIAL);
                    dgvMaterialList.DataSource = null;
                    dgvMaterialList.Visible = false;
                    txtMATERIAL.Focus();
                    txtMATERIAL.Select(0, txtMATERIAL.Text.Trim().ToString().Length);
                }
                else if (rbtnNEW.Checked && BUILTYEXIST().Equals("BILTY NO. ALREADY EXIST"))
                {
                    // Runs only in new mode, and the && means BUILTYEXIST is never called in
                    // modify mode. The save stops only when it returns exactly "BILTY NO. ALREADY
                    // EXIST", so a number already in use is caught before any write.
                    toolTipTitle.ToolTipTitle = "DUPLICATE ENTRY";
                    toolTipTitle.Show("BILTY NO. ALREADY EXIST", txtBILTYNO);
                    txtBILTYNO.Focus();
                    txtBILTYNO.Select(0, txtBILTYNO.Text.Trim().ToString().Length);
                }
                else if (rbtnMODIFY.Checked && BUILTYCTBEXIST().Equals("BILTY CONVERTED TO BILL"))
                {
                    // Runs only in modify mode; BUILTYCTBEXIST is never called for a new save. An
                    // exact "BILTY CONVERTED TO BILL" answer blocks the edit and selects the
                    // number so another one can be typed.
                    toolTipTitle.ToolTipTitle = "CONVERTED TO BILL";
                    toolTipTitle.Show("SORRY YOU CAN'T EDIT BILTY NO. BECAUSE OF CONVERTED TO BILL", txtBILTYNO);
                    txtBILTYNO.Focus();
                    txtBILTYNO.Select(0, txtBILTYNO.Text.Trim().ToString().Length);
                }
                else
                {
                    // New and modify are handled by two separate ifs, not an else. If neither
                    // radio button is checked, no command runs, tooltipresult keeps its earlier
                    // value, and that value is shown below.
                    if (rbtnNEW.Checked)
                    {
                        // A fresh SqlCommand is assigned to the shared cmd field on every save, so
                        // parameters added by an earlier click are not carried into this call. It
                        // runs over the shared con connection, which is still closed at this
                        // point.
                        cmd = new System.Data.SqlClient.SqlCommand("SP_BILTY_MASTER", con);
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        // Action "1" is sent for a new note and also for the modify paths with
                        // full rights. Action "5" is used only when the user may modify both the
                        // note and its weights. What the procedure does with each code is decided
                        // on the database side.
                        cmd.Parameters.AddWithValue("@Action", "1");
                        // seriesprefix is a form field sent unchanged. It is not read from any
                        // control here, so it holds whatever the form last stored in it.
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                        // dateBilty's date is used. Entry date, in-date
                        // and out-date all reuse this same value, so they always match the note
                        // date.
                        cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                        // Each party is sent as an id and a name taken from two separate boxes.
                        // Only the id boxes were checked above; the name boxes are passed as they
                        // stand after trimming.
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                        // The combo's Text is sent, so a typed value that is not in its list is
                        // passed just like a selected one.
                        cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FPartyId", txtFROMPARTYID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FPartyName", txtFROMPARTYNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TPartyId", txtTOPARTYID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TPartyName", txtTOPARTYNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TransporterName", txtTRANSPORTNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderId", txtVEHPROID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtVEHPRONAME.Text.Trim());
                        // txtBILLTOID and txtBILLTONAME have no check in this method, so an empty
                        // string is sent when they are blank.
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                        // A blank numeric box is sent as 0. Non-numeric text throws a
                        // FormatException, which the general catch reports, so nothing is saved.
                        // The same rule applies to every weight, rate and fuel field.
                        cmd.Parameters.AddWithValue("@TH_LRWeight", !string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtLRWEIGHT.Text.Trim()) : 0.0M);
                        // Example: " 12.5 " trims to "12.5" and is sent as 12.5M, and a blank box
                        // sends 0.0M. Convert.ToDecimal parses with the current culture, so the
                        // decimal separator it accepts depends on the machine's regional settings.
                        cmd.Parameters.AddWithValue("@TH_RecvdWeight", !string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()) : 0.0M);
                        // Freight weight and bill weight are parsed independently. Nothing here
                        // compares them with txtLRWEIGHT or txtRECVDWEIGHT.
                        cmd.Parameters.AddWithValue("@TH_FreightWeight", !string.IsNullOrEmpty(txtFREIGHTWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtFREIGHTWEIGHT.Text.Trim()) : 0.0M);
                        cmd.Parameters.AddWithValue("@TH_BillWeight", !string.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()) : 0.0M);
                        // Rates follow the same blank-to-zero rule. No amount is calculated from
                        // rate and weight in this method.
                        cmd.Parameters.AddWithValue("@TH_FreightRate", !string.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? Convert.ToDecimal(txtFreightRate.Text.Trim()) : 0.0M);
                        cmd.Parameters.AddWithValue("@TH_BillRate", !string.IsNullOrEmpty(txtBillRate.Text.Trim()) ? Convert.ToDecimal(txtBillRate.Text.Trim()) : 0.0M);
                        // The deduction amount and the loading and unloading fields are always
                        // sent as zero from this form.
                        cmd.Parameters.AddWithValue("@TH_DEFAMT", 0);
                        // Fuel quantity, fuel amount and driver cash each come from their own box,
                        // and none is derived from another here.
                        cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", !string.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0.0M);
                        cmd.Parameters.AddWithValue("@TH_FUELAMT", !string.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? Convert.ToDecimal(txtDieselAmt.Text.Trim()) : 0.0M);
                        cmd.Parameters.AddWithValue("@TH_DriverTripAmt", !string.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? Convert.ToDecimal(txtDriverCash.Text.Trim()) : 0.0M);
                        // AddWithValue infers the SQL type from the CLR value, so these int zeros
                        // are typed as Int, while the parsed fields are typed as Decimal.
                        cmd.Parameters.AddWithValue("@TH_LoadingRate", 0);
                        cmd.Parameters.AddWithValue("@TH_LoadingAmount", 0);
                        cmd.Parameters.AddWithValue("@TH_UnLoadingRate", 0);
                        cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", 0);
                        // The in-date is the date part of dateBilty; .Date drops the time of day.
                        cmd.Parameters.AddWithValue("@TH_INDATE", dateBilty.Value.Date);
                        // Times are passed as the raw control text with no parsing, so their
                        // format is whatever the picker displays.
                        cmd.Parameters.AddWithValue("@TH_INTIME", timeIN.Text);
                        cmd.Parameters.AddWithValue("@TH_OUTDATE", dateBilty.Value.Date);
                        // The out-time is also raw text, and no check compares it with timeIN.
                        cmd.Parameters.AddWithValue("@TH_OUTTIME", timeOUT.Text);
                        // cmbBilledType.Text is sent as the trip type, trimmed but not validated.
                        cmd.Parameters.AddWithValue("@TH_TripType", cmbBilledType.Text.Trim());

                        // alloweddecimal is passed through unchanged. This method does not round
                        // any decimal value itself, so each one is sent with whatever precision
                        // was typed.
                        cmd.Parameters.AddWithValue("@TH_DecimalPlaces", alloweddecimal);
                        // Each note is recorded as a single trip.
                        cmd.Parameters.AddWithValue("@TH_TDAYTRIP", 1);
                        // The remark may be empty; no check in this method looks at it.
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                        // The literal "Bilty" is the type for every save from this form.
                        cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                        // Every save, new or modified, sends the note with status "C".
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        // New records send the creator id in @TH_Uid. The modify paths send
                        // @TH_MUid instead.
                        cmd.Parameters.AddWithValue("@TH_Uid", userid);
                        // session and organization are form fields sent unchanged, and
                        // organization fills both @SubFirm and @Firm.
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", organization);
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        // The procedure reports its outcome in this output parameter of up to 50
                        // characters. That text becomes the message shown to the user.
                        cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                        // Direction must be set to Output before execution, or the procedure's
                        // value would not come back into this parameter.
                        cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                        // The shared connection is opened just for this call. The finally block
                        // closes it again if ExecuteNonQuery throws.
                        con.Open();
                        // The returned row count is ignored. Success or failure is judged only by
                        // the @result text or by an exception.
                        cmd.ExecuteNonQuery();
                        // Output values are filled in when ExecuteNonQuery returns, so closing
                        // here does not lose @result, which is read after logging.
                        con.Close();

                        // The log entry is written before the result is read. If logging throws,
                        // the record is already saved, but the message and the form reset are
                        // skipped.
                        CAPTUREOPERATIONALLOG("ADD");
                        // Calling ToString on a DBNull output gives an empty string, so the user
                        // may see a blank message box.
                        tooltipresult = cmd.Parameters["@result"].Value.ToString();
                    }

                    // rbtnMODIFY is tested after the new-mode block as a separate if, so the
                    // modify branches run only when this radio button is checked at this moment.
                    if (rbtnMODIFY.Checked)
                    {
                        // The "Admin" and "T" user types may always modify, with the same
                        // parameters as a new save except for the modifier id.
                        if (gettype.Equals("Admin") || gettype.Equals("T"))
                        {
                            // gettype is compared with exact, case-sensitive Equals. For these two
                            // values, the parameter list below matches the new save except for the
                            // modifier id.
                            cmd = new System.Data.SqlClient.SqlCommand("SP_BILTY_MASTER", con);
                            cmd.CommandType = System.Data.CommandType.StoredProcedure;
                            // Action "1" is the same code a new save sends. The procedure tells
                            // the two apart only by receiving @TH_MUid here instead of @TH_Uid.
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FPartyId", txtFROMPARTYID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FPartyName", txtFROMPARTYNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TPartyId", txtTOPARTYID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TPartyName", txtTOPARTYNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TransporterName", txtTRANSPORTNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleProviderId", txtVEHPROID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtVEHPRONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_LRWeight", !string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtLRWEIGHT.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_RecvdWeight", !string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_FreightWeight", !string.IsNullOrEmpty(txtFREIGHTWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtFREIGHTWEIGHT.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_BillWeight", !string.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_FreightRate", !string.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? Convert.ToDecimal(txtFreightRate.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_BillRate", !string.IsNullOrEmpty(txtBillRate.Text.Trim()) ? Convert.ToDecimal(txtBillRate.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_DEFAMT", 0);
                            cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", !string.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_FUELAMT", !string.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? Convert.ToDecimal(txtDieselAmt.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_DriverTripAmt", !string.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? Convert.ToDecimal(txtDriverCash.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_LoadingRate", 0);
                            cmd.Parameters.AddWithValue("@TH_LoadingAmount", 0);
                            cmd.Parameters.AddWithValue("@TH_UnLoadingRate", 0);
                            cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", 0);
                            cmd.Parameters.AddWithValue("@TH_INDATE", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_INTIME", timeIN.Text);
                            cmd.Parameters.AddWithValue("@TH_OUTDATE", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_OUTTIME", timeOUT.Text);
                            cmd.Parameters.AddWithValue("@TH_TripType", cmbBilledType.Text.Trim());

                            cmd.Parameters.AddWithValue("@TH_DecimalPlaces", alloweddecimal);
                            cmd.Parameters.AddWithValue("@TH_TDAYTRIP", 1);
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            // The current userid goes into @TH_MUid. No modify path adds @TH_Uid.
                            cmd.Parameters.AddWithValue("@TH_MUid", userid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", organization);
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                            // SqlConnection.Open throws if the connection is already open. The
                            // Close calls here and in finally keep con closed between clicks, so
                            // each save can open it again.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // Logged as "MODIFY" rather than "ADD", after the connection is closed
                            // and before @result is read.
                            CAPTUREOPERATIONALLOG("MODIFY");
                            // tooltipresult is a form field, so this text replaces whatever an
                            // earlier save left there.
                            tooltipresult = cmd.Parameters["@result"].Value.ToString();
                        }
                        else
                        {
                            // Other users need the modifybilty right. This branch is for users
                            // without weight rights, yet it sends the same weight fields as the
                            // others; only the action code differs from the weight-rights branch.
                            if (modifybilty && !modifybiltyweight)
                            {
                                // Here gettype is neither "Admin" nor "T", and the user holds
                                // modifybilty but not modifybiltyweight.
                                cmd = new System.Data.SqlClient.SqlCommand("SP_BILTY_MASTER", con);
                                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                                // Action "1", matching the admin modify branch.
                                cmd.Parameters.AddWithValue("@Action", "1");
                                cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                                cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_FPartyId", txtFROMPARTYID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_FPartyName", txtFROMPARTYNAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TPartyId", txtTOPARTYID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TPartyName", txtTOPARTYNAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TransporterName", txtTRANSPORTNAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_VehicleProviderId", txtVEHPROID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtVEHPRONAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_LRWeight", !string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtLRWEIGHT.Text.Trim()) : 0.0M);
                                cmd.Parameters.AddWithValue("@TH_RecvdWeight", !string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()) : 0.0M);
                                cmd.Parameters.AddWithValue("@TH_FreightWeight", !string.IsNullOrEmpty(txtFREIGHTWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtFREIGHTWEIGHT.Text.Trim()) : 0.0M);
                                cmd.Parameters.AddWithValue("@TH_BillWeight", !string.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()) : 0.0M);
                                cmd.Parameters.AddWithValue("@TH_FreightRate", !string.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? Convert.ToDecimal(txtFreightRate.Text.Trim()) : 0.0M);
                                cmd.Parameters.AddWithValue("@TH_BillRate", !string.IsNullOrEmpty(txtBillRate.Text.Trim()) ? Convert.ToDecimal(txtBillRate.Text.Trim()) : 0.0M);
                                cmd.Parameters.AddWithValue("@TH_DEFAMT", 0);
                                cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", !string.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0.0M);
                                cmd.Parameters.AddWithValue("@TH_FUELAMT", !string.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? Convert.ToDecimal(txtDieselAmt.Text.Trim()) : 0.0M);
                                cmd.Parameters.AddWithValue("@TH_DriverTripAmt", !string.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? Convert.ToDecimal(txtDriverCash.Text.Trim()) : 0.0M);
                                cmd.Parameters.AddWithValue("@TH_LoadingRate", 0);
                                cmd.Parameters.AddWithValue("@TH_LoadingAmount", 0);
                                cmd.Parameters.AddWithValue("@TH_UnLoadingRate", 0);
                                cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", 0);
                                cmd.Parameters.AddWithValue("@TH_INDATE", dateBilty.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_INTIME", timeIN.Text);
                                cmd.Parameters.AddWithValue("@TH_OUTDATE", dateBilty.Value.Date);
                                cmd.Parameters.AddWithValue("@TH_OUTTIME", timeOUT.Text);
                                cmd.Parameters.AddWithValue("@TH_TripType", cmbBilledType.Text.Trim());

                                cmd.Parameters.AddWithValue("@TH_DecimalPlaces", alloweddecimal);
                                cmd.Parameters.AddWithValue("@TH_TDAYTRIP", 1);
                                cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmd.Parameters.AddWithValue("@TH_MUid", userid);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", organization);
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // Same log label and result handling as the admin modify path.
                                CAPTUREOPERATIONALLOG("MODIFY");
                                tooltipresult = cmd.Parameters["@result"].Value.ToString();
                            }
                            else
                            {
                                // Users with both the note and weight rights get action "5".
                                if (modifybilty && modifybiltyweight)
                                {
                                    // Reached only when both modifybilty and modifybiltyweight are
                                    // true for a user who is not "Admin" or "T".
                                    cmd = new System.Data.SqlClient.SqlCommand("SP_BILTY_MASTER", con);
                                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                                    // Action "5" is the only difference from the other modify
                                    // calls. Every other parameter is built the same way.
                                    cmd.Parameters.AddWithValue("@Action", "5");
                                    cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                                    cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                                    cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                                    cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_FPartyId", txtFROMPARTYID.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_FPartyName", txtFROMPARTYNAME.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_TPartyId", txtTOPARTYID.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_TPartyName", txtTOPARTYNAME.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_TransporterName", txtTRANSPORTNAME.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_VehicleProviderId", txtVEHPROID.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtVEHPRONAME.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_LRWeight", !string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtLRWEIGHT.Text.Trim()) : 0.0M);
                                    cmd.Parameters.AddWithValue("@TH_RecvdWeight", !string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()) : 0.0M);
                                    cmd.Parameters.AddWithValue("@TH_FreightWeight", !string.IsNullOrEmpty(txtFREIGHTWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtFREIGHTWEIGHT.Text.Trim()) : 0.0M);
                                    cmd.Parameters.AddWithValue("@TH_BillWeight", !string.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()) : 0.0M);
                                    cmd.Parameters.AddWithValue("@TH_FreightRate", !string.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? Convert.ToDecimal(txtFreightRate.Text.Trim()) : 0.0M);
                                    cmd.Parameters.AddWithValue("@TH_BillRate", !string.IsNullOrEmpty(txtBillRate.Text.Trim()) ? Convert.ToDecimal(txtBillRate.Text.Trim()) : 0.0M);
                                    cmd.Parameters.AddWithValue("@TH_DEFAMT", 0);
                                    cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", !string.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0.0M);
                                    cmd.Parameters.AddWithValue("@TH_FUELAMT", !string.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? Convert.ToDecimal(txtDieselAmt.Text.Trim()) : 0.0M);
                                    cmd.Parameters.AddWithValue("@TH_DriverTripAmt", !string.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? Convert.ToDecimal(txtDriverCash.Text.Trim()) : 0.0M);
                                    cmd.Parameters.AddWithValue("@TH_LoadingRate", 0);
                                    cmd.Parameters.AddWithValue("@TH_LoadingAmount", 0);
                                    cmd.Parameters.AddWithValue("@TH_UnLoadingRate", 0);
                                    cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", 0);
                                    cmd.Parameters.AddWithValue("@TH_INDATE", dateBilty.Value.Date);
                                    cmd.Parameters.AddWithValue("@TH_INTIME", timeIN.Text);
                                    cmd.Parameters.AddWithValue("@TH_OUTDATE", dateBilty.Value.Date);
                                    cmd.Parameters.AddWithValue("@TH_OUTTIME", timeOUT.Text);
                                    cmd.Parameters.AddWithValue("@TH_TripType", cmbBilledType.Text.Trim());

                                    cmd.Parameters.AddWithValue("@TH_DecimalPlaces", alloweddecimal);
                                    cmd.Parameters.AddWithValue("@TH_TDAYTRIP", 1);
                                    cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                                    cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                    // @TH_MUid carries the modifier id, as in the other modify
                                    // paths.
                                    cmd.Parameters.AddWithValue("@TH_MUid", userid);
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@SubFirm", organization);
                                    cmd.Parameters.AddWithValue("@Firm", organization);
                                    cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                                    cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                    // After this call, tooltipresult holds the procedure's @result
                                    // text for the message box below.
                                    CAPTUREOPERATIONALLOG("MODIFY");
                                    tooltipresult = cmd.Parameters["@result"].Value.ToString();
                                }
                                else
                                {
                                    // A user with no modify right reaches this point without any
                                    // database call. "OOPS" is shown as the result, and the form
                                    // is still reset below.
                                    tooltipresult = "OOPS";
                                }
                            }
                        }
                    }

                    // The message is shown after every path through the save block, including the
                    // denied one.
                    System.Windows.Forms.MessageBox.Show(tooltipresult, "Output", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    // The radio button is read again here, so the reset that runs matches the mode
                    // used for the save. GETMRESET is kept separate for modify mode.
                    if (rbtnNEW.Checked)
                    {
                        // GETRESET runs only when rbtnNEW is checked at this point, which is after
                        // a new-mode save.
                        GETRESET();
                    }
                    else
                    {
                        // GETMRESET runs whenever rbtnNEW is unchecked. That includes the "OOPS"
                        // path and the case where neither radio button is checked.
                        GETMRESET();
                    }
                }
            }
            catch (SqlException ex)
            {
                // The SqlException catch must come before the general Exception catch; in the
                // reverse order C# rejects it as unreachable. Only the message text is shown, and
                // the form keeps its entries.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ez)
            {
                // Catches FormatException or OverflowException from Convert.ToDecimal, along with
                // any other error. No reset runs, so the typed values stay on screen for the user
                // to correct.
                MessageBox.Show(ez.Message);
            }
            finally
            {
                // The shared connection is always closed, even after a validation failure where it
                // was never opened. Closing a connection that is already closed does nothing in
                // SqlClient.
                con.Close();
            }
        }
    }
}
