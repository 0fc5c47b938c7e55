/*
 * Checks the bilty entry form and saves it through the SP_BILTY_MASTER stored procedure when the
 * save button is clicked. Required fields and lookups are tested in a fixed order, and the first
 * failure is shown as a tooltip beside its control. Once every check passes, the mode radio
 * buttons and the user's type and rights flags pick one of four command builds, all on the shared
 * cmd and con. After a successful call the operation is logged through CAPTUREOPERATIONALLOG, the
 * procedure's @result text is shown, and the form is reset for the next entry.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using ClosedXML.Excel;
using System.Management;
using CrystalDecisions.CrystalReports.Engine;
using System.Net.NetworkInformation;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMONE : Form
    {
        /// <summary>
        /// Relies on state that other members set up: con, cmd and tooltipresult, the values
        /// seriesprefix, alloweddecimal, userid, session and organization, and gettype, modifybilty
        /// and modifybiltyweight for modify rights. A click makes at most one stored procedure
        /// call. When a check fails or an exception is caught, the form is not reset, so the typed
        /// values stay on screen for correction.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            // Everything runs inside this try, including the existence lookups, the decimal
            // parsing, the database call and the log write. Any exception ends the click with a
            // message box, and no reset follows.
            try
            {
                // Only the first failing check in this else-if chain is reported, so the order of
                // the branches decides which field the user is sent to. For each lookup field the
                // blank check comes before the existence check, so the lookup never runs on empty
                // text.
                if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    // One toolTipTitle control serves every message, so its title is set before
                    // each Show. Without that, the title from an earlier failed check would stay
                    // on the new message.
                    toolTipTitle.ToolTipTitle = "Empty";
                    // The tooltip is anchored to the failing control, so it appears beside the box
                    // the user has to fix.
                    toolTipTitle.Show("Vehicle No. Shouldn't Empty", txtVEHICLENO);
                    txtVEHICLENO.Focus();
                }
                else if (VEHICLEEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);

                    // On an unknown vehicle the suggestion grid is emptied and hidden, and the
                    // typed text is selected, so the next keystroke replaces the wrong entry. The
                    // same pattern repeats for source, destination, transporter, owner and
                    // material.
                    dgvVehOwnerList.DataSource = null;
                    dgvVehOwnerList.Visible = false;
                    txtVEHICLENO.Focus();
                    // Selecting the typed text means the next keystroke overwrites the unknown
                    // value instead of appending to it.
                    txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Source Shouldn't Empty", txtFROMPARTYID);
                    txtFROMPARTYID.Focus();
                }
                else if (SOURCEEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("SOURCE DOESN'T EXIST", txtFROMPARTYID);

                    dgvSourceList.DataSource = null;
                    dgvSourceList.Visible = false;
                    txtFROMPARTYID.Focus();
                    // The selection length comes from the trimmed text, the same pattern as for
                    // the vehicle box.
                    txtFROMPARTYID.Select(0, txtFROMPARTYID.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Destination Shouldn't Empty", txtTOPARTYID);
                    txtTOPARTYID.Focus();
                }
                else if (DESTINATIONEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("DESTINATION DOESN'T EXIST", txtTOPARTYID);

                    dgvDestinationList.DataSource = null;
                    dgvDestinationList.Visible = false;
                    txtTOPARTYID.Focus();
                    txtTOPARTYID.Select(0, txtTOPARTYID.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Transporter Shouldn't Empty", txtTRANSPORTID);
                    txtTRANSPORTID.Focus();
                }
                else if (TRANSPORTEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("TRANSPORT DOESN'T EXIST", txtTRANSPORTID);

                    dgvTransporterList.DataSource = null;
                    dgvTransporterList.Visible = false;
                    txtTRANSPORTID.Focus();
                    txtTRANSPORTID.Select(0, txtTRANSPORTID.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Vehicle Owner Shouldn't Empty", txtVEHPROID);
                    txtVEHPROID.Focus();
                }
                else if (VEHPROEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("VEHICLE OWNER DOESN'T EXIST", txtVEHPROID);

                    dgvVehicleProList.DataSource = null;
                    dgvVehicleProList.Visible = false;
                    txtVEHPROID.Focus();
                    txtVEHPROID.Select(0, txtVEHPROID.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
                {
                    // The bilty number gets only a blank check here. Whether it is already used is
                    // tested later, after material, so an unknown material is reported before a
                    // duplicate number.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Bilty No. Shouldn't Empty", txtBILTYNO);
                    txtBILTYNO.Focus();
                }
                else if (string.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Material Shouldn't Empty", txtMATERIAL);
                    txtMATERIAL.Focus();
                }
                else if (MATERIALEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("MATERIAL DOESN'T EXIST", txtMATERIAL);

                    dgvMaterialList.DataSource = null;
                    dgvMaterialList.Visible = false;
                    txtMATERIAL.Focus();
                    txtMATERIAL.Select(0, txtMATERIAL.Text.Trim().ToString().Length);
                }
                else if (rbtnNEW.Checked && BUILTYEXIST().Equals("BILTY NO. ALREADY EXIST"))
                {
                    // Because && short-circuits, BUILTYEXIST is called only in new mode; in modify
                    // mode an existing number is the expected case. The reply must equal "BILTY
                    // NO. ALREADY EXIST" exactly to block the save.
                    toolTipTitle.ToolTipTitle = "DUPLICATE ENTRY";
                    toolTipTitle.Show("BILTY NO. ALREADY EXIST", txtBILTYNO);
                    txtBILTYNO.Focus();
                    txtBILTYNO.Select(0, txtBILTYNO.Text.Trim().ToString().Length);                    
                }
                else if (rbtnMODIFY.Checked && BUILTYCTBEXIST().Equals("BILTY CONVERTED TO BILL"))
                {
                    // BUILTYCTBEXIST is called only in modify mode, and only a reply of exactly
                    // "BILTY CONVERTED TO BILL" stops the edit. New-mode saves never make this
                    // lookup.
                    toolTipTitle.ToolTipTitle = "CONVERTED TO BILL";
                    toolTipTitle.Show("SORRY YOU CAN'T EDIT BILTY NO. BECAUSE OF CONVERTED TO BILL", txtBILTYNO);
                    txtBILTYNO.Focus();
                    txtBILTYNO.Select(0, txtBILTYNO.Text.Trim().ToString().Length);
                }
                else
                {
                    // The new and modify branches are separate ifs, not an else-if. Each radio
                    // button is tested on its own, and tooltipresult holds whatever the last
                    // executed branch set.
                    if (rbtnNEW.Checked)
                    {
                        // A fresh SqlCommand is built on every save and stored in the shared cmd
                        // field, so parameters from an earlier click never carry over. The shared
                        // con is reused and must be closed at this point, because
                        // SqlConnection.Open throws on a connection that is already open.
                        cmd = new SqlCommand("SP_BILTY_MASTER", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        // "1" is the action code sent for a new note. Modify users also send it,
                        // unless they hold both modify rights.
                        cmd.Parameters.AddWithValue("@Action", "1");
                        // seriesprefix is set outside this method and travels with the trimmed
                        // number in @TH_No.
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                        // The picker's date is used for the note date, entry date, in-date and
                        // out-date.
                        cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                        // AddWithValue infers the SQL type from each .NET value, so the trimmed
                        // texts go as strings and the picker dates as DateTime.
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                        // Vehicle type comes from the combo box's Text, so a typed value that is
                        // not in its list is sent as it stands.
                        cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FPartyId", txtFROMPARTYID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FPartyName", txtFROMPARTYNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TPartyId", txtTOPARTYID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TPartyName", txtTOPARTYNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TransporterName", txtTRANSPORTNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderId", txtVEHPROID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtVEHPRONAME.Text.Trim());
                        // Bill-to id and name, like vehicle type, trip type and remark, are not
                        // checked by the chain above and may be sent as empty strings.
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                        // A blank numeric box is sent as 0. Non-numeric text makes
                        // Convert.ToDecimal throw FormatException, which the general catch shows,
                        // and the command is never executed. For example "12.5" is sent as 12.5
                        // and "" is sent as 0.
                        cmd.Parameters.AddWithValue("@TH_LRWeight", !string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtLRWEIGHT.Text.Trim()) : 0);
                        // Convert.ToDecimal(string) parses with the current culture, so the
                        // decimal separator the user must type follows the machine's regional
                        // settings.
                        cmd.Parameters.AddWithValue("@TH_RecvdWeight", !string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()) : 0);
                        cmd.Parameters.AddWithValue("@TH_FreightWeight", !string.IsNullOrEmpty(txtFREIGHTWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtFREIGHTWEIGHT.Text.Trim()) : 0);
                        cmd.Parameters.AddWithValue("@TH_BillWeight", !string.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()) : 0);
                        // Both arms of the conditional are decimal, because the literal 0 is
                        // converted to decimal. The parameter therefore gets a decimal value even
                        // when the box is blank.
                        cmd.Parameters.AddWithValue("@TH_FreightRate", !string.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? Convert.ToDecimal(txtFreightRate.Text.Trim()) : 0);
                        cmd.Parameters.AddWithValue("@TH_BillRate", !string.IsNullOrEmpty(txtBillRate.Text.Trim()) ? Convert.ToDecimal(txtBillRate.Text.Trim()) : 0);
                        // These amounts are always sent as 0 from this screen, whatever the form
                        // holds.
                        cmd.Parameters.AddWithValue("@TH_DEFAMT", 0);
                        // Diesel quantity and amount are parsed separately. Nothing here derives
                        // one from the other or checks that they agree.
                        cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", !string.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0);
                        cmd.Parameters.AddWithValue("@TH_FUELAMT", !string.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? Convert.ToDecimal(txtDieselAmt.Text.Trim()) : 0);
                        // The driver cash box feeds @TH_DriverTripAmt, under the same
                        // blank-to-zero rule.
                        cmd.Parameters.AddWithValue("@TH_DriverTripAmt", !string.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? Convert.ToDecimal(txtDriverCash.Text.Trim()) : 0);
                        cmd.Parameters.AddWithValue("@TH_LoadingRate", 0);
                        cmd.Parameters.AddWithValue("@TH_LoadingAmount", 0);
                        cmd.Parameters.AddWithValue("@TH_UnLoadingRate", 0);
                        cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", 0);
                        cmd.Parameters.AddWithValue("@TH_INDATE", dateBilty.Value.Date);
                        // Time values go through as raw text, without trimming or parsing, unlike
                        // the dates.
                        cmd.Parameters.AddWithValue("@TH_INTIME", timeIN.Text);
                        cmd.Parameters.AddWithValue("@TH_OUTDATE", dateBilty.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_OUTTIME", timeOUT.Text);
                        // The billed type combo's trimmed Text is sent as the trip type.
                        cmd.Parameters.AddWithValue("@TH_TripType", cmbBilledType.Text.Trim());
                        // The allowed number of decimal places travels with the note instead of
                        // being used to round the weights and rates here.
                        cmd.Parameters.AddWithValue("@TH_DecimalPlaces", alloweddecimal);
                        // A trip count of 1 and type "Bilty" with status "C" are fixed for every
                        // save from this screen.
                        cmd.Parameters.AddWithValue("@TH_TDAYTRIP", 1);
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        // On a new note userid is recorded as the creating user.
                        cmd.Parameters.AddWithValue("@TH_Uid", userid);
                        cmd.Parameters.AddWithValue("@Session", session);
                        // organization fills both @SubFirm and @Firm, the same pair
                        // CAPTUREOPERATIONALLOG writes to the log.
                        cmd.Parameters.AddWithValue("@SubFirm", organization);
                        cmd.Parameters.AddWithValue("@Firm", organization);                       
                        // @result is an output parameter of up to 50 characters. Its text is what
                        // the user sees in the message box.
                        cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                        cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                        // The connection is opened just for this call. If ExecuteNonQuery throws,
                        // Close is skipped here and the finally block closes the connection.
                        con.Open();
                        // The affected-row count is ignored. The user learns the outcome only from
                        // the text the procedure puts in @result.
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // The operation log is written only after ExecuteNonQuery returns without
                        // an exception, so a failed save leaves no "ADD" entry.
                        CAPTUREOPERATIONALLOG("ADD");
                        // Output parameter values are already filled in once ExecuteNonQuery
                        // returns, so reading @result after Close still gets the procedure's
                        // reply.
                        tooltipresult = cmd.Parameters["@result"].Value.ToString();
                    }

                    if (rbtnMODIFY.Checked)
                    {
                        // Users whose type is "Admin" or "T" take the full update path whatever
                        // their modifybilty and modifybiltyweight flags say. Everyone else is
                        // routed by those two flags in the branches below.
                        if (gettype.Equals("Admin") || gettype.Equals("T"))
                        {
                            // Admin and "T" users get their own full command build, independent of
                            // the rights flags checked in the else below.
                            cmd = new SqlCommand("SP_BILTY_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            // This update sends @Action "1", the same action code as the new-note
                            // call. The only parameter difference from that call is @TH_MUid in
                            // place of @TH_Uid, which records the modifying user rather than the
                            // creator.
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
                            // Weights are sent on this path whatever modifybiltyweight holds,
                            // because this branch never looks at the rights flags.
                            cmd.Parameters.AddWithValue("@TH_LRWeight", !string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtLRWEIGHT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_RecvdWeight", !string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FreightWeight", !string.IsNullOrEmpty(txtFREIGHTWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtFREIGHTWEIGHT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_BillWeight", !string.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FreightRate", !string.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? Convert.ToDecimal(txtFreightRate.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_BillRate", !string.IsNullOrEmpty(txtBillRate.Text.Trim()) ? Convert.ToDecimal(txtBillRate.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_DEFAMT", 0);
                            cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", !string.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_FUELAMT", !string.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? Convert.ToDecimal(txtDieselAmt.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_DriverTripAmt", !string.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? Convert.ToDecimal(txtDriverCash.Text.Trim()) : 0);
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
                            // This Open again needs con to be closed, which the new branch's Close
                            // or the finally block of an earlier click ensures.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // All three database paths in modify mode log "MODIFY", so the log
                            // entry does not show which action code was sent.
                            CAPTUREOPERATIONALLOG("MODIFY");
                            // If the procedure leaves @result unset, Value is DBNull and its
                            // ToString gives an empty string, so the message box shows no text.
                            tooltipresult = cmd.Parameters["@result"].Value.ToString();
                        }
                        else
                        {
                            // This branch is for a user who may modify a note but not its weights.
                            // It sends the same action "1" and the same field set as the admin
                            // path.
                            if (modifybilty == true && modifybiltyweight == false)
                            {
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
                                cmd.Parameters.AddWithValue("@TH_TPartyId", txtTOPARTYID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TPartyName", txtTOPARTYNAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TransporterName", txtTRANSPORTNAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_VehicleProviderId", txtVEHPROID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtVEHPRONAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                                // The weight boxes are parsed and sent on this path too. Nothing
                                // in this method blanks or skips them when modifybiltyweight is
                                // false.
                                cmd.Parameters.AddWithValue("@TH_LRWeight", !string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtLRWEIGHT.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_RecvdWeight", !string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_FreightWeight", !string.IsNullOrEmpty(txtFREIGHTWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtFREIGHTWEIGHT.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_BillWeight", !string.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_FreightRate", !string.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? Convert.ToDecimal(txtFreightRate.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_BillRate", !string.IsNullOrEmpty(txtBillRate.Text.Trim()) ? Convert.ToDecimal(txtBillRate.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_DEFAMT", 0);
                                cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", !string.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_FUELAMT", !string.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? Convert.ToDecimal(txtDieselAmt.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_DriverTripAmt", !string.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? Convert.ToDecimal(txtDriverCash.Text.Trim()) : 0);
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
                                // @TH_MUid records userid as the modifying user, the same as on
                                // the admin path.
                                cmd.Parameters.AddWithValue("@TH_MUid", userid);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", organization);
                                cmd.Parameters.AddWithValue("@Firm", organization);                               
                                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                // The log is written only after the update returns, so a failed
                                // call leaves no "MODIFY" entry.
                                CAPTUREOPERATIONALLOG("MODIFY");
                                tooltipresult = cmd.Parameters["@result"].Value.ToString();
                            }
                            else if (modifybilty == true && modifybiltyweight == true)
                            {
                                // Only this branch sends @Action "5". It is reached when the user
                                // holds both the modify right and the weight-modify right.
                                cmd = new SqlCommand("SP_BILTY_MASTER", con);
                                cmd.CommandType = CommandType.StoredProcedure;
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
                                // Apart from @Action, this parameter list matches the other modify
                                // paths entry for entry, weights included.
                                cmd.Parameters.AddWithValue("@TH_LRWeight", !string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtLRWEIGHT.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_RecvdWeight", !string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_FreightWeight", !string.IsNullOrEmpty(txtFREIGHTWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtFREIGHTWEIGHT.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_BillWeight", !string.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_FreightRate", !string.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? Convert.ToDecimal(txtFreightRate.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_BillRate", !string.IsNullOrEmpty(txtBillRate.Text.Trim()) ? Convert.ToDecimal(txtBillRate.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_DEFAMT", 0);
                                cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", !string.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_FUELAMT", !string.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? Convert.ToDecimal(txtDieselAmt.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@TH_DriverTripAmt", !string.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? Convert.ToDecimal(txtDriverCash.Text.Trim()) : 0);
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
                                // As in the other branches, the log entry comes before @result is
                                // read and before the message box.
                                CAPTUREOPERATIONALLOG("MODIFY");
                                tooltipresult = cmd.Parameters["@result"].Value.ToString();
                            }
                            else
                            {
                                // Any other flag combination ends here, for example when
                                // modifybilty is false. Nothing is sent to the database,
                                // CAPTUREOPERATIONALLOG is not called, and "OOPS" becomes the
                                // message shown below. The form is still reset afterwards.
                                tooltipresult = "OOPS";
                            }
                        }
                    }

                    // The message box shows the procedure's @result text, or "OOPS" when the user
                    // had no rights path. In both cases it appears before the form is reset.
                    MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The reset chosen follows the mode. GETRESET runs after a new note and
                    // GETMRESET after a modify, including the "OOPS" case.
                    if (rbtnNEW.Checked)
                    {
                        // GETRESET re-enables the number box, blanks the fields and calls
                        // DEFOWNERTRANSPORT, leaving focus on the date for the next new note.
                        GETRESET();
                    }
                    else
                    {
                        // This branch also covers the case where neither radio button is checked.
                        // Then no command runs, the message box shows whatever tooltipresult last
                        // held, and GETMRESET resets the form into search mode.
                        GETMRESET();
                    }
                }
            }
            catch (SqlException sqlEX)
            {
                // A SqlException from Open or ExecuteNonQuery is shown with the server's message.
                // This catch must stay before the general one, because C# rejects a specific catch
                // placed after a catch of its base type.
                MessageBox.Show(sqlEX.Message);

            }
            catch (Exception ex)
            {
                // Catches everything else, such as a FormatException from Convert.ToDecimal on
                // non-numeric text. No command has been executed in that case, and the form keeps
                // its values.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The connection is always closed here, covering both failure after Open and
                // normal completion. Calling Close on a connection that is already closed has no
                // effect.
                con.Close();
            }
        }

    }
}
