-- Existence checks. Each answers in @result; the callers compare the text exactly:
-- 'Does Not Exist' for a missing master entry, 'Exist' for the invoice and own-vehicle checks.

-- A ledger (party, bank, employee or day-book head) with this id.
CREATE PROCEDURE SP_LEDGER_EXIST
    @Action nvarchar(50) = NULL,
    @LedgerId nvarchar(200) = NULL,
    @result varchar(50) = NULL OUTPUT
AS
BEGIN
    IF EXISTS (SELECT 1 FROM PCSNP_PARTYMASTER
               WHERE PartyId = @LedgerId AND ISNULL(Status, 'Active') <> 'InActive')
        SET @result = 'Exist'
    ELSE
        SET @result = 'Does Not Exist'
END
GO

-- A vehicle with this number in the vehicle master.
CREATE PROCEDURE SP_VEHICLE_EXIST
    @Action nvarchar(50) = NULL,
    @VehicleNo nvarchar(50) = NULL,
    @result varchar(50) = NULL OUTPUT
AS
BEGIN
    IF EXISTS (SELECT 1 FROM PCSNP_VEHICLEMASTER
               WHERE VEHICLENO = @VehicleNo AND ISNULL(VEHICLESTATUS, 'Active') <> 'InActive')
        SET @result = 'Exist'
    ELSE
        SET @result = 'Does Not Exist'
END
GO

-- A material ('MATERIAL'), item ('PARTICULAR') or fuel ('FUEL') of this name; all three are
-- kept in the product master.
CREATE PROCEDURE SP_PARTICULAR_EXIST
    @Action nvarchar(50) = NULL,
    @Particular nvarchar(200) = NULL,
    @result varchar(50) = NULL OUTPUT
AS
BEGIN
    IF EXISTS (SELECT 1 FROM PCSNP_PRODUCTMASTER WHERE PRODUCTNAME = @Particular)
        SET @result = 'Exist'
    ELSE
        SET @result = 'Does Not Exist'
END
GO

-- A from-location ('FROMLOCATION') or to-location ('TOLOCATION', and the challan's
-- 'DROPLOCATION' alike): the location master or a route starting (ending) there.
CREATE PROCEDURE SP_LOCATION_EXIST
    @Action nvarchar(50) = NULL,
    @Location nvarchar(200) = NULL,
    @result varchar(50) = NULL OUTPUT
AS
BEGIN
    SET @result = 'Does Not Exist'
    IF EXISTS (SELECT 1 FROM PCSNP_LOCATION WHERE Location = @Location)
        SET @result = 'Exist'
    ELSE IF @Action = 'FROMLOCATION'
    BEGIN
        IF EXISTS (SELECT 1 FROM PCSNP_ROUTE WHERE FROMLOCATION = @Location)
            SET @result = 'Exist'
    END
    ELSE
    BEGIN
        IF EXISTS (SELECT 1 FROM PCSNP_ROUTE WHERE TOLOCATION = @Location)
            SET @result = 'Exist'
    END
END
GO

-- A live challan with this number, consignor, from-location, consignee and to-location in the
-- session, sub-firm and firm, not yet taken into a consignment note (TH_CTB 'Y').
CREATE PROCEDURE SP_CHALLAN_EXIST
    @Action nvarchar(50) = NULL,
    @TH_No nvarchar(50) = NULL,
    @TH_FPartyId nvarchar(50) = NULL,
    @TH_FLocation nvarchar(200) = NULL,
    @TH_TPartyId nvarchar(50) = NULL,
    @TH_TLocation nvarchar(200) = NULL,
    @TH_Type nvarchar(50) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @result varchar(50) = NULL OUTPUT
AS
BEGIN
    IF EXISTS (SELECT 1 FROM PCSNP_TRIPHISTORY
               WHERE TH_No = @TH_No AND TH_Type = ISNULL(@TH_Type, 'Consignment') AND TH_THStatus = 'C'
                 AND TH_FPartyId = @TH_FPartyId AND TH_FLocation = @TH_FLocation
                 AND TH_TPartyId = @TH_TPartyId AND TH_TLocation = @TH_TLocation
                 AND ISNULL(TH_CTB, 'N') <> 'Y'
                 AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm)
        SET @result = 'Exist'
    ELSE
        SET @result = 'Does Not Exist'
END
GO

-- 'Exist' when a live outward, machine-hiring or inward bill already carries this number in the
-- session, sub-firm and firm.
CREATE PROCEDURE SP_INVOICEEXIST
    @Action nvarchar(50) = NULL,
    @TH_No nvarchar(50) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @result varchar(50) = NULL OUTPUT
AS
BEGIN
    IF EXISTS (SELECT 1 FROM PCSNP_TRIPHISTORY
               WHERE TH_No = @TH_No
                 AND TH_Type IN ('Bill', 'BILL-MH', 'Bill(MH)', 'Inward Bill')
                 AND ISNULL(TH_THStatus, 'C') <> 'D'
                 AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm)
        SET @result = 'Exist'
    ELSE
        SET @result = 'Does Not Exist'
END
GO

-- 'Exist' when the vehicle belongs to the firm's own fleet, i.e. its owner is the default owner
-- passed in @VehicleProId.
CREATE PROCEDURE SP_SELFVEHICLE_EXIST
    @Action nvarchar(50) = NULL,
    @VehicleNo nvarchar(50) = NULL,
    @VehicleProId nvarchar(50) = NULL,
    @result varchar(50) = NULL OUTPUT
AS
BEGIN
    IF EXISTS (SELECT 1 FROM PCSNP_VEHICLEMASTER
               WHERE VEHICLENO = @VehicleNo AND VEHICLEOWNERID = @VehicleProId)
        SET @result = 'Exist'
    ELSE
        SET @result = 'Does Not Exist'
END
GO
