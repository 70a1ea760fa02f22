/*
 * Checks that the logger replaces an existing file and writes one line per WriteLog call. Each
 * line is a bracketed six-digit date and a time, followed by the message.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Torvovio.Utilities;
using Xunit;

namespace Torvovio.Tests
{
    // L2: der Logger ersetzt eine alte Datei und schreibt Zeilen mit Zeitstempel
    public class TorvovioLoggerTests
    {
        [Fact]
        public void WriteLog_WritesTimeStampedLinesIntoAFreshFile()
        {
            // Unique temp file, filled with an old line beforehand so that replacing it can be
            // checked.
            string file = Path.Combine(Path.GetTempPath(), "torvovio_" + Guid.NewGuid().ToString("N") + ".log");
            File.WriteAllText(file, "alte Zeile\n");
            string day = DateTime.Now.ToString("yyMMdd");

            var log = new TorvovioLogger(file);
            log.WriteLog("erste");
            log.WriteLog("zweite");

            string text;
            // FileShare.ReadWrite lets the read succeed while the logger may still hold the file
            // open for writing.
            using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                text = new StreamReader(fs).ReadToEnd();
            Assert.DoesNotContain("alte Zeile", text);
            // Multiline anchors match each line separately; group 1 is the yyMMdd date and group 2
            // the message.
            var lines = Regex.Matches(text, @"^\[(\d{6}) \d\d:\d\d:\d\d\] (\w+)$", RegexOptions.Multiline);
            Assert.Equal(2, lines.Count);
            Assert.Equal(day, lines[0].Groups[1].Value);
            Assert.Equal("erste", lines[0].Groups[2].Value);
            Assert.Equal("zweite", lines[1].Groups[2].Value);
        }
    }
}
