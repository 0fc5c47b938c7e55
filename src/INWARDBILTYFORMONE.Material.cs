/*
 * Handles the material, freight and party parts of the inward bilty form. The weight, rate and
 * advance boxes each recompute the total (weight times rate) and the due (total minus advance)
 * whenever their text changes. Typing in the material box runs the SP_LEDGERKEYUP procedure
 * through the form-wide con, cmd, da and dt fields and shows the matches in a drop-down grid.
 * Arrow keys, Return and Escape move between that box and the grid. Changing the firm clears every
 * lookup grid and entry box. A bank id label change fills in the matching party name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.CSharp;
using System.CodeDom.Compiler;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class INWARDBILTYFORMONE : Form
    {
        /// <summary>
        /// Recomputes the total and due from weight, rate and advance. For example, weight 12.5,
        /// rate 80 and advance 300 give a total of "1000.00" and a due of "700.00".
        /// </summary>
        private void txtLRWEIGHT_TextChanged(object sender, EventArgs e)
        {
            // Non-numeric text makes Convert.ToDecimal throw, and the empty catch then leaves the
            // total and due boxes unchanged.
            try
            {
                if (string.IsNullOrEmpty(txtFreightRate.Text.Trim()) || string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()))
                {
                    txtTotalAmount.Text = "0";
                    // With no rate or weight the total is 0, so the due is the advance negated by text, e.g.
                    // advance 300 shows "-300".
                    txtDueAmount.Text = string.IsNullOrEmpty(txtAdvanceAmt.Text.Trim()) ? "0" : ("-" + txtAdvanceAmt.Text.Trim());
                }
                else
                {
                    // The "0.00" format rounds the product to two places, and the due below
                    // reparses this formatted text, so the subtraction works on the rounded total.
                    txtTotalAmount.Text = (Convert.ToDecimal(txtLRWEIGHT.Text.Trim()) * Convert.ToDecimal(txtFreightRate.Text.Trim())).ToString("0.00");
                    // With no advance, the due is just the total text.
                    txtDueAmount.Text = string.IsNullOrEmpty(txtAdvanceAmt.Text.Trim()) ? txtTotalAmount.Text.Trim() : (Convert.ToDecimal(txtTotalAmount.Text.Trim()) - Convert.ToDecimal(txtAdvanceAmt.Text.Trim())).ToString("0.00");
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs the same steps as txtLRWEIGHT_TextChanged, so editing either the weight or the rate
        /// updates both the total and the due.
        /// </summary>
        private void txtFreightRate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtLRWEIGHT.Text.Trim()) || string.IsNullOrEmpty(txtFreightRate.Text.Trim()))
                {
                    txtTotalAmount.Text = "0";
                    txtDueAmount.Text = string.IsNullOrEmpty(txtAdvanceAmt.Text.Trim()) ? "0" : ("-" + txtAdvanceAmt.Text.Trim());
                }
                else
                {
                    txtTotalAmount.Text = (Convert.ToDecimal(txtLRWEIGHT.Text.Trim()) * Convert.ToDecimal(txtFreightRate.Text.Trim())).ToString("0.00");
                    txtDueAmount.Text = string.IsNullOrEmpty(txtAdvanceAmt.Text.Trim()) ? txtTotalAmount.Text.Trim() : (Convert.ToDecimal(txtTotalAmount.Text.Trim()) - Convert.ToDecimal(txtAdvanceAmt.Text.Trim())).ToString("0.00");
                }
            }
            catch { }
        }

        /// <summary>
        /// Changes only the due; the total is whatever the weight and rate handlers last wrote.
        /// </summary>
        private void txtAdvanceAmt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtTotalAmount.Text.Trim()))
                {
                    // Without a total, the due is the advance text with a leading minus. For
                    // example, advance 250 shows "-250".
                    txtDueAmount.Text = "-" + txtAdvanceAmt.Text.Trim();
                }
                else
                {
                    // Reparses the shown total. Text that isn't a number is dropped by the empty
                    // catch, and the due keeps its last value.
                    txtDueAmount.Text = string.IsNullOrEmpty(txtAdvanceAmt.Text.Trim()) ? txtTotalAmount.Text.Trim() : (Convert.ToDecimal(txtTotalAmount.Text.Trim()) - Convert.ToDecimal(txtAdvanceAmt.Text.Trim())).ToString("0.00");
                }
            }
            catch { }
        }

        private void txtMATERIAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any keystroke in the material box hides the title tooltip on it.
            toolTipTitle.Hide(txtMATERIAL);
        }

        /// <summary>
        /// Down moves focus to the suggestion grid and steps the selection one row down, stopping
        /// at the last row.
        /// </summary>
        private void txtMATERIAL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)    // MOVE TO GRID
            {
                this.ActiveControl = dgvMaterialList;
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int b = dgvMaterialList.Rows.Count;
                    // Index of the row that owns the first selected cell.
                    int selectedrowindex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (selectedrowindex == (b - 1))
                        return;
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[selectedrowindex + 1].Selected = true;
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[selectedrowindex + 1].Cells[0];
                }
            }

            // Return from the text box always takes row 0, the row txtMATERIAL_KeyUp selects after
            // each search. It then hides the grid and moves to the weight box.
            if (e.KeyCode == Keys.Return && dgvMaterialList.Visible == true && dgvMaterialList.Rows.Count > 0)
            {
                txtMATERIAL.Text = dgvMaterialList.Rows[0].Cells[0].FormattedValue.ToString();
                dgvMaterialList.Focus();
                dgvMaterialList.Visible = false;
                txtLRWEIGHT.Focus();
            }
        }

        private void txtMATERIAL_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab hides the grid when the user leaves the box backwards.
            if (e.KeyData == (Keys.Tab | Keys.Shift))
                dgvMaterialList.Visible = false;
        }

        /// <summary>
        /// Every key release in the box with non-blank text reruns the search, rebinds the grid and
        /// reselects row 0. Blank text empties and hides the grid.
        /// </summary>
        private void txtMATERIAL_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
            {
                dgvMaterialList.Visible = true;
                // Binding raises DataBindingComplete, which clears the selection, so the row 0
                // selection below has to come after this line.
                dgvMaterialList.DataSource = PopulateMaterialDataGridView();
                if (dgvMaterialList.Rows.Count > 0)
                {
                    dgvMaterialList.Rows[0].Selected = true;
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;
            }
        }

        /// <summary>
        /// Returns the materials matching the trimmed text for the current session and
        /// organization. It returns null for blank text or a SqlException, and a null DataSource
        /// leaves the grid empty.
        /// </summary>
        private DataTable PopulateMaterialDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
                {
                    // Each search replaces the shared cmd, da and dt fields, so earlier references
                    // to them see the new objects.
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "MATERIAL");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtMATERIAL.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    // SqlDataAdapter.Fill opens a closed connection itself, and the finally closes
                    // con on every path.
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
            finally { con.Close(); }
        }

        private void txtMATERIAL_Leave(object sender, EventArgs e)
        {
        }

        private void dgvMaterialList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the selection that binding leaves, so the only selected row is the one the
            // callers pick.
            dgvMaterialList.ClearSelection();
        }

        /// <summary>
        /// Up and Down move the highlighted row one step.
        /// </summary>
        private void dgvMaterialList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveMaterialLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveMaterialLedgerDown();
            }
            if (e.KeyCode == Keys.Return && dgvMaterialList.Rows.Count > 0)
            {
                // Return copies the first cell of the current cell's row, not of the selected row,
                // into the box. It then hides the grid and moves to the weight box.
                txtMATERIAL.Text = dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                dgvMaterialList.Visible = false;
                txtLRWEIGHT.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape selects the typed text and returns focus to the box, but leaves the grid
                // visible.
                txtMATERIAL.Select(0, txtMATERIAL.Text.Trim().Length);
                txtMATERIAL.Focus();
            }
        }
        /// <summary>
        /// Moves the selection up one row and does nothing on row 0. It sets Selected only, not
        /// CurrentCell. Any exception is discarded.
        /// </summary>
        private void moveMaterialLedgerUp()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int b = dgvMaterialList.Rows.Count;
                    //Actve Row
                    int selectedrowindex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (selectedrowindex == 0)
                        return;
                    //Up Row
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[selectedrowindex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Mirror of moveMaterialLedgerUp, stopping at the last row, with exceptions discarded the
        /// same way.
        /// </summary>
        private void moveMaterialLedgerDown()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int b = dgvMaterialList.Rows.Count;
                    //Actve Row
                    int selectedrowindex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (selectedrowindex == (b - 1))
                        return;
                    //Down Row
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[selectedrowindex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking also raises CheckedChanged, so only the radio button that became checked
            // runs its reset.
            if (rbtnNEW.Checked)
                GETRESET();
        }

        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
                GETMRESET();
        }

        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            // Blocks Delete, and cmbFIRM_KeyPress blocks every typed character, so the firm
            // changes only by picking from the list.
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            // Every grid filled under the previous firm is emptied and hidden before the boxes are
            // cleared.
            dgvVehOwnerList.DataSource = null; dgvVehOwnerList.Visible = false;
            dgvSourceList.DataSource = null; dgvSourceList.Visible = false;
            dgvDestinationList.DataSource = null; dgvDestinationList.Visible = false;
            dgvTransporterList.DataSource = null; dgvTransporterList.Visible = false;
            dgvVehicleProList.DataSource = null; dgvVehicleProList.Visible = false;
            dgvBillToList.DataSource = null; dgvBillToList.Visible = false;
            dgvFromLocation.DataSource = null; dgvFromLocation.Visible = false;
            dgvMaterialList.DataSource = null; dgvMaterialList.Visible = false;
            // DataSource is set to null before Rows.Clear, because WinForms rejects Rows.Clear on
            // a data-bound grid.
            dgvSETTMODE.DataSource = null;
            dgvSETTMODE.Rows.Clear();
            txtVEHICLENO.Text = ""; cmbVEHICLETYPE.Text = "";
            txtFROMPARTYID.Text = ""; txtFROMPARTYNAME.Text = "";
            txtVEHPROID.Text = ""; txtVEHPRONAME.Text = "";
            txtREFERENCENO.Text = ""; txtBILTYNO.Text = "";
            txtBILLTOID.Text = ""; txtBILLTONAME.Text = ""; txtFROMLOCATION.Text = "";
            txtMATERIAL.Text = "";
            // Clearing boxes that held text fires their TextChanged handlers, so the total and due
            // are recomputed as each box empties.
            txtLRWEIGHT.Text = ""; txtRECVDWEIGHT.Text = "";
            txtFreightRate.Text = ""; txtDueAmount.Text = ""; txtAdvanceAmt.Text = "";
            txtREMARK.Text = "";
            // The stored settlement amount and its "(0.00)" label are reset together.
            settamount = 0;
            label24.Text = "(0.00)";
            cmbSETTMODE.Text = ""; txtSETTAMOUNT.Text = "";
            if (rbtnNEW.Checked == true)
            {
                // Only new mode rebinds the reference number; modify mode leaves it blank for the
                // search form.
                GETREFERENCEBIND();
            }
            cmbFIRM.Focus();
        }

        private void pbREFHELP_Click(object sender, EventArgs e)
        {
            // The search form opens only in modify mode. The help text, session, firm combo and
            // organization are passed through its TXTPDATA delegate before Show.
            if (rbtnMODIFY.Checked == true)
            {
                helptext = "Inward Bilty Profile One";
                SEARCHFORM ss = new SEARCHFORM(this);
                delPassPV deltxtpass = ss.TXTPDATA;
                deltxtpass(helptext, session, cmbFIRM, organization);
                ss.Owner = this;
                ss.Show();
            }
        }

        private void lblBankId_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Looks up the party name for the id in the bank id label. An unknown id leaves
                // txtBANKNAME empty.
                string selectbankbyid = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(selectbankbyid, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", lblBankId.Text.Trim());
                dsBANKNAME = new DataSet();
                // The table is named so the row check and the read below can find it by name.
                da.Fill(dsBANKNAME, "PCSNP_PARTYMASTER");
                if (dsBANKNAME.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtBANKNAME.Text = dsBANKNAME.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                }
                else
                {
                    txtBANKNAME.Text = "";
                }
            }
            catch (SqlException ex)
            {
                // SQL errors and other errors show under separate codes, and con is closed in
                // either case.
                MessageBox.Show(ex.Message, "ERROR 3501", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 3505", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally

            {
                con.Close();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components, so the check avoids
            // disposing nothing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
