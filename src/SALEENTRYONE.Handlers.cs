/*
 * Event handlers for a sale-entry form that keeps its working state in its controls and in shared
 * form fields. Reset, New, a firm change and the mode switches clear the grids, text boxes and
 * fields such as statetype and settamount; most of them then rebind tax and the default particular
 * and, in new mode, fetch a reference number. The supplier and vehicle boxes run a search on every
 * key release, show the hits in a popup grid, and copy the chosen row back on Enter. While any
 * popup grid is visible, the form-level key handler does nothing. The connection, command, adapter
 * and table fields are shared by all these methods and replaced on each query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class SALEENTRYONE : Form
    {
        /// <summary>
        /// Returns the form to a blank entry. Each popup grid is unbound and hidden, and the item
        /// grid is emptied. Quantity defaults to "1", the invoice date to today, and statetype to
        /// "INTRA", so a new entry does not inherit the last supplier's state type or settled
        /// amount.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;

            dgvSupplierList.DataSource = null;
            dgvSupplierList.Visible = false;

            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;

            dgvITEM.DataSource = null;
            dgvITEM.Rows.Clear();

            txtVEHICLENO.Text = "";
            txtSUPPLIERID.Text = "";
            txtSUPPLIERNAME.Text = "";
            txtPARTICULAR.Text = "";
            particularuom = "";
            txtMRP.Text = "";
            txtPURCOST.Text = "";
            txtQUANTITY.Text = "1";
            txtAMOUNT.Text = "";
            txtREMARK.Text = "";
            // The date is written as text in day/month/year order, so the control must accept that
            // format.
            dateINVOICE.Text = DateTime.Now.ToString("dd/MM/yyyy");  // current Date
            txtTOTQTY.Text = "";
            txtTAXAMT.Text = "";
            txtNONTAXAMT.Text = "";
            txtSGST.Text = "";
            txtCGST.Text = "";
            txtIGST.Text = "";
            txtROUNDOFF.Text = "";
            txtGROSSAMOUNT.Text = "";
            settamount = 0;
            statetype = "INTRA";
            chkISLEDGER.Checked = true;

            // BINDTAX runs only after statetype has been set back to "INTRA". Picking a supplier
            // uses the same order: statetype is set first, then BINDTAX is called.
            BINDTAX();
            DEFPARTICULARBIND();

            // The reference number is cleared in both modes, but a fresh one is fetched only in
            // new mode. In modify mode the box stays empty until the user enters or searches for
            // an existing entry.
            txtREFERENCENO.Text = "";
            txtINVOICENO.Text = "";
            if (rbtnNEW.Checked)
            { GETREFERENCEBIND(); }

            cmbFIRM.Focus();
        }

        #region CLOSE BUTTON

        /// <summary>
        /// Closes the form only if the user confirms with OK. Cancel leaves everything as it is.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            DialogResult iResult = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (iResult == DialogResult.OK)
            {
                this.Close();
            }
        }

        #endregion

        #region PARTICULAR CHANGE

        private void cmbPARTICULAR_TextChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region METHOD

        /// <summary>
        /// Looks up txtPARTICULAR's text in the product master and copies the first matching row
        /// into the entry fields. The tax combo takes PURTAX and the purchase cost takes PURRATE.
        /// DISCPER and TYPE go into the discper and particulartype fields, and the on-hand quantity
        /// goes into label11. If more than one product has the same name, only the first row
        /// returned is used.
        /// </summary>
        private void GETPARTICULARINFO()
        {
            try
            {
                string strSTATM = "select PURTAX,TAX,MRP,PURRATE,SALERATE,DISCPER,QOH,TYPE from PCSNP_PRODUCTMASTER where PRODUCTNAME=@PRODUCTNAME";
                da = new SqlDataAdapter(strSTATM, con);
                da.SelectCommand.Parameters.AddWithValue("@PRODUCTNAME", txtPARTICULAR.Text.Trim());
                dsPARTICULARDETAIL = new DataSet();
                da.Fill(dsPARTICULARDETAIL, "PCSNP_PRODUCTMASTER");

                // With no match, the line is filled with neutral defaults instead: tax "NT", zero
                // MRP, cost and stock, quantity 1 and an empty amount. Focus then returns to the
                // particular box so the name can be corrected.
                if (dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows.Count > 0)
                {
                    cmbTAX.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["PURTAX"].ToString();

                    txtMRP.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["MRP"].ToString();
                    txtPURCOST.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["PURRATE"].ToString();

                    discper = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["DISCPER"].ToString();

                    particulartype = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["TYPE"].ToString();

                    label11.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["QOH"].ToString();
                }
                else
                {
                    MessageBox.Show("PARTICULAR NOT FOUND");
                    cmbTAX.Text = "NT";

                    txtMRP.Text = "0";
                    txtPURCOST.Text = "0";
                    txtQUANTITY.Text = "1";
                    discper = "0";
                    label11.Text = "0";

                    txtAMOUNT.Text = "";

                    particulartype = "";

                    txtPARTICULAR.Focus();
                }
            }
            catch (SqlException sqlex)
            {
                // Database errors are shown to the user and not rethrown, so the fields keep
                // whatever values they had before the call.
                MessageBox.Show(sqlex.Message);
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

        #endregion

        #region DELETE BUTTON

        /// <summary>
        /// Acts only in modify mode and only when a reference number is entered. With an empty
        /// reference, a tooltip is shown on that box and nothing is sent to the database.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked)
                {
                    if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("SALE ENTRY REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                        txtREFERENCENO.Focus();
                    }
                    else
                    {
                        // The stored procedure runs first with action "1" for this reference,
                        // before the trip history row is marked, so both steps use the same
                        // reference, session, sub-firm and firm. The two commands run in one
                        // transaction, so if the second fails the first is rolled back too.
                        cmd = new SqlCommand("SP_MANAGEPRBMQOH", con); cmd.CommandType = CommandType.StoredProcedure;
                        // Action "1" selects what the stored procedure does for this reference.
                        // The machine name, session, sub-firm (the selected firm text) and
                        // organization are passed along with it.
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@ReferenceNo", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@MachName", mname);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        SqlTransaction tran = con.BeginTransaction();
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();

                        // The trip history row is not removed. Its status is set to "D" and the
                        // current user id is stored in TH_CUid, so the record stays in the table
                        // in deleted state.
                        string strDELETE = "update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid" +
                        " where TH_No=@TH_No and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(strDELETE, con, tran);
                        cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                        cmd.Parameters.AddWithValue("@TH_CUid", buid);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.ExecuteNonQuery();
                        // The commit comes before the close. Closing a SqlConnection that still
                        // has an open transaction rolls the transaction back. If either command
                        // throws, the finally block closes the connection without committing, so
                        // neither change is kept.
                        tran.Commit();
                        con.Close();

                        // The log entry is written only after the commit. If logging throws, the
                        // error is shown, but the delete has already been saved.
                        CAPTUREOPERATIONALLOG("CANCEL");

                        MessageBox.Show("SALE ENTRY DELETED SUCCESSFULLY");

                        // From here on, the form is cleared the same way as in btnRESET_Click,
                        // except that the reference number is cleared as well and the invoice date
                        // is not reset.
                        dgvVehOwnerList.DataSource = null;
                        dgvVehOwnerList.Visible = false;

                        dgvSupplierList.DataSource = null;
                        dgvSupplierList.Visible = false;

                        dgvMaterialList.DataSource = null;
                        dgvMaterialList.Visible = false;

                        dgvITEM.DataSource = null;
                        dgvITEM.Rows.Clear();

                        txtREFERENCENO.Text = "";
                        txtVEHICLENO.Text = "";
                        txtSUPPLIERID.Text = "";
                        txtSUPPLIERNAME.Text = "";
                        txtPARTICULAR.Text = "";
                        particularuom = "";
                        txtMRP.Text = "";
                        txtPURCOST.Text = "";
                        txtQUANTITY.Text = "1";
                        txtAMOUNT.Text = "";
                        txtREMARK.Text = "";
                        txtINVOICENO.Text = "";
                        txtTOTQTY.Text = "";
                        txtTAXAMT.Text = "";
                        txtNONTAXAMT.Text = "";
                        txtSGST.Text = "";
                        txtCGST.Text = "";
                        txtIGST.Text = "";
                        txtROUNDOFF.Text = "";
                        txtGROSSAMOUNT.Text = "";
                        statetype = "INTRA";
                        chkISLEDGER.Checked = true;

                        BINDTAX();
                        DEFPARTICULARBIND();
                        settamount = 0;
                        if (rbtnNEW.Checked)
                        { GETREFERENCEBIND(); }

                        cmbFIRM.Focus();
                    }
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success, on failure and on the early tooltip path alike. Closing a
                // connection that is already closed has no effect.
                con.Close();
            }
        }

        #endregion

        #region KEY PREVIEW

        /// <summary>
        /// Handles keys for the whole form, which needs the form's KeyPreview turned on. Nothing
        /// here runs while any of the four popup grids is visible, so Enter, Up and Down in those
        /// grids reach the grid's own handlers instead of moving focus.
        /// </summary>
        private void SALEENTRYONE_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgvSupplierList.Visible == false && dgvVehOwnerList.Visible == false && dgvMaterialList.Visible == false && dgvWORKMASTER.Visible == false)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    // An empty particular on Enter or Tab means item entry is finished. Focus then
                    // jumps straight to the ledger check box and skips the remaining item fields.
                    if (txtPARTICULAR.Focused == true)
                    {
                        if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                        {
                            if (string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
                            {
                                chkISLEDGER.Focus();
                            }
                            else
                            {
                                // SuppressKeyPress stops the Enter from also reaching the control
                                // as a key press. The next control is then chosen in tab order,
                                // wrapping from the last control back to the first.
                                e.SuppressKeyPress = true;
                                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                            }
                        }
                    }
                    else
                    {
                        e.SuppressKeyPress = true;
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                }

                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult iResult = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (iResult == DialogResult.OK)
                    {
                        this.Close();
                    }
                    if (iResult == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // F1 opens the search form only in modify mode. The search title, session, firm
                // combo and organization are handed to it through the delPassPV delegate before it
                // is shown, and this form is set as its owner.
                if (e.KeyCode == Keys.F1 && rbtnMODIFY.Checked == true)
                {
                    helptext = "Sale Profile(One)";
                    SEARCHFORM ssf = new SEARCHFORM(this);
                    delPassPV obj1 = new delPassPV(ssf.TXTPDATA);
                    obj1(helptext, session, cmbFIRM, organization);
                    ssf.Owner = this;
                    ssf.Show();
                }
                // Alt+1 rebinds the default particular without clearing anything else.
                if (e.Alt && e.KeyCode == Keys.D1)
                {
                    DEFPARTICULARBIND();
                }
            }
        }

        #endregion      

        #region CLOSE HANDLER SUB

        /// <summary>
        /// Same confirm-then-close behaviour as the Close button.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult iResult = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (iResult == DialogResult.OK)
            {
                this.Close();
            }
        }

        #endregion

        #region SUPPLIERNAME TEXTBOX

        /// <summary>
        /// Every typed character is rejected, so the supplier name is filled only by picking a row
        /// from the supplier list, not by typing.
        /// </summary>
        private void txtSUPPLIERNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtSUPPLIERNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        #endregion

        #region NEW & MODIFY CHANGED

        /// <summary>
        /// CheckedChanged fires both on the button being checked and on it being unchecked. The
        /// Checked test makes only the newly selected mode do the reset.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;

                dgvSupplierList.DataSource = null;
                dgvSupplierList.Visible = false;

                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;

                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();

                // RECALCULATE runs after the item grid has been emptied, so the totals are
                // recomputed from an empty grid.
                RECALCULATE();

                txtREFERENCENO.Text = "";
                txtVEHICLENO.Text = "";
                txtSUPPLIERID.Text = "";
                txtSUPPLIERNAME.Text = "";
                txtPARTICULAR.Text = "";
                particularuom = "";
                txtMRP.Text = "";
                txtPURCOST.Text = "";
                txtQUANTITY.Text = "1";
                txtAMOUNT.Text = "";
                txtREMARK.Text = "";
                txtINVOICENO.Text = "";
                // Unlike Reset, this switch leaves the date, tax fields, statetype and settamount
                // as they are, then fetches a new reference number for the entry.
                DEFPARTICULARBIND();
                chkISLEDGER.Checked = true;

                GETREFERENCEBIND();

                cmbFIRM.Focus();
            }
        }

        /// <summary>
        /// Clears the form in the same way as the switch to new mode, but fetches no reference
        /// number. An existing entry's reference is expected to be entered or found with F1.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;

                dgvSupplierList.DataSource = null;
                dgvSupplierList.Visible = false;

                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;

                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();

                RECALCULATE();

                txtREFERENCENO.Text = "";
                txtINVOICENO.Text = "";
                txtVEHICLENO.Text = "";
                txtSUPPLIERID.Text = "";
                txtSUPPLIERNAME.Text = "";
                txtPARTICULAR.Text = "";
                particularuom = "";
                txtMRP.Text = "";
                txtPURCOST.Text = "";
                txtQUANTITY.Text = "1";
                txtAMOUNT.Text = "";
                txtREMARK.Text = "";
                txtPARTICULAR.Text = "";
                chkISLEDGER.Checked = true;

                cmbFIRM.Focus();
            }
        }

        #endregion

        #region INVOICENO TEXTBOX

        /// <summary>
        /// When the invoice number is left blank, it defaults to the reference number. For example,
        /// leaving it empty with reference "S-12" fills in "S-12".
        /// </summary>
        private void txtINVOICENO_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
            {
                txtINVOICENO.Text = txtREFERENCENO.Text.Trim();
            }
        }

        /// <summary>
        /// Typing in the box hides any tooltip that was showing on it.
        /// </summary>
        private void txtINVOICENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtINVOICENO);
        }

        #endregion

        #region GRIDVIEW CELL CLICK

        /// <summary>
        /// Clicks on the header row or header column give negative indexes and are ignored.
        /// </summary>
        private void dgvITEM_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            // Column 0 removes its row. Column 1 is then renumbered from 1 in grid order. For
            // example, deleting the second of rows 1, 2, 3 leaves 1, 2. Totals are recalculated
            // afterwards.
            if (e.ColumnIndex == 0)
            {
                dgvITEM.Rows.RemoveAt(e.RowIndex);
                count = 1;
                for (int i = 0; i < dgvITEM.Rows.Count; ++i)
                {
                    dgvITEM.Rows[i].Cells[1].Value = count.ToString();
                    count++;
                }
                RECALCULATE();
            }
        }

        #endregion

        /// <summary>
        /// A blank quantity becomes "0.00" on leaving the box, so later parsing always finds a
        /// number. New entries start with "1".
        /// </summary>
        private void txtQUANTITY_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim()))
            {
                txtQUANTITY.Text = "0.00";
            }
        }

        /// <summary>
        /// A blank purchase cost becomes "0.00" in the same way.
        /// </summary>
        private void txtPURCOST_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
            {
                txtPURCOST.Text = "0.00";
            }
        }

        // Event handler for the AMOUNT control key press
        private void txtAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only allow digits and a single decimal point
            if (e.KeyChar == '.')
            {
                // If the amount already contains a decimal point, handle the input
                if (txtAMOUNT.Text.Contains("."))
                {
                    // For example, with "12.5" already in the box, a second '.' is rejected. With
                    // "12", the '.' is accepted.
                    e.Handled = true;
                    return;
                }
            }
            // Allow control keys like backspace, and digits
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                // Backspace and other control characters still pass. Letters, signs and spaces are
                // rejected.
                e.Handled = true;
            }
        }


        #region FIRM CHANGE

        // Event handler for the key down event
        private void cmbFIRM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only the Delete key is marked as handled here. Typed characters are handled in the
            // KeyPress handler below.
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                e.Handled = true;
            }
        }

        // Event handler for the key press event
        private void cmbFIRM_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Every typed character is rejected, so keyboard typing does not change the firm text.
            e.Handled = true;
        }

        /// <summary>
        /// Only in new mode, checking the box copies the reference number into the invoice number
        /// and unchecking it blanks the invoice number. In modify mode the box has no effect.
        /// </summary>
        private void chkSAMEASREF_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                if (chkSAMEASREF.Checked == true)
                {
                    txtINVOICENO.Text = txtREFERENCENO.Text.Trim();
                }
                if (chkSAMEASREF.Checked == false)
                {
                    txtINVOICENO.Text = "";
                }
            }
        }

        /// <summary>
        /// Performs the same clearing as btnRESET_Click, in the same order.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;

            dgvSupplierList.DataSource = null;
            dgvSupplierList.Visible = false;

            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;

            dgvITEM.DataSource = null;
            dgvITEM.Rows.Clear();

            txtVEHICLENO.Text = "";
            txtSUPPLIERID.Text = "";
            txtSUPPLIERNAME.Text = "";
            txtPARTICULAR.Text = "";
            particularuom = "";
            txtMRP.Text = "";
            txtPURCOST.Text = "";
            txtQUANTITY.Text = "1";
            txtAMOUNT.Text = "";
            txtREMARK.Text = "";
            dateINVOICE.Text = DateTime.Now.ToString("dd/MM/yyyy");  // current Date
            txtTOTQTY.Text = "";
            txtTAXAMT.Text = "";
            txtNONTAXAMT.Text = "";
            txtSGST.Text = "";
            txtCGST.Text = "";
            txtIGST.Text = "";
            txtROUNDOFF.Text = "";
            txtGROSSAMOUNT.Text = "";
            settamount = 0;
            statetype = "INTRA";
            chkISLEDGER.Checked = true;

            BINDTAX();
            DEFPARTICULARBIND();

            txtREFERENCENO.Text = "";
            txtINVOICENO.Text = "";
            if (rbtnNEW.Checked)
            { GETREFERENCEBIND(); }

            cmbFIRM.Focus();
        }

        /// <summary>
        /// Any change to the firm text clears the whole entry, so nothing entered under the
        /// previous firm carries over. In new mode the reference number is fetched again. Unlike
        /// Reset, the ledger check box is left unchanged.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, System.EventArgs e)
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;

            dgvSupplierList.DataSource = null;
            dgvSupplierList.Visible = false;

            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;

            dgvITEM.DataSource = null;
            dgvITEM.Rows.Clear();

            txtVEHICLENO.Text = "";
            txtSUPPLIERID.Text = "";
            txtSUPPLIERNAME.Text = "";
            txtPARTICULAR.Text = "";
            particularuom = "";
            txtMRP.Text = "";
            txtPURCOST.Text = "";
            txtQUANTITY.Text = "1";
            txtAMOUNT.Text = "";
            txtREMARK.Text = "";
            dateINVOICE.Text = DateTime.Now.ToString("dd/MM/yyyy");  // current Date
            txtTOTQTY.Text = "";
            txtTAXAMT.Text = "";
            txtNONTAXAMT.Text = "";
            txtSGST.Text = "";
            txtCGST.Text = "";
            txtIGST.Text = "";
            txtROUNDOFF.Text = "";
            txtGROSSAMOUNT.Text = "";
            settamount = 0;
            statetype = "INTRA";

            BINDTAX();
            DEFPARTICULARBIND();

            txtREFERENCENO.Text = "";
            txtINVOICENO.Text = "";
            if (rbtnNEW.Checked)
            { GETREFERENCEBIND(); }

            cmbFIRM.Focus();
        }

        #endregion

        /// <summary>
        /// Opens the party ledger for the chosen supplier, with both the from date and the to date
        /// set to the invoice date, which limits the ledger to that single day. pvtype is the value
        /// copied from the supplier row when the supplier was picked.
        /// </summary>
        private void btnLEDGER_Click(object sender, EventArgs e)
        {
            frmdt = dateINVOICE.Text;
            todt = dateINVOICE.Text;
            partyname = txtSUPPLIERNAME.Text;
            partycode = txtSUPPLIERID.Text.Trim();
            sdw = "N";

            REPORT.PARTYOUTSTANDINGLEDGERFORM psf = new REPORT.PARTYOUTSTANDINGLEDGERFORM(this);
            // The data is pushed into the ledger form through the delPASSLEDGERDATA delegate
            // before Show, so the form has it when it opens.
            delPASSLEDGERDATA obj3 = new delPASSLEDGERDATA(psf.DATA);
            obj3("SALE ENTRY(ONE)", frmdt, todt, partyname, partycode, sdw, pvtype, session, cmbFIRM, organization);
            psf.Show();
        }

        private void txtSUPPLIERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtSUPPLIERID);
        }

        /// <summary>
        /// Down moves focus into the supplier list and advances the selection by one row, stopping
        /// at the last row.
        /// </summary>
        private void txtSUPPLIERID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvSupplierList;
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int n = dgvSupplierList.Rows.Count;
                    int curindex = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (curindex == n - 1) { return; }
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[curindex + 1].Selected = true;
                    dgvSupplierList.CurrentCell = dgvSupplierList.Rows[curindex + 1].Cells[0];
                }
            }

            // Enter in the text box takes the list's top row. Cells 0, 1, 4 and 7 supply the id,
            // name, pvtype and statetype. BINDTAX runs after statetype is set, and focus then
            // moves on to the remark box.
            if (e.KeyCode == Keys.Return && dgvSupplierList.Visible == true && dgvSupplierList.Rows.Count > 0)
            {
                txtSUPPLIERID.Text = dgvSupplierList.Rows[0].Cells[0].FormattedValue.ToString();
                txtSUPPLIERNAME.Text = dgvSupplierList.Rows[0].Cells[1].FormattedValue.ToString();

                pvtype = dgvSupplierList.Rows[0].Cells[4].FormattedValue.ToString();

                statetype = dgvSupplierList.Rows[0].Cells[7].FormattedValue.ToString();

                BINDTAX();

                dgvSupplierList.Focus();
                dgvSupplierList.Visible = false;
                txtREMARK.Focus();
            }
        }

        /// <summary>
        /// Shift+Tab hides the popup, which also lets the form-level key handler act again.
        /// </summary>
        private void txtSUPPLIERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            { this.dgvSupplierList.Visible = false; }
        }

        /// <summary>
        /// Each key release re-runs the search with the current text. An empty box unbinds and
        /// hides the list.
        /// </summary>
        private void txtSUPPLIERID_KeyUp(object sender, KeyEventArgs e)
        {
            if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
            {
                dgvSupplierList.DataSource = null;
                dgvSupplierList.Visible = false;
            }
            else
            {
                dgvSupplierList.Visible = true;
                // Binding the new data fires DataBindingComplete, which clears the selection. The
                // top row is then selected again here, so Down and Enter have a starting row.
                dgvSupplierList.DataSource = PopulateSupplierDataGridView();
                if (dgvSupplierList.Rows.Count > 0)
                {
                    dgvSupplierList.Rows[0].Selected = true;
                    dgvSupplierList.CurrentCell = dgvSupplierList.Rows[0].Cells[0];
                }
            }
        }

        /// <summary>
        /// Runs SP_LEDGERKEYUP with action "LEDGER OTHER" and the trimmed supplier id as the search
        /// term. It returns null for an empty term or on a database error, and binding null leaves
        /// the list empty.
        /// </summary>
        private DataTable PopulateSupplierDataGridView()
        {
            if (!string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
            {
                try
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con); cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd); da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER OTHER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSUPPLIERID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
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
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Clearing the supplier id also clears the displayed name.
        /// </summary>
        private void txtSUPPLIERID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
            {
                txtSUPPLIERNAME.Text = "";
            }
        }

        /// <summary>
        /// Fires each time the list is rebound, including on every key release in the supplier box.
        /// </summary>
        private void dgvSupplierList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSupplierList.ClearSelection();
        }

        /// <summary>
        /// Up and Down move the highlighted row. Enter takes the row of the current cell and copies
        /// the same four columns as Enter in the text box. Escape returns focus to the supplier box
        /// with its text selected for retyping.
        /// </summary>
        private void dgvSupplierList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveSupplierLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveSupplierLedgerDown();
            }

            if (e.KeyCode == Keys.Return && dgvSupplierList.Rows.Count > 0)
            {
                txtSUPPLIERID.Text = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtSUPPLIERNAME.Text = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();

                pvtype = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[4].FormattedValue.ToString();

                statetype = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[7].FormattedValue.ToString();

                BINDTAX();

                dgvSupplierList.Visible = false;
                txtREMARK.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtSUPPLIERID.Select(0, txtSUPPLIERID.Text.Trim().Length);
                txtSUPPLIERID.Focus();
            }
        }

        /// <summary>
        /// Moves the selection up one row and stays put at the first row. Any exception is caught
        /// and discarded.
        /// </summary>
        private void moveSupplierLedgerUp()
        {
            try
            {
                if (this.dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int n = dgvSupplierList.Rows.Count;
                    int curindex = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (curindex == 0) { return; }
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[curindex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the selection down one row and stays put at the last row. Any exception is caught
        /// and discarded.
        /// </summary>
        private void moveSupplierLedgerDown()
        {
            try
            {
                if (this.dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int n = dgvSupplierList.Rows.Count;
                    int curindex = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (curindex == n - 1) { return; }
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[curindex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtVEHICLENO);
        }

        /// <summary>
        /// Same Down-key behaviour as the supplier box, applied to the vehicle list.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvVehOwnerList;
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int n = dgvVehOwnerList.Rows.Count;
                    int curindex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (curindex == n - 1) { return; }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[curindex + 1].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[curindex + 1].Cells[0];
                }
            }

            // Enter in the text box copies only cell 0 of the top row into the vehicle number,
            // then moves focus on to the particular box.
            if (e.KeyCode == Keys.Return && dgvVehOwnerList.Visible == true && dgvVehOwnerList.Rows.Count > 0)
            {
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();

                dgvVehOwnerList.Focus();
                dgvVehOwnerList.Visible = false;
                txtPARTICULAR.Focus();
            }
        }

        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            { this.dgvVehOwnerList.Visible = false; }
        }

        /// <summary>
        /// Works like the supplier search: each key release rebinds the vehicle list, and an empty
        /// box hides it.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                dgvVehOwnerList.DataSource = null;
                dgvVehOwnerList.Visible = false;
            }
            else
            {
                dgvVehOwnerList.Visible = true;
                dgvVehOwnerList.DataSource = PopulateVehicleNoDataGridView();
                if (dgvVehOwnerList.Rows.Count > 0)
                {
                    dgvVehOwnerList.Rows[0].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[0].Cells[0];
                }
            }
        }

        /// <summary>
        /// Runs SP_LEDGERKEYUP with action "VEHICLE" and the trimmed vehicle number as the search
        /// term. It returns null for an empty term or on a database error.
        /// </summary>
        private DataTable PopulateVehicleNoDataGridView()
        {
            if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                try
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con); cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd); da.SelectCommand.Parameters.AddWithValue("@Action", "VEHICLE");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtVEHICLENO.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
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
            else
            {
                return null;
            }
        }

        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
        }

        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }

        /// <summary>
        /// Up and Down move the highlighted row. Enter copies the current cell's row's first column
        /// and moves focus on to the particular box. Escape returns to the vehicle box with its
        /// text selected.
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

            if (e.KeyCode == Keys.Return && dgvVehOwnerList.Rows.Count > 0)
            {
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();

                dgvVehOwnerList.Visible = false;
                txtPARTICULAR.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }

        /// <summary>
        /// Moves the vehicle selection up one row, does nothing at the first row, and discards any
        /// exception.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                if (this.dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int n = dgvVehOwnerList.Rows.Count;
                    int curindex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (curindex == 0) { return; }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[curindex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
    }
}
