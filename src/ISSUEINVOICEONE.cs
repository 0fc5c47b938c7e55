using System;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Opened from LOGIN; nothing in the sources says what this screen does, so it is a plain
    /// window of this name with only the members its callers use.
    /// </summary>
    public class ISSUEINVOICEONE : Form
    {
        public DateTimePicker dateINVOICE = new DateTimePicker();
        public TextBox txtMRP = new TextBox();
        public TextBox txtPARTICULAR = new TextBox();
        public TextBox txtREMARK = new TextBox();
        public TextBox txtREFERENCENO = new TextBox();
        public TextBox txtSUPPLIERID = new TextBox();
        public TextBox txtVEHICLENO = new TextBox();

        public ISSUEINVOICEONE()
        {
            this.Text = "ISSUEINVOICEONE";
            dateINVOICE.Location = new System.Drawing.Point(12, 12);
            dateINVOICE.Width = 200;
            dateINVOICE.Name = "dateINVOICE";
            this.Controls.Add(dateINVOICE);
            txtMRP.Location = new System.Drawing.Point(12, 40);
            txtMRP.Width = 200;
            txtMRP.Name = "txtMRP";
            this.Controls.Add(txtMRP);
            txtPARTICULAR.Location = new System.Drawing.Point(12, 68);
            txtPARTICULAR.Width = 200;
            txtPARTICULAR.Name = "txtPARTICULAR";
            this.Controls.Add(txtPARTICULAR);
            txtREMARK.Location = new System.Drawing.Point(12, 96);
            txtREMARK.Width = 200;
            txtREMARK.Name = "txtREMARK";
            this.Controls.Add(txtREMARK);
            txtREFERENCENO.Location = new System.Drawing.Point(12, 124);
            txtREFERENCENO.Width = 200;
            txtREFERENCENO.Name = "txtREFERENCENO";
            this.Controls.Add(txtREFERENCENO);
            txtSUPPLIERID.Location = new System.Drawing.Point(12, 152);
            txtSUPPLIERID.Width = 200;
            txtSUPPLIERID.Name = "txtSUPPLIERID";
            this.Controls.Add(txtSUPPLIERID);
            txtVEHICLENO.Location = new System.Drawing.Point(12, 180);
            txtVEHICLENO.Width = 200;
            txtVEHICLENO.Name = "txtVEHICLENO";
            this.Controls.Add(txtVEHICLENO);
        }

        public void PassParticularReference(string p)
        {
            txtREFERENCENO.Text = p;
        }

        public void PassParticularItem(string p)
        {
            txtPARTICULAR.Text = p;
        }

        public void PassParticularSupp(string p)
        {
            txtSUPPLIERID.Text = p;
        }

        public void PassVehicleNo(string p)
        {
            txtVEHICLENO.Text = p;
        }
    }
}
