/*
 * Declares three delegate types nested in the partial form, defining callback signatures of
 * strings and Windows Forms controls; no logic or state lives here.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class MACHINEHIRINGBILL : System.Windows.Forms.Form
    {
        public delegate void delPASSDATA(System.Windows.Forms.TextBox bno, string billtype, string ssn, System.Windows.Forms.ComboBox subfm, string fm);


        public delegate void delPassPGB(string strhelp, string bdenb, string bdate, string ssn, string fm);

        /// <summary>
        /// Matches delPassPGB but adds a ComboBox before the last string.
        /// </summary>
        public delegate void delPassPGBSUBFM(string strhelp, string bdenb, string bdate, string ssn, System.Windows.Forms.ComboBox subfm, string fm);
    }
}
