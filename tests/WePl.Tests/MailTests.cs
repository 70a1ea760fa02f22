/*
 * Sends mail through the program's client to a local mail stub. A sent mail must appear in the
 * stub's mailbox file with sender, recipient, subject and body unchanged, including umlauts and
 * '<&>'. With the service pointed at a closed port, the call must show a message and return false.
 */
using System;
using System.IO;
using Xunit;
using ZennoLin;

namespace WePl.Tests
{
    /// <summary>
    /// Mails über den Client des Programms an den Stellvertreter des Mail-Dienstes (stubs/MailService,
    /// von .ci/run gestartet: http://localhost:8089/, Postfach /tmp/wepl-mailbox.txt)
    /// </summary>
    public class MailTests
    {
        private const string Mailbox = "/tmp/wepl-mailbox.txt";

        [Fact]
        public void SendEmail_LandsInMailbox()
        {
            string Head = Db.Name("upd-Betreff ") + " äöü";
            Assert.True(Globals.SendEmail("upd@example.org", Head, "Hallo,\nZeile 2 <&>"));
            Assert.Contains("From: noreplay@planner-help.example\nTo: upd@example.org\nSubject: " + Head + "\n\nHallo,\nZeile 2 <&>\n",
                File.ReadAllText(Mailbox));
        }

        [Fact]
        public void SendEmail_ServiceDown_ReportsFalse()
        {
            string Url = Globals.WeplWebService.Url;
            Globals.WeplWebService.Url = "http://localhost:1/weplwebservice/functions.php";
            try
            {
                bool? Sent = null;
                // The call is posted because it shows a message box that must be answered before
                // it returns; Sent stays null until it does.
                Ui.Post(() => Sent = Globals.SendEmail("upd@example.org", "upd", "Text"));
                Assert.NotEmpty(Ui.Answer());
                Ui.WaitUntil(() => Sent.HasValue);
                Assert.False(Sent.Value);
            }
            finally
            {
                // The service address is restored in finally so that later tests reach the stub
                // again.
                Globals.WeplWebService.Url = Url;
            }
        }
    }
}
