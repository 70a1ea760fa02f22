using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// alle Tests teilen Globals und einen UI-Thread: nacheinander ausführen
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WePl.Tests
{
    /// <summary>
    /// Ein einziger UI-Thread für alle Tests: Forms werden dort erzeugt und bedient, wie im Programm.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// A control whose handle belongs to the UI thread, so Invoke and BeginInvoke on it run
        /// there; only Start replaces it.
        /// </summary>
        private static Control Marshal;
        private static Thread UiThread;

        static Ui()
        {
            // das Programm rechnet mit deutschen Formaten (wie Program.Main)
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("de-DE");
            Start();
        }

        private static void Start()
        {
            // der Thread darf die statischen Felder nicht selbst setzen: der statische Konstruktor wartet auf ihn
            ManualResetEvent Ready = new ManualResetEvent(false);
            Control Created = null;
            Thread Started = new Thread(() =>
            {
                Created = new Control();
                // Reading Handle creates the window handle on this thread; without one, Invoke on
                // the control would throw instead of marshalling.
                IntPtr Handle = Created.Handle;
                // Signalled only once the handle exists, so the waiting thread never receives a
                // control without one.
                Ready.Set();
                // A message loop with no form: closing forms does not end it, only
                // Application.Exit does.
                Application.Run();
            });
            // WinForms needs an STA thread for dialogs and similar calls.
            Started.SetApartmentState(ApartmentState.STA);
            // A background thread, so the loop does not keep the test process alive.
            Started.IsBackground = true;
            Started.Start();
            Ready.WaitOne();
            Marshal = Created;
            UiThread = Started;
        }

        /// <summary>führt f auf dem UI-Thread aus und wartet darauf (auch während dort ein Dialog modal läuft)</summary>
        public static T Call<T>(Func<T> f)
        {
            if (!UiThread.IsAlive) Start();   // Application.Exit beendet die Schleife
            // Invoke blocks, and an exception thrown by f is rethrown here; anything that opens a
            // modal dialog belongs in Post, or this call waits until the dialog closes.
            return (T)Marshal.Invoke(f);
        }

        public static void Call(Action a)
        {
            Call<object>(() => { a(); return null; });
        }

        /// <summary>stößt a auf dem UI-Thread an, ohne zu warten (für alles, was einen modalen Dialog öffnet)</summary>
        public static void Post(Action a)
        {
            if (!UiThread.IsAlive) Start();
            Marshal.BeginInvoke(a);
        }

        public static Form[] OpenForms()
        {
            return Call(() => Application.OpenForms.Cast<Form>().ToArray());
        }

        /// <summary>wartet, bis probe etwas liefert</summary>
        public static T WaitFor<T>(Func<T> probe, int ms = 20000) where T : class
        {
            // probe runs on the calling thread, so it must reach the UI itself through Call; an
            // exception thrown by probe ends the wait at once.
            DateTime End = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < End)
            {
                T Result = probe();
                if (Result != null) return Result;
                Thread.Sleep(100);
            }
            // The timeout message lists the open forms by type and title to show what appeared
            // instead.
            throw new TimeoutException("gewartet auf " + typeof(T).Name + "; offen: " + string.Join(", ", OpenForms().Select(f => f.GetType().Name + " '" + f.Text + "'")));
        }

        public static void WaitUntil(Func<bool> condition, int ms = 20000)
        {
            // Any non-null value ends the wait; the string only marks success.
            WaitFor(() => condition() ? "" : null, ms);
        }

        /// <summary>wartet auf ein sichtbares Fenster des Typs T (das zuletzt geöffnete)</summary>
        public static T WaitForm<T>(int ms = 20000) where T : Form
        {
            // Visible is read through Call because the probe runs off the UI thread; forms that
            // exist but are hidden do not count.
            return WaitFor(() => OpenForms().OfType<T>().LastOrDefault(f => Call(() => f.Visible)), ms);
        }

        public static bool IsMessageBox(Form f)
        {
            // Compared by name because the message box form type is internal to the WinForms
            // library.
            return f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm";
        }

        /// <summary>wartet auf eine MessageBox, beantwortet sie und gibt ihren Text zurück</summary>
        public static string Answer(DialogResult Result = DialogResult.OK, int ms = 20000)
        {
            Form Box = WaitFor(() => OpenForms().FirstOrDefault(IsMessageBox), ms);
            // The text is read before answering, since the box is gone afterwards.
            string Text = Get<string>(Box, "msgbox_text");
            // Setting DialogResult on a modal form closes it and makes ShowDialog return that
            // value.
            Call(() => { Box.DialogResult = Result; });
            // Waiting until the box has gone keeps the next Answer from finding the same box
            // again.
            WaitUntil(() => !OpenForms().Contains(Box));
            return Text;
        }

        /// <summary>liest ein (auch privates) Feld</summary>
        public static T Get<T>(object o, string Name)
        {
            // Walks up the base types, because GetField with NonPublic does not return private
            // fields declared in a base class.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, Name);
        }

        /// <summary>ruft eine (auch private) Methode auf dem UI-Thread, ohne zu warten</summary>
        public static void Invoke(object o, string Method, params object[] Args)
        {
            // Only one method of this name may exist, otherwise GetMethod throws
            // AmbiguousMatchException.
            MethodInfo m = o.GetType().GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            Post(() => m.Invoke(o, Args));
        }

        /// <summary>klickt einen Button (Feldname) an, ohne zu warten</summary>
        public static void Click(object Form, string Button)
        {
            Button b = Get<Button>(Form, Button);
            // Posted, because the click handler may open a modal dialog.
            Post(() => b.PerformClick());
        }

        /// <summary>klickt einen LinkLabel (Feldname) an, wie die Maus es täte</summary>
        public static void ClickLink(object Form, string Link)
        {
            LinkLabel l = Get<LinkLabel>(Form, Link);
            MethodInfo m = typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic);
            // Calls OnLinkClicked directly with the first link, or null if there is none, so the
            // handlers run as for a left mouse click.
            Post(() => m.Invoke(l, new object[] { new LinkLabelLinkClickedEventArgs(l.Links.Count > 0 ? l.Links[0] : null, MouseButtons.Left) }));
        }

        /// <summary>legt einen linken Mausklick auf c in die Nachrichtenschlange, wie X11 ihn liefert (auf dem UI-Thread rufen)</summary>
        public static void QueueClick(Control c)
        {
            // Msg and XplatUI are internal to Mono's WinForms and are reached by reflection.
            Type Msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
            MethodInfo PostMessage = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic,
                null, new[] { typeof(IntPtr), Msg, typeof(IntPtr), typeof(IntPtr) }, null);
            // lParam holds y in the high word and x = 5 in the low word; a height of 30 gives (15
            // << 16) | 5 = 983045.
            IntPtr At = (IntPtr)(c.Height / 2 << 16 | 5);
            // The press and the release are posted to the same point, so the control sees one
            // complete click.
            PostMessage.Invoke(null, new object[] { c.Handle, Enum.ToObject(Msg, 0x201), (IntPtr)1, At });
            PostMessage.Invoke(null, new object[] { c.Handle, Enum.ToObject(Msg, 0x202), IntPtr.Zero, At });
        }

        /// <summary>
        /// Available only where libX11 can be loaded, meaning Mono on X11.
        /// </summary>
        [DllImport("libX11")]
        private static extern int XSetInputFocus(IntPtr Display, IntPtr Window, int RevertTo, IntPtr Time);

        /// <summary>gibt f den Fokus von X, wie ein Fenstermanager beim Klick hinein: Mono macht es so zum aktiven Fenster (auf dem UI-Thread rufen)</summary>
        public static void Focus(Form f)
        {
            Assembly Swf = typeof(Control).Assembly;
            object Hwnd = Swf.GetType("System.Windows.Forms.Hwnd").GetMethod("ObjectFromHandle").Invoke(null, new object[] { f.Handle });
            FieldInfo Display = Swf.GetType("System.Windows.Forms.XplatUIX11").GetField("DisplayHandle", BindingFlags.Static | BindingFlags.NonPublic);
            // whole_window is the X window behind the form's Hwnd, and X focus goes to it.
            XSetInputFocus((IntPtr)Display.GetValue(null), Get<IntPtr>(Hwnd, "whole_window"), 1, IntPtr.Zero);
        }

        /// <summary>schließt alle offenen Fenster (Aufräumen nach einem Test)</summary>
        public static void CloseAll()
        {
            // At most 20 rounds of 100 ms each; forms still open after about 2 s stay open.
            for (int i = 0; i < 20; i++)
            {
                Form[] Open = OpenForms();
                if (Open.Length == 0) return;
                Form Top = Open.Last();
                Call(() =>
                {
                    // Modal forms and message boxes are closed through DialogResult, so their
                    // ShowDialog returns Cancel; other forms are closed directly.
                    if (Top.Modal || IsMessageBox(Top)) Top.DialogResult = DialogResult.Cancel;
                    else Top.Close();
                });
                Thread.Sleep(100);
            }
        }
    }
}
