-- Stock on hand, opening balances carried between sessions, the operational log, the SMS
-- gateway address and the tyre status resets.

-- A table that only these procedures use; the code never names it, so it is kept here.

-- PCSNP_SMSAPI: the SMS gateway address per message type ('ENQUIRY', 'CANCEL ORDER'), with the
-- placeholders @MobileNo and @Message that the caller fills in. No row: no SMS is sent.
CREATE TABLE [PCSNP_SMSAPI] (
    [APIType] nvarchar(50) NULL,
    [SMSAPI] nvarchar(1000) NULL,
    [IsEnabled] nvarchar(10) NULL
);
GO

-- Stock on hand of one item, recomputed after each saved line: the item's opening stock plus
-- the quantity of every live inward line (purchase, credit note) minus every live outward line
-- (sale, issue, debit note) of that item. Recomputing keeps QOH right however often a document
-- is saved, modified or cancelled. @imqoh (the line quantity) is already counted by then.
CREATE PROCEDURE SP_MANAGEPRQOH
    @Action nvarchar(50) = NULL,
    @PARTICULARNAME nvarchar(200) = NULL,
    @imqoh nvarchar(50) = NULL,
    @PARTICULARTYPE nvarchar(50) = NULL
AS
BEGIN
    DECLARE @In decimal(18,3)
    DECLARE @Out decimal(18,3)

    SELECT @In = SUM(ISNULL(TH_QUANTITY, 0))
    FROM PCSNP_TRIPHISTORY
    WHERE TH_PARTICULAR = @PARTICULARNAME
      AND TH_Type IN ('PURCHASE', 'CREDIT NOTE')
      AND ISNULL(TH_THStatus, 'C') <> 'D'

    SELECT @Out = SUM(ISNULL(TH_QUANTITY, 0))
    FROM PCSNP_TRIPHISTORY
    WHERE TH_PARTICULAR = @PARTICULARNAME
      AND TH_Type IN ('SALE', 'ISSUE', 'DEBIT NOTE')
      AND ISNULL(TH_THStatus, 'C') <> 'D'

    UPDATE PCSNP_PRODUCTMASTER
    SET QOH = CONVERT(varchar(50), ISNULL(OPNBAL, 0) + ISNULL(@In, 0) - ISNULL(@Out, 0))
    WHERE PRODUCTNAME = @PARTICULARNAME
      AND (ISNULL(@PARTICULARTYPE, '') = '' OR TYPE = @PARTICULARTYPE)
END
GO

-- Takes the stock effect of one document (@ReferenceNo in the session, sub-firm and firm) out of
-- QOH before its lines are rewritten or cancelled: every item on its live lines is recomputed
-- without this document's lines. @MachName is not needed for that.
CREATE PROCEDURE SP_MANAGEPRBMQOH
    @Action nvarchar(50) = NULL,
    @ReferenceNo nvarchar(50) = NULL,
    @MachName nvarchar(200) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL
AS
BEGIN
    DECLARE @Name nvarchar(200)
    DECLARE @Last nvarchar(200)
    DECLARE @Done int
    DECLARE @In decimal(18,3)
    DECLARE @Out decimal(18,3)
    SET @Last = ''
    SET @Done = 0

    WHILE @Done = 0
    BEGIN
        SET @Name = NULL
        SELECT TOP 1 @Name = TH_PARTICULAR
        FROM PCSNP_TRIPHISTORY
        WHERE TH_No = @ReferenceNo AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm
          AND TH_Type IN ('PURCHASE', 'CREDIT NOTE', 'SALE', 'ISSUE', 'DEBIT NOTE')
          AND ISNULL(TH_THStatus, 'C') <> 'D'
          AND TH_PARTICULAR > @Last
        ORDER BY TH_PARTICULAR

        IF @Name IS NULL
            SET @Done = 1
        ELSE
        BEGIN
            SET @In = NULL
            SET @Out = NULL
            SELECT @In = SUM(ISNULL(TH_QUANTITY, 0))
            FROM PCSNP_TRIPHISTORY
            WHERE TH_PARTICULAR = @Name
              AND TH_Type IN ('PURCHASE', 'CREDIT NOTE')
              AND ISNULL(TH_THStatus, 'C') <> 'D'
              AND NOT (TH_No = @ReferenceNo AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm)

            SELECT @Out = SUM(ISNULL(TH_QUANTITY, 0))
            FROM PCSNP_TRIPHISTORY
            WHERE TH_PARTICULAR = @Name
              AND TH_Type IN ('SALE', 'ISSUE', 'DEBIT NOTE')
              AND ISNULL(TH_THStatus, 'C') <> 'D'
              AND NOT (TH_No = @ReferenceNo AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm)

            UPDATE PCSNP_PRODUCTMASTER
            SET QOH = CONVERT(varchar(50), ISNULL(OPNBAL, 0) + ISNULL(@In, 0) - ISNULL(@Out, 0))
            WHERE PRODUCTNAME = @Name

            SET @Last = @Name
        END
    END
END
GO

-- Closing balance of a party (or employee) account in the old session: its opening balance
-- there plus the debits and minus the credits of its ledger rows (rows with an account
-- reference, as the party ledger report reads them). Returned as side and amount.
CREATE PROCEDURE SP_SSNOPNBAL
    @OpnType nvarchar(100) = NULL,
    @OpnPCode nvarchar(50) = NULL,
    @OpnPOSCode nvarchar(100) = NULL,
    @OpnSession nvarchar(50) = NULL,
    @OpnNewSession nvarchar(50) = NULL,
    @OpnSubFirm nvarchar(200) = NULL,
    @OpnFirm nvarchar(200) = NULL,
    @FOpnBalType varchar(8) = NULL OUTPUT,
    @FOpnActive varchar(10) = NULL OUTPUT,
    @FASDebit decimal(18,2) = NULL OUTPUT,
    @FASCredit decimal(18,2) = NULL OUTPUT
AS
BEGIN
    DECLARE @OpnDr decimal(18,2)
    DECLARE @OpnCr decimal(18,2)
    DECLARE @Dr decimal(18,2)
    DECLARE @Cr decimal(18,2)
    DECLARE @Net decimal(18,2)

    SELECT @OpnDr = SUM(ISNULL(OpnDebit, 0)), @OpnCr = SUM(ISNULL(OpnCredit, 0))
    FROM PCSNP_POPNBAL
    WHERE OpnPCode = @OpnPCode AND ISNULL(OpnActive, 'Active') = 'Active'
      AND OpnSession = @OpnSession AND OpnSubFirm = @OpnSubFirm AND OpnFirm = @OpnFirm

    SELECT @Dr = SUM(ISNULL(TH_DR, 0)), @Cr = SUM(ISNULL(TH_CR, 0))
    FROM PCSNP_TRIPHISTORY
    WHERE TH_BillToId = @OpnPCode AND ISNULL(TH_ARReceiptNo, '') <> ''
      AND ISNULL(TH_THStatus, 'C') <> 'D'
      AND Session = @OpnSession AND SubFirm = @OpnSubFirm AND Firm = @OpnFirm

    SET @Net = ISNULL(@OpnDr, 0) - ISNULL(@OpnCr, 0) + ISNULL(@Dr, 0) - ISNULL(@Cr, 0)
    SET @FOpnActive = 'Active'
    IF @Net < 0
    BEGIN
        SET @FOpnBalType = 'Cr'
        SET @FASDebit = 0
        SET @FASCredit = 0 - @Net
    END
    ELSE
    BEGIN
        SET @FOpnBalType = 'Dr'
        SET @FASDebit = @Net
        SET @FASCredit = 0
    END
END
GO

-- Closing balance of a bank account in the old session: its opening balance plus the payment
-- and minus the receipt settlements through that bank, and the other way round where the bank
-- is the other bank of a settlement (SETTOBANKID), as the bank ledger report reads them.
CREATE PROCEDURE SP_SSNOPNBALBANK
    @OpnType nvarchar(100) = NULL,
    @OpnPCode nvarchar(50) = NULL,
    @OpnPOSCode nvarchar(100) = NULL,
    @OpnSession nvarchar(50) = NULL,
    @OpnNewSession nvarchar(50) = NULL,
    @OpnSubFirm nvarchar(200) = NULL,
    @OpnFirm nvarchar(200) = NULL,
    @FOpnBalType varchar(8) = NULL OUTPUT,
    @FOpnActive varchar(10) = NULL OUTPUT,
    @FASDebit decimal(18,2) = NULL OUTPUT,
    @FASCredit decimal(18,2) = NULL OUTPUT
AS
BEGIN
    DECLARE @OpnDr decimal(18,2)
    DECLARE @OpnCr decimal(18,2)
    DECLARE @Dr decimal(18,2)
    DECLARE @Cr decimal(18,2)
    DECLARE @ODr decimal(18,2)
    DECLARE @OCr decimal(18,2)
    DECLARE @Net decimal(18,2)

    SELECT @OpnDr = SUM(ISNULL(OpnDebit, 0)), @OpnCr = SUM(ISNULL(OpnCredit, 0))
    FROM PCSNP_POPNBAL
    WHERE OpnPCode = @OpnPCode AND ISNULL(OpnActive, 'Active') = 'Active'
      AND OpnSession = @OpnSession AND OpnSubFirm = @OpnSubFirm AND OpnFirm = @OpnFirm

    SELECT @Dr = SUM(CASE WHEN SETTDBTYPE = 'PAYMENT' THEN ISNULL(SETTBILLAMOUNT, 0) ELSE 0 END),
           @Cr = SUM(CASE WHEN SETTDBTYPE = 'RECEIPT' THEN ISNULL(SETTBILLAMOUNT, 0) ELSE 0 END)
    FROM PCSNP_SETTBILLMASTER
    WHERE SETTBANKID = @OpnPCode AND ISNULL(SETTBILLSTATUS, '') <> 'CANCELLED'
      AND SESSION = @OpnSession AND SUBFIRM = @OpnSubFirm AND FIRM = @OpnFirm

    SELECT @ODr = SUM(CASE WHEN SETTDBTYPE = 'RECEIPT' THEN ISNULL(SETTBILLAMOUNT, 0) ELSE 0 END),
           @OCr = SUM(CASE WHEN SETTDBTYPE = 'PAYMENT' THEN ISNULL(SETTBILLAMOUNT, 0) ELSE 0 END)
    FROM PCSNP_SETTBILLMASTER
    WHERE SETTOBANKID = @OpnPCode AND ISNULL(SETTBILLSTATUS, '') <> 'CANCELLED'
      AND SESSION = @OpnSession AND SUBFIRM = @OpnSubFirm AND FIRM = @OpnFirm

    SET @Net = ISNULL(@OpnDr, 0) - ISNULL(@OpnCr, 0) + ISNULL(@Dr, 0) - ISNULL(@Cr, 0) + ISNULL(@ODr, 0) - ISNULL(@OCr, 0)
    SET @FOpnActive = 'Active'
    IF @Net < 0
    BEGIN
        SET @FOpnBalType = 'Cr'
        SET @FASDebit = 0
        SET @FASCredit = 0 - @Net
    END
    ELSE
    BEGIN
        SET @FOpnBalType = 'Dr'
        SET @FASDebit = @Net
        SET @FASCredit = 0
    END
END
GO

-- Writes the opening balance of one account for a session, sub-firm and firm, replacing the one
-- already there. @OpnBal is the amount, @OpnBalType ('Dr' or 'Cr') its side.
CREATE PROCEDURE SP_OPNBAL_MASTER
    @Action nvarchar(50) = NULL,
    @OpnType nvarchar(50) = NULL,
    @OpnPForm nvarchar(100) = NULL,
    @OpnPCode nvarchar(50) = NULL,
    @OpnBalType nvarchar(50) = NULL,
    @OpnBal decimal(18,2) = NULL,
    @OpnUid nvarchar(50) = NULL,
    @OpnForm nvarchar(200) = NULL,
    @OpnMUid nvarchar(50) = NULL,
    @OpnMForm nvarchar(200) = NULL,
    @OpnSession nvarchar(50) = NULL,
    @OpnSubFirm nvarchar(200) = NULL,
    @OpnFirm nvarchar(200) = NULL,
    @result varchar(50) = NULL OUTPUT
AS
BEGIN
    IF @Action = '1'
    BEGIN
        DELETE FROM PCSNP_POPNBAL
        WHERE OpnPCode = @OpnPCode AND OpnPForm = @OpnPForm
          AND OpnSession = @OpnSession AND OpnSubFirm = @OpnSubFirm AND OpnFirm = @OpnFirm

        INSERT INTO PCSNP_POPNBAL
            (OpnType, OpnPForm, OpnPCode, OpnBalType, OpnDebit, OpnCredit, OpnActive,
             OpnDate, OpnMDate, OpnSession, OpnSubFirm, OpnFirm)
        VALUES
            (@OpnType, @OpnPForm, @OpnPCode, @OpnBalType,
             CASE WHEN @OpnBalType = 'Cr' THEN 0 ELSE ISNULL(@OpnBal, 0) END,
             CASE WHEN @OpnBalType = 'Cr' THEN ISNULL(@OpnBal, 0) ELSE 0 END,
             'Active', GETDATE(), GETDATE(), @OpnSession, @OpnSubFirm, @OpnFirm)

        SET @result = 'OPENING BALANCE SAVED SUCCESSFULLY'
        RETURN
    END
    SET @result = 'INVALID ACTION'
END
GO

-- Appends one entry to the operational log.
CREATE PROCEDURE SP_OPERATIONAL_LOG
    @Action nvarchar(50) = NULL,
    @FormName nvarchar(200) = NULL,
    @FormOperation nvarchar(50) = NULL,
    @FormPrefix nvarchar(100) = NULL,
    @FormTransactionNo nvarchar(100) = NULL,
    @FormReferenceNo nvarchar(100) = NULL,
    @OperationalId nvarchar(50) = NULL,
    @FormMachineName nvarchar(200) = NULL,
    @FormSGST nvarchar(50) = NULL,
    @FormCGST nvarchar(50) = NULL,
    @FormIGST nvarchar(50) = NULL,
    @FormGST nvarchar(50) = NULL,
    @FormCESS nvarchar(50) = NULL,
    @FormTaxableAmt nvarchar(50) = NULL,
    @FormNonTaxableAmt nvarchar(50) = NULL,
    @FormQuantity nvarchar(50) = NULL,
    @FormAmount nvarchar(50) = NULL,
    @FormPOS nvarchar(100) = NULL,
    @FormLocation nvarchar(200) = NULL,
    @FormSession nvarchar(50) = NULL,
    @FormSubFirm nvarchar(200) = NULL,
    @FormFirm nvarchar(200) = NULL,
    @result varchar(50) = NULL OUTPUT
AS
BEGIN
    IF @Action = '1'
    BEGIN
        INSERT INTO PCSNP_OPERATIONALLOG
            (LogDate, FormName, FormOperation, FormPrefix, FormTransactionNo, FormReferenceNo,
             OperationalId, FormMachineName, FormSGST, FormCGST, FormIGST, FormGST, FormCESS,
             FormTaxableAmt, FormNonTaxableAmt, FormQuantity, FormAmount, FormPOS, FormLocation,
             FormSession, FormSubFirm, FormFirm)
        VALUES
            (GETDATE(), @FormName, @FormOperation, @FormPrefix, @FormTransactionNo, @FormReferenceNo,
             @OperationalId, @FormMachineName, @FormSGST, @FormCGST, @FormIGST, @FormGST, @FormCESS,
             @FormTaxableAmt, @FormNonTaxableAmt, @FormQuantity, @FormAmount, @FormPOS, @FormLocation,
             @FormSession, @FormSubFirm, @FormFirm)
        SET @result = 'LOG SAVED'
        RETURN
    END
    SET @result = 'INVALID ACTION'
END
GO

-- The SMS gateway address for a message type, or NULL when none is configured (no SMS).
CREATE PROCEDURE CALLSMSAPI
    @APIType nvarchar(50) = NULL,
    @IsEnabled nvarchar(10) = NULL,
    @SMSAPI varchar(1000) = NULL OUTPUT
AS
BEGIN
    SET @SMSAPI = NULL
    SELECT TOP 1 @SMSAPI = SMSAPI
    FROM PCSNP_SMSAPI
    WHERE APIType = @APIType AND ISNULL(IsEnabled, '1') = ISNULL(@IsEnabled, '1')
END
GO

-- Scrap entry modified: the take-out rows it had claimed (status '11') get @TR_TyreStatus
-- ('22') before the scrap lines are rewritten.
CREATE PROCEDURE UPDATETS_STATUS
    @TR_TyreRefAgainst nvarchar(100) = NULL,
    @TR_TyreStatus nvarchar(50) = NULL
AS
BEGIN
    UPDATE PCSNP_TYREHISTORY
    SET TR_TyreStatus = @TR_TyreStatus
    WHERE TR_TyreRefAgainst = @TR_TyreRefAgainst AND TR_Type = 'TTO'
      AND ISNULL(TR_Status, 'C') <> 'D'
END
GO

-- Take-out entry modified: the fitment rows it had marked taken out (status '1') get
-- @TR_TyreStatus ('0') before the take-out lines are rewritten.
CREATE PROCEDURE UPDATETTO_STATUS
    @TR_TyreRefAgainst nvarchar(100) = NULL,
    @TR_TyreStatus nvarchar(50) = NULL
AS
BEGIN
    UPDATE PCSNP_TYREHISTORY
    SET TR_TyreStatus = @TR_TyreStatus
    WHERE TR_TyreRefAgainst = @TR_TyreRefAgainst AND TR_Type = 'TF'
      AND ISNULL(TR_Status, 'C') <> 'D'
END
GO

-- The cash in hand shown beside a "Cash" settlement mode (CLASS/RETURNCASHBAL): the cash
-- receipts minus the cash payments of the session and sub-firm, over the live settlement rows of
-- the forms the cash book report lists (receipt, payment, daybook, bill, maintenance, MH bill).
CREATE PROCEDURE RETURNCASHBAL
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @CashBal varchar(50) = NULL OUTPUT
AS
BEGIN
    DECLARE @Receipt decimal(18,2)
    DECLARE @Payment decimal(18,2)

    SELECT @Receipt = SUM(CASE WHEN SETTDBTYPE = 'RECEIPT' THEN ISNULL(SETTBILLAMOUNT, 0) ELSE 0 END),
           @Payment = SUM(CASE WHEN SETTDBTYPE = 'PAYMENT' THEN ISNULL(SETTBILLAMOUNT, 0) ELSE 0 END)
    FROM PCSNP_SETTBILLMASTER
    WHERE SETTBILLMODE = 'Cash' AND SETTBILLSTATUS = 'COMPLETED'
      AND SETTFORM IN ('AR SETTLEMENT', 'AS SETTLEMENT', 'DB SETTLEMENT', 'BILL', 'VM', 'BILL-MH')
      AND SESSION = @Session AND SUBFIRM = @SubFirm

    SET @CashBal = CONVERT(varchar(50), CONVERT(decimal(18,2), ISNULL(@Receipt, 0) - ISNULL(@Payment, 0)))
END
GO
