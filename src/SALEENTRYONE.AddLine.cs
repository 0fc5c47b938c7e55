/*
 * Adds one entry line on the sale form. btnADD_Click checks the input fields in a fixed order and
 * stops at the first failure with a tooltip or message. It confirms the particular, and the
 * vehicle number if one was entered, through two stored-procedure checks. It then calls GetGST,
 * which loads the tax factor for the structure chosen in cmbTAX into the shared fields vat, taxon,
 * stax, Structaxtype and related fields, before GETCALCULATE and RECALCULATE run. All database
 * work goes through the form's shared con, cmd and da fields.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Common;


namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class SALEENTRYONE : Form
    {
        #region EXIST
        private string VEHICLEEXIST()
        {
            try
            {
                // Replaces the form-wide cmd field, so a later reader of cmd sees this command.
                cmd = new SqlCommand("SP_VEHICLE_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // Output parameters are filled once ExecuteNonQuery completes, so reading @result
                // after closing the connection still gets the value.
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
                // Closes the connection even when Open or ExecuteNonQuery throws.
                con.Close();
            }
        }

        /// <summary>
        /// Same pattern as VEHICLEEXIST, but calls SP_PARTICULAR_EXIST with Action "PARTICULAR" and
        /// the trimmed particular text.
        /// </summary>
        private string PARTICULAREXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_PARTICULAR_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "PARTICULAR");
                cmd.Parameters.AddWithValue("@Particular", txtPARTICULAR.Text.Trim());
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

        #region ADD BUTTON
        /// <summary>
        /// Each check below shows its warning, moves focus to the offending field and returns, so
        /// nothing is added until every check passes.
        /// </summary>
        private void btnADD_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("PARTICULAR SHOULDN'T EMPTY", txtPARTICULAR);
                txtPARTICULAR.Focus();
                return;
            }
            // Compares against the exact string "Does Not Exist"; any other @result counts as an
            // existing particular. On failure the particular lookup grid is emptied and hidden.
            if (PARTICULAREXIST().Equals("Does Not Exist"))
            {
                toolTip.ToolTipTitle = "WRONG INPUT";
                toolTip.Show("PARTICULAR DOESN'T EXIST", txtPARTICULAR);
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;
                txtPARTICULAR.Focus();
                // Selecting the text lets the user type over the rejected value at once.
                txtPARTICULAR.Select(0, txtPARTICULAR.Text.Trim().ToString().Length);
                return;
            }

            // The vehicle number is optional: because && short-circuits, the stored procedure runs
            // only when the box is not blank.
            if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()) && VEHICLEEXIST().Equals("Does Not Exist"))
            {
                toolTip.ToolTipTitle = "WRONG INPUT";
                toolTip.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
                txtVEHICLENO.Focus();
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                return;
            }
            // MRP, rate and quantity are only checked for being non-blank here, not for being
            // numbers.
            if (string.IsNullOrEmpty(txtMRP.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("MRP SHOULDN'T EMPTY", txtMRP);
                txtMRP.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("RATE SHOULDN'T EMPTY", txtPURCOST);
                txtPURCOST.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("QUANTITY SHOULDN'T EMPTY", txtQUANTITY);
                txtQUANTITY.Focus();
                return;
            }


            // A reference number is required only in modify mode, and this check reports through a
            // MessageBox rather than a tooltip.
            if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()) && rbtnMODIFY.Checked)
            {
                MessageBox.Show("REFERENCE NO. SHOULDN'T EMPTY");
                return;
            }

           
            // GetGST clears gstLoadFailed itself, so the flag tested next reflects only this call.
            // On failure the method returns with all inputs kept, so the user can retry.
            GetGST();
            if (gstLoadFailed)
            {
                return;
            }
            GETCALCULATE();
            RECALCULATE();
            dgvITEM.ClearSelection();
            

            // Clears the per-line fields for the next entry; txtMRP and txtREFERENCENO keep their
            // values.
            txtVEHICLENO.Text = "";

            txtPARTICULAR.Text = "";
            particularuom = "";
            txtAMOUNT.Text = "";
            txtPURCOST.Text = "";
            txtQUANTITY.Text = "";
            txtERREMARK.Text = "";
           
            

            txtVEHICLENO.Focus();
        }
        #endregion
        #region METHOD
        /// <summary>
        /// Set to true only by GetGST's catch blocks, and reset at the start of every GetGST call.
        /// </summary>
        private bool gstLoadFailed;

        /// <summary>
        /// Picks the tax rate for cmbTAX in one of three ways. If no structure row matches, vat is
        /// 0 and the line is non-taxable. If TaxOn is "On Tax", the factor of the row linked by
        /// Tax_Serial_No is added to the structure's own factor. Otherwise vat is the structure's
        /// own factor.
        /// </summary>
        private void GetGST()
        {
            gstLoadFailed = false;
            try
            {
                // Resetting these stops a factor from an earlier call from entering the sum below.
                // vat itself is not reset here.
                vat1 = 0;
                vat2 = 0;
                // When several rows share the code, only the first row is used, here and in the
                // queries below.
                string strTAX1 = "select TaxOn from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@TaxStructureCode";
                da = new SqlDataAdapter(strTAX1, con);
                da.SelectCommand.Parameters.AddWithValue("@TaxStructureCode", cmbTAX.Text.Trim());
                dsTXN = new DataSet();
                da.Fill(dsTXN, "PCSNP_TAXSTRUCTURE");
                if (dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    taxon = (dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString());
                    if (taxon == "On Tax")
                    {
                        string strTAX = "select Tax_Serial_No from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@TaxStructureCode";
                        da = new SqlDataAdapter(strTAX, con);
                        da.SelectCommand.Parameters.AddWithValue("@TaxStructureCode", cmbTAX.Text.Trim());
                        dsTSN = new DataSet();
                        da.Fill(dsTSN, "PCSNP_TAXSTRUCTURE");
                        // No row-count check is made here; this query uses the same filter as the
                        // first one, which already returned a row.
                        tsn = (dsTSN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Serial_No"].ToString());
                        // A serial of "0" or an empty one means no linked tax, and vat becomes 0.
                        if (tsn != "0" && !string.IsNullOrEmpty(tsn))
                        {
                            string strETAX = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where S_No=@SNo";
                            da = new SqlDataAdapter(strETAX, con);
                            da.SelectCommand.Parameters.AddWithValue("@SNo", tsn);
                            dsETAX = new DataSet();
                            da.Fill(dsETAX, "PCSNP_TAXSTRUCTURE");
                            if (dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                // The linked row's values go into taxon1, stax, cumtype and
                                // Structaxtype.
                                taxon1 = (dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString());
                                stax = (dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString());
                                cumtype = (dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString());
                                Structaxtype = (dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString());

                                string fact = (dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString());
                                if (string.IsNullOrEmpty(fact))
                                {
                                    vat1 = 0;
                                }
                                else
                                {
                                    vat1 = Convert.ToDouble(fact);
                                }
                            }
                            else
                            {
                                // If the linked row is missing, only its part counts as zero, and
                                // the structure's own factor is still added as vat2 below.
                                vat1 = 0;
                                Structaxtype = "N-NonTaxable";
                            }
                            // The structure's own values go into stax1, cumtype1, Structaxtype1
                            // and taxod, and taxon is overwritten, so both sets stay available
                            // side by side.
                            string strFACTOR1 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@TaxStructureCode";
                            da = new SqlDataAdapter(strFACTOR1, con);
                            da.SelectCommand.Parameters.AddWithValue("@TaxStructureCode", cmbTAX.Text.Trim());
                            dsFACTOR1 = new DataSet();
                            da.Fill(dsFACTOR1, "PCSNP_TAXSTRUCTURE");
                            if (dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                taxon = (dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString());
                                stax1 = (dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString());
                                cumtype1 = (dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString());
                                Structaxtype1 = (dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString());
                                taxod = (dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOnDiscount"].ToString());
                                string fact = (dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString());
                                if (string.IsNullOrEmpty(fact))
                                {
                                    vat2 = 0;
                                }
                                else
                                {
                                    vat2 = Convert.ToDouble(fact);
                                }
                            }
                            // Example: a linked factor of 5 and a structure factor of 12 give vat
                            // = 5 + 12 = 17.
                            vat = vat1 + vat2;
                        }
                        else
                        {
                            vat = 0;
                        }
                    }
                    else
                    {
                        // In this branch a single row's factor is the whole rate, for example
                        // Factor 18 gives vat = 18.
                        string strFACTOR = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@TaxStructureCode";
                        da = new SqlDataAdapter(strFACTOR, con);
                        da.SelectCommand.Parameters.AddWithValue("@TaxStructureCode", cmbTAX.Text.Trim());
                        dsFACTOR2 = new DataSet();
                        da.Fill(dsFACTOR2, "PCSNP_TAXSTRUCTURE");
                        if (dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                        {
                            taxon = (dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString());
                            stax = (dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString());
                            cumtype = (dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString());
                            Structaxtype = (dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString());
                            string fact = (dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString());
                            if (string.IsNullOrEmpty(fact))
                            {
                                vat = 0;
                            }
                            else
                            {
                                vat = Convert.ToDouble(fact);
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
            catch (SqlException exs)
            {
                // vat is not cleared on error and may keep an earlier value; this flag is what
                // makes btnADD_Click stop before calculating.
                gstLoadFailed = true;
                MessageBox.Show(exs.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exs)
            {
                gstLoadFailed = true;
                MessageBox.Show(exs.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // da.Fill opens and closes a closed connection on its own; this Close also covers
                // a connection left open.
                con.Close();
            }
        }
        #endregion
    }
}
