using System;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Opened from LOGIN; nothing in the sources says what this screen does, so it is a plain
    /// window of this name with only the members its callers use.
    /// </summary>
    public class BILTYTOINWARDONE : Form
    {
        public DateTimePicker dateBill = new DateTimePicker();
        public TextBox txtREFERENCENO = new TextBox();
        private string passuid, pwd, gettype;

        public BILTYTOINWARDONE()
        {
            this.Text = "BILTYTOINWARDONE";
            dateBill.Location = new System.Drawing.Point(12, 12);
            dateBill.Width = 200;
            dateBill.Name = "dateBill";
            this.Controls.Add(dateBill);
            txtREFERENCENO.Location = new System.Drawing.Point(12, 40);
            txtREFERENCENO.Width = 200;
            txtREFERENCENO.Name = "txtREFERENCENO";
            this.Controls.Add(txtREFERENCENO);
        }

        public void DATA(string uid, string pwd, string type)
        {
            this.passuid = uid;
            this.pwd = pwd;
            this.gettype = type;
        }

        public void PassBillNo(string p)
        {
            txtREFERENCENO.Text = p;
        }
    }
}
