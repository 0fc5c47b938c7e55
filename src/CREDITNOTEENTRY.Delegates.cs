/*
 * Declares a nested delegate type taking three strings and a ComboBox.
 */
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class CREDITNOTEENTRY
    {
        public delegate void delPassPV(string help, string ssn, ComboBox sbfm, string fm);
    }
}
