/*
 * Exposes VBPC protocol objects to COM clients as read-only wrappers. Each class holds one wrapped
 * object, given to it by setup or by a static Wrap, and its methods read fields from that object,
 * casting them to int where the COM interface needs it. Nested lists use a count method paired
 * with a get method; Wrap returns null for a null list or a position out of range, so callers get
 * null rather than an exception. Network entry arrays are wrapped whole. The stream response
 * wrapper writes its data to files and then reports the paths it wrote.
 */
using System;
using System.Runtime.InteropServices;

using System.Reflection;

namespace Telveria.Protocol.ComIF
{
    #region VBPC Ethernet classes
    /// <summary>
    /// Read-only view of one capability limit. ClassInterfaceType.None means COM clients reach it
    /// only through _VBPCCapLimit, not through a generated class interface.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
	[ComVisible(true)]
    [ProgId("PortableComms.VBPCCapLimitIF")]
    [Guid("DDDA0293-537E-44c4-9A95-24E87AA17159")]
    public class VBPCCapLimitIF : _VBPCCapLimit
    {
        /// <summary>
        /// Assigned by setup, which must run before any getter so the getters have an object to
        /// read.
        /// </summary>
        private VBPC.VBPCCapLimit limit;

        public void setup(VBPC.VBPCCapLimit xlimit)
        {
            limit = xlimit;
        }

        /// <summary>wrappers of a list of limits</summary>
        public static VBPCCapLimitIF Wrap(VBPC.VBPCCapLimit[] list, int pos)
        {
            // For a list of 3, positions 0 to 2 give a wrapper, while 3, -1 or a null list give
            // null.
            if (list == null || pos < 0 || pos >= list.Length) return null;
            VBPCCapLimitIF result = new VBPCCapLimitIF();
            result.setup(list[pos]);
            return result;
        }

        /// <summary>
        /// Cast to int because the COM interface exposes this as a plain integer.
        /// </summary>
        public int mode()
        {
            return (int)limit.mode;
        }

        public int Channels()
        {
            return limit.Channels;
        }

        public ushort MaxFFTLines()
        {
            return limit.MaxFFTLines;
        }

        public ushort MaxComplexFFTLines()
        {
            return limit.MaxComplexFFTLines;
        }

        public uint MaxFmax()
        {
            return limit.MaxFmax;
        }

        public uint MaxFmaxNoIntegrate()
        {
            return limit.MaxFmaxNoIntegrate;
        }

        public uint MaxNumofSample()
        {
            return limit.MaxNumofSample;
        }

        public ushort MaxDMax()
        {
            return limit.MaxDMax;
        }

        public ushort MaxDMaxNoIntegrate()
        {
            return limit.MaxDMaxNoIntegrate;
        }
    }

	/// <summary>
	/// Hardware capabilities of a unit. Its stream limits are reached through CountStreamLimits and
	/// getStreamLimits.
	/// </summary>
	[ComVisible(true)]
	[Guid("DDDA0293-537E-44c4-9A95-24E87AA17157")]
    [ProgId("PortableComms.VBPCGetHardwareResponseIF")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class VBPCGetHardwareResponseIF : _VBPCGetHardwareResponse
    {
        private VBPC.VBPCGetHardwareResponse hardware;

        public void setup(VBPC.VBPCGetHardwareResponse xhardware)
        {
            hardware = xhardware;
        }

        public int ChannelsLoaded(){ return hardware.ChannelsLoaded; }

        public int ChannelsEnabled(){ return hardware.ChannelsEnabled; }

        public int HWLoaded(){ return (int)hardware.HWLoaded; }

        public int HWEnabled() { return (int)hardware.HWEnabled; }

        public int SRAMLoaded() { return hardware.SRAMLoaded; }

        public int SRAMEnabled(){ return hardware.SRAMEnabled; }

        public int DRAMLoaded() { return hardware.DRAMLoaded; }

        public int DRAMEnabled() { return hardware.DRAMEnabled; }
				
		public int StreamMemory() { return hardware.StreamMemory; }

		/// <summary>
		/// Reads the array's Length directly, so valid positions for getStreamLimits run from 0 to
		/// this count minus 1.
		/// </summary>
		public int CountStreamLimits() { return hardware.StreamLimits.Length; }

        public VBPCCapLimitIF getStreamLimits(int pos)
        {
           return VBPCCapLimitIF.Wrap(hardware.StreamLimits, pos);
        }

        [DispId(30)]
        public ushort DSPMaxClock() { return hardware.DSPMaxClock; }

        [DispId(30)]
        public ushort DSPSiliconRev() { return hardware.DSPSiliconRev; }
		
		public int ProcessingChannels() { return hardware.ProcessingChannels; }
		
		public int DisplayChannels() { return hardware.DisplayChannels; }
    }
	
	/// <summary>
	/// View of one DMax entry, built through Wrap with the same null-on-bad-position rule as
	/// VBPCCapLimitIF.
	/// </summary>
	[ComVisible(true)]
	[Guid("DDDA0293-537E-44c5-9A95-24E87AA17159")]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[ProgId("PortableComms.VBPCDMaxIF")]
	public class VBPCDMaxIF : _VBPCDMax
	{
		private VBPC.VBPCDMax limit;
		
		public void setup(VBPC.VBPCDMax xlimit)
		{
			limit = xlimit;
		}

		/// <summary>wrapper of an element of a list</summary>
		public static VBPCDMaxIF Wrap(VBPC.VBPCDMax[] list, int pos)
		{
			if (list == null || pos < 0 || pos >= list.Length) return null;
			VBPCDMaxIF result = new VBPCDMaxIF();
			result.setup(list[pos]);
			return result;
		}
		
		public int dmax() { return limit.dmax; }
		
		public int[] dmin() { return limit.dmin; }
		
		public int[] dfmax() { return limit.dfmax; }
	}

	/// <summary>
	/// Measurement capabilities. Each count method pairs with a get method of the same name:
	/// SpectrumLimits, TimeWaveLimits, DModLimits, PackLimits and OrderTrackLimits give
	/// VBPCCapLimitIF, while DMax and PackDMax give VBPCDMaxIF.
	/// </summary>
	[ComVisible(true)]
	[Guid("DDDA0293-537E-44c5-9A95-24E87AA17157")]
    [ProgId("PortableComms.VBPCGetMeasurementResponseIF")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class VBPCGetMeasurementResponseIF : _VBPCGetMeasurementResponse
    {
        private VBPC.VBPCGetMeasurementResponse measure;

        public void setup(VBPC.VBPCGetMeasurementResponse xmeasure)
        {
            measure = xmeasure;
        }

        public int DomainsSupported() { return (int)measure.DomainsSupported; }

        public uint[] SampleRates() { return measure.SampleRates; }

        public ushort[] FFTLines() { return measure.FFTLines; }

        public int countSpectrumLimits() { return measure.SpectrumLimits.Length; }

        public VBPCCapLimitIF getSpectrumLimits(int pos)
        {
            return VBPCCapLimitIF.Wrap(measure.SpectrumLimits, pos);
        }

        public int WindowsSupport() { return (int)measure.WindowsSupport; }

        public int SpectrumMantissa() { return (int)measure.SpectrumMantissa; }

        public int countTimeWaveLimits() { return measure.TimeWaveLimits.Length; }

        public VBPCCapLimitIF getTimeWaveLimits(int pos)
        {
			return VBPCCapLimitIF.Wrap(measure.TimeWaveLimits, pos);
        }

        public int TimeMantissa() { return (int)measure.TimeMantissa; }

        public int countDMax() { return measure.DMax.Length; }

        public VBPCDMaxIF getDMax(int pos)
        {
			return VBPCDMaxIF.Wrap(measure.DMax, pos);
        }

        public int countDModLimits() { return measure.DModLimits.Length; }

        public VBPCCapLimitIF getDModLimits(int pos)
        {
			return VBPCCapLimitIF.Wrap(measure.DModLimits, pos);
        }

        public int ProcessType() { return (int)measure.ProcessType; }

        /// <summary>
        /// The 6Pack methods read the PackLimits and PackDMax arrays.
        /// </summary>
        public int count6PackLimits() { return measure.PackLimits.Length; }

        public VBPCCapLimitIF get6PackLimits(int pos)
        {
			return VBPCCapLimitIF.Wrap(measure.PackLimits, pos);
        }

        public int PackProcessType() { return (int)measure.PackProcessType; }

        public int count6PackDMax() { return measure.PackDMax.Length; }

        public VBPCDMaxIF get6PackDMax(int pos)
        {
			return VBPCDMaxIF.Wrap(measure.PackDMax, pos);
        }

        public int AvgType() { return (int)measure.AvgType; }

        public ushort AvgMax() { return measure.AvgMax; }

        public int ChannelCap() { return (int)measure.ChannelCap; }

        public int ChannelRange() { return (int)measure.ChannelRange; }

        public int MaxIntegrate() { return measure.MaxIntegrate; }

        public int MaxDiffer() { return measure.MaxDiffer; }

        public int countOrderTrackLimits() { return measure.OrderTrackLimits.Length; }

        public VBPCCapLimitIF getOrderTrackLimits(int pos)
        {
			return VBPCCapLimitIF.Wrap(measure.OrderTrackLimits, pos);
        }
    }

	/// <summary>
	/// Stream data response. WriteFiles has to be called before HeaderFile, DataFile or TachFile,
	/// which return null until then because the path fields start as null.
	/// </summary>
	[ComVisible(true)]
	[Guid("6D307F6C-5C2A-4bc7-BCBF-BC377A6D9197")]
    [ProgId("PortableComms.VBPCGetStreamDataResponseIF")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class VBPCGetStreamDataResponseIF : _VBPCGetStreamDataResponse
    {
        private VBPC.VBPCGetStreamDataResponse streamData;

        /// <summary>
        /// Each path is set only when its stream had data to write; otherwise it stays null.
        /// </summary>
        private string headerFile, dataFile, tachFile;

        public void setup(VBPC.VBPCGetStreamDataResponse xstreamData)
        {
            streamData = xstreamData;
        }

        /// <summary>writes the stream's files: basePath plus .hdr, .dat and .tch</summary>
        public void WriteFiles(string basePath)
        {
            // With basePath "run1", the files are run1.hdr, run1.dat and run1.tch.
            // File.WriteAllBytes overwrites any existing file. There is no catch, so if the .dat
            // write throws, headerFile is already set while dataFile and tachFile keep their
            // earlier values.
            headerFile = Write(basePath + ".hdr", streamData.HeaderFile);
            dataFile = Write(basePath + ".dat", streamData.DataFile);
            tachFile = Write(basePath + ".tch", streamData.TachFile);
        }

        /// <summary>
        /// Returns the name only after the bytes are written, so a null stream leaves its path
        /// field null.
        /// </summary>
        private static string Write(string fileName, Telveria.Common.IO.SlipStream data)
        {
            if (data == null) return null;
            System.IO.File.WriteAllBytes(fileName, VBPC.SlipStreamVBPC.Read(data));
            return fileName;
        }

        /// <summary>
        /// Reads straight from the response, so it does not depend on WriteFiles.
        /// </summary>
        [DispId(1)]
        public ushort CurrentHeaderVersion() { return streamData.HeaderVersion; }

        [DispId(2)]
        public string HeaderFile() { return headerFile; }

        [DispId(3)]
        public string DataFile() { return dataFile; }

        [DispId(4)]
        public string TachFile() { return tachFile; }
    }

	#endregion

	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[Guid("B4328B69-BAB9-448c-96DD-D8F1BEAFBECA")]
	[ComVisible(true)]  
    public class VBPCIpAddressIF : _VBPCIpAddress
    {
        /// <summary>
        /// Assigned by setup or Wrap. The byte arrays below are returned as this object holds them.
        /// </summary>
        private Telveria.Common.Defines.VBPCIpAddress ipInfo;

        public void setup(Telveria.Common.Defines.VBPCIpAddress xipinfo)
        {
            ipInfo = xipinfo;
        }
        public string AdaptorName() { return ipInfo.AdaptorName; }
        public byte[] IP() { return ipInfo.IP; }
        public byte[] NetMask() { return ipInfo.NetMask; }
        public byte[] Gateway() { return ipInfo.Gateway; }
        public bool DHCP() { return ipInfo.Dhcp; }

        /// <summary>wrapper of one network entry</summary>
        public static VBPCIpAddressIF Wrap(Telveria.Common.Defines.VBPCIpAddress xipinfo)
        {
            // No null check here, so a null entry in the array version becomes a wrapper around
            // null.
            VBPCIpAddressIF result = new VBPCIpAddressIF();
            result.setup(xipinfo);
            return result;
        }

        /// <summary>wrappers of a unit's network entries</summary>
        public static VBPCIpAddressIF[] Wrap(Telveria.Common.Defines.VBPCIpAddress[] list)
        {
            // A null list gives an empty array rather than null, so COM callers can always
            // iterate. ConvertAll keeps the same length and order.
            return list == null ? new VBPCIpAddressIF[0] : System.Array.ConvertAll(list, delegate(Telveria.Common.Defines.VBPCIpAddress ip) { return Wrap(ip); });
        }
    }

	/// <summary>
	/// View of a unit's identity, versions and network state, read from VBPC.vbUnit.
	/// </summary>
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[Guid("5D9DEA21-7634-411b-9134-34793DDA9626")]
	[ComVisible(true)]
	public class vbUnitIF : _vbUnit
	{
		private VBPC.vbUnit unitInfo;
		
		public void setup(VBPC.vbUnit xvbUnitInfo) {
			unitInfo = xvbUnitInfo;
        }
		
		public int Connected(){ return unitInfo.Connected; }
		
		public int MajorType() { return (int)unitInfo.MajorType; }
		
		public int MinorType() { return (int)unitInfo.MinorType; }
		
		/// <summary>
		/// Demo and Simulator are separate bit tests on ExtraType, so both methods can return true
		/// for the same unit.
		/// </summary>
		public bool DemoType() { return (unitInfo.ExtraType & Telveria.Common.Defines.InstrumentTypeExtra.Demo) != 0; }
		
		public bool SimulatorType() { return (unitInfo.ExtraType & Telveria.Common.Defines.InstrumentTypeExtra.Simulator) != 0; }
		
		public string Vendor() { return unitInfo.Vendor; }
		
		public string SN() { return unitInfo.SN; }
		
		public string vbName() { return unitInfo.Name; }
		
		public string VersionDate() { return unitInfo.VersionDate; }
		
		public string FirmwareVersion() { return unitInfo.FirmVersion; }
		
		public string HWVersion() { return unitInfo.HWVersion; }
		
		public int PacketVersion() { return (int)unitInfo.PacketVersion; }
		
		public int VBUSVersion() { return unitInfo.VBUSVersion; }
		
		/// <summary>
		/// Builds a new wrapper array on each call.
		/// </summary>
		public VBPCIpAddressIF[] Network(){ return VBPCIpAddressIF.Wrap(unitInfo.Network); }
		
		public int ConnectedNetwork() { return unitInfo.ConnectedNetwork; }
		
		public string IP() { return unitInfo.IP; }
		
		public int Port() { return unitInfo.Port; }
		
		public string Module() { return unitInfo.Module; }
		
		public byte TestStatus() { return unitInfo.TestStatus; }
	}

	/// <summary>
	/// The same kind of view for a VbDevice, exposed through IVbXComDevice, with extra fields for
	/// OS, software, database, XML and language.
	/// </summary>
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[Guid("70FD84BC-AD78-4b48-9416-3AA04A2CA877")]
	[ComVisible(true)]
	public class vbXIF : IVbXComDevice
	{
		private VBPC.VbDevice vbXInfo;
		
		public void setup(VBPC.VbDevice xvbXInfo)
		{
			vbXInfo = xvbXInfo;
        }
		
		public int Connected() { return vbXInfo.Connected; }
		
		public string Vendor() { return vbXInfo.Vendor; }
		
		public string SN() { return vbXInfo.SN; }
		
		public int MajorType() { return (int)vbXInfo.MajorType; }
		
		public int MinorType() { return (int)vbXInfo.MinorType; }

		public bool DemoType() { return (vbXInfo.ExtraType & Telveria.Common.Defines.InstrumentTypeExtra.Demo) != 0; }

		public bool SimulatorType() { return (vbXInfo.ExtraType & Telveria.Common.Defines.InstrumentTypeExtra.Simulator) != 0; }
		
		public string vbName() { return vbXInfo.vbName; }

		/// <summary>
		/// The pattern gives a zero-padded 24-hour time. No format provider is passed, so the
		/// current culture applies and ':' comes out as that culture's time separator.
		/// </summary>
		public string DateTime(){ return vbXInfo.DateTime.ToString("yyyy-MM-dd HH:mm:ss"); }
		
		/// <summary>
		/// Text form of the Processor value, produced by its own ToString.
		/// </summary>
		public string Processor() { return vbXInfo.Processor.ToString(); }
		
		public string OSVersion() { return vbXInfo.OSVersion; }
		
		public string SoftwareVersion() { return vbXInfo.SoftwareVersion; }
		
		public string DBVersion() { return vbXInfo.DBVersion; }
		
		public string VersionDate() { return vbXInfo.VersionDate; }
		
		public string HWVersion() { return vbXInfo.HWVersion; }
		
		public int PacketVersion() { return (int)vbXInfo.PacketVersion; }
		
		public int VBUSVersion() { return vbXInfo.VBUSVersion; }
		
		public string XMLVersion() { return vbXInfo.XMLVersion; }
		
		/// <summary>
		/// Null network data gives an empty array here too, through VBPCIpAddressIF.Wrap.
		/// </summary>
		public VBPCIpAddressIF[] Network(){ return VBPCIpAddressIF.Wrap(vbXInfo.Network); }
		
		public int ConnectedNetwork() { return vbXInfo.ConnectedNetwork; }
		
		public string IP() { return vbXInfo.IP; }
		
		public int Port() { return vbXInfo.Port; }
		
		public string SupportedLanguages() { return vbXInfo.SupportedLanguages; }

		public string Language() { return vbXInfo.Language; }
		
		public string Module(){ return vbXInfo.Module; }
		
		public byte TestStatus() { return vbXInfo.TestStatus; }
	}}
