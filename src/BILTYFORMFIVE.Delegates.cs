/*
 * Declares two delegate types on this form's partial class; each fixes a signature for passing
 * text, controls and firm-related strings.
 */
using System.Windows.Forms;
using System.Speech.Synthesis;
using static System.Windows.Forms.AxHost;

    namespace TRANSPORTMANAGEMENTSOFTWARE
    {
    public partial class BILTYFORMFIVE : Form
        {
        #region DATA STRUCTURES

        /// <summary>
        /// Carries two TextBox controls and an integer weight-decimal count.
        /// </summary>
        public delegate void delPASSTH(string bitext, TextBox txtbiltyno, TextBox transporterId, int weightdecimal, string ssn, string subfm, string fm);

        /// <summary>
        /// Carries five strings plus a ComboBox.
        /// </summary>
        public delegate void delPassPGB(string strhelp, string bdenb, string bdate,
                              string ssn, ComboBox subfirm, string fm);
        #endregion
        }
    }
