/*
 * Shows one bill in a Crystal Reports viewer. A caller first stores the bill number, bill-to
 * party, report format, weight decimals, session, subfirm and firm through TRIPCFTDATA or
 * OTHERTRIPCFTDATA; this must happen before the form loads, because the Load handler reads those
 * fields. On Load, parameterised queries on one shared connection fetch header/footer settings,
 * firm contact details, the consignor and consignee of each trip, and the trip rows joined to
 * party, vehicle and header data. These tables and values are bound to a .rpt file chosen by the
 * format name; closing the form detaches and disposes that report.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;
using CrystalDecisions.CrystalReports.Engine;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    /// <summary>
    /// Fields carry values from the data-setting methods and from the lookups in Load until they
    /// are handed to the report as data sources or parameters.
    /// </summary>
    public class BILLPRINTFORM : Form
    {
        /// <summary>
        /// The one connection used by every adapter in Load; it is built in the constructor and
        /// closed in Load's finally block.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Reassigned for each query in Load, so it holds only the last adapter built.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        DataSet dsSOURCE;
        DataSet dsDESTINATION;
        /// <summary>
        /// Main trip rows that become the report's own data source.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Consignor and consignee ids per trip, the input for building dtSource and dtDestination.
        /// </summary>
        DataTable dtSD;
        /// <summary>
        /// Composed consignor and consignee rows that feed the first and second subreport.
        /// </summary>
        DataTable dtSource;
        DataTable dtDestination;

        /// <summary>
        /// Firm contact fields start as empty strings and take only ToString() results, so the
        /// report parameters built from them are never null.
        /// </summary>
        string sno = "";
        string  phno = "";
        string mobno = "";
        string emailid = "";
        string gstinno = "";
        string cstno = "";
        string msmeno = "";
        string panno = "";
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Weight decimals for the AllowedDecimalW parameter; only TRIPCFTDATA changes it, so the
        /// OTHERTRIPCFTDATA path keeps 2.
        /// </summary>
        int alloweddecimalw = 2;
        
        /// <summary>
        /// Stays null until Load finds trip rows; FormClosing checks it before release.
        /// </summary>
        private ReportDocument rd = null;

        /// <summary>
        /// Filled in Load from the header/footer row of the subfirm, or set to defaults when that
        /// row is missing.
        /// </summary>
        bool printimage;
        string bheader;
        string bfooter;
        string otherinfo;
        string imagepath;

        /// <summary>
        /// billformat is the prefix of the report file name; rpttitle is replaced by the INI value
        /// in Load and only "Y" sets a report title.
        /// </summary>
        string tblbillformat = "";
        string billformat = "";
        string rpttitle = "N";
        string billtoid = "";
        string billtoname = "";

        /// <summary>
        /// Detaches the viewer before closing rd, so the viewer no longer refers to the report
        /// while it is being disposed; rd is set to null so a second pass skips it. GC.Collect
        /// followed by WaitForPendingFinalizers forces a collection and waits for finalizers to
        /// finish. Errors are shown, not rethrown, so the close goes on.
        /// </summary>
        private void BILLPRINTFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // releases the viewer's link to the report
                if (this.crystalReportViewer1 != null)
                    this.crystalReportViewer1.ReportSource = null;

                // releases the report's link to the database connection
                if (this.rd != null)
                {
                    this.rd.Close();
                    this.rd.Dispose();
                    this.rd = null;
                }

                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }

        /// <summary>
        /// CreateConnection must run before dlac.SqlCon is read; the form then builds its own
        /// SqlConnection object from the same connection string.
        /// </summary>
        public BILLPRINTFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Copies the caller's control values into fields for Load. Bill number and party fields
        /// are trimmed, the format text is not. An empty format box falls back to billtype: with
        /// box text "" and billtype "STD", billformat is "STD" and Load opens STDGROUP.rpt.
        /// </summary>
        public void TRIPCFTDATA(TextBox bno, TextBox partycode, TextBox partyname, ComboBox cmbbillformat, string billtype, int weightdecimal, string ssn, ComboBox subfm, string fm)
        {
            billno = bno.Text.Trim(); 
            billtoid = partycode.Text.Trim();
            billtoname = partyname.Text.Trim();
            tblbillformat = cmbbillformat.Text;
            billformat = string.IsNullOrEmpty(tblbillformat) ? billtype : tblbillformat;
            alloweddecimalw = weightdecimal;
            session = ssn;
            subfirm = subfm.Text;
            firm = fm;
        }

        string billno;
        string triptype;
        string session;
        string subfirm;
        string firm;

        /// <summary>
        /// Second entry point; ListBox.Text gives the selected item's text. It leaves billtoid,
        /// billtoname and alloweddecimalw untouched, so a title built in Load uses their existing
        /// values.
        /// </summary>
        public void OTHERTRIPCFTDATA(ListBox bno, string ttype, string billtype, string ssn, string subfm, string fm)
        {
            billno = bno.Text; 
            triptype = ttype;
            billformat = billtype;
            session = ssn;
            subfirm = subfm;
            firm = fm;
        }

        /// <summary>
        /// Runs the lookups in a fixed order: settings, firm, parties, then trips. The report is
        /// created only at the end, after every value it needs is in place. Any failure shows its
        /// message and leaves the viewer empty.
        /// </summary>
        private void BILLPRINTTRIPCFTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Only an RPTTITLE value of exactly "Y" turns on the report title set later in
                // this method.
                IniFile settngs = new IniFile(@"C:\TMSOFTWAREREPORTS\SETTING.ini");
                rpttitle = settngs.IniReadValue("SP", "RPTTITLE");
                sno = "Developed by TELRONO - +91-5550100000";

                // A. Load Generic Settings
                string GETGRIDCOLUMNS = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(GETGRIDCOLUMNS, con);
                
                // The header/footer row is matched by the subfirm text taken from the caller.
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
                    // With no header/footer row the texts are blank, a fixed logo path is used and
                    // image printing is off.
                    bheader = ""; bfooter = ""; otherinfo = "";
                    imagepath = @"C:\TMSOFTWAREREPORTS\LOGO.jpg"; 
                    printimage = false;
                }

                // B. Load Company Details
                string GETORGANIZATIONDET = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No,MSME_No,PAN_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(GETORGANIZATIONDET, con);
                
                // The firm row is matched on Organization_Name using the subfirm value, not firm;
                // when no row matches, the contact fields keep their earlier values.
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

                // C. Load consignor and consignee details of each trip
                string fromaddress = "";
                string toaddress = "";
                // Uses the same five filters as the main trip query, with TH_Type fixed to "BILL",
                // to list the from-party and to-party id of each trip in the bill.
                string getPartyIDsSQL = @"SELECT TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId, TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId FROM TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                da = new SqlDataAdapter(getPartyIDsSQL, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", billno);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "BILL");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                
                dtSD = new DataTable();
                da.Fill(dtSD);

                // The two party tables are created only when at least one trip row is found.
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
                    DataRow drdestination = null;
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

                    // Runs one master lookup per party per trip. A party id absent from the master
                    // adds no row, and a party repeated across trips adds one row per trip.
                    foreach (DataRow item in dtSD.AsEnumerable())
                    {
                        // Reset for each trip so one party's address never carries into the next.
                        fromaddress = "";
                        toaddress = "";

                        // 1. FROM Party
                        string GETSOURCE = "SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.Country,TELRONO_PARTYMASTER.AadharNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTType,TELRONO_PARTYMASTER.CustomerType,TELRONO_PARTYMASTER.StateType from TELRONO_PARTYMASTER where TELRONO_PARTYMASTER.PartyId=@PartyId";
                        da = new SqlDataAdapter(GETSOURCE, con);
                        da.SelectCommand.Parameters.AddWithValue("@PartyId", item["MFPartyId"].ToString());
                        dsSOURCE = new DataSet();
                        da.Fill(dsSOURCE, "TELRONO_PARTYMASTER");
                        if (dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                        {
                            DataRow party = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0];
                            // Builds a two-line address. NULL columns give "" through ToString()
                            // and are skipped. Example: Address "12 Road", City "Pune", State
                            // "MH", Country "India", PinCode "411001" gives "12 Road, Pune, MH\n,
                            // India - 411001". The newline is added even when State is empty.
                            // "PinCode" resolves to the Pincode column because DataTable column
                            // lookup ignores case when no exact match exists.
                            fromaddress += string.IsNullOrEmpty(party["Address"].ToString()) ? "" : party["Address"].ToString().Trim();
                            fromaddress += string.IsNullOrEmpty(party["City"].ToString()) ? "" : ", " + party["City"].ToString().Trim();
                            fromaddress += string.IsNullOrEmpty(party["State"].ToString()) ? "\n" : ", " + party["State"].ToString().Trim() + "\n";
                            fromaddress += string.IsNullOrEmpty(party["Country"].ToString()) ? "" : ", " + party["Country"].ToString().Trim();
                            fromaddress += string.IsNullOrEmpty(party["PinCode"].ToString()) ? "" : " - " + party["PinCode"].ToString().Trim();

                            // Address holds the composed text, while City, State, Pincode and
                            // Country keep their raw master values next to the trip's party id.
                            drsource = dtSource.NewRow();
                            drsource["MFPartyId"] = item["MFPartyId"].ToString();
                            drsource["PartyName"] = party["PartyName"].ToString();
                            drsource["Address"] = fromaddress;
                            drsource["City"] = party["City"].ToString();
                            drsource["State"] = party["State"].ToString();
                            drsource["Pincode"] = party["Pincode"].ToString();
                            drsource["Country"] = party["Country"].ToString();
                            drsource["AadharNo"] = party["AadharNo"].ToString();
                            drsource["GSTIN"] = party["GSTIN"].ToString();
                            drsource["PanNo"] = party["PanNo"].ToString();
                            dtSource.Rows.Add(drsource);
                        }

                        // 2. TO Party
                        string GETDESTINATION = "SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.Country,TELRONO_PARTYMASTER.AadharNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTType,TELRONO_PARTYMASTER.CustomerType,TELRONO_PARTYMASTER.StateType from TELRONO_PARTYMASTER where TELRONO_PARTYMASTER.PartyId=@PartyId";
                        da = new SqlDataAdapter(GETDESTINATION, con);
                        da.SelectCommand.Parameters.AddWithValue("@PartyId", item["MTPartyId"].ToString());
                        dsDESTINATION = new DataSet();
                        da.Fill(dsDESTINATION, "TELRONO_PARTYMASTER");
                        if (dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                        {
                            // Same composition as the consignor address, from the to-party's
                            // master row.
                            DataRow party = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0];
                            toaddress += string.IsNullOrEmpty(party["Address"].ToString()) ? "" : party["Address"].ToString().Trim();
                            toaddress += string.IsNullOrEmpty(party["City"].ToString()) ? "" : ", " + party["City"].ToString().Trim();
                            toaddress += string.IsNullOrEmpty(party["State"].ToString()) ? "\n" : ", " + party["State"].ToString().Trim() + "\n";
                            toaddress += string.IsNullOrEmpty(party["Country"].ToString()) ? "" : ", " + party["Country"].ToString().Trim();
                            toaddress += string.IsNullOrEmpty(party["PinCode"].ToString()) ? "" : " - " + party["PinCode"].ToString().Trim();

                            drdestination = dtDestination.NewRow();
                            drdestination["MTPartyId"] = item["MTPartyId"].ToString();
                            drdestination["PartyName"] = party["PartyName"].ToString();
                            drdestination["Address"] = toaddress;
                            drdestination["City"] = party["City"].ToString();
                            drdestination["State"] = party["State"].ToString();
                            drdestination["Pincode"] = party["Pincode"].ToString();
                            drdestination["Country"] = party["Country"].ToString();
                            drdestination["AadharNo"] = party["AadharNo"].ToString();
                            drdestination["GSTIN"] = party["GSTIN"].ToString();
                            drdestination["PanNo"] = party["PanNo"].ToString();
                            dtDestination.Rows.Add(drdestination);
                        }
                    }
                }

                // --- D. FETCH MAIN TRIP DATA ---
                string GETLRDET = @"SELECT TELRONO_TRIPHISTORY.TH_ID,TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BiltyDate,TELRONO_TRIPHISTORY.TH_BiltyNo,
                    TELRONO_TRIPHISTORY.TH_VehicleNo, TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId, TELRONO_TRIPHISTORY.TH_FPartyName as MFPartyName,
                    TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId, TELRONO_TRIPHISTORY.TH_TPartyName as MTPartyName,TELRONO_TRIPHISTORY.TH_HSNSAC, TELRONO_TRIPHISTORY.TH_VehicleType,
                    TELRONO_TRIPHISTORY.TH_TripType,TELRONO_TRIPHISTORY.TH_FromWP,TELRONO_TRIPHISTORY.TH_ToWP,TELRONO_TRIPHISTORY.TH_PARTICULAR,TELRONO_TRIPHISTORY.TH_SACCODE,
                    TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_DAYTRIP,TELRONO_TRIPHISTORY.TH_CFT,TELRONO_TRIPHISTORY.TH_TOTALCFT,TELRONO_TRIPHISTORY.TH_RATE,
                    TELRONO_TRIPHISTORY.TH_GrossWeight,TELRONO_TRIPHISTORY.TH_TareWeight,TELRONO_TRIPHISTORY.TH_LWPER,TELRONO_TRIPHISTORY.TH_NetWeight,
                    TELRONO_TRIPHISTORY.TH_LRWeight,TELRONO_TRIPHISTORY.TH_RecvdWeight,TELRONO_TRIPHISTORY.TH_FreightWeight,TELRONO_TRIPHISTORY.TH_BillWeight,
                    TELRONO_TRIPHISTORY.TH_FreightRate,TELRONO_TRIPHISTORY.TH_BillRate,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,
                    TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,
                    TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,
                    TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_ISTDS,TELRONO_TRIPHISTORY.TH_TDSPER,TELRONO_TRIPHISTORY.TH_TDSAMT,
                    TELRONO_TRIPHISTORY.TH_ISFUEL,TELRONO_TRIPHISTORY.TH_FUELQUANTITY,TELRONO_TRIPHISTORY.TH_FUELAMT,TELRONO_TRIPHISTORY.TH_AdjustFuel,
                    TELRONO_TRIPHISTORY.TH_DriverTripAmt,TELRONO_TRIPHISTORY.TH_AdjustCash,TELRONO_TRIPHISTORY.TH_LoadingRate,TELRONO_TRIPHISTORY.TH_LoadingAmount,
                    TELRONO_TRIPHISTORY.TH_UnLoadingRate,TELRONO_TRIPHISTORY.TH_UnLoadingAmount,TELRONO_TRIPHISTORY.TH_AltSlipNo,TELRONO_TRIPHISTORY.TH_DEFAMT,TELRONO_TRIPHISTORY.TH_PFUELAMT,
                    TELRONO_TRIPHISTORY.TH_IFUELAMT,TELRONO_TRIPHISTORY.TH_ISDISC,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_EXTRALABEL1,TELRONO_TRIPHISTORY.TH_EXPENSESAL,
                    TELRONO_TRIPHISTORY.TH_EXPENSES,TELRONO_TRIPHISTORY.TH_EXTRALABEL2,TELRONO_TRIPHISTORY.TH_HAULTINGAL,TELRONO_TRIPHISTORY.TH_HAULTING,TELRONO_TRIPHISTORY.TH_EXTRALABEL3,
                    TELRONO_TRIPHISTORY.TH_EXTRAAL,TELRONO_TRIPHISTORY.TH_EXTRA,TELRONO_TRIPHISTORY.TH_TDSROUNDOFF,TELRONO_TRIPHISTORY.TH_ERTripRemark,TELRONO_TRIPHISTORY.TH_Remark,
                    TELRONO_TRIPHISTORY.TH_CTBTYPE,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.MobileNo,TELRONO_PARTYMASTER.EmailId,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,
                    TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,
                    TELRONO_PARTYMASTER.CustomerType,TELRONO_VEHICLEMASTER.VEHICLETYPE,TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,
                    TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE
                    FROM TELRONO_TRIPHISTORY 
                    INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId 
                    INNER JOIN TELRONO_VEHICLEMASTER ON TELRONO_TRIPHISTORY.TH_VehicleNo=TELRONO_VEHICLEMASTER.VEHICLENO 
                    INNER JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM 
                    where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm 
                    order by LEFT(TELRONO_TRIPHISTORY.TH_BiltyNo,PATINDEX('%[0-9]%',TELRONO_TRIPHISTORY.TH_BiltyNo + '0')-1), CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_BiltyNo, PATINDEX('%[0-9]%', TELRONO_TRIPHISTORY.TH_BiltyNo), PATINDEX('%[0-9][^0-9]%', TELRONO_TRIPHISTORY.TH_BiltyNo + 't') - PATINDEX('%[0-9]%', TELRONO_TRIPHISTORY.TH_BiltyNo) + 1))";

                // The inner joins drop any trip whose bill-to party, vehicle or subfirm header row
                // is missing. The ORDER BY sorts TH_BiltyNo by its text before the first digit,
                // then by its first run of digits as an integer. For "A10": prefix LEFT('A10',
                // 2-1) = "A"; digits start at 2, the '%[0-9][^0-9]%' match on "A10t" is at 3,
                // length 3-2+1 = 2, giving 10, so "A9" sorts before "A10". The appended '0' makes
                // a digit-free number's prefix its whole text, and the appended 't' ends the last
                // digit run.
                da = new SqlDataAdapter(GETLRDET, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", billno);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "BILL");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);

                // With no trip rows no report is created, and the viewer stays empty without a
                // message.
                if (dt.Rows.Count > 0)
                {
                    rd = new ReportDocument(); 
                    // Path is the fixed folder plus billformat plus "GROUP.rpt", so each format
                    // name needs a matching file there.
                    rd.Load(@"C:\TMSOFTWAREREPORTS\" + billformat + "GROUP.rpt");

                    // E. Send Data
                    rd.Subreports[0].SetDataSource(dtSource);
                    // Subreports are addressed by index: the first gets the consignor table and
                    // the second the consignee table, so the order of subreports inside the .rpt
                    // decides which gets which.
                    rd.Subreports[1].SetDataSource(dtDestination);
                    
                    rd.SetDataSource(dt);
                    
                    // F. Send Parameters
                    rd.SetParameterValue("FIRM", firm);
                    // Each name must match a parameter field defined in the loaded .rpt. FGSTINNO
                    // takes the firm's TIN_No column value.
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
                    // Weight decimals from the caller, or 2 when they were never set.
                    rd.SetParameterValue("AllowedDecimalW", alloweddecimalw);

                    if (rpttitle.Equals("Y"))
                    {
                        // Title is the REPLACEPATTERN result for the bill number, a space, then
                        // name and id: for billtoname "ABC" and billtoid "P01" it ends with
                        // "ABC(P01)".
                        rd.SummaryInfo.ReportTitle = REPLACEPATTERN.GetReplaceValue(billno) + " " + billtoname + "(" + billtoid + ")";
                    }
                    // The viewer now holds rd until FormClosing clears ReportSource.
                    crystalReportViewer1.ReportSource = rd;
                }
            }
            catch (System.Data.SqlClient.SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Escape reaches the form even while the
        /// viewer has focus.
        /// </summary>
        private void BILLPRINTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            { this.Close(); }
        }

        /// <summary>
        /// Releases only designer components; the report document is released in FormClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Docks the viewer to fill a fixed, maximized dialog and wires the FormClosing, Load and
        /// KeyDown handlers. The Load handler is BILLPRINTTRIPCFTFORM_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BILLPRINTFORM));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(650, 482);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // BILLPRINTFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(650, 482);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "BILLPRINTFORM";
            this.Text = "OUTWARD BILL PRINT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BILLPRINTFORM_FormClosing);
            this.Load += new System.EventHandler(this.BILLPRINTTRIPCFTFORM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BILLPRINTFORM_KeyDown);
            this.ResumeLayout(false);
        }


        #endregion

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The single viewer that displays rd.
        /// </summary>
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
    }
}
