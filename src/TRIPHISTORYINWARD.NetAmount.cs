using System;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class TRIPHISTORYINWARD : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtGROSSAMOUNT;
        private System.Windows.Forms.ComboBox cmbEXTRAAL;
        private System.Windows.Forms.ComboBox cmbSHORTAGEAL;
        private System.Windows.Forms.TextBox txtEXTRA;
        private System.Windows.Forms.TextBox txtSHORTAGE;
        private System.Windows.Forms.TextBox txtNETAMOUNT;
        private void cmbSHORTAGEAL_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbSHORTAGEAL_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbSHORTAGEAL_TextChanged(object sender, System.EventArgs e)
        {
            FINALNETAMOUNT();
        }

        private void txtSHORTAGE_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtSHORTAGE.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        private void txtSHORTAGE_TextChanged(object sender, System.EventArgs e)
        {
            FINALNETAMOUNT();
        }


        private void cmbEXTRAAL_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbEXTRAAL_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbEXTRAAL_TextChanged(object sender, System.EventArgs e)
        {
            FINALNETAMOUNT();
        }

        private void txtEXTRA_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtEXTRA.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        private void txtEXTRA_TextChanged(object sender, System.EventArgs e)
        {
            FINALNETAMOUNT();
        }

        private void FINALNETAMOUNT()
        {
            try
            {
                txtNETAMOUNT.Text = (Convert.ToDouble(string.IsNullOrEmpty(txtGROSSAMOUNT.Text.Trim()) ? 0 : Convert.ToDouble(txtGROSSAMOUNT.Text.Trim())) +
                          (cmbSHORTAGEAL.Text.Trim().Equals("+") ? Convert.ToDouble(string.IsNullOrEmpty(txtSHORTAGE.Text.Trim()) ? 0 : Convert.ToDouble(txtSHORTAGE.Text.Trim())) :
                          -Convert.ToDouble(string.IsNullOrEmpty(txtSHORTAGE.Text.Trim()) ? 0 : Convert.ToDouble(txtSHORTAGE.Text.Trim()))) +
                          (cmbEXTRAAL.Text.Trim().Equals("+") ? Convert.ToDouble(string.IsNullOrEmpty(txtEXTRA.Text.Trim()) ? 0 : Convert.ToDouble(txtEXTRA.Text.Trim())) :
                          -Convert.ToDouble(string.IsNullOrEmpty(txtEXTRA.Text.Trim()) ? 0 : Convert.ToDouble(txtEXTRA.Text.Trim())))).ToString("0.00");
            }
            catch (Exception)
            {
            }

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
