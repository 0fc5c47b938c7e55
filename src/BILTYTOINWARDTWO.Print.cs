/*
 * Prints the inward bill for the reference number in txtREFERENCENO under the sub-firm chosen in
 * cmbFIRM. GETPRINT first loads header and footer settings and the firm's contact fields into form
 * fields. It then builds two in-memory tables of from-party and to-party details, one row per
 * matching trip, with addresses composed from the party master. Next it fetches every trip line of
 * the bill, joined to its bill-to party, vehicle and header settings. Finally it loads a report
 * file chosen by bill format, binds the party tables to its first two subreports and the trip
 * lines to the main report, sets the text parameters and sends one copy to the default printer.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOINWARDTWO : Form
    {
        /// <summary>
        /// Reads the form fields session, organization, billformat and alloweddecimalw, which must
        /// hold their values before this runs. It overwrites the shared adapter, dataset and table
        /// fields (da, ds, dtSD, dtSource, dtDestination, dt) on each call. Any error is shown in a
        /// message box and stops the print, and the connection is closed in every case.
        /// </summary>
        private void GETPRINT()
        {
            try
            {
                // Fixed text passed to the report as the SNO parameter, assigned on every call
                // before anything else.
                sno = "Developed by TELRONO - +91-9000000000";
                // Settings are keyed by the sub-firm name exactly as it appears in the combo box,
                // trimmed. When several rows match, only the first one read is used.
                string STR = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(STR, con);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "TELRONO_HEADERFOOTER");
                if (ds.Tables["TELRONO_HEADERFOOTER"].Rows.Count > 0)
                {
                    // ToString turns a NULL column into an empty string, so a missing header or
                    // footer prints as blank rather than failing.
                    bheader = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLHEADER"].ToString();
                    bfooter = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLFOOTER"].ToString();
                    otherinfo = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["OTHERINFO"].ToString();
                    imagepath = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["IMAGEPATH"].ToString();
                    // A NULL PRINTIMAGE is read as false, so image printing is off.
                    printimage = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"] != DBNull.Value && Convert.ToBoolean(ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"]);
                }
                else
                {
                    // With no settings row, the texts are blank and the logo path falls back to a
                    // fixed file. PRINTIMAGE is set to false, so the image switch sent to the
                    // report is off.
                    bheader = "";
                    bfooter = "";
                    otherinfo = "";
                    imagepath = @"C:\TMSOFTWAREREPORTS\LOGO.jpg";
                    printimage = false;
                }

                // Contact details come from the organization row whose name equals the sub-firm
                // text. If no row matches, phno, mobno, emailid and gstinno are not assigned here
                // and keep whatever values they held before this call.
                string STR2 = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(STR2, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", cmbFIRM.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    phno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                    mobno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                    emailid = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                    // The TIN_No column feeds gstinno, which reaches the report as the FGSTINNO
                    // parameter.
                    gstinno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["TIN_No"].ToString();
                    cstno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["CST_No"].ToString();
                }

                string ADP, ADPP;
                #region PartyMaster
                ADP = "";
                ADPP = "";
                // Uses the same five filters as the main trip query below, but with no joins, to
                // collect the from-party and to-party ids of every trip line of this bill. TH_Type
                // is fixed to INWARD BILL, so other bill types sharing the number are excluded.
                string GETPARTY = "SELECT TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId FROM TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                da = new SqlDataAdapter(GETPARTY, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "INWARD BILL");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dtSD = new DataTable();
                da.Fill(dtSD);
                // Both party tables are built fresh only inside this branch. When no trip matches,
                // they keep whatever they held from an earlier call.
                if (dtSD.Rows.Count > 0)
                {
                    #region MFPartyId
                    // These column names are what the first subreport reads. The id column is
                    // named MFPartyId to match the alias used in the trip queries.
                    dtSource = new DataTable();
                    DataRow drSource = null;
                    dtSource.Columns.Add("MFPartyId", typeof(string));
                    dtSource.Columns.Add("PartyName", typeof(string));
                    dtSource.Columns.Add("Address", typeof(string));
                    dtSource.Columns.Add("City", typeof(string));
                    dtSource.Columns.Add("State", typeof(string));
                    dtSource.Columns.Add("Pincode", typeof(string));
                    dtSource.Columns.Add("Country", typeof(string));
                    dtSource.Columns.Add("AadharNo", typeof(string));
                    dtSource.Columns.Add("GSTIN", typeof(string));
                    dtSource.Columns.Add("PanNo", typeof(string));
                    #endregion

                    #region MTPartyId   
                    dtDestination = new DataTable();
                    DataRow drDestination = null;
                    dtDestination.Columns.Add("MTPartyId", typeof(string));
                    dtDestination.Columns.Add("PartyName", typeof(string));
                    dtDestination.Columns.Add("Address", typeof(string));
                    dtDestination.Columns.Add("City", typeof(string));
                    dtDestination.Columns.Add("State", typeof(string));
                    dtDestination.Columns.Add("Pincode", typeof(string));
                    dtDestination.Columns.Add("Country", typeof(string));
                    dtDestination.Columns.Add("AadharNo", typeof(string));
                    dtDestination.Columns.Add("GSTIN", typeof(string));
                    dtDestination.Columns.Add("PanNo", typeof(string));
                    #endregion

                    // Each trip row triggers one party-master lookup per side, so a bill of n
                    // trips runs 2n extra queries. When a party id has no master row, that trip
                    // adds no row to the matching table, so the two tables can differ in length.
                    foreach (DataRow drdt in dtSD.AsEnumerable())
                    {
                        // Reset for each trip so every address starts empty instead of growing
                        // across trips.
                        ADP = ""; ADPP = "";
                        string GETFPARTYNO = "SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.Country,TELRONO_PARTYMASTER.AadharNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTType,TELRONO_PARTYMASTER.CustomerType,TELRONO_PARTYMASTER.StateType from TELRONO_PARTYMASTER where TELRONO_PARTYMASTER.PartyId=@PartyId";
                        da = new SqlDataAdapter(GETFPARTYNO, con);
                        da.SelectCommand.Parameters.AddWithValue("@PartyId", drdt["MFPartyId"].ToString());
                        dsSOURCE = new DataSet(); da.Fill(dsSOURCE, "TELRONO_PARTYMASTER");
                        if (dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                        {
                            // Each part is added only when non-empty, and NULLs count as empty
                            // after ToString. Example: Address "12 Main Rd", City "Pune" and State
                            // "MH" give "12 Main Rd, Pune, MH" followed by a line break. Country
                            // and pincode then follow on the next line, prefixed by ", " and " -
                            // ". The line break is appended even when State is empty.
                            ADP += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                            ADP += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                            ADP += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                            ADP += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                            // "PinCode" differs only in case from the selected Pincode column.
                            // DataRow lookup by name falls back to a case-insensitive match, so it
                            // reads the same column.
                            ADP += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim();

                            #region FPARTY
                            // City, State, Pincode and Country are also stored as separate,
                            // untrimmed columns alongside the composed address. The report can
                            // then use either form.
                            drSource = dtSource.NewRow();
                            drSource["MFPartyId"] = drdt["MFPartyId"].ToString();
                            drSource["PartyName"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                            drSource["Address"] = ADP;
                            drSource["City"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString();
                            drSource["State"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString();
                            drSource["Pincode"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Pincode"].ToString();
                            drSource["Country"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString();
                            drSource["AadharNo"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["AadharNo"].ToString();
                            drSource["GSTIN"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                            drSource["PanNo"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PanNo"].ToString();
                            dtSource.Rows.Add(drSource);
                            #endregion
                        }

                        // Repeats the lookup and address composition for the to-party. The result
                        // feeds the second subreport through dtDestination.
                        string GETTPARTYNO = "SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.Country,TELRONO_PARTYMASTER.AadharNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTType,TELRONO_PARTYMASTER.CustomerType,TELRONO_PARTYMASTER.StateType from TELRONO_PARTYMASTER where TELRONO_PARTYMASTER.PartyId=@PartyId";
                        da = new SqlDataAdapter(GETTPARTYNO, con);
                        da.SelectCommand.Parameters.AddWithValue("@PartyId", drdt["MTPartyId"].ToString());
                        dsDESTINATION = new DataSet(); da.Fill(dsDESTINATION, "TELRONO_PARTYMASTER");
                        if (dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                        {
                            ADPP += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                            ADPP += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                            ADPP += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                            ADPP += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                            ADPP += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim();

                            #region TPARTY
                            drDestination = dtDestination.NewRow();
                            drDestination["MTPartyId"] = drdt["MTPartyId"].ToString();
                            drDestination["PartyName"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                            drDestination["Address"] = ADPP;
                            drDestination["City"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString();
                            drDestination["State"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString();
                            drDestination["Pincode"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Pincode"].ToString();
                            drDestination["Country"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString();
                            drDestination["AadharNo"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["AadharNo"].ToString();
                            drDestination["GSTIN"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                            drDestination["PanNo"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PanNo"].ToString();
                            dtDestination.Rows.Add(drDestination);
                            #endregion
                        }
                    }
                }
                #endregion

                #region TripHistory
                // Selects the trip lines of the bill, each with its bill-to party, vehicle type
                // and the sub-firm's image and signature settings. The inner joins drop any trip
                // whose bill-to party, vehicle number or sub-firm settings row is missing. Rows
                // sort first by the letters before the first digit of TH_BiltyNo, then by its
                // first run of digits as an integer. For "AB12X", the first digit sits at position
                // 3, so the prefix is "AB" and the number is 12. This makes "AB2" sort before
                // "AB10".
                string STR1 = "SELECT TELRONO_TRIPHISTORY.TH_ID,TELRONO_TRIPHISTORY.TH_No,TH_InwardInvoiceNo,TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BiltyDate,TELRONO_TRIPHISTORY.TH_BiltyNo, TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId, TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId, TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName, TELRONO_TRIPHISTORY.TH_HSNSAC, TELRONO_TRIPHISTORY.TH_VehicleType,TELRONO_TRIPHISTORY.TH_TripType,TELRONO_TRIPHISTORY.TH_PARTICULAR,TELRONO_TRIPHISTORY.TH_SACCODE, TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_DAYTRIP,TELRONO_TRIPHISTORY.TH_CFT,TELRONO_TRIPHISTORY.TH_TOTALCFT,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_GrossWeight,TELRONO_TRIPHISTORY.TH_TareWeight,TELRONO_TRIPHISTORY.TH_LWPER,TELRONO_TRIPHISTORY.TH_NetWeight,TELRONO_TRIPHISTORY.TH_LRWeight,TELRONO_TRIPHISTORY.TH_RecvdWeight,TELRONO_TRIPHISTORY.TH_FreightWeight,TELRONO_TRIPHISTORY.TH_BillWeight,TELRONO_TRIPHISTORY.TH_FreightRate,TELRONO_TRIPHISTORY.TH_BillRate,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_ISTDS,TELRONO_TRIPHISTORY.TH_TDSPER,TELRONO_TRIPHISTORY.TH_TDSAMT,TELRONO_TRIPHISTORY.TH_ISFUEL,TELRONO_TRIPHISTORY.TH_FUELAMT,TELRONO_TRIPHISTORY.TH_AdjustFuel,TELRONO_TRIPHISTORY.TH_DriverTripAmt,TELRONO_TRIPHISTORY.TH_AdjustCash,TELRONO_TRIPHISTORY.TH_LoadingRate,TELRONO_TRIPHISTORY.TH_LoadingAmount,TELRONO_TRIPHISTORY.TH_UnLoadingRate,TELRONO_TRIPHISTORY.TH_UnLoadingAmount,TELRONO_TRIPHISTORY.TH_AltSlipNo,TELRONO_TRIPHISTORY.TH_PFUELAMT,TELRONO_TRIPHISTORY.TH_IFUELAMT,TELRONO_TRIPHISTORY.TH_ISDISC,TELRONO_TRIPHISTORY.TH_EXTRALABEL4,TELRONO_TRIPHISTORY.TH_SHORTAGEAL,TELRONO_TRIPHISTORY.TH_SHORTAGE,TELRONO_TRIPHISTORY.TH_EXTRALABEL1,TELRONO_TRIPHISTORY.TH_FUELAL,TELRONO_TRIPHISTORY.TH_IWBFUELAMT,TELRONO_TRIPHISTORY.TH_EXTRALABEL2,TELRONO_TRIPHISTORY.TH_EXPENSESAL,TELRONO_TRIPHISTORY.TH_EXPENSES,TELRONO_TRIPHISTORY.TH_EXTRALABEL3,TELRONO_TRIPHISTORY.TH_EXTRAAL,TELRONO_TRIPHISTORY.TH_EXTRA,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_TDSROUNDOFF,TELRONO_TRIPHISTORY.TH_Remark,TELRONO_TRIPHISTORY.TH_CTBTYPE,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.CustomerType,TELRONO_VEHICLEMASTER.VEHICLETYPE,TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_VEHICLEMASTER ON TELRONO_TRIPHISTORY.TH_VehicleNo=TELRONO_VEHICLEMASTER.VEHICLENO INNER JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by LEFT(TELRONO_TRIPHISTORY.TH_BiltyNo,PATINDEX('%[0-9]%',TELRONO_TRIPHISTORY.TH_BiltyNo + '0')-1), CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_BiltyNo, PATINDEX('%[0-9]%', TELRONO_TRIPHISTORY.TH_BiltyNo), PATINDEX('%[0-9][^0-9]%', TELRONO_TRIPHISTORY.TH_BiltyNo + 't') - PATINDEX('%[0-9]%', TELRONO_TRIPHISTORY.TH_BiltyNo) + 1))";
                da = new SqlDataAdapter(STR1, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "INWARD BILL");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);
                #endregion
                // When no trip line survives the joins, nothing is printed and no message is
                // shown.
                if (dt.Rows.Count > 0)
                {
                    ReportDocument rpt = new ReportDocument();
                    // The report file name is the bill format combo text, or the billformat field
                    // when the combo is blank, followed by INGROUP.rpt. For example, format "A4"
                    // loads A4INGROUP.rpt from the reports folder.
                    rpt.Load(@"C:\TMSOFTWAREREPORTS\" + ((string.IsNullOrEmpty(cmbBILLFORMAT.Text.Trim())) ? billformat : cmbBILLFORMAT.Text.Trim()) + "INGROUP.rpt");
                    // Subreports are bound by position: index 0 gets the from-parties and index 1
                    // the to-parties. The subreport order inside the report file must match.
                    rpt.Subreports[0].SetDataSource(dtSource);
                    rpt.Subreports[1].SetDataSource(dtDestination);
                    // Binds the trip lines, in the bilty order built above, as the main report's
                    // data.
                    rpt.SetDataSource(dt);

                    // Each name must exist as a parameter in the loaded report. An unknown name
                    // throws, which the general catch shows as a message, and nothing is printed.
                    rpt.SetParameterValue("FIRM", organization);
                    rpt.SetParameterValue("SUBFIRM", cmbFIRM.Text.Trim());
                    rpt.SetParameterValue("BILLHEADER", bheader);
                    rpt.SetParameterValue("BILLFOOTER", bfooter);
                    rpt.SetParameterValue("OTHERINFO", otherinfo);
                    rpt.SetParameterValue("IMAGEPATH", imagepath);

                    // Passes the flag computed from the settings row, or false when no row was
                    // found.
                    rpt.SetParameterValue("PRINTIMAGE", printimage);
                    rpt.SetParameterValue("PHONENO", phno);
                    rpt.SetParameterValue("MOBILENO", mobno);
                    rpt.SetParameterValue("EMAILID", emailid);
                    rpt.SetParameterValue("FGSTINNO", gstinno);
                    rpt.SetParameterValue("SNO", sno);
                    // Passes the decimal-places setting alloweddecimalw, which is assigned outside
                    // this method.
                    rpt.SetParameterValue("AllowedDecimalW", alloweddecimalw);

                    // A new PrintDocument's PrinterSettings.PrinterName holds the system default
                    // printer, so the bill always goes there. There is no printer dialog.
                    PrintDocument PrintDoc = new PrintDocument();
                    rpt.PrintOptions.PrinterName = PrintDoc.PrinterSettings.PrinterName;
                    // Prints one collated copy. Start and end page 0 mean all pages.
                    rpt.PrintToPrinter(1, true, 0, 0);
                    // Closing and disposing releases the loaded report and its engine resources
                    // once the print job has been sent.
                    rpt.Close();
                    rpt.Dispose();
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); return; }
            catch (Exception ex) { MessageBox.Show(ex.Message); return; }
            finally { con.Close(); }
        }
    }
}
