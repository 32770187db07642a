using System;
using System.Collections;
using Telveria.Common.IO;
using Telveria.Common.Utility;
using Telveria.Common.Model.Acquisition;//for vbAcqXM
using vbAcqXM = Telveria.Common.Model.Acquisition.vbAcqXM;
using Telveria.Protocol.VBPC.Presentation;
using Telveria.Common.Presentation;
using Telveria.Protocol.VBPC.Application;
using Telveria.Common.Defines;

namespace Telveria.Protocol.VBPC
{
    [VBPCType(VBPCType.KeyPressResponse)]
    public class VBPCKeyPressResponse : VBPCEntity
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    public class VBPCCapLimit : VBPCEntity
    {
        public VBPCCapLimitType mode;
        public byte Channels;
        public UInt16 MaxFFTLines;
        public UInt16 MaxComplexFFTLines;
        public UInt32 MaxFmax;
        public UInt32 MaxFmaxNoIntegrate;
        public UInt32 MaxNumofSample;
        public UInt16 MaxDMax;
        public UInt16 MaxDMaxNoIntegrate;

        //Online Decode
        public override Boolean decode(SlipStream data, UInt16 protocolID)
        {
            return true;
        }

        //Online Encode
        public override Boolean encode(ref SlipStream data, UInt16 protocolID)
        {
            return true;
        }
    }

    [VBPCType(VBPCType.GetHardwareCapsResponse)]
    public class VBPCGetHardwareResponse : VBPCEntity
    {
        private byte FRAMType;
        private byte SRAMSize;
        private VBPCHardwareConfiguration _HWLoaded;
        protected VBPCHardwareConfiguration _HWEnabled;

        private byte _StreamSRams;
        private byte _StreamDRams;
        private byte _StreamLimit;
        private byte _MeasurementLimit;
        private UInt16 _DspClock;
        private ArrayList _streamLimits;
        private UInt16 _DMax;
        private UInt16 _FFTLines;
        private byte _unused1;
        private byte _unused2;

        public override String ToString()
        {
            return base.ToString();
        }

        //Online Decode
        public override Boolean decode(SlipStream data, UInt16 protocolID)
        {
            return true;
        }

        //Online Encode
        public override Boolean encode(ref SlipStream data, UInt16 protocolID)
        {
            return true;
        }

        public Int32 ChannelsLoaded
        {
            get { return 0; }
        }
        public Int32 ChannelsEnabled
        {
            get { return 0; }
        }
        public VBPCHardwareConfiguration HWLoaded
        {
            get { return _HWLoaded; }
        }
        public VBPCHardwareConfiguration HWEnabled
        {
            get { return _HWEnabled; }
        }
        public Byte SRAMLoaded
        {
            get { return 0; }
        }
        public Byte SRAMEnabled
        {
            get { return 0; }
        }
        public Byte DRAMLoaded
        {
            get { return 0; }
        }
        public Byte DRAMEnabled
        {
            get { return 0; }
        }
        public Int32 StreamMemory
        {
            get { return 0; }
        }
        public VBPCCapLimit[] StreamLimits
        {
            get { return (VBPCCapLimit[])_streamLimits.ToArray(typeof(VBPCCapLimit)); }
        }
        public UInt16 DSPMaxClock
        {
            get { return 0; }
        }
        public UInt16 DSPSiliconRev
        {
            get { return 0; }
        }
        public int ProcessingChannels
        {
            get
            {
                return 0;
            }
        }
        public int DisplayChannels
        {
            get
            {
                return 0;
            }
        }
    }

    [VBPCType(VBPCType.SetTimeDataResponse)]
    public class VBPCSetTimeDataResponse : VBPCEntity
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    [VBPCType(VBPCType.CurrentScreenResponse)]
    public class VBPCCurrentScreenResponse : VBPCEntity
    {
        private ScreenID screenID;
        private String screenName;
        public override String ToString()
        {
            return base.ToString();
        }

        //Online Decode
        public override Boolean decode(SlipStream data, UInt16 protocolID)
        {
            return true;
        }

        //Online Encode
        public override Boolean encode(ref SlipStream data, UInt16 protocolID)
        {
            return true;
        }

        public ScreenID CurrentScreenID
        {
            get { return screenID; }
            set { }
        }
        public String ScreenName
        {
            get { return screenName; }
            set { }
        }
    }

    [VBPCType(VBPCType.BroadCastInfoResponse)]
    public class VBPCBroadCastInfoResponse : VBPCBinary
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    [VBPCType(VBPCType.CurrentScreenInfoResponse)]
    public class VBPCCurrentScreenInfoResponse : VBPCBinary
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    [VBPCType(VBPCType.SwapEncryptionKeysResponse)]
    public class VBPCSwapEncryptKeyResponse : VBPCBinary
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    [VBPCType(VBPCType.LoginResponse)]
    public class VBPCLoginResponse : VBPCEntity
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    [VBPCType(VBPCType.LogoutResponse)]
    public class VBPCLogoutResponse : VBPCEntity
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    [VBPCType(VBPCType.SetPropertiesResponse)]
    public class VBPCSetPropertiesResponse : VBPCEntity
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    [VBPCType(VBPCType.DropDatabaseResponse)]
    public class VBPCDropDatabaseResponse : VBPCEntity
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    [VBPCType(VBPCType.BackupDatabaseResponse)]
    public class VBPCBackupDatabaseResponse : VBPCBinary
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    [VBPCType(VBPCType.RestoreDatabaseResponse)]
    public class VBPCRestoreDatabaseResponse : VBPCEntity
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    [VBPCType(VBPCType.ClearEntityResponse)]
    public class VBPCClearEntityResponse : VBPCEntity
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    [VBPCType(VBPCType.GetEntityResponse)]
    public class VBPCGetEntityResponse : VBPCBinary
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    [VBPCType(VBPCType.SendXMLResponse)]
    public class VBPCSendXMLResponse : VBPCEntity
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    [VBPCType(VBPCType.ProFlashResponse)]
    public class VBPCProflashResponse : VBPCEntity
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    [VBPCType(VBPCType.GetGroupResponse)]
    public class VBPCGetGroupResponse : VBPCBinary
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    [VBPCType(VBPCType.GetStreamDataResponse)]
    public class VBPCGetStreamDataResponse : VBPCEntity
    {
        private UInt16 headerVersion;
        private SlipStream header;
        private SlipStream data;
        private SlipStream tach;

        public override String ToString()
        {
            return base.ToString();
        }
        public UInt16 HeaderVersion
        {
            get
            {
                return headerVersion;
            }
            set
            {
                headerVersion = value;
            }
        }

        public SlipStream HeaderFile
        {
            get
            {
                return header;
            }
            set
            {
                header = value;
            }

        }

        public SlipStream DataFile
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }

        }

        public SlipStream TachFile
        {
            get
            {
                return tach;
            }
            set
            {
                tach = value;
            }

        }


        //Online Decode
        public override Boolean decode(SlipStream data, UInt16 protocolID)
        {
            return true;
        }

        //Online Encode
        public override Boolean encode(ref SlipStream data, UInt16 protocolID)
        {
            return true;
        }
    }

    [VBPCType(VBPCType.GetStatDataResponse)]
    public class VBPCGetStatDataResponse : VBPCBinary
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    [VBPCType(VBPCType.ProFlash2Response)]
    public class VBPCProflash2Response : VBPCEntity
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    [VBPCType(VBPCType.InitializeResponse)]
    public class VBPCInitializeResponse : VBPCEntity
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    [VBPCType(VBPCType.VBUSWrapperResponse)]
    public class VBPCVBUSWrapperResponse : VBPCBinary
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    [VBPCType(VBPCType.VBUSGetPacketResponse)]
    public class VBPCVBUSGetPacketResponse : VBPCBinary
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    [VBPCType(VBPCType.VBUSDSPStatusResponse)]
    public class VBPCVBUSDSPStatusResponse : VBPCEntity
    {
        private bool _bDSPSettledReady;
        private bool _bDSPMeasurementReady;
        private bool _bDSPAverageReady;

        private VBPCDSPStatus _VBUSStatus;
        public override String ToString()
        {
            return base.ToString();
        }

        //Online Decode
        public override Boolean decode(SlipStream data, UInt16 protocolID)
        {
            return true;
        }

        //Online Encode
        public override Boolean encode(ref SlipStream data, UInt16 protocolID)
        {
            return true;
        }

        public bool DSPSettledReady
        {
            get { return true; }
            set { }
        }
        public bool DSPMeasurementReady
        {
            get { return true; }
            set { }
        }
        public bool DSPAverageReady
        {
            get { return true; }
            set { }
        }
        public VBPCDSPStatus VBUSStatus
        {
            get { return _VBUSStatus; }
            set { }
        }
    }

    [VBPCType(VBPCType.vbXExtendedCmdResponse)]
    public class VBPCvbXExtendedCmdResponse : VBPCEntity
    {
        private byte[] buffer;
        public override String ToString()
        {
            return base.ToString();
        }

        //Online Decode
        public override Boolean decode(SlipStream data, UInt16 protocolID)
        {
            return true;
        }

        //Online Encode
        public override Boolean encode(ref SlipStream data, UInt16 protocolID)
        {
            return true;
        }

        public byte[] Data
        {
            get { return buffer; }
            set { }
        }
    }

    [VBPCType(VBPCType.USBModeResponse)]
    public class VBPCUSBModeResponse : VBPCEntity
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    //VBPC_GET_VBSERVER_RESPONSE 5.5.39
    [VBPCType(VBPCType.GetvbServerResponse)]
    public class VBPCGetvbServerResponse : VBPCEntity
    {
        private bool _VBServerEnabled;
        private String _VBServerIP;
        private String _Site;
        private String _Username;
        private String _Password;
        private String _AdminPassword;
        private vbServerMode _Mode;
        private ProxyServerType _ProxyType;
        private String _ProxyServer;
        private String _ProxyUsername;
        private String _ProxyPassword;
        public override String ToString()
        {
            return base.ToString();
        }

        //Online Decode
        public override Boolean decode(SlipStream data, UInt16 protocolID)
        {
            return true;
        }

        //Online Encode
        public override Boolean encode(ref SlipStream data, UInt16 protocolID)
        {
            return true;
        }

        public bool vbServerEnabled
        {
            get { return _VBServerEnabled; }
            set { }
        }
        public String vbServerIP
        {
            get { return _VBServerIP; }
            set { }
        }
        public String Site
        {
            get { return _Site; }
            set { }
        }
        public String Username
        {
            get { return _Username; }
            set { }
        }
        public String Password
        {
            get { return _Password; }
            set { }
        }
        public String AdminPassword
        {
            get { return _AdminPassword; }
            set { }
        }
        public vbServerMode vbServerMode
        {
            get { return _Mode; }
            set { }
        }
        public ProxyServerType ProxyType
        {
            get { return _ProxyType; }
            set { }
        }
        public String ProxyServer
        {
            get { return _ProxyServer; }
            set { }
        }
        public String ProxyUsername
        {
            get { return _ProxyUsername; }
            set { }
        }
        public String ProxyPassword
        {
            get { return _ProxyPassword; }
            set { }
        }
    }

    //VBPC_SET_VBSERVER_RESPONSE 5.5.40
    [VBPCType(VBPCType.SetvbServerResponse)]
    public class VBPCSetvbServerResponse : VBPCEntity
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    //VBPC_UPDATE_LANGUAGE_RESPONSE 5.5.42
    [VBPCType(VBPCType.UpdateLanguageResponse)]
    public class VBPCUpdateLanguageResponse : VBPCEntity
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    //VBPC_TEST_PRINT_RESPONSE 5.5.43
    [VBPCType(VBPCType.TestPrintResponse)]
    public class VBPCTestPrintResponse : VBPCEntity
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }
}
