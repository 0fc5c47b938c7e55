using System;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Opened from LOGIN; nothing in the sources says what this screen does, so it is a plain
    /// window of this name with only the members its callers use.
    /// </summary>
    public class ISSUEINVOICETWO : Form
    {
        public DateTimePicker dateINVOICE = new DateTimePicker();
        public TextBox txtREFERENCENO = new TextBox();

        public ISSUEINVOICETWO()
        {
            this.Text = "ISSUEINVOICETWO";
            dateINVOICE.Location = new System.Drawing.Point(12, 12);
            dateINVOICE.Width = 200;
            dateINVOICE.Name = "dateINVOICE";
            this.Controls.Add(dateINVOICE);
            txtREFERENCENO.Location = new System.Drawing.Point(12, 40);
            txtREFERENCENO.Width = 200;
            txtREFERENCENO.Name = "txtREFERENCENO";
            this.Controls.Add(txtREFERENCENO);
        }

        public void PassParticularReference(string p)
        {
            txtREFERENCENO.Text = p;
        }
    }
}
