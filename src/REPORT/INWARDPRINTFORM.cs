/*
 * Shows one inward bill as a Crystal Reports document in a full-window viewer. A caller first
 * stores the bill number, bill format, session, sub-firm and firm in fields through TRIPCFTDATA or
 * OTHERTRIPCFTDATA. That call needs to come before the form is shown, because the Load handler
 * reads these fields. Load then reads the header/footer and firm contact rows, builds source and
 * destination party tables from the bill's trips, queries the trip rows, loads the .rpt file named
 * after the bill format and binds all of this to it. Escape closes the form, and closing releases
 * the report document.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using CrystalDecisions.Shared;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;
using CrystalDecisions.CrystalReports.Engine;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class INWARDPRINTFORM : Form
    {
        /// <summary>
        /// One connection, built in the constructor and shared by every adapter in Load.
        /// SqlDataAdapter.Fill opens and closes a closed connection by itself, and Load's finally
        /// block also closes it.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Reassigned for each query in Load, so it only ever holds the adapter of the latest
        /// query.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        DataSet dsSOURCE, dsDESTINATION;
        DataTable dt, dtSD;
        /// <summary>
        /// Built in Load only when the party-id query returns rows, and otherwise left null. They
        /// feed subreports 0 and 1.
        /// </summary>
        DataTable dtSource, dtDestination;
        /// <summary>
        /// Created in Load and closed, disposed and set to null in FormClosing.
        /// </summary>
        ReportDocument rd;
        bool printimage;
        /// <summary>
        /// Report parameter values. Each stays "" when its lookup finds no row, except those the
        /// header/footer else-branch sets.
        /// </summary>
        string sno = "", bheader = "", bfooter = "", otherinfo = "", imagepath = "", phno = "", mobno = "", emailid = "", gstinno = "", cstno = "";
        /// <summary>
        /// rpttitle starts as "N" and is overwritten from the ini file. billformat is the prefix of
        /// the .rpt file name that Load opens.
        /// </summary>
        string tblbillformat = "", billformat = "", rpttitle = "N";
        /// <summary>
        /// Decimal places for weights, passed to the report as AllowedDecimalW. It stays 2 unless
        /// TRIPCFTDATA sets it.
        /// </summary>
        int alloweddecimalw = 2;
        string billno, billtoid = "", billtoname = "", triptype;
        string session, subfirm,firm;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The connection string is copied from dlac.SqlCon after CreateConnection. The
        /// SqlConnection built here is a separate object and is not opened here.
        /// </summary>
        public INWARDPRINTFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Reads the control texts once, at the time of the call. Later edits in those controls do
        /// not reach the report. Party code and name are trimmed, but the bill number is not.
        /// </summary>
        public void TRIPCFTDATA(TextBox bno,TextBox partycode, TextBox partyname, ComboBox cmbbillformat, string billtype, int weightdecimal, string ssn, ComboBox subfm, string fm)
        {
            billno = bno.Text;
            billtoid = partycode.Text.Trim();
            billtoname = partyname.Text.Trim();
            tblbillformat = cmbbillformat.Text;
            // When the combo text is null or "", the passed bill type is used. For example, combo
            // "" and billtype "X" give billformat "X" and the file
            // C:\TMSOFTWAREREPORTS\XINGROUP.rpt. Whitespace-only combo text is not empty, so it
            // would be kept.
            billformat = string.IsNullOrEmpty(tblbillformat) ? billtype : tblbillformat;
            alloweddecimalw = weightdecimal;
            session = ssn;
            subfirm = subfm.Text;
            firm = fm;
        }

        /// <summary>
        /// A ListBox's Text is the text of its selected item. billformat is set with no fallback
        /// here, and billtoid and billtoname stay "", so a report title built later shows only the
        /// bill number and "()".
        /// </summary>
        public void OTHERTRIPCFTDATA(ListBox bno, string ttype, string billtype,string ssn,string subfm,string fm)
        {
            billno = bno.Text;
            triptype = ttype;
            billformat = billtype;
            session = ssn;
            subfirm = subfm;
            firm = fm;
        }

        /// <summary>
        /// Every query and the report setup share one try block. Any failure shows its message and
        /// leaves the viewer empty, and the finally block closes the connection.
        /// </summary>
        private void INWARDPRINTFORM_Load(object sender, EventArgs e)
        {
           
            try
            {
                // The settings file path is fixed. Only an RPTTITLE value of exactly "Y" turns on
                // the custom report title below.
                IniFile intfile = new IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");
                rpttitle = intfile.IniReadValue("SP", "RPTTITLE");

                // Passed unchanged to the report as the SNO parameter.
                sno = "Developed by TELRONO - +91-9000000000";
                // Header, footer, extra text and logo settings are keyed by sub-firm. When several
                // rows match, only the first is used.
                string sql = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(sql, con);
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
                    // No header/footer row: the text is cleared and a fixed default logo path is
                    // used, with image printing off. otherinfo keeps its earlier value, which
                    // starts as "".
                    bheader = "";
                    bfooter = "";
                    imagepath = @"C:\TMSOFTWAREREPORTS\LOGO.jpg";
                    printimage = false;
                }

                // Contact details are matched by Organization_Name against the sub-firm text, and
                // only the first row is read. With no match, the contact fields stay "".
                string queao = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(queao, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", subfirm);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    // gstinno is sent to the report as FGSTINNO.
                    phno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                    mobno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                    emailid = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                    gstinno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["TIN_No"].ToString();
                    cstno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["CST_No"].ToString();
                }
                //-------------Source & Destination---------//

                string sour_addressp = "", dest_addressp = "";
                // Fetches only the from- and to-party ids of the bill's trips. It uses the same
                // five filters as the main query below, with the type fixed to "INWARD BILL".
                string getaddrestloc = "SELECT TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId FROM TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                da = new SqlDataAdapter(getaddrestloc, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", billno);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "INWARD BILL");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dtSD = new DataTable();
                da.Fill(dtSD);
                // With no trip rows, dtSource and dtDestination are not created and remain null.
                if (dtSD.Rows.Count > 0)
                {
                    dtSource = new DataTable();
                    DataRow drsource = null;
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
                    DataRow drdest = null;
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

                    // Each trip row adds at most one source row and one destination row. Trips
                    // that share a party therefore add repeated rows for it.
                    foreach (DataRow sqldrd in dtSD.AsEnumerable())
                    {
                        // Reset for each trip, so one trip's address text is not appended to the
                        // next.
                        sour_addressp = "";
                        dest_addressp = "";

                        // When the from-party id has no master row, no source row is added. The
                        // source and destination tables can then hold different numbers of rows.
                        string aloc = "SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.Country,TELRONO_PARTYMASTER.AadharNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTType,TELRONO_PARTYMASTER.CustomerType,TELRONO_PARTYMASTER.StateType from TELRONO_PARTYMASTER where TELRONO_PARTYMASTER.PartyId=@PartyId";
                        da = new SqlDataAdapter(aloc, con);
                        da.SelectCommand.Parameters.AddWithValue("@PartyId", sqldrd["MFPartyId"].ToString());
                        dsSOURCE = new DataSet();
                        da.Fill(dsSOURCE, "TELRONO_PARTYMASTER");
                        if (dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                        {
                            // Address text is built piece by piece. For example, Address "12 Main
                            // Rd", City "Pune", State "MH", Country "India" and PinCode "411001"
                            // give "12 Main Rd, Pune, MH\n, India - 411001". NULL columns become
                            // "" through ToString and are skipped. The emptiness check runs before
                            // trimming, so a whitespace-only value still adds its separator.
                            sour_addressp += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                            sour_addressp += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                            // The line break is added even when State is empty, so the country and
                            // pin code always start a second line.
                            sour_addressp += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                            sour_addressp += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                            sour_addressp += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim();
                            // Besides the combined Address, the row keeps the raw city, state, pin
                            // code and country for the subreport.
                            drsource = dtSource.NewRow();
                            drsource["MFPartyId"] = sqldrd["MFPartyId"].ToString();
                            drsource["PartyName"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                            drsource["Address"] = sour_addressp;
                            drsource["City"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString();
                            drsource["State"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString();
                            drsource["Pincode"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Pincode"].ToString();
                            drsource["Country"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString();
                            drsource["AadharNo"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["AadharNo"].ToString();
                            drsource["GSTIN"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                            drsource["PanNo"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PanNo"].ToString();
                            dtSource.Rows.Add(drsource);
                        }

                        // Same lookup as for the source, but for the to-party id.
                        string qloc = "SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.Country,TELRONO_PARTYMASTER.AadharNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTType,TELRONO_PARTYMASTER.CustomerType,TELRONO_PARTYMASTER.StateType from TELRONO_PARTYMASTER where TELRONO_PARTYMASTER.PartyId=@PartyId";
                        da = new SqlDataAdapter(qloc, con);
                        da.SelectCommand.Parameters.AddWithValue("@PartyId", sqldrd["MTPartyId"].ToString());
                        dsDESTINATION = new DataSet();
                        da.Fill(dsDESTINATION, "TELRONO_PARTYMASTER");
                        if (dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                        {
                            // Follows the same joining rules as the source address, including the
                            // line break after the state position.
                            dest_addressp += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                            dest_addressp += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                            dest_addressp += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                            dest_addressp += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                            dest_addressp += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim();
                            drdest = dtDestination.NewRow();
                            drdest["MTPartyId"] = sqldrd["MTPartyId"].ToString();
                            drdest["PartyName"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                            drdest["Address"] = dest_addressp;
                            drdest["City"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString();
                            drdest["State"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString();
                            drdest["Pincode"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Pincode"].ToString();
                            drdest["Country"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString();
                            drdest["AadharNo"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["AadharNo"].ToString();
                            drdest["GSTIN"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                            drdest["PanNo"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PanNo"].ToString();
                            dtDestination.Rows.Add(drdest);
                        }
                    }
                }

                // Inner joins drop any trip row without a matching bill-to party, vehicle or
                // header/footer row. Rows are sorted by bilty number: first by the text before its
                // first digit, then by its first run of digits as an integer. For "A10", LEFT
                // takes PATINDEX('%[0-9]%','A100')-1 = 1 character, "A", and SUBSTRING takes 3-2+1
                // = 2 digits from position 2, "10". So "A9" sorts before "A10".
                string sql1 = "SELECT TELRONO_TRIPHISTORY.TH_ID,TELRONO_TRIPHISTORY.TH_No,TH_InwardInvoiceNo,TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BiltyDate,TELRONO_TRIPHISTORY.TH_BiltyNo, TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId, TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId, TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName, TELRONO_TRIPHISTORY.TH_HSNSAC, TELRONO_TRIPHISTORY.TH_VehicleType,TELRONO_TRIPHISTORY.TH_TripType,TELRONO_TRIPHISTORY.TH_PARTICULAR,TELRONO_TRIPHISTORY.TH_SACCODE, TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_DAYTRIP,TELRONO_TRIPHISTORY.TH_CFT,TELRONO_TRIPHISTORY.TH_TOTALCFT,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_GrossWeight,TELRONO_TRIPHISTORY.TH_TareWeight,TELRONO_TRIPHISTORY.TH_LWPER,TELRONO_TRIPHISTORY.TH_NetWeight,TELRONO_TRIPHISTORY.TH_LRWeight,TELRONO_TRIPHISTORY.TH_RecvdWeight,TELRONO_TRIPHISTORY.TH_FreightWeight,TELRONO_TRIPHISTORY.TH_BillWeight,TELRONO_TRIPHISTORY.TH_FreightRate,TELRONO_TRIPHISTORY.TH_BillRate,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_ISTDS,TELRONO_TRIPHISTORY.TH_TDSPER,TELRONO_TRIPHISTORY.TH_TDSAMT,TELRONO_TRIPHISTORY.TH_ISFUEL,TELRONO_TRIPHISTORY.TH_FUELAMT,TELRONO_TRIPHISTORY.TH_AdjustFuel,TELRONO_TRIPHISTORY.TH_DriverTripAmt,TELRONO_TRIPHISTORY.TH_AdjustCash,TELRONO_TRIPHISTORY.TH_LoadingRate,TELRONO_TRIPHISTORY.TH_LoadingAmount,TELRONO_TRIPHISTORY.TH_UnLoadingRate,TELRONO_TRIPHISTORY.TH_UnLoadingAmount,TELRONO_TRIPHISTORY.TH_AltSlipNo,TELRONO_TRIPHISTORY.TH_DEFAMT,TELRONO_TRIPHISTORY.TH_PFUELAMT,TELRONO_TRIPHISTORY.TH_IFUELAMT,TELRONO_TRIPHISTORY.TH_ISDISC,TELRONO_TRIPHISTORY.TH_EXTRALABEL4,TELRONO_TRIPHISTORY.TH_SHORTAGEAL,TELRONO_TRIPHISTORY.TH_SHORTAGE,TELRONO_TRIPHISTORY.TH_EXTRALABEL1,TELRONO_TRIPHISTORY.TH_FUELAL,TELRONO_TRIPHISTORY.TH_IWBFUELAMT,TELRONO_TRIPHISTORY.TH_EXTRALABEL2,TELRONO_TRIPHISTORY.TH_EXPENSESAL,TELRONO_TRIPHISTORY.TH_EXPENSES,TELRONO_TRIPHISTORY.TH_EXTRALABEL3,TELRONO_TRIPHISTORY.TH_EXTRAAL,TELRONO_TRIPHISTORY.TH_EXTRA,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_TDSROUNDOFF,TELRONO_TRIPHISTORY.TH_Remark,TELRONO_TRIPHISTORY.TH_CTBTYPE,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.CustomerType,TELRONO_VEHICLEMASTER.VEHICLETYPE,TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_VEHICLEMASTER ON TELRONO_TRIPHISTORY.TH_VehicleNo=TELRONO_VEHICLEMASTER.VEHICLENO INNER JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by LEFT(TELRONO_TRIPHISTORY.TH_BiltyNo,PATINDEX('%[0-9]%',TELRONO_TRIPHISTORY.TH_BiltyNo + '0')-1), CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_BiltyNo, PATINDEX('%[0-9]%', TELRONO_TRIPHISTORY.TH_BiltyNo), PATINDEX('%[0-9][^0-9]%', TELRONO_TRIPHISTORY.TH_BiltyNo + 't') - PATINDEX('%[0-9]%', TELRONO_TRIPHISTORY.TH_BiltyNo) + 1))";

                da = new SqlDataAdapter(sql1, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", billno);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "INWARD BILL");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // With no trip rows, no report is loaded, and the viewer stays empty without a
                // message.
                if (dt.Rows.Count > 0)
                {
                    rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The file name is the bill format followed by "INGROUP.rpt" in a fixed
                    // folder.
                    rd.Load(@"C:\TMSOFTWAREREPORTS\" + billformat+ "INGROUP.rpt");
                    // Subreports are chosen by position, so the order inside the .rpt file decides
                    // which one gets the source parties and which one gets the destination
                    // parties.
                    rd.Subreports[0].SetDataSource(dtSource);
                    rd.Subreports[1].SetDataSource(dtDestination);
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
                    rd.SetParameterValue("SNO", sno);
                    // Sets the number of weight decimal places for the report's formatting.
                    rd.SetParameterValue("AllowedDecimalW", alloweddecimalw);
                   
                    
                    // The check is exact and case-sensitive: "y" or a missing value leaves the
                    // title saved in the .rpt.
                    if (rpttitle.Equals("Y"))
                    {
                        // The title is the bill number after REPLACEPATTERN.GetReplaceValue, then
                        // a space, the bill-to name and the id in brackets, for example "<value>
                        // Name(P1)".
                        rd.SummaryInfo.ReportTitle = REPLACEPATTERN.GetReplaceValue(billno) + " " + billtoname + "(" + billtoid + ")";
                    }
                 
                    // Binding the document to the viewer is what shows it. Nothing is displayed
                    // before this line.
                    crystalReportViewer1.ReportSource = rd;
                 
                }
            }
            catch (SqlException o)
            {
                // SqlException has to be caught before Exception, because C# rejects a catch for a
                // derived type placed after its base type. Both handlers show only the message.
                MessageBox.Show(o.Message);
            }
            catch (Exception o)
            {
                MessageBox.Show(o.Message);
            }
            finally
            {
                // Closing a connection that is already closed has no effect, so this is safe to
                // reach after any error.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees Escape before the focused viewer
        /// does.
        /// </summary>
        private void INWARDPRINTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// The viewer is detached first, so it no longer refers to the document that is closed and
        /// disposed next.
        /// </summary>
        private void INWARDPRINTFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Release the report document and clean up resources
                if (crystalReportViewer1 != null)
                {
                    crystalReportViewer1.ReportSource = null;
                }

                if (rd != null)
                {
                    // Close and then Dispose release the loaded report. Setting rd to null makes a
                    // second pass skip this block.
                    rd.Close();
                    rd.Dispose();
                    rd = null;
                }

                // Force garbage collection
                GC.Collect();
                // Blocks until finalizers queued by the collection above have run, so their
                // cleanup finishes before the form goes away.
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // Only reports the error. e.Cancel is not set, so the form still closes.
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }
    }
}
