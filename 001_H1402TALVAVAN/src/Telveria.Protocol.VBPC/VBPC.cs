/*
 * Response messages of the VBPC protocol. Most classes carry a VBPCType attribute naming the
 * response they stand for. Classes with a payload override decode and encode. These read and write
 * their fields on a SlipStream in one fixed order, so the two methods must stay in step field for
 * field and width for width. Classes with no payload add nothing, and their ToString overrides
 * only call the base. VBPCCapLimit has no attribute of its own. It is read and written as a
 * counted list of nested records inside the hardware-caps response, taking its fields from the
 * same stream in sequence.
 */
using System;
using System.Collections;
using Telveria.Common.IO;
using Telveria.Common.Utility;
using Telveria.Common.Model.Acquisition;//for vbAcqXM
//using vbAcqXM = Telveria.Common.Model.Acquisition.vbAcqXM; (no such class in the code: the alias is unused)
using Telveria.Protocol.VBPC.Presentation;
using Telveria.Common.Presentation;
//using Telveria.Protocol.VBPC.Application; (no such namespace: declaring it would hide System.Windows.Forms.Application from the other VBPC classes)
using Telveria.Common.Defines;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Declares no fields and no decode or encode, so anything this response carries is handled by
    /// VBPCEntity.
    /// </summary>
    [VBPCType(VBPCType.KeyPressResponse)]
    public class VBPCKeyPressResponse : VBPCEntity
    {
        public override String ToString()
        {
            return base.ToString();
        }
    }

    /// <summary>
    /// Per-stream capability record with no VBPCType attribute. In this file it is only built while
    /// decoding VBPCGetHardwareResponse, one per entry of that response's counted list.
    /// </summary>
    public class VBPCCapLimit : VBPCEntity
    {
        /// <summary>
        /// Taken from a single raw byte and cast. A C# enum cast does not check the value, so a
        /// byte with no matching VBPCCapLimitType member is kept as a number.
        /// </summary>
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
            // mode and Channels each take one byte through deserializeBytes(1)[0]; the integer
            // fields follow in declared order. This order is the wire layout, and encode writes
            // the same sequence back.
            this.mode = (VBPCCapLimitType)data.deserializeBytes(1)[0];
            this.Channels = data.deserializeBytes(1)[0];
            this.MaxFFTLines = data.deserializeUInt16();
            this.MaxComplexFFTLines = data.deserializeUInt16();
            this.MaxFmax = data.deserializeUInt32();
            this.MaxFmaxNoIntegrate = data.deserializeUInt32();
            this.MaxNumofSample = data.deserializeUInt32();
            this.MaxDMax = data.deserializeUInt16();
            this.MaxDMaxNoIntegrate = data.deserializeUInt16();
            return true;
        }

        //Online Encode
        public override Boolean encode(ref SlipStream data, UInt16 protocolID)
        {
            // The two single-byte fields go out as one two-byte array, matching the two one-byte
            // reads in decode; the integers then follow in the same order decode reads them.
            data.append(new byte[] { (byte)this.mode, this.Channels });
            data.append(this.MaxFFTLines);
            data.append(this.MaxComplexFFTLines);
            data.append(this.MaxFmax);
            data.append(this.MaxFmaxNoIntegrate);
            data.append(this.MaxNumofSample);
            data.append(this.MaxDMax);
            data.append(this.MaxDMaxNoIntegrate);
            // Returns true without checking any value. The enclosing response ignores this result.
            return true;
        }
    }

    /// <summary>
    /// Hardware capability response: a fixed 12-byte header, three 16-bit values, then a counted
    /// list of VBPCCapLimit records.
    /// </summary>
    [VBPCType(VBPCType.GetHardwareCapsResponse)]
    public class VBPCGetHardwareResponse : VBPCEntity
    {
        /// <summary>
        /// Packs two 4-bit values. DRAMLoaded reads the upper nibble and DRAMEnabled the lower one,
        /// so 0x21 gives 2 and 1.
        /// </summary>
        private byte FRAMType;
        /// <summary>
        /// Packs two 4-bit values in the same way. SRAMLoaded reads the upper nibble and
        /// SRAMEnabled the lower one.
        /// </summary>
        private byte SRAMSize;
        private VBPCHardwareConfiguration _HWLoaded;
        protected VBPCHardwareConfiguration _HWEnabled;

        private byte _StreamSRams;
        private byte _StreamDRams;
        private byte _StreamLimit;
        /// <summary>
        /// Also nibble-packed. DisplayChannels reads the upper half and ProcessingChannels the
        /// lower half.
        /// </summary>
        private byte _MeasurementLimit;
        private UInt16 _DspClock;
        /// <summary>
        /// Holds VBPCCapLimit objects. It stays null until decode runs, so encode and StreamLimits
        /// both substitute an empty list.
        /// </summary>
        private ArrayList _streamLimits;
        private UInt16 _DMax;
        private UInt16 _FFTLines;
        /// <summary>
        /// Header bytes 8 and 9. Encode writes them back unchanged, and DSPSiliconRev joins them as
        /// the high and low byte of a 16-bit value.
        /// </summary>
        private byte _unused1;
        private byte _unused2;

        public override String ToString()
        {
            return base.ToString();
        }

        //Online Decode
        public override Boolean decode(SlipStream data, UInt16 protocolID)
        {
            // Reads the header as one 12-byte block. Only offsets 0 to 9 are kept; bytes 10 and 11
            // are read past and dropped.
            byte[] b = data.deserializeBytes(12);
            this.FRAMType = b[0];
            this.SRAMSize = b[1];
            this._HWLoaded = (VBPCHardwareConfiguration)b[2];
            this._HWEnabled = (VBPCHardwareConfiguration)b[3];
            this._StreamSRams = b[4];
            this._StreamDRams = b[5];
            this._StreamLimit = b[6];
            this._MeasurementLimit = b[7];
            this._unused1 = b[8];
            this._unused2 = b[9];
            // Three 16-bit values follow the header. Their order must match encode.
            this._DspClock = data.deserializeUInt16();
            this._DMax = data.deserializeUInt16();
            this._FFTLines = data.deserializeUInt16();
            this._streamLimits = new ArrayList();
            // A 16-bit count comes before the nested records. A count of zero leaves an empty
            // list. Each record consumes its own fields from the same stream, so the records must
            // be decoded one after another.
            int count = data.deserializeUInt16();
            for (int i = 0; i < count; i++)
            {
                VBPCCapLimit limit = new VBPCCapLimit();
                // The nested decode result is not checked; VBPCCapLimit.decode returns true in
                // every case anyway.
                limit.decode(data, protocolID);
                this._streamLimits.Add(limit);
            }
            return true;
        }

        //Online Encode
        public override Boolean encode(ref SlipStream data, UInt16 protocolID)
        {
            // Rebuilds the 12-byte header in decode's order. The two trailing zeros fill the slots
            // that decode drops.
            data.append(new byte[] { this.FRAMType, this.SRAMSize, (byte)this._HWLoaded, (byte)this._HWEnabled,
                this._StreamSRams, this._StreamDRams, this._StreamLimit, this._MeasurementLimit, this._unused1, this._unused2, 0, 0 });
            data.append(this._DspClock);
            data.append(this._DMax);
            data.append(this._FFTLines);
            // An instance that was never decoded has a null list. Here it is written as a count of
            // 0, and no records follow.
            ArrayList limits = this._streamLimits ?? new ArrayList();
            data.append((ushort)limits.Count);
            // Each record appends its fields directly after the count, in list order.
            foreach (VBPCCapLimit limit in limits) limit.encode(ref data, protocolID);
            return true;
        }

        /// <summary>
        /// Returns header byte 4 (_StreamSRams) widened to Int32.
        /// </summary>
        public Int32 ChannelsLoaded
        {
            get { return this._StreamSRams; }
        }
        /// <summary>
        /// Returns header byte 5 (_StreamDRams) widened to Int32.
        /// </summary>
        public Int32 ChannelsEnabled
        {
            get { return this._StreamDRams; }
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
            // Upper nibble of SRAMSize: 0x42 shifted right by 4 gives 4, and SRAMEnabled masks the
            // same byte down to 2.
            get { return (Byte)(this.SRAMSize >> 4); }
        }
        public Byte SRAMEnabled
        {
            get { return (Byte)(this.SRAMSize & 0x0F); }
        }
        public Byte DRAMLoaded
        {
            // DRAM values come from FRAMType, not SRAMSize. 0x31 gives 3 here and 1 from
            // DRAMEnabled.
            get { return (Byte)(this.FRAMType >> 4); }
        }
        public Byte DRAMEnabled
        {
            get { return (Byte)(this.FRAMType & 0x0F); }
        }
        public Int32 StreamMemory
        {
            // Returns header byte 6 (_StreamLimit) widened to Int32.
            get { return this._StreamLimit; }
        }
        public VBPCCapLimit[] StreamLimits
        {
            // Builds a new typed array on each call, so changes to the array do not reach the
            // stored list. Before decode it returns an empty array. Only VBPCCapLimit objects are
            // ever added, so the typed ToArray cast holds.
            get { return (VBPCCapLimit[])(_streamLimits ?? new ArrayList()).ToArray(typeof(VBPCCapLimit)); }
        }
        public UInt16 DSPMaxClock
        {
            get { return this._DspClock; }
        }
        public UInt16 DSPSiliconRev
        {
            // Joins header bytes 8 and 9 with byte 8 high: _unused1 = 0x01 and _unused2 = 0x20
            // give 0x0120, which is 288.
            get { return (UInt16)((this._unused1 << 8) | this._unused2); }
        }
        public int ProcessingChannels
        {
            get
            {
                // Low nibble of header byte 7: 0x35 gives 5 here and 3 from DisplayChannels.
                return this._MeasurementLimit & 0x0F;
            }
        }
        public int DisplayChannels
        {
            get
            {
                return this._MeasurementLimit >> 4;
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

    /// <summary>
    /// Current-screen response: a 16-bit screen identifier followed by a string name.
    /// </summary>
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
            // The 16-bit value is cast to ScreenID without range checking. The name is read after
            // it, and encode writes the two in the same order and at the same width.
            this.screenID = (ScreenID)data.deserializeUInt16();
            this.screenName = data.deserializeString();
            return true;
        }

        //Online Encode
        public override Boolean encode(ref SlipStream data, UInt16 protocolID)
        {
            data.append((UInt16)this.screenID);
            data.append(this.screenName);
            return true;
        }

        public ScreenID CurrentScreenID
        {
            get { return screenID; }
            set { screenID = value; }
        }
        public String ScreenName
        {
            get { return screenName; }
            set { screenName = value; }
        }
    }

    /// <summary>
    /// Derives from VBPCBinary, so any payload is handled by that base class.
    /// </summary>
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

    /// <summary>
    /// Declares no fields, and neither do the other VBPCEntity responses below that only override
    /// ToString; their handling comes from VBPCEntity.
    /// </summary>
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

    /// <summary>
    /// Stream-data response: a 16-bit header version followed by three nested SlipStreams for the
    /// header, data and tach parts.
    /// </summary>
    [VBPCType(VBPCType.GetStreamDataResponse)]
    public class VBPCGetStreamDataResponse : VBPCEntity
    {
        private UInt16 headerVersion;
        private SlipStream header;
        /// <summary>
        /// The field is named data, and so is the parameter of decode and encode. Inside those
        /// methods this.data is the field and plain data is the stream being read or written.
        /// </summary>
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
            // The version comes first, then the three nested streams in the order header, data,
            // tach. Because each read advances the same stream, reordering these lines would shift
            // every following value.
            this.headerVersion = data.deserializeUInt16();
            this.header = data.deserializeStream();
            this.data = data.deserializeStream();
            this.tach = data.deserializeStream();
            return true;
        }

        //Online Encode
        public override Boolean encode(ref SlipStream data, UInt16 protocolID)
        {
            // Writes the version and the three streams in the order decode reads them. Note that
            // this.data, not the parameter, is the third item.
            data.append(this.headerVersion);
            data.append(this.header);
            data.append(this.data);
            data.append(this.tach);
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

    /// <summary>
    /// DSP status response: three flags followed by a 32-bit status code.
    /// </summary>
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
            // Three booleans are read first, then a signed 32-bit value cast to VBPCDSPStatus.
            // Encode must keep Int32 as the width of the status.
            this._bDSPSettledReady = data.deserializeBool();
            this._bDSPMeasurementReady = data.deserializeBool();
            this._bDSPAverageReady = data.deserializeBool();
            this._VBUSStatus = (VBPCDSPStatus)data.deserializeInt32();
            return true;
        }

        //Online Encode
        public override Boolean encode(ref SlipStream data, UInt16 protocolID)
        {
            data.append(this._bDSPSettledReady);
            data.append(this._bDSPMeasurementReady);
            data.append(this._bDSPAverageReady);
            data.append((Int32)this._VBUSStatus);
            return true;
        }

        public bool DSPSettledReady
        {
            get { return _bDSPSettledReady; }
            set { _bDSPSettledReady = value; }
        }
        public bool DSPMeasurementReady
        {
            get { return _bDSPMeasurementReady; }
            set { _bDSPMeasurementReady = value; }
        }
        public bool DSPAverageReady
        {
            get { return _bDSPAverageReady; }
            set { _bDSPAverageReady = value; }
        }
        public VBPCDSPStatus VBUSStatus
        {
            get { return _VBUSStatus; }
            set { _VBUSStatus = value; }
        }
    }

    /// <summary>
    /// Extended-command response whose whole payload is one length-prefixed byte block.
    /// </summary>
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
            // The inner call reads a 16-bit length first, and that many bytes follow. A length of
            // zero yields the empty result of deserializeBytes(0).
            this.buffer = data.deserializeBytes(data.deserializeUInt16());
            return true;
        }

        //Online Encode
        public override Boolean encode(ref SlipStream data, UInt16 protocolID)
        {
            // A buffer that was never set is written as a zero-length block, so decode on the
            // other side reads a length of 0 and no bytes.
            byte[] bytes = this.buffer ?? new byte[0];
            // The length prefix goes before the bytes so that decode can size its read; it is
            // written as UInt16 to match decode's deserializeUInt16.
            data.append((UInt16)bytes.Length);
            data.append(bytes);
            return true;
        }

        public byte[] Data
        {
            get { return buffer; }
            set { buffer = value; }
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
        /// <summary>
        /// The wire order is not the declaration order. _AdminPassword is declared after _Password
        /// but travels last, after the proxy fields.
        /// </summary>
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
            // Order on the wire: enabled flag; address, site, username and password strings; mode
            // as UInt32; proxy type as Int32; proxy server, username and password; admin password
            // last. Encode mirrors this order and these widths exactly.
            this._VBServerEnabled = data.deserializeBool();
            this._VBServerIP = data.deserializeString();
            this._Site = data.deserializeString();
            this._Username = data.deserializeString();
            this._Password = data.deserializeString();
            // Mode travels as unsigned and ProxyType as signed 32 bits. Swapping the deserialize
            // calls would still read four bytes each, but the values could be misread.
            this._Mode = (vbServerMode)data.deserializeUInt32();
            this._ProxyType = (ProxyServerType)data.deserializeInt32();
            this._ProxyServer = data.deserializeString();
            this._ProxyUsername = data.deserializeString();
            this._ProxyPassword = data.deserializeString();
            this._AdminPassword = data.deserializeString();
            return true;
        }

        //Online Encode
        public override Boolean encode(ref SlipStream data, UInt16 protocolID)
        {
            // Matches decode step for step, including the UInt32 and Int32 casts and AdminPassword
            // written last.
            data.append(this._VBServerEnabled);
            data.append(this._VBServerIP);
            data.append(this._Site);
            data.append(this._Username);
            data.append(this._Password);
            data.append((UInt32)this._Mode);
            data.append((Int32)this._ProxyType);
            data.append(this._ProxyServer);
            data.append(this._ProxyUsername);
            data.append(this._ProxyPassword);
            data.append(this._AdminPassword);
            return true;
        }

        public bool vbServerEnabled
        {
            get { return _VBServerEnabled; }
            set { _VBServerEnabled = value; }
        }
        public String vbServerIP
        {
            get { return _VBServerIP; }
            set { _VBServerIP = value; }
        }
        public String Site
        {
            get { return _Site; }
            set { _Site = value; }
        }
        public String Username
        {
            get { return _Username; }
            set { _Username = value; }
        }
        public String Password
        {
            get { return _Password; }
            set { _Password = value; }
        }
        public String AdminPassword
        {
            get { return _AdminPassword; }
            set { _AdminPassword = value; }
        }
        /// <summary>
        /// The property shares its name with its enum type vbServerMode, which C# allows. Inside
        /// this class the name can refer to either, depending on context.
        /// </summary>
        public vbServerMode vbServerMode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }
        public ProxyServerType ProxyType
        {
            get { return _ProxyType; }
            set { _ProxyType = value; }
        }
        public String ProxyServer
        {
            get { return _ProxyServer; }
            set { _ProxyServer = value; }
        }
        public String ProxyUsername
        {
            get { return _ProxyUsername; }
            set { _ProxyUsername = value; }
        }
        public String ProxyPassword
        {
            get { return _ProxyPassword; }
            set { _ProxyPassword = value; }
        }
    }

    //VBPC_SET_VBSERVER_RESPONSE 5.5.40
    [VBPCType(VBPCType.SetvbServerResponse)]
    public class VBPCSetvbServerResponse : VBPCEntity
    {
        /// <summary>
        /// Declares no fields; any payload this response carries is handled by VBPCEntity.
        /// </summary>
        public override String ToString()
        {
            return base.ToString();
        }
    }

    //VBPC_UPDATE_LANGUAGE_RESPONSE 5.5.42
    [VBPCType(VBPCType.UpdateLanguageResponse)]
    public class VBPCUpdateLanguageResponse : VBPCEntity
    {
        /// <summary>
        /// Declares no fields; only ToString is overridden, and it returns the base result.
        /// </summary>
        public override String ToString()
        {
            return base.ToString();
        }
    }

    //VBPC_TEST_PRINT_RESPONSE 5.5.43
    [VBPCType(VBPCType.TestPrintResponse)]
    public class VBPCTestPrintResponse : VBPCEntity
    {
        /// <summary>
        /// Declares no fields and no decode or encode; it is identified only by its
        /// TestPrintResponse attribute.
        /// </summary>
        public override String ToString()
        {
            return base.ToString();
        }
    }
}
