-- Lookup procedures that return result sets for the pop-up pick lists. The screens read the
-- columns by position (and BILTYFORMFOUR reads BiltyNo by name), so the column order below is
-- part of the contract. @SearchTerm is the trimmed text typed so far; matching is a substring
-- match, as in the screens' own LIKE '%'+@SearchTerm+'%' searches.

-- SP_LEDGERKEYUP: one procedure for every pick list, @Action chooses the list.
--   LEDGER        0 PartyId, 1 PartyName, 2 City, 3 GroupType (party type), 4 PartyForm,
--                 5 MobileNo, 6 StateType (INTRA/INTER), 7 GSTIN
--   LEDGER OTHER  0 PartyId, 1 PartyName, 2 City, 3 MobileNo, 4 GroupType, 5 PartyForm,
--                 6 GSTIN, 7 StateType
--   VEHICLE       0 VEHICLENO, 1 VEHICLETYPE, 2 VEHICLEOWNERID, 3 VEHICLEOWNER, 4 VOCONTACT,
--                 5 VEHICLEQTY (the vehicle's quantity, 0 when none), 6 VEHICLEUOM
--   DRIVER        0 driver id, 1 driver name, 2 mobile, 3 licence (employees and driver master)
--   MATERIAL      0 material name (product master)
--   PARTICULAR    0 PRODUCTNAME, 1 UOM, 2 TYPE, 3 HSN
--   FROMLOCATION, TOLOCATION, DROPLOCATION  0 location (location master and routes)
--   BILTY, BILTYALL, BILTYFULL, BILTYONLY, BILTYFIRM  0 BiltyNo, 1 TransporterId,
--                 2 TransporterName, 3 BiltyDate of live bilties of the session and firm
--                 (ONLY: not yet taken into a bill; FIRM: of the chosen sub-firm too);
--                 OUTWARDTRIP the same of live outward trips (TH_Type 'Outward TH')
--   CONSIGNMENTFIRM  0 ChallanNo, 1 ChallanDate, 2 consignor, 3 consignee of live challans
CREATE PROCEDURE SP_LEDGERKEYUP
    @Action nvarchar(50) = NULL,
    @SearchTerm nvarchar(200) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL
AS
BEGIN
    DECLARE @Like nvarchar(210)
    SET @Like = '%' + ISNULL(@SearchTerm, '') + '%'

    IF @Action = 'LEDGER'
    BEGIN
        SELECT PartyId, PartyName, City, GroupType, PartyForm, MobileNo,
               ISNULL(StateType, 'INTRA') AS StateType, GSTIN
        FROM PCSNP_PARTYMASTER
        WHERE ISNULL(Status, 'Active') <> 'InActive'
          AND (PartyId LIKE @Like OR PartyName LIKE @Like)
        ORDER BY PartyName
        RETURN
    END

    IF @Action = 'LEDGER OTHER'
    BEGIN
        SELECT PartyId, PartyName, City, MobileNo, GroupType, PartyForm, GSTIN,
               ISNULL(StateType, 'INTRA') AS StateType
        FROM PCSNP_PARTYMASTER
        WHERE ISNULL(Status, 'Active') <> 'InActive'
          AND (PartyId LIKE @Like OR PartyName LIKE @Like)
        ORDER BY PartyName
        RETURN
    END

    IF @Action = 'VEHICLE'
    BEGIN
        SELECT VEHICLENO, VEHICLETYPE, VEHICLEOWNERID, VEHICLEOWNER, VOCONTACT,
               ISNULL(VEHICLEQTY, 0) AS VEHICLEQTY, VEHICLEUOM
        FROM PCSNP_VEHICLEMASTER
        WHERE ISNULL(VEHICLESTATUS, 'Active') <> 'InActive'
          AND (VEHICLENO LIKE @Like OR VEHICLEOWNER LIKE @Like)
        ORDER BY VEHICLENO
        RETURN
    END

    IF @Action = 'DRIVER'
    BEGIN
        SELECT PartyId AS DriverId, PartyName AS DriverName, MobileNo AS DriverMobileNo, LicenseNo AS DriverLicenseNo
        FROM PCSNP_PARTYMASTER
        WHERE PartyForm = 'EmployeeMaster' AND ISNULL(Status, 'Active') <> 'InActive'
          AND (PartyId LIKE @Like OR PartyName LIKE @Like)
        UNION
        SELECT DRIVERID, DRIVERNAME, DRIVERMOBILENO, DRIVERLICENSENO
        FROM TELRONO_DRIVERMASTER
        WHERE ISNULL(DRIVERSTATUS, 'Active') <> 'InActive'
          AND (DRIVERID LIKE @Like OR DRIVERNAME LIKE @Like)
        ORDER BY DriverName
        RETURN
    END

    IF @Action = 'MATERIAL'
    BEGIN
        SELECT DISTINCT PRODUCTNAME AS Material
        FROM PCSNP_PRODUCTMASTER
        WHERE PRODUCTNAME LIKE @Like
        ORDER BY Material
        RETURN
    END

    IF @Action = 'PARTICULAR'
    BEGIN
        SELECT PRODUCTNAME, UOM, TYPE, HSN
        FROM PCSNP_PRODUCTMASTER
        WHERE PRODUCTNAME LIKE @Like OR SHORTNAME LIKE @Like
        ORDER BY PRODUCTNAME
        RETURN
    END

    IF @Action = 'FROMLOCATION'
    BEGIN
        SELECT Location FROM PCSNP_LOCATION WHERE Location LIKE @Like
        UNION
        SELECT FROMLOCATION FROM PCSNP_ROUTE WHERE FROMLOCATION LIKE @Like
        ORDER BY Location
        RETURN
    END

    IF @Action = 'TOLOCATION' OR @Action = 'DROPLOCATION'
    BEGIN
        SELECT Location FROM PCSNP_LOCATION WHERE Location LIKE @Like
        UNION
        SELECT TOLOCATION FROM PCSNP_ROUTE WHERE TOLOCATION LIKE @Like
        ORDER BY Location
        RETURN
    END

    IF @Action = 'BILTY' OR @Action = 'BILTYALL' OR @Action = 'BILTYFULL' OR @Action = 'OUTWARDTRIP'
    BEGIN
        SELECT TH_No AS BiltyNo, TH_TransporterId AS TransporterId,
               TH_TransporterName AS TransporterName, TH_Date AS BiltyDate
        FROM PCSNP_TRIPHISTORY
        WHERE TH_Type = CASE WHEN @Action = 'OUTWARDTRIP' THEN 'Outward TH' ELSE 'Bilty' END AND TH_THStatus = 'C'
          AND Session = @Session AND Firm = @Firm
          AND TH_No LIKE @Like AND TH_Date IS NOT NULL
        ORDER BY TH_ID DESC
        RETURN
    END

    IF @Action = 'BILTYONLY'
    BEGIN
        SELECT TH_No AS BiltyNo, TH_TransporterId AS TransporterId,
               TH_TransporterName AS TransporterName, TH_Date AS BiltyDate
        FROM PCSNP_TRIPHISTORY
        WHERE TH_Type = 'Bilty' AND TH_THStatus = 'C'
          AND Session = @Session AND Firm = @Firm
          AND ISNULL(TH_CTB, 'N') <> 'Y'
          AND TH_No LIKE @Like AND TH_Date IS NOT NULL
        ORDER BY TH_ID DESC
        RETURN
    END

    IF @Action = 'BILTYFIRM'
    BEGIN
        SELECT TH_No AS BiltyNo, TH_TransporterId AS TransporterId,
               TH_TransporterName AS TransporterName, TH_Date AS BiltyDate
        FROM PCSNP_TRIPHISTORY
        WHERE TH_Type = 'Bilty' AND TH_THStatus = 'C'
          AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm
          AND TH_No LIKE @Like
        ORDER BY TH_ID DESC
        RETURN
    END

    IF @Action = 'CONSIGNMENTFIRM'
    BEGIN
        SELECT DISTINCT TH_No AS ChallanNo, TH_Date AS ChallanDate,
               TH_FPartyName AS Consignor, TH_TPartyName AS Consignee
        FROM PCSNP_TRIPHISTORY
        WHERE TH_Type = 'Consignment' AND TH_THStatus = 'C'
          AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm
          AND TH_No LIKE @Like
        ORDER BY ChallanNo
        RETURN
    END
END
GO

-- Vehicles of one provider (vehicle owner id) matching the typed number: 0 VEHICLENO,
-- 1 VEHICLETYPE.
CREATE PROCEDURE SP_LEDGERKEYUPVEHICLEPRO
    @Action nvarchar(50) = NULL,
    @VehicleProvider nvarchar(200) = NULL,
    @SearchTerm nvarchar(200) = NULL
AS
BEGIN
    SELECT VEHICLENO, VEHICLETYPE, VEHICLEOWNERID, VEHICLEOWNER
    FROM PCSNP_VEHICLEMASTER
    WHERE VEHICLEOWNERID = @VehicleProvider
      AND ISNULL(VEHICLESTATUS, 'Active') <> 'InActive'
      AND VEHICLENO LIKE '%' + ISNULL(@SearchTerm, '') + '%'
    ORDER BY VEHICLENO
END
GO

-- Tyre pick lists.
--   TS, TP, TC  tyre sizes, positions and companies of the tyre master (column 0)
--   TFTYRE      tyres that may be fitted: their latest live movement is neither a fitment (TF)
--               nor a scrap (TS), e.g. purchased (TP) or taken out (TTO)
--   TSTYRE      tyres that may be scrapped: taken out (TTO) and not yet scrapped (status '11')
--   TTOTYRE     tyres fitted on vehicle @SearchTermVehicle and not yet taken out (status '1'):
--               0 TR_TyreNo, 1 TR_Size, 2 TR_Position, 3 TR_Company
CREATE PROCEDURE SP_TYREMASTERKEYUP
    @Action nvarchar(50) = NULL,
    @SearchTerm nvarchar(200) = NULL,
    @SearchTermVehicle nvarchar(200) = NULL
AS
BEGIN
    DECLARE @Like nvarchar(210)
    SET @Like = '%' + ISNULL(@SearchTerm, '') + '%'

    IF @Action = 'TS' OR @Action = 'TP' OR @Action = 'TC'
    BEGIN
        SELECT TyrePCS
        FROM PCSNP_TYREMASTER
        WHERE EntryType = @Action AND TyrePCS LIKE @Like
        ORDER BY TyrePCS
        RETURN
    END

    IF @Action = 'TFTYRE'
    BEGIN
        SELECT DISTINCT h.TR_TyreNo
        FROM PCSNP_TYREHISTORY h
        WHERE h.TR_TyreNo LIKE @Like
          AND ISNULL(h.TR_Status, 'C') <> 'D'
          AND h.TR_Type <> 'TF' AND h.TR_Type <> 'TS'
          AND h.TR_ID = (SELECT MAX(x.TR_ID) FROM PCSNP_TYREHISTORY x
                         WHERE x.TR_TyreNo = h.TR_TyreNo AND ISNULL(x.TR_Status, 'C') <> 'D')
        ORDER BY h.TR_TyreNo
        RETURN
    END

    IF @Action = 'TSTYRE'
    BEGIN
        SELECT DISTINCT TR_TyreNo
        FROM PCSNP_TYREHISTORY
        WHERE TR_TyreNo LIKE @Like
          AND TR_Type = 'TTO'
          AND ISNULL(TR_Status, 'C') <> 'D'
          AND ISNULL(TR_TyreStatus, '') <> '11'
        ORDER BY TR_TyreNo
        RETURN
    END

    IF @Action = 'TTOTYRE'
    BEGIN
        SELECT TR_TyreNo, TR_Size, TR_Position, TR_Company
        FROM PCSNP_TYREHISTORY
        WHERE TR_TyreNo LIKE @Like
          AND TR_VehicleNo = @SearchTermVehicle
          AND TR_Type = 'TF'
          AND ISNULL(TR_Status, 'C') <> 'D'
          AND ISNULL(TR_TyreStatus, '') <> '1'
        ORDER BY TR_TyreNo
        RETURN
    END
END
GO

-- Vehicles with at least one expired document (insurance, fitness, pollution, road tax,
-- permit, registration). A document counts when its date is set, is before today and its
-- reminder flag (CHK*) is not switched off. Column VEHICLENO is read by name.
CREATE PROCEDURE SP_VEHICLEEXPIREINFO
AS
BEGIN
    SELECT VEHICLENO, VEHICLETYPE, VEHICLEOWNER
    FROM PCSNP_VEHICLEMASTER
    WHERE ISNULL(VEHICLESTATUS, 'Active') <> 'InActive'
      AND (   (INSREGDATE < GETDATE() AND ISNULL(CHKIRD, 'True') NOT IN ('False', '0', 'N'))
           OR (FITNESSREGDATE < GETDATE() AND ISNULL(CHKFRD, 'True') NOT IN ('False', '0', 'N'))
           OR (POLLUTIONREGDATE < GETDATE() AND ISNULL(CHKPRD, 'True') NOT IN ('False', '0', 'N'))
           OR (ROADTAXREGDATE < GETDATE() AND ISNULL(CHKRTRD, 'True') NOT IN ('False', '0', 'N'))
           OR (PERMITDATE < GETDATE() AND ISNULL(CHKPVD, 'True') NOT IN ('False', '0', 'N'))
           OR (VRDATE < GETDATE() AND ISNULL(CHKVRD, 'True') NOT IN ('False', '0', 'N')))
    ORDER BY VEHICLENO
END
GO

-- The expired documents of one vehicle as text, e.g.
-- 'INSURANCE (01/04/2024), FITNESS (15/03/2024)'; NULL when nothing has expired.
CREATE PROCEDURE SP_VEDOCUMENT
    @VEHICLENO nvarchar(50) = NULL,
    @result varchar(500) = NULL OUTPUT
AS
BEGIN
    DECLARE @Ins datetime
    DECLARE @Fit datetime
    DECLARE @Pol datetime
    DECLARE @Tax datetime
    DECLARE @Per datetime
    DECLARE @Reg datetime
    DECLARE @ChkIns nvarchar(100)
    DECLARE @ChkFit nvarchar(100)
    DECLARE @ChkPol nvarchar(100)
    DECLARE @ChkTax nvarchar(100)
    DECLARE @ChkPer nvarchar(100)
    DECLARE @ChkReg nvarchar(100)
    DECLARE @Text varchar(500)
    SET @Text = ''
    SET @result = NULL

    SELECT TOP 1 @Ins = INSREGDATE, @Fit = FITNESSREGDATE, @Pol = POLLUTIONREGDATE,
           @Tax = ROADTAXREGDATE, @Per = PERMITDATE, @Reg = VRDATE,
           @ChkIns = CHKIRD, @ChkFit = CHKFRD, @ChkPol = CHKPRD,
           @ChkTax = CHKRTRD, @ChkPer = CHKPVD, @ChkReg = CHKVRD
    FROM PCSNP_VEHICLEMASTER
    WHERE VEHICLENO = @VEHICLENO

    IF @Ins < GETDATE() AND ISNULL(@ChkIns, 'True') NOT IN ('False', '0', 'N')
        SET @Text = @Text + 'INSURANCE (' + CONVERT(varchar(10), @Ins, 103) + ')'
    IF @Fit < GETDATE() AND ISNULL(@ChkFit, 'True') NOT IN ('False', '0', 'N')
    BEGIN
        IF @Text <> '' SET @Text = @Text + ', '
        SET @Text = @Text + 'FITNESS (' + CONVERT(varchar(10), @Fit, 103) + ')'
    END
    IF @Pol < GETDATE() AND ISNULL(@ChkPol, 'True') NOT IN ('False', '0', 'N')
    BEGIN
        IF @Text <> '' SET @Text = @Text + ', '
        SET @Text = @Text + 'POLLUTION (' + CONVERT(varchar(10), @Pol, 103) + ')'
    END
    IF @Tax < GETDATE() AND ISNULL(@ChkTax, 'True') NOT IN ('False', '0', 'N')
    BEGIN
        IF @Text <> '' SET @Text = @Text + ', '
        SET @Text = @Text + 'ROAD TAX (' + CONVERT(varchar(10), @Tax, 103) + ')'
    END
    IF @Per < GETDATE() AND ISNULL(@ChkPer, 'True') NOT IN ('False', '0', 'N')
    BEGIN
        IF @Text <> '' SET @Text = @Text + ', '
        SET @Text = @Text + 'PERMIT (' + CONVERT(varchar(10), @Per, 103) + ')'
    END
    IF @Reg < GETDATE() AND ISNULL(@ChkReg, 'True') NOT IN ('False', '0', 'N')
    BEGIN
        IF @Text <> '' SET @Text = @Text + ', '
        SET @Text = @Text + 'REGISTRATION (' + CONVERT(varchar(10), @Reg, 103) + ')'
    END

    IF @Text <> ''
        SET @result = @Text
END
GO
