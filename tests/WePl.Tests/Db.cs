/*
 * Creates test data directly in the database through its own MySqlConnect. A base class gives each
 * test a fresh wedding with a couple admin and removes it afterwards. Query, Exec and Insert all
 * lock the shared connection, and Scalar goes through Query, so calls from different threads
 * cannot interleave statements on it. WeplTest creates its data in the constructor. Start logs the
 * main window in through the command-line argument and waits until it is idle. Dispose closes the
 * windows before deleting every wedding created through NewWedding.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Torvovio.MySql;
using ZennoLin;

namespace WePl.Tests
{
    /// <summary>
    /// Testdaten in der Datenbank: eine eigene Verbindung (die des Programms gehört dem UI-Thread)
    /// </summary>
    public static class Db
    {
        /// <summary>
        /// Shared by every test; each use is inside lock (Con).
        /// </summary>
        private static MySqlConnect Con = new MySqlConnect();
        /// <summary>
        /// Random is not thread-safe, hence the lock in Name.
        /// </summary>
        private static Random Rnd = new Random();

        public static DataTable Query(string Sql)
        {
            lock (Con) return Con.ReturnCmd(Sql);
        }

        public static string Scalar(string Sql)
        {
            DataTable Table = Query(Sql);
            // Null when the query returns no row, otherwise the first column of the first row as a
            // string; DBNull becomes an empty string.
            return Table.Rows.Count > 0 ? Table.Rows[0][0].ToString() : null;
        }

        public static void Exec(string Sql)
        {
            lock (Con) Con.DoNoReturnCmd(Sql);
        }

        public static int Insert(string Sql)
        {
            lock (Con)
            {
                Con.DoNoReturnCmd(Sql);
                // LAST_INSERT_ID is per connection, so it runs on the same connection under the
                // same lock, right after the insert; otherwise another insert could slip in
                // between.
                return Convert.ToInt32(Con.ReturnCmd("SELECT LAST_INSERT_ID()").Rows[0][0]);
            }
        }

        /// <summary>eindeutiger Name für Testdaten</summary>
        public static string Name(string Prefix)
        {
            // Suffix from 100000 to 999998, because the upper bound of Next is exclusive; for
            // example admin483920.
            lock (Rnd) return Prefix + Rnd.Next(100000, 999999);
        }

        public static int NewWedding(string Name, bool Demo = false, int DaysOld = 0, string Url = "")
        {
            // Registry office and party dates are 100 days ahead and the church wedding 101,
            // creationdate is DaysOld days back, and settings starts at '0'; returns the new id.
            return Insert("INSERT INTO global_weddings (name,sign,date_standesamt,date_party,date_churchwedding,creationdate,url,settings,demo) VALUES ('"
                + Name + "','" + Name + "','" + Globals.DateTimeMySql(DateTime.Now.AddDays(100)) + "','" + Globals.DateTimeMySql(DateTime.Now.AddDays(100))
                + "','" + Globals.DateTimeMySql(DateTime.Now.AddDays(101)) + "','" + Globals.DateTimeMySql(DateTime.Now.AddDays(-DaysOld)) + "','" + Url + "','0','"
                + (Demo ? "true" : "false") + "')");
        }

        public static int NewUser(string Name, string Password, int WeddingId, string Permissions, string Group = "Brautpaar", string Email = null)
        {
            return Insert("INSERT INTO global_user (name,password,lastlogin,permissions,`group`,email,id_wedding) VALUES ('" + Name + "','"
                + Globals.GetMD5Hash(Password) + "','2000-01-01 00:00:00','" + Permissions + "','" + Group + "','"
                + (Email ?? Name + "@example.org") + "'," + WeddingId + ")");
        }

        /// <summary>Rechte eines SuperAdmin</summary>
        public static string SuperAdmin = "11".PadRight(Globals.iPERMSTRINGLENGTH, '0');

        /// <summary>löscht eine Hochzeit mit allen Zeilen in allen Tabellen</summary>
        public static void DeleteWedding(int Id)
        {
            // Rows of every child table first, then the wedding row itself.
            foreach (string Table in new[] { "global_user", "wepl_beds_exist", "wepl_beds_need", "wepl_dates", "wepl_dispatching", "wepl_guests",
                "wepl_messages", "wepl_tasks", "wepl_timetable", "hp_blog", "hp_guestbook" })
            {
                Exec("DELETE FROM " + Table + " WHERE id_wedding = " + Id);
            }
            Exec("DELETE FROM global_weddings WHERE id = " + Id);
        }
    }

    /// <summary>
    /// Grundlage der Tests, die das Programm starten: eine Hochzeit mit ihrem Brautpaar-Admin,
    /// Aufräumen der Fenster und der eigenen Daten danach.
    /// </summary>
    public abstract class WeplTest : IDisposable
    {
        /// <summary>
        /// Ids created through NewWedding, including WeddingId; Dispose deletes exactly these.
        /// </summary>
        protected List<int> Weddings = new List<int>();
        protected int WeddingId;
        protected int UserId;
        protected string UserName;
        protected const string Password = "geheim";

        protected WeplTest()
        {
            // Closes windows left over before new data is created.
            Ui.CloseAll();
            WeddingId = NewWedding();
            UserName = Db.Name("admin");
            // The default login has the rights of a new couple admin.
            UserId = Db.NewUser(UserName, Password, WeddingId, Permissions.GetPermissionsNewUserAsAdmin());
        }

        protected int NewWedding(bool Demo = false, int DaysOld = 0, string Url = "")
        {
            int Id = Db.NewWedding(Db.Name("hochzeit"), Demo, DaysOld, Url);
            Weddings.Add(Id);
            return Id;
        }

        /// <summary>Anmeldung über die Befehlszeile, "-U&lt;name&gt;-P&lt;md5&gt;-W&lt;id&gt;" (so startet auch der Updater das Programm)</summary>
        protected static string Arg(string Name, string Pw, int Wedding)
        {
            // Example: admin483920 with password geheim in wedding 42 gives -Uadmin483920-P
            // followed by the MD5 of geheim, then -W42.
            return "-U" + Name + "-P" + Globals.GetMD5Hash(Pw) + "-W" + Wedding;
        }

        /// <summary>startet das Hauptfenster wie Program.Main, ohne auf die Anmeldung zu warten</summary>
        protected static Form1 Launch(params string[] Args)
        {
            Ui.Post(() => new Form1(Args).Show());
            return Ui.WaitForm<Form1>();
        }

        /// <summary>startet das Hauptfenster angemeldet und wartet, bis es fertig geladen hat</summary>
        protected Form1 Start(string Name = null, string Pw = Password, int Wedding = -1)
        {
            // A Wedding of -1 means this test's wedding; any other id logs into that one.
            Form1 Main = Launch(Arg(Name ?? UserName, Pw, Wedding == -1 ? WeddingId : Wedding));
            WaitIdle(Main);
            return Main;
        }

        /// <summary>wartet, bis das Hauptfenster angemeldet ist und nichts mehr lädt</summary>
        protected static void WaitIdle(Form1 Main)
        {
            // Idle must hold on three polls in a row, so a short gap between two loading steps
            // does not count as finished.
            int Stable = 0;
            Ui.WaitUntil(() =>
            {
                bool Idle = Ui.Call(() => Main.Visible && !Globals.ComObj.bShowProcessState)
                    && !Ui.OpenForms().Any(f => f is Login || f is ZennoLin.Process || Ui.IsMessageBox(f));
                Stable = Idle ? Stable + 1 : 0;
                return Stable >= 3;
            });
        }

        public virtual void Dispose()
        {
            Ui.CloseAll();
            // Windows are closed before the weddings are deleted.
            foreach (int Id in Weddings)
            {
                Db.DeleteWedding(Id);
            }
        }
    }
}
