/*
 * Declares two public delegate types nested in the form, so methods with matching signatures can
 * be handed strings, an integer and form controls.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Smo;
using System.Management;
using System.Drawing.Drawing2D;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMFOUR : System.Windows.Forms.Form
    {
		/// <summary>
		/// Matching methods get the TextBox objects themselves, so any change they make shows in
		/// those boxes.
		/// </summary>
		public delegate void delPASSTH(string bitext, TextBox txtbiltyno, TextBox transporterId, int weightdecimal, string ssn, string subfm, string fm);
		/// <summary>
		/// This one passes a ComboBox rather than TextBoxes, along with five strings.
		/// </summary>
		public delegate void delPassPGB(string strhelp, string bdenb, string bdate, string ssn, ComboBox subfirm, string fm);
    }
}
