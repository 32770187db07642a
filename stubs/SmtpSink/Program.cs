// Stand-in for the SMTP server that 007's e-mail code (EmailManager.SendEmail, the test mail of
// EmailConfigurationForm) sends through: a loopback sink. It takes mail as an SMTP server does (HELO/EHLO,
// MAIL FROM, RCPT TO, DATA, RSET, NOOP, QUIT; no AUTH, no STARTTLS) and keeps each message, as received,
// in <folder>/<n>.eml after an "X-Envelope-To:" line per recipient. Nothing is relayed.
//   mono SmtpSink.exe <port> <folder>      port 0 takes a free one; prints "smtp <port>"
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpSink
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 2 || !int.TryParse(args[0], out port))
            {
                Console.WriteLine("usage: SmtpSink <port> <folder>");
                return 2;
            }
            TcpListener listener = Start(port, args[1]);
            Console.WriteLine("smtp " + ((IPEndPoint)listener.LocalEndpoint).Port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>Listens on 127.0.0.1:port (0: a free port) from a background thread until the listener is stopped.</summary>
        public static TcpListener Start(int port, string folder)
        {
            Directory.CreateDirectory(folder);
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Thread thread = new Thread(delegate ()
            {
                while (true)
                {
                    TcpClient client;
                    try
                    {
                        client = listener.AcceptTcpClient();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    Thread session = new Thread(() => Serve(client, folder));
                    session.IsBackground = true;
                    session.Start();
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        private static void Serve(TcpClient client, string folder)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                StreamWriter writer = new StreamWriter(stream, Encoding.ASCII);
                writer.NewLine = "\r\n";
                writer.AutoFlush = true;
                writer.WriteLine("220 localhost SMTP sink");

                List<string> recipients = new List<string>();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string command = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                    switch (command)
                    {
                        case "HELO":
                        case "EHLO":
                            writer.WriteLine("250 localhost");
                            break;
                        case "MAIL":
                            recipients.Clear();
                            writer.WriteLine("250 OK");
                            break;
                        case "RCPT":
                            recipients.Add(Address(line));
                            writer.WriteLine("250 OK");
                            break;
                        case "DATA":
                            if (recipients.Count == 0)
                            {
                                writer.WriteLine("503 No recipients");
                                break;
                            }
                            writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            Save(folder, recipients, reader);
                            recipients.Clear();
                            writer.WriteLine("250 OK queued");
                            break;
                        case "RSET":
                            recipients.Clear();
                            writer.WriteLine("250 OK");
                            break;
                        case "NOOP":
                            writer.WriteLine("250 OK");
                            break;
                        case "QUIT":
                            writer.WriteLine("221 Bye");
                            return;
                        default:
                            writer.WriteLine("502 Command not implemented");
                            break;
                    }
                }
            }
        }

        // the address in "RCPT TO:<a@b>"
        private static string Address(string line)
        {
            int start = line.IndexOf('<');
            int end = line.IndexOf('>');
            return start >= 0 && end > start ? line.Substring(start + 1, end - start - 1) : line.Substring(line.IndexOf(':') + 1).Trim();
        }

        private static readonly object _Lock = new object();

        // reads the message up to the "." line, undoing the dot stuffing, and keeps it as the next <n>.eml
        private static void Save(string folder, List<string> recipients, StreamReader reader)
        {
            StringBuilder message = new StringBuilder();
            foreach (string recipient in recipients)
                message.Append("X-Envelope-To: " + recipient + "\r\n");
            string line;
            while ((line = reader.ReadLine()) != null && line != ".")
                message.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
            lock (_Lock)
            {
                int n = Directory.GetFiles(folder, "*.eml").Length + 1;
                File.WriteAllText(Path.Combine(folder, n + ".eml"), message.ToString());
            }
        }
    }
}
