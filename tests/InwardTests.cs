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
        CultureInfo before;

        // The program parses its dd/MM/yyyy pickers in the machine's culture: an Indian machine.
        [SetUp]
        public void Culture() { before = Thread.CurrentThread.CurrentCulture; Thread.CurrentThread.CurrentCulture = new CultureInfo("en-IN"); }

        [TearDown]
        public void Close() { Ui.CloseAll(); Thread.CurrentThread.CurrentCulture = before; }

        static int Series()
        {
            return Convert.ToInt32(Db.Scalar("select Reference_No from PCSNP_TRANSACTION where Transaction_Description='Inward Reference' and Session='2026-2027'"));
        }

        // ---------------- INW-01 to INW-03 inward bilty ----------------

        static void FillBilty(Form f, TripTests.M m)
        {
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

        static void Settle(Form f, string amount)
        {
            Ui.Get<ComboBox>(f, "cmbSETTMODE").Text = "Cash";
            Ui.Type(f, "txtSETTAMOUNT", amount);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSETTADD")), Is.Empty);
        }

        [Test]
        public void InwardBiltySavesWithAdvanceSettlementModifiesAndDeletesWithSettlementsReversed()
        {
            LOGIN login = App.SignIn();
            INWARDBILTYFORMONE f = TripTests.Open<INWARDBILTYFORMONE>(login, "bILTYINWARDToolStripMenuItem");
            int next = Series();
            Assert.That(Ui.Get<TextBox>(f, "txtREFERENCENO").Text, Is.EqualTo(next.ToString()));
            TripTests.M m = TripTests.Seed();
            FillBilty(f, m);
            Settle(f, "500");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "INWARD BILTY SAVED SUCCESSFULLY" }));
            string no = "IB" + next;
            DataTable t = Db.Table("select * from PCSNP_TRIPHISTORY where TH_No=@n and TH_InwardInvoiceNo=@i", "@n", no, "@i", "INV" + m.U);
            Assert.That(t.Rows.Cast<DataRow>().Select(r => r["TH_Type"].ToString()), Is.EquivalentTo(new[] { "Inward Bilty", "ASINWARDBILTY" }));
            DataRow b = t.Rows.Cast<DataRow>().First(r => r["TH_Type"].ToString() == "Inward Bilty");
            Assert.That(b["TH_VehicleNo"], Is.EqualTo(m.Veh));
            Assert.That(b["TH_BillToId"], Is.EqualTo(m.Party));
            DataTable s = Db.Table("select * from PCSNP_SETTBILLMASTER where SETTBILLNO=@n and SETTFORM='INWARD BILTY'", "@n", no);
            Assert.That(s.Rows.Count, Is.EqualTo(1));
            Assert.That(Convert.ToDecimal(s.Rows[0]["SETTBILLAMOUNT"]), Is.EqualTo(500m));
            Assert.That(s.Rows[0]["SETTBILLSTATUS"], Is.EqualTo("COMPLETED"));
            Assert.That(Series(), Is.EqualTo(next + 1));

            // INW-01 modify: the note typed again under its reference with a new freight rate.
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Dialogs.Answer(() => Ui.Type(f, "txtREFERENCENO", no));
            FillBilty(f, m);
            Ui.Type(f, "txtFreightRate", "120");
            Settle(f, "500");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "INWARD BILTY UPDATED SUCCESSFULLY" }));
            Assert.That(Convert.ToDecimal(Db.Scalar("select TH_FreightRate from PCSNP_TRIPHISTORY where TH_No=@n and TH_Type='Inward Bilty'", "@n", no)), Is.EqualTo(120m));
            Assert.That(Db.Table("select * from PCSNP_SETTBILLMASTER where SETTBILLNO=@n and SETTFORM='INWARD BILTY'", "@n", no).Rows.Count, Is.EqualTo(1));

            // INW-03 delete: the note and its account row cancelled, the settlement reversed.
            Dialogs.Answer(() => Ui.Type(f, "txtREFERENCENO", no));
            Ui.Type(f, "txtBILTYNO", "INV" + m.U);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE")), Is.EqualTo(new[] { "INWARD BILTY DELETED SUCCESSFULLY" }));
            t = Db.Table("select TH_THStatus from PCSNP_TRIPHISTORY where TH_No=@n and TH_InwardInvoiceNo=@i", "@n", no, "@i", "INV" + m.U);
            Assert.That(t.Rows.Cast<DataRow>().Select(r => r[0].ToString()), Is.All.EqualTo("D"));
            Assert.That(Db.Scalar("select SETTBILLSTATUS from PCSNP_SETTBILLMASTER where SETTBILLNO=@n and SETTFORM='INWARD BILTY'", "@n", no), Is.EqualTo("CANCELLED"));
        }

        [Test]
        public void InwardBiltyRefusesAnUnsettledOrOversettledAdvanceAndAnUnknownBillTo()
        {
            LOGIN login = App.SignIn();
            INWARDBILTYFORMONE f = TripTests.Open<INWARDBILTYFORMONE>(login, "bILTYINWARDToolStripMenuItem");
            TripTests.M m = TripTests.Seed();
            FillBilty(f, m);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "YOU HAVE TO SETTLE ADVACNE AMOUNT" }));
            Settle(f, "600");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "YOU CAN'T SETTLE MORE THAN ADVACNE AMOUNT" }));
            Ui.Type(f, "txtBILLTOID", "NOPARTY" + m.U);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty);
            Assert.That(f.ActiveControl, Is.SameAs(Ui.Get<TextBox>(f, "txtBILLTOID")), "BILL TO DOESN'T EXIST");
            Assert.That(Db.Scalar("select count(*) from PCSNP_TRIPHISTORY where TH_InwardInvoiceNo=@i", "@i", "INV" + m.U).ToString(), Is.EqualTo("0"));
        }
        // ---------------- INW-04 to INW-07 inward bill ----------------

        static BILTYTOINWARDTWO OpenBill(LOGIN login)
        {
            return TripTests.Open<BILTYTOINWARDTWO>(login, "iNWARDBILLToolStripMenuItem");
        }

        static void AddLine(Form f, TripTests.M m, string bilty)
        {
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
            LOGIN login = App.SignIn();
            BILTYTOINWARDTWO f = OpenBill(login);
            Assert.That(Ui.Get<TextBox>(f, "txtREFERENCENO").Text, Is.Not.Empty, "the next inward reference");
            TripTests.M m = TripTests.Seed();
            AddLine(f, m, "B1" + m.U);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
            AddLine(f, m, "B2" + m.U);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
            DataGridView g = Ui.Get<DataGridView>(f, "dgvBILL");
            Assert.That(g.Rows.Count, Is.EqualTo(2));

            // INW-06 preview.
            Ui.Type(f, "txtINVOICENO", "INV" + m.U);
            Ui.Type(f, "txtBILLTOID", m.Party);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnPREVIEW")), Is.Empty);
            DataTable t = Db.Table("select * from PCSNP_PREVIEWHISTORY");
            Assert.That(t.Rows.Cast<DataRow>().Select(r => r["TH_BiltyNo"].ToString()), Is.EquivalentTo(new[] { "B1" + m.U, "B2" + m.U }));
            REPORT.PREVIEWINWARDBILLPRINTFORM p = Ui.Open<REPORT.PREVIEWINWARDBILLPRINTFORM>();
            var rd = (CrystalDecisions.CrystalReports.Engine.ReportDocument)Ui.Get<CrystalDecisions.Windows.Forms.CrystalReportViewer>(p, "crystalReportViewer1").ReportSource;
            Assert.That(rd.FileName, Does.EndWith("INGROUP.rpt"));
            Assert.That(rd.Tables.Sum(x => x.Rows.Count), Is.GreaterThanOrEqualTo(2));
        }

        [Test]
        public void InwardBillRefusesALineWithoutReferenceOrWithAnUnknownSourceAndAPreviewWithoutLines()
        {
            LOGIN login = App.SignIn();
            BILTYTOINWARDTWO f = OpenBill(login);
            TripTests.M m = TripTests.Seed();
            AddLine(f, m, "B1" + m.U);
            Ui.Type(f, "txtSOURCEID", "NOPARTY" + m.U);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
            Assert.That(f.ActiveControl, Is.SameAs(Ui.Get<TextBox>(f, "txtSOURCEID")), "SOURCE DOESN'T EXIST");
            Assert.That(Ui.Get<DataGridView>(f, "dgvBILL").Rows.Count, Is.EqualTo(0));
            Ui.Type(f, "txtINVOICENO", "INV" + m.U);
            Ui.Type(f, "txtBILLTOID", m.Party);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnPREVIEW")), Is.EqualTo(new[] { "MUST BE ONE BILTY IN A INVOICE" }));
            Ui.Type(f, "txtREFERENCENO", "");
            Ui.Type(f, "txtSOURCEID", m.Party);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.EqualTo(new[] { "REFERENCE NO. SHOULDN'T EMPTY" }));
        }

        [Test]
        public void InwardBillLoadsAndPrints()
        {
            LOGIN login = App.SignIn();
            TripTests.M m = TripTests.Seed();
            string no = "IBL" + m.U;
            foreach (string b in new[] { "B1" + m.U, "B2" + m.U })
                Db.Exec("insert into PCSNP_TRIPHISTORY (TH_No, TH_InwardInvoiceNo, TH_Date, TH_BiltyNo, TH_BiltyDate, TH_VehicleNo, TH_FPartyId, TH_FPartyName, TH_TPartyId, TH_TPartyName, TH_BillToId, TH_BillToName, TH_PARTICULAR, TH_GrossWeight, TH_TareWeight, TH_NetWeight, TH_FreightRate, TH_TAXCODE, TH_GROSSAMOUNT, TH_TAX, TH_TAXAMT, TH_NONTAXAMT, TH_Type, TH_THStatus, Session, SubFirm, Firm) values (@n, @i, @d, @b, @d, @v, @p, 'A', @p, 'B', @p, 'B', @m, 10, 10, 10, 100, 'NT', 1000, 0, 0, 1000, 'INWARD BILL', 'C', '2026-2027', 'DEMO TRANSPORT', 'DEMO TRANSPORT')",
                    "@n", no, "@i", "INV" + m.U, "@d", DateTime.Today, "@b", b, "@v", m.Veh, "@p", m.Party, "@m", m.Mat);
            BILTYTOINWARDTWO f = OpenBill(login);
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            // INW-05: the bill chosen in SEARCHFORM ("Inward Trip History Profile(Bilty Two)") is handed back through PassBillNo.
            Assert.That(Dialogs.Answer(() => f.PassBillNo(no)), Is.Empty);
            DataGridView g = Ui.Get<DataGridView>(f, "dgvBILL");
            Assert.That(g.Rows.Count, Is.EqualTo(2));

            // INW-07: GETPRINT prints the bill to the default printer.
            int before = System.IO.Directory.GetFiles(Harness.PrinterDir).Length;
            Assert.That(Dialogs.Answer(() => Ui.Call(f, "GETPRINT")), Is.Empty);
            string[] files = System.IO.Directory.GetFiles(Harness.PrinterDir).OrderBy(x => System.IO.File.GetLastWriteTime(x)).ToArray();
            Assert.That(files.Length, Is.EqualTo(before + 1));
            string text = System.IO.File.ReadAllText(files.Last());
            Assert.That(text, Does.Contain("INGROUP.rpt"));
            Assert.That(text, Does.Contain("B2" + m.U));
        }
    }
}
