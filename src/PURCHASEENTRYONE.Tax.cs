/*
 * Loads the rate and attributes of the tax structure chosen in cmbTAX into form fields that other
 * code in the class reads. When the structure's TaxOn is "On Tax", its Tax_Serial_No points to a
 * second row matched by S_No. That row's Factor becomes vat1, the structure's own Factor becomes
 * vat2, and vat is their sum. Any other TaxOn uses the structure's own Factor as vat directly.
 * Missing rows give zero rates and an "N-NonTaxable" type, errors are reported in a message box
 * and flagged in gstLoadFailed, and the connection is closed on every exit.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class PURCHASEENTRYONE : Form
    {
        /// <summary>
        /// Set when the most recent GetGST call ended in an exception, and cleared at the start of
        /// each call. Callers can check it right after the call to tell a real zero rate from a
        /// failed load.
        /// </summary>
        private bool gstLoadFailed;

        private void GetGST()
        {
            gstLoadFailed = false;
            try
            {
                // Both parts are zeroed first, so a part whose row is missing adds 0 to the sum
                // below instead of a value left over from an earlier tax code.
                vat1 = 0.00;
                vat2 = 0.00;
                string selcmd = "select TaxOn from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                da = new SqlDataAdapter(selcmd, con);
                da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                dsTXN = new DataSet();
                da.Fill(dsTXN, "PCSNP_TAXSTRUCTURE");
                if (dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    taxon = dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                    // Exact, case-sensitive match; any other TaxOn text, including an empty value,
                    // takes the single-factor branch.
                    if (taxon == "On Tax")
                    {
                        string selcmd2 = "select Tax_Serial_No from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                        da = new SqlDataAdapter(selcmd2, con);
                        da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                        dsTSN = new DataSet();
                        da.Fill(dsTSN, "PCSNP_TAXSTRUCTURE");
                        tsn = dsTSN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Serial_No"].ToString();
                        // A serial of "0" or empty means there is no linked row, so vat becomes 0
                        // and the structure's own Factor is never read.
                        if (tsn != "0" && !string.IsNullOrEmpty(tsn))
                        {
                            // The serial number is matched against S_No rather than against the
                            // structure code, so the linked row can belong to a different
                            // structure.
                            string selcmd3 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where S_No=@sno";
                            da = new SqlDataAdapter(selcmd3, con);
                            da.SelectCommand.Parameters.AddWithValue("@sno", tsn);
                            dsETAX = new DataSet();
                            da.Fill(dsETAX, "PCSNP_TAXSTRUCTURE");
                            if (dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                taxon1 = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                stax = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                cumtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                                string tx1 = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                if (string.IsNullOrEmpty(tx1))
                                {
                                    vat1 = 0.00;
                                }
                                else
                                {
                                    vat1 = Convert.ToDouble(tx1);
                                }
                            }
                            else
                            {
                                // With no linked row, the type is marked non-taxable, yet vat2 is
                                // still loaded and added below.
                                vat1 = 0.00;
                                Structaxtype = "N-NonTaxable";
                            }
                            string selcmd4 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                            da = new SqlDataAdapter(selcmd4, con);
                            da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                            dsFACTOR1 = new DataSet();
                            da.Fill(dsFACTOR1, "PCSNP_TAXSTRUCTURE");
                            if (dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                taxon = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                stax1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                cumtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                                // taxod is assigned only in this branch; the other paths leave
                                // whatever value it held before.
                                taxod = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOnDiscount"].ToString();
                                string tx2 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                if (string.IsNullOrEmpty(tx2))
                                {
                                    vat2 = 0.00;
                                }
                                else
                                {
                                    vat2 = Convert.ToDouble(tx2);
                                }
                            }
                            // The two factors are added, not compounded: a linked Factor of 2.5
                            // and an own Factor of 5 give vat = 7.5.
                            vat = vat1 + vat2;
                        }
                        else
                        {
                            vat = 0.00;
                        }
                    }
                    else
                    {
                        // Single-factor case: the structure's own row supplies vat and the
                        // attribute fields, and vat1 and vat2 stay 0.
                        string selcmd5 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                        da = new SqlDataAdapter(selcmd5, con);
                        da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                        dsFACTOR2 = new DataSet();
                        da.Fill(dsFACTOR2, "PCSNP_TAXSTRUCTURE");
                        if (dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                        {
                            taxon = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                            stax = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                            cumtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                            Structaxtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                            string tx = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                            if (string.IsNullOrEmpty(tx))
                            {
                                vat = 0.00;
                            }
                            else
                            {
                                vat = Convert.ToDouble(tx);
                            }
                        }
                        else
                        {
                            vat = 0.00;
                            Structaxtype = "N-NonTaxable";
                        }
                    }
                }
                else
                {
                    // No row exists for the entered code, so the purchase is treated as
                    // non-taxable with a zero rate.
                    vat = 0.00;
                    Structaxtype = "N-NonTaxable";
                }
            }
            catch (SqlException ex)
            {
                // vat is not reset on failure, so it and the other fields may hold earlier or
                // partly loaded values; gstLoadFailed is the only sign of this.
                gstLoadFailed = true;
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                gstLoadFailed = true;
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Fill closes a connection it opened itself but leaves an already open one open,
                // so closing here ensures con is closed however the method exits.
                con.Close();
            }
        }

    }
}
