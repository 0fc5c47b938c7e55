/*
 * Drives the sub-firm screens end to end, checking what they write to the database and what the
 * print reports carry. Each test signs in, opens a screen through its menu item, types into named
 * controls and clicks save, while Dialogs answers each message box in turn and returns the texts
 * shown. Rows are then read back through Db, and the last report is read through
 * BillingTests.Printed. All tests share one database, so a test that changes seeded rows of the
 * signed-in firm writes them back in a finally block. Every other row it adds carries a name that
 * is unique to the run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace TRANSPORTMANAGEMENTSOFTWARE.Tests
{
    /// <summary>
    /// The sub-firm screens of the ADMINISTRATOR and MASTER menus: REFERENCE SETUP (number series),
    /// SET HEADER & FOOTER (print texts and images) and CREATE FIRM (sub-firms).
    /// </summary>
    [TestFixture]
    public class FirmTests
    {
        /// <summary>
        /// Ssn is the session and Firm is the signed-in firm, which the seeded rows belong to.
        /// Series filters by both, and the written bilty is stamped with both.
        /// </summary>
        const string Ssn = "2026-2027", Firm = "DEMO TRANSPORT";
        /// <summary>
        /// Culture of the test thread as found by SetUp, put back by TearDown.
        /// </summary>
        CultureInfo before;

        /// <summary>
        /// Pins en-GB so that dates and numbers typed into and read from the screens format the
        /// same way on every machine.
        /// </summary>
        [SetUp]
        public void Culture() { before = Thread.CurrentThread.CurrentCulture; Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB"); }

        /// <summary>
        /// Closes every open form before restoring the culture, so the next test starts with no
        /// screen left over.
        /// </summary>
        [TearDown]
        public void Close() { Ui.CloseAll(); Thread.CurrentThread.CurrentCulture = before; }

        /// <summary>
        /// Takes the first six hex characters of a new GUID, upper-cased. For example, a GUID
        /// beginning "3f2a9c" gives "3F2A9C". This keeps the firm and bilty names a test creates
        /// from clashing with rows of earlier runs.
        /// </summary>
        static string U() { return Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper(); }

        /// <summary>
        /// Signs in afresh and clicks the menu item on LOGIN. Opening the screen must show no
        /// message box, or the assert fails and lists the texts. The helper returns the form of
        /// type T that the click opened.
        /// </summary>
        static T Open<T>(string menu) where T : Form
        {
            LOGIN login = App.SignIn();
            List<string> said = Dialogs.Answer(() => Ui.Click(login, menu));
            Assert.That(said, Is.Empty, menu + " said: " + string.Join(" / ", said));
            return Ui.Open<T>();
        }

        /// <summary>
        /// Validation tests blank this title before each save, so the title read afterwards is the
        /// one that save set.
        /// </summary>
        static string Tip(Form f) { return Ui.Get<ToolTip>(f, "toolTip").ToolTipTitle; }

        /// <summary>
        /// Clicks btnSAVE and answers the message boxes in order with the given answers. Returns
        /// every text shown, in order; an empty list means no box appeared.
        /// </summary>
        static List<string> Save(Form f, params string[] answers) { return Dialogs.Answer(() => Ui.Click(f, "btnSAVE"), answers); }

        /// <summary>Picks an item of the combo.</summary>
        static void Choose(Form f, string combo, string text)
        {
            ComboBox c = Ui.Get<ComboBox>(f, combo);
            // FindStringExact gives -1 for a missing text, which clears the selection, so the
            // assert below fails naming the combo. A real index change raises the combo's
            // selection event, which is how the screens reload for the chosen firm.
            c.SelectedIndex = c.FindStringExact(text);
            Assert.That(c.Text, Is.EqualTo(text), combo + " offers " + text);
        }

        /// <summary>A sub-firm row of this test only, as CREATE FIRM would add it.</summary>
        static string SubFirm()
        {
            // Writes the row straight into PCSNP_FIRM with only a unique name and a TIN. The
            // sub-firm then exists without passing through CREATE FIRM.
            string name = "SUB " + U();
            Db.Exec("insert into PCSNP_FIRM(Organization_Name,TIN_No) values(@n,'09BBBBB1111B1Z5')", "@n", name);
            return name;
        }

        /// <summary>Writes one bilty of the sub-firm for the bill-to party and opens the outward bill screen.</summary>
        static BILTYTOBILLTWO BillOfOneBilty(out string billTo)
        {
            // The FROM party doubles as the bill-to party and is handed back through billTo.
            string from = billTo = BillingTests.Party("FROM"), to = BillingTests.Party("TO");
            // Writes one Bilty dated yesterday under this session, with Firm as both SubFirm and
            // Firm. Its weights are all 10 and both rates are 500. The bill screen is opened only
            // after this insert.
            Db.Exec("insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_VehicleNo,TH_FPartyId,TH_FPartyName,TH_TPartyId,TH_TPartyName,TH_BillToId,TH_TMaterial,TH_LRWeight,TH_RecvdWeight,TH_FreightWeight,TH_BillWeight,TH_NetWeight,TH_BillRate,TH_FreightRate,TH_HSNSAC,TH_TAXCODE,TH_Type,TH_THStatus,TH_TripType,Session,SubFirm,Firm) " +
                "values('',@no,@d,@v,@fp,'FROM',@tp,'TO',@fp,@m,10,10,10,10,10,500,500,'9965','GST12','Bilty','C','Billed',@s,@f,@f)",
                "@no", "B" + U(), "@d", DateTime.Today.AddDays(-1), "@v", BillingTests.Vehicle(), "@fp", from, "@tp", to, "@m", BillingTests.Product("MATERIAL"), "@s", Ssn, "@f", Firm);
            return Open<BILTYTOBILLTWO>("gENERATEBILLToolStripMenuItem");
        }

        /// <summary>
        /// Types the bill-to id and opens the bilty picker. It double-clicks row 0, which must
        /// raise no message box, then saves. The "OK" answer closes the saved message, and print
        /// answers the print question. Only the first two texts are checked. It returns the TH_No
        /// of a BILL row for this bill-to party.
        /// </summary>
        static string SaveBill(BILTYTOBILLTWO f, string billTo, string print)
        {
            Ui.Type(f, "txtBILLTOID", billTo);
            Ui.Click(f, "btnBILTYCTB");
            BILTYCONVERTTOBILLTWO picker = Ui.Open<BILTYCONVERTTOBILLTWO>();
            DataGridView g = Ui.Get<DataGridView>(picker, "dgvBILTY");
            Assert.That(Dialogs.Answer(() => Ui.Call(picker, "dgvBILTY_CellDoubleClick", g, new DataGridViewCellEventArgs(0, 0))), Is.Empty);
            Assert.That(Save(f, "OK", print).Take(2), Is.EqualTo(new[] { "BILL SAVED SUCCESSFULLY", "DO YOU WANT TO PRINT ? PRESS YES" }));
            return (string)Db.Scalar("select TH_No from PCSNP_TRIPHISTORY where TH_Type='BILL' and TH_BillToId=@p", "@p", billTo);
        }

        /// <summary>BILTYFORMTWO, the bilty screen with a sub-firm combo, as LOGIN opens it when DEFAULTFORM names it.</summary>
        static BILTYFORMTWO OpenBiltyTwo()
        {
            LOGIN login = App.SignIn();
            // LOGIN opens whichever bilty form PCSNP_DEFAULTFORM names, so it is switched before
            // the click. The finally writes BILTYFORMSIX back even when the click fails, so other
            // tests get that screen.
            Db.Exec("update PCSNP_DEFAULTFORM set FormName='BILTYFORMTWO' where FormType='BILTY'");
            try { Assert.That(Dialogs.Answer(() => Ui.Click(login, "bILTYToolStripMenuItem")), Is.Empty); }
            finally { Db.Exec("update PCSNP_DEFAULTFORM set FormName='BILTYFORMSIX' where FormType='BILTY'"); }
            return Ui.Open<BILTYFORMTWO>();
        }

        static string LastPrint() { return BillingTests.Printed(); }

        /// <summary>
        /// Single throws unless exactly one series row exists for the description, session and
        /// sub-firm.
        /// </summary>
        static DataRow Series(string description, string subFirm)
        {
            return Db.Table("select * from PCSNP_TRANSACTION where Transaction_Description=@d and Session=@s and SubFirm=@f", "@d", description, "@s", Ssn, "@f", subFirm).Rows.Cast<DataRow>().Single();
        }

        [Test]
        public void ChangedBillSeriesIsTakenByTheNextBillAndANewSubFirmGetsItsOwn()
        {
            // Reference_No of the firm's Bill series before the test, written back in the finally.
            string sub = SubFirm();
            int was = Convert.ToInt32(Series("Bill", Firm)["Reference_No"]);
            TRANSACTIONTYPE f = Open<TRANSACTIONTYPE>("rEFERENCESETUPToolStripMenuItem");
            try
            {
                // the Bill series of the signed-in sub-firm, taken from the list for modify
                DataGridView g = Ui.Get<DataGridView>(f, "dgvSERIES");
                // First throws if no grid row's first cell reads "Bill".
                int row = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].FormattedValue.ToString() == "Bill").Index;
                // Clicking a row loads that series into the fields and switches the screen to
                // modify mode, as the next asserts check.
                Ui.Call(f, "dgvSERIES_CellClick", g, new DataGridViewCellEventArgs(0, row));
                Assert.That(Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked, Is.True);
                Assert.That(Ui.Get<TextBox>(f, "txtPREFIX").Text, Is.EqualTo("BL"));
                Ui.Type(f, "txtPREFIX", "INV/");
                Ui.Type(f, "txtREFERENCENO", "501");
                Assert.That(Save(f), Is.EqualTo(new[] { "SERIES UPDATED SUCCESSFULLY" }));

                // a Bill series added for the new sub-firm
                Ui.Get<RadioButton>(f, "rbtnNEW").Checked = true;
                // Choosing the new sub-firm reloads the grid with that firm's series, and the firm
                // was just created, so the grid is empty.
                Choose(f, "cmbFIRM", sub);
                Assert.That(g.Rows.Count, Is.EqualTo(0));
                Ui.Get<ComboBox>(f, "cmbDESCRIPTION").Text = "Bill";
                Ui.Type(f, "txtPREFIX", "SB/");
                Ui.Type(f, "txtREFERENCENO", "7");
                Assert.That(Save(f), Is.EqualTo(new[] { "SERIES SAVED SUCCESSFULLY" }));
                Assert.That(g.Rows.Count, Is.EqualTo(1));
                DataRow added = Series("Bill", sub);
                // The added row copies the description into Transaction_Type and sets Ref_Auto to
                // "Y". It keeps the signed-in firm in Firm, apart from the sub-firm in SubFirm.
                Assert.That(new[] { added["Transaction_Type"], added["LTrnType"], added["Prefix"], added["Ref_Auto"], added["Firm"], added["Transaction_Location"] },
                    Is.EqualTo(new object[] { "Bill", "Ssn", "SB/", "Y", Firm, "LUCKNOW" }));
                // One log row for the update and one for the new series. The count of 2 holds only
                // if the log starts with no REFERENCE SETUP rows.
                Assert.That(Convert.ToInt32(Db.Scalar("select count(*) from PCSNP_OPERATIONALLOG where FormName='REFERENCE SETUP'")), Is.EqualTo(2));

                // the outward bill shows each sub-firm's next number and takes the changed one
                string billTo;
                BILTYTOBILLTWO bill = BillOfOneBilty(out billTo);
                // The next number shown is the prefix followed by the reference number: "INV/" and
                // 501 give "INV/501". Switching to the sub-firm shows "SB/" and 7, which is
                // "SB/7".
                Assert.That(Ui.Get<TextBox>(bill, "txtINVOICENO").Text, Is.EqualTo("INV/501"));
                Choose(bill, "cmbFIRM", sub);
                Assert.That(Ui.Get<TextBox>(bill, "txtINVOICENO").Text, Is.EqualTo("SB/7"));
                Choose(bill, "cmbFIRM", Firm);
                Assert.That(SaveBill(bill, billTo, "No"), Is.EqualTo("INV/501"));
                // Saving the bill under the signed-in firm uses 501 and moves the series on by
                // one, to 502.
                Assert.That(Convert.ToInt32(Series("Bill", Firm)["Reference_No"]), Is.EqualTo(502));
            }
            finally
            {
                // Only the seeded Bill series is put back. The sub-firm row and its series have
                // unique names and stay.
                Db.Exec("update PCSNP_TRANSACTION set Prefix='BL', Reference_No=@n where Transaction_Description='Bill' and SubFirm=@f", "@n", was, "@f", Firm);
            }
        }

        [Test]
        public void SeriesWithoutDescriptionOrNumberOrTwiceIsRefused()
        {
            TRANSACTIONTYPE f = Open<TRANSACTIONTYPE>("rEFERENCESETUPToolStripMenuItem");
            int rows = Convert.ToInt32(Db.Scalar("select count(*) from PCSNP_TRANSACTION"));
            ComboBox desc = Ui.Get<ComboBox>(f, "cmbDESCRIPTION");
            // Each case must be refused with the given tooltip title. The cases are an empty
            // description, a reference number of 0, a second new Bill series, and a modify of a
            // description with no series.
            var cases = new[] {
                new { Modify = false, Desc = "", No = "1", Title = "EMPTY" },
                new { Modify = false, Desc = "Bill", No = "0", Title = "WRONG INPUT" },
                new { Modify = false, Desc = "Bill", No = "1", Title = "DUPLICATE" },
                new { Modify = true, Desc = "NO SUCH SERIES", No = "1", Title = "WRONG INPUT" } };
            foreach (var c in cases)
            {
                Ui.Get<RadioButton>(f, c.Modify ? "rbtnMODIFY" : "rbtnNEW").Checked = true;
                desc.Text = c.Desc;
                Ui.Type(f, "txtREFERENCENO", c.No);
                // Blanking the title keeps the title left by the previous case from passing this
                // one.
                Ui.Get<ToolTip>(f, "toolTip").ToolTipTitle = "";
                // A refused save shows no message box; the tooltip title is its only sign.
                Assert.That(Save(f), Is.Empty);
                Assert.That(Tip(f), Is.EqualTo(c.Title), "'" + c.Desc + "' no. " + c.No);
            }
            // None of the four saves may add a row or change the Bill prefix.
            Assert.That(Convert.ToInt32(Db.Scalar("select count(*) from PCSNP_TRANSACTION")), Is.EqualTo(rows));
            Assert.That(Series("Bill", Firm)["Prefix"], Is.EqualTo("BL"));
        }

        [Test]
        public void ChangedBillHeaderAndBiltyFooterComeOutOnThePrints()
        {
            string sub = SubFirm(), u = U();
            SETHEADERFOOTER f = Open<SETHEADERFOOTER>("sETHEADERFOOTERToolStripMenuItem");
            try
            {
                // The screen opens on the signed-in firm with its stored texts already loaded.
                Assert.That(Ui.Get<ComboBox>(f, "cmbFIRM").Text, Is.EqualTo(Firm));
                Assert.That(Ui.Get<TextBox>(f, "txtBILTYFOOTER").Text, Is.EqualTo("Goods carried at owners risk."));
                Ui.Type(f, "txtBILLHEADER", "BILL HEAD " + u);
                Ui.Type(f, "txtBILTYFOOTER", "BILTY FOOT " + u);
                // A blank 24 by 16 bitmap stands as the logo, and chkPRINTIMAGE asks for it to be
                // printed.
                Ui.Get<PictureBox>(f, "pbLOGO").Image = new Bitmap(24, 16);
                Ui.Get<CheckBox>(f, "chkPRINTIMAGE").Checked = true;
                Assert.That(Save(f), Is.EqualTo(new[] { "HEADER & FOOTER UPDATED SUCCESSFULLY" }));
                DataRow r = Db.Table("select * from PCSNP_HEADERFOOTER where SUBFIRM=@f", "@f", Firm).Rows.Cast<DataRow>().Single();
                Assert.That(new[] { r["BILLHEADER"], r["BILTYFOOTER"], r["BILLFOOTER"], r["PRINTIMAGE"], r["PRINTSIGN"] },
                    Is.EqualTo(new object[] { "BILL HEAD " + u, "BILTY FOOT " + u, "Thank you for your business.", true, false }));
                // The logo is stored as JPEG bytes, whatever image was placed in the box.
                // SIGNIMAGE stays null because no signature was set.
                Assert.That(((byte[])r["LOGOIMAGE"]).Take(2), Is.EqualTo(new byte[] { 0xFF, 0xD8 }), "a JPEG");
                Assert.That(r["SIGNIMAGE"], Is.EqualTo(DBNull.Value));

                // a sub-firm without a row gets one
                Choose(f, "cmbFIRM", sub);
                Assert.That(Ui.Get<TextBox>(f, "txtBILLHEADER").Text, Is.Empty);
                Assert.That(Ui.Get<PictureBox>(f, "pbLOGO").Image, Is.Null);
                Ui.Type(f, "txtBILTYHEADER", "HEAD OF " + sub);
                Assert.That(Save(f), Is.EqualTo(new[] { "HEADER & FOOTER SAVED SUCCESSFULLY" }));
                r = Db.Table("select * from PCSNP_HEADERFOOTER where SUBFIRM=@f", "@f", sub).Rows.Cast<DataRow>().Single();
                // The new row takes the signed-in firm as FIRM, with PRINTIMAGE false and no logo.
                Assert.That(new[] { r["FIRM"], r["BILTYHEADER"], r["PRINTIMAGE"], r["LOGOIMAGE"] }, Is.EqualTo(new object[] { Firm, "HEAD OF " + sub, false, DBNull.Value }));
                // One log row for the update and one for the new row.
                Assert.That(Convert.ToInt32(Db.Scalar("select count(*) from PCSNP_OPERATIONALLOG where FormName='SET HEADER FOOTER'")), Is.EqualTo(2));

                // reloaded with its logo, then printed on the bill and on the bilty
                Choose(f, "cmbFIRM", Firm);
                // Switching back reads the stored logo again; its width of 24 shows it survived
                // the round trip.
                Assert.That(Ui.Get<PictureBox>(f, "pbLOGO").Image.Width, Is.EqualTo(24));
                string billTo;
                BILTYTOBILLTWO bill = BillOfOneBilty(out billTo);
                SaveBill(bill, billTo, "Yes");
                // The bill is printed ("Yes") with the GA5-B1GROUP report, which carries the new
                // bill header and the print-image flag.
                Assert.That(LastPrint(), Does.StartWith("GA5-B1GROUP").And.Contain("BILLHEADER = BILL HEAD " + u).And.Contain("PRINTIMAGE = True"));

                BILTYFORMTWO bilty = OpenBiltyTwo();
                BiltyTests.M m = BiltyTests.Seed();
                BiltyTests.Fill(bilty, m);
                // On the bilty screen the print question comes before the saved message, the
                // reverse of the bill.
                Assert.That(Save(bilty, "Yes", "OK"), Is.EqualTo(new[] { "DO YOU WANT TO PRINT ? PRESS YES", "BILTY SAVED SUCCESSFULLY" }));
                Assert.That(LastPrint(), Does.StartWith("BILTYINFOREPORT").And.Contain(m.Veh).And.Contain("BILTY FOOT " + u));
            }
            finally
            {
                // Puts back the values the other tests rely on: BILLHEADER equal to the firm's
                // name, the seeded bilty footer, and no logo.
                Db.Exec("update PCSNP_HEADERFOOTER set BILLHEADER=@h,BILTYFOOTER='Goods carried at owners risk.',PRINTIMAGE=0,LOGOIMAGE=NULL where SUBFIRM=@f", "@h", Firm, "@f", Firm);
            }
        }

        [Test]
        public void HeaderPrintingAMissingImageIsRefused()
        {
            SETHEADERFOOTER f = Open<SETHEADERFOOTER>("sETHEADERFOOTERToolStripMenuItem");
            Ui.Type(f, "txtBILLHEADER", "NOT SAVED");
            foreach (string check in new[] { "chkPRINTIMAGE", "chkPRINTSIGN" })
            {
                // Exactly one of the two boxes is ticked on each pass, and no image or signature
                // is set.
                Ui.Get<CheckBox>(f, "chkPRINTIMAGE").Checked = check == "chkPRINTIMAGE";
                Ui.Get<CheckBox>(f, "chkPRINTSIGN").Checked = check == "chkPRINTSIGN";
                Ui.Get<ToolTip>(f, "toolTip").ToolTipTitle = "";
                Assert.That(Save(f), Is.Empty);
                Assert.That(Tip(f), Is.EqualTo("EMPTY"), check);
                // The refusal leaves focus on the box that asked for the missing image.
                Assert.That(f.ActiveControl.Name, Is.EqualTo(check));
            }
            // BILLHEADER still holds the firm's name, so "NOT SAVED" was never written.
            Assert.That(Db.Scalar("select BILLHEADER from PCSNP_HEADERFOOTER where SUBFIRM=@f", "@f", Firm), Is.EqualTo(Firm));
        }

        [Test]
        public void SecondSubFirmIsListedAndABiltyIsSavedAndPrintedUnderIt()
        {
            // Every row of PCSNP_ORGANIZATION and AUTOENROLL, flattened into one string. It is
            // compared at the end to show that creating and editing sub-firms leaves these tables
            // as they were.
            string licence = string.Join("|", Db.Table("select * from PCSNP_ORGANIZATION").Rows.Cast<DataRow>().Select(x => string.Join(",", x.ItemArray)))
                + string.Join("|", Db.Table("select * from AUTOENROLL").Rows.Cast<DataRow>().Select(x => string.Join(",", x.ItemArray)));
            CREATEFIRM f = Open<CREATEFIRM>("cREATEFIRMToolStripMenuItem");
            string a = "FIRM A " + U(), b = "FIRM B " + U();
            // Both firms get identical details apart from the name, so the later update can be
            // seen to touch only one of them.
            foreach (string name in new[] { a, b })
            {
                Ui.Type(f, "txtFIRMNAME", name);
                Ui.Type(f, "txtPHONENO", "0522-1111111");
                Ui.Type(f, "txtMOBILENO", "9111111111");
                Ui.Type(f, "txtEMAILID", "a@example.com");
                Ui.Type(f, "txtTINNO", "09CCCCC2222C1Z5");
                Ui.Type(f, "txtCSTNO", "U11111UP2026PTC111111");
                Ui.Type(f, "txtMSMENO", "UDYAM-UP-11-1111111");
                Ui.Type(f, "txtPANNO", "CCCCC2222C");
                Assert.That(Save(f), Is.EqualTo(new[] { "FIRM SAVED SUCCESSFULLY" }));
            }
            DataRow r = Db.Table("select * from PCSNP_FIRM where Organization_Name=@n", "@n", a).Rows.Cast<DataRow>().Single();
            Assert.That(new[] { r["Phone_No"], r["Mobile_No"], r["Email_Id"], r["TIN_No"], r["CST_No"], r["MSME_No"], r["PAN_No"] },
                Is.EqualTo(new[] { "0522-1111111", "9111111111", "a@example.com", "09CCCCC2222C1Z5", "U11111UP2026PTC111111", "UDYAM-UP-11-1111111", "CCCCC2222C" }));

            // the first firm loaded from the list and given its own GSTIN
            DataGridView list = Ui.Get<DataGridView>(f, "dgvFIRM");
            int row = list.Rows.Cast<DataGridViewRow>().First(x => x.Cells[0].FormattedValue.ToString() == a).Index;
            // Clicking the firm's row loads all its fields for modify, including MSME_No.
            Ui.Call(f, "dgvFIRM_CellClick", list, new DataGridViewCellEventArgs(0, row));
            Assert.That(Ui.Get<TextBox>(f, "txtMSMENO").Text, Is.EqualTo("UDYAM-UP-11-1111111"));
            Ui.Type(f, "txtTINNO", "09AAFIR1234A1Z5");
            Assert.That(Save(f), Is.EqualTo(new[] { "FIRM UPDATED SUCCESSFULLY" }));
            Assert.That(Db.Scalar("select TIN_No from PCSNP_FIRM where Organization_Name=@n", "@n", a), Is.EqualTo("09AAFIR1234A1Z5"));
            Assert.That(Db.Scalar("select TIN_No from PCSNP_FIRM where Organization_Name=@n", "@n", b), Is.EqualTo("09CCCCC2222C1Z5"));
            // Two saves and one update give three CREATE FIRM log rows, if the log started with
            // none.
            Assert.That(Convert.ToInt32(Db.Scalar("select count(*) from PCSNP_OPERATIONALLOG where FormName='CREATE FIRM'")), Is.EqualTo(3));

            // its BILTY series and its header row, on their screens
            TRANSACTIONTYPE t = Open<TRANSACTIONTYPE>("rEFERENCESETUPToolStripMenuItem");
            // A BILTY series of prefix FA starting at 7 for firm a.
            Choose(t, "cmbFIRM", a);
            Ui.Get<ComboBox>(t, "cmbDESCRIPTION").Text = "BILTY";
            Ui.Type(t, "txtPREFIX", "FA");
            Ui.Type(t, "txtREFERENCENO", "7");
            Assert.That(Save(t), Is.EqualTo(new[] { "SERIES SAVED SUCCESSFULLY" }));
            SETHEADERFOOTER h = Open<SETHEADERFOOTER>("sETHEADERFOOTERToolStripMenuItem");
            Choose(h, "cmbFIRM", a);
            Ui.Type(h, "txtBILTYHEADER", "HEADER OF " + a);
            Assert.That(Save(h), Is.EqualTo(new[] { "HEADER & FOOTER SAVED SUCCESSFULLY" }));

            // both firms are offered by the bilty; one saved and printed under the first
            BILTYFORMTWO bilty = OpenBiltyTwo();
            // The combo is bound to rows whose first column is the firm name. The signed-in firm
            // and both new firms must be among them.
            Assert.That(Ui.Get<ComboBox>(bilty, "cmbFIRM").Items.Cast<DataRowView>().Select(x => x[0].ToString()), Is.SupersetOf(new[] { Firm, a, b }));
            Assert.That(Ui.Get<ComboBox>(bilty, "cmbFIRM").Text, Is.EqualTo(Firm));
            Choose(bilty, "cmbFIRM", a);
            // The screen shows only the reference number, 7. The stored TH_No joins the prefix and
            // number: "FA" and 7 give "FA7".
            Assert.That(Ui.Get<TextBox>(bilty, "txtBILTYNO").Text, Is.EqualTo("7"));
            BiltyTests.M m = BiltyTests.Seed();
            BiltyTests.Fill(bilty, m);
            Assert.That(Save(bilty, "Yes", "OK"), Is.EqualTo(new[] { "DO YOU WANT TO PRINT ? PRESS YES", "BILTY SAVED SUCCESSFULLY" }));
            DataRow saved = Db.Table("select TH_No,SubFirm,Firm from PCSNP_TRIPHISTORY where TH_VehicleNo=@v and TH_Type='Bilty'", "@v", m.Veh).Rows.Cast<DataRow>().Single();
            // The bilty is recorded under firm a as SubFirm and the signed-in firm as Firm.
            Assert.That(new[] { saved[0], saved[1], saved[2] }, Is.EqualTo(new[] { "FA7", a, Firm }));
            // The print carries firm a's own header row and its updated TIN_No.
            Assert.That(LastPrint(), Does.StartWith("BILTYINFOREPORT").And.Contain(m.Veh).And.Contain("HEADER OF " + a).And.Contain("GST NO.: 09AAFIR1234A1Z5"));

            string after = string.Join("|", Db.Table("select * from PCSNP_ORGANIZATION").Rows.Cast<DataRow>().Select(x => string.Join(",", x.ItemArray)))
                + string.Join("|", Db.Table("select * from AUTOENROLL").Rows.Cast<DataRow>().Select(x => string.Join(",", x.ItemArray)));
            Assert.That(after, Is.EqualTo(licence), "the licence firm is not touched");
        }

        [Test]
        public void FirmWithoutNameWithAWrongMobileOrTwiceIsRefused()
        {
            CREATEFIRM f = Open<CREATEFIRM>("cREATEFIRMToolStripMenuItem");
            // Row count before the cases; none of the refused saves may change it.
            int rows = Convert.ToInt32(Db.Scalar("select count(*) from PCSNP_FIRM"));
            // The cases are an empty name, a five-digit mobile number, the signed-in firm's name
            // saved again as new, and a modify of a name with no firm. Each names the tooltip
            // title and the field that must get focus.
            var cases = new[] {
                new { Modify = false, Name = "", Mobile = "", Title = "EMPTY", Field = "txtFIRMNAME" },
                new { Modify = false, Name = "FIRM " + U(), Mobile = "12345", Title = "WRONG INPUT", Field = "txtMOBILENO" },
                new { Modify = false, Name = Firm, Mobile = "", Title = "DUPLICATE", Field = "txtFIRMNAME" },
                new { Modify = true, Name = "NO SUCH FIRM", Mobile = "", Title = "WRONG INPUT", Field = "txtFIRMNAME" } };
            foreach (var c in cases)
            {
                Ui.Get<RadioButton>(f, c.Modify ? "rbtnMODIFY" : "rbtnNEW").Checked = true;
                Ui.Type(f, "txtFIRMNAME", c.Name);
                Ui.Type(f, "txtMOBILENO", c.Mobile);
                // Blanking the title keeps the title left by the previous case from passing this
                // one.
                Ui.Get<ToolTip>(f, "toolTip").ToolTipTitle = "";
                Assert.That(Save(f), Is.Empty);
                Assert.That(Tip(f), Is.EqualTo(c.Title), "'" + c.Name + "' " + c.Mobile);
                Assert.That(f.ActiveControl.Name, Is.EqualTo(c.Field));
            }
            Assert.That(Convert.ToInt32(Db.Scalar("select count(*) from PCSNP_FIRM")), Is.EqualTo(rows));
        }
    }
}
