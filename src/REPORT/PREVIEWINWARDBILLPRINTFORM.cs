/*
 * Shows one inward bill in a Crystal Reports viewer. A caller first passes the bill number,
 * session, sub-firm, firm and report format through TRIPCFTDATA or OTHERTRIPCFTDATA, which only
 * store them in fields. The Load handler then reads those fields to fetch header/footer and firm
 * contact details, builds source and destination party tables from the bill's history rows, and
 * loads the bill lines. It binds all of this to a report file chosen by the format name. Escape
 * closes the form, and the closing handler detaches and disposes the report document.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using TRANSPORTMANAGEMENTSOFTWARE.REPORT;
namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class PREVIEWINWARDBILLPRINTFORM : Form
    {
        /// <summary>
        /// dlac is used only to obtain a connection string; every query in this form runs on con.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One connection is shared by every adapter created in Load and is closed in that method's
        /// finally block.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        /// <summary>
        /// ds is reused in turn for the header/footer and firm queries, while dsSOURCE and
        /// dsDESTINATION are rebuilt for each history row.
        /// </summary>
        DataSet ds, dsSOURCE, dsDESTINATION;
        DataTable dt, dtSD, dtSource, dtDestination;
        ReportDocument rd;
        /// <summary>
        /// Passed to the report as AllowedDecimalW; it stays 2 unless TRIPCFTDATA supplies another
        /// value.
        /// </summary>
        int alloweddecimalw = 2;
        bool printimage;
        /// <summary>
        /// Contact fields start as empty strings, so they reach the report blank when no firm row
        /// matches the sub-firm.
        /// </summary>
        string sno = "", phno = "", mobno = "", emailid = "", gstinno = "", cstno = "", tblbillformat = "", billformat = "", bheader, bfooter, otherinfo, imagepath, rpttitle = "N", billno, triptype, session, subfirm, firm, billtoid = "", billtoname = "";
        public PREVIEWINWARDBILLPRINTFORM()
        {
            // CreateConnection runs before SqlCon is read, so the connection string is taken after
            // dlac has set up its connection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Only stores values for the Load handler, so it must be called before the form is shown
        /// or Load queries with null filters.
        /// </summary>
        public void TRIPCFTDATA(TextBox bno, TextBox partycode, TextBox partyname, ComboBox cmbbillformat, string billtype, int weightdecimal, string ssn, ComboBox subfm, String fm)
        {
            billno = bno.Text;
            billtoid = partycode.Text.Trim();
            billtoname = partyname.Text.Trim();
            tblbillformat = cmbbillformat.Text;
            // An empty format box falls back to billtype, e.g. an empty box with billtype "STD"
            // makes Load open "STDINGROUP.rpt".
            billformat = string.IsNullOrEmpty(tblbillformat) ? billtype : tblbillformat;
            alloweddecimalw = weightdecimal;
            session = ssn;
            subfirm = subfm.Text;
            firm = fm;
        }
        /// <summary>
        /// Alternative setup path; it leaves alloweddecimalw at 2 and the bill-to fields empty, and
        /// stores triptype instead.
        /// </summary>
        public void OTHERTRIPCFTDATA(ListBox bno, string ttype, string billtype, string ssn, string subfm, String fm)
        {
            // ListBox.Text returns the selected item's text, so the bill number is whichever entry
            // is currently selected.
            billno = bno.Text;
            triptype = ttype;
            billformat = billtype;
            session = ssn;
            subfirm = subfm;
            firm = fm;
        }
        /// <summary>
        /// Runs its queries in a fixed order because later steps need earlier results:
        /// header/footer, firm contacts, party tables, then the bill lines that decide whether a
        /// report is shown.
        /// </summary>
        private void PREVIEWINWARDBILLPRINTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Fixed credit text that is later passed to the report as the SNO parameter.
                sno = "Developed by TELRONO - +91-5550100000";
                // Only the first matching row is read, so at most one header/footer setting
                // applies per sub-firm.
                string cmdheader = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(cmdheader, con);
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
                    // With no header/footer row, the report gets a blank header, footer and other
                    // info, a default logo path and no image printing.
                    bheader = "";
                    bfooter = "";
                    otherinfo = "";
                    imagepath = "C:\\TMSOFTWAREREPORTS\\LOGO.jpg";
                    printimage = false;
                }
                // The firm lookup matches Organization_Name against the sub-firm name, not the
                // firm name.
                string cmdorganization = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(cmdorganization, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", subfirm);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    phno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                    mobno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                    emailid = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                    // The TIN_No column is what the report receives as FGSTINNO.
                    gstinno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["TIN_No"].ToString();
                    cstno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["CST_No"].ToString();
                }
                // Uses the same five filters as the main bill query, with the type fixed to
                // "INWARD BILL", so it sees the same history rows before any join drops them.
                string cmd = "SELECT TELRONO_PREVIEWHISTORY.TH_FPartyId as MFPartyId,TELRONO_PREVIEWHISTORY.TH_TPartyId as MTPartyId FROM TELRONO_PREVIEWHISTORY where TELRONO_PREVIEWHISTORY.TH_No=@TH_No and TELRONO_PREVIEWHISTORY.TH_Type=@TH_Type and TELRONO_PREVIEWHISTORY.Session=@Session and TELRONO_PREVIEWHISTORY.SubFirm=@SubFirm and TELRONO_PREVIEWHISTORY.Firm=@Firm";
                da = new SqlDataAdapter(cmd, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", billno);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "INWARD BILL");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dtSD = new DataTable();
                da.Fill(dtSD);
                // If there are no history rows, the party tables are not built; the main query
                // then returns nothing too, because it applies the same filters, so no report is
                // bound.
                if (dtSD.Rows.Count > 0)
                {
                    // The source and destination tables share one layout and differ only in the
                    // first column, MFPartyId or MTPartyId.
                    dtSource = new DataTable();
                    DataRow drw = null;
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
                    DataRow drwd = null;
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
                    // Each history row triggers two party lookups and adds at most one row to each
                    // table. A party used on several rows appears several times, and an id missing
                    // from the party master adds no row.
                    foreach (DataRow roww in dtSD.AsEnumerable())
                    {
                        string addresset = "", caddresset = "";
                        string cmdset = "SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.Country,TELRONO_PARTYMASTER.AadharNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTType,TELRONO_PARTYMASTER.CustomerType,TELRONO_PARTYMASTER.StateType from TELRONO_PARTYMASTER where TELRONO_PARTYMASTER.PartyId=@PartyId";
                        da = new SqlDataAdapter(cmdset, con);
                        da.SelectCommand.Parameters.AddWithValue("@PartyId", roww["MFPartyId"].ToString());
                        dsSOURCE = new DataSet();
                        da.Fill(dsSOURCE, "TELRONO_PARTYMASTER");
                        if (dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                        {
                            // Address parts are joined only when non-empty, e.g. Address "12
                            // Road", City "Pune", empty State, Country "India", PinCode "411001"
                            // gives "12 Road, Pune\n, India - 411001".
                            addresset += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                            addresset += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                            // The line break follows State, or follows City when State is empty,
                            // so country and pin code always go on a second line.
                            addresset += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                            addresset += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                            // "PinCode" still finds the Pincode column because DataRow column
                            // lookup falls back to a case-insensitive match.
                            addresset += string.IsNullOrEmpty(dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim();
                            drw = dtSource.NewRow();
                            drw["MFPartyId"] = roww["MFPartyId"].ToString();
                            drw["PartyName"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                            drw["Address"] = addresset;
                            drw["City"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString();
                            drw["State"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString();
                            drw["Pincode"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Pincode"].ToString();
                            drw["Country"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString();
                            drw["AadharNo"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["AadharNo"].ToString();
                            drw["GSTIN"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                            drw["PanNo"] = dsSOURCE.Tables["TELRONO_PARTYMASTER"].Rows[0]["PanNo"].ToString();
                            dtSource.Rows.Add(drw);
                        }
                        // Same party query as above, run with the destination party id of the same
                        // history row.
                        string cmdset1 = "SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.Country,TELRONO_PARTYMASTER.AadharNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTType,TELRONO_PARTYMASTER.CustomerType,TELRONO_PARTYMASTER.StateType from TELRONO_PARTYMASTER where TELRONO_PARTYMASTER.PartyId=@PartyId";
                        da = new SqlDataAdapter(cmdset1, con);
                        da.SelectCommand.Parameters.AddWithValue("@PartyId", roww["MTPartyId"].ToString());
                        dsDESTINATION = new DataSet();
                        da.Fill(dsDESTINATION, "TELRONO_PARTYMASTER");
                        if (dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows.Count > 0)
                        {
                            caddresset += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString()) ? "" : dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Address"].ToString().Trim();
                            caddresset += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString()) ? "" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString().Trim();
                            caddresset += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString()) ? "\n" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString().Trim() + "\n";
                            caddresset += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString()) ? "" : ", " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString().Trim();
                            caddresset += string.IsNullOrEmpty(dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString()) ? "" : " - " + dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PinCode"].ToString().Trim();
                            drwd = dtDestination.NewRow();
                            drwd["MTPartyId"] = roww["MTPartyId"].ToString();
                            drwd["PartyName"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                            drwd["Address"] = caddresset;
                            drwd["City"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["City"].ToString();
                            drwd["State"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["State"].ToString();
                            drwd["Pincode"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Pincode"].ToString();
                            drwd["Country"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["Country"].ToString();
                            drwd["AadharNo"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["AadharNo"].ToString();
                            drwd["GSTIN"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["GSTIN"].ToString();
                            drwd["PanNo"] = dsDESTINATION.Tables["TELRONO_PARTYMASTER"].Rows[0]["PanNo"].ToString();
                            dtDestination.Rows.Add(drwd);
                        }
                    }
                }

                // Inner joins drop any history row whose bill-to party, vehicle number or sub-firm
                // header/footer row has no match. Rows are ordered by BiltyNo's non-digit prefix,
                // then by the number in its first digit run: "AB3" sorts before "AB12". For
                // "AB12", PATINDEX over "AB120" gives 3, so the prefix is "AB".
                // PATINDEX('%[0-9][^0-9]%') over "AB12t" gives 4, so the length is 4-3+1=2 and the
                // number is 12. The appended '0' and 't' make sure each pattern finds a match at
                // the end of the string.
                string cmdmaster = @"SELECT TELRONO_PREVIEWHISTORY.TH_ID,TELRONO_PREVIEWHISTORY.TH_No,TH_InwardInvoiceNo,TELRONO_PREVIEWHISTORY.TH_ARReceiptNo, TELRONO_PREVIEWHISTORY.TH_Date,TELRONO_PREVIEWHISTORY.TH_BiltyDate,TELRONO_PREVIEWHISTORY.TH_BiltyNo, TELRONO_PREVIEWHISTORY.TH_VehicleNo, TELRONO_PREVIEWHISTORY.TH_FPartyId as MFPartyId, TELRONO_PREVIEWHISTORY.TH_FPartyName as MFPartyName,TELRONO_PREVIEWHISTORY.TH_TPartyId as MTPartyId, TELRONO_PREVIEWHISTORY.TH_TPartyName as MTPartyName, TELRONO_PREVIEWHISTORY.TH_HSNSAC, TELRONO_PREVIEWHISTORY.TH_VehicleType,TELRONO_PREVIEWHISTORY.TH_TripType,TELRONO_PREVIEWHISTORY.TH_PARTICULAR,TELRONO_PREVIEWHISTORY.TH_SACCODE, TELRONO_PREVIEWHISTORY.TH_TDAYTRIP,TELRONO_PREVIEWHISTORY.TH_DAYTRIP,TELRONO_PREVIEWHISTORY.TH_CFT,TELRONO_PREVIEWHISTORY.TH_TOTALCFT,TELRONO_PREVIEWHISTORY.TH_RATE,TELRONO_PREVIEWHISTORY.TH_GrossWeight,TELRONO_PREVIEWHISTORY.TH_TareWeight,TELRONO_PREVIEWHISTORY.TH_LWPER,TELRONO_PREVIEWHISTORY.TH_NetWeight,TELRONO_PREVIEWHISTORY.TH_LRWeight,TELRONO_PREVIEWHISTORY.TH_RecvdWeight,TELRONO_PREVIEWHISTORY.TH_FreightWeight,TELRONO_PREVIEWHISTORY.TH_BillWeight,TELRONO_PREVIEWHISTORY.TH_FreightRate,TELRONO_PREVIEWHISTORY.TH_BillRate,TELRONO_PREVIEWHISTORY.TH_TAXCODE,TELRONO_PREVIEWHISTORY.TH_DISCPER,TELRONO_PREVIEWHISTORY.TH_DISCAMT,TELRONO_PREVIEWHISTORY.TH_AMOUNT,TELRONO_PREVIEWHISTORY.TH_TAX,TELRONO_PREVIEWHISTORY.TH_TAXAMT,TELRONO_PREVIEWHISTORY.TH_NONTAXAMT,TELRONO_PREVIEWHISTORY.TH_TAXPER,TELRONO_PREVIEWHISTORY.TH_SGSTPER,TELRONO_PREVIEWHISTORY.TH_SGSTAMT,TELRONO_PREVIEWHISTORY.TH_CGSTPER,TELRONO_PREVIEWHISTORY.TH_CGSTAMT,TELRONO_PREVIEWHISTORY.TH_CESSPER,TELRONO_PREVIEWHISTORY.TH_CESSAMT,TELRONO_PREVIEWHISTORY.TH_ROUNDOFF,TELRONO_PREVIEWHISTORY.TH_ISTDS,TELRONO_PREVIEWHISTORY.TH_TDSPER,TELRONO_PREVIEWHISTORY.TH_TDSAMT,TELRONO_PREVIEWHISTORY.TH_ISFUEL,TELRONO_PREVIEWHISTORY.TH_FUELAMT,TELRONO_PREVIEWHISTORY.TH_AdjustFuel,TELRONO_PREVIEWHISTORY.TH_DriverTripAmt,TELRONO_PREVIEWHISTORY.TH_AdjustCash,TELRONO_PREVIEWHISTORY.TH_LoadingRate,TELRONO_PREVIEWHISTORY.TH_LoadingAmount,TELRONO_PREVIEWHISTORY.TH_UnLoadingRate,TELRONO_PREVIEWHISTORY.TH_UnLoadingAmount,TELRONO_PREVIEWHISTORY.TH_AltSlipNo,TELRONO_PREVIEWHISTORY.TH_DEFAMT,TELRONO_PREVIEWHISTORY.TH_PFUELAMT,TELRONO_PREVIEWHISTORY.TH_IFUELAMT,TELRONO_PREVIEWHISTORY.TH_ISDISC,TELRONO_PREVIEWHISTORY.TH_EXTRALABEL4,TELRONO_PREVIEWHISTORY.TH_SHORTAGEAL,TELRONO_PREVIEWHISTORY.TH_SHORTAGE,TELRONO_PREVIEWHISTORY.TH_EXTRALABEL1,TELRONO_PREVIEWHISTORY.TH_FUELAL,TELRONO_PREVIEWHISTORY.TH_IWBFUELAMT,TELRONO_PREVIEWHISTORY.TH_EXTRALABEL2,TELRONO_PREVIEWHISTORY.TH_EXPENSESAL,TELRONO_PREVIEWHISTORY.TH_EXPENSES,TELRONO_PREVIEWHISTORY.TH_EXTRALABEL3,TELRONO_PREVIEWHISTORY.TH_EXTRAAL,TELRONO_PREVIEWHISTORY.TH_EXTRA,TELRONO_PREVIEWHISTORY.TH_GROSSAMOUNT,TELRONO_PREVIEWHISTORY.TH_TDSROUNDOFF,TELRONO_PREVIEWHISTORY.TH_Remark,TELRONO_PREVIEWHISTORY.TH_CTBTYPE,
TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.CustomerType,TELRONO_VEHICLEMASTER.VEHICLETYPE,
TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE
FROM TELRONO_PREVIEWHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_PREVIEWHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId INNER JOIN TELRONO_VEHICLEMASTER ON TELRONO_PREVIEWHISTORY.TH_VehicleNo=TELRONO_VEHICLEMASTER.VEHICLENO  INNER JOIN TELRONO_HEADERFOOTER ON TELRONO_PREVIEWHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM
where TELRONO_PREVIEWHISTORY.TH_No=@TH_No and TELRONO_PREVIEWHISTORY.TH_Type=@TH_Type and TELRONO_PREVIEWHISTORY.Session=@Session and TELRONO_PREVIEWHISTORY.SubFirm=@SubFirm and TELRONO_PREVIEWHISTORY.Firm=@Firm order by LEFT(TELRONO_PREVIEWHISTORY.TH_BiltyNo,PATINDEX('%[0-9]%',TELRONO_PREVIEWHISTORY.TH_BiltyNo + '0')-1), CONVERT(INT,SUBSTRING(TELRONO_PREVIEWHISTORY.TH_BiltyNo, PATINDEX('%[0-9]%', TELRONO_PREVIEWHISTORY.TH_BiltyNo), PATINDEX('%[0-9][^0-9]%', TELRONO_PREVIEWHISTORY.TH_BiltyNo + 't') - PATINDEX('%[0-9]%', TELRONO_PREVIEWHISTORY.TH_BiltyNo) + 1))";

                da = new SqlDataAdapter(cmdmaster, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", billno);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "INWARD BILL");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);

                // With no bill rows, the viewer stays empty and no message is shown.
                if (dt.Rows.Count > 0)
                {
                    rd = new ReportDocument();
                    // The file name is the format name followed by "INGROUP.rpt" in a fixed
                    // reports folder, so each format needs its own report file there.
                    rd.Load("C:\\TMSOFTWAREREPORTS\\" + billformat + "INGROUP.rpt");
                    // The subreport order inside the report file decides which party table each
                    // one gets: the first gets source parties, the second destination parties.
                    rd.Subreports[0].SetDataSource(dtSource);
                    rd.Subreports[1].SetDataSource(dtDestination);
                    // The main report's data is the joined bill-line table; the values gathered
                    // earlier follow as named parameters.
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
                    rd.SetParameterValue("AllowedDecimalW", alloweddecimalw);
                    crystalReportViewer1.ReportSource = rd;
                }
            }
            catch (SqlException sqex)
            {
                // Any failure is shown as a message and the form stays open with whatever the
                // viewer already holds.
                MessageBox.Show(sqex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on every path. Fill opens and closes a closed connection by itself, so this
                // mainly covers a connection left open elsewhere.
                con.Close();
            }
        }
        /// <summary>
        /// KeyPreview is set in the designer, so Escape reaches this handler even while the viewer
        /// has focus.
        /// </summary>
        private void PREVIEWINWARDBILLPRINTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The report is detached from the viewer before it is closed and disposed, so the viewer
        /// never holds a disposed document.
        /// </summary>
        private void PREVIEWINWARDBILLPRINTFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (crystalReportViewer1 != null)
                {
                    crystalReportViewer1.ReportSource = null;
                }
                
                if (rd != null)
                {
                    rd.Close();
                    rd.Dispose();
                    // Clearing rd makes a second closing pass skip the close and dispose calls.
                    rd = null;
                }
                
                // Force garbage collection
                GC.Collect();
                // Waiting for finalizers after the collection lets the released report objects
                // finish their cleanup before the form goes away.
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // A release error is only reported; e.Cancel is not set, so the form still closes.
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base Form release the
        /// viewer and other controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
