/*
 * Runs a driver lookup on the bilty form. The typed driver ID is sent as a search term to the
 * SP_LEDGERKEYUP stored procedure, and the matches are shown in dgvDriverList. In the grid, Up and
 * Down move a one-row selection and stop at either end. Return copies the chosen row's first two
 * cells into the driver ID and name boxes, then moves focus to txtBILLTOID, and Escape goes back
 * to the ID box. The query uses the form's shared con, cmd, da and dt fields, so the table it
 * returns is the object held in dt until the next search.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMTWO : Form
    {
        /// <summary>
        /// Returns null when the trimmed ID box is empty and also when the query raises a
        /// SqlException. A search with no matches gives an empty table instead.
        /// </summary>
        DataTable PopulateDriverDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtDRIVERID.Text.Trim()))
                {

                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "DRIVER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtDRIVERID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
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
                // Runs on every path, including the early null return, so the shared connection is
                // closed after each lookup.
                con.Close();
            }
        }
        private void txtDRIVERID_Leave(object sender, EventArgs e)
        {
            // Clearing the ID also clears the name, so no name stays beside an empty ID once focus
            // leaves the box.
            if (string.IsNullOrEmpty(txtDRIVERID.Text.Trim()))
            {
                txtDRIVERNAME.Text = "";
            }
        }
        private void dgvDriverList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Leaves no row selected after binding, so the move helpers do nothing until a row is
            // selected, since they need SelectedRows to be non-empty.
            dgvDriverList.ClearSelection();
        }

        private void dgvDriverList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveDriverLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveDriverLedgerDown();
            }
            if (e.KeyCode == Keys.Return && dgvDriverList.Rows.Count > 0)
            {
                // Uses the row of CurrentCell, taking cell 0 as the ID and cell 1 as the name,
                // both as formatted text.
                txtDRIVERID.Text = dgvDriverList.Rows[dgvDriverList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtDRIVERNAME.Text = dgvDriverList.Rows[dgvDriverList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvDriverList.Visible = false;
                txtBILLTOID.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Highlights the ID text so that typing replaces it; the length used is that of
                // the trimmed text.
                txtDRIVERID.Select(0, txtDRIVERID.Text.Trim().Length);
                txtDRIVERID.Focus();
            }
        }

        private void moveDriverLedgerUp()
        {
            try
            {
                if (dgvDriverList.RowCount > 0 && dgvDriverList.SelectedRows.Count > 0)
                {
                    int x = dgvDriverList.Rows.Count;
                    // The row of the first selected cell is the current position; at row 0 the
                    // selection stays where it is.
                    int y = dgvDriverList.SelectedCells[0].OwningRow.Index;
                    if (y == 0)
                        return;
                    dgvDriverList.ClearSelection();
                    dgvDriverList.Rows[y - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void moveDriverLedgerDown()
        {
            try
            {
                if (dgvDriverList.RowCount > 0 && dgvDriverList.SelectedRows.Count > 0)
                {
                    int x = dgvDriverList.Rows.Count;
                    int y = dgvDriverList.SelectedCells[0].OwningRow.Index;
                    // With 5 rows, x is 5 and the last index is 4, so y of 4 returns at once and y
                    // of 3 moves to row 4.
                    if (y == x - 1)
                        return;
                    dgvDriverList.ClearSelection();
                    dgvDriverList.Rows[y + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            // The reset that runs depends on whether the new or the modify option is checked.
            if (rbtnNEW.Checked)
                GETRESET();

            if (rbtnMODIFY.Checked)
                GETMRESET();
        }
        private void CAPTUREOPERATIONALLOG(String operationaltype)
        {
            // Logs the bilty number in two slots with the user, mname, organization and session,
            // and fixed zero amounts in the nine numeric slots.
            CLASS.OperationalLog.SaveOperationalLog("BILTY", operationaltype, "", txtBILTYNO.Text.Trim().ToString(), txtBILTYNO.Text.Trim().ToString(),
                userid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "", "", organization, organization, session);
        }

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
    }
}
