/*
 * Exercises the GST sale, purchase and session-purchase register screens end to end. Rows are
 * written straight into the party master and trip history through Db, then the app is signed in
 * and a register form is opened from its menu item. Month and year are set, the search button
 * fills the grid, and the export button writes a workbook that Workbook reads back with ClosedXML.
 * Party, Th and GstRow build data under the fixed Firm and Session, and each row carries a random
 * number so a test finds its own lines among earlier data. Tests that change PCSNP_DEFAULTFORM
 * restore it in finally, because the menu item opens whichever form that table names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using NUnit.Framework;

namespace TRANSPORTMANAGEMENTSOFTWARE.Tests
{
    [TestFixture]
    public class GstTests
    {
        /// <summary>
        /// Disposes every screen except message boxes after each test, so the next Ui.Open&lt;T&gt;
        /// only finds forms the next test opens.
        /// </summary>
        [TearDown]
        public void Close() { Ui.CloseAll(); }

        /// <summary>
        /// Every row the helpers write carries this firm as SubFirm and Firm, and trip-history rows
        /// carry this session; the headings asserted below are built from the same constants.
        /// </summary>
        internal const string Firm = "DEMO TRANSPORT", Session = "2026-2027";
        /// <summary>
        /// One shared generator for document numbers, so rows made in one run differ by these six
        /// digits.
        /// </summary>
        static readonly Random rnd = new Random();

        /// <summary>
        /// Six upper-case hex characters from a new Guid, which keep party names and ids apart
        /// across tests and runs.
        /// </summary>
        internal static string U() { return Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper(); }

        /// <summary>A party as the party master writes it; returns its PartyId.</summary>
        internal static string Party(string name, string gstin = "09ABCDE1234F1Z5", string group = "SUNDRY DEBTORS")
        {
            // The id is P plus six such characters, so each call makes a fresh party even when the
            // name repeats.
            string id = "P" + U();
            // Writes an active INTRA party of the firm. The group defaults to debtors, and the
            // purchase tests pass creditors.
            Db.Exec("insert into PCSNP_PARTYMASTER(PartyId,PartyName,GSTIN,State,StateType,GroupType,Status,SubFirm) values(@i,@n,@g,'UTTAR PRADESH','INTRA',@gr,'Active',@f)",
                "@i", id, "@n", name, "@g", gstin, "@gr", group, "@f", Firm);
            return id;
        }

        /// <summary>A PCSNP_TRIPHISTORY row of the session and firm, status C, with the given columns.</summary>
        internal static void Th(params object[] colValues)
        {
            // Defaults come first, and a pair in colValues with the same name replaces its
            // default, so a caller can still set another session or status.
            var cols = new Dictionary<string, object> { { "Session", Session }, { "SubFirm", Firm }, { "Firm", Firm }, { "TH_THStatus", "C" } };
            // colValues alternates column name and value. An odd count fails on the missing value,
            // and a non-string name fails the cast.
            for (int i = 0; i < colValues.Length; i += 2) cols[(string)colValues[i]] = colValues[i + 1];
            var args = new List<object>();
            int n = 0;
            // Parameters are named @p0, @p1 and so on in the dictionary's order. The column list
            // comes from the same unchanged dictionary, so names and values line up.
            foreach (var c in cols) { args.Add("@p" + n++); args.Add(c.Value); }
            Db.Exec("insert into PCSNP_TRIPHISTORY(" + string.Join(",", cols.Keys) + ") values(" + string.Join(",", Enumerable.Range(0, n).Select(i => "@p" + i)) + ")", args.ToArray());
        }

        /// <summary>A GST document row (sale/purchase/inward bill) on the given date.</summary>
        internal static string GstRow(string type, string partyId, DateTime date, decimal taxable, decimal rate, bool igst, string prefix = "QG")
        {
            // The number is the prefix plus a value from 100000 to 999998, since Next excludes its
            // upper bound.
            string no = prefix + rnd.Next(100000, 999999);
            // Tax is rounded once, here; for 1000 at 18 it is 180.00.
            decimal tax = Math.Round(taxable * rate / 100, 2);
            // The stored invoice number is INV plus the document number, which the register tests
            // search for. For 1000 at 18 within the state the row gets code GST18, CGST and SGST
            // of 9.00 per cent and 90 each, and amount 1180. With igst true the code is IGST18,
            // both halves are 0, and the whole 180 stays in TH_TAX. (int)rate drops any fraction
            // from the code, and tax / 2 is not rounded again.
            Th("TH_Type", type, "TH_Prefix", prefix, "TH_No", no, "TH_InwardInvoiceNo", "INV" + no, "TH_Date", date, "TH_ENTRYDATE", date,
               "TH_BillToId", partyId, "TH_PARTICULAR", "CEMENT", "TH_ERTripRemark", "REMARK " + no, "TH_TAXAMT", taxable, "TH_NONTAXAMT", 0m,
               "TH_TAXCODE", igst ? "IGST" + (int)rate : "GST" + (int)rate, "TH_TAX", tax,
               "TH_CGSTPER", igst ? "0.00" : (rate / 2).ToString("0.00"), "TH_CGSTAMT", igst ? 0m : tax / 2,
               "TH_SGSTPER", igst ? "0.00" : (rate / 2).ToString("0.00"), "TH_SGSTAMT", igst ? 0m : tax / 2,
               "TH_AMOUNT", taxable + tax);
            return no;
        }

        /// <summary>
        /// Points the given menu's form type at another screen name. Callers restore the seeded
        /// name in finally so later tests open the usual screen.
        /// </summary>
        internal static void SetDefaultForm(string type, string name)
        {
            Db.Exec("update PCSNP_DEFAULTFORM set FormName=@n where FormType=@t", "@n", name, "@t", type);
        }

        /// <summary>Runs an action and returns the rows (cell texts) of the workbook the Excel stand-in wrote meanwhile.</summary>
        internal static List<string[]> Workbook(Action act, out List<string> said)
        {
            // Files already in the export folder, so only a workbook written by act is read.
            var before = new HashSet<string>(Directory.GetFiles(Harness.ExcelDir));
            said = Dialogs.Answer(act);
            // If act wrote more than one new file, the one with the latest write time is read.
            string file = Directory.GetFiles(Harness.ExcelDir).Where(f => !before.Contains(f)).OrderBy(File.GetLastWriteTimeUtc).LastOrDefault();
            // The failure message carries the dialog texts, which show what the program said
            // instead of exporting.
            Assert.That(file, Is.Not.Null, "no workbook written; said: " + string.Join(" / ", said));
            using (var book = new XLWorkbook(file))
            {
                var ws = book.Worksheet(1);
                var used = ws.RangeUsed();
                // Rows and columns are counted from 1, not from the used range's first cell, so
                // the list index is the sheet row minus one: rows[1] is sheet row 2.
                int rows = used.LastRow().RowNumber(), cols = used.LastColumn().ColumnNumber();
                // Cells come back as their displayed text, trimmed, so numbers arrive formatted
                // and empty cells as empty strings.
                return Enumerable.Range(1, rows).Select(r => Enumerable.Range(1, cols).Select(c => ws.Cell(r, c).GetFormattedString().Trim()).ToArray()).ToList();
            }
        }

        internal static string[] RowWith(List<string[]> rows, string text)
        {
            // Matches a whole cell text exactly, not part of one, and returns the topmost such
            // row.
            var row = rows.FirstOrDefault(r => r.Contains(text));
            Assert.That(row, Is.Not.Null, "no row holds " + text);
            return row;
        }

        /// <summary>
        /// A blank cell counts as 0. Other text must parse with a dot separator whatever the thread
        /// culture, or Parse throws.
        /// </summary>
        static double Num(string s) { return string.IsNullOrEmpty(s) ? 0 : double.Parse(s, System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// Opens a register screen from the main menu of the signed-in form and fails if the click
        /// raises any message box.
        /// </summary>
        static T Pick<T>(LOGIN login, string menu) where T : Form
        {
            Assert.That(Dialogs.Answer(() => Ui.Click(login, menu)), Is.Empty);
            // The newest open form of type T is the one the click just showed.
            return Ui.Open<T>();
        }

        /// <summary>
        /// Party a's May sale is within the state and party b's is written as IGST. A June sale of
        /// party a must stay out of the May export.
        /// </summary>
        [Test]
        public void SaleRegisterTwoExportsMonthRowsAndTotals()
        {
            // DEFAULTFORM 'GST SALE TO EXCEL' = GSTSALETOEXCELTWO, as seeded
            string a = "GSA " + U(), b = "GSB " + U();
            string pa = Party(a), pb = Party(b, "27ABCDE1234F1Z5");
            string na = GstRow("SALE", pa, new DateTime(2026, 5, 10), 1000m, 18m, false, "QS");
            string nb = GstRow("SALE", pb, new DateTime(2026, 5, 12), 500m, 18m, true, "QS");
            GstRow("SALE", pa, new DateTime(2026, 6, 1), 700m, 18m, false, "QS"); // another month
            LOGIN login = App.SignIn();
            var f = Pick<GSTSALETOEXCELTWO>(login, "gSTSALETOEXCELToolStripMenuItem");
            Ui.Get<ComboBox>(f, "cmbMonth").Text = "May";
            Ui.Get<ComboBox>(f, "cmbYear").Text = "2026";
            // The search must pass silently before the export has rows to write.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnOK")), Is.Empty);
            List<string> said;
            var rows = Workbook(() => Ui.Click(f, "btnEXPORTTOEXCEL"), out said);
            Assert.That(said, Is.Empty);
            // Sheet row 2 holds the firm and sheet row 5 the month heading.
            Assert.That(rows[1][0], Is.EqualTo(Firm));
            Assert.That(rows[4][0], Is.EqualTo("MONTH : May 2026"));
            var ra = RowWith(rows, a);
            Assert.That(ra[2], Is.EqualTo("INV" + na));
            // Party a's 1000 at 18 reads 1000, 90, 90, 0, 180 and 1180 in columns 8, 10, 12, 14,
            // 15 and 16. Column 14 is 0 here and 90 in party b's IGST row.
            Assert.That(new[] { Num(ra[8]), Num(ra[10]), Num(ra[12]), Num(ra[14]), Num(ra[15]), Num(ra[16]) }, Is.EqualTo(new[] { 1000, 90, 90, 0, 180, 1180d }));
            var rb = RowWith(rows, b);
            Assert.That(rb[2], Is.EqualTo("INV" + nb));
            // Party b's 500 at 18 as IGST reads 18, 90, 90 and 590 in columns 13 to 16.
            Assert.That(new[] { Num(rb[13]), Num(rb[14]), Num(rb[15]), Num(rb[16]) }, Is.EqualTo(new[] { 18, 90, 90, 590d }));
            // Party a appears once, because the June 700 sale is outside May.
            Assert.That(rows.Count(r => r.Contains(a)), Is.EqualTo(1), "June's sale is not in May");
            var total = RowWith(rows, "TOTAL");
            // Data rows start at sheet row 8 and run to the first entirely blank row. The TOTAL
            // row's column 16 must equal their sum, which includes May rows left by other tests.
            var data = rows.Skip(7).TakeWhile(r => r.Any(c => c != "")).ToList();
            Assert.That(Num(total[16]), Is.EqualTo(data.Sum(r => Num(r[16]))).Within(0.001));
        }

        /// <summary>
        /// An unreadable month gives one message and an empty grid, and the export then neither
        /// speaks nor writes a file.
        /// </summary>
        [Test]
        public void SaleRegisterRefusesAMonthItCannotRead()
        {
            // The month must be a month name; otherwise the error is shown and nothing is listed
            LOGIN login = App.SignIn();
            var f = Pick<GSTSALETOEXCELTWO>(login, "gSTSALETOEXCELToolStripMenuItem");
            Ui.Get<ComboBox>(f, "cmbMonth").Text = "13TH MONTH";
            var said = Dialogs.Answer(() => Ui.Click(f, "btnOK"));
            Assert.That(said.Count, Is.EqualTo(1));
            Assert.That(Ui.Get<DataGridView>(f, "dgvSALEREPORT").Rows.Count, Is.EqualTo(0));
            // File count before the export; an equal count afterwards shows nothing was written.
            var before = Directory.GetFiles(Harness.ExcelDir).Length;
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnEXPORTTOEXCEL")), Is.Empty);
            Assert.That(Directory.GetFiles(Harness.ExcelDir).Length, Is.EqualTo(before), "an empty register writes no workbook");
        }

        [Test]
        public void SaleRegisterOneFiltersBillTypeAndExports()
        {
            // Any other DEFAULTFORM name opens GSTSALETOEXCELONE: N = bills, Y = sales, ALL = both
            string a = "GSO " + U();
            string pa = Party(a);
            string sale = GstRow("SALE", pa, new DateTime(2026, 8, 3), 2000m, 12m, false, "QS");
            string bill = GstRow("BILL", pa, new DateTime(2026, 8, 4), 300m, 12m, false, "QB");
            // Switches the menu to GSTSALETOEXCELONE; finally switches it back even when an
            // assertion fails.
            SetDefaultForm("GST SALE TO EXCEL", "GSTSALETOEXCELONE");
            try
            {
                LOGIN login = App.SignIn();
                var f = Pick<GSTSALETOEXCELONE>(login, "gSTSALETOEXCELToolStripMenuItem");
                Ui.Get<ComboBox>(f, "cmbMonth").Text = "August";
                Ui.Get<ComboBox>(f, "cmbYear").Text = "2026";
                var grid = Ui.Get<DataGridView>(f, "dgvSALEREPORT");
                // Sets the bill type, searches, and returns grid column 3, the document number, of
                // the rows whose column 1 is party a.
                Func<string, List<string>> run = t =>
                {
                    Ui.Get<ComboBox>(f, "cmbBILLTYPE").Text = t;
                    Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnOK")), Is.Empty);
                    return grid.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells[1].Value) == a).Select(r => Convert.ToString(r.Cells[3].Value)).ToList();
                };
                // N lists only the BILL row, Y only the SALE row, and ALL lists both in either
                // order.
                Assert.That(run("N"), Is.EqualTo(new[] { bill }));
                Assert.That(run("Y"), Is.EqualTo(new[] { sale }));
                Assert.That(run("ALL"), Is.EquivalentTo(new[] { sale, bill }));
                List<string> said;
                var rows = Workbook(() => Ui.Click(f, "btnEXPORTTOEXCEL"), out said);
                Assert.That(said, Is.Empty);
                var rs = rows.First(r => r.Contains(sale));
                // The sale of 2000 at 12 within the state has tax 240, split 120 and 120, and a
                // total of 2240, read from columns 6, 7, 8 and 10.
                Assert.That(new[] { Num(rs[6]), Num(rs[7]), Num(rs[8]), Num(rs[10]) }, Is.EqualTo(new[] { 2000, 120, 120, 2240d }));
                Assert.That(rows.Any(r => r.Contains("TOTAL")));
            }
            finally { SetDefaultForm("GST SALE TO EXCEL", "GSTSALETOEXCELTWO"); }
        }

        /// <summary>
        /// Two September purchases of one supplier, one within the state and one IGST, plus an
        /// inward bill that this register leaves out. The supplier id narrows the search.
        /// </summary>
        [Test]
        public void PurchaseRegisterTwoExportsSupplierRowsAndInputTaxReport()
        {
            // GSTPURCHASETOEXCELTWO, the seeded default, and its GST input-tax report
            string a = "GPA " + U();
            string pa = Party(a, "09ZZZZZ1234F1Z5", "SUNDRY CREDITORS");
            string n1 = GstRow("PURCHASE", pa, new DateTime(2026, 9, 5), 400m, 5m, false, "QP");
            string n2 = GstRow("PURCHASE", pa, new DateTime(2026, 9, 6), 600m, 5m, true, "QP");
            GstRow("INWARD BILL", pa, new DateTime(2026, 9, 7), 800m, 5m, false, "QI");
            LOGIN login = App.SignIn();
            var f = Pick<GSTPURCHASETOEXCELTWO>(login, "gSTPURCHASETOEXCELToolStripMenuItem");
            Ui.Get<ComboBox>(f, "cmbMonth").Text = "September";
            Ui.Get<ComboBox>(f, "cmbYear").Text = "2026";
            Ui.Type(f, "txtSUPPLIERID", pa);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnOK")), Is.Empty);
            List<string> said;
            var rows = Workbook(() => Ui.Click(f, "btnEXPORTTOEXCEL"), out said);
            Assert.That(said, Is.Empty);
            var r1 = RowWith(rows, "INV" + n1);
            Assert.That(r1[1], Is.EqualTo(a));
            // 400 at 5 gives tax 20, split 10 and 10, and a total of 420.
            Assert.That(new[] { Num(r1[6]), Num(r1[8]), Num(r1[10]), Num(r1[13]), Num(r1[14]) }, Is.EqualTo(new[] { 400, 10, 10, 20, 420d }));
            var r2 = RowWith(rows, "INV" + n2);
            // 600 at 5 as IGST puts 30 in column 12 and 630 in the total.
            Assert.That(new[] { Num(r2[12]), Num(r2[14]) }, Is.EqualTo(new[] { 30, 630d }));
            Assert.That(rows.Count(r => r.Contains(a)), Is.EqualTo(2), "the inward bill is not a purchase of this register");
            // 1050 is 420 plus 630, so the inward bill's 840 is not counted.
            Assert.That(Num(RowWith(rows, "TOTAL")[14]), Is.EqualTo(1050));

            // The PDF button opens the input-tax report viewer. Its ReportDocument shows the
            // report file, the heading parameters and exactly the two purchase rows.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnEXPORTTOPDF")), Is.Empty);
            var viewer = Ui.Open<REPORT.GSTPURCHASEFORM>();
            var rd = (ReportDocument)Ui.Get<CrystalReportViewer>(viewer, "crystalReportViewer1").ReportSource;
            Assert.That(rd.FileName, Does.EndWith("GSTPURCHASEREPORT.rpt"));
            Assert.That(rd.ParameterValues["HEADER"], Is.EqualTo("GST INPUT TAX REPORT"));
            Assert.That(rd.ParameterValues["MONYEAR"], Is.EqualTo("MONTH : September 2026"));
            Assert.That(rd.ParameterValues["SUBFIRM"], Is.EqualTo(Firm));
            Assert.That(rd.Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r["TH_InwardInvoiceNo"].ToString()), Is.EquivalentTo(new[] { "INV" + n1, "INV" + n2 }));
        }

        [Test]
        public void PurchaseRegisterOneTakesPurchasesAndInwardBills()
        {
            // GSTPURCHASETOEXCELONE when the default form names another
            string a = "GPO " + U();
            string pa = Party(a, "09YYYYY1234F1Z5", "SUNDRY CREDITORS");
            // 1000 at 28 gives tax 280, 140 on each side, and 1280 in total.
            string n1 = GstRow("PURCHASE", pa, new DateTime(2026, 10, 5), 1000m, 28m, false, "QP");
            string n2 = GstRow("INWARD BILL", pa, new DateTime(2026, 10, 6), 100m, 28m, false, "QI");
            // Switched to GSTPURCHASETOEXCELONE and restored in finally.
            SetDefaultForm("GST PURCHASE TO EXCEL", "GSTPURCHASETOEXCELONE");
            try
            {
                LOGIN login = App.SignIn();
                var f = Pick<GSTPURCHASETOEXCELONE>(login, "gSTPURCHASETOEXCELToolStripMenuItem");
                Ui.Get<ComboBox>(f, "cmbMonth").Text = "October";
                Ui.Get<ComboBox>(f, "cmbYear").Text = "2026";
                Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnOK")), Is.Empty);
                List<string> said;
                var rows = Workbook(() => Ui.Click(f, "btnEXPORTTOEXCEL"), out said);
                Assert.That(said, Is.Empty);
                var r1 = RowWith(rows, "INV" + n1);
                Assert.That(r1[1], Is.EqualTo(a));
                Assert.That(new[] { Num(r1[6]), Num(r1[7]), Num(r1[8]), Num(r1[9]) }, Is.EqualTo(new[] { 1000, 140, 140, 1280d }));
                // The inward bill of 100 at 28 totals 128, so this register lists inward bills as
                // well.
                Assert.That(Num(RowWith(rows, "INV" + n2)[9]), Is.EqualTo(128));
            }
            finally { SetDefaultForm("GST PURCHASE TO EXCEL", "GSTPURCHASETOEXCELTWO"); }
        }

        /// <summary>
        /// Purchases of one supplier across the whole session. Both the April purchase and the
        /// January inward bill count here.
        /// </summary>
        [Test]
        public void SessionPurchaseExportsTwelveMonthsAndGrandTotal()
        {
            string a = "GSP " + U();
            string pa = Party(a, "09XXXXX1234F1Z5", "SUNDRY CREDITORS");
            GstRow("PURCHASE", pa, new DateTime(2026, 4, 20), 1000m, 18m, false, "QP");
            GstRow("INWARD BILL", pa, new DateTime(2027, 1, 15), 200m, 18m, true, "QI");
            LOGIN login = App.SignIn();
            var f = Pick<GSTSESSIONPURCHASETOEXCEL>(login, "gSTSESSIONPURCHASETOEXCELToolStripMenuItem");
            // The month combo is cleared before the search, and the export is expected to list all
            // twelve months.
            Ui.Get<ComboBox>(f, "cmbMONTH").Text = "";
            Ui.Type(f, "txtSUPPLIERID", pa);
            Ui.Type(f, "txtSUPPLIERNAME", a);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnOK")), Is.Empty);
            List<string> said;
            var rows = Workbook(() => Ui.Click(f, "btnEXPORTTOEXCEL"), out said);
            Assert.That(said, Is.Empty);
            // Sheet row 3 carries the supplier name, and sheet row 6 the fiscal-year heading built
            // from Session.
            Assert.That(rows[2][0], Is.EqualTo(a));
            Assert.That(rows[5][0], Is.EqualTo("PURCHASE (MONTHLY) (FISCAL YEAR : " + Session + ")"));
            // Twelve month rows from sheet row 10 run April to March, the order of the session.
            var months = rows.Skip(9).Take(12).Select(r => r[0]).ToArray();
            Assert.That(months.First(), Is.EqualTo("April"));
            Assert.That(months.Last(), Is.EqualTo("March"));
            var april = RowWith(rows, "April");
            // April has one document, 1000 taxable, 90 and 90, tax 180 and a total of 1180.
            Assert.That(new[] { Num(april[1]), Num(april[2]), Num(april[4]), Num(april[5]), Num(april[7]), Num(april[8]) }, Is.EqualTo(new[] { 1, 1000, 90, 90, 180, 1180d }));
            var jan = RowWith(rows, "January");
            // January's inward bill of 200 at 18 as IGST gives 36 and 236.
            Assert.That(new[] { Num(jan[6]), Num(jan[8]) }, Is.EqualTo(new[] { 36, 236d }));
            var total = RowWith(rows, "Total");
            // The total row has 2 documents, tax 180 + 36 = 216 and amount 1180 + 236 = 1416.
            Assert.That(new[] { Num(total[1]), Num(total[7]), Num(total[8]) }, Is.EqualTo(new[] { 2, 216, 1416d }));
        }

        [Test]
        public void SessionPurchaseWithNoRowsSaysNoData()
        {
            // Nothing to export before a search
            LOGIN login = App.SignIn();
            var f = Pick<GSTSESSIONPURCHASETOEXCEL>(login, "gSTSESSIONPURCHASETOEXCELToolStripMenuItem");
            // An export with no search before it must give exactly this one message.
            var said = Dialogs.Answer(() => Ui.Click(f, "btnEXPORTTOEXCEL"));
            Assert.That(said, Is.EqualTo(new[] { "No Data For Export To Excel !!!" }));
        }
    }
}
