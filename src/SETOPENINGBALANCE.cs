using System;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// Opened from EMPLOYEEMASTER's opening-balance button; nothing in the sources says what this
    /// screen does, so it is a plain window of this name that keeps what BANKOPNBALDATA hands over.
    /// </summary>
    public class SETOPENINGBALANCE : Form
    {
        private EMPLOYEEMASTER eMPLOYEEMASTER;
        private string helptext, passuserid, passformname, session, organization;
        private TextBox txtpcode;
        private ComboBox cmbpgrptype;
        private bool modifyopnbal, deleteopnbal;

        public SETOPENINGBALANCE(EMPLOYEEMASTER eMPLOYEEMASTER)
        {
            this.eMPLOYEEMASTER = eMPLOYEEMASTER;
            this.Text = "SETOPENINGBALANCE";
        }

        public void BANKOPNBALDATA(string ht, TextBox pcode, ComboBox pgrptype, bool mopnbal, bool dopnbal, string passuserid, string passformname, string ssn, string fm)
        {
            helptext = ht;
            txtpcode = pcode;
            cmbpgrptype = pgrptype;
            modifyopnbal = mopnbal;
            deleteopnbal = dopnbal;
            this.passuserid = passuserid;
            this.passformname = passformname;
            session = ssn;
            organization = fm;
        }
    }
}
