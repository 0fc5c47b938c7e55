/*
 * Totals the bill grid into the form's shared total fields and applies a configurable round-off to
 * get the net amount. It keeps a settlement-mode grid and its running total, and calls stored
 * procedures for the next invoice number and for ledger and invoice lookups. RECALCULATE writes
 * the tax and total textboxes, then calls CALCULATESETTAMOUNT so the settlement figure is
 * refreshed with the bill. btnSETTADD_Click either overwrites a matching settlement row or appends
 * one, using the DataTable when the grid is data-bound. The database helpers share the form's con
 * and cmd fields, open and close the connection on each call, and read output parameters after
 * execution.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ClosedXML.Excel;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class MACHINEHIRINGBILL : Form
    {
        /// <summary>
        /// Rebuilds every bill total from the current dgvBILL rows and writes them to the summary
        /// textboxes. Any exception, such as a cell whose formatted text is not a number, is shown
        /// in a message box, and the textboxes keep their previous values.
        /// </summary>
        private void RECALCULATE()
        {
            try
            {
                // The totals are form fields, so they must be zeroed here, or each call would add
                // onto the previous run's sums.
                totquantity = 0;
                tottaxamt = 0;
                totnontaxamt = 0;
                totsgst = 0;
                totcgst = 0;
                totigst = 0;
                totamount = 0;
                calnetamount = 0;

                for (int i = 0; i < dgvBILL.Rows.Count; i++)
                {
                    totquantity = totquantity + Convert.ToDouble(dgvBILL.Rows[i].Cells[8].FormattedValue);

                    // Only rows whose column 10 text is exactly one of the four IGST codes add
                    // column 14 to the IGST total. Taxable, non-taxable, SGST and CGST amounts are
                    // added for every row whatever its tax code.
                    if (dgvBILL.Rows[i].Cells[10].FormattedValue.ToString().Equals("IGST5") || dgvBILL.Rows[i].Cells[10].FormattedValue.ToString().Equals("IGST12") ||
                        dgvBILL.Rows[i].Cells[10].FormattedValue.ToString().Equals("IGST18") || dgvBILL.Rows[i].Cells[10].FormattedValue.ToString().Equals("IGST28"))
                    {
                        totigst = totigst + Convert.ToDouble(dgvBILL.Rows[i].Cells[14].FormattedValue);
                    }
                    tottaxamt = tottaxamt + Convert.ToDouble(dgvBILL.Rows[i].Cells[15].FormattedValue);
                    totnontaxamt = totnontaxamt + Convert.ToDouble(dgvBILL.Rows[i].Cells[16].FormattedValue);
                    totsgst = totsgst + Convert.ToDouble(dgvBILL.Rows[i].Cells[19].FormattedValue);
                    totcgst = totcgst + Convert.ToDouble(dgvBILL.Rows[i].Cells[21].FormattedValue);
                }

                txtTAXAMT.Text = tottaxamt.ToString("0.00");
                txtNONTAXAMT.Text = totnontaxamt.ToString("0.00");
                txtSGST.Text = totsgst.ToString("0.00");
                txtCGST.Text = totcgst.ToString("0.00");
                txtIGST.Text = totigst.ToString("0.00");

                // The gross total is the sum of the five component totals. The rounding below
                // works on this figure.
                totamount = tottaxamt + totnontaxamt + totsgst + totcgst + totigst;

                // Splits the two-decimal text into whole and fractional parts. For example,
                // 1234.567 formats as "1234.57", giving ["1234", "57"].
                String[] str = (tottaxamt + totnontaxamt + totsgst + totcgst + totigst).ToString("0.00").Split('.');

                // values is the fraction as a whole number of hundredths, 0 to 99. roundvalue is
                // compared against it on that same scale.
                values = Convert.ToDouble(str[1]);

                // A total with no fractional part needs no adjustment, so the whole part becomes
                // the net amount and the round-off is zero.
                if (values == 0.00)
                {
                    subtotal = Convert.ToDouble(str[0]);
                    getroundvalue = 0.00;
                }
                else
                {
                    // "Low" only rounds down. With roundvalue 50, a total of 1234.30 gives values
                    // 30, so the net is 1234 and the round-off is -0.30. A fraction of 50 or more
                    // is left as it is.
                    if (valuetype == "Low")
                    {
                        if (values < roundvalue)
                        {
                            subtotal = Math.Floor(totamount);
                            getroundvalue = -(values / 100.00);
                        }
                        else
                        {
                            subtotal = totamount;
                            getroundvalue = 0.00;
                        }
                    }
                    else if (valuetype == "Both")
                    {
                        // "Both" rounds to the nearer whole amount around roundvalue. With
                        // roundvalue 50, 1234.30 floors to 1234 (round-off -0.30), and 1234.70
                        // ceils to 1235 (round-off (100 - 70) / 100 = 0.30).
                        if (values < roundvalue)
                        {
                            subtotal = Math.Floor(totamount);
                            getroundvalue = -(values / 100.00);
                        }
                        else
                        {
                            subtotal = Math.Ceiling(totamount);
                            getroundvalue = (100.00 - values) / 100.00;
                        }
                    }
                    else if (valuetype == "High")
                    {
                        // "High" only rounds up, and uses >=, so a fraction exactly equal to
                        // roundvalue is rounded up here and in "Both" but left alone under "Low".
                        if (values >= roundvalue)
                        {
                            subtotal = Math.Ceiling(totamount);
                            getroundvalue = (100.00 - values) / 100.00;
                        }
                        else
                        {
                            subtotal = totamount;
                            getroundvalue = 0.00;
                        }
                    }
                    else
                    {
                        // Any other valuetype, including empty, leaves the total unrounded.
                        subtotal = totamount;
                        getroundvalue = 0.00;
                    }
                }

                // The round-off is signed, so the displayed net equals the gross total plus this
                // adjustment whenever rounding was applied.
                txtROUNDOFF.Text = getroundvalue.ToString("0.00");
                txtNETAMOUNT.Text = subtotal.ToString("0.00");

                // The settlement total is recomputed after the bill totals, so both figures on
                // screen come from the same pass.
                CALCULATESETTAMOUNT();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks that a settlement mode and an amount are entered, showing a tooltip on the first
        /// empty field. It then either updates an existing settlement row or adds a new one, and
        /// clears the mode and amount inputs for the next entry.
        /// </summary>
        private void btnSETTADD_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(cmbSETTMODE.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("SETTLEMENT MODE SHOULDN'T EMPTY", cmbSETTMODE);
                cmbSETTMODE.Focus();
            }
            else if (String.IsNullOrEmpty(txtSETTAMOUNT.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("SETT. AMOUNT SHOULDN'T EMPTY", txtSETTAMOUNT);
                txtSETTAMOUNT.Focus();
            }
            else
            {
                // The loop does not stop at a match, so if several rows share the same key,
                // settrowindex ends on the last one.
                settrowindex = -1;

                foreach (DataGridViewRow row in dgvSETTMODE.Rows)
                {
                    // A row matches on mode, cheque number and bank id together. On a match, the
                    // amount, date, bank name and remark are overwritten instead of a second row
                    // being added.
                    if (row.Cells[1].FormattedValue.ToString().Equals(cmbSETTMODE.Text.Trim()) && row.Cells[3].FormattedValue.ToString().Equals(txtCHEQUE.Text.Trim()) &&
                         row.Cells[5].FormattedValue.ToString().Equals(lblBankId.Text.Trim()))
                    {
                        settrowindex = row.Index;
                    }
                }

                // With rbtnNEW checked, rows are added straight to the grid's Rows collection.
                if (rbtnNEW.Checked == true)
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
                    }
                    else
                    {
                        dgvSETTMODE.Rows.Add();
                        // The row just added is taken as the last row of the grid.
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
                    }
                    else if (dgvSETTMODE.DataSource == null)
                    {
                        if (settrowindex == -1)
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
                        }
                        else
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
                        }
                    }
                    else
                    {
                        // A data-bound grid is extended by adding a row to its DataTable. The
                        // column names used here must exist in that table, or the indexer throws.
                        DataTable table = (this.dgvSETTMODE.DataSource as DataTable);
                        DataRow newrow = table.NewRow();

                        newrow["SETTBILLMODE"] = cmbSETTMODE.Text.Trim();
                        newrow["SETTBILLAMOUNT"] = txtSETTAMOUNT.Text.Trim();
                        newrow["SETTCHEQUE"] = txtCHEQUE.Text.Trim();
                        newrow["SETTCHEQUEDATE"] = dateCHEQUE.Text;
                        newrow["SETTBANKID"] = lblBankId.Text.Trim();
                        newrow["SETTBANKNAME"] = txtBANKNAME.Text.Trim();
                        newrow["SETTREMARK"] = txtSETTREMARK.Text.Trim();

                        table.Rows.Add(newrow);

                        CALCULATESETTAMOUNT();
                        cmbSETTMODE.Text = "";
                        txtSETTAMOUNT.Text = "";
                        cmbSETTMODE.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Sums column 2 of every settlement row into settamount and shows it in brackets. For
        /// example, rows of 500 and 250.5 give "(750.50)". There is no try/catch here, so a
        /// non-numeric amount throws to the caller.
        /// </summary>
        private void CALCULATESETTAMOUNT()
        {
            settamount = 0;
            for (int i = 0; i < dgvSETTMODE.Rows.Count; i++)
            {
                settamount = settamount + Convert.ToDouble(dgvSETTMODE.Rows[i].Cells[2].FormattedValue);
            }
            label24.Text = "(" + settamount.ToString("0.00") + ")";
        }

        /// <summary>
        /// Asks the GETCURRBILLSERIES procedure for the current series for "Bill(MH)" in this
        /// session, sub-firm and firm. The invoice number shown is the prefix followed by the
        /// number, and the prefix is also kept in seriesprefix. On any error a message is shown and
        /// txtINVOICENO is left unchanged.
        /// </summary>
        private void GETCURRBILLSERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRBILLSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Bill(MH)");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // Output parameters must have a size declared. Here each value is limited to 30
                // characters.
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // Output values are only filled in after ExecuteNonQuery. A database NULL turns
                // into an empty string through ToString.
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtINVOICENO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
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
                // Closing again in finally covers the error paths. Calling Close on a connection
                // that is already closed has no effect.
                con.Close();
            }
        }

        /// <summary>
        /// Returns the result text from SP_LEDGER_EXIST for the ledger id in txtBILLTOID. Every
        /// exception is turned into "Does Not Exist", so a failed call cannot be told apart from a
        /// missing ledger.
        /// </summary>
        private String BILLTOEXIST()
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
                // The output value is read after the connection is closed. It stays available on
                // the command's parameter collection.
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
        /// Returns the result text from SP_INVOICEEXIST for the entered invoice number, scoped by
        /// session, sub-firm and firm. As with the ledger check, any exception is reported as "Does
        /// Not Exist".
        /// </summary>
        private String INVOICEEXIST()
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
