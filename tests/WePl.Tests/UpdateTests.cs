using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZennoLin;

namespace WePl.Tests
{
    /// <summary>
    /// Update nach der Anmeldung (Form1.CheckForUpdate): eine neuere Version in wepl_options, die der Test
    /// sofort nach der Frage wieder löscht (andere Anmeldungen sähen sonst die Frage auch).
    /// </summary>
    public class UpdateTests : WeplTest
    {
        /// <summary>
        /// Stays -1 until NewVersion runs, so Dispose then deletes by id -1.
        /// </summary>
        private int Option = -1;
        private const string FtpRoot = "/srv/wepl-updates";   // stubs/ftp/start.sh

        private void NewVersion(string Files, string Modules)
        {
            // Files and Modules are pasted into the SQL unescaped, so they must not contain a
            // quote.
            Option = Db.Insert("INSERT INTO wepl_options (actual_version,date,files_changed,modules_changed) VALUES ('9.9.9.9','01.01.30 00:00','"
                + Files + "','" + Modules + "')");
        }

        /// <summary>startet das Hauptfenster angemeldet und beantwortet die Frage nach dem Update</summary>
        private Form1 StartAndAnswer(DialogResult Result)
        {
            Form1 Main = Launch(Arg(UserName, Password, WeddingId));
            Assert.Contains("nicht mehr aktuell", Ui.Answer(Result));
            DeleteVersion();
            return Main;
        }

        private void DeleteVersion()
        {
            Db.Exec("DELETE FROM wepl_options WHERE id = " + Option);
        }

        public override void Dispose()
        {
            // Deleting again covers a test that fails before StartAndAnswer; a repeated delete of
            // the same id removes nothing.
            DeleteVersion();
            base.Dispose();
        }

        [Fact]
        public void Decline_SwitchesOffChangedModules()
        {
            // The modules are separated by "; "; after declining, only their links should be
            // switched off.
            NewVersion("upd.txt", "Gästeliste; Bettenbelegung");
            Form1 Main = StartAndAnswer(DialogResult.No);
            WaitIdle(Main);
            Assert.False(Ui.Call(() => Ui.Get<LinkLabel>(Main, "GuestListLink").Enabled));
            Assert.False(Ui.Call(() => Ui.Get<LinkLabel>(Main, "BedLocationEditLink").Enabled));
            Assert.True(Ui.Call(() => Ui.Get<LinkLabel>(Main, "TaskManagementLink").Enabled));
        }

        /// <summary>
        /// "Ja": das Programm beendet sich (Environment.Exit), darum läuft es in einem eigenen Prozess, in einer Kopie
        /// des Testverzeichnisses (Main unten). Der Updater kopiert die geladene Datei und startet das Programm neu,
        /// angemeldet über -U/-P/-W (lastlogin); danach wird es beendet.
        /// </summary>
        [Fact]
        public void Accept_DownloadsExitsAndUpdaterRestarts()
        {
            string Dir = Path.Combine(Path.GetTempPath(), Db.Name("upd"));
            string Update = Db.Name("upd") + ".txt";
            Directory.CreateDirectory(Dir);
            // Copies the test build, so the child process runs WePl.Tests.exe with the Main shown
            // below.
            foreach (string f in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(f, Path.Combine(Dir, Path.GetFileName(f)));
            }
            // The local file reads "alt" and the one on the FTP server reads "neu", so each
            // assertion shows which copy has arrived.
            File.WriteAllText(Path.Combine(Dir, Update), "alt");
            File.WriteAllText(Path.Combine(FtpRoot, Update), "neu");
            NewVersion(Update, string.Empty);
            // The login string must contain no space so it stays args[0]; Option becomes args[1].
            System.Diagnostics.Process Run = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono",
                "WePl.Tests.exe " + Arg(UserName, Password, WeddingId) + " " + Option)
                { UseShellExecute = false, WorkingDirectory = Dir, RedirectStandardError = true });
            try
            {
                // Updater und Programm erben den Fehlerkanal, er endet nicht mit dem Prozess: nebenher mitlesen
                System.Text.StringBuilder Error = new System.Text.StringBuilder();
                Run.ErrorDataReceived += (s, e) => Error.AppendLine(e.Data);
                Run.BeginErrorReadLine();
                // The child ends on its own through the program's Environment.Exit; 60 s is the
                // limit.
                Assert.True(Run.WaitForExit(60000), "das Programm endet nicht");
                Assert.True(Run.ExitCode == 0, "Exitcode " + Run.ExitCode + ": " + Error);
                // The download lands in updates/ first; the file in Dir changes only once the
                // updater has copied it.
                Assert.Equal("neu", File.ReadAllText(Path.Combine(Dir, "updates", Update)));
                Assert.True(File.Exists(Path.Combine(Dir, "Torvovio.Updater.exe")));

                // der Updater kopiert und startet das Programm neu, das sich selbst anmeldet
                Ui.WaitUntil(() => Db.Scalar("SELECT YEAR(lastlogin) FROM global_user WHERE id = " + UserId) != "2000", 60000);
                Assert.Equal("neu", File.ReadAllText(Path.Combine(Dir, Update)));
            }
            finally
            {
                // Prozess des Tests, Updater und Programm: ihre Befehlszeile trägt die Anmeldung des Tests
                foreach (string Proc in Directory.GetDirectories("/proc").Where(p => CmdLine(p).Contains("-U" + UserName + "-P")))
                {
                    try { System.Diagnostics.Process.GetProcessById(int.Parse(Path.GetFileName(Proc))).Kill(); }
                    catch (Exception) { }   // schon beendet
                }
                File.Delete(Path.Combine(FtpRoot, Update));
                Directory.Delete(Dir, true);
            }
        }

        private static string CmdLine(string Proc)
        {
            // A process can end between listing /proc and reading its file; the empty string then
            // matches nothing.
            try { return File.ReadAllText(Proc + "/cmdline"); }
            catch (Exception) { return string.Empty; }
        }

        /// <summary>
        /// der eigene Prozess von Accept_…: startet das Hauptfenster mit der Anmeldung args[0], bejaht das Update,
        /// löscht die Version args[1] und bestätigt den Download; das Programm beendet dann den Prozess selbst
        /// </summary>
        private static void Main(string[] args)
        {
            Launch(args[0]);
            Assert.Contains("nicht mehr aktuell", Ui.Answer(DialogResult.Yes));
            Db.Exec("DELETE FROM wepl_options WHERE id = " + args[1]);
            Assert.Contains("runtergeladen", Ui.Answer(DialogResult.OK, 60000));
            // Never returns: the program ends the process itself, and if it does not, the parent's
            // 60 s wait fails.
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
