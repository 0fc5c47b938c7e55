/*
 * Declares three delegate signatures on the debit note entry form; each takes string values plus a
 * ComboBox, and one also takes a TextBox.
 */
using System.Drawing.Drawing2D;
using System.Speech.Synthesis;
using System.Web;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class DEBITNOTEENTRY : Form
    {
        public delegate void delPassPV(string strhelp, string ssn, ComboBox subfm, string fm);
        /// <summary>
        /// The widest signature, with nine strings before the ComboBox and a final string.
        /// </summary>
        public delegate void delPASSLEDGERDATA(string passfrmtext, string fdt, string tdt, string party, string pcode, string dw, string partytype, string ssn, ComboBox sbfm, string fm);
        public delegate void delPASSDATA(TextBox bno, string billtype, string ssn, ComboBox subfm, string fm);
    }
}
