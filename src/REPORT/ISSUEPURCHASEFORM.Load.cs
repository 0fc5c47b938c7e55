using System;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class ISSUEPURCHASEFORM
    {
        /// <summary>
        /// Wired by InitializeComponent. The sources hold no report code for this form (it only
        /// stores its filters through ISSUEPURCHASEDATA), so loading shows the empty viewer.
        /// </summary>
        private void ISSUEPURCHASEFORM_Load(object sender, EventArgs e)
        {
        }
    }
}
