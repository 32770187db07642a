using System;

namespace Telveria.Protocol.VBus
{
    /// <summary>
    /// VBus commands (the command byte of a packet; its answer carries the same command with the response flag).
    /// The callers name the same commands three ways: all the names of one command have its value.
    /// </summary>
    public enum VBusType : byte
    {
        NONE = 0,
        ReadDeviceID = 0x01,
        Reset = 0x02,
        AbortRecording = 0x03,
        ProFlash = 0x04,
        ProflashSensor = 0x05,
        GetMeasureCap = 0x10,
        GetvbOnlineCapabilities = 0x11,
        GetSensorDetails = 0x12,
        GetSensorCapabilities = 0x13,
        GetRangerStationCap = 0x14,
        GetBaseStationDetails = 0x15,
        Error = 0x7F,

        // names used by the bulk tasks
        CMD_REQ_READ_DEVICE_ID = ReadDeviceID,
        CMD_REQ_RESET = Reset,
        CMD_REQ_ABORT_RECORDING = AbortRecording,
        VBusAbortRecording = AbortRecording,

        // names used by the device tasks
        VBUS_SEND_READ_DEVICE_ID = ReadDeviceID,
        VBUS_SEND_GET_MEASCAP = GetMeasureCap,
        VBUS_SEND_GET_VBONLINE_CAPABILITIES = GetvbOnlineCapabilities,
        VBUS_SEND_GET_SENSOR_DETAILS = GetSensorDetails,
        VBUS_SEND_GET_SENSOR_CAPABILITIES = GetSensorCapabilities,
        VBUS_SEND_GET_RSTATION_CAPABILITIES = GetRangerStationCap,
        VBUS_SEND_GET_BASESTATION_DETAILS = GetBaseStationDetails,
    }

    /// <summary>
    /// The device a packet is for behind the unit addressed: the unit itself, or the serial number of a
    /// Ranger sensor that its station passes the packet on to
    /// </summary>
    public enum VBusDevice
    {
        ConsoleInstance = 0,
    }

    /// <summary>
    /// VBus error codes (the code of a VBusError)
    /// </summary>
    public enum vbus_error : byte
    {
        VBUS_ERR_NONE = 0,
        VBUS_ERR_TIMEOUT = 1,
        VBUS_ERR_BAD_CRC = 2,
        VBUS_ERR_UNKNOWN_COMMAND = 3,
        VBUS_ERR_WRONG_DEVICE = 4,
    }

    /// <summary>
    /// Marks an entity class with the VBus command it carries (as the request, or as its response).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class VBusTypeAttribute : Attribute
    {
        VBusType _Type;
        bool _Response;

        public VBusTypeAttribute(VBusType type) : this(type, false) { }

        public VBusTypeAttribute(VBusType type, bool response)
        {
            this._Type = type;
            this._Response = response;
        }

        public VBusType Type
        {
            get { return this._Type; }
        }

        public bool Response
        {
            get { return this._Response; }
        }

        public override string ToString()
        {
            return "VBusType: " + this._Type + (this._Response ? " response" : "");
        }
    }
}
