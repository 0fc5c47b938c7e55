/*
 * Checks whether a bill's date lies between the dates of its nearest lower-numbered and
 * higher-numbered bills in PCSNP_TRIPHISTORY that have the same prefix, session, sub-firm and firm
 * and a type from a comma-separated list. One T-SQL batch does all the work: it rejects a bill
 * number that does not start with the prefix or whose remainder is not all digits, turns that
 * remainder into an integer, finds both neighbours, compares dates and selects a single row. The
 * C# method binds the parameters, opens the connection only if it was closed, copies the row into
 * its out values and then puts the connection back as it found it.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace TRANSPORTMANAGEMENTSOFTWARE.CLASS
{
    internal class BillDateInSequence
    {
        /// <summary>
        /// A neighbour's date is the earliest TH_Date among its rows (MIN grouped by TH_No).
        /// Example: prefix "TR", bill "TR15", TR12 dated the 3rd and TR20 dated the 10th give
        /// previous = 3rd and next = 10th. A date of the 5th is valid and the 11th is not. Equal
        /// dates pass because both comparisons are strict. If neither neighbour exists the result
        /// is true. A badly formed bill number gives false with both dates null.
        /// </summary>
        public static bool IsBillDateInSequence(SqlConnection con, string billPrefix, string billNo, DateTime billDate, string thTypes, string billSession, string billSubFirm, string billFirm, out DateTime? previousDate, out DateTime? nextDate)
        {
            // Out values must be set before any return or throw, and stay null when the row holds
            // NULL or no row is read.
            previousDate = null;
            nextDate = null;

            using (SqlCommand cmd = new SqlCommand(@"
        DECLARE @BillNumber INT;
        DECLARE @PreviousDate DATETIME;
        DECLARE @NextDate DATETIME;
        DECLARE @IsValid BIT;

        -- Validate Prefix
        IF LEFT(@BillNo, LEN(@BillPrefix)) <> @BillPrefix
        BEGIN
            SELECT
                CAST(0 AS BIT) AS IsValid,
                NULL AS PreviousDate,
                NULL AS NextDate;
            RETURN;
        END;

        -- Validate Bill Number
        IF STUFF(@BillNo, 1, LEN(@BillPrefix), '') LIKE '%[^0-9]%'
        BEGIN
            SELECT
                CAST(0 AS BIT) AS IsValid,
                NULL AS PreviousDate,
                NULL AS NextDate;
            RETURN;
        END;

        SET @BillNumber =
            CONVERT(
                INT,
                STUFF(@BillNo, 1, LEN(@BillPrefix), '')
            );

        -- Previous Bill
        SELECT TOP 1
            @PreviousDate = X.BillDate
        FROM
        (
            SELECT
                TH_No,
                CONVERT(
                    INT,
                    STUFF(
                        TH_No,
                        1,
                        LEN(@BillPrefix),
                        ''
                    )
                ) AS BillNumber,
                MIN(TH_Date) AS BillDate
            FROM PCSNP_TRIPHISTORY
            WHERE TH_Prefix = @BillPrefix
              AND TH_Date IS NOT NULL 
              AND [Session] = @BillSession AND SubFirm = @BillSubFirm AND Firm = @BillFirm
              AND CHARINDEX(
                    ',' + LTRIM(RTRIM(TH_Type)) + ',',
                    ',' + @TH_Types + ','
                  ) > 0
              AND STUFF(
                    TH_No,
                    1,
                    LEN(@BillPrefix),
                    ''
                  ) NOT LIKE '%[^0-9]%'
            GROUP BY TH_No
        ) X
        WHERE X.BillNumber < @BillNumber
        ORDER BY X.BillNumber DESC;

        -- Next Bill
        SELECT TOP 1
            @NextDate = X.BillDate
        FROM
        (
            SELECT
                TH_No,
                CONVERT(
                    INT,
                    STUFF(
                        TH_No,
                        1,
                        LEN(@BillPrefix),
                        ''
                    )
                ) AS BillNumber,
                MIN(TH_Date) AS BillDate
            FROM PCSNP_TRIPHISTORY
            WHERE TH_Prefix = @BillPrefix
              AND TH_Date IS NOT NULL 
              AND [Session] = @BillSession AND SubFirm = @BillSubFirm AND Firm = @BillFirm
              AND CHARINDEX(
                    ',' + LTRIM(RTRIM(TH_Type)) + ',',
                    ',' + @TH_Types + ','
                  ) > 0
              AND STUFF(
                    TH_No,
                    1,
                    LEN(@BillPrefix),
                    ''
                  ) NOT LIKE '%[^0-9]%'
            GROUP BY TH_No
        ) X
        WHERE X.BillNumber > @BillNumber
        ORDER BY X.BillNumber;

        -- Validate Date
        SET @IsValid = 1;

        IF @PreviousDate IS NOT NULL
           AND @BillDate < @PreviousDate
        BEGIN
            SET @IsValid = 0;
        END;

        IF @NextDate IS NOT NULL
           AND @BillDate > @NextDate
        BEGIN
            SET @IsValid = 0;
        END;

        -- Return validation and allowed date range
        SELECT
            @IsValid AS IsValid,
            @PreviousDate AS PreviousDate,
            @NextDate AS NextDate;
    ", con))
            {
                cmd.Parameters.Add("@BillPrefix", SqlDbType.NVarChar, 100).Value = billPrefix;
                cmd.Parameters.Add("@BillNo", SqlDbType.NVarChar, 100).Value = billNo;
                cmd.Parameters.Add("@BillDate", SqlDbType.DateTime).Value = billDate;
                cmd.Parameters.Add("@BillSession", SqlDbType.NVarChar, 12).Value = billSession;
                cmd.Parameters.Add("@BillSubFirm", SqlDbType.NVarChar, 130).Value = billSubFirm;
                cmd.Parameters.Add("@BillFirm", SqlDbType.NVarChar, 130).Value = billFirm;
                // The batch wraps both TH_Type and this list in commas and uses CHARINDEX, so
                // "A,B" matches type "B" but not "AB". Only TH_Type is trimmed, so the list
                // entries must not have spaces around the commas.
                cmd.Parameters.Add("@TH_Types", SqlDbType.NVarChar, 1000).Value = thTypes;

                // A connection the caller already opened is left open; the finally block closes
                // only a connection this method opened.
                bool wasOpen = con.State == ConnectionState.Open;

                try
                {
                    if (!wasOpen)
                        con.Open();

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // Every path through the batch, including the early format rejections,
                        // selects exactly one row.
                        if (reader.Read())
                        {
                            bool isValid = Convert.ToBoolean(reader["IsValid"]);

                            if (reader["PreviousDate"] != DBNull.Value)
                                previousDate = Convert.ToDateTime(reader["PreviousDate"]);

                            if (reader["NextDate"] != DBNull.Value)
                                nextDate = Convert.ToDateTime(reader["NextDate"]);

                            return isValid;
                        }
                    }

                    // This is reached only if the batch gives no row.
                    return false;
                }
                finally
                {
                    if (!wasOpen && con.State == ConnectionState.Open)
                        con.Close();
                }
            }
        }
    }
}
