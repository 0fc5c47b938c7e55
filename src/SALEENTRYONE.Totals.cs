/*
 * Computes the sale entry's footer totals from the item grid, applies a configurable round-off,
 * and fetches the reference number, supplier existence and bill-date order through stored
 * procedures. RECALCULATE reads the grid and writes the total text boxes. GETCURRREFRENCEBIND
 * fills seriesprefix and txtREFERENCENO, both of which VALIDDATE passes to the date-sequence
 * check. The database methods reuse the form's cmd and con fields, opening con for one call and
 * closing it again in finally, and they report or swallow failures instead of throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class SALEENTRYONE : Form
    {
        /// <summary>
        /// Rebuilds every total from zero on each call, so it can run after any row edit; a
        /// conversion failure, such as a non-numeric cell, stops the update and shows the message,
        /// leaving only the boxes already written.
        /// </summary>
        private void RECALCULATE()
        {
            try
            {
                //SUM OF COLUMN VALUE.
                totquantity = totnontaxamt = tottaxamt = totsgst = totcgst = totigst = totamount = 0.0;

                // Cells are read by index: 6 quantity, 12 taxable, 13 non-taxable, 16 SGST and 18
                // CGST are always added, while cell 14 counts as IGST only when cell 10 holds one
                // of the four IGST rate codes below.
                for (int int_ICoun = 0; int_ICoun < dgvITEM.Rows.Count; int_ICoun++)
                {
                    //CALCULATE FOR TOTAL QUANTITY.
                    totquantity = totquantity + (Convert.ToDouble(dgvITEM.Rows[int_ICoun].Cells[6].FormattedValue));

                    //CALCULATE FOR TOTAL TAXABLE AMOUNT.
                    tottaxamt = tottaxamt + Convert.ToDouble(dgvITEM.Rows[int_ICoun].Cells[12].FormattedValue);

                    //CALCULATE FOR TOTAL NON TAXABLE AMOUNT.
                    totnontaxamt = totnontaxamt + Convert.ToDouble(dgvITEM.Rows[int_ICoun].Cells[13].FormattedValue);

                    //CALCULATE FOR TOTAL SGST AMOUNT.
                    totsgst = totsgst + Convert.ToDouble(dgvITEM.Rows[int_ICoun].Cells[16].FormattedValue);

                    //CALCULATE FOR TOTAL CGST AMOUNT.
                    totcgst = totcgst + Convert.ToDouble(dgvITEM.Rows[int_ICoun].Cells[18].FormattedValue);

                    //CALCULATE FOR TOTAL IGST AMOUNT.
                    if (dgvITEM.Rows[int_ICoun].Cells[10].FormattedValue.ToString().Equals("IGST5") ||
                        dgvITEM.Rows[int_ICoun].Cells[10].FormattedValue.ToString().Equals("IGST12") ||
                        dgvITEM.Rows[int_ICoun].Cells[10].FormattedValue.ToString().Equals("IGST18") ||
                        dgvITEM.Rows[int_ICoun].Cells[10].FormattedValue.ToString().Equals("IGST28"))
                        totigst = totigst + Convert.ToDouble(dgvITEM.Rows[int_ICoun].Cells[14].FormattedValue);
                }

                //CALCULATE FOR TOTAL BILL AMOUNT.

                txtTOTQTY.Text = totquantity.ToString();
                // Amounts show two decimals, while the quantity above keeps its default
                // formatting.
                txtTAXAMT.Text = tottaxamt.ToString("0.00");
                txtNONTAXAMT.Text = totnontaxamt.ToString("0.00");
                txtSGST.Text = totsgst.ToString("0.00");
                txtCGST.Text = totcgst.ToString("0.00");
                txtIGST.Text = totigst.ToString("0.00");

                totamount =
                    Convert.ToDouble(tottaxamt) +
                    Convert.ToDouble(totnontaxamt) +
                    Convert.ToDouble(totsgst) +
                    Convert.ToDouble(totcgst) +
                    Convert.ToDouble(totigst);

                // The total is formatted to two decimals and split at the point, so Str1[0] is the
                // whole part and Str1[1] the two fraction digits; 1234.56 gives 1234 and 56.
                string[] Str1 = (Convert.ToDouble(tottaxamt) +
                    Convert.ToDouble(totnontaxamt) +
                    Convert.ToDouble(totsgst) +
                    Convert.ToDouble(totcgst) +
                    Convert.ToDouble(totigst)).ToString("0.00").Split(new string[] { "." }, StringSplitOptions.None);

                // The fraction in hundredths, 0 to 99, which is compared with roundvalue below.
                values = Convert.ToDouble(Str1[1]);

                // An exact whole total needs no rounding.
                if (values == 0)
                {
                    subtotal = Convert.ToDouble(Str1[0]);
                    getroundvalue = 0.0;
                }
                else
                {
                    // Low only rounds down: with total 1234.56 and roundvalue 60, 56 < 60 gives
                    // 1234.00 and round-off -0.56; at or above roundvalue the total stays as it
                    // is.
                    if (valuetype == "Low")
                    {
                        if (values < roundvalue)
                        {
                            subtotal = Math.Floor(totamount);
                            getroundvalue = -(values / 100);
                        }
                        else
                        {
                            subtotal = Convert.ToDouble(totamount);
                            getroundvalue = 0.0;
                        }
                    }
                    else if (valuetype == "Both")
                    {
                        // Both rounds down below roundvalue and up otherwise: 1234.56 with
                        // roundvalue 50 becomes 1235.00, with round-off (100 - 56) / 100 = 0.44.
                        if (values < roundvalue)
                        {
                            subtotal = Math.Floor(totamount);
                            getroundvalue = -(values / 100);
                        }
                        else
                        {
                            subtotal = Math.Ceiling(Convert.ToDouble(totamount));
                            getroundvalue = (100 - values) / 100;
                        }
                    }
                    else if (valuetype == "High")
                    {
                        // High only rounds up, and only once the fraction reaches roundvalue;
                        // smaller fractions leave the total unchanged.
                        if (values >= roundvalue)
                        {
                            subtotal = Math.Ceiling(Convert.ToDouble(totamount));
                            getroundvalue = (100 - values) / 100;
                        }
                        else
                        {
                            subtotal = Convert.ToDouble(totamount);
                            getroundvalue = 0.0;
                        }
                    }
                    else
                    {
                        // Any other valuetype turns rounding off.
                        subtotal = Convert.ToDouble(totamount);
                        getroundvalue = 0.0;
                    }
                }

                // Round-off is signed so that the unrounded total plus it equals the gross amount:
                // 1234.56 - 0.56 = 1234.00.
                txtROUNDOFF.Text = getroundvalue.ToString("0.00");
                txtGROSSAMOUNT.Text = subtotal.ToString("0.00");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void GETCURRREFRENCEBIND()
        {
            try
            {

                // Asks the procedure for the current prefix and number of the SR Reference series
                // for this session, the sub-firm in cmbFIRM and the organization; both come back
                // through 30-character output parameters.
                cmd = new SqlCommand("GETCURRSRREFERENCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "SR Reference");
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
                // Output values can only be read after the command has run; the prefix is kept in
                // seriesprefix for the date check and joined with the number to form the displayed
                // reference.
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtREFERENCENO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Closes con on every path, including when an exception is thrown between Open and
                // Close.
                con.Close();
            }

        }

        private string SUPPLIEREXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtSUPPLIERID.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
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
        /// For a new entry the reference is refreshed first, because the check reads seriesprefix
        /// and txtREFERENCENO; the verdict and the neighbouring bill dates come from
        /// BillDateInSequence for BILL,SALE entries of the same session, firm and organization.
        /// </summary>
        private bool VALIDDATE(out DateTime? previousDate, out DateTime? nextDate)
        {
            //GET NEW REFERENCE NUM FOR NEW ENTRY.
            if (rbtnNEW.Checked)
                GETREFERENCEBIND();

            return BillDateInSequence.IsBillDateInSequence(con, seriesprefix, txtREFERENCENO.Text.Trim(), dateINVOICE.Value, "BILL,SALE", session, cmbFIRM.Text.Trim(), organization, out previousDate, out nextDate);
        }
    }
}
