/*
 * End-to-end NUnit tests of the vehicle screens. Each test seeds its own party and vehicle rows
 * under random ids and opens a screen through a menu item on the LOGIN form. It then works the
 * screen through its named event handlers and checks the table rows and Crystal Reports data that
 * result. Saved records are reloaded through the SEARCHFORM that a screen's help button shows, and
 * report screens are checked through the ReportDocument in their viewer. SetUp pins the thread
 * culture and TearDown closes the forms and restores it, so every test starts with no screen open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using NUnit.Framework;

namespace TRANSPORTMANAGEMENTSOFTWARE.Tests
{
    [TestFixture]
    public class VehicleTests
    {
        const string Firm = "DEMO TRANSPORT";
        /// <summary>
        /// Culture in force before SetUp changed it; TearDown puts it back so the en-GB setting
        /// ends with each test.
        /// </summary>
        CultureInfo before;

        [SetUp]
        public void Culture() { before = Thread.CurrentThread.CurrentCulture; Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB"); }

        [TearDown]
        public void Close() { Ui.CloseAll(); Thread.CurrentThread.CurrentCulture = before; }

        /// <summary>
        /// Prefix plus the first 8 hex digits of a new GUID, upper-cased: "VO" gives an id such as
        /// "VO3F9A1C2B". Every row a test seeds carries such an id, so queries filtered by it see
        /// only that test's data.
        /// </summary>
        static string Id(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper(); }

        /// <summary>
        /// Seeds an active Creditor party of the PartyMaster form and returns its id. The name is
        /// always "NAME " + id, and the tests compare the name fields the screens fill in against
        /// that form.
        /// </summary>
        static string Party(string prefix)
        {
            string id = Id(prefix);
            Db.Exec("insert into PCSNP_PARTYMASTER(PartyId,PartyName,GroupType,PartyForm,Status) values(@id,@name,'Creditor','PartyMaster','Active')", "@id", id, "@name", "NAME " + id);
            return id;
        }

        /// <summary>A vehicle of owner, its insurance expired on insured (null: none).</summary>
        static string Vehicle(string owner, DateTime? insured = null)
        {
            // A random UP32-prefixed number, so each call seeds a vehicle no earlier run has used.
            string no = Id("UP32");
            // CHKIRD follows insured: "True" with the given INSREGDATE, or "False" with a database
            // null. The expired-document test seeds one vehicle with a past date and one with a
            // future date to check both sides of the expiry.
            Db.Exec("insert into PCSNP_VEHICLEMASTER(VEHICLENO,VEHICLETYPE,VEHICLEOWNERID,VEHICLEOWNER,VOCONTACT,VEHICLESTATUS,VEHICLEUOM,INSREGDATE,CHKIRD) values(@v,'TRUCK',@o,@on,'9000000002','Active','TON',@ins,@chk)",
                "@v", no, "@o", owner, "@on", "NAME " + owner, "@ins", (object)insured ?? DBNull.Value, "@chk", insured.HasValue ? "True" : "False");
            return no;
        }

        /// <summary>
        /// Signs in, clicks the menu item and asserts that no message was shown while the screen
        /// opened; any messages are joined with " / " in the failure text. It then returns the open
        /// form of type T.
        /// </summary>
        static T Open<T>(string menu) where T : Form
        {
            LOGIN login = App.SignIn();
            List<string> said = Dialogs.Answer(() => Ui.Click(login, menu));
            Assert.That(said, Is.Empty, menu + " said: " + string.Join(" / ", said));
            return Ui.Open<T>();
        }

        /// <summary>
        /// Points the DEFAULTFORM row of the given type at form while act runs, then writes the
        /// earlier FormName back in finally, so the default is restored even when act throws. If no
        /// row of that type exists, old is null and both updates change no rows.
        /// </summary>
        static void WithDefaultForm(string type, string form, Action act)
        {
            object old = Db.Scalar("select FormName from PCSNP_DEFAULTFORM where FormType=@t", "@t", type);
            Db.Exec("update PCSNP_DEFAULTFORM set FormName=@f where FormType=@t", "@f", form, "@t", type);
            try { act(); }
            finally { Db.Exec("update PCSNP_DEFAULTFORM set FormName=@f where FormType=@t", "@f", old, "@t", type); }
        }

        /// <summary>
        /// Runs open, which is expected to show a SEARCHFORM. It types key as the search term and
        /// passes a KeyUp to the list filter, then double-clicks the row whose first cell equals
        /// key. First throws when no row matches, which fails the test.
        /// </summary>
        static void Pick(Action open, string key)
        {
            open();
            SEARCHFORM sf = Ui.Open<SEARCHFORM>();
            Ui.Get<TextBox>(sf, "txtSearchTerm").Text = key;
            Ui.Call(sf, "txtSearchTerm_KeyUp", sf, new KeyEventArgs(Keys.A));
            DataGridView g = Ui.Get<DataGridView>(sf, "dgvLIST");
            DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[0].Value) == key);
            // The current cell is moved to the row before the double-click handler is called, as a
            // real double-click would do first.
            g.CurrentCell = row.Cells[0];
            Ui.Call(sf, "dgvLIST_CellDoubleClick", g, new DataGridViewCellEventArgs(0, row.Index));
        }

        /// <summary>Loads record no through the screen's search button (help); the load says nothing.</summary>
        static void Load(Form f, string help, string no)
        {
            // Any message shown while the record loads fails the assertion, and the record number
            // appears in the failure text.
            Assert.That(Dialogs.Answer(() => Pick(() => Ui.Call(f, help, f, EventArgs.Empty), no)), Is.Empty, "loading " + no);
        }

        /// <summary>
        /// Types the number, then sends KeyUp and an Enter KeyDown to the vehicle box, the sequence
        /// a user keying the number and pressing Enter produces. The type and quantity checks in
        /// the vehicle master test rely on this sequence filling in the vehicle's details.
        /// </summary>
        static void PickVehicle(Form f, string vehicle)
        {
            Ui.Type(f, "txtVEHICLENO", vehicle);
            Ui.Call(f, "txtVEHICLENO_KeyUp", Ui.Get<TextBox>(f, "txtVEHICLENO"), new KeyEventArgs(Keys.A));
            Ui.Call(f, "txtVEHICLENO_KeyDown", Ui.Get<TextBox>(f, "txtVEHICLENO"), new KeyEventArgs(Keys.Enter));
        }

        /// <summary>
        /// Takes the ReportDocument bound to crystalReportViewer1 on the open form of type T; the
        /// cast throws if the viewer holds any other kind of source.
        /// </summary>
        static ReportDocument Report<T>() where T : Form
        {
            return (ReportDocument)Ui.Get<CrystalReportViewer>(Ui.Open<T>(), "crystalReportViewer1").ReportSource;
        }

        [Test]
        public void MaintenanceBillWithItemsIsSavedToTheLedgerFoundModifiedAndDeleted()
        {
            // VEHICLEMAINTENANCETWO, the default
            string owner = Party("VO"), v = Vehicle(owner);
            VEHICLEMAINTENANCETWO f = Open<VEHICLEMAINTENANCETWO>("vEHICLEMAINTENANCEToolStripMenuItem");
            // The header click uses row index -1, the value a DataGridView header row has.
            Ui.Call(f, "dgvSETTMODE_CellContentClick", Ui.Get<DataGridView>(f, "dgvSETTMODE"), new DataGridViewCellEventArgs(0, -1)); // a header click on the remove column does nothing
            // A number that is not in the vehicle master: after the add, the item grid is expected
            // to stay empty.
            Ui.Type(f, "txtVEHICLENO", "NOSUCH" + v);
            Ui.Type(f, "txtAMOUNT", "100");
            // Messages from these adds are not checked; only the grid row count shows whether a
            // line was taken.
            Dialogs.Answer(() => Ui.Click(f, "btnADD"));
            Assert.That(Ui.Get<DataGridView>(f, "dgvITEM").Rows.Count, Is.EqualTo(0), "a vehicle that does not exist is refused");
            PickVehicle(f, v);
            Ui.Type(f, "txtAMOUNT", "1500");
            Dialogs.Answer(() => Ui.Click(f, "btnADD"));
            PickVehicle(f, v);
            Ui.Type(f, "txtAMOUNT", "500");
            Ui.Type(f, "txtREMARK", "OIL");
            Dialogs.Answer(() => Ui.Click(f, "btnADD"));
            // The two accepted lines, 1500 and 500, are now on the bill.
            Assert.That(Ui.Get<DataGridView>(f, "dgvITEM").Rows.Count, Is.EqualTo(2));
            // With no owner id the save shows no message and, by the row counts below, writes
            // nothing; the owner and the ledger box are filled next.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty, "no owner: refused");
            Ui.Type(f, "txtVEHPROID", owner);
            Ui.Get<CheckBox>(f, "chkISLEDGER").Checked = true;
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "VEHCILE MAINTENACE RECORD SAVED SUCCESSFULLY" }));

            // One VM row per item line is expected, tied to the owner through TH_BillToId.
            // Ordering by amount makes the check read 500 then 1500.
            DataTable vm = Db.Table("select TH_No,TH_AMOUNT,TH_VehicleNo from PCSNP_TRIPHISTORY where TH_Type='VM' and TH_BillToId=@o order by TH_AMOUNT", "@o", owner);
            Assert.That(vm.Rows.Count, Is.EqualTo(2));
            Assert.That(vm.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["TH_AMOUNT"])), Is.EqualTo(new[] { 500m, 1500m }));
            // Both VM rows share one TH_No, the maintenance number, so the first row's value
            // identifies the whole bill.
            string no = (string)vm.Rows[0]["TH_No"];
            DataTable ar = Db.Table("select TH_DR,TH_CR from PCSNP_TRIPHISTORY where TH_Type='ARVM' and TH_No=@n", "@n", no);
            Assert.That(ar.Rows.Count, Is.EqualTo(1));
            // The single ARVM ledger row debits the bill total: 1500 + 500 = 2000.
            Assert.That(Convert.ToDecimal(ar.Rows[0]["TH_DR"]), Is.EqualTo(2000m));
            Assert.That(Convert.ToDecimal(ar.Rows[0]["TH_CR"]), Is.EqualTo(0m), "this variant takes no settlements (its settlement inputs are hidden)");

            // Modify mode is chosen before the lookup, and the loaded bill is expected to show
            // both lines again.
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Load(f, "pbMAINTENANCEHELP_Click", no);
            Assert.That(Ui.Get<TextBox>(f, "txtMAINTENANCENO").Text, Is.EqualTo(no));
            Assert.That(Ui.Get<DataGridView>(f, "dgvITEM").Rows.Count, Is.EqualTo(2));
            PickVehicle(f, v);
            Ui.Type(f, "txtAMOUNT", "300");
            Ui.Type(f, "txtREMARK", "TYRE");
            // A third line of 300 is added to the loaded bill without any message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "VEHCILE MAINTENACE RECORD UPDATED SUCCESSFULLY" }));
            Assert.That(Db.Table("select TH_AMOUNT from PCSNP_TRIPHISTORY where TH_Type='VM' and TH_No=@n order by TH_AMOUNT", "@n", no).Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[0])), Is.EqualTo(new[] { 300m, 500m, 1500m }));
            // After the update the one ARVM row debits 1500 + 500 + 300 = 2300.
            Assert.That(Convert.ToDecimal(Db.Scalar("select TH_DR from PCSNP_TRIPHISTORY where TH_Type='ARVM' and TH_No=@n", "@n", no)), Is.EqualTo(2300m));
            // The bill is loaded again so that delete acts on the saved state.
            Load(f, "pbMAINTENANCEHELP_Click", no);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE")), Is.EqualTo(new[] { "VEHCILE MAINTENACE RECORD DELETED SUCCESSFULLY" }));
            // Delete is expected to mark every VM row of the number with status D, leaving the
            // rows in place.
            Assert.That(Db.Table("select TH_THStatus from PCSNP_TRIPHISTORY where TH_Type='VM' and TH_No=@n", "@n", no).Rows.Cast<DataRow>().Select(r => r[0]), Is.All.EqualTo("D"));
        }

        [Test]
        public void MaintenanceOneWithSettlementIsSavedAndShownInTheLabourLedger()
        {
            // VEHICLEMAINTENANCEONE
            string owner = Party("VO"), labour = Party("LB"), v = Vehicle(owner);
            // Assigned inside the lambda because the screen must open while the default row names
            // VEHICLEMAINTENANCEONE; the form stays open after the row is restored.
            VEHICLEMAINTENANCEONE f = null;
            WithDefaultForm("VEHICLE MAINTENANCE", "VEHICLEMAINTENANCEONE", () => f = Open<VEHICLEMAINTENANCEONE>("vEHICLEMAINTENANCEToolStripMenuItem"));
            PickVehicle(f, v);
            Ui.Type(f, "txtVEHPROID", owner);
            Ui.Type(f, "txtLABOURID", "NOSUCH" + labour);
            Ui.Type(f, "txtAMOUNT", "900");
            // A labour id that is not in the party master: no message is shown and the owner gets
            // no VM row.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty, "a labour id that does not exist is refused");
            Assert.That(Db.Scalar("select count(*) from PCSNP_TRIPHISTORY where TH_Type='VM' and TH_BillToId=@o", "@o", owner).ToString(), Is.EqualTo("0"));
            Ui.Type(f, "txtLABOURID", labour);
            Ui.Get<ComboBox>(f, "cmbSETTMODE").Text = "Cash";
            Ui.Type(f, "txtSETTAMOUNT", "1000");
            Dialogs.Answer(() => Ui.Click(f, "btnSETTADD"));
            // A 1000 settlement against a 900 bill is refused at save with this message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "YOU CAN'T SETTLE MORE THAN VECHILE MAINETENANCE AMOUNT" }));
            Ui.Get<ComboBox>(f, "cmbSETTMODE").Text = "Cash";
            Ui.Type(f, "txtSETTAMOUNT", "400");
            Dialogs.Answer(() => Ui.Click(f, "btnSETTADD"));
            // With a 400 settlement the save succeeds, so a settlement below the bill amount is
            // accepted.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "VEHCILE MAINTENACE RECORD SAVED SUCCESSFULLY" }));
            DataTable vm = Db.Table("select TH_No,TH_AMOUNT,TH_LabourId from PCSNP_TRIPHISTORY where TH_Type='VM' and TH_BillToId=@o", "@o", owner);
            Assert.That(vm.Rows.Count, Is.EqualTo(1));
            Assert.That(Convert.ToDecimal(vm.Rows[0]["TH_AMOUNT"]), Is.EqualTo(900m));
            // Settlements of a maintenance record are stored with SETTFORM VM under the record's
            // TH_No; exactly one of 400 is expected.
            DataTable sett = Db.Table("select SETTBILLMODE,SETTBILLAMOUNT from PCSNP_SETTBILLMASTER where SETTFORM='VM' and SETTBILLNO=@n", "@n", vm.Rows[0]["TH_No"]);
            Assert.That(sett.Rows.Count, Is.EqualTo(1));
            Assert.That(Convert.ToDecimal(sett.Rows[0]["SETTBILLAMOUNT"]), Is.EqualTo(400m));

            // Only the labour id stays filled, so the ledger that follows is for this labour
            // alone.
            Ui.Type(f, "txtLABOURID", labour);
            Ui.Type(f, "txtVEHICLENO", "");
            Ui.Type(f, "txtVEHPROID", "");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnLEDGER")), Is.Empty);
            MAINTAINBYLEDGERREPORT filter = Ui.Open<MAINTAINBYLEDGERREPORT>();
            // OK on the ledger filter opens the report form, whose data is expected to be the
            // single VM row of this labour and vehicle.
            Assert.That(Dialogs.Answer(() => Ui.Call(filter, "btnOK_Click", filter, EventArgs.Empty)), Is.Empty);
            ReportDocument rd = Report<REPORT.MAINTAINBYLEDGERFORM>();
            Assert.That(rd.FileName, Does.EndWith("MAINTENANCEREPORT.rpt"));
            Assert.That(rd.Tables[0].Rows.Count, Is.EqualTo(1));
            Assert.That(rd.Tables[0].Rows[0]["TH_VehicleNo"], Is.EqualTo(v));

            // modify: a record with settlements, then one without
            PickVehicle(f, v);
            // A second record of 700 for the same owner is saved, this time with no settlement.
            Ui.Type(f, "txtVEHPROID", owner);
            Ui.Type(f, "txtAMOUNT", "700");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "VEHCILE MAINTENACE RECORD SAVED SUCCESSFULLY" }));
            // The owner's other VM number is the record without settlements.
            string bare = (string)Db.Scalar("select TH_No from PCSNP_TRIPHISTORY where TH_Type='VM' and TH_BillToId=@o and TH_No<>@n", "@o", owner, "@n", vm.Rows[0]["TH_No"]);
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Load(f, "pbMAINTENANCEHELP_Click", (string)vm.Rows[0]["TH_No"]);
            // Loading the settled record shows its one settlement in the grid.
            Assert.That(Ui.Get<DataGridView>(f, "dgvSETTMODE").Rows.Count, Is.EqualTo(1));
            // Loading the record without settlements right after must empty the grid, and saving
            // it must then store no settlement rows.
            Load(f, "pbMAINTENANCEHELP_Click", bare);
            Assert.That(Ui.Get<DataGridView>(f, "dgvSETTMODE").Rows.Count, Is.EqualTo(0), "the earlier record's settlements are not kept");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "VEHCILE MAINTENACE RECORD UPDATED SUCCESSFULLY" }));
            Assert.That(Db.Scalar("select count(*) from PCSNP_SETTBILLMASTER where SETTFORM='VM' and SETTBILLNO=@n", "@n", bare).ToString(), Is.EqualTo("0"));
        }

        [Test]
        public void VehicleRegisterListsTheOwnersVehicles()
        {
            // Two vehicles of one owner, listed through a From/To range.
            string owner = Party("VO"), a = Vehicle(owner), b = Vehicle(owner);
            VEHICLEDETAIL f = Open<VEHICLEDETAIL>("vEHICLEDETAILToolStripMenuItem");
            Ui.Get<ComboBox>(f, "cmbVTYPE").Text = "ALL";
            Ui.Get<TextBox>(f, "txtVEHOWNERID").Text = owner;
            // The From and To lookups take the lower and the higher number in ordinal order, so
            // the range covers both.
            string lo = string.CompareOrdinal(a, b) < 0 ? a : b, hi = lo == a ? b : a;
            Load(f, "pbFRMHELP_Click", lo);
            Load(f, "pbTOHELP_Click", hi);
            Assert.That(new[] { Ui.Get<TextBox>(f, "txtFVNO").Text, Ui.Get<TextBox>(f, "txtTVNO").Text }, Is.EqualTo(new[] { lo, hi }), "the To lookup sets the To vehicle");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnOK")), Is.Empty);
            ReportDocument rd = Report<REPORT.VEHICLEDETAILFORM>();
            Assert.That(rd.FileName, Does.EndWith("VEHICLEDETAILREPORT.rpt"));
            // Both lists are sorted before the comparison, so the order of the report's rows does
            // not matter.
            Assert.That(rd.Tables[0].Rows.Cast<DataRow>().Select(r => r["VEHICLENO"].ToString()).OrderBy(x => x), Is.EqualTo(new[] { a, b }.OrderBy(x => x)));
        }

        [Test]
        public void ExpiredVehicleDocumentsAreListed()
        {
            // One insurance date ten days past and one a hundred days ahead.
            string owner = Party("VO"), expired = Vehicle(owner, DateTime.Today.AddDays(-10)), valid = Vehicle(owner, DateTime.Today.AddDays(100));
            LOGIN login = App.SignIn();
            // Clicking the warning label on the LOGIN form opens the expired-document report and
            // shows no message.
            Assert.That(Dialogs.Answer(() => Ui.Click(login, "lblWarning")), Is.Empty);
            ReportDocument rd = Report<REPORT.VEHICLEEXPIREDDOCUMENTFORM>();
            Assert.That(rd.FileName, Does.EndWith("VEHICLEEXPIREDDOCUMENTREPORT.rpt"));
            // The vehicle number is quoted in the DataTable filter; it is made of letters and hex
            // digits only, so it needs no escaping.
            DataRow[] rows = rd.Tables[0].Select("VehicleNo='" + expired + "'");
            Assert.That(rows.Length, Is.EqualTo(1));
            // The listed document text is expected to name the insurance.
            StringAssert.Contains("INSURANCE", rows[0]["VehicleExpiredDocument"].ToString());
            // The vehicle whose insurance has not yet expired is not listed.
            Assert.That(rd.Tables[0].Select("VehicleNo='" + valid + "'"), Is.Empty);
        }

        [Test]
        public void VehicleMasterSavesModifiesAndDeactivatesVehiclesAndRefusesADuplicateNumber()
        {
            // VEHICLEMASTERONE (no 'VEHICLE MASTER' default form): the trip's vehicle list and the
            // expiry reminder read what it keeps
            string owner = Party("VO"), a = Id("UP32"), b = Id("UP32");
            VEHICLEMASTERONE f = Open<VEHICLEMASTERONE>("vEHICLEMASTERToolStripMenuItem");
            // Fills number, type TRAILER, owner and quantity 25, saves, and returns the messages
            // shown.
            Func<string, List<string>> save = v =>
            {
                Ui.Type(f, "txtVEHICLENO", v);
                Ui.Get<ComboBox>(f, "cmbVEHICLETYPE").Text = "TRAILER";
                Ui.Type(f, "txtVEHICLEOWNERID", owner);
                Ui.Type(f, "txtVEHICLEQTY", "25");
                return Dialogs.Answer(() => Ui.Click(f, "btnSAVE"));
            };
            Assert.That(save(a), Is.EqualTo(new[] { "VEHICLE RECORD SAVED SUCCESSFULLY" }));
            Assert.That(save(b), Is.EqualTo(new[] { "VEHICLE RECORD SAVED SUCCESSFULLY" }));
            // Saving a's number a second time shows no message box; the refusal shows in the
            // tooltip title below, and the master still holds one row of a.
            Assert.That(save(a), Is.Empty);
            Assert.That(Ui.Get<ToolTip>(f, "tooltip").ToolTipTitle, Is.EqualTo("ALREADY EXIST"), "the number saved twice");
            Assert.That(Db.Scalar("select count(*) from PCSNP_VEHICLEMASTER where VEHICLENO=@v", "@v", a).ToString(), Is.EqualTo("1"));

            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            DataGridView g = Ui.Get<DataGridView>(f, "dgvVEHICLE");
            // Finds a grid row by the vehicle number in the formatted value of column 1.
            Func<string, int> row = v => g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[1].FormattedValue.ToString() == v).Index;
            // A content click in column 1 of b's row loads b into the form, with the owner's name
            // filled in.
            Ui.Call(f, "dgvVEHICLE_CellContentClick", g, new DataGridViewCellEventArgs(1, row(b)));
            Assert.That(Ui.Get<TextBox>(f, "txtVEHICLEOWNER").Text, Is.EqualTo("NAME " + owner));
            Ui.Type(f, "txtVEHICLEQTY", "30");
            DateTimePicker insured = Ui.Get<DateTimePicker>(f, "dateINSREGDATE");
            // The insurance date is set five days back and its checkbox ticked; the save then
            // stores CHKIRD True and the expiry report below lists b.
            insured.Value = DateTime.Today.AddDays(-5);
            insured.Checked = true;
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "VEHICLE RECORD UPDATED SUCCESSFULLY" }));
            DataRow saved = Db.Table("select VEHICLETYPE,VEHICLEOWNER,VEHICLEQTY,CHKIRD,CHKFRD,VEHICLESTATUS from PCSNP_VEHICLEMASTER where VEHICLENO=@v", "@v", b).Rows[0];
            // Type, owner name and status are those of the first save; only the quantity changed,
            // to 30.
            Assert.That(new[] { saved["VEHICLETYPE"], saved["VEHICLEOWNER"], Convert.ToDecimal(saved["VEHICLEQTY"]), saved["CHKIRD"], saved["CHKFRD"], saved["VEHICLESTATUS"] },
                Is.EqualTo(new object[] { "TRAILER", "NAME " + owner, 30m, "True", "False", "Active" }));
            // A content click in column 8 of a's row sets a's status to InActive without a save.
            Ui.Call(f, "dgvVEHICLE_CellContentClick", g, new DataGridViewCellEventArgs(8, row(a)));
            Assert.That(Db.Scalar("select VEHICLESTATUS from PCSNP_VEHICLEMASTER where VEHICLENO=@v", "@v", a), Is.EqualTo("InActive"));

            // The outward trip screen is expected to fill in the type and quantity from b's
            // updated master row.
            TRIPHISTORYOUTWARD trip = Open<TRIPHISTORYOUTWARD>("tRIPHISTORYOUTWARDToolStripMenuItem");
            PickVehicle(trip, b);
            Assert.That(Ui.Get<ComboBox>(trip, "cmbVEHICLETYPE").Text, Is.EqualTo("TRAILER"));
            Assert.That(Convert.ToDecimal(Ui.Get<TextBox>(trip, "txtQTY").Text), Is.EqualTo(30m), "the vehicle's quantity");
            LOGIN login = App.SignIn();
            Assert.That(Dialogs.Answer(() => Ui.Click(login, "lblWarning")), Is.Empty);
            DataTable expired = Report<REPORT.VEHICLEEXPIREDDOCUMENTFORM>().Tables[0];
            Assert.That(expired.Select("VehicleNo='" + b + "'").Single()["VehicleExpiredDocument"].ToString(), Does.StartWith("INSURANCE"));
            // a had no document date checked and is now inactive, so the expiry list must not show
            // it.
            Assert.That(expired.Select("VehicleNo='" + a + "'"), Is.Empty, "no document checked, and deactivated");
        }
    }
}
