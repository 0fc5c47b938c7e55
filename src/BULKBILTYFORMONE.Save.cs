/*
 * Builds a bulk bilty: trip entries typed into the input boxes are added to or updated in the
 * dgvBILTY grid, matched by bilty number in column 9, and the grid's row count and bill-weight
 * total are shown in two text boxes. On save, the header fields are checked first, then every grid
 * row is checked for a duplicate through SP_BILTY_MASTER action 4, and each row is then inserted
 * with action 1 using the shared header values. The fields cmd, con, da, dt, prowindex, row and
 * totalweight are shared across these methods. Each database call opens con before executing and
 * closes it afterwards, and a finally block closes it again. The source lookup list is refilled
 * from SP_LEDGERKEYUP on each key release, navigated with Down and taken with Return.
 */
using ClosedXML.Excel;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;


namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BULKBILTYFORMONE : Form
    {
        /// <summary>
        /// Adds a new grid row for the typed bilty number, or overwrites the row that already holds
        /// it. Every row is scanned, so if two rows share a number, the last match is the one
        /// updated. Empty numeric boxes become 0. Non-numeric text makes Convert.ToDecimal throw,
        /// and the exception reaches the outer catch, which shows it.
        /// </summary>
        void GETCALCULATE()
        {
            try
            {
                // prowindex is a field and keeps its value between calls, so it is set back to -1,
                // meaning no match, before the scan.
                prowindex = -1;

                foreach (DataGridViewRow rw in dgvBILTY.Rows)
                {
                    // The match is an ordinal, case-sensitive comparison of the cell's formatted
                    // text against the trimmed bilty number, so "b1" and "B1" count as different
                    // biltys.
                    if (rw.Cells[9].FormattedValue.ToString().Equals(txtBILTYNO.Text.Trim()))
                    {
                        prowindex = rw.Index;
                    }
                }

                if (prowindex != -1)
                {
                    // The update branch leaves column 9 alone because it already holds the
                    // matching number. The date is stored as display text and parsed again with
                    // Convert.ToDateTime at save time.
                    dgvBILTY[1, prowindex].Value = dateBilty.Text.Trim();
                    // With separators and spaces removed, a mask holding nothing else leaves an
                    // empty string, so the cell gets "" instead of the bare mask text. A filled
                    // time keeps its full masked text, separators included.
                    dgvBILTY[2, prowindex].Value =  (string.IsNullOrEmpty(maskedTime.Text.Replace(":", "").Replace(" ", "").Trim()) ? "" : maskedTime.Text);
                    dgvBILTY[3, prowindex].Value = txtVEHICLENO.Text.Trim();
                    dgvBILTY[4, prowindex].Value = cmbVEHICLETYPE.Text.Trim();
                    dgvBILTY[5, prowindex].Value = txtVEHPROID.Text.Trim();
                    dgvBILTY[6, prowindex].Value = txtVEHPRONAME.Text.Trim();
                    dgvBILTY[7, prowindex].Value = txtDRIVERID.Text.Trim();
                    dgvBILTY[8, prowindex].Value = txtDRIVERNAME.Text.Trim();
                    // The two branches are decimal and int, so the conditional's type is decimal
                    // and an empty box stores 0m. For example, "12.5" stores 12.5m and "" stores
                    // 0m.
                    dgvBILTY[10, prowindex].Value = (!string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtLRWEIGHT.Text.Trim()) : 0);
                    dgvBILTY[11, prowindex].Value = (!string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()) : 0);
                    dgvBILTY[12, prowindex].Value = (!string.IsNullOrEmpty(txtFREIGHTWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtFREIGHTWEIGHT.Text.Trim()) : 0);
                    dgvBILTY[13, prowindex].Value = (!string.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()) : 0);
                    dgvBILTY[14, prowindex].Value = (!string.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0);
                    dgvBILTY[15, prowindex].Value = (!string.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? Convert.ToDecimal(txtDieselAmt.Text.Trim()) : 0);
                    dgvBILTY[16, prowindex].Value = txtROYALTYNO.Text.Trim();
                    dgvBILTY[17, prowindex].Value = (!string.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? Convert.ToDecimal(txtDriverCash.Text.Trim()) : 0);
                    dgvBILTY[18, prowindex].Value = (!string.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? Convert.ToDecimal(txtADBLUE.Text.Trim()) : 0);
                    dgvBILTY[19, prowindex].Value = txtRSTNO.Text.Trim();
                    dgvBILTY[20, prowindex].Value = (!string.IsNullOrEmpty(txtTRIPEXPENSES.Text.Trim()) ? Convert.ToDecimal(txtTRIPEXPENSES.Text.Trim()) : 0);
                    dgvBILTY[21, prowindex].Value = (!string.IsNullOrEmpty(txtBHATTA.Text.Trim()) ? Convert.ToDecimal(txtBHATTA.Text.Trim()) : 0);
                    dgvBILTY[22, prowindex].Value = (!string.IsNullOrEmpty(txtPUNCTURE.Text.Trim()) ? Convert.ToDecimal(txtPUNCTURE.Text.Trim()) : 0);
                    dgvBILTY[23, prowindex].Value = (!string.IsNullOrEmpty(txtOTHEXPENSES.Text.Trim()) ? Convert.ToDecimal(txtOTHEXPENSES.Text.Trim()) : 0);
                }
                else
                {
                    // The new row's index is taken as the last index, Rows.Count - 1, right after
                    // the add.
                    dgvBILTY.Rows.Add();
                    row = dgvBILTY.Rows.Count - 1;
                    // This inner try exists so the half-filled new row can be removed before the
                    // error is passed on. The update branch has no such step.
                    try
                    {

                    dgvBILTY[1, row].Value = dateBilty.Text;
                    dgvBILTY[2, row].Value = (string.IsNullOrEmpty(maskedTime.Text.Replace(":", "").Replace(" ", "").Trim()) ? "" : maskedTime.Text);
                    dgvBILTY[3, row].Value = txtVEHICLENO.Text.Trim();
                    dgvBILTY[4, row].Value = cmbVEHICLETYPE.Text.Trim();
                    dgvBILTY[5, row].Value = txtVEHPROID.Text.Trim();
                    dgvBILTY[6, row].Value = txtVEHPRONAME.Text.Trim();
                    dgvBILTY[7, row].Value = txtDRIVERID.Text.Trim();
                    dgvBILTY[8, row].Value = txtDRIVERNAME.Text.Trim();
                    dgvBILTY[9, row].Value = txtBILTYNO.Text.Trim();
                    dgvBILTY[10, row].Value = (!string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtLRWEIGHT.Text.Trim()) : 0);
                    dgvBILTY[11, row].Value = (!string.IsNullOrEmpty(txtRECVDWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtRECVDWEIGHT.Text.Trim()) : 0);
                    dgvBILTY[12, row].Value = (!string.IsNullOrEmpty(txtFREIGHTWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtFREIGHTWEIGHT.Text.Trim()) : 0);
                    dgvBILTY[13, row].Value = (!string.IsNullOrEmpty(txtBILLWEIGHT.Text.Trim()) ? Convert.ToDecimal(txtBILLWEIGHT.Text.Trim()) : 0);
                    dgvBILTY[14, row].Value = (!string.IsNullOrEmpty(txtDieselQty.Text.Trim()) ? Convert.ToDecimal(txtDieselQty.Text.Trim()) : 0);
                    dgvBILTY[15, row].Value = (!string.IsNullOrEmpty(txtDieselAmt.Text.Trim()) ? Convert.ToDecimal(txtDieselAmt.Text.Trim()) : 0);
                    dgvBILTY[16, row].Value = txtROYALTYNO.Text.Trim();
                    dgvBILTY[17, row].Value = (!string.IsNullOrEmpty(txtDriverCash.Text.Trim()) ? Convert.ToDecimal(txtDriverCash.Text.Trim()) : 0);
                    dgvBILTY[18, row].Value = (!string.IsNullOrEmpty(txtADBLUE.Text.Trim()) ? Convert.ToDecimal(txtADBLUE.Text.Trim()) : 0);
                    dgvBILTY[19, row].Value = txtRSTNO.Text.Trim();
                    dgvBILTY[20, row].Value = (!string.IsNullOrEmpty(txtTRIPEXPENSES.Text.Trim()) ? Convert.ToDecimal(txtTRIPEXPENSES.Text.Trim()) : 0);
                    dgvBILTY[21, row].Value = (!string.IsNullOrEmpty(txtBHATTA.Text.Trim()) ? Convert.ToDecimal(txtBHATTA.Text.Trim()) : 0);
                    dgvBILTY[22, row].Value = (!string.IsNullOrEmpty(txtPUNCTURE.Text.Trim()) ? Convert.ToDecimal(txtPUNCTURE.Text.Trim()) : 0);
                    dgvBILTY[23, row].Value = (!string.IsNullOrEmpty(txtOTHEXPENSES.Text.Trim()) ? Convert.ToDecimal(txtOTHEXPENSES.Text.Trim()) : 0);
                    }
                    catch
                    {
                        // A trip that cannot be converted is not kept as a partly filled row.
                        dgvBILTY.Rows.RemoveAt(row);
                        // The bare throw rethrows the same exception to the outer catch, which
                        // shows it, so the user still sees why the entry failed.
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                // ex.ToString() shows the exception type, message and stack trace, not just the
                // message.
                MessageBox.Show(ex.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        void RECALCULATE()
        {
            try
            {
                // totalweight is a field, so it must be zeroed or the previous total would carry
                // into this one.
                totalweight = 0;
                for (int i = 0; i < dgvBILTY.Rows.Count; i++)
                {
                    totalweight += Convert.ToDouble(dgvBILTY.Rows[i].Cells[13].FormattedValue);
                }

                // The count is written only after the whole sum succeeds, so the two boxes are
                // either both updated or both left as they were.
                txtTOTALBILTY.Text = dgvBILTY.Rows.Count.ToString();
                txtTOTALWEIGHT.Text = totalweight.ToString();
            }
            catch (Exception) { }
        }

        string BULKBILTYEXIST(string getbiltyno, string gettransporterid)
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
                // The output parameter is VarChar(50), so a result message longer than 50
                // characters arrives cut to 50.
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;

                // The connection is opened only around this one call. If ExecuteNonQuery throws,
                // the finally block still closes it, and Close on an already closed SqlConnection
                // does nothing.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // If the procedure leaves @result unset, Value is DBNull and ToString() gives "",
                // which callers treat like any other non-matching text.
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException)
            {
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
        

        /// <summary>
        /// Returns true at the first grid row whose bilty number the database reports as existing,
        /// and paints that row red. Rows after it are not checked in this pass. Only the exact text
        /// "BILTY NO. ALREADY EXIST" counts as a duplicate. The check makes one database round trip
        /// per row, and all rows use the header transporter id.
        /// </summary>
        bool VALIDATEBILTY()
        {
            for (int i = 0; i < dgvBILTY.Rows.Count; i++)
            {
                if (BULKBILTYEXIST(dgvBILTY.Rows[i].Cells[9].FormattedValue.ToString(), txtTRANSPORTID.Text.Trim()).Equals("BILTY NO. ALREADY EXIST"))
                {
                    dgvBILTY.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The else-if chain stops at the first failed check, so only one problem is reported per
        /// click. The order is: source, destination, transporter and material (each first checked
        /// for being empty, then for existing), then at least one grid row, then duplicates, and
        /// only then the inserts.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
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
                    // The text is selected so the next keystrokes replace the invalid id instead
                    // of adding to it.
                    txtFROMPARTYID.Select(0, txtFROMPARTYID.Text.Trim().ToString().Length);
                }
                else if (String.IsNullOrEmpty(txtTOPARTYID.Text.Trim()))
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
                else if (String.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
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
                else if (String.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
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
                else if (dgvBILTY.Rows.Count <= 0)
                {
                    // A save with an empty grid stops here before any database call.
                    MessageBox.Show("MUST BE ONE PARTICULAR IN A BULK BILTY");
                }
                else if (VALIDATEBILTY())
                {
                    MessageBox.Show("SOME BILTY DETAILS ALREADY EXIST..PLEASE EITHER REMOVE OR CORRECT", "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Each row is sent in its own ExecuteNonQuery. If row i fails, rows 0 to i-1
                    // have already been sent, the catch shows the error, and GETRESET is skipped,
                    // so the grid still holds every row.
                    for (int i = 0; i < dgvBILTY.Rows.Count; i++)
                    {
                        cmd = new SqlCommand("SP_BILTY_MASTER", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_No", dgvBILTY.Rows[i].Cells[9].FormattedValue.ToString());
                        // Column 1 holds the date as display text. Convert.ToDateTime parses it
                        // with the current culture, and the same parsed date is used for TH_Date,
                        // TH_ENTRYDATE, TH_INDATE and TH_OUTDATE.
                        cmd.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(dgvBILTY.Rows[i].Cells[1].FormattedValue.ToString()));
                        cmd.Parameters.AddWithValue("@TH_Time", dgvBILTY.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", Convert.ToDateTime(dgvBILTY.Rows[i].Cells[1].FormattedValue.ToString()));
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvBILTY.Rows[i].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", dgvBILTY.Rows[i].Cells[4].FormattedValue.ToString());
                        // Source, destination, transporter, bill-to and material come from the
                        // header boxes, so every row of the batch gets the same values.
                        cmd.Parameters.AddWithValue("@TH_FPartyId", txtFROMPARTYID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FPartyName", txtFROMPARTYNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TPartyId", txtTOPARTYID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TPartyName", txtTOPARTYNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TransporterName", txtTRANSPORTNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderId", dgvBILTY.Rows[i].Cells[5].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_VehicleProviderName", dgvBILTY.Rows[i].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_DriverId", dgvBILTY.Rows[i].Cells[7].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_DriverName", dgvBILTY.Rows[i].Cells[8].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtBILLTOID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToName", txtBILLTONAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                        // Weights and expenses are sent as their formatted cell text, not as
                        // decimals, so their text form depends on how the grid formats the stored
                        // decimal.
                        cmd.Parameters.AddWithValue("@TH_LRWeight", dgvBILTY.Rows[i].Cells[10].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_RecvdWeight", dgvBILTY.Rows[i].Cells[11].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_FreightWeight", dgvBILTY.Rows[i].Cells[12].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_BillWeight", dgvBILTY.Rows[i].Cells[13].FormattedValue.ToString());
                        // Freight and bill rates also come from the header, so every row gets the
                        // same rates. Non-numeric rate text throws here and is shown by the
                        // general catch.
                        cmd.Parameters.AddWithValue("@TH_FreightRate", (!string.IsNullOrEmpty(txtFreightRate.Text.Trim()) ? Convert.ToDecimal(txtFreightRate.Text.Trim()) : 0));
                        cmd.Parameters.AddWithValue("@TH_BillRate", (!string.IsNullOrEmpty(txtBillRate.Text.Trim()) ? Convert.ToDecimal(txtBillRate.Text.Trim()) : 0));
                        cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", dgvBILTY.Rows[i].Cells[14].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_FUELAMT", dgvBILTY.Rows[i].Cells[15].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_SlipNo", dgvBILTY.Rows[i].Cells[16].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_DriverTripAmt", dgvBILTY.Rows[i].Cells[17].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_DEFAMT", dgvBILTY.Rows[i].Cells[18].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_AltSlipNo", dgvBILTY.Rows[i].Cells[19].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TRIPEXPENSE", dgvBILTY.Rows[i].Cells[20].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_BHATTA", dgvBILTY.Rows[i].Cells[21].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_PUNCTURE", dgvBILTY.Rows[i].Cells[22].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_OTHEREXPENSE", dgvBILTY.Rows[i].Cells[23].FormattedValue.ToString());
                        // Loading and unloading rates and amounts are always sent as zero from
                        // this form.
                        cmd.Parameters.AddWithValue("@TH_LoadingRate", 0);
                        cmd.Parameters.AddWithValue("@TH_LoadingAmount", 0);
                        cmd.Parameters.AddWithValue("@TH_UnLoadingRate", 0);
                        cmd.Parameters.AddWithValue("@TH_UnLoadingAmount", 0);
                        cmd.Parameters.AddWithValue("@TH_INDATE", Convert.ToDateTime(dgvBILTY.Rows[i].Cells[1].FormattedValue.ToString()));
                        // In and out times are the clock time at the moment each row is sent, so
                        // rows in one batch can differ by the seconds the loop takes.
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
                        cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                        cmd.Parameters["@result"].Direction = ParameterDirection.Output;

                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // One "ADD" log entry is captured per inserted row, after that row's call
                        // has returned.
                        CAPTUREOPERATIONALLOG("ADD");
                    }

                    // cmd holds the last loop iteration's command, so only the last row's @result
                    // message is shown.
                    tooltipresult = cmd.Parameters["@result"].Value.ToString();
                    MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The reset runs only after every row has been sent without an exception.
                    GETRESET();
                }
                return;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                // Closes the connection if an exception left it open between Open and Close inside
                // the loop.
                con.Close();
            }
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            // The button does the same full reset that follows a successful save.
            GETRESET();
        }

        /// <summary>
        /// Returns the form to a blank batch. It hides and unbinds the eight lookup grids, clears
        /// the entry grid, sets both totals to "0", empties the entry and header boxes, and
        /// re-enables the bilty number and transporter boxes. dateBilty, txtFREIGHTWEIGHT,
        /// txtBILLWEIGHT and cmbBilledType keep their values.
        /// </summary>
        void GETRESET()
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

            dgvDriverList.DataSource = null;
            dgvDriverList.Visible = false;

            // Rows.Clear removes all trip rows. The totals are then set by hand, because
            // RECALCULATE is not called here.
            dgvBILTY.Rows.Clear();
            txtTOTALBILTY.Text = "0";
            txtTOTALWEIGHT.Text = "0";
            maskedTime.Text = "";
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
            txtDRIVERID.Text = "";
            txtDRIVERNAME.Text = "";
            txtBILTYNO.Text = "";
            txtROYALTYNO.Text = "";
            txtBILLTOID.Text = "";
            txtBILLTONAME.Text = "";
            txtMATERIAL.Text = "";
            txtLRWEIGHT.Text = "";
            txtRECVDWEIGHT.Text = "";
            txtFreightRate.Text = "";
            txtBillRate.Text = "";
            txtDieselQty.Text = "";
            txtDieselAmt.Text = "";
            txtADBLUE.Text = "";
            txtRSTNO.Text = "";
            txtDriverCash.Text = "";
            txtTRIPEXPENSES.Text = "";
            txtBHATTA.Text = "";
            txtPUNCTURE.Text = "";
            txtOTHEXPENSES.Text = "";
            txtBILTYNO.Enabled = true;
            txtTRANSPORTID.Enabled = true;
            txtTRANSPORTNAME.Enabled = true;
            // DEFOWNERTRANSPORT runs after the boxes are cleared, so anything it fills in is not
            // wiped by the lines above.
            DEFOWNERTRANSPORT();
            txtFROMPARTYID.Focus();
        }

        /// <summary>
        /// Hides and unbinds the same eight lookup grids as GETRESET but keeps the trip rows and
        /// the typed fields, then recounts the totals from the grid.
        /// </summary>
        void DGVRESET()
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

            dgvDriverList.DataSource = null;
            dgvDriverList.Visible = false;

            RECALCULATE();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // The form closes only on OK. Cancel or closing the dialog leaves it open.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            // Same confirmation as the Close button, so both ways of closing behave alike.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        // SOURCE

        private void txtFROMPARTYID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any typing in the source box hides the validation tooltip that save may have shown
            // on it.
            toolTipTitle.Hide(txtFROMPARTYID);
        }

        /// <summary>
        /// Down moves focus into the source list and the highlight one row down, stopping at the
        /// last row. Return copies the id and name from the first list row, not from the
        /// highlighted row, into the source boxes, then moves on to the destination box.
        /// </summary>
        private void txtFROMPARTYID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Focus moves to the list even when no row is selected, so after that the arrow
                // keys act on the grid itself.
                this.ActiveControl = dgvSourceList;
                if (dgvSourceList.RowCount > 0 && dgvSourceList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvSourceList.Rows.Count, selectedrouwindex = 0;
                    // The current position is read from the first selected cell's row.
                    selectedrouwindex = dgvSourceList.SelectedCells[0].OwningRow.Index;

                    // On the last row, Down does nothing, so the highlight never runs past the
                    // end.
                    if (selectedrouwindex == rowcount - 1)
                    {
                        return;
                    }
                    dgvSourceList.ClearSelection();
                    dgvSourceList.Rows[selectedrouwindex + 1].Selected = true;
                    dgvSourceList.CurrentCell = dgvSourceList.Rows[selectedrouwindex + 1].Cells[0];
                }
            }

            if (e.KeyCode == Keys.Return)
            {
                if (dgvSourceList.Visible && dgvSourceList.Rows.Count > 0)
                {
                    txtFROMPARTYID.Text = dgvSourceList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtFROMPARTYNAME.Text = dgvSourceList.Rows[0].Cells[1].FormattedValue.ToString();
                    // The list is hidden once a value is taken, and focus then moves on to the
                    // destination field.
                    dgvSourceList.Focus();
                    dgvSourceList.Visible = false;
                    txtTOPARTYID.Focus();
                }
            }
        }

        private void txtFROMPARTYID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab leaves the box backwards, and the list is hidden so it is not left open
            // over other fields.
            if (e.KeyData == (Keys.Tab | Keys.Shift))
            {
                dgvSourceList.Visible = false;
            }
        }

        /// <summary>
        /// The lookup is queried again on every key release in the box while it holds non-blank
        /// text. Blank text unbinds and hides the list instead.
        /// </summary>
        private void txtFROMPARTYID_KeyUp(object sender, KeyEventArgs e)
        {
                if (!String.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
                {
                    dgvSourceList.Visible = true;
                    // A null result, from blank text or a SqlException in the query, binds
                    // nothing, and the list shows no rows.
                    dgvSourceList.DataSource = PopulateSourceDataGridView();
                    if(dgvSourceList.Rows.Count>0)
                    {
                        // This runs after binding has finished, so the ClearSelection in the
                        // DataBindingComplete handler has already happened and this first-row
                        // selection stays.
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
        /// Runs SP_LEDGERKEYUP with action "LEDGER" on the trimmed source text and returns the rows
        /// as a new DataTable, which also replaces the shared dt field. It returns null when the
        /// text is blank or the query raises a SqlException. Other exceptions reach the caller.
        /// </summary>
        DataTable PopulateSourceDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtFROMPARTYID.Text.Trim());

                    dt = new DataTable();
                    // Fill opens a closed connection itself and closes it again afterwards. The
                    // finally block below closes con in every case.
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }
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
            // A blank source id also clears the source name, so a name cannot stay behind without
            // its id.
            if (String.IsNullOrEmpty(txtFROMPARTYID.Text.Trim()))
            {
                txtFROMPARTYNAME.Text = "";
            }
        }

        private void dgvSourceList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Every new binding starts with no highlighted row, until KeyUp selects the first one.
            dgvSourceList.ClearSelection();
        }
    }
}
