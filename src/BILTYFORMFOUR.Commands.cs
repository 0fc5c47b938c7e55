/*
 * Handles the bilty form's printing, resetting, closing, deleting and keystroke filtering.
 * GETPRINTBILTY reads the firm's tax numbers, the trip row for the typed bilty number and that
 * trip's parties from SQL Server into form fields. It then fills a Crystal Reports document with
 * them and prints it to the default printer. GETRESET and GETMRESET clear the same grids, boxes
 * and bill flags, but leave the form ready for a new entry or for modifying a searched bilty. The
 * delete handler depends on that modify-mode state and on the thcti and thctb flags, and the
 * KeyPress handlers limit what can be typed into the name, rate and weight boxes.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Speech.Synthesis;
using System.Resources;
using ClosedXML.Excel;
using System.Drawing.Printing;
using System.Management;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYFORMFOUR : Form
    {

        /// <summary>
        /// Builds and prints the bilty for txtBILTYNO in stages: firm tax numbers, the trip's party
        /// and driver ids, one party-master lookup each for bill-to, consignor, consignee and
        /// driver, and finally the report rows. Each stage stores its result in form fields that
        /// the last stage passes as report parameters, so the lookups must run before the report is
        /// filled. Any exception is shown in a message box and nothing is printed.
        /// </summary>
        private void GETPRINTBILTY()
        {


            try
            {
                // The firm row is matched by organization name. Only TIN_No and CST_No are kept,
                // and they feed the GST NO. and CIN NO. report lines.
                string sqlformerfirminfo = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from PCSNP_FIRM where Organization_Name=@Organization_Name";

               
                    // SqlDataAdapter.Fill opens the shared connection itself when it is closed and
                    // returns it to that state, so none of these lookups call con.Open.
                    da = new SqlDataAdapter(sqlformerfirminfo, con);
                    da.SelectCommand.Parameters.AddWithValue("@Organization_Name", organization);
                    dsCMPINFO = new DataSet();
                    da.Fill(dsCMPINFO, "PCSNP_FIRM");
                    // With no matching firm, gstno and cinno are left as they were, so the report
                    // shows whatever those fields already hold.
                    if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                    {
                        gstno = dsCMPINFO.Tables["PCSNP_FIRM"].Rows[0]["TIN_No"].ToString();
                        cinno = dsCMPINFO.Tables["PCSNP_FIRM"].Rows[0]["CST_No"].ToString();
                    }


                // The trip row is found by bilty number, the fixed type Bilty, the current session
                // and the organization as SubFirm. It supplies the four party ids used by the
                // lookups below.
                string sqlbilltrackdtl = "select TH_BillToId,TH_FPartyId,TH_TPartyId,TH_DriverId from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm ";

              
                    da = new SqlDataAdapter(sqlbilltrackdtl, con);
                    da.SelectCommand.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Bilty");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", organization);
                    dsBILTYINFO = new DataSet();
                    da.Fill(dsBILTYINFO, "PCSNP_TRIPHISTORY");
                    // If the bilty is not found, the four id fields are not overwritten, and the
                    // later lookups run with their earlier values.
                    if (dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows.Count > 0)
                    {
                        billtoid = dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_BillToId"].ToString();
                        consignorid = dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_FPartyId"].ToString();
                        consigneeid = dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_TPartyId"].ToString();
                        driverid = dsBILTYINFO.Tables["PCSNP_TRIPHISTORY"].Rows[0]["TH_DriverId"].ToString();

                    }

                // Bill-to party details come from the party master, keyed by the bill-to id read
                // above.
                string sqlbilltopartyinfo = "select PartyName,Address,Area,City,State,StateCode,Country,PinCode,GSTIN from PCSNP_PARTYMASTER where PartyId=@PartyId";
               
                    da = new SqlDataAdapter(sqlbilltopartyinfo, con);
                    da.SelectCommand.Parameters.AddWithValue("@PartyId", billtoid);
                    dsBILLTO = new DataSet();
                    da.Fill(dsBILLTO, "PCSNP_PARTYMASTER");
                    if (dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                    {
                        billtoname = dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                        billtogstinno = dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                        // The address is built piecewise, and each part is appended to the current
                        // value of billtoaddress. An empty part is skipped together with its
                        // separator, and the State step always ends the first line. Example:
                        // Address 12 Main Rd, City Pune, State MH, Country India, PinCode 411001
                        // gives 12 Main Rd, Pune, MH, then a line break, then , India - 411001.
                        // With State empty, the break still follows Pune.
                        billtoaddress = billtoaddress + (string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString().Trim());
                        billtoaddress = billtoaddress + (string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString().Trim());
                        billtoaddress = billtoaddress + (string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n");
                        billtoaddress = billtoaddress + (string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString().Trim());
                        billtoaddress = billtoaddress + (string.IsNullOrEmpty(dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsBILLTO.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim());
                    }

                // The consignor lookup repeats the bill-to pattern, using its own DataSet and
                // fields.
                string sqlconsignpartyinfo = "select PartyName,Address,Area,City,State,StateCode,Country,PinCode,GSTIN from PCSNP_PARTYMASTER where PartyId=@PartyId";

                
                    da = new SqlDataAdapter(sqlconsignpartyinfo, con);
                    da.SelectCommand.Parameters.AddWithValue("@PartyId", consignorid);
                    dsCONSIGNOR = new DataSet();
                    da.Fill(dsCONSIGNOR, "PCSNP_PARTYMASTER");
                    if (dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                    {
                        consignorname = dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                        consignorgstinno = dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                        // Same address layout as the bill-to block: Address, then , City, then ,
                        // State plus a line break (only a line break if State is empty), then ,
                        // Country and - PinCode, all appended to consignoraddress.
                        consignoraddress = consignoraddress + (string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["Address"].ToString().Trim());
                        consignoraddress = consignoraddress + (string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["City"].ToString().Trim());
                        consignoraddress = consignoraddress + (string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n");
                        consignoraddress = consignoraddress + (string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["Country"].ToString().Trim());
                        consignoraddress = consignoraddress + (string.IsNullOrEmpty(dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsCONSIGNOR.Tables["PCSNP_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim());
                    }

                // The consignee lookup uses the same query and layout, writing the consignee
                // fields.
                string sqlconsigneepartyinfo = "select PartyName,Address,Area,City,State,StateCode,Country,PinCode,GSTIN from PCSNP_PARTYMASTER where PartyId=@PartyId";

               
                    da = new SqlDataAdapter(sqlconsigneepartyinfo, con);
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

                // The driver lookup adds LicenseNo to the party columns; only the licence number
                // is kept for the report.
                string sqldriverpartyinfo = "select PartyName,Address,Area,City,State,StateCode,Country,PinCode,GSTIN,LicenseNo from PCSNP_PARTYMASTER where PartyId=@PartyId";
               
                    da = new SqlDataAdapter(sqldriverpartyinfo, con);
                    da.SelectCommand.Parameters.AddWithValue("@PartyId", driverid);
                    dsDRIVER = new DataSet();
                    da.Fill(dsDRIVER, "PCSNP_PARTYMASTER");
                    if (dsDRIVER.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                    {
                        driverlicno = dsDRIVER.Tables["PCSNP_PARTYMASTER"].Rows[0]["LicenseNo"].ToString();
                    }

                // The report rows join the trip to the header/footer row of the same SubFirm. This
                // adds the bilty header, footer and images to the trip's names, material, vehicle,
                // invoice, weight, fuel and slip columns. Unlike the earlier trip lookup, it also
                // filters on the transporter id in txtTRANSPORTID, so the same bilty number under
                // another transporter yields no rows.
                string sql = "select PCSNP_TRIPHISTORY.TH_FPartyName as MFPartyName,PCSNP_TRIPHISTORY.TH_TPartyName as MTPartyName,PCSNP_TRIPHISTORY.TH_DriverName,PCSNP_TRIPHISTORY.TH_TMaterial,PCSNP_TRIPHISTORY.TH_VehicleNo,PCSNP_TRIPHISTORY.TH_InvoiceNo,PCSNP_TRIPHISTORY.TH_InvoiceDate,PCSNP_TRIPHISTORY.TH_InvoiceValue,PCSNP_TRIPHISTORY.TH_GROSSWEIGHT,PCSNP_TRIPHISTORY.TH_TAREWEIGHT,PCSNP_TRIPHISTORY.TH_NETWEIGHT,PCSNP_TRIPHISTORY.TH_LRWeight,PCSNP_TRIPHISTORY.TH_RecvdWeight,PCSNP_TRIPHISTORY.TH_FreightWeight,PCSNP_TRIPHISTORY.TH_BillWeight,PCSNP_TRIPHISTORY.TH_FUELQUANTITY,PCSNP_TRIPHISTORY.TH_FuelAmt,PCSNP_TRIPHISTORY.TH_DriverTripAmt,PCSNP_TRIPHISTORY.TH_SlipNo,PCSNP_HEADERFOOTER.BILTYHEADER,PCSNP_HEADERFOOTER.BILTYFOOTER,PCSNP_HEADERFOOTER.LOGOIMAGE,PCSNP_HEADERFOOTER.PRINTIMAGE from PCSNP_TRIPHISTORY INNER JOIN PCSNP_HEADERFOOTER on PCSNP_TRIPHISTORY.SubFirm=PCSNP_HEADERFOOTER.SUBFIRM where PCSNP_TRIPHISTORY.TH_No=@TH_No and PCSNP_TRIPHISTORY.TH_TransporterId=@TH_TransporterId and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm";

                
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtBILTYNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_TransporterId", txtTRANSPORTID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Bilty");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", organization);
                dt = new DataTable();
                da.Fill(dt);
           
                // Printing happens only when the joined query returns a row; otherwise the method
                // ends after the lookups without any message.
                if (dt.Rows.Count > 0)
                {
                    CrystalDecisions.CrystalReports.Engine.ReportDocument pd1 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The report layout is loaded from a fixed path on the local C drive. The
                    // parameter names set below must match the parameters defined in that report
                    // file.
                    pd1.Load(@"C:\TMSOFTWAREREPORTS\BILTYFOURINFOREPORT.rpt");
                    pd1.SetDataSource(dt);
                    pd1.SetParameterValue("FIRM", organization);
                    pd1.SetParameterValue("SNO", sno);
                    pd1.SetParameterValue("HEADER", header);
                    // The label prefixes are added here, so an empty gstno still prints GST NO.:
                    // with nothing after it. The CIN and GSTIN lines below behave the same way.
                    pd1.SetParameterValue("GSTNO", "GST NO.: "+gstno);
                    pd1.SetParameterValue("CINNO", "CIN NO.: " + cinno);
                    pd1.SetParameterValue("DRIVERLICNO",driverlicno);
                    pd1.SetParameterValue("BILLTOADDRESS", billtoaddress);
                    pd1.SetParameterValue("CONSGINORADDRESS", consignoraddress);
                    pd1.SetParameterValue("CONSIGNEEADDRESS", consigneeaddress);
                    pd1.SetParameterValue("BILLTOGSTINNO", "GSTIN No.: " + billtogstinno);
                    pd1.SetParameterValue("CONSIGNORGSTINNO", "GSTIN No.: " + consignorgstinno);
                    pd1.SetParameterValue("CONSIGNEEGSTINNO", "GSTIN No.: " + consigneegstinno);
                    // A new PrintDocument's settings name the system default printer. That name is
                    // copied to the report, so the bilty goes there without a print dialog.
                    PrintDocument printDoc = new PrintDocument();
                    pd1.PrintOptions.PrinterName = printDoc.PrinterSettings.PrinterName;
                    // Prints one collated copy, then closes and disposes the report document.
                    pd1.PrintToPrinter(1, true, 0, 0);
                    pd1.Close();
                    pd1.Dispose();
                }

            }
            catch (SqlException ex)
            {
                // SQL errors and all other errors are handled the same way: the exception message
                // is shown to the user.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after both success and failure, so the shared connection is left closed for
                // the next database call.
                con.Close();
            }
        }

        /// <summary>
        /// Puts the form into new-entry mode. It hides and unbinds every lookup grid, blanks all
        /// entry boxes, and sets both bill flags back to N with empty bill numbers. It also enables
        /// the bilty number and transporter boxes and disables the search box.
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
            dgvDriverList.DataSource = null;
            dgvDriverList.Visible = false;
            dgvSearchBuiltyNo.DataSource = null;
            dgvSearchBuiltyNo.Visible = false;
            maskedTime.Text = "";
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
            txtDRIVERID.Text = "";
            txtDRIVERNAME.Text = "";
            txtLRWEIGHT.Text = "";
            txtRECVDWEIGHT.Text = "";
            txtFreightRate.Text = "";
            txtBillRate.Text = "";
            txtDieselQty.Text = "";
            txtDieselAmt.Text = "";
            txtADBLUE.Text = "";
            txtDriverCash.Text = "";
            txtTRIPEXPENSES.Text = "";
            txtBHATTA.Text = "";
            txtPUNCTURE.Text = "";
            txtOTHEXPENSES.Text = "";
            txtREMARK.Text = "";
            // btnDELETE_Click refuses to delete while thctb or thcti is Y, so these flags are
            // cleared here before another bilty is entered.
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
            // DEFOWNERTRANSPORT runs after the transporter boxes are cleared, so whatever it fills
            // in is not wiped by the reset. Focus then moves to the bilty date.
            DEFOWNERTRANSPORT();
            dateBilty.Focus();
        }

        /// <summary>
        /// Modify-mode counterpart of GETRESET. It clears the same grids, boxes and flags, but
        /// disables the bilty number and transporter boxes and enables the search box, so a bilty
        /// is chosen by searching. Unlike GETRESET, it does not call DEFOWNERTRANSPORT, so the
        /// transporter boxes stay empty.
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
            dgvDriverList.DataSource = null;
            dgvDriverList.Visible = false;
            dgvSearchBuiltyNo.DataSource = null;
            dgvSearchBuiltyNo.Visible = false;
            maskedTime.Text = "";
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
            txtDRIVERID.Text = "";
            txtDRIVERNAME.Text = "";
            txtLRWEIGHT.Text = "";
            txtRECVDWEIGHT.Text = "";
            txtFreightRate.Text = "";
            txtBillRate.Text = "";
            txtDieselQty.Text = "";
            txtDieselAmt.Text = "";
            txtADBLUE.Text = "";
            txtDriverCash.Text = "";
            txtTRIPEXPENSES.Text = "";
            txtBHATTA.Text = "";
            txtPUNCTURE.Text = "";
            txtOTHEXPENSES.Text = "";
            txtREMARK.Text = "";
            thctb = "N";
            thctbno = "";
            thcti = "N";
            thctino = "";
            lblOutwardBillNo.Text = "";
            lblInwardBillNo.Text = "";
            // In modify mode the bilty number and transporter stay disabled, and focus moves to
            // the search box for the next lookup.
            txtBILTYNO.Enabled = false;
            txtSEARCHBUILTYNO.Text = "";
            txtSEARCHBUILTYNO.Enabled = true;
            txtTRANSPORTID.Enabled = false;
            txtTRANSPORTNAME.Enabled = false;
            txtSEARCHBUILTYNO.Focus();
        }


        /// <summary>
        /// Asks for confirmation; the form closes only when OK is chosen.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            DialogResult a = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (a == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// The toolbar close uses the same confirmation as the Close button.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult a = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (a == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// Form-level key handling runs only when no lookup grid is visible, so keys pressed while
        /// any lookup grid is shown are ignored here.
        /// </summary>
        private void TRIPHISTORY_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgvVehOwnerList.Visible == false && dgvSourceList.Visible == false && dgvDestinationList.Visible == false && dgvTransporterList.Visible == false && dgvVehicleProList.Visible == false && dgvBillToList.Visible == false && dgvMaterialList.Visible == false && dgvDriverList.Visible == false && dgvSearchBuiltyNo.Visible == false)
            {
                if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Tab))
                {
                    // Enter and Tab both move forward through tab-stop controls, wrapping from the
                    // last control back to the first. Suppressing the key press stops Enter from
                    // also reaching the focused control.
                    e.SuppressKeyPress = true;
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                }
                // Escape asks before closing; choosing Cancel returns and keeps the form open.
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult a = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (a == DialogResult.OK)
                    {
                        Close();
                    }
                    if (a == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // In modify mode, F1 focuses the search box and selects its text from the start,
                // for the length of the trimmed text, so typing replaces the previous search.
                if (e.KeyCode == Keys.F1 && rbtnMODIFY.Checked == true)
                {
                    txtSEARCHBUILTYNO.Select(0, txtSEARCHBUILTYNO.Text.Trim().Length);
                    txtSEARCHBUILTYNO.Focus();
                }
            }
        }

        /// <summary>
        /// Clears the form into new-entry mode.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

       
        /// <summary>
        /// Deletes the bilty shown in modify mode by calling SP_BILTY_MASTER with action 3. The
        /// user needs the deletebilty right or a type of Admin or T; otherwise OOPS!!! is shown and
        /// the form resets into modify mode. When an allowed user clicks while in new-entry mode,
        /// nothing happens.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {

            try
            {
                if (deletebilty == true || gettype.Equals("Admin") || gettype.Equals("T"))
                {
                    if (rbtnMODIFY.Checked == true)
                    {
                        // An empty bilty number shows a tooltip on the box instead of calling the
                        // procedure. The tooltip is hidden again on the next key press in that
                        // box.
                        if (string.IsNullOrEmpty(txtBILTYNO.Text.Trim()))
                        {
                            toolTipTitle.ToolTipTitle = "Empty";
                            toolTipTitle.Show("Builty No. Shouldn't Empty", txtBILTYNO);
                            txtBILTYNO.Focus();
                        }
                        else if (thcti.Equals("Y") || thctb.Equals("Y"))
                        {
                            // A bilty already used in an inward or outward bill (thcti or thctb
                            // set to Y) is refused, and the form is reset.
                            MessageBox.Show("YOU CAN'T DELETE THIS BILTY..BECAUSE OF IT HAS BEEN USED IN EITHER OUTWARD BILL OR INWARD BILL", "Output", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            GETMRESET();
                        }
                        else
                        {

                            // Action 3 and status D are sent with the bilty number, transporter,
                            // type, user id, session, and the organization as both SubFirm and
                            // Firm. The procedure's reply comes back in the 50-character @result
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
                            // The connection is opened only for the call and closed straight
                            // after, before the operational log entry is captured.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            CAPTUREOPERATIONALLOG("DELETE");
                            // The output value is read after the call and shown to the user as the
                            // outcome message.
                            tooltipresult = cmd.Parameters["@result"].Value.ToString();

                            MessageBox.Show(tooltipresult, "Output", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            // Resetting into modify mode clears the deleted bilty's details and
                            // its bill flags.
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
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes the connection again in case the call threw after it was opened.
                con.Close();
            }
        }

   

        /// <summary>
        /// The toolbar New button performs the same reset as the Reset button.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Marking every key press as handled stops typed characters, including Backspace, from
        /// changing the text of txtVEHPRONAME.
        /// </summary>
        private void txtVEHPRONAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Typed characters are discarded, so the from-party name cannot be edited by typing.
        /// </summary>
        private void txtFROMPARTYNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Typed characters are discarded, so the to-party name cannot be edited by typing.
        /// </summary>
        private void txtTOPARTYNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void pbRELOAD_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Marks the Delete key as handled on the trip type combo.
        /// </summary>
        private void cmbTRIPTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Accepts digits, control keys such as Backspace, and a single dot in the freight rate.
        /// Example: with 12.5 in the box, a second dot is rejected, as is any letter; with 12, a
        /// dot is accepted.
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
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Applies the same filter as the freight rate box to the bill rate box.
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
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Weight filter: control keys pass, and any other key must be a digit or a dot. Only one
        /// dot is allowed, with at most alloweddecimal digits after it. Example with alloweddecimal
        /// 2 and text 10.25: the digits after the dot count 5 - 2 - 1 = 2, so a digit typed right
        /// of the dot is blocked, while one typed left of it is allowed.
        /// </summary>
        private void txtLRWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
                return;

            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }

            // The sender is used instead of a named box, so the same logic works for whichever
            // text box raised the event.
            var textBox = sender as TextBox;

            if (e.KeyChar == '.' && textBox.Text.Contains("."))
            {
                e.Handled = true;
                return;
            }

            if (textBox.Text.Contains("."))
            {
                var decimalSeparatorIndex = textBox.Text.IndexOf(".");

                // The limit applies only when the caret is right of the dot, so digits can still
                // be added to the whole-number part.
                if (textBox.Text.Length - decimalSeparatorIndex - 1 >= alloweddecimal && textBox.SelectionStart > decimalSeparatorIndex)
                {
                    e.Handled = true;
                }
            }
        }



        /// <summary>
        /// The received weight uses the same weight filter and alloweddecimal limit as the LR
        /// weight.
        /// </summary>
        private void txtRECVDWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
                return;

            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }

            var textBox = sender as TextBox;

            if (e.KeyChar == '.' && textBox.Text.Contains("."))
            {
                e.Handled = true;
                return;
            }

            if (textBox.Text.Contains("."))
            {
                var decimalSeparatorIndex = textBox.Text.IndexOf(".");

                if (textBox.Text.Length - decimalSeparatorIndex - 1 >= alloweddecimal && textBox.SelectionStart > decimalSeparatorIndex)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The freight weight uses the same digit, single-dot and alloweddecimal rules as the other
        /// weight boxes.
        /// </summary>
        private void txtFREIGHTWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
                return;

            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }

            var textBox = sender as TextBox;

            if (e.KeyChar == '.' && textBox.Text.Contains("."))
            {
                e.Handled = true;
                return;
            }

            if (textBox.Text.Contains("."))
            {
                var decimalSeparatorIndex = textBox.Text.IndexOf(".");

                if (textBox.Text.Length - decimalSeparatorIndex - 1 >= alloweddecimal && textBox.SelectionStart > decimalSeparatorIndex)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The bill weight uses the same digit, single-dot and alloweddecimal rules as the other
        /// weight boxes.
        /// </summary>
        private void txtBILLWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
                return;

            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }

            var textBox = sender as TextBox;

            if (e.KeyChar == '.' && textBox.Text.Contains("."))
            {
                e.Handled = true;
                return;
            }

            if (textBox.Text.Contains("."))
            {
                var decimalSeparatorIndex = textBox.Text.IndexOf(".");

                if (textBox.Text.Length - decimalSeparatorIndex - 1 >= alloweddecimal && textBox.SelectionStart > decimalSeparatorIndex)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Any key press in the bilty number box hides the Empty tooltip shown by the delete check.
        /// </summary>
        private void txtBILTYNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtBILTYNO);
        }

        private void txtBILTYNO_TextChanged(object sender, EventArgs e)
        {

        }

    }    
}
