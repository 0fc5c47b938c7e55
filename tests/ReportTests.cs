/*
 * NUnit tests that drive the transport program's report screens end to end against its database.
 * Each test inserts its own rows (through Th, Party, GstRow, Db.Exec and the small seeders here),
 * signs in, and opens a filter screen from a LOGIN menu item or button or as LOGIN's owned child.
 * It then fills pickers, combos and text boxes and presses the screen's button. Show locates the
 * viewer form that opened and returns the ReportDocument behind its CrystalReportViewer, so the
 * assertions can read the report file name, parameter values and data rows. The static Random is
 * shared by every test, and TearDown closes all windows after each one, because the next test
 * finds forms by type among the open ones. Several tests reuse one filter form for more than one
 * Show, so its controls keep their earlier values unless a test resets them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using NUnit.Framework;
using static TRANSPORTMANAGEMENTSOFTWARE.Tests.GstTests;

namespace TRANSPORTMANAGEMENTSOFTWARE.Tests
{
    /// <summary>
    /// Rows are told apart by No numbers and U() suffixes, not by clearing tables. Tests that
    /// assert sums or "no rows" pick a day of their own, because the reports they check add up
    /// everything in the date window for the session, whichever test wrote it.
    /// </summary>
    [TestFixture]
    public class ReportTests
    {
        /// <summary>
        /// Runs after every test, whether it passed or failed. Later tests pick forms out of
        /// Application.OpenForms by type name, and a window left over from an earlier test would be
        /// found instead of the new one.
        /// </summary>
        [TearDown]
        public void Close() { Ui.CloseAll(); }

        /// <summary>
        /// One generator serves No and the weighing-slip RST numbers for the whole fixture, so
        /// calls made in the same tick still get different numbers.
        /// </summary>
        static readonly Random rnd = new Random();
        /// <summary>
        /// Next's upper bound is exclusive, so the suffix always has six digits (100000–999999). A
        /// two-letter prefix therefore gives an eight-character number, and Settlement relies on at
        /// least two characters when it cuts the prefix back off.
        /// </summary>
        static string No(string prefix) { return prefix + rnd.Next(100000, 999999); }

        /// <summary>Signs in and opens a screen through LOGIN's menu item or button.</summary>
        static T Open<T>(string menu) where T : Form
        {
            // Every screen is reached from the signed-in LOGIN form, so sign-in has to come first.
            LOGIN login = App.SignIn();
            // Dialogs.Answer runs the click and returns the texts that were raised. An empty
            // result means the menu item or button opened its screen without any message box.
            Assert.That(Dialogs.Answer(() => Ui.Click(login, menu)), Is.Empty);
            // The clicked item has opened a form of type T, and the caller fills that form's
            // criteria.
            return Ui.Open<T>();
        }

        /// <summary>
        /// Opens a filter screen that no menu reaches. The screen is created with its parameterless
        /// constructor and owned by the signed-in LOGIN form, which stands in for opening it from
        /// LOGIN. Show runs its Load, and DoEvents handles pending messages inside the Answer call,
        /// so any message box raised while loading is caught and the assertion reports it.
        /// </summary>
        static T Child<T>() where T : Form, new()
        {
            LOGIN login = App.SignIn();
            T f = new T();
            f.Owner = login;
            Assert.That(Dialogs.Answer(() => { f.Show(); Application.DoEvents(); }), Is.Empty);
            return f;
        }

        /// <summary>
        /// Every filter screen used with this helper names its window pickers dateFROM and dateTO.
        /// Setting Value raises each picker's ValueChanged, just as a user's choice would.
        /// </summary>
        internal static void Dates(Form f, DateTime from, DateTime to)
        {
            Ui.Get<DateTimePicker>(f, "dateFROM").Value = from;
            Ui.Get<DateTimePicker>(f, "dateTO").Value = to;
        }

        /// <summary>
        /// Sets Text rather than SelectedItem. An item whose text matches exactly is selected, and
        /// an editable combo takes a value that is not among its items. The report-type combos
        /// further down are set through SelectedItem instead.
        /// </summary>
        internal static void Pick(Form f, string combo, string text) { Ui.Get<ComboBox>(f, combo).Text = text; }

        /// <summary>Presses the screen's button and returns the report its viewer of type TV shows.</summary>
        internal static ReportDocument Show<TV>(Form f, string button = "btnOK") where TV : Form
        {
            // The click is expected to open a viewer and raise nothing. If it raises anything, the
            // failure shows every text joined with " / ".
            var said = Dialogs.Answer(() => Ui.Click(f, button));
            Assert.That(said, Is.Empty, "said: " + string.Join(" / ", said));
            // Looks up the viewer form of type TV that the click opened. When the same filter form
            // is shown twice in a test, this lookup runs again for the second viewer.
            TV viewer = Ui.Open<TV>();
            // The first CrystalReportViewer anywhere in the viewer's control tree supplies the
            // report. First throws if the form has none, and the "as" cast gives null when
            // ReportSource is unset or is not a ReportDocument.
            var rd = Ui.All(viewer).OfType<CrystalReportViewer>().First().ReportSource as ReportDocument;
            Assert.That(rd, Is.Not.Null, typeof(TV).Name + " shows no report");
            return rd;
        }

        /// <summary>
        /// Returns one column of the report's data as strings in row order, so Is.EqualTo also
        /// checks order and Is.EquivalentTo does not. Convert.ToString turns DBNull into "", so an
        /// empty cell never matches a voucher number.
        /// </summary>
        internal static List<string> Col(ReportDocument rd, string col, int table = 0)
        {
            return rd.Tables[table].Rows.Cast<DataRow>().Select(r => Convert.ToString(r[col])).ToList();
        }

        internal static DataRow Row(ReportDocument rd, string col, string value, int table = 0)
        {
            // Cells are compared as strings, so a numeric column can be matched by its text. With
            // duplicates, the first matching row is returned.
            var row = rd.Tables[table].Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToString(r[col]) == value);
            // Fails with the missing value and column named, instead of a null reference on the
            // caller's indexer.
            Assert.That(row, Is.Not.Null, value + " is not in the report's " + col);
            return row;
        }

        static double D(object v) { return Convert.ToDouble(v); }

        // ---------------- cash book ----------------

        static void Settlement(string no, string form, string type, string partyId, DateTime date, decimal amount)
        {
            // Inserts one COMPLETED cash settlement of the current Session. The firm goes into
            // both SUBFIRM and FIRM, the head is left empty, and the prefix is the number's first
            // two characters, so a number shorter than two characters throws. Parameters are
            // passed to Db.Exec as alternating name and value pairs.
            Db.Exec("insert into PCSNP_SETTBILLMASTER(SETTBILLNO,SETTBILLPREFIX,SETTBILLDATE,SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLMODE,SETTBILLAMOUNT,SETTBILLPVID,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM) values(@n,@p,@d,@t,'',@f,'Cash',@a,@pv,'COMPLETED',@s,@sf,@fm)",
                "@n", no, "@p", no.Substring(0, 2), "@d", date, "@t", type, "@f", form, "@a", amount, "@pv", partyId, "@s", Session, "@sf", Firm, "@fm", Firm);
        }

        /// <summary>
        /// Three vouchers for one party: a receipt inside the window, a receipt before it, and a
        /// payment inside it. Each has a matching cash settlement of 500, 70 and 200.
        /// </summary>
        [Test]
        public void CashBookShowsCashSettlementsOfTheDatesWithOpening()
        {
            string party = "CB " + U(), pid = Party(party);
            string r1 = No("QR"), r0 = No("QR"), p1 = No("QA");
            // The in-window receipt also carries a remark, but only its number, amount and party
            // name are checked later.
            Th("TH_Type", "AR", "TH_Prefix", "QR", "TH_ARReceiptNo", r1, "TH_Date", new DateTime(2026, 11, 5), "TH_BillToId", pid, "TH_Remark", "CASH IN " + r1);
            // This receipt is dated before the window opens, so it should feed the opening balance
            // rather than appear as a line.
            Th("TH_Type", "AR", "TH_Prefix", "QR", "TH_ARReceiptNo", r0, "TH_Date", new DateTime(2026, 11, 1), "TH_BillToId", pid);
            Th("TH_Type", "AS", "TH_Prefix", "QA", "TH_ARReceiptNo", p1, "TH_Date", new DateTime(2026, 11, 6), "TH_BillToId", pid);
            Settlement(r1, "AR SETTLEMENT", "RECEIPT", pid, new DateTime(2026, 11, 5), 500m);
            Settlement(r0, "AR SETTLEMENT", "RECEIPT", pid, new DateTime(2026, 11, 1), 70m);
            Settlement(p1, "AS SETTLEMENT", "PAYMENT", pid, new DateTime(2026, 11, 6), 200m);
            // The filter screen is opened through LOGIN's cash-book menu item. Its window starts
            // two days after the early receipt and ends two days after the payment.
            var f = Open<CASHBOOKREPORT>("cASHBOOKREPORTToolStripMenuItem");
            Dates(f, new DateTime(2026, 11, 3), new DateTime(2026, 11, 8));
            Pick(f, "cmbSTATUS", "Y");
            var rd = Show<REPORT.CASHBOOKREPORTFORM>(f);
            Assert.That(rd.FileName, Does.EndWith("CASHBOOKREPORT.rpt"));
            // The header spells out both window ends in "dd MMMM yyyy" form. StartsWith leaves any
            // text after the second date unchecked.
            Assert.That(rd.ParameterValues["HEADER"], Does.StartWith("CASHBOOK REPORT FROM 03 November 2026 TO 08 November 2026"));
            Assert.That(rd.ParameterValues["DATAFOUND"], Is.EqualTo("Y"));
            // The amount is the 500 given to Settlement, and the party name comes from the party
            // created for this test, joined through the settlement's party id.
            Assert.That(D(Row(rd, "SETTBILLNO", r1)["SETTBILLAMOUNT"]), Is.EqualTo(500));
            Assert.That(Row(rd, "SETTBILLNO", r1)["PartyName"], Is.EqualTo(party));
            Assert.That(Row(rd, "SETTBILLNO", p1)["SETTDBTYPE"], Is.EqualTo("PAYMENT"));
            // The 70 receipt lies before the window start, so it must not show up among the
            // report's lines.
            Assert.That(Col(rd, "SETTBILLNO"), Does.Not.Contain(r0), "the earlier receipt is the opening, not a line");
            // The opening is recomputed straight from the table: every completed cash receipt of
            // the session dated before the window start, across all parties and firms. Other
            // tests' receipts count too, so the report is compared with this sum, and the only
            // fixed check is that it covers at least this test's 70.
            object opening = Db.Scalar("select SUM(SETTBILLAMOUNT) from PCSNP_SETTBILLMASTER where SETTDBTYPE='RECEIPT' and SETTBILLMODE='Cash' and SETTBILLSTATUS='COMPLETED' and SETTBILLDATE<@d and SESSION=@s", "@d", new DateTime(2026, 11, 3), "@s", Session);
            Assert.That(D(rd.ParameterValues["SETTRECEIPT"]), Is.EqualTo(D(opening)).And.GreaterThanOrEqualTo(70));
        }

        [Test]
        public void CashBookWithNoCashInTheDatesStillShowsTheEmptyReport()
        {
            // No row in the dates -> the report says DATAFOUND N
            var f = Open<CASHBOOKREPORT>("cASHBOOKREPORTToolStripMenuItem");
            // Nothing is seeded for this two-day window, so the test relies on no other test
            // writing cash settlements there.
            Dates(f, new DateTime(2027, 3, 30), new DateTime(2027, 3, 31));
            Pick(f, "cmbSTATUS", "Y");
            var rd = Show<REPORT.CASHBOOKREPORTFORM>(f);
            // With no rows the screen still opens the viewer instead of refusing, and flags the
            // empty case through DATAFOUND.
            Assert.That(rd.ParameterValues["DATAFOUND"], Is.EqualTo("N"));
            // The data table is present but holds zero rows.
            Assert.That(rd.Tables[0].Rows.Count, Is.EqualTo(0));
        }

        // ---------------- sale, tax collection, credit note ----------------

        [Test]
        public void SaleReportShowsBillsAndSalesOfTheDates()
        {
            // SALEREPORT -> SALEREPORTFORM
            string pid = Party("SR " + U());
            // A sale and a bill for the same party on the same day. Only the document type differs
            // between them, so the bill-type filter is what separates them.
            string sale = GstRow("SALE", pid, new DateTime(2026, 12, 2), 100m, 18m, false, "QS");
            string bill = GstRow("BILL", pid, new DateTime(2026, 12, 2), 200m, 18m, false, "QB");
            var f = Open<SALEREPORT>("sALEREPORTToolStripMenuItem");
            Dates(f, new DateTime(2026, 12, 1), new DateTime(2026, 12, 3));
            // With bill type "S" the report keeps the sale and drops the bill, as the assertion on
            // TH_No below requires.
            Pick(f, "cmbBILLTYPE", "S");
            Pick(f, "cmbSTATUS", "COMPLETED");
            var rd = Show<REPORT.SALEREPORTFORM>(f);
            Assert.That(rd.FileName, Does.EndWith("SALEREPORT.rpt"));
            Assert.That(rd.ParameterValues["SUBFIRM"], Is.EqualTo(Firm));
            Assert.That(Col(rd, "TH_No"), Does.Contain(sale).And.Not.Contain(bill));
            // TH_TAX reads back 18, the fourth argument that GstRow was given for the sale.
            Assert.That(D(Row(rd, "TH_No", sale)["TH_TAX"]), Is.EqualTo(18));
        }

        [Test]
        public void TaxCollectionReportDetailedAndStateWise()
        {
            // TAXCOLLECTIONREPORT -> TAXCOLLECTIONFORM
            string pid = Party("TC " + U());
            // A bill dated on the single day the window covers, so it falls inside the window.
            string bill = GstRow("BILL", pid, new DateTime(2026, 12, 4), 1000m, 12m, false, "QB");
            var f = Open<TAXCOLLECTIONREPORT>("tAXCOLLECTIONREPORTToolStripMenuItem");
            Dates(f, new DateTime(2026, 12, 4), new DateTime(2026, 12, 4));
            // Bill type N and status ALL should let the bill through whatever its status.
            Pick(f, "cmbBILLTYPE", "N");
            Pick(f, "cmbSTATUS", "ALL");
            Pick(f, "cmbTYPE", "DETAILED");
            var rd = Show<REPORT.TAXCOLLECTIONFORM>(f);
            Assert.That(rd.FileName, Does.EndWith("TAXCOLLECTIONREPORT.rpt"));
            // TH_TAXAMT shows 1000, the third argument given to GstRow.
            Assert.That(D(Row(rd, "TH_No", bill)["TH_TAXAMT"]), Is.EqualTo(1000));
            // Only the report type changes on the same open filter form; the dates and other
            // combos keep their values. The state-wise view switches to a different .rpt file, and
            // only a non-empty table is checked, since other tests' bills share its rows.
            Pick(f, "cmbTYPE", "STATE");
            rd = Show<REPORT.TAXCOLLECTIONFORM>(f);
            Assert.That(rd.FileName, Does.EndWith("TAXCOLLECTIONSTATEREPORT.rpt"));
            Assert.That(rd.Tables[0].Rows.Count, Is.GreaterThan(0));
        }

        [Test]
        public void CreditNoteReportShowsCreditNotesOfTheDates()
        {
            // CREDITNOTEREPORT -> CREDITNOTEREPORTFORM
            string pid = Party("CN " + U());
            // The credit note and the sale share a day, an amount and a tax. The report can only
            // tell them apart by document type.
            string cn = GstRow("CREDIT NOTE", pid, new DateTime(2026, 12, 5), 300m, 5m, false, "QC");
            string sale = GstRow("SALE", pid, new DateTime(2026, 12, 5), 300m, 5m, false, "QS");
            var f = Open<CREDITNOTEREPORT>("cREDITNOTEREPORTToolStripMenuItem");
            Dates(f, new DateTime(2026, 12, 5), new DateTime(2026, 12, 5));
            Pick(f, "cmbSTATUS", "COMPLETED");
            var rd = Show<REPORT.CREDITNOTEREPORTFORM>(f);
            Assert.That(rd.FileName, Does.EndWith("CREDITNOTEREPORT.rpt"));
            Assert.That(Col(rd, "TH_No"), Does.Contain(cn).And.Not.Contain(sale));
        }

        // ---------------- receipt and payment vouchers ----------------

        [Test]
        public void ReceiptAndPaymentVoucherReportsShowTheirVouchers()
        {
            // RECEIPTVOUCHERREPORT -> RECEIPTVOUCHERREPORTFORM, PAYMENTVOUCHERREPORT -> PAYMENTVOUCHERREPORTFORM
            string party = "RV " + U(), pid = Party(party);
            // The receipt (type AR, trip type RECEIPT) and the payment (type AS, trip type
            // PAYMENT) share a party and a day. Each report must keep its own voucher and leave
            // out the other.
            string ar = No("QR"), ap = No("QA");
            Th("TH_Type", "AR", "TH_TripType", "RECEIPT", "TH_Prefix", "QR", "TH_ARReceiptNo", ar, "TH_No", ar, "TH_Date", new DateTime(2026, 12, 7), "TH_BillToId", pid, "TH_BillToName", party, "TH_AMOUNT", 750m);
            Th("TH_Type", "AS", "TH_TripType", "PAYMENT", "TH_Prefix", "QA", "TH_ARReceiptNo", ap, "TH_No", ap, "TH_Date", new DateTime(2026, 12, 7), "TH_BillToId", pid, "TH_BillToName", party, "TH_AMOUNT", 250m);
            var f = Open<RECEIPTVOUCHERREPORT>("rECEIPTVOUCHERREPORTToolStripMenuItem");
            Dates(f, new DateTime(2026, 12, 7), new DateTime(2026, 12, 7));
            Pick(f, "cmbSTATUS", "Y");
            var rd = Show<REPORT.RECEIPTVOUCHERREPORTFORM>(f);
            Assert.That(rd.FileName, Does.EndWith("RECEIPTVOUCHERREPORT.rpt"));
            // Rows are matched by TH_ARReceiptNo, and the amount is the 750 stored in TH_AMOUNT.
            Assert.That(D(Row(rd, "TH_ARReceiptNo", ar)["TH_AMOUNT"]), Is.EqualTo(750));
            Assert.That(Col(rd, "TH_ARReceiptNo"), Does.Not.Contain(ap));

            // The payment screen is opened while the receipt viewer and filter are still open.
            // Open signs in again and Show looks up the payment viewer by its own type.
            var g = Open<PAYMENTVOUCHERREPORT>("pAYMENTVOUCHERREPORTToolStripMenuItem");
            Dates(g, new DateTime(2026, 12, 7), new DateTime(2026, 12, 7));
            Pick(g, "cmbSTATUS", "Y");
            rd = Show<REPORT.PAYMENTVOUCHERREPORTFORM>(g);
            Assert.That(rd.FileName, Does.EndWith("PAYMENTVOUCHERREPORT.rpt"));
            Assert.That(D(Row(rd, "TH_ARReceiptNo", ap)["TH_AMOUNT"]), Is.EqualTo(250));
            Assert.That(Col(rd, "TH_ARReceiptNo"), Does.Not.Contain(ar));
        }

        // ---------------- profit and loss ----------------

        [Test]
        public void ProfitLossReportSumsBillsAndPurchasesOfTheDates()
        {
            // PROFITLOSSREPORT -> PROFITLOSSFORM (a day no other test uses)
            string pid = Party("PL " + U());
            // The report sums every bill and purchase of the window, so the exact totals below
            // hold only while nothing else writes rows for this day.
            var day = new DateTime(2027, 2, 27);
            Th("TH_Type", "BILL", "TH_No", No("QB"), "TH_Prefix", "QB", "TH_Date", day, "TH_BillToId", pid, "TH_GROSSAMOUNT", 5000m, "TH_TAX", 600m);
            Th("TH_Type", "PURCHASE", "TH_No", No("QP"), "TH_Prefix", "QP", "TH_Date", day, "TH_BillToId", pid, "TH_AMOUNT", 1200m, "TH_TAX", 60m);
            // A second bill of 999 with status "D". BILLAMOUNT is expected to stay 5000, so rows
            // with this status are left out of the sum.
            Th("TH_Type", "BILL", "TH_No", No("QB"), "TH_Prefix", "QB", "TH_Date", day, "TH_BillToId", pid, "TH_GROSSAMOUNT", 999m, "TH_THStatus", "D");
            // No menu opens this filter screen (LOGIN's profit-loss item opens PROFITANDLOSSREPORT): shown as LOGIN's child.
            var f = Child<PROFITLOSSREPORT>();
            // From and to are the same day, so the window is that single day.
            Dates(f, day, day);
            var rd = Show<REPORT.PROFITLOSSFORM>(f);
            Assert.That(rd.FileName, Does.EndWith("PROFITLOSSREPORT.rpt"));
            // BILLAMOUNT is the first bill's TH_GROSSAMOUNT and BILLTAX its TH_TAX. PURCHASEAMOUNT
            // comes from the purchase's TH_AMOUNT, not from a gross amount.
            Assert.That(D(rd.ParameterValues["BILLAMOUNT"]), Is.EqualTo(5000));
            Assert.That(D(rd.ParameterValues["BILLTAX"]), Is.EqualTo(600));
            Assert.That(D(rd.ParameterValues["PURCHASEAMOUNT"]), Is.EqualTo(1200));
            Assert.That(rd.ParameterValues["FIRM"], Is.EqualTo(Firm));
        }

        [Test]
        public void ProfitLossTripReportSumsTripsOfTheDates()
        {
            // PROFITLOSSTRIPREPORT -> PROFITLOSSTRIPFORM (a day no other test uses)
            var day = new DateTime(2027, 2, 26);
            // One outward trip of 2 trips at rates of 1500 and 1000. The trip report is expected
            // to multiply each rate by TH_TDAYTRIP.
            Th("TH_Type", "Outward TH", "TH_No", No("QT"), "TH_Prefix", "QT", "TH_Date", day, "TH_TDAYTRIP", 2m, "TH_FTripRate", 1500m, "TH_TTripRate", 1000m);
            // An inward trip on the same day with tax fields. It is seeded alongside, but only the
            // outward parameters are asserted.
            Th("TH_Type", "Inward TH", "TH_No", No("QT"), "TH_Prefix", "QT", "TH_Date", day, "TH_TAXAMT", 800m, "TH_TAX", 40m, "TH_NONTAXAMT", 10m);
            var f = Open<PROFITLOSSTRIPREPORT>("pROFITLOSSTRIPREPORTToolStripMenuItem");
            Dates(f, day, day);
            var rd = Show<REPORT.PROFITLOSSTRIPFORM>(f);
            Assert.That(rd.FileName, Does.EndWith("PROFITLOSSTRIPREPORT.rpt"));
            // 2 × 1500 = 3000 for the from-rate and 2 × 1000 = 2000 for the to-rate. A report that
            // summed the rates without the trip count would give 1500 and 1000.
            Assert.That(D(rd.ParameterValues["OTHFTRIPRATE"]), Is.EqualTo(3000));
            Assert.That(D(rd.ParameterValues["OTHTTRIPRATE"]), Is.EqualTo(2000));
        }

        // ---------------- stock on hand ----------------

        [Test]
        public void ProductQohReportShowsTheProductRange()
        {
            // PRODUCTQOH -> PRODUCTQOHFORM
            string u = U();
            // Three products whose names sort as QA, QB and QC followed by the same suffix. QOH is
            // stored as text ('25', '7', '9').
            Db.Exec("insert into PCSNP_PRODUCTMASTER(PRODUCTID,PRODUCTNAME,QOH,UOM,PURRATE,SALERATE) values(@i,@n,'25','BAG',10,12)", "@i", "PR" + u, "@n", "QA" + u);
            Db.Exec("insert into PCSNP_PRODUCTMASTER(PRODUCTID,PRODUCTNAME,QOH,UOM,PURRATE,SALERATE) values(@i,@n,'7','BAG',10,12)", "@i", "PS" + u, "@n", "QB" + u);
            Db.Exec("insert into PCSNP_PRODUCTMASTER(PRODUCTID,PRODUCTNAME,QOH,UOM,PURRATE,SALERATE) values(@i,@n,'9','BAG',10,12)", "@i", "PT" + u, "@n", "QC" + u);
            var f = Open<PRODUCTQOH>("qOHREPORTToolStripMenuItem");
            // The range runs from the QA product to the QB product, so QC falls outside it.
            // EquivalentTo checks membership and ignores order.
            Pick(f, "cmbFROMPRODUCT", "QA" + u);
            Pick(f, "cmbTOPRODUCT", "QB" + u);
            var rd = Show<REPORT.PRODUCTQOHFORM>(f);
            Assert.That(rd.FileName, Does.EndWith("PRODUCTQOHREPORT.rpt"));
            Assert.That(Col(rd, "PRODUCTNAME"), Is.EquivalentTo(new[] { "QA" + u, "QB" + u }));
            // QOH is compared as text because it is stored as text.
            Assert.That(Row(rd, "PRODUCTNAME", "QA" + u)["QOH"].ToString(), Is.EqualTo("25"));
        }

        // ---------------- summaries whose viewers have no report code ----------------

        [Test]
        public void TransactionHistorySummaryOpensEachDefaultFormAndHandsItsCriteria()
        {
            // LOGIN's transaction-history summary opens THSFORM<X> by DEFAULTFORM; its viewer
            // TRANSACTIONHISTORYSUMMARYFORM<X> takes the criteria (it has no report code to show).
            try
            {
                // One pass per THSFORM variant. SetDefaultForm decides which form class LOGIN's
                // summary item opens, so each pass signs in again and clicks the same item.
                foreach (string x in new[] { "ONE", "TWO", "THREE", "FOUR", "FIVE" })
                {
                    SetDefaultForm("TRANSACTION HISTORY SUMMARY", "THSFORM" + x);
                    // The previous pass ended with Ui.CloseAll, so LOGIN has to be signed in
                    // afresh.
                    LOGIN login = App.SignIn();
                    Assert.That(Dialogs.Answer(() => Ui.Click(login, "tRANSACTIONHISTORYSUMMARYToolStripMenuItem")), Is.Empty);
                    // Last picks the newest open form of this exact type name. The loop closes all
                    // windows at the end of each pass, so there is only ever one.
                    Form f = Application.OpenForms.Cast<Form>().Last(o => o.GetType().Name == "THSFORM" + x);
                    // For these three variants, switching the entry type away and back should
                    // restore the trip-type combo to TRIP and drop PARTY from label7's caption.
                    if (x == "TWO" || x == "FOUR" || x == "FIVE")
                    {
                        // back from RECEIPT to BILTY: the vehicle trip types and labels come back
                        Pick(f, "cmbTHTYPE", "RECEIPT");
                        Pick(f, "cmbTHTYPE", "BILTY");
                        Assert.That(Ui.Get<ComboBox>(f, "cmbTRIPTYPE").Text, Is.EqualTo("TRIP"), x);
                        Assert.That(Ui.Get<Label>(f, "label7").Text, Does.Not.Contain("PARTY"), x);
                    }
                    // Variant FOUR alone has the FROM PARTY mode. It relabels label7 with the F1
                    // hint and offers TRIP LOC among the trip types.
                    if (x == "FOUR")
                    {
                        Pick(f, "cmbETYPE", "FROM PARTY");
                        Assert.That(Ui.Get<Label>(f, "label7").Text, Is.EqualTo("FROM PARTY(F1)"));
                        Assert.That(Ui.Get<ComboBox>(f, "cmbTRIPTYPE").Items, Does.Contain("TRIP LOC"));
                    }
                    // Variant TWO maps the outward trip-history entry type to the TRIP HISTORY
                    // trip type.
                    if (x == "TWO")
                    {
                        Pick(f, "cmbTHTYPE", "TRIP HISTORY(OUTWARD)");
                        Assert.That(Ui.Get<ComboBox>(f, "cmbTRIPTYPE").Text, Is.EqualTo("TRIP HISTORY"));
                    }
                    // The final entry type and window handed to the viewer are the same for every
                    // variant, so the assertions below are shared.
                    Pick(f, "cmbTHTYPE", "VM");
                    Dates(f, new DateTime(2026, 6, 1), new DateTime(2026, 6, 30));
                    Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnOK")), Is.Empty, x);
                    Form v = Application.OpenForms.Cast<Form>().Last(o => o.GetType().Name == "TRANSACTIONHISTORYSUMMARYFORM" + x);
                    // The viewer's string members are read directly, because it builds no report.
                    // passtext carries the variant name, and the dates arrive as "dd MMMM yyyy"
                    // text.
                    Assert.That(Ui.Get<string>(v, "passtext"), Is.EqualTo(x));
                    Assert.That(Ui.Get<string>(v, "triphistorytype"), Is.EqualTo("VM"), x);
                    Assert.That(Ui.Get<string>(v, "fromdate"), Is.EqualTo("01 June 2026"), x);
                    Assert.That(Ui.Get<string>(v, "firm"), Is.EqualTo(Firm), x);
                    // Closes the filter and viewer before the next pass, so the next Last lookup
                    // finds only that pass's forms.
                    Ui.CloseAll();
                }
            }
            finally { SetDefaultForm("TRANSACTION HISTORY SUMMARY", "THSFORMFIVE"); }
        }

        [Test]
        public void OtherTripSummaryHandsItsCriteriaToItsViewer()
        {
            // LOGIN's btnTRIPHISTORYSUMMARYOTHER -> TRIPHISTORYSUMMARYOTHER -> TRIPHISTORYSUMMARYOTHERFORM (no report code)
            var f = Open<TRIPHISTORYSUMMARYOTHER>("btnTRIPHISTORYSUMMARYOTHER");
            // The vehicle range is typed into text boxes, and the viewer is expected to receive it
            // unchanged as fromvehno and tovehno.
            Pick(f, "cmbTHTYPE", "ITH");
            Ui.Type(f, "txtFVNO", "UP32AA0001");
            Ui.Type(f, "txtTVNO", "UP32AA0009");
            Dates(f, new DateTime(2026, 7, 1), new DateTime(2026, 7, 31));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnOK")), Is.Empty);
            var v = Ui.Open<REPORT.TRIPHISTORYSUMMARYOTHERFORM>();
            Assert.That(Ui.Get<string>(v, "triphistorytype"), Is.EqualTo("ITH"));
            Assert.That(Ui.Get<string>(v, "fromvehno"), Is.EqualTo("UP32AA0001"));
            Assert.That(Ui.Get<string>(v, "tovehno"), Is.EqualTo("UP32AA0009"));
            // The window end reaches the viewer as text in "dd MMMM yyyy" form.
            Assert.That(Ui.Get<string>(v, "todate"), Is.EqualTo("31 July 2026"));
        }

        // ---------------- inward trip summary ----------------

        [Test]
        public void InwardTripSummaryShowsTripsOfTheVehicleRange()
        {
            // btnITHSUMMARY -> INWARDTRIPHISTORYSUMMARY -> INWARDTRIPHISTORYSUMMARYFORM (VEHICLE, TRIP);
            // t3 is a trip of v1 in another sub firm.
            string u = U(), v1 = "IT" + u + "1", v2 = "IT" + u + "2", other = "IU" + u;
            // Three trips on one day: t1 of the first vehicle in this firm, t2 of a vehicle whose
            // "IU" prefix sorts after both "IT" vehicles, and t3 of the first vehicle in another
            // sub firm.
            string t1 = No("QT"), t2 = No("QT"), t3 = No("QT");
            foreach (var t in new[] { Tuple.Create(t1, v1, Firm), Tuple.Create(t2, other, Firm), Tuple.Create(t3, v1, "OTHER SUB " + u) })
            {
                Th("TH_Type", "Inward TH", "TH_No", t.Item1, "TH_Prefix", "QT", "TH_VehicleNo", t.Item2, "TH_Date", new DateTime(2026, 7, 10), "SubFirm", t.Item3);
                // Each trip also gets an inward trip detail row of 900 with the same number,
                // vehicle and sub firm. The vehicle report reads these detail rows.
                Db.Exec("insert into PCSNP_THPUMPPRDETAIL(TH_THNo,TH_VehicleNo,TH_Type,TH_TripPumpPRDate,TH_TripAmount,TH_Session,TH_SubFirm,TH_Firm) values(@n,@v,'Inward Trip Detail',@d,900,@s,@sf,@f)",
                    "@n", t.Item1, "@v", t.Item2, "@d", new DateTime(2026, 7, 10), "@s", Session, "@sf", t.Item3, "@f", Firm);
            }
            var f = Open<INWARDTRIPHISTORYSUMMARY>("btnITHSUMMARY");
            Pick(f, "cmbETYPE", "VEHICLE");
            Pick(f, "cmbTRIPTYPE", "TRIP");
            Ui.Type(f, "txtFVNO", v1);
            Ui.Type(f, "txtTVNO", v2);
            Dates(f, new DateTime(2026, 7, 1), new DateTime(2026, 7, 31));
            var rd = Show<REPORT.INWARDTRIPHISTORYSUMMARYFORM>(f);
            // Entry type VEHICLE with trip type TRIP selects the vehicle-trip .rpt file.
            Assert.That(rd.FileName, Does.EndWith("ITHSVEHICLETRIPREPORT.rpt"));
            Assert.That(rd.ParameterValues["HEADER"], Is.EqualTo("TRIP HISTORY FROM " + v1 + " TO " + v2));
            // Exactly t1: t2's vehicle lies outside the typed range, and t3 belongs to another sub
            // firm.
            Assert.That(Col(rd, "TH_No"), Is.EqualTo(new[] { t1 }));
            Assert.That(rd.ParameterValues["SUBFIRM"], Is.EqualTo(Firm));
            // Clearing the to-vehicle box removes the range on the same filter form. t3 must still
            // be excluded, so the sub-firm filter applies even without a vehicle range.
            Ui.Type(f, "txtTVNO", "");
            rd = Show<REPORT.INWARDTRIPHISTORYSUMMARYFORM>(f);
            Assert.That(Col(rd, "TH_No"), Does.Contain(t1).And.Not.Contain(t3), "no vehicle range");
        }

        // ---------------- profit and loss (accounts) ----------------

        [Test]
        public void ProfitAndLossGridAndExcelExport()
        {
            // A day no other test uses
            string pid = Party("PN " + U());
            var day = new DateTime(2027, 2, 25);
            string sale = No("QS");
            // The same sale number is written twice with 2360 on each row.
            Th("TH_Type", "SALE", "TH_No", sale, "TH_Prefix", "QS", "TH_Date", day, "TH_BillToId", pid, "TH_AMOUNT", 2360m);
            Th("TH_Type", "SALE", "TH_No", sale, "TH_Prefix", "QS", "TH_Date", day, "TH_BillToId", pid, "TH_AMOUNT", 2360m);
            // The purchase's type is written "Purchase" in mixed case, and the grid's Purchase
            // line should show its 1000 as a debit.
            Th("TH_Type", "Purchase", "TH_No", No("QP"), "TH_Prefix", "QP", "TH_Date", day, "TH_BillToId", pid, "TH_AMOUNT", 1000m);
            var f = Open<PROFITANDLOSSREPORT>("pROFITLOSSREPORTToolStripMenuItem");
            Dates(f, day, day);
            // This screen fills its own grid on OK instead of opening a viewer.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnOK")), Is.Empty);
            var grid = Ui.Get<DataGridView>(f, "dgvPL");
            // Finds a grid line by its Particular text. First throws if the line is missing.
            Func<string, DataGridViewRow> line = p => grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["Particular"].Value) == p);
            // 2360 and not 4720: the two rows of one sale number are expected to count once.
            Assert.That(D(line("Sale Entry").Cells["Credit"].Value), Is.EqualTo(2360), "a sale's lines count once");
            Assert.That(D(line("Purchase").Cells["Debit"].Value), Is.EqualTo(1000));
            Assert.That(line("Net Profit").Cells["Credit"].Value, Is.Not.Null);

            // Snapshot of the Export_*.xlsx files already in the temp folder, so the workbook this
            // click writes can be told apart from older ones.
            var before = new HashSet<string>(Directory.GetFiles(Path.GetTempPath(), "Export_*.xlsx"));
            Dialogs.Answer(() => Ui.Click(f, "btnEXCEL"));
            // The export's file name is not known in advance, so the new file is the one that was
            // not in the snapshot.
            string file = Directory.GetFiles(Path.GetTempPath(), "Export_*.xlsx").FirstOrDefault(x => !before.Contains(x));
            Assert.That(file, Is.Not.Null, "no workbook written");
            using (var book = new ClosedXML.Excel.XLWorkbook(file))
            {
                var ws = book.Worksheet(1);
                // Row 2, column 1 holds the title, and the Sale Entry row's second cell holds its
                // amount as text, which D parses.
                Assert.That(ws.Cell(2, 1).GetString(), Is.EqualTo("PROFIT AND LOSS REPORT"));
                var sales = ws.RowsUsed().First(r => r.Cell(1).GetString() == "Sale Entry");
                Assert.That(D(sales.Cell(2).GetString()), Is.EqualTo(2360));
            }
            // Deleted only after the assertions pass, so a failing run leaves its workbook in the
            // temp folder.
            File.Delete(file);
        }

        // ---------------- daybook and daybook-head reports ----------------

        static string DaybookHead()
        {
            // Inserts a party row whose PartyForm is DayBookMaster. The reports take its name as
            // the day-book head. The id and the name use separate U() calls.
            string head = "DBH " + U();
            Db.Exec("insert into PCSNP_PARTYMASTER(PartyId,PartyName,PartyForm,Status,SubFirm) values(@i,@n,'DayBookMaster','Active',@f)", "@i", "DB" + U(), "@n", head, "@f", Firm);
            return head;
        }

        [Test]
        public void DaybookReportShowsTheLedgersReceiptsAndPaymentsWithModes()
        {
            // DAYBOOKREPORT -> DAYBOOKREPORTFORM
            string party = "DB " + U(), pid = Party(party), head = DaybookHead();
            string r = No("QR"), p = No("QA");
            // The receipt and the payment both carry the head in TH_TripType, on consecutive days
            // inside the window.
            Th("TH_Type", "RECEIPT", "TH_TripType", head, "TH_Prefix", "QR", "TH_ARReceiptNo", r, "TH_Date", new DateTime(2026, 9, 15), "TH_BillToId", pid, "TH_AMOUNT", 300m);
            Th("TH_Type", "PAYMENT", "TH_TripType", head, "TH_Prefix", "QA", "TH_ARReceiptNo", p, "TH_Date", new DateTime(2026, 9, 16), "TH_BillToId", pid, "TH_AMOUNT", 120m);
            // Only the receipt gets a settlement, with cash mode. This is what makes its
            // PaymentModes read "Cash" while the payment's reads "N/A".
            Settlement(r, "DB SETTLEMENT", "RECEIPT", pid, new DateTime(2026, 9, 15), 300m);
            var f = Open<DAYBOOKREPORT>("dAYBOOKREPORTToolStripMenuItem");
            // The ledger is typed by both id and name, as a user would fill the two boxes.
            Ui.Type(f, "txtLEDGERID", pid);
            Ui.Type(f, "txtLEDGERNAME", party);
            Pick(f, "cmbDBHEAD", head);
            Pick(f, "cmbWD", "Y");
            Dates(f, new DateTime(2026, 9, 1), new DateTime(2026, 9, 30));
            var rd = Show<REPORT.DAYBOOKREPORTFORM>(f);
            Assert.That(rd.FileName, Does.EndWith("DAYBOOKREPORT.rpt"));
            Assert.That(rd.ParameterValues["HEADER"], Is.EqualTo("DAYBOOK REPORT FROM 01 September 2026 TO 30 September 2026"));
            // Both vouchers and nothing else, because the ledger, head and window together single
            // them out.
            Assert.That(Col(rd, "TH_ARReceiptNo"), Is.EquivalentTo(new[] { r, p }));
            Assert.That(Row(rd, "TH_ARReceiptNo", r)["PaymentModes"], Is.EqualTo("Cash"));
            Assert.That(Row(rd, "TH_ARReceiptNo", p)["PaymentModes"], Is.EqualTo("N/A"));
            Assert.That(Row(rd, "TH_ARReceiptNo", r)["PartyName"], Is.EqualTo(party));
        }

        [Test]
        public void DaybookHeadReportShowsTheHeadsEntriesOfTheDataType()
        {
            // DAYBOOKHEADREPORT -> DAYBOOKHEADREPORTFORM
            string pid = Party("DH " + U()), head = DaybookHead();
            string ge = No("QE"), r = No("QR");
            // A general entry marked Dr (number stored in both TH_No and TH_ARReceiptNo) and a
            // receipt under the same head on the same day.
            Th("TH_Type", "GE", "TH_EntryType", "Dr", "TH_TripType", head, "TH_No", ge, "TH_ARReceiptNo", ge, "TH_Date", new DateTime(2026, 9, 20), "TH_BillToId", pid, "TH_AMOUNT", 80m);
            Th("TH_Type", "RECEIPT", "TH_TripType", head, "TH_ARReceiptNo", r, "TH_Date", new DateTime(2026, 9, 20), "TH_BillToId", pid, "TH_AMOUNT", 60m);
            var f = Open<DAYBOOKHEADREPORT>("dAYBOOKHEADREPORTToolStripMenuItem");
            Pick(f, "cmbDBHEAD", head);
            // Data type GENERAL ENTRY(DR) is expected to keep only the Dr general entry, so the
            // receipt of 60 is left out and TH_Amount reads 80.
            Pick(f, "cmbDATATYPE", "GENERAL ENTRY(DR)");
            Pick(f, "cmbDATETYPE", "INVOICE/VOUCHER");
            Pick(f, "cmbWD", "Y");
            Dates(f, new DateTime(2026, 9, 19), new DateTime(2026, 9, 21));
            var rd = Show<REPORT.DAYBOOKHEADREPORTFORM>(f);
            Assert.That(rd.FileName, Does.EndWith("DAYBOOKHEADREPORT.rpt"));
            Assert.That(Col(rd, "TH_No"), Is.EqualTo(new[] { ge }));
            Assert.That(D(Row(rd, "TH_No", ge)["TH_Amount"]), Is.EqualTo(80));
        }

        // ---------------- outstanding ----------------

        static void Opening(string pid, decimal debit, decimal credit)
        {
            // Inserts an active opening balance for the party in this session. The type is Dr
            // whenever the debit is positive and Cr otherwise, including a zero debit and zero
            // credit. The firm goes into both sub firm and firm.
            Db.Exec("insert into PCSNP_POPNBAL(OpnPCode,OpnPForm,OpnActive,OpnBalType,OpnDebit,OpnCredit,OpnSession,OpnSubFirm,OpnFirm) values(@p,'PartyMaster','Active',@t,@d,@c,@s,@f,@f)",
                "@p", pid, "@t", debit > 0 ? "Dr" : "Cr", "@d", debit, "@c", credit, "@s", Session, "@f", Firm);
        }

        [Test]
        public void PartyOutstandingShowsTheLedgerWithOpeningAndEarlierBalance()
        {
            // PARTYOUTSTANDINGFORM -> PARTYOUTSTANDINGLEDGERFORM (POFDATA)
            string party = "PO " + U(), pid = Party(party);
            // Opening debit of 100. Then a bill of 1000 and a receipt of 400 inside the window,
            // and a bill of 50 before it.
            Opening(pid, 100m, 0m);
            string bill = No("QB"), rec = No("QR"), old = No("QB");
            Th("TH_Type", "ARBILL", "TH_No", bill, "TH_ARReceiptNo", bill, "TH_Date", new DateTime(2026, 10, 10), "TH_BillToId", pid, "TH_DR", 1000m, "TH_AMOUNT", 1000m);
            Th("TH_Type", "AR", "TH_ARReceiptNo", rec, "TH_Date", new DateTime(2026, 10, 12), "TH_BillToId", pid, "TH_CR", 400m, "TH_AMOUNT", 400m);
            Th("TH_Type", "ARBILL", "TH_No", old, "TH_ARReceiptNo", old, "TH_Date", new DateTime(2026, 9, 1), "TH_BillToId", pid, "TH_DR", 50m, "TH_AMOUNT", 50m);
            var f = Open<PARTYOUTSTANDINGFORM>("pARTYOUTSTANDINGREPORTToolStripMenuItem");
            Ui.Type(f, "txtPARTYID", pid);
            Ui.Type(f, "txtPARTYNAME", party);
            Pick(f, "cmbDW", "WITH DATE");
            Dates(f, new DateTime(2026, 10, 1), new DateTime(2026, 10, 31));
            // WITH DATE limits the ledger lines to the window, so only the bill and receipt of the
            // window appear.
            var rd = Show<REPORT.PARTYOUTSTANDINGLEDGERFORM>(f);
            Assert.That(rd.FileName, Does.EndWith("PARTYLEDGERREPORT.rpt"));
            Assert.That(rd.ParameterValues["HEADER"], Is.EqualTo("LEDGER OF " + party + "(" + pid + ") FROM 01 October 2026 TO 31 October 2026"));
            Assert.That(Col(rd, "TH_ARReceiptNo"), Is.EquivalentTo(new[] { bill, rec }));
            // DRAMT is the opening debit (100), and DTDR is the pre-window bill (50). The expected
            // TCRDR of 750 equals 100 + 50 + 1000 − 400.
            Assert.That(D(rd.ParameterValues["DRAMT"]), Is.EqualTo(100));
            Assert.That(D(rd.ParameterValues["DTDR"]), Is.EqualTo(50));
            Assert.That(D(rd.ParameterValues["TCRDR"]), Is.EqualTo(750));
        }

        [Test]
        public void BankOutstandingShowsTheBanksSettlementsOfTheDates()
        {
            // BANKOUTSTANDINGFORM -> BANKOUTSTANDINGLEDGERFORM
            string bank = "BANK " + U(), bid = "BK" + U(), pid = Party("BO " + U());
            // A bank party with an account number. The report shows that number as its ACCOUNTNO
            // parameter.
            Db.Exec("insert into PCSNP_PARTYMASTER(PartyId,PartyName,PartyForm,AccountNo,IFSCCode,Status,SubFirm) values(@i,@n,'BankMaster','123456789','SBIN0000001','Active',@f)", "@i", bid, "@n", bank, "@f", Firm);
            string s1 = No("QR"), s0 = No("QR");
            // Two completed cheque receipts through this bank: 900 inside the window and 40 before
            // it.
            foreach (var x in new[] { Tuple.Create(s1, new DateTime(2026, 11, 20), 900m), Tuple.Create(s0, new DateTime(2026, 11, 2), 40m) })
                Db.Exec("insert into PCSNP_SETTBILLMASTER(SETTBILLNO,SETTBILLDATE,SETTDBTYPE,SETTFORM,SETTBILLMODE,SETTBILLAMOUNT,SETTBILLPVID,SETTBANKID,SETTBANKNAME,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM) values(@n,@d,'RECEIPT','AR SETTLEMENT','Cheque',@a,@p,@b,@bn,'COMPLETED',@s,@f,@f)",
                    "@n", x.Item1, "@d", x.Item2, "@a", x.Item3, "@p", pid, "@b", bid, "@bn", bank, "@s", Session, "@f", Firm);
            var f = Open<BANKOUTSTANDINGFORM>("bANKOUTSTANDINGREPORTToolStripMenuItem");
            Ui.Type(f, "txtBANKID", bid);
            Ui.Type(f, "txtBANKNAME", bank);
            Pick(f, "cmbDW", "WITH DATE");
            Dates(f, new DateTime(2026, 11, 15), new DateTime(2026, 11, 25));
            var rd = Show<REPORT.BANKOUTSTANDINGLEDGERFORM>(f);
            Assert.That(rd.FileName, Does.EndWith("BANKOUTSTANDINGREPORT.rpt"));
            Assert.That(rd.ParameterValues["ACCOUNTNO"], Is.EqualTo("123456789"));
            // Only the in-window settlement is a line. The earlier 40 becomes CRAMT, and TRCR
            // totals the window's 900.
            Assert.That(Col(rd, "SETTBILLNO"), Is.EqualTo(new[] { s1 }));
            Assert.That(D(rd.ParameterValues["CRAMT"]), Is.EqualTo(40), "the earlier receipt is the opening");
            Assert.That(D(rd.ParameterValues["TRCR"]), Is.EqualTo(900));
        }

        [Test]
        public void DebtorCreditorOutstandingShowsTheGroupsEntriesOfTheDates()
        {
            // DEBTORCREDITOROUTSTANDINGFORM -> DEBTORCREDITOROUTSTANDINGREPORTFORM
            string group = "GRP " + U(), party = "CD " + U(), pid = "P" + U();
            // The party is inserted directly so it can carry the group type that the screen
            // filters on.
            Db.Exec("insert into PCSNP_PARTYMASTER(PartyId,PartyName,PartyForm,GroupType,Status,SubFirm) values(@i,@n,'PartyMaster',@g,'Active',@f)", "@i", pid, "@n", party, "@g", group, "@f", Firm);
            // Credit opening of 25, stored with balance type Cr.
            Opening(pid, 0m, 25m);
            string bill = No("QB"), later = No("QB");
            Th("TH_Type", "ARBILL", "TH_No", bill, "TH_ARReceiptNo", bill, "TH_Date", new DateTime(2026, 10, 3), "TH_BillToId", pid, "TH_DR", 700m, "TH_AMOUNT", 700m);
            // A second bill dated after the window. It must not appear, so the single row is the
            // in-window bill of 700.
            Th("TH_Type", "ARBILL", "TH_No", later, "TH_ARReceiptNo", later, "TH_Date", new DateTime(2026, 12, 3), "TH_BillToId", pid, "TH_DR", 10m, "TH_AMOUNT", 10m);
            var f = Open<DEBTORCREDITOROUTSTANDINGFORM>("cDOUTSTANDINGREPORTToolStripMenuItem");
            Ui.Type(f, "txtGROUPTYPE", group);
            Pick(f, "cmbWD", "WD");
            Dates(f, new DateTime(2026, 10, 1), new DateTime(2026, 10, 31));
            var rd = Show<REPORT.DEBTORCREDITOROUTSTANDINGREPORTFORM>(f);
            Assert.That(rd.FileName, Does.EndWith("CDOUTSTANDINGREPORT.rpt"));
            Assert.That(Col(rd, "TH_ARReceiptNo"), Is.EqualTo(new[] { bill }));
            Assert.That(Row(rd, "TH_ARReceiptNo", bill)["PartyName"], Is.EqualTo(party));
            // The row carries the party's opening credit of 25 next to the bill.
            Assert.That(D(Row(rd, "TH_ARReceiptNo", bill)["OpnCredit"]), Is.EqualTo(25));
        }

        // ---------------- trip history detail ----------------

        [Test]
        public void TripHistoryDetailShowsTheProvidersOutwardTrips()
        {
            // TRIPHISTORYDETAIL -> TRIPHISTORYDETAILFORM (OTH by vehicle provider): two
            // outward trips typed on the outward trip screen, each of its own party.
            TripTests.M[] ms = { TripTests.Seed(), TripTests.Seed() };
            // Two seeded trips are entered through the outward trip screen itself, so the report
            // reads rows as that screen saves them.
            var o = Open<TRIPHISTORYOUTWARD>("tRIPHISTORYOUTWARDToolStripMenuItem");
            // The bilty date is set once before the loop, and both saves take it. It falls inside
            // the report window.
            Ui.Get<DateTimePicker>(o, "dateBilty").Value = new DateTime(2026, 8, 8);
            foreach (var m in ms)
            {
                TripTests.FillOutward(o, m);
                // Each save must raise exactly the success message and nothing else.
                Assert.That(Dialogs.Answer(() => Ui.Click(o, "btnSAVE")), Is.EqualTo(new[] { "TRIP HISTORY CHALLAN SAVED SUCCESSFULLY" }));
            }
            // Reads back the trip numbers the screen gave, looked up by each seed's vehicle among
            // the outward rows.
            var nos = ms.Select(m => Convert.ToString(Db.Scalar("select TH_No from PCSNP_TRIPHISTORY where TH_VehicleNo=@v and TH_Type='Outward TH'", "@v", m.Veh))).ToArray();
            // An inward trip of the first vehicle and provider. It must not appear in the outward
            // (OTH) report, which EquivalentTo enforces.
            Th("TH_Type", "Inward TH", "TH_No", No("QT"), "TH_Prefix", "QT", "TH_Date", new DateTime(2026, 8, 8), "TH_VehicleNo", ms[0].Veh, "TH_VehicleProviderId", ms[0].Party, "TH_VehicleProviderName", "NAME " + ms[0].Party);
            // The provider ids are sorted ordinally, so lo to hi is a range that holds both.
            var ids = ms.Select(m => m.Party).OrderBy(i => i, StringComparer.Ordinal).ToArray();
            string lo = ids[0], hi = ids[1];
            var f = Open<TRIPHISTORYDETAIL>("tRANSACTIONHISTORYDETAILToolStripMenuItem");
            Pick(f, "cmbTHTYPE", "OTH");
            // The report type is set through SelectedItem, which picks the list item directly
            // instead of matching text.
            Ui.Get<ComboBox>(f, "cmbREPORTTYPE").SelectedItem = "VEHICLE PROVIDER";
            Ui.Type(f, "txtFVNO", lo);
            Ui.Type(f, "txtTVNO", hi);
            Dates(f, new DateTime(2026, 8, 1), new DateTime(2026, 8, 31));
            var rd = Show<REPORT.TRIPHISTORYDETAILFORM>(f);
            Assert.That(rd.FileName, Does.EndWith("THDOUTWARDVEHICLEPROVIDERREPORT.rpt"));
            Assert.That(rd.ParameterValues["HEADER"], Is.EqualTo("TRIP HISTORY(PROVIDER) FROM " + lo + " TO " + hi));
            Assert.That(Col(rd, "TH_No"), Is.EquivalentTo(nos));
            // The second trip's provider name must come out of its own row, not the first trip's.
            Assert.That(Row(rd, "TH_No", nos[1])["TH_VehicleProviderName"], Is.EqualTo("NAME " + ms[1].Party));
        }

        [Test]
        public void TripHistoryDetailShowsOnlyTheChosenSubFirmsTrips()
        {
            // TRIPHISTORYDETAIL -> TRIPHISTORYDETAILFORM, each of the twelve variants: per trip type two
            // completed trips of one vehicle, provider and route, the second of another sub firm.
            string u = U(), veh = "TD" + u, pid = Party("TD " + u), from = "FROM " + u, to = "TO " + u, other = "OTHER SUB " + u;
            var day = new DateTime(2027, 3, 19);
            var mine = new Dictionary<string, string>(); var theirs = new Dictionary<string, string>();
            // One outward and one inward trip pair. In each pair "mine" is in this firm and
            // "theirs" in another sub firm, and both share the vehicle, provider, route and day.
            foreach (var k in new[] { Tuple.Create("OTH", "Outward TH"), Tuple.Create("ITH", "Inward TH") })
            {
                mine[k.Item1] = No("QT"); theirs[k.Item1] = No("QT");
                foreach (var t in new[] { Tuple.Create(mine[k.Item1], Firm), Tuple.Create(theirs[k.Item1], other) })
                    Th("TH_Type", k.Item2, "TH_No", t.Item1, "TH_Prefix", "QT", "TH_Date", day, "TH_VehicleNo", veh, "TH_VehicleProviderId", pid, "TH_FLocation", from, "TH_TLocation", to, "SubFirm", t.Item2);
            }
            var f = Open<TRIPHISTORYDETAIL>("tRANSACTIONHISTORYDETAILToolStripMenuItem");
            // The sub-firm combo is set once. Each variant must keep this firm's trip and drop the
            // other one.
            Pick(f, "cmbFIRM", Firm);
            Dates(f, day, day);
            foreach (string k in mine.Keys)
                foreach (var v in new[] { new[] { "VEHICLE", "", "" }, new[] { "VEHICLE", veh, veh }, new[] { "VEHICLE PROVIDER", "", "" },
                                          new[] { "VEHICLE PROVIDER", pid, pid }, new[] { "ROUTE", "", "" }, new[] { "ROUTE", from, to } })
                {
                    // The trip type is set again on every pass because the outer loop changes it.
                    // The report type and text boxes change on each inner pass.
                    Pick(f, "cmbTHTYPE", k);
                    Ui.Get<ComboBox>(f, "cmbREPORTTYPE").SelectedItem = v[0];
                    // Empty boxes mean no range. The second of each pair bounds the range to
                    // exactly this trip's vehicle, provider or route.
                    Ui.Type(f, "txtFVNO", v[1]);
                    Ui.Type(f, "txtTVNO", v[2]);
                    var rd = Show<REPORT.TRIPHISTORYDETAILFORM>(f);
                    Assert.That(rd.ParameterValues["SUBFIRM"], Is.EqualTo(Firm));
                    Assert.That(Col(rd, "TH_No"), Does.Contain(mine[k]).And.Not.Contain(theirs[k]), k + " " + v[0] + " " + v[1]);
                }
        }

        // ---------------- outward trip history detail ----------------

        [Test]
        public void OutwardTripHistoryDetailShowsOnlyTheChosenSubFirmsTrips()
        {
            // OUTWARDTRIPHISTORYDETAIL -> OUTWARDTRIPHISTORYDETAILFORM, each of the six variants: two
            // completed trips of one vehicle, provider and route, the second of another sub firm.
            // No menu opens this filter screen: shown as LOGIN's child.
            string u = U(), veh = "OD" + u, pid = Party("OD " + u), from = "FROM " + u, to = "TO " + u, other = "OTHER SUB " + u;
            var day = new DateTime(2027, 3, 17);
            string mine = No("QT"), theirs = No("QT");
            foreach (var t in new[] { Tuple.Create(mine, Firm), Tuple.Create(theirs, other) })
            {
                // Unlike the trip-history detail test above, the route (from and to locations) is
                // stored on a detail row, not on the trip row.
                Th("TH_Type", "Outward TH", "TH_No", t.Item1, "TH_Prefix", "QT", "TH_Date", day, "TH_VehicleNo", veh, "TH_VehicleProviderId", pid, "SubFirm", t.Item2);
                Db.Exec("insert into PCSNP_THPUMPPRDETAIL(TH_THNo,TH_VehicleNo,TH_FLocation,TH_TLocation,TH_Session,TH_SubFirm,TH_Firm) values(@n,@v,@fl,@tl,@s,@sf,@f)",
                    "@n", t.Item1, "@v", veh, "@fl", from, "@tl", to, "@s", Session, "@sf", t.Item2, "@f", Firm);
            }
            // Opened as LOGIN's child, because no menu item leads to this screen.
            var f = Child<OUTWARDTRIPHISTORYDETAIL>();
            Pick(f, "cmbFIRM", Firm);
            Dates(f, day, day);
            foreach (var v in new[] { new[] { "VEHICLE", "", "" }, new[] { "VEHICLE", veh, veh }, new[] { "VEHICLE PROVIDER", "", "" },
                                      new[] { "VEHICLE PROVIDER", pid, pid }, new[] { "ROUTE", "", "" }, new[] { "ROUTE", from, to } })
            {
                // Six passes on one form: each report type, first with blank boxes and then with a
                // range that matches the seeded trips exactly.
                Ui.Get<ComboBox>(f, "cmbREPORTTYPE").SelectedItem = v[0];
                Ui.Type(f, "txtFVNO", v[1]);
                Ui.Type(f, "txtTVNO", v[2]);
                var rd = Show<REPORT.OUTWARDTRIPHISTORYDETAILFORM>(f);
                Assert.That(rd.ParameterValues["SUBFIRM"], Is.EqualTo(Firm));
                Assert.That(Col(rd, "TH_No"), Does.Contain(mine).And.Not.Contain(theirs), v[0] + " " + v[1]);
            }
        }

        // ---------------- maintenance by labour ledger ----------------

        [Test]
        public void MaintenanceLedgerShowsOnlyTheChosenSubFirmsWork()
        {
            // VEHICLEMAINTENANCEONE's LEDGER -> MAINTAINBYLEDGERREPORT -> MAINTAINBYLEDGERFORM, each of the
            // four branches: two maintenance entries of one labour, vehicle and party, the second of another sub firm.
            string u = U(), veh = "ML" + u, pid = Party("ML " + u), lab = Party("LB " + u), mine = No("QM"), theirs = No("QM");
            var day = new DateTime(2027, 3, 20);
            // The vehicle row gives the maintenance entries a TRUCK vehicle type.
            Db.Exec("insert into PCSNP_VEHICLEMASTER(VEHICLENO,VEHICLETYPE) values(@v,'TRUCK')", "@v", veh);
            // Two VM entries with the same vehicle, party and labour, 300 each. Only the first
            // belongs to this firm.
            foreach (var t in new[] { Tuple.Create(mine, Firm), Tuple.Create(theirs, "OTHER SUB " + u) })
                Th("TH_Type", "VM", "TH_No", t.Item1, "TH_Prefix", "QM", "TH_Date", day, "TH_VehicleNo", veh, "TH_BillToId", pid, "TH_LabourId", lab, "TH_AMOUNT", 300m, "SubFirm", t.Item2);
            LOGIN login = App.SignIn();
            // Each pass gives a blank vehicle or party, or both, or neither. The four combinations
            // exercise the report's branches.
            foreach (var v in new[] { new[] { "", "" }, new[] { veh, "" }, new[] { "", pid }, new[] { veh, pid } })
            {
                // A fresh screen for each pass, owned by the signed-in LOGIN. MLEDGERDATA receives
                // standalone controls carrying the criteria: the vehicle, TRUCK, the party, an
                // empty box, the labour's id and name, and the firm, followed by the firm and
                // session.
                var f = new MAINTAINBYLEDGERREPORT { Owner = login };
                f.MLEDGERDATA(new TextBox { Text = v[0] }, new ComboBox { Text = "TRUCK" }, new TextBox { Text = v[1] }, new TextBox(), new TextBox { Text = lab }, new TextBox { Text = "LB " + u },
                    new ComboBox { Text = Firm }, Firm, Session);
                f.Show();
                Dates(f, day, day);
                var rd = Show<REPORT.MAINTAINBYLEDGERFORM>(f);
                Assert.That(rd.ParameterValues["SUBFIRM"], Is.EqualTo(Firm));
                // Exactly this firm's entry in all four branches. The other sub firm's entry must
                // never appear.
                Assert.That(Col(rd, "TH_No"), Is.EqualTo(new[] { mine }), v[0] + " " + v[1]);
            }
        }

        // ---------------- payment voucher reprint ----------------

        [Test]
        public void PaymentReprintThroughDataOrBillDataShowsTheVoucher()
        {
            // REPRINTASPAYMENTFORM (nothing opens it): DATA and BILLDATA give no sub firm, so the
            // voucher's own is used.
            string party = "RP " + U(), pid = Party(party), no = No("QA");
            var day = new DateTime(2027, 3, 18);
            // A payment voucher typed AS with trip type PAYMENT, whose number is both its receipt
            // number and its TH_No.
            Th("TH_Type", "AS", "TH_TripType", "PAYMENT", "TH_Prefix", "QA", "TH_ARReceiptNo", no, "TH_No", no, "TH_Date", day, "TH_BillToId", pid, "TH_AMOUNT", 640m);
            LOGIN login = App.SignIn();
            foreach (bool bill in new[] { false, true })
            {
                // A new form on each pass, owned by LOGIN. BILLDATA takes the number in a TextBox
                // and DATA takes it in a ComboBox; the remaining arguments are the same.
                var r = new REPORT.REPRINTASPAYMENTFORM { Owner = login };
                if (bill) r.BILLDATA(day.ToString("dd MMMM yyyy"), new TextBox { Text = no }, Session, Firm, "N", "GA5-AR1");
                else r.DATA(day.ToString("dd MMMM yyyy"), new ComboBox { Text = no }, Session, Firm, "N", "GA5-AR1");
                // Showing the form runs its load inside Answer, so any message it raises is caught
                // and named after the method used.
                var said = Dialogs.Answer(() => { r.Show(); Application.DoEvents(); });
                Assert.That(said, Is.Empty, (bill ? "BILLDATA" : "DATA") + " said: " + string.Join(" / ", said));
                // The form holds its own viewer, so the report is read from the form itself rather
                // than from a separate viewer form.
                var rd = Ui.All(r).OfType<CrystalReportViewer>().First().ReportSource as ReportDocument;
                Assert.That(rd, Is.Not.Null, (bill ? "BILLDATA" : "DATA") + ": no voucher shown");
                Assert.That(Row(rd, "TH_ARReceiptNo", no)["PartyName"], Is.EqualTo(party));
                Assert.That(rd.ParameterValues["SUBFIRM"], Is.EqualTo(Firm));
            }
        }

        // ---------------- challan and supply-credit info ----------------

        [Test]
        public void ChallanAndSupplyCreditScreensShowTheirDocument()
        {
            // CREATECHALLAN -> CHALLANINFOFORM, SUPPLYCREDIT -> SUPPLYCREDITINFOFORM
            string pid = Party("SC " + U());
            string ch = No("QH"), sc = No("QK");
            // A challan whose vehicle number is the value checked on the challan report.
            Th("TH_Type", "CHALLAN", "TH_No", ch, "TH_Date", new DateTime(2026, 8, 9), "TH_BillToId", pid, "TH_PARTICULAR", "SAND", "TH_VehicleNo", "UP32CH0001");
            string grit = "GRIT " + U();
            // TON is stored only on this product. The supply credit names the product in
            // TH_PARTICULAR, so a UOM of TON in its report row shows the two were matched.
            Db.Exec("insert into PCSNP_PRODUCTMASTER(PRODUCTID,PRODUCTNAME,UOM) values(@i,@n,'TON')", "@i", "PR" + U(), "@n", grit);
            Th("TH_Type", "SUPPLY CREDIT", "TH_No", sc, "TH_Date", new DateTime(2026, 8, 9), "TH_BillToId", pid, "TH_PARTICULAR", grit, "TH_VehicleNo", "UP32SC0001");
            var f = Open<CREATECHALLAN>("cREATECHALLANToolStripMenuItem");
            // The document is found by its reference number alone, and the screen's OK opens the
            // info viewer.
            Ui.Type(f, "txtREFERENCENO", ch);
            var rd = Show<REPORT.CHALLANINFOFORM>(f);
            Assert.That(rd.FileName, Does.EndWith("CHALLANINFOREPORT.rpt"));
            Assert.That(Row(rd, "TH_No", ch)["TH_VehicleNo"], Is.EqualTo("UP32CH0001"));

            var g = Open<SUPPLYCREDIT>("sUPPLYCREDITToolStripMenuItem");
            Ui.Type(g, "txtREFERENCENO", sc);
            rd = Show<REPORT.SUPPLYCREDITINFOFORM>(g);
            Assert.That(rd.FileName, Does.EndWith("SUPPLYCREDITINFOREPORT.rpt"));
            Assert.That(Row(rd, "TH_No", sc)["TH_VehicleNo"], Is.EqualTo("UP32SC0001"));
            Assert.That(Row(rd, "TH_No", sc)["UOM"], Is.EqualTo("TON"));
        }

        // ---------------- weighing-slip report ----------------

        static string Slip(string wb, int rst, DateTime date, string vehicle)
        {
            // Inserts a completed slip whose RST and challan numbers are both the number as text.
            // Weights and the net weight in words are fixed, so a net of 20000 is what the
            // raw-text check looks for.
            Db.Exec("insert into PCSNP_WEIGHINGSLIP(WeighBridge_Name,Address,RSTNo,ChallanNo,VehicleNo,Customer,Material,GrossWt,TareWt,NetWt,NetWtWord,WSDate,WSTime,WSStatus,Uid) values(@w,'LUCKNOW',@r,@r,@v,'CUSTOMER','SAND','30000','10000','20000','TWENTY THOUSAND',@d,'10:00','C','admin')",
                "@w", wb, "@r", rst.ToString(), "@v", vehicle, "@d", date);
            return rst.ToString();
        }

        [Test]
        public void WeighingSlipReportListsPrintsExportsAndWritesRawText()
        {
            string wb = "WB" + U();
            // The upper bound stops short of 999999, so rst + 1 still has six digits.
            int rst = rnd.Next(100000, 900000);
            var day = new DateTime(2026, 8, 20);
            // Two consecutive RST numbers on one weighbridge and day. Both the range lookup and
            // the later exports expect exactly these two slips.
            Slip(wb, rst, day, "UP32WS0001");
            Slip(wb, rst + 1, day, "UP32WS0002");
            var f = Open<FINDWEIGHINGSLIPFORM>("wEIGHINGSLIPREPORTToolStripMenuItem");
            // The date boxes are masked dd/MM/yyyy, read in the machine's culture (day first).
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // en-GB reads dd/MM/yyyy with the day first. The culture is restored in finally even
            // if SlipJobs fails.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
            try { SlipJobs(f, wb, rst); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        /// <summary>
        /// Fills the entry screen's fields. The challan number is the same as the RST number, and
        /// the net weight is left for the screen to work out from gross and tare.
        /// </summary>
        static void WeighSlip(Form f, int rst, string vehicle, string gross, string tare)
        {
            Ui.Type(f, "txtRSTNO", rst.ToString());
            Ui.Type(f, "txtCHALLANNO", rst.ToString());
            Ui.Type(f, "txtVEHICLENO", vehicle);
            Ui.Type(f, "txtCUSTOMER", "CUSTOMER");
            Ui.Type(f, "txtMATERIAL", "SAND");
            Ui.Type(f, "txtGROSSWT", gross);
            Ui.Type(f, "txtTAREWT", tare);
        }

        [Test]
        public void WeighingSlipSavedHereIsFoundByTheSlipReport()
        {
            int rst = rnd.Next(100000, 900000);
            var f = Open<WEIGHINGSLIPFORM>("wEIGHINGSLIPToolStripMenuItem");
            WeighSlip(f, rst, "UP32WS1001", "30500", "10250");
            // 30500 − 10250 = 20250, and the words spell that figure out.
            Assert.That(Ui.Get<TextBox>(f, "txtNETWT").Text, Is.EqualTo("20250"));
            Assert.That(Ui.Get<TextBox>(f, "txtNETWTWORD").Text, Is.EqualTo("TWENTY THOUSAND TWO HUNDRED FIFTY"));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "WEIGHING SLIP SAVED SUCCESSFULLY" }));
            // 115000 − 15000 = 100000. The report later shows this as ONE LAKH, in the Indian
            // grouping.
            WeighSlip(f, rst + 1, "UP32WS1002", "115000", "15000");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "WEIGHING SLIP SAVED SUCCESSFULLY" }));
            // an RST no. the weighbridge has used already is refused
            WeighSlip(f, rst, "UP32WS1003", "9000", "3000");
            // A reused RST number raises no message box. The screen shows its ALREADY EXIST
            // tooltip and the table keeps a single row for that number.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty);
            Assert.That(Ui.Get<ToolTip>(f, "toolTip").ToolTipTitle, Is.EqualTo("ALREADY EXIST"));
            Assert.That(Db.Scalar("select count(*) from PCSNP_WEIGHINGSLIP where RSTNo=@r", "@r", rst.ToString()), Is.EqualTo(1));

            var find = Open<FINDWEIGHINGSLIPFORM>("wEIGHINGSLIPREPORTToolStripMenuItem");
            Ui.Type(find, "txtFROMRSTNO", rst.ToString());
            Ui.Type(find, "txtTORSTNO", (rst + 1).ToString());
            Assert.That(Dialogs.Answer(() => Ui.Click(find, "btnVIEW")), Is.Empty);
            // The grid is bound to a DataView, so each row's DataRow is reached through
            // DataBoundItem.
            var rows = Ui.Get<DataGridView>(find, "dgvWSREPORT").Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem).Row).ToList();
            Assert.That(rows.Select(r => r["VehicleNo"]), Is.EqualTo(new[] { "UP32WS1001", "UP32WS1002" }));
            Assert.That(rows.Select(r => r["NetWt"] + " " + r["NetWtWord"]), Is.EqualTo(new[] { "20250 TWENTY THOUSAND TWO HUNDRED FIFTY", "100000 ONE LAKH" }));
            // WeighSlip never types a weighbridge name, so the value checked here comes from the
            // entry screen, and the user id comes from the signed-in session.
            Assert.That(rows[0]["WeighBridge_Name"], Is.EqualTo("DEMO TRANSPORT"));
            Assert.That(rows[0]["Uid"], Is.EqualTo("admin"));

            // A slip numbered with a prefix is found by its digits, by RST or challan; a range
            // that holds no slip empties the list.
            Db.Exec("insert into PCSNP_WEIGHINGSLIP(WeighBridge_Name,RSTNo,ChallanNo,VehicleNo,WSStatus) values('WB',@r,@r,'UP32WS1004','C')", "@r", "A" + (rst + 1));
            try
            {
                var grid = Ui.Get<DataGridView>(find, "dgvWSREPORT");
                // Re-reads the grid on each call, because every View rebinds it.
                Func<IEnumerable<object>> vehicles = () => grid.Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem).Row["VehicleNo"]).ToList();
                Assert.That(Dialogs.Answer(() => Ui.Click(find, "btnVIEW")), Is.Empty);
                // The range holds the two slips saved above plus the prefixed slip, whose digits
                // equal rst + 1.
                Assert.That(vehicles(), Is.EqualTo(new[] { "UP32WS1001", "UP32WS1002", "UP32WS1004" }));
                Ui.Type(find, "txtFROMRSTNO", "");
                Ui.Type(find, "txtTORSTNO", "");
                // The same three slips are found by the challan range once the RST boxes are
                // emptied.
                Ui.Type(find, "txtFROMCHALLANNO", rst.ToString());
                Ui.Type(find, "txtTOCHALLANNO", (rst + 1).ToString());
                Assert.That(Dialogs.Answer(() => Ui.Click(find, "btnVIEW")), Is.Empty);
                Assert.That(vehicles(), Is.EqualTo(new[] { "UP32WS1001", "UP32WS1002", "UP32WS1004" }));
                // A challan range that holds no slip leaves the grid empty rather than keeping the
                // previous list.
                Ui.Type(find, "txtFROMCHALLANNO", "999999990");
                Ui.Type(find, "txtTOCHALLANNO", "999999999");
                Assert.That(Dialogs.Answer(() => Ui.Click(find, "btnVIEW")), Is.Empty);
                Assert.That(vehicles(), Is.Empty);
            }
            finally { Db.Exec("delete from PCSNP_WEIGHINGSLIP where VehicleNo='UP32WS1004'"); }
        }

        static void SlipJobs(Form f, string wb, int rst)
        {
            // The masked boxes take text. Under the en-GB culture set by the caller this text is
            // read day first.
            Ui.Get<MaskedTextBox>(f, "maskedTBWSFromDate").Text = "20/08/2026";
            Ui.Get<MaskedTextBox>(f, "maskedTBWSToDate").Text = "20/08/2026";
            Ui.Type(f, "txtFROMRSTNO", rst.ToString());
            Ui.Type(f, "txtTORSTNO", (rst + 1).ToString());
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnVIEW")), Is.Empty);
            var grid = Ui.Get<DataGridView>(f, "dgvWSREPORT");
            // Both slips in RST order, read through the cells' values.
            Assert.That(grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["VehicleNo"].Value)), Is.EqualTo(new[] { "UP32WS0001", "UP32WS0002" }));

            // Snapshot of the harness printer folder, so only the files this print adds are
            // counted.
            var printed = new HashSet<string>(Directory.GetFiles(Harness.PrinterDir));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnPRINT")), Is.Empty);
            var slips = Directory.GetFiles(Harness.PrinterDir).Where(x => !printed.Contains(x)).Select(File.ReadAllText).ToList();
            // One printed file per listed slip, and one of them names the slip report and the
            // second vehicle.
            Assert.That(slips.Count, Is.EqualTo(2));
            Assert.That(slips.Any(t => t.Contains("WEIGHINGSLIPREPORT.rpt") && t.Contains("UP32WS0002")));

            // PATHFORVPS names the folder C:\TMSOFTWAREREPORTS\ as a folder: it exists on the desk.
            string vps = Path.Combine(Harness.RunDir, @"C:\TMSOFTWAREREPORTS\");
            Directory.CreateDirectory(vps);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnRAWPRINT")), Is.Empty);
            // Raw printing writes text files whose names start with the weighbridge name, one per
            // slip.
            var raw = Directory.GetFiles(vps, wb + "*.txt");
            Assert.That(raw.Length, Is.EqualTo(2), "DIRECTPRINT=N writes one text file per slip");
            Assert.That(raw.Select(File.ReadAllText).Any(t => t.Contains("UP32WS0001") && t.Contains("20000")));

            // The merged PDF of the selected slips (opening it needs a PDF viewer, which this machine lacks).
            string merged = @"C:\TMSOFTWAREREPORTS\" + DateTime.Now.ToString("ddMMyyyy") + ".pdf";
            var said = Dialogs.Answer(() => Ui.Click(f, "btnGENERATEPDF"));
            Assert.That(File.Exists(merged), "no merged PDF; said: " + string.Join(" / ", said));
            var reader = new iTextSharp.text.pdf.PdfReader(merged);
            // One page per selected slip.
            Assert.That(reader.NumberOfPages, Is.EqualTo(2));
            reader.Close();

            // "Show" of a slip opens it alone in WEIGHINGSLIPREPORTFORM.
            Assert.That(Dialogs.Answer(() => Ui.Call(f, "dgvWSREPORT_CellContentClick", grid, new DataGridViewCellEventArgs(12, 1))), Is.Empty);
            var one = Ui.All(Ui.Open<REPORT.WEIGHINGSLIPREPORTFORM>()).OfType<CrystalReportViewer>().First().ReportSource as ReportDocument;
            Assert.That(one.FileName, Does.EndWith("WEIGHINGSLIPREPORT.rpt"));
            Assert.That(Col(one, "VehicleNo"), Is.EqualTo(new[] { "UP32WS0002" }));

            // The list to Excel at WSLIPPATH (opening it needs a spreadsheet program, which this machine lacks).
            string book = @"C:\TMSOFTWAREREPORTS\WEIGHINGSLIP.xlsx";
            // Removing any earlier workbook means the existence check below can only pass on a
            // freshly written file.
            File.Delete(book);
            // Opening the finished workbook needs a spreadsheet program, and that launch fails
            // with a Win32Exception. The exception is ignored because the file has already been
            // written.
            try { Dialogs.Answer(() => Ui.Click(f, "btnEXCEL")); } catch (System.ComponentModel.Win32Exception) { }
            Assert.That(File.Exists(book), "no workbook at WSLIPPATH");
            using (var wbk = new ClosedXML.Excel.XLWorkbook(book))
                Assert.That(wbk.Worksheet(1).CellsUsed().Count(c => c.GetString() == "UP32WS0001"), Is.EqualTo(1));
            // Holding the file with FileShare.None makes a second export hit a locked file, and
            // the screen answers with its "currently open" message.
            using (new FileStream(book, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnEXCEL")), Is.EqualTo(new[] { "The file is currently open. Please close it before proceeding." }));
        }

        // ---------------- issue/purchase report ----------------

        [Test]
        public void IssuePurchaseReportListsTheVehiclesIssuesAndTheSuppliersPurchase()
        {
            // LOGIN's btnISSUEPURCHASEREPORT -> ISSUEPURCHASEREPORT -> ISSUEPURCHASEFORM: two issues and a
            // purchase (two lines) as ISSUEINVOICEONE / PURCHASEENTRYONE write them
            string u = U(), supplier = Party("IP " + u), veh = "IP" + u + "1", other = "IQ" + u;
            var day = new DateTime(2027, 1, 14);
            string i1 = No("IS"), i2 = No("IS"), i3 = No("IS"), p1 = No("PR");
            // The amounts are passed as text, as the issue and purchase screens store them. These
            // two issues belong to the chosen vehicle and the supplier.
            Th("TH_Type", "ISSUE", "TH_No", i1, "TH_Prefix", "IS", "TH_Date", day, "TH_BillToId", supplier, "TH_VehicleNo", veh, "TH_PARTICULAR", "DIESEL", "TH_TripType", "FUEL", "TH_AMOUNT", "500", "TH_NONTAXAMT", "500");
            Th("TH_Type", "ISSUE", "TH_No", i2, "TH_Prefix", "IS", "TH_Date", day, "TH_BillToId", supplier, "TH_VehicleNo", veh, "TH_PARTICULAR", "FILTER", "TH_TripType", "SPARE PARTS", "TH_AMOUNT", "200", "TH_NONTAXAMT", "200");
            // An issue of another vehicle, outside the from–to range typed below, so it must not
            // show.
            Th("TH_Type", "ISSUE", "TH_No", i3, "TH_Prefix", "IS", "TH_Date", day, "TH_BillToId", supplier, "TH_VehicleNo", other, "TH_PARTICULAR", "DIESEL", "TH_TripType", "FUEL", "TH_AMOUNT", "300");
            // A two-line purchase of 448 and 224 under one number, also tagged with the vehicle.
            // The vehicle issue report must still leave it out.
            foreach (var line in new[] { Tuple.Create("DIESEL", 448m), Tuple.Create("FILTER", 224m) })
                Th("TH_Type", "PURCHASE", "TH_No", p1, "TH_Prefix", "PR", "TH_Date", day, "TH_ENTRYDATE", day, "TH_BillToId", supplier, "TH_VehicleNo", veh, "TH_PARTICULAR", line.Item1, "TH_TripType", "FUEL", "TH_AMOUNT", line.Item2.ToString());
            // The purchase's ledger row of 672 under the same number, which the party summary
            // below must not add in.
            Th("TH_Type", "ASPURCHASE", "TH_No", p1, "TH_Prefix", "PR", "TH_Date", day, "TH_ENTRYDATE", day, "TH_BillToId", supplier, "TH_TripType", "PURCHASE", "TH_AMOUNT", "672");

            var f = Open<ISSUEPURCHASEREPORT>("btnISSUEPURCHASEREPORT");
            Pick(f, "cmbENTTYPE", "ISSUE");
            Pick(f, "cmbETYPE", "VEHICLE");
            Pick(f, "cmbRPTTYPE", "DETAILED");
            Ui.Type(f, "txtFVNO", veh);
            Ui.Type(f, "txtTVNO", veh);
            Dates(f, day, day);
            var rd = Show<REPORT.ISSUEPURCHASEFORM>(f);
            Assert.That(rd.FileName, Does.EndWith("ISSUEPURCHASEVEHICLEDETAILEDREPORT.rpt"));
            Assert.That(rd.ParameterValues["HEADER"], Is.EqualTo("ISSUE VEHICLE DETAILED FROM 14 January 2027 TO 14 January 2027"));
            Assert.That(rd.ParameterValues["FIRM"], Is.EqualTo(Firm));
            // Each row is reduced to number, particular, trip type and amount. Only the vehicle's
            // two issue lines are expected, in any order.
            Assert.That(rd.Tables[0].Rows.Cast<DataRow>().Select(r => r["TH_No"] + " " + r["TRIPPARTICULAR"] + " " + r["TH_TRIPTYPE"] + " " + D(r["TH_AMOUNT"])),
                Is.EquivalentTo(new[] { i1 + " DIESEL FUEL 500", i2 + " FILTER SPARE PARTS 200" }), "the vehicle's issue lines, not its purchase nor the other vehicle's issue");

            // The same form is switched to purchases by party. The vehicle boxes are cleared so
            // the supplier range alone selects rows.
            Pick(f, "cmbENTTYPE", "PURCHASE");
            Pick(f, "cmbETYPE", "PARTY");
            Pick(f, "cmbRPTTYPE", "SUMMARY");
            Ui.Type(f, "txtFVNO", "");
            Ui.Type(f, "txtTVNO", "");
            Ui.Type(f, "txtFVP", supplier);
            Ui.Type(f, "txtTVP", supplier);
            rd = Show<REPORT.ISSUEPURCHASEFORM>(f);
            Assert.That(rd.FileName, Does.EndWith("ISSUEPURCHASEPARTYSUMMARYREPORT.rpt"));
            // Only p1 appears among the numbers, so no issue rows come through.
            Assert.That(Col(rd, "TH_No").Distinct(), Is.EqualTo(new[] { p1 }), "the supplier's purchase lines only (no issue, no ledger row)");
            Assert.That(Col(rd, "PartyName").Distinct(), Is.EqualTo(new[] { "IP " + u }));
            // 448 + 224 = 672. If the ASPURCHASE ledger row were counted too, the sum would be
            // 1344.
            Assert.That(rd.Tables[0].Rows.Cast<DataRow>().Sum(r => D(r["TH_AMOUNT"])), Is.EqualTo(672));
        }
    }
}
