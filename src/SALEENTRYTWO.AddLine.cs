/*
 * Checks an item entry on the sale form, looks up the tax rate for the chosen tax structure, and
 * then calls the calculation routines before clearing the entry fields. The add handler checks the
 * particular, rate and quantity fields, and in modify mode the reference number. It then calls
 * GetGST and stops if GetGST set the shared failure flag. GetGST queries PCSNP_TAXSTRUCTURE by the
 * code in cmbTAX and fills vat plus form-level fields such as taxon, stax, cumtype and
 * Structaxtype. These are all set before GETCALCULATE and RECALCULATE are called. The shared
 * connection is closed in GetGST's finally block on every path.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.Properties;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class SALEENTRYTWO : Form
    {
        /// <summary>
        /// Set to true by GetGST when any exception is caught, and read by btnADD_Click right after
        /// that call, so no calculation runs for an add whose tax lookup threw.
        /// </summary>
        private bool gstLookupFailed;

        /// <summary>
        /// ADD BUTTON CLICK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnADD_Click(object sender, EventArgs e)
        {
            // Trim makes whitespace-only input count as empty; the checks run in order and the
            // first empty field gets a tooltip and focus, then the handler returns without adding.
            if (string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("PARTICULAR SHOULDN'T EMPTY", (IWin32Window)txtPARTICULAR);
                txtPARTICULAR.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("RATE SHOULDN'T EMPTY", (IWin32Window)txtPURCOST);
                txtPURCOST.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("QUANTITY SHOULDN'T EMPTY", (IWin32Window)txtQUANTITY);
                txtQUANTITY.Focus();
                return;
            }

            // The reference number is required only while the modify option is checked, and it is
            // reported in a message box rather than a tooltip.
            if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()) && rbtnMODIFY.Checked == true)
            {
                MessageBox.Show("REFERENCE NO. SHOULDN'T EMPTY");
                return;
            }

            // GetGST must run before GETCALCULATE because it sets vat and the tax-type fields for
            // the current cmbTAX selection.
            GetGST();
            if (gstLookupFailed)
            {
                return;
            }
            GETCALCULATE();
            RECALCULATE();

            // The reset runs only after a successful calculation; setting mrowindex to -1 and the
            // button back to "ADD" with its add image returns the form to plain add mode after an
            // edit.
            dgvITEM.ClearSelection();
            txtPARTICULAR.Text = "";
            txtHSNSAC.Text = "";
            particularuom = "";
            txtAMOUNT.Text = "";
            txtPURCOST.Text = "";
            txtQUANTITY.Text = "";
            cmbUOM.Text = "";
            mrowindex = -1;
            btnADD.Text = "ADD";
            btnADD.Image = Resources.add;
            pbPRESET.Visible = false;
            txtPARTICULAR.Focus();
        }

        private void GetGST()
        {
            // Cleared on each call so a failure from an earlier add does not block this one.
            gstLookupFailed = false;
            try
            {
                // vat1 and vat2 are zeroed so the "On Tax" path sums only factors read during this
                // call.
                vat1 = 0;
                vat2 = 0;

                // Only the first matching row is used, so if several rows share the code, the
                // first one returned decides the TaxOn branch.
                string strTAX = "select TaxOn from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@Tax_Structure_Code";
                da = new System.Data.SqlClient.SqlDataAdapter(strTAX, con);
                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbTAX.Text.Trim());
                dsTXN = new System.Data.DataSet();
                da.Fill(dsTXN, "PCSNP_TAXSTRUCTURE");

                if (dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    taxon = dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();

                    // In the "On Tax" case, this structure's Tax_Serial_No points to another row's
                    // S_No; vat becomes that row's Factor plus this structure's own Factor, e.g. 9
                    // + 9 = 18.
                    if (taxon == "On Tax")
                    {
                        string strTSN = "select Tax_Serial_No from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@Tax_Structure_Code";
                        da = new System.Data.SqlClient.SqlDataAdapter(strTSN, con);
                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbTAX.Text.Trim());
                        dsTSN = new System.Data.DataSet();
                        da.Fill(dsTSN, "PCSNP_TAXSTRUCTURE");

                        tsn = dsTSN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Serial_No"].ToString();

                        // A serial number of "0" or an empty one means no linked row, so vat is 0
                        // and no further queries run.
                        if (tsn != "0" && !string.IsNullOrEmpty(tsn))
                        {
                            string strTAXON = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where S_No=@S_No";
                            da = new System.Data.SqlClient.SqlDataAdapter(strTAXON, con);
                            da.SelectCommand.Parameters.AddWithValue("@S_No", tsn);
                            dsETAX = new System.Data.DataSet();
                            da.Fill(dsETAX, "PCSNP_TAXSTRUCTURE");

                            if (dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                taxon1 = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                stax = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                cumtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                                string strstax = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                if (string.IsNullOrEmpty(strstax))
                                {
                                    vat1 = 0;
                                }
                                else
                                {
                                    vat1 = Convert.ToDouble(strstax);
                                }
                            }
                            else
                            {
                                // If the linked S_No is not found, vat1 stays 0 and the type is
                                // marked "N-NonTaxable", but the structure's own factor is still
                                // read below and added to vat.
                                vat1 = 0;
                                Structaxtype = "N-NonTaxable";
                            }
                            // This re-reads the structure's own row; TaxOnDiscount and the second
                            // set of fields (stax1, cumtype1, Structaxtype1) are filled only on
                            // this path.
                            string STR = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@Tax_Structure_Code";
                            da = new System.Data.SqlClient.SqlDataAdapter(STR, con);
                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbTAX.Text.Trim());
                            dsFACTOR1 = new System.Data.DataSet();
                            da.Fill(dsFACTOR1, "PCSNP_TAXSTRUCTURE");
                            if (dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                taxon = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                stax1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                cumtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                                taxod = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOnDiscount"].ToString();
                                string strstax1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                if (string.IsNullOrEmpty(strstax1))
                                {
                                    vat2 = 0;
                                }
                                else
                                {
                                    vat2 = Convert.ToDouble(strstax1);
                                }
                            }

                            // If no own row is found here, vat2 stays at its reset value of 0, so
                            // vat equals vat1 alone.
                            vat = vat1 + vat2;
                        }
                        else
                        {
                            vat = 0;
                        }
                    }
                    else
                    {
                        // For any TaxOn value other than "On Tax", the structure's own Factor is
                        // used directly as vat, e.g. Factor 12 gives vat 12.
                        string STR = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@Tax_Structure_Code";
                        da = new System.Data.SqlClient.SqlDataAdapter(STR, con);
                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", cmbTAX.Text.Trim());
                        dsFACTOR2 = new System.Data.DataSet();
                        da.Fill(dsFACTOR2, "PCSNP_TAXSTRUCTURE");

                        if (dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                        {
                            taxon = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                            stax = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                            cumtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                            Structaxtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                            string strstax = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                            if (string.IsNullOrEmpty(strstax))
                            {
                                vat = 0;
                            }
                            else
                            {
                                vat = Convert.ToDouble(strstax);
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
                    // An unknown or blank tax code is not treated as a failure: vat is 0, the type
                    // is "N-NonTaxable", and the add goes on.
                    vat = 0;
                    Structaxtype = "N-NonTaxable";
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // The flag is set before the message so the caller skips calculation; the return
                // still runs the finally block.
                gstLookupFailed = true;
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception exx)
            {
                gstLookupFailed = true;
                MessageBox.Show(exx.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Runs after success, after either catch, and after the returns inside the
                // catches, so con is always left closed when GetGST exits.
                con.Close();
            }

        }
    }
}
