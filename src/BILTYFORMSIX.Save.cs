/*
 * Saves a bilty note from the form's fields through the SP_BILTY_MASTER stored procedure after
 * checking them in a fixed order. Each required ID is tested for blank text, then handed to a
 * lookup method whose string reply is compared with one failure text, and the first failure ends
 * the click. The New or Modify radio button, and for edits gettype with the modifybilty and
 * modifybiltyweight flags, choose one of four parameter sets and an action code. Every path uses
 * the form-level con and cmd in the same order: open, execute, close, log, read @result, offer
 * printing, then show the result and reset.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Speech.Synthesis;
using System.Security.Cryptography;
using System.Drawing.Printing;
using iTextSharp;
using ClosedXML.Excel;
using CrystalDecisions.Shared;
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMSIX : Form
    {
        #region buttonUtilityClick
        /// <summary>
        /// Validates the note field by field and then saves it as new or as an edit, logs the save,
        /// optionally prints it, and resets the form. The checks form one else-if chain, so only
        /// the first failing field is reported and focused per click. Nothing is written until
        /// every check passes.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            // SqlException is caught before Exception because it derives from it, and C# rejects a
            // general catch placed ahead of a more specific one. Every early return in the
            // validation chain also passes through the finally block, so con is closed after a
            // rejected click too.
            try
            {
                // Each required field is tested for blank text before its existence lookup runs. A
                // blank ID therefore never reaches the lookup, and it gets the "Empty" tooltip
                // rather than "WRONG INPUT".
                if (String.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    // One tooltip component serves every check, so its title is set again before
                    // each Show. Without this the title from the previous failure, such as "WRONG
                    // INPUT", would stay over an "Empty" message.
                    toolTipTitle.ToolTipTitle = "Empty";
                    // The message is tied to the textbox, so it appears beside the field that
                    // failed.
                    toolTipTitle.Show("Vehicle No. Shouldn't Empty", txtVEHICLENO);
                    // Focus puts the caret back in the field that failed, so the user can type
                    // straight away without clicking into it.
                    txtVEHICLENO.Focus();
                    return;
                }
                else if (VEHICLEEXIST().Equals("Does Not Exist"))
                {
                    // The lookup runs only once the field is non-blank. Its reply is compared with
                    // String.Equals, which is ordinal and case-sensitive, so only the exact text
                    // "Does Not Exist" fails the check and any other reply counts as found.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                    // The vehicle suggestion grid is unbound and hidden here so a stale list does
                    // not stay over the field while the user corrects it. The other lookup
                    // failures below clear their own grids the same way.
                    dgvVehOwnerList.DataSource = null;
                    dgvVehOwnerList.Visible = false;
                    // Focus is set before Select so the selection sits in the active control and
                    // the next keystroke overwrites the highlighted value.
                    txtVEHICLENO.Focus();
                    // Selects from position 0 for the length of the trimmed text. With leading
                    // spaces the selection can stop short of the real end, but typing still
                    // replaces what the user sees as the value.
                    txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                    return;
                }
                else if (String.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
                {
                    // Reached only when a vehicle number is present and its lookup did not return
                    // the exact failure text, so with several blank fields the user clears them
                    // one click at a time from vehicle downward.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Source Shouldn't Empty", txtFROMPARTYID);
                    txtFROMPARTYID.Focus();
                    return;
                }
                else if (SOURCEEXIST().Equals("Does Not Exist"))
                {
                    // SOURCEEXIST is called only after the vehicle checks pass and the source ID
                    // is non-blank, and the same exact-text comparison decides it.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("SOURCE DOESN'T EXIST", txtFROMPARTYID);
                    dgvSourceList.DataSource = null;
                    dgvSourceList.Visible = false;
                    txtFROMPARTYID.Focus();
                    txtFROMPARTYID.Select(0, txtFROMPARTYID.Text.Trim().ToString().Length);
                    return;
                }
                else if (String.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
                {
                    // Destination is checked only after the source has passed both of its tests.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Destination Shouldn't Empty", txtTOPARTYID);
                    txtTOPARTYID.Focus();
                    return;
                }
                else if (DESTINATIONEXIST().Equals("Does Not Exist"))
                {
                    // On a failed destination lookup only the destination grid is cleared, and the
                    // grids of fields checked earlier keep whatever they show.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("DESTINATION DOESN'T EXIST", txtTOPARTYID);
                    dgvDestinationList.DataSource = null;
                    dgvDestinationList.Visible = false;
                    txtTOPARTYID.Focus();
                    txtTOPARTYID.Select(0, txtTOPARTYID.Text.Trim().ToString().Length);
                    return;
                }
                else if (String.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
                {
                    // The transporter ID is the fourth required field, after vehicle, source and
                    // destination.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Transporter Shouldn't Empty", txtTRANSPORTID);
                    txtTRANSPORTID.Focus();
                    return;
                }
                else if (TRANSPORTEXIST().Equals("Does Not Exist"))
                {
                    // A TRANSPORTEXIST reply other than the exact failure text lets the chain
                    // continue to the vehicle owner checks.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("TRANSPORT DOESN'T EXIST", txtTRANSPORTID);
                    dgvTransporterList.DataSource = null;
                    dgvTransporterList.Visible = false;
                    txtTRANSPORTID.Focus();
                    txtTRANSPORTID.Select(0, txtTRANSPORTID.Text.Trim().ToString().Length);
                    return;
                }
                else if (String.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
                {
                    // The vehicle owner is the last ID with a lookup before the note number and
                    // material.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Vehicle Owner Shouldn't Empty", txtVEHPROID);
                    txtVEHPROID.Focus();
                    return;
                }
                else if (VEHPROEXIST().Equals("Does Not Exist"))
                {
                    // On this failure the owner grid is unbound and hidden, and the focus and
                    // selection move to the owner ID, as with the other failed lookups.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("VEHICLE OWNER DOESN'T EXIST", txtVEHPROID);
                    dgvVehicleProList.DataSource = null;
                    dgvVehicleProList.Visible = false;
                    txtVEHPROID.Focus();
                    txtVEHPROID.Select(0, txtVEHPROID.Text.Trim().ToString().Length);
                    return;
                }
                else if (String.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
                {
                    // The note number gets only a blank test at this point. Its duplicate or
                    // converted test comes at the very end of the chain, after both material
                    // checks.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Bilty No. Shouldn't Empty", txtBILTYNO);
                    txtBILTYNO.Focus();
                    return;
                }
                else if (String.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
                {
                    // Material is required as text and must also pass MATERIALEXIST next.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Material Shouldn't Empty", txtMATERIAL);
                    txtMATERIAL.Focus();
                    return;
                }
                else if (MATERIALEXIST().Equals("Does Not Exist"))
                {
                    // A material that fails the lookup stops the click before the note number's
                    // duplicate or converted test is reached.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("MATERIAL DOESN'T EXIST", txtMATERIAL);
                    dgvMaterialList.DataSource = null;
                    dgvMaterialList.Visible = false;
                    txtMATERIAL.Focus();
                    txtMATERIAL.Select(0, txtMATERIAL.Text.Trim().ToString().Length);
                    return;
                }
                else if (rbtnNEW.Checked && BUILTYEXIST().Equals("BILTY NO. ALREADY EXIST"))
                {
                    // Reached only in new mode. The && stops evaluation when rbtnNEW is unchecked,
                    // so BUILTYEXIST is never called for an edit, where the number is expected to
                    // exist.
                    toolTipTitle.ToolTipTitle = "DUPLICATE ENTRY";
                    toolTipTitle.Show("BILTY NO. ALREADY EXIST", txtBILTYNO);
                    txtBILTYNO.Focus();
                    txtBILTYNO.Select(0, txtBILTYNO.Text.Trim().ToString().Length);
                    return;
                }
                else if (rbtnMODIFY.Checked && BUILTYCTBEXIST().Equals("BILTY CONVERTED TO BILL"))
                {
                    // This test sits in the validation chain, ahead of the user-type branch below,
                    // so it blocks an edit for every user, Admin and T included. The && means
                    // BUILTYCTBEXIST is called only in modify mode.
                    toolTipTitle.ToolTipTitle = "CONVERTED TO BILL";
                    toolTipTitle.Show("SORRY YOU CAN'T EDIT BILTY NO. BECAUSE OF CONVERTED TO BILL", txtBILTYNO);
                    txtBILTYNO.Focus();
                    txtBILTYNO.Select(0, txtBILTYNO.Text.Trim().ToString().Length);
                    return;
                }
                else
                {
                    // rbtnNEW is read here, again for the reset choice at the end, and rbtnMODIFY
                    // is read in the separate if below. Each reading decides its own step.
                    if (rbtnNEW.Checked)
                    {
                        // Saving a new note. It runs only after every check above has passed, so
                        // the IDs sent here are already known to exist and the note number is not
                        // yet taken. A new note records the user in @TH_Uid, while the edit paths
                        // below use @TH_MUid, so the two shapes must not be merged without keeping
                        // that difference.
                        cmd = new SqlCommand("SP_BILTY_MASTER", con);
                        // StoredProcedure makes the command text a procedure name, and SqlClient
                        // binds the parameters below by name, so the order they are added in does
                        // not matter.
                        cmd.CommandType = CommandType.StoredProcedure;
                        // Action "1" is the same action code that the first two edit paths send.
                        // Telling an insert from an update is left to the stored procedure
                        // together with the other parameters.
                        cmd.Parameters.AddWithValue("@Action", "1");
                        // seriesprefix is a form field set outside this method and is sent
                        // unchanged with the note number on every path, new and edit alike.
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        // The note number is sent as trimmed text and is not parsed, so " 105 " is
                        // sent as "105".
                        cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                        // The note date fills both @TH_Date and @TH_ENTRYDATE.
                        cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                        // Vehicle type, driver, bill-to, slip numbers, trip type and remark have
                        // no check in the chain. When left blank they are sent as empty strings,
                        // not as NULL.
                        cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FPartyId", txtFROMPARTYID.Text.Trim());
                        // Each name is sent as it stands in its textbox next to its ID. Nothing
                        // here checks that a name belongs to its ID.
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
                        // The control names and parameter names differ here: txtROYALTYNO feeds
                        // @TH_SlipNo and txtRSTNO feeds @TH_AltSlipNo.
                        cmd.Parameters.AddWithValue("@TH_SlipNo", txtROYALTYNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_AltSlipNo", txtRSTNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                        // Blank numeric fields are sent as 0.00. Text that is not a number makes
                        // Convert.ToDecimal throw a FormatException. The general catch below then
                        // shows the message, and no database call is made because parameters are
                        // built before the connection opens.
                        cmd.Parameters.AddWithValue("@TH_GrossWeight", !String.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtGROSSWEIGHT.Text.Trim()) : 0.00M);
                        // Gross, tare and net are parsed from their own boxes and net is not
                        // recomputed here. For example, gross 40, tare 15 and a net box showing 20
                        // send 20 as the net weight.
                        cmd.Parameters.AddWithValue("@TH_TareWeight", !String.IsNullOrEmpty(txtTAREWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtTAREWEIGHT.Text.Trim()) : 0.00M);
                        // txtMOIST feeds the percentage. "2.5" becomes 2.5M, and a box holding
                        // only spaces trims to empty and sends 0.00M.
                        cmd.Parameters.AddWithValue("@TH_LWPER", !String.IsNullOrEmpty(txtMOIST.Text.Trim()) ? Convert.ToDecimal(txtMOIST.Text.Trim()) : 0.00M);
                        // The moisture/loss amount is always sent as 0 from this form; only the
                        // percentage in @TH_LWPER comes from the user.
                        cmd.Parameters.AddWithValue("@TH_LWAMT", 0);
                        // The net box is parsed here and again for each of the next three
                        // parameters, so a bad net value fails on this first parse.
                        cmd.Parameters.AddWithValue("@TH_NetWeight", !String.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.00M);
                        // The LR, received and freight weights all take the single net weight
                        // value. For example, a net of 24.50 sends 24.50 for all four weight
                        // parameters.
                        cmd.Parameters.AddWithValue("@TH_LRWeight", !String.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.00M);
                        cmd.Parameters.AddWithValue("@TH_RecvdWeight", !String.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.00M);
                        cmd.Parameters.AddWithValue("@TH_FreightWeight", !String.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.00M);
                        // Bill weight comes from its own box and is the only weight here not tied
                        // to the net value.
                        cmd.Parameters.AddWithValue("@TH_BillWeight", !String.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()) : 0.00M);
                        // Freight and bill rates are parsed with Convert.ToDecimal, which follows
                        // the current culture's decimal separator.
                        cmd.Parameters.AddWithValue("@TH_FreightRate", !String.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? Convert.ToDecimal(txtFreightRate.Text.Trim()) : 0.00M);
                        cmd.Parameters.AddWithValue("@TH_BillRate", !String.IsNullOrEmpty(txtBillRate.Text.Trim()) ? Convert.ToDecimal(txtBillRate.Text.Trim()) : 0.00M);
                        // txtADBLUE feeds @TH_DEFAMT.
                        cmd.Parameters.AddWithValue("@TH_DEFAMT", !String.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? Convert.ToDecimal(txtADBLUE.Text.Trim()) : 0.00M);
                        // Diesel quantity and amount are read separately, and the amount is not
                        // derived from the quantity here.
                        cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", !String.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0.00M);
                        cmd.Parameters.AddWithValue("@TH_FUELAMT", !String.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? Convert.ToDecimal(txtDieselAmt.Text.Trim()) : 0.00M);
                        // txtDriverCash feeds @TH_DriverTripAmt.
                        cmd.Parameters.AddWithValue("@TH_DriverTripAmt", !String.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? Convert.ToDecimal(txtDriverCash.Text.Trim()) : 0.00M);
                        // Loading and unloading amounts come from their own boxes and are not
                        // computed from rate times weight here. A rate of 50, a weight of 20 and
                        // an amount box of 900 send 900.
                        cmd.Parameters.AddWithValue("@TH_LoadingRate", !String.IsNullOrEmpty(txtLOADINGRATE.Text.Trim()) ? Convert.ToDecimal(txtLOADINGRATE.Text.Trim()) : 0.00M);
                        cmd.Parameters.AddWithValue("@TH_LoadingAmount", !String.IsNullOrEmpty(txtLOADINGCHG.Text.Trim()) ? Convert.ToDecimal(txtLOADINGCHG.Text.Trim()) : 0.00M);
                        cmd.Parameters.AddWithValue("@TH_UnLoadingRate", !String.IsNullOrEmpty(txtUNLOADINGRATE.Text.Trim()) ? Convert.ToDecimal(txtUNLOADINGRATE.Text.Trim()) : 0.00M);
                        cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", !String.IsNullOrEmpty(txtUNLOADINGCHG.Text.Trim()) ? Convert.ToDecimal(txtUNLOADINGCHG.Text.Trim()) : 0.00M);
                        cmd.Parameters.AddWithValue("@TH_TRIPEXPENSE", !String.IsNullOrEmpty(txtTRIPEXPENSES.Text.Trim()) ? Convert.ToDecimal(txtTRIPEXPENSES.Text.Trim()) : 0.00M);
                        cmd.Parameters.AddWithValue("@TH_BHATTA", !String.IsNullOrEmpty(txtBHATTA.Text.Trim()) ? Convert.ToDecimal(txtBHATTA.Text.Trim()) : 0.00M);
                        cmd.Parameters.AddWithValue("@TH_PUNCTURE", !String.IsNullOrEmpty(txtPUNCTURE.Text.Trim()) ? Convert.ToDecimal(txtPUNCTURE.Text.Trim()) : 0.00M);
                        // A number beyond decimal's range throws OverflowException. The general
                        // catch reports it too, still before any database call.
                        cmd.Parameters.AddWithValue("@TH_OTHEREXPENSE", !String.IsNullOrEmpty(txtOTHEXPENSES.Text.Trim()) ? Convert.ToDecimal(txtOTHEXPENSES.Text.Trim()) : 0.00M);
                        // A masked date is sent only when every mask position is filled. A partly
                        // typed date becomes NULL rather than failing, so an incomplete load date
                        // is saved silently as no date.
                        if (!maskedTBLoadDate.MaskFull)
                        {
                            cmd.Parameters.AddWithValue("@TH_INDATE", DBNull.Value);
                        }
                        else
                        {
                            // A full mask can still hold an impossible date, such as day 31 in a
                            // 30-day month. Convert.ToDateTime then throws FormatException, the
                            // general catch reports it, and nothing is sent because con is not yet
                            // open.
                            cmd.Parameters.AddWithValue("@TH_INDATE", Convert.ToDateTime(maskedTBLoadDate.Text));
                        }
                        // The time text is sent as typed even when its date is NULL, so a row can
                        // have a time with no date.
                        cmd.Parameters.AddWithValue("@TH_INTIME", timeIN.Text);
                        // The unload date follows the same MaskFull rule on its own, so one date
                        // can be saved while the other is NULL.
                        if (!maskedTBUnLoadDate.MaskFull)
                        {
                            cmd.Parameters.AddWithValue("@TH_OUTDATE", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@TH_OUTDATE", Convert.ToDateTime(maskedTBUnLoadDate.Text));
                        }
                        // Both time values are sent untrimmed, unlike the textbox fields.
                        cmd.Parameters.AddWithValue("@TH_OUTTIME", timeOUT.Text);
                        // The billed-type combo's text is sent as shown, whether or not it matches
                        // one of its list items.
                        cmd.Parameters.AddWithValue("@TH_TripType", cmbBilledType.Text.Trim());
                        // alloweddecimal is passed through so the procedure can apply the rounding
                        // setting. The form itself does not round any value.
                        cmd.Parameters.AddWithValue("@TH_DecimalPlaces", alloweddecimal);
                        // Every note saved from this screen counts as one trip, sets type "Bilty"
                        // and status "C". These values are fixed and not taken from the form.
                        cmd.Parameters.AddWithValue("@TH_TDAYTRIP", 1);
                        // The remark is free text and is trimmed like the other textboxes.
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                        // userid, session and organization are form fields set outside this method
                        // and are read here without change.
                        cmd.Parameters.AddWithValue("@TH_Uid", userid);
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@Session", session);
                        // @SubFirm and @Firm both receive organization.
                        cmd.Parameters.AddWithValue("@SubFirm", organization);
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        // The procedure's reply is read from this 50-character output parameter
                        // and later shown to the user as the save result.
                        cmd.Parameters.Add("@result", System.Data.SqlDbType.VarChar, 50);
                        // Without the Output direction no value would be read back into @result
                        // after the call.
                        cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                        // con is a connection shared across the form and must be closed on entry
                        // here. Opening an already open SqlConnection throws
                        // InvalidOperationException, which would land in the general catch.
                        con.Open();
                        // An error raised by the procedure or the server surfaces here as a
                        // SqlException. The first catch then shows it, and the log, result, print
                        // and reset steps after this line are skipped.
                        cmd.ExecuteNonQuery();
                        // The connection closes before the log and print steps so they can open
                        // their own. The finally block closes it again; closing an already closed
                        // SqlConnection does nothing.
                        con.Close();
                        // The log entry is written only after ExecuteNonQuery returns without an
                        // exception. A failed save jumps to the catch, so it is never logged.
                        CAPTUREOPERATIONALLOG("ADD");
                        // Output parameter values are available once ExecuteNonQuery has finished,
                        // so reading after Close is valid.
                        tooltipresult = cmd.Parameters["@result"].Value.ToString();
                        // Printing is offered only when the print setting is exactly "Y", and only
                        // after the save and log have finished, so the printout reflects the
                        // stored note.
                        if (biltyprint.Equals("Y"))
                        {
                            // The prompt is modal and appears before the result message. Answering
                            // No skips only printing, and the result message and reset still
                            // follow.
                            if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                // Printing runs before the reset, while the form still holds the
                                // saved values. An exception here reaches the general catch after
                                // the note is already stored and logged, and the result message
                                // and reset are then skipped.
                                GETPRINTBILTY();
                            }
                        }
                    }
                    // This is a separate if rather than an else. When neither radio button is
                    // checked, nothing is saved, but the result message and reset below still run.
                    if (rbtnMODIFY.Checked)
                    {
                        // Admin and T users take this branch first, whatever the modifybilty flags
                        // say, and their edit uses action "1".
                        if (gettype.Equals("Admin") || gettype.Equals("T"))
                        {
                            // Apart from @TH_MUid in place of @TH_Uid, this parameter list matches
                            // the new-note path field for field. A change to any one parameter
                            // list needs the same change in the other three.
                            cmd = new SqlCommand("SP_BILTY_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            // Admin and T edits send the same action code as a new note.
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
                            cmd.Parameters.AddWithValue("@TH_DriverId", txtDRIVERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DriverName", txtDRIVERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_SlipNo", txtROYALTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_AltSlipNo", txtRSTNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_GrossWeight", !String.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtGROSSWEIGHT.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_TareWeight", !String.IsNullOrEmpty(txtTAREWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtTAREWEIGHT.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_LWPER", !String.IsNullOrEmpty(txtMOIST.Text.Trim()) ? Convert.ToDecimal(txtMOIST.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_LWAMT", 0);
                            cmd.Parameters.AddWithValue("@TH_NetWeight", !String.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_LRWeight", !String.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_RecvdWeight", !String.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_FreightWeight", !String.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_BillWeight", !String.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_FreightRate", !String.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? Convert.ToDecimal(txtFreightRate.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_BillRate", !String.IsNullOrEmpty(txtBillRate.Text.Trim()) ? Convert.ToDecimal(txtBillRate.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_DEFAMT", !String.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? Convert.ToDecimal(txtADBLUE.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", !String.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_FUELAMT", !String.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? Convert.ToDecimal(txtDieselAmt.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_DriverTripAmt", !String.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? Convert.ToDecimal(txtDriverCash.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_LoadingRate", !String.IsNullOrEmpty(txtLOADINGRATE.Text.Trim()) ? Convert.ToDecimal(txtLOADINGRATE.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_LoadingAmount", !String.IsNullOrEmpty(txtLOADINGCHG.Text.Trim()) ? Convert.ToDecimal(txtLOADINGCHG.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_UnLoadingRate", !String.IsNullOrEmpty(txtUNLOADINGRATE.Text.Trim()) ? Convert.ToDecimal(txtUNLOADINGRATE.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", !String.IsNullOrEmpty(txtUNLOADINGCHG.Text.Trim()) ? Convert.ToDecimal(txtUNLOADINGCHG.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_TRIPEXPENSE", !String.IsNullOrEmpty(txtTRIPEXPENSES.Text.Trim()) ? Convert.ToDecimal(txtTRIPEXPENSES.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_BHATTA", !String.IsNullOrEmpty(txtBHATTA.Text.Trim()) ? Convert.ToDecimal(txtBHATTA.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_PUNCTURE", !String.IsNullOrEmpty(txtPUNCTURE.Text.Trim()) ? Convert.ToDecimal(txtPUNCTURE.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_OTHEREXPENSE", !String.IsNullOrEmpty(txtOTHEXPENSES.Text.Trim()) ? Convert.ToDecimal(txtOTHEXPENSES.Text.Trim()) : 0.00M);
                            if (!maskedTBLoadDate.MaskFull)
                            {
                                cmd.Parameters.AddWithValue("@TH_INDATE", DBNull.Value);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("@TH_INDATE", Convert.ToDateTime(maskedTBLoadDate.Text));
                            }
                            cmd.Parameters.AddWithValue("@TH_INTIME", timeIN.Text);
                            if (!maskedTBUnLoadDate.MaskFull)
                            {
                                cmd.Parameters.AddWithValue("@TH_OUTDATE", DBNull.Value);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("@TH_OUTDATE", Convert.ToDateTime(maskedTBUnLoadDate.Text));
                            }
                            cmd.Parameters.AddWithValue("@TH_OUTTIME", timeOUT.Text);
                            cmd.Parameters.AddWithValue("@TH_TripType", cmbBilledType.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DecimalPlaces", alloweddecimal);
                            cmd.Parameters.AddWithValue("@TH_TDAYTRIP", 1);
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            // The editing user goes in @TH_MUid on all three edit paths.
                            cmd.Parameters.AddWithValue("@TH_MUid", userid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", organization);
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.Parameters.Add("@result", System.Data.SqlDbType.VarChar, 50);
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                            // The same open, execute and close order as the new-note path, on the
                            // same shared con and a newly built cmd.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // All three edit paths log "MODIFY", so the log entry alone does not
                            // show which edit path ran.
                            CAPTUREOPERATIONALLOG("MODIFY");
                            tooltipresult = cmd.Parameters["@result"].Value.ToString();
                            if (biltyprint.Equals("Y"))
                            {
                                if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    GETPRINTBILTY();
                                }
                            }
                        }
                        else if (modifybilty && !modifybiltyweight)
                        {
                            // Users other than Admin and T reach this path only when modifybilty
                            // is true. With modifybiltyweight false they get the action "1" edit,
                            // for example gettype "User", modifybilty true and modifybiltyweight
                            // false.
                            cmd = new SqlCommand("SP_BILTY_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            // Same action code as the Admin and T path, so for these users the
                            // call is identical to theirs.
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
                            cmd.Parameters.AddWithValue("@TH_DriverId", txtDRIVERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DriverName", txtDRIVERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_SlipNo", txtROYALTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_AltSlipNo", txtRSTNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_GrossWeight", !String.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtGROSSWEIGHT.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_TareWeight", !String.IsNullOrEmpty(txtTAREWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtTAREWEIGHT.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_LWPER", !String.IsNullOrEmpty(txtMOIST.Text.Trim()) ? Convert.ToDecimal(txtMOIST.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_LWAMT", 0);
                            cmd.Parameters.AddWithValue("@TH_NetWeight", !String.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_LRWeight", !String.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_RecvdWeight", !String.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_FreightWeight", !String.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_BillWeight", !String.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_FreightRate", !String.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? Convert.ToDecimal(txtFreightRate.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_BillRate", !String.IsNullOrEmpty(txtBillRate.Text.Trim()) ? Convert.ToDecimal(txtBillRate.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_DEFAMT", !String.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? Convert.ToDecimal(txtADBLUE.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", !String.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_FUELAMT", !String.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? Convert.ToDecimal(txtDieselAmt.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_DriverTripAmt", !String.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? Convert.ToDecimal(txtDriverCash.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_LoadingRate", !String.IsNullOrEmpty(txtLOADINGRATE.Text.Trim()) ? Convert.ToDecimal(txtLOADINGRATE.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_LoadingAmount", !String.IsNullOrEmpty(txtLOADINGCHG.Text.Trim()) ? Convert.ToDecimal(txtLOADINGCHG.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_UnLoadingRate", !String.IsNullOrEmpty(txtUNLOADINGRATE.Text.Trim()) ? Convert.ToDecimal(txtUNLOADINGRATE.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", !String.IsNullOrEmpty(txtUNLOADINGCHG.Text.Trim()) ? Convert.ToDecimal(txtUNLOADINGCHG.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_TRIPEXPENSE", !String.IsNullOrEmpty(txtTRIPEXPENSES.Text.Trim()) ? Convert.ToDecimal(txtTRIPEXPENSES.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_BHATTA", !String.IsNullOrEmpty(txtBHATTA.Text.Trim()) ? Convert.ToDecimal(txtBHATTA.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_PUNCTURE", !String.IsNullOrEmpty(txtPUNCTURE.Text.Trim()) ? Convert.ToDecimal(txtPUNCTURE.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_OTHEREXPENSE", !String.IsNullOrEmpty(txtOTHEXPENSES.Text.Trim()) ? Convert.ToDecimal(txtOTHEXPENSES.Text.Trim()) : 0.00M);
                            if (!maskedTBLoadDate.MaskFull)
                            {
                                cmd.Parameters.AddWithValue("@TH_INDATE", DBNull.Value);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("@TH_INDATE", Convert.ToDateTime(maskedTBLoadDate.Text));
                            }
                            cmd.Parameters.AddWithValue("@TH_INTIME", timeIN.Text);
                            if (!maskedTBUnLoadDate.MaskFull)
                            {
                                cmd.Parameters.AddWithValue("@TH_OUTDATE", DBNull.Value);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("@TH_OUTDATE", Convert.ToDateTime(maskedTBUnLoadDate.Text));
                            }
                            cmd.Parameters.AddWithValue("@TH_OUTTIME", timeOUT.Text);
                            cmd.Parameters.AddWithValue("@TH_TripType", cmbBilledType.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DecimalPlaces", alloweddecimal);
                            cmd.Parameters.AddWithValue("@TH_TDAYTRIP", 1);
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            // Like the other edits, this path records userid as the modifying
                            // user, not as the creator.
                            cmd.Parameters.AddWithValue("@TH_MUid", userid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", organization);
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.Parameters.Add("@result", System.Data.SqlDbType.VarChar, 50);
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // Logged only after ExecuteNonQuery returns, matching the other paths.
                            CAPTUREOPERATIONALLOG("MODIFY");
                            tooltipresult = cmd.Parameters["@result"].Value.ToString();
                            if (biltyprint.Equals("Y"))
                            {
                                if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    GETPRINTBILTY();
                                }
                            }
                        }
                        else if (modifybilty && modifybiltyweight)
                        {
                            // Chosen only when both flags are true and the user is neither Admin
                            // nor T. An Admin with both flags true still takes the action "1"
                            // path, because the user-type test comes first.
                            cmd = new SqlCommand("SP_BILTY_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            // This is the only place that sends action "5". The rest of the
                            // parameter list is the same as in the other edits.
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
                            cmd.Parameters.AddWithValue("@TH_DriverId", txtDRIVERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DriverName", txtDRIVERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_SlipNo", txtROYALTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_AltSlipNo", txtRSTNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_GrossWeight", !String.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtGROSSWEIGHT.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_TareWeight", !String.IsNullOrEmpty(txtTAREWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtTAREWEIGHT.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_LWPER", !String.IsNullOrEmpty(txtMOIST.Text.Trim()) ? Convert.ToDecimal(txtMOIST.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_LWAMT", 0);
                            cmd.Parameters.AddWithValue("@TH_NetWeight", !String.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_LRWeight", !String.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_RecvdWeight", !String.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_FreightWeight", !String.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_BillWeight", !String.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_FreightRate", !String.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? Convert.ToDecimal(txtFreightRate.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_BillRate", !String.IsNullOrEmpty(txtBillRate.Text.Trim()) ? Convert.ToDecimal(txtBillRate.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_DEFAMT", !String.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? Convert.ToDecimal(txtADBLUE.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", !String.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_FUELAMT", !String.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? Convert.ToDecimal(txtDieselAmt.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_DriverTripAmt", !String.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? Convert.ToDecimal(txtDriverCash.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_LoadingRate", !String.IsNullOrEmpty(txtLOADINGRATE.Text.Trim()) ? Convert.ToDecimal(txtLOADINGRATE.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_LoadingAmount", !String.IsNullOrEmpty(txtLOADINGCHG.Text.Trim()) ? Convert.ToDecimal(txtLOADINGCHG.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_UnLoadingRate", !String.IsNullOrEmpty(txtUNLOADINGRATE.Text.Trim()) ? Convert.ToDecimal(txtUNLOADINGRATE.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", !String.IsNullOrEmpty(txtUNLOADINGCHG.Text.Trim()) ? Convert.ToDecimal(txtUNLOADINGCHG.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_TRIPEXPENSE", !String.IsNullOrEmpty(txtTRIPEXPENSES.Text.Trim()) ? Convert.ToDecimal(txtTRIPEXPENSES.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_BHATTA", !String.IsNullOrEmpty(txtBHATTA.Text.Trim()) ? Convert.ToDecimal(txtBHATTA.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_PUNCTURE", !String.IsNullOrEmpty(txtPUNCTURE.Text.Trim()) ? Convert.ToDecimal(txtPUNCTURE.Text.Trim()) : 0.00M);
                            cmd.Parameters.AddWithValue("@TH_OTHEREXPENSE", !String.IsNullOrEmpty(txtOTHEXPENSES.Text.Trim()) ? Convert.ToDecimal(txtOTHEXPENSES.Text.Trim()) : 0.00M);
                            if (!maskedTBLoadDate.MaskFull)
                            {
                                cmd.Parameters.AddWithValue("@TH_INDATE", DBNull.Value);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("@TH_INDATE", Convert.ToDateTime(maskedTBLoadDate.Text));
                            }
                            cmd.Parameters.AddWithValue("@TH_INTIME", timeIN.Text);
                            if (!maskedTBUnLoadDate.MaskFull)
                            {
                                cmd.Parameters.AddWithValue("@TH_OUTDATE", DBNull.Value);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("@TH_OUTDATE", Convert.ToDateTime(maskedTBUnLoadDate.Text));
                            }
                            cmd.Parameters.AddWithValue("@TH_OUTTIME", timeOUT.Text);
                            cmd.Parameters.AddWithValue("@TH_TripType", cmbBilledType.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DecimalPlaces", alloweddecimal);
                            cmd.Parameters.AddWithValue("@TH_TDAYTRIP", 1);
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            // Besides the action code, the modifying user and every field value
                            // match the other two edit paths.
                            cmd.Parameters.AddWithValue("@TH_MUid", userid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", organization);
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.Parameters.Add("@result", System.Data.SqlDbType.VarChar, 50);
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // Logged with the same label as the other edits.
                            CAPTUREOPERATIONALLOG("MODIFY");
                            tooltipresult = cmd.Parameters["@result"].Value.ToString();
                            if (biltyprint.Equals("Y"))
                            {
                                if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    // As on the other paths, printing happens before the result
                                    // message and reset.
                                    GETPRINTBILTY();
                                }
                            }
                        }
                        else
                        {
                            // Reached when the user is neither Admin nor T and modifybilty is
                            // false, for example gettype "User", modifybilty false and
                            // modifybiltyweight true. No command is built and nothing is logged or
                            // printed.
                            tooltipresult = "OOPS";
                        }
                    }
                    // Shows the procedure's reply or "OOPS". When no branch assigned tooltipresult
                    // in this click, the value from an earlier click is shown again.
                    MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // After a new note the whole form resets; after an edit the edit-mode reset
                    // runs instead, keeping the screen in modify mode.
                    if (rbtnNEW.Checked)
                    {
                        GETRESET();
                    }
                    else
                    {
                        // This else takes every case where rbtnNEW is unchecked, so GETMRESET also
                        // runs after "OOPS" and when neither radio button is checked.
                        GETMRESET();
                    }
                }
            }
            catch (SqlException sqex)
            {
                // Covers connection failures in con.Open as well as errors from the procedure. No
                // result message or reset follows, so the user's input stays on screen for another
                // try.
                MessageBox.Show(sqex.Message);
            }
            catch (Exception ex)
            {
                // Catches FormatException and OverflowException from parsing numbers and dates,
                // along with anything thrown by the log or print steps after a successful save.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
    }
}
