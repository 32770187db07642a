namespace Telveria.Device
{
    using System.Collections.Generic;
    using Telveria.Protocol.VBus;

    /// <summary>
    /// Represents a cache of a device/simulators measurement caps.
    /// </summary>
    public class MeasCapsProxyData
    {
        /// <summary>
        /// Value indicating whether the used device/simulator supports sixpack measurement.
        /// </summary>
        public bool SupportSixPack;

        /// <summary>
        /// Sixpack Max FFT Lines.
        /// </summary>
        public int F6PackMaxFFTLines;

        /// <summary>
        /// Gets or sets the channels the device/simulator enables.
        /// </summary>
        public int TachChannelsEnabled;

        /// <summary>
        /// Gets or sets the channels the device/simulator loads.
        /// </summary>
        public int TachChannelsLoaded;

        /// <summary>
        /// Gets or sets the channels the device/simulator enables.
        /// </summary>
        public int ChannelsEnabled;

        /// <summary>
        /// Gets or sets the channels the device/simulator loads.
        /// </summary>
        public int ChannelsLoaded;

        /// <summary>
        /// Gets or sets the relay blocks the device/simulator enables.
        /// </summary>
        public int RelayBlocksEnabled;

        /// <summary>
        /// Gets or sets the relay blocks the device/simulator loads.
        /// </summary>
        public int RelayBlocksLoaded;

        /// <summary>
        /// Max number of spectrum lines measurable with 2 or more channels.
        /// </summary>
        public int MaxDualChannelFFTLines;

        /// <summary>
        /// Max number of samples measurable with 2 or more channels.
        /// </summary>
        public int MaxDualChannelSamples;

        /// <summary>
        /// Max number of complex spectrum fft lines for dual and quad channel devices.
        /// </summary>
        public int MaxDualChannelComplexFFTLines;

        /// <summary>
        /// Max number of spectrum lines measurable with 1 channels.
        /// </summary>
        public int MaxSingleChannelFFTLines;

        /// <summary>
        /// Max number of complex spectrum fft lines measurable with 1 channel.
        /// </summary>
        public int MaxSingleChannelComplexFFTLines;

        /// <summary>
        /// Max FMax measurable with 1 channel with integrations.
        /// </summary>
        public int MaxSingleChannelFMaxWithIntegrations;

        /// <summary>
        /// Max FMax measurable with 1 channel without integrations.
        /// </summary>
        public int MaxSingleChannelFMaxNoIntegrations;
        
        /// <summary>
        /// Max number of samples measurable with 1 channel.
        /// </summary>
        public int MaxSingleChannelSamples;

        /// <summary>
        /// The Meas Domains settings supported.
        /// </summary>
        public VBusDomainSupport MeasDomainSet;

        /// <summary>
        /// The Meas Window settings supported.
        /// </summary>
        public VBusWindowSupport WindowsSupportedSet;

        /// <summary>
        /// The Meas Process settings supported.
        /// </summary>
        public VBusProcessType ProcessTypeSet;

        /// <summary>
        /// The Meas Average settings supported.
        /// </summary>
        public VBusAverageType AveragingSet;

        /// <summary>
        /// The max number of averages a buffer can be averaged with.
        /// </summary>
        public int MaxAverages;

        /// <summary>
        /// The max number of channels that can be measured simultaneously.
        /// </summary>
        public int MaxSimultaneousChannels;

        /// <summary>
        /// The Channel Capabilities supported.
        /// </summary>
        public VBusChannelCapabilities ChannelProcessCapsSet;

        /// <summary>
        /// The Meas input mode settings supported.
        /// </summary>
        public VBusChannelRange ChannelInputModeSet;

        /// <summary>
        /// The max number of integrators supported.
        /// </summary>
        public int MaxIntegrators;

        /// <summary>
        /// Gets or sets the differentiations allowed.
        /// </summary>
        public int MaxDifferentiators;

        /// <summary>
        /// Get or sets value indicating whether or not Zener option is enabled.
        /// </summary>
        public bool ZenerEnabled;

        /// <summary>
        /// Get or sets value indicating whether or not wiport option is enabled.
        /// </summary>
        public bool WiPortEnabled;

        /// <summary>
        /// Get or sets value indicating whether or not SD storage option is enabled.
        /// </summary>
        public bool SDMemoryCardEnabled;

        /// <summary>
        /// Get or sets value indicating whether or not serial data input option is enabled.
        /// </summary>
        public bool SerialDataInputEnabled;

        /// <summary>
        /// Gets or sets a value indicating sleep timeout.
        /// </summary>
        public int SleepTimerMs;

        /// <summary>
        /// Gets or sets the time, in sec, we should wait after powering on the sacc before taking measurements.
        /// </summary>
        public int SensorSettlingTimeSecs;

        /// <summary>
        /// Device's calibration status
        /// </summary>
        public byte CalibrationStatus;

        /// <summary>
        /// Device's LQI status
        /// </summary>
        public byte LQI;

        /// <summary>
        /// X axis sixpack support
        /// </summary>
        public bool XAxisEnabled;

        /// <summary>
        /// Z axis 
        /// </summary>
        public bool ZAxisEnabled;

        /// <summary>
        /// W support
        /// </summary>
        public bool WOHVEnabled;

        /// <summary>
        /// Demode Support
        /// </summary>
        public bool DemodEnabled;

        /// <summary>
        /// Pan Id
        /// </summary>
        public int PanID;

        /// <summary>
        /// Mac address
        /// </summary>
        public string MacAddress;

        /// <summary>
        /// Channel ID
        /// </summary>
        public byte RFChannel;

        /// <summary>
        /// RealTimeClock support
        /// </summary>
        public bool RealTimeClockEnabled;

        /// <summary>
        /// CH4Enabled byte
        /// </summary>
        public byte HardwareConfigEnabledAsByte;

        /// <summary>
        /// CH4Loaded byte
        /// </summary>
        public byte HardwareConfigLoadedAsByte;

        /// <summary>
        /// TotalProcessingChannels.
        /// </summary>
        public byte TotalProcessingChannels;

        /// <summary>
        /// TotalDisplayChannels.
        /// </summary>
        public byte TotalDisplayChannels;

        /// <summary>
        /// FFFTLines.
        /// </summary>
        public List<uint> FFFTLines = new List<uint>();

        /// <summary>
        /// FFMaxes.
        /// </summary>
        public List<uint> FFMaxes = new List<uint>();

        /// <summary>
        /// DMinMax.
        /// </summary>
        public List<VBusDMax> DMinMax = new List<VBusDMax>();

        /// <summary>
        /// SixPackDMinMax.
        /// </summary>
        public List<VBusDMax> SixPackDMinMax = new List<VBusDMax>();

        public bool SupportsOffline;

        public bool SupportsOrderTracking;

        public bool SupportsModbus;

        public bool SupportsMacom;

        public int MaxSingleChannelFFTLines_OT;
        public int MaxDualChannelFFTLines_OT;
        public int MaxSingleChannelComplexFFTLines_OT;
        public int MaxDualChannelComplexFFTLines_OT;
        public int MaxSingleChannelFmaxWithIntegration_OT;
        public int MaxDualChannelFmaxWithIntegration_OT;
        public int MaxSingleChannelFmaxNoIntegration_OT;
        public int MaxDualChannelFmaxNoIntegration_OT;

        public string DumpOfCSV;
    }
}
