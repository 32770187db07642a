/*
 * Builds the measurement caps record for a Ranger sensor or a Ranger Station by reusing the
 * vbOnline overload of BuildMeasCapsProxy, which each overload calls with a newly built vbOnline
 * caps response. The fields set from the sensor's or station's own caps and details are assigned
 * after that call, so they replace whatever that overload put there.
 */
using Telveria.Protocol.VBus;

namespace Telveria.Device
{
    /// <summary>
    /// The measurement caps of the Ranger units: a sensor's and a station's hardware and radio link take the
    /// place of the vbOnline's hardware caps
    /// </summary>
    public partial class DeviceTasks
    {
        protected MeasCapsProxyData BuildMeasCapsProxy(VBusGetMeasureCapResponse measCaps, VBusGetSensorCapabilitiesResponse hardwareCaps, VBusGetSensorDetailsResponse details)
        {
            MeasCapsProxyData data = this.BuildMeasCapsProxy(measCaps, new VBusGetvbOnlineCapabilitiesResponse());

            // A sensor reports a single channel count, so it sets both the enabled and the loaded
            // channel counts.
            data.ChannelsEnabled = hardwareCaps.Channels;
            data.ChannelsLoaded = hardwareCaps.Channels;
            data.ZAxisEnabled = hardwareCaps.ZAxis;
            data.XAxisEnabled = hardwareCaps.XAxis;
            data.WOHVEnabled = hardwareCaps.WOHV;
            data.DemodEnabled = hardwareCaps.Demod;

            data.RFChannel = details.RFChannel;
            data.PanID = details.PanID;
            data.MacAddress = details.MACAddressStr;
            data.SleepTimerMs = (int)details.SleepTimer;
            data.SensorSettlingTimeSecs = details.SensorSettlingTime;
            data.CalibrationStatus = details.CalibrationStatus;
            data.LQI = details.LQI;
            return data;
        }

        /// <summary>
        /// A station has no sensor details, so no sleep timer, settling time, calibration status or
        /// LQI is set here.
        /// </summary>
        protected MeasCapsProxyData BuildMeasCapsProxy(VBusGetMeasureCapResponse measCaps, VBusGetRangerStationCapResponse hardwareCaps, VBusGetBaseStationDetailsResponse details)
        {
            VBusGetvbOnlineCapabilitiesResponse stationHardware = new VBusGetvbOnlineCapabilitiesResponse();
            stationHardware.HWEnabled = hardwareCaps.HWEnabled;
            // HWLoaded is set from HWEnabled because the station's caps carry only the one value.
            stationHardware.HWLoaded = hardwareCaps.HWEnabled;
            MeasCapsProxyData data = this.BuildMeasCapsProxy(measCaps, stationHardware);

            data.TotalProcessingChannels = hardwareCaps.TotalProcessingChannels;
            data.TotalDisplayChannels = hardwareCaps.TotalDisplayChannels;

            data.RFChannel = details.RFChannel;
            data.PanID = details.PanID;
            data.MacAddress = details.MACAddressStr;
            return data;
        }
    }
}
