/*
 * Writes timestamped text entries to one log file, replacing any existing file of that name when
 * created.
 */
using System;

namespace Torvovio.Utilities {
    public class TorvovioLogger {
        System.IO.StreamWriter sw;

        public TorvovioLogger(string FileName) {
            if(System.IO.File.Exists(FileName))
                System.IO.File.Delete(FileName);
            sw = System.IO.File.CreateText(FileName);
        }

        public void WriteLog(string Text) {
            if(sw != null) {
                // The added newline leaves a blank line after each entry.
                sw.WriteLine("[" + System.DateTime.Now.ToString("yyMMdd HH:mm:ss") + "] " + Text + "\n");
                // Flushing writes each entry to the file at once.
                sw.Flush();
            }
        }
    }
}
