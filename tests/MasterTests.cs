/*
 * Drives the master screens (party, bank, group, settlement mode, unit, work name and opening
 * balance) through their own controls, then checks the rows they write and what other screens
 * offer from them. Each test signs in, opens a screen from a LOGIN menu item, types into named
 * controls and presses buttons. Dialogs.Answer collects the message-box texts, optionally
 * answering them in order, so a test can assert exactly what was said. Refused input is reported
 * silently through a tooltip title, which Tip reads. Ids carry a random suffix from U so rows left
 * in the shared database by earlier runs do not collide. SetUp and TearDown bracket every test
 * with the en-GB culture and close every form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace TRANSPORTMANAGEMENTSOFTWARE.Tests
{
    [TestFixture]
    public class MasterTests
    {
        /// <summary>
        /// Thread culture captured in SetUp so TearDown can put it back; meanwhile en-GB makes
        /// screen text such as "1500.00" and day-first dates the same on every machine.
        /// </summary>
        CultureInfo before;

        /// <summary>
        /// Captures the current culture before replacing it; swapping the two steps would make
        /// TearDown restore en-GB instead of the machine's culture.
        /// </summary>
        [SetUp]
        public void Culture() { before = Thread.CurrentThread.CurrentCulture; Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB"); }

        /// <summary>
        /// Closes the forms first and only then restores the culture, so anything running while the
        /// forms close still sees en-GB; the next test then starts from a fresh sign-in.
        /// </summary>
        [TearDown]
        public void Close() { Ui.CloseAll(); Thread.CurrentThread.CurrentCulture = before; }

        /// <summary>
        /// Six uppercase hex characters from a new GUID, giving about 16.7 million values, so
        /// suffixed ids from separate runs are very unlikely to clash in the shared database.
        /// </summary>
        static string U() { return Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper(); }

        /// <summary>
        /// Last LOGIN signed in by Open or by a test itself; tests that go on to open more screens
        /// through BillingTests.Open(login, ...) or click LOGIN menu items rely on it being set
        /// earlier in the same test.
        /// </summary>
        static LOGIN login;

        /// <summary>
        /// Signs in anew, clicks the named menu item on LOGIN and fails if any message box
        /// appeared, listing the texts joined by " / "; only then is the form of type T fetched.
        /// </summary>
        static T Open<T>(string menu) where T : Form
        {
            login = App.SignIn();
            List<string> said = Dialogs.Answer(() => Ui.Click(login, menu));
            Assert.That(said, Is.Empty, menu + " said: " + string.Join(" / ", said));
            return Ui.Open<T>();
        }

        /// <summary>
        /// Validation on these screens sets a tooltip title such as "DUPLICATE" or "EMPTY" instead
        /// of showing a message; the field name must match the form's own spelling, "tooltip" on
        /// some screens and "toolTip" on others.
        /// </summary>
        static string Tip(Form f, string field = "tooltip") { return Ui.Get<ToolTip>(f, field).ToolTipTitle; }

        /// <summary>
        /// Scalar query converted to int; tests take a count before and after a refused save to
        /// prove no row was added.
        /// </summary>
        static int Count(string sql, params object[] nameValues) { return Convert.ToInt32(Db.Scalar(sql, nameValues)); }

        /// <summary>Picks the row whose first cell is key in the SEARCHFORM the help opened.</summary>
        static void Pick(string key)
        {
            SEARCHFORM sf = Ui.Open<SEARCHFORM>();
            Ui.Type(sf, "txtSearchTerm", key);
            // Runs the search box's key-up handler directly with an ordinary letter key so the
            // list is refreshed for the typed term before the grid is read.
            Ui.Call(sf, "txtSearchTerm_KeyUp", sf, new KeyEventArgs(Keys.A));
            DataGridView g = Ui.Get<DataGridView>(sf, "dgvLIST");
            // First throws if no row's first cell equals key, which fails the test; a null first
            // cell would throw on ToString.
            DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == key);
            // Makes the picked row the grid's current row as well, so the double-click handler
            // sees the same row as the event arguments name.
            g.CurrentCell = row.Cells[0];
            // Choosing a row must close the search with no message box.
            Assert.That(Dialogs.Answer(() => Ui.Call(sf, "dgvLIST_CellDoubleClick", g, new DataGridViewCellEventArgs(0, row.Index))), Is.Empty);
        }

        /// <summary>A party typed into the party master and saved; returns its id.</summary>
        static string NewParty(PARTYMASTER f, bool owner = false)
        {
            // "P" plus six characters, so ids are seven characters long and never reuse one
            // another within a run.
            string id = "P" + U();
            Ui.Type(f, "txtPARTYID", id);
            Ui.Type(f, "txtPARTYNAME", "NAME " + id);
            Ui.Type(f, "txtMOBNO", "9876543210");
            Ui.Type(f, "txtCITY", "KANPUR");
            Ui.Type(f, "txtGSTIN", "09ABCDE1234F1Z5");
            // An owner party is saved as INTER with the default-owner box ticked, any other as
            // INTRA; the first test reads both settings back.
            Ui.Get<ComboBox>(f, "cmbSTATETYPE").Text = owner ? "INTER" : "INTRA";
            Ui.Get<CheckBox>(f, "chkDEFOWNER").Checked = owner;
            // Exactly one message, the save confirmation; any extra warning fails the helper.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "PARTY RECORD SAVED SUCCESSFULLY" }));
            return id;
        }

        [Test]
        public void PartiesAreSavedLoadedRenamedInTheirDocumentsAndDeactivated()
        {
            PARTYMASTER f = Open<PARTYMASTER>("pARTYMASTERToolStripMenuItem");
            // a is saved as the default owner and b as an ordinary party, so the two rows differ
            // in DefOwner and StateType.
            string a = NewParty(f, true), b = NewParty(f);
            // Rows[0] throws if the save wrote no row under a's id.
            DataRow r = Db.Table("select * from PCSNP_PARTYMASTER where PartyId=@i", "@i", a).Rows[0];
            // GroupType "Debtor" is stored although the screen was never given a group, and the
            // flags come back as the strings "True"/"False", not booleans.
            Assert.That(new[] { r["PartyForm"], r["PartyName"], r["StateType"], r["GroupType"], r["DefOwner"], r["DefTransport"], r["Status"], r["GSTIN"] },
                Is.EqualTo(new object[] { "PartyMaster", "NAME " + a, "INTER", "Debtor", "True", "False", "Active", "09ABCDE1234F1Z5" }));
            Assert.That(Db.Scalar("select DefOwner from PCSNP_PARTYMASTER where PartyId=@i", "@i", b), Is.EqualTo("False"));
            // A bilty naming a as both from-party and bill-to, so the rename below can be seen
            // reaching documents.
            Db.Exec("insert into PCSNP_TRIPHISTORY(TH_No,TH_Type,TH_FPartyId,TH_FPartyName,TH_BillToId,TH_BillToName) values(@n,'BILTY',@i,@o,@i,@o)", "@n", "B" + U(), "@i", a, "@o", "NAME " + a);

            // loaded for modify from the party profile of SEARCHFORM, renamed in its documents too
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            // The party help opens SEARCHFORM, and Pick loads the chosen party back into the form
            // in modify mode.
            Ui.Call(f, "pbPARTYHELP_Click", f, EventArgs.Empty);
            Pick(a);
            Assert.That(Ui.Get<TextBox>(f, "txtPARTYNAME").Text, Is.EqualTo("NAME " + a));
            Assert.That(Ui.Get<CheckBox>(f, "chkDEFOWNER").Checked, Is.True);
            Assert.That(Ui.Get<ComboBox>(f, "cmbSTATETYPE").Text, Is.EqualTo("INTER"));
            Ui.Type(f, "txtPARTYNAME", "RENAMED " + a);
            // "Yes" answers the question about updating transactions and "OK" the confirmation;
            // both texts must appear in that order.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE"), "Yes", "OK"), Is.EqualTo(new[] { "Do you want to update ledger in all transaction?", "PARTY RECORD UPDATED SUCCESSFULLY" }));
            Assert.That(Db.Scalar("select PartyName from PCSNP_PARTYMASTER where PartyId=@i", "@i", a), Is.EqualTo("RENAMED " + a));
            DataRow doc = Db.Table("select TH_FPartyName,TH_BillToName from PCSNP_TRIPHISTORY where TH_BillToId=@i", "@i", a).Rows[0];
            // Both name columns of the bilty now carry the new name, showing the rename reached
            // documents as well as the master.
            Assert.That(new[] { doc[0], doc[1] }, Is.EqualTo(new[] { "RENAMED " + a, "RENAMED " + a }));

            // the delete icon of the list makes the party inactive
            DataGridView list = Ui.Get<DataGridView>(f, "dgvPARTY");
            // Parties are found by the id in column 1; column 8 is the delete icon clicked next.
            int row = list.Rows.Cast<DataGridViewRow>().First(x => x.Cells[1].FormattedValue.ToString() == b).Index;
            Ui.Call(f, "dgvPARTY_CellContentClick", list, new DataGridViewCellEventArgs(8, row));
            // Deleting does not remove the row, it sets Status to "InActive".
            Assert.That(Db.Scalar("select Status from PCSNP_PARTYMASTER where PartyId=@i", "@i", b), Is.EqualTo("InActive"));
            // a was saved once new and once modified, and the log is expected to hold two entries
            // for it.
            Assert.That(Count("select count(*) from PCSNP_OPERATIONALLOG where FormName='PARTY MASTER' and FormTransactionNo=@i", "@i", a), Is.EqualTo(2));
        }

        [Test]
        public void PartyWithAnIdInUseOrWithoutNameIsRefused()
        {
            string employee = "E" + U();
            // An employee written straight into the party table; the party screen must refuse the
            // same id since all kinds share the table.
            Db.Exec("insert into PCSNP_PARTYMASTER(PartyId,PartyName,Status,PartyForm) values(@i,'AN EMPLOYEE','Active','EmployeeMaster')", "@i", employee);
            PARTYMASTER f = Open<PARTYMASTER>("pARTYMASTERToolStripMenuItem");
            // Count taken before both attempts so the final check proves neither of them wrote a
            // row.
            int rows = Count("select count(*) from PCSNP_PARTYMASTER");
            Ui.Type(f, "txtPARTYID", employee);
            Ui.Type(f, "txtPARTYNAME", "A PARTY");
            // A refused save shows no message box; the reason is only in the tooltip title.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty);
            Assert.That(Tip(f), Is.EqualTo("DUPLICATE"), "ids are unique across parties, employees and banks");
            Ui.Type(f, "txtPARTYID", "P" + U());
            // A fresh id with a blank name isolates the empty-name rule from the duplicate rule.
            Ui.Type(f, "txtPARTYNAME", "");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty);
            Assert.That(Tip(f), Is.EqualTo("EMPTY"));
            Assert.That(Count("select count(*) from PCSNP_PARTYMASTER"), Is.EqualTo(rows));
        }

        [Test]
        public void BanksAreSavedLoadedAndModifiedAndAnIdInUseIsRefused()
        {
            BANKMASTER f = Open<BANKMASTER>("bANKMASTERToolStripMenuItem");
            string a = "BK" + U(), b = "BK" + U();
            // Two banks are saved so one can later be modified while the other is reused as a
            // duplicate id.
            foreach (string id in new[] { a, b })
            {
                Ui.Type(f, "txtBANKID", id);
                // The bank name combo is reached as a public field of the form rather than by
                // name.
                f.cmbBankName.Text = "STATE BANK " + id;
                Ui.Type(f, "txtACCOUNTNO", "3000111222");
                Ui.Type(f, "txtIFSCCODE", "SBIN0001234");
                Ui.Type(f, "txtCITY", "LUCKNOW");
                Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "BANK RECORD SAVED SUCCESSFULLY" }));
            }
            DataRow r = Db.Table("select * from PCSNP_PARTYMASTER where PartyId=@i", "@i", a).Rows[0];
            // Banks are rows of the party table with PartyForm "BankMaster"; GroupType defaults to
            // "Debtor" and SubFirm is empty because no firm was chosen at save.
            Assert.That(new[] { r["PartyForm"], r["PartyName"], r["AccountNo"], r["IFSCCode"], r["GroupType"], r["SubFirm"], r["Status"] },
                Is.EqualTo(new object[] { "BankMaster", "STATE BANK " + a, "3000111222", "SBIN0001234", "Debtor", "", "Active" }));

            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Ui.Call(f, "pbBANKHELP_Click", f, EventArgs.Empty);
            Pick(b);
            Assert.That(f.cmbBankName.Text, Is.EqualTo("STATE BANK " + b));
            Assert.That(Ui.Get<TextBox>(f, "txtIFSCCODE").Text, Is.EqualTo("SBIN0001234"));
            Ui.Type(f, "txtACCOUNTNO", "3000999888");
            // The firm is chosen only on modify, so the update must write it into SubFirm together
            // with the new account number.
            Ui.Get<ComboBox>(f, "cmbFIRM").Text = "DEMO TRANSPORT";
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "BANK RECORD UPDATED SUCCESSFULLY" }));
            r = Db.Table("select AccountNo,SubFirm from PCSNP_PARTYMASTER where PartyId=@i", "@i", b).Rows[0];
            Assert.That(new[] { r[0], r[1] }, Is.EqualTo(new[] { "3000999888", "DEMO TRANSPORT" }));

            // Back in new mode, reusing a's id must be refused with "DUPLICATE" and leave exactly
            // one row for it.
            Ui.Get<RadioButton>(f, "rbtnNEW").Checked = true;
            Ui.Type(f, "txtBANKID", a);
            f.cmbBankName.Text = "ANOTHER BANK";
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty);
            Assert.That(Tip(f), Is.EqualTo("DUPLICATE"));
            Assert.That(Count("select count(*) from PCSNP_PARTYMASTER where PartyId=@i", "@i", a), Is.EqualTo(1));
        }

        [Test]
        public void GroupsAreAddedAndRemovedAndADuplicateIsRefused()
        {
            CREATEGROUP f = Open<CREATEGROUP>("gROUPMASTERoolStripMenuItem");
            ComboBox name = Ui.Get<ComboBox>(f, "cmbGROUP");
            string a = "SUNDRY " + U(), b = "TRANSPORTERS " + U();
            foreach (string g in new[] { a, b })
            {
                name.Text = g;
                Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnOK")), Is.EqualTo(new[] { "GROUP SAVED SUCCESSFULLY" }));
            }
            // "Debtor" is already in the group table, so adding it must be refused silently.
            name.Text = "Debtor";
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnOK")), Is.Empty);
            Assert.That(Tip(f, "toolTip"), Is.EqualTo("DUPLICATE"), "the seeded group");
            // 3 means a, b and the seeded "Debtor" each exist once; the refused save added no
            // second "Debtor".
            Assert.That(Count("select count(*) from PCSNP_GROUPMASTER where GroupName in (@a,@b,'Debtor')", "@a", a, "@b", b), Is.EqualTo(3));

            DataGridView grid = Ui.Get<DataGridView>(f, "dgvGROUP");
            int row = grid.Rows.Cast<DataGridViewRow>().First(x => x.Cells[1].FormattedValue.ToString() == a).Index;
            // Column 2 of the group grid is the delete icon; unlike parties, a group is removed
            // from the table.
            Ui.Call(f, "dgvGROUP_CellContentClick", grid, new DataGridViewCellEventArgs(2, row));
            Assert.That(Count("select count(*) from PCSNP_GROUPMASTER where GroupName=@a", "@a", a), Is.EqualTo(0));
            // The grid is refreshed after the delete: b is still listed and a is gone.
            Assert.That(grid.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[1].FormattedValue.ToString()), Has.Member(b).And.No.Member(a));
        }

        [Test]
        public void OpeningBalanceOfAPartyIsSetSeenByTheReceiptVoucherAndDeleted()
        {
            PARTYMASTER f = Open<PARTYMASTER>("pARTYMASTERToolStripMenuItem");
            string party = NewParty(f);
            // Modify mode with the id typed, not picked, is enough for the opening-balance button
            // to take the party's code.
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Ui.Type(f, "txtPARTYID", party);
            Ui.Click(f, "btnSETOPNBAL");
            // The opening-balance screen arrives with the party code and the firm already filled
            // in.
            SETOPENINGBALANCE o = Ui.Open<SETOPENINGBALANCE>();
            Assert.That(Ui.Get<TextBox>(o, "txtPCODE").Text, Is.EqualTo(party));
            Assert.That(Ui.Get<ComboBox>(o, "cmbFIRM").Text, Is.EqualTo("DEMO TRANSPORT"));
            Ui.Type(o, "txtOPNBAL", "1500");
            // "Cr" puts the amount into OpnCredit; the row is read back below.
            Ui.Get<ComboBox>(o, "cmbOPNBALTYPE").Text = "Cr";
            Assert.That(Dialogs.Answer(() => Ui.Click(o, "btnSAVE")), Is.EqualTo(new[] { "OPENING BALANCE SAVED SUCCESSFULLY" }));
            DataRow r = Db.Table("select * from PCSNP_POPNBAL where OpnPCode=@p", "@p", party).Rows[0];
            // OpnType is the party's group, "Debtor" by default, and OpnPForm records which master
            // the code belongs to.
            Assert.That(new[] { r["OpnPForm"], r["OpnType"], r["OpnBalType"], r["OpnActive"], r["OpnSession"], r["OpnSubFirm"], r["OpnFirm"] },
                Is.EqualTo(new object[] { "PartyMaster", "Debtor", "Cr", "Active", "2026-2027", "DEMO TRANSPORT", "DEMO TRANSPORT" }));
            Assert.That(Convert.ToDecimal(r["OpnCredit"]), Is.EqualTo(1500m));

            // the receipt voucher counts it into the party's balance
            Assert.That(Dialogs.Answer(() => Ui.Click(login, "rECEIPTVOUCHERToolStripMenuItem")), Is.Empty);
            RECEIPTVOUCHERTWO v = Ui.Open<RECEIPTVOUCHERTWO>();
            Ui.Type(v, "txtPVID", party);
            // Key-up then Enter key-down are both raised by hand to make the voucher look the
            // party up.
            Ui.Call(v, "txtPVID_KeyUp", Ui.Get<TextBox>(v, "txtPVID"), new KeyEventArgs(Keys.A));
            Ui.Call(v, "txtPVID_KeyDown", Ui.Get<TextBox>(v, "txtPVID"), new KeyEventArgs(Keys.Enter));
            // The 1500 credit opening shows as the party's previous balance, formatted with two
            // decimals.
            Assert.That(Ui.Get<TextBox>(v, "txtPREVBALAMT").Text, Is.EqualTo("1500.00"));

            // "Yes" confirms the delete and "OK" closes the confirmation; the row must then be
            // gone.
            Assert.That(Dialogs.Answer(() => Ui.Click(o, "btnDELETE"), "Yes", "OK"), Is.EqualTo(new[] { "ARE YOU SURE WANT TO DELETE?", "OPENING BALANCE DELETED SUCCESSFULLY" }));
            Assert.That(Count("select count(*) from PCSNP_POPNBAL where OpnPCode=@p", "@p", party), Is.EqualTo(0));
        }

        [Test]
        public void MastersTypedOnTheirScreensTakeABiltyIntoABillSeenInThePartyLedger()
        {
            // No master is made by SQL; the bill is settled by a cheque on the bank made here
            string u = U(), group = "CARRIERS " + u, coal = "COAL" + u, bank = "BK" + u;
            // Signs in directly because every screen here is opened through BillingTests.Open,
            // which takes the login.
            login = App.SignIn();
            CREATEGROUP g = BillingTests.Open<CREATEGROUP>(login, "gROUPMASTERoolStripMenuItem");
            Ui.Get<ComboBox>(g, "cmbGROUP").Text = group;
            Assert.That(Dialogs.Answer(() => Ui.Click(g, "btnOK")), Is.EqualTo(new[] { "GROUP SAVED SUCCESSFULLY" }));
            PARTYMASTER p = BillingTests.Open<PARTYMASTER>(login, "pARTYMASTERToolStripMenuItem");
            // The group is chosen once on the party screen and stays set for both parties saved
            // after it.
            Ui.Get<ComboBox>(p, "cmbGROUP").Text = group;
            string a = NewParty(p), b = NewParty(p);
            // Column 6 of the party list shows the group; both new parties must be listed under
            // it.
            Assert.That(Ui.Get<DataGridView>(p, "dgvPARTY").Rows.Cast<DataGridViewRow>().Count(r => r.Cells[6].FormattedValue.ToString() == group), Is.EqualTo(2));
            VEHICLEMASTERONE v = BillingTests.Open<VEHICLEMASTERONE>(login, "vEHICLEMASTERToolStripMenuItem");
            foreach (string no in new[] { "UP32" + u, "UP33" + u })
            {
                Ui.Type(v, "txtVEHICLENO", no);
                Ui.Get<ComboBox>(v, "cmbVEHICLETYPE").Text = "TRUCK";
                // b owns both vehicles; the bilty below names b as transporter and owner as well.
                Ui.Type(v, "txtVEHICLEOWNERID", b);
                Assert.That(Dialogs.Answer(() => Ui.Click(v, "btnSAVE")), Is.EqualTo(new[] { "VEHICLE RECORD SAVED SUCCESSFULLY" }));
            }
            CREATEMATERIAL m = BillingTests.Open<CREATEMATERIAL>(login, "cREATEPARTICULARLOCATIONToolStripMenuItem");
            Ui.Type(m, "txtMATERIAL", coal);
            // The material and location saves confirm nothing, so an empty list of messages is
            // success.
            Assert.That(Dialogs.Answer(() => Ui.Click(m, "btnMATERIALSAVE")), Is.Empty);
            // The location box lives on another tab, which is selected before typing.
            Ui.Get<TabControl>(m, "tcMATERIALLOCATION").SelectedTab = Ui.Get<TabPage>(m, "tbLocation");
            foreach (string place in new[] { "KANPUR" + u, "AGRA" + u })
            {
                Ui.Type(m, "txtLOCATION", place);
                Assert.That(Dialogs.Answer(() => Ui.Click(m, "btnLOCATIONSAVE")), Is.Empty);
            }
            // a product needs a product type, which OTHER MASTER keeps
            OTHERMASTER o = BillingTests.Open<OTHERMASTER>(login, "oTHERMASTERToolStripMenuItem");
            Ui.Get<TabControl>(o, "tabOTHERMASTER").SelectedTab = Ui.Get<TabPage>(o, "tbPDBILLTYPE");
            Ui.Get<ComboBox>(o, "cmbTYPENAME").Text = "SPARES " + u;
            Assert.That(Dialogs.Answer(() => Ui.Click(o, "btnOK")), Is.EqualTo(new[] { "PRODUCT/BILL/ACCOUNT TYPE SAVED SUCCESSFULLY" }));
            PARTICULARMASTER pr = BillingTests.Open<PARTICULARMASTER>(login, "cREATEPRODUCTToolStripMenuItem");
            Ui.Type(pr, "txtPRODUCTID", "PR" + u);
            Ui.Type(pr, "txtPRODUCTNAME", "FILTER " + u);
            Ui.Get<ComboBox>(pr, "cmbTYPE").Text = "SPARES " + u;
            Assert.That(Dialogs.Answer(() => Ui.Click(pr, "btnSAVE")), Is.EqualTo(new[] { "PRODUCT RECORD SAVED SUCCESSFULLY" }));
            BANKMASTER k = BillingTests.Open<BANKMASTER>(login, "bANKMASTERToolStripMenuItem");
            Ui.Type(k, "txtBANKID", bank);
            k.cmbBankName.Text = "STATE BANK " + u;
            Assert.That(Dialogs.Answer(() => Ui.Click(k, "btnSAVE")), Is.EqualTo(new[] { "BANK RECORD SAVED SUCCESSFULLY" }));

            BILTYFORMSIX bilty = BillingTests.Open<BILTYFORMSIX>(login, "bILTYToolStripMenuItem");
            // A bilty from a to b on the first vehicle carrying the new material.
            BiltyTests.Fill(bilty, new BiltyTests.M { Veh = "UP32" + u, From = a, To = b, Trans = b, Owner = b, Mat = coal, No = "B" + u }, "10");
            Ui.Type(bilty, "txtBILLWEIGHT", "10");
            // Weight 10 times rate 500 gives the 5000 debit the ledger shows at the end.
            Ui.Type(bilty, "txtBillRate", "500");
            Assert.That(Dialogs.Answer(() => Ui.Click(bilty, "btnSAVE"), "No"), Is.EqualTo(new[] { "BILTY SAVED SUCCESSFULLY" }));
            BILTYTOBILLTWO bill = BillingTests.Open<BILTYTOBILLTWO>(login, "gENERATEBILLToolStripMenuItem");
            Ui.Type(bill, "txtBILLTOID", a);
            Ui.Click(bill, "btnBILTYCTB");
            BILTYCONVERTTOBILLTWO picker = Ui.Open<BILTYCONVERTTOBILLTWO>();
            // Row 0 of the picker is taken as the new bilty of party a.
            Assert.That(Dialogs.Answer(() => Ui.Call(picker, "dgvBILTY_CellDoubleClick", Ui.Get<DataGridView>(picker, "dgvBILTY"), new DataGridViewCellEventArgs(0, 0))), Is.Empty);
            // A cheque settlement needs a cheque number and a bank, picked from the bank just
            // saved.
            Ui.Get<ComboBox>(bill, "cmbSETTMODE").Text = "Cheque";
            Ui.Type(bill, "txtCHEQUE", "123456");
            Ui.Click(bill, "pbBANKHELP");
            Pick(bank);
            Ui.Type(bill, "txtSETTAMOUNT", "1000");
            Ui.Click(bill, "btnSETTADD");
            // "OK" closes the save message and "No" declines printing; both texts must appear in
            // that order.
            Assert.That(Dialogs.Answer(() => Ui.Click(bill, "btnSAVE"), "OK", "No"), Is.EqualTo(new[] { "BILL SAVED SUCCESSFULLY", "DO YOU WANT TO PRINT ? PRESS YES" }));

            PARTYOUTSTANDINGFORM ledger = BillingTests.Open<PARTYOUTSTANDINGFORM>(login, "pARTYOUTSTANDINGREPORTToolStripMenuItem");
            Ui.Click(ledger, "pbPARTYHELP");
            Pick(a);
            Assert.That(Dialogs.Answer(() => Ui.Click(ledger, "btnOK")), Is.Empty);
            // Single fails if the party's ledger holds anything but this one bill.
            DataRow line = BillingTests.Shown<REPORT.PARTYOUTSTANDINGLEDGERFORM>().Tables[0].Rows.Cast<DataRow>().Single();
            // Debit 5000 is 10 x 500 from the bilty; credit 1000 is the cheque settled on the
            // bill.
            Assert.That(new[] { line["TH_Type"], Convert.ToDecimal(line["TH_DR"]), Convert.ToDecimal(line["TH_CR"]) }, Is.EqualTo(new object[] { "ARBILL", 5000m, 1000m }), "10 x 500, 1000 by cheque");
            // The settlement row, keyed by the bill number, records the bank picked through the
            // help.
            Assert.That(Db.Scalar("select SETTBANKID from PCSNP_SETTBILLMASTER where SETTBILLNO=@n", "@n", line["TH_No"]), Is.EqualTo(bank));
        }

        /// <summary>
        /// Display texts of the items via GetItemText, so data-bound items compare as plain
        /// strings.
        /// </summary>
        static string[] Items(ComboBox c) { return c.Items.Cast<object>().Select(c.GetItemText).ToArray(); }

        [Test]
        public void SettlementModesAreOfferedByTheReceiptVoucherAndSetItsChequeAndBankBoxes()
        {
            SETTLEMENTMODEMASTER f = Open<SETTLEMENTMODEMASTER>("sETTLEMENTMASTERToolStripMenuItem");
            string upi = "UPI " + U(), dd = "DD " + U();
            Ui.Get<ComboBox>(f, "cmbSETTMODE").Text = upi;
            // The UPI mode asks for bank details only; the DD mode below asks for cheque, bank and
            // lock.
            Ui.Get<CheckBox>(f, "chkBANKINFO").Checked = true;
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnOK")), Is.EqualTo(new[] { "SETTLEMENT MODE SAVED SUCCESSFULLY" }));
            Ui.Get<ComboBox>(f, "cmbSETTMODE").Text = dd;
            Ui.Get<CheckBox>(f, "chkCHEQUEINFO").Checked = true;
            Ui.Get<CheckBox>(f, "chkBANKINFO").Checked = true;
            Ui.Get<CheckBox>(f, "chkLOCKINFO").Checked = true;
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnOK")), Is.EqualTo(new[] { "SETTLEMENT MODE SAVED SUCCESSFULLY" }));
            DataRow r = Db.Table("select ChequeInfo,BankInfo,LockInfo from PCSNP_SETTLEMENTMASTER where Settlement_Code=@c", "@c", upi).Rows[0];
            // ChequeInfo and BankInfo come back as the strings "False"/"True", while LockInfo is
            // compared after Convert.ToBoolean.
            Assert.That(new[] { r[0], r[1], Convert.ToBoolean(r[2]) }, Is.EqualTo(new object[] { "False", "True", false }));

            RECEIPTVOUCHERTWO v = BillingTests.Open<RECEIPTVOUCHERTWO>(login, "rECEIPTVOUCHERToolStripMenuItem");
            ComboBox mode = Ui.Get<ComboBox>(v, "cmbSETTMODE");
            Assert.That(Items(mode), Has.Member(upi).And.Member(dd));
            // Choosing a mode must not raise a message; it only enables or disables the cheque and
            // bank inputs.
            Assert.That(Dialogs.Answer(() => mode.Text = upi), Is.Empty);
            Assert.That(new[] { Ui.Get<PictureBox>(v, "pbBANKHELP").Enabled, Ui.Get<TextBox>(v, "txtCHEQUE").Enabled }, Is.EqualTo(new[] { true, false }), "bank only");
            Assert.That(Dialogs.Answer(() => mode.Text = dd), Is.Empty);
            Assert.That(new[] { Ui.Get<PictureBox>(v, "pbBANKHELP").Enabled, Ui.Get<TextBox>(v, "txtCHEQUE").Enabled }, Is.EqualTo(new[] { true, true }), "cheque and bank");
        }

        [Test]
        public void UnitsAreOfferedByTheSaleBillAndTheProductMasterUntilMadeInActive()
        {
            UOMMASTER f = Open<UOMMASTER>("uOMMASTERToolStripMenuItem");
            string box = "BOX" + U(), bag = "BAG" + U();
            foreach (string u in new[] { box, bag })
            {
                Ui.Get<ComboBox>(f, "cmbUOM").Text = u;
                Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnOK")), Is.EqualTo(new[] { "UOM SAVED SUCCESSFULLY" }));
            }
            DataGridView grid = Ui.Get<DataGridView>(f, "dgvUOM");
            // Units are found by their code in column 0; column 2 is the status icon clicked next.
            int row = grid.Rows.Cast<DataGridViewRow>().First(x => x.Cells[0].FormattedValue.ToString() == bag).Index;
            Ui.Call(f, "dgvUOM_CellContentClick", grid, new DataGridViewCellEventArgs(2, row));
            // The unit is kept in the table but marked "InActive".
            Assert.That(Db.Scalar("select Status from PCSNP_UOM where UOM_Code=@u", "@u", bag), Is.EqualTo("InActive"));

            SALEENTRYTWO sale = BillingTests.Open<SALEENTRYTWO>(login, "sALEENTRYToolStripMenuItem");
            // Inactive units are no longer offered by the sale screen, nor by the product master
            // below.
            Assert.That(Items(Ui.Get<ComboBox>(sale, "cmbUOM")), Has.Member(box).And.No.Member(bag));
            PARTICULARMASTER product = BillingTests.Open<PARTICULARMASTER>(login, "cREATEPRODUCTToolStripMenuItem");
            Assert.That(Items(Ui.Get<ComboBox>(product, "cmbUOM")), Has.Member(box).And.No.Member(bag));
        }

        [Test]
        public void WorkNamesAreOfferedBySaleEntryOne()
        {
            // Points the direct sale-bill menu at SALEENTRYONE; the finally block sets it back to
            // SALEENTRYTWO, which other tests open through the same menu.
            Db.Exec("update PCSNP_DEFAULTFORM set FormName='SALEENTRYONE' where FormType='SALE BILL(DIRECT)'");
            try
            {
                NAMEOFWORKMASTER f = Open<NAMEOFWORKMASTER>("wORKMASTERToolStripMenuItem");
                string a = "LOADING " + U(), b = "UNLOADING " + U();
                foreach (string w in new[] { a, b })
                {
                    Ui.Get<ComboBox>(f, "cmbWORK").Text = w;
                    Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnOK")), Is.EqualTo(new[] { "WORK NAME SAVED SUCCESSFULLY" }));
                }
                SALEENTRYONE sale = BillingTests.Open<SALEENTRYONE>(login, "sALEENTRYToolStripMenuItem");
                Ui.Click(sale, "pbWorkHelp");
                DataGridView g = Ui.Get<DataGridView>(sale, "dgvWORKMASTER");
                Assert.That(g.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[0].FormattedValue.ToString()), Has.Member(a).And.Member(b));
                int row = g.Rows.Cast<DataGridViewRow>().First(x => x.Cells[0].FormattedValue.ToString() == b).Index;
                // Clicking column 1 of a work row copies its name into the remark box.
                Ui.Call(sale, "dgvWORKMASTER_CellClick", g, new DataGridViewCellEventArgs(1, row));
                Assert.That(Ui.Get<TextBox>(sale, "txtERREMARK").Text, Is.EqualTo(b));
            }
            finally { Db.Exec("update PCSNP_DEFAULTFORM set FormName='SALEENTRYTWO' where FormType='SALE BILL(DIRECT)'"); }
        }

        [Test]
        public void SettlementUomAndWorkMastersRefuseEmptyAndDuplicateCodes()
        {
            string work = "PACKING " + U();
            // A work name written straight to the table so the work screen has a known duplicate.
            Db.Exec("insert into TELRONO_WORKMASTER(WorkName,WorkStatus) values(@w,'Active')", "@w", work);
            login = App.SignIn();
            // Each tuple holds a screen, its code combo, a code already in its table and the query
            // counting its rows; "Cheque" and "NOS" are expected to exist already.
            var screens = new[] {
                Tuple.Create((Form)BillingTests.Open<SETTLEMENTMODEMASTER>(login, "sETTLEMENTMASTERToolStripMenuItem"), "cmbSETTMODE", "Cheque", "select count(*) from PCSNP_SETTLEMENTMASTER"),
                Tuple.Create((Form)BillingTests.Open<UOMMASTER>(login, "uOMMASTERToolStripMenuItem"), "cmbUOM", "NOS", "select count(*) from PCSNP_UOM"),
                Tuple.Create((Form)BillingTests.Open<NAMEOFWORKMASTER>(login, "wORKMASTERToolStripMenuItem"), "cmbWORK", work, "select count(*) from TELRONO_WORKMASTER") };
            foreach (var s in screens)
            {
                int rows = Count(s.Item4);
                // A single space must count as empty, and the known code as a duplicate.
                foreach (var typed in new[] { Tuple.Create(" ", "EMPTY"), Tuple.Create(s.Item3, "DUPLICATE") })
                {
                    Ui.Get<ComboBox>(s.Item1, s.Item2).Text = typed.Item1;
                    Assert.That(Dialogs.Answer(() => Ui.Click(s.Item1, "btnOK")), Is.Empty);
                    // The failure text names the form and the typed value, so it shows which
                    // screen and case broke.
                    Assert.That(Tip(s.Item1, "toolTip"), Is.EqualTo(typed.Item2), s.Item1.Name + " '" + typed.Item1 + "'");
                }
                // Neither refused save on a screen may add a row to its table.
                Assert.That(Count(s.Item4), Is.EqualTo(rows), s.Item1.Name);
            }
        }
    }
}
