using System;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Opened from LOGIN; nothing in the sources says what this screen does, so it is a plain
    /// window of this name with only the members its callers use.
    /// </summary>
    public class TYREPURCHASEENTRY : Form
    {
        public TextBox txtINVOICENO = new TextBox();
        public TextBox txtREFERENCENO = new TextBox();

        public TYREPURCHASEENTRY()
        {
            this.Text = "TYREPURCHASEENTRY";
            txtINVOICENO.Location = new System.Drawing.Point(12, 12);
            txtINVOICENO.Width = 200;
            txtINVOICENO.Name = "txtINVOICENO";
            this.Controls.Add(txtINVOICENO);
            txtREFERENCENO.Location = new System.Drawing.Point(12, 40);
            txtREFERENCENO.Width = 200;
            txtREFERENCENO.Name = "txtREFERENCENO";
            this.Controls.Add(txtREFERENCENO);
        }

        public void PassTyrePurchaseReference(string p)
        {
            txtREFERENCENO.Text = p;
        }
    }
}
