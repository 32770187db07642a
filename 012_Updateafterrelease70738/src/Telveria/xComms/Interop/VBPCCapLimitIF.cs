using System;
using System.Runtime.InteropServices;

using System.Reflection;

namespace Telveria.Protocol.ComIF
{
    #region VBPC Ethernet classes
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
	[ComVisible(true)]
    [ProgId("PortableComms.VBPCCapLimitIF")]
    [Guid("DDDA0293-537E-44c4-9A95-24E87AA17159")]
    public class VBPCCapLimitIF : _VBPCCapLimit
    {
        public void setup(VBPC.VBPCCapLimit xlimit)
        {
        }

        public int mode()
        {
            return 0;
        }

        public int Channels()
        {
            return 0;
        }

        public ushort MaxFFTLines()
        {
            return 0;
        }

        public ushort MaxComplexFFTLines()
        {
            return 0;
        }

        public uint MaxFmax()
        {
            return 0;
        }

        public uint MaxFmaxNoIntegrate()
        {
            return 0;
        }

        public uint MaxNumofSample()
        {
            return 0;
        }

        public ushort MaxDMax()
        {
            return 0;
        }

        public ushort MaxDMaxNoIntegrate()
        {
            return 0;
        }
    }

	[ComVisible(true)]
	[Guid("DDDA0293-537E-44c4-9A95-24E87AA17157")]
    [ProgId("PortableComms.VBPCGetHardwareResponseIF")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class VBPCGetHardwareResponseIF : _VBPCGetHardwareResponse
    {
        private VBPC.VBPCGetHardwareResponse hardware;

        public void setup(VBPC.VBPCGetHardwareResponse xhardware)
        {
        }

        public int ChannelsLoaded(){return 0;}

        public int ChannelsEnabled(){return 0;}

        public int HWLoaded(){return 0;}

        public int HWEnabled() {return 0;}

        public int SRAMLoaded() { return 0; }

        public int SRAMEnabled(){ return 0; }

        public int DRAMLoaded() { return 0; }

        public int DRAMEnabled() { return 0; }
				
		public int StreamMemory() {return 0; }

		public int CountStreamLimits() { return 0; }

        public VBPCCapLimitIF getStreamLimits(int pos)
        {
           return null;
        }

        [DispId(30)]
        public ushort DSPMaxClock() { return 0; }

        [DispId(30)]
        public ushort DSPSiliconRev() { return 0; }
		
		public int ProcessingChannels() {return 0; }
		
		public int DisplayChannels() {return 0; }
    }
	
	[ComVisible(true)]
	[Guid("DDDA0293-537E-44c5-9A95-24E87AA17159")]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[ProgId("PortableComms.VBPCDMaxIF")]
	public class VBPCDMaxIF : _VBPCDMax
	{
		private VBPC.VBPCDMax limit;
		
		public void setup(VBPC.VBPCDMax xlimit)
		{
		}
		
		public int dmax() {return 0; }
		
		public int[] dmin() {return null; }
		
		public int[] dfmax() { return null; }
	}

	[ComVisible(true)]
	[Guid("DDDA0293-537E-44c5-9A95-24E87AA17157")]
    [ProgId("PortableComms.VBPCGetMeasurementResponseIF")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class VBPCGetMeasurementResponseIF : _VBPCGetMeasurementResponse
    {
        private VBPC.VBPCGetMeasurementResponse measure;

        public void setup(VBPC.VBPCGetMeasurementResponse xmeasure)
        {
        }

        public int DomainsSupported() {return 0; }

        public uint[] SampleRates() {return null; }

        public ushort[] FFTLines() {return null; }

        public int countSpectrumLimits() {return 0; }

        public VBPCCapLimitIF getSpectrumLimits(int pos)
        {
            return null;
        }

        public int WindowsSupport() { return 0; }

        public int SpectrumMantissa() { return 0; }

        public int countTimeWaveLimits() { return 0; }

        public VBPCCapLimitIF getTimeWaveLimits(int pos)
        {
			return null;
        }

        public int TimeMantissa() { return 0;}

        public int countDMax() { return 0;}

        public VBPCDMaxIF getDMax(int pos)
        {
			return null;
        }

        public int countDModLimits() {return 0; }

        public VBPCCapLimitIF getDModLimits(int pos)
        {
			return null;
        }

        public int ProcessType() {return 0; }

        public int count6PackLimits() { return 0;}

        public VBPCCapLimitIF get6PackLimits(int pos)
        {
			return null;
        }

        public int PackProcessType() { return 0; }

        public int count6PackDMax() { return 0; }

        public VBPCDMaxIF get6PackDMax(int pos)
        {
			return null;
        }

        public int AvgType() { return 0; }

        public ushort AvgMax() { return 0; }

        public int ChannelCap() { return 0; }

        public int ChannelRange() {return 0; }

        public int MaxIntegrate() {return 0; }

        public int MaxDiffer() { return 0; }

        public int countOrderTrackLimits() {return 0; }

        public VBPCCapLimitIF getOrderTrackLimits(int pos)
        {
			return null;
        }
    }

	[ComVisible(true)]
	[Guid("6D307F6C-5C2A-4bc7-BCBF-BC377A6D9197")]
    [ProgId("PortableComms.VBPCGetStreamDataResponseIF")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class VBPCGetStreamDataResponseIF : _VBPCGetStreamDataResponse
    {
        private VBPC.VBPCGetStreamDataResponse streamData;

        public void setup(VBPC.VBPCGetStreamDataResponse xstreamData)
        {
        }

        [DispId(1)]
        public ushort CurrentHeaderVersion() { return 0; }

        [DispId(2)]
        public string HeaderFile() {return null; }

        [DispId(3)]
        public string DataFile() { return null; }

        [DispId(4)]
        public string TachFile() { return null; }
    }

	#endregion

	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[Guid("B4328B69-BAB9-448c-96DD-D8F1BEAFBECA")]
	[ComVisible(true)]  
    public class VBPCIpAddressIF : _VBPCIpAddress
    {
        public void setup(Telveria.Common.Defines.VBPCIpAddress xipinfo)
        {
        }
        public string AdaptorName() { return null; }
        public byte[] IP() { return null; }
        public byte[] NetMask() { return null; }
        public byte[] Gateway() { return null; }
        public bool DHCP() { return true; }
    }

	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[Guid("5D9DEA21-7634-411b-9134-34793DDA9626")]
	[ComVisible(true)]
	public class vbUnitIF : _vbUnit
	{
		private VBPC.vbUnit unitInfo;
		
		public void setup(VBPC.vbUnit xvbUnitInfo) {
        }
		
		public int Connected(){return 0; }
		
		public int MajorType() { return 0; }
		
		public int MinorType() { return 0; }
		
		public bool DemoType() { return true; }
		
		public bool SimulatorType() { return true; }
		
		public string Vendor() { return null; }
		
		public string SN() { return null; }
		
		public string vbName() { return null; }
		
		public string VersionDate() {return null; }
		
		public string FirmwareVersion() {return null; }
		
		public string HWVersion() {return null; }
		
		public int PacketVersion() { return 0;}
		
		public int VBUSVersion() {return 0;}
		
		public VBPCIpAddressIF[] Network(){return null;}
		
		public int ConnectedNetwork() {return 0; }
		
		public string IP() { return null; }
		
		public int Port() {return 0; }
		
		public string Module() { return null; }
		
		public byte TestStatus() {return 0;}
	}

	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[Guid("70FD84BC-AD78-4b48-9416-3AA04A2CA877")]
	[ComVisible(true)]
	public class vbXIF : IVbXComDevice
	{
		private VBPC.VbDevice vbXInfo;
		
		public void setup(VBPC.VbDevice xvbXInfo)
		{
        }
		
		public int Connected() {return 0; }
		
		public string Vendor() { return null; }
		
		public string SN() { return null; }
		
		public int MajorType() { return 0; }
		
		public int MinorType() {return 0; }

		public bool DemoType() {return true; }

		public bool SimulatorType() {return true; }
		
		public string vbName() {return null; }

		public string DateTime(){return null; }
		
		public string Processor() {return null; }
		
		public string OSVersion() {return null; }
		
		public string SoftwareVersion() {return null; }
		
		public string DBVersion() { return null; }
		
		public string VersionDate() { return null; }
		
		public string HWVersion() { return null; }
		
		public int PacketVersion() { return 0; }
		
		public int VBUSVersion() { return 0; }
		
		public string XMLVersion() { return null; }
		
		public VBPCIpAddressIF[] Network(){return null; }
		
		public int ConnectedNetwork() {return 0; }
		
		public string IP() {return null; }
		
		public int Port() { return 0; }
		
		public string SupportedLanguages() {return null; }

		public string Language() {return null; }
		
		public string Module(){ return null; }
		
		public byte TestStatus() {return 0; }
	}}
