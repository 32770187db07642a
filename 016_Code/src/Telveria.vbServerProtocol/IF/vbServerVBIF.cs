/*
 * Runs a client session with a vbServer over one of two channels: a raw socket (direct, or
 * tunnelled through a SOCKS4 or SOCKS5 proxy by handshakes built byte by byte here) or an HTTP
 * proxy channel. Each request method checks that a channel exists, clears _LastError, builds a
 * command entity and passes it to sendReceive. sendReceive sends the command, waits for a reply of
 * one expected type and keeps that reply in the response field, so LastError, lastResponse and
 * lastResponseError can explain a failure afterwards. Login stores the granted permissions, device
 * ID, user name and the password that the LZIP helpers then use to compress and extract files.
 * LZIP and download progress reach subscribers through onRecordDownload, using static Record, Mode
 * and targetFileSize fields that all instances share.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using Telveria.Common.Network;
using Telveria.Common.Zip;
using Telveria.Common.Encoding;
using Telveria.Common.IO;
using Telveria.Common;
using System.Net; //IPAddress
using System.Net.Sockets; //AddressFamily
using Servers = Telveria.Protocol.vbServer;
using Defines = Telveria.Common.Defines;

namespace Telveria.Protocol.vbServer.IF
{
    /// <summary>
    /// Holds at most one socket connection and one HTTP proxy channel at a time; the request
    /// methods treat the session as usable when either reference is non-null. _Permissions, filled
    /// by Login and used in ToString and the ValidCommand checks, comes from the base class.
    /// </summary>
    public class vbServerVBIF : vbServerPermissionIF
    {
        /// <summary>
        /// The socket connection is described first, so an instance that holds both references
        /// reports only the socket.
        /// </summary>
        public override string ToString()
        {
            if (connection != null)
                return "vbServerVBIF: " + connection.ToString() + " (" + _Permissions + ")";
            else if (HTTPConnection != null)
                return "vbServerVBIF: HTTP Connection: " + HTTPConnection.ToString() + " (" + _Permissions + ")";

            return "vbServerVBIF: <not connected>";
        }
        /// <summary>
        /// Static, so every instance reports progress against the same record and mode;
        /// RegisterDownloading replaces it only when given a non-null record, so an earlier record
        /// stays in place otherwise.
        /// </summary>
        private static RecordEntity Record = new RecordEntity((string)null);
        private static CurrentMode Mode = CurrentMode.Entity;
        /// <summary>
        /// Subscribers receive the shared record and mode with a percentage; LZIP extraction
        /// reports 0.0 at the start of each file and then size * 100 / total for each update.
        /// </summary>
        public delegate void RecordDownloadDelegate(RecordEntity Record, CurrentMode Mode, double percentDone);
        public event RecordDownloadDelegate onRecordDownload;
        /// <summary>
        /// Copies nothing and checks for subscribers first, so raising progress with no handler
        /// attached is a no-op instead of a null reference call.
        /// </summary>
        public void CallRecordDownload(double percentDone)
        {
            if (onRecordDownload != null)
            {
                onRecordDownload(Record, Mode, percentDone);
            }
        }

        public delegate void CmdDelegate(string file, int size);
        public event CmdDelegate Cmd;
        /// <summary>
        /// Same null-checked raise pattern as CallRecordDownload, forwarding a file name and size
        /// to any Cmd subscribers.
        /// </summary>
        public void CallCmd(string file, int size)
        {
            if (Cmd != null)
            {
                Cmd(file, size);
            }
        }
        public delegate void CmdUpdateDelegate(int size);
        public event CmdUpdateDelegate CmdUpdate;
        public void CallCmdUpdate(int size)
        {
            if (CmdUpdate != null)
            {
                CmdUpdate(size);
            }
        }

        /// <summary>
        /// Each of the four named groups accepts 250–255, 200–249 or a one to three digit value led
        /// by 0 or 1, so an octet above 255 has no alternative that matches; it is built once and
        /// compiled because validateIP runs on every connect.
        /// </summary>
        private static System.Text.RegularExpressions.Regex regIP = new System.Text.RegularExpressions.Regex(
                    @"(?<First>2[0-4]\d|25[0-5]|[01]?\d\d?)\.(?<Second>2[0-4]\d|25[0-5]|[01]?\d\d?)\.(?<Third>2[0-4]\d|25[0-5]|[01]?\d\d?)\.(?<Fourth>2[0-4]\d|25[0-5]|[01]?\d\d?)",
            System.Text.RegularExpressions.RegexOptions.IgnoreCase
            | System.Text.RegularExpressions.RegexOptions.CultureInvariant
            | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace
            | System.Text.RegularExpressions.RegexOptions.Compiled
            );

        /// <summary>
        /// The raw socket channel used by connect and the SOCKS paths; it is set to null by Close,
        /// Logout and Connected (when the socket has dropped).
        /// </summary>
        protected vbNetworkStream connection = null;

        /// <summary>
        /// Set only by connectHTTPProxy; while it is non-null, sendReceive routes every command
        /// through it instead of the socket.
        /// </summary>
        private vbSeverHttpProxy HTTPConnection = null;

        private Servers.vbServerFormat _serverFormat = Servers.vbServerFormat.FormatA;

        protected string _SupportedvbXVersion;
        protected string _DeviceID;
        protected string _LastError;
        protected vbServerEntity response;

        protected string _Username = null;
        protected string _Password = null;
        private object _UserObject = null;
        private string _extraHTTPHeaders = null;

        /// <summary>
        /// Private, so a server format must always be supplied when constructing an instance.
        /// </summary>
        private vbServerVBIF()
        {
        }

        /// <summary>
        /// Clears the DNS helper but opens no channel; a connect method must be called before any
        /// request succeeds.
        /// </summary>
        public vbServerVBIF(Servers.vbServerFormat serverFormat)
        {
            _serverFormat = serverFormat;
            DNSHelper.Clear();
        }

        public vbServerVBIF(Servers.vbServerFormat serverFormat, object target)
        {
            _serverFormat = serverFormat;
            _UserObject = target;
            DNSHelper.Clear();
        }

        /// <summary>
        /// Connects at once and throws on failure; the reason stays in LastError, which the caller
        /// can still read only through another instance reference, so the message text is the only
        /// detail the thrower gets.
        /// </summary>
        public vbServerVBIF(Servers.vbServerFormat serverFormat, string target)
        {
            DNSHelper.Clear();
            _serverFormat = serverFormat;
            if (!connect(target))
                throw (new Exception("Failed to connect"));
        }

        /// <summary>
        /// Same as the single-target constructor but may route through a proxy; with an empty proxy
        /// address, or a SOCKS type with a null user name or password, it falls back to a direct
        /// connect.
        /// </summary>
        public vbServerVBIF(Servers.vbServerFormat serverFormat, string target, string proxyIP, Defines.ProxyServerType proxyType, string username, string password)
        {
            DNSHelper.Clear();
            _serverFormat = serverFormat;
            if (!connect(target, proxyIP, proxyType, username, password))
                throw (new Exception("Failed to connect"));
        }

        //request methods options follow 
        public Servers.vbServerFormat ServerFormat
        {
            get { return _serverFormat; }
            set { _serverFormat = value; }
        }

        public string DeviceID
        {
            get { return _DeviceID; }
        }
        public string Username
        {
            get { return _Username; }
        }

        public object UserObject
        {
            get { return _UserObject; }
        }
        public string vbServervbXVersion
        {
            get { return _SupportedvbXVersion; }
        }

        /// <summary>
        /// Reads the password from the live socket connection when there is one, else from the
        /// field; the setter writes both so the value survives when the connection is later dropped
        /// and when only the HTTP channel exists.
        /// </summary>
        private string getPassword
        {
            get
            {
                if (connection != null)
                    return connection.Password;
                return _Password;
            }
            set
            {
                if (connection != null)
                    connection.Password = value;
                _Password = value;
            }
        }

        /// <summary>
        /// Static and shared by all instances, so two extractions running at the same time would
        /// compute percentages against whichever size was set last.
        /// </summary>
        private static int targetFileSize = 0;
        private void LZFile(string file, int size)
        {
            targetFileSize = size;
            CallRecordDownload(0.0);
        }

        private void LZFileUpdate(int size)
        {
            // Example: a 2048 byte file that has produced 512 bytes gives 100.0 * 512 / 2048 =
            // 25.0. The numerator is a double, so a total of zero yields infinity or NaN instead
            // of throwing DivideByZeroException.
            CallRecordDownload((100.0 * size) / targetFileSize);
        }

        /// <summary>
        /// Switches the shared Mode to LZIP before hooking the file events, so progress raised
        /// during extraction is reported under that mode.
        /// </summary>
        private void RegisterUnzip(MyLZip zip)
        {
            Mode = CurrentMode.LZIP;
            zip.OnLZipFile += new MyLZip.LZFileDelegate(LZFile);
            zip.OnLZipFileUpdate += new MyLZip.LZFileUpdateDelegate(LZFileUpdate);
        }

        /// <summary>
        /// Removing a freshly created delegate works because delegate equality compares target and
        /// method, so this undoes the handlers that RegisterUnzip attached to this instance.
        /// </summary>
        private void DeregisterUnzip(MyLZip zip)
        {
            zip.OnLZipFile -= new MyLZip.LZFileDelegate(LZFile);
            zip.OnLZipFileUpdate -= new MyLZip.LZFileUpdateDelegate(LZFileUpdate);
        }

        private void Downloading(double percentDone)
        {
            CallRecordDownload(percentDone);
        }

        /// <summary>
        /// Subscribes to a static event on vbServerInterface, so the handler keeps this instance
        /// alive and keeps firing until DeregisterDownloading is called; calls must be paired,
        /// since each call adds another subscription.
        /// </summary>
        protected void RegisterDownloading(RecordEntity xRecord, CurrentMode xMode)
        {
            if (xRecord != null)
                Record = xRecord;
            Mode = xMode;

            vbServerInterface.onDownloading += new vbServerInterface.DownloadingDelegate(Downloading);
        }
        protected void DeregisterDownloading()
        {
            vbServerInterface.onDownloading -= new vbServerInterface.DownloadingDelegate(Downloading);
        }

        /// <summary>
        /// The plain header text never sits in the field: the setter encodes it with MyCrypt under
        /// a fixed key and stores Base64, and the getter reverses both steps. Setting null clears
        /// it, and a failed encode also leaves it null. sendReceive passes the stored Base64 form,
        /// not the decoded text.
        /// </summary>
        public string extraHTTPHeaders
        {
            get { 
                if(_extraHTTPHeaders != null)
                {
                    byte[] data = Convert.FromBase64String(_extraHTTPHeaders);
                    if (data != null)
                    {
                        return MyCrypt.Decode(data, "httpvbServer", true);
                    }
                }
                return null;
            }
            set {
                _extraHTTPHeaders = null;
                if (value != null) { 
                    byte[] data = MyCrypt.Encode(value, "httpvbServer", true);
                    if (data != null)
                    {
                        _extraHTTPHeaders = Convert.ToBase64String(data);
                    }
                }
            }
        }

        /// <summary>
        /// True only when the socket is connected, its remote end point is a local address per
        /// NetHelper.IsLocalIP, and the logged-in user name equals a fixed name compared without
        /// case; the HTTP channel never counts.
        /// </summary>
        public bool LocalHostConnection
        {
            get
            {
                if (connection != null)
                {
                    Socket socket = connection.getSocket;
                    if (socket.Connected)
                    {
                        if (NetHelper.IsLocalIP(socket.RemoteEndPoint.ToString()))
                        {
                            if (string.Compare(_Username, "localsuperuser", true) == 0)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
        }

        private byte[] keepAliveData = new byte[1]{0x00};
        private void sendKeepAlive()
        {
            keepAliveThread = null;
        }

        /// <summary>
        /// Sent as the first bytes on every raw socket channel, directly after a direct connect or
        /// a finished SOCKS handshake, to announce the connection type; the HTTP path sends its own
        /// line instead.
        /// </summary>
        private byte[] openingMessage = Encoding.UTF8.GetBytes("-Direct Connection\r\n");
        private bool keepAliveActive = false;
        private System.Threading.Thread keepAliveThread = null;

        /// <summary>
        /// Does nothing without a socket connection or when the flag is already set. Otherwise it
        /// waits in 10 ms steps until keepAliveThread is null again, then sets the flag and starts
        /// a new thread under that field.
        /// </summary>
        private void LongWaitEnable()
        {
            if (connection != null && !keepAliveActive)
            {
                while (keepAliveThread != null)
                {
                    System.Threading.Thread.Sleep(10);
                }

                keepAliveActive = true;
                keepAliveThread = new System.Threading.Thread(new System.Threading.ThreadStart(sendKeepAlive));
                keepAliveThread.Name = "Keep Alive Thread";
                keepAliveThread.Start();
            }
        }
        /// <summary>
        /// Only clears the flag; sendReceive clears it before each exchange and sets it again
        /// through LongWaitEnable afterwards.
        /// </summary>
        private void LongWaitDisable()
        {
            if (keepAliveActive)
            {
                keepAliveActive = false;
            }
        }

        /// <summary>
        /// Used by connect to decide whether the host part needs DNS resolution; a host name fails
        /// the match and goes through DNSHelper.
        /// </summary>
        static public bool validateIP(string strIPAddressField)
        {
            if ((regIP.IsMatch(strIPAddressField)))
            { return true; }
            else { return false; }
        }

        /// <summary>
        /// Returns the first InterNetwork (IPv4) entry in list order, or null when the host has
        /// only IPv6 addresses; callers call ToString on the result, so a null turns into an
        /// exception that their catch blocks record in _LastError.
        /// </summary>
        private IPAddress LocateIPv4(IPAddress[] AddressList)
        {
            int i;
            int l = AddressList.Length;
            for (i = 0; i < l; i++)
            {
                if (AddressList[i].AddressFamily == AddressFamily.InterNetwork)
                {
                    return AddressList[i];
                }                    
            }
            return null;
        }
        public bool connect(string target)
        {
            try
            {
                string IP;
                int port;
                IP = vbServerInterface.splitAddress(target, out port);
                if (!validateIP(IP))
                {
                    /* must be a URL or other string... */
                    IPHostEntry hostInfo;
                    hostInfo = DNSHelper.GetHostEntry(IP);
                    // With no IPv4 address in the DNS answer, LocateIPv4 returns null and ToString
                    // throws; the catch stores "Exception Error: " with the message and the method
                    // returns false.
                    IP = LocateIPv4(hostInfo.AddressList).ToString();
                }

                // The opening message is written before LongWaitEnable, so the server sees the
                // connection type line before anything else on the socket.
                connection = vbServerInterface.connect(IP + ":" + port);
                if (connection != null)
                {
                    /* -Direct Connection code */
                    connection.Write(openingMessage, 0, openingMessage.Length);
                    /* End -Direct Connection code */
                    LongWaitEnable();
                    return true;
                }
                // Reached when vbServerInterface.connect returned null; no exception was thrown,
                // so the error names the resolved address and port instead.
                _LastError = "Connection to Remote Comms Server: " + IP + ":" + port + " Failed";
            }
            catch (System.Exception ex)
            {
                _LastError = "Exception Error: " + ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Picks direct or proxy connection from the server details, then optionally logs in with
        /// either the admin or the normal credentials. It returns true only when the connection
        /// succeeds and, if a login was requested, the account also holds all five permissions
        /// checked below. Every failure returns false with _LastError set.
        /// </summary>
        public bool connect(Servers.vbServerDetails server, bool preformLogin, bool adminLogin)
        {
            try
            {
                bool connected;
                if(server.ProxyEnable == false)
                {
                    //regular connection...
                    connected = connect(server.IPAddress + ":" + server.Port);
                }
                else
                {
                    //Proxy connection...
                    connected = connect(server.IPAddress + ":" + server.Port, server.ProxyIPAddress + ":" + server.ProxyPort, server.ProxyType, server.ProxyUsername, server.ProxyPassword);
                }
                if (connected)
                {
                    if (!preformLogin)
                        return true;
                    else
                    {
                        vbServerMessageInfo[] messageArray;
                        bool login;
                        if (adminLogin == true)
                        {
                            login = Login(server.SerialNumber, server.UnitType, server.ProductVersion, server.XmlVersion, server.AdminUsername, server.AdminPassword, out messageArray);
                        }
                        else
                        {
                            login = Login(server.SerialNumber, server.UnitType, server.ProductVersion, server.XmlVersion, server.Username, server.Password, out messageArray);
                        }
                        if (login)
                        {
                            // Starts as null so an account with every permission leaves it null.
                            // Concatenating onto null in C# treats it as empty, so the first
                            // missing name becomes ", SiteList" and so on.
                            string extraPermissions = null;
                            //check we have the required permissions
                            if (!ValidCommand(vbServerType.SiteList))
                                extraPermissions += ", SiteList";
                            if (!ValidCommand(vbServerType.FolderList))
                                extraPermissions += ", FolderList";
                            if (!ValidCommand(vbServerType.FolderSend))
                                extraPermissions += ", FolderSend";
                            if (!ValidCommand(vbServerType.RecordList))
                                extraPermissions += ", RecordList";
                            if (!ValidCommand(vbServerType.RecordReceive))
                                extraPermissions += ", RecordReceive";
                            if (extraPermissions == null)
                                return true;


                            // Substring(2) drops the leading ", ". Example: lacking FolderList and
                            // RecordReceive gives ", FolderList, RecordReceive", which becomes
                            // "FolderList, RecordReceive".
                            _LastError = "Successful login, but the account does NOT have enough access to be used by Ascent\nPermission Missing: " + extraPermissions.Substring(2);
                        }
                        else
                        {
                            // LastError here still reads the message set by Login or sendReceive,
                            // so the new text wraps the underlying reason instead of losing it.
                            _LastError = "Failed to login to vbServer\n" + LastError;
                        }
                    }
                }
                else
                {
                    // The inner connect has already set _LastError, so this prefixes the direct or
                    // proxy failure message.
                    _LastError = "Failed to connect to vbServer\n" + LastError;
                }
            }
            catch (System.Exception ex)
            {
                _LastError = "Exception Error: " + ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Routes by proxy settings: an empty proxy address connects directly, HTTP uses
        /// connectHTTPProxy, and the SOCKS types run the handshake below over a socket opened to
        /// the proxy itself. The target address is resolved locally and its IPv4 bytes are sent to
        /// the proxy, so the target must resolve to an IPv4 address on this machine.
        /// </summary>
        public bool connect(string target, string ProxyIP, Defines.ProxyServerType ProxyType, string Username, string Password)
        {
            if (string.IsNullOrEmpty(ProxyIP))
            {
                return connect(target);
            }
            else
            {
                if (ProxyType == Defines.ProxyServerType.HTTP)
                {
                    return connectHTTPProxy(target, ProxyIP, ProxyType, Username, Password);
                }
                else
                {
                    // A SOCKS proxy with a null user name or password is bypassed entirely and the
                    // target is dialled directly.
                    if ((Username == null) || (Password == null))
                    {
                        return connect(target);
                    }

                    try
                    {
                        string IP;
                        int port;
                        IP = vbServerInterface.splitAddress(ProxyIP, out port);
                        IPHostEntry hostInfo;
                        hostInfo = DNSHelper.GetHostEntry(IP);
                        // The socket goes to the proxy's first IPv4 address and the port taken
                        // from ProxyIP; port is reused afterwards for the target's port.
                        connection = vbServerInterface.connect(LocateIPv4(hostInfo.AddressList).ToString() + ":" + port);

                        if (connection != null)
                        {

                            // toSend holds each outgoing request and also receives the SOCKS4
                            // reply and the SOCKS5 connect reply; toRead receives the two-byte
                            // SOCKS5 method and authentication replies.
                            byte[] toSend = new byte[100];
                            byte[] toRead = new byte[20];
                            int i;
                            int j;

                            {
                                int packetSize = 0;
                                bool comms = false;

                                /* call to target to get our IP - since it's direct then it should be the same IP and port! */
                                IP = vbServerInterface.splitAddress(target, out port);
                                IPHostEntry hostInfo2 = DNSHelper.GetHostEntry(IP);

                                // Only the first four bytes are used below, which is the length of
                                // an IPv4 address as both SOCKS request formats expect here.
                                byte[] ipAddr = LocateIPv4(hostInfo2.AddressList).GetAddressBytes();

                                int testRead; //how many bytes have been sent back so far
                                int size; //how many bytes we expect next

                                switch (ProxyType)
                                {
                                    case Defines.ProxyServerType.SOCKS_V4:
                                        {
                                            // SOCKS4 CONNECT: version 4, command 1, port in
                                            // network byte order, four IPv4 bytes, then the user
                                            // ID as single bytes ending in a zero byte.
                                            toSend[packetSize++] = 0x04; // version
                                            toSend[packetSize++] = 0x01; // connect
                                            // High byte first. Example: port 8080 is 0x1F90, so
                                            // the bytes are 0x1F then 0x90.
                                            toSend[packetSize++] = (byte)((port >> 8) & 0xff); // port 2nd part
                                            toSend[packetSize++] = (byte)(port & 0xff); // port last part
                                            for (i = 0; i < 4; i++)
                                            {
                                                toSend[packetSize++] = ipAddr[i];
                                            }

                                            // Convert.ToByte on a char throws OverflowException
                                            // for characters above 255, which the outer catch
                                            // turns into a proxy exception message.
                                            for (i = 0; i < Username.Length; i++)
                                            {
                                                toSend[packetSize++] = (byte)(Convert.ToByte(Username[i]));
                                            }
                                            toSend[packetSize++] = 0; //NULL Char.

                                            /* Send packet and wait for response... */
                                            connection.Write(toSend, 0, packetSize);

                                            // Polls up to 50 times with a 100 ms sleep, about 5
                                            // seconds, and reads only what Available reports,
                                            // capped to the bytes still missing, so it never
                                            // blocks inside Read. The eight-byte SOCKS4 reply
                                            // lands back in toSend.
                                            for (testRead = 0, j = 0; (testRead < 50) && (j < 8); testRead++)
                                            {
                                                size = connection.Available;
                                                if (size > (8 - j))
                                                    size = 8 - j;
                                                connection.Read(toSend, j, size);
                                                j += size;
                                                if (j == 8)
                                                    break;
                                                System.Threading.Thread.Sleep(100);
                                            }

                                            if (j == 8) //we got a response...
                                            {
                                                // Byte 1 of a SOCKS4 reply is the status code, and
                                                // 90 (0x5A) means the request was granted; any other
                                                // code leaves comms false.
                                                if((toSend[1] == 90) || (toSend[1] == 0x5a))
                                                    comms = true;
                                            }
                                        }
                                        break;
                                    case Defines.ProxyServerType.SOCKS_V5:
                                        {
                                            // SOCKS5 greeting offering exactly one method,
                                            // username/password, so a conforming proxy answers
                                            // with that method or 0xFF.
                                            toSend[packetSize++] = 0x05; // version
                                            toSend[packetSize++] = 0x01; // Single Authentication Method (1 byte) to follow
                                            toSend[packetSize++] = 0x02; // Username/Password Authentication protocol

                                            connection.Write(toSend, 0, packetSize);

                                            for (testRead = 0, j = 0; (testRead < 50) && (j < 2); testRead++)
                                            {
                                                size = connection.Available;
                                                if (size > (2 - j))
                                                    size = 2 - j;
                                                connection.Read(toRead, j, size);
                                                j += size;
                                                if (j == 2)
                                                    break;
                                                System.Threading.Thread.Sleep(100);
                                            }

                                            // Receiving both bytes only shows that the proxy
                                            // answered; the method byte is checked next and comms
                                            // is reset before that check.
                                            if (j == 2) //we got a response...
                                            {
                                                comms = true;
                                            }
                                            if (comms == true)
                                            {
                                                /* Authenticate... */
                                                comms = false;

                                                // Byte 1 of the greeting reply is the method the
                                                // proxy chose: 0x00 needs no credentials, 0x02 runs
                                                // the username/password exchange, and anything else,
                                                // such as 0xFF, leaves comms false and ends with the
                                                // credentials error.
                                                switch (toRead[1])
                                                {
                                                    default:
                                                        break;
                                                    case 0x00: //no authentication required
                                                        comms = true;
                                                        break;
                                                    case 0x02: //username/password authentication protocol
                                                        packetSize = 0;

                                                        // Username/password sub-negotiation: version 1, a
                                                        // length byte and the user name, then a length byte
                                                        // and the password. Each length is cast to a byte,
                                                        // so it must fit in one byte.
                                                        toSend[packetSize++] = 0x01;
                                                        toSend[packetSize++] = (byte)Username.Length;
                                                        for (i = 0; i < Username.Length; i++)
                                                        {
                                                            toSend[packetSize++] = Convert.ToByte(Username[i]);
                                                        }
                                                        toSend[packetSize++] = (byte)Password.Length;
                                                        for (i = 0; i < Password.Length; i++)
                                                        {
                                                            toSend[packetSize++] = Convert.ToByte(Password[i]);
                                                        }
                                                        connection.Write(toSend, 0, packetSize);

                                                        for (testRead = 0, j = 0; (testRead < 50) && (j < 2); testRead++)
                                                        {
                                                            size = connection.Available;
                                                            if (size > (2 - j))
                                                                size = 2 - j;
                                                            connection.Read(toRead, j, size);
                                                            j += size;
                                                            if (j == 2)
                                                                break;
                                                            System.Threading.Thread.Sleep(100);
                                                        }

                                                        // Status 0 in byte 1 of the sub-negotiation reply
                                                        // means the credentials were accepted.
                                                        if ((j == 2) && (toRead[1] == 0))
                                                        {
                                                            comms = true;
                                                        }
                                                        break;
                                                }
                                                if (comms == true)
                                                {
                                                    /* Connect and then wait for response */
                                                    comms = false;

                                                    packetSize = 0;

                                                    // SOCKS5 CONNECT request: version 5, command 1
                                                    // (connect), reserved 0, address type 1 (IPv4), four
                                                    // address bytes, then the port high byte first, 10
                                                    // bytes in all.
                                                    toSend[packetSize++] = 0x05;
                                                    toSend[packetSize++] = 0x01;
                                                    toSend[packetSize++] = 0x00;
                                                    toSend[packetSize++] = 0x01;
                                                    for (i = 0; i < 4; i++)
                                                    {
                                                        toSend[packetSize++] = ipAddr[i];
                                                    }
                                                    toSend[packetSize++] = (byte)((port >> 8) & 0xff);
                                                    toSend[packetSize++] = (byte)(port & 0xff);

                                                    connection.Write(toSend, 0, packetSize);

                                                    // A SOCKS5 reply that carries an IPv4 bound address
                                                    // is exactly 10 bytes, which is what this loop waits
                                                    // for; byte 1 is the reply code, where 0 means the
                                                    // connection succeeded.
                                                    for (testRead = 0, j = 0; (testRead < 50) && (j < 10); testRead++)
                                                    {
                                                        size = connection.Available;
                                                        if (size > (10 - j))
                                                            size = 10 - j;
                                                        connection.Read(toSend, j, size);
                                                        j += size;
                                                        if (j == 10)
                                                            break;
                                                        System.Threading.Thread.Sleep(100);
                                                    }

                                                    if ((j == 10) && (toSend[1] == 0))
                                                    {
                                                        comms = true;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                }
                                /* end of proxy sent successfully...*/
                                if (comms == true)
                                {
                                    /* -Direct Connection code */
                                    connection.Write(openingMessage, 0, openingMessage.Length);
                                    /* End -Direct Connection code */
                                    LongWaitEnable();
                                    return true;
                                }
                                else
                                {
                                    // Every handshake failure ends here, whether the proxy timed
                                    // out, refused the method, rejected the credentials or could
                                    // not reach the target.
                                    _LastError = "Possible Proxy Server Creds";
                                }
                            }
                        }
                        else
                        {
                            // LocateIPv4 is called again here, and on the same DNS answer it gives
                            // the same proxy address that was dialled.
                            _LastError = "Connection to Proxy: " + LocateIPv4(hostInfo.AddressList).ToString() + ":" + port + " Failed";
                        }
                    }
                    catch (System.Exception ex)
                    {
                        _LastError = "Proxy Connection Exception Error:\n" + ex.Message;
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// ProxyType is not used; the proxy address and credentials all go to vbSeverHttpProxy. Any
        /// exception from building the proxy or sending leaves HTTPConnection assigned even though
        /// false is returned.
        /// </summary>
        public bool connectHTTPProxy(string target, string ProxyIP, Defines.ProxyServerType ProxyType, string Username, string Password)
        {
            try
            {
                //connect HTTP Server/Proxy
                HTTPConnection = new vbSeverHttpProxy(target, ProxyIP, Username, Password);
                //open connection...
                string response = HTTPConnection.sendString("-HTTP Connection\r\n");
                // The server's first reply must start with '+'; an empty or null reply is treated
                // the same as a refusal.
                if (string.IsNullOrEmpty(response) || response[0] != '+')
                {
                    _LastError = "Remote Comms Server Refused Connection";
                    return false;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                _LastError = "Proxy Connection Exception Error:\n" + ex.Message;
            }
            return false;
        }

        /// <summary>
        /// When _LastError is null, the static vbServerInterface.LastError is reported instead. The
        /// marker "Unexpected Response" is expanded from the kept reply: a reply whose ID has bit
        /// 0x80 set is an error reply and gives its message or, if empty, its code; any other reply
        /// is shown as text.
        /// </summary>
        public string LastError
        {
            get { 
                if (_LastError != null)
                {
                    if(_LastError == "Unexpected Response")
                    {
                        if (response == null)
                            return vbServerInterface.LastError;
                        else if ((((byte)response.ID & 0x80) == 0x80))
                        {
                            // Example: an ID byte of 0x85 gives 0x85 & 0x80 = 0x80, so the reply
                            // is cast as an error response; 0x05 would fall through to the generic
                            // text.
                            vbServerErrorResponse error = (vbServerErrorResponse)response;
                            if (error.ErrorMsg != null && error.ErrorMsg.Length > 0)
                                return error.ErrorMsg;
                            return error.ErrorCode.ToString();
                        }
                        return "Unexpected Response: " + response;
                    }

                    return _LastError; 
                }
                return vbServerInterface.LastError; 
            }
        }
        public vbServerEntity lastResponse
        {
            get { return response; }
        }
        /// <summary>
        /// Returns the kept reply only when its ID has the 0x80 error bit; otherwise null,
        /// including when no request has been made yet.
        /// </summary>
        public vbServerErrorResponse lastResponseError
        {
            get {
                if (response != null && ((byte)response.ID & 0x80) == 0x80)
                {
                    vbServerErrorResponse error = (vbServerErrorResponse)response;
                    return error;
                }
                return null;
            }
        }

        /// <summary>
        /// Closes whichever channels exist and nulls them, so Close can be called repeatedly or on
        /// an instance that never connected.
        /// </summary>
        public void Close()
        {
            if (connection != null)
            {
                LongWaitDisable();
                connection.Close();
                connection = null;
            }
            if (HTTPConnection != null)
            {
                HTTPConnection.Dispose();
                HTTPConnection = null;
            }
        }

        /// <summary>
        /// The HTTP channel always counts as connected; for a socket, a dropped connection is
        /// detected here and the reference is released, so later request methods see no channel.
        /// </summary>
        public bool Connected
        {
            get
            {
                if (HTTPConnection != null)
                    return true;
                if (connection == null)
                    return false;

                if (!connection.Connected)
                {
                    LongWaitDisable();
                    connection = null;
                    return false;
                }

                return true;
            }
        }

        /* LZIP Encoding...*/
        public string lzipCvtCoding(string sourceFile, string TargetPass)
        {
            // Checks the file against the current password first; only then is it re-coded to
            // TargetPass through vbServerInterface, and the path of the new file is returned after
            // its stream is closed.
            if (MyLZip.Check(sourceFile, getPassword))
            {
                SlipStream stream = vbServerInterface.cvtXMLCoding(sourceFile, getPassword, TargetPass);
                stream.Close();

                return stream.FileName;                
            }
            return null;
        }

        /// <summary>
        /// Wraps one XML file into a new archive named after it plus ".lzip", protected with the
        /// current password. Example: "C:\data\site.xml" becomes "C:\data\site.xml.lzip". Returns
        /// null if the source already is an LZIP archive, if adding fails or on any exception.
        /// </summary>
        public string lzipFile(string XMLFile)
        {
            string LZIP = XMLFile + ".lzip";

            /* only compress XML file :) */
            if (!MyLZip.Check(XMLFile, getPassword))
            {
                MyLZip file = null;
                try
                {
                    file = new MyLZip(LZIP, System.IO.FileMode.Create, getPassword);
                    if (!file.Add(XMLFile, System.IO.Path.GetFileName(XMLFile)))
                    {
                        LZIP = null;
                    }
                    // Disposed before returning on both the success path and the Add-failed path,
                    // so the archive file is released either way.
                    file.Dispose();
                }
                catch
                {
                    // file may still be null when the constructor itself threw; the inner catch
                    // swallows the resulting exception on Dispose.
                    try
                    {
                        file.Dispose();
                    }
                    catch
                    { }
                    LZIP = null;
                }
            }
            else
                LZIP = null;
            return LZIP;
        }

        /// <summary>
        /// Extracts the first entry of the archive into the archive's own folder and returns what
        /// GetFirstFile gives back. Returns null when the file is not an LZIP archive under the
        /// current password, or on any exception.
        /// </summary>
        public string unlzipFile(string XMLFile)
        {
            string xml = null;
            /* only uncompress XML file :) */
            if (MyLZip.Check(XMLFile, getPassword))
            {
                MyLZip file = null;
                try
                {
                    file = new MyLZip(XMLFile, System.IO.FileMode.Open, getPassword);
                    // Hooks progress for this archive only around the extraction call, so
                    // onRecordDownload fires in LZIP mode while entries are written.
                    RegisterUnzip(file);
                    xml = file.GetFirstFile(System.IO.Path.GetDirectoryName(XMLFile));
                    DeregisterUnzip(file);
                    file.Dispose();
                    return xml;
                }
                catch 
                {
                    try{
                        file.Dispose();
                    }
                    catch
                    { }
                    xml = null;
                }
            }
            return null;
        }

        /// <summary>
        /// Extracts every entry into path, creating the folder first, and returns true only if
        /// extraction finishes without an exception.
        /// </summary>
        public bool unlzipFile(string XMLFile, string path)
        {
            string password = getPassword;

            /* only uncompress XML file :) */
            if (MyLZip.Check(XMLFile, password))
            {
                MyLZip file = null;

                try
                {
                    // A failure to create the folder is ignored; extraction then fails on its own
                    // and returns false through the catch below.
                    System.IO.Directory.CreateDirectory(path);
                }
                catch { }

                try
                {
                    file = new MyLZip(XMLFile, System.IO.FileMode.Open, password);
                    RegisterUnzip(file);
                    file.GetAll(path);
                    DeregisterUnzip(file);
                    file.Dispose();
                    return true;
                }
                catch 
                {
                    try
                    {
                        file.Dispose();
                    }
                    catch
                    { }
                }
            }

            return false;
        }

        /// <summary>
        /// Same as the path-based overload but reads the archive from a SlipStream, which is cast
        /// to Stream for both the check and the archive constructor.
        /// </summary>
        public bool unlzipFile(SlipStream XMLFile, string path)
        {
            string password = getPassword;

            /* only uncompress XML file :) */
            if (MyLZip.Check((System.IO.Stream)XMLFile, password))
            {
                MyLZip file = null;

                try
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                catch { }

                try
                {
                    file = new MyLZip((System.IO.Stream)XMLFile, System.IO.FileMode.Open, password);
                    RegisterUnzip(file);
                    file.GetAll(path);
                    DeregisterUnzip(file);
                    file.Dispose();
                    return true;
                }
                catch
                {
                    try
                    {
                        file.Dispose();
                    }
                    catch
                    { }
                }
            }
            return false;
        }

        /// <summary>
        /// Extracts the first entry of an archive held in a stream and returns it as a new stream,
        /// or null when the check or the extraction fails.
        /// </summary>
        public SlipStream unlzipFile(SlipStream XMLFile)
        {
            string password = getPassword;
            /* only uncompress XML file :) */
            if (MyLZip.Check((System.IO.Stream)XMLFile, password))
            {
                MyLZip file = null;

                try
                {
                    file = new MyLZip((System.IO.Stream)XMLFile, System.IO.FileMode.Open, password);
                    RegisterUnzip(file);
                    SlipStream result = file.GetFirstFile();
                    DeregisterUnzip(file);
                    file.Dispose();
                    return result;
                }
                catch
                {
                    try
                    {
                        file.Dispose();
                    }
                    catch
                    { }
                }
            }
            return null;
        }

        /// <summary>
        /// Performs one request and reply exchange and returns the reply only when its ID equals
        /// wantedType; otherwise null with _LastError set. Every reply received is kept in the
        /// response field, wrong type or not, so LastError can explain the mismatch. preBuildPacket
        /// receives this instance before the command is sent.
        /// </summary>
        protected vbServerEntity sendReceive(vbServerEntity cmd, vbServerType wantedType)
        {
            if (HTTPConnection != null)
            {
                try
                {
                    cmd.preBuildPacket(this);
                    // The HTTP path sends the stored Base64 header value together with the current
                    // user name and device ID.
                    if (vbServerInterface.send(HTTPConnection, cmd, this, ServerFormat, _extraHTTPHeaders, Username, DeviceID) == true)
                    {
                        response = vbServerInterface.receive(HTTPConnection, true);
                        if (response != null && response.ID == wantedType)
                        {
                            return response;
                        }
                        else
                        {
                            _LastError = "Unexpected Response";
                        }
                    }
                    else
                    {
                        _LastError = "Failed to Send Packet: " + cmd.ToString();
                    }
                }
                catch (System.Exception ex)
                {
                    _LastError = "Exception: " + ex.Message;
                }
            }
            else
            {
                try
                {
                    /* turn off keep alive */
                    cmd.preBuildPacket(this);
                    // The keep-alive flag is off while the command and its reply use the socket,
                    // and it is turned on again on both the success and the failure paths.
                    LongWaitDisable();
                    if (vbServerInterface.send(connection, cmd, this, ServerFormat, false) == true)
                    {
                        // The socket reply also yields a header value that overwrites
                        // _extraHTTPHeaders, so the stored Base64 form comes from the server on
                        // this path, not from the setter.
                        response = vbServerInterface.receive(connection, true, false, out _extraHTTPHeaders);
                        if (response != null && response.ID == wantedType)
                        {
                            /* turn keep alive back on! */
                            LongWaitEnable();
                            return response;
                        }
                        else
                        {
                            _LastError = "Unexpected Response";
                        }
                    }
                    else
                    {
                        _LastError = "Failed to Send Packet: " + cmd.ToString();

                    }
                }
                catch (System.Exception ex)
                {
                    _LastError = "Exception: " + ex.Message;
                }
                // Reached after every failed socket exchange, including exceptions, so the
                // keep-alive state is set again before null is returned.
                LongWaitEnable();
            }
            return null;
        }

        /* this map's to LOGIN2 */
        public bool Login(string serialNumber, string unitType, string productVersion, string xmlVersion, string username, string password, string currentDateTime)
        {
            // LOGIN2 variant for FormatB servers; any other format throws instead of returning
            // false. The local response variable hides the field of the same name, but sendReceive
            // has already stored the reply in the field.
            if (ServerFormat != Servers.vbServerFormat.FormatB)
                throw (new Exception("Server Format does not support this interface"));

            if ((connection == null)&&(HTTPConnection==null))
            {
                return false;
            }
            _LastError = null;
            vbServerLogin2 cmd = new vbServerLogin2();
            cmd.SerialNumber = serialNumber;
            cmd.UnitType = unitType;
            cmd.ProductVersion = productVersion;
            cmd.XmlVersion = xmlVersion;
            cmd.Username = username;
            cmd.Password = password;
            /* vbServerInterface static */
            getPassword = vbServerInterface.ServerPassword;
            // The shared server password is applied before sending, so the command is built with
            // it in place. The cast is safe for a non-null result because sendReceive returns only
            // replies whose ID equals LoginResponse, and a null result stays null.
            vbServerLoginResponse response = (vbServerLoginResponse)sendReceive(cmd, vbServerType.LoginResponse);
            if (response != null)
            {
                _SupportedvbXVersion = response.SupportedvbXVersion;
                _Permissions = response.Permission;
                _DeviceID = serialNumber;
                _Username = username;
                // After login, the password becomes the command's Password value from the sixth
                // character on. The header then stores user name, password and date joined by '|'
                // and goes through the encoding setter, for example "alice|secret|now" for user
                // alice.
                getPassword = cmd.Password.Substring(5);

                /* extraHTTPHeaders = username|password|date */
                extraHTTPHeaders = username + "|" + password + "|" + currentDateTime;
                return true;
            }
            return false;
        }

        /* this map's to LOGIN2 */
        public bool Login(string serialNumber, string unitType, string productVersion, string xmlVersion, string username, string password, out vbServerMessageInfo[] messageList)
        {
            // Same LOGIN2 exchange as the overload above, but it returns the server's message list
            // and leaves the HTTP header value unchanged; messageList is set to null first so it
            // is assigned on every path.
            if (ServerFormat != Servers.vbServerFormat.FormatB)
                throw (new Exception("Server Format does not support this interface"));

            messageList = null;
            if ((connection == null) && (HTTPConnection == null))
            {
                return false;
            }
            _LastError = null;
            vbServerLogin2 cmd = new vbServerLogin2();
            cmd.SerialNumber = serialNumber;
            cmd.UnitType = unitType;
            cmd.ProductVersion = productVersion;
            cmd.XmlVersion = xmlVersion;
            cmd.Username = username;
            cmd.Password = password;
            /* vbServerInterface static */
            getPassword = vbServerInterface.ServerPassword;
            vbServerLoginResponse response = (vbServerLoginResponse)sendReceive(cmd, vbServerType.LoginResponse);
            if (response != null)
            {
                messageList = response.MessageList;
                _SupportedvbXVersion = response.SupportedvbXVersion;
                _Permissions = response.Permission;
                _DeviceID = serialNumber;
                _Username = username;
                getPassword = cmd.Password.Substring(5);
                return true;
            }
            return false;
        }

        /// <summary>
        /// FormatA login; any other format throws. It identifies the client by ClientID and takes
        /// the device ID from the server's reply instead of from an argument.
        /// </summary>
        [Obsolete]
        public bool Login_OLD(string username, string password, string clientID, string currentDateTime)
        {
            if (ServerFormat != Servers.vbServerFormat.FormatA)
                throw (new Exception("Server Format does not support this interface"));

            if ((connection == null) && (HTTPConnection == null))
            {
                return false;
            }
            _LastError = null;
            vbServerLogin cmd = new vbServerLogin();
            cmd.Username = username;
            cmd.Password = password;
            cmd.ClientID = clientID;
            /* vbServerInterface static */
            getPassword = vbServerInterface.ServerPassword;
            vbServerLoginResponse response = (vbServerLoginResponse)sendReceive(cmd, vbServerType.LoginResponse);
            if (response != null)
            {
                _SupportedvbXVersion = response.SupportedvbXVersion;
                _Permissions = response.Permission;
                _DeviceID = response.ClientID;
                _Username = username;
                getPassword = cmd.Password.Substring(5);

                // Four fields joined by '|': user name, password, client ID and date, encoded
                // through the extraHTTPHeaders setter.
                extraHTTPHeaders = username + "|" + password + "|" + clientID + "|" + currentDateTime;
                return true;
            }
            return false;
        }

        /// <summary>
        /// FormatA login returning the message list; unlike the other FormatA overload, it leaves
        /// _DeviceID and the header value unchanged.
        /// </summary>
        [Obsolete]
        public bool Login_OLD(string username, string password, string clientID, out vbServerMessageInfo[] messageList)
        {
            if (ServerFormat != Servers.vbServerFormat.FormatA)
                throw (new Exception("Server Format does not support this interface"));

            messageList = null;

            if ((connection == null) && (HTTPConnection == null))
            {
                return false;
            }
            _LastError = null;
            vbServerLogin cmd = new vbServerLogin();
            cmd.Username = username;
            cmd.Password = password;
            cmd.ClientID = clientID;
            /* vbServerInterface static */
            getPassword = vbServerInterface.ServerPassword;
            vbServerLoginResponse response = (vbServerLoginResponse)sendReceive(cmd, vbServerType.LoginResponse);
            if (response != null)
            {
                messageList = response.MessageList;
                _SupportedvbXVersion = response.SupportedvbXVersion;
                _Permissions = response.Permission;
                _Username = username;
                getPassword = cmd.Password.Substring(5);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only checks that a channel reference exists; Connected also probes the socket and drops
        /// a dead one.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return ((connection != null) || (HTTPConnection != null));
            }
        }

        /// <summary>
        /// Based solely on the socket connection holding a password, so a session on the HTTP
        /// channel never reports as logged in.
        /// </summary>
        public bool IsLoggedIn
        {
            get
            {
                if (connection != null)
                {
                    if (connection.Password != null)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// On a successful logout both channel references are dropped without calling Close on
        /// them; a failed exchange leaves the session as it was.
        /// </summary>
        public bool Logout()
        {
            if ((connection == null) && (HTTPConnection == null))
            {
                return false;
            }
            _LastError = null;
            vbServerLogout cmd = new vbServerLogout();
            if (sendReceive(cmd, vbServerType.LogoutResponse) != null)
            {
                LongWaitDisable();
                connection = null;
                HTTPConnection = null;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null without setting _LastError when no channel exists, unlike FolderList, which
        /// reports "Socket not Connected".
        /// </summary>
        public vbServerInformationResponse Information()
        {
            if ((connection == null) && (HTTPConnection == null))
            {
                return null;
            }
            _LastError = null;
            vbServerInformation cmd = new vbServerInformation();
            return (vbServerInformationResponse)sendReceive(cmd, vbServerType.InformationResponse);
        }

        /// <summary>
        /// Copies the reply's items into an array of exactly count entries using get(i); returns
        /// null on any failure and an empty array when the site has no folders.
        /// </summary>
        public vbServerFolder[] FolderList(string SiteName)
        {
            if ((connection == null) && (HTTPConnection == null))
            {
                _LastError = "Socket not Connected";
                return null;
            }
            _LastError = null;
            vbServerFolderList cmd = new vbServerFolderList();
            cmd.SiteName = SiteName;
            vbServerFolderListResponse response = (vbServerFolderListResponse)sendReceive(cmd, vbServerType.FolderListResponse);
            if (response != null)
            {
                int i;
                int N = response.count;
                vbServerFolder[] folders = new vbServerFolder[N];
                for (i = 0; i < N; i++)
                {
                    folders[i] = response.get(i);
                }
                return folders;
            }
            return null;
        }

        /// <summary>
        /// Always returns an array, never null, so callers cannot tell a failure from a site list
        /// with no entries except through LastError.
        /// </summary>
        public string[] SiteList()
        {
            if ((connection == null) && (HTTPConnection == null))
            {
                _LastError = "Socket not Connected";
                return new string[0];
            }
            _LastError = null;
            vbServerSiteList cmd = new vbServerSiteList();
            vbServerSiteListResponse response = (vbServerSiteListResponse)sendReceive(cmd, vbServerType.SiteListResponse);
            if (response != null)
            {
                int i;
                int N = response.SiteList.Length;
                string[] sites = new string[N];
                for (i = 0; i < N; i++)
                {
                    // Each doubled backslash becomes a single one. Example: Region\\North becomes
                    // Region\North.
                    sites[i] = response.SiteList[i].Replace("\\\\", "\\");
                }
                return sites;
            }
            return new string[0];
        }

        /// <summary>
        /// Returns the folder's XML stream from the reply as is; the caller receives null when no
        /// channel exists or the exchange fails.
        /// </summary>
        public SlipStream FolderReceive(string SiteName, string FolderName, string MerinoFirmwareVersion)
        {
            if ((connection == null) && (HTTPConnection == null))
            {
                _LastError = "Socket not Connected";
                return null;
            }
            _LastError = null;
            vbServerFolderReceive cmd = new vbServerFolderReceive();
            cmd.SiteName = SiteName;
            cmd.FolderName = FolderName;
            cmd.MerinoFirmwareVersion = MerinoFirmwareVersion;
            vbServerFolderReceiveResponse response = (vbServerFolderReceiveResponse)sendReceive(cmd, vbServerType.FolderReceiveResponse);
            if (response != null)
            {
                return response.XMLFolder;
            }
            return null;
        }

        /// <summary>
        /// Sends a folder stream to the server and reports success when a RecordSendResponse comes
        /// back; no error text is set when no channel exists.
        /// </summary>
        public bool RecordSend(string SiteName, string FolderName, SlipStream XMLFolder, bool removeFile, string vbXSN, string vbXName)
        {
            if ((connection == null) && (HTTPConnection == null))
            {
                return false;
            }
            _LastError = null;
            vbServerRecordSend cmd = new vbServerRecordSend();
            cmd.SiteName = SiteName;
            cmd.FolderName = FolderName;
            cmd.XMLFolder = XMLFolder;
            // removeFile is passed to the command unchanged as NoStreamClear.
            cmd.NoStreamClear = removeFile;
            cmd.vbXSN = vbXSN;
            cmd.vbXName = vbXName;
            if (sendReceive(cmd, vbServerType.RecordSendResponse) != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fetches the stream for one message ID and returns the reply's ProflashFileFile stream,
        /// or null with _LastError set.
        /// </summary>
        public SlipStream ProflashGet(string messageID)
        {
            if ((connection == null) && (HTTPConnection == null))
            {
                _LastError = "Socket not Connected";
                return null;
            }
            _LastError = null;
            vbServerProflashGet cmd = new vbServerProflashGet();
            cmd.MessageID = messageID;
            vbServerProflashGetResponse response = (vbServerProflashGetResponse)sendReceive(cmd, vbServerType.ProflashGetResponse);
            if (response != null)
            {
                return response.ProflashFileFile;
            }
            return null;
        }


    }
}
