/*
 * Works out the tax rate for the credit note from the structure code in cmbTAX. It reads rows of
 * PCSNP_TAXSTRUCTURE and leaves the result in the shared fields vat, vat1 and vat2, plus the
 * tax-type and cumulative fields that other code of the form reads. An "On Tax" structure adds the
 * Factor of the row its Tax_Serial_No points at to its own Factor; any other structure uses its
 * own Factor alone. An unknown code counts as non-taxable at rate 0, and any error shows a message
 * box and sets gstLoadFailed before the shared connection is closed.
 */
using ClosedXML.Excel;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class CREDITNOTEENTRY : Form
    {
        /// <summary>
        /// Set by GetGST when its lookup threw, so a caller can tell a failed lookup from a genuine
        /// zero rate; vat is not reset on failure and may hold the previous or a partly computed
        /// value.
        /// </summary>
        private bool gstLoadFailed;

        /// <summary>
        /// Needs cmbTAX to hold the wanted structure code before it is called; each query goes
        /// through the shared adapter field da and connection con.
        /// </summary>
        private void GetGST()
        {
            // Cleared first so that a failure from an earlier call does not linger after a
            // successful one.
            gstLoadFailed = false;
            try
            {
                // Both parts start at 0 so that the no-link branch, which only sets vat2, sums to
                // the own factor alone.
                vat1 = 0;
                vat2 = 0;
                string TXN = "select TaxOn from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                da = new SqlDataAdapter(TXN, con);
                da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                dsTXN = new DataSet();
                da.Fill(dsTXN, "PCSNP_TAXSTRUCTURE");
                // A code with no matching row ends in the outer else below, giving rate 0 and type
                // "N-NonTaxable".
                if (dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    taxon = dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                    // Exact, case-sensitive match on the stored text; any other TaxOn value,
                    // including empty, takes the plain own-factor path.
                    if (taxon == "On Tax")
                    {
                        string TSN = "select Tax_Serial_No from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                        da = new SqlDataAdapter(TSN, con);
                        da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                        dsTSN = new DataSet();
                        da.Fill(dsTSN, "PCSNP_TAXSTRUCTURE");
                        // There is no row-count check here because the first query already found a
                        // row for the same code.
                        tsn = dsTSN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Serial_No"].ToString();
                        // A serial of "0" or empty means there is no linked base tax. vat is then
                        // the structure's own Factor alone.
                        if (tsn != "0" && !string.IsNullOrEmpty(tsn))
                        {
                            // The linked base tax is found by its S_No, not by structure code; its
                            // values fill taxon1, stax, cumtype and Structaxtype, while the own
                            // row further down fills the "1"-suffixed fields.
                            string CTAX = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where S_No=@sno";
                            da = new SqlDataAdapter(CTAX, con);
                            da.SelectCommand.Parameters.AddWithValue("@sno", tsn);
                            dsETAX = new DataSet();
                            da.Fill(dsETAX, "PCSNP_TAXSTRUCTURE");
                            if (dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                taxon1 = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                stax = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                cumtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                                string vatd = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                if (string.IsNullOrEmpty(vatd))
                                {
                                    vat1 = 0;
                                }
                                else
                                {
                                    vat1 = Convert.ToDouble(vatd);
                                }
                            }
                            else
                            {
                                // A serial pointing at no row is treated as a non-taxable base
                                // with rate 0, but the own factor is still added.
                                vat1 = 0;
                                Structaxtype = "N-NonTaxable";
                            }
                            // Reads the structure's own row again, this time also taking
                            // TaxOnDiscount, which only this branch loads into taxod.
                            string FCTRONK = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                            da = new SqlDataAdapter(FCTRONK, con);
                            da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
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
                            // Example: a linked Factor of 12 and an own Factor of 5 give vat 17;
                            // without an own row vat2 stays 0 and vat is the linked factor alone.
                            vat = vat1 + vat2;
                        }
                        else
                        {
                            string FCTROWN = "select Factor from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                            da = new SqlDataAdapter(FCTROWN, con);
                            da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                            dsFACTOR1 = new DataSet();
                            da.Fill(dsFACTOR1, "PCSNP_TAXSTRUCTURE");
                            string ownf = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0 ? dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString() : "";
                            // vat1 is still 0 from the reset at the top, so vat equals the own
                            // factor.
                            vat2 = string.IsNullOrEmpty(ownf) ? 0 : Convert.ToDouble(ownf);
                            vat = vat1 + vat2;
                        }
                    }
                    else
                    {
                        // Not "On Tax": the own row fills the unsuffixed fields taxon, stax,
                        // cumtype and Structaxtype, the same ones the linked row fills above, so
                        // their readers see whichever row the chosen path loaded.
                        string FCTRONK = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                        da = new SqlDataAdapter(FCTRONK, con);
                        da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                        dsFACTOR2 = new DataSet();
                        da.Fill(dsFACTOR2, "PCSNP_TAXSTRUCTURE");
                        if (dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                        {
                            taxon = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                            stax = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                            cumtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                            Structaxtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                            string factorf = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                            if (string.IsNullOrEmpty(factorf))
                            {
                                vat = 0;
                            }
                            else
                            {
                                vat = Convert.ToDouble(factorf);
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
            catch (SqlException SqlExc)
            {
                // SQL errors and all other exceptions, such as a Factor that is not a number, are
                // handled alike: flag set, message shown, nothing rethrown.
                gstLoadFailed = true;
                MessageBox.Show(SqlExc.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Exc)
            {
                gstLoadFailed = true;
                MessageBox.Show(Exc.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Fill opens and closes a closed connection itself but leaves an already open one
                // open, so this close makes con end closed however the method exits.
                con.Close();
            }
        }
    }
}
