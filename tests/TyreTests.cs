/*
 * These NUnit tests drive the tyre screens of the transport program through their own controls and
 * event handlers, then check what those screens wrote to the PCSNP_TYREHISTORY and
 * PCSNP_TRANSACTION tables and what their reports received. Each test seeds its rows with unique
 * six-character suffixes, opens a screen from the signed-in LOGIN form's menu, types into named
 * controls and clicks buttons. Dialog texts raised during a click are collected, so a save is
 * judged by its exact message list. A tyre's life runs purchase (TP), fitment (TF), take-out
 * (TTO), then scrap (TS), with maintenance (TM) beside them; later steps find only tyres that
 * earlier steps left available.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using NUnit.Framework;

namespace TRANSPORTMANAGEMENTSOFTWARE.Tests
{
    /// <summary>
    /// All tests share one thread culture, set before each test and restored after it, and each
    /// test leaves no form open.
    /// </summary>
    [TestFixture]
    public class TyreTests
    {
        /// <summary>
        /// Holds the thread culture from before the test so that TearDown can put it back.
        /// </summary>
        System.Globalization.CultureInfo before;

        /// <summary>
        /// en-GB is forced before each test so that the text the screens parse and format is read
        /// the same way on every machine.
        /// </summary>
        [SetUp]
        public void Culture() { before = System.Threading.Thread.CurrentThread.CurrentCulture; System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB"); }

        /// <summary>
        /// Forms are closed before the culture is restored, so nothing left open carries into the
        /// next test.
        /// </summary>
        [TearDown]
        public void Close() { Ui.CloseAll(); System.Threading.Thread.CurrentThread.CurrentCulture = before; }

        /// <summary>
        /// Takes the first six hex digits of a new GUID, uppercased (for example "3F9A1C"), so that
        /// tyre, vehicle and entry numbers do not collide with rows left by earlier runs.
        /// </summary>
        static string U() { return Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper(); }

        /// <summary>
        /// Signs in, clicks the named menu item on the login form and returns the form of type T
        /// that opened. The menu click must raise no dialog; otherwise the assertion fails and
        /// lists the texts it saw.
        /// </summary>
        static T Open<T>(string menu) where T : Form
        {
            LOGIN login = App.SignIn();
            List<string> said = Dialogs.Answer(() => Ui.Click(login, menu));
            Assert.That(said, Is.Empty, menu + " said: " + string.Join(" / ", said));
            return Ui.Open<T>();
        }

        /// <summary>
        /// Inserts an active truck whose number is "UP32" plus a unique suffix, so that screens
        /// which check the vehicle number accept it.
        /// </summary>
        static string Vehicle()
        {
            string v = "UP32" + U();
            Db.Exec("insert into PCSNP_VEHICLEMASTER(VEHICLENO,VEHICLETYPE,VEHICLESTATUS) values(@v,'TRUCK','Active')", "@v", v);
            return v;
        }

        /// <summary>A tyre bought (a TP row, as TYREPURCHASEENTRY writes one).</summary>
        static string Purchased()
        {
            // The row gets TR_Type 'TP' and status 'C' but no vehicle or position. The fitment
            // screen therefore finds it as a bought tyre that is not yet fitted.
            string t = "TY" + U();
            Db.Exec("insert into PCSNP_TYREHISTORY(TR_No,TR_TyreNo,TR_Size,TR_Company,TR_Type,TR_Status,Session,SubFirm,Firm) values('P1',@t,'10.00R20','MRF','TP','C','2026-2027','DEMO TRANSPORT','DEMO TRANSPORT')", "@t", t);
            return t;
        }

        /// <summary>
        /// Reads the next reference number that a screen uses for the given series. Tests read it
        /// before saving and expect the saved entry's TR_No to be the prefix plus this value, with
        /// the counter one higher afterwards.
        /// </summary>
        static int Series(string desc)
        {
            return Convert.ToInt32(Db.Scalar("select Reference_No from PCSNP_TRANSACTION where Transaction_Description=@d", "@d", desc));
        }

        /// <summary>
        /// Returns the title of the form's "toolTip" control, which the screens use to show
        /// refusals such as "ALREADY EXIST".
        /// </summary>
        static string Tip(Form f) { return Ui.Get<ToolTip>(f, "toolTip").ToolTipTitle; }

        /// <summary>
        /// Fills the fitment screen in the same order as a user. Leave on the tyre number fills the
        /// tyre's details before the line is added. The messages raised by Save are returned for
        /// the caller to compare.
        /// </summary>
        static List<string> Fit(string tyre, string vehicle)
        {
            TYREFITMENT f = Open<TYREFITMENT>("tYREFITMENTToolStripMenuItem");
            Ui.Type(f, "txtTYRENO", tyre);
            Ui.Call(f, "txtTYRENO_Leave", f, EventArgs.Empty);
            Ui.Type(f, "txtTYREPOSITION", "FL");
            Ui.Type(f, "txtVEHICLEODOMETER", "1000");
            Ui.Type(f, "txtVEHICLENO", vehicle);
            Ui.Click(f, "btnADD");
            return Dialogs.Answer(() => Ui.Click(f, "btnSAVE"));
        }

        /// <summary>
        /// The tyre is offered only for the vehicle typed first. KeyUp fills the tyre list and
        /// KeyDown with Enter picks from it, so both handlers must run, in that order, before Add.
        /// </summary>
        static List<string> TakeOut(string tyre, string vehicle)
        {
            TYRETAKEOUT f = Open<TYRETAKEOUT>("tYRETAKEOUTToolStripMenuItem");
            Ui.Type(f, "txtVEHICLENO", vehicle);
            Ui.Type(f, "txtTYRENO", tyre);
            Ui.Call(f, "txtTYRENO_KeyUp", f, new KeyEventArgs(Keys.A));
            Ui.Call(f, "txtTYRENO_KeyDown", f, new KeyEventArgs(Keys.Enter));
            Ui.Type(f, "txtVEHICLEODOMETER", "5000");
            Ui.Click(f, "btnADD");
            return Dialogs.Answer(() => Ui.Click(f, "btnSAVE"));
        }

        /// <summary>
        /// For each master kind, checks add, duplicate refusal and delete, then checks an empty
        /// name once.
        /// </summary>
        [Test]
        public void TyreMasterAddsListsAndDeletesPositionCompanySize()
        {
            TYREMASTER f = Open<TYREMASTER>("tYREMASTERToolStripMenuItem");
            // Each array holds, in order: the EntryType stored in PCSNP_TYREMASTER, the name box,
            // the save button, the grid, the grid's click handler and the tab page.
            foreach (var p in new[] { new[] { "TP", "txtTYREPOSITION", "btnTPSAVE", "dgvTyrePosition", "dgvTyrePosition_CellContentClick", "tbTyrePosition" },
                                      new[] { "TC", "txtTYRECOMPANY", "btnTCSAVE", "dgvTyreCompany", "dgvTyreCompany_CellContentClick", "tbTyreCompany" },
                                      new[] { "TS", "txtTYRESIZE", "btnTSSAVE", "dgvTyreSize", "dgvTyreSize_CellContentClick", "tbTyreSize" } })
            {
                // the tab is chosen first, as a user does
                Ui.Get<TabControl>(f, "tcTYRECOMPANY").SelectedTab = Ui.Get<TabPage>(f, p[5]);
                // The name starts with the EntryType, for example "TP3F9A1C", so that each kind's
                // names differ.
                string name = p[0] + U();
                Ui.Type(f, p[1], name);
                // A successful save shows no dialog, and afterwards the row count for that kind
                // and name must be exactly one.
                Assert.That(Dialogs.Answer(() => Ui.Click(f, p[2])), Is.Empty);
                Assert.That(Db.Scalar("select count(*) from PCSNP_TYREMASTER where EntryType=@e and TyrePCS=@n", "@e", p[0], "@n", name), Is.EqualTo(1));
                DataGridView g = Ui.Get<DataGridView>(f, p[3]);
                // Single throws if the new name is missing from column 1 or appears twice, so this
                // line also checks that the grid was refreshed after the save.
                int row = g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[1].FormattedValue.ToString() == name).Index;
                // After saving, the screen clears the box so that the next entry starts empty.
                Assert.That(Ui.Get<TextBox>(f, p[1]).Text, Is.Empty);
                // the same name again is refused
                Ui.Type(f, p[1], name);
                // A second save of the same name shows "ALREADY EXIST" in the tooltip rather than
                // a dialog, and the count stays at one.
                Ui.Click(f, p[2]);
                Assert.That(Ui.Get<ToolTip>(f, "tooltiptitle").ToolTipTitle, Is.EqualTo("ALREADY EXIST"));
                Assert.That(Db.Scalar("select count(*) from PCSNP_TYREMASTER where EntryType=@e and TyrePCS=@n", "@e", p[0], "@n", name), Is.EqualTo(1));
                // the grid's delete icon removes it
                Assert.That(Dialogs.Answer(() => Ui.Call(f, p[4], g, new DataGridViewCellEventArgs(2, row))), Is.Empty);
                // This counts across all kinds, so nothing with this name may remain after the
                // delete.
                Assert.That(Db.Scalar("select count(*) from PCSNP_TYREMASTER where TyrePCS=@n", "@n", name), Is.EqualTo(0));
            }
            // an empty name is refused
            Ui.Get<TabControl>(f, "tcTYRECOMPANY").SelectedTab = Ui.Get<TabPage>(f, "tbTyrePosition");
            // A name of one space counts as empty. The whole table's count is taken first, so any
            // insert of any kind would fail the test.
            Ui.Type(f, "txtTYREPOSITION", " ");
            int before = Convert.ToInt32(Db.Scalar("select count(*) from PCSNP_TYREMASTER"));
            Ui.Click(f, "btnTPSAVE");
            Assert.That(Ui.Get<ToolTip>(f, "tooltiptitle").ToolTipTitle, Is.EqualTo("EMPTY"));
            Assert.That(Db.Scalar("select count(*) from PCSNP_TYREMASTER"), Is.EqualTo(before));
        }

        /// <summary>
        /// One purchased tyre goes through fitment, take-out and scrap, and each step writes its
        /// own history row and advances its own series.
        /// </summary>
        [Test]
        public void FitmentTakeOutAndScrapFollowTheTyre()
        {
            // The tyre is seeded as purchased and the vehicle is new, so the fitment must take the
            // size and company from the TP row.
            string v = Vehicle(), t = Purchased();
            // All three counters are read before any save, because each save is expected to raise
            // its own counter by exactly one.
            int tf = Series("TF Reference"), tto = Series("TTO Reference"), ts = Series("TS Reference");

            // A save must raise exactly one dialog, with this text and nothing else.
            Assert.That(Fit(t, v), Is.EqualTo(new[] { "TYRE FITMENT ENTRY SAVED SUCCESSFULLY" }));
            DataTable r = Db.Table("select * from PCSNP_TYREHISTORY where TR_TyreNo=@t and TR_Type='TF'", "@t", t);
            Assert.That(r.Rows.Count, Is.EqualTo(1));
            // TR_No is the series prefix followed by the counter read before the save, for example
            // "TF" plus 41 gives "TF41".
            Assert.That(r.Rows[0]["TR_No"], Is.EqualTo("TF" + tf));
            Assert.That(r.Rows[0]["TR_VehicleNo"], Is.EqualTo(v));
            Assert.That(r.Rows[0]["TR_Size"], Is.EqualTo("10.00R20"));
            Assert.That(r.Rows[0]["TR_Company"], Is.EqualTo("MRF"));
            // The odometer is stored as the text that was typed, not as a number.
            Assert.That(r.Rows[0]["TR_VehicleOdometer"], Is.EqualTo("1000"));
            Assert.That(Series("TF Reference"), Is.EqualTo(tf + 1));

            // The take-out finds the tyre through the fitment row just saved, on the same vehicle.
            Assert.That(TakeOut(t, v), Is.EqualTo(new[] { "TYRE TAKE OUT ENTRY SAVED SUCCESSFULLY" }));
            r = Db.Table("select * from PCSNP_TYREHISTORY where TR_TyreNo=@t and TR_Type='TTO'", "@t", t);
            Assert.That(r.Rows.Count, Is.EqualTo(1));
            Assert.That(r.Rows[0]["TR_No"], Is.EqualTo("TTO" + tto));
            // The take-out row carries the position typed at fitment, "FL", although the take-out
            // screen was never given a position.
            Assert.That(r.Rows[0]["TR_Position"], Is.EqualTo("FL"));
            Assert.That(Series("TTO Reference"), Is.EqualTo(tto + 1));
            // After the take-out, the TF row's TR_TyreStatus must read "1".
            Assert.That(Db.Scalar("select TR_TyreStatus from PCSNP_TYREHISTORY where TR_TyreNo=@t and TR_Type='TF'", "@t", t), Is.EqualTo("1"));

            TYRESCRAP s = Open<TYRESCRAP>("tYRESCRAPToolStripMenuItem");
            Ui.Type(s, "txtTYRENO", t);
            Ui.Call(s, "txtTYRENO_Leave", s, EventArgs.Empty);
            // Leaving the tyre number on the scrap screen must fill in the vehicle from the tyre's
            // take-out.
            Assert.That(Ui.Get<TextBox>(s, "txtVEHICLENO").Text, Is.EqualTo(v));
            Ui.Click(s, "btnADD");
            Assert.That(Dialogs.Answer(() => Ui.Click(s, "btnSAVE")), Is.EqualTo(new[] { "TYRE SCRAP ENTRY SAVED SUCCESSFULLY" }));
            r = Db.Table("select * from PCSNP_TYREHISTORY where TR_TyreNo=@t and TR_Type='TS'", "@t", t);
            Assert.That(r.Rows.Count, Is.EqualTo(1));
            Assert.That(r.Rows[0]["TR_No"], Is.EqualTo("TS" + ts));
            Assert.That(Series("TS Reference"), Is.EqualTo(ts + 1));
            // After the scrap, the TTO row's TR_TyreStatus must read "11".
            Assert.That(Db.Scalar("select TR_TyreStatus from PCSNP_TYREHISTORY where TR_TyreNo=@t and TR_Type='TTO'", "@t", t), Is.EqualTo("11"));
        }

        /// <summary>A tyre fitted on vehicle v (TF row).</summary>
        static string Fitted(string v)
        {
            string t = "TY" + U();
            // Position, vehicle and vehicle type are filled but TR_TyreStatus is left out, so this
            // row behaves as a tyre still on the vehicle.
            Db.Exec("insert into PCSNP_TYREHISTORY(TR_No,TR_TyreNo,TR_Size,TR_Position,TR_Company,TR_VehicleNo,TR_VehicleType,TR_Type,TR_Status,Session,SubFirm,Firm) values('F1',@t,'9.00R20','RR','CEAT',@v,'TRUCK','TF','C','2026-2027','DEMO TRANSPORT','DEMO TRANSPORT')", "@t", t, "@v", v);
            return t;
        }

        [Test]
        public void MaintenanceOfAFittedTyreIsSavedWithItsAmount()
        {
            // The tyre is seeded as already fitted on the new vehicle, so the maintenance screen
            // can find it.
            string v = Vehicle(), t = Fitted(v);
            int tm = Series("TM Reference");
            TYREMAINTENANCE f = Open<TYREMAINTENANCE>("tYREMAINTENANCEToolStripMenuItem");
            Ui.Type(f, "txtVEHICLENO", v);
            Ui.Type(f, "txtTYRENO", t);
            // KeyUp with a letter fills the tyre list, and KeyDown with Return picks the typed
            // tyre. The size box must then show the size of the fitted row.
            Ui.Call(f, "txtTYRENO_KeyUp", f, new KeyEventArgs(Keys.A));
            Ui.Call(f, "txtTYRENO_KeyDown", f, new KeyEventArgs(Keys.Return));
            Assert.That(Ui.Get<TextBox>(f, "txtTYRESIZE").Text, Is.EqualTo("9.00R20"));
            Ui.Type(f, "txtPUNCTUREAMT", "250");
            Ui.Type(f, "txtREMARK", "PUNCTURE");
            Ui.Click(f, "btnADD");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "TYRE MAINTENANCE ENTRY SAVED SUCCESSFULLY" }));
            DataTable r = Db.Table("select * from PCSNP_TYREHISTORY where TR_TyreNo=@t and TR_Type='TM'", "@t", t);
            Assert.That(r.Rows.Count, Is.EqualTo(1));
            Assert.That(r.Rows[0]["TR_No"], Is.EqualTo("TM" + tm));
            Assert.That(r.Rows[0]["TR_VehicleNo"], Is.EqualTo(v));
            // The amount is compared as a decimal, so 250 passes whether the column holds text or
            // a number.
            Assert.That(Convert.ToDecimal(r.Rows[0]["TR_Amount"]), Is.EqualTo(250m));
            Assert.That(r.Rows[0]["TR_Remark"], Is.EqualTo("PUNCTURE"));
            Assert.That(Series("TM Reference"), Is.EqualTo(tm + 1));
        }

        /// <summary>
        /// Runs once for each of the four entry screens, using a row that no screen wrote.
        /// </summary>
        [Test]
        public void AnyTyreEntryIsFoundLoadedAndDeleted()
        {
            // Each tyre screen finds its own entries through the search list and cancels one
            string v = Vehicle();
            foreach (var p in new[] { new[] { "TF", "tYREFITMENTToolStripMenuItem" }, new[] { "TTO", "tYRETAKEOUTToolStripMenuItem" },
                                      new[] { "TS", "tYRESCRAPToolStripMenuItem" }, new[] { "TM", "tYREMAINTENANCEToolStripMenuItem" } })
            {
                // The entry number starts with the series prefix, so the search on each screen
                // lists it among its own entries.
                string no = p[0] + U(), t = "TY" + U();
                // TR_Prefix and TR_Type are both set to the prefix, and TR_Status 'C' makes the
                // row one that the search finds.
                Db.Exec("insert into PCSNP_TYREHISTORY(TR_Prefix,TR_No,TR_InvNo,TR_InvDate,TR_FSERDate,TR_TyreNo,TR_Size,TR_Position,TR_Company,TR_VehicleNo,TR_VehicleOdometer,TR_RunningKM,TR_Amount,TR_Type,TR_Status,TR_FRemark,Session,SubFirm,Firm) values(@p,@n,@n,'2026-12-01','2026-12-01',@t,'9.00R20','RR','CEAT',@v,'100','0','10',@p,'C','OFFLINE','2026-2027','DEMO TRANSPORT','DEMO TRANSPORT')",
                    "@p", p[0], "@n", no, "@t", t, "@v", v);
                LOGIN login = App.SignIn();
                Dialogs.Answer(() => Ui.Click(login, p[1]));
                // The screen's type differs on each pass, so it is taken as the last open form
                // owned by the login form.
                Form f = Application.OpenForms.Cast<Form>().Last(x => x.Owner == login);
                // Modify mode must be set before the reference help is opened, so that picking a
                // result loads the entry rather than starting a new one.
                Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
                Ui.Call(f, "pbREFHELP_Click", f, EventArgs.Empty);
                SEARCHFORM sf = Ui.Open<SEARCHFORM>();
                DataGridView g = Ui.Get<DataGridView>(sf, "dgvLIST");
                Ui.Type(sf, "txtSearchTerm", no);
                Ui.Call(sf, "txtSearchTerm_KeyUp", sf, new KeyEventArgs(Keys.A));
                // First throws if the search did not list the number, and that failure names no
                // screen.
                DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == no);
                g.CurrentCell = row.Cells[0];
                // Double-clicking the row must raise no dialog. The screen must then show the
                // entry number and exactly one line holding the tyre.
                Assert.That(Dialogs.Answer(() => Ui.Call(sf, "dgvLIST_CellDoubleClick", g, new DataGridViewCellEventArgs(0, row.Index))), Is.Empty, p[0]);
                Assert.That(Ui.Get<TextBox>(f, "txtREFERENCENO").Text, Is.EqualTo(no));
                DataGridView lines = Ui.Get<DataGridView>(f, "dgvTYREPURCHASE");
                Assert.That(lines.Rows.Count, Is.EqualTo(1), p[0]);
                Assert.That(lines.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Any(c => c.FormattedValue.ToString() == t), p[0]);
                // Delete asks for confirmation first. The answers are given in order, "Yes" to the
                // question and "OK" to the message that follows, and the last text must report the
                // deletion.
                List<string> said = Dialogs.Answer(() => Ui.Click(f, "btnDELETE"), "Yes", "OK");
                Assert.That(said.Last(), Does.Contain("DELETED SUCCESSFULLY"), p[0]);
                // The row is kept with TR_Status 'D' rather than removed, so later queries that
                // look only at 'C' rows no longer see it.
                Assert.That(Db.Scalar("select TR_Status from PCSNP_TYREHISTORY where TR_No=@n", "@n", no), Is.EqualTo("D"), p[0]);
            }
        }

        /// <summary>
        /// Checks four refusals on one open fitment screen, in order.
        /// </summary>
        [Test]
        public void FitmentRefusesATyreAlreadyFittedAnUnknownTyreOrVehicleAndAnEmptyEntry()
        {
            string v = Vehicle(), fitted = Fitted(v);
            TYREFITMENT f = Open<TYREFITMENT>("tYREFITMENTToolStripMenuItem");
            ToolTip tip = Ui.Get<ToolTip>(f, "toolTip");
            // a fitted tyre is not offered and is refused
            Ui.Type(f, "txtTYRENO", fitted);
            Ui.Call(f, "txtTYRENO_KeyUp", f, new KeyEventArgs(Keys.A));
            // KeyUp offers no tyre that is already fitted, so the list stays empty.
            Assert.That(Ui.Get<DataGridView>(f, "dgvTyreList").Rows.Count, Is.EqualTo(0));
            // The list is hidden before Leave is raised, so Leave is checked with no list showing.
            Ui.Get<DataGridView>(f, "dgvTyreList").Visible = false;
            Ui.Call(f, "txtTYRENO_Leave", f, EventArgs.Empty);
            Assert.That(tip.ToolTipTitle, Is.EqualTo("NOT FOUND"));
            // The size box stays empty, because nothing was loaded.
            Assert.That(Ui.Get<TextBox>(f, "txtTYRESIZE").Text, Is.Empty);
            // a tyre never bought
            Ui.Type(f, "txtTYRENO", "NO" + U());
            Ui.Call(f, "txtTYRENO_Leave", f, EventArgs.Empty);
            Assert.That(tip.ToolTipTitle, Is.EqualTo("NOT FOUND"));
            // a purchased tyre is offered, but an unknown vehicle refuses the line
            string t = Purchased();
            Ui.Type(f, "txtTYRENO", t);
            Ui.Call(f, "txtTYRENO_KeyUp", f, new KeyEventArgs(Keys.A));
            // The list must hold exactly the purchased tyre, in its first column.
            Assert.That(Ui.Get<DataGridView>(f, "dgvTyreList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].FormattedValue.ToString()), Is.EqualTo(new[] { t }));
            Ui.Get<DataGridView>(f, "dgvTyreList").Visible = false;
            Ui.Call(f, "txtTYRENO_Leave", f, EventArgs.Empty);
            // Tyre and odometer are valid here, so the only cause of "WRONG INPUT" is the unknown
            // vehicle, and no line is added.
            Ui.Type(f, "txtVEHICLEODOMETER", "10");
            Ui.Type(f, "txtVEHICLENO", "XX" + U());
            Ui.Click(f, "btnADD");
            Assert.That(tip.ToolTipTitle, Is.EqualTo("WRONG INPUT"));
            Assert.That(Ui.Get<DataGridView>(f, "dgvTYREPURCHASE").Rows.Count, Is.EqualTo(0));
            // nothing to save
            int tf = Series("TF Reference");
            // Saving with no lines raises this single message and must leave the TF counter
            // unchanged.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "MUST BE ONE PARTICULAR IN A TYRE FITMENT" }));
            Assert.That(Series("TF Reference"), Is.EqualTo(tf));
        }

        [Test]
        public void OnlyATyreTakenOutCanBeScrappedAndOnlyOnce()
        {
            // The tyre starts fitted on v.
            string v = Vehicle(), t = Fitted(v);
            // still fitted: take-out offers it on its vehicle only, scrap refuses it
            TYRETAKEOUT o = Open<TYRETAKEOUT>("tYRETAKEOUTToolStripMenuItem");
            // A second new vehicle is typed, so a tyre fitted on v must not be offered.
            Ui.Type(o, "txtVEHICLENO", Vehicle());
            Ui.Type(o, "txtTYRENO", t);
            Ui.Call(o, "txtTYRENO_KeyUp", o, new KeyEventArgs(Keys.A));
            Assert.That(Ui.Get<DataGridView>(o, "dgvTyreList").Rows.Count, Is.EqualTo(0));
            TYRESCRAP s = Open<TYRESCRAP>("tYRESCRAPToolStripMenuItem");
            Ui.Type(s, "txtTYRENO", t);
            Ui.Call(s, "txtTYRENO_Leave", s, EventArgs.Empty);
            // Scrap looks only for tyres that have been taken out, so a fitted tyre is "NOT FOUND"
            // and nothing is filled in.
            Assert.That(Ui.Get<ToolTip>(s, "toolTip").ToolTipTitle, Is.EqualTo("NOT FOUND"));
            Assert.That(Ui.Get<TextBox>(s, "txtTYRESIZE").Text, Is.Empty);
            // taken out, then scrapped: a second scrap refuses it
            Assert.That(TakeOut(t, v), Is.EqualTo(new[] { "TYRE TAKE OUT ENTRY SAVED SUCCESSFULLY" }));
            // A fresh scrap screen is opened after the take-out, so the tyre is looked up against
            // the new TTO row.
            s = Open<TYRESCRAP>("tYRESCRAPToolStripMenuItem");
            Ui.Type(s, "txtTYRENO", t);
            Ui.Call(s, "txtTYRENO_Leave", s, EventArgs.Empty);
            Ui.Click(s, "btnADD");
            Assert.That(Dialogs.Answer(() => Ui.Click(s, "btnSAVE")), Is.EqualTo(new[] { "TYRE SCRAP ENTRY SAVED SUCCESSFULLY" }));
            // The same open screen is reused after its save. The scrapped tyre must no longer be
            // listed or found.
            Ui.Type(s, "txtTYRENO", t);
            Ui.Call(s, "txtTYRENO_KeyUp", s, new KeyEventArgs(Keys.A));
            Assert.That(Ui.Get<DataGridView>(s, "dgvTyreList").Rows.Count, Is.EqualTo(0));
            Ui.Get<DataGridView>(s, "dgvTyreList").Visible = false;
            Ui.Call(s, "txtTYRENO_Leave", s, EventArgs.Empty);
            Assert.That(Ui.Get<ToolTip>(s, "toolTip").ToolTipTitle, Is.EqualTo("NOT FOUND"));
            // Exactly one TS row shows that the second attempt wrote nothing.
            Assert.That(Db.Scalar("select count(*) from PCSNP_TYREHISTORY where TR_TyreNo=@t and TR_Type='TS'", "@t", t), Is.EqualTo(1));
        }

        /// <summary>
        /// Seeds a history row of any type directly. TR_No is the type plus a suffix, and both
        /// dates are today, so reports filtered on the current period include it. tyreStatus and
        /// billTo are optional columns.
        /// </summary>
        static void Row(string type, string tyre, string vehicle, string odometer, string tyreStatus = null, string billTo = null)
        {
            Db.Exec("insert into PCSNP_TYREHISTORY(TR_Prefix,TR_No,TR_InvNo,TR_InvDate,TR_FSERDate,TR_TyreNo,TR_Size,TR_Position,TR_Company,TR_VehicleNo,TR_VehicleOdometer,TR_TyreStatus,TR_BillToId,TR_Type,TR_Status,Session,SubFirm,Firm) values(@p,@n,@n,@d,@d,@t,'9.00R20','RR','CEAT',@v,@o,@s,@b,@p,'C','2026-2027','DEMO TRANSPORT','DEMO TRANSPORT')",
                "@p", type, "@n", type + U(), "@d", DateTime.Today, "@t", tyre, "@v", vehicle, "@o", odometer, "@s", tyreStatus, "@b", billTo);
        }

        /// <summary>Opens the filter screen from its menu item, fills it, presses SHOW and returns the report the viewer got.</summary>
        static ReportDocument Report<TViewer>(string menu, Action<Form> fill) where TViewer : Form
        {
            // The filter screen's type is not named, so it is taken as the last form owned by the
            // login form after the menu click.
            LOGIN login = App.SignIn();
            Assert.That(Dialogs.Answer(() => Ui.Click(login, menu)), Is.Empty);
            Form filter = Application.OpenForms.Cast<Form>().Last(x => x.Owner == login);
            fill(filter);
            // DoEvents runs inside the collected block, so any dialog raised while the viewer
            // opens is also caught and must be absent.
            List<string> said = Dialogs.Answer(() => { Ui.Click(filter, "btnOK"); Application.DoEvents(); });
            Assert.That(said, Is.Empty, string.Join(" / ", said));
            TViewer viewer = Ui.Open<TViewer>();
            // The viewer's control must hold a ReportDocument; the cast throws if the source is of
            // another kind.
            return (ReportDocument)Ui.Get<CrystalDecisions.Windows.Forms.CrystalReportViewer>(viewer, "crystalReportViewer1").ReportSource;
        }

        /// <summary>
        /// Returns one column of the report's first data table as strings, in row order.
        /// </summary>
        static IEnumerable<string> Col(ReportDocument rd, string col) { return rd.Tables[0].Rows.Cast<DataRow>().Select(r => r[col].ToString()); }

        [Test]
        public void TyreTransactionHistoryReportShowsTheTyresLiveMovements()
        {
            // The tyre gets a TP, a TF with status "1" and a TTO. The first TP is then marked
            // deleted and a second TP added, so exactly one live TP remains.
            string t = "TY" + U(), v = Vehicle();
            Row("TP", t, "", null); Row("TF", t, v, "1000", "1"); Row("TTO", t, v, "5000");
            Db.Exec("update PCSNP_TYREHISTORY set TR_Status='D' where TR_TyreNo=@t and TR_Type='TP'", "@t", t);
            Row("TP", t, "", null);
            // A claim row is added in a separate table for the same tyre, and the report must
            // merge it in.
            Db.Exec("insert into TELRONO_TCPRHISTORY(TCPR_TyreNo,TCPR_Amount,TCPR_Status,TCPR_CurrStatus,Session,SubFirm,Firm) values(@t,'800','CLAIM','C1','2026-2027','DEMO TRANSPORT','DEMO TRANSPORT')", "@t", t);
            ReportDocument rd = Report<REPORT.TYRETRANSACTIONHISTORYFORM>("tYRETRANSACTIONHISTORYToolStripMenuItem", f => Ui.Type(f, "txtTYRENO", t));
            Assert.That(rd.FileName, Does.EndWith("TYRETRANSACTIONHISTORYREPORT.rpt"));
            // The order is ignored, but the deleted TP must be absent and the claim row must
            // appear with TR_Type "CLAIM".
            Assert.That(Col(rd, "TR_Type"), Is.EquivalentTo(new[] { "TF", "TTO", "TP", "CLAIM" }));
            Assert.That(rd.Tables[0].Rows.Cast<DataRow>().Single(r => r["TR_Type"].ToString() == "CLAIM")["TR_Amount"], Is.EqualTo("800"));
            Assert.That(rd.ParameterValues["HEADER"], Is.EqualTo("TRANSACTION HISTORY OF TYRE NO. - " + t));
            Assert.That(rd.ParameterValues["FIRM"], Is.EqualTo("DEMO TRANSPORT"));
        }

        [Test]
        public void VehicleTyreHistoryReportShowsCurrentOrAllTyresOfTheVehicle()
        {
            // The old tyre was fitted and taken out, and the new tyre is fitted at the same
            // odometer reading.
            string v = Vehicle(), old = "TY" + U(), now = "TY" + U();
            Row("TF", old, v, "1000", "1"); Row("TTO", old, v, "5000"); Row("TF", now, v, "5000");
            ReportDocument rd = Report<REPORT.VEHICLETYRETRANSACTIONHISTORYFORM>("vEHICLETYRETRANSACTIONHISTORYToolStripMenuItem", f => Ui.Type(f, "txtVEHICLENO", v));
            Assert.That(rd.FileName, Does.EndWith("VEHICLETRYETRANSACTIONHISTORYREPORT.rpt"));
            // Zip pairs each row's tyre with its type. The default view must hold only the old
            // tyre's take-out and the new tyre's fitment, with no row for the old tyre's fitment.
            Assert.That(Col(rd, "TR_TyreNo").Zip(Col(rd, "TR_Type"), (a, b) => a + b), Is.EquivalentTo(new[] { old + "TTO", now + "TF" }));
            Assert.That(rd.ParameterValues["HEADER"], Is.EqualTo("TYRE HISTORY OF VEHICLE NO. - " + v));
            // Choosing "ALL" switches to the FULL report file, which holds all three rows.
            rd = Report<REPORT.VEHICLETYRETRANSACTIONHISTORYFORM>("vEHICLETYRETRANSACTIONHISTORYToolStripMenuItem", f => { Ui.Type(f, "txtVEHICLENO", v); Ui.Get<ComboBox>(f, "cmbTYPE").SelectedItem = "ALL"; });
            Assert.That(rd.FileName, Does.EndWith("VEHICLETRYETRANSACTIONHISTORYFULLREPORT.rpt"));
            Assert.That(rd.Tables[0].Rows.Count, Is.EqualTo(3));
        }

        [Test]
        public void TyreRunningKmReportGivesTheKmBetweenFitmentAndTakeOut()
        {
            string v = Vehicle(), t = "TY" + U();
            // The fitment is at 1000 and the take-out at 5000, so the expected running km is 5000
            // - 1000 = 4000, as a double.
            Row("TP", t, "", null); Row("TF", t, v, "1000", "1"); Row("TTO", t, v, "5000");
            ReportDocument rd = Report<REPORT.TYRERUNNINGKMREPORT>("tYRERUNNINGKMREPORTToolStripMenuItem", f => Ui.Type(f, "txtTYRENO", t));
            Assert.That(rd.FileName, Does.EndWith("TYRERUNNINGKM.rpt"));
            Assert.That(rd.Tables[0].Rows.Count, Is.EqualTo(1));
            Assert.That(rd.Tables[0].Rows[0]["TyreNo"], Is.EqualTo(t));
            // The comparison is with 4000d, so TyreKm must be a double column holding that value.
            Assert.That(rd.Tables[0].Rows[0]["TyreKm"], Is.EqualTo(4000d));
            Assert.That(rd.ParameterValues["FIRM"], Is.EqualTo("DEMO TRANSPORT"));
        }

        [Test]
        public void TyrePurchaseScrapStockReportListsEachKind()
        {
            string v = Vehicle(), t = "TY" + U();
            // One tyre gets one row of each type, and each report kind must pick out only its own
            // row for this tyre.
            Row("TP", t, "", null); Row("TF", t, v, "1000", "1"); Row("TTO", t, v, "5000", "11"); Row("TS", t, v, "5000"); Row("TM", t, v, "1200");
            // Each array holds the combo item, the ending of the report file and the single
            // TR_Type expected among this tyre's rows. The stock kind is checked against "TM".
            foreach (var k in new[] { new[] { "TYRE PURCHASE", "TYREPURCHASEHISTORYREPORT.rpt", "TP" }, new[] { "TYRE SCRAP", "TYRESCRAPHISTORYREPORT.rpt", "TS" },
                                      new[] { "TYRE STOCK", "TYRESTOCKHISTORYREPORT.rpt", "TM" }, new[] { "TYRE MAINTENANCE", "TYREMAINTENANCEHISTORYREPORT.rpt", "TM" } })
            {
                ReportDocument rd = Report<REPORT.TYREPURCHASESCRAPSTOCKFORM>("tYREPURCHASESCRAPSTOCKREPORTToolStripMenuItem", f => Ui.Get<ComboBox>(f, "cmbTYRETYPE").SelectedItem = k[0]);
                Assert.That(rd.FileName, Does.EndWith(k[1]), k[0]);
                Assert.That(rd.Tables[0].Rows.Cast<DataRow>().Where(r => r["TR_TyreNo"].ToString() == t).Select(r => r["TR_Type"].ToString()), Is.EqualTo(new[] { k[2] }), k[0]);
                // The header is built from the chosen combo text.
                Assert.That(rd.ParameterValues["HEADER"], Is.EqualTo("TRANSACTION HISTORY OF - " + k[0]));
            }
        }

        [Test]
        public void TyrePurchaseDetailedReportListsTheSuppliersPurchasesInThePeriod()
        {
            string supp = "S" + U(), t1 = "TY" + U(), t2 = "TY" + U();
            // Two purchases go to the supplier and a third to another supplier, which must be left
            // out.
            Row("TP", t1, "", null, null, supp); Row("TP", t2, "", null, null, supp); Row("TP", "TY" + U(), "", null, null, "S" + U());
            ReportDocument rd = Report<REPORT.TYREPURCHASEDETAILEDFORM>("tYREPURCHASEDETAILEDREPORTToolStripMenuItem", f => Ui.Type(f, "txtSUPPID", supp));
            Assert.That(rd.FileName, Does.EndWith("TYREPURCHASEDETAILEDREPORT.rpt"));
            Assert.That(Col(rd, "TR_TyreNo"), Is.EquivalentTo(new[] { t1, t2 }));
            // Only the start of the header is fixed; the rest follows the period on the filter
            // screen.
            Assert.That(rd.ParameterValues["HEADER"].ToString(), Does.StartWith("TYRE PURCHASE DETAILED FROM "));
        }

        /// <summary>
        /// Loads an entry into an open screen: sets modify mode, searches for the number, then
        /// double-clicks its row. The screen needs rbtnMODIFY and pbREFHELP_Click, and the load
        /// must raise no dialog.
        /// </summary>
        static void Load(Form f, string no)
        {
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Ui.Call(f, "pbREFHELP_Click", f, EventArgs.Empty);
            SEARCHFORM sf = Ui.Open<SEARCHFORM>();
            Ui.Type(sf, "txtSearchTerm", no);
            Ui.Call(sf, "txtSearchTerm_KeyUp", sf, new KeyEventArgs(Keys.A));
            DataGridView g = Ui.Get<DataGridView>(sf, "dgvLIST");
            DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == no);
            g.CurrentCell = row.Cells[0];
            Assert.That(Dialogs.Answer(() => Ui.Call(sf, "dgvLIST_CellDoubleClick", g, new DataGridViewCellEventArgs(0, row.Index))), Is.Empty);
        }

        /// <summary>
        /// Removes the first line of a loaded (bound) entry. The screens' Remove icon calls
        /// Rows.RemoveAt, which on Windows deletes the bound row; Mono's grid drops only the grid
        /// row and keeps the data row, so the test deletes the bound row as Windows does.
        /// </summary>
        static void RemoveLine(DataGridView g) { ((DataRowView)g.Rows[0].DataBoundItem).Delete(); }

        /// <summary>
        /// Returns the TR_TyreStatus of the tyre's row of the given type. With more than one
        /// matching row, which value comes back depends on the query.
        /// </summary>
        static object Status(string tyre, string type) { return Db.Scalar("select TR_TyreStatus from PCSNP_TYREHISTORY where TR_TyreNo=@t and TR_Type=@y", "@t", tyre, "@y", type); }

        [Test]
        public void ModifyingATakeOutOrScrapReleasesTheTyreItNoLongerHolds()
        {
            // UPDATETTO_STATUS / UPDATETS_STATUS: a line removed on modify frees its tyre again
            string v = Vehicle(), t1 = Fitted(v), t2 = Fitted(v);
            // The counter is read before the take-out, so "TTO" plus tto is the number of the
            // entry that TakeOut saves.
            int tto = Series("TTO Reference");
            TakeOut(t1, v);
            TYRETAKEOUT o = Open<TYRETAKEOUT>("tYRETAKEOUTToolStripMenuItem");
            Load(o, "TTO" + tto);
            DataGridView g = Ui.Get<DataGridView>(o, "dgvTYREPURCHASE");
            Assert.That(g.Rows.Count, Is.EqualTo(1));
            // t1's line is removed, and t2 is added through the same KeyUp and KeyDown steps as a
            // new take-out.
            RemoveLine(g);
            Ui.Type(o, "txtVEHICLENO", v);
            Ui.Type(o, "txtTYRENO", t2);
            Ui.Call(o, "txtTYRENO_KeyUp", o, new KeyEventArgs(Keys.A));
            Ui.Call(o, "txtTYRENO_KeyDown", o, new KeyEventArgs(Keys.Enter));
            Ui.Type(o, "txtVEHICLEODOMETER", "6000");
            Ui.Click(o, "btnADD");
            Assert.That(Dialogs.Answer(() => Ui.Click(o, "btnSAVE")), Is.EqualTo(new[] { "TYRE TAKE OUT ENTRY UPDATED SUCCESSFULLY" }));
            // The updated entry keeps its number and must now hold only t2.
            Assert.That(Db.Table("select TR_TyreNo from PCSNP_TYREHISTORY where TR_No=@n and TR_Type='TTO'", "@n", "TTO" + tto).Rows.Cast<DataRow>().Select(r => r[0]), Is.EqualTo(new[] { t2 }));
            // Once removed from the take-out, t1's fitment status must read "0" again, and t2's
            // must read "1".
            Assert.That(new[] { Status(t1, "TF"), Status(t2, "TF") }, Is.EqualTo(new[] { "0", "1" }));

            string t3 = "TY" + U(), t4 = "TY" + U();
            // Both tyres get TTO rows with no status, so the scrap screen finds them.
            Row("TTO", t3, v, "7000"); Row("TTO", t4, v, "7000");
            int ts = Series("TS Reference");
            TYRESCRAP s = Open<TYRESCRAP>("tYRESCRAPToolStripMenuItem");
            Ui.Type(s, "txtTYRENO", t3);
            Ui.Call(s, "txtTYRENO_Leave", s, EventArgs.Empty);
            Ui.Click(s, "btnADD");
            Assert.That(Dialogs.Answer(() => Ui.Click(s, "btnSAVE")), Is.EqualTo(new[] { "TYRE SCRAP ENTRY SAVED SUCCESSFULLY" }));
            // Scrapping t3 sets its take-out status to "11".
            Assert.That(Status(t3, "TTO"), Is.EqualTo("11"));
            Load(s, "TS" + ts);
            g = Ui.Get<DataGridView>(s, "dgvTYREPURCHASE");
            RemoveLine(g);
            Ui.Type(s, "txtTYRENO", t4);
            Ui.Call(s, "txtTYRENO_Leave", s, EventArgs.Empty);
            Ui.Click(s, "btnADD");
            Assert.That(Dialogs.Answer(() => Ui.Click(s, "btnSAVE")), Is.EqualTo(new[] { "TYRE SCRAP ENTRY UPDATED SUCCESSFULLY" }));
            Assert.That(Db.Table("select TR_TyreNo from PCSNP_TYREHISTORY where TR_No=@n and TR_Type='TS'", "@n", "TS" + ts).Rows.Cast<DataRow>().Select(r => r[0]), Is.EqualTo(new[] { t4 }));
            // After t3 is replaced by t4 in the same scrap entry, t3's take-out status must read
            // "22" and t4's "11".
            Assert.That(new[] { Status(t3, "TTO"), Status(t4, "TTO") }, Is.EqualTo(new[] { "22", "11" }));
        }

        /// <summary>Types a tyre line on the purchase screen and adds it.</summary>
        static void AddTyre(Form f, string tyre)
        {
            // Size, company and amount are typed by hand. The screen must accept them without
            // looking up the tyre, because the tyre is new.
            Ui.Type(f, "txtTYRENO", tyre);
            Ui.Type(f, "txtTYRESIZE", "10.00R20");
            Ui.Type(f, "txtTYRECOMPANY", "MRF");
            Ui.Type(f, "txtAMOUNT", "18000");
            Ui.Click(f, "btnADD");
        }

        /// <summary>Buys the tyres from a new supplier, picked from the screen's list, and returns the supplier.</summary>
        static string Buy(params string[] tyres)
        {
            // A new supplier party is made for each purchase, so the purchase can be matched to it
            // alone.
            string supp = BillingTests.Party("SUPPLIER");
            TYREPURCHASEENTRY f = Open<TYREPURCHASEENTRY>("tYREPURCHASEToolStripMenuItem");
            Ui.Type(f, "txtINVOICENO", "INV" + U());
            Ui.Type(f, "txtSUPPLIERID", supp);
            // KeyUp lists suppliers and KeyDown with Enter picks the typed one, which fills the
            // bill-to fields saved with each line.
            Ui.Call(f, "txtSUPPLIERID_KeyUp", f, new KeyEventArgs(Keys.A));
            Ui.Call(f, "txtSUPPLIERID_KeyDown", f, new KeyEventArgs(Keys.Enter));
            foreach (string t in tyres) AddTyre(f, t);
            // The total box must count one per added line before Save.
            Assert.That(Ui.Get<TextBox>(f, "txtTOTALTYRE").Text, Is.EqualTo(tyres.Length.ToString()));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "TYRE PURCHASE ENTRY SAVED SUCCESSFULLY" }));
            return supp;
        }

        [Test]
        public void TyresBoughtHereAreFittedAndALiveTyreIsNotBoughtAgain()
        {
            // Two tyres are bought on one entry, so both share the TP number read here.
            string v = Vehicle(), t1 = "TY" + U(), t2 = "TY" + U();
            int tp = Series("TP Reference");
            string supp = Buy(t1, t2);
            // Sorting by TR_ID gives the order in which the lines were added, so t1 must come
            // before t2.
            DataTable r = Db.Table("select * from PCSNP_TYREHISTORY where TR_Type='TP' and TR_No=@n order by TR_ID", "@n", "TP" + tp);
            Assert.That(r.Rows.Cast<DataRow>().Select(x => x["TR_TyreNo"]), Is.EqualTo(new[] { t1, t2 }));
            Assert.That(r.Rows[1]["TR_BillToId"], Is.EqualTo(supp));
            // The bill-to name must read "SUPPLIER " followed by the party number.
            Assert.That(r.Rows[1]["TR_BillToName"], Is.EqualTo("SUPPLIER " + supp));
            Assert.That(r.Rows[1]["TR_Size"], Is.EqualTo("10.00R20"));
            Assert.That(r.Rows[1]["TR_Company"], Is.EqualTo("MRF"));
            // The amount is stored as the text "18000".
            Assert.That(r.Rows[1]["TR_Amount"], Is.EqualTo("18000"));
            Assert.That(r.Rows[1]["TR_Status"], Is.EqualTo("C"));
            Assert.That(Series("TP Reference"), Is.EqualTo(tp + 1));

            // the fitment takes a tyre bought here, with its size and company
            Assert.That(Fit(t1, v), Is.EqualTo(new[] { "TYRE FITMENT ENTRY SAVED SUCCESSFULLY" }));
            Assert.That(Db.Scalar("select TR_Company from PCSNP_TYREHISTORY where TR_TyreNo=@t and TR_Type='TF'", "@t", t1), Is.EqualTo("MRF"));

            // a tyre still live is refused
            TYREPURCHASEENTRY f = Open<TYREPURCHASEENTRY>("tYREPURCHASEToolStripMenuItem");
            AddTyre(f, t2);
            Assert.That(Tip(f), Is.EqualTo("ALREADY EXIST"));
            Assert.That(Ui.Get<DataGridView>(f, "dgvTYREPURCHASE").Rows.Count, Is.EqualTo(0));
        }

        [Test]
        public void TyrePurchaseIsFoundModifiedAndDeleted()
        {
            string t1 = "TY" + U(), t2 = "TY" + U();
            int tp = Series("TP Reference");
            // The counter is read before the purchase, so "TP" plus tp is the entry that Buy
            // saves.
            string supp = Buy(t1), no = "TP" + tp;
            TYREPURCHASEENTRY f = Open<TYREPURCHASEENTRY>("tYREPURCHASEToolStripMenuItem");
            Load(f, no);
            Assert.That(Ui.Get<DataGridView>(f, "dgvTYREPURCHASE").Rows.Count, Is.EqualTo(1));
            Assert.That(Ui.Get<TextBox>(f, "txtSUPPLIERID").Text, Is.EqualTo(supp));
            // Adding t2 to the loaded entry and saving must update that entry, not create a new
            // one. Both tyres must then share its number and supplier.
            AddTyre(f, t2);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "TYRE PURCHASE ENTRY UPDATED SUCCESSFULLY" }));
            Assert.That(Db.Table("select TR_TyreNo from PCSNP_TYREHISTORY where TR_No=@n and TR_Type='TP' and TR_BillToId=@s", "@n", no, "@s", supp).Rows.Cast<DataRow>().Select(x => x[0]), Is.EquivalentTo(new[] { t1, t2 }));
            // The entry is loaded again before Delete, so that Delete acts on the saved version.
            Load(f, no);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE")), Is.EqualTo(new[] { "TYRE PURCHASE ENTRY DELETED SUCCESSFULLY" }));
            // Deleting the purchase marks both of its rows 'D'.
            Assert.That(Db.Table("select TR_Status from PCSNP_TYREHISTORY where TR_No=@n and TR_Type='TP'", "@n", no).Rows.Cast<DataRow>().Select(x => x[0]), Is.EqualTo(new[] { "D", "D" }));
        }
    }
}
