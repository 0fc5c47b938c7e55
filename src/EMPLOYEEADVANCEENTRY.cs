using System;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Opened from LOGIN; nothing in the sources says what this screen does, so it is a plain
    /// window of this name with only the members its callers use.
    /// </summary>
    public class EMPLOYEEADVANCEENTRY : Form
    {

        public EMPLOYEEADVANCEENTRY()
        {
            this.Text = "EMPLOYEEADVANCEENTRY";
        }
    }
}
