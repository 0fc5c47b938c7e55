using System;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Opened from LOGIN; nothing in the sources says what this screen does, so it is a plain
    /// window of this name with only the members its callers use.
    /// </summary>
    public class EMPLOYEESALARYENTRYFORMONE : Form
    {
        public ComboBox cmbFROMMONTH = new ComboBox();
        public TextBox txtEMPSALREFNO = new TextBox();

        public EMPLOYEESALARYENTRYFORMONE()
        {
            this.Text = "EMPLOYEESALARYENTRYFORMONE";
            cmbFROMMONTH.Location = new System.Drawing.Point(12, 12);
            cmbFROMMONTH.Width = 200;
            cmbFROMMONTH.Name = "cmbFROMMONTH";
            this.Controls.Add(cmbFROMMONTH);
            txtEMPSALREFNO.Location = new System.Drawing.Point(12, 40);
            txtEMPSALREFNO.Width = 200;
            txtEMPSALREFNO.Name = "txtEMPSALREFNO";
            this.Controls.Add(txtEMPSALREFNO);
        }

        public void PassEmpSalEntryReference(string p)
        {
            txtEMPSALREFNO.Text = p;
        }
    }
}
