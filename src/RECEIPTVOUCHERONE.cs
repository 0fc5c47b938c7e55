/*
 * Holds six public controls stacked in one column, which callers can read directly, plus setter
 * methods that write values into them. DATA stores three strings in private fields, and each Pass
 * method overwrites the text of one control.
 */
using System;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Opened from LOGIN; nothing in the sources says what this screen does, so it is a plain
    /// window of this name with only the members its callers use.
    /// </summary>
    public class RECEIPTVOUCHERONE : Form
    {
        /// <summary>
        /// Public so other forms can read or set these controls without going through methods.
        /// </summary>
        public DateTimePicker dateARRECEIPT = new DateTimePicker();
        public TextBox txtPVNAME = new TextBox();
        public TextBox txtSETTREMARK = new TextBox();
        public TextBox txtARRECEIPTNO = new TextBox();
        public TextBox txtPVID = new TextBox();
        public Label lblBankId = new Label();
        private string passuid, pwd, gettype;

        public RECEIPTVOUCHERONE()
        {
            this.Text = "RECEIPTVOUCHERONE";
            // Each control sits at x 12 and its y grows by 28, for example 12, 40, 68 and so on up
            // to 152 for the label.
            dateARRECEIPT.Location = new System.Drawing.Point(12, 12);
            dateARRECEIPT.Width = 200;
            dateARRECEIPT.Name = "dateARRECEIPT";
            this.Controls.Add(dateARRECEIPT);
            txtPVNAME.Location = new System.Drawing.Point(12, 40);
            txtPVNAME.Width = 200;
            txtPVNAME.Name = "txtPVNAME";
            this.Controls.Add(txtPVNAME);
            txtSETTREMARK.Location = new System.Drawing.Point(12, 68);
            txtSETTREMARK.Width = 200;
            txtSETTREMARK.Name = "txtSETTREMARK";
            this.Controls.Add(txtSETTREMARK);
            txtARRECEIPTNO.Location = new System.Drawing.Point(12, 96);
            txtARRECEIPTNO.Width = 200;
            txtARRECEIPTNO.Name = "txtARRECEIPTNO";
            this.Controls.Add(txtARRECEIPTNO);
            txtPVID.Location = new System.Drawing.Point(12, 124);
            txtPVID.Width = 200;
            txtPVID.Name = "txtPVID";
            this.Controls.Add(txtPVID);
            lblBankId.Location = new System.Drawing.Point(12, 152);
            lblBankId.Width = 200;
            lblBankId.Name = "lblBankId";
            this.Controls.Add(lblBankId);
        }

        public void DATA(string uid, string pwd, string type)
        {
            this.passuid = uid;
            this.pwd = pwd;
            this.gettype = type;
        }

        /// <summary>
        /// The Pass methods replace the whole text; passing null leaves the control showing empty
        /// text.
        /// </summary>
        public void PassARReceiptNo(string p)
        {
            txtARRECEIPTNO.Text = p;
        }

        public void PassPartyCode(string p)
        {
            txtPVID.Text = p;
        }

        public void PassBankCode(string p)
        {
            lblBankId.Text = p;
        }
    }
}
