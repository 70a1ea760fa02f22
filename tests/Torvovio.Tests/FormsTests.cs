/*
 * Runs every control test on one long-lived STA thread with its own message loop. The static
 * constructor starts that thread and keeps a control created on it. OnForm marshals each test
 * there inside a freshly shown Form and rethrows any failure on the calling thread. Shown reads
 * the displayed text through reflection so placeholders become visible. Placeholders drives one
 * control through the mandatory, optional, disabled, focused, filled and left states. Small nested
 * subclasses expose protected handlers so key presses and double clicks can be raised directly.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Torvovio.Forms;
using Xunit;

namespace Torvovio.Tests
{
    // L3: die Steuerelemente von Torvovio.Forms, alle auf einem UI-Thread in einem gezeigten Formular
    public class FormsTests
    {
        /// <summary>
        /// Background expected for an empty mandatory field; Is compares it by ARGB value.
        /// </summary>
        static readonly Color Pflicht = Color.FromArgb(255, 192, 192);
        /// <summary>
        /// Owned by the UI thread and set once in the static constructor; every test reaches that
        /// thread through its Invoke.
        /// </summary>
        static Control sync;

        static FormsTests()
        {
            var ready = new ManualResetEvent(false);
            Control c = null;   // erst nach dem Start zuweisen: der Thread darf nicht auf diesen statischen Konstruktor warten
            // Reading Handle creates the window on the new thread, which Invoke needs later; ready
            // is set only after that, then Application.Run pumps messages for the rest of the
            // process.
            var t = new Thread(() => { c = new Control(); var h = c.Handle; ready.Set(); Application.Run(); });
            // Background so the never-ending message loop does not keep the test process alive.
            t.IsBackground = true;
            // Windows Forms controls expect a single-threaded apartment.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            // Blocks until the handle exists; Invoke on a control without a handle throws.
            ready.WaitOne();
            sync = c;
        }

        static void OnForm(Action<Form> test)
        {
            Exception err = null;
            // Invoke is synchronous, so err is already set when the check below runs.
            sync.Invoke((MethodInvoker)(() =>
            {
                var f = new Form();
                // Show plus DoEvents creates the handles and handles pending messages, so focus
                // and colour changes behave as in a visible window; Dispose in finally also
                // disposes the controls the test added.
                try { f.Show(); Application.DoEvents(); test(f); }
                catch (Exception e) { err = e; }
                finally { f.Dispose(); }
            }));
            // Rethrowing through ExceptionDispatchInfo keeps the original stack trace, so a failed
            // assertion points into the test body instead of here.
            if (err != null) ExceptionDispatchInfo.Capture(err).Throw();
        }

        // der angezeigte Text, auch wenn Text einen Platzhalter verschweigt
        static string Shown(Control c)
        {
            // Looked up as a non-public instance property; a control without RealText falls back
            // to Text.
            var p = c.GetType().GetProperty("RealText", BindingFlags.NonPublic | BindingFlags.Instance);
            return p != null ? (string)p.GetValue(c) : c.Text;
        }

        static void Is(Control c, string text, Color back, Color fore)
        {
            Assert.Equal(text, Shown(c));
            Assert.Equal(back.ToArgb(), c.BackColor.ToArgb());
            Assert.Equal(fore.ToArgb(), c.ForeColor.ToArgb());
        }

        /// <summary>
        /// Read by reflection so one helper serves every control type; each call also checks that
        /// HasText and HasNoText are opposite.
        /// </summary>
        static bool HasText(Control c)
        {
            bool has = (bool)c.GetType().GetProperty("HasText").GetValue(c);
            Assert.NotEqual(has, (bool)c.GetType().GetProperty("HasNoText").GetValue(c));
            return has;
        }

        // Pflicht, optional, gesperrt, Enter leert den Platzhalter, Text, Leave setzt ihn wieder
        static void Placeholders(Form f, Control c, string must, string may, Color offBack)
        {
            // Second focusable control: focusing it later makes c lose focus, which restores the
            // placeholder.
            var other = new Button();
            f.Controls.Add(c);
            f.Controls.Add(other);
            c.GetType().GetProperty("IsMandatoryField").SetValue(c, true);
            c.TabIndex = 1;   // wie im Designer nach IsMandatoryField
            Is(c, must, Pflicht, Color.Gray);
            Assert.False(HasText(c));
            // For every control but ComboBox, Text must stay empty while the placeholder shows.
            if (!(c is ComboBox)) Assert.Equal("", c.Text);   // der Platzhalter zählt nicht als Text
            c.GetType().GetProperty("IsMandatoryField").SetValue(c, false);
            Is(c, may, Color.White, Color.Gray);
            c.Enabled = false;
            // The disabled text overrides either placeholder; its background is WhiteSmoke for the
            // text boxes and White for the dropdown, as the tests pass in.
            Is(c, "Keine Eingabe möglich", offBack, Color.Gray);
            Assert.False(HasText(c));
            c.Enabled = true;
            Is(c, may, Color.White, Color.Gray);
            // Focus clears the placeholder, so nothing is shown while the field is empty.
            c.Focus();
            Assert.Equal("", Shown(c));
            c.Text = "Gast";
            Is(c, "Gast", Color.White, Color.Black);
            Assert.True(HasText(c));
            // Clearing the text and then leaving brings back the optional placeholder in grey.
            c.Text = "";
            other.Focus();
            Is(c, may, Color.White, Color.Gray);
        }

        [Fact]
        public void TextBox_ShowsPlaceholdersAndColours_AndReportsText()
        {
            OnForm(f => Placeholders(f, new TorvovioTextBox(), "Pflichteingabe", "Optionale Eingabe", Color.WhiteSmoke));
        }

        [Fact]
        public void RichTextBox_ShowsPlaceholdersAndColours_AndReportsText()
        {
            OnForm(f => Placeholders(f, new TorvovioRichTextBox(), "Pflichteingabe", "Optionale Eingabe", Color.WhiteSmoke));
        }

        [Fact]
        public void DropDown_ShowsPlaceholdersAndColours_AndReportsAChoice()
        {
            OnForm(f =>
            {
                var dd = new TorvovioDropDown();
                // Runs the shared sequence first; the choice made afterwards counts as text
                // although nothing was typed.
                Placeholders(f, dd, "Pflichtauswahl", "Optionale Auswahl", Color.White);
                dd.Items.AddRange(new object[] { "Trauzeuge", "Gast" });
                dd.SelectedIndex = 0;
                // Controls[1] is the Button that Placeholders added; focusing it makes the
                // dropdown leave.
                f.Controls[1].Focus();
                Is(dd, "Trauzeuge", Color.White, Color.Black);
                Assert.True(HasText(dd));
            });
        }

        /// <summary>
        /// Exposes the protected OnKeyPress; Handled set to true means the key is refused.
        /// </summary>
        class Box : TorvovioTextBox
        {
            public bool Refuses(char c)
            {
                var e = new KeyPressEventArgs(c);
                OnKeyPress(e);
                return e.Handled;
            }
        }

        [Fact]
        public void PasswordBox_ShowsKennwortWhileEmpty_ItsCharOnceFilled()
        {
            OnForm(f =>
            {
                // PasswordChar reads back as '\0' while the box is empty, so the Kennwort
                // placeholder stays readable; the '*' returns as soon as text exists.
                var pw = new TorvovioTextBox { IsMandatoryField = true, PasswordChar = '*', TabIndex = 1 };
                f.Controls.Add(pw);
                Assert.Equal("Kennwort", Shown(pw));
                Assert.Equal('\0', pw.PasswordChar);
                pw.Text = "geheim";
                Assert.Equal('*', pw.PasswordChar);
                Assert.Equal("geheim", pw.Text);
                pw.Text = "";
                Assert.Equal("Kennwort", Shown(pw));
                Assert.Equal('\0', pw.PasswordChar);
            });
        }

        [Fact]
        public void OnlyNummeric_RefusesLetters()
        {
            OnForm(f =>
            {
                var box = new Box();
                f.Controls.Add(box);
                Assert.False(box.Refuses('a'));
                box.OnlyNummeric = true;
                // With OnlyNummeric a letter is refused while a digit and backspace still pass.
                Assert.True(box.Refuses('a'));
                Assert.False(box.Refuses('7'));
                Assert.False(box.Refuses('\b'));
            });
        }

        /// <summary>
        /// Exposes OnMouseDown so a double click lands at exact cell coordinates; the editor is the
        /// dropdown the list view adds to its own Controls.
        /// </summary>
        class Perms : TorvovioListView
        {
            // Doppelklick in die Mitte einer Zelle; liefert die angebotene Auswahl
            public TorvovioDropDown Open(ListViewItem.ListViewSubItem cell)
            {
                var r = cell.Bounds;
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 2, r.X + r.Width / 2, r.Y + r.Height / 2, 0));
                // Null when no editor opened; SingleOrDefault throws if more than one is open.
                return Controls.OfType<TorvovioDropDown>().SingleOrDefault();
            }
        }

        [Fact]
        public void PermissionListView_OffersTheTagsChoices_VerbotenBlocksTheRow()
        {
            OnForm(f =>
            {
                var lv = new Perms { Permissions = true, Size = new Size(500, 200) };
                foreach (var col in new[] { "Bereich", "Lesen", "Ändern", "Löschen" })
                    lv.Columns.Add(col, 100);
                var row = lv.Items.Add("Gäste");
                // The Tag holds all choices as one string; the assertions below expect it split
                // into erlaubt, eingeschränkt and verboten, and a Tag of "-" offers no editor.
                row.SubItems.Add("erlaubt").Tag = "erlaubteingeschränktverboten";
                row.SubItems.Add("erlaubt").Tag = "erlaubtverboten";
                row.SubItems.Add("erlaubt").Tag = "-";
                f.Controls.Add(lv);
                Application.DoEvents();

                Assert.Null(lv.Open(row.SubItems[3]));
                Assert.Equal(new[] { "erlaubt", "verboten" }, lv.Open(row.SubItems[2]).Items.Cast<string>());
                // Focusing the list view closes the open editor before the next cell is opened.
                lv.Focus();
                var cmb = lv.Open(row.SubItems[1]);
                Assert.Equal(new[] { "erlaubt", "eingeschränkt", "verboten" }, cmb.Items.Cast<string>());
                // Choosing verboten in the first permission column and leaving commits it: the
                // later cells turn "-", the row turns red and those cells offer no choices.
                cmb.SelectedIndex = 2;
                lv.Focus();
                Assert.Empty(lv.Controls.OfType<TorvovioDropDown>());
                Assert.Equal(new[] { "Gäste", "verboten", "-", "-" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                Assert.Equal(Color.Red, row.ForeColor);
                Assert.Empty(lv.Open(row.SubItems[2]).Items);
            });
        }

        [Fact]
        public void PermissionListView_EscapeKeepsTheValue_MouseDownIsRaised()
        {
            OnForm(f =>
            {
                var lv = new Perms { Permissions = true, Size = new Size(500, 200) };
                lv.Columns.Add("Bereich", 100);
                lv.Columns.Add("Lesen", 100);
                var row = lv.Items.Add("Gäste");
                row.SubItems.Add("erlaubt").Tag = "erlaubteingeschränktverboten";
                f.Controls.Add(lv);
                int downs = 0;
                lv.MouseDown += (s, e) => downs++;
                Application.DoEvents();

                var cmb = lv.Open(row.SubItems[1]);
                // Exactly one MouseDown: handling the double click still raises the event for
                // subscribers.
                Assert.Equal(1, downs);
                cmb.SelectedIndex = 2;
                // OnKeyDown is protected on Control, so it is called by reflection; Escape must
                // close the editor without writing the chosen index 2 back.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cmb, new object[] { new KeyEventArgs(Keys.Escape) });
                Assert.Empty(lv.Controls.OfType<TorvovioDropDown>());
                Assert.Equal("erlaubt", row.SubItems[1].Text);
            });
        }
    }
}
