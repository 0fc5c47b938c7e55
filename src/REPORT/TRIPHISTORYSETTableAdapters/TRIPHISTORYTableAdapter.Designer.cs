namespace TRANSPORTMANAGEMENTSOFTWARE.REPORT.TRIPHISTORYSETTableAdapters {
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class TRIPHISTORYTableAdapter : global::System.ComponentModel.Component {
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        private global::System.Data.SqlClient.SqlConnection _connection;
        private global::System.Data.SqlClient.SqlTransaction _transaction;
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;
        private bool _clearBeforeFill;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        public TRIPHISTORYTableAdapter() {
            this.ClearBeforeFill = true;
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        protected internal global::System.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        internal global::System.Data.SqlClient.SqlConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                this._connection = value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::System.Data.SqlClient.SqlCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        internal global::System.Data.SqlClient.SqlTransaction Transaction {
            get {
                return this._transaction;
            }
            set {
                this._transaction = value;
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.DeleteCommand != null))) {
                    this.Adapter.DeleteCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.InsertCommand != null))) {
                    this.Adapter.InsertCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.UpdateCommand != null))) {
                    this.Adapter.UpdateCommand.Transaction = this._transaction;
                }
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        protected global::System.Data.SqlClient.SqlCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        private void InitAdapter() {
            this._adapter = new global::System.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "TRIPHISTORY";
            tableMapping.ColumnMappings.Add("TH_ID", "TH_ID");
            tableMapping.ColumnMappings.Add("TH_No", "TH_No");
            tableMapping.ColumnMappings.Add("TH_ARReceiptNo", "TH_ARReceiptNo");
            tableMapping.ColumnMappings.Add("TH_RPInvoiceNo", "TH_RPInvoiceNo");
            tableMapping.ColumnMappings.Add("TH_InwardInvoiceNo", "TH_InwardInvoiceNo");
            tableMapping.ColumnMappings.Add("TH_Date", "TH_Date");
            tableMapping.ColumnMappings.Add("TH_Time", "TH_Time");
            tableMapping.ColumnMappings.Add("TH_BiltyNo", "TH_BiltyNo");
            tableMapping.ColumnMappings.Add("TH_BiltyDate", "TH_BiltyDate");
            tableMapping.ColumnMappings.Add("TH_VehicleNo", "TH_VehicleNo");
            tableMapping.ColumnMappings.Add("TH_HSNSAC", "TH_HSNSAC");
            tableMapping.ColumnMappings.Add("TH_VehicleType", "TH_VehicleType");
            tableMapping.ColumnMappings.Add("TH_VehicleProviderId", "TH_VehicleProviderId");
            tableMapping.ColumnMappings.Add("TH_VehicleProviderName", "TH_VehicleProviderName");
            tableMapping.ColumnMappings.Add("TH_VehPTripRate", "TH_VehPTripRate");
            tableMapping.ColumnMappings.Add("TH_DriverId", "TH_DriverId");
            tableMapping.ColumnMappings.Add("TH_DriverName", "TH_DriverName");
            tableMapping.ColumnMappings.Add("TH_LabourId", "TH_LabourId");
            tableMapping.ColumnMappings.Add("TH_LabourName", "TH_LabourName");
            tableMapping.ColumnMappings.Add("TH_HelperId", "TH_HelperId");
            tableMapping.ColumnMappings.Add("TH_HelperName", "TH_HelperName");
            tableMapping.ColumnMappings.Add("TH_LicenseNo", "TH_LicenseNo");
            tableMapping.ColumnMappings.Add("TH_Address", "TH_Address");
            tableMapping.ColumnMappings.Add("TH_MobileNo", "TH_MobileNo");
            tableMapping.ColumnMappings.Add("TH_TransporterId", "TH_TransporterId");
            tableMapping.ColumnMappings.Add("TH_TransporterName", "TH_TransporterName");
            tableMapping.ColumnMappings.Add("TH_BillToId", "TH_BillToId");
            tableMapping.ColumnMappings.Add("TH_BillToName", "TH_BillToName");
            tableMapping.ColumnMappings.Add("TH_PType", "TH_PType");
            tableMapping.ColumnMappings.Add("MFPartyId", "MFPartyId");
            tableMapping.ColumnMappings.Add("MFPartyName", "MFPartyName");
            tableMapping.ColumnMappings.Add("MTPartyId", "MTPartyId");
            tableMapping.ColumnMappings.Add("MTPartyName", "MTPartyName");
            tableMapping.ColumnMappings.Add("TH_FLocation", "TH_FLocation");
            tableMapping.ColumnMappings.Add("TH_PosId", "TH_PosId");
            tableMapping.ColumnMappings.Add("TH_POW", "TH_POW");
            tableMapping.ColumnMappings.Add("TH_TripType", "TH_TripType");
            tableMapping.ColumnMappings.Add("TH_FromWP", "TH_FromWP");
            tableMapping.ColumnMappings.Add("TH_ToWP", "TH_ToWP");
            tableMapping.ColumnMappings.Add("TH_TLocation", "TH_TLocation");
            tableMapping.ColumnMappings.Add("TH_DropLocation", "TH_DropLocation");
            tableMapping.ColumnMappings.Add("TH_Weight", "TH_Weight");
            tableMapping.ColumnMappings.Add("TH_UOM", "TH_UOM");
            tableMapping.ColumnMappings.Add("TH_FUELUOM", "TH_FUELUOM");
            tableMapping.ColumnMappings.Add("TH_PartyName", "TH_PartyName");
            tableMapping.ColumnMappings.Add("TH_TotTripAmt", "TH_TotTripAmt");
            tableMapping.ColumnMappings.Add("TH_DriverTripAmt", "TH_DriverTripAmt");
            tableMapping.ColumnMappings.Add("TH_LoadingRate", "TH_LoadingRate");
            tableMapping.ColumnMappings.Add("TH_LoadingAmount", "TH_LoadingAmount");
            tableMapping.ColumnMappings.Add("TH_UnLoadingRate", "TH_UnLoadingRate");
            tableMapping.ColumnMappings.Add("TH_UnLoadingAmount", "TH_UnLoadingAmount");
            tableMapping.ColumnMappings.Add("TH_MukadamName", "TH_MukadamName");
            tableMapping.ColumnMappings.Add("TH_MukadamAmt", "TH_MukadamAmt");
            tableMapping.ColumnMappings.Add("TH_MukadamBank", "TH_MukadamBank");
            tableMapping.ColumnMappings.Add("TH_MukadamAccNo", "TH_MukadamAccNo");
            tableMapping.ColumnMappings.Add("TH_MukadamSettType", "TH_MukadamSettType");
            tableMapping.ColumnMappings.Add("TH_NetBalance", "TH_NetBalance");
            tableMapping.ColumnMappings.Add("TH_ChallanPaper", "TH_ChallanPaper");
            tableMapping.ColumnMappings.Add("TH_TransportLR", "TH_TransportLR");
            tableMapping.ColumnMappings.Add("TH_WeightSlip", "TH_WeightSlip");
            tableMapping.ColumnMappings.Add("TH_VaraiPavti", "TH_VaraiPavti");
            tableMapping.ColumnMappings.Add("TH_ChallanRecDate", "TH_ChallanRecDate");
            tableMapping.ColumnMappings.Add("TH_ChallanPlace", "TH_ChallanPlace");
            tableMapping.ColumnMappings.Add("TH_ChallanRecBy", "TH_ChallanRecBy");
            tableMapping.ColumnMappings.Add("TH_TSBillNo", "TH_TSBillNo");
            tableMapping.ColumnMappings.Add("TH_TMaterial", "TH_TMaterial");
            tableMapping.ColumnMappings.Add("TH_RoyaltyType", "TH_RoyaltyType");
            tableMapping.ColumnMappings.Add("TH_RoyaltyAmount", "TH_RoyaltyAmount");
            tableMapping.ColumnMappings.Add("TH_TShift", "TH_TShift");
            tableMapping.ColumnMappings.Add("TH_BFLOCATION", "TH_BFLOCATION");
            tableMapping.ColumnMappings.Add("TH_BTLOCATION", "TH_BTLOCATION");
            tableMapping.ColumnMappings.Add("TH_SNO", "TH_SNO");
            tableMapping.ColumnMappings.Add("TH_MACHINENAME", "TH_MACHINENAME");
            tableMapping.ColumnMappings.Add("TH_PARTICULAR", "TH_PARTICULAR");
            tableMapping.ColumnMappings.Add("TH_POG", "TH_POG");
            tableMapping.ColumnMappings.Add("TH_SHORTNAME", "TH_SHORTNAME");
            tableMapping.ColumnMappings.Add("TH_SACCODE", "TH_SACCODE");
            tableMapping.ColumnMappings.Add("TH_TDAYTRIP", "TH_TDAYTRIP");
            tableMapping.ColumnMappings.Add("TH_DAYTRIP", "TH_DAYTRIP");
            tableMapping.ColumnMappings.Add("TH_CFT", "TH_CFT");
            tableMapping.ColumnMappings.Add("TH_TOTALCFT", "TH_TOTALCFT");
            tableMapping.ColumnMappings.Add("TRIPPARTICULAR", "TRIPPARTICULAR");
            tableMapping.ColumnMappings.Add("TH_FROMDATE", "TH_FROMDATE");
            tableMapping.ColumnMappings.Add("TH_TODATE", "TH_TODATE");
            tableMapping.ColumnMappings.Add("TH_MRP", "TH_MRP");
            tableMapping.ColumnMappings.Add("TH_RATE", "TH_RATE");
            tableMapping.ColumnMappings.Add("TH_FUELRATE", "TH_FUELRATE");
            tableMapping.ColumnMappings.Add("TH_QUANTITY", "TH_QUANTITY");
            tableMapping.ColumnMappings.Add("TH_FUELQUANTITY", "TH_FUELQUANTITY");
            tableMapping.ColumnMappings.Add("TH_DEFAMT", "TH_DEFAMT");
            tableMapping.ColumnMappings.Add("TH_TAXCODE", "TH_TAXCODE");
            tableMapping.ColumnMappings.Add("TH_DISCPER", "TH_DISCPER");
            tableMapping.ColumnMappings.Add("TH_DISCAMT", "TH_DISCAMT");
            tableMapping.ColumnMappings.Add("TH_AMOUNT", "TH_AMOUNT");
            tableMapping.ColumnMappings.Add("TH_TAX", "TH_TAX");
            tableMapping.ColumnMappings.Add("TH_TAXAMT", "TH_TAXAMT");
            tableMapping.ColumnMappings.Add("TH_NONTAXAMT", "TH_NONTAXAMT");
            tableMapping.ColumnMappings.Add("TH_TAXPER", "TH_TAXPER");
            tableMapping.ColumnMappings.Add("TH_SGSTPER", "TH_SGSTPER");
            tableMapping.ColumnMappings.Add("TH_SGSTAMT", "TH_SGSTAMT");
            tableMapping.ColumnMappings.Add("TH_CGSTPER", "TH_CGSTPER");
            tableMapping.ColumnMappings.Add("TH_CGSTAMT", "TH_CGSTAMT");
            tableMapping.ColumnMappings.Add("TH_ROUNDOFF", "TH_ROUNDOFF");
            tableMapping.ColumnMappings.Add("TH_DR", "TH_DR");
            tableMapping.ColumnMappings.Add("TH_CR", "TH_CR");
            tableMapping.ColumnMappings.Add("TH_CESSPER", "TH_CESSPER");
            tableMapping.ColumnMappings.Add("TH_CESSAMT", "TH_CESSAMT");
            tableMapping.ColumnMappings.Add("TH_PREVBALAMOUNT", "TH_PREVBALAMOUNT");
            tableMapping.ColumnMappings.Add("TH_BALAMOUNT", "TH_BALAMOUNT");
            tableMapping.ColumnMappings.Add("TH_ISTDS", "TH_ISTDS");
            tableMapping.ColumnMappings.Add("TH_TDSPER", "TH_TDSPER");
            tableMapping.ColumnMappings.Add("TH_TDSAMT", "TH_TDSAMT");
            tableMapping.ColumnMappings.Add("TH_ISFUEL", "TH_ISFUEL");
            tableMapping.ColumnMappings.Add("TH_FUELAL", "TH_FUELAL");
            tableMapping.ColumnMappings.Add("TH_FUELAMT", "TH_FUELAMT");
            tableMapping.ColumnMappings.Add("TH_PFUELAMT", "TH_PFUELAMT");
            tableMapping.ColumnMappings.Add("TH_IFUELAMT", "TH_IFUELAMT");
            tableMapping.ColumnMappings.Add("TH_ISDISC", "TH_ISDISC");
            tableMapping.ColumnMappings.Add("TH_EXTRALABEL4", "TH_EXTRALABEL4");
            tableMapping.ColumnMappings.Add("TH_SHORTAGEAL", "TH_SHORTAGEAL");
            tableMapping.ColumnMappings.Add("TH_SHORTAGE", "TH_SHORTAGE");
            tableMapping.ColumnMappings.Add("TH_EXTRALABEL1", "TH_EXTRALABEL1");
            tableMapping.ColumnMappings.Add("TH_EXPENSESAL", "TH_EXPENSESAL");
            tableMapping.ColumnMappings.Add("TH_EXPENSES", "TH_EXPENSES");
            tableMapping.ColumnMappings.Add("TH_EXTRALABEL2", "TH_EXTRALABEL2");
            tableMapping.ColumnMappings.Add("TH_HAULTINGAL", "TH_HAULTINGAL");
            tableMapping.ColumnMappings.Add("TH_HAULTING", "TH_HAULTING");
            tableMapping.ColumnMappings.Add("TH_EXTRALABEL3", "TH_EXTRALABEL3");
            tableMapping.ColumnMappings.Add("TH_EXTRAAL", "TH_EXTRAAL");
            tableMapping.ColumnMappings.Add("TH_EXTRA", "TH_EXTRA");
            tableMapping.ColumnMappings.Add("TH_TDSROUNDOFF", "TH_TDSROUNDOFF");
            tableMapping.ColumnMappings.Add("TH_GROSSAMOUNT", "TH_GROSSAMOUNT");
            tableMapping.ColumnMappings.Add("TH_CTBTYPE", "TH_CTBTYPE");
            tableMapping.ColumnMappings.Add("TH_ERTripRemark", "TH_ERTripRemark");
            tableMapping.ColumnMappings.Add("TH_CTB", "TH_CTB");
            tableMapping.ColumnMappings.Add("TH_CTBNO", "TH_CTBNO");
            tableMapping.ColumnMappings.Add("TH_CTI", "TH_CTI");
            tableMapping.ColumnMappings.Add("TH_CTINO", "TH_CTINO");
            tableMapping.ColumnMappings.Add("TH_REFCTI", "TH_REFCTI");
            tableMapping.ColumnMappings.Add("TH_FCTB", "TH_FCTB");
            tableMapping.ColumnMappings.Add("TH_FCTBNO", "TH_FCTBNO");
            tableMapping.ColumnMappings.Add("TH_TCTB", "TH_TCTB");
            tableMapping.ColumnMappings.Add("TH_TCTBNO", "TH_TCTBNO");
            tableMapping.ColumnMappings.Add("TH_ENTRYDATE", "TH_ENTRYDATE");
            tableMapping.ColumnMappings.Add("TH_FTripRate", "TH_FTripRate");
            tableMapping.ColumnMappings.Add("TH_TTripRate", "TH_TTripRate");
            tableMapping.ColumnMappings.Add("TH_THStatus", "TH_THStatus");
            tableMapping.ColumnMappings.Add("TH_SlipNo", "TH_SlipNo");
            tableMapping.ColumnMappings.Add("TH_OwnSlipNo", "TH_OwnSlipNo");
            tableMapping.ColumnMappings.Add("TH_AltSlipNo", "TH_AltSlipNo");
            tableMapping.ColumnMappings.Add("TH_InvoiceNo", "TH_InvoiceNo");
            tableMapping.ColumnMappings.Add("TH_InvoiceDate", "TH_InvoiceDate");
            tableMapping.ColumnMappings.Add("TH_InvoiceValue", "TH_InvoiceValue");
            tableMapping.ColumnMappings.Add("TH_TOTALWEIGHT", "TH_TOTALWEIGHT");
            tableMapping.ColumnMappings.Add("TH_GROSSWEIGHT", "TH_GROSSWEIGHT");
            tableMapping.ColumnMappings.Add("TH_TareWeight", "TH_TareWeight");
            tableMapping.ColumnMappings.Add("TH_LWType", "TH_LWType");
            tableMapping.ColumnMappings.Add("TH_LWPER", "TH_LWPER");
            tableMapping.ColumnMappings.Add("TH_LWAMT", "TH_LWAMT");
            tableMapping.ColumnMappings.Add("TH_NETWEIGHT", "TH_NETWEIGHT");
            tableMapping.ColumnMappings.Add("TH_LRWeight", "TH_LRWeight");
            tableMapping.ColumnMappings.Add("TH_RecvdWeight", "TH_RecvdWeight");
            tableMapping.ColumnMappings.Add("TH_FreightWeight", "TH_FreightWeight");
            tableMapping.ColumnMappings.Add("TH_BillWeight", "TH_BillWeight");
            tableMapping.ColumnMappings.Add("TH_FreightRate", "TH_FreightRate");
            tableMapping.ColumnMappings.Add("TH_BillRate", "TH_BillRate");
            tableMapping.ColumnMappings.Add("TH_Tyre", "TH_Tyre");
            tableMapping.ColumnMappings.Add("TH_Tube", "TH_Tube");
            tableMapping.ColumnMappings.Add("TH_Flap", "TH_Flap");
            tableMapping.ColumnMappings.Add("TH_Other", "TH_Other");
            tableMapping.ColumnMappings.Add("TH_TRIPEXPENSE", "TH_TRIPEXPENSE");
            tableMapping.ColumnMappings.Add("TH_BHATTA", "TH_BHATTA");
            tableMapping.ColumnMappings.Add("TH_PUNCTURE", "TH_PUNCTURE");
            tableMapping.ColumnMappings.Add("TH_OTHEREXPENSE", "TH_OTHEREXPENSE");
            tableMapping.ColumnMappings.Add("Column1", "Column1");
            tableMapping.ColumnMappings.Add("TH_INDATE", "TH_INDATE");
            tableMapping.ColumnMappings.Add("TH_INTIME", "TH_INTIME");
            tableMapping.ColumnMappings.Add("TH_OUTDATE", "TH_OUTDATE");
            tableMapping.ColumnMappings.Add("TH_OUTTIME", "TH_OUTTIME");
            tableMapping.ColumnMappings.Add("TH_CHALLANTIME", "TH_CHALLANTIME");
            tableMapping.ColumnMappings.Add("TH_ACTIVECHALLANTIME", "TH_ACTIVECHALLANTIME");
            tableMapping.ColumnMappings.Add("TH_EntryType", "TH_EntryType");
            tableMapping.ColumnMappings.Add("TH_BillType", "TH_BillType");
            tableMapping.ColumnMappings.Add("TH_Remark", "TH_Remark");
            tableMapping.ColumnMappings.Add("TH_AdjustFuel", "TH_AdjustFuel");
            tableMapping.ColumnMappings.Add("TH_AdjustCash", "TH_AdjustCash");
            tableMapping.ColumnMappings.Add("TH_IWBFUELAMT", "TH_IWBFUELAMT");
            tableMapping.ColumnMappings.Add("SubFirm", "SubFirm");
            tableMapping.ColumnMappings.Add("Firm", "Firm");
            tableMapping.ColumnMappings.Add("TH_TripPumpPRDate", "TH_TripPumpPRDate");
            tableMapping.ColumnMappings.Add("TH_THInwardInvoiceNo", "TH_THInwardInvoiceNo");
            tableMapping.ColumnMappings.Add("TH_VehProTripRate", "TH_VehProTripRate");
            tableMapping.ColumnMappings.Add("TH_FPartyId", "TH_FPartyId");
            tableMapping.ColumnMappings.Add("TH_FPartyName", "TH_FPartyName");
            tableMapping.ColumnMappings.Add("THPUMPFLocation", "THPUMPFLocation");
            tableMapping.ColumnMappings.Add("TH_TripFRate", "TH_TripFRate");
            tableMapping.ColumnMappings.Add("TH_TPartyId", "TH_TPartyId");
            tableMapping.ColumnMappings.Add("TH_TPartyName", "TH_TPartyName");
            tableMapping.ColumnMappings.Add("THPUMPTLocation", "THPUMPTLocation");
            tableMapping.ColumnMappings.Add("TH_TripTRate", "TH_TripTRate");
            tableMapping.ColumnMappings.Add("TH_Material", "TH_Material");
            tableMapping.ColumnMappings.Add("TH_Shift", "TH_Shift");
            tableMapping.ColumnMappings.Add("TH_TotTrip", "TH_TotTrip");
            tableMapping.ColumnMappings.Add("TH_TripRate", "TH_TripRate");
            tableMapping.ColumnMappings.Add("TH_TripAmount", "TH_TripAmount");
            tableMapping.ColumnMappings.Add("THSLIPNO", "THSLIPNO");
            tableMapping.ColumnMappings.Add("TH_TripRemark", "TH_TripRemark");
            tableMapping.ColumnMappings.Add("TH_PumpId", "TH_PumpId");
            tableMapping.ColumnMappings.Add("TH_PumpName", "TH_PumpName");
            tableMapping.ColumnMappings.Add("TH_PumpPlace", "TH_PumpPlace");
            tableMapping.ColumnMappings.Add("TH_FuelType", "TH_FuelType");
            tableMapping.ColumnMappings.Add("TH_PumpBillNo", "TH_PumpBillNo");
            tableMapping.ColumnMappings.Add("TH_FuelDate", "TH_FuelDate");
            tableMapping.ColumnMappings.Add("PUMPQTY", "PUMPQTY");
            tableMapping.ColumnMappings.Add("PUMPRATE", "PUMPRATE");
            tableMapping.ColumnMappings.Add("TH_FuelAmount", "TH_FuelAmount");
            tableMapping.ColumnMappings.Add("TH_FuelRemark", "TH_FuelRemark");
            tableMapping.ColumnMappings.Add("TH_PRName", "TH_PRName");
            tableMapping.ColumnMappings.Add("TH_PRType", "TH_PRType");
            tableMapping.ColumnMappings.Add("TH_PRDate", "TH_PRDate");
            tableMapping.ColumnMappings.Add("TH_PRPlace", "TH_PRPlace");
            tableMapping.ColumnMappings.Add("TH_PRSett", "TH_PRSett");
            tableMapping.ColumnMappings.Add("TH_PRAmount", "TH_PRAmount");
            tableMapping.ColumnMappings.Add("TH_PRBank", "TH_PRBank");
            tableMapping.ColumnMappings.Add("TH_PRAccountNo", "TH_PRAccountNo");
            tableMapping.ColumnMappings.Add("TH_PRRemark", "TH_PRRemark");
            tableMapping.ColumnMappings.Add("TH_PumpPRStatus", "TH_PumpPRStatus");
            tableMapping.ColumnMappings.Add("TH_Type", "TH_Type");
            tableMapping.ColumnMappings.Add("TH_AddDate", "TH_AddDate");
            tableMapping.ColumnMappings.Add("TH_ModifyDate", "TH_ModifyDate");
            tableMapping.ColumnMappings.Add("TH_SubFirm", "TH_SubFirm");
            tableMapping.ColumnMappings.Add("TH_Firm", "TH_Firm");
            tableMapping.ColumnMappings.Add("DRIVERID", "DRIVERID");
            tableMapping.ColumnMappings.Add("DRIVERNAME", "DRIVERNAME");
            tableMapping.ColumnMappings.Add("DRIVERLICENSENO", "DRIVERLICENSENO");
            tableMapping.ColumnMappings.Add("DRIVERADDRESS", "DRIVERADDRESS");
            tableMapping.ColumnMappings.Add("DRIVERLICENSEVALIDDATE", "DRIVERLICENSEVALIDDATE");
            tableMapping.ColumnMappings.Add("DRIVERMOBILENO", "DRIVERMOBILENO");
            tableMapping.ColumnMappings.Add("DRIVERTYPE", "DRIVERTYPE");
            tableMapping.ColumnMappings.Add("DRIVERSTATUS", "DRIVERSTATUS");
            tableMapping.ColumnMappings.Add("PId", "PId");
            tableMapping.ColumnMappings.Add("PartyName", "PartyName");
            tableMapping.ColumnMappings.Add("MobileNo", "MobileNo");
            tableMapping.ColumnMappings.Add("EmailId", "EmailId");
            tableMapping.ColumnMappings.Add("Address", "Address");
            tableMapping.ColumnMappings.Add("City", "City");
            tableMapping.ColumnMappings.Add("State", "State");
            tableMapping.ColumnMappings.Add("StateCode", "StateCode");
            tableMapping.ColumnMappings.Add("Pincode", "Pincode");
            tableMapping.ColumnMappings.Add("Country", "Country");
            tableMapping.ColumnMappings.Add("AadharNo", "AadharNo");
            tableMapping.ColumnMappings.Add("GSTIN", "GSTIN");
            tableMapping.ColumnMappings.Add("PanNo", "PanNo");
            tableMapping.ColumnMappings.Add("GSTType", "GSTType");
            tableMapping.ColumnMappings.Add("CustomerType", "CustomerType");
            tableMapping.ColumnMappings.Add("StateType", "StateType");
            tableMapping.ColumnMappings.Add("Status", "Status");
            tableMapping.ColumnMappings.Add("BILLSETTID", "BILLSETTID");
            tableMapping.ColumnMappings.Add("SETTDBTYPE", "SETTDBTYPE");
            tableMapping.ColumnMappings.Add("SETTDBHEAD", "SETTDBHEAD");
            tableMapping.ColumnMappings.Add("SETTFORM", "SETTFORM");
            tableMapping.ColumnMappings.Add("SETTBILLNO", "SETTBILLNO");
            tableMapping.ColumnMappings.Add("SETTBILLPVID", "SETTBILLPVID");
            tableMapping.ColumnMappings.Add("SETTBILLDATE", "SETTBILLDATE");
            tableMapping.ColumnMappings.Add("SETTBILLMODE", "SETTBILLMODE");
            tableMapping.ColumnMappings.Add("SETTBILLAMOUNT", "SETTBILLAMOUNT");
            tableMapping.ColumnMappings.Add("SETTCHEQUE", "SETTCHEQUE");
            tableMapping.ColumnMappings.Add("SETTCHEQUEDATE", "SETTCHEQUEDATE");
            tableMapping.ColumnMappings.Add("SETTCHEQUEPASSDATE", "SETTCHEQUEPASSDATE");
            tableMapping.ColumnMappings.Add("SETTBANKID", "SETTBANKID");
            tableMapping.ColumnMappings.Add("SETTBANKNAME", "SETTBANKNAME");
            tableMapping.ColumnMappings.Add("SETTOBANKID", "SETTOBANKID");
            tableMapping.ColumnMappings.Add("SETTOBANKNAME", "SETTOBANKNAME");
            tableMapping.ColumnMappings.Add("SETTPAYMENTDATE", "SETTPAYMENTDATE");
            tableMapping.ColumnMappings.Add("SETTREMARK", "SETTREMARK");
            tableMapping.ColumnMappings.Add("SETTBILLSTATUS", "SETTBILLSTATUS");
            tableMapping.ColumnMappings.Add("SETTSUBFIRM", "SETTSUBFIRM");
            tableMapping.ColumnMappings.Add("SETTFIRM", "SETTFIRM");
            tableMapping.ColumnMappings.Add("OpnType", "OpnType");
            tableMapping.ColumnMappings.Add("OpnType1", "OpnType1");
            tableMapping.ColumnMappings.Add("OpnPCode", "OpnPCode");
            tableMapping.ColumnMappings.Add("OpnBalType", "OpnBalType");
            tableMapping.ColumnMappings.Add("OpnDebit", "OpnDebit");
            tableMapping.ColumnMappings.Add("OpnCredit", "OpnCredit");
            tableMapping.ColumnMappings.Add("OpnFirm", "OpnFirm");
            tableMapping.ColumnMappings.Add("OpnSession", "OpnSession");
            tableMapping.ColumnMappings.Add("OpnActive", "OpnActive");
            tableMapping.ColumnMappings.Add("OpnDate", "OpnDate");
            tableMapping.ColumnMappings.Add("OpnMDate", "OpnMDate");
            tableMapping.ColumnMappings.Add("VEHICLEID", "VEHICLEID");
            tableMapping.ColumnMappings.Add("VEHICLENO", "VEHICLENO");
            tableMapping.ColumnMappings.Add("VEHICLETYPE", "VEHICLETYPE");
            tableMapping.ColumnMappings.Add("VEHICLEOWNER", "VEHICLEOWNER");
            tableMapping.ColumnMappings.Add("VOCONTACT", "VOCONTACT");
            tableMapping.ColumnMappings.Add("CHKVRD", "CHKVRD");
            tableMapping.ColumnMappings.Add("VRDATE", "VRDATE");
            tableMapping.ColumnMappings.Add("RVALID", "RVALID");
            tableMapping.ColumnMappings.Add("CHKIRD", "CHKIRD");
            tableMapping.ColumnMappings.Add("INSREGDATE", "INSREGDATE");
            tableMapping.ColumnMappings.Add("INSVALID", "INSVALID");
            tableMapping.ColumnMappings.Add("CHKPRD", "CHKPRD");
            tableMapping.ColumnMappings.Add("POLLUTIONREGDATE", "POLLUTIONREGDATE");
            tableMapping.ColumnMappings.Add("POLLUTIONVALID", "POLLUTIONVALID");
            tableMapping.ColumnMappings.Add("CHKRTRD", "CHKRTRD");
            tableMapping.ColumnMappings.Add("ROADTAXREGDATE", "ROADTAXREGDATE");
            tableMapping.ColumnMappings.Add("ROADTAXVALID", "ROADTAXVALID");
            tableMapping.ColumnMappings.Add("CHKFRD", "CHKFRD");
            tableMapping.ColumnMappings.Add("FITNESSREGDATE", "FITNESSREGDATE");
            tableMapping.ColumnMappings.Add("FITNESSVALID", "FITNESSVALID");
            tableMapping.ColumnMappings.Add("VEHPERMITTYPE", "VEHPERMITTYPE");
            tableMapping.ColumnMappings.Add("VEHPERMITSUBTYPE", "VEHPERMITSUBTYPE");
            tableMapping.ColumnMappings.Add("CHKPVD", "CHKPVD");
            tableMapping.ColumnMappings.Add("PERMITDATE", "PERMITDATE");
            tableMapping.ColumnMappings.Add("GPSNAME", "GPSNAME");
            tableMapping.ColumnMappings.Add("GPSID", "GPSID");
            tableMapping.ColumnMappings.Add("GPSPWD", "GPSPWD");
            tableMapping.ColumnMappings.Add("VEHICLESTATUS", "VEHICLESTATUS");
            tableMapping.ColumnMappings.Add("SalEmp_Id", "SalEmp_Id");
            tableMapping.ColumnMappings.Add("SalEmp_Name", "SalEmp_Name");
            tableMapping.ColumnMappings.Add("Sal_Month", "Sal_Month");
            tableMapping.ColumnMappings.Add("Sal_MonthDigit", "Sal_MonthDigit");
            tableMapping.ColumnMappings.Add("Sal_Year", "Sal_Year");
            tableMapping.ColumnMappings.Add("SalEmp_Desg", "SalEmp_Desg");
            tableMapping.ColumnMappings.Add("SalEmp_BS", "SalEmp_BS");
            tableMapping.ColumnMappings.Add("SalEmp_DA", "SalEmp_DA");
            tableMapping.ColumnMappings.Add("SalEmp_HRA", "SalEmp_HRA");
            tableMapping.ColumnMappings.Add("SalEmp_CA", "SalEmp_CA");
            tableMapping.ColumnMappings.Add("SalEmp_MA", "SalEmp_MA");
            tableMapping.ColumnMappings.Add("SalEmp_SA", "SalEmp_SA");
            tableMapping.ColumnMappings.Add("SalEmp_ProTax", "SalEmp_ProTax");
            tableMapping.ColumnMappings.Add("SalEmp_TDS", "SalEmp_TDS");
            tableMapping.ColumnMappings.Add("SalEmp_EPF", "SalEmp_EPF");
            tableMapping.ColumnMappings.Add("Sal_Date", "Sal_Date");
            tableMapping.ColumnMappings.Add("Sal_Status", "Sal_Status");
            tableMapping.ColumnMappings.Add("Sal_Session", "Sal_Session");
            tableMapping.ColumnMappings.Add("Sal_SubFirm", "Sal_SubFirm");
            tableMapping.ColumnMappings.Add("Sal_Firm", "Sal_Firm");
            tableMapping.ColumnMappings.Add("BILLHEADER", "BILLHEADER");
            tableMapping.ColumnMappings.Add("BILLFOOTER", "BILLFOOTER");
            tableMapping.ColumnMappings.Add("OTHERINFO", "OTHERINFO");
            tableMapping.ColumnMappings.Add("BILTYHEADER", "BILTYHEADER");
            tableMapping.ColumnMappings.Add("BILTYFOOTER", "BILTYFOOTER");
            tableMapping.ColumnMappings.Add("CHALLANHEADER", "CHALLANHEADER");
            tableMapping.ColumnMappings.Add("LOGOIMAGE", "LOGOIMAGE");
            tableMapping.ColumnMappings.Add("PRINTIMAGE", "PRINTIMAGE");
            tableMapping.ColumnMappings.Add("SIGNIMAGE", "SIGNIMAGE");
            tableMapping.ColumnMappings.Add("PRINTSIGN", "PRINTSIGN");
            tableMapping.ColumnMappings.Add("UOM", "UOM");
            tableMapping.ColumnMappings.Add("HSN", "HSN");
            this._adapter.TableMappings.Add(tableMapping);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::TRANSPORTMANAGEMENTSOFTWARE.Properties.Settings.Default.TRANSPORTMANAGEMENTSOFTWARE;
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT       TELRONO_TRIPHISTORY.TH_ID,TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH" +
    "_ARReceiptNo,TELRONO_TRIPHISTORY.TH_RPInvoiceNo,TELRONO_TRIPHISTORY.TH_InwardInvoice" +
    "No, TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_Time,TELRONO_TRIPHISTORY.TH_Bil" +
    "tyNo,TELRONO_TRIPHISTORY.TH_BiltyDate, TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_TRIPHI" +
    "STORY.TH_HSNSAC, TELRONO_TRIPHISTORY.TH_VehicleType,TELRONO_TRIPHISTORY.TH_VehiclePr" +
    "oviderId,TELRONO_TRIPHISTORY.TH_VehicleProviderName,TELRONO_TRIPHISTORY.TH_VehPTripR" +
    "ate,TELRONO_TRIPHISTORY.TH_DriverId, TELRONO_TRIPHISTORY.TH_DriverName,TELRONO_TRIPHIS" +
    "TORY.TH_LabourId,TELRONO_TRIPHISTORY.TH_LabourName,TELRONO_TRIPHISTORY.TH_HelperId," +
    "TELRONO_TRIPHISTORY.TH_HelperName, TELRONO_TRIPHISTORY.TH_LicenseNo, \r\n                " +
    "         TELRONO_TRIPHISTORY.TH_Address, TELRONO_TRIPHISTORY.TH_MobileNo,TELRONO_" +
    "TRIPHISTORY.TH_TransporterId, TELRONO_TRIPHISTORY.TH_TransporterName,TELRONO_TRIPHI" +
    "STORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_BillToName,TELRONO_TRIPHISTORY.TH_PType," +
    "TELRONO_TRIPHISTORY.TH_FPartyId as MFPartyId,TELRONO_TRIPHISTORY.TH_FPartyName as MFPar" +
    "tyName ,TELRONO_TRIPHISTORY.TH_TPartyId as MTPartyId,TELRONO_TRIPHISTORY.TH_TPartyNa" +
    "me as MTPartyName, TELRONO_TRIPHISTORY.TH_FLocation,TELRONO_TRIPHISTORY.TH_PosId," +
    "TELRONO_TRIPHISTORY.TH_POW,TELRONO_TRIPHISTORY.TH_TripType,TELRONO_TRIPHISTORY.TH_FromWP," +
    "TELRONO_TRIPHISTORY.TH_ToWP, TELRONO_TRIPHISTORY.TH_TLocation,TELRONO_TRIPHISTORY.TH_D" +
    "ropLocation, \r\n                          TELRONO_TRIP" +
    "HISTORY.TH_Weight, TELRONO_TRIPHISTORY.TH_UOM, TELRONO_TRIPHISTORY.TH_FUELUOM, TELRONO_TRIPHISTORY.TH_PartyName, " +
    "TELRONO_TRIPHISTORY.TH_TotTripAmt, TELRONO_TRIPHISTORY.TH_DriverTripAmt, TELRONO_TRIPHIS" +
    "TORY.TH_LoadingRate,TELRONO_TRIPHISTORY.TH_LoadingAmount,TELRONO_TRIPHISTORY.TH_UnLo" +
    "adingRate,TELRONO_TRIPHISTORY.TH_UnLoadingAmount,\r\n                         TELRONO_T" +
    "RIPHISTORY.TH_MukadamName, TELRONO_TRIPHISTORY.TH_MukadamAmt, TELRONO_TRIPHISTORY.TH" +
    "_MukadamBank, TELRONO_TRIPHISTORY.TH_MukadamAccNo, TELRONO_TRIPHISTORY.TH_MukadamSet" +
    "tType, \r\n                         TELRONO_TRIPHISTORY.TH_NetBalance, TELRONO_TRIPHIS" +
    "TORY.TH_ChallanPaper, TELRONO_TRIPHISTORY.TH_TransportLR, TELRONO_TRIPHISTORY.TH_Wei" +
    "ghtSlip, TELRONO_TRIPHISTORY.TH_VaraiPavti, \r\n                         TELRONO_TRIPHIS" +
    "TORY.TH_ChallanRecDate, TELRONO_TRIPHISTORY.TH_ChallanPlace, TELRONO_TRIPHISTORY.TH_C" +
    "hallanRecBy, TELRONO_TRIPHISTORY.TH_TSBillNo,TELRONO_TRIPHISTORY.TH_TMaterial,TELRONO_" +
    "TRIPHISTORY.TH_RoyaltyType,TELRONO_TRIPHISTORY.TH_RoyaltyAmount,TELRONO_TRIPHISTORY.T" +
    "H_TShift,TELRONO_TRIPHISTORY.TH_BFLOCATION,TELRONO_TRIPHISTORY.TH_BTLOCATION,TELRONO_TR" +
    "IPHISTORY.TH_SNO,TELRONO_TRIPHISTORY.TH_MACHINENAME,TELRONO_TRIPHISTORY.TH_PARTICULAR" +
    ",TELRONO_TRIPHISTORY.TH_POG,TELRONO_TRIPHISTORY.TH_SHORTNAME,TELRONO_TRIPHISTORY.TH_SAC" +
    "CODE,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_DAYTRIP,TELRONO_TRIPHISTORY" +
    ".TH_CFT,TELRONO_TRIPHISTORY.TH_TOTALCFT,TELRONO_TRIPHISTORY.TH_PARTICULAR as TRIPPART" +
    "ICULAR,TELRONO_TRIPHISTORY.TH_FROMDATE,TELRONO_TRIPHISTORY.TH_TODATE,TELRONO_TRIPHISTO" +
    "RY.TH_MRP,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_FUELRATE,TELRONO_TRIPHISTO" +
    "RY.TH_QUANTITY,TELRONO_TRIPHISTORY.TH_FUELQUANTITY,TELRONO_TRIPHISTORY.TH_DEFAMT," +
    "TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAM" +
    "T,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAM" +
    "T,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH" +
    "_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHIST" +
    "ORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_DR,TELRONO_TRIPHI" +
    "STORY.TH_CR,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPH" +
    "ISTORY.TH_PREVBALAMOUNT,TELRONO_TRIPHISTORY.TH_BALAMOUNT,TELRONO_TRIPHISTORY.TH_ISTDS" +
    ",TELRONO_TRIPHISTORY.TH_TDSPER,TELRONO_TRIPHISTORY.TH_TDSAMT,TELRONO_TRIPHISTORY.TH_ISF" +
    "UEL,TELRONO_TRIPHISTORY.TH_FUELAL,TELRONO_TRIPHISTORY.TH_FUELAMT,TELRONO_TRIPHISTORY.TH" +
    "_PFUELAMT,TELRONO_TRIPHISTORY.TH_IFUELAMT,TELRONO_TRIPHISTORY.TH_ISDISC,TELRONO_TRIPHIS" +
    "TORY.TH_EXTRALABEL4,TELRONO_TRIPHISTORY.TH_SHORTAGEAL,TELRONO_TRIPHISTORY.TH_SHORTAGE" +
    ",TELRONO_TRIPHISTORY.TH_EXTRALABEL1,TELRONO_TRIPHISTORY.TH_EXPENSESAL,TELRONO_TRIPHISTO" +
    "RY.TH_EXPENSES,TELRONO_TRIPHISTORY.TH_EXTRALABEL2,TELRONO_TRIPHISTORY.TH_HAULTINGAL," +
    "TELRONO_TRIPHISTORY.TH_HAULTING,TELRONO_TRIPHISTORY.TH_EXTRALABEL3,TELRONO_TRIPHISTORY.T" +
    "H_EXTRAAL,TELRONO_TRIPHISTORY.TH_EXTRA,TELRONO_TRIPHISTORY.TH_TDSROUNDOFF,TELRONO_TRIPH" +
    "ISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_CTBTYPE,TELRONO_TRIPHISTORY.TH_ERTripRem" +
    "ark,TELRONO_TRIPHISTORY.TH_CTB,TELRONO_TRIPHISTORY.TH_CTBNO,TELRONO_TRIPHISTORY.TH_CTI," +
    "TELRONO_TRIPHISTORY.TH_CTINO,TELRONO_TRIPHISTORY.TH_REFCTI,TELRONO_TRIPHISTORY.TH_FCTB," +
    "TELRONO_TRIPHISTORY.TH_FCTBNO,TELRONO_TRIPHISTORY.TH_TCTB,TELRONO_TRIPHISTORY.TH_TCTBNO" +
    ",TELRONO_TRIPHISTORY.TH_ENTRYDATE,TELRONO_TRIPHISTORY.TH_FTripRate,TELRONO_TRIPHISTORY." +
    "TH_TTripRate,TELRONO_TRIPHISTORY.TH_THStatus, TELRONO_TRIPHISTORY.TH_SlipNo,TELRONO_TR" +
    "IPHISTORY.TH_OwnSlipNo,TELRONO_TRIPHISTORY.TH_AltSlipNo,TELRONO_TRIPHISTORY.TH_Invoic" +
    "eNo,TELRONO_TRIPHISTORY.TH_InvoiceDate,TELRONO_TRIPHISTORY.TH_InvoiceValue,TELRONO_TRIP" +
    "HISTORY.TH_TOTALWEIGHT,TELRONO_TRIPHISTORY.TH_GROSSWEIGHT,TELRONO_TRIPHISTORY.TH_Tare" +
    "Weight,TELRONO_TRIPHISTORY.TH_LWType,TELRONO_TRIPHISTORY.TH_LWPER,TELRONO_TRIPHISTORY.T" +
    "H_LWAMT,TELRONO_TRIPHISTORY.TH_NETWEIGHT,TELRONO_TRIPHISTORY.TH_LRWeight,TELRONO_TRIPHI" +
    "STORY.TH_RecvdWeight,TELRONO_TRIPHISTORY.TH_FreightWeight,TELRONO_TRIPHISTORY.TH_Bill" +
    "Weight,TELRONO_TRIPHISTORY.TH_FreightRate,\r\nTELRONO_TRIPHISTORY.TH_BillRate,TELRONO_TR" +
    "IPHISTORY.TH_Tyre,TELRONO_TRIPHISTORY.TH_Tube,TELRONO_TRIPHISTORY.TH_Flap,TELRONO_TRIPH" +
    "ISTORY.TH_Other,TELRONO_TRIPHISTORY.TH_TRIPEXPENSE,TELRONO_TRIPHISTORY.TH_BHATTA,TELRONO" +
    "_TRIPHISTORY.TH_PUNCTURE,TELRONO_TRIPHISTORY.TH_OTHEREXPENSE,NULL,TELRONO_TRIPHISTORY" +
    ".TH_INDATE,TELRONO_TRIPHISTORY.TH_INTIME,TELRONO_TRIPHISTORY.TH_OUTDATE,TELRONO_TRIPHIS" +
    "TORY.TH_OUTTIME,TELRONO_TRIPHISTORY.TH_CHALLANTIME,TELRONO_TRIPHISTORY.TH_ACTIVECHALL" +
    "ANTIME,TELRONO_TRIPHISTORY.TH_EntryType,TELRONO_TRIPHISTORY.TH_BillType,TELRONO_TRIPHIS" +
    "TORY.TH_Remark,TELRONO_TRIPHISTORY.TH_AdjustFuel,TELRONO_TRIPHISTORY.TH_AdjustCash," +
    "TELRONO_TRIPHISTORY.TH_IWBFUELAMT,TELRONO_TRIPHISTORY.SubFirm,TELRONO_TRIPHISTORY.Firm," +
    "TELRONO_THPUMPPRDETAIL.TH_TripPumpPRDate,TELRONO_THPUMPPRDETAIL.TH_THInwardInvoiceNo," +
    "TELRONO_THPUMPPRDETAIL.TH_VehProTripRate,TELRONO_THPUMPPRDETAIL.TH_FPartyId,TELRONO_THPUM" +
    "PPRDETAIL.TH_FPartyName,TELRONO_THPUMPPRDETAIL.TH_FLocation as THPUMPFLocation,TELRONO" +
    "_THPUMPPRDETAIL.TH_TripFRate, TELRONO_THPUMPPRDETAIL.TH_TPartyId,TELRONO_THPUMPPRDETA" +
    "IL.TH_TPartyName,TELRONO_THPUMPPRDETAIL.TH_TLocation as THPUMPTLocation,TELRONO_THPUM" +
    "PPRDETAIL.TH_TripTRate,TELRONO_THPUMPPRDETAIL.TH_Material,TELRONO_THPUMPPRDETAIL.TH_S" +
    "hift,TELRONO_THPUMPPRDETAIL.TH_TotTrip,TELRONO_THPUMPPRDETAIL.TH_TripRate,TELRONO_THPUM" +
    "PPRDETAIL.TH_TripAmount,TELRONO_THPUMPPRDETAIL.TH_SlipNo as THSLIPNO,TELRONO_THPUMPPR" +
    "DETAIL.TH_TripRemark, TELRONO_THPUMPPRDETAIL.TH_PumpId, TELRONO_THPUMPPRDETAIL.TH_Pum" +
    "pName, \r\n                         TELRONO_THPUMPPRDETAIL.TH_PumpPlace, TELRONO_THPUM" +
    "PPRDETAIL.TH_FuelType, TELRONO_THPUMPPRDETAIL.TH_PumpBillNo, TELRONO_THPUMPPRDETAIL." +
    "TH_FuelDate, TELRONO_THPUMPPRDETAIL.TH_FuelQuantity as PUMPQTY,TELRONO_THPUMPPRDETAIL" +
    ".TH_FuelRate as PUMPRATE,TELRONO_THPUMPPRDETAIL.TH_FuelAmount, TELRONO_THPUMPPRDETAIL" +
    ".TH_FuelRemark,\r\n                         TELRONO_THPUMPPRDETAIL.TH_PRName, TELRONO_T" +
    "HPUMPPRDETAIL.TH_PRType, TELRONO_THPUMPPRDETAIL.TH_PRDate, TELRONO_THPUMPPRDETAIL.TH" +
    "_PRPlace, TELRONO_THPUMPPRDETAIL.TH_PRSett, \r\n                         TELRONO_THPUM" +
    "PPRDETAIL.TH_PRAmount, TELRONO_THPUMPPRDETAIL.TH_PRBank, TELRONO_THPUMPPRDETAIL.TH_PR" +
    "AccountNo, TELRONO_THPUMPPRDETAIL.TH_PRRemark, TELRONO_THPUMPPRDETAIL.TH_PumpPRStatus" +
    ", \r\n                         TELRONO_THPUMPPRDETAIL.TH_Type, TELRONO_THPUMPPRDETAIL." +
    "TH_AddDate, TELRONO_THPUMPPRDETAIL.TH_ModifyDate,TELRONO_THPUMPPRDETAIL.TH_SubFirm," +
    "TELRONO_THPUMPPRDETAIL.TH_Firm,TELRONO_DRIVERMASTER.DRIVERID,TELRONO_DRIVERMASTER.DRIVE" +
    "RNAME,TELRONO_DRIVERMASTER.DRIVERLICENSENO,TELRONO_DRIVERMASTER.DRIVERADDRESS,TELRONO_D" +
    "RIVERMASTER.DRIVERLICENSEVALIDDATE,TELRONO_DRIVERMASTER.DRIVERMOBILENO,TELRONO_DRIVER" +
    "MASTER.DRIVERTYPE,TELRONO_DRIVERMASTER.DRIVERSTATUS,TELRONO_PARTYMASTER.PId,TELRONO_PART" +
    "YMASTER.PartyName,TELRONO_PARTYMASTER.MobileNo,TELRONO_PARTYMASTER.EmailId,TELRONO_PART" +
    "YMASTER.Address,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER." +
    "StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.Country,TELRONO_PARTYMASTER.A" +
    "adharNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTType" +
    ",TELRONO_PARTYMASTER.CustomerType,TELRONO_PARTYMASTER.StateType,TELRONO_PARTYMASTER.Sta" +
    "tus,TELRONO_SETTBILLMASTER.BILLSETTID,TELRONO_SETTBILLMASTER.SETTDBTYPE,TELRONO_SETTBIL" +
    "LMASTER.SETTDBHEAD,TELRONO_SETTBILLMASTER.SETTFORM,TELRONO_SETTBILLMASTER.SETTBILLNO," +
    "TELRONO_SETTBILLMASTER.SETTBILLPVID,TELRONO_SETTBILLMASTER.SETTBILLDATE,TELRONO_SETTBIL" +
    "LMASTER.SETTBILLMODE,TELRONO_SETTBILLMASTER.SETTBILLAMOUNT,TELRONO_SETTBILLMASTER.SET" +
    "TCHEQUE,TELRONO_SETTBILLMASTER.SETTCHEQUEDATE,TELRONO_SETTBILLMASTER.SETTCHEQUEPASSDA" +
    "TE,TELRONO_SETTBILLMASTER.SETTBANKID,TELRONO_SETTBILLMASTER.SETTBANKNAME,TELRONO_SETTBI" +
    "LLMASTER.SETTOBANKID,TELRONO_SETTBILLMASTER.SETTOBANKNAME,TELRONO_SETTBILLMASTER.SETT" +
    "PAYMENTDATE,TELRONO_SETTBILLMASTER.SETTREMARK,TELRONO_SETTBILLMASTER.SETTBILLSTATUS," +
    "TELRONO_SETTBILLMASTER.SUBFIRM as SETTSUBFIRM,TELRONO_SETTBILLMASTER.FIRM as SETTFIRM," +
    "TELRONO_POPNBAL.OpnType,TELRONO_POPNBAL.OpnType,TELRONO_POPNBAL.OpnPCode,TELRONO_POPNBAL." +
    "OpnBalType,TELRONO_POPNBAL.OpnDebit,TELRONO_POPNBAL.OpnCredit,TELRONO_POPNBAL.OpnFirm," +
    "TELRONO_POPNBAL.OpnSession,TELRONO_POPNBAL.OpnActive,TELRONO_POPNBAL.OpnDate,TELRONO_POPNB" +
    "AL.OpnMDate,TELRONO_VEHICLEMASTER.VEHICLEID,TELRONO_VEHICLEMASTER.VEHICLENO,TELRONO_VEH" +
    "ICLEMASTER.VEHICLETYPE,TELRONO_VEHICLEMASTER.VEHICLEOWNER,TELRONO_VEHICLEMASTER.VOCON" +
    "TACT,TELRONO_VEHICLEMASTER.CHKVRD,TELRONO_VEHICLEMASTER.VRDATE,TELRONO_VEHICLEMASTER.RV" +
    "ALID,TELRONO_VEHICLEMASTER.CHKIRD,TELRONO_VEHICLEMASTER.INSREGDATE,TELRONO_VEHICLEMASTE" +
    "R.INSVALID,TELRONO_VEHICLEMASTER.CHKPRD,TELRONO_VEHICLEMASTER.POLLUTIONREGDATE,TELRONO_V" +
    "EHICLEMASTER.POLLUTIONVALID,TELRONO_VEHICLEMASTER.CHKRTRD,TELRONO_VEHICLEMASTER.ROADTA" +
    "XREGDATE,TELRONO_VEHICLEMASTER.ROADTAXVALID,TELRONO_VEHICLEMASTER.CHKFRD,TELRONO_VEHICLE" +
    "MASTER.FITNESSREGDATE,TELRONO_VEHICLEMASTER.FITNESSVALID,TELRONO_VEHICLEMASTER.VEHPERM" +
    "ITTYPE,TELRONO_VEHICLEMASTER.VEHPERMITSUBTYPE,TELRONO_VEHICLEMASTER.CHKPVD,TELRONO_VEHIC" +
    "LEMASTER.PERMITDATE,TELRONO_VEHICLEMASTER.GPSNAME,TelroNo_VEHICLEMASTER.GPSID,TELRONO_VE" +
    "HICLEMASTER.GPSPWD,TELRONO_VEHICLEMASTER.VEHICLESTATUS,TELRONO_EMPSS.SalEmp_Id,TELRONO_E" +
    "MPSS.SalEmp_Name,TELRONO_EMPSS.Sal_Month,TELRONO_EMPSS.Sal_MonthDigit,TELRONO_EMPSS.Sal" +
    "_Year,TELRONO_EMPSS.SalEmp_Desg,TELRONO_EMPSS.SalEmp_BS,TELRONO_EMPSS.SalEmp_DA,TELRONO_E" +
    "MPSS.SalEmp_HRA,TELRONO_EMPSS.SalEmp_CA,TELRONO_EMPSS.SalEmp_MA,TELRONO_EMPSS.SalEmp_SA" +
    ",TELRONO_EMPSS.SalEmp_ProTax,TELRONO_EMPSS.SalEmp_TDS,TELRONO_EMPSS.SalEmp_EPF,TELRONO_EMP" +
    "SS.Sal_Date,TELRONO_EMPSS.Sal_Status,TELRONO_EMPSS.Sal_Session,TELRONO_EMPSS.Sal_SubFir" +
    "m,TELRONO_EMPSS.Sal_Firm,TELRONO_HEADERFOOTER.BILLHEADER,TELRONO_HEADERFOOTER.BILLFOOTE" +
    "R,TELRONO_HEADERFOOTER.OTHERINFO,TELRONO_HEADERFOOTER.BILTYHEADER,TELRONO_HEADERFOOTER." +
    "BILTYFOOTER,TELRONO_HEADERFOOTER.CHALLANHEADER,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_H" +
    "EADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.SIGNIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN," +
    "TELRONO_PRODUCTMASTER.UOM,TELRONO_PRODUCTMASTER.HSN\r\nFROM            TELRONO_TRIPHIS" +
    "TORY CROSS JOIN\r\n                         TELRONO_THPUMPPRDETAIL CROSS JOIN TELRONO" +
    "_DRIVERMASTER CROSS JOIN TELRONO_PARTYMASTER\r\nCROSS JOIN TELRONO_SETTBILLMASTER CRO" +
    "SS JOIN TELRONO_POPNBAL CROSS JOIN TELRONO_VEHICLEMASTER CROSS JOIN TELRONO_EMPSS CROSS" +
    " JOIN TELRONO_HEADERFOOTER CROSS JOIN TELRONO_PRODUCTMASTER";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(TRIPHISTORYSET.TRIPHISTORYDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual TRIPHISTORYSET.TRIPHISTORYDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            TRIPHISTORYSET.TRIPHISTORYDataTable dataTable = new TRIPHISTORYSET.TRIPHISTORYDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
    }
}
