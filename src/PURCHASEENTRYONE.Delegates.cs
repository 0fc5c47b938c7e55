/*
 * Declares two delegate types nested in the form, fixing the callback signatures; nothing here
 * creates or invokes them.
 */
using System;
using System.Windows.Forms;
using System.Speech.Synthesis;
using OfficeOpenXml.Style;
using System.Windows.Forms.VisualStyles;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class PURCHASEENTRYONE : Form
    {
        /// <summary>
        /// Ten parameters: nine strings plus a ComboBox.
        /// </summary>
        public delegate void delPASSLEDGERDATA(string passfrmtext, string fdt, string tdt, string party, string pcode, string dw, string partytype, string ssn, ComboBox sbfm, string fm);
        public delegate void delPassPV(string strhelp, String ssn, ComboBox subfm, string fm);
    }
}
