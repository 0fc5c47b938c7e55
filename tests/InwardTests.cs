/*
 * Drives the inward trip-history line screen, the inward bilty screen and the inward bill screen
 * through their controls and handlers. It then checks the rows they leave in PCSNP_TRIPHISTORY,
 * the settlement table, the preview table, the operational log and the printer folder. Each test
 * signs in, opens its screen through TripTests.Open and takes fresh master data from
 * TripTests.Seed. The thread culture is en-GB for every test; one step switches to en-US so that
 * the cheque date cannot be read. Series reads the session's next inward reference, and a saved
 * document's number is checked as IB plus that value.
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
    public class InwardTests
    {
        /// <summary>
        /// The thread's culture before the test, put back in TearDown.
        /// </summary>
        CultureInfo before;

        // The program parses its dd/MM/yyyy pickers in the machine's culture: day first, with a slash.
        [SetUp]
        public void Culture() { before = Thread.CurrentThread.CurrentCulture; Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB"); }

        [TearDown]
        public void Close() { Ui.CloseAll(); Thread.CurrentThread.CurrentCulture = before; }

        /// <summary>
        /// The session's next inward reference. A successful save uses it, so the counter rises by
        /// one.
        /// </summary>
        static int Series()
        {
            return Convert.ToInt32(Db.Scalar("select Reference_No from PCSNP_TRANSACTION where Transaction_Description='Inward Reference' and Session='2026-2027'"));
        }

        // ---------------- inward trip line ----------------

        [Test]
        public void InwardTripLineTakesTheTaxOfThePickedParty()
        {
            // A within-state party offers GST18, and 3 trips of 4 at 100 make one line whose taxes
            // the grid and the net amount show.
            LOGIN login = App.SignIn();
            TRIPHISTORYINWARD f = TripTests.Open<TRIPHISTORYINWARD>(login, "tRIPHISTORYINWARDToolStripMenuItem");
            TripTests.M m = TripTests.Seed();
            // The seeded party is made INTRA before it is picked, so the tax combo offers the
            // split GST codes.
            Db.Exec("update PCSNP_PARTYMASTER set StateType='INTRA' where PartyId=@p", "@p", m.Party);
            Ui.Type(f, "txtVEHICLENO", m.Veh);
            TextBox party = Ui.Get<TextBox>(f, "txtVEHPROID");
            Ui.Type(f, "txtVEHPROID", m.Party);
            // A key release and then Enter in the id box pick the party and fill its name.
            Ui.Call(f, "txtVEHPROID_KeyUp", party, new KeyEventArgs(Keys.A));
            Ui.Call(f, "txtVEHPROID_KeyDown", party, new KeyEventArgs(Keys.Return));
            Assert.That(Ui.Get<TextBox>(f, "txtVEHPRONAME").Text, Is.EqualTo("NAME " + m.Party));
            ComboBox tax = Ui.Get<ComboBox>(f, "cmbTAX");
            tax.SelectedIndex = tax.FindStringExact("GST18");
            Assert.That(tax.Text, Is.EqualTo("GST18"), "the INTRA party's taxes");
            Ui.Type(f, "txtFROMLOCATION", m.From);
            Ui.Type(f, "txtTOLOCATION", m.To);
            Ui.Type(f, "txtMATERIAL", m.Mat);
            Ui.Type(f, "txtTOTTRIP", "3");
            Ui.Type(f, "txtQTY", "4");
            Ui.Type(f, "txtTRIPRATE", "100");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADDTHTRIP")), Is.Empty);
            // Quantity is 3 × 4 = 12 and gross 12 × 100 = 1200. Tax at 18 % is 216, split into
            // halves of 9 % and 108 each.
            DataGridViewRow r = Ui.Get<DataGridView>(f, "dgvTHDETAIL").Rows.Cast<DataGridViewRow>().Single();
            // cells: 8 quantity, 12 gross, 13 tax, 14 taxable, 16 rate, 17/18 SGST, 19/20 CGST
            Assert.That(new[] { 8, 12, 13, 14, 16, 17, 18, 19, 20 }.Select(i => Convert.ToDecimal(r.Cells[i].Value)),
                Is.EqualTo(new[] { 12m, 1200m, 216m, 1200m, 18m, 9m, 108m, 9m, 108m }));
            // Net amount is 1200 + 216 = 1416.00.
            Assert.That(Ui.Get<TextBox>(f, "txtNETAMOUNT").Text, Is.EqualTo("1416.00"));
            // A line of 0 trips, clicked, loads its fields without a quantity per trip.
            Ui.Get<DateTimePicker>(f, "dateTrip").Value = DateTime.Today.AddDays(-1);
            Ui.Type(f, "txtFROMLOCATION", m.From);
            Ui.Type(f, "txtTOLOCATION", m.To);
            Ui.Type(f, "txtMATERIAL", m.Mat);
            Ui.Type(f, "txtTOTTRIP", "0");
            Ui.Type(f, "txtQTY", "4");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADDTHTRIP")), Is.Empty);
            DataGridView g = Ui.Get<DataGridView>(f, "dgvTHDETAIL");
            // Clicking cell 3 of the second row loads that line back into the boxes.
            Assert.That(Dialogs.Answer(() => Ui.Call(f, "dgvTHDETAIL_CellClick", g, new DataGridViewCellEventArgs(3, 1))), Is.Empty);
            Assert.That(new[] { Ui.Get<TextBox>(f, "txtTOTTRIP").Text, Ui.Get<TextBox>(f, "txtQTY").Text }, Is.EqualTo(new[] { "0", "" }));
        }

        // ---------------- inward bilty ----------------

        static void FillBilty(Form f, TripTests.M m)
        {
            // Weight 10 at rate 100 with a 500 advance. The bilty number is INV plus the seed's
            // suffix, the invoice number the checks look for.
            Ui.Type(f, "txtVEHICLENO", m.Veh);
            Ui.Type(f, "txtVEHPROID", m.Party);
            Ui.Type(f, "txtBILTYNO", "INV" + m.U);
            Ui.Type(f, "txtBILLTOID", m.Party);
            Ui.Type(f, "txtFROMLOCATION", m.From);
            Ui.Type(f, "txtMATERIAL", m.Mat);
            Ui.Type(f, "txtLRWEIGHT", "10");
            Ui.Type(f, "txtFreightRate", "100");
            Ui.Type(f, "txtAdvanceAmt", "500");
        }

        /// <summary>
        /// Adds one Cash settlement line of the given amount and expects no message.
        /// </summary>
        static void Settle(Form f, string amount)
        {
            Ui.Get<ComboBox>(f, "cmbSETTMODE").Text = "Cash";
            Ui.Type(f, "txtSETTAMOUNT", amount);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSETTADD")), Is.Empty);
        }

        /// <summary>
        /// Save, modify and delete of one note, with a 500 settlement that matches the 500 advance.
        /// </summary>
        [Test]
        public void InwardBiltySavesWithAdvanceSettlementModifiesAndDeletesWithSettlementsReversed()
        {
            LOGIN login = App.SignIn();
            INWARDBILTYFORMONE f = TripTests.Open<INWARDBILTYFORMONE>(login, "bILTYINWARDToolStripMenuItem");
            // The reference box shows the next series number, and the saved note is numbered IB
            // plus it.
            int next = Series();
            Assert.That(Ui.Get<TextBox>(f, "txtREFERENCENO").Text, Is.EqualTo(next.ToString()));
            TripTests.M m = TripTests.Seed();
            FillBilty(f, m);
            Settle(f, "500");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "INWARD BILTY SAVED SUCCESSFULLY" }));
            string no = "IB" + next;
            DataTable t = Db.Table("select * from PCSNP_TRIPHISTORY where TH_No=@n and TH_InwardInvoiceNo=@i", "@n", no, "@i", "INV" + m.U);
            // A save writes two trip-history rows under one number: the note itself and an
            // ASINWARDBILTY row.
            Assert.That(t.Rows.Cast<DataRow>().Select(r => r["TH_Type"].ToString()), Is.EquivalentTo(new[] { "Inward Bilty", "ASINWARDBILTY" }));
            DataRow b = t.Rows.Cast<DataRow>().First(r => r["TH_Type"].ToString() == "Inward Bilty");
            Assert.That(b["TH_VehicleNo"], Is.EqualTo(m.Veh));
            Assert.That(b["TH_BillToId"], Is.EqualTo(m.Party));
            DataTable s = Db.Table("select * from PCSNP_SETTBILLMASTER where SETTBILLNO=@n and SETTFORM='INWARD BILTY'", "@n", no);
            Assert.That(s.Rows.Count, Is.EqualTo(1));
            // One settlement row for the full 500, marked COMPLETED.
            Assert.That(Convert.ToDecimal(s.Rows[0]["SETTBILLAMOUNT"]), Is.EqualTo(500m));
            Assert.That(s.Rows[0]["SETTBILLSTATUS"], Is.EqualTo("COMPLETED"));
            Assert.That(Series(), Is.EqualTo(next + 1));

            // Modify: the note typed again under its reference with a new freight rate.
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            // Typing the reference in modify mode loads the stored note, and any boxes this raises
            // are answered.
            Dialogs.Answer(() => Ui.Type(f, "txtREFERENCENO", no));
            FillBilty(f, m);
            Ui.Type(f, "txtFreightRate", "120");
            Ui.Get<DateTimePicker>(f, "dateCHEQUE").Value = new DateTime(2026, 12, 25);
            Settle(f, "500");
            // On a month-first machine the cheque date 25/12/2026 can't be read: the save stops,
            // and the note keeps its stored settlement row.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // Under en-US the save gives one message that is not a success and leaves the stored
            // settlement row alone. Back under en-GB the same save succeeds.
            List<string> said = Dialogs.Answer(() => Ui.Click(f, "btnSAVE"));
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            Assert.That(said, Has.Count.EqualTo(1).And.None.Contains("SUCCESSFULLY"));
            Assert.That(Db.Table("select * from PCSNP_SETTBILLMASTER where SETTBILLNO=@n and SETTFORM='INWARD BILTY'", "@n", no).Rows.Count, Is.EqualTo(1));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "INWARD BILTY UPDATED SUCCESSFULLY" }));
            Assert.That(Convert.ToDecimal(Db.Scalar("select TH_FreightRate from PCSNP_TRIPHISTORY where TH_No=@n and TH_Type='Inward Bilty'", "@n", no)), Is.EqualTo(120m));
            // After the update there is still exactly one settlement row.
            Assert.That(Db.Table("select * from PCSNP_SETTBILLMASTER where SETTBILLNO=@n and SETTFORM='INWARD BILTY'", "@n", no).Rows.Count, Is.EqualTo(1));

            // Delete: the note and its account row cancelled, the settlement reversed.
            Dialogs.Answer(() => Ui.Type(f, "txtREFERENCENO", no));
            Ui.Type(f, "txtBILTYNO", "INV" + m.U);
            // Delete expects the invoice number typed back into the bilty box.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE")), Is.EqualTo(new[] { "INWARD BILTY DELETED SUCCESSFULLY" }));
            t = Db.Table("select TH_THStatus from PCSNP_TRIPHISTORY where TH_No=@n and TH_InwardInvoiceNo=@i", "@n", no, "@i", "INV" + m.U);
            // Deleting marks every row of the note D instead of removing it.
            Assert.That(t.Rows.Cast<DataRow>().Select(r => r[0].ToString()), Is.All.EqualTo("D"));
            Assert.That(Db.Scalar("select SETTBILLSTATUS from PCSNP_SETTBILLMASTER where SETTBILLNO=@n and SETTFORM='INWARD BILTY'", "@n", no), Is.EqualTo("CANCELLED"));
        }

        [Test]
        public void InwardBiltyRefusesAnUnsettledOrOversettledAdvanceAndAnUnknownBillTo()
        {
            // Conditions that stop a save: an unsettled advance, an oversettled one, an unknown
            // bill-to party and an invoice number already in use.
            LOGIN login = App.SignIn();
            INWARDBILTYFORMONE f = TripTests.Open<INWARDBILTYFORMONE>(login, "bILTYINWARDToolStripMenuItem");
            TripTests.M m = TripTests.Seed();
            FillBilty(f, m);
            // a weight cleared again leaves no total of the old weight
            Ui.Type(f, "txtLRWEIGHT", "");
            // With no weight the total is 0 and the due amount is 0 − 500 = -500.
            Assert.That(new[] { Ui.Get<TextBox>(f, "txtTotalAmount").Text, Ui.Get<TextBox>(f, "txtDueAmount").Text }, Is.EqualTo(new[] { "0", "-500" }));
            Ui.Type(f, "txtLRWEIGHT", "10");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "YOU HAVE TO SETTLE ADVACNE AMOUNT" }));
            // an amount of only the point the box lets in first
            Settle(f, ".");
            // The amount . counts as 0.00 in the settled label.
            Assert.That(Ui.Get<Label>(f, "label24").Text, Is.EqualTo("(0.00)"));
            // 600 against an advance of 500 is refused when saving.
            Settle(f, "600");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "YOU CAN'T SETTLE MORE THAN ADVACNE AMOUNT" }));
            Ui.Type(f, "txtBILLTOID", "NOPARTY" + m.U);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty);
            // The unknown party raises no box; focus goes back to the bill-to id and nothing is
            // written.
            Assert.That(f.ActiveControl, Is.SameAs(Ui.Get<TextBox>(f, "txtBILLTOID")), "BILL TO DOESN'T EXIST");
            Assert.That(Db.Scalar("select count(*) from PCSNP_TRIPHISTORY where TH_InwardInvoiceNo=@i", "@i", "INV" + m.U).ToString(), Is.EqualTo("0"));

            // the bill-to party's invoice number already live on another inward bilty
            Db.Exec("insert into PCSNP_TRIPHISTORY (TH_No, TH_InwardInvoiceNo, TH_Date, TH_BillToId, TH_Type, TH_THStatus, Session, SubFirm, Firm) values (@n, @i, @d, @p, 'Inward Bilty', 'C', '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT')",
                "@n", "IBX" + m.U, "@i", "INV" + m.U, "@d", DateTime.Today, "@p", m.Party);
            // The inserted row is a live inward bilty of the same bill-to party with the same
            // invoice number, so the real party now meets the duplicate check.
            Ui.Type(f, "txtBILLTOID", m.Party);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty);
            // The duplicate shows as a tooltip titled DUPLICATE ENTRY with focus on the bilty
            // number, and the count stays at the one inserted row.
            Assert.That(Ui.Get<ToolTip>(f, "toolTipTitle").ToolTipTitle, Is.EqualTo("DUPLICATE ENTRY"));
            Assert.That(f.ActiveControl, Is.SameAs(Ui.Get<TextBox>(f, "txtBILTYNO")), "INVOICE NO. ALREADY EXIST");
            Assert.That(Db.Scalar("select count(*) from PCSNP_TRIPHISTORY where TH_InwardInvoiceNo=@i", "@i", "INV" + m.U).ToString(), Is.EqualTo("1"));
        }
        // ---------------- inward bill ----------------

        static BILTYTOINWARDTWO OpenBill(LOGIN login)
        {
            // Opens the inward bill screen from its menu item.
            return TripTests.Open<BILTYTOINWARDTWO>(login, "iNWARDBILLToolStripMenuItem");
        }

        static void AddLine(Form f, TripTests.M m, string bilty)
        {
            // One bilty line with the seeded party as both source and destination, 10 at 100.
            Ui.Type(f, "txtSOURCEID", m.Party);
            Ui.Type(f, "txtDESTINATIONID", m.Party);
            Ui.Type(f, "txtBILTYNO", bilty);
            Ui.Type(f, "txtVEHICLENO", m.Veh);
            Ui.Type(f, "txtMATERIAL", m.Mat);
            Ui.Type(f, "txtGROSSWEIGHT", "10");
            Ui.Type(f, "txtTAREWEIGHT", "10");
            Ui.Type(f, "txtNETWEIGHT", "10");
            Ui.Type(f, "txtRATE", "100");
        }

        [Test]
        public void InwardBillAddsBiltyLinesAndPreviewsTheBill()
        {
            // Three adds with two bilty numbers give two lines, followed by a preview and a save.
            LOGIN login = App.SignIn();
            BILTYTOINWARDTWO f = OpenBill(login);
            Assert.That(Ui.Get<TextBox>(f, "txtREFERENCENO").Text, Is.Not.Empty, "the next inward reference");
            TripTests.M m = TripTests.Seed();
            AddLine(f, m, "B1" + m.U);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
            AddLine(f, m, "B2" + m.U);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
            // the same bilty added again replaces its line
            AddLine(f, m, "B2" + m.U);
            // The repeated bilty replaces its line, so the grid keeps two rows.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
            DataGridView g = Ui.Get<DataGridView>(f, "dgvBILL");
            // Totals: 2 × 10 = 20, and 20 × 100 = 2000 taxable. SGST and CGST are 6 % each, 120
            // apiece, giving 2240 gross and net.
            Assert.That(g.Rows.Count, Is.EqualTo(2));
            // two lines of 10 at 100 under the first tax of an INTRA bill (GST12)
            Assert.That(new[] { "txtTOTQTY", "txtTAXAMT", "txtSGST", "txtCGST", "txtIGST", "txtGROSSAMOUNT", "txtNETAMOUNT" }.Select(x => Ui.Get<TextBox>(f, x).Text),
                Is.EqualTo(new[] { "20", "2000.00", "120.00", "120.00", "0.00", "2240.00", "2240.00" }));

            // Preview.
            Ui.Type(f, "txtINVOICENO", "INV" + m.U);
            Ui.Type(f, "txtBILLTOID", m.Party);
            // The preview writes both lines to PCSNP_PREVIEWHISTORY and opens the INGROUP.rpt
            // viewer with at least those rows.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnPREVIEW")), Is.Empty);
            DataTable t = Db.Table("select * from PCSNP_PREVIEWHISTORY");
            Assert.That(t.Rows.Cast<DataRow>().Select(r => r["TH_BiltyNo"].ToString()), Is.EquivalentTo(new[] { "B1" + m.U, "B2" + m.U }));
            REPORT.PREVIEWINWARDBILLPRINTFORM p = Ui.Open<REPORT.PREVIEWINWARDBILLPRINTFORM>();
            var rd = (CrystalDecisions.CrystalReports.Engine.ReportDocument)Ui.Get<CrystalDecisions.Windows.Forms.CrystalReportViewer>(p, "crystalReportViewer1").ReportSource;
            Assert.That(rd.FileName, Does.EndWith("INGROUP.rpt"));
            Assert.That(rd.Tables.Sum(x => x.Rows.Count), Is.GreaterThanOrEqualTo(2));

            // the lines' moisture boxes were left blank
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE"), "OK", "No").First(), Is.EqualTo("INWARD BILL SAVED SUCCESSFULLY"));
        }

        [Test]
        public void InwardBillRefusesALineWithoutReferenceOrWithAnUnknownSourceAndAPreviewWithoutLines()
        {
            // A line with an unknown source is refused without a box, a preview without lines is
            // refused, and an add with an empty reference is refused.
            LOGIN login = App.SignIn();
            BILTYTOINWARDTWO f = OpenBill(login);
            TripTests.M m = TripTests.Seed();
            AddLine(f, m, "B1" + m.U);
            Ui.Type(f, "txtSOURCEID", "NOPARTY" + m.U);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
            // Focus returns to the source id and the grid stays empty.
            Assert.That(f.ActiveControl, Is.SameAs(Ui.Get<TextBox>(f, "txtSOURCEID")), "SOURCE DOESN'T EXIST");
            Assert.That(Ui.Get<DataGridView>(f, "dgvBILL").Rows.Count, Is.EqualTo(0));
            Ui.Type(f, "txtINVOICENO", "INV" + m.U);
            Ui.Type(f, "txtBILLTOID", m.Party);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnPREVIEW")), Is.EqualTo(new[] { "MUST BE ONE BILTY IN A INVOICE" }));
            Ui.Type(f, "txtREFERENCENO", "");
            Ui.Type(f, "txtSOURCEID", m.Party);
            // With a known source again, the empty reference box is what the add reports.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.EqualTo(new[] { "REFERENCE NO. SHOULDN'T EMPTY" }));
        }

        [Test]
        public void InwardBillFromTwoInwardBiltiesIsSavedFoundAndDeleted()
        {
            // Two inward bilties are pulled into one bill through the picker, then saved and
            // printed, found through the search screen and deleted.
            LOGIN login = App.SignIn();
            BILTYTOINWARDTWO f = OpenBill(login);
            TripTests.M m = TripTests.Seed();
            int next = Series();
            List<int> ids = new List<int>();
            foreach (string b in new[] { "IA" + m.U, "IC" + m.U })
            {
                // Each bilty row gets invoice number INV plus its own number, weight 10 and rate
                // 100. Its TH_ID is read back for the picker check.
                Db.Exec("insert into PCSNP_TRIPHISTORY (TH_No, TH_InwardInvoiceNo, TH_Date, TH_VehicleNo, TH_BillToId, TH_BillToName, TH_FPartyId, TH_FPartyName, TH_TMaterial, TH_LRWeight, TH_RecvdWeight, TH_FreightWeight, TH_FreightRate, TH_TripType, TH_Type, TH_THStatus, Session, SubFirm, Firm) values (@n, @i, @d, @v, @p, @pn, @p, @pn, @m, 10, 10, 0, 100, 'Billed', 'Inward Bilty', 'C', '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT')",
                    "@n", b, "@i", "INV" + b, "@d", DateTime.Today, "@v", m.Veh, "@p", m.Party, "@pn", "NAME " + m.Party, "@m", m.Mat);
                ids.Add(Convert.ToInt32(Db.Scalar("select TH_ID from PCSNP_TRIPHISTORY where TH_No=@n and TH_Type='Inward Bilty'", "@n", b)));
            }
            // the bill-to party's two inward bilties chosen in the picker with Enter
            Ui.Type(f, "txtBILLTOID", m.Party);
            Ui.Click(f, "btnBILTYCTB");
            BILTYCONVERTTOBILLTWO picker = Ui.Open<BILTYCONVERTTOBILLTWO>();
            DataGridView g = Ui.Get<DataGridView>(picker, "dgvBILTY");
            // The picker lists exactly the two bilties, in the order they were inserted.
            Assert.That(g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["TH_ID"].Value), Is.EqualTo(ids));
            g.CurrentCell = g.Rows[0].Cells[0];
            g.SelectAll();
            // With every row selected, Enter hands the bilties back to the bill screen, which
            // fills the bill-to name.
            Assert.That(Dialogs.Answer(() => Ui.Call(picker, "dgvBILTY_KeyDown", g, new KeyEventArgs(Keys.Return))), Is.Empty);
            Assert.That(Ui.Get<TextBox>(f, "txtBILLTONAME").Text, Is.EqualTo("NAME " + m.Party));
            Ui.Type(f, "txtINVOICENO", "BILL" + m.U);
            // two lines of 10 at 100; an inward bilty carries no tax code (NT)
            Assert.That(Ui.Get<TextBox>(f, "txtNETAMOUNT").Text, Is.EqualTo("2000.00"));
            // OK closes the saved message and Yes answers the print question.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE"), "OK", "Yes"), Is.EqualTo(new[] { "INWARD BILL SAVED SUCCESSFULLY", "DO YOU WANT TO PRINT ? PRESS YES" }));
            string no = "IB" + next;
            DataTable t = Db.Table("select * from PCSNP_TRIPHISTORY where TH_No=@n order by TH_ID", "@n", no);
            Assert.That(t.Rows.Cast<DataRow>().Select(r => r["TH_Type"].ToString()), Is.EqualTo(new[] { "INWARD BILL", "INWARD BILL" }));
            Assert.That(t.Rows[0]["TH_InwardInvoiceNo"], Is.EqualTo("BILL" + m.U));
            // Each bill line takes its bilty's invoice number as the bilty number, at 10 × 100 =
            // 1000.00.
            Assert.That(t.Rows.Cast<DataRow>().Select(r => r["TH_BiltyNo"] + " " + Convert.ToDecimal(r["TH_GROSSAMOUNT"])), Is.EqualTo(new[] { "INVIA" + m.U + " 1000.00", "INVIC" + m.U + " 1000.00" }));
            // Both source bilties are marked converted, with the bill number in TH_CTINO.
            Assert.That(Db.Table("select TH_CTI, TH_CTINO from PCSNP_TRIPHISTORY where TH_ID in (@a, @b)", "@a", ids[0], "@b", ids[1]).Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]), Is.All.EqualTo("Y " + no));
            Assert.That(BillingTests.Printed(), Does.Contain("INGROUP.rpt").And.Contain("INVIC" + m.U));
            // The save writes one operational-log row for the bill.
            Assert.That(Db.Scalar("select count(*) from PCSNP_OPERATIONALLOG where FormName='INWARD BILL' and FormTransactionNo=@n", "@n", no).ToString(), Is.EqualTo("1"));

            // Found through SEARCHFORM, then deleted: the bilties are free again.
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Ui.Click(f, "pbBILLHELP");
            BillingTests.Pick(no);
            // The bill found in modify mode reloads both lines and the 2000.00 total.
            Assert.That(Ui.Get<DataGridView>(f, "dgvBILL").Rows.Count, Is.EqualTo(2));
            Assert.That(Ui.Get<TextBox>(f, "txtNETAMOUNT").Text, Is.EqualTo("2000.00"));
            // Yes confirms the delete and OK closes the result. Deleting removes the bill rows and
            // sets the bilties' TH_CTI back to N.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE"), "Yes", "OK").Last(), Is.EqualTo("INWARD BILL DELETED SUCCESSFULLY"));
            Assert.That(Db.Scalar("select count(*) from PCSNP_TRIPHISTORY where TH_No=@n", "@n", no).ToString(), Is.EqualTo("0"));
            Assert.That(Db.Table("select TH_CTI from PCSNP_TRIPHISTORY where TH_ID in (@a, @b)", "@a", ids[0], "@b", ids[1]).Rows.Cast<DataRow>().Select(r => r[0]), Is.All.EqualTo("N"));
        }

        [Test]
        public void InwardBillLoadsAndPrints()
        {
            // A bill written straight to the table is loaded through PassBillNo and then printed.
            LOGIN login = App.SignIn();
            TripTests.M m = TripTests.Seed();
            string no = "IBL" + m.U;
            // Two INWARD BILL lines under one bill number, each NT with 1000 gross and no tax.
            foreach (string b in new[] { "B1" + m.U, "B2" + m.U })
                Db.Exec("insert into PCSNP_TRIPHISTORY (TH_No, TH_InwardInvoiceNo, TH_Date, TH_BiltyNo, TH_BiltyDate, TH_VehicleNo, TH_FPartyId, TH_FPartyName, TH_TPartyId, TH_TPartyName, TH_BillToId, TH_BillToName, TH_PARTICULAR, TH_GrossWeight, TH_TareWeight, TH_NetWeight, TH_FreightRate, TH_TAXCODE, TH_GROSSAMOUNT, TH_TAX, TH_TAXAMT, TH_NONTAXAMT, TH_Type, TH_THStatus, Session, SubFirm, Firm) values (@n, @i, @d, @b, @d, @v, @p, 'A', @p, 'B', @p, 'B', @m, 10, 10, 10, 100, 'NT', 1000, 0, 0, 1000, 'INWARD BILL', 'C', '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT')",
                    "@n", no, "@i", "INV" + m.U, "@d", DateTime.Today, "@b", b, "@v", m.Veh, "@p", m.Party, "@m", m.Mat);
            BILTYTOINWARDTWO f = OpenBill(login);
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            // The bill chosen in SEARCHFORM ("Inward Trip History Profile(Bilty Two)") is handed back through PassBillNo.
            Assert.That(Dialogs.Answer(() => f.PassBillNo(no)), Is.Empty);
            DataGridView g = Ui.Get<DataGridView>(f, "dgvBILL");
            Assert.That(g.Rows.Count, Is.EqualTo(2));
            // the lines' empty charge columns count as nothing
            Assert.That(Ui.Get<TextBox>(f, "txtNETAMOUNT").Text, Is.EqualTo("2000.00"));

            // The print button prints the loaded bill (GETPRINT) to the default printer.
            int before = System.IO.Directory.GetFiles(Harness.PrinterDir).Length;
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "pbPRINT")), Is.Empty);
            // The last file in print order is the new one, and it must name the report and the
            // second bilty.
            string[] files = Harness.Prints().ToArray();
            Assert.That(files.Length, Is.EqualTo(before + 1));
            string text = System.IO.File.ReadAllText(files.Last());
            Assert.That(text, Does.Contain("INGROUP.rpt"));
            Assert.That(text, Does.Contain("B2" + m.U));
        }
    }
}
