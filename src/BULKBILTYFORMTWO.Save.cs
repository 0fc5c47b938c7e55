/*
 * Builds and saves a bulk bilty: several trip rows in the dgvBILTY grid that share one source,
 * destination, transporter, bill-to party and material. GETCALCULATE copies the trip boxes into
 * the grid row whose column 6 matches the entered bilty number, or appends a new row, and
 * RECALCULATE recounts the rows and sums column 10. On save, the header boxes are checked in a
 * fixed order and each row's number is checked against the database for the chosen transporter.
 * Every row is then inserted through SP_BILTY_MASTER, one call each, before GETRESET clears the
 * form. The source party box is a type-ahead search backed by SP_LEDGERKEYUP, with dgvSourceList
 * as its drop-down, and every database method replaces the shared cmd, con, da and dt form fields
 * before using them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BULKBILTYFORMTWO : Form
    {
        #region GETCALCULATE
        /// <summary>
        /// Merges the trip boxes into dgvBILTY, keyed on the bilty number in column 6: a matching
        /// row is overwritten in place, otherwise a row is appended. Blank numeric boxes become 0.
        /// Non-numeric text makes Convert.ToDecimal throw under the current culture, and the outer
        /// catch shows that error. It leaves the prowindex and row form fields set when it returns.
        /// </summary>
        private void GETCALCULATE()
        {
            try
            {
                // Reset so an index left from an earlier call can't send this entry to the wrong
                // row; -1 means no match.
                prowindex = -1;


                // The loop doesn't stop at the first hit, so when column 6 holds duplicate numbers
                // the last matching row is the one updated. Example: if rows 0 and 3 both hold
                // B12, prowindex ends as 3.
                foreach (DataGridViewRow rw in dgvBILTY.Rows)
                {
                    // string.Equals here is an exact, case-sensitive comparison of the cell's
                    // display text with the trimmed box text.
                    if (rw.Cells[6].FormattedValue.ToString().Equals(txtBILTYNO.Text.Trim()))
                    {
                        prowindex = rw.Index;
                    }
                }

                if (prowindex != -1)
                {

                    // Column 6 is not written in this branch because it already equals the bilty
                    // number that matched.
                    dgvBILTY[1, prowindex].Value = dateBilty.Text.Trim();
                    dgvBILTY[2, prowindex].Value = txtVEHICLENO.Text.Trim();
                    dgvBILTY[3, prowindex].Value = cmbVEHICLETYPE.Text.Trim();
                    dgvBILTY[4, prowindex].Value = txtVEHPROID.Text.Trim();
                    dgvBILTY[5, prowindex].Value = txtVEHPRONAME.Text.Trim();
                    // This pattern repeats for every numeric column: an empty or all-space box
                    // stores 0, so RECALCULATE can still add the cell.
                    dgvBILTY[7, prowindex].Value = !string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtLRWEIGHT.Text.Trim()) : 0;
                    dgvBILTY[8, prowindex].Value = !string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()) : 0;
                    dgvBILTY[9, prowindex].Value = !string.IsNullOrEmpty(txtFREIGHTWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtFREIGHTWEIGHT.Text.Trim()) : 0;
                    dgvBILTY[10, prowindex].Value = !string.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()) : 0;
                    dgvBILTY[11, prowindex].Value = !string.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0;
                    dgvBILTY[12, prowindex].Value = !string.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? Convert.ToDecimal(txtDieselAmt.Text.Trim()) : 0;
                    dgvBILTY[13, prowindex].Value = txtROYALTYNO.Text.Trim();
                    dgvBILTY[14, prowindex].Value = !string.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? Convert.ToDecimal(txtDriverCash.Text.Trim()) : 0;
                    dgvBILTY[15, prowindex].Value = !string.IsNullOrEmpty(txtLOADINGRATE.Text.Trim()) ? Convert.ToDecimal(txtLOADINGRATE.Text.Trim()) : 0;
                    dgvBILTY[16, prowindex].Value = !string.IsNullOrEmpty(txtLOADINGCHG.Text.Trim()) ? Convert.ToDecimal(txtLOADINGCHG.Text.Trim()) : 0;
                    dgvBILTY[17, prowindex].Value = !string.IsNullOrEmpty(txtUNLOADINGRATE.Text.Trim()) ? Convert.ToDecimal(txtUNLOADINGRATE.Text.Trim()) : 0;
                    dgvBILTY[18, prowindex].Value = !string.IsNullOrEmpty(txtUNLOADINGCHG.Text.Trim()) ? Convert.ToDecimal(txtUNLOADINGCHG.Text.Trim()) : 0;
                    dgvBILTY[19, prowindex].Value = txtRSTNO.Text.Trim();
                    dgvBILTY[20, prowindex].Value = !string.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? Convert.ToDecimal(txtADBLUE.Text.Trim()) : 0;
                }
                else
                {

                    // row is set to the grid's last index right after the Add, so it points at the
                    // row just added.
                    dgvBILTY.Rows.Add();
                    row = dgvBILTY.Rows.Count - 1;
                    // The inner try lets a failed conversion undo the Add before the error reaches
                    // the outer catch.
                    try
                    {

                    dgvBILTY[1, row].Value = dateBilty.Text;
                    dgvBILTY[2, row].Value = txtVEHICLENO.Text.Trim();
                    dgvBILTY[3, row].Value = cmbVEHICLETYPE.Text.Trim();
                    dgvBILTY[4, row].Value = txtVEHPROID.Text.Trim();
                    dgvBILTY[5, row].Value = txtVEHPRONAME.Text.Trim();
                    // Unlike the update branch, a new row also gets the bilty number, and that
                    // number becomes its key for later edits.
                    dgvBILTY[6, row].Value = txtBILTYNO.Text.Trim();
                    dgvBILTY[7, row].Value = !string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtLRWEIGHT.Text.Trim()) : 0;
                    dgvBILTY[8, row].Value = !string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()) : 0;
                    dgvBILTY[9, row].Value = !string.IsNullOrEmpty(txtFREIGHTWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtFREIGHTWEIGHT.Text.Trim()) : 0;
                    dgvBILTY[10, row].Value = !string.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()) : 0;
                    dgvBILTY[11, row].Value = !string.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0;
                    dgvBILTY[12, row].Value = !string.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? Convert.ToDecimal(txtDieselAmt.Text.Trim()) : 0;
                    dgvBILTY[13, row].Value = txtROYALTYNO.Text.Trim();
                    dgvBILTY[14, row].Value = !string.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? Convert.ToDecimal(txtDriverCash.Text.Trim()) : 0;
                    dgvBILTY[15, row].Value = !string.IsNullOrEmpty(txtLOADINGRATE.Text.Trim()) ? Convert.ToDecimal(txtLOADINGRATE.Text.Trim()) : 0;
                    dgvBILTY[16, row].Value = !string.IsNullOrEmpty(txtLOADINGCHG.Text.Trim()) ? Convert.ToDecimal(txtLOADINGCHG.Text.Trim()) : 0;
                    dgvBILTY[17, row].Value = !string.IsNullOrEmpty(txtUNLOADINGRATE.Text.Trim()) ? Convert.ToDecimal(txtUNLOADINGRATE.Text.Trim()) : 0;
                    dgvBILTY[18, row].Value = !string.IsNullOrEmpty(txtUNLOADINGCHG.Text.Trim()) ? Convert.ToDecimal(txtUNLOADINGCHG.Text.Trim()) : 0;
                    dgvBILTY[19, row].Value = txtRSTNO.Text.Trim();
                    dgvBILTY[20, row].Value = !string.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? Convert.ToDecimal(txtADBLUE.Text.Trim()) : 0;
                    }
                    catch
                    {
                        // A trip that cannot be converted is not kept as a partly filled row.
                        dgvBILTY.Rows.RemoveAt(row);
                        // Rethrown so the outer handler still shows the conversion error to the
                        // user.
                        throw;
                    }
                }

            }
            catch (Exception errmsg)
            {
                // ToString gives the exception type, message and stack trace, where the save
                // handler shows only the message.
                MessageBox.Show(errmsg.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region RECALCULATE
        /// <summary>
        /// Recomputes the footer totals from the grid: the row count goes to txtTOTALBILTY and the
        /// sum of column 10, the bill weight, goes to txtTOTALWEIGHT. Example: two rows with bill
        /// weights 12.5 and 7.5 show 2 and 20.
        /// </summary>
        private void RECALCULATE()
        {
            try
            {
                // totalweight is a form field, so it is reset here to keep repeated calls from
                // adding up.
                totalweight = 0.00;
                for (int i = 0; i < dgvBILTY.Rows.Count; i++)
                {
                    totalweight += Convert.ToDouble(dgvBILTY.Rows[i].Cells[10].FormattedValue);
                }

                txtTOTALBILTY.Text = dgvBILTY.Rows.Count.ToString();
                txtTOTALWEIGHT.Text = totalweight.ToString();

            }
            catch (Exception)
            {

            }
        }
        #endregion

        #region  BILTY CHECK
        private string BULKBILTYEXIST(string getbiltyno, string gettransporterid)
        {
            try
            {
                cmd = new SqlCommand("SP_BILTY_MASTER", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "4");
                cmd.Parameters.AddWithValue("@TH_No", getbiltyno);
                cmd.Parameters.AddWithValue("@TH_TransporterId", gettransporterid);
                cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", organization);
                cmd.Parameters.AddWithValue("@Firm", organization);
                // @result is read back after the call, so it has to be registered as an output
                // parameter before ExecuteNonQuery.
                cmd.Parameters.Add("@result", System.Data.SqlDbType.VarChar, 50).Direction = ParameterDirection.Output;
                // The shared connection is opened only for this call. The finally block closes it
                // again even when the call throws, and closing an already closed SqlConnection has
                // no effect.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException)
            {
                // Both catch blocks return Does Not Exist, which is not the clash text, so
                // VALIDATEBILTY treats a row whose lookup failed as free.
                return "Does Not Exist";
            }
            catch (Exception)
            {
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }
        #endregion

        #region VALIDATE BILTY
        /// <summary>
        /// Paints the first grid row that BULKBILTYEXIST reports as taken red and returns true.
        /// Rows after it aren't checked, so a later clash shows only on a later save attempt. Each
        /// checked row costs one database round trip.
        /// </summary>
        private bool VALIDATEBILTY()
        {
            for (int i = 0; i < dgvBILTY.Rows.Count; i++)
            {
                // The transporter comes from the header box, so every row is checked against the
                // same transporter the save will use.
                if (BULKBILTYEXIST(dgvBILTY.Rows[i].Cells[6].FormattedValue.ToString(), txtTRANSPORTID.Text.Trim()).Equals("BILTY NO. ALREADY EXIST"))
                {
                    
                    // Marks the row that blocked the save so the user can remove or correct it.
                    dgvBILTY.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region SAVE BUTTON
        /// <summary>
        /// Validates the header in a fixed order and stops at the first failure, showing a tooltip
        /// on that box and focusing it. Each existence check runs only after its box is known to be
        /// non-empty. The per-row database check in VALIDATEBILTY runs last because it costs one
        /// call per row. The insert loop runs only when every check passes.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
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
                    txtFROMPARTYID.Select(0,txtFROMPARTYID.Text.Trim().ToString().Length);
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
                    txtTOPARTYID.Select(0,txtTOPARTYID.Text.Trim().ToString().Length);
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
                    txtTRANSPORTID.Select(0,txtTRANSPORTID.Text.Trim().ToString().Length);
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
                    txtMATERIAL.Select(0,txtMATERIAL.Text.Trim().ToString().Length);
                }
                else if (dgvBILTY.Rows.Count <= 0)
                {
                    MessageBox.Show("MUST BE ONE PARTICULAR IN A BULK BILTY");
                }
                else if (VALIDATEBILTY())
                {
                    MessageBox.Show("SOME BILTY DETAILS ALREADY EXIST..PLEASE EITHER REMOVE OR CORRECT", "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Rows are sent in grid order, each on its own open and close of the
                    // connection, with no transaction around the loop. An exception ends the loop
                    // with earlier rows already sent, shows the error, and doesn't reset the form.
                    for (int i = 0; i < dgvBILTY.Rows.Count; i++)
                    {
                        cmd = new SqlCommand("SP_BILTY_MASTER", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        // Type Bilty and status C match the values BULKBILTYEXIST passes when it
                        // checks a number.
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_No", dgvBILTY.Rows[i].Cells[6].FormattedValue.ToString());
                        // Column 1 holds the date picker's display text, parsed by
                        // Convert.ToDateTime under the current culture. The same date is also sent
                        // as the entry date, in date and out date.
                        cmd.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(dgvBILTY.Rows[i].Cells[1].FormattedValue.ToString()));
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", Convert.ToDateTime(dgvBILTY.Rows[i].Cells[1].FormattedValue.ToString()));
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvBILTY.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", dgvBILTY.Rows[i].Cells[3].FormattedValue.ToString());
                        // Party, transporter, bill-to and material come from the header boxes and
                        // are the same for every row of this bulk bilty.
                        cmd.Parameters.AddWithValue("@TH_FPartyId", txtFROMPARTYID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FPartyName", txtFROMPARTYNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TPartyId", txtTOPARTYID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TPartyName", txtTOPARTYNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TransporterName", txtTRANSPORTNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderId", dgvBILTY.Rows[i].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderName", dgvBILTY.Rows[i].Cells[5].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                        // Weights and amounts are passed as the cells' display strings, so they
                        // reach the procedure as text parameters.
                        cmd.Parameters.AddWithValue("@TH_LRWeight", dgvBILTY.Rows[i].Cells[7].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_RecvdWeight", dgvBILTY.Rows[i].Cells[8].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_FreightWeight", dgvBILTY.Rows[i].Cells[9].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_BillWeight", dgvBILTY.Rows[i].Cells[10].FormattedValue.ToString());
                        // Freight and bill rates come from the header boxes, so every trip shares
                        // one rate; a blank box sends 0.
                        cmd.Parameters.AddWithValue("@TH_FreightRate", !string.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? Convert.ToDecimal(txtFreightRate.Text.Trim()) : 0);
                        cmd.Parameters.AddWithValue("@TH_BillRate", !string.IsNullOrEmpty(txtBillRate.Text.Trim()) ? Convert.ToDecimal(txtBillRate.Text.Trim()) : 0);
                        cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", dgvBILTY.Rows[i].Cells[11].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_FUELAMT", dgvBILTY.Rows[i].Cells[12].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_SlipNo", dgvBILTY.Rows[i].Cells[13].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_DriverTripAmt", dgvBILTY.Rows[i].Cells[14].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_LoadingRate", dgvBILTY.Rows[i].Cells[15].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_LoadingAmount", dgvBILTY.Rows[i].Cells[16].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_UnLoadingRate", dgvBILTY.Rows[i].Cells[17].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", dgvBILTY.Rows[i].Cells[18].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_AltSlipNo", dgvBILTY.Rows[i].Cells[19].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_DEFAMT", dgvBILTY.Rows[i].Cells[20].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_INDATE", Convert.ToDateTime(dgvBILTY.Rows[i].Cells[1].FormattedValue.ToString()));
                        // The in and out times are both the clock time at the moment of the call,
                        // formatted as HH:mm:ss text.
                        cmd.Parameters.AddWithValue("@TH_INTIME", DateTime.Now.ToString("HH:mm:ss"));
                        cmd.Parameters.AddWithValue("@TH_OUTDATE", Convert.ToDateTime(dgvBILTY.Rows[i].Cells[1].FormattedValue.ToString()));
                        cmd.Parameters.AddWithValue("@TH_OUTTIME", DateTime.Now.ToString("HH:mm:ss"));
                        cmd.Parameters.AddWithValue("@TH_TripType", cmbBilledType.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_DecimalPlaces", alloweddecimal);
                        cmd.Parameters.AddWithValue("@TH_TDAYTRIP", 1);
                        cmd.Parameters.AddWithValue("@TH_Remark", "");
                        cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@TH_Uid", userid);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", organization);
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.Parameters.Add("@result", System.Data.SqlDbType.VarChar, 50).Direction = ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Called once per inserted row with ADD.
                        CAPTUREOPERATIONALLOG("ADD");
                    }

                    // After the loop cmd refers to the last row's command, so only the last
                    // insert's @result is shown.
                    tooltipresult = cmd.Parameters["@result"].Value.ToString();
                    MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The form is cleared only after every row has been sent.
                    GETRESET();
                }
            }
            catch (SqlException sqlerror)
            {
                // Only the SQL error message is shown here, without the stack trace.
                MessageBox.Show(sqlerror.Message);
            }
            catch (Exception errmsg)
            {
                MessageBox.Show(errmsg.Message);
            }
            finally
            {
                // Closes the connection if an exception left it open partway through the loop.
                con.Close();
            }
        }
        #endregion


        #region RESET BUTTON
        private void btnRESET_Click(object sender, EventArgs e)
        {
            // Same reset that follows a successful save.
            GETRESET();
        }
        #endregion

        #region GETRESET
        /// <summary>
        /// Returns the form to an empty entry state. It hides and unbinds every lookup list,
        /// removes all trip rows, sets the totals to zero and blanks the entry boxes. It then calls
        /// DEFOWNERTRANSPORT and puts focus in the source box, the first box the save checks.
        /// </summary>
        private void GETRESET()
        {

            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSourceList.DataSource = null;
            dgvSourceList.Visible = false;
            dgvDestinationList.DataSource = null;
            dgvDestinationList.Visible = false;
            dgvTransporterList.DataSource = null;
            dgvTransporterList.Visible = false;
            dgvVehicleProList.DataSource = null;
            dgvVehicleProList.Visible = false;
            dgvBillToList.DataSource = null;
            dgvBillToList.Visible = false;
            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;

            // All rows are removed here, so the totals below are set straight to 0 without calling
            // RECALCULATE.
            dgvBILTY.Rows.Clear();

            txtTOTALBILTY.Text = "0";
            txtTOTALWEIGHT.Text = "0";
            txtVEHICLENO.Text = "";
            cmbVEHICLETYPE.Text = "";
            txtFROMPARTYID.Text = "";
            txtFROMPARTYNAME.Text = "";
            txtTOPARTYID.Text = "";
            txtTOPARTYNAME.Text = "";
            txtTRANSPORTID.Text = "";
            txtTRANSPORTNAME.Text = "";
            txtVEHPROID.Text = "";
            txtVEHPRONAME.Text = "";
            txtBILTYNO.Text = "";
            txtRSTNO.Text = "";
            txtBILLTOID.Text = "";
            txtBILLTONAME.Text = "";
            txtMATERIAL.Text = "";
            txtLRWEIGHT.Text = "";
            txtRECVDWEIGHT.Text = "";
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
            // Re-enabled here, so any lock on the bilty number or transporter boxes lasts only
            // until the next reset.
            txtBILTYNO.Enabled = true;
            txtTRANSPORTID.Enabled = true;
            txtTRANSPORTNAME.Enabled = true;
            // Runs after the boxes above are blanked, so any value it sets survives the reset.
            DEFOWNERTRANSPORT();
            txtFROMPARTYID.Focus();

        }
        #endregion

        #region DGVRESET
        /// <summary>
        /// Hides and unbinds the lookup lists as GETRESET does, but keeps the trip rows and entry
        /// boxes. It then refreshes the totals from the rows that remain.
        /// </summary>
        private void DGVRESET()
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSourceList.DataSource = null;
            dgvSourceList.Visible = false;
            dgvDestinationList.DataSource = null;
            dgvDestinationList.Visible = false;
            dgvTransporterList.DataSource = null;
            dgvTransporterList.Visible = false;
            dgvVehicleProList.DataSource = null;
            dgvVehicleProList.Visible = false;
            dgvBillToList.DataSource = null;
            dgvBillToList.Visible = false;
            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;
            RECALCULATE();
        }
        #endregion

        #region CLOSE BUTTON
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region TOOLSTRIP CLOSE
        private void toolStripClose_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #region FROM PARTY
        #region TEXT FROM PARTY
        /// <summary>
        /// Any typing dismisses the validation tooltip that the save handler may have shown on this
        /// box.
        /// </summary>
        private void txtFROMPARTYID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtFROMPARTYID);
        }


        /// <summary>
        /// Keyboard link between the source box and its drop-down. Down moves focus into the list
        /// and steps the highlight one row. Enter takes the list's first row, whichever row is
        /// highlighted, and moves on to the destination box.
        /// </summary>
        private void txtFROMPARTYID_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvSourceList;

                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvSourceList.Rows.Count;
                    int selectedIndex = dgvSourceList.SelectedCells[0].OwningRow.Index;
                    // At the last row the highlight stays where it is.
                    if (selectedIndex == rowCount - 1)
                    {
                    }
                    else
                    {
                        dgvSourceList.ClearSelection();
                        dgvSourceList.Rows[selectedIndex + 1].Selected = true;
                        dgvSourceList.CurrentCell = dgvSourceList.Rows[selectedIndex + 1].Cells[0];
                    }

                }
            }

            if (e.KeyCode == Keys.Return)
            {
                if (dgvSourceList.Visible == true && dgvSourceList.Rows.Count > 0)
                {
                    // Row 0 is used here; to take a highlighted row the user presses Enter inside
                    // the grid, which dgvSourceList_KeyDown handles.
                    txtFROMPARTYID.Text = dgvSourceList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtFROMPARTYNAME.Text = dgvSourceList.Rows[0].Cells[1].FormattedValue.ToString();

                    dgvSourceList.Focus();
                    dgvSourceList.Visible = false;
                    txtTOPARTYID.Focus();
                }
            }

        }

        private void txtFROMPARTYID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Keys.LButton | Keys.Back has the same value as Keys.Tab, so this matches Shift+Tab
            // and hides the list when the user tabs backwards out of the box.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvSourceList.Visible = false;
            }
        }

        /// <summary>
        /// Runs the search on every key release while the box has text, rebinding the list to a
        /// fresh result and highlighting its first row. Clearing the box hides the list.
        /// </summary>
        private void txtFROMPARTYID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
            {
                dgvSourceList.Visible = true;
                // A null result, from blank text or a SQL error, leaves the grid with no rows, so
                // the row-count check below skips the selection.
                dgvSourceList.DataSource = PopulateSourceDataGridView();
                if (dgvSourceList.Rows.Count > 0)
                {
                    dgvSourceList.Rows[0].Selected = true;
                    dgvSourceList.CurrentCell = dgvSourceList.Rows[0].Cells[0];
                }
            }
            else
            {

                dgvSourceList.DataSource = null;
                dgvSourceList.Visible = false;
            }
        }

        /// <summary>
        /// Runs SP_LEDGERKEYUP with action LEDGER and the trimmed box text as the search term, and
        /// returns the matching ledger rows in a new DataTable. Returns null when the box is blank
        /// or the query raises a SqlException; other exceptions reach the key-up handler.
        /// </summary>
        private DataTable PopulateSourceDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
                {

                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);

                    cmd.CommandType = CommandType.StoredProcedure;
                    // SqlDataAdapter.Fill opens and closes the connection itself when it finds it
                    // closed, so no explicit Open is needed before the fill.
                    da = new SqlDataAdapter(cmd);

                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtFROMPARTYID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);

                    return dt;
                }
                return null;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        private void txtFROMPARTYID_Leave(object sender, EventArgs e)
        {
            // Blanking the ID also blanks the name, so a name picked earlier isn't saved with an
            // empty source.
            if (string.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
            {
                txtFROMPARTYNAME.Text = "";
            }
        }
        #endregion

        #region  GRID SOURCE
        /// <summary>
        /// Drops the grid's automatic selection after every bind, so the only highlighted row is
        /// the one the handlers set.
        /// </summary>
        private void dgvSourceList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSourceList.ClearSelection();
        }

        /// <summary>
        /// Keyboard handling once focus is in the list. The arrow keys step the highlight. Enter
        /// copies the ID and name from the current cell's row and moves to the destination box.
        /// Escape returns to the source box with its text selected for retyping.
        /// </summary>
        private void dgvSourceList_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Up)
            {
                moveSourceLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveSourceLedgerDown();
            }

            if (e.KeyCode == Keys.Return)
            {
                if (dgvSourceList.Rows.Count > 0)
                {
                    // Uses CurrentCell's row, where Enter in the text box takes row 0.
                    txtFROMPARTYID.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtFROMPARTYNAME.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();

                    dgvSourceList.Visible = false;
                    txtTOPARTYID.Focus();
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtFROMPARTYID.Select(0,txtFROMPARTYID.Text.Trim().Length);
                txtFROMPARTYID.Focus();
            }

        }

        /// <summary>
        /// Moves the highlight up one row and stays on row 0 at the top. It acts only when a row is
        /// selected, and any exception is swallowed.
        /// </summary>
        private void moveSourceLedgerUp()
        {
            try
            {
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvSourceList.Rows.Count;
                    int selectedIndex = dgvSourceList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == 0)
                    {
                    }
                    else
                    {
                        dgvSourceList.ClearSelection();
                        dgvSourceList.Rows[selectedIndex - 1].Selected = true;
                    }

                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Mirror of moveSourceLedgerUp: moves the highlight down one row and stays on the last row
        /// at the bottom.
        /// </summary>
        private void moveSourceLedgerDown()
        {
            try
            {
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvSourceList.Rows.Count;
                    int selectedIndex = dgvSourceList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == rowCount - 1)
                    {
                    }
                    else
                    {
                        dgvSourceList.ClearSelection();
                        dgvSourceList.Rows[selectedIndex + 1].Selected = true;
                    }

                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion

        #endregion

        #region TOPARTY
        #region TEXT TO PARTY
        /// <summary>
        /// Same tooltip dismissal as the source box, here for the destination box.
        /// </summary>
        private void txtTOPARTYID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtTOPARTYID);
        }
        #endregion
        #endregion
    }
}
