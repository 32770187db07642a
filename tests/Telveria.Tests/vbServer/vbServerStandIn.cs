using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Org.BouncyCastle.Crypto.Digests;
using Telveria.Protocol.NTLM;

namespace Telveria.Tests.vbServer
{
    /// <summary>Runs the vbServer stand-in (stubs/vbServer) on a free loopback port, with a small data set:
    /// accounts "ascent" (Ascent level 1), "admin" (super user) and "unit" (vbX), password "secret".</summary>
    public sealed class vbServerStandIn : IDisposable
    {
        public const string Data =
            "<vbServer version=\"4.2.0\" vbXVersion=\"2.0\">\n" +
            " <Smtp host=\"127.0.0.1\" port=\"25\" from=\"vbserver@localhost\"/>\n" +
            " <User name=\"ascent\" password=\"secret\" permission=\"32\"><Client>C1</Client></User>\n" +
            " <User name=\"admin\" password=\"secret\" permission=\"65535\"><Client>C1</Client></User>\n" +
            " <User name=\"unit\" password=\"secret\" permission=\"16\"><Client>C1</Client></User>\n" +
            " <Client id=\"C1\" maxAxis=\"100\"><Site name=\"Acme - Plant\"><VB>CV0001</VB>\n" +
            "  <Folder name=\"Pumps\" axis=\"3\" lastVB=\"2024/01/02 10:00:00\" lastAscent=\"2024/01/03 10:00:00\">\n" +
            "   <Record id=\"R1\" date=\"2024/01/02 10:00:00\" size=\"1234\" vbXSN=\"CV0001\" vbXName=\"Pump\"/></Folder>\n" +
            " </Site></Client>\n" +
            " <Message id=\"M1\" client=\"C1\" type=\"Proflash\" text=\"v2.1\" file=\"proflash.bin\" date=\"2024/01/01 00:00:00\"><Target>CV0001</Target></Message>\n" +
            " <Email address=\"ops@plant.example\" frequency=\"4\"><User>admin</User></Email>\n" +
            " <Event id=\"1\" email=\"ops@plant.example\" user=\"admin\" events=\"5\"/>\n" +
            "</vbServer>\n";

        public static readonly byte[] Proflash = Encoding.ASCII.GetBytes("PROFLASH-IMAGE-2.1");

        readonly Process _Process;
        public readonly int Port;
        public readonly string Folder;
        public int Logins;   // the logins the server printed

        public vbServerStandIn()
        {
            Folder = ProgramRunner.TempFolder("vbserver");
            File.WriteAllText(Path.Combine(Folder, "data.xml"), Data);
            File.WriteAllBytes(Path.Combine(Folder, "proflash.bin"), Proflash);
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vbServer.exe") + "\" \"" + Path.Combine(Folder, "data.xml") + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            _Process = Process.Start(info);
            // "vbServer listening on 127.0.0.1:<port>"
            string line = _Process.StandardOutput.ReadLine();
            Port = Convert.ToInt32(line.Substring(line.LastIndexOf(':') + 1));
            new Thread(() =>
            {
                string printed;
                while ((printed = _Process.StandardOutput.ReadLine()) != null)
                    if (printed.Contains("] Login: ")) Interlocked.Increment(ref Logins);
            }) { IsBackground = true }.Start();
        }

        public string Address { get { return "127.0.0.1:" + Port; } }

        public void Dispose()
        {
            if (!_Process.HasExited) _Process.Kill();
            _Process.WaitForExit(5000);
            _Process.Dispose();
        }
    }

    /// <summary>A loopback proxy for the tests: SOCKS4, SOCKS5 (user/password) or HTTP with Basic, NTLM or
    /// Negotiate (NTLMv1 checked against the password) on a 407, relaying to the vbServer stand-in.</summary>
    public sealed class ProxyStandIn : IDisposable
    {
        readonly TcpListener _Listener = new TcpListener(IPAddress.Loopback, 0);
        readonly string _Kind, _User, _Password;
        public int Requests, Challenges;

        public ProxyStandIn(string kind, string user, string password)
        {
            _Kind = kind;
            _User = user;
            _Password = password;
            _Listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = _Listener.AcceptTcpClient();
                        new Thread(() => { try { Serve(client.GetStream()); } catch (Exception) { } client.Close(); }) { IsBackground = true }.Start();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public string Address { get { return "127.0.0.1:" + ((IPEndPoint)_Listener.LocalEndpoint).Port; } }

        public void Dispose()
        {
            _Listener.Stop();
        }

        private static byte[] Read(Stream s, int count)
        {
            byte[] data = new byte[count];
            for (int got = 0, n; got < count; got += n)
                if ((n = s.Read(data, got, count - got)) == 0)
                    throw new EndOfStreamException();
            return data;
        }

        private void Serve(NetworkStream client)
        {
            if (_Kind == "socks4")
            {
                byte[] head = Read(client, 8);
                string user = "";
                for (int b; (b = client.ReadByte()) > 0;) user += (char)b;
                bool ok = user == _User;
                client.Write(new byte[] { 0, (byte)(ok ? 90 : 91), 0, 0, 0, 0, 0, 0 }, 0, 8);
                if (ok) Relay(client, new IPAddress(new[] { head[4], head[5], head[6], head[7] }), head[2] << 8 | head[3]);
            }
            else if (_Kind == "socks5")
            {
                Read(client, Read(client, 2)[1]);
                client.Write(new byte[] { 5, 2 }, 0, 2);
                Read(client, 1);
                string user = Encoding.ASCII.GetString(Read(client, client.ReadByte()));
                string password = Encoding.ASCII.GetString(Read(client, client.ReadByte()));
                bool ok = user == _User && password == _Password;
                client.Write(new byte[] { 1, (byte)(ok ? 0 : 1) }, 0, 2);
                if (!ok) return;
                byte[] request = Read(client, 10);
                client.Write(new byte[] { 5, 0, 0, 1, 127, 0, 0, 1, 0, 0 }, 0, 10);
                Relay(client, new IPAddress(new[] { request[4], request[5], request[6], request[7] }), request[8] << 8 | request[9]);
            }
            else
                ServeHttp(client);
        }

        private static void Relay(NetworkStream client, IPAddress ip, int port)
        {
            TcpClient target = new TcpClient();
            target.Connect(ip, port);
            NetworkStream server = target.GetStream();
            new Thread(() => { try { server.CopyTo(client); } catch (Exception) { } client.Close(); }) { IsBackground = true }.Start();
            client.CopyTo(server);
            target.Close();
        }

        private static string ReadLine(Stream s)
        {
            StringBuilder line = new StringBuilder();
            for (int b; (b = s.ReadByte()) != '\n';)
            {
                if (b < 0) throw new EndOfStreamException();
                if (b != '\r') line.Append((char)b);
            }
            return line.ToString();
        }

        static readonly byte[] Challenge = { 1, 2, 3, 4, 5, 6, 7, 8 };

        private void ServeHttp(NetworkStream client)
        {
            bool authenticated = false;
            NetworkStream server = null;
            while (true)
            {
                string request = ReadLine(client), auth = null, headers = "";
                int length = 0;
                for (string line = ReadLine(client); line.Length > 0; line = ReadLine(client))
                {
                    if (line.StartsWith("Proxy-Authorization:")) auth = line.Substring(20).Trim();
                    else headers += line + "\r\n";
                    if (line.StartsWith("Content-Length:")) length = Convert.ToInt32(line.Substring(15).Trim());
                }
                byte[] body = Read(client, length);
                string challenge = authenticated ? null : Check(auth, ref authenticated);
                if (!authenticated)
                {
                    Challenges++;
                    byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 407 Proxy Authentication Required\r\nProxy-Authenticate: " + challenge + "\r\nContent-Length: 0\r\n\r\n");
                    client.Write(answer, 0, answer.Length);
                    continue;
                }
                Requests++;
                if (server == null)
                {
                    Uri uri = new Uri(request.Split(' ')[1]);
                    server = new TcpClient(uri.Host, uri.Port).GetStream();
                }
                byte[] forward = Encoding.ASCII.GetBytes(request + "\r\n" + headers + "\r\n");
                server.Write(forward, 0, forward.Length);
                server.Write(body, 0, body.Length);
                string status = ReadLine(server), back = status + "\r\n";
                length = 0;
                for (string line = ReadLine(server); line.Length > 0; line = ReadLine(server))
                {
                    back += line + "\r\n";
                    if (line.StartsWith("Content-Length:")) length = Convert.ToInt32(line.Substring(15).Trim());
                }
                byte[] head = Encoding.ASCII.GetBytes(back + "\r\n");
                client.Write(head, 0, head.Length);
                client.Write(Read(server, length), 0, length);
            }
        }

        // the challenge to send back, or null once the credentials are right
        private string Check(string auth, ref bool authenticated)
        {
            string scheme = _Kind == "ntlm" ? "NTLM" : _Kind == "negotiate" ? "Negotiate" : "Basic";
            if (auth == null || !auth.StartsWith(scheme + " "))
                return scheme == "Basic" ? "Basic realm=\"proxy\"" : scheme;
            string token = auth.Substring(scheme.Length + 1);
            if (scheme == "Basic")
            {
                authenticated = Encoding.UTF8.GetString(Convert.FromBase64String(token)) == _User + ":" + _Password;
                return "Basic realm=\"proxy\"";
            }
            byte[] message = Convert.FromBase64String(token);
            if (message[8] == 1)
            {
                // type 2: no target, Unicode + NTLM (v1 responses), the challenge
                byte[] type2 = new byte[32];
                Encoding.ASCII.GetBytes("NTLMSSP").CopyTo(type2, 0);
                type2[8] = 2;
                type2[16] = 32;
                BitConverter.GetBytes((uint)(NTLMFlags.NegotiateUnicode | NTLMFlags.NegotiateNTLM)).CopyTo(type2, 20);
                Challenge.CopyTo(type2, 24);
                return scheme + " " + Convert.ToBase64String(type2);
            }
            NTLMType3 type3 = new NTLMType3(token);
            authenticated = type3.UserName == _User && Convert.ToBase64String(type3.NTLMResponse) == Convert.ToBase64String(NTLMv1(_Password));
            return scheme;
        }

        // NTLMv1: the MD4 hash of the UTF-16 password, as three DES keys over the challenge
        private static byte[] NTLMv1(string password)
        {
            byte[] unicode = Encoding.Unicode.GetBytes(password), hash = new byte[21];
            MD4Digest md4 = new MD4Digest();
            md4.BlockUpdate(unicode, 0, unicode.Length);
            md4.DoFinal(hash, 0);
            byte[] response = new byte[24];
            for (int k = 0; k < 3; k++)
            {
                byte[] key = new byte[8];
                for (int bit = 0; bit < 56; bit++)
                    if ((hash[k * 7 + bit / 8] & (0x80 >> (bit % 8))) != 0)
                        key[bit / 7] |= (byte)(0x80 >> (bit % 7));
                DES des = DES.Create();
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.None;
                des.Key = key;
                des.CreateEncryptor().TransformBlock(Challenge, 0, 8, response, k * 8);
            }
            return response;
        }
    }
}
