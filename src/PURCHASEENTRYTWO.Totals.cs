/*
 * Totals a purchase entry from its item grid, applies a configurable round-off, and fetches a
 * reference number and a supplier check from stored procedures. RECALCULATE zeroes the shared
 * total fields, sums the grid columns into them, and writes formatted totals to the text boxes. It
 * then derives TCS and the round-off, and calls FINALNETAMOUNT last. The two database methods
 * reuse the form's shared con and cmd fields, opening the connection around one call and closing
 * it again in finally.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class PURCHASEENTRYTWO : Form
    {
        /// <summary>
        /// Totals are reset first so repeated calls rebuild from the grid instead of accumulating
        /// onto earlier sums.
        /// </summary>
        private void RECALCULATE()
        {
            try
            {
                totquantity = 0; tottaxamt = 0; totnontaxamt = 0; totsgst = 0; totcgst = 0; totigst = 0; totamount = 0;
                for (int i = 0; i < dgvITEM.Rows.Count; i++)
                {
                    totquantity += Convert.ToDouble(dgvITEM.Rows[i].Cells[6].FormattedValue);
                    tottaxamt += Convert.ToDouble(dgvITEM.Rows[i].Cells[12].FormattedValue);
                    totnontaxamt += Convert.ToDouble(dgvITEM.Rows[i].Cells[13].FormattedValue);
                    totsgst += Convert.ToDouble(dgvITEM.Rows[i].Cells[16].FormattedValue);
                    totcgst += Convert.ToDouble(dgvITEM.Rows[i].Cells[18].FormattedValue);
                    // SGST and CGST are summed for every row, but IGST only for rows whose tax
                    // code is one of these four IGST codes.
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
                // TCS is a percentage of the already-formatted taxable total, e.g. 1000.00 at 1
                // gives 10.00; a blank percentage gives 0.00.
                txtTCSAMT.Text = string.IsNullOrEmpty(txtTCSPER.Text.Trim()) ? "0.00" : ((Convert.ToDecimal(txtTAXAMT.Text.Trim()) * Convert.ToDecimal(txtTCSPER.Text.Trim())) / 100).ToString("0.00");
                totamount = tottaxamt + totnontaxamt + totsgst + totcgst + totigst + Convert.ToDouble(txtTCSAMT.Text.Trim());
                // Splits the two-decimal total into whole and fractional parts, so 1234.56 gives
                // values = 56.
                string[] x = totamount.ToString("0.00").Split('.');
                values = Convert.ToDouble(x[1]);
                // A zero fraction needs no rounding whatever the rule.
                if (values == 0)
                {
                    subtotal = Convert.ToDouble(x[0]);
                    getroundvalue = 0;
                }
                else if (valuetype == "Low")
                {
                    // Low rounds down only below the threshold: with roundvalue 50, 1234.30
                    // becomes 1234 with round-off -0.30, while 1234.70 stays as is.
                    if (values < roundvalue)
                    {
                        subtotal = Math.Floor(totamount);
                        getroundvalue = -1 * (values / 100);
                    }
                    else
                    {
                        subtotal = totamount;
                        getroundvalue = 0;
                    }
                }
                else if (valuetype == "Both")
                {
                    // Both rounds down below the threshold and up otherwise: 1234.70 becomes 1235
                    // with round-off (100 - 70) / 100 = 0.30.
                    if (values < roundvalue)
                    {
                        subtotal = Math.Floor(totamount);
                        getroundvalue = -1 * (values / 100);
                    }
                    else
                    {
                        subtotal = Math.Ceiling(totamount);
                        getroundvalue = (100 - values) / 100;
                    }
                }
                else if (valuetype == "High")
                {
                    // High rounds up only at or above the threshold and leaves smaller fractions
                    // unchanged.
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
                    // Any other rule value leaves the total unrounded.
                    subtotal = totamount;
                    getroundvalue = 0;
                }

                txtROUNDOFF.Text = getroundvalue.ToString("0.00");
                // Gross excludes both TCS and the round-off; FINALNETAMOUNT runs after every box
                // is updated so it reads the new values.
                txtGROSSAMOUNT.Text = (tottaxamt + totnontaxamt + totsgst + totcgst + totigst).ToString("0.00");
                FINALNETAMOUNT();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Gets the next reference number for this session, sub-firm and organization through two
        /// output parameters.
        /// </summary>
        private void GETCURRREFRENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRPRREFERENCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "PR Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                // The connection stays open only for the call; finally closes it again when an
                // exception skips the earlier Close.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // The prefix is kept separately in seriesprefix, while the text box shows prefix
                // and number joined.
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtREFERENCENO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException error)
            {
                MessageBox.Show(error.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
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
                // The output value is read after ExecuteNonQuery, and finally still runs before
                // the method returns it.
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
