/*
 * Reads a measurement device's identity and capabilities over VBus and keeps its database rows in
 * step with what the device reports. The path depends on whether the unit's serial is already
 * stored. If it is, the device is reached through its stored row. If it isn't, RefreshDevice first
 * resolves the device's address from the network broadcast registry. RefreshDeviceFor then fills
 * the VB row from the device-ID reply and returns the reply as a quoted CSV string, and
 * RefreshCaps reads the capability replies, packs them into a MeasCapsProxyData and syncs the caps
 * row and child tables. Setup must run before any refresh, because each refresh uses the shared
 * _Dal and _helper.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Collections.Specialized;
using System.Text;
using Telveria.Protocol.VBus;
using Telveria.Common.Defines;
using Telveria.Ascent.DAL;
using Telveria.Protocol.VBPC.Network;
using Telveria.Device.Framer;

namespace Telveria.Device
{
    public partial class DeviceTasks : IDisposable
    {
        #region Constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public DeviceTasks()
        {
            // Builds the link-speed timing table used by RefreshDeviceFor, which copies one
            // entry's four values verbatim onto the VB row: WISS devices get the Slow entry and
            // all other types get the Fast entry.
            Dictionary<LinkSpeed, LinkSpeedEntry> dict = new Dictionary<LinkSpeed, LinkSpeedEntry>();
            dict.Add(LinkSpeed.Fast, new LinkSpeedEntry()
            {
                BETWEEN_CHARS_TIMEOUT = 0.0002,
                PACKET_LATENCY = 0.01,
                PREAMBLE_LATENCY = 2,
                CONNECT_TIMEOUT = 4
            });
            dict.Add(LinkSpeed.Medium, new LinkSpeedEntry()
            {
                BETWEEN_CHARS_TIMEOUT = 0.0002,
                PACKET_LATENCY = 0.1,
                PREAMBLE_LATENCY = 6,
                CONNECT_TIMEOUT = 6
            });
            dict.Add(LinkSpeed.Slow, new LinkSpeedEntry()
            {
                BETWEEN_CHARS_TIMEOUT = 0.0042,
                PACKET_LATENCY = 8,
                PREAMBLE_LATENCY = 15,
                CONNECT_TIMEOUT = 15
            });

            // Assigned only here, so every instance starts with the same three entries;
            // LinkSpeed.Custom has no entry, so indexing LinkSpeeds with it would throw
            // KeyNotFoundException.
            LinkSpeeds = dict;
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Added to each FMAX_CODE in DoSyncFMaxes; with 0, the first reported FMax gets code 0.
        /// </summary>
        private const int DEFAULT_FMAX_INDEX_OFFSET = 0;
        /// <summary>
        /// Ranger FMax codes start at 2, so a Ranger's three reported FMaxes get codes 2, 3 and 4
        /// instead of 0, 1 and 2.
        /// </summary>
        private const int RANGER_FMAX_INDEX_OFFSET = 2;
        /// <summary>
        /// Message of the exception thrown whenever a VBus Send returns null.
        /// </summary>
        private const string SNoResponse = @"No response from device";

        /// <summary>
        /// Set only by Setup and used by every refresh and sync method, including
        /// LockGet/LockRelease and Execute, so it must not be null when those run.
        /// </summary>
        private AscentDALIF _Dal;
        /// <summary>
        /// Builds the VBus connection objects, either from a stored VB row or from an address and
        /// device ID.
        /// </summary>
        private VBusHelperDB _helper;

        /// <summary>
        /// Always replaces the helper with a new VBusHelperDB, discarding any one set earlier.
        /// </summary>
        public void Setup(AscentDALIF DAL)
        {
            _Dal = DAL;
            _helper = new VBusHelperDB();
        }

        /// <summary>
        /// Lets the caller share a helper; a null helper falls back to a new VBusHelperDB, so
        /// _helper is never null after either Setup overload.
        /// </summary>
        public void Setup(AscentDALIF DAL, VBusHelperDB helper)
        {
            _helper = helper;
            _Dal = DAL;
            if (_helper == null)
            { _helper = new VBusHelperDB(); }
        }

        /// <summary>
        /// Holds nothing to release; each VBus connection is disposed inside the method that builds
        /// it.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Stored as its int value in VB.LINK_SPEED, so Slow is saved as 1 and Fast as 3.
        /// </summary>
        private enum LinkSpeed
        {
            Slow = 1,
            Medium = 2,
            Fast = 3,
            Custom = 0
        }

        /// <summary>
        /// Four timing values that RefreshDeviceFor copies one-to-one onto the VB columns of the
        /// same names.
        /// </summary>
        private struct LinkSpeedEntry
        {
            public double BETWEEN_CHARS_TIMEOUT;
            public double PACKET_LATENCY;
            public double PREAMBLE_LATENCY;
            public double CONNECT_TIMEOUT;
        }

        /// <summary>
        /// Keyed by link speed; filled once by the constructor and only read afterwards.
        /// </summary>
        private Dictionary<LinkSpeed, LinkSpeedEntry> LinkSpeeds;

        /// <summary>FuncEqualityComparer allows creating a comparer without having to create a class.</summary>
        /// <typeparam name="T">Any Type.  This will be the type that the comparer will be run against, such as Customer.</typeparam> 
        public class FuncEqualityComparer<T> : IEqualityComparer<T>
        {
            /// <summary>
            /// Decides equality for Except in the DoSync methods; it compares key columns and
            /// ignores object identity.
            /// </summary>
            private readonly Func<T, T, bool> predicate;
            /// <summary>
            /// Optional; when null, GetHashCode falls back to the object's own hash. Except looks
            /// items up by hash first, so two items the predicate calls equal must also hash alike,
            /// or they are treated as different.
            /// </summary>
            private readonly Func<T, int> hash;

            /// <summary>
            /// Without a hash function, types that don't override GetHashCode hash by instance, so
            /// separately created objects would rarely be matched by Except.
            /// </summary>
            public FuncEqualityComparer(Func<T, T, bool> predicate)
            {
                this.predicate = predicate;
                this.hash = null;
            }
            public FuncEqualityComparer(Func<T, T, bool> predicate, Func<T, int> hash)
            {
                this.predicate = predicate;
                this.hash = hash;
            }

            public bool Equals(T x, T y)
            {
                return predicate(x, y);
            }

            /// <summary>
            /// With no hash function, a null obj throws NullReferenceException from
            /// obj.GetHashCode().
            /// </summary>
            public int GetHashCode(T obj)
            {
                if (hash != null)
                    return hash(obj);
                else
                    return obj.GetHashCode();
            }
        }
        #endregion

        #region Device Refresh
        /// <summary>
        /// Returns false only when the serial is neither stored nor found by the broadcast lookup;
        /// a silent device or a serial mismatch throws instead, and a completed refresh returns
        /// true.
        /// </summary>
        public bool RefreshDevice(int unitSN, out string csvDump) 
        {
            // FirstOrDefault yields null when no VB row has this serial, which selects the
            // address-lookup path below.
            VB vb = _Dal.Execute(() => _Dal.DAL.VB.Where(x => x.VB_SERIAL_NUMBER == unitSN).FirstOrDefault());
            int deviceid = 0;
            csvDump = null;

            if (vb == null)
            {
                // An unstored unit is found on the network by serial; for a WISS unit deviceid
                // becomes the serial, and for other types it stays 0.
                string vbAddress = ResolveDeviceAddress(unitSN, out deviceid);
                if (vbAddress == null)
                    return false;

                // Takes its own DAL lock, so none is taken here.
                return RefreshDeviceFromAddress(vbAddress, deviceid, out csvDump);
            }
            else
            {
                // The using block disposes the connection after the refresh, including when
                // RefreshDeviceFor throws.
                using (VBus theDevice = _helper.BuildVBus(vb, _Dal))
                {
                    // the bulk tasks' threads share the DAL: the VB row is changed and saved under its lock
                    _Dal.LockGet();
                    try
                    {
                        // The row already exists, so RefreshDeviceFor compares its serial with the
                        // one the device reports and throws if they differ.
                        return RefreshDeviceFor(theDevice, vb.ADDRESS, ref vb, out csvDump);
                    }
                    finally
                    {
                        _Dal.LockRelease();
                    }
                }
            }
        } 

        /// <summary>
        /// Refreshes whatever device answers at the address. Starting with a null VB makes
        /// RefreshDeviceFor load or create the row for the serial the device reports.
        /// </summary>
        public bool RefreshDeviceFromAddress(string address, int deviceID, out string csvDump)
        {
            using (VBus theDevice = _helper.BuildVBus(address, deviceID))
            {
                VB vb = null;
                _Dal.LockGet();
                try
                {
                    // vb is passed by ref, so after the call it holds the loaded or created row,
                    // though this method doesn't return it.
                    return RefreshDeviceFor(theDevice, address, ref vb, out csvDump);
                }
                finally
                {
                    _Dal.LockRelease();
                }
            }
        }

        /// <summary>
        /// Refreshes the capability tables of a stored unit. cslDump stays empty unless GetMeasCaps
        /// fills it, and GetMeasCaps fills it only for devices that are neither Ranger nor Ranger
        /// station.
        /// </summary>
        public bool RefreshCaps(int unitSN, out string cslDump)
        {
            cslDump = string.Empty;
            VB theVB = _Dal.Execute(() => (from x in _Dal.DAL.VB where x.VB_SERIAL_NUMBER == unitSN select x).First());
            if (theVB == null)
                return false;

            // Talks to the device outside any DAL lock. GetMeasCaps only locks while reading the
            // row, and its exceptions propagate to the caller.
            MeasCapsProxyData theMeasCaps = GetMeasCaps(unitSN, out cslDump);

            // the rows are changed and saved under the DAL's lock (shared by the bulk tasks' threads)
            return _Dal.Execute(() => UpdateMeasCaps(theVB, theMeasCaps));
        }

        #endregion

        #region Private Helpers
        /// <summary>
        /// Returns the stored row for the serial or a new VB from VB.CreateVB. RefreshDeviceFor
        /// fills the new row and hands it to _Dal.Update.
        /// </summary>
        private VB LoadVBFor(int unitSN)
        {
            VB vb = _Dal.Execute(() => _Dal.DAL.VB.Where(x => x.VB_SERIAL_NUMBER == unitSN).FirstOrDefault());
            if (vb == null)
            {
                vb = VB.CreateVB(unitSN);
            }
            return vb;
        }

        /// <summary>
        /// Resolves a serial to an "IP:Port" address string through the broadcast registry, or
        /// returns null when no unit answers to that serial.
        /// </summary>
        private string ResolveDeviceAddress(int unitSN, out int deviceid)
        {
            deviceid = 0;
            // The registry is keyed by the decimal text of the serial.
            Telveria.Protocol.VBPC.vbUnit unit = Telveria.Protocol.VBPC.Network.VBPCBroadcastIF.Get(unitSN.ToString());
            if (unit == null)
                return null;

            // WISS units are addressed by device ID, so the serial doubles as the ID; all other
            // types keep 0.
            if (unit.MajorType == InstrumentTypeMajor.WISS)
                deviceid = unitSN;

            return unit == null ? null : unit.IP + ":" + unit.Port.ToString();
        }

        /// <summary>
        /// Refreshes the device to the latest status.
        /// </summary>
        /// <param name="address">Device Address</param>
        /// <param name="csvDump">Output csv dump</param>
        /// <returns></returns>
        private bool RefreshDeviceFor(VBus v, string address, ref VB vb, out string csvDump)
        {
            // Replaced by the device-ID reply's CSV form before it is read, so this empty
            // collection is never serialised.
            NameValueCollection vMeasCaps = new NameValueCollection();
            VBusError vBusErr;

            VBusEntity response;
            // The device-ID request is sent first because every later step depends on the serial,
            // module code and firmware fields in its reply; only a null reply counts as failure
            // here.
            response = v.Send(new VBusReadDeviceID(), VBusType.VBUS_SEND_READ_DEVICE_ID, out vBusErr); //Retreive Device ID

            csvDump = null;
            if (response == null)
                throw new Exception(SNoResponse);

            // A null row means the caller didn't know the serial, so the row is loaded or created
            // for the serial the device reports. A row passed in must match that serial, or the
            // refresh stops before anything is written.
            if (vb == null)
            {
                vb = LoadVBFor((int)((VBusReadDeviceIDResponse)response).Serial);
            }
            else
            {
                if (vb.VB_SERIAL_NUMBER != ((VBusReadDeviceIDResponse)response).Serial)
                    throw new Exception("Serial numbers do not match");
            }

            //Ok...let's figure some things out.
            VBusReadDeviceIDResponse devResponse = (VBusReadDeviceIDResponse)response;
            // Serialised into csvDump only after the row has been updated.
            vMeasCaps = devResponse.ToCSV((ushort)v.VBusVersion);

            // Major, minor and extra types all come from the same Module field; they pick the link
            // speed, sensor path and online feature flags below.
            InstrumentTypeMajor instType = DecodeInstrumentType.DetermineTypeMajor(devResponse.Module);
            InstrumentTypeMinor minorType = DecodeInstrumentType.DetermineTypeMinor(devResponse.Module);
            InstrumentTypeExtra extraType = DecodeInstrumentType.DetermineTypeExtra(devResponse.Module);

            // WISS rows keep their ADDRESS. Other rows take the address that was used; StartsWith
            // with ignoreCase true matches "COM3" as well as "com3", and those serial-port rows
            // get baud rate 115200.
            if (instType != InstrumentTypeMajor.WISS)
            {
                vb.ADDRESS = address;
                if (address.StartsWith("com", true, null))
                    vb.BAUD_RATE = 115200;
            }
            vb.VB_TYPE = (int)instType;
            vb.VB_SUBTYPE = (int)minorType;
            vb.ISDEMO = (extraType == InstrumentTypeExtra.Demo).ToBoolDB();
            vb.FIRMWARE_MAJOR = (int)((VBusReadDeviceIDResponse)response).FirmwareVersionMajor;
            vb.FIRMWARE_MINOR = (int)((VBusReadDeviceIDResponse)response).FirmwareVersionMinor;
            // Major is printed as is, while minor and build are padded to two digits: firmware 2,
            // minor 8, build 4 gives "2.08.04".
            vb.PROFLASH_VERSION = "" + devResponse.FirmwareVersionMajor.ToString() + '.' + devResponse.FirmwareVersionMinor.ToString("D2") + '.' + devResponse.FirmwareVersionBuild.ToString("D2");
            vb.TACHO_IMPLIES_PHASE = false.ToBoolDB();

            //SUPPORTS_FMIN and SUPPORTS_ORDERS should always be true for the Ranger. Otherwise, false in all other circumstances.
            vb.SUPPORTS_FMIN = (instType == InstrumentTypeMajor.Ranger).ToBoolDB();
            vb.SUPPORTS_ORDERS = (instType == InstrumentTypeMajor.Ranger).ToBoolDB();

            // Protocol versions below 14 use header version 2; for example, 13 gives 2 and 14
            // gives 3.
            vb.ONLINE_HEADER_VERSION = devResponse.VBusProtocol < 14 ? 2 : 3;
            vb.ONLINE_DATA_PROTOCOL = (int)devResponse.VBusProtocol;
            // Quick scan is enabled only for Ranger devices whose minor type isn't Base; scheduled
            // mode covers Ranger, Bachmann and WISS.
            vb.ONLINE_ENABLE_QUICKSCAN = (instType == InstrumentTypeMajor.Ranger && minorType != InstrumentTypeMinor.Base).ToBoolDB();
            vb.ONLINE_ENABLE_SCHEDULED = (instType == InstrumentTypeMajor.Ranger || instType == InstrumentTypeMajor.Bachmann || instType == InstrumentTypeMajor.WISS).ToBoolDB();
            vb.ONLINE_ENABLE_WISS_PASSTHROUGH = (instType == InstrumentTypeMajor.Bachmann).ToBoolDB();
            vb.ONLINE_ENABLE_WOHV = (instType == InstrumentTypeMajor.WISS).ToBoolDB();
            vb.ONLINE_ENABLED = true.ToBoolDB();

            LinkSpeedEntry linkSpeedEntry;
            // WISS units get the Slow timings, their serial as DEVICE_ID, and extra fields from a
            // sensor-details request; all other types get Fast timings and DEVICE_ID 0.
            if (instType == InstrumentTypeMajor.WISS)
            {
                vb.DEVICE_ID = (int)devResponse.Serial;
                linkSpeedEntry = LinkSpeeds[LinkSpeed.Slow];
                vb.LINK_SPEED = (int)LinkSpeed.Slow;

                // Existing rows keep their sensor; only a row without one gets the default
                // accelerometer.
                if (vb.SENSOR == null)
                    vb.SENSOR = EnsureSensorDefaultAccel();

                // A null reply throws; a non-null reply of another type would throw
                // InvalidCastException at this cast.
                VBusGetSensorDetailsResponse sensorDetails = (VBusGetSensorDetailsResponse)v.Send(new VBusGetSensorDetails(), VBusType.VBUS_SEND_GET_SENSOR_DETAILS, out vBusErr);
                if (sensorDetails == null)
                    throw new Exception(SNoResponse);

                vb.RF_CHANNEL = (int)sensorDetails.RFChannel;
                // Takes the serial of a VB row already stored with this address; the WISS row's
                // own ADDRESS isn't set by this method. First() throws InvalidOperationException
                // when no row has the address, which ends the refresh before Update.
                vb.SS_VB_SERIAL_NUMBER = (from x in _Dal.DAL.VB where x.ADDRESS == address select x.VB_SERIAL_NUMBER).First();
                vb.SS_MAC_ADDRESS = sensorDetails.MACAddressStr;
                vb.SS_SLEEP_TIMER = (int)sensorDetails.SleepTimer;
                vb.SS_SETTLING_TIME = (int)sensorDetails.SensorSettlingTime;
                vb.SS_CALIBRATION_STATUS = (int)sensorDetails.CalibrationStatus;
            }
            else
            {
                vb.DEVICE_ID = 0;
                linkSpeedEntry = LinkSpeeds[LinkSpeed.Fast];
                vb.LINK_SPEED = (int)LinkSpeed.Fast;

                //Make sure in the case of refresh vb, there is a sensor DB.....it should be there first time from creation.
                if (vb.SENSOR == null)
                    vb.SENSOR = EnsureSensorDefaultAccel();
            }

            // Timings are overwritten on every refresh, so any values edited on the row are
            // replaced by the table entry.
            vb.BETWEEN_CHARS_TIMEOUT = linkSpeedEntry.BETWEEN_CHARS_TIMEOUT;
            vb.PACKET_LATENCY = linkSpeedEntry.PACKET_LATENCY;
            vb.PREAMBLE_LATENCY = linkSpeedEntry.PREAMBLE_LATENCY;
            vb.CONNECT_TIMEOUT = linkSpeedEntry.CONNECT_TIMEOUT;

            vb.HARDWARE_VERSION = (int)devResponse.HardwareVersion;

            // The row is saved before csvDump is built, so a caller that gets true has both the
            // saved row and the dump.
            _Dal.Update(vb);
            csvDump = NameValueCollectionToString(vMeasCaps);
            return true;
        }

        /// <summary>
        /// Writes the caps row first, then the FFT-size and FMax lists, then the DMin, DMax and
        /// DFMax lists. Ranger and Bachmann keep every reported FFT size and FMax; other types drop
        /// those above their single-channel limits. Only Ranger FMax codes are offset. Failures
        /// throw, so the result is always true.
        /// </summary>
        private bool UpdateMeasCaps(VB parent, MeasCapsProxyData data)
        {
            DoSyncCaps(parent, data);
            if (parent.IsRanger())
            {
                DoSyncFFTSizes(parent, data, true);
                DoSyncFMaxes(parent, data, true, RANGER_FMAX_INDEX_OFFSET);
            }
            else if (parent.IsBachmann())
            {
                DoSyncFFTSizes(parent, data, true);
                DoSyncFMaxes(parent, data, true, DEFAULT_FMAX_INDEX_OFFSET);
            }
            else
            {
                DoSyncFFTSizes(parent, data, false);
                DoSyncFMaxes(parent, data, false, DEFAULT_FMAX_INDEX_OFFSET);
            }
            DoSyncDMins(parent, data);
            DoSyncDMaxes(parent, data);
            DoSyncDFMaxes(parent, data);
            return true;
        }

        /// <summary>
        /// Maps a measurement-caps reply and a vbOnline hardware-caps reply onto one
        /// MeasCapsProxyData. Fields that neither reply feeds keep MeasCapsProxyData's initial
        /// values.
        /// </summary>
        protected MeasCapsProxyData BuildMeasCapsProxy(VBusGetMeasureCapResponse measCaps, VBusGetvbOnlineCapabilitiesResponse hardwareCaps)
        {
            MeasCapsProxyData data = new MeasCapsProxyData();

            data.FFFTLines = measCaps.FFTLines;
            // Each sample rate becomes an FMax by dividing by 2.56 and truncating: 2560 gives
            // 1000, and 1000.9 truncates to 1000.
            data.FFMaxes = measCaps.FSamples.ConvertAll<uint>(x => (uint)(x / 2.56));
            data.MeasDomainSet = measCaps.DomainsSupported;
            data.WindowsSupportedSet = measCaps.WindowsSupport;
            data.ProcessTypeSet = measCaps.ProcessType;
            data.AveragingSet = measCaps.AvgType;
            data.ChannelProcessCapsSet = measCaps.ChannelCapabilities;
            data.ChannelInputModeSet = measCaps.ChannelRange;
            data.MaxAverages = measCaps.AvgMax;
            data.MaxIntegrators = measCaps.MaxIntegrate;
            data.MaxDifferentiators = measCaps.MaxDiffer;
            // Sample limits come from the first limit entry for one channel and the first for two
            // channels.
            data.MaxSingleChannelSamples = (int)measCaps.TimeWaveLimits.Where(x => x.Channels == 1).FirstOrDefault().MaxNumofSample;
            data.MaxDualChannelSamples = (int)measCaps.TimeWaveLimits.Where(x => x.Channels == 2).FirstOrDefault().MaxNumofSample;
            // Spectrum limits are read only when the BasebandFFT bit is set. Otherwise
            // MaxSimultaneousChannels and the FFT-line limits keep their initial values, and
            // DoSyncCaps copies those onward.
            if ((measCaps.DomainsSupported & DomainSupported.BasebandFFT) != 0)
            {
                data.MaxSimultaneousChannels = measCaps.SpectrumLimits.Max(x => x.Channels);
                data.MaxSingleChannelFFTLines = measCaps.SpectrumLimits.Where(x => x.Channels == 1).FirstOrDefault().MaxFFTLines;
                data.MaxSingleChannelComplexFFTLines = measCaps.SpectrumLimits.Where(x => x.Channels == 1).FirstOrDefault().MaxComplexFFTLines;
                data.MaxSingleChannelFMaxWithIntegrations = (int)measCaps.SpectrumLimits.Where(x => x.Channels == 1).FirstOrDefault().MaxFmax;
                data.MaxSingleChannelFMaxNoIntegrations = (int)measCaps.SpectrumLimits.Where(x => x.Channels == 1).FirstOrDefault().MaxFmaxNoIntegrate;
                data.MaxDualChannelFFTLines = measCaps.SpectrumLimits.Where(x => x.Channels == 2).FirstOrDefault().MaxFFTLines;
                data.MaxDualChannelComplexFFTLines = measCaps.SpectrumLimits.Where(x => x.Channels == 2).FirstOrDefault().MaxComplexFFTLines;
            }
            // Order-tracking limits are read only when the OrderTracked bit is set, using the same
            // one- and two-channel lookup as the spectrum limits.
            if ((measCaps.DomainsSupported & DomainSupported.OrderTracked) != 0)
            {
                data.MaxSingleChannelFFTLines_OT = measCaps.OrderTrackingLimits.Where(x => x.Channels == 1).FirstOrDefault().MaxFFTLines;
                data.MaxSingleChannelComplexFFTLines_OT = measCaps.OrderTrackingLimits.Where(x => x.Channels == 1).FirstOrDefault().MaxComplexFFTLines;
                data.MaxSingleChannelFmaxWithIntegration_OT = measCaps.OrderTrackingLimits.Where(x => x.Channels == 1).FirstOrDefault().MaxFFTLines;
                data.MaxSingleChannelFmaxNoIntegration_OT = (int)measCaps.OrderTrackingLimits.Where(x => x.Channels == 1).FirstOrDefault().MaxFmaxNoIntegrate;
                data.MaxDualChannelFFTLines_OT = measCaps.OrderTrackingLimits.Where(x => x.Channels == 2).FirstOrDefault().MaxFFTLines;
                data.MaxDualChannelComplexFFTLines_OT = measCaps.OrderTrackingLimits.Where(x => x.Channels == 2).FirstOrDefault().MaxComplexFFTLines;
                data.MaxDualChannelFmaxWithIntegration_OT = measCaps.OrderTrackingLimits.Where(x => x.Channels == 2).FirstOrDefault().MaxFFTLines;
                data.MaxDualChannelFmaxNoIntegration_OT = (int)measCaps.OrderTrackingLimits.Where(x => x.Channels == 2).FirstOrDefault().MaxFmaxNoIntegrate;
            }

            // DMinMax and SixPackDMinMax feed DoSyncDMins, DoSyncDMaxes and DoSyncDFMaxes, where
            // the list position becomes the DMAX_INDEX.
            data.DMinMax = measCaps.DMax.ToList();
            data.SixPackDMinMax = measCaps.Pack6DMax.ToList();

            // Each hardware flag is one bit of HWEnabled: 0x02 WiPort, 0x04 clock, 0x08 SD card,
            // 0x10 Zener and 0x20 serial input. HWEnabled 0x14 sets Zener and clock and clears the
            // rest.
            data.ZenerEnabled = ((int)hardwareCaps.HWEnabled & 0x10) != 0 ? true : false;
            data.WiPortEnabled = ((int)hardwareCaps.HWEnabled & 0x02) != 0 ? true : false;
            data.SDMemoryCardEnabled = ((int)hardwareCaps.HWEnabled & 0x08) != 0 ? true : false;
            data.SerialDataInputEnabled = ((int)hardwareCaps.HWEnabled & 0x20) != 0 ? true : false;
            data.RealTimeClockEnabled = ((int)hardwareCaps.HWEnabled & 0x04) != 0 ? true : false;

            data.TachChannelsEnabled = hardwareCaps.TachEnabled;
            data.TachChannelsLoaded = hardwareCaps.TachLoaded;
            data.ChannelsEnabled = hardwareCaps.ChannelsEnabled;
            data.ChannelsLoaded = hardwareCaps.ChannelsLoaded;
            data.RelayBlocksEnabled = hardwareCaps.RelaysLEDEnabled;
            data.RelayBlocksLoaded = hardwareCaps.RelaysLEDLoaded;
            // The cast to byte keeps only the low eight bits of each hardware mask.
            data.HardwareConfigEnabledAsByte = (byte)hardwareCaps.HWEnabled;
            data.HardwareConfigLoadedAsByte = (byte)hardwareCaps.HWLoaded;

            return data;
        }

        /// <summary>
        /// Reads the row under the DAL lock, then talks to the device without the lock. The device
        /// type decides which hardware request follows the measurement-caps request and which
        /// BuildMeasCapsProxy overload is used.
        /// </summary>
        protected MeasCapsProxyData GetMeasCaps(int unitSN, out string CSVDump)
        {
            VB vb = null;
            _Dal.LockGet();
            try
            {
                vb = _Dal.DAL.VB.Where(x => x.VB_SERIAL_NUMBER == unitSN).FirstOrDefault();
            }
            finally
            {
                _Dal.LockRelease();
            }

            // Built outside a using block; the finally clause below disposes it on every exit
            // path.
            VBus theDevice = _helper.BuildVBus(vb, _Dal);
            try
            {
                VBusGetMeasureCapResponse response;
                NameValueCollection vMeasCaps;
                VBusError e;
                response = (VBusGetMeasureCapResponse)theDevice.Send(new VBusGetMeasureCap(), VBusType.VBUS_SEND_GET_MEASCAP, out e);

                // Assigned before any branch so every return has a value; only the last branch
                // replaces it with the serialised reply.
                CSVDump = string.Empty;

                if (response == null)
                    throw new Exception(SNoResponse);

                //Got something to report. So Send back to caller
                vMeasCaps = response.ToCSV((ushort)theDevice.VBusVersion);

                // Ranger devices report hardware through sensor-capability and sensor-detail
                // requests. Each must answer before the proxy is built.
                if (vb.IsRanger())
                {
                    VBusGetSensorCapabilitiesResponse hardwareCaps = (VBusGetSensorCapabilitiesResponse)theDevice.Send(new VBusGetSensorCapabilities(), VBusType.VBUS_SEND_GET_SENSOR_CAPABILITIES, out e);
                    if (hardwareCaps == null)
                        throw new Exception(SNoResponse);

                    VBusGetSensorDetailsResponse hardwareDetails = (VBusGetSensorDetailsResponse)theDevice.Send(new VBusGetSensorDetails(), VBusType.VBUS_SEND_GET_SENSOR_DETAILS, out e);
                    if (hardwareDetails == null)
                        throw new Exception(SNoResponse);

                    return this.BuildMeasCapsProxy(response, hardwareCaps, hardwareDetails);
                }
                else if (vb.IsRangerStation())
                {
                    // Ranger stations use their own capability and base-station detail requests,
                    // with the same null-reply rule.
                    VBusGetRangerStationCapResponse hardwareCaps = (VBusGetRangerStationCapResponse)theDevice.Send(new VBusGetRangerStationCap(), VBusType.VBUS_SEND_GET_RSTATION_CAPABILITIES, out e);
                    if (hardwareCaps == null)
                        throw new Exception(SNoResponse);

                    VBusGetBaseStationDetailsResponse hardwareDetails = (VBusGetBaseStationDetailsResponse)theDevice.Send(new VBusGetBaseStationDetails(), VBusType.VBUS_SEND_GET_BASESTATION_DETAILS, out e);
                    if (hardwareDetails == null)
                        throw new Exception(SNoResponse);

                    return BuildMeasCapsProxy(response, hardwareCaps, hardwareDetails);
                }
                else
                {

                    // All other devices report hardware through the vbOnline capabilities request,
                    // which matches the two-argument BuildMeasCapsProxy above.
                    VBusGetvbOnlineCapabilitiesResponse hardwareCaps = (VBusGetvbOnlineCapabilitiesResponse)theDevice.Send(new VBusGetvbOnlineCapabilities(), VBusType.VBUS_SEND_GET_VBONLINE_CAPABILITIES, out e);
                    if (hardwareCaps == null)
                        throw new Exception(SNoResponse);

                    CSVDump = NameValueCollectionToString(vMeasCaps);
                    return this.BuildMeasCapsProxy(response, hardwareCaps);
                }
            }
            finally
            {
                // Dispose runs even when a reply is null or a cast throws, so the connection never
                // outlives the call.
                if (theDevice != null)
                    theDevice.Dispose();
            }
        }

        /// <summary>
        /// Diffs FFT sizes: rows stored for the unit are compared by lines and size code with those
        /// the device reports. Stored rows the device no longer reports are deleted, and new
        /// reported rows are added.
        /// </summary>
        private void DoSyncFFTSizes(VB parent, MeasCapsProxyData data, bool IgnoreLimit)
        {
            // The serial is left out of the comparison because both sides are already limited to
            // this unit.
            var equality = new FuncEqualityComparer<FFT_SIZE_IN_VB>(
                (a, b) => a.LINES == b.LINES && a.FFT_SIZE_CODE == b.FFT_SIZE_CODE,
                (a) => a.LINES.GetHashCode() ^ a.FFT_SIZE_CODE.GetHashCode());

            var indb = _Dal.Execute(() =>
                _Dal.DAL.FFT_SIZE_IN_VB.Where(x => x.VB_SERIAL_NUMBER == parent.VB_SERIAL_NUMBER).ToList());
            // A code is the entry's position in the full reported list, so skipped entries leave
            // gaps. Lines [1, 400, 800, 1600] with limit 800 give (400, code 1) and (800, code 2);
            // 1 is always skipped and 1600 exceeds the limit.
            var fromvb = data.FFFTLines.Where(x => x != 1 && (IgnoreLimit || x <= data.MaxSingleChannelFFTLines)).Select((x) =>
                new FFT_SIZE_IN_VB()
                {
                    VB_SERIAL_NUMBER = parent.VB_SERIAL_NUMBER,
                    FFT_SIZE_CODE = data.FFFTLines.IndexOf(x),
                    LINES = (int)x
                }).ToList();

            // A row whose code or lines changed is deleted and added again rather than updated in
            // place, because both columns are part of the key.
            var toDelete = indb.Except(fromvb, equality).ToList();
            var toAdd = fromvb.Except(indb, equality).ToList();

            if (toDelete.Count > 0)
            { _Dal.Delete(toDelete); }
            if (toAdd.Count > 0)
            {
                // New rows are linked to the parent row before being added; rows already in the
                // database are left untouched.
                toAdd.ForEach(x => x.VB = parent);
                _Dal.Add(toAdd.ToArray());
            }
        }

        /// <summary>
        /// Same diff for FMaxes, keyed by rate and code. Codes are list positions plus the offset:
        /// [500, 1000, 2000] on a Ranger gives codes 2, 3 and 4. Elsewhere, with limit 1000 and the
        /// limit applied, it gives 500 with code 0 and 1000 with code 1.
        /// </summary>
        private void DoSyncFMaxes(VB parent, MeasCapsProxyData data, bool IgnoreLimit, int offset)
        {
            var equality = new FuncEqualityComparer<FMAX_IN_VB>(
                (a, b) => a.RATE_IN_HZ == b.RATE_IN_HZ && a.FMAX_CODE == b.FMAX_CODE,
                (a) => a.RATE_IN_HZ.GetHashCode() ^ a.FMAX_CODE.GetHashCode());

            var indb = _Dal.Execute( () =>
                _Dal.DAL.FMAX_IN_VB.Where(x => x.VB_SERIAL_NUMBER == parent.VB_SERIAL_NUMBER).ToList());
            var fromvb = data.FFMaxes.Where(x => IgnoreLimit || x <= data.MaxSingleChannelFMaxNoIntegrations).Select((x) =>
                new FMAX_IN_VB()
                {
                    VB_SERIAL_NUMBER = parent.VB_SERIAL_NUMBER,
                    FMAX_CODE = data.FFMaxes.IndexOf(x) + offset,
                    RATE_IN_HZ = (int)x
                }).ToList();

            var toDelete = indb.Except(fromvb, equality).ToList();
            var toAdd = fromvb.Except(indb, equality).ToList();

            if (toDelete.Count > 0)
            { _Dal.Delete(toDelete); }
            if (toAdd.Count > 0)
            {
                toAdd.ForEach(x => x.VB = parent);
                _Dal.Add(toAdd.ToArray());
            }
        }

        /// <summary>
        /// Flattens the nested DMin lists into rows keyed by DMax position, DMin position and
        /// frequency, then diffs them against the stored rows.
        /// </summary>
        private void DoSyncDMins(VB parent, MeasCapsProxyData data)
        {
            var equality = new FuncEqualityComparer<DMIN_IN_VB>(
                (a, b) => a.DMAX_INDEX == b.DMAX_INDEX && a.DMIN_HZ == b.DMIN_HZ && a.DMIN_INDEX == b.DMIN_INDEX,
                (a) => a.DMAX_INDEX.GetHashCode() ^ a.DMIN_HZ.GetHashCode() ^ a.DMIN_INDEX.GetHashCode());

            var indb = _Dal.Execute(() =>
                _Dal.DAL.DMIN_IN_VB.Where(x => x.VB_SERIAL_NUMBER == parent.VB_SERIAL_NUMBER).ToList());
            var fromVB = new List<DMIN_IN_VB>();
            for (int i = 0; i < data.DMinMax.Count; i++)
            {
                for (int j = 0; j < data.DMinMax[i].DMin.Count; j++)
                {
                    fromVB.Add(new DMIN_IN_VB()
                    {
                        VB_SERIAL_NUMBER = parent.VB_SERIAL_NUMBER,
                        DMAX_INDEX = i,
                        DMIN_INDEX = j,
                        DMIN_HZ = (int)data.DMinMax[i].DMin[j]
                    });
                }
            }

            // Six-pack groups are numbered after the regular ones: with three regular groups, the
            // first six-pack group gets DMAX_INDEX 3. Without the SixPack bit, no six-pack rows
            // are built, so any stored ones are deleted.
            if ((data.MeasDomainSet & DomainSupported.SixPack) != 0)
            {
                int sixpackStart = data.DMinMax.Count;
                for (int i = 0; i < data.SixPackDMinMax.Count; i++)
                {
                    for (int j = 0; j < data.SixPackDMinMax[i].DMin.Count; j++)
                    {
                        fromVB.Add(new DMIN_IN_VB()
                        {
                            VB_SERIAL_NUMBER = parent.VB_SERIAL_NUMBER,
                            DMAX_INDEX = i + sixpackStart,
                            DMIN_INDEX = j,
                            DMIN_HZ = (int)data.SixPackDMinMax[i].DMin[j]
                        });
                    }
                }
            }

            var toDelete = indb.Except(fromVB, equality).ToList();
            var toAdd = fromVB.Except(indb, equality).ToList();

            if (toDelete.Count > 0)
            { _Dal.Delete(toDelete); }
            if (toAdd.Count > 0)
            {
                toAdd.ForEach(x => x.VB = parent);
                _Dal.Add(toAdd.ToArray());
            }
        }

        /// <summary>
        /// One row per DMax group; IS_SIXPACK marks six-pack groups "T" and regular ones "F". It is
        /// part of the key, so a group moving between kinds is replaced.
        /// </summary>
        private void DoSyncDMaxes(VB parent, MeasCapsProxyData data)
        {
            var equality = new FuncEqualityComparer<DMAX_IN_VB>(
                (a, b) => a.DMAX_INDEX == b.DMAX_INDEX && a.DMAX_HZ == b.DMAX_HZ && a.IS_SIXPACK == b.IS_SIXPACK,
                (a) => a.DMAX_INDEX.GetHashCode() ^ a.DMAX_HZ.GetHashCode() ^ a.IS_SIXPACK.GetHashCode());

            var indb = _Dal.Execute(() => _Dal.DAL.DMAX_IN_VB.Where(x => x.VB_SERIAL_NUMBER == parent.VB_SERIAL_NUMBER).ToList());

            var fromVB = new List<DMAX_IN_VB>();
            for (int i = 0; i < data.DMinMax.Count; i++)
            {
                fromVB.Add(new DMAX_IN_VB()
                {
                    VB_SERIAL_NUMBER = parent.VB_SERIAL_NUMBER,
                    DMAX_INDEX = i,
                    DMAX_HZ = (int)data.DMinMax[i].DMax,
                    IS_SIXPACK = "F"
                });
            }

            if ((data.MeasDomainSet & DomainSupported.SixPack) != 0)
            {
                // Six-pack groups continue the numbering after the regular groups, matching
                // DoSyncDMins and DoSyncDFMaxes.
                int sixpackStart = data.DMinMax.Count;
                for (int i = 0; i < data.SixPackDMinMax.Count; i++)
                {
                    fromVB.Add(new DMAX_IN_VB()
                    {
                        VB_SERIAL_NUMBER = parent.VB_SERIAL_NUMBER,
                        DMAX_INDEX = i + sixpackStart,
                        DMAX_HZ = (int)data.SixPackDMinMax[i].DMax,
                        IS_SIXPACK = "T"
                    });
                }
            }

            var toDelete = indb.Except(fromVB, equality).ToList();
            var toAdd = fromVB.Except(indb, equality).ToList();

            if (toDelete.Count > 0)
            {
                _Dal.Delete(toDelete);
            }
            if (toAdd.Count > 0)
            {
                toAdd.ForEach(x => x.VB = parent);
                _Dal.Add(toAdd.ToArray());
            }
        }

        /// <summary>
        /// Rows are keyed by group position, DFMax position and FMax code. The codes are the
        /// device's values as reported, with no offset, unlike DoSyncFMaxes.
        /// </summary>
        private void DoSyncDFMaxes(VB parent, MeasCapsProxyData data)
        {
            var equality = new FuncEqualityComparer<DFMAX_IN_VB>(
                (a, b) => a.DMAX_INDEX == b.DMAX_INDEX && a.DFMAX_INDEX == b.DFMAX_INDEX && a.FMAX_CODE == b.FMAX_CODE,
                (a) => a.DMAX_INDEX.GetHashCode() ^ a.DFMAX_INDEX.GetHashCode() ^ a.FMAX_CODE.GetHashCode());

            var indb = _Dal.Execute(() =>
                _Dal.DAL.DFMAX_IN_VB.Where(x => x.VB_SERIAL_NUMBER == parent.VB_SERIAL_NUMBER).ToList());
            var fromVB = new List<DFMAX_IN_VB>();
            for (int i = 0; i < data.DMinMax.Count; i++)
            {
                for (int j = 0; j < data.DMinMax[i].DFMax.Count; j++)
                {
                    fromVB.Add(new DFMAX_IN_VB()
                    {
                        VB_SERIAL_NUMBER = parent.VB_SERIAL_NUMBER,
                        DFMAX_INDEX = j,
                        DMAX_INDEX = i,
                        FMAX_CODE = (int)data.DMinMax[i].DFMax[j]
                    });
                }
            }

            if ((data.MeasDomainSet & DomainSupported.SixPack) != 0)
            {
                int sixpackStart = data.DMinMax.Count;
                for (int i = 0; i < data.SixPackDMinMax.Count; i++)
                {
                    for (int j = 0; j < data.SixPackDMinMax[i].DFMax.Count; j++)
                    {
                        fromVB.Add(new DFMAX_IN_VB()
                        {
                            VB_SERIAL_NUMBER = parent.VB_SERIAL_NUMBER,
                            DMAX_INDEX = i + sixpackStart,
                            DFMAX_INDEX = j,
                            FMAX_CODE = (int)data.SixPackDMinMax[i].DFMax[j]
                        });
                    }
                }
            }

            var toDelete = indb.Except(fromVB, equality).ToList();
            var toAdd = fromVB.Except(indb, equality).ToList();

            if (toDelete.Count > 0)
            { _Dal.Delete(toDelete); }
            if (toAdd.Count > 0)
            {
                toAdd.ForEach(x => x.VB = parent);
                _Dal.Add(toAdd.ToArray());
            }
        }

        /// <summary>
        /// Returns the default-site sensor with DB 1 and ID 1, creating and adding a 100 mV/g
        /// accelerometer when none exists. RefreshDeviceFor calls it while already holding the DAL
        /// lock.
        /// </summary>
        private SENSOR EnsureSensorDefaultAccel()
        {
            var iseqTrue = true.ToBoolDB();
            var iseqFalse = false.ToBoolDB();

            var selStmnt = (from x in _Dal.DAL.SENSOR
                            where
                                x.SENSOR_SITE == MiscDBConsts.DEFAULT_SITE
                                && x.SENSOR_DB == 1
                                && x.SENSOR_ID == 1
                                select x).FirstOrDefault();

            if (selStmnt == null)
            {
                selStmnt = new SENSOR()
                {
                    SENSOR_SITE = MiscDBConsts.DEFAULT_SITE,
                    SENSOR_DB = 1,
                    SENSOR_ID = 1,
                    SENSOR_TYPE = 1,
                    NAME = "Accel 100mV/g",
                    SENSITIVITY = 100.0,
                    DC_OFFSET = 0.0,
                    AC_COUPLED = iseqTrue,
                    FOUR_TWENTY_MA = iseqFalse,
                    SENSOR_OPC = iseqFalse,
                    SENSOR_SDI = iseqFalse,
                    SETTLING_TIME = 3,
                    DRIVE_CURRENT = iseqTrue,
                    USE_AUTO_SETTLING = iseqTrue
                };

                _Dal.Add(selStmnt);
            }
            return selStmnt;
        }

        /// <summary>
        /// Looks for a writable ±10 V DC sensor in percent units. The query is split in two: the
        /// first part filters in the database, and after ToList the remaining conditions, including
        /// the GetEngUnit comparison, are checked in memory.
        /// </summary>
        private SENSOR EnsureSensorDefaultBachmannDC()
        {
            var trueString = true.ToBoolDB();
            var falseString = false.ToBoolDB();
            SENSOR theSensor = _Dal.Execute(() =>
            {
                return (from x in _Dal.DAL.SENSOR
                        where
                            x.SENSOR_TYPE == -1
                            && x.AC_COUPLED == falseString
                            && x.FOUR_TWENTY_MA == null
                            && x.SENSOR_OPC == null
                            && x.SETTLING_TIME == 3
                            && x.DRIVE_CURRENT == falseString
                            && x.USE_AUTO_SETTLING == trueString
                            && x.BIAS_VOLTAGE_TYPE == null
                            && x.SUPPORTED_DEVICE_TYPES == default(int?)
                        select x).ToList().Where(x => (
                                x.READ_ONLY != trueString
                                && x.SENSITIVITY == 1000
                                && x.DC_OFFSET == 0
                                && x.ENG_UNIT_TYPE == _Dal.GetEngUnit(EngineeringUnits.pct)
                                && x.VOLTAGE_RANGE == 0
                                ))
                    .FirstOrDefault();
            });

            // default(SENSOR) is null for this class, so this branch runs when no stored sensor
            // passes both filters.
            if (theSensor == default(SENSOR))
            {
                theSensor = new SENSOR()
                {
                    SENSOR_SITE = MiscDBConsts.DEFAULT_SITE,
                    NAME = "Voltage +/-10V",
                    SENSOR_DB = 1,
                    SENSOR_TYPE = -1,
                    SENSITIVITY = 1000,
                    DC_OFFSET = 0,
                    AC_COUPLED = false.ToBoolDB(),
                    SETTLING_TIME = 3,
                    VOLTAGE_RANGE = 0,
                    DRIVE_CURRENT = false.ToBoolDB(),
                    ENG_UNIT_TYPE = _Dal.GetEngUnit(EngineeringUnits.pct),
                    USE_AUTO_SETTLING = true.ToBoolDB(),
                    READ_ONLY = false.ToBoolDB(),
                };
                // The new sensor gets its ID from GenID before it is added.
                theSensor.SENSOR_ID = _Dal.GenID(theSensor);
                _Dal.Add(theSensor);
            }
            return theSensor;
        }

        /// <summary>
        /// Diffs channels by number alone: a device with 4 enabled channels yields channels 1 to 4,
        /// so stored channels 5 and 6 are deleted. Channels that are kept keep their existing
        /// sensor and description.
        /// </summary>
        private void DoSyncChannels(VB parent, MeasCapsProxyData data)
        {
            var equality = new FuncEqualityComparer<ONLINE_CHANNEL>(
                  (a, b) => a.CHANNEL_NUMBER == b.CHANNEL_NUMBER,
                  (a) => a.CHANNEL_NUMBER.GetHashCode());

            var indb = _Dal.Execute(() => (from x in _Dal.DAL.ONLINE_CHANNEL
                                           where x.VB.VB_SERIAL_NUMBER == parent.VB_SERIAL_NUMBER
                                           select x).ToList());

            List<ONLINE_CHANNEL> fromDevice = new List<ONLINE_CHANNEL>();
            for (int i = 0; i < data.ChannelsEnabled; i++)
            {
                fromDevice.Add(new ONLINE_CHANNEL()
                {
                    DESCRIPTION = null,
                    CHANNEL_NUMBER = i + 1,
                });
            }

            var toDelete = indb.Except(fromDevice, equality).ToList();
            var toAdd = fromDevice.Except(indb, equality).ToList();

            if (toDelete.Count > 0)
                _Dal.Delete(toDelete);
            if (toAdd.Count > 0)
            {
                // Each new channel is linked to its parent and given the default accelerometer
                // inside Execute, before the batch is added.
                toAdd.ForEach(x => _Dal.Execute(() => { x.VB = parent;
                                                        x.SENSOR = EnsureSensorDefaultAccel(); }));

                _Dal.Add(toAdd.ToArray());
            }
        }

        /// <summary>
        /// Loads the unit's caps row or creates one, then overwrites every column from the proxy,
        /// so a column keeps nothing from its earlier value.
        /// </summary>
        private void DoSyncCaps(VB parent, MeasCapsProxyData data)
        {
            VB_ONLINE_CAPS caps = null;
            caps = _Dal.Execute(() =>
                _Dal.DAL.VB_ONLINE_CAPS.Where(x => x.VB_SERIAL_NUMBER == parent.VB_SERIAL_NUMBER).FirstOrDefault());
            if (caps == null)
                caps = VB_ONLINE_CAPS.CreateVB_ONLINE_CAPS(parent.VB_SERIAL_NUMBER);

            caps.DATA_CHANNELS = data.ChannelsEnabled;
            caps.TACH_CHANNELS = data.TachChannelsEnabled;
            caps.LED_BLOCKS = data.RelayBlocksEnabled;

            caps.MAX_FFT_LINES_DCH = data.MaxDualChannelFFTLines;
            caps.MAX_FFT_LINES = data.MaxSingleChannelFFTLines;
            caps.MAX_FFT_LINES_DCH_COMPLEX = data.MaxDualChannelComplexFFTLines;
            caps.MAX_FFT_LINES_COMPLEX = data.MaxSingleChannelComplexFFTLines;

            // Each flag is the domain set ANDed with one MeasureDomains bit. It is zero when the
            // domain is unsupported and the bit's value otherwise, and the int overload of
            // ToBoolDB converts it.
            caps.RPM_ONLY_SUPPORTED = ((int)data.MeasDomainSet & (int)MeasureDomains.RPMOnly).ToBoolDB();
            caps.BASEBAND_TIME_SUPPORTED = ((int)data.MeasDomainSet & (int)MeasureDomains.Asynchron).ToBoolDB();
            caps.BASEBAND_FFT_SUPPORTED = ((int)data.MeasDomainSet & (int)MeasureDomains.BasebandFFT).ToBoolDB();
            caps.DEMOD_TIME_SUPPORTED = ((int)data.MeasDomainSet & (int)MeasureDomains.Demodulation).ToBoolDB();
            caps.DEMOD_FFT_SUPPORTED = ((int)data.MeasDomainSet & (int)MeasureDomains.DemodSpectrum).ToBoolDB();
            caps.SIX_PACK_SUPPORTED = ((int)data.MeasDomainSet & (int)MeasureDomains.SixPack).ToBoolDB();
            caps.OFFLINE_MODE_SUPPORTED = ((int)data.MeasDomainSet & (int)MeasureDomains.DataLogger).ToBoolDB();
            caps.ORDER_TRACKED_SUPPORTED = ((int)data.MeasDomainSet & (int)MeasureDomains.OrderTracked).ToBoolDB();
            caps.MODBUS_SUPPORTED = ((int)data.MeasDomainSet & (int)MeasureDomains.Modbus).ToBoolDB();
            caps.MACOM_SUPPORTED = ((int)data.MeasDomainSet & (int)MeasureDomains.Macom).ToBoolDB();

            caps.OT_MAX_FFT_LINES = data.MaxSingleChannelFFTLines_OT;
            caps.OT_MAX_FFT_LINES_DCH = data.MaxDualChannelFFTLines_OT;
            caps.OT_MAX_FFT_LINES_COMPLEX = data.MaxSingleChannelComplexFFTLines_OT;
            caps.OT_MAX_FFT_LINES_DCH_COMPLEX = data.MaxDualChannelComplexFFTLines_OT;
            caps.OT_MAX_FMAX = data.MaxSingleChannelFmaxNoIntegration_OT;

            caps.WIN_HANNING_SUPPORTED = ((int)data.WindowsSupportedSet & (int)WindowType.HANNING).ToBoolDB();
            caps.WIN_RECT_SUPPORTED = ((int)data.WindowsSupportedSet & (int)WindowType.RECTANGLE).ToBoolDB();
            caps.WIN_FLAT_TOP_SUPPORTED = ((int)data.WindowsSupportedSet & (int)WindowType.FLATTOP).ToBoolDB();
            caps.WIN_BLACKMAN_SUPPORTED = ((int)data.WindowsSupportedSet & (int)WindowType.BLACKMAN).ToBoolDB();

            caps.PT_ORIGINAL_SUPPORTED = ((int)data.ProcessTypeSet & (int)ProcessType.ORIGINAL).ToBoolDB();
            caps.PT_SQ_ENV_SUPPORTED = ((int)data.ProcessTypeSet & (int)ProcessType.SQENVELOPE).ToBoolDB();
            caps.PT_ENV_4_SUPPORTED = ((int)data.ProcessTypeSet & (int)ProcessType.FOURENVELOPE).ToBoolDB();
            caps.PT_ENV_8_SUPPORTED = ((int)data.ProcessTypeSet & (int)ProcessType.EIGHTENVELOPE).ToBoolDB();
            caps.PT_PEAKVUE_SUPPORTED = ((int)data.ProcessTypeSet & (int)ProcessType.PEAKVUE).ToBoolDB();

            caps.MAX_SAMPLES = data.MaxSingleChannelSamples;
            caps.MAX_SAMPLES_DUAL_CHANNEL = data.MaxDualChannelSamples;

            caps.AVE_LINEAR_SUPPORTED = ((int)data.AveragingSet & (int)AveragingType.LINEAR_AVERAGING).ToBoolDB();
            caps.AVE_EXP_SUPPORTED = ((int)data.AveragingSet & (int)AveragingType.EXPONENTIAL_AVERAGING).ToBoolDB();
            caps.AVE_PEAKHOLD_SUPPORTED = ((int)data.AveragingSet & (int)AveragingType.PEAK_HOLD_AVERAGING).ToBoolDB();
            caps.AVE_POWER2_SUPPORTED = ((int)data.AveragingSet & (int)AveragingType.MULTIPLIES_OF_2_AVERAGING).ToBoolDB();
            caps.MAX_AVERAGES = data.MaxAverages;

            // When MaxSimultaneousChannels is 0, which happens when no spectrum limits were read,
            // both flags are false.
            caps.SINGLE_CHANNEL_ONLY = (data.MaxSimultaneousChannels == 1).ToBoolDB();
            caps.DUAL_CHANNEL = (data.MaxSimultaneousChannels > 1).ToBoolDB(); ;

            caps.MAX_INTEGRATORS = data.MaxIntegrators;
            caps.MAX_DIFFERENTIATORS = data.MaxDifferentiators;

            caps.ZENER_SUPPORTED = data.ZenerEnabled.ToBoolDB();
            caps.WIPORT_SUPPORTED = data.WiPortEnabled.ToBoolDB();
            caps.SDCARD_SUPPORTED = data.SDMemoryCardEnabled.ToBoolDB();
            caps.REAL_TIME_CLOCK = data.RealTimeClockEnabled.ToBoolDB();
            caps.SDI_CHANNEL_SUPPORTED = data.SerialDataInputEnabled.ToBoolDB();

            // Sensor-axis, WOHV and demod flags, and the totals below, aren't set by the
            // two-argument BuildMeasCapsProxy, so for those devices they keep the proxy's initial
            // values.
            caps.SS_Z_AXIS_SUPPORTED = data.ZAxisEnabled.ToBoolDB();
            caps.SS_H_AXIS_SUPPORTED = data.XAxisEnabled.ToBoolDB();
            caps.SS_WOHV_SUPPORTED = data.WOHVEnabled.ToBoolDB();
            caps.SS_DEMOD_SUPPORTED = data.DemodEnabled.ToBoolDB();

            caps.TOTAL_PROCESSING_CHANNELS = (int)data.TotalProcessingChannels;
            caps.TOTAL_DISPLAY_CHANNELS = (int)data.TotalDisplayChannels;
            caps.SIXPACK_MAX_FFT_LINES = data.F6PackMaxFFTLines;

            // Bit 0x10 of the channel input-mode set decides FOUR_TWENTY_SUPPORTED.
            caps.FOUR_TWENTY_SUPPORTED = ((int)data.ChannelInputModeSet & 0x10).ToBoolDB();
            caps.AUTO_SETTLE_DETECT = ((int)data.ChannelProcessCapsSet & (int)InputConditioning.AUTO_DETECT_SENSOR).ToBoolDB();
            // Rows with VB_TYPE 1 always report average-value support; other types take it from
            // the AverageValue domain bit.
            if (parent.VB_TYPE == 1)
                caps.AVERAGE_VALUE_SUPPORTED = ((true).ToBoolDB());
            else
                caps.AVERAGE_VALUE_SUPPORTED = ((int)data.MeasDomainSet & (int)MeasureDomains.AverageValue).ToBoolDB();

            // The caps row goes through _Dal.Add whether it was loaded or newly created.
            _Dal.Add(caps);
        }
        #endregion

        /// <summary>
        /// Joins the names of the mappings whose key bits are set in flagSet: flagSet 5 with keys
        /// 1, 2 and 4 named A, B and C gives "A,C". Both flagSet and each key are unboxed to int.
        /// </summary>
        private string GetEnumItems<T>(object flagSet, List<KeyValuePair<object, string>> mappings)
        {
            T[] enumItems = (T[])Enum.GetValues(typeof(T));
            StringBuilder result = new StringBuilder();

            mappings.ForEach(x =>
            {
                if (((int)flagSet & (int)x.Key) != 0)
                    result.Append(x.Value + ",");
            });

            return result.ToString().TrimEnd(',');
        }

        /// <summary>
        /// Writes each non-empty entry as a quoted "key = value" pair, separated by commas: a=1 and
        /// c=3 give "a = 1","c = 3" with each pair quoted. For a key with several values, the
        /// indexer returns them already comma-joined.
        /// </summary>
        public static string NameValueCollectionToString(NameValueCollection values)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < values.Count; i++)
            {
                // Entries with null or empty values are left out entirely, key included.
                if (!string.IsNullOrEmpty(values[i]))
                {
                    if (i != 0)
                        sb.Append(',');
                    sb.Append('"' + values.Keys[i] + " = " + values[i] + '"');
                }
            }
            return sb.ToString();
        }
    }
}
