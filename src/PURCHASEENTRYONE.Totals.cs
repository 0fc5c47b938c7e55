/*
 * Totals the purchase items in the grid, rounds the grand amount, and uses the shared con and cmd
 * fields to fetch the next reference number and to look up a supplier ID. RECALCULATE sums fixed
 * grid columns into the total fields, shows them in the text boxes, then chooses a round-off from
 * valuetype and roundvalue. The two database methods each call a stored procedure, read its output
 * parameters and close con in finally. Because they reuse cmd and con, their calls must not
 * overlap.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class PURCHASEENTRYONE : Form
    {
        private void RECALCULATE()
        {
            try
            {
                // The totals are reset so that each call sums the whole grid again instead of
                // adding to the previous sums.
                totquantity = 0;
                tottaxamt = 0;
                totnontaxamt = 0;
                totsgst = 0;
                totcgst = 0;
                totigst = 0;
                totamount = 0;
                for (int k = 0; k < dgvITEM.Rows.Count; k++)
                {
                    totquantity = totquantity + Convert.ToDouble(dgvITEM.Rows[k].Cells[6].FormattedValue);
                    tottaxamt = tottaxamt + Convert.ToDouble(dgvITEM.Rows[k].Cells[12].FormattedValue);
                    totnontaxamt = totnontaxamt + Convert.ToDouble(dgvITEM.Rows[k].Cells[13].FormattedValue);
                    totsgst = totsgst + Convert.ToDouble(dgvITEM.Rows[k].Cells[16].FormattedValue);
                    totcgst = totcgst + Convert.ToDouble(dgvITEM.Rows[k].Cells[18].FormattedValue);
                    // Column 14 goes into the IGST total only when column 10 holds exactly one of
                    // these four codes. Columns 16 and 18 are added for every row.
                    if (dgvITEM.Rows[k].Cells[10].FormattedValue.ToString().Equals("IGST5") || dgvITEM.Rows[k].Cells[10].FormattedValue.ToString().Equals("IGST12") || dgvITEM.Rows[k].Cells[10].FormattedValue.ToString().Equals("IGST18") || dgvITEM.Rows[k].Cells[10].FormattedValue.ToString().Equals("IGST28") )
                    {
                        totigst = totigst + Convert.ToDouble(dgvITEM.Rows[k].Cells[14].FormattedValue);
                    }
                }
                txtTOTQTY.Text = Convert.ToString(totquantity);
                txtTAXAMT.Text = tottaxamt.ToString("0.00");
                txtNONTAXAMT.Text = totnontaxamt.ToString("0.00");
                txtSGST.Text = totsgst.ToString("0.00");
                txtCGST.Text = totcgst.ToString("0.00");
                txtIGST.Text = totigst.ToString("0.00");
                totamount = (tottaxamt + totnontaxamt + totsgst + totcgst + totigst);
                // The total is formatted to two decimals and split at the point, so x[1] holds the
                // two paise digits. For example, 1234.56 gives x = {"1234", "56"} and values = 56.
                string[] x = ((tottaxamt + totnontaxamt + totsgst + totcgst + totigst).ToString("0.00")).Split('.');
                values = Convert.ToDouble(x[1]);
                if (values == 0)
                {
                    // With no paise the amount is already whole, so the integer part is used and
                    // the round-off is zero.
                    subtotal = Convert.ToDouble(x[0]);
                    getroundvalue = 0;
                }
                else if (valuetype == "Low")
                {
                    // Low only rounds down, and only when the paise are under roundvalue. With
                    // roundvalue 50, 1234.30 becomes 1234 with a round-off of -0.30, while 1234.56
                    // stays as it is.
                    if (values < roundvalue)
                    {
                        subtotal = Math.Floor(totamount);
                        getroundvalue = -values / 100;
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
                        getroundvalue = -values / 100;
                    }
                    else
                    {
                        // Both rounds up at or above roundvalue. With roundvalue 50, 1234.56
                        // becomes 1235 with a round-off of (100 - 56) / 100 = 0.44.
                        subtotal = Math.Ceiling(totamount);
                        getroundvalue = (100 - values) / 100;
                    }
                }
                else if (valuetype == "High")
                {
                    // High uses >=, so paise equal to roundvalue round up, and paise below it
                    // leave the amount unchanged.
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
                    // Any other valuetype leaves the amount unrounded.
                    subtotal = totamount;
                    getroundvalue = 0;
                }
                txtROUNDOFF.Text = getroundvalue.ToString("0.00");
                txtGROSSAMOUNT.Text = subtotal.ToString("0.00");

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void GETCURRREFRENCEBIND()
        {
            try
            {
                // The procedure returns the series prefix and the current number through output
                // parameters for this session, sub-firm and firm.
                cmd = new SqlCommand("GETCURRPRREFERENCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "PR Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim().ToString());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrPrefix", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // seriesprefix keeps the prefix on its own, and the reference box shows the prefix
                // followed by the number.
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtREFERENCENO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();

            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The connection is closed here even when ExecuteNonQuery throws. Closing an
                // already closed SqlConnection raises no error.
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
                cmd.Parameters.Add("@result", System.Data.SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return cmd.Parameters["@result"].Value.ToString();

            }
            catch (SqlException)
            {
                // Any failure, from the database or otherwise, is reported as "Does Not Exist"
                // without showing a message.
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
