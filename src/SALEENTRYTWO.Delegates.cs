/*
 * Declares three delegate types nested in the SALEENTRYTWO form; each signature ends with a
 * string, a ComboBox and another string, after its own leading values.
 */
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using ClosedXML.Excel;
using System.Drawing.Printing;
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class SALEENTRYTWO : Form
    {
        /// <summary>
        /// Takes TextBox controls themselves rather than their text, so a handler can read or
        /// change those boxes directly.
        /// </summary>
        public delegate void delPASSDATA(
            TextBox bno, TextBox partycode, TextBox partyname, string billtype, string ssn, ComboBox subfm, string fm);

        public delegate void delPASSLEDGERDATA(
            string passfrmtext, string fdt, string tdt, string party,
            string pcode, string dw, string partytype, string ssn, ComboBox sbfm, string fm);

        public delegate void delPassPV(
            string strhelp, string ssn, ComboBox subfm, string fm);
    }
}
