/*
 * Manages the trip lines of a form for outward trip history: the trip-detail grid, party-name
 * lookups and input filters for the entry fields. Adding or editing a line reads the entry fields,
 * matches an existing grid row on six key fields, and either overwrites that row or appends a new
 * one. A new row goes straight into the grid, or into the grid's bound DataTable when the grid has
 * a data source. Deleting a saved line removes it from PCSNP_THPUMPPRDETAIL before it leaves the
 * grid. The methods share the form-level connection `con`, adapter `da`, command `cmd` and the
 * index fields `id`, `row` and `throwindex`.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class OUTWARDTRIPHISTORYWOGST : Form
    {
        /// <summary>
        /// Handles clicks in the trip-detail grid. Only column 0 acts, and the action is to delete
        /// the clicked line. Cell 1 decides whether the database is involved.
        /// </summary>
        private void dgvTHDETAIL_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 0)
                {
                    // Cell 1 holds the stored record id. An empty formatted value means the line
                    // exists only on screen, so it is dropped from the grid without any SQL.
                    if (string.IsNullOrEmpty(dgvTHDETAIL.Rows[e.RowIndex].Cells[1].FormattedValue.ToString()))
                    {
                        dgvTHDETAIL.Rows.RemoveAt(e.RowIndex);
                    }
                    else
                    {
                        // A saved row is deleted in the database and then removed from the grid
                        // locally, so unsaved on-screen rows are kept.
                        id = Convert.ToInt32(dgvTHDETAIL.Rows[e.RowIndex].Cells[1].Value);
                        // The delete is narrowed by the record id and also by the fixed type "Trip
                        // Detail", the current session and the organization. A row with the same
                        // id under another session or firm is left alone.
                        cmd = new SqlCommand("delete from PCSNP_THPUMPPRDETAIL where TH_PumpPRId = @TH_PumpPRId and TH_Type=@TH_Type and TH_Session=@TH_Session and TH_Firm=@TH_Firm",con);
                        cmd.Parameters.AddWithValue("@TH_PumpPRId", id);
                        cmd.Parameters.AddWithValue("@TH_Type", "Trip Detail");
                        cmd.Parameters.AddWithValue("@TH_Session", session);
                        cmd.Parameters.AddWithValue("@TH_Firm",organization);
                        
                        // The connection is opened only around this one command. If
                        // ExecuteNonQuery throws, control jumps to the catch blocks, so the grid
                        // row is not removed and the finally block still closes the connection.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Only the deleted row is taken off the grid, through the table the grid
                        // is bound to; any unsaved on-screen rows stay as they are.
                        ((DataRowView)dgvTHDETAIL.Rows[e.RowIndex].DataBoundItem).Delete();
                    }
                }
            }

            catch (SqlException SqlEX)
            {
                // Database errors are shown to the user and not rethrown. After a failed delete,
                // the grid still shows the line.
                MessageBox.Show(SqlEX.Message);
            }

            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }

            finally
            {
                // Runs on every path, including the unsaved-row path where nothing was opened.
                // Closing a SqlConnection that is already closed does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// Adds a trip line, or updates an existing one when a line with the same from party, from
        /// location, to party, to location, material and slip number is already in the grid. These
        /// six fields, compared ignoring case and surrounding spaces, form the line's key.
        /// </summary>
        private void btnADDTHTRIP_Click(object sender, EventArgs e)
        {
            try
            {
               // Reset before each scan, so a match found on an earlier click cannot make this
               // click update the wrong row; -1 means no match.
               throwindex = -1;
                // Every row is scanned and there is no break, so the last matching row wins. For
                // example, if rows 1 and 4 both match, throwindex ends as 4 and only row 4 is
                // overwritten.
                foreach (DataGridViewRow Add in dgvTHDETAIL.Rows)
                {
                    // Grid cells 3, 5, 7, 9, 11 and 15 hold the from party id, from location, to
                    // party id, to location, material and slip number. Only the input side is
                    // trimmed here; lines added by this method already store trimmed values, so
                    // they compare equal.
                    if (Add.Cells[3].FormattedValue.ToString().Equals(txtFROMPARTYID.Text.Trim(), StringComparison.OrdinalIgnoreCase) && 
                        Add.Cells[5].FormattedValue.ToString().Equals(cmbFROMLOCATION.Text.Trim(), StringComparison.OrdinalIgnoreCase) &&
                        Add.Cells[7].FormattedValue.ToString().Equals(txtTOPARTYID.Text.Trim(), StringComparison.OrdinalIgnoreCase) && 
                        Add.Cells[9].FormattedValue.ToString().Equals(cmbTOLOCATION.Text.Trim(), StringComparison.OrdinalIgnoreCase) && 
                        Add.Cells[11].FormattedValue.ToString().Equals(cmbPARTICULAR.Text.Trim(), StringComparison.OrdinalIgnoreCase) &&
                        Add.Cells[15].FormattedValue.ToString().Equals(txtSLIPNO.Text.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        throwindex = Add.Index;
                    }
                }

                // Validation runs after the scan, and the scan result is unused if a check fails.
                // Only the two locations are required; an empty party, material or slip number is
                // accepted and becomes part of the key.
                if (string.IsNullOrEmpty(cmbFROMLOCATION.Text.Trim()))
                {
                    MessageBox.Show("From Location Shouldn't Empty");
                    cmbFROMLOCATION.Focus();
                }
                else if (string.IsNullOrEmpty(cmbTOLOCATION.Text.Trim()))
                {
                    MessageBox.Show("To Location Shouldn't Empty");
                    cmbTOLOCATION.Focus();
                }
                else if (rbtnNEW.Checked == true)
                {
                    // With the new-mode radio button checked, an unmatched line is always appended
                    // to the grid's own row collection, whatever its data source.
                    if (throwindex == -1)
                    {
                        dgvTHDETAIL.Rows.Add();
                        // The appended row is the last one, so Rows.Count - 1 is its index. The
                        // index is kept in the shared `row` field for the cell writes that follow.
                        row = dgvTHDETAIL.Rows.Count - 1;
                        // Each rate field becomes 0 when its trimmed text is empty, and a decimal
                        // otherwise. For example, "" gives 0 and "12.50" gives 12.50m. Text that
                        // is not a number throws FormatException, which the general catch shows.
                        dgvTHDETAIL[2, row].Value = Convert.ToInt32(txtVehTripRate.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtVehTripRate.Text.Trim()) : 0;
                        dgvTHDETAIL[3, row].Value = txtFROMPARTYID.Text.Trim();
                        dgvTHDETAIL[4, row].Value = txtFROMPARTYNAME.Text.Trim();
                        dgvTHDETAIL[5, row].Value = cmbFROMLOCATION.Text.Trim();
                        dgvTHDETAIL[6, row].Value = Convert.ToInt32(txttripFRate.Text.Trim().Length) > 0 ? Convert.ToDecimal(txttripFRate.Text.Trim()) : 0;
                        dgvTHDETAIL[7, row].Value = txtTOPARTYID.Text.Trim();
                        dgvTHDETAIL[8, row].Value = txtTOPARTYNAME.Text;
                        dgvTHDETAIL[9, row].Value = cmbTOLOCATION.Text.Trim();
                        dgvTHDETAIL[10, row].Value = Convert.ToInt32(txttripTRate.Text.Trim().Length) > 0 ? Convert.ToDecimal(txttripTRate.Text.Trim()) : 0;
                        dgvTHDETAIL[11, row].Value = cmbPARTICULAR.Text.Trim();
                        dgvTHDETAIL[12, row].Value = cmbSHIFT.Text.Trim();
                        // The trip count is parsed as an integer, so "3" gives 3 and "" gives 0.
                        // "2.5" throws FormatException and no more cells are filled; the row added
                        // above is left partly filled.
                        dgvTHDETAIL[13, row].Value = Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0 ? Convert.ToInt32(txtTOTTRIP.Text.Trim()) : 0;
                        dgvTHDETAIL[14, row].Value = cmbTRIPTYPE.Text.Trim();
                        dgvTHDETAIL[15, row].Value = txtSLIPNO.Text.Trim();
                        dgvTHDETAIL[16, row].Value = txtTRIPREMARK.Text.Trim();

                        // Clearing the selection keeps the just-added row from appearing as the
                        // grid's current selection.
                        dgvTHDETAIL.ClearSelection();

                        // Only the party, location, rate, material and remark fields are reset.
                        // Shift, trip type and slip number are not cleared, so the next line
                        // reuses them unless the user changes them.
                        txtFROMPARTYID.Text = "";
                        txtFROMPARTYNAME.Text = "";
                        cmbFROMLOCATION.Text = "";
                        txttripFRate.Text = "";
                        txtTOPARTYID.Text = "";
                        txtTOPARTYNAME.Text = "";
                        txttripTRate.Text = "";
                        cmbTOLOCATION.Text = "";
                        cmbPARTICULAR.Text = "";
                        // The trip count resets to 1, not empty, so the next line defaults to a
                        // single trip.
                        txtTOTTRIP.Text  = "1";
                        txtVehTripRate.Text = "";
                        txtTRIPREMARK.Text = "";

                        // Focus returns to the first key field, ready for the next line.
                        txtFROMPARTYID.Focus();
                    }
                    else
                    {
                        // A match was found, so the matched row is overwritten in place with the
                        // same column layout and conversions as a new row. Its six key cells get
                        // values equal to what they already held, apart from case and spacing.
                        dgvTHDETAIL[2, throwindex].Value = Convert.ToInt32(txtVehTripRate.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtVehTripRate.Text.Trim()) : 0;
                        dgvTHDETAIL[3, throwindex].Value = txtFROMPARTYID.Text.Trim();
                        dgvTHDETAIL[4, throwindex].Value = txtFROMPARTYNAME.Text.Trim();
                        dgvTHDETAIL[5, throwindex].Value = cmbFROMLOCATION.Text.Trim();
                        dgvTHDETAIL[6, throwindex].Value = Convert.ToInt32(txttripFRate.Text.Trim().Length) > 0 ? Convert.ToDecimal(txttripFRate.Text.Trim()) : 0;
                        dgvTHDETAIL[7, throwindex].Value = txtTOPARTYID.Text.Trim();
                        dgvTHDETAIL[8, throwindex].Value = txtTOPARTYNAME.Text;
                        dgvTHDETAIL[9, throwindex].Value = cmbTOLOCATION.Text.Trim();
                        dgvTHDETAIL[10, throwindex].Value = Convert.ToInt32(txttripTRate.Text.Trim().Length) > 0 ? Convert.ToDecimal(txttripTRate.Text.Trim()) : 0;
                        dgvTHDETAIL[11, throwindex].Value = cmbPARTICULAR.Text.Trim();
                        dgvTHDETAIL[12, throwindex].Value = cmbSHIFT.Text.Trim();
                        dgvTHDETAIL[13, throwindex].Value = Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0 ? Convert.ToInt32(txtTOTTRIP.Text.Trim()) : 0;
                        dgvTHDETAIL[14, throwindex].Value = cmbTRIPTYPE.Text.Trim();
                        dgvTHDETAIL[15, throwindex].Value = txtSLIPNO.Text.Trim();
                        dgvTHDETAIL[16, throwindex].Value = txtTRIPREMARK.Text.Trim();

                        dgvTHDETAIL.ClearSelection();

                        txtFROMPARTYID.Text = "";
                        txtFROMPARTYNAME.Text = "";
                        cmbFROMLOCATION.Text = "";
                        txttripFRate.Text = "";
                        txtTOPARTYID.Text = "";
                        txtTOPARTYNAME.Text = "";
                        txttripTRate.Text = "";
                        cmbTOLOCATION.Text = "";
                        cmbPARTICULAR.Text = "";
                        txtTOTTRIP.Text = "1";
                        txtVehTripRate.Text = "";
                        txtTRIPREMARK.Text = "";

                        txtFROMPARTYID.Focus();
                    }
                }
                else
                {
                    // Outside new mode, an unmatched line is added differently depending on
                    // whether the grid is data-bound. A matched line is overwritten the same way
                    // as in new mode.
                    if (throwindex == -1)
                    {
                        // An unbound grid takes rows directly, so the same cell-by-cell fill as
                        // new mode is used.
                        if (dgvTHDETAIL.DataSource == null)
                        {
                            dgvTHDETAIL.Rows.Add();
                            row = dgvTHDETAIL.Rows.Count - 1;
                            dgvTHDETAIL[2, row].Value = Convert.ToInt32(txtVehTripRate.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtVehTripRate.Text.Trim()) : 0;
                            dgvTHDETAIL[3, row].Value = txtFROMPARTYID.Text.Trim();
                            dgvTHDETAIL[4, row].Value = txtFROMPARTYNAME.Text.Trim();
                            dgvTHDETAIL[5, row].Value = cmbFROMLOCATION.Text.Trim();
                            dgvTHDETAIL[6, row].Value = Convert.ToInt32(txttripFRate.Text.Trim().Length) > 0 ? Convert.ToDecimal(txttripFRate.Text.Trim()) : 0;
                            dgvTHDETAIL[7, row].Value = txtTOPARTYID.Text.Trim();
                            dgvTHDETAIL[8, row].Value = txtTOPARTYNAME.Text;
                            dgvTHDETAIL[9, row].Value = cmbTOLOCATION.Text.Trim();
                            dgvTHDETAIL[10, row].Value = Convert.ToInt32(txttripTRate.Text.Trim().Length) > 0 ? Convert.ToDecimal(txttripTRate.Text.Trim()) : 0;
                            dgvTHDETAIL[11, row].Value = cmbPARTICULAR.Text.Trim();
                            dgvTHDETAIL[12, row].Value = cmbSHIFT.Text.Trim();
                            dgvTHDETAIL[13, row].Value = Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0 ? Convert.ToInt32(txtTOTTRIP.Text.Trim()) : 0;
                            dgvTHDETAIL[14, row].Value = cmbTRIPTYPE.Text.Trim();
                            dgvTHDETAIL[15, row].Value = txtSLIPNO.Text.Trim();
                            dgvTHDETAIL[16, row].Value = txtTRIPREMARK.Text.Trim();

                            dgvTHDETAIL.ClearSelection();

                            txtFROMPARTYID.Text = "";
                            txtFROMPARTYNAME.Text = "";
                            cmbFROMLOCATION.Text = "";
                            txttripFRate.Text = "";
                            txtTOPARTYID.Text = "";
                            txtTOPARTYNAME.Text = "";
                            cmbTOLOCATION.Text = "";
                            txttripTRate.Text = "";
                            cmbPARTICULAR.Text = "";
                            txtTOTTRIP.Text = "1";
                            txtVehTripRate.Text = "";
                            txtTRIPREMARK.Text = "";

                            txtFROMPARTYID.Focus();
                        }
                        else
                        {
                            // A bound grid does not accept Rows.Add, so the new line goes into the
                            // bound DataTable and reaches the grid through the binding. If the
                            // data source is not a DataTable, the cast gives null and the next
                            // line throws, which the general catch reports.
                            DataTable dtable = dgvTHDETAIL.DataSource as DataTable;

                            // NewRow gives a row with the table's schema. Each TH_ column below is
                            // the field behind one grid column, from TH_VehProTripRate (column 2)
                            // to TH_TripRemark (column 16), in the same order as the cell writes
                            // above.
                            DataRow drow = dtable.NewRow();
                            drow["TH_VehProTripRate"] = Convert.ToInt32(txtVehTripRate.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtVehTripRate.Text.Trim()) : 0;
                            drow["TH_FPartyId"] = txtFROMPARTYID.Text.Trim();
                            drow["TH_FPartyName"] = txtFROMPARTYNAME.Text.Trim();
                            drow["TH_FLocation"] = cmbFROMLOCATION.Text.Trim();
                            drow["TH_TripFRate"] = Convert.ToInt32(txttripFRate.Text.Trim().Length) > 0 ? Convert.ToDecimal(txttripFRate.Text.Trim()) : 0;
                            drow["TH_TPartyId"] = txtTOPARTYID.Text.Trim();
                            drow["TH_TPartyName"] = txtTOPARTYNAME.Text;
                            drow["TH_TLocation"] = cmbTOLOCATION.Text.Trim();
                            drow["TH_TripTRate"] = Convert.ToInt32(txttripTRate.Text.Trim().Length) > 0 ? Convert.ToDecimal(txttripTRate.Text.Trim()) : 0;
                            drow["TH_Material"] = cmbPARTICULAR.Text.Trim();
                            drow["TH_Shift"] = cmbSHIFT.Text.Trim();
                            drow["TH_TotTrip"] = Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0 ? Convert.ToInt32(txtTOTTRIP.Text.Trim()) : 0;
                            drow["TH_TripType"] = cmbTRIPTYPE.Text.Trim();
                            drow["TH_SlipNo"] = txtSLIPNO.Text.Trim();
                            drow["TH_TripRemark"] = txtTRIPREMARK.Text.Trim();
                            // The row joins the table with RowState Added. Nothing is written to
                            // the database here.
                            dtable.Rows.Add(drow);


                            dgvTHDETAIL.ClearSelection();

                            txtFROMPARTYID.Text = "";
                            txtFROMPARTYNAME.Text = "";
                            cmbFROMLOCATION.Text = "";
                            txttripFRate.Text = "";
                            txtTOPARTYID.Text = "";
                            txtTOPARTYNAME.Text = "";
                            cmbTOLOCATION.Text = "";
                            txttripTRate.Text = "";
                            cmbPARTICULAR.Text = "";
                            txtTOTTRIP.Text = "1";
                            txtVehTripRate.Text = "";
                            txtTRIPREMARK.Text = "";

                            txtFROMPARTYID.Focus();
                        }
                    }
                    else
                    {
                        // The matched row is updated through grid cells; in a bound grid these
                        // writes pass through to the underlying DataRow.
                        dgvTHDETAIL[2, throwindex].Value = Convert.ToInt32(txtVehTripRate.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtVehTripRate.Text.Trim()) : 0;
                        dgvTHDETAIL[3, throwindex].Value = txtFROMPARTYID.Text.Trim();
                        dgvTHDETAIL[4, throwindex].Value = txtFROMPARTYNAME.Text.Trim();
                        dgvTHDETAIL[5, throwindex].Value = cmbFROMLOCATION.Text.Trim();
                        dgvTHDETAIL[6, throwindex].Value = Convert.ToInt32(txttripFRate.Text.Trim().Length) > 0 ? Convert.ToDecimal(txttripFRate.Text.Trim()) : 0;
                        dgvTHDETAIL[7, throwindex].Value = txtTOPARTYID.Text.Trim();
                        dgvTHDETAIL[8, throwindex].Value = txtTOPARTYNAME.Text;
                        dgvTHDETAIL[9, throwindex].Value = cmbTOLOCATION.Text.Trim();
                        dgvTHDETAIL[10, throwindex].Value = Convert.ToInt32(txttripTRate.Text.Trim().Length) > 0 ? Convert.ToDecimal(txttripTRate.Text.Trim()) : 0;
                        dgvTHDETAIL[11, throwindex].Value = cmbPARTICULAR.Text.Trim();
                        dgvTHDETAIL[12, throwindex].Value = cmbSHIFT.Text.Trim();
                        dgvTHDETAIL[13, throwindex].Value = Convert.ToInt32(txtTOTTRIP.Text.Trim().Length) > 0 ? Convert.ToInt32(txtTOTTRIP.Text.Trim()) : 0;
                        dgvTHDETAIL[14, throwindex].Value = cmbTRIPTYPE.Text.Trim();
                        dgvTHDETAIL[15, throwindex].Value = txtSLIPNO.Text.Trim();
                        dgvTHDETAIL[16, throwindex].Value = txtTRIPREMARK.Text.Trim();

                        dgvTHDETAIL.ClearSelection();

                        txtFROMPARTYID.Text = "";
                        txtFROMPARTYNAME.Text = "";
                        cmbFROMLOCATION.Text = "";
                        txttripFRate.Text = "";
                        txtTOPARTYID.Text = "";
                        txtTOPARTYNAME.Text = "";
                        cmbTOLOCATION.Text = "";
                        txttripTRate.Text = "";
                        cmbPARTICULAR.Text = "";
                        txtTOTTRIP.Text = "1";
                        txtVehTripRate.Text = "";
                        txtTRIPREMARK.Text = "";

                        txtFROMPARTYID.Focus();
                    }
                }
            }

            catch (SqlException SqlEX)
            {
                // Nothing in this method opens the connection, so this catch is only a general
                // guard.
                MessageBox.Show(SqlEX.Message.ToString());
            }

            catch (Exception EX)
            {
                MessageBox.Show(EX.Message.ToString());
            }

            finally
            {
                // Closes the shared connection even though this method does not open it; closing
                // an already-closed connection is harmless.
                con.Close();
            }
        }

        /// <summary>
        /// Looks up the name for the typed party id in PCSNP_PARTYMASTER and shows it beside the
        /// id. It runs on every text change, so each keystroke issues one query.
        /// </summary>
        private void txtVEHPROID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The name is blanked first, so an id with no match leaves the name box empty
                // rather than showing the previous name.
                txtVEHPRONAME.Text = "";
                string selBrc = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";

                // A new adapter replaces the shared `da` on each call. Fill opens the connection
                // if it is closed and closes it again afterwards.
                da = new SqlDataAdapter(selBrc, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtVEHPROID.Text.Trim());

                dsVPNAME = new DataSet();
                da.Fill(dsVPNAME, "PCSNP_PARTYMASTER");

                // Only the first returned row is used; if several parties share the id, the first
                // one the server returns supplies the name.
                if (dsVPNAME.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtVEHPRONAME.Text = dsVPNAME.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
            }
            catch (SqlException SqlEX)
            {
                // Only SqlException is caught. Any other exception leaves this handler, with the
                // finally block still closing the connection.
                MessageBox.Show(SqlEX.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Same lookup as the vehicle-provider id, filling the driver name box and storing the
        /// result in dsDID.
        /// </summary>
        private void txtDRIVERID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtDRIVERNAME.Text = "";
                string selBrc = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";

                da = new SqlDataAdapter(selBrc, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtDRIVERID.Text.Trim());

                dsDID = new DataSet();
                da.Fill(dsDID, "PCSNP_PARTYMASTER");

                if (dsDID.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtDRIVERNAME.Text = dsDID.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
            }
            catch (SqlException SqlEX)
            {
                MessageBox.Show(SqlEX.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Same lookup as the vehicle-provider id, filling the helper name box and storing the
        /// result in dsHID.
        /// </summary>
        private void txtHELPERID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtHELPERNAME.Text = "";
                string selBrc = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";

                da = new SqlDataAdapter(selBrc, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtHELPERID.Text.Trim());

                dsHID = new DataSet();
                da.Fill(dsHID, "PCSNP_PARTYMASTER");

                if (dsHID.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtHELPERNAME.Text = dsHID.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
            }
            catch (SqlException SqlEX)
            {
                MessageBox.Show(SqlEX.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Same lookup as the vehicle-provider id, filling the labour name box and storing the
        /// result in dsLID.
        /// </summary>
        private void txtLABOURID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtLABOURNAME.Text = "";
                string selBrc = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";

                da = new SqlDataAdapter(selBrc, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtLABOURID.Text.Trim());

                dsLID = new DataSet();
                da.Fill(dsLID, "PCSNP_PARTYMASTER");

                if (dsLID.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtLABOURNAME.Text = dsLID.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
            }
            catch (SqlException SqlEX)
            {
                MessageBox.Show(SqlEX.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Same lookup as the vehicle-provider id, filling the pump name box and storing the result
        /// in dsPUMPID.
        /// </summary>
        private void txtPUMPID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtPUMPNAME.Text = "";
                string selBrc = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";

                da = new SqlDataAdapter(selBrc, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtPUMPID.Text.Trim());

                dsPUMPID = new DataSet();
                da.Fill(dsPUMPID, "PCSNP_PARTYMASTER");

                if (dsPUMPID.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtPUMPNAME.Text = dsPUMPID.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
            }
            catch (SqlException SqlEX)
            {
                MessageBox.Show(SqlEX.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Every typed character is discarded, so this box's text changes only when code sets it.
        /// </summary>
        private void txtFROMPARTYID_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Every typed character is discarded, so the to-party id changes only when code sets it.
        /// </summary>
        private void txtTOPARTYID_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Fills the from-party name for the current id. This lookup does not blank the name first,
        /// so an id with no match keeps whatever name was shown before.
        /// </summary>
        private void txtFROMPARTYID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string selBrc = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";

                da = new SqlDataAdapter(selBrc, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtFROMPARTYID.Text.Trim());

                dsFPID = new DataSet();
                da.Fill(dsFPID, "PCSNP_PARTYMASTER");

                // With no matching row, the name box is left unchanged.
                if (dsFPID.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtFROMPARTYNAME.Text = dsFPID.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
            }
            catch (SqlException SqlEX)
            {
                MessageBox.Show(SqlEX.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Typed characters are discarded, so the vehicle-provider id, and through its TextChanged
        /// handler the name lookup, changes only when code sets it.
        /// </summary>
        private void txtVEHPROID_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Typed characters are discarded; the vehicle-provider name is filled only by the lookup.
        /// </summary>
        private void txtVEHPRONAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Typed characters are discarded; the from-party name is filled only by its lookup or by
        /// code.
        /// </summary>
        private void txtFROMPARTYNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Typed characters are discarded; the to-party name box is read-only to the keyboard.
        /// </summary>
        private void txtTOPARTYNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Opens the search form for pump profiles without blocking this form. The form is made the
        /// owner, so the search form stays in front of it.
        /// </summary>
        private void pbPUMPID_Click(object sender, EventArgs e)
        {
            // The fixed text "TH Pump Profile" and the current trip date text are stored in form
            // fields before being passed on.
            helptext = "TH Pump Profile";
            tripdate = dateTrip.Text;
            SEARCHFORM sef = new SEARCHFORM();
            // Passes the stored fields, along with tripdateenb, the session, the firm combo and
            // the organization, to the search form before it is shown.
            sef.TXTPGBSUBFMDATA(helptext,tripdateenb,tripdate,session,cmbFIRM,organization);
            sef.Owner = this;
            sef.Show();
        }

        /// <summary>
        /// Lets only digits, control keys such as Backspace, and a single decimal point into the
        /// pump quantity.
        /// </summary>
        private void txtPUMPQUANTITY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                // A second point is rejected. For example, with "12.5" already entered, typing "."
                // is discarded, but "12" accepts it.
                if (txtPUMPQUANTITY.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                // Any other character that is not a digit or a control key is dropped, such as a
                // letter or "-".
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same filter as the pump quantity: digits, control keys and at most one decimal point.
        /// </summary>
        private void txtPUMPRATELTR_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPUMPRATELTR.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// On leaving the pump quantity box, empty or blank-only text becomes "0.00", so the field
        /// never stays blank. Other text is left as typed.
        /// </summary>
        private void txtPUMPQUANTITY_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPUMPQUANTITY.Text.Trim()))
            {
                txtPUMPQUANTITY.Text = "0.00";
            }
        }

        /// <summary>
        /// Typed characters are discarded, so the fuel type can only be picked from the list.
        /// </summary>
        private void cmbFUELTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Typed characters are discarded, so the trip type can only be picked from the list.
        /// </summary>
        private void cmbTRIPTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The Delete key is also suppressed, since KeyPress does not see it; together with the
        /// KeyPress handler, the trip type text cannot be edited from the keyboard.
        /// </summary>
        private void cmbTRIPTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit and single-point filter for the vehicle trip rate. The check uses the trimmed
        /// text, which finds the same points as the untrimmed text.
        /// </summary>
        private void txtVehTripRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                // An existing point blocks another, so "15.75" cannot become "15.7.5".
                if (txtVehTripRate.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same digit and single-point filter for the from rate. Blank text is later read as 0 when
        /// a line is added.
        /// </summary>
        private void txttripFRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txttripFRate.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same digit and single-point filter for the to rate. As with the other rates, blank text
        /// becomes 0 when a line is added or updated.
        /// </summary>
        private void txttripTRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txttripTRate.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
        }
    }
}
