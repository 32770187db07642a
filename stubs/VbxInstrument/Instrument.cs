// Stand-in for a vbX handheld instrument: the state and the VBPC command handling (see Program.cs).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using Telveria.Common.Defines;
using Telveria.Common.Encoding;
using Telveria.Common.IO;
using Telveria.Common.Network;
using Telveria.Protocol.VBPC;
using Telveria.Protocol.VBPC.Header;

namespace VbxInstrument
{
    public class Instrument
    {
        public readonly object SyncRoot = new object();
        public VBPCGetDeviceResponse Device = new VBPCGetDeviceResponse();
        public string UserName = "";
        public string Password = "";

        // the unit's state
        public TimeSpan ClockOffset = TimeSpan.Zero;
        public VBPCTimeZoneID TimeZone = VBPCTimeZoneID.GMT;
        public List<VBPCDaylightSaving> DaylightSaving;
        public VBPCSetvbServer Server = new VBPCSetvbServer();
        public vbMainMenuMask MenuMask = vbMainMenuMask.Standard;
        public Dictionary<string, byte[]> LanguageFiles = new Dictionary<string, byte[]>();
        public Dictionary<string, byte[]> HelpFiles = new Dictionary<string, byte[]>();
        public byte[] Firmware;
        /// <summary>--xport: the --vbus units' XPorts answer the discovery query (an XPort may have it turned off)</summary>
        public bool XPortDiscovery;
        public ScreenID Screen = ScreenID.MainMenu;
        public vb_Button_ID LastKey = vb_Button_ID.NONE;
        public XmlDocument Database = new XmlDocument();

        TcpListener _Tcp, _Usb;
        UdpClient _Udp;
        bool _Running;

        public Instrument()
        {
            Device.Vendor = "Telveria";
            Device.Serial = 1000;
            Device.vbName = "vbX";
            Device.Module = "vb7";
            Device.ModuleType = VBPCvbXModuleType.vb7;
            Device.Processor = ProcessType.PXA320;
            Device.OSVersion = new byte[] { 6, 0, 1 };
            Device.OSLanguage = "en";
            Device.SWVersion = new byte[] { 13, 4, 0 };
            Device.DBVersion = 7;
            Device.VersionDate = "2016-07-07";
            Device.HWVersion = 3;
            Device.VBUSVersion = 2;
            Device.XMLVersion = "13.4.0";
            Device.ColibriSN = 55000;
            Device.SupportedLanguages = "en,de,fr,es";
            Device.Language = "en";
            VBPCIpAddress usb = new VBPCIpAddress();
            usb.AdaptorName = "USB";
            usb._InterfaceType = VBPCLinkTyp.USB;
            usb.IPAddress = "223.0.0.2";
            VBPCIpAddress eth = new VBPCIpAddress();
            eth.AdaptorName = "Ethernet";
            eth.Dhcp = true;
            Device.IPAddress.Add(usb);
            Device.IPAddress.Add(eth);
            Database.LoadXml("<Data/>");
        }

        public int TcpPort { get { return ((IPEndPoint)_Tcp.LocalEndpoint).Port; } }
        public int UdpPort { get { return ((IPEndPoint)_Udp.Client.LocalEndPoint).Port; } }
        public int UsbPort { get { return ((IPEndPoint)_Usb.LocalEndpoint).Port; } }

        /// <summary>
        /// the USB side: LTCP-Tiny command lines, each a packet in hex ended by CR; the answer line echoes the
        /// command, then "c@" and the answer packet in hex, ended by CR and the prompt '>'
        /// </summary>
        public void StartUsb(int port)
        {
            _Usb = new TcpListener(IPAddress.Loopback, port);
            _Usb.Start();
            Background(delegate
            {
                while (_Running)
                {
                    Socket socket;
                    try
                    {
                        socket = _Usb.AcceptSocket();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    Background(delegate { UsbLoop(socket); });
                }
            });
        }

        void UsbLoop(Socket socket)
        {
            Session session = new Session(this, new NetTransportData());
            StringBuilder line = new StringBuilder();
            byte[] buffer = new byte[1];
            try
            {
                while (socket.Receive(buffer) == 1)
                {
                    if (buffer[0] != '\r')
                    {
                        line.Append((char)buffer[0]);
                        continue;
                    }
                    string command = line.ToString();
                    line.Length = 0;
                    if (command.Length == 0) continue;
                    byte[] packet = new byte[command.Length / 2];
                    for (int i = 0; i < packet.Length; i++) packet[i] = Convert.ToByte(command.Substring(i * 2, 2), 16);
                    byte[] answer = session.Answer(packet);
                    socket.Send(Encoding.ASCII.GetBytes(command + "c@" + BitConverter.ToString(answer).Replace("-", "") + "\r>"));
                }
            }
            catch (Exception)
            {
            }
            socket.Close();
        }

        public void Start(int tcpPort, int udpPort)
        {
            _Tcp = new TcpListener(IPAddress.Loopback, tcpPort);
            _Tcp.Start();
            _Udp = new UdpClient(new IPEndPoint(IPAddress.Any, udpPort));
            Device.IPAddress[0].Port = TcpPort;
            _Running = true;
            Background(AcceptLoop);
            Background(BroadcastLoop);
        }

        public void Stop()
        {
            _Running = false;
            _Tcp.Stop();
            _Udp.Close();
        }

        static void Background(ThreadStart run)
        {
            Thread thread = new Thread(run);
            thread.IsBackground = true;
            thread.Start();
        }

        void AcceptLoop()
        {
            while (_Running)
            {
                Socket socket;
                try
                {
                    socket = _Tcp.AcceptSocket();
                }
                catch (Exception)
                {
                    return;
                }
                Background(delegate { new Session(this, new NetTransportSocket(socket)).Run(); });
            }
        }

        // answers the BroadCastInfo request with the device properties, and the XPort query for the --vbus units
        void BroadcastLoop()
        {
            while (_Running)
            {
                try
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] request = _Udp.Receive(ref from);
                    if (request.Length == 4 && request[0] == 0 && request[3] == 0xF6 && XPortDiscovery)
                    {
                        foreach (VBusUnit unit in VBusUnit.Units)
                        {
                            byte[] xport = unit.XPortReply();
                            _Udp.Send(xport, xport.Length, from);
                        }
                        continue;
                    }
                    string error;
                    VBPCPacket packet = Packet.ReadPacket(new NetTransportData(request), new VBPCTransportInformation(), 0, null, out error);
                    if (packet == null || packet.PacketType != VBPCType.BroadCastInfo) continue;

                    NetTransportData wire = new NetTransportData();
                    SlipStream body = new SlipStream();
                    lock (SyncRoot)
                    {
                        Device.Date.DateTime = DateTime.Now.Add(ClockOffset);
                        Device.encode(ref body, VBPC.VBPCVersion);
                    }
                    VBPCBroadCastInfoResponse answer = new VBPCBroadCastInfoResponse();
                    answer.setData(body);
                    answer.Transport = wire;
                    Packet.EncodeResponse(answer, new VBPCTransportInformation());
                    byte[] reply = wire.Data;
                    _Udp.Send(reply, reply.Length, from);
                }
                catch (Exception)
                {
                    if (!_Running) return;
                }
            }
        }

        /// <summary>the screen as a PNG: the unit's name, the screen and the last key</summary>
        public byte[] ScreenShot()
        {
            using (Bitmap image = new Bitmap(320, 240))
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 12))
            using (MemoryStream png = new MemoryStream())
            {
                g.Clear(Color.White);
                g.DrawString(Device.vbName + " U" + Device.Serial, font, Brushes.Black, 8, 8);
                g.DrawString(Screen.ToString(), font, Brushes.Black, 8, 40);
                g.DrawString("Key: " + LastKey, font, Brushes.Black, 8, 72);
                g.DrawString(DateTime.Now.Add(ClockOffset).ToString("yyyy-MM-dd HH:mm:ss"), font, Brushes.Black, 8, 104);
                image.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }

        /// <summary>the screen a key leads to</summary>
        public void Press(vb_Button_ID key)
        {
            LastKey = key;
            switch (key)
            {
                case vb_Button_ID.BACK:
                case vb_Button_ID.MENU:
                case vb_Button_ID.VB_BUTTON_MAIN_MENU: Screen = ScreenID.MainMenu; break;
                case vb_Button_ID.SLEEP_MODE: Screen = ScreenID.SleepMenu; break;
                case vb_Button_ID.Key1: Screen = ScreenID.Route; break;
                case vb_Button_ID.Key2: Screen = ScreenID.Measure; break;
                case vb_Button_ID.Key3: Screen = ScreenID.RecordReview; break;
                case vb_Button_ID.Key4: Screen = ScreenID.Folders; break;
                case vb_Button_ID.Key5: Screen = ScreenID.Balance; break;
                case vb_Button_ID.Key6: Screen = ScreenID.Options; break;
                case vb_Button_ID.COMMS: Screen = ScreenID.RemoteComms; break;
                case vb_Button_ID.VB_BUTTON_SETUP: Screen = ScreenID.Options; break;
            }
        }

        /// <summary>the screen as the XML the screen viewer reads (page, console status, memory)</summary>
        public string ScreenXml()
        {
            return "<Screen><Page_Identifier>" + (int)Screen + "</Page_Identifier><Control_REF_MCU>" + (int)LastKey
                + "</Control_REF_MCU><MemoryInfo><LpPhysicalAvailable>41943040</LpPhysicalAvailable><LpPhysicalTotal>134217728</LpPhysicalTotal>"
                + "<LpVirtualAvailable>25165824</LpVirtualAvailable><LpVirtualTotal>33554432</LpVirtualTotal><ULongloadpercent>"
                + (100 - 41943040L * 100 / 134217728) + "</ULongloadpercent></MemoryInfo></Screen>";
        }

        /// <summary>the database entities of a code (and id, 0 for all)</summary>
        public List<XmlElement> Entities(string code, uint id)
        {
            List<XmlElement> list = new List<XmlElement>();
            foreach (XmlNode node in Database.DocumentElement.ChildNodes)
            {
                XmlElement e = node as XmlElement;
                if (e == null || e.GetAttribute("Code") != code) continue;
                if (id == 0 || e.GetAttribute("ID") == id.ToString()) list.Add(e);
            }
            return list;
        }

        /// <summary>adds the entities of an XML document, replacing those of the same code and id</summary>
        public void Load(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                XmlElement e = node as XmlElement;
                if (e == null) continue;
                uint id;
                if (uint.TryParse(e.GetAttribute("ID"), out id) && id != 0)
                    foreach (XmlElement old in Entities(e.GetAttribute("Code"), id)) Database.DocumentElement.RemoveChild(old);
                Database.DocumentElement.AppendChild(Database.ImportNode(e, true));
            }
        }
    }
}
