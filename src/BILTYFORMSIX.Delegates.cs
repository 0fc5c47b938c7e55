/*
 * Declares two delegate types nested in the form; no code here creates or invokes them.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Media;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMSIX : Form
    {
        /// <summary>
        /// Matching methods receive two TextBox controls plus an int, alongside four strings.
        /// </summary>
        public delegate void delPASSTH(string bitext, TextBox txtbiltyno, TextBox transporterId, int weightdecimal, string ssn, string subfm, string fm);
        /// <summary>
        /// Here the subfirm value arrives as a ComboBox control, not a string.
        /// </summary>
        public delegate void delPassPGB(string strhelp, string bdenb, string bdate, string ssn, ComboBox subfirm, string fm);
    }
}
