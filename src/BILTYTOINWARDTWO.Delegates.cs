/*
 * Declares six delegate types nested in the BILTYTOINWARDTWO form, each fixing a method signature;
 * every one ends with the same string, ComboBox and string parameters.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOINWARDTWO : Form
    {
        public delegate void delPASSPVDATA(TextBox txtid, string ssn, ComboBox sbfm, string fm);
        public delegate void delPassPGB(string strhelp, string bdenb, string bdate, string ssn, ComboBox subfirm, string fm);
        /// <summary>
        /// Has the same parameter types as delPassPGB, but the two delegate types are distinct, so
        /// an instance of one can't be assigned to the other without wrapping.
        /// </summary>
        public delegate void delPassPGBSUBFM(string strhelp, string bdenb, string bdate, string ssn, ComboBox subfm, string fm);
        public delegate void delPASSLEDGERDATA(string passfrmtext, string fdt, string tdt, string party, string pcode, string dw, string partytype, string ssn, ComboBox sbfm, string fm);
        /// <summary>
        /// TextBox and ComboBox arguments are references, so a target method can change the
        /// caller's controls directly.
        /// </summary>
        public delegate void delPASSDATA(TextBox bno, TextBox partycode, TextBox partyname, ComboBox billformat, string billtype, int weightdecimal, string ssn, ComboBox subfm, string fm);
        public delegate void delPASSCTBDATA(TextBox billtoid, TextBox billtoname, TextBox sourceid, TextBox sourcename, TextBox destinationid, TextBox destinationname, string sttype, int weightdecimal, string ssn, ComboBox sbfm, string fm);
    }
}
