/*
 * Declares two delegate types nested in the form, each pairing string values with WinForms control
 * references.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class CONSIGNMENTNOTEDETAIL : Form
    {
        public delegate void delPASSDATA(TextBox bno, string ssn, ComboBox subfm, string fm);
        public delegate void delPassPGBSUBFM(string strhelp, string bdate, string ssn, ComboBox subfm, string fm);
    }
}
