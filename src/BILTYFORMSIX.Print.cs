/*
 * Prints a bilty through a Crystal Reports template and handles the rest of the form's controls:
 * resets, closing, deletion and key filtering for numeric entry boxes. GETPRINTBILTY runs a chain
 * of queries on the shared connection con and adapter da. It reads the firm's tax numbers, then
 * the party and driver ids stored on the trip row, then each party's master row. Last comes the
 * joined trip and header/footer row that becomes the report data, and because later queries use
 * ids read by earlier ones, their order matters. GETRESET puts the form into new-entry mode and
 * GETMRESET into search-and-modify mode, and a delete always ends with GETMRESET. The weight boxes
 * call CalculateWeights on every text change, including changes made by the resets and Leave
 * handlers.
 */
namespace TRANSPORTMANAGEMENTSOFTWARE
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using System.Drawing.Printing;
    using CrystalDecisions.CrystalReports.Engine;

    public partial class BILTYFORMSIX : Form
    {
        /// <summary>
        /// Builds and prints the bilty whose number is in txtBILTYNO for the current session and
        /// organization. Each query stores its results in form fields such as gstno, billtoid and
        /// the address strings, and the final step passes those fields as report parameters, so
        /// every lookup must run before the report is filled. Any SQL or other error is shown in a
        /// message box and nothing is printed; the connection is closed on every path.
        /// </summary>
        private void GETPRINTBILTY()
        {
            try
            {
                string SPM = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from PCSNP_FIRM where Organization_Name=@Organization_Name";
                // The adapter opens con itself when it is closed and closes it again after Fill,
                // so these queries need no explicit Open.
                da = new SqlDataAdapter(SPM, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", organization);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                // Only the first matching firm row is used. With no match, gstno and cinno keep
                // their earlier values and are still printed after their "GST NO.: " and "CIN NO.:
                // " labels.
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    gstno = dsCMPINFO.Tables["PCSNP_FIRM"].Rows[0]["TIN_No"].ToString();
                    cinno = dsCMPINFO.Tables["PCSNP_FIRM"].Rows[0]["CST_No"].ToString();
                }
                // Reads the four party ids stored on the bilty's trip row. The bilty number is the
                // trimmed text of txtBILTYNO and TH_Type is fixed to "Bilty".
                string ABI = "select TH_BillToId,TH_FPartyId,TH_TPartyId,TH_DriverId from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm ";
                da = new SqlDataAdapter(ABI, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Bilty");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", organization);
                dsBILTYINFO = new DataSet();
                da.Fill(dsBILTYINFO, "PCSNP_TRIPHISTORY");
                // If no trip row matches, billtoid, consignorid, consigneeid and driverid keep
                // whatever they held before, and the lookups below run with those values.
                if (dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                {
                    billtoid = dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();
                    consignorid = dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_FPartyId"].ToString();
                    consigneeid = dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_TPartyId"].ToString();
                    driverid = dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_DriverId"].ToString();
                }
                // Each party lookup reads one PCSNP_PARTYMASTER row by id. Area and StateCode are
                // selected but are not used in the text built here.
                string BTI = "select PartyName,Address,Area,City,State,StateCode,Country,PinCode,GSTIN from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(BTI, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", billtoid);
                dsBILLTO = new DataSet();
                da.Fill(dsBILLTO, "PCSNP_PARTYMASTER");
                if (dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    billtoname = dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                    billtogstinno = dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                    // The address is appended to billtoaddress rather than assigned, so it builds
                    // on whatever value the field holds when this method starts. An empty or
                    // DB-null column is skipped together with its separator, because
                    // DBNull.ToString gives an empty string. Example: Address "Plot 5", City
                    // "Nagpur", State empty, Country "India", PinCode "100001" gives "Plot 5,
                    // Nagpur", then "\n", then ", India - 100001".
                    billtoaddress += string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                    billtoaddress += string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                    // The State step always ends the first line with "\n", even when State is
                    // empty. Country and PinCode therefore form a second line, which starts with
                    // ", " when Country is present.
                    billtoaddress += string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                    billtoaddress += string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                    billtoaddress += string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim();
                }
                string CSNO = "select PartyName,Address,Area,City,State,StateCode,Country,PinCode,GSTIN from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(CSNO, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", consignorid);
                dsCONSIGNOR = new DataSet();
                da.Fill(dsCONSIGNOR, "PCSNP_PARTYMASTER");
                if (dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    consignorname = dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                    consignorgstinno = dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                    // Builds the consignor address with the same rules and separators as the
                    // bill-to address, appending to consignoraddress.
                    consignoraddress += string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                    consignoraddress += string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                    consignoraddress += string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                    consignoraddress += string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                    consignoraddress += string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim();
                }
                string CGNO = "select PartyName,Address,Area,City,State,StateCode,Country,PinCode,GSTIN from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(CGNO, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", consigneeid);
                dsCONSIGNEE = new DataSet();
                da.Fill(dsCONSIGNEE, "PCSNP_PARTYMASTER");
                if (dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    consigneename = dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                    consigneegstinno = dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                    // Builds the consignee address the same way, appending to consigneeaddress.
                    consigneeaddress += string.IsNullOrEmpty(dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                    consigneeaddress += string.IsNullOrEmpty(dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                    consigneeaddress += string.IsNullOrEmpty(dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                    consigneeaddress += string.IsNullOrEmpty(dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                    consigneeaddress += string.IsNullOrEmpty(dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsCONSIGNEE.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim();
                }
                // The driver is also a PCSNP_PARTYMASTER row. Only its LicenseNo is used, for the
                // DRIVERLICNO parameter.
                string DMN = "select PartyName,Address,Area,City,State,StateCode,Country,PinCode,GSTIN,LicenseNo from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(DMN, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", driverid);
                dsDRIVER = new DataSet();
                da.Fill(dsDRIVER, "PCSNP_PARTYMASTER");
                if (dsDRIVER.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    driverlicno = dsDRIVER.Tables["PCSNP_PARTYMASTER"].Rows[0]["LicenseNo"].ToString();
                }
                // The report rows come from the trip row joined to PCSNP_HEADERFOOTER on SubFirm.
                // If the organization has no header/footer row the result is empty and nothing
                // prints, with no message. This query also filters on the transporter id in
                // txtTRANSPORTID, which the earlier trip query does not.
                string EGG = "select PCSNP_TRIPHISTORY.TH_FPartyName as MFPartyName,PCSNP_TRIPHISTORY.TH_TPartyName as MTPartyName,PCSNP_TRIPHISTORY.TH_DriverName,PCSNP_TRIPHISTORY.TH_TMaterial,PCSNP_TRIPHISTORY.TH_VehicleNo,PCSNP_TRIPHISTORY.TH_InvoiceNo,PCSNP_TRIPHISTORY.TH_InvoiceDate,PCSNP_TRIPHISTORY.TH_InvoiceValue,PCSNP_TRIPHISTORY.TH_GROSSWEIGHT,PCSNP_TRIPHISTORY.TH_TAREWEIGHT,PCSNP_TRIPHISTORY.TH_NETWEIGHT,PCSNP_TRIPHISTORY.TH_LRWeight,PCSNP_TRIPHISTORY.TH_RecvdWeight,PCSNP_TRIPHISTORY.TH_FreightWeight,PCSNP_TRIPHISTORY.TH_BillWeight,PCSNP_TRIPHISTORY.TH_FUELQUANTITY,PCSNP_TRIPHISTORY.TH_FuelAmt,PCSNP_TRIPHISTORY.TH_DriverTripAmt,PCSNP_TRIPHISTORY.TH_SlipNo,PCSNP_TRIPHISTORY.TH_LoadingRate,PCSNP_TRIPHISTORY.TH_LoadingAmount,PCSNP_TRIPHISTORY.TH_UnLoadingRate,PCSNP_TRIPHISTORY.TH_UnLoadingAmount,PCSNP_HEADERFOOTER.BILTYHEADER,PCSNP_HEADERFOOTER.BILTYFOOTER,PCSNP_HEADERFOOTER.LOGOIMAGE,PCSNP_HEADERFOOTER.PRINTIMAGE from PCSNP_TRIPHISTORY INNER JOIN PCSNP_HEADERFOOTER on PCSNP_TRIPHISTORY.SubFirm=PCSNP_HEADERFOOTER.SUBFIRM where PCSNP_TRIPHISTORY.TH_No=@TH_No and PCSNP_TRIPHISTORY.TH_TransporterId=@TH_TransporterId and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm";
                da = new SqlDataAdapter(EGG, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Bilty");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", organization);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    ReportDocument rd3 = new ReportDocument();
                    // The template is loaded from a fixed path. If the file cannot be loaded, the
                    // exception reaches the catch below and its message is shown.
                    rd3.Load(@"C:\TMSOFTWAREREPORTS\BILTYFIVEINFOREPORT.rpt");
                    // dt supplies the report's fields, so the query aliases MFPartyName and
                    // MTPartyName are the column names the report sees.
                    rd3.SetDataSource(dt);
                    // These parameter names must match the ones defined in the template file.
                    rd3.SetParameterValue("FIRM", organization);
                    rd3.SetParameterValue("SNO", sno);
                    rd3.SetParameterValue("HEADER", header);
                    rd3.SetParameterValue("GSTNO", "GST NO.: " + gstno);
                    rd3.SetParameterValue("CINNO", "CIN NO.: " + cinno);
                    rd3.SetParameterValue("DRIVERLICNO", driverlicno);
                    rd3.SetParameterValue("BILLTOADDRESS", billtoaddress);
                    rd3.SetParameterValue("CONSGINORADDRESS", consignoraddress);
                    rd3.SetParameterValue("CONSIGNEEADDRESS", consigneeaddress);
                    rd3.SetParameterValue("BILLTOGSTINNO", "GSTIN No.: " + billtogstinno);
                    rd3.SetParameterValue("CONSIGNORGSTINNO", "GSTIN No.: " + consignorgstinno);
                    rd3.SetParameterValue("CONSIGNEEGSTINNO", "GSTIN No.: " + consigneegstinno);
                    PrintDocument pdx = new PrintDocument();
                    // A new PrintDocument's settings name the system default printer, so the
                    // report goes to that printer.
                    rd3.PrintOptions.PrinterName = pdx.PrinterSettings.PrinterName;
                    // Prints one collated copy. In Crystal Reports, a start page and end page of 0
                    // mean all pages.
                    rd3.PrintToPrinter(1, true, 0, 0);
                    // Closing and disposing frees the loaded report as soon as printing has been
                    // sent.
                    rd3.Close();
                    rd3.Dispose();
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs whether or not printing succeeded; closing a connection that is already
                // closed has no effect.
                con.Close();
            }
        }

        /// <summary>
        /// Returns the form to new-entry mode. It hides and unbinds every lookup grid it names,
        /// clears the entry boxes, resets the two bill usage flags, unlocks the bilty number and
        /// transporter boxes and disables the search box.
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
            txtROYALTYNO.Text = "";
            txtRSTNO.Text = "";
            txtMATERIAL.Text = "";
            // Gross and tare get "0" rather than an empty string. Each assignment fires
            // TextChanged, so CalculateWeights runs after each of these changes.
            txtGROSSWEIGHT.Text = "0";
            txtTAREWEIGHT.Text = "0";
            txtMOIST.Text = "";
            txtNETWEIGHT.Text = "";
            txtBILLWEIGHT.Text = "";
            txtFreightRate.Text = "";
            txtBillRate.Text = "";
            txtADBLUE.Text = "";
            txtDieselQty.Text = "";
            txtDieselAmt.Text = "";
            txtDriverCash.Text = "";
            txtLOADINGRATE.Text = "";
            txtLOADINGCHG.Text = "";
            txtUNLOADINGRATE.Text = "";
            txtUNLOADINGCHG.Text = "";
            maskedTBLoadDate.Text = "";
            maskedTBUnLoadDate.Text = "";
            txtREMARK.Text = "";
            // Setting thctb and thcti to "N" clears the usage flags that btnDELETE_Click checks
            // before it allows a delete.
            thctb = "N";
            thctbno = "";
            thcti = "N";
            thctino = "";
            lblOutwardBillNo.Text = "";
            lblInwardBillNo.Text = "";
            txtBILTYNO.Enabled = true;
            txtSEARCHBUILTYNO.Text = "";
            txtSEARCHBUILTYNO.Enabled = false;
            txtTRANSPORTID.Enabled = true;
            txtTRANSPORTNAME.Enabled = true;
            // Runs after txtTRANSPORTID and txtTRANSPORTNAME are cleared, so any values it sets
            // are not overwritten by the clearing above.
            DEFOWNERTRANSPORT();
            dateBilty.Focus();
        }

        /// <summary>
        /// Clears the same grids, boxes and flags as GETRESET but puts the form into
        /// search-and-modify mode. The bilty number and transporter boxes are locked and the search
        /// box is enabled and focused. DEFOWNERTRANSPORT is not called, so the transporter boxes
        /// stay empty.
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
            txtROYALTYNO.Text = "";
            txtRSTNO.Text = "";
            txtMATERIAL.Text = "";
            txtGROSSWEIGHT.Text = "0";
            txtTAREWEIGHT.Text = "0";
            txtMOIST.Text = "";
            txtNETWEIGHT.Text = "";
            txtBILLWEIGHT.Text = "";
            txtFreightRate.Text = "";
            txtBillRate.Text = "";
            txtADBLUE.Text = "";
            txtDieselQty.Text = "";
            txtDieselAmt.Text = "";
            txtDriverCash.Text = "";
            txtLOADINGRATE.Text = "";
            txtLOADINGCHG.Text = "";
            txtUNLOADINGRATE.Text = "";
            txtUNLOADINGCHG.Text = "";
            maskedTBLoadDate.Text = "";
            maskedTBUnLoadDate.Text = "";
            txtREMARK.Text = "";
            thctb = "N";
            thctbno = "";
            thcti = "N";
            thctino = "";
            lblOutwardBillNo.Text = "";
            lblInwardBillNo.Text = "";
            txtBILTYNO.Enabled = false;
            txtSEARCHBUILTYNO.Text = "";
            txtSEARCHBUILTYNO.Enabled = true;
            txtTRANSPORTID.Enabled = false;
            txtTRANSPORTNAME.Enabled = false;
            txtSEARCHBUILTYNO.Focus();
        }

        /// <summary>
        /// Closes the form only after the user confirms with OK; Cancel leaves it open.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (result == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Asks for the same confirmation as btnCLOSE_Click before closing.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (result == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Form-level shortcuts that act only while every listed lookup grid is hidden,
        /// dgvDriverList included. While any of those grids is visible, this handler does nothing.
        /// </summary>
        private void TRIPHISTORY_KeyDown(object sender, KeyEventArgs e)
        {
            if ((dgvVehOwnerList.Visible == false) & (dgvSourceList.Visible == false) & (dgvDestinationList.Visible == false) & (dgvTransporterList.Visible == false) & (dgvVehicleProList.Visible == false) & (dgvDriverList.Visible == false) & (dgvBillToList.Visible == false) & (dgvMaterialList.Visible == false) & (dgvSearchBuiltyNo.Visible == false))
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                {
                    //Enter will work in the same way that Tab is performing.
                    e.SuppressKeyPress = true;//This will disable the ding sound
                    // Moves forward to the next tab-stop control, descending into nested
                    // containers and wrapping around after the last one.
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                }
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult Result;
                    Result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (Result == DialogResult.OK)
                    {
                        this.Close();
                    }
                    if (Result == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // F1 jumps to the search box only in modify mode. It selects the box's text so a
                // newly typed number replaces the old one.
                if (e.KeyCode == Keys.F1)
                {
                    if (rbtnMODIFY.Checked == true)
                    {
                        txtSEARCHBUILTYNO.Select(0, txtSEARCHBUILTYNO.Text.Trim().Length);
                        txtSEARCHBUILTYNO.Focus();
                    }
                }
            }
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Deletes the bilty loaded in modify mode. A delete is allowed when deletebilty is true or
        /// gettype is "Admin" or "T"; other users get a message and the form is reset to modify
        /// mode. When modify mode is not selected, the button does nothing.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if ((deletebilty == true) || (gettype == "Admin") || (gettype == "T"))
                {
                    if (rbtnMODIFY.Checked == true)
                    {
                        if (string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
                        {
                            toolTipTitle.ToolTipTitle = "Empty";
                            toolTipTitle.Show("Builty No. Shouldn't Empty", txtBILTYNO);
                            txtBILTYNO.Focus();
                        }
                        else if ((thcti == "Y") || (thctb == "Y"))
                        {
                            // A bilty with thcti or thctb set to "Y" has been used in an outward
                            // or inward bill. It is refused and the form is cleared.
                            MessageBox.Show("YOU CAN'T DELETE THIS BILTY..BECAUSE OF IT HAS BEEN USED IN EITHER OUTWARD BILL OR INWARD BILL", "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            GETMRESET();
                        }
                        else
                        {
                            // SP_BILTY_MASTER with @Action "3" and status "D" performs the delete.
                            // The procedure's message comes back in the 50-character @result
                            // output parameter.
                            cmd = new SqlCommand("SP_BILTY_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "3");
                            cmd.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                            cmd.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "Bilty");
                            cmd.Parameters.AddWithValue("@TH_CUid", userid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", organization);
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                            // Unlike the adapters, a SqlCommand needs an open connection, so the
                            // connection is opened here and closed right after the call.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // The log entry is written only after the procedure returns. If the
                            // call throws, control jumps to the catch and nothing is logged.
                            CAPTUREOPERATIONALLOG("DELETE");
                            // Output parameter values are available once ExecuteNonQuery has
                            // returned, and the text is shown to the user as it comes back.
                            tooltipresult = cmd.Parameters["@result"].Value.ToString();
                            MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Clears the form so the deleted bilty is no longer on screen.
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
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes con on every path, including when ExecuteNonQuery throws before the Close
                // that follows it.
                con.Close();
            }
        }

        /// <summary>
        /// Starts a new entry exactly as the Reset button does.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Rejects every typed character, so this name box cannot be edited from the keyboard.
        /// </summary>
        private void txtVEHPRONAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Blocks keyboard typing in the from-party name box, the same way as the vehicle name box.
        /// </summary>
        private void txtFROMPARTYNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Blocks keyboard typing in the to-party name box, the same way as the vehicle name box.
        /// </summary>
        private void txtTOPARTYNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void pbRELOAD_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only the Delete key is intercepted; every other key reaches the combo box unchanged.
        /// </summary>
        private void cmbTRIPTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Delete))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Accepts digits, control keys and at most one dot, and rejects a dot in an empty box so
        /// the rate cannot start with one. Example: typing "." into "" is rejected, into "12" is
        /// accepted and into "12.5" is rejected. The check uses the trimmed text, not the caret
        /// position.
        /// </summary>
        private void txtFreightRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtFreightRate.Text.Trim().Contains(".") || txtFreightRate.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Applies the same key rules as txtFreightRate_KeyPress to the bill rate box.
        /// </summary>
        private void txtBillRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtBillRate.Text.Trim().Contains(".") || txtBillRate.Text.Trim().ToString().Length == 0)
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Limits gross weight entry to digits, one dot and at most alloweddecimal digits after the
        /// dot. Unlike the rate boxes, it accepts a dot typed into an empty box.
        /// </summary>
        private void txtGROSSWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allow control characters (backspace, delete)
            if (char.IsControl(e.KeyChar))
            {
                return;
            }
            // Allow only digits and a single decimal point
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
            // Check if the TextBox already contains a decimal point
            TextBox tb = sender as TextBox;
            if (e.KeyChar == '.' && tb.Text.Contains("."))
            {
                e.Handled = true; // Only one dot allowed
                return;
            }
            // Restrict the number of digits after the decimal point
            if (tb.Text.Contains("."))
            {
                // The number of decimals is the text length minus the dot's index minus one.
                // Example: "12.34" has its dot at index 2, so 5 - 2 - 1 = 2. With alloweddecimal
                // at 2, a digit typed after the dot is rejected, but one typed with the caret
                // before the dot is still accepted.
                int dotIndex = tb.Text.IndexOf(".");
                // Only allow while fewer than the allowed number of decimals are entered
                if ((tb.Text.Length - dotIndex - 1) >= alloweddecimal && tb.SelectionStart > dotIndex)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// When focus leaves an empty box, its text is set back to "0". The assignment fires
        /// TextChanged, so the weights are recalculated.
        /// </summary>
        private void txtGROSSWEIGHT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()))
            {
                txtGROSSWEIGHT.Text = "0";
            }
        }

        /// <summary>
        /// Recalculates on every change to the text, whether typed or set by code such as the
        /// resets and the Leave handler.
        /// </summary>
        private void txtGROSSWEIGHT_TextChanged(object sender, EventArgs e)
        {
            CalculateWeights();
        }

        /// <summary>
        /// Applies the same digit, single-dot and decimal-count rules as the gross weight box.
        /// </summary>
        private void txtTAREWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allow control characters (backspace, delete)
            if (char.IsControl(e.KeyChar))
            {
                return;
            }
            // Allow only digits and a single decimal point
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
            // Check if the TextBox already contains a decimal point
            TextBox tb = sender as TextBox;
            if (e.KeyChar == '.' && tb.Text.Contains("."))
            {
                e.Handled = true; // Only one dot allowed
                return;
            }
            // Restrict the number of digits after the decimal point
            if (tb.Text.Contains("."))
            {
                int dotIndex = tb.Text.IndexOf(".");
                // Only allow while fewer than the allowed number of decimals are entered
                if ((tb.Text.Length - dotIndex - 1) >= alloweddecimal && tb.SelectionStart > dotIndex)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Restores "0" to an empty tare box on leave, which also triggers a recalculation.
        /// </summary>
        private void txtTAREWEIGHT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTAREWEIGHT.Text.Trim()))
            {
                txtTAREWEIGHT.Text = "0";
            }
        }

        /// <summary>
        /// Recalculates whenever the tare text changes.
        /// </summary>
        private void txtTAREWEIGHT_TextChanged(object sender, EventArgs e)
        {
            CalculateWeights();
        }

        /// <summary>
        /// Applies the same digit, single-dot and decimal-count rules as the gross weight box to
        /// the moisture box.
        /// </summary>
        private void txtMOIST_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allow control characters (backspace, delete)
            if (char.IsControl(e.KeyChar))
            {
                return;
            }
            // Allow only digits and a single decimal point
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
            // Check if the TextBox already contains a decimal point
            TextBox tb = sender as TextBox;
            if (e.KeyChar == '.' && tb.Text.Contains("."))
            {
                e.Handled = true; // Only one dot allowed
                return;
            }
            // Restrict the number of digits after the decimal point
            if (tb.Text.Contains("."))
            {
                int dotIndex = tb.Text.IndexOf(".");
                // Only allow while fewer than the allowed number of decimals are entered
                if ((tb.Text.Length - dotIndex - 1) >= alloweddecimal && tb.SelectionStart > dotIndex)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Restores "0" on leave, even though both resets clear this box to an empty string.
        /// </summary>
        private void txtMOIST_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtMOIST.Text.Trim()))
            {
                txtMOIST.Text = "0";
            }
        }

        /// <summary>
        /// Changes to the moisture box also trigger CalculateWeights.
        /// </summary>
        private void txtMOIST_TextChanged(object sender, EventArgs e)
        {
            CalculateWeights();
        }
    }
}
