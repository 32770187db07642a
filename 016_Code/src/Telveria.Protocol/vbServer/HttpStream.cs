/*
 * Sends HTTP POST requests through a proxy over one TCP connection, reads the replies, and answers
 * proxy authentication challenges with Basic or NTLM-based credentials. The proxy class is the
 * Stream that the reader and writer wrap, and it also owns the socket. WriteStream writes the
 * request header and returns a writer for the body, WriteFinish flushes, ReadStream parses the
 * reply header, and ReadFinish drains the body. When a 4xx reply carries challenge headers,
 * ReadStream writes a new header with credentials, has the writer replay the recorded body, and
 * reads again. StreamLength and StreamPosition are shared by header parsing and the Read
 * overrides, so body reads stop at Content-Length and the connection can carry the next request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Telveria.Protocol.NTLM;

namespace Telveria.Protocol.vbServer
{
    /// <summary>
    /// Keeps authentication state across requests: _LastMethod records the last scheme tried, so a
    /// renewed challenge moves on to the next scheme, and _authString holds the last credential
    /// header so later requests send it without waiting for a challenge.
    /// </summary>
    public class vbSeverHttpProxy : Stream, IDisposable
    {
        Uri _Url;
        string _Username;
        string _Password;
        AuthMethod _LastMethod, _CurrentAuthMethod;
        /// <summary>
        /// Body length in UTF-8 bytes, announced as Content-Length. WriteStream sets it, and
        /// ReadStream reuses it when it rewrites the header after a challenge, so the replayed body
        /// must match it.
        /// </summary>
        int _ExpectedLength;
        string _authString;
        TcpClient _ProxyServer;
        NetworkStream _ProxyStream;
        HttpStreamReader Reader;
        HttpStreamWriter Writer;

        /// <summary>
        /// Written after Host with one CRLF appended, so a caller who supplies several headers
        /// separates them with CRLF and leaves the last one unterminated.
        /// </summary>
        string _extraHeaders;
        public string extraHeaders
        {
            set { _extraHeaders = value;  }
        }

        /// <summary>
        /// Bytes of the current response body consumed so far; ReadStream resets it to 0 for each
        /// response, and Read and ReadByte advance it.
        /// </summary>
        int StreamPosition = 0;

        public vbSeverHttpProxy(string target, string ProxyIP, string Username, string Password)
        {
            int paresedPort;
            string parsedProxyAddress = vbServerInterface.splitAddress(ProxyIP, out paresedPort);

            _Username = Username;
            _Password = Password;
            _Url = new Uri("http://" + target + "/");
            _ProxyServer = new TcpClient(parsedProxyAddress, paresedPort);
            _ProxyStream = _ProxyServer.GetStream();

        }



        /// <summary>
        /// Flushes and closes the network stream, then the TcpClient, and sets each to null so a
        /// second call does nothing. Close only flushes, so this method is what releases the
        /// socket.
        /// </summary>
        public void Dispose()
        {

            if (_ProxyStream != null)
            {
                _ProxyStream.Flush();
                _ProxyStream.Close();
                _ProxyStream = null;
            }

            if (_ProxyServer != null)
            {
                _ProxyServer.Close();
                _ProxyServer = null;
            }
        }

        /// <summary>
        /// Encodes the UTF-8 bytes of data, as used for the Basic credential "user:password"; any
        /// failure is rethrown as a plain Exception with the original message appended.
        /// </summary>
        public string base64Encode(string data)
        {
            try
            {
                byte[] encData_byte = new byte[data.Length];
                encData_byte = System.Text.Encoding.UTF8.GetBytes(data);
                string encodedData = Convert.ToBase64String(encData_byte);
                return encodedData;
            }
            catch (Exception e)
            {
                throw new Exception("Error in base64Encode" + e.Message);
            }
        }
        /// <summary>
        /// Reverses base64Encode: it turns Base64 text into bytes, then into a string through a
        /// UTF-8 decoder sized by GetCharCount. Malformed Base64 surfaces as the wrapped Exception.
        /// </summary>
        public string base64Decode(string data)
        {
            try
            {
                UTF8Encoding encoder = new UTF8Encoding();
                Decoder utf8Decode = encoder.GetDecoder();

                byte[] todecode_byte = Convert.FromBase64String(data);
                int charCount = utf8Decode.GetCharCount(todecode_byte, 0, todecode_byte.Length);
                char[] decoded_char = new char[charCount];
                utf8Decode.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);
                string result = new String(decoded_char);
                return result;
            }
            catch (Exception e)
            {
                throw new Exception("Error in base64Decode" + e.Message);
            }
        }

        /// <summary>
        /// Runs one full request and reply. Content-Length is the UTF-8 byte count rather than
        /// line.Length, so non-ASCII text is counted correctly. A null reader, meaning the
        /// challenge could not be answered, yields an empty string.
        /// </summary>
        public string sendString(string line)
        {
            HttpStreamWriter writer = WriteStream(Encoding.UTF8.GetByteCount(line));
            writer.Write(line);
            WriteFinish();

            HttpStreamReader reader = ReadStream(out int size);
            string rep = (reader == null) ? string.Empty : reader.ReadToEnd();
            ReadFinish();
            return rep;
        }


        /// <summary>
        /// Body length of the current response, or -1 while it is unknown. At -1, ReadByte can read
        /// header lines without limit; any value of 0 or more caps Read so that reading stops at
        /// the end of the body.
        /// </summary>
        long StreamLength = -1;

        /// <summary>
        /// A non-empty authString already ends in CRLF, so the final CRLF is the blank line that
        /// closes the header block; with an empty authString the block ends right after Host or the
        /// extra headers.
        /// </summary>
        public string getHeader(string authString)
        {
            StringBuilder builder = new StringBuilder();

            builder.Append("POST " + _Url + " HTTP/1.1\r\n");
            builder.Append("Content-Type: application/octet-stream\r\n");
            builder.Append("Content-Length: " + _ExpectedLength + "\r\n");
            builder.Append("Host: " + _Url.Authority + "\r\n");

            if(_extraHeaders != null)
            {
                builder.Append(_extraHeaders + "\r\n"); 
            }
            builder.Append(authString);
            builder.Append("\r\n");
            return builder.ToString();
        }

        /// <summary>
        /// Starts a request: it records the body length, clears the previous response length, and
        /// writes the header at once with the cached credential header, so a connection that has
        /// already authenticated usually needs no new handshake. The returned writer records the
        /// body for a possible replay.
        /// </summary>
        public HttpStreamWriter WriteStream(int length)
        {
            _ExpectedLength = length;
            StreamLength = -1;
            Writer = new HttpStreamWriter(this);
            Writer.WriteHeader(getHeader((String.IsNullOrEmpty(_authString) ? "" : _authString)));
            return Writer;
        }
        /// <summary>
        /// Only flushes the network stream; nothing new is written here.
        /// </summary>
        public void WriteFinish()
        {
            if (Writer != null)
            {
                Flush();
            }

        }


        /// <summary>
        /// Returns the reader positioned at the body, with StreamLength and size both set to
        /// Content-Length. It returns null when a challenge offers no remaining supported scheme or
        /// an NTLM challenge cannot be parsed. WriteStream must have run first, because challenges
        /// are answered through Writer.
        /// </summary>
        public HttpStreamReader ReadStream(out int size)
        {
            string authString = "";
            int responseCode = 0;
            Reader = new HttpStreamReader(this);

            while (true)
            {
                // Reset to -1 so that ReadByte is not held to the previous body's length while the
                // status and header lines are read.
                StreamLength = -1;
                StreamPosition = 0;
                List<string> headers = new List<string>();
                string line = Reader.ReadLine();
                size = 0;
                // In a status line such as "HTTP/1.1 407 Proxy Authentication Required", the
                // second field is the code, 407. If it does not convert, responseCode keeps its
                // previous value, which is 0 on the first pass.
                string[] results = line.Split(' ');
                if (results.Length > 1)
                {
                    try
                    {
                        responseCode = ConvertExtend.ToInt32(results[1]);
                    }
                    catch { }
                }
                // Header lines are read up to the empty line, and names are matched
                // case-sensitively at the start of the line. Substring(15) skips
                // "Content-Length:"; Substring(20) skips "Proxy-Authorization:", or
                // "Proxy-Authenticate:" plus one space. Without a Content-Length header, size
                // stays 0 and the body reads as empty.
                while (line.Length > 0)
                {
                    if (line.IndexOf("Content-Length:") == 0)
                        size = ConvertExtend.ToInt32(line.Substring(15).Trim());
                    else if (line.IndexOf("Proxy-Authenticate:") == 0 || line.IndexOf("Proxy-Authorization:") == 0)
                        headers.Add(line.Substring(20).Trim());
                    line = Reader.ReadLine();
                }
                // From here on, Read stops after size bytes, so the next response on the
                // connection is not consumed.
                StreamLength = size;
                StreamPosition = 0;
                // Only a 4xx reply with at least one challenge header is answered; any other
                // reply, including a 4xx without one, goes back to the caller. The challenge body
                // is drained first so that the next status line is read from the right place.
                if (responseCode >= 400 && responseCode < 500 && headers.Count > 0)
                {
                    Reader.ReadToEnd();

                    // Order of preference; the selection below starts just past the index of the
                    // last scheme used.
                    string[] supportedMethods = new string[] {
                        "negotiate",
                        "ntlm",
                        "basic",

                    };

                    // A new scheme is chosen only when no handshake is in progress. For example, a
                    // first 407 offering "NTLM" and "Basic" picks NTLM at index 1. If the proxy
                    // rejects that, the search starts at 2 and picks Basic. After Basic it starts
                    // at 3, finds nothing and returns null.
                    if (_CurrentAuthMethod == AuthMethod.NONE || _CurrentAuthMethod == AuthMethod.INVALID)
                    {
                        int selectedauthnum = 0;
                        int totallistnum = 0;
                        if (_LastMethod == AuthMethod.Negotiate)
                        {
                            totallistnum = 1;
                        }
                        else if (_LastMethod == AuthMethod.NTLM)
                        {
                            totallistnum = 2;
                        }
                        else if (_LastMethod == AuthMethod.Basic)
                        {
                            totallistnum = 3;
                        }


                        _CurrentAuthMethod = AuthMethod.NONE;
                        for (; totallistnum < supportedMethods.Length && _CurrentAuthMethod == AuthMethod.NONE; totallistnum++)
                        {
                            selectedauthnum = 0;
                            for (; selectedauthnum < headers.Count && _CurrentAuthMethod == AuthMethod.NONE; selectedauthnum++)
                            {
                                // Headers are lower-cased before the prefix test, so "NTLM" and
                                // "ntlm" both match. Both loops stop at the first match because
                                // the method is then no longer NONE.
                                if (headers[selectedauthnum].ToLower().StartsWith(supportedMethods[totallistnum]))
                                {
                                    switch (supportedMethods[totallistnum])
                                    {
                                        case "basic":
                                            _LastMethod = _CurrentAuthMethod = AuthMethod.Basic;
                                            break;
                                        case "negotiate":
                                            _LastMethod = _CurrentAuthMethod = AuthMethod.Negotiate;
                                            break;
                                        case "ntlm":
                                            _LastMethod = _CurrentAuthMethod = AuthMethod.NTLM;
                                            break;
                                    }
                                }
                            }
                        }
                        if (_CurrentAuthMethod == AuthMethod.NONE)
                            return null;
                    }
                    switch (_CurrentAuthMethod)
                    {
                        // Basic completes in one step; INVALID makes any further challenge restart
                        // the selection, which then moves past Basic.
                        case AuthMethod.Basic:
                            authString = "Proxy-Authorization: Basic " + base64Encode(_Username + ":" + _Password) + "\r\n";
                            _CurrentAuthMethod = AuthMethod.INVALID;
                            break;
                        // First leg of the NTLM exchange, sent under the Negotiate scheme; the
                        // state advances so that the next challenge is treated as the server's
                        // Type 2 message.
                        case AuthMethod.Negotiate:
                            NTLMType1 myNTLMType1 = new NTLMType1();
                            myNTLMType1.NTLMFlag =
                                NTLMFlags.NegotiateUnicode |
                                NTLMFlags.NegotiateOEM |
                                NTLMFlags.RequestTarget |
                                NTLMFlags.NegotiateNTLM |
                                NTLMFlags.NegotiateNTLM2Key;
                            authString = "Proxy-Authorization: Negotiate " + myNTLMType1.encode() + "\r\n";
                            _CurrentAuthMethod = AuthMethod.Negotiate_Type2;
                            break;
                        case AuthMethod.Negotiate_Type2:
                            NTLMType2 myNTLMType2 = null;
                            // Only a single challenge header that starts with "Negotiate" is taken
                            // as the Type 2 reply, and Substring(10) drops "Negotiate " to leave
                            // the encoded message. A message that fails to parse ends the exchange
                            // with null.
                            if (headers.Count == 1 && headers[0].IndexOf("Negotiate") == 0)
                            {
                                authString = headers[0].Substring(10).Trim();
                                try
                                {
                                    myNTLMType2 = new NTLMType2(authString);
                                }
                                catch { return null; }
                                String myHost = System.Net.Dns.GetHostName();
                                NTLMType3 myNTLMType3 = new NTLMType3();
                                // The Type 3 flags follow the server: NTLM2 key negotiation is
                                // requested only when the Type 2 message carries
                                // NegotiateNTLM2Key; otherwise plain NTLM is used.
                                if ((myNTLMType2.NTLMFlag & NTLMFlags.NegotiateNTLM2Key) > 0)
                                    myNTLMType3.NTLMFlag =
                                        NTLMFlags.NegotiateUnicode |
                                        NTLMFlags.NegotiateNTLM2Key |
                                        NTLMFlags.NegotiateTargetInfo |
                                        NTLMFlags.unknown4;
                                else
                                    myNTLMType3.NTLMFlag =
                                        NTLMFlags.NegotiateUnicode |
                                        NTLMFlags.NegotiateNTLM |
                                        NTLMFlags.NegotiateTargetInfo |
                                        NTLMFlags.unknown4;
                                myNTLMType3.OSVersion = new NTLMOS(5, 1, 2600);
                                myNTLMType3.UserName = _Username;
                                myNTLMType3.WorkstationName = myHost;
                                myNTLMType3.SetPassword(_Password, myNTLMType2);
                                authString = "Proxy-Authorization: Negotiate " + myNTLMType3.encode() + "\r\n";
                            }
                            // Set whether or not a Type 3 message was built, so a further
                            // challenge starts a new selection past Negotiate.
                            _CurrentAuthMethod = AuthMethod.INVALID;
                            break;
                        // Same exchange as Negotiate but under the NTLM scheme name; below,
                        // Substring(4) drops "NTLM" before the Trim.
                        case AuthMethod.NTLM:
                            NTLMType1 myNTLMType1_ = new NTLMType1();
                            myNTLMType1_.NTLMFlag =
                                NTLMFlags.NegotiateUnicode |
                                NTLMFlags.NegotiateOEM |
                                NTLMFlags.RequestTarget |
                                NTLMFlags.NegotiateNTLM |
                                NTLMFlags.NegotiateNTLM2Key;
                            authString = "Proxy-Authorization: NTLM " + myNTLMType1_.encode() + "\r\n";
                            _CurrentAuthMethod = AuthMethod.NTLM_Type2;
                            break;
                        case AuthMethod.NTLM_Type2:
                            NTLMType2 myNTLMType2_ = null;
                            if (headers.Count == 1 && headers[0].IndexOf("NTLM") == 0)
                            {
                                authString = headers[0].Substring(4).Trim();
                                try
                                {
                                    myNTLMType2_ = new NTLMType2(authString);
                                }
                                catch { return null; }
                                String myHost = System.Net.Dns.GetHostName();
                                NTLMType3 myNTLMType3 = new NTLMType3();
                                if ((myNTLMType2_.NTLMFlag & NTLMFlags.NegotiateNTLM2Key) > 0)
                                    myNTLMType3.NTLMFlag =
                                        NTLMFlags.NegotiateUnicode |
                                        NTLMFlags.NegotiateNTLM2Key |
                                        NTLMFlags.NegotiateTargetInfo |
                                        NTLMFlags.unknown4;
                                else
                                    myNTLMType3.NTLMFlag =
                                        NTLMFlags.NegotiateUnicode |
                                        NTLMFlags.NegotiateNTLM |
                                        NTLMFlags.NegotiateTargetInfo |
                                        NTLMFlags.unknown4;
                                myNTLMType3.OSVersion = new NTLMOS(5, 1, 2600);
                                myNTLMType3.UserName = _Username;
                                myNTLMType3.WorkstationName = myHost;
                                myNTLMType3.SetPassword(_Password, myNTLMType2_);
                                authString = "Proxy-Authorization: NTLM " + myNTLMType3.encode() + "\r\n";
                            }
                            _CurrentAuthMethod = AuthMethod.INVALID;
                            break;
                        default:
                            return null;
                    }
                    // Writes a fresh header on the same connection, keeps the credential for later
                    // requests, and replays the recorded body; the loop then reads the proxy's
                    // next reply.
                    Writer.WriteHeader(getHeader(authString));
                    _authString = authString;
                    Writer.resend();


                    continue;

                }
                break;
            }
            return Reader;
        }
        /// <summary>
        /// Drains what remains of the body, up to StreamLength, so the connection is positioned at
        /// the next response; it must follow each ReadStream before another request starts.
        /// </summary>
        public void ReadFinish()
        {
            if (Reader != null)
            {
                Reader.ReadToEnd();
                Reader = null;
            }
        }


        public override bool CanRead
        {
            get { return true; }

        }
        public override bool CanSeek
        {
            get { return false; }

        }
        public override bool CanWrite
        {
            get { return true; }
        }
        /// <summary>
        /// Known only after ReadStream has parsed a response; while StreamLength is -1, reading it
        /// throws.
        /// </summary>
        public override long Length
        {
            get
            {
                if (StreamLength >= 0)
                    return StreamLength;
                throw new Exception("Unknown Length");
            }
        }
        public override long Position
        {
            get
            {
                return StreamPosition;
            }
            set
            {
                throw new Exception("Not allow to set position");
            }
        }
        public override int ReadTimeout
        {
            get
            {
                return _ProxyStream.ReadTimeout;
            }
            set
            {
                _ProxyStream.ReadTimeout = value;
            }
        }
        public override int WriteTimeout
        {
            get
            {
                return _ProxyStream.WriteTimeout;
            }
            set
            {
                _ProxyStream.WriteTimeout = value;
            }
        }
        /// <summary>
        /// Only flushes, leaving the socket open so the stream can carry further requests; Dispose
        /// is what closes it.
        /// </summary>
        public override void Close()
        {
            _ProxyStream.Flush();
        }
        public override void Flush()
        {
            _ProxyStream.Flush();
        }

        public override IAsyncResult BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
        {
            if (StreamLength >= 0 && count > StreamLength - StreamPosition)
                count = (int)(StreamLength - StreamPosition);
            return _ProxyStream.BeginRead(buffer, offset, count, callback, state);
        }

        public override int EndRead(IAsyncResult asyncResult)
        {
            return _ProxyStream.EndRead(asyncResult);
        }

        /// <summary>
        /// Caps count to the bytes left in the body. With StreamLength 100 and StreamPosition 90, a
        /// request for 1024 reads at most 10; once nothing is left it returns 0, which ReadToEnd
        /// takes as the end.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            if (StreamLength >= 0 && count > StreamLength - StreamPosition)
                count = (int)(StreamLength - StreamPosition);
            if (count > 0)
            {
                int ReadByte = _ProxyStream.Read(buffer, offset, count);
                StreamPosition += ReadByte;
                return ReadByte;
            }
            else
                return 0;
        }
        /// <summary>
        /// Unlimited while StreamLength is -1, as during header parsing; otherwise it returns -1
        /// once the body length is reached.
        /// </summary>
        public override int ReadByte()
        {
            if (StreamLength == -1 || StreamPosition < StreamLength)
            {
                StreamPosition++;
                return _ProxyStream.ReadByte();
            }
            else
                return -1;
        }
        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new Exception("Not Supported");
        }
        public override void SetLength(long value)
        {
            throw new Exception("Not Supported");
        }
        /// <summary>
        /// Bytes go straight to the socket with no length accounting; the length was already fixed
        /// by Content-Length in the header.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            _ProxyStream.Write(buffer, offset, count);
        }
        public override void WriteByte(byte value)
        {
            _ProxyStream.WriteByte(value);
        }
    }

    /// <summary>
    /// Reads header lines and response bodies from the proxy stream, whose Read and ReadByte
    /// already stop at the end of the body.
    /// </summary>
    public class HttpStreamReader
    {
        Stream baseStream;
        public HttpStreamReader(Stream stream)
        {
            baseStream = stream;
        }
        /// <summary>
        /// Each byte becomes one char, so header lines are read as single-byte text. CR is dropped
        /// and LF ends the line; a blank line or end of stream gives an empty string, which ends
        /// the header loop in ReadStream.
        /// </summary>
        public string ReadLine()
        {
            StringBuilder builder = new StringBuilder();
            int readByte = baseStream.ReadByte();
            while (readByte != -1)
            {
                char value = Convert.ToChar(readByte);
                if (value == '\r')
                {
                }
                else if (value == '\n')
                {
                    break;
                }
                else
                {
                    builder.Append(value);
                }
                readByte = baseStream.ReadByte();
            }
            return builder.ToString();
        }
        /// <summary>
        /// Decodes 1 KB chunks with one stateful UTF-8 decoder, so a multi-byte character split
        /// across two chunks is still joined. The char buffer is sized for the most output 1024
        /// bytes can produce, and reading stops when Read returns 0.
        /// </summary>
        public string ReadToEnd()
        {

            StringBuilder builder = new StringBuilder();
            byte[] buffer = new byte[1024];
            Decoder decoder = Encoding.UTF8.GetDecoder();
            char[] chars = new char[Encoding.UTF8.GetMaxCharCount(buffer.Length)];
            int readBytes = baseStream.Read(buffer, 0, buffer.Length);
            while (readBytes > 0)
            {
                int charCount = decoder.GetChars(buffer, 0, readBytes, chars, 0);
                builder.Append(chars, 0, charCount);
                readBytes = baseStream.Read(buffer, 0, buffer.Length);
            }
            return builder.ToString();
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            return baseStream.Read(buffer, offset, count);
        }
    }

    /// <summary>
    /// Writes the request to the stream and keeps a copy of each body chunk, but not of the header,
    /// so the body can be sent again after a challenge. WriteStream makes a new writer for each
    /// request, so the copy covers one request only.
    /// </summary>
    public class HttpStreamWriter
    {
        Stream baseStream;
        List<byte[]> fullData = new List<byte[]>();

        public HttpStreamWriter(Stream stream)
        {
            baseStream = stream;
        }
        public void WriteHeader(string value)
        {
            byte[] total_byte = System.Text.Encoding.UTF8.GetBytes(value);
            baseStream.Write(total_byte, 0, total_byte.Length);
        }
        public void Write(string value)
        {
            byte[] total_byte = System.Text.Encoding.UTF8.GetBytes(value);
            baseStream.Write(total_byte, 0, total_byte.Length);
            fullData.Add(total_byte);

        }

        /// <summary>
        /// The slice is copied because the caller may reuse buffer after this call returns.
        /// </summary>
        public void Write(byte[] buffer, int offset, int count)
        {
            baseStream.Write(buffer, offset, count);
            byte[] temp = new byte[count];
            for (int i = 0; i < count; i++)
            {
                temp[i] = buffer[offset + i];
            }
            fullData.Add(temp);
        }

        /// <summary>
        /// Writes the recorded chunks in their original order; it must come after a new header from
        /// WriteHeader, since the header itself is not recorded.
        /// </summary>
        public void resend()
        {
            int totallistnum = fullData.Count;
            for (int selectedauthnum = 0; selectedauthnum < totallistnum; selectedauthnum++)
            {
                baseStream.Write(fullData[selectedauthnum], 0, fullData[selectedauthnum].Length);
            }
        }

    }

}
