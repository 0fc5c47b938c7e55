/*
 * Drives the program's trip screens end to end through their forms and the database. Each test
 * signs in, opens a screen from a menu item or button, and seeds its own master rows under a
 * random suffix. It then types into named controls, clicks buttons or calls event handlers
 * directly, and checks three things: the messages shown, the rows written to PCSNP_TRIPHISTORY and
 * its sibling tables, and the numbering series. Seed supplies the values each test types and
 * asserts. Series is read before a save so the saved number and the advance of one can be checked.
 * SetUp and TearDown wrap every test so the culture and open forms never carry over.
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
    /// <summary>
    /// One fixture for all trip screens. Tests share no state but the culture saved in before, and
    /// each seeds its own masters, so queries keyed on the suffix find only that test's rows.
    /// </summary>
    [TestFixture]
    public class TripTests
    {
        /// <summary>
        /// Culture of the thread before SetUp, put back by TearDown; it is saved again before every
        /// test.
        /// </summary>
        CultureInfo before;

        // The program parses its dd/MM/yyyy pickers in the machine's culture: day first, with a slash.
        [SetUp]
        public void Culture() { before = Thread.CurrentThread.CurrentCulture; Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB"); }

        /// <summary>
        /// Runs after every test, passed or failed, so screens left open and the en-GB culture do
        /// not reach the next test.
        /// </summary>
        [TearDown]
        public void Close() { Ui.CloseAll(); Thread.CurrentThread.CurrentCulture = before; }

        // The masters a trip names, of this test only: a vehicle (with its owner), a party,
        // two locations with a route between them and a material.
        public class M { public string U, Veh, Party, From, To, Mat; }

        /// <summary>
        /// Inserts one set of masters named by a six-character suffix. For example, suffix A1B2C3
        /// gives vehicle UP32A1B2C3, party TPA1B2C3, locations FROMA1B2C3 and TOA1B2C3, and
        /// material MATA1B2C3. Party names are always "NAME " plus the id, which the fill helpers
        /// and asserts rebuild the same way.
        /// </summary>
        public static M Seed()
        {
            // Six characters of a new GUID, upper-cased, keep repeated runs against the same
            // database from colliding on master keys.
            string u = Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
            M m = new M { U = u, Veh = "UP32" + u, Party = "TP" + u, From = "FROM" + u, To = "TO" + u, Mat = "MAT" + u };
            // The party goes in first because the vehicle names it as owner; the INTRA/INTER tests
            // later change StateType on this row.
            Db.Exec("insert into PCSNP_PARTYMASTER (PartyId, PartyName, City, GroupType, PartyForm, Status, StateType) values (@i, @n, 'LUCKNOW', 'SUNDRY DEBTORS', 'PARTY', 'Active', 'SGST')", "@i", m.Party, "@n", "NAME " + m.Party);
            Db.Exec("insert into PCSNP_VEHICLEMASTER (VEHICLENO, VEHICLETYPE, VEHICLEOWNERID, VEHICLEOWNER, VEHICLESTATUS) values (@v, 'TRUCK', @o, @on, 'Active')", "@v", m.Veh, "@o", m.Party, "@on", "NAME " + m.Party);
            Db.Exec("insert into PCSNP_PRODUCTMASTER (PRODUCTID, PRODUCTNAME, TYPE, UOM) values (@i, @n, 'MATERIAL', 'MT')", "@i", m.Mat, "@n", m.Mat);
            Db.Exec("insert into PCSNP_LOCATION (Location) values (@a)", "@a", m.From);
            Db.Exec("insert into PCSNP_LOCATION (Location) values (@a)", "@a", m.To);
            // One route From to To for vehicle type TRUCK. The other-trip test reads its rates
            // back: TRFP 150 in detail cell 6, TRTP 160 in TH_TTripRate, and TRVP 170 in
            // txtVehTripRate and TH_VehPTripRate.
            Db.Exec("insert into PCSNP_ROUTE (FROMLOCATION, TOLOCATION, VEHICLETYPE, TRFP, TRTP, TRVP, DISTANCE) values (@f, @t, 'TRUCK', 150, 160, 170, '20')", "@f", m.From, "@t", m.To);
            return m;
        }

        /// <summary>
        /// Clicks a menu item or button on the login form while collecting any messages. If one
        /// appeared, it fails naming the form type and the messages; otherwise it returns the open
        /// form of type T.
        /// </summary>
        public static T Open<T>(LOGIN login, string item) where T : Form
        {
            List<string> said = Dialogs.Answer(() => Ui.Click(login, item));
            Assert.That(said, Is.Empty, "opening " + typeof(T).Name + " said: " + string.Join(" / ", said));
            return Ui.Open<T>();
        }

        /// <summary>
        /// Reads the Reference_No stored for a transaction description in the session this fixture
        /// uses. The screens show it as the next number, and a save raises it by one, as the tests
        /// assert with next + 1.
        /// </summary>
        static int Series(string description)
        {
            return Convert.ToInt32(Db.Scalar("select Reference_No from PCSNP_TRANSACTION where Transaction_Description=@d and Session='2026-2027'", "@d", description));
        }

        /// <summary>
        /// Validation refusals on these screens show no message box; they set the title of the
        /// form's toolTipTitle ToolTip, which the refusal tests read through this.
        /// </summary>
        static string Tip(Form f) { return Ui.Get<ToolTip>(f, "toolTipTitle").ToolTipTitle; }

        // ---------------- outward trip challan ----------------

        internal static void FillOutward(Form f, M m)
        {
            // Vehicle, both locations, transporter id and name, material, quantity 12 and rate
            // 450. The saved row is checked against these, with 12 in TH_QUANTITY and 450 in
            // TH_RATE.
            Ui.Type(f, "txtVEHICLENO", m.Veh);
            Ui.Type(f, "txtFROMLOCATION", m.From);
            Ui.Type(f, "txtTOLOCATION", m.To);
            Ui.Type(f, "txtTRANSPORTID", m.Party);
            Ui.Type(f, "txtTRANSPORTNAME", "NAME " + m.Party);
            Ui.Type(f, "txtMATERIAL", m.Mat);
            Ui.Type(f, "txtQTY", "12");
            Ui.Type(f, "txtTRIPRATE", "450");
        }

        static DataTable Outward(M m)
        {
            // Only rows of the seeded vehicle with type 'Outward TH', whatever their status, so a
            // deleted challan is still found with TH_THStatus 'D'.
            return Db.Table("select * from PCSNP_TRIPHISTORY where TH_VehicleNo=@v and TH_Type='Outward TH'", "@v", m.Veh);
        }

        // Modify mode: the number typed into the search box, the box left, Enter on the list.
        static void FindOutward(Form f, string no)
        {
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Ui.Type(f, "txtSEARCHBUILTYNO", no);
            Assert.That(Dialogs.Answer(() =>
            {
                // The handlers are called directly with the form as sender, in the order a user
                // triggers them, and the assert requires that neither shows a message.
                Ui.Call(f, "txtSEARCHBUILTYNO_Leave", f, EventArgs.Empty);
                Ui.Call(f, "dgvSearchBuiltyNo_KeyDown", f, new KeyEventArgs(Keys.Enter));
            }), Is.Empty);
        }

        [Test]
        public void OutwardTripSavesWithSeriesNumberModifiesAndDeletes()
        {
            LOGIN login = App.SignIn();
            TRIPHISTORYOUTWARD f = Open<TRIPHISTORYOUTWARD>(login, "tRIPHISTORYOUTWARDToolStripMenuItem");
            // Read before the save, so next is both the number the screen shows and the one the
            // save consumes.
            int next = Series("OUTWARD TRIP HISTORY");
            Assert.That(Ui.Get<TextBox>(f, "txtBILTYNO").Text, Is.EqualTo(next.ToString()), "GETTRIPSERIES shows the next number");
            M m = Seed();
            FillOutward(f, m);
            // The one-element array means the save showed this message and nothing else.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "TRIP HISTORY CHALLAN SAVED SUCCESSFULLY" }));
            DataTable t = Outward(m);
            Assert.That(t.Rows.Count, Is.EqualTo(1));
            // TH_No is the prefix TH joined to the series number; for example, next 57 gives TH57.
            // Status 'C' marks the live row, while delete later turns it to 'D'.
            Assert.That(t.Rows[0]["TH_No"], Is.EqualTo("TH" + next));
            Assert.That(t.Rows[0]["TH_Prefix"], Is.EqualTo("TH"));
            Assert.That(t.Rows[0]["TH_THStatus"], Is.EqualTo("C"));
            Assert.That(t.Rows[0]["TH_TransporterId"], Is.EqualTo(m.Party));
            Assert.That(t.Rows[0]["TH_FLocation"], Is.EqualTo(m.From));
            Assert.That(Convert.ToDecimal(t.Rows[0]["TH_QUANTITY"]), Is.EqualTo(12m));
            Assert.That(Convert.ToDecimal(t.Rows[0]["TH_RATE"]), Is.EqualTo(450m));
            Assert.That(Series("OUTWARD TRIP HISTORY"), Is.EqualTo(next + 1), "the series advanced");

            // Modify: the challan found by its number and loaded, saved with a new rate and
            // another party; it stays one live trip, now of that party.
            M c = Seed();
            // Loading the challan back must refill transporter, vehicle, quantity, rate and date
            // from the saved row before anything is changed.
            FindOutward(f, "TH" + next);
            Assert.That(Ui.Get<TextBox>(f, "txtTRANSPORTID").Text, Is.EqualTo(m.Party));
            Assert.That(Ui.Get<TextBox>(f, "txtVEHICLENO").Text, Is.EqualTo(m.Veh));
            Assert.That(Convert.ToDecimal(Ui.Get<TextBox>(f, "txtQTY").Text), Is.EqualTo(12m));
            Assert.That(Convert.ToDecimal(Ui.Get<TextBox>(f, "txtTRIPRATE").Text), Is.EqualTo(450m));
            // Both sides are cut to the date, so only the day on the picker has to match the
            // stored TH_Date.
            Assert.That(Ui.Get<DateTimePicker>(f, "dateBilty").Value.Date, Is.EqualTo(Convert.ToDateTime(t.Rows[0]["TH_Date"]).Date));
            // Only party and rate are retyped; vehicle, locations and quantity stay as loaded,
            // which the TH_FLocation assert below checks.
            Ui.Type(f, "txtTRANSPORTID", c.Party);
            Ui.Type(f, "txtTRANSPORTNAME", "NAME " + c.Party);
            Ui.Type(f, "txtTRIPRATE", "475");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "TRIP HISTORY CHALLAN UPDATED SUCCESSFULLY" }));
            // Filtering on status 'C' makes the count of 1 prove the update left exactly one live
            // row under the number.
            t = Db.Table("select * from PCSNP_TRIPHISTORY where TH_No=@n and TH_Type='Outward TH' and TH_THStatus='C'", "@n", "TH" + next);
            Assert.That(t.Rows.Count, Is.EqualTo(1));
            Assert.That(t.Rows[0]["TH_TransporterId"], Is.EqualTo(c.Party));
            // The vehicle provider follows the transporter typed on the screen, though the vehicle
            // master still names the first party as owner.
            Assert.That(t.Rows[0]["TH_VehicleProviderId"], Is.EqualTo(c.Party));
            Assert.That(Convert.ToDecimal(t.Rows[0]["TH_RATE"]), Is.EqualTo(475m));
            Assert.That(t.Rows[0]["TH_FLocation"], Is.EqualTo(m.From), "the loaded values saved back");

            // TRANSACTION HISTORY DETAIL (outward trips by provider, both parties' range) lists it once, under the new party.
            DateTime day = Convert.ToDateTime(t.Rows[0]["TH_Date"]).Date;
            // The report takes a from/to id range, so the two ids are sorted ordinally to give a
            // low bound and a high bound.
            string[] ids = new[] { m.Party, c.Party }.OrderBy(i => i, StringComparer.Ordinal).ToArray();
            TRIPHISTORYDETAIL d = Open<TRIPHISTORYDETAIL>(login, "tRANSACTIONHISTORYDETAILToolStripMenuItem");
            // Trip type OTH, report type VEHICLE PROVIDER, and both dates on the trip's day narrow
            // the report to the two seeded parties' trips of that day.
            ReportTests.Pick(d, "cmbTHTYPE", "OTH");
            Ui.Get<ComboBox>(d, "cmbREPORTTYPE").SelectedItem = "VEHICLE PROVIDER";
            Ui.Type(d, "txtFVNO", ids[0]);
            Ui.Type(d, "txtTVNO", ids[1]);
            ReportTests.Dates(d, day, day);
            var rd = ReportTests.Show<REPORT.TRIPHISTORYDETAILFORM>(d);
            // A count of exactly 1 shows the modify left no second copy listed under the old
            // party.
            Assert.That(ReportTests.Col(rd, "TH_No").Count(n => n == "TH" + next), Is.EqualTo(1));
            Assert.That(ReportTests.Row(rd, "TH_No", "TH" + next)["TH_VehicleProviderId"], Is.EqualTo(c.Party));

            // Delete.
            FindOutward(f, "TH" + next);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE")), Is.EqualTo(new[] { "TRIP HISTORY CHALLAN DELETED SUCCESSFULLY" }));
            // Delete marks the row 'D' instead of removing it, so Outward still returns the row.
            Assert.That(Outward(m).Rows[0]["TH_THStatus"], Is.EqualTo("D"));
        }

        [Test]
        public void OutwardTripRefusesUnknownFuelAndLocationAndKeepsABilledChallan()
        {
            LOGIN login = App.SignIn();
            TRIPHISTORYOUTWARD f = Open<TRIPHISTORYOUTWARD>(login, "tRIPHISTORYOUTWARDToolStripMenuItem");
            M m = Seed();
            FillOutward(f, m);
            // An unknown fuel type on an otherwise valid challan leaves the fuel check as the only
            // thing that can stop the save.
            Ui.Type(f, "txtFUELTYPE", "NOFUEL" + m.U);
            // The refusal shows no message box: it shows WRONG INPUT in the tooltip title and
            // moves focus to the offending box, as the next two asserts check.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty);
            Assert.That(Tip(f), Is.EqualTo("WRONG INPUT"));
            Assert.That(f.ActiveControl, Is.SameAs(Ui.Get<TextBox>(f, "txtFUELTYPE")), "FUEL TYPE DOESN'T EXIST");
            // The fuel box is emptied, not corrected, so an empty fuel type must pass and the next
            // refusal can only come from the bad to-location.
            Ui.Type(f, "txtFUELTYPE", "");
            Ui.Type(f, "txtTOLOCATION", "NOWHERE" + m.U);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty);
            Assert.That(f.ActiveControl, Is.SameAs(Ui.Get<TextBox>(f, "txtTOLOCATION")), "TO LOCATION DOESN'T EXIST");
            Assert.That(Outward(m).Rows.Count, Is.EqualTo(0), "nothing saved");

            // A challan taken into a bill is not deleted.
            Ui.Type(f, "txtTOLOCATION", m.To);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "TRIP HISTORY CHALLAN SAVED SUCCESSFULLY" }));
            string no = Outward(m).Rows[0]["TH_No"].ToString();
            // Setting TH_CTB to 'Y' straight in the table is enough for delete to refuse with the
            // bill message and leave the status 'C'.
            Db.Exec("update PCSNP_TRIPHISTORY set TH_CTB='Y' where TH_VehicleNo=@v and TH_Type='Outward TH'", "@v", m.Veh);
            FindOutward(f, no);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE")), Is.EqualTo(new[] { "YOU CAN'T DELETE THIS CHALLAN..BECAUSE OF IT HAS BEEN USED IN EITHER OUTWARD BILL OR INWARD BILL" }));
            Assert.That(Outward(m).Rows[0]["TH_THStatus"], Is.EqualTo("C"));
        }

        // ---------------- inward trips ----------------

        static void AddInwardTrip(Form f, M m, string qty, string rate)
        {
            // Fills one line with 2 trips and the given quantity and rate, then adds it. The grid
            // multiplies trips by quantity, so quantity 10 shows as 20 in cell 8 and is saved as
            // TH_QUANTITY 20.
            Ui.Type(f, "txtFROMLOCATION", m.From);
            Ui.Type(f, "txtTOLOCATION", m.To);
            Ui.Type(f, "txtMATERIAL", m.Mat);
            Ui.Type(f, "txtTOTTRIP", "2");
            Ui.Type(f, "txtQTY", qty);
            Ui.Type(f, "txtTRIPRATE", rate);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADDTHTRIP")), Is.Empty);
        }

        static DataTable Inward(M m, string type)
        {
            // Rows of one type under invoice INV plus the suffix, in TH_ID order so row 0 is the
            // first line added. 'Inward TH' gives the trip lines, and 'ASITH' gives the single
            // account row saved with them.
            return Db.Table("select * from PCSNP_TRIPHISTORY where TH_Type=@t and TH_InwardInvoiceNo=@i order by TH_ID", "@t", type, "@i", "INV" + m.U);
        }

        [Test]
        public void InwardTripAddsRowsSavesLoadsAndDeletes()
        {
            LOGIN login = App.SignIn();
            TRIPHISTORYINWARD f = Open<TRIPHISTORYINWARD>(login, "tRIPHISTORYINWARDToolStripMenuItem");
            // Inward trips keep their own series, and the saved number takes the IB prefix instead
            // of TH.
            int next = Series("Inward Reference");
            Assert.That(Ui.Get<TextBox>(f, "txtTRIPNO").Text, Is.EqualTo(next.ToString()));
            M m = Seed();
            Ui.Type(f, "txtINVOICENO", "INV" + m.U);
            Ui.Type(f, "txtVEHICLENO", m.Veh);
            Ui.Type(f, "txtVEHPROID", m.Party);
            Ui.Type(f, "txtVEHPRONAME", "NAME " + m.Party);
            AddInwardTrip(f, m, "10", "50");
            DataGridView g = Ui.Get<DataGridView>(f, "dgvTHDETAIL");
            Assert.That(g.Rows.Count, Is.EqualTo(1));
            Assert.That(Convert.ToDecimal(g.Rows[0].Cells[8].Value), Is.EqualTo(20m), "trips x quantity");
            // The second line is dated yesterday; the grid count of 2 shows it was added beside
            // the first, not over it.
            Ui.Get<DateTimePicker>(f, "dateTrip").Value = DateTime.Today.AddDays(-1);
            AddInwardTrip(f, m, "5", "40");
            Assert.That(g.Rows.Count, Is.EqualTo(2));

            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "INWARD TRIP HISTORY RECORD SAVED SUCCESSFULLY" }));
            DataTable t = Inward(m, "Inward TH");
            Assert.That(t.Rows.Count, Is.EqualTo(2));
            Assert.That(t.Rows[0]["TH_No"], Is.EqualTo("IB" + next));
            Assert.That(t.Rows[0]["TH_VehicleNo"], Is.EqualTo(m.Veh));
            Assert.That(Convert.ToDecimal(t.Rows[0]["TH_QUANTITY"]), Is.EqualTo(20m));
            Assert.That(Convert.ToDecimal(t.Rows[1]["TH_RATE"]), Is.EqualTo(40m));
            // Two trip lines give exactly one account row for the invoice.
            Assert.That(Inward(m, "ASITH").Rows.Count, Is.EqualTo(1), "the account row");
            Assert.That(Series("Inward Reference"), Is.EqualTo(next + 1));

            // Load and delete.
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            // The header loads up to its dates: Mono's DateTimePicker takes only text in its own
            // format, so the rest of LOADTRIPDETAIL stops there (see the report).
            Dialogs.Answer(() => Ui.Type(f, "txtTRIPNO", "IB" + next));
            Assert.That(Ui.Get<TextBox>(f, "txtINVOICENO").Text, Is.EqualTo("INV" + m.U));
            // The delete's messages are not checked; the outcome is judged from the status of
            // every trip line and of the account row.
            Dialogs.Answer(() => Ui.Click(f, "btnDELETE"));
            Assert.That(Inward(m, "Inward TH").Rows.Cast<DataRow>().Select(r => r["TH_THStatus"].ToString()), Is.All.EqualTo("D"));
            Assert.That(Inward(m, "ASITH").Rows[0]["TH_THStatus"], Is.EqualTo("D"));
        }

        [Test]
        public void InwardTripRefusesUnknownLocationAndASaveWithoutTrips()
        {
            LOGIN login = App.SignIn();
            TRIPHISTORYINWARD f = Open<TRIPHISTORYINWARD>(login, "tRIPHISTORYINWARDToolStripMenuItem");
            M m = Seed();
            Ui.Type(f, "txtINVOICENO", "INV" + m.U);
            Ui.Type(f, "txtVEHICLENO", m.Veh);
            Ui.Type(f, "txtVEHPROID", m.Party);
            Ui.Type(f, "txtFROMLOCATION", "NOWHERE" + m.U);
            Ui.Type(f, "txtTOLOCATION", m.To);
            Ui.Type(f, "txtMATERIAL", m.Mat);
            // The add is refused for the unknown from-location: no line reaches the grid, and
            // focus goes to the from-location box.
            Dialogs.Answer(() => Ui.Click(f, "btnADDTHTRIP"));
            Assert.That(Ui.Get<DataGridView>(f, "dgvTHDETAIL").Rows.Count, Is.EqualTo(0));
            Assert.That(f.ActiveControl, Is.SameAs(Ui.Get<TextBox>(f, "txtFROMLOCATION")), "FROM LOCATION DOESN'T EXIST");
            // With the grid empty and the party still valid, save is refused by message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "MUST BE ONE TRIP DETAIL IN A TRIP" }));
            Ui.Type(f, "txtVEHPROID", "NOPARTY" + m.U);
            // With the party made unknown, the same empty-grid save shows no message and sets
            // WRONG INPUT instead, so the party check runs before the trip-count check.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty);
            Assert.That(Tip(f), Is.EqualTo("WRONG INPUT"), "PARTY DOESN'T EXIST");
            Assert.That(Inward(m, "Inward TH").Rows.Count, Is.EqualTo(0));
        }

        [Test]
        public void InwardTripPicksAVehicleFromOutwardTrips()
        {
            LOGIN login = App.SignIn();
            // Two outward trips typed on the outward trip screen, each of its own vehicle and party
            // (the first INTRA, the second INTER).
            M[] ms = { Seed(), Seed() };
            // The state types decide which tax codes the inward screen offers once each trip is
            // picked; only the INTER party must offer IGST18.
            Db.Exec("update PCSNP_PARTYMASTER set StateType='INTRA' where PartyId=@p", "@p", ms[0].Party);
            Db.Exec("update PCSNP_PARTYMASTER set StateType='INTER' where PartyId=@p", "@p", ms[1].Party);
            TRIPHISTORYOUTWARD o = Open<TRIPHISTORYOUTWARD>(login, "tRIPHISTORYOUTWARDToolStripMenuItem");
            foreach (M m in ms)
            {
                FillOutward(o, m);
                // TRUCK is set on each outward challan so the inward save below can be checked for
                // carrying the vehicle type over.
                Ui.Get<ComboBox>(o, "cmbVEHICLETYPE").Text = "TRUCK";
                Assert.That(Dialogs.Answer(() => Ui.Click(o, "btnSAVE")), Is.EqualTo(new[] { "TRIP HISTORY CHALLAN SAVED SUCCESSFULLY" }));
            }
            TRIPHISTORYINWARD f = Open<TRIPHISTORYINWARD>(login, "tRIPHISTORYINWARDToolStripMenuItem");
            // The inward date is moved three days back before searching; the picker must still
            // list both outward trips, or First below throws.
            Ui.Get<DateTimePicker>(f, "dateTrip").Value = DateTime.Today.AddDays(-3);
            foreach (M m in ms)
            {
                // The vehicle box is cleared before each search so the previous pick is not left
                // in it.
                Ui.Type(f, "txtVEHICLENO", "");
                Assert.That(Dialogs.Answer(() => Ui.Click(f, "pbSearch")), Is.Empty);
                // The search opens the conversion picker as a separate form, and a double-click on
                // its grid copies that trip's vehicle and party into the inward screen.
                OUTWARDTRIPHISTORYCONVERTTOINWARD p = Ui.Open<OUTWARDTRIPHISTORYCONVERTTOINWARD>();
                DataGridView g = Ui.Get<DataGridView>(p, "dgvTRIP");
                DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["TH_VehicleNo"].Value.ToString() == m.Veh);
                // Column 0 of the row found by vehicle number is passed, with the grid as sender,
                // to the double-click handler.
                Ui.Call(p, "dgvTRIP_CellDoubleClick", g, new DataGridViewCellEventArgs(0, row.Index));
                Assert.That(Ui.Get<TextBox>(f, "txtVEHICLENO").Text, Is.EqualTo(m.Veh));
                Assert.That(Ui.Get<TextBox>(f, "txtVEHPROID").Text, Is.EqualTo(m.Party));
                Assert.That(Ui.Get<TextBox>(f, "txtVEHPRONAME").Text, Is.EqualTo("NAME " + m.Party));
                // The first pick (INTRA) must not offer IGST18 and the second (INTER) must, so the
                // tax list is rebuilt on every pick.
                Assert.That(Ui.Get<ComboBox>(f, "cmbTAX").FindStringExact("IGST18") >= 0, Is.EqualTo(m == ms[1]), "the picked party's taxes");
            }
            // The INTER trip, picked last, is saved with IGST and its vehicle's type.
            ComboBox tax = Ui.Get<ComboBox>(f, "cmbTAX");
            tax.SelectedIndex = tax.FindStringExact("IGST18");
            // The invoice number uses the second master's suffix so Inward finds the saved line by
            // it.
            Ui.Type(f, "txtINVOICENO", "INV" + ms[1].U);
            AddInwardTrip(f, ms[1], "10", "50");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "INWARD TRIP HISTORY RECORD SAVED SUCCESSFULLY" }));
            DataRow saved = Inward(ms[1], "Inward TH").Rows[0];
            Assert.That(new[] { saved["TH_TAXCODE"], saved["TH_VehicleType"] }, Is.EqualTo(new[] { "IGST18", "TRUCK" }));
        }
        [Test]
        public void InwardTripModifyReplacesTheClickedLineWithItsSavedTax()
        {
            LOGIN login = App.SignIn();
            TRIPHISTORYINWARD f = Open<TRIPHISTORYINWARD>(login, "tRIPHISTORYINWARDToolStripMenuItem");
            int next = Series("Inward Reference");
            M m = Seed();
            Db.Exec("update PCSNP_PARTYMASTER set StateType='INTER' where PartyId=@p", "@p", m.Party);
            Ui.Type(f, "txtINVOICENO", "INV" + m.U);
            Ui.Type(f, "txtVEHICLENO", m.Veh);
            TextBox party = Ui.Get<TextBox>(f, "txtVEHPROID");
            Ui.Type(f, "txtVEHPROID", m.Party);
            // KeyUp and then KeyDown with Return run as for a typed id followed by Enter. They
            // come before the tax is chosen, so the list searched for IGST18 is the typed party's
            // list.
            Ui.Call(f, "txtVEHPROID_KeyUp", party, new KeyEventArgs(Keys.A));
            Ui.Call(f, "txtVEHPROID_KeyDown", party, new KeyEventArgs(Keys.Return));
            ComboBox tax = Ui.Get<ComboBox>(f, "cmbTAX");
            tax.SelectedIndex = tax.FindStringExact("IGST18");
            AddInwardTrip(f, m, "10", "50");
            Ui.Get<DateTimePicker>(f, "dateTrip").Value = DateTime.Today.AddDays(-1);
            AddInwardTrip(f, m, "5", "40");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "INWARD TRIP HISTORY RECORD SAVED SUCCESSFULLY" }));

            // Later, on a fresh screen (its tax list is of INTRA parties until the INTER trip loads):
            // the second line's rate changed.
            f.Close();
            f = Open<TRIPHISTORYINWARD>(login, "tRIPHISTORYINWARDToolStripMenuItem");
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Assert.That(Dialogs.Answer(() => Ui.Type(f, "txtTRIPNO", "IB" + next)), Is.Empty);
            // Finding IGST18 after the load, on a fresh screen, shows the load rebuilt the list
            // for the saved INTER party.
            Assert.That(Ui.Get<ComboBox>(f, "cmbTAX").FindStringExact("IGST18"), Is.GreaterThanOrEqualTo(0), "the loaded party's taxes");
            DataGridView g = Ui.Get<DataGridView>(f, "dgvTHDETAIL");
            Assert.That(g.Rows.Count, Is.EqualTo(2));
            // Column 3 of grid row 1 picks the second line (quantity 5, rate 40) for editing and
            // puts its saved tax back in the combo.
            Ui.Call(f, "dgvTHDETAIL_CellClick", g, new DataGridViewCellEventArgs(3, 1));
            Assert.That(Ui.Get<ComboBox>(f, "cmbTAX").Text, Is.EqualTo("IGST18"), "the line's saved tax");
            Ui.Type(f, "txtTRIPRATE", "45");
            // Adding while a line is picked replaces it instead of appending, so the grid keeps
            // two rows.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADDTHTRIP")), Is.Empty);
            Assert.That(g.Rows.Count, Is.EqualTo(2), "the line replaced");
            // Saved with a ledger date of its own: the lines keep the invoice date, the account row takes the ledger date.
            Ui.Get<CheckBox>(f, "chkSLD").Checked = false;
            Ui.Get<DateTimePicker>(f, "dateLedgerEntry").Value = DateTime.Today.AddDays(-5);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "INWARD TRIP HISTORY RECORD UPDATED SUCCESSFULLY" }));
            // Ordering by rate puts the edited 45 line before the untouched 50 line.
            DataTable t = Db.Table("select * from PCSNP_TRIPHISTORY where TH_Type='Inward TH' and TH_InwardInvoiceNo=@i and TH_THStatus='C' order by TH_RATE", "@i", "INV" + m.U);
            Assert.That(t.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["TH_RATE"])), Is.EqualTo(new[] { 45m, 50m }));
            Assert.That(t.Rows.Cast<DataRow>().Select(r => r["TH_TAXCODE"].ToString()), Is.All.EqualTo("IGST18"));
            // The 45 line holds 2 trips x 5 = 10, x 45 = 450 taxable, and 18% of 450 = 81.
            Assert.That(Convert.ToDecimal(t.Rows[0]["TH_TAX"]), Is.EqualTo(81m), "18% of 2 trips x 5 x 45");
            Assert.That(t.Rows.Cast<DataRow>().Select(r => Convert.ToDateTime(r["TH_Date"]).Date), Is.All.EqualTo(DateTime.Today), "the invoice date");
            Assert.That(Convert.ToDateTime(Db.Scalar("select TH_Date from PCSNP_TRIPHISTORY where TH_Type='ASITH' and TH_No=@n", "@n", "IB" + next)).Date, Is.EqualTo(DateTime.Today.AddDays(-5)));

            // An INTRA party's trip loaded next offers the INTRA taxes.
            M n = Seed();
            Db.Exec("update PCSNP_PARTYMASTER set StateType='INTRA' where PartyId=@p", "@p", n.Party);
            // The trip row is written straight to the table with zero tax fields, which is enough
            // for the load to find it by number and fill its party.
            Db.Exec("insert into PCSNP_TRIPHISTORY (TH_No, TH_Date, TH_LEDGERENTRYDATE, TH_VehicleNo, TH_VehicleProviderId, TH_TAX, TH_TAXAMT, TH_NONTAXAMT, TH_Type, TH_THStatus, Session, SubFirm, Firm) values (@n, @d, @d, @v, @p, 0, 0, 0, 'Inward TH', 'C', '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT')",
                "@n", "IBI" + n.U, "@d", DateTime.Today, "@v", n.Veh, "@p", n.Party);
            Assert.That(Dialogs.Answer(() => Ui.Type(f, "txtTRIPNO", "IBI" + n.U)), Is.Empty);
            Assert.That(Ui.Get<TextBox>(f, "txtVEHPROID").Text, Is.EqualTo(n.Party));
            ComboBox list = Ui.Get<ComboBox>(f, "cmbTAX");
            // GST18 present and IGST18 absent show the list was rebuilt again for the INTRA party
            // after the INTER one.
            Assert.That(new[] { list.FindStringExact("GST18") >= 0, list.FindStringExact("IGST18") >= 0 }, Is.EqualTo(new[] { true, false }), "the INTRA party's taxes");
        }

        // ---------------- other trips ----------------

        static void AddSlip(Form f, M m, string slip)
        {
            // Locations go into the editable combos through Text, then slip, quantity 10 and rate
            // 25; 10 x 25 gives the 250 asserted in cell 28 and TH_AMOUNT.
            Ui.Get<ComboBox>(f, "cmbFROMLOCATION").Text = m.From;
            Ui.Get<ComboBox>(f, "cmbTOLOCATION").Text = m.To;
            Ui.Type(f, "txtSLIPNO", slip);
            Ui.Type(f, "txtQUANTITYD", "10");
            Ui.Type(f, "txtRATED", "25");
        }

        [Test]
        public void OtherTripAddsSlipWithRouteRateSavesAndDeletes()
        {
            LOGIN login = App.SignIn();
            // Opened through a button on the login form. It draws on the same OUTWARD TRIP HISTORY
            // series and TH prefix as the challan screen.
            OUTWARDTRIPHISTORY_OTHER_ f = Open<OUTWARDTRIPHISTORY_OTHER_>(login, "btnTRIPHISTORYOTHER");
            int next = Series("OUTWARD TRIP HISTORY");
            Assert.That(Ui.Get<TextBox>(f, "txtTRIPNO").Text, Is.EqualTo(next.ToString()));
            M m = Seed();
            Ui.Type(f, "txtVEHICLENO", m.Veh);
            Ui.Type(f, "txtVEHPROID", m.Party);
            AddSlip(f, m, "S" + m.U);
            // Either format of 170 is accepted; it is the route's TRVP for TRUCK, filled once
            // route and vehicle are known.
            Assert.That(Ui.Get<TextBox>(f, "txtVehTripRate").Text, Is.EqualTo("170.00").Or.EqualTo("170"), "the route rate for the vehicle type");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADDTHTRIP")), Is.Empty);
            DataGridView g = Ui.Get<DataGridView>(f, "dgvTHDETAIL");
            Assert.That(g.Rows.Count, Is.EqualTo(1));
            // Cell 6 holds 150, the route's TRFP.
            Assert.That(Convert.ToDecimal(g.Rows[0].Cells[6].Value), Is.EqualTo(150m));
            Assert.That(Convert.ToDecimal(g.Rows[0].Cells[28].Value), Is.EqualTo(250m), "amount = quantity x rate");

            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "OUTWARD TRIP HISTORY RECORD SAVED SUCCESSFULLY" }));
            DataTable t = Db.Table("select * from PCSNP_TRIPHISTORY where TH_Type='Outward TH(O)' and TH_VehicleNo=@v", "@v", m.Veh);
            Assert.That(t.Rows.Count, Is.EqualTo(1));
            Assert.That(t.Rows[0]["TH_No"], Is.EqualTo("TH" + next));
            Assert.That(t.Rows[0]["TH_SlipNo"], Is.EqualTo("S" + m.U));
            Assert.That(Convert.ToDecimal(t.Rows[0]["TH_VehPTripRate"]), Is.EqualTo(170m));
            Assert.That(Convert.ToDecimal(t.Rows[0]["TH_TTripRate"]), Is.EqualTo(160m));
            Assert.That(Convert.ToDecimal(t.Rows[0]["TH_AMOUNT"]), Is.EqualTo(250m));
            Assert.That(Series("OUTWARD TRIP HISTORY"), Is.EqualTo(next + 1));

            // Delete.
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            // Messages from loading the trip by number are not checked.
            Dialogs.Answer(() => Ui.Type(f, "txtTRIPNO", "TH" + next));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE")), Is.EqualTo(new[] { "RECORD DELETED SUCCESSFULLY" }));
            Assert.That(Db.Scalar("select TH_THStatus from PCSNP_TRIPHISTORY where TH_Type='Outward TH(O)' and TH_VehicleNo=@v", "@v", m.Veh), Is.EqualTo("D"));
        }

        [Test]
        public void OtherTripRefusesAnEmptyOrUsedSlipNoAndASaveWithoutTrips()
        {
            LOGIN login = App.SignIn();
            M m = Seed();
            // A live row with slip USED plus the suffix makes that slip number already taken.
            Db.Exec("insert into PCSNP_TRIPHISTORY (TH_No, TH_SlipNo, TH_Type, TH_THStatus, Session, SubFirm, Firm) values (@n, @s, 'Outward TH(O)', 'C', '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT')", "@n", "X" + m.U, "@s", "USED" + m.U);
            OUTWARDTRIPHISTORY_OTHER_ f = Open<OUTWARDTRIPHISTORY_OTHER_>(login, "btnTRIPHISTORYOTHER");
            Ui.Type(f, "txtVEHICLENO", m.Veh);
            AddSlip(f, m, "");
            // An empty slip is refused by message box, while the used slip below is refused
            // silently with the DUPLICATE tooltip; neither adds a grid row.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADDTHTRIP")), Is.EqualTo(new[] { "Slip No. Shouldn't Empty" }));
            Ui.Type(f, "txtSLIPNO", "USED" + m.U);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADDTHTRIP")), Is.Empty);
            Assert.That(Tip(f), Is.EqualTo("DUPLICATE"), "SLIP NO. ALREADY EXIST");
            Assert.That(Ui.Get<DataGridView>(f, "dgvTHDETAIL").Rows.Count, Is.EqualTo(0));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "MUST BE ONE TRIP DETAIL IN A TRIP" }));

            // A new slip no. after the used one: the slip search says it is not found. Two new
            // slips on the same route are two trips.
            Ui.Type(f, "txtSLIPNO", "A" + m.U);
            DataGridView slips = Ui.Get<DataGridView>(f, "dgvSLIPSEARCH");
            // Typing a new slip fills dgvSLIPSEARCH. Every cell's formatted text is searched, so
            // only the not-found text matters, not its column.
            Assert.That(slips.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => c.FormattedValue?.ToString()), Does.Contain("Slip No. Not found"));
            // The slip A line reuses the locations, quantity and rate left from the last AddSlip
            // call; only the slip was retyped.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADDTHTRIP")), Is.Empty);
            AddSlip(f, m, "B" + m.U);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADDTHTRIP")), Is.Empty);
            // Cell 17 holds the slip number, and two lines in add order show the same route does
            // not merge slips.
            Assert.That(Ui.Get<DataGridView>(f, "dgvTHDETAIL").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[17].Value), Is.EqualTo(new[] { "A" + m.U, "B" + m.U }));
        }
        // ---------------- trip history without GST ----------------

        [Test]
        public void TripWithoutGstSavesTripAndPaymentRowsAndDeletes()
        {
            LOGIN login = App.SignIn();
            // Nothing in the program opens this screen: it is constructed as LOGIN constructs
            // its sibling OUTWARDTRIPHISTORY_OTHER_ (owner, then Show).
            OUTWARDTRIPHISTORYWOGST f = new OUTWARDTRIPHISTORYWOGST();
            // The owner is set before Show, and Show runs inside Answer so any message from
            // loading the screen fails the test.
            f.Owner = login;
            Assert.That(Dialogs.Answer(() => f.Show()), Is.Empty);
            int next = Series("OUTWARD TRIP HISTORY");
            Assert.That(Ui.Get<TextBox>(f, "txtTRIPNO").Text, Is.EqualTo(next.ToString()));
            M m = Seed();
            Ui.Type(f, "txtVEHICLENO", m.Veh);
            Ui.Get<ComboBox>(f, "cmbFROMLOCATION").Text = m.From;
            Ui.Get<ComboBox>(f, "cmbTOLOCATION").Text = m.To;
            // No slip number is typed, so the first line is added without one; the second gets S2.
            Ui.Type(f, "txtVehTripRate", "170");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADDTHTRIP")), Is.Empty);
            Assert.That(Ui.Get<DataGridView>(f, "dgvTHDETAIL").Rows.Count, Is.EqualTo(1));
            // A second trip on the same route with its own slip number is a line of its own; it is taken out again.
            Ui.Get<ComboBox>(f, "cmbFROMLOCATION").Text = m.From;
            Ui.Get<ComboBox>(f, "cmbTOLOCATION").Text = m.To;
            Ui.Type(f, "txtSLIPNO", "S2");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADDTHTRIP")), Is.Empty);
            Assert.That(Ui.Get<DataGridView>(f, "dgvTHDETAIL").Rows.Count, Is.EqualTo(2));
            // A content click on column 0 of row 1 takes out the second, unsaved line without a
            // message.
            Assert.That(Dialogs.Answer(() => Ui.Call(f, "dgvTHDETAIL_CellContentClick", Ui.Get<DataGridView>(f, "dgvTHDETAIL"), new DataGridViewCellEventArgs(0, 1))), Is.Empty);
            Assert.That(Ui.Get<DataGridView>(f, "dgvTHDETAIL").Rows.Count, Is.EqualTo(1));
            // An empty name is refused first, before type and amount are looked at.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnPMTRECPTADD")), Is.EqualTo(new[] { "Payment/Receipt Name Shouldn't Empty" }));
            Ui.Get<ComboBox>(f, "cmbPMTRECPTNAME").Text = "DIESEL";
            // A payment picked from the list with no amount typed is refused, the grid left as it was.
            Ui.Get<ComboBox>(f, "cmbPMTRCPTTYPE").Text = "Payment";
            // With a name and a type but no amount, the add is refused and no payment row is
            // added; the later add gives 'PAYMENT' and 500.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnPMTRECPTADD")), Is.EqualTo(new[] { "Payment/Receipt Amount Shouldn't Empty" }));
            Assert.That(Ui.Get<DataGridView>(f, "dgvPMTRECPT").Rows.Count, Is.EqualTo(0));
            Ui.Get<ComboBox>(f, "cmbPMTRCPTTYPE").Text = "PAYMENT";
            Ui.Type(f, "txtPMTRCPTAMT", "500");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnPMTRECPTADD")), Is.Empty);
            Assert.That(Ui.Get<DataGridView>(f, "dgvPMTRECPT").Rows.Count, Is.EqualTo(1));

            List<string> said = Dialogs.Answer(() => Ui.Click(f, "btnSAVE"));
            Assert.That(said.Count, Is.EqualTo(1), string.Join(" / ", said));
            // Only the SAVED SUCCESSFULLY part of the single message is checked.
            Assert.That(said[0], Does.Contain("SAVED SUCCESSFULLY"));
            // This screen saves its trip with type 'TH'. The detail lines go to
            // PCSNP_THPUMPPRDETAIL under the trip number: one 'Trip Detail' row for the remaining
            // line and one 'PR' row for the payment.
            Assert.That(Db.Scalar("select TH_VehicleNo from PCSNP_TRIPHISTORY where TH_Type='TH' and TH_No=@n", "@n", "TH" + next), Is.EqualTo(m.Veh));
            DataTable d = Db.Table("select * from PCSNP_THPUMPPRDETAIL where TH_THNo=@n order by TH_Type", "@n", "TH" + next);
            Assert.That(d.Rows.Cast<DataRow>().Select(r => r["TH_Type"].ToString()), Is.EquivalentTo(new[] { "PR", "Trip Detail" }));
            Assert.That(Series("OUTWARD TRIP HISTORY"), Is.EqualTo(next + 1));

            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Dialogs.Answer(() => Ui.Type(f, "txtTRIPNO", "TH" + next));
            // The trip loaded, a return line added and not yet saved, then the saved line removed:
            // the saved line goes from the table, the unsaved one stays on screen.
            DataGridView lines = Ui.Get<DataGridView>(f, "dgvTHDETAIL");
            Assert.That(lines.Rows.Count, Is.EqualTo(1));
            // The return line swaps the locations, so its cell 5 shows m.To, which tells it apart
            // from the saved line after the removal.
            Ui.Get<ComboBox>(f, "cmbFROMLOCATION").Text = m.To;
            Ui.Get<ComboBox>(f, "cmbTOLOCATION").Text = m.From;
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADDTHTRIP")), Is.Empty);
            Assert.That(lines.Rows.Count, Is.EqualTo(2));
            // Removing row 0, the saved line, deletes its 'Trip Detail' row from the table at
            // once, before any save, as the count of 0 shows.
            Assert.That(Dialogs.Answer(() => Ui.Call(f, "dgvTHDETAIL_CellContentClick", lines, new DataGridViewCellEventArgs(0, 0))), Is.Empty);
            Assert.That(Db.Scalar("select count(*) from PCSNP_THPUMPPRDETAIL where TH_THNo=@n and TH_Type='Trip Detail'", "@n", "TH" + next), Is.EqualTo(0));
            Assert.That(lines.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[5].FormattedValue.ToString()), Is.EqualTo(new[] { m.To }));
            // The same for the payment/receipt lines.
            DataGridView pr = Ui.Get<DataGridView>(f, "dgvPMTRECPT");
            Assert.That(pr.Rows.Count, Is.EqualTo(1));
            Ui.Get<ComboBox>(f, "cmbPMTRECPTNAME").Text = "TOLL";
            Ui.Get<ComboBox>(f, "cmbPMTRCPTTYPE").Text = "Receipt";
            Ui.Type(f, "txtPMTRCPTAMT", "200");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnPMTRECPTADD")), Is.Empty);
            // Row 0 here is the saved DIESEL payment; removing it leaves only the unsaved TOLL
            // receipt, read from cell 2.
            Assert.That(Dialogs.Answer(() => Ui.Call(f, "dgvPMTRECPT_CellContentClick", pr, new DataGridViewCellEventArgs(0, 0))), Is.Empty);
            Assert.That(pr.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].FormattedValue.ToString()), Is.EqualTo(new[] { "TOLL" }));
            // 'Yes' and 'OK' answer the delete's confirmation and the message after it. The
            // collected messages are printed only if the status check fails.
            said = Dialogs.Answer(() => Ui.Click(f, "btnDELETE"), "Yes", "OK");
            Assert.That(Db.Scalar("select TH_THStatus from PCSNP_TRIPHISTORY where TH_Type='TH' and TH_No=@n", "@n", "TH" + next), Is.EqualTo("D"), string.Join(" / ", said));
        }
        // ---------------- bulk update of inward trips ----------------

        [Test]
        public void BulkUpdateOfInwardTripsSetsRateAndQuantityAndRecomputesGst()
        {
            LOGIN login = App.SignIn();
            M m = Seed();
            string no = "IBU" + m.U;
            // One inward trip is inserted straight into the table: 2 trips, quantity 20, rate 50
            // under GST18. An ASITH account row under the same number goes with it.
            Db.Exec("insert into PCSNP_TRIPHISTORY (TH_No, TH_Date, TH_ENTRYDATE, TH_VehicleNo, TH_VehicleProviderId, TH_FLocation, TH_TLocation, TH_TMaterial, TH_TDAYTRIP, TH_QUANTITY, TH_RATE, TH_TAXCODE, TH_Type, TH_THStatus, Session, SubFirm, Firm) values (@n, @d, @d, @v, @p, @f, @t, @m, 2, 20, 50, 'GST18', 'Inward TH', 'C', '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT')",
                "@n", no, "@d", DateTime.Today, "@v", m.Veh, "@p", m.Party, "@f", m.From, "@t", m.To, "@m", m.Mat);
            Db.Exec("insert into PCSNP_TRIPHISTORY (TH_No, TH_ARReceiptNo, TH_Date, TH_BillToId, TH_Type, TH_THStatus, Session, SubFirm, Firm) values (@n, @n, @d, @p, 'ASITH', 'C', '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT')",
                "@n", no, "@d", DateTime.Today, "@p", m.Party);
            UPDATEINWARDTRIPDETAIL f = Open<UPDATEINWARDTRIPDETAIL>(login, "uPDATETRIPHISTORYINWARDBULKToolStripMenuItem");
            Ui.Type(f, "txtVEHICLENO", m.Veh);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSEARCH")), Is.Empty);
            DataGridView g = Ui.Get<DataGridView>(f, "dgvITHDETAIL");
            Assert.That(g.Rows.Count, Is.EqualTo(1));
            // SETRATE puts 60 on the listed rows, then cell 8 is set by hand to 30 as the line's
            // trips x quantity.
            Ui.Type(f, "txtSETRATE", "60");
            Ui.Click(f, "btnSETRATE");
            g.Rows[0].Cells[8].Value = "30";
            // Column 8 holds trips x quantity: APPLY twice keeps it.
            for (int apply = 1; apply <= 2; apply++)
                Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDONE")), Is.Empty);
            // Two APPLY clicks leaving 30 show that APPLY does not multiply cell 8 by the 2 trips
            // again.
            Assert.That(Convert.ToDecimal(g.Rows[0].Cells[8].Value), Is.EqualTo(30m), "quantity after APPLY twice");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnUPDATE")), Is.EqualTo(new[] { "INWARD TRIP UPDATED SUCCESSFULLY" }));
            DataRow r = Db.Table("select * from PCSNP_TRIPHISTORY where TH_No=@n and TH_Type='Inward TH'", "@n", no).Rows[0];
            Assert.That(Convert.ToDecimal(r["TH_RATE"]), Is.EqualTo(60m));
            Assert.That(Convert.ToDecimal(r["TH_QUANTITY"]), Is.EqualTo(30m), "trips x quantity");
            // 30 x 60 = 1800 taxable; 18% of that is 324, split 162 SGST and 162 CGST; 1800 + 324
            // = 2124 for the account row.
            Assert.That(Convert.ToDecimal(r["TH_TAXAMT"]), Is.EqualTo(1800m));
            Assert.That(Convert.ToDecimal(r["TH_TAX"]), Is.EqualTo(324m), "GST18 = SGST 9% + CGST 9%");
            Assert.That(Convert.ToDecimal(r["TH_SGSTAMT"]), Is.EqualTo(162m));
            Assert.That(Convert.ToDecimal(Db.Scalar("select TH_AMOUNT from PCSNP_TRIPHISTORY where TH_No=@n and TH_Type='ASITH'", "@n", no)), Is.EqualTo(2124m), "the account row carries the new total");

            // A trip whose tax code is not among the structures, the first APPLY meets on a fresh screen: 0% and the whole amount non-taxable.
            Db.Exec("update PCSNP_TRIPHISTORY set TH_TAXCODE='OLDTAX' where TH_No=@n and TH_Type='Inward TH'", "@n", no);
            // Reopening and searching again loads the row as updated above, now with quantity 30
            // and code OLDTAX.
            f.Close();
            f = Open<UPDATEINWARDTRIPDETAIL>(login, "uPDATETRIPHISTORYINWARDBULKToolStripMenuItem");
            Ui.Type(f, "txtVEHICLENO", m.Veh);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSEARCH")), Is.Empty);
            g = Ui.Get<DataGridView>(f, "dgvITHDETAIL");
            // The saved row (2 trips, 30 in all) applied again keeps its quantity.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDONE")), Is.Empty);
            // An unknown code gives 0 tax and 0 taxable, so the whole 30 x 60 = 1800 is
            // non-taxable.
            Assert.That(new[] { 11, 12, 13, 14 }.Select(i => Convert.ToDecimal(g.Rows[0].Cells[i].Value)), Is.EqualTo(new[] { 1800m, 0m, 0m, 1800m }), "gross, tax, taxable, non-taxable");
        }
        // ---------------- free-format other-trip sheet ----------------

        [Test]
        public void FreeTripSheetFiltersSetsRateAndLocationAndSaves()
        {
            LOGIN login = App.SignIn();
            M m = Seed();
            foreach (string veh in new[] { m.Veh, "OTHER" + m.U })
                Db.Exec("insert into PCSNP_TRIPHISTORY (TH_No, TH_Date, TH_VehicleNo, TH_VehicleType, TH_FPartyId, TH_FPartyName, TH_TPartyId, TH_TPartyName, TH_FLocation, TH_TLocation, TH_TDAYTRIP, TH_TTripRate, TH_Type, TH_THStatus, Session, SubFirm, Firm) values (@n, @d, @v, 'TRUCK', @p, 'A', @p, 'B', @f, @t, 3, 100, 'Outward TH', 'C', '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT')",
                    "@n", "F" + veh, "@d", DateTime.Today, "@v", veh, "@p", m.Party, "@f", m.From, "@t", m.To);
            // Both inserted rows end in the suffix, which is how cell 1 is matched below to count
            // only this test's rows among any others the search returns.
            OTHFREEREPORT f = Open<OTHFREEREPORT>(login, "fREEREPORTOTHToolStripMenuItem");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "pbSearch")), Is.Empty);
            ADGV.AdvancedDataGridView g = Ui.Get<ADGV.AdvancedDataGridView>(f, "adgvTH");
            Assert.That(g.Rows.Cast<DataGridViewRow>().Count(r => r.Cells[1].Value.ToString().EndsWith(m.U)), Is.EqualTo(2));
            // FilterString is set as a column-header filter would set it, narrowing the grid to
            // the seeded vehicle.
            g.FilterString = "[TH_VehicleNo] = '" + m.Veh + "'";
            Assert.That(g.Rows.Count, Is.EqualTo(1), "the filter picked in the column header");
            // Cell 3 joins the from-party id and name as id(name).
            Assert.That(g.Rows[0].Cells[3].Value, Is.EqualTo(m.Party + "(A)"));
            // The rate and from-location buttons apply to the rows the filter left. The save then
            // writes only those to PCSNP_FREETH.
            Ui.Type(f, "txtTRIPRATE", "99");
            Ui.Click(f, "btnSETRATE");
            Ui.Type(f, "txtFROMLOCATION", "NEWFROM" + m.U);
            Ui.Click(f, "btnSETFROMLOC");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty);
            // The table is read whole, so the count of 1 requires that no rows from earlier saves
            // remain.
            DataTable t = Db.Table("select * from PCSNP_FREETH");
            Assert.That(t.Rows.Count, Is.EqualTo(1), "the scratch table holds the filtered rows only");
            Assert.That(t.Rows[0]["TH_VehicleNo"], Is.EqualTo(m.Veh));
            Assert.That(t.Rows[0]["TH_FLocation"], Is.EqualTo("NEWFROM" + m.U));
            Assert.That(Convert.ToDecimal(t.Rows[0]["TH_TripRate"]), Is.EqualTo(99m));
            // The save leaves the FREETHFORM report open over the same single row.
            REPORT.FREETHFORM v = Ui.Open<REPORT.FREETHFORM>();
            Assert.That(Ui.Get<DataGridView>(v, "dgvFREETH").Rows.Count, Is.EqualTo(1));
        }
    }
}
