/*
 * Handles the save button of the bilty form. It checks the entered fields in a fixed order, then
 * sends every field to the SP_BILTY_MASTER stored procedure, either as a new entry or as a change
 * to an existing one. The checks form one else-if chain, so only the first failing field is
 * reported and nothing reaches the database until all of them pass. Which save runs depends on the
 * rbtnNEW and rbtnMODIFY radio buttons and, for changes, on the gettype, modifybilty and
 * modifybiltyweight fields. Each call goes through the shared cmd and con fields, the procedure's
 * @result text is shown to the user, and the form is then reset.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using OfficeOpenXml;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Management;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMFIVE : Form
    {
        /// <summary>
        /// Runs the whole save in one try block. Any failure from parsing, from the lookups or from
        /// the database ends in a message box, and the finally block closes con however the method
        /// exits.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            // Any exception lands in the catch blocks below, including a FormatException from a
            // bad number or date in the text boxes. Because the values are parsed while parameters
            // are being added, such a failure stops the save before con.Open is reached, and no
            // half-built record is sent.
            try
            {
                // Trimming first means a box holding only spaces counts as empty. The same test
                // guards every required text box in this chain, and the first empty one ends the
                // click.
                if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    // The shared toolTipTitle balloon is retitled for each failure, so its title
                    // always matches the message shown next to the offending box.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Vehicle No. Shouldn't Empty", txtVEHICLENO);
                    // Moving focus to the failing box lets the user type at once. No later field
                    // is checked on this click, so one click reports at most one problem.
                    txtVEHICLENO.Focus();
                }

                else if (VEHICLEEXIST().Equals("Does Not Exist"))
                {
                    // VEHICLEEXIST is only called once the box is non-empty. Only the exact text
                    // "Does Not Exist" counts as a failure; any other returned string lets the
                    // chain go on to the next field.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                    // Unbinding the lookup grid before hiding it drops any rows left from an
                    // earlier search, so a stale match cannot be picked after the error.
                    dgvVehOwnerList.DataSource = null;
                    dgvVehOwnerList.Visible = false;
                    txtVEHICLENO.Focus();
                    // Selecting from position 0 for the trimmed length highlights the typed value,
                    // so the next keystroke replaces the wrong number instead of adding to it.
                    txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
                {
                    // Source, destination, transporter and vehicle owner each get the same pair of
                    // checks as the vehicle: first the box must not be empty, then its lookup must
                    // not return "Does Not Exist".
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Source Shouldn't Empty", txtFROMPARTYID);
                    txtFROMPARTYID.Focus();
                }
                else if (SOURCEEXIST().Equals("Does Not Exist"))
                {
                    // A source that fails SOURCEEXIST is handled like a missing vehicle, and only
                    // dgvSourceList is cleared and hidden.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("SOURCE DOESN'T EXIST", txtFROMPARTYID);
                    dgvSourceList.DataSource = null;
                    dgvSourceList.Visible = false;
                    txtFROMPARTYID.Focus();
                    // The typed source id is highlighted so it can be overwritten straight away.
                    txtFROMPARTYID.Select(0, txtFROMPARTYID.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
                {
                    // The destination is checked only after the vehicle and the source have both
                    // passed.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Destination Shouldn't Empty", txtTOPARTYID);
                    txtTOPARTYID.Focus();
                }
                else if (DESTINATIONEXIST().Equals("Does Not Exist"))
                {
                    // A destination that fails DESTINATIONEXIST clears and hides
                    // dgvDestinationList in the same way.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("DESTINATION DOESN'T EXIST", txtTOPARTYID);
                    dgvDestinationList.DataSource = null;
                    dgvDestinationList.Visible = false;
                    txtTOPARTYID.Focus();
                    txtTOPARTYID.Select(0, txtTOPARTYID.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
                {
                    // The transporter is the fourth lookup in the chain; its box must be filled
                    // before TRANSPORTEXIST is asked.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Transporter Shouldn't Empty", txtTRANSPORTID);
                    txtTRANSPORTID.Focus();
                }
                else if (TRANSPORTEXIST().Equals("Does Not Exist"))
                {
                    // A transporter that fails TRANSPORTEXIST clears and hides dgvTransporterList,
                    // then highlights the id for retyping.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("TRANSPORT DOESN'T EXIST", txtTRANSPORTID);
                    dgvTransporterList.DataSource = null;
                    dgvTransporterList.Visible = false;
                    txtTRANSPORTID.Focus();
                    txtTRANSPORTID.Select(0, txtTRANSPORTID.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtVEHPROID.Text.Trim()))
                {
                    // The vehicle owner is the last party checked before the bilty number itself.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Vehicle Owner Shouldn't Empty", txtVEHPROID);
                    txtVEHPROID.Focus();
                }
                else if (VEHPROEXIST().Equals("Does Not Exist"))
                {
                    // A vehicle owner that fails VEHPROEXIST clears and hides dgvVehicleProList,
                    // then highlights the id for retyping.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("VEHICLE OWNER DOESN'T EXIST", txtVEHPROID);
                    dgvVehicleProList.DataSource = null;
                    dgvVehicleProList.Visible = false;
                    txtVEHPROID.Focus();
                    txtVEHPROID.Select(0, txtVEHPROID.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
                {
                    // Here the bilty number only has to be non-empty. Whether it already exists is
                    // tested at the end of the chain, after the material, and in a different way
                    // for new and modified entries.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Bilty No. Shouldn't Empty", txtBILTYNO);
                    txtBILTYNO.Focus();
                }
                else if (string.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
                {
                    // Material is required like the party ids, although the box takes a material
                    // text rather than a party id.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Material Shouldn't Empty", txtMATERIAL);
                    txtMATERIAL.Focus();
                }
                else if (MATERIALEXIST().Equals("Does Not Exist"))
                {
                    // MATERIALEXIST is checked like the party lookups, and a failure also clears
                    // and hides dgvMaterialList.
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("MATERIAL DOESN'T EXIST", txtMATERIAL);
                    dgvMaterialList.DataSource = null;
                    dgvMaterialList.Visible = false;
                    txtMATERIAL.Focus();
                    txtMATERIAL.Select(0, txtMATERIAL.Text.Trim().ToString().Length);
                }
                else if (rbtnNEW.Checked && BUILTYEXIST().Equals("BILTY NO. ALREADY EXIST"))
                {
                    // A new entry is rejected only when BUILTYEXIST returns exactly "BILTY NO.
                    // ALREADY EXIST". When rbtnNEW is not checked, the && skips the call entirely,
                    // so a modify never runs this check.
                    toolTipTitle.ToolTipTitle = "DUPLICATE ENTRY";
                    toolTipTitle.Show("BILTY NO. ALREADY EXIST", txtBILTYNO);
                    txtBILTYNO.Focus();
                    txtBILTYNO.Select(0, txtBILTYNO.Text.Trim().ToString().Length);
                }
                else if (rbtnMODIFY.Checked && BUILTYCTBEXIST().Equals("BILTY CONVERTED TO BILL"))
                {
                    // In modify mode the save is refused when BUILTYCTBEXIST returns "BILTY
                    // CONVERTED TO BILL". When rbtnMODIFY is not checked, the && skips the call.
                    toolTipTitle.ToolTipTitle = "CONVERTED TO BILL";
                    toolTipTitle.Show("SORRY YOU CAN'T EDIT BILTY NO. BECAUSE OF CONVERTED TO BILL", txtBILTYNO);
                    txtBILTYNO.Focus();
                    txtBILTYNO.Select(0, txtBILTYNO.Text.Trim().ToString().Length);
                }
                else
                {
                    //New Save Query

                    if (rbtnNEW.Checked)
                    {
                        // Reaching this point means every check passed. A fresh SqlCommand is
                        // built on the shared con for each save, so no parameters linger from an
                        // earlier click.
                        cmd = new SqlCommand("SP_BILTY_MASTER", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        // Action "1" is sent for a new entry and for the first two modify branches
                        // below. Only the weight-allowed modify branch sends "5".
                        cmd.Parameters.AddWithValue("@Action", "1");
                        // seriesprefix and the typed number go to the procedure together as
                        // @TH_Prefix and @TH_No.
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                        // The note date is sent as both the trip date and the entry date.
                        cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                        // Text fields are sent trimmed, so surrounding spaces never reach the
                        // database. Optional boxes such as txtBILLTOID or txtRSTNO go through as
                        // empty strings, not NULL, when left blank.
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                        // cmbVEHICLETYPE is read through its Text, so whatever the combo box shows
                        // is what gets saved.
                        cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                        // Each party is stored with both its id and the text of its name box. The
                        // name is sent exactly as shown on the form and is not looked up again
                        // here.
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
                        cmd.Parameters.AddWithValue("@TH_SlipNo", txtROYALTYNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_AltSlipNo", txtRSTNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                        // Blank numeric boxes become 0. The conditional mixes an int 0 with a
                        // decimal, so C# types the whole expression as decimal and 0 is sent as
                        // 0m. Text such as "12.5" becomes 12.5m under the current culture. Text
                        // that is not a number makes Convert.ToDecimal throw a FormatException
                        // before con.Open, so nothing is saved.
                        cmd.Parameters.AddWithValue("@TH_LRWeight", string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? 0 : Convert.ToDecimal(txtLRWEIGHT.Text.Trim()));
                        cmd.Parameters.AddWithValue("@TH_RecvdWeight", string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? 0 : Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()));
                        cmd.Parameters.AddWithValue("@TH_FreightWeight", string.IsNullOrEmpty(txtFREIGHTWEIGHT.Text.Trim()) ? 0 : Convert.ToDecimal(txtFREIGHTWEIGHT.Text.Trim()));
                        cmd.Parameters.AddWithValue("@TH_BillWeight", string.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? 0 : Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()));
                        cmd.Parameters.AddWithValue("@TH_FreightRate", string.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? 0 : Convert.ToDecimal(txtFreightRate.Text.Trim()));
                        cmd.Parameters.AddWithValue("@TH_BillRate", string.IsNullOrEmpty(txtBillRate.Text.Trim()) ? 0 : Convert.ToDecimal(txtBillRate.Text.Trim()));
                        // The same blank-to-zero rule covers the DEF, diesel and driver cash
                        // boxes. Each box feeds the parameter named on its line, for example
                        // txtADBLUE feeds @TH_DEFAMT.
                        cmd.Parameters.AddWithValue("@TH_DEFAMT", string.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? 0 : Convert.ToDecimal(txtADBLUE.Text.Trim()));
                        cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", string.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? 0 : Convert.ToDecimal(txtDieselQty.Text.Trim()));
                        cmd.Parameters.AddWithValue("@TH_FUELAMT", string.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? 0 : Convert.ToDecimal(txtDieselAmt.Text.Trim()));
                        cmd.Parameters.AddWithValue("@TH_DriverTripAmt", string.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? 0 : Convert.ToDecimal(txtDriverCash.Text.Trim()));
                        // Rates and amounts are sent as separate values. Nothing here multiplies a
                        // rate by a weight, so each amount box must already hold the figure that
                        // is to be stored.
                        cmd.Parameters.AddWithValue("@TH_LoadingRate", string.IsNullOrEmpty(txtLOADINGRATE.Text.Trim()) ? 0 : Convert.ToDecimal(txtLOADINGRATE.Text.Trim()));
                        cmd.Parameters.AddWithValue("@TH_LoadingAmount", string.IsNullOrEmpty(txtLOADINGCHG.Text.Trim()) ? 0 : Convert.ToDecimal(txtLOADINGCHG.Text.Trim()));
                        cmd.Parameters.AddWithValue("@TH_UnLoadingRate", string.IsNullOrEmpty(txtUNLOADINGRATE.Text.Trim()) ? 0 : Convert.ToDecimal(txtUNLOADINGRATE.Text.Trim()));
                        cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", string.IsNullOrEmpty(txtUNLOADINGCHG.Text.Trim()) ? 0 : Convert.ToDecimal(txtUNLOADINGCHG.Text.Trim()));
                        // MaskFull stays false until every required mask position is filled. A
                        // blank or half-typed load date is therefore stored as NULL rather than
                        // parsed.
                        if (!maskedTBLoadDate.MaskFull)
                        {
                            cmd.Parameters.AddWithValue("@TH_INDATE", DBNull.Value);
                        }
                        else
                        {
                            // A full mask is parsed with Convert.ToDateTime under the current
                            // culture. A complete but impossible date, such as day 31 in a 30-day
                            // month, throws a FormatException that is caught below, and the save
                            // stops before the database call.
                            cmd.Parameters.AddWithValue("@TH_INDATE", Convert.ToDateTime(maskedTBLoadDate.Text));
                        }
                        // The in time is sent as the control's text, not as a DateTime, and it is
                        // sent even when the load date goes as NULL.
                        cmd.Parameters.AddWithValue("@TH_INTIME", timeIN.Text);
                        // The unload date follows the same rule as the load date: NULL unless the
                        // mask is completely filled.
                        if (!maskedTBUnLoadDate.MaskFull)
                        {
                            cmd.Parameters.AddWithValue("@TH_OUTDATE", DBNull.Value);
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@TH_OUTDATE", Convert.ToDateTime(maskedTBUnLoadDate.Text));
                        }
                        cmd.Parameters.AddWithValue("@TH_OUTTIME", timeOUT.Text);
                        // The text shown in cmbBilledType is saved as the trip type.
                        cmd.Parameters.AddWithValue("@TH_TripType", cmbBilledType.Text.Trim());
                        // alloweddecimal, userid, session and organization are form fields that
                        // this method only reads. organization is sent as both @SubFirm and @Firm.
                        cmd.Parameters.AddWithValue("@TH_DecimalPlaces", alloweddecimal);
                        // @TH_TDAYTRIP is fixed at 1, and @TH_Type and @TH_THStatus are fixed at
                        // "Bilty" and "C", in all four save branches of this method.
                        cmd.Parameters.AddWithValue("@TH_TDAYTRIP", 1);
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                        // A new entry records the user in @TH_Uid. The modify branches send the
                        // same userid as @TH_MUid instead.
                        cmd.Parameters.AddWithValue("@TH_Uid", userid);
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", organization);
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        // @result is declared as a 50-character VarChar output. The size has to be
                        // given because an output string has no input value from which a length
                        // could be inferred.
                        cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                        cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                        // The connection is opened only around ExecuteNonQuery and closed right
                        // after it. If the call throws, the finally block does the closing
                        // instead.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // CAPTUREOPERATIONALLOG runs only after the procedure has returned without
                        // error. It gets "ADD" here and "MODIFY" in the change branches.
                        CAPTUREOPERATIONALLOG("ADD");

                        // Output parameter values are filled in only after ExecuteNonQuery
                        // completes, so @result is read after the call. Its text becomes the
                        // message shown once the branch ends.
                        tooltipresult = cmd.Parameters["@result"].Value.ToString();

                        // The print prompt appears only when biltyprint equals "Y" exactly. String
                        // Equals is case-sensitive, so "y" skips the prompt.
                        if (biltyprint.Equals("Y"))
                        {
                            // The prompt comes before the result message box, while the entered
                            // values are still on the form.
                            DialogResult dr = MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dr == DialogResult.Yes)
                            {
                                // GETPRINTBILTY is called before any reset, so the form still
                                // holds the values just saved.
                                GETPRINTBILTY();
                            }
                        }
                    }

                    //Edit Save Query

                    if (rbtnMODIFY.Checked)
                    {
                        // A user whose gettype is "Admin" or "T" takes this branch whatever
                        // modifybilty and modifybiltyweight hold. Any other user falls through to
                        // the two flag tests below.
                        if (gettype.Equals("Admin") || gettype.Equals("T"))
                        {
                            // This branch sends the same parameter values as a new entry, with
                            // action "1". The only difference is that the user id goes in
                            // @TH_MUid. A stored procedure binds parameters by name, so the
                            // changed order of @TH_THStatus makes no difference.
                            cmd = new SqlCommand("SP_BILTY_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                            // Saving a modify sends the picker's date as both the trip date and
                            // the entry date, so both are overwritten with the same value.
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
                            cmd.Parameters.AddWithValue("@TH_SlipNo", txtROYALTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_AltSlipNo", txtRSTNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                            // Numbers follow the same blank-to-zero rule as for a new entry, so
                            // clearing a box during a modify stores 0 rather than keeping the old
                            // value.
                            cmd.Parameters.AddWithValue("@TH_LRWeight", string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? 0 : Convert.ToDecimal(txtLRWEIGHT.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_RecvdWeight", string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? 0 : Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_FreightWeight", string.IsNullOrEmpty(txtFREIGHTWEIGHT.Text.Trim()) ? 0 : Convert.ToDecimal(txtFREIGHTWEIGHT.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_BillWeight", string.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? 0 : Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_FreightRate", string.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? 0 : Convert.ToDecimal(txtFreightRate.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_BillRate", string.IsNullOrEmpty(txtBillRate.Text.Trim()) ? 0 : Convert.ToDecimal(txtBillRate.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_DEFAMT", string.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? 0 : Convert.ToDecimal(txtADBLUE.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", string.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? 0 : Convert.ToDecimal(txtDieselQty.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_FUELAMT", string.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? 0 : Convert.ToDecimal(txtDieselAmt.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_DriverTripAmt", string.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? 0 : Convert.ToDecimal(txtDriverCash.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_LoadingRate", string.IsNullOrEmpty(txtLOADINGRATE.Text.Trim()) ? 0 : Convert.ToDecimal(txtLOADINGRATE.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_LoadingAmount", string.IsNullOrEmpty(txtLOADINGCHG.Text.Trim()) ? 0 : Convert.ToDecimal(txtLOADINGCHG.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_UnLoadingRate", string.IsNullOrEmpty(txtUNLOADINGRATE.Text.Trim()) ? 0 : Convert.ToDecimal(txtUNLOADINGRATE.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", string.IsNullOrEmpty(txtUNLOADINGCHG.Text.Trim()) ? 0 : Convert.ToDecimal(txtUNLOADINGCHG.Text.Trim()));
                            // The load date goes as NULL whenever the mask is not full, which also
                            // covers a date cleared during a modify.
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
                            // The trip type, remark and fixed values below match the new-entry
                            // list.
                            cmd.Parameters.AddWithValue("@TH_TripType", cmbBilledType.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DecimalPlaces", alloweddecimal);
                            cmd.Parameters.AddWithValue("@TH_TDAYTRIP", 1);
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            // @TH_MUid takes the place of the @TH_Uid sent for a new entry. On a
                            // modify the procedure receives no @TH_Uid at all.
                            cmd.Parameters.AddWithValue("@TH_MUid", userid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", organization);
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                            // As with a new entry, the connection is held open only around this
                            // single call.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // The log records "MODIFY" for this change, after the procedure has
                            // returned.
                            CAPTUREOPERATIONALLOG("MODIFY");

                            // @result is read after the call, once its output value has been
                            // filled in.
                            tooltipresult = cmd.Parameters["@result"].Value.ToString();

                            // The same biltyprint "Y" test and Yes/No prompt apply after every
                            // successful modify.
                            if (biltyprint.Equals("Y"))
                            {
                                DialogResult dr = MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (dr == DialogResult.Yes)
                                {
                                    GETPRINTBILTY();
                                }
                            }
                        }
                        else if (modifybilty.Equals(true) && modifybiltyweight.Equals(false))
                        {
                            // Users outside "Admin" and "T" who have modifybilty set but not
                            // modifybiltyweight reach this branch. Its parameters and action "1"
                            // match the admin branch exactly, so the procedure gets the same call
                            // from both.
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
                            cmd.Parameters.AddWithValue("@TH_SlipNo", txtROYALTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_AltSlipNo", txtRSTNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                            // The weight boxes are sent just as in the admin branch, and this
                            // method does not hold back any weight value itself.
                            cmd.Parameters.AddWithValue("@TH_LRWeight", string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? 0 : Convert.ToDecimal(txtLRWEIGHT.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_RecvdWeight", string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? 0 : Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_FreightWeight", string.IsNullOrEmpty(txtFREIGHTWEIGHT.Text.Trim()) ? 0 : Convert.ToDecimal(txtFREIGHTWEIGHT.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_BillWeight", string.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? 0 : Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_FreightRate", string.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? 0 : Convert.ToDecimal(txtFreightRate.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_BillRate", string.IsNullOrEmpty(txtBillRate.Text.Trim()) ? 0 : Convert.ToDecimal(txtBillRate.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_DEFAMT", string.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? 0 : Convert.ToDecimal(txtADBLUE.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", string.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? 0 : Convert.ToDecimal(txtDieselQty.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_FUELAMT", string.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? 0 : Convert.ToDecimal(txtDieselAmt.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_DriverTripAmt", string.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? 0 : Convert.ToDecimal(txtDriverCash.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_LoadingRate", string.IsNullOrEmpty(txtLOADINGRATE.Text.Trim()) ? 0 : Convert.ToDecimal(txtLOADINGRATE.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_LoadingAmount", string.IsNullOrEmpty(txtLOADINGCHG.Text.Trim()) ? 0 : Convert.ToDecimal(txtLOADINGCHG.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_UnLoadingRate", string.IsNullOrEmpty(txtUNLOADINGRATE.Text.Trim()) ? 0 : Convert.ToDecimal(txtUNLOADINGRATE.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", string.IsNullOrEmpty(txtUNLOADINGCHG.Text.Trim()) ? 0 : Convert.ToDecimal(txtUNLOADINGCHG.Text.Trim()));
                            // A load date that is not fully typed is still sent as NULL here.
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
                            // The modifying user is recorded in @TH_MUid, the same as in the admin
                            // branch.
                            cmd.Parameters.AddWithValue("@TH_MUid", userid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", organization);
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // The log is captured as "MODIFY" in this branch too.
                            CAPTUREOPERATIONALLOG("MODIFY");

                            tooltipresult = cmd.Parameters["@result"].Value.ToString();

                            // The print prompt still depends only on biltyprint, not on which
                            // modify branch ran.
                            if (biltyprint.Equals("Y"))
                            {
                                DialogResult dr = MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (dr == DialogResult.Yes)
                                {
                                    GETPRINTBILTY();
                                }
                            }

                        }
                        else if (modifybilty.Equals(true) && modifybiltyweight.Equals(true))
                        {
                            // When modifybilty and modifybiltyweight are both true, the same full
                            // parameter list is sent but with action "5". This is the only place
                            // this form sends that code.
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
                            cmd.Parameters.AddWithValue("@TH_SlipNo", txtROYALTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_AltSlipNo", txtRSTNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                            // All weights and rates are sent from the boxes under the
                            // blank-to-zero rule, as in the other branches.
                            cmd.Parameters.AddWithValue("@TH_LRWeight", string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? 0 : Convert.ToDecimal(txtLRWEIGHT.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_RecvdWeight", string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? 0 : Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_FreightWeight", string.IsNullOrEmpty(txtFREIGHTWEIGHT.Text.Trim()) ? 0 : Convert.ToDecimal(txtFREIGHTWEIGHT.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_BillWeight", string.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? 0 : Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_FreightRate", string.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? 0 : Convert.ToDecimal(txtFreightRate.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_BillRate", string.IsNullOrEmpty(txtBillRate.Text.Trim()) ? 0 : Convert.ToDecimal(txtBillRate.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_DEFAMT", string.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? 0 : Convert.ToDecimal(txtADBLUE.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", string.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? 0 : Convert.ToDecimal(txtDieselQty.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_FUELAMT", string.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? 0 : Convert.ToDecimal(txtDieselAmt.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_DriverTripAmt", string.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? 0 : Convert.ToDecimal(txtDriverCash.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_LoadingRate", string.IsNullOrEmpty(txtLOADINGRATE.Text.Trim()) ? 0 : Convert.ToDecimal(txtLOADINGRATE.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_LoadingAmount", string.IsNullOrEmpty(txtLOADINGCHG.Text.Trim()) ? 0 : Convert.ToDecimal(txtLOADINGCHG.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_UnLoadingRate", string.IsNullOrEmpty(txtUNLOADINGRATE.Text.Trim()) ? 0 : Convert.ToDecimal(txtUNLOADINGRATE.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", string.IsNullOrEmpty(txtUNLOADINGCHG.Text.Trim()) ? 0 : Convert.ToDecimal(txtUNLOADINGCHG.Text.Trim()));
                            // The load and unload dates follow the same MaskFull rule here.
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
                            // The user again goes in @TH_MUid, since this is a change to an
                            // existing entry.
                            cmd.Parameters.AddWithValue("@TH_MUid", userid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", organization);
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                            // The single ExecuteNonQuery runs while con is open. A SqlException
                            // thrown here is caught below, and the log, result and print steps are
                            // skipped.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // The log is captured as "MODIFY" even though this branch sends action
                            // "5".
                            CAPTUREOPERATIONALLOG("MODIFY");

                            // The procedure's own @result text is shown for this branch, just as
                            // for action "1".
                            tooltipresult = cmd.Parameters["@result"].Value.ToString();

                            // The print prompt behaves the same as in the other branches.
                            if (biltyprint.Equals("Y"))
                            {
                                DialogResult dr = MessageBox.Show("DO YOU WANT TO PRINT ? PRESS YES", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (dr == DialogResult.Yes)
                                {
                                    GETPRINTBILTY();
                                }
                            }

                        }
                        else
                        {
                            // A user who is not "Admin" or "T" and does not have modifybilty set
                            // gets "OOPS" as the result. Nothing is sent to the database, yet the
                            // message box and the reset below still run.
                            tooltipresult = "OOPS";
                        }
                    }
                    // Shows the procedure's result, or "OOPS", in one information box after any
                    // printing has finished.
                    MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // GETRESET runs after a new entry. Every other path, including a refused
                    // modify, runs GETMRESET.
                    if (rbtnNEW.Checked)
                    {
                        // The reset comes last, so the typed values stay on the form through
                        // saving, logging and printing.
                        GETRESET();
                    }
                    else
                    {
                        GETMRESET();
                    }
                }
            }
            catch (SqlException ex)
            {
                // SqlException has to be caught before Exception, because C# rejects a catch of a
                // derived type placed after a catch of its base type. Both catches show only the
                // message, and the reset is skipped, so the typed values stay on the form for
                // correction.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                // Parse failures from Convert.ToDecimal or Convert.ToDateTime end up here, as do
                // exceptions from the lookup, log or print methods.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closing in finally covers an exception thrown between con.Open and con.Close.
                // Calling Close on an SqlConnection that is already closed does nothing, so the
                // normal path is unaffected.
                con.Close();
            }
        }
    }
}
