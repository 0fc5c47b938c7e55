-- Number series: GET<X>SERIES shows the next number of a series, GETCURR<X>SERIES hands it out
-- at save time and advances it. Every series is a row of PCSNP_TRANSACTION (Prefix, Reference_No
-- kept as text) per session, sub-firm and firm; DAYBOOK HEAD, EMPLOYEE CODE and Visitor Code are
-- per firm only. GETPAYMENTSERIES/GETRECEIPTSERIES and their GETCURR forms are the names that
-- DAYBOOKMANAGEMENT builds from its type combo.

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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'AR Receipt')
      AND Session = @Session
      AND SubFirm = @SubFirm
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'AR Receipt' series (per session, sub-firm and firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRARRECEIPTSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'AR Receipt')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'AR Receipt')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'AS Payment')
      AND Session = @Session
      AND SubFirm = @SubFirm
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'AS Payment' series (per session, sub-firm and firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRASPAYMENTSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'AS Payment')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'AS Payment')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'BANK ENTRY')
      AND Session = @Session
      AND SubFirm = @SubFirm
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'BANK ENTRY' series (per session, sub-firm and firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRBANKENTRYSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'BANK ENTRY')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'BANK ENTRY')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = ISNULL(Prefix, '') + CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'Bill')
      AND Session = @Session
      AND SubFirm = @SubFirm
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'Bill' series (per session, sub-firm and firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRBILLSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'Bill')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'Bill')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'CN Reference')
      AND Session = @Session
      AND SubFirm = @SubFirm
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'CN Reference' series (per session, sub-firm and firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRCNREFERENCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'CN Reference')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'CN Reference')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'CONSIGNMENT NOTE')
      AND Session = @Session
      AND SubFirm = @SubFirm
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'CONSIGNMENT NOTE' series (per session, sub-firm and firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRCONSIGNMENTNOTESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'CONSIGNMENT NOTE')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'CONSIGNMENT NOTE')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'BILTY')
      AND Session = @Session
      AND SubFirm = @SubFirm
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'BILTY' series (per session, sub-firm and firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRBILTYSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'BILTY')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'BILTY')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'CONSIGNMENT')
      AND Session = @Session
      AND SubFirm = @SubFirm
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'CONSIGNMENT' series (per session, sub-firm and firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRCONSIGNMENTSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'CONSIGNMENT')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'CONSIGNMENT')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    -- The screen shows only @CurrNo and keeps the head's name only while the id it shows is
    -- the one GETCURRDAYBOOKSERIES hands out at the save, so @CurrNo carries the prefix too.
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = Prefix + CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'DAYBOOK HEAD')
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'DAYBOOK HEAD' series (per firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRDAYBOOKSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'DAYBOOK HEAD')
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'DAYBOOK HEAD')
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'DN Reference')
      AND Session = @Session
      AND SubFirm = @SubFirm
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'DN Reference' series (per session, sub-firm and firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRDNREFERENCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'DN Reference')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'DN Reference')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'EMPLOYEE CODE')
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'EMPLOYEE CODE' series (per firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURREMPLOYEESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'EMPLOYEE CODE')
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'EMPLOYEE CODE')
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'Salary Reference')
      AND Session = @Session
      AND SubFirm = @SubFirm
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'Salary Reference' series (per session, sub-firm and firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURREMPSALREFSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'Salary Reference')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'Salary Reference')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'GE Reference')
      AND Session = @Session
      AND SubFirm = @SubFirm
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'GE Reference' series (per session, sub-firm and firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRGEREFERENCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'GE Reference')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'GE Reference')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'Inward Reference')
      AND Session = @Session
      AND SubFirm = @SubFirm
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'Inward Reference' series (per session, sub-firm and firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRINWARDREFERENCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'Inward Reference')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'Inward Reference')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'Journal Voucher')
      AND Session = @Session
      AND SubFirm = @SubFirm
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'Journal Voucher' series (per session, sub-firm and firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRJOURNALVOUCHERSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'Journal Voucher')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'Journal Voucher')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'VEHICLE MAINTENANCE')
      AND Session = @Session
      AND SubFirm = @SubFirm
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'VEHICLE MAINTENANCE' series (per session, sub-firm and firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRMAINTENANCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'VEHICLE MAINTENANCE')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'VEHICLE MAINTENANCE')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'PR Reference')
      AND Session = @Session
      AND SubFirm = @SubFirm
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'PR Reference' series (per session, sub-firm and firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRPRREFERENCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'PR Reference')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'PR Reference')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = ISNULL(Prefix, '') + CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'SR Reference')
      AND Session = @Session
      AND SubFirm = @SubFirm
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'SR Reference' series (per session, sub-firm and firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRSRREFERENCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'SR Reference')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'SR Reference')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'OUTWARD TRIP HISTORY')
      AND Session = @Session
      AND SubFirm = @SubFirm
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'OUTWARD TRIP HISTORY' series (per session, sub-firm and firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRTRIPSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'OUTWARD TRIP HISTORY')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'OUTWARD TRIP HISTORY')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'TF Reference')
      AND Session = @Session
      AND SubFirm = @SubFirm
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'TF Reference' series (per session, sub-firm and firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRTYREFITMENTSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'TF Reference')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'TF Reference')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'TM Reference')
      AND Session = @Session
      AND SubFirm = @SubFirm
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'TM Reference' series (per session, sub-firm and firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRTYREMAINTENANCESERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'TM Reference')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'TM Reference')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'TS Reference')
      AND Session = @Session
      AND SubFirm = @SubFirm
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'TS Reference' series (per session, sub-firm and firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRTYRESCRAPSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'TS Reference')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'TS Reference')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'TTO Reference')
      AND Session = @Session
      AND SubFirm = @SubFirm
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'TTO Reference' series (per session, sub-firm and firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRTYRETAKEOUTSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'TTO Reference')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'TTO Reference')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'PAYMENT')
      AND Session = @Session
      AND SubFirm = @SubFirm
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'PAYMENT' series (per session, sub-firm and firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRPAYMENTSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'PAYMENT')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'PAYMENT')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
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
    SET @CurrPrefix = NULL
    SET @CurrNo = NULL
    SELECT TOP 1 @CurrPrefix = Prefix, @CurrNo = CONVERT(varchar(30), Reference_No)
    FROM PCSNP_TRANSACTION
    WHERE Transaction_Description = ISNULL(@Transaction_Description, 'RECEIPT')
      AND Session = @Session
      AND SubFirm = @SubFirm
      AND Firm = @Firm
END
GO

-- Hands out the current number of the 'RECEIPT' series (per session, sub-firm and firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRRECEIPTSERIES
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'RECEIPT')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'RECEIPT')
          AND Session = @Session
          AND SubFirm = @SubFirm
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
END
GO

-- Hands out the current number of the 'Visitor Code' series (per firm) for a save and advances
-- the series by one. The update only succeeds while the number is still the one read, so two
-- saves at the same moment never get the same number.
CREATE PROCEDURE GETCURRVISITORID
    @Transaction_Description nvarchar(500) = NULL,
    @Session nvarchar(50) = NULL,
    @SubFirm nvarchar(200) = NULL,
    @Firm nvarchar(200) = NULL,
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
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'Visitor Code')
          AND Firm = @Firm
        IF @No IS NULL
            RETURN
        UPDATE PCSNP_TRANSACTION
        SET Reference_No = @No + 1
        WHERE Transaction_Description = ISNULL(@Transaction_Description, 'Visitor Code')
          AND Firm = @Firm
          AND CONVERT(int, Reference_No) = @No
        IF @@ROWCOUNT > 0
            SET @Done = 1
    END
    SET @CurrPrefix = @Prefix
    SET @CurrNo = CONVERT(varchar(30), @No)
END
GO
