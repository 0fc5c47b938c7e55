/*
 * Declares two delegate types nested in the form, each pairing string values with live Windows
 * Forms controls.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMTHREE : Form
    {
        /// <summary>
        /// Passed TextBoxes are references, so the bound method changes the caller's own controls.
        /// </summary>
        public delegate void delPASSTH(string date, TextBox thno, TextBox vehicleno, string ssn, string fm);
        public delegate void delPassPGB(string strhelp, string bdenb, string bdate, string ssn, ComboBox subfirm, string fm);
    }
}
