// Stellvertreter für den Updater des Herstellers (Torvovio.Updater.exe), den es nicht mehr gibt.
// Aufruf, wie Form1.CheckForUpdate ihn nach dem Download startet (Arbeitsverzeichnis = das des Programms):
//   Torvovio.Updater.exe "Wedding Planer.exe" -U<Name>-P<Passwort>-W<Hochzeit> "-F<Datei>-F<Datei>"
// Wartet, bis das Programm beendet ist, kopiert die genannten Dateien aus updates/ über die des Programms
// und startet das Programm wieder, angemeldet über -U/-P/-W.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Torvovio.Updater
{
    static class Updater
    {
        static void Main(string[] args)
        {
            string program = args[0];
            string login = string.Join(" ", args, 1, args.Length - 2);
            string files = args[args.Length - 1];

            // warten, solange der Prozess, der den Updater gestartet hat, das Programm ist (Mono unter Linux: /proc)
            string stat = File.ReadAllText("/proc/self/stat");
            string parent = "/proc/" + stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1] + "/cmdline";
            while (File.Exists(parent) && File.ReadAllText(parent).Contains(program))
            {
                Thread.Sleep(200);
            }

            foreach (string file in files.Split(new string[] { "-F" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string update = Path.Combine("updates", file);
                if (File.Exists(update))
                {
                    File.Copy(update, file, true);
                    Console.WriteLine("Aktualisiert: " + file);
                }
            }
            Process.Start(program, "\"" + login + "\"");
        }
    }
}
