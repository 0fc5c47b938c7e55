/*
 * Builds a window in code: a date picker, eight text boxes and a label, stacked at x = 12 every 28
 * pixels. They are public fields, so a caller can read or set them directly. DATA stores a user
 * id, password and type in private fields, and the Pass methods each write one value into one box,
 * so a caller can prefill the screen before showing it.
 */
using System;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Opened from LOGIN; nothing in the sources says what this screen does, so it is a plain
    /// window of this name with only the members its callers use.
    /// </summary>
    public class BILTYTOBILLONE : Form
    {
        /// <summary>
        /// Field initialisers run before the constructor body, so every control exists by the time
        /// it is placed and added below.
        /// </summary>
        public DateTimePicker dateBill = new DateTimePicker();
        public TextBox txtBILLTONAME = new TextBox();
        public TextBox txtMATERIAL = new TextBox();
        public TextBox txtSETTREMARK = new TextBox();
        public TextBox txtSOURCENAME = new TextBox();
        public TextBox txtINVOICENO = new TextBox();
        public TextBox txtVEHICLENO = new TextBox();
        public TextBox txtBILLTOID = new TextBox();
        public TextBox txtSOURCEID = new TextBox();
        public Label lblBankId = new Label();
        private string passuid, pwd, gettype;

        public BILTYTOBILLONE()
        {
            this.Text = "BILTYTOBILLONE";
            // Positions step by 28 pixels, from y = 12 for the picker to y = 264 for lblBankId,
            // all 200 pixels wide.
            dateBill.Location = new System.Drawing.Point(12, 12);
            dateBill.Width = 200;
            // Each control's Name matches its field name, so it can also be found through Controls
            // by that string.
            dateBill.Name = "dateBill";
            this.Controls.Add(dateBill);
            txtBILLTONAME.Location = new System.Drawing.Point(12, 40);
            txtBILLTONAME.Width = 200;
            txtBILLTONAME.Name = "txtBILLTONAME";
            this.Controls.Add(txtBILLTONAME);
            txtMATERIAL.Location = new System.Drawing.Point(12, 68);
            txtMATERIAL.Width = 200;
            txtMATERIAL.Name = "txtMATERIAL";
            this.Controls.Add(txtMATERIAL);
            txtSETTREMARK.Location = new System.Drawing.Point(12, 96);
            txtSETTREMARK.Width = 200;
            txtSETTREMARK.Name = "txtSETTREMARK";
            this.Controls.Add(txtSETTREMARK);
            txtSOURCENAME.Location = new System.Drawing.Point(12, 124);
            txtSOURCENAME.Width = 200;
            txtSOURCENAME.Name = "txtSOURCENAME";
            this.Controls.Add(txtSOURCENAME);
            txtINVOICENO.Location = new System.Drawing.Point(12, 152);
            txtINVOICENO.Width = 200;
            txtINVOICENO.Name = "txtINVOICENO";
            this.Controls.Add(txtINVOICENO);
            txtVEHICLENO.Location = new System.Drawing.Point(12, 180);
            txtVEHICLENO.Width = 200;
            txtVEHICLENO.Name = "txtVEHICLENO";
            this.Controls.Add(txtVEHICLENO);
            txtBILLTOID.Location = new System.Drawing.Point(12, 208);
            txtBILLTOID.Width = 200;
            txtBILLTOID.Name = "txtBILLTOID";
            this.Controls.Add(txtBILLTOID);
            txtSOURCEID.Location = new System.Drawing.Point(12, 236);
            txtSOURCEID.Width = 200;
            txtSOURCEID.Name = "txtSOURCEID";
            this.Controls.Add(txtSOURCEID);
            lblBankId.Location = new System.Drawing.Point(12, 264);
            lblBankId.Width = 200;
            lblBankId.Name = "lblBankId";
            this.Controls.Add(lblBankId);
        }

        public void DATA(string uid, string pwd, string type)
        {
            // These values are only kept here; no control shows them.
            this.passuid = uid;
            this.pwd = pwd;
            this.gettype = type;
        }

        public void PassBillNo(string p)
        {
            txtINVOICENO.Text = p;
        }

        public void PassVehicleNo(string p)
        {
            txtVEHICLENO.Text = p;
        }

        /// <summary>
        /// The "from" party id goes into txtBILLTOID.
        /// </summary>
        public void PassFromPartyId(string p)
        {
            txtBILLTOID.Text = p;
        }

        /// <summary>
        /// The "to" party id goes into txtSOURCEID.
        /// </summary>
        public void PassToPartyId(string p)
        {
            txtSOURCEID.Text = p;
        }

        public void PassBankCode(string p)
        {
            // The bank code is shown as lblBankId's text, which the user cannot edit.
            lblBankId.Text = p;
        }
    }
}
