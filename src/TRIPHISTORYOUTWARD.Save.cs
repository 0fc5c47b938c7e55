/*
 * Handles the save, reset, delete and close commands of an outward trip history challan form, plus
 * its keyboard shortcuts and its New/Modify mode switch. A save first runs a fixed chain of checks
 * on the text boxes. Only when every check passes does it call the SP_BILTY_MASTER stored
 * procedure, choosing the action code from the mode and the user's permissions. Delete calls the
 * same procedure with a different action and a "D" status. All paths share the form-level
 * connection `con`, command `cmd`, message `tooltipresult`, and the `session`, `organization`,
 * `gettype` and permission flags. After each write the form is reset by GETRESET in New mode or
 * GETMRESET in Modify mode.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class TRIPHISTORYOUTWARD : Form
    {
        #region BUTTON

        // SAVE

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            // The try covers both validation and the database write. A bad number or a database
            // error is shown in a message box, and the finally block still closes the shared
            // connection.
            try
            {
                // The checks run in a fixed order and stop at the first failure, which shows a
                // tooltip on the offending box and writes nothing. Because the text is trimmed
                // first, a box holding only spaces counts as empty.
                if (string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Vehicle No. Shouldn't Empty", txtVEHICLENO);
                    txtVEHICLENO.Focus();
                }
                else if (VEHICLEEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("VEHICLE NO. DOESN'T EXIST", txtVEHICLENO);
                    // The suggestion grid for this field is unbound and hidden. This matters
                    // because the KeyDown handler ignores every key while any lookup grid is
                    // visible.
                    dgvVehOwnerList.DataSource = null;
                    dgvVehOwnerList.Visible = false;
                    // Focus returns to the rejected box and its text is selected, so the user can
                    // type over it straight away.
                    txtVEHICLENO.Focus();
                    txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                }
                else if ((!string.IsNullOrEmpty(txtFROMLOCATION.Text.Trim())) && FROMLOCATIONEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("FROM LOCATION DOESN'T EXIST", txtFROMLOCATION);
                    dgvFromLocation.DataSource = null;
                    dgvFromLocation.Visible = false;
                    txtFROMLOCATION.Focus();
                    txtFROMLOCATION.Select(0, txtFROMLOCATION.Text.Trim().ToString().Length);
                }
                else if ((!string.IsNullOrEmpty(txtTOLOCATION.Text.Trim())) && TOLOCATIONEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("TO LOCATION DOESN'T EXIST", txtTOLOCATION);
                    dgvToLocation.DataSource = null;
                    dgvToLocation.Visible = false;
                    txtTOLOCATION.Focus();
                    txtTOLOCATION.Select(0, txtTOLOCATION.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtTRANSPORTID.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "EMPTY";
                    toolTipTitle.Show("TRANSPORT/PARTY SHOULDN'T EMPTY", txtTRANSPORTID);
                    txtTRANSPORTID.Focus();
                }
                else if (TRANSPORTEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("TRANSPORT/PARTY DOESN'T EXIST", txtTRANSPORTID);
                    dgvTransporterList.DataSource = null;
                    dgvTransporterList.Visible = false;
                    txtTRANSPORTID.Focus();
                    txtTRANSPORTID.Select(0, txtTRANSPORTID.Text.Trim().ToString().Length);
                }
                else if (string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Challan No. Shouldn't Empty", txtBILTYNO);
                    txtBILTYNO.Focus();
                }
                else if (string.IsNullOrEmpty(txtMATERIAL.Text.Trim()))
                {
                    toolTipTitle.ToolTipTitle = "Empty";
                    toolTipTitle.Show("Material Shouldn't Empty", txtMATERIAL);
                    txtMATERIAL.Focus();
                }
                else if (MATERIALEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("MATERIAL DOESN'T EXIST", txtMATERIAL);
                    dgvMaterialList.DataSource = null;
                    dgvMaterialList.Visible = false;
                    txtMATERIAL.Focus();
                    txtMATERIAL.Select(0, txtMATERIAL.Text.Trim().ToString().Length);
                }
                else if ((!string.IsNullOrEmpty(txtFUELTYPE.Text.Trim())) && FUELEXIST().Equals("Does Not Exist"))
                {
                    toolTipTitle.ToolTipTitle = "WRONG INPUT";
                    toolTipTitle.Show("FUEL TYPE DOESN'T EXIST", txtFUELTYPE);
                    dgvFuelList.DataSource = null;
                    dgvFuelList.Visible = false;
                    txtFUELTYPE.Focus();
                    txtFUELTYPE.Select(0, txtFUELTYPE.Text.Trim().ToString().Length);
                }
                else if (rbtnNEW.Checked && CHALLANEXIST().Equals("CHALLAN NO. ALREADY EXIST"))
                {
                    toolTipTitle.ToolTipTitle = "DUPLICATE ENTRY";
                    toolTipTitle.Show("CHALLAN NO. ALREADY EXIST", txtBILTYNO);
                    txtBILTYNO.Focus();
                    txtBILTYNO.Select(0, txtBILTYNO.Text.Trim().ToString().Length);
                }
                else
                {
                    // This point is reached only after every check above has passed. The New and
                    // Modify blocks below are separate ifs, so the one matching the checked radio
                    // button runs.
                    if (rbtnNEW.Checked)
                    {
                        // The New path calls this before building the command. The Modify paths
                        // skip it and send whatever `seriesprefix` already holds.
                        GETCURRTRIPSERIESBIND();

                        // Each save builds a fresh SqlCommand on the shared `con`, so no
                        // parameters carry over from an earlier click.
                        cmd = new SqlCommand("SP_BILTY_MASTER", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        // Action "1" is also sent by two of the Modify branches, with the same
                        // parameter list. Only the weight-update branch sends a different action.
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                        cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                        // Both the challan date and the entry date take the picker's date.
                        cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FLocation", txtFROMLOCATION.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TLocation", txtTOLOCATION.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TransporterName", txtTRANSPORTNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                        // A blank quantity is sent as 0. Otherwise the text goes through
                        // Convert.ToDecimal using the current culture, so "12.5" becomes 12.5.
                        // Text such as "abc" throws a FormatException while the parameters are
                        // being built, before `con.Open`, so no row is written and the general
                        // catch shows the error.
                        cmd.Parameters.AddWithValue("@TH_QUANTITY", (string.IsNullOrEmpty(txtQTY.Text.Trim()) ? 0 : Convert.ToDecimal(txtQTY.Text.Trim())));
                        cmd.Parameters.AddWithValue("@TH_UOM", cmbUOM.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_RATE", (string.IsNullOrEmpty(txtTRIPRATE.Text.Trim()) ? 0 : Convert.ToDecimal(txtTRIPRATE.Text.Trim())));
                        // Invoice value and all the weight and rate fields are sent as 0 in every
                        // branch of this handler. None of them comes from the form.
                        cmd.Parameters.AddWithValue("@TH_InvoiceValue", 0);
                        cmd.Parameters.AddWithValue("@TH_GrossWeight", 0);
                        cmd.Parameters.AddWithValue("@TH_TareWeight", 0);
                        cmd.Parameters.AddWithValue("@TH_NetWeight", 0);
                        cmd.Parameters.AddWithValue("@TH_LRWeight", 0);
                        cmd.Parameters.AddWithValue("@TH_RecvdWeight", 0);
                        cmd.Parameters.AddWithValue("@TH_FreightWeight", 0);
                        cmd.Parameters.AddWithValue("@TH_BillWeight", 0);
                        cmd.Parameters.AddWithValue("@TH_FreightRate", 0);
                        cmd.Parameters.AddWithValue("@TH_BillRate", 0);
                        // The trip type "Billed", the type "Outward TH" and the status "C" are
                        // fixed in every save branch. Delete sends the same type with status "D".
                        cmd.Parameters.AddWithValue("@TH_TripType", "Billed");
                        cmd.Parameters.AddWithValue("@TH_PARTICULAR", txtFUELTYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", (string.IsNullOrEmpty(txtPUMPQUANTITY.Text.Trim()) ? 0 : Convert.ToDecimal(txtPUMPQUANTITY.Text.Trim())));
                        // A blank fuel unit defaults to "LTR" rather than an empty string.
                        cmd.Parameters.AddWithValue("@TH_FUELUOM", (string.IsNullOrEmpty(cmbFUELUOM.Text.Trim()) ? "LTR" : cmbFUELUOM.Text.Trim()));
                    
                        // A blank trip count defaults to 1, not 0, unlike the other numeric boxes.
                        // For example, an empty box sends 1 and "3" sends 3.
                        cmd.Parameters.AddWithValue("@TH_TDAYTRIP", (string.IsNullOrEmpty(txtTOTTRIP.Text.Trim()) ? 1 : Convert.ToDecimal(txtTOTTRIP.Text.Trim())));
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "Outward TH");
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");

                        cmd.Parameters.AddWithValue("@Session", session);
                        // The same `organization` value fills both @SubFirm and @Firm.
                        cmd.Parameters.AddWithValue("@SubFirm", organization);
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        // The output parameter is declared with a size of 50 and its direction is
                        // set before execution. Its value can only be read after ExecuteNonQuery
                        // returns.
                        cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                        cmd.Parameters["@result"].Direction = ParameterDirection.Output;

                        // The connection is opened just for the call and closed right after. If
                        // ExecuteNonQuery throws, the Close in the finally block handles it
                        // instead.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        tooltipresult = cmd.Parameters["@result"].Value.ToString();
                        tooltipresult = "TRIP HISTORY CHALLAN SAVED SUCCESSFULLY";
                    }

                    // Modify mode chooses between three writes, and the order of the tests
                    // matters. Users of type "Admin" or "T" are tested first. Then come users with
                    // `modifybilty` but not `modifybiltyweight`, then users with both flags.
                    // Anyone else gets "OOPS" and nothing is written.
                    if (rbtnMODIFY.Checked)
                    {
                        // Because this test comes first, an "Admin" user with `modifybiltyweight`
                        // true still sends Action "1" and sees "UPDATED", not the weight-update
                        // message.
                        if (gettype.Equals("Admin") || gettype.Equals("T"))
                        {
                            cmd = new SqlCommand("SP_BILTY_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FLocation", txtFROMLOCATION.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TLocation", txtTOLOCATION.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TransporterName", txtTRANSPORTNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_QUANTITY", (string.IsNullOrEmpty(txtQTY.Text.Trim()) ? 0 : Convert.ToDecimal(txtQTY.Text.Trim())));
                            cmd.Parameters.AddWithValue("@TH_UOM", cmbUOM.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_RATE", (string.IsNullOrEmpty(txtTRIPRATE.Text.Trim()) ? 0 : Convert.ToDecimal(txtTRIPRATE.Text.Trim())));
                            cmd.Parameters.AddWithValue("@TH_InvoiceValue", 0);
                            cmd.Parameters.AddWithValue("@TH_GrossWeight", 0);
                            cmd.Parameters.AddWithValue("@TH_TareWeight", 0);
                            cmd.Parameters.AddWithValue("@TH_NetWeight", 0);
                            cmd.Parameters.AddWithValue("@TH_LRWeight", 0);
                            cmd.Parameters.AddWithValue("@TH_RecvdWeight", 0);
                            cmd.Parameters.AddWithValue("@TH_FreightWeight", 0);
                            cmd.Parameters.AddWithValue("@TH_BillWeight", 0);
                            cmd.Parameters.AddWithValue("@TH_FreightRate", 0);
                            cmd.Parameters.AddWithValue("@TH_BillRate", 0);
                            cmd.Parameters.AddWithValue("@TH_TripType", "Billed");
                            cmd.Parameters.AddWithValue("@TH_PARTICULAR", txtFUELTYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", (string.IsNullOrEmpty(txtPUMPQUANTITY.Text.Trim()) ? 0 : Convert.ToDecimal(txtPUMPQUANTITY.Text.Trim())));
                            cmd.Parameters.AddWithValue("@TH_FUELUOM", (string.IsNullOrEmpty(cmbFUELUOM.Text.Trim()) ? "LTR" : cmbFUELUOM.Text.Trim()));                     
                            cmd.Parameters.AddWithValue("@TH_TDAYTRIP", (string.IsNullOrEmpty(txtTOTTRIP.Text.Trim()) ? 1 : Convert.ToDecimal(txtTOTTRIP.Text.Trim())));
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "Outward TH");
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");

                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", organization);
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;

                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            tooltipresult = cmd.Parameters["@result"].Value.ToString();
                            tooltipresult = "TRIP HISTORY CHALLAN UPDATED SUCCESSFULLY";
                        }
                        else if (modifybilty && !modifybiltyweight)
                        {
                            cmd = new SqlCommand("SP_BILTY_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FLocation", txtFROMLOCATION.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TLocation", txtTOLOCATION.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TransporterName", txtTRANSPORTNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_QUANTITY", (string.IsNullOrEmpty(txtQTY.Text.Trim()) ? 0 : Convert.ToDecimal(txtQTY.Text.Trim())));
                            cmd.Parameters.AddWithValue("@TH_UOM", cmbUOM.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_RATE", (string.IsNullOrEmpty(txtTRIPRATE.Text.Trim()) ? 0 : Convert.ToDecimal(txtTRIPRATE.Text.Trim())));
                            cmd.Parameters.AddWithValue("@TH_InvoiceValue", 0);
                            cmd.Parameters.AddWithValue("@TH_GrossWeight", 0);
                            cmd.Parameters.AddWithValue("@TH_TareWeight", 0);
                            cmd.Parameters.AddWithValue("@TH_NetWeight", 0);
                            cmd.Parameters.AddWithValue("@TH_LRWeight", 0);
                            cmd.Parameters.AddWithValue("@TH_RecvdWeight", 0);
                            cmd.Parameters.AddWithValue("@TH_FreightWeight", 0);
                            cmd.Parameters.AddWithValue("@TH_BillWeight", 0);
                            cmd.Parameters.AddWithValue("@TH_FreightRate", 0);
                            cmd.Parameters.AddWithValue("@TH_BillRate", 0);
                            cmd.Parameters.AddWithValue("@TH_TripType", "Billed");
                            cmd.Parameters.AddWithValue("@TH_PARTICULAR", txtFUELTYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", (string.IsNullOrEmpty(txtPUMPQUANTITY.Text.Trim()) ? 0 : Convert.ToDecimal(txtPUMPQUANTITY.Text.Trim())));
                            cmd.Parameters.AddWithValue("@TH_FUELUOM", (string.IsNullOrEmpty(cmbFUELUOM.Text.Trim()) ? "LTR" : cmbFUELUOM.Text.Trim()));
                            cmd.Parameters.AddWithValue("@TH_TDAYTRIP", (string.IsNullOrEmpty(txtTOTTRIP.Text.Trim()) ? 1 : Convert.ToDecimal(txtTOTTRIP.Text.Trim())));
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "Outward TH");
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");

                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", organization);
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;

                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            tooltipresult = cmd.Parameters["@result"].Value.ToString();
                            tooltipresult = "TRIP HISTORY CHALLAN UPDATED SUCCESSFULLY";
                        }
                        else if (modifybilty && modifybiltyweight)
                        {
                            // Only this branch sends Action "5". It is reached when both
                            // `modifybilty` and `modifybiltyweight` are true for a user who is
                            // neither "Admin" nor "T".
                            cmd = new SqlCommand("SP_BILTY_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "5");
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateBilty.Value.Date);
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleType", cmbVEHICLETYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FLocation", txtFROMLOCATION.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TLocation", txtTOLOCATION.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TransporterName", txtTRANSPORTNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_TMaterial", txtMATERIAL.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_QUANTITY", (string.IsNullOrEmpty(txtQTY.Text.Trim()) ? 0 : Convert.ToDecimal(txtQTY.Text.Trim())));
                            cmd.Parameters.AddWithValue("@TH_UOM", cmbUOM.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_RATE", (string.IsNullOrEmpty(txtTRIPRATE.Text.Trim()) ? 0 : Convert.ToDecimal(txtTRIPRATE.Text.Trim())));
                            cmd.Parameters.AddWithValue("@TH_InvoiceValue", 0);
                            cmd.Parameters.AddWithValue("@TH_GrossWeight", 0);
                            cmd.Parameters.AddWithValue("@TH_TareWeight", 0);
                            cmd.Parameters.AddWithValue("@TH_NetWeight", 0);
                            cmd.Parameters.AddWithValue("@TH_LRWeight", 0);
                            cmd.Parameters.AddWithValue("@TH_RecvdWeight", 0);
                            cmd.Parameters.AddWithValue("@TH_FreightWeight", 0);
                            cmd.Parameters.AddWithValue("@TH_BillWeight", 0);
                            cmd.Parameters.AddWithValue("@TH_FreightRate", 0);
                            cmd.Parameters.AddWithValue("@TH_BillRate", 0);
                            cmd.Parameters.AddWithValue("@TH_TripType", "Billed");
                            cmd.Parameters.AddWithValue("@TH_PARTICULAR", txtFUELTYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FUELQUANTITY", (string.IsNullOrEmpty(txtPUMPQUANTITY.Text.Trim()) ? 0 : Convert.ToDecimal(txtPUMPQUANTITY.Text.Trim())));
                            cmd.Parameters.AddWithValue("@TH_FUELUOM", (string.IsNullOrEmpty(cmbFUELUOM.Text.Trim()) ? "LTR" : cmbFUELUOM.Text.Trim()));                         
                            cmd.Parameters.AddWithValue("@TH_TDAYTRIP", (string.IsNullOrEmpty(txtTOTTRIP.Text.Trim()) ? 1 : Convert.ToDecimal(txtTOTTRIP.Text.Trim())));
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "Outward TH");
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");

                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", organization);
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;

                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            tooltipresult = cmd.Parameters["@result"].Value.ToString();
                            tooltipresult = "TRIP HISTORY CHALLAN WEIGHT UPDATED SUCCESSFULLY";
                        }
                        else
                        {
                            // No write happens on this path. The message box below then shows
                            // "OOPS", and the form is reset through GETMRESET.
                            tooltipresult = "OOPS";
                        }
                    }

                    // The message box appears for every path that reached the write stage. If
                    // neither radio button is checked, no block runs and it shows whatever
                    // `tooltipresult` held from an earlier action.
                    MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // The reset routine follows the current mode: GETRESET for New, GETMRESET
                    // otherwise.
                    if (rbtnNEW.Checked)
                    {
                        GETRESET();
                    }
                    else
                    {
                        GETMRESET();
                    }
                }
            }
            catch (SqlException se)
            {
                // Save errors are shown with ToString, which includes the stack trace. The delete
                // handler shows only the message.
                MessageBox.Show(se.ToString());
            }
            catch (Exception se)
            {
                MessageBox.Show(se.ToString());
            }
            finally
            {
                // Calling Close on a SqlConnection that is already closed raises no error, so the
                // repeated closes in the try block and here are harmless.
                con.Close();
            }
        }

        // RESET

        private void btnRESET_Click(object sender, EventArgs e)
        {
            // Reset uses the same routine as the toolbar New button and a switch to New mode.
            GETRESET();
        }

        // DELETE

        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletion is allowed when `deletebilty` is set or the user type is "Admin" or
                // "T". Anyone else sees "OOPS!!!" and the form resets to Modify mode.
                if (deletebilty || gettype.Equals("Admin") || gettype.Equals("T"))
                {
                    // Delete acts only in Modify mode. In New mode a permitted user's click does
                    // nothing, and no message is shown.
                    if (rbtnMODIFY.Checked)
                    {
                        if (string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
                        {
                            toolTipTitle.ToolTipTitle = "Empty";
                            toolTipTitle.Show("Challan No. Shouldn't Empty", txtBILTYNO);
                            txtBILTYNO.Focus();
                        }
                        else if (thcti.Equals("Y") || thctb.Equals("Y"))
                        {
                            MessageBox.Show("YOU CAN'T DELETE THIS CHALLAN..BECAUSE OF IT HAS BEEN USED IN EITHER OUTWARD BILL OR INWARD BILL", "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            GETMRESET();
                        }

                        else
                        {
                            // Action "3" sends a shorter parameter list than a save: no prefix,
                            // dates, vehicle or amounts. The row is picked out by challan number,
                            // transporter, type, session and firm.
                            cmd = new SqlCommand("SP_BILTY_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "3");
                            cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                            // Status "D" here contrasts with the "C" that every save path sends.
                            cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                            cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "Outward TH");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", organization);
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;

                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            tooltipresult = cmd.Parameters["@result"].Value.ToString();
                            tooltipresult = "TRIP HISTORY CHALLAN DELETED SUCCESSFULLY";

                            MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            GETMRESET();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("OOPS!!!");
                    GETMRESET();
                }
            }
            catch (SqlException se)
            {
                // Delete errors show only the exception message, and the finally block closes the
                // connection.
                MessageBox.Show(se.Message);
            }
            catch (Exception se)
            {
                MessageBox.Show(se.Message);
            }
            finally
            {
                con.Close();
            }
        }

        // CLOSE

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // The Close button asks for confirmation, in the same way as the toolbar Close item
            // and the Escape key.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        #endregion BUTTON

        #region TOOLSTRIP

        // CLOSE

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        // NEW

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            // The toolbar New item resets the form exactly as the Reset button does.
            GETRESET();
        }

        // PRINT

        private void toolStripPrint_Click(object sender, EventArgs e)
        {

        }

        #endregion TOOLSTRIP

        #region KEY PRESS EVENT

        private void TRIPHISTORY_KeyDown(object sender, KeyEventArgs e)
        {
            // No key is handled here while any of the seven lookup grids is visible.
            if (!dgvVehOwnerList.Visible && !dgvTransporterList.Visible && !dgvMaterialList.Visible && !dgvFuelList.Visible && !dgvSearchBuiltyNo.Visible && !dgvFromLocation.Visible && !dgvToLocation.Visible)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    // SuppressKeyPress stops the key from reaching the focused control, so Enter
                    // and Tab only move focus.
                    e.SuppressKeyPress = true;
                    // The arguments move forward, stop only at tab-stop controls, include nested
                    // controls, and wrap from the last control back to the first.
                    SelectNextControl(ActiveControl, true, true, true, true);
                }

                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (dr == DialogResult.OK)
                    {
                        Close();
                    }
                    // Cancelling the close prompt ends the handler without any further key checks.
                    if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // F1 jumps to the challan search box only in Modify mode, with its trimmed text
                // selected so a new number can be typed over it.
                if (e.KeyCode == Keys.F1 && rbtnMODIFY.Checked)
                {
                    txtSEARCHBUILTYNO.Select(0, txtSEARCHBUILTYNO.Text.Trim().Length);
                    txtSEARCHBUILTYNO.Focus();
                }
            }
        }

        #endregion KEY PRESS EVENT

        #region RADIO BUTTON EVENT

        // NEW //

        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the radio button being checked and the one being
            // unchecked. The guard makes only the newly checked New button reset the form.
            if (rbtnNEW.Checked)
            {
                GETRESET();
            }
        }

        // MODIFY // 

        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            // Switching to Modify runs GETMRESET once, for the button that has just become
            // checked.
            if (rbtnMODIFY.Checked)
            {
                GETMRESET();
            }
        }

        #endregion RADIO BUTTON EVENT
    }
}
