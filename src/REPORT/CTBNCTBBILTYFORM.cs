/*
 * Shows a Crystal Reports view of completed bilty trip records, filtered by whether each record
 * was converted to a bill (CTB/N-CTB) or to an inward bill (CTI and the rest), either within a
 * date range or across the whole session. The caller passes the filters through CTBDATA, which
 * stores them in fields, and then shows the form. The Load handler reads those fields, looks up
 * the default owner party, picks one of eight query texts and a matching header, and fills a
 * DataTable. It then loads an .rpt file from a fixed folder, binds the table and report parameters
 * to it, and hands it to the viewer. Escape closes the form, and the closing handler detaches and
 * disposes the report document.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using System.Data.SqlClient;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;


namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    public partial class CTBNCTBBILTYFORM : Form
    {
        /// <summary>
        /// Connection helper. The constructor calls CreateConnection on it and copies its
        /// connection string into the form's own SqlConnection.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Appended to the .rpt file name in Load to pick the layout, so "TWO" selects files ending
        /// in TWO.rpt unless CTBDATA replaces it.
        /// </summary>
        string reporttype = "TWO";
        SqlConnection con;
        SqlDataAdapter da;
        DataTable dt;
        /// <summary>
        /// Holds the single-column result of the default-owner lookup made at the start of Load.
        /// </summary>
        DataSet dsDEFOWNER;
        /// <summary>
        /// PartyId of the first party flagged as default owner, or empty if none. Only the two
        /// not-converted-to-inward queries use it, to leave out trips whose vehicle provider is
        /// that party.
        /// </summary>
        string defowner = "";
        ReportDocument rd;
        /// <summary>
        /// Report title passed to the HEADER parameter. It carries the date range only when the
        /// date filter is on.
        /// </summary>
        string header="";
        /// <summary>
        /// Trimmed combo text. Load compares it exactly and case-sensitively with "CTB", "N-CTB"
        /// and "CTI"; any other value falls to the not-converted-to-inward query.
        /// </summary>
        string biltytype;
        string fromdate;
        string todate;
        string wdtype;
        string session;
        string firm;
        string sno = "";
        /// <summary>
        /// Passed unchanged to the report's AllowedDecimalW parameter. It stays 2 unless CTBDATA
        /// sets it.
        /// </summary>
        int alloweddecimal = 2;







        /// <summary>
        /// The helper's connection is created first because its connection string is read to build
        /// con. The designer controls are built afterwards.
        /// </summary>
        public CTBNCTBBILTYFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Load reads every field set here, so this must run before the form is shown. If it is
        /// skipped, wdtype is null, the first Equals call in Load throws, and the general catch
        /// shows that message instead of a report.
        /// </summary>
        public void CTBDATA(string formtype,ComboBox cmbbiltytype, string fdate, string tdate, ComboBox cmbwdtype,int weightdecimal, string ssn, string fm)
        {
            reporttype = formtype;

            // Only the selected text is kept, not the ComboBox itself. Later changes to the combo
            // do not affect this form.
            biltytype = cmbbiltytype.Text.Trim();
            // The dates are kept as strings. They go into the header text and report parameters as
            // written and are parsed to DateTime only when the query parameters are added.
            fromdate = fdate;
            todate = tdate;
            // Only the exact value "Y" turns on the date filter in Load. "N", "y" or an empty
            // string all give the unfiltered queries.
            wdtype = cmbwdtype.Text.Trim();

            alloweddecimal = weightdecimal;

            session = ssn;
            firm = fm;
        }
        private void CTBNCTBBILTYFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // The default-owner lookup runs on the same connection before the main query. Its
                // result feeds the @DefOwner parameter.
                string selectstat = "select PartyId from PCSNP_PARTYMASTER where DefOwner=@DefOwner";
                da = new SqlDataAdapter(selectstat, con);
                da.SelectCommand.Parameters.AddWithValue("@DefOwner", (Object)(1));
                dsDEFOWNER = new DataSet();
                da.Fill(dsDEFOWNER, "PCSNP_PARTYMASTER");
                // If several parties carry the flag, only the first returned row is used. If none
                // do, defowner stays empty and the NOT IN test compares against an empty string.
                if (dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    defowner = dsDEFOWNER.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyId"].ToString();
                }
                else
                {
                    defowner = "";
                }




               

                // Each branch below sets header and selectstat together. The two must stay paired
                // when a case is added or changed.
                if (wdtype.Equals("Y"))
                {

                    if (biltytype.Equals("CTB"))
                    {
                        // Example: fromdate "01/04/2023" and todate "31/03/2024" give "BILTY
                        // CONVERTED TO BILL FROM 01/04/2023 TO 31/03/2024".
                        header = "BILTY CONVERTED TO BILL FROM " + fromdate + " TO " + todate;
                        // Selects only records already marked TH_CTB='Y', with dates compared
                        // inclusively by BETWEEN. The column list must match the fields the CTB
                        // report file expects.
                        selectstat = "SELECT PCSNP_TRIPHISTORY.TH_ID,PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_VehPTripRate, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_TransporterId, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FPartyId as MFPartyId, PCSNP_TRIPHISTORY.TH_FPartyName as MFPartyName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_FTripRate, PCSNP_TRIPHISTORY.TH_TPartyId as MTPartyId, PCSNP_TRIPHISTORY.TH_TPartyName as MTPartyName, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_TTripRate,PCSNP_TRIPHISTORY.TH_TMaterial,PCSNP_TRIPHISTORY.TH_TDAYTRIP,TH_GrossWeight,TH_TareWeight,TH_LWPER,TH_NetWeight,PCSNP_TRIPHISTORY.TH_LRWeight,PCSNP_TRIPHISTORY.TH_RecvdWeight,PCSNP_TRIPHISTORY.TH_FreightWeight,PCSNP_TRIPHISTORY.TH_BillWeight,PCSNP_TRIPHISTORY.TH_FreightRate,PCSNP_TRIPHISTORY.TH_BillRate,PCSNP_TRIPHISTORY.TH_DEFAMT,PCSNP_TRIPHISTORY.TH_FUELQUANTITY,PCSNP_TRIPHISTORY.TH_FUELRATE,PCSNP_TRIPHISTORY.TH_FUELAMT,PCSNP_TRIPHISTORY.TH_DriverTripAmt,PCSNP_TRIPHISTORY.TH_LoadingRate,PCSNP_TRIPHISTORY.TH_LoadingAmount,PCSNP_TRIPHISTORY.TH_UnLoadingRate,PCSNP_TRIPHISTORY.TH_UnLoadingAmount,PCSNP_TRIPHISTORY.TH_SlipNo,PCSNP_TRIPHISTORY.TH_AltSlipNo,PCSNP_TRIPHISTORY.TH_INDATE,PCSNP_TRIPHISTORY.TH_INTIME,PCSNP_TRIPHISTORY.TH_OUTDATE,PCSNP_TRIPHISTORY.TH_OUTTIME,  PCSNP_TRIPHISTORY.TH_Remark,PCSNP_TRIPHISTORY.TH_TripType,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.TH_PARTICULAR,PCSNP_TRIPHISTORY.TH_QUANTITY,PCSNP_TRIPHISTORY.TH_AMOUNT,PCSNP_TRIPHISTORY.TH_CTB,PCSNP_TRIPHISTORY.TH_CTBNO FROM PCSNP_TRIPHISTORY where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_CTB='Y' and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.Firm=@Firm";
                    }
                    else if (biltytype.Equals("N-CTB"))
                    {
                        header = "BILTY NOT CONVERTED TO BILL FROM " + fromdate + " TO " + todate;
                        // NULLIF turns an empty TH_CTB into NULL, so null, empty and 'N' all count
                        // as not converted. This query also returns TH_BillToName, which the CTB
                        // query does not.
                        selectstat = "SELECT PCSNP_TRIPHISTORY.TH_ID,PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_BillToName, PCSNP_TRIPHISTORY.TH_VehPTripRate, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_TransporterId, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FPartyId as MFPartyId, PCSNP_TRIPHISTORY.TH_FPartyName as MFPartyName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_FTripRate, PCSNP_TRIPHISTORY.TH_TPartyId as MTPartyId, PCSNP_TRIPHISTORY.TH_TPartyName as MTPartyName, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_TTripRate,PCSNP_TRIPHISTORY.TH_TMaterial,PCSNP_TRIPHISTORY.TH_TDAYTRIP,TH_GrossWeight,TH_TareWeight,TH_LWPER,TH_NetWeight,PCSNP_TRIPHISTORY.TH_LRWeight,PCSNP_TRIPHISTORY.TH_RecvdWeight,PCSNP_TRIPHISTORY.TH_FreightWeight,PCSNP_TRIPHISTORY.TH_BillWeight,PCSNP_TRIPHISTORY.TH_FreightRate,PCSNP_TRIPHISTORY.TH_BillRate,PCSNP_TRIPHISTORY.TH_DEFAMT,PCSNP_TRIPHISTORY.TH_FUELQUANTITY,PCSNP_TRIPHISTORY.TH_FUELRATE,PCSNP_TRIPHISTORY.TH_FUELAMT,PCSNP_TRIPHISTORY.TH_DriverTripAmt,PCSNP_TRIPHISTORY.TH_LoadingRate,PCSNP_TRIPHISTORY.TH_LoadingAmount,PCSNP_TRIPHISTORY.TH_UnLoadingRate,PCSNP_TRIPHISTORY.TH_UnLoadingAmount,PCSNP_TRIPHISTORY.TH_SlipNo,PCSNP_TRIPHISTORY.TH_AltSlipNo,PCSNP_TRIPHISTORY.TH_INDATE,PCSNP_TRIPHISTORY.TH_INTIME,PCSNP_TRIPHISTORY.TH_OUTDATE,PCSNP_TRIPHISTORY.TH_OUTTIME,  PCSNP_TRIPHISTORY.TH_Remark,PCSNP_TRIPHISTORY.TH_TripType,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.TH_PARTICULAR,PCSNP_TRIPHISTORY.TH_QUANTITY,PCSNP_TRIPHISTORY.TH_AMOUNT,PCSNP_TRIPHISTORY.TH_CTB,PCSNP_TRIPHISTORY.TH_CTBNO FROM PCSNP_TRIPHISTORY where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and (NULLIF(PCSNP_TRIPHISTORY.TH_CTB, '') is null or PCSNP_TRIPHISTORY.TH_CTB='N') and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.Firm=@Firm";

                    }
                    else if(biltytype.Equals("CTI"))
                    {
                        header = "BILTY CONVERTED TO INWARD BILL FROM " + fromdate + " TO " + todate;
                        // Same filter shape as the CTB query but on TH_CTI. It returns TH_CTI and
                        // TH_CTINO in place of the CTB flag and number columns.
                        selectstat = "SELECT PCSNP_TRIPHISTORY.TH_ID,PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_VehPTripRate, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_TransporterId, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FPartyId as MFPartyId, PCSNP_TRIPHISTORY.TH_FPartyName as MFPartyName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_FTripRate, PCSNP_TRIPHISTORY.TH_TPartyId as MTPartyId, PCSNP_TRIPHISTORY.TH_TPartyName as MTPartyName, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_TTripRate,PCSNP_TRIPHISTORY.TH_TMaterial,PCSNP_TRIPHISTORY.TH_TDAYTRIP,TH_GrossWeight,TH_TareWeight,TH_LWPER,TH_NetWeight,PCSNP_TRIPHISTORY.TH_LRWeight,PCSNP_TRIPHISTORY.TH_RecvdWeight,PCSNP_TRIPHISTORY.TH_FreightWeight,PCSNP_TRIPHISTORY.TH_BillWeight,PCSNP_TRIPHISTORY.TH_FreightRate,PCSNP_TRIPHISTORY.TH_BillRate,PCSNP_TRIPHISTORY.TH_DEFAMT,PCSNP_TRIPHISTORY.TH_FUELQUANTITY,PCSNP_TRIPHISTORY.TH_FUELRATE,PCSNP_TRIPHISTORY.TH_FUELAMT,PCSNP_TRIPHISTORY.TH_DriverTripAmt,PCSNP_TRIPHISTORY.TH_LoadingRate,PCSNP_TRIPHISTORY.TH_LoadingAmount,PCSNP_TRIPHISTORY.TH_UnLoadingRate,PCSNP_TRIPHISTORY.TH_UnLoadingAmount,PCSNP_TRIPHISTORY.TH_SlipNo,PCSNP_TRIPHISTORY.TH_AltSlipNo,PCSNP_TRIPHISTORY.TH_INDATE,PCSNP_TRIPHISTORY.TH_INTIME,PCSNP_TRIPHISTORY.TH_OUTDATE,PCSNP_TRIPHISTORY.TH_OUTTIME,  PCSNP_TRIPHISTORY.TH_Remark,PCSNP_TRIPHISTORY.TH_TripType,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.TH_PARTICULAR,PCSNP_TRIPHISTORY.TH_QUANTITY,PCSNP_TRIPHISTORY.TH_AMOUNT,PCSNP_TRIPHISTORY.TH_CTI,PCSNP_TRIPHISTORY.TH_CTINO FROM PCSNP_TRIPHISTORY where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_CTI='Y' and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.Firm=@Firm";
                    }
                    else
                    {
                        header = "BILTY NOT CONVERTED TO INWARD BILL FROM " + fromdate + " TO " + todate;
                        // Reached for any bilty type not matched above. NOT IN takes the single
                        // @DefOwner value, and rows whose TH_VehicleProviderId is NULL are dropped
                        // too, because comparing NULL gives unknown in SQL.
                        selectstat = "SELECT PCSNP_TRIPHISTORY.TH_ID,PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_VehPTripRate, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_TransporterId, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FPartyId as MFPartyId, PCSNP_TRIPHISTORY.TH_FPartyName as MFPartyName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_FTripRate, PCSNP_TRIPHISTORY.TH_TPartyId as MTPartyId, PCSNP_TRIPHISTORY.TH_TPartyName as MTPartyName, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_TTripRate,PCSNP_TRIPHISTORY.TH_TMaterial,PCSNP_TRIPHISTORY.TH_TDAYTRIP,TH_GrossWeight,TH_TareWeight,TH_LWPER,TH_NetWeight,PCSNP_TRIPHISTORY.TH_LRWeight,PCSNP_TRIPHISTORY.TH_RecvdWeight,PCSNP_TRIPHISTORY.TH_FreightWeight,PCSNP_TRIPHISTORY.TH_BillWeight,PCSNP_TRIPHISTORY.TH_FreightRate,PCSNP_TRIPHISTORY.TH_BillRate,PCSNP_TRIPHISTORY.TH_DEFAMT,PCSNP_TRIPHISTORY.TH_FUELQUANTITY,PCSNP_TRIPHISTORY.TH_FUELRATE,PCSNP_TRIPHISTORY.TH_FUELAMT,PCSNP_TRIPHISTORY.TH_DriverTripAmt,PCSNP_TRIPHISTORY.TH_LoadingRate,PCSNP_TRIPHISTORY.TH_LoadingAmount,PCSNP_TRIPHISTORY.TH_UnLoadingRate,PCSNP_TRIPHISTORY.TH_UnLoadingAmount,PCSNP_TRIPHISTORY.TH_SlipNo,PCSNP_TRIPHISTORY.TH_AltSlipNo,PCSNP_TRIPHISTORY.TH_INDATE,PCSNP_TRIPHISTORY.TH_INTIME,PCSNP_TRIPHISTORY.TH_OUTDATE,PCSNP_TRIPHISTORY.TH_OUTTIME,  PCSNP_TRIPHISTORY.TH_Remark,PCSNP_TRIPHISTORY.TH_TripType,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.TH_PARTICULAR,PCSNP_TRIPHISTORY.TH_QUANTITY,PCSNP_TRIPHISTORY.TH_AMOUNT,PCSNP_TRIPHISTORY.TH_CTI,PCSNP_TRIPHISTORY.TH_CTINO FROM PCSNP_TRIPHISTORY where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and TH_VehicleProviderId NOT IN(@DefOwner)  and (NULLIF(PCSNP_TRIPHISTORY.TH_CTI, '') is null or PCSNP_TRIPHISTORY.TH_CTI='N') and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.Firm=@Firm";

                    }
                }
                else
                {
                    if (biltytype.Equals("CTB"))
                    {
                        // Without the date filter the header has no range. The query then covers
                        // every matching record of the session and firm.
                        header = "BILTY CONVERTED TO BILL";
                        selectstat = "SELECT PCSNP_TRIPHISTORY.TH_ID,PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_VehPTripRate, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_TransporterId, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FPartyId as MFPartyId, PCSNP_TRIPHISTORY.TH_FPartyName as MFPartyName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_FTripRate, PCSNP_TRIPHISTORY.TH_TPartyId as MTPartyId, PCSNP_TRIPHISTORY.TH_TPartyName as MTPartyName, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_TTripRate,PCSNP_TRIPHISTORY.TH_TMaterial,PCSNP_TRIPHISTORY.TH_TDAYTRIP,TH_GrossWeight,TH_TareWeight,TH_LWPER,TH_NetWeight,PCSNP_TRIPHISTORY.TH_LRWeight,PCSNP_TRIPHISTORY.TH_RecvdWeight,PCSNP_TRIPHISTORY.TH_FreightWeight,PCSNP_TRIPHISTORY.TH_BillWeight,PCSNP_TRIPHISTORY.TH_FreightRate,PCSNP_TRIPHISTORY.TH_BillRate,PCSNP_TRIPHISTORY.TH_DEFAMT,PCSNP_TRIPHISTORY.TH_FUELQUANTITY,PCSNP_TRIPHISTORY.TH_FUELRATE,PCSNP_TRIPHISTORY.TH_FUELAMT,PCSNP_TRIPHISTORY.TH_DriverTripAmt,PCSNP_TRIPHISTORY.TH_LoadingRate,PCSNP_TRIPHISTORY.TH_LoadingAmount,PCSNP_TRIPHISTORY.TH_UnLoadingRate,PCSNP_TRIPHISTORY.TH_UnLoadingAmount,PCSNP_TRIPHISTORY.TH_SlipNo,PCSNP_TRIPHISTORY.TH_AltSlipNo,PCSNP_TRIPHISTORY.TH_INDATE,PCSNP_TRIPHISTORY.TH_INTIME,PCSNP_TRIPHISTORY.TH_OUTDATE,PCSNP_TRIPHISTORY.TH_OUTTIME,  PCSNP_TRIPHISTORY.TH_Remark,PCSNP_TRIPHISTORY.TH_TripType,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.TH_PARTICULAR,PCSNP_TRIPHISTORY.TH_QUANTITY,PCSNP_TRIPHISTORY.TH_AMOUNT,PCSNP_TRIPHISTORY.TH_CTB,PCSNP_TRIPHISTORY.TH_CTBNO FROM PCSNP_TRIPHISTORY where PCSNP_TRIPHISTORY.TH_CTB='Y' and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.Firm=@Firm";
                    }
                    else if (biltytype.Equals("N-CTB"))
                    {
                        header = "BILTY NOT CONVERTED TO BILL";
                        // Same not-converted test as the dated N-CTB query, without the TH_Date
                        // condition.
                        selectstat = "SELECT PCSNP_TRIPHISTORY.TH_ID,PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_BillToName, PCSNP_TRIPHISTORY.TH_VehPTripRate, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_TransporterId, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FPartyId as MFPartyId, PCSNP_TRIPHISTORY.TH_FPartyName as MFPartyName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_FTripRate, PCSNP_TRIPHISTORY.TH_TPartyId as MTPartyId, PCSNP_TRIPHISTORY.TH_TPartyName as MTPartyName, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_TTripRate,PCSNP_TRIPHISTORY.TH_TMaterial,PCSNP_TRIPHISTORY.TH_TDAYTRIP,TH_GrossWeight,TH_TareWeight,TH_LWPER,TH_NetWeight,PCSNP_TRIPHISTORY.TH_LRWeight,PCSNP_TRIPHISTORY.TH_RecvdWeight,PCSNP_TRIPHISTORY.TH_FreightWeight,PCSNP_TRIPHISTORY.TH_BillWeight,PCSNP_TRIPHISTORY.TH_FreightRate,PCSNP_TRIPHISTORY.TH_BillRate,PCSNP_TRIPHISTORY.TH_DEFAMT,PCSNP_TRIPHISTORY.TH_FUELQUANTITY,PCSNP_TRIPHISTORY.TH_FUELRATE,PCSNP_TRIPHISTORY.TH_FUELAMT,PCSNP_TRIPHISTORY.TH_DriverTripAmt,PCSNP_TRIPHISTORY.TH_LoadingRate,PCSNP_TRIPHISTORY.TH_LoadingAmount,PCSNP_TRIPHISTORY.TH_UnLoadingRate,PCSNP_TRIPHISTORY.TH_UnLoadingAmount,PCSNP_TRIPHISTORY.TH_SlipNo,PCSNP_TRIPHISTORY.TH_AltSlipNo,PCSNP_TRIPHISTORY.TH_INDATE,PCSNP_TRIPHISTORY.TH_INTIME,PCSNP_TRIPHISTORY.TH_OUTDATE,PCSNP_TRIPHISTORY.TH_OUTTIME,  PCSNP_TRIPHISTORY.TH_Remark,PCSNP_TRIPHISTORY.TH_TripType,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.TH_PARTICULAR,PCSNP_TRIPHISTORY.TH_QUANTITY,PCSNP_TRIPHISTORY.TH_AMOUNT,PCSNP_TRIPHISTORY.TH_CTB,PCSNP_TRIPHISTORY.TH_CTBNO FROM PCSNP_TRIPHISTORY where (NULLIF(PCSNP_TRIPHISTORY.TH_CTB, '') is null or PCSNP_TRIPHISTORY.TH_CTB='N') and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.Firm=@Firm";

                    }
                    else if (biltytype.Equals("CTI"))
                    {
                        header = "BILTY CONVERTED TO INWARD BILL";
                        selectstat = "SELECT PCSNP_TRIPHISTORY.TH_ID,PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_VehPTripRate, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_TransporterId, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FPartyId as MFPartyId, PCSNP_TRIPHISTORY.TH_FPartyName as MFPartyName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_FTripRate, PCSNP_TRIPHISTORY.TH_TPartyId as MTPartyId, PCSNP_TRIPHISTORY.TH_TPartyName as MTPartyName, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_TTripRate,PCSNP_TRIPHISTORY.TH_TMaterial,PCSNP_TRIPHISTORY.TH_TDAYTRIP,TH_GrossWeight,TH_TareWeight,TH_LWPER,TH_NetWeight,PCSNP_TRIPHISTORY.TH_LRWeight,PCSNP_TRIPHISTORY.TH_RecvdWeight,PCSNP_TRIPHISTORY.TH_FreightWeight,PCSNP_TRIPHISTORY.TH_BillWeight,PCSNP_TRIPHISTORY.TH_FreightRate,PCSNP_TRIPHISTORY.TH_BillRate,PCSNP_TRIPHISTORY.TH_DEFAMT,PCSNP_TRIPHISTORY.TH_FUELQUANTITY,PCSNP_TRIPHISTORY.TH_FUELRATE,PCSNP_TRIPHISTORY.TH_FUELAMT,PCSNP_TRIPHISTORY.TH_DriverTripAmt,PCSNP_TRIPHISTORY.TH_LoadingRate,PCSNP_TRIPHISTORY.TH_LoadingAmount,PCSNP_TRIPHISTORY.TH_UnLoadingRate,PCSNP_TRIPHISTORY.TH_UnLoadingAmount,PCSNP_TRIPHISTORY.TH_SlipNo,PCSNP_TRIPHISTORY.TH_AltSlipNo,PCSNP_TRIPHISTORY.TH_INDATE,PCSNP_TRIPHISTORY.TH_INTIME,PCSNP_TRIPHISTORY.TH_OUTDATE,PCSNP_TRIPHISTORY.TH_OUTTIME,  PCSNP_TRIPHISTORY.TH_Remark,PCSNP_TRIPHISTORY.TH_TripType,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.TH_PARTICULAR,PCSNP_TRIPHISTORY.TH_QUANTITY,PCSNP_TRIPHISTORY.TH_AMOUNT,PCSNP_TRIPHISTORY.TH_CTI,PCSNP_TRIPHISTORY.TH_CTINO FROM PCSNP_TRIPHISTORY where PCSNP_TRIPHISTORY.TH_CTI='Y' and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.Firm=@Firm";
                    }
                    else
                    {
                        header = "BILTY NOT CONVERTED TO INWARD BILL";
                        // Same default-owner exclusion and not-converted test as the dated
                        // version, without the TH_Date condition.
                        selectstat = "SELECT PCSNP_TRIPHISTORY.TH_ID,PCSNP_TRIPHISTORY.TH_No, PCSNP_TRIPHISTORY.TH_Date, PCSNP_TRIPHISTORY.TH_VehicleNo, PCSNP_TRIPHISTORY.TH_VehicleType, PCSNP_TRIPHISTORY.TH_HSNSAC, PCSNP_TRIPHISTORY.TH_VehicleProviderId, PCSNP_TRIPHISTORY.TH_VehicleProviderName, PCSNP_TRIPHISTORY.TH_VehPTripRate, PCSNP_TRIPHISTORY.TH_DriverId, PCSNP_TRIPHISTORY.TH_DriverName, PCSNP_TRIPHISTORY.TH_TransporterId, PCSNP_TRIPHISTORY.TH_TransporterName, PCSNP_TRIPHISTORY.TH_FPartyId as MFPartyId, PCSNP_TRIPHISTORY.TH_FPartyName as MFPartyName, PCSNP_TRIPHISTORY.TH_FLocation, PCSNP_TRIPHISTORY.TH_FTripRate, PCSNP_TRIPHISTORY.TH_TPartyId as MTPartyId, PCSNP_TRIPHISTORY.TH_TPartyName as MTPartyName, PCSNP_TRIPHISTORY.TH_TLocation, PCSNP_TRIPHISTORY.TH_TTripRate,PCSNP_TRIPHISTORY.TH_TMaterial,PCSNP_TRIPHISTORY.TH_TDAYTRIP,TH_GrossWeight,TH_TareWeight,TH_LWPER,TH_NetWeight,PCSNP_TRIPHISTORY.TH_LRWeight,PCSNP_TRIPHISTORY.TH_RecvdWeight,PCSNP_TRIPHISTORY.TH_FreightWeight,PCSNP_TRIPHISTORY.TH_BillWeight,PCSNP_TRIPHISTORY.TH_FreightRate,PCSNP_TRIPHISTORY.TH_BillRate,PCSNP_TRIPHISTORY.TH_DEFAMT,PCSNP_TRIPHISTORY.TH_FUELQUANTITY,PCSNP_TRIPHISTORY.TH_FUELRATE,PCSNP_TRIPHISTORY.TH_FUELAMT,PCSNP_TRIPHISTORY.TH_DriverTripAmt,PCSNP_TRIPHISTORY.TH_LoadingRate,PCSNP_TRIPHISTORY.TH_LoadingAmount,PCSNP_TRIPHISTORY.TH_UnLoadingRate,PCSNP_TRIPHISTORY.TH_UnLoadingAmount,PCSNP_TRIPHISTORY.TH_SlipNo,PCSNP_TRIPHISTORY.TH_AltSlipNo,PCSNP_TRIPHISTORY.TH_INDATE,PCSNP_TRIPHISTORY.TH_INTIME,PCSNP_TRIPHISTORY.TH_OUTDATE,PCSNP_TRIPHISTORY.TH_OUTTIME,  PCSNP_TRIPHISTORY.TH_Remark,PCSNP_TRIPHISTORY.TH_TripType,PCSNP_TRIPHISTORY.TH_Type,PCSNP_TRIPHISTORY.TH_PARTICULAR,PCSNP_TRIPHISTORY.TH_QUANTITY,PCSNP_TRIPHISTORY.TH_AMOUNT,PCSNP_TRIPHISTORY.TH_CTI,PCSNP_TRIPHISTORY.TH_CTINO FROM PCSNP_TRIPHISTORY where TH_VehicleProviderId NOT IN(@DefOwner) and (NULLIF(PCSNP_TRIPHISTORY.TH_CTI, '') is null or PCSNP_TRIPHISTORY.TH_CTI='N') and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.Firm=@Firm";

                    }
                    
                }

                // A new adapter replaces the lookup adapter. All seven parameters below are added
                // for every query text, so one parameter set serves all eight variants.
                da = new SqlDataAdapter(selectstat, con);
                // The conversion runs on every path, even when the date filter is off. A date
                // string that cannot be parsed in the current culture throws FormatException, and
                // the general catch reports it.
                da.SelectCommand.Parameters.AddWithValue("@FromDate", (Object)(Convert.ToDateTime( fromdate)));
                da.SelectCommand.Parameters.AddWithValue("@ToDate",(Object)(Convert.ToDateTime(todate)));
                // Every variant restricts the report to records of type "Bilty" with status "C".
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", (Object)("Bilty"));
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", (Object)("C"));
                da.SelectCommand.Parameters.AddWithValue("@Session", (Object)(session));
                da.SelectCommand.Parameters.AddWithValue("@Firm", (Object)(firm));
                // Passed as a string, which may be empty when no default owner was found.
                da.SelectCommand.Parameters.AddWithValue("@DefOwner", (Object)(defowner));
                dt = new DataTable();
                // Fill opens the closed connection for the call and closes it again afterwards.
                // Nothing earlier in the method has to open con.
                da.Fill(dt);

                // Kept in a field so the closing handler can close and dispose it.
                rd = new ReportDocument();
                if (biltytype.Equals("CTB") || biltytype.Equals("N-CTB"))
                {
                    // The bilty type becomes part of the file name. For example, "N-CTB" with
                    // reporttype "TWO" loads
                    // C:\TMSOFTWAREREPORTS\CTBNCTBBILTYREPORT(N-CTB)TWO.rpt. A missing file
                    // throws, and the general catch reports it.
                    rd.Load(@"C:\TMSOFTWAREREPORTS\CTBNCTBBILTYREPORT(" + biltytype + ")" + reporttype + ".rpt");

                }
                else
                {
                    // CTI and every unmatched type share one layout. With reporttype "TWO" this is
                    // C:\TMSOFTWAREREPORTS\CTINCTIBILTYREPORTTWO.rpt.
                    rd.Load(@"C:\TMSOFTWAREREPORTS\CTINCTIBILTYREPORT" + reporttype + ".rpt");

                }
                // The data source is bound before the parameters are set. Each parameter name must
                // exist in the loaded .rpt file, or SetParameterValue throws.
                rd.SetDataSource(dt);
                rd.SetParameterValue("FIRM", firm);
                // SUBFIRM receives the same firm value as FIRM.
                rd.SetParameterValue("SUBFIRM", firm);
                rd.SetParameterValue("HEADER", header);
                // The raw date strings are passed even when the date filter is off. The header is
                // the only text that changes in that case.
                rd.SetParameterValue("FROMDATE", fromdate);
                rd.SetParameterValue("TODATE", todate);
                rd.SetParameterValue("AllowedDecimalW", alloweddecimal);

                // Assigning the document renders the report in the docked viewer.
                crystalReportViewer1.ReportSource = rd;

            }
            catch (SqlException se)
            {
                // Covers failures of either query, the default-owner lookup or the main select.
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                // Catches everything else, such as date parse errors, report load failures and bad
                // parameter names. In each case the viewer is left without a report.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Close on a connection that Fill already closed does nothing, so this is harmless
                // on every path.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form receives Escape before the viewer does,
        /// even when the viewer has focus.
        /// </summary>
        private void CTBNCTBBILTYFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The viewer is detached first so it no longer references the document while the document
        /// is closed and disposed.
        /// </summary>
        private void CTBNCTBBILTYFORM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Release report document resources
                if (crystalReportViewer1 != null)
                {
                    // Clearing the source lets the viewer release its hold on the document before
                    // disposal.
                    crystalReportViewer1.ReportSource = null;
                }
                
                if (rd != null)
                {
                    // Close releases the loaded report and Dispose frees the object. Setting rd to
                    // null stops a second close or dispose on the same instance.
                    rd.Close();
                    rd.Dispose();
                    rd = null;
                }
                
                // Force garbage collection to release any COM objects
                GC.Collect();
                // Waiting for finalizers lets objects found by the collection finish their cleanup
                // before the form goes away.
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // The cancel flag is not touched, so the form still closes after this message.
                MessageBox.Show("Error releasing report resources: " + ex.Message);
            }
        }
    }
}
