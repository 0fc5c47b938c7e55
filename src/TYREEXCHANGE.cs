using System;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Opened from LOGIN; nothing in the sources says what this screen does, so it is a plain
    /// window of this name with only the members its callers use.
    /// </summary>
    public class TYREEXCHANGE : Form
    {
        public DateTimePicker dateREFERENCE = new DateTimePicker();
        public TextBox txtREFERENCENO = new TextBox();

        public TYREEXCHANGE()
        {
            this.Text = "TYREEXCHANGE";
            dateREFERENCE.Location = new System.Drawing.Point(12, 12);
            dateREFERENCE.Width = 200;
            dateREFERENCE.Name = "dateREFERENCE";
            this.Controls.Add(dateREFERENCE);
            txtREFERENCENO.Location = new System.Drawing.Point(12, 40);
            txtREFERENCENO.Width = 200;
            txtREFERENCENO.Name = "txtREFERENCENO";
            this.Controls.Add(txtREFERENCENO);
        }

        public void PassTyreExchangeReference(string p)
        {
            txtREFERENCENO.Text = p;
        }
    }
}
