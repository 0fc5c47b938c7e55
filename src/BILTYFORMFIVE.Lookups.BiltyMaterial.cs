using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    partial class BILTYFORMFIVE
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.TextBox txtBILTYNO;
        public System.Windows.Forms.TextBox txtTRANSPORTID;
        public System.Windows.Forms.DateTimePicker dateBilty;
        private System.Windows.Forms.TextBox txtTRANSPORTNAME;
        private System.Windows.Forms.TextBox txtLRWEIGHT;
        private System.Windows.Forms.TextBox txtFREIGHTWEIGHT;
        public System.Windows.Forms.TextBox txtBILLTOID;
        private System.Windows.Forms.TextBox txtBILLTONAME;
        private System.Windows.Forms.RadioButton rbtnMODIFY;
        private System.Windows.Forms.RadioButton rbtnNEW;
        private System.Windows.Forms.TextBox txtSEARCHBUILTYNO;
        private System.Windows.Forms.TextBox txtMATERIAL;
        public System.Windows.Forms.TextBox txtDieselAmt;
        public System.Windows.Forms.TextBox txtDieselQty;
        public System.Windows.Forms.TextBox txtDriverCash;
        public System.Windows.Forms.TextBox txtLOADINGCHG;
        public System.Windows.Forms.TextBox txtUNLOADINGCHG;
        public System.Windows.Forms.TextBox txtLOADINGRATE;
        public System.Windows.Forms.TextBox txtUNLOADINGRATE;
        public System.Windows.Forms.TextBox txtADBLUE;
        private System.Windows.Forms.DataGridView dgvBillToList;
        private System.Windows.Forms.DataGridView dgvMaterialList;
        private System.Windows.Forms.DataGridView dgvSearchBuiltyNo;
        private void dgvBillToList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveBillToLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveBillToLedgerDown();
            }
            if (e.KeyCode == Keys.Enter && dgvBillToList.Rows.Count > 0)
            {
                this.txtBILLTOID.Text = this.dgvBillToList.Rows[dgvBillToList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                this.txtBILLTONAME.Text = this.dgvBillToList.Rows[dgvBillToList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                this.dgvBillToList.Visible = false;
                txtMATERIAL.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.txtBILLTOID.Select(0, this.txtBILLTOID.Text.Trim().Length);
                this.txtBILLTOID.Focus();
            }
        }

        private void moveBillToLedgerUp()
        {
            try
            {
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int totalRow = dgvBillToList.Rows.Count;
                    int rowindex = dgvBillToList.SelectedCells[0].OwningRow.Index;
                    if (rowindex == 0)
                    {
                        return;
                    }

                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[rowindex - 1].Selected = true;
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        private void moveBillToLedgerDown()
        {
            try
            {
                if (dgvBillToList.RowCount > 0 && dgvBillToList.SelectedRows.Count > 0)
                {
                    int totalRow = dgvBillToList.Rows.Count;
                    int rowindex = dgvBillToList.SelectedCells[0].OwningRow.Index;

                    if (rowindex == totalRow - 1)
                    {
                        return;
                    }

                    dgvBillToList.ClearSelection();
                    dgvBillToList.Rows[rowindex + 1].Selected = true;
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }
        private void txtADBLUE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtADBLUE.Text.Trim().Contains(".") || txtADBLUE.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        private void txtDieselQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtDieselQty.Text.Trim().Contains(".") || txtDieselQty.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        private void txtDieselAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtDieselAmt.Text.Trim().Contains(".") || txtDieselAmt.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void txtDriverCash_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtDriverCash.Text.Trim().Contains(".") || txtDriverCash.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void txtLOADINGRATE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtLOADINGRATE.Text.Trim().Contains(".") || txtLOADINGRATE.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        private void txtLOADINGRATE_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(this.txtLOADINGRATE.Text.Trim()) && Convert.ToDouble(this.txtLOADINGRATE.Text.Trim()) > 0)
                {
                    if (!string.IsNullOrEmpty(this.txtFREIGHTWEIGHT.Text.Trim()))
                    {
                        this.txtLOADINGCHG.Text = (Convert.ToDouble(this.txtLOADINGRATE.Text.Trim()) * Convert.ToDouble(this.txtFREIGHTWEIGHT.Text.Trim())).ToString("0.00");
                    }
                }
            }
            catch
            {

            }
        }

        private void txtLOADINGRATE_TextChanged(object sender, EventArgs e)
        {
            
        }

        private void txtLOADINGCHG_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (string.IsNullOrEmpty(this.txtLOADINGRATE.Text.Trim()) || Convert.ToDouble(this.txtLOADINGRATE.Text.Trim()) <= 0)
                {
                    e.Handled = false;
                    return;
                }
                e.Handled = true;
            }
        }

        private void txtLOADINGCHG_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtLOADINGRATE.Text.Trim()) || Convert.ToDouble(this.txtLOADINGRATE.Text.Trim()) <= 0)
            {
                if (e.KeyChar == '.')
                {
                    if (txtLOADINGCHG.Text.Trim().Contains(".") || txtLOADINGCHG.Text.Trim().ToString().Length == 0)
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                e.Handled = true;
            }
        }
        private void txtUNLOADINGRATE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtUNLOADINGRATE.Text.Trim().Contains(".") || txtUNLOADINGRATE.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void txtUNLOADINGRATE_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(this.txtUNLOADINGRATE.Text.Trim()) && Convert.ToDouble(this.txtUNLOADINGRATE.Text.Trim()) > 0)
                {
                    if (!string.IsNullOrEmpty(this.txtFREIGHTWEIGHT.Text.Trim()))
                    {
                        this.txtUNLOADINGCHG.Text = (Convert.ToDouble(this.txtUNLOADINGRATE.Text.Trim()) * Convert.ToDouble(this.txtFREIGHTWEIGHT.Text.Trim())).ToString("0.00");
                    }
                }
            }
            catch
            {

            }
        }

        private void txtUNLOADINGRATE_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtUNLOADINGCHG_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (string.IsNullOrEmpty(this.txtUNLOADINGRATE.Text.Trim()) || Convert.ToDouble(this.txtUNLOADINGRATE.Text.Trim()) <= 0)
                {
                    e.Handled = false;
                    return;
                }
                e.Handled = true;
            }
        }

        private void txtUNLOADINGCHG_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtUNLOADINGRATE.Text.Trim()) || Convert.ToDouble(this.txtUNLOADINGRATE.Text.Trim()) <= 0)
            {
                if (e.KeyChar == '.')
                {
                    if (txtUNLOADINGCHG.Text.Trim().Contains(".") || txtUNLOADINGCHG.Text.Trim().ToString().Length == 0)
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                e.Handled = true;
            }
        }
        private void txtSEARCHBUILTYNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(this.txtSEARCHBUILTYNO);
        }

        private void txtSEARCHBUILTYNO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvSearchBuiltyNo;
                if (dgvSearchBuiltyNo.RowCount > 0 && dgvSearchBuiltyNo.SelectedRows.Count > 0)
                {
                    int totalRow = dgvSearchBuiltyNo.Rows.Count;
                    int rowindex = dgvSearchBuiltyNo.SelectedCells[0].OwningRow.Index;

                    if (rowindex == totalRow - 1)
                    {
                        return;
                    }

                    dgvSearchBuiltyNo.ClearSelection();
                    dgvSearchBuiltyNo.Rows[rowindex + 1].Selected = true;
                    dgvSearchBuiltyNo.CurrentCell = dgvSearchBuiltyNo.Rows[rowindex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Enter && this.dgvSearchBuiltyNo.Visible && dgvSearchBuiltyNo.Rows.Count > 0)
            {
                this.txtTRANSPORTID.Text = this.dgvSearchBuiltyNo.Rows[0].Cells[1].FormattedValue.ToString();
                this.txtTRANSPORTNAME.Text = this.dgvSearchBuiltyNo.Rows[0].Cells[2].FormattedValue.ToString();
                this.txtBILTYNO.Text = this.dgvSearchBuiltyNo.Rows[0].Cells[0].FormattedValue.ToString();
                dgvSearchBuiltyNo.Focus();
                dgvSearchBuiltyNo.Visible = false;
                LOADBILTYDETAIL();
                this.txtSEARCHBUILTYNO.Text = "";
                dateBilty.Focus();
            }
        }
        private void txtSEARCHBUILTYNO_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtSEARCHBUILTYNO.Text.Trim()))
            {
                this.dgvSearchBuiltyNo.Visible = true;
                this.dgvSearchBuiltyNo.DataSource = PopulateBuiltyDataGridView();
                if (dgvSearchBuiltyNo.Rows.Count > 0)
                {
                    dgvSearchBuiltyNo.Rows[0].Selected = true;
                    dgvSearchBuiltyNo.CurrentCell = dgvSearchBuiltyNo.Rows[0].Cells[0];
                }
            }
            else
            {
                this.dgvSearchBuiltyNo.DataSource = null;
                this.dgvSearchBuiltyNo.Visible = false;
            }
        }

        private DataTable PopulateBuiltyDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(this.txtSEARCHBUILTYNO.Text.Trim()))
                {
                    this.cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    this.da = new SqlDataAdapter(cmd);
                    this.da.SelectCommand.Parameters.AddWithValue("@Action", "BILTY");
                    this.da.SelectCommand.Parameters.AddWithValue("@SearchTerm", this.txtSEARCHBUILTYNO.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    this.dt = new DataTable();
                    this.da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                this.con.Close();
            }
        }
        private void txtSEARCHBUILTYNO_Leave(object sender, EventArgs e)
        {
        }

        private void dgvSearchBuiltyNo_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSearchBuiltyNo.ClearSelection();
        }

        private void dgvSearchBuiltyNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveBuiltyLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveBuiltyLedgerDown();
            }
            if (e.KeyCode == Keys.Enter && dgvSearchBuiltyNo.Rows.Count > 0)
            {
                this.txtTRANSPORTID.Text = this.dgvSearchBuiltyNo.Rows[dgvSearchBuiltyNo.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                this.txtTRANSPORTNAME.Text = this.dgvSearchBuiltyNo.Rows[dgvSearchBuiltyNo.CurrentCell.RowIndex].Cells[2].FormattedValue.ToString();
                this.txtBILTYNO.Text = this.dgvSearchBuiltyNo.Rows[dgvSearchBuiltyNo.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                this.dgvSearchBuiltyNo.Visible = false;
                LOADBILTYDETAIL();
                this.txtSEARCHBUILTYNO.Text = "";
                dateBilty.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.txtSEARCHBUILTYNO.Select(0, this.txtSEARCHBUILTYNO.Text.Trim().Length);
                this.txtSEARCHBUILTYNO.Focus();
            }
        }
        private void moveBuiltyLedgerUp()
        {
            try
            {
                if (dgvSearchBuiltyNo.RowCount > 0 && dgvSearchBuiltyNo.SelectedRows.Count > 0)
                {
                    int totalRow = dgvSearchBuiltyNo.Rows.Count;
                    int rowindex = dgvSearchBuiltyNo.SelectedCells[0].OwningRow.Index;
                    if (rowindex == 0)
                    {
                        return;
                    }

                    dgvSearchBuiltyNo.ClearSelection();
                    dgvSearchBuiltyNo.Rows[rowindex - 1].Selected = true;
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        private void moveBuiltyLedgerDown()
        {
            try
            {
                if (dgvSearchBuiltyNo.RowCount > 0 && dgvSearchBuiltyNo.SelectedRows.Count > 0)
                {
                    int totalRow = dgvSearchBuiltyNo.Rows.Count;
                    int rowindex = dgvSearchBuiltyNo.SelectedCells[0].OwningRow.Index;

                    if (rowindex == totalRow - 1)
                    {
                        return;
                    }

                    dgvSearchBuiltyNo.ClearSelection();
                    dgvSearchBuiltyNo.Rows[rowindex + 1].Selected = true;
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }
        private void txtMATERIAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(this.txtMATERIAL);
        }

        private void txtMATERIAL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvMaterialList;
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int totalRow = dgvMaterialList.Rows.Count;
                    int rowindex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    if (rowindex == totalRow - 1)
                    {
                        return;
                    }

                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[rowindex + 1].Selected = true;
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[rowindex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Enter && this.dgvMaterialList.Visible == true)
            {
                if(dgvMaterialList.Rows.Count > 0)
                {
                    this.txtMATERIAL.Text = this.dgvMaterialList.Rows[0].Cells[0].FormattedValue.ToString();
                    dgvMaterialList.Focus();
                    dgvMaterialList.Visible = false;
                    txtLRWEIGHT.Focus();
                }
            }
        }

        private void txtMATERIAL_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvMaterialList.Visible = false;
            }
        }

        private void txtMATERIAL_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtMATERIAL.Text.Trim()))
            {
                this.dgvMaterialList.Visible = true;
                this.dgvMaterialList.DataSource = PopulateMaterialDataGridView();
                if(dgvMaterialList.Rows.Count > 0)
                {
                    dgvMaterialList.Rows[0].Selected = true;
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[0].Cells[0];
                }
            }
            else
            {
                this.dgvMaterialList.DataSource = null;
                this.dgvMaterialList.Visible = false;
            }
        }

        private DataTable PopulateMaterialDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(this.txtMATERIAL.Text.Trim()))
                {
                    this.cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    this.da = new SqlDataAdapter(cmd);
                    this.da.SelectCommand.Parameters.AddWithValue("@Action", "MATERIAL");
                    this.da.SelectCommand.Parameters.AddWithValue("@SearchTerm", this.txtMATERIAL.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    this.dt = new DataTable();
                    this.da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                this.con.Close();
            }
        }
        private void txtMATERIAL_Leave(object sender, EventArgs e)
        {
        }

        private void dgvMaterialList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvMaterialList.ClearSelection();
        }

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
            if (e.KeyCode == Keys.Enter && dgvMaterialList.Rows.Count > 0)
            {
                this.txtMATERIAL.Text = this.dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                this.dgvMaterialList.Visible = false;
                txtLRWEIGHT.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.txtMATERIAL.Select(0, this.txtMATERIAL.Text.Trim().Length);
                this.txtMATERIAL.Focus();
            }
        }
        private void moveMaterialLedgerUp()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int totalRow = dgvMaterialList.Rows.Count;
                    int rowindex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (rowindex == 0)
                    {
                        return;
                    }

                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[rowindex - 1].Selected = true;
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        private void moveMaterialLedgerDown()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int totalRow = dgvMaterialList.Rows.Count;
                    int rowindex = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    if (rowindex == totalRow - 1)
                    {
                        return;
                    }

                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[rowindex + 1].Selected = true;
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                GETRESET();
            }
        }
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                GETMRESET();
            }
        }
        private System.Data.SqlClient.SqlConnection con;
        private System.Data.SqlClient.SqlCommand cmd;
        private System.Data.SqlClient.SqlDataAdapter da;
        private System.Data.DataTable dt;
        private String userid;
        private String session;
        private String organization;
        private string mname;
        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            CLASS.OperationalLog.SaveOperationalLog("BILTY", operationaltype, "", this.txtBILTYNO.Text.Trim().ToString(), this.txtBILTYNO.Text.Trim().ToString(), userid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "", "", organization, organization, session);
        }
        private System.Windows.Forms.ToolTip toolTipTitle;
    }
}
