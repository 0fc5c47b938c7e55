/*
 * Tests sign-in on the main LOGIN form and what the signed-in form offers afterwards: licence
 * check, admin and user menus, refusals for wrong passwords or inactive users, password change,
 * session switch with F11, logout, the Windows menu, the vehicle-document warning, and custom
 * messages. Each test builds its own rows, usually with a short random suffix from U, so runs
 * don't collide. Most tests reach the signed-in state through App.SignIn, or by showing LOGIN,
 * calling LOGINLOAD and clicking btnLogin. Dialogs.Answer wraps every step that may raise a
 * message box; its result is compared to the exact message texts expected. Rows a test adds to
 * shared tables are deleted in finally blocks, and SHWCMSG is set back to N.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using NUnit.Framework;
using TRANSPORTMANAGEMENTSOFTWARE.CLASS;
using TRANSPORTMANAGEMENTSOFTWARE.REPORT;

namespace TRANSPORTMANAGEMENTSOFTWARE.Tests
{
    [TestFixture]
    public class LoginTests
    {
        /// <summary>
        /// NUnit runs this after every test, pass or fail, so forms a test opened are not left for
        /// the next one.
        /// </summary>
        [TearDown]
        public void Close() { Ui.CloseAll(); }

        [Test]
        public void LicenceCheckAtStartOpensConfigureDatabase()
        {
            // The program's start with no enrolment row.
            LOGIN login = new LOGIN();
            Dialogs.Answer(() => { login.Show(); Application.DoEvents(); });
            // Exactly one CONFIGUREDATABASE form must be open after the start with no enrolment
            // row.
            Assert.That(Application.OpenForms.OfType<CONFIGUREDATABASE>().Count(), Is.EqualTo(1));
            Assert.That(Ui.Get<string>(login, "firm"), Is.EqualTo("DEMO TRANSPORT"), "the database was reached");
            Assert.That(Ui.Get<ComboBox>(login, "cmbSession").Items.Count, Is.EqualTo(0), "the session list stays empty");
            Assert.That(Ui.Get<Panel>(login, "panel2").Visible, Is.False);
        }

        [Test]
        public void AdminSignsInAndSeesOrganizationSessionAndUser()
        {
            LOGIN login = App.SignIn();
            // The caption is the prefix followed by a firm name, so the second assertion checks
            // that the name part is not empty.
            Assert.That(login.Text, Does.StartWith("TELRONO->"));
            Assert.That(login.Text.Length, Is.GreaterThan("TELRONO->".Length));
            // label13 must show the same session text that cmbSession holds after sign-in.
            Assert.That(login.label13.Text, Is.EqualTo(Ui.Get<ComboBox>(login, "cmbSession").Text));
            Assert.That(login.lbluid.Text, Is.EqualTo("admin"));
            Assert.That(login.lbluserlevel.Text, Is.EqualTo("Admin"));
            Assert.That(login.panel2.Visible, Is.True);
            // A successful admin sign-in sets the Logged column of the admin row to 1; the logout
            // test later expects it back at 0.
            Assert.That(Db.Scalar("select Logged from TELRONO_LOGIN where Type='Admin'").ToString(), Is.EqualTo("1"));
        }

        [Test]
        public void WrongPasswordIsRefused()
        {
            LOGIN login = new LOGIN();
            Dialogs.Answer(() => { login.Show(); Application.DoEvents(); });
            Dialogs.Answer(() => Ui.Call(login, "LOGINLOAD"));
            Ui.Type(login, "txtUID", "admin");
            Ui.Type(login, "txtPWD", "wrong");
            var said = Dialogs.Answer(() => Ui.Click(login, "btnLogin"));
            // The only message raised is the refusal, and panel2, the signed-in area, stays
            // hidden.
            Assert.That(said, Is.EqualTo(new[] { "INVALID USER ID OR PASSWORD" }));
            Assert.That(login.panel2.Visible, Is.False);
        }
            /// <summary>
            /// Takes the first six of the 32 hex digits of a new GUID in "N" format and upper-cases
            /// them; for example a GUID starting 3f2a9c gives "3F2A9C". Tests append this to user
            /// ids, vehicle numbers, sessions and messages so rows from different runs don't clash.
            /// </summary>
            static string U() { return Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper(); }

        /// <summary>A non-admin user with the given features and permission rows.</summary>
        static string User(string[] features, params string[] menus)
        {
            // The id is "u" plus the lower-cased suffix, and the password is "pw" plus that id, so
            // callers can rebuild the password from the returned id alone.
            string uid = "u" + U().ToLower();
            // The password is stored through EDPassword.Encrypt; the password test compares the
            // stored column to Encrypt of the old text, so the same input must encrypt to the same
            // value.
            Db.Exec("insert into TELRONO_LOGIN(User_Id,Password,Type,Status,Logged) values(@u,@p,'User','Active','0')", "@u", uid, "@p", EDPassword.Encrypt("pw" + uid));
            Db.Exec("insert into PCSNP_CREATEUSER(UserId,Status) values(@u,'Active')", "@u", uid);
            // A feature row is added only when no active row for that module and the demo firm
            // exists, so repeated runs don't pile up duplicate feature rows.
            foreach (string f in features)
                if (Db.Scalar("select count(*) from TELRONO_ACTIVEFEATURE where Module_Name=@m and Active='True' and Firm='DEMO TRANSPORT'", "@m", f).ToString() == "0")
                    Db.Exec("insert into TELRONO_ACTIVEFEATURE(Module_Name,Active,Firm) values(@m,'True','DEMO TRANSPORT')", "@m", f);
            // Each menu name becomes an Active permission row with IsTrue 1; a menu left out gets
            // no row at all.
            foreach (string m in menus)
                Db.Exec("insert into PCSNP_USERPERMISSION(MenuName,IsActive,IsTrue,UserId) values(@m,'Active',1,@u)", "@m", m, "@u", uid);
            return uid;
        }

        /// <summary>
        /// Uses Available rather than Visible, so the result doesn't depend on whether the menu's
        /// drop-down is open.
        /// </summary>
        static bool Shown(LOGIN login, string item) { return Ui.Get<ToolStripMenuItem>(login, item).Available; }

        [Test]
        public void ConfigureButtonOpensConfigureDatabaseOrSyncsFeatures()
        {
            // Yes opens CONFIGUREDATABASE; No syncs features, which without internet does nothing.
            LOGIN login = new LOGIN();
            Dialogs.Answer(() => { login.Show(); Application.DoEvents(); });
            // Disposes the CONFIGUREDATABASE forms opened by the licence check at start, so the
            // Single call below sees only the one the button opens.
            foreach (CONFIGUREDATABASE atStart in Application.OpenForms.OfType<CONFIGUREDATABASE>().ToList()) atStart.Dispose();
            var said = Dialogs.Answer(() => { Ui.Click(login, "btnCONFIGURE"); Application.DoEvents(); }, "Yes");
            Assert.That(said, Is.EqualTo(new[] { "Do you want to  configure database?" }));
            CONFIGUREDATABASE cd = Application.OpenForms.OfType<CONFIGUREDATABASE>().Single();
            // The form opened by the button must be owned by LOGIN.
            Assert.That(cd.Owner, Is.SameAs(login));
            cd.Dispose();
            // The open-form count is taken before answering No, so the check below shows that No
            // opens no new form.
            int forms = Application.OpenForms.Count;
            said = Dialogs.Answer(() => { Ui.Click(login, "btnCONFIGURE"); Application.DoEvents(); }, "No");
            Assert.That(said, Is.EqualTo(new[] { "Do you want to  configure database?" }));
            Assert.That(Application.OpenForms.Count, Is.EqualTo(forms));
        }

        [Test]
        public void AdminSeesEveryMenuAndButton()
        {
            // The Admin side: MENUENABLED shows all, with the shortcut keys.
            LOGIN login = App.SignIn();
            Assert.That(Shown(login, "cREATEFIRMToolStripMenuItem") && Shown(login, "dELETEDATAToolStripMenuItem") && Shown(login, "bILTYToolStripMenuItem"), Is.True);
            Assert.That(Ui.Get<Button>(login, "btnBILTY").Enabled, Is.True);
            // Admin sign-in gives the BILTY menu the Ctrl+F1 shortcut; after logout it must be
            // Keys.None again.
            Assert.That(Ui.Get<ToolStripMenuItem>(login, "bILTYToolStripMenuItem").ShortcutKeys, Is.EqualTo(Keys.Control | Keys.F1));
        }

        [Test]
        public void NonAdminUserSeesOnlyPermittedMenus()
        {
            // PCSNP_USERPERMISSION rows decide, for the modules active for the firm.
            string uid = User(new[] { "cmpm", "cf", "bty" }, "COMPANY MODIFICATION", "BILTY");
            // An explicit InActive permission row for CREATE FIRM, so the test covers both a
            // refused row and a missing row (CREATE USER).
            Db.Exec("insert into PCSNP_USERPERMISSION(MenuName,IsActive,IsTrue,UserId) values('CREATE FIRM','InActive',0,@u)", "@u", uid);
            LOGIN login = App.SignIn(uid, "pw" + uid);
            Assert.That(login.lbluserlevel.Text, Is.EqualTo("User"));
            Assert.That(Shown(login, "cOMPANYMODIFICATIONToolStripMenuItem"), Is.True);
            // A permitted menu also gets its shortcut for a plain user, here Alt+M.
            Assert.That(Ui.Get<ToolStripMenuItem>(login, "cOMPANYMODIFICATIONToolStripMenuItem").ShortcutKeys, Is.EqualTo(Keys.Alt | Keys.M));
            Assert.That(Shown(login, "bILTYToolStripMenuItem"), Is.True);
            Assert.That(Ui.Get<Button>(login, "btnBILTY").Enabled, Is.True);
            Assert.That(Shown(login, "cREATEFIRMToolStripMenuItem"), Is.False, "permission False");
            Assert.That(Shown(login, "cREATEUSERToolStripMenuItem"), Is.False, "no permission row");
            // No SALE ENTRY permission was given, so its button is disabled.
            Assert.That(Ui.Get<Button>(login, "btnSALEENTRY").Enabled, Is.False);
            // Logout stays available though the user has no permission row for it.
            Assert.That(Shown(login, "lOGOUTToolStripMenuItem"), Is.True);
        }

        [Test]
        public void InactiveUserIsRefused()
        {
            // the admin sets the user InActive in CREATE USER
            string uid = User(new string[0]);
            LOGIN admin = App.SignIn();
            CREATEUSER cu = null;
            Dialogs.Answer(() => { Ui.Click(admin, "cREATEUSERToolStripMenuItem"); cu = Ui.Open<CREATEUSER>(); });
            DataGridView users = Ui.Get<DataGridView>(cu, "dgvUSER");
            // Finds the grid row whose first column shows the new user id; First throws if the
            // user is not listed.
            int row = users.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].FormattedValue.ToString() == uid).Index;
            // Clicking a cell in column 2 of that row must raise no message box and flip the
            // status shown in column 1 and stored in PCSNP_CREATEUSER to InActive.
            Assert.That(Dialogs.Answer(() => Ui.Call(cu, "dgvUSER_CellContentClick", users, new DataGridViewCellEventArgs(2, row))), Is.Empty);
            Assert.That(users.Rows[row].Cells[1].FormattedValue, Is.EqualTo("InActive"));
            Assert.That(Db.Scalar("select Status from PCSNP_CREATEUSER where UserId=@u", "@u", uid), Is.EqualTo("InActive"));
            LOGIN login = new LOGIN();
            Dialogs.Answer(() => { login.Show(); Application.DoEvents(); });
            Dialogs.Answer(() => Ui.Call(login, "LOGINLOAD"));
            Ui.Type(login, "txtUID", uid);
            Ui.Type(login, "txtPWD", "pw" + uid);
            // The password typed is the correct one, so the refusal comes from the status alone.
            Assert.That(Dialogs.Answer(() => Ui.Click(login, "btnLogin")), Is.EqualTo(new[] { "USER IS INACTIVE" }));
            Assert.That(login.panel2.Visible, Is.False);
        }

        [Test]
        public void ChangedPasswordTakesOverAtTheNextSignIn()
        {
            // a wrong old password is refused; the next sign-in takes the new one and refuses the old
            string uid = User(new[] { "cpwd" }, "CHANGE PASSWORD");
            LOGIN login = App.SignIn(uid, "pw" + uid);
            CHANGEPASSWORD f = null;
            Assert.That(Dialogs.Answer(() => { Ui.Click(login, "cHANGEPASSWORDToolStripMenuItem"); f = Ui.Open<CHANGEPASSWORD>(); }), Is.Empty);
            // The form opens with the signed-in user's id already filled in.
            Assert.That(Ui.Get<TextBox>(f, "txtUSERID").Text, Is.EqualTo(uid));
            Ui.Type(f, "txtOLDPASSWORD", "wrong");
            Ui.Type(f, "txtNEWPASSWORD", "new" + uid);
            Ui.Type(f, "txtCONFIRMPASSWORD", "new" + uid);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.Empty, "refused at the tooltip");
            // After the refused save, the stored password is still the encrypted original.
            Assert.That(Db.Scalar("select Password from TELRONO_LOGIN where User_Id=@u", "@u", uid), Is.EqualTo(EDPassword.Encrypt("pw" + uid)));
            Ui.Type(f, "txtOLDPASSWORD", "pw" + uid);
            Assert.That(Dialogs.Answer(() => Ui.Click(f, "btnSAVE")), Is.EqualTo(new[] { "PASSWORD CHANGED SUCCESSFULLY" }));

            login = new LOGIN();
            Dialogs.Answer(() => { login.Show(); Application.DoEvents(); });
            Dialogs.Answer(() => Ui.Call(login, "LOGINLOAD"));
            Ui.Type(login, "txtUID", uid);
            Ui.Type(login, "txtPWD", "pw" + uid);
            // A fresh LOGIN refuses the old password, and the sign-in below with the new one must
            // succeed.
            Assert.That(Dialogs.Answer(() => Ui.Click(login, "btnLogin")), Is.EqualTo(new[] { "INVALID USER ID OR PASSWORD" }));
            Assert.That(App.SignIn(uid, "new" + uid).lbluid.Text, Is.EqualTo(uid));
        }

        [Test]
        public void F11SwitchesTheSession()
        {
            // F11 closes the screens, CHOOSEFIRM hides the menus; Enter on a session sets it; closing brings the menus back.
            string ssn = "19" + new Random().Next(10, 99) + "-" + U().Substring(0, 4);
            // The session is removed in finally so it never shows in the session list of later
            // tests.
            Db.Exec("insert into PCSNP_SESSION(Session,StartDate,EndDate,SsnType,FileName,Status,Firm) values(@s,'2019-04-01','2020-03-31','AS','TRANSPORTMANAGEMENTSOFTWARE','False','DEMO TRANSPORT')", "@s", ssn);
            try
            {
                LOGIN login = App.SignIn();
                // A CREATEROUTE screen is opened first so F11 has a screen to close.
                Dialogs.Answer(() => Ui.Click(login, "cREATEROUTEToolStripMenuItem"));
                Dialogs.Answer(() => { Ui.Call(login, "LOGIN_KeyDown", login, new KeyEventArgs(Keys.F11)); Application.DoEvents(); });
                Assert.That(Application.OpenForms.OfType<CREATEROUTE>().Count(), Is.EqualTo(0), "open screens are closed");
                CHOOSEFIRM cf = Ui.Open<CHOOSEFIRM>();
                Assert.That(Shown(login, "cREATEFIRMToolStripMenuItem"), Is.False, "menus hidden while choosing");
                DataGridView grid = Ui.Get<DataGridView>(cf, "dgvFirm");
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == ssn);
                // Clearing the selection before selecting the row makes sure Enter acts on the new
                // session and not on a row selected by default.
                grid.ClearSelection();
                row.Selected = true;
                Dialogs.Answer(() => { Ui.Call(cf, "dgvFirm_KeyDown", grid, new KeyEventArgs(Keys.Enter)); Application.DoEvents(); });
                Assert.That(login.label13.Text, Is.EqualTo(ssn));
                // After the switch the caption is back to the prefix and the demo firm's name.
                Assert.That(login.Text, Is.EqualTo("TELRONO->DEMO TRANSPORT"));
                // Either a disposed or a hidden CHOOSEFIRM form counts as closed.
                Assert.That(cf.IsDisposed || !cf.Visible, Is.True);
                Assert.That(Shown(login, "cREATEFIRMToolStripMenuItem"), Is.True, "menus back");
                CREATEROUTE f = null;
                Dialogs.Answer(() => { Ui.Click(login, "cREATEROUTEToolStripMenuItem"); f = Ui.Open<CREATEROUTE>(); });
                // After the switch, screens open again as before.
                Assert.That(f.Visible, Is.True);
            }
            finally { Db.Exec("delete from PCSNP_SESSION where Session=@s", "@s", ssn); }
        }

        [Test]
        public void LogoutByKeyMenuAndButton()
        {
            // Alt+L, the menu item and the button each log out.
            foreach (Action<LOGIN> logout in new Action<LOGIN>[] {
                l => Ui.Call(l, "LOGIN_KeyDown", l, new KeyEventArgs(Keys.Alt | Keys.L)),
                l => Ui.Click(l, "lOGOUTToolStripMenuItem"),
                l => Ui.Click(l, "btnLOGOUT") })
            {
                LOGIN login = App.SignIn();
                Dialogs.Answer(() => Ui.Click(login, "cREATEROUTEToolStripMenuItem"));
                // Logging out must raise no message box.
                Assert.That(Dialogs.Answer(() => logout(login)), Is.Empty);
                Assert.That(Db.Scalar("select Logged from TELRONO_LOGIN where Type='Admin'").ToString(), Is.EqualTo("0"));
                Assert.That(login.Text, Is.EqualTo("Sutra TMS-TELRONO TECH"));
                Assert.That(Ui.Get<Panel>(login, "panel1").Visible && !login.panel2.Visible, Is.True);
                Assert.That(Application.OpenForms.OfType<CREATEROUTE>().Count(), Is.EqualTo(0));
                // Logout clears the shortcut keys that sign-in set.
                Assert.That(Ui.Get<ToolStripMenuItem>(login, "bILTYToolStripMenuItem").ShortcutKeys, Is.EqualTo(Keys.None));
                // The private textuid field is emptied, so no user id carries over to the next
                // sign-in.
                Assert.That(Ui.Get<string>(login, "textuid"), Is.Empty);
            }
        }

        [Test]
        public void WindowsMenuListsOpenScreensAndBringsOneBack()
        {
            LOGIN login = App.SignIn();
            Dialogs.Answer(() => Ui.Click(login, "cREATEROUTEToolStripMenuItem"));
            Dialogs.Answer(() => Ui.Click(login, "oTHERMASTERToolStripMenuItem"));
            CREATEROUTE route = Ui.Open<CREATEROUTE>();
            OTHERMASTER other = Ui.Open<OTHERMASTER>();
            ToolStripMenuItem windows = Ui.Get<ToolStripMenuItem>(login, "windowsToolStripMenuItem");
            // The Windows menu holds one item per open screen, titled with that screen's caption.
            var texts = windows.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToList();
            Assert.That(texts, Does.Contain(route.Text).And.Contain(other.Text));
            route.WindowState = FormWindowState.Minimized;
            Application.DoEvents();
            // Clicking the minimized screen's item in the Windows menu must restore it to Normal.
            windows.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == route.Text).PerformClick();
            Application.DoEvents();
            Assert.That(route.WindowState, Is.EqualTo(FormWindowState.Normal));
            other.Close();
            Application.DoEvents();
            Assert.That(windows.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text), Does.Not.Contain(other.Text), "a closed screen leaves the list");

            // A side button of a screen already open brings that screen back.
            Dialogs.Answer(() => Ui.Click(login, "btnTRIPHISTORYOTHER"));
            OUTWARDTRIPHISTORY_OTHER_ trip = Ui.Open<OUTWARDTRIPHISTORY_OTHER_>();
            Dialogs.Answer(() => Ui.Click(login, "oTHERMASTERToolStripMenuItem"));
            other = Ui.Open<OTHERMASTER>();
            // Waits up to 40 rounds of 50 ms, about two seconds, pumping messages until
            // OTHERMASTER takes the focus.
            for (int i = 0; i < 40 && !other.ContainsFocus; i++) { System.Threading.Thread.Sleep(50); Application.DoEvents(); }
            // The trip-history screen must first have lost the focus, so the check at the end
            // shows that the side button brought it back.
            Assert.That(trip.ContainsFocus, Is.False);
            Dialogs.Answer(() => Ui.Click(login, "btnTRIPHISTORYOTHER"));
            for (int i = 0; i < 40 && !trip.ContainsFocus; i++) { System.Threading.Thread.Sleep(50); Application.DoEvents(); }
            Assert.That(trip.ContainsFocus, Is.True);
        }

        [Test]
        public void VehicleDocumentAlertShowsAndOpensTheExpiredList()
        {
            // The check the timer runs; the warning opens VEHICLEEXPIREDDOCUMENTFORM.
            string vno = "UP32" + U();
            Db.Exec("insert into PCSNP_VEHICLEMASTER(VEHICLENO,VEHICLETYPE,VEHICLEOWNER,VEHICLESTATUS,INSREGDATE) values(@v,'TRUCK','OWNER','Active',@d)", "@v", vno, "@d", DateTime.Today.AddDays(-3));
            try
            {
                LOGIN login = App.SignIn();
                // Calls the timer's tick handler directly instead of waiting for the timer.
                Ui.Call(login, "vehicleexpiretimer_Tick", login, EventArgs.Empty);
                // A vehicle whose INSREGDATE is three days past makes the warning label visible.
                Assert.That(Ui.Get<Label>(login, "lblWarning").Visible, Is.True);
                Dialogs.Answer(() => { Ui.Click(login, "lblWarning"); Application.DoEvents(); });
                VEHICLEEXPIREDDOCUMENTFORM f = Ui.Open<VEHICLEEXPIREDDOCUMENTFORM>();
                // The viewer's ReportSource is cast to ReportDocument to read which report was
                // loaded and what text it holds.
                ReportDocument rd = (ReportDocument)Ui.Get<CrystalDecisions.Windows.Forms.CrystalReportViewer>(f, "crystalReportViewer1").ReportSource;
                Assert.That(rd.FileName, Does.EndWith("VEHICLEEXPIREDDOCUMENTREPORT.rpt"));
                // The report text must name the test vehicle and the insurance document.
                Assert.That(rd.ContentText, Does.Contain(vno).And.Contain("INSURANCE"));
            }
            finally { Db.Exec("delete from PCSNP_VEHICLEMASTER where VEHICLENO=@v", "@v", vno); }
        }

        [Test]
        public void CustomMessagesShowAsToastsAtSignIn()
        {
            // SHWCMSG=N, so each current message is a toast; an expired one is not.
            string msg = "Renew permits " + U(), old = "Old notice " + U();
            // The message holds a backslash and n as two characters; the assertion below expects a
            // real line break there, and the cleanup matches it with LIKE on the prefix because of
            // this suffix.
            Db.Exec("insert into PCSNP_CUSTOMMESSAGE(MESSAGE,STATUS,VALIDDATE) values(@m,'C',@d)", "@m", msg + "\\nby Friday", "@d", DateTime.Today.AddDays(5));
            Db.Exec("insert into PCSNP_CUSTOMMESSAGE(MESSAGE,STATUS,VALIDDATE) values(@m,'C',@d)", "@m", old, "@d", DateTime.Today.AddDays(-1));
            try
            {
                App.SignIn();
                // Collects the message text of every open ToastForm.
                var toasts = Application.OpenForms.OfType<ToastForm>().Select(t => Ui.Get<Label>(t, "lblMessage").Text).ToList();
                // The joined toast texts are the failure message, so a failed run shows what was
                // actually shown.
                Assert.That(toasts.Any(t => t.Contains(msg + Environment.NewLine + "by Friday")), Is.True, string.Join(" | ", toasts));
                Assert.That(toasts.Any(t => t.Contains(old)), Is.False);
            }
            finally { Db.Exec("delete from PCSNP_CUSTOMMESSAGE where MESSAGE like @m or MESSAGE=@o", "@m", msg + "%", "@o", old); }
        }

        [Test]
        public void CustomMessageDialogAtSignInWhenSet()
        {
            // SHWCMSG=Y, so one CUSTOMMESSAGE dialog shows the current messages instead of toasts; an expired one is left out.
            string msg = "Renew permits " + U(), other = "Pay road tax " + U(), old = "Old notice " + U();
            Db.Exec("insert into PCSNP_CUSTOMMESSAGE(MESSAGE,STATUS,VALIDDATE) values(@m,'C',@d)", "@m", msg + "\\nby Friday", "@d", DateTime.Today.AddDays(5));
            // A valid date of today still counts as current, while yesterday's message is left
            // out.
            Db.Exec("insert into PCSNP_CUSTOMMESSAGE(MESSAGE,STATUS,VALIDDATE) values(@m,'C',@d)", "@m", other, "@d", DateTime.Today);
            Db.Exec("insert into PCSNP_CUSTOMMESSAGE(MESSAGE,STATUS,VALIDDATE) values(@m,'C',@d)", "@m", old, "@d", DateTime.Today.AddDays(-1));
            // SHWCMSG is switched to Y here and back to N in finally, since the toast test expects
            // N.
            BillingTests.SetIni("SHWCMSG", "Y");
            try
            {
                App.SignIn();
                // With SHWCMSG set to Y, no toasts open at all.
                Assert.That(Application.OpenForms.OfType<ToastForm>().Count(), Is.EqualTo(0));
                string shown = Ui.Get<TextBox>(Ui.Open<CUSTOMMESSAGE>(), "txtMESSAGE").Text;
                Assert.That(shown, Does.Contain(msg + Environment.NewLine + "by Friday").And.Contain(other));
                Assert.That(shown, Does.Not.Contain(old));
            }
            finally
            {
                BillingTests.SetIni("SHWCMSG", "N");
                Db.Exec("delete from PCSNP_CUSTOMMESSAGE where MESSAGE like @m or MESSAGE in (@t,@o)", "@m", msg + "%", "@t", other, "@o", old);
            }
        }
    }
}
