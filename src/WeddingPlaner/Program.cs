/*
 * Entry point that fixes German culture for dates and numbers, then runs the main form with the
 * command-line arguments.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace ZennoLin
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // das Programm rechnet mit deutschen Datums- und Zahlenformaten
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("de-DE");
            // The defaults above cover threads started later, so the main thread, which is already
            // running, gets the culture set directly.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1(args));
        }
    }
}
