using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace TRANSPORTMANAGEMENTSOFTWARE.Tests
{
    [TestFixture]
    public class LoginTests
    {
        [TearDown]
        public void Close() { Ui.CloseAll(); }

        [Test]
        public void LicenceCheckAtStartOpensConfigureDatabase()
        {
            // ADM-10: the program's start with no enrolment row.
            LOGIN login = new LOGIN();
            Dialogs.Answer(() => { login.Show(); Application.DoEvents(); });
            Assert.That(Application.OpenForms.OfType<CONFIGUREDATABASE>().Count(), Is.EqualTo(1));
            Assert.That(Ui.Get<string>(login, "firm"), Is.EqualTo("DEMO TRANSPORT"), "the database was reached");
            Assert.That(Ui.Get<ComboBox>(login, "cmbSession").Items.Count, Is.EqualTo(0), "the session list stays empty");
            Assert.That(Ui.Get<Panel>(login, "panel2").Visible, Is.False);
        }

        [Test]
        public void AdminSignsInAndSeesOrganizationSessionAndUser()
        {
            // ADM-11
            LOGIN login = App.SignIn();
            Assert.That(login.Text, Does.StartWith("TELRONO->"));
            Assert.That(login.Text.Length, Is.GreaterThan("TELRONO->".Length));
            Assert.That(login.label13.Text, Is.EqualTo(Ui.Get<ComboBox>(login, "cmbSession").Text));
            Assert.That(login.lbluid.Text, Is.EqualTo("admin"));
            Assert.That(login.lbluserlevel.Text, Is.EqualTo("Admin"));
            Assert.That(login.panel2.Visible, Is.True);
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
            Assert.That(said, Is.EqualTo(new[] { "INVALID USER ID OR PASSWORD" }));
            Assert.That(login.panel2.Visible, Is.False);
        }
    }
}
