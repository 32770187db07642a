using System;
using System.IO;

namespace Telveria.Protocol.VBus
{
    /// <summary>asks the unit who it is</summary>
    [VBusType(VBusType.ReadDeviceID)]
    public class VBusReadDeviceID : VBusEntity
    {
    }

    /// <summary>
    /// who the unit is: vendor, module name, device type (major type in the lowest byte, minor in the second,
    /// extra in the third), serial number, firmware and hardware versions, VBus protocol version
    /// </summary>
    [VBusType(VBusType.ReadDeviceID, true)]
    public class VBusReadDeviceIDResponse : VBusEntity
    {
        public string Vendor = "";
        public string Module = "";
        public int DeviceType;
        public uint Serial;
        public byte FirmwareVersionMajor;
        public byte FirmwareVersionMinor;
        public byte FirmwareVersionBuild;
        public ushort HardwareVersion;
        public byte VBusProtocol;
        public uint PowerCounter;
        public byte TestStatus;
        public string Date = "";

        public int GetDeviceType() { return this.DeviceType; }
        public uint GetSerialNo() { return this.Serial; }
        public string GetDeviceName() { return this.Module; }
        public string GetHWVersion() { return this.HardwareVersion.ToString(); }
        public string GetDate() { return this.Date; }

        /// <summary>the firmware version as the database keeps it (VB.PROFLASH_VERSION)</summary>
        public string GetVersion()
        {
            return this.FirmwareVersionMajor + "." + this.FirmwareVersionMinor.ToString("D2") + "." + this.FirmwareVersionBuild.ToString("D2");
        }

        public override string ToString()
        {
            return "VBusReadDeviceIDResponse: " + this.Module + " SN " + this.Serial + " " + this.GetVersion();
        }

        public override void encode(BinaryWriter data)
        {
            data.Write(this.Vendor);
            data.Write(this.Module);
            data.Write(this.DeviceType);
            data.Write(this.Serial);
            data.Write(this.FirmwareVersionMajor);
            data.Write(this.FirmwareVersionMinor);
            data.Write(this.FirmwareVersionBuild);
            data.Write(this.HardwareVersion);
            data.Write(this.VBusProtocol);
            data.Write(this.PowerCounter);
            data.Write(this.TestStatus);
            data.Write(this.Date);
        }

        public override void decode(BinaryReader data)
        {
            this.Vendor = data.ReadString();
            this.Module = data.ReadString();
            this.DeviceType = data.ReadInt32();
            this.Serial = data.ReadUInt32();
            this.FirmwareVersionMajor = data.ReadByte();
            this.FirmwareVersionMinor = data.ReadByte();
            this.FirmwareVersionBuild = data.ReadByte();
            this.HardwareVersion = data.ReadUInt16();
            this.VBusProtocol = data.ReadByte();
            this.PowerCounter = data.ReadUInt32();
            this.TestStatus = data.ReadByte();
            this.Date = data.ReadString();
        }
    }

    /// <summary>a Ranger sensor as its station reports it: the sensor's device ID</summary>
    public class VBusSmartSensor : VBusReadDeviceIDResponse
    {
    }

    /// <summary>restarts the unit</summary>
    [VBusType(VBusType.Reset)]
    public class VBusReset : VBusEntity
    {
    }

    /// <summary>the time the unit takes to restart</summary>
    [VBusType(VBusType.Reset, true)]
    public class VBusResetResponse : VBusEntity
    {
        public ushort Seconds;

        public override void encode(BinaryWriter data) { data.Write(this.Seconds); }
        public override void decode(BinaryReader data) { this.Seconds = data.ReadUInt16(); }
    }

    /// <summary>stops the recording the unit is doing</summary>
    [VBusType(VBusType.AbortRecording)]
    public class VBusAbortRecording : VBusEntity
    {
    }

    [VBusType(VBusType.AbortRecording, true)]
    public class VBusAbortRecordingResponse : VBusEntity
    {
    }

    /// <summary>new firmware for the unit: the image it flashes, then restarts on</summary>
    [VBusType(VBusType.ProFlash)]
    public class VBusProFlash : VBusEntity
    {
        public byte[] Data = new byte[0];

        public override void encode(BinaryWriter data)
        {
            data.Write(this.Data.Length);
            data.Write(this.Data);
        }

        public override void decode(BinaryReader data)
        {
            this.Data = data.ReadBytes(data.ReadInt32());
        }
    }

    /// <summary>the time the unit takes to flash and restart</summary>
    [VBusType(VBusType.ProFlash, true)]
    public class VBusProFlashResponse : VBusEntity
    {
        public uint NumSeconds;

        public override void encode(BinaryWriter data) { data.Write(this.NumSeconds); }
        public override void decode(BinaryReader data) { this.NumSeconds = data.ReadUInt32(); }
    }

    /// <summary>starts the firmware update of a Ranger sensor from its station</summary>
    [VBusType(VBusType.ProflashSensor)]
    public class VBusProflashSensor : VBusEntity
    {
    }

    /// <summary>the time until the sensor takes the next part of its firmware</summary>
    [VBusType(VBusType.ProflashSensor, true)]
    public class VBusProflashSensorResponse : VBusEntity
    {
        public uint NextPacketWaitTime;

        public override void encode(BinaryWriter data) { data.Write(this.NextPacketWaitTime); }
        public override void decode(BinaryReader data) { this.NextPacketWaitTime = data.ReadUInt32(); }
    }
}
