/*
 * Provides the keyboard-driven lookups of the purchase entry form. Typing in the vehicle or
 * particular box runs the SP_LEDGERKEYUP stored procedure with an @Action and a @SearchTerm, and
 * the result fills a dropdown grid. Up, Down, Enter and Escape move through that grid or pick a
 * row from it. Picking a material copies its name and unit into the form, calls GETPARTICULARINFO
 * and moves focus to the purchase cost box. The shared con, cmd, da and dt fields are reused by
 * every query, and each query closes con when it ends. The file also resets the item line, writes
 * an operational log entry and disposes the form.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;
using TRANSPORTMANAGEMENTSOFTWARE.REPORT;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class PURCHASEENTRYONE : Form
    {
        /// <summary>
        /// Returns vehicles matching the trimmed text of txtVEHICLENO. It returns null when the
        /// text is blank or when a SqlException occurs. The shared cmd, da and dt fields are
        /// overwritten, so the returned table is the same object as dt until the next lookup
        /// replaces it.
        /// </summary>
        DataTable PopulateVehicleNoDataGridView()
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
                    // Fill opens the connection itself if it is closed, so no explicit Open is
                    // needed here.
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
                // Only SQL errors are turned into null; any other exception type passes up to the
                // caller.
                return null;
            }
            finally
            {
                // Runs on every path, including the blank-text return, so con is left closed after
                // each lookup.
                con.Close();
            }
        }
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            string.IsNullOrEmpty(txtVEHICLENO.Text.Trim());
        }
        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Rebinding leaves no row highlighted, so the arrow-key helpers do nothing until some
            // row is selected.
            dgvVehOwnerList.ClearSelection();
        }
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
                // Takes column 0 of the current cell's row, not of the highlighted row, then hides
                // the grid and moves on to the particular box.
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                dgvVehOwnerList.Visible = false;
                txtPARTICULAR.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Selects the whole trimmed length of the text so the next keystroke replaces it;
                // the grid stays visible.
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }
        }
        /// <summary>
        /// Moves the highlight up one row, using the row that owns the first selected cell.
        /// Example: with 5 rows and row 3 highlighted, row 2 becomes highlighted; at row 0 nothing
        /// changes. Any exception is swallowed.
        /// </summary>
        void moveVNumberLedgerUp()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int a = dgvVehOwnerList.Rows.Count;
                    int currentIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (currentIndex == 0) { return; }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[currentIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the highlight down one row and stops at the last index, a - 1. Example: with 5
        /// rows, row 4 stays put. It needs an existing selection, like the Up helper.
        /// </summary>
        void moveVNumberLedgerDown()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int a = dgvVehOwnerList.Rows.Count;
                    int currentIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    if (currentIndex == (a - 1)) { return; }
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[currentIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        private void txtPARTICULAR_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any typed character hides the tooltip attached to the particular box.
            toolTip.Hide(txtPARTICULAR);
        }
        private void txtPARTICULAR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Down moves focus into the material grid and also advances both the highlight and
                // the current cell by one row. Example: after KeyUp has selected row 0, pressing
                // Down selects row 1.
                ActiveControl = dgvMaterialList;
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int a = dgvMaterialList.Rows.Count;
                    int currentIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (currentIndex == (a - 1)) { return; }
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[currentIndex + 1].Selected = true;
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[currentIndex + 1].Cells[0];
                }
            }
            // Enter in the text box always takes row 0, whatever row is highlighted, and only
            // while the grid is visible and has rows.
            if (e.KeyCode == Keys.Return && dgvMaterialList.Visible == true && dgvMaterialList.Rows.Count > 0)
            {
                txtPARTICULAR.Text = dgvMaterialList.Rows[0].Cells[0].FormattedValue.ToString();
                // Column 1 holds the unit, which is stored in particularuom before
                // GETPARTICULARINFO is called.
                particularuom = dgvMaterialList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvMaterialList.Focus();
                dgvMaterialList.Visible = false;
                GETPARTICULARINFO();
                txtPURCOST.Focus();
            }
        }
        private void txtPARTICULAR_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab leaves the box backwards, so the dropdown is hidden instead of being left
            // open.
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvMaterialList.Visible = false;
            }
        }
        /// <summary>
        /// Each key release runs the query again on non-blank text. Row 0 is then both highlighted
        /// and made current, so Enter and Down start from the top. Blank text unbinds the grid and
        /// hides it.
        /// </summary>
        private void txtPARTICULAR_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
            {
                dgvMaterialList.Visible = true;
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
        DataTable PopulateMaterialDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "PARTICULAR");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtPARTICULAR.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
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
        private void txtPARTICULAR_Leave(object sender, EventArgs e)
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
            if (e.KeyCode == Keys.Return && dgvMaterialList.Rows.Count > 0)
            {
                // Enter inside the grid reads both the name and the unit from the current cell's
                // row.
                txtPARTICULAR.Text = dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                particularuom = dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvMaterialList.Visible = false;
                GETPARTICULARINFO();
                txtPURCOST.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtPARTICULAR.Select(0, txtPARTICULAR.Text.Trim().Length);
                txtPARTICULAR.Focus();
            }
        }
        void moveMaterialLedgerUp()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int a = dgvMaterialList.Rows.Count;
                    int currentIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (currentIndex == 0) { return; }
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[currentIndex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        void moveMaterialLedgerDown()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int a = dgvMaterialList.Rows.Count;
                    int currentIndex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (currentIndex == (a - 1)) { return; }
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[currentIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Blocks the Delete key so the selected tax entry cannot be cleared from the keyboard.
        /// </summary>
        private void cmbTAX_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void cmbTAX_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Discards every typed character, so text cannot be typed into the tax combo.
            e.Handled = true;
        }
        private void pbRefresh_Click(object sender, EventArgs e)
        {
            BTNADDEDIT();
        }
        /// <summary>
        /// Clears the item entry boxes and the stock label and sets rowmodIndex back to -1. It also
        /// restores the add button's ADD image and text and hides the refresh icon, which calls
        /// this method when clicked.
        /// </summary>
        void BTNADDEDIT()
        {
            rowmodIndex = -1;

            txtVEHICLENO.Text = "";
            txtPARTICULAR.Text = "";
            txtPURCOST.Text = "";
            txtQUANTITY.Text = "";
            txtAMOUNT.Text = "";
            lblStock.Text = "";
            btnADD.Image = Properties.Resources.add;
            btnADD.Text = "ADD";
            pbRefresh.Visible = false;
        }
        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            // Records a PURCHASE log entry from the form's current values. These include the
            // series prefix, the reference and invoice numbers, buid, mname and the tax and total
            // boxes. The "0.00" pair and the empty-string pair are passed as fixed values in their
            // positions.
            OperationalLog.SaveOperationalLog("PURCHASE", operationaltype, seriesprefix, txtREFERENCENO.Text.Trim().ToString(), txtINVOICENO.Text.Trim().ToString(), buid, mname,
                txtSGST.Text.Trim().ToString(), txtCGST.Text.Trim().ToString(), txtIGST.Text.Trim().ToString(), "0.00", "0.00", txtTAXAMT.Text.Trim().ToString(), txtNONTAXAMT.Text.Trim().ToString(),
                txtTOTQTY.Text.Trim().ToString(), txtGROSSAMOUNT.Text.Trim().ToString(), "", "", cmbFIRM.Text.Trim().ToString(), organization, session);
        }

        /// <summary>
        /// Disposes the components container when called with disposing true, then lets the base
        /// Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
