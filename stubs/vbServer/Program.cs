// Stand-in for the vbServer ("Remote Comms") server program, which is not in this repository: a
// loopback server built on the library's own protocol classes (vbServerInterface, vbServerEntity and
// its request/response classes, TrafficMonitoring). It answers from data it keeps in memory
// (vbServerData); without a licence key it refuses the licence-keyed commands (vbServerAnswers).
//   mono vbServer.exe <data.xml> [port]      port 0 (default) takes a free one
// It prints "vbServer listening on 127.0.0.1:<port>", then one line per request. Traffic counters are
// kept in traffic.ini beside the data file.
// A connection is either direct (FormatA/FormatB frames after "-Direct Connection\r\n") or HTTP, as
// it comes through an HTTP proxy: POSTs whose body is "-HTTP Connection" (answered "+ok") or the
// <Protocol>/<FnCode>/[<Username>/<Device>]/<Length> lines followed by the packet.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Telveria.Common.INI;
using Telveria.Common.IO;
using Telveria.Common.XML;
using Telveria.Protocol.vbServer;

namespace vbServerStandIn
{
    public static class Program
    {
        private static readonly object Gate = new object();      // vbServerInterface keeps static buffers
        private static readonly List<vbServerSession> Sessions = new List<vbServerSession>();
        private static vbServerAnswers Answers;
        private static int LastID;

        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: vbServer <data.xml> [port]");
                return 2;
            }
            vbServerData data = vbServerData.Load(args[0]);
            Answers = new vbServerAnswers(data, Sessions);
            string traffic = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(args[0])), "traffic.ini");
            Answers.Traffic = new vbServer.SeverCode.TrafficMonitoring.TrafficMonitoring(new XmlIni(traffic, "data"));

            TcpListener listener = new TcpListener(IPAddress.Loopback, args.Length > 1 ? Convert.ToInt32(args[1]) : 0);
            listener.Start();
            Console.WriteLine("vbServer listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            Console.Out.Flush();
            while (true)
            {
                Socket socket = listener.AcceptSocket();
                Thread thread = new Thread(() => Serve(socket));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private static void Serve(Socket socket)
        {
            vbNetworkStream stream = new vbNetworkStream(socket);
            vbServerSession session = new vbServerSession();
            session.Socket = socket;
            session.IP = ((IPEndPoint)socket.RemoteEndPoint).Address.ToString();
            bool? http = null;
            lock (Gate)
            {
                session.ID = ++LastID;
                Sessions.Add(session);
                Answers.Log(session, "Info", "Connect", session.IP);
            }
            try
            {
                while (!session.Closed)
                {
                    if (!socket.Poll(1000 * 1000, SelectMode.SelectRead))
                        continue;
                    if (socket.Available == 0)
                        break;  // closed by the other end
                    lock (Gate)
                    {
                        if (http == null)
                        {
                            byte[] start = new byte[4];
                            http = socket.Receive(start, SocketFlags.Peek) == 4 && Encoding.ASCII.GetString(start) == "POST";
                        }
                        long dataIn = stream.DataIn, dataOut = stream.DataOut;
                        if (!(http.Value ? HttpRequest(session, stream) : DirectRequest(session, stream)))
                            break;
                        bool ascent = session.User == null || session.User.Permission != vbServerPermissions.vbX;
                        Answers.Traffic.Update(ascent, stream.DataIn - dataIn, stream.DataOut - dataOut);
                    }
                }
            }
            catch (Exception e)
            {
                if (!session.Closed)
                    Answers.Log(session, "Error", "Connection", e.Message);
            }
            lock (Gate)
            {
                Sessions.Remove(session);
                Answers.Log(session, "Info", "Disconnect", session.IP);
            }
            socket.Close();
        }

        // one FormatA/FormatB frame in, one out
        private static bool DirectRequest(vbServerSession session, vbNetworkStream stream)
        {
            string extraHeaders;
            vbServerEntity request = vbServerInterface.receive(stream, false, false, out extraHeaders);
            if (request == null)
            {
                if (vbServerInterface.LastError != null)
                    Answers.Log(session, "Warn", "Receive", vbServerInterface.LastError);
                return stream.Connected;
            }
            vbServerEntity response = Answers.Answer(session, request);
            bool sent = vbServerInterface.send(stream, response, null, request.CurrentFormat, false);
            request.Dispose();
            response.Dispose();
            return sent;
        }

        private static readonly Regex Tag = new Regex(@"^<(?<tag>\w+)>(?<value>.*)</\k<tag>>$");

        // one POST in, one "200" answer out
        private static bool HttpRequest(vbServerSession session, vbNetworkStream stream)
        {
            int length = 0;
            for (string line = stream.ReadLine(); line.Length > 0; line = stream.ReadLine())
            {
                if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                    length = Convert.ToInt32(line.Substring(15).Trim());
            }
            byte[] content = new byte[length];
            for (int got = 0, n; got < length; got += n)
            {
                n = stream.Read(content, got, length - got);
                if (n == 0)
                    return false;
            }
            if (length > 0 && content[0] == '-')
            {
                WriteHttp(stream, Encoding.ASCII.GetBytes("+ok"));
                return true;
            }

            // the lines before the packet: <Protocol>, <FnCode>, [<Username>, <Device>], <Length>
            Dictionary<string, string> head = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            int pos = 0;
            while (!head.ContainsKey("Length"))
            {
                int end = Array.IndexOf(content, (byte)'\n', pos);
                if (end < 0)
                    return false;
                string line = Encoding.UTF8.GetString(content, pos, end - pos).TrimEnd('\r');
                Match m = Tag.Match(line);
                if (!m.Success)
                {
                    Answers.Log(session, "Warn", "HTTP", "Not understood: " + line);
                    return false;
                }
                head[m.Groups["tag"].Value] = m.Groups["value"].Value;
                pos = end + 1;
            }
            vbServerFormat format = head["Protocol"] == "FAB9" ? vbServerFormat.FormatB : vbServerFormat.FormatA;
            vbServerEntity request = vbServerEntity.getEntity((vbServerType)Convert.ToInt32(head["FnCode"]), format);
            if (request == null)
                return false;
            SlipStream packet = new SlipStream("vbServer-http-in");
            packet.Write(content, pos, Convert.ToInt32(head["Length"]));
            packet.Seek(0, SeekOrigin.Begin);
            MyXML xml = new MyXML(packet);
            request.DecodePacket(xml);
            xml.Dispose();
            packet.RemoveFile();

            vbServerEntity response = Answers.Answer(session, request);
            SlipStream answer = new SlipStream("vbServer-http-out");
            response.BuildPacket(ref answer, null);
            MemoryStream body = new MemoryStream();
            byte[] lines = Encoding.ASCII.GetBytes("<Protocol>" + head["Protocol"] + "</Protocol>\r\n<FnCode>" + (byte)response.ID
                + "</FnCode>\r\n<Length>" + answer.Length + "</Length>\r\n");
            body.Write(lines, 0, lines.Length);
            answer.Seek(0, SeekOrigin.Begin);
            answer.CopyTo(body);
            answer.RemoveFile();
            WriteHttp(stream, body.ToArray());
            request.Dispose();
            response.Dispose();
            return true;
        }

        private static void WriteHttp(vbNetworkStream stream, byte[] body)
        {
            byte[] heading = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length
                + "\r\nContent-Type: application/octet-stream\r\nConnection: Keep-Alive\r\n\r\n");
            stream.Write(heading, 0, heading.Length);
            stream.Write(body, 0, body.Length);
            stream.Flush();
        }
    }
}
