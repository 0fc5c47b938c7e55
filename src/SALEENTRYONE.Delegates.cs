/*
 * Declares two nested delegate types, letting methods with matching signatures be passed as
 * callbacks that take strings and a ComboBox.
 */
using System.CodeDom;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class SALEENTRYONE : Form
    {
        /// <summary>
        /// Nine string parameters plus one ComboBox, passed positionally.
        /// </summary>
        public delegate void delPASSLEDGERDATA(string passfrmtext, string fdt, string tdt, string party, string pcode, string dw, string partytype, string ssn, System.Windows.Forms.ComboBox sbfm, string fm);
        /// <summary>
        /// Three strings and a ComboBox.
        /// </summary>
        public delegate void delPassPV(string strhelp, string ssn, System.Windows.Forms.ComboBox subfm, string fm);
    }
}
