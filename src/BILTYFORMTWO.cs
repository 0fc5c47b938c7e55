/*
 * Checks the bilty form's fields and then inserts or updates the record through the
 * SP_BILTY_MASTER stored procedure, all from the save button's click handler. The handler runs one
 * if/else-if chain. The first check that fails shows a tooltip on the offending box and ends the
 * click without touching the database. When every check passes, the new/modify radio buttons and
 * the user's permission fields (gettype, modifybilty, modifybiltyweight) pick the @Action code and
 * the user-id parameter name. Every save path reuses the form-level con and cmd fields, writes an
 * operational log entry, offers to print, and shows the procedure's @result text before the form
 * is reset.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMTWO : Form
    {
        /// <summary>
        /// Click handler for saving a bilty. The checks run in this order: vehicle, source party,
        /// from location, destination party, to location, transporter, vehicle owner, bilty number,
        /// material, then a duplicate or converted-to-bill check depending on mode. Only one
        /// failure is reported per click, so fixing one field can reveal the next failure on the
        /// following click. The database is written only when the chain falls through to its final
        /// else.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            // Covers the whole handler, so any failure ends in a message box instead of an
            // unhandled exception. This includes a non-numeric value in one of the decimal boxes.
            // The finally block closes the shared connection on every path.
            try
            {
                // The emptiness check comes before the existence lookup, so VEHICLEEXIST is never
                // asked about a blank number. Because of Trim, a box holding only spaces counts as
                // empty.
                if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    // One toolTipTitle instance serves every field, so its title is set again
                    // before each Show. Without this, an earlier title such as "WRONG INPUT" would
                    // carry over to an "Empty" message.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Vehicle No. Shouldn't Empty", txtVEHICLENO);
                    txtVEHICLENO.Focus();// will move the curser to text box
                }
                else if (VEHICLEEXIST().Equals("Does Not Exist"))
                {
                    // Only the exact string "Does Not Exist" counts as missing, and string.Equals
                    // compares ordinally and case-sensitively. Any other return from VEHICLEEXIST
                    // lets the chain continue to the next field.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                    // Clears and hides the vehicle suggestion grid, so stale candidates from
                    // earlier typing are not left on screen next to a number reported as missing.
                    dgvVehOwnerList.DataSource = null;
                    dgvVehOwnerList.Visible = false;
                    txtVEHICLENO.Focus();
                    // Selects from index 0 for the trimmed length. For "MH12AB1234" (10
                    // characters) the whole entry is highlighted, and the next keystroke replaces
                    // it.
                    txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
                {
                    // The source party is required. Its existence lookup only runs once this box
                    // has text.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Source Shouldn't Empty", txtFROMPARTYID);
                    txtFROMPARTYID.Focus();// will move the curser to text box
                }
                else if (SOURCEEXIST().Equals("Does Not Exist"))
                {
                    // Same missing-entry handling as the vehicle check, applied to the source
                    // party id and its grid dgvSourceList.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("SOURCE DOESN'T EXIST", txtFROMPARTYID);
                    dgvSourceList.DataSource = null;
                    dgvSourceList.Visible = false;
                    txtFROMPARTYID.Focus();
                    // Highlights the entered source id so it can be retyped at once.
                    txtFROMPARTYID.Select(0, txtFROMPARTYID.Text.Trim().ToString().Length);
                }
                else if (!string.IsNullOrEmpty(txtFROMLOCATION.Text.Trim()) && FROMLOCATIONEXIST().Equals("Does Not Exist"))
                {
                    // The from location is optional. The && short-circuits, so FROMLOCATIONEXIST
                    // runs only when the box has text, and an empty location is later sent as an
                    // empty string.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("FROM LOCATION DOESN'T EXIST", txtFROMLOCATION);
                    // Hides the from-location suggestions so the rejected entry is not shown
                    // beside a stale list.
                    dgvFromLocation.DataSource = null;
                    dgvFromLocation.Visible = false;
                    txtFROMLOCATION.Focus();
                    txtFROMLOCATION.Select(0, txtFROMLOCATION.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
                {
                    // The destination party is required, mirroring the source-party rule.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Destination Shouldn't Empty", txtTOPARTYID);
                    txtTOPARTYID.Focus();// will move the curser to text box
                }
                else if (DESTINATIONEXIST().Equals("Does Not Exist"))
                {
                    // Clears dgvDestinationList in the same way the source grid is cleared when
                    // its lookup fails.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("DESTINATION DOESN'T EXIST", txtTOPARTYID);
                    dgvDestinationList.DataSource = null;
                    dgvDestinationList.Visible = false;
                    txtTOPARTYID.Focus();
                    txtTOPARTYID.Select(0, txtTOPARTYID.Text.Trim().ToString().Length);
                }
                else if (!string.IsNullOrEmpty(txtTOLOCATION.Text.Trim()) && TOLOCATIONEXIST().Equals("Does Not Exist"))
                {
                    // The to location is optional in the same way as the from location: it is
                    // looked up only when the box is not blank.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("TO LOCATION DOESN'T EXIST", txtTOLOCATION);
                    dgvToLocation.DataSource = null;
                    dgvToLocation.Visible = false;
                    txtTOLOCATION.Focus();
                    txtTOLOCATION.Select(0, txtTOLOCATION.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
                {
                    // The transporter id is required. Its name box is not checked here and is
                    // saved as typed.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Transporter Shouldn't Empty", txtTRANSPORTID);
                    txtTRANSPORTID.Focus();// will move the curser to text box
                }
                else if (TRANSPORTEXIST().Equals("Does Not Exist"))
                {
                    // Rejects a transporter id for which TRANSPORTEXIST reports "Does Not Exist",
                    // then hides dgvTransporterList.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("TRANSPORT DOESN'T EXIST", txtTRANSPORTID);
                    dgvTransporterList.DataSource = null;
                    dgvTransporterList.Visible = false;
                    txtTRANSPORTID.Focus();
                    txtTRANSPORTID.Select(0, txtTRANSPORTID.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
                {
                    // The vehicle owner id is required. It is sent later as @TH_VehicleProviderId.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Vehicle Owner Shouldn't Empty", txtVEHPROID);
                    txtVEHPROID.Focus();// will move the curser to text box
                }
                else if (VEHPROEXIST().Equals("Does Not Exist"))
                {
                    // Rejects an unknown vehicle owner and hides dgvVehicleProList.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("VEHICLE OWNER DOESN'T EXIST", txtVEHPROID);
                    dgvVehicleProList.DataSource = null;
                    dgvVehicleProList.Visible = false;
                    txtVEHPROID.Focus();
                    txtVEHPROID.Select(0, txtVEHPROID.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
                {
                    // Here the bilty number is only checked for being non-empty. Its duplicate or
                    // converted-to-bill check waits until material has passed, at the end of the
                    // chain.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Bilty No. Shouldn't Empty", txtBILTYNO);
                    txtBILTYNO.Focus();// will move the curser to text box
                }
                else if (string.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
                {
                    // Material is required. It is sent as @TH_TMaterial.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Material Shouldn't Empty", txtMATERIAL);
                    txtMATERIAL.Focus();// will move the curser to text box
                }
                else if (MATERIALEXIST().Equals("Does Not Exist"))
                {
                    // Rejects a material for which MATERIALEXIST reports "Does Not Exist", then
                    // hides dgvMaterialList.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("MATERIAL DOESN'T EXIST", txtMATERIAL);
                    dgvMaterialList.DataSource = null;
                    dgvMaterialList.Visible = false;
                    txtMATERIAL.Focus();
                    txtMATERIAL.Select(0, txtMATERIAL.Text.Trim().ToString().Length);
                }
                else if (rbtnNEW.Checked && BUILTYEXIST().Equals("BILTY NO. ALREADY EXIST"))
                {
                    // Runs only in new mode: rbtnNEW.Checked short-circuits, so BUILTYEXIST is not
                    // called when modifying. The save is blocked only when BUILTYEXIST returns
                    // exactly "BILTY NO. ALREADY EXIST".
                    toolTipTitle.ToolTipTitle = "DUPLICATE ENTRY";
                    toolTipTitle.Show("BILTY NO. ALREADY EXIST", txtBILTYNO);
                    txtBILTYNO.Focus();
                    txtBILTYNO.Select(0, txtBILTYNO.Text.Trim().ToString().Length);
                }
                else if (rbtnMODIFY.Checked && BUILTYCTBEXIST().Equals("BILTY CONVERTED TO BILL"))
                {
                    // Runs only in modify mode. A bilty for which BUILTYCTBEXIST returns "BILTY
                    // CONVERTED TO BILL" cannot be saved again, whatever the user's permissions.
                    toolTipTitle.ToolTipTitle = "CONVERTED TO BILL";
                    toolTipTitle.Show("SORRY YOU CAN'T EDIT BILTY NO. BECAUSE OF CONVERTED TO BILL", txtBILTYNO);
                    txtBILTYNO.Focus();
                    txtBILTYNO.Select(0, txtBILTYNO.Text.Trim().ToString().Length);
                }
                else
                {
                    // New-mode save. It is the only path that calls GETCURRBILTYSERIESBIND, and
                    // the only one that sends the user as @TH_Uid; every modify path sends
                    // @TH_MUid instead.
                    if (rbtnNEW.Checked)
                    {
                        // Runs before the command is built; seriesprefix is read for @TH_Prefix a
                        // few lines below.
                        GETCURRBILTYSERIESBIND();
                        // cmd is a form-level field. A fresh SqlCommand is created on each save,
                        // so parameters from an earlier click are not left on it.
                        cmd = new SqlCommand("SP_BILTY_MASTER", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        // Action "1" is sent here and by the first two modify branches. Only the
                        // weight-permitted modify branch sends "5".
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                        // The bilty date and the entry date both come from dateBilty. .Date drops
                        // the time part, so both are sent at midnight of the picked day.
                        cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                        // Ids and names are sent as separate parameters taken straight from their
                        // boxes. Only the ids were checked for existence above.
                        cmd.Parameters.AddWithValue("@TH_FPartyId", txtFROMPARTYID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FPartyName", txtFROMPARTYNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FLocation", txtFROMLOCATION.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TPartyId", txtTOPARTYID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TPartyName", txtTOPARTYNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TLocation", txtTOLOCATION.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TransporterName", txtTRANSPORTNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderId", txtVEHPROID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtVEHPRONAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_DriverId", txtDRIVERID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_DriverName", txtDRIVERNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_InvoiceNo", txtINVOICENO.Text.Trim());
                        // The invoice date is always sent, even when the invoice number box is
                        // empty.
                        cmd.Parameters.AddWithValue("@TH_InvoiceDate", dateINVOICE.Value.Date);
                        // Every numeric box follows one rule: blank after Trim gives 0.0M,
                        // otherwise Convert.ToDecimal parses it with the current culture.
                        // "1250.50" becomes 1250.50. "abc" throws a FormatException here, before
                        // con.Open, so nothing is written and the generic catch shows the message.
                        cmd.Parameters.AddWithValue("@TH_InvoiceValue", !string.IsNullOrEmpty(txtINVOICEVALUE.Text.Trim()) ? Convert.ToDecimal(txtINVOICEVALUE.Text.Trim()) : 0.0M);
                        // Gross and tare weights are sent as entered. No net weight is computed
                        // from them here; net weight comes from its own box.
                        cmd.Parameters.AddWithValue("@TH_GrossWeight", !string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtGROSSWEIGHT.Text.Trim()) : 0.0M);
                        cmd.Parameters.AddWithValue("@TH_TareWeight", !string.IsNullOrEmpty(txtTAREWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtTAREWEIGHT.Text.Trim()) : 0.0M);
                        cmd.Parameters.AddWithValue("@TH_NetWeight", !string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.0M);
                        // The LR, received and freight weights all read the net weight box. A net
                        // weight of 9.75 therefore goes out as 9.75 for @TH_NetWeight,
                        // @TH_LRWeight, @TH_RecvdWeight and @TH_FreightWeight alike, and an empty
                        // box gives 0.0M for all four.
                        cmd.Parameters.AddWithValue("@TH_LRWeight", !string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.0M);
                        cmd.Parameters.AddWithValue("@TH_RecvdWeight", !string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.0M);
                        cmd.Parameters.AddWithValue("@TH_FreightWeight", !string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.0M);
                        // The bill weight has its own box and is not tied to net weight.
                        cmd.Parameters.AddWithValue("@TH_BillWeight", !string.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()) : 0.0M);
                        // The freight rate and bill rate are parsed separately. Either one may be
                        // left blank and saved as zero.
                        cmd.Parameters.AddWithValue("@TH_FreightRate", !string.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? Convert.ToDecimal(txtFreightRate.Text.Trim()) : 0.0M);
                        cmd.Parameters.AddWithValue("@TH_BillRate", !string.IsNullOrEmpty(txtBillRate.Text.Trim()) ? Convert.ToDecimal(txtBillRate.Text.Trim()) : 0.0M);
                        // DEF amount and the loading and unloading rates and amounts are always
                        // sent as integer 0 from this form.
                        cmd.Parameters.AddWithValue("@TH_DEFAMT", 0);
                        // Diesel quantity, diesel amount and driver cash use the same
                        // blank-means-zero parsing.
                        cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", !string.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0.0M);
                        cmd.Parameters.AddWithValue("@TH_FUELAMT", !string.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? Convert.ToDecimal(txtDieselAmt.Text.Trim()) : 0.0M);
                        cmd.Parameters.AddWithValue("@TH_DriverTripAmt", !string.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? Convert.ToDecimal(txtDriverCash.Text.Trim()) : 0.0M);
                        cmd.Parameters.AddWithValue("@TH_LoadingRate", 0);
                        cmd.Parameters.AddWithValue("@TH_LoadingAmount", 0);
                        cmd.Parameters.AddWithValue("@TH_UnLoadingRate", 0);
                        cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", 0);
                        // The in and out dates both come from the bilty date picker. Only the
                        // times differ, taken as the untrimmed text of timeIN and timeOUT.
                        cmd.Parameters.AddWithValue("@TH_INDATE", dateBilty.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_INTIME", timeIN.Text);
                        cmd.Parameters.AddWithValue("@TH_OUTDATE", dateBilty.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_OUTTIME", timeOUT.Text);
                        // The billed-type combo text is sent as the trip type.
                        cmd.Parameters.AddWithValue("@TH_TripType", cmbBilledType.Text.Trim());
                        // alloweddecimal is a form field passed through unchanged as
                        // @TH_DecimalPlaces.
                        cmd.Parameters.AddWithValue("@TH_DecimalPlaces", alloweddecimal);
                        // The trip-day count is fixed at 1. TH_Type "Bilty" and TH_THStatus "C"
                        // are likewise constant on every save path.
                        cmd.Parameters.AddWithValue("@TH_TDAYTRIP", 1);
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        // Only the new-mode save uses @TH_Uid.
                        cmd.Parameters.AddWithValue("@TH_Uid", userid);
                        cmd.Parameters.AddWithValue("@Session", session);
                        // SubFirm is the text of the selected firm combo, and the form field
                        // organization is sent as @Firm.
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        // Output parameter of up to 50 characters. Its value is read back only
                        // after ExecuteNonQuery has returned.
                        cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                        cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                        // The connection opens only after every parameter is built, so a parse
                        // error above never leaves it open.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        // Closed here on success. If ExecuteNonQuery throws, the finally block
                        // closes it instead; calling Close on an already closed SqlConnection does
                        // not throw.
                        con.Close();

                        //capturing operational log
                        CAPTUREOPERATIONALLOG("ADD");

                        // Read after the log call; cmd still refers to this save's command at this
                        // point. If the procedure returns NULL in @result, Value is DBNull and
                        // ToString yields an empty string, so the later message box would be
                        // blank.
                        tooltipresult = cmd.Parameters["@result"].Value.ToString();

                        // The print prompt comes before the result message, so the user decides
                        // about printing before seeing the procedure's reply.
                        if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            // Printing runs while the form still holds the saved values. The reset
                            // happens only after the result message.
                            GETPRINTBILTY();
                        }
                    }

                    // Modify-mode save. Three permission cases are tested in order, and the first
                    // match wins.
                    if (rbtnMODIFY.Checked)
                    {
                        // A gettype of "Admin" or "T" gets the full update with Action "1". This
                        // branch is taken even if modifybiltyweight is also set for that user.
                        if (gettype.Equals("Admin") || gettype.Equals("T"))
                        {
                            // Same parameter list as the new-mode insert, except that @TH_MUid
                            // replaces @TH_Uid. GETCURRBILTYSERIESBIND is not called on modify, so
                            // seriesprefix keeps whatever value it already holds.
                            cmd = new SqlCommand("SP_BILTY_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FPartyId", txtFROMPARTYID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FPartyName", txtFROMPARTYNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FLocation", txtFROMLOCATION.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TPartyId", txtTOPARTYID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TPartyName", txtTOPARTYNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TLocation", txtTOLOCATION.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TransporterName", txtTRANSPORTNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleProviderId", txtVEHPROID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtVEHPRONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DriverId", txtDRIVERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DriverName", txtDRIVERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_InvoiceNo", txtINVOICENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_InvoiceDate", dateINVOICE.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_InvoiceValue", !string.IsNullOrEmpty(txtINVOICEVALUE.Text.Trim()) ? Convert.ToDecimal(txtINVOICEVALUE.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_GrossWeight", !string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtGROSSWEIGHT.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_TareWeight", !string.IsNullOrEmpty(txtTAREWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtTAREWEIGHT.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_NetWeight", !string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.0M);
                            // As on insert, the LR, received and freight weights all repeat the
                            // net weight value.
                            cmd.Parameters.AddWithValue("@TH_LRWeight", !string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_RecvdWeight", !string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_FreightWeight", !string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.0M);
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
                            // The modifying user goes in @TH_MUid; @TH_Uid is not sent on modify.
                            cmd.Parameters.AddWithValue("@TH_MUid", userid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);

                            // A new output parameter is added to this fresh command; it does not
                            // collide with the one on the previous command object.
                            cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                            con.Open();
                            cmd.ExecuteNonQuery();
                            // On failure, the finally block closes the connection instead.
                            con.Close();

                            //capturing operational log
                            CAPTUREOPERATIONALLOG("MODIFY");

                            // This branch logs "MODIFY" before the result is read, just as the
                            // insert logs "ADD".
                            tooltipresult = cmd.Parameters["@result"].Value.ToString();

                            // The same print offer as on insert, made before the result message
                            // appears.
                            if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                GETPRINTBILTY();
                            }
                        }
                        else if (modifybilty && !modifybiltyweight)
                        {
                            // Users who have modifybilty without modifybiltyweight get the same
                            // Action "1" call as the admin branch.
                            cmd = new SqlCommand("SP_BILTY_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FPartyId", txtFROMPARTYID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FPartyName", txtFROMPARTYNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FLocation", txtFROMLOCATION.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TPartyId", txtTOPARTYID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TPartyName", txtTOPARTYNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TLocation", txtTOLOCATION.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TransporterName", txtTRANSPORTNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleProviderId", txtVEHPROID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtVEHPRONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DriverId", txtDRIVERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DriverName", txtDRIVERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_InvoiceNo", txtINVOICENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_InvoiceDate", dateINVOICE.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_InvoiceValue", !string.IsNullOrEmpty(txtINVOICEVALUE.Text.Trim()) ? Convert.ToDecimal(txtINVOICEVALUE.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_GrossWeight", !string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtGROSSWEIGHT.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_TareWeight", !string.IsNullOrEmpty(txtTAREWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtTAREWEIGHT.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_NetWeight", !string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.0M);
                            // The LR, received and freight weights are tied to net weight here as
                            // well.
                            cmd.Parameters.AddWithValue("@TH_LRWeight", !string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_RecvdWeight", !string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_FreightWeight", !string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.0M);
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
                            // Identifies the modifying user, as in the admin branch.
                            cmd.Parameters.AddWithValue("@TH_MUid", userid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);

                            cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                            // The procedure's reply comes back through @result, just as in the
                            // other branches.
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            //capturing operational log
                            CAPTUREOPERATIONALLOG("MODIFY");

                            // The procedure's reply for the permission-limited modify.
                            tooltipresult = cmd.Parameters["@result"].Value.ToString();

                            // The print offer in this branch works the same way as in the others.
                            if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                GETPRINTBILTY();
                            }
                        }
                        else if (modifybilty && modifybiltyweight)
                        {
                            // Users holding both modifybilty and modifybiltyweight take this path.
                            // The parameters match the other modify calls, so the procedure can
                            // tell this case apart only by its @Action value.
                            cmd = new SqlCommand("SP_BILTY_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            // Action "5" is the only difference from the Action "1" calls.
                            cmd.Parameters.AddWithValue("@Action", "5");
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FPartyId", txtFROMPARTYID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FPartyName", txtFROMPARTYNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FLocation", txtFROMLOCATION.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TPartyId", txtTOPARTYID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TPartyName", txtTOPARTYNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TLocation", txtTOLOCATION.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TransporterName", txtTRANSPORTNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleProviderId", txtVEHPROID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtVEHPRONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DriverId", txtDRIVERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DriverName", txtDRIVERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_InvoiceNo", txtINVOICENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_InvoiceDate", dateINVOICE.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_InvoiceValue", !string.IsNullOrEmpty(txtINVOICEVALUE.Text.Trim()) ? Convert.ToDecimal(txtINVOICEVALUE.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_GrossWeight", !string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtGROSSWEIGHT.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_TareWeight", !string.IsNullOrEmpty(txtTAREWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtTAREWEIGHT.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_NetWeight", !string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.0M);
                            // The same four weights still carry the net weight value.
                            cmd.Parameters.AddWithValue("@TH_LRWeight", !string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_RecvdWeight", !string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.0M);
                            cmd.Parameters.AddWithValue("@TH_FreightWeight", !string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtNETWEIGHT.Text.Trim()) : 0.0M);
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
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);

                            cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                            // The reply is returned through the same 50-character output
                            // parameter.
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            //capturing operational log
                            CAPTUREOPERATIONALLOG("MODIFY");

                            // The reply from the Action "5" call.
                            tooltipresult = cmd.Parameters["@result"].Value.ToString();

                            // The same print offer follows this save too.
                            if (MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                GETPRINTBILTY();
                            }
                        }
                        else
                        {
                            // No permission case matched, so there is no database call, no log
                            // entry and no print prompt. "OOPS" is shown as the result, and the
                            // modify form is still reset.
                            tooltipresult = "OOPS";
                        }
                    }

                    // Shown for every click that passed validation, including the "OOPS" case,
                    // after any printing has finished.
                    MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // The reset routine follows the radio button: GETRESET after a new bilty,
                    // GETMRESET otherwise.
                    if (rbtnNEW.Checked)
                    {
                        GETRESET();
                    }
                    else
                    {
                        GETMRESET();
                    }
                }
            }

            catch (SqlException SQLEX)
            {
                // SQL Server errors, such as one raised from ExecuteNonQuery, are shown with their
                // raw message. Nothing after the failing call in the try block runs, so no log
                // entry, print offer or reset follows.
                MessageBox.Show(SQLEX.Message);
            }

            catch (Exception ex)
            {
                // Any other failure is shown with its message, for example a FormatException from
                // Convert.ToDecimal on a non-numeric box.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after either catch and after success, so a failure between Open and Close
                // does not leave the shared connection open.
                con.Close();
            }
        }
    }
}
