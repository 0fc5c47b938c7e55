-- Number series: GET<X>SERIES shows the next number of a series, GETCURR<X>SERIES hands it out
-- at save time and advances it. Every series is a row of PCSNP_TRANSACTION (Prefix, Reference_No
-- kept as text) per session, sub-firm and firm; DAYBOOK HEAD, EMPLOYEE CODE and Visitor Code are
-- per firm only. GETPAYMENTSERIES/GETRECEIPTSERIES and their GETCURR forms are the names that
-- DAYBOOKMANAGEMENT builds from its type combo.

-- The two procedures every series procedure below hands on to. SERIES_SHOW shows the next number
-- without using it up (with its prefix where @WithPrefix is 1); SERIES_TAKE hands out the current
-- number for a save and advances the series by one. The update only succeeds while the number is
-- still the one read, so two saves at the same moment never get the same number. @PerFirm 1: the
-- series is kept per firm only (no session or sub-firm).
CREATE PROCEDURE SERIES_SHOW
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @PerFirm int = 0,
    @WithPrefix int = 0,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix,
        @CurrNo = CASE WHEN @WithPrefix = 1 THEN ISNULL(Prefix, '') ELSE '' END + CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = @Transaction_Description
      AND Firm = @Firm
      AND (@PerFirm = 1 OR (Session = @Session AND SubFirm = @SubFirm))
END
GO

CREATE PROCEDURE SERIES_TAKE
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @PerFirm int = 0,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    DECLARE @No int
    DECLARE @Prefix varchar(30)
    DECLARE @Done int
    SET @Done = 0
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    WHILE @Done = 0
    BEGIN
        SET @No = NULL
        SET @Prefix = NULL
        SELECT TOP 1 @Prefix = Prefix, @No = CONVERT(int, Reference_No)
        FROM PCSNP_TRANSACTION
        WHERE Transaction_Description = @Transaction_Description
          AND Firm = @Firm
          AND (@PerFirm = 1 OR (Session = @Session AND SubFirm = @SubFirm))
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = @Transaction_Description
          AND Firm = @Firm
          AND (@PerFirm = 1 OR (Session = @Session AND SubFirm = @SubFirm))
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
END
GO

-- Shows the next number of the 'AR Receipt' series (per session, sub-firm and firm) without using it up.
CREATE PROCEDURE GETARRECEIPTSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'AR Receipt')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'AR Receipt' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRARRECEIPTSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'AR Receipt')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'AS Payment' series (per session, sub-firm and firm) without using it up.
CREATE PROCEDURE GETASPAYMENTSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'AS Payment')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'AS Payment' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRASPAYMENTSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'AS Payment')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'BANK ENTRY' series (per session, sub-firm and firm) without using it up.
CREATE PROCEDURE GETBANKENTRYSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'BANK ENTRY')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'BANK ENTRY' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRBANKENTRYSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'BANK ENTRY')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'Bill' series (per session, sub-firm and firm) without using it up.
-- The number comes with its prefix, as the screens check it against the prefix (MATCHINVOICEPREFIX,
-- BillDateInSequence); the save takes the number from the GETCURR procedure.
CREATE PROCEDURE GETBILLSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'Bill')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 1, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'Bill' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRBILLSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'Bill')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'CN Reference' series (per session, sub-firm and firm) without using it up.
CREATE PROCEDURE GETCNREFERENCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'CN Reference')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'CN Reference' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRCNREFERENCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'CN Reference')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'CONSIGNMENT NOTE' series (per session, sub-firm and firm) without using it up.
CREATE PROCEDURE GETCONSIGNMENTNOTESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'CONSIGNMENT NOTE')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'CONSIGNMENT NOTE' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRCONSIGNMENTNOTESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'CONSIGNMENT NOTE')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'BILTY' series (per session, sub-firm and firm) without using it up.
CREATE PROCEDURE GETBILTYSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'BILTY')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'BILTY' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRBILTYSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'BILTY')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'CONSIGNMENT' series (per session, sub-firm and firm) without using it up.
CREATE PROCEDURE GETCONSIGNMENTSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'CONSIGNMENT')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'CONSIGNMENT' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRCONSIGNMENTSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'CONSIGNMENT')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'DAYBOOK HEAD' series (per firm) without using it up.
CREATE PROCEDURE GETDAYBOOKSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'DAYBOOK HEAD')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 1, 1, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'DAYBOOK HEAD' series (per firm) for a save and advances it.
CREATE PROCEDURE GETCURRDAYBOOKSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'DAYBOOK HEAD')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 1, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'DN Reference' series (per session, sub-firm and firm) without using it up.
CREATE PROCEDURE GETDNREFERENCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'DN Reference')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'DN Reference' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRDNREFERENCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'DN Reference')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'EMPLOYEE CODE' series (per firm) without using it up.
CREATE PROCEDURE GETEMPLOYEESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'EMPLOYEE CODE')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 1, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'EMPLOYEE CODE' series (per firm) for a save and advances it.
CREATE PROCEDURE GETCURREMPLOYEESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'EMPLOYEE CODE')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 1, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'Salary Reference' series (per session, sub-firm and firm) without using it up.
CREATE PROCEDURE GETEMPSALREFSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'Salary Reference')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'Salary Reference' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURREMPSALREFSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'Salary Reference')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'GE Reference' series (per session, sub-firm and firm) without using it up.
CREATE PROCEDURE GETGEREFERENCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'GE Reference')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'GE Reference' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRGEREFERENCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'GE Reference')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'Inward Reference' series (per session, sub-firm and firm) without using it up.
CREATE PROCEDURE GETINWARDREFERENCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'Inward Reference')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'Inward Reference' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRINWARDREFERENCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'Inward Reference')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'Journal Voucher' series (per session, sub-firm and firm) without using it up.
CREATE PROCEDURE GETJOURNALVOUCHERSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'Journal Voucher')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'Journal Voucher' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRJOURNALVOUCHERSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'Journal Voucher')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'VEHICLE MAINTENANCE' series (per session, sub-firm and firm) without using it up.
CREATE PROCEDURE GETMAINTENANCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'VEHICLE MAINTENANCE')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'VEHICLE MAINTENANCE' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRMAINTENANCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'VEHICLE MAINTENANCE')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'PR Reference' series (per session, sub-firm and firm) without using it up.
CREATE PROCEDURE GETPRREFERENCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'PR Reference')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'PR Reference' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRPRREFERENCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'PR Reference')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'IS Reference' series (per session, sub-firm and firm) without using it up.
CREATE PROCEDURE GETISREFERENCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'IS Reference')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'IS Reference' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRISREFERENCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'IS Reference')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'SR Reference' series (per session, sub-firm and firm) without using it up.
-- The number comes with its prefix, as the screen checks it against the prefix (BillDateInSequence);
-- the save takes the number from the GETCURR procedure.
CREATE PROCEDURE GETSRREFERENCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'SR Reference')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 1, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'SR Reference' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRSRREFERENCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'SR Reference')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'OUTWARD TRIP HISTORY' series (per session, sub-firm and firm) without using it up.
CREATE PROCEDURE GETTRIPSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'OUTWARD TRIP HISTORY')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'OUTWARD TRIP HISTORY' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRTRIPSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'OUTWARD TRIP HISTORY')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'TF Reference' series (per session, sub-firm and firm) without using it up.
CREATE PROCEDURE GETTYREFITMENTSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'TF Reference')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'TF Reference' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRTYREFITMENTSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'TF Reference')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'TP Reference' series (per session, sub-firm and firm) without using it up.
CREATE PROCEDURE GETTYREPURCHASESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'TP Reference')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'TP Reference' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRTYREPURCHASESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'TP Reference')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'TM Reference' series (per session, sub-firm and firm) without using it up.
CREATE PROCEDURE GETTYREMAINTENANCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'TM Reference')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'TM Reference' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRTYREMAINTENANCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'TM Reference')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'TS Reference' series (per session, sub-firm and firm) without using it up.
CREATE PROCEDURE GETTYRESCRAPSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'TS Reference')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'TS Reference' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRTYRESCRAPSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'TS Reference')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'TTO Reference' series (per session, sub-firm and firm) without using it up.
CREATE PROCEDURE GETTYRETAKEOUTSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'TTO Reference')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'TTO Reference' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRTYRETAKEOUTSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'TTO Reference')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'PAYMENT' series (per session, sub-firm and firm) without using it up.
CREATE PROCEDURE GETPAYMENTSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'PAYMENT')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'PAYMENT' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRPAYMENTSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'PAYMENT')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Shows the next number of the 'RECEIPT' series (per session, sub-firm and firm) without using it up.
CREATE PROCEDURE GETRECEIPTSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'RECEIPT')
    EXEC SERIES_SHOW @Transaction_Description, @Session, @SubFirm, @Firm, 0, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'RECEIPT' series (per session, sub-firm and firm) for a save and advances it.
CREATE PROCEDURE GETCURRRECEIPTSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'RECEIPT')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 0, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO

-- Hands out the current number of the 'Visitor Code' series (per firm) for a save and advances it.
CREATE PROCEDURE GETCURRVISITORID
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
    @CurrPrefix varchar(30) = NULL OUTPUT,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    SET @Transaction_Description = ISNULL(@Transaction_Description, 'Visitor Code')
    EXEC SERIES_TAKE @Transaction_Description, @Session, @SubFirm, @Firm, 1, @CurrPrefix OUTPUT, @CurrNo OUTPUT
END
GO
