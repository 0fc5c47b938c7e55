/*
 * Clears, closes, deletes and filters keystrokes for the bilty form, sharing the form's
 * connection, command and user fields with the rest of the class. GETRESET puts the form into
 * new-entry mode: the bilty number is editable, the search box is locked, DEFOWNERTRANSPORT runs,
 * and focus goes to the date. GETMRESET clears the same controls but puts the form into modify
 * mode, with the search box open and the bilty number and transporter locked. Deleting calls the
 * stored procedure SP_BILTY_MASTER and then returns the form to modify mode. The key handlers
 * limit numeric boxes to digits and a single dot.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMTHREE : Form
    {
        /// <summary>
        /// Resets the form for a new bilty. Each lookup grid is unbound and hidden first, because
        /// TRIPHISTORY_KeyDown ignores Enter, Tab, Escape and F1 while any of these grids is
        /// visible.
        /// </summary>
        private void GETRESET()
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
            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;
            dgvSearchBuiltyNo.DataSource = null;
            dgvSearchBuiltyNo.Visible = false;

            // Blanks every entry field. The Enabled settings below decide whether the form is in
            // new-entry or modify mode.
            txtVEHICLENO.Text = "";
            cmbVEHICLETYPE.Text = "";
            txtFROMPARTYID.Text = "";
            txtFROMPARTYNAME.Text = "";
            txtTOPARTYID.Text = "";
            txtTOPARTYNAME.Text = "";
            txtTRANSPORTID.Text = "";
            txtTRANSPORTNAME.Text = "";
            txtVEHPROID.Text = "";
            txtVEHPRONAME.Text = "";
            txtBILTYNO.Text = "";
            txtBILLTOID.Text = "";
            txtBILLTONAME.Text = "";
            txtMATERIAL.Text = "";
            txtLRWEIGHT.Text = "";
            txtRECVDWEIGHT.Text = "";
            txtFreightRate.Text = "";
            txtBillRate.Text = "";
            txtDieselQty.Text = "";
            txtDieselAmt.Text = "";
            txtDriverCash.Text = "";
            txtREMARK.Text = "";
            // New-entry mode lets the user type the bilty number and transporter. The search box
            // stays locked until GETMRESET opens it.
            txtBILTYNO.Enabled = true;
            txtSEARCHBUILTYNO.Text = "";
            txtSEARCHBUILTYNO.Enabled = false;
            txtTRANSPORTID.Enabled = true;
            txtTRANSPORTNAME.Enabled = true;

            // Runs after the transporter fields are blanked, so nothing it fills in is overwritten
            // by the clearing above.
            DEFOWNERTRANSPORT();

            dateBilty.Focus();
        }
        /// <summary>
        /// Modify-mode reset. It clears the same grids and fields as GETRESET but does not call
        /// DEFOWNERTRANSPORT, and it puts focus on the search box instead of the date.
        /// </summary>
        private void GETMRESET()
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
            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;
            dgvSearchBuiltyNo.DataSource = null;
            dgvSearchBuiltyNo.Visible = false;

            txtVEHICLENO.Text = "";
            cmbVEHICLETYPE.Text = "";
            txtFROMPARTYID.Text = "";
            txtFROMPARTYNAME.Text = "";
            txtTOPARTYID.Text = "";
            txtTOPARTYNAME.Text = "";
            txtTRANSPORTID.Text = "";
            txtTRANSPORTNAME.Text = "";
            txtVEHPROID.Text = "";
            txtVEHPRONAME.Text = "";
            txtBILTYNO.Text = "";
            txtBILLTOID.Text = "";
            txtBILLTONAME.Text = "";
            txtMATERIAL.Text = "";
            txtLRWEIGHT.Text = "";
            txtRECVDWEIGHT.Text = "";
            txtFreightRate.Text = "";
            txtBillRate.Text = "";
            txtDieselQty.Text = "";
            txtDieselAmt.Text = "";
            txtDriverCash.Text = "";
            txtREMARK.Text = "";
            // The bilty number and transporter cannot be typed into in this mode. btnDELETE_Click
            // sends both values to the stored procedure to identify the record.
            txtBILTYNO.Enabled = false;
            txtSEARCHBUILTYNO.Text = "";
            txtSEARCHBUILTYNO.Enabled = true;
            txtTRANSPORTID.Enabled = false;
            txtTRANSPORTNAME.Enabled = false;

            txtSEARCHBUILTYNO.Focus();
        }

        /// <summary>
        /// Closes the form only when the user confirms with OK. Cancel leaves the form open as it
        /// is.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();

            }
        }
        /// <summary>
        /// Toolbar version of btnCLOSE_Click, with the same confirmation.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();

            }
        }
        /// <summary>
        /// Form-level key handling for moving between fields, closing and jumping to search.
        /// </summary>
        private void TRIPHISTORY_KeyDown(object sender, KeyEventArgs e)
        {
            // Does nothing while any of the eight lookup grids is visible, so Enter or Escape
            // pressed inside a list is not taken as moving to the next field or closing the form.
            if (dgvVehOwnerList.Visible != true && dgvSourceList.Visible != true && dgvDestinationList.Visible != true && dgvTransporterList.Visible != true && dgvVehicleProList.Visible != true && dgvBillToList.Visible != true && dgvMaterialList.Visible!=true && dgvSearchBuiltyNo.Visible!=true)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    // Suppressing the key stops Enter or Tab from reaching the focused control.
                    // Focus then moves forward to the next tab stop, looking inside nested
                    // containers and wrapping back to the first control after the last one.
                    e.SuppressKeyPress = true;
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                }

                if (e.KeyCode == Keys.Escape)
                {
                    // Escape asks before closing. Cancel returns without changing anything.
                    DialogResult dl = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (dl == DialogResult.OK)
                    {
                        this.Close();
                    }
                    if (dl == DialogResult.Cancel)
                    {
                        return;
                    }
                }
               // F1 works only in modify mode. It selects the current search text so that new
               // typing replaces it.
               if (e.KeyCode == Keys.F1)
                {
                    if (rbtnMODIFY.Checked == true)
                    {
                        // The length comes from the trimmed text, so trailing spaces are not
                        // selected. For example, "123 " selects only "123".
                        txtSEARCHBUILTYNO.Select(0, txtSEARCHBUILTYNO.Text.Trim().Length);
                        txtSEARCHBUILTYNO.Focus();
                    }
                }
            }
        }
        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }
        /// <summary>
        /// Deletes the loaded bilty by calling the stored procedure with action 3. Only
        /// SqlException and general exceptions are shown to the user as message boxes.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                // The user may delete if deletebilty is set or gettype is "Admin" or "T". Anyone
                // else gets a message and the modify-mode reset. If the user has permission but
                // modify mode is not selected, nothing happens.
                if (deletebilty == true || gettype.Equals("Admin") || gettype.Equals("T"))
                {
                    if (rbtnMODIFY.Checked == true)
                    {
                        // An empty bilty number shows a tooltip on that field. txtBILTYNO_KeyPress
                        // hides the tooltip again on the next key.
                        if (string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
                        {
                            toolTipTitle.ToolTipTitle = "Empty";
                            toolTipTitle.Show("Builty No. Shouldn't Empty", txtBILTYNO);
                            this.txtBILTYNO.Focus();
                        }
                        else
                        {
                            // A bilty is refused if either thcti or thctb is "Y". The message says
                            // this means it has been used in an outward or inward bill. The form
                            // is then reset without touching the database.
                            if (thcti.Equals("Y") || thctb.Equals("Y"))
                            {
                                MessageBox.Show("YOU CAN'T DELETE THIS BILTY..BECAUSE OF IT HAS BEEN USED IN EITHER OUTWARD BILL OR INWARD BILL", "Output", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                GETMRESET();
                            }
                            else
                            {
                                // Uses the shared cmd and con fields. The status "D" is sent along
                                // with the bilty number, transporter, user, session and
                                // organization. The organization value is passed for both @SubFirm
                                // and @Firm.
                                cmd = new SqlCommand("SP_BILTY_MASTER", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "3");
                                cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                                cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                                cmd.Parameters.AddWithValue("@TH_CUid", userid);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", organization);
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                // The procedure writes its message, up to 50 characters, into this
                                // output parameter, and the message is shown to the user below.
                                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                                // The connection is opened only for the call and closed straight
                                // after. The finally block closes it again, so it does not stay
                                // open if ExecuteNonQuery throws.
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                // The operation is logged after the connection is closed and
                                // before the procedure's result is read.
                                CAPTUREOPERATIONALLOG("DELETE");
                                tooltipresult = cmd.Parameters["@result"].Value.ToString();
                                MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // After a delete, the form stays in modify mode for the next
                                // search.
                                GETMRESET();
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("OOPS!!!");
                    GETMRESET();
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
                // Runs on every path, including the early returns and the permission refusal.
                con.Close();
            }
        }
        /// <summary>
        /// Toolbar equivalent of the Reset button.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }
        /// <summary>
        /// Marks every typed character as handled, so the user cannot type into this name box. The
        /// same applies to the two party name boxes below.
        /// </summary>
        private void txtVEHPRONAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void txtFROMPARTYNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void txtTOPARTYNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void pbRELOAD_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Marks the Delete key as handled for the trip-type combo box.
        /// </summary>
        private void cmbTRIPTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Allows digits, control keys such as Backspace, and a dot only if the text does not
        /// already contain one. For example, with "12.5" in the box, another "." is rejected while
        /// "7" is accepted.
        /// </summary>
        private void txtFreightRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtFreightRate.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same rule as the freight rate box: digits, control keys and at most one dot.
        /// </summary>
        private void txtBillRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtBillRate.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Control keys pass unchecked. Other keys must be a digit or a dot, with at most one dot.
        /// Digits after the dot are limited by alloweddecimal.
        /// </summary>
        private void txtLRWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
            { return; }
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            { e.Handled = true; return; }
            TextBox tb = sender as TextBox;
            if (e.KeyChar == '.' && tb.Text.Contains(".")) { e.Handled = true; return; }
            if (tb.Text.Contains("."))
            {
                // Decimal limit example: alloweddecimal is 2 and the text is "12.34". The dot is
                // at index 2, the length is 5, so 5-2-1 = 2, which is at least 2. A digit typed
                // after the dot is therefore rejected. With the caret before the dot, whole-number
                // digits are still accepted.
                int dot_position = tb.Text.IndexOf(".");
                if (tb.Text.Length - dot_position - 1 >= alloweddecimal && tb.SelectionStart > dot_position) { e.Handled = true; return; }
            }
        }
        /// <summary>
        /// Same digit, single-dot and decimal-place rules as txtLRWEIGHT_KeyPress.
        /// </summary>
        private void txtRECVDWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
            { return; }
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            { e.Handled = true; return; }
            TextBox tb = sender as TextBox;
            if (e.KeyChar == '.' && tb.Text.Contains(".")) { e.Handled = true; return; }
            if (tb.Text.Contains("."))
            {
                int dot_position = tb.Text.IndexOf(".");
                if (tb.Text.Length - dot_position - 1 >= alloweddecimal && tb.SelectionStart > dot_position) { e.Handled = true; return; }
            }
        }
        /// <summary>
        /// Same digit, single-dot and decimal-place rules as txtLRWEIGHT_KeyPress.
        /// </summary>
        private void txtFREIGHTWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
            { return; }
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            { e.Handled = true; return; }
            TextBox tb = sender as TextBox;
            if (e.KeyChar == '.' && tb.Text.Contains(".")) { e.Handled = true; return; }
            if (tb.Text.Contains("."))
            {
                int dot_position = tb.Text.IndexOf(".");
                if (tb.Text.Length - dot_position - 1 >= alloweddecimal && tb.SelectionStart > dot_position) { e.Handled = true; return; }
            }
        }
        /// <summary>
        /// Same digit, single-dot and decimal-place rules as txtLRWEIGHT_KeyPress.
        /// </summary>
        private void txtBILLWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
            { return; }
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            { e.Handled = true; return; }
            TextBox tb = sender as TextBox;
            if (e.KeyChar == '.' && tb.Text.Contains(".")) { e.Handled = true; return; }
            if (tb.Text.Contains("."))
            {
                int dot_position = tb.Text.IndexOf(".");
                if (tb.Text.Length - dot_position - 1 >= alloweddecimal && tb.SelectionStart > dot_position) { e.Handled = true; return; }
            }
        }
        /// <summary>
        /// Hides the empty-number tooltip that btnDELETE_Click may show. It then allows only
        /// control keys, digits and dots; the number of dots is not limited here.
        /// </summary>
        private void txtBILTYNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtBILTYNO);
            if(!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar!='.')
            {
                e.Handled = true;
            }
        }
        private void txtBILTYNO_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
