using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Torvovio.Forms;
using Xunit;
using ZennoLin;

namespace WePl.Tests
{
    /// <summary>
    /// Das Hauptfenster: Countdown, Aufgaben, Nachrichten, Notizen, Refresh, About, Fortschrittsdialog
    /// </summary>
    public class MainWindowTests : WeplTest
    {
        /// <summary>ein Wert aus einer Tabelle, nur Zeilen der eigenen Hochzeit</summary>
        private string Get(string What, string Table = "wepl_tasks", string And = "")
        {
            // And is appended unchanged, so it must begin with ' AND '.
            return Db.Scalar("SELECT " + What + " FROM " + Table + " WHERE id_wedding = " + WeddingId + And);
        }

        /// <summary>
        /// Inserts a task due Days from now (negative means past), unfinished ('nein') and with
        /// 'full' access unless given otherwise.
        /// </summary>
        private void Task(string Name, int Days, string Finished = "nein", string Access = "full")
        {
            Db.Exec("INSERT INTO wepl_tasks (id_wedding,task,due,responsible,notes,isfinished,access) VALUES (" + WeddingId + ",'" + Name + "','"
                + Globals.DateTimeMySql(DateTime.Now.AddDays(Days)) + "','Tim','','" + Finished + "','" + Access + "')");
        }

        private static string[] Tasks(Form1 Main)
        {
            return Ui.Call(() => Ui.Get<ListView>(Main, "LstToDo").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
        }

        /// <summary>"Verantwortlicher|erledigt" der Zeile in der Liste</summary>
        private static string Row(Form1 Main, string Task)
        {
            // Rows with that task text are joined by ','; an empty string means there is no such
            // row, which the delete check relies on.
            return Ui.Call(() => string.Join(",", Ui.Get<ListView>(Main, "LstToDo").Items.Cast<ListViewItem>().Where(i => i.Text == Task).Select(i => i.SubItems[2].Text + "|" + i.SubItems[4].Text)));
        }

        private static void Select(Form1 Main, string Task)
        {
            Ui.Call(() => Ui.Get<ListView>(Main, "LstToDo").Items.Cast<ListViewItem>().First(i => i.Text == Task).Selected = true);
        }

        private static void Status(Form1 Main, string Label)
        {
            ToolStripItem Item = Ui.Get<ToolStripItem>(Main, Label);
            // The click is posted so that the test can go on while the item's handler shows a
            // form.
            Ui.Post(() => Item.PerformClick());
        }

        private static TreeNode[] Nodes(MessageCenter Mc, int Group)
        {
            // Returns the children of the Group-th top-level node of treeView1.
            return Ui.Call(() => Ui.Get<TreeView>(Mc, "treeView1").Nodes[Group].Nodes.Cast<TreeNode>().ToArray());
        }

        /// <summary>wählt einen Knoten, wie ein Klick es täte, und schreibt Titel und Text, falls angegeben</summary>
        private static void Write(MessageCenter Mc, TreeNode Node, string Title = null, string Text = null)
        {
            Ui.Call(() =>
            {
                // Selection comes first, so the title and text are written while this node is
                // selected.
                Ui.Get<TreeView>(Mc, "treeView1").SelectedNode = Node;
                if (Title != null) Ui.Get<TorvovioTextBox>(Mc, "txtTitle").Text = Title;
                if (Text != null) Ui.Get<RichTextBox>(Mc, "txtMessage").Text = Text;
            });
        }

        private MessageCenter OpenNotes(Form1 Main)
        {
            Ui.ClickLink(Main, "lnkNotesEdit");
            return Ui.WaitForm<MessageCenter>();
        }

        [Fact]
        public void Countdown_DatesFillTermin_AndCountDownToTheChosenOne()
        {
            // The second date lies 40 days, 5 hours and 30 minutes ahead and has countdown 1. The
            // 30 minutes keep the hour count from dropping while the test runs.
            Db.Exec("INSERT INTO wepl_dates (id_wedding,eventdate,name,countdown) VALUES (" + WeddingId + ",'" + Globals.DateTimeMySql(DateTime.Now.AddDays(2).AddHours(3).AddMinutes(30)) + "','Polterabend',0),("
                + WeddingId + ",'" + Globals.DateTimeMySql(DateTime.Now.AddDays(40).AddHours(5).AddMinutes(30)) + "','Feier',1)");
            Form1 Main = Start();
            ComboBox Termin = Ui.Get<ComboBox>(Main, "comboBox1");
            Assert.Equal(new[] { "Polterabend", "Feier" }, Ui.Call(() => Termin.Items.Cast<string>().ToArray()));

            Ui.Call(() => Termin.SelectedIndex = 1);
            // Choosing it must show 40 in textBox10, 5 in textBox9 and 40*24+5 = 965 in textBox13.
            Ui.WaitUntil(() => Ui.Call(() => Ui.Get<TorvovioTextBox>(Main, "textBox10").Text) == "40");
            Assert.Equal("5", Ui.Call(() => Ui.Get<TorvovioTextBox>(Main, "textBox9").Text));
            Assert.Equal((40 * 24 + 5).ToString(), Ui.Call(() => Ui.Get<TorvovioTextBox>(Main, "textBox13").Text));
        }

        [Fact]
        public void Tasks_ColoursAndStatistik()
        {
            // The tasks are due -3, 10, 90 and 91 days from now, plus one finished task 20 days
            // back. Expected colours are red for overdue, dark orange for 10 days, sea green for
            // 90 and 91 days, and black for finished.
            Task("überfällig", -3);
            Task("bald", 10);
            Task("später", 90);
            Task("privat", 91, "nein", "limited");
            Task("fertig", -20, "ja");
            Form1 Main = Start();

            Color[] Colours = Ui.Call(() => Ui.Get<ListView>(Main, "LstToDo").Items.Cast<ListViewItem>().Select(i => i.ForeColor).ToArray());
            Assert.Equal(new[] { "überfällig", "bald", "später", "privat", "fertig" }, Tasks(Main));
            Assert.Equal(new[] { Color.Red, Color.DarkOrange, Color.MediumSeaGreen, Color.MediumSeaGreen, Color.Black }, Colours);
            // 5 in total, 1 overdue (-3), 1 due (10 days), 2 open (90 and 91 days) and 1 finished.
            Assert.Equal(new[] { "5 gesamt", "1 überfällig", "1 fällig", "2 offen", "1 erledigt" },
                Ui.Call(() => new[] { "label4", "label5", "label6", "label7", "label16" }.Select(l => Ui.Get<Label>(Main, l).Text).ToArray()));
        }

        [Fact]
        public void Tasks_AddEditFinishDelete_EmptyTaskAndPersonRefusedAndRed()
        {
            Form1 Main = Start();
            Ui.Click(Main, "btnTaskAdd");
            ToDo Dlg = Ui.WaitForm<ToDo>();
            // An empty save is refused with MSG_NOTALLFIELDSCOMPLETE, and both required boxes turn
            // red.
            Ui.Click(Dlg, "savebtn");
            Assert.Equal(Globals.MSG_NOTALLFIELDSCOMPLETE, Ui.Answer());
            Ui.WaitUntil(() => Ui.Call(() => Ui.Get<TorvovioTextBox>(Dlg, "TxtTask").BackColor == Color.Red && Ui.Get<TorvovioTextBox>(Dlg, "TxtPerson").BackColor == Color.Red));

            Ui.Call(() =>
            {
                Ui.Get<TorvovioTextBox>(Dlg, "TxtTask").Text = "Torte bestellen";
                Ui.Get<TorvovioTextBox>(Dlg, "TxtPerson").Text = "Lena";
                // With Chk_Visibility checked, the task is stored with access 'full', as the check
                // below expects.
                Dlg.Chk_Visibility.Checked = true;
            });
            Ui.Click(Dlg, "savebtn");
            Ui.WaitUntil(() => Row(Main, "Torte bestellen") == "Lena|nein");
            Assert.Equal("Lena|nein|full", Get("CONCAT_WS('|',responsible,isfinished,access)"));

            Select(Main, "Torte bestellen");
            Ui.Click(Main, "btnTaskEdit");
            Dlg = Ui.WaitForm<ToDo>();
            Assert.Equal("Lena", Ui.Call(() => Ui.Get<TorvovioTextBox>(Dlg, "TxtPerson").Text));
            Ui.Call(() => Ui.Get<TorvovioTextBox>(Dlg, "TxtPerson").Text = "Tim");
            Ui.Click(Dlg, "savebtn");
            Ui.WaitUntil(() => Row(Main, "Torte bestellen") == "Tim|nein");

            Select(Main, "Torte bestellen");
            // Finishing sets isfinished to 'ja', shown in the list row.
            Ui.Click(Main, "btnTaskFinish");
            Ui.WaitUntil(() => Row(Main, "Torte bestellen") == "Tim|ja");

            Select(Main, "Torte bestellen");
            Ui.Click(Main, "btnTaskDelete");
            Ui.WaitUntil(() => Row(Main, "Torte bestellen") == "");
            // Get counts this wedding's tasks, so 0 means the only task is gone.
            Assert.Equal("0", Get("COUNT(*)"));
        }

        [Fact]
        public void LimitedToDoRights_SeeOnlyTasksForAll_AndCannotMakeOnePrivate()
        {
            Permissions Limited = new Permissions();
            Limited.SetPermissions(Permissions.GetPermissionsNewUserAsAdmin());
            Limited.ToDoList_View = Globals.Rights.limited;
            string Name = Db.Name("gast");
            Db.NewUser(Name, Password, WeddingId, Limited.GetPermissions(), "Familie");
            Task("für alle", 30);
            Task("privat", 30, "nein", "limited");

            Form1 Main = Start(Name);
            // The limited user sees the 'full' task but not the task with access 'limited'.
            Assert.Equal(new[] { "für alle" }, Tasks(Main));
            Ui.Click(Main, "btnTaskAdd");
            ToDo Dlg = Ui.WaitForm<ToDo>();
            // The visibility box is disabled, and a task saved by this user gets access 'full'.
            Assert.False(Ui.Call(() => Dlg.Chk_Visibility.Enabled));
            Ui.Call(() =>
            {
                Ui.Get<TorvovioTextBox>(Dlg, "TxtTask").Text = "Blumen";
                Ui.Get<TorvovioTextBox>(Dlg, "TxtPerson").Text = "Oma";
            });
            Ui.Click(Dlg, "savebtn");
            Ui.WaitUntil(() => Tasks(Main).Contains("Blumen"));
            Assert.Equal("full", Get("access", And: " AND task = 'Blumen'"));
        }

        /// <summary>Bilder mit ihrem Namen im Tag (die Platzhalter sind alle gleich)</summary>
        private class NamedImages : ResourceManager
        {
            public override object GetObject(string Name, CultureInfo Culture)
            {
                // Returns a blank 16x16 bitmap tagged with the requested resource name, so a test
                // can tell which image a control shows.
                return new Bitmap(16, 16) { Tag = Name };
            }
        }

        [Fact]
        public void Messages_EnvelopeWhileUnread_CenterListsAndMarksRead_NewOneSavedAfterQuestion()
        {
            // resourceMan is the cached manager of the generated resource class; while it holds
            // NamedImages, every image lookup goes through it, and the finally block resets it to
            // null.
            FieldInfo Res = typeof(Form1).Assembly.GetType("ZennoLin.Properties.Resources").GetField("resourceMan", BindingFlags.NonPublic | BindingFlags.Static);
            int Partner = Db.NewUser(Db.Name("partner"), Password, WeddingId, Permissions.GetPermissionsNewUserAsAdmin());
            // One unread message comes from the partner and one from the user; the tree is
            // expected to list the first under group 0 and the second under group 1.
            Db.Exec("INSERT INTO wepl_messages (id_wedding,id_user,message,title,type,`read`,createdate) VALUES (" + WeddingId + "," + Partner + ",'Ich habe die Ringe','Ringe','message','false',NOW()),("
                + WeddingId + "," + UserId + ",'Danke','Gesendet','message','false',NOW())");
            Res.SetValue(null, new NamedImages());
            try
            {
                Form1 Main = Start();
                ToolStripItem Envelope = Ui.Get<ToolStripItem>(Main, "toolStripStatusLabel6");
                // The unread message makes the envelope item show the NewMail image.
                Assert.Equal("NewMail", Ui.Call(() => Envelope.Image.Tag));

                Status(Main, "MessageCenterLabel");
                MessageCenter Mc = Ui.WaitForm<MessageCenter>();
                Assert.Equal(new[] { "Ringe" }, Nodes(Mc, 0).Select(n => n.Text));
                Assert.Equal(new[] { "Gesendet" }, Nodes(Mc, 1).Select(n => n.Text));
                // Opening the center marks the partner's message as read.
                Assert.Equal("true", Db.Scalar("SELECT `read` FROM wepl_messages WHERE id_user = " + Partner));

                Ui.Click(Mc, "btnReply");
                Ui.WaitUntil(() => Nodes(Mc, 1).Length == 2);
                Write(Mc, Nodes(Mc, 1)[1], "Antwort", "Super!");
                // Leaving an unsaved new message through resetbtn asks whether to save it; Yes
                // stores it for the user.
                Ui.Click(Mc, "resetbtn");
                Assert.Equal("Soll die neue Nachricht gespeichert werden?", Ui.Answer(DialogResult.Yes));
                Ui.WaitUntil(() => Db.Scalar("SELECT message FROM wepl_messages WHERE title = 'Antwort' AND type = 'message' AND id_user = " + UserId) == "Super!");
                // With nothing left unread, the envelope switches to the email image.
                Ui.WaitUntil(() => (string)Ui.Call(() => Envelope.Image.Tag) == "email");
            }
            finally
            {
                Res.SetValue(null, null);
            }
        }

        [Fact]
        public void Notes_PrivateGroupShared_AddEditDelete_SavedOnClosing()
        {
            Form1 Main = Start();
            MessageCenter Mc = OpenNotes(Main);
            TreeView Tree = Ui.Get<TreeView>(Mc, "treeView1");
            string[] Titles = { "privat", "paar", "alle" };
            // Nodes 0, 1 and 2 are the private, group and shared branches; for each, btnReply adds
            // one note under it, which is then filled in.
            for (int i = 0; i < 3; i++)
            {
                Ui.Call(() => Tree.SelectedNode = Tree.Nodes[i]);
                Ui.Click(Mc, "btnReply");
                Ui.WaitUntil(() => Nodes(Mc, i).Length == 1);
                Write(Mc, Nodes(Mc, i)[0], Titles[i], "Text " + i);
            }
            // gespeichert und in derselben Sitzung weiter bearbeitet
            Ui.Click(Mc, "btnSave");
            Write(Mc, Nodes(Mc, 2)[0], null, "Text 2 geändert");
            Ui.Post(Mc.Close);
            Ui.WaitUntil(() => !Ui.OpenForms().OfType<MessageCenter>().Any());
            // id_user shows the scope: the user id for the private note, its negation for the
            // group note and 0 for the shared note. The text changed after the save is stored on
            // close.
            Assert.Equal("privat " + UserId + " Text 0|paar " + -UserId + " Text 1|alle 0 Text 2 geändert",
                Get("GROUP_CONCAT(CONCAT_WS(' ',title,id_user,message) ORDER BY id SEPARATOR '|')", "wepl_messages"));

            Mc = OpenNotes(Main);
            // After reopening, the group note is changed, the private note is selected and
            // deleted, and closing stores both.
            Assert.Equal("paar", Nodes(Mc, 1).Single().Text);
            Write(Mc, Nodes(Mc, 1)[0], null, "neu");
            Write(Mc, Nodes(Mc, 0)[0]);
            Ui.Click(Mc, "btnNotesDel");
            Ui.WaitUntil(() => Nodes(Mc, 0).Length == 0);
            Ui.Post(Mc.Close);
            Ui.WaitUntil(() => !Ui.OpenForms().OfType<MessageCenter>().Any());
            Assert.Equal("paar neu|alle Text 2 geändert",
                Get("GROUP_CONCAT(CONCAT_WS(' ',title,message) ORDER BY id SEPARATOR '|')", "wepl_messages"));
        }

        [Fact]
        public void Notes_AskBeforeOverwritingANoteAnotherUserChangedMeanwhile()
        {
            Db.Exec("INSERT INTO wepl_messages (id_wedding,id_user,message,title,type,createdate) VALUES (" + WeddingId + ",0,'alt','Gäste','note','2020-01-01 10:00:00')");
            Form1 Main = Start();
            MessageCenter Mine = OpenNotes(Main);
            // A second center changes and saves the shared note first, newer than the old
            // createdate.
            MessageCenter Other = Ui.Call(() => { MessageCenter Mc = new MessageCenter("Notes"); Mc.Show(); return Mc; });
            Write(Other, Nodes(Other, 2)[0], null, "vom anderen");
            Ui.Post(Other.Close);
            Ui.WaitUntil(() => Get("message", "wepl_messages") == "vom anderen");

            Write(Mine, Nodes(Mine, 2)[0], null, "von mir");
            Ui.Post(Mine.Close);
            // Closing the first center asks MSGCENTER_QST_MSGCHANGED_SAVE with the note title; No
            // keeps the other user's text.
            Assert.Equal(string.Format(Globals.Texte.MSGCENTER_QST_MSGCHANGED_SAVE, "Gäste"), Ui.Answer(DialogResult.No));
            Ui.WaitUntil(() => !Ui.OpenForms().OfType<MessageCenter>().Any());
            Assert.Equal("vom anderen", Get("message", "wepl_messages"));
        }

        /// <summary>ohne Gruppe gibt es nur "Privat" und "Gemeinsam"</summary>
        [Fact]
        public void Notes_UserWithoutGroup_SharedNoteListedAndKeptShared()
        {
            Db.Exec("INSERT INTO wepl_messages (id_wedding,id_user,message,title,type,createdate) VALUES (" + WeddingId + ",0,'alt','Gäste','note',NOW())");
            string Name = Db.Name("ohne");
            Db.NewUser(Name, Password, WeddingId, Permissions.GetPermissionsNewUserAsAdmin(), "");
            MessageCenter Mc = OpenNotes(Start(Name));
            // Without a group, the shared note sits under node 1; after editing, it keeps id_user
            // 0.
            Assert.Equal("Gäste", Nodes(Mc, 1).Single().Text);
            Write(Mc, Nodes(Mc, 1)[0], null, "neu");
            // Selecting the top node leaves the edited note before the center is closed.
            Write(Mc, Ui.Call(() => Ui.Get<TreeView>(Mc, "treeView1").Nodes[0]));
            Ui.Post(Mc.Close);
            Ui.WaitUntil(() => !Ui.OpenForms().OfType<MessageCenter>().Any());
            Assert.Equal("0 neu", Get("CONCAT_WS(' ',id_user,message)", "wepl_messages"));
        }

        [Fact]
        public void Notes_FollowNotesEditorRights()
        {
            Db.Exec("INSERT INTO wepl_messages (id_wedding,id_user,message,title,type,createdate) VALUES (" + WeddingId + ",0,'alt','Gäste','note',NOW())");
            string Name = Db.Name("gast");
            Db.NewUser(Name, Password, WeddingId, Permissions.GetPermissionsViewOnly(), "Familie");
            Form1 Main = Start(Name);
            MessageCenter Mc = OpenNotes(Main);
            // With a note selected and view-only rights, reply and delete are disabled and the
            // text is read-only.
            Write(Mc, Nodes(Mc, 2)[0]);
            Assert.False(Ui.Call(() => Ui.Get<Button>(Mc, "btnReply").Enabled));
            Assert.False(Ui.Call(() => Ui.Get<Button>(Mc, "btnNotesDel").Enabled));
            Assert.True(Ui.Call(() => Ui.Get<RichTextBox>(Mc, "txtMessage").ReadOnly));
        }

        [Fact]
        public void Refresh_About_ProgressDialog()
        {
            Form1 Main = Start();
            Task("neu von woanders", 30);
            // toolStripStatusLabel5 must reload the task list and pick up the task inserted after
            // start.
            Status(Main, "toolStripStatusLabel5");
            Ui.WaitUntil(() => Tasks(Main).Contains("neu von woanders"));

            Status(Main, "toolStripStatusLabel4");
            AboutWePl About = Ui.WaitForm<AboutWePl>();
            // The about box shows 'Version: ' with Globals.sVersion and 'Stand: ' with
            // Globals.sVersionDate.
            Assert.Equal("Version: " + Globals.sVersion + " Stand: " + Globals.sVersionDate, Ui.Call(() => Ui.Get<Label>(About, "lblVersion").Text + " " + Ui.Get<Label>(About, "lblVersionDate").Text));
            Ui.Click(About, "Btn_Close");
            Ui.WaitUntil(() => !Ui.OpenForms().OfType<AboutWePl>().Any());

            // der Dialog steht schon, während der aufrufende (UI-)Thread noch arbeitet; ein Klick ins Hauptfenster gilt so lange nicht,
            // auch wenn er (wie beim Demo-Hinweis) zwischendurch geschlossen werden sollte, während eine MessageBox ihn sperrte
            LinkLabel Beds = Ui.Get<LinkLabel>(Main, "BedLocationEditLink");
            ZennoLin.Process Progress = null;
            Ui.Post(() =>
            {
                // The dialog is shown and closed once, then a message box appears, during which
                // the bed link click is queued. ProcessDlgShow(4) then shows the dialog with a bar
                // maximum of 4.
                Globals.ProcessDlgShow(0);
                Globals.ProcessDlgClose();
                MessageBox.Show("Hinweis");
                Ui.QueueClick(Beds);
                Globals.ProcessDlgShow(4);
                Progress = Application.OpenForms.OfType<ZennoLin.Process>().Single(f => f.Visible);
            });
            // The pause lets the posted code reach the message box before it is answered.
            System.Threading.Thread.Sleep(500);
            Assert.Equal("Hinweis", Ui.Answer());
            // Whichever comes first, the progress dialog or a guest list, ends the wait; the guest
            // list must not have opened from the queued click.
            Ui.WaitUntil(() => Progress != null || Ui.OpenForms().OfType<GuestList>().Any());
            Assert.Empty(Ui.OpenForms().OfType<GuestList>());
            // Setting iProgressBarState to 3 must move the bar to 3 of 4.
            Globals.ComObj.iProgressBarState = 3;
            ProgressBar Bar = Ui.Get<ProgressBar>(Progress, "progressBar1");
            Ui.WaitUntil(() => Bar.Maximum == 4 && Bar.Value == 3);
            // Closing must leave no Process form open.
            Globals.ProcessDlgClose();
            Ui.WaitUntil(() => !Ui.OpenForms().OfType<ZennoLin.Process>().Any());
        }
    }
}
