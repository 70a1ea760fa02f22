using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZennoLin;

namespace WePl.Tests
{
    /// <summary>
    /// Update nach der Anmeldung (Form1.CheckForUpdate): eine neuere Version in wepl_options, die der Test
    /// sofort nach der Frage wieder löscht (andere Anmeldungen sähen sonst die Frage auch).
    /// Braucht den FTP-Server (stubs/ftp/start.sh, von .ci/run gestartet, Wurzel /srv/wepl-updates mit dem Updater)
    /// und xdotool.
    /// </summary>
    public class UpdateTests : WeplTest
    {
        private const string FtpRoot = "/srv/wepl-updates";
        private int Option = -1;

        private void NewVersion(string Files, string Modules)
        {
            Option = Db.Insert("INSERT INTO wepl_options (actual_version,date,files_changed,modules_changed) VALUES ('9.9.9.9','01.01.30 00:00','"
                + Files + "','" + Modules + "')");
        }

        /// <summary>startet das Hauptfenster angemeldet und beantwortet die Frage nach dem Update</summary>
        private Form1 StartAndAnswer(DialogResult Result)
        {
            string Arg = "-U" + UserName + "-P" + Globals.GetMD5Hash(Password) + "-W" + WeddingId;
            Ui.Post(() => new Form1(new[] { Arg }).Show());
            Form1 Main = Ui.WaitForm<Form1>();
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
            DeleteVersion();
            base.Dispose();
        }

        [Fact]
        public void Decline_SwitchesOffChangedModules()
        {
            NewVersion("upd.txt", "Gästeliste; Bettenbelegung");
            Form1 Main = StartAndAnswer(DialogResult.No);
            WaitIdle(Main);
            Assert.False(Ui.Call(() => Ui.Get<LinkLabel>(Main, "GuestListLink").Enabled));
            Assert.False(Ui.Call(() => Ui.Get<LinkLabel>(Main, "BedLocationEditLink").Enabled));
            Assert.True(Ui.Call(() => Ui.Get<LinkLabel>(Main, "TaskManagementLink").Enabled));
        }

        /// <summary>
        /// Das Programm läuft als eigener Prozess in einer Kopie des Programmverzeichnisses, denn es beendet sich
        /// (Environment.Exit beendete den Testprozess); seine beiden Meldungen beantwortet xdotool. Der Updater wartet
        /// auf sein Ende, kopiert und startet es neu, angemeldet über -U/-P/-W (lastlogin); danach wird es beendet.
        /// </summary>
        [Fact]
        public void Accept_DownloadsExitsAndUpdaterRestarts()
        {
            string Dir = Path.Combine(Path.GetTempPath(), Db.Name("upd"));
            string Update = Db.Name("upd") + ".txt";
            Directory.CreateDirectory(Dir);
            string Bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string f in Directory.GetFiles(Bin, "*.dll").Concat(Directory.GetFiles(Bin, "Wedding Planer.exe*")))
            {
                File.Copy(f, Path.Combine(Dir, Path.GetFileName(f)));
            }
            File.WriteAllText(Path.Combine(Dir, Update), "alt");
            File.WriteAllText(Path.Combine(FtpRoot, Update), "neu");
            NewVersion(Update, string.Empty);
            try
            {
                System.Diagnostics.Process Wepl = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono",
                    "\"Wedding Planer.exe\" -U" + UserName + "-P" + Globals.GetMD5Hash(Password) + "-W" + WeddingId) { UseShellExecute = false, WorkingDirectory = Dir });
                Press("Version veraltet");
                DeleteVersion();
                Db.Exec("UPDATE global_user SET lastlogin = '2000-01-01 00:00:00' WHERE id = " + UserId);
                Press("Update Installieren");
                Assert.True(Wepl.WaitForExit(30000), "das Programm endet nicht");
                Assert.Equal("neu", File.ReadAllText(Path.Combine(Dir, "updates", Update)));
                Assert.True(File.Exists(Path.Combine(Dir, "Torvovio.Updater.exe")));

                // der Updater kopiert und startet das Programm neu, das sich selbst anmeldet
                Ui.WaitUntil(() => Db.Scalar("SELECT YEAR(lastlogin) FROM global_user WHERE id = " + UserId) != "2000", 60000);
                Assert.Equal("neu", File.ReadAllText(Path.Combine(Dir, Update)));
            }
            finally
            {
                // Programm und Updater: ihre Befehlszeile trägt die Anmeldung des Tests
                foreach (string Proc in Directory.GetDirectories("/proc").Where(p => CmdLine(p).Contains("-U" + UserName + "-P")))
                {
                    try { System.Diagnostics.Process.GetProcessById(int.Parse(Path.GetFileName(Proc))).Kill(); }
                    catch (Exception) { }   // schon beendet
                }
                File.Delete(Path.Combine(FtpRoot, Update));
                Directory.Delete(Dir, true);
            }
        }

        /// <summary>beantwortet die Meldung mit dieser Überschrift mit ihrer ersten Taste (Ja / OK)</summary>
        private static void Press(string Caption)
        {
            // xdotool endet mit einem Fehler, solange die Meldung fehlt (oder ein Fenster beim Suchen verschwindet)
            Ui.WaitUntil(() =>
            {
                System.Diagnostics.Process x = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool",
                    "search --name \"^" + Caption + "$\" windowfocus sleep 0.5 key Return") { UseShellExecute = false, RedirectStandardError = true });
                x.StandardError.ReadToEnd();
                x.WaitForExit();
                return x.ExitCode == 0;
            }, 30000);
        }

        private static string CmdLine(string Proc)
        {
            try { return File.ReadAllText(Proc + "/cmdline"); }
            catch (Exception) { return string.Empty; }
        }
    }
}
