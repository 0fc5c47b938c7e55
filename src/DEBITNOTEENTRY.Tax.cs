/*
 * Looks up the tax rate for the tax structure chosen in cmbTAX and stores it, with the structure's
 * descriptive columns, in the form's shared fields for later calculations. GetGST first reads the
 * structure's TaxOn value. When it is "On Tax" and the row names another row through
 * Tax_Serial_No, the referenced row's factor goes into vat1, the selected row's factor into vat2,
 * and vat is their sum. Otherwise vat is the selected row's own factor, and a missing row gives
 * zero with the type "N-NonTaxable". Errors are shown in a message box and recorded in
 * gstLoadFailed, and the shared connection con is closed on every path.
 */
using System;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class DEBITNOTEENTRY
    {
        /// <summary>
        /// Set true only when a lookup threw, so callers can tell a failed lookup from a genuine
        /// zero rate after GetGST returns.
        /// </summary>
        private bool gstLoadFailed;

        private void GetGST()
        {
            // Reset first so a failure from an earlier call does not carry over.
            gstLoadFailed = false;
            try
            {
                // vat1 and vat2 start at zero so the own-factor branch, which never sets vat1,
                // sums only the selected row's factor; vat itself is not reset, so after an
                // exception it may still hold the previous result.
                vat1 = 0;
                vat2 = 0;

                string myTAXON = "select TaxOn from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                da = new System.Data.SqlClient.SqlDataAdapter(myTAXON, con);
                // The text is trimmed so padded combo text still matches the stored code.
                da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                dsTXN = new System.Data.DataSet();
                da.Fill(dsTXN, "PCSNP_TAXSTRUCTURE");
                if (dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {

                    taxon = dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                    // Exact, case-sensitive comparison; any other TaxOn value, including empty,
                    // takes the single-factor path below.
                    if (taxon == "On Tax")
                    {
                        string myTSN = "select Tax_Serial_No from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                        da = new System.Data.SqlClient.SqlDataAdapter(myTSN, con);
                        da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                        dsTSN = new System.Data.DataSet();
                        da.Fill(dsTSN, "PCSNP_TAXSTRUCTURE");
                        // Rows[0] is read without a count check, relying on the row found by the
                        // first query still being there.
                        tsn = dsTSN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Serial_No"].ToString();
                        // "0" or empty means no referenced row, so only the selected row's own
                        // factor applies.
                        if (tsn != "0" && !string.IsNullOrEmpty(tsn))
                        {
                            string myETAX = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where S_No=@sno";
                            da = new System.Data.SqlClient.SqlDataAdapter(myETAX, con);
                            // tsn is matched against S_No, so Tax_Serial_No holds the serial
                            // number of another row in the same table.
                            da.SelectCommand.Parameters.AddWithValue("@sno", tsn);
                            dsETAX = new System.Data.DataSet();
                            da.Fill(dsETAX, "PCSNP_TAXSTRUCTURE");
                            if (dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                taxon1 = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                stax = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                cumtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();

                                string myFACTOR1 = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                if (string.IsNullOrEmpty(myFACTOR1))
                                {
                                    vat1 = 0;
                                }
                                else
                                {
                                    vat1 = Convert.ToDouble(myFACTOR1);
                                }
                            }
                            else
                            {
                                vat1 = 0;
                                // Even when the serial number matches no row, the selected row's
                                // own factor is still added below as vat2.
                                this.Structaxtype = "N-NonTaxable";
                            }
                            string myEtax = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                            da = new System.Data.SqlClient.SqlDataAdapter(myEtax, con);
                            da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                            dsFACTOR1 = new System.Data.DataSet();
                            da.Fill(dsFACTOR1, "PCSNP_TAXSTRUCTURE");
                            if (dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                // taxon is overwritten with the selected row's value; the
                                // referenced row's details live in taxon1, stax, cumtype and
                                // Structaxtype, the selected row's in the fields ending in 1 plus
                                // taxod.
                                taxon = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                stax1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                cumtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                                taxod = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOnDiscount"].ToString();
                                string FACTOR = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                if (string.IsNullOrEmpty(FACTOR))
                                {
                                    vat2 = 0;
                                }
                                else
                                {
                                    vat2 = Convert.ToDouble(FACTOR);
                                }
                            }
                            // Example: a referenced factor of 5 and an own factor of 12 give vat
                            // 17; if the second query finds no row, vat2 stays 0 and vat equals
                            // vat1.
                            vat = vat1 + vat2;
                        }
                        else
                        {
                            string myOWN = "select Factor from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                            da = new System.Data.SqlClient.SqlDataAdapter(myOWN, con);
                            da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                            dsFACTOR1 = new System.Data.DataSet();
                            da.Fill(dsFACTOR1, "PCSNP_TAXSTRUCTURE");
                            // An empty string when no row is found, which the next line turns into
                            // zero.
                            string OWNFACTOR = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0 ? dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString() : "";
                            vat2 = string.IsNullOrEmpty(OWNFACTOR) ? 0 : Convert.ToDouble(OWNFACTOR);
                            vat = vat1 + vat2;
                        }
                    }
                    else
                    {
                        // Structures not taxed on tax use only their own factor, written straight
                        // to vat, while vat1 and vat2 stay zero.
                        string myEtax = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                        da = new System.Data.SqlClient.SqlDataAdapter(myEtax, con);
                        da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                        dsFACTOR2 = new System.Data.DataSet();
                        da.Fill(dsFACTOR2, "PCSNP_TAXSTRUCTURE");
                        if (dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                        {
                            taxon = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                            stax = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                            cumtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                            Structaxtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                            string FACTOR = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                            if (string.IsNullOrEmpty(FACTOR))
                            {
                                vat = 0;
                            }
                            else
                            {
                                vat = Convert.ToDouble(FACTOR);
                            }
                        }
                        else
                        {
                            vat = 0;
                            this.Structaxtype = "N-NonTaxable";
                        }
                    }
                }
                else
                {
                    // No structure matches the selected code, for example when the combo box is
                    // empty.
                    vat = 0;
                    this.Structaxtype = "N-NonTaxable";
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Both handlers behave the same; the SqlException clause must come before the
                // general one, which would otherwise catch it.
                gstLoadFailed = true;
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                gstLoadFailed = true;
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after success or failure; Fill returns the connection to the state it found
                // it in, so this close takes effect when con was already open on entry.
                con.Close();
            }
        }
    }
}
