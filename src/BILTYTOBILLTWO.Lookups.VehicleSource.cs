/*
 * Works out the TDS amount and the net amount with a configurable round-off, fetches the next bill
 * series number, resolves a tax structure code into a combined factor, and runs three type-ahead
 * lookups (vehicle, source, destination) for this bill form. The two TDS handlers read the form
 * fields subtotal, roundvalue, valuetype and getroundvalue. They write calnetamount, values,
 * subtotalaftertds and rndoffatertds for other code on the form to use. Each lookup follows the
 * same path: releasing a key in its text box calls SP_LEDGERKEYUP through a Populate method and
 * binds the rows to a grid shown under the box. The arrow, Enter and Escape handlers on the box
 * and the grid then move the selection and copy a chosen row back. Every database call shares the
 * form's con, cmd, da and dt fields, so the calls run one after another on the UI thread.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.CSharp;
using System.Timers;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOBILLTWO : Form
    {
        private void txtTDSPER_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // With no percentage there is no deduction: the net equals subtotal, and the
                // round-off goes back to the pre-TDS value held in getroundvalue.
                if (string.IsNullOrEmpty(txtTDSPER.Text.Trim()))
                {
                    txtTDSAMT.Text = ("0.00");
                    txtNETAMOUNT.Text = subtotal.ToString("0.00");
                    rndoffatertds = getroundvalue;
                }
                else if (string.IsNullOrEmpty(txtGROSSAMOUNT.Text.Trim()))
                {
                    // The gross box is empty in this branch, so the net box is set to empty text
                    // as well.
                    txtTDSAMT.Text = ("0.00");
                    txtNETAMOUNT.Text = txtGROSSAMOUNT.Text.Trim();
                    rndoffatertds = getroundvalue;
                }
                else
                {
                    // The deduction is subtotal × percentage / 100 and is shown to two decimals.
                    // For example, subtotal 1234.56 at 2 gives 24.6912, which is shown as 24.69.
                    txtTDSAMT.Text = ((subtotal * Convert.ToDouble(txtTDSPER.Text.Trim())) / 100).ToString("0.00");

                    calnetamount = (subtotal - ((subtotal * Convert.ToDouble(txtTDSPER.Text.Trim())) / 100));
                    // Splitting the two-decimal text at the point gives whole and fractional
                    // digits. Continuing the example, 1234.56 − 24.6912 = 1209.8688 formats as
                    // "1209.87", so d[0] is "1209" and d[1] is "87".
                    var d = calnetamount.ToString("0.00").Split('.');
                    // values holds the fraction in hundredths, from 0 to 99, and is compared
                    // against roundvalue on the same scale.
                    values = Convert.ToDouble(d[1]);
                    // An exact whole amount needs no rounding under any rule, so the round-off is
                    // zero.
                    if (values == 0)
                    {
                        subtotalaftertds = Convert.ToDouble(d[0]);
                        rndoffatertds = 0;
                    }
                    else if (valuetype == "Low")
                    {
                        // "Low" only rounds down: a fraction below roundvalue is dropped, and the
                        // round-off is recorded as a negative amount. With roundvalue 50, a
                        // fraction of 30 gives Floor and a round-off of −0.30. A fraction of 70 is
                        // kept as it is.
                        if (values < roundvalue)
                        {
                            subtotalaftertds = Math.Floor(calnetamount);
                            rndoffatertds = -(values / 100);
                        }
                        else
                        {
                            subtotalaftertds = calnetamount;
                            rndoffatertds = 0;
                        }
                    }
                    else if (valuetype == "Both")
                    {
                        // "Both" rounds to the nearer rupee around roundvalue. In the example,
                        // with roundvalue 50, 87 ≥ 50 gives Ceiling(1209.8688) = 1210 and a
                        // round-off of (100 − 87) / 100 = 0.13. A fraction of 20 would give Floor
                        // and −0.20.
                        if (values < roundvalue)
                        {
                            subtotalaftertds = Math.Floor(calnetamount);
                            rndoffatertds = -(values / 100);
                        }
                        else
                        {
                            subtotalaftertds = Math.Ceiling(calnetamount);
                            rndoffatertds = ((100 - values) / 100);
                        }
                    }
                    else if (valuetype == "High")
                    {
                        // "High" only rounds up, once the fraction reaches roundvalue. Note the >=
                        // here, while the other rules test < for rounding down.
                        if (values >= roundvalue)
                        {
                            subtotalaftertds = Math.Ceiling(calnetamount);
                            rndoffatertds = ((100 - values) / 100);
                        }
                        else
                        {
                            subtotalaftertds = calnetamount;
                            rndoffatertds = 0;
                        }
                    }
                    else
                    {
                        // Any other valuetype value, including empty, applies no rounding.
                        subtotalaftertds = calnetamount;
                        rndoffatertds = 0;
                    }
                    // When no rounding applies, subtotalaftertds keeps the unrounded double, and
                    // the "0.00" format rounds it for display only.
                    txtNETAMOUNT.Text = (subtotalaftertds).ToString("0.00");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Repeats the TextChanged calculation when the box loses focus, but only while chkISTDS is
        /// ticked. Leaving the box with the flag unticked changes nothing.
        /// </summary>
        private void txtTDSPER_Leave(object sender, EventArgs e)
        {
            try
            {
                if (chkISTDS.Checked)
                {
                    // Unlike the TextChanged handler, an empty percentage here sets the net to the
                    // gross amount text rather than to subtotal.
                    if (string.IsNullOrEmpty(txtTDSPER.Text.Trim()))
                    {
                        txtTDSAMT.Text = ("0.00");
                        txtNETAMOUNT.Text = txtGROSSAMOUNT.Text.Trim();
                        rndoffatertds = getroundvalue;
                    }
                    else if (string.IsNullOrEmpty(txtGROSSAMOUNT.Text.Trim()))
                    {
                        txtTDSAMT.Text = ("0.00");
                        txtNETAMOUNT.Text = txtGROSSAMOUNT.Text.Trim();
                        rndoffatertds = getroundvalue;
                    }
                    else
                    {
                        txtTDSAMT.Text = ((subtotal * Convert.ToDouble(txtTDSPER.Text.Trim())) / 100).ToString("0.00");

                        calnetamount = (subtotal - ((subtotal * Convert.ToDouble(txtTDSPER.Text.Trim())) / 100));
                        var d = calnetamount.ToString("0.00").Split('.');
                        values = Convert.ToDouble(d[1]);
                        if (values == 0)
                        {
                            subtotalaftertds = Convert.ToDouble(d[0]);
                            rndoffatertds = 0;
                        }
                        else if (valuetype == "Low")
                        {
                            if (values < roundvalue)
                            {
                                subtotalaftertds = Math.Floor(calnetamount);
                                rndoffatertds = -(values / 100);
                            }
                            else
                            {
                                subtotalaftertds = calnetamount;
                                rndoffatertds = 0;
                            }
                        }
                        else if (valuetype == "Both")
                        {
                            if (values < roundvalue)
                            {
                                subtotalaftertds = Math.Floor(calnetamount);
                                rndoffatertds = -(values / 100);
                            }
                            else
                            {
                                subtotalaftertds = Math.Ceiling(calnetamount);
                                rndoffatertds = ((100 - values) / 100);
                            }
                        }
                        else if (valuetype == "High")
                        {
                            if (values >= roundvalue)
                            {
                                subtotalaftertds = Math.Ceiling(calnetamount);
                                rndoffatertds = ((100 - values) / 100);
                            }
                            else
                            {
                                subtotalaftertds = calnetamount;
                                rndoffatertds = 0;
                            }
                        }
                        else
                        {
                            subtotalaftertds = calnetamount;
                            rndoffatertds = 0;
                        }
                        txtNETAMOUNT.Text = (subtotalaftertds).ToString("0.00");
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Resets the bill form for the current mode when chkENABLED is toggled. Ticked means the
        /// invoice number is typed by hand; unticked means it comes from the bill series. In new
        /// mode the number and prefix are fetched from the matching series source. In modify mode
        /// every entered field is cleared, so a different bill can be picked.
        /// </summary>
        private void chkENABLED_CheckedChanged(object sender, EventArgs e)
        {
            if (chkENABLED.Checked == true)
            {
                // The number box is emptied and enabled first; GETENBINVBILLSERIESBIND then
                // refills the prefix and number boxes from the stored procedure.
                if (rbtnNEW.Checked == true)
                {
                    txtINVOICENO.Text = "";
                    txtINVOICENO.Enabled = true;
                    txtINVPREFIX.Text = "";
                    GETENBINVBILLSERIESBIND();
                    txtINVOICENO.Focus();
                }
                if (rbtnMODIFY.Checked == true)
                {
                    // The grid's DataSource is set to null before Rows.Clear, because DataGridView
                    // refuses to clear rows while it is bound to a data source.
                    dgvBILL.DataSource = null;
                    dgvBILL.Rows.Clear();

                    dgvSETTMODE.DataSource = null;
                    dgvSETTMODE.Rows.Clear();

                    // RECALCULATE runs after both grids have been emptied and before the TDS
                    // fields are cleared.
                    RECALCULATE();

                    chkISTDS.Checked = false;
                    txtTDSPER.Text = "";
                    txtTDSAMT.Text = "";

                    txtINVOICENO.Text = "";
                    txtBILLTOID.Text = "";
                    txtBILLTONAME.Text = "";
                    txtSOURCEID.Text = "";
                    txtSOURCENAME.Text = "";
                    txtDESTINATIONID.Text = "";
                    txtDESTINATIONNAME.Text = "";
                    txtDESCRIPTION.Text = "";

                    cmbFIRM.Focus();
                    // While manual numbering is on in modify mode, the bill help picture box is
                    // disabled and the number is typed into txtINVOICENO instead.
                    pbBILLHELP.Enabled = false;
                    txtINVOICENO.Enabled = true;

                }
            }
            if (chkENABLED.Checked == false)
            {
                if (rbtnNEW.Checked == true)
                {
                    GETBILLSERIESBIND();
                    txtINVOICENO.Enabled = false;
                    txtINVPREFIX.Enabled = false;
                    dateBill.Focus();
                }
                // This is the same reset as the ticked modify case, but it also clears the prefix,
                // re-enables the help picture box and locks both number boxes.
                if (rbtnMODIFY.Checked == true)
                {
                    dgvBILL.DataSource = null;
                    dgvBILL.Rows.Clear();

                    dgvSETTMODE.DataSource = null;
                    dgvSETTMODE.Rows.Clear();

                    RECALCULATE();

                    chkISTDS.Checked = false;
                    txtTDSPER.Text = "";
                    txtTDSAMT.Text = "";

                    txtINVOICENO.Text = "";
                    txtINVPREFIX.Text = "";
                    txtBILLTOID.Text = "";
                    txtBILLTONAME.Text = "";
                    txtSOURCEID.Text = "";
                    txtSOURCENAME.Text = "";
                    txtDESTINATIONID.Text = "";
                    txtDESTINATIONNAME.Text = "";
                    txtDESCRIPTION.Text = "";

                    cmbFIRM.Focus();
                    pbBILLHELP.Enabled = true;
                    txtINVOICENO.Enabled = false;
                    txtINVPREFIX.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Asks the GETBILLSERIES stored procedure for the current bill prefix and number of this
        /// session, sub-firm (the firm combo text) and organization. The results come back through
        /// two output parameters. Output values can be read only after ExecuteNonQuery has run.
        /// They stay on the parameter objects after the connection closes, which is why they are
        /// read after Close. A DBNull output becomes empty text through ToString.
        /// </summary>
        private void GETENBINVBILLSERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETBILLSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@Transaction_Description", "Bill");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // Output parameters need an explicit type and size; both are varchar(30) here.
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtINVPREFIX.Text = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtINVOICENO.Text = cmd.Parameters["@CurrNo"].Value.ToString();

            }
            catch (SqlException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs whether Open, the call or the reads fail, so the shared connection does not
                // stay open for the next query.
                con.Close();
            }
        }

        private void chkISFUEL_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Swallows Delete. Together with the KeyPress handler below, which marks every character
        /// as handled, this keeps typed text out of the combo box. Arrow keys raise no KeyPress, so
        /// they still change the selection.
        /// </summary>
        private void cmbCTBTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) //Disable “Delete”
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Every character is marked as handled, so nothing typed reaches the combo box text.
        /// </summary>
        private void cmbCTBTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// This handler and the next give cmbENTRYTYPE the same protection against typing and
        /// Delete as cmbCTBTYPE.
        /// </summary>
        private void cmbENTRYTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) //Disable “Delete”
            {
                e.Handled = true;
            }
        }

        private void cmbENTRYTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Resolves a tax structure code into the factor stored in vat. It also fills taxon, stax,
        /// cumtype, Structaxtype and the related …1 fields. An "On Tax" code points through
        /// Tax_Serial_No to another structure row. Its factor is then the sum of that row's factor
        /// (vat1) and its own factor (vat2). Any other code uses only its own factor. vat1 and vat2
        /// are reset on entry, but vat is not. If a query throws, vat keeps whatever value it had
        /// before.
        /// </summary>
        private void GetGST(string passtaxcode)
        {
            try
            {
                vat1 = 0;
                vat2 = 0;
                // A null code is sent as DBNull. The = comparison then matches no row, so the code
                // is treated as non-taxable below.
                string query2 = "select TaxOn from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@TaxCode";
                da = new SqlDataAdapter(query2, con);
                da.SelectCommand.Parameters.AddWithValue("@TaxCode", (object)passtaxcode ?? DBNull.Value);
                dsTXN = new DataSet();
                da.Fill(dsTXN, "PCSNP_TAXSTRUCTURE");
                // An unknown code gives vat 0 and Structaxtype "N-NonTaxable".
                if (dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    taxon = dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                    // This is an exact, case-sensitive string comparison, so any other TaxOn text
                    // takes the own-factor branch.
                    if (taxon == "On Tax")
                    {
                        string query1 = "select Tax_Serial_No from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@TaxCode";
                        da = new SqlDataAdapter(query1, con);
                        da.SelectCommand.Parameters.AddWithValue("@TaxCode", (object)passtaxcode ?? DBNull.Value);
                        dsTSN = new DataSet();
                        da.Fill(dsTSN, "PCSNP_TAXSTRUCTURE");
                        // Rows[0] is read without a count check; the first query has already shown
                        // that a row exists for this code.
                        tsn = dsTSN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Serial_No"].ToString();
                        // A serial of "0" or empty means the code points at no other row, and vat
                        // becomes 0 in the else branch.
                        if (tsn != "0" && (!string.IsNullOrEmpty(tsn)))
                        {
                            // The serial is matched against S_No, the key of the referenced
                            // structure row, and not against Tax_Structure_Code.
                            string query5 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where S_No=@SerialNo";
                            da = new SqlDataAdapter(query5, con);
                            da.SelectCommand.Parameters.AddWithValue("@SerialNo", tsn);
                            dsETAX = new DataSet();
                            da.Fill(dsETAX, "PCSNP_TAXSTRUCTURE");
                            if (dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                taxon1 = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                stax = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                cumtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                                string factor1 = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                if (string.IsNullOrEmpty(factor1))
                                {
                                    vat1 = 0;
                                }
                                else
                                {
                                    vat1 = Convert.ToDouble(factor1);
                                }
                            }
                            else
                            {
                                // A serial that matches no row still marks the code non-taxable,
                                // but vat2 is still added below.
                                vat1 = 0;
                                Structaxtype = "N-NonTaxable";
                            }
                            // This re-reads the code's own row for its factor and its
                            // TaxOnDiscount flag. The referenced row's values stay in stax,
                            // cumtype and Structaxtype, and this row's values go into stax1,
                            // cumtype1 and Structaxtype1.
                            string query9 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@TaxCode";
                            da = new SqlDataAdapter(query9, con);
                            da.SelectCommand.Parameters.AddWithValue("@TaxCode", (object)passtaxcode ?? DBNull.Value);
                            dsFACTOR1 = new DataSet();
                            da.Fill(dsFACTOR1, "PCSNP_TAXSTRUCTURE");
                            if (dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                taxon = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                stax1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                cumtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                                taxod = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOnDiscount"].ToString();
                                string factor = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                if (string.IsNullOrEmpty(factor))
                                {
                                    vat2 = 0;
                                }
                                else
                                {
                                    vat2 = Convert.ToDouble(factor);
                                }
                            }
                            // Example: a referenced factor of 9 and an own factor of 9 give vat
                            // 18. If this row's query finds nothing, vat2 stays at its reset value
                            // of 0.
                            vat = vat1 + vat2;
                        }
                        else
                        {
                            vat = 0;
                        }
                    }
                    else
                    {
                        // Codes that are not "On Tax" take their own Factor directly as vat.
                        string query6 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@TaxCode";
                        da = new SqlDataAdapter(query6, con);
                        da.SelectCommand.Parameters.AddWithValue("@TaxCode", (object)passtaxcode ?? DBNull.Value);
                        dsFACTOR2 = new DataSet();
                        da.Fill(dsFACTOR2, "PCSNP_TAXSTRUCTURE");
                        if (dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                        {
                            taxon = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                            stax = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                            cumtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                            Structaxtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                            string factor = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                            if (string.IsNullOrEmpty(factor))
                            {
                                vat = 0;
                            }
                            else
                            {
                                vat = Convert.ToDouble(factor);
                            }
                        }
                        else
                        {
                            vat = 0;
                            Structaxtype = "N-NonTaxable";
                        }
                    }
                }
                else
                {
                    vat = 0;
                    Structaxtype = "N-NonTaxable";
                }
            }
            catch (SqlException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                con.Close();
            }
        }

        private void chkISDISCOUNT_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any typed character hides a tooltip shown on the vehicle box.
        /// </summary>
        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtVEHICLENO);
        }

        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs the vehicle search on every key release, so the list follows the text as it is
        /// typed. An empty box hides the list and unbinds it.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                dgvVehOwnerList.Visible = true;
                // A null return from the Populate method unbinds the grid, which leaves it with
                // zero rows, so the row-0 selection below is skipped.
                dgvVehOwnerList.DataSource = PopulateVehicleNoDataGridView();
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    // The first match is marked and made current, so Down starts from it and Enter
                    // can take it.
                    dgvVehOwnerList.Rows[0].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
            }
        }
        /// <summary>
        /// Calls SP_LEDGERKEYUP with Action "VEHICLE" and the trimmed box text as the search term,
        /// and returns the resulting table. It returns null when the box is empty or the call
        /// raises a SqlException. Other exception types reach the caller.
        /// </summary>
        private DataTable PopulateVehicleNoDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    // Fill opens and closes a closed connection by itself. The finally block
                    // closes con in case it was already open.
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "VEHICLE");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtVEHICLENO.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Down moves focus into the vehicle grid and advances one row, stopping at the last row.
        /// Because focus has left the box, the key's KeyUp no longer reruns the search. Enter takes
        /// the first row, not the highlighted one, copies its first column into the box, hides the
        /// list and moves on to txtMATERIAL.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvVehOwnerList;
                if ((dgvVehOwnerList.RowCount > 0) && (dgvVehOwnerList.SelectedRows.Count > 0))
                {
                    int rowscount = dgvVehOwnerList.Rows.Count;
                    int selectedrow = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    // With the first row selected and a single match, rowscount − 1 is 0, so Down
                    // only moves focus and leaves the selection on row 0.
                    if (selectedrow == (rowscount - 1))
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[selectedrow + 1].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[selectedrow + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if ((dgvVehOwnerList.Visible == true) && (dgvVehOwnerList.Rows.Count > 0))
                {
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvVehOwnerList.Focus();
                    dgvVehOwnerList.Visible = false;
                    txtMATERIAL.Focus();

                }
            }
        }

        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Hides the vehicle list when PreviewKeyDown reports this key combination.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvVehOwnerList.Visible = false;
            }
        }

        /// <summary>
        /// Clears the selection the grid makes while binding; the KeyUp handler then marks row 0
        /// itself.
        /// </summary>
        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }

        /// <summary>
        /// Handles keys while the vehicle grid has focus. Up and Down shift the highlighted row
        /// through the helpers. Enter copies the row of the current cell and moves on to
        /// txtMATERIAL. Escape sends focus back to the box with its text selected, ready to be
        /// retyped.
        /// </summary>
        private void dgvVehOwnerList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveVNumberLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveVNumberLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    // This reads CurrentCell.RowIndex, not SelectedRows, so the chosen row is the
                    // one holding the current cell.
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    dgvVehOwnerList.Visible = false;
                    txtMATERIAL.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                // The selection length comes from the trimmed text, so trailing spaces are left
                // out of the selection.
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }
        /// <summary>
        /// Moves the highlight up one row. The position is taken from the first selected cell's
        /// row, and nothing happens at row 0 or when no row is selected. The CurrentCell is not
        /// moved.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                if ((dgvVehOwnerList.RowCount > 0) && (dgvVehOwnerList.SelectedRows.Count > 0))
                {

                    int rowscount = dgvVehOwnerList.Rows.Count;
                    int selectedrow = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (selectedrow == 0)
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[selectedrow - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                var result = ex.ToString();
            }
        }
        /// <summary>
        /// Moves the highlight down one row, stopping at the last row. Like the Up helper, it
        /// changes Selected but not CurrentCell.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if ((dgvVehOwnerList.RowCount > 0) && (dgvVehOwnerList.SelectedRows.Count > 0))
                {
                    int rowscount = dgvVehOwnerList.Rows.Count;
                    int selectedrow = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (selectedrow == (rowscount - 1))
                    {
                        return;
                    }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[selectedrow + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                var result = ex.ToString();
            }
        }


        /// <summary>
        /// Any typed character hides a tooltip shown on the source box.
        /// </summary>
        private void txtSOURCEID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtSOURCEID);
        }

        /// <summary>
        /// This works like the vehicle box's KeyDown, but Enter fills both the id (column 0) and
        /// the name (column 1) from the first row, then moves on to the destination id.
        /// </summary>
        private void txtSOURCEID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvSourceList;
                if ((dgvSourceList.RowCount > 0) && (dgvSourceList.SelectedRows.Count > 0))
                {
                    int rowscount = dgvSourceList.Rows.Count;
                    int selectedrow = dgvSourceList.SelectedCells[0].OwningRow.Index;
                    if (selectedrow == (rowscount - 1))
                    {
                        return;
                    }
                    dgvSourceList.ClearSelection();
                    dgvSourceList.Rows[selectedrow + 1].Selected = true;
                    dgvSourceList.CurrentCell = dgvSourceList.Rows[selectedrow + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if ((dgvSourceList.Visible == true) && (dgvSourceList.Rows.Count > 0))
                {
                    txtSOURCEID.Text = dgvSourceList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtSOURCENAME.Text = dgvSourceList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvSourceList.Focus();
                    dgvSourceList.Visible = false;
                    txtDESTINATIONID.Focus();

                }
            }
        }

        private void txtSOURCEID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvSourceList.Visible = false;
            }
        }

        /// <summary>
        /// Reruns the source search on each key release; an empty box hides and unbinds the list.
        /// </summary>
        private void txtSOURCEID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSOURCEID.Text.Trim()))
            {
                dgvSourceList.Visible = true;
                dgvSourceList.DataSource = PopulateSourceDataGridView();
                if (dgvSourceList.Rows.Count > 0)
                {
                    dgvSourceList.Rows[0].Selected = true;
                    dgvSourceList.CurrentCell = dgvSourceList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvSourceList.DataSource = null;
                dgvSourceList.Visible = false;
            }
        }
        /// <summary>
        /// Uses the same stored procedure as the vehicle search, but with Action "LEDGER" and the
        /// source id text as the search term. It returns null for an empty box or a SqlException.
        /// </summary>
        private DataTable PopulateSourceDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtSOURCEID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSOURCEID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Clearing the id clears the shown name as well, so no name stays without an id. Typed ids
        /// that match no row keep whatever name was there before.
        /// </summary>
        private void txtSOURCEID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtSOURCEID.Text.Trim()))
            {
                txtSOURCENAME.Text = "";
            }
        }

        /// <summary>
        /// Clears the binding-time selection; the KeyUp handler then marks row 0.
        /// </summary>
        private void dgvSourceList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSourceList.ClearSelection();
        }


        /// <summary>
        /// This mirrors the vehicle grid's keys. Enter copies the id and name from the current
        /// cell's row and moves on to the destination id. Escape returns focus to the source box.
        /// </summary>
        private void dgvSourceList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveSourceLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveSourceLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvSourceList.Rows.Count > 0)
                {
                    txtSOURCEID.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtSOURCENAME.Text = dgvSourceList.Rows[dgvSourceList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvSourceList.Visible = false;
                    txtDESTINATIONID.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtSOURCEID.Select(0, txtSOURCEID.Text.Trim().Length);
                txtSOURCEID.Focus();
            }
        }

        /// <summary>
        /// Moves the source highlight up one row, stopping at row 0; CurrentCell is not moved.
        /// </summary>
        private void moveSourceLedgerUp()
        {
            try
            {
                if ((dgvSourceList.RowCount > 0) && (dgvSourceList.SelectedRows.Count > 0))
                {

                    int rowscount = dgvSourceList.Rows.Count;
                    int selectedrow = dgvSourceList.SelectedCells[0].OwningRow.Index;
                    if (selectedrow == 0)
                    {
                        return;
                    }
                    dgvSourceList.ClearSelection();
                    dgvSourceList.Rows[selectedrow - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the source highlight down one row, stopping at the last row.
        /// </summary>
        private void moveSourceLedgerDown()
        {
            try
            {
                if ((dgvSourceList.RowCount > 0) && (dgvSourceList.SelectedRows.Count > 0))
                {
                    int rowscount = dgvSourceList.Rows.Count;
                    int selectedrow = dgvSourceList.SelectedCells[0].OwningRow.Index;
                    if (selectedrow == (rowscount - 1))
                    {
                        return;
                    }
                    dgvSourceList.ClearSelection();
                    dgvSourceList.Rows[selectedrow + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }


        /// <summary>
        /// Any typed character hides a tooltip shown on the destination box.
        /// </summary>
        private void txtDESTINATIONID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtDESTINATIONID);
        }

        /// <summary>
        /// This is the same pattern as the source box. Enter copies the first row's id and name,
        /// then moves on to txtBILTYNO.
        /// </summary>
        private void txtDESTINATIONID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvDestinationList;
                if ((dgvDestinationList.RowCount > 0) && (dgvDestinationList.SelectedRows.Count > 0))
                {
                    int rowscount = dgvDestinationList.Rows.Count;
                    int selectedrow = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                    if (selectedrow == (rowscount - 1))
                    {
                        return;
                    }
                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[selectedrow + 1].Selected = true;
                    dgvDestinationList.CurrentCell = dgvDestinationList.Rows[selectedrow + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                if ((dgvDestinationList.Visible == true) && (dgvDestinationList.Rows.Count > 0))
                {
                    txtDESTINATIONID.Text = dgvDestinationList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtDESTINATIONNAME.Text = dgvDestinationList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvDestinationList.Focus();
                    dgvDestinationList.Visible = false;
                    txtBILTYNO.Focus();

                }
            }
        }

        private void txtDESTINATIONID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvDestinationList.Visible = false;
            }
        }

        /// <summary>
        /// Reruns the destination search on each key release; an empty box hides and unbinds the
        /// list.
        /// </summary>
        private void txtDESTINATIONID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtDESTINATIONID.Text.Trim()))
            {
                dgvDestinationList.Visible = true;
                dgvDestinationList.DataSource = PopulateDestinationDataGridView();
                if (dgvDestinationList.Rows.Count > 0)
                {
                    dgvDestinationList.Rows[0].Selected = true;
                    dgvDestinationList.CurrentCell = dgvDestinationList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvDestinationList.DataSource = null;
                dgvDestinationList.Visible = false;
            }
        }
        /// <summary>
        /// Searches with Action "LEDGER", like the source lookup, but takes the destination id text
        /// as the term.
        /// </summary>
        private DataTable PopulateDestinationDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtDESTINATIONID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtDESTINATIONID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// An emptied destination id also clears the shown destination name.
        /// </summary>
        private void txtDESTINATIONID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtDESTINATIONID.Text.Trim()))
            {
                txtDESTINATIONNAME.Text = "";
            }
        }

        /// <summary>
        /// Clears the binding-time selection; the KeyUp handler then marks row 0.
        /// </summary>
        private void dgvDestinationList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvDestinationList.ClearSelection();
        }
    }
}
