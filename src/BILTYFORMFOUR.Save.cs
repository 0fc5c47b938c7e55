/*
 * Saves a note from the form to the database through the SP_BILTY_MASTER stored procedure, but
 * only after its fields pass a chain of checks. A click first works through checks that read the
 * text boxes and call the lookup methods. Only when every check passes does it build one command
 * on the shared cmd field from about sixty control values. That command runs on the shared con
 * connection. Then the operational log is written, the @result output text is read into
 * tooltipresult, an optional print prompt appears, and the form is reset. Mode comes from rbtnNEW
 * and rbtnMODIFY; in modify mode the branch depends on gettype and the modifybilty and
 * modifybiltyweight flags.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using ADGV;


namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMFOUR : Form
    {
		/// <summary>
		/// Runs the checks in a fixed order and stops at the first one that fails. The user sees
		/// one tooltip on the field at fault, and nothing is written to the database. Only when
		/// every check passes does one of the save branches below build and run SP_BILTY_MASTER.
		/// </summary>
		private void btnSAVE_Click(object sender, EventArgs e)
		{
			// The lookup methods, the decimal conversions and the database call all run inside
			// this try. The checks form one else-if chain, so each lookup runs only after every
			// earlier check has passed. For example, an empty vehicle number means no lookup is
			// called at all on this click.
			try
			{
                // ValidateTime returns early with no tooltip here, so it is expected to show its
                // own message. Because this return is inside the try, the finally block still
                // closes the connection.
                if (!ValidateTime())
                {
                    // Leaving here skips the result message box and both reset methods, so every
                    // value the user typed stays on the form for correction.
                    return;
                }
                else if (String.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    // One shared ToolTip shows every message, so its title is set before each Show
                    // to keep title and text in step. The empty test comes before the existence
                    // test, so the lookup is never asked about a blank vehicle number.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Vehicle No. Shouldn't Empty", txtVEHICLENO);
                    txtVEHICLENO.Focus();
                }
                else if (VEHICLEEXIST().Equals("Does Not Exist"))
                {
                    // The match is exact and case-sensitive: only the text "Does Not Exist"
                    // rejects the value, and any other string the lookup returns lets the chain go
                    // on. A null return would make Equals throw a NullReferenceException, which
                    // the general catch below turns into a plain message box.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                    // Clears and hides the suggestion grid so a stale list for the rejected value
                    // is not left open over the form.
                    dgvVehOwnerList.DataSource = null;
                    // Setting DataSource to null drops the bound rows, and hiding the grid removes
                    // it from view; both happen before focus moves back to the box.
                    dgvVehOwnerList.Visible = false;
                    txtVEHICLENO.Focus();
                    // Selects the entered text so the user can type over it straight away.
                    txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                }
                else if (String.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
                {
                    // Only the id box is tested for the source; txtFROMPARTYNAME is never checked
                    // here and is sent as whatever it holds, even when empty.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Source Shouldn't Empty", txtFROMPARTYID);
                    txtFROMPARTYID.Focus();
                }
                else if (SOURCEEXIST().Equals("Does Not Exist"))
                {
                    // Same pattern as the vehicle check: the source suggestion grid is emptied and
                    // hidden, and the rejected text is selected so the next keystroke replaces it.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("SOURCE DOESN'T EXIST", txtFROMPARTYID);
                    dgvSourceList.DataSource = null;
                    dgvSourceList.Visible = false;
                    txtFROMPARTYID.Focus();
                    txtFROMPARTYID.Select(0, txtFROMPARTYID.Text.Trim().ToString().Length);
                }
                else if (String.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
                {
                    // Destination checks start only once the source has passed both its tests, so
                    // at most one field shows a tooltip after any click.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Destination Shouldn't Empty", txtTOPARTYID);
                    txtTOPARTYID.Focus();
                }
                else if (DESTINATIONEXIST().Equals("Does Not Exist"))
                {
                    // The destination lookup result is matched against the same exact text as the
                    // other lookups, so a reply worded any other way lets the save continue.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("DESTINATION DOESN'T EXIST", txtTOPARTYID);
                    dgvDestinationList.DataSource = null;
                    dgvDestinationList.Visible = false;
                    txtTOPARTYID.Focus();
                    txtTOPARTYID.Select(0, txtTOPARTYID.Text.Trim().ToString().Length);
                }
                else if (String.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
                {
                    // The transporter id must be present; the transporter name box beside it is
                    // sent without any test.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Transporter Shouldn't Empty", txtTRANSPORTID);
                    txtTRANSPORTID.Focus();
                }
                else if (TRANSPORTEXIST().Equals("Does Not Exist"))
                {
                    // A rejected transporter id leaves the transporter name box untouched; only
                    // the id box is focused and its text selected.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("TRANSPORT DOESN'T EXIST", txtTRANSPORTID);
                    dgvTransporterList.DataSource = null;
                    dgvTransporterList.Visible = false;
                    txtTRANSPORTID.Focus();
                    txtTRANSPORTID.Select(0, txtTRANSPORTID.Text.Trim().ToString().Length);
                }
                else if (String.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
                {
                    // The vehicle owner id is the last party field tested; driver and bill-to ids
                    // have no check in this chain and may be sent empty.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Vehicle Owner Shouldn't Empty", txtVEHPROID);
                    txtVEHPROID.Focus();
                }
                else if (VEHPROEXIST().Equals("Does Not Exist"))
                {
                    // As with the other parties, the owner grid is emptied and hidden before the
                    // owner id box regains focus.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("VEHICLE OWNER DOESN'T EXIST", txtVEHPROID);
                    dgvVehicleProList.DataSource = null;
                    dgvVehicleProList.Visible = false;
                    txtVEHPROID.Focus();
                    txtVEHPROID.Select(0, txtVEHPROID.Text.Trim().ToString().Length);
                }
                else if (String.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
                {
                    // The note number is tested only after all the party fields, so the chain
                    // order decides which message appears. For example, with both the vehicle and
                    // the note number empty, only the vehicle tooltip shows.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Bilty No. Shouldn't Empty", txtBILTYNO);
                    txtBILTYNO.Focus();
                }
                else if (String.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
                {
                    // Material is the last required field and, like the parties, must be both
                    // non-empty and accepted by its lookup.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Material Shouldn't Empty", txtMATERIAL);
                    txtMATERIAL.Focus();
                }
                else if (MATERIALEXIST().Equals("Does Not Exist"))
                {
                    // The material grid is reset the same way as the party grids before focus
                    // returns to the material box.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("MATERIAL DOESN'T EXIST", txtMATERIAL);
                    dgvMaterialList.DataSource = null;
                    dgvMaterialList.Visible = false;
                    txtMATERIAL.Focus();
                    txtMATERIAL.Select(0, txtMATERIAL.Text.Trim().ToString().Length);
                }
                else if (rbtnNEW.Checked && BUILTYEXIST().Equals("BILTY NO. ALREADY EXIST"))
                {
                    // The duplicate lookup runs only in new mode, because the && stops at
                    // rbtnNEW.Checked; in modify mode the number is expected to exist already.
                    // Only the exact text "BILTY NO. ALREADY EXIST" blocks the save.
                    toolTipTitle.ToolTipTitle = "DUPLICATE ENTRY";
                    toolTipTitle.Show("BILTY NO. ALREADY EXIST", txtBILTYNO);
                    txtBILTYNO.Focus();
                    txtBILTYNO.Select(0, txtBILTYNO.Text.Trim().ToString().Length);
                }
                else if (rbtnMODIFY.Checked && !string.Equals(gettype, "Admin", StringComparison.OrdinalIgnoreCase) && !string.Equals(gettype, "T", StringComparison.OrdinalIgnoreCase) && string.Equals(ctbinc, "N", StringComparison.OrdinalIgnoreCase) && BUILTYCTBEXIST().Equals("BILTY CONVERTED TO BILL"))
                {
                    
                    // Blocking needs all four parts: modify mode, a user type other than Admin or
                    // T in any letter case, ctbinc equal to N in any case, and the lookup text.
                    // For example, gettype "Clerk", ctbinc "n" and a lookup reply of "BILTY
                    // CONVERTED TO BILL" stop the save here. With ctbinc "Y", the && chain ends
                    // before the lookup is called, and the edit goes on to the permission
                    // branches.
                    toolTipTitle.ToolTipTitle = "CONVERTED TO BILL";
                    toolTipTitle.Show("SORRY YOU CAN'T EDIT BILTY NO. BECAUSE OF CONVERTED TO BILL", txtBILTYNO);
                    txtBILTYNO.Focus();
                    // Nothing is written when this branch is taken. A user of type Admin or T, or
                    // a ctbinc value other than N, never reaches it.
                    txtBILTYNO.Select(0, txtBILTYNO.Text.Trim().ToString().Length);
                }
                else
                {
                    // New and modify are tested as two separate ifs, not if/else. If both radio
                    // buttons were checked, both saves would run.
                    if (rbtnNEW.Checked)
                    {
                        // Add path. Action "1" is the same code the modify branches use, so the
                        // procedure itself must tell insert from update, for example by prefix and
                        // number. The creating user goes in @TH_Uid, while the modify branches
                        // send @TH_MUid instead.
                        cmd = new SqlCommand("SP_BILTY_MASTER", con);
                        // Each save builds a fresh SqlCommand on the shared cmd field, so
                        // parameters from an earlier click never pile up on the command. It reuses
                        // the form's single con connection, which must be closed at this point,
                        // because SqlConnection.Open throws on a connection that is already open.
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        // The series prefix comes from the seriesprefix field, not from any box on
                        // the form, so the user cannot change it on this screen.
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        // The note number is sent trimmed, the same way it was trimmed for the
                        // duplicate lookup, so the two use the same key.
                        cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                        // Taking .Date sends the picker value at midnight; the time of day reaches
                        // the procedure only through the separate time parameters.
                        cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                        // A masked box that holds only its separators, such as ":" and spaces,
                        // counts as empty and is sent as "". Otherwise the full masked text is
                        // sent unchanged, for example "09:30".
                        cmd.Parameters.AddWithValue("@TH_Time", String.IsNullOrEmpty(maskedTime.Text.Replace(":", "").Replace(" ", "").Trim()) ? "" : maskedTime.Text);
                        // Entry date, in-date and out-date all come from the same note date
                        // picker. The separate in and out times come from timeIN and timeOUT.
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                        // Text fields are trimmed before they are sent, so stray spaces around an
                        // id do not change what the procedure receives. The checks above used the
                        // same trimmed values.
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                        // The combo box Text is sent, so whatever is shown or typed in it goes to
                        // the procedure, even when it is not one of the list items.
                        cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FPartyId", txtFROMPARTYID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FPartyName", txtFROMPARTYNAME.Text.Trim());

                        // Destination id and name travel together like the source pair; the name
                        // is whatever the name box holds, with no check against the id.
                        cmd.Parameters.AddWithValue("@TH_TPartyId", txtTOPARTYID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TPartyName", txtTOPARTYNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TransporterName", txtTRANSPORTNAME.Text.Trim());

                        cmd.Parameters.AddWithValue("@TH_VehicleProviderId", txtVEHPROID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtVEHPRONAME.Text.Trim());
                        // Driver id and name are optional here: no check above covers them, and an
                        // empty box is sent as an empty string.
                        cmd.Parameters.AddWithValue("@TH_DriverId", txtDRIVERID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_DriverName", txtDRIVERNAME.Text.Trim());

                        cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                        // The royalty box feeds @TH_SlipNo and the RST box feeds @TH_AltSlipNo.
                        // The names differ, so keep this pairing when renaming either side.
                        cmd.Parameters.AddWithValue("@TH_SlipNo", txtROYALTYNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_AltSlipNo", txtRSTNO.Text.Trim());

                        // Material is sent as its trimmed text, the same value MATERIALEXIST was
                        // asked about.
                        cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                        // Each numeric box maps empty or whitespace to 0. Any other text that is
                        // not a valid decimal makes Convert.ToDecimal throw a FormatException.
                        // That happens while the parameters are still being built, before
                        // con.Open, so nothing is saved and the general catch shows the message.
                        // Parsing uses the current culture, so "1,5" and "1.5" can be read
                        // differently depending on the machine settings.
                        cmd.Parameters.AddWithValue("@TH_LRWeight", !String.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtLRWEIGHT.Text.Trim()) : 0);
                        // Worked values: "12.5" gives 12.5, "" or "   " gives 0, and "12 kg"
                        // throws before anything is saved. The 0 branch is an int, but the
                        // conditional's type is decimal, so AddWithValue always receives a decimal
                        // for these weights.
                        cmd.Parameters.AddWithValue("@TH_RecvdWeight", !String.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()) : 0);
                        cmd.Parameters.AddWithValue("@TH_FreightWeight", !String.IsNullOrEmpty(txtFREIGHTWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtFREIGHTWEIGHT.Text.Trim()) : 0);
                        cmd.Parameters.AddWithValue("@TH_BillWeight", !String.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()) : 0);
                        // Freight rate and bill rate are read from two separate boxes; nothing
                        // here derives one from the other or from the weights.
                        cmd.Parameters.AddWithValue("@TH_FreightRate", !String.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? Convert.ToDecimal(txtFreightRate.Text.Trim()) : 0);

                        // These fields are always sent as fixed zeros from every save branch. The
                        // form never supplies them.
                        cmd.Parameters.AddWithValue("@TH_LWPER", 0);
                        cmd.Parameters.AddWithValue("@TH_LWAMT", 0);


                        // Bill rate follows the same empty-to-zero rule as the weights.
                        cmd.Parameters.AddWithValue("@TH_BillRate", !String.IsNullOrEmpty(txtBillRate.Text.Trim()) ? Convert.ToDecimal(txtBillRate.Text.Trim()) : 0);
                        // The value in txtADBLUE is sent as @TH_DEFAMT. The box and parameter
                        // names differ, so the pairing must be kept as written.
                        cmd.Parameters.AddWithValue("@TH_DEFAMT", !String.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? Convert.ToDecimal(txtADBLUE.Text.Trim()) : 0);
                        // Diesel quantity and diesel amount are sent as typed; this method does
                        // not compute the amount from the quantity.
                        cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", !String.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0);
                        cmd.Parameters.AddWithValue("@TH_FUELAMT", !String.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? Convert.ToDecimal(txtDieselAmt.Text.Trim()) : 0);
                        // The driver cash box feeds @TH_DriverTripAmt, with the same empty-to-zero
                        // rule.
                        cmd.Parameters.AddWithValue("@TH_DriverTripAmt", !String.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? Convert.ToDecimal(txtDriverCash.Text.Trim()) : 0);

                        // Loading and unloading rate and amount are also sent as zeros on every
                        // path.
                        cmd.Parameters.AddWithValue("@TH_LoadingRate", 0);
                        cmd.Parameters.AddWithValue("@TH_LoadingAmount", 0);
                        cmd.Parameters.AddWithValue("@TH_UnLoadingRate", 0);
                        cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", 0);
                        
                        // The four expense boxes each convert on their own, so one bad entry among
                        // them stops the whole save with the conversion message.
                        cmd.Parameters.AddWithValue("@TH_TRIPEXPENSE", !String.IsNullOrEmpty(txtTRIPEXPENSES.Text.Trim()) ? Convert.ToDecimal(txtTRIPEXPENSES.Text.Trim()) : 0);
                        cmd.Parameters.AddWithValue("@TH_BHATTA", !String.IsNullOrEmpty(txtBHATTA.Text.Trim()) ? Convert.ToDecimal(txtBHATTA.Text.Trim()) : 0);
                        cmd.Parameters.AddWithValue("@TH_PUNCTURE", !String.IsNullOrEmpty(txtPUNCTURE.Text.Trim()) ? Convert.ToDecimal(txtPUNCTURE.Text.Trim()) : 0);
                        cmd.Parameters.AddWithValue("@TH_OTHEREXPENSE", !String.IsNullOrEmpty(txtOTHEXPENSES.Text.Trim()) ? Convert.ToDecimal(txtOTHEXPENSES.Text.Trim()) : 0);

                        cmd.Parameters.AddWithValue("@TH_INDATE", dateBilty.Value.Date);
                        // The in and out times are sent as the raw control text, without the
                        // separator check used for maskedTime, so an unfilled control sends its
                        // text as it stands.
                        cmd.Parameters.AddWithValue("@TH_INTIME", timeIN.Text);
                        cmd.Parameters.AddWithValue("@TH_OUTDATE", dateBilty.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_OUTTIME", timeOUT.Text);

                        // The billed type is taken from the combo box text, trimmed, and stored as
                        // the trip type.
                        cmd.Parameters.AddWithValue("@TH_TripType", cmbBilledType.Text.Trim());
                        // Passes the allowed decimal places so the procedure can round the amounts
                        // with the same precision the form uses.
                        cmd.Parameters.AddWithValue("@TH_DecimalPlaces", alloweddecimal);
                        // Trip count is always 1 for a note saved from this form.
                        cmd.Parameters.AddWithValue("@TH_TDAYTRIP", 1);
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());

                        // Every row saved here has type "Bilty" and status "C", whatever the mode.
                        cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");

                        // The creating user comes from the form's userid field. Session and
                        // organization come from the same shared fields that the operational log
                        // uses.
                        cmd.Parameters.AddWithValue("@TH_Uid", userid);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", organization);
                        // Both SubFirm and Firm receive the same organization value.
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        // The output parameter must be added before execution. A message from the
                        // procedure longer than 50 characters will be cut to 50.
                        cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                        // Direction must be set before ExecuteNonQuery; otherwise the parameter is
                        // treated as input and the procedure's message is not read back.
                        cmd.Parameters["@result"].Direction = ParameterDirection.Output;

                        // The connection is opened only for the single call. The finally block
                        // closes it again if ExecuteNonQuery throws.
                        con.Open();
                        // The row count returned by ExecuteNonQuery is not used. Success is judged
                        // only by the absence of an exception and by the @result text.
                        cmd.ExecuteNonQuery();
                        // Closing here, before the log is written and before any dialog opens,
                        // keeps the connection from staying open while the user answers the print
                        // prompt.
                        con.Close();

                        // The log is written only after the procedure returns without an
                        // exception, so a failed save leaves no ADD entry.
                        CAPTUREOPERATIONALLOG("ADD");

                        // Output parameters are read after execution. This is the text shown to
                        // the user in the message box after the save.
                        tooltipresult = cmd.Parameters["@result"].Value.ToString();

                      // The print prompt appears only when the setting is exactly "Y"
                      // (case-sensitive) and after the save has completed, so the printed note
                      // reflects the stored data.
                      if (biltyprint.Equals("Y"))
                        {
                            // The question box is modal. Answering No skips printing only; the
                            // save and the log entry are already done.
                            if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                GETPRINTBILTY();
                            }
                        }

                    }
                    // Modify path. Which branch runs depends on user type first and then on the
                    // two permission flags. A user with none of them falls through to the "OOPS"
                    // result.
                    if (rbtnMODIFY.Checked)
                    {
                        // Privileged users may save any change, including weights, with Action
                        // "1". This test is case-sensitive, unlike the billed-note check above. A
                        // type such as "admin" therefore passes that check but does not take this
                        // branch, and goes on to the flag-based branches below.
                        if (gettype.Equals("Admin") || gettype.Equals("T"))
                        {
                            // Parameters are bound by name for a stored procedure, so the swapped
                            // order of @TH_Time and @TH_Date in this branch does not change the
                            // call.
                            cmd = new SqlCommand("SP_BILTY_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            // Same action code as the add path; in modify mode the note number
                            // already exists, so the procedure receives an existing key.
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Time", String.IsNullOrEmpty(maskedTime.Text.Replace(":", "").Replace(" ", "").Trim()) ? "" : maskedTime.Text);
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
                            cmd.Parameters.AddWithValue("@TH_DriverId", txtDRIVERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DriverName", txtDRIVERNAME.Text.Trim());

                            cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_SlipNo", txtROYALTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_AltSlipNo", txtRSTNO.Text.Trim());

                            cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_LRWeight", !String.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtLRWEIGHT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_RecvdWeight", !String.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FreightWeight", !String.IsNullOrEmpty(txtFREIGHTWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtFREIGHTWEIGHT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_LWPER", 0);
                            cmd.Parameters.AddWithValue("@TH_LWAMT", 0);

                            cmd.Parameters.AddWithValue("@TH_BillWeight", !String.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FreightRate", !String.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? Convert.ToDecimal(txtFreightRate.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_BillRate", !String.IsNullOrEmpty(txtBillRate.Text.Trim()) ? Convert.ToDecimal(txtBillRate.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_DEFAMT", !String.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? Convert.ToDecimal(txtADBLUE.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", !String.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FUELAMT", !String.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? Convert.ToDecimal(txtDieselAmt.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_DriverTripAmt", !String.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? Convert.ToDecimal(txtDriverCash.Text.Trim()) : 0);

                            cmd.Parameters.AddWithValue("@TH_LoadingRate", 0);
                            cmd.Parameters.AddWithValue("@TH_LoadingAmount", 0);
                            cmd.Parameters.AddWithValue("@TH_UnLoadingRate", 0);
                            cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", 0);
                            
                            cmd.Parameters.AddWithValue("@TH_TRIPEXPENSE", !String.IsNullOrEmpty(txtTRIPEXPENSES.Text.Trim()) ? Convert.ToDecimal(txtTRIPEXPENSES.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_BHATTA", !String.IsNullOrEmpty(txtBHATTA.Text.Trim()) ? Convert.ToDecimal(txtBHATTA.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_PUNCTURE", !String.IsNullOrEmpty(txtPUNCTURE.Text.Trim()) ? Convert.ToDecimal(txtPUNCTURE.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_OTHEREXPENSE", !String.IsNullOrEmpty(txtOTHEXPENSES.Text.Trim()) ? Convert.ToDecimal(txtOTHEXPENSES.Text.Trim()) : 0);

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
                            
                            // @TH_MUid records the modifying user, where the add path sent
                            // @TH_Uid.
                            cmd.Parameters.AddWithValue("@TH_MUid", userid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", organization);
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;

                            con.Open();
                            // An exception here skips the lines below, so neither the log entry
                            // nor the result box appears; the finally block still closes con.
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // MODIFY is logged only after the procedure has returned, just as ADD
                            // is in the new path.
                            CAPTUREOPERATIONALLOG("MODIFY");

                            // If the procedure leaves @result unset, Value is DBNull and ToString
                            // gives an empty string, so the result box below opens with no text.
                            tooltipresult = cmd.Parameters["@result"].Value.ToString();

                            // Printing is offered after a modify as well, under the same exact "Y"
                            // test used for a new note.
                            if (biltyprint.Equals("Y"))
                            {
                                if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    GETPRINTBILTY();
                                }
                            }

                        }
                        else if (modifybilty && !modifybiltyweight)
                        {
                            // Taken when the user may modify notes but lacks the weight
                            // permission. The parameter list and action code match the privileged
                            // branch exactly; only the route into this branch differs.
                            cmd = new SqlCommand("SP_BILTY_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_Time", String.IsNullOrEmpty(maskedTime.Text.Replace(":", "").Replace(" ", "").Trim()) ? "" : maskedTime.Text);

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
                            cmd.Parameters.AddWithValue("@TH_DriverId", txtDRIVERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DriverName", txtDRIVERNAME.Text.Trim());

                            cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_SlipNo", txtROYALTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_AltSlipNo", txtRSTNO.Text.Trim());

                            cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_LRWeight", !String.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtLRWEIGHT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_RecvdWeight", !String.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FreightWeight", !String.IsNullOrEmpty(txtFREIGHTWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtFREIGHTWEIGHT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_LWPER", 0);
                            cmd.Parameters.AddWithValue("@TH_LWAMT", 0);
                            
                            cmd.Parameters.AddWithValue("@TH_BillWeight", !String.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FreightRate", !String.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? Convert.ToDecimal(txtFreightRate.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_BillRate", !String.IsNullOrEmpty(txtBillRate.Text.Trim()) ? Convert.ToDecimal(txtBillRate.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_DEFAMT", !String.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? Convert.ToDecimal(txtADBLUE.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", !String.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FUELAMT", !String.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? Convert.ToDecimal(txtDieselAmt.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_DriverTripAmt", !String.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? Convert.ToDecimal(txtDriverCash.Text.Trim()) : 0);

                            cmd.Parameters.AddWithValue("@TH_LoadingRate", 0);
                            cmd.Parameters.AddWithValue("@TH_LoadingAmount", 0);
                            cmd.Parameters.AddWithValue("@TH_UnLoadingRate", 0);
                            cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", 0);
                            
                            cmd.Parameters.AddWithValue("@TH_TRIPEXPENSE", !String.IsNullOrEmpty(txtTRIPEXPENSES.Text.Trim()) ? Convert.ToDecimal(txtTRIPEXPENSES.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_BHATTA", !String.IsNullOrEmpty(txtBHATTA.Text.Trim()) ? Convert.ToDecimal(txtBHATTA.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_PUNCTURE", !String.IsNullOrEmpty(txtPUNCTURE.Text.Trim()) ? Convert.ToDecimal(txtPUNCTURE.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_OTHEREXPENSE", !String.IsNullOrEmpty(txtOTHEXPENSES.Text.Trim()) ? Convert.ToDecimal(txtOTHEXPENSES.Text.Trim()) : 0);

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

                            // Each modify branch writes its own MODIFY entry, so one successful
                            // save produces exactly one log entry.
                            CAPTUREOPERATIONALLOG("MODIFY");

                            tooltipresult = cmd.Parameters["@result"].Value.ToString();

                            if (biltyprint.Equals("Y"))
                            {
                                if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    GETPRINTBILTY();
                                }
                            }

                        }
                        else if (modifybilty && modifybiltyweight)
                        {
                            // Taken when both permission flags are set. The command matches the
                            // other modify branches in every parameter except the action code.
                            cmd = new SqlCommand("SP_BILTY_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            // Action "5" is the only value that differs from the other branches;
                            // any difference in how the row is written comes from the procedure.
                            cmd.Parameters.AddWithValue("@Action", "5");
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_Time", String.IsNullOrEmpty(maskedTime.Text.Replace(":", "").Replace(" ", "").Trim()) ? "" : maskedTime.Text);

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
                            cmd.Parameters.AddWithValue("@TH_DriverId", txtDRIVERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DriverName", txtDRIVERNAME.Text.Trim());

                            cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_SlipNo", txtROYALTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_AltSlipNo", txtRSTNO.Text.Trim());

                            cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_LRWeight", !String.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtLRWEIGHT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_RecvdWeight", !String.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FreightWeight", !String.IsNullOrEmpty(txtFREIGHTWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtFREIGHTWEIGHT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_LWPER", 0);
                            cmd.Parameters.AddWithValue("@TH_LWAMT", 0);

                            cmd.Parameters.AddWithValue("@TH_BillWeight", !String.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FreightRate", !String.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? Convert.ToDecimal(txtFreightRate.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_BillRate", !String.IsNullOrEmpty(txtBillRate.Text.Trim()) ? Convert.ToDecimal(txtBillRate.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_DEFAMT", !String.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? Convert.ToDecimal(txtADBLUE.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", !String.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FUELAMT", !String.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? Convert.ToDecimal(txtDieselAmt.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_DriverTripAmt", !String.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? Convert.ToDecimal(txtDriverCash.Text.Trim()) : 0);

                            cmd.Parameters.AddWithValue("@TH_LoadingRate", 0);
                            cmd.Parameters.AddWithValue("@TH_LoadingAmount", 0);
                            cmd.Parameters.AddWithValue("@TH_UnLoadingRate", 0);
                            cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", 0);
                            
                            cmd.Parameters.AddWithValue("@TH_TRIPEXPENSE", !String.IsNullOrEmpty(txtTRIPEXPENSES.Text.Trim()) ? Convert.ToDecimal(txtTRIPEXPENSES.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_BHATTA", !String.IsNullOrEmpty(txtBHATTA.Text.Trim()) ? Convert.ToDecimal(txtBHATTA.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_PUNCTURE", !String.IsNullOrEmpty(txtPUNCTURE.Text.Trim()) ? Convert.ToDecimal(txtPUNCTURE.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_OTHEREXPENSE", !String.IsNullOrEmpty(txtOTHEXPENSES.Text.Trim()) ? Convert.ToDecimal(txtOTHEXPENSES.Text.Trim()) : 0);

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

                            CAPTUREOPERATIONALLOG("MODIFY");

                            tooltipresult = cmd.Parameters["@result"].Value.ToString();

                            if (biltyprint.Equals("Y"))
                            {
                                if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    GETPRINTBILTY();
                                }
                            }

                        }
                        else
                        {
                            // This text is shown in the result message box in place of a procedure
                            // result.
                            tooltipresult = "OOPS";
                        }
                    }

                    // Shown for every path that reaches this point, including the unauthorised
                    // case. The box opens after any print dialog.
                    MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // New mode clears the form with GETRESET, and every other case uses GETMRESET,
                    // so the reset matches the mode the user was in.
                    if (rbtnNEW.Checked)
                    {
                        // GETRESET runs only after the result box is closed, so the user reads the
                        // message before the form is cleared.
                        GETRESET();
                    }
                    else
                    {
                        // The OOPS case also lands here. For example, gettype "Clerk" with
                        // modifybilty false and modifybiltyweight true matches no branch, so no
                        // procedure runs and no log is written. The box still shows "OOPS", and
                        // GETMRESET still clears the edits.
                        GETMRESET();
                    }
                }
			}
			catch (SqlException sex)
			{
                // SqlException must stay before the general catch, because C# rejects a catch
                // clause that follows one for its base type. Only the message is shown: no log
                // entry, no result box and no reset, so the form keeps its values.
                MessageBox.Show(sex.Message);
			}
			catch (Exception ex)
			{
                // Catches the FormatException from a bad number and the NullReferenceException
                // from a null lookup reply. In both cases the command was never executed.
                MessageBox.Show(ex.Message);
			}
			finally
			{
				// Runs on every exit, including the early return and after a successful close.
				// SqlConnection.Close on an already closed connection does nothing, so calling it
				// here again is harmless.
				con.Close();
			}
		}
	}
}
