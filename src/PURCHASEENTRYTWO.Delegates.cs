/*
 * Declares two void delegate types nested in this form class, for callbacks taking string values
 * and a ComboBox.
 */
using System.Windows.Forms;


namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class PURCHASEENTRYTWO : Form
    {
        public delegate void delPassPV(string strhelp, string ssn, ComboBox subfm, string fm);
        /// <summary>
        /// Nine string parameters plus a ComboBox; any matching method must accept them in this
        /// exact order.
        /// </summary>
        public delegate void delPASSLEDGERDATA(string passfrmtext, string fdt, string tdt, string party, string pcode, string dw, string partytype, string ssn, ComboBox sbfm, string fm);


    }
}
