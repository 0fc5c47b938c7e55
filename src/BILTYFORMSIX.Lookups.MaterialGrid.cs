/*
 * Handles keyboard navigation of the material pick-list grid on the bilty form. Up and Down move
 * the selected row by one within bounds, Return copies the current row's first cell into the
 * material box, hides the grid and focuses gross weight, and Escape returns to the material box.
 * The file also resets the form when New or Modify is checked and writes an operational log entry.
 */
using System;
using System.Data;
using System.Media;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
	public partial class BILTYFORMSIX : Form
	{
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

            if ((e.KeyCode == Keys.Return) && (dgvMaterialList.Rows.Count > 0))
            {
                txtMATERIAL.Text = dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();

                dgvMaterialList.Visible = false;
                txtGROSSWEIGHT.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                // The selection runs from 0 to the trimmed length, so with text "Salt  " only the
                // 4 letters are selected.
                txtMATERIAL.Select(0, txtMATERIAL.Text.Trim().Length);
                txtMATERIAL.Focus();
            }
        }

        private void moveMaterialLedgerUp()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    // The row index is read from the first selected cell's owning row.
                    var index = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    // On the top row there is nothing above, so the selection stays put.
                    if (index == 0)
                    {

                        return;
                    }
                    // Clearing first keeps a single row selected, so index 3 moves to row 2.
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[index - 1].Selected = true;

                }
            }

            catch (Exception ex)
            {
                // Exceptions are swallowed, and the string result is discarded.
                ex.ToString();
            }


        }

        private void moveMaterialLedgerDown()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int count = dgvMaterialList.Rows.Count;
                    var index = dgvMaterialList.SelectedCells[0].OwningRow.Index;

                    // With 5 rows, index 4 is the last row, so no move happens.
                    if (index == count - 1)
                    {

                        return;
                    }
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[index + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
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

		private void CAPTUREOPERATIONALLOG(string operationaltype)
		{
			// The bilty number fills both document fields, every amount is "0.00", and the
			// organization is passed twice.
			OperationalLog.SaveOperationalLog("BILTY", operationaltype, "", txtBILTYNO.Text.Trim().ToString(), txtBILTYNO.Text.Trim().ToString(), userid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "", "", organization, organization, session);
		}

		protected override void Dispose(bool disposing)
		{
			// Components are released only on explicit disposal, but base disposal always runs.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
