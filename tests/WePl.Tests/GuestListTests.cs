/*
 * Tests the guest list dialog from end to end. Each test seeds guest groups, their persons and
 * their offered beds with SQL for the test's wedding. It then opens the dialog through a main
 * window link, drives buttons and editor fields, and checks both the tables and the rows the list
 * views show. The helpers build data (group, person lookup, bed, bed link), turn list items into
 * '|'-joined strings, and select items by text. The dialog reloads its lists after the editor
 * closes, so list checks wait for the expected rows before asserting. The group tests expect tab
 * 0, the allocation tests tab 1 and the occupancy test tab 2.
 */
using System.Linq;
using System.Windows.Forms;
using Torvovio.Forms;
using Xunit;
using ZennoLin;

namespace WePl.Tests
{
    /// <summary>
    /// Gästeliste, Zuteilungen und Bettenbelegung (GuestList mit GuestEditor), geöffnet über die Links des Hauptfensters
    /// </summary>
    public class GuestListTests : WeplTest
    {
        /// <summary>
        /// Inserts one group with state 1, the given placement, category 'Familie' and empty notes,
        /// then one person row per first name. Each person gets the family name as last name, the
        /// group's placement as its own category, one night and age 0. The group insert's result
        /// becomes id_guests of those persons and is returned; with no first names the group has no
        /// persons.
        /// </summary>
        private int Group(string FamName, int Placement, params string[] FirstNames)
        {
            int Id = Db.Insert("INSERT INTO wepl_guests (id_wedding,famname,state,placement,category,notes) VALUES (" + WeddingId + ",'" + FamName + "',1," + Placement + ",'Familie','')");
            foreach (string Name in FirstNames)
            {
                Db.Exec("INSERT INTO wepl_beds_need (id_wedding,id_guests,firstname,lastname,category,numofnights,age) VALUES (" + WeddingId + "," + Id + ",'" + Name + "','" + FamName + "'," + Placement + ",1,0)");
            }
            return Id;
        }

        /// <summary>
        /// Finds a person id by first name within the wedding; int.Parse throws if the result is
        /// not a number, so the name must already exist.
        /// </summary>
        private int Person(string FirstName)
        {
            return int.Parse(Db.Scalar("SELECT id FROM wepl_beds_need WHERE id_wedding = " + WeddingId + " AND firstname = '" + FirstName + "'"));
        }

        /// <summary>
        /// Inserts a bed offered by a group; without a sleeper id_link_person is NULL, otherwise it
        /// holds the id of the person with that first name, who must already exist.
        /// </summary>
        private int Bed(int GroupId, int Category, string Sleeper = null)
        {
            return Db.Insert("INSERT INTO wepl_beds_exist (id_wedding,id_guests,category,id_link_person) VALUES (" + WeddingId + "," + GroupId + "," + Category + "," + (Sleeper == null ? "NULL" : Person(Sleeper).ToString()) + ")");
        }

        /// <summary>
        /// The tests compare the result with "" for a bed without a sleeper and with the person id
        /// as text for a linked bed.
        /// </summary>
        private string Link(int BedId)
        {
            return Db.Scalar("SELECT id_link_person FROM wepl_beds_exist WHERE id = " + BedId);
        }

        /// <summary>meldet an, klickt den Link des Hauptfensters und wartet auf die Gästeliste</summary>
        private GuestList Open(string LinkName, int Tab)
        {
            Ui.ClickLink(Start(), LinkName);
            GuestList List = Ui.WaitForm<GuestList>();
            // Each link must open the dialog on its own tab, so a wrong tab fails here before any
            // step uses that tab's lists.
            Assert.Equal(Tab, Ui.Call(() => List.tabControl1.SelectedIndex));
            return List;
        }

        private static ListView List(GuestList Dlg, string Name)
        {
            return Ui.Get<ListView>(Dlg, Name);
        }

        private static string[] Rows(ListView Lv)
        {
            // SubItems[0] is the item text, so a row reads as all columns joined by '|' in list
            // order; an empty last column still adds a '|', which is why several expected rows end
            // with one.
            return Ui.Call(() => Lv.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray());
        }

        /// <summary>wartet, bis die Liste neu geladen ist (der Dialog lädt nach dem Schließen des Editors)</summary>
        private static void Shows(ListView Lv, params string[] Expected)
        {
            // The TimeoutException from the wait is caught so that the assertion below fails with
            // the expected and actual rows instead of a bare timeout.
            try { Ui.WaitUntil(() => Rows(Lv).SequenceEqual(Expected), 5000); } catch (System.TimeoutException) { }
            Assert.Equal(Expected, Rows(Lv));
        }

        private static void Select(ListView Lv, string Text)
        {
            // Matches either the item text or the second column, so a group is picked by family
            // name and a person or bed by first name or bed category; First throws if nothing
            // matches.
            Ui.Call(() => Lv.Items.Cast<ListViewItem>().First(i => i.Text == Text || i.SubItems[1].Text == Text).Selected = true);
        }

        private static void SaveEditor(GuestEditor Editor)
        {
            Ui.Click(Editor, "savebtn");
            // Waits for the editor to be gone and the process-state flag to be off, so the table
            // reads that follow run after the save.
            Ui.WaitUntil(() => !Ui.OpenForms().Contains(Editor) && !Globals.ComObj.bShowProcessState);
        }

        [Fact]
        public void NewGroup_IsSavedWithPersonsAndListed()
        {
            GuestList Dlg = Open("GuestListLink", 0);
            Ui.Click(Dlg, "btnGuestAdd");
            GuestEditor Editor = Ui.WaitForm<GuestEditor>();
            Ui.Call(() =>
            {
                Ui.Get<TorvovioTextBox>(Editor, "txtFamName").Text = "Mueller";
                Ui.Get<TorvovioTextBox>(Editor, "txtGroup").Text = "Familie";
                // Indexes 3 and 4 are stored as state 3 and placement 4 and listed as 'zugesagt'
                // and 'Hotel/Pension', as the assertions below expect.
                Ui.Get<ComboBox>(Editor, "cmbState").SelectedIndex = 3;
                Ui.Get<ComboBox>(Editor, "cmbBed").SelectedIndex = 4;
                // Two persons give two name rows; each row holds the last name as item text and
                // the first name in the second column.
                Ui.Get<NumericUpDown>(Editor, "NumOfPersons").Value = 2;
                ListView Names = Ui.Get<TorvovioListView>(Editor, "GuestNames");
                Names.Items[0].Text = "Mueller"; Names.Items[0].SubItems[1].Text = "Max";
                Names.Items[1].Text = "Mueller"; Names.Items[1].SubItems[1].Text = "Erika";
                // wie ein Benutzer: in die Notizen klicken und tippen
                TorvovioRichTextBox Notes = Ui.Get<TorvovioRichTextBox>(Editor, "txtNotes");
                Notes.Focus();
                Notes.SelectedText = "vegetarisch";
            });
            SaveEditor(Editor);

            string Id = Db.Scalar("SELECT id FROM wepl_guests WHERE id_wedding = " + WeddingId);
            Assert.Equal("Mueller|3|4|Familie|vegetarisch", string.Join("|", Db.Query("SELECT famname,state,placement,category,notes FROM wepl_guests WHERE id = " + Id).Rows[0].ItemArray));
            // Both persons get the group's placement 4 as their category and one night, in the
            // order of the editor rows.
            Assert.Equal(new[] { "Max Mueller 4 1", "Erika Mueller 4 1" }, Db.Query("SELECT firstname,lastname,category,numofnights FROM wepl_beds_need WHERE id_guests = " + Id + " ORDER BY id").Rows.Cast<System.Data.DataRow>().Select(r => string.Join(" ", r.ItemArray)).ToArray());
            // Columns: family name, person count, 'first last' names joined by ', ', state text,
            // bed text, category and notes.
            Shows(List(Dlg, "lvGuests"), "Mueller|2|Max Mueller, Erika Mueller|zugesagt|Hotel/Pension|Familie|vegetarisch");
        }

        [Fact]
        public void EditGroup_ShowsItsPersons_AndChangesAppear()
        {
            int Host = Group("Schmidt", 1, "Hans");
            Bed(Host, 3);
            GuestList Dlg = Open("GuestListLink", 0);
            Select(List(Dlg, "lvGuests"), "Schmidt");
            Ui.Click(Dlg, "btnGuestEdit");
            GuestEditor Editor = Ui.WaitForm<GuestEditor>();
            // Editor rows show the last name before the first name, the reverse of the list's name
            // column.
            Assert.Equal("Schmidt Hans", Ui.Call(() => { ListViewItem i = Ui.Get<TorvovioListView>(Editor, "GuestNames").Items[0]; return i.Text + " " + i.SubItems[1].Text; }));
            // The group offers one bed, so the editor opens with chkHasBeds checked.
            Assert.True(Ui.Call(() => Ui.Get<CheckBox>(Editor, "chkHasBeds").Checked));
            Ui.Call(() =>
            {
                // Raising the offered beds from 1 to 2 must add one wepl_beds_exist row, which the
                // count below checks.
                Ui.Get<NumericUpDown>(Editor, "NumOfBedsExist").Value = 2;
                Ui.Get<TorvovioTextBox>(Editor, "txtGroup").Text = "Nachbarn";
            });
            SaveEditor(Editor);

            Assert.Equal("2", Db.Scalar("SELECT count(*) FROM wepl_beds_exist WHERE id_guests = " + Host));
            // State 1 and placement 1 show as 'eingeladen' and 'nicht erforderlich'; the empty
            // notes leave the trailing '|'.
            Shows(List(Dlg, "lvGuests"), "Schmidt|1|Hans Schmidt|eingeladen|nicht erforderlich|Nachbarn|");
        }

        private static GuestEditor EditGroup(GuestList Dlg, string FamName)
        {
            Select(List(Dlg, "lvGuests"), FamName);
            Ui.Click(Dlg, "btnGuestEdit");
            return Ui.WaitForm<GuestEditor>();
        }

        /// <summary>tippt die Anzahl der Personen; jede gefüllte Zeile, die dadurch wegfällt, wird nach der Frage gelöscht</summary>
        private static void Persons(GuestEditor Editor, int Number, int Questions = 0)
        {
            NumericUpDown Num = Ui.Get<NumericUpDown>(Editor, "NumOfPersons");
            // The value is posted because lowering it can raise questions that must be answered
            // first; the loop answers Questions of them with Yes, then the wait checks that the
            // row count equals Number.
            Ui.Post(() => Num.Value = Number);
            for (int i = 0; i < Questions; i++) Ui.Answer(DialogResult.Yes);
            Ui.WaitUntil(() => Ui.Call(() => Ui.Get<TorvovioListView>(Editor, "GuestNames").Items.Count) == Number);
        }

        private static string[] FirstNames(int GroupId)
        {
            return Db.Query("SELECT firstname FROM wepl_beds_need WHERE id_guests = " + GroupId + " ORDER BY id").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        [Fact]
        public void EditGroup_FewerPersons_DeletesExactlyThose_AFreedRowIsReused_AFailedSaveKeepsTheGroup()
        {
            int Id = Group("Schmidt", 1, "Hans", "Grete", "Karl", "Otto");
            GuestList Dlg = Open("GuestListLink", 0);
            GuestEditor Editor = EditGroup(Dlg, "Schmidt");
            // Five rows: the four stored persons plus one empty row.
            Persons(Editor, 5);
            Persons(Editor, 3, 1);   // die neue, leere Zeile ohne Frage, Otto nach der Frage
            SaveEditor(Editor);
            // Only the removed fourth person is deleted; the other three keep their rows.
            Assert.Equal(new[] { "Hans", "Grete", "Karl" }, FirstNames(Id));
            Shows(List(Dlg, "lvGuests"), "Schmidt|3|Hans Schmidt, Grete Schmidt, Karl Schmidt|eingeladen|nicht erforderlich|Familie|");

            Editor = EditGroup(Dlg, "Schmidt");
            Persons(Editor, 1, 2);   // Karl und Grete in einem Schritt
            // Going back up to 2 gives a fresh second row, which is filled in and saved as the
            // second stored person.
            Persons(Editor, 2);
            Ui.Call(() => { ListViewItem i = Ui.Get<TorvovioListView>(Editor, "GuestNames").Items[1]; i.Text = "Schmidt"; i.SubItems[1].Text = "Greta"; });
            SaveEditor(Editor);
            Assert.Equal(new[] { "Hans", "Greta" }, FirstNames(Id));
            Shows(List(Dlg, "lvGuests"), "Schmidt|2|Hans Schmidt, Greta Schmidt|eingeladen|nicht erforderlich|Familie|");

            Editor = EditGroup(Dlg, "Schmidt");
            Db.Exec("RENAME TABLE wepl_beds_need TO wepl_beds_need_weg");   // das Speichern der Personen schlägt fehl
            try
            {
                // The save fails on the persons and shows an error that is answered here; the
                // finally block renames the table back even if the click or the answer throws, so
                // later tests find it.
                Ui.Click(Editor, "savebtn");
                Ui.Answer();
            }
            finally
            {
                Db.Exec("RENAME TABLE wepl_beds_need_weg TO wepl_beds_need");
            }
            // After the failed save, the group row and the earlier persons are unchanged.
            Assert.Equal("Schmidt", Db.Scalar("SELECT famname FROM wepl_guests WHERE id = " + Id));
            Assert.Equal(new[] { "Hans", "Greta" }, FirstNames(Id));
        }

        [Fact]
        public void DeleteGroup_RemovesPersonsOfferedBedsAndTheirAllocations()
        {
            int Host = Group("Weber", 1, "Anna");
            int Guest = Group("Mueller", 4, "Paul");
            // The host offers a bed whose sleeper is the guest group's person, and the guest group
            // offers a bed of its own; deleting the guest group must clear both.
            int HostBed = Bed(Host, 2, "Paul");
            Bed(Guest, 3);
            GuestList Dlg = Open("GuestListLink", 0);
            Select(List(Dlg, "lvGuests"), "Mueller");
            Ui.Click(Dlg, "btnGuestDelete");
            // The asserted value is the text of the delete question, which is answered with Yes.
            Assert.Equal(Globals.QST_ASKDELETE, Ui.Answer(DialogResult.Yes));

            // The delete completes after the answer, so the test first waits for the group row to
            // vanish.
            Ui.WaitUntil(() => Db.Scalar("SELECT count(*) FROM wepl_guests WHERE id = " + Guest) == "0");
            Assert.Equal("0", Db.Scalar("SELECT count(*) FROM wepl_beds_need WHERE id_guests = " + Guest));
            Assert.Equal("0", Db.Scalar("SELECT count(*) FROM wepl_beds_exist WHERE id_guests = " + Guest));
            // The host's bed stays but loses its link to the deleted person.
            Assert.Equal("", Link(HostBed));
            Shows(List(Dlg, "lvGuests"), "Weber|1|Anna Weber|eingeladen|nicht erforderlich|Familie|");
        }

        [Fact]
        public void EditOrDeleteWithoutRow_AsksForARow()
        {
            Group("Weber", 1, "Anna");
            GuestList Dlg = Open("GuestListLink", 0);
            // With no row selected, both edit and delete show GUESTLIST_ERR_NOROWSELECTED; the
            // count at the end shows that nothing was deleted.
            Ui.Click(Dlg, "btnGuestEdit");
            Assert.Equal(Globals.Texte.GUESTLIST_ERR_NOROWSELECTED, Ui.Answer());
            Ui.Click(Dlg, "btnGuestDelete");
            Assert.Equal(Globals.Texte.GUESTLIST_ERR_NOROWSELECTED, Ui.Answer());
            Assert.Equal("1", Db.Scalar("SELECT count(*) FROM wepl_guests WHERE id_wedding = " + WeddingId));
        }

        [Fact]
        public void Allocations_LinkUndoOneUndoAll()
        {
            int Host = Group("Weber", 1, "Anna");
            // Bed1 has category 2 and Bed2 category 3; lvFreeBeds lists them as 'Matratzenlager'
            // and 'Gästebett'.
            int Bed1 = Bed(Host, 2), Bed2 = Bed(Host, 3);
            Group("Mueller", 4, "Max", "Erika");
            Group("Klein", 5, "Tom");
            GuestList Dlg = Open("TaskManagementLink", 1);
            // Persons are expected sorted by last name, then first name, and each row ends with an
            // empty bed column until the person is linked.
            ListView Persons = List(Dlg, "lvPersons"), Beds = List(Dlg, "lvFreeBeds");
            // Anna braucht kein Bett (nicht erforderlich)
            Assert.Equal(new[] { "Klein|Tom|Kategorie zu klären|1|", "Mueller|Erika|Hotel/Pension|1|", "Mueller|Max|Hotel/Pension|1|" }, Rows(Persons));
            Assert.Equal(new[] { "Weber|Matratzenlager", "Weber|Gästebett" }, Rows(Beds));

            Select(Persons, "Max");
            Select(Beds, "Gästebett");
            // Linking stores the person id in the bed's id_link_person; the person's row then
            // names host and bed category in its last column, and the bed leaves lvFreeBeds.
            Ui.Click(Dlg, "btnLink");
            Ui.WaitUntil(() => Link(Bed2) == Person("Max").ToString());
            Assert.Contains("Mueller|Max|Hotel/Pension|1|Weber (Gästebett)", Rows(Persons));
            Assert.Equal(new[] { "Weber|Matratzenlager" }, Rows(Beds));

            Select(Persons, "Tom");
            Select(Beds, "Matratzenlager");
            Ui.Click(Dlg, "btnLink");
            Ui.WaitUntil(() => Link(Bed1) == Person("Tom").ToString());

            Select(Persons, "Max");
            // Unlinking clears only the selected person's bed; the other link stays.
            Ui.Click(Dlg, "btnUnlink");
            Ui.WaitUntil(() => Link(Bed2) == "");
            Assert.Equal(Person("Tom").ToString(), Link(Bed1));

            Ui.Click(Dlg, "btnUnlinkAll");
            // Answering No to the unlink-all question keeps every link.
            Assert.Equal(Globals.QST_ASKDELETINGALLLINKS, Ui.Answer(DialogResult.No));
            Assert.Equal(Person("Tom").ToString(), Link(Bed1));
            Ui.Click(Dlg, "btnUnlinkAll");
            Ui.Answer(DialogResult.Yes);
            Ui.WaitUntil(() => Link(Bed1) == "");
            Assert.Equal(2, Rows(Beds).Length);
        }

        [Fact]
        public void Allocations_WrongSelection_IsReported()
        {
            int Bed1 = Bed(Group("Weber", 1, "Anna"), 2);
            Group("Mueller", 4, "Max");
            GuestList Dlg = Open("TaskManagementLink", 1);
            // With nothing selected, linking reports MSG_NOITEMSELECTED; with a person but no bed,
            // GUESTLIST_ERR_NOBEDSELECTED; unlinking a person without a bed,
            // MSG_WRONGITEMSELECTED.
            Ui.Click(Dlg, "btnLink");
            Assert.Equal(Globals.MSG_NOITEMSELECTED, Ui.Answer());
            Select(List(Dlg, "lvPersons"), "Max");
            Ui.Click(Dlg, "btnLink");
            Assert.Equal(Globals.Texte.GUESTLIST_ERR_NOBEDSELECTED, Ui.Answer());
            Ui.Click(Dlg, "btnUnlink");
            Assert.Equal(Globals.MSG_WRONGITEMSELECTED, Ui.Answer());
            Assert.Equal("", Link(Bed1));
        }

        [Fact]
        public void BedOccupancy_ShowsHostCategoryAndSleeper()
        {
            int Host = Group("Weber", 1, "Anna");
            Group("Mueller", 4, "Max");
            Bed(Host, 3, "Max");
            Bed(Host, 2);
            GuestList Dlg = Open("BedLocationEditLink", 2);
            // Each row shows host family, bed category text and the sleeper's 'first last' name,
            // or 'frei' for a bed without a sleeper.
            Assert.Equal(new[] { "Weber|Gästebett|Max Mueller", "Weber|Matratzenlager|frei" }, Rows(List(Dlg, "lvBeds")));
        }

        [Fact]
        public void ViewOnlyUser_CannotChangeAnything()
        {
            // The view-only permissions are written before Open logs in, so the dialog starts with
            // them.
            Db.Exec("UPDATE global_user SET permissions = '" + Permissions.GetPermissionsViewOnly() + "' WHERE id = " + UserId);
            Group("Weber", 1, "Anna");
            GuestList Dlg = Open("GuestListLink", 0);
            Assert.Single(Rows(List(Dlg, "lvGuests")));
            foreach (string Button in new[] { "btnGuestAdd", "btnGuestEdit", "btnGuestDelete", "btnLink", "btnUnlink", "btnUnlinkAll" })
            {
                // The button name is the assertion message, so a failure tells which button was
                // still enabled.
                Assert.False(Ui.Call(() => Ui.Get<Button>(Dlg, Button).Enabled), Button);
            }
        }
    }
}
