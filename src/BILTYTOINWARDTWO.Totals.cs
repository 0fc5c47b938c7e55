/*
 * Sums the bill grid into tax, quantity and expense totals and rounds the gross amount by a
 * configured mode and threshold. It also resets the form when the user switches between new and
 * modify modes, and opens a search window for picking an existing trip. Stored procedures supply
 * the next reference number and check whether a ledger or reference number exists. Every database
 * helper reuses the shared `cmd` and `con` fields, opening the connection just before executing
 * and closing it both in the try and in `finally`. Both mode handlers clear the bill grid before
 * calling RECALCULATE, so the totals drop to zero.
 */
using Microsoft.SqlServer.Server;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using System.Data;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOINWARDTWO : Form
    {
        /// <summary>
        /// Sums every bill row into the total boxes, applies the configured round-off and then
        /// refreshes the net amount. A cell that is empty or cannot convert to a number counts
        /// as zero.
        /// </summary>
        private void RECALCULATE()
        {
            // Any exception in the body is swallowed. Boxes written before the failure keep their
            // new values, and FINALNETAMOUNT is not reached.
            try
            {
                // The running totals are fields, so they are zeroed here; otherwise each call
                // would add onto the previous sums.
                totquantity = 0.00;
                tottaxamt = 0.00;
                totnontaxamt = 0.00;
                totsgst = 0.00;
                totcgst = 0.00;
                totigst = 0.00;
                gettotloading = 0.00;
                gettotunloading = 0.00;
                gettotdiesel = 0.00;
                gettotcash = 0.00;
                gettotadblue = 0.00;
                totamount = 0.00;
                calnetamount = 0.00;
                string[] kl1amount;
                // A row with blank cells adds nothing, because CELLVALUE turns unparsable text
                // into zero.
                for (int i = 0; i < dgvBILL.Rows.Count; ++i)
                {
                    totquantity += CELLVALUE(dgvBILL.Rows[i].Cells[14].FormattedValue);
                    // The IGST amount in column 20 is counted only when the tax code in column 16
                    // is one of these four IGST codes. The SGST and CGST columns are summed for
                    // every row.
                    if (dgvBILL.Rows[i].Cells[16].FormattedValue.ToString().Equals("IGST5") || dgvBILL.Rows[i].Cells[16].FormattedValue.ToString().Equals("IGST12") || dgvBILL.Rows[i].Cells[16].FormattedValue.ToString().Equals("IGST18") || dgvBILL.Rows[i].Cells[16].FormattedValue.ToString().Equals("IGST28"))
                    {
                        totigst += CELLVALUE(dgvBILL.Rows[i].Cells[20].FormattedValue);
                    }
                    tottaxamt += CELLVALUE(dgvBILL.Rows[i].Cells[21].FormattedValue);
                    totnontaxamt += CELLVALUE(dgvBILL.Rows[i].Cells[22].FormattedValue);
                    totsgst += CELLVALUE(dgvBILL.Rows[i].Cells[25].FormattedValue);
                    totcgst += CELLVALUE(dgvBILL.Rows[i].Cells[27].FormattedValue);
                    // The diesel amount in column 32 counts only when column 33 formats as the
                    // text "True". Cash uses the same rule with columns 34 and 35.
                    gettotdiesel += dgvBILL.Rows[i].Cells[33].FormattedValue.ToString().Equals("True") ? CELLVALUE(dgvBILL.Rows[i].Cells[32].FormattedValue) : 0.00;
                    gettotcash += dgvBILL.Rows[i].Cells[35].FormattedValue.ToString().Equals("True") ? CELLVALUE(dgvBILL.Rows[i].Cells[34].FormattedValue) : 0.00;
                    gettotloading += CELLVALUE(dgvBILL.Rows[i].Cells[37].FormattedValue);
                    gettotunloading += CELLVALUE(dgvBILL.Rows[i].Cells[39].FormattedValue);
                    gettotadblue += CELLVALUE(dgvBILL.Rows[i].Cells[41].FormattedValue);
                }
                // Quantity is shown without forcing two decimals, unlike the money boxes below.
                txtTOTQTY.Text = totquantity.ToString();
                txtTAXAMT.Text = tottaxamt.ToString("0.00");
                txtNONTAXAMT.Text = totnontaxamt.ToString("0.00");
                txtSGST.Text = totsgst.ToString("0.00");
                txtCGST.Text = totcgst.ToString("0.00");
                txtIGST.Text = totigst.ToString("0.00");
                //  CALCULATING HERE :   
                totamount = ((((tottaxamt + totnontaxamt) + totsgst) + totcgst) + totigst);
                // Splitting the two-decimal text separates the paise: 1234.56 gives "1234" and
                // "56". `values` therefore becomes a whole number from 0 to 99, and it is compared
                // against `roundvalue` on the same scale.
                kl1amount = totamount.ToString("0.00").Split('.');
                values = Convert.ToDouble(kl1amount[1]);
                // An exact rupee amount needs no round-off in any mode.
                if (values == 0)
                {
                    subtotal = Convert.ToDouble(kl1amount[0]);
                    getroundvalue = 0.00;
                }
                else if (valuetype == "Low")
                {
                    // "Low" mode only rounds down. With roundvalue 50, 1234.30 becomes 1234 with
                    // round-off -0.30, while 1234.70 is left as is.
                    if (values < roundvalue)
                    {
                        subtotal = Math.Floor(totamount);
                        getroundvalue = (-(values / 100));
                    }
                    else 
                    {
                        subtotal = totamount;
                        getroundvalue = 0.00;
                    }
                }
                else if (valuetype == "Both")
                {
                    // "Both" mode rounds to the nearer side of the threshold. With roundvalue 50,
                    // 1234.30 goes down to 1234 (-0.30) and 1234.70 goes up to 1235, with
                    // round-off (100 - 70) / 100 = 0.30.
                    if (values < roundvalue)
                    {
                        subtotal = Math.Floor(totamount);
                        getroundvalue = (-(values / 100));
                    }
                    else
                    {
                        subtotal = Math.Ceiling(totamount);
                        getroundvalue = ((100 - values) / 100);
                    }
                }
                else if (valuetype == "High")
                {
                    // "High" mode only rounds up, and a fraction equal to the threshold also
                    // rounds up. With roundvalue 50, 1234.50 becomes 1235 (+0.50), while 1234.30
                    // is left unchanged.
                    if (values >=  roundvalue)
                    {
                        subtotal = Math.Ceiling(totamount);
                        getroundvalue = ((100 - values) / 100);
                    }
                    else
                    {
                        subtotal = totamount;
                        getroundvalue = 0.00;
                    }
                }
                else
                {
                    // Any other mode text, including an empty one, leaves the amount unrounded.
                    subtotal = totamount;
                    getroundvalue = 0.00;
                }

               // CALCULATING HERE ENDED.
                txtROUNDOFF.Text = getroundvalue.ToString("0.00");
                txtGROSSAMOUNT.Text = subtotal.ToString("0.00");
                // The round-off is copied into `rndoffatertds` before FINALNETAMOUNT runs to
                // refresh the net amount.
                rndoffatertds = getroundvalue;
                FINALNETAMOUNT();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Convert.ToString turns a null cell into an empty string, and TryParse then fails on it,
        /// so null, empty and non-numeric cells all yield 0. Parsing follows the current culture.
        /// </summary>
        private static double CELLVALUE(object value)
        {
            double result;
            return double.TryParse(Convert.ToString(value), out result) ? result : 0.00;
        }

        private void pbBILLHELP_Click(object sender, EventArgs e)
        {
            
            // The search window opens only in modify mode. In new mode the click does nothing.
            if (rbtnMODIFY.Checked == true)
            {

                helptext = "Inward Trip History Profile(Bilty Two)";
                //  GET TRIPDATE HERE AS CONDITION TO QUERY                
                tripdate = dateBill.Text;
                SEARCHFORM SF = new SEARCHFORM(this);
                // The delegate hands the help title, trip-date flag, bill date, session, firm
                // selection and organization to the search form before it is shown. The search
                // form is shown non-modally and owned by this form.
                delPassPGB _pass = new delPassPGB(SF.TXTPGBSUBFMDATA);
                _pass(helptext, tripdateenb, tripdate, session, cmbFIRM, organization);
                SF.Owner = this;
                SF.Show();
            }
        }

        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            // The handler also fires when the button is unchecked, so the check limits the reset
            // to the moment new mode is selected.
            if (rbtnNEW.Checked == true)
            {
                dgvBillToList.DataSource = null;
                dgvBillToList.Visible = false;
                dgvSourceList.DataSource = null;
                dgvSourceList.Visible = false;
                dgvDestinationList.DataSource = null;
                dgvDestinationList.Visible = false;
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;

                // The data source is detached first because a data-bound grid does not allow
                // Rows.Clear. RECALCULATE then runs on the empty grid and writes zero totals into
                // the boxes.
                dgvBILL.DataSource = null;
                dgvBILL.Rows.Clear();
                RECALCULATE();
                isFuelAct = false;
                isDiscAct = false;
                txtBILLTOID.Text = "";
                txtBILLTONAME.Text = "";
                txtSOURCEID.Text = "";
                txtSOURCENAME.Text = "";
                txtDESTINATIONID.Text = "";
                txtDESTINATIONNAME.Text = "";
                txtINVOICENO.Text = "";
                txtEXTRALABEL4.Text = "";
                txtSHORTAGE.Text = "";
                txtEXTRALABEL1.Text = "";
                txtISFUEL.Text = "";
                txtEXTRALABEL2.Text = "";
                txtOTHEXP.Text = "";
                txtEXTRALABEL3.Text = "";
                txtEXTRA.Text = "";
                txtREMARK.Text = "";
                // New mode asks for a fresh reference number after clearing the fields.
                GETINWAREDREFERENCESERIESBIND();
                cmbFIRM.Focus();
            }
        }

        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike new mode, this handler blanks the reference number instead of fetching one,
            // leaving the existing record to be chosen through the search window.
            if (rbtnMODIFY.Checked == true)
            {
                dgvBillToList.DataSource = null;
                dgvBillToList.Visible = false;
                dgvSourceList.DataSource = null;
                dgvSourceList.Visible = false;
                dgvDestinationList.DataSource = null;
                dgvDestinationList.Visible = false;
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;

                dgvBILL.DataSource = null;
                dgvBILL.Rows.Clear();
                RECALCULATE();
                isFuelAct = false;
                isDiscAct = false;
                txtREFERENCENO.Text = "";
                txtINVOICENO.Text = "";
                txtEXTRALABEL4.Text = "";
                txtSHORTAGE.Text = "";
                txtEXTRALABEL1.Text = "";
                txtISFUEL.Text = "";
                txtEXTRALABEL2.Text = "";
                txtOTHEXP.Text = "";
                txtEXTRALABEL3.Text = "";
                txtEXTRA.Text = "";
                txtREMARK.Text = "";
                txtBILLTOID.Text = "";
                txtBILLTONAME.Text = "";
                txtSOURCEID.Text = "";
                txtSOURCENAME.Text = "";
                txtDESTINATIONID.Text = "";
                txtDESTINATIONNAME.Text = "";                
                cmbFIRM.Focus();
            }
        }
        /// <summary>
        /// The stored procedure returns the current prefix and number through output parameters for
        /// this session, sub-firm and organization. The reference box shows them joined, for
        /// example prefix "INW/" and number "15" give "INW/15".
        /// </summary>
        private void GETCURRINWARDREFERENCESERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRINWARDREFERENCESERIES", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Inward Reference");
                cmd.Parameters.AddWithValue("@Session", session);                
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);                
                cmd.Parameters.Add("@CurrPrefix", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = System.Data.ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // Output parameter values are readable after ExecuteNonQuery even once the
                // connection is closed. The prefix is also kept on its own in `seriesprefix`.
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();                
                txtREFERENCENO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
                // When the `inwbauto` setting is "Y", the invoice number copies the reference
                // number.
                if(inwbauto == "Y")
                {
                    txtINVOICENO.Text = txtREFERENCENO.Text.Trim();
                }
                return;
            }
            catch (SqlException)
            {
                // On any error the reference and invoice boxes keep their previous text.
                return;
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                con.Close();
            }
        }

        private string BILLTOEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtBILLTOID.Text.Trim());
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
        /// Looks up the current reference number within the session, sub-firm and organization.
        /// Errors are reported as "Does Not Exist", just as in BILLTOEXIST.
        /// </summary>
        private string INVOICEEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_INVOICEEXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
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
    }
}
