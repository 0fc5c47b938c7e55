/*
 * Declares two nested delegate types that pass strings together with live form controls to a
 * handler.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class INWARDBILTYFORMONE : Form
    {
        #region DELEGATES
        /// <summary>
        /// Controls pass by reference, so a handler can write straight into both TextBoxes.
        /// </summary>
        public delegate void delPASSTH(string date, TextBox thno, TextBox vehicleno, string ssn, string fm);
        /// <summary>
        /// Carries a ComboBox instead of TextBoxes, so the handler can read or change its items.
        /// </summary>
        public delegate void delPassPV(string strhelp, string ssn, ComboBox subfm, string fm);
        #endregion
    }
}
