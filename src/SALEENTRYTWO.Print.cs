/*
 * Handles part of a sale-entry form's work: searching ledger particulars, moving the selection in
 * the particulars grid, limiting keyboard input, printing a sale invoice through Crystal Reports,
 * opening the bill viewer and preview forms, restoring an invoice's status and writing an
 * operational log entry. Every database method shares the form's connection, command, adapter and
 * table fields (con, cmd, da, dt, ds) with the rest of the class, and each closes con in a finally
 * block so a failed call does not leave it open. Printing, showing and restoring act only when the
 * modify option is checked, and the preview acts only when the new option is checked. The search,
 * session, organization and billformat values all come from form fields set elsewhere, so these
 * handlers assume the form has already loaded them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;
using TRANSPORTMANAGEMENTSOFTWARE.Properties;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class SALEENTRYTWO : System.Windows.Forms.Form
    {
        #region "MATERIAL SEARCH"
        private void txtPARTICULAR_KeyUp(object sender, KeyEventArgs e)
        {
            
        }
        private void txtPARTICULAR_TextChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Returns the ledger rows whose particular matches the trimmed search text, or null when
        /// the box is blank or SQL Server raises an error, so a caller must check for null before
        /// binding. The result is also left in the shared dt field.
        /// </summary>
        private DataTable PopulateMaterialDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
                {               
                    // The stored procedure serves several lookups and picks this one through the
                    // Action value "PARTICULAR", with results limited to the current session and
                    // firm.
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "PARTICULAR");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtPARTICULAR.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    // Fill opens the connection itself when it is closed and closes it again
                    // afterwards, so no explicit Open is needed here.
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                // Runs on every path, including the blank-text early return.
                con.Close();
            }
        }
        private void txtPARTICULAR_Leave(object sender, EventArgs e)
        {
        }
        private void dgvMaterialList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }
        private void dgvMaterialList_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Moves the single selected row of the particulars grid up one place, for example from row
        /// 3 to row 2, and does nothing when the grid is empty or nothing is selected.
        /// </summary>
        private void moveMaterialLedgerUp()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int count = dgvMaterialList.Rows.Count;
                    // The current position comes from the owning row of the first selected cell,
                    // not from SelectedRows.
                    int i = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    // The top row has no row above it, so the selection stays where it is.
                    if (i == 0)
                    {
                        return;
                    }
                    // Clearing first keeps exactly one row selected after the move.
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[(i - 1)].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Mirror of moveMaterialLedgerUp: moves the selection down one row, for example from row 2
        /// to row 3, with the same empty-grid and no-selection checks.
        /// </summary>
        private void moveMaterialLedgerDown()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int count = dgvMaterialList.Rows.Count;
                    int i = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    // With 5 rows, count - 1 is 4, so a selection on the last row stays put
                    // instead of indexing past the end.
                    if (i == (count - 1))
                    {
                        return;
                    }
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[(i + 1)].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion
        private void txtHSNSAC_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control characters such as Backspace are let through, so the HSN/SAC
            // box takes numbers typed from the keyboard.
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }
        private void pbPRINT_Click(object sender, EventArgs e)
        {
            // Printing goes ahead only when the modify option is checked; otherwise the click does
            // nothing.
            if (rbtnMODIFY.Checked == true)
            {
                GETPRINT();
            }
        }
        /// <summary>
        /// Builds the sale invoice report for the reference number in txtREFERENCENO and sends it
        /// to the default printer. It reads header and footer settings for the sub-firm, then the
        /// firm's contact and tax numbers, then the invoice lines. All three lookups run in that
        /// order because their values become report parameters. Errors of any kind are shown in a
        /// message box.
        /// </summary>
        private void GETPRINT()
        {
            try
            {
                // The SNO report parameter always gets this fixed text, whatever the invoice
                // holds.
                sno = "Developed by TELRONO - +91-0000000000";                            
                // Header and footer settings are keyed by the sub-firm name taken from cmbFIRM.
                string bquery = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(bquery, con);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "TELRONO_HEADERFOOTER");
                // Only the first matching header/footer row is used. When the sub-firm has none,
                // header and footer are blanked and a fixed logo path is used with image printing
                // off.
                if (ds.Tables["TELRONO_HEADERFOOTER"].Rows.Count > 0)
                {
                    bheader = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLHEADER"].ToString();
                    bfooter = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLFOOTER"].ToString();
                    otherinfo = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["OTHERINFO"].ToString();
                    imagepath = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["IMAGEPATH"].ToString();
                    // A NULL PRINTIMAGE column counts as false, so Convert.ToBoolean is never
                    // given DBNull.
                    printimage = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"] != DBNull.Value && Convert.ToBoolean(ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"]);
                }
                else
                {
                    bheader = "";
                    bfooter = "";
                    otherinfo = "";
                    imagepath = @"C:\TMSOFTWAREREPORTS\LOGO.jpg";
                    printimage = false;
                }
                // The contact details are looked up with the same cmbFIRM text, matched against
                // Organization_Name.
                string gquery = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No,MSME_No,PAN_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(gquery, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", cmbFIRM.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                // When no row matches, phno, mobno and the other contact fields keep whatever
                // values they already held.
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    phno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                    mobno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                    emailid = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                    gstinno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["TIN_No"].ToString();
                    cstno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["CST_No"].ToString();
                    msmeno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["MSME_No"].ToString();
                    panno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["PAN_No"].ToString();
                }
                // Fetches every SALE line of the invoice for this session, sub-firm and firm,
                // joined to the billed party and the sub-firm's header/footer row. Lines are
                // ordered by the text before the first digit of TH_SNO and then by its first digit
                // run as an integer. For "A10", PATINDEX finds the first digit at 2, so the prefix
                // is "A". The appended 't' puts the digit-then-nondigit match at 3, giving length
                // 3 - 2 + 1 = 2 and the number 10. "A2" therefore sorts before "A10".
                string query = "SELECT TELRONO_TRIPHISTORY.TH_ID,TELRONO_TRIPHISTORY.TH_No, TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_PARTICULAR,TELRONO_TRIPHISTORY.TH_SACCODE, TELRONO_TRIPHISTORY.TH_QUANTITY, TELRONO_TRIPHISTORY.TH_UOM, TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_ERTripRemark,TELRONO_TRIPHISTORY.TH_Remark,TELRONO_TRIPHISTORY.TH_BillType,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.MobileNo,TELRONO_PARTYMASTER.EmailId,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.CustomerType,TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by LEFT(TELRONO_TRIPHISTORY.TH_SNO,PATINDEX('%[0-9]%',TELRONO_TRIPHISTORY.TH_SNO)-1), CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_SNO, PATINDEX('%[0-9]%', TELRONO_TRIPHISTORY.TH_SNO), PATINDEX('%[0-9][^0-9]%', TELRONO_TRIPHISTORY.TH_SNO + 't') - PATINDEX('%[0-9]%', TELRONO_TRIPHISTORY.TH_SNO) + 1))";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SALE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);
                // The same adapter runs the query a second time into its own table, which becomes
                // the data source of the first subreport.
                dtTAXHSN = new DataTable();
                da.Fill(dtTAXHSN);
                // When the invoice has no matching lines, nothing is printed and no message is
                // shown.
                if (dt.Rows.Count > 0)
                {
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The report layout is a .rpt file in a fixed folder, named by billformat, so
                    // a missing file raises an exception that ends in the message box.
                    cryRpt.Load(@"C:\TMSOFTWAREREPORTS\" + billformat + ".rpt");
                    // The report must have at least one subreport; index 0 otherwise throws.
                    cryRpt.Subreports[0].SetDataSource(dtTAXHSN);
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", organization);
                    cryRpt.SetParameterValue("SUBFIRM", cmbFIRM.Text.Trim());
                    cryRpt.SetParameterValue("BILLHEADER",  bheader);
                    cryRpt.SetParameterValue("BILLFOOTER",  bfooter);
                    cryRpt.SetParameterValue("OTHERINFO",  otherinfo);
                    cryRpt.SetParameterValue("IMAGEPATH",  imagepath); 
                    cryRpt.SetParameterValue("PRINTIMAGE", printimage);
                    cryRpt.SetParameterValue("PHONENO", phno);
                    cryRpt.SetParameterValue("MOBILENO", mobno);
                    cryRpt.SetParameterValue("EMAILID", emailid);
                    cryRpt.SetParameterValue("FGSTINNO", gstinno);
                    cryRpt.SetParameterValue("MSMENO", msmeno);
                    cryRpt.SetParameterValue("PANNO", panno);
                    cryRpt.SetParameterValue("SNO",  sno);
                    // A fresh PrintDocument carries the system default printer in its settings, so
                    // the report goes to that printer.
                    System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                    cryRpt.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
                    // One copy, collated, with start and end page 0, which prints all pages.
                    cryRpt.PrintToPrinter(1, true, 0, 0);
                    // Closing and disposing releases the report once it has printed; this is
                    // skipped if printing throws.
                    cryRpt.Close();
                    cryRpt.Dispose();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Opens the sale bill viewer form for the current reference number, only when the modify
        /// option is checked.
        /// </summary>
        private void pbSHOW_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                TRANSPORTMANAGEMENTSOFTWARE.REPORT.SALEBILLDIRECTPRINTFORM cf = new TRANSPORTMANAGEMENTSOFTWARE.REPORT.SALEBILLDIRECTPRINTFORM();
                // The delegate hands the viewer the text boxes and the firm combo themselves
                // rather than their text, together with the bill format, session and organization.
                delPASSDATA del = new delPASSDATA(cf.SALEBILLDATA);
                del(txtREFERENCENO, txtSUPPLIERID, txtSUPPLIERNAME, billformat, session, cmbFIRM,organization);
                cf.Show();
            }
        }
        #region "COMBOBOX CONTROL"
        /// <summary>
        /// Blocks the Delete key so the bill type cannot be cleared from the keyboard.
        /// </summary>
        private void cmbBILLTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Marks every typed character as handled, including Backspace, so the bill type can only
        /// be changed by choosing from the list.
        /// </summary>
        private void cmbBILLTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Same typed-input block as the bill type combo, applied to the tax combo.
        /// </summary>
        private void cmbTAX_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Same Delete-key block as the bill type combo, applied to the tax combo.
        /// </summary>
        private void cmbTAX_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == (Keys.Delete))
            {
                e.Handled = true;
            }
        }
        #endregion

        /// <summary>
        /// Clears the item entry boxes and leaves edit mode for an item row.
        /// </summary>
        private void pbPRESET_Click(object sender, EventArgs e)
        {
            
            // -1 means no grid row is being edited, so the next add inserts a new row. The button
            // text and image are set back to ADD to match.
            mrowindex = -1;
            txtPARTICULAR.Text = "";
            txtHSNSAC.Text = "";
            txtQUANTITY.Text = "";
            txtPURCOST.Text = "";
            btnADD.Text = "ADD";
            btnADD.Image = Resources.add;
            pbPRESET.Visible = false;
            txtPARTICULAR.Focus();
        }

        /// <summary>
        /// Blocks typed characters so the unit of measure is picked from the list only.
        /// </summary>
        private void cmbUOM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Blocks the Delete key so the unit of measure cannot be cleared from the keyboard.
        /// </summary>
        private void cmbUOM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Hides any validation tooltip on the restore box once the user types again.
        /// </summary>
        private void txtINVRESTORE_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtINVRESTORE);
        }

        private void pbRESTORE_Click(object sender, EventArgs e)
        {
            RESTOREINVOICE();
        }
        /// <summary>
        /// Sets the status of an invoice number back to "C" and reports whether any line was found.
        /// Only runs when the modify option is checked; otherwise nothing happens.
        /// </summary>
        private void RESTOREINVOICE()
        {
            try
            {
                if (rbtnMODIFY.Checked == true)
                {
                if (string.IsNullOrEmpty(txtINVRESTORE.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("INVOICE NO. SHOULDN'T EMPTY", txtINVRESTORE);
                    txtINVRESTORE.Focus();               
                }
                else
                {
                    // Both SALE and ARSALE lines with this number are updated, limited to the
                    // current session, sub-firm and firm.
                    string bquery = "UPDATE TELRONO_TRIPHISTORY\r\n                      SET TH_THStatus = @TH_THSTATUS\r\n                      WHERE TH_No = @TH_No\r\n                      AND (TH_Type = @TH_Type1 OR TH_Type = @TH_Type2)\r\n                      AND Session = @Session\r\n                      AND SubFirm = @SubFirm\r\n                      AND Firm = @Firm";
                    using (SqlCommand cmd = new SqlCommand(bquery, con))
                    {
                        cmd.Parameters.AddWithValue("@TH_THSTATUS", "C");
                        cmd.Parameters.AddWithValue("@TH_No", txtINVRESTORE.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type1", "SALE");
                        cmd.Parameters.AddWithValue("@TH_Type2", "ARSALE");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        // ExecuteNonQuery needs an open connection, so it is opened here rather
                        // than relying on the adapter behaviour used elsewhere.
                        con.Open();
                        int r = cmd.ExecuteNonQuery();
                        con.Close();
                        // r counts every updated line row, so an invoice with three lines gives 3.
                        // Only zero means the number was not found.
                        if (r > 0)
                        {
                            MessageBox.Show("INVOICE RE-STORED SUCCESSFULLY");
                            txtINVRESTORE.Clear();
                            cmbFIRM.Focus();
                        }
                        else
                        {
                            MessageBox.Show("INVOICE NO. NOT FOUND");
                            txtINVRESTORE.Focus();
                        }
                    }
                 }
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message, "ERROR 3937", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 3941", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Calling Close on a connection already closed above does no harm, so this covers
                // the exception path.
                con.Close();
            }
        }

        /// <summary>
        /// Checks the reference number, the customer and the item grid in that order, stopping at
        /// the first failure with a tooltip or message. In new mode it then copies the grid into
        /// the preview table and opens the preview form. In modify mode a valid form produces no
        /// action.
        /// </summary>
        private void btnPREVIEW_Click(object sender, EventArgs e)
        {
            try
            {

                if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                    txtREFERENCENO.Focus();
                }
                else if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("CUSTOMER ID SHOULDN'T EMPTY", txtSUPPLIERID);
                    txtSUPPLIERID.Focus();
                }
                else if (SUPPLIEREXIST().Equals("Does Not Exist"))
                {
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    toolTip.Show("BILLED TO DOESN'T EXIST", txtSUPPLIERID);
                    dgvSupplierList.DataSource = null;
                    dgvSupplierList.Visible = false;
                    txtSUPPLIERID.Focus();
                    // Selecting the whole entry lets the next keystroke replace the wrong ID.
                    txtSUPPLIERID.Select(0, txtSUPPLIERID.Text.Trim().ToString().Length);
                }
                else if (dgvITEM.Rows.Count <= 0)
                {
                    MessageBox.Show("MUST BE ONE PARTICULAR IN A SALE");
                }
                else
                {
                    if (rbtnNEW.Checked == true)
                    {
                        // Removes every row in the preview table, with no filter on firm, session
                        // or invoice, before the current grid is written.
                        string dquery = "delete from TELRONO_PREVIEWHISTORY";
                        cmd = new SqlCommand(dquery, con);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // One INSERT per grid row, each opening and closing the connection. The
                        // inserts are not in a transaction, so an error part way through leaves
                        // the earlier rows in the table.
                        for (int i = 0; i < dgvITEM.Rows.Count; i++)
                        {
                            string equery = "insert into TELRONO_PREVIEWHISTORY(TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PType,TH_SNO,TH_PARTICULAR,TH_SHORTNAME,TH_SACCODE,TH_QUANTITY,TH_UOM,TH_MRP,TH_RATE,TH_DISCPER,TH_DISCAMT,TH_GROSSAMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_ERTripRemark,TH_AMOUNT,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_BillType,TH_Remark,Session,SubFirm,Firm)values(@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_SNO,@TH_PARTICULAR,@TH_SHORTNAME,@TH_SACCODE,@TH_QUANTITY,@TH_UOM,@TH_MRP,@TH_RATE,@TH_DISCPER,@TH_DISCAMT,@TH_GROSSAMOUNT,@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_ERTripRemark,@TH_AMOUNT,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_BillType,@TH_Remark,@Session,@SubFirm,@Firm)";
                            
                            cmd = new SqlCommand(equery, con);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            // The invoice date is the picker's date. It is used for
                            // both the invoice date and the entry date, while the add date is
                            // today.
                            cmd.Parameters.AddWithValue("@TH_Date", dateINVOICE.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateINVOICE.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Today);
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            // Grid cells map by position: cell 1 is the serial, cells 2 to 5 are
                            // particular, SAC code, quantity and unit, and cells 7 to 21 hold
                            // discount, amount, tax, SGST, CGST, cess and trip type in the order
                            // of the parameters. Cell 0 is not read.
                            cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SHORTNAME", "");
                            cmd.Parameters.AddWithValue("@TH_SACCODE", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_UOM", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_MRP", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                            // Cell 6 supplies both the MRP and the rate.
                            cmd.Parameters.AddWithValue("@TH_RATE", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCPER", dgvITEM.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCAMT", dgvITEM.Rows[i].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_GROSSAMOUNT", dgvITEM.Rows[i].Cells[9].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXCODE", dgvITEM.Rows[i].Cells[10].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXPER", dgvITEM.Rows[i].Cells[11].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXAMT", dgvITEM.Rows[i].Cells[12].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_NONTAXAMT", dgvITEM.Rows[i].Cells[13].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAX", dgvITEM.Rows[i].Cells[14].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SGSTPER", dgvITEM.Rows[i].Cells[15].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SGSTAMT", dgvITEM.Rows[i].Cells[16].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CGSTPER", dgvITEM.Rows[i].Cells[17].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CGSTAMT", dgvITEM.Rows[i].Cells[18].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CESSPER", dgvITEM.Rows[i].Cells[19].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CESSAMT", dgvITEM.Rows[i].Cells[20].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TripType", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_ERTripRemark", txtERREMARK.Text.Trim());
                            // A blank gross amount stores 0. Text that is not a number makes
                            // Convert.ToDecimal throw, which the general catch reports.
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", (Convert.ToInt32(txtGROSSAMOUNT.Text.Trim().Length) > 0) ? Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                            cmd.Parameters.AddWithValue("@TH_Type", "SALE");
                            cmd.Parameters.AddWithValue("@TH_BillType", cmbBILLTYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm",organization);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                        }  
                        // The preview form gets the same controls and settings through the
                        // delegate as the bill viewer form, and reads the rows just inserted.
                        TRANSPORTMANAGEMENTSOFTWARE.REPORT.PREVIEWSALEBILLDIRECTPRINTFORM cf = new TRANSPORTMANAGEMENTSOFTWARE.REPORT.PREVIEWSALEBILLDIRECTPRINTFORM();
                        delPASSDATA cdel = new delPASSDATA(cf.SALEBILLDATA);
                        cdel(txtREFERENCENO, txtSUPPLIERID, txtSUPPLIERNAME, billformat, session, cmbFIRM,organization);
                        cf.Show();
                       
                        // The lookup grids are emptied and hidden so no stale suggestion list
                        // stays over the form after the preview opens.
                        dgvVehOwnerList.DataSource = null;
                        dgvVehOwnerList.Visible = false;
                        dgvSupplierList.DataSource = null;
                        dgvSupplierList.Visible = false;
                        dgvMaterialList.DataSource = null;
                        dgvMaterialList.Visible = false;
                        
                    }
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message, "ERROR 4056", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 4060", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Records the operation type against a SALE entry with the current totals taken from the
        /// tax, amount and quantity boxes. The invoice number is passed in two positions, and two
        /// fields are always "0.00" and two are always empty.
        /// </summary>
        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            OperationalLog.SaveOperationalLog("SALE", operationaltype, seriesprefix, txtREFERENCENO.Text.Trim().ToString(), txtREFERENCENO.Text.Trim().ToString(), userid, mname, txtSGST.Text.Trim().ToString(), txtCGST.Text.Trim().ToString(), txtIGST.Text.Trim().ToString(), "0.00", "0.00", txtTAXAMT.Text.Trim().ToString(), txtNONTAXAMT.Text.Trim().ToString(), txtTOTQTY.Text.Trim().ToString(), txtGROSSAMOUNT.Text.Trim().ToString(), "", "", cmbFIRM.Text.Trim().ToString(), organization, session);
        }
	/// <summary>
	/// Designer-style disposal: when called from Dispose, the form's components container is
	/// released before the base class disposes the form itself.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing && (components != null) )
		{
			components.Dispose();
		} base.Dispose( disposing );
	}
    }
}
