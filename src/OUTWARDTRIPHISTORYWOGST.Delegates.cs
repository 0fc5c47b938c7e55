/*
 * Declares a void delegate type that takes five strings and one ComboBox, so a caller can invoke a
 * handler bound to it.
 */
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class OUTWARDTRIPHISTORYWOGST
    {
        public delegate void delPassPGB(string strhelp, string bdenb, string bdate, string ssn, ComboBox subfm, string fm);
    }
}
