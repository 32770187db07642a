/*
 * Holds the payloads of three answers a vbX sends: device properties, measurement capabilities and
 * a screen shot. Each entity writes its fields to a SlipStream in one fixed order in encode and
 * reads them back in the same order in decode. Both methods must change together, or every later
 * field shifts. Variable-length parts are a 16-bit count followed by the items. Nested objects
 * such as the date, network entries, limits and VBPCDMax entries encode themselves inline. The
 * screen shot answer adds only a name to VBPCBinary.
 */
using System;
using System.Collections.Generic;
using Telveria.Common.Defines;
using Telveria.Common.IO;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Device properties of a vbX (answer to GetDeviceProperties, and the body of a BroadCastInfoResponse)
    /// </summary>
    [VBPCType(VBPCType.GetDevicePropertiesResponse)]
    public class VBPCGetDeviceResponse : VBPCEntity
    {
        /// <summary>
        /// Defaults to the library's own protocol version; decode replaces it with the byte the
        /// unit sends.
        /// </summary>
        public byte VBProtocol = VBPC.VBPCVersion;
        public string Vendor = "";
        public uint Serial;
        public string vbName = "";
        public VBPCDateTime Date = new VBPCDateTime();
        /// <summary>
        /// Read by decode as exactly three bytes.
        /// </summary>
        public byte[] OSVersion = new byte[3];
        /// <summary>
        /// Null stands for an empty build string: decode turns "" into null and encode writes null
        /// as "".
        /// </summary>
        public string OSBuild;
        public string OSLanguage = "";
        public byte[] SWVersion = new byte[3];
        public byte DBVersion;
        public string VersionDate = "";
        public byte HWVersion;
        public ushort VBUSVersion;
        public string XMLVersion = "";
        public ProcessType Processor;
        public VBPCvbXModuleType ModuleType;
        public string Module = "";
        public uint ColibriSN;
        public string SupportedLanguages = "";
        public string Language = "";
        public int Control_REF_MCU;
        /// <summary>
        /// Network entries of the unit, in the order they are sent.
        /// </summary>
        public List<VBPCIpAddress> IPAddress = new List<VBPCIpAddress>();

        public override string ToString()
        {
            return string.Format("Device: {0} U{1} '{2}' {3} SW {4} OS {5}", this.Vendor, this.Serial, this.vbName, this.Module,
                VersionString(this.SWVersion), VersionString(this.OSVersion));
        }

        /// <summary>a version as major.minor.build</summary>
        public static string VersionString(byte[] version)
        {
            // Joins the bytes in decimal, e.g. {2, 10, 5} gives "2.10.5"; null gives an empty
            // string.
            return version == null ? "" : string.Join(".", Array.ConvertAll(version, delegate(byte b) { return b.ToString(); }));
        }

        public override bool decode(SlipStream data, ushort protocolID)
        {
            // Single bytes are read as a one-byte array and written with Write, so they stay one
            // byte wide.
            this.VBProtocol = data.deserializeBytes(1)[0];
            this.Vendor = data.deserializeString();
            this.Serial = data.deserializeUInt32();
            this.vbName = data.deserializeString();
            // The date decodes itself in place with the same protocol version.
            this.Date.decode(data, protocolID);
            this.OSVersion = data.deserializeBytes(3);
            this.OSBuild = data.deserializeString();
            if (this.OSBuild.Length == 0) this.OSBuild = null;
            this.OSLanguage = data.deserializeString();
            this.SWVersion = data.deserializeBytes(3);
            this.DBVersion = data.deserializeBytes(1)[0];
            this.VersionDate = data.deserializeString();
            this.HWVersion = data.deserializeBytes(1)[0];
            this.VBUSVersion = data.deserializeUInt16();
            this.XMLVersion = data.deserializeString();
            this.Processor = (ProcessType)data.deserializeInt32();
            this.ModuleType = (VBPCvbXModuleType)data.deserializeInt32();
            this.Module = data.deserializeString();
            this.ColibriSN = data.deserializeUInt32();
            this.SupportedLanguages = data.deserializeString();
            this.Language = data.deserializeString();
            this.Control_REF_MCU = data.deserializeInt32();
            // Cleared first so that decoding into a reused instance does not keep entries from an
            // earlier answer.
            this.IPAddress.Clear();
            // The 16-bit count is followed by that many entries, each read by
            // VBPCIpAddress.decode.
            int count = data.deserializeUInt16();
            for (int i = 0; i < count; i++)
            {
                VBPCIpAddress ip = new VBPCIpAddress();
                ip.decode(data);
                this.IPAddress.Add(ip);
            }
            return true;
        }

        public override bool encode(ref SlipStream data, ushort protocolID)
        {
            data.Write(this.VBProtocol);
            data.append(this.Vendor);
            data.append(this.Serial);
            data.append(this.vbName);
            this.Date.encode(ref data, protocolID);
            data.append(this.OSVersion);
            data.append(this.OSBuild ?? "");
            data.append(this.OSLanguage);
            data.append(this.SWVersion);
            data.Write(this.DBVersion);
            data.append(this.VersionDate);
            data.Write(this.HWVersion);
            data.append(this.VBUSVersion);
            data.append(this.XMLVersion);
            // Enums travel as 32-bit integers, matching the deserializeInt32 casts in decode.
            data.append((int)this.Processor);
            data.append((int)this.ModuleType);
            data.append(this.Module);
            data.append(this.ColibriSN);
            data.append(this.SupportedLanguages);
            data.append(this.Language);
            data.append(this.Control_REF_MCU);
            // The count is written as 16 bits, so the list must hold at most 65535 entries for
            // decode to read them back.
            data.append((ushort)this.IPAddress.Count);
            foreach (VBPCIpAddress ip in this.IPAddress) ip.encode(data);
            return true;
        }
    }

    /// <summary>
    /// Decimation limits of a measurement: the maximum decimation and, per step, the minimum decimation and its fmax
    /// </summary>
    public class VBPCDMax : VBPCSub
    {
        /// <summary>
        /// Per step, dmin[i] and dfmax[i] belong together; after decode both arrays have the same
        /// length.
        /// </summary>
        public int dmax;
        public int[] dmin = new int[0];
        public int[] dfmax = new int[0];

        public override string ToString()
        {
            return "DMax: " + this.dmax + " (" + this.dmin.Length + " steps)";
        }

        public override bool decode(SlipStream data, ushort ProtocolID)
        {
            this.dmax = data.deserializeInt32();
            // Layout is dmax, a 16-bit step count, then the pairs interleaved; for example, count
            // 2 gives dmax, dmin0, dfmax0, dmin1, dfmax1.
            int count = data.deserializeUInt16();
            this.dmin = new int[count];
            this.dfmax = new int[count];
            for (int i = 0; i < count; i++)
            {
                this.dmin[i] = data.deserializeInt32();
                this.dfmax[i] = data.deserializeInt32();
            }
            return true;
        }

        public override bool encode(ref SlipStream data, ushort ProtocolID)
        {
            data.append(this.dmax);
            // The step count comes from dmin alone, so dfmax must have at least as many elements
            // as dmin.
            data.append((ushort)this.dmin.Length);
            for (int i = 0; i < this.dmin.Length; i++)
            {
                data.append(this.dmin[i]);
                data.append(this.dfmax[i]);
            }
            return true;
        }
    }

    /// <summary>
    /// Measurement capabilities of a vbX (answer to GetMeasCaps)
    /// </summary>
    [VBPCType(VBPCType.GetMeasCapsResponse)]
    public class VBPCGetMeasurementResponse : VBPCEntity
    {
        public VBPCDomainSupport DomainsSupported;
        /// <summary>
        /// Arrays start empty rather than null, so encode on a new instance writes zero counts
        /// instead of failing in foreach.
        /// </summary>
        public uint[] SampleRates = new uint[0];
        public ushort[] FFTLines = new ushort[0];
        public VBPCCapLimit[] SpectrumLimits = new VBPCCapLimit[0];
        public VBPCWindowSupport WindowsSupport;
        public VBPCMantissaBits SpectrumMantissa;
        public VBPCCapLimit[] TimeWaveLimits = new VBPCCapLimit[0];
        public VBPCMantissaBits TimeMantissa;
        public VBPCDMax[] DMax = new VBPCDMax[0];
        public VBPCCapLimit[] DModLimits = new VBPCCapLimit[0];
        public VBPCProcessType ProcessType;
        public VBPCCapLimit[] PackLimits = new VBPCCapLimit[0];
        public VBPCProcessType PackProcessType;
        public VBPCDMax[] PackDMax = new VBPCDMax[0];
        public VBPCAverageType AvgType;
        public ushort AvgMax;
        public VBPCChannelCapabilities ChannelCap;
        public VBPCChannelRange ChannelRange;
        public int MaxIntegrate;
        public int MaxDiffer;
        public VBPCCapLimit[] OrderTrackLimits = new VBPCCapLimit[0];

        public override string ToString()
        {
            return "Measurement: domains " + this.DomainsSupported + ", " + this.SampleRates.Length + " sample rates, "
                + this.FFTLines.Length + " line counts";
        }

        /// <summary>
        /// Reads a 16-bit count and then that many limits; a count of 0 gives an empty array.
        /// </summary>
        static VBPCCapLimit[] DecodeLimits(SlipStream data, ushort protocolID)
        {
            VBPCCapLimit[] list = new VBPCCapLimit[data.deserializeUInt16()];
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = new VBPCCapLimit();
                list[i].decode(data, protocolID);
            }
            return list;
        }

        /// <summary>
        /// Mirror of DecodeLimits; the list must not be null.
        /// </summary>
        static void EncodeLimits(ref SlipStream data, VBPCCapLimit[] list, ushort protocolID)
        {
            data.append((ushort)list.Length);
            foreach (VBPCCapLimit item in list) item.encode(ref data, protocolID);
        }

        static VBPCDMax[] DecodeDMax(SlipStream data, ushort protocolID)
        {
            VBPCDMax[] list = new VBPCDMax[data.deserializeUInt16()];
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = new VBPCDMax();
                list[i].decode(data, protocolID);
            }
            return list;
        }

        static void EncodeDMax(ref SlipStream data, VBPCDMax[] list, ushort protocolID)
        {
            data.append((ushort)list.Length);
            foreach (VBPCDMax item in list) item.encode(ref data, protocolID);
        }

        public override bool decode(SlipStream data, ushort protocolID)
        {
            this.DomainsSupported = (VBPCDomainSupport)data.deserializeUInt32();
            this.SampleRates = new uint[data.deserializeUInt16()];
            for (int i = 0; i < this.SampleRates.Length; i++) this.SampleRates[i] = data.deserializeUInt32();
            this.FFTLines = new ushort[data.deserializeUInt16()];
            for (int i = 0; i < this.FFTLines.Length; i++) this.FFTLines[i] = data.deserializeUInt16();
            this.SpectrumLimits = DecodeLimits(data, protocolID);
            // Window support and spectrum mantissa share one two-byte block, in that order; encode
            // packs them the same way.
            byte[] b = data.deserializeBytes(2);
            this.WindowsSupport = (VBPCWindowSupport)b[0];
            this.SpectrumMantissa = (VBPCMantissaBits)b[1];
            this.TimeWaveLimits = DecodeLimits(data, protocolID);
            // Each of these enums is a single byte on the wire.
            this.TimeMantissa = (VBPCMantissaBits)data.deserializeBytes(1)[0];
            this.DMax = DecodeDMax(data, protocolID);
            this.DModLimits = DecodeLimits(data, protocolID);
            this.ProcessType = (VBPCProcessType)data.deserializeBytes(1)[0];
            this.PackLimits = DecodeLimits(data, protocolID);
            this.PackProcessType = (VBPCProcessType)data.deserializeBytes(1)[0];
            this.PackDMax = DecodeDMax(data, protocolID);
            this.AvgType = (VBPCAverageType)data.deserializeBytes(1)[0];
            this.AvgMax = data.deserializeUInt16();
            // Channel capabilities and channel range form a second two-byte block, in that order.
            b = data.deserializeBytes(2);
            this.ChannelCap = (VBPCChannelCapabilities)b[0];
            this.ChannelRange = (VBPCChannelRange)b[1];
            this.MaxIntegrate = data.deserializeInt32();
            this.MaxDiffer = data.deserializeInt32();
            this.OrderTrackLimits = DecodeLimits(data, protocolID);
            return true;
        }

        /// <summary>
        /// Writes the fields in exactly the order decode reads them, including the two packed byte
        /// pairs.
        /// </summary>
        public override bool encode(ref SlipStream data, ushort protocolID)
        {
            data.append((uint)this.DomainsSupported);
            data.append((ushort)this.SampleRates.Length);
            foreach (uint rate in this.SampleRates) data.append(rate);
            data.append((ushort)this.FFTLines.Length);
            foreach (ushort lines in this.FFTLines) data.append(lines);
            EncodeLimits(ref data, this.SpectrumLimits, protocolID);
            data.append(new byte[] { (byte)this.WindowsSupport, (byte)this.SpectrumMantissa });
            EncodeLimits(ref data, this.TimeWaveLimits, protocolID);
            data.Write((byte)this.TimeMantissa);
            EncodeDMax(ref data, this.DMax, protocolID);
            EncodeLimits(ref data, this.DModLimits, protocolID);
            data.Write((byte)this.ProcessType);
            EncodeLimits(ref data, this.PackLimits, protocolID);
            data.Write((byte)this.PackProcessType);
            EncodeDMax(ref data, this.PackDMax, protocolID);
            data.Write((byte)this.AvgType);
            data.append(this.AvgMax);
            data.append(new byte[] { (byte)this.ChannelCap, (byte)this.ChannelRange });
            data.append(this.MaxIntegrate);
            data.append(this.MaxDiffer);
            EncodeLimits(ref data, this.OrderTrackLimits, protocolID);
            return true;
        }
    }

    /// <summary>screen shot image (answer to ScreenShot)</summary>
    [VBPCType(VBPCType.ScreenShotResponse)]
    public class VBPCScreenShotResponse : VBPCBinary
    {
        /// <summary>
        /// The image bytes are handled by VBPCBinary; this class only names the answer.
        /// </summary>
        public override string ToString()
        {
            return "VBPCScreenShotResponse";
        }
    }
}
