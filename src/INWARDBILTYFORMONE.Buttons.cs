/*
 * Holds the button, keyboard and keypress handlers of the inward bilty form. GETRESET and
 * GETMRESET clear the eight lookup grids, the settlement grid and the entry fields; the reset
 * button, the new tool-strip item, the delete handler and the permission-denied path call them.
 * The form-wide key handler moves focus on Enter or Tab, asks before closing on Escape, and opens
 * SEARCHFORM on F1 or F10, but only while every lookup grid is hidden. Delete marks a record as
 * deleted or cancelled in three separate database calls over the shared connection con. The
 * keypress filters keep the amount and weight boxes to digits and one decimal point.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class INWARDBILTYFORMONE : Form
    {
        #region GETRESET
        /// <summary>
        /// Full reset used by Reset and New. Unlike GETMRESET it keeps txtREFERENCENO and also
        /// clears txtROYALTYNO and txtDieselQty. It then restores defaults through
        /// DEFOWNERTRANSPORT, and in new mode it re-binds the reference through GETREFERENCEBIND.
        /// </summary>
        void GETRESET()
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;

            dgvSourceList.DataSource = null;
            dgvSourceList.Visible = false;

            dgvDestinationList.DataSource = null;
            dgvDestinationList.Visible = false;

            dgvTransporterList.DataSource = null;
            dgvTransporterList.Visible = false;

            dgvVehicleProList.DataSource = null;
            dgvVehicleProList.Visible = false;

            dgvBillToList.DataSource = null;
            dgvBillToList.Visible = false;

            dgvFromLocation.DataSource = null;
            dgvFromLocation.Visible = false;

            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;

            // The grid is unbound before Rows.Clear because WinForms throws on Rows.Clear while a
            // DataSource is set.
            dgvSETTMODE.DataSource = null;
            dgvSETTMODE.Rows.Clear();

            txtVEHICLENO.Text = "";
            cmbVEHICLETYPE.Text = "";

            txtFROMPARTYID.Text = "";
            txtFROMPARTYNAME.Text = "";

            txtVEHPROID.Text = "";
            txtVEHPRONAME.Text = "";

            txtBILTYNO.Text = "";

            txtBILLTOID.Text = "";
            txtBILLTONAME.Text = "";

            txtFROMLOCATION.Text = "";

            txtROYALTYNO.Text = "";

            txtMATERIAL.Text = "";

            txtLRWEIGHT.Text = "";

            txtRECVDWEIGHT.Text = "";

            txtFreightRate.Text = "";

            txtDueAmount.Text = "";

            txtDieselQty.Text = "";

            txtAdvanceAmt.Text = "";

            txtREMARK.Text = "";

            // settamount and label24 are reset together so the stored amount and its caption both
            // go back to zero.
            settamount = 0;

            label24.Text = "(0.00)";

            cmbSETTMODE.Text = "";

            txtSETTAMOUNT.Text = "";

            DEFOWNERTRANSPORT();

            // In modify mode no new reference is bound, and txtREFERENCENO keeps whatever it
            // holds, since this method never clears it.
            if (rbtnNEW.Checked == true)
            {
                GETREFERENCEBIND();
            }

            dateBilty.Focus();
        }

        /// <summary>
        /// Lighter reset used after a delete or a refused delete. It also blanks txtREFERENCENO,
        /// leaves txtROYALTYNO and txtDieselQty as they are, skips DEFOWNERTRANSPORT and
        /// GETREFERENCEBIND, and puts focus on cmbFIRM instead of dateBilty.
        /// </summary>
        void GETMRESET()
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;

            dgvSourceList.DataSource = null;
            dgvSourceList.Visible = false;

            dgvDestinationList.DataSource = null;
            dgvDestinationList.Visible = false;

            dgvTransporterList.DataSource = null;
            dgvTransporterList.Visible = false;

            dgvVehicleProList.DataSource = null;
            dgvVehicleProList.Visible = false;

            dgvBillToList.DataSource = null;
            dgvBillToList.Visible = false;

            dgvFromLocation.DataSource = null;
            dgvFromLocation.Visible = false;

            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;

            dgvSETTMODE.DataSource = null;
            dgvSETTMODE.Rows.Clear();

            txtVEHICLENO.Text = "";
            cmbVEHICLETYPE.Text = "";

            txtFROMPARTYID.Text = "";
            txtFROMPARTYNAME.Text = "";

            txtVEHPROID.Text = "";
            txtVEHPRONAME.Text = "";

            txtREFERENCENO.Text = "";

            txtBILTYNO.Text = "";

            txtBILLTOID.Text = "";
            txtBILLTONAME.Text = "";

            txtFROMLOCATION.Text = "";

            txtMATERIAL.Text = "";

            txtLRWEIGHT.Text = "";

            txtRECVDWEIGHT.Text = "";

            txtFreightRate.Text = "";

            txtDueAmount.Text = "";

            txtAdvanceAmt.Text = "";

            txtREMARK.Text = "";

            settamount = 0;

            label24.Text = "(0.00)";

            cmbSETTMODE.Text = "";

            txtSETTAMOUNT.Text = "";

            cmbFIRM.Focus();
        }
        #endregion

        #region btnCLOSE_Click
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // The form closes only on OK; Cancel leaves it open and unchanged.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
            {
                Close();
            }
        }
        #endregion

        #region toolStripClose_Click
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            // Same confirm-then-close rule as the Close button.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
            {
                Close();
            }
        }
        #endregion

        #region TRIPHISTORY_KeyDown
        /// <summary>
        /// Key handling for the whole form. Nothing here runs while any of the eight lookup grids
        /// is visible, so keys pressed inside an open lookup list are not treated as form
        /// navigation.
        /// </summary>
        private void TRIPHISTORY_KeyDown(object sender, KeyEventArgs e)
        {
            if ((dgvVehOwnerList.Visible == false) && (dgvSourceList.Visible == false) &&  (dgvDestinationList.Visible == false) && (dgvTransporterList.Visible == false) && (dgvVehicleProList.Visible == false) && (dgvBillToList.Visible == false) && (dgvFromLocation.Visible == false) && (dgvMaterialList.Visible == false))
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    // On cmbSETTMODE an empty mode ends entry by jumping to btnSAVE without
                    // suppressing the key. A chosen mode moves on to the next field like any other
                    // control.
                    if (this.cmbSETTMODE.Focused == true)
                    {
                        if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                        {
                            if (string.IsNullOrEmpty(this.cmbSETTMODE.Text.Trim()))
                            {
                                btnSAVE.Focus();
                            }
                            else
                            {
                                // SuppressKeyPress stops the Enter or Tab from also reaching the
                                // focused control.
                                e.SuppressKeyPress = true;
                                // Arguments mean: move forward, tab stops only, include nested
                                // controls, wrap around after the last control.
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


                // Escape asks before closing. Cancel returns at once, so the F1 and F10 checks
                // below are skipped.
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult Escape = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (Escape == System.Windows.Forms.DialogResult.OK)
                    {
                        Close();
                    }

                    if (Escape == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // F1 works only in modify mode. It opens a modeless SEARCHFORM owned by this form
                // and hands it helptext, session, the cmbFIRM combo and organization through the
                // delPassPV delegate bound to TXTPDATA.
                if (e.KeyCode == Keys.F1 && this.rbtnMODIFY.Checked == true)
                {
                    helptext = "Inward Bilty Profile One";
                    SEARCHFORM searchform = new SEARCHFORM(this);
                    new delPassPV(searchform.TXTPDATA).Invoke(helptext, session, this.cmbFIRM, organization);
                    searchform.Owner = this;
                    searchform.Show();
                }

                // bankinfo is compared as the string "True", so any other text, including "true",
                // keeps F10 inactive.
                if (e.KeyCode == Keys.F10 && bankinfo == "True")
                {
                    helptext = "Inward Bilty Bank Profile";
                    SEARCHFORM searchform = new SEARCHFORM(this);
                    new delPassPV(searchform.TXTPDATA).Invoke(helptext, session, this.cmbFIRM, organization);
                    searchform.Owner = this;
                    searchform.Show();
                }
            }

        }
        #endregion

        #region btnRESET_Click
        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }
        #endregion

        #region btnDELETE_Click
        /// <summary>
        /// Soft-deletes the loaded record. It is allowed when deletebilty is set or gettype is
        /// "Admin" or "T". Outside modify mode an allowed user gets no message and nothing happens.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (deletebilty == true || gettype.Equals("Admin") || gettype.Equals("T"))
                {
                    if (rbtnMODIFY.Checked == true)
                    {
                        // The emptiness check is on txtBILTYNO, but every database step below is
                        // keyed on txtREFERENCENO.
                        if (string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
                        {
                            toolTipTitle.ToolTipTitle = "Empty";
                            toolTipTitle.Show("Invoice No. Shouldn't Empty", txtBILTYNO);
                            txtBILTYNO.Focus();
                        }
                        else
                        {
                            // A "Y" in thcti or thctb blocks deletion, and the form is reset
                            // instead.
                            if (thcti.Equals("Y") || thctb.Equals("Y"))
                            {
                                MessageBox.Show("YOU CAN'T DELETE THIS INVOICE..BECAUSE OF IT HAS BEEN USED IN EITHER OUTWARD BILL OR INWARD BILL", "Output", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                GETMRESET();
                            }
                            else
                            {

                                // Step one calls the stored procedure with Action "3", status "D"
                                // and type "Inward Bilty" under userid. Its @result output, up to
                                // 50 characters, is read only after all three steps finish.
                                cmd = new SqlCommand("SP_INWARDBILTY_MASTER", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "3");
                                cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                                cmd.Parameters.AddWithValue("@TH_Type", "Inward Bilty");
                                cmd.Parameters.AddWithValue("@TH_CUid", userid);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                                // Each step opens and closes con on its own, and no transaction
                                // spans them. If a later step throws, control goes to a catch and
                                // the earlier steps stay applied.
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // Step two marks the matching trip-history rows of type
                                // ASINWARDBILTY as "D", recording buid rather than userid.
                                string cmdasibm = "update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                cmdASIB = new SqlCommand(cmdasibm, con);
                                cmdASIB.Parameters.AddWithValue("@TH_THStatus", "D");
                                cmdASIB.Parameters.AddWithValue("@TH_CUid", buid);
                                cmdASIB.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@TH_Type", "ASINWARDBILTY");
                                cmdASIB.Parameters.AddWithValue("@Session", session);
                                cmdASIB.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmdASIB.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmdASIB.ExecuteNonQuery();
                                con.Close();

                                // Step three sets the settlement bill for this reference, session
                                // and firm to "CANCELLED".
                                string cmdsetbmpb = "update PCSNP_SETTBILLMASTER set SETTBILLSTATUS=@SETTBILLSTATUS where SETTBILLNO=@SETTBILLNO and SETTFORM=@SETTFORM and SESSION=@SESSION and SUBFIRM=@SUBFIRM and FIRM=@FIRM";
                                cmdSETTIB = new SqlCommand(cmdsetbmpb, con);
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLSTATUS", "CANCELLED");
                                cmdSETTIB.Parameters.AddWithValue("@SETTBILLNO", txtREFERENCENO.Text.Trim());
                                cmdSETTIB.Parameters.AddWithValue("@SETTFORM", "INWARD BILTY");
                                cmdSETTIB.Parameters.AddWithValue("@SESSION", session);
                                cmdSETTIB.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                                cmdSETTIB.Parameters.AddWithValue("@FIRM", organization);
                                con.Open();
                                cmdSETTIB.ExecuteNonQuery();
                                con.Close();

                                // The procedure's message is shown only after all three steps have
                                // succeeded.
                                tooltipresult = cmd.Parameters["@result"].Value.ToString();
                                MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                GETMRESET();

                            }
                        }
                    }
                }
                else
                {
                    // Users without delete rights get this message and a GETMRESET.
                    MessageBox.Show("OOPS!!!");
                    GETMRESET();
                }
            }
            catch (SqlException ex)
            {
                // SQL errors are shown and the fields are not reset.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                // The finally block closes con even if an exception came between an Open and its
                // Close. Closing an already closed SqlConnection is allowed.
                con.Close();
            }
        }
        #endregion

        #region toolStripNew_Click
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }
        #endregion

        #region txtVEHPRONAME_KeyPress
        private void txtVEHPRONAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is discarded, Backspace included. The Delete key and pasting
            // do not raise KeyPress, so this handler does not cover them.
            e.Handled = true;
        }
        #endregion

        #region txtFROMPARTYNAME_KeyPress
        private void txtFROMPARTYNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same typing block as txtVEHPRONAME.
            e.Handled = true;
        }
        #endregion

        #region txtTOPARTYNAME_KeyPress
        private void txtTOPARTYNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same typing block as txtVEHPRONAME.
            e.Handled = true;
        }
        #endregion

        #region pbRELOAD_Click
        private void pbRELOAD_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region cmbTRIPTYPE_KeyDown
        private void cmbTRIPTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Delete is marked as handled; every other key passes through.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        #endregion

        #region txtFreightRate_KeyPress
        /// <summary>
        /// Accepts digits and control characters such as Backspace, and at most one '.'. A '.' is
        /// refused when the trimmed text already has one or is empty, so a value must begin with a
        /// digit. For example "12" accepts '.' to give "12.", "12.5" refuses a second '.', and an
        /// empty box refuses '.', so "0.5" must be typed with its leading zero.
        /// </summary>
        private void txtFreightRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                // Only the current text is checked, not the selection. With "1.5" fully selected,
                // typing '.' is still refused.
                if (txtFreightRate.Text.Trim().Contains(".") || txtFreightRate.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && (!char.IsControl(e.KeyChar)) && e.KeyChar != 46)
            {
                e.Handled = true;
            }
        }
        #endregion

        #region txtDueAmount_KeyPress
        /// <summary>
        /// Same digit and single-point filter as txtFreightRate, applied to txtDueAmount.
        /// </summary>
        private void txtDueAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtDueAmount.Text.Trim().Contains(".") || txtDueAmount.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && (!char.IsControl(e.KeyChar)) && e.KeyChar != 46)
            {
                e.Handled = true;
            }
        }
        #endregion

        #region txtLRWEIGHT_KeyPress
        /// <summary>
        /// Same filter with its checks in a different order. The result is the same: digits,
        /// control keys and one '.' after at least one character.
        /// </summary>
        private void txtLRWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtLRWEIGHT.Text.Trim().Contains(".") || txtLRWEIGHT.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                }
            }
            else if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)) && e.KeyChar != 46)
            {
                e.Handled = true;
            }
        }
        #endregion

        #region txtRECVDWEIGHT_KeyPress
        /// <summary>
        /// Same single-point numeric filter, applied to txtRECVDWEIGHT.
        /// </summary>
        private void txtRECVDWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtRECVDWEIGHT.Text.Trim().Contains(".") || txtRECVDWEIGHT.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                }
            }
            else if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)) && e.KeyChar != 46)
            {
                e.Handled = true;
            }
        }
        #endregion

        #region txtDifference_KeyPress
        /// <summary>
        /// Same single-point numeric filter, applied to txtDifference.
        /// </summary>
        private void txtDifference_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtDifference.Text.Trim().Contains(".") || txtDifference.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                }
            }
            else if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)) && e.KeyChar != 46)
            {
                e.Handled = true;
            }
        }
        #endregion

        #region txtTotalAmount_KeyPress
        /// <summary>
        /// Same single-point numeric filter, applied to txtTotalAmount.
        /// </summary>
        private void txtTotalAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtTotalAmount.Text.Trim().Contains(".") || txtTotalAmount.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                }
            }
            else if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)) && e.KeyChar != 46)
            {
                e.Handled = true;
            }
        }
        #endregion

        #region txtBILTYNO_KeyPress
        /// <summary>
        /// Typing in the bilty number hides the "Empty" tooltip that the delete check shows on this
        /// box.
        /// </summary>
        private void txtBILTYNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtBILTYNO);
        }
        #endregion

        #region txtBILTYNO_TextChanged
        private void txtBILTYNO_TextChanged(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
