/*
 * Declares delegate types nested in the BILTYTOBILLTWO form, with no methods or fields. Each
 * signature ends with string ssn and string fm, and all but delPassPGB put a ComboBox just before
 * fm.
 */
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOBILLTWO : Form
    {
        /// <summary>
        /// TextBox and ComboBox are reference types, so a target method receives the caller's own
        /// controls and its changes show on them.
        /// </summary>
        public delegate void delPASSPVDATA(string frmtext, TextBox txtid, ComboBox billformat, int weightdecimal, string ssn, ComboBox sbfm, string fm);

        /// <summary>
        /// Takes only strings, so the target cannot change the caller's controls through these
        /// arguments.
        /// </summary>
        public delegate void delPassPGB(string strhelp, string bdenb, string bdate, string ssn, string fm);

        /// <summary>
        /// Takes the same strings as delPassPGB, plus a ComboBox before fm.
        /// </summary>
        public delegate void delPassPGBSUBFM(string strhelp, string bdenb, string bdate, string ssn, ComboBox subfm,
            string fm);

        public delegate void delPassPV(string strhelp, string ssn, ComboBox subfm, string fm);

        /// <summary>
        /// Every argument except sbfm is a string.
        /// </summary>
        public delegate void delPASSLEDGERDATA(string passfrmtext, string fdt, string tdt, string party, string pcode,
            string dw, string partytype, string ssn, ComboBox sbfm, string fm);

        public delegate void delPASSVEHICLECTBDATA(TextBox fparty, TextBox fparyname, TextBox vehiclectb,
            ComboBox btype, ComboBox cmbetype, string fdt, string todt, string passctbtype, string gctbtype, string ssn,
            ComboBox sbfm, string fm);

        public delegate void delPASSCTBDATA(TextBox billtoid, TextBox billtoname, TextBox sourceid, TextBox sourcename,
            TextBox destinationid, TextBox destinationname, string sttype, int weightdecimal, string ssn, ComboBox sbfm,
            string fm);
        public delegate void delPASSBILLBILTY(string passhelptext, string biltyno, string biltyid, string ssn,
    ComboBox subfm, string fm);

        /// <summary>
        /// Shares the int weightdecimal parameter with delPASSPVDATA and delPASSCTBDATA.
        /// </summary>
        public delegate void delPASSDATA(TextBox bno, TextBox partycode, TextBox partyname, ComboBox billformat,
         string billtype, int weightdecimal, string ssn, ComboBox subfm, string fm);

    }
}
