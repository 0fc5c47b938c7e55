/*
 * NUnit tests that drive the billing screens through their controls and event handlers, then check
 * the rows left in PCSNP tables, the printed files and the shown reports. Each test makes its own
 * party, vehicle, product and bilty rows named with a fresh suffix from U, so a lookup by party id
 * or number finds only that test's rows. Most outward-bill tests run PickBilty, then Save or
 * SavedBill, then Load, passing one OutBill record that carries the form, parties, bilty and the
 * invoice number read back after saving. The texts returned by Dialogs.Answer are compared with
 * the expected messages. Settings changed in SETTING.ini or PCSNP_TYPEID are set back in finally
 * blocks so later tests see the defaults.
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
using CrystalDecisions.Windows.Forms;
using NUnit.Framework;

namespace TRANSPORTMANAGEMENTSOFTWARE.Tests
{
    [TestFixture]
    public class BillingTests
    {
        /// <summary>
        /// Ssn and Firm are written into the Session, SubFirm and Firm columns of every trip row
        /// these helpers insert, so the screens under test find the rows as belonging to the
        /// signed-in session and firm.
        /// </summary>
        internal const string Ssn = "2026-2027", Firm = "DEMO TRANSPORT";
        /// <summary>
        /// Holds the culture SetUp replaces so TearDown can put it back.
        /// </summary>
        CultureInfo before;

        /// <summary>
        /// en-GB fixes the text the tests compare: amounts such as "5600.00" with a point, and the
        /// English month in the dd-MMM-yyyy date of the sequence message.
        /// </summary>
        [SetUp]
        public void Culture() { before = Thread.CurrentThread.CurrentCulture; Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB"); }

        /// <summary>
        /// Runs after every test, even a failed one, so a test's open windows and culture do not
        /// carry into the next test.
        /// </summary>
        [TearDown]
        public void Close() { Ui.CloseAll(); Thread.CurrentThread.CurrentCulture = before; }

        /// <summary>
        /// Six upper-case hex characters from a new Guid. Appended to ids and numbers, they keep
        /// each test's rows apart from rows left by earlier runs in the same database.
        /// </summary>
        internal static string U() { return Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper(); }

        /// <summary>
        /// Returns the new party id, P plus a U suffix. Its name is the caller's word plus that id.
        /// StateType is INTRA unless a test updates it, which decides the tax structures a bill
        /// offers for the party.
        /// </summary>
        internal static string Party(string name)
        {
            string id = "P" + U();
            Db.Exec("insert into PCSNP_PARTYMASTER(PartyId,PartyName,GroupType,Status,StateType,SubFirm) values(@i,@n,'Sundry Debtors','Active','INTRA',@f)", "@i", id, "@n", name + " " + id, "@f", Firm);
            return id;
        }

        internal static string Vehicle()
        {
            // The number is UP32 plus a U suffix, so it is unique and matches no typed number such
            // as "NO" plus U, which the line and machine tests use as a vehicle missing from the
            // master.
            string no = "UP32" + U();
            Db.Exec("insert into PCSNP_VEHICLEMASTER(VEHICLENO,VEHICLESTATUS,VEHICLETYPE) values(@v,'Active','OWN')", "@v", no);
            return no;
        }

        /// <summary>
        /// The product id and name are the first three letters of type plus U, so type must have at
        /// least three characters or Substring throws. qoh fills both QOH and OPNBAL.
        /// </summary>
        internal static string Product(string type, int qoh = 0)
        {
            string name = type.Substring(0, 3) + U();
            Db.Exec("insert into PCSNP_PRODUCTMASTER(PRODUCTID,PRODUCTNAME,TYPE,HSN,UOM,QOH,MRP,SALERATE,PURRATE,TAX,OPNBAL) values(@i,@n,@t,'9965','PCS',@q,'100',100,80,0,@q)", "@i", name, "@n", name, "@t", type, "@q", qoh.ToString());
            return name;
        }

        // a completed bilty as SP_BILTY_MASTER writes it
        static int Bilty(string no, string veh, string fp, string tp, string mat, decimal wt, decimal rate)
        {
            // The row is a finished Bilty, with status C and trip type Billed, dated three days
            // back and billed to its from-party. All weights are wt except a tare of 0, and both
            // rates are rate on tax code GST12. TH_CTB is not set, so it reads DBNull until a bill
            // marks it.
            Db.Exec("insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_VehicleNo,TH_FPartyId,TH_FPartyName,TH_TPartyId,TH_TPartyName,TH_BillToId,TH_TMaterial,TH_LRWeight,TH_RecvdWeight,TH_FreightWeight,TH_BillWeight,TH_GrossWeight,TH_TareWeight,TH_NetWeight,TH_BillRate,TH_FreightRate,TH_HSNSAC,TH_TAXCODE,TH_Type,TH_THStatus,TH_TripType,Session,SubFirm,Firm) " +
                "values('',@no,@d,@v,@fp,@fpn,@tp,@tpn,@fp,@m,@w,@w,@w,@w,@w,0,@w,@r,@r,'9965','GST12','Bilty','C','Billed',@s,@f,@f)",
                "@no", no, "@d", DateTime.Today.AddDays(-3), "@v", veh, "@fp", fp, "@fpn", "FROM " + fp, "@tp", tp, "@tpn", "TO " + tp, "@m", mat, "@w", wt, "@r", rate, "@s", Ssn, "@f", Firm);
            // The id is found again by number and type, so each call needs an unused bilty number;
            // PickBilty ensures this with U unless the caller passes a fixed one.
            return Convert.ToInt32(Db.Scalar("select TH_ID from PCSNP_TRIPHISTORY where TH_No=@no and TH_Type='Bilty'", "@no", no));
        }

        /// <summary>
        /// The menu item must open the screen without any message box. Any text shown fails the
        /// test, with all texts joined by " / " in the failure message.
        /// </summary>
        internal static T Open<T>(LOGIN login, string menu) where T : Form
        {
            List<string> said = Dialogs.Answer(() => Ui.Click(login, menu));
            Assert.That(said, Is.Empty, "opening: " + string.Join(" / ", said));
            return Ui.Open<T>();
        }

        // picks the row whose first column is key on the SEARCHFORM a help button opened
        internal static void Pick(string key)
        {
            // Used right after a help button click, which is expected to have opened a SEARCHFORM.
            SEARCHFORM sf = Ui.Open<SEARCHFORM>();
            Ui.Type(sf, "txtSearchTerm", key);
            // The key-up handler is called directly after the term is typed, with an arbitrary
            // letter key, as a keystroke would fire it; the grid is read only after this.
            Ui.Call(sf, "txtSearchTerm_KeyUp", sf, new KeyEventArgs(Keys.A));
            DataGridView g = Ui.Get<DataGridView>(sf, "dgvLIST");
            // First throws when no row's first cell equals key, so a missing record fails here
            // instead of picking a wrong row.
            DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == key);
            // The row is made current before its double-click handler runs, as a real double-click
            // would leave it.
            g.CurrentCell = row.Cells[0];
            Ui.Call(sf, "dgvLIST_CellDoubleClick", g, new DataGridViewCellEventArgs(0, row.Index));
        }

        internal static ReportDocument Shown<T>() where T : Form
        {
            // The form's viewer is expected to hold a ReportDocument as its ReportSource; the cast
            // throws on any other source.
            return (ReportDocument)Ui.Get<CrystalReportViewer>(Ui.Open<T>(), "crystalReportViewer1").ReportSource;
        }

        // the last file the printer stand-in wrote: its name, then its content
        internal static string Printed()
        {
            // An empty string when nothing has been printed yet. Otherwise the file name comes
            // first, so callers can test the report name with StartsWith and the content with
            // Contain.
            string f = Harness.Prints().LastOrDefault();
            return f == null ? "" : Path.GetFileName(f) + "\n" + File.ReadAllText(f);
        }

        internal static string Tip(Form f) { return Ui.Get<ToolTip>(f, "toolTip").ToolTipTitle; }

        internal static void SetIni(string key, string value)
        {
            // Path.Combine keeps only the second part when it is rooted on the running platform.
            // Where a drive-letter path is not rooted, it becomes a name under RunDir.
            string ini = Path.Combine(Harness.RunDir, @"C:\TMSOFTWAREREPORTS\SETTING.ini");
            string[] lines = File.ReadAllLines(ini);
            // Every line that starts with key followed by "=" is rewritten, and all other lines
            // are kept. The "=" stops a key from matching a longer key with the same start. A key
            // not in the file is not added.
            File.WriteAllLines(ini, lines.Select(l => l.StartsWith(key + "=") ? key + "=" + value : l).ToArray());
        }

        /// <summary>
        /// F is the open bill screen, From and To the new parties, BiltyNo and BiltyId the bilty
        /// row. Inv is set only by Save, from the bill row found for From.
        /// </summary>
        class OutBill { public BILTYTOBILLTWO F; public string Inv, From, To, BiltyNo; public int BiltyId; }

        // the outward bill screen with one bilty picked through the party-wise picker
        static OutBill PickBilty(string biltyNo = null)
        {
            // From is also the bill-to party, since the bilty is billed to its from-party and the
            // screen's bill-to box gets From.
            OutBill b = new OutBill { From = Party("FROM"), To = Party("TO"), BiltyNo = biltyNo ?? "B" + U() };
            b.BiltyId = Bilty(b.BiltyNo, Vehicle(), b.From, b.To, Product("MATERIAL"), 10, 500);
            LOGIN login = App.SignIn();
            b.F = Open<BILTYTOBILLTWO>(login, "gENERATEBILLToolStripMenuItem");
            Ui.Type(b.F, "txtBILLTOID", b.From);
            Ui.Click(b.F, "btnBILTYCTB");
            BILTYCONVERTTOBILLTWO picker = Ui.Open<BILTYCONVERTTOBILLTWO>();
            DataGridView g = Ui.Get<DataGridView>(picker, "dgvBILTY");
            // The party is new and has this one unbilled bilty, so exactly one row is expected.
            Assert.That(g.Rows.Count, Is.EqualTo(1), "the picker lists the bill-to party's unbilled bilty");
            // Double-clicking the picker row must bring the bilty onto the bill without any
            // message.
            Assert.That(Dialogs.Answer(() => Ui.Call(picker, "dgvBILTY_CellDoubleClick", g, new DataGridViewCellEventArgs(0, 0))), Is.Empty);
            return b;
        }

        static List<string> Save(OutBill b, params string[] answers)
        {
            // With no answers given, OK closes the saved message and No declines the print
            // question that follows.
            List<string> said = Dialogs.Answer(() => Ui.Click(b.F, "btnSAVE"), answers.Length > 0 ? answers : new[] { "OK", "No" });
            // The bill is found by its bill-to party, which is new for each OutBill, so at most
            // one bill exists. Inv stays null when the save wrote nothing, as the refused-save
            // tests check.
            b.Inv = (string)Db.Scalar("select TH_No from PCSNP_TRIPHISTORY where TH_Type='BILL' and TH_BillToId=@p", "@p", b.From);
            return said;
        }

        static OutBill SavedBill(string biltyNo = null)
        {
            OutBill b = PickBilty(biltyNo);
            Assert.That(Save(b), Is.EqualTo(new[] { "BILL SAVED SUCCESSFULLY", "DO YOU WANT TO PRINT ? PRESS YES" }));
            return b;
        }

        static void Load(OutBill b)
        {
            // Modify mode makes the bill help list saved bills, so Pick can choose the invoice
            // number.
            Ui.Get<RadioButton>(b.F, "rbtnMODIFY").Checked = true;
            Ui.Click(b.F, "pbBILLHELP");
            Pick(b.Inv);
            Assert.That(Ui.Get<DataGridView>(b.F, "dgvBILL").Rows.Count, Is.EqualTo(1));
        }

        [Test]
        public void OutwardBillFromPickedBiltySavesWithGstAndSettlement()
        {
            // Through the party-wise picker
            OutBill b = PickBilty();
            DataGridView grid = Ui.Get<DataGridView>(b.F, "dgvBILL");
            Assert.That(grid.Rows.Count, Is.EqualTo(1));
            Assert.That(grid.Rows[0].Cells[2].FormattedValue.ToString(), Is.EqualTo(b.BiltyNo));
            // 10 x 500 = 5000, and GST 12% adds 600, giving 5600.
            Assert.That(Ui.Get<TextBox>(b.F, "txtNETAMOUNT").Text, Is.EqualTo("5600.00"), "10 x 500 + GST 12%");
            // The eight names are compared in grid column order.
            Assert.That(Enumerable.Range(0, grid.ColumnCount).Where(i => !grid.Columns[i].Visible).Select(i => grid.Columns[i].Name), Is.EqualTo(new[] { "TH_FuelAmt", "TH_AdjustFuel", "TH_DriverTripAmt", "TH_AdjustCash", "TH_LoadingAmount", "TH_UnLoadingAmount", "TH_AltSlipNo", "TH_DEFAMT" }), "the line boxes switched off hide their own columns");
            Ui.Get<ComboBox>(b.F, "cmbSETTMODE").Text = "Cash";
            Ui.Type(b.F, "txtSETTAMOUNT", "1000");
            Assert.That(Dialogs.Answer(() => Ui.Click(b.F, "btnSETTADD")), Is.Empty);
            Assert.That(Ui.Get<DataGridView>(b.F, "dgvSETTMODE").Rows.Count, Is.EqualTo(1));
            // The highest bill number before the save, so the new number can be shown to differ
            // from it.
            string before = (string)Db.Scalar("select max(TH_No) from PCSNP_TRIPHISTORY where TH_Type='BILL'");

            Assert.That(Save(b), Is.EqualTo(new[] { "BILL SAVED SUCCESSFULLY", "DO YOU WANT TO PRINT ? PRESS YES" }));

            DataRow bill = Db.Table("select * from PCSNP_TRIPHISTORY where TH_Type='BILL' and TH_No=@n", "@n", b.Inv).Rows.Cast<DataRow>().Single();
            Assert.That(b.Inv, Does.StartWith("BL"));
            Assert.That(b.Inv, Is.Not.EqualTo(before));
            Assert.That(bill["TH_BiltyNo"], Is.EqualTo(b.BiltyNo));
            Assert.That(Convert.ToInt32(bill["TH_BILLTHID"]), Is.EqualTo(b.BiltyId));
            Assert.That(bill["TH_BillToId"], Is.EqualTo(b.From));
            Assert.That(Convert.ToDecimal(bill["TH_AMOUNT"]), Is.EqualTo(5600m));
            // The 600 of GST 12% is split evenly: 300 SGST and 300 CGST.
            Assert.That(Convert.ToDecimal(bill["TH_SGSTAMT"]), Is.EqualTo(300m));
            Assert.That(Convert.ToDecimal(bill["TH_CGSTAMT"]), Is.EqualTo(300m));
            // The ARBILL row shares the bill's number, with the bill total as debit and the 1000
            // cash settlement as credit.
            DataRow ar = Db.Table("select * from PCSNP_TRIPHISTORY where TH_Type='ARBILL' and TH_No=@n", "@n", b.Inv).Rows.Cast<DataRow>().Single();
            Assert.That(Convert.ToDecimal(ar["TH_DR"]), Is.EqualTo(5600m));
            Assert.That(Convert.ToDecimal(ar["TH_CR"]), Is.EqualTo(1000m));
            DataRow sett = Db.Table("select * from PCSNP_SETTBILLMASTER where SETTBILLNO=@n and SETTFORM='BILL'", "@n", b.Inv).Rows.Cast<DataRow>().Single();
            Assert.That(sett["SETTBILLMODE"], Is.EqualTo("Cash"));
            Assert.That(Convert.ToDecimal(sett["SETTBILLAMOUNT"]), Is.EqualTo(1000m));
            // Saving marks the bilty as converted to a bill (Y) and records the invoice number on
            // it.
            DataRow bilty = Db.Table("select TH_CTB,TH_CTBNO from PCSNP_TRIPHISTORY where TH_ID=@t", "@t", b.BiltyId).Rows[0];
            Assert.That(bilty["TH_CTB"], Is.EqualTo("Y"));
            Assert.That(bilty["TH_CTBNO"], Is.EqualTo(b.Inv));
        }

        [Test]
        public void OutwardBillLineIsTypedAndCheckedAgainstTheMasters()
        {
            // By line: a vehicle not in the master is refused, then the line is added
            string fp = Party("FROM"), tp = Party("TO"), mat = Product("MATERIAL");
            LOGIN login = App.SignIn();
            // the line's optional boxes (fuel, driver cash, loading, RST, AdBlue) are shown
            string[] shown = { "BBVISBFUEL", "BBVISBCASH", "BBVISBLUL", "BBVISBRST", "BBVISBDEF" };
            // The five keys are Y only while the window opens and are set back to N in finally, so
            // the boxes are shown on this screen alone and other tests keep the default.
            Func<BILTYTOBILLTWO> open = () =>
            {
                foreach (string k in shown) SetIni(k, "Y");
                try { BILTYTOBILLTWO w = Open<BILTYTOBILLTWO>(login, "gENERATEBILLToolStripMenuItem"); Ui.Type(w, "txtSOURCEID", fp); Ui.Type(w, "txtDESTINATIONID", tp); return w; }
                finally { foreach (string k in shown) SetIni(k, "N"); }
            };
            BILTYTOBILLTWO f = open();
            // The first line uses "NO" plus U as its vehicle. That number is in no vehicle row, so
            // ADD must refuse it.
            Ui.Type(f, "txtBILTYNO", "L" + U());
            Ui.Type(f, "txtVEHICLENO", "NO" + U());
            Ui.Type(f, "txtMATERIAL", mat);
            Ui.Type(f, "txtGROSSWEIGHT", "8");
            Ui.Type(f, "txtTAREWEIGHT", "8");
            Ui.Type(f, "txtNETWEIGHT", "8");
            Ui.Type(f, "txtRATE", "250");
            DataGridView grid = Ui.Get<DataGridView>(f, "dgvBILL");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
            // The refusal is a tooltip titled WRONG INPUT, with no message box and no row added.
            Assert.That(Tip(f), Is.EqualTo("WRONG INPUT"));
            Assert.That(grid.Rows.Count, Is.EqualTo(0));
            // the vehicle help fills the vehicle box
            string veh = Vehicle();
            Ui.Click(f, "pbVEHICLEHELP");
            Pick(veh);
            // Picking the new vehicle in the help fills the box with its number, and the same line
            // is then accepted.
            Assert.That(Ui.Get<TextBox>(f, "txtVEHICLENO").Text, Is.EqualTo(veh));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
            Assert.That(grid.Rows.Count, Is.EqualTo(1));
            Assert.That(grid.Rows[0].Cells[9].FormattedValue.ToString(), Is.EqualTo(mat));
            // 8 x 250 = 2000, and GST 12% adds 240, giving 2240.
            Assert.That(Ui.Get<TextBox>(f, "txtNETAMOUNT").Text, Is.EqualTo("2240.00"), "8 x 250 + GST 12%");
            Assert.That(Ui.Get<TextBox>(f, "txtBILTYNO").Text, Is.Empty, "the line fields are cleared for the next bilty");
            // a click on the line brings it back for editing; ADD replaces it
            Ui.Call(f, "dgvBILL_CellClick", grid, new DataGridViewCellEventArgs(2, 0));
            // Clicking cell 2 of the line puts its values back in the boxes; the material shows
            // it.
            Assert.That(Ui.Get<TextBox>(f, "txtMATERIAL").Text, Is.EqualTo(mat));
            Ui.Type(f, "txtRATE", "300");
            // The changed rate replaces the line instead of adding one: 8 x 300 = 2400, plus 288
            // GST, is 2688.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
            Assert.That(grid.Rows.Count, Is.EqualTo(1));
            Assert.That(Ui.Get<TextBox>(f, "txtNETAMOUNT").Text, Is.EqualTo("2688.00"));
            // the same bilty typed again, without a click on its line, replaces that line too
            Ui.Type(f, "txtBILTYNO", grid.Rows[0].Cells[2].FormattedValue.ToString()); Ui.Type(f, "txtVEHICLENO", veh); Ui.Type(f, "txtMATERIAL", mat);
            // Tare 0 here against 8 before; the line still matches by bilty number and stays one
            // row.
            Ui.Type(f, "txtGROSSWEIGHT", "8"); Ui.Type(f, "txtTAREWEIGHT", "0"); Ui.Type(f, "txtNETWEIGHT", "8"); Ui.Type(f, "txtRATE", "300");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
            Assert.That(grid.Rows.Count, Is.EqualTo(1));
            // the remove button of an unsaved line drops it
            Ui.Call(f, "dgvBILL_CellContentClick", grid, new DataGridViewCellEventArgs(0, 0));
            Assert.That(grid.Rows.Count, Is.EqualTo(0));
            // leaving a tare below the gross shows the net weight: gross less tare, less the moisture
            Ui.Type(f, "txtGROSSWEIGHT", "1000"); Ui.Type(f, "txtMOIST", "2"); Ui.Type(f, "txtTAREWEIGHT", "200");
            // Leave is fired directly. 1000 less 200 is 800, and 2% moisture takes 16 from it,
            // giving 784.
            Ui.Call(f, "txtTAREWEIGHT_Leave", f, EventArgs.Empty);
            Assert.That(Ui.Get<TextBox>(f, "txtNETWEIGHT").Text, Is.EqualTo("784.00"));
            // two lines typed box to box with Enter from the header on in a newly opened window, the
            // moisture left blank as it opens and as ADD clears it: Enter passes it, its Leave puts 0,
            // and the bill saves both lines
            f.Close();
            // A new window, opened as the first was, to test Enter travel from a fresh state.
            f = open();
            grid = Ui.Get<DataGridView>(f, "dgvBILL");
            OutBill b = new OutBill { F = f, From = Party("BILLTO") };
            Ui.Type(f, "txtBILLTOID", b.From);
            // Enter reaches the form's key-down handler, which moves focus from box to box.
            Action enter = () => Ui.Call(f, "BILLINGFORM_KeyDown", f, new KeyEventArgs(Keys.Return));
            // Focus starts on the billed-type combo in the header, so the first Enter must land on
            // the bilty number box.
            Ui.Get<ComboBox>(f, "cmbBILLEDTYPE").Focus();
            enter();
            string[] boxes = { "txtBILTYNO", "txtVEHICLENO", "txtMATERIAL", "txtHSN", "txtGROSSWEIGHT", "txtTAREWEIGHT", "txtMOIST", "txtNETWEIGHT", "txtRATE" };
            foreach (string rate in new[] { "250", "300" })
            {
                // Moisture and net weight are left blank (null), so their values come only from
                // what the form does as Enter passes through them.
                string[] typed = { "L" + U(), veh, mat, "9965", "10", "2", null, null, rate };
                for (int i = 0; i < boxes.Length; i++)
                {
                    Assert.That(f.ActiveControl.Name, Is.EqualTo(boxes[i]), "Enter takes the line's boxes in the order they are typed");
                    if (typed[i] != null) f.ActiveControl.Text = typed[i];
                    enter();
                }
                List<string> rest = new List<string>();
                // At most nine steps, so a focus that never reaches ADD ends the loop and fails
                // the assert instead of hanging.
                for (; f.ActiveControl.Name != "btnADD" && rest.Count < 9; enter()) rest.Add(f.ActiveControl.Name);
                Assert.That(rest, Is.EqualTo(new[] { "txtDieselAmt", "chkAdjFuel", "chkAdjCash", "txtDriverCash", "txtLOADINGCHG", "txtUNLOADINGCHG", "txtRSTNO", "txtADBLUE" }), "then the line's other boxes, then ADD");
                // Gross 10 less tare 2 with moisture 0 gives the net of 8.00.
                Assert.That(new[] { "txtMOIST", "txtNETWEIGHT" }.Select(x => Ui.Get<TextBox>(f, x).Text), Is.EqualTo(new[] { "0", "8.00" }), "the blank moisture is 0 once Enter leaves it");
                Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
            }
            Assert.That(grid.Rows.Count, Is.EqualTo(2));
            Assert.That(Save(b), Is.EqualTo(new[] { "BILL SAVED SUCCESSFULLY", "DO YOU WANT TO PRINT ? PRESS YES" }));
            DataTable saved = Db.Table("select TH_LWPER,TH_NetWeight,TH_BillRate,TH_AMOUNT from PCSNP_TRIPHISTORY where TH_Type='BILL' and TH_No=@n order by TH_ID", "@n", b.Inv);
            // Both rows hold 4928 in TH_AMOUNT: 2000 + 2400 = 4400, plus GST 12% of 528.
            Assert.That(saved.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(Convert.ToDecimal)), Is.EqualTo(new[] { new[] { 0m, 8m, 250m, 4928m }, new[] { 0m, 8m, 300m, 4928m } }), "8 x 250 + 8 x 300 + GST 12%");
        }

        [Test]
        public void OutwardBillLineWithARateOfAPointAloneIsNotAddedAndSaysWhy()
        {
            // The rate box takes a lone decimal point, which is no number
            string fp = Party("FROM"), tp = Party("TO"), veh = Vehicle(), mat = Product("MATERIAL");
            BILTYTOBILLTWO f = Open<BILTYTOBILLTWO>(App.SignIn(), "gENERATEBILLToolStripMenuItem");
            Ui.Type(f, "txtSOURCEID", fp); Ui.Type(f, "txtDESTINATIONID", tp);
            Ui.Type(f, "txtBILTYNO", "L" + U()); Ui.Type(f, "txtVEHICLENO", veh); Ui.Type(f, "txtMATERIAL", mat);
            // A rate of "." alone is typed, which the box accepts but which parses to no number.
            Ui.Type(f, "txtGROSSWEIGHT", "8"); Ui.Type(f, "txtTAREWEIGHT", "8"); Ui.Type(f, "txtNETWEIGHT", "8"); Ui.Type(f, "txtRATE", ".");
            // Exactly one message is expected: the error, with no line added.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Has.Count.EqualTo(1), "the error is shown");
            Assert.That(Ui.Get<DataGridView>(f, "dgvBILL").Rows.Count, Is.EqualTo(0));
        }

        [Test]
        public void OutwardBillLoadsAndDeleteReleasesTheBilty()
        {
            OutBill b = SavedBill();
            Load(b);
            // Loading the bill fills the bill-to box and the total of 5600 again.
            Assert.That(Ui.Get<TextBox>(b.F, "txtBILLTOID").Text, Is.EqualTo(b.From));
            Assert.That(Ui.Get<TextBox>(b.F, "txtNETAMOUNT").Text, Is.EqualTo("5600.00"));
            // Yes to the first question deletes, and OK closes the result. The cancel test answers
            // No to get a cancel instead.
            var said = Dialogs.Answer(() => Ui.Click(b.F, "btnDELETE"), "Yes", "OK");
            Assert.That(said.Last(), Is.EqualTo("BILL DELETED SUCCESSFULLY"));
            // Both the BILL and the ARBILL rows are gone.
            Assert.That(Db.Scalar("select count(*) from PCSNP_TRIPHISTORY where TH_No=@n and TH_Type in ('BILL','ARBILL')", "@n", b.Inv), Is.EqualTo(0));
            // Deleting releases the bilty: TH_CTB goes back to N, so it can be billed again.
            Assert.That(Db.Scalar("select TH_CTB from PCSNP_TRIPHISTORY where TH_ID=@t", "@t", b.BiltyId), Is.EqualTo("N"));
        }

        [Test]
        public void OutwardBillIsUpdated()
        {
            // A loaded bill takes a settlement and is saved again
            OutBill b = SavedBill();
            Load(b);
            Ui.Get<ComboBox>(b.F, "cmbSETTMODE").Text = "Cash";
            Ui.Type(b.F, "txtSETTAMOUNT", "600");
            Ui.Click(b.F, "btnSETTADD");
            // Saving a loaded bill reports an update, and the bill keeps one row rather than
            // gaining a copy.
            Assert.That(Dialogs.Answer(() => Ui.Click(b.F, "btnSAVE"), "OK", "No"), Is.EqualTo(new[] { "BILL UPDATED SUCCESSFULLY", "DO YOU WANT TO PRINT ? PRESS YES" }));
            Assert.That(Db.Scalar("select count(*) from PCSNP_TRIPHISTORY where TH_No=@n and TH_Type='BILL'", "@n", b.Inv), Is.EqualTo(1));
            // Settling 600 on the reloaded bill sets the ARBILL credit to 600.
            Assert.That(Convert.ToDecimal(Db.Scalar("select TH_CR from PCSNP_TRIPHISTORY where TH_No=@n and TH_Type='ARBILL'", "@n", b.Inv)), Is.EqualTo(600m));
            Assert.That(Convert.ToDecimal(Db.Scalar("select SETTBILLAMOUNT from PCSNP_SETTBILLMASTER where SETTBILLNO=@n and SETTFORM='BILL'", "@n", b.Inv)), Is.EqualTo(600m));
            Assert.That(Db.Scalar("select TH_CTB from PCSNP_TRIPHISTORY where TH_ID=@t", "@t", b.BiltyId), Is.EqualTo("Y"));
        }

        [Test]
        public void OutwardBillBiltyIsTakenOutOfTheSavedBill()
        {
            OutBill b = SavedBill();
            Load(b);
            DataGridView grid = Ui.Get<DataGridView>(b.F, "dgvBILL");
            // Removing a saved bill's only line asks once, and Yes deletes the bill row and
            // releases the bilty.
            Assert.That(Dialogs.Answer(() => Ui.Call(b.F, "dgvBILL_CellContentClick", grid, new DataGridViewCellEventArgs(0, 0)), "Yes"), Is.EqualTo(new[] { "ARE YOU SURE WANT TO DELETE ?" }));
            Assert.That(grid.Rows.Count, Is.EqualTo(0));
            Assert.That(Db.Scalar("select count(*) from PCSNP_TRIPHISTORY where TH_No=@n and TH_Type='BILL'", "@n", b.Inv), Is.EqualTo(0));
            Assert.That(Db.Scalar("select TH_CTB from PCSNP_TRIPHISTORY where TH_ID=@t", "@t", b.BiltyId), Is.EqualTo("N"));
        }

        [Test]
        public void OutwardBillCancelKeepsItMarkedAndReleasesTheBilty()
        {
            OutBill b = SavedBill();
            Load(b);
            var said = Dialogs.Answer(() => Ui.Click(b.F, "btnDELETE"), "No", "OK");
            Assert.That(said.Last(), Is.EqualTo("BILL CANCELLED SUCCESSFULLY"));
            // A cancel keeps both rows, marked D, while still releasing the bilty.
            Assert.That(Db.Table("select TH_THStatus from PCSNP_TRIPHISTORY where TH_No=@n and TH_Type in ('BILL','ARBILL')", "@n", b.Inv).Rows.Cast<DataRow>().Select(r => r[0]), Is.EqualTo(new[] { "D", "D" }));
            Assert.That(Db.Scalar("select TH_CTB from PCSNP_TRIPHISTORY where TH_ID=@t", "@t", b.BiltyId), Is.EqualTo("N"));
        }

        [Test]
        public void OutwardBillPrintsAndShows()
        {
            // The bill print sorts its bilties by the prefix before the first digit, and takes a number without a digit
            OutBill b = SavedBill("LRNO");
            Load(b);
            Assert.That(Dialogs.Answer(() => Ui.Click(b.F, "pbPRINT")), Is.Empty);
            string printed = Printed();
            // The printed file's name starts with the bill format and group report names.
            Assert.That(printed, Does.StartWith("GA5-B1GROUP"));
            Assert.That(printed, Does.Contain(b.BiltyNo));
            Assert.That(Dialogs.Answer(() => Ui.Click(b.F, "pbSHOW")), Is.Empty);
            ReportDocument rd = Shown<REPORT.BILLPRINTFORM>();
            // Show opens the same report in the viewer, and the report holds the bilty and invoice
            // numbers.
            Assert.That(rd.FileName, Does.EndWith("GA5-B1GROUP.rpt"));
            Assert.That(rd.ContentText, Does.Contain(b.BiltyNo).And.Contain(b.Inv));
        }

        // prints with the printer folder made unusable, so the print fails
        static List<string> FailedPrint(Form f)
        {
            // The old value is kept, null included, and restored in finally; setting null removes
            // the variable again.
            string was = Environment.GetEnvironmentVariable("TMS_PRINTER_DIR");
            // The printer folder is placed under SETTING.ini, which is a file, so the folder
            // cannot exist and the print fails.
            Environment.SetEnvironmentVariable("TMS_PRINTER_DIR", Path.Combine(Harness.RunDir, @"C:\TMSOFTWAREREPORTS\SETTING.ini", "printer"));
            try { return Dialogs.Answer(() => Ui.Click(f, "pbPRINT")); }
            finally { Environment.SetEnvironmentVariable("TMS_PRINTER_DIR", was); }
        }

        [Test]
        public void OutwardBillPrintThatFailsSaysSo()
        {
            OutBill b = SavedBill();
            Load(b);
            // The failed print must show one error message, not escape as an exception.
            Assert.That(FailedPrint(b.F), Has.Count.EqualTo(1), "the print error is shown");
        }

        [Test]
        public void InwardBillPrintsABiltyNumberWithoutADigitAndAFailedPrintSaysSo()
        {
            // The inward bill print sorts its bilties by the prefix before the first digit, and takes a number without a digit
            string p = Party("BILLTO"), veh = Vehicle(), no = "IBL" + U(), digitless = "LRNO";
            // Two rows under one inward number: one bilty number with no digit and one starting
            // B1, so the print has both kinds to sort.
            foreach (string b in new[] { digitless, "B1" + U() })
                Db.Exec("insert into PCSNP_TRIPHISTORY (TH_No, TH_InwardInvoiceNo, TH_Date, TH_BiltyNo, TH_BiltyDate, TH_VehicleNo, TH_FPartyId, TH_FPartyName, TH_TPartyId, TH_TPartyName, TH_BillToId, TH_BillToName, TH_GrossWeight, TH_TareWeight, TH_NetWeight, TH_FreightRate, TH_TAXCODE, TH_GROSSAMOUNT, TH_TAX, TH_TAXAMT, TH_NONTAXAMT, TH_Type, TH_THStatus, Session, SubFirm, Firm) values (@n, @i, @d, @b, @d, @v, @p, 'A', @p, 'B', @p, 'B', 10, 10, 10, 100, 'NT', 1000, 0, 0, 1000, 'INWARD BILL', 'C', @s, @f, @f)",
                    "@n", no, "@i", "INV" + no, "@d", DateTime.Today, "@b", b, "@v", veh, "@p", p, "@s", Ssn, "@f", Firm);
            LOGIN login = App.SignIn();
            BILTYTOINWARDTWO f = Open<BILTYTOINWARDTWO>(login, "iNWARDBILLToolStripMenuItem");
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            // PassBillNo loads the inward bill without any message.
            Assert.That(Dialogs.Answer(() => f.PassBillNo(no)), Is.Empty);
            int before = Harness.Prints().Count();
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "pbPRINT")), Is.Empty);
            // Exactly one new printed file is expected.
            Assert.That(Harness.Prints().Count(), Is.EqualTo(before + 1));
            Assert.That(Printed(), Does.Contain("INGROUP.rpt").And.Contain(digitless));
            Assert.That(FailedPrint(f), Has.Count.EqualTo(1), "the print error is shown");
        }

        [Test]
        public void OutwardBillPreviewShowsTheUnsavedBill()
        {
            OutBill b = PickBilty();
            // Preview of a bill not yet saved shows the bilty, and the count that follows confirms
            // nothing was written.
            Assert.That(Dialogs.Answer(() => Ui.Click(b.F, "btnPREVIEW")), Is.Empty);
            ReportDocument rd = Shown<REPORT.PREVIEWOUTWARDBILLPRINTFORM>();
            Assert.That(rd.ContentText, Does.Contain(b.BiltyNo));
            Assert.That(Db.Scalar("select count(*) from PCSNP_TRIPHISTORY where TH_Type='BILL' and TH_BillToId=@p", "@p", b.From), Is.EqualTo(0), "nothing saved");
        }

        [Test]
        public void OutwardBillExportsItsBiltiesToExcel()
        {
            // ClosedXML to BILLBILTYPATH, then the interop method through the Excel stand-in
            OutBill b = SavedBill();
            Load(b);
            // BILLBILTY.xlsx is deleted first, so its existence after the click proves this export
            // wrote it.
            string xlsx = Path.Combine(Harness.RunDir, @"C:\TMSOFTWAREREPORTS\BILLBILTY.xlsx");
            File.Delete(xlsx);
            Assert.That(Dialogs.Answer(() => Ui.Click(b.F, "toolStripExcel")), Is.Empty);
            Assert.That(File.Exists(xlsx), "written at BILLBILTYPATH");
            Assert.That(File.ReadAllBytes(xlsx).Length, Is.GreaterThan(0));

            // TYPENAME decides how the export is done. INTEROP is set here and CLOSEDXML is
            // restored in finally, so other tests keep the ClosedXML path.
            Db.Exec("update PCSNP_TYPEID set TYPENAME='INTEROP' where TYPE='BILTYTOBILL'");
            try
            {
                // The bill screen is opened afresh after the switch and the bill loaded again
                // before the second export.
                b.F = Open<BILTYTOBILLTWO>(App.SignIn(), "gENERATEBILLToolStripMenuItem");
                Load(b);
                // The file count before the export, so one new workbook can be shown.
                int n = Directory.GetFiles(Harness.ExcelDir).Length;
                Assert.That(Dialogs.Answer(() => Ui.Click(b.F, "toolStripExcel")), Is.Empty);
                Assert.That(Directory.GetFiles(Harness.ExcelDir).Length, Is.EqualTo(n + 1), "the interop workbook is written");
            }
            finally { Db.Exec("update PCSNP_TYPEID set TYPENAME='CLOSEDXML' where TYPE='BILTYTOBILL'"); }
        }

        [Test]
        public void OutwardBillSideViewsShowLedgerSettlementsAndBilty()
        {
            // Bill-to ledger, the party's bill settlements, the bilty's own record
            OutBill b = PickBilty();
            Ui.Get<ComboBox>(b.F, "cmbSETTMODE").Text = "Cash";
            Ui.Type(b.F, "txtSETTAMOUNT", "700");
            Ui.Click(b.F, "btnSETTADD");
            Save(b);
            Load(b);
            Assert.That(Dialogs.Answer(() => Ui.Click(b.F, "btnLEDGER")), Is.Empty);
            // The ledger button opens one party outstanding ledger window.
            Assert.That(Application.OpenForms.OfType<REPORT.PARTYOUTSTANDINGLEDGERFORM>().Count(), Is.EqualTo(1));
            Assert.That(Dialogs.Answer(() => Ui.Click(b.F, "btnBH")), Is.Empty);
            DataGridView hist = Ui.Get<DataGridView>(Ui.Open<PVBILLHISTORY>(), "dgvHISTORY");
            Assert.That(hist.Rows.Count, Is.EqualTo(1));
            // The bill history lists the party's one settlement, the 700 paid in cash before the
            // save.
            Assert.That(Convert.ToDecimal(hist.Rows[0].Cells["SETTBILLAMOUNT"].Value), Is.EqualTo(700m));
            DataGridView grid = Ui.Get<DataGridView>(b.F, "dgvBILL");
            Assert.That(Dialogs.Answer(() => Ui.Call(b.F, "dgvBILL_CellDoubleClick", grid, new DataGridViewCellEventArgs(2, 0))), Is.Empty);
            DataGridView info = Ui.Get<DataGridView>(Ui.Open<BILLBILTYINFO>(), "dgvBILTYINFO");
            Assert.That(info.Rows.Count, Is.EqualTo(1));
            // Double-clicking the bill line shows the bilty's own record, now marked billed (Y).
            Assert.That(info.Rows[0].Cells["TH_CTB"].Value, Is.EqualTo("Y"));
        }

        [Test]
        public void OutwardBillSaveIsRefused()
        {
            OutBill b = PickBilty();
            // settling more than the invoice amount (CMPSETTAMT=Y)
            Ui.Get<ComboBox>(b.F, "cmbSETTMODE").Text = "Cash";
            Ui.Type(b.F, "txtSETTAMOUNT", "9000");
            Ui.Click(b.F, "btnSETTADD");
            // 9000 exceeds the 5600 invoice, so the save is refused with a message and nothing is
            // written.
            Assert.That(Save(b), Is.EqualTo(new[] { "YOU CAN'T SETTLE MORE THAN INVOICE AMOUNT" }));
            Ui.Get<DataGridView>(b.F, "dgvSETTMODE").Rows.Clear();
            // The settlement grid is cleared and the settled total worked out again, so the next
            // checks are not refused for settling too much.
            Ui.Call(b.F, "CALCULATESETTAMOUNT");
            // a bill-to party that does not exist
            Ui.Type(b.F, "txtBILLTOID", "NOPARTY" + U());
            // An unknown bill-to party is refused by a WRONG INPUT tooltip and no message box.
            Assert.That(Save(b), Is.Empty);
            Assert.That(Tip(b.F), Is.EqualTo("WRONG INPUT"));
            // a settlement amount typed as 1,000: the save fails after the bill line is written and keeps nothing
            Ui.Type(b.F, "txtBILLTOID", b.From);
            Ui.Get<ComboBox>(b.F, "cmbSETTMODE").Text = "Cash";
            Ui.Type(b.F, "txtSETTAMOUNT", "1,000");
            Ui.Click(b.F, "btnSETTADD");
            // The amount 1,000 fails to convert to a number after the bill row is written. The
            // test shows nothing stays: no bill is found for the party, and the bilty's TH_CTB
            // keeps the DBNull it was inserted with.
            Assert.That(Save(b).Single(), Does.StartWith("Error converting data type nvarchar to numeric."));
            Assert.That(b.Inv, Is.Null, "no bill line kept");
            Assert.That(Db.Scalar("select TH_CTB from PCSNP_TRIPHISTORY where TH_ID=@t", "@t", b.BiltyId), Is.EqualTo(DBNull.Value), "the bilty is not marked billed");
            // no bilty in the invoice
            Ui.Get<DataGridView>(b.F, "dgvBILL").Rows.Clear();
            // With no bilty line left, the save is refused before anything is written.
            Assert.That(Save(b), Is.EqualTo(new[] { "MUST BE ONE BILTY IN A INVOICE" }));
            Assert.That(b.Inv, Is.Null, "nothing saved");
        }

        [Test]
        public void OutwardBillNumberAndDateMustFollowTheSeries()
        {
            OutBill first = SavedBill();
            // a typed invoice number that exists already
            OutBill b = PickBilty();
            // The enabled box lets an invoice number be typed; reusing the number of the first
            // saved bill is refused with an EMPTY tooltip.
            Ui.Get<CheckBox>(b.F, "chkENABLED").Checked = true;
            Ui.Type(b.F, "txtINVOICENO", first.Inv);
            Assert.That(Save(b), Is.Empty);
            Assert.That(Tip(b.F), Is.EqualTo("EMPTY"));
            Assert.That(b.Inv, Is.Null);
            // a bill dated before the last bill of the series (KDISA=Y keeps the admin's dates in sequence)
            SetIni("KDISA", "Y");
            try
            {
                // A new PickBilty gives new parties, so b.Inv can only be this screen's bill.
                b = PickBilty();
                Ui.Get<DateTimePicker>(b.F, "dateBill").Value = DateTime.Today.AddDays(-1);
                var said = Save(b);
                // The first bill is dated today, so yesterday breaks the sequence. The message
                // names today's date in dd-MMM-yyyy, in the en-GB culture set by SetUp.
                Assert.That(said.Single(), Does.StartWith("Bill date is not in sequence.\n\nBill date must be ").And.Contain(DateTime.Today.ToString("dd-MMM-yyyy")));
                Assert.That(b.Inv, Is.Null);
                Ui.Get<DateTimePicker>(b.F, "dateBill").Value = DateTime.Today;
                Assert.That(Save(b).First(), Is.EqualTo("BILL SAVED SUCCESSFULLY"), "a date in sequence is taken");
            }
            finally { SetIni("KDISA", "N"); }
        }

        // the machine-hiring bill screen with one machine line added for a new party
        static MACHINEHIRINGBILL MhBill(out string party)
        {
            // The party comes back through out so SaveMh can find the bill by its bill-to id.
            party = Party("HIRER");
            MACHINEHIRINGBILL f = Open<MACHINEHIRINGBILL>(App.SignIn(), "gENERATEBILLMACHINEHIRINGToolStripMenuItem");
            Ui.Type(f, "txtBILLTOID", party);
            Ui.Type(f, "txtVEHICLENO", Vehicle());
            Ui.Type(f, "txtMACHINENAME", "JCB " + party);
            Ui.Type(f, "txtMONTH", "2");
            Ui.Type(f, "txtRATE", "10000");
            // One line of 2 months at 10000 is added, and it must raise no message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
            return f;
        }

        static string SaveMh(MACHINEHIRINGBILL f, string party)
        {
            // OK closes the saved message and No declines the print question.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE"), "OK", "No"), Is.EqualTo(new[] { "BILL(MH) SAVED SUCCESSFULLY", "DO YOU WANT TO PRINT ? PRESS YES" }));
            return (string)Db.Scalar("select TH_No from PCSNP_TRIPHISTORY where TH_Type='BILL-MH' and TH_BillToId=@p", "@p", party);
        }

        [Test]
        public void MachineHiringBillSavesWithSettlement()
        {
            string party;
            MACHINEHIRINGBILL f = MhBill(out party);
            // the same machine, vehicle and dates again overwrite the line, not add a second one
            DataGridViewRow mh = Ui.Get<DataGridView>(f, "dgvBILL").Rows[0];
            // Cells 4 and 2 of the line give back its vehicle and machine name. Re-adding with
            // them and the same month and rate overwrites the line.
            Ui.Type(f, "txtVEHICLENO", mh.Cells[4].Value.ToString());
            Ui.Type(f, "txtMACHINENAME", mh.Cells[2].Value.ToString());
            Ui.Type(f, "txtMONTH", "2");
            Ui.Type(f, "txtRATE", "10000");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
            Assert.That(Ui.Get<DataGridView>(f, "dgvBILL").Rows.Count, Is.EqualTo(1));
            // 2 x 10000 = 20000, and GST 12% adds 2400, giving 22400.
            Assert.That(Ui.Get<TextBox>(f, "txtNETAMOUNT").Text, Is.EqualTo("22400.00"), "2 months x 10000 + GST 12%");
            Ui.Get<ComboBox>(f, "cmbSETTMODE").Text = "Cash";
            Ui.Type(f, "txtSETTAMOUNT", "5000");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSETTADD")), Is.Empty);
            string inv = SaveMh(f, party);
            Assert.That(inv, Does.StartWith("MH"));
            DataRow bill = Db.Table("select * from PCSNP_TRIPHISTORY where TH_Type='BILL-MH' and TH_No=@n", "@n", inv).Rows.Cast<DataRow>().Single();
            Assert.That(bill["TH_MACHINENAME"], Is.EqualTo("JCB " + party));
            Assert.That(Convert.ToDecimal(bill["TH_AMOUNT"]), Is.EqualTo(22400m));
            // The 2400 GST is split evenly: 1200 SGST and 1200 CGST.
            Assert.That(Convert.ToDecimal(bill["TH_SGSTAMT"]), Is.EqualTo(1200m));
            Assert.That(Convert.ToDecimal(bill["TH_CGSTAMT"]), Is.EqualTo(1200m));
            DataRow ar = Db.Table("select * from PCSNP_TRIPHISTORY where TH_Type='ARBILL-MH' and TH_No=@n", "@n", inv).Rows.Cast<DataRow>().Single();
            Assert.That(Convert.ToDecimal(ar["TH_DR"]), Is.EqualTo(22400m));
            // The ARBILL-MH row carries the 22400 debit and the 5000 settled as credit.
            Assert.That(Convert.ToDecimal(ar["TH_CR"]), Is.EqualTo(5000m));
            Assert.That(Convert.ToDecimal(Db.Scalar("select SETTBILLAMOUNT from PCSNP_SETTBILLMASTER where SETTBILLNO=@n and SETTFORM='BILL-MH'", "@n", inv)), Is.EqualTo(5000m));
        }

        [Test]
        public void MachineHiringBillIsFoundPrintedShownAndDeleted()
        {
            string party;
            MACHINEHIRINGBILL f = MhBill(out party);
            string inv = SaveMh(f, party);
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Ui.Click(f, "pbBILLHELP");
            Pick(inv);
            Assert.That(Ui.Get<DataGridView>(f, "dgvBILL").Rows.Count, Is.EqualTo(1));
            Assert.That(Ui.Get<TextBox>(f, "txtBILLTOID").Text, Is.EqualTo(party));
            // a from-date cleared in the grid: the modify is refused and the bill keeps its line
            DataGridViewCell from = Ui.Get<DataGridView>(f, "dgvBILL").Rows[0].Cells[6];
            object was = from.Value;
            from.Value = DBNull.Value;
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE"), "OK").Count, Is.EqualTo(1));
            Assert.That(Db.Scalar("select count(*) from PCSNP_TRIPHISTORY where TH_Type='BILL-MH' and TH_No=@n", "@n", inv), Is.EqualTo(1));
            from.Value = was;
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "pbPRINT")), Is.Empty);
            Assert.That(Printed(), Does.StartWith("GA5-B1MH").And.Contain("JCB " + party));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "pbSHOW")), Is.Empty);
            ReportDocument rd = Shown<REPORT.MHBILLPRINTFORM>();
            Assert.That(rd.FileName, Does.EndWith("GA5-B1MH.rpt"));
            Assert.That(rd.ContentText, Does.Contain(inv).And.Contain("JCB " + party));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE"), "Yes", "OK").Last(), Is.EqualTo("BILL(MH) DELETED SUCCESSFULLY"));
            // Deleting removes every trip row with that number and its settlement rows.
            Assert.That(Db.Scalar("select count(*) from PCSNP_TRIPHISTORY where TH_No=@n", "@n", inv), Is.EqualTo(0));
            Assert.That(Db.Scalar("select count(*) from PCSNP_SETTBILLMASTER where SETTBILLNO=@n", "@n", inv), Is.EqualTo(0));
        }

        [Test]
        public void MachineHiringLineNeedsAKnownVehicle()
        {
            string party = Party("HIRER");
            MACHINEHIRINGBILL f = Open<MACHINEHIRINGBILL>(App.SignIn(), "gENERATEBILLMACHINEHIRINGToolStripMenuItem");
            Ui.Type(f, "txtBILLTOID", party);
            Ui.Type(f, "txtVEHICLENO", "NO" + U());
            Ui.Type(f, "txtMACHINENAME", "JCB");
            Ui.Type(f, "txtMONTH", "1");
            Ui.Type(f, "txtRATE", "100");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
            // An unknown vehicle is refused with a tooltip, so no line is added and the save then
            // finds no line.
            Assert.That(Tip(f), Is.EqualTo("WRONG INPUT"));
            Assert.That(Ui.Get<DataGridView>(f, "dgvBILL").Rows.Count, Is.EqualTo(0));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE"), "OK"), Is.EqualTo(new[] { "MUST BE ONE BILTY IN A INVOICE" }));
        }
        // ---------------- TAX STRUCTURE and BILL FORMAT CONFIGURATION ----------------

        static void TaxStructure(TAXSTRUCTURE t, string code, string sttype, string rate)
        {
            Ui.Type(t, "txtCODE", code);
            Ui.Get<ComboBox>(t, "cmbSTTYPE").Text = sttype;
            Ui.Type(t, "txtRATE", rate);
            // Each save must show only the saved message.
            Assert.That(Dialogs.Answer(() => Ui.Click(t, "btnOK")), Is.EqualTo(new[] { "TAX STRUCTURE SAVED SUCCESSFULLY" }));
        }

        // the bill's bill-to party picked from its lookup list, which binds the party's taxes
        static ComboBox BillTo(BILTYTOBILLTWO f, string party)
        {
            TextBox box = Ui.Get<TextBox>(f, "txtBILLTOID");
            Ui.Type(f, "txtBILLTOID", party);
            Ui.Call(f, "txtBILLTOID_KeyUp", box, new KeyEventArgs(Keys.A));
            // After the typed id, a key-up and then Enter key-down are fired on the box. The
            // bill's tax combo then offers the structures of the party's state type, which is what
            // the callers check.
            Ui.Call(f, "txtBILLTOID_KeyDown", box, new KeyEventArgs(Keys.Return));
            return Ui.Get<ComboBox>(f, "cmbTAX");
        }

        // one typed line of 8 x 250 on the given tax; returns the grid row
        static DataGridViewRow Line(BILTYTOBILLTWO f, string tax)
        {
            ComboBox cmb = Ui.Get<ComboBox>(f, "cmbTAX");
            // FindStringExact gives -1 for a tax not offered, and SelectedIndex -1 leaves no tax
            // chosen. The assert on cell 16 then fails.
            cmb.SelectedIndex = cmb.FindStringExact(tax);
            Ui.Type(f, "txtSOURCEID", Party("FROM"));
            Ui.Type(f, "txtDESTINATIONID", Party("TO"));
            Ui.Type(f, "txtBILTYNO", "L" + U());
            Ui.Type(f, "txtVEHICLENO", Vehicle());
            Ui.Type(f, "txtMATERIAL", Product("MATERIAL"));
            // Gross, tare and net are all 8, so the line's amount is 8 x 250 = 2000.
            foreach (string w in new[] { "txtGROSSWEIGHT", "txtTAREWEIGHT", "txtNETWEIGHT" }) Ui.Type(f, w, "8");
            Ui.Type(f, "txtRATE", "250");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
            DataGridView grid = Ui.Get<DataGridView>(f, "dgvBILL");
            // Cell 16 of the new last line must show the chosen tax.
            Assert.That(grid.Rows[grid.Rows.Count - 1].Cells[16].FormattedValue.ToString(), Is.EqualTo(tax));
            return grid.Rows[grid.Rows.Count - 1];
        }

        static string[] Totals(BILTYTOBILLTWO f)
        {
            // The four totals in order: SGST, CGST, IGST, net amount.
            return new[] { "txtSGST", "txtCGST", "txtIGST", "txtNETAMOUNT" }.Select(x => Ui.Get<TextBox>(f, x).Text).ToArray();
        }

        [Test]
        public void TaxStructuresTypedOnTheirScreenAreOfferedAndComputedByTheBill()
        {
            LOGIN login = App.SignIn();
            TAXSTRUCTURE t = Open<TAXSTRUCTURE>(login, "tAXSTRUCTUREToolStripMenuItem");
            TaxStructure(t, "GST3", "INTRA", "3");
            TaxStructure(t, "IGST3", "INTER", "3");
            // the seeded shape: GST3 is a CGST row 'On Tax' pointing at its SGST half
            DataRow cg = Db.Table("select * from PCSNP_TAXSTRUCTURE where Tax_Structure_Code='GST3'").Rows.Cast<DataRow>().Single();
            // GST3's Tax_Serial_No points at the S_No of its SGST half.
            DataRow sg = Db.Table("select * from PCSNP_TAXSTRUCTURE where S_No=@s", "@s", cg["Tax_Serial_No"]).Rows.Cast<DataRow>().Single();
            DataRow ig = Db.Table("select * from PCSNP_TAXSTRUCTURE where Tax_Structure_Code='IGST3'").Rows.Cast<DataRow>().Single();
            string[] cols = { "Tax_Code", "Tax_Type", "STax", "TaxOn", "Cummulative_Type", "Status", "STType" };
            Assert.That(cols.Select(c => cg[c]), Is.EqualTo(new[] { "CGST", "T-Taxable", "Extra", "On Tax", "Percentage", "A-Active", "INTRA" }));
            Assert.That(cols.Select(c => sg[c]).Prepend(sg["Tax_Structure_Code"]), Is.EqualTo(new[] { "SGST1.5", "SGST", "T-Taxable", "Extra", "On Value", "Percentage", "A-Active", "SGST" }));
            // IGST3 has no second half, so its Tax_Serial_No is 0.
            Assert.That(cols.Select(c => ig[c]).Append(ig["Tax_Serial_No"]), Is.EqualTo(new[] { "IGST", "T-Taxable", "Extra", "On Value", "Percentage", "A-Active", "INTER", "0" }));
            // A 3% intra-state rate is stored as two 1.5 factors, and the inter-state one as a
            // single 3.
            Assert.That(new[] { cg["Factor"], sg["Factor"], ig["Factor"] }.Select(Convert.ToDecimal), Is.EqualTo(new[] { 1.5m, 1.5m, 3m }));
            DataGridView list = Ui.Get<DataGridView>(t, "dgvTAX");
            Assert.That(Convert.ToDecimal(list.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[2].FormattedValue.ToString() == "GST3").Cells[6].Value), Is.EqualTo(3m));

            // an INTRA party's bill offers GST3 (not IGST3) and splits it into CGST and SGST halves
            BILTYTOBILLTWO f = Open<BILTYTOBILLTWO>(login, "gENERATEBILLToolStripMenuItem");
            ComboBox tax = BillTo(f, Party("INTRA"));
            Assert.That(tax.FindStringExact("GST3"), Is.GreaterThanOrEqualTo(0));
            Assert.That(tax.FindStringExact("IGST3"), Is.EqualTo(-1));
            DataGridViewRow row = Line(f, "GST3");
            // On 2000 the three tax cells are expected to read 60, 30 and 30: the 3% and its two
            // 1.5% halves.
            Assert.That(new[] { 20, 25, 27 }.Select(i => Convert.ToDecimal(row.Cells[i].Value)), Is.EqualTo(new[] { 60m, 30m, 30m }));
            // 2000 plus 30 CGST plus 30 SGST gives 2060, with no IGST.
            Assert.That(Totals(f), Is.EqualTo(new[] { "30.00", "30.00", "0.00", "2060.00" }), "8 x 250 + CGST 1.5% + SGST 1.5%");
            // The GST3 line is removed so the same bill can take an inter-state party next.
            Ui.Call(f, "dgvBILL_CellContentClick", Ui.Get<DataGridView>(f, "dgvBILL"), new DataGridViewCellEventArgs(0, 0));

            // an INTER party's bill offers IGST3 and works out its 3% on the line, as IGST5 does
            string inter = Party("INTER");
            // The new party's state type is made INTER before it is picked, so the combo must now
            // offer IGST3 and not GST3.
            Db.Exec("update PCSNP_PARTYMASTER set StateType='INTER' where PartyId=@p", "@p", inter);
            tax = BillTo(f, inter);
            Assert.That(tax.FindStringExact("IGST3"), Is.GreaterThanOrEqualTo(0));
            Assert.That(tax.FindStringExact("GST3"), Is.EqualTo(-1));
            row = Line(f, "IGST3");
            // On the IGST3 line the whole 60 falls in the first cell, and the two halves are 0.
            Assert.That(new[] { 20, 25, 27 }.Select(i => Convert.ToDecimal(row.Cells[i].Value)), Is.EqualTo(new[] { 60m, 0m, 0m }));
        }

        static void BillFormat(BILLFORMATCONFIG c, string name, string type, string status)
        {
            Ui.Type(c, "txtFORMATNAME", name);
            Ui.Get<ComboBox>(c, "cmbFORMATTYPE").Text = type;
            Ui.Get<ComboBox>(c, "cmbSTATUS").Text = status;
            Assert.That(Dialogs.Answer(() => Ui.Click(c, "btnOK")), Is.EqualTo(new[] { "BILL FORMAT SAVED SUCCESSFULLY" }));
        }

        static string[] Formats(Form bill)
        {
            // The offered format names are read from the combo's DataRowView items, in list order.
            return Ui.Get<ComboBox>(bill, "cmbBILLFORMAT").Items.Cast<DataRowView>().Select(r => r["FormatName"].ToString()).ToArray();
        }

        [Test]
        public void BillFormatsAddedForABillTypeAreOfferedByThatBillWhileActive()
        {
            string outw = "FO" + U(), inw = "FI" + U(), off = "FX" + U();
            LOGIN login = App.SignIn();
            BILLFORMATCONFIG c = Open<BILLFORMATCONFIG>(login, "bILLFORMATCONFIGURATIONToolStripMenuItem");
            BillFormat(c, outw, "OUTWARD BILL", "Active");
            BillFormat(c, inw, "INWARD BILL", "Active");
            BillFormat(c, off, "OUTWARD BILL", "InActive");
            BILTYTOBILLTWO outbill = Open<BILTYTOBILLTWO>(login, "gENERATEBILLToolStripMenuItem");
            // Each bill offers GA5-B1 plus the active formats of its own type only. The InActive
            // one and the other type's format are left out.
            Assert.That(Formats(outbill), Is.EqualTo(new[] { "GA5-B1", outw }));
            Assert.That(Formats(Open<BILTYTOINWARDTWO>(login, "iNWARDBILLToolStripMenuItem")), Is.EqualTo(new[] { "GA5-B1", inw }));
            // a format taken back from the list and saved InActive is no longer offered
            DataGridView list = Ui.Get<DataGridView>(c, "dgvFORMAT");
            // Single fails if the format name appears in more than one row.
            int r = list.Rows.Cast<DataGridViewRow>().Single(x => x.Cells[1].FormattedValue.ToString() == outw).Index;
            // The content click on the format's row brings it back into the boxes, so the next
            // save is an update.
            Ui.Call(c, "dgvFORMAT_CellContentClick", list, new DataGridViewCellEventArgs(1, r));
            Ui.Get<ComboBox>(c, "cmbSTATUS").Text = "InActive";
            Assert.That(Dialogs.Answer(() => Ui.Click(c, "btnOK")), Is.EqualTo(new[] { "BILL FORMAT UPDATED SUCCESSFULLY" }));
            // The old bill screen is disposed before the menu is used again, and the reopened
            // screen must offer GA5-B1 alone.
            outbill.Dispose();
            Assert.That(Formats(Open<BILTYTOBILLTWO>(login, "gENERATEBILLToolStripMenuItem")), Is.EqualTo(new[] { "GA5-B1" }));
        }

        [Test]
        public void TaxStructureAndBillFormatWithoutCodeOrWithACodeInUseAreRefused()
        {
            LOGIN login = App.SignIn();
            TAXSTRUCTURE t = Open<TAXSTRUCTURE>(login, "tAXSTRUCTUREToolStripMenuItem");
            // The row count is taken first, so the end of the block can show no refused save added
            // a row.
            int rows = Convert.ToInt32(Db.Scalar("select count(*) from PCSNP_TAXSTRUCTURE"));
            Ui.Type(t, "txtRATE", "4");
            Assert.That(Dialogs.Answer(() => Ui.Click(t, "btnOK")), Is.Empty);
            Assert.That(Tip(t), Is.EqualTo("EMPTY"));
            // GST12 already exists, so it is refused as DUPLICATE.
            Ui.Type(t, "txtCODE", "GST12");
            Assert.That(Dialogs.Answer(() => Ui.Click(t, "btnOK")), Is.Empty);
            Assert.That(Tip(t), Is.EqualTo("DUPLICATE"));
            // a new code whose SGST half is a seeded one (SGST9 is GST18's half)
            Ui.Type(t, "txtCODE", "G" + U());
            // The code is new, but a rate of 18 would create an SGST half that already exists, so
            // it is also refused as DUPLICATE.
            Ui.Type(t, "txtRATE", "18");
            Assert.That(Dialogs.Answer(() => Ui.Click(t, "btnOK")), Is.Empty);
            Assert.That(Tip(t), Is.EqualTo("DUPLICATE"));
            // A rate that is not a number gives WRONG INPUT.
            Ui.Type(t, "txtRATE", "X");
            Assert.That(Dialogs.Answer(() => Ui.Click(t, "btnOK")), Is.Empty);
            Assert.That(Tip(t), Is.EqualTo("WRONG INPUT"));
            Assert.That(Convert.ToInt32(Db.Scalar("select count(*) from PCSNP_TAXSTRUCTURE")), Is.EqualTo(rows));

            BILLFORMATCONFIG c = Open<BILLFORMATCONFIG>(login, "bILLFORMATCONFIGURATIONToolStripMenuItem");
            rows = Convert.ToInt32(Db.Scalar("select count(*) from PCSNP_BILLFORMATCONFIG"));
            Assert.That(Dialogs.Answer(() => Ui.Click(c, "btnOK")), Is.Empty);
            Assert.That(Tip(c), Is.EqualTo("EMPTY"));
            // GA5-B1 is already a format name, so saving it again for the inward type is refused
            // as DUPLICATE and the count is unchanged.
            Ui.Type(c, "txtFORMATNAME", "GA5-B1");
            Ui.Get<ComboBox>(c, "cmbFORMATTYPE").Text = "INWARD BILL";
            Assert.That(Dialogs.Answer(() => Ui.Click(c, "btnOK")), Is.Empty);
            Assert.That(Tip(c), Is.EqualTo("DUPLICATE"));
            Assert.That(Convert.ToInt32(Db.Scalar("select count(*) from PCSNP_BILLFORMATCONFIG")), Is.EqualTo(rows));
        }
    }
}
