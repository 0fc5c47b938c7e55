/*
 * Prints a bilty, clears the entry form, deletes bilty records and filters keyboard input on the
 * bilty form. GETPRINTBILTY runs its queries in a fixed order: firm tax numbers, then the trip
 * record's party and driver ids, then each party's details, each stored in form fields. It then
 * loads a Crystal report from a fixed path and sends it to the printer chosen by a new
 * PrintDocument. GETRESET prepares the form for a new entry and GETMRESET prepares it for modify
 * mode; the delete handler and the Escape key use the modify-mode reset. All of these methods
 * share the form's single connection `con` and the adapter and command fields.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMTWO : Form
    {
        /// <summary>
        /// Builds and prints the bilty selected by cmbFIRM, txtBILTYNO and the session. If any
        /// query finds no row, the fields it would set keep their earlier values, and the report is
        /// printed only when the final joined query returns rows. When nothing matches, the method
        /// ends without a message.
        /// </summary>
        private void GETPRINTBILTY()
        {
            // SqlDataAdapter.Fill opens and closes `con` by itself when the connection starts
            // closed, so no query here opens it explicitly.
            try
            {
                // The firm is matched by name against cmbFIRM, and only the first matching row is
                // read. TIN_No and CST_No become the GST and CIN numbers printed on the report.
                string selectStr1 = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from PCSNP_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(selectStr1, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", cmbFIRM.Text.Trim());
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if(dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    gstno = dsCMPINFO.Tables["PCSNP_FIRM"].Rows[0]["TIN_No"].ToString();
                    cinno = dsCMPINFO.Tables["PCSNP_FIRM"].Rows[0]["CST_No"].ToString();
                }

                // This lookup has to run before the party queries below, because it supplies the
                // bill-to, consignor, consignee and driver ids they filter on.
                string selectStr = "select TH_BillToId,TH_FPartyId,TH_TPartyId,TH_DriverId from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm ";
                da = new SqlDataAdapter(selectStr, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Bilty");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                dsBILTYINFO = new DataSet();
                da.Fill(dsBILTYINFO, "PCSNP_TRIPHISTORY");
                if (dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                {
                    // ToString on a DBNull column gives an empty string, so a missing id becomes
                    // "" rather than null.
                    billtoid = dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();
                    consignorid = dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_FPartyId"].ToString();
                    consigneeid = dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_TPartyId"].ToString();
                    driverid = dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_DriverId"].ToString();
                }

                // Each party query reads only row 0. The Area, StateCode and GSTIN columns are
                // fetched, but GSTIN is the only one of these copied out.
                string selectStr2 = "select PartyName,Address,Area,City,State,StateCode,Country,PinCode,GSTIN from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(selectStr2, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", billtoid);
                dsBILLTO = new DataSet();
                da.Fill(dsBILLTO, "PCSNP_PARTYMASTER");
                if (dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    billtoname = dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                    billtogstinno = dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                    // The address is appended onto billtoaddress's current contents rather than
                    // assigned. The pieces are joined as Address, ", City", ", State" plus a
                    // newline, ", Country" and " - PinCode". Example: Address "A", City "B", State
                    // "", Country "C", PinCode "1" gives "A, B\n, C - 1".
                    billtoaddress = billtoaddress + (string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString().Trim());
                    billtoaddress = billtoaddress + (string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString().Trim());
                    // The newline after State is added even when State is empty, so Country and
                    // PinCode always land on a second line. In that case the second line starts
                    // with ", ".
                    billtoaddress = billtoaddress + (string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n");
                    billtoaddress = billtoaddress + (string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString().Trim());
                    // The emptiness test runs on the untrimmed value, so a column holding only
                    // spaces still adds its separator with an empty part after it.
                    billtoaddress = billtoaddress + (string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim());
                }

                // This is the same query and address layout as the bill-to block, applied to the
                // consignor id taken from TH_FPartyId.
                string selectStr3 = "select PartyName,Address,Area,City,State,StateCode,Country,PinCode,GSTIN from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(selectStr3, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", consignorid);
                dsCONSIGNOR = new DataSet();
                da.Fill(dsCONSIGNOR, "PCSNP_PARTYMASTER");
                if (dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    consignorname = dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                    consignorgstinno = dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                    consignoraddress = consignoraddress + (string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString().Trim());
                    consignoraddress = consignoraddress + (string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString().Trim());
                    consignoraddress = consignoraddress + (string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n");
                    consignoraddress = consignoraddress + (string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString().Trim());
                    consignoraddress = consignoraddress + (string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim());
                }

                // This is the same query and address layout again, applied to the consignee id
                // taken from TH_TPartyId.
                string selectStr4 = "select PartyName,Address,Area,City,State,StateCode,Country,PinCode,GSTIN from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(selectStr4, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", consigneeid);
                dsCONSIGNEE = new DataSet();
                da.Fill(dsCONSIGNEE, "PCSNP_PARTYMASTER");
                if (dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    consigneename = dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                    consigneegstinno = dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                    consigneeaddress = consigneeaddress + (string.IsNullOrEmpty(dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString().Trim());
                    consigneeaddress = consigneeaddress + (string.IsNullOrEmpty(dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString().Trim());
                    consigneeaddress = consigneeaddress + (string.IsNullOrEmpty(dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n");
                    consigneeaddress = consigneeaddress + (string.IsNullOrEmpty(dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString().Trim());
                    consigneeaddress = consigneeaddress + (string.IsNullOrEmpty(dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim());
                }

                // The driver is looked up in the party master as well, but only the LicenseNo
                // column is used.
                string selectStr5 = "select PartyName,Address,Area,City,State,StateCode,Country,PinCode,GSTIN,LicenseNo from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(selectStr5, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", driverid);
                dsDRIVER = new DataSet();
                da.Fill(dsDRIVER, "PCSNP_PARTYMASTER");
                if (dsDRIVER.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    driverlicno = dsDRIVER.Tables["PCSNP_PARTYMASTER"].Rows[0]["LicenseNo"].ToString();
                }

                // This query is the report's data source: trip fields joined with the
                // header/footer row of the same SubFirm. Unlike the earlier trip lookup, it also
                // requires TH_TransporterId to equal txtTRANSPORTID. If there is no matching
                // header/footer row, the inner join returns nothing and nothing is printed.
                string selectStr6 = "select PCSNP_TRIPHISTORY.TH_FPartyName as MFPartyName,PCSNP_TRIPHISTORY.TH_TPartyName as MTPartyName,PCSNP_TRIPHISTORY.TH_DriverName,PCSNP_TRIPHISTORY.TH_TMaterial,PCSNP_TRIPHISTORY.TH_VehicleNo,PCSNP_TRIPHISTORY.TH_InvoiceNo,PCSNP_TRIPHISTORY.TH_InvoiceDate,PCSNP_TRIPHISTORY.TH_InvoiceValue,PCSNP_TRIPHISTORY.TH_GROSSWEIGHT,PCSNP_TRIPHISTORY.TH_TAREWEIGHT,PCSNP_TRIPHISTORY.TH_NETWEIGHT,PCSNP_TRIPHISTORY.TH_LRWeight,PCSNP_TRIPHISTORY.TH_RecvdWeight,PCSNP_TRIPHISTORY.TH_FreightWeight,PCSNP_TRIPHISTORY.TH_BillWeight,PCSNP_HEADERFOOTER.BILTYHEADER,PCSNP_HEADERFOOTER.BILTYFOOTER,PCSNP_HEADERFOOTER.LOGOIMAGE,PCSNP_HEADERFOOTER.PRINTIMAGE from PCSNP_TRIPHISTORY INNER JOIN PCSNP_HEADERFOOTER on PCSNP_TRIPHISTORY.SubFirm=PCSNP_HEADERFOOTER.SUBFIRM where PCSNP_TRIPHISTORY.TH_No=@TH_No and PCSNP_TRIPHISTORY.TH_TransporterId=@TH_TransporterId and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm";
                da = new SqlDataAdapter(selectStr6, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Bilty");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    ReportDocument cryRpt = new ReportDocument();
                    // The report file is loaded from a fixed local path. A missing file throws,
                    // and the general catch below reports it.
                    cryRpt.Load("C:\\TMSOFTWAREREPORTS\\BILTYINFOREPORT.rpt");
                    cryRpt.SetDataSource(dt);
                    // Parameter names must match those defined in the .rpt file exactly, including
                    // CONSGINORADDRESS. The text labels such as "GST NO.: " are added here, not in
                    // the stored values.
                    cryRpt.SetParameterValue("FIRM", organization);
                    cryRpt.SetParameterValue("SNO", sno);
                    cryRpt.SetParameterValue("HEADER", header);
                    cryRpt.SetParameterValue("GSTNO", "GST NO.: " + gstno);
                    cryRpt.SetParameterValue("CINNO", "CIN NO.: " + cinno);
                    cryRpt.SetParameterValue("DRIVERLICNO", driverlicno);
                    cryRpt.SetParameterValue("BILLTOADDRESS", billtoaddress);
                    cryRpt.SetParameterValue("CONSGINORADDRESS", consignoraddress);
                    cryRpt.SetParameterValue("CONSIGNEEADDRESS", consigneeaddress);
                    cryRpt.SetParameterValue("BILLTOGSTINNO", "GSTIN No.: " + billtogstinno);
                    cryRpt.SetParameterValue("CONSIGNORGSTINNO", "GSTIN No.: " + consignorgstinno);
                    cryRpt.SetParameterValue("CONSIGNEEGSTINNO", "GSTIN No.: " + consigneegstinno);
                    // A new PrintDocument starts with the system default printer, so the report
                    // always goes to that printer.
                    PrintDocument pd = new PrintDocument();                    
                    cryRpt.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
                    // Prints one collated copy. Close and Dispose then release the report, but
                    // they are skipped if printing throws.
                    cryRpt.PrintToPrinter(1, true, 0, 0);
                    cryRpt.Close();
                    cryRpt.Dispose();
                }
            }
            catch (SqlException se)
            {
                // The full exception text, stack trace included, is shown to the user, not just
                // the message.
                MessageBox.Show(se.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs even when Fill already closed the connection. Closing an already closed
                // SqlConnection does not throw.
                con.Close();
            }
        }

        /// <summary>
        /// Puts the form into new-entry mode. It hides and unbinds every lookup grid, empties the
        /// inputs, disables the search box and enables the transporter fields. It then calls
        /// GETBILTYSERIESBIND and DEFOWNERTRANSPORT, after the clearing, so that whatever they fill
        /// is not wiped out again.
        /// </summary>
        private void GETRESET()
        {
            // Every lookup grid must be hidden here, because TRIPHISTORY_KeyDown handles keys only
            // while all of them are invisible.
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSourceList.DataSource = null;
            dgvSourceList.Visible = false;
            dgvFromLocation.DataSource = null;
            dgvFromLocation.Visible = false;
            dgvDestinationList.DataSource = null;
            dgvDestinationList.Visible = false;
            dgvToLocation.DataSource = null;
            dgvToLocation.Visible = false;
            dgvTransporterList.DataSource = null;
            dgvTransporterList.Visible = false;
            dgvVehicleProList.DataSource = null;
            dgvVehicleProList.Visible = false;
            dgvDriverList.DataSource = null;
            dgvDriverList.Visible = false;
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
            txtFROMLOCATION.Text = "";
            txtTOPARTYID.Text = "";
            txtTOPARTYNAME.Text = "";
            txtTOLOCATION.Text = "";
            txtTRANSPORTID.Text = "";
            txtTRANSPORTNAME.Text = "";
            txtVEHPROID.Text = "";
            txtVEHPRONAME.Text = "";
            txtBILTYNO.Text = "";
            txtDRIVERID.Text = "";
            txtDRIVERNAME.Text = "";
            txtBILLTOID.Text = "";
            txtBILLTONAME.Text = "";
            txtMATERIAL.Text = "";
            txtINVOICENO.Text = "";
            txtINVOICEVALUE.Text = "";
            txtGROSSWEIGHT.Text = "";
            txtTAREWEIGHT.Text = "";
            txtFreightRate.Text = "";
            txtBillRate.Text = "";
            txtDieselQty.Text = "";
            txtDieselAmt.Text = "";
            txtDriverCash.Text = "";
            txtREMARK.Text = "";
            txtSEARCHBUILTYNO.Text = "";
            // The search box is used only in modify mode, so it is switched off for new entries.
            txtSEARCHBUILTYNO.Enabled = false;
            txtTRANSPORTID.Enabled = true;
            txtTRANSPORTNAME.Enabled = true;
            GETBILTYSERIESBIND();
            DEFOWNERTRANSPORT();
            cmbFIRM.Focus();
        }

        /// <summary>
        /// The modify-mode version of GETRESET. It clears the same grids and fields, but enables
        /// the bilty search box and locks the transporter id and name. It does not call the
        /// series-binding or default-transport methods.
        /// </summary>
        private void GETMRESET()
        {
            dgvVehOwnerList.DataSource = null;
            dgvVehOwnerList.Visible = false;
            dgvSourceList.DataSource = null;
            dgvSourceList.Visible = false;
            dgvFromLocation.DataSource = null;
            dgvFromLocation.Visible = false;
            dgvDestinationList.DataSource = null;
            dgvDestinationList.Visible = false;
            dgvToLocation.DataSource = null;
            dgvToLocation.Visible = false;
            dgvTransporterList.DataSource = null;
            dgvTransporterList.Visible = false;
            dgvVehicleProList.DataSource = null;
            dgvVehicleProList.Visible = false;
            dgvDriverList.DataSource = null;
            dgvDriverList.Visible = false;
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
            txtFROMLOCATION.Text = "";
            txtTOPARTYID.Text = "";
            txtTOPARTYNAME.Text = "";
            txtTOLOCATION.Text = "";
            txtTRANSPORTID.Text = "";
            txtTRANSPORTNAME.Text = "";
            txtVEHPROID.Text = "";
            txtVEHPRONAME.Text = "";
            txtBILTYNO.Text = "";
            txtDRIVERID.Text = "";
            txtDRIVERNAME.Text = "";
            txtBILLTOID.Text = "";
            txtBILLTONAME.Text = "";
            txtMATERIAL.Text = "";
            txtINVOICENO.Text = "";
            txtINVOICEVALUE.Text = "";
            txtGROSSWEIGHT.Text = "";
            txtTAREWEIGHT.Text = "";
            txtFreightRate.Text = "";
            txtBillRate.Text = "";
            txtDieselQty.Text = "";
            txtDieselAmt.Text = "";
            txtDriverCash.Text = "";
            txtREMARK.Text = "";
            txtSEARCHBUILTYNO.Text = "";
            txtSEARCHBUILTYNO.Enabled = true;
            txtTRANSPORTID.Enabled = false;
            txtTRANSPORTNAME.Enabled = false;
            cmbFIRM.Focus();
        }

        /// <summary>
        /// Both close paths ask for OK/Cancel confirmation first, and only OK closes the form.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// Form-level key routing. It acts only while every lookup grid is hidden, so while a list
        /// is open, Enter, Tab and Escape go to that list's handling instead. This relies on the
        /// form receiving key events before its controls.
        /// </summary>
        private void TRIPHISTORY_KeyDown(object sender, KeyEventArgs e)
        {
            if (!dgvVehOwnerList.Visible && !dgvSourceList.Visible && !dgvDestinationList.Visible && !dgvTransporterList.Visible && !dgvVehicleProList.Visible && !dgvBillToList.Visible && !dgvMaterialList.Visible && !dgvSearchBuiltyNo.Visible && !dgvFromLocation.Visible && !dgvToLocation.Visible && !dgvDriverList.Visible)
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                {
                    // Suppressing the key press stops Enter from beeping or reaching the focused
                    // control. SelectNextControl then moves forward through tab-stop controls,
                    // including nested ones, and wraps at the end.
                    e.SuppressKeyPress = true;
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                }

                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult dialogResult = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (dialogResult == DialogResult.OK)
                    {
                        Close();
                    }
                    else if (dialogResult == DialogResult.Cancel)
                    {
                        // A return here skips the F1 check below, but it has no further effect,
                        // since Escape would not match F1 anyway.
                        return;
                    }
                }

                // F1 jumps to the search box only in modify mode. It first selects the box's text,
                // so typing replaces the old search.
                if (e.KeyCode == Keys.F1 && rbtnMODIFY.Checked)
                {
                    // The selection length uses the trimmed text. Trailing spaces are left outside
                    // the selection.
                    txtSEARCHBUILTYNO.Select(0, txtSEARCHBUILTYNO.Text.Trim().Length);
                    txtSEARCHBUILTYNO.Focus();
                }
            }
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Deletes the loaded bilty through SP_BILTY_MASTER. The caller needs the deletebilty
        /// permission flag or a user type of "Admin" or "T". Inside that check the delete runs only
        /// in modify mode; otherwise a permitted user's click does nothing.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (deletebilty || gettype.Equals("Admin") || gettype.Equals("T"))
                {
                    if (rbtnMODIFY.Checked)
                    {
                        // The tooltip shown here stays up until txtBILTYNO_KeyPress hides it.
                        if (string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
                        {
                            toolTipTitle.ToolTipTitle = "Empty";
                            toolTipTitle.Show("Builty No. Shouldn't Empty", txtBILTYNO);
                            txtBILTYNO.Focus();
                        }
                        else if (thcti.Equals("Y") || thctb.Equals("Y"))
                        {
                            MessageBox.Show("YOU CAN'T DELETE THIS BILTY..BECAUSE OF IT HAS BEEN USED IN EITHER OUTWARD BILL OR INWARD BILL", "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            GETMRESET();
                        }
                        else
                        {
                            cmd = new SqlCommand("SP_BILTY_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;

                            // The stored procedure takes the action code "3" and the status "D".
                            // It is keyed by bilty number, transporter, type, session and
                            // sub-firm, and records the user id.
                            cmd.Parameters.AddWithValue("@Action", "3");
                            cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                            cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                            cmd.Parameters.AddWithValue("@TH_CUid", userid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // The procedure reports its outcome as text in @result, up to 50
                            // characters, and that text is shown to the user as is.
                            cmd.Parameters.Add("@result", System.Data.SqlDbType.VarChar, 50);
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;

                            // ExecuteNonQuery needs an open connection. Unlike Fill, it does not
                            // open one itself, hence the explicit Open.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // The log entry is written before @result is read and shown. It is
                            // written whenever the procedure call does not throw, whatever text
                            // the procedure returns.
                            CAPTUREOPERATIONALLOG("DELETE");

                            tooltipresult = cmd.Parameters["@result"].Value.ToString();

                            MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            GETMRESET();
                        }
                    }
                }
                else
                {
                    // Users without delete rights get a generic message, and the form returns to
                    // modify mode.
                    MessageBox.Show("OOPS!!!");
                    GETMRESET();
                }
            }
            catch (SqlException se)
            {
                // Unlike the print method, this shows only the exception message, without the
                // stack trace.
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Typed characters are discarded, so the text of this box changes only through code.
        /// </summary>
        private void txtVEHPRONAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtFROMPARTYNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtTOPARTYNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void pbRELOAD_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Marks Delete as handled in the trip type combo's key-down handling.
        /// </summary>
        private void cmbTRIPTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Accepts digits, control keys such as Backspace, and a single decimal point. A second '.'
        /// is rejected when the trimmed text already contains one. There is no limit on decimal
        /// places here, unlike the weight boxes.
        /// </summary>
        private void txtFreightRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtFreightRate.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same rule as txtFreightRate_KeyPress: digits, control keys and at most one decimal
        /// point.
        /// </summary>
        private void txtBillRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtBillRate.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Accepts digits and one '.', and limits digits after the point to alloweddecimal. Control
        /// keys pass first so Backspace always works. The limit applies only when the caret is
        /// right of the point. Example with alloweddecimal 2: "12.34" has Length 5 and pos 2,
        /// 5-2-1=2&gt;=2, so a digit at caret 5 is rejected but one at caret 0 is accepted.
        /// </summary>
        private void txtGROSSWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
            {
                return;
            }
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
            // Reads the text box from sender, so the same logic works for whichever box raised the
            // event.
            TextBox tbx = sender as TextBox;
            if (e.KeyChar == '.' && tbx.Text.Contains("."))
            {
                e.Handled = true;
                return;
            }
            if (tbx.Text.Contains("."))
            {
                int pos = tbx.Text.IndexOf(".");
                // Only the caret position is checked, not any selection. Typing over a selected
                // fraction digit is rejected once the limit is reached.
                if (tbx.Text.Length - pos - 1 >= alloweddecimal && tbx.SelectionStart > pos)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Same decimal rules as txtGROSSWEIGHT_KeyPress, applied to the tare weight.
        /// </summary>
        private void txtTAREWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
            {
                return;
            }
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
            TextBox tbx = sender as TextBox;
            if (e.KeyChar == '.' && tbx.Text.Contains("."))
            {
                e.Handled = true;
                return;
            }
            if (tbx.Text.Contains("."))
            {
                int pos = tbx.Text.IndexOf(".");
                if (tbx.Text.Length - pos - 1 >= alloweddecimal && tbx.SelectionStart > pos)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Same decimal rules as txtGROSSWEIGHT_KeyPress, applied to the net weight.
        /// </summary>
        private void txtNETWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
            {
                return;
            }
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
            TextBox tbx = sender as TextBox;
            if (e.KeyChar == '.' && tbx.Text.Contains("."))
            {
                e.Handled = true;
                return;
            }
            if (tbx.Text.Contains("."))
            {
                int pos = tbx.Text.IndexOf(".");
                if (tbx.Text.Length - pos - 1 >= alloweddecimal && tbx.SelectionStart > pos)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Same decimal rules as txtGROSSWEIGHT_KeyPress, applied to the bill weight.
        /// </summary>
        private void txtBILLWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
            {
                return;
            }
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
            TextBox tbx = sender as TextBox;
            if (e.KeyChar == '.' && tbx.Text.Contains("."))
            {
                e.Handled = true;
                return;
            }
            if (tbx.Text.Contains("."))
            {
                int pos = tbx.Text.IndexOf(".");
                if (tbx.Text.Length - pos - 1 >= alloweddecimal && tbx.SelectionStart > pos)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// The bilty number cannot be typed, so it changes only through code. Any key press also
        /// hides the "Empty" tooltip shown by the delete handler.
        /// </summary>
        private void txtBILTYNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtBILTYNO);
            e.Handled = true;
        }

        /// <summary>
        /// Marks Delete as handled, alongside the key-press block on typed characters.
        /// </summary>
        private void txtBILTYNO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtBILTYNO_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
