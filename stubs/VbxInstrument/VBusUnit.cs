// Stand-in for the VBus instruments, which can't be had here: vbOnline (and vbOnline 16 / Bachmann), Ranger Station
// and the Ranger sensors linked to a station. Each vbOnline or station listens on 127.0.0.1 on a port of its own (as
// its XPort serial/TCP bridge would) and answers VBus through the project's own classes (Telveria.Protocol.VBus:
// framing, entities); a station passes the packets for its sensors (device = the sensor's serial number) on to them.
// Their XPorts answer VBPCBroadcastIF's discovery query on the vbX's UDP port with that address.
// A unit's state lives in memory for the run: firmware version (a flashed image carries it in its first three
// bytes; a shorter one leaves the unit in its boot loader, answering BAD_CRC), recording, power-up count.
//   --vbus MODULE:SN[:MAJOR.MINOR.BUILD[:HARDWARE]]   MODULE vbOnline, vbonline16, bachmann, rangerstation, or
//                                                      ranger (a sensor of the station given before it)
// prints "<MODULE> U<sn> VBus tcp <port>" for each vbOnline and station once it listens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Telveria.Common.Defines;
using Telveria.Common.Network;
using Telveria.Protocol.VBus;
using Telveria.Protocol.VBus.Header;

namespace VbxInstrument
{
    public class VBusUnit
    {
        public static readonly List<VBusUnit> Units = new List<VBusUnit>();

        public readonly object SyncRoot = new object();
        public VBusReadDeviceIDResponse Identity = new VBusReadDeviceIDResponse();
        public InstrumentTypeMajor Major;
        public bool Recording = true;
        public bool BootLoader;
        public byte[] Firmware;
        public readonly List<VBusUnit> Sensors = new List<VBusUnit>();
        TcpListener _Tcp;

        /// <summary>a unit from its --vbus option (a sensor joins the last station)</summary>
        public static VBusUnit Option(string value)
        {
            string[] parts = value.Split(':');
            VBusUnit unit = new VBusUnit();
            string module = parts[0].ToLowerInvariant();
            unit.Major = module == "rangerstation" ? InstrumentTypeMajor.RangerStation
                : module == "ranger" ? InstrumentTypeMajor.Ranger : InstrumentTypeMajor.vbOnline;
            InstrumentTypeMinor minor = module == "vbonline16" ? InstrumentTypeMinor.vbOnline16
                : module == "bachmann" ? InstrumentTypeMinor.vbBachmann : InstrumentTypeMinor.vbCommon;
            unit.Identity.Vendor = "Telveria";
            unit.Identity.Module = parts[0];
            unit.Identity.DeviceType = (int)unit.Major | ((int)minor << 8);
            unit.Identity.Serial = Convert.ToUInt32(parts[1]);
            string[] version = (parts.Length > 2 ? parts[2] : "2.8.3").Split('.');
            unit.Identity.FirmwareVersionMajor = Convert.ToByte(version[0]);
            unit.Identity.FirmwareVersionMinor = Convert.ToByte(version[1]);
            unit.Identity.FirmwareVersionBuild = Convert.ToByte(version[2]);
            unit.Identity.HardwareVersion = Convert.ToUInt16(parts.Length > 3 ? parts[3] : "3");
            unit.Identity.VBusProtocol = 14;
            unit.Identity.PowerCounter = 1;
            unit.Identity.Date = "2016-07-07";

            if (unit.Major == InstrumentTypeMajor.Ranger)
            {
                VBusUnit station = Units.FindLast(u => u.Major == InstrumentTypeMajor.RangerStation);
                if (station == null) throw new ArgumentException("a ranger needs a rangerstation before it");
                station.Sensors.Add(unit);
            }
            else
            {
                Units.Add(unit);
            }
            return unit;
        }

        public int TcpPort
        {
            get { return ((IPEndPoint)_Tcp.LocalEndpoint).Port; }
        }

        /// <summary>
        /// its XPort's answer to the discovery query (00 00 00 F6): 00 00 00 F7, then at the offsets of UnitDefines
        /// the address and port it listens on for each network (most significant byte first) and the serial
        /// link's baud rate (least significant first)
        /// </summary>
        public byte[] XPortReply()
        {
            byte[] reply = new byte[UnitDefines.D_XP_Baudrate + 4];
            reply[3] = 0xF7;
            for (int network = 0; network < UnitDefines.MAX_NETWORKS; network++)
            {
                IPAddress.Loopback.GetAddressBytes().CopyTo(reply, UnitDefines.D_XP_IPLAddress + network * 4);
                reply[UnitDefines.D_XP_PortNumber + network * 2] = (byte)(TcpPort >> 8);
                reply[UnitDefines.D_XP_PortNumber + network * 2 + 1] = (byte)TcpPort;
            }
            BitConverter.GetBytes(115200).CopyTo(reply, UnitDefines.D_XP_Baudrate);
            return reply;
        }

        public void Start()
        {
            _Tcp = new TcpListener(IPAddress.Loopback, 0);
            _Tcp.Start();
            Thread thread = new Thread(AcceptLoop);
            thread.IsBackground = true;
            thread.Start();
        }

        void AcceptLoop()
        {
            while (true)
            {
                Socket socket = _Tcp.AcceptSocket();
                Thread thread = new Thread(delegate() { Serve(new NetTransportSocket(socket)); });
                thread.IsBackground = true;
                thread.Start();
            }
        }

        // one connection: answers each packet until the other side closes it
        void Serve(NetTransport transport)
        {
            try
            {
                while (true)
                {
                    vbus_error code;
                    string error;
                    VBusPacket request = VBusPacket.Read(transport, -1, out code, out error);
                    VBusEntity answer;
                    if (request == null)
                    {
                        if (code != vbus_error.VBUS_ERR_BAD_CRC) break;
                        request = new VBusPacket();
                        answer = new VBusError(code, error);
                    }
                    else if (request.Device == uint.MaxValue && request.Command == VBusType.ReadDeviceID
                        && (request.Serial == 0 || request.Serial == this.Identity.Serial))
                    {
                        // a poll of the sensors: each answers with its device ID, then the unit itself
                        foreach (VBusUnit sensor in this.Sensors)
                        {
                            request.Device = sensor.Identity.Serial;
                            transport.SendData(Response(request, sensor.Identity).Encode());
                        }
                        request.Device = 0;
                        answer = this.Identity;
                    }
                    else
                    {
                        answer = this.Answer(request);
                    }
                    transport.SendData(Response(request, answer).Encode());
                }
            }
            catch (Exception)
            {
            }
            transport.Close();
        }

        static VBusPacket Response(VBusPacket request, VBusEntity answer)
        {
            VBusPacket response = new VBusPacket();
            response.PacketType = request.PacketType;
            response.VBusVersion = request.VBusVersion;
            response.Serial = request.Serial;
            response.Device = request.Device;
            response.Command = answer.Type == VBusType.Error ? VBusType.Error : request.Command;
            response.Response = true;
            response.Data = answer.ToBytes();
            return response;
        }

        /// <summary>
        /// the answer to a VBus packet that a vbX passes on through its VBus port (VBUSWrapper): from the unit
        /// with the packet's serial number; null when no unit is attached
        /// </summary>
        public static byte[] Relay(byte[] packet)
        {
            vbus_error code;
            string error;
            VBusPacket request = VBusPacket.Read(new NetTransportData(packet), 0, out code, out error);
            if (request == null) return Response(new VBusPacket(), new VBusError(code, error)).Encode();
            VBusUnit unit = Units.Find(u => request.Serial == 0 || u.Identity.Serial == request.Serial);
            if (unit == null) return null;
            lock (unit.SyncRoot) return Response(request, unit.Answer(request)).Encode();
        }

        // the unit the packet is for: this one, or the sensor behind it
        VBusEntity Answer(VBusPacket request)
        {
            VBusUnit target = this;
            if (request.Device != 0)
            {
                target = this.Sensors.Find(s => s.Identity.Serial == request.Device);
                if (target == null)
                    return new VBusError(vbus_error.VBUS_ERR_WRONG_DEVICE, "no sensor " + request.Device + " on station " + this.Identity.Serial);
            }
            if (request.Serial != 0 && request.Serial != target.Identity.Serial)
                return new VBusError(vbus_error.VBUS_ERR_WRONG_DEVICE, "unit " + target.Identity.Serial + " is not " + request.Serial);

            VBusEntity command = VBusEntity.CreateEntity(request.Command, false, request.Data);
            lock (target.SyncRoot)
            {
                VBusEntity answer = command == null ? null : target.Run(command);
                return answer ?? new VBusError(vbus_error.VBUS_ERR_UNKNOWN_COMMAND, target.Identity.Module + " does not answer " + request.Command);
            }
        }

        VBusEntity Run(VBusEntity command)
        {
            bool sensor = this.Major == InstrumentTypeMajor.Ranger;
            bool station = this.Major == InstrumentTypeMajor.RangerStation;
            bool online = !sensor && !station;

            if (this.BootLoader && !(command is VBusProFlash))
                return new VBusError(vbus_error.VBUS_ERR_BAD_CRC, "boot loader: the firmware's CRC is bad");

            if (command is VBusReadDeviceID)
                return this.Identity;
            if (command is VBusReset)
            {
                this.Recording = false;
                this.Identity.PowerCounter++;
                VBusResetResponse reset = new VBusResetResponse();
                reset.Seconds = 3;
                return reset;
            }
            if (command is VBusAbortRecording)
            {
                this.Recording = false;
                return new VBusAbortRecordingResponse();
            }
            if (command is VBusProFlash && !sensor)
            {
                this.Firmware = ((VBusProFlash)command).Data;
                this.BootLoader = this.Firmware.Length < 3;
                if (!this.BootLoader)
                {
                    this.Identity.FirmwareVersionMajor = this.Firmware[0];
                    this.Identity.FirmwareVersionMinor = this.Firmware[1];
                    this.Identity.FirmwareVersionBuild = this.Firmware[2];
                }
                this.Recording = false;
                this.Identity.PowerCounter++;
                VBusProFlashResponse flash = new VBusProFlashResponse();
                flash.NumSeconds = 1;
                return flash;
            }
            if (command is VBusProflashSensor && sensor)
            {
                VBusProflashSensorResponse flash = new VBusProflashSensorResponse();
                flash.NextPacketWaitTime = 1;
                return flash;
            }
            if (command is VBusGetMeasureCap)
                return this.MeasureCaps();
            if (command is VBusGetvbOnlineCapabilities && online)
            {
                VBusGetvbOnlineCapabilitiesResponse caps = new VBusGetvbOnlineCapabilitiesResponse();
                caps.HWEnabled = caps.HWLoaded = 0x04 | 0x08 | 0x10;        // clock, SD card, Zener
                caps.ChannelsEnabled = caps.ChannelsLoaded = (byte)(this.Identity.Module.ToLowerInvariant() == "vbonline16" ? 16 : 8);
                caps.TachEnabled = caps.TachLoaded = 2;
                caps.RelaysLEDEnabled = caps.RelaysLEDLoaded = 1;
                return caps;
            }
            if (command is VBusGetSensorCapabilities && sensor)
            {
                VBusGetSensorCapabilitiesResponse caps = new VBusGetSensorCapabilitiesResponse();
                caps.Channels = 3;
                caps.ZAxis = caps.XAxis = caps.Demod = true;
                return caps;
            }
            if (command is VBusGetSensorDetails && sensor)
            {
                VBusGetSensorDetailsResponse details = new VBusGetSensorDetailsResponse();
                details.RFChannel = 15;
                details.PanID = 0x1234;
                details.MACAddress = BitConverter.GetBytes(this.Identity.Serial | 0x0013A20000000000UL);
                details.SleepTimer = 60000;
                details.SensorSettlingTime = 3;
                details.CalibrationStatus = 1;
                details.LQI = 200;
                return details;
            }
            if (command is VBusGetRangerStationCap && station)
            {
                VBusGetRangerStationCapResponse caps = new VBusGetRangerStationCapResponse();
                caps.HWEnabled = 0x04 | 0x08;
                caps.TotalProcessingChannels = (byte)(this.Sensors.Count * 3);
                caps.TotalDisplayChannels = 4;
                return caps;
            }
            if (command is VBusGetBaseStationDetails && station)
            {
                VBusGetBaseStationDetailsResponse details = new VBusGetBaseStationDetailsResponse();
                details.RFChannel = 15;
                details.PanID = 0x1234;
                details.MACAddress = BitConverter.GetBytes(this.Identity.Serial | 0x0013A20000000000UL);
                return details;
            }
            return null;
        }

        // what the unit measures: a vbOnline spectra, time waveforms, demodulation, order tracking and six-packs;
        // a Ranger sensor and station spectra and time waveforms
        VBusGetMeasureCapResponse MeasureCaps()
        {
            bool ranger = this.Major != InstrumentTypeMajor.vbOnline;
            VBusGetMeasureCapResponse caps = new VBusGetMeasureCapResponse();
            caps.FFTLines.AddRange(new uint[] { 1, 100, 200, 400, 800, 1600, 3200 });
            caps.FSamples.AddRange(new uint[] { 256, 512, 1280, 2560, 5120, 12800 });
            caps.DomainsSupported = VBusDomainSupport.Rpm | VBusDomainSupport.Time | VBusDomainSupport.Frequency;
            if (!ranger)
                caps.DomainsSupported |= VBusDomainSupport.DemodTime | VBusDomainSupport.DemodFrequency | VBusDomainSupport.SixPack
                    | VBusDomainSupport.OrderTracking | VBusDomainSupport.OfflineRecording;
            caps.WindowsSupport = VBusWindowSupport.Hanning | VBusWindowSupport.Rectangular | VBusWindowSupport.FlatTop;
            caps.ProcessType = VBusProcessType.Original | VBusProcessType.Squared;
            caps.PackProcessType = VBusProcessType.Original;
            caps.AvgType = VBusAverageType.Linear | VBusAverageType.Exponential | VBusAverageType.PeakHold;
            caps.ChannelCapabilities = VBusChannelCapabilities.AutoSettling;
            caps.ChannelRange = VBusChannelRange.Volts | VBusChannelRange.Current;
            caps.AvgMax = 255;
            caps.MaxIntegrate = 2;
            caps.MaxDiffer = 1;
            for (byte channels = 1; channels <= 2; channels++)
            {
                caps.TimeWaveLimits.Add(Limit(channels, 0, 0, (uint)(65536 / channels)));
                caps.SpectrumLimits.Add(Limit(channels, (ushort)(3200 / channels), 5000, 0));
                if (!ranger)
                {
                    caps.OrderTrackingLimits.Add(Limit(channels, (ushort)(1600 / channels), 2000, 0));
                    caps.x6PackLimits.Add(Limit(channels, 800, 1000, 0));
                }
            }
            caps.DMax.Add(DMax(1000, new uint[] { 100, 200 }, new uint[] { 50, 100, 200 }));
            if (!ranger)
            {
                caps.DMax.Add(DMax(5000, new uint[] { 500, 1000 }, new uint[] { 200, 500 }));
                caps.Pack6DMax.Add(DMax(2000, new uint[] { 250 }, new uint[] { 100 }));
            }
            return caps;
        }

        static CapLimit Limit(byte channels, ushort lines, uint fmax, uint samples)
        {
            CapLimit limit = new CapLimit();
            limit.Channels = channels;
            limit.MaxFFTLines = lines;
            limit.MaxComplexFFTLines = (ushort)(lines / 2);
            limit.MaxFmax = fmax;
            limit.MaxFmaxNoIntegrate = fmax * 2;
            limit.MaxNumofSample = samples;
            limit.MaxDMax = (ushort)(fmax / 2);
            limit.MaxDMaxNoIntegrate = (ushort)fmax;
            return limit;
        }

        static VBusDMax DMax(uint dmax, uint[] dmins, uint[] dfmaxes)
        {
            VBusDMax x = new VBusDMax();
            x.DMax = dmax;
            x.DMin.AddRange(dmins);
            x.DFMax.AddRange(dfmaxes);
            return x;
        }
    }
}
