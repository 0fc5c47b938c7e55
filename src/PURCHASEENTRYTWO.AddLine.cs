/*
 * Validates one purchase line on the form, looks up the tax rate for the selected tax structure,
 * then runs the line calculation and clears the entry fields for the next line. GetGST returns
 * nothing; it writes its results into form fields (vat, vat1, vat2, taxon, stax, cumtype,
 * Structaxtype and the suffixed variants) before GETCALCULATE and RECALCULATE are called. It
 * reports failure only through gstLoadFailed, which btnADD_Click checks before calculating.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Web.UI;
using System.Web;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class PURCHASEENTRYTWO : System.Windows.Forms.Form
    {
        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which shows a tooltip or
        /// message box, focuses the field and returns before any tax lookup or grid change. The
        /// vehicle number is optional and is only checked when something is typed.
        /// </summary>
        private void btnADD_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("PARTICULAR SHOULDN'T EMPTY", txtPARTICULAR);
                txtPARTICULAR.Focus();
                return;
            }

            // PARTICULAREXIST is compared against the literal "Does Not Exist". On a miss, the
            // suggestion grid is emptied and hidden.
            if (PARTICULAREXIST().Equals("Does Not Exist"))
            {
                toolTip.ToolTipTitle = "WRONG INPUT";
                toolTip.Show("PARTICULAR DOESN'T EXIST", txtPARTICULAR);
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;
                txtPARTICULAR.Focus();
                // The selection starts at zero and is as long as the trimmed text, so for "OIL  "
                // (length 5) only the first 3 characters are selected.
                txtPARTICULAR.Select(0, txtPARTICULAR.Text.Trim().ToString().Length);
                return;
            }

            if (!String.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                if (VEHICLEEXIST().Equals("Does Not Exist"))
                {
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    toolTip.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                    dgvVehOwnerList.DataSource = null;
                    dgvVehOwnerList.Visible = false;
                    txtVEHICLENO.Focus();
                    txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                    return;
                }
            }

            if (String.IsNullOrEmpty(txtMRP.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("MRP SHOULDN'T EMPTY", txtMRP);
                txtMRP.Focus();
                return;
            }

            if (String.IsNullOrEmpty(txtPURCOST.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("PURCHASE COST SHOULDN'T EMPTY", txtPURCOST);
                txtPURCOST.Focus();
                return;
            }

            if (String.IsNullOrEmpty(txtQUANTITY.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("QUANTITY SHOULDN'T EMPTY", txtQUANTITY);
                txtQUANTITY.Focus();
                return;
            }

            // The reference number is required only while the modify option is checked; a new
            // entry may leave it empty.
            if (String.IsNullOrEmpty(txtREFERENCENO.Text.Trim()) && rbtnMODIFY.Checked)
            {
                MessageBox.Show("REFERENCE NO. SHOULDN'T EMPTY");
                return;
            }

            // GetGST must finish before the calculation. It does not reset vat before its try
            // block, so after a failed lookup vat would still hold the previous line's rate;
            // returning here keeps that rate out of the line.
            GetGST();
            if (gstLoadFailed)
            {
                return;
            }
            GETCALCULATE();
            RECALCULATE();

            // After the line is calculated, the entry fields and particularuom are cleared and
            // focus goes back to the vehicle box, ready for the next line.
            dgvITEM.ClearSelection();

            txtVEHICLENO.Text = "";
            txtPARTICULAR.Text = "";
            particularuom = "";
            txtAMOUNT.Text = "";
            txtPURCOST.Text = "";
            txtQUANTITY.Text = "";
            txtLINEDISC.Text = "";
            lblStock.Text = "";
            txtVEHICLENO.Focus();

        }

        /// <summary>
        /// Reset to false at the start of every GetGST call and set to true only in its catch
        /// blocks, so it describes the latest lookup only.
        /// </summary>
        private bool gstLoadFailed;

        private void GetGST()
        {
            gstLoadFailed = false;
            try
            {
                // vat1 and vat2 are zeroed on each call so that a branch which skips one of them
                // adds zero instead of an older value.
                vat1 = 0.0; vat2 = 0.0;
                string cmdtax = "select TaxOn from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                da = new SqlDataAdapter(cmdtax, con);
                da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                dsTXN = new DataSet();
                da.Fill(dsTXN, "PCSNP_TAXSTRUCTURE");
                // A tax code with no matching row is treated as non-taxable, with vat set to 0.
                if (dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    taxon = dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                    // "On Tax" means this structure's rate is added to that of another row.
                    // Tax_Serial_No holds that row's S_No.
                    if (taxon == "On Tax")
                    {
                        string cmd = "select Tax_Serial_No from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                        da = new SqlDataAdapter(cmd, con);
                        da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                        dsTSN = new DataSet();
                        da.Fill(dsTSN, "PCSNP_TAXSTRUCTURE");
                        // No row-count check is made here because the same filter returned a row
                        // in the query just above.
                        tsn = dsTSN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Serial_No"].ToString();
                        // A link of "0" or empty sets vat to 0 without reading this structure's
                        // own Factor.
                        if (tsn != "0" && !String.IsNullOrEmpty(tsn))
                        {
                            string cmd3 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where S_No=@sno";
                            da = new SqlDataAdapter(cmd3, con);
                            da.SelectCommand.Parameters.AddWithValue("@sno", tsn);
                            dsETAX = new DataSet();
                            da.Fill(dsETAX, "PCSNP_TAXSTRUCTURE");
                            // If the linked row is missing, vat1 stays 0 and the type becomes
                            // non-taxable, but this structure's own factor is still read below and
                            // used.
                            if (dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                taxon1 = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                stax = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                cumtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                                string a = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                if (String.IsNullOrEmpty(a))
                                {
                                    vat1 = 0;
                                }
                                else
                                {
                                    vat1 = Convert.ToDouble(a);
                                }
                            }
                            else
                            {
                                vat1 = 0;
                                Structaxtype = "N-NonTaxable";
                            }

                            // The unsuffixed fields (stax, cumtype, Structaxtype) keep the linked
                            // row's values. The suffixed ones (stax1, cumtype1, Structaxtype1) and
                            // taxod come from this structure's own row. taxon is overwritten with
                            // the own row's value.
                            string cmd1 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                            da = new SqlDataAdapter(cmd1, con);
                            da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                            dsFACTOR1 = new DataSet();
                            da.Fill(dsFACTOR1, "PCSNP_TAXSTRUCTURE");
                            // With no row, vat2 keeps the 0 set at the top.
                            if (dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                taxon = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                stax1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                cumtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                                taxod = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOnDiscount"].ToString();
                                string b = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                if (String.IsNullOrEmpty(b))
                                {
                                    vat2 = 0;
                                }
                                else
                                {
                                    vat2 = Convert.ToDouble(b);
                                }
                            }
                            // Example: a linked factor of 5 and an own factor of 12 give vat 17.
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
                        // the whole rate.
                        string cmd1 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                        da = new SqlDataAdapter(cmd1, con);
                        da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                        dsFACTOR2 = new DataSet();
                        da.Fill(dsFACTOR2, "PCSNP_TAXSTRUCTURE");
                        if (dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                        {
                            taxon = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                            stax = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                            cumtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                            Structaxtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                            string d = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                            if (String.IsNullOrEmpty(d))
                            {
                                vat = 0;
                            }
                            else
                            {
                                vat = Convert.ToDouble(d);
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
            catch (SqlException sqlErr)
            {
                // Errors are shown to the user, and btnADD_Click stops before calculating.
                gstLoadFailed = true;
                MessageBox.Show(sqlErr.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception err)
            {
                // Non-SQL errors, such as a FormatException from a Factor that is not a number,
                // set the same flag and show the same kind of message.
                gstLoadFailed = true;
                MessageBox.Show(err.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // SqlDataAdapter.Fill opens a closed connection and closes it again, but leaves an
                // already open connection open. Closing it here on every path means con is closed
                // after the lookup either way.
                con.Close();
            }
        }
    }
}
