/*
 * Prints a bill for the invoice number on screen and filters what the bill form's entry boxes
 * accept. GETPRINT reads the subfirm's header and footer texts and the firm's contact details. It
 * then builds two in-memory tables of from-party and to-party details out of the bill's trip rows,
 * loads the trip rows joined with bill-to party, vehicle and header data, and sends everything to
 * a Crystal Reports layout on the default printer. It shares fields such as con, da, ds and the
 * party tables with the rest of the form, and reads alloweddecimalw, session, organization and
 * billformat without changing them. The key handlers make some boxes ignore typing and Delete, let
 * amount boxes take digits and one point, and cap the digits after the point in weight boxes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class BILTYTOBILLTWO : Form
    {
        /// <summary>
        /// Runs its queries in a fixed order on the shared connection and reuses the da and ds
        /// fields, so each step reads its result before the next step replaces them. Nothing prints
        /// unless the final trip query returns rows. Any exception shows its message in a box and
        /// ends the method.
        /// </summary>
        void GETPRINT()
        {
            try
            {
                // sno reaches the report unchanged as the SNO parameter.
                sno = "Developed by Contoso Software - +91-5550100000";

                // The header and footer lookup is keyed on the trimmed subfirm text from cmbFIRM,
                // and only the first matching row is read.
                string HF = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(HF, con);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "TELRONO_HEADERFOOTER");
                // Checking Rows.Count sends an unknown subfirm to the defaults below instead of
                // indexing an empty table.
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
                    // With no header row, the texts are blank, the logo path falls back to a fixed
                    // file in the reports folder, and image printing is off.
                    bheader = "";
                    bfooter = "";
                    otherinfo = "";
                    imagepath = @"C:\TMSOFTWAREREPORTS\LOGO.jpg";
                    printimage = false;
                }
                // Contact details match Organization_Name against the same cmbFIRM text that was
                // used as the subfirm above. If no row matches, phno, mobno and the other contact
                // fields are not reset and keep whatever they held from an earlier call.
                string query = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No,MSME_No,PAN_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", cmbFIRM.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    phno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                    mobno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                    emailid = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                    // The TIN_No column fills gstinno, which the report receives as FGSTINNO.
                    gstinno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["TIN_No"].ToString();
                    cstno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["CST_No"].ToString();
                    msmeno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["MSME_No"].ToString();
                    panno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["PAN_No"].ToString();
                }

                string sourceaddress = "";
                string destinationaddress = "";
                // Reads only the from-party and to-party ids of the bill's trip rows, using the
                // same five filters as the main query below. That query adds inner joins, so
                // whenever it returns rows this one did too, and the party tables were rebuilt in
                // this call.
                String SD = "SELECT TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId FROM TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                da = new SqlDataAdapter(SD, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                // TH_Type is fixed to BILL, so only bill trip rows are read, both here and in the
                // main query.
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "BILL");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dtSD = new DataTable();
                da.Fill(dtSD);
                // With no trip rows, dtSource and dtDestination keep their earlier contents; the
                // main query then finds nothing either, so nothing prints.
                if (dtSD.Rows.Count > 0)
                {
                    // The two party tables have the same columns apart from the name of the id
                    // column. They become the data of the report's first and second subreports.
                    dtSource = new DataTable();
                    DataRow dtSourcerow = null;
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

                    dtDestination = new DataTable();
                    DataRow dtDestinationrow = null;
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

                    // Each trip row adds at most one row to each party table. A party used by
                    // several trips therefore appears once per trip, and a party id with no master
                    // record adds nothing.
                    foreach (DataRow SDrow in dtSD.AsEnumerable())
                    {
                        // Both address strings are reset for each trip so one party's text does
                        // not run into the next.
                        sourceaddress = "";
                        destinationaddress = "";

                        // Only the first master row found for the id is read.
                        String DBSOURCE = "SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.Country,TELRONO_PARTYMASTER.AadharNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTType,TELRONO_PARTYMASTER.CustomerType,TELRONO_PARTYMASTER.StateType from TELRONO_PARTYMASTER where TELRONO_PARTYMASTER.PartyId=@PartyId";
                        da = new SqlDataAdapter(DBSOURCE, con);
                        da.SelectCommand.Parameters.AddWithValue("@PartyId", SDrow["MFPartyId"].ToString());
                        dsSOURCE = new DataSet();
                        da.Fill(dsSOURCE, "TELRONO_PARTYMASTER");
                        if (dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                        {
                            // The address is assembled from its non-empty parts. A NULL column
                            // becomes an empty string and is skipped, while a value of only spaces
                            // counts as non-empty and still adds its separator. For Address "12
                            // Main Rd", City "Pune", State "MH", Country "India" and PinCode
                            // "411001", the result is "12 Main Rd, Pune, MH\n, India - 411001".
                            // The line break is added even when State is empty.
                            sourceaddress += String.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                            sourceaddress += String.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                            sourceaddress += String.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                            sourceaddress += String.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                            // The column is read as PinCode here and as Pincode below. DataRow
                            // lookup falls back to a case-insensitive match, so both names reach
                            // the same column.
                            sourceaddress += String.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim();

                            dtSourcerow = dtSource.NewRow();
                            dtSourcerow["MFPartyId"] = SDrow["MFPartyId"].ToString();
                            dtSourcerow["PartyName"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                            // Address holds the composed text, while City, State, Pincode and
                            // Country are also stored raw so the layout can place them separately.
                            dtSourcerow["Address"] = sourceaddress;
                            dtSourcerow["City"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString();
                            dtSourcerow["State"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString();
                            dtSourcerow["Pincode"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Pincode"].ToString();
                            dtSourcerow["Country"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString();
                            dtSourcerow["AadharNo"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["AadharNo"].ToString();
                            dtSourcerow["GSTIN"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                            dtSourcerow["PanNo"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PanNo"].ToString();
                            dtSource.Rows.Add(dtSourcerow);
                        }

                        // Repeats the source lookup for the to-party id and fills dtDestination
                        // the same way.
                        String DBDESTINATION = "SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.Country,TELRONO_PARTYMASTER.AadharNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTType,TELRONO_PARTYMASTER.CustomerType,TELRONO_PARTYMASTER.StateType from TELRONO_PARTYMASTER where TELRONO_PARTYMASTER.PartyId=@PartyId";
                        da = new SqlDataAdapter(DBDESTINATION, con);
                        da.SelectCommand.Parameters.AddWithValue("@PartyId", SDrow["MTPartyId"].ToString());
                        dsDESTINATION = new DataSet();
                        da.Fill(dsDESTINATION, "TELRONO_PARTYMASTER");
                        if (dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                        {
                            destinationaddress += String.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                            destinationaddress += String.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                            destinationaddress += String.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                            destinationaddress += String.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                            destinationaddress += String.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim();

                            dtDestinationrow = dtDestination.NewRow();
                            dtDestinationrow["MTPartyId"] = SDrow["MTPartyId"].ToString();
                            dtDestinationrow["PartyName"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                            dtDestinationrow["Address"] = destinationaddress;
                            dtDestinationrow["City"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString();
                            dtDestinationrow["State"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString();
                            dtDestinationrow["Pincode"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Pincode"].ToString();
                            dtDestinationrow["Country"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString();
                            dtDestinationrow["AadharNo"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["AadharNo"].ToString();
                            dtDestinationrow["GSTIN"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                            dtDestinationrow["PanNo"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PanNo"].ToString();
                            dtDestination.Rows.Add(dtDestinationrow);
                        }
                    }
                }

                // Rows are sorted by the bilty number's letter prefix, then by its first run of
                // digits read as an integer, so "A10" comes after "A9" rather than after "A1". The
                // appended 't' lets PATINDEX find the end of a digit run that closes the string. The
                // appended '0' gives a bilty number with no digit its whole text as the prefix.
                String str = "SELECT TELRONO_TRIPHISTORY.TH_ID,TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BiltyDate,TELRONO_TRIPHISTORY.TH_BiltyNo, TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId, TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId, TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName, TELRONO_TRIPHISTORY.TH_HSNSAC, TELRONO_TRIPHISTORY.TH_VehicleType,TELRONO_TRIPHISTORY.TH_TripType,TELRONO_TRIPHISTORY.TH_FromWP,TELRONO_TRIPHISTORY.TH_ToWP,TELRONO_TRIPHISTORY.TH_PARTICULAR,TELRONO_TRIPHISTORY.TH_SACCODE, TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_DAYTRIP,TELRONO_TRIPHISTORY.TH_CFT,TELRONO_TRIPHISTORY.TH_TOTALCFT,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_GrossWeight,TELRONO_TRIPHISTORY.TH_TareWeight,TELRONO_TRIPHISTORY.TH_LWPER,TELRONO_TRIPHISTORY.TH_NetWeight,TELRONO_TRIPHISTORY.TH_LRWeight,TELRONO_TRIPHISTORY.TH_RecvdWeight,TELRONO_TRIPHISTORY.TH_FreightWeight,TELRONO_TRIPHISTORY.TH_BillWeight,TELRONO_TRIPHISTORY.TH_FreightRate,TELRONO_TRIPHISTORY.TH_BillRate,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_ISTDS,TELRONO_TRIPHISTORY.TH_TDSPER,TELRONO_TRIPHISTORY.TH_TDSAMT,TELRONO_TRIPHISTORY.TH_ISFUEL,TELRONO_TRIPHISTORY.TH_FUELQUANTITY,TELRONO_TRIPHISTORY.TH_FUELAMT,TELRONO_TRIPHISTORY.TH_AdjustFuel,TELRONO_TRIPHISTORY.TH_DriverTripAmt,TELRONO_TRIPHISTORY.TH_AdjustCash,TELRONO_TRIPHISTORY.TH_LoadingRate,TELRONO_TRIPHISTORY.TH_LoadingAmount,TELRONO_TRIPHISTORY.TH_UnLoadingRate,TELRONO_TRIPHISTORY.TH_UnLoadingAmount,TELRONO_TRIPHISTORY.TH_AltSlipNo,TH_DEFAMT,TELRONO_TRIPHISTORY.TH_PFUELAMT,TELRONO_TRIPHISTORY.TH_IFUELAMT,TELRONO_TRIPHISTORY.TH_ISDISC,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_EXTRALABEL1,TELRONO_TRIPHISTORY.TH_EXPENSESAL,TELRONO_TRIPHISTORY.TH_EXPENSES,TELRONO_TRIPHISTORY.TH_EXTRALABEL2,TELRONO_TRIPHISTORY.TH_HAULTINGAL,TELRONO_TRIPHISTORY.TH_HAULTING,TELRONO_TRIPHISTORY.TH_EXTRALABEL3,TELRONO_TRIPHISTORY.TH_EXTRAAL,TELRONO_TRIPHISTORY.TH_EXTRA,TELRONO_TRIPHISTORY.TH_TDSROUNDOFF,TELRONO_TRIPHISTORY.TH_ERTripRemark,TELRONO_TRIPHISTORY.TH_Remark,TELRONO_TRIPHISTORY.TH_CTBTYPE,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.MobileNo,TELRONO_PARTYMASTER.EmailId,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.CustomerType,TELRONO_VEHICLEMASTER.VEHICLETYPE,TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_VEHICLEMASTER ON TELRONO_TRIPHISTORY.TH_VehicleNo=TELRONO_VEHICLEMASTER.VEHICLENO INNER JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by LEFT(TELRONO_TRIPHISTORY.TH_BiltyNo,PATINDEX('%[0-9]%',TELRONO_TRIPHISTORY.TH_BiltyNo + '0')-1), CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_BiltyNo, PATINDEX('%[0-9]%', TELRONO_TRIPHISTORY.TH_BiltyNo), PATINDEX('%[0-9][^0-9]%', TELRONO_TRIPHISTORY.TH_BiltyNo + 't') - PATINDEX('%[0-9]%', TELRONO_TRIPHISTORY.TH_BiltyNo) + 1))";
                // Joins each bill trip row to its bill-to party, its vehicle and the subfirm's
                // header row. A trip whose bill-to party, vehicle number or subfirm has no match
                // is left out of the print.
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@allowedDecimalW", alloweddecimalw);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtINVOICENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "BILL");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // The layout file is C:\TMSOFTWAREREPORTS\ followed by the bill format and
                    // GROUP.rpt. The format comes from cmbBILLFORMAT, or from billformat when the
                    // combo is blank, so a format of A loads AGROUP.rpt.
                    ReportDocument crystalReport = new ReportDocument();
                    crystalReport.Load(@"C:\TMSOFTWAREREPORTS\" + (String.IsNullOrEmpty(cmbBILLFORMAT.Text.Trim()) ? billformat : cmbBILLFORMAT.Text.Trim()) + "GROUP.rpt");
                    // Subreport data is assigned by position, so the layout's first subreport must
                    // be the source block and its second the destination block.
                    crystalReport.Subreports[0].SetDataSource(dtSource);
                    crystalReport.Subreports[1].SetDataSource(dtDestination);
                    crystalReport.SetDataSource(dt);
                    // Each name is matched against a parameter in the layout; the values come from
                    // the lookups above and from form fields.
                    crystalReport.SetParameterValue("FIRM", organization);
                    crystalReport.SetParameterValue("SUBFIRM", cmbFIRM.Text.Trim());
                    crystalReport.SetParameterValue("BILLHEADER", bheader);
                    crystalReport.SetParameterValue("BILLFOOTER", bfooter);
                    crystalReport.SetParameterValue("OTHERINFO", otherinfo);
                    crystalReport.SetParameterValue("IMAGEPATH", imagepath);
                    crystalReport.SetParameterValue("PRINTIMAGE", printimage);
                    crystalReport.SetParameterValue("PHONENO", phno);
                    crystalReport.SetParameterValue("MOBILENO", mobno);
                    crystalReport.SetParameterValue("EMAILID", emailid);
                    crystalReport.SetParameterValue("FGSTINNO", gstinno);
                    crystalReport.SetParameterValue("MSMENO", msmeno);
                    crystalReport.SetParameterValue("PANNO", panno);
                    crystalReport.SetParameterValue("SNO", sno);
                    crystalReport.SetParameterValue("AllowedDecimalW", alloweddecimalw);
                    // A new PrintDocument carries the system default printer in its settings, so
                    // the bill goes there. PrintToPrinter sends one collated copy, and 0 for both
                    // page bounds prints every page.
                    System.Drawing.Printing.PrintDocument prtdoc = new System.Drawing.Printing.PrintDocument();
                    crystalReport.PrintOptions.PrinterName = prtdoc.PrinterSettings.PrinterName;
                    crystalReport.PrintToPrinter(1, true, 0, 0);
                    // Close and then Dispose release the loaded layout once the print job has been
                    // sent.
                    crystalReport.Close();
                    crystalReport.Dispose();
                }
            }
            catch (SqlException ex)
            {
                // SqlException is caught first only to show its message; the general handler below
                // does the same for every other exception.
                MessageBox.Show(ex.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                // The finally block closes the shared connection on every path, including the
                // early returns in both catch blocks.
                con.Close();
            }
        }

        /// <summary>
        /// Accepts digits, control keys such as Backspace, and one decimal point. A second point is
        /// refused by checking the trimmed text already in the box. The number of decimals is not
        /// limited here, unlike in the weight boxes.
        /// </summary>
        private void txtSETTAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtSETTAMOUNT);
            if (e.KeyChar == '.')
            {
                if (txtSETTAMOUNT.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Swallowing every typed character, Backspace included, stops keyboard edits to the
        /// combo's text. Delete raises no KeyPress, so the KeyDown handler below blocks it
        /// separately.
        /// </summary>
        private void cmbBILLEDTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbBILLEDTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Typing only hides the tooltip; any character is accepted.
        /// </summary>
        private void txtINVOICENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtINVOICENO);
        }

        /// <summary>
        /// Uses the same KeyPress and KeyDown pair as cmbBILLEDTYPE, so the bill-to name can only
        /// be changed from code.
        /// </summary>
        private void txtBILLTONAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtBILLTONAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The source name box is locked against typing and Delete the same way.
        /// </summary>
        private void txtSOURCENAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtSOURCENAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The destination name box is locked against typing and Delete the same way.
        /// </summary>
        private void txtDESTINATIONNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtDESTINATIONNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Control keys pass first so Backspace and Ctrl shortcuts keep working. After that, only
        /// digits and a single point are allowed. Once a point exists, a key typed to its right is
        /// refused when the fractional part already has alloweddecimalw digits. For example, with
        /// alloweddecimalw at 2 and text 12.34, idx is 2 and 5 - 2 - 1 = 2, so a digit with the
        /// caret after the point is refused, while one typed before the point is accepted.
        /// </summary>
        private void txtGROSSWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtGROSSWEIGHT);
            if (char.IsControl(e.KeyChar))
            {
                return;
            }
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
            // The box is taken from sender, so the rules apply to whichever TextBox raised the
            // event.
            TextBox txtweight = sender as TextBox;
            if (e.KeyChar == '.' && txtweight.Text.Contains("."))
            {
                e.Handled = true;
                return;
            }
            if (txtweight.Text.Contains("."))
            {
                int idx = txtweight.Text.IndexOf(".");
                if (txtweight.Text.Length - idx - 1 >= alloweddecimalw && txtweight.SelectionStart > idx)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// A blank box becomes 0 on leaving, and that change raises TextChanged, which reruns
        /// CalculateWeights.
        /// </summary>
        private void txtGROSSWEIGHT_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtGROSSWEIGHT.Text.Trim()))
            {
                txtGROSSWEIGHT.Text = "0";
            }
        }

        /// <summary>
        /// Every edit, including the 0 set on Leave, recalculates the weights.
        /// </summary>
        private void txtGROSSWEIGHT_TextChanged(object sender, EventArgs e)
        {
            CalculateWeights();
        }

        /// <summary>
        /// Applies the same control-key, digit, single-point and decimal-count rules as
        /// txtGROSSWEIGHT_KeyPress to the tare weight box.
        /// </summary>
        private void txtTAREWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtTAREWEIGHT);
            if (char.IsControl(e.KeyChar))
            {
                return;
            }
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
            TextBox txtweight = sender as TextBox;
            if (e.KeyChar == '.' && txtweight.Text.Contains("."))
            {
                e.Handled = true;
                return;
            }
            if (txtweight.Text.Contains("."))
            {
                int idx = txtweight.Text.IndexOf(".");
                if (txtweight.Text.Length - idx - 1 >= alloweddecimalw && txtweight.SelectionStart > idx)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Applies the same digit, point and decimal-count rules to the bill weight box.
        /// </summary>
        private void txtBILLWEIGHT_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtNETWEIGHT);
            if (char.IsControl(e.KeyChar))
            {
                return;
            }
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }
            TextBox txtweight = sender as TextBox;
            if (e.KeyChar == '.' && txtweight.Text.Contains("."))
            {
                e.Handled = true;
                return;
            }
            if (txtweight.Text.Contains("."))
            {
                int idx = txtweight.Text.IndexOf(".");
                if (txtweight.Text.Length - idx - 1 >= alloweddecimalw && txtweight.SelectionStart > idx)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Uses the same filter as txtSETTAMOUNT, except that the check for an existing point uses
        /// the untrimmed text.
        /// </summary>
        private void txtRATE_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtRATE);
            if (e.KeyChar == '.')
            {
                if (txtRATE.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The tax combo is made read-only to the keyboard the same way: typed characters are
        /// ignored here, and Delete is ignored in KeyDown.
        /// </summary>
        private void cmbTAX_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbTAX_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
    }
}
