/*
 * NUnit tests that drive the program's admin screens through their WinForms forms and check the
 * results in the database, in files on disk and in the forms left open. Each test signs in with
 * App.SignIn, opens a screen through a LOGIN menu item or side button with Open<T>, fills in
 * controls, presses buttons inside Dialogs.Answer, and compares the message texts it returns and
 * the rows read back with SQL. The small helpers make unique values (U), find grid rows (RowOf),
 * run grid handlers (CellClick) and pick bound combo entries (Pick). All tests share one database,
 * so several of them put rows back in finally blocks so that later tests see the state they
 * expect.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Threading;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using OfficeOpenXml;

namespace TRANSPORTMANAGEMENTSOFTWARE.Tests
{
    /// <summary>
    /// Each test starts from a fresh sign-in, and SetUp and TearDown wrap every test with the
    /// culture switch and Ui.CloseAll. Tests work against the seeded session 2026-2027 and its
    /// firm, and U() keeps the rows they insert apart from earlier runs.
    /// </summary>
    [TestFixture]
    public class AdminTests
    {
        /// <summary>
        /// Holds the thread culture from before SetUp so that TearDown can put it back. NUnit runs
        /// TearDown even when a test fails, so a failing test never leaves en-GB in force.
        /// </summary>
        CultureInfo before;

        // The program parses its dd/MM/yyyy pickers in the machine's culture: day first, with a slash.
        [SetUp]
        public void Culture() { before = Thread.CurrentThread.CurrentCulture; Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB"); }

        /// <summary>
        /// Ui.CloseAll runs before the culture is restored, so anything that happens while the
        /// forms close still sees en-GB.
        /// </summary>
        [TearDown]
        public void Close() { Ui.CloseAll(); Thread.CurrentThread.CurrentCulture = before; }

        /// <summary>
        /// Takes the first six hex digits of a new GUID in upper case, for example "3F9A0C". Tests
        /// append it to names and ids so that every run writes rows of its own, and queries by
        /// those names find only the current run's rows.
        /// </summary>
        static string U() { return Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper(); }

        /// <summary>
        /// Opens a screen from the LOGIN form by the name of its menu item or button, and fails the
        /// test if the click raises any message. The item name is the LOGIN field name for a menu
        /// item, or the control Name for a side button.
        /// </summary>
        static T Open<T>(LOGIN login, string item) where T : Form
        {
            // Application.DoEvents runs inside the answered action, so a screen that reports a
            // message while it loads is caught here and not after Answer has returned.
            List<string> said = Dialogs.Answer(() => { Ui.Click(login, item); Application.DoEvents(); });
            // The failure text joins every message with " / ", so a broken screen shows what it
            // reported.
            Assert.That(said, Is.Empty, item + " said: " + string.Join(" / ", said));
            // The result is whatever Ui.Open<T> yields, so a menu that opens a screen of a
            // different type fails at this call and not at a later cast.
            return Ui.Open<T>();
        }

        /// <summary>
        /// Tells whether any handler is attached to the component's Click event. A menu item or
        /// button without one cannot open anything, so the menu test leaves it out.
        /// </summary>
        static bool HasClick(Component c)
        {
            // Component keeps its handlers in the protected Events list, keyed by static objects.
            // Reflection reads that list because it is not public.
            EventHandlerList list = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(c);
            // Walks from the runtime type up to object, because the static key field is declared
            // on a base class such as Control or ToolStripItem. Either field name counts, and the
            // first key with a handler listed under it returns true.
            for (Type t = c.GetType(); t != null; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
                    if ((f.Name == "ClickEvent" || f.Name == "EventClick") && list[f.GetValue(null)] != null) return true;
            // No type in the chain has such a key with a handler, so the click is not wired.
            return false;
        }

        /// <summary>
        /// Builds a DataGridViewCellEventArgs for the column and row, then passes it to Ui.Call
        /// with the grid found under the name grid and the handler's method name. This way a test
        /// reaches cell-click logic without clicking on screen.
        /// </summary>
        static void CellClick(Form form, string handler, string grid, int column, int row)
        {
            // The column matters: the screens act differently on column 1 (load), column 0
            // (select) or a button column (delete), as the tests below show.
            Ui.Call(form, handler, Ui.Get<DataGridView>(form, grid), new DataGridViewCellEventArgs(column, row));
        }

        /// <summary>
        /// Gives the index of the first row whose cell in the given column shows the given text.
        /// Because FormattedValue is compared, numbers and dates match as the grid displays them.
        /// </summary>
        static int RowOf(DataGridView grid, int column, string value)
        {
            // LINQ First throws InvalidOperationException when no row matches, so a missing row
            // fails the test at this point and not with a wrong index.
            return grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[column].FormattedValue.ToString() == value).Index;
        }

        /// <summary>
        /// Clicks every wired menu item and side button of LOGIN in turn, and requires each one to
        /// open at least one new form without any message.
        /// </summary>
        [Test]
        public void EveryMenuItemAndSideButtonOpensItsScreen()
        {
            // One sign-in serves the whole loop, so every screen is opened from the same LOGIN
            // form.
            LOGIN login = App.SignIn();
            // Gathers ToolStripMenuItem fields of LOGIN by reflection, then the Buttons that sit
            // directly in pnlLeft and pnlRight. Buttons nested deeper inside those panels are not
            // in their Controls lists. Null fields and items with no Click handler are dropped.
            var items = typeof(LOGIN).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Where(f => typeof(ToolStripMenuItem).IsAssignableFrom(f.FieldType)).Select(f => Tuple.Create(f.Name, (Component)f.GetValue(login)))
                .Concat(Ui.Get<Panel>(login, "pnlLeft").Controls.Cast<Control>().Concat(Ui.Get<Panel>(login, "pnlRight").Controls.Cast<Control>())
                    .OfType<Button>().Select(b => Tuple.Create(b.Name, (Component)b)))
                .Where(x => x.Item2 != null && HasClick(x.Item2)).ToList();
            // These items sign out, exit the program or open configuration. Clicking them would
            // end or change the signed-in state the loop depends on.
            string[] skip = { "lOGOUTToolStripMenuItem", "eXITToolStripMenuItem", "btnLOGOUT", "btnEXIT", "btnCONFIGURE" };
            // Failures are collected rather than asserted one by one, so a single run reports
            // every broken item.
            var failures = new List<string>();
            // Counts the items that opened a screen cleanly, for the lower bound checked at the
            // end.
            int opened = 0;
            // Each tuple is (name, component). The name goes to Ui.Click, so it must be the field
            // name or control Name as gathered above.
            foreach (var item in items.Where(x => !skip.Contains(x.Item1)))
            {
                // Takes a snapshot of the open forms before the click, so that only the forms this
                // click opened are counted as its result.
                var open = Application.OpenForms.Cast<Form>().ToList();
                // Starts empty so that an item whose click throws still reaches the checks below
                // with no messages.
                List<string> said = new List<string>();
                // An exception is recorded and the loop goes on, so one failing screen does not
                // hide the state of the others.
                try { said = Dialogs.Answer(() => { Ui.Click(login, item.Item1); Application.DoEvents(); }); }
                catch (Exception e) { failures.Add(item.Item1 + ": " + e.GetType().Name + " " + e.Message); }
                // Message boxes are left out of the new forms. Whatever they said is already in
                // the messages list.
                var now = Application.OpenForms.Cast<Form>().Except(open).Where(x => x.GetType().Name != "MessageBoxForm").ToList();
                // An item fails if it opened nothing or raised any message. The failure line lists
                // the form types it opened and the texts, for example "btnX => [] said: ...".
                if (now.Count == 0 || said.Count > 0) failures.Add(item.Item1 + " => [" + string.Join(",", now.Select(x => x.GetType().Name)) + "] said: " + string.Join(" / ", said));
                else opened++;
                // Disposing the new forms keeps each iteration's snapshot small and stops one
                // screen from affecting the next.
                foreach (Form x in now) x.Dispose();
            }
            // Any collected line fails the test, and NUnit prints the whole list.
            Assert.That(failures, Is.Empty);
            // Guards against the reflection finding too few items, which would let an empty loop
            // pass. More than 150 screens must open.
            Assert.That(opened, Is.GreaterThan(150));
        }

        // A route is saved, updated from the grid and deleted.
        [Test]
        public void RouteIsCreatedUpdatedAndDeleted()
        {
            // Signs in as the default user, who must be able to open the route screen.
            LOGIN login = App.SignIn();
            // The route screen comes from the CREATE ROUTE menu item, and any message on opening
            // fails here.
            CREATEROUTE f = Open<CREATEROUTE>(login, "cREATEROUTEToolStripMenuItem");
            // Unique from and to names, so the rows read back belong to this run.
            string from = "FROM" + U(), to = "TO" + U();
            // Setting Text is enough for the vehicle type, because the save reads the typed value.
            Ui.Get<ComboBox>(f, "cmbVEHICLETYPE").Text = "TRUCK";
            // From and to locations, together with the vehicle type, identify the route in the
            // lookups below.
            Ui.Type(f, "txtFROM", from);
            Ui.Type(f, "txtTO", to);
            // Two of the three trip rates are filled in. TRTP is left untyped so that the test can
            // check its stored default.
            Ui.Type(f, "txtTRIPRATEVP", "1500");
            Ui.Type(f, "txtTRIPRATEFP", "1200");
            // A new route answers with the saved message, and exactly that one message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "ROUTE SAVED SUCCESSFULLY" }));
            // Reads the route back by vehicle type, from and to. Exactly one row must exist.
            DataTable r = Db.Table("select TRVP,TRFP,TRTP from PCSNP_ROUTE where VEHICLETYPE='TRUCK' and FROMLOCATION=@f and TOLOCATION=@t", "@f", from, "@t", to);
            Assert.That(r.Rows.Count, Is.EqualTo(1));
            // 1500 and 1200 typed in the boxes come back as the TRVP and TRFP decimals.
            Assert.That(Convert.ToDecimal(r.Rows[0]["TRVP"]), Is.EqualTo(1500m));
            Assert.That(Convert.ToDecimal(r.Rows[0]["TRFP"]), Is.EqualTo(1200m));
            // The third rate was never typed, so it is stored as 0.
            Assert.That(Convert.ToDecimal(r.Rows[0]["TRTP"]), Is.EqualTo(0m));

            // The grid is fetched once. The CellClick calls below locate the row again each time
            // by the from-location shown in column 1.
            DataGridView grid = Ui.Get<DataGridView>(f, "dgvROUTE");
            // A click on column 1 loads the route into the edit boxes, which the to-location check
            // confirms.
            CellClick(f, "dgvROUTE_CellClick", "dgvROUTE", 1, RowOf(grid, 1, from));
            Assert.That(Ui.Get<TextBox>(f, "txtTO").Text, Is.EqualTo(to));
            // Changing a rate on a loaded route turns the next save into an update.
            Ui.Type(f, "txtTRIPRATEVP", "1750");
            // The same Save button answers UPDATED here, because a route is loaded.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "ROUTE UPDATED SUCCESSFULLY" }));
            // The rate moves from 1500 to 1750, and the count that follows stays at 1, so the
            // update did not add a second row.
            Assert.That(Convert.ToDecimal(Db.Scalar("select TRVP from PCSNP_ROUTE where FROMLOCATION=@f", "@f", from)), Is.EqualTo(1750m));
            Assert.That(Db.Scalar("select count(*) from PCSNP_ROUTE where FROMLOCATION=@f", "@f", from).ToString(), Is.EqualTo("1"));

            // A click on column 0 selects the row for deletion. Its index is looked up again
            // because the grid may have been reloaded.
            CellClick(f, "dgvROUTE_CellClick", "dgvROUTE", 0, RowOf(grid, 1, from));
            // Delete answers with its confirmation and no question, since only one message comes
            // back.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE")), Is.EqualTo(new[] { "ROUTE DELETED SUCCESSFULLY" }));
            // No row with this from-location is left.
            Assert.That(Db.Scalar("select count(*) from PCSNP_ROUTE where FROMLOCATION=@f", "@f", from).ToString(), Is.EqualTo("0"));
        }

        /// <summary>
        /// A save with the to-location empty is stopped, and Delete on a route that does not exist
        /// reports it.
        /// </summary>
        [Test]
        public void RouteRulesEmptyFieldsAndMissingRoute()
        {
            // Starts on a freshly opened route screen with all fields empty.
            LOGIN login = App.SignIn();
            // Opened through the same menu item as the route test above.
            CREATEROUTE f = Open<CREATEROUTE>(login, "cREATEROUTEToolStripMenuItem");
            // Only the from-location and vehicle type are filled in before the first save.
            string from = "FROM" + U();
            Ui.Get<ComboBox>(f, "cmbVEHICLETYPE").Text = "TRUCK";
            Ui.Type(f, "txtFROM", from);
            // The empty to-location stops the save without any message box, and the count that
            // follows confirms nothing was written.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty, "no to-location: the save stops at the tooltip");
            Assert.That(Db.Scalar("select count(*) from PCSNP_ROUTE where FROMLOCATION=@f", "@f", from).ToString(), Is.EqualTo("0"));
            // A unique to-location ensures that no route matches, whatever earlier runs left
            // behind.
            Ui.Type(f, "txtTO", "NOWHERE" + U());
            // Delete looks the route up first, and a missing route gets this message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE")), Is.EqualTo(new[] { "ROUTE DOESN'T EXIST" }));
        }

        // The blank format and the export of all routes, written by EPPlus into a folder here.
        [Test]
        public void RoutesAreExportedToExcel()
        {
            // The route is inserted before sign-in, so the screen and the export both see it.
            string from = "FROM" + U();
            // TRAILER / KANPUR / 2100 are the values checked in the worksheet below.
            Db.Exec("insert into PCSNP_ROUTE(VEHICLETYPE,FROMLOCATION,TOLOCATION,TRVP,TRFP,TRTP) values('TRAILER',@f,'KANPUR',2100,0,0)", "@f", from);
            LOGIN login = App.SignIn();
            CREATEROUTE f = Open<CREATEROUTE>(login, "cREATEROUTEToolStripMenuItem");
            // A relative folder name. Path.GetFullPath resolves it against the current directory,
            // which is where the screen writes.
            string folder = "ROUTES" + U();
            Ui.Type(f, "txtPATH", folder);
            // The path is read back from the box after typing, so the test opens the folder the
            // screen will use.
            string dir = Path.GetFullPath(Ui.Get<TextBox>(f, "txtPATH").Text);
            // The blank format runs first, then the export. Both must answer with their single
            // success message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnBFORMAT")), Is.EqualTo(new[] { "BLANK FORMAT CREATED SUCCESSFULLY" }));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnEXPORT")), Is.EqualTo(new[] { "ROUTE EXPORTED SUCCESSFULLY" }));
            // The export is read from Import.xlsx in that folder with EPPlus. The backslash joins
            // the path in Windows style.
            using (var p = new ExcelPackage(new FileInfo(dir + @"\Import.xlsx")))
            {
                // The data is on the worksheet named ROUTE.
                var ws = p.Workbook.Worksheets["ROUTE"];
                // Row 1 is the header, and its first column is the vehicle type.
                Assert.That(ws.Cells[1, 1].Text, Is.EqualTo("VEHICLE TYPE"));
                // Data starts at row 2. Range(2, End.Row - 1) covers rows 2 to End.Row, so End.Row
                // 5 gives rows 2, 3, 4 and 5. First throws if the inserted route is missing.
                int row = Enumerable.Range(2, ws.Dimension.End.Row - 1).First(i => ws.Cells[i, 2].Text == from);
                // Columns 1 to 4 hold vehicle type, from, to and the first trip rate, matching the
                // inserted row.
                Assert.That(ws.Cells[row, 1].Text, Is.EqualTo("TRAILER"));
                Assert.That(ws.Cells[row, 3].Text, Is.EqualTo("KANPUR"));
                Assert.That(decimal.Parse(ws.Cells[row, 4].Text), Is.EqualTo(2100m));
                // End.Row - 1 data rows must equal the route count in the table, so the export
                // writes every route once, below a single header row.
                Assert.That(ws.Dimension.End.Row - 1, Is.EqualTo(Convert.ToInt32(Db.Scalar("select count(*) from PCSNP_ROUTE"))));
            }
        }

        // A type list entry is added, a duplicate refused, the entry removed from its grid.
        [Test]
        public void OtherMasterAddsRefusesDuplicateAndRemovesType()
        {
            // Starts from a fresh sign-in before opening the other-master screen.
            LOGIN login = App.SignIn();
            // Opens the screen that holds several type lists on tabs.
            OTHERMASTER f = Open<OTHERMASTER>(login, "oTHERMASTERToolStripMenuItem");
            // A unique employee type name, so the counts below see only this run's row.
            string name = "DRIVER" + U();
            // The employee type tab is selected before its combo and OK button are used.
            Ui.Get<TabControl>(f, "tabOTHERMASTER").SelectedTab = Ui.Get<TabPage>(f, "tbEMPLOYEETYPEMASTER");
            Ui.Get<ComboBox>(f, "cmbEMPLOYEETYPE").Text = name;
            // OK on a new name saves it with the employee-type message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnOK")), Is.EqualTo(new[] { "EMPLOYEE TYPE SAVED SUCCESSFULLY" }));
            // The row is stored in PCSNP_TYPEID with TYPE 'EMPLOYEE'.
            Assert.That(Db.Scalar("select count(*) from PCSNP_TYPEID where TYPENAME=@n and TYPE='EMPLOYEE'", "@n", name).ToString(), Is.EqualTo("1"));
            // Typing the same name again sets up the duplicate case.
            Ui.Get<ComboBox>(f, "cmbEMPLOYEETYPE").Text = name;
            // A name already present is refused without a message box.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnOK")), Is.Empty, "duplicate: refused at the tooltip");
            // This count has no TYPE filter, so the refusal added no row under any type.
            Assert.That(Db.Scalar("select count(*) from PCSNP_TYPEID where TYPENAME=@n", "@n", name).ToString(), Is.EqualTo("1"));
            // The list of entries is the grid named dgvPERMIT, even on this tab. Column 1 holds
            // the name.
            DataGridView grid = Ui.Get<DataGridView>(f, "dgvPERMIT");
            // A content click on column 2, the delete column, removes the entry with no
            // confirmation message.
            CellClick(f, "dgvPERMIT_CellContentClick", "dgvPERMIT", 2, RowOf(grid, 1, name));
            // The row is gone from the table.
            Assert.That(Db.Scalar("select count(*) from PCSNP_TYPEID where TYPENAME=@n", "@n", name).ToString(), Is.EqualTo("0"));
            // The grid is refreshed, so the name no longer appears in column 1.
            Assert.That(grid.Rows.Cast<DataGridViewRow>().Any(r => r.Cells[1].FormattedValue.ToString() == name), Is.False);
        }

        // A daybook head takes the next DAYBOOK HEAD number, is renamed and deleted.
        [Test]
        public void DaybookHeadIsNumberedRenamedAndDeleted()
        {
            // Starts from a fresh sign-in before opening the daybook head screen.
            LOGIN login = App.SignIn();
            // The daybook head screen is opened by a side button rather than a menu item.
            DAYBOOKHEADMASTER f = Open<DAYBOOKHEADMASTER>(login, "btnDBHEADMASTER");
            // The screen shows the next number of the DAYBOOK HEAD series before anything is
            // typed.
            string shown = Ui.Get<TextBox>(f, "txtDAYBOOKID").Text;
            Assert.That(shown, Is.Not.Empty);
            string head = "FUEL" + U();
            Ui.Type(f, "txtDBHEAD", head);
            // Saving in New mode adds the head with its saved message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "DAYBOOK HEAD SAVED SUCCESSFULLY" }));
            // The head is stored as a party row with PartyForm 'DayBookMaster'. Exactly one row
            // has this name.
            DataTable r = Db.Table("select PartyId,GroupType,Status from PCSNP_PARTYMASTER where PartyName=@n and PartyForm='DayBookMaster'", "@n", head);
            Assert.That(r.Rows.Count, Is.EqualTo(1));
            string id = r.Rows[0]["PartyId"].ToString();
            // The number stored is the one that was on screen at save time.
            Assert.That(id, Is.EqualTo(shown), "the id shown is the id saved");
            // Heads are told apart from other parties by GroupType DBHEAD.
            Assert.That(r.Rows[0]["GroupType"].ToString(), Is.EqualTo("DBHEAD"));
            // After a save the screen shows a newer number, so the series was advanced.
            Assert.That(Ui.Get<TextBox>(f, "txtDAYBOOKID").Text, Is.Not.EqualTo(id), "the series moved on");

            // Rows are found by the id in column 1.
            DataGridView grid = Ui.Get<DataGridView>(f, "dgvDBHEAD");
            // Clicking a row while still in New mode loads the head as well.
            CellClick(f, "dgvDBHEAD_CellClick", "dgvDBHEAD", 1, RowOf(grid, 1, id));
            Assert.That(Ui.Get<TextBox>(f, "txtDBHEAD").Text, Is.EqualTo(head), "a head picked in New mode is loaded");
            // In Modify mode the click loads the head for editing, and the next save updates it.
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            // The row is looked up again, because the grid may have been reloaded by the last
            // save.
            CellClick(f, "dgvDBHEAD_CellClick", "dgvDBHEAD", 1, RowOf(grid, 1, id));
            Assert.That(Ui.Get<TextBox>(f, "txtDBHEAD").Text, Is.EqualTo(head), "the chosen head is loaded");
            // Appends X to the name, so the update can be told from the original.
            Ui.Type(f, "txtDBHEAD", head + "X");
            // The save now answers UPDATED instead of SAVED.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "DAYBOOK HEAD UPDATED SUCCESSFULLY" }));
            // The party keeps its id and only its name changes.
            Assert.That(Db.Scalar("select PartyName from PCSNP_PARTYMASTER where PartyId=@id", "@id", id), Is.EqualTo(head + "X"));

            // A content click on column 3 deletes the head straight away.
            CellClick(f, "dgvDBHEAD_CellContentClick", "dgvDBHEAD", 3, RowOf(grid, 1, id));
            // No party with that id is left.
            Assert.That(Db.Scalar("select count(*) from PCSNP_PARTYMASTER where PartyId=@id", "@id", id).ToString(), Is.EqualTo("0"));

            // another user takes the shown number before Save: the head is still saved with its name
            Ui.Get<RadioButton>(f, "rbtnNEW").Checked = true;
            // Raising Reference_No in the table makes the number still shown on screen stale
            // before Save is pressed.
            Db.Exec("update PCSNP_TRANSACTION set Reference_No=Reference_No+1 where Transaction_Description='DAYBOOK HEAD' and Firm='DEMO TRANSPORT'");
            // A new name, so the check below can find this head by name.
            Ui.Type(f, "txtDBHEAD", head + "Y");
            // Even with a stale number the save succeeds.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "DAYBOOK HEAD SAVED SUCCESSFULLY" }));
            // The check is by name, because the id used may differ from the one shown.
            Assert.That(Db.Scalar("select count(*) from PCSNP_PARTYMASTER where PartyName=@n", "@n", head + "Y").ToString(), Is.EqualTo("1"));
        }

        /// <summary>
        /// Save with an empty head name is refused without a message and writes no party row.
        /// </summary>
        [Test]
        public void DaybookHeadWithoutNameIsRefused()
        {
            // Starts from a fresh sign-in before opening the daybook head screen.
            LOGIN login = App.SignIn();
            // Opened by the same side button as the test above.
            DAYBOOKHEADMASTER f = Open<DAYBOOKHEADMASTER>(login, "btnDBHEADMASTER");
            // This local hides the culture field of the same name, so TearDown still restores the
            // field's value.
            object before = Db.Scalar("select count(*) from PCSNP_PARTYMASTER where PartyForm='DayBookMaster'");
            // Nothing is typed, and the save raises no message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty);
            // The daybook party count matches the one taken before the save.
            Assert.That(Db.Scalar("select count(*) from PCSNP_PARTYMASTER where PartyForm='DayBookMaster'"), Is.EqualTo(before));
        }
            /// <summary>
            /// Opens the session screen and fills in the session name and both dates without
            /// saving, so each test chooses which button to press.
            /// </summary>
            static CREATEDELETESESSION Session(LOGIN login, string session, DateTime start, DateTime end)
        {
            // Each call opens a new session screen through the side button.
            CREATEDELETESESSION f = Open<CREATEDELETESESSION>(login, "btnSESSION");
            // Setting the combo text drives the screen's lookup of an existing session, as
            // SessionRulesFormatOrderAndDuplicate shows.
            Ui.Get<ComboBox>(f, "cmbSession").Text = session;
            // The dates are set after the name, so a lookup triggered by the name cannot overwrite
            // them.
            Ui.Get<DateTimePicker>(f, "dateStart").Value = start;
            Ui.Get<DateTimePicker>(f, "dateEnd").Value = end;
            return f;
        }

        // A new session is written with its number series copied (restarting at 1); the program then exits.
        [Test]
        public void SessionIsCreatedWithItsSeries()
        {
            // Starts from a fresh sign-in before opening the session screen.
            LOGIN login = App.SignIn();
            // A financial year from 1 April 2027 to 31 March 2028, following the seeded 2026-2027.
            CREATEDELETESESSION f = Session(login, "2027-2028", new DateTime(2027, 4, 1), new DateTime(2028, 3, 31));
            // Only the success message may appear.
            var said = Dialogs.Answer(() => Ui.Click(f, "btnSave"));
            // One message; the program's exit is checked at the end of the test.
            Assert.That(said, Is.EqualTo(new[] { "Session Saved Successfully" }));
            // The session is read back by name and firm, and exactly one row must exist.
            DataTable s = Db.Table("select StartDate,EndDate,Status,FileName,SsnType from PCSNP_SESSION where Session='2027-2028' and Firm='DEMO TRANSPORT'");
            Assert.That(s.Rows.Count, Is.EqualTo(1));
            // The stored start and end dates equal the picker dates.
            Assert.That(Convert.ToDateTime(s.Rows[0]["StartDate"]), Is.EqualTo(new DateTime(2027, 4, 1)));
            Assert.That(Convert.ToDateTime(s.Rows[0]["EndDate"]), Is.EqualTo(new DateTime(2028, 3, 31)));
            // The new session is not marked as the default, so Status reads False.
            Assert.That(s.Rows[0]["Status"].ToString(), Is.EqualTo("False"));
            // The FileName column holds TRANSPORTMANAGEMENTSOFTWARE.
            Assert.That(s.Rows[0]["FileName"].ToString(), Is.EqualTo("TRANSPORTMANAGEMENTSOFTWARE"));
            // Every 'Ssn' number series of the current session has a copy in the new one, so the
            // two counts are equal.
            Assert.That(Db.Scalar("select count(*) from PCSNP_TRANSACTION where LTrnType='Ssn' and Session='2027-2028'"),
                Is.EqualTo(Db.Scalar("select count(*) from PCSNP_TRANSACTION where LTrnType='Ssn' and Session='2026-2027'")));
            // Copied series keep their prefix, for example BL for bills.
            Assert.That(Db.Scalar("select Prefix from PCSNP_TRANSACTION where Transaction_Type='Bill' and Session='2027-2028'"), Is.EqualTo("BL"));
            // No series in the new session has Reference_No other than 1, so every count starts
            // again.
            Assert.That(Db.Scalar("select count(*) from PCSNP_TRANSACTION where Session='2027-2028' and CONVERT(int,Reference_No)<>1").ToString(), Is.EqualTo("0"), "numbering restarts at 1");
            // The admin's Logged flag is set back to 0 as the program shuts down.
            Assert.That(Db.Scalar("select Logged from TELRONO_LOGIN where Type='Admin'").ToString(), Is.EqualTo("0"), "logged off");
            // No LOGIN form remains open after the save.
            Assert.That(Application.OpenForms.OfType<LOGIN>().Count(), Is.EqualTo(0), "the program exits");
        }

        /// <summary>
        /// Checks, in this order, a bad name format, a year before the current one, wrong dates,
        /// and a session that already exists.
        /// </summary>
        [Test]
        public void SessionRulesFormatOrderAndDuplicate()
        {
            // Starts from a fresh sign-in before opening the session screen.
            LOGIN login = App.SignIn();
            // "2030-31" has a two-digit second year, which fails the yyyy-yyyy format check.
            CREATEDELETESESSION f = Session(login, "2030-31", new DateTime(2030, 4, 1), new DateTime(2031, 3, 31));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSave")), Is.EqualTo(new[] { "Invalid financial year format. Please use the format yyyy-yyyy." }));
            // 2020-2021 is well formed but earlier than the current year.
            f = Session(login, "2020-2021", new DateTime(2020, 4, 1), new DateTime(2021, 3, 31));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSave")), Is.EqualTo(new[] { "The new financial year must be after the current year" }));
            // The year starts on 1 May instead of 1 April, so the date check refuses it.
            f = Session(login, "2031-2032", new DateTime(2031, 5, 1), new DateTime(2032, 3, 31));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSave")), Is.EqualTo(new[] { "The financial year start date and end date must be correct." }));
            // None of the three refused names was written.
            Assert.That(Db.Scalar("select count(*) from PCSNP_SESSION where Session in ('2030-31','2020-2021','2031-2032')").ToString(), Is.EqualTo("0"));
            // A new screen, so nothing typed above carries over.
            f = Open<CREATEDELETESESSION>(login, "btnSESSION");
            // Typing an existing session's name fills in its stored dates.
            Ui.Get<ComboBox>(f, "cmbSession").Text = "2026-2027";
            Assert.That(Ui.Get<DateTimePicker>(f, "dateEnd").Value.Date, Is.EqualTo(new DateTime(2027, 3, 31)), "an existing session's dates are shown");
            // The checkbox shows that 2026-2027 is the default session.
            Assert.That(Ui.Get<CheckBox>(f, "chkSession").Checked, Is.True);
            // Saving an existing session is refused.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSave")), Is.EqualTo(new[] { "Session Already Exist" }));
            // The seeded session is still there once and still the default.
            Assert.That(Db.Scalar("select count(*) from PCSNP_SESSION where Session='2026-2027'").ToString(), Is.EqualTo("1"));
            Assert.That(Db.Scalar("select Status from PCSNP_SESSION where Session='2026-2027'").ToString(), Is.EqualTo("True"));
            // another existing session typed after the default one is shown and saved as not the default
            Db.Exec("insert into PCSNP_SESSION(Session,StartDate,EndDate,SsnType,FileName,Status,Firm) values('2042-2043','2042-04-01','2043-03-31','AS','TRANSPORTMANAGEMENTSOFTWARE','False','DEMO TRANSPORT')");
            // The partial text "2026" matches nothing. The default session is then shown, then the
            // other one.
            foreach (string typed in new[] { "2026", "2026-2027", "2042-2043" })
                Ui.Get<ComboBox>(f, "cmbSession").Text = typed;
            // The other session's end date replaces the default's.
            Assert.That(Ui.Get<DateTimePicker>(f, "dateEnd").Value.Date, Is.EqualTo(new DateTime(2043, 3, 31)));
            // The checkbox is cleared when the shown session is not the default.
            Assert.That(Ui.Get<CheckBox>(f, "chkSession").Checked, Is.False);
            // It is refused like any existing session.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSave")), Is.EqualTo(new[] { "Session Already Exist" }));
            // The refusal did not take the default mark from 2026-2027.
            Assert.That(Db.Scalar("select Status from PCSNP_SESSION where Session='2026-2027'").ToString(), Is.EqualTo("True"));
            // Removes the inserted session so that it does not show up in later tests.
            Db.Exec("delete from PCSNP_SESSION where Session='2042-2043'");
        }

        // The database is backed up to the drive folder, then the session's rows go; the program exits.
        [Test]
        public void SessionIsDeletedAfterABackup()
        {
            // The folder lies under Harness.RunDir, and the trailing slash is kept in the drive
            // row.
            string ssn = "2040-2041", folder = Path.Combine(Harness.RunDir, "backup" + U()) + "/";
            // The folder exists before the screen looks for it.
            Directory.CreateDirectory(folder);
            // A session of its own, with one number series and one bilty, so deleting it touches
            // no seeded data.
            Db.Exec("insert into PCSNP_SESSION(Session,StartDate,EndDate,SsnType,FileName,Status,Firm) values(@s,'2040-04-01','2041-03-31','AS','TRANSPORTMANAGEMENTSOFTWARE','False','DEMO TRANSPORT')", "@s", ssn);
            // A number series belonging to the session being deleted.
            Db.Exec("insert into PCSNP_TRANSACTION(Transaction_Type,Transaction_Description,LTrnType,Transaction_Location,Prefix,Ref_Auto,Reference_No,Session,SubFirm,Firm) values('Bill','Bill','Ssn','LUCKNOW','BL','Y',1,@s,'DEMO TRANSPORT','DEMO TRANSPORT')", "@s", ssn);
            // A trip history row belonging to the same session.
            Db.Exec("insert into PCSNP_TRIPHISTORY(TH_No,TH_Type,TH_Date,TH_THStatus,Session,SubFirm,Firm) values('B1','Bilty','2040-05-01','C',@s,'DEMO TRANSPORT','DEMO TRANSPORT')", "@s", ssn);
            // The drive row names the folder that the backup is written into.
            Db.Exec("insert into PCSNP_DRIVE(Drive) values(@d)", "@d", folder);
            // The drive row is removed in finally, because DatabaseIsBackedUpIntoTheDriveFolder
            // and SessionDeleteNeedsTheBackupFolder expect no backup folder to be set.
            try
            {
                // Starts from a fresh sign-in before opening the session screen.
                LOGIN login = App.SignIn();
                CREATEDELETESESSION f = Open<CREATEDELETESESSION>(login, "btnSESSION");
                // The inserted session is chosen by typing its name.
                Ui.Get<ComboBox>(f, "cmbSession").Text = ssn;
                // "OK" answers the confirmation question. The returned list then holds the
                // question followed by the result.
                var said = Dialogs.Answer(() => Ui.Click(f, "btnDelete"), "OK");
                Assert.That(said, Is.EqualTo(new[] { "Are you really sure about to delete session...all session data will be lost", "Session Deleted Successfully" }));
                // The backup is a single .bak whose name starts with TRANSPORTMANAGEMENTSOFTWARE,
                // and it is not empty.
                string[] baks = Directory.GetFiles(folder, "TRANSPORTMANAGEMENTSOFTWARE*.bak");
                Assert.That(baks.Length, Is.EqualTo(1));
                Assert.That(new FileInfo(baks[0]).Length, Is.GreaterThan(0));
                // Each table is checked by name, and the table name is the failure text, so a
                // failure shows which table still has rows.
                foreach (string t in new[] { "PCSNP_SESSION", "PCSNP_TRANSACTION", "PCSNP_TRIPHISTORY" })
                    Assert.That(Db.Scalar("select count(*) from " + t + " where Session=@s", "@s", ssn).ToString(), Is.EqualTo("0"), t);
                // Only the chosen session went; the seeded one remains.
                Assert.That(Db.Scalar("select count(*) from PCSNP_SESSION where Session='2026-2027'").ToString(), Is.EqualTo("1"));
                // As with creating a session, the program closes afterwards.
                Assert.That(Application.OpenForms.OfType<LOGIN>().Count(), Is.EqualTo(0), "the program exits");
            }
            finally { Db.Exec("delete from PCSNP_DRIVE where Drive=@d", "@d", folder); }
        }

        /// <summary>
        /// With no PCSNP_DRIVE folder set, confirming the delete leads to the folder message and
        /// the session stays.
        /// </summary>
        [Test]
        public void SessionDeleteNeedsTheBackupFolder()
        {
            // Starts from a fresh sign-in before opening the session screen.
            LOGIN login = App.SignIn();
            // Opened through the same side button as the other session tests.
            CREATEDELETESESSION f = Open<CREATEDELETESESSION>(login, "btnSESSION");
            // The seeded default session is chosen.
            Ui.Get<ComboBox>(f, "cmbSession").Text = "2026-2027";
            // "OK" confirms, so the screen goes on to look for the backup folder.
            var said = Dialogs.Answer(() => Ui.Click(f, "btnDelete"), "OK");
            // The question comes first, then the folder message.
            Assert.That(said, Is.EqualTo(new[] { "Are you really sure about to delete session...all session data will be lost", "Backup Database directory doesn't Exist. Please create first." }));
            // Without a backup the delete does not go ahead, and the session stays.
            Assert.That(Db.Scalar("select count(*) from PCSNP_SESSION where Session='2026-2027'").ToString(), Is.EqualTo("1"));
        }
        // The admin creates a user and grants it menus in USERPERMISSIONONE (which is USERPERMISSIONTWO); a non-admin user with USER PERMISSION changes them in USERPERMISSIONTWO; the created user then sees just those.
        [Test]
        public void UserPermissionsAreSavedAndShapeTheMenus()
        {
            // Two lower-case ids: a signs in as a non-admin who may edit permissions, and b is
            // created through CREATE USER and receives the menus.
            string a = "ua" + U().ToLower(), b = "ub" + U().ToLower();
            // The password is stored as EDPassword.Encrypt returns it, and App.SignIn(a, "pw" + a)
            // later signs in with the plain text.
            Db.Exec("insert into TELRONO_LOGIN(User_Id,Password,Type,Status,Logged) values(@u,@p,'User','Active','0')", "@u", a, "@p", TRANSPORTMANAGEMENTSOFTWARE.CLASS.EDPassword.Encrypt("pw" + a));
            // User a also gets an active PCSNP_CREATEUSER row.
            Db.Exec("insert into PCSNP_CREATEUSER(UserId,Status) values(@u,'Active')", "@u", a);
            // Each module named here gets an active TELRONO_ACTIVEFEATURE row unless one is
            // already there, so reruns do not add duplicates.
            foreach (string m in new[] { "up", "cmpm", "cf" })
                if (Db.Scalar("select count(*) from TELRONO_ACTIVEFEATURE where Module_Name=@m and Active='True'", "@m", m).ToString() == "0")
                    Db.Exec("insert into TELRONO_ACTIVEFEATURE(Module_Name,Active,Firm) values(@m,'True','DEMO TRANSPORT')", "@m", m);
            // Grants user a the USER PERMISSION menu, so the later sign-in as a can open that
            // screen.
            Db.Exec("insert into PCSNP_USERPERMISSION(MenuName,IsActive,IsTrue,UserId) values('USER PERMISSION','Active',1,@u)", "@u", a);

            // The admin signs in first to create user b.
            LOGIN login = App.SignIn();
            // The create-user screen is opened from its menu item.
            CREATEUSER cu = Open<CREATEUSER>(login, "cREATEUSERToolStripMenuItem");
            // User b's id and password, which the final sign-in uses.
            Ui.Type(cu, "txtUSERID", b);
            Ui.Type(cu, "txtPASSWORD", "pw" + b);
            // A new user is saved with the standard message.
            Assert.That(Dialogs.Answer(() => Ui.Click(cu, "btnSAVE")), Is.EqualTo(new[] { "USER SAVED SUCCESSFULLY" }));
            // For the admin the menu item opens USERPERMISSIONONE. It is held as
            // USERPERMISSIONTWO, which the assignment shows it can be.
            USERPERMISSIONTWO f = Open<USERPERMISSIONONE>(login, "uSERPERMISSIONToolStripMenuItem");
            CheckedListBox menus = Ui.Get<CheckedListBox>(f, "chkMENU");
            // The menu list has one entry for each PCSNP_FORM row whose FormFalse is not 'Admin'.
            Assert.That(menus.Items.Count, Is.EqualTo(Convert.ToInt32(Db.Scalar("select count(*) from PCSNP_FORM where FormFalse<>'Admin'"))));
            // Saving with no user chosen is refused with this message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSave")), Is.EqualTo(new[] { "User Id Shouldn't Empty" }));
            // Pick selects b and runs the handler that loads b's ticks.
            Pick(f, "cmbUID", b);
            // Select all followed by deselect all must leave nothing ticked.
            Ui.Click(f, "btnSelectAll");
            Ui.Click(f, "btnDeselectAll");
            Assert.That(menus.CheckedItems.Count, Is.EqualTo(0));
            // Only COMPANY MODIFICATION is ticked before the first save.
            menus.SetItemChecked(menus.Items.IndexOf("COMPANY MODIFICATION"), true);
            // The save confirms with a single message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSave")), Is.EqualTo(new[] { "Record Saved Successfully" }));
            DataTable rows = Db.Table("select MenuName,IsActive,IsTrue from PCSNP_USERPERMISSION where UserId=@u", "@u", b);
            // The save writes one row for every menu, ticked or not.
            Assert.That(rows.Rows.Count, Is.EqualTo(menus.Items.Count));
            // DataTable.Select finds the ticked and one unticked menu by name.
            DataRow cm = rows.Select("MenuName='COMPANY MODIFICATION'")[0], cf = rows.Select("MenuName='CREATE FIRM'")[0];
            // A ticked menu is stored as True/Active and an unticked one as False/InActive.
            Assert.That(cm["IsTrue"].ToString() + cm["IsActive"], Is.EqualTo("TrueActive"));
            Assert.That(cf["IsTrue"].ToString() + cf["IsActive"], Is.EqualTo("FalseInActive"));

            // the non-admin user's screen shows the saved ticks; a second save updates instead of adding rows
            login = App.SignIn(a, "pw" + a);
            // The grant from the setup makes the menu available to user a.
            Assert.That(Ui.Get<ToolStripMenuItem>(login, "uSERPERMISSIONToolStripMenuItem").Available, Is.True);
            // For a non-admin the same item opens USERPERMISSIONTWO, and the check that follows
            // ensures it is not ONE.
            f = Open<USERPERMISSIONTWO>(login, "uSERPERMISSIONToolStripMenuItem");
            Assert.That(f, Is.Not.InstanceOf<USERPERMISSIONONE>());
            menus = Ui.Get<CheckedListBox>(f, "chkMENU");
            // User b is picked again, so the saved ticks load on this screen.
            Pick(f, "cmbUID", b);
            // The list shows only the tick saved by the admin.
            Assert.That(menus.CheckedItems.Cast<string>().ToArray(), Is.EqualTo(new[] { "COMPANY MODIFICATION" }));
            // Two more menus are ticked before saving again.
            menus.SetItemChecked(menus.Items.IndexOf("CREATE FIRM"), true);
            menus.SetItemChecked(menus.Items.IndexOf("MODIFY JOURNAL"), true);
            // The second save confirms with the same single message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSave")), Is.EqualTo(new[] { "Record Saved Successfully" }));
            // The row count is unchanged, so the existing rows were updated and none were added.
            Assert.That(Db.Scalar("select count(*) from PCSNP_USERPERMISSION where UserId=@u", "@u", b), Is.EqualTo(rows.Rows.Count));
            // CREATE FIRM is now stored as ticked.
            Assert.That(Db.Scalar("select IsTrue from PCSNP_USERPERMISSION where UserId=@u and MenuName='CREATE FIRM'", "@u", b), Is.EqualTo(true));

            // Clearing CREATE FIRM straight in the table shows that the menus follow the stored
            // rows at sign-in.
            Db.Exec("update PCSNP_USERPERMISSION set IsTrue=0 where UserId=@u and MenuName='CREATE FIRM'", "@u", b);
            // User b now signs in with the password set on the create-user screen.
            login = App.SignIn(b, "pw" + b);
            // User b signs in at the User level.
            Assert.That(login.lbluserlevel.Text, Is.EqualTo("User"));
            // The ticked menu is available, while the one cleared in the table is not.
            Assert.That(Ui.Get<ToolStripMenuItem>(login, "cOMPANYMODIFICATIONToolStripMenuItem").Available, Is.True);
            Assert.That(Ui.Get<ToolStripMenuItem>(login, "cREATEFIRMToolStripMenuItem").Available, Is.False);
            // User b was never granted USER PERMISSION.
            Assert.That(Ui.Get<ToolStripMenuItem>(login, "uSERPERMISSIONToolStripMenuItem").Available, Is.False);
            // the granted journal modify right opens the journal voucher's modify; the date right, not granted, stays off
            JOURNALVOUCHERENTRYTWO jv = Open<JOURNALVOUCHERENTRYTWO>(login, "jOURNALVOUCHERToolStripMenuItem");
            Assert.That(Ui.Get<RadioButton>(jv, "rbtnMODIFY").Enabled, Is.True);
            // The journal date right was not granted, so the date picker stays disabled.
            Assert.That(Ui.Get<DateTimePicker>(jv, "dateJOURNAL").Enabled, Is.False);
        }

        // CREATE USER: two users are created with the login row the sign-in reads (id and password as EDPassword stores them); a taken id is refused.
        [Test]
        public void UsersAreCreatedAndATakenIdIsRefused()
        {
            // The admin signs in to reach the create-user screen.
            LOGIN login = App.SignIn();
            // The screen is opened from its menu item.
            CREATEUSER f = Open<CREATEUSER>(login, "cREATEUSERToolStripMenuItem");
            // Two lower-case ids, unique to this run.
            string[] users = { "ca" + U().ToLower(), "cb" + U().ToLower() };
            // The same screen creates both users one after the other, without being reopened.
            foreach (string u in users)
            {
                Ui.Type(f, "txtUSERID", u);
                Ui.Type(f, "txtPASSWORD", "pw" + u);
                Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "USER SAVED SUCCESSFULLY" }));
                // The login row is looked up by the id passed through EDPassword.Encrypt, and
                // there must be exactly one.
                DataTable l = Db.Table("select Password,Type,Status,Logged from TELRONO_LOGIN where User_Id=@u", "@u", TRANSPORTMANAGEMENTSOFTWARE.CLASS.EDPassword.Encrypt(u));
                Assert.That(l.Rows.Count, Is.EqualTo(1));
                // The password is stored in the same encrypted form.
                Assert.That(l.Rows[0]["Password"], Is.EqualTo(TRANSPORTMANAGEMENTSOFTWARE.CLASS.EDPassword.Encrypt("pw" + u)));
                // A new user is an active User that is not logged in: "User/Active/0".
                Assert.That(l.Rows[0]["Type"] + "/" + l.Rows[0]["Status"] + "/" + l.Rows[0]["Logged"], Is.EqualTo("User/Active/0"));
                // PCSNP_CREATEUSER keeps the plain id with status Active.
                Assert.That(Db.Scalar("select Status from PCSNP_CREATEUSER where UserId=@u", "@u", u), Is.EqualTo("Active"));
            }
            // The screen's grid lists users by id in column 0.
            DataGridView grid = Ui.Get<DataGridView>(f, "dgvUSER");
            Assert.That(users.All(u => grid.Rows.Cast<DataGridViewRow>().Any(r => r.Cells[0].FormattedValue.ToString() == u)), Is.True, "both are listed");
            // The login count before the refused save.
            object logins = Db.Scalar("select count(*) from TELRONO_LOGIN");
            // "admin" is an id that is already taken.
            Ui.Type(f, "txtUSERID", "admin");
            Ui.Type(f, "txtPASSWORD", "pw");
            // The taken id is refused without a message box.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty, "the admin's id: refused at the tooltip");
            // Neither table gains a row.
            Assert.That(Db.Scalar("select count(*) from TELRONO_LOGIN"), Is.EqualTo(logins));
            Assert.That(Db.Scalar("select count(*) from PCSNP_CREATEUSER where UserId='admin'").ToString(), Is.EqualTo("0"));
        }

        // DATABASE BACKUP writes a backup into the folder PCSNP_DRIVE names; with no such folder it says so.
        [Test]
        public void DatabaseIsBackedUpIntoTheDriveFolder()
        {
            // The admin signs in to reach the backup screen.
            LOGIN login = App.SignIn();
            // Opened before any drive row exists, so the first backup attempt has no folder.
            DATABASEBACKUP f = Open<DATABASEBACKUP>(login, "dATABASEBACKUPToolStripMenuItem");
            // With no folder set, the backup reports the missing directory.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnBACKUP")), Is.EqualTo(new[] { "Backup Database directory doesn't Exist. Please create first." }));
            // The form is disposed so that the next Open finds the new screen.
            f.Dispose();
            // A unique folder under the run directory, kept with its trailing slash.
            string folder = Path.Combine(Harness.RunDir, "dbbackup" + U()) + "/";
            Directory.CreateDirectory(folder);
            // The drive row removed in finally is the one added here.
            Db.Exec("insert into PCSNP_DRIVE(Drive) values(@d)", "@d", folder);
            // The drive row must go even if a check fails, since other tests expect no folder to
            // be set.
            try
            {
                // Reopened so that the screen reads the new drive row.
                f = Open<DATABASEBACKUP>(login, "dATABASEBACKUPToolStripMenuItem");
                // The label shows the stored path exactly, trailing slash included.
                Assert.That(Ui.Get<Label>(f, "lblDRIVE").Text, Is.EqualTo(folder));
                // The backup confirms with a single message.
                Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnBACKUP")), Is.EqualTo(new[] { "Database Backup Saved Successfully" }));
                // One non-empty .bak whose name starts with TRANSPORTMANAGEMENTSOFTWARE.
                string[] baks = Directory.GetFiles(folder, "TRANSPORTMANAGEMENTSOFTWARE*.bak");
                Assert.That(baks.Length, Is.EqualTo(1));
                Assert.That(new FileInfo(baks[0]).Length, Is.GreaterThan(0));
            }
            finally { Db.Exec("delete from PCSNP_DRIVE where Drive=@d", "@d", folder); }
        }

        // The operational log's viewer: the log rows of a date range are listed, of every form or of the one chosen; a reversed range lists none.
        [Test]
        public void OperationalLogListsRowsByDateAndForm()
        {
            // Three unique transaction numbers identify the inserted log rows in grid column 3.
            string n1 = "OL" + U(), n2 = "OL" + U(), n3 = "OL" + U();
            // Rows on 10 July at 10:30, 11 July at 18:45 and 20 July at 09:00, two of EMPLOYEE
            // MASTER and one of TYRE FITMENT. The dates are parsed with the invariant culture, so
            // en-GB does not change them.
            foreach (var r in new[] { Tuple.Create(n1, "EMPLOYEE MASTER", "2015-07-10 10:30"), Tuple.Create(n2, "TYRE FITMENT", "2015-07-11 18:45"), Tuple.Create(n3, "EMPLOYEE MASTER", "2015-07-20 09:00") })
                Db.Exec("insert into PCSNP_OPERATIONALLOG(LogDate,FormName,FormOperation,FormTransactionNo,OperationalId,FormMachineName,FormAmount,FormSession,FormSubFirm,FormFirm) values(@d,@f,'ADD',@n,'admin','PC1','0.00','2026-2027','DEMO TRANSPORT','DEMO TRANSPORT')",
                    "@d", DateTime.Parse(r.Item3, CultureInfo.InvariantCulture), "@f", r.Item2, "@n", r.Item1);
            // Sign-in happens after the rows are inserted.
            LOGIN login = App.SignIn();
            // The log viewer is opened from its menu item.
            OperationalLogDetail f = Open<OperationalLogDetail>(login, "oPERATIONALLOGToolStripMenuItem");
            // Results are read from the grid named dgvLOG.
            DataGridView grid = Ui.Get<DataGridView>(f, "dgvLOG");
            // Reads column 3 of every grid row in order. The ordered checks that follow require
            // the rows to be listed by date.
            Func<string[]> listed = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].FormattedValue.ToString()).ToArray();
            // The range is 10 to 11 July with no form chosen.
            Ui.Get<DateTimePicker>(f, "dateFROM").Value = new DateTime(2015, 7, 10);
            Ui.Get<DateTimePicker>(f, "dateTO").Value = new DateTime(2015, 7, 11);
            // A search raises no message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSEARCH")), Is.Empty);
            // n2, at 18:45 on the 11th, is listed, so the whole to-date is included.
            Assert.That(listed(), Is.EqualTo(new[] { n1, n2 }), "the to-date's evening is in");
            // Columns 1, 2 and 4 hold the form name, the operation and the user.
            Assert.That(grid.Rows[0].Cells[1].FormattedValue + "/" + grid.Rows[0].Cells[2].FormattedValue + "/" + grid.Rows[0].Cells[4].FormattedValue, Is.EqualTo("EMPLOYEE MASTER/ADD/admin"));

            // The form filter chooses EMPLOYEE MASTER by its shown text.
            ComboBox forms = Ui.Get<ComboBox>(f, "cmbFORMNAME");
            forms.SelectedIndex = Enumerable.Range(0, forms.Items.Count).First(i => forms.GetItemText(forms.Items[i]) == "EMPLOYEE MASTER");
            // Widening the range to 31 July brings in n3 and keeps out the TYRE FITMENT row n2.
            Ui.Get<DateTimePicker>(f, "dateTO").Value = new DateTime(2015, 7, 31);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSEARCH")), Is.Empty);
            Assert.That(listed(), Is.EqualTo(new[] { n1, n3 }));

            // From 31 July to 1 July is a reversed range.
            Ui.Get<DateTimePicker>(f, "dateFROM").Value = new DateTime(2015, 7, 31);
            Ui.Get<DateTimePicker>(f, "dateTO").Value = new DateTime(2015, 7, 1);
            // It searches without a message and lists nothing.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSEARCH")), Is.Empty);
            Assert.That(listed(), Is.Empty);
        }

        // Custom messages are kept in force until their date, an empty one refused, DELETE takes one out; the sign-in shows the one left.
        [Test]
        public void CustomMessagesAreKeptAndShownAtSignIn()
        {
            // Two unique messages; both are deleted in finally whatever happens.
            string m1 = "Permit renewal " + U(), m2 = "Office closed " + U();
            try
            {
                // The admin signs in to reach the message screen.
                LOGIN login = App.SignIn();
                CUSTOMMESSAGECONFIG f = Open<CUSTOMMESSAGECONFIG>(login, "cONFIGURECUSTOMMESSAGEToolStripMenuItem");
                // The count kept before saving with an empty message.
                object kept = Db.Scalar("select count(*) from PCSNP_CUSTOMMESSAGE");
                // An empty message is refused without a message box, and the count is unchanged.
                Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty, "no message: refused at the tooltip");
                Assert.That(Db.Scalar("select count(*) from PCSNP_CUSTOMMESSAGE"), Is.EqualTo(kept));
                // m1 stays valid for 3 days and m2 for 10, counted from today.
                foreach (var m in new[] { Tuple.Create(m1, 3), Tuple.Create(m2, 10) })
                {
                    Ui.Type(f, "txtMESSAGE", m.Item1);
                    Ui.Get<DateTimePicker>(f, "dateVALID").Value = DateTime.Today.AddDays(m.Item2);
                    Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "MESSAGE SAVED SUCCESSFULLY" }));
                }
                // m1 is stored with its valid date and STATUS "C".
                DataTable t = Db.Table("select VALIDDATE,STATUS from PCSNP_CUSTOMMESSAGE where MESSAGE=@m", "@m", m1);
                // The stored date is today plus 3 days, compared by date only.
                Assert.That(Convert.ToDateTime(t.Rows[0]["VALIDDATE"]).Date, Is.EqualTo(DateTime.Today.AddDays(3)));
                Assert.That(t.Rows[0]["STATUS"], Is.EqualTo("C"));
                // Column 0 of the message grid shows the text.
                DataGridView grid = Ui.Get<DataGridView>(f, "dgvMESSAGE");
                // A content click on column 2 deletes m2.
                CellClick(f, "dgvMESSAGE_CellContentClick", "dgvMESSAGE", 2, RowOf(grid, 0, m2));
                // A deleted message keeps its row, with STATUS set to "D".
                Assert.That(Db.Scalar("select STATUS from PCSNP_CUSTOMMESSAGE where MESSAGE=@m", "@m", m2), Is.EqualTo("D"));
                // The grid lists only m1 afterwards.
                Assert.That(grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].FormattedValue.ToString()), Is.EqualTo(new[] { m1 }));

                // A new sign-in shows the messages still in force as toasts.
                App.SignIn();
                // Collects the text of every open ToastForm's label.
                var toasts = Application.OpenForms.OfType<ToastForm>().Select(x => Ui.Get<Label>(x, "lblMessage").Text).ToList();
                // m1 must appear, and the failure text joins every toast found.
                Assert.That(toasts.Any(x => x.Contains(m1)), Is.True, string.Join(" | ", toasts));
                // m2, marked D, is not shown.
                Assert.That(toasts.Any(x => x.Contains(m2)), Is.False);
            }
            finally { Db.Exec("delete from PCSNP_CUSTOMMESSAGE where MESSAGE in (@a,@b)", "@a", m1, "@b", m2); }
        }

        /// <summary>
        /// Chooses an entry of a bound drop-down, as a user picks it. Mono's ComboBox raises no
        /// TextChanged for a bound choice, so the screen's handler is run as the event would.
        /// </summary>
        static void Pick(Form f, string combo, string text)
        {
            // The combo is found by the name passed in.
            ComboBox c = Ui.Get<ComboBox>(f, combo);
            // Chooses the first entry whose shown text matches. First throws if none does.
            c.SelectedIndex = Enumerable.Range(0, c.Items.Count).First(i => c.GetItemText(c.Items[i]) == text);
            // The handler name is formed from the combo name, for example "cmbUID_TextChanged".
            Ui.Call(f, combo + "_TextChanged", c, EventArgs.Empty);
        }

        /// <summary>
        /// Inserts an active Debtor party named "PARTY " plus its id and returns the id. The caller
        /// deletes it afterwards.
        /// </summary>
        static string Party()
        {
            // The id is "P" followed by six characters from U().
            string id = "P" + U();
            // Only the party's id, name, group, status and form columns are filled.
            Db.Exec("insert into PCSNP_PARTYMASTER(PartyId,PartyName,GroupType,Status,PartyForm) values(@i,@n,'Debtor','Active','PartyMaster')", "@i", id, "@n", "PARTY " + id);
            // The id is what the bilties refer to as their transporter.
            return id;
        }

        // Bilties of a day range are listed, ticked and marked deleted ('D').
        [Test]
        public void DeleteDataMarksTickedBiltiesDeleted()
        {
            // One party and three bilty numbers for this run.
            string p = Party(), b1 = "DD" + U(), b2 = "DD" + U(), b3 = "DD" + U();
            // Bilties on 10, 11 and 20 June, all with status C in the current session and sub
            // firm.
            foreach (var b in new[] { Tuple.Create(b1, "2015-06-10"), Tuple.Create(b2, "2015-06-11"), Tuple.Create(b3, "2015-06-20") })
                Db.Exec("insert into PCSNP_TRIPHISTORY(TH_No,TH_Type,TH_Date,TH_THStatus,TH_TransporterId,TH_VehicleNo,Session,SubFirm,Firm) values(@n,'Bilty',@d,'C',@p,'UP32X1','2026-2027','DEMO TRANSPORT','DEMO TRANSPORT')", "@n", b.Item1, "@d", DateTime.Parse(b.Item2, CultureInfo.InvariantCulture), "@p", p);
            // a bilty of another sub firm in the range is not listed
            Db.Exec("insert into PCSNP_TRIPHISTORY(TH_No,TH_Type,TH_Date,TH_THStatus,TH_TransporterId,TH_VehicleNo,Session,SubFirm,Firm) values(@n,'Bilty',@d,'C',@p,'UP32X1','2026-2027','OTHER FIRM','DEMO TRANSPORT')", "@n", "DD" + U(), "@d", new DateTime(2015, 6, 10), "@p", p);
            // Sign-in happens after the bilties are inserted.
            LOGIN login = App.SignIn();
            // The delete-data screen is opened from its menu item.
            DELETEDATA f = Open<DELETEDATA>(login, "dELETEDATAToolStripMenuItem");
            // Lists bilties between 9 and 12 June, so b1 and b2 are in and b3 is out.
            Ui.Get<ComboBox>(f, "cmbTYPE").Text = "BILTY";
            Ui.Get<DateTimePicker>(f, "dateFSEARCH").Value = new DateTime(2015, 6, 9);
            Ui.Get<DateTimePicker>(f, "dateTSEARCH").Value = new DateTime(2015, 6, 12);
            // A search raises no message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSEARCH")), Is.Empty);
            // Column 1 holds the bilty number and column 8 the tick.
            DataGridView grid = Ui.Get<DataGridView>(f, "dgvDATA");
            // Exactly b1 and b2 in date order. The OTHER FIRM bilty of 10 June is not listed.
            Assert.That(grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].FormattedValue.ToString()), Is.EqualTo(new[] { b1, b2 }));
            // Column 4 shows the party name rather than its id.
            Assert.That(grid.Rows[0].Cells[4].FormattedValue, Is.EqualTo("PARTY " + p));
            // Ticking "checked" ticks column 8 on every row.
            Ui.Get<CheckBox>(f, "chkCHECKED").Checked = true;
            Assert.That(grid.Rows.Cast<DataGridViewRow>().All(r => Convert.ToBoolean(r.Cells[8].Value)), Is.True);
            // Ticking "unchecked" clears them. Only the second row, b2, is then ticked by hand.
            Ui.Get<CheckBox>(f, "chkUNCHECKED").Checked = true;
            grid.Rows[1].Cells[8].Value = true;
            // Delete raises no message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE")), Is.Empty);
            Assert.That(Db.Scalar("select TH_THStatus from PCSNP_TRIPHISTORY where TH_No=@n", "@n", b2), Is.EqualTo("D"));
            Assert.That(Db.Scalar("select TH_THStatus from PCSNP_TRIPHISTORY where TH_No=@n", "@n", b1), Is.EqualTo("C"));
            Assert.That(Db.Scalar("select TH_THStatus from PCSNP_TRIPHISTORY where TH_No=@n", "@n", b3), Is.EqualTo("C"));
            // After the delete the screen searches again, and only b1 is left.
            Assert.That(grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].FormattedValue.ToString()), Is.EqualTo(new[] { b1 }), "the list is searched again");
            // Removes every bilty of the party, including the OTHER FIRM one, and then the party
            // itself.
            Db.Exec("delete from PCSNP_TRIPHISTORY where TH_TransporterId=@p", "@p", p);
            Db.Exec("delete from PCSNP_PARTYMASTER where PartyId=@p", "@p", p);
        }

        // A stored query is saved, ticked and run on the local database; a typed query runs at once; the central import is refused.
        [Test]
        public void CreateAlterQueriesAreStoredAndRun()
        {
            // A unique route whose TRVP of 100 is what the stored query changes.
            string from = "CAQ" + U();
            Db.Exec("insert into PCSNP_ROUTE(VEHICLETYPE,FROMLOCATION,TOLOCATION,TRVP,TRFP,TRTP) values('TRUCK',@f,'AGRA',100,0,0)", "@f", from);
            // Sign-in happens after the route is inserted.
            LOGIN login = App.SignIn();
            // The query screen is opened by a side button.
            CREATEALTERQUERY f = Open<CREATEALTERQUERY>(login, "btnCAQUERY");
            // The stored query sets TRVP to 250 for this route only.
            string q = "update PCSNP_ROUTE set TRVP=250 where FROMLOCATION='" + from + "'";
            Ui.Type(f, "txtQuery", q);
            // Saving stores the query and reports it.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "QUERY SAVED SUCCESSFULLY" }));
            // CAType and CAStatus are joined, and "C0" is a create query that has not been run.
            Assert.That(Db.Scalar("select CAType+CAStatus from PCSNP_CAQUERY where CAQuery=@q", "@q", q), Is.EqualTo("C0"));
            // TRVP is still 100, so saving did not run the query.
            Assert.That(Convert.ToDecimal(Db.Scalar("select TRVP from PCSNP_ROUTE where FROMLOCATION=@f", "@f", from)), Is.EqualTo(100m), "saving does not run it");
            DataGridView grid = Ui.Get<DataGridView>(f, "dgvCAQUERY");
            // The query text is in column 0, and Single requires exactly one grid row for it.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == q);
            // Column 3 is the tick that Run acts on.
            row.Cells[3].Value = true;
            // Run raises no message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnRUN")), Is.Empty);
            // TRVP has moved from 100 to 250, and the status is now "1".
            Assert.That(Convert.ToDecimal(Db.Scalar("select TRVP from PCSNP_ROUTE where FROMLOCATION=@f", "@f", from)), Is.EqualTo(250m));
            Assert.That(Db.Scalar("select CAStatus from PCSNP_CAQUERY where CAQuery=@q", "@q", q), Is.EqualTo("1"));
            // the same text saved as an alter query is a row of its own, found when saved again; the create query keeps its type
            Ui.Get<RadioButton>(f, "rbtnAQUERY").Checked = true;
            // The first save adds an alter row and the second finds it and updates it.
            foreach (string answer in new[] { "QUERY SAVED SUCCESSFULLY", "QUERY UPDATED SUCCESSFULLY" })
            {
                Ui.Type(f, "txtQuery", q);
                Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { answer }));
            }
            // One row of each type, A and C, sorted by CAType.
            Assert.That(Db.Table("select CAType from PCSNP_CAQUERY where CAQuery=@q order by CAType", "@q", q).Rows.Cast<DataRow>().Select(r => r[0]), Is.EqualTo(new[] { "A", "C" }));

            // The typed query sets TRFP to 75.
            string typed = "update PCSNP_ROUTE set TRFP=75 where FROMLOCATION='" + from + "'";
            Ui.Type(f, "txtQuery", typed);
            // The typed query runs at once with its own message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnRTQUERY")), Is.EqualTo(new[] { "QUERY EXECUTE SUCCESSFULLY" }));
            Assert.That(Convert.ToDecimal(Db.Scalar("select TRFP from PCSNP_ROUTE where FROMLOCATION=@f", "@f", from)), Is.EqualTo(75m));
            // Running a typed query does not store it.
            Assert.That(Db.Scalar("select count(*) from PCSNP_CAQUERY where CAQuery=@t", "@t", typed).ToString(), Is.EqualTo("0"), "a typed query is not stored");

            // Deleting by the query text removes both the A and the C rows.
            Ui.Type(f, "txtQuery", q);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE")), Is.EqualTo(new[] { "QUERY DELETED SUCCESSFULLY" }));
            Assert.That(Db.Scalar("select count(*) from PCSNP_CAQUERY where CAQuery=@q", "@q", q).ToString(), Is.EqualTo("0"));
            // A query that was never stored.
            Ui.Type(f, "txtQuery", "select 1 from PCSNP_ROUTE where 1=0 and FROMLOCATION='" + U() + "'");
            // Deleting it gives no message box.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE")), Is.Empty, "not found: a tooltip");
            // An empty query box.
            Ui.Type(f, "txtQuery", "");
            // Saving an empty query gives no message box.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty, "empty: a tooltip");
            // The stored count before Import.
            int stored = Convert.ToInt32(Db.Scalar("select count(*) from PCSNP_CAQUERY"));
            // Import must answer with exactly one message.
            var said = Dialogs.Answer(() => Ui.Click(f, "btnIMPORT"));
            // That single message is then checked for its text.
            Assert.That(said.Count, Is.EqualTo(1));
            Assert.That(said[0], Does.Contain("TELRONOLICENSE"), "the licence server refuses the login");
            // The refused import does not change the stored count.
            Assert.That(Convert.ToInt32(Db.Scalar("select count(*) from PCSNP_CAQUERY")), Is.EqualTo(stored));
        }

        // A save writes the operational log (through the tyre fitment screen).
        [Test]
        public void SaveWritesTheOperationalLog()
        {
            // A unique vehicle and tyre number.
            string v = "UP32" + U(), t = "TY" + U();
            // An active truck that the tyre is fitted to.
            Db.Exec("insert into PCSNP_VEHICLEMASTER(VEHICLENO,VEHICLETYPE,VEHICLESTATUS) values(@v,'TRUCK','Active')", "@v", v);
            // A tyre of type TP with status C in the current session, available for fitting.
            Db.Exec("insert into PCSNP_TYREHISTORY(TR_No,TR_TyreNo,TR_Size,TR_Company,TR_Type,TR_Status,Session,SubFirm,Firm) values('P1',@t,'10.00R20','MRF','TP','C','2026-2027','DEMO TRANSPORT','DEMO TRANSPORT')", "@t", t);
            // Sign-in happens after the vehicle and tyre are inserted.
            LOGIN login = App.SignIn();
            // The tyre fitment screen is opened from its menu item.
            TYREFITMENT f = Open<TYREFITMENT>(login, "tYREFITMENTToolStripMenuItem");
            Ui.Type(f, "txtTYRENO", t);
            // The Leave handler runs directly, as leaving the box would, so the tyre is looked up
            // before the other fields are filled.
            Ui.Call(f, "txtTYRENO_Leave", f, EventArgs.Empty);
            Ui.Type(f, "txtTYREPOSITION", "FL");
            Ui.Type(f, "txtVEHICLEODOMETER", "1000");
            Ui.Type(f, "txtVEHICLENO", v);
            // ADD puts the line into the entry before it is saved.
            Ui.Click(f, "btnADD");
            // The save confirms with the tyre fitment message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "TYRE FITMENT ENTRY SAVED SUCCESSFULLY" }));
            // The fitment is a new TF row for the tyre, and its number is what the log records.
            string no = Db.Scalar("select TR_No from PCSNP_TYREHISTORY where TR_TyreNo=@t and TR_Type='TF'", "@t", t).ToString();
            // Log rows are found by form name and transaction number. There must be exactly one.
            DataTable log = Db.Table("select * from PCSNP_OPERATIONALLOG where FormName='TYRE FITMENT' and FormTransactionNo=@n", "@n", no);
            Assert.That(log.Rows.Count, Is.EqualTo(1));
            // The log records ADD, the signed-in admin, the current session and the firm.
            Assert.That(log.Rows[0]["FormOperation"], Is.EqualTo("ADD"));
            Assert.That(log.Rows[0]["OperationalId"], Is.EqualTo("admin"));
            Assert.That(log.Rows[0]["FormSession"], Is.EqualTo("2026-2027"));
            Assert.That(log.Rows[0]["FormFirm"], Is.EqualTo("DEMO TRANSPORT"));
            // LogDate falls on today, compared by date only.
            Assert.That(Convert.ToDateTime(log.Rows[0]["LogDate"]).Date, Is.EqualTo(DateTime.Today));
        }
        // REGISTEREDORGANIZATION: no menu opens it. Its connections ask for Windows authentication (SSPI), which
        // this machine can't give, so it stops at the login with its own message and closes.
        [Test]
        public void RegisteredOrganizationStopsAtWindowsAuthentication()
        {
            // Counts TELRONO_CITY rows beforehand, to show that the screen wrote nothing.
            int cities = Convert.ToInt32(Db.Scalar("select count(*) from TELRONO_CITY"));
            // Created directly, because no menu opens this screen.
            REGISTEREDORGANIZATION f = new REGISTEREDORGANIZATION();
            // Show and DoEvents run inside the answered action, so messages raised while loading
            // are captured.
            var said = Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
            // Only the last message is checked, since other messages may come before it.
            Assert.That(said.Last(), Is.EqualTo("Something wrong or Database Already Exist or You are Client "));
            // The form either disposed itself or hid.
            Assert.That(f.IsDisposed || !f.Visible, Is.True);
            // The city count is unchanged.
            Assert.That(Convert.ToInt32(Db.Scalar("select count(*) from TELRONO_CITY")), Is.EqualTo(cities));
        }

        // DEFAULT FORM: the variant chosen for a type is the screen LOGIN's menu item opens.
        [Test]
        public void DefaultFormChoosesTheScreenLoginOpens()
        {
            // The admin signs in to reach the default form screen.
            LOGIN login = App.SignIn();
            // The default form screen is opened from its menu item.
            DEFAULTFORM f = Open<DEFAULTFORM>(login, "dEFAULTFORMToolStripMenuItem");
            // Column 0 of the grid is the type and column 1 the chosen screen.
            DataGridView grid = Ui.Get<DataGridView>(f, "dgvDEFAULTFORM");
            // The grid shows CTBNCTBBILTYONE for CTB N-CTB.
            Assert.That(grid.Rows[RowOf(grid, 0, "CTB N-CTB")].Cells[1].Value, Is.EqualTo("CTBNCTBBILTYONE"), "a stored name LOGIN doesn't compare: its else branch");
            // ISSUE ENTRY has no stored row, and the grid shows ISSUEINVOICEONE for it.
            Assert.That(grid.Rows[RowOf(grid, 0, "ISSUE ENTRY")].Cells[1].Value, Is.EqualTo("ISSUEINVOICEONE"), "no row: its else branch");
            ComboBox type = Ui.Get<ComboBox>(f, "cmbFORMTYPE"), name = Ui.Get<ComboBox>(f, "cmbFORMNAME");
            // Selects the type and then the name, saves, checks the message, and requires exactly
            // one stored row for the type, holding that name.
            Action<string, string, string> choose = (t, n, said) =>
            {
                // The type is set first; otherwise the name might not be among its entries.
                type.SelectedItem = t;
                name.SelectedItem = n;
                // The message compared is the one passed in as said.
                Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { said }));
                // Exactly one stored row for the type, holding the chosen name.
                Assert.That(Db.Table("select FormName from PCSNP_DEFAULTFORM where FormType=@t", "@t", t).Rows.Cast<DataRow>().Select(r => r[0]), Is.EqualTo(new[] { n }));
            };
            // The seeded choices are restored in finally, since DefaultFormRefusesNoTypeOrNoName
            // expects SALEENTRYTWO.
            try
            {
                // SALE BILL(DIRECT) offers the two sale entry screens.
                type.SelectedItem = "SALE BILL(DIRECT)";
                Assert.That(name.Items.Cast<string>(), Is.EqualTo(new[] { "SALEENTRYONE", "SALEENTRYTWO" }));
                // The stored choice, SALEENTRYTWO, is shown when the type is selected.
                Assert.That(name.Text, Is.EqualTo("SALEENTRYTWO"), "the seeded choice");
                // Both existing types answer UPDATED.
                choose("SALE BILL(DIRECT)", "SALEENTRYONE", "DEFAULT FORM UPDATED SUCCESSFULLY");
                choose("PAYMENT VOUCHER", "PAYMENTVOUCHERONE", "DEFAULT FORM UPDATED SUCCESSFULLY");
                // The change is logged with the type as FormTransactionNo, the screen as
                // FormReferenceNo and the admin as OperationalId.
                Assert.That(Db.Scalar("select OperationalId from PCSNP_OPERATIONALLOG where FormName='DEFAULT FORM' and FormTransactionNo='SALE BILL(DIRECT)' and FormReferenceNo='SALEENTRYONE'"), Is.EqualTo("admin"));
                // The menu items now open the ONE variants. Each is disposed so that the next Open
                // finds only its own screen.
                Open<SALEENTRYONE>(login, "sALEENTRYToolStripMenuItem").Dispose();
                Open<PAYMENTVOUCHERONE>(login, "pAYMENTVOUCHERToolStripMenuItem").Dispose();
                // Switching back to TWO changes what the same menu items open.
                choose("SALE BILL(DIRECT)", "SALEENTRYTWO", "DEFAULT FORM UPDATED SUCCESSFULLY");
                choose("PAYMENT VOUCHER", "PAYMENTVOUCHERTWO", "DEFAULT FORM UPDATED SUCCESSFULLY");
                Open<SALEENTRYTWO>(login, "sALEENTRYToolStripMenuItem").Dispose();
                Open<PAYMENTVOUCHERTWO>(login, "pAYMENTVOUCHERToolStripMenuItem").Dispose();
                // A type with no stored row answers SAVED rather than UPDATED.
                choose("ISSUE ENTRY", "ISSUEINVOICEONE", "DEFAULT FORM SAVED SUCCESSFULLY");
                // The grid is refreshed and shows the latest choice.
                Assert.That(grid.Rows[RowOf(grid, 0, "SALE BILL(DIRECT)")].Cells[1].Value, Is.EqualTo("SALEENTRYTWO"));
            }
            finally
            {
                // Puts back the seeded choices and removes the ISSUE ENTRY row added above.
                Db.Exec("update PCSNP_DEFAULTFORM set FormName='SALEENTRYTWO' where FormType='SALE BILL(DIRECT)'");
                Db.Exec("update PCSNP_DEFAULTFORM set FormName='PAYMENTVOUCHERTWO' where FormType='PAYMENT VOUCHER'");
                Db.Exec("delete from PCSNP_DEFAULTFORM where FormType='ISSUE ENTRY'");
            }
        }

        /// <summary>
        /// Save with no type, or with a type but no name chosen, is refused without a message and
        /// changes nothing.
        /// </summary>
        [Test]
        public void DefaultFormRefusesNoTypeOrNoName()
        {
            // The admin signs in to reach the default form screen.
            LOGIN login = App.SignIn();
            // The default form screen is opened from its menu item.
            DEFAULTFORM f = Open<DEFAULTFORM>(login, "dEFAULTFORMToolStripMenuItem");
            // Type and name are taken from their combos by name.
            ComboBox type = Ui.Get<ComboBox>(f, "cmbFORMTYPE"), name = Ui.Get<ComboBox>(f, "cmbFORMNAME");
            // The row count before the refused saves.
            string rows = Db.Scalar("select count(*) from PCSNP_DEFAULTFORM").ToString();
            // With no type chosen, Save gives no message box.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty, "no type: a tooltip");
            // The tooltip is shown with the title EMPTY.
            Assert.That(Ui.Get<ToolTip>(f, "toolTip").ToolTipTitle, Is.EqualTo("EMPTY"));
            type.SelectedItem = "SALE BILL(DIRECT)";
            // A type is chosen, and SelectedIndex -1 clears the name.
            name.SelectedIndex = -1;
            // With the name cleared, Save is again refused without a message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty, "no name: a tooltip");
            // The count and the stored SALEENTRYTWO are unchanged.
            Assert.That(Db.Scalar("select count(*) from PCSNP_DEFAULTFORM").ToString(), Is.EqualTo(rows));
            Assert.That(Db.Scalar("select FormName from PCSNP_DEFAULTFORM where FormType='SALE BILL(DIRECT)'"), Is.EqualTo("SALEENTRYTWO"));
        }
    }
}
