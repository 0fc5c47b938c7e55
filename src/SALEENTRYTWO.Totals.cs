/*
 * Sums the sale item grid into totals text boxes and applies a configurable round-off, reads the
 * current bill series prefix and number from a stored procedure, looks up whether a supplier
 * ledger id exists, and checks the invoice date against bill sequence order. The methods share
 * form-level fields: con and cmd for database calls, the running total fields, and seriesprefix,
 * which GETCURRREFRENCEBIND writes and VALIDDATE passes on. Each database method opens con, runs
 * one procedure, closes it, and closes it again in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class SALEENTRYTWO : Form
    {
        #region RECALCULATE
        private void RECALCULATE()
        {
            try
            {
                // The totals are form fields that persist between calls, so without this reset
                // each recalculation would add onto the previous sums.
                totquantity = 0;
                tottaxamt = 0;
                totnontaxamt = 0;
                totsgst = 0;
                totcgst = 0;
                totigst = 0;
                totamount = 0;

                //CALCULATION
                for (int i = 0; i < dgvITEM.Rows.Count; i++)
                {
                    // Column indices used: 4 quantity, 12 taxable amount, 13 non-taxable amount,
                    // 16 SGST, 18 CGST, and 14 IGST.
                    totquantity = totquantity + Convert.ToDouble(dgvITEM.Rows[i].Cells[04].FormattedValue);
                    tottaxamt = tottaxamt + Convert.ToDouble(dgvITEM.Rows[i].Cells[12].FormattedValue);
                    totnontaxamt = totnontaxamt + Convert.ToDouble(dgvITEM.Rows[i].Cells[13].FormattedValue);
                    totsgst = totsgst + Convert.ToDouble(dgvITEM.Rows[i].Cells[16].FormattedValue);
                    totcgst = totcgst + Convert.ToDouble(dgvITEM.Rows[i].Cells[18].FormattedValue);
                    // IGST is added only for rows whose column 10 code is one of these five exact
                    // strings; other rows contribute nothing to totigst.
                    if (dgvITEM.Rows[i].Cells[10].FormattedValue.ToString().Equals("IGST5") || dgvITEM.Rows[i].Cells[10].FormattedValue.ToString().Equals("IGST12") || dgvITEM.Rows[i].Cells[10].FormattedValue.ToString().Equals("IGST18")
                        || dgvITEM.Rows[i].Cells[10].FormattedValue.ToString().Equals("IGST28") || dgvITEM.Rows[i].Cells[10].FormattedValue.ToString().Equals("IGST40"))
                    {
                        totigst = totigst + Convert.ToDouble(dgvITEM.Rows[i].Cells[14].FormattedValue);

                    }
                }
                txtTOTQTY.Text = totquantity.ToString();
                txtTAXAMT.Text = tottaxamt.ToString("0.00");
                txtNONTAXAMT.Text = totnontaxamt.ToString("0.00");
                txtSGST.Text = totsgst.ToString("0.00");
                txtCGST.Text = totcgst.ToString("0.00");
                txtIGST.Text = totigst.ToString("0.00");
                totamount = tottaxamt + totnontaxamt + totsgst + totcgst + totigst;
                //ROUND OFF    
                String[] splitval = (tottaxamt + totnontaxamt + totsgst + totcgst + totigst).ToString("0.00").Split('.');
                values = Convert.ToDouble(splitval[1]);
                // A total with no paise needs no rounding, so the whole part is used directly.
                if (values == 0)
                {
                    subtotal = Convert.ToDouble(splitval[0]);
                    getroundvalue = 0;
                }
                else
                {
                    // "Low" only rounds down: with roundvalue 50, 1234.30 gives values 30, below
                    // 50, so subtotal 1234 and round-off -0.30; 1234.70 stays unrounded.
                    if (valuetype == "Low")
                    {
                        if (values < roundvalue)
                        {
                            subtotal = Math.Floor(totamount);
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
                        // "Both" rounds to the nearest rupee around roundvalue: with roundvalue
                        // 50, 1234.56 becomes 1235 with round-off +0.44, and 1234.30 becomes 1234
                        // with -0.30.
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
                        // "High" only rounds up, at or above roundvalue, and otherwise keeps the
                        // exact amount.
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
                        // Any other valuetype leaves the total unrounded.
                        subtotal = totamount;
                        getroundvalue = 0;
                    }
                }
                txtROUNDOFF.Text = getroundvalue.ToString("0.00");
                txtGROSSAMOUNT.Text = subtotal.ToString("0.00");

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        
        }
        #endregion

        #region GETREFERENCENO
        /// <summary>
        /// Calls GETCURRBILLSERIES for "Bill" in the current session, sub-firm and firm, and shows
        /// prefix plus number as the reference number.
        /// </summary>
        private void GETCURRREFRENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRBILLSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Bill");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // Varchar output parameters need an explicit size, here 30, to receive their
                // values.
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // Output values are read only after ExecuteNonQuery; the prefix is kept separately
                // in seriesprefix because VALIDDATE passes it on.
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtREFERENCENO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString()+cmd.Parameters["@CurrNo"].Value.ToString();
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
                // Runs on success and failure, so the connection is released even when Open or
                // ExecuteNonQuery throws; closing an already closed SqlConnection is allowed.
                con.Close();
            }
        }


        #endregion

        #region SUPPLIEREXIST
        private String SUPPLIEREXIST()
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


        #endregion


        #region VALIDDATE
        /// <summary>
        /// For a new entry the reference number is refreshed first, then the check is delegated to
        /// BillDateInSequence with the series prefix, trimmed reference number, invoice date,
        /// "BILL,SALE", session, sub-firm and firm; its result and both out dates are passed
        /// straight back.
        /// </summary>
        bool VALIDDATE(out DateTime? previousDate, out DateTime? nextDate)
        {
            if(rbtnNEW.Checked == true)
            {
                GETREFERENCEBIND();
            }
           
            return TRANSPORTMANAGEMENTSOFTWARE.CLASS.BillDateInSequence.IsBillDateInSequence(
                 con,
                 seriesprefix,
                 txtREFERENCENO.Text.Trim(),
                 dateINVOICE.Value,
                 "BILL,SALE",
                 session,
                 cmbFIRM.Text.Trim(),
                 organization,
                 out previousDate,
                 out nextDate
             );
        }
        #endregion

    }
}
