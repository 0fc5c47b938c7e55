/*
 * Totals the credit note's item grid, applies a configurable round-off to the grand total, and
 * uses stored procedures on the shared connection to fetch the next reference number and check a
 * supplier ledger. RECALCULATE reads grid cells by fixed column position and writes the results
 * into the total text boxes and the form-level total fields. Both database methods reuse the
 * form's shared connection and command fields, opening the connection just before execution and
 * closing it again in finally even when a call fails.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class CREDITNOTEENTRY : Form
    {
        private void RECALCULATE()
        {
            try
            {
                // Totals are reset first because they are fields; without this each call would add
                // onto the previous run's sums.
                totquantity = 0; tottaxamt = 0; totnontaxamt = 0; totsgst = 0; totcgst = 0; totigst = 0; totamount = 0;
                for (int i = 0; i < dgvITEM.Rows.Count; ++i)
                {
                    totquantity += Convert.ToDouble(dgvITEM.Rows[i].Cells[6].FormattedValue);
                    tottaxamt += Convert.ToDouble(dgvITEM.Rows[i].Cells[12].FormattedValue);
                    totnontaxamt += Convert.ToDouble(dgvITEM.Rows[i].Cells[13].FormattedValue);
                    totsgst += Convert.ToDouble(dgvITEM.Rows[i].Cells[16].FormattedValue);
                    totcgst += Convert.ToDouble(dgvITEM.Rows[i].Cells[18].FormattedValue);
                    // SGST and CGST are summed for every row, but column 14 counts toward IGST
                    // only when column 10 holds one of these four tax codes.
                    if (dgvITEM.Rows[i].Cells[10].FormattedValue.ToString().Equals("IGST5") || dgvITEM.Rows[i].Cells[10].FormattedValue.ToString().Equals("IGST12") || dgvITEM.Rows[i].Cells[10].FormattedValue.ToString().Equals("IGST18") || dgvITEM.Rows[i].Cells[10].FormattedValue.ToString().Equals("IGST28"))
                    {
                        totigst += Convert.ToDouble(dgvITEM.Rows[i].Cells[14].FormattedValue);
                    }
                }
                txtTOTQTY.Text = totquantity.ToString();
                txtTAXAMT.Text = tottaxamt.ToString("0.00");
                txtNONTAXAMT.Text = totnontaxamt.ToString("0.00");
                txtSGST.Text = totsgst.ToString("0.00");
                txtCGST.Text = totcgst.ToString("0.00");
                txtIGST.Text = totigst.ToString("0.00");
                totamount = tottaxamt + totnontaxamt + totsgst + totcgst + totigst;

                //ROUNDOFF CALCULATION
                string[] readValue = (tottaxamt + totnontaxamt + totsgst + totcgst + totigst).ToString("0.00").Split('.');
                // readValue[1] is the two-digit fractional part, so a total of 1234.56 gives
                // values 56.
                values = Convert.ToDouble(readValue[1]);
                // A whole-number total needs no rounding, so the integer part is used and the
                // round-off is zero.
                if (values == 0)
                {
                    subtotal = Convert.ToDouble(readValue[0]);
                    getroundvalue = 0;
                }
                else
                {
                    // valuetype picks the rule against the threshold roundvalue: Low only rounds
                    // down below it, Both rounds down below and up at or above it, High only
                    // rounds up at or above it, and any other value leaves the total unrounded.
                    // With roundvalue 50 and Both, 1234.56 becomes 1235 with round-off 0.44, and
                    // 1234.30 becomes 1234 with round-off -0.30.
                    if (valuetype == "Low")
                    {
                        if (values < roundvalue)
                        {
                            subtotal = Math.Floor(totamount);
                            // The round-off is negative because the fractional amount is taken off
                            // the total.
                            getroundvalue = -(values / 100);
                        }
                        else
                        {
                            subtotal = totamount;
                            getroundvalue = 0;
                        }
                    }
                    else if (valuetype == "Both")
                    {
                        if (values < roundvalue)
                        {
                            subtotal = Math.Floor(totamount);
                            getroundvalue = -(values / 100);
                        }
                        else
                        {
                            subtotal = Math.Ceiling(totamount);
                            getroundvalue = (100 - values) / 100;
                        }
                    }
                    else if (valuetype == "High")
                    {
                        if (values >= roundvalue)
                        {
                            subtotal = Math.Ceiling(totamount);
                            getroundvalue = (100 - values) / 100;
                        }
                        else
                        {
                            subtotal = totamount;
                            getroundvalue = 0;
                        }
                    }
                    else
                    {
                        subtotal = totamount;
                        getroundvalue = 0;
                    }
                }
                txtROUNDOFF.Text = getroundvalue.ToString("0.00");
                txtGROSSAMOUNT.Text = subtotal.ToString("0.00");
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void GETCURRREFRENCEBIND()
        {
            try
            {
                // The procedure returns its results through the two output parameters below rather
                // than a result set.
                cmd = new SqlCommand("GETCURRCNREFERENCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "CN Reference");
                cmd.Parameters.AddWithValue("@Session", session); cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // The prefix is also kept on its own in seriesprefix, separate from the combined
                // reference text.
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                // The displayed reference is the prefix followed directly by the current number,
                // with no separator.
                txtREFERENCENO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException EX)
            {
                MessageBox.Show(EX.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { con.Close(); }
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
                // Output parameter values are still readable after the connection is closed, and
                // finally still runs after this return.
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
    }
}
