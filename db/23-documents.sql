-- Document save, cancel, existence and load procedures. They write PCSNP_TRIPHISTORY (one table
-- for every document kind, told apart by TH_Type; TH_THStatus 'C' live, 'D' cancelled) or, for the
-- trip detail/pump/payment-receipt lines, PCSNP_THPUMPPRDETAIL. Parameters are named after the
-- columns they fill; every parameter defaults to NULL because each screen sends its own subset.
-- Amounts that some screens send as grid text arrive as nvarchar and are converted here, an
-- empty text counting as no value.

-- Bilty (and outward challan, TH_Type 'Outward TH').
-- @Action '1' saves: updates the live note with this number, transporter, type, session,
-- sub-firm and firm when there is one (the edit paths send the same code), else inserts it; an
-- outward trip, numbered from its firm's series, is found without its party, which a modify sets.
-- '5' is the weight edit of an existing note. '3' cancels (status 'D'), refused once the note is
-- in a bill. '4' answers 'BILTY NO. ALREADY EXIST' when the live note exists, '6' answers
-- 'BILTY CONVERTED TO BILL' when it has been taken into an outward or inward bill.
CREATE PROCEDURE SP_BILTY_MASTER
    @Action nvarchar(500) = NULL,
    @TH_Prefix nvarchar(500) = NULL,
    @TH_No nvarchar(500) = NULL,
    @TH_Date datetime = NULL,
    @TH_ENTRYDATE datetime = NULL,
    @TH_VehicleNo nvarchar(500) = NULL,
    @TH_VehicleType nvarchar(500) = NULL,
    @TH_FPartyId nvarchar(500) = NULL,
    @TH_FPartyName nvarchar(500) = NULL,
    @TH_TPartyId nvarchar(500) = NULL,
    @TH_TPartyName nvarchar(500) = NULL,
    @TH_TransporterId nvarchar(500) = NULL,
    @TH_TransporterName nvarchar(500) = NULL,
    @TH_VehicleProviderId nvarchar(500) = NULL,
    @TH_VehicleProviderName nvarchar(500) = NULL,
    @TH_BillToId nvarchar(500) = NULL,
    @TH_BillToName nvarchar(500) = NULL,
    @TH_SlipNo nvarchar(500) = NULL,
    @TH_AltSlipNo nvarchar(500) = NULL,
    @TH_TMaterial nvarchar(500) = NULL,
    @TH_LRWeight nvarchar(50) = NULL,
    @TH_RecvdWeight nvarchar(50) = NULL,
    @TH_FreightWeight nvarchar(50) = NULL,
    @TH_BillWeight nvarchar(50) = NULL,
    @TH_FreightRate decimal(18,3) = NULL,
    @TH_BillRate decimal(18,3) = NULL,
    @TH_DEFAMT nvarchar(50) = NULL,
    @TH_FUELQUANTITY nvarchar(50) = NULL,
    @TH_FUELAMT nvarchar(50) = NULL,
    @TH_DriverTripAmt nvarchar(50) = NULL,
    @TH_LoadingRate nvarchar(50) = NULL,
    @TH_LoadingAmount nvarchar(50) = NULL,
    @TH_UnLoadingRate nvarchar(50) = NULL,
    @TH_UnLoadingAmount nvarchar(50) = NULL,
    @TH_INDATE datetime = NULL,
    @TH_INTIME nvarchar(500) = NULL,
    @TH_OUTDATE datetime = NULL,
    @TH_OUTTIME nvarchar(500) = NULL,
    @TH_TripType nvarchar(500) = NULL,
    @TH_DecimalPlaces nvarchar(500) = NULL,
    @TH_TDAYTRIP decimal(18,3) = NULL,
    @TH_Remark nvarchar(500) = NULL,
    @TH_Type nvarchar(500) = NULL,
    @TH_Uid nvarchar(500) = NULL,
    @TH_THStatus nvarchar(500) = NULL,
    @Session nvarchar(500) = NULL,
    @SubFirm nvarchar(500) = NULL,
    @Firm nvarchar(500) = NULL,
    @result varchar(50) = NULL OUTPUT,
    @TH_MUid nvarchar(500) = NULL,
    @TH_Time nvarchar(500) = NULL,
    @TH_DriverId nvarchar(500) = NULL,
    @TH_DriverName nvarchar(500) = NULL,
    @TH_LWPER decimal(18,3) = NULL,
    @TH_LWAMT decimal(18,3) = NULL,
    @TH_TRIPEXPENSE nvarchar(50) = NULL,
    @TH_BHATTA nvarchar(50) = NULL,
    @TH_PUNCTURE nvarchar(50) = NULL,
    @TH_OTHEREXPENSE nvarchar(50) = NULL,
    @TH_CUid nvarchar(500) = NULL,
    @TH_GrossWeight decimal(18,3) = NULL,
    @TH_TareWeight decimal(18,3) = NULL,
    @TH_NetWeight decimal(18,3) = NULL,
    @TH_FLocation nvarchar(500) = NULL,
    @TH_TLocation nvarchar(500) = NULL,
    @TH_InvoiceNo nvarchar(500) = NULL,
    @TH_InvoiceDate datetime = NULL,
    @TH_InvoiceValue decimal(18,3) = NULL,
    @TH_QUANTITY decimal(18,3) = NULL,
    @TH_UOM nvarchar(500) = NULL,
    @TH_RATE decimal(18,3) = NULL,
    @TH_PARTICULAR nvarchar(500) = NULL,
    @TH_FUELUOM nvarchar(500) = NULL
AS
BEGIN
    IF @Action = '4'
    BEGIN
        IF EXISTS (SELECT 1 FROM PCSNP_TRIPHISTORY
                   WHERE TH_No = @TH_No AND TH_TransporterId = @TH_TransporterId AND TH_Type = @TH_Type
                     AND TH_THStatus = ISNULL(@TH_THStatus, 'C')
                     AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm)
            SET @result = 'BILTY NO. ALREADY EXIST'
        ELSE
            SET @result = 'Does Not Exist'
        RETURN
    END

    IF @Action = '6'
    BEGIN
        IF EXISTS (SELECT 1 FROM PCSNP_TRIPHISTORY
                   WHERE TH_No = @TH_No AND TH_TransporterId = @TH_TransporterId AND TH_Type = @TH_Type
                     AND TH_THStatus = ISNULL(@TH_THStatus, 'C')
                     AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm
                     AND (ISNULL(TH_CTB, 'N') = 'Y' OR ISNULL(TH_CTI, 'N') = 'Y'))
            SET @result = 'BILTY CONVERTED TO BILL'
        ELSE
            SET @result = 'BILTY NOT CONVERTED TO BILL'
        RETURN
    END

    IF @Action = '3'
    BEGIN
        IF EXISTS (SELECT 1 FROM PCSNP_TRIPHISTORY
                   WHERE TH_No = @TH_No AND TH_TransporterId = @TH_TransporterId AND TH_Type = @TH_Type
                     AND TH_THStatus = 'C' AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm
                     AND (ISNULL(TH_CTB, 'N') = 'Y' OR ISNULL(TH_CTI, 'N') = 'Y'))
        BEGIN
            SET @result = 'BILTY CONVERTED TO BILL'
            RETURN
        END
        UPDATE PCSNP_TRIPHISTORY
        SET TH_THStatus = ISNULL(@TH_THStatus, 'D'),
            TH_CUid = @TH_CUid,
            TH_ModifyDate = GETDATE()
        WHERE TH_No = @TH_No AND TH_TransporterId = @TH_TransporterId AND TH_Type = @TH_Type
          AND TH_THStatus = 'C' AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm
        IF @@ROWCOUNT > 0
            SET @result = 'BILTY DELETED SUCCESSFULLY'
        ELSE
            SET @result = 'BILTY NOT FOUND'
        RETURN
    END

    -- The outward trip screen sends its party as the transporter; the readers of outward trips
    -- (the inward trip's picker, the trip history detail) take it as the vehicle provider.
    IF @TH_Type = 'Outward TH' AND @TH_VehicleProviderId IS NULL
    BEGIN
        SET @TH_VehicleProviderId = @TH_TransporterId
        SET @TH_VehicleProviderName = @TH_TransporterName
    END
    IF @Action = '1' OR @Action = '5'
    BEGIN
        IF EXISTS (SELECT 1 FROM PCSNP_TRIPHISTORY
                   WHERE TH_No = @TH_No AND (TH_TransporterId = @TH_TransporterId OR @TH_Type = 'Outward TH') AND TH_Type = @TH_Type
                     AND TH_THStatus = 'C' AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm)
        BEGIN
            UPDATE PCSNP_TRIPHISTORY
            SET TH_Prefix = ISNULL(@TH_Prefix, TH_Prefix),
                TH_Date = ISNULL(@TH_Date, TH_Date),
                TH_ENTRYDATE = ISNULL(@TH_ENTRYDATE, TH_ENTRYDATE),
                TH_VehicleNo = ISNULL(@TH_VehicleNo, TH_VehicleNo),
                TH_VehicleType = ISNULL(@TH_VehicleType, TH_VehicleType),
                TH_FPartyId = ISNULL(@TH_FPartyId, TH_FPartyId),
                TH_FPartyName = ISNULL(@TH_FPartyName, TH_FPartyName),
                TH_TPartyId = ISNULL(@TH_TPartyId, TH_TPartyId),
                TH_TPartyName = ISNULL(@TH_TPartyName, TH_TPartyName),
                TH_TransporterId = ISNULL(@TH_TransporterId, TH_TransporterId),
                TH_TransporterName = ISNULL(@TH_TransporterName, TH_TransporterName),
                TH_VehicleProviderId = ISNULL(@TH_VehicleProviderId, TH_VehicleProviderId),
                TH_VehicleProviderName = ISNULL(@TH_VehicleProviderName, TH_VehicleProviderName),
                TH_BillToId = ISNULL(@TH_BillToId, TH_BillToId),
                TH_BillToName = ISNULL(@TH_BillToName, TH_BillToName),
                TH_SlipNo = ISNULL(@TH_SlipNo, TH_SlipNo),
                TH_AltSlipNo = ISNULL(@TH_AltSlipNo, TH_AltSlipNo),
                TH_TMaterial = ISNULL(@TH_TMaterial, TH_TMaterial),
                TH_LRWeight = ISNULL(CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_LRWeight)), '')), TH_LRWeight),
                TH_RecvdWeight = ISNULL(CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_RecvdWeight)), '')), TH_RecvdWeight),
                TH_FreightWeight = ISNULL(CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_FreightWeight)), '')), TH_FreightWeight),
                TH_BillWeight = ISNULL(CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_BillWeight)), '')), TH_BillWeight),
                TH_FreightRate = ISNULL(@TH_FreightRate, TH_FreightRate),
                TH_BillRate = ISNULL(@TH_BillRate, TH_BillRate),
                TH_DEFAMT = ISNULL(CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_DEFAMT)), '')), TH_DEFAMT),
                TH_FUELQUANTITY = ISNULL(CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_FUELQUANTITY)), '')), TH_FUELQUANTITY),
                TH_FuelAmt = ISNULL(CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_FUELAMT)), '')), TH_FuelAmt),
                TH_DriverTripAmt = ISNULL(CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_DriverTripAmt)), '')), TH_DriverTripAmt),
                TH_LoadingRate = ISNULL(CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_LoadingRate)), '')), TH_LoadingRate),
                TH_LoadingAmount = ISNULL(CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_LoadingAmount)), '')), TH_LoadingAmount),
                TH_UnLoadingRate = ISNULL(CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_UnLoadingRate)), '')), TH_UnLoadingRate),
                TH_UnLoadingAmount = ISNULL(CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_UnLoadingAmount)), '')), TH_UnLoadingAmount),
                TH_INDATE = ISNULL(@TH_INDATE, TH_INDATE),
                TH_INTIME = ISNULL(@TH_INTIME, TH_INTIME),
                TH_OUTDATE = ISNULL(@TH_OUTDATE, TH_OUTDATE),
                TH_OUTTIME = ISNULL(@TH_OUTTIME, TH_OUTTIME),
                TH_TripType = ISNULL(@TH_TripType, TH_TripType),
                TH_TDAYTRIP = ISNULL(@TH_TDAYTRIP, TH_TDAYTRIP),
                TH_Remark = ISNULL(@TH_Remark, TH_Remark),
                TH_MUid = ISNULL(@TH_MUid, TH_MUid),
                TH_Time = ISNULL(@TH_Time, TH_Time),
                TH_DriverId = ISNULL(@TH_DriverId, TH_DriverId),
                TH_DriverName = ISNULL(@TH_DriverName, TH_DriverName),
                TH_LWPER = ISNULL(@TH_LWPER, TH_LWPER),
                TH_LWAMT = ISNULL(@TH_LWAMT, TH_LWAMT),
                TH_TRIPEXPENSE = ISNULL(CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_TRIPEXPENSE)), '')), TH_TRIPEXPENSE),
                TH_BHATTA = ISNULL(CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_BHATTA)), '')), TH_BHATTA),
                TH_PUNCTURE = ISNULL(CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_PUNCTURE)), '')), TH_PUNCTURE),
                TH_OTHEREXPENSE = ISNULL(CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_OTHEREXPENSE)), '')), TH_OTHEREXPENSE),
                TH_GrossWeight = ISNULL(@TH_GrossWeight, TH_GrossWeight),
                TH_TareWeight = ISNULL(@TH_TareWeight, TH_TareWeight),
                TH_NetWeight = ISNULL(@TH_NetWeight, TH_NetWeight),
                TH_FLocation = ISNULL(@TH_FLocation, TH_FLocation),
                TH_TLocation = ISNULL(@TH_TLocation, TH_TLocation),
                TH_InvoiceNo = ISNULL(@TH_InvoiceNo, TH_InvoiceNo),
                TH_InvoiceDate = ISNULL(@TH_InvoiceDate, TH_InvoiceDate),
                TH_InvoiceValue = ISNULL(@TH_InvoiceValue, TH_InvoiceValue),
                TH_QUANTITY = ISNULL(@TH_QUANTITY, TH_QUANTITY),
                TH_UOM = ISNULL(@TH_UOM, TH_UOM),
                TH_RATE = ISNULL(@TH_RATE, TH_RATE),
                TH_PARTICULAR = ISNULL(@TH_PARTICULAR, TH_PARTICULAR),
                TH_FUELUOM = ISNULL(@TH_FUELUOM, TH_FUELUOM),
                TH_ModifyDate = GETDATE()
            WHERE TH_No = @TH_No AND (TH_TransporterId = @TH_TransporterId OR @TH_Type = 'Outward TH') AND TH_Type = @TH_Type
              AND TH_THStatus = 'C' AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm
            SET @result = 'BILTY UPDATED SUCCESSFULLY'
            RETURN
        END
        IF @Action = '5'
        BEGIN
            SET @result = 'BILTY NOT FOUND'
            RETURN
        END
        INSERT INTO PCSNP_TRIPHISTORY
            (TH_Prefix,
             TH_No,
             TH_Date,
             TH_ENTRYDATE,
             TH_VehicleNo,
             TH_VehicleType,
             TH_FPartyId,
             TH_FPartyName,
             TH_TPartyId,
             TH_TPartyName,
             TH_TransporterId,
             TH_TransporterName,
             TH_VehicleProviderId,
             TH_VehicleProviderName,
             TH_BillToId,
             TH_BillToName,
             TH_SlipNo,
             TH_AltSlipNo,
             TH_TMaterial,
             TH_LRWeight,
             TH_RecvdWeight,
             TH_FreightWeight,
             TH_BillWeight,
             TH_FreightRate,
             TH_BillRate,
             TH_DEFAMT,
             TH_FUELQUANTITY,
             TH_FuelAmt,
             TH_DriverTripAmt,
             TH_LoadingRate,
             TH_LoadingAmount,
             TH_UnLoadingRate,
             TH_UnLoadingAmount,
             TH_INDATE,
             TH_INTIME,
             TH_OUTDATE,
             TH_OUTTIME,
             TH_TripType,
             TH_TDAYTRIP,
             TH_Remark,
             TH_Type,
             TH_Uid,
             Session,
             SubFirm,
             Firm,
             TH_MUid,
             TH_Time,
             TH_DriverId,
             TH_DriverName,
             TH_LWPER,
             TH_LWAMT,
             TH_TRIPEXPENSE,
             TH_BHATTA,
             TH_PUNCTURE,
             TH_OTHEREXPENSE,
             TH_CUid,
             TH_GrossWeight,
             TH_TareWeight,
             TH_NetWeight,
             TH_FLocation,
             TH_TLocation,
             TH_InvoiceNo,
             TH_InvoiceDate,
             TH_InvoiceValue,
             TH_QUANTITY,
             TH_UOM,
             TH_RATE,
             TH_PARTICULAR,
             TH_FUELUOM,
             TH_THStatus, TH_CTB, TH_CTI, TH_AddDate)
        VALUES
            (@TH_Prefix,
             @TH_No,
             @TH_Date,
             @TH_ENTRYDATE,
             @TH_VehicleNo,
             @TH_VehicleType,
             @TH_FPartyId,
             @TH_FPartyName,
             @TH_TPartyId,
             @TH_TPartyName,
             @TH_TransporterId,
             @TH_TransporterName,
             @TH_VehicleProviderId,
             @TH_VehicleProviderName,
             @TH_BillToId,
             @TH_BillToName,
             @TH_SlipNo,
             @TH_AltSlipNo,
             @TH_TMaterial,
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_LRWeight)), '')),
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_RecvdWeight)), '')),
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_FreightWeight)), '')),
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_BillWeight)), '')),
             @TH_FreightRate,
             @TH_BillRate,
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_DEFAMT)), '')),
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_FUELQUANTITY)), '')),
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_FUELAMT)), '')),
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_DriverTripAmt)), '')),
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_LoadingRate)), '')),
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_LoadingAmount)), '')),
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_UnLoadingRate)), '')),
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_UnLoadingAmount)), '')),
             @TH_INDATE,
             @TH_INTIME,
             @TH_OUTDATE,
             @TH_OUTTIME,
             @TH_TripType,
             @TH_TDAYTRIP,
             @TH_Remark,
             @TH_Type,
             @TH_Uid,
             @Session,
             @SubFirm,
             @Firm,
             @TH_MUid,
             @TH_Time,
             @TH_DriverId,
             @TH_DriverName,
             @TH_LWPER,
             @TH_LWAMT,
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_TRIPEXPENSE)), '')),
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_BHATTA)), '')),
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_PUNCTURE)), '')),
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_OTHEREXPENSE)), '')),
             @TH_CUid,
             @TH_GrossWeight,
             @TH_TareWeight,
             @TH_NetWeight,
             @TH_FLocation,
             @TH_TLocation,
             @TH_InvoiceNo,
             @TH_InvoiceDate,
             @TH_InvoiceValue,
             @TH_QUANTITY,
             @TH_UOM,
             @TH_RATE,
             @TH_PARTICULAR,
             @TH_FUELUOM,
             ISNULL(@TH_THStatus, 'C'), 'N', 'N', GETDATE())
        SET @result = 'BILTY SAVED SUCCESSFULLY'
        RETURN
    END

    SET @result = 'INVALID ACTION'
END
GO

-- Inward bilty (TH_Type 'Inward Bilty'), keyed by the reference number in TH_No; the bilty
-- number travels in TH_InwardInvoiceNo. '1' saves (update when live, else insert), '5' is the
-- weight edit, '3' cancels, '4' asks whether the bill-to party's invoice number is already live.
-- The account row and settlements are written by the screen itself.
CREATE PROCEDURE SP_INWARDBILTY_MASTER
    @Action nvarchar(500) = NULL,
    @TH_No nvarchar(500) = NULL,
    @TH_THStatus nvarchar(500) = NULL,
    @TH_Type nvarchar(500) = NULL,
    @TH_CUid nvarchar(500) = NULL,
    @Session nvarchar(500) = NULL,
    @SubFirm nvarchar(500) = NULL,
    @Firm nvarchar(500) = NULL,
    @result varchar(50) = NULL OUTPUT,
    @TH_Prefix nvarchar(500) = NULL,
    @TH_Date datetime = NULL,
    @TH_InwardInvoiceNo nvarchar(500) = NULL,
    @TH_ENTRYDATE datetime = NULL,
    @TH_VehicleNo nvarchar(500) = NULL,
    @TH_VehicleType nvarchar(500) = NULL,
    @TH_FPartyId nvarchar(500) = NULL,
    @TH_FPartyName nvarchar(500) = NULL,
    @TH_VehicleProviderId nvarchar(500) = NULL,
    @TH_VehicleProviderName nvarchar(500) = NULL,
    @TH_BillToId nvarchar(500) = NULL,
    @TH_BillToName nvarchar(500) = NULL,
    @TH_FLocation nvarchar(500) = NULL,
    @TH_SlipNo nvarchar(500) = NULL,
    @TH_TMaterial nvarchar(500) = NULL,
    @TH_LRWeight decimal(18,3) = NULL,
    @TH_RecvdWeight decimal(18,3) = NULL,
    @TH_FreightWeight decimal(18,3) = NULL,
    @TH_FreightRate decimal(18,3) = NULL,
    @TH_AMOUNT decimal(18,3) = NULL,
    @TH_BALAMOUNT decimal(18,3) = NULL,
    @TH_FUELQUANTITY decimal(18,3) = NULL,
    @TH_TripType nvarchar(500) = NULL,
    @TH_TDAYTRIP decimal(18,3) = NULL,
    @TH_Remark nvarchar(500) = NULL,
    @TH_Uid nvarchar(500) = NULL,
    @TH_MUid nvarchar(500) = NULL
AS
BEGIN
    IF @Action = '4'
    BEGIN
        IF EXISTS (SELECT 1 FROM PCSNP_TRIPHISTORY
                   WHERE TH_InwardInvoiceNo = @TH_InwardInvoiceNo AND TH_BillToId = @TH_BillToId AND TH_Type = @TH_Type
                     AND TH_THStatus = ISNULL(@TH_THStatus, 'C')
                     AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm)
            SET @result = 'INVOICE NO. ALREADY EXIST'
        ELSE
            SET @result = 'Does Not Exist'
        RETURN
    END

    IF @Action = '3'
    BEGIN
        UPDATE PCSNP_TRIPHISTORY
        SET TH_THStatus = ISNULL(@TH_THStatus, 'D'),
            TH_CUid = @TH_CUid,
            TH_ModifyDate = GETDATE()
        WHERE TH_No = @TH_No AND TH_Type = @TH_Type AND TH_THStatus = 'C'
          AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm
        IF @@ROWCOUNT > 0
            SET @result = 'INWARD BILTY DELETED SUCCESSFULLY'
        ELSE
            SET @result = 'INWARD BILTY NOT FOUND'
        RETURN
    END

    IF @Action = '1' OR @Action = '5'
    BEGIN
        IF EXISTS (SELECT 1 FROM PCSNP_TRIPHISTORY
                   WHERE TH_No = @TH_No AND TH_Type = @TH_Type AND TH_THStatus = 'C'
                     AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm)
        BEGIN
            UPDATE PCSNP_TRIPHISTORY
            SET TH_Prefix = ISNULL(@TH_Prefix, TH_Prefix),
                TH_Date = ISNULL(@TH_Date, TH_Date),
                TH_InwardInvoiceNo = ISNULL(@TH_InwardInvoiceNo, TH_InwardInvoiceNo),
                TH_ENTRYDATE = ISNULL(@TH_ENTRYDATE, TH_ENTRYDATE),
                TH_VehicleNo = ISNULL(@TH_VehicleNo, TH_VehicleNo),
                TH_VehicleType = ISNULL(@TH_VehicleType, TH_VehicleType),
                TH_FPartyId = ISNULL(@TH_FPartyId, TH_FPartyId),
                TH_FPartyName = ISNULL(@TH_FPartyName, TH_FPartyName),
                TH_VehicleProviderId = ISNULL(@TH_VehicleProviderId, TH_VehicleProviderId),
                TH_VehicleProviderName = ISNULL(@TH_VehicleProviderName, TH_VehicleProviderName),
                TH_BillToId = ISNULL(@TH_BillToId, TH_BillToId),
                TH_BillToName = ISNULL(@TH_BillToName, TH_BillToName),
                TH_FLocation = ISNULL(@TH_FLocation, TH_FLocation),
                TH_SlipNo = ISNULL(@TH_SlipNo, TH_SlipNo),
                TH_TMaterial = ISNULL(@TH_TMaterial, TH_TMaterial),
                TH_LRWeight = ISNULL(@TH_LRWeight, TH_LRWeight),
                TH_RecvdWeight = ISNULL(@TH_RecvdWeight, TH_RecvdWeight),
                TH_FreightWeight = ISNULL(@TH_FreightWeight, TH_FreightWeight),
                TH_FreightRate = ISNULL(@TH_FreightRate, TH_FreightRate),
                TH_AMOUNT = ISNULL(@TH_AMOUNT, TH_AMOUNT),
                TH_BALAMOUNT = ISNULL(@TH_BALAMOUNT, TH_BALAMOUNT),
                TH_FUELQUANTITY = ISNULL(@TH_FUELQUANTITY, TH_FUELQUANTITY),
                TH_TripType = ISNULL(@TH_TripType, TH_TripType),
                TH_TDAYTRIP = ISNULL(@TH_TDAYTRIP, TH_TDAYTRIP),
                TH_Remark = ISNULL(@TH_Remark, TH_Remark),
                TH_MUid = ISNULL(@TH_MUid, TH_MUid),
                TH_ModifyDate = GETDATE()
            WHERE TH_No = @TH_No AND TH_Type = @TH_Type AND TH_THStatus = 'C'
              AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm
            SET @result = 'INWARD BILTY UPDATED SUCCESSFULLY'
            RETURN
        END
        IF @Action = '5'
        BEGIN
            SET @result = 'INWARD BILTY NOT FOUND'
            RETURN
        END
        INSERT INTO PCSNP_TRIPHISTORY
            (TH_No,
             TH_Type,
             Session,
             SubFirm,
             Firm,
             TH_Prefix,
             TH_Date,
             TH_InwardInvoiceNo,
             TH_ENTRYDATE,
             TH_VehicleNo,
             TH_VehicleType,
             TH_FPartyId,
             TH_FPartyName,
             TH_VehicleProviderId,
             TH_VehicleProviderName,
             TH_BillToId,
             TH_BillToName,
             TH_FLocation,
             TH_SlipNo,
             TH_TMaterial,
             TH_LRWeight,
             TH_RecvdWeight,
             TH_FreightWeight,
             TH_FreightRate,
             TH_AMOUNT,
             TH_BALAMOUNT,
             TH_FUELQUANTITY,
             TH_TripType,
             TH_TDAYTRIP,
             TH_Remark,
             TH_Uid,
             TH_MUid,
             TH_THStatus, TH_CTB, TH_CTI, TH_AddDate)
        VALUES
            (@TH_No,
             @TH_Type,
             @Session,
             @SubFirm,
             @Firm,
             @TH_Prefix,
             @TH_Date,
             @TH_InwardInvoiceNo,
             @TH_ENTRYDATE,
             @TH_VehicleNo,
             @TH_VehicleType,
             @TH_FPartyId,
             @TH_FPartyName,
             @TH_VehicleProviderId,
             @TH_VehicleProviderName,
             @TH_BillToId,
             @TH_BillToName,
             @TH_FLocation,
             @TH_SlipNo,
             @TH_TMaterial,
             @TH_LRWeight,
             @TH_RecvdWeight,
             @TH_FreightWeight,
             @TH_FreightRate,
             @TH_AMOUNT,
             @TH_BALAMOUNT,
             @TH_FUELQUANTITY,
             @TH_TripType,
             @TH_TDAYTRIP,
             @TH_Remark,
             @TH_Uid,
             @TH_MUid,
             ISNULL(@TH_THStatus, 'C'), 'N', 'N', GETDATE())
        SET @result = 'INWARD BILTY SAVED SUCCESSFULLY'
        RETURN
    END

    SET @result = 'INVALID ACTION'
END
GO

-- Challan (TH_Type 'Consignment'): '1' inserts one line row per call (a modify deletes the old
-- rows inline first); '3' cancels every row of the challan; '4' answers 'CHALLAN NO. ALREADY
-- EXIST' for a live challan number; '6' answers 'CONSIGNMENT ALREADY SETTLED' when a live row of
-- the challan is flagged as taken into a bill (TH_CTB) or invoice (TH_CTI).
CREATE PROCEDURE SP_CONSIGNMENT_MASTER
    @Action nvarchar(500) = NULL,
    @TH_Prefix nvarchar(500) = NULL,
    @TH_No nvarchar(500) = NULL,
    @TH_Date datetime = NULL,
    @TH_ENTRYDATE datetime = NULL,
    @TH_VehicleNo nvarchar(500) = NULL,
    @TH_VehicleType nvarchar(500) = NULL,
    @TH_FPartyId nvarchar(500) = NULL,
    @TH_FPartyName nvarchar(500) = NULL,
    @TH_FLocation nvarchar(500) = NULL,
    @TH_TPartyId nvarchar(500) = NULL,
    @TH_TPartyName nvarchar(500) = NULL,
    @TH_TLocation nvarchar(500) = NULL,
    @TH_DropLocation nvarchar(500) = NULL,
    @TH_PARTICULAR nvarchar(500) = NULL,
    @TH_QUANTITY nvarchar(50) = NULL,
    @TH_POG nvarchar(500) = NULL,
    @TH_CTB nvarchar(500) = NULL,
    @TH_CTBNO nvarchar(500) = NULL,
    @TH_CTI nvarchar(500) = NULL,
    @TH_CTINO nvarchar(500) = NULL,
    @TH_InvoiceNo nvarchar(500) = NULL,
    @TH_InvoiceDate datetime = NULL,
    @TH_TDAYTRIP decimal(18,3) = NULL,
    @TH_Remark nvarchar(500) = NULL,
    @TH_Type nvarchar(500) = NULL,
    @TH_THStatus nvarchar(500) = NULL,
    @Session nvarchar(500) = NULL,
    @SubFirm nvarchar(500) = NULL,
    @Firm nvarchar(500) = NULL,
    @result varchar(50) = NULL OUTPUT
AS
BEGIN
    IF @Action = '4'
    BEGIN
        IF EXISTS (SELECT 1 FROM PCSNP_TRIPHISTORY
                   WHERE TH_No = @TH_No AND TH_Type = @TH_Type AND TH_THStatus = ISNULL(@TH_THStatus, 'C')
                     AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm)
            SET @result = 'CHALLAN NO. ALREADY EXIST'
        ELSE
            SET @result = 'Does Not Exist'
        RETURN
    END

    IF @Action = '6'
    BEGIN
        IF EXISTS (SELECT 1 FROM PCSNP_TRIPHISTORY
                   WHERE TH_No = @TH_No AND TH_Type = @TH_Type AND TH_THStatus = ISNULL(@TH_THStatus, 'C')
                     AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm
                     AND (ISNULL(TH_CTB, 'N') = 'Y' OR ISNULL(TH_CTI, 'N') = 'Y'))
            SET @result = 'CONSIGNMENT ALREADY SETTLED'
        ELSE
            SET @result = 'CONSIGNMENT NOT SETTLED'
        RETURN
    END

    IF @Action = '3'
    BEGIN
        UPDATE PCSNP_TRIPHISTORY
        SET TH_THStatus = ISNULL(@TH_THStatus, 'D'),
            TH_ModifyDate = GETDATE()
        WHERE TH_No = @TH_No AND TH_Type = @TH_Type AND TH_THStatus = 'C'
          AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm
        IF @@ROWCOUNT > 0
            SET @result = 'CONSIGNMENT DELETED SUCCESSFULLY'
        ELSE
            SET @result = 'CONSIGNMENT NOT FOUND'
        RETURN
    END

    IF @Action = '1'
    BEGIN
        INSERT INTO PCSNP_TRIPHISTORY
            (TH_Prefix,
             TH_No,
             TH_Date,
             TH_ENTRYDATE,
             TH_VehicleNo,
             TH_VehicleType,
             TH_FPartyId,
             TH_FPartyName,
             TH_FLocation,
             TH_TPartyId,
             TH_TPartyName,
             TH_TLocation,
             TH_DropLocation,
             TH_PARTICULAR,
             TH_QUANTITY,
             TH_POG,
             TH_CTB,
             TH_CTBNO,
             TH_CTI,
             TH_CTINO,
             TH_InvoiceNo,
             TH_InvoiceDate,
             TH_TDAYTRIP,
             TH_Remark,
             TH_Type,
             Session,
             SubFirm,
             Firm,
             TH_THStatus, TH_AddDate)
        VALUES
            (@TH_Prefix,
             @TH_No,
             @TH_Date,
             @TH_ENTRYDATE,
             @TH_VehicleNo,
             @TH_VehicleType,
             @TH_FPartyId,
             @TH_FPartyName,
             @TH_FLocation,
             @TH_TPartyId,
             @TH_TPartyName,
             @TH_TLocation,
             @TH_DropLocation,
             @TH_PARTICULAR,
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_QUANTITY)), '')),
             @TH_POG,
             @TH_CTB,
             @TH_CTBNO,
             @TH_CTI,
             @TH_CTINO,
             @TH_InvoiceNo,
             @TH_InvoiceDate,
             @TH_TDAYTRIP,
             @TH_Remark,
             @TH_Type,
             @Session,
             @SubFirm,
             @Firm,
             ISNULL(@TH_THStatus, 'C'), GETDATE())
        SET @result = 'CONSIGNMENT SAVED SUCCESSFULLY'
        RETURN
    END

    SET @result = 'INVALID ACTION'
END
GO

-- Consignment note (TH_Type 'Consignment Note'): '1' inserts one line row per call and marks its
-- challan, '2' cancels the note and releases its challans, '3' answers 'CONSIGNMENT NOTE NO.
-- ALREADY EXIST' for a live note number.
CREATE PROCEDURE SP_CONSIGNMENTNOTE_MASTER
    @Action nvarchar(500) = NULL,
    @TH_No nvarchar(500) = NULL,
    @TH_Type nvarchar(500) = NULL,
    @TH_THStatus nvarchar(500) = NULL,
    @Session nvarchar(500) = NULL,
    @SubFirm nvarchar(500) = NULL,
    @Firm nvarchar(500) = NULL,
    @result varchar(50) = NULL OUTPUT,
    @TH_Prefix nvarchar(500) = NULL,
    @TH_Date datetime = NULL,
    @TH_ENTRYDATE datetime = NULL,
    @TH_VehicleNo nvarchar(500) = NULL,
    @TH_FPartyId nvarchar(500) = NULL,
    @TH_FPartyName nvarchar(500) = NULL,
    @TH_FLocation nvarchar(500) = NULL,
    @TH_TLocation nvarchar(500) = NULL,
    @TH_TPartyId nvarchar(500) = NULL,
    @TH_TPartyName nvarchar(500) = NULL,
    @TH_BiltyNo nvarchar(500) = NULL,
    @TH_InvoiceNo nvarchar(500) = NULL,
    @TH_InvoiceDate datetime = NULL,
    @TH_InvoiceValue nvarchar(50) = NULL,
    @TH_Tyre nvarchar(500) = NULL,
    @TH_Tube nvarchar(500) = NULL,
    @TH_Flap nvarchar(500) = NULL,
    @TH_QUANTITY nvarchar(50) = NULL,
    @TH_GrossWeight nvarchar(50) = NULL,
    @TH_Remark nvarchar(500) = NULL
AS
BEGIN
    IF @Action = '3'
    BEGIN
        IF EXISTS (SELECT 1 FROM PCSNP_TRIPHISTORY
                   WHERE TH_No = @TH_No AND TH_Type = @TH_Type AND TH_THStatus = ISNULL(@TH_THStatus, 'C')
                     AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm)
            SET @result = 'CONSIGNMENT NOTE NO. ALREADY EXIST'
        ELSE
            SET @result = 'Does Not Exist'
        RETURN
    END

    IF @Action = '2'
    BEGIN
        UPDATE PCSNP_TRIPHISTORY
        SET TH_THStatus = ISNULL(@TH_THStatus, 'D'),
            TH_ModifyDate = GETDATE()
        WHERE TH_No = @TH_No AND TH_Type = @TH_Type AND TH_THStatus = 'C'
          AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm
        IF @@ROWCOUNT > 0
        BEGIN
            -- The note's challans are released, as a bill's delete releases its bilties.
            UPDATE PCSNP_TRIPHISTORY
            SET TH_CTB = 'N', TH_CTBNO = ''
            WHERE TH_CTBNO = @TH_No AND TH_Type = 'Consignment'
              AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm
            SET @result = 'CONSIGNMENT NOTE DELETED SUCCESSFULLY'
        END
        ELSE
            SET @result = 'CONSIGNMENT NOTE NOT FOUND'
        RETURN
    END

    IF @Action = '1'
    BEGIN
        INSERT INTO PCSNP_TRIPHISTORY
            (TH_No,
             TH_Type,
             Session,
             SubFirm,
             Firm,
             TH_Prefix,
             TH_Date,
             TH_ENTRYDATE,
             TH_VehicleNo,
             TH_FPartyId,
             TH_FPartyName,
             TH_FLocation,
             TH_TLocation,
             TH_TPartyId,
             TH_TPartyName,
             TH_BiltyNo,
             TH_InvoiceNo,
             TH_InvoiceDate,
             TH_InvoiceValue,
             TH_Tyre,
             TH_Tube,
             TH_Flap,
             TH_QUANTITY,
             TH_GrossWeight,
             TH_Remark,
             TH_THStatus, TH_AddDate)
        VALUES
            (@TH_No,
             @TH_Type,
             @Session,
             @SubFirm,
             @Firm,
             @TH_Prefix,
             @TH_Date,
             @TH_ENTRYDATE,
             @TH_VehicleNo,
             @TH_FPartyId,
             @TH_FPartyName,
             @TH_FLocation,
             @TH_TLocation,
             @TH_TPartyId,
             @TH_TPartyName,
             @TH_BiltyNo,
             @TH_InvoiceNo,
             @TH_InvoiceDate,
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_InvoiceValue)), '')),
             @TH_Tyre,
             @TH_Tube,
             @TH_Flap,
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_QUANTITY)), '')),
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_GrossWeight)), '')),
             @TH_Remark,
             ISNULL(@TH_THStatus, 'C'), GETDATE())
        -- The challan of the line is marked as taken into this note (TH_CTB 'Y', the note's
        -- number in TH_CTBNO), as the bilty-to-bill screen marks its bilties.
        UPDATE PCSNP_TRIPHISTORY
        SET TH_CTB = 'Y', TH_CTBNO = @TH_No
        WHERE TH_No = @TH_BiltyNo AND TH_Type = 'Consignment' AND TH_THStatus = 'C'
          AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm
        SET @result = 'CONSIGNMENT NOTE SAVED SUCCESSFULLY'
        RETURN
    END

    SET @result = 'INVALID ACTION'
END
GO

-- Trip header (TH_Type 'TH') and vehicle maintenance (TH_Type 'VM').
-- '1' saves one row: updates the live row with this number and type in the scope, else inserts.
-- '2' inserts one maintenance line (the screen deletes the old lines inline before a modify).
-- '3' cancels every live row with this number in the scope (the callers send no type).
CREATE PROCEDURE SP_TRIPHISTORY_MASTER
    @Action nvarchar(500) = NULL,
    @TH_No nvarchar(500) = NULL,
    @TH_THStatus nvarchar(500) = NULL,
    @Session nvarchar(500) = NULL,
    @SubFirm nvarchar(500) = NULL,
    @Firm nvarchar(500) = NULL,
    @result varchar(50) = NULL OUTPUT,
    @TH_Date datetime = NULL,
    @TH_VehicleNo nvarchar(500) = NULL,
    @TH_VehicleType nvarchar(500) = NULL,
    @TH_VehicleProviderId nvarchar(500) = NULL,
    @TH_VehicleProviderName nvarchar(500) = NULL,
    @TH_VehPTripRate decimal(18,3) = NULL,
    @TH_DriverId nvarchar(500) = NULL,
    @TH_DriverName nvarchar(500) = NULL,
    @TH_LabourId nvarchar(500) = NULL,
    @TH_LabourName nvarchar(500) = NULL,
    @TH_HelperId nvarchar(500) = NULL,
    @TH_HelperName nvarchar(500) = NULL,
    @TH_FPartyId nvarchar(500) = NULL,
    @TH_FPartyName nvarchar(500) = NULL,
    @TH_FLocation nvarchar(500) = NULL,
    @TH_TPartyId nvarchar(500) = NULL,
    @TH_TPartyName nvarchar(500) = NULL,
    @TH_TLocation nvarchar(500) = NULL,
    @TH_TMaterial nvarchar(500) = NULL,
    @TH_TShift nvarchar(500) = NULL,
    @TH_TotTrip int = NULL,
    @TH_Remark nvarchar(500) = NULL,
    @TH_Rate decimal(18,3) = NULL,
    @TH_Weight decimal(18,3) = NULL,
    @TH_UOM nvarchar(500) = NULL,
    @TH_PartyName nvarchar(500) = NULL,
    @TH_TotTripAmt decimal(18,3) = NULL,
    @TH_DriverTripAmt decimal(18,3) = NULL,
    @TH_MukadamName nvarchar(500) = NULL,
    @TH_MukadamAmt decimal(18,3) = NULL,
    @TH_MukadamBank nvarchar(500) = NULL,
    @TH_MukadamAccNo nvarchar(500) = NULL,
    @TH_MukadamSettType nvarchar(500) = NULL,
    @TH_NetBalance nvarchar(50) = NULL,
    @TH_ChallanPaper bit = NULL,
    @TH_TransportLR bit = NULL,
    @TH_WeightSlip bit = NULL,
    @TH_VaraiPavti bit = NULL,
    @TH_ChallanRecDate datetime = NULL,
    @TH_ChallanPlace nvarchar(500) = NULL,
    @TH_ChallanRecBy nvarchar(500) = NULL,
    @TH_TSBillNo nvarchar(500) = NULL,
    @TH_Type nvarchar(500) = NULL,
    @TH_Prefix nvarchar(500) = NULL,
    @TH_ENTRYDATE datetime = NULL,
    @TH_SNO nvarchar(500) = NULL,
    @TH_BillToId nvarchar(500) = NULL,
    @TH_BillToName nvarchar(500) = NULL,
    @TH_PType nvarchar(500) = NULL,
    @TH_AMOUNT nvarchar(50) = NULL,
    @TH_TripType nvarchar(500) = NULL,
    @TH_Uid nvarchar(500) = NULL,
    @TH_ISLEDGER bit = NULL
AS
BEGIN
    IF @Action = '3'
    BEGIN
        UPDATE PCSNP_TRIPHISTORY
        SET TH_THStatus = ISNULL(@TH_THStatus, 'D'),
            TH_ModifyDate = GETDATE()
        WHERE TH_No = @TH_No AND TH_THStatus = 'C'
          AND (@TH_Type IS NULL OR TH_Type = @TH_Type)
          AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm
        IF @@ROWCOUNT > 0
            SET @result = 'RECORD DELETED SUCCESSFULLY'
        ELSE
            SET @result = 'RECORD NOT FOUND'
        RETURN
    END

    IF @Action = '1'
    BEGIN
        IF EXISTS (SELECT 1 FROM PCSNP_TRIPHISTORY
                   WHERE TH_No = @TH_No AND TH_Type = @TH_Type AND TH_THStatus = 'C'
                     AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm)
        BEGIN
            UPDATE PCSNP_TRIPHISTORY
            SET TH_Date = ISNULL(@TH_Date, TH_Date),
                TH_VehicleNo = ISNULL(@TH_VehicleNo, TH_VehicleNo),
                TH_VehicleType = ISNULL(@TH_VehicleType, TH_VehicleType),
                TH_VehicleProviderId = ISNULL(@TH_VehicleProviderId, TH_VehicleProviderId),
                TH_VehicleProviderName = ISNULL(@TH_VehicleProviderName, TH_VehicleProviderName),
                TH_VehPTripRate = ISNULL(@TH_VehPTripRate, TH_VehPTripRate),
                TH_DriverId = ISNULL(@TH_DriverId, TH_DriverId),
                TH_DriverName = ISNULL(@TH_DriverName, TH_DriverName),
                TH_LabourId = ISNULL(@TH_LabourId, TH_LabourId),
                TH_LabourName = ISNULL(@TH_LabourName, TH_LabourName),
                TH_HelperId = ISNULL(@TH_HelperId, TH_HelperId),
                TH_HelperName = ISNULL(@TH_HelperName, TH_HelperName),
                TH_FPartyId = ISNULL(@TH_FPartyId, TH_FPartyId),
                TH_FPartyName = ISNULL(@TH_FPartyName, TH_FPartyName),
                TH_FLocation = ISNULL(@TH_FLocation, TH_FLocation),
                TH_TPartyId = ISNULL(@TH_TPartyId, TH_TPartyId),
                TH_TPartyName = ISNULL(@TH_TPartyName, TH_TPartyName),
                TH_TLocation = ISNULL(@TH_TLocation, TH_TLocation),
                TH_TMaterial = ISNULL(@TH_TMaterial, TH_TMaterial),
                TH_TShift = ISNULL(@TH_TShift, TH_TShift),
                TH_Remark = ISNULL(@TH_Remark, TH_Remark),
                TH_RATE = ISNULL(@TH_Rate, TH_RATE),
                TH_Weight = ISNULL(@TH_Weight, TH_Weight),
                TH_UOM = ISNULL(@TH_UOM, TH_UOM),
                TH_PartyName = ISNULL(@TH_PartyName, TH_PartyName),
                TH_TotTripAmt = ISNULL(@TH_TotTripAmt, TH_TotTripAmt),
                TH_DriverTripAmt = ISNULL(@TH_DriverTripAmt, TH_DriverTripAmt),
                TH_MukadamName = ISNULL(@TH_MukadamName, TH_MukadamName),
                TH_MukadamAmt = ISNULL(@TH_MukadamAmt, TH_MukadamAmt),
                TH_MukadamBank = ISNULL(@TH_MukadamBank, TH_MukadamBank),
                TH_MukadamAccNo = ISNULL(@TH_MukadamAccNo, TH_MukadamAccNo),
                TH_MukadamSettType = ISNULL(@TH_MukadamSettType, TH_MukadamSettType),
                TH_NetBalance = ISNULL(CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_NetBalance)), '')), TH_NetBalance),
                TH_ChallanPaper = ISNULL(@TH_ChallanPaper, TH_ChallanPaper),
                TH_TransportLR = ISNULL(@TH_TransportLR, TH_TransportLR),
                TH_WeightSlip = ISNULL(@TH_WeightSlip, TH_WeightSlip),
                TH_VaraiPavti = ISNULL(@TH_VaraiPavti, TH_VaraiPavti),
                TH_ChallanRecDate = ISNULL(@TH_ChallanRecDate, TH_ChallanRecDate),
                TH_ChallanPlace = ISNULL(@TH_ChallanPlace, TH_ChallanPlace),
                TH_ChallanRecBy = ISNULL(@TH_ChallanRecBy, TH_ChallanRecBy),
                TH_TSBillNo = ISNULL(@TH_TSBillNo, TH_TSBillNo),
                TH_Prefix = ISNULL(@TH_Prefix, TH_Prefix),
                TH_ENTRYDATE = ISNULL(@TH_ENTRYDATE, TH_ENTRYDATE),
                TH_SNO = ISNULL(@TH_SNO, TH_SNO),
                TH_BillToId = ISNULL(@TH_BillToId, TH_BillToId),
                TH_BillToName = ISNULL(@TH_BillToName, TH_BillToName),
                TH_PType = ISNULL(@TH_PType, TH_PType),
                TH_AMOUNT = ISNULL(CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_AMOUNT)), '')), TH_AMOUNT),
                TH_TripType = ISNULL(@TH_TripType, TH_TripType),
                TH_ISLEDGER = ISNULL(@TH_ISLEDGER, TH_ISLEDGER),
                TH_ModifyDate = GETDATE()
            WHERE TH_No = @TH_No AND TH_Type = @TH_Type AND TH_THStatus = 'C'
              AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm
            SET @result = 'RECORD UPDATED SUCCESSFULLY'
            RETURN
        END
    END

    -- '2' inserts; '1' inserts when no live row of that number was there to update.
    IF @Action = '1' OR @Action = '2'
    BEGIN
        INSERT INTO PCSNP_TRIPHISTORY
            (TH_No,
             Session,
             SubFirm,
             Firm,
             TH_Date,
             TH_VehicleNo,
             TH_VehicleType,
             TH_VehicleProviderId,
             TH_VehicleProviderName,
             TH_VehPTripRate,
             TH_DriverId,
             TH_DriverName,
             TH_LabourId,
             TH_LabourName,
             TH_HelperId,
             TH_HelperName,
             TH_FPartyId,
             TH_FPartyName,
             TH_FLocation,
             TH_TPartyId,
             TH_TPartyName,
             TH_TLocation,
             TH_TMaterial,
             TH_TShift,
             TH_Remark,
             TH_RATE,
             TH_Weight,
             TH_UOM,
             TH_PartyName,
             TH_TotTripAmt,
             TH_DriverTripAmt,
             TH_MukadamName,
             TH_MukadamAmt,
             TH_MukadamBank,
             TH_MukadamAccNo,
             TH_MukadamSettType,
             TH_NetBalance,
             TH_ChallanPaper,
             TH_TransportLR,
             TH_WeightSlip,
             TH_VaraiPavti,
             TH_ChallanRecDate,
             TH_ChallanPlace,
             TH_ChallanRecBy,
             TH_TSBillNo,
             TH_Type,
             TH_Prefix,
             TH_ENTRYDATE,
             TH_SNO,
             TH_BillToId,
             TH_BillToName,
             TH_PType,
             TH_AMOUNT,
             TH_TripType,
             TH_Uid,
             TH_ISLEDGER,
             TH_THStatus, TH_AddDate)
        VALUES
            (@TH_No,
             @Session,
             @SubFirm,
             @Firm,
             @TH_Date,
             @TH_VehicleNo,
             @TH_VehicleType,
             @TH_VehicleProviderId,
             @TH_VehicleProviderName,
             @TH_VehPTripRate,
             @TH_DriverId,
             @TH_DriverName,
             @TH_LabourId,
             @TH_LabourName,
             @TH_HelperId,
             @TH_HelperName,
             @TH_FPartyId,
             @TH_FPartyName,
             @TH_FLocation,
             @TH_TPartyId,
             @TH_TPartyName,
             @TH_TLocation,
             @TH_TMaterial,
             @TH_TShift,
             @TH_Remark,
             @TH_Rate,
             @TH_Weight,
             @TH_UOM,
             @TH_PartyName,
             @TH_TotTripAmt,
             @TH_DriverTripAmt,
             @TH_MukadamName,
             @TH_MukadamAmt,
             @TH_MukadamBank,
             @TH_MukadamAccNo,
             @TH_MukadamSettType,
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_NetBalance)), '')),
             @TH_ChallanPaper,
             @TH_TransportLR,
             @TH_WeightSlip,
             @TH_VaraiPavti,
             @TH_ChallanRecDate,
             @TH_ChallanPlace,
             @TH_ChallanRecBy,
             @TH_TSBillNo,
             @TH_Type,
             @TH_Prefix,
             @TH_ENTRYDATE,
             @TH_SNO,
             @TH_BillToId,
             @TH_BillToName,
             @TH_PType,
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_AMOUNT)), '')),
             @TH_TripType,
             @TH_Uid,
             @TH_ISLEDGER,
             ISNULL(@TH_THStatus, 'C'), GETDATE())
        SET @result = 'RECORD SAVED SUCCESSFULLY'
        RETURN
    END

    SET @result = 'INVALID ACTION'
END
GO

-- Outward trip of other vehicles (TH_Type 'Outward TH(O)'): '1' per grid row, an update of
-- row @TH_ID when it is given (modify) and an insert otherwise.
CREATE PROCEDURE SP_OTH_MASTER
    @Action nvarchar(500) = NULL,
    @TH_No nvarchar(500) = NULL,
    @TH_Date datetime = NULL,
    @TH_ENTRYDATE datetime = NULL,
    @TH_VehicleNo nvarchar(500) = NULL,
    @TH_VehicleType nvarchar(500) = NULL,
    @TH_VehicleProviderId nvarchar(500) = NULL,
    @TH_VehicleProviderName nvarchar(500) = NULL,
    @TH_DriverId nvarchar(500) = NULL,
    @TH_DriverName nvarchar(500) = NULL,
    @TH_HelperId nvarchar(500) = NULL,
    @TH_HelperName nvarchar(500) = NULL,
    @TH_ID int = NULL,
    @TH_VehPTripRate decimal(18,3) = NULL,
    @TH_FPartyId nvarchar(500) = NULL,
    @TH_FPartyName nvarchar(500) = NULL,
    @TH_FLocation nvarchar(500) = NULL,
    @TH_FTripRate decimal(18,3) = NULL,
    @TH_TPartyId nvarchar(500) = NULL,
    @TH_TPartyName nvarchar(500) = NULL,
    @TH_TLocation nvarchar(500) = NULL,
    @TH_TTripRate decimal(18,3) = NULL,
    @TH_TMaterial nvarchar(500) = NULL,
    @TH_RoyaltyType nvarchar(500) = NULL,
    @TH_RoyaltyAmount decimal(18,3) = NULL,
    @TH_TShift nvarchar(500) = NULL,
    @TH_TDAYTRIP decimal(18,3) = NULL,
    @TH_TripType nvarchar(500) = NULL,
    @TH_SlipNo nvarchar(500) = NULL,
    @TH_OwnSlipNo nvarchar(500) = NULL,
    @TH_TotalWeight decimal(18,3) = NULL,
    @TH_GrossWeight decimal(18,3) = NULL,
    @TH_NetWeight decimal(18,3) = NULL,
    @TH_INDATE datetime = NULL,
    @TH_INTIME nvarchar(500) = NULL,
    @TH_OUTDATE datetime = NULL,
    @TH_OUTTIME nvarchar(500) = NULL,
    @TH_RATE decimal(18,3) = NULL,
    @TH_QUANTITY decimal(18,3) = NULL,
    @TH_AMOUNT decimal(18,3) = NULL,
    @TH_ERTripRemark nvarchar(500) = NULL,
    @TH_Remark nvarchar(500) = NULL,
    @TH_Type nvarchar(500) = NULL,
    @TH_THStatus nvarchar(500) = NULL,
    @Session nvarchar(500) = NULL,
    @SubFirm nvarchar(500) = NULL,
    @Firm nvarchar(500) = NULL,
    @result varchar(50) = NULL OUTPUT
AS
BEGIN
    IF @Action = '1'
    BEGIN
        IF ISNULL(@TH_ID, 0) > 0 AND EXISTS (SELECT 1 FROM PCSNP_TRIPHISTORY WHERE TH_ID = @TH_ID)
        BEGIN
            UPDATE PCSNP_TRIPHISTORY
            SET TH_No = @TH_No,
                TH_Date = @TH_Date,
                TH_ENTRYDATE = @TH_ENTRYDATE,
                TH_VehicleNo = @TH_VehicleNo,
                TH_VehicleType = @TH_VehicleType,
                TH_VehicleProviderId = @TH_VehicleProviderId,
                TH_VehicleProviderName = @TH_VehicleProviderName,
                TH_DriverId = @TH_DriverId,
                TH_DriverName = @TH_DriverName,
                TH_HelperId = @TH_HelperId,
                TH_HelperName = @TH_HelperName,
                TH_VehPTripRate = @TH_VehPTripRate,
                TH_FPartyId = @TH_FPartyId,
                TH_FPartyName = @TH_FPartyName,
                TH_FLocation = @TH_FLocation,
                TH_FTripRate = @TH_FTripRate,
                TH_TPartyId = @TH_TPartyId,
                TH_TPartyName = @TH_TPartyName,
                TH_TLocation = @TH_TLocation,
                TH_TTripRate = @TH_TTripRate,
                TH_TMaterial = @TH_TMaterial,
                TH_RoyaltyType = @TH_RoyaltyType,
                TH_RoyaltyAmount = @TH_RoyaltyAmount,
                TH_TShift = @TH_TShift,
                TH_TDAYTRIP = @TH_TDAYTRIP,
                TH_TripType = @TH_TripType,
                TH_SlipNo = @TH_SlipNo,
                TH_OwnSlipNo = @TH_OwnSlipNo,
                TH_TotalWeight = @TH_TotalWeight,
                TH_GrossWeight = @TH_GrossWeight,
                TH_NetWeight = @TH_NetWeight,
                TH_INDATE = @TH_INDATE,
                TH_INTIME = @TH_INTIME,
                TH_OUTDATE = @TH_OUTDATE,
                TH_OUTTIME = @TH_OUTTIME,
                TH_RATE = @TH_RATE,
                TH_QUANTITY = @TH_QUANTITY,
                TH_AMOUNT = @TH_AMOUNT,
                TH_ERTripRemark = @TH_ERTripRemark,
                TH_Remark = @TH_Remark,
                TH_Type = @TH_Type,
                TH_ModifyDate = GETDATE()
            WHERE TH_ID = @TH_ID
            SET @result = 'TRIP UPDATED SUCCESSFULLY'
            RETURN
        END
        INSERT INTO PCSNP_TRIPHISTORY
            (TH_No,
             TH_Date,
             TH_ENTRYDATE,
             TH_VehicleNo,
             TH_VehicleType,
             TH_VehicleProviderId,
             TH_VehicleProviderName,
             TH_DriverId,
             TH_DriverName,
             TH_HelperId,
             TH_HelperName,
             TH_VehPTripRate,
             TH_FPartyId,
             TH_FPartyName,
             TH_FLocation,
             TH_FTripRate,
             TH_TPartyId,
             TH_TPartyName,
             TH_TLocation,
             TH_TTripRate,
             TH_TMaterial,
             TH_RoyaltyType,
             TH_RoyaltyAmount,
             TH_TShift,
             TH_TDAYTRIP,
             TH_TripType,
             TH_SlipNo,
             TH_OwnSlipNo,
             TH_TotalWeight,
             TH_GrossWeight,
             TH_NetWeight,
             TH_INDATE,
             TH_INTIME,
             TH_OUTDATE,
             TH_OUTTIME,
             TH_RATE,
             TH_QUANTITY,
             TH_AMOUNT,
             TH_ERTripRemark,
             TH_Remark,
             TH_Type,
             Session,
             SubFirm,
             Firm,
             TH_THStatus, TH_AddDate)
        VALUES
            (@TH_No,
             @TH_Date,
             @TH_ENTRYDATE,
             @TH_VehicleNo,
             @TH_VehicleType,
             @TH_VehicleProviderId,
             @TH_VehicleProviderName,
             @TH_DriverId,
             @TH_DriverName,
             @TH_HelperId,
             @TH_HelperName,
             @TH_VehPTripRate,
             @TH_FPartyId,
             @TH_FPartyName,
             @TH_FLocation,
             @TH_FTripRate,
             @TH_TPartyId,
             @TH_TPartyName,
             @TH_TLocation,
             @TH_TTripRate,
             @TH_TMaterial,
             @TH_RoyaltyType,
             @TH_RoyaltyAmount,
             @TH_TShift,
             @TH_TDAYTRIP,
             @TH_TripType,
             @TH_SlipNo,
             @TH_OwnSlipNo,
             @TH_TotalWeight,
             @TH_GrossWeight,
             @TH_NetWeight,
             @TH_INDATE,
             @TH_INTIME,
             @TH_OUTDATE,
             @TH_OUTTIME,
             @TH_RATE,
             @TH_QUANTITY,
             @TH_AMOUNT,
             @TH_ERTripRemark,
             @TH_Remark,
             @TH_Type,
             @Session,
             @SubFirm,
             @Firm,
             ISNULL(@TH_THStatus, 'C'), GETDATE())
        SET @result = 'TRIP SAVED SUCCESSFULLY'
        RETURN
    END

    SET @result = 'INVALID ACTION'
END
GO

-- Inward trip (TH_Type 'Inward TH'): '1' per grid line, an update of row @TH_ID when given and
-- an insert otherwise; '3' cancels the rows of this number and type ('Inward TH', then 'ASITH').
CREATE PROCEDURE SP_ITH_MASTER
    @Action nvarchar(500) = NULL,
    @TH_No nvarchar(500) = NULL,
    @TH_THStatus nvarchar(500) = NULL,
    @TH_Type nvarchar(500) = NULL,
    @Session nvarchar(500) = NULL,
    @SubFirm nvarchar(500) = NULL,
    @Firm nvarchar(500) = NULL,
    @result varchar(50) = NULL OUTPUT,
    @TH_Prefix nvarchar(500) = NULL,
    @TH_InwardInvoiceNo nvarchar(500) = NULL,
    @TH_Date datetime = NULL,
    @TH_LedgerEntryDate datetime = NULL,
    @TH_VehicleNo nvarchar(500) = NULL,
    @TH_VehicleType nvarchar(500) = NULL,
    @TH_VehicleProviderId nvarchar(500) = NULL,
    @TH_VehicleProviderName nvarchar(500) = NULL,
    @TH_BillToId nvarchar(500) = NULL,
    @TH_ID int = NULL,
    @TH_ENTRYDATE datetime = NULL,
    @TH_FLocation nvarchar(500) = NULL,
    @TH_TLocation nvarchar(500) = NULL,
    @TH_TMaterial nvarchar(500) = NULL,
    @TH_TShift nvarchar(500) = NULL,
    @TH_TDAYTRIP nvarchar(50) = NULL,
    @TH_QUANTITY nvarchar(50) = NULL,
    @TH_UOM nvarchar(500) = NULL,
    @TH_RATE nvarchar(50) = NULL,
    @TH_TAXCODE nvarchar(500) = NULL,
    @TH_GROSSAMOUNT nvarchar(50) = NULL,
    @TH_TAX nvarchar(50) = NULL,
    @TH_TAXAMT nvarchar(50) = NULL,
    @TH_NONTAXAMT nvarchar(50) = NULL,
    @TH_TAXPER nvarchar(500) = NULL,
    @TH_SGSTPER nvarchar(500) = NULL,
    @TH_SGSTAMT nvarchar(50) = NULL,
    @TH_CGSTPER nvarchar(500) = NULL,
    @TH_CGSTAMT nvarchar(50) = NULL,
    @TH_ERTripRemark nvarchar(500) = NULL,
    @TH_REFCTI nvarchar(500) = NULL,
    @TH_EXTRALABEL4 nvarchar(500) = NULL,
    @TH_SHORTAGEAL nvarchar(500) = NULL,
    @TH_SHORTAGE nvarchar(50) = NULL,
    @TH_EXTRALABEL2 nvarchar(500) = NULL,
    @TH_EXTRALABEL3 nvarchar(500) = NULL,
    @TH_EXTRAAL nvarchar(500) = NULL,
    @TH_EXTRA nvarchar(50) = NULL,
    @TH_AMOUNT decimal(18,3) = NULL,
    @TH_Remark nvarchar(500) = NULL
AS
BEGIN
    IF @Action = '3'
    BEGIN
        UPDATE PCSNP_TRIPHISTORY
        SET TH_THStatus = ISNULL(@TH_THStatus, 'D'),
            TH_ModifyDate = GETDATE()
        WHERE TH_No = @TH_No AND TH_Type = @TH_Type AND TH_THStatus = 'C'
          AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm
        IF @@ROWCOUNT > 0
            SET @result = 'TRIP DELETED SUCCESSFULLY'
        ELSE
            SET @result = 'TRIP NOT FOUND'
        RETURN
    END

    IF @Action = '1'
    BEGIN
        IF ISNULL(@TH_ID, 0) > 0 AND EXISTS (SELECT 1 FROM PCSNP_TRIPHISTORY WHERE TH_ID = @TH_ID)
        BEGIN
            UPDATE PCSNP_TRIPHISTORY
            SET TH_No = @TH_No,
                TH_Prefix = @TH_Prefix,
                TH_InwardInvoiceNo = @TH_InwardInvoiceNo,
                TH_Date = @TH_Date,
                TH_LEDGERENTRYDATE = @TH_LedgerEntryDate,
                TH_VehicleNo = @TH_VehicleNo,
                TH_VehicleType = @TH_VehicleType,
                TH_VehicleProviderId = @TH_VehicleProviderId,
                TH_VehicleProviderName = @TH_VehicleProviderName,
                TH_BillToId = @TH_BillToId,
                TH_ENTRYDATE = @TH_ENTRYDATE,
                TH_FLocation = @TH_FLocation,
                TH_TLocation = @TH_TLocation,
                TH_TMaterial = @TH_TMaterial,
                TH_TShift = @TH_TShift,
                TH_TDAYTRIP = CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_TDAYTRIP)), '')),
                TH_QUANTITY = CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_QUANTITY)), '')),
                TH_UOM = @TH_UOM,
                TH_RATE = CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_RATE)), '')),
                TH_TAXCODE = @TH_TAXCODE,
                TH_GROSSAMOUNT = CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_GROSSAMOUNT)), '')),
                TH_TAX = CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_TAX)), '')),
                TH_TAXAMT = CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_TAXAMT)), '')),
                TH_NONTAXAMT = CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_NONTAXAMT)), '')),
                TH_TAXPER = @TH_TAXPER,
                TH_SGSTPER = @TH_SGSTPER,
                TH_SGSTAMT = CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_SGSTAMT)), '')),
                TH_CGSTPER = @TH_CGSTPER,
                TH_CGSTAMT = CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_CGSTAMT)), '')),
                TH_ERTripRemark = @TH_ERTripRemark,
                TH_REFCTI = @TH_REFCTI,
                TH_EXTRALABEL4 = @TH_EXTRALABEL4,
                TH_SHORTAGEAL = @TH_SHORTAGEAL,
                TH_SHORTAGE = CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_SHORTAGE)), '')),
                TH_EXTRALABEL2 = @TH_EXTRALABEL2,
                TH_EXTRALABEL3 = @TH_EXTRALABEL3,
                TH_EXTRAAL = @TH_EXTRAAL,
                TH_EXTRA = CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_EXTRA)), '')),
                TH_AMOUNT = @TH_AMOUNT,
                TH_Remark = @TH_Remark,
                TH_ModifyDate = GETDATE()
            WHERE TH_ID = @TH_ID
            SET @result = 'TRIP UPDATED SUCCESSFULLY'
            RETURN
        END
        INSERT INTO PCSNP_TRIPHISTORY
            (TH_No,
             Session,
             SubFirm,
             Firm,
             TH_Prefix,
             TH_InwardInvoiceNo,
             TH_Date,
             TH_LEDGERENTRYDATE,
             TH_VehicleNo,
             TH_VehicleType,
             TH_VehicleProviderId,
             TH_VehicleProviderName,
             TH_BillToId,
             TH_ENTRYDATE,
             TH_FLocation,
             TH_TLocation,
             TH_TMaterial,
             TH_TShift,
             TH_TDAYTRIP,
             TH_QUANTITY,
             TH_UOM,
             TH_RATE,
             TH_TAXCODE,
             TH_GROSSAMOUNT,
             TH_TAX,
             TH_TAXAMT,
             TH_NONTAXAMT,
             TH_TAXPER,
             TH_SGSTPER,
             TH_SGSTAMT,
             TH_CGSTPER,
             TH_CGSTAMT,
             TH_ERTripRemark,
             TH_REFCTI,
             TH_EXTRALABEL4,
             TH_SHORTAGEAL,
             TH_SHORTAGE,
             TH_EXTRALABEL2,
             TH_EXTRALABEL3,
             TH_EXTRAAL,
             TH_EXTRA,
             TH_AMOUNT,
             TH_Remark,
             TH_Type, TH_THStatus, TH_AddDate)
        VALUES
            (@TH_No,
             @Session,
             @SubFirm,
             @Firm,
             @TH_Prefix,
             @TH_InwardInvoiceNo,
             @TH_Date,
             @TH_LedgerEntryDate,
             @TH_VehicleNo,
             @TH_VehicleType,
             @TH_VehicleProviderId,
             @TH_VehicleProviderName,
             @TH_BillToId,
             @TH_ENTRYDATE,
             @TH_FLocation,
             @TH_TLocation,
             @TH_TMaterial,
             @TH_TShift,
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_TDAYTRIP)), '')),
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_QUANTITY)), '')),
             @TH_UOM,
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_RATE)), '')),
             @TH_TAXCODE,
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_GROSSAMOUNT)), '')),
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_TAX)), '')),
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_TAXAMT)), '')),
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_NONTAXAMT)), '')),
             @TH_TAXPER,
             @TH_SGSTPER,
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_SGSTAMT)), '')),
             @TH_CGSTPER,
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_CGSTAMT)), '')),
             @TH_ERTripRemark,
             @TH_REFCTI,
             @TH_EXTRALABEL4,
             @TH_SHORTAGEAL,
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_SHORTAGE)), '')),
             @TH_EXTRALABEL2,
             @TH_EXTRALABEL3,
             @TH_EXTRAAL,
             CONVERT(decimal(18,3), NULLIF(LTRIM(RTRIM(@TH_EXTRA)), '')),
             @TH_AMOUNT,
             @TH_Remark,
             ISNULL(@TH_Type, 'Inward TH'), ISNULL(@TH_THStatus, 'C'), GETDATE())
        SET @result = 'TRIP SAVED SUCCESSFULLY'
        RETURN
    END

    SET @result = 'INVALID ACTION'
END
GO

-- Trip detail lines of a trip (PCSNP_THPUMPPRDETAIL, TH_Type 'Trip Detail'): '1' updates line
-- @TH_PumpPRId when it is given and inserts a live line otherwise; '3' cancels the trip's lines.
CREATE PROCEDURE SP_TRIPDETAIL_MASTER
    @Action nvarchar(500) = NULL,
    @TH_THNo nvarchar(500) = NULL,
    @TH_Type nvarchar(500) = NULL,
    @TH_Session nvarchar(500) = NULL,
    @TH_SubFirm nvarchar(500) = NULL,
    @TH_Firm nvarchar(500) = NULL,
    @result varchar(50) = NULL OUTPUT,
    @TH_Date datetime = NULL,
    @TH_VehicleNo nvarchar(500) = NULL,
    @TH_TripPumpPRDate datetime = NULL,
    @TH_PumpPRId int = NULL,
    @TH_VehProTripRate decimal(18,3) = NULL,
    @TH_FPartyId nvarchar(500) = NULL,
    @TH_FPartyName nvarchar(500) = NULL,
    @TH_FLocation nvarchar(500) = NULL,
    @TH_TripFRate decimal(18,3) = NULL,
    @TH_TPartyId nvarchar(500) = NULL,
    @TH_TPartyName nvarchar(500) = NULL,
    @TH_TLocation nvarchar(500) = NULL,
    @TH_TripTRate decimal(18,3) = NULL,
    @TH_Material nvarchar(500) = NULL,
    @TH_Shift nvarchar(500) = NULL,
    @TH_TotTrip int = NULL,
    @TH_TripType nvarchar(500) = NULL,
    @TH_SlipNo nvarchar(500) = NULL,
    @TH_TripRemark nvarchar(500) = NULL,
    @TH_THCTB nvarchar(500) = NULL,
    @TH_THFCTB nvarchar(500) = NULL,
    @TH_THTCTB nvarchar(500) = NULL,
    @TH_THCTI nvarchar(500) = NULL
AS
BEGIN
    IF @Action = '3'
    BEGIN
        UPDATE PCSNP_THPUMPPRDETAIL
        SET TH_PumpPRStatus = 'D', TH_ModifyDate = GETDATE()
        WHERE TH_THNo = @TH_THNo AND TH_Type = @TH_Type AND TH_PumpPRStatus = 'C'
          AND TH_Session = @TH_Session AND TH_SubFirm = @TH_SubFirm AND TH_Firm = @TH_Firm
        SET @result = 'TRIP DETAIL DELETED SUCCESSFULLY'
        RETURN
    END

    IF @Action = '1'
    BEGIN
        IF ISNULL(@TH_PumpPRId, 0) > 0 AND EXISTS (SELECT 1 FROM PCSNP_THPUMPPRDETAIL WHERE TH_PumpPRId = @TH_PumpPRId)
        BEGIN
            UPDATE PCSNP_THPUMPPRDETAIL
            SET TH_THNo = @TH_THNo,
                TH_Type = @TH_Type,
                TH_Session = @TH_Session,
                TH_SubFirm = @TH_SubFirm,
                TH_Firm = @TH_Firm,
                TH_Date = @TH_Date,
                TH_VehicleNo = @TH_VehicleNo,
                TH_TripPumpPRDate = @TH_TripPumpPRDate,
                TH_VehProTripRate = @TH_VehProTripRate,
                TH_FPartyId = @TH_FPartyId,
                TH_FPartyName = @TH_FPartyName,
                TH_FLocation = @TH_FLocation,
                TH_TripFRate = @TH_TripFRate,
                TH_TPartyId = @TH_TPartyId,
                TH_TPartyName = @TH_TPartyName,
                TH_TLocation = @TH_TLocation,
                TH_TripTRate = @TH_TripTRate,
                TH_Material = @TH_Material,
                TH_Shift = @TH_Shift,
                TH_TotTrip = @TH_TotTrip,
                TH_TripType = @TH_TripType,
                TH_SlipNo = @TH_SlipNo,
                TH_TripRemark = @TH_TripRemark,
                TH_ModifyDate = GETDATE()
            WHERE TH_PumpPRId = @TH_PumpPRId
            SET @result = 'TRIP DETAIL UPDATED SUCCESSFULLY'
            RETURN
        END
        INSERT INTO PCSNP_THPUMPPRDETAIL
            (TH_THNo,
             TH_Type,
             TH_Session,
             TH_SubFirm,
             TH_Firm,
             TH_Date,
             TH_VehicleNo,
             TH_TripPumpPRDate,
             TH_VehProTripRate,
             TH_FPartyId,
             TH_FPartyName,
             TH_FLocation,
             TH_TripFRate,
             TH_TPartyId,
             TH_TPartyName,
             TH_TLocation,
             TH_TripTRate,
             TH_Material,
             TH_Shift,
             TH_TotTrip,
             TH_TripType,
             TH_SlipNo,
             TH_TripRemark,
             TH_PumpPRStatus, TH_AddDate)
        VALUES
            (@TH_THNo,
             @TH_Type,
             @TH_Session,
             @TH_SubFirm,
             @TH_Firm,
             @TH_Date,
             @TH_VehicleNo,
             @TH_TripPumpPRDate,
             @TH_VehProTripRate,
             @TH_FPartyId,
             @TH_FPartyName,
             @TH_FLocation,
             @TH_TripFRate,
             @TH_TPartyId,
             @TH_TPartyName,
             @TH_TLocation,
             @TH_TripTRate,
             @TH_Material,
             @TH_Shift,
             @TH_TotTrip,
             @TH_TripType,
             @TH_SlipNo,
             @TH_TripRemark,
             'C', GETDATE())
        SET @result = 'TRIP DETAIL SAVED SUCCESSFULLY'
        RETURN
    END

    SET @result = 'INVALID ACTION'
END
GO

-- Pump (fuel) lines of a trip (TH_Type 'Pump'): '1' inserts a live line, '2' removes the trip's
-- pump lines before a modify rewrites them, '3' cancels them.
CREATE PROCEDURE SP_PUMP_MASTER
    @Action nvarchar(500) = NULL,
    @TH_THNo nvarchar(500) = NULL,
    @TH_Type nvarchar(500) = NULL,
    @TH_Session nvarchar(500) = NULL,
    @TH_SubFirm nvarchar(500) = NULL,
    @TH_Firm nvarchar(500) = NULL,
    @result varchar(50) = NULL OUTPUT,
    @TH_Date datetime = NULL,
    @TH_VehicleNo nvarchar(500) = NULL,
    @TH_PumpId nvarchar(500) = NULL,
    @TH_PumpName nvarchar(500) = NULL,
    @TH_FuelType nvarchar(500) = NULL,
    @TH_PumpBillNo nvarchar(500) = NULL,
    @TH_TripPumpPRDate datetime = NULL,
    @TH_FuelQuantity decimal(18,3) = NULL,
    @TH_FuelRate decimal(18,3) = NULL,
    @TH_FuelAmount decimal(18,3) = NULL,
    @TH_FuelRemark nvarchar(500) = NULL,
    @TH_FuelDate datetime = NULL
AS
BEGIN
    IF @Action = '2'
    BEGIN
        DELETE FROM PCSNP_THPUMPPRDETAIL
        WHERE TH_THNo = @TH_THNo AND TH_Type = @TH_Type
          AND TH_Session = @TH_Session AND TH_SubFirm = @TH_SubFirm AND TH_Firm = @TH_Firm
        SET @result = 'PUMP DETAIL REMOVED SUCCESSFULLY'
        RETURN
    END

    IF @Action = '3'
    BEGIN
        UPDATE PCSNP_THPUMPPRDETAIL
        SET TH_PumpPRStatus = 'D', TH_ModifyDate = GETDATE()
        WHERE TH_THNo = @TH_THNo AND TH_Type = @TH_Type AND TH_PumpPRStatus = 'C'
          AND TH_Session = @TH_Session AND TH_SubFirm = @TH_SubFirm AND TH_Firm = @TH_Firm
        SET @result = 'PUMP DETAIL DELETED SUCCESSFULLY'
        RETURN
    END

    IF @Action = '1'
    BEGIN
        INSERT INTO PCSNP_THPUMPPRDETAIL
            (TH_THNo,
             TH_Type,
             TH_Session,
             TH_SubFirm,
             TH_Firm,
             TH_Date,
             TH_VehicleNo,
             TH_PumpId,
             TH_PumpName,
             TH_FuelType,
             TH_PumpBillNo,
             TH_TripPumpPRDate,
             TH_FuelQuantity,
             TH_FuelRate,
             TH_FuelAmount,
             TH_FuelRemark,
             TH_FuelDate,
             TH_PumpPRStatus, TH_AddDate)
        VALUES
            (@TH_THNo,
             @TH_Type,
             @TH_Session,
             @TH_SubFirm,
             @TH_Firm,
             @TH_Date,
             @TH_VehicleNo,
             @TH_PumpId,
             @TH_PumpName,
             @TH_FuelType,
             @TH_PumpBillNo,
             @TH_TripPumpPRDate,
             @TH_FuelQuantity,
             @TH_FuelRate,
             @TH_FuelAmount,
             @TH_FuelRemark,
             @TH_FuelDate,
             'C', GETDATE())
        SET @result = 'PUMP DETAIL SAVED SUCCESSFULLY'
        RETURN
    END

    SET @result = 'INVALID ACTION'
END
GO

-- Payment/receipt lines of a trip (TH_Type 'PR'): as SP_PUMP_MASTER.
CREATE PROCEDURE SP_PR_MASTER
    @Action nvarchar(500) = NULL,
    @TH_THNo nvarchar(500) = NULL,
    @TH_Type nvarchar(500) = NULL,
    @TH_Session nvarchar(500) = NULL,
    @TH_SubFirm nvarchar(500) = NULL,
    @TH_Firm nvarchar(500) = NULL,
    @result varchar(50) = NULL OUTPUT,
    @TH_Date datetime = NULL,
    @TH_VehicleNo nvarchar(500) = NULL,
    @TH_PRName nvarchar(500) = NULL,
    @TH_PRType nvarchar(500) = NULL,
    @TH_TripPumpPRDate datetime = NULL,
    @TH_PRPlace nvarchar(500) = NULL,
    @TH_PRSett nvarchar(500) = NULL,
    @TH_PRAmount decimal(18,3) = NULL,
    @TH_PRBank nvarchar(500) = NULL,
    @TH_PRAccountNo nvarchar(500) = NULL,
    @TH_PRRemark nvarchar(500) = NULL,
    @TH_PRDate datetime = NULL
AS
BEGIN
    IF @Action = '2'
    BEGIN
        DELETE FROM PCSNP_THPUMPPRDETAIL
        WHERE TH_THNo = @TH_THNo AND TH_Type = @TH_Type
          AND TH_Session = @TH_Session AND TH_SubFirm = @TH_SubFirm AND TH_Firm = @TH_Firm
        SET @result = 'PAYMENT/RECEIPT DETAIL REMOVED SUCCESSFULLY'
        RETURN
    END

    IF @Action = '3'
    BEGIN
        UPDATE PCSNP_THPUMPPRDETAIL
        SET TH_PumpPRStatus = 'D', TH_ModifyDate = GETDATE()
        WHERE TH_THNo = @TH_THNo AND TH_Type = @TH_Type AND TH_PumpPRStatus = 'C'
          AND TH_Session = @TH_Session AND TH_SubFirm = @TH_SubFirm AND TH_Firm = @TH_Firm
        SET @result = 'PAYMENT/RECEIPT DETAIL DELETED SUCCESSFULLY'
        RETURN
    END

    IF @Action = '1'
    BEGIN
        INSERT INTO PCSNP_THPUMPPRDETAIL
            (TH_THNo,
             TH_Type,
             TH_Session,
             TH_SubFirm,
             TH_Firm,
             TH_Date,
             TH_VehicleNo,
             TH_PRName,
             TH_PRType,
             TH_TripPumpPRDate,
             TH_PRPlace,
             TH_PRSett,
             TH_PRAmount,
             TH_PRBank,
             TH_PRAccountNo,
             TH_PRRemark,
             TH_PRDate,
             TH_PumpPRStatus, TH_AddDate)
        VALUES
            (@TH_THNo,
             @TH_Type,
             @TH_Session,
             @TH_SubFirm,
             @TH_Firm,
             @TH_Date,
             @TH_VehicleNo,
             @TH_PRName,
             @TH_PRType,
             @TH_TripPumpPRDate,
             @TH_PRPlace,
             @TH_PRSett,
             @TH_PRAmount,
             @TH_PRBank,
             @TH_PRAccountNo,
             @TH_PRRemark,
             @TH_PRDate,
             'C', GETDATE())
        SET @result = 'PAYMENT/RECEIPT DETAIL SAVED SUCCESSFULLY'
        RETURN
    END

    SET @result = 'INVALID ACTION'
END
GO

-- Loads a live bilty into the output parameters. @TEXTRETURN stays NULL when it was found and
-- says 'RECORD NOT FOUND' otherwise.
CREATE PROCEDURE BILTYSEARCH
    @TH_No nvarchar(500) = NULL,
    @TH_Type nvarchar(500) = NULL,
    @TH_TransporterId nvarchar(500) = NULL,
    @Session nvarchar(500) = NULL,
    @SubFirm nvarchar(500) = NULL,
    @Firm nvarchar(500) = NULL,
    @TH_Prefix varchar(15) = NULL OUTPUT,
    @TH_Date date = NULL OUTPUT,
    @TH_Time varchar(12) = NULL OUTPUT,
    @TH_VehicleNo varchar(18) = NULL OUTPUT,
    @TH_VehicleType varchar(18) = NULL OUTPUT,
    @TH_FPartyId varchar(30) = NULL OUTPUT,
    @TH_FPartyName varchar(180) = NULL OUTPUT,
    @TH_FLocation varchar(50) = NULL OUTPUT,
    @TH_TPartyId varchar(30) = NULL OUTPUT,
    @TH_TPartyName varchar(180) = NULL OUTPUT,
    @TH_TLocation varchar(50) = NULL OUTPUT,
    @TH_VehicleProviderId varchar(30) = NULL OUTPUT,
    @TH_VehicleProviderName varchar(180) = NULL OUTPUT,
    @TH_DriverId varchar(30) = NULL OUTPUT,
    @TH_DriverName varchar(180) = NULL OUTPUT,
    @TH_BillToId varchar(30) = NULL OUTPUT,
    @TH_BillToName varchar(180) = NULL OUTPUT,
    @TH_SlipNo varchar(50) = NULL OUTPUT,
    @TH_AltSlipNo varchar(50) = NULL OUTPUT,
    @TH_TMaterial varchar(50) = NULL OUTPUT,
    @TH_QUANTITY decimal(18,2) = NULL OUTPUT,
    @TH_UOM varchar(12) = NULL OUTPUT,
    @TH_RATE decimal(18,2) = NULL OUTPUT,
    @TH_PARTICULAR varchar(170) = NULL OUTPUT,
    @TH_FUELQUANTITY decimal(18,2) = NULL OUTPUT,
    @TH_FUELUOM varchar(12) = NULL OUTPUT,
    @TH_TDAYTRIP decimal(18,2) = NULL OUTPUT,
    @TH_InvoiceNo varchar(50) = NULL OUTPUT,
    @TH_InvoiceDate date = NULL OUTPUT,
    @TH_InvoiceValue decimal(18,2) = NULL OUTPUT,
    @TH_GrossWeight decimal(18,3) = NULL OUTPUT,
    @TH_TareWeight decimal(18,3) = NULL OUTPUT,
    @TH_LWPER decimal(18,2) = NULL OUTPUT,
    @TH_LWAMT decimal(18,2) = NULL OUTPUT,
    @TH_NetWeight decimal(18,3) = NULL OUTPUT,
    @TH_LRWeight decimal(18,3) = NULL OUTPUT,
    @TH_RecvdWeight decimal(18,3) = NULL OUTPUT,
    @TH_FreightWeight decimal(18,3) = NULL OUTPUT,
    @TH_BillWeight decimal(18,3) = NULL OUTPUT,
    @TH_FreightRate decimal(18,2) = NULL OUTPUT,
    @TH_BillRate decimal(18,2) = NULL OUTPUT,
    @TH_DEFAMT decimal(18,2) = NULL OUTPUT,
    @TH_FuelAmt decimal(18,2) = NULL OUTPUT,
    @TH_DriverTripAmt decimal(18,2) = NULL OUTPUT,
    @TH_LoadingRate decimal(18,2) = NULL OUTPUT,
    @TH_LoadingAmount decimal(18,2) = NULL OUTPUT,
    @TH_UnLoadingRate decimal(18,2) = NULL OUTPUT,
    @TH_UnLoadingAmount decimal(18,2) = NULL OUTPUT,
    @TH_TRIPEXPENSE decimal(18,2) = NULL OUTPUT,
    @TH_BHATTA decimal(18,2) = NULL OUTPUT,
    @TH_PUNCTURE decimal(18,2) = NULL OUTPUT,
    @TH_OTHEREXPENSE decimal(18,2) = NULL OUTPUT,
    @TH_INDATE date = NULL OUTPUT,
    @TH_INTIME varchar(15) = NULL OUTPUT,
    @TH_OUTDATE date = NULL OUTPUT,
    @TH_OUTTIME varchar(15) = NULL OUTPUT,
    @TH_TripType varchar(50) = NULL OUTPUT,
    @TH_Remark varchar(280) = NULL OUTPUT,
    @TH_CTB varchar(8) = NULL OUTPUT,
    @TH_CTBNO varchar(25) = NULL OUTPUT,
    @TH_CTI varchar(8) = NULL OUTPUT,
    @TH_CTINO varchar(25) = NULL OUTPUT,
    @TEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
    SET @TEXTRETURN = NULL
    IF NOT EXISTS (SELECT 1 FROM PCSNP_TRIPHISTORY
                   WHERE TH_No = @TH_No AND TH_Type = @TH_Type AND TH_TransporterId = @TH_TransporterId
                     AND TH_THStatus = 'C' AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm)
    BEGIN
        SET @TEXTRETURN = 'RECORD NOT FOUND'
        RETURN
    END
    SELECT TOP 1
        @TH_Prefix = TH_Prefix,
        @TH_Date = TH_Date,
        @TH_Time = TH_Time,
        @TH_VehicleNo = TH_VehicleNo,
        @TH_VehicleType = TH_VehicleType,
        @TH_FPartyId = TH_FPartyId,
        @TH_FPartyName = TH_FPartyName,
        @TH_FLocation = TH_FLocation,
        @TH_TPartyId = TH_TPartyId,
        @TH_TPartyName = TH_TPartyName,
        @TH_TLocation = TH_TLocation,
        @TH_VehicleProviderId = TH_VehicleProviderId,
        @TH_VehicleProviderName = TH_VehicleProviderName,
        @TH_DriverId = TH_DriverId,
        @TH_DriverName = TH_DriverName,
        @TH_BillToId = TH_BillToId,
        @TH_BillToName = TH_BillToName,
        @TH_SlipNo = TH_SlipNo,
        @TH_AltSlipNo = TH_AltSlipNo,
        @TH_TMaterial = TH_TMaterial,
        @TH_QUANTITY = TH_QUANTITY,
        @TH_UOM = TH_UOM,
        @TH_RATE = TH_RATE,
        @TH_PARTICULAR = TH_PARTICULAR,
        @TH_FUELQUANTITY = TH_FUELQUANTITY,
        @TH_FUELUOM = TH_FUELUOM,
        @TH_TDAYTRIP = TH_TDAYTRIP,
        @TH_InvoiceNo = TH_InvoiceNo,
        @TH_InvoiceDate = TH_InvoiceDate,
        @TH_InvoiceValue = TH_InvoiceValue,
        @TH_GrossWeight = TH_GrossWeight,
        @TH_TareWeight = TH_TareWeight,
        @TH_LWPER = TH_LWPER,
        @TH_LWAMT = TH_LWAMT,
        @TH_NetWeight = TH_NetWeight,
        @TH_LRWeight = TH_LRWeight,
        @TH_RecvdWeight = TH_RecvdWeight,
        @TH_FreightWeight = TH_FreightWeight,
        @TH_BillWeight = TH_BillWeight,
        @TH_FreightRate = TH_FreightRate,
        @TH_BillRate = TH_BillRate,
        @TH_DEFAMT = TH_DEFAMT,
        @TH_FuelAmt = TH_FuelAmt,
        @TH_DriverTripAmt = TH_DriverTripAmt,
        @TH_LoadingRate = TH_LoadingRate,
        @TH_LoadingAmount = TH_LoadingAmount,
        @TH_UnLoadingRate = TH_UnLoadingRate,
        @TH_UnLoadingAmount = TH_UnLoadingAmount,
        @TH_TRIPEXPENSE = TH_TRIPEXPENSE,
        @TH_BHATTA = TH_BHATTA,
        @TH_PUNCTURE = TH_PUNCTURE,
        @TH_OTHEREXPENSE = TH_OTHEREXPENSE,
        @TH_INDATE = TH_INDATE,
        @TH_INTIME = TH_INTIME,
        @TH_OUTDATE = TH_OUTDATE,
        @TH_OUTTIME = TH_OUTTIME,
        @TH_TripType = TH_TripType,
        @TH_Remark = TH_Remark,
        @TH_CTB = TH_CTB,
        @TH_CTBNO = TH_CTBNO,
        @TH_CTI = TH_CTI,
        @TH_CTINO = TH_CTINO
    FROM PCSNP_TRIPHISTORY
    WHERE TH_No = @TH_No AND TH_Type = @TH_Type AND TH_TransporterId = @TH_TransporterId
      AND TH_THStatus = 'C' AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm
    ORDER BY TH_ID
END
GO

-- Loads the header of a live challan (first line row) into the output parameters.
CREATE PROCEDURE CONSIGNMENTSEARCH
    @TH_No nvarchar(500) = NULL,
    @TH_Type nvarchar(500) = NULL,
    @Session nvarchar(500) = NULL,
    @SubFirm nvarchar(500) = NULL,
    @Firm nvarchar(500) = NULL,
    @TH_Prefix varchar(15) = NULL OUTPUT,
    @TH_Date date = NULL OUTPUT,
    @TH_VehicleNo varchar(18) = NULL OUTPUT,
    @TH_VehicleType varchar(18) = NULL OUTPUT,
    @TH_FPartyId varchar(30) = NULL OUTPUT,
    @TH_FPartyName varchar(180) = NULL OUTPUT,
    @TH_FLocation varchar(50) = NULL OUTPUT,
    @TH_TPartyId varchar(30) = NULL OUTPUT,
    @TH_TPartyName varchar(180) = NULL OUTPUT,
    @TH_TLocation varchar(50) = NULL OUTPUT,
    @TH_DropLocation varchar(50) = NULL OUTPUT,
    @TH_TDAYTRIP decimal(18,2) = NULL OUTPUT,
    @TH_InvoiceNo varchar(50) = NULL OUTPUT,
    @TH_InvoiceDate date = NULL OUTPUT,
    @TH_TripType varchar(50) = NULL OUTPUT,
    @TH_Remark varchar(80) = NULL OUTPUT,
    @TEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
    SET @TEXTRETURN = NULL
    IF NOT EXISTS (SELECT 1 FROM PCSNP_TRIPHISTORY
                   WHERE TH_No = @TH_No AND TH_Type = @TH_Type
                     AND TH_THStatus = 'C' AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm)
    BEGIN
        SET @TEXTRETURN = 'RECORD NOT FOUND'
        RETURN
    END
    SELECT TOP 1
        @TH_Prefix = TH_Prefix,
        @TH_Date = TH_Date,
        @TH_VehicleNo = TH_VehicleNo,
        @TH_VehicleType = TH_VehicleType,
        @TH_FPartyId = TH_FPartyId,
        @TH_FPartyName = TH_FPartyName,
        @TH_FLocation = TH_FLocation,
        @TH_TPartyId = TH_TPartyId,
        @TH_TPartyName = TH_TPartyName,
        @TH_TLocation = TH_TLocation,
        @TH_DropLocation = TH_DropLocation,
        @TH_TDAYTRIP = TH_TDAYTRIP,
        @TH_InvoiceNo = TH_InvoiceNo,
        @TH_InvoiceDate = TH_InvoiceDate,
        @TH_TripType = TH_TripType,
        @TH_Remark = TH_Remark
    FROM PCSNP_TRIPHISTORY
    WHERE TH_No = @TH_No AND TH_Type = @TH_Type
      AND TH_THStatus = 'C' AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm
    ORDER BY TH_ID
END
GO

-- Loads a live inward bilty (by reference number) into the output parameters.
CREATE PROCEDURE INWARDBILTYSEARCH
    @TH_No nvarchar(500) = NULL,
    @TH_Type nvarchar(500) = NULL,
    @Session nvarchar(500) = NULL,
    @SubFirm nvarchar(500) = NULL,
    @Firm nvarchar(500) = NULL,
    @TH_Prefix varchar(15) = NULL OUTPUT,
    @TH_Date date = NULL OUTPUT,
    @TH_InwardInvoiceNo varchar(25) = NULL OUTPUT,
    @TH_VehicleNo varchar(18) = NULL OUTPUT,
    @TH_VehicleType varchar(18) = NULL OUTPUT,
    @TH_FPartyId varchar(30) = NULL OUTPUT,
    @TH_FPartyName varchar(180) = NULL OUTPUT,
    @TH_FLocation varchar(50) = NULL OUTPUT,
    @TH_TPartyId varchar(30) = NULL OUTPUT,
    @TH_TPartyName varchar(180) = NULL OUTPUT,
    @TH_TLocation varchar(50) = NULL OUTPUT,
    @TH_VehicleProviderId varchar(30) = NULL OUTPUT,
    @TH_VehicleProviderName varchar(180) = NULL OUTPUT,
    @TH_DriverId varchar(30) = NULL OUTPUT,
    @TH_DriverName varchar(180) = NULL OUTPUT,
    @TH_BillToId varchar(30) = NULL OUTPUT,
    @TH_BillToName varchar(180) = NULL OUTPUT,
    @TH_SlipNo varchar(50) = NULL OUTPUT,
    @TH_TMaterial varchar(50) = NULL OUTPUT,
    @TH_QUANTITY decimal(18,2) = NULL OUTPUT,
    @TH_UOM varchar(12) = NULL OUTPUT,
    @TH_RATE decimal(18,2) = NULL OUTPUT,
    @TH_PARTICULAR varchar(170) = NULL OUTPUT,
    @TH_FUELQUANTITY decimal(18,2) = NULL OUTPUT,
    @TH_FUELUOM varchar(12) = NULL OUTPUT,
    @TH_TDAYTRIP decimal(18,2) = NULL OUTPUT,
    @TH_InvoiceNo varchar(50) = NULL OUTPUT,
    @TH_InvoiceDate date = NULL OUTPUT,
    @TH_InvoiceValue decimal(18,2) = NULL OUTPUT,
    @TH_GrossWeight decimal(18,3) = NULL OUTPUT,
    @TH_TareWeight decimal(18,3) = NULL OUTPUT,
    @TH_NetWeight decimal(18,3) = NULL OUTPUT,
    @TH_LRWeight decimal(18,3) = NULL OUTPUT,
    @TH_RecvdWeight decimal(18,3) = NULL OUTPUT,
    @TH_FreightWeight decimal(18,3) = NULL OUTPUT,
    @TH_AMOUNT decimal(18,2) = NULL OUTPUT,
    @TH_FreightRate decimal(18,2) = NULL OUTPUT,
    @TH_NetBalance decimal(18,2) = NULL OUTPUT,
    @TH_BALAMOUNT decimal(18,2) = NULL OUTPUT,
    @TH_TripType varchar(50) = NULL OUTPUT,
    @TH_Remark varchar(80) = NULL OUTPUT,
    @TH_CTB varchar(8) = NULL OUTPUT,
    @TH_CTBNO varchar(25) = NULL OUTPUT,
    @TH_CTI varchar(8) = NULL OUTPUT,
    @TH_CTINO varchar(25) = NULL OUTPUT,
    @TEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
    SET @TEXTRETURN = NULL
    IF NOT EXISTS (SELECT 1 FROM PCSNP_TRIPHISTORY
                   WHERE TH_No = @TH_No AND TH_Type = @TH_Type
                     AND TH_THStatus = 'C' AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm)
    BEGIN
        SET @TEXTRETURN = 'RECORD NOT FOUND'
        RETURN
    END
    SELECT TOP 1
        @TH_Prefix = TH_Prefix,
        @TH_Date = TH_Date,
        @TH_InwardInvoiceNo = TH_InwardInvoiceNo,
        @TH_VehicleNo = TH_VehicleNo,
        @TH_VehicleType = TH_VehicleType,
        @TH_FPartyId = TH_FPartyId,
        @TH_FPartyName = TH_FPartyName,
        @TH_FLocation = TH_FLocation,
        @TH_TPartyId = TH_TPartyId,
        @TH_TPartyName = TH_TPartyName,
        @TH_TLocation = TH_TLocation,
        @TH_VehicleProviderId = TH_VehicleProviderId,
        @TH_VehicleProviderName = TH_VehicleProviderName,
        @TH_DriverId = TH_DriverId,
        @TH_DriverName = TH_DriverName,
        @TH_BillToId = TH_BillToId,
        @TH_BillToName = TH_BillToName,
        @TH_SlipNo = TH_SlipNo,
        @TH_TMaterial = TH_TMaterial,
        @TH_QUANTITY = TH_QUANTITY,
        @TH_UOM = TH_UOM,
        @TH_RATE = TH_RATE,
        @TH_PARTICULAR = TH_PARTICULAR,
        @TH_FUELQUANTITY = TH_FUELQUANTITY,
        @TH_FUELUOM = TH_FUELUOM,
        @TH_TDAYTRIP = TH_TDAYTRIP,
        @TH_InvoiceNo = TH_InvoiceNo,
        @TH_InvoiceDate = TH_InvoiceDate,
        @TH_InvoiceValue = TH_InvoiceValue,
        @TH_GrossWeight = TH_GrossWeight,
        @TH_TareWeight = TH_TareWeight,
        @TH_NetWeight = TH_NetWeight,
        @TH_LRWeight = TH_LRWeight,
        @TH_RecvdWeight = TH_RecvdWeight,
        @TH_FreightWeight = TH_FreightWeight,
        @TH_AMOUNT = TH_AMOUNT,
        @TH_FreightRate = TH_FreightRate,
        @TH_NetBalance = TH_NetBalance,
        @TH_BALAMOUNT = TH_BALAMOUNT,
        @TH_TripType = TH_TripType,
        @TH_Remark = TH_Remark,
        @TH_CTB = TH_CTB,
        @TH_CTBNO = TH_CTBNO,
        @TH_CTI = TH_CTI,
        @TH_CTINO = TH_CTINO
    FROM PCSNP_TRIPHISTORY
    WHERE TH_No = @TH_No AND TH_Type = @TH_Type
      AND TH_THStatus = 'C' AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm
    ORDER BY TH_ID
END
GO

-- Loads the header of a live inward trip (first line row) into the output parameters.
CREATE PROCEDURE ITHSEARCH
    @TH_No nvarchar(500) = NULL,
    @TH_Type nvarchar(500) = NULL,
    @Session nvarchar(500) = NULL,
    @SubFirm nvarchar(500) = NULL,
    @Firm nvarchar(500) = NULL,
    @TH_Prefix varchar(15) = NULL OUTPUT,
    @TH_InwardInvoiceNo varchar(50) = NULL OUTPUT,
    @TH_Date date = NULL OUTPUT,
    @TH_LedgerEntryDate date = NULL OUTPUT,
    @TH_VehicleNo varchar(18) = NULL OUTPUT,
    @TH_VehicleType varchar(18) = NULL OUTPUT,
    @TH_VehicleProviderId varchar(30) = NULL OUTPUT,
    @TH_VehicleProviderName varchar(120) = NULL OUTPUT,
    @TH_EXTRALABEL4 varchar(48) = NULL OUTPUT,
    @TH_SHORTAGEAL varchar(5) = NULL OUTPUT,
    @TH_SHORTAGE decimal(18,2) = NULL OUTPUT,
    @TH_EXTRALABEL2 varchar(48) = NULL OUTPUT,
    @TH_EXTRALABEL3 varchar(48) = NULL OUTPUT,
    @TH_EXTRAAL varchar(5) = NULL OUTPUT,
    @TH_EXTRA decimal(18,2) = NULL OUTPUT,
    @TH_AMOUNT decimal(18,2) = NULL OUTPUT,
    @TH_Remark varchar(50) = NULL OUTPUT,
    @TEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
    SET @TEXTRETURN = NULL
    IF NOT EXISTS (SELECT 1 FROM PCSNP_TRIPHISTORY
                   WHERE TH_No = @TH_No AND TH_Type = @TH_Type
                     AND TH_THStatus = 'C' AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm)
    BEGIN
        SET @TEXTRETURN = 'RECORD NOT FOUND'
        RETURN
    END
    SELECT TOP 1
        @TH_Prefix = TH_Prefix,
        @TH_InwardInvoiceNo = TH_InwardInvoiceNo,
        @TH_Date = TH_Date,
        @TH_LedgerEntryDate = TH_LEDGERENTRYDATE,
        @TH_VehicleNo = TH_VehicleNo,
        @TH_VehicleType = TH_VehicleType,
        @TH_VehicleProviderId = TH_VehicleProviderId,
        @TH_VehicleProviderName = TH_VehicleProviderName,
        @TH_EXTRALABEL4 = TH_EXTRALABEL4,
        @TH_SHORTAGEAL = TH_SHORTAGEAL,
        @TH_SHORTAGE = TH_SHORTAGE,
        @TH_EXTRALABEL2 = TH_EXTRALABEL2,
        @TH_EXTRALABEL3 = TH_EXTRALABEL3,
        @TH_EXTRAAL = TH_EXTRAAL,
        @TH_EXTRA = TH_EXTRA,
        @TH_AMOUNT = TH_AMOUNT,
        @TH_Remark = TH_Remark
    FROM PCSNP_TRIPHISTORY
    WHERE TH_No = @TH_No AND TH_Type = @TH_Type
      AND TH_THStatus = 'C' AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm
    ORDER BY TH_ID
END
GO

-- Loads the header of a live outward trip of other vehicles (first row).
CREATE PROCEDURE OTHSEARCH
    @TH_No nvarchar(500) = NULL,
    @TH_Type nvarchar(500) = NULL,
    @Session nvarchar(500) = NULL,
    @SubFirm nvarchar(500) = NULL,
    @Firm nvarchar(500) = NULL,
    @TH_Date date = NULL OUTPUT,
    @TH_VehicleNo varchar(18) = NULL OUTPUT,
    @TH_VehicleType varchar(18) = NULL OUTPUT,
    @TH_VehicleProviderId varchar(30) = NULL OUTPUT,
    @TH_VehicleProviderName varchar(50) = NULL OUTPUT,
    @TH_DriverId varchar(30) = NULL OUTPUT,
    @TH_DriverName varchar(50) = NULL OUTPUT,
    @TH_HelperId varchar(30) = NULL OUTPUT,
    @TH_HelperName varchar(50) = NULL OUTPUT,
    @TH_Remark varchar(50) = NULL OUTPUT,
    @TEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
    SET @TEXTRETURN = NULL
    IF NOT EXISTS (SELECT 1 FROM PCSNP_TRIPHISTORY
                   WHERE TH_No = @TH_No AND TH_Type = @TH_Type
                     AND TH_THStatus = 'C' AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm)
    BEGIN
        SET @TEXTRETURN = 'RECORD NOT FOUND'
        RETURN
    END
    SELECT TOP 1
        @TH_Date = TH_Date,
        @TH_VehicleNo = TH_VehicleNo,
        @TH_VehicleType = TH_VehicleType,
        @TH_VehicleProviderId = TH_VehicleProviderId,
        @TH_VehicleProviderName = TH_VehicleProviderName,
        @TH_DriverId = TH_DriverId,
        @TH_DriverName = TH_DriverName,
        @TH_HelperId = TH_HelperId,
        @TH_HelperName = TH_HelperName,
        @TH_Remark = TH_Remark
    FROM PCSNP_TRIPHISTORY
    WHERE TH_No = @TH_No AND TH_Type = @TH_Type
      AND TH_THStatus = 'C' AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm
    ORDER BY TH_ID
END
GO

-- Loads a live trip header ('TH') or vehicle maintenance ('VM') into the output parameters.
CREATE PROCEDURE TRIPSEARCH
    @TH_No nvarchar(500) = NULL,
    @TH_Type nvarchar(500) = NULL,
    @Session nvarchar(500) = NULL,
    @SubFirm nvarchar(500) = NULL,
    @Firm nvarchar(500) = NULL,
    @TH_InwardInvoiceNo varchar(50) = NULL OUTPUT,
    @TH_Date date = NULL OUTPUT,
    @TH_VehicleNo varchar(18) = NULL OUTPUT,
    @TH_VehicleType varchar(18) = NULL OUTPUT,
    @TH_VehicleProviderId varchar(30) = NULL OUTPUT,
    @TH_VehicleProviderName varchar(50) = NULL OUTPUT,
    @TH_VehPTripRate decimal(18,2) = NULL OUTPUT,
    @TH_DriverId varchar(30) = NULL OUTPUT,
    @TH_DriverName varchar(50) = NULL OUTPUT,
    @TH_LicenseNo varchar(22) = NULL OUTPUT,
    @TH_Address varchar(68) = NULL OUTPUT,
    @TH_MobileNo varchar(15) = NULL OUTPUT,
    @TH_TransporterName varchar(50) = NULL OUTPUT,
    @TH_HelperId varchar(30) = NULL OUTPUT,
    @TH_HelperName varchar(50) = NULL OUTPUT,
    @TH_LabourId varchar(30) = NULL OUTPUT,
    @TH_LabourName varchar(50) = NULL OUTPUT,
    @TH_FPartyId varchar(30) = NULL OUTPUT,
    @TH_FPartyName varchar(50) = NULL OUTPUT,
    @TH_FLocation varchar(50) = NULL OUTPUT,
    @TH_TPartyId varchar(30) = NULL OUTPUT,
    @TH_TPartyName varchar(50) = NULL OUTPUT,
    @TH_TLocation varchar(50) = NULL OUTPUT,
    @TH_TMaterial varchar(50) = NULL OUTPUT,
    @TH_TShift varchar(20) = NULL OUTPUT,
    @TH_TotTrip int = NULL OUTPUT,
    @TH_Rate decimal(18,2) = NULL OUTPUT,
    @TH_Weight decimal(18,3) = NULL OUTPUT,
    @TH_UOM varchar(12) = NULL OUTPUT,
    @TH_BillToId varchar(30) = NULL OUTPUT,
    @TH_PartyName varchar(50) = NULL OUTPUT,
    @TH_TotTripAmt decimal(18,2) = NULL OUTPUT,
    @TH_DriverTripAmt decimal(18,2) = NULL OUTPUT,
    @TH_MukadamName varchar(50) = NULL OUTPUT,
    @TH_MukadamAmt decimal(18,2) = NULL OUTPUT,
    @TH_MukadamBank varchar(50) = NULL OUTPUT,
    @TH_MukadamAccNo varchar(22) = NULL OUTPUT,
    @TH_MukadamSettType varchar(15) = NULL OUTPUT,
    @TH_NetBalance decimal(18,2) = NULL OUTPUT,
    @TH_ChallanPaper bit = NULL OUTPUT,
    @TH_TransportLR bit = NULL OUTPUT,
    @TH_WeightSlip bit = NULL OUTPUT,
    @TH_VaraiPavti bit = NULL OUTPUT,
    @TH_ChallanRecDate date = NULL OUTPUT,
    @TH_ChallanPlace varchar(50) = NULL OUTPUT,
    @TH_ChallanRecBy varchar(50) = NULL OUTPUT,
    @TH_AMOUNT decimal(18,2) = NULL OUTPUT,
    @TH_TSBillNo varchar(17) = NULL OUTPUT,
    @TH_Remark varchar(50) = NULL OUTPUT,
    @TEXTRETURN varchar(35) = NULL OUTPUT,
    @TH_Prefix varchar(15) = NULL OUTPUT,
    @TH_ENTRYDATE date = NULL OUTPUT,
    @TH_BillToName varchar(180) = NULL OUTPUT
AS
BEGIN
    SET @TEXTRETURN = NULL
    IF NOT EXISTS (SELECT 1 FROM PCSNP_TRIPHISTORY
                   WHERE TH_No = @TH_No AND TH_Type = @TH_Type
                     AND TH_THStatus = 'C' AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm)
    BEGIN
        SET @TEXTRETURN = 'RECORD NOT FOUND'
        RETURN
    END
    SELECT TOP 1
        @TH_InwardInvoiceNo = TH_InwardInvoiceNo,
        @TH_Date = TH_Date,
        @TH_VehicleNo = TH_VehicleNo,
        @TH_VehicleType = TH_VehicleType,
        @TH_VehicleProviderId = TH_VehicleProviderId,
        @TH_VehicleProviderName = TH_VehicleProviderName,
        @TH_VehPTripRate = TH_VehPTripRate,
        @TH_DriverId = TH_DriverId,
        @TH_DriverName = TH_DriverName,
        @TH_LicenseNo = TH_LicenseNo,
        @TH_Address = TH_Address,
        @TH_MobileNo = TH_MobileNo,
        @TH_TransporterName = TH_TransporterName,
        @TH_HelperId = TH_HelperId,
        @TH_HelperName = TH_HelperName,
        @TH_LabourId = TH_LabourId,
        @TH_LabourName = TH_LabourName,
        @TH_FPartyId = TH_FPartyId,
        @TH_FPartyName = TH_FPartyName,
        @TH_FLocation = TH_FLocation,
        @TH_TPartyId = TH_TPartyId,
        @TH_TPartyName = TH_TPartyName,
        @TH_TLocation = TH_TLocation,
        @TH_TMaterial = TH_TMaterial,
        @TH_TShift = TH_TShift,
        @TH_Rate = TH_RATE,
        @TH_Weight = TH_Weight,
        @TH_UOM = TH_UOM,
        @TH_BillToId = TH_BillToId,
        @TH_PartyName = TH_PartyName,
        @TH_TotTripAmt = TH_TotTripAmt,
        @TH_DriverTripAmt = TH_DriverTripAmt,
        @TH_MukadamName = TH_MukadamName,
        @TH_MukadamAmt = TH_MukadamAmt,
        @TH_MukadamBank = TH_MukadamBank,
        @TH_MukadamAccNo = TH_MukadamAccNo,
        @TH_MukadamSettType = TH_MukadamSettType,
        @TH_NetBalance = TH_NetBalance,
        @TH_ChallanPaper = TH_ChallanPaper,
        @TH_TransportLR = TH_TransportLR,
        @TH_WeightSlip = TH_WeightSlip,
        @TH_VaraiPavti = TH_VaraiPavti,
        @TH_ChallanRecDate = TH_ChallanRecDate,
        @TH_ChallanPlace = TH_ChallanPlace,
        @TH_ChallanRecBy = TH_ChallanRecBy,
        @TH_AMOUNT = TH_AMOUNT,
        @TH_TSBillNo = TH_TSBillNo,
        @TH_Remark = TH_Remark,
        @TH_Prefix = TH_Prefix,
        @TH_ENTRYDATE = TH_ENTRYDATE,
        @TH_BillToName = TH_BillToName
    FROM PCSNP_TRIPHISTORY
    WHERE TH_No = @TH_No AND TH_Type = @TH_Type
      AND TH_THStatus = 'C' AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm
    ORDER BY TH_ID
END
GO
