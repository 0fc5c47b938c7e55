using System;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Opened from LOGIN; nothing in the sources says what this screen does, so it is a plain
    /// window of this name with only the members its callers use.
    /// </summary>
    public class WEIGHINGSLIPFORM : Form
    {
        private string passuid, pwd, gettype;

        public WEIGHINGSLIPFORM()
        {
            this.Text = "WEIGHINGSLIPFORM";
        }

        public void DATA(string uid, string pwd, string type)
        {
            this.passuid = uid;
            this.pwd = pwd;
            this.gettype = type;
        }
    }
}
