using System;
using Telveria.Common.Network;
using Telveria.Protocol.VBus.Header;

namespace Telveria.Protocol.VBus
{
    /// <summary>
    /// A VBus session with one unit (vbOnline, Ranger Station, or a Ranger sensor through its station) over a
    /// transport: Send encodes a request, waits for the unit's answer and decodes it.
    /// </summary>
    public class VBus : IDisposable
    {
        NetTransport _Transport;
        uint _Serial;
        VBusDevice _Device;
        VBusPacketType _PacketType;
        int _VBusVersion;
        string _LastError;

        public VBus(NetTransport transport, uint serialNumber, VBusPacketType packetType, int vbusVersion)
            : this(transport, serialNumber, VBusDevice.ConsoleInstance, packetType, vbusVersion) { }

        public VBus(NetTransport transport, uint serialNumber, VBusDevice device)
            : this(transport, serialNumber, device, VBusPacketType.XPort, 1) { }

        /// <param name="serialNumber">the unit addressed (0: the unit at the end of the transport)</param>
        /// <param name="device">ConsoleInstance, or the Ranger sensor behind the station</param>
        public VBus(NetTransport transport, uint serialNumber, VBusDevice device, VBusPacketType packetType, int vbusVersion)
        {
            this._Transport = transport;
            this._Serial = serialNumber;
            this._Device = device;
            this._PacketType = packetType;
            this._VBusVersion = vbusVersion;
        }

        public NetTransport Transport
        {
            get { return this._Transport; }
        }

        public int VBusVersion
        {
            get { return this._VBusVersion; }
        }

        public string LastError
        {
            get { return this._LastError; }
        }

        public override string ToString()
        {
            return "VBus SN " + this._Serial + (this._Device != VBusDevice.ConsoleInstance ? " device " + (uint)this._Device : "")
                + ": " + (this._Transport == null ? "closed" : this._Transport.ToString());
        }

        public void Dispose()
        {
            if (this._Transport != null)
            {
                this._Transport.Close();
                this._Transport = null;
            }
        }

        /// <summary>
        /// sends the request as the command type and returns the unit's response to it; null when none came
        /// (err Timeout), it came damaged (err VBUS_ERR_BAD_CRC) or the unit answered an error (err that error)
        /// </summary>
        public VBusEntity Send(VBusEntity entity, VBusType type, out VBusError err)
        {
            err = null;
            if (this._Transport == null) throw new InvalidOperationException("VBus: session closed");

            VBusPacket request = new VBusPacket();
            request.PacketType = this._PacketType;
            request.VBusVersion = (byte)this._VBusVersion;
            request.Serial = this._Serial;
            request.Device = (uint)this._Device;
            request.Command = type;
            request.Data = entity.ToBytes();
            if (!this._Transport.SendData(request.Encode()))
            {
                err = VBusError.Timeout;
                this._LastError = "VBus: unable to send " + type + " " + this._Transport.Error;
                return null;
            }

            vbus_error code;
            int wait = this._Transport.ReceiveTimeout > 0 ? this._Transport.ReceiveTimeout : 10000;
            VBusPacket answer = VBusPacket.Read(this._Transport, wait, out code, out this._LastError);
            if (answer == null)
            {
                err = code == vbus_error.VBUS_ERR_TIMEOUT ? VBusError.Timeout : new VBusError(code, this._LastError);
                return null;
            }

            VBusEntity response = VBusEntity.CreateEntity(answer.Command, answer.Response, answer.Data);
            if (response is VBusError)
            {
                err = (VBusError)response;
                this._LastError = err.ToString();
                return null;
            }
            if (response == null || !answer.Response || answer.Command != type)
            {
                err = new VBusError(vbus_error.VBUS_ERR_UNKNOWN_COMMAND, "VBus: expecting " + type + ", received " + answer);
                this._LastError = err.Message;
                return null;
            }
            return response;
        }
    }
}
