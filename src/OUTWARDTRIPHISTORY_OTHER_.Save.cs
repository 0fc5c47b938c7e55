/*
 * Saves, resets and deletes outward trip history records for the "Other" trip form, and handles
 * its keyboard shortcuts and lookup buttons. Saving checks the header fields, then sends one
 * SP_OTH_MASTER call per detail grid row, each carrying the shared header values and that row's
 * cells. Every handler shares the form's cmd and con fields and the session and organization
 * values, opening con around each call and closing it again. The rbtnNEW and rbtnMODIFY radio
 * buttons pick the reset that runs after a save and on reset. Lookup keys and picture boxes open a
 * SEARCHFORM and hand it context through a delegate.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Speech.Synthesis;
using System.Management;
using System.Drawing.Printing;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class OUTWARDTRIPHISTORY_OTHER_ : Form
    {
        /// <summary>
        /// Checks the trip number, vehicle number and detail rows in that order and stops at the
        /// first failure. It then writes every grid row through the stored procedure and shows a
        /// success message. Each row is a separate call, so an exception stops the loop with
        /// earlier rows already executed, and the catch blocks only report it.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // Trim makes an all-space entry count as empty, so "   " fails the same as "".
                if (string.IsNullOrEmpty(txtTRIPNO.Text.Trim()))
                {
                    // The title is set before Show so the balloon appears under the "Empty"
                    // heading next to the offending textbox.
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Trip History No. Shouldn't Empty", txtTRIPNO);
                    txtTRIPNO.Focus();
                }
                else if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Vehicle No. Shouldn't Empty", txtVEHICLENO);
                    txtVEHICLENO.Focus();
                }
                else if (dgvTHDETAIL.Rows.Count <= 0 && mandateonetrip == "Y")
                {
                    MessageBox.Show("MUST BE ONE TRIP DETAIL IN A TRIP");
                    // Focus goes to the from-party field, the first field a user fills to build a
                    // detail row.
                    txtFROMPARTYID.Focus();
                }
                else
                {
                    // The NEW and MODIFY branches are separate ifs, not else-if. Each one tests
                    // its own radio button.
                    if (rbtnNEW.Checked == true)
                    {
                        // Runs once, before any row is sent, so whatever it prepares is in place
                        // for the whole loop.
                        GETCURRTRIPSERIESBIND();
                        // Iterates Rows.Count rows by index. Cell 0 is never read, and cells 1 to
                        // 29 map to procedure parameters in column order.
                        for (int i = 0; i < dgvTHDETAIL.Rows.Count; i++)
                        {
                            // A fresh SqlCommand per row keeps parameters from piling up. Reusing
                            // cmd would add a second @TH_No and make the call fail.
                            cmd = new SqlCommand("SP_OTH_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            // Action "1" is the code this save sends to SP_OTH_MASTER for each
                            // row.
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@TH_No", txtTRIPNO.Text.Trim());
                            // Value.Date drops the time of day, and the same picker feeds both the
                            // trip date and the entry date.
                            cmd.Parameters.AddWithValue("@TH_Date", dateTrip.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateTrip.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleProviderId", txtVEHPROID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtVEHPRONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DriverId", txtDRIVERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DriverName", txtDRIVERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_HelperId", txtHELPERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_HelperName", txtHELPERNAME.Text.Trim());
                            // Cell 1 becomes an int that is never negative: "" gives 0, "7" gives
                            // 7, "-3" gives 0. Non-numeric text such as "x" makes Convert.ToInt32
                            // throw, which ends the save in the generic catch.
                            cmd.Parameters.AddWithValue("@TH_ID", string.IsNullOrEmpty(dgvTHDETAIL.Rows[i].Cells[1].FormattedValue.ToString()) ? 0 : (Convert.ToInt32(dgvTHDETAIL.Rows[i].Cells[1].FormattedValue.ToString()) > 0 ? Convert.ToInt32(dgvTHDETAIL.Rows[i].Cells[1].FormattedValue.ToString()) : 0));
                            // This rate has no empty-string guard, unlike the weight and amount
                            // cells. An empty cell makes Convert.ToDecimal throw a
                            // FormatException.
                            cmd.Parameters.AddWithValue("@TH_VehPTripRate", Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[2].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_FPartyId", dgvTHDETAIL.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_FPartyName", dgvTHDETAIL.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_FLocation", dgvTHDETAIL.Rows[i].Cells[5].FormattedValue.ToString());
                            // The from and to trip rates in cells 6 and 10 are converted the same
                            // unguarded way as cell 2.
                            cmd.Parameters.AddWithValue("@TH_FTripRate", Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[6].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_TPartyId", dgvTHDETAIL.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TPartyName", dgvTHDETAIL.Rows[i].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TLocation", dgvTHDETAIL.Rows[i].Cells[9].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TTripRate", Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[10].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_TMaterial", dgvTHDETAIL.Rows[i].Cells[11].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_RoyaltyType", dgvTHDETAIL.Rows[i].Cells[12].FormattedValue.ToString());
                            // Cell 13, and cell 15 two lines down, are also converted without an
                            // empty check.
                            cmd.Parameters.AddWithValue("@TH_RoyaltyAmount", Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[13].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_TShift", dgvTHDETAIL.Rows[i].Cells[14].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TDAYTRIP", Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[15].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_TripType", dgvTHDETAIL.Rows[i].Cells[16].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SlipNo", dgvTHDETAIL.Rows[i].Cells[17].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_OwnSlipNo", dgvTHDETAIL.Rows[i].Cells[18].FormattedValue.ToString());
                            // Weights fall back to 0 when the cell is blank, so "" sends 0 and
                            // "12.5" sends 12.5. Non-numeric text still throws.
                            cmd.Parameters.AddWithValue("@TH_TotalWeight", string.IsNullOrEmpty(dgvTHDETAIL.Rows[i].Cells[19].FormattedValue.ToString()) ? 0 : Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[19].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_GrossWeight", string.IsNullOrEmpty(dgvTHDETAIL.Rows[i].Cells[20].FormattedValue.ToString()) ? 0 : Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[20].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_NetWeight", string.IsNullOrEmpty(dgvTHDETAIL.Rows[i].Cells[21].FormattedValue.ToString()) ? 0 : Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[21].FormattedValue.ToString()));
                            // In and out dates are parsed with Convert.ToDateTime under the
                            // current culture, so the grid text must parse in that culture's date
                            // format.
                            cmd.Parameters.AddWithValue("@TH_INDATE", Convert.ToDateTime(dgvTHDETAIL.Rows[i].Cells[22].FormattedValue.ToString()));
                            // Times are sent as the cell's formatted text, with no parsing.
                            cmd.Parameters.AddWithValue("@TH_INTIME", dgvTHDETAIL.Rows[i].Cells[23].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_OUTDATE", Convert.ToDateTime(dgvTHDETAIL.Rows[i].Cells[24].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_OUTTIME", dgvTHDETAIL.Rows[i].Cells[25].FormattedValue.ToString());
                            // Rate, quantity and amount use the same blank-to-zero rule as the
                            // weights.
                            cmd.Parameters.AddWithValue("@TH_RATE", string.IsNullOrEmpty(dgvTHDETAIL.Rows[i].Cells[26].FormattedValue.ToString()) ? 0 : Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[26].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_QUANTITY", string.IsNullOrEmpty(dgvTHDETAIL.Rows[i].Cells[27].FormattedValue.ToString()) ? 0 : Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[27].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", string.IsNullOrEmpty(dgvTHDETAIL.Rows[i].Cells[28].FormattedValue.ToString()) ? 0 : Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[28].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_ERTripRemark", dgvTHDETAIL.Rows[i].Cells[29].FormattedValue.ToString());
                            // The header remark and the firm values below are repeated on every
                            // row sent for this trip.
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            // Every row saved from this form carries this fixed type text and
                            // status "C".
                            cmd.Parameters.AddWithValue("@TH_Type", "Outward TH(O)");
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // The output parameter must be declared for the procedure call to
                            // bind. This branch never reads its value back.
                            cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                            // The connection is opened and closed around each row. If
                            // ExecuteNonQuery throws, the finally block closes it.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // The message is fixed text and is shown after the loop, whatever the row
                        // count.
                        tooltipresult = "OUTWARD TRIP HISTORY RECORD SAVED SUCCESSFULLY";
                        MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The new-mode reset keeps the trip number text and rebinds the series for
                        // the next entry.
                        GETRESET();
                    }
                    // Modify mode sends exactly the same parameter set per row as new mode.
                    if (rbtnMODIFY.Checked == true)
                    {
                        // Unlike new mode, no series bind runs before these rows are sent.
                        for (int i = 0; i < dgvTHDETAIL.Rows.Count; i++)
                        {
                            cmd = new SqlCommand("SP_OTH_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            // Modify mode passes the same Action value "1" as new mode.
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@TH_No", txtTRIPNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", dateTrip.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateTrip.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleProviderId", txtVEHPROID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtVEHPRONAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DriverId", txtDRIVERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_DriverName", txtDRIVERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_HelperId", txtHELPERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_HelperName", txtHELPERNAME.Text.Trim());
                            // The same TH_ID rule applies: blank or non-positive becomes 0, and
                            // non-numeric text throws.
                            cmd.Parameters.AddWithValue("@TH_ID", string.IsNullOrEmpty(dgvTHDETAIL.Rows[i].Cells[1].FormattedValue.ToString()) ? 0 : (Convert.ToInt32(dgvTHDETAIL.Rows[i].Cells[1].FormattedValue.ToString()) > 0 ? Convert.ToInt32(dgvTHDETAIL.Rows[i].Cells[1].FormattedValue.ToString()) : 0));
                            cmd.Parameters.AddWithValue("@TH_VehPTripRate", Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[2].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_FPartyId", dgvTHDETAIL.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_FPartyName", dgvTHDETAIL.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_FLocation", dgvTHDETAIL.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_FTripRate", Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[6].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_TPartyId", dgvTHDETAIL.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TPartyName", dgvTHDETAIL.Rows[i].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TLocation", dgvTHDETAIL.Rows[i].Cells[9].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TTripRate", Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[10].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_TMaterial", dgvTHDETAIL.Rows[i].Cells[11].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_RoyaltyType", dgvTHDETAIL.Rows[i].Cells[12].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_RoyaltyAmount", Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[13].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_TShift", dgvTHDETAIL.Rows[i].Cells[14].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TDAYTRIP", Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[15].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_TripType", dgvTHDETAIL.Rows[i].Cells[16].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SlipNo", dgvTHDETAIL.Rows[i].Cells[17].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_OwnSlipNo", dgvTHDETAIL.Rows[i].Cells[18].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TotalWeight", string.IsNullOrEmpty(dgvTHDETAIL.Rows[i].Cells[19].FormattedValue.ToString()) ? 0 : Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[19].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_GrossWeight", string.IsNullOrEmpty(dgvTHDETAIL.Rows[i].Cells[20].FormattedValue.ToString()) ? 0 : Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[20].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_NetWeight", string.IsNullOrEmpty(dgvTHDETAIL.Rows[i].Cells[21].FormattedValue.ToString()) ? 0 : Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[21].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_INDATE", Convert.ToDateTime(dgvTHDETAIL.Rows[i].Cells[22].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_INTIME", dgvTHDETAIL.Rows[i].Cells[23].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_OUTDATE", Convert.ToDateTime(dgvTHDETAIL.Rows[i].Cells[24].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_OUTTIME", dgvTHDETAIL.Rows[i].Cells[25].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_RATE", string.IsNullOrEmpty(dgvTHDETAIL.Rows[i].Cells[26].FormattedValue.ToString()) ? 0 : Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[26].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_QUANTITY", string.IsNullOrEmpty(dgvTHDETAIL.Rows[i].Cells[27].FormattedValue.ToString()) ? 0 : Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[27].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", string.IsNullOrEmpty(dgvTHDETAIL.Rows[i].Cells[28].FormattedValue.ToString()) ? 0 : Convert.ToDecimal(dgvTHDETAIL.Rows[i].Cells[28].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_ERTripRemark", dgvTHDETAIL.Rows[i].Cells[29].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "Outward TH(O)");
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // As with new mode, this fixed message comes from the client, not from
                        // @result.
                        tooltipresult = "OUTWARD TRIP HISTORY RECORD UPDATED SUCCESSFULLY";
                        MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The modify reset also clears the trip number, so another record must be
                        // picked before the next update.
                        GETMRESET();
                    }
                }
            }
            catch (SqlException ex)
            {
                // SqlException is caught before Exception so database errors are handled first.
                // Both only show the message text.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                // Format and parse errors from the Convert calls on grid cells land here.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closing runs on every path. SqlConnection.Close on an already closed connection
                // does nothing, so the double close after a successful call is harmless.
                con.Close();
            }
        }
        /// <summary>
        /// Clears the header and entry fields and sets the defaults: rates "0", royalty "FREE",
        /// trips "1", net weight "0.00". It keeps txtTRIPNO, empties the grid, rebinds the series
        /// and puts focus on the firm box.
        /// </summary>
        private void GETRESET()
        {
            txtVEHICLENO.Text = ""; txtVEHPROID.Text = ""; txtVEHPRONAME.Text = ""; txtVehTripRate.Text = "0"; txtDRIVERID.Text = ""; txtDRIVERNAME.Text = ""; txtHELPERID.Text = ""; txtHELPERNAME.Text = "";
            txtFROMPARTYID.Text = ""; txtFROMPARTYNAME.Text = ""; cmbFROMLOCATION.Text = ""; txttripFRate.Text = "0"; txtTOPARTYID.Text = ""; txtTOPARTYNAME.Text = ""; cmbTOLOCATION.Text = ""; txttripTRate.Text = "0";
            cmbPARTICULAR.Text = "";  cmbROYALTYTYPE.Text = "FREE"; txtTOTTRIP.Text = "1"; txtNETWEIGHT.Text = "0.00"; txtSLIPNO.Text = ""; txtOWNSLIPNO.Text = "";
            // The in and out date and time boxes are reset to the current moment as dd/MM/yyyy and
            // HH:mm:ss text.
            dateIN.Text = DateTime.Now.ToString("dd/MM/yyyy"); timeIN.Text = DateTime.Now.ToString("HH:mm:ss"); dateOUT.Text = DateTime.Now.ToString("dd/MM/yyyy"); timeOUT.Text = DateTime.Now.ToString("HH:mm:ss"); 
            txtRATED.Text = ""; txtQUANTITYD.Text = ""; txtAMOUNTD.Text = ""; txtTRIPREMARK.Text = ""; txtREMARK.Text = "";
            // DataSource is set to null first because Rows.Clear throws on a data-bound grid. This
            // way the grid empties whether it was bound or filled by hand.
            dgvTHDETAIL.DataSource = null; dgvTHDETAIL.Rows.Clear();
            // Only the new-mode reset rebinds the series. GETMRESET leaves it alone.
            GETTRIPSERIESBIND();
            cmbFIRM.Focus();
        }
        /// <summary>
        /// Gives the same field defaults as GETRESET but also blanks txtTRIPNO and skips the series
        /// bind, leaving the form ready to load another existing record.
        /// </summary>
        private void GETMRESET()
        {
            txtTRIPNO.Text = "";
            txtVEHICLENO.Text = ""; txtVEHPROID.Text = ""; txtVEHPRONAME.Text = ""; txtVehTripRate.Text = "0"; txtDRIVERID.Text = ""; txtDRIVERNAME.Text = ""; txtHELPERID.Text = ""; txtHELPERNAME.Text = "";
            txtFROMPARTYID.Text = ""; txtFROMPARTYNAME.Text = ""; cmbFROMLOCATION.Text = ""; txttripFRate.Text = "0"; txtTOPARTYID.Text = ""; txtTOPARTYNAME.Text = ""; cmbTOLOCATION.Text = ""; txttripTRate.Text = "0";
            cmbPARTICULAR.Text = "";  cmbROYALTYTYPE.Text = "FREE"; txtTOTTRIP.Text = "1"; txtSLIPNO.Text = ""; txtOWNSLIPNO.Text = "";
            dateIN.Text = DateTime.Now.ToString("dd/MM/yyyy"); timeIN.Text = DateTime.Now.ToString("HH:mm:ss"); dateOUT.Text = DateTime.Now.ToString("dd/MM/yyyy"); timeOUT.Text = DateTime.Now.ToString("HH:mm:ss"); 
            txtNETWEIGHT.Text = "0.00"; txtRATED.Text = ""; txtQUANTITYD.Text = ""; txtAMOUNTD.Text = ""; txtTRIPREMARK.Text = ""; txtREMARK.Text = "";
            dgvTHDETAIL.DataSource = null; dgvTHDETAIL.Rows.Clear();
            cmbFIRM.Focus();
        }
        /// <summary>
        /// Picks the reset that matches the current mode. If neither radio button is checked,
        /// nothing is cleared.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            if(rbtnNEW.Checked == true)
            {
                GETRESET();
            }
            if(rbtnMODIFY.Checked == true)
            {
                GETMRESET();
            }
        }

        /// <summary>
        /// Marks the loaded trip number as deleted, and only in modify mode; in new mode the click
        /// does nothing. The whole trip is identified by TH_No alone, not by row IDs.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked == true)
                {
                    // Deletion goes through SP_TRIPHISTORY_MASTER, not the SP_OTH_MASTER procedure
                    // that the save uses.
                    cmd = new SqlCommand("SP_TRIPHISTORY_MASTER", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Action "3" together with status "D" is what this call sends to request the
                    // delete.
                    cmd.Parameters.AddWithValue("@Action", "3");
                    cmd.Parameters.AddWithValue("@TH_No", txtTRIPNO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                    cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // The output value is read only after ExecuteNonQuery, once the procedure has
                    // filled it, and its text is shown as the result.
                    tooltipresult = cmd.Parameters["@result"].Value.ToString();
                    MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The modify reset clears the trip number, so the deleted trip can't be
                    // deleted again by a second click.
                    GETMRESET();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // This repeats the close for the case where ExecuteNonQuery threw after the open.
                con.Close();
            }
        }

        /// <summary>
        /// Closes only after the user confirms with OK. Cancel leaves the form open and its data
        /// untouched.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The toolbar close asks the same confirmation as the close button.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The toolbar "New" runs the same mode-based reset as the Reset button.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                GETRESET();
            }
            if (rbtnMODIFY.Checked == true)
            {
                GETMRESET();
            }
        }

        /// <summary>
        /// Sends Enter and Tab to the next tab stop, handles Escape with a close prompt, and maps
        /// function keys to lookups. The checks are independent ifs, so each key is tested against
        /// every branch in turn.
        /// </summary>
        private void OUTWARDTRIPHISTORY_OTHER__KeyDown(object sender, KeyEventArgs e)
        {
            if (txtFROMPARTYID.Focused == true)
            {
                // On the from-party field, Enter or Tab with no party entered jumps straight to
                // the remark box, skipping the rest of the detail entry fields.
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    if (string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
                    {
                        txtREMARK.Focus();
                    }
                    else
                    {
                        // Suppressing the key stops the control from also acting on it, so the
                        // focus moves exactly once.
                        e.SuppressKeyPress = true;
                        // The arguments mean forward, tab stops only, nested controls included,
                        // and wrap from the last control to the first.
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                }
            }
            else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                // Every other focused control gets the same Enter/Tab-to-next behaviour.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            // Escape asks before closing. OK closes the form. Cancel returns at once, skipping the
            // function-key checks below.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dialogResult = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (dialogResult == DialogResult.OK)
                {
                    this.Close();
                }
                if (dialogResult == DialogResult.Cancel)
                {
                    return;
                }
            }
            // F1 opens the trip lookup only in modify mode, matching pbTRIPHELP_Click, since new
            // trips have nothing to look up.
            if (e.KeyCode == Keys.F1)
            {
                if (rbtnMODIFY.Checked == true)
                {
                    // The helptext string is the value passed to the search form as its first
                    // argument, and the text differs per lookup key.
                    helptext = "Trip History Profile(Other)";
                    tripdate = dateTrip.Text;
                    // The search form is built with a reference to this form. Its TXTPGBSUBFMDATA
                    // member is taken as a delPassPGB delegate and invoked to hand over the text,
                    // the date values, session, the firm combo and organization before showing it.
                    SEARCHFORM a = new SEARCHFORM(this);
                    delPassPGB delPassVals = a.TXTPGBSUBFMDATA;
                    delPassVals(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
                    a.Owner = this;
                    // Show is modeless, so this handler returns right away without waiting for a
                    // pick.
                    a.Show();
                }
            }
            // F2, F3, F4, F5 and F9 follow the F1 pattern in either mode, each passing its own
            // helptext.
            if (e.KeyCode == Keys.F2)
            {
                helptext = "TH Vehicle Profile(Other)";
                tripdate = dateTrip.Text;
                SEARCHFORM a = new SEARCHFORM(this);
                delPassPGB delPassVals = a.TXTPGBSUBFMDATA;
                delPassVals(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
                a.Owner = this;
                a.Show();
            }
            if (e.KeyCode == Keys.F3)
            {
                helptext = "TH Vehicle Provider Profile(Other)";
                tripdate = dateTrip.Text;
                SEARCHFORM a = new SEARCHFORM(this);
                delPassPGB delPassVals = a.TXTPGBSUBFMDATA;
                delPassVals(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
                a.Owner = this;
                a.Show();
            }
            // F6 only moves focus to the slip number box, with no lookup.
            if (e.KeyCode == Keys.F6)
            {
                txtSLIPNO.Focus();
            }
            if (e.KeyCode == Keys.F4)
            {
                helptext = "TH From Party Profile(Other)";
                tripdate = dateTrip.Text;
                SEARCHFORM a = new SEARCHFORM(this);
                delPassPGB delPassVals = a.TXTPGBSUBFMDATA;
                delPassVals(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
                a.Owner = this;
                a.Show();
            }
            if (e.KeyCode == Keys.F5)
            {
                helptext = "TH To Party Profile(Other)";
                tripdate = dateTrip.Text;
                SEARCHFORM a = new SEARCHFORM(this);
                delPassPGB delPassVals = a.TXTPGBSUBFMDATA;
                delPassVals(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
                a.Owner = this;
                a.Show();
            }
            if (e.KeyCode == Keys.F9)
            {
                helptext = "TH Pump Profile(Other)";
                tripdate = dateTrip.Text;
                SEARCHFORM a = new SEARCHFORM(this);
                delPassPGB delPassVals = a.TXTPGBSUBFMDATA;
                delPassVals(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
                a.Owner = this;
                a.Show();
            }
            // Alt+1 calls the four BIND methods in turn. It is tested after the function keys and
            // matches only when Alt is held with the 1 key.
            if (e.Alt && e.KeyCode == Keys.D1)
            {
                BINDFROM();
                BINDTO();
                BINDPARTICULAR();
                BINDTRIPTYPE();
            }
        }

        /// <summary>
        /// Mouse version of F1: it opens the trip lookup, and only in modify mode.
        /// </summary>
        private void pbTRIPHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                helptext = "Trip History Profile(Other)";
                tripdate = dateTrip.Text;
                SEARCHFORM a = new SEARCHFORM(this);
                delPassPGB delPassVals = a.TXTPGBSUBFMDATA;
                delPassVals(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
                a.Owner = this;
                a.Show();
            }
        }

        /// <summary>
        /// Mouse version of F2: it opens the vehicle lookup in either mode, with the same delegate
        /// handoff as the key handler.
        /// </summary>
        private void pbVEHICLENO_Click(object sender, EventArgs e)
        {
            helptext = "TH Vehicle Profile(Other)";
            tripdate = dateTrip.Text;
            SEARCHFORM a = new SEARCHFORM(this);
            delPassPGB delPassVals = a.TXTPGBSUBFMDATA;
            delPassVals(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
            a.Owner = this;
            a.Show();
        }        
    }
}
