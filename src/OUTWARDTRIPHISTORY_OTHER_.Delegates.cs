/*
 * Adds to the partial form a delegate type for void methods taking five strings and a ComboBox.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    using Microsoft.SqlServer.Management.Common;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    public partial class OUTWARDTRIPHISTORY_OTHER_ : Form
    {
        /// <summary>
        /// Arguments go in this order, with the ComboBox fifth, between the fourth string and the
        /// last.
        /// </summary>
        public delegate void delPassPGB(string strhelp, string bdenb, string bdate, string ssn, ComboBox subfirm, string fm);
    }
}
