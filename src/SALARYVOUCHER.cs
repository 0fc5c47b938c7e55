using System;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Opened from LOGIN; nothing in the sources says what this screen does, so it is a plain
    /// window of this name with only the members its callers use.
    /// </summary>
    public class SALARYVOUCHER : Form
    {
        public ComboBox cmbMonth = new ComboBox();
        public TextBox txtEMPCODE = new TextBox();

        public SALARYVOUCHER()
        {
            this.Text = "SALARYVOUCHER";
            cmbMonth.Location = new System.Drawing.Point(12, 12);
            cmbMonth.Width = 200;
            cmbMonth.Name = "cmbMonth";
            this.Controls.Add(cmbMonth);
            txtEMPCODE.Location = new System.Drawing.Point(12, 40);
            txtEMPCODE.Width = 200;
            txtEMPCODE.Name = "txtEMPCODE";
            this.Controls.Add(txtEMPCODE);
        }

        public void PassEmpCode(string p)
        {
            txtEMPCODE.Text = p;
        }
    }
}
