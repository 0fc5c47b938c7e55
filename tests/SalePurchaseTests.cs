/*
 * NUnit tests drive the sale, purchase, credit note, debit note, issue, material/location and
 * product screens through LOGIN's menu, then check the results in PCSNP_TRIPHISTORY and
 * PCSNP_PRODUCTMASTER. Most document tests follow one path. Line types a party and a 5 x 120 line,
 * and Save clicks save and reads the stored number back into a Doc. Row and Statuses then read
 * that document's rows, and Qoh reads the product's stock. Find reloads a saved document in modify
 * mode before a delete, a print or a failing modify. Each test runs under the en-GB culture, and
 * TearDown calls Ui.CloseAll and puts the previous culture back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using NUnit.Framework;
using static TRANSPORTMANAGEMENTSOFTWARE.Tests.BillingTests;

namespace TRANSPORTMANAGEMENTSOFTWARE.Tests
{
    [TestFixture]
    public class SalePurchaseTests
    {
        /// <summary>
        /// Culture of the test thread, captured by SetUp so that TearDown can restore it after each
        /// test.
        /// </summary>
        CultureInfo before;

        [SetUp]
        public void Culture() { before = Thread.CurrentThread.CurrentCulture; Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB"); }

        [TearDown]
        public void Close() { Ui.CloseAll(); Thread.CurrentThread.CurrentCulture = before; }

        /// <summary>
        /// One document under test: the screen it was typed on, its party and item names, and No,
        /// the number Save reads back. Row, Find and Statuses all look the document up by No and
        /// Party.
        /// </summary>
        class Doc { public Form F; public string Party, Item, No; }

        // opens a screen through LOGIN's menu, the default form of formType set to formName meanwhile
        static T OpenAs<T>(string menu, string formType, string formName) where T : Form
        {
            // The current FormName is read only when a form type is given, so it can be written
            // back afterwards. A null type leaves the seeded default screen untouched.
            string was = formType == null ? null : (string)Db.Scalar("select FormName from PCSNP_DEFAULTFORM where FormType=@t", "@t", formType);
            if (formType != null) Db.Exec("update PCSNP_DEFAULTFORM set FormName=@n where FormType=@t", "@n", formName, "@t", formType);
            // The finally block writes the saved FormName back once Open has returned or thrown,
            // so the override lasts only while LOGIN chooses the screen and does not stay for
            // later tests.
            try { return Open<T>(App.SignIn(), menu); }
            finally { if (formType != null) Db.Exec("update PCSNP_DEFAULTFORM set FormName=@n where FormType=@t", "@n", was, "@t", formType); }
        }

        /// <summary>
        /// Probes for a control by name, treating MissingFieldException from Ui.Get as absence.
        /// This lets Line fill the invoice number and MRP only on screens that have those boxes.
        /// </summary>
        static bool Has(Form f, string n) { try { Ui.Get<object>(f, n); return true; } catch (MissingFieldException) { return false; } }

        // types a party and one line (5 x 120, GST12 from the screen's default tax) and adds it
        static Doc Line(Form f, string item = null)
        {
            // A new party and a new product are made unless a product name is passed in. The tests
            // expect a fresh product's stock to be 50, since selling 5 leaves 45.
            Doc d = new Doc { F = f, Party = Party("PARTY"), Item = item ?? Product("PARTICULAR", 50) };
            Ui.Type(f, "txtSUPPLIERID", d.Party);
            if (Has(f, "txtINVOICENO")) Ui.Type(f, "txtINVOICENO", "INV" + U());
            Ui.Type(f, "txtPARTICULAR", d.Item);
            if (Has(f, "txtMRP")) Ui.Type(f, "txtMRP", "150");
            Ui.Type(f, "txtPURCOST", "120");
            Ui.Type(f, "txtQUANTITY", "5");
            // The add must show no dialog and must leave exactly one grid row.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
            Assert.That(Ui.Get<DataGridView>(f, "dgvITEM").Rows.Count, Is.EqualTo(1));
            // Worked total: 5 x 120 = 600, plus 12% tax of 72, gives 672.00. The ledger rows
            // checked later carry the same figure.
            Assert.That(Ui.Get<TextBox>(f, "txtGROSSAMOUNT").Text, Is.EqualTo("672.00"), "5 x 120 + GST 12%");
            return d;
        }

        static void Save(Doc d, string type, params string[] said)
        {
            // The answers OK and No are offered, and the dialog texts shown must equal said, in
            // order.
            Assert.That(Dialogs.Answer(() => Ui.Click(d.F, "btnSAVE"), "OK", "No"), Is.EqualTo(said));
            // The number is looked up by document type and item name rather than read from the
            // screen, so the lookup also proves that the line reached the table. A null result
            // means nothing was stored.
            d.No = (string)Db.Scalar("select TH_No from PCSNP_TRIPHISTORY where TH_Type=@t and TH_PARTICULAR=@p", "@t", type, "@p", d.Item);
            Assert.That(d.No, Is.Not.Null);
        }

        static DataRow Row(Doc d, string type)
        {
            // Single fails the test if type, number and party match no row or more than one. Each
            // check therefore sees exactly one stored row, for example the SALE item row or its
            // ARSALE ledger row.
            return Db.Table("select * from PCSNP_TRIPHISTORY where TH_Type=@t and TH_No=@n and TH_BillToId=@p", "@t", type, "@n", d.No, "@p", d.Party).Rows.Cast<DataRow>().Single();
        }

        /// <summary>
        /// InvariantCulture keeps a textual QOH value parsing the same way despite the en-GB thread
        /// culture.
        /// </summary>
        static decimal Qoh(string item) { return Convert.ToDecimal(Db.Scalar("select QOH from PCSNP_PRODUCTMASTER where PRODUCTNAME=@p", "@p", item), CultureInfo.InvariantCulture); }

        static void Find(Doc d)
        {
            // Reloads the saved document into the screen. The checks below prove that the single
            // line and the party came back, and the delete, print and modify steps rely on that.
            Ui.Get<RadioButton>(d.F, "rbtnMODIFY").Checked = true;
            Ui.Click(d.F, "pbREFHELP");
            Pick(d.No);
            Assert.That(Ui.Get<DataGridView>(d.F, "dgvITEM").Rows.Count, Is.EqualTo(1));
            Assert.That(Ui.Get<TextBox>(d.F, "txtSUPPLIERID").Text, Is.EqualTo(d.Party));
        }

        static string[] Statuses(Doc d)
        {
            // Reads the status of every row of the document, of any type, in insertion order by
            // TH_ID. A saved sale has two rows, its item row and its ledger row, so a delete reads
            // D, D.
            return Db.Table("select TH_THStatus from PCSNP_TRIPHISTORY where TH_No=@n and TH_BillToId=@p order by TH_ID", "@n", d.No, "@p", d.Party).Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray();
        }

        /// <summary>
        /// Opens the sale menu with the 'SALE BILL(DIRECT)' default pointed at SALEENTRYONE.
        /// SaleBill opens the same menu item without the override and gets SALEENTRYTWO.
        /// </summary>
        static SALEENTRYONE SaleEntry() { return OpenAs<SALEENTRYONE>("sALEENTRYToolStripMenuItem", "SALE BILL(DIRECT)", "SALEENTRYONE"); }

        [Test]
        public void SaleEntrySavesAndTakesTheStockOut()
        {
            Doc d = Line(SaleEntry());
            Save(d, "SALE", "SALE ENTRY SAVED SUCCESSFULLY");
            // SR is the sale entry's number prefix, while SaleBill's documents start with BL.
            Assert.That(d.No, Does.StartWith("SR"));
            DataRow sale = Row(d, "SALE");
            Assert.That(Convert.ToDecimal(sale["TH_QUANTITY"]), Is.EqualTo(5m));
            Assert.That(Convert.ToDecimal(sale["TH_RATE"]), Is.EqualTo(120m));
            // The customer's ARSALE row is debited with the full 672 total.
            Assert.That(Convert.ToDecimal(Row(d, "ARSALE")["TH_DR"]), Is.EqualTo(672m));
            // Stock falls from 50 to 50 - 5 = 45.
            Assert.That(Qoh(d.Item), Is.EqualTo(45m));
            // a modify whose re-insert fails keeps the line and its stock
            Find(d);
            // "672.00/-" is a total the screen cannot read, so the modify's re-insert fails with
            // one dialog. The checks after it show that the old quantity of 5 and the 45 on hand
            // both remain.
            Ui.Type(d.F, "txtGROSSAMOUNT", "672.00/-");
            Assert.That(Dialogs.Answer(() => Ui.Click(d.F, "btnSAVE")).Count, Is.EqualTo(1));
            Assert.That(Convert.ToDecimal(Row(d, "SALE")["TH_QUANTITY"]), Is.EqualTo(5m));
            Assert.That(Qoh(d.Item), Is.EqualTo(45m));
        }

        [Test]
        public void SaleEntryIsFoundAndDeletedWithTheStockBack()
        {
            Doc d = Line(SaleEntry());
            Save(d, "SALE", "SALE ENTRY SAVED SUCCESSFULLY");
            Find(d);
            // The ledger button must open exactly one party outstanding ledger form without any
            // dialog.
            Assert.That(Dialogs.Answer(() => Ui.Click(d.F, "btnLEDGER")), Is.Empty);
            Assert.That(Application.OpenForms.OfType<REPORT.PARTYOUTSTANDINGLEDGERFORM>().Count(), Is.EqualTo(1));
            // Yes and OK answer the delete's dialogs, and only the final message is checked.
            Assert.That(Dialogs.Answer(() => Ui.Click(d.F, "btnDELETE"), "Yes", "OK").Last(), Is.EqualTo("SALE ENTRY DELETED SUCCESSFULLY"));
            // Delete keeps both rows but marks them D, and the 5 units return, so stock is back at
            // 50.
            Assert.That(Statuses(d), Is.EqualTo(new[] { "D", "D" }));
            Assert.That(Qoh(d.Item), Is.EqualTo(50m));
        }

        [Test]
        public void SaleEntryRefusesUnknownItemsAndCustomers()
        {
            SALEENTRYONE f = SaleEntry();
            // An unknown item is refused without a dialog: the tip reads WRONG INPUT and no grid
            // row is added.
            Ui.Type(f, "txtPARTICULAR", "NOITEM" + U());
            Ui.Type(f, "txtMRP", "150");
            Ui.Type(f, "txtPURCOST", "120");
            Ui.Type(f, "txtQUANTITY", "5");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
            Assert.That(Tip(f), Is.EqualTo("WRONG INPUT"));
            Assert.That(Ui.Get<DataGridView>(f, "dgvITEM").Rows.Count, Is.EqualTo(0));
            Ui.Type(f, "txtSUPPLIERID", Party("C"));
            Ui.Type(f, "txtINVOICENO", "INV" + U());
            // With a known customer but an empty grid, save reports the missing line in a dialog.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "MUST BE ONE PARTICULAR IN A SALE" }));
            // An unknown customer is refused without a dialog, through the same WRONG INPUT tip.
            Ui.Type(f, "txtSUPPLIERID", "NOPARTY" + U());
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty);
            Assert.That(Tip(f), Is.EqualTo("WRONG INPUT"));
        }

        /// <summary>
        /// A null form type leaves PCSNP_DEFAULTFORM alone, and this menu item then opens
        /// SALEENTRYTWO.
        /// </summary>
        static SALEENTRYTWO SaleBill() { return OpenAs<SALEENTRYTWO>("sALEENTRYToolStripMenuItem", null, null); }

        [Test]
        public void SaleBillSaves()
        {
            Doc d = Line(SaleBill());
            // The bill screen follows its save message with a print question.
            Save(d, "SALE", "SALE BILL SAVED SUCCESSFULLY", "DO YOU WANT TO PRINT ? PRESS YES");
            Assert.That(d.No, Does.StartWith("BL"), "the bill series");
            DataRow sale = Row(d, "SALE");
            Assert.That(Convert.ToDecimal(sale["TH_QUANTITY"]), Is.EqualTo(5m));
            // SGST is half of the 72 tax, which is 36.
            Assert.That(Convert.ToDecimal(sale["TH_SGSTAMT"]), Is.EqualTo(36m));
            Assert.That(Convert.ToDecimal(Row(d, "ARSALE")["TH_DR"]), Is.EqualTo(672m));
            // a modify whose re-insert fails (a total the screen cannot read) keeps the bill's line
            Find(d);
            // This is the same unreadable total as in the sale entry test: one dialog, and the
            // stored quantity stays at 5.
            Ui.Type(d.F, "txtGROSSAMOUNT", "672.00/-");
            Assert.That(Dialogs.Answer(() => Ui.Click(d.F, "btnSAVE")).Count, Is.EqualTo(1));
            Assert.That(Convert.ToDecimal(Row(d, "SALE")["TH_QUANTITY"]), Is.EqualTo(5m));
        }

        [Test]
        public void SaleBillPreviewsPrintsAndShows()
        {
            Doc d = Line(SaleBill());
            // Preview works before any save and shows a report that holds the typed item.
            Assert.That(Dialogs.Answer(() => Ui.Click(d.F, "btnPREVIEW")), Is.Empty);
            Assert.That(Shown<REPORT.PREVIEWSALEBILLDIRECTPRINTFORM>().ContentText, Does.Contain(d.Item));
            Save(d, "SALE", "SALE BILL SAVED SUCCESSFULLY", "DO YOU WANT TO PRINT ? PRESS YES");
            Find(d);
            Assert.That(Dialogs.Answer(() => Ui.Click(d.F, "pbPRINT")), Is.Empty);
            // Printing runs on the found, saved bill. Print and show both use the GA4-B1 report,
            // as the FileName check below also requires.
            Assert.That(Printed(), Does.StartWith("GA4-B1").And.Contain(d.Item));
            Assert.That(Dialogs.Answer(() => Ui.Click(d.F, "pbSHOW")), Is.Empty);
            ReportDocument rd = Shown<REPORT.SALEBILLDIRECTPRINTFORM>();
            Assert.That(rd.FileName, Does.EndWith("GA4-B1.rpt"));
            Assert.That(rd.ContentText, Does.Contain(d.Item).And.Contain(d.No));
        }

        [Test]
        public void SaleBillIsCancelledRestoredAndDeleted()
        {
            Doc d = Line(SaleBill());
            Save(d, "SALE", "SALE BILL SAVED SUCCESSFULLY", "DO YOU WANT TO PRINT ? PRESS YES");
            Find(d);
            // Cancel in the delete-or-cancel prompt does nothing
            Assert.That(Dialogs.Answer(() => Ui.Click(d.F, "btnDELETE"), "Cancel").Count, Is.EqualTo(1));
            Assert.That(Statuses(d), Is.EqualTo(new[] { "C", "C" }));
            // No cancels the bill: both rows stay in the table but turn D.
            Assert.That(Dialogs.Answer(() => Ui.Click(d.F, "btnDELETE"), "No", "OK").Last(), Is.EqualTo("SALE BILL CANCELLED SUCCESSFULLY"));
            Assert.That(Statuses(d), Is.EqualTo(new[] { "D", "D" }));
            // Restoring by invoice number turns the cancelled bill's rows back to C.
            Ui.Type(d.F, "txtINVRESTORE", d.No);
            Assert.That(Dialogs.Answer(() => Ui.Click(d.F, "pbRESTORE"), "Yes", "OK").Last(), Is.EqualTo("INVOICE RE-STORED SUCCESSFULLY"));
            Assert.That(Statuses(d), Is.EqualTo(new[] { "C", "C" }));
            // An unknown number ends with the not-found message.
            Ui.Type(d.F, "txtINVRESTORE", "NONE" + U());
            Assert.That(Dialogs.Answer(() => Ui.Click(d.F, "pbRESTORE"), "Yes", "OK").Last(), Is.EqualTo("INVOICE NO. NOT FOUND"));
            Find(d);
            // Yes deletes the bill outright, so its rows are gone from the table instead of being
            // marked D as the sale entry's rows are.
            Assert.That(Dialogs.Answer(() => Ui.Click(d.F, "btnDELETE"), "Yes", "OK").Last(), Is.EqualTo("SALE BILL DELETED SUCCESSFULLY"));
            Assert.That(Statuses(d), Is.Empty);
        }

        [Test]
        public void SaleDatesMustFollowTheSeries()
        {
            // KDISA=Y keeps the admin's invoice dates in sequence, on both sale screens
            SetIni("KDISA", "Y");
            try
            {
                // Both sale screens face the same check: a first document saved today, then a
                // second dated yesterday, which the series must refuse.
                foreach (Func<Form> open in new Func<Form>[] { SaleBill, SaleEntry })
                {
                    Doc first = Line(open());
                    // The expected dialogs differ because only the bill screen, SALEENTRYTWO, asks
                    // about printing.
                    Save(first, "SALE", first.F is SALEENTRYTWO ? new[] { "SALE BILL SAVED SUCCESSFULLY", "DO YOU WANT TO PRINT ? PRESS YES" } : new[] { "SALE ENTRY SAVED SUCCESSFULLY" });
                    Doc d = Line(open());
                    Ui.Get<DateTimePicker>(d.F, "dateINVOICE").Value = DateTime.Today.AddDays(-1);
                    // The refusal must name today's date as dd-MMM-yyyy under the en-GB culture.
                    // The form's type name labels any failure.
                    Assert.That(Dialogs.Answer(() => Ui.Click(d.F, "btnSAVE"), "OK").Single(), Does.StartWith("Invoice date is not in sequence.\n\nInvoice date must be ").And.Contain(DateTime.Today.ToString("dd-MMM-yyyy")), d.F.GetType().Name);
                    // Nothing at all is stored for the refused document's item.
                    Assert.That(Db.Scalar("select count(*) from PCSNP_TRIPHISTORY where TH_PARTICULAR=@p", "@p", d.Item), Is.EqualTo(0));
                }
            }
            finally { SetIni("KDISA", "N"); }
        }

        /// <summary>
        /// Runs the whole purchase path on either purchase screen, so both screens are held to the
        /// same results.
        /// </summary>
        static void PurchaseSavedFoundDeleted(Form f)
        {
            Doc d = Line(f);
            Save(d, "PURCHASE", "PURCHASE ENTRY SAVED SUCCESSFULLY");
            Assert.That(d.No, Does.StartWith("PR"));
            DataRow p = Row(d, "PURCHASE");
            Assert.That(Convert.ToDecimal(p["TH_QUANTITY"]), Is.EqualTo(5m));
            // The supplier's ASPURCHASE row is credited with 672, the mirror of a sale's debit.
            Assert.That(Convert.ToDecimal(Row(d, "ASPURCHASE")["TH_CR"]), Is.EqualTo(672m));
            // A purchase adds stock: 50 + 5 = 55.
            Assert.That(Qoh(d.Item), Is.EqualTo(55m));
            // a purchase stored with no ledger flag is still loaded whole
            Db.Exec("update PCSNP_TRIPHISTORY set TH_ISLEDGER=NULL where TH_No=@n and TH_Type='PURCHASE'", "@n", d.No);
            // Find must raise no dialog and still load the one line and the party, even with the
            // ledger flag NULL.
            Assert.That(Dialogs.Answer(() => Find(d)), Is.Empty);
            Assert.That(Dialogs.Answer(() => Ui.Click(d.F, "btnDELETE"), "Yes", "OK").Last(), Is.EqualTo("PURCHASE ENTRY DELETED SUCCESSFULLY"));
            Assert.That(Statuses(d), Is.EqualTo(new[] { "D", "D" }));
            // Delete marks both rows D and takes the 5 back out: 55 - 5 = 50.
            Assert.That(Qoh(d.Item), Is.EqualTo(50m));
        }

        [Test]
        public void PurchaseEntryOneSavesFindsAndDeletesWithStock()
        {
            // PURCHASEENTRYONE, the seeded default
            PurchaseSavedFoundDeleted(OpenAs<PURCHASEENTRYONE>("pURCHASEENTRYToolStripMenuItem", null, null));
        }

        [Test]
        public void PurchaseEntryTwoSavesFindsAndDeletesWithStock()
        {
            // PURCHASEENTRYTWO by DEFAULTFORM 'PURCHASE ENTRY'
            PurchaseSavedFoundDeleted(OpenAs<PURCHASEENTRYTWO>("pURCHASEENTRYToolStripMenuItem", "PURCHASE ENTRY", "PURCHASEENTRYTWO"));
        }

        [Test]
        public void PurchaseRefusesAnUnknownSupplier()
        {
            PURCHASEENTRYONE f = OpenAs<PURCHASEENTRYONE>("pURCHASEENTRYToolStripMenuItem", null, null);
            Doc d = Line(f);
            // The line was already added, so the unknown supplier is the only thing that stops the
            // save. The result is a tip and no stored rows.
            Ui.Type(f, "txtSUPPLIERID", "NOPARTY" + U());
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty);
            Assert.That(Tip(f), Is.EqualTo("WRONG INPUT"));
            Assert.That(Db.Scalar("select count(*) from PCSNP_TRIPHISTORY where TH_PARTICULAR=@p", "@p", d.Item), Is.EqualTo(0));
        }

        [Test]
        public void CreditNoteSavesAndTakesTheStockBack()
        {
            Doc d = Line(OpenAs<CREDITNOTEENTRY>("cREDITNOTEENTRYToolStripMenuItem", null, null));
            Save(d, "CREDIT NOTE", "CREDIT NOTE ENTRY SAVED SUCCESSFULLY", "DO YOU WANT TO PRINT ? PRESS YES");
            Assert.That(d.No, Does.StartWith("CN"));
            Assert.That(Convert.ToDecimal(Row(d, "CREDIT NOTE")["TH_QUANTITY"]), Is.EqualTo(5m));
            // A credit note credits the customer's ARCN row with 672 and returns 5 units to stock,
            // giving 55.
            Assert.That(Convert.ToDecimal(Row(d, "ARCN")["TH_CR"]), Is.EqualTo(672m));
            Assert.That(Qoh(d.Item), Is.EqualTo(55m));
            // The same screen goes on to the tax check and the two failure checks, and 55 is the
            // stock they must leave unchanged.
            OwnRateLine(d);
            NewNoteWithAClearedCell(d, "CREDIT NOTE", 55m);
            ModifyWithAClearedCell(d, "CREDIT NOTE", 55m);
        }

        // a user empties a line's cell in the grid: the grid keeps its null value, shown and saved
        // as "", which the database cannot store as a number
        static void Clear(DataGridView g, int row, int column)
        {
            DataGridViewCell c = g.Rows[row].Cells[column];
            // DataSourceNullValue from the inherited style is what the grid holds for an emptied
            // cell. The check below proves that the cell now shows as empty.
            c.Value = c.InheritedStyle.DataSourceNullValue;
            Assert.That(c.FormattedValue, Is.EqualTo(""));
        }

        // a new note whose second line fails (its quantity emptied) writes none of its lines and
        // moves no stock
        static void NewNoteWithAClearedCell(Doc d, string type, decimal qoh)
        {
            // A second new product, so the note holds two lines with different items.
            string other = Product("PARTICULAR", 50);
            Ui.Type(d.F, "txtSUPPLIERID", d.Party);
            Ui.Type(d.F, "txtPARTICULAR", other);
            Ui.Type(d.F, "txtMRP", "150");
            Ui.Type(d.F, "txtPURCOST", "120");
            Ui.Type(d.F, "txtQUANTITY", "5");
            Assert.That(Dialogs.Answer(() => Ui.Click(d.F, "btnADD")), Is.Empty);
            DataGridView g = Ui.Get<DataGridView>(d.F, "dgvITEM");
            // The two rows are the own-rate line added by OwnRateLine and this line.
            Assert.That(g.Rows.Count, Is.EqualTo(2));
            // Column index 6 of the second line is emptied before the save.
            Clear(g, 1, 6);
            Assert.That(Dialogs.Answer(() => Ui.Click(d.F, "btnSAVE")).Count, Is.EqualTo(1));
            // No row of this type for either item exists under any number other than the earlier
            // d.No, so the first, valid line was not written either.
            Assert.That(Db.Scalar("select count(*) from PCSNP_TRIPHISTORY where TH_Type=@t and TH_PARTICULAR in (@p,@o) and TH_No<>@n", "@t", type, "@p", d.Item, "@o", other, "@n", d.No), Is.EqualTo(0));
            // Stock stays at the figure the caller passes, and the other product stays at its 50.
            Assert.That(new[] { Qoh(d.Item), Qoh(other) }, Is.EqualTo(new[] { qoh, 50m }));
        }

        // a modify whose re-insert fails (the quantity emptied) keeps the note's line and its stock
        static void ModifyWithAClearedCell(Doc d, string type, decimal qoh)
        {
            Find(d);
            // Emptying column 6 of the found line makes the modify's re-insert fail.
            Clear(Ui.Get<DataGridView>(d.F, "dgvITEM"), 0, 6);
            Assert.That(Dialogs.Answer(() => Ui.Click(d.F, "btnSAVE")).Count, Is.EqualTo(1));
            // The stored quantity is still 5 and stock is unchanged, so the old rows survive the
            // failed modify.
            Assert.That(Convert.ToDecimal(Row(d, type)["TH_QUANTITY"]), Is.EqualTo(5m));
            Assert.That(Qoh(d.Item), Is.EqualTo(qoh));
            // Finding the document again proves it still loads whole. The debit note test goes on
            // to print and delete from this state.
            Find(d);
        }

        // after the GST12 line, a line under an "On Tax" structure with no base tax is charged its own 5%
        static void OwnRateLine(Doc d)
        {
            string own = "ZOT" + U();
            // The new structure row uses the new code for both S_No and Tax_Structure_Code, with
            // Factor 5 and TaxOn 'On Tax'.
            Db.Exec("insert into PCSNP_TAXSTRUCTURE(S_No,Tax_Structure_Code,Tax_Code,Tax_Type,STax,Factor,TaxOn,Cummulative_Type,TaxOnDiscount,Tax_Serial_No,Status,STType) values(@c,@c,'CGST','T-Taxable','Extra',5,'On Tax','Percentage','No','0','I-Inactive','INTRA')", "@c", own);
            Ui.Get<ComboBox>(d.F, "cmbTAX").Text = own;
            Ui.Type(d.F, "txtPARTICULAR", d.Item);
            Ui.Type(d.F, "txtMRP", "150");
            Ui.Type(d.F, "txtPURCOST", "120");
            Ui.Type(d.F, "txtQUANTITY", "5");
            Assert.That(Dialogs.Answer(() => Ui.Click(d.F, "btnADD")), Is.Empty);
            // Worked total: 5 x 120 = 600, plus 5% of 30, gives 630.00. Since this is the new
            // line's amount alone, no earlier line remains in the grid at this point.
            Assert.That(Ui.Get<TextBox>(d.F, "txtGROSSAMOUNT").Text, Is.EqualTo("630.00"), "5 x 120 + 5%");
        }

        [Test]
        public void DebitNoteSavesIsFoundPrintedShownAndDeleted()
        {
            Doc d = Line(OpenAs<DEBITNOTEENTRY>("dEBITNOTEENTRYToolStripMenuItem", null, null));
            Save(d, "DEBIT NOTE", "DEBIT NOTE ENTRY SAVED SUCCESSFULLY", "DO YOU WANT TO PRINT ? PRESS YES");
            Assert.That(d.No, Does.StartWith("DN"));
            // A debit note debits the supplier's ASDN row with 672 and takes 5 units from stock,
            // leaving 45.
            Assert.That(Convert.ToDecimal(Row(d, "ASDN")["TH_DR"]), Is.EqualTo(672m));
            Assert.That(Qoh(d.Item), Is.EqualTo(45m));
            ModifyWithAClearedCell(d, "DEBIT NOTE", 45m);
            Assert.That(Dialogs.Answer(() => Ui.Click(d.F, "pbPRINT")), Is.Empty);
            Assert.That(Printed(), Does.StartWith("DEBITNOTEPRINT").And.Contain(d.Item));
            Assert.That(Dialogs.Answer(() => Ui.Click(d.F, "pbSHOW")), Is.Empty);
            Assert.That(Shown<REPORT.DEBITNOTEPRINTFORM>().ContentText, Does.Contain(d.Item).And.Contain(d.No));
            Assert.That(Dialogs.Answer(() => Ui.Click(d.F, "btnDELETE"), "Yes", "OK").Last(), Is.EqualTo("DEBIT NOTE ENTRY DELETED SUCCESSFULLY"));
            Assert.That(Statuses(d), Is.EqualTo(new[] { "D", "D" }));
            Assert.That(Qoh(d.Item), Is.EqualTo(50m));
            // Back in new mode, the tax check and the failed-new check run with stock at 50 after
            // the delete.
            Ui.Get<RadioButton>(d.F, "rbtnNEW").Checked = true;
            OwnRateLine(d);
            NewNoteWithAClearedCell(d, "DEBIT NOTE", 50m);
            // the product help lists the products and hands the picked one to the note
            string item = Product("PARTICULAR", 50);
            // The help's click handler is called directly, with the form as the sender.
            Ui.Call(d.F, "pbPRODUCTHELP_Click", d.F, EventArgs.Empty);
            Pick(item);
            Assert.That(Ui.Get<TextBox>(d.F, "txtPARTICULAR").Text, Is.EqualTo(item));
        }

        [Test]
        public void DebitNoteDeleteNeedsAReference()
        {
            DEBITNOTEENTRY f = OpenAs<DEBITNOTEENTRY>("dEBITNOTEENTRYToolStripMenuItem", null, null);
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            // With an empty reference in modify mode, delete shows no prompt at all, only the
            // EMPTY tip, even though Yes and OK answers are offered.
            Ui.Type(f, "txtREFERENCENO", "");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE"), "Yes", "OK"), Is.Empty);
            Assert.That(Tip(f), Is.EqualTo("EMPTY"));
        }

        // picks the item from the issue screen's list and adds the line for the vehicle
        static void Issue(Form f, string vehicle, string item, string qty)
        {
            Ui.Type(f, "txtVEHICLENO", vehicle);
            Ui.Type(f, "txtPARTICULAR", item);
            // The handlers are called directly, in the order a user would trigger them: a key
            // released while typing, then Enter pressed to take the item.
            Ui.Call(f, "txtPARTICULAR_KeyUp", f, new KeyEventArgs(Keys.A));
            Ui.Call(f, "txtPARTICULAR_KeyDown", f, new KeyEventArgs(Keys.Enter));
            Ui.Type(f, "txtQUANTITY", qty);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
        }

        static void FindIssue(Form f, string no)
        {
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Ui.Click(f, "pbREFHELP");
            Pick(no);
        }

        [Test]
        public void IssueEntryTakesTheStockOutAndIsFoundModifiedAndDeleted()
        {
            // ISSUE ENTRY opens ISSUEINVOICEONE while PCSNP_DEFAULTFORM has no 'ISSUE ENTRY' row
            string party = Party("PARTY"), veh = Vehicle(), fuel = Product("FUEL", 50), part = Product("SPARE PARTS", 20);
            ISSUEINVOICEONE f = OpenAs<ISSUEINVOICEONE>("iSSUEENTRYToolStripMenuItem", null, null);
            Ui.Type(f, "txtSUPPLIERID", party);
            Issue(f, veh, fuel, "5");
            Issue(f, veh, part, "2");
            // a vehicle not in the master refuses the line
            Ui.Type(f, "txtVEHICLENO", "XX" + U());
            Ui.Type(f, "txtPARTICULAR", fuel);
            Ui.Type(f, "txtMRP", "100");
            Ui.Type(f, "txtQUANTITY", "1");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
            Assert.That(Tip(f), Is.EqualTo("WRONG INPUT"));
            // 700.00 = 500 for 5 fuel + 200 for 2 parts, matching the stored amounts checked
            // below.
            Assert.That(Ui.Get<TextBox>(f, "txtGROSSAMOUNT").Text, Is.EqualTo("700.00"));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "ISSUE ENTRY SAVED SUCCESSFULLY" }));

            // Both item rows are read by party in insertion order, and the document number comes
            // from the first.
            DataTable r = Db.Table("select * from PCSNP_TRIPHISTORY where TH_Type='ISSUE' and TH_BillToId=@p order by TH_ID", "@p", party);
            string no = (string)r.Rows[0]["TH_No"];
            Assert.That(no, Does.StartWith("IS"));
            // Each row carries the vehicle and uses the product's category as its trip type. 5
            // fuel at 500 and 2 parts at 200 work out to 100 a unit.
            Assert.That(r.Rows.Cast<DataRow>().Select(x => x["TH_PARTICULAR"] + " " + x["TH_VehicleNo"] + " " + x["TH_TripType"] + " " + Convert.ToDecimal(x["TH_QUANTITY"]).ToString("0") + " " + Convert.ToDecimal(x["TH_AMOUNT"]).ToString("0")),
                Is.EqualTo(new[] { fuel + " " + veh + " FUEL 5 500", part + " " + veh + " SPARE PARTS 2 200" }));
            // Stock: 50 - 5 = 45 fuel and 20 - 2 = 18 parts.
            Assert.That(new[] { Qoh(fuel), Qoh(part) }, Is.EqualTo(new[] { 45m, 18m }));

            FindIssue(f, no);
            Assert.That(Ui.Get<DataGridView>(f, "dgvITEM").Rows.Count, Is.EqualTo(2));
            Assert.That(Ui.Get<TextBox>(f, "txtSUPPLIERID").Text, Is.EqualTo(party));
            Issue(f, veh, fuel, "8");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "ISSUE ENTRY UPDATED SUCCESSFULLY" }));
            // Fuel reads 50 - 8 = 42, not 45 - 8 = 37, so the update undoes the old 5 and the
            // document ends with 8 fuel. Parts stay at 18.
            Assert.That(new[] { Qoh(fuel), Qoh(part) }, Is.EqualTo(new[] { 42m, 18m }));

            FindIssue(f, no);
            // Issue delete asks no confirmation and shows only its result message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE")), Is.EqualTo(new[] { "ISSUE ENTRY DELETED SUCCESSFULLY" }));
            // The two item rows are marked D, and every unit goes back to stock.
            Assert.That(Db.Table("select TH_THStatus from PCSNP_TRIPHISTORY where TH_No=@n and TH_Type='ISSUE'", "@n", no).Rows.Cast<DataRow>().Select(x => x[0]), Is.EqualTo(new[] { "D", "D" }));
            Assert.That(new[] { Qoh(fuel), Qoh(part) }, Is.EqualTo(new[] { 50m, 20m }));
        }

        static int RowOf(DataGridView g, int column, string value)
        {
            // First throws when no row shows the value, which fails the test at the lookup.
            return g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[column].FormattedValue.ToString() == value).Index;
        }

        [Test]
        public void MaterialsAndLocationsAreAddedRefusedTwiceAndRemoved()
        {
            // CREATEMATERIAL (LOGIN "CREATE MATERIAL/LOCATION"): the bilty's material list and the
            // route's location list read what it keeps
            LOGIN login = App.SignIn();
            CREATEMATERIAL f = Open<CREATEMATERIAL>(login, "cREATEPARTICULARLOCATIONToolStripMenuItem");
            string coal = "COAL" + U(), sand = "SAND" + U(), kanpur = "KANPUR" + U(), agra = "AGRA" + U();
            // The material tab and the location tab go through the same steps and differ only in
            // control names and test values.
            foreach (var list in new[] { new { Tab = "tbMaterial", Box = "txtMATERIAL", Save = "btnMATERIALSAVE", Grid = "dgvMaterial", Keep = coal, Drop = sand },
                                         new { Tab = "tbLocation", Box = "txtLOCATION", Save = "btnLOCATIONSAVE", Grid = "dgvLocation", Keep = kanpur, Drop = agra } })
            {
                Ui.Get<TabControl>(f, "tcMATERIALLOCATION").SelectedTab = Ui.Get<TabPage>(f, list.Tab);
                // Keep is saved on both sides of Drop, so the last save is the duplicate.
                foreach (string name in new[] { list.Keep, list.Drop, list.Keep })
                {
                    Ui.Type(f, list.Box, name);
                    Assert.That(Dialogs.Answer(() => Ui.Click(f, list.Save)), Is.Empty);
                }
                // A duplicate is refused without a dialog, through the tooltip title that the
                // final save of Keep set.
                Assert.That(Ui.Get<ToolTip>(f, "tooltiptitle").ToolTipTitle, Is.EqualTo("ALREADY EXIST"), list.Keep + " twice");
                DataGridView g = Ui.Get<DataGridView>(f, list.Grid);
                // The grid's content-click handler is called for column 1 of Drop's row, which
                // removes that entry.
                Ui.Call(f, list.Grid + "_CellContentClick", g, new DataGridViewCellEventArgs(1, RowOf(g, 0, list.Drop)));
                string[] shown = g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].FormattedValue.ToString()).ToArray();
                // Keep appears once, so the refused duplicate was not stored, and Drop is gone.
                Assert.That(shown.Count(x => x == list.Keep), Is.EqualTo(1));
                Assert.That(shown, Does.Not.Contain(list.Drop));
            }

            Form bilty = Open<BILTYFORMSIX>(login, "bILTYToolStripMenuItem");
            Ui.Type(bilty, "txtMATERIAL", coal);
            // Typing the coal name on the bilty lists exactly one material.
            Ui.Call(bilty, "txtMATERIAL_KeyUp", Ui.Get<TextBox>(bilty, "txtMATERIAL"), new KeyEventArgs(Keys.A));
            Assert.That(Ui.Get<DataGridView>(bilty, "dgvMaterialList").Rows.Count, Is.EqualTo(1));
            CREATEROUTE route = Open<CREATEROUTE>(login, "cREATEROUTEToolStripMenuItem");
            AutoCompleteStringCollection from = Ui.Get<TextBox>(route, "txtFROM").AutoCompleteCustomSource;
            // The route's From box suggests the kept location and not the removed one.
            Assert.That(from.Contains(kanpur) && !from.Contains(agra), Is.True);
        }

        [Test]
        public void ProductsAreSavedModifiedRefusedTwiceAndCountTheirOpeningStock()
        {
            // PARTICULARMASTER (LOGIN "CREATE PRODUCT"): the purchase takes its tax and adds to the
            // opening stock
            string type = "LUBRICANT" + U(), oil = "ENGINE OIL " + U(), grease = "GREASE " + U(), oilId = "P" + U(), greaseId = "P" + U();
            // A new product type is inserted directly so that the type combo can select it.
            Db.Exec("insert into PCSNP_TYPEID(TYPENAME,TYPE) values(@n,'PRODUCT')", "@n", type);
            LOGIN login = App.SignIn();
            PARTICULARMASTER f = Open<PARTICULARMASTER>(login, "cREATEPRODUCTToolStripMenuItem");
            // Fills the product form with an id, a name and an opening stock, plus the new type,
            // GST12 purchase tax and a sale rate of 150. It then returns the dialog texts raised
            // by save.
            Func<string, string, string, List<string>> save = (id, name, stock) =>
            {
                Ui.Type(f, "txtPRODUCTID", id);
                Ui.Type(f, "txtPRODUCTNAME", name);
                Ui.Get<ComboBox>(f, "cmbTYPE").Text = type;
                Ui.Get<ComboBox>(f, "cmbPURTAX").Text = "GST12";
                Ui.Type(f, "txtSALERATE", "150");
                Ui.Type(f, "txtOPNBAL", stock);
                return Dialogs.Answer(() => Ui.Click(f, "btnSAVE"));
            };
            Assert.That(save(oilId, oil, "20"), Is.EqualTo(new[] { "PRODUCT RECORD SAVED SUCCESSFULLY" }));
            Assert.That(save(greaseId, grease, "5"), Is.EqualTo(new[] { "PRODUCT RECORD SAVED SUCCESSFULLY" }));
            // A new id with an existing name is refused without a dialog, and the count below
            // shows only one product of that name.
            Assert.That(save("P" + U(), oil, "1"), Is.Empty);
            Assert.That(Ui.Get<ToolTip>(f, "tooltip").ToolTipTitle, Is.EqualTo("ALREADY EXIST"), "a second product named " + oil);
            Assert.That(Db.Scalar("select count(*) from PCSNP_PRODUCTMASTER where PRODUCTNAME=@n", "@n", oil).ToString(), Is.EqualTo("1"));

            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            DataGridView g = Ui.Get<DataGridView>(f, "dgvPRODUCT");
            // Clicking the id column of the grease row loads grease for modifying.
            Ui.Call(f, "dgvPRODUCT_CellContentClick", g, new DataGridViewCellEventArgs(0, RowOf(g, 0, greaseId)));
            Assert.That(Ui.Get<TextBox>(f, "txtPRODUCTNAME").Text, Is.EqualTo(grease));
            Ui.Type(f, "txtOPNBAL", "8");
            Ui.Get<CheckBox>(f, "chkPRODEF").Checked = true;
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "PRODUCT RECORD UPDATED SUCCESSFULLY" }));
            // The new opening stock replaces the old one, giving 8 rather than 5 + 8 = 13.
            Assert.That(Qoh(grease), Is.EqualTo(8m));
            // With PRODEF ticked for grease, the PRODEF=1 query must return grease.
            Assert.That(Db.Scalar("select PRODUCTNAME from PCSNP_PRODUCTMASTER where PRODEF=1"), Is.EqualTo(grease));
            Assert.That(Db.Scalar("select PURTAX from PCSNP_PRODUCTMASTER where PRODUCTID=@i", "@i", oilId), Is.EqualTo("GST12"));

            // Oil is bought through Line, and its 672 check holds for oil with its GST12 purchase
            // tax.
            Doc d = Line(OpenAs<PURCHASEENTRYONE>("pURCHASEENTRYToolStripMenuItem", null, null), oil);
            Save(d, "PURCHASE", "PURCHASE ENTRY SAVED SUCCESSFULLY");
            Assert.That(Qoh(oil), Is.EqualTo(25m), "20 opening + 5 bought");
        }
    }
}
