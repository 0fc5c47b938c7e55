/*
 * Handles the events of a sale-entry form: clearing and resetting the entry, deleting or
 * cancelling a saved bill, keyboard navigation, editing the item grid, looking up a supplier and
 * opening a party ledger report. The shared SqlConnection con is opened just before each command
 * and closed in finally blocks, so no handler leaves it open after an error. Picking a supplier
 * sets pvtype and statetype from that supplier's row and then calls BINDTAX. mrowindex is -1 while
 * the ADD button is in add mode, and it holds the grid row being edited while the button reads
 * MODIFY. Most resets clear the grid and, in new mode only, fetch a fresh reference through
 * GETREFERENCEBIND.
 */
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Speech.Synthesis;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class SALEENTRYTWO : Form
    {
        /// <summary>
        /// Returns the form to a blank entry. The three lookup grids are unbound and hidden, the
        /// item grid is emptied, quantity defaults to 1, the invoice date becomes today as
        /// dd/MM/yyyy, and statetype goes back to INTRA. mrowindex -1 with the ADD caption means no
        /// grid row is being edited.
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
            txtSUPPLIERID.Text = "";
            txtSUPPLIERNAME.Text = "";
            txtPARTICULAR.Text = "";
            cmbUOM.Text = "";
            txtHSNSAC.Text = "";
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
            settamount = 0;
            statetype = "INTRA";
            txtERREMARK.Text = "";
            mrowindex = -1;
            btnADD.Text = "ADD";
            btnADD.Image = Properties.Resources.add;
            pbPRESET.Visible = false;
            chkISLEDGER.Checked = true;

            // Runs after statetype has been reset to INTRA, so BINDTAX sees the default rather
            // than the last supplier's value.
            BINDTAX();
            BINDUOM();

            // The reference box is always emptied. Only new mode refills it, so in modify mode it
            // stays blank until the user types or searches for a bill.
            txtREFERENCENO.Text = "";

            if (rbtnNEW.Checked == true)
            {
                GETREFERENCEBIND();
            }

            this.cmbFIRM.Focus();

        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // Only OK closes the form. Cancel or dismissing the box leaves every field as it was.
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {

                this.Close();

            }
        }

        private void cmbPARTICULAR_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Looks up the product whose name matches the trimmed particular text exactly, and copies
        /// tax, the HSN/SAC box, rate, discount percent and type from the first matching row. If
        /// several rows share the name, only row 0 is used.
        /// </summary>
        private void GETPARTICULARINFO()
        {
            try
            {
                string query = "select PURTAX,TAX,MRP,PURRATE,SALERATE,DISCPER,QOH,TYPE from PCSNP_PRODUCTMASTER where PRODUCTNAME=@PRODUCTNAME";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@PRODUCTNAME", txtPARTICULAR.Text.Trim());
                dsPARTICULARDETAIL = new DataSet();
                da.Fill(dsPARTICULARDETAIL, "PCSNP_PRODUCTMASTER");

                // Found: the fields are filled from the PURTAX, MRP, PURRATE, DISCPER and TYPE
                // columns, in that order of assignment.
                if (dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows.Count > 0)
                {
                    cmbTAX.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["PURTAX"].ToString();
                    txtHSNSAC.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["MRP"].ToString();
                    txtPURCOST.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["PURRATE"].ToString();
                    discper = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["DISCPER"].ToString();
                    particulartype = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["TYPE"].ToString();

                }
                else
                {
                    // Not found: the user is told, and the item fields fall back to tax NT, cost
                    // 0, quantity 1 and discount "0". Focus then returns to the particular box so
                    // a new name can be typed.
                    MessageBox.Show("PARTICULAR NOT FOUND");
                    cmbTAX.Text = "NT";
                    txtHSNSAC.Text = "";
                    txtPURCOST.Text = "0";
                    txtQUANTITY.Text = "1";
                    discper = "0";
                    txtAMOUNT.Text = "";
                    particulartype = "";
                    txtPARTICULAR.Focus();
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
                // The adapter opens and closes the connection itself during Fill when it starts
                // closed. Closing an already closed SqlConnection does not throw, so this line is
                // harmless on every path.
                con.Close();
            }
        }

        /// <summary>
        /// Removes or cancels the saved bill named in the reference box, but only in modify mode.
        /// In new mode the button does nothing. Rows are matched on TH_No together with session,
        /// the selected sub-firm and organization, so the same number under another firm or session
        /// is not touched.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked == true)
                {
                    // An empty reference shows a tooltip on the reference box and stops before any
                    // database work.
                    if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("SALE ENTRY REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                        this.txtREFERENCENO.Focus();
                    }
                    else
                    {
                        // String.Equals is ordinal and case-sensitive, so only the exact text
                        // "Admin" gets the delete option. A null gettype would throw and end in
                        // the general catch with a message.
                        if (gettype.Equals("Admin"))
                        {

                            // Yes removes the trip-history rows. No takes the else branch, which
                            // keeps the rows and stamps status D with the user id in buid. Cancel
                            // leaves the bill and the form untouched.
                            DialogResult deleteChoice = MessageBox.Show("PRESS YES FOR DELETE BILL... NO FOR CANCEL BILL.... CANCEL FOR DO NOTHING", "ARE YOU WANT TO DELETE OR CANCEL ?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Stop);
                            if (deleteChoice == DialogResult.Cancel)
                            {
                                return;
                            }
                            if (deleteChoice == DialogResult.Yes)
                            {
                                string queryDELETETA = "delete from PCSNP_TRIPHISTORY where TH_No=@TH_No and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                cmd = new SqlCommand(queryDELETETA, con);
                                cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                // The connection is opened just before execution and closed right
                                // after. If ExecuteNonQuery throws, the finally block still closes
                                // it.
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // The log entry and success message follow the command, so a
                                // failed delete records nothing and skips the form clear below.
                                CAPTUREOPERATIONALLOG("DELETE");
                                MessageBox.Show("SALE BILL DELETED SUCCESSFULLY");
                            }
                            else
                            {
                                // Cancelling keeps the trip-history rows and only sets status D
                                // and TH_CUid to buid, so the bill stays in the table marked as
                                // cancelled.
                                string queryUPDATETA = @"update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_No=@TH_No and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                cmd = new SqlCommand(queryUPDATETA, con);
                                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                                cmd.Parameters.AddWithValue("@TH_CUid", buid);
                                cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                CAPTUREOPERATIONALLOG("CANCEL");
                                MessageBox.Show("SALE BILL CANCELLED SUCCESSFULLY");
                            }
                        }
                        else
                        {
                            // Users other than Admin get no choice. Their delete button always
                            // performs the cancel update with status D.
                            string queryUPDATETA = @"update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_No=@TH_No and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            cmd = new SqlCommand(queryUPDATETA, con);
                            cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                            cmd.Parameters.AddWithValue("@TH_CUid", buid);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            CAPTUREOPERATIONALLOG("CANCEL");
                            MessageBox.Show("SALE BILL CANCELLED SUCCESSFULLY");
                        }


                        // After a delete or cancel the entry is cleared much like the reset
                        // button. Unlike the reset, the invoice date is not changed and BINDUOM is
                        // not called.
                        dgvVehOwnerList.DataSource = null;
                        dgvVehOwnerList.Visible = false;
                        dgvSupplierList.DataSource = null;
                        dgvSupplierList.Visible = false;
                        dgvMaterialList.DataSource = null;
                        dgvMaterialList.Visible = false;
                        dgvITEM.DataSource = null;
                        dgvITEM.Rows.Clear();
                        txtREFERENCENO.Text = "";
                        txtSUPPLIERID.Text = "";
                        txtSUPPLIERNAME.Text = "";
                        txtPARTICULAR.Text = "";
                        cmbUOM.Text = "";
                        txtHSNSAC.Text = "";
                        txtPURCOST.Text = "";
                        txtQUANTITY.Text = "1";
                        txtAMOUNT.Text = "";
                        txtREMARK.Text = "";
                        txtTOTQTY.Text = "";
                        txtTAXAMT.Text = "";
                        txtNONTAXAMT.Text = "";
                        txtSGST.Text = "";
                        txtCGST.Text = "";
                        txtIGST.Text = "";
                        txtROUNDOFF.Text = "";
                        txtGROSSAMOUNT.Text = "";
                        statetype = "INTRA";
                        txtERREMARK.Text = "";
                        mrowindex = -1;
                        btnADD.Text = "ADD";
                        btnADD.Image = Properties.Resources.add;
                        pbPRESET.Visible = false;
                        chkISLEDGER.Checked = true;
                        BINDTAX();
                        settamount = 0;
                        if (rbtnNEW.Checked == true)
                        {
                            GETREFERENCEBIND();
                        }

                        this.cmbFIRM.Focus();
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

        /// <summary>
        /// Form-level key handling runs only while no lookup grid is visible, so Enter, arrows and
        /// Escape inside an open list go to that list instead. Enter or Tab moves to the next
        /// control, Escape asks to close, F1 opens the bill search in modify mode, F2 restores an
        /// invoice, F3 starts a fresh item, and F4 rebinds units.
        /// </summary>
        private void SALEENTRYTWO_KeyDown(object sender, KeyEventArgs e)
        {
            if (!dgvSupplierList.Visible && !dgvVehOwnerList.Visible && !dgvMaterialList.Visible)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    if (this.txtPARTICULAR.Focused)
                    {
                        if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                        {
                            // An empty particular sends focus straight to txtERREMARK, skipping
                            // the remaining item fields. In this case the key press is not
                            // suppressed.
                            if (string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
                            {
                                txtERREMARK.Focus();
                            }
                            else
                            {
                                // SuppressKeyPress stops the Enter from also reaching the control
                                // as a character, then focus moves forward through tab stops,
                                // including nested controls and wrapping at the end.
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
                // OK closes the form. Cancel returns, so no later key check runs for this key.
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult result1 = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (result1 == DialogResult.OK)
                    {
                        this.Close();
                    }
                    if (result1 == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                if (e.KeyCode == Keys.F1 && rbtnMODIFY.Checked == true)
                {
                    // The search form receives helptext, session, the firm combo and organization
                    // through its TXTPDATA delegate before it is shown. It is owned by this form
                    // and opened modeless.
                    helptext = "Sale Profile(Two)";
                    SEARCHFORM display = new SEARCHFORM(this);
                    delPassPV DELSave = display.TXTPDATA;
                    DELSave(helptext, session, cmbFIRM, organization);
                    display.Owner = this;
                    display.Show();
                }
                if (e.KeyCode == Keys.F2)
                {
                    RESTOREINVOICE();
                }
                if (e.KeyCode == Keys.F3)
                {
                    // F3 leaves the grid untouched and only clears the item editor. It puts the
                    // button back into add mode, so the next ADD does not overwrite the row loaded
                    // earlier.
                    mrowindex = -1;
                    txtPARTICULAR.Text = "";
                    txtHSNSAC.Text = "";
                    txtQUANTITY.Text = "";
                    txtPURCOST.Text = "";
                    btnADD.Text = "ADD";
                    btnADD.Image = Properties.Resources.add;
                    pbPRESET.Visible = false;
                    txtPARTICULAR.Focus();
                }
                if (e.KeyCode == Keys.F4)
                {
                    BINDUOM();
                }
                if (e.Alt == true)
                {
                    var xarr = e.KeyCode;
                    switch (xarr)
                    {

                    }
                }
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            // Same confirmation as the close button: only OK closes.
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {

                this.Close();

            }
        }

        /// <summary>
        /// The supplier name box gets its text only from a supplier pick. Typed characters are
        /// marked handled here, and Delete is marked handled in the KeyDown handler below.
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
        /// CheckedChanged fires on both checking and unchecking, so the body runs only when new
        /// mode becomes active. RECALCULATE runs after the grid is emptied, so the totals reflect
        /// zero rows. The restore box is cleared and disabled, and a new reference is fetched.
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
                RECALCULATE();
                txtREFERENCENO.Text = "";
                txtSUPPLIERID.Text = "";
                txtSUPPLIERNAME.Text = "";
                txtPARTICULAR.Text = "";
                cmbUOM.Text = "";
                txtHSNSAC.Text = "";
                txtPURCOST.Text = "";
                txtQUANTITY.Text = "1";
                txtAMOUNT.Text = "";
                txtREMARK.Text = "";
                mrowindex = -1;
                btnADD.Text = "ADD";
                btnADD.Image = Properties.Resources.add;
                pbPRESET.Visible = false;
                chkISLEDGER.Checked = true;
                txtINVRESTORE.Clear();
                txtINVRESTORE.Enabled = false;
                GETREFERENCEBIND();
                this.cmbFIRM.Focus();

            }
        }

        /// <summary>
        /// Entering modify mode clears the entry in the same way, but no reference is generated.
        /// The user must type one or find it with F1. The invoice-restore box is enabled here.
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
                txtSUPPLIERID.Text = "";
                txtSUPPLIERNAME.Text = "";
                txtPARTICULAR.Text = "";
                cmbUOM.Text = "";
                txtHSNSAC.Text = "";
                txtPURCOST.Text = "";
                txtQUANTITY.Text = "1";
                txtAMOUNT.Text = "";
                txtREMARK.Text = "";
                txtPARTICULAR.Text = "";
                mrowindex = -1;
                btnADD.Text = "ADD";
                btnADD.Image = Properties.Resources.add;
                pbPRESET.Visible = false;
                chkISLEDGER.Checked = true;
                txtINVRESTORE.Enabled = true;
                this.cmbFIRM.Focus();

            }
        }

        /// <summary>
        /// Clicks on headers give negative indices and are ignored. Column 0 holds the delete
        /// action handled in CellContentClick, so only columns 1 to 7 load the row into the editor.
        /// For example, a click on column 8 or beyond does nothing.
        /// </summary>
        private void dgvITEM_CellClick(object sender, DataGridViewCellEventArgs e)
        {


            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex == 1 || e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 4 || e.ColumnIndex == 5 || e.ColumnIndex == 6 || e.ColumnIndex == 7)
            {
                // The editor reads particular from cell 2, HSN/SAC from cell 3, quantity from cell
                // 4, unit from cell 5, cost from cell 6 and tax from cell 10. Any change to the
                // grid's column order must keep these positions in step.
                mrowindex = dgvITEM.CurrentCell.RowIndex;
                txtPARTICULAR.Text = dgvITEM.Rows[e.RowIndex].Cells[2].FormattedValue.ToString();
                txtHSNSAC.Text = dgvITEM.Rows[e.RowIndex].Cells[3].FormattedValue.ToString();
                txtQUANTITY.Text = dgvITEM.Rows[e.RowIndex].Cells[4].FormattedValue.ToString();
                cmbUOM.Text = dgvITEM.Rows[e.RowIndex].Cells[5].FormattedValue.ToString();
                txtPURCOST.Text = dgvITEM.Rows[e.RowIndex].Cells[6].FormattedValue.ToString();
                cmbTAX.Text = dgvITEM.Rows[e.RowIndex].Cells[10].FormattedValue.ToString();
                // The MODIFY caption together with mrowindex set to the row marks that the next
                // press of the button edits that row.
                btnADD.Text = "MODIFY";
                btnADD.Image = Properties.Resources.edit;
                pbPRESET.Visible = true;
                txtPARTICULAR.Focus();
            }

        }

        private void dgvITEM_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            // Deletes the row after a Yes confirmation, resets the editor to add mode, and
            // renumbers the serial column from 1. For example, after removing the second of rows
            // 1, 2 and 3 the remaining rows read 1 and 2. RECALCULATE then refreshes the totals.
            if (e.ColumnIndex == 0)
            {
                if (MessageBox.Show("ARE YOU SURE WANT TO DELETE?", "DELETE", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // mrowindex is reset here because removing a row shifts the indices of the
                    // rows after it, so a remembered index could point at a different item.
                    dgvITEM.Rows.RemoveAt(e.RowIndex);
                    mrowindex = -1;
                    txtPARTICULAR.Text = "";
                    txtHSNSAC.Text = "";
                    txtQUANTITY.Text = "";
                    txtPURCOST.Text = "";
                    btnADD.Text = "ADD";
                    btnADD.Image = Properties.Resources.add;
                    pbPRESET.Visible = false;
                    txtPARTICULAR.Focus();

                    count = 1;
                    for (int i = 0; i < dgvITEM.Rows.Count; i++)
                    {
                        dgvITEM.Rows[i].Cells[1].Value = count.ToString();
                        count = count + 1;
                    }
                    RECALCULATE();
                }
            }

        }

        private void dgvITEM_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Stops a newly bound grid from showing a selected row as if it were being edited.
            dgvITEM.ClearSelection();
        }

        private void txtQUANTITY_Leave(object sender, EventArgs e)
        {
            // A blank quantity becomes "0.00" on leaving, so the box always holds numeric text
            // instead of nothing.
            if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim()))
            {
                txtQUANTITY.Text = "0.00";
            }
        }

        private void txtPURCOST_Leave(object sender, EventArgs e)
        {
            // Same fallback for the purchase cost.
            if (string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
            {
                txtPURCOST.Text = "0.00";
            }
        }

        /// <summary>
        /// Accepts digits, control keys such as Backspace, and at most one decimal point. For
        /// example, with "12." already in the box a second "." is rejected, while "5" is accepted.
        /// </summary>
        private void txtAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == '.'))
            {
                if (txtAMOUNT.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if ((!(char.IsControl(e.KeyChar)) && (!(char.IsDigit(e.KeyChar)) && e.KeyChar != '.')))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Firm combo typing is blocked here and in KeyPress below, so the firm can be changed only
        /// by choosing from the list.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Toolbar New runs the same full reset as the reset button, including today's date,
        /// BINDTAX, BINDUOM and, in new mode, a fresh reference.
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
            txtSUPPLIERID.Text = "";
            txtSUPPLIERNAME.Text = "";
            txtPARTICULAR.Text = "";
            cmbUOM.Text = "";
            txtHSNSAC.Text = "";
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
            settamount = 0;
            statetype = "INTRA";
            txtERREMARK.Text = "";
            mrowindex = -1;
            btnADD.Text = "ADD";
            btnADD.Image = Properties.Resources.add;
            pbPRESET.Visible = false;
            chkISLEDGER.Checked = true;

            BINDTAX();
            BINDUOM();

            txtREFERENCENO.Text = "";
            if (rbtnNEW.Checked == true)
            {
                GETREFERENCEBIND();
            }

            this.cmbFIRM.Focus();
        }

        /// <summary>
        /// Any change of firm wipes the entry, because reference numbers and bill deletes are
        /// scoped by the SubFirm taken from this combo. Unit, error remark and the ledger checkbox
        /// are left as they were. In new mode a reference for the newly chosen firm is fetched.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSupplierList.DataSource = null;
            dgvSupplierList.Visible = false;
            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;
            dgvITEM.DataSource = null;
            dgvITEM.Rows.Clear();
            txtSUPPLIERID.Text = "";
            txtSUPPLIERNAME.Text = "";
            txtPARTICULAR.Text = "";
            txtHSNSAC.Text = "";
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
            settamount = 0;
            statetype = "INTRA";
            mrowindex = -1;
            btnADD.Text = "ADD";
            btnADD.Image = Properties.Resources.add;
            pbPRESET.Visible = false;
            BINDTAX();

            txtREFERENCENO.Text = "";
            if (rbtnNEW.Checked == true)
            {
                GETREFERENCEBIND();
            }
            cmbFIRM.Focus();
        }

        /// <summary>
        /// Opens the outstanding ledger for the chosen party. The from and to dates are both the
        /// invoice date, so the report covers that single day. pvtype still holds the value from
        /// the last supplier pick, and all data goes in through the DATA delegate before Show.
        /// </summary>
        private void btnLEDGER_Click(object sender, EventArgs e)
        {
            frmdt = dateINVOICE.Text;
            todt = dateINVOICE.Text;
            partyname = txtSUPPLIERNAME.Text;
            partycode = txtSUPPLIERID.Text.Trim();
            sdw = "N";
            string menuName = "SALE ENTRY(TWO)";
            TRANSPORTMANAGEMENTSOFTWARE.REPORT.PARTYOUTSTANDINGLEDGERFORM print = new TRANSPORTMANAGEMENTSOFTWARE.REPORT.PARTYOUTSTANDINGLEDGERFORM(this);
            delPASSLEDGERDATA DELSave = print.DATA;
            DELSave(menuName, frmdt, todt, partyname, partycode, sdw, pvtype, session, cmbFIRM, organization);
            print.Show();
        }

        private void txtSUPPLIERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing in the supplier ID hides any validation tooltip left on it.
            toolTip.Hide(txtSUPPLIERID);
        }

        private void txtSUPPLIERID_KeyDown(object sender, KeyEventArgs e)
        {

            // Down moves focus into the supplier list and advances the selection by one row. On
            // the last row it stops: with 5 rows and row 4 selected, index2 equals index - 1 and
            // nothing moves.
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvSupplierList;

                if (dgvSupplierList.RowCount > 0)
                {
                    if (dgvSupplierList.SelectedRows.Count > 0)
                    {
                        int index = dgvSupplierList.Rows.Count;
                        int index2 = dgvSupplierList.SelectedCells[0].OwningRow.Index;

                        if (index2 == index - 1)
                        {
                            return;
                        }

                        dgvSupplierList.ClearSelection();
                        dgvSupplierList.Rows[index2 + 1].Selected = true;
                        this.dgvSupplierList.CurrentCell = dgvSupplierList.Rows[index2 + 1].Cells[0];

                    }
                }
            }

            // Enter while the list is visible takes row 0, the top match, not whatever row is
            // highlighted. Picking another row needs Enter inside the list itself. Cell 0 is the
            // ID, cell 1 the name, cell 4 pvtype and cell 7 statetype.
            if (e.KeyCode == Keys.Return)
            {
                if (dgvSupplierList.Visible == true)
                {
                    if (dgvSupplierList.Rows.Count > 0)
                    {
                        txtSUPPLIERID.Text = this.dgvSupplierList.Rows[0].Cells[0].FormattedValue.ToString();
                        txtSUPPLIERNAME.Text = this.dgvSupplierList.Rows[0].Cells[1].FormattedValue.ToString();
                        pvtype = dgvSupplierList.Rows[0].Cells[4].FormattedValue.ToString();
                        statetype = dgvSupplierList.Rows[0].Cells[7].FormattedValue.ToString();
                        BINDTAX();
                        dgvSupplierList.Focus();
                        dgvSupplierList.Visible = false;

                        txtREMARK.Focus();
                    }
                }

            }
        }

        private void txtSUPPLIERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Back | LButton has the same value as Keys.Tab in the Keys enumeration, so this
            // matches Shift+Tab and hides the list when leaving backwards.
            if (e.KeyData == (Keys.Shift | Keys.Back | Keys.LButton))
            {
                dgvSupplierList.Visible = false;
            }

        }

        /// <summary>
        /// Each key release runs the lookup again with the current trimmed text. Setting DataSource
        /// raises DataBindingComplete, which clears the selection, so row 0 is reselected
        /// afterwards. An empty box unbinds and hides the list.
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
                    this.dgvSupplierList.CurrentCell = dgvSupplierList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvSupplierList.DataSource = null;
                dgvSupplierList.Visible = false;
            }
        }

        /// <summary>
        /// Runs SP_LEDGERKEYUP with action "LEDGER OTHER" and the trimmed ID text as search term.
        /// The callers read the result by column position, so the procedure's column order matters.
        /// An empty term or a SqlException returns null, which leaves the grid with no rows. Other
        /// exception types are not caught here.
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

        private void txtSUPPLIERID_Leave(object sender, EventArgs e)
        {
            // A cleared ID also clears the name. An ID edited to other text keeps the old name
            // until a new supplier is picked.
            if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
            {
                txtSUPPLIERNAME.Text = "";
            }
        }

        private void dgvSupplierList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the selection after each rebind. txtSUPPLIERID_KeyUp then selects row 0
            // again.
            dgvSupplierList.ClearSelection();
        }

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
                // Enter inside the list takes the row of CurrentCell, so it uses the grid's
                // current position rather than always the top row. BINDTAX runs after statetype
                // changes so taxes follow the picked supplier.
                txtSUPPLIERID.Text = this.dgvSupplierList.Rows[this.dgvSupplierList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtSUPPLIERNAME.Text = this.dgvSupplierList.Rows[this.dgvSupplierList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                pvtype = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[4].FormattedValue.ToString();
                statetype = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[7].FormattedValue.ToString();
                BINDTAX();
                dgvSupplierList.Visible = false;

                txtREMARK.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape returns to the ID box with its text selected, so the next keystroke
                // replaces the search term.
                txtSUPPLIERID.Select(0, txtSUPPLIERID.Text.Trim().Length);
                txtSUPPLIERID.Focus();
            }
        }

        /// <summary>
        /// Moves the selection one row up from the row of the first selected cell and stops at row
        /// 0. Only Selected changes, not CurrentCell. Any exception is caught and discarded.
        /// </summary>
        private void moveSupplierLedgerUp()
        {
            try
            {
                if (dgvSupplierList.RowCount > 0)
                {
                    if (dgvSupplierList.SelectedRows.Count > 0)
                    {
                        int index = dgvSupplierList.Rows.Count;
                        int index2 = dgvSupplierList.SelectedCells[0].OwningRow.Index;

                        if (index2 == 0)
                        {
                            return;
                        }
                        dgvSupplierList.ClearSelection();
                        dgvSupplierList.Rows[index2 - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Mirror of the up move. It stops when the selected row is the last, for example row 2 of
        /// 3.
        /// </summary>
        private void moveSupplierLedgerDown()
        {
            try
            {
                if (dgvSupplierList.RowCount > 0)
                {
                    if (dgvSupplierList.SelectedRows.Count > 0)
                    {
                        int index = dgvSupplierList.Rows.Count;
                        int index2 = dgvSupplierList.SelectedCells[0].OwningRow.Index;

                        if (index2 == index - 1)
                        {
                            return;
                        }

                        dgvSupplierList.ClearSelection();
                        dgvSupplierList.Rows[index2 + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void txtPARTICULAR_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing in the particular box hides any tooltip shown on it.
            toolTip.Hide(this.txtPARTICULAR);
        }

        private void txtPARTICULAR_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtPARTICULAR_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

    }
}
