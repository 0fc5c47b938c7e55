/*
 * Shows one grouped outward bill in a Crystal Reports viewer, built from the rows saved in the
 * preview-history table under that bill number. A caller passes the bill number, bill format,
 * session, sub-firm and firm through TRIPCFTDATA or OTHERTRIPCFTDATA, and must do so before the
 * form loads, because the Load handler reads only these fields. On load it reads the sub-firm's
 * header, footer and contact details and builds two in-memory tables of source and destination
 * party details for the subreports. It then queries the bill lines and binds all of it to a report
 * file chosen by the bill format. Closing the form detaches and disposes that report document.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class PREVIEWOUTWARDBILLPRINTFORM : Form
    {
        #region DECLARATION
        /// <summary>
        /// Built in the constructor from the shared data-access object's connection string; every
        /// adapter in the Load handler runs on this one connection.
        /// </summary>
        SqlConnection con; 
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Decimal places for weights, passed to the report as AllowedDecimalW; it stays 2 unless
        /// TRIPCFTDATA supplies another value.
        /// </summary>
        int alloweddecimalw = 2;
        SqlDataAdapter da;
        DataSet ds;
        DataSet dsSOURCE;
        DataSet dsDESTINATION;
        /// <summary>
        /// dt holds the bill lines for the main report, dtSD the source/destination party id pairs,
        /// and dtSource and dtDestination the party rows for the two subreports.
        /// </summary>
        DataTable dt, dtSD; DataTable dtSource; DataTable dtDestination;
        /// <summary>
        /// These start as empty strings, so if no firm row is found in the Load handler the
        /// matching report parameters are sent as empty text rather than null.
        /// </summary>
        string sno = "", phno = "", mobno = "", emailid = "", gstinno = "", cstno = "", msmeno = "", panno = "", tblbillformat = "", billformat = "";
        /// <summary>
        /// Created only when the bill query returns rows; the closing handler disposes it and then
        /// sets it back to null.
        /// </summary>
        ReportDocument rd;
        private bool printimage;
        string bheader;
        string bfooter;
        string otherinfo;
        string imagepath;
        string billno, triptype, session, subfirm, firm;
        string rpttitle = "N"; string billtoid = "", billtoname = "";
        #endregion
        #region INITIALIZE
        /// <summary>
        /// CreateConnection must run before SqlCon is read; the form then keeps its own
        /// SqlConnection built from that connection string.
        /// </summary>
        public PREVIEWOUTWARDBILLPRINTFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        #endregion

        #region DATAASSIGN
        /// <summary>
        /// Copies the bill keys out of the caller's controls. The text values are read once, here,
        /// so later edits to those controls do not reach the report.
        /// </summary>
        public void TRIPCFTDATA(TextBox bno, TextBox partycode, TextBox partyname, ComboBox cmbbillformat, string billtype, int weightdecimal, string ssn, ComboBox subfm, string fm)
        {
            billno = bno.Text;
            billtoid = partycode.Text.Trim();
            billtoname = partyname.Text.Trim();
            tblbillformat = cmbbillformat.Text;
            // A bill format chosen in the combo wins over billtype. If the combo is empty and
            // billtype is "A", the Load handler opens AGROUP.rpt from the reports folder.
            billformat = string.IsNullOrEmpty(tblbillformat) ? billtype : tblbillformat;
            alloweddecimalw = weightdecimal;
            session = ssn; subfirm = subfm.Text; firm = fm;
        }
        /// <summary>
        /// Sets the same bill, format, session and firm keys from plain strings and a list box's
        /// current text. It leaves the party fields and alloweddecimalw unchanged, so weights keep
        /// the default of 2 decimals.
        /// </summary>
        public void OTHERTRIPCFTDATA(ListBox bno, string ttype, string billtype, string ssn,  string subfm, string fm)
        {
            billno = bno.Text;
            triptype = ttype;
            billformat = billtype;
            session = ssn; subfirm = subfm; firm = fm;
        }
        #endregion
        #region PREVIEWPRINTFORM_LOAD
        /// <summary>
        /// Runs one query after another and finishes by handing a filled ReportDocument to the
        /// viewer. Any error shows its message and stops the rest of the steps. If no bill lines
        /// match, the viewer is left empty and no message is shown.
        /// </summary>
        private void PREVIEWPRINTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                sno = "Developed by TELRONO - +91-0000000000";
                // Only the first header/footer row for the sub-firm is used if several exist.
                string custquery = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                // SqlDataAdapter.Fill opens a closed connection itself and closes it again, so con
                // does not need opening here.
                da = new SqlDataAdapter(custquery, con);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_HEADERFOOTER");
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
                    // With no header row for this sub-firm, the bill prints without header or
                    // footer, points at the default logo path and turns image printing off.
                    bheader = ""; bfooter = ""; otherinfo = ""; imagepath = @"C:\TMSOFTWAREREPORTS\LOGO.jpg"; printimage = false;
                }
                // The firm table is matched by organization name against the sub-firm value.
                // TIN_No is later passed to the report as FGSTINNO.
                string pquery = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No,MSME_No,PAN_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(pquery, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", subfirm);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    phno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                    mobno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                    emailid = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                    gstinno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["TIN_No"].ToString();
                    cstno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["CST_No"].ToString();
                    msmeno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["MSME_No"].ToString();
                    panno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["PAN_No"].ToString();
                }
                // Fetches the from-party and to-party ids of each history row of this bill. The
                // five filters match those of the bill-lines query below, so the subreports
                // describe the same rows.
                string spartyid = ""; string epartyid = ""; string ppquery = "SELECT TELRONO_PREVIEWHISTORY.TH_FPartyId as MFPartyId,TELRONO_PREVIEWHISTORY.TH_TPartyId as MTPartyId FROM TELRONO_PREVIEWHISTORY where TELRONO_PREVIEWHISTORY.TH_No=@TH_No and TELRONO_PREVIEWHISTORY.TH_Type=@TH_Type and TELRONO_PREVIEWHISTORY.Session=@Session and TELRONO_PREVIEWHISTORY.SubFirm=@SubFirm and TELRONO_PREVIEWHISTORY.Firm=@Firm";
                da = new SqlDataAdapter(ppquery, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", billno);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "BILL");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dtSD = new DataTable(); da.Fill(dtSD);
                // When no history rows match, both party tables keep their previous values, which
                // are null on a freshly opened form.
                if (dtSD.Rows.Count > 0)
                {
                    #region PARTYDETAILS - SOURCE-DESTINATION
                    // Column names here must match the fields the first subreport expects, because
                    // the table is bound to it as is.
                    dtSource = new DataTable(); DataRow drSOURCE = null;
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

                    // Same layout as the source table, except the key column is MTPartyId, for the
                    // second subreport.
                    dtDestination = new DataTable(); DataRow drDESTINATION = null;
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
                    // Looks up each pair's parties one by one, so a bill with n history rows adds
                    // up to n source and n destination rows; repeated parties are added again.
                    foreach (DataRow drSD in dtSD.AsEnumerable())
                    {
                       #region PARTYSOURCE
                        string spquery = "SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.Country,TELRONO_PARTYMASTER.AadharNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTType,TELRONO_PARTYMASTER.CustomerType,TELRONO_PARTYMASTER.StateType from TELRONO_PARTYMASTER where TELRONO_PARTYMASTER.PartyId=@PartyId";
                        da = new SqlDataAdapter(spquery, con);
                        da.SelectCommand.Parameters.AddWithValue("@PartyId", drSD["MFPartyId"].ToString());
                        dsSOURCE = new DataSet(); da.Fill(dsSOURCE, "TELRONO_PARTYMASTER");
                        // A party id with no master row adds nothing, so that line has no source
                        // entry in the subreport.
                        if (dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                        {
                            // Builds a one-field address; DBNull.ToString() gives an empty string,
                            // so NULL parts are skipped like empty ones. With Address "12 Road",
                            // City "Pune", State "", Country "India" and PinCode "411001" the
                            // result is "12 Road, Pune\n, India - 411001". With a State of "MH" it
                            // becomes "12 Road, Pune, MH\n, India - 411001".
                            spartyid = string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                            spartyid += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                            // A line break follows the state part whether or not a state is
                            // present, so country and pincode always go on a second line.
                            spartyid += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                            spartyid += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                            // PinCode here and Pincode in the query differ only in case; DataRow
                            // column lookup by name ignores case when the name is unique.
                            spartyid += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim();
                            drSOURCE = dtSource.NewRow();
                            // The id comes from the history row, not the party master, so
                            // subreport rows carry the id as stored on the bill.
                            drSOURCE["MFPartyId"] = drSD["MFPartyId"].ToString();
                            drSOURCE["PartyName"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                            drSOURCE["Address"] = spartyid;
                            drSOURCE["City"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString();
                            drSOURCE["State"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString();
                            drSOURCE["Pincode"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Pincode"].ToString();
                            drSOURCE["Country"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString();
                            drSOURCE["AadharNo"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["AadharNo"].ToString();
                            drSOURCE["GSTIN"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                            drSOURCE["PanNo"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PanNo"].ToString();
                            dtSource.Rows.Add(drSOURCE);
                        }
                        #endregion
                        #region PARTYDESTINATION
                        // Uses the same party master query as the source lookup, keyed on the
                        // to-party id.
                        string epquery = "SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.Country,TELRONO_PARTYMASTER.AadharNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTType,TELRONO_PARTYMASTER.CustomerType,TELRONO_PARTYMASTER.StateType from TELRONO_PARTYMASTER where TELRONO_PARTYMASTER.PartyId=@PartyId";
                        da = new SqlDataAdapter(epquery, con);
                        da.SelectCommand.Parameters.AddWithValue("@PartyId", drSD["MTPartyId"].ToString());
                        dsDESTINATION = new DataSet(); da.Fill(dsDESTINATION, "TELRONO_PARTYMASTER");
                        if (dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                        {
                            epartyid = string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                            epartyid += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                            // Same line-break rule as the source address: the break is added
                            // whether or not a state is present.
                            epartyid += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                            epartyid += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                            epartyid += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim();
                            drDESTINATION = dtDestination.NewRow();
                            drDESTINATION["MTPartyId"] = drSD["MTPartyId"].ToString();
                            drDESTINATION["PartyName"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                            drDESTINATION["Address"] = epartyid;
                            drDESTINATION["City"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString();
                            drDESTINATION["State"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString();
                            drDESTINATION["Pincode"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Pincode"].ToString();
                            drDESTINATION["Country"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString();
                            drDESTINATION["AadharNo"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["AadharNo"].ToString();
                            drDESTINATION["GSTIN"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                            drDESTINATION["PanNo"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PanNo"].ToString();
                            dtDestination.Rows.Add(drDESTINATION);
                        }
                        #endregion
                    }
                }
                // INNER JOINs drop any history row whose bill-to party, vehicle number or sub-firm
                // has no match in the party, vehicle or header table. The ORDER BY sorts by the
                // text before the first digit of TH_BiltyNo, then by the first run of digits as a
                // number. Appending '0' lets a bilty number with no digits keep its whole text as
                // the prefix, and appending 't' finds the end of a digit run at the string's end.
                // For example, "A10" gives prefix "A" and number 10 (digits start at 2, the run
                // ends at 3, length 2), so A2, A10 and B1 sort in that order.
                string dquery = "SELECT TELRONO_PREVIEWHISTORY.TH_ID,TELRONO_PREVIEWHISTORY.TH_No,TELRONO_PREVIEWHISTORY.TH_ARReceiptNo, TELRONO_PREVIEWHISTORY.TH_Date,TELRONO_PREVIEWHISTORY.TH_BiltyDate,TELRONO_PREVIEWHISTORY.TH_BiltyNo, TELRONO_PREVIEWHISTORY.TH_VehicleNo, TELRONO_PREVIEWHISTORY.TH_FPartyId as MFPartyId, TELRONO_PREVIEWHISTORY.TH_FPartyName as MFPartyName,TELRONO_PREVIEWHISTORY.TH_TPartyId as MTPartyId, TELRONO_PREVIEWHISTORY.TH_TPartyName as MTPartyName, TELRONO_PREVIEWHISTORY.TH_HSNSAC, TELRONO_PREVIEWHISTORY.TH_VehicleType,TELRONO_PREVIEWHISTORY.TH_TripType,TELRONO_PREVIEWHISTORY.TH_FromWP,TELRONO_PREVIEWHISTORY.TH_ToWP,TELRONO_PREVIEWHISTORY.TH_PARTICULAR,TELRONO_PREVIEWHISTORY.TH_SACCODE, TELRONO_PREVIEWHISTORY.TH_TDAYTRIP,TELRONO_PREVIEWHISTORY.TH_DAYTRIP,TELRONO_PREVIEWHISTORY.TH_CFT,TELRONO_PREVIEWHISTORY.TH_TOTALCFT,TELRONO_PREVIEWHISTORY.TH_RATE,TELRONO_PREVIEWHISTORY.TH_GrossWeight,TELRONO_PREVIEWHISTORY.TH_TareWeight,TELRONO_PREVIEWHISTORY.TH_LWPER,TELRONO_PREVIEWHISTORY.TH_NetWeight,TELRONO_PREVIEWHISTORY.TH_LRWeight,TELRONO_PREVIEWHISTORY.TH_RecvdWeight,TELRONO_PREVIEWHISTORY.TH_FreightWeight,TELRONO_PREVIEWHISTORY.TH_BillWeight,TELRONO_PREVIEWHISTORY.TH_FreightRate,TELRONO_PREVIEWHISTORY.TH_BillRate,TELRONO_PREVIEWHISTORY.TH_TAXCODE,TELRONO_PREVIEWHISTORY.TH_DISCPER,TELRONO_PREVIEWHISTORY.TH_DISCAMT,TELRONO_PREVIEWHISTORY.TH_AMOUNT,TELRONO_PREVIEWHISTORY.TH_TAX,TELRONO_PREVIEWHISTORY.TH_TAXAMT,TELRONO_PREVIEWHISTORY.TH_NONTAXAMT,TELRONO_PREVIEWHISTORY.TH_TAXPER,TELRONO_PREVIEWHISTORY.TH_SGSTPER,TELRONO_PREVIEWHISTORY.TH_SGSTAMT,TELRONO_PREVIEWHISTORY.TH_CGSTPER,TELRONO_PREVIEWHISTORY.TH_CGSTAMT,TELRONO_PREVIEWHISTORY.TH_CESSPER,TELRONO_PREVIEWHISTORY.TH_CESSAMT,TELRONO_PREVIEWHISTORY.TH_ROUNDOFF,TELRONO_PREVIEWHISTORY.TH_ISTDS,TELRONO_PREVIEWHISTORY.TH_TDSPER,TELRONO_PREVIEWHISTORY.TH_TDSAMT,TELRONO_PREVIEWHISTORY.TH_ISFUEL,TELRONO_PREVIEWHISTORY.TH_FUELQUANTITY,TELRONO_PREVIEWHISTORY.TH_FUELAMT,TELRONO_PREVIEWHISTORY.TH_AdjustFuel,TELRONO_PREVIEWHISTORY.TH_DriverTripAmt,TELRONO_PREVIEWHISTORY.TH_AdjustCash,TELRONO_PREVIEWHISTORY.TH_LoadingRate,TELRONO_PREVIEWHISTORY.TH_LoadingAmount,TELRONO_PREVIEWHISTORY.TH_UnLoadingRate,TELRONO_PREVIEWHISTORY.TH_UnLoadingAmount,TELRONO_PREVIEWHISTORY.TH_AltSlipNo,TELRONO_PREVIEWHISTORY.TH_DEFAMT,TELRONO_PREVIEWHISTORY.TH_PFUELAMT,TELRONO_PREVIEWHISTORY.TH_IFUELAMT,TELRONO_PREVIEWHISTORY.TH_ISDISC,TELRONO_PREVIEWHISTORY.TH_GROSSAMOUNT,TELRONO_PREVIEWHISTORY.TH_EXTRALABEL1,TELRONO_PREVIEWHISTORY.TH_EXPENSESAL,TELRONO_PREVIEWHISTORY.TH_EXPENSES,TELRONO_PREVIEWHISTORY.TH_EXTRALABEL2,TELRONO_PREVIEWHISTORY.TH_HAULTINGAL,TELRONO_PREVIEWHISTORY.TH_HAULTING,TELRONO_PREVIEWHISTORY.TH_EXTRALABEL3,TELRONO_PREVIEWHISTORY.TH_EXTRAAL,TELRONO_PREVIEWHISTORY.TH_EXTRA,TELRONO_PREVIEWHISTORY.TH_TDSROUNDOFF,TELRONO_PREVIEWHISTORY.TH_ERTripRemark,TELRONO_PREVIEWHISTORY.TH_Remark,TELRONO_PREVIEWHISTORY.TH_CTBTYPE,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.MobileNo,TELRONO_PARTYMASTER.EmailId,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.CustomerType,TELRONO_VEHICLEMASTER.VEHICLETYPE,TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE FROM TELRONO_PREVIEWHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_PREVIEWHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_VEHICLEMASTER ON TELRONO_PREVIEWHISTORY.TH_VehicleNo=TELRONO_VEHICLEMASTER.VEHICLENO INNER JOIN TELRONO_HEADERFOOTER ON TELRONO_PREVIEWHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM  where TELRONO_PREVIEWHISTORY.TH_No=@TH_No and TELRONO_PREVIEWHISTORY.TH_Type=@TH_Type and TELRONO_PREVIEWHISTORY.Session=@Session and TELRONO_PREVIEWHISTORY.SubFirm=@SubFirm and TELRONO_PREVIEWHISTORY.Firm=@Firm order by LEFT(TELRONO_PREVIEWHISTORY.TH_BiltyNo,PATINDEX('%[0-9]%',TELRONO_PREVIEWHISTORY.TH_BiltyNo + '0')-1), CONVERT(INT,SUBSTRING(TELRONO_PREVIEWHISTORY.TH_BiltyNo, PATINDEX('%[0-9]%', TELRONO_PREVIEWHISTORY.TH_BiltyNo), PATINDEX('%[0-9][^0-9]%', TELRONO_PREVIEWHISTORY.TH_BiltyNo + 't') - PATINDEX('%[0-9]%', TELRONO_PREVIEWHISTORY.TH_BiltyNo) + 1))";
                da = new SqlDataAdapter(dquery, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", billno);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "BILL");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                // The history filters use "BILL" as the type, so only bill entries are read,
                // whichever setter supplied the keys.
                dt = new DataTable(); da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    rd = new ReportDocument();
                    // The report file name is the bill format followed by "GROUP.rpt", so each
                    // format needs a matching file in that folder or Load throws and the message
                    // is shown.
                    rd.Load(@"C:\TMSOFTWAREREPORTS\" + billformat + "GROUP.rpt");
                    // Subreport positions are fixed: index 0 must be the source-party subreport
                    // and index 1 the destination one; swapping them swaps the data.
                    rd.Subreports[0].SetDataSource(dtSource);
                    rd.Subreports[1].SetDataSource(dtDestination);
                    // Parameters are set after all data sources; each name used here must exist as
                    // a parameter in the report file, or the call throws.
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("FIRM", firm);
                    rd.SetParameterValue("SUBFIRM", subfirm);
                    rd.SetParameterValue("BILLHEADER", bheader);
                    rd.SetParameterValue("BILLFOOTER", bfooter);
                    rd.SetParameterValue("OTHERINFO", otherinfo);
                    rd.SetParameterValue("IMAGEPATH", imagepath);
                    rd.SetParameterValue("PRINTIMAGE", printimage);
                    rd.SetParameterValue("PHONENO", phno);
                    rd.SetParameterValue("MOBILENO", mobno);
                    rd.SetParameterValue("EMAILID", emailid);
                    rd.SetParameterValue("FGSTINNO", gstinno);
                    rd.SetParameterValue("MSMENO", msmeno);
                    rd.SetParameterValue("PANNO", panno);
                    rd.SetParameterValue("SNO", sno);
                    rd.SetParameterValue("AllowedDecimalW", alloweddecimalw);
                    // Assigning the source is what makes the viewer render; nothing is shown until
                    // this point.
                    crystalReportViewer1.ReportSource = rd;
                }
            }
            catch (SqlException exSql) { MessageBox.Show(exSql.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }
        #endregion
        #region KEYDOWN
        /// <summary>
        /// KeyPreview is on for this form, so Escape reaches this handler even while the report
        /// viewer has focus.
        /// </summary>
        private void PREVIEWOUTWARDBILLPRINTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
        #endregion

        /// <summary>
        /// Releases report resources on every close, whether started by Escape, the window button
        /// or the owner.
        /// </summary>
        private void PREVIEWOUTWARDBILLPRINTFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (crystalReportViewer1 != null)
                {
                    // The viewer is detached first so it no longer refers to the document that is
                    // closed and disposed next.
                    crystalReportViewer1.ReportSource = null;
                }

                // Close and dispose the report document
                if (rd != null)
                {
                    // rd is null when the bill had no lines or the load failed before creating it,
                    // so closing and disposing happen only when a document exists.
                    rd.Close();
                    rd.Dispose();
                    rd = null;
                }

                // Forces a collection and waits for finalizers, so objects released above are
                // finalized before the form finishes closing.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // A failure here only shows a message; the form still closes because the event is
                // not cancelled.
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }
    }
}
