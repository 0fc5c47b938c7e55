/*
 * Drives the consignment screens end to end and checks what each screen writes to
 * PCSNP_TRIPHISTORY. Each test opens its form from the menu of a signed-in LOGIN window, types
 * into its boxes, and then clicks buttons or calls event handlers by name. The fixtures are built
 * in a fixed order: Seed supplies parties, vehicle and material, Locations and Challan insert the
 * rows a note line is checked against, and SavedNote pushes a whole note through the screen. Every
 * action runs inside Dialogs.Answer, and the list it returns is compared with the expected message
 * texts, an empty list meaning none. The culture is pinned for each test and restored afterwards,
 * and every open form is closed at the same time.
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
    /// <summary>Challans, consignment notes and the bilty reports.</summary>
    [TestFixture]
    public class ConsignmentTests
    {
        /// <summary>
        /// The thread culture found at SetUp, put back in TearDown so the pinned culture does not
        /// carry over into later fixtures.
        /// </summary>
        CultureInfo before;

        /// <summary>
        /// Pins en-GB before each test, so dates and numbers that the forms parse or format follow
        /// one fixed convention whatever the machine settings are.
        /// </summary>
        [SetUp]
        public void Culture() { before = Thread.CurrentThread.CurrentCulture; Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB"); }

        /// <summary>
        /// Runs after every test, whether it passed or failed: all forms are closed first, and then
        /// the culture saved in before is restored.
        /// </summary>
        [TearDown]
        public void Close() { Ui.CloseAll(); Thread.CurrentThread.CurrentCulture = before; }

        /// <summary>
        /// Signs in, then opens a screen through the named menu item of the LOGIN form and returns
        /// the open form of type T. Tests that need a second screen reuse the LOGIN already open
        /// rather than calling this again.
        /// </summary>
        static T Open<T>(string menuItem) where T : Form
        {
            LOGIN login = App.SignIn();
            // Any text returned from the menu click is joined into the failure message, so a
            // failed open shows what was said.
            List<string> said = Dialogs.Answer(() => Ui.Click(login, menuItem));
            Assert.That(said, Is.Empty, "opening said: " + string.Join(" / ", said));
            return Ui.Open<T>();
        }

        /// <summary>
        /// The screens report a refused field through the title of toolTipTitle rather than a
        /// message, so the tests read it after a click that returned an empty list.
        /// </summary>
        static string Tip(Form f) { return Ui.Get<ToolTip>(f, "toolTipTitle").ToolTipTitle; }

        // A live challan (TH_Type 'Consignment') of the session, put in place as the challan
        // screen's save writes it.
        static string Challan(BiltyTests.M m, string from, string to)
        {
            // The number is CH followed by m.U, which ChallanRows and FindChallan later look up.
            // TH_CTB 'N' leaves the challan free to be taken into a note, TH_THStatus 'C' keeps it
            // live, and the quantity is 5.
            string no = "CH" + m.U;
            Db.Exec("insert into PCSNP_TRIPHISTORY (TH_No, TH_Date, TH_VehicleNo, TH_FPartyId, TH_FPartyName, TH_FLocation, TH_TPartyId, TH_TPartyName, TH_TLocation, TH_PARTICULAR, TH_QUANTITY, TH_CTB, TH_InvoiceDate, TH_Type, TH_THStatus, Session, SubFirm, Firm) values (@n, @d, @v, @f, @fn, @fl, @t, @tn, @tl, @p, 5, 'N', @d, 'Consignment', 'C', '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT')",
                "@n", no, "@d", DateTime.Today, "@v", m.Veh, "@f", m.From, "@fn", "NAME " + m.From, "@fl", from, "@t", m.To, "@tn", "NAME " + m.To, "@tl", to, "@p", m.Mat);
            return no;
        }

        static void Locations(BiltyTests.M m)
        {
            // Both locations must exist before a note can be saved:
            // ConsignmentNoteRefusesBadLinesAndAnEmptyNote shows an unknown FROM location being
            // refused with WRONG INPUT.
            Db.Exec("insert into PCSNP_LOCATION (Location) values (@a)", "@a", "FROM" + m.U);
            Db.Exec("insert into PCSNP_LOCATION (Location) values (@a)", "@a", "TO" + m.U);
        }

        // Types the note header and one challan line, then ADD.
        static List<string> Line(CONSIGNMENTNOTEDETAIL f, BiltyTests.M m, string challan, string invoice)
        {
            // Every field is typed before btnADD, so the returned list holds only what the ADD
            // click produced. An empty list means the line was either taken or refused silently
            // through the tooltip title.
            Ui.Type(f, "txtVEHICLENO", m.Veh);
            Ui.Type(f, "txtCONSIGNORID", m.From);
            Ui.Type(f, "txtFROMLOCATION", "FROM" + m.U);
            Ui.Type(f, "txtTOLOCATION", "TO" + m.U);
            Ui.Type(f, "txtCONSIGNEEID", m.To);
            Ui.Type(f, "txtCHALLANNO", challan);
            Ui.Type(f, "txtINVOICENO", invoice);
            // The invoice value 5000 is read back as TH_InvoiceValue by
            // ConsignmentNoteIsSavedWithItsSeriesNumber.
            Ui.Type(f, "txtINVOICEVALUE", "5000");
            Ui.Type(f, "txtTYRE", "4");
            Ui.Type(f, "txtTUBE", "2");
            return Dialogs.Answer(() => Ui.Click(f, "btnADD"));
        }

        /// <summary>
        /// Current Reference_No of the CONSIGNMENT NOTE series. This is the number the next note
        /// gets and the one txtCNNO shows, and a successful save raises it by one.
        /// </summary>
        static int Series() { return Convert.ToInt32(Db.Scalar("select Reference_No from PCSNP_TRANSACTION where Transaction_Description='CONSIGNMENT NOTE'")); }

        // A consignment note saved through the screen; returns its number.
        static string SavedNote(CONSIGNMENTNOTEDETAIL f, BiltyTests.M m)
        {
            // The series is read after ADD and before SAVE, so the returned number is the one this
            // save uses. For example, a series at 41 yields CNT41 and leaves the series at 42.
            Locations(m);
            // The challan is given the same FROM and TO locations that Line types, so the line
            // matches it.
            Assert.That(Line(f, m, Challan(m, "FROM" + m.U, "TO" + m.U), "INV" + m.U), Is.Empty);
            int next = Series();
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "CONSIGNMENT NOTE SAVED SUCCESSFULLY" }));
            // A note number is the CNT prefix, stored as TH_Prefix, joined to the series value.
            return "CNT" + next;
        }

        static DataTable Note(string no)
        {
            // Only rows of type Consignment Note; the challans that a note takes are of type
            // Consignment and are read through ChallanRows.
            return Db.Table("select * from PCSNP_TRIPHISTORY where TH_Type='Consignment Note' and TH_No=@n", "@n", no);
        }

        // The help picture opens SEARCHFORM on the notes; a double click hands the number back.
        static void FindNote(CONSIGNMENTNOTEDETAIL f, string no)
        {
            // Modify mode is selected before the help picture is clicked, so the number handed
            // back by the search loads an existing note.
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "pbBILLHELP")), Is.Empty, "help");
            SEARCHFORM s = Ui.Open<SEARCHFORM>();
            Ui.Type(s, "txtSearchTerm", no);
            // Typing alone does not filter the list; the KeyUp handler is called directly, with an
            // arbitrary key, to run the search. The list must then hold exactly one row whose
            // first cell is the note number.
            Assert.That(Dialogs.Answer(() => Ui.Call(s, "txtSearchTerm_KeyUp", Ui.Get<TextBox>(s, "txtSearchTerm"), new KeyEventArgs(Keys.A))), Is.Empty, "search");
            DataGridView grid = Ui.Get<DataGridView>(s, "dgvLIST");
            Assert.That(grid.Rows.Count, Is.EqualTo(1));
            Assert.That(grid.Rows[0].Cells[0].FormattedValue, Is.EqualTo(no));
            // Double-clicking cell (0,0) hands the number back to the note form; the callers then
            // check the fields it loaded.
            Assert.That(Dialogs.Answer(() => Ui.Call(s, "dgvLIST_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, 0))), Is.Empty);
        }

        static ReportDocument Report(Form viewerForm)
        {
            // Takes the first CrystalReportViewer among the viewer form's controls and casts its
            // ReportSource to a ReportDocument. The tests then read its FileName, tables and
            // parameters.
            return (ReportDocument)Ui.All(viewerForm).OfType<CrystalDecisions.Windows.Forms.CrystalReportViewer>().First().ReportSource;
        }

        [Test]
        public void ConsignmentNoteIsSavedWithItsSeriesNumber()
        {
            // A challan line added, the note saved under the next CONSIGNMENT NOTE number
            CONSIGNMENTNOTEDETAIL f = Open<CONSIGNMENTNOTEDETAIL>("cONSIGNMENTNOTEToolStripMenuItem");
            // Seeding happens after the form is open, and the series is read before anything is
            // saved, so txtCNNO must already show that value.
            BiltyTests.M m = BiltyTests.Seed();
            int next = Series();
            Assert.That(Ui.Get<TextBox>(f, "txtCNNO").Text, Is.EqualTo(next.ToString()));
            string no = SavedNote(f, m);
            // One save raises the series by exactly one.
            Assert.That(Series(), Is.EqualTo(next + 1));
            DataTable t = Note(no);
            Assert.That(t.Rows.Count, Is.EqualTo(1));
            DataRow r = t.Rows[0];
            // The note's TH_BiltyNo holds the challan number, which ties the note to the challan
            // it took.
            Assert.That(new[] { r["TH_Prefix"], r["TH_VehicleNo"], r["TH_FPartyId"], r["TH_FLocation"], r["TH_TLocation"], r["TH_TPartyId"], r["TH_BiltyNo"], r["TH_InvoiceNo"], r["Session"], r["TH_THStatus"] },
                Is.EqualTo(new object[] { "CNT", m.Veh, m.From, "FROM" + m.U, "TO" + m.U, m.To, "CH" + m.U, "INV" + m.U, "2026-2027", "C" }));
            // The expected 6 is neither the challan's quantity of 5 nor the invoice value; it
            // matches the 4 and the 2 that Line types into TYRE and TUBE.
            Assert.That(Convert.ToDecimal(r["TH_QUANTITY"]), Is.EqualTo(6m));
            Assert.That(Convert.ToDecimal(r["TH_InvoiceValue"]), Is.EqualTo(5000m));
            Assert.That(Ui.Get<TextBox>(f, "txtCNNO").Text, Is.EqualTo((next + 1).ToString()), "the form shows the next number");
            DataRow c = ChallanRows("CH" + m.U).Rows[0];
            // Saving marks the challan TH_CTB 'Y' and writes the note number into TH_CTBNO.
            // ConsignmentNoteIsDeleted checks the reverse.
            Assert.That(new[] { c["TH_CTB"], c["TH_CTBNO"] }, Is.EqualTo(new object[] { "Y", no }), "the challan is taken into the note");
        }

        [Test]
        public void ConsignmentNoteRefusesBadLinesAndAnEmptyNote()
        {
            // A line needs a consignee, an existing challan of that consignor/consignee/route
            // and an invoice number; a note needs a line
            CONSIGNMENTNOTEDETAIL f = Open<CONSIGNMENTNOTEDETAIL>("cONSIGNMENTNOTEToolStripMenuItem");
            BiltyTests.M m = BiltyTests.Seed();
            Locations(m);
            string ch = Challan(m, "FROM" + m.U, "TO" + m.U);
            // A valid line is added and then removed from the grid. The header fields keep good
            // values, and each case below changes one field from a known-good state.
            Line(f, m, ch, "INV" + m.U);
            DataGridView grid = Ui.Get<DataGridView>(f, "dgvCONSIGNMENTNOTE");
            // With the grid empty, any line wrongly taken by a refused ADD shows up as a row count
            // above zero.
            grid.Rows.Clear();
            var cases = new[] {
                new { Field = "txtCONSIGNEEID", Value = "", Title = "EMPTY" },
                new { Field = "txtCONSIGNEEID", Value = "NOPARTY" + m.U, Title = "WRONG INPUT" },
                new { Field = "txtCHALLANNO", Value = "", Title = "EMPTY" },
                new { Field = "txtCHALLANNO", Value = "NOCH" + m.U, Title = "WRONG INPUT" },
                new { Field = "txtINVOICENO", Value = "", Title = "EMPTY" } };
            foreach (var c in cases)
            {
                // Each case resets the three line fields to good values and then spoils one, so a
                // refusal can only come from that field.
                Ui.Type(f, "txtCONSIGNEEID", m.To);
                Ui.Type(f, "txtCHALLANNO", ch);
                Ui.Type(f, "txtINVOICENO", "INV" + m.U);
                Ui.Type(f, c.Field, c.Value);
                // The title is blanked before each click, so a title left over from the previous
                // case cannot pass the check.
                Ui.Get<ToolTip>(f, "toolTipTitle").ToolTipTitle = "";
                Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
                Assert.That(Tip(f), Is.EqualTo(c.Title), c.Field + " = '" + c.Value + "'");
                // The refused field also receives focus.
                Assert.That(f.ActiveControl.Name, Is.EqualTo(c.Field));
                Assert.That(grid.Rows.Count, Is.EqualTo(0));
            }
            // The grid is empty and the FROM location is unknown, yet SAVE answers with the WRONG
            // INPUT title and no message. The location check therefore runs before the empty-grid
            // check.
            Ui.Type(f, "txtFROMLOCATION", "NOWHERE" + m.U);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty);
            Assert.That(Tip(f), Is.EqualTo("WRONG INPUT"));
            Ui.Type(f, "txtFROMLOCATION", "FROM" + m.U);
            // With the location good again, the empty grid is what refuses the save, this time as
            // a message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "SHOULD BE ON ITEM IN CONSIGNMENT NOTE" }));
            // Nothing of type Consignment Note is stored for this vehicle after all the refusals.
            Assert.That(Db.Scalar("select count(*) from PCSNP_TRIPHISTORY where TH_Type='Consignment Note' and TH_VehicleNo=@v", "@v", m.Veh).ToString(), Is.EqualTo("0"));
        }

        [Test]
        public void ConsignmentNoteIsFoundThroughSearchForm()
        {
            CONSIGNMENTNOTEDETAIL f = Open<CONSIGNMENTNOTEDETAIL>("cONSIGNMENTNOTEToolStripMenuItem");
            BiltyTests.M m = BiltyTests.Seed();
            string no = SavedNote(f, m);
            // FindNote loads the note back into the same form that saved it; the header fields and
            // the single grid line must come back.
            FindNote(f, no);
            Assert.That(Ui.Get<TextBox>(f, "txtCNNO").Text, Is.EqualTo(no));
            Assert.That(Ui.Get<TextBox>(f, "txtVEHICLENO").Text, Is.EqualTo(m.Veh));
            Assert.That(Ui.Get<TextBox>(f, "txtCONSIGNORID").Text, Is.EqualTo(m.From));
            DataGridView grid = Ui.Get<DataGridView>(f, "dgvCONSIGNMENTNOTE");
            Assert.That(grid.Rows.Count, Is.EqualTo(1));
            // Cell 4 of the note grid holds the challan number.
            Assert.That(grid.Rows[0].Cells[4].FormattedValue, Is.EqualTo("CH" + m.U));
        }

        [Test]
        public void ConsignmentNoteIsDeleted()
        {
            // @Action 2 cancels the note
            CONSIGNMENTNOTEDETAIL f = Open<CONSIGNMENTNOTEDETAIL>("cONSIGNMENTNOTEToolStripMenuItem");
            BiltyTests.M m = BiltyTests.Seed();
            string no = SavedNote(f, m);
            FindNote(f, no);
            // Deleting keeps the row and sets TH_THStatus to D. The challan's TH_CTB returns to N,
            // so it can be taken again.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE")), Is.EqualTo(new[] { "CONSIGNMENT NOTE DELETED SUCCESSFULLY" }));
            Assert.That(Note(no).Rows[0]["TH_THStatus"], Is.EqualTo("D"));
            Assert.That(ChallanRows("CH" + m.U).Rows[0]["TH_CTB"], Is.EqualTo("N"), "its challan is released");

            // a note of another sub-firm is deleted under that sub-firm
            BiltyTests.M o = BiltyTests.Seed();
            // Back to new mode before the second note, since FindNote left the form in modify
            // mode.
            Ui.Get<RadioButton>(f, "rbtnNEW").Checked = true;
            string other = SavedNote(f, o);
            // After saving, both the note and its challan are moved to another sub-firm. They can
            // then be found only while cmbFIRM names that sub-firm.
            Db.Exec("update PCSNP_TRIPHISTORY set SubFirm=@s where TH_No in (@n, @c)", "@s", "SUB " + o.U, "@n", other, "@c", "CH" + o.U);
            // The sub-firm is chosen before the search, so both the lookup and the delete run
            // under it.
            Ui.Get<ComboBox>(f, "cmbFIRM").Text = "SUB " + o.U;
            FindNote(f, other);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE")), Is.EqualTo(new[] { "CONSIGNMENT NOTE DELETED SUCCESSFULLY" }));
            Assert.That(Note(other).Rows[0]["TH_THStatus"], Is.EqualTo("D"));
            Assert.That(ChallanRows("CH" + o.U).Rows[0]["TH_CTB"], Is.EqualTo("N"), "its challan is released");
        }

        [Test]
        public void ConsignmentNoteIsPrintedAndShown()
        {
            // Print to the printer, show in CONSIGNMENTNOTEREPORTFORM
            CONSIGNMENTNOTEDETAIL f = Open<CONSIGNMENTNOTEDETAIL>("cONSIGNMENTNOTEToolStripMenuItem");
            BiltyTests.M m = BiltyTests.Seed();
            string no = SavedNote(f, m);
            FindNote(f, no);
            // The files in the printer directory are counted before the click. Skip then passes
            // over earlier prints, and the last new file is the one this click produced.
            int files = Directory.GetFiles(Harness.PrinterDir).Length;
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "pbPRINT")), Is.Empty);
            string printed = Harness.Prints().Skip(files).Select(File.ReadAllText).LastOrDefault();
            // The printed text names the report file and carries both the challan number and the
            // invoice number.
            Assert.That(printed, Does.Contain("CONSIGNMENTNOTEREPORT.rpt").And.Contain("CH" + m.U).And.Contain("INV" + m.U));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "pbSHOW")), Is.Empty);
            // pbSHOW opens CONSIGNMENTNOTEREPORTFORM, whose report has one row with the challan
            // number as TH_BiltyNo.
            ReportDocument rd = Report(Ui.Open<REPORT.CONSIGNMENTNOTEREPORTFORM>());
            Assert.That(rd.FileName, Does.EndWith(@"\CONSIGNMENTNOTEREPORT.rpt"));
            Assert.That(rd.Tables[0].Rows.Count, Is.EqualTo(1));
            Assert.That(rd.Tables[0].Rows[0]["TH_BiltyNo"], Is.EqualTo("CH" + m.U));
        }

        [Test]
        public void ChallansAreListedViewedAndPrinted()
        {
            // List the firm's challans (by consignor), view one and print one
            VIEWPRINTCONSIGNMENT f = Open<VIEWPRINTCONSIGNMENT>("vIEWPRINTCONSIGNMENTCHALLANToolStripMenuItem");
            BiltyTests.M m = BiltyTests.Seed();
            Locations(m);
            string ch = Challan(m, "FROM" + m.U, "TO" + m.U);
            // Searching by consignor id lists only this seeding's challan: one row, with the
            // challan number in cell 1.
            Ui.Type(f, "txtSOURCEID", m.From);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSEARCH")), Is.Empty);
            DataGridView grid = Ui.Get<DataGridView>(f, "dgvCONSIGNMENT");
            Assert.That(grid.Rows.Count, Is.EqualTo(1));
            Assert.That(grid.Rows[0].Cells[1].FormattedValue, Is.EqualTo(ch));
            // a sub-firm whose header row has no PRINTIMAGE: viewed and printed without the logo
            object printimage = Db.Scalar("select PRINTIMAGE from PCSNP_HEADERFOOTER where SUBFIRM='DEMO TRANSPORT'");
            Db.Exec("update PCSNP_HEADERFOOTER set PRINTIMAGE=NULL where SUBFIRM='DEMO TRANSPORT'");
            try
            {
                // A click in column 6 views the challan in CONSIGNMENTREPORTFORM. With PRINTIMAGE
                // null, the report parameter PRINTIMAGE is false.
                Assert.That(Dialogs.Answer(() => Ui.Call(f, "dgvCONSIGNMENT_CellContentClick", grid, new DataGridViewCellEventArgs(6, 0))), Is.Empty);
                ReportDocument rd = Report(Ui.Open<REPORT.CONSIGNMENTREPORTFORM>());
                Assert.That(rd.FileName, Does.EndWith(@"\CONSIGNMENTREPORT.rpt"));
                Assert.That(rd.Tables[0].Rows[0]["TH_PARTICULAR"], Is.EqualTo(m.Mat));
                Assert.That(rd.ParameterValues["PRINTIMAGE"], Is.EqualTo(false));
                int files = Directory.GetFiles(Harness.PrinterDir).Length;
                // A click in column 7 prints the challan. The printed text still carries the
                // footer line of the header row, even though it has no image.
                Assert.That(Dialogs.Answer(() => Ui.Call(f, "dgvCONSIGNMENT_CellContentClick", grid, new DataGridViewCellEventArgs(7, 0))), Is.Empty);
                string printed = Harness.Prints().Skip(files).Select(File.ReadAllText).LastOrDefault();
                Assert.That(printed, Does.Contain("CONSIGNMENTREPORT.rpt").And.Contain(m.Mat).And.Contain("Subject to Lucknow jurisdiction."));
                // printed again once the sub-firm has no header row: no other-info is left over
                Db.Exec("update PCSNP_HEADERFOOTER set SUBFIRM='NO HF' where SUBFIRM='DEMO TRANSPORT'");
                // The count is taken again so that only the second print is read.
                files = Directory.GetFiles(Harness.PrinterDir).Length;
                Assert.That(Dialogs.Answer(() => Ui.Call(f, "dgvCONSIGNMENT_CellContentClick", grid, new DataGridViewCellEventArgs(7, 0))), Is.Empty);
                printed = Harness.Prints().Skip(files).Select(File.ReadAllText).LastOrDefault();
                Assert.That(printed, Does.Contain(m.Mat).And.Not.Contain("Subject to Lucknow jurisdiction."));
            }
            finally { Db.Exec("update PCSNP_HEADERFOOTER set SUBFIRM='DEMO TRANSPORT', PRINTIMAGE=@p where SUBFIRM in ('DEMO TRANSPORT','NO HF')", "@p", printimage); }
        }

        [Test]
        public void ConsignmentNotesAreListedViewedAndPrinted()
        {
            CONSIGNMENTNOTEDETAIL n = Open<CONSIGNMENTNOTEDETAIL>("cONSIGNMENTNOTEToolStripMenuItem");
            BiltyTests.M m = BiltyTests.Seed();
            string no = SavedNote(n, m);
            // The LOGIN opened by Open is reused to reach the view screen, without signing in a
            // second time.
            LOGIN login = Application.OpenForms.OfType<LOGIN>().Last();
            Assert.That(Dialogs.Answer(() => Ui.Click(login, "vIEWPRINTCONSIGNMENTNOTEToolStripMenuItem")), Is.Empty);
            VIEWPRINTCONSIGNMENTNOTE f = Ui.Open<VIEWPRINTCONSIGNMENTNOTE>();
            Ui.Type(f, "txtSOURCEID", m.From);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSEARCH")), Is.Empty);
            DataGridView grid = Ui.Get<DataGridView>(f, "dgvCONSIGNMENT");
            Assert.That(grid.Rows.Count, Is.EqualTo(1));
            // Every cell of the single row is searched for the note number, rather than one fixed
            // column.
            Assert.That(grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => c.FormattedValue.ToString()), Does.Contain(no));
            // Row index -1 is the header row; clicking the headers of columns 6 and 7 must produce
            // no message.
            foreach (int c in new[] { 6, 7 })
                Assert.That(Dialogs.Answer(() => Ui.Call(f, "dgvCONSIGNMENT_CellContentClick", grid, new DataGridViewCellEventArgs(c, -1))), Is.Empty, "a header click does nothing");
        }

        [Test]
        public void OnlineBiltiesOfTheDatesAreListed()
        {
            // The mobile bilties of the dates, cancelled ones left out
            BiltyTests.M m = BiltyTests.Seed();
            // Two rows are inserted, one with a null status and one Cancelled, and the status is
            // appended to their ids. Because a string plus null is the bare string, the live row
            // keeps InsId m.U and BiltyNo m.No unchanged.
            foreach (string status in new[] { null, "Cancelled" })
                Db.Exec("insert into PCSNP_ONLINEBILTY (InsId, Date, BiltyNo, VehicleNo, VehicleOwnerId, SourceName, DestinationName, Material, BiltyStatus, BiltyExtract) values (@i, @d, @b, @v, @o, 'SRC', 'DST', @mat, @s, 'True')",
                    "@i", m.U + status, "@d", DateTime.Today, "@b", m.No + status, "@v", m.Veh, "@o", m.Owner, "@mat", m.Mat, "@s", status);
            ONLINEBILTYMBINFO f = Open<ONLINEBILTYMBINFO>("oNLINEBILTYMBINFOToolStripMenuItem");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSEARCH")), Is.Empty);
            DataGridView grid = Ui.Get<DataGridView>(f, "dgvOBBILTY");
            // The grid may hold other bilties of today, so rows are filtered by this vehicle; only
            // the non-cancelled one must remain.
            var mine = grid.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["VehicleNo"].FormattedValue.ToString() == m.Veh).ToList();
            Assert.That(mine.Count, Is.EqualTo(1));
            Assert.That(mine[0].Cells["BiltyNo"].FormattedValue, Is.EqualTo(m.No));
            // The stored BiltyExtract 'True' is shown in the grid as DONE.
            Assert.That(mine[0].Cells["BiltyExtract"].FormattedValue, Is.EqualTo("DONE"));
            Assert.That(mine[0].Cells[6].FormattedValue, Is.EqualTo(m.Owner), "the vehicle owner id");
        }

        /// <summary>
        /// Each case sets the bilty type and the cmbWD choice, and gives the report file the form
        /// is expected to load.
        /// </summary>
        [TestCase("CTB", "Y", "CTBNCTBBILTYREPORT(CTB)ONE.rpt")]
        [TestCase("N-CTB", "N", "CTBNCTBBILTYREPORT(N-CTB)ONE.rpt")]
        public void ConvertedAndNotConvertedBiltiesAreReported(string type, string withDate, string report)
        {
            // The bilties taken (CTB) or not taken (N-CTB) into an outward bill
            BiltyTests.M m = BiltyTests.Seed();
            // Two bilties of the same vehicle are inserted, one with TH_CTB Y and one with N, each
            // numbered m.No followed by its flag. The report must keep exactly the one that
            // matches the chosen type.
            foreach (string ctb in new[] { "Y", "N" })
                Db.Exec("insert into PCSNP_TRIPHISTORY (TH_No, TH_Date, TH_VehicleNo, TH_VehicleProviderId, TH_TransporterId, TH_CTB, TH_Type, TH_THStatus, Session, SubFirm, Firm) values (@n, @d, @v, @o, @t, @c, 'Bilty', 'C', '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT')",
                    "@n", m.No + ctb, "@d", DateTime.Today, "@v", m.Veh, "@o", m.Owner, "@t", m.Trans, "@c", ctb);
            CTBNCTBBILTYREPORTONE f = Open<CTBNCTBBILTYREPORTONE>("cTBNCTBCTINCTIBILTYToolStripMenuItem");
            Ui.Get<ComboBox>(f, "cmbBILTYTYPE").Text = type;
            Ui.Get<ComboBox>(f, "cmbWD").Text = withDate;
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSHOW")), Is.Empty);
            ReportDocument rd = Report(Ui.Open<REPORT.CTBNCTBBILTYFORM>());
            Assert.That(rd.FileName, Does.EndWith(@"\" + report));
            // Rows are filtered by vehicle because the report may hold other bilties as well. For
            // type CTB, only m.No + "Y" must be left.
            var mine = rd.Tables[0].Rows.Cast<DataRow>().Where(r => r["TH_VehicleNo"].ToString() == m.Veh).Select(r => r["TH_No"].ToString());
            Assert.That(mine, Is.EqualTo(new[] { m.No + (type == "CTB" ? "Y" : "N") }));
        }

        // An item line as the challan screen takes it: material, quantity and POG, then Enter on the POG.
        static List<string> Item(CONSIGNMENT f, string material, string quantity, string pog)
        {
            Ui.Type(f, "txtMATERIAL", material);
            Ui.Type(f, "txtQUANTITY", quantity);
            Ui.Type(f, "txtPOG", pog);
            // Enter goes through the form's own KeyDown handler, sent by the form itself. The
            // tests rely on it taking the line and moving focus back to txtMATERIAL.
            return Dialogs.Answer(() => Ui.Call(f, "CONSIGNMENT_KeyDown", f, new KeyEventArgs(Keys.Enter)));
        }

        [Test]
        public void NewChallanChecksItsFieldsAndIsSavedWithTwoItems()
        {
            // The checks run and an empty item grid stops the save; an unknown material and
            // an empty quantity are refused for an item line; two lines saved, loaded back
            // and a third line added to it
            CONSIGNMENT f = Open<CONSIGNMENT>("cONSIGNMENTToolStripMenuItem");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnRESET")), Is.Empty, "the reset asks the CONSIGNMENT series");
            BiltyTests.M m = BiltyTests.Seed();
            Locations(m);
            Ui.Type(f, "txtVEHICLENO", m.Veh);
            Ui.Type(f, "txtFROMPARTYID", m.From);
            Ui.Type(f, "txtFROMLOCATION", "FROM" + m.U);
            Ui.Type(f, "txtTOPARTYID", m.To);
            Ui.Type(f, "txtTOLOCATION", "TO" + m.U);
            Ui.Type(f, "txtDROPLOCATION", "DROP" + m.U);
            // The challan number is emptied so that the save checks reach it.
            Ui.Type(f, "txtBILTYNO", "");
            // The drop location is not yet in PCSNP_LOCATION, so the first save stops there. After
            // it is inserted, the next save stops at the empty challan number, which shows the
            // drop location is checked first.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty);
            Assert.That(Tip(f), Is.EqualTo("WRONG INPUT"));
            Assert.That(f.ActiveControl.Name, Is.EqualTo("txtDROPLOCATION"));
            Db.Exec("insert into PCSNP_LOCATION (Location) values (@a)", "@a", "DROP" + m.U);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty);
            Assert.That(Tip(f), Is.EqualTo("Empty"));
            Assert.That(f.ActiveControl.Name, Is.EqualTo("txtBILTYNO"));
            Ui.Type(f, "txtBILTYNO", "CH" + m.U);
            // All header fields are valid but there is no item, so the save is refused with a
            // message and nothing is stored for the vehicle.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "SHOULD BE ON ITEM IN CHALLAN" }));
            Assert.That(Db.Scalar("select count(*) from PCSNP_TRIPHISTORY where TH_VehicleNo=@v", "@v", m.Veh).ToString(), Is.EqualTo("0"));

            DataGridView grid = Ui.Get<DataGridView>(f, "dgvCONSIGNMENT");
            // An unknown material is refused as WRONG INPUT and an empty quantity as EMPTY, each
            // with focus on the bad field and no message.
            foreach (var c in new[] { new { Material = "NOMAT" + m.U, Quantity = "5", Title = "WRONG INPUT", Field = "txtMATERIAL" }, new { Material = m.Mat, Quantity = "", Title = "EMPTY", Field = "txtQUANTITY" } })
            {
                Assert.That(Item(f, c.Material, c.Quantity, "BOXES"), Is.Empty);
                Assert.That(Tip(f), Is.EqualTo(c.Title));
                Assert.That(f.ActiveControl.Name, Is.EqualTo(c.Field));
            }
            Assert.That(Item(f, m.Mat, "5", "BOXES"), Is.Empty);
            Assert.That(Item(f, m.Mat, "7", "BAGS"), Is.Empty);
            Assert.That(f.ActiveControl.Name, Is.EqualTo("txtMATERIAL"), "back to the material for the next line");
            Assert.That(grid.Rows.Count, Is.EqualTo(2));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "CONSIGNMENT SAVED SUCCESSFULLY" }));
            // The saved challan number is read back by vehicle, since this seeding stores only one
            // challan for it.
            string no = (string)Db.Scalar("select TH_No from PCSNP_TRIPHISTORY where TH_Type='Consignment' and TH_VehicleNo=@v", "@v", m.Veh);
            DataTable t = ChallanRows(no);
            // One row is stored per item line, in TH_ID order, each with the header's drop
            // location and TH_CTB N.
            Assert.That(t.Rows.Cast<DataRow>().Select(r => new[] { r["TH_PARTICULAR"], Convert.ToDecimal(r["TH_QUANTITY"]), r["TH_POG"], r["TH_CTB"], r["TH_DropLocation"] }),
                Is.EqualTo(new[] { new object[] { m.Mat, 5m, "BOXES", "N", "DROP" + m.U }, new object[] { m.Mat, 7m, "BAGS", "N", "DROP" + m.U } }));
            // Once the challan is reloaded in modify mode, the grid shows the POG values in cell 3
            // in saved order. A third line is then added, and the save writes all three rows.
            FindChallan(f, no);
            Assert.That(Ui.Get<TextBox>(f, "txtVEHICLENO").Text, Is.EqualTo(m.Veh));
            Assert.That(grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].FormattedValue), Is.EqualTo(new[] { "BOXES", "BAGS" }));
            Assert.That(Item(f, m.Mat, "9", "TINS"), Is.Empty);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "CONSIGNMENT SAVED SUCCESSFULLY" }));
            Assert.That(ChallanRows(no).Rows.Cast<DataRow>().Select(r => r["TH_POG"]), Is.EqualTo(new[] { "BOXES", "BAGS", "TINS" }));
        }

        // Modify mode, the challan number typed into the search box, the first of the list taken.
        static void FindChallan(CONSIGNMENT f, string no)
        {
            // KeyUp runs the search and Return in KeyDown loads the result. Both calls sit in one
            // Answer, so neither may produce a message.
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Ui.Type(f, "txtSEARCHBUILTYNO", no);
            TextBox box = Ui.Get<TextBox>(f, "txtSEARCHBUILTYNO");
            Assert.That(Dialogs.Answer(() =>
            {
                Ui.Call(f, "txtSEARCHBUILTYNO_KeyUp", box, new KeyEventArgs(Keys.A));
                Ui.Call(f, "txtSEARCHBUILTYNO_KeyDown", box, new KeyEventArgs(Keys.Return));
            }), Is.Empty);
        }

        static DataTable ChallanRows(string no)
        {
            // Ordering by TH_ID returns the item lines in the order they were inserted.
            return Db.Table("select * from PCSNP_TRIPHISTORY where TH_Type='Consignment' and TH_No=@n order by TH_ID", "@n", no);
        }

        [Test]
        public void ChallanIsLoadedModifiedAndDeleted()
        {
            // Load a challan of two items, save it without its second item, delete it
            CONSIGNMENT f = Open<CONSIGNMENT>("cONSIGNMENTToolStripMenuItem");
            // A fresh form shows the current CONSIGNMENT series value as the challan number.
            Assert.That(Ui.Get<TextBox>(f, "txtBILTYNO").Text, Is.EqualTo(Db.Scalar("select Reference_No from PCSNP_TRANSACTION where Transaction_Description='CONSIGNMENT'").ToString()));
            BiltyTests.M m = BiltyTests.Seed();
            Locations(m);
            string ch = Challan(m, "FROM" + m.U, "TO" + m.U);
            // A second row with the same challan number and type makes a challan of two items.
            Db.Exec("insert into PCSNP_TRIPHISTORY (TH_No, TH_Date, TH_VehicleNo, TH_PARTICULAR, TH_QUANTITY, TH_CTB, TH_Type, TH_THStatus, Session, SubFirm, Firm) values (@n, @d, @v, 'SECOND', 7, 'N', 'Consignment', 'C', '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT')", "@n", ch, "@d", DateTime.Today, "@v", m.Veh);
            // TRAILER is set on every row of the challan, so the test can check that modifying
            // saves back the loaded vehicle type.
            Db.Exec("update PCSNP_TRIPHISTORY set TH_VehicleType='TRAILER' where TH_No=@n", "@n", ch);
            FindChallan(f, ch);
            Assert.That(new[] { Ui.Get<TextBox>(f, "txtBILTYNO").Text, Ui.Get<TextBox>(f, "txtVEHICLENO").Text, Ui.Get<TextBox>(f, "txtFROMPARTYID").Text, Ui.Get<TextBox>(f, "txtTOPARTYID").Text, Ui.Get<TextBox>(f, "txtTOLOCATION").Text },
                Is.EqualTo(new[] { ch, m.Veh, m.From, m.To, "TO" + m.U }));
            DataGridView grid = Ui.Get<DataGridView>(f, "dgvCONSIGNMENT");
            Assert.That(grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].FormattedValue), Is.EqualTo(new[] { m.Mat, "SECOND" }));
            // A click in column 8 of row 1 removes the second item from the grid before the save.
            Ui.Call(f, "dgvCONSIGNMENT_CellContentClick", grid, new DataGridViewCellEventArgs(8, 1));
            Assert.That(grid.Rows.Count, Is.EqualTo(1));
            Ui.Type(f, "txtREMARK", "MODIFIED " + m.U);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "CONSIGNMENT SAVED SUCCESSFULLY" }));
            // The save rewrites the challan: only the remaining item row is left, carrying the new
            // remark and still live.
            DataTable t = ChallanRows(ch);
            Assert.That(t.Rows.Count, Is.EqualTo(1));
            Assert.That(new[] { t.Rows[0]["TH_PARTICULAR"], t.Rows[0]["TH_VehicleNo"], t.Rows[0]["TH_FPartyId"], t.Rows[0]["TH_Remark"], t.Rows[0]["TH_THStatus"] },
                Is.EqualTo(new object[] { m.Mat, m.Veh, m.From, "MODIFIED " + m.U, "C" }));
            Assert.That(Convert.ToDecimal(t.Rows[0]["TH_QUANTITY"]), Is.EqualTo(5m));
            Assert.That(t.Rows[0]["TH_VehicleType"], Is.EqualTo("TRAILER"), "the loaded vehicle type is saved back");
            FindChallan(f, ch);
            // Deleting sets TH_THStatus to D and keeps the row.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE")), Is.EqualTo(new[] { "CONSIGNMENT DELETED SUCCESSFULLY" }));
            Assert.That(ChallanRows(ch).Rows[0]["TH_THStatus"], Is.EqualTo("D"));

            // a challan of another sub-firm is deleted under that sub-firm
            string other = "CS" + m.U;
            // This challan is inserted directly under the sub-firm SUB followed by m.U. The form's
            // firm combo is set to that name before the search, and the delete runs under it.
            Db.Exec("insert into PCSNP_TRIPHISTORY (TH_No, TH_Date, TH_VehicleNo, TH_FPartyId, TH_PARTICULAR, TH_QUANTITY, TH_CTB, TH_InvoiceDate, TH_Type, TH_THStatus, Session, SubFirm, Firm) values (@n, @d, @v, @f, @p, 5, 'N', @d, 'Consignment', 'C', '2026-2027', @s, 'DEMO TRANSPORT')",
                "@n", other, "@d", DateTime.Today, "@v", m.Veh, "@f", m.From, "@p", m.Mat, "@s", "SUB " + m.U);
            Ui.Get<ComboBox>(f, "cmbFIRM").Text = "SUB " + m.U;
            FindChallan(f, other);
            Assert.That(Ui.Get<TextBox>(f, "txtBILTYNO").Text, Is.EqualTo(other));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE")), Is.EqualTo(new[] { "CONSIGNMENT DELETED SUCCESSFULLY" }));
            Assert.That(ChallanRows(other).Rows[0]["TH_THStatus"], Is.EqualTo("D"));
        }

        [Test]
        public void ChallanInAConsignmentNoteIsNeitherTakenAgainNorModifiedNorDeleted()
        {
            // A challan in a live note is not taken into a second one; its save is refused by
            // @Action 6 ("ALREADY SETTLED"), and its delete because it is in a note
            CONSIGNMENTNOTEDETAIL n = Open<CONSIGNMENTNOTEDETAIL>("cONSIGNMENTNOTEToolStripMenuItem");
            BiltyTests.M m = BiltyTests.Seed();
            // The saved note takes challan CH followed by m.U. Adding the same challan to a new
            // line is then refused with WRONG INPUT, with focus on the challan number and an empty
            // grid.
            SavedNote(n, m);
            string ch = "CH" + m.U;
            // The title is blanked first, so the WRONG INPUT read below comes from this ADD.
            Ui.Get<ToolTip>(n, "toolTipTitle").ToolTipTitle = "";
            Assert.That(Line(n, m, ch, "INV2" + m.U), Is.Empty);
            Assert.That(Tip(n), Is.EqualTo("WRONG INPUT"));
            Assert.That(n.ActiveControl.Name, Is.EqualTo("txtCHALLANNO"));
            Assert.That(Ui.Get<DataGridView>(n, "dgvCONSIGNMENTNOTE").Rows.Count, Is.EqualTo(0));

            // The challan screen is opened from the same LOGIN, and the challan already in the
            // note is loaded into it.
            Assert.That(Dialogs.Answer(() => Ui.Click(Application.OpenForms.OfType<LOGIN>().Last(), "cONSIGNMENTToolStripMenuItem")), Is.Empty);
            CONSIGNMENT f = Ui.Open<CONSIGNMENT>();
            FindChallan(f, ch);
            Ui.Type(f, "txtREMARK", "CHANGED");
            // Saving a changed remark is refused through the CONVERTED TO BILL title, and the
            // delete is refused with a message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty);
            Assert.That(Tip(f), Is.EqualTo("CONVERTED TO BILL"));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE")), Is.EqualTo(new[] { "YOU CAN'T DELETE THIS CHALLAN...BEACUASE OF CONVERTED TO CONSIGNMENT NOTE" }));
            DataRow r = ChallanRows(ch).Rows[0];
            // After both refusals the row is still live and TH_Remark is still null.
            Assert.That(new[] { r["TH_THStatus"], r["TH_Remark"] }, Is.EqualTo(new object[] { "C", DBNull.Value }));
        }
    }
}
