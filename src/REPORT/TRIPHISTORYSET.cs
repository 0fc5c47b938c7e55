/*
 * Defines an in-memory dataset with a single table named TRIPHISTORY, whose columns are built from
 * a fixed list of names and all typed as object. The dataset's constructor creates the table, and
 * the table's constructor adds one column per name in list order, so a column's ordinal is its
 * position in the list. Because every column accepts any value, rows can be filled with whatever
 * types the source returns, without conversion. Nothing checks that a value matches the column's
 * meaning.
 */
using System.Data;

namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT
{
    /// <summary>
    /// Typed DataSet for TRIPHISTORYSETTableAdapters.TRIPHISTORYTableAdapter: one table,
    /// TRIPHISTORY, with the columns the adapter maps (of type object: each value keeps the type it is read with).
    /// </summary>
    public class TRIPHISTORYSET : DataSet
    {
        /// <summary>
        /// Each new dataset gets its own fresh table, so filling one instance never touches
        /// another.
        /// </summary>
        public TRIPHISTORYSET()
        {
            // This name is the one the dataset reports, for example as the root element when it is
            // written as XML.
            DataSetName = "TRIPHISTORYSET";
            // Only one table is added, so it is both Tables[0] and Tables["TRIPHISTORY"].
            Tables.Add(new TRIPHISTORYDataTable());
        }

        /// <summary>
        /// This table can also be created on its own; a standalone instance has the same columns
        /// but belongs to no dataset until it is added to one.
        /// </summary>
        public class TRIPHISTORYDataTable : DataTable
        {
            /// <summary>
            /// This array is static and shared by all instances, and it is read each time a table
            /// is built. Names must be unique ignoring case, because DataTable column lookup is
            /// case-insensitive by default; a repeated name would make Columns.Add throw
            /// DuplicateNameException and fail the constructor. "TH_SubFirm" and "SubFirm" are
            /// distinct names, as are "TH_SlipNo" and "THSLIPNO".
            /// </summary>
            static readonly string[] columnNames = {
                "TH_ID", "TH_No", "TH_ARReceiptNo", "TH_RPInvoiceNo", "TH_InwardInvoiceNo", "TH_Date",
                "TH_Time", "TH_BiltyNo", "TH_BiltyDate", "TH_VehicleNo", "TH_HSNSAC", "TH_VehicleType",
                "TH_VehicleProviderId", "TH_VehicleProviderName", "TH_VehPTripRate", "TH_DriverId",
                "TH_DriverName", "TH_LabourId", "TH_LabourName", "TH_HelperId", "TH_HelperName",
                "TH_LicenseNo", "TH_Address", "TH_MobileNo", "TH_TransporterId", "TH_TransporterName",
                "TH_BillToId", "TH_BillToName", "TH_PType", "MFPartyId", "MFPartyName", "MTPartyId",
                "MTPartyName", "TH_FLocation", "TH_PosId", "TH_POW", "TH_TripType", "TH_FromWP", "TH_ToWP",
                "TH_TLocation", "TH_DropLocation", "TH_Weight", "TH_UOM", "TH_FUELUOM", "TH_PartyName",
                "TH_TotTripAmt", "TH_DriverTripAmt", "TH_LoadingRate", "TH_LoadingAmount",
                "TH_UnLoadingRate", "TH_UnLoadingAmount", "TH_MukadamName", "TH_MukadamAmt",
                "TH_MukadamBank", "TH_MukadamAccNo", "TH_MukadamSettType", "TH_NetBalance",
                "TH_ChallanPaper", "TH_TransportLR", "TH_WeightSlip", "TH_VaraiPavti", "TH_ChallanRecDate",
                "TH_ChallanPlace", "TH_ChallanRecBy", "TH_TSBillNo", "TH_TMaterial", "TH_RoyaltyType",
                "TH_RoyaltyAmount", "TH_TShift", "TH_BFLOCATION", "TH_BTLOCATION", "TH_SNO",
                "TH_MACHINENAME", "TH_PARTICULAR", "TH_POG", "TH_SHORTNAME", "TH_SACCODE", "TH_TDAYTRIP",
                "TH_DAYTRIP", "TH_CFT", "TH_TOTALCFT", "TRIPPARTICULAR", "TH_FROMDATE", "TH_TODATE",
                "TH_MRP", "TH_RATE", "TH_FUELRATE", "TH_QUANTITY", "TH_FUELQUANTITY", "TH_DEFAMT",
                "TH_TAXCODE", "TH_DISCPER", "TH_DISCAMT", "TH_AMOUNT", "TH_TAX", "TH_TAXAMT", "TH_NONTAXAMT",
                "TH_TAXPER", "TH_SGSTPER", "TH_SGSTAMT", "TH_CGSTPER", "TH_CGSTAMT", "TH_ROUNDOFF", "TH_DR",
                "TH_CR", "TH_CESSPER", "TH_CESSAMT", "TH_PREVBALAMOUNT", "TH_BALAMOUNT", "TH_ISTDS",
                "TH_TDSPER", "TH_TDSAMT", "TH_ISFUEL", "TH_FUELAL", "TH_FUELAMT", "TH_PFUELAMT",
                "TH_IFUELAMT", "TH_ISDISC", "TH_EXTRALABEL4", "TH_SHORTAGEAL", "TH_SHORTAGE",
                "TH_EXTRALABEL1", "TH_EXPENSESAL", "TH_EXPENSES", "TH_EXTRALABEL2", "TH_HAULTINGAL",
                "TH_HAULTING", "TH_EXTRALABEL3", "TH_EXTRAAL", "TH_EXTRA", "TH_TDSROUNDOFF",
                "TH_GROSSAMOUNT", "TH_CTBTYPE", "TH_ERTripRemark", "TH_CTB", "TH_CTBNO", "TH_CTI",
                "TH_CTINO", "TH_REFCTI", "TH_FCTB", "TH_FCTBNO", "TH_TCTB", "TH_TCTBNO", "TH_ENTRYDATE",
                "TH_FTripRate", "TH_TTripRate", "TH_THStatus", "TH_SlipNo", "TH_OwnSlipNo", "TH_AltSlipNo",
                "TH_InvoiceNo", "TH_InvoiceDate", "TH_InvoiceValue", "TH_TOTALWEIGHT", "TH_GROSSWEIGHT",
                "TH_TareWeight", "TH_LWType", "TH_LWPER", "TH_LWAMT", "TH_NETWEIGHT", "TH_LRWeight",
                "TH_RecvdWeight", "TH_FreightWeight", "TH_BillWeight", "TH_FreightRate", "TH_BillRate",
                "TH_Tyre", "TH_Tube", "TH_Flap", "TH_Other", "TH_TRIPEXPENSE", "TH_BHATTA", "TH_PUNCTURE",
                "TH_OTHEREXPENSE", "Column1", "TH_INDATE", "TH_INTIME", "TH_OUTDATE", "TH_OUTTIME",
                "TH_CHALLANTIME", "TH_ACTIVECHALLANTIME", "TH_EntryType", "TH_BillType", "TH_Remark",
                "TH_AdjustFuel", "TH_AdjustCash", "TH_IWBFUELAMT", "SubFirm", "Firm", "TH_TripPumpPRDate",
                "TH_THInwardInvoiceNo", "TH_VehProTripRate", "TH_FPartyId", "TH_FPartyName",
                "THPUMPFLocation", "TH_TripFRate", "TH_TPartyId", "TH_TPartyName", "THPUMPTLocation",
                "TH_TripTRate", "TH_Material", "TH_Shift", "TH_TotTrip", "TH_TripRate", "TH_TripAmount",
                "THSLIPNO", "TH_TripRemark", "TH_PumpId", "TH_PumpName", "TH_PumpPlace", "TH_FuelType",
                "TH_PumpBillNo", "TH_FuelDate", "PUMPQTY", "PUMPRATE", "TH_FuelAmount", "TH_FuelRemark",
                "TH_PRName", "TH_PRType", "TH_PRDate", "TH_PRPlace", "TH_PRSett", "TH_PRAmount", "TH_PRBank",
                "TH_PRAccountNo", "TH_PRRemark", "TH_PumpPRStatus", "TH_Type", "TH_AddDate", "TH_ModifyDate",
                "TH_SubFirm", "TH_Firm", "DRIVERID", "DRIVERNAME", "DRIVERLICENSENO", "DRIVERADDRESS",
                "DRIVERLICENSEVALIDDATE", "DRIVERMOBILENO", "DRIVERTYPE", "DRIVERSTATUS", "PId", "PartyName",
                "MobileNo", "EmailId", "Address", "City", "State", "StateCode", "Pincode", "Country",
                "AadharNo", "GSTIN", "PanNo", "GSTType", "CustomerType", "StateType", "Status", "BILLSETTID",
                "SETTDBTYPE", "SETTDBHEAD", "SETTFORM", "SETTBILLNO", "SETTBILLPVID", "SETTBILLDATE",
                "SETTBILLMODE", "SETTBILLAMOUNT", "SETTCHEQUE", "SETTCHEQUEDATE", "SETTCHEQUEPASSDATE",
                "SETTBANKID", "SETTBANKNAME", "SETTOBANKID", "SETTOBANKNAME", "SETTPAYMENTDATE",
                "SETTREMARK", "SETTBILLSTATUS", "SETTSUBFIRM", "SETTFIRM", "OpnType", "OpnType1", "OpnPCode",
                "OpnBalType", "OpnDebit", "OpnCredit", "OpnFirm", "OpnSession", "OpnActive", "OpnDate",
                "OpnMDate", "VEHICLEID", "VEHICLENO", "VEHICLETYPE", "VEHICLEOWNER", "VOCONTACT", "CHKVRD",
                "VRDATE", "RVALID", "CHKIRD", "INSREGDATE", "INSVALID", "CHKPRD", "POLLUTIONREGDATE",
                "POLLUTIONVALID", "CHKRTRD", "ROADTAXREGDATE", "ROADTAXVALID", "CHKFRD", "FITNESSREGDATE",
                "FITNESSVALID", "VEHPERMITTYPE", "VEHPERMITSUBTYPE", "CHKPVD", "PERMITDATE", "GPSNAME",
                "GPSID", "GPSPWD", "VEHICLESTATUS", "SalEmp_Id", "SalEmp_Name", "Sal_Month",
                "Sal_MonthDigit", "Sal_Year", "SalEmp_Desg", "SalEmp_BS", "SalEmp_DA", "SalEmp_HRA",
                "SalEmp_CA", "SalEmp_MA", "SalEmp_SA", "SalEmp_ProTax", "SalEmp_TDS", "SalEmp_EPF",
                "Sal_Date", "Sal_Status", "Sal_Session", "Sal_SubFirm", "Sal_Firm", "BILLHEADER",
                "BILLFOOTER", "OTHERINFO", "BILTYHEADER", "BILTYFOOTER", "CHALLANHEADER", "LOGOIMAGE",
                "PRINTIMAGE", "SIGNIMAGE", "PRINTSIGN", "UOM", "HSN"
            };

            /// <summary>
            /// The base call names the table TRIPHISTORY, and that name is what Tables[...] lookups
            /// and the table's XML element use.
            /// </summary>
            public TRIPHISTORYDataTable() : base("TRIPHISTORY")
            {
                // A name's position in the array becomes its column ordinal: "TH_ID" is column 0,
                // "TH_No" column 1 and "TH_ARReceiptNo" column 2. Inserting a name in the middle
                // shifts every later ordinal, so code that reads columns by index must change with
                // it. typeof(object) lets a cell hold any value, including DBNull, with no
                // conversion on assignment.
                foreach (string name in columnNames)
                    Columns.Add(name, typeof(object));
            }
        }
    }
}
