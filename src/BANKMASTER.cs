using System;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Opened from LOGIN; nothing in the sources says what this screen does, so it is a plain
    /// window of this name with only the members its callers use.
    /// </summary>
    public class BANKMASTER : Form
    {
        public ComboBox cmbBankName = new ComboBox();
        private string passuid, pwd, gettype;

        public BANKMASTER()
        {
            this.Text = "BANKMASTER";
            cmbBankName.Location = new System.Drawing.Point(12, 12);
            cmbBankName.Width = 200;
            cmbBankName.Name = "cmbBankName";
            this.Controls.Add(cmbBankName);
        }

        public void DATA(string uid, string pwd, string type)
        {
            this.passuid = uid;
            this.pwd = pwd;
            this.gettype = type;
        }

        public void PassBankId(string p)
        {
            cmbBankName.Text = p;
        }
    }
}
