/*
 * Handles the events of a debit note entry form: clearing the entry, deleting a saved note,
 * keyboard navigation, removing item rows, and opening search and ledger windows. Supplier and
 * vehicle lookups work the same way: each key release in the text box queries SP_LEDGERKEYUP into
 * a grid, Down moves into that grid, and Enter copies a row back into the form. Form-level fields
 * are shared by all handlers, both the data objects (con, cmd, da, dt) and the picked values
 * (statetype, pvtype, particularuom, settamount) that BINDTAX and the totals read. The
 * rbtnNEW/rbtnMODIFY choice decides whether a reset also calls GETREFERENCEBIND for a reference
 * number or leaves it blank to be entered.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class DEBITNOTEENTRY : Form
    {
        #region --------- BUTTON RESET CODE  ---------
        /// <summary>
        /// Returns the form to a blank entry: hides and unbinds the three lookup grids, empties the
        /// item grid and totals, sets quantity back to 1 and the invoice date to today, and
        /// restores statetype to "INTRA" before BINDTAX runs. It also ticks chkISLEDGER, which
        /// cmbFIRM_TextChanged does not do.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSupplierList.DataSource = null;
            dgvSupplierList.Visible = false;
            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;
            // DataSource is set to null before Rows.Clear(), so the grid holds no bound source
            // when its rows are removed.
            dgvITEM.DataSource = null; dgvITEM.Rows.Clear();

            txtVEHICLENO.Text = ""; txtSUPPLIERID.Text = ""; txtSUPPLIERNAME.Text = ""; txtPARTICULAR.Text = ""; particularuom = "";
            txtMRP.Text = ""; txtPURCOST.Text = ""; txtQUANTITY.Text = "1"; txtAMOUNT.Text = ""; txtREMARK.Text = ""; dateINVOICE.Text = DateTime.Now.ToString("dd/MM/yyyy");
            txtTOTQTY.Text = ""; txtTAXAMT.Text = ""; txtNONTAXAMT.Text = ""; txtSGST.Text = ""; txtCGST.Text = "";
            // statetype is set to "INTRA" before BINDTAX() on the next line, so the tax setup
            // always starts from the default state type until a supplier is picked again.
            txtIGST.Text = ""; txtROUNDOFF.Text = ""; txtGROSSAMOUNT.Text = ""; settamount = 0; statetype = "INTRA"; chkISLEDGER.Checked = true;
            BINDTAX(); DEFPARTICULARBIND();

            #region --------- RESETING TXTEXNO BASED ON RADIOBUTTON CHECK ---------
            txtREFERENCENO.Text = ""; txtINVOICENO.Text = "";
            // Only new mode gets a reference number from GETREFERENCEBIND. In modify mode the
            // reference stays blank so the user can enter or search for an existing note.
            if (rbtnNEW.Checked == true) { GETREFERENCEBIND(); } else { }
            cmbFIRM.Focus();
            #endregion
        }
        #endregion
        #region --------- BUTTON CLOSE CODE  ---------
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // Closing needs OK in the prompt; Cancel keeps the form open with its data unchanged.
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning",System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
            {
                this.Close();
            }
        }
        #endregion
        #region --------- PARTICULAR TEXT CHANGED CODE  ---------
        private void cmbPARTICULAR_TextChanged(object sender, EventArgs e)
        {
        }
        #endregion
        /// <summary>
        /// Looks up the product named in txtPARTICULAR (trimmed) in PCSNP_PRODUCTMASTER and copies
        /// the first matching row into the form. PURTAX goes to the tax combo, MRP and PURRATE go
        /// to the price boxes, DISCPER and TYPE go to fields, and QOH is shown in label11. If
        /// nothing matches, the user is told and the same controls get fallback values.
        /// </summary>
        private void GETPARTICULARINFO()
        {
            try
            {
                string strq = "select PURTAX,TAX,MRP,PURRATE,SALERATE,DISCPER,QOH,TYPE from PCSNP_PRODUCTMASTER where PRODUCTNAME=@PRODUCTNAME";
                da = new SqlDataAdapter(strq, con);
                da.SelectCommand.Parameters.AddWithValue("@PRODUCTNAME", txtPARTICULAR.Text.Trim());
                dsPARTICULARDETAIL = new DataSet();
                // Fill opens and closes the connection itself when it is closed. The Close in
                // finally also covers the case where the connection was already open.
                da.Fill(dsPARTICULARDETAIL, "PCSNP_PRODUCTMASTER");// fill dataset
                if (dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows.Count > 0)
                {
                    // Only Rows[0] is read. If several products share the name, the first row
                    // returned wins.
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
                    // Fallback for an unknown product: tax "NT", zero price and stock, quantity 1,
                    // empty amount and type, and focus goes back to the particular box for another
                    // try.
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
            catch (SqlException ms)
            {
                MessageBox.Show(ms.Message);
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
        #region --------- BUTTON DELETE CODE  ---------
        /// <summary>
        /// Deletes a saved debit note. It only acts in modify mode with a reference number present.
        /// SP_MANAGEPRBMQOH runs with Action "1", then the matching PCSNP_TRIPHISTORY row (by
        /// number, session, sub-firm and firm) is marked with status "D" and the current user id in
        /// buid. After that the cancel is logged and the form is reset.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked == true)
                {
                    if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                    {
                        // An empty reference shows a tooltip on the box. The txtREFERENCENO
                        // keypress handler is not shown here, so this tooltip stays until hidden
                        // elsewhere.
                        toolTip.ToolTipTitle = "EMPTY"; toolTip.Show("DEBIT NOTE REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                        txtREFERENCENO.Focus();
                    }
                    else
                    {
                        cmd = new SqlCommand("SP_MANAGEPRBMQOH", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        // The procedure gets the action code, the note reference, the machine
                        // name, the session, the selected sub-firm and the organization as firm.
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@ReferenceNo", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@MachName", mname);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        // The connection stays open for both commands, which run in one
                        // transaction, so if the second one fails the stock change is not kept.
                        con.Open();
                        SqlTransaction tran = con.BeginTransaction();
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();
                        // The row is only flagged with status "D", not removed. All four key
                        // columns must match, so a reference number from another session or
                        // sub-firm has no effect.
                        string strMQ = "update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_No=@TH_No and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(strMQ, con, tran);
                        cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                        cmd.Parameters.AddWithValue("@TH_CUid", buid);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.ExecuteNonQuery();
                        tran.Commit();
                        con.Close();
                        #region ---- CAPTURE OPERATIONAL LOG  -----
                        // The operational log is written only after Commit and Close succeed, so a
                        // failed delete is never logged as "CANCEL".
                        this.CAPTUREOPERATIONALLOG("CANCEL");
                        #endregion
                        MessageBox.Show("DEBIT NOTE ENTRY DELETED SUCCESSFULLY");
                        #region ---- SET DATAGRIDVIEW SOURCE NULL  / DATAGRIDVIEW VISIBLE FALSE ---
                        dgvVehOwnerList.DataSource = null;
                        dgvVehOwnerList.Visible = false;
                        dgvSupplierList.DataSource = null;
                        dgvSupplierList.Visible = false;
                        dgvMaterialList.DataSource = null;
                        dgvMaterialList.Visible = false;
                        dgvITEM.DataSource = null;
                        dgvITEM.Rows.Clear();
                        #endregion
                        #region --------- SETTING BLANK TO CONTROLS  ---------
                        // Same clearing as btnRESET_Click, except the invoice date is kept and the
                        // reference box is cleared here as well.
                        txtREFERENCENO.Text = ""; txtVEHICLENO.Text = "";
                        txtSUPPLIERID.Text = "";
                        txtSUPPLIERNAME.Text = "";
                        txtPARTICULAR.Text = "";
                        particularuom = ""; txtMRP.Text = "";
                        txtPURCOST.Text = ""; txtQUANTITY.Text = "1";
                        txtAMOUNT.Text = ""; txtREMARK.Text = ""; txtINVOICENO.Text = ""; txtTOTQTY.Text = ""; txtTAXAMT.Text = "";
                        txtNONTAXAMT.Text = ""; txtSGST.Text = ""; txtCGST.Text = ""; txtIGST.Text = ""; txtROUNDOFF.Text = "";
                        txtGROSSAMOUNT.Text = ""; statetype = "INTRA"; chkISLEDGER.Checked = true; BINDTAX(); DEFPARTICULARBIND();
                        settamount = 0;
                        if (rbtnNEW.Checked == true) { GETREFERENCEBIND(); } else { }
                        cmbFIRM.Focus();
                        #endregion
                    }
                }
                else { }
            }
            catch (SqlException ms)
            {
                MessageBox.Show(ms.Message);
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
        /// <summary>
        /// Form-wide key handling. It only runs while no lookup grid is visible, so Enter and arrow
        /// keys inside an open supplier, vehicle or material list reach that list's own handlers
        /// instead.
        /// </summary>
        private void DEBITNOTEENTRY_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgvSupplierList.Visible == false && dgvVehOwnerList.Visible == false && dgvMaterialList.Visible == false)
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                {
                    // Enter or Tab in an empty particular box jumps straight to chkISLEDGER, which
                    // ends item entry. With text present, focus moves to the next control as for
                    // any other field.
                    if (txtPARTICULAR.Focused == true)
                    {
                        if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                        {
                            if (string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
                            {
                                chkISLEDGER.Focus();
                            }
                            else
                            {
                                // SuppressKeyPress stops the Enter from also reaching the focused
                                // control as a keypress, so it is not typed or acted on there
                                // after focus moves.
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
                // Escape asks for confirmation; OK closes the form and Cancel returns without any
                // change.
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult res = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (res == System.Windows.Forms.DialogResult.OK) { Close(); }
                    if (res == System.Windows.Forms.DialogResult.Cancel) { return; }
                }
                // F1 opens the debit note search only in modify mode, for picking an existing
                // note. It passes helptext, session, the firm combo and organization to the search
                // form through the delPassPV delegate.
                if (e.KeyCode == Keys.F1)
                {
                    if (rbtnMODIFY.Checked == true)
                    {
                        helptext = "Debit Note Profile";
                        SEARCHFORM SF = new SEARCHFORM(this);
                        delPassPV delsea = new delPassPV(SF.TXTPDATA); delsea(helptext, session, cmbFIRM, organization);
                        SF.Owner = this;
                        SF.Show();
                    }
                }
                // Alt+1 calls DEFPARTICULARBIND again; every other Alt combination is ignored.
                if (e.Alt == true)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.D1:
                            DEFPARTICULARBIND();
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Opens the search window with the "SE Customer Profile" help text so a supplier can be
        /// picked there. The window is owned by this form and shown modelessly, so this form stays
        /// usable.
        /// </summary>
        private void pbSUPPHELP_Click(object sender, EventArgs e)
        {
            helptext = "SE Customer Profile";
            SEARCHFORM SF = new SEARCHFORM(this);
            delPassPV delsea = new delPassPV(SF.TXTPDATA); delsea(helptext, session, cmbFIRM, organization);
            SF.Owner = this;
            SF.Show();
        }
        /// <summary>
        /// Marking every keypress as handled blocks typing, and the KeyDown handler below blocks
        /// Delete. The supplier name therefore changes only when a lookup row is picked or the
        /// supplier id is cleared.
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
        /// <summary>
        /// CheckedChanged also fires when the button becomes unchecked, so the body only runs when
        /// new mode is switched on. RECALCULATE is called after the item grid is emptied, so it
        /// sees no rows. The method ends by getting a fresh reference number.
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
                dgvITEM.DataSource = null; dgvITEM.Rows.Clear();
                RECALCULATE();
                txtREFERENCENO.Text = ""; txtVEHICLENO.Text = ""; txtSUPPLIERID.Text = ""; txtSUPPLIERNAME.Text = "";
                txtPARTICULAR.Text = ""; particularuom = ""; txtMRP.Text = ""; txtPURCOST.Text = ""; txtQUANTITY.Text = "1";
                txtAMOUNT.Text = ""; txtREMARK.Text = ""; txtINVOICENO.Text = "";
                DEFPARTICULARBIND(); chkISLEDGER.Checked = true; GETREFERENCEBIND();
                cmbFIRM.Focus();
            }
        }

        /// <summary>
        /// Switching to modify mode clears the same fields as new mode but does not call
        /// GETREFERENCEBIND. The reference box stays empty until the user enters one or picks one
        /// with F1.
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
                dgvITEM.DataSource = null; dgvITEM.Rows.Clear();
                RECALCULATE();
                txtREFERENCENO.Text = ""; txtINVOICENO.Text = ""; txtVEHICLENO.Text = ""; txtSUPPLIERID.Text = "";
                txtSUPPLIERNAME.Text = ""; txtPARTICULAR.Text = ""; particularuom = ""; txtMRP.Text = ""; txtPURCOST.Text = ""; txtQUANTITY.Text = "1";
                txtAMOUNT.Text = ""; txtREMARK.Text = ""; txtPARTICULAR.Text = ""; chkISLEDGER.Checked = true;
                cmbFIRM.Focus();
            }
        }

        /// <summary>
        /// A blank invoice number is filled with the reference number when the box loses focus. For
        /// example, with reference "DN15" and an empty invoice box, the invoice number becomes
        /// "DN15".
        /// </summary>
        private void txtINVOICENO_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
            {
                txtINVOICENO.Text = txtREFERENCENO.Text.Trim();
            }
        }

        private void txtINVOICENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtINVOICENO);
        }

        /// <summary>
        /// Clicks on header cells (index -1) are ignored. A click in column 0 of a row removes that
        /// item.
        /// </summary>
        private void dgvITEM_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex == 0)
            {
                dgvITEM.Rows.RemoveAt(e.RowIndex);
                count = 1;
                // After a removal, column 1 is renumbered from 1 in grid order. For example, rows
                // numbered 1, 2, 3 with row 2 removed become 1, 2. RECALCULATE then runs on the
                // remaining rows.
                for (int i = 0; i < dgvITEM.Rows.Count; i++)
                {
                    dgvITEM.Rows[i].Cells[1].Value = count.ToString();
                    count = count + 1;
                }
                RECALCULATE();
            }
        }

        private void pbPRODUCTHELP_Click(object sender, EventArgs e)
        {
            // Opens the search window for a particular, using the same delegate handoff as the
            // supplier search but a different help text.
            helptext = "Debit Note Particular Profile";
            SEARCHFORM SF = new SEARCHFORM(this);
            delPassPV delsea = new delPassPV(SF.TXTPDATA); delsea(helptext, session, cmbFIRM, organization);
            SF.Owner = this;
            SF.Show();
        }
        #region --------- QUANTITY LEAVE EVENT CODE  ---------
        private void txtQUANTITY_Leave(object sender, EventArgs e)
        {
            // A blank quantity becomes "0.00" on leave, so the box never stays empty.
            if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim())) { txtQUANTITY.Text = "0.00"; } else { }
        }
        #endregion
        #region --------- PURCHASE COST LEAVE EVENT CODE  ---------
        private void txtPURCOST_Leave(object sender, EventArgs e)
        {
            // A blank purchase cost becomes "0.00" on leave, the same rule as for quantity.
            if (string.IsNullOrEmpty(txtPURCOST.Text.Trim())) { txtPURCOST.Text = "0.00"; } else { }
        }
        #endregion
        #region --------- AMOUNT KEY PRESS EVENT CODE  ---------
        /// <summary>
        /// Accepts digits, control keys such as Backspace, and a single decimal point. For example,
        /// with "12.5" already typed, a second '.' is rejected; other characters are always
        /// rejected. Pasted text does not go through this check.
        /// </summary>
        private void txtAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtAMOUNT.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
        }
        #endregion
        #region --------- FIRM CODE KEYDOWN EVENT  ---------
        /// <summary>
        /// Delete is swallowed, and the KeyPress handler below swallows typed characters, so the
        /// firm can only be changed by choosing an item from the combo.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
            else { }
        }
        #endregion
        #region --------- FIRM CODE  KEYPRESS EVENT CODE  ---------
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        #endregion

        /// <summary>
        /// Only acts in new mode. Ticking copies the current reference number into the invoice box,
        /// and unticking empties it. In modify mode the invoice number is left alone.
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
            else
            { }
        }

        /// <summary>
        /// Toolbar "New" does the same clearing as the Reset button, including a new reference
        /// number in new mode.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSupplierList.DataSource = null;
            dgvSupplierList.Visible = false;
            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;
            dgvITEM.DataSource = null;dgvITEM.Rows.Clear();

            txtVEHICLENO.Text = ""; txtSUPPLIERID.Text = ""; txtSUPPLIERNAME.Text = ""; txtPARTICULAR.Text = ""; particularuom = "";
            txtMRP.Text = ""; txtPURCOST.Text = ""; txtQUANTITY.Text = "1"; txtAMOUNT.Text = ""; txtREMARK.Text = ""; dateINVOICE.Text = DateTime.Now.ToString("dd/MM/yyyy");
            txtTOTQTY.Text = ""; txtTAXAMT.Text = ""; txtNONTAXAMT.Text = ""; txtSGST.Text = ""; txtCGST.Text = "";
            txtIGST.Text = ""; txtROUNDOFF.Text = ""; txtGROSSAMOUNT.Text = ""; settamount = 0; statetype = "INTRA";chkISLEDGER.Checked = true;
            BINDTAX(); DEFPARTICULARBIND();

            #region --------- RESETING TXTEXNO BASED ON RADIOBUTTON CHECK ---------
            txtREFERENCENO.Text = "";  txtINVOICENO.Text = "";
            if (rbtnNEW.Checked == true) { GETREFERENCEBIND(); } else { }
            cmbFIRM.Focus();
            #endregion
        }

        /// <summary>
        /// Any change of firm throws away the entry in progress, since lookups, numbering and the
        /// trip history key all depend on the firm. Unlike Reset, it leaves chkISLEDGER as it is.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSupplierList.DataSource = null;
            dgvSupplierList.Visible = false;
            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;
            dgvITEM.DataSource = null; dgvITEM.Rows.Clear();
            
            txtVEHICLENO.Text = ""; txtSUPPLIERID.Text = ""; txtSUPPLIERNAME.Text = ""; txtPARTICULAR.Text = ""; particularuom = "";
            txtMRP.Text = ""; txtPURCOST.Text = ""; txtQUANTITY.Text = "1"; txtAMOUNT.Text = ""; txtREMARK.Text = ""; dateINVOICE.Text = DateTime.Now.ToString("dd/MM/yyyy");
            txtTOTQTY.Text = ""; txtTAXAMT.Text = ""; txtNONTAXAMT.Text = ""; txtSGST.Text = ""; txtCGST.Text = "";
            txtIGST.Text = ""; txtROUNDOFF.Text = ""; txtGROSSAMOUNT.Text = ""; settamount = 0; statetype = "INTRA";
            BINDTAX(); DEFPARTICULARBIND();

            #region --------- RESETING TXTEXNO BASED ON RADIOBUTTON CHECK ---------
            txtREFERENCENO.Text = ""; txtINVOICENO.Text = "";
            if (rbtnNEW.Checked == true) { GETREFERENCEBIND(); } else { }
            cmbFIRM.Focus();
            #endregion
        }

        /// <summary>
        /// Opens the party outstanding ledger for the chosen supplier, with both the from and to
        /// dates set to the invoice date. sdw is set to "N", and pvtype is passed as it was last
        /// set by a supplier pick, so it may be empty if no supplier was chosen. The data goes to
        /// the report form through the delPASSLEDGERDATA delegate before the form is shown.
        /// </summary>
        private void btnLEDGER_Click(object sender, EventArgs e)
        {
            frmdt = dateINVOICE.Text;
            todt = dateINVOICE.Text;
            partyname = txtSUPPLIERNAME.Text;
            partycode = txtSUPPLIERID.Text.Trim();
            sdw = "N";
            TRANSPORTMANAGEMENTSOFTWARE.REPORT.PARTYOUTSTANDINGLEDGERFORM LDG = new TRANSPORTMANAGEMENTSOFTWARE.REPORT.PARTYOUTSTANDINGLEDGERFORM(this);
            delPASSLEDGERDATA delDATA = new delPASSLEDGERDATA(LDG.DATA); delDATA("DEBIT NOTE ENTRY", frmdt, todt, partyname,partycode,sdw,pvtype, session, cmbFIRM, organization);
            LDG.Show();
        }

        private void txtSUPPLIERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtSUPPLIERID);
        }

        /// <summary>
        /// Down moves focus into the supplier grid and moves the highlighted row down by one,
        /// stopping at the last row. Enter takes the supplier straight from the box.
        /// </summary>
        private void txtSUPPLIERID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvSupplierList;
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int iRowCount = dgvSupplierList.Rows.Count;
                    int iSelectedIndex = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (iSelectedIndex == iRowCount - 1) { return; }
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[(iSelectedIndex + 1)].Selected = true;
                    dgvSupplierList.CurrentCell = dgvSupplierList.Rows[iSelectedIndex + 1].Cells[0];
                }
            }
            // Enter in the text box always takes row 0, the first match, whatever row is
            // highlighted. To use another row, the user presses Enter inside the grid. Columns 0,
            // 1, 4 and 7 fill the id, name, pvtype and statetype, so they must match the columns
            // SP_LEDGERKEYUP returns for "LEDGER OTHER".
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvSupplierList.Visible == true && dgvSupplierList.Rows.Count > 0)
                {
                    txtSUPPLIERID.Text = dgvSupplierList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtSUPPLIERNAME.Text = dgvSupplierList.Rows[0].Cells[1].FormattedValue.ToString();
                    pvtype = dgvSupplierList.Rows[0].Cells[4].FormattedValue.ToString();
                    statetype = dgvSupplierList.Rows[0].Cells[7].FormattedValue.ToString();
                    // BINDTAX runs again because statetype has just changed to the supplier's
                    // value.
                    BINDTAX();
                    dgvSupplierList.Focus();
                    dgvSupplierList.Visible = false;
                    txtREMARK.Focus();
                }
            }
        }

        private void txtSUPPLIERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Hides the supplier grid only when KeyData equals this exact key combination.
            if (e.KeyData == (Keys.Shift | Keys.Back | Keys.LButton))
            {
                dgvSupplierList.Visible = false;
            }
        }

        /// <summary>
        /// Every key release with non-blank text queries the database again and rebinds the grid.
        /// The first row is then made selected and current, so Enter and Down start from it.
        /// Clearing the box hides and unbinds the grid.
        /// </summary>
        private void txtSUPPLIERID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
            {
                dgvSupplierList.Visible = true;
                dgvSupplierList.DataSource = PopulateSupplierDataGridView();
                if (dgvSupplierList.Rows.Count > 0)
                {
                    dgvSupplierList.Rows[0].Selected = true;
                    dgvSupplierList.CurrentCell = dgvSupplierList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvSupplierList.DataSource = null;
                dgvSupplierList.Visible = false;
            }
        }
        /// <summary>
        /// Runs SP_LEDGERKEYUP with action "LEDGER OTHER" and the trimmed id text as the search
        /// term, and returns the filled table. It returns null for blank text or on an
        /// SqlException, and binding null simply empties the grid. Other exception types are not
        /// caught here.
        /// </summary>
        private DataTable PopulateSupplierDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER OTHER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSUPPLIERID.Text.Trim());
                    dt = new DataTable();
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
                con.Close();
            }
        }

        /// <summary>
        /// Clearing the supplier id also clears the name. pvtype and statetype keep their last
        /// values.
        /// </summary>
        private void txtSUPPLIERID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
            {
                txtSUPPLIERNAME.Text = "";
            }
        }

        /// <summary>
        /// Clears the selection the grid makes when it binds. Choosing the row to highlight is left
        /// to the KeyUp handler.
        /// </summary>
        private void dgvSupplierList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSupplierList.ClearSelection();
        }

        /// <summary>
        /// Keyboard handling inside the supplier grid. Up and Down move the highlight, Enter copies
        /// the current row into the form, and Escape returns to the id box with its text selected
        /// while the grid stays visible.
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
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvSupplierList.Rows.Count > 0)
                {
                    // This path reads the row of CurrentCell, not row 0. The current cell is set
                    // by the text box's KeyUp and Down handlers and by the grid's own navigation.
                    txtSUPPLIERID.Text = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtSUPPLIERNAME.Text = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    pvtype = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[4].FormattedValue.ToString();
                    statetype = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[7].FormattedValue.ToString();
                    BINDTAX();
                    dgvSupplierList.Visible = false;
                    txtREMARK.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtSUPPLIERID.Select(0, txtSUPPLIERID.Text.Trim().Length);
                txtSUPPLIERID.Focus();
            }
        }
        /// <summary>
        /// Moves the selected row up by one, stopping at the first row, and does not change
        /// CurrentCell. Any exception is caught and ignored.
        /// </summary>
        private void moveSupplierLedgerUp()
        {
            try
            {
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int iRowCount = dgvSupplierList.Rows.Count;
                    int iSelectedIndex = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (iSelectedIndex == 0) { return; }
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[(iSelectedIndex - 1)].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the selected row down by one, stopping at the last row. It has the same limits as
        /// the Up version.
        /// </summary>
        private void moveSupplierLedgerDown()
        {
            try
            {
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int iRowCount = dgvSupplierList.Rows.Count;
                    int iSelectedIndex = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (iSelectedIndex == iRowCount - 1) { return; }
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[(iSelectedIndex + 1)].Selected = true;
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
        /// Vehicle lookup keys, following the supplier pattern. Down moves into the grid and
        /// advances the highlight. Enter takes the vehicle number from column 0 of the first row
        /// and moves focus to the particular box.
        /// </summary>
        private void txtVEHICLENO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvVehOwnerList;
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int iRowCount = dgvVehOwnerList.Rows.Count;
                    int iSelectedIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (iSelectedIndex == iRowCount - 1) { return; }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[(iSelectedIndex + 1)].Selected = true;
                    dgvVehOwnerList.CurrentCell = dgvVehOwnerList.Rows[iSelectedIndex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvVehOwnerList.Visible == true && dgvVehOwnerList.Rows.Count > 0)
                {
                    txtVEHICLENO.Text = dgvVehOwnerList.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvVehOwnerList.Focus();
                    dgvVehOwnerList.Visible = false;
                    txtPARTICULAR.Focus();
                }
            }
        }

        /// <summary>
        /// Hides the vehicle grid for the same exact key combination used for the supplier box.
        /// </summary>
        private void txtVEHICLENO_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Back | Keys.LButton))
            {
                dgvVehOwnerList.Visible = false;
            }
        }

        /// <summary>
        /// Queries the vehicle list again on every key release while the box has text, and selects
        /// the first row. An empty box hides and unbinds the grid.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
                dgvVehOwnerList.Visible = true;
                dgvVehOwnerList.DataSource = PopulateVehicleNoDataGridView(); 
                if (dgvVehOwnerList.Rows.Count > 0)
                {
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
        /// Runs SP_LEDGERKEYUP with action "VEHICLE" and the trimmed vehicle number as the search
        /// term. Like the supplier version, it returns null for blank text or a database error.
        /// </summary>
        private DataTable PopulateVehicleNoDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "VEHICLE");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtVEHICLENO.Text.Trim());
                    dt = new DataTable();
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
                con.Close();
            }
        }

        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
            {
            }
        }

        /// <summary>
        /// Clears the selection made on binding, so only the first-row selection from the KeyUp
        /// handler is shown.
        /// </summary>
        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }
    }
}
