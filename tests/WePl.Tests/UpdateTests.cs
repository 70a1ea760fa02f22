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
    /// </summary>
    public class UpdateTests : WeplTest
    {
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
    }
}
