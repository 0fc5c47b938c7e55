/*
 * Recomputes the bill's totals from the rows of dgvBILL, applies the configured rounding, and
 * refreshes the settlement total. It also manages the settlement grid, opens SEARCHFORM lookups,
 * resets the form when switching between new and modify modes, and runs stored-procedure checks
 * for the invoice series, ledger ids and invoice numbers. RECALCULATE writes the shared total
 * fields and then calls FINALNETAMOUNT and CALCULATESETTAMOUNT in that order. Every database
 * helper reuses the form's shared con and cmd fields, opens the connection only for its own call,
 * and closes it again in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOBILLTWO : Form
    {
        private void RECALCULATE()
        {
            try
            {
                // Every accumulator is reset first because these are form fields that keep their
                // values between calls. Without the reset, each recalculation would add on top of
                // the previous result.
                totquantity = 0;
                tottaxamt = 0;
                totnontaxamt = 0;
                totsgst = 0;
                totcgst = 0;
                totigst = 0;

                gettotloading = 0;
                gettotunloading = 0;
                gettotadblue = 0;
                gettotdiesel = 0;
                gettotcash = 0;

                totamount = 0;
                calnetamount = 0;

                for (int r = 0; r < dgvBILL.Rows.Count; r++)
                {
                    totquantity = totquantity + Convert.ToDouble(dgvBILL.Rows[r].Cells[14].FormattedValue);

                    // IGST is counted only when the row's tax type text is exactly one of these
                    // four codes. SGST and CGST columns are summed for every row without any such
                    // filter.
                    if ((dgvBILL.Rows[r].Cells[16].FormattedValue.ToString().Equals("IGST5")) || (dgvBILL.Rows[r].Cells[16].FormattedValue.ToString().Equals("IGST12")) || (dgvBILL.Rows[r].Cells[16].FormattedValue.ToString().Equals("IGST18")) || (dgvBILL.Rows[r].Cells[16].FormattedValue.ToString().Equals("IGST28")))
                    {
                        totigst = totigst + Convert.ToDouble(dgvBILL.Rows[r].Cells[20].FormattedValue);
                    }

                    tottaxamt = tottaxamt + Convert.ToDouble(dgvBILL.Rows[r].Cells[21].FormattedValue);
                    totnontaxamt = totnontaxamt + Convert.ToDouble(dgvBILL.Rows[r].Cells[22].FormattedValue);
                    totsgst = totsgst + Convert.ToDouble(dgvBILL.Rows[r].Cells[25].FormattedValue);
                    totcgst = totcgst + Convert.ToDouble(dgvBILL.Rows[r].Cells[27].FormattedValue);

                    // Diesel and cash amounts count only when their flag cell's formatted text is
                    // "True", as a checked checkbox cell shows. Any other text adds zero.
                    gettotdiesel = gettotdiesel + ((dgvBILL.Rows[r].Cells[33].FormattedValue.ToString().Equals("True")) ? Convert.ToDouble(dgvBILL.Rows[r].Cells[32].FormattedValue) : 0);
                    gettotcash = gettotcash + ((dgvBILL.Rows[r].Cells[35].FormattedValue.ToString().Equals("True")) ? Convert.ToDouble(dgvBILL.Rows[r].Cells[34].FormattedValue) : 0);
                    gettotloading = gettotloading + Convert.ToDouble(dgvBILL.Rows[r].Cells[37].FormattedValue);
                    gettotunloading = gettotunloading + Convert.ToDouble(dgvBILL.Rows[r].Cells[39].FormattedValue);
                    gettotadblue = gettotadblue + Convert.ToDouble(dgvBILL.Rows[r].Cells[41].FormattedValue);
         
                }

                txtTOTQTY.Text = totquantity.ToString();
                txtTAXAMT.Text = tottaxamt.ToString("0.00");
                txtNONTAXAMT.Text = totnontaxamt.ToString("0.00");
                txtSGST.Text = totsgst.ToString("0.00");
                txtCGST.Text = totcgst.ToString("0.00");
                txtIGST.Text = totigst.ToString("0.00");
                // The total amount is built from the raw double sums, not from the two-decimal
                // text just displayed.
                totamount = tottaxamt + totnontaxamt + totsgst + totcgst + totigst;

                string[] strArr = null;

                // The paise part comes from the two-decimal string, so values is a whole number
                // from 0 to 99. For example, 1234.37 gives "1234" and "37".
                strArr = totamount.ToString("0.00").Split('.');
                values = Convert.ToDouble(strArr[1]);

                // With zero paise the amount is already whole, so no rounding is needed and the
                // round-off is 0.
                if (values == 0)
                {
                    subtotal = Convert.ToDouble(strArr[0]);
                    getroundvalue = 0;
                }
                else
                {
                    // "Low" only rounds down. With roundvalue 50 and paise 37, 1234.37 becomes
                    // 1234 with a round-off of -0.37; with paise 62 the amount is left unchanged.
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
                        if (values < roundvalue)
                        {
                            subtotal = Math.Floor(totamount);
                            getroundvalue = -(values / 100);
                        }
                        else
                        {
                            subtotal = Math.Ceiling(totamount);
                            getroundvalue = ((100 - values) / 100);
                        }  
                    }
                    else if (valuetype == "High")
                    {
                        if (values >= roundvalue)
                        {
                            subtotal = Math.Ceiling(totamount);
                            getroundvalue = ((100 - values) / 100);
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

                // The round-off is copied before FINALNETAMOUNT runs, so the net-amount step sees
                // this pass's value.
                rndoffatertds = getroundvalue;

                // The net amount is computed before the settlement total refreshes; both follow
                // from the totals set above.
                FINALNETAMOUNT();
                CALCULATESETTAMOUNT();

            }
            catch (Exception CALC)
            {
            }
        }

        /// <summary>
        /// Adds a settlement line or overwrites a matching one, then clears only the mode and
        /// amount inputs. The cheque, bank and remark inputs are kept so the next line can reuse
        /// them. The amount text is stored without a numeric check; CALCULATESETTAMOUNT skips
        /// values that do not parse.
        /// </summary>
        private void btnSETTADD_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbSETTMODE.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("SETTLEMENT MODE SHOULDN'T EMPTY", this.cmbSETTMODE);
                cmbSETTMODE.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtSETTAMOUNT.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("SETT. AMOUNT SHOULDN'T EMPTY", this.txtSETTAMOUNT);
                txtSETTAMOUNT.Focus();
                return;
            }
            // A row matches when its mode, cheque and bank id all equal the inputs. If several
            // rows match, the last one found wins because the loop does not break.
            settrowindex = -1;

            foreach (DataGridViewRow Row in dgvSETTMODE.Rows)
            {
                if ((Row.Cells[1].FormattedValue.ToString().Equals(cmbSETTMODE.Text.Trim())) && (Row.Cells[3].FormattedValue.ToString().Equals(txtCHEQUE.Text.Trim())) && (Row.Cells[5].FormattedValue.ToString().Equals(lblBankId.Text.Trim())))
                {
                    settrowindex = Row.Index;
                }
            }

            if (rbtnNEW.Checked)
            {
                // In both modes an existing match is overwritten in place rather than duplicated.
                // Columns 1 to 7 are written and column 0 is left untouched.
                if (settrowindex != -1)
                {
                    dgvSETTMODE[1, settrowindex].Value = cmbSETTMODE.Text.Trim();
                    dgvSETTMODE[2, settrowindex].Value = txtSETTAMOUNT.Text.Trim();
                    dgvSETTMODE[3, settrowindex].Value = txtCHEQUE.Text.Trim();
                    dgvSETTMODE[4, settrowindex].Value = dateCHEQUE.Text;
                    dgvSETTMODE[5, settrowindex].Value = lblBankId.Text.Trim();
                    dgvSETTMODE[6, settrowindex].Value = txtBANKNAME.Text.Trim();
                    dgvSETTMODE[7, settrowindex].Value = txtSETTREMARK.Text.Trim();

                    CALCULATESETTAMOUNT();

                    cmbSETTMODE.Text = "";
                    txtSETTAMOUNT.Text = "";
                    cmbSETTMODE.Focus();
                    return;
                }
                else
                {
                    // A row is added directly to the grid. rbtnNEW_CheckedChanged unbinds this
                    // grid, and direct Rows.Add works only while no DataSource is set.
                    dgvSETTMODE.Rows.Add();
                    rowSETT = dgvSETTMODE.Rows.Count - 1;
                    dgvSETTMODE[1, rowSETT].Value = cmbSETTMODE.Text.Trim();
                    dgvSETTMODE[2, rowSETT].Value = txtSETTAMOUNT.Text.Trim();
                    dgvSETTMODE[3, rowSETT].Value = txtCHEQUE.Text.Trim();
                    dgvSETTMODE[4, rowSETT].Value = dateCHEQUE.Text;
                    dgvSETTMODE[5, rowSETT].Value = lblBankId.Text.Trim();
                    dgvSETTMODE[6, rowSETT].Value = txtBANKNAME.Text.Trim();
                    dgvSETTMODE[7, rowSETT].Value = txtSETTREMARK.Text.Trim();

                    CALCULATESETTAMOUNT();

                    cmbSETTMODE.Text = "";
                    txtSETTAMOUNT.Text = "";
                    cmbSETTMODE.Focus();
                    return;
                }
            }
            else
            {   
                if (settrowindex != -1)
                {
                    dgvSETTMODE[1, settrowindex].Value = cmbSETTMODE.Text.Trim();
                    dgvSETTMODE[2, settrowindex].Value = txtSETTAMOUNT.Text.Trim();
                    dgvSETTMODE[3, settrowindex].Value = txtCHEQUE.Text.Trim();
                    dgvSETTMODE[4, settrowindex].Value = dateCHEQUE.Text;
                    dgvSETTMODE[5, settrowindex].Value = lblBankId.Text.Trim();
                    dgvSETTMODE[6, settrowindex].Value = txtBANKNAME.Text.Trim();
                    dgvSETTMODE[7, settrowindex].Value = txtSETTREMARK.Text.Trim();
                        
                    CALCULATESETTAMOUNT();

                    cmbSETTMODE.Text = "";
                    txtSETTAMOUNT.Text = "";
                    cmbSETTMODE.Focus();
                    return;
                }
                else
                {
                    // In modify mode the grid may be bound. For a bound grid the new line must go
                    // into the underlying DataTable, using the column names it was filled with.
                    if (dgvSETTMODE.DataSource == null)
                    {
                        dgvSETTMODE.Rows.Add();
                        rowSETT = dgvSETTMODE.Rows.Count - 1;
                        dgvSETTMODE[1, rowSETT].Value = cmbSETTMODE.Text.Trim();
                        dgvSETTMODE[2, rowSETT].Value = txtSETTAMOUNT.Text.Trim();
                        dgvSETTMODE[3, rowSETT].Value = txtCHEQUE.Text.Trim();
                        dgvSETTMODE[4, rowSETT].Value = dateCHEQUE.Text;
                        dgvSETTMODE[5, rowSETT].Value = lblBankId.Text.Trim();
                        dgvSETTMODE[6, rowSETT].Value = txtBANKNAME.Text.Trim();
                        dgvSETTMODE[7, rowSETT].Value = txtSETTREMARK.Text.Trim();

                        CALCULATESETTAMOUNT();

                        cmbSETTMODE.Text = "";
                        txtSETTAMOUNT.Text = "";
                        cmbSETTMODE.Focus();
                        return;
                    }
                    else
                    {
                        // The "as" cast gives null when the DataSource is not a DataTable, and the
                        // following NewRow call is not guarded against that.
                        System.Data.DataTable dt = dgvSETTMODE.DataSource as System.Data.DataTable;

                        System.Data.DataRow newr = dt.NewRow();
                        newr["SETTBILLMODE"] = cmbSETTMODE.Text.Trim();
                        newr["SETTBILLAMOUNT"] = txtSETTAMOUNT.Text.Trim();
                        newr["SETTCHEQUE"] = txtCHEQUE.Text.Trim();
                        newr["SETTCHEQUEDATE"] = dateCHEQUE.Text;
                        newr["SETTBANKID"] = lblBankId.Text.Trim();
                        newr["SETTBANKNAME"] = txtBANKNAME.Text.Trim();
                        newr["SETTREMARK"] = txtSETTREMARK.Text.Trim();

                        dt.Rows.Add(newr);
                        CALCULATESETTAMOUNT();

                        cmbSETTMODE.Text = "";
                        txtSETTAMOUNT.Text = "";
                        cmbSETTMODE.Focus();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Re-sums column 2 of every settlement row from scratch. Cells that are empty or not
        /// numeric are skipped by TryParse. For example, "500", "abc" and "250.5" give "(750.50)".
        /// </summary>
        private void CALCULATESETTAMOUNT()
        {
            settamount = 0;
            for (int s = 0; s < dgvSETTMODE.Rows.Count; s++)
            {
                double settrowamount;
                if (double.TryParse(Convert.ToString(dgvSETTMODE.Rows[s].Cells[2].FormattedValue), out settrowamount))
                {
                    settamount = settamount + settrowamount;
                }
            }

            label24.Text = "(" + settamount.ToString("0.00") + ")";
        }

        private void pbBILLHELP_Click(object sender, EventArgs e)
        {
            // The bill history lookup opens only in modify mode; in new mode the click does
            // nothing.
            if(rbtnMODIFY.Checked)
            {
                // The helptext string is the first value handed to the search form, together with
                // the bill date, session and firm values. Setting Owner to this form gives
                // SEARCHFORM a reference back to it.
                helptext = "Billing History Profile(Two)";
                tripdate = dateBill.Text;

                SEARCHFORM obj = new SEARCHFORM(this);
                delPassPGBSUBFM PASSPGBSUBFMDATA = new delPassPGBSUBFM(obj.TXTPGBSUBFMDATA);
                // Unlike the other lookups, this one also passes the cmbFIRM control itself.
                PASSPGBSUBFMDATA(helptext,tripdateenb, tripdate, session, cmbFIRM, organization);
                obj.Owner = this;
                obj.Show();
            }
        }

        private void pbBILLTOHELP_Click(object sender, EventArgs e)
        {
            helptext = "Billing From Party Profile(Two)";
            tripdate = dateBill.Text;

            SEARCHFORM obj = new SEARCHFORM(this);
            delPassPGB PASSPGBDATA = new delPassPGB(obj.TXTPGBDATA);
            PASSPGBDATA(helptext,tripdateenb, tripdate, session, organization);
            obj.Owner = this;
            obj.Show();
        }
        
        private void pbPSHELP_Click(object sender, EventArgs e)
        {
            helptext = "Billing To Party Profile(Two)";
            tripdate = dateBill.Text;

            SEARCHFORM obj = new SEARCHFORM(this);
            delPassPGB PASSPGBDATA = new delPassPGB(obj.TXTPGBDATA);
            PASSPGBDATA(helptext,tripdateenb, tripdate, session, organization);
            obj.Owner = this;
            obj.Show();
        }

        private void pbVEHICLEHELP_Click(object sender, EventArgs e)
        {
            helptext = "Billing Vehicle Profile(Two)";
            tripdate = dateBill.Text;

            SEARCHFORM obj = new SEARCHFORM(this);
            delPassPGB PASSPGBDATA = new delPassPGB(obj.TXTPGBDATA);
            PASSPGBDATA(helptext, tripdateenb, tripdate, session, organization);
            obj.Owner = this;
            obj.Show();
        }
        
        /// <summary>
        /// CheckedChanged fires on both checking and unchecking, so the guard makes the reset run
        /// once, when NEW becomes selected.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
                dgvSourceList.DataSource = null;
                dgvSourceList.Visible = false;
                dgvDestinationList.DataSource = null;
                dgvDestinationList.Visible = false;
                dgvBillToList.DataSource = null;
                dgvBillToList.Visible = false;
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;
                // Both grids are unbound before their rows are cleared, which allows later direct
                // Rows.Add calls in btnSETTADD_Click.
                dgvBILL.DataSource = null;
                dgvBILL.Rows.Clear();
                dgvSETTMODE.DataSource = null;
                dgvSETTMODE.Rows.Clear();

                // With both grids empty, RECALCULATE sets every total to zero and writes a
                // round-off of 0.00. It runs before the TDS, fuel and extra fields below are
                // cleared.
                RECALCULATE();

                chkISTDS.Checked = false;
                txtTDSPER.Text = "";
                txtTDSAMT.Text = "";


                isFuelAct = false;
                isDiscAct = false;

                chkISFUEL.Checked = false;
                txtISFUELP.Text = "";
                txtISFUELI.Text = "";

                txtEXTRALABEL1.Text = "";
                txtOTHCHG.Text = "";
                txtEXTRALABEL2.Text = "";
                txtHAULTING.Text = "";
                txtEXTRALABEL3.Text = "";
                txtEXTRA.Text = "";
                txtDESCRIPTION.Text = "";
                chkISDISCOUNT.Checked = false;
                
                txtBILLTOID.Text = "";
                txtBILLTONAME.Text = "";

                txtSOURCEID.Text = "";
                txtSOURCENAME.Text = "";

                txtDESTINATIONID.Text = "";
                txtDESTINATIONNAME.Text = "";

                fromwp = "";
                towp = "";                

                // In new mode chkENABLED can be changed by the user. VALIDDATE refreshes the bill
                // series only while it stays unchecked.
                chkENABLED.Checked = false;
                chkENABLED.Enabled = true;

                // The invoice inputs are not cleared here, unlike the modify reset;
                // GETBILLSERIESBIND is called after the other fields are reset.
                GETBILLSERIESBIND();

                cmbFIRM.Focus();
            }
        }

        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
                dgvSourceList.DataSource = null;
                dgvSourceList.Visible = false;
                dgvDestinationList.DataSource = null;
                dgvDestinationList.Visible = false;
                dgvBillToList.DataSource = null;
                dgvBillToList.Visible = false;
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;
                dgvBILL.DataSource = null;
                dgvBILL.Rows.Clear();
                dgvSETTMODE.DataSource = null;
                dgvSETTMODE.Rows.Clear();

                RECALCULATE();

                chkISTDS.Checked = false;
                txtTDSPER.Text = "";
                txtTDSAMT.Text = "";


                isFuelAct = false;
                isDiscAct = false;

                chkISFUEL.Checked = false;
                txtISFUELP.Text = "";
                txtISFUELI.Text = "";

                txtEXTRALABEL1.Text = "";
                txtOTHCHG.Text = "";
                txtEXTRALABEL2.Text = "";
                txtHAULTING.Text = "";
                txtEXTRALABEL3.Text = "";
                txtEXTRA.Text = "";
                txtDESCRIPTION.Text = "";
                chkISDISCOUNT.Checked = false;

                // Modify mode clears the invoice prefix and number and does not bind a series,
                // leaving them to be filled when a bill is chosen.
                txtINVPREFIX.Text = "";
                txtINVOICENO.Text = "";
                
                txtBILLTOID.Text = "";
                txtBILLTONAME.Text = "";

                txtSOURCEID.Text = "";
                txtSOURCENAME.Text = "";

                txtDESTINATIONID.Text = "";
                txtDESTINATIONNAME.Text = "";

                fromwp = "";
                towp = "";

                chkENABLED.Checked = false;
                // chkENABLED is locked in modify mode.
                chkENABLED.Enabled = false;
                
                cmbFIRM.Focus();
            }
        }
        
        /// <summary>
        /// Reads the current prefix and number from GETCURRBILLSERIES for the "Bill" transaction,
        /// keyed by session, sub-firm and firm. The invoice number is the prefix and number joined
        /// directly, so prefix "AB/" and number "15" give "AB/15". Errors are swallowed, and the
        /// text boxes then keep their previous contents.
        /// </summary>
        private void GETCURRBILLSERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRBILLSERIES", con);

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Bill");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // Both output parameters are declared as VarChar(30) and read only after
                // ExecuteNonQuery has completed.
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtINVPREFIX.Text = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtINVOICENO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();

            }
            catch (SqlException)
            {

            }
            catch (Exception)
            {

            }
            finally
            {
                // Close is repeated in finally so the shared connection is closed even when Open
                // or the execute call throws. Closing an already closed SqlConnection is harmless.
                con.Close();
            }
        }

        private string SOURCEEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtSOURCEID.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value.ToString());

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
        /// Same check as SOURCEEXIST but keyed by the destination id, with the same "Does Not
        /// Exist" result on any exception.
        /// </summary>
        private string DESTINATIONEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtDESTINATIONID.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value.ToString());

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
        /// Same ledger check keyed by the bill-to id, again mapping any exception to "Does Not
        /// Exist".
        /// </summary>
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
                return (cmd.Parameters["@result"].Value.ToString());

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

        private string INVOICEEXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_INVOICEEXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return (cmd.Parameters["@result"].Value.ToString());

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
        /// Succeeds when the text after the first occurrence of the prefix begins, up to the first
        /// '/', with an Int32. With prefix "INV", "INV12/24-25" yields "12" and matches, while
        /// "INVAB" or a bare "INV" does not. An empty prefix is found at index 0, so the whole
        /// number is tested. Digits beyond the Int32 range fail to parse and give no match.
        /// </summary>
        private string MATCHINVOICEPREFIX()
        {
            try
            {
                if (txtINVOICENO.Text.Trim().Contains(txtINVPREFIX.Text.Trim()))
                {
                    int startvalue = txtINVOICENO.Text.Trim().IndexOf(txtINVPREFIX.Text.Trim());

                    int value;
                    if (Int32.TryParse((txtINVOICENO.Text.Trim().Substring((startvalue + txtINVPREFIX.Text.Trim().Length)).Trim().Split('/')[0]), out value))
                    {
                        return ("Found exact match");
                    }
                    return ("No match found");
                }
                else
                {
                    return ("No match found");
                }
            }
            catch (Exception)
            {
                return ("No match found");
            }
        }
             
        /// <summary>
        /// In new mode with chkENABLED unchecked, the series is rebound first so the check uses the
        /// current prefix and number. The result and both out dates come straight from
        /// BillDateInSequence.IsBillDateInSequence, using the bill date and the "BILL,SALE"
        /// argument.
        /// </summary>
        private bool VALIDDATE(out DateTime? previousDate, out DateTime? nextDate)
        {
            if (rbtnNEW.Checked == true && chkENABLED.Checked == false)
            {
                GETBILLSERIESBIND();
            }
            return (BillDateInSequence.IsBillDateInSequence(con, txtINVPREFIX.Text.Trim(), txtINVOICENO.Text.Trim(), dateBill.Value, "BILL,SALE", session, cmbFIRM.Text.Trim(), organization, out previousDate, out nextDate));
        }
    }
}
