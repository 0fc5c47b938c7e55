-- Tables of the local company database (TRANSPORTMANAGEMENTSOFTWARE).
-- One table per logical table; where the code uses both prefixes (PCSNP_/TELRONO_)
-- the other name is a synonym (02-synonyms.sql). Columns and types follow
-- shared notes db-tables.md; all columns nullable, no constraints or indexes.
-- LICENSE_ACTIVE, AUTO_CAQUERY, TELRONO_ADMINNO and the central TELRONO_ACTIVEFEATURE
-- belong to the licence and feature servers and are not part of this database.

CREATE TABLE [TELRONO_ACTIVEFEATURE] (
    [Active] nvarchar(100) NULL,
    [Firm] nvarchar(100) NULL,
    [Module_Name] nvarchar(200) NULL
);
GO

CREATE TABLE [AUTOENROLL] (
    [ActiveAdminLicF] nvarchar(500) NULL,
    [ActiveAttributes] nvarchar(500) NULL,
    [ActiveDbConfig] nvarchar(500) NULL,
    [ActiveExpMsg] nvarchar(500) NULL,
    [ActiveFeatures] nvarchar(500) NULL,
    [ActiveFlash] nvarchar(500) NULL,
    [ActiveFTPInfo] nvarchar(500) NULL,
    [ActiveInfo] nvarchar(500) NULL,
    [ActiveReferenceSetup] nvarchar(500) NULL,
    [ActiveSeries] nvarchar(500) NULL,
    [ActiveSms] nvarchar(500) NULL,
    [BalAmount] nvarchar(500) NULL,
    [BegDays] int NULL,
    [Enroll_No] nvarchar(500) NULL,
    [ExpiryDate] nvarchar(500) NULL,
    [Firm] nvarchar(200) NULL,
    [LFTLIC] nvarchar(500) NULL,
    [Location] nvarchar(200) NULL,
    [Machine_Name] nvarchar(200) NULL,
    [MachineUId] nvarchar(500) NULL,
    [MachineUIdBckUp] nvarchar(500) NULL,
    [Message] nvarchar(500) NULL,
    [Status] nvarchar(500) NULL,
    [UActive] nvarchar(500) NULL
);
GO

CREATE TABLE [PCSNP_BILL] (
    [BILLDATE] datetime NULL,
    [BILLNO] nvarchar(100) NULL,
    [FIRM] nvarchar(100) NULL,
    [PVID] nvarchar(100) NULL,
    [SESSION] nvarchar(100) NULL,
    [STATUS] nvarchar(100) NULL,
    [TRANSACTIONTYPE] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_BILLFORMATCONFIG] (
    [FormatId] int IDENTITY(1,1) NOT NULL,
    [FormatName] nvarchar(200) NULL,
    [FormatStatus] nvarchar(100) NULL,
    [FormatType] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_CAQUERY] (
    [CADate] datetime NULL,
    [CAQuery] nvarchar(max) NULL,
    [CAStatus] nvarchar(100) NULL,
    [CAType] nvarchar(100) NULL,
    [QueryType] nvarchar(max) NULL
);
GO

CREATE TABLE [TELRONO_CITY] (
    [City] nvarchar(120) NULL,
    [Country] nvarchar(120) NULL,
    [State] nvarchar(120) NULL
);
GO

CREATE TABLE [TELRONO_CONNECTION] (
    [Database_Name] nvarchar(200) NULL,
    [Firm] nvarchar(200) NULL,
    [Password] nvarchar(100) NULL,
    [Security] nvarchar(100) NULL,
    [Server_Name] nvarchar(200) NULL,
    [Session] nvarchar(20) NULL,
    [UserId] nvarchar(20) NULL
);
GO

CREATE TABLE [PCSNP_CREATEUSER] (
    [Status] nvarchar(100) NULL,
    [UserId] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_CUSTOMMESSAGE] (
    [MESSAGE] nvarchar(500) NULL,
    [STATUS] nvarchar(100) NULL,
    [VALIDDATE] datetime NULL
);
GO

CREATE TABLE [PCSNP_DAYBOOK_OPNCLS] (
    [OpnClsDate] datetime NULL,
    [OpnClsFirm] nvarchar(100) NULL,
    [OpnClsSession] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_DEFAULTFORM] (
    [FormName] nvarchar(200) NULL,
    [FormType] nvarchar(100) NULL
);
GO

CREATE TABLE [TELRONO_DRIVE] (
    [Drive] varchar(max) NULL
);
GO

CREATE TABLE [TELRONO_DRIVERMASTER] (
    [DRIVERADDRESS] nvarchar(500) NULL,
    [DRIVERID] nvarchar(100) NULL,
    [DRIVERLICENSENO] nvarchar(100) NULL,
    [DRIVERLICENSEVALIDDATE] datetime NULL,
    [DRIVERMOBILENO] nvarchar(100) NULL,
    [DRIVERNAME] nvarchar(200) NULL,
    [DRIVERSTATUS] nvarchar(100) NULL,
    [DRIVERTYPE] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_EMPLOYEEATTENDANCE] (
    [Absent] nvarchar(100) NULL,
    [Date] datetime NULL,
    [Entity_Id] nvarchar(100) NULL,
    [Entity_Name] nvarchar(200) NULL,
    [Holiday] nvarchar(100) NULL,
    [Leave] nvarchar(100) NULL,
    [Mod_Time] nvarchar(100) NULL,
    [Present] nvarchar(100) NULL,
    [Time] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_EMPSALARYSHEET] (
    [EmpSalId] int IDENTITY(1,1) NOT NULL,
    [DaysMonth] nvarchar(100) NULL,
    [EmpActualSal] nvarchar(100) NULL,
    [EmpAdvance] decimal(18,2) NULL,
    [EmpBasicSal] nvarchar(100) NULL,
    [EmpFoodingAmt] nvarchar(100) NULL,
    [EmpGrossSal] nvarchar(100) NULL,
    [EmpId] nvarchar(100) NULL,
    [EmpName] nvarchar(200) NULL,
    [EmpNetSalary] decimal(18,2) NULL,
    [EmpPId] nvarchar(100) NULL,
    [EmpSalPrefix] nvarchar(100) NULL,
    [EmpSalReference] nvarchar(100) NULL,
    [EmpSalRemark] nvarchar(500) NULL,
    [EntryDate] datetime NULL,
    [Firm] nvarchar(100) NULL,
    [FoodingPayableDays] nvarchar(100) NULL,
    [FoodingPerDay] nvarchar(100) NULL,
    [FromSalMonth] nvarchar(100) NULL,
    [FromSalYear] nvarchar(100) NULL,
    [ModifyEntryDate] datetime NULL,
    [PayableDays] nvarchar(100) NULL,
    [SalaryDate] datetime NULL,
    [SalDigitMonth] int NULL,
    [SalMonth] nvarchar(100) NULL,
    [SalYear] nvarchar(100) NULL,
    [Session] nvarchar(100) NULL,
    [SubFirm] nvarchar(100) NULL,
    [ToSalMonth] nvarchar(100) NULL,
    [ToSalYear] nvarchar(100) NULL,
    [Type] nvarchar(100) NULL
);
GO

CREATE TABLE [TELRONO_EMPSS] (
    [Sal_Date] datetime NULL,
    [Sal_Firm] nvarchar(100) NULL,
    [Sal_Month] nvarchar(100) NULL,
    [Sal_MonthDigit] nvarchar(100) NULL,
    [Sal_Session] nvarchar(100) NULL,
    [Sal_Status] nvarchar(100) NULL,
    [Sal_SubFirm] nvarchar(100) NULL,
    [Sal_Year] nvarchar(100) NULL,
    [SalEmp_BS] nvarchar(100) NULL,
    [SalEmp_CA] nvarchar(100) NULL,
    [SalEmp_DA] nvarchar(100) NULL,
    [SalEmp_Desg] nvarchar(100) NULL,
    [SalEmp_EPF] nvarchar(100) NULL,
    [SalEmp_HRA] nvarchar(100) NULL,
    [SalEmp_Id] nvarchar(100) NULL,
    [SalEmp_MA] nvarchar(100) NULL,
    [SalEmp_Name] nvarchar(200) NULL,
    [SalEmp_ProTax] decimal(18,2) NULL,
    [SalEmp_SA] nvarchar(100) NULL,
    [SalEmp_TDS] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_FIRM] (
    [CST_No] nvarchar(100) NULL,
    [Email_Id] nvarchar(200) NULL,
    [Mobile_No] nvarchar(100) NULL,
    [MSME_No] nvarchar(100) NULL,
    [Organization_Name] nvarchar(200) NULL,
    [PAN_No] nvarchar(100) NULL,
    [Phone_No] nvarchar(100) NULL,
    [TIN_No] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_FORM] (
    [FormFalse] nvarchar(100) NULL,
    [FormName] nvarchar(200) NULL,
    [FormTrue] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_FREETH] (
    [TH_Date] datetime NULL,
    [TH_FLocation] nvarchar(200) NULL,
    [TH_FParty] nvarchar(100) NULL,
    [TH_TDAYTRIP] nvarchar(100) NULL,
    [TH_TLocation] nvarchar(200) NULL,
    [TH_TParty] nvarchar(100) NULL,
    [TH_TripRate] nvarchar(100) NULL,
    [TH_VehicleNo] nvarchar(100) NULL,
    [TH_VehicleType] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_GROUPMASTER] (
    [GroupId] int IDENTITY(1,1) NOT NULL,
    [GroupName] nvarchar(200) NULL
);
GO

CREATE TABLE [PCSNP_HEADERFOOTER] (
    [BILLFOOTER] nvarchar(500) NULL,
    [BILLHEADER] nvarchar(500) NULL,
    [BILTYFOOTER] nvarchar(500) NULL,
    [BILTYHEADER] nvarchar(500) NULL,
    [CHALLANHEADER] nvarchar(500) NULL,
    [FIRM] nvarchar(100) NULL,
    [IMAGEPATH] nvarchar(500) NULL,
    [LOGOIMAGE] varbinary(max) NULL,
    [OTHERINFO] nvarchar(500) NULL,
    [PRINTIMAGE] bit NULL,
    [PRINTSIGN] bit NULL,
    [SIGNIMAGE] varbinary(max) NULL,
    [SUBFIRM] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_LOCATION] (
    [Location] nvarchar(200) NULL
);
GO

CREATE TABLE [PCSNP_LOGIN] (
    [Logged] nvarchar(100) NULL,
    [Password] nvarchar(100) NULL,
    [Status] nvarchar(100) NULL,
    [Type] nvarchar(100) NULL,
    [User_Id] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_ONLINEBILTY] (
    [BiltyExtract] nvarchar(100) NULL,
    [BiltyExtractId] nvarchar(100) NULL,
    [BiltyNo] nvarchar(100) NULL,
    [BiltyStatus] nvarchar(100) NULL,
    [BiltyStatusAS] nvarchar(100) NULL,
    [BiltyStatusASId] nvarchar(100) NULL,
    [BiltyStatusPS] nvarchar(100) NULL,
    [BiltyStatusPSId] nvarchar(100) NULL,
    [Date] datetime NULL,
    [DestinationId] nvarchar(100) NULL,
    [DestinationName] nvarchar(200) NULL,
    [InsId] nvarchar(100) NULL,
    [IRANo] nvarchar(100) NULL,
    [IRDNo] nvarchar(100) NULL,
    [IRVNo] nvarchar(100) NULL,
    [Material] nvarchar(200) NULL,
    [SourceId] nvarchar(100) NULL,
    [SourceName] nvarchar(200) NULL,
    [Time] nvarchar(100) NULL,
    [TransporterId] nvarchar(100) NULL,
    [TransporterName] nvarchar(200) NULL,
    [UserId] nvarchar(100) NULL,
    [VehicleNo] nvarchar(100) NULL,
    [VehicleOwnerId] nvarchar(100) NULL,
    [VehicleOwnerName] nvarchar(200) NULL,
    [VehicleType] nvarchar(100) NULL
);
GO

-- The audit rows SP_OPERATIONAL_LOG writes after each save, modify, delete or cancel (no code
-- names the table; the procedure's parameters give the columns).
CREATE TABLE [PCSNP_OPERATIONALLOG] (
    [LogId] int IDENTITY(1,1) NOT NULL,
    [LogDate] datetime NULL,
    [FormName] nvarchar(200) NULL,
    [FormOperation] nvarchar(50) NULL,
    [FormPrefix] nvarchar(100) NULL,
    [FormTransactionNo] nvarchar(100) NULL,
    [FormReferenceNo] nvarchar(100) NULL,
    [OperationalId] nvarchar(50) NULL,
    [FormMachineName] nvarchar(200) NULL,
    [FormSGST] nvarchar(50) NULL,
    [FormCGST] nvarchar(50) NULL,
    [FormIGST] nvarchar(50) NULL,
    [FormGST] nvarchar(50) NULL,
    [FormCESS] nvarchar(50) NULL,
    [FormTaxableAmt] nvarchar(50) NULL,
    [FormNonTaxableAmt] nvarchar(50) NULL,
    [FormQuantity] nvarchar(50) NULL,
    [FormAmount] nvarchar(50) NULL,
    [FormPOS] nvarchar(100) NULL,
    [FormLocation] nvarchar(200) NULL,
    [FormSession] nvarchar(50) NULL,
    [FormSubFirm] nvarchar(200) NULL,
    [FormFirm] nvarchar(200) NULL
);
GO

CREATE TABLE [PCSNP_ORGANIZATION] (
    [CPrintText] nvarchar(500) NULL,
    [Expiry_Date] nvarchar(100) NULL,
    [Location] nvarchar(200) NULL,
    [Mobile_No] nvarchar(100) NULL,
    [Organization_Name] nvarchar(200) NULL,
    [Phone_No] nvarchar(100) NULL,
    [Supervisor_PWD] nvarchar(100) NULL,
    [User_Level] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_PARTYMASTER] (
    [PId] int IDENTITY(1,1) NOT NULL,
    [AadharImage] varbinary(max) NULL,
    [AadharNo] nvarchar(100) NULL,
    [AccountNo] nvarchar(100) NULL,
    [Address] nvarchar(500) NULL,
    [Area] nvarchar(100) NULL,
    [BankName] nvarchar(200) NULL,
    [BasicSalary] nvarchar(100) NULL,
    [City] nvarchar(200) NULL,
    [Country] nvarchar(100) NULL,
    [CustomerType] nvarchar(100) NULL,
    [DefaultSet] nvarchar(100) NULL,
    [DefOwner] nvarchar(100) NULL,
    [DefTransport] nvarchar(100) NULL,
    [DOJ] datetime NULL,
    [DOJActive] bit NULL,
    [DOL] datetime NULL,
    [DOLActive] bit NULL,
    [EmailId] nvarchar(200) NULL,
    [Fooding] nvarchar(100) NULL,
    [GroupType] nvarchar(100) NULL,
    [GSTIN] nvarchar(100) NULL,
    [GSTType] nvarchar(100) NULL,
    [IFSCCode] nvarchar(100) NULL,
    [LicenseImage] varbinary(max) NULL,
    [LicenseNo] nvarchar(100) NULL,
    [LicenseValidDate] datetime NULL,
    [LicenseValidDateActive] bit NULL,
    [MobileNo] nvarchar(100) NULL,
    [PanImage] varbinary(max) NULL,
    [PanNo] nvarchar(100) NULL,
    [PartyForm] nvarchar(100) NULL,
    [PartyId] nvarchar(100) NULL,
    [PartyName] nvarchar(200) NULL,
    [PhotoImage] varbinary(max) NULL,
    [PinCode] nvarchar(100) NULL,
    [State] nvarchar(200) NULL,
    [StateCode] nvarchar(200) NULL,
    [StateType] nvarchar(200) NULL,
    [Status] nvarchar(100) NULL,
    [SubFirm] nvarchar(100) NULL,
    [SubGroupType] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_POPNBAL] (
    [OpnActive] nvarchar(100) NULL,
    [OpnBalType] nvarchar(100) NULL,
    [OpnCredit] decimal(18,2) NULL,
    [OpnDate] datetime NULL,
    [OpnDebit] decimal(18,2) NULL,
    [OpnFirm] nvarchar(100) NULL,
    [OpnMDate] datetime NULL,
    [OpnPCode] nvarchar(100) NULL,
    [OpnPForm] nvarchar(100) NULL,
    [OpnSession] nvarchar(100) NULL,
    [OpnSubFirm] nvarchar(100) NULL,
    [OpnType] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_PREVIEWHISTORY] (
    [TH_ID] int IDENTITY(1,1) NOT NULL,
    [Firm] nvarchar(100) NULL,
    [Session] nvarchar(100) NULL,
    [SubFirm] nvarchar(100) NULL,
    [TH_AddDate] datetime NULL,
    [TH_AdjustCash] bit NULL,
    [TH_AdjustFuel] bit NULL,
    [TH_AltSlipNo] nvarchar(100) NULL,
    [TH_AMOUNT] decimal(18,2) NULL,
    [TH_ARReceiptNo] nvarchar(100) NULL,
    [TH_BillRate] nvarchar(100) NULL,
    [TH_BILLTHID] int NULL,
    [TH_BillToId] nvarchar(100) NULL,
    [TH_BillToName] nvarchar(200) NULL,
    [TH_BillType] nvarchar(100) NULL,
    [TH_BillWeight] nvarchar(100) NULL,
    [TH_BiltyDate] datetime NULL,
    [TH_BiltyNo] nvarchar(100) NULL,
    [TH_CESSAMT] nvarchar(100) NULL,
    [TH_CESSPER] nvarchar(100) NULL,
    [TH_CFT] nvarchar(100) NULL,
    [TH_CGSTAMT] nvarchar(100) NULL,
    [TH_CGSTPER] nvarchar(100) NULL,
    [TH_CTBTYPE] nvarchar(100) NULL,
    [TH_Date] datetime NULL,
    [TH_DAYTRIP] nvarchar(100) NULL,
    [TH_DEFAMT] nvarchar(100) NULL,
    [TH_DISCAMT] nvarchar(100) NULL,
    [TH_DISCPER] nvarchar(100) NULL,
    [TH_DriverTripAmt] nvarchar(100) NULL,
    [TH_ENTRYDATE] datetime NULL,
    [TH_EntryType] nvarchar(100) NULL,
    [TH_ERTripRemark] nvarchar(500) NULL,
    [TH_EXPENSES] nvarchar(100) NULL,
    [TH_EXPENSESAL] nvarchar(100) NULL,
    [TH_EXTRA] nvarchar(100) NULL,
    [TH_EXTRAAL] nvarchar(100) NULL,
    [TH_EXTRALABEL1] nvarchar(100) NULL,
    [TH_EXTRALABEL2] nvarchar(100) NULL,
    [TH_EXTRALABEL3] nvarchar(100) NULL,
    [TH_EXTRALABEL4] nvarchar(100) NULL,
    [TH_FPartyId] nvarchar(100) NULL,
    [TH_FPartyName] nvarchar(200) NULL,
    [TH_FreightRate] nvarchar(100) NULL,
    [TH_FreightWeight] nvarchar(100) NULL,
    [TH_FromWP] datetime NULL,
    [TH_FUELAL] nvarchar(100) NULL,
    [TH_FUELQUANTITY] nvarchar(100) NULL,
    [TH_FuelAmt] nvarchar(100) NULL,
    [TH_GROSSAMOUNT] nvarchar(100) NULL,
    [TH_GrossWeight] nvarchar(100) NULL,
    [TH_HAULTING] nvarchar(100) NULL,
    [TH_HAULTINGAL] nvarchar(100) NULL,
    [TH_HSNSAC] nvarchar(100) NULL,
    [TH_IFUELAMT] decimal(18,2) NULL,
    [TH_InwardInvoiceNo] nvarchar(100) NULL,
    [TH_ISDISC] bit NULL,
    [TH_ISFUEL] bit NULL,
    [TH_ISLEDGER] bit NULL,
    [TH_ISTDS] bit NULL,
    [TH_IWBFUELAMT] nvarchar(100) NULL,
    [TH_LedgerEntryDate] datetime NULL,
    [TH_LoadingAmount] nvarchar(100) NULL,
    [TH_LoadingRate] nvarchar(100) NULL,
    [TH_LRWeight] nvarchar(100) NULL,
    [TH_LWPER] nvarchar(100) NULL,
    [TH_MRP] nvarchar(100) NULL,
    [TH_NetWeight] nvarchar(100) NULL,
    [TH_No] nvarchar(100) NULL,
    [TH_NONTAXAMT] nvarchar(100) NULL,
    [TH_PARTICULAR] nvarchar(200) NULL,
    [TH_PFUELAMT] decimal(18,2) NULL,
    [TH_PType] nvarchar(100) NULL,
    [TH_QUANTITY] nvarchar(100) NULL,
    [TH_RATE] nvarchar(100) NULL,
    [TH_RecvdWeight] nvarchar(100) NULL,
    [TH_Remark] nvarchar(500) NULL,
    [TH_ROUNDOFF] nvarchar(100) NULL,
    [TH_SACCODE] nvarchar(100) NULL,
    [TH_SGSTAMT] nvarchar(100) NULL,
    [TH_SGSTPER] nvarchar(100) NULL,
    [TH_SHORTAGE] nvarchar(100) NULL,
    [TH_SHORTAGEAL] nvarchar(100) NULL,
    [TH_SHORTNAME] nvarchar(200) NULL,
    [TH_SNO] nvarchar(100) NULL,
    [TH_TareWeight] nvarchar(100) NULL,
    [TH_TAX] nvarchar(100) NULL,
    [TH_TAXAMT] nvarchar(100) NULL,
    [TH_TAXCODE] nvarchar(100) NULL,
    [TH_TAXPER] nvarchar(100) NULL,
    [TH_TDAYTRIP] nvarchar(100) NULL,
    [TH_TDSAMT] decimal(18,2) NULL,
    [TH_TDSPER] decimal(18,2) NULL,
    [TH_TDSROUNDOFF] nvarchar(100) NULL,
    [TH_THStatus] nvarchar(100) NULL,
    [TH_TOTALCFT] nvarchar(100) NULL,
    [TH_ToWP] datetime NULL,
    [TH_TPartyId] nvarchar(100) NULL,
    [TH_TPartyName] nvarchar(200) NULL,
    [TH_TripType] nvarchar(100) NULL,
    [TH_Type] nvarchar(100) NULL,
    [TH_Uid] nvarchar(100) NULL,
    [TH_UnLoadingAmount] nvarchar(100) NULL,
    [TH_UnLoadingRate] nvarchar(100) NULL,
    [TH_UOM] nvarchar(100) NULL,
    [TH_VehicleNo] nvarchar(100) NULL,
    [TH_VehicleProviderId] nvarchar(100) NULL,
    [TH_VehicleProviderName] nvarchar(200) NULL,
    [TH_VehicleType] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_PRODUCTMASTER] (
    [DISCPER] decimal(18,2) NULL,
    [HSN] nvarchar(100) NULL,
    [MRP] nvarchar(100) NULL,
    [OPNBAL] decimal(18,2) NULL,
    [PRODEF] int NULL,
    [PRODUCTID] nvarchar(100) NULL,
    [PRODUCTNAME] nvarchar(200) NULL,
    [PURRATE] decimal(18,2) NULL,
    [PURTAX] nvarchar(100) NULL,
    [QOH] nvarchar(100) NULL,
    [SALERATE] decimal(18,2) NULL,
    [SHORTNAME] nvarchar(200) NULL,
    [TAX] nvarchar(100) NULL,
    [TYPE] nvarchar(100) NULL,
    [UOM] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_ROUNDOFF] (
    [RoundOffTax] decimal(18,2) NULL,
    [RoundOffValue] decimal(18,2) NULL,
    [Tax_Type] nvarchar(100) NULL,
    [Value_Type] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_ROUTE] (
    [DISTANCE] nvarchar(100) NULL,
    [FROMLOCATION] nvarchar(200) NULL,
    [TOLOCATION] nvarchar(200) NULL,
    [TRFP] decimal(18,2) NULL,
    [TRTP] decimal(18,2) NULL,
    [TRVP] decimal(18,2) NULL,
    [VEHICLETYPE] nvarchar(100) NULL
);
GO

CREATE TABLE [TELRONO_RPTFMT] (
    [Report_Format] nvarchar(17) NULL
);
GO

CREATE TABLE [TELRONO_RPTPATH] (
    [Drive] nvarchar(15) NULL,
    [Folder_Name] nvarchar(50) NULL,
    [Type] nvarchar(15) NULL
);
GO

CREATE TABLE [PCSNP_SESSION] (
    [EndDate] datetime NULL,
    [FileName] nvarchar(200) NULL,
    [Firm] nvarchar(100) NULL,
    [Session] nvarchar(100) NULL,
    [SsnType] nvarchar(100) NULL,
    [StartDate] datetime NULL,
    [Status] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_SETTBILLMASTER] (
    [BILLSETTID] nvarchar(100) NULL,
    [FIRM] nvarchar(100) NULL,
    [SESSION] nvarchar(100) NULL,
    [SETTBANKID] nvarchar(100) NULL,
    [SETTBANKNAME] nvarchar(200) NULL,
    [SETTBILLAMOUNT] decimal(18,2) NULL,
    [SETTBILLDATE] datetime NULL,
    [SETTBILLMODE] nvarchar(100) NULL,
    [SETTBILLNO] nvarchar(100) NULL,
    [SETTBILLPREFIX] nvarchar(100) NULL,
    [SETTBILLPVID] nvarchar(100) NULL,
    [SETTBILLPVTYPE] nvarchar(100) NULL,
    [SETTBILLSTATUS] nvarchar(100) NULL,
    [SETTCHEQUE] nvarchar(100) NULL,
    [SETTCHEQUEDATE] datetime NULL,
    [SETTCHEQUEPASSDATE] datetime NULL,
    [SETTCUID] nvarchar(100) NULL,
    [SETTDBHEAD] nvarchar(100) NULL,
    [SETTDBTYPE] nvarchar(100) NULL,
    [SETTFORM] nvarchar(100) NULL,
    [SETTMUID] nvarchar(100) NULL,
    [SETTOBANKID] nvarchar(100) NULL,
    [SETTOBANKNAME] nvarchar(200) NULL,
    [SETTPAYMENTDATE] datetime NULL,
    [SETTREMARK] nvarchar(500) NULL,
    [SETTUID] nvarchar(100) NULL,
    [SUBFIRM] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_SETTLEMENTMASTER] (
    [BankInfo] nvarchar(500) NULL,
    [ChequeInfo] nvarchar(500) NULL,
    [LockInfo] bit NULL,
    [Settlement_Code] nvarchar(100) NULL
);
GO

CREATE TABLE [TELRONO_STATE] (
    [Country] nvarchar(120) NULL,
    [State] nvarchar(120) NULL
);
GO

CREATE TABLE [PCSNP_TAXSTRUCTURE] (
    [Cummulative_Type] nvarchar(100) NULL,
    [Factor] decimal(18,2) NULL,
    [S_No] nvarchar(100) NULL,
    [Status] nvarchar(100) NULL,
    [STax] nvarchar(100) NULL,
    [STType] nvarchar(100) NULL,
    [Tax_Code] nvarchar(100) NULL,
    [Tax_Serial_No] nvarchar(100) NULL,
    [Tax_Structure_Code] nvarchar(100) NULL,
    [Tax_Type] nvarchar(100) NULL,
    [TaxOn] nvarchar(100) NULL,
    [TaxOnDiscount] nvarchar(100) NULL
);
GO

CREATE TABLE [TELRONO_TCPRHISTORY] (
    [TCPR_ID] int IDENTITY(1,1) NOT NULL,
    [Firm] nvarchar(100) NULL,
    [Session] nvarchar(100) NULL,
    [SubFirm] nvarchar(100) NULL,
    [TCPR_Amount] nvarchar(100) NULL,
    [TCPR_CLAIMDIST] nvarchar(100) NULL,
    [TCPR_Company] nvarchar(100) NULL,
    [TCPR_CUid] nvarchar(100) NULL,
    [TCPR_CurrStatus] nvarchar(100) NULL,
    [TCPR_Date] datetime NULL,
    [TCPR_DUid] nvarchar(100) NULL,
    [TCPR_EntryDate] datetime NULL,
    [TCPR_FRemark] nvarchar(500) NULL,
    [TCPR_MUid] nvarchar(100) NULL,
    [TCPR_Position] nvarchar(100) NULL,
    [TCPR_Remark] nvarchar(500) NULL,
    [TCPR_Size] nvarchar(100) NULL,
    [TCPR_Status] nvarchar(100) NULL,
    [TCPR_TyreNo] nvarchar(100) NULL,
    [TCPR_VehicleNo] nvarchar(100) NULL,
    [TCPR_VehicleOdometer] nvarchar(100) NULL,
    [TCPR_VehicleType] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_THPUMPPRDETAIL] (
    [TH_PumpPRId] int IDENTITY(1,1) NOT NULL,
    [TH_AddDate] datetime NULL,
    [TH_Date] datetime NULL,
    [TH_Firm] nvarchar(100) NULL,
    [TH_FLocation] nvarchar(200) NULL,
    [TH_FPartyId] nvarchar(100) NULL,
    [TH_FPartyName] nvarchar(200) NULL,
    [TH_FuelAmount] decimal(18,2) NULL,
    [TH_FuelDate] datetime NULL,
    [TH_FuelQuantity] decimal(18,3) NULL,
    [TH_FuelRate] decimal(18,2) NULL,
    [TH_FuelRemark] nvarchar(500) NULL,
    [TH_FuelType] nvarchar(100) NULL,
    [TH_Material] nvarchar(200) NULL,
    [TH_ModifyDate] datetime NULL,
    [TH_PRAccountNo] nvarchar(100) NULL,
    [TH_PRAmount] decimal(18,2) NULL,
    [TH_PRBank] nvarchar(100) NULL,
    [TH_PRDate] datetime NULL,
    [TH_PRName] nvarchar(200) NULL,
    [TH_PRPlace] nvarchar(100) NULL,
    [TH_PRRemark] nvarchar(500) NULL,
    [TH_PRSett] nvarchar(100) NULL,
    [TH_PRType] nvarchar(100) NULL,
    [TH_PumpBillNo] nvarchar(100) NULL,
    [TH_PumpId] nvarchar(100) NULL,
    [TH_PumpName] nvarchar(200) NULL,
    [TH_PumpPlace] nvarchar(100) NULL,
    [TH_PumpPRStatus] nvarchar(100) NULL,
    [TH_Session] nvarchar(100) NULL,
    [TH_Shift] nvarchar(100) NULL,
    [TH_SlipNo] nvarchar(100) NULL,
    [TH_SubFirm] nvarchar(100) NULL,
    [TH_THInwardInvoiceNo] nvarchar(100) NULL,
    [TH_THNo] nvarchar(100) NULL,
    [TH_TLocation] nvarchar(200) NULL,
    [TH_TotTrip] int NULL,
    [TH_TPartyId] nvarchar(100) NULL,
    [TH_TPartyName] nvarchar(200) NULL,
    [TH_TripAmount] decimal(18,2) NULL,
    [TH_TripFRate] decimal(18,2) NULL,
    [TH_TripPumpPRDate] datetime NULL,
    [TH_TripRate] decimal(18,2) NULL,
    [TH_TripRemark] nvarchar(500) NULL,
    [TH_TripTRate] decimal(18,2) NULL,
    [TH_TripType] nvarchar(100) NULL,
    [TH_Type] nvarchar(100) NULL,
    [TH_VehicleNo] nvarchar(100) NULL,
    [TH_VehProTripRate] decimal(18,2) NULL
);
GO

CREATE TABLE [PCSNP_TRANSACTION] (
    [Firm] nvarchar(100) NULL,
    [LTrnType] nvarchar(100) NULL,
    [Prefix] nvarchar(100) NULL,
    [Ref_Auto] nvarchar(100) NULL,
    [Reference_No] int NULL,
    [Session] nvarchar(100) NULL,
    [SubFirm] nvarchar(100) NULL,
    [Transaction_Description] nvarchar(500) NULL,
    [Transaction_Location] nvarchar(200) NULL,
    [Transaction_Type] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_TRIPHISTORY] (
    [TH_ID] int IDENTITY(1,1) NOT NULL,
    [Firm] nvarchar(130) NULL,
    [Session] nvarchar(100) NULL,
    [SubFirm] nvarchar(130) NULL,
    [TH_ACTIVECHALLANTIME] nvarchar(100) NULL,
    [TH_AddDate] datetime NULL,
    [TH_Address] nvarchar(100) NULL,
    [TH_AdjustCash] bit NULL,
    [TH_AdjustFuel] bit NULL,
    [TH_AltSlipNo] nvarchar(100) NULL,
    [TH_AMOUNT] decimal(18,2) NULL,
    [TH_ARReceiptNo] nvarchar(100) NULL,
    [TH_BALAMOUNT] decimal(18,2) NULL,
    [TH_BFLOCATION] nvarchar(200) NULL,
    [TH_BHATTA] decimal(18,2) NULL,
    [TH_BillRate] decimal(18,2) NULL,
    [TH_BILLTHID] int NULL,
    [TH_BillToId] nvarchar(100) NULL,
    [TH_BillToName] nvarchar(180) NULL,
    [TH_BillType] nvarchar(100) NULL,
    [TH_BillWeight] decimal(18,3) NULL,
    [TH_BiltyDate] datetime NULL,
    [TH_BiltyNo] nvarchar(100) NULL,
    [TH_BTLOCATION] nvarchar(200) NULL,
    [TH_CESSAMT] nvarchar(100) NULL,
    [TH_CESSPER] nvarchar(100) NULL,
    [TH_CFT] nvarchar(100) NULL,
    [TH_CGSTAMT] decimal(18,2) NULL,
    [TH_CGSTPER] nvarchar(100) NULL,
    [TH_ChallanNo] nvarchar(100) NULL,
    [TH_ChallanPaper] bit NULL,
    [TH_ChallanPlace] nvarchar(100) NULL,
    [TH_ChallanRecBy] nvarchar(100) NULL,
    [TH_ChallanRecDate] datetime NULL,
    [TH_CHALLANTIME] nvarchar(100) NULL,
    [TH_CR] decimal(18,2) NULL,
    [TH_CTB] nvarchar(100) NULL,
    [TH_CTBNO] nvarchar(100) NULL,
    [TH_CTBTYPE] nvarchar(100) NULL,
    [TH_CTI] nvarchar(100) NULL,
    [TH_CTINO] nvarchar(100) NULL,
    [TH_CUid] nvarchar(100) NULL,
    [TH_Date] datetime NULL,
    [TH_DAYTRIP] nvarchar(100) NULL,
    [TH_DEFAMT] decimal(18,2) NULL,
    [TH_DISCAMT] nvarchar(100) NULL,
    [TH_DISCPER] nvarchar(100) NULL,
    [TH_DR] decimal(18,2) NULL,
    [TH_DriverId] nvarchar(100) NULL,
    [TH_DriverName] nvarchar(180) NULL,
    [TH_DriverTripAmt] decimal(18,2) NULL,
    [TH_DropLocation] nvarchar(100) NULL,
    [TH_ENTRYDATE] datetime NULL,
    [TH_EntryType] nvarchar(100) NULL,
    [TH_ERTripRemark] nvarchar(500) NULL,
    [TH_EXPENSES] nvarchar(100) NULL,
    [TH_EXPENSESAL] nvarchar(100) NULL,
    [TH_EXTRA] decimal(18,2) NULL,
    [TH_EXTRAAL] nvarchar(100) NULL,
    [TH_EXTRALABEL1] nvarchar(100) NULL,
    [TH_EXTRALABEL2] nvarchar(100) NULL,
    [TH_EXTRALABEL3] nvarchar(100) NULL,
    [TH_EXTRALABEL4] nvarchar(100) NULL,
    [TH_FCTB] nvarchar(100) NULL,
    [TH_FCTBNO] nvarchar(100) NULL,
    [TH_Flap] nvarchar(100) NULL,
    [TH_FLocation] nvarchar(100) NULL,
    [TH_FPartyId] nvarchar(100) NULL,
    [TH_FPartyName] nvarchar(180) NULL,
    [TH_FreightRate] decimal(18,2) NULL,
    [TH_FreightWeight] decimal(18,3) NULL,
    [TH_FROMDATE] datetime NULL,
    [TH_FromWP] datetime NULL,
    [TH_FTripRate] decimal(18,2) NULL,
    [TH_FUELAL] nvarchar(100) NULL,
    [TH_FuelAmt] decimal(18,2) NULL,
    [TH_FUELQUANTITY] decimal(18,3) NULL,
    [TH_FUELRATE] decimal(18,2) NULL,
    [TH_FUELUOM] nvarchar(100) NULL,
    [TH_GenType] nvarchar(100) NULL,
    [TH_GROSSAMOUNT] decimal(18,2) NULL,
    [TH_GrossWeight] decimal(18,3) NULL,
    [TH_HAULTING] nvarchar(100) NULL,
    [TH_HAULTINGAL] nvarchar(100) NULL,
    [TH_HelperId] nvarchar(100) NULL,
    [TH_HelperName] nvarchar(100) NULL,
    [TH_HSNSAC] nvarchar(100) NULL,
    [TH_IFUELAMT] decimal(18,2) NULL,
    [TH_IGSTAMT] nvarchar(100) NULL,
    [TH_INDATE] datetime NULL,
    [TH_INTIME] nvarchar(100) NULL,
    [TH_InvoiceDate] datetime NULL,
    [TH_InvoiceNo] nvarchar(100) NULL,
    [TH_InvoiceValue] decimal(18,2) NULL,
    [TH_InwardInvoiceNo] nvarchar(100) NULL,
    [TH_ISDISC] bit NULL,
    [TH_ISFUEL] bit NULL,
    [TH_ISLEDGER] bit NULL,
    [TH_ISTDS] bit NULL,
    [TH_IWBFUELAMT] decimal(18,2) NULL,
    [TH_LabourId] nvarchar(100) NULL,
    [TH_LabourName] nvarchar(100) NULL,
    [TH_LEDGERENTRYDATE] datetime NULL,
    [TH_LicenseNo] nvarchar(100) NULL,
    [TH_LoadingAmount] decimal(18,2) NULL,
    [TH_LoadingRate] decimal(18,2) NULL,
    [TH_LRWeight] decimal(18,3) NULL,
    [TH_LWAMT] decimal(18,2) NULL,
    [TH_LWPER] decimal(18,2) NULL,
    [TH_LWType] nvarchar(100) NULL,
    [TH_MACHINENAME] nvarchar(200) NULL,
    [TH_MobileNo] nvarchar(100) NULL,
    [TH_ModifyDate] datetime NULL,
    [TH_MRP] nvarchar(100) NULL,
    [TH_MUid] nvarchar(100) NULL,
    [TH_MukadamAccNo] nvarchar(100) NULL,
    [TH_MukadamAmt] decimal(18,2) NULL,
    [TH_MukadamBank] nvarchar(100) NULL,
    [TH_MukadamName] nvarchar(100) NULL,
    [TH_MukadamSettType] nvarchar(100) NULL,
    [TH_NetBalance] decimal(18,2) NULL,
    [TH_NetWeight] decimal(18,3) NULL,
    [TH_No] nvarchar(100) NULL,
    [TH_NONTAXAMT] decimal(18,2) NULL,
    [TH_Other] nvarchar(100) NULL,
    [TH_OTHEREXPENSE] decimal(18,2) NULL,
    [TH_OUTDATE] datetime NULL,
    [TH_OUTTIME] nvarchar(100) NULL,
    [TH_OwnSlipNo] nvarchar(100) NULL,
    [TH_PARTICULAR] nvarchar(170) NULL,
    [TH_PartyName] nvarchar(100) NULL,
    [TH_PFUELAMT] decimal(18,2) NULL,
    [TH_POG] nvarchar(100) NULL,
    [TH_PosId] nvarchar(100) NULL,
    [TH_POW] nvarchar(100) NULL,
    [TH_Prefix] nvarchar(100) NULL,
    [TH_PREVBALAMOUNT] nvarchar(100) NULL,
    [TH_PType] nvarchar(100) NULL,
    [TH_PUNCTURE] decimal(18,2) NULL,
    [TH_QUANTITY] decimal(18,3) NULL,
    [TH_RATE] decimal(18,2) NULL,
    [TH_RecvdWeight] decimal(18,3) NULL,
    [TH_REFCTI] nvarchar(100) NULL,
    [TH_Remark] nvarchar(280) NULL,
    [TH_ROUNDOFF] nvarchar(100) NULL,
    [TH_RoyaltyAmount] decimal(18,2) NULL,
    [TH_RoyaltyType] nvarchar(100) NULL,
    [TH_RPInvoiceNo] nvarchar(100) NULL,
    [TH_SACCODE] nvarchar(100) NULL,
    [TH_SGSTAMT] decimal(18,2) NULL,
    [TH_SGSTPER] nvarchar(100) NULL,
    [TH_SHORTAGE] decimal(18,2) NULL,
    [TH_SHORTAGEAL] nvarchar(100) NULL,
    [TH_SHORTNAME] nvarchar(200) NULL,
    [TH_SlipNo] nvarchar(100) NULL,
    [TH_SNO] nvarchar(100) NULL,
    [TH_TareWeight] decimal(18,3) NULL,
    [TH_TAX] decimal(18,2) NULL,
    [TH_TAXAMT] decimal(18,2) NULL,
    [TH_TAXCODE] nvarchar(100) NULL,
    [TH_TAXPER] nvarchar(100) NULL,
    [TH_TCSAMT] nvarchar(100) NULL,
    [TH_TCSPER] nvarchar(100) NULL,
    [TH_TCTB] nvarchar(100) NULL,
    [TH_TCTBNO] nvarchar(100) NULL,
    [TH_TDAYTRIP] decimal(18,2) NULL,
    [TH_TDSAMT] decimal(18,2) NULL,
    [TH_TDSPER] decimal(18,2) NULL,
    [TH_TDSROUNDOFF] nvarchar(100) NULL,
    [TH_THStatus] nvarchar(100) NULL,
    [TH_Time] nvarchar(100) NULL,
    [TH_TLocation] nvarchar(100) NULL,
    [TH_TMaterial] nvarchar(100) NULL,
    [TH_TODATE] datetime NULL,
    [TH_TOTALCFT] nvarchar(100) NULL,
    [TH_TotalWeight] decimal(18,3) NULL,
    [TH_TotTripAmt] decimal(18,2) NULL,
    [TH_ToWP] datetime NULL,
    [TH_TPartyId] nvarchar(100) NULL,
    [TH_TPartyName] nvarchar(180) NULL,
    [TH_TransporterId] nvarchar(100) NULL,
    [TH_TransporterName] nvarchar(100) NULL,
    [TH_TransportLR] bit NULL,
    [TH_TRIPEXPENSE] decimal(18,2) NULL,
    [TH_TripType] nvarchar(100) NULL,
    [TH_TSBillNo] nvarchar(100) NULL,
    [TH_TShift] nvarchar(100) NULL,
    [TH_TTripRate] decimal(18,2) NULL,
    [TH_Tube] nvarchar(100) NULL,
    [TH_Type] nvarchar(100) NULL,
    [TH_Tyre] nvarchar(100) NULL,
    [TH_Uid] nvarchar(100) NULL,
    [TH_UnLoadingAmount] decimal(18,2) NULL,
    [TH_UnLoadingRate] decimal(18,2) NULL,
    [TH_UOM] nvarchar(100) NULL,
    [TH_VaraiPavti] bit NULL,
    [TH_VehicleNo] nvarchar(100) NULL,
    [TH_VehicleProviderId] nvarchar(100) NULL,
    [TH_VehicleProviderName] nvarchar(180) NULL,
    [TH_VehicleType] nvarchar(100) NULL,
    [TH_VehPTripRate] decimal(18,2) NULL,
    [TH_Weight] decimal(18,3) NULL,
    [TH_WeightSlip] bit NULL
);
GO

CREATE TABLE [PCSNP_TYPEID] (
    [TYPEID] int IDENTITY(1,1) NOT NULL,
    [TYPE] nvarchar(100) NULL,
    [TYPENAME] nvarchar(200) NULL
);
GO

CREATE TABLE [PCSNP_TYREHISTORY] (
    [TR_ID] int IDENTITY(1,1) NOT NULL,
    [Firm] nvarchar(100) NULL,
    [Session] nvarchar(100) NULL,
    [SubFirm] nvarchar(100) NULL,
    [TR_AddDate] datetime NULL,
    [TR_Amount] nvarchar(100) NULL,
    [TR_BillToId] nvarchar(100) NULL,
    [TR_BillToName] nvarchar(200) NULL,
    [TR_Company] nvarchar(100) NULL,
    [TR_CPRStatus] nvarchar(100) NULL,
    [TR_CUid] nvarchar(100) NULL,
    [TR_DUid] nvarchar(100) NULL,
    [TR_EntryDate] datetime NULL,
    [TR_FRemark] nvarchar(500) NULL,
    [TR_FSERDate] datetime NULL,
    [TR_InvDate] datetime NULL,
    [TR_InvNo] nvarchar(100) NULL,
    [TR_MUid] nvarchar(100) NULL,
    [TR_No] nvarchar(100) NULL,
    [TR_OldTyreNo] nvarchar(100) NULL,
    [TR_OldTyreRunningKm] decimal(18,2) NULL,
    [TR_Position] nvarchar(100) NULL,
    [TR_Prefix] nvarchar(100) NULL,
    [TR_Remark] nvarchar(500) NULL,
    [TR_RunningKM] nvarchar(100) NULL,
    [TR_Size] nvarchar(100) NULL,
    [TR_Status] nvarchar(100) NULL,
    [TR_Type] nvarchar(100) NULL,
    [TR_TyreNo] nvarchar(100) NULL,
    [TR_TyreRefAgainst] nvarchar(100) NULL,
    [TR_TyreStatus] nvarchar(100) NULL,
    [TR_VehicleNo] nvarchar(100) NULL,
    [TR_VehicleOdometer] nvarchar(100) NULL,
    [TR_VehicleType] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_TYREMASTER] (
    [SerialId] int IDENTITY(1,1) NOT NULL,
    [EntryType] nvarchar(100) NULL,
    [TyrePCS] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_UOM] (
    [Status] nvarchar(100) NULL,
    [UOM_Code] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_USERPERMISSION] (
    [IsActive] nvarchar(100) NULL,
    [IsTrue] bit NULL,
    [MenuName] nvarchar(200) NULL,
    [UserId] nvarchar(100) NULL
);
GO

CREATE TABLE [PCSNP_VEHICLEMASTER] (
    [VEHICLEID] int IDENTITY(1,1) NOT NULL,
    [CHKFRD] nvarchar(100) NULL,
    [CHKIRD] nvarchar(100) NULL,
    [CHKPRD] nvarchar(100) NULL,
    [CHKPVD] nvarchar(100) NULL,
    [CHKRTRD] nvarchar(100) NULL,
    [CHKVRD] nvarchar(100) NULL,
    [FITNESSREGDATE] datetime NULL,
    [FITNESSVALID] nvarchar(100) NULL,
    [GPSID] nvarchar(100) NULL,
    [GPSNAME] nvarchar(200) NULL,
    [GPSPWD] nvarchar(100) NULL,
    [INSREGDATE] datetime NULL,
    [INSVALID] nvarchar(100) NULL,
    [PERMITDATE] datetime NULL,
    [POLLUTIONREGDATE] datetime NULL,
    [POLLUTIONVALID] nvarchar(100) NULL,
    [ROADTAXREGDATE] datetime NULL,
    [ROADTAXVALID] nvarchar(100) NULL,
    [RVALID] nvarchar(100) NULL,
    [VEHICLENO] nvarchar(100) NULL,
    [VEHICLEOWNER] nvarchar(100) NULL,
    [VEHICLEOWNERID] nvarchar(100) NULL,
    [VEHICLEQTY] decimal(18,2) NULL,
    [VEHICLESTATUS] nvarchar(100) NULL,
    [VEHICLETYPE] nvarchar(100) NULL,
    [VEHICLEUOM] nvarchar(100) NULL,
    [VEHPERMITSUBTYPE] nvarchar(100) NULL,
    [VEHPERMITTYPE] nvarchar(100) NULL,
    [VOCONTACT] nvarchar(100) NULL,
    [VRDATE] datetime NULL
);
GO

CREATE TABLE [PCSNP_WEIGHINGSLIP] (
    [WS_ID] int IDENTITY(1,1) NOT NULL,
    [Address] nvarchar(500) NULL,
    [ChallanNo] nvarchar(100) NULL,
    [Commodity] nvarchar(100) NULL,
    [Customer] nvarchar(100) NULL,
    [ER] nvarchar(100) NULL,
    [GrossWt] nvarchar(100) NULL,
    [Material] nvarchar(200) NULL,
    [NetWt] nvarchar(100) NULL,
    [NetWtWord] nvarchar(100) NULL,
    [RSTNo] nvarchar(100) NULL,
    [Source] nvarchar(100) NULL,
    [TareWt] nvarchar(100) NULL,
    [Uid] nvarchar(100) NULL,
    [VehicleNo] nvarchar(100) NULL,
    [VehicleOwnerName] nvarchar(200) NULL,
    [WeighBridge_Name] nvarchar(200) NULL,
    [WSDate] datetime NULL,
    [WSEntryDate] datetime NULL,
    [WSStatus] nvarchar(100) NULL,
    [WSTime] nvarchar(100) NULL
);
GO

CREATE TABLE [TELRONO_WORKMASTER] (
    [WorkId] int IDENTITY(1,1) NOT NULL,
    [WorkName] nvarchar(200) NULL,
    [WorkStatus] nvarchar(100) NULL
);
GO
