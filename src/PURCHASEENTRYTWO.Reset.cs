/*
 * Handles the purchase-entry form's resets, deletion of a saved entry, keyboard shortcuts,
 * item-grid editing and supplier lookup. The reset paths (reset button, toolbar new, firm change,
 * mode switches and the clear after a delete) unbind and hide the three lookup grids, empty
 * dgvITEM and the entry boxes, then call some of BINDTAX, DEFPARTICULARBIND, BTNADDEDIT and, in
 * new mode, GETREFERENCEBIND. Supplier lookup starts in txtSUPPLIERID: a key release with text
 * present fills dgvSupplierList from SP_LEDGERKEYUP, arrow keys move the selection, and Return
 * copies a row into the supplier boxes, pvtype and statetype before BINDTAX runs again. The
 * handlers share the form's con, cmd and da fields and values such as statetype, settamount,
 * particularuom, particulartype and pvtype, and each method here that uses con closes it in
 * finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

#pragma warning disable 0168
#pragma warning disable 0219
#pragma warning disable 0649
#pragma warning disable 1591

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class PURCHASEENTRYTWO : Form
    {
        // CLEAR
        private void btnRESET_Click(object sender, EventArgs e)
        {
            // The three lookup grids are unbound and hidden first, because the form's KeyDown
            // shortcut handler does nothing while any of them is visible; leaving one shown would
            // disable Return, Tab, Escape and F1 navigation.
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;

            dgvSupplierList.DataSource = null;
            dgvSupplierList.Visible = false;

            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;

            // DataSource is set to null before Rows.Clear because a DataGridView that is still
            // data-bound throws when its rows are cleared directly.
            dgvITEM.DataSource = null;
            dgvITEM.Rows.Clear();

            txtVEHICLENO.Text = "";
            txtSUPPLIERID.Text = "";
            txtSUPPLIERNAME.Text = "";
            txtPARTICULAR.Text = "";
            particularuom = "";
            txtMRP.Text = "";
            txtPURCOST.Text = "";
            // Quantity starts at "1" rather than blank, so a new item line defaults to one unit.
            txtQUANTITY.Text = "1";
            txtAMOUNT.Text = "";
            txtREMARK.Text = "";
            // The fixed format string writes the date in day/month/year order whatever the
            // machine's culture is.
            dateINVOICE.Text = DateTime.Now.ToString("dd/MM/yyyy");
            txtTOTQTY.Text = "";
            txtTAXAMT.Text = "";
            txtNONTAXAMT.Text = "";
            txtSGST.Text = "";
            txtCGST.Text = "";
            txtIGST.Text = "";
            txtROUNDOFF.Text = "";
            txtGROSSAMOUNT.Text = "";
            txtTCSPER.Text = "";
            txtTCSAMT.Text = "";
            txtEXTRALABEL1.Text = "";
            txtOTHCHG.Text = "";
            txtNETAMOUNT.Text = "";
            settamount = 0;
            lblStock.Text = "";
            // statetype goes back to "INTRA" before BINDTAX is called below, the same order the
            // supplier pickers use when they set statetype from the chosen row and then call
            // BINDTAX.
            statetype = "INTRA";
            chkISLEDGER.Checked = true;

            BINDTAX();
            DEFPARTICULARBIND();

            txtREFERENCENO.Text = "";
            txtINVOICENO.Text = "";

            // GETREFERENCEBIND runs only in new mode; in modify mode the reference box stays empty
            // and the F1 search in the KeyDown handler is used to load an existing entry.
            BTNADDEDIT();
            if (rbtnNEW.Checked == true)
            {
                GETREFERENCEBIND();
            }
            cmbFIRM.Focus();
        }

        // CLOSE
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // The same OK/Cancel prompt guards this button, the Escape key and the toolbar close;
            // only OK closes the form.
            DialogResult dr = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

            if (dr == DialogResult.OK)
            {
                Close();
            }
        }

        // PRODUCT NAME CHANGES
        private void cmbPARTICULAR_TextChanged(object sender, EventArgs e)
        {

        }

        // PRODUCT DETAIL GET
        private void GETPARTICULARINFO()
        {
            // Looks the product up by its trimmed name with a parameterised query and copies the
            // first match into the entry fields; the tax box gets the PURTAX column, the purchase
            // cost box gets PURRATE, and the QOH column is shown in lblStock.
            try
            {
                string passQUERY = "select PURTAX,TAX,MRP,PURRATE,SALERATE,DISCPER,QOH,TYPE from TELRONO_PRODUCTMASTER where PRODUCTNAME=@PRODUCTNAME";

                // Fill opens con when it is closed and returns it to that state; the close in
                // finally also covers the case where con was already open when Fill ran.
                da = new SqlDataAdapter(passQUERY, con);
                da.SelectCommand.Parameters.AddWithValue("@PRODUCTNAME", txtPARTICULAR.Text.Trim());
                dsPARTICULARDETAIL = new DataSet();
                da.Fill(dsPARTICULARDETAIL, "TELRONO_PRODUCTMASTER");

                // With more than one row for the same name, only Rows[0] is used.
                if (dsPARTICULARDETAIL.Tables["TELRONO_PRODUCTMASTER"].Rows.Count > 0)
                {
                    cmbTAX.Text = dsPARTICULARDETAIL.Tables["TELRONO_PRODUCTMASTER"].Rows[0]["PURTAX"].ToString();
                    txtMRP.Text = dsPARTICULARDETAIL.Tables["TELRONO_PRODUCTMASTER"].Rows[0]["MRP"].ToString();
                    txtPURCOST.Text = dsPARTICULARDETAIL.Tables["TELRONO_PRODUCTMASTER"].Rows[0]["PURRATE"].ToString();
                    discper = dsPARTICULARDETAIL.Tables["TELRONO_PRODUCTMASTER"].Rows[0]["DISCPER"].ToString();
                    particulartype = dsPARTICULARDETAIL.Tables["TELRONO_PRODUCTMASTER"].Rows[0]["TYPE"].ToString();
                    lblStock.Text = dsPARTICULARDETAIL.Tables["TELRONO_PRODUCTMASTER"].Rows[0]["QOH"].ToString();
                }
                else
                {
                    // When nothing matches, the line fields fall back to tax "NT", zero MRP, cost
                    // and stock, quantity 1 and an empty type, and focus returns to the particular
                    // box so the name can be retyped.
                    MessageBox.Show("PARTICULAR NOT FOUND");
                    cmbTAX.Text = "NT";
                    txtMRP.Text = "0";
                    txtPURCOST.Text = "0";
                    txtQUANTITY.Text = "1";
                    discper = "0";
                    lblStock.Text = "0";
                    txtLINEDISC.Text = "";
                    txtAMOUNT.Text = "";
                    particulartype = "";

                    txtPARTICULAR.Focus();
                }
            }
            catch (SqlException ex)
            {
                // Any failure is only reported; the entry fields keep whatever values they had
                // before the lookup.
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

        // DELETE BILL
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletion is possible only in modify mode; in new mode the click does nothing,
                // and an empty reference shows an EMPTY tooltip and puts focus back in the
                // reference box.
                if (rbtnMODIFY.Checked == true)
                {
                    if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("PURCHASE REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                        txtREFERENCENO.Focus();
                    }
                    else
                    {
                        //CANCEL PURCHASE IN MATERIAL
                        cmd = new SqlCommand("SP_MANAGEPRBMQOH", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        // The stored procedure gets @Action as the string "1" and identifies the
                        // entry by reference number, machine name, session, the selected firm text
                        // as @SubFirm and organization as @Firm.
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@ReferenceNo", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@MachName", mname);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        // BeginTransaction needs the connection opened on the line above, and the
                        // command must be given the transaction before it executes, because
                        // SqlClient refuses a command on a connection that has a pending local
                        // transaction it was not enrolled in.
                        SqlTransaction tran = con.BeginTransaction();
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();


                        //CANCEL IN PURCHASE HISTORY TABLE
                        string passQUERY = "update TELRONO_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_No=@TH_No and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";

                        // Both steps run in one transaction on the open connection, so they commit
                        // together; closing the connection before the commit rolls both back.
                        cmd = new SqlCommand(passQUERY, con, tran);

                        // The history row is not removed: it is marked with status "D" and stamped
                        // with buid, and the match on number, session, sub-firm and firm leaves
                        // rows with the same number under another session or firm untouched.
                        cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                        cmd.Parameters.AddWithValue("@TH_CUid", buid);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);

                        cmd.ExecuteNonQuery();
                        tran.Commit();
                        con.Close();

                        // The operational log entry and the success message come only after the
                        // commit; an exception before it skips straight to the catch and the
                        // finally.
                        CAPTUREOPERATIONALLOG("CANCEL");
                        MessageBox.Show("PURCHASE ENTRY DELETED SUCCESSFULLY");

                        // After a delete the form is cleared much like the reset button, but the
                        // invoice date is left as it was and settamount is zeroed after BINDTAX
                        // and DEFPARTICULARBIND instead of before.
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
                        txtTCSPER.Text = "";
                        txtTCSAMT.Text = "";
                        txtEXTRALABEL1.Text = "";
                        txtOTHCHG.Text = "";
                        txtNETAMOUNT.Text = "";
                        statetype = "INTRA";
                        lblStock.Text = "";
                        chkISLEDGER.Checked = true;

                        BINDTAX();
                        DEFPARTICULARBIND();
                        settamount = 0;
                        BTNADDEDIT();
                        if (rbtnNEW.Checked == true)
                        {
                            GETREFERENCEBIND();
                        }
                        cmbFIRM.Focus();
                    }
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

        // SHORTKEYS
        private void PRODUCTPURCHASEENTRY_KeyDown(object sender, KeyEventArgs e)
        {
            // All shortcuts are skipped while a lookup list is shown, so Return, Escape and the
            // arrow keys then reach the list handlers such as dgvSupplierList_KeyDown instead.
            if (dgvSupplierList.Visible == false && dgvVehOwnerList.Visible == false && dgvMaterialList.Visible == false)
            {
                // Return and Tab both move to the next control in tab order; SuppressKeyPress
                // keeps the Return from also reaching the control that had focus.
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    if (txtPARTICULAR.Focused)
                    {
                        if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                        {
                            // An empty particular box sends Return or Tab straight to txtTCSPER,
                            // skipping the controls in between, and in this case the key is not
                            // suppressed.
                            if (string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
                            {
                                txtTCSPER.Focus();
                            }
                            else
                            {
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
                    DialogResult dr = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

                    if (dr == DialogResult.OK)
                    {
                        Close();
                    }
                    else if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // F1 works only in modify mode; it opens SEARCHFORM without blocking, passing the
                // help text, session, firm combo and organization through the delPassPV delegate
                // bound to gf.TXTPDATA, and sets this form as its owner.
                if (e.KeyCode == Keys.F1 && rbtnMODIFY.Checked == true)
                {
                    // PURCHASE NO
                    helptext = "Purchase Profile Two";
                    SEARCHFORM gf = new SEARCHFORM(this);
                    delPassPV passValue = new delPassPV(gf.TXTPDATA);
                    passValue(helptext, session, cmbFIRM, organization);
                    gf.Owner = this;
                    gf.Show();
                }
                // Alt+1 re-runs DEFPARTICULARBIND without clearing anything else.
                if (e.Alt && e.KeyCode == Keys.D1)
                {
                    DEFPARTICULARBIND();
                }
            }
        }

        // CLOSE FORM
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

            if (dr == DialogResult.OK)
            {
                Close();
            }
        }

        // SUPPLIER NAME
        private void txtSUPPLIERNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character, Backspace included, is marked handled, and the KeyDown
            // handler below blocks Delete, which raises no KeyPress; the supplier name therefore
            // changes only through code such as supplier selection or a reset.
            e.Handled = true;
        }

        private void txtSUPPLIERNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        // NEW MODE
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when the button is unchecked, so the work happens only
            // when new mode becomes active.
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

                // Instead of clearing the total boxes, this switch calls RECALCULATE once the item
                // grid is empty; the invoice date, statetype, settamount and BINDTAX are left as
                // they were.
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
                txtTCSPER.Text = "";
                txtTCSAMT.Text = "";
                txtEXTRALABEL1.Text = "";
                txtOTHCHG.Text = "";
                txtINVOICENO.Text = "";
                lblStock.Text = "";

                DEFPARTICULARBIND();

                BTNADDEDIT();
                chkISLEDGER.Checked = true;
                // GETREFERENCEBIND is called unconditionally here because this branch runs only in
                // new mode.
                GETREFERENCEBIND();
                cmbFIRM.Focus();
            }
        }

        // MODIFY
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            // Switching to modify clears the same entry fields as new mode but calls neither
            // DEFPARTICULARBIND nor GETREFERENCEBIND, leaving the reference box empty for the F1
            // search.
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
                txtTCSPER.Text = "";
                txtTCSAMT.Text = "";
                txtEXTRALABEL1.Text = "";
                txtOTHCHG.Text = "";
                txtPARTICULAR.Text = "";
                lblStock.Text = "";
                chkISLEDGER.Checked = true;

                BTNADDEDIT();
                cmbFIRM.Focus();
            }
        }

        // INVOICE NO
        private void txtINVOICENO_Leave(object sender, EventArgs e)
        {
            // Leaving the invoice box empty copies the trimmed reference number into it, so a
            // blank invoice number is replaced on leave.
            if (string.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
            {
                txtINVOICENO.Text = txtREFERENCENO.Text.Trim();
            }
        }

        // KEYPRESS
        private void txtINVOICENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing in the box hides any tooltip currently shown on it.
            toolTip.Hide(txtINVOICENO);
        }

        // DGVITEM CELL CLICK
        private void dgvITEM_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report -1 for the row or column index, so they are ignored before any
            // Rows[] access.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            // Column 0 is excluded because its content click removes the row, and column 4 is
            // excluded as well, although cell 4 is still read below into the MRP box.
            if (e.ColumnIndex == 1 || e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 5 || e.ColumnIndex == 6 || e.ColumnIndex == 7 || e.ColumnIndex == 8 || e.ColumnIndex == 9 || e.ColumnIndex == 10)
            {
                // The row's cells are loaded back into the entry boxes (2 vehicle, 3 particular, 4
                // MRP, 5 cost, 6 quantity, 7 line discount, 10 tax, 21 type, 22 unit), rowmodIndex
                // records the clicked row, and btnADD switches to its EDIT caption and image.
                rowmodIndex = e.RowIndex;

                txtVEHICLENO.Text = dgvITEM.Rows[e.RowIndex].Cells[2].FormattedValue.ToString();
                txtPARTICULAR.Text = dgvITEM.Rows[e.RowIndex].Cells[3].FormattedValue.ToString();
                txtMRP.Text = dgvITEM.Rows[e.RowIndex].Cells[4].FormattedValue.ToString();
                txtPURCOST.Text = dgvITEM.Rows[e.RowIndex].Cells[5].FormattedValue.ToString();
                cmbTAX.Text = dgvITEM.Rows[e.RowIndex].Cells[10].FormattedValue.ToString();
                txtQUANTITY.Text = dgvITEM.Rows[e.RowIndex].Cells[6].FormattedValue.ToString();
                txtLINEDISC.Text = dgvITEM.Rows[e.RowIndex].Cells[7].FormattedValue.ToString();
                particulartype = dgvITEM.Rows[e.RowIndex].Cells[21].FormattedValue.ToString();
                particularuom = dgvITEM.Rows[e.RowIndex].Cells[22].FormattedValue.ToString();
                // The discount type is set to "P" whatever the row held.
                cmbDISCTYPE.Text = "P";
                pbRefresh.Visible = true;
                btnADD.Image = Properties.Resources.edit;
                btnADD.Text = "EDIT";

                txtPURCOST.Focus();
                txtPURCOST.SelectAll();
            }
        }

        // CLEAR GRID
        private void dgvITEM_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            // After the row is removed, column 1 is renumbered from 1, so removing the second of
            // rows 1, 2, 3 leaves 1, 2; RECALCULATE then runs on the remaining rows.
            if (e.ColumnIndex == 0)
            {
                dgvITEM.Rows.RemoveAt(e.RowIndex);
                count = 1;
                for (int i = 0; i < dgvITEM.Rows.Count; i++)
                {
                    dgvITEM.Rows[i].Cells[1].Value = count.ToString();
                    count++;
                }
                RECALCULATE();
            }
        }

        // GRID CLEAR SELECTION
        private void dgvITEM_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clearing the selection after binding leaves no row highlighted when the item grid is
            // first shown.
            dgvITEM.ClearSelection();
        }

        // HELP BTN
        private void pbPRODUCTHELP_Click(object sender, EventArgs e)
        {
            // Opens the product search with the "PE Particular Profile" help text, in the same way
            // as the F1 purchase search.
            helptext = "PE Particular Profile";
            SEARCHFORM gf = new SEARCHFORM(this);
            delPassPV passValue = new delPassPV(gf.TXTPDATA);
            passValue(helptext, session, cmbFIRM, organization);
            gf.Owner = this;
            gf.Show();
        }

        // QUANTITY
        private void txtQUANTITY_Leave(object sender, EventArgs e)
        {
            // A blank quantity becomes "0.00" on leave, unlike the resets, which set it to "1".
            if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim()))
            {
                txtQUANTITY.Text = "0.00";
            }
        }

        // PURCHASE COST
        private void txtPURCOST_Leave(object sender, EventArgs e)
        {
            // A blank purchase cost becomes "0.00" on leave.
            if (string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
            {
                txtPURCOST.Text = "0.00";
            }
        }

        // AMOUNT
        private void txtAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, control keys such as Backspace and a single decimal point are accepted;
            // a second '.' is rejected because the text already holds one, so "12.5" can be typed
            // but "12.5." cannot.
            if (e.KeyChar == '.')
            {
                if (txtAMOUNT.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        // FIRM NAME
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete is blocked here and all typed characters in the KeyPress handler below, so
            // the firm can be changed only by picking from the list, and any change of its text
            // runs cmbFIRM_TextChanged, which clears the whole entry.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        // SAMEAS BILL
        private void chkSAMEASREF_CheckedChanged(object sender, EventArgs e)
        {
            // The invoice box follows the check box only in new mode: checking copies the trimmed
            // reference number, unchecking empties it; in modify mode toggling leaves the invoice
            // number alone.
            if (rbtnNEW.Checked == true)
            {
                if (chkSAMEASREF.Checked == true)
                {
                    txtINVOICENO.Text = txtREFERENCENO.Text.Trim();
                }
                else if (chkSAMEASREF.Checked == false)
                {
                    txtINVOICENO.Text = "";
                }
            }
        }

        // RESET
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            // Same steps as the reset button, except that txtNETAMOUNT is not cleared here.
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
            dateINVOICE.Text = DateTime.Now.ToString("dd/MM/yyyy");
            txtTOTQTY.Text = "";
            txtTAXAMT.Text = "";
            txtNONTAXAMT.Text = "";
            txtSGST.Text = "";
            txtCGST.Text = "";
            txtIGST.Text = "";
            txtROUNDOFF.Text = "";
            txtGROSSAMOUNT.Text = "";
            txtTCSPER.Text = "";
            txtTCSAMT.Text = "";
            txtEXTRALABEL1.Text = "";
            txtOTHCHG.Text = "";
            settamount = 0;
            statetype = "INTRA";
            lblStock.Text = "";
            chkISLEDGER.Checked = true;

            BINDTAX();
            DEFPARTICULARBIND();

            txtREFERENCENO.Text = "";
            txtINVOICENO.Text = "";

            BTNADDEDIT();
            if (rbtnNEW.Checked == true)
            {
                GETREFERENCEBIND();
            }
            cmbFIRM.Focus();
        }

        // FIRM
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            // Any change to the firm text discards the item grid and entry fields and, in new
            // mode, calls GETREFERENCEBIND after the reference and invoice boxes are emptied;
            // unlike the reset button it does not touch chkISLEDGER.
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
            dateINVOICE.Text = DateTime.Now.ToString("dd/MM/yyyy");
            txtTOTQTY.Text = "";
            txtTAXAMT.Text = "";
            txtNONTAXAMT.Text = "";
            txtSGST.Text = "";
            txtCGST.Text = "";
            txtIGST.Text = "";
            txtROUNDOFF.Text = "";
            txtGROSSAMOUNT.Text = "";
            txtTCSPER.Text = "";
            txtTCSAMT.Text = "";
            txtEXTRALABEL1.Text = "";
            txtOTHCHG.Text = "";
            txtNETAMOUNT.Text = "";
            settamount = 0;
            statetype = "INTRA";
            lblStock.Text = "";

            BINDTAX();
            DEFPARTICULARBIND();

            BTNADDEDIT();
            txtREFERENCENO.Text = "";
            txtINVOICENO.Text = "";
            if (rbtnNEW.Checked == true)
            {
                GETREFERENCEBIND();
            }
            cmbFIRM.Focus();
        }

        // LEDGER BTN
        private void btnLEDGER_Click(object sender, EventArgs e)
        {
            // The from and to dates are both the invoice date, so the ledger report covers that
            // single day; pvtype is whatever the last supplier selection set, and the values reach
            // the report form through the delPASSLEDGERDATA delegate bound to objRF.DATA before it
            // is shown.
            frmdt = dateINVOICE.Text;
            todt = dateINVOICE.Text;
            partyname = txtSUPPLIERNAME.Text;
            partycode = txtSUPPLIERID.Text.Trim();
            sdw = "N";
            TRANSPORTMANAGEMENTSOFTWARE.REPORT.PARTYOUTSTANDINGLEDGERFORM objRF = new TRANSPORTMANAGEMENTSOFTWARE.REPORT.PARTYOUTSTANDINGLEDGERFORM(this);
            delPASSLEDGERDATA passValue = new delPASSLEDGERDATA(objRF.DATA);
            passValue("PURCHASE ENTRY(TWO)", frmdt, todt, partyname, partycode, sdw, pvtype, session, cmbFIRM, organization);
            objRF.Show();
        }

        // PARTYID
        private void txtSUPPLIERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing in the supplier id hides any tooltip shown on it.
            toolTip.Hide(txtSUPPLIERID);
        }

        private void txtSUPPLIERID_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus into the supplier list and advances the selection by one row,
            // stopping on the last row; with three rows and row 0 selected by the KeyUp handler,
            // Down selects row 1, and on row 2 it does nothing more.
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvSupplierList;
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int rCount = dgvSupplierList.Rows.Count;
                    int curRow = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (curRow == rCount - 1)
                        return;
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[curRow + 1].Selected = true;
                    dgvSupplierList.CurrentCell = dgvSupplierList.Rows[curRow + 1].Cells[0];
                }
            }
            // Return in the text box takes the top row of the list, not the highlighted one: cell
            // 0 is the id, 1 the name, 4 pvtype and 7 statetype, and BINDTAX then runs with the
            // new statetype before the list is hidden and focus goes to the remark box.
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

        private void txtSUPPLIERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab is caught in PreviewKeyDown because Tab keys are used for focus navigation
            // and do not normally reach KeyDown; hiding the list here keeps it from staying open
            // behind the user.
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvSupplierList.Visible = false;
            }
        }

        private void txtSUPPLIERID_KeyUp(object sender, KeyEventArgs e)
        {
            // Every key release with text present, arrow keys included, re-runs the supplier query
            // and rebinds the list; empty text unbinds and hides it instead.
            if (!string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
            {
                dgvSupplierList.Visible = true;

                dgvSupplierList.DataSource = PopulateSupplierDataGridView();

                // Row 0 is selected after binding, so the ClearSelection in
                // dgvSupplierList_DataBindingComplete does not undo it.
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

        private DataTable PopulateSupplierDataGridView()
        {
            try
            {
                // The result is a new DataTable from SP_LEDGERKEYUP with action "LEDGER OTHER" and
                // the trimmed id as search term, also kept in the dt field; empty text or an
                // SqlException returns null, which unbinds the grid when assigned as DataSource,
                // while other exception types propagate to the caller.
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
            catch (SqlException ex)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        private void txtSUPPLIERID_Leave(object sender, EventArgs e)
        {
            // Clearing the id clears the name on leave; a non-empty id is not checked against the
            // name.
            if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
            {
                txtSUPPLIERNAME.Text = "";
            }
        }

        private void dgvSupplierList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSupplierList.ClearSelection();
        }

        private void dgvSupplierList_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down move the highlighted row through the helpers below, which change only
            // the selected row and not CurrentCell.
            if (e.KeyCode == Keys.Up)
            {
                moveSupplierLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveSupplierLedgerDown();
            }

            // Return copies the row of the grid's CurrentCell into the supplier fields, with the
            // same cell layout and BINDTAX call as the text-box Return path.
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

            // Escape returns focus to the id box with its text selected so it can be retyped,
            // leaving the list visible.
            if (e.KeyCode == Keys.Escape)
            {
                txtSUPPLIERID.Select(0, txtSUPPLIERID.Text.Trim().Length);
                txtSUPPLIERID.Focus();
            }
        }

        private void moveSupplierLedgerUp()
        {
            try
            {
                // Moving needs at least one selected row; on row 0 the method returns without
                // change, and any exception is discarded so a key press never raises an error.
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int rCount = dgvSupplierList.Rows.Count;
                    int curRow = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (curRow == 0)
                        return;
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[curRow - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void moveSupplierLedgerDown()
        {
            try
            {
                // Mirror of the upward move: it stops on the last row, so with three rows, row 2
                // stays selected.
                if (dgvSupplierList.RowCount > 0 && dgvSupplierList.SelectedRows.Count > 0)
                {
                    int rCount = dgvSupplierList.Rows.Count;
                    int curRow = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (curRow == rCount - 1)
                        return;
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[curRow + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        // VehOwnerId
        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing in the vehicle number hides any tooltip shown on it.
            toolTip.Hide(txtVEHICLENO);
        }
    }
}
