/*
 * Turns the line-entry text boxes into rows of the dgvCONSIGNMENTNOTE grid, then writes those rows
 * to the database as one consignment note keyed by CN number, session, sub-firm and firm.
 * GETCALCULATE either updates the grid row whose consignee, challan and invoice cells match the
 * boxes or appends a new line, using direct grid rows or the bound DataTable. btnSAVE_Click runs a
 * chain of checks that stops at the first failure, then inserts one stored-procedure row per grid
 * line; in modify mode it first deletes the stored lines and reinserts them in one transaction.
 * The methods share the form's con and cmd fields plus seriesprefix, prowindex, row and
 * tooltipresult, so each database call must leave con closed for the next.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class CONSIGNMENTNOTEDETAIL : Form
    {
        /// <summary>
        /// Copies the line-entry boxes into the grid. A row's identity is the trio of cells 2, 4
        /// and 5; a match only rewrites cells 6 to 13, so the key cells and the name in cell 3 of
        /// an existing row are never changed. Any exception, such as a non-numeric tyre, tube or
        /// flap entry, is shown in a message box and not rethrown.
        /// </summary>
        private void GETCALCULATE()
        {
            try
            {
                // Resets the shared index so a match from an earlier call cannot carry into this
                // one; -1 means no matching row.
                prowindex = -1;

                // Scans every row without breaking, so when several rows share the same key the
                // last one wins.
                foreach (DataGridViewRow drow in (IEnumerable)dgvCONSIGNMENTNOTE.Rows)
                {
                    // Compares formatted cell text with trimmed box text using string.Equals,
                    // which is ordinal and case-sensitive, so "ab1" and "AB1" count as different
                    // lines.
                    if (drow.Cells[2].FormattedValue.ToString().Equals(txtCONSIGNEEID.Text.Trim()) && drow.Cells[4].FormattedValue.ToString().Equals(txtCHALLANNO.Text.Trim()) && drow.Cells[5].FormattedValue.ToString().Equals(txtINVOICENO.Text.Trim()))
                    {
                        prowindex = drow.Index;
                    }
                }

                // New mode: the grid holds unbound rows that this form adds itself, so values are
                // written cell by cell.
                if (rbtnNEW.Checked)
                {
                    if (prowindex != -1)
                    {
                        dgvCONSIGNMENTNOTE[6, prowindex].Value = dateINVOICE.Text.Trim();
                        // An empty box is stored as the text "0" so the later save always sends a
                        // value; cells 7 to 10 keep the box text as typed, not a parsed number.
                        dgvCONSIGNMENTNOTE[7, prowindex].Value = (string.IsNullOrEmpty(txtINVOICEVALUE.Text.Trim()) ? "0" : txtINVOICEVALUE.Text.Trim());
                        dgvCONSIGNMENTNOTE[8, prowindex].Value = (string.IsNullOrEmpty(txtTYRE.Text.Trim()) ? "0" : txtTYRE.Text.Trim());
                        dgvCONSIGNMENTNOTE[9, prowindex].Value = (string.IsNullOrEmpty(txtTUBE.Text.Trim()) ? "0" : txtTUBE.Text.Trim());
                        dgvCONSIGNMENTNOTE[10, prowindex].Value = (string.IsNullOrEmpty(txtFLAP.Text.Trim()) ? "0" : txtFLAP.Text.Trim());
                        // Cell 11 is the line quantity, the decimal sum of tyre, tube and flap
                        // with an empty box counting as 0: tyre "4", tube "" and flap "2" give 4 +
                        // 0 + 2 = 6. A non-numeric entry makes Convert.ToDecimal throw; the catch
                        // shows it, and cells 6 to 10 set above keep their new values.
                        dgvCONSIGNMENTNOTE[11, prowindex].Value = ((Convert.ToInt32(txtTYRE.Text.Trim().Length) == 0) ? 0m : Convert.ToDecimal(txtTYRE.Text.Trim())) + ((Convert.ToInt32(txtTUBE.Text.Trim().Length) == 0) ? 0m : Convert.ToDecimal(txtTUBE.Text.Trim())) + ((Convert.ToInt32(txtFLAP.Text.Trim().Length) == 0) ? 0m : Convert.ToDecimal(txtFLAP.Text.Trim()));
                        dgvCONSIGNMENTNOTE[12, prowindex].Value = (string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()) ? "0" : txtGROSSWEIGHT.Text.Trim());
                        dgvCONSIGNMENTNOTE[13, prowindex].Value = txtREMARK.Text.Trim();
                    }
                    else
                    {
                        // No match: append a blank row and fill it; Rows.Count - 1 is taken as the
                        // index of the row just added and kept in the shared row field.
                        dgvCONSIGNMENTNOTE.Rows.Add();
                        row = dgvCONSIGNMENTNOTE.Rows.Count - 1;

                        // Only the add paths write the key cells 2, 4 and 5 and the name in cell
                        // 3; this method leaves columns 0 and 1 untouched.
                        dgvCONSIGNMENTNOTE[2, row].Value = txtCONSIGNEEID.Text.Trim();
                        dgvCONSIGNMENTNOTE[3, row].Value = txtCONSIGNEENAME.Text.Trim();
                        dgvCONSIGNMENTNOTE[4, row].Value = txtCHALLANNO.Text.Trim();
                        dgvCONSIGNMENTNOTE[5, row].Value = txtINVOICENO.Text.Trim();
                        dgvCONSIGNMENTNOTE[6, row].Value = dateINVOICE.Text.Trim();
                        dgvCONSIGNMENTNOTE[7, row].Value = (string.IsNullOrEmpty(txtINVOICEVALUE.Text.Trim()) ? "0" : txtINVOICEVALUE.Text.Trim());
                        dgvCONSIGNMENTNOTE[8, row].Value = (string.IsNullOrEmpty(txtTYRE.Text.Trim()) ? "0" : txtTYRE.Text.Trim());
                        dgvCONSIGNMENTNOTE[9, row].Value = (string.IsNullOrEmpty(txtTUBE.Text.Trim()) ? "0" : txtTUBE.Text.Trim());
                        dgvCONSIGNMENTNOTE[10, row].Value = (string.IsNullOrEmpty(txtFLAP.Text.Trim()) ? "0" : txtFLAP.Text.Trim());
                        dgvCONSIGNMENTNOTE[11, row].Value = ((Convert.ToInt32(txtTYRE.Text.Trim().Length) == 0) ? 0m : Convert.ToDecimal(txtTYRE.Text.Trim())) + ((Convert.ToInt32(txtTUBE.Text.Trim().Length) == 0) ? 0m : Convert.ToDecimal(txtTUBE.Text.Trim())) + ((Convert.ToInt32(txtFLAP.Text.Trim().Length) == 0) ? 0m : Convert.ToDecimal(txtFLAP.Text.Trim()));
                        dgvCONSIGNMENTNOTE[12, row].Value = (string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()) ? "0" : txtGROSSWEIGHT.Text.Trim());
                        dgvCONSIGNMENTNOTE[13, row].Value = txtREMARK.Text.Trim();
                    }
                }
                else
                {
                    // Modify mode with no matching row: the grid may be bound to a DataTable
                    // holding the stored note, or unbound.
                    if (prowindex == -1)
                    {
                        // An unbound grid takes direct row additions, the same as new mode.
                        if (dgvCONSIGNMENTNOTE.DataSource == null)
                        {
                            if (prowindex == -1)
                            {
                                dgvCONSIGNMENTNOTE.Rows.Add();
                                row = dgvCONSIGNMENTNOTE.Rows.Count - 1;

                                dgvCONSIGNMENTNOTE[2, row].Value = txtCONSIGNEEID.Text.Trim();
                                dgvCONSIGNMENTNOTE[3, row].Value = txtCONSIGNEENAME.Text.Trim();
                                dgvCONSIGNMENTNOTE[4, row].Value = txtCHALLANNO.Text.Trim();
                                dgvCONSIGNMENTNOTE[5, row].Value = txtINVOICENO.Text.Trim();
                                dgvCONSIGNMENTNOTE[6, row].Value = dateINVOICE.Text.Trim();
                                dgvCONSIGNMENTNOTE[7, row].Value = (string.IsNullOrEmpty(txtINVOICEVALUE.Text.Trim()) ? "0" : txtINVOICEVALUE.Text.Trim());
                                dgvCONSIGNMENTNOTE[8, row].Value = (string.IsNullOrEmpty(txtTYRE.Text.Trim()) ? "0" : txtTYRE.Text.Trim());
                                dgvCONSIGNMENTNOTE[9, row].Value = (string.IsNullOrEmpty(txtTUBE.Text.Trim()) ? "0" : txtTUBE.Text.Trim());
                                dgvCONSIGNMENTNOTE[10, row].Value = (string.IsNullOrEmpty(txtFLAP.Text.Trim()) ? "0" : txtFLAP.Text.Trim());
                                dgvCONSIGNMENTNOTE[11, row].Value = ((Convert.ToInt32(txtTYRE.Text.Trim().Length) == 0) ? 0m : Convert.ToDecimal(txtTYRE.Text.Trim())) + ((Convert.ToInt32(txtTUBE.Text.Trim().Length) == 0) ? 0m : Convert.ToDecimal(txtTUBE.Text.Trim())) + ((Convert.ToInt32(txtFLAP.Text.Trim().Length) == 0) ? 0m : Convert.ToDecimal(txtFLAP.Text.Trim()));
                                dgvCONSIGNMENTNOTE[12, row].Value = (string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()) ? "0" : txtGROSSWEIGHT.Text.Trim());
                                dgvCONSIGNMENTNOTE[13, row].Value = txtREMARK.Text.Trim();
                            }
                            else
                            {
                                dgvCONSIGNMENTNOTE[6, prowindex].Value = dateINVOICE.Text.Trim();
                                dgvCONSIGNMENTNOTE[7, prowindex].Value = (string.IsNullOrEmpty(txtINVOICEVALUE.Text.Trim()) ? "0" : txtINVOICEVALUE.Text.Trim());
                                dgvCONSIGNMENTNOTE[8, prowindex].Value = (string.IsNullOrEmpty(txtTYRE.Text.Trim()) ? "0" : txtTYRE.Text.Trim());
                                dgvCONSIGNMENTNOTE[9, prowindex].Value = (string.IsNullOrEmpty(txtTUBE.Text.Trim()) ? "0" : txtTUBE.Text.Trim());
                                dgvCONSIGNMENTNOTE[10, prowindex].Value = (string.IsNullOrEmpty(txtFLAP.Text.Trim()) ? "0" : txtFLAP.Text.Trim());
                                dgvCONSIGNMENTNOTE[11, prowindex].Value = ((Convert.ToInt32(txtTYRE.Text.Trim().Length) == 0) ? 0m : Convert.ToDecimal(txtTYRE.Text.Trim())) + ((Convert.ToInt32(txtTUBE.Text.Trim().Length) == 0) ? 0m : Convert.ToDecimal(txtTUBE.Text.Trim())) + ((Convert.ToInt32(txtFLAP.Text.Trim().Length) == 0) ? 0m : Convert.ToDecimal(txtFLAP.Text.Trim()));
                                dgvCONSIGNMENTNOTE[12, prowindex].Value = (string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()) ? "0" : txtGROSSWEIGHT.Text.Trim());
                                dgvCONSIGNMENTNOTE[13, prowindex].Value = txtREMARK.Text.Trim();
                            }
                        }
                        else
                        {
                            // A data-bound DataGridView rejects Rows.Add with an
                            // InvalidOperationException, so the line goes into the underlying
                            // DataTable and the binding shows it. The column names used below must
                            // match that table's columns.
                            DataTable dt = (dgvCONSIGNMENTNOTE.DataSource as DataTable);

                            DataRow drow = dt.NewRow();

                            drow["TH_TPartyId"] = txtCONSIGNEEID.Text.Trim();
                            drow["TH_TPartyName"] = txtCONSIGNEENAME.Text.Trim();
                            drow["TH_BiltyNo"] = txtCHALLANNO.Text.Trim();
                            drow["TH_InvoiceNo"] = txtINVOICENO.Text.Trim();
                            drow["TH_InvoiceDate"] = dateINVOICE.Text.Trim();
                            drow["TH_InvoiceValue"] = string.IsNullOrEmpty(txtINVOICEVALUE.Text.Trim()) ? "0" : txtINVOICEVALUE.Text.Trim();
                            drow["TH_Tyre"] = string.IsNullOrEmpty(txtTYRE.Text.Trim()) ? "0" : txtTYRE.Text.Trim();
                            drow["TH_Tube"] = string.IsNullOrEmpty(txtTUBE.Text.Trim()) ? "0" : txtTUBE.Text.Trim();
                            drow["TH_Flap"] = string.IsNullOrEmpty(txtFLAP.Text.Trim()) ? "0" : txtFLAP.Text.Trim();
                            // The same tyre + tube + flap sum as cell 11 on the unbound paths,
                            // stored in TH_QUANTITY; "4", "" and "2" again give 6.
                            drow["TH_QUANTITY"] = ((Convert.ToInt32(txtTYRE.Text.Trim().Length) == 0) ? 0m : Convert.ToDecimal(txtTYRE.Text.Trim())) + ((Convert.ToInt32(txtTUBE.Text.Trim().Length) == 0) ? 0m : Convert.ToDecimal(txtTUBE.Text.Trim())) + ((Convert.ToInt32(txtFLAP.Text.Trim().Length) == 0) ? 0m : Convert.ToDecimal(txtFLAP.Text.Trim()));
                            drow["TH_GrossWeight"] = string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()) ? "0" : txtGROSSWEIGHT.Text.Trim();
                            drow["TH_Remark"] = txtREMARK.Text.Trim();

                            // A row from NewRow belongs to no table until it is added here, so it
                            // only appears in the grid after this call.
                            dt.Rows.Add(drow);
                        }
                    }
                    else
                    {
                        // Modify mode with a match: cells 6 to 13 of the found row are rewritten
                        // in place, whether or not the grid is bound.
                        dgvCONSIGNMENTNOTE[6, prowindex].Value = dateINVOICE.Text.Trim();
                        dgvCONSIGNMENTNOTE[7, prowindex].Value = (string.IsNullOrEmpty(txtINVOICEVALUE.Text.Trim()) ? "0" : txtINVOICEVALUE.Text.Trim());
                        dgvCONSIGNMENTNOTE[8, prowindex].Value = (string.IsNullOrEmpty(txtTYRE.Text.Trim()) ? "0" : txtTYRE.Text.Trim());
                        dgvCONSIGNMENTNOTE[9, prowindex].Value = (string.IsNullOrEmpty(txtTUBE.Text.Trim()) ? "0" : txtTUBE.Text.Trim());
                        dgvCONSIGNMENTNOTE[10, prowindex].Value = (string.IsNullOrEmpty(txtFLAP.Text.Trim()) ? "0" : txtFLAP.Text.Trim());
                        dgvCONSIGNMENTNOTE[11, prowindex].Value = ((Convert.ToInt32(txtTYRE.Text.Trim().Length) == 0) ? 0m : Convert.ToDecimal(txtTYRE.Text.Trim())) + ((Convert.ToInt32(txtTUBE.Text.Trim().Length) == 0) ? 0m : Convert.ToDecimal(txtTUBE.Text.Trim())) + ((Convert.ToInt32(txtFLAP.Text.Trim().Length) == 0) ? 0m : Convert.ToDecimal(txtFLAP.Text.Trim()));
                        dgvCONSIGNMENTNOTE[12, prowindex].Value = (string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()) ? "0" : txtGROSSWEIGHT.Text.Trim());
                        dgvCONSIGNMENTNOTE[13, prowindex].Value = txtREMARK.Text.Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                // The method returns normally after the message, so a caller cannot tell that the
                // grid was not updated.
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private string CONSIGNMENTNOTEEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_CONSIGNMENTNOTE_MASTER", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "3");
                cmd.Parameters.AddWithValue("@TH_No", txtCNNO.Text.Trim());
                cmd.Parameters.AddWithValue("@TH_Type", "Consignment Note");
                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // Output parameters need an explicit type and size; the text that comes back is
                // limited to 50 characters.
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;

                // Output values are only filled in once ExecuteNonQuery has finished, which is why
                // @result is read after the call.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException)
            {
                // Both catch blocks return "Does Not Exist", and btnSAVE_Click only blocks the
                // save when the result equals the "ALREADY EXIST" text, so an exception here lets
                // the save go ahead.
                return "Does Not Exist";
            }
            catch (Exception)
            {
                return "Does Not Exist";
            }
            finally
            {
                // Runs on every path so con ends up closed even when ExecuteNonQuery throws after
                // Open; closing an already closed SqlConnection does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// Fetches the current series prefix and number for consignment notes in this session,
        /// sub-firm and firm through two 30-character output parameters.
        /// </summary>
        private void GETCURRCONSIGNMENTNOTESERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRCONSIGNMENTNOTESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "CONSIGNMENT NOTE");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // seriesprefix is kept separately because btnSAVE_Click sends it as @TH_Prefix,
                // while txtCNNO gets prefix and number joined with no separator: prefix "CN" and
                // number "15" give "CN15".
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtCNNO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex)
            {
                // Errors are shown and swallowed, leaving seriesprefix and txtCNNO as they were;
                // btnSAVE_Click then goes on and inserts with those values.
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Validates the header in a fixed order and writes all grid lines only if every check
        /// passes; a failed check shows a tooltip on the offending box, focuses it and ends the
        /// click with nothing written.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Vehicle No. Shouldn't Empty", txtVEHICLENO);
                    txtVEHICLENO.Focus();
                }
                else if (VEHICLEEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                    dgvVehOwnerList.DataSource = null;
                    dgvVehOwnerList.Visible = false;
                    txtVEHICLENO.Focus();
                    txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtCONSIGNORID.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Consginor Shouldn't Empty", txtCONSIGNORID);
                    txtCONSIGNORID.Focus();
                }
                else if (SOURCEEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("CONSIGNOR DOESN'T EXIST", txtCONSIGNORID);
                    dgvSourceList.DataSource = null;
                    dgvSourceList.Visible = false;
                    txtCONSIGNORID.Focus();
                    txtCONSIGNORID.Select(0, txtCONSIGNORID.Text.Trim().ToString().Length);
                }
                else if (!string.IsNullOrEmpty(txtFROMLOCATION.Text.Trim()) && FROMLOCATIONEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("FROM LOCATION DOESN'T EXIST", txtFROMLOCATION);
                    dgvFromLocation.DataSource = null;
                    dgvFromLocation.Visible = false;
                    txtFROMLOCATION.Focus();
                    txtFROMLOCATION.Select(0, txtFROMLOCATION.Text.Trim().ToString().Length);
                }
                else if (!string.IsNullOrEmpty(txtTOLOCATION.Text.Trim()) && TOLOCATIONEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("TO LOCATION DOESN'T EXIST", txtTOLOCATION);
                    dgvToLocation.DataSource = null;
                    dgvToLocation.Visible = false;
                    txtTOLOCATION.Focus();
                    txtTOLOCATION.Select(0, txtTOLOCATION.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtCNNO.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("CN No. Shouldn't Empty", txtCNNO);
                    txtCNNO.Focus();
                }
                else if (rbtnNEW.Checked && CONSIGNMENTNOTEEXIST().Equals("CONSIGNMENT NOTE NO. ALREADY EXIST"))
                {
                    toolTipTitle.ToolTipTitle = "DUPLICATE ENTRY";
                    toolTipTitle.Show("CHALLAN NO. ALREADY EXIST", txtCNNO);
                    txtCNNO.Focus();
                    txtCNNO.Select(0, txtCNNO.Text.Trim().ToString().Length);
                }
                else if (dgvCONSIGNMENTNOTE.Rows.Count < 1)
                {
                    MessageBox.Show("SHOULD BE ON ITEM IN CONSIGNMENT NOTE");
                }
                else
                {
                    if (rbtnNEW.Checked)
                    {
                        // Runs after all checks have passed, so the CN number saved below is the
                        // one this call writes into txtCNNO, together with seriesprefix.
                        GETCURRCONSIGNMENTNOTESERIESBIND();
                        // One stored-procedure call with action code "1" per grid line. The header
                        // values from the boxes repeat on every line, and the per-line values come
                        // from cells 2 to 13 as formatted text. Each call opens and closes con on
                        // its own with no transaction, so lines already written stay if a later
                        // one fails.
                        for (int i = 0; i < dgvCONSIGNMENTNOTE.Rows.Count; i++)
                        {
                            cmd = new SqlCommand("SP_CONSIGNMENTNOTE_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtCNNO.Text.Trim());
                            // The picker's date is used.
                            cmd.Parameters.AddWithValue("@TH_Date", dateBill.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBill.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FPartyId", txtCONSIGNORID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FPartyName", txtCONSIGNORNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FLocation", txtFROMLOCATION.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TLocation", txtTOLOCATION.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TPartyId", dgvCONSIGNMENTNOTE.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TPartyName", dgvCONSIGNMENTNOTE.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_BiltyNo", dgvCONSIGNMENTNOTE.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_InvoiceNo", dgvCONSIGNMENTNOTE.Rows[i].Cells[5].FormattedValue.ToString());
                            // Convert.ToDateTime parses the invoice date cell text with the
                            // current culture; text that does not parse throws and lands in the
                            // catch below.
                            cmd.Parameters.AddWithValue("@TH_InvoiceDate", Convert.ToDateTime(dgvCONSIGNMENTNOTE.Rows[i].Cells[6].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_InvoiceValue", dgvCONSIGNMENTNOTE.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_Tyre", dgvCONSIGNMENTNOTE.Rows[i].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_Tube", dgvCONSIGNMENTNOTE.Rows[i].Cells[9].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_Flap", dgvCONSIGNMENTNOTE.Rows[i].Cells[10].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvCONSIGNMENTNOTE.Rows[i].Cells[11].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_GrossWeight", dgvCONSIGNMENTNOTE.Rows[i].Cells[12].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_Remark", dgvCONSIGNMENTNOTE.Rows[i].Cells[13].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_Type", "Consignment Note");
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

                        // After the loop, cmd is the last line's command, so only the final call's
                        // @result message is shown.
                        tooltipresult = cmd.Parameters["@result"].Value.ToString();
                    }

                    if (rbtnMODIFY.Checked)
                    {
                        // Modify mode removes every stored line with this CN number, type,
                        // session, sub-firm and firm, then reinserts the grid lines, so a line
                        // removed from the grid also disappears from the database.
                        string query = "delete from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@TH_No", txtCNNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "Consignment Note");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);

                        // The delete and the inserts below run in one transaction. If a later
                        // insert fails, closing the connection rolls it back and the stored lines stay.
                        con.Open();
                        // Once a local transaction is pending on con, each command on it must
                        // carry that transaction, or SqlCommand throws; that is why every insert
                        // below sets cmd.Transaction.
                        SqlTransaction modifyTransaction = con.BeginTransaction();
                        cmd.Transaction = modifyTransaction;
                        cmd.ExecuteNonQuery();

                        for (int i = 0; i < dgvCONSIGNMENTNOTE.Rows.Count; i++)
                        {
                            cmd = new SqlCommand("SP_CONSIGNMENTNOTE_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "1");
                            // Modify mode fetches no series; @TH_Prefix takes whatever value the
                            // seriesprefix field currently holds.
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtCNNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", dateBill.Value.Date);

                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBill.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FPartyId", txtCONSIGNORID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FPartyName", txtCONSIGNORNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FLocation", txtFROMLOCATION.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TLocation", txtTOLOCATION.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TPartyId", dgvCONSIGNMENTNOTE.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TPartyName", dgvCONSIGNMENTNOTE.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_BiltyNo", dgvCONSIGNMENTNOTE.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_InvoiceNo", dgvCONSIGNMENTNOTE.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_InvoiceDate", Convert.ToDateTime(dgvCONSIGNMENTNOTE.Rows[i].Cells[6].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@TH_InvoiceValue", dgvCONSIGNMENTNOTE.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_Tyre", dgvCONSIGNMENTNOTE.Rows[i].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_Tube", dgvCONSIGNMENTNOTE.Rows[i].Cells[9].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_Flap", dgvCONSIGNMENTNOTE.Rows[i].Cells[10].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvCONSIGNMENTNOTE.Rows[i].Cells[11].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_GrossWeight", dgvCONSIGNMENTNOTE.Rows[i].Cells[12].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_Remark", dgvCONSIGNMENTNOTE.Rows[i].Cells[13].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_Type", "Consignment Note");
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;

                            cmd.Transaction = modifyTransaction;
                            cmd.ExecuteNonQuery();
                        }

                        // Reached only when the delete and every insert succeeded, and it makes
                        // them all permanent together.
                        modifyTransaction.Commit();
                        con.Close();

                        // As in new mode, the message shown is the last line's @result.
                        tooltipresult = cmd.Parameters["@result"].Value.ToString();
                    }

                    MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // A new save clears the form through GETRESET, and a modify save uses
                    // GETMRESET instead.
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
            catch (SqlException ex)
            {
                // Shows the full exception text, stack trace included. Both handlers do the same,
                // and the form is not reset after a failure, so the entered lines stay for another
                // try.
                MessageBox.Show(ex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Closes con if a failure inside either insert loop left it open.
                con.Close();
            }
        }

        /// <summary>
        /// Clears the form with the same reset used after a successful new save.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }
    }
}
