/*
 * Starts the main window logged in as the wedding's couple admin or as an extra super admin. It
 * opens the master data, administration and options forms from the window's links. The tests check
 * which buttons are enabled, which mode each dialog opens in and which rows each action leaves in
 * the database. Open, Enabled and Choose wrap the UI steps the tests repeat, while NewSuperAdmin,
 * RowsOf and FillAllTables prepare and count rows. Dispose also resets the static auto update
 * interval before the base cleanup.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Torvovio.Forms;
using Xunit;
using ZennoLin;

namespace WePl.Tests
{
    /// <summary>
    /// Stammdatenverwaltung, WePl Administration und Optionen, geöffnet über die Links des Hauptfensters
    /// </summary>
    public class AdminFormsTests : WeplTest
    {
        /// <summary>
        /// Text file read after sending to find the To and Subject lines of the mail.
        /// </summary>
        private const string Mailbox = "/tmp/wepl-mailbox.txt";

        private static T Open<T>(object Parent, string Link) where T : Form
        {
            // The main window offers links; any other parent is opened by a button name.
            if (Parent is Form1) Ui.ClickLink(Parent, Link); else Ui.Click(Parent, Link);
            return Ui.WaitForm<T>();
        }

        private static bool Enabled(object Form, string Button)
        {
            Button b = Ui.Get<Button>(Form, Button);
            return Ui.Call(() => b.Enabled);
        }

        private static void Choose(ComboBox Cmb, string Item)
        {
            Ui.Call(() => Cmb.SelectedIndex = Cmb.Items.IndexOf(Item));
        }

        /// <summary>
        /// Each call adds another super admin to this test's wedding, so it is removed with the
        /// wedding.
        /// </summary>
        private string NewSuperAdmin()
        {
            string Name = Db.Name("super");
            Db.NewUser(Name, Password, WeddingId, Db.SuperAdmin);
            return Name;
        }

        /// <summary>
        /// Sums the global_weddings row and the rows of eleven tables in one query; 0 means the
        /// wedding is gone everywhere. Example: a fresh wedding after FillAllTables counts 1 + 11 =
        /// 12.
        /// </summary>
        private static int RowsOf(int Wedding)
        {
            string Sql = "SELECT (SELECT COUNT(*) FROM global_weddings WHERE id = " + Wedding + ")";
            foreach (string Table in new[] { "global_user", "wepl_dates", "wepl_tasks", "wepl_messages", "wepl_guests", "wepl_beds_need",
                "wepl_beds_exist", "wepl_dispatching", "wepl_timetable", "hp_blog", "hp_guestbook" })
                Sql += " + (SELECT COUNT(*) FROM " + Table + " WHERE id_wedding = " + Wedding + ")";
            return Convert.ToInt32(Db.Scalar(Sql));
        }

        private static void FillAllTables(int W)
        {
            // Together with the inserts below, one row in each of the eleven tables RowsOf counts.
            Db.NewUser(Db.Name("gast"), Password, W, Permissions.GetPermissionsViewOnly(), "Gast");
            Db.Exec("INSERT INTO wepl_dates (id_wedding,eventdate,name) VALUES (" + W + ",NOW(),'Feier')");
            Db.Exec("INSERT INTO wepl_tasks (id_wedding,task,due) VALUES (" + W + ",'Aufgabe',NOW())");
            Db.Exec("INSERT INTO wepl_messages (id_wedding,id_user) VALUES (" + W + ",0)");
            Db.Exec("INSERT INTO wepl_beds_need (id_wedding,id_guests) VALUES (" + W + ",0)");
            Db.Exec("INSERT INTO wepl_beds_exist (id_wedding,id_guests) VALUES (" + W + ",0)");
            Db.Exec("INSERT INTO wepl_timetable (id_wedding,datetime) VALUES (" + W + ",NOW())");
            foreach (string Table in new[] { "wepl_guests", "wepl_dispatching", "hp_blog", "hp_guestbook" })
                Db.Exec("INSERT INTO " + Table + " (id_wedding) VALUES (" + W + ")");
        }

        public override void Dispose()
        {
            // Globals is static, so an interval set by the auto refresh test would otherwise carry
            // into later tests.
            Globals.AutoUpdateIntervall = 0;
            base.Dispose();
        }

        [Fact]
        public void MasterData_ButtonsFollowRights()
        {
            // das Brautpaar darf Benutzer verwalten, aber keine Hochzeiten
            MasterDataAdmin Mda = Open<MasterDataAdmin>(Start(), "UserPermissionsLink");
            // The couple admin may use every user and rights button.
            foreach (string b in new[] { "btnUserAdd", "btnUserEdit", "btnUserDel", "btnPermissions" })
                Assert.True(Enabled(Mda, b), b);
            Assert.False(Enabled(Mda, "btnWeddingAdd"));
            Assert.False(Enabled(Mda, "btnWeddingDel"));
        }

        [Theory]
        [InlineData("btnUserEdit", typeof(Wizzard), "m_Mode", Globals.Mode.UserEdit)]
        [InlineData("btnWeddingAdd", typeof(Wizzard), "m_Mode", Globals.Mode.WeddingAdd)]
        [InlineData("btnUserDel", typeof(UserDelete), "Mode", Globals.Mode.UserDel)]
        [InlineData("btnWeddingDel", typeof(UserDelete), "Mode", Globals.Mode.WeddingDel)]
        [InlineData("btnPermissions", typeof(PermissionsEditor), "Mode", Globals.Mode.PrivilegsEdit)]
        public void MasterData_SuperAdminOpensEachDialogInItsMode(string Button, Type Dialog, string Field, Globals.Mode Mode)
        {
            // Each case logs in as a fresh super admin; the mode field is named m_Mode in Wizzard
            // and Mode in the other dialogs.
            MasterDataAdmin Mda = Open<MasterDataAdmin>(Start(NewSuperAdmin()), "UserPermissionsLink");
            Ui.Click(Mda, Button);
            // Takes the last open form of exactly the dialog's type.
            Form Dlg = Ui.WaitFor(() => Ui.OpenForms().LastOrDefault(f => f.GetType() == Dialog));
            Assert.Equal(Mode, Ui.Get<Globals.Mode>(Dlg, Field));
        }

        [Fact]
        public void MasterData_AddUserThroughWizard()
        {
            Wizzard Wiz = Open<Wizzard>(Open<MasterDataAdmin>(Start(), "UserPermissionsLink"), "btnUserAdd");
            // Reads the details form only once its field is set.
            Ui.WaitUntil(() => Ui.Get<object>(Wiz, "NewUserDetails") != null);
            Form Details = Ui.Get<Form>(Wiz, "NewUserDetails");
            string Name = Db.Name("neu");
            Ui.Call(() =>
            {
                Ui.Get<TorvovioTextBox>(Details, "txtUserName").Text = Name;
                Ui.Get<TorvovioTextBox>(Details, "txtPassword").Text = "geheim1";
                Ui.Get<TorvovioTextBox>(Details, "txtPassword2").Text = "geheim1";
                Ui.Get<TorvovioTextBox>(Details, "txtEmail").Text = Name + "@example.org";
                Ui.Get<TorvovioDropDown>(Details, "cmbGroup").SelectedIndex = 0;
            });
            // Benutzerdaten -> Berechtigungen -> Übersicht -> Speichern
            for (int i = 1; i <= 3; i++)
            {
                Ui.Click(Wiz, "Btn_Next");
                // Waits until iIndex has reached i before the next click, so each click moves
                // exactly one page on.
                Ui.WaitUntil(() => Ui.Get<int>(Wiz, "iIndex") >= i);
            }
            // The new user must be stored under the logged-in couple's wedding.
            Ui.WaitUntil(() => Db.Scalar("SELECT id_wedding FROM global_user WHERE name = '" + Name + "'") == WeddingId.ToString());
        }

        /// <summary>derselbe Name in einer anderen Hochzeit bleibt</summary>
        [Fact]
        public void MasterData_DeleteUserAsksFirst_OnlyThisWeddingsUser()
        {
            string Victim = Db.Name("opfer");
            Db.NewUser(Victim, Password, WeddingId, Permissions.GetPermissionsViewOnly(), "Gast");
            // Same name in a second wedding; its id is the only one expected to survive.
            int Kept = Db.NewUser(Victim, Password, NewWedding(), Permissions.GetPermissionsViewOnly(), "Gast");
            UserDelete Del = Open<UserDelete>(Open<MasterDataAdmin>(Start(), "UserPermissionsLink"), "btnUserDel");
            TorvovioDropDown Cmb = Ui.Get<TorvovioDropDown>(Del, "Cmb_UserDel");
            // The logged-in user is not offered for deletion.
            Assert.DoesNotContain(UserName, Ui.Call(() => Cmb.Items.Cast<object>().Select(o => o.ToString()).ToList()));
            Choose(Cmb, Victim);

            Ui.Click(Del, "Btn_UserDel");
            Assert.Equal(Globals.QST_ASKDELETE, Ui.Answer(DialogResult.No));
            // After answering No, both users with that name remain.
            Assert.Equal("2", Db.Scalar("SELECT COUNT(*) FROM global_user WHERE name = '" + Victim + "'"));

            // The delete dialog gets focus back before the second click.
            Ui.Call(() => Ui.Focus(Del));
            Ui.Click(Del, "Btn_UserDel");
            Ui.Answer(DialogResult.Yes);
            Ui.WaitUntil(() => Db.Scalar("SELECT COUNT(*) FROM global_user WHERE id_wedding = " + WeddingId + " AND name = '" + Victim + "'") == "0");
            // GROUP_CONCAT over what is left must equal the single kept id, so only this wedding's
            // user was removed.
            Assert.Equal(Kept.ToString(), Db.Scalar("SELECT GROUP_CONCAT(id) FROM global_user WHERE name = '" + Victim + "'"));

            // der Fortschrittsdialog geht, auch wenn der modale Dialog dabei das aktive Fenster ist, und der nimmt danach wieder Klicks an
            Ui.WaitUntil(() => !Ui.OpenForms().OfType<ZennoLin.Process>().Any(), 5000);
            Ui.Call(() => Ui.QueueClick(Ui.Get<Button>(Del, "Btn_Close")));
            Ui.WaitUntil(() => !Ui.OpenForms().Contains(Del), 5000);
        }

        [Fact]
        public void Permissions_CoupleEditsOwnWeddingsUser()
        {
            string Mate = Db.Name("trauzeuge");
            // Mate belongs to this wedding and the user created next to a foreign one; only Mate
            // may appear in the list.
            int MateId = Db.NewUser(Mate, Password, WeddingId, Permissions.GetPermissionsViewOnly(), "Trauzeugen");
            Db.NewUser(Db.Name("fremd"), Password, NewWedding(), Permissions.GetPermissionsViewOnly());
            PermissionsEditor Pe = Open<PermissionsEditor>(Open<MasterDataAdmin>(Start(), "UserPermissionsLink"), "btnPermissions");
            TorvovioDropDown Cmb = Ui.Get<TorvovioDropDown>(Pe, "cmbUser");
            Assert.Equal(new[] { Mate }, Ui.Call(() => Cmb.Items.Cast<object>().Select(o => o.ToString()).ToArray()));

            Choose(Cmb, Mate);
            TorvovioListView Lst = Ui.Get<TorvovioListView>(Pe, "lstPermissionsEditor");
            Ui.Call(() => Lst.Items[1].SubItems[2].Text = "erlaubt");   // Gästeliste: Hinzufügen
            Ui.Click(Pe, "btnSave");

            Permissions Expected = new Permissions();
            Expected.SetPermissions(Permissions.GetPermissionsViewOnly());
            Expected.GuestList_Add = true;
            // The expected string is built through Permissions, view-only plus GuestList_Add, so
            // the test does not spell out the flag layout.
            Ui.WaitUntil(() => Db.Scalar("SELECT permissions FROM global_user WHERE id = " + MateId) == Expected.GetPermissions());
        }

        [Fact]
        public void Permissions_UntickingSuperAdminAllowsNothing()
        {
            string Other = Db.Name("super");
            // Db.SuperAdmin begins with "11"; after unticking, only the first flag is left, "10"
            // padded with zeros.
            int OtherId = Db.NewUser(Other, Password, WeddingId, Db.SuperAdmin);
            PermissionsEditor Pe = Open<PermissionsEditor>(Open<MasterDataAdmin>(Start(NewSuperAdmin()), "UserPermissionsLink"), "btnPermissions");
            Choose(Ui.Get<TorvovioDropDown>(Pe, "cmbUser"), Other);
            CheckBox Super = Ui.Get<CheckBox>(Pe, "chkSuperadmin");
            Ui.Call(() => Super.Checked = false);
            Ui.Click(Pe, "btnSave");

            Permissions Expected = new Permissions();
            Expected.SetPermissions("10".PadRight(Globals.iPERMSTRINGLENGTH, '0'));   // nur noch aktiviert
            Ui.WaitUntil(() => Db.Scalar("SELECT permissions FROM global_user WHERE id = " + OtherId) == Expected.GetPermissions());
        }

        [Fact]
        public void Permissions_SuperAdminSeesEveryUser()
        {
            PermissionsEditor Pe = Open<PermissionsEditor>(Open<MasterDataAdmin>(Start(NewSuperAdmin()), "UserPermissionsLink"), "btnPermissions");
            TorvovioDropDown Cmb = Ui.Get<TorvovioDropDown>(Pe, "cmbUser");
            // Compared with all rows of global_user across every wedding, not only this wedding's.
            Assert.Equal(Db.Scalar("SELECT COUNT(*) FROM global_user"), Ui.Call(() => Cmb.Items.Count).ToString());
        }

        [Fact]
        public void MasterData_DeleteWeddingRemovesItsRowsEverywhere()
        {
            int Other = NewWedding();
            FillAllTables(Other);
            // Both weddings get the same rows, so removing rows of the wrong wedding would change
            // Own.
            FillAllTables(WeddingId);
            string Super = NewSuperAdmin();
            // Counted after the super admin was added, so Own already includes that user.
            int Own = RowsOf(WeddingId);

            UserDelete Del = Open<UserDelete>(Open<MasterDataAdmin>(Start(Super), "UserPermissionsLink"), "btnWeddingDel");
            Choose(Ui.Get<TorvovioDropDown>(Del, "Cmb_UserDel"), Db.Scalar("SELECT name FROM global_weddings WHERE id = " + Other));
            Ui.Click(Del, "Btn_UserDel");
            Assert.Equal(Globals.QST_ASKDELETE, Ui.Answer(DialogResult.Yes));

            // Other drops from 12 rows to 0 while this wedding keeps its count.
            Ui.WaitUntil(() => RowsOf(Other) == 0);
            Assert.Equal(Own, RowsOf(WeddingId));
        }

        [Fact]
        public void WePlAdmin_ChecksInputAndMails()
        {
            string Super = NewSuperAdmin();
            WePlAdmin Adm = Open<WePlAdmin>(Start(Super), "WePlAdminLink");
            TorvovioTextBox Email = Ui.Get<TorvovioTextBox>(Adm, "txtEmail");

            Ui.Click(Adm, "btnSend");
            // Checks run in a fixed order: address, then subject, then text length, each answered
            // before the next input is filled.
            Assert.Equal(Globals.Texte.WEPLADMIN_ERR_NOEMAILSELECTED, Ui.Answer());

            // ein Benutzer aus der Liste setzt seine Adresse
            Choose(Ui.Get<TorvovioDropDown>(Adm, "cmbUser"), Super);
            Assert.Equal(Super + "@example.org", Ui.Call(() => Email.Text));
            Ui.Click(Adm, "btnSend");
            Assert.Equal(Globals.Texte.WEPLADMIN_ERR_NOHEAD, Ui.Answer());

            string Head = Db.Name("Betreff ");
            Ui.Call(() => Ui.Get<TorvovioTextBox>(Adm, "txtHead").Text = Head);
            // Seven characters are refused; the text accepted later is longer than twenty.
            Ui.Call(() => Ui.Get<TorvovioRichTextBox>(Adm, "txtText").Text = "zu kurz");
            Ui.Click(Adm, "btnSend");
            Assert.Equal(Globals.Texte.WEPLADMIN_ERR_NOTEXTINMAIL, Ui.Answer());

            // eingetippte Adresse, Mail geht an den Mail-Dienst (stubs/MailService)
            string To = Db.Name("empfaenger") + "@example.org";
            Ui.Call(() => Email.Text = To);
            Ui.Call(() => Ui.Get<TorvovioRichTextBox>(Adm, "txtText").Text = "Ein Text mit mehr als zwanzig Zeichen.");
            Ui.Click(Adm, "btnSend");
            Assert.Equal(Globals.Texte.WEPLADMIN_INFO_MAILSEND, Ui.Answer());
            string Mails = File.ReadAllText(Mailbox);
            // The header lines are expected to be separated by \n.
            Assert.Contains("To: " + To + "\nSubject: " + Head, Mails);
        }

        [Fact]
        public void WePlAdmin_ProductKeyWithNoneLeft()
        {
            // nie einen Schlüssel anlegen: geprüft wird nur der Fall ohne freie Schlüssel
            Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM wepl_productkeys WHERE sent = 'false'"));
            WePlAdmin Adm = Open<WePlAdmin>(Start(NewSuperAdmin()), "WePlAdminLink");
            Ui.Call(() => Ui.Get<TorvovioTextBox>(Adm, "txtEmail").Text = "kunde@example.org");
            Ui.Click(Adm, "btnProductKey");
            Assert.Equal(Globals.Texte.WEPLADMIN_ERR_NOFREEKEYS, Ui.Answer());
        }

        [Fact]
        public void Options_GuestAgeIsStoredAndShownInGuestEditor()
        {
            Form1 Main = Start();
            Options Opt = Open<Options>(Main, "OptionsEditLink");
            CheckBox Chk = Ui.Get<CheckBox>(Opt, "chkNeedGuestAge");
            Assert.True(Ui.Call(() => Chk.Enabled));
            Ui.Call(() => Chk.Checked = true);
            Ui.Click(Opt, "btnSave");
            // settings becomes "1" with guest age on; Db.NewWedding starts every wedding at "0".
            Ui.WaitUntil(() => Db.Scalar("SELECT settings FROM global_weddings WHERE id = " + WeddingId) == "1");

            GuestEditor Editor = Open<GuestEditor>(Open<GuestList>(Main, "GuestListLink"), "btnGuestAdd");
            TorvovioListView Names = Ui.Get<TorvovioListView>(Editor, "GuestNames");
            // A width above 0 means the age column is shown.
            Assert.True(Ui.Call(() => Names.Columns[2].Width) > 0);
        }

        [Fact]
        public void Options_GuestAgeNeedsWeddingEditRight()
        {
            string Guest = Db.Name("gast");
            Db.NewUser(Guest, Password, WeddingId, Permissions.GetPermissionsViewOnly(), "Gast");
            Options Opt = Open<Options>(Start(Guest), "OptionsEditLink");
            // A view-only guest may not change the setting.
            Assert.False(Ui.Call(() => Ui.Get<CheckBox>(Opt, "chkNeedGuestAge").Enabled));
        }

        [Fact]
        public void Options_AutoRefreshReloadsMainWindow()
        {
            Form1 Main = Start();
            Options Opt = Open<Options>(Main, "OptionsEditLink");
            // getippt und verlassen wie mit einem Klick auf "Speichern", ohne Enter
            TextBox Typed = Ui.Get<TextBox>(Ui.Get<NumericUpDown>(Opt, "numAutoUpdate"), "txtView");
            Ui.Call(() => { Typed.Select(); Typed.SelectAll(); Typed.SelectedText = "1"; Ui.Get<Button>(Opt, "btnSave").Select(); });
            Ui.Click(Opt, "btnSave");
            // Typing 1 gives 60000, so the field counts in minutes.
            Ui.WaitUntil(() => Globals.AutoUpdateIntervall == 60000);

            // eine neue Aufgabe erscheint ohne Zutun, spätestens nach einer Minute
            string Task = Db.Name("Aufgabe ");
            Db.Exec("INSERT INTO wepl_tasks (id_wedding,task,due) VALUES (" + WeddingId + ",'" + Task + "',NOW())");
            ListView Lst = Ui.Get<ListView>(Main, "LstToDo");
            // Waits up to 90 s, longer than the one-minute interval, for the list to reload.
            Ui.WaitUntil(() => Ui.Call(() => Lst.Items.Cast<ListViewItem>().Any(i => i.Text == Task)), 90000);

            Opt = Open<Options>(Main, "OptionsEditLink");
            // Set back to 0 through the form, so the main window stops reloading.
            Ui.Call(() => Ui.Get<NumericUpDown>(Opt, "numAutoUpdate").Value = 0);
            Ui.Click(Opt, "btnSave");
            Ui.WaitUntil(() => Globals.AutoUpdateIntervall == 0);
        }
    }
}
