using System;
using System.Collections.Generic;
using System.IO;

namespace Telveria.Protocol.VBus
{
    #region capability sets (bits as the unit sends them)
    [Flags]
    public enum VBusDomainSupport : uint
    {
        Rpm = 0x1,
        Time = 0x2,
        Frequency = 0x4,
        DemodTime = 0x8,
        DemodFrequency = 0x10,
        SixPack = 0x20,
        PulseCount = 0x100,
        AverageValue = 0x200,
        OfflineRecording = 0x4000,
        OrderTracking = 0x8000,
        Modbus = 0x10000,
        Macom = 0x20000,
    }

    /// <summary>the domains by what they measure</summary>
    public static class DomainSupported
    {
        public const VBusDomainSupport BasebandFFT = VBusDomainSupport.Frequency;
        public const VBusDomainSupport OrderTracked = VBusDomainSupport.OrderTracking;
        public const VBusDomainSupport SixPack = VBusDomainSupport.SixPack;
    }

    [Flags]
    public enum VBusWindowSupport : byte
    {
        Hanning = 1,
        Rectangular = 2,
        FlatTop = 4,
        Blackman = 8,
    }

    [Flags]
    public enum VBusProcessType : byte
    {
        Original = 1,
        Squared = 2,
        Quad4 = 4,
        Quad8 = 8,
        Average = 16,
        PeakVue = 32,
    }

    [Flags]
    public enum VBusAverageType : byte
    {
        Linear = 1,
        Exponential = 2,
        PeakHold = 4,
        PowerOfTwo = 128,
    }

    [Flags]
    public enum VBusChannelCapabilities : byte
    {
        ConditionalRecording = 64,
        AutoSettling = 128,
    }

    [Flags]
    public enum VBusChannelRange : byte
    {
        DualSided = 1,
        Plus0To5 = 2,
        Plus5To24 = 4,
        Volts = 8,
        Current = 16,
    }

    // the same bits by the names of the Ascent database's capability columns (VB_ONLINE_CAPS)
    public enum MeasureDomains
    {
        RPMOnly = (int)VBusDomainSupport.Rpm,
        Asynchron = (int)VBusDomainSupport.Time,
        BasebandFFT = (int)VBusDomainSupport.Frequency,
        Demodulation = (int)VBusDomainSupport.DemodTime,
        DemodSpectrum = (int)VBusDomainSupport.DemodFrequency,
        SixPack = (int)VBusDomainSupport.SixPack,
        AverageValue = (int)VBusDomainSupport.AverageValue,
        DataLogger = (int)VBusDomainSupport.OfflineRecording,
        OrderTracked = (int)VBusDomainSupport.OrderTracking,
        Modbus = (int)VBusDomainSupport.Modbus,
        Macom = (int)VBusDomainSupport.Macom,
    }

    public enum WindowType
    {
        HANNING = (int)VBusWindowSupport.Hanning,
        RECTANGLE = (int)VBusWindowSupport.Rectangular,
        FLATTOP = (int)VBusWindowSupport.FlatTop,
        BLACKMAN = (int)VBusWindowSupport.Blackman,
    }

    public enum ProcessType
    {
        ORIGINAL = (int)VBusProcessType.Original,
        SQENVELOPE = (int)VBusProcessType.Squared,
        FOURENVELOPE = (int)VBusProcessType.Quad4,
        EIGHTENVELOPE = (int)VBusProcessType.Quad8,
        PEAKVUE = (int)VBusProcessType.PeakVue,
    }

    public enum AveragingType
    {
        LINEAR_AVERAGING = (int)VBusAverageType.Linear,
        EXPONENTIAL_AVERAGING = (int)VBusAverageType.Exponential,
        PEAK_HOLD_AVERAGING = (int)VBusAverageType.PeakHold,
        MULTIPLIES_OF_2_AVERAGING = (int)VBusAverageType.PowerOfTwo,
    }

    public enum InputConditioning
    {
        AUTO_DETECT_SENSOR = (int)VBusChannelCapabilities.AutoSettling,
    }
    #endregion

    /// <summary>the limits of a measurement kind for a number of channels</summary>
    public class CapLimit
    {
        public byte Channels;
        public ushort MaxFFTLines;
        public ushort MaxComplexFFTLines;
        public uint MaxFmax;
        public uint MaxFmaxNoIntegrate;
        public uint MaxNumofSample;
        public ushort MaxDMax;
        public ushort MaxDMaxNoIntegrate;

        public void encode(BinaryWriter data)
        {
            data.Write(this.Channels);
            data.Write(this.MaxFFTLines);
            data.Write(this.MaxComplexFFTLines);
            data.Write(this.MaxFmax);
            data.Write(this.MaxFmaxNoIntegrate);
            data.Write(this.MaxNumofSample);
            data.Write(this.MaxDMax);
            data.Write(this.MaxDMaxNoIntegrate);
        }

        public void decode(BinaryReader data)
        {
            this.Channels = data.ReadByte();
            this.MaxFFTLines = data.ReadUInt16();
            this.MaxComplexFFTLines = data.ReadUInt16();
            this.MaxFmax = data.ReadUInt32();
            this.MaxFmaxNoIntegrate = data.ReadUInt32();
            this.MaxNumofSample = data.ReadUInt32();
            this.MaxDMax = data.ReadUInt16();
            this.MaxDMaxNoIntegrate = data.ReadUInt16();
        }
    }

    /// <summary>a demodulation bandwidth (DMax) with the DMins and DFMaxes it allows</summary>
    public class VBusDMax
    {
        public uint DMax;
        public List<uint> DMin = new List<uint>();
        public List<uint> DFMax = new List<uint>();
    }

    /// <summary>asks the unit what it can measure</summary>
    [VBusType(VBusType.GetMeasureCap)]
    public class VBusGetMeasureCap : VBusEntity
    {
    }

    [VBusType(VBusType.GetMeasureCap, true)]
    public class VBusGetMeasureCapResponse : VBusEntity
    {
        public List<uint> FFTLines = new List<uint>();
        public List<uint> FSamples = new List<uint>();
        public VBusDomainSupport DomainsSupported;
        public VBusWindowSupport WindowsSupport;
        public VBusProcessType ProcessType;
        public VBusProcessType PackProcessType;
        public VBusAverageType AvgType;
        public VBusChannelCapabilities ChannelCapabilities;
        public VBusChannelRange ChannelRange;
        public ushort AvgMax;
        public byte MaxIntegrate;
        public byte MaxDiffer;
        public List<CapLimit> TimeWaveLimits = new List<CapLimit>();
        public List<CapLimit> SpectrumLimits = new List<CapLimit>();
        public List<CapLimit> OrderTrackingLimits = new List<CapLimit>();
        public List<CapLimit> x6PackLimits = new List<CapLimit>();
        public List<VBusDMax> DMax = new List<VBusDMax>();
        public List<VBusDMax> Pack6DMax = new List<VBusDMax>();

        public override void encode(BinaryWriter data)
        {
            WriteList(data, this.FFTLines);
            WriteList(data, this.FSamples);
            data.Write((uint)this.DomainsSupported);
            data.Write((byte)this.WindowsSupport);
            data.Write((byte)this.ProcessType);
            data.Write((byte)this.PackProcessType);
            data.Write((byte)this.AvgType);
            data.Write((byte)this.ChannelCapabilities);
            data.Write((byte)this.ChannelRange);
            data.Write(this.AvgMax);
            data.Write(this.MaxIntegrate);
            data.Write(this.MaxDiffer);
            foreach (List<CapLimit> limits in new List<CapLimit>[] { this.TimeWaveLimits, this.SpectrumLimits, this.OrderTrackingLimits, this.x6PackLimits })
            {
                data.Write((byte)limits.Count);
                foreach (CapLimit x in limits) x.encode(data);
            }
            foreach (List<VBusDMax> dmaxes in new List<VBusDMax>[] { this.DMax, this.Pack6DMax })
            {
                data.Write((byte)dmaxes.Count);
                foreach (VBusDMax x in dmaxes)
                {
                    data.Write(x.DMax);
                    WriteList(data, x.DMin);
                    WriteList(data, x.DFMax);
                }
            }
        }

        public override void decode(BinaryReader data)
        {
            this.FFTLines = ReadList(data);
            this.FSamples = ReadList(data);
            this.DomainsSupported = (VBusDomainSupport)data.ReadUInt32();
            this.WindowsSupport = (VBusWindowSupport)data.ReadByte();
            this.ProcessType = (VBusProcessType)data.ReadByte();
            this.PackProcessType = (VBusProcessType)data.ReadByte();
            this.AvgType = (VBusAverageType)data.ReadByte();
            this.ChannelCapabilities = (VBusChannelCapabilities)data.ReadByte();
            this.ChannelRange = (VBusChannelRange)data.ReadByte();
            this.AvgMax = data.ReadUInt16();
            this.MaxIntegrate = data.ReadByte();
            this.MaxDiffer = data.ReadByte();
            foreach (List<CapLimit> limits in new List<CapLimit>[] { this.TimeWaveLimits, this.SpectrumLimits, this.OrderTrackingLimits, this.x6PackLimits })
            {
                for (int count = data.ReadByte(); count > 0; count--)
                {
                    CapLimit x = new CapLimit();
                    x.decode(data);
                    limits.Add(x);
                }
            }
            foreach (List<VBusDMax> dmaxes in new List<VBusDMax>[] { this.DMax, this.Pack6DMax })
            {
                for (int count = data.ReadByte(); count > 0; count--)
                {
                    VBusDMax x = new VBusDMax();
                    x.DMax = data.ReadUInt32();
                    x.DMin = ReadList(data);
                    x.DFMax = ReadList(data);
                    dmaxes.Add(x);
                }
            }
        }
    }

    /// <summary>asks a vbOnline for its hardware: options, channels, tachos and relay/LED blocks fitted and enabled</summary>
    [VBusType(VBusType.GetvbOnlineCapabilities)]
    public class VBusGetvbOnlineCapabilities : VBusEntity
    {
    }

    /// <summary>HW bits: 0x02 WiPort, 0x04 real-time clock, 0x08 SD card, 0x10 Zener, 0x20 serial data input</summary>
    [VBusType(VBusType.GetvbOnlineCapabilities, true)]
    public class VBusGetvbOnlineCapabilitiesResponse : VBusEntity
    {
        public byte HWEnabled;
        public byte HWLoaded;
        public byte ChannelsEnabled;
        public byte ChannelsLoaded;
        public byte TachEnabled;
        public byte TachLoaded;
        public byte RelaysLEDEnabled;
        public byte RelaysLEDLoaded;

        public override void encode(BinaryWriter data)
        {
            data.Write(new byte[] { this.HWEnabled, this.HWLoaded, this.ChannelsEnabled, this.ChannelsLoaded,
                this.TachEnabled, this.TachLoaded, this.RelaysLEDEnabled, this.RelaysLEDLoaded });
        }

        public override void decode(BinaryReader data)
        {
            byte[] b = data.ReadBytes(8);
            this.HWEnabled = b[0];
            this.HWLoaded = b[1];
            this.ChannelsEnabled = b[2];
            this.ChannelsLoaded = b[3];
            this.TachEnabled = b[4];
            this.TachLoaded = b[5];
            this.RelaysLEDEnabled = b[6];
            this.RelaysLEDLoaded = b[7];
        }
    }

    /// <summary>asks a Ranger sensor for its radio link and power settings</summary>
    [VBusType(VBusType.GetSensorDetails)]
    public class VBusGetSensorDetails : VBusEntity
    {
    }

    [VBusType(VBusType.GetSensorDetails, true)]
    public class VBusGetSensorDetailsResponse : VBusEntity
    {
        public byte RFChannel;
        public ushort PanID;
        public byte[] MACAddress = new byte[8];
        public uint SleepTimer;
        public ushort SensorSettlingTime;
        public byte CalibrationStatus;
        public byte LQI;

        public string MACAddressStr
        {
            get { return BitConverter.ToString(this.MACAddress).Replace('-', ':'); }
        }

        public override void encode(BinaryWriter data)
        {
            data.Write(this.RFChannel);
            data.Write(this.PanID);
            data.Write(this.MACAddress, 0, 8);
            data.Write(this.SleepTimer);
            data.Write(this.SensorSettlingTime);
            data.Write(this.CalibrationStatus);
            data.Write(this.LQI);
        }

        public override void decode(BinaryReader data)
        {
            this.RFChannel = data.ReadByte();
            this.PanID = data.ReadUInt16();
            this.MACAddress = data.ReadBytes(8);
            this.SleepTimer = data.ReadUInt32();
            this.SensorSettlingTime = data.ReadUInt16();
            this.CalibrationStatus = data.ReadByte();
            this.LQI = data.ReadByte();
        }
    }

    /// <summary>asks a Ranger sensor for its hardware: channels, axes, WOHV and demodulation</summary>
    [VBusType(VBusType.GetSensorCapabilities)]
    public class VBusGetSensorCapabilities : VBusEntity
    {
    }

    [VBusType(VBusType.GetSensorCapabilities, true)]
    public class VBusGetSensorCapabilitiesResponse : VBusEntity
    {
        public byte Channels;
        public bool ZAxis;
        public bool XAxis;
        public bool WOHV;
        public bool Demod;

        public override void encode(BinaryWriter data)
        {
            data.Write(this.Channels);
            data.Write(this.ZAxis);
            data.Write(this.XAxis);
            data.Write(this.WOHV);
            data.Write(this.Demod);
        }

        public override void decode(BinaryReader data)
        {
            this.Channels = data.ReadByte();
            this.ZAxis = data.ReadBoolean();
            this.XAxis = data.ReadBoolean();
            this.WOHV = data.ReadBoolean();
            this.Demod = data.ReadBoolean();
        }
    }

    /// <summary>asks a Ranger Station for its hardware</summary>
    [VBusType(VBusType.GetRangerStationCap)]
    public class VBusGetRangerStationCap : VBusEntity
    {
    }

    /// <summary>HW bits as the vbOnline's</summary>
    [VBusType(VBusType.GetRangerStationCap, true)]
    public class VBusGetRangerStationCapResponse : VBusEntity
    {
        public byte HWEnabled;
        public byte TotalProcessingChannels;
        public byte TotalDisplayChannels;

        public override void encode(BinaryWriter data)
        {
            data.Write(new byte[] { this.HWEnabled, this.TotalProcessingChannels, this.TotalDisplayChannels });
        }

        public override void decode(BinaryReader data)
        {
            byte[] b = data.ReadBytes(3);
            this.HWEnabled = b[0];
            this.TotalProcessingChannels = b[1];
            this.TotalDisplayChannels = b[2];
        }
    }

    /// <summary>asks a Ranger Station for its radio network</summary>
    [VBusType(VBusType.GetBaseStationDetails)]
    public class VBusGetBaseStationDetails : VBusEntity
    {
    }

    [VBusType(VBusType.GetBaseStationDetails, true)]
    public class VBusGetBaseStationDetailsResponse : VBusEntity
    {
        public byte RFChannel;
        public ushort PanID;
        public byte[] MACAddress = new byte[8];

        public string MACAddressStr
        {
            get { return BitConverter.ToString(this.MACAddress).Replace('-', ':'); }
        }

        public override void encode(BinaryWriter data)
        {
            data.Write(this.RFChannel);
            data.Write(this.PanID);
            data.Write(this.MACAddress, 0, 8);
        }

        public override void decode(BinaryReader data)
        {
            this.RFChannel = data.ReadByte();
            this.PanID = data.ReadUInt16();
            this.MACAddress = data.ReadBytes(8);
        }
    }
}
