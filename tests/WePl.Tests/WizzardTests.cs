/*
 * Runs the wizard dialogs end to end: new wedding, registration key, password reset, user
 * registration, and adding, editing and cancelling a user. Each flow is opened from the login
 * dialog, the master data window or the status bar. The helpers fill page fields by their field
 * names through reflection and press "Weiter". Next waits until the headline shows the expected
 * page, while NextRefused returns the text of the message that stops the wizard. Results are
 * checked in the database rows and in the mail file. Tests share the database, the Globals state
 * and that one mailbox file, so mail checks only search within it.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZennoLin;

namespace WePl.Tests
{
    /// <summary>Die Assistenten (Wizzard und seine Seiten); Mails landen im Postfach des Mail-Stellvertreters</summary>
    public class WizzardTests : WeplTest
    {
        /// <summary>
        /// The key that the product key page answers with MSG_KEY_DEMOKEY; it is used to get
        /// through that page without a real licence.
        /// </summary>
        private const string DemoKey = "00000-00000-00000-00000-00000";

        /// <summary>
        /// The headline label is the only thing the helpers use to tell which page is showing.
        /// </summary>
        private static string Title(Wizzard W) => Ui.Call(() => Ui.Get<Label>(W, "HeadLine").Text);
        /// <summary>
        /// The whole file is read each time; tests search it with Contains or a regex and never
        /// compare it as a whole.
        /// </summary>
        private static string Mails() => File.ReadAllText("/tmp/wepl-mailbox.txt");
        /// <summary>
        /// TextBoxBase covers plain, masked and rich text boxes alike, so one helper fills every
        /// kind of text field.
        /// </summary>
        private static void Set(object Page, string Field, string Text) => Ui.Call(() => Ui.Get<TextBoxBase>(Page, Field).Text = Text);
        private static void Select(object Page, string Field, int Index) => Ui.Call(() => Ui.Get<ComboBox>(Page, Field).SelectedIndex = Index);
        /// <summary>
        /// The position of the wedding id in the page's Wedding_ID list is used as the combo index,
        /// so the combo items are taken to be in the same order; an unknown id gives -1.
        /// </summary>
        private static int IndexOf(object Page, int WeddingId) => Ui.Get<ArrayList>(Page, "Wedding_ID").IndexOf(WeddingId);

        /// <summary>klickt, sobald der Button bedienbar ist (nach einer Meldung: ihr Klick ist fertig)</summary>
        private static void Press(object Form, string Button)
        {
            // The button is looked up once; after a message box the wait on CanSelect keeps the
            // click from landing while the form cannot take it yet.
            Button b = Ui.Get<Button>(Form, Button);
            Ui.WaitUntil(() => Ui.Call(() => b.CanSelect));
            // The click is only posted, so Press returns before the handler has run; callers wait
            // for a title or a message afterwards.
            Ui.Click(Form, Button);
        }

        /// <summary>"Weiter", dann die Seite mit dem Titel</summary>
        private static void Next(Wizzard W, string Page) { Press(W, "Btn_Next"); Ui.WaitUntil(() => Title(W) == Page); }

        /// <summary>"Weiter", dann eine Meldung: ihr Text</summary>
        private static string NextRefused(Wizzard W) { Press(W, "Btn_Next"); return Ui.Answer(); }

        /// <summary>verlässt das Feld wie ein Klick woandershin</summary>
        private static void Leave(Wizzard W, object Page, string Field) => Ui.Post(() => { Ui.Get<Control>(Page, Field).Select(); W.Btn_Next.Select(); });

        /// <summary>lässt einen Produktschlüssel prüfen: die Meldung</summary>
        private static string Key(Wizzard W, string Key)
        {
            // The product key page has its own Btn_Next, which checks the key; the wizard's
            // Btn_Next only moves between pages.
            Wizzard_Productkey Page = Ui.Get<Wizzard_Productkey>(W, "ProductKey");
            Ui.Call(() => Page.Txt_ProductKey.Text = Key);
            Press(Page, "Btn_Next");
            return Ui.Answer();
        }

        private static void FillUser(object Page, string Name, string Pw, string Email)
        {
            // Both password boxes get the same value, so no mismatch message comes up.
            Set(Page, "txtUserName", Name);
            Set(Page, "txtPassword", Pw);
            Set(Page, "txtPassword2", Pw);
            Set(Page, "txtEmail", Email);
            // Group index 2 is stored as "Familie", as the registration test shows.
            Select(Page, "cmbGroup", 2);
        }

        /// <summary>Hauptfenster ohne Anmeldung: der Anmeldedialog</summary>
        private static Login OpenLogin()
        {
            // Form1 without arguments opens the login dialog; it is posted so the test thread is
            // not blocked while that dialog runs.
            Ui.Post(() => new Form1(new string[0]).Show());
            return Ui.WaitForm<Login>();
        }

        private static Wizzard FromLogin(string Link)
        {
            Ui.ClickLink(OpenLogin(), Link);
            return Ui.WaitForm<Wizzard>();
        }

        private Wizzard FromMasterData(string Button)
        {
            // Start() logs in and returns the main window; its link opens the master data window,
            // whose button starts the wizard.
            Ui.ClickLink(Start(), "UserPermissionsLink");
            Press(Ui.WaitForm<MasterDataAdmin>(), Button);
            return Ui.WaitForm<Wizzard>();
        }

        /// <summary>"neue Hochzeit" mit dem Demo-Schlüssel bis zur Übersicht</summary>
        private static void NewWeddingUpToOverview(Wizzard W, string Name, string User)
        {
            // With the demo key accepted, "Weiter" leads straight to the wedding details.
            Assert.Equal(Globals.MSG_KEY_DEMOKEY, Key(W, DemoKey));
            Next(W, "Hochzeitsdaten bearbeiten");
            Wizzard_WeddingDetails Details = Ui.Get<Wizzard_WeddingDetails>(W, "WeddingDetails");
            foreach (string Field in new[] { "Txt_Sign", "Txt_Standesamt", "Txt_Church", "Txt_Party" }) Set(Details, Field, "wiz " + Field);
            Set(Details, "Txt_Name", Name);
            // The date pickers still hold today's date, so the first "Weiter" is refused with this
            // message.
            Assert.Contains("Das Datum von heute ist ungültig", NextRefused(W));
            Ui.Call(() =>
            {
                // The civil ceremony is 60 days ahead; the task-due check in the first test
                // computes from this same date.
                Details.Dtm_StandesamtDate.Value = DateTime.Today.AddDays(60);
                Details.Dtm_ChurchDate.Value = DateTime.Today.AddDays(61);
                Details.Dtm_PartyDate.Value = DateTime.Today.AddDays(61);
            });
            Next(W, "Einstellungen der Hochzeit");
            // The guest-age option is switched on before going on to the user page.
            Ui.Call(() => Ui.Get<Wizzard_WeddingOptions>(W, "WeddingOptions").chkNeedGuestAge.Checked = true);
            Next(W, "Benutzerdaten");
            FillUser(Ui.Get<object>(W, "NewUserDetails"), User, "paar1", User + "@example.org");
            Next(W, "Übersicht");
        }

        [Fact]
        public void NewWedding_FromLogin_ShortNameTakenRefused_SavedAsDemoWithAdminTasksMails_ThenLogsIn()
        {
            // The name of the wedding the test already owns, used to make the wizard refuse a
            // duplicate name.
            string Taken = Db.Scalar("SELECT name FROM global_weddings WHERE id = " + WeddingId);
            string Name = Db.Name("wiz"), User = Db.Name("wizpaar");
            Login Dialog = OpenLogin();
            Ui.ClickLink(Dialog, "lnkWeddingAdd");
            Wizzard W = Ui.WaitForm<Wizzard>();
            NewWeddingUpToOverview(W, Taken, User);
            Assert.Equal(Globals.MSG_WEDDADD_WEDDALREADYEXIST, NextRefused(W));
            // The refused attempt leaves only the original wedding with that name.
            Assert.Equal("1", Db.Scalar("SELECT COUNT(*) FROM global_weddings WHERE name = '" + Taken + "'"));
            Press(W, "Btn_Close");
            // Answering Yes to the abort question closes the wizard, and the login dialog reloads.
            Ui.Answer(DialogResult.Yes);
            Ui.WaitUntil(() => !Ui.Call(() => W.Modal));   // ShowDialog ist zurück, der Anmeldedialog hat neu geladen

            // A second run through the same login dialog with a fresh name, which this time is
            // saved.
            Ui.ClickLink(Dialog, "lnkWeddingAdd");
            W = Ui.WaitForm<Wizzard>();
            NewWeddingUpToOverview(W, Name, User);
            Next(W, "Fertig");
            // The id is read once the "Fertig" page is shown, so the wedding row exists before
            // Btn_Finish is pressed.
            int Id = Convert.ToInt32(Db.Scalar("SELECT id FROM global_weddings WHERE name = '" + Name + "'"));
            Weddings.Add(Id);
            Press(W, "Btn_Finish");
            // After finishing, the login dialog selects the new wedding in its combo box.
            Ui.WaitUntil(() => Ui.Call(() => Ui.Get<ComboBox>(Dialog, "cmbWedding").Text) == Name);   // die neue ist gewählt

            // The demo key leaves the wedding flagged as demo.
            Assert.Equal("true|1", Db.Scalar("SELECT CONCAT(demo,'|',settings) FROM global_weddings WHERE id = " + Id));
            Assert.Equal("3", Db.Scalar("SELECT COUNT(*) FROM wepl_dates WHERE id_wedding = " + Id));
            // Passwords are stored as MD5 hashes, and the first user of a new wedding gets the
            // new-admin permission preset.
            Assert.Equal(Globals.GetMD5Hash("paar1") + "|" + Permissions.GetPermissionsNewUserAsAdmin(),
                Db.Scalar("SELECT CONCAT(password,'|',permissions) FROM global_user WHERE name = '" + User + "' AND id_wedding = " + Id));
            // Vorlagen: Fälligkeit vom Standesamt um (due - 1999-12-01) zurückgerechnet
            Assert.Equal(Db.Scalar("SELECT COUNT(*) FROM wepl_tasks WHERE id_wedding = 0"), Db.Scalar("SELECT COUNT(*) FROM wepl_tasks t JOIN wepl_tasks v ON v.id_wedding = 0 AND v.task = t.task WHERE t.id_wedding = "
                + Id + " AND DATEDIFF('" + Globals.DateTimeMySql(DateTime.Today.AddDays(60)) + "', t.due) = DATEDIFF(v.due, '1999-12-01')"));
            // The subject here ends in ": ", unlike the registration mails for added or registered
            // users.
            Assert.Contains("To: " + User + "@example.org\nSubject: Deine Registrierung: \n", Mails());
            Assert.Contains("Subject: Eine neue Hochzeit wurde angelegt.\n\nEine neue Hochzeit wurde angelegt.\nHochzeit: " + Name + "\n", Mails());

            Set(Dialog, "txtUserName", User);
            Set(Dialog, "txtPassword", "paar1");
            Press(Dialog, "Btn_Login");
            // Logging into a demo wedding shows a message containing "Demomodus", which must be
            // answered before the login finishes.
            Assert.Contains("Demomodus", Ui.Answer());
            Ui.WaitUntil(() => Globals.User.Name == User && Globals.Wedding.Id == Id);
        }

        [Fact]
        public void NewWedding_AFailingStepAfterTheWeddingIsSaved_LeavesNoRowsBehind()
        {
            string Name = Db.Name("wizfehl"), User = Db.Name("wizfehlpaar");
            // The highest wedding id before the test; the wepl_dates count at the end looks only
            // at ids above it, since the failed wedding's id is not known.
            string Before = Db.Scalar("SELECT MAX(id) FROM global_weddings");
            Wizzard W = FromLogin("lnkWeddingAdd");
            NewWeddingUpToOverview(W, Name, User);
            // Renaming the table back in finally restores it even when the press or the answer
            // throws, so later tests still find it.
            Db.Exec("RENAME TABLE wepl_tasks TO wepl_tasks_weg");   // die Vorlagen lassen sich nicht lesen
            try
            {
                Press(W, "Btn_Next");
                // The message is answered whatever it says; only the rows left behind are checked.
                Ui.Answer();
            }
            finally
            {
                Db.Exec("RENAME TABLE wepl_tasks_weg TO wepl_tasks");
            }
            // Wedding, user and date rows must all be gone, so the whole save is undone together.
            Assert.Equal("0|0|0", Db.Scalar("SELECT CONCAT_WS('|',(SELECT COUNT(*) FROM global_weddings WHERE name = '" + Name + "'),(SELECT COUNT(*) FROM global_user WHERE name = '"
                + User + "'),(SELECT COUNT(*) FROM wepl_dates WHERE id_wedding > " + Before + "))"));
        }

        [Fact]
        public void WeplRegister_DemoKeyKeepsTrial_UnknownKeyRefused()
        {
            int Demo = NewWedding(Demo: true);
            string User = Db.Name("wizdemo");
            Db.NewUser(User, Password, Demo, Permissions.GetPermissionsNewUserAsAdmin());
            // The -U/-P/-W argument with the password's MD5 hash logs the user straight in,
            // without the login dialog.
            Ui.Post(() => new Form1(new[] { "-U" + User + "-P" + Globals.GetMD5Hash(Password) + "-W" + Demo }).Show());
            Ui.Answer();   // Hinweis auf den Demomodus
            Form1 Main = Ui.WaitForm<Form1>();
            WaitIdle(Main);

            ToolStripItem Register = Ui.Get<ToolStripItem>(Main, "toolStripStatusLabel7");
            Ui.Post(() => Register.PerformClick());
            Wizzard W = Ui.WaitForm<Wizzard>();
            // A well-formed but unknown key is refused, and "Weiter" stays disabled.
            Assert.Equal(Globals.MSG_KEY_KEYNOTVALID, Key(W, "ABCDE-12345-ABCDE-12345-ABCDE"));
            Assert.False(Ui.Call(() => W.Btn_Next.Enabled));
            Assert.Equal(Globals.MSG_KEY_DEMOKEY, Key(W, DemoKey));
            // After the demo key this flow skips the detail pages and goes straight to the
            // summary.
            Next(W, "Übersicht");
            Next(W, "Fertig");
            // Going on with the demo key leaves the wedding in demo mode.
            Assert.Equal("true", Db.Scalar("SELECT demo FROM global_weddings WHERE id = " + Demo));
        }

        /// <summary>derselbe Name (und dieselbe Adresse) in einer dritten Hochzeit behält sein Passwort</summary>
        [Fact]
        public void ResetPw_FromLogin_WrongInputSendsBack_NewPasswordStoredAndMailedNotShown_SameNameElsewhereKept()
        {
            string User = Db.Name("wizvergessen");
            Db.NewUser(User, Password, WeddingId, Permissions.GetPermissionsViewOnly());
            // The same name in a second wedding, whose password must not change; Other is a third
            // wedding without this user.
            int Kept = Db.NewUser(User, Password, NewWedding(), Permissions.GetPermissionsViewOnly());
            int Other = NewWedding();
            Wizzard W = FromLogin("lnkResetPw");
            object Page = Ui.Get<object>(W, "SelectUser");
            // Each try gives the name, the address and the message expected for it: unknown user,
            // wrong address, and a wedding the user does not belong to.
            string[][] Tries = {
                new[] { "wizniemand", User + "@example.org", Globals.MSG_LOGIN_WRONGUSER },
                new[] { User, "falsch@example.org", Globals.MSG_LOGIN_WRONGEMAIL },
                new[] { User, User + "@example.org", Globals.MSG_LOGIN_WRONGWEDDING } };
            foreach (string[] Try in Tries)
            {
                Set(Page, "txtUserName", Try[0]);
                Set(Page, "txtEmail", Try[1]);
                // Only the third try picks the Other wedding; the first two use the test wedding.
                Select(Page, "cmbWedding", IndexOf(Page, Try[2] == Globals.MSG_LOGIN_WRONGWEDDING ? Other : WeddingId));
                Next(W, "Übersicht");
                // The input is checked only when leaving the summary; after the message the wizard
                // goes back to the first page.
                Assert.Equal(Try[2], NextRefused(W));
                Ui.WaitUntil(() => Title(W) == "Passwort vergessen");
            }
            Select(Page, "cmbWedding", IndexOf(Page, WeddingId));
            Next(W, "Übersicht");
            Next(W, "Fertig");

            string Shown = Ui.Call(() => Ui.Get<Wizzard_Finish>(W, "Finish").lbl_Action.Text);
            // The new password is taken from the line that follows the reset sentence in the mail.
            string NewPw = System.Text.RegularExpressions.Regex.Match(Mails(), "Das Passwort für den Benutzer " + User + " wurde zurückgesetzt. Das neue Passwort lautet:\n(.+)\n").Groups[1].Value;
            Assert.Equal(Globals.GetMD5Hash(NewPw), Db.Scalar("SELECT password FROM global_user WHERE id_wedding = " + WeddingId + " AND name = '" + User + "'"));
            Assert.Equal(Globals.GetMD5Hash(Password), Db.Scalar("SELECT password FROM global_user WHERE id = " + Kept));
            // The mailed password must not be shown on the final page.
            Assert.DoesNotContain(NewPw, Shown);
        }

        [Fact]
        public void UserRegister_FromLogin_ViewOnlyUser_NameOrEmailTakenRefused()
        {
            string User = Db.Name("wizgast");
            Wizzard W = FromLogin("lnkUserRegister");
            object Page = Ui.Get<object>(W, "NewUserDetails");
            // The address belongs to the existing test user, so the address check fails first.
            FillUser(Page, User, "gast1", UserName + "@example.org");
            Select(Page, "cmbWedding", IndexOf(Page, WeddingId));
            Next(W, "Übersicht");
            Assert.Equal(Globals.Texte.DOWORK_ERR_STATE_USERADD_MAILEXIST, NextRefused(W));
            Ui.WaitUntil(() => Title(W) == "Benutzerdaten");
            // An existing name with a new address now fails on the name instead.
            Set(Page, "txtUserName", UserName);
            Set(Page, "txtEmail", User + "@example.org");
            Next(W, "Übersicht");
            Assert.Equal(Globals.Texte.DOWORK_ERR_STATE_USERADD_USEREXIST, NextRefused(W));
            Ui.WaitUntil(() => Title(W) == "Benutzerdaten");
            Set(Page, "txtUserName", User);
            Next(W, "Übersicht");
            Next(W, "Fertig");

            // Self-registered users get the view-only preset and the group from index 2,
            // "Familie".
            Assert.Equal(Globals.GetMD5Hash("gast1") + "|Familie|" + Permissions.GetPermissionsViewOnly(),
                Db.Scalar("SELECT CONCAT_WS('|',password,`group`,permissions) FROM global_user WHERE name = '" + User + "' AND id_wedding = " + WeddingId));
            Assert.Contains("To: " + User + "@example.org\nSubject: Deine Registrierung\n", Mails());
        }

        [Fact]
        public void UserAdd_FromMasterData_EmptyFieldOrDifferentPasswordsStay_ThenSaved()
        {
            string User = Db.Name("wizhelfer");
            Wizzard W = FromMasterData("btnUserAdd");
            object Page = Ui.Get<object>(W, "NewUserDetails");
            // Pressing "Weiter" on the empty page is refused.
            Assert.Equal(Globals.MSG_NOTALLFIELDSCOMPLETE, NextRefused(W));
            FillUser(Page, User, "helfer1", User + "@example.org");
            Set(Page, "txtPassword2", "anders");
            // Leaving the second password box with a different value raises the mismatch message
            // at once.
            Leave(W, Page, "txtPassword2");
            Assert.Equal(Globals.MSG_NEWPASSWORDNOTCORRECT, Ui.Answer());
            // Even after that message, "Weiter" is still refused.
            Assert.Equal(Globals.MSG_NOTALLFIELDSCOMPLETE, NextRefused(W));
            Set(Page, "txtPassword2", "helfer1");
            // Users added from master data pass through a permissions page, which the
            // self-registration flow lacks.
            Next(W, "Berechtigungen setzen");
            Next(W, "Übersicht");
            Next(W, "Fertig");
            // The permissions page was left unchanged, so the user keeps the view-only preset.
            Assert.Equal(Globals.GetMD5Hash("helfer1") + "|" + Permissions.GetPermissionsViewOnly(),
                Db.Scalar("SELECT CONCAT(password,'|',permissions) FROM global_user WHERE name = '" + User + "' AND id_wedding = " + WeddingId));
            Assert.Contains("To: " + User + "@example.org\nSubject: Deine Registrierung\n", Mails());
        }

        [Fact]
        public void UserEdit_FromMasterData_OtherWeddingRefused_PasswordKeptUnlessTyped()
        {
            string User = Db.Name("wizfreund");
            int Id = Db.NewUser(User, Password, WeddingId, Permissions.GetPermissionsViewOnly());
            int Other = NewWedding();
            // First round with an empty password, which keeps the stored hash; second round with
            // "neu1", which replaces it. The address changes in each round, so both rounds are
            // checked.
            foreach (string NewPw in new[] { "", "neu1" })
            {
                Wizzard W = FromMasterData("btnUserEdit");
                Wizzard_SelectUser Page = Ui.Get<Wizzard_SelectUser>(W, "SelectUser");
                // The user's position in AllUser is used as the combo index.
                Select(Page, "cmbUserName", Page.AllUser.FindIndex(u => u.Id == Id));
                Select(Page, "cmbWedding", IndexOf(Page, Other));
                // Picking a wedding the user does not belong to is refused on "Weiter".
                Assert.Equal(Globals.Texte.SELECTUSER_ERR_USER_WEDDING_DIFFERENT, NextRefused(W));
                Select(Page, "cmbWedding", IndexOf(Page, WeddingId));
                Next(W, "Benutzerdaten");
                object Details = Ui.Get<object>(W, "NewUserDetails");
                Set(Details, "txtEmail", "neu" + NewPw + User + "@example.org");
                Set(Details, "txtPassword", NewPw);
                Set(Details, "txtPassword2", NewPw);
                Next(W, "Berechtigungen setzen");
                Next(W, "Übersicht");
                Next(W, "Fertig");
                Assert.Equal(Globals.GetMD5Hash(NewPw == "" ? Password : NewPw) + "|neu" + NewPw + User + "@example.org",
                    Db.Scalar("SELECT CONCAT(password,'|',email) FROM global_user WHERE id = " + Id));
                // Closes all windows so the next round's FromMasterData starts from a fresh main
                // window.
                Ui.CloseAll();
            }
        }

        [Fact]
        public void Abbrechen_AsksThenClosesWithoutSaving()
        {
            string User = Db.Name("wizabbruch");
            Wizzard W = FromMasterData("btnUserAdd");
            FillUser(Ui.Get<object>(W, "NewUserDetails"), User, "abbruch1", User + "@example.org");
            Next(W, "Berechtigungen setzen");
            Press(W, "Btn_Close");
            // Answering No keeps the wizard open on its page.
            Assert.Equal(Globals.QST_ASKABORT, Ui.Answer(DialogResult.No));
            Press(W, "Btn_Close");
            Ui.Answer(DialogResult.Yes);
            // Yes closes the wizard, and the check that follows shows no user row was written.
            Ui.WaitUntil(() => !Ui.Call(() => W.Visible));
            Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM global_user WHERE name = '" + User + "'"));
        }
    }
}
