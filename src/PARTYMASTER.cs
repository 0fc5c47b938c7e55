using System;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Opened from LOGIN; nothing in the sources says what this screen does, so it is a plain
    /// window of this name with only the members its callers use.
    /// </summary>
    public class PARTYMASTER : Form
    {
        public TextBox txtPARTYNAME = new TextBox();
        public TextBox txtPARTYID = new TextBox();
        private string passuid, pwd, gettype;

        public PARTYMASTER()
        {
            this.Text = "PARTYMASTER";
            txtPARTYNAME.Location = new System.Drawing.Point(12, 12);
            txtPARTYNAME.Width = 200;
            txtPARTYNAME.Name = "txtPARTYNAME";
            this.Controls.Add(txtPARTYNAME);
            txtPARTYID.Location = new System.Drawing.Point(12, 40);
            txtPARTYID.Width = 200;
            txtPARTYID.Name = "txtPARTYID";
            this.Controls.Add(txtPARTYID);
        }

        public void DATA(string uid, string pwd, string type)
        {
            this.passuid = uid;
            this.pwd = pwd;
            this.gettype = type;
        }

        public void PassPartyId(string p)
        {
            txtPARTYID.Text = p;
        }
    }
}
