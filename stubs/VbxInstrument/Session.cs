// Stand-in for a vbX handheld instrument: one VBPC connection (see Program.cs).
// Each command entity gets its response entity; a command that needs a login, or fails, gets a VBPCError.
// VBUSWrapper passes its VBus packet on to the VBus unit (--vbus) of its serial number, as the vbX's VBus port
// would; VBUSGetPacket answers NotSupported: the measurement module is not stood in.
using System;
using System.IO;
using System.Text;
using System.Xml;
using Ionic.Zip;
using Telveria.Common.Defines;
using Telveria.Common.Encoding;
using Telveria.Common.IO;
using Telveria.Common.Network;
using Telveria.Protocol.VBPC;
using Telveria.Protocol.VBPC.Header;

namespace VbxInstrument
{
    public class Session
    {
        readonly Instrument _Unit;
        readonly VBPC _Vbpc;
        bool _LoggedIn;

        public Session(Instrument unit, NetTransport transport)
        {
            _Unit = unit;
            _Vbpc = new VBPC(transport);
        }

        public void Run()
        {
            VBPCError err;
            VBPCWelcomeMessage welcome = new VBPCWelcomeMessage();
            welcome.setData(VBPC.DefaultResponse.encodePacket());
            _Vbpc.Send(welcome, out err);

            while (true)
            {
                VBPCEntity command = _Vbpc.Receive();
                if (command == null) break;
                VBPCEntity answer;
                try
                {
                    lock (_Unit.SyncRoot) answer = Handle(command);
                }
                catch (Exception e)
                {
                    answer = Error(VBPCErrorCodes.CriticalFault, command.ID + ": " + e.Message);
                }
                if (answer == null) continue;
                answer.Transport = _Vbpc.Transport;
                _Vbpc.Send(answer, out err);
                if (command is VBPCSwapEncryptKey) _Vbpc.setKey(((VBPCSwapEncryptKey)command).getData(), _NextKey);
            }
            _Vbpc.Dispose();
        }

        MyDualCrypt.MyPPCrypt _NextKey;

        /// <summary>the answer packet to one VBPC packet (a VBPCError packet if it is none)</summary>
        public byte[] Answer(byte[] packet)
        {
            string error;
            VBPCPacket command = Packet.ReadPacket(new NetTransportData(packet), new VBPCTransportInformation(), 0, null, out error);
            VBPCEntity answer;
            VBPCEntity entity = command == null ? null : VBPCEntity.CreateEntity(command.PacketType);
            if (entity == null) answer = Error(VBPCErrorCodes.NotSupported, error ?? "Unknown packet");
            else
            {
                entity.decode(command.Data, VBPC.VBPCVersion);
                lock (_Unit.SyncRoot) answer = Handle(entity) ?? Error(VBPCErrorCodes.Ignored, "No answer");
            }
            NetTransportData wire = new NetTransportData();
            answer.Transport = wire;
            Packet.EncodeResponse(answer, new VBPCTransportInformation());
            return wire.Data;
        }

        static VBPCError Error(VBPCErrorCodes code, string text)
        {
            VBPCError err = new VBPCError();
            err.Code = code;
            err.Result = text;
            return err;
        }

        /// <summary>a zip of the entries: name, then its bytes, for each</summary>
        static byte[] Zip(params object[] entries)
        {
            using (ZipFile zip = new ZipFile())
            using (MemoryStream output = new MemoryStream())
            {
                for (int i = 0; i < entries.Length; i += 2) zip.AddEntry((string)entries[i], (byte[])entries[i + 1]);
                zip.Save(output);
                return output.ToArray();
            }
        }

        VBPCEntity Handle(VBPCEntity command)
        {
            switch (command.ID)
            {
                case VBPCType.GetDeviceProperties:
                    _Unit.Device.Date.DateTime = DateTime.Now.Add(_Unit.ClockOffset);
                    return _Unit.Device;
                case VBPCType.SwapEncryptionKeys:
                {
                    _NextKey = new MyDualCrypt.MyPPCrypt();
                    VBPCSwapEncryptKeyResponse keys = new VBPCSwapEncryptKeyResponse();
                    keys.setData(_NextKey.PublicKey);
                    return keys;
                }
                case VBPCType.Login:
                {
                    VBPCLogin login = (VBPCLogin)command;
                    if (!login.Encrypt) return Error(VBPCErrorCodes.DecryptFailure, "Login must be encrypted");
                    _LoggedIn = login.check_pass || (login.Username == _Unit.UserName && login.Password == _Unit.Password);
                    if (!_LoggedIn) return Error(VBPCErrorCodes.FailedLogin, "Wrong user name or password");
                    return new VBPCLoginResponse();
                }
                case VBPCType.Initialize:
                {
                    VBPCInitialize init = (VBPCInitialize)command;
                    if (!init.check_pass && !(init.Username == _Unit.UserName && init.Password == _Unit.Password))
                        return Error(VBPCErrorCodes.FailedLogin, "Wrong user name or password");
                    return new VBPCInitializeResponse();
                }
                case VBPCType.Logout:
                    _LoggedIn = false;
                    return new VBPCLogoutResponse();
                case VBPCType.ScreenShot:
                {
                    VBPCScreenShotResponse shot = new VBPCScreenShotResponse();
                    shot.setData(_Unit.ScreenShot());
                    return shot;
                }
                case VBPCType.KeyPress:
                    _Unit.Press(((VBPCKeyPress)command).KeyCode);
                    return new VBPCKeyPressResponse();
                case VBPCType.CurrentScreen:
                {
                    VBPCCurrentScreenResponse screen = new VBPCCurrentScreenResponse();
                    screen.CurrentScreenID = _Unit.Screen;
                    screen.ScreenName = _Unit.Screen.ToString();
                    return screen;
                }
                case VBPCType.CurrentScreenInfo:
                {
                    VBPCCurrentScreenInfoResponse info = new VBPCCurrentScreenInfoResponse();
                    info.setData(Encoding.UTF8.GetBytes(_Unit.ScreenXml()));
                    return info;
                }
                case VBPCType.GetMeasCaps:
                    return MeasurementCaps();
                case VBPCType.GetHardwareCaps:
                    return new VBPCGetHardwareResponse();
                case VBPCType.GetCustomization:
                {
                    VBPCGetCustomizationResponse custom = new VBPCGetCustomizationResponse();
                    custom.LanguageGroup = VBPCLanguageGroup.English | VBPCLanguageGroup.Europe;
                    custom.CustomFeatureBit = VBPCCustomFeatureBit.AscentEnabled;
                    return custom;
                }
                case VBPCType.SetTimeData:
                {
                    VBPCSetTimeData time = (VBPCSetTimeData)command;
                    _Unit.ClockOffset = time.CurrentTime.ToDateTime() - DateTime.Now;
                    _Unit.TimeZone = time.TimeZone;
                    _Unit.DaylightSaving = time.DaylightSavingTimes;
                    return new VBPCSetTimeDataResponse();
                }
                case VBPCType.GetvbServer:
                {
                    VBPCGetvbServerResponse server = new VBPCGetvbServerResponse();
                    VBPCSetvbServer s = _Unit.Server;
                    server.vbServerEnabled = s.vbServerEnabled;
                    server.vbServerIP = s.vbServerIP;
                    server.Site = s.Site;
                    server.Username = s.Username;
                    server.Password = s.Password;
                    server.AdminPassword = s.AdminPassword;
                    server.vbServerMode = s.vbServerMode;
                    server.ProxyType = s.ProxyType;
                    server.ProxyServer = s.ProxyServer;
                    server.ProxyUsername = s.ProxyUsername;
                    server.ProxyPassword = s.ProxyPassword;
                    return server;
                }
                case VBPCType.GetvbXMode:
                {
                    VBPCGetvbXModeResponse mode = new VBPCGetvbXModeResponse();
                    mode.vbMainMenuMask = _Unit.MenuMask;
                    return mode;
                }
                case VBPCType.VBUSDSPStatus:
                {
                    VBPCVBUSDSPStatusResponse status = new VBPCVBUSDSPStatusResponse();
                    status.VBUSStatus = VBPCDSPStatus.ReadyForVBusPacket;
                    status.DSPSettledReady = true;
                    return status;
                }
                case VBPCType.VBUSWrapper:
                {
                    byte[] reply = VBusUnit.Relay(((VBPCVBUSWrapper)command).getData());
                    if (reply == null) return Error(VBPCErrorCodes.NotSupported, "No VBus unit attached");
                    VBPCVBUSWrapperResponse wrapped = new VBPCVBUSWrapperResponse();
                    wrapped.setData(reply);
                    return wrapped;
                }
                case VBPCType.VBUSGetPacket:
                    return Error(VBPCErrorCodes.NotSupported, "No measurement module");
            }

            if (!_LoggedIn) return Error(VBPCErrorCodes.FailedLogin, command.ID + " needs a login");

            switch (command.ID)
            {
                case VBPCType.SetProperties:
                {
                    VBPCSetProperties properties = (VBPCSetProperties)command;
                    _Unit.Device.vbName = properties.vbName;
                    for (int i = 0; i < properties.IPAddr.Length && i < _Unit.Device.IPAddress.Count; i++)
                    {
                        VBPCIpAddress to = _Unit.Device.IPAddress[i], from = properties.IPAddr[i];
                        if (from == null) continue;
                        to.IP = from.IP;
                        to.NetMask = from.NetMask;
                        to.Gateway = from.Gateway;
                        to.Dhcp = from.Dhcp;
                        to.Enabled = from.Enabled;
                    }
                    return new VBPCSetPropertiesResponse();
                }
                case VBPCType.SetvbServer:
                    _Unit.Server = (VBPCSetvbServer)command;
                    return new VBPCSetvbServerResponse();
                case VBPCType.SetvbXMode:
                    _Unit.MenuMask = ((VBPCSetvbXMode)command).vbMainMenuMask;
                    return new VBPCSetvbXModeResponse();
                case VBPCType.UpdateLanguage:
                {
                    VBPCUpdateLanguage language = (VBPCUpdateLanguage)command;
                    byte[] file = language.LangFile.Read();
                    if (file.Length > 0) _Unit.LanguageFiles[language.LangType] = file;
                    else if (!_Unit.LanguageFiles.ContainsKey(language.LangType) && !("," + _Unit.Device.SupportedLanguages + ",").Contains("," + language.LangType + ","))
                        return Error(VBPCErrorCodes.NotSupported, "Language " + language.LangType + " not loaded");
                    _Unit.Device.Language = language.LangType;
                    if (!("," + _Unit.Device.SupportedLanguages + ",").Contains("," + language.LangType + ","))
                        _Unit.Device.SupportedLanguages += "," + language.LangType;
                    return new VBPCUpdateLanguageResponse();
                }
                case VBPCType.UpdateHelp:
                {
                    VBPCUpdateHelp help = (VBPCUpdateHelp)command;
                    _Unit.HelpFiles[help.LangType] = help.LangFile.Read();
                    return new VBPCUpdateHelpResponse();
                }
                case VBPCType.ProFlash2:
                {
                    VBPCProflash2 flash = (VBPCProflash2)command;
                    byte[] file = flash.getData();
                    if (file.Length == 0) return Error(VBPCErrorCodes.Ignored, "Empty firmware file");
                    _Unit.Firmware = file;
                    return new VBPCProflash2Response();
                }
                case VBPCType.DropDatabase:
                    _Unit.Database.LoadXml("<Data/>");
                    return new VBPCDropDatabaseResponse();
                case VBPCType.BackupDatabase:
                {
                    // the unit's versions and serial number beside the database, which the PC checks before it restores a backup
                    VBPCGetDeviceResponse d = _Unit.Device;
                    string info = "xmlversion=" + d.XMLVersion + "\r\nversion=" + VBPCGetDeviceResponse.VersionString(d.SWVersion) + "\r\nsn=" + d.Serial
                        + "\r\nosversion=" + VBPCGetDeviceResponse.VersionString(d.OSVersion) + "\r\n";
                    VBPCBackupDatabaseResponse backup = new VBPCBackupDatabaseResponse();
                    backup.setData(Zip("VersionInfo.inf", Encoding.UTF8.GetBytes(info), "Database.xml", Encoding.UTF8.GetBytes(_Unit.Database.OuterXml)));
                    return backup;
                }
                case VBPCType.RestoreDatabase:
                {
                    using (ZipFile zip = ZipFile.Read(new MemoryStream(((VBPCRestoreDatabase)command).getData())))
                    using (MemoryStream xml = new MemoryStream())
                    {
                        zip["Database.xml"].Extract(xml);
                        _Unit.Database.LoadXml(Encoding.UTF8.GetString(xml.ToArray()));
                    }
                    return new VBPCRestoreDatabaseResponse();
                }
                case VBPCType.SendXML:
                    _Unit.Load(Encoding.UTF8.GetString(((VBPCSendXML)command).getData()));
                    return new VBPCSendXMLResponse();
                case VBPCType.ClearEntity:
                {
                    VBPCClearEntity clear = (VBPCClearEntity)command;
                    foreach (XmlElement e in _Unit.Entities(clear.EntityCode.ToString(), clear.EntityID)) _Unit.Database.DocumentElement.RemoveChild(e);
                    return new VBPCClearEntityResponse();
                }
                case VBPCType.GetEntity:
                {
                    VBPCGetEntity get = (VBPCGetEntity)command;
                    StringBuilder xml = new StringBuilder("<Data>");
                    foreach (XmlElement e in _Unit.Entities(get.EntityCode.ToString(), get.EntityID)) xml.Append(e.OuterXml);
                    foreach (int child in get.ChildEntity)
                        foreach (XmlElement e in _Unit.Entities(((EntityCode)child).ToString(), 0)) xml.Append(e.OuterXml);
                    VBPCGetEntityResponse answer = new VBPCGetEntityResponse();
                    answer.setData(Encoding.UTF8.GetBytes(xml.Append("</Data>").ToString()));
                    return answer;
                }
                case VBPCType.GetGroup:
                {
                    VBPCGetGroup get = (VBPCGetGroup)command;
                    StringBuilder xml = new StringBuilder("<Data>");
                    if (get.EntityList.Count == 0)
                        foreach (XmlElement e in _Unit.Entities(get.GroupCode.ToString(), 0)) xml.Append(e.OuterXml);
                    foreach (uint id in get.EntityList)
                        foreach (XmlElement e in _Unit.Entities(get.GroupCode.ToString(), id)) xml.Append(e.OuterXml);
                    VBPCGetGroupResponse answer = new VBPCGetGroupResponse();
                    answer.setData(Encoding.UTF8.GetBytes(xml.Append("</Data>").ToString()));
                    return answer;
                }
                case VBPCType.GetStreamData:
                {
                    // a stream is a <Stream Folder= Guid= Name=> entity with Header, Data and Tach children (base64)
                    VBPCGetStreamData get = (VBPCGetStreamData)command;
                    foreach (XmlNode node in _Unit.Database.DocumentElement.ChildNodes)
                    {
                        XmlElement e = node as XmlElement;
                        if (e == null || e.Name != "Stream" || e.GetAttribute("Folder") != get.Fldname || e.GetAttribute("Name") != get.Filename) continue;
                        if (get.UniqueGuid.Length > 0 && e.GetAttribute("Guid") != get.UniqueGuid) continue;
                        VBPCGetStreamDataResponse stream = new VBPCGetStreamDataResponse();
                        stream.HeaderVersion = 1;
                        stream.HeaderFile = new SlipStream(Convert.FromBase64String(e["Header"].InnerText));
                        stream.DataFile = new SlipStream(Convert.FromBase64String(e["Data"].InnerText));
                        stream.TachFile = new SlipStream(e["Tach"] == null ? new byte[0] : Convert.FromBase64String(e["Tach"].InnerText));
                        return stream;
                    }
                    return Error(VBPCErrorCodes.FolderDoesNotExist, "No stream " + get.Fldname + "/" + get.Filename);
                }
                case VBPCType.GetStatData:
                {
                    VBPCGetStatDataResponse stat = new VBPCGetStatDataResponse();
                    stat.setData(Zip("Data.xml", Encoding.UTF8.GetBytes(_Unit.Database.OuterXml)));
                    return stat;
                }
                case VBPCType.vbXUnlockFeature:
                    // the instrument's licence key is not here: every unlock licence is refused
                    return Error(VBPCErrorCodes.LicenseFileInvalid, "Unlock licence refused: this stand-in has no licence key");
                case VBPCType.vbXExtendedCmd:
                {
                    VBPCvbXExtendedCmdResponse ext = new VBPCvbXExtendedCmdResponse();
                    ext.Data = new byte[] { (byte)((VBPCvbXExtendedCmd)command).Command };
                    return ext;
                }
                case VBPCType.USBMode:
                    return new VBPCUSBModeResponse();
                case VBPCType.DSPHardAbort:
                    return new VBPCDSPHardAbortResponse();
            }
            return Error(VBPCErrorCodes.NotSupported, command.ID + " not supported");
        }

        VBPCGetMeasurementResponse MeasurementCaps()
        {
            VBPCGetMeasurementResponse caps = new VBPCGetMeasurementResponse();
            caps.DomainsSupported = VBPCDomainSupport.Time | VBPCDomainSupport.Freq | VBPCDomainSupport.DFreq | VBPCDomainSupport.Pack6;
            caps.SampleRates = new uint[] { 2560, 5120, 25600, 51200 };
            caps.FFTLines = new ushort[] { 400, 800, 1600, 3200, 6400 };
            VBPCCapLimit spectrum = new VBPCCapLimit();
            spectrum.mode = VBPCCapLimitType.Spectrum;
            spectrum.Channels = 4;
            spectrum.MaxFFTLines = 6400;
            spectrum.MaxFmax = 40000;
            caps.SpectrumLimits = new VBPCCapLimit[] { spectrum };
            caps.WindowsSupport = VBPCWindowSupport.Hanning | VBPCWindowSupport.Rectangular | VBPCWindowSupport.FlatTop;
            VBPCDMax dmax = new VBPCDMax();
            dmax.dmax = 8;
            dmax.dmin = new int[] { 1, 2 };
            dmax.dfmax = new int[] { 20000, 10000 };
            caps.DMax = new VBPCDMax[] { dmax };
            caps.AvgType = VBPCAverageType.Linear | VBPCAverageType.Exponential | VBPCAverageType.PeakHold;
            caps.AvgMax = 1000;
            caps.MaxIntegrate = 2;
            caps.MaxDiffer = 2;
            return caps;
        }
    }
}
