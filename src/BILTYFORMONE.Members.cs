/*
 * Writes the bilty operation log and clears the bilty form in two ways, one for new entry and one
 * for modify. CAPTUREOPERATIONALLOG reads txtBILTYNO at the moment it is called, so callers must
 * log before either reset clears that box. Both resets hide every suggestion grid and put the
 * flags thctb, thcti, thctbno and thctino back to "N" and blank. They differ only in which boxes
 * end up enabled and where focus goes.
 */
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMONE : Form
    {
        /// <summary>
        /// The entry is keyed by the current trimmed bilty number, sent twice, with operationaltype
        /// as the action. Every amount slot carries the fixed text "0.00", and organization fills
        /// both firm slots.
        /// </summary>
        private void CAPTUREOPERATIONALLOG(string operationaltype)
        {
            OperationalLog.SaveOperationalLog("BILTY", operationaltype, "", txtBILTYNO.Text.Trim().ToString(), txtBILTYNO.Text.Trim().ToString(), userid, mname, "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "", "", organization, organization, session);
        }
        /// <summary>
        /// Readies the form for a new note. The bilty number and transporter boxes are editable,
        /// and the search box is cleared and disabled so a number can only be typed directly.
        /// </summary>
        private void GETRESET()
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSourceList.DataSource = null;
            dgvSourceList.Visible = false;
            dgvDestinationList.DataSource = null;
            dgvDestinationList.Visible = false;
            dgvTransporterList.DataSource = null;
            dgvTransporterList.Visible = false;
            dgvVehicleProList.DataSource = null;
            dgvVehicleProList.Visible = false;
            dgvBillToList.DataSource = null;
            dgvBillToList.Visible = false;
            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;
            dgvSearchBuiltyNo.DataSource = null;
            dgvSearchBuiltyNo.Visible = false;
            txtVEHICLENO.Text = "";
            cmbVEHICLETYPE.Text = "";
            txtFROMPARTYID.Text = "";
            txtFROMPARTYNAME.Text = "";
            txtTOPARTYID.Text = "";
            txtTOPARTYNAME.Text = "";
            txtTRANSPORTID.Text = "";
            txtTRANSPORTNAME.Text = "";
            txtVEHPROID.Text = "";
            txtVEHPRONAME.Text = "";
            txtBILTYNO.Text = "";
            txtBILLTOID.Text = "";
            txtBILLTONAME.Text = "";
            txtMATERIAL.Text = "";
            txtLRWEIGHT.Text = "";
            txtRECVDWEIGHT.Text = "";
            txtFreightRate.Text = "";
            txtBillRate.Text = "";
            txtDieselQty.Text = "";
            txtDieselAmt.Text = "";
            txtDriverCash.Text = "";
            txtREMARK.Text = "";
            // Both flag pairs go back to "N" with blank numbers, so no state from the previous
            // note carries into the next one.
            thctb = "N";
            thctbno = "";
            thcti = "N";
            thctino = "";
            txtBILTYNO.Enabled = true;
            txtSEARCHBUILTYNO.Text = "";
            txtSEARCHBUILTYNO.Enabled = false;
            txtTRANSPORTID.Enabled = true;
            txtTRANSPORTNAME.Enabled = true;
            // Runs after the transporter boxes are cleared and re-enabled, so whatever it fills in
            // is not wiped by the lines above.
            DEFOWNERTRANSPORT();
            dateBilty.Focus();
        }
        /// <summary>
        /// Readies the form for modify mode. It does the same clearing as GETRESET, but the number
        /// and transporter boxes are locked, and the search box is enabled and focused so a note is
        /// picked by search. DEFOWNERTRANSPORT is not called, so the transporter stays blank.
        /// </summary>
        private void GETMRESET()
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSourceList.DataSource = null;
            dgvSourceList.Visible = false;
            dgvDestinationList.DataSource = null;
            dgvDestinationList.Visible = false;
            dgvTransporterList.DataSource = null;
            dgvTransporterList.Visible = false;
            dgvVehicleProList.DataSource = null;
            dgvVehicleProList.Visible = false;
            dgvBillToList.DataSource = null;
            dgvBillToList.Visible = false;
            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;
            dgvSearchBuiltyNo.DataSource = null;
            dgvSearchBuiltyNo.Visible = false;
            txtVEHICLENO.Text = "";
            cmbVEHICLETYPE.Text = "";
            txtFROMPARTYID.Text = "";
            txtFROMPARTYNAME.Text = "";
            txtTOPARTYID.Text = "";
            txtTOPARTYNAME.Text = "";
            txtTRANSPORTID.Text = "";
            txtTRANSPORTNAME.Text = "";
            txtVEHPROID.Text = "";
            txtVEHPRONAME.Text = "";
            txtBILTYNO.Text = "";
            txtBILLTOID.Text = "";
            txtBILLTONAME.Text = "";
            txtMATERIAL.Text = "";
            txtLRWEIGHT.Text = "";
            txtRECVDWEIGHT.Text = "";
            txtFreightRate.Text = "";
            txtBillRate.Text = "";
            txtDieselQty.Text = "";
            txtDieselAmt.Text = "";
            txtDriverCash.Text = "";
            txtREMARK.Text = "";
            thctb = "N";
            thctbno = "";
            thcti = "N";
            thctino = "";
            txtBILTYNO.Enabled = false;
            txtSEARCHBUILTYNO.Text = "";
            txtSEARCHBUILTYNO.Enabled = true;
            txtTRANSPORTID.Enabled = false;
            txtTRANSPORTNAME.Enabled = false;
            txtSEARCHBUILTYNO.Focus();
        }
    }
}
