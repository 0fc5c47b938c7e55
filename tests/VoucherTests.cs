/*
 * Drives the voucher screens end to end through their own controls and event handlers, then checks
 * the messages they raise, the rows left in PCSNP_TRIPHISTORY and PCSNP_SETTBILLMASTER, and the
 * print files they write. The tests seed their own parties, bills, banks and groups under fresh
 * ids from Id. Their queries filter by those ids, so rows from other tests or runs do not change
 * the counts. The helpers build on one another: Open signs in and opens a screen from a menu item,
 * PickParty and Key stand in for typing and key presses, Pick and Load walk the search form, and
 * Printed compares the printer folder before and after an action. SetUp pins the thread culture to
 * en-GB and TearDown puts the captured culture back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace TRANSPORTMANAGEMENTSOFTWARE.Tests
{
    [TestFixture]
    public class VoucherTests
    {
        /// <summary>
        /// Every seeded row carries Ssn as its session and Firm as its firm and sub-firm. The
        /// transfer test treats Ssn as the login session, which a balance transfer may not take as
        /// its old session.
        /// </summary>
        const string Ssn = "2026-2027", Firm = "DEMO TRANSPORT";
        /// <summary>
        /// Holds the thread culture found at SetUp so that TearDown can put it back, and culture
        /// changes made by a test do not reach later tests.
        /// </summary>
        CultureInfo before;

        /// <summary>
        /// Pins the culture to en-GB before every test, so culture-dependent text and dates behave
        /// the same whatever the machine is set to. Amounts read from labels are parsed with the
        /// invariant culture on their own.
        /// </summary>
        [SetUp]
        public void Culture() { before = Thread.CurrentThread.CurrentCulture; Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB"); }

        /// <summary>
        /// Restores the culture captured in SetUp. NUnit runs TearDown after a test whose
        /// assertions failed, so the en-US switch in the bank transfer test cannot outlive that
        /// test.
        /// </summary>
        [TearDown]
        public void Close() { Ui.CloseAll(); Thread.CurrentThread.CurrentCulture = before; }

        /// <summary>
        /// Appends the first 8 hex digits of a new GUID, in upper case, to prefix; for example "RP"
        /// gives a 10-character id. The random part keeps seeded parties, groups, heads and numbers
        /// apart across tests and reruns.
        /// </summary>
        static string Id(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper(); }

        /// <summary>
        /// Adds an active party for Firm under a fresh id and returns that id. The name is "NAME "
        /// plus the id, which the tests compare with the screens' name boxes. group goes to
        /// GroupType: Debtor by default, Creditor for payments, Bank Account for banks. form goes
        /// to PartyForm, which the bank tests set to BankMaster.
        /// </summary>
        static string Party(string prefix, string group = "Debtor", string form = "PartyMaster")
        {
            string id = Id(prefix);
            Db.Exec("insert into PCSNP_PARTYMASTER(PartyId,PartyName,GroupType,PartyForm,MobileNo,Address,Status,SubFirm) values(@id,@name,@g,@f,'9000000001','LUCKNOW','Active',@fm)",
                "@id", id, "@name", "NAME " + id, "@g", group, "@f", form, "@fm", Firm);
            return id;
        }

        /// <summary>A bill as the bill screen writes it: its BILL row and, while unpaid, its ARBILL row.</summary>
        static string Bill(string party, decimal amount)
        {
            // One number goes into TH_No of both rows and into TH_ARReceiptNo of the ARBILL row.
            // The ARBILL row puts amount in TH_DR with TH_CR at 0; the receipt test expects this
            // to show as a previous balance of -5000.00 for a 5000 bill.
            string no = Id("BL");
            Db.Exec("insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_BillToId,TH_BillToName,TH_AMOUNT,TH_Type,TH_THStatus,Session,SubFirm,Firm) values('BL',@no,@d,@p,@p,@a,'BILL','C',@s,@f,@f)",
                "@no", no, "@d", DateTime.Today, "@p", party, "@a", amount, "@s", Ssn, "@f", Firm);
            Db.Exec("insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARReceiptNo,TH_Date,TH_BillToId,TH_BillToName,TH_AMOUNT,TH_DR,TH_CR,TH_Type,TH_THStatus,Session,SubFirm,Firm) values('BL',@no,@no,@d,@p,@p,@a,@a,0,'ARBILL','C',@s,@f,@f)",
                "@no", no, "@d", DateTime.Today, "@p", party, "@a", amount, "@s", Ssn, "@f", Firm);
            return no;
        }

        /// <summary>
        /// Signs in and clicks the menu item named by menu on the login form. It fails the test if
        /// that raised any message, with the messages joined by " / " in the failure text, and
        /// otherwise returns the open form of type T.
        /// </summary>
        static T Open<T>(string menu) where T : Form
        {
            LOGIN login = App.SignIn();
            List<string> said = Dialogs.Answer(() => Ui.Click(login, menu));
            Assert.That(said, Is.Empty, menu + " said: " + string.Join(" / ", said));
            return Ui.Open<T>();
        }

        /// <summary>
        /// Calls the named key handler as a key press would, taking the control's name from the
        /// handler name up to its first underscore; for example "txtPVID_KeyUp" gives "txtPVID". A
        /// handler name with no underscore makes IndexOf return -1, and Substring then throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        static void Key(Form f, string handler, Keys key)
        {
            Ui.Call(f, handler, Ui.Get<Control>(f, handler.Substring(0, handler.IndexOf('_'))), new KeyEventArgs(key));
        }

        /// <summary>
        /// Runs act and returns the text of every file that newly appeared in Harness.PrinterDir,
        /// passing act's messages out through said. Files that existed beforehand are excluded by
        /// path, so a file rewritten under an old name is not returned. An empty array means
        /// nothing new was printed.
        /// </summary>
        static string[] Printed(Func<List<string>> act, out List<string> said)
        {
            string[] old = Directory.GetFiles(Harness.PrinterDir);
            said = act();
            return Directory.GetFiles(Harness.PrinterDir).Except(old).Select(File.ReadAllText).ToArray();
        }

        [Test]
        public void ReceiptAgainstPendingBillIsSavedWithBalanceAndPrinted()
        {
            // A fresh party with one unpaid 5000 bill, so the receipt screen has exactly one
            // pending invoice to offer.
            string party = Party("RP"), bill = Bill(party, 5000m);
            RECEIPTVOUCHERTWO f = Open<RECEIPTVOUCHERTWO>("rECEIPTVOUCHERToolStripMenuItem");
            // The receipt number shown before saving. It is kept to check that the stored number
            // is this one with an AR prefix and that the screen moves on to another number after
            // the save.
            string shown = Ui.Get<TextBox>(f, "txtARRECEIPTNO").Text;
            Ui.Type(f, "txtPVID", party);
            // KeyUp followed by Enter on KeyDown is the key sequence the party box is driven with
            // to fill in the party's name and balance; PickParty repeats it.
            Key(f, "txtPVID_KeyUp", Keys.A);
            Key(f, "txtPVID_KeyDown", Keys.Enter);
            Assert.That(Ui.Get<TextBox>(f, "txtPVNAME").Text, Is.EqualTo("NAME " + party));
            // The single ARBILL debit of 5000 must appear as -5000.00, with label6 captioned
            // BALANCE AMOUNT.
            Assert.That(Ui.Get<TextBox>(f, "txtPREVBALAMT").Text, Is.EqualTo("-5000.00"));
            Assert.That(Ui.Get<Label>(f, "label6").Text, Is.EqualTo("BALANCE AMOUNT"));

            CheckBoxComboBox inv = Ui.Get<CheckBoxComboBox>(f, "cmbINVOICENO");
            // Raises the combo's drop-down so that it fills its list of the party's pending bills.
            // DoEvents then lets queued UI work run before the items are read.
            Ui.Call(inv, "OnDropDown", EventArgs.Empty);
            Application.DoEvents();
            Assert.That(inv.CheckBoxItems.Select(c => c.Text), Is.EqualTo(new[] { bill }));
            // Checking the only item must make the combo's text that bill number, which the save
            // is expected to write to TH_RPInvoiceNo.
            inv.CheckBoxItems[0].Checked = true;
            Assert.That(inv.Text, Is.EqualTo(bill));

            Ui.Type(f, "txtRECEIPTAMOUNT", "2000");
            ComboBox mode = Ui.Get<ComboBox>(f, "cmbSETTMODE");
            mode.Text = "Cash";
            // The cash balance before the receipt, parsed with the invariant culture so the
            // decimal point reads the same under any thread culture. A 2000 cash receipt must
            // raise it by exactly 2000.
            decimal cash = decimal.Parse(Ui.Get<Label>(f, "label16").Text, CultureInfo.InvariantCulture);
            List<string> said = null;
            // The answers are listed in the order the messages are expected: OK for the saved
            // notice, then Yes to the print question, so that a print file is produced.
            string[] printed = Printed(() => Dialogs.Answer(() => Ui.Click(f, "btnSAVE"), "OK", "Yes"), out said);
            Assert.That(said, Is.EqualTo(new[] { "AR RECEIPT SAVED SUCCESSFULLY", "DO YOU WANT TO PRINT ? PRESS YES" }));

            // The party is fresh, so every AR row for it comes from this save, and exactly one is
            // expected.
            DataTable ar = Db.Table("select TH_ARReceiptNo,TH_RPInvoiceNo,TH_CR,TH_DR,TH_PREVBALAMOUNT,TH_THStatus from PCSNP_TRIPHISTORY where TH_Type='AR' and TH_BillToId=@p", "@p", party);
            Assert.That(ar.Rows.Count, Is.EqualTo(1));
            // The stored number is the shown number with "AR" in front.
            Assert.That(ar.Rows[0]["TH_ARReceiptNo"], Is.EqualTo("AR" + shown));
            Assert.That(ar.Rows[0]["TH_RPInvoiceNo"], Is.EqualTo(bill));
            Assert.That(Convert.ToDecimal(ar.Rows[0]["TH_CR"]), Is.EqualTo(2000m));
            // TH_PREVBALAMOUNT keeps the balance before this receipt, -5000, not the -3000 left
            // after it.
            Assert.That(Convert.ToDecimal(ar.Rows[0]["TH_PREVBALAMOUNT"]), Is.EqualTo(-5000m));
            // The receipt also writes one settlement row under 'AR SETTLEMENT' that carries its
            // mode and amount.
            DataTable sett = Db.Table("select SETTBILLMODE,SETTBILLAMOUNT,SETTDBTYPE from PCSNP_SETTBILLMASTER where SETTFORM='AR SETTLEMENT' and SETTBILLPVID=@p", "@p", party);
            Assert.That(sett.Rows.Count, Is.EqualTo(1));
            Assert.That(sett.Rows[0]["SETTBILLMODE"], Is.EqualTo("Cash"));
            Assert.That(Convert.ToDecimal(sett.Rows[0]["SETTBILLAMOUNT"]), Is.EqualTo(2000m));
            Assert.That(printed.Length, Is.EqualTo(1));
            // The print file must name the report GA5-AR1.rpt and contain the party id; nothing
            // else of its layout is checked.
            StringAssert.Contains("GA5-AR1.rpt", printed[0]);
            StringAssert.Contains(party, printed[0]);
            Assert.That(Ui.Get<TextBox>(f, "txtARRECEIPTNO").Text, Is.Not.EqualTo(shown), "the number series advanced");
            // Switching the mode away and back makes the screen show the cash balance again. For
            // example, a balance of 10000 read before the save must now read 12000.
            mode.Text = "Cheque";
            mode.Text = "Cash";
            Assert.That(decimal.Parse(Ui.Get<Label>(f, "label16").Text, CultureInfo.InvariantCulture), Is.EqualTo(cash + 2000m), "the cash balance");
        }

        /// <summary>Picks the row whose first cell is key in the SEARCHFORM that open() shows, as a double-click does.</summary>
        static void Pick(Action open, string key)
        {
            // open() must leave a SEARCHFORM open. The list is then narrowed by a KeyUp on
            // txtSearchTerm holding the key.
            open();
            SEARCHFORM sf = Ui.Open<SEARCHFORM>();
            Ui.Get<TextBox>(sf, "txtSearchTerm").Text = key;
            Ui.Call(sf, "txtSearchTerm_KeyUp", sf, new KeyEventArgs(Keys.A));
            DataGridView g = Ui.Get<DataGridView>(sf, "dgvLIST");
            // First throws InvalidOperationException when no row's first cell equals key exactly,
            // which fails the test before any pick is made.
            DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[0].Value) == key);
            // The current cell is moved to the row as a real double-click would, and the event
            // arguments carry the same row index. The handler therefore sees the chosen row
            // whether it reads the current cell or the arguments.
            g.CurrentCell = row.Cells[0];
            Ui.Call(sf, "dgvLIST_CellDoubleClick", g, new DataGridViewCellEventArgs(0, row.Index));
        }

        /// <summary>Loads record no through the screen's search button (help); the load says nothing.</summary>
        static void Load(Form f, string help, string no)
        {
            // help names the click handler of the screen's search button, such as
            // "pbBILLHELP_Click", and the screen is passed as the sender. Any message during the
            // open, the search or the pick fails the test, with "loading" and the number in the
            // text.
            Assert.That(Dialogs.Answer(() => Pick(() => Ui.Call(f, help, f, EventArgs.Empty), no)), Is.Empty, "loading " + no);
        }

        /// <summary>Saves a cash receipt of amount from party through the receipt screen; returns its number.</summary>
        static string Receipt(RECEIPTVOUCHERTWO f, string party, string amount)
        {
            // The same party lookup that PickParty does, followed by the amount and a Cash mode.
            Ui.Type(f, "txtPVID", party);
            Key(f, "txtPVID_KeyUp", Keys.A);
            Key(f, "txtPVID_KeyDown", Keys.Enter);
            Ui.Type(f, "txtRECEIPTAMOUNT", amount);
            Ui.Get<ComboBox>(f, "cmbSETTMODE").Text = "Cash";
            // "No" declines the print, so the saves made by this helper produce no print file.
            List<string> said = Dialogs.Answer(() => Ui.Click(f, "btnSAVE"), "OK", "No");
            Assert.That(said, Is.EqualTo(new[] { "AR RECEIPT SAVED SUCCESSFULLY", "DO YOU WANT TO PRINT ? PRESS YES" }));
            // The party is fresh and only this receipt is saved for it, so the single AR row found
            // for it is the one just saved.
            return (string)Db.Scalar("select TH_ARReceiptNo from PCSNP_TRIPHISTORY where TH_Type='AR' and TH_BillToId=@p", "@p", party);
        }

        /// <summary>
        /// Switches the screen to modify mode before searching, then checks that the number box
        /// shows no. It returns the same form so that the caller can keep using it.
        /// </summary>
        static RECEIPTVOUCHERTWO FindReceipt(RECEIPTVOUCHERTWO f, string no)
        {
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Load(f, "pbBILLHELP_Click", no);
            Assert.That(Ui.Get<TextBox>(f, "txtARRECEIPTNO").Text, Is.EqualTo(no));
            return f;
        }

        [Test]
        public void PartyPickedThroughTheSearchAfterAnotherTakesItsOwnBalanceAndBills()
        {
            // Only owing has a bill. clear has none, so every figure shown for clear must come out
            // as zero.
            string owing = Party("RO"), clear = Party("RC"), bill = Bill(owing, 5000m);
            RECEIPTVOUCHERTWO f = Open<RECEIPTVOUCHERTWO>("rECEIPTVOUCHERToolStripMenuItem");
            CheckBoxComboBox inv = Ui.Get<CheckBoxComboBox>(f, "cmbINVOICENO");
            // Picks owing first so that the screen holds a -5000.00 balance and one bill before
            // the second pick replaces them.
            PickParty(f, owing);
            Assert.That(Ui.Get<TextBox>(f, "txtPREVBALAMT").Text, Is.EqualTo("-5000.00"));
            Assert.That(inv.Items.Count, Is.EqualTo(1), "the bill " + bill);
            // The party search hands its pick over as SEARCHFORM does for "AR Party Profile(TWO)".
            Assert.That(Dialogs.Answer(() => f.PassPartyCode(clear)), Is.Empty);
            // The name, the balance, the bills total in label9 and the bill list must all belong
            // to clear. A figure left over from owing would show up as -5000.00 or as one item.
            Assert.That(Ui.Get<TextBox>(f, "txtPVNAME").Text, Is.EqualTo("NAME " + clear));
            Assert.That(Ui.Get<TextBox>(f, "txtPREVBALAMT").Text, Is.EqualTo("0.00"), "the balance of the party picked");
            Assert.That(Ui.Get<Label>(f, "label9").Text, Is.EqualTo("0.00"), "its bills total");
            Assert.That(inv.Items.Count, Is.EqualTo(0), "its bill list");
        }

        [Test]
        public void ReceiptIsFoundModifiedAndDeleted()
        {
            string party = Party("RM");
            RECEIPTVOUCHERTWO f = Open<RECEIPTVOUCHERTWO>("rECEIPTVOUCHERToolStripMenuItem");
            // Saves a 1500 cash receipt with no bill against it.
            string no = Receipt(f, party, "1500");
            FindReceipt(f, no);
            Assert.That(Ui.Get<TextBox>(f, "txtPVID").Text, Is.EqualTo(party));
            // The loaded receipt is changed from 1500 to 1800 and saved as an update.
            Ui.Type(f, "txtRECEIPTAMOUNT", "1800");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE"), "OK", "No"), Is.EqualTo(new[] { "AR RECEIPT UPDATED SUCCESSFULLY", "DO YOU WANT TO PRINT ? PRESS YES" }));
            // The update must rewrite the same AR row: there is still one row for the number, with
            // TH_CR and TH_AMOUNT both at 1800.
            DataTable ar = Db.Table("select TH_AMOUNT,TH_CR,TH_THStatus from PCSNP_TRIPHISTORY where TH_Type='AR' and TH_ARReceiptNo=@n", "@n", no);
            Assert.That(ar.Rows.Count, Is.EqualTo(1));
            Assert.That(Convert.ToDecimal(ar.Rows[0]["TH_CR"]), Is.EqualTo(1800m));
            Assert.That(Convert.ToDecimal(ar.Rows[0]["TH_AMOUNT"]), Is.EqualTo(1800m));
            DataTable sett = Db.Table("select SETTBILLMODE,SETTBILLAMOUNT from PCSNP_SETTBILLMASTER where SETTFORM='AR SETTLEMENT' and SETTBILLNO=@n", "@n", no);
            Assert.That(sett.Rows.Count, Is.EqualTo(1), "the settlement is replaced, not added");
            Assert.That(sett.Rows[0]["SETTBILLMODE"], Is.EqualTo("Cash"));
            Assert.That(Convert.ToDecimal(sett.Rows[0]["SETTBILLAMOUNT"]), Is.EqualTo(1800m));
            // The receipt is loaded again before the delete, so the delete runs on the receipt as
            // it is now stored.
            FindReceipt(f, no);
            // Yes confirms the delete question and OK closes the done message. Both messages are
            // checked in that order.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE"), "Yes", "OK"), Is.EqualTo(new[] { "ARE YOU SURE WANT TO DELETE?", "AR RECEIPT DELETED SUCCESSFULLY" }));
            // Deleting keeps the rows: the AR row's status becomes D and its settlement row
            // becomes CANCELLED.
            Assert.That(Db.Scalar("select TH_THStatus from PCSNP_TRIPHISTORY where TH_Type='AR' and TH_ARReceiptNo=@n", "@n", no), Is.EqualTo("D"));
            Assert.That(Db.Scalar("select SETTBILLSTATUS from PCSNP_SETTBILLMASTER where SETTFORM='AR SETTLEMENT' and SETTBILLNO=@n", "@n", no), Is.EqualTo("CANCELLED"));
        }

        [Test]
        public void ReceiptIsPrintedAndViewed()
        {
            string party = Party("RV");
            RECEIPTVOUCHERTWO f = Open<RECEIPTVOUCHERTWO>("rECEIPTVOUCHERToolStripMenuItem");
            string no = Receipt(f, party, "900");
            FindReceipt(f, no);
            List<string> said;
            // Printing from the toolbar on a loaded receipt must raise no message and write one
            // file. That file names GA5-AR1.rpt, reports one row and contains the receipt number.
            string[] printed = Printed(() => Dialogs.Answer(() => Ui.Click(f, "toolStripPrint")), out said);
            Assert.That(said, Is.Empty);
            Assert.That(printed.Length, Is.EqualTo(1));
            StringAssert.Contains("GA5-AR1.rpt", printed[0]);
            StringAssert.Contains("(1 rows)", printed[0]);
            StringAssert.Contains(no, printed[0]);

            // View opens VIEWVOUCHERPRINTFORM. Its viewer's ReportSource is a ReportDocument for
            // GA5-AR1.rpt whose first table holds only this receipt's row, and its content text
            // mentions the Cash mode.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "toolStripView")), Is.Empty);
            var rd = (CrystalDecisions.CrystalReports.Engine.ReportDocument)Ui.Get<CrystalDecisions.Windows.Forms.CrystalReportViewer>(Ui.Open<REPORT.VIEWVOUCHERPRINTFORM>(), "crystalReportViewer1").ReportSource;
            Assert.That(rd.FileName, Does.EndWith("GA5-AR1.rpt"));
            Assert.That(rd.Tables[0].Rows.Count, Is.EqualTo(1));
            Assert.That(rd.Tables[0].Rows[0]["TH_ARReceiptNo"], Is.EqualTo(no));
            StringAssert.Contains("Cash", rd.ContentText);
        }

        [Test]
        public void ReceiptHistoryAndLedgerOfTheParty()
        {
            string party = Party("RH");
            RECEIPTVOUCHERTWO f = Open<RECEIPTVOUCHERTWO>("rECEIPTVOUCHERToolStripMenuItem");
            string no = Receipt(f, party, "700");
            // The party is picked again after the save, so that the history and ledger buttons run
            // with it on screen.
            Ui.Type(f, "txtPVID", party);
            Key(f, "txtPVID_KeyUp", Keys.A);
            Key(f, "txtPVID_KeyDown", Keys.Enter);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnARH")), Is.Empty);
            // RECEIPTVOUCHERHISTORY must list one settlement for the party, and its SETTBILLNO
            // must be the receipt just saved.
            DataGridView g = Ui.Get<DataGridView>(Ui.Open<RECEIPTVOUCHERHISTORY>(), "dgvHISTORY");
            Assert.That(g.Rows.Count, Is.EqualTo(1));
            Assert.That(g.Rows[0].Cells["SETTBILLNO"].Value, Is.EqualTo(no));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnLEDGER")), Is.Empty);
            // The ledger button must raise no message and leave exactly one
            // PARTYOUTSTANDINGLEDGERFORM open.
            Assert.That(Application.OpenForms.OfType<REPORT.PARTYOUTSTANDINGLEDGERFORM>().Count(), Is.EqualTo(1));
        }

        /// <summary>Runs act with the DEFAULTFORM row of type pointing at form, then restores it.</summary>
        static void WithDefaultForm(string type, string form, Action act)
        {
            // The current FormName is read first so that the finally block can write it back even
            // when act throws. Later tests then open the usual default form.
            object old = Db.Scalar("select FormName from PCSNP_DEFAULTFORM where FormType=@t", "@t", type);
            Db.Exec("update PCSNP_DEFAULTFORM set FormName=@f where FormType=@t", "@f", form, "@t", type);
            try { act(); }
            finally { Db.Exec("update PCSNP_DEFAULTFORM set FormName=@f where FormType=@t", "@f", old, "@t", type); }
        }

        /// <summary>
        /// Types party into txtPVID and sends KeyUp, then Enter on KeyDown, to fill the party's
        /// name and balance. It works on any form that has a txtPVID box and those two handlers.
        /// </summary>
        static void PickParty(Form f, string party)
        {
            Ui.Type(f, "txtPVID", party);
            Key(f, "txtPVID_KeyUp", Keys.A);
            Key(f, "txtPVID_KeyDown", Keys.Enter);
        }

        [Test]
        public void PaymentToPartyIsSavedAndPrinted()
        {
            // PAYMENTVOUCHERTWO, the default
            string party = Party("PP", "Creditor");
            PAYMENTVOUCHERTWO f = Open<PAYMENTVOUCHERTWO>("pAYMENTVOUCHERToolStripMenuItem");
            PickParty(f, party);
            Assert.That(Ui.Get<TextBox>(f, "txtPVNAME").Text, Is.EqualTo("NAME " + party));
            // A creditor paid 1200 in Cash; the cash balance is read as a baseline before the
            // save.
            Ui.Type(f, "txtPAYMENTAMOUNT", "1200");
            ComboBox mode = Ui.Get<ComboBox>(f, "cmbSETTMODE");
            mode.Text = "Cash";
            decimal cash = decimal.Parse(Ui.Get<Label>(f, "label16").Text, CultureInfo.InvariantCulture);
            List<string> said;
            string[] printed = Printed(() => Dialogs.Answer(() => Ui.Click(f, "btnSAVE"), "OK", "Yes"), out said);
            Assert.That(said, Is.EqualTo(new[] { "AS PAYMENT SAVED SUCCESSFULLY", "DO YOU WANT TO PRINT ? PRESS YES" }));
            // Payments are TH_Type 'AS' rows, and the amount goes to TH_DR, the side opposite a
            // receipt's TH_CR.
            DataTable t = Db.Table("select TH_ARReceiptNo,TH_DR,TH_CR from PCSNP_TRIPHISTORY where TH_Type='AS' and TH_BillToId=@p", "@p", party);
            Assert.That(t.Rows.Count, Is.EqualTo(1));
            Assert.That(Convert.ToDecimal(t.Rows[0]["TH_DR"]), Is.EqualTo(1200m));
            // The settlement row is found by the voucher number under 'AS SETTLEMENT' and must be
            // typed PAYMENT.
            DataTable sett = Db.Table("select SETTBILLMODE,SETTBILLAMOUNT,SETTDBTYPE from PCSNP_SETTBILLMASTER where SETTFORM='AS SETTLEMENT' and SETTBILLNO=@n", "@n", t.Rows[0]["TH_ARReceiptNo"]);
            Assert.That(sett.Rows.Count, Is.EqualTo(1));
            Assert.That(sett.Rows[0]["SETTDBTYPE"], Is.EqualTo("PAYMENT"));
            Assert.That(Convert.ToDecimal(sett.Rows[0]["SETTBILLAMOUNT"]), Is.EqualTo(1200m));
            Assert.That(printed.Length, Is.EqualTo(1));
            StringAssert.Contains(party, printed[0]);
            // The mode is switched away and back to show the cash balance again. A 1200 cash
            // payment must lower it by 1200; for example, 10000 becomes 8800.
            mode.Text = "Cheque";
            mode.Text = "Cash";
            Assert.That(decimal.Parse(Ui.Get<Label>(f, "label16").Text, CultureInfo.InvariantCulture), Is.EqualTo(cash - 1200m), "the cash balance");
        }

        [Test]
        public void PaymentVoucherOneNeedsMatchingSettlementsThenIsFoundAndDeleted()
        {
            // PAYMENTVOUCHERONE
            string party = Party("PO", "Creditor");
            PAYMENTVOUCHERONE f = null;
            // The PAYMENT VOUCHER default points at PAYMENTVOUCHERONE only while the menu opens
            // the screen. The lambda's assignment carries the form out, and the form stays open
            // after the default is restored.
            WithDefaultForm("PAYMENT VOUCHER", "PAYMENTVOUCHERONE", () => f = Open<PAYMENTVOUCHERONE>("pAYMENTVOUCHERToolStripMenuItem"));
            PickParty(f, party);
            Ui.Type(f, "txtPAYMENTAMOUNT", "800");
            Ui.Get<ComboBox>(f, "cmbSETTMODE").Text = "Cash";
            // A settlement amount of a lone "." must be ignored without any message and without
            // adding a row.
            Ui.Type(f, "txtSETTAMOUNT", ".");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSETTADD")), Is.Empty);
            Assert.That(Ui.Get<DataGridView>(f, "dgvSETTMODE").Rows.Count, Is.EqualTo(0), "a lone point is no amount");
            // With no settlement rows the save is refused with a message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "MUST BE ONE SETTLEMENT MODE IN A AS PAYMENT" }));
            Ui.Get<ComboBox>(f, "cmbSETTMODE").Text = "Cash";
            // A Cash settlement of 500 against a payment of 800 must be refused as unequal.
            Ui.Type(f, "txtSETTAMOUNT", "500");
            Dialogs.Answer(() => Ui.Click(f, "btnSETTADD"));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "SETTLEMENT AMOUNT SHOULD BE EQUAL TO PAYMENT AMOUNT" }));
            Ui.Get<ComboBox>(f, "cmbSETTMODE").Text = "Cash";
            // After an 800 Cash row is added, the save is accepted, and the stored settlement rows
            // for the voucher must sum to exactly 800.
            Ui.Type(f, "txtSETTAMOUNT", "800");
            Dialogs.Answer(() => Ui.Click(f, "btnSETTADD"));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE"), "OK", "No"), Is.EqualTo(new[] { "AS PAYMENT SAVED SUCCESSFULLY", "DO YOU WANT TO PRINT ? PRESS YES" }));
            string no = (string)Db.Scalar("select TH_ARReceiptNo from PCSNP_TRIPHISTORY where TH_Type='AS' and TH_BillToId=@p", "@p", party);
            Assert.That(Convert.ToDecimal(Db.Scalar("select sum(SETTBILLAMOUNT) from PCSNP_SETTBILLMASTER where SETTFORM='AS SETTLEMENT' and SETTBILLNO=@n", "@n", no)), Is.EqualTo(800m));

            // In modify mode the voucher becomes 100.02, split as 100.01 Cash plus 0.01 Cheque.
            // The save must take 100.01 + 0.01 as equal to 100.02 to the cent, and the stored
            // settlements must then sum to 100.02 with the earlier 800 gone.
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Load(f, "pbBILLHELP_Click", no);
            Ui.Type(f, "txtPAYMENTAMOUNT", "100.02");
            Ui.Get<ComboBox>(f, "cmbSETTMODE").Text = "Cash";
            Ui.Type(f, "txtSETTAMOUNT", "100.01");
            Dialogs.Answer(() => Ui.Click(f, "btnSETTADD"));
            Ui.Get<ComboBox>(f, "cmbSETTMODE").Text = "Cheque";
            Ui.Type(f, "txtSETTAMOUNT", "0.01");
            Dialogs.Answer(() => Ui.Click(f, "btnSETTADD"));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE"), "OK", "No"), Is.EqualTo(new[] { "AS PAYMENT UPDATED SUCCESSFULLY", "DO YOU WANT TO PRINT ? PRESS YES" }));
            Assert.That(Convert.ToDecimal(Db.Scalar("select sum(SETTBILLAMOUNT) from PCSNP_SETTBILLMASTER where SETTFORM='AS SETTLEMENT' and SETTBILLNO=@n", "@n", no)), Is.EqualTo(100.02m));
            // The party had nothing before this voucher, so TH_PREVBALAMOUNT must stay 0 after the
            // update rather than take in the voucher's own payment.
            Assert.That(Convert.ToDecimal(Db.Scalar("select TH_PREVBALAMOUNT from PCSNP_TRIPHISTORY where TH_Type='AS' and TH_ARReceiptNo=@n", "@n", no)), Is.EqualTo(0m), "the voucher's own payment is not its previous balance");

            // Still in modify mode, the voucher is loaded again and deleted, and its row's status
            // must become D.
            Load(f, "pbBILLHELP_Click", no);
            Assert.That(Ui.Get<TextBox>(f, "txtASPAYMENTNO").Text, Is.EqualTo(no));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE"), "Yes", "OK"), Is.EqualTo(new[] { "ARE YOU SURE WANT TO DELETE?", "AS PAYMENT DELETED SUCCESSFULLY" }));
            Assert.That(Db.Scalar("select TH_THStatus from PCSNP_TRIPHISTORY where TH_Type='AS' and TH_ARReceiptNo=@n", "@n", no), Is.EqualTo("D"));
        }

        [Test]
        public void PaymentIsViewedWithItsHistoryAndModified()
        {
            string party = Party("PH", "Creditor");
            PAYMENTVOUCHERTWO f = Open<PAYMENTVOUCHERTWO>("pAYMENTVOUCHERToolStripMenuItem");
            PickParty(f, party);
            Ui.Type(f, "txtPAYMENTAMOUNT", "650");
            Ui.Get<ComboBox>(f, "cmbSETTMODE").Text = "Cash";
            // The save's messages are not checked here; the new voucher number is looked up by
            // party afterwards.
            Dialogs.Answer(() => Ui.Click(f, "btnSAVE"), "OK", "No");
            string no = (string)Db.Scalar("select TH_ARReceiptNo from PCSNP_TRIPHISTORY where TH_Type='AS' and TH_BillToId=@p", "@p", party);
            // The party is picked again, and the history button must list its one payment.
            PickParty(f, party);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnARH")), Is.Empty);
            DataGridView g = Ui.Get<DataGridView>(Ui.Open<PAYMENTVOUCHERHISTORY>(), "dgvHISTORY");
            Assert.That(g.Rows.Count, Is.EqualTo(1));
            // The voucher is loaded in modify mode and viewed. The report must be for this
            // voucher, and the party box must still hold the party after the viewer opens.
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Load(f, "pbBILLHELP_Click", no);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "toolStripView")), Is.Empty);
            var rd = (CrystalDecisions.CrystalReports.Engine.ReportDocument)Ui.Get<CrystalDecisions.Windows.Forms.CrystalReportViewer>(Ui.Open<REPORT.VIEWVOUCHERPRINTFORM>(), "crystalReportViewer1").ReportSource;
            Assert.That(rd.Tables[0].Rows[0]["TH_ARReceiptNo"], Is.EqualTo(no));
            Assert.That(Ui.Get<TextBox>(f, "txtPVID").Text, Is.EqualTo(party));
            // Raising the amount from 650 to 700 must leave one AS row with TH_DR 700 and a single
            // Cash settlement of 700, replaced rather than added.
            Ui.Type(f, "txtPAYMENTAMOUNT", "700");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE"), "OK", "No"), Is.EqualTo(new[] { "AS PAYMENT UPDATED SUCCESSFULLY", "DO YOU WANT TO PRINT ? PRESS YES" }));
            DataTable t = Db.Table("select TH_DR,TH_THStatus,TH_PREVBALAMOUNT from PCSNP_TRIPHISTORY where TH_Type='AS' and TH_ARReceiptNo=@n", "@n", no);
            Assert.That(t.Rows.Count, Is.EqualTo(1));
            Assert.That(Convert.ToDecimal(t.Rows[0]["TH_DR"]), Is.EqualTo(700m));
            Assert.That(Convert.ToDecimal(t.Rows[0]["TH_PREVBALAMOUNT"]), Is.EqualTo(0m), "the voucher's own payment is not its previous balance");
            DataTable sett = Db.Table("select SETTBILLMODE,SETTBILLAMOUNT from PCSNP_SETTBILLMASTER where SETTFORM='AS SETTLEMENT' and SETTBILLNO=@n", "@n", no);
            Assert.That(sett.Rows.Count, Is.EqualTo(1));
            Assert.That(sett.Rows[0]["SETTBILLMODE"], Is.EqualTo("Cash"));
            Assert.That(Convert.ToDecimal(sett.Rows[0]["SETTBILLAMOUNT"]), Is.EqualTo(700m));
        }

        [Test]
        public void JournalVoucherIsSavedFoundAndDeleted()
        {
            string party = Party("JV");
            JOURNALVOUCHERENTRYTWO f = Open<JOURNALVOUCHERENTRYTWO>("jOURNALVOUCHERToolStripMenuItem");
            PickParty(f, party);
            // A DR journal with an amount of 0 must be refused without any message and without
            // writing a JOURNAL row.
            Ui.Get<ComboBox>(f, "cmbTYPE").Text = "DR";
            Ui.Type(f, "txtAMOUNT", "0");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty);
            Assert.That(Db.Scalar("select count(*) from PCSNP_TRIPHISTORY where TH_Type='JOURNAL' and TH_BillToId=@p", "@p", party).ToString(), Is.EqualTo("0"), "a zero amount is refused");
            Ui.Type(f, "txtAMOUNT", "450");
            // 450 DR in Cash saves with one message, putting 450 in TH_DR and 0 in TH_CR.
            Ui.Get<ComboBox>(f, "cmbSETTMODE").Text = "Cash";
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "JOURNAL VOUCHER ENTRY SAVED SUCCESSFULLY" }));
            DataTable t = Db.Table("select TH_ARReceiptNo,TH_DR,TH_CR,TH_THStatus from PCSNP_TRIPHISTORY where TH_Type='JOURNAL' and TH_BillToId=@p", "@p", party);
            Assert.That(t.Rows.Count, Is.EqualTo(1));
            Assert.That(Convert.ToDecimal(t.Rows[0]["TH_DR"]), Is.EqualTo(450m));
            Assert.That(Convert.ToDecimal(t.Rows[0]["TH_CR"]), Is.EqualTo(0m));
            string no = (string)t.Rows[0]["TH_ARReceiptNo"];
            // The settlement row of a DR journal, under 'JOURNAL VOUCHER', is typed PAYMENT.
            Assert.That(Db.Scalar("select SETTDBTYPE from PCSNP_SETTBILLMASTER where SETTFORM='JOURNAL VOUCHER' and SETTBILLNO=@n", "@n", no), Is.EqualTo("PAYMENT"));

            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Load(f, "pbBILLHELP_Click", no);
            Assert.That(Ui.Get<TextBox>(f, "txtJOURNALNO").Text, Is.EqualTo(no));
            // Only the last message is checked, and the row's status must become D.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE"), "Yes", "OK").Last(), Is.EqualTo("JOURNAL VOUCHER ENTRY DELETED SUCCESSFULLY"));
            Assert.That(Db.Scalar("select TH_THStatus from PCSNP_TRIPHISTORY where TH_Type='JOURNAL' and TH_ARReceiptNo=@n", "@n", no), Is.EqualTo("D"));
        }

        /// <summary>
        /// Sets the daybook type, picks the party and types the amount. It then adds one Cash
        /// settlement per entry of sett through btnSETTADD, ignoring their messages. An empty sett
        /// adds none. The reference number shown on screen is returned.
        /// </summary>
        static string Daybook(DAYBOOKMANAGEMENT f, string party, string type, string amount, string[] sett)
        {
            Ui.Get<ComboBox>(f, "cmbDBTYPE").Text = type;
            PickParty(f, party);
            Ui.Type(f, "txtAMOUNT", amount);
            foreach (string a in sett)
            {
                Ui.Get<ComboBox>(f, "cmbSETTMODE").Text = "Cash";
                Ui.Type(f, "txtSETTAMOUNT", a);
                Dialogs.Answer(() => Ui.Click(f, "btnSETTADD"));
            }
            return Ui.Get<TextBox>(f, "txtREFERENCENO").Text;
        }

        [Test]
        public void DaybookPaymentNeedsEqualSettlementThenIsSavedWithCashBalance()
        {
            string party = Party("DB", "Creditor");
            DAYBOOKMANAGEMENT f = Open<DAYBOOKMANAGEMENT>("dAYBOOKMANAGEMENTToolStripMenuItem");
            // A 100 settlement against a 300 payment must be refused with the equal-amount
            // message.
            Daybook(f, party, "PAYMENT", "300", new[] { "100" });
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "SETTLEMENT AMOUNT SHOULD BE EQUAL TO DAYBOOK AMOUNT" }));
            ComboBox mode = Ui.Get<ComboBox>(f, "cmbSETTMODE");
            // Switching the mode away and back shows the cash balance, which becomes the baseline
            // for the saved payment.
            mode.Text = "Cheque";
            mode.Text = "Cash";
            decimal cash = decimal.Parse(Ui.Get<Label>(f, "label16").Text, CultureInfo.InvariantCulture);
            // A 300 Cash row is added, and the save is accepted with the print question answered
            // Yes.
            Ui.Type(f, "txtSETTAMOUNT", "300");
            Dialogs.Answer(() => Ui.Click(f, "btnSETTADD"));
            List<string> said;
            string[] printed = Printed(() => Dialogs.Answer(() => Ui.Click(f, "btnSAVE"), "OK", "Yes"), out said);
            Assert.That(said, Is.EqualTo(new[] { "DAYBOOK PAYMENT SAVED SUCCESSFULLY", "DO YOU WANT TO PRINT ? PRESS YES" }));
            // A daybook payment is a TH_Type 'PAYMENT' row with its amount in TH_DR, and its
            // settlement sits under 'DB SETTLEMENT'.
            DataTable t = Db.Table("select TH_ARReceiptNo,TH_DR,TH_CR from PCSNP_TRIPHISTORY where TH_Type='PAYMENT' and TH_BillToId=@p", "@p", party);
            Assert.That(t.Rows.Count, Is.EqualTo(1));
            Assert.That(Convert.ToDecimal(t.Rows[0]["TH_DR"]), Is.EqualTo(300m));
            Assert.That(Convert.ToDecimal(Db.Scalar("select SETTBILLAMOUNT from PCSNP_SETTBILLMASTER where SETTFORM='DB SETTLEMENT' and SETTBILLNO=@n", "@n", t.Rows[0]["TH_ARReceiptNo"])), Is.EqualTo(300m));
            Assert.That(printed.Length, Is.EqualTo(1));
            // Daybook payments print with GA5-AR1-PAYMENT.rpt.
            StringAssert.Contains("GA5-AR1-PAYMENT.rpt", printed[0]);
            mode.Text = "Cheque";
            mode.Text = "Cash";
            // A 300 cash payment must lower the balance by 300; for example, 10000 becomes 9700.
            Assert.That(decimal.Parse(Ui.Get<Label>(f, "label16").Text, CultureInfo.InvariantCulture), Is.EqualTo(cash - 300m), "the cash balance");
            // The transaction history button works from the party id in txtPVID.
            // RECEIPTPAYMENTHISTORY must list this one voucher.
            Ui.Type(f, "txtPVID", party);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnTRANSACTIONHISTORY")), Is.Empty);
            DataGridView g = Ui.Get<DataGridView>(Ui.Open<RECEIPTPAYMENTHISTORY>(), "dgvHISTORY");
            Assert.That(g.Rows.Count, Is.EqualTo(1));
            Assert.That(g.Rows[0].Cells["SETTBILLNO"].Value, Is.EqualTo(t.Rows[0]["TH_ARReceiptNo"]));

            // a lone point is refused, not a crash; 100.10 + 200.20 settles 300.30
            Daybook(f, party, "PAYMENT", ".", new string[0]);
            // The first 100.1 is added while the amount is only a point, and a point is then tried
            // as a settlement after the amount becomes 300.3. Neither step may raise a message.
            mode.Text = "Cash";
            Ui.Type(f, "txtSETTAMOUNT", "100.1");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSETTADD")), Is.Empty);
            Ui.Type(f, "txtAMOUNT", "300.3");
            Ui.Type(f, "txtSETTAMOUNT", ".");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSETTADD")), Is.Empty);
            Ui.Type(f, "txtSETTAMOUNT", "100.1");
            Dialogs.Answer(() => Ui.Click(f, "btnSETTADD"));
            // 100.1 Cash plus 200.2 Cheque must be taken as equal to 300.3, and the save is
            // accepted.
            mode.Text = "Cheque";
            Ui.Type(f, "txtSETTAMOUNT", "200.2");
            Dialogs.Answer(() => Ui.Click(f, "btnSETTADD"));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE"), "OK", "No").First(), Is.EqualTo("DAYBOOK PAYMENT SAVED SUCCESSFULLY"));
        }

        [Test]
        public void DaybookReceiptIsFoundViewedAndDeleted()
        {
            string party = Party("DR");
            DAYBOOKMANAGEMENT f = Open<DAYBOOKMANAGEMENT>("dAYBOOKMANAGEMENTToolStripMenuItem");
            // A 250 receipt settled by 250 saves straight away.
            Daybook(f, party, "RECEIPT", "250", new[] { "250" });
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE"), "OK", "No").First(), Is.EqualTo("DAYBOOK RECEIPT SAVED SUCCESSFULLY"));
            string no = (string)Db.Scalar("select TH_ARReceiptNo from PCSNP_TRIPHISTORY where TH_Type='RECEIPT' and TH_BillToId=@p", "@p", party);
            // The type is set both before and after switching to modify mode, so that the search
            // looks among receipts whatever the radio change does to the type.
            Ui.Get<ComboBox>(f, "cmbDBTYPE").Text = "RECEIPT";
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Ui.Get<ComboBox>(f, "cmbDBTYPE").Text = "RECEIPT";
            Load(f, "pbBILLHELP_Click", no);
            Assert.That(Ui.Get<TextBox>(f, "txtREFERENCENO").Text, Is.EqualTo(no));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "toolStripView")), Is.Empty);
            var rd = (CrystalDecisions.CrystalReports.Engine.ReportDocument)Ui.Get<CrystalDecisions.Windows.Forms.CrystalReportViewer>(Ui.Open<REPORT.VIEWVOUCHERPRINTFORM>(), "crystalReportViewer1").ReportSource;
            // Daybook receipts are viewed with GA5-AR1-RECEIPT.rpt, and the report's row must be
            // this receipt.
            Assert.That(rd.FileName, Does.EndWith("GA5-AR1-RECEIPT.rpt"));
            Assert.That(rd.Tables[0].Rows[0]["TH_ARReceiptNo"], Is.EqualTo(no));
            // The delete's last message is checked, and the row's status must become D.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE"), "Yes", "OK").Last(), Is.EqualTo("DAYBOOK RECEIPT DELETED SUCCESSFULLY"));
            Assert.That(Db.Scalar("select TH_THStatus from PCSNP_TRIPHISTORY where TH_Type='RECEIPT' and TH_ARReceiptNo=@n", "@n", no), Is.EqualTo("D"));
        }

        [Test]
        public void BankTransferBetweenTwoBanksIsSavedFoundAndCancelled()
        {
            // Two bank parties, with PartyForm BankMaster and group Bank Account, so that the bank
            // searches list them.
            string from = Party("BK", "Bank Account", "BankMaster"), to = Party("BK", "Bank Account", "BankMaster");
            BANKINTERTRANSFER f = Open<BANKINTERTRANSFER>("iNTERTRANSFERBANKToolStripMenuItem");
            Ui.Get<ComboBox>(f, "cmbDBTYPE").Text = "PAYMENT";
            // The source bank is chosen through its search form, and its name must fill
            // txtFROMBANKNAME.
            Pick(() => Ui.Call(f, "pbFROMBANKHELP_Click", f, EventArgs.Empty), from);
            Assert.That(Ui.Get<TextBox>(f, "txtFROMBANKNAME").Text, Is.EqualTo("NAME " + from));
            Ui.Get<ComboBox>(f, "cmbSETTMODE").Text = "Bank Transfer";
            Ui.Type(f, "txtAMOUNT", "5000");
            // The source bank is also picked as the destination. The save must then fail without
            // any message, and the single BANK ENTRY row found later shows that nothing was saved
            // here.
            Pick(() => Ui.Call(f, "pbTOBANKHELP_Click", f, EventArgs.Empty), from);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty, "the same bank on both sides is refused");
            Pick(() => Ui.Call(f, "pbTOBANKHELP_Click", f, EventArgs.Empty), to);
            // The pickers are set to 4 and 14 May, and the save runs under en-US. A date stored
            // with its day and month swapped would then fail the final date comparison.
            Ui.Get<DateTimePicker>(f, "dateREFERENCE").Value = new DateTime(2026, 5, 4);
            Ui.Get<DateTimePicker>(f, "dateCHEQUE").Value = new DateTime(2026, 5, 14);
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US"); // the picked dates don't depend on the culture
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "BANK INTER TRANSFER ENTRY SAVED SUCCESSFULLY" }));
            // Set back to en-GB here because the remaining steps of the test expect SetUp's
            // culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            // A transfer is a single settlement row under 'BANK ENTRY', with the source bank in
            // SETTBANKID and the destination in SETTOBANKID.
            DataTable t = Db.Table("select SETTBILLNO,SETTDBTYPE,SETTOBANKID,SETTBILLAMOUNT,SETTBILLSTATUS,SETTBILLDATE,SETTCHEQUEDATE from PCSNP_SETTBILLMASTER where SETTFORM='BANK ENTRY' and SETTBANKID=@b", "@b", from);
            Assert.That(t.Rows.Count, Is.EqualTo(1));
            Assert.That(t.Rows[0]["SETTOBANKID"], Is.EqualTo(to));
            Assert.That(t.Rows[0]["SETTDBTYPE"], Is.EqualTo("PAYMENT"));
            Assert.That(Convert.ToDecimal(t.Rows[0]["SETTBILLAMOUNT"]), Is.EqualTo(5000m));
            Assert.That(new[] { Convert.ToDateTime(t.Rows[0]["SETTBILLDATE"]).Date, Convert.ToDateTime(t.Rows[0]["SETTCHEQUEDATE"]).Date }, Is.EqualTo(new[] { new DateTime(2026, 5, 4), new DateTime(2026, 5, 14) }));
            string no = (string)t.Rows[0]["SETTBILLNO"];

            // In modify mode the type is set before the search, and the mode is set again before
            // the delete. The row's status must then become CANCELLED.
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Ui.Get<ComboBox>(f, "cmbDBTYPE").Text = "PAYMENT";
            Load(f, "pbBILLHELP_Click", no);
            Assert.That(Ui.Get<TextBox>(f, "txtREFERENCENO").Text, Is.EqualTo(no));
            Ui.Get<ComboBox>(f, "cmbSETTMODE").Text = "Bank Transfer";
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE"), "Yes", "OK").Last(), Is.EqualTo("INTER BANK TRANSFER ENTRY DELETE SUCCESSFULLY"));
            Assert.That(Db.Scalar("select SETTBILLSTATUS from PCSNP_SETTBILLMASTER where SETTBILLNO=@n and SETTFORM='BANK ENTRY'", "@n", no), Is.EqualTo("CANCELLED"));
        }

        [Test]
        public void GeneralEntryNeedsALineThenIsSavedAndDeleted()
        {
            string party = Party("GE"), head = Id("HEAD");
            // A new DB HEAD type name, so that cmbDBHEAD can take head as its text.
            Db.Exec("insert into PCSNP_TYPEID(TYPENAME,TYPE) values(@n,'DB HEAD')", "@n", head);
            GENERALENTRY f = Open<GENERALENTRY>("gENERALENTRYToolStripMenuItem");
            // The invoice number is built from head, so it is unique to this run.
            Ui.Type(f, "txtINVOICENO", "INV" + head);
            Ui.Type(f, "txtSUPPLIERID", party);
            Key(f, "txtSUPPLIERID_KeyUp", Keys.A);
            Key(f, "txtSUPPLIERID_KeyDown", Keys.Enter);
            Assert.That(Ui.Get<TextBox>(f, "txtSUPPLIERNAME").Text, Is.EqualTo("NAME " + party));
            // With no lines, the save is refused with a message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "MUST BE ONE PARTICULAR IN A GENERAL ENTRY" }));
            Ui.Get<ComboBox>(f, "cmbENTRYTYPE").Text = "Dr";
            Ui.Get<ComboBox>(f, "cmbDBHEAD").Text = head;
            // A vehicle number that does not exist makes Add leave the grid empty. With the
            // vehicle left blank, the same line is added.
            Ui.Type(f, "txtVEHICLENO", "NOVEHICLE" + head);
            Ui.Type(f, "txtAMOUNT", "700");
            Dialogs.Answer(() => Ui.Click(f, "btnADD"));
            Assert.That(Ui.Get<DataGridView>(f, "dgvITEM").Rows.Count, Is.EqualTo(0), "a vehicle that does not exist is refused");
            Ui.Type(f, "txtVEHICLENO", "");
            Dialogs.Answer(() => Ui.Click(f, "btnADD"));
            Assert.That(Ui.Get<DataGridView>(f, "dgvITEM").Rows.Count, Is.EqualTo(1));
            // The save must write one GE row holding the entry type, head as TH_TripType, the
            // amount, and the invoice number in TH_InwardInvoiceNo.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "GENERAL ENTRY SAVED SUCCESSFULLY" }));
            DataTable t = Db.Table("select TH_No,TH_EntryType,TH_TripType,TH_AMOUNT,TH_InwardInvoiceNo from PCSNP_TRIPHISTORY where TH_Type='GE' and TH_BillToId=@p", "@p", party);
            Assert.That(t.Rows.Count, Is.EqualTo(1));
            Assert.That(t.Rows[0]["TH_EntryType"], Is.EqualTo("Dr"));
            Assert.That(t.Rows[0]["TH_TripType"], Is.EqualTo(head));
            Assert.That(Convert.ToDecimal(t.Rows[0]["TH_AMOUNT"]), Is.EqualTo(700m));
            Assert.That(t.Rows[0]["TH_InwardInvoiceNo"], Is.EqualTo("INV" + head));
            string no = (string)t.Rows[0]["TH_No"];

            // modified after a creditor was picked, the entry keeps its debtor's party type
            Ui.Type(f, "txtSUPPLIERID", Party("GE", "Creditor"));
            Key(f, "txtSUPPLIERID_KeyUp", Keys.A);
            Key(f, "txtSUPPLIERID_KeyDown", Keys.Enter);
            // The entry is loaded in modify mode while the creditor is in the supplier box and
            // saved unchanged; TH_PType must still be Debtor afterwards.
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Load(f, "pbREFHELP_Click", no);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "GENERAL ENTRY UPDATED SUCCESSFULLY" }));
            Assert.That(Db.Scalar("select TH_PType from PCSNP_TRIPHISTORY where TH_Type='GE' and TH_No=@n", "@n", no), Is.EqualTo("Debtor"));

            // Loaded again in modify mode, its number must show in txtREFERENCENO. After the
            // delete its status must become D.
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Load(f, "pbREFHELP_Click", no);
            Assert.That(Ui.Get<TextBox>(f, "txtREFERENCENO").Text, Is.EqualTo(no));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE"), "Yes", "OK").Last(), Is.EqualTo("GENERAL ENTRY DELETED SUCCESSFULLY"));
            Assert.That(Db.Scalar("select TH_THStatus from PCSNP_TRIPHISTORY where TH_Type='GE' and TH_No=@n", "@n", no), Is.EqualTo("D"));
        }

        [Test]
        public void ClosingBalanceOfAPartyAndABankIsCarriedIntoTheNewSession()
        {
            // The session before Ssn. It is inserted only when missing, so reruns do not add it
            // twice.
            const string old = "2025-2026";
            if (Db.Table("select Session from PCSNP_SESSION where Session=@s", "@s", old).Rows.Count == 0)
                Db.Exec("insert into PCSNP_SESSION(Session,StartDate,EndDate,SsnType,FileName,Status,Firm) values(@s,'2025-04-01T00:00:00','2026-03-31T00:00:00','AS','TRANSPORTMANAGEMENTSOFTWARE','False',@f)", "@s", old, "@f", Firm);
            // A fresh group keeps the transfer to just these two parties.
            string group = Id("GRP"), party = Party("TB"), other = Party("TB");
            Db.Exec("insert into PCSNP_GROUPMASTER(GroupName) values(@g)", "@g", group);
            foreach (string p in new[] { party, other })
                Db.Exec("insert into PCSNP_POPNBAL(OpnType,OpnPForm,OpnPCode,OpnBalType,OpnDebit,OpnCredit,OpnActive,OpnSession,OpnSubFirm,OpnFirm) values(@g,'PartyMaster',@p,'Dr',1000,0,'Active',@s,@f,@f)",
                    "@g", group, "@p", p, "@s", old, "@f", Firm);
            // other has a 1500 AR receipt in the old session, so it must carry 1000 Dr − 1500 Cr =
            // 500 Cr. party carries its 1000 Dr unchanged.
            Db.Exec("insert into PCSNP_TRIPHISTORY(TH_ARReceiptNo,TH_Date,TH_BillToId,TH_AMOUNT,TH_DR,TH_CR,TH_Type,TH_THStatus,Session,SubFirm,Firm) values(@n,'2025-06-01T00:00:00',@p,1500,0,1500,'AR','C',@s,@f,@f)",
                "@n", Id("AR"), "@p", other, "@s", old, "@f", Firm);

            TRANSFEROPNBALANCE f = Open<TRANSFEROPNBALANCE>("btnTRANSFERBAL");
            Ui.Get<ComboBox>(f, "cmbTYPE").Text = "PARTY";
            Ui.Get<ComboBox>(f, "cmbGROUP").Text = group;
            Ui.Get<ComboBox>(f, "cmbOldSession").Text = Ssn;
            Ui.Get<ComboBox>(f, "cmbNewSession").Text = Ssn;
            // With Ssn as both the old and the new session, the transfer is refused without any
            // message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnTRANSFER")), Is.Empty, "the login session can't be the old one");
            Ui.Get<ComboBox>(f, "cmbOldSession").Text = old;
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnTRANSFER")), Is.EqualTo(new[] { group + " Balance Transfer Successfully" }));
            // After the transfer from old to Ssn, the group must have two opening rows in Ssn.
            DataTable t = Db.Table("select OpnPCode,OpnBalType,OpnDebit,OpnCredit from PCSNP_POPNBAL where OpnType=@g and OpnSession=@s order by OpnPCode", "@g", group, "@s", Ssn);
            Assert.That(t.Rows.Count, Is.EqualTo(2));
            DataRow a = t.Select("OpnPCode='" + party + "'")[0], b = t.Select("OpnPCode='" + other + "'")[0];
            Assert.That(a["OpnBalType"], Is.EqualTo("Dr"));
            Assert.That(Convert.ToDecimal(a["OpnDebit"]), Is.EqualTo(1000m));
            Assert.That(b["OpnBalType"], Is.EqualTo("Cr"));
            Assert.That(Convert.ToDecimal(b["OpnCredit"]), Is.EqualTo(500m));

            // two banks of Dr 1000 and an inter-transfer of 3000 between them in the old session, as
            // the transfer screen writes it: each carries what the bank ledger gives it
            string banks = Id("GRP"), from = Party("BK", "Bank Account", "BankMaster"), to = Party("BK", "Bank Account", "BankMaster");
            Db.Exec("insert into PCSNP_GROUPMASTER(GroupName) values(@g)", "@g", banks);
            foreach (string p in new[] { from, to })
                Db.Exec("insert into PCSNP_POPNBAL(OpnType,OpnPForm,OpnPCode,OpnBalType,OpnDebit,OpnCredit,OpnActive,OpnSession,OpnSubFirm,OpnFirm) values(@g,'BankMaster',@p,'Dr',1000,0,'Active',@s,@f,@f)",
                    "@g", banks, "@p", p, "@s", old, "@f", Firm);
            // A 3000 PAYMENT transfer from from to to, marked COMPLETED in the old session.
            Db.Exec("insert into PCSNP_SETTBILLMASTER(SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLNO,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTBANKID,SETTOBANKID,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM) values('PAYMENT','BANK ENTRY','BANK ENTRY',@n,'2025-06-01T00:00:00','Bank Transfer',3000,@b,@o,'COMPLETED',@s,@f,@f)",
                "@n", Id("BE"), "@b", from, "@o", to, "@s", old, "@f", Firm);
            Ui.Get<ComboBox>(f, "cmbTYPE").Text = "BANK";
            Ui.Get<ComboBox>(f, "cmbGROUP").Text = banks;
            // The assertions expect from to carry 1000 + 3000 = Dr 4000 and to to carry 1000 −
            // 3000, which is Cr 2000.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnTRANSFER")), Is.EqualTo(new[] { banks + " Balance Transfer Successfully" }));
            t = Db.Table("select OpnPCode,OpnBalType,OpnDebit,OpnCredit from PCSNP_POPNBAL where OpnType=@g and OpnSession=@s", "@g", banks, "@s", Ssn);
            DataRow c = t.Select("OpnPCode='" + from + "'").Single(), d = t.Select("OpnPCode='" + to + "'").Single();
            Assert.That(new object[] { c["OpnBalType"], Convert.ToDecimal(c["OpnDebit"]), d["OpnBalType"], Convert.ToDecimal(d["OpnCredit"]) },
                Is.EqualTo(new object[] { "Dr", 4000m, "Cr", 2000m }));

            // a new session other than the login one, picked in the list, gets the carried balances
            Db.Exec("insert into PCSNP_SESSION(Session,StartDate,EndDate,SsnType,FileName,Status,Firm) values('2044-2045','2044-04-01T00:00:00','2045-03-31T00:00:00','AS','TRANSPORTMANAGEMENTSOFTWARE','True',@f)", "@f", Firm);
            // newsessionBind is called directly to reload the new-session list with 2044-2045. The
            // session row is then removed from PCSNP_SESSION so that it does not outlive the test,
            // while the combo still offers it.
            Ui.Call(f, "newsessionBind");
            Db.Exec("delete from PCSNP_SESSION where Session='2044-2045'");
            // With 2044-2045 picked, each group's transfer must succeed and write two opening rows
            // in that session.
            Ui.Get<ComboBox>(f, "cmbNewSession").Text = "2044-2045";
            foreach (string[] g in new[] { new[] { "PARTY", group }, new[] { "BANK", banks } })
            {
                Ui.Get<ComboBox>(f, "cmbTYPE").Text = g[0];
                Ui.Get<ComboBox>(f, "cmbGROUP").Text = g[1];
                Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnTRANSFER")), Is.EqualTo(new[] { g[1] + " Balance Transfer Successfully" }));
                Assert.That(Db.Scalar("select count(*) from PCSNP_POPNBAL where OpnType=@g and OpnSession='2044-2045'", "@g", g[1]).ToString(), Is.EqualTo("2"), g[0]);
            }
        }

        [Test]
        public void ReceiptOfAnUnknownPartyOrWithoutAmountIsRefused()
        {
            string party = Party("RX");
            RECEIPTVOUCHERTWO f = Open<RECEIPTVOUCHERTWO>("rECEIPTVOUCHERToolStripMenuItem");
            // An id that matches no party, with an amount and a mode set, must save nothing and
            // raise no message.
            Ui.Type(f, "txtPVID", "NOSUCH" + party);
            Ui.Type(f, "txtRECEIPTAMOUNT", "100");
            Ui.Get<ComboBox>(f, "cmbSETTMODE").Text = "Cash";
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty);
            PickParty(f, party);
            // A real party with an amount of 0 must also be refused without a message.
            Ui.Type(f, "txtRECEIPTAMOUNT", "0");
            Ui.Get<ComboBox>(f, "cmbSETTMODE").Text = "Cash";
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty);
            Ui.Type(f, "txtRECEIPTAMOUNT", "100");
            // An empty mode with a valid party and amount must be refused in the same way.
            Ui.Get<ComboBox>(f, "cmbSETTMODE").Text = "";
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty);
            // The leading % in the pattern also matches rows for "NOSUCH" plus the party id, so
            // this one count covers all three tries.
            Assert.That(Db.Scalar("select count(*) from PCSNP_TRIPHISTORY where TH_Type='AR' and TH_BillToId like @p", "@p", "%" + party).ToString(), Is.EqualTo("0"));
        }
    }
}
