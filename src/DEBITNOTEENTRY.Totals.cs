/*
 * Works out the debit note totals from the item grid and applies a round-off rule, with two stored
 * procedure helpers beside it. RECALCULATE sums fixed grid columns into the form's total fields
 * and shows them in the text boxes. It then splits the grand total at its decimal point and uses
 * valuetype and roundvalue to choose the gross amount and round-off. GETCURRREFRENCEBIND and
 * SUPPLIEREXIST each build a command in the shared cmd field and open and close the shared con
 * connection around a single call.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class DEBITNOTEENTRY : Form
    {
        //User-defined functions
        private void RECALCULATE()
        {
            try
            {
                // Resets every accumulator first, so repeated calls rebuild the totals instead of
                // adding to earlier ones.
                totquantity = 0;tottaxamt = 0;totnontaxamt = 0;totsgst = 0;totcgst = 0;totigst=0;totamount = 0;
                
                for (int columnvariable = 0; columnvariable < dgvITEM.Rows.Count; columnvariable++)
                {
                    totquantity += Convert.ToDouble(dgvITEM.Rows[columnvariable].Cells[6].FormattedValue);
                    tottaxamt += Convert.ToDouble(dgvITEM.Rows[columnvariable].Cells[12].FormattedValue);
                    totnontaxamt += Convert.ToDouble(dgvITEM.Rows[columnvariable].Cells[13].FormattedValue);
                    totsgst += Convert.ToDouble(dgvITEM.Rows[columnvariable].Cells[16].FormattedValue);
                    totcgst += Convert.ToDouble(dgvITEM.Rows[columnvariable].Cells[18].FormattedValue);
                    
                    // Cell 14 is added to the IGST total only when cell 10 holds one of these four
                    // codes, so any other row adds nothing to IGST.
                    if (dgvITEM.Rows[columnvariable].Cells[10].FormattedValue.ToString().Equals("IGST5") || dgvITEM.Rows[columnvariable].Cells[10].FormattedValue.ToString().Equals("IGST12") || dgvITEM.Rows[columnvariable].Cells[10].FormattedValue.ToString().Equals("IGST18") || dgvITEM.Rows[columnvariable].Cells[10].FormattedValue.ToString().Equals("IGST28"))
                    {
                        totigst += Convert.ToDouble(dgvITEM.Rows[columnvariable].Cells[14].FormattedValue);
                    }
                }
                txtTOTQTY.Text = totquantity.ToString();
                txtTAXAMT.Text = tottaxamt.ToString("0.00");
                txtNONTAXAMT.Text = totnontaxamt.ToString("0.00");
                txtSGST.Text = totsgst.ToString("0.00");
                txtCGST.Text = totcgst.ToString("0.00");
                txtIGST.Text = totigst.ToString("0.00");
                totamount = tottaxamt + totnontaxamt + totsgst + totcgst+totigst;
                
                // Splitting the two-decimal text gives whole and hundredths parts, so 1234.56
                // yields "1234" and "56", and values becomes 56.
                string[] s = (tottaxamt + totnontaxamt + totsgst + totcgst + totigst).ToString("0.00").Split('.');
                values = Convert.ToDouble(s[1]);
                // With no fraction the whole part is the gross amount and the round-off is zero
                // under every valuetype.
                if (values == 0)
                {
                    subtotal = Convert.ToDouble(s[0]); getroundvalue = 0;
                }
                else if (valuetype == "Low")
                {
                    // Low rounds down only below the threshold: with roundvalue 50, 1234.30 gives
                    // 1234 and a round-off of -0.30, while 1234.70 stays unrounded.
                    if (values < roundvalue) { subtotal = Math.Floor(totamount); getroundvalue = (-(values / 100)); }
                    else
                    { subtotal = totamount; getroundvalue = 0; }
                }
                else if (valuetype == "Both")
                {
                    // Both rounds in either direction: with roundvalue 50, 1234.56 rounds up to
                    // 1235 with a round-off of 0.44.
                    if (values < roundvalue) 
                    { subtotal = Math.Floor(totamount); getroundvalue = (-(values / 100)); }
                    else 
                    { subtotal = Math.Ceiling(totamount); getroundvalue = ((100 - values) / 100); }
                }
                else if (valuetype == "High")
                {
                    // High rounds up only at or above the threshold and otherwise leaves the total
                    // unrounded.
                    if (values >= roundvalue) 
                    { subtotal = Math.Ceiling(totamount); getroundvalue = ((100-values)/100); }
                    else 
                    { subtotal = totamount; getroundvalue = 0; }
                }
                else
                { subtotal = totamount; getroundvalue = 0; }

                // A negative round-off means the total was rounded down.
                txtROUNDOFF.Text = getroundvalue.ToString("0.00");
                txtGROSSAMOUNT.Text = subtotal.ToString("0.00");
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void GETCURRREFRENCEBIND()
        {
            try
            {
                // The procedure returns the current prefix and number through the two VarChar(30)
                // output parameters added below.
                cmd = new SqlCommand("GETCURRDNREFERENCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "DN Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                // The connection is open only for this call, and the finally block closes it again
                // if the call throws.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // The prefix is also kept on its own in seriesprefix, apart from the full
                // reference text.
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtREFERENCENO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException er)
            { MessageBox.Show(er.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception er)
            { MessageBox.Show(er.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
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
                // The output parameter is read after ExecuteNonQuery, which has already filled it,
                // so closing the connection first does not affect it.
                return cmd.Parameters["@result"].Value.ToString();
            }

            catch
            { return "Does Not Exist"; }
            finally { con.Close(); }
        }
    }
}
