/*
 * Sums three charge columns of the trip detail grid into the gross amount box, then recomputes the
 * net amount. It also refreshes the party state type when the proprietor id changes, and blocks
 * typing and Delete in the proprietor name box.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class TRIPHISTORYINWARD : Form
    {
        private void CALCULATEINWARDAMOUNT()
        {
            // Reset so repeated calls don't add to an earlier total.
            totamount = 0.0;
            for (int i=0; i<dgvTHDETAIL.Rows.Count; i++)
            {
                // A row showing 100, 20 and 5 in cells 13–15 adds 125.
                totamount = totamount + 
                    Convert.ToDouble(dgvTHDETAIL.Rows[i].Cells[13].FormattedValue) + 
                    Convert.ToDouble(dgvTHDETAIL.Rows[i].Cells[14].FormattedValue) + 
                    Convert.ToDouble(dgvTHDETAIL.Rows[i].Cells[15].FormattedValue);
            }
            txtGROSSAMOUNT.Text = totamount.ToString("0.00");
            // Must run after the gross box is updated.
            FINALNETAMOUNT();
        }

        private void txtVEHPROID_TextChanged(object sender, EventArgs e)
        {
            PARTYSTATETYPE();
        }

        private void txtVEHPRONAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtVEHPRONAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Delete produces no KeyPress character, which is why KeyDown handles it.
            e.Handled = true;
        }
    }
}
