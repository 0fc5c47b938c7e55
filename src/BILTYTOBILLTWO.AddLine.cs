/*
 * Validates one bill line entered on the form and, once every check passes, loads the tax rates
 * for the chosen tax structure, runs the calculation routines and clears the per-line fields for
 * the next entry. btnADD_Click checks fields in form order and stops at the first failure,
 * pointing the user at the failing control. The lookup checks SOURCEEXIST, DESTINATIONEXIST,
 * VEHICLEEXIST and MATERIALEXIST are reached only when their field is non-empty. GetGST reads
 * PCSNP_TAXSTRUCTURE through the shared adapter and connection fields, leaves its results in class
 * fields, and reports errors only through gstFailed. The click handler calls GETCALCULATE and
 * RECALCULATE only after GetGST has run without failing.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ComboBox = System.Windows.Forms.ComboBox;
using TextBox = System.Windows.Forms.TextBox;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOBILLTWO : Form
    {
        /// <summary>
        /// Set by GetGST when an exception ends its queries; GetGST returns nothing, so the click
        /// handler tests this flag right after the call. It is reset at the start of each GetGST
        /// call, so an earlier failure does not block later adds.
        /// </summary>
        private bool gstFailed;

        private void btnADD_Click(object sender, EventArgs e)
        {
            // The invoice number is checked first and is reported with a message box rather than a
            // tooltip. It is not cleared after a line is added, so it carries over to the next
            // line.
            if (string.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
            {
                MessageBox.Show("INVOICE NO. SHOULDN'T EMPTY");
                return;
            }
            else if (string.IsNullOrEmpty(txtSOURCEID.Text.Trim()))
            {
                toolTip.ToolTipTitle = "Empty";
                toolTip.Show("SOURCE SHOULDN'T EMPTY", txtSOURCEID);
                txtSOURCEID.Focus();
                return;
            }
            else if (SOURCEEXIST().Equals("Does Not Exist"))
            {
                toolTip.ToolTipTitle = "WRONG INPUT";
                toolTip.Show("SOURCE DOESN'T EXIST", txtSOURCEID);
                dgvSourceList.DataSource = null;
                dgvSourceList.Visible = false;
                txtSOURCEID.Focus();
                txtSOURCEID.Select(0, txtSOURCEID.Text.Trim().ToString().Length);
                return;
            }
            else if (string.IsNullOrEmpty(txtDESTINATIONID.Text.Trim()))
            {
                toolTip.ToolTipTitle = "Empty";
                toolTip.Show("DESTINATION SHOULDN'T EMPTY", txtDESTINATIONID);
                txtDESTINATIONID.Focus();
                return;
            }
            else if (DESTINATIONEXIST().Equals("Does Not Exist"))
            {
                toolTip.ToolTipTitle = "WRONG INPUT";
                toolTip.Show("DESTINATION DOESN'T EXIST", txtDESTINATIONID);
                dgvDestinationList.DataSource = null;
                dgvDestinationList.Visible = false;
                txtDESTINATIONID.Focus();
                txtDESTINATIONID.Select(0, txtDESTINATIONID.Text.Trim().ToString().Length);
                return;
            }
            else if (string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("BILTY NO. SHOULDN'T EMPTY", txtBILTYNO);
                txtBILTYNO.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("VEHICLE NO. SHOULDN'T EMPTY", txtVEHICLENO);
                txtVEHICLENO.Focus();
                return;
            }
            else if (VEHICLEEXIST().Equals("Does Not Exist"))
            {
                toolTip.ToolTipTitle = "WRONG INPUT";
                toolTip.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
                txtVEHICLENO.Focus();
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                return;
            }
            else if (string.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
            {
                toolTip.ToolTipTitle = "Empty";
                toolTip.Show("Material Shouldn't Empty", txtMATERIAL);
                txtMATERIAL.Focus();
                return;
            }
            else if (MATERIALEXIST().Equals("Does Not Exist"))
            {
                toolTip.ToolTipTitle = "WRONG INPUT";
                toolTip.Show("MATERIAL DOESN'T EXIST", txtMATERIAL);
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;
                txtMATERIAL.Focus();
                txtMATERIAL.Select(0, txtMATERIAL.Text.Trim().ToString().Length);
                return;
            }
            else if (string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("LR WEIGHT SHOULDN'T EMPTY", txtGROSSWEIGHT);
                txtGROSSWEIGHT.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(txtTAREWEIGHT.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("RECEIVED WEIGHT SHOULDN'T EMPTY", txtTAREWEIGHT);
                txtTAREWEIGHT.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(txtNETWEIGHT.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("BILL WEIGHT SHOULDN'T EMPTY", txtNETWEIGHT);
                txtNETWEIGHT.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(txtRATE.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("BILL RATE SHOULDN'T EMPTY", txtRATE);
                txtRATE.Focus();
                return;
            }
            else
            {
                // Tax rates are reloaded on every add from the current cmbTAX text, so a changed
                // tax structure applies to each new line.
                GetGST();
                // On failure nothing is calculated and no field is cleared, so the user can retry
                // the add without retyping.
                if (gstFailed)
                {
                    MessageBox.Show("TAX STRUCTURE COULDN'T BE READ");
                    return;
                }
                GETCALCULATE();
                RECALCULATE();

                // Only the per-line fields are cleared, and thid is emptied along with them.
                // Invoice, source, destination and the tax selection stay, so several lines can be
                // added for the same bill.
                dgvBILL.ClearSelection();
                txtBILTYNO.Text = "";
                txtVEHICLENO.Text = "";
                txtMATERIAL.Text = "";
                txtHSN.Text = "";
                txtGROSSWEIGHT.Text = "";
                txtTAREWEIGHT.Text = "";
                txtMOIST.Text = "";
                txtNETWEIGHT.Text = "";
                txtRATE.Text = "";
                txtRSTNO.Text = "";
                txtLOADINGCHG.Text = "";
                txtUNLOADINGCHG.Text = "";
                txtADBLUE.Text = "";
                chkAdjFuel.Checked = false;
                txtDieselAmt.Text = "";
                chkAdjCash.Checked = false;
                txtDriverCash.Text = "";
                thid = "";
                txtBILTYNO.Focus();
            }
        }

        /// <summary>
        /// Sets vat to the combined tax factor for the structure named in cmbTAX and stores its tax
        /// type and related columns in fields. "On Tax" structures point through Tax_Serial_No to
        /// another row whose factor is added to their own; any other structure uses its own Factor
        /// alone. Missing rows give vat 0 and, where handled, the type "N-NonTaxable".
        /// </summary>
        private void GetGST()
        {
            gstFailed = false;
            try
            {
                // Reset so values from an earlier structure do not leak into the On Tax sum.
                vat1 = 0.0;
                vat2 = 0.0;
                string ss = "select TaxOn from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                da = new SqlDataAdapter(ss, con);
                // The query is parameterized with the trimmed combo text. An unknown code returns
                // no rows and falls through to the non-taxable branch.
                da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                dsTXN = new DataSet();
                da.Fill(dsTXN, "PCSNP_TAXSTRUCTURE");
                if (dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    taxon = dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                    // This is an exact, case-sensitive string comparison; any other value,
                    // including an empty one, takes the plain-factor path.
                    if (taxon == "On Tax")
                    {
                        string ust1 = "select Tax_Serial_No from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                        da = new SqlDataAdapter(ust1, con);
                        da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                        dsTSN = new DataSet();
                        da.Fill(dsTSN, "PCSNP_TAXSTRUCTURE");
                        // The same structure row is queried again for its serial number. "0" or an
                        // empty value means there is no linked row, and vat becomes 0.
                        tsn = dsTSN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Serial_No"].ToString();
                        if (tsn != "0" && (!string.IsNullOrEmpty(tsn)))
                        {
                            // Looks up the linked row by its S_No key; its values go into taxon1,
                            // stax, cumtype, Structaxtype and vat1.
                            string ust2 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where S_No=@sno";
                            da = new SqlDataAdapter(ust2, con);
                            da.SelectCommand.Parameters.AddWithValue("@sno", tsn);
                            dsETAX = new DataSet();
                            da.Fill(dsETAX, "PCSNP_TAXSTRUCTURE");
                            if (dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                taxon1 = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                stax = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                cumtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                                string nbv1 = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                if (string.IsNullOrEmpty(nbv1))
                                {
                                    vat1 = 0;
                                }
                                else
                                {
                                    vat1 = Convert.ToDouble(nbv1);
                                }
                            }
                            else
                            {
                                vat1 = 0;
                                Structaxtype = "N-NonTaxable";
                            }
                            // The structure's own row is read again, this time with TaxOnDiscount,
                            // into the fields ending in 1. This keeps the linked row's values in
                            // stax, cumtype and Structaxtype intact.
                            string emp = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                            da = new SqlDataAdapter(emp, con);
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
                                string bv1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                if (string.IsNullOrEmpty(bv1))
                                {
                                    vat2 = 0;
                                }
                                else
                                {
                                    vat2 = Convert.ToDouble(bv1);
                                }


                            }
                            // Example: a linked Factor of 5 and an own Factor of 12 give a vat of
                            // 17. If the own row returned nothing, vat2 stays 0 and vat equals
                            // vat1.
                            vat = vat1 + vat2;
                        }
                        else
                        {
                            vat = 0;
                        }
                    }
                    else
                    {
                        // Not "On Tax": the own row's Factor is the whole rate, so a Factor of 18
                        // gives a vat of 18. In this path vat1 and vat2 stay at 0.
                        string emp = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                        da = new SqlDataAdapter(emp, con);
                        da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                        dsFACTOR2 = new DataSet();
                        da.Fill(dsFACTOR2, "PCSNP_TAXSTRUCTURE");
                        if (dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                        {
                            taxon = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                            stax = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                            cumtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                            Structaxtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                            string bv = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                            if (string.IsNullOrEmpty(bv))
                            {
                                vat = 0;
                            }
                            else
                            {
                                vat = Convert.ToDouble(bv);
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
                // After any failure, whether from the database or from a conversion, vat and the
                // type fields keep whatever was set before the error. Callers must test gstFailed
                // rather than rely on those values.
                gstFailed = true;
                return;
            }
            catch (Exception)
            {
                gstFailed = true;
                return;
            }
            finally
            {
                // This runs on success and on failure alike, so the shared connection is closed
                // after every call even if it had been left open.
                con.Close();
            }
        }
    }
}
