/*
 * Drives the employee and payroll screens end to end. Each test signs in, opens a form from the
 * main menu, fills its controls, raises its handlers and checks two things: the dialog texts that
 * come back and the rows left in the database tables. Helpers seed prerequisite rows in two ways:
 * directly with SQL (Employee, the attendance and trip-history inserts) or through a form
 * (NewEmployee, Advance, Configure). Pick works the search list that several forms open for
 * lookups. Reference counters are read before and after saves, so a test can check that only a
 * successful save advances them. Suffixes from U and random dates keep one run's queries from
 * matching another run's rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using NUnit.Framework;

namespace TRANSPORTMANAGEMENTSOFTWARE.Tests
{
    [TestFixture]
    public class EmployeeTests
    {
        /// <summary>
        /// Culture in force before each test, saved by the set-up so the tear-down can restore it.
        /// </summary>
        System.Globalization.CultureInfo before;

        /// <summary>
        /// Runs before every test. It records the current culture and switches the thread to en-GB,
        /// which the expected month names and dd MMMM yyyy headers such as 05 December 2026 assume.
        /// </summary>
        [SetUp]
        public void Culture() { before = System.Threading.Thread.CurrentThread.CurrentCulture; System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB"); }

        /// <summary>
        /// NUnit calls this after each test whether it passed or failed. Ui.CloseAll runs first,
        /// then the culture saved by Culture is put back, so neither carries into the next test.
        /// </summary>
        [TearDown]
        public void Close() { Ui.CloseAll(); System.Threading.Thread.CurrentThread.CurrentCulture = before; }

        /// <summary>
        /// Six upper-case hex characters cut from a fresh GUID, e.g. 3F9A0C. They are appended to
        /// names, ids and numbers so lookups by name or id find only this run's record.
        /// </summary>
        static string U() { return Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper(); }

        /// <summary>
        /// Sign-in form from the latest Open call. It is static so the voucher test can compare the
        /// report's SESSION parameter with this form's label13 text.
        /// </summary>
        static LOGIN login;

        /// <summary>
        /// Makes sure the lookup rows the employee forms need exist, then signs in afresh and
        /// selects the given menu item on the sign-in form. It fails if any dialog appeared, then
        /// returns the form of type T given by Ui.Open.
        /// </summary>
        static T Open<T>(string menu) where T : Form
        {
            // Adds the EMPLOYEE type only when no EMPLOYEE row exists, so repeated calls add
            // nothing. DRIVER is the SubGroupType that saved employees are later expected to
            // carry.
            Db.Exec("insert into PCSNP_TYPEID(TYPE,TYPENAME) select 'EMPLOYEE','DRIVER' where not exists(select 1 from PCSNP_TYPEID where TYPE='EMPLOYEE')");
            // Adds STAFF only when the group table is completely empty; an existing group list is
            // left as it is.
            Db.Exec("insert into PCSNP_GROUPMASTER(GroupName) select 'STAFF' where not exists(select 1 from PCSNP_GROUPMASTER)");
            login = App.SignIn();
            List<string> said = Dialogs.Answer(() => Ui.Click(login, menu));
            // The failure message joins the menu name with every dialog text that appeared, so a
            // failed open names both.
            Assert.That(said, Is.Empty, menu + " said: " + string.Join(" / ", said));
            return Ui.Open<T>();
        }

        /// <summary>
        /// Next employee number, the Reference_No kept for EMPLOYEE CODE. The employee form shows
        /// it as the coming id. A successful save is expected to use it and raise it by one: for
        /// example 41 gives PartyId EMP41 and the counter becomes 42.
        /// </summary>
        static int Series() { return Convert.ToInt32(Db.Scalar("select Reference_No from PCSNP_TRANSACTION where Transaction_Description='EMPLOYEE CODE'")); }

        /// <summary>
        /// Title of the form's tooltip control named tooltip. Refused saves in these forms set it
        /// to EMPTY, WRONG INPUT or NOT FOUND, so tests read it after clicking save.
        /// </summary>
        static string Tip(Form f) { return Ui.Get<ToolTip>(f, "tooltip").ToolTipTitle; }

        /// <summary>An employee entered through the employee master; returns its id.</summary>
        static string NewEmployee(EMPLOYEEMASTER f, string name, string salary = "12000")
        {
            // Fills the fields with values that pass validation. The mobile has ten digits and the
            // pincode six, since the shorter ones tried in the refusal test are rejected.
            Ui.Type(f, "txtEMPLOYEE", name);
            Ui.Type(f, "txtMOBNO", "9876543210");
            Ui.Type(f, "txtCITY", "LUCKNOW");
            Ui.Type(f, "txtPINCODE", "226001");
            Ui.Type(f, "txtBASICSALARY", salary);
            Ui.Type(f, "txtFOODING", "500");
            // The two bitmaps differ in width (20 and 30), so a reload can show that each picture
            // went back to its own box. No Aadhar picture is set, so that column should stay null.
            Ui.Get<PictureBox>(f, "pbPHOTO").Image = new Bitmap(20, 20);
            Ui.Get<PictureBox>(f, "pbLICENSE").Image = new Bitmap(30, 20);
            // Exactly one dialog, the save confirmation, is accepted; an extra or missing message
            // fails here.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "EMPLOYEE RECORD SAVED SUCCESSFULLY" }));
            // The id is looked up by the unique name rather than read from the form, which resets
            // for the next employee after saving.
            return Db.Scalar("select PartyId from PCSNP_PARTYMASTER where PartyName=@n", "@n", name).ToString();
        }

        static void Pick(string key)
        {
            // Works the search list the calling form has just opened. It types the key, filters,
            // picks the row whose first cell equals the key, and double-clicks it so the record is
            // handed back to the caller.
            SEARCHFORM sf = Ui.Open<SEARCHFORM>();
            Ui.Type(sf, "txtSearchTerm", key);
            // The list filters in its KeyUp handler, so the handler is raised directly after the
            // text is set. The key passed to it is arbitrary.
            Ui.Call(sf, "txtSearchTerm_KeyUp", sf, new KeyEventArgs(Keys.A));
            DataGridView g = Ui.Get<DataGridView>(sf, "dgvLIST");
            // Matches the first cell exactly rather than taking the first row, since the filtered
            // list may hold other rows. First throws if no row matches.
            DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == key);
            // The current cell is set to the chosen row, as a real double-click would leave it,
            // before the handler receives that row's index. No dialog may follow.
            g.CurrentCell = row.Cells[0];
            Assert.That(Dialogs.Answer(() => Ui.Call(sf, "dgvLIST_CellDoubleClick", g, new DataGridViewCellEventArgs(0, row.Index))), Is.Empty);
        }

        [Test]
        public void EmployeeIsCreatedWithTheNextIdAndItsPhoto()
        {
            EMPLOYEEMASTER f = Open<EMPLOYEEMASTER>("eMPLOYEEMASTERToolStripMenuItem");
            // Read before saving; the new form should already show this number as the coming id.
            int n = Series();
            Assert.That(Ui.Get<TextBox>(f, "txtEMPLOYEEID").Text, Is.EqualTo(n.ToString()));
            string name = "EMP " + U(), id = NewEmployee(f, name);
            // The saved id is EMP plus the number shown, e.g. Series 41 gives EMP41, and the
            // counter then reads 42.
            Assert.That(id, Is.EqualTo("EMP" + n));
            Assert.That(Series(), Is.EqualTo(n + 1));
            DataRow r = Db.Table("select * from PCSNP_PARTYMASTER where PartyId=@i", "@i", id).Rows[0];
            Assert.That(r["PartyForm"], Is.EqualTo("EmployeeMaster"));
            // DRIVER comes from the EMPLOYEE type that Open seeds.
            Assert.That(r["SubGroupType"], Is.EqualTo("DRIVER"));
            Assert.That(r["Status"], Is.EqualTo("Active"));
            Assert.That(r["MobileNo"], Is.EqualTo("9876543210"));
            Assert.That(r["BasicSalary"].ToString(), Is.EqualTo("12000"));
            byte[] photo = (byte[])r["PhotoImage"];
            // 0xFF 0xD8 opens every JPEG file, so both pictures are stored as JPEG whatever the
            // in-memory bitmaps were.
            Assert.That(photo.Take(2), Is.EqualTo(new byte[] { 0xFF, 0xD8 }), "a JPEG");
            Assert.That(((byte[])r["LicenseImage"]).Take(2), Is.EqualTo(new byte[] { 0xFF, 0xD8 }));
            // No Aadhar picture was set, so the column must be DBNull rather than an empty image.
            Assert.That(r["AadharImage"], Is.EqualTo(DBNull.Value));
            // The new employee appears in the form's own list, where column 1 shows the id.
            Assert.That(Ui.Get<DataGridView>(f, "dgvEMPLOYEE").Rows.Cast<DataGridViewRow>().Any(x => x.Cells[1].FormattedValue.ToString() == id));
            // After a save the form clears and shows the advanced counter as the next id.
            Assert.That(Ui.Get<TextBox>(f, "txtEMPLOYEEID").Text, Is.EqualTo((n + 1).ToString()), "the form is reset for the next one");
        }

        [Test]
        public void EmployeeIsFoundLoadedRenamedInItsTransactionsAndPrinted()
        {
            // Find, update, zoom, opening balance, print
            EMPLOYEEMASTER f = Open<EMPLOYEEMASTER>("eMPLOYEEMASTERToolStripMenuItem");
            // Uses the new employee's id from the save.
            string name = "EMP " + U(), id = NewEmployee(f, name);
            // A trip-history row naming this employee as driver, so the rename below can be shown
            // to reach existing transactions.
            Db.Exec("insert into PCSNP_TRIPHISTORY(TH_No,TH_Type,TH_DriverId,TH_DriverName) values(@n,'Bilty',@i,@d)", "@n", "B" + U(), "@i", id, "@d", name);
            // Modify mode is chosen first, so the record picked next is edited and saved as an
            // update rather than a new employee.
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Ui.Call(f, "pbEMPLOYEEHELP_Click", f, EventArgs.Empty);
            // Picking the id reloads the fields and both pictures; widths 20 and 30 prove each
            // picture returned to its own box.
            Pick(id);
            Assert.That(Ui.Get<TextBox>(f, "txtEMPLOYEE").Text, Is.EqualTo(name));
            Assert.That(Ui.Get<TextBox>(f, "txtCITY").Text, Is.EqualTo("LUCKNOW"));
            Assert.That(Ui.Get<PictureBox>(f, "pbPHOTO").Image.Width, Is.EqualTo(20));
            Assert.That(Ui.Get<PictureBox>(f, "pbLICENSE").Image.Width, Is.EqualTo(30));

            // The photo button opens a zoom window whose single picture box holds an image.
            Ui.Click(f, "btnEMPPHOTO");
            Assert.That(Ui.Open<ZOOMIMAGE>().Controls.OfType<PictureBox>().Single().Image, Is.Not.Null);
            Ui.Click(f, "btnSETOPNBAL");
            // Exactly one opening-balance window may be open after the click.
            Assert.That(Application.OpenForms.OfType<SETOPENINGBALANCE>().Count(), Is.EqualTo(1));

            Ui.Click(f, "toolStripPrint");
            // Print opens the employee info viewer. Its report holds only this employee and gets
            // the firm name as the FIRM parameter.
            var viewer = Ui.Open<REPORT.EMPLOYEEINFOFORM>();
            ReportDocument rd = (ReportDocument)Ui.Get<CrystalDecisions.Windows.Forms.CrystalReportViewer>(viewer, "crystalReportViewer1").ReportSource;
            Assert.That(rd.FileName, Does.EndWith("EMPLOYEEINFOREPORT.rpt"));
            Assert.That(rd.Tables[0].Rows.Cast<DataRow>().Select(x => x["PartyName"].ToString()), Is.EqualTo(new[] { name }));
            Assert.That(rd.ParameterValues["FIRM"], Is.EqualTo("DEMO TRANSPORT"));

            string renamed = name + " K";
            Ui.Type(f, "txtEMPLOYEE", renamed);
            Ui.Type(f, "txtBASICSALARY", "15000");
            // Renaming asks whether to update the ledger in all transactions. The answers are Yes,
            // then OK to the confirmation, and both texts must come in this order.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE"), "Yes", "OK"), Is.EqualTo(new[] { "Do you want to update ledger in all transaction?", "EMPLOYEE RECORD UPDATED SUCCESSFULLY" }));
            DataRow r = Db.Table("select * from PCSNP_PARTYMASTER where PartyId=@i", "@i", id).Rows[0];
            Assert.That(r["PartyName"], Is.EqualTo(renamed));
            Assert.That(r["BasicSalary"].ToString(), Is.EqualTo("15000"));
            // Because Yes was chosen, the earlier trip row's driver name now holds the new name.
            Assert.That(Db.Scalar("select TH_DriverName from PCSNP_TRIPHISTORY where TH_DriverId=@i", "@i", id), Is.EqualTo(renamed));

            // the list: searched by name, and the delete icon makes the employee inactive
            Ui.Type(f, "txtSEARCH", renamed);
            // As in Pick, the list filters in its KeyUp handler, which is raised after typing.
            Ui.Call(f, "txtSEARCH_KeyUp", f, new KeyEventArgs(Keys.A));
            DataGridView list = Ui.Get<DataGridView>(f, "dgvEMPLOYEE");
            // The filter leaves exactly one row, the renamed employee.
            Assert.That(list.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[1].FormattedValue.ToString()), Is.EqualTo(new[] { id }));
            // The click goes to column 10 of the only row. It is judged solely by Status reading
            // InActive, so the party row itself is still found.
            Ui.Call(f, "dgvEMPLOYEE_CellContentClick", list, new DataGridViewCellEventArgs(10, 0));
            Assert.That(Db.Scalar("select Status from PCSNP_PARTYMASTER where PartyId=@i", "@i", id), Is.EqualTo("InActive"));
        }

        [Test]
        public void EmployeeMasterRefusesAnEmptyNameABadMobileOrPincode()
        {
            EMPLOYEEMASTER f = Open<EMPLOYEEMASTER>("eMPLOYEEMASTERToolStripMenuItem");
            // The counter and the row count are taken first, so the end can prove that none of the
            // three refused saves wrote a row or used up a number.
            int n = Series(), rows = Convert.ToInt32(Db.Scalar("select count(*) from PCSNP_PARTYMASTER"));
            Ui.Click(f, "btnSAVE");
            // Nothing typed at all: the refusal shows EMPTY.
            Assert.That(Tip(f), Is.EqualTo("EMPTY"));
            Ui.Type(f, "txtEMPLOYEE", "EMP " + U());
            // A five-digit mobile is refused with WRONG INPUT even though a name is present.
            Ui.Type(f, "txtMOBNO", "98765");
            Ui.Click(f, "btnSAVE");
            Assert.That(Tip(f), Is.EqualTo("WRONG INPUT"));
            Ui.Type(f, "txtMOBNO", "9876543210");
            // With the mobile corrected, a four-digit pincode is the only remaining fault and is
            // refused the same way.
            Ui.Type(f, "txtPINCODE", "2260");
            Ui.Click(f, "btnSAVE");
            Assert.That(Tip(f), Is.EqualTo("WRONG INPUT"));
            Assert.That(Db.Scalar("select count(*) from PCSNP_PARTYMASTER"), Is.EqualTo(rows));
            Assert.That(Series(), Is.EqualTo(n));
        }

        /// <summary>An active employee as the employee master writes it.</summary>
        static string Employee(string salary = "12000", string id = null)
        {
            // Writes the party row directly with the values the employee master stores (DRIVER,
            // STAFF, fooding 50, Active, EmployeeMaster), so tests of other forms can skip that
            // form. The default id is EMPT plus six characters. Callers pass an id when its
            // numeric part matters, as in the report range test. The name is always NAME followed
            // by the id.
            id = id ?? "EMPT" + U();
            Db.Exec("insert into PCSNP_PARTYMASTER(PartyId,PartyName,SubGroupType,GroupType,BasicSalary,Fooding,Status,PartyForm) values(@i,@n,'DRIVER','STAFF',@s,'50','Active','EmployeeMaster')", "@i", id, "@n", "NAME " + id, "@s", salary);
            return id;
        }

        /// <summary>
        /// Offset in days from 1 January 2018, random per run and raised by one at each use. This
        /// makes it likely that each attendance test gets a day with no attendance yet.
        /// </summary>
        static int day = new Random().Next(3000);

        [Test]
        public void AttendanceIsAddedOnceForADayThenModified()
        {
            // Two employees: id is marked, and other is left alone to show the default mark.
            string id = Employee(), other = Employee();
            EMPLOYEEATTENDANCE f = Open<EMPLOYEEATTENDANCE>("eMPLOYEEATTENDANCEToolStripMenuItem");
            DateTime d = new DateTime(2018, 1, 1).AddDays(day++);
            Ui.Get<DateTimePicker>(f, "dateATT").Value = d;
            ComboBox type = Ui.Get<ComboBox>(f, "cmbATYPE");
            // modify before any attendance of that day is refused
            type.SelectedItem = "MODIFY";
            // In MODIFY mode, loading a day with no attendance gives no message; the refusal comes
            // only when OK is pressed.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnOK")), Is.EqualTo(new[] { "First Add Attendance then Modify" }));
            // add: every active employee is listed, absent until marked; one is marked present
            type.SelectedItem = "ADD";
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
            DataGridView g = Ui.Get<DataGridView>(f, "dgvAttendance");
            // Column 4 holds the id and column 5 the name; Single requires the employee exactly
            // once.
            DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[4].Value.ToString() == id);
            Assert.That(row.Cells[5].Value, Is.EqualTo("NAME " + id));
            // Column 1 is Absent, and every row starts with it ticked.
            Assert.That(row.Cells[1].Value, Is.EqualTo(true));
            row.Cells[0].Value = true;
            g.CurrentCell = row.Cells[0];
            // Ticks Present and raises the content-click handler as a click would. The saved flags
            // below show that Absent was cleared for this row.
            Ui.Call(f, "dgvAttendance_CellContentClick", g, new DataGridViewCellEventArgs(0, row.Index));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnOK")), Is.EqualTo(new[] { "Employee Attendance Saved Successfully" }));
            DataTable t = Db.Table("select Entity_Id,Present,Absent,Leave,Holiday from PCSNP_EMPLOYEEATTENDANCE where Date=@d", "@d", d);
            // One saved row per grid row: every listed employee is written, not only the one that
            // changed.
            Assert.That(t.Rows.Count, Is.EqualTo(g.Rows.Count));
            // Joins Present, Absent, Leave and Holiday for one employee into four Y/N letters,
            // e.g. YNNN for present. A second row for that day would lengthen the string and fail
            // the checks.
            Func<string, string> flags = e => string.Concat(t.Rows.Cast<DataRow>().Where(r => r["Entity_Id"].ToString() == e).Select(r => "" + r["Present"] + r["Absent"] + r["Leave"] + r["Holiday"]));
            Assert.That(flags(id), Is.EqualTo("YNNN"));
            // The untouched employee is saved as absent.
            Assert.That(flags(other), Is.EqualTo("NYNN"));
            // a second add of that day is refused
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnOK")), Is.EqualTo(new[] { "Attendance Saved Successfully.. You Can Only Modify" }));
            // modify loads the day's marks; the employee goes on leave
            type.SelectedItem = "MODIFY";
            // MODIFY on a day that now has attendance loads it without a message.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnADD")), Is.Empty);
            row = g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[4].Value.ToString() == id);
            // The reload shows the saved marks: Present ticked, Absent clear.
            Assert.That(new[] { row.Cells[0].Value, row.Cells[1].Value }, Is.EqualTo(new object[] { true, false }));
            row.Cells[2].Value = true;
            g.CurrentCell = row.Cells[2];
            // Column 2 is Leave. After this click the saved flags move from YNNN to NNYN, so
            // ticking one mark clears the others.
            Ui.Call(f, "dgvAttendance_CellContentClick", g, new DataGridViewCellEventArgs(2, row.Index));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnOK")), Is.EqualTo(new[] { "Attendance Modify Successfully" }));
            t = Db.Table("select Entity_Id,Present,Absent,Leave,Holiday from PCSNP_EMPLOYEEATTENDANCE where Date=@d", "@d", d);
            Assert.That(flags(id), Is.EqualTo("NNYN"));
            // The other employee's row is not changed by the modify.
            Assert.That(flags(other), Is.EqualTo("NYNN"));
        }

        /// <summary>
        /// Next salary reference number from the Salary Reference counter. A saved sheet gets SAL
        /// plus this number, and the counter then advances by one.
        /// </summary>
        static int SalSeries() { return Convert.ToInt32(Db.Scalar("select Reference_No from PCSNP_TRANSACTION where Transaction_Description='Salary Reference'")); }

        /// <summary>Types a value into a grid cell and ends the edit, as the user does.</summary>
        static void Edit(Form f, DataGridView g, DataGridViewRow row, int col, string value)
        {
            // Sets the value, makes the cell current and raises the end-edit handler. Amounts
            // checked after Edit, such as the net in column 13, are expected to change only once
            // that handler has run.
            row.Cells[col].Value = value;
            g.CurrentCell = row.Cells[col];
            Ui.Call(f, "dgvEMPLOYEESALARYENTRY_CellEndEdit", g, new DataGridViewCellEventArgs(col, row.Index));
        }

        /// <summary>
        /// Salary-grid row whose column 2 displays the id; Single throws if the employee is missing
        /// or listed twice.
        /// </summary>
        static DataGridViewRow EmpRow(DataGridView g, string id) { return g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[2].FormattedValue.ToString() == id); }

        [Test]
        public void SalarySheetIsGeneratedWithAdvanceLoadedModifiedPrintedAndDeleted()
        {
            // Basic 30000, plus a stored advance of 1000 for this employee in the 2026-2027
            // session.
            string id = Employee("30000");
            Db.Exec("insert into PCSNP_EMPSALARYSHEET(EmpId,EmpAdvance,Type,Session,SubFirm,Firm) values(@i,1000,'Advance','2026-2027','DEMO TRANSPORT','DEMO TRANSPORT')", "@i", id);
            EMPLOYEESALARYENTRYFORMTWO f = Open<EMPLOYEESALARYENTRYFORMTWO>("gENERATEEMPLOYEESALARYToolStripMenuItem");
            int n = SalSeries();
            Assert.That(Ui.Get<TextBox>(f, "txtEMPSALREFNO").Text, Is.EqualTo(n.ToString()));
            DataGridView g = Ui.Get<DataGridView>(f, "dgvEMPLOYEESALARYENTRY");
            DataGridViewRow row = EmpRow(g, id);
            // A fresh sheet lists the employee ticked, with 30 in column 4, basic 30000 and
            // fooding 50.
            Assert.That(new[] { row.Cells[0].Value, row.Cells[4].Value, row.Cells[7].FormattedValue, row.Cells[10].FormattedValue }, Is.EqualTo(new object[] { true, "30", "30000", "50" }));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnGETADVANCE")), Is.Empty);
            // GET ADVANCE fills column 12 with the stored 1000.
            Assert.That(row.Cells[12].FormattedValue, Is.EqualTo("1000.00"));
            Edit(f, g, row, 5, "15");
            Edit(f, g, row, 6, "10");
            // 15 payable days halve the 30000 basic to 15000.00. Column 11's 500.00 equals the 10
            // typed times the 50 fooding. The net shows 14500.00.
            Assert.That(new[] { row.Cells[8].Value, row.Cells[11].Value, row.Cells[13].Value }, Is.EqualTo(new[] { "15000.00", "500.00", "14500.00" }));
            // First entry in both month boxes, yet the saved SalMonth is still expected to be the
            // current month's name.
            Ui.Get<ComboBox>(f, "cmbFROMMONTH").SelectedIndex = 0;
            Ui.Get<ComboBox>(f, "cmbTOMONTH").SelectedIndex = 0;
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "EMPLOYEE SALARY SAVED SUCCESSFULLY" }));
            string refno = "SAL" + n;
            // Type picks the salary row apart from the seeded Advance row for the same employee.
            DataRow sal = Db.Table("select * from PCSNP_EMPSALARYSHEET where EmpId=@i and Type='Salary'", "@i", id).Rows[0];
            Assert.That(sal["EmpSalReference"], Is.EqualTo(refno));
            Assert.That(sal["EmpNetSalary"], Is.EqualTo(14500m));
            // The 1000 advance is carried onto the salary row.
            Assert.That(sal["EmpAdvance"], Is.EqualTo(1000m));
            Assert.That(sal["PayableDays"], Is.EqualTo("15"));
            Assert.That(sal["SalMonth"], Is.EqualTo(DateTime.Today.ToString("MMMM")));
            // The save also posts a trip-history entry under the same reference, typed ASSALARY
            // with trip type SALARY and crediting the net.
            DataRow th = Db.Table("select * from PCSNP_TRIPHISTORY where TH_No=@r and TH_BillToId=@i", "@r", refno, "@i", id).Rows[0];
            Assert.That(new[] { th["TH_Type"], th["TH_TripType"] }, Is.EqualTo(new[] { "ASSALARY", "SALARY" }));
            Assert.That(Convert.ToDecimal(th["TH_CR"]), Is.EqualTo(14500m));
            Assert.That(SalSeries(), Is.EqualTo(n + 1));
            Assert.That(Ui.Get<TextBox>(f, "txtEMPSALREFNO").Text, Is.EqualTo((n + 1).ToString()));

            // load it back through the search list
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Ui.Call(f, "pbTHSFROMVP_Click", f, EventArgs.Empty);
            // Modify mode plus picking the reference reloads the saved sheet into the grid.
            Pick(refno);
            Assert.That(Ui.Get<TextBox>(f, "txtEMPSALREFNO").Text, Is.EqualTo(refno));
            row = EmpRow(g, id);
            // StartsWith, because the reloaded net may show decimals after 14500.
            Assert.That(row.Cells[13].FormattedValue.ToString(), Does.StartWith("14500"));

            // print: the sheet of that reference
            Ui.Click(f, "toolStripPrint");
            // Printing opens the salary sheet form. Its grid holds one row per sheet row, and its
            // header names the reference.
            REPORT.EMPLOYEESALARYSHEETFORM sheet = Ui.Open<REPORT.EMPLOYEESALARYSHEETFORM>();
            DataTable shown = (DataTable)Ui.Get<DataGridView>(sheet, "dgvSALARYSHEET").DataSource;
            Assert.That(shown.Rows.Count, Is.EqualTo(g.Rows.Count));
            Assert.That(shown.Rows.Cast<DataRow>().Single(r => r["EmpId"].ToString() == id)["EmpNetSalary"], Is.EqualTo(14500m));
            Assert.That(Ui.Get<Label>(sheet, "lblHEADER").Text, Does.Contain(refno));

            // modify: full month
            Edit(f, g, row, 5, "30");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "EMPLOYEE SALARY UPDATED SUCCESSFULLY" }));
            Assert.That(Db.Scalar("select EmpNetSalary from PCSNP_EMPSALARYSHEET where EmpId=@i and Type='Salary'", "@i", id), Is.EqualTo(29500m));
            Assert.That(Convert.ToDecimal(Db.Scalar("select TH_CR from PCSNP_TRIPHISTORY where TH_No=@r and TH_BillToId=@i", "@r", refno, "@i", id)), Is.EqualTo(29500m));

            // delete
            Ui.Call(f, "pbTHSFROMVP_Click", f, EventArgs.Empty);
            // The reference is picked again before deleting.
            Pick(refno);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE")), Is.EqualTo(new[] { "EMPLOYEE SALARY DELETED SUCCESSFULLY" }));
            // Delete removes the salary rows of the reference and its ASSALARY posting.
            Assert.That(Db.Scalar("select count(*) from PCSNP_EMPSALARYSHEET where EmpSalReference=@r", "@r", refno), Is.EqualTo(0));
            Assert.That(Db.Scalar("select count(*) from PCSNP_TRIPHISTORY where TH_No=@r and TH_Type='ASSALARY'", "@r", refno), Is.EqualTo(0));
        }

        [Test]
        public void SalarySheetRefusesNoEmployeeChosenAndADeleteWithoutAReference()
        {
            Employee();
            EMPLOYEESALARYENTRYFORMTWO f = Open<EMPLOYEESALARYENTRYFORMTWO>("gENERATEEMPLOYEESALARYToolStripMenuItem");
            int n = SalSeries();
            // Unticks every row so no employee is chosen.
            foreach (DataGridViewRow r in Ui.Get<DataGridView>(f, "dgvEMPLOYEESALARYENTRY").Rows) r.Cells[0].Value = false;
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "PLEASE CHOOSE ATLEAST ONE EMPLOYEE FOR SALARY" }));
            // Delete on a new, unsaved sheet has no reference to remove.
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE")), Is.EqualTo(new[] { "OOPS...SALARY REFERENCE NO. NOT FOUND" }));
            // Neither refusal advances the salary counter.
            Assert.That(SalSeries(), Is.EqualTo(n));
        }

        static ReportDocument Source(Form viewer, string field)
        {
            // Report document behind the named viewer control of a report form; tests read its
            // file name, first table and parameter values.
            return (ReportDocument)Ui.Get<CrystalDecisions.Windows.Forms.CrystalReportViewer>(viewer, field).ReportSource;
        }

        [Test]
        public void AttendanceReportShowsTheDaysMarksDetailedOrSummary()
        {
            Random rnd = new Random();
            // The ids come from separate ranges, six digits each, so a sorts before b both as text
            // and as a number. The report order is expected to follow.
            string a = Employee("1", "EMP" + rnd.Next(100000, 499999)), b = Employee("1", "EMP" + rnd.Next(500000, 999999));
            // A random day from 2010 onward, so earlier runs rarely leave attendance on it.
            DateTime d = new DateTime(2010, 1, 1).AddDays(rnd.Next(3000));
            foreach (string e in new[] { a, b })
                Db.Exec("insert into PCSNP_EMPLOYEEATTENDANCE(Entity_Id,Entity_Name,Present,Absent,Leave,Holiday,Date,Time) values(@i,@n,'Y','N','N','N',@d,'10:00')", "@i", e, "@n", "NAME " + e, "@d", d);
            // Runs once for Detailed and once for Summary. Each must load its own .rpt file yet
            // list the same two rows in the same order.
            foreach (var k in new[] { new[] { "Detailed", "EMPATTDETAILEDREPORT.rpt" }, new[] { "Summary", "EMPATTSUMMARYREPORT.rpt" } })
            {
                ATTENDANCEREPORT filter = Open<ATTENDANCEREPORT>("eMPLOYEEATTENDANCEREPORTToolStripMenuItem");
                Ui.Get<DateTimePicker>(filter, "dateFROM").Value = d;
                Ui.Get<DateTimePicker>(filter, "dateTO").Value = d;
                Ui.Get<ComboBox>(filter, "cmbOPTION").SelectedItem = k[0];
                // DoEvents runs inside the watched action, so work the click queues also runs
                // before the dialog texts are checked.
                Assert.That(Dialogs.Answer(() => { Ui.Click(filter, "btnOK"); Application.DoEvents(); }), Is.Empty, k[0]);
                ReportDocument rd = Source(Ui.Open<REPORT.ATTENDANCEFORM>(), "crptviewerAttendance");
                Assert.That(rd.FileName, Does.EndWith(k[1]));
                Assert.That(rd.Tables[0].Rows.Cast<DataRow>().Select(r => r["Entity_Id"].ToString()), Is.EqualTo(new[] { a, b }), k[0]);
                // Dates formatted dd MMMM yyyy under en-GB, e.g. EMPLOYEE ATTENDANCE FROM 05 March
                // 2014 TO 05 March 2014.
                Assert.That(rd.ParameterValues["Header"], Is.EqualTo("EMPLOYEE ATTENDANCE FROM " + d.ToString("dd MMMM yyyy") + " TO " + d.ToString("dd MMMM yyyy")));
            }
            // one employee's code range
            ATTENDANCEREPORT f = Open<ATTENDANCEREPORT>("eMPLOYEEATTENDANCEREPORTToolStripMenuItem");
            Ui.Get<DateTimePicker>(f, "dateFROM").Value = d;
            Ui.Get<DateTimePicker>(f, "dateTO").Value = d;
            // The code boxes take text in the id | name form. Both ends are b, so only b remains.
            Ui.Type(f, "txtFROMCODE", b + " | NAME " + b);
            Ui.Type(f, "txtTOCODE", b + " | NAME " + b);
            Assert.That(Dialogs.Answer(() => { Ui.Click(f, "btnOK"); Application.DoEvents(); }), Is.Empty);
            Assert.That(Source(Ui.Open<REPORT.ATTENDANCEFORM>(), "crptviewerAttendance").Tables[0].Rows.Cast<DataRow>().Select(r => r["Entity_Id"].ToString()), Is.EqualTo(new[] { b }));
            // a detailed code range whose numbers differ in digit count (EMP9 to EMP10) takes both, as the summary does
            int p = (int)Math.Pow(10, rnd.Next(1, 5));
            string c = Employee("1", "EMP" + (p - 1)), t = Employee("1", "EMP" + p);
            foreach (string e in new[] { c, t })
                Db.Exec("insert into PCSNP_EMPLOYEEATTENDANCE(Entity_Id,Entity_Name,Present,Absent,Leave,Holiday,Date,Time) values(@i,@n,'Y','N','N','N',@d,'10:00')", "@i", e, "@n", "NAME " + e, "@d", d);
            f = Open<ATTENDANCEREPORT>("eMPLOYEEATTENDANCEREPORTToolStripMenuItem");
            Ui.Get<DateTimePicker>(f, "dateFROM").Value = d;
            Ui.Get<DateTimePicker>(f, "dateTO").Value = d;
            Ui.Get<ComboBox>(f, "cmbOPTION").SelectedItem = "Detailed";
            Ui.Type(f, "txtFROMCODE", c + " | NAME " + c);
            Ui.Type(f, "txtTOCODE", t + " | NAME " + t);
            Assert.That(Dialogs.Answer(() => { Ui.Click(f, "btnOK"); Application.DoEvents(); }), Is.Empty);
            // EquivalentTo ignores order, since EMP99 and EMP100 may come back either way round.
            Assert.That(Source(Ui.Open<REPORT.ATTENDANCEFORM>(), "crptviewerAttendance").Tables[0].Rows.Cast<DataRow>().Select(r => r["Entity_Id"].ToString()), Is.EquivalentTo(new[] { c, t }));
        }

        [Test]
        public void SalaryVoucherReportSumsTheMonthsSalaryPayments()
        {
            // salary voucher (the month's SALARY payments summed) and salary slip (the month's TELRONO_EMPSS row)
            string id = Employee();
            // Two November 2026 payments, 7000 tagged SALARY and 3000 tagged Salary, make the
            // voucher's 10000 sum, so the trip type is expected to match regardless of case.
            Db.Exec("insert into PCSNP_TRIPHISTORY(TH_No,TH_Date,TH_BillToId,TH_AMOUNT,TH_TripType,TH_Type,Firm) values(@n,'2026-11-05',@i,'7000','SALARY','PAYMENT','DEMO TRANSPORT')", "@n", "P" + U(), "@i", id);
            Db.Exec("insert into PCSNP_TRIPHISTORY(TH_No,TH_Date,TH_BillToId,TH_AMOUNT,TH_TripType,TH_Type,Firm) values(@n,'2026-11-20',@i,'3000','Salary','PAYMENT','DEMO TRANSPORT')", "@n", "P" + U(), "@i", id);
            // An October payment of 900, which falls outside the month and must be left out of the
            // sum.
            Db.Exec("insert into PCSNP_TRIPHISTORY(TH_No,TH_Date,TH_BillToId,TH_AMOUNT,TH_TripType,TH_Type,Firm) values(@n,'2026-10-20',@i,'900','SALARY','PAYMENT','DEMO TRANSPORT')", "@n", "P" + U(), "@i", id);
            // Slip row for month 11 of 2026 with basic 8000, read by the SALARY SLIP option.
            Db.Exec("insert into PCSNP_EMPSS(SalEmp_Id,SalEmp_Name,SalEmp_Desg,SalEmp_BS,Sal_MonthDigit,Sal_Year) values(@i,@n,'DRIVER','8000','11','2026')", "@i", id, "@n", "NAME " + id);
            // Each entry holds the type, its report file and the expected EMPSALARY value. The
            // voucher passes the 10000 sum; the slip passes the 9500 typed into txtSalAmount.
            foreach (var k in new[] { new[] { "SALARY VOUCHER", "SALARYVOUCHERREPORT.rpt", "10000" }, new[] { "SALARY SLIP", "SALARYSLIPREPORT.rpt", "9500" } })
            {
                SALARYVOUCHER sv = Open<SALARYVOUCHER>("sALARYVOUCHERSLIPToolStripMenuItem");
                Ui.Click(sv, "pbEMPHELP");
                Pick(id);
                // Picking the employee fills the code box with its id.
                Assert.That(sv.txtEMPCODE.Text, Is.EqualTo(id));
                // A voucher date of 5 December 2026 becomes the DATE parameter 05 December 2026.
                Ui.Get<DateTimePicker>(sv, "dateVOUCHER").Value = new DateTime(2026, 12, 5);
                sv.cmbMonth.SelectedItem = "November";
                Ui.Get<ComboBox>(sv, "cmbYear").SelectedItem = "2026";
                Ui.Type(sv, "txtSalAmount", "9500");
                Ui.Get<ComboBox>(sv, "cmbTYPE").SelectedItem = k[0];
                Assert.That(Dialogs.Answer(() => { Ui.Click(sv, "btnOK"); Application.DoEvents(); }), Is.Empty, k[0]);
                ReportDocument rd = Source(Ui.Open<REPORT.SALARYVOUCHERREPORT>(), "crystalReportViewer1");
                Assert.That(rd.FileName, Does.EndWith(k[1]));
                Assert.That(rd.Tables[0].Rows.Count, Is.EqualTo(1), k[0]);
                // The single row holds SALARY 10000 for the voucher, or SalEmp_BS 8000 for the
                // slip.
                Assert.That(Convert.ToDecimal(rd.Tables[0].Rows[0][k[0] == "SALARY SLIP" ? "SalEmp_BS" : "SALARY"]), Is.EqualTo(k[0] == "SALARY SLIP" ? 8000m : 10000m));
                Assert.That(Convert.ToDecimal(rd.ParameterValues["EMPSALARY"]), Is.EqualTo(Convert.ToDecimal(k[2])), k[0]);
                // LEDGER OF, then the name, then the id in brackets, e.g. LEDGER OF NAME
                // EMPT3F9A0C(EMPT3F9A0C).
                Assert.That(rd.ParameterValues["HEADER"], Is.EqualTo("LEDGER OF NAME " + id + "(" + id + ")"));
                Assert.That(rd.ParameterValues["EMPCODE"], Is.EqualTo(id));
                Assert.That(rd.ParameterValues["EMPDESIG"], Is.EqualTo("DRIVER"));
                Assert.That(rd.ParameterValues["DATE"], Is.EqualTo("05 December 2026"));
                Assert.That(rd.ParameterValues["MONTH"], Is.EqualTo("November"));
                Assert.That(rd.ParameterValues["YEAR"], Is.EqualTo("2026"));
                // SESSION must equal label13 on the sign-in form that this Open produced.
                Assert.That(rd.ParameterValues["SESSION"], Is.EqualTo(login.label13.Text));
                Assert.That(rd.ParameterValues["FIRM"], Is.EqualTo("DEMO TRANSPORT"));
            }
        }
            /// <summary>An advance typed into the advance entry and saved.</summary>
        static void Advance(EMPLOYEEADVANCEENTRY f, string id, string amount)
        {
            // Chooses the employee by id through SelectedValue; only the save confirmation may
            // appear.
            Ui.Get<ComboBox>(f, "cmbEMPLOYEE").SelectedValue = id;
            Ui.Type(f, "txtAMOUNT", amount);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "EMPLOYEE ADVANCE SAVED SUCCESSFULLY" }));
        }

        [Test]
        public void AdvancesAreTheSalarySheetsAdvanceLessWhatItsSalaryDeducted()
        {
            string a = Employee(), b = Employee();
            EMPLOYEEADVANCEENTRY f = Open<EMPLOYEEADVANCEENTRY>("eMPLOYEEADVANCEENTRYToolStripMenuItem");
            // a gets two advances, 1000 and 500, and b gets one of 700.
            Advance(f, a, "1000");
            Advance(f, a, "500");
            Advance(f, b, "700");
            // Ordered by EmpSalId, so row 0 is a's first advance of 1000.
            DataRow r = Db.Table("select * from PCSNP_EMPSALARYSHEET where EmpId=@i and Type='Advance' order by EmpSalId", "@i", a).Rows[0];
            // EmpPId holds a's PId from the party master, as text.
            Assert.That(new[] { r["EmpName"], r["EmpPId"], r["EmpAdvance"], r["Session"], r["SubFirm"], r["Firm"] },
                Is.EqualTo(new object[] { "NAME " + a, Db.Scalar("select PId from PCSNP_PARTYMASTER where PartyId=@i", "@i", a).ToString(), 1000m, "2026-2027", "DEMO TRANSPORT", "DEMO TRANSPORT" }));
            // modify: b's advance picked from its list and raised; a's second advance deleted
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            DataGridView list = Ui.Get<DataGridView>(f, "dgvADVANCE");
            Ui.Get<ComboBox>(f, "cmbEMPLOYEE").SelectedValue = b;
            // Choosing b lists b's advances; clicking row 0 loads its 700.00 for editing.
            Ui.Call(f, "dgvADVANCE_CellClick", list, new DataGridViewCellEventArgs(1, 0));
            Assert.That(Ui.Get<TextBox>(f, "txtAMOUNT").Text, Is.EqualTo("700.00"));
            Ui.Type(f, "txtAMOUNT", "800");
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "EMPLOYEE ADVANCE UPDATED SUCCESSFULLY" }));
            Ui.Get<ComboBox>(f, "cmbEMPLOYEE").SelectedValue = a;
            // a's list shows both advances in the order saved.
            Assert.That(list.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[2].FormattedValue), Is.EqualTo(new[] { "1000.00", "500.00" }));
            // Row 1 is the 500 advance; deleting it leaves one row.
            Ui.Call(f, "dgvADVANCE_CellClick", list, new DataGridViewCellEventArgs(1, 1));
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnDELETE")), Is.EqualTo(new[] { "EMPLOYEE ADVANCE DELETED SUCCESSFULLY" }));
            Assert.That(list.Rows.Count, Is.EqualTo(1));
            // Three log rows for a: its two saves and the delete. b's update is logged under b.
            Assert.That(Db.Scalar("select count(*) from PCSNP_OPERATIONALLOG where FormName='EMPLOYEE ADVANCE' and FormTransactionNo=@i", "@i", a).ToString(), Is.EqualTo("3"));

            // the salary sheet takes them; a's salary deducts 400 of a's
            EMPLOYEESALARYENTRYFORMTWO s = Open<EMPLOYEESALARYENTRYFORMTWO>("gENERATEEMPLOYEESALARYToolStripMenuItem");
            DataGridView g = Ui.Get<DataGridView>(s, "dgvEMPLOYEESALARYENTRY");
            Assert.That(Dialogs.Answer(() => Ui.Click(s, "btnGETADVANCE")), Is.Empty);
            // The sheet's advance column shows a's remaining 1000 and b's raised 800.
            Assert.That(new[] { EmpRow(g, a).Cells[12].FormattedValue, EmpRow(g, b).Cells[12].FormattedValue }, Is.EqualTo(new[] { "1000.00", "800.00" }));
            DataGridViewRow row = EmpRow(g, a);
            // Only a's row stays ticked, so only a is paid.
            foreach (DataGridViewRow x in g.Rows) x.Cells[0].Value = x == row;
            Edit(s, g, row, 5, "30");
            // 400 typed into the advance column is the amount this salary deducts.
            Edit(s, g, row, 12, "400");
            Ui.Get<ComboBox>(s, "cmbFROMMONTH").SelectedIndex = 0;
            Ui.Get<ComboBox>(s, "cmbTOMONTH").SelectedIndex = 0;
            Assert.That(Dialogs.Answer(() => Ui.Click(s, "btnSAVE")), Is.EqualTo(new[] { "EMPLOYEE SALARY SAVED SUCCESSFULLY" }));
            Assert.That(Dialogs.Answer(() => Ui.Click(s, "btnGETADVANCE")), Is.Empty);
            // After saving, a shows 1000 less the 400 deducted, 600.00; b, not paid, still shows
            // 800.00.
            Assert.That(new[] { EmpRow(g, a).Cells[12].FormattedValue, EmpRow(g, b).Cells[12].FormattedValue }, Is.EqualTo(new[] { "600.00", "800.00" }));
        }

        [Test]
        public void AdvanceEntryRefusesNoEmployeeNoAmountAndAModifyOrDeleteWithoutAnAdvance()
        {
            string id = Employee();
            EMPLOYEEADVANCEENTRY f = Open<EMPLOYEEADVANCEENTRY>("eMPLOYEEADVANCEENTRYToolStripMenuItem");
            // Row count before the refusals; none of them may add a row.
            int rows = Convert.ToInt32(Db.Scalar("select count(*) from PCSNP_EMPSALARYSHEET"));
            Ui.Type(f, "txtAMOUNT", "100");
            Ui.Click(f, "btnSAVE");
            // An amount without an employee is EMPTY.
            Assert.That(Tip(f), Is.EqualTo("EMPTY"));
            Ui.Get<ComboBox>(f, "cmbEMPLOYEE").SelectedValue = id;
            Ui.Type(f, "txtAMOUNT", "");
            Ui.Click(f, "btnSAVE");
            // An employee with no amount is EMPTY again.
            Assert.That(Tip(f), Is.EqualTo("EMPTY"));
            Ui.Type(f, "txtAMOUNT", "0");
            Ui.Click(f, "btnSAVE");
            // A zero amount is WRONG INPUT, not EMPTY.
            Assert.That(Tip(f), Is.EqualTo("WRONG INPUT"));
            Ui.Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
            Ui.Type(f, "txtAMOUNT", "100");
            Ui.Click(f, "btnSAVE");
            // In MODIFY mode with no advance clicked in the list, save reports NOT FOUND, and so
            // does delete.
            Assert.That(Tip(f), Is.EqualTo("NOT FOUND"));
            Ui.Click(f, "btnDELETE");
            Assert.That(Tip(f), Is.EqualTo("NOT FOUND"));
            Assert.That(Db.Scalar("select count(*) from PCSNP_EMPSALARYSHEET"), Is.EqualTo(rows));
        }

        /// <summary>One month's salary parts typed into CONFIGURE EMPLOYEE SALARY and saved.</summary>
        static void Configure(CONFIGUREEMPLOYEESALARY f, string id, string said, params string[] boxValues)
        {
            // Always November 2026. said is the single dialog text expected: SAVED for a new
            // month, UPDATED for a month already configured.
            Ui.Get<ComboBox>(f, "cmbEMPLOYEE").SelectedValue = id;
            Ui.Get<ComboBox>(f, "cmbMonth").SelectedItem = "November";
            Ui.Get<ComboBox>(f, "cmbYear").SelectedItem = "2026";
            // boxValues alternate a box name and its text, e.g. txtBS, 8000, txtDA, 800, so the
            // loop steps by two and needs an even count.
            for (int i = 0; i < boxValues.Length; i += 2) Ui.Type(f, boxValues[i], boxValues[i + 1]);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { said }));
        }

        [Test]
        public void ConfiguredSalaryIsTheEmployeesSlipForThatMonth()
        {
            string a = Employee(), b = Employee();
            CONFIGUREEMPLOYEESALARY f = Open<CONFIGUREEMPLOYEESALARY>("cONFIGUREEMPLOYEESALARYToolStripMenuItem");
            // a gets txtBS, txtDA, txtHRA, txtPROTAX and txtEPF; b gets txtBS only.
            Configure(f, a, "EMPLOYEE SALARY SAVED SUCCESSFULLY", "txtBS", "8000", "txtDA", "800", "txtHRA", "1200", "txtPROTAX", "200", "txtEPF", "960");
            Configure(f, b, "EMPLOYEE SALARY SAVED SUCCESSFULLY", "txtBS", "9000");
            // a's month again: its parts are loaded, and the save updates the one row
            Ui.Get<ComboBox>(f, "cmbEMPLOYEE").SelectedValue = a;
            // Choosing a again loads its designation and the saved parts for that month.
            Assert.That(new[] { Ui.Get<TextBox>(f, "txtDESG").Text, Ui.Get<TextBox>(f, "txtBS").Text, Ui.Get<TextBox>(f, "txtHRA").Text }, Is.EqualTo(new[] { "DRIVER", "8000", "1200" }));
            // A second save of a's month reports UPDATED and still leaves one EMPSS row, now with
            // basic 8500.
            Configure(f, a, "EMPLOYEE SALARY UPDATED SUCCESSFULLY", "txtBS", "8500");
            Assert.That(Db.Scalar("select count(*) from PCSNP_EMPSS where SalEmp_Id=@i", "@i", a).ToString(), Is.EqualTo("1"));

            // Each entry holds the id and the expected basic, DA and ProTax on the slip; b's unset
            // parts come back as 0.
            foreach (var k in new[] { new[] { a, "8500", "800", "200" }, new[] { b, "9000", "0", "0" } })
            {
                SALARYVOUCHER sv = Open<SALARYVOUCHER>("sALARYVOUCHERSLIPToolStripMenuItem");
                Ui.Click(sv, "pbEMPHELP");
                Pick(k[0]);
                sv.cmbMonth.SelectedItem = "November";
                Ui.Get<ComboBox>(sv, "cmbYear").SelectedItem = "2026";
                Ui.Get<ComboBox>(sv, "cmbTYPE").SelectedItem = "SALARY SLIP";
                Assert.That(Dialogs.Answer(() => { Ui.Click(sv, "btnOK"); Application.DoEvents(); }), Is.Empty);
                ReportDocument rd = Source(Ui.Open<REPORT.SALARYVOUCHERREPORT>(), "crystalReportViewer1");
                Assert.That(rd.FileName, Does.EndWith("SALARYSLIPREPORT.rpt"));
                DataRow r = rd.Tables[0].Rows.Cast<DataRow>().Single();
                // Designation, basic and DA are compared as text, e.g. 8500 and 800 for a.
                Assert.That(new[] { r["SalEmp_Desg"], r["SalEmp_BS"], r["SalEmp_DA"] }, Is.EqualTo(new[] { "DRIVER", k[1], k[2] }), k[0]);
                Assert.That(Convert.ToDecimal(r["SalEmp_ProTax"]), Is.EqualTo(Convert.ToDecimal(k[3])));
                Assert.That(rd.ParameterValues["EMPCODE"], Is.EqualTo(k[0]));
                Assert.That(rd.ParameterValues["MONTH"], Is.EqualTo("November"));
            }
        }

        [Test]
        public void ConfigureSalaryRefusesNoEmployeeNoBasicSalaryAndAPartNotANumber()
        {
            string id = Employee();
            CONFIGUREEMPLOYEESALARY f = Open<CONFIGUREEMPLOYEESALARY>("cONFIGUREEMPLOYEESALARYToolStripMenuItem");
            Ui.Click(f, "btnSAVE");
            // No employee chosen gives EMPTY.
            Assert.That(Tip(f), Is.EqualTo("EMPTY"));
            Ui.Get<ComboBox>(f, "cmbEMPLOYEE").SelectedValue = id;
            Ui.Type(f, "txtDA", "500");
            Ui.Click(f, "btnSAVE");
            // An employee and a DA but no basic is still EMPTY, so the basic is required.
            Assert.That(Tip(f), Is.EqualTo("EMPTY"));
            Ui.Type(f, "txtBS", "8000");
            Ui.Type(f, "txtHRA", "1.2.0");
            Ui.Click(f, "btnSAVE");
            // 1.2.0 is not a number and is refused as WRONG INPUT.
            Assert.That(Tip(f), Is.EqualTo("WRONG INPUT"));
            // None of the refusals wrote an EMPSS row for the employee.
            Assert.That(Db.Scalar("select count(*) from PCSNP_EMPSS where SalEmp_Id=@i", "@i", id).ToString(), Is.EqualTo("0"));
        }
    }
}
