/*
 * Writes one operational log entry for the current note number by passing the given operation
 * type, with the form's user, organization and session fields, to
 * OperationalLog.SaveOperationalLog.
 */
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMFOUR : Form
    {
        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            OperationalLog.SaveOperationalLog("BILTY", operationaltype, "", txtBILTYNO.Text.Trim().ToString(), txtBILTYNO.Text.Trim().ToString(), userid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "", "", organization, organization, session);
        }
    }
}
