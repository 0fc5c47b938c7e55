using System;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Opened from LOGIN; nothing in the sources says what this screen does, so it is a plain
    /// window of this name with only the members its callers use.
    /// </summary>
    public class JOURNALVOUCHERENTRYONE : Form
    {
        public DateTimePicker dateJOURNAL = new DateTimePicker();
        public TextBox txtJOURNALNO = new TextBox();
        private string passuid, pwd, gettype;

        public JOURNALVOUCHERENTRYONE()
        {
            this.Text = "JOURNALVOUCHERENTRYONE";
            dateJOURNAL.Location = new System.Drawing.Point(12, 12);
            dateJOURNAL.Width = 200;
            dateJOURNAL.Name = "dateJOURNAL";
            this.Controls.Add(dateJOURNAL);
            txtJOURNALNO.Location = new System.Drawing.Point(12, 40);
            txtJOURNALNO.Width = 200;
            txtJOURNALNO.Name = "txtJOURNALNO";
            this.Controls.Add(txtJOURNALNO);
        }

        public void DATA(string uid, string pwd, string type)
        {
            this.passuid = uid;
            this.pwd = pwd;
            this.gettype = type;
        }

        public void PassJournalNo(string p)
        {
            txtJOURNALNO.Text = p;
        }
    }
}
