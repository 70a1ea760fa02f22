/*
 * Tests the schedule list, its add dialog and the homepage browser dialog by driving real forms on
 * the shared UI thread of Ui. Rows are inserted straight into wepl_timetable, and results are read
 * back from the list's cells and from the database. Some tests log in through the main window. The
 * visibility test instead sets Globals.User itself before building each view, so one run can look
 * through several users' rights.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Torvovio.Forms;
using Xunit;
using ZennoLin;

namespace WePl.Tests
{
    /// <summary>
    /// Ablaufplanung (TimeTableView, TimeTableEventAdd) und Homepage-Dialog (Homepagebrowser)
    /// </summary>
    public class TimeTableTests : WeplTest
    {
        /// <summary>
        /// Static readonly, so every test in the class uses the same day, 100 days ahead; events on
        /// it differ only by hour, and so the list order depends on the hour alone.
        /// </summary>
        private static readonly DateTime Day = DateTime.Today.AddDays(100);

        /// <summary>
        /// Starts from a fresh Permissions object and sets only the switch and the two schedule
        /// rights; the rest stay at what the constructor leaves them.
        /// </summary>
        private static string Perms(Globals.Rights View, bool Add)
        {
            Permissions p = new Permissions();
            p.Enabled = true;
            p.TimeTableEditor_View = View;
            p.TimeTableEditor_Add = Add;
            return p.GetPermissions();
        }

        /// <summary>
        /// Writes a 30-minute "happening" event with an empty description at Day plus Hour;
        /// VisibleFor takes the stored values full, limited or none, and Creator is a user name,
        /// not an id.
        /// </summary>
        private void Event(int Hour, string Name, string VisibleFor, string Creator)
        {
            Db.Exec("INSERT INTO wepl_timetable (id_wedding,datetime,duration,type,visiblefor,creator,name,description) VALUES (" + WeddingId
                + ",'" + Globals.DateTimeMySql(Day.AddHours(Hour)) + "','00:30:00','happening','" + VisibleFor + "','" + Creator + "','" + Name + "','')");
        }

        /// <summary>
        /// SubItems[0] is the item's own text in WinForms, so the array starts with the first
        /// column (the date here).
        /// </summary>
        private static string[] Row(ListViewItem Item)
        {
            return Item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        /// <summary>Spalte "Bezeichnung" der Liste, von oben nach unten</summary>
        private static string[] Names(TimeTableView View)
        {
            ListView List = Ui.Get<ListView>(View, "LstTimeTable");
            // Column index 2 holds the name; the fallback to the item text covers the single
            // placeholder row an empty list shows, which has fewer sub-items.
            return Ui.Call(() => List.Items.Cast<ListViewItem>().Select(i => i.SubItems.Count > 2 ? i.SubItems[2].Text : i.Text).ToArray());
        }

        [Fact]
        public void TimeTable_ListsInTimeOrder_AddThroughEventAdd()
        {
            string Fest = Db.Name("ttvfest");
            // This user can view everything and add events, so both seeded rows and the button are
            // available.
            Db.NewUser(Fest, Password, WeddingId, Perms(Globals.Rights.full, true), "Trauzeugen");
            // Inserted in reverse time order (21:00 first) so the assert below shows that the list
            // sorts by time, not by insertion; "none" still shows up because the viewer has full
            // rights.
            Event(21, "Spiel", "none", "jemand");
            Event(14, "Trauung", "full", Fest);

            Form1 Main = Start(Fest);
            Ui.Click(Main, "btnNotes");   // "Offene Punkte" aufklappen, dort steht "Ablaufplanung"
            Ui.ClickLink(Main, "TimeTableEditLink");
            TimeTableView View = Ui.WaitForm<TimeTableView>();
            // Trauung at 14:00 comes before Spiel at 21:00.
            Assert.Equal(new[] { "Trauung", "Spiel" }, Names(View));

            Ui.Click(View, "Btn_EventAdd");
            TimeTableEventAdd Add = Ui.WaitForm<TimeTableEventAdd>();
            // All fields are set in one call on the UI thread; Dtm_Date is reachable directly, the
            // others are read by field name through reflection.
            Ui.Call(() =>
            {
                Ui.Get<TorvovioTextBox>(Add, "Txt_Sign").Text = "Rede";
                Add.Dtm_Date.Value = Day.AddHours(18);
                // The masked duration text is stored as 01:30:00, as the database check at the end
                // shows.
                Ui.Get<MaskedTextBox>(Add, "Txt_Duration").Text = "01 Std 30 Min";
                Ui.Get<RichTextBox>(Add, "Txt_Description").Text = "Trauzeuge";
                // Index 1 of the type box shows "Ereignis" and is stored as "happening"; index 1
                // of the visibility box is stored as "limited".
                Ui.Get<ComboBox>(Add, "Cmb_Type").SelectedIndex = 1;
                Ui.Get<ComboBox>(Add, "Cmb_Visibility").SelectedIndex = 1;
            });
            Ui.Click(Add, "Btn_EventSave");
            // The click is only posted, so the test polls until the third row appears before
            // reading the list.
            Ui.WaitUntil(() => Names(View).Length == 3);

            Assert.Equal(new[] { "Trauung", "Rede", "Spiel" }, Names(View));
            ListViewItem Added = Ui.Call(() => Ui.Get<ListView>(View, "LstTimeTable").Items[1]);
            // Expected cells: the date in German short-weekday format, the duration as typed,
            // name, type text, description, and the logged-in user as creator.
            Assert.Equal(new[] { Day.AddHours(18).ToString("ddd, dd.MM.yyyy HH:mm", new CultureInfo("de-DE")), "01 Std 30 Min", "Rede", "Ereignis", "Trauzeuge", Fest },
                Ui.Call(() => Row(Added)));
            Assert.Equal("01:30:00|happening|limited|" + Fest,
                Db.Scalar("SELECT CONCAT_WS('|',duration,type,visiblefor,creator) FROM wepl_timetable WHERE name = 'Rede' AND id_wedding = " + WeddingId));
        }

        /// <summary>ohne Bezeichnung, mit halber Dauer und ohne Sichtbarkeit: Meldung, Fehlendes rot, der Dialog bleibt mit der Eingabe offen</summary>
        [Fact]
        public void EventAdd_IncompleteRefused_StaysOpenWithInput_NothingStored()
        {
            // The dialog is built alone, without the main window or a login.
            TimeTableEventAdd Add = Ui.Call(() => new TimeTableEventAdd());
            // ShowDialog blocks its thread, so it is posted; a waiting Call would never return.
            Ui.Post(() => Add.ShowDialog());
            Ui.WaitForm<TimeTableEventAdd>();
            Ui.Call(() =>
            {
                // Only the hour part of the mask is filled, which counts as an incomplete
                // duration.
                Ui.Get<MaskedTextBox>(Add, "Txt_Duration").Text = "01";
                Ui.Get<RichTextBox>(Add, "Txt_Description").Text = "ohne Namen";
                Ui.Get<ComboBox>(Add, "Cmb_Type").SelectedIndex = 1;
            });
            Ui.Post(() => Ui.Get<Button>(Add, "Btn_EventSave").Select());   // wie ein Mausklick: der Button hat den Fokus
            Ui.Click(Add, "Btn_EventSave");
            // Ui.Answer waits for the message box, confirms it with OK and returns its text.
            Assert.Equal(Globals.MSG_NOTALLFIELDSCOMPLETE, Ui.Answer());
            // Waits for the last of the four fields to turn red before reading all their colours,
            // so the assert does not see a half-finished marking.
            Ui.WaitUntil(() => Ui.Call(() => Ui.Get<Control>(Add, "Cmb_Visibility").BackColor == Color.Red));

            // The type box has a selection, so it keeps a different colour; its Name is a hex
            // string because Color.Name gives that for colours without a known name.
            Assert.Equal(new[] { "Red", "Red", "ffffc0c0", "Red" }, Ui.Call(() => new[] { "Txt_Sign", "Txt_Duration", "Cmb_Type", "Cmb_Visibility" }
                .Select(f => Ui.Get<Control>(Add, f).BackColor.Name).ToArray()));
            // A visible dialog with DialogResult.None means ShowDialog has not returned, so the
            // typed input is still there.
            Assert.True(Ui.Call(() => Add.Visible && Add.DialogResult == DialogResult.None));
            Assert.Equal("ohne Namen", Ui.Call(() => Ui.Get<RichTextBox>(Add, "Txt_Description").Text));
            Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM wepl_timetable WHERE description = 'ohne Namen'"));
        }

        /// <summary>
        /// volle Sicht (Festleiter): alles; eingeschränkte Sicht: "Alle" und "Eingeschränkt" und die eigenen;
        /// "Keinen" nur für Ersteller und Festleiter; ohne Sicht nichts. "Neu" nach TimeTableEditor_Add.
        /// </summary>
        [Fact]
        public void TimeTable_VisibilityFollowsViewRightAndSichtbarkeit()
        {
            // Four events at 10 to 13 o'clock: one per visibility, plus a second "none" event from
            // another creator.
            Event(10, "Alle", "full", "ttva");
            Event(11, "Eingeschraenkt", "limited", "ttva");
            Event(12, "GeheimA", "none", "ttva");
            Event(13, "GeheimB", "none", "ttvb");

            // Globals.User is replaced before the constructor runs, so each view is built under
            // that user's name and rights without a login.
            Func<string, Globals.Rights, bool, TimeTableView> Open = (Name, View, Add) => Ui.Call(() =>
            {
                Globals.User = new User();
                Globals.User.Name = Name;
                Globals.User.WeddingId = WeddingId;
                Globals.User.Perms.SetPermissions(Perms(View, Add));
                return new TimeTableView();
            });

            // Full view shows all four, even the "none" events of other creators; Add=false leaves
            // the add button disabled.
            TimeTableView Fest = Open("ttvc", Globals.Rights.full, false);
            Assert.Equal(new[] { "Alle", "Eingeschraenkt", "GeheimA", "GeheimB" }, Names(Fest));
            Assert.False(Ui.Call(() => Ui.Get<Button>(Fest, "Btn_EventAdd").Enabled));

            // Limited view: the full and limited events plus only this user's own "none" event
            // (GeheimB, not GeheimA).
            TimeTableView Creator = Open("ttvb", Globals.Rights.limited, true);
            Assert.Equal(new[] { "Alle", "Eingeschraenkt", "GeheimB" }, Names(Creator));
            Assert.True(Ui.Call(() => Ui.Get<Button>(Creator, "Btn_EventAdd").Enabled));

            Assert.Equal(new[] { "Alle", "Eingeschraenkt" }, Names(Open("ttvd", Globals.Rights.limited, false)));
            // Without view rights even the user's own GeheimA is hidden, and the list holds only
            // the placeholder row.
            Assert.Equal(new[] { "Keine Elemente vorhanden" }, Names(Open("ttva", Globals.Rights.none, false)));
        }

        [Fact]
        public void Homepage_StatusBarOpensWeddingUrl_HiddenWithoutUrl()
        {
            int Hp = NewWedding(Url: "www.ttv-hochzeit.de");
            string Name = Db.Name("ttvhp");
            Db.NewUser(Name, Password, Hp, Permissions.GetPermissionsNewUserAsAdmin());

            Form1 Main = Start(Name, Password, Hp);
            ToolStripStatusLabel Label = Ui.Get<ToolStripStatusLabel>(Main, "HomepageBrowse");
            Assert.True(Ui.Call(() => Label.Available));
            // Posted because the click opens a dialog that could block a waiting call.
            Ui.Post(() => Label.PerformClick());
            Homepagebrowser Browser = Ui.WaitForm<Homepagebrowser>();
            Assert.Equal("Homepage - www.ttv-hochzeit.de", Ui.Call(() => Browser.Text));

            // Start() without arguments opens the main window again for the default test wedding,
            // which has no homepage.
            Ui.CloseAll();
            Main = Start();   // Hochzeit ohne Homepage
            Assert.False(Ui.Call(() => Ui.Get<ToolStripStatusLabel>(Main, "HomepageBrowse").Available));
        }

        [Fact]
        public void WeddingDetailsTest_OpensHomepageWithWwwAndHttpInFront()
        {
            // The details page is built alone in add mode, outside any wizard.
            Wizzard_WeddingDetails Page = Ui.Call(() => new Wizzard_WeddingDetails(Globals.Mode.WeddingAdd));
            Ui.Call(() =>
            {
                Page.Show();
                Page.txtHomepage.Text = "ttv-test.de";
            });
            Ui.Click(Page, "btnTest");
            Homepagebrowser Browser = Ui.WaitForm<Homepagebrowser>();
            Assert.Equal("Homepage - http://www.ttv-test.de", Ui.Call(() => Browser.Text));
        }
    }
}
