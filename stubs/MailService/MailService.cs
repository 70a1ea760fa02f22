// Stellvertreter für den Mail-Dienst des Herstellers (weplwebservice/functions.php), den es nicht mehr gibt.
// Beantwortet den SOAP-Aufruf SendMail(sender, recipient, head, body) des Clients in
// src/WeddingPlaner/Wepl.WebService/Reference.cs und stellt jede Mail zu, indem er sie an eine Postfach-Datei
// (mbox) anhängt: Zeit, Absender, Empfänger, Betreff, Text.
//
// Aufruf: mono MailService.exe [Postfach-Datei] [Präfix]
//   Voreinstellung: /tmp/wepl-mailbox.txt  http://localhost:8089/
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace ZennoLin.Stubs
{
    static class MailService
    {
        private const string SoapEnv = "http://schemas.xmlsoap.org/soap/envelope/";

        static void Main(string[] args)
        {
            string mailbox = args.Length > 0 ? args[0] : "/tmp/wepl-mailbox.txt";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args.Length > 1 ? args[1] : "http://localhost:8089/");
            listener.Start();
            Console.WriteLine("Mail-Dienst läuft, Postfach: " + mailbox);

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string answer;
                try
                {
                    XmlDocument request = new XmlDocument();
                    request.Load(context.Request.InputStream);
                    XmlNode mail = request.GetElementsByTagName("SendMail")[0];
                    if (mail == null)
                    {
                        throw new Exception("Unbekannte Funktion, erwartet wird SendMail.");
                    }
                    Deliver(mailbox, mail["sender"].InnerText, mail["recipient"].InnerText, mail["head"].InnerText, mail["body"].InnerText);
                    answer = "<SendMailResponse/>";
                }
                catch (Exception ex)
                {
                    context.Response.StatusCode = 500;
                    answer = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + System.Security.SecurityElement.Escape(ex.Message) + "</faultstring></soap:Fault>";
                }
                byte[] data = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapEnv + "\"><soap:Body>" + answer + "</soap:Body></soap:Envelope>");
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = data.Length;
                context.Response.OutputStream.Write(data, 0, data.Length);
                context.Response.Close();
            }
        }

        // hängt die Mail im mbox-Format an das Postfach an
        private static void Deliver(string mailbox, string sender, string recipient, string head, string body)
        {
            DateTime now = DateTime.Now;
            StringBuilder sb = new StringBuilder();
            sb.Append("From " + sender + " " + now.ToString("ddd MMM d HH:mm:ss yyyy", System.Globalization.CultureInfo.InvariantCulture) + "\n");
            sb.Append("Date: " + now.ToUniversalTime().ToString("R") + "\n");
            sb.Append("From: " + sender + "\n");
            sb.Append("To: " + recipient + "\n");
            sb.Append("Subject: " + head + "\n\n");
            foreach (string line in body.Replace("\r\n", "\n").Split('\n'))
            {
                sb.Append((line.StartsWith("From ") ? ">" : string.Empty) + line + "\n");
            }
            sb.Append("\n");
            File.AppendAllText(mailbox, sb.ToString(), new UTF8Encoding(false));
            Console.WriteLine(now.ToString("yyyy-MM-dd HH:mm:ss") + " Mail an " + recipient + ": " + head);
        }
    }
}
