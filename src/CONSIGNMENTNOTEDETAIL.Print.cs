/*
 * Supports the consignment note form with lookup searches, keyboard navigation of two suggestion
 * grids, item-row removal and printing. Each key release in the consignee box runs the
 * SP_LEDGERKEYUP stored procedure with the LEDGER action and binds the result to
 * dgvDestinationList. Arrow keys then step the highlighted row, and Enter copies the chosen ID and
 * name back into the text boxes. PopulateVehicleNoDataGridView runs the same procedure with the
 * VEHICLE action for dgvVehOwnerList, whose key handling follows the same pattern. The methods
 * share the form's con, cmd, da, ds and dt fields, reassigning them on each use and closing con in
 * finally. Printing loads header, firm and party details into form fields, then fills and prints a
 * Crystal Reports document.
 */
#region NAMESPACES

using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Linq;
using System.Drawing.Printing;
using CrystalDecisions.Shared;
using static TRANSPORTMANAGEMENTSOFTWARE.CONSIGNMENTNOTEDETAIL;



#endregion

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class CONSIGNMENTNOTEDETAIL : Form
    {
        #region FUNCTIONS

        #region Populate DataGridView

        #region Vehicle No.

        /// <summary>
        /// Returns the vehicle matches for the trimmed text in txtVEHICLENO, or null when the box
        /// is blank or the query raises a SqlException. Callers must treat null as "no list" when
        /// they bind it.
        /// </summary>
        private DataTable PopulateVehicleNoDataGridView()
        {
            try
            {
                // Whitespace-only input counts as empty, so "   " never reaches the procedure.
                if (!String.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    // The shared cmd, da and dt fields are overwritten, so any earlier table in dt
                    // is replaced rather than reused.
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);

                    cmd.CommandType = CommandType.StoredProcedure;

                    da = new SqlDataAdapter(cmd);

                    da.SelectCommand.Parameters.AddWithValue("@Action", "VEHICLE");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtVEHICLENO.Text.Trim());

                    dt = new DataTable();

                    // Fill opens con itself when it is closed. The finally block still closes it
                    // in case it was already open.
                    da.Fill(dt);

                    return dt;
                }
                else
                    return null;
            }
            catch (System.Data.SqlClient.SqlException)
            {
                // Only SqlException is caught here. Any other exception propagates to the caller,
                // after finally has closed con.
                return null;
            }
            finally
            {
                con.Close();
            }

        }

        #endregion

        #region Destination

        /// <summary>
        /// Same contract as the vehicle lookup, but it searches ledgers with the trimmed text of
        /// txtCONSIGNEEID. It returns null for blank input or a SqlException.
        /// </summary>
        private DataTable PopulateDestinationDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtCONSIGNEEID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);

                    cmd.CommandType = CommandType.StoredProcedure;

                    da = new SqlDataAdapter(cmd);

                    // The Action value selects which search the stored procedure performs. LEDGER
                    // here, against VEHICLE above, is the only difference between the two lookups.
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtCONSIGNEEID.Text.Trim());


                    dt = new DataTable();

                    da.Fill(dt);

                    // The returned DataTable is also left in the shared dt field. A later method
                    // that reassigns dt does not affect a grid already bound to this instance.
                    return dt;
                }
                else
                    return null;
            }
            catch (System.Data.SqlClient.SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }

        }

        #endregion

        #endregion

        #region MOVE DOWN Functions

        #region Vehicle No.

        /// <summary>
        /// Moves the single highlighted row of the vehicle list one step up. It does nothing when
        /// the grid is empty, nothing is selected, or the top row is already selected.
        /// </summary>
        private void moveVNumberLedgerUp()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    // The row is taken from the first selected cell, so with several selected rows
                    // only that cell's row decides the step.
                    int selectedIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    // Row 0 has no row above it, so this early return keeps the index from going
                    // to -1.
                    if (selectedIndex == 0)
                        return;
                    // Clearing first keeps exactly one row selected. Otherwise both the old and
                    // the new row would stay highlighted.
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[selectedIndex - 1].Selected = true;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Moves the vehicle list selection one row down. For example, with 5 rows and row 2
        /// selected, row 3 becomes selected; with row 4 selected it returns unchanged.
        /// </summary>
        private void moveVNumberLedgerDown()
        {
            try
            {
                if (dgvVehOwnerList.RowCount > 0 && dgvVehOwnerList.SelectedRows.Count > 0)
                {
                    int totalRows = dgvVehOwnerList.Rows.Count;
                    int selectedIndex = dgvVehOwnerList.SelectedCells[0].OwningRow.Index;
                    // The last index is Rows.Count - 1. This guard stops Rows[selectedIndex + 1]
                    // from indexing past the end.
                    if (selectedIndex == totalRows - 1)
                        return;
                    dgvVehOwnerList.ClearSelection();
                    dgvVehOwnerList.Rows[selectedIndex + 1].Selected = true;
                }
            }
            catch (Exception) { }
        }

        #endregion

        #region Destination


        /// <summary>
        /// Destination-list counterpart of moveVNumberLedgerUp, with the same guards and single-row
        /// selection rule. Any exception is swallowed, so a failed move leaves the grid as it was.
        /// </summary>
        private void moveDestinationLedgerUp()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int selectedIndex = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == 0)
                        return;
                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[selectedIndex - 1].Selected = true;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Destination-list counterpart of moveVNumberLedgerDown. It only changes Selected and
        /// leaves CurrentCell where the grid puts it.
        /// </summary>
        private void moveDestinationLedgerDown()
        {
            try
            {
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int totalRows = dgvDestinationList.Rows.Count;
                    int selectedIndex = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == totalRows - 1)
                        return;
                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[selectedIndex + 1].Selected = true;
                }
            }
            catch (Exception) { }
        }

        #endregion

        #endregion

        #region DATAGRIDVIEW CELLCONTENTCLICK

        /// <summary>
        /// Clears any row the grid highlights automatically after binding, so the item grid starts
        /// with nothing selected.
        /// </summary>
        private void dgvCONSIGNMENTNOTE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvCONSIGNMENTNOTE.ClearSelection();
        }

        /// <summary>
        /// Clicking a cell in the first column deletes that item row from the grid.
        /// </summary>
        private void dgvCONSIGNMENTNOTE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for header clicks, and the uncommitted new row cannot be removed.
            // Both cases are filtered out before RemoveAt.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0 && !dgvCONSIGNMENTNOTE.Rows[e.RowIndex].IsNewRow)
            {
                dgvCONSIGNMENTNOTE.Rows.RemoveAt(e.RowIndex);
            }
        }

        #endregion

        #region PICTURE BOX

        #region PB SHOW
        /// <summary>
        /// Opens the consignment note report form, but only while the modify option is selected; in
        /// any other mode the click does nothing.
        /// </summary>
        private void pbSHOW_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked)
                {
                    REPORT.CONSIGNMENTNOTEREPORTFORM CONSIGNMENTNOTEREPORTFORM = new REPORT.CONSIGNMENTNOTEREPORTFORM();
                    // The report form's CONSIGNMENTNOTEDATA method is bound to the delPASSDATA
                    // delegate and invoked before Show. It receives the note-number box, session,
                    // firm combo box and organization.
                    delPASSDATA DEL_PASSDATA = CONSIGNMENTNOTEREPORTFORM.CONSIGNMENTNOTEDATA;
                    DEL_PASSDATA(txtCNNO, session, cmbFIRM, organization);
                    CONSIGNMENTNOTEREPORTFORM.Show();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Errors are reported in full, stack trace included, in a message box instead of
                // being rethrown.
                MessageBox.Show(ex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        #endregion

        #region PB PRINT
        /// <summary>
        /// Prints the consignment note for the number in txtCNNO to the default printer. It does
        /// this in four database steps: header/footer, firm contacts, consignor/consignee
        /// addresses, and the trip rows that feed the report.
        /// </summary>
        private void pbPRINT_Click(object sender, EventArgs e)
        {
            try
            {
                // A fixed text that reaches the report only as the SNO parameter.
                sno = "Developed by Example Software - 000-000-0000";

                // Header, footer, extra text and logo settings are looked up by the selected
                // sub-firm name in cmbFIRM.
                string m = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(m, con);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "TELRONO_HEADERFOOTER");

                // Only the first matching row is used. With no match the report still prints, with
                // empty header texts, a fixed logo path and image printing off.
                if (ds.Tables["TELRONO_HEADERFOOTER"].Rows.Count > 0)
                {
                    bheader = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLHEADER"].ToString();
                    bfooter = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLFOOTER"].ToString();
                    otherinfo = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["OTHERINFO"].ToString();
                    imagepath = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["IMAGEPATH"].ToString();
                    // A NULL PRINTIMAGE is read as false, so image printing is off.
                    printimage = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"] != DBNull.Value && Convert.ToBoolean(ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"]);
                }
                else
                {
                    bheader = "";
                    bfooter = "";
                    otherinfo = "";
                    imagepath = "C:\\TMSOFTWAREREPORTS\\LOGO.jpg";
                    printimage = false;
                }


                #region CRYSTAL REPORT

                // Contact details come from TELRONO_FIRM, matched on Organization_Name against the
                // same combo box text.
                string n = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(n, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", cmbFIRM.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");

                // No else branch here: when no firm row matches, phno, mobno, emailid and gstinno
                // keep whatever values those form fields already held.
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    phno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                    mobno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                    emailid = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                    gstinno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["TIN_No"].ToString();
                    cstno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["CST_No"].ToString();
                }


                // These two strings collect the multi-line address blocks for the consignor and
                // consignee parameters.
                string vsourceoutput = "";
                string vdestinationoutput = "";

                // GROUP BY collapses the trip rows of this note into distinct pairs of from-party
                // and to-party IDs. The filter matches the one used for the report rows further
                // down.
                string mm = "SELECT TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId FROM TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm group by TELRONO_TRIPHISTORY.TH_FPartyId,TELRONO_TRIPHISTORY.TH_TPartyId";
                da = new SqlDataAdapter(mm, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtCNNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Consignment Note");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dtSD = new DataTable();
                da.Fill(dtSD);

                if (dtSD.Rows.Count > 0)
                {

                    // Each pair resets both address strings, so after the loop only the last
                    // pair's addresses remain. The party names are overwritten only when a party
                    // row is found.
                    foreach (var row in dtSD.AsEnumerable())
                    {
                        vsourceoutput = "";
                        vdestinationoutput = "";

                        // Looks up the from-party (consignor) by the MFPartyId of this pair.
                        string oo = "SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.Country,TELRONO_PARTYMASTER.AadharNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTType,TELRONO_PARTYMASTER.CustomerType,TELRONO_PARTYMASTER.StateType from TELRONO_PARTYMASTER where TELRONO_PARTYMASTER.PartyId=@PartyId";
                        da = new SqlDataAdapter(oo, con);
                        da.SelectCommand.Parameters.AddWithValue("@PartyId", row["MFPartyId"].ToString());
                        dsSOURCE = new DataSet();
                        da.Fill(dsSOURCE, "TELRONO_PARTYMASTER");

                        if (dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                        {
                            sourcepartyname = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                            // Fields are appended in order, each added only when non-empty; DBNull
                            // values read as "" and are skipped. For Address "Plot 4", City
                            // "CityX", State empty, Country "CountryY", PinCode "100001" and GSTIN
                            // "G1", the result is "Plot 4, CityX\n, CountryY - 100001\nGSTIN No.
                            // -G1".
                            vsourceoutput += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                            vsourceoutput += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                            // State always ends the first line: with a value it adds ", State\n",
                            // and without one it still adds "\n".
                            vsourceoutput += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                            vsourceoutput += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                            // The line break after the pin code is only added when a pin code
                            // exists. Without one, the GSTIN text follows the country on the same
                            // line.
                            vsourceoutput += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim() + "\n";
                            vsourceoutput += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString()) ? "" : "GSTIN No. -" + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString().Trim();
                        }

                        // Same party query, run for the to-party (consignee) ID.
                        string pp = "SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.Country,TELRONO_PARTYMASTER.AadharNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTType,TELRONO_PARTYMASTER.CustomerType,TELRONO_PARTYMASTER.StateType from TELRONO_PARTYMASTER where TELRONO_PARTYMASTER.PartyId=@PartyId";
                        da = new SqlDataAdapter(pp, con);
                        da.SelectCommand.Parameters.AddWithValue("@PartyId", row["MTPartyId"].ToString());
                        dsDESTINATION = new DataSet();
                        da.Fill(dsDESTINATION, "TELRONO_PARTYMASTER");

                        if (dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                        {
                            destionationpartyname = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                            // Builds the consignee block with exactly the same field order and
                            // separators as the consignor block above.
                            vdestinationoutput += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                            vdestinationoutput += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                            vdestinationoutput += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                            vdestinationoutput += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                            vdestinationoutput += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim() + "\n";
                            vdestinationoutput += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString()) ? "" : "GSTIN No. -" + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString().Trim();
                        }

                    }
                }

                // Fetches the trip rows that form the report body, in TH_ID order. The inner joins
                // drop any row whose to-party or vehicle number has no master record.
                string tt = "SELECT TELRONO_TRIPHISTORY.TH_ID,TELRONO_TRIPHISTORY.TH_No, TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BiltyNo, TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId, TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId, TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName, TELRONO_TRIPHISTORY.TH_FLocation, TELRONO_TRIPHISTORY.TH_TLocation, TELRONO_TRIPHISTORY.TH_VehicleType,TELRONO_TRIPHISTORY.TH_Tyre,TELRONO_TRIPHISTORY.TH_Tube,TELRONO_TRIPHISTORY.TH_Flap,TELRONO_TRIPHISTORY.TH_QUANTITY,TELRONO_TRIPHISTORY.TH_GROSSWEIGHT,TELRONO_TRIPHISTORY.TH_INVOICENO,TELRONO_TRIPHISTORY.TH_INVOICEDATE,TELRONO_TRIPHISTORY.TH_INVOICEVALUE,TELRONO_TRIPHISTORY.TH_Remark,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.CustomerType,TELRONO_VEHICLEMASTER.VEHICLETYPE FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_TPartyId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_VEHICLEMASTER ON TELRONO_TRIPHISTORY.TH_VehicleNo=TELRONO_VEHICLEMASTER.VEHICLENO where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by TELRONO_TRIPHISTORY.TH_ID";
                da = new SqlDataAdapter(tt, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtCNNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "Consignment Note");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);

                // With no rows nothing is printed and no message is shown, so a note number that
                // matches no row ends silently.
                if (dt.Rows.Count > 0)
                {
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The report layout is read from a fixed path on drive C. If that file is
                    // missing, the load throws and the general catch shows the error.
                    cryrpt.Load("C:\\TMSOFTWAREREPORTS\\CONSIGNMENTNOTEREPORT.rpt");
                    // Parameter names here must match the names defined in the .rpt file; a name
                    // the report lacks makes SetParameterValue throw.
                    cryrpt.SetDataSource(dt);
                    cryrpt.SetParameterValue("FIRM", organization);
                    cryrpt.SetParameterValue("SUBFIRM", cmbFIRM.Text.Trim());

                    cryrpt.SetParameterValue("BILLHEADER", bheader);
                    cryrpt.SetParameterValue("BILLFOOTER", bfooter);
                    cryrpt.SetParameterValue("OTHERINFO", otherinfo);
                    cryrpt.SetParameterValue("IMAGEPATH", imagepath);
                    cryrpt.SetParameterValue("PRINTIMAGE", printimage);
                    cryrpt.SetParameterValue("PHONENO", phno);
                    cryrpt.SetParameterValue("MOBILENO", mobno);
                    cryrpt.SetParameterValue("EMAILID", emailid);
                    cryrpt.SetParameterValue("FGSTINNO", gstinno);
                    cryrpt.SetParameterValue("SNO", sno);

                    // The name and address parameters hold the last values set during the party
                    // loop above, or earlier values if no party row was found.
                    cryrpt.SetParameterValue("CONSIGNORNAME", sourcepartyname);
                    cryrpt.SetParameterValue("SOURCEOUTPUT", vsourceoutput);
                    cryrpt.SetParameterValue("CONSIGNEENAME", destionationpartyname);
                    cryrpt.SetParameterValue("DESTINATIONOUTPUT",  vdestinationoutput);

                    //Call for Default printer settings
                    System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                    //Set the printer name
                    cryrpt.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
                    // Prints one collated copy. Passing 0 for both start and end page prints every
                    // page.
                    cryrpt.PrintToPrinter(1, true, 0, 0);
                    // Close and Dispose release the report document's resources after printing.
                    // Without them each print would leave a loaded document behind.
                    cryrpt.Close();
                    cryrpt.Dispose();
                }
                #endregion




            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // The connection is closed even when a query or the print fails part-way.
                con.Close();
            }
        }
        #endregion

        #endregion

        #region LEAVE

        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Blanking the consignee ID also blanks the shown name, so a name can't stay behind
        /// without an ID.
        /// </summary>
        private void txtCONSIGNEEID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCONSIGNEEID.Text.Trim()))
                txtCONSIGNEENAME.Text = "";
        }

        #endregion

        #endregion

        #region VEHICLE NO. CONTROLS

        #region DATABINDING COMPLETE
        /// <summary>
        /// Binding a vehicle list leaves no row highlighted until the user moves into it.
        /// </summary>
        private void dgvVehOwnerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvVehOwnerList.ClearSelection();
        }
        #endregion

        #region KEYDOWN
        /// <summary>
        /// Keyboard handling for the vehicle suggestion list. e.Handled is never set, so the grid's
        /// own handling of each key still runs after this code.
        /// </summary>
        private void dgvVehOwnerList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveVNumberLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveVNumberLedgerDown();
            }

            if (e.KeyCode == Keys.Return && dgvVehOwnerList.Rows.Count > 0)
            {
                // Takes the first column of the current cell's row as the vehicle number. This
                // depends on CurrentCell being set whenever the grid has rows.
                txtVEHICLENO.Text = dgvVehOwnerList.Rows[dgvVehOwnerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();

                dgvVehOwnerList.Visible = false;
                // After a pick, focus moves on to the consignee box, the next field in the entry
                // sequence.
                txtCONSIGNEEID.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Escape selects the text in the vehicle box and refocuses it, but leaves the list
                // visible.
                txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().Length);
                txtVEHICLENO.Focus();
            }

        }
        #endregion

        #endregion

        #region DESTINATION CONTROLS
        #region KEYPRESS

        /// <summary>
        /// Any typed character hides the tooltip that is shown on the consignee box.
        /// </summary>
        private void txtCONSIGNEEID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTipTitle.Hide(txtCONSIGNEEID);
        }

        /// <summary>
        /// Down moves focus into the destination list and steps the highlight one row. Enter takes
        /// the top match straight from the text box.
        /// </summary>
        private void txtCONSIGNEEID_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Down)
            {
                // Focus moves to the grid even when the list is empty or nothing is selected, in
                // which case the block below is skipped.
                this.ActiveControl = dgvDestinationList;
                if (dgvDestinationList.RowCount > 0 && dgvDestinationList.SelectedRows.Count > 0)
                {
                    int totalRows = dgvDestinationList.Rows.Count;
                    int selectedIndex = dgvDestinationList.SelectedCells[0].OwningRow.Index;
                    if (selectedIndex == totalRows - 1)
                        return;
                    dgvDestinationList.ClearSelection();
                    dgvDestinationList.Rows[selectedIndex + 1].Selected = true;
                    // CurrentCell is set as well as Selected, because the grid's Enter handler
                    // reads CurrentCell.RowIndex to decide which row to take.
                    dgvDestinationList.CurrentCell = dgvDestinationList.Rows[selectedIndex + 1].Cells[0];
                }
            }

            // Enter from the text box always copies row 0, the top match, whatever row is
            // highlighted. It only acts while the list is visible and has rows.
            if (e.KeyCode == Keys.Return && dgvDestinationList.Visible && dgvDestinationList.Rows.Count > 0)
            {
                txtCONSIGNEEID.Text = dgvDestinationList.Rows[0].Cells[0].FormattedValue.ToString();
                txtCONSIGNEENAME.Text = dgvDestinationList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvDestinationList.Focus();
                dgvDestinationList.Visible = false;
                // The list is hidden and focus moves on to the challan number box.
                txtCHALLANNO.Focus();
            }
        }

        /// <summary>
        /// Hides the destination list on Shift+Tab: Back (8) combined with LButton (1) gives the
        /// Tab key value (9).
        /// </summary>
        private void txtCONSIGNEEID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Back | Keys.LButton))
            {
                dgvDestinationList.Visible = false;
            }
        }

        /// <summary>
        /// Runs a new ledger search on every key release, arrows included, and rebinds the list
        /// each time while the box holds text.
        /// </summary>
        private void txtCONSIGNEEID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtCONSIGNEEID.Text.Trim()))
            {
                dgvDestinationList.Visible = true;
                // A null result (blank input or SqlException) binds as an empty list, so the row-0
                // selection below is skipped.
                dgvDestinationList.DataSource = PopulateDestinationDataGridView();
                if (dgvDestinationList.Rows.Count > 0)
                {
                    dgvDestinationList.Rows[0].Selected = true;
                    // Highlighting row 0 and making it current lets Enter in the grid pick the top
                    // match. The Down key in the text box also steps on from this row.
                    dgvDestinationList.CurrentCell = dgvDestinationList.Rows[0].Cells[0];
                }
            }
            else
            {
                // Unbinding as well as hiding keeps stale matches from reappearing when the list
                // is next shown.
                dgvDestinationList.DataSource = null;
                dgvDestinationList.Visible = false;
            }
        }
        #endregion

        #region DATABINDING COMPLETE

        /// <summary>
        /// Starts each rebound destination list with no highlighted row.
        /// </summary>
        private void dgvDestinationList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvDestinationList.ClearSelection();
        }

        #endregion

        #region KEYDOWN

        /// <summary>
        /// Keyboard handling for the destination list, matching the vehicle list handler but
        /// copying both the ID and the name columns.
        /// </summary>
        private void dgvDestinationList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveDestinationLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                moveDestinationLedgerDown();
            }

            if (e.KeyCode == Keys.Return && dgvDestinationList.Rows.Count > 0)
            {
                // Column 0 holds the ledger ID and column 1 the name, both read from the current
                // cell's row.
                txtCONSIGNEEID.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtCONSIGNEENAME.Text = dgvDestinationList.Rows[dgvDestinationList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvDestinationList.Visible = false;
                txtCHALLANNO.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Escape returns to the consignee box with its text selected, so typing replaces
                // the whole search term.
                txtCONSIGNEEID.Select(0, txtCONSIGNEEID.Text.Trim().Length);
                txtCONSIGNEEID.Focus();
            }

        }

        #endregion

        #endregion

        #region DISPOSE

        /// <summary>
        /// Disposes the components container the form owns before the base Form cleanup. The check
        /// skips this when Dispose runs from a finalizer, where disposing is false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
