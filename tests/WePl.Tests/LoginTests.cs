/*
 * Tests program start and login. Each test launches the main form either without arguments,
 * filling in the login dialog, or with an argument built from user, password and wedding. The
 * checks cover which user and wedding end up in Globals, the message and dialog behaviour after a
 * refused login, and the notice shown right after a successful one.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Torvovio.Forms;
using Xunit;
using ZennoLin;

namespace WePl.Tests
{
    /// <summary>
    /// Start und Anmeldung: Login-Dialog, Kommandozeile "-U-P-W", Abweisungen, Hinweise von Form1 danach
    /// </summary>
    public class LoginTests : WeplTest
    {
        [Fact]
        public void TypedLogin_TakesTheUserOfTheChosenWedding_WhenTheNameIsTwice()
        {
            int Other = NewWedding();
            int OtherUser = Db.NewUser(UserName, "anders", Other, Permissions.GetPermissionsNewUserAsAdmin());
            Form1 Main = Launch();
            Login Dlg = Ui.WaitForm<Login>();
            Ui.Call(() =>
            {
                Assert.Contains(Db.Scalar("SELECT name FROM global_weddings WHERE id = " + Other), Ui.Get<TorvovioDropDown>(Dlg, "cmbWedding").Items.Cast<string>());
                Ui.Get<TorvovioTextBox>(Dlg, "txtUserName").Text = UserName;
                Ui.Get<TorvovioTextBox>(Dlg, "txtPassword").Text = "anders";
                // The same user name exists in two weddings with different passwords; the combo
                // index comes from the dialog's Wedding_ID list, so the entry is chosen by wedding
                // id.
                Ui.Get<TorvovioDropDown>(Dlg, "cmbWedding").SelectedIndex = Ui.Get<ArrayList>(Dlg, "Wedding_ID").IndexOf(Other);
            });
            Ui.Click(Dlg, "Btn_Login");
            WaitIdle(Main);

            Assert.Equal(OtherUser, Globals.User.Id);
            Assert.Equal(Other, Globals.Wedding.Id);
            // Login must set the chosen user's lastlogin to today; only the date part is compared.
            Assert.Equal(System.DateTime.Now.Date, System.Convert.ToDateTime(Db.Scalar("SELECT lastlogin FROM global_user WHERE id = " + OtherUser)).Date);
        }

        [Theory]
        [InlineData("user", Globals.MSG_LOGIN_WRONGUSER)]
        [InlineData("password", Globals.MSG_LOGIN_WRONGPW)]
        [InlineData("wedding", Globals.MSG_LOGIN_WRONGWEDDING)]
        [InlineData("disabled", Globals.MSG_USERDEACTIVE)]
        [InlineData("demo", Globals.MSG_LOGIN_DEMOEXPIRED)]
        public void Refused_WithTheProgramsMessage_DialogStays_CancelEndsTheProgram(string Case, string Message)
        {
            string Name = UserName, Pw = Password;
            int Wedding = WeddingId;
            if (Case == "user") Name = Db.Name("niemand");
            if (Case == "password") Pw = "falsch";
            if (Case == "wedding") Wedding = NewWedding();
            if (Case == "disabled")
            {
                Name = Db.Name("gesperrt");
                // The first permission character is replaced by '0'; the expected message for this
                // case is MSG_USERDEACTIVE.
                Db.NewUser(Name, Pw, WeddingId, "0" + Permissions.GetPermissionsNewUserAsAdmin().Substring(1));
            }
            if (Case == "demo")
            {
                Wedding = NewWedding(true, 8);
                Name = Db.Name("demo");
                Db.NewUser(Name, Pw, Wedding, Permissions.GetPermissionsNewUserAsAdmin());
            }

            Form1 Main = Launch(Arg(Name, Pw, Wedding));
            // The refusal message comes first; once it is answered, the login dialog is still
            // open.
            Assert.Equal(Message, Ui.Answer());
            Login Dlg = Ui.WaitForm<Login>();

            // Cancelling must dispose the main form and leave no login dialog open.
            Ui.Click(Dlg, "Btn_Cancel");
            Ui.WaitUntil(() => Ui.Call(() => Main.IsDisposed));
            Assert.Empty(Ui.OpenForms().OfType<Login>());
        }

        [Theory]
        [InlineData(false, "Du befindest dich im Demomodus.")]
        [InlineData(true, "Es gibt Hochzeiten, deren Testzeitraum abgelaufen ist.")]
        public void AfterLogin_DemoWeddingNotice_And_SuperAdminsExpiredDemosNotice(bool SuperAdmin, string Notice)
        {
            NewWedding(true, 10);
            // The super admin logs into the test's own wedding and gets the expired-demos notice,
            // while the plain admin logs into a new demo wedding and gets the demo-mode notice;
            // only the start of the notice is compared.
            int Wedding = SuperAdmin ? WeddingId : NewWedding(true, 1);
            string Name = Db.Name("login");
            Db.NewUser(Name, Password, Wedding, SuperAdmin ? Db.SuperAdmin : Permissions.GetPermissionsNewUserAsAdmin());

            Form1 Main = Launch(Arg(Name, Password, Wedding));
            Assert.StartsWith(Notice, Ui.Answer());
            WaitIdle(Main);
            Assert.Equal(Wedding, Globals.Wedding.Id);
        }
    }
}
