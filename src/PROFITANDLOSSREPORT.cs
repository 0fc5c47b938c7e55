/*
 * Builds a profit and loss statement for one session, for the firm taken from the login window's
 * title, optionally narrowed to a sub-firm picked in the combo box, over the chosen date range.
 * Load reads the session and firm from the owning LOGIN form and fills the combo. The SHOW button
 * passes the pickers and the combo text to LoadProfitLoss, which runs one UNION ALL query, appends
 * Total and Net Profit or Net Loss rows, and binds the result to the grid. Double-clicking a grid
 * line matches its Particular text and opens a PLDETAILS dialog listing the entries behind that
 * figure, using a query with the same filters. The EXCEL button writes whatever the grid shows to
 * a temporary workbook and opens it. The session and organization fields stay empty until Load
 * sets them; while empty, they go to every query as NULL.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using ClosedXML.Excel;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    public partial class PROFITANDLOSSREPORT : Form
    {
        /// <summary>
        /// Form-level connection built in the constructor. Load and BINDCOMPANY fill through it,
        /// and each finally block closes it.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        /// <summary>
        /// Shared adapter field, replaced by each query run during Load. The report and detail
        /// methods use their own local adapters instead.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// ds holds the Load lookup result. dsCMPINFO holds the firm list and stays bound to the
        /// combo as its DataSource, so it must not be replaced while the combo shows it.
        /// </summary>
        DataSet ds, dsCMPINFO;
        DataTable dt, dtTTYPE;
        /// <summary>
        /// Supplies the connection string. The report and detail queries each open a fresh
        /// SqlConnection from dlac.SqlCon.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        ToolTip toolTip = new ToolTip();
        bool purchaseExpanded = false;

        String frmdt, todt, date, organization, session;

        /// <summary>
        /// The data access object is prepared first, because the form-level connection is built
        /// from dlac.SqlCon's connection string. InitializeComponent then creates the controls and
        /// wires their events.
        /// </summary>
        public PROFITANDLOSSREPORT()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form is shown. It reads the report context from the owner, binds the firm
        /// list, then preselects the organization whose User_Level is 'T'. Any failure, including
        /// an owner that is not a LOGIN form, is reported in a message box, and the form stays open
        /// with whatever was set so far.
        /// </summary>
        private void PROFITANDLOSSREPORT_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with a LOGIN window as Owner. With no owner, the cast
                // yields null and the next line throws; with another form type, the cast itself
                // throws. Both cases end in the generic catch.
                LOGIN VF = (LOGIN)this.Owner;
                // Copies the text of the login window's label9 and label13. session later becomes
                // the @Session filter in every query.
                date = VF.label9.Text;
                session = VF.label13.Text;
                // Takes the text after the first '->' in the owner's title, so a title of 'A->B'
                // gives 'B'. If the title has no '->', IndexOf returns -1 and Substring(1) keeps
                // everything but the first character. The result becomes @Firm.
                organization = VF.Text.Substring(VF.Text.IndexOf("->") + 2);
                // Binding must come before the default text is set below, because BINDCOMPANY sets
                // SelectedIndex to -1, which clears the combo's text.
                BINDCOMPANY();

                // Looks up the organization flagged with User_Level 'T'. When several rows match,
                // the first one returned is used. When none match, the combo stays empty, which
                // the report treats as no sub-firm filter.
                string str = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    // Sets Text rather than SelectedIndex. The text, not the selected item, is
                    // what btnOK and the detail methods read as the sub-firm.
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                cmbFIRM.Focus();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes the form-level connection used by the adapter. Calling Close on an
                // already closed SqlConnection has no effect.
                con.Close();
            }
        }

        /// <summary>
        /// Fills the firm combo with every Organization_Name in PCSNP_FIRM. When the table has no
        /// rows, the combo is left unbound with whatever items it had. Errors are shown in a
        /// message box and Load carries on.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string str = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(str, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    // After binding, the organization name column is displayed. Then the automatic
                    // first-item selection that binding makes is cleared, so no firm is chosen
                    // until Load or the user sets one.
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Reads the filters from the controls at click time and rebuilds the grid. Combo text that
        /// is blank or whitespace counts as no sub-firm, so the SubFirm conditions in the query
        /// pass for every row.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the date part is kept, so both bounds are midnight of the chosen days. These
            // nullables always hold a value here, so the query's '@FromDate IS NULL' and '@ToDate
            // IS NULL' branches are never taken from this button.
            DateTime? fromDate = dateFROM.Value.Date;
            DateTime? toDate = dateTO.Value.Date;
            string subfirm = string.IsNullOrWhiteSpace(cmbFIRM.Text.Trim()) ? null : cmbFIRM.Text.Trim();

            LoadProfitLoss(fromDate, toDate, subfirm);
        }

        /// <summary>
        /// Runs the summary query on its own connection, adds two computed rows in memory, and
        /// binds the table to dgvPL. Each UNION ALL branch is an aggregate without GROUP BY at its
        /// outer level, so it returns exactly one row even when nothing matches, with a NULL amount
        /// in that case. The query therefore yields eleven rows, and Total plus Net Profit or Net
        /// Loss make thirteen. A failing query leaves the grid as it was and shows the error
        /// message.
        /// </summary>
        private void LoadProfitLoss(DateTime? fromDate, DateTime? toDate, string subfirm)
        {
            try
            {
                // The first branch gives the balance carried in before @FromDate within the
                // session. TotalDr adds Cr-type opening balances of party and employee masters,
                // plus purchases, inward bills, VM, payments, Cr general entries and salaries
                // dated before @FromDate. TotalCr adds Dr-type opening balances, plus bills,
                // receipts, Dr general entries and sales before @FromDate. Only the larger side is
                // shown, as the difference: TotalDr 5000 and TotalCr 8000 give Credit 3000 and
                // Debit NULL, and equal totals give Debit 0. The later branches repeat these types
                // inside the range, debit lines first, then credit lines.
                string query = @"
SELECT 
    'Opening Balance' AS Particular,
    CASE 
        WHEN TotalCr > TotalDr THEN TotalCr - TotalDr
        ELSE NULL
    END AS Credit,
    CASE 
        WHEN TotalDr >= TotalCr THEN TotalDr - TotalCr
        ELSE NULL
    END AS Debit
FROM (
    SELECT
        ISNULL((
            SELECT SUM(OpnCredit)
            FROM PCSNP_POPNBAL
            WHERE (OpnPForm='PartyMaster' or OpnPForm='EmployeeMaster')
              AND OpnActive = 'Active'
              AND OpnBalType = 'Cr'
            AND OpnSession=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR OpnSubFirm = @SubFirm)
      AND (@Firm IS NULL OR @Firm = '' OR OpnFirm = @Firm)
        ), 0) 
+

ISNULL((SELECT SUM(TotalAmount + RoundOff) AS Debit 
    
FROM (
    SELECT 
        SUM(TH_Amount) AS TotalAmount, 
        ISNULL(MAX(TH_RoundOff), 0) AS RoundOff
    FROM PCSNP_TRIPHISTORY
    WHERE TH_Type = 'Purchase' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
      AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
      AND TH_Date < @FromDate
    GROUP BY TH_No
) as PurchaseSummary), 0) 

+

ISNULL((SELECT SUM(MaxAmount) AS Debit
FROM (
    SELECT 
        MAX(TH_Amount) AS MaxAmount
    FROM PCSNP_TRIPHISTORY
    WHERE TH_Type = 'INWARD BILL' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
      AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
      AND TH_Date < @FromDate
    GROUP BY TH_No
) AS InwardBillSummary),0)

	  +

	  ISNULL((SELECT SUM(TH_Amount)
FROM PCSNP_TRIPHISTORY 
WHERE TH_Type = 'VM' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
      AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
      AND TH_Date < @FromDate),0)

	  +

	  ISNULL((SELECT SUM(TH_Amount)
FROM PCSNP_TRIPHISTORY 
WHERE TH_Type = 'Payment' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
      AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
      AND TH_Date < @FromDate),0)

	  +

ISNULL((SELECT SUM(TH_Amount)
FROM PCSNP_TRIPHISTORY 
WHERE TH_Type = 'GE' AND TH_EntryType = 'Cr' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
      AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
      AND TH_Date < @FromDate),0)

+

	 ISNULL((SELECT SUM(EmpNetSalary)
FROM PCSNP_EMPSALARYSHEET 
WHERE Type = 'Salary'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
      AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
      AND SalaryDate < @FromDate),0)
AS TotalDr,

        ISNULL((
            SELECT SUM(OpnDebit)
            FROM PCSNP_POPNBAL
           WHERE (OpnPForm='PartyMaster' or OpnPForm='EmployeeMaster')
              AND OpnActive = 'Active'
              AND OpnBalType = 'Dr'
            AND OpnSession=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR OpnSubFirm = @SubFirm)
      AND (@Firm IS NULL OR @Firm = '' OR OpnFirm = @Firm)
        ), 0) 

		+

		ISNULL((SELECT 
    SUM(MaxAmount) AS Credit
FROM (
    SELECT 
        MAX(TH_Amount) AS MaxAmount
    FROM PCSNP_TRIPHISTORY
    WHERE TH_Type = 'Bill' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
      AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
      AND TH_Date < @FromDate
    GROUP BY TH_No
) AS BillSummary),0)

+

ISNULL((SELECT SUM(TH_Amount)
FROM PCSNP_TRIPHISTORY 
WHERE TH_Type = 'Receipt' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
      AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
      AND TH_Date < @FromDate
	  ), 0)

+

	  ISNULL((SELECT SUM(TH_Amount)
FROM PCSNP_TRIPHISTORY 
WHERE TH_Type = 'GE' AND TH_EntryType = 'Dr' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
      AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
      AND TH_Date < @FromDate
	  ), 0)

	  +

	  ISNULL((SELECT 
    SUM(MaxAmount) AS Credit
FROM (
    SELECT 
        MAX(TH_Amount) AS MaxAmount
FROM PCSNP_TRIPHISTORY 
WHERE TH_Type = 'SALE' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
      AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
      AND TH_Date < @FromDate
 GROUP BY TH_No
	  ) AS SaleSummary), 0)
         AS TotalCr
) AS OpeningNet


UNION ALL

      SELECT 
    'Purchase' AS Particular, 
    NULL AS Credit,
SUM(TotalAmount + RoundOff) AS Debit
FROM (
    SELECT 
        SUM(TH_Amount) AS TotalAmount, 
        ISNULL(MAX(TH_RoundOff), 0) AS RoundOff
    FROM PCSNP_TRIPHISTORY
    WHERE TH_Type = 'Purchase' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
      AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
      AND (@FromDate IS NULL OR TH_Date >= @FromDate)
      AND (@ToDate IS NULL OR TH_Date <= @ToDate)
    GROUP BY TH_No
) AS PurchaseSummary

UNION ALL

SELECT 
    'Inward Bill' AS Particular, 
    NULL AS Credit, 
    SUM(MaxAmount) AS Debit
FROM (
    SELECT 
        MAX(TH_Amount) AS MaxAmount
    FROM PCSNP_TRIPHISTORY
    WHERE TH_Type = 'INWARD BILL' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
      AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
      AND (@FromDate IS NULL OR TH_Date >= @FromDate)
      AND (@ToDate IS NULL OR TH_Date <= @ToDate)
    GROUP BY TH_No
) AS InwardBillSummary

UNION ALL

SELECT 'Vehicle Maintenance (VM)', NULL, SUM(TH_Amount)
FROM PCSNP_TRIPHISTORY 
WHERE TH_Type = 'VM' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
  AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
  AND (@FromDate IS NULL OR TH_Date >= @FromDate)
  AND (@ToDate IS NULL OR TH_Date <= @ToDate)

UNION ALL
SELECT 'Payment', NULL, SUM(TH_Amount)
FROM PCSNP_TRIPHISTORY 
WHERE TH_Type = 'Payment' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
  AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
  AND (@FromDate IS NULL OR TH_Date >= @FromDate)
  AND (@ToDate IS NULL OR TH_Date <= @ToDate)

UNION ALL
SELECT 'General Entry Cr', NULL, SUM(TH_Amount)
FROM PCSNP_TRIPHISTORY 
WHERE TH_Type = 'GE' AND TH_EntryType = 'Cr' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
  AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
  AND (@FromDate IS NULL OR TH_Date >= @FromDate)
  AND (@ToDate IS NULL OR TH_Date <= @ToDate)

UNION ALL

SELECT 'Salary Expenses', NULL, SUM(EmpNetSalary)
FROM PCSNP_EMPSALARYSHEET 
WHERE Type = 'Salary'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
  AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
  AND (@FromDate IS NULL OR SalaryDate >= @FromDate)
  AND (@ToDate IS NULL OR SalaryDate <= @ToDate)

UNION ALL

SELECT 
    'Outward Bill' AS Particular, 
    SUM(MaxAmount) AS Credit, 
    NULL AS Debit
FROM (
    SELECT 
        MAX(TH_Amount) AS MaxAmount
    FROM PCSNP_TRIPHISTORY
    WHERE TH_Type = 'BILL' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
      AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
      AND (@FromDate IS NULL OR TH_Date >= @FromDate)
      AND (@ToDate IS NULL OR TH_Date <= @ToDate)
    GROUP BY TH_No
) AS BillSummary

UNION ALL

SELECT 'Sale Entry', SUM(MaxAmount) AS Credit, 
    NULL AS Debit
FROM (
    SELECT 
        MAX(TH_Amount) AS MaxAmount
FROM PCSNP_TRIPHISTORY 
WHERE TH_Type = 'SALE' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
  AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
  AND (@FromDate IS NULL OR TH_Date >= @FromDate)
  AND (@ToDate IS NULL OR TH_Date <= @ToDate)
GROUP BY TH_No
) AS SaleSummary

UNION ALL

SELECT 'Receipt', SUM(TH_Amount), NULL
FROM PCSNP_TRIPHISTORY 
WHERE TH_Type = 'Receipt' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
  AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
  AND (@FromDate IS NULL OR TH_Date >= @FromDate)
  AND (@ToDate IS NULL OR TH_Date <= @ToDate)

UNION ALL

SELECT 'General Entry Dr', SUM(TH_Amount), NULL
FROM PCSNP_TRIPHISTORY 
WHERE TH_Type = 'GE' AND TH_EntryType = 'Dr' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
  AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
  AND (@FromDate IS NULL OR TH_Date >= @FromDate)
  AND (@ToDate IS NULL OR TH_Date <= @ToDate)
    ";

                // Opens a separate connection for this query, which is disposed when the using
                // block ends. The field con closed in finally is a different object.
                using (SqlConnection con = new SqlConnection(dlac.SqlCon.ConnectionString))
                using (SqlCommand cmd = new SqlCommand(query, con))
                {
                    // Empty values are sent as DBNull. For @SubFirm and @Firm, the query then
                    // skips that filter. Session, however, is compared with '=', so a NULL
                    // @Session matches no row and every amount comes back NULL.
                    cmd.Parameters.AddWithValue("@Session", string.IsNullOrEmpty(session) ? (object)DBNull.Value : session);
                    // subfirm is null when the combo was blank, and organization comes from the
                    // owner's title. Together they filter the SubFirm and Firm columns, or
                    // OpnSubFirm and OpnFirm for opening balances.
                    cmd.Parameters.AddWithValue("@SubFirm", string.IsNullOrEmpty(subfirm) ? (object)DBNull.Value : subfirm);
                    cmd.Parameters.AddWithValue("@Firm", string.IsNullOrEmpty(organization) ? (object)DBNull.Value : organization);
                    cmd.Parameters.AddWithValue("@FromDate", fromDate.HasValue ? (object)fromDate.Value : DBNull.Value);
                    cmd.Parameters.AddWithValue("@ToDate", toDate.HasValue ? (object)toDate.Value : DBNull.Value);
                    

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    DataTable dt = new DataTable();
                    // Purchases are totalled per TH_No as the sum of their amounts plus their
                    // largest round-off. Inward bills, bills and sales take the largest TH_Amount
                    // per TH_No, so a document spread over several rows counts once. VM, payments,
                    // receipts, general entries and salaries simply sum every matching row. Trip
                    // history rows with TH_THStatus 'D' are left out everywhere.
                    da.Fill(dt);

                    // Adds every non-NULL Debit in the query rows. This includes the opening
                    // balance when it falls on the debit side; Convert.ToDecimal turns each
                    // database value into a decimal.
                    decimal totalDr = dt.AsEnumerable()
                                     .Where(r => r["Debit"] != DBNull.Value)
                                     .Sum(r => Convert.ToDecimal(r["Debit"]));

                    // Same as the debit total, for the Credit column, including a credit-side
                    // opening balance.
                    decimal totalCr = dt.AsEnumerable()
                                     .Where(r => r["Credit"] != DBNull.Value)
                                     .Sum(r => Convert.ToDecimal(r["Credit"]));

                    // The totals above were taken before this row is appended, so the row is not
                    // counted in itself. It goes after the ledger rows so it shows below them.
                    DataRow totalRow = dt.NewRow();
                    totalRow["Particular"] = "Total";
                    totalRow["Debit"] = totalDr;
                    totalRow["Credit"] = totalCr;
                    dt.Rows.Add(totalRow);

                    // --- 2. Add Profit / Loss row ---
                    DataRow profitLossRow = dt.NewRow();
                    // Credits minus debits. totalCr 15000 and totalDr 10000 give 5000, shown as
                    // 'Net Profit' with 5000 in Credit. totalCr 7000 and totalDr 9000 give -2000,
                    // shown as 'Net Loss' with 2000 in Debit. A zero difference counts as Net
                    // Profit with Credit 0, and the other column of this row stays DBNull.
                    decimal profit = totalCr - totalDr;
                    profitLossRow["Particular"] = profit >= 0 ? "Net Profit" : "Net Loss";
                    if (profit >= 0) profitLossRow["Credit"] = profit;
                    else profitLossRow["Debit"] = Math.Abs(profit);
                    dt.Rows.Add(profitLossRow);

                    // Binding replaces any earlier result. The column names Particular, Credit and
                    // Debit come from the first branch of the query, which is why they can be
                    // looked up by name here and in the double-click handler.
                    dgvPL.DataSource = dt;
                    // Formats are set after binding because the columns exist only once DataSource
                    // is assigned. N2 shows two decimals with digit grouping, and right alignment
                    // lines the figures up.
                    dgvPL.Columns["Debit"].DefaultCellStyle.Format = "N2";
                    dgvPL.Columns["Credit"].DefaultCellStyle.Format = "N2";
                    dgvPL.Columns["Debit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvPL.Columns["Credit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Exports the grid as it stands, Total and Net Profit or Net Loss rows included, to a new
        /// workbook in the temp folder, then opens it with the program registered for .xlsx.
        /// Nothing happens when the grid has no rows, for example before SHOW has been clicked.
        /// </summary>
        private void btnEXCEL_Click(object sender, EventArgs e)
        {
            try
            {
                // Ticks give each export its own file name, so earlier exports remain in the temp
                // folder untouched.
                string tempPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), $"Export_{DateTime.Now.Ticks}.xlsx");

                if (dgvPL.Rows.Count > 0)
                {
                    using (var wb = new XLWorkbook())
                    {
                        var ws = wb.Worksheets.Add("PROFIT LOSS");
                        // The column count sets the width of the merged title rows so they span
                        // exactly the data columns.
                        int totalCols = dgvPL.Columns.Count;

                        // Rows 1 to 3 hold the firm text, the report title and the period, each
                        // merged across all columns. The header row follows in row 4 and data
                        // starts at row 5.
                        var companyCell = ws.Range(1, 1, 1, totalCols).Merge();
                        companyCell.Value = cmbFIRM.Text.Trim();
                        companyCell.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        companyCell.Style.Font.Bold = true;
                        companyCell.Style.Font.FontSize = 16;
                        companyCell.Style.Alignment.WrapText = true;

                        var titleCell = ws.Range(2, 1, 2, totalCols).Merge();
                        titleCell.Value = "PROFIT AND LOSS REPORT";
                        titleCell.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        titleCell.Style.Font.Bold = true;
                        titleCell.Style.Font.FontSize = 12;
                        titleCell.Style.Alignment.WrapText = true;

                        var datepickercell = ws.Range(3, 1, 3, totalCols).Merge();
                        // The pickers' Text follows their 'dd MMMM yyyy' custom format, so the
                        // period is written as the user sees it on screen.
                        datepickercell.Value = "Report Period From: " + dateFROM.Text + " to " + dateTO.Text;
                        datepickercell.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        datepickercell.Style.Font.Bold = false;
                        datepickercell.Style.Font.FontSize = 11;
                        datepickercell.Style.Alignment.WrapText = true;


                        // Header texts come from the grid columns in display order: Particular,
                        // Credit, Debit.
                        for (int col = 0; col < totalCols; col++)
                        {
                            var cell = ws.Cell(4, col + 1);
                            cell.Value = dgvPL.Columns[col].HeaderText;
                            cell.Style.Font.Bold = true;
                            cell.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            cell.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            cell.Style.Alignment.WrapText = true;
                        }

                        // Grid row r lands in worksheet row r + 5, below the three title rows and
                        // the header row.
                        for (int row = 0; row < dgvPL.Rows.Count; row++)
                        {
                            for (int col = 0; col < totalCols; col++)
                            {
                                var val = dgvPL.Rows[row].Cells[col].Value;
                                // Each value is written as its ToString text, so figures arrive as
                                // text without the grid's N2 formatting. DBNull becomes an empty
                                // string.
                                ws.Cell(row + 5, col + 1).Value = val?.ToString();
                            }
                        }

                        // Sizing runs after all cells are filled, so widths and heights fit the
                        // longest text, including the wrapped merged titles.
                        ws.Columns().AdjustToContents();
                        ws.Rows().AdjustToContents();

                        wb.SaveAs(tempPath);
                        // UseShellExecute makes the system open the file with its associated
                        // application instead of trying to run it.
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(tempPath) { UseShellExecute = true });
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows the full exception text, stack trace included, rather than only the
                // message as the other handlers do.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Asks for confirmation before closing. Cancel leaves the form open with its current
        /// report.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (result == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Same confirmation as btnCLOSE, for the toolbar's close button.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult result2 = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (result2 == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so Enter and Escape reach this handler before the focused
        /// control handles them.
        /// </summary>
        private void PROFITANDLOSSREPORT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // SuppressKeyPress keeps the Enter from reaching the focused control as a key
                // press. Focus then moves to the next tab stop in tab order, wrapping after the
                // last.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            // Escape asks before closing. The return ends the handler whether or not the user
            // confirms.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult result = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (result == DialogResult.OK)
                {
                    this.Close();
                }
                return;
            }
        }

        /// <summary>
        /// Marks every typed character as handled, so the combo's text can't be typed or edited
        /// from the keyboard. A firm has to be chosen from the drop-down list.
        /// </summary>
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Clears the selection that binding leaves on the first cell, so no row appears
        /// highlighted after each refresh.
        /// </summary>
        private void dgvPL_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvPL.ClearSelection();
        }

        /// <summary>
        /// Single clicks need no action; detail lists open on double-click.
        /// </summary>
        private void dgvPL_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Opens the detail dialog for the double-clicked line. Matching is by the exact Particular
        /// text produced in LoadProfitLoss, so renaming a label there needs the same change here.
        /// Opening Balance, Total and the Net Profit or Net Loss rows match no case and do nothing.
        /// </summary>
        private void dgvPL_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when a column header is double-clicked.
            if (e.RowIndex < 0) return;

            // Reads the cell by the Particular column name. A null value gives a null string,
            // which matches no case.
            string particular = dgvPL.Rows[e.RowIndex].Cells["Particular"].Value?.ToString();

            // The labels are all different, so at most one of these independent checks succeeds
            // per double-click.
            if (particular == "Purchase")
            {
                ShowPurchasePopup();
            }
            if (particular == "Inward Bill")
            {
                ShowIBPopup();
            }
            if (particular == "Vehicle Maintenance (VM)")
            {
                ShowVMPopup();
            }
            if (particular == "Payment")
            {
                ShowPaymentPopup();
            }
            if (particular == "General Entry Dr")
            {
                ShowGEDRPopup();
            }
            if (particular == "Salary Expenses")
            {
                ShowSalaryExpensesPopup();
            }
            if (particular == "Outward Bill")
            {
                ShowOBPopup();
            }
            if (particular == "Sale Entry")
            {
                ShowSEPopup();
            }
            if (particular == "Receipt")
            {
                ShowReceiptPopup();
            }
            if (particular == "General Entry Cr")
            {
                ShowGECRPopup();
            }
        }

        /// <summary>
        /// Lists each purchase document in the period with its party, dates and amount, and shows
        /// the list in a PLDETAILS dialog. Filters are read again from the controls now, so if the
        /// dates or firm changed after SHOW, the list can differ from the grid's figure. Each
        /// document's amount is its summed TH_Amount plus its largest TH_RoundOff.
        /// </summary>
        private void ShowPurchasePopup()
        {
            try
            {
                // Same sub-firm rule as btnOK: blank or whitespace text means no sub-firm filter.
                string subfirm = string.IsNullOrWhiteSpace(cmbFIRM.Text.Trim()) ? null : cmbFIRM.Text.Trim();
                DateTime? fromDate = dateFROM.Value.Date;
                DateTime? toDate = dateTO.Value.Date;
                // ORDER BY sorts by date, then by the reference split into its letter part and
                // numeric part, so 'P9' sorts before 'P10'. For prefix 'P' and number 'P12',
                // REPLACE blanks the prefix to give ' 12', PATINDEX finds the first digit at 2,
                // LEFT gives 'P', and the rest, '12', converts to 12. Each reference must contain
                // a digit and end in digits only; otherwise LEFT gets -1 or the INT conversion
                // fails, and the whole query errors into the catch.
                string query = @"
       SELECT TH_No AS ReferenceNo, TH_Date AS [PurchaseDate], TH_EntryDate AS [EntryDate],TH_BillToName AS [PartyName], SUM(TH_Amount) + MAX(TH_RoundOff) AS [Amount],TH_Remark as Remark
        FROM PCSNP_TRIPHISTORY
        WHERE TH_Type = 'Purchase' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
            AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
            AND (@FromDate IS NULL OR TH_Date >= @FromDate)
            AND (@ToDate IS NULL OR TH_Date <= @ToDate)
        GROUP BY TH_Prefix,TH_No,TH_Date,TH_EntryDate,TH_BillToName,TH_Remark ORDER BY TH_Date, LEFT(TH_No,PATINDEX('%[0-9]%',REPLACE(TH_No,TH_Prefix,SPACE(Len(TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TH_No,PATINDEX('%[0-9]%',REPLACE(TH_No,TH_Prefix,SPACE(Len(TH_Prefix)))),LEN(TH_No)))";

                // Filled inside the using block and handed to the dialog after the connection is
                // disposed. A DataTable keeps its rows without a connection.
                DataTable dt = new DataTable();

                using (SqlConnection con = new SqlConnection(dlac.SqlCon.ConnectionString))
                using (SqlCommand cmd = new SqlCommand(query, con))
                {
                    cmd.Parameters.AddWithValue("@Session", string.IsNullOrEmpty(session) ? (object)DBNull.Value : session);
                    cmd.Parameters.AddWithValue("@SubFirm", string.IsNullOrEmpty(subfirm) ? (object)DBNull.Value : subfirm);
                    cmd.Parameters.AddWithValue("@Firm", string.IsNullOrEmpty(organization) ? (object)DBNull.Value : organization);
                    // Casting the nullable to object gives the boxed date, or null when there is
                    // no value, which ?? turns into DBNull.
                    cmd.Parameters.AddWithValue("@FromDate", (object)fromDate ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@ToDate", (object)toDate ?? DBNull.Value);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(dt);
                }

                // Passes the rows, a title and the three filter controls to PLDETAILS. ShowDialog
                // blocks until that dialog is closed.
                PLDETAILS popup = new PLDETAILS(dt, "Purchase Details",cmbFIRM,dateFROM,dateTO);
                popup.ShowDialog();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Lists VPR trip expense entries in the period by receipt number, with RR number, challan,
        /// vehicle details and amount. It follows the same pattern as ShowPurchasePopup: read the
        /// filters, run the query, show a PLDETAILS dialog.
        /// </summary>
        private void ShowVPRPopup()
        {
            try
            {
                string subfirm = string.IsNullOrWhiteSpace(cmbFIRM.Text.Trim()) ? null : cmbFIRM.Text.Trim();
                DateTime? fromDate = dateFROM.Value.Date;
                DateTime? toDate = dateTO.Value.Date;
                // Grouping on every selected column collapses rows that repeat all of these values
                // into one line. The sort splits TH_ARReceiptNo into letters and number, the way
                // the purchase list splits TH_No.
                string query = @"
       SELECT TH_ARReceiptNo AS PaymentNo, TH_Date AS [PaymentDate],TH_InwardInvoiceNo as RRNo,TH_ChallanNo as ChallanNo, TH_VehicleNo as VehicleNo, TH_VehicleType as VehicleType, TH_Amount AS [Amount],TH_Remark as Remark
        FROM PCSNP_TRIPHISTORY
        WHERE TH_Type = 'VPR' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
            AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
            AND (@FromDate IS NULL OR TH_Date >= @FromDate)
            AND (@ToDate IS NULL OR TH_Date <= @ToDate)
        GROUP BY TH_Prefix,TH_ARReceiptNo,TH_Date,TH_InwardInvoiceNo,TH_ChallanNo,TH_VehicleNo,TH_VehicleType,TH_Amount,TH_Remark ORDER BY TH_Date, LEFT(TH_ARReceiptNo,PATINDEX('%[0-9]%',REPLACE(TH_ARReceiptNo,TH_Prefix,SPACE(Len(TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TH_ARReceiptNo,PATINDEX('%[0-9]%',REPLACE(TH_ARReceiptNo,TH_Prefix,SPACE(Len(TH_Prefix)))),LEN(TH_ARReceiptNo)))";

                DataTable dt = new DataTable();

                using (SqlConnection con = new SqlConnection(dlac.SqlCon.ConnectionString))
                using (SqlCommand cmd = new SqlCommand(query, con))
                {
                    cmd.Parameters.AddWithValue("@Session", string.IsNullOrEmpty(session) ? (object)DBNull.Value : session);
                    cmd.Parameters.AddWithValue("@SubFirm", string.IsNullOrEmpty(subfirm) ? (object)DBNull.Value : subfirm);
                    cmd.Parameters.AddWithValue("@Firm", string.IsNullOrEmpty(organization) ? (object)DBNull.Value : organization);
                    cmd.Parameters.AddWithValue("@FromDate", (object)fromDate ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@ToDate", (object)toDate ?? DBNull.Value);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(dt);
                }

                PLDETAILS popup = new PLDETAILS(dt, "Trip Expenses(VPR) Details", cmbFIRM, dateFROM, dateTO);
                popup.ShowDialog();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Lists vehicle maintenance entries in the period with ledger, vehicle, labour name and
        /// amount. It opens for the 'Vehicle Maintenance (VM)' line.
        /// </summary>
        private void ShowVMPopup()
        {
            try
            {
                string subfirm = string.IsNullOrWhiteSpace(cmbFIRM.Text.Trim()) ? null : cmbFIRM.Text.Trim();
                DateTime? fromDate = dateFROM.Value.Date;
                DateTime? toDate = dateTO.Value.Date;
                // Each row keeps its own TH_Amount, and rows identical in every grouped column
                // show once. The sort needs each TH_No to contain a digit and end in digits.
                string query = @"
       SELECT TH_No AS MaintenanceNo, TH_Date AS [Date],TH_BillToName as LedgerName, TH_VehicleNo as VehicleNo, TH_VehicleType as VehicleType,TH_LabourName as LabourName, TH_Amount AS [Amount],TH_Remark as Remark
        FROM PCSNP_TRIPHISTORY
        WHERE TH_Type = 'VM' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
            AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
            AND (@FromDate IS NULL OR TH_Date >= @FromDate)
            AND (@ToDate IS NULL OR TH_Date <= @ToDate)
        GROUP BY TH_Prefix,TH_No,TH_Date,TH_BillToName,TH_VehicleNo,TH_VehicleType,TH_LabourName,TH_Amount,TH_Remark ORDER BY TH_Date, LEFT(TH_No,PATINDEX('%[0-9]%',REPLACE(TH_No,TH_Prefix,SPACE(Len(TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TH_No,PATINDEX('%[0-9]%',REPLACE(TH_No,TH_Prefix,SPACE(Len(TH_Prefix)))),LEN(TH_No)))";

                DataTable dt = new DataTable();

                using (SqlConnection con = new SqlConnection(dlac.SqlCon.ConnectionString))
                using (SqlCommand cmd = new SqlCommand(query, con))
                {
                    cmd.Parameters.AddWithValue("@Session", string.IsNullOrEmpty(session) ? (object)DBNull.Value : session);
                    cmd.Parameters.AddWithValue("@SubFirm", string.IsNullOrEmpty(subfirm) ? (object)DBNull.Value : subfirm);
                    cmd.Parameters.AddWithValue("@Firm", string.IsNullOrEmpty(organization) ? (object)DBNull.Value : organization);
                    cmd.Parameters.AddWithValue("@FromDate", (object)fromDate ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@ToDate", (object)toDate ?? DBNull.Value);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(dt);
                }

                PLDETAILS popup = new PLDETAILS(dt, "Vehicle Maintenance Details", cmbFIRM, dateFROM, dateTO);
                popup.ShowDialog();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Lists payment entries in the period by TH_ARReceiptNo, with ledger, vehicle, invoice
        /// number, and TH_TripType shown as DBHeader.
        /// </summary>
        private void ShowPaymentPopup()
        {
            try
            {
                string subfirm = string.IsNullOrWhiteSpace(cmbFIRM.Text.Trim()) ? null : cmbFIRM.Text.Trim();
                DateTime? fromDate = dateFROM.Value.Date;
                DateTime? toDate = dateTO.Value.Date;
                // Sorted by date, then by the receipt number's letters and numeric part. Each
                // TH_ARReceiptNo must contain a digit and end in digits for the INT conversion to
                // succeed.
                string query = @"
       SELECT TH_ARReceiptNo AS PaymentNo, TH_Date AS [PaymentDate],TH_BillToName as LedgerName, TH_VehicleNo as VehicleNo,TH_InwardInvoiceNo as InvoiceNo, TH_TripType as DBHeader, TH_Amount AS [Amount],TH_Remark as Remark
        FROM PCSNP_TRIPHISTORY
        WHERE TH_Type = 'Payment' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
            AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
            AND (@FromDate IS NULL OR TH_Date >= @FromDate)
            AND (@ToDate IS NULL OR TH_Date <= @ToDate)
        GROUP BY TH_Prefix,TH_ARReceiptNo,TH_Date,TH_BillToName,TH_VehicleNo,TH_InwardInvoiceNo,TH_TripType,TH_Amount,TH_Remark ORDER BY TH_Date, LEFT(TH_ARReceiptNo,PATINDEX('%[0-9]%',REPLACE(TH_ARReceiptNo,TH_Prefix,SPACE(Len(TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TH_ARReceiptNo,PATINDEX('%[0-9]%',REPLACE(TH_ARReceiptNo,TH_Prefix,SPACE(Len(TH_Prefix)))),LEN(TH_ARReceiptNo)))";

                DataTable dt = new DataTable();

                using (SqlConnection con = new SqlConnection(dlac.SqlCon.ConnectionString))
                using (SqlCommand cmd = new SqlCommand(query, con))
                {
                    cmd.Parameters.AddWithValue("@Session", string.IsNullOrEmpty(session) ? (object)DBNull.Value : session);
                    cmd.Parameters.AddWithValue("@SubFirm", string.IsNullOrEmpty(subfirm) ? (object)DBNull.Value : subfirm);
                    cmd.Parameters.AddWithValue("@Firm", string.IsNullOrEmpty(organization) ? (object)DBNull.Value : organization);
                    cmd.Parameters.AddWithValue("@FromDate", (object)fromDate ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@ToDate", (object)toDate ?? DBNull.Value);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(dt);
                }

                PLDETAILS popup = new PLDETAILS(dt, "Payment Details", cmbFIRM, dateFROM, dateTO);
                popup.ShowDialog();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Lists general entries of EntryType 'Dr' for the 'General Entry Dr' line, which the
        /// summary places in the Credit column.
        /// </summary>
        private void ShowGEDRPopup()
        {
            try
            {
                string subfirm = string.IsNullOrWhiteSpace(cmbFIRM.Text.Trim()) ? null : cmbFIRM.Text.Trim();
                DateTime? fromDate = dateFROM.Value.Date;
                DateTime? toDate = dateTO.Value.Date;
                // SUM adds the amounts of all rows that share reference, invoice number, date,
                // ledger and both remarks, so an entry split across such rows shows as one total.
                string query = @"
       SELECT TH_No AS ReferenceNo, TH_InwardInvoiceNo AS InvoiceNo, TH_Date AS [Date],TH_BillToName as LedgerName, SUM(TH_Amount) AS [Amount],TH_ERTripRemark as EntryRemark,TH_Remark as Remark
        FROM PCSNP_TRIPHISTORY
        WHERE TH_Type = 'GE' and TH_EntryType='Dr' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
            AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
            AND (@FromDate IS NULL OR TH_Date >= @FromDate)
            AND (@ToDate IS NULL OR TH_Date <= @ToDate)
        GROUP BY TH_Prefix,TH_No,TH_InwardInvoiceNo,TH_Date,TH_BillToName,TH_ERTripRemark,TH_Remark ORDER BY TH_Date, LEFT(TH_No,PATINDEX('%[0-9]%',REPLACE(TH_No,TH_Prefix,SPACE(Len(TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TH_No,PATINDEX('%[0-9]%',REPLACE(TH_No,TH_Prefix,SPACE(Len(TH_Prefix)))),LEN(TH_No)))";

                DataTable dt = new DataTable();

                using (SqlConnection con = new SqlConnection(dlac.SqlCon.ConnectionString))
                using (SqlCommand cmd = new SqlCommand(query, con))
                {
                    cmd.Parameters.AddWithValue("@Session", string.IsNullOrEmpty(session) ? (object)DBNull.Value : session);
                    cmd.Parameters.AddWithValue("@SubFirm", string.IsNullOrEmpty(subfirm) ? (object)DBNull.Value : subfirm);
                    cmd.Parameters.AddWithValue("@Firm", string.IsNullOrEmpty(organization) ? (object)DBNull.Value : organization);
                    cmd.Parameters.AddWithValue("@FromDate", (object)fromDate ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@ToDate", (object)toDate ?? DBNull.Value);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(dt);
                }

                PLDETAILS popup = new PLDETAILS(dt, "General Entry(Dr) Details", cmbFIRM, dateFROM, dateTO);
                popup.ShowDialog();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Lists salary rows from PCSNP_EMPSALARYSHEET in the period, filtered on SalaryDate rather
        /// than TH_Date. No status filter applies here.
        /// </summary>
        private void ShowSalaryExpensesPopup()
        {
            try
            {
                string subfirm = string.IsNullOrWhiteSpace(cmbFIRM.Text.Trim()) ? null : cmbFIRM.Text.Trim();
                DateTime? fromDate = dateFROM.Value.Date;
                DateTime? toDate = dateTO.Value.Date;
                // Sorted by date and employee name, then by the reference split into letters and
                // number using EmpSalPrefix. The same rule applies: each reference must contain a
                // digit and end in digits.
                string query = @"
       SELECT EmpSalReference AS ReferenceNo, SalaryDate AS [Date],EmpName as LedgerName, EmpNetSalary AS [Amount],EmpSalRemark as Remark
        FROM PCSNP_EMPSALARYSHEET
        WHERE Type = 'Salary'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
            AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
            AND (@FromDate IS NULL OR SalaryDate >= @FromDate)
            AND (@ToDate IS NULL OR SalaryDate <= @ToDate)
        GROUP BY EmpSalPrefix,EmpSalReference,SalaryDate,EmpName,EmpNetSalary,EmpSalRemark ORDER BY SalaryDate, EmpName, LEFT(EmpSalReference,PATINDEX('%[0-9]%',REPLACE(EmpSalReference,EmpSalPrefix,SPACE(Len(EmpSalPrefix))))-1), CONVERT(INT,SUBSTRING(EmpSalReference,PATINDEX('%[0-9]%',REPLACE(EmpSalReference,EmpSalPrefix,SPACE(Len(EmpSalPrefix)))),LEN(EmpSalReference)))";

                DataTable dt = new DataTable();

                using (SqlConnection con = new SqlConnection(dlac.SqlCon.ConnectionString))
                using (SqlCommand cmd = new SqlCommand(query, con))
                {
                    cmd.Parameters.AddWithValue("@Session", string.IsNullOrEmpty(session) ? (object)DBNull.Value : session);
                    cmd.Parameters.AddWithValue("@SubFirm", string.IsNullOrEmpty(subfirm) ? (object)DBNull.Value : subfirm);
                    cmd.Parameters.AddWithValue("@Firm", string.IsNullOrEmpty(organization) ? (object)DBNull.Value : organization);
                    cmd.Parameters.AddWithValue("@FromDate", (object)fromDate ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@ToDate", (object)toDate ?? DBNull.Value);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(dt);
                }

                PLDETAILS popup = new PLDETAILS(dt, "Salary Expenses Details", cmbFIRM, dateFROM, dateTO);
                popup.ShowDialog();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Lists bills of TH_Type 'Bill' in the period with ledger and amount, for the 'Outward
        /// Bill' line.
        /// </summary>
        private void ShowOBPopup()
        {
            try
            {
                string subfirm = string.IsNullOrWhiteSpace(cmbFIRM.Text.Trim()) ? null : cmbFIRM.Text.Trim();
                DateTime? fromDate = dateFROM.Value.Date;
                DateTime? toDate = dateTO.Value.Date;
                // TH_Amount is among the GROUP BY columns, so MAX(TH_Amount) returns each group's
                // own amount, and a bill whose rows carry different amounts appears once per
                // distinct amount. Only TH_Date orders the rows, so bills of the same day come in
                // whatever order the server returns.
                string query = @"
       SELECT TH_No AS BillNo, TH_Date AS [BillDate],TH_BillToName as LedgerName, MAX(TH_Amount) AS [Amount],TH_Remark as Remark
        FROM PCSNP_TRIPHISTORY
        WHERE TH_Type = 'Bill' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
            AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
            AND (@FromDate IS NULL OR TH_Date >= @FromDate)
            AND (@ToDate IS NULL OR TH_Date <= @ToDate)
        GROUP BY TH_Prefix,TH_No,TH_Date,TH_BillToName,TH_Amount,TH_Remark ORDER BY TH_Date";

                DataTable dt = new DataTable();

                using (SqlConnection con = new SqlConnection(dlac.SqlCon.ConnectionString))
                using (SqlCommand cmd = new SqlCommand(query, con))
                {
                    cmd.Parameters.AddWithValue("@Session", string.IsNullOrEmpty(session) ? (object)DBNull.Value : session);
                    cmd.Parameters.AddWithValue("@SubFirm", string.IsNullOrEmpty(subfirm) ? (object)DBNull.Value : subfirm);
                    cmd.Parameters.AddWithValue("@Firm", string.IsNullOrEmpty(organization) ? (object)DBNull.Value : organization);
                    cmd.Parameters.AddWithValue("@FromDate", (object)fromDate ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@ToDate", (object)toDate ?? DBNull.Value);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(dt);
                }

                PLDETAILS popup = new PLDETAILS(dt, "Outward Bill Details", cmbFIRM, dateFROM, dateTO);
                popup.ShowDialog();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Same query shape as ShowOBPopup, for TH_Type 'INWARD BILL' and the 'Inward Bill' line in
        /// the Debit column.
        /// </summary>
        private void ShowIBPopup()
        {
            try
            {
                string subfirm = string.IsNullOrWhiteSpace(cmbFIRM.Text.Trim()) ? null : cmbFIRM.Text.Trim();
                DateTime? fromDate = dateFROM.Value.Date;
                DateTime? toDate = dateTO.Value.Date;
                // As with outward bills, grouping includes TH_Amount and ordering uses the date
                // alone.
                string query = @"
       SELECT TH_No AS BillNo, TH_Date AS [BillDate],TH_BillToName as LedgerName, MAX(TH_Amount) AS [Amount],TH_Remark as Remark
        FROM PCSNP_TRIPHISTORY
        WHERE TH_Type = 'INWARD BILL' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
            AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
            AND (@FromDate IS NULL OR TH_Date >= @FromDate)
            AND (@ToDate IS NULL OR TH_Date <= @ToDate)
        GROUP BY TH_Prefix,TH_No,TH_Date,TH_BillToName,TH_Amount,TH_Remark ORDER BY TH_Date";

                DataTable dt = new DataTable();

                using (SqlConnection con = new SqlConnection(dlac.SqlCon.ConnectionString))
                using (SqlCommand cmd = new SqlCommand(query, con))
                {
                    cmd.Parameters.AddWithValue("@Session", string.IsNullOrEmpty(session) ? (object)DBNull.Value : session);
                    cmd.Parameters.AddWithValue("@SubFirm", string.IsNullOrEmpty(subfirm) ? (object)DBNull.Value : subfirm);
                    cmd.Parameters.AddWithValue("@Firm", string.IsNullOrEmpty(organization) ? (object)DBNull.Value : organization);
                    cmd.Parameters.AddWithValue("@FromDate", (object)fromDate ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@ToDate", (object)toDate ?? DBNull.Value);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(dt);
                }

                PLDETAILS popup = new PLDETAILS(dt, "Inward Bill Details", cmbFIRM, dateFROM, dateTO);
                popup.ShowDialog();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Lists receipts for the 'Receipt' line, with the same columns as the payment list.
        /// </summary>
        private void ShowReceiptPopup()
        {
            try
            {
                string subfirm = string.IsNullOrWhiteSpace(cmbFIRM.Text.Trim()) ? null : cmbFIRM.Text.Trim();
                DateTime? fromDate = dateFROM.Value.Date;
                DateTime? toDate = dateTO.Value.Date;
                // Grouping on every selected column shows identical rows once. The sort splits
                // TH_ARReceiptNo into letters and number, so each must end in digits.
                string query = @"
       SELECT TH_ARReceiptNo AS PaymentNo, TH_Date AS [PaymentDate],TH_BillToName as LedgerName, TH_VehicleNo as VehicleNo,TH_InwardInvoiceNo as InvoiceNo, TH_TripType as DBHeader, TH_Amount AS [Amount],TH_Remark as Remark
        FROM PCSNP_TRIPHISTORY
        WHERE TH_Type = 'Receipt' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
            AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
            AND (@FromDate IS NULL OR TH_Date >= @FromDate)
            AND (@ToDate IS NULL OR TH_Date <= @ToDate)
        GROUP BY TH_Prefix,TH_ARReceiptNo,TH_Date,TH_BillToName,TH_VehicleNo,TH_InwardInvoiceNo,TH_TripType,TH_Amount,TH_Remark ORDER BY TH_Date, LEFT(TH_ARReceiptNo,PATINDEX('%[0-9]%',REPLACE(TH_ARReceiptNo,TH_Prefix,SPACE(Len(TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TH_ARReceiptNo,PATINDEX('%[0-9]%',REPLACE(TH_ARReceiptNo,TH_Prefix,SPACE(Len(TH_Prefix)))),LEN(TH_ARReceiptNo)))";

                DataTable dt = new DataTable();

                using (SqlConnection con = new SqlConnection(dlac.SqlCon.ConnectionString))
                using (SqlCommand cmd = new SqlCommand(query, con))
                {
                    cmd.Parameters.AddWithValue("@Session", string.IsNullOrEmpty(session) ? (object)DBNull.Value : session);
                    cmd.Parameters.AddWithValue("@SubFirm", string.IsNullOrEmpty(subfirm) ? (object)DBNull.Value : subfirm);
                    cmd.Parameters.AddWithValue("@Firm", string.IsNullOrEmpty(organization) ? (object)DBNull.Value : organization);
                    cmd.Parameters.AddWithValue("@FromDate", (object)fromDate ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@ToDate", (object)toDate ?? DBNull.Value);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(dt);
                }

                PLDETAILS popup = new PLDETAILS(dt, "Receipt Details", cmbFIRM, dateFROM, dateTO);
                popup.ShowDialog();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Lists general entries of EntryType 'Cr' for the 'General Entry Cr' line, which the
        /// summary places in the Debit column. The query shape matches ShowGEDRPopup.
        /// </summary>
        private void ShowGECRPopup()
        {
            try
            {
                string subfirm = string.IsNullOrWhiteSpace(cmbFIRM.Text.Trim()) ? null : cmbFIRM.Text.Trim();
                DateTime? fromDate = dateFROM.Value.Date;
                DateTime? toDate = dateTO.Value.Date;
                string query = @"
       SELECT TH_No AS ReferenceNo, TH_InwardInvoiceNo AS InvoiceNo, TH_Date AS [Date],TH_BillToName as LedgerName, SUM(TH_Amount) AS [Amount],TH_ERTripRemark as EntryRemark,TH_Remark as Remark
        FROM PCSNP_TRIPHISTORY
        WHERE TH_Type = 'GE' and TH_EntryType='Cr' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
            AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
            AND (@FromDate IS NULL OR TH_Date >= @FromDate)
            AND (@ToDate IS NULL OR TH_Date <= @ToDate)
        GROUP BY TH_Prefix,TH_No,TH_InwardInvoiceNo,TH_Date,TH_BillToName,TH_ERTripRemark,TH_Remark ORDER BY TH_Date, LEFT(TH_No,PATINDEX('%[0-9]%',REPLACE(TH_No,TH_Prefix,SPACE(Len(TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TH_No,PATINDEX('%[0-9]%',REPLACE(TH_No,TH_Prefix,SPACE(Len(TH_Prefix)))),LEN(TH_No)))";

                DataTable dt = new DataTable();

                using (SqlConnection con = new SqlConnection(dlac.SqlCon.ConnectionString))
                using (SqlCommand cmd = new SqlCommand(query, con))
                {
                    cmd.Parameters.AddWithValue("@Session", string.IsNullOrEmpty(session) ? (object)DBNull.Value : session);
                    cmd.Parameters.AddWithValue("@SubFirm", string.IsNullOrEmpty(subfirm) ? (object)DBNull.Value : subfirm);
                    cmd.Parameters.AddWithValue("@Firm", string.IsNullOrEmpty(organization) ? (object)DBNull.Value : organization);
                    cmd.Parameters.AddWithValue("@FromDate", (object)fromDate ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@ToDate", (object)toDate ?? DBNull.Value);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(dt);
                }

                PLDETAILS popup = new PLDETAILS(dt, "General Entry(Cr) Details", cmbFIRM, dateFROM, dateTO);
                popup.ShowDialog();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Lists sale entries for the 'Sale Entry' line with reference, invoice number, ledger and
        /// amount.
        /// </summary>
        private void ShowSEPopup()
        {
            try
            {
                string subfirm = string.IsNullOrWhiteSpace(cmbFIRM.Text.Trim()) ? null : cmbFIRM.Text.Trim();
                DateTime? fromDate = dateFROM.Value.Date;
                DateTime? toDate = dateTO.Value.Date;
                // With TH_Amount also in GROUP BY, MAX(TH_Amount) yields each group's own amount.
                // The sort splits TH_No into letters and number as in the purchase list.
                string query = @"
       SELECT TH_No AS ReferenceNo, TH_InwardInvoiceNo AS InvoiceNo, TH_Date AS [Date],TH_BillToName as LedgerName, MAX(TH_Amount) AS [Amount],TH_Remark as Remark
        FROM PCSNP_TRIPHISTORY
        WHERE TH_Type = 'SALE' AND TH_THStatus <> 'D'
AND Session=@Session
AND (@SubFirm IS NULL OR @SubFirm = '' OR SubFirm = @SubFirm)
            AND (@Firm IS NULL OR @Firm = '' OR Firm = @Firm)
            AND (@FromDate IS NULL OR TH_Date >= @FromDate)
            AND (@ToDate IS NULL OR TH_Date <= @ToDate)
        GROUP BY TH_Prefix,TH_No,TH_InwardInvoiceNo,TH_Date,TH_BillToName,TH_Amount,TH_Remark ORDER BY TH_Date, LEFT(TH_No,PATINDEX('%[0-9]%',REPLACE(TH_No,TH_Prefix,SPACE(Len(TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TH_No,PATINDEX('%[0-9]%',REPLACE(TH_No,TH_Prefix,SPACE(Len(TH_Prefix)))),LEN(TH_No)))";

                DataTable dt = new DataTable();

                using (SqlConnection con = new SqlConnection(dlac.SqlCon.ConnectionString))
                using (SqlCommand cmd = new SqlCommand(query, con))
                {
                    cmd.Parameters.AddWithValue("@Session", string.IsNullOrEmpty(session) ? (object)DBNull.Value : session);
                    cmd.Parameters.AddWithValue("@SubFirm", string.IsNullOrEmpty(subfirm) ? (object)DBNull.Value : subfirm);
                    cmd.Parameters.AddWithValue("@Firm", string.IsNullOrEmpty(organization) ? (object)DBNull.Value : organization);
                    cmd.Parameters.AddWithValue("@FromDate", (object)fromDate ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@ToDate", (object)toDate ?? DBNull.Value);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(dt);
                }

                PLDETAILS popup = new PLDETAILS(dt, "Sale Entry Details", cmbFIRM, dateFROM, dateTO);
                popup.ShowDialog();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
