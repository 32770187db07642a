/*
 * Frames, sends and receives protocol entities over either a raw TCP socket or an HTTP connection,
 * using one of two framings that are told apart by a two-byte preamble. connect turns an "ip:port"
 * string into a connected vbNetworkStream. Each receive overload reads a header, either binary or
 * as tagged text lines, and maps the function code to an entity through vbServerEntity.getEntity.
 * It then lets that entity decode the body. Each send overload serialises the entity into a
 * temporary SlipStream with BuildPacket and then writes a header followed by the body in chunks.
 * All methods share static state: _LastError is cleared at the start of each public send or
 * receive and set on failure, respond records whether a recognised header was read, and the static
 * header and body buffers are reused by every call, so calls must not overlap across threads.
 */
using System;
using System.Text;
using Telveria.Common.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Telveria.Common.Zip;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using Telveria.Common.XML;

namespace Telveria.Protocol.vbServer
{
    public static class vbServerInterface
    {
        public const string vbServerProtocolVersion = "1.4";

        /// <summary>
        /// Each pair marks the start of a frame in its format. CheckPreamble compares incoming
        /// bytes against them, binary sends write them as the first two bytes, and text headers
        /// carry them as four uppercase hex digits.
        /// </summary>
        public static byte[] vbServerPreambleFormatA = new byte[] { 0xFA, 0xB7 };
        public static byte[] vbServerPreambleFormatB = new byte[] { 0xFA, 0xB9 };

        public delegate void CmdLongWaitDisable();
        public delegate void DownloadingDelegate(double percentDone);
        /// <summary>
        /// Handlers receive progress as a percentage from 0 to 100, not as the 0 to 1 fraction that
        /// CallDownloading takes.
        /// </summary>
        public static event DownloadingDelegate onDownloading;
        static string _LastError = null;
        public static string tempPath = null;
        /// <summary>
        /// Starts at -1 so that the first report, even 0, is never filtered out as a repeat.
        /// </summary>
        static double LastPercent = -1;

        /// <summary>
        /// Scales a fraction to a percentage and drops repeats. For example, CallDownloading(0)
        /// raises 0.0, a second CallDownloading(0) raises nothing, and CallDownloading(1.0) raises
        /// 100.0. LastPercent is only updated while a handler is attached, so with no handler
        /// nothing is remembered.
        /// </summary>
        public static void CallDownloading(double percentDone)
        {
            if (onDownloading != null && percentDone != LastPercent)
            {
                onDownloading(percentDone * 100.0);
                LastPercent = percentDone;
            }
        }


        //Starts the debugging interface with:
        //Telveria.Protocol.Screen.DebugForm
        public static void setup(String xtempPath, bool debugMode)
        {
            // Stored before the directory is created, so tempPath is set even if creation fails.
            tempPath = xtempPath;
            try
            {
                // Failures are swallowed, and an existing directory is not an error for
                // CreateDirectory, so setup never throws from here.
                System.IO.Directory.CreateDirectory(tempPath);
            }
            catch
            {
            }

            if (debugMode)
            {
                // The form runs on its own thread so that setup returns at once. Marking the
                // thread as background means an open form does not keep the process alive.
                Thread t = new Thread(vbServerProcotolDebugForm);
                t.Name = "vbServerProcotol: DebugForm";
                t.IsBackground = true;
                t.Start();
            }
        }


        //Called from seperate thread from setup()
        private static void vbServerProcotolDebugForm()
        {
            try
            {
                Telveria.Protocol.Screen.DebugForm ss = new Telveria.Protocol.Screen.DebugForm();
                // ShowDialog blocks this worker thread until the form closes. Any exception from
                // the form is swallowed so that it cannot end the process.
                ss.ShowDialog();
                ss.Dispose();
            }
            catch
            {
            }
        }



        public static String LastError {
            get {
                return _LastError;
            }
        }



        public static String splitAddress(String target, out int port)
        {
            Regex replace = new Regex(@"(?<ip>[^:]*)[:](?<port>.*)", RegexOptions.IgnoreCase);
            _LastError = null;
            port = 911;
            Match m = replace.Match(target);

            if (m.Success)
            {
                try
                {
                    port = m.Groups["port"].Value.ToInt32();
                }
                catch
                {
                    port = 911;
                }
                return m.Groups["ip"].Value;
            }

            _LastError = "Invalid IPAddress: " + target;
            throw new Exception("Invalid IPAddress: " + target);
        }



        /// <summary>
        /// Returns a stream over a connected IPv4 TCP socket, or null if parsing the address,
        /// connecting, or the 30-second wait fails. Only the exception thrown by splitAddress for a
        /// target without a colon escapes to the caller.
        /// </summary>
        public static vbNetworkStream connect(String target)
        {
            int port;
            String ip = splitAddress(target, out port);
            if (ip != null)
            {
                try
                {
                    IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(ip), port);
                    Socket conn = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    // The connect is asynchronous so that the wait below can time out.
                    // ConnectedMethod runs on completion and calls EndConnect.
                    IAsyncResult done = conn.BeginConnect(remoteEP, ConnectedMethod, conn);
                    // WaitOne times out after 30000 ms. Connected is checked as well because the
                    // handle is also signalled when the connection attempt fails.
                    if (done.AsyncWaitHandle.WaitOne(30000, false) && conn.Connected)
                    {
                        return new vbNetworkStream(conn);
                    }
                    // Reached on timeout or refusal; the socket is closed so that it is not
                    // leaked.
                    conn.Close();
                }
                catch
                {
                }
            }
            return null;
        }

        /// <summary>
        /// EndConnect must be called to finish the asynchronous operation. Its exception on failure
        /// is ignored because connect decides success from conn.Connected.
        /// </summary>
        private static void ConnectedMethod(IAsyncResult iar)
        {
            Socket conn = (Socket)iar.AsyncState;
            try
            {
                conn.EndConnect(iar);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a new array on every call, so callers may modify the result.
        /// </summary>
        public static String[] ValidCommand()
        {
            return new String[] { "VB", "vbAgent", "Admin", "All" };
        }

        /// <summary>
        /// Needs at least two bytes and looks only at the first two. Any pair other than the two
        /// known preambles gives None.
        /// </summary>
        public static vbServerFormat CheckPreamble(byte[] preamble)
        {
            if (preamble[0] == vbServerPreambleFormatA[0] && preamble[1] == vbServerPreambleFormatA[1])
                return vbServerFormat.FormatA;

            if (preamble[0] == vbServerPreambleFormatB[0] && preamble[1] == vbServerPreambleFormatB[1])
                return vbServerFormat.FormatB;
            return vbServerFormat.None;
        }

        /// <summary>
        /// Set to false at the start of every receive, and to true once a binary header with a
        /// known preamble, or an HTTP-proxy body with an entity, has been read.
        /// </summary>
        public static bool respond = false;
        /// <summary>
        /// Replaced with a new array of the right size on each binary send. The receive path never
        /// fills it.
        /// </summary>
        static byte[] header = new byte[7];
        /// <summary>
        /// Holds one chunk of at most 2048 bytes of outgoing body, shared by both send overloads.
        /// </summary>
        static byte[] body = new byte[2048];
        public static string ServerPassword
        {
            get
            {
                return "vbServer";
            }
        }


        /// <summary>
        /// Values that are null, empty or start with '{' are returned unchanged, so an already
        /// encoded "{SHA}..." value is never hashed twice. Other values are SHA-1 hashed over their
        /// ASCII bytes and written as "{SHA}" plus 40 uppercase hex digits, 45 characters in all.
        /// Under ASCII encoding, characters outside ASCII become '?' before hashing.
        /// </summary>
        public static String encodePass(String pass)
        {
            if (pass != null && pass.Length > 0 && pass[0] != '{')
            {
                SHA1Managed sha1 = new SHA1Managed();
                byte[] inBytes = ASCIIEncoding.ASCII.GetBytes(pass);
                inBytes = sha1.ComputeHash(inBytes);
                pass = "{SHA}";
                for (int x = 0; x < inBytes.Length; x++)
                {
                    pass += inBytes[x].ToString("X2");
                }
            }
            return pass;
        }



        /// <summary>
        /// Copies sourceFile, opened through EFile with SourcePass, into a new EFile written over
        /// an in-memory SlipStream with TargetPass. It returns that SlipStream, which the caller
        /// then owns. It returns null if the source cannot be opened or the destination cannot be
        /// created, and in the second case it closes the source first.
        /// </summary>
        public static SlipStream cvtXMLCoding(String sourceFile, String SourcePass, String TargetPass)
        {
            EFile src;
            try
            {
                src = new EFile(sourceFile, System.IO.FileMode.Open);
            }
            catch
            {
                return null;
            }
            src.SetPassword(SourcePass);

            SlipStream slip;
            EFile dest;
            try
            {
                slip = new SlipStream("cvtEnc");
                dest = new EFile(slip, System.IO.FileMode.Create);
            }
            catch
            {
                src.Close();
                return null;
            }

            dest.SetPassword(TargetPass);

            byte[] buffer = new byte[1024];
            // The copy is driven by the source length, read in chunks of up to 1024 bytes, each
            // written straight to the destination.
            long toLoad = src.Length;
            while (toLoad > 0)
            {
                int toDump = src.Read(buffer, 0, 1024);
                dest.Write(buffer, 0, toDump);
                toLoad -= toDump;
            }
            src.Close();
            // dest is flushed but not closed, so the returned SlipStream still holds everything
            // that was written.
            dest.Flush();
            return slip;
        }


        /// <summary>
        /// Reads one frame from the socket and returns the decoded entity, or null with _LastError
        /// set. In HTTP mode it parses HTTP header lines and then tagged text lines. Otherwise it
        /// scans for a binary preamble. In both modes, response ORs 0x100 into the function code,
        /// so a response with code 5 maps to vbServerType 0x105.
        /// </summary>
        public static vbServerEntity receive(vbNetworkStream socket, bool response, bool HTTPProtocol, out String extraHeaders)
        {
            extraHeaders = null;
            vbServerEntity entity = null;
            _LastError = null;
            vbServerFormat format = vbServerFormat.None;
            respond = false;

            if ((socket != null) && socket.Connected)
            {
                int size = 0;
                if (HTTPProtocol)
                {
                    try
                    {
                        string line;
                        // Poll takes microseconds, so each wait is 100 ms. Sleep(0) gives up the
                        // rest of the time slice between polls, and the loop never times out.
                        while (socket.Poll(100 * 1000, SelectMode.SelectRead) == false)
                        {
                            System.Threading.Thread.Sleep(0);
                            continue;
                        }
                        line = socket.ReadLine();
                        // HTTP header lines are consumed until the blank line that ends them.
                        while (line.Length > 0)
                        {
                            if (line.IndexOf("Content-Length:") == 0)
                            {
                                line.Substring(15).Trim().ToInt32();
                            }
                            else if (line.IndexOf("telveria:") == 0)
                            {
                                // The prefix is 9 characters long. The rest of the line, trimmed,
                                // is returned to the caller through extraHeaders.
                                extraHeaders = line.Substring(9).Trim();
                            }
                            while (socket.Poll(100 * 1000, SelectMode.SelectRead) == false)
                            {
                                System.Threading.Thread.Sleep(0);
                                continue;
                            }
                            line = socket.ReadLine();
                        }

                        // This is the first line after the HTTP headers. A line starting with '-'
                        // gets an immediate fixed "+ok" reply whose Content-Length of 3 matches
                        // those three bytes, and no entity is built for it.
                        line = socket.ReadLine();
                        if (line[0] == '-')
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.Append("HTTP/1.1 200 Continue\r\n");
                            sb.Append("Content-Length: 3\r\n");
                            sb.Append("Content-Type: application/octet-stream\r\n");
                            sb.Append("Connection: Keep-Alive\r\n");
                            sb.Append("Proxy-Connection: Keep-Alive\r\n");
                            sb.Append("\r\n");
                            sb.Append("+ok");
                            byte[] heading = ASCIIEncoding.ASCII.GetBytes(sb.ToString());
                            socket.Write(heading, 0, heading.Length);
                            socket.Flush();
                        }
                        else
                        {
                            // The line has the form "<Protocol>XXXX</Protocol>", and Substring(10)
                            // skips the 10-character opening tag. "FAB9" is the text a Format B
                            // sender writes, and any other value is treated as Format A.
                            int index = line.IndexOf("</Protocol>");
                            if (index >= 0)
                            {
                                if (line.Substring(10, index - 10) == "FAB9")
                                {
                                    format = vbServerFormat.FormatB;
                                }
                                else
                                {
                                    format = vbServerFormat.FormatA;
                                }
                            }

                            line = socket.ReadLine();
                            // These two lines are only sent for Format B and carry nothing that
                            // this parser uses, so they are skipped.
                            while (line.IndexOf("<HeaderFormat>") == 0 || line.IndexOf("<ProtocolFormat>") == 0)
                            {
                                line = socket.ReadLine();
                            }
                            index = line.IndexOf("</FnCode>");
                            if (index >= 0)
                            {
                                // "<FnCode>" is 8 characters long, so "<FnCode>5</FnCode>" yields
                                // 5.
                                index = line.Substring(8, index - 8).ToInt32();
                                if (response)
                                {
                                    entity = vbServerEntity.getEntity((vbServerType)(0x100 | index), format);
                                }
                                else
                                {
                                    entity = vbServerEntity.getEntity((vbServerType)(index), format);
                                }
                            }

                            line = socket.ReadLine();
                            // Optional identity lines are skipped; the Length line must follow
                            // them.
                            while (line.IndexOf("<Username>") == 0 || line.IndexOf("<Device>") == 0)
                            {
                                line = socket.ReadLine();
                            }
                            index = line.IndexOf("</Length>");
                            if (index >= 0)
                            {
                                // "<Length>" is also 8 characters long. The value is the body size
                                // in bytes that the entity will decode.
                                size = line.Substring(8, index - 8).ToInt32();
                            }
                        }
                    }
                    catch
                    {
                        // Any parsing error, such as a missing tag making Substring throw, closes
                        // the socket and leaves entity null.
                        socket.Close();
                    }
                }
                else
                {
                    // Bytes are slid through a two-byte window until it matches a preamble, so any
                    // junk before a frame is skipped. For example, the bytes 00 FA B9 give the
                    // window FA B9 after the third byte, which is Format B. The loop also stops
                    // when ReadByte returns -1 at end of stream.
                    byte[] preamble = new byte[2];
                    int check = -1;
                    try
                    {
                        do
                        {
                            while (socket.Poll(100 * 1000, SelectMode.SelectRead) == false)
                            {
                                System.Threading.Thread.Sleep(0);
                                continue;
                            }
                            check = socket.ReadByte();
                            preamble[0] = preamble[1];
                            preamble[1] = (byte)check;
                            format = CheckPreamble(preamble);
                            if (format != vbServerFormat.None)
                                break;
                        } while (check != -1);
                    }
                    catch
                    {
                        // Any exception while searching, such as a socket error, is reported as a
                        // disconnect.
                        _LastError = "Socket has been disconnected";
                        return null;
                    }

                    if (check != -1)
                    {
                        if (format == vbServerFormat.FormatA)
                        {
                            respond = true;
                            // The Format A header after the preamble is 5 bytes: the function code
                            // followed by a 4-byte big-endian body length.
                            byte[] inheader = new byte[4 + 1];

                            //inheader[0] = FnCode (vbServerType added by 0x100)
                            //inheader[1-4] = unsigned int[4] size of body

                            size = socket.Receive(inheader);
                            // Receive may return fewer bytes than requested. A short read leaves
                            // entity null and records how many bytes arrived.
                            if (size == inheader.Length)
                            {
                                if (response)
                                {
                                    entity = vbServerEntity.getEntity((vbServerType)(0x100 | inheader[0]), format);
                                }
                                else
                                {
                                    entity = vbServerEntity.getEntity((vbServerType)(inheader[0]), format);
                                }
                                int offset = 1;
                                // Big-endian assembly: the bytes 00 00 01 2C give 300.
                                size = (inheader[offset++] << 24) | (inheader[offset++] << 16) | (inheader[offset++] << 8) | (inheader[offset++]);
                            }
                            else
                            {
                                _LastError = ("Missing some of Header Info (Got=" + size + "/" + inheader.Length + ")");
                            }
                        }
                        else if (format == vbServerFormat.FormatB)
                        {
                            respond = true;
                            // The Format B header after the preamble is 7 bytes. Its first two
                            // bytes must both be zero, which is what send writes.
                            byte[] inheader = new byte[1 + 1 + 1 + 4];  //HeaderFormat + ProtocolFormat + FnCode + BodySize

                            //inheader[ 0]          = HeaderFormat                          Assumed ZERO(B)
                            //inheader[ 1]          = ProtocolFormat                        Assumed ZERO(B)
                            //inheader[ 2]          = FnCode (vbServerType added by 0x100)
                            //inheader[ 3-6]        = unsigned int[4] BodySize

                            size = socket.Receive(inheader);
                            if (size == inheader.Length)
                            {
                                int offset = 0;

                                //HeaderFormat:
                                byte hFormat = inheader[offset++];
                                // A non-zero header format is rejected with an error and no entity
                                // is built.
                                if (hFormat == 0)
                                {
                                    //ProtocolFormat:
                                    byte pFormat = inheader[offset++];
                                    if (pFormat == 0)
                                    {
                                        //FnCode
                                        if (response)
                                        {
                                            entity = vbServerEntity.getEntity((vbServerType)(0x100 | inheader[offset++]), format);
                                        }
                                        else
                                        {
                                            entity = vbServerEntity.getEntity((vbServerType)(inheader[offset++]), format);
                                        }
                                        size = (inheader[offset++] << 24) | (inheader[offset++] << 16) | (inheader[offset++] << 8) | (inheader[offset++]);
                                    }
                                    else
                                    {

                                        _LastError = ("Unsupported Protocol Format (" + pFormat + ")");
                                    }
                                }
                                else
                                {
                                    _LastError = ("Unsupported Header Format (" + hFormat + ")");
                                }
                            }
                            else
                            {
                                _LastError = ("Missing some of Header Info (Got=" + size + "/" + inheader.Length + ")");
                            }
                        }
                        else
                        {
                            _LastError = "Incorrect Preamble Located {" + preamble[0].ToString("X2") + preamble[1].ToString("X2") + "}";
                        }
                    }
                    else if (size == 0)
                    {
                        // End of stream before any preamble was found, so the socket is closed.
                        socket.Close();
                    }
                    else
                    {
                        _LastError = "Failed to locate Preamable bytes";
                    }
                }

                if (entity != null)
                {
                    CallDownloading(0);

                    // The stream is told the body length before the entity decodes from it.
                    socket.DataSize = size;

                    try
                    {
                        // The entity reads its own body from the socket, starting just after the
                        // header.
                        entity.DecodePacket(socket);
                    }
                    catch 
                    {
                        try
                        {
                            // After a failed decode, the bytes left in the body (size minus
                            // Position) are read and thrown away, so the next receive starts at
                            // the next frame. Then null is returned.
                            int toWaste = (int)(size - socket.Position);
                            for (int x = 0; x < toWaste && socket.Connected; x++)
                                socket.ReadByte();
                        }
                        catch
                        {
                        }
                        _LastError = "Failed to decode Packet";
                        return null;
                    }

                    try
                    {
                        // The same drain runs after a successful decode, covering body bytes that
                        // the entity did not read.
                        int toWaste = (int)(size - socket.Position);
                        for (int x = 0; x < toWaste && socket.Connected; x++)
                            socket.ReadByte();
                    }
                    catch
                    {
                    }

                    CallDownloading(1.0);
                }
                else
                {
                    try
                    {
                        // An unknown function code still has its whole body read and discarded, so
                        // the stream stays aligned on frame boundaries.
                        for (int x = 0; x < size && socket.Connected; x++)
                            socket.ReadByte();
                    }
                    catch
                    {
                    }
                    _LastError = "Failed to located Entity for: " + header[0].ToString("X2");
                }
            }
            else
            {
                _LastError = "Socket not connected";
            }
            return entity;
        }


        /// <summary>
        /// Receives one frame through the HTTP proxy connection. The frame is the same tagged text
        /// header, but the Length line must come directly after the FnCode line. Exactly Length
        /// body bytes are copied into a temporary SlipStream and parsed as MyXML, and the entity
        /// decodes from that XML rather than from the stream.
        /// </summary>
        public static vbServerEntity receive(vbSeverHttpProxy HTTPConnection, bool response)
        {
            vbServerEntity entity = null;
            _LastError = null;
            respond = false;

            if (HTTPConnection != null)
            {
                WebResponse exceptResponse = null;
                MyXML data = null;
                SlipStream slip = null;
                vbServerFormat format = vbServerFormat.None;
                try
                {
                    int size;
                    HttpStreamReader stream = HTTPConnection.ReadStream(out size);
                    string line = stream.ReadLine();

                    int ix = line.IndexOf("</Protocol>");
                    if (ix >= 0)
                    {
                        if (line.Substring(10, ix - 10) == "FAB9")
                        {
                            format = vbServerFormat.FormatB;
                        }
                        else
                        {
                            format = vbServerFormat.FormatA;
                        }
                    }

                    line = stream.ReadLine();
                    while (line.IndexOf("<HeaderFormat>") == 0 || line.IndexOf("<ProtocolFormat>") == 0)
                    {
                        line = stream.ReadLine();
                    }
                    ix = line.IndexOf("</FnCode>");
                    if (ix >= 0)
                    {
                        ix = line.Substring(8, ix - 8).ToInt32();
                        if (response)
                        {
                            entity = vbServerEntity.getEntity((vbServerType)(0x100 | ix), format);
                        }
                        else
                        {
                            entity = vbServerEntity.getEntity((vbServerType)(ix), format);
                        }
                    }

                    line = stream.ReadLine();
                    ix = line.IndexOf("</Length>");
                    if (ix >= 0)
                    {
                        size = line.Substring(8, ix - 8).ToInt32();
                        byte[] buff = new byte[1024];
                        slip = new Telveria.Common.IO.SlipStream("HTTPProxy");

                        // The body is copied in chunks of at most 1024 bytes; 2500 bytes go as
                        // 1024, 1024 and then 452. A read returning 0 before the body is complete
                        // returns null with the shortfall recorded.
                        while (size > 0)
                        {
                            int count;
                            if (size > 1024)
                            {
                                count = 1024;
                            }
                            else
                            {
                                count = size;
                            }
                            count = stream.Read(buff, 0, count);
                            if (count == 0)
                            {
                                _LastError = "Missing Data (" + size + " missing) Got=" + slip.Position;
                                return null;
                            }
                            slip.Write(buff, 0, count);
                            size -= count;
                        }
                        // The SlipStream is rewound so that MyXML parses it from the start.
                        slip.Seek(0, System.IO.SeekOrigin.Begin);
                        data = new MyXML(slip);
                    }

                    // Reached only after the body has been fully read, or when no Length line was
                    // found.
                    HTTPConnection.ReadFinish();
                }
                catch (WebException we)
                {
                    try
                    {
                        // For a WebException, its response is kept so it can be closed below. data
                        // then stays null, so the call ends with an error instead of an entity.
                        exceptResponse = we.Response;
                    }
                    catch
                    {
                        throw we;
                    }
                }
                if (exceptResponse != null)
                {
                    exceptResponse.Close();
                }

                // Casting to object forces a reference null check, whatever equality operators
                // MyXML defines.
                if ((object)data != null && entity != null)
                {
                    respond = true;
                    try
                    {
                        entity.DecodePacket(data);
                    }
                    catch
                    {
                        _LastError = "Failed to decode Packet";
                        // On a decode failure the XML is disposed and the temporary file removed
                        // before null is returned.
                        data.Dispose();
                        if (slip != null) 
                        {
                            slip.RemoveFile();
                        }
                        return null;
                    }
                    data.Dispose();
                }
                else
                {
                    _LastError = "Failed to locate Preamable bytes";
                    entity = null;
                }
                // Every path that reaches this point removes the temporary body file.
                if (slip != null)
                {
                    slip.RemoveFile();
                }
            }
            else
            {
                _LastError = "Socket not connected";
            }
            return entity;
        }


        /// <summary>
        /// Serialises the entity with BuildPacket into a temporary SlipStream and writes a header
        /// and then the body. The HTTP variant writes an HTTP status block whose Content-Length is
        /// the text header length plus the body length, followed by the tagged lines. The binary
        /// variant writes the preamble, two zero bytes for Format B only, the function code and a
        /// 4-byte big-endian length. It returns true only when the whole body has been sent.
        /// </summary>
        public static bool send(vbNetworkStream socket, vbServerEntity entity, IF.vbServerVBIF CallBack, vbServerFormat serverFormat, bool HTTPProtocol)
        {

            _LastError = null;
            if ((socket != null) && socket.Connected && (socket != null) && ((object)entity != null))
            {
                SlipStream rawdata = null;
                rawdata = new SlipStream("vbserver-xml");

                if (entity.BuildPacket(ref rawdata, null))
                {
                    int totalLen = (int)rawdata.Length;
                    int toSend = (int)rawdata.Length;
                    if (CallBack != null)
                    {
                        // The callback is given the total body size before any bytes go out, and
                        // then cumulative counts after each chunk.
                        CallBack.CallCmd("Sending Packet: " + entity.ID, toSend);
                    }
                    try
                    {
                        if (HTTPProtocol)
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.Append("<Protocol>");
                            if (serverFormat == vbServerFormat.FormatB)
                            {
                                sb.Append(vbServerPreambleFormatB[0].ToString("X2"));
                                sb.Append(vbServerPreambleFormatB[1].ToString("X2"));
                            }
                            else //Default Format A
                            {
                                sb.Append(vbServerPreambleFormatA[0].ToString("X2"));
                                sb.Append(vbServerPreambleFormatA[1].ToString("X2"));
                            }
                            sb.Append("</Protocol>\r\n");
                            if (serverFormat == vbServerFormat.FormatB)
                            {
                                sb.Append("<HeaderFormat>0</HeaderFormat>\r\n");
                                sb.Append("<ProtocolFormat>0</ProtocolFormat>\r\n");
                            }
                            // Only the low byte of the ID is written, so a response ID such as
                            // 0x105 goes out as 5. The receiver's OR with 0x100 restores it.
                            sb.Append("<FnCode>" + ((byte)(int)entity.ID).ToString() + "</FnCode>\r\n");
                            sb.Append("<Length>" + toSend.ToString() + "</Length>\r\n");

                            StringBuilder sbf = new StringBuilder();
                            sbf.Append("HTTP/1.1 200 Continue\r\n");
                            // sb.Length can stand for its byte count because the text is all ASCII
                            // and ASCII encoding writes one byte per character.
                            sbf.Append("Content-Length: " + (sb.Length + toSend) + "\r\n");
                            sbf.Append("Content-Type: application/octet-stream\r\n");
                            sbf.Append("Connection: Keep-Alive\r\n");
                            sbf.Append("Proxy-Connection: Keep-Alive\r\n");
                            sbf.Append("\r\n");

                            byte[] headingx = ASCIIEncoding.ASCII.GetBytes(sbf.ToString());
                            socket.Send(headingx);
                            socket.Send(ASCIIEncoding.ASCII.GetBytes(sb.ToString()));
                        }
                        else
                        {
                            int offset = 0;
                            if (serverFormat == vbServerFormat.FormatB)
                            {
                                header = new byte[2 + 1 + 1 + 1 + 4];
                                header[offset++] = vbServerPreambleFormatB[0];
                                header[offset++] = vbServerPreambleFormatB[1];
                                header[offset++] = 0;
                                header[offset++] = 0;
                            }
                            else if (serverFormat == vbServerFormat.FormatA)
                            {
                                header = new byte[2 + 1 + 4];
                                header[offset++] = vbServerPreambleFormatA[0];
                                header[offset++] = vbServerPreambleFormatA[1];
                            }
                            // The function code and length fill bytes 2 to 6 in Format A, or 4 to
                            // 8 in Format B. For example, a body of 300 bytes is sent as 00 00 01
                            // 2C.
                            header[offset++] = (byte)entity.ID;
                            header[offset++] = (byte)((toSend >> 24) & 0xFF);
                            header[offset++] = (byte)((toSend >> 16) & 0xFF);
                            header[offset++] = (byte)((toSend >> 8) & 0xFF);
                            header[offset++] = (byte)(toSend & 0xFF);
                            socket.Send(header);
                        }

                        int avail, toldyou;
                        rawdata.Seek(0, System.IO.SeekOrigin.Begin);
                        while (toSend > 0)
                        {
                            // The body goes out in chunks of up to 2048 bytes. The inner loop
                            // waits for the socket to be writable and resends from toldyou until
                            // the whole chunk is taken, since a partial send may accept fewer
                            // bytes.
                            avail = rawdata.Read(body, 0, body.Length);
                            toldyou = 0;
                            do
                            {
                                while (socket.Poll(100 * 1000, SelectMode.SelectWrite) == false)
                                {
                                    System.Threading.Thread.Sleep(0);
                                    continue;
                                }
                                toldyou += socket.Send(body, toldyou, avail - toldyou, SocketFlags.Partial);
                            }
                            while (toldyou < avail);
                            toSend -= avail;
                            if (CallBack != null)
                            {
                                // Reports the bytes sent so far: with a total of 5000, after the
                                // first chunk it reports 2048.
                                CallBack.CallCmdUpdate(totalLen - toSend);
                            }
                        }
                        socket.Flush();

                        // The temporary file is removed on success here and, after a build or send
                        // failure, at the end of the block.
                        rawdata.RemoveFile();
                        return true;
                    }
                    catch
                    {
                        // Any exception while sending is reported as a disconnect, and the method
                        // returns false.
                        _LastError = "Socket not connected";
                    }
                }
                else
                {
                    _LastError = "Failed to build packet: " + entity;
                }
                rawdata.RemoveFile();
            }
            else
            {
                _LastError = "Socket not connected";
            }
            return false;
        }


        /// <summary>
        /// Sends one frame through the HTTP proxy connection. Any extraHeaders are passed on as a
        /// custom HTTP header line. The tagged text header carries Protocol and FnCode, optional
        /// Username and Device lines, and a Length line added once the body size is known.
        /// HeaderFormat and ProtocolFormat lines are never written here, even for Format B.
        /// </summary>
        public static bool send(vbSeverHttpProxy HTTPConnection, vbServerEntity entity, IF.vbServerVBIF CallBack, vbServerFormat serverFormat, String extraHeaders, String username, String device)
        {
            _LastError = null;
            if ((HTTPConnection != null) && (entity != null))
            {
                SlipStream rawdata = null;
                if (extraHeaders != null)
                {
                    HTTPConnection.extraHeaders = "telveria: " + extraHeaders;
                }

                StringBuilder sb = new StringBuilder();
                sb.Append("<Protocol>");
                if (serverFormat == vbServerFormat.FormatB)
                {
                    sb.Append(vbServerPreambleFormatB[0].ToString("X2"));
                    sb.Append(vbServerPreambleFormatB[1].ToString("X2"));
                }
                else //Default Format A
                {
                    sb.Append(vbServerPreambleFormatA[0].ToString("X2"));
                    sb.Append(vbServerPreambleFormatA[1].ToString("X2"));
                }
                sb.Append("</Protocol>\r\n");

                sb.Append("<FnCode>" + ((byte)(int)entity.ID).ToString() + "</FnCode>\r\n");
                if (!String.IsNullOrEmpty(username))
                {
                    sb.Append("<Username>");
                    sb.Append(username);
                    sb.Append("</Username>\r\n");
                }
                if (!String.IsNullOrEmpty(device))
                {
                    sb.Append("<Device>");
                    sb.Append(device);
                    sb.Append("</Device>\r\n");
                }
                rawdata = new SlipStream("vbserver-xml");

                if (entity.BuildPacket(ref rawdata, null))
                {
                    int totalLen = (int)rawdata.Length;
                    int toSend = (int)rawdata.Length;
                    if (CallBack != null)
                    {
                        CallBack.CallCmd("Sending Packet: " + entity.ID, toSend);
                    }
                    sb.Append("<Length>" + toSend.ToString() + "</Length>\r\n");
                    // The declared size is the UTF-8 byte count of the header, since username and
                    // device may be non-ASCII, plus the body length. A null stream means the
                    // connection timed out, and the method returns false.
                    HttpStreamWriter stream = HTTPConnection.WriteStream(Encoding.UTF8.GetByteCount(sb.ToString()) + toSend);
                    if (stream == null)
                    {
                        _LastError = "HTTP Timeout encounted";
                        return false;
                    }

                    stream.Write(sb.ToString());

                    try
                    {
                        int avail;
                        rawdata.Seek(0, System.IO.SeekOrigin.Begin);
                        while (toSend > 0)
                        {
                            avail = rawdata.Read(body, 0, body.Length);
                            // Unlike the socket overload, no partial-write loop is needed: each
                            // chunk is handed to the writer whole.
                            stream.Write(body, 0, avail);
                            toSend -= avail;
                            if (CallBack != null)
                            {
                                CallBack.CallCmdUpdate(totalLen - toSend);
                            }
                        }

                        rawdata.RemoveFile();
                        // WriteFinish is called after the body on success, and again after a
                        // failed write, so the HTTP exchange is always closed.
                        HTTPConnection.WriteFinish();
                        return true;
                    }
                    catch
                    {
                        _LastError = "Socket not connected";
                    }
                    HTTPConnection.WriteFinish();
                }
                else
                {
                    _LastError = "Failed to build packet: " + entity;
                }
                rawdata.RemoveFile();
            }
            else
            {
                _LastError = "Socket not connected";
            }
            return false;
        }
    }
}
