/*
 * Drives the program's bilty screens end to end under NUnit. Each test signs in, opens a screen
 * through LOGIN's menu, types into its controls through Ui and clicks buttons while Dialogs
 * answers and records every message box. It then checks the rows in PCSNP_TRIPHISTORY, the tooltip
 * title a screen sets when it refuses, or the files that appear in the harness printer folder.
 * Seed gives every test fresh masters, and Created, Find and Save chain the create, search and
 * modify paths. Open, OpenBulk and WithIni change a setting only for one step and put it back in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using NUnit.Framework;

namespace TRANSPORTMANAGEMENTSOFTWARE.Tests
{
    /// <summary>Bilty screens BILTYFORMONE to SIX, opened through LOGIN's BILTY menu.</summary>
    [TestFixture]
    public class BiltyTests
    {
        /// <summary>
        /// Culture found before each test, put back in TearDown so the en-GB setting does not leak
        /// into other fixtures.
        /// </summary>
        CultureInfo before;

        // The program parses its dd/MM/yyyy pickers in the machine's culture: day first, with a slash.
        [SetUp]
        public void Culture() { before = Thread.CurrentThread.CurrentCulture; Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB"); }

        /// <summary>
        /// Closing every form first means the next test's Open finds only its own screen in
        /// Application.OpenForms; the culture is restored after that.
        /// </summary>
        [TearDown]
        public void Close() { Ui.CloseAll(); Thread.CurrentThread.CurrentCulture = before; }

        // The masters a bilty names: parties, a vehicle and a material of this test only.
        internal class M { public string U, Veh, From, To, Trans, Owner, Mat, No; }

        /// <summary>
        /// Inserts the from, to, transporter and owner parties, one vehicle of the owner and one
        /// material, all carrying one suffix, and returns their ids; the bilty number B plus suffix
        /// is only a value to type, and no row is made for it.
        /// </summary>
        internal static M Seed()
        {
            // Six upper-case hex characters from a new GUID, for example 3F9A1C, give every id a
            // suffix unique to the test, so repeated runs on the same database meet no earlier
            // bilty or master.
            string u = Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
            M m = new M { U = u, Veh = "JH01" + u, From = "CR" + u, To = "CE" + u, Trans = "TR" + u, Owner = "OW" + u, Mat = "MAT" + u, No = "B" + u };
            // Each party is named 'NAME ' plus its id, which the lookup test checks for the owner;
            // the GSTIN given here is what the bilty info report's consignor parameter must show.
            foreach (string p in new[] { m.From, m.To, m.Trans, m.Owner })
                Db.Exec("insert into PCSNP_PARTYMASTER (PartyId, PartyName, City, GroupType, PartyForm, Status, Address, GSTIN) values (@i, @n, 'RANCHI', 'SUNDRY DEBTORS', 'PARTY', 'Active', 'MAIN ROAD', '20ABCDE1234F1Z5')", "@i", p, "@n", "NAME " + p);
            // The vehicle's owner id and name point at the owner party, so picking the vehicle can
            // fill txtVEHPROID and txtVEHPRONAME.
            Db.Exec("insert into PCSNP_VEHICLEMASTER (VEHICLENO, VEHICLETYPE, VEHICLEOWNERID, VEHICLEOWNER, VEHICLESTATUS) values (@v, 'TRUCK', @o, @on, 'Active')", "@v", m.Veh, "@o", m.Owner, "@on", "NAME " + m.Owner);
            // Material id and name are the same string, so a search on either text matches.
            Db.Exec("insert into PCSNP_PRODUCTMASTER (PRODUCTID, PRODUCTNAME, TYPE, UOM) values (@i, @n, 'MATERIAL', 'MT')", "@i", m.Mat, "@n", m.Mat);
            return m;
        }

        // LOGIN opens the bilty screen named in PCSNP_DEFAULTFORM['BILTY'] (the seed names SIX).
        static Form Open(string formName)
        {
            // Signs in with no arguments, unlike the User() accounts that
            // UserRightsDecideWhetherABiltyIsModified signs in by id and password.
            LOGIN login = App.SignIn();
            // The menu item opens whichever form this row names, so writing formName here chooses
            // the screen under test.
            Db.Exec("update PCSNP_DEFAULTFORM set FormName=@f where FormType='BILTY'", "@f", formName);
            List<string> said;
            // The finally puts BILTYFORMSIX back even when the click throws, so a failing case
            // never leaves later tests opening the wrong screen.
            try { said = Dialogs.Answer(() => Ui.Click(login, "bILTYToolStripMenuItem")); }
            finally { Db.Exec("update PCSNP_DEFAULTFORM set FormName='BILTYFORMSIX' where FormType='BILTY'"); }
            // Any message box raised while the form loads fails the test, and the failure lists
            // every text it showed, joined with ' / '.
            Assert.That(said, Is.Empty, "opening " + formName + " said: " + string.Join(" / ", said));
            // Last takes the newest open form of that type name, in case an older instance is
            // still listed.
            return Application.OpenForms.Cast<Form>().Last(f => f.GetType().Name == formName);
        }

        /// <summary>
        /// True when any control in the tree that Ui.All yields carries this name; Fill needs it
        /// because the screens differ in which weight boxes they have.
        /// </summary>
        static bool Has(Form f, string name) { return Ui.All(f).Any(x => x.Name == name); }

        // Types a bilty: the weight goes into the net weight (SIX) or the LR/received/freight weights.
        internal static void Fill(Form f, M m, string weight = "24.5")
        {
            // Masters are typed by id in this order, vehicle first and the bilty number after the
            // parties, the same order for every screen.
            Ui.Type(f, "txtVEHICLENO", m.Veh);
            Ui.Type(f, "txtFROMPARTYID", m.From);
            Ui.Type(f, "txtTOPARTYID", m.To);
            Ui.Type(f, "txtTRANSPORTID", m.Trans);
            Ui.Type(f, "txtVEHPROID", m.Owner);
            Ui.Type(f, "txtBILTYNO", m.No);
            Ui.Type(f, "txtMATERIAL", m.Mat);
            // On TWO only txtNETWEIGHT receives the weight, even where the other boxes exist;
            // every other screen gets it in each of the four boxes it has, which is why
            // BiltyIsCreated checks TH_LRWeight on all screens but TWO.
            foreach (string w in new[] { "txtNETWEIGHT", "txtLRWEIGHT", "txtRECVDWEIGHT", "txtFREIGHTWEIGHT" })
                if (Has(f, w) && (w == "txtNETWEIGHT" || !(f is BILTYFORMTWO))) Ui.Type(f, w, weight);
        }

        /// <summary>
        /// Clicks SAVE and returns the box texts in the order shown; the answers are given to the
        /// boxes in turn, as in SavedBiltyIsPrinted, where 'Yes' takes the print question and 'OK'
        /// the success box.
        /// </summary>
        static List<string> Save(Form f, params string[] answers) { return Dialogs.Answer(() => Ui.Click(f, "btnSAVE"), answers); }

        static DataTable Rows(M m)
        {
            // Rows are found by vehicle number and not TH_No because TWO stores its own series
            // number instead of the typed one; Seed makes the vehicle unique to the test.
            return Db.Table("select * from PCSNP_TRIPHISTORY where TH_VehicleNo=@v and TH_Type='Bilty'", "@v", m.Veh);
        }

        /// <summary>
        /// A refused save raises no box; the screen sets this tooltip's title instead, so tests
        /// read it to learn why the save stopped.
        /// </summary>
        static string Tip(Form f) { return Ui.Get<ToolTip>(f, "toolTipTitle").ToolTipTitle; }

        // Modify mode, the bilty number typed into the search box, the pick list taken
        // (FOUR fills its list when the box is left, the others on each key).
        static List<string> Find(Form f, string no)
        {
            // Modify is checked before the search so that the following save takes the update path
            // that BiltyIsFoundAndModified expects.
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Ui.Type(f, "txtSEARCHBUILTYNO", no);
            // The handlers below are called directly, with these controls as senders, because no
            // real keystrokes reach the window in a test.
            TextBox box = Ui.Get<TextBox>(f, "txtSEARCHBUILTYNO");
            DataGridView grid = Ui.Get<DataGridView>(f, "dgvSearchBuiltyNo");
            return Dialogs.Answer(() =>
            {
                // On FOUR the list is built when the box loses focus and the row is taken with
                // Enter on the grid; the other screens build it on key-up and take it with Return
                // on the box itself.
                if (f is BILTYFORMFOUR)
                {
                    Ui.Call(f, "txtSEARCHBUILTYNO_Leave", box, EventArgs.Empty);
                    Ui.Call(f, "dgvSearchBuiltyNo_KeyDown", grid, new KeyEventArgs(Keys.Enter));
                }
                else
                {
                    // Keys.A stands for any typed key and only fires the key-up handler; the box
                    // already holds the whole number.
                    Ui.Call(f, "txtSEARCHBUILTYNO_KeyUp", box, new KeyEventArgs(Keys.A));
                    Ui.Call(f, "txtSEARCHBUILTYNO_KeyDown", box, new KeyEventArgs(Keys.Return));
                }
            });
        }

        // Creates the bilty through the screen itself.
        static M Created(Form f)
        {
            // Saves a freshly seeded bilty through the screen, declining the print question with
            // 'No', and fails unless the last box reports success.
            M m = Seed();
            Fill(f, m);
            List<string> said = Save(f, "No");
            Assert.That(said.Last(), Is.EqualTo("BILTY SAVED SUCCESSFULLY"));
            // Later searches and Rows calls need the number as stored, so it is read back from the
            // row that was found by vehicle.
            m.No = Rows(m).Rows[0]["TH_No"].ToString(); // TWO saves under its BILTY series number
            return m;
        }

        /// <summary>
        /// Current Reference_No of the BILTY row in PCSNP_TRANSACTION; the tests expect only TWO to
        /// read and advance it.
        /// </summary>
        static int BiltySeries() { return Convert.ToInt32(Db.Scalar("select Reference_No from PCSNP_TRANSACTION where Transaction_Description='BILTY'")); }

        static string IniPath { get { return Path.Combine(Harness.RunDir, @"C:\TMSOFTWAREREPORTS\SETTING.ini"); } }

        // Runs the action with one SETTING.ini key changed, as the user's settings would have it.
        static void WithIni(string key, string value, Action act)
        {
            // The whole file is kept so that finally can write it back unchanged, whatever act
            // does or throws.
            string was = File.ReadAllText(IniPath);
            // The multiline pattern rewrites each line starting with key= to the new value, and
            // the text is unchanged where the key is absent; key is used as a pattern, so it must
            // hold no regex symbols, and BILTYPRINT has none.
            File.WriteAllText(IniPath, System.Text.RegularExpressions.Regex.Replace(was, "(?m)^" + key + "=.*$", key + "=" + value));
            try { act(); }
            finally { File.WriteAllText(IniPath, was); }
        }

        [TestCase("BILTYFORMONE")]
        [TestCase("BILTYFORMTWO")]
        [TestCase("BILTYFORMTHREE")]
        [TestCase("BILTYFORMFOUR")]
        [TestCase("BILTYFORMFIVE")]
        [TestCase("BILTYFORMSIX")]
        public void BiltyIsCreated(string screen)
        {
            // Each screen opens, saves one freshly seeded bilty, and the single row it writes is
            // checked field by field.
            Form f = Open(screen);
            M m = Seed();
            Fill(f, m);
            // Series read before the save so TWO can be seen to advance it by exactly one: 41
            // before means BT41 stored and 42 after.
            int series = BiltySeries();
            List<string> said = Save(f, "No");
            // TWO always asks to print; its save first asks the BILTY series (no error box)
            Assert.That(said, Is.EqualTo(f is BILTYFORMTWO ? new[] { "DO YOU WANT TO PRINT ? PRESS YES", "BILTY SAVED SUCCESSFULLY" } : new[] { "BILTY SAVED SUCCESSFULLY" }));
            DataTable t = Rows(m);
            Assert.That(t.Rows.Count, Is.EqualTo(1));
            // TH_THStatus C is the status a live bilty is saved with; BiltyIsDeleted expects a
            // delete to turn it to D.
            DataRow r = t.Rows[0];
            Assert.That(new[] { r["TH_FPartyId"], r["TH_TPartyId"], r["TH_TransporterId"], r["TH_VehicleProviderId"], r["TH_TMaterial"], r["TH_THStatus"] },
                Is.EqualTo(new object[] { m.From, m.To, m.Trans, m.Owner, m.Mat, "C" }));
            // Only the date part is compared, the date picker having been left at today.
            Assert.That(Convert.ToDateTime(r["TH_Date"]).Date, Is.EqualTo(DateTime.Today));
            if (!(f is BILTYFORMTWO))
                Assert.That(Convert.ToDecimal(r["TH_LRWeight"]), Is.EqualTo(24.5m));
            // TWO numbers the bilty from the BILTY series (prefix BT) and advances it
            Assert.That(r["TH_No"], Is.EqualTo(f is BILTYFORMTWO ? "BT" + series : m.No));
            // Screens other than TWO keep the typed number and leave the series untouched.
            Assert.That(BiltySeries(), Is.EqualTo(f is BILTYFORMTWO ? series + 1 : series));
            Assert.That(r["Session"], Is.EqualTo("2026-2027"));
            Assert.That(r["Firm"], Is.EqualTo("DEMO TRANSPORT"));
        }

        [TestCase("BILTYFORMONE")]
        [TestCase("BILTYFORMTWO")]
        [TestCase("BILTYFORMTHREE")]
        [TestCase("BILTYFORMFOUR")]
        [TestCase("BILTYFORMFIVE")]
        [TestCase("BILTYFORMSIX")]
        public void DuplicateBiltyNoIsRefused(string screen)
        {
            // @Action 4 "BILTY NO. ALREADY EXIST" for the same number and transporter
            Form f = Open(screen);
            // The first bilty is made through the screen, then the same masters and number are
            // typed again with weight 30.
            M m = Created(f);
            Fill(f, m, "30");
            List<string> said = Save(f, "No");
            // A duplicate is refused without a box: the tooltip title is set, there is still one
            // row, and it keeps the first weight of 24.5, not 30.
            Assert.That(said, Is.Empty);
            Assert.That(Tip(f), Is.EqualTo("DUPLICATE ENTRY"));
            Assert.That(Rows(m).Rows.Count, Is.EqualTo(1));
            Assert.That(Convert.ToDecimal(Rows(m).Rows[0]["TH_LRWeight"]), Is.EqualTo(24.5m));
        }

        [Test]
        public void MissingOrUnknownMastersAreRefused()
        {
            // Each required field empty, or naming no master, stops the save on that field
            Form f = Open("BILTYFORMSIX");
            M m = Seed();
            // Each case spoils one field of an otherwise valid bilty: empty gives the title Empty,
            // and a value with no master row gives WRONG INPUT; the suffix ensures no such master
            // exists.
            var cases = new[] {
                new { Field = "txtVEHICLENO", Value = "", Title = "Empty" },
                new { Field = "txtVEHICLENO", Value = "XX99" + m.U, Title = "WRONG INPUT" },
                new { Field = "txtFROMPARTYID", Value = "NOPARTY" + m.U, Title = "WRONG INPUT" },
                new { Field = "txtTRANSPORTID", Value = "", Title = "Empty" },
                new { Field = "txtVEHPROID", Value = "NOOWNER" + m.U, Title = "WRONG INPUT" },
                new { Field = "txtBILTYNO", Value = "", Title = "Empty" },
                new { Field = "txtMATERIAL", Value = "NOMAT" + m.U, Title = "WRONG INPUT" } };
            foreach (var c in cases)
            {
                // Refilling on each pass restores the field that the previous case spoiled.
                Fill(f, m);
                Ui.Type(f, c.Field, c.Value);
                // The title is cleared so that a value left from the previous case cannot pass the
                // check.
                Ui.Get<ToolTip>(f, "toolTipTitle").ToolTipTitle = "";
                Assert.That(Save(f), Is.Empty, c.Field);
                Assert.That(Tip(f), Is.EqualTo(c.Title), c.Field + " = '" + c.Value + "'");
                // The refused field also receives focus, so the user lands on it.
                Assert.That(f.ActiveControl.Name, Is.EqualTo(c.Field));
            }
            // None of the seven attempts may have written a row with the seeded number.
            Assert.That(Db.Scalar("select count(*) from PCSNP_TRIPHISTORY where TH_No=@n", "@n", m.No).ToString(), Is.EqualTo("0"));
        }

        [TestCase("BILTYFORMTWO")]
        [TestCase("BILTYFORMTHREE")]
        [TestCase("BILTYFORMFOUR")]
        [TestCase("BILTYFORMFIVE")]
        [TestCase("BILTYFORMSIX")]
        public void BiltyIsFoundAndModified(string screen)
        {
            // The admin modifies with @Action 1 on the same row
            Form f = Open(screen);
            M m = Created(f);
            // TH_VehicleType is set in the table directly, so the update can be shown to write the
            // loaded value back rather than blank it.
            Db.Exec("update PCSNP_TRIPHISTORY set TH_VehicleType='TRUCK' where TH_VehicleNo=@v", "@v", m.Veh);
            // The search raises no box and loads the saved values into the fields checked below.
            Assert.That(Find(f, m.No), Is.Empty);
            Assert.That(new[] { Ui.Get<TextBox>(f, "txtVEHICLENO").Text, Ui.Get<TextBox>(f, "txtFROMPARTYID").Text, Ui.Get<TextBox>(f, "txtTOPARTYID").Text, Ui.Get<TextBox>(f, "txtMATERIAL").Text },
                Is.EqualTo(new[] { m.Veh, m.From, m.To, m.Mat }));
            Assert.That(Ui.Get<TextBox>(f, "txtTRANSPORTID").Text, Is.EqualTo(m.Trans));
            Ui.Type(f, "txtREMARK", "MODIFIED " + m.U);
            Ui.Type(f, "txtFreightRate", "120");
            // Only the remark and freight rate change; the weight, not retyped, must still read
            // 24.5 after the update, and there must still be one row.
            Assert.That(Save(f, "No").Last(), Is.EqualTo("BILTY UPDATED SUCCESSFULLY"));
            DataTable t = Rows(m);
            Assert.That(t.Rows.Count, Is.EqualTo(1));
            Assert.That(t.Rows[0]["TH_Remark"], Is.EqualTo("MODIFIED " + m.U));
            Assert.That(Convert.ToDecimal(t.Rows[0]["TH_FreightRate"]), Is.EqualTo(120m));
            Assert.That(Convert.ToDecimal(t.Rows[0]["TH_LRWeight"]), Is.EqualTo(24.5m));
            Assert.That(t.Rows[0]["TH_VehicleType"], Is.EqualTo("TRUCK"), "the loaded vehicle type is saved back");
        }

        // A user (not Admin) with the BILTY menu and the given bilty rights; the BILTY menu of a
        // user needs the firm's 'bty' feature.
        static string User(params string[] rights)
        {
            // The random id with prefix u makes a new login on each call; the password is stored
            // as CLASS.EDPassword.Encrypt gives it and is signed in later as plain 'pw'.
            string uid = "u" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Db.Exec("insert into PCSNP_LOGIN (User_Id, Password, Type, Status, Logged) values (@u, @p, 'User', 'Active', '0')", "@u", uid, "@p", CLASS.EDPassword.Encrypt("pw"));
            // BILTY is always granted so the menu shows; each given right becomes one more active
            // permission row.
            foreach (string r in new[] { "BILTY" }.Concat(rights))
                Db.Exec("insert into PCSNP_USERPERMISSION (UserId, MenuName, IsActive, IsTrue) values (@u, @m, 'True', @t)", "@u", uid, "@m", r, "@t", true);
            // The insert runs only when no 'bty' row exists, so repeated calls never duplicate the
            // feature row.
            Db.Exec("insert into TELRONO_ACTIVEFEATURE (Module_Name, Active, Firm) select 'bty', 'True', 'DEMO TRANSPORT' where not exists (select 1 from TELRONO_ACTIVEFEATURE where Module_Name='bty')");
            return uid;
        }

        [Test]
        public void UserRightsDecideWhetherABiltyIsModified()
        {
            // MODIFY BILTY + MODIFY BILTY WEIGHT(ONLY) saves the new weight (@Action 5);
            // a user without MODIFY BILTY gets "OOPS" and the bilty stays as it was
            M m = Created(Open("BILTYFORMSIX"));
            // The first user may change the weight and leaves it at 30; the second lacks MODIFY
            // BILTY, types 99, is refused with OOPS, and still reads 30, the value the first user
            // saved.
            foreach (var u in new[] { new { Id = User("MODIFY BILTY", "MODIFY BILTY WEIGHT(ONLY)"), Said = "BILTY UPDATED SUCCESSFULLY", Weight = 30m },
                                      new { Id = User(), Said = "OOPS", Weight = 30m } })
            {
                LOGIN login = App.SignIn(u.Id, "pw");
                Assert.That(Dialogs.Answer(() => Ui.Click(login, "bILTYToolStripMenuItem")), Is.Empty);
                // PCSNP_DEFAULTFORM is not changed here, so the menu opens BILTYFORMSIX, the
                // default that Open restores.
                Form f = Ui.Open<BILTYFORMSIX>();
                Find(f, m.No);
                Assert.That(Ui.Get<TextBox>(f, "txtVEHICLENO").Text, Is.EqualTo(m.Veh));
                Ui.Type(f, "txtNETWEIGHT", u.Said == "OOPS" ? "99" : "30");
                Assert.That(Save(f, "No").Last(), Is.EqualTo(u.Said));
                Assert.That(Convert.ToDecimal(Rows(m).Rows[0]["TH_NetWeight"]), Is.EqualTo(u.Weight));
            }
        }

        [TestCase("BILTYFORMTWO")]
        [TestCase("BILTYFORMTHREE")]
        [TestCase("BILTYFORMFOUR")]
        [TestCase("BILTYFORMSIX")]
        public void BiltyIsDeleted(string screen)
        {
            // @Action 3 marks the bilty cancelled
            Form f = Open(screen);
            M m = Created(f);
            Find(f, m.No);
            // Delete asks for confirmation ('Yes') and then reports ('OK'); the row is kept with
            // status D, not removed.
            List<string> said = Dialogs.Answer(() => Ui.Click(f, "btnDELETE"), "Yes", "OK");
            Assert.That(said.Last(), Is.EqualTo("BILTY DELETED SUCCESSFULLY"));
            Assert.That(Rows(m).Rows[0]["TH_THStatus"], Is.EqualTo("D"));
        }

        [TestCase("BILTYFORMTWO")]
        [TestCase("BILTYFORMTHREE")]
        [TestCase("BILTYFORMSIX")]
        public void BilledBiltyIsNeitherModifiedNorDeleted(string screen)
        {
            // The modify refused by @Action 6, the delete refused for a bilty taken into a bill
            Form f = Open(screen);
            M m = Created(f);
            // TH_CTB Y with a bill number marks the bilty as taken into a bill, and both refusals
            // below depend on it.
            Db.Exec("update PCSNP_TRIPHISTORY set TH_CTB='Y', TH_CTBNO='BL9' where TH_VehicleNo=@v", "@v", m.Veh);
            Find(f, m.No);
            Ui.Type(f, "txtREMARK", "CHANGED");
            Assert.That(Save(f, "No"), Is.Empty);
            Assert.That(Tip(f), Is.EqualTo("CONVERTED TO BILL"));
            // Searching again reloads the bilty after the refused save before the delete is tried.
            Find(f, m.No);
            List<string> said = Dialogs.Answer(() => Ui.Click(f, "btnDELETE"), "Yes", "OK");
            Assert.That(said.Last(), Does.StartWith("YOU CAN'T DELETE THIS BILTY"));
            DataRow r = Rows(m).Rows[0];
            // Status stays C, and the remark typed before the refused save was not stored.
            Assert.That(r["TH_THStatus"], Is.EqualTo("C"));
            Assert.That(r["TH_Remark"].ToString(), Is.Not.EqualTo("CHANGED"));
        }

        [TestCase("BILTYFORMTWO", "BILTYINFOREPORT.rpt")]
        [TestCase("BILTYFORMFOUR", "BILTYFOURINFOREPORT.rpt")]
        [TestCase("BILTYFORMFIVE", "BILTYFIVEINFOREPORT.rpt")]
        [TestCase("BILTYFORMSIX", "BILTYFIVEINFOREPORT.rpt")]
        public void SavedBiltyIsPrinted(string screen, string report)
        {
            // With BILTYPRINT=Y (TWO: always) the save asks "DO YOU WANT TO PRINT ?" and prints the bilty
            Form f = null;
            // Only opening the screen runs under BILTYPRINT=Y, so the screen must read the setting
            // as it loads; the file is already restored when the save asks to print.
            WithIni("BILTYPRINT", "Y", () => f = Open(screen));
            M m = Seed();
            Fill(f, m);
            // Files already in the printer folder are counted so that only the prints this save
            // makes are examined.
            int files = Directory.GetFiles(Harness.PrinterDir).Length;
            List<string> said = Save(f, "Yes", "OK");
            Assert.That(said, Is.EqualTo(new[] { "DO YOU WANT TO PRINT ? PRESS YES", "BILTY SAVED SUCCESSFULLY" }));
            // Skip assumes Harness.Prints lists older files first; the last new file is read as
            // text, or null when none appeared.
            string printed = Harness.Prints().Skip(files).Select(File.ReadAllText).LastOrDefault();
            Assert.That(printed, Is.Not.Null, "nothing printed");
            // The printed text must name this screen's report file and carry the vehicle and
            // material typed.
            Assert.That(printed, Does.Contain(report).And.Contain(m.Veh).And.Contain(m.Mat));
        }

        [TestCase("BILTYFORMTWO", "BILTYINFOREPORT.rpt")]
        [TestCase("BILTYFORMFOUR", "BILTYFOURINFOREPORT.rpt")]
        [TestCase("BILTYFORMFIVE", "BILTYFIVEINFOREPORT.rpt")]
        [TestCase("BILTYFORMSIX", "BILTYFIVEINFOREPORT.rpt")]
        public void FoundBiltyIsShownInBiltyInfo(string screen, string report)
        {
            // The print button of a found bilty opens BILTYINFOFORM's viewer
            Form f = Open(screen);
            M m = Created(f);
            Find(f, m.No);
            // The print button raises no box; it opens BILTYINFOFORM, whose Crystal viewer holds a
            // ReportDocument as its source.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "toolStripPrint")), Is.Empty);
            REPORT.BILTYINFOFORM info = Ui.Open<REPORT.BILTYINFOFORM>();
            ReportDocument rd = (ReportDocument)Ui.All(info).OfType<CrystalDecisions.Windows.Forms.CrystalReportViewer>().First().ReportSource;
            // SIX prints on FIVE's report file, as its test case states.
            Assert.That(rd.FileName, Does.EndWith(@"\" + report));
            // The report's first table holds only the found bilty.
            Assert.That(rd.Tables[0].Rows.Count, Is.EqualTo(1));
            Assert.That(rd.Tables[0].Rows[0]["TH_VehicleNo"], Is.EqualTo(m.Veh));
            // The consignor parameter is the from party's GSTIN from Seed behind a fixed label.
            Assert.That(rd.ParameterValues["CONSIGNORGSTINNO"], Is.EqualTo("GSTIN No.: 20ABCDE1234F1Z5"));
        }

        [Test]
        public void LookupsFillTheFieldsAndChargesAreComputed()
        {
            // The vehicle pick list fills type and owner; rate x net weight gives the charges
            Form f = Open("BILTYFORMSIX");
            M m = Seed();
            TextBox veh = Ui.Get<TextBox>(f, "txtVEHICLENO");
            // Only the suffix is typed, so the vehicle list must match part of the number; one row
            // means only this test's vehicle contains it.
            Ui.Type(f, "txtVEHICLENO", m.U);
            Ui.Call(f, "txtVEHICLENO_KeyUp", veh, new KeyEventArgs(Keys.A));
            DataGridView grid = Ui.Get<DataGridView>(f, "dgvVehOwnerList");
            Assert.That(grid.Rows.Count, Is.EqualTo(1));
            // Return takes the listed row, replacing the partial text with the full number and
            // filling the owner id and name from the vehicle master.
            Ui.Call(f, "txtVEHICLENO_KeyDown", veh, new KeyEventArgs(Keys.Return));
            Assert.That(veh.Text, Is.EqualTo(m.Veh));
            Assert.That(Ui.Get<TextBox>(f, "txtVEHPROID").Text, Is.EqualTo(m.Owner));
            Assert.That(Ui.Get<TextBox>(f, "txtVEHPRONAME").Text, Is.EqualTo("NAME " + m.Owner));

            TextBox mat = Ui.Get<TextBox>(f, "txtMATERIAL");
            // Dropping the leading M leaves text still inside the id, so the material search also
            // matches on contained text.
            Ui.Type(f, "txtMATERIAL", m.Mat.Substring(1));
            Ui.Call(f, "txtMATERIAL_KeyUp", mat, new KeyEventArgs(Keys.A));
            Ui.Call(f, "txtMATERIAL_KeyDown", mat, new KeyEventArgs(Keys.Return));
            Assert.That(mat.Text, Is.EqualTo(m.Mat));

            // Net weight 1200 is the base for both charges computed below.
            Fill(f, m, "1200");
            Ui.Type(f, "txtLOADINGRATE", "");
            // In an empty rate box a letter and a leading point are both swallowed (Handled true),
            // while a digit is let through.
            foreach (var k in new[] { new { C = 'a', Handled = true }, new { C = '.', Handled = true }, new { C = '2', Handled = false } })
            {
                KeyPressEventArgs press = new KeyPressEventArgs(k.C);
                Ui.Call(f, "txtLOADINGRATE_KeyPress", Ui.Get<TextBox>(f, "txtLOADINGRATE"), press);
                Assert.That(press.Handled, Is.EqualTo(k.Handled), "key '" + k.C + "' in an empty rate");
            }
            // Leaving each rate box computes its charge as rate times net weight to two places:
            // 2.5 x 1200 = 3000.00, 1.5 x 1200 = 1800.00.
            Ui.Type(f, "txtLOADINGRATE", "2.5");
            Ui.Call(f, "txtLOADINGRATE_Leave", Ui.Get<TextBox>(f, "txtLOADINGRATE"), EventArgs.Empty);
            Ui.Type(f, "txtUNLOADINGRATE", "1.5");
            Ui.Call(f, "txtUNLOADINGRATE_Leave", Ui.Get<TextBox>(f, "txtUNLOADINGRATE"), EventArgs.Empty);
            Assert.That(Ui.Get<TextBox>(f, "txtLOADINGCHG").Text, Is.EqualTo("3000.00"));
            Assert.That(Ui.Get<TextBox>(f, "txtUNLOADINGCHG").Text, Is.EqualTo("1800.00"));
            // The charges are saved as the screen computed them, which the row then shows.
            Save(f);
            DataRow r = Rows(m).Rows[0];
            Assert.That(Convert.ToDecimal(r["TH_LoadingAmount"]), Is.EqualTo(3000m));
            Assert.That(Convert.ToDecimal(r["TH_UnLoadingAmount"]), Is.EqualTo(1800m));
        }

        // LOGIN opens the bulk bilty screen named in PCSNP_DEFAULTFORM['BULK BILTY'] (the seed names ONE).
        static Form OpenBulk(string formName)
        {
            LOGIN login = App.SignIn();
            // The same switch and restore as Open, for the bulk menu and its default
            // BULKBILTYFORMONE.
            Db.Exec("update PCSNP_DEFAULTFORM set FormName=@f where FormType='BULK BILTY'", "@f", formName);
            List<string> said;
            try { said = Dialogs.Answer(() => Ui.Click(login, "bULKBILTYToolStripMenuItem")); }
            finally { Db.Exec("update PCSNP_DEFAULTFORM set FormName='BULKBILTYFORMONE' where FormType='BULK BILTY'"); }
            Assert.That(said, Is.Empty, "opening " + formName + " said: " + string.Join(" / ", said));
            return Application.OpenForms.Cast<Form>().Last(f => f.GetType().Name == formName);
        }

        // One bulk line: vehicle, owner, bilty number and weight, then ADD.
        static List<string> AddLine(Form f, string veh, string owner, string no, string weight)
        {
            // One weight is typed into all four weight boxes of the line, so the line weight and
            // the totals agree.
            Ui.Type(f, "txtVEHICLENO", veh);
            Ui.Type(f, "txtVEHPROID", owner);
            Ui.Type(f, "txtBILTYNO", no);
            Ui.Type(f, "txtLRWEIGHT", weight);
            Ui.Type(f, "txtRECVDWEIGHT", weight);
            Ui.Type(f, "txtFREIGHTWEIGHT", weight);
            Ui.Type(f, "txtBILLWEIGHT", weight);
            // Boxes raised by ADD are returned; a line refused as a duplicate shows none and only
            // sets the tooltip title.
            return Dialogs.Answer(() => Ui.Click(f, "btnADD"));
        }

        /// <summary>
        /// The parties, transporter and material shared by every line of one bulk bilty.
        /// </summary>
        static void Head(Form f, M m)
        {
            Ui.Type(f, "txtFROMPARTYID", m.From);
            Ui.Type(f, "txtTOPARTYID", m.To);
            Ui.Type(f, "txtTRANSPORTID", m.Trans);
            Ui.Type(f, "txtMATERIAL", m.Mat);
        }

        [TestCase("BULKBILTYFORMONE")]
        [TestCase("BULKBILTYFORMTWO")]
        public void BulkBiltiesAreAddedAndSaved(string screen)
        {
            // Two lines added, one bilty saved per line
            Form f = OpenBulk(screen);
            M m = Seed();
            string veh2 = m.Veh + "X";
            // A second vehicle of the same owner, so the lines can differ in vehicle.
            Db.Exec("insert into PCSNP_VEHICLEMASTER (VEHICLENO, VEHICLETYPE, VEHICLEOWNERID, VEHICLEOWNER, VEHICLESTATUS) values (@v, 'TRUCK', @o, @on, 'Active')", "@v", veh2, "@o", m.Owner, "@on", "NAME " + m.Owner);
            Head(f, m);
            Assert.That(AddLine(f, m.Veh, m.Owner, m.No + "1", "20"), Is.Empty);
            Assert.That(AddLine(f, veh2, m.Owner, m.No + "2", "22.5"), Is.Empty);
            Assert.That(AddLine(f, veh2, m.Owner, m.No + "3", "10"), Is.Empty);
            DataGridView grid = Ui.Get<DataGridView>(f, "dgvBILTY");
            Assert.That(grid.Rows.Count, Is.EqualTo(3), Tip(f));
            // A click on column 0 of row index 2 removes the third line, leaving two.
            Ui.Call(f, "dgvBILTY_CellContentClick", grid, new DataGridViewCellEventArgs(0, 2));
            Assert.That(grid.Rows.Count, Is.EqualTo(2));
            // Totals follow the remaining lines: 2 bilties and 20 + 22.5 = 42.5.
            Assert.That(new[] { Ui.Get<TextBox>(f, "txtTOTALBILTY").Text, Ui.Get<TextBox>(f, "txtTOTALWEIGHT").Text }, Is.EqualTo(new[] { "2", "42.5" }));
            List<string> said = Dialogs.Answer(() => Ui.Click(f, "btnSAVE"));
            Assert.That(said.Last(), Is.EqualTo("BILTY SAVED SUCCESSFULLY"));
            // Rows are found by this test's transporter and ordered by number, so each line is
            // matched to its own row.
            DataTable t = Db.Table("select TH_No, TH_VehicleNo, TH_FPartyId, TH_TPartyId, TH_TMaterial, TH_LRWeight, Session from PCSNP_TRIPHISTORY where TH_TransporterId=@t and TH_Type='Bilty' order by TH_No", "@t", m.Trans);
            // Weights read back as 20.000 and 22.500, three decimals as the column gives them.
            Assert.That(t.Rows.Cast<DataRow>().Select(r => r["TH_No"] + " " + r["TH_VehicleNo"] + " " + r["TH_FPartyId"] + " " + r["TH_TPartyId"] + " " + r["TH_TMaterial"] + " " + Convert.ToDecimal(r["TH_LRWeight"]) + " " + r["Session"]),
                Is.EqualTo(new[] { m.No + "1 " + m.Veh + " " + m.From + " " + m.To + " " + m.Mat + " 20.000 2026-2027", m.No + "2 " + veh2 + " " + m.From + " " + m.To + " " + m.Mat + " 22.500 2026-2027" }));
        }

        [TestCase("BULKBILTYFORMONE")]
        [TestCase("BULKBILTYFORMTWO")]
        public void BulkBiltyRefusesEmptyAndExistingBilties(string screen)
        {
            // A bilty number already saved is refused at ADD and again at SAVE; no line, no save
            Form f = OpenBulk(screen);
            M m = Seed();
            Head(f, m);
            // SAVE with no line added is refused with the one-particular message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "MUST BE ONE PARTICULAR IN A BULK BILTY" }));
            // a weight of only the point the box lets in first: the error is shown and no line kept
            Assert.That(AddLine(f, m.Veh, m.Owner, m.No, ".").Count, Is.EqualTo(1));
            Assert.That(Ui.Get<DataGridView>(f, "dgvBILTY").Rows.Count, Is.EqualTo(0));
            Assert.That(AddLine(f, m.Veh, m.Owner, m.No, "20"), Is.Empty);
            // A saved bilty with the same number and transporter is inserted directly after the
            // line is in the grid, so SAVE must find it.
            Db.Exec("insert into PCSNP_TRIPHISTORY (TH_No, TH_TransporterId, TH_Type, TH_THStatus, Session, SubFirm, Firm) values (@n, @t, 'Bilty', 'C', '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT')", "@n", m.No, "@t", m.Trans);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "SOME BILTY DETAILS ALREADY EXIST..PLEASE EITHER REMOVE OR CORRECT" }));
            // Adding the same number again raises no box; it sets DUPLICATE ENTRY, and the grid
            // keeps its single line.
            Assert.That(AddLine(f, m.Veh, m.Owner, m.No, "20"), Is.Empty);
            Assert.That(Tip(f), Is.EqualTo("DUPLICATE ENTRY"));
            Assert.That(Ui.Get<DataGridView>(f, "dgvBILTY").Rows.Count, Is.EqualTo(1));
            // Only the directly inserted row exists, so the refused bulk save wrote nothing.
            Assert.That(Db.Scalar("select count(*) from PCSNP_TRIPHISTORY where TH_No=@n", "@n", m.No).ToString(), Is.EqualTo("1"));
        }

        static BILTYPRINTONLY OpenPrintOnly()
        {
            LOGIN login = App.SignIn();
            // No PCSNP_DEFAULTFORM change is made; this menu item opens BILTYPRINTONLY itself.
            List<string> said = Dialogs.Answer(() => Ui.Click(login, "bILTYPRINTMANUALToolStripMenuItem"));
            Assert.That(said, Is.Empty, "opening BILTY PRINT(MANUAL) said: " + string.Join(" / ", said));
            return Ui.Open<BILTYPRINTONLY>();
        }

        // Types a bilty on BILTY PRINT(MANUAL), prints it and returns the printed text.
        static string PrintTyped(BILTYPRINTONLY f, string lr, string veh, string gross, string tare, string freight)
        {
            Ui.Type(f, "txtLRNO", lr);
            Ui.Type(f, "txtVEHICLENO", veh);
            Ui.Type(f, "txtCONSIGNOR", "CONSIGNOR " + lr);
            Ui.Type(f, "txtCONSIGNEE", "CONSIGNEE " + lr);
            Ui.Type(f, "txtMATERIAL", "COAL");
            Ui.Type(f, "txtGROSSWEIGHT", gross);
            Ui.Type(f, "txtTAREWEIGHT", tare);
            Ui.Type(f, "txtFREIGHT", freight);
            // The folder is counted before the click, so the returned text belongs to this print,
            // or is null if nothing printed.
            int files = Directory.GetFiles(Harness.PrinterDir).Length;
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnPRINT")), Is.Empty);
            return Harness.Prints().Skip(files).Select(File.ReadAllText).LastOrDefault();
        }

        [Test]
        public void TypedBiltiesArePrinted()
        {
            // BILTY PRINT(MANUAL): each typed bilty goes to the printer on BILTYPRINTONLY.rpt, nothing is kept
            BILTYPRINTONLY f = OpenPrintOnly();
            // A firm is chosen before printing; BiltyPrintOnlyRefusesNoSubFirmOrLrNo shows that
            // printing stops without one.
            Ui.Get<ComboBox>(f, "cmbFIRM").Text = "DEMO TRANSPORT";
            // The row count is taken before and after printing to show that nothing was saved.
            int rows = Convert.ToInt32(Db.Scalar("select count(*) from PCSNP_TRIPHISTORY"));
            string one = PrintTyped(f, "M101", "JH01M101", "40", "15.5", "12000");
            string two = PrintTyped(f, "M102", "JH01M102", "38", "14", "11000");
            // The printed net weight is gross minus tare to two places: 40 - 15.5 = 24.50.
            Assert.That(one, Does.Contain(@"C:\TMSOFTWAREREPORTS\BILTYPRINTONLY.rpt").And.Contain("LRNO = M101").And.Contain("VEHICLENO = JH01M101")
                .And.Contain("CONSIGNOR = CONSIGNOR M101").And.Contain("NETWEIGHT = 24.50").And.Contain("FREIGHT = 12000").And.Contain("MATERIAL = COAL")
                .And.Contain("SUBFIRM = DEMO TRANSPORT").And.Contain("FGSTINNO = 09AAAAA0000A1Z5"));
            // 38 - 14 = 24.00 for the second bilty.
            Assert.That(two, Does.Contain("LRNO = M102").And.Contain("CONSIGNEE = CONSIGNEE M102").And.Contain("NETWEIGHT = 24.00").And.Contain("FREIGHT = 11000"));
            Assert.That(Convert.ToInt32(Db.Scalar("select count(*) from PCSNP_TRIPHISTORY")), Is.EqualTo(rows));
        }

        [Test]
        public void BiltyPrintOnlyRefusesNoSubFirmOrLrNo()
        {
            BILTYPRINTONLY f = OpenPrintOnly();
            int files = Directory.GetFiles(Harness.PrinterDir).Length;
            // With an LR number but no firm, printing is refused without a box: the title EMPTY
            // and focus on cmbFIRM.
            Ui.Type(f, "txtLRNO", "M103");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnPRINT")), Is.Empty);
            Assert.That(Ui.Get<ToolTip>(f, "toolTip").ToolTipTitle, Is.EqualTo("EMPTY"));
            Assert.That(f.ActiveControl.Name, Is.EqualTo("cmbFIRM"));
            Ui.Get<ComboBox>(f, "cmbFIRM").Text = "DEMO TRANSPORT";
            // With the firm chosen and the LR number emptied, the refusal moves focus to txtLRNO
            // instead.
            Ui.Type(f, "txtLRNO", "");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnPRINT")), Is.Empty);
            Assert.That(f.ActiveControl.Name, Is.EqualTo("txtLRNO"));
            // Neither refusal added a file to the printer folder.
            Assert.That(Directory.GetFiles(Harness.PrinterDir).Length, Is.EqualTo(files), "nothing printed");
        }
    }
}
