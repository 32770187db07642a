/*
 * Turns a NetTransport into a request/response channel for VBPC entities. Send encodes an entity
 * through Packet.EncodeResponse with the shared VBPCTransportInformation, which holds keys, packet
 * format and version. Receive gets a packet through GetPacket and ReadPacket, drops welcome
 * messages, and decodes the packet into the entity class that VBPCEntity.CreateEntity picks, or
 * builds a VBPCError when no class exists. The overload of Send that takes an expected type joins
 * the two steps. A command flagged for a long response makes only the next read wait 24 times
 * longer, and events report progress and the start and end of that long wait.
 */
using System;
using System.Runtime.CompilerServices;
using Telveria.Common.IO;
using Telveria.Common.Encoding;
using Telveria.Common.Network;

using Telveria.Common;
using Telveria.Common.Language;

using Telveria.Protocol.VBPC.Header;

namespace Telveria.Protocol.VBPC
{
    [VBPCType(VBPCType.Error)]
    public class VBPCError : VBPCEntity
    {
        private VBPCErrorCodes _Code;
        private string _ResultMessage;
        private byte[] _ResultData;

        public override string ToString()
        {
            return "VBPCError " + this._Code + ": " + this._ResultMessage;
        }

        public override bool decode(Telveria.Common.IO.SlipStream data,ushort protocolID)
        {
            // The code is the first byte; casting to the enum does not check it, so unknown values
            // are kept as numbers.
            this._Code = (VBPCErrorCodes)data.deserializeBytes(1)[0];
            this._ResultMessage = data.deserializeString();
            // The data block is a uint32 byte count followed by that many bytes.
            this._ResultData = data.deserializeBytes((int)data.deserializeUInt32());
            return true;
        }

        /// <summary>
        /// Fields are written in the same order that decode reads them. A null message or data
        /// block goes out empty, so decoding that output gives "" and an empty array, not null.
        /// </summary>
        public override bool encode(ref Telveria.Common.IO.SlipStream data,ushort protocolID)
        {
            byte[] result = this._ResultData ?? new byte[0];
            data.Write((byte)this._Code);
            data.append(this._ResultMessage ?? "");
            data.append((uint)result.Length);
            data.append(result);
            return true;
        }

        public VBPCErrorCodes Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

        public string Result
        {
            get { return _ResultMessage; }
            set { _ResultMessage = value; }
        }

        public byte[] Data
        {
            get { return _ResultData; }
            set { _ResultData = value; }
        }

    }

    public class VBPC : IDisposable
    {
        // Supported VBPC Packet Format Type
        public const VBPCPacketType VBPCPacketVersion = VBPCPacketType.Format1;
        /// <summary>
        /// This is the highest version offered here; VerifyProtocol settles on the lower of this
        /// and the device's version.
        /// </summary>
        public const byte VBPCVersion = 0x10;

        private static ILanguageTranslation mTranslation = new LocalResource("Telveria.Protocol.VBPC.VBPCMessages");

        #region "VBPC Transport Members and Properties"

        private VBPCEntity _LastReceivedEntity = null;
        private NetTransport _Transport = null;

        private VBPCTransportInformation _TransInfo = null;

        private string _LastError = null;
        private bool _EnableTimeout = false;
        private bool _EnableAutoProtocol = false;
        private bool _DecodeInitialData = false;

        private byte[] _Buffer;

        public NetTransport Transport
        {
            get { return _Transport; }
        }

        /// <summary>
        /// Created on first read and shared by all instances; setting it to null makes the next
        /// read rebuild the "VBPC", Format1, 0x10 default.
        /// </summary>
        private static VBPCConnectionInformation _DefaultResponse = null;
        public static VBPCConnectionInformation DefaultResponse
        {
            get
            {
                if (_DefaultResponse == null)
                    _DefaultResponse = new VBPCConnectionInformation("VBPC", VBPCPacketVersion, VBPCVersion);
                return _DefaultResponse;
            }
            set { _DefaultResponse = value; }
        }

        /// <summary>
        /// Static, so the welcome info from the latest VerifyProtocol on any instance is what every
        /// instance reports. Until a welcome arrives, ConnectionInfomation falls back to
        /// DefaultResponse.
        /// </summary>
        private static VBPCConnectionInformation _InitialConnection = null;

        public VBPCConnectionInformation ConnectionInfomation
        {
            get { return _InitialConnection ?? DefaultResponse; }
        }

        public VBPCEntity LastReceivedVBPCPacket
        {
            get { return _LastReceivedEntity; }
        }

        public string LastError
        {
            get { return _LastError; }
            set { _LastError = value; }
        }

        public bool EnableTimeout
        {
            get { return _EnableTimeout; }
            set { _EnableTimeout = value; }
        }

        public bool AutoUpdateProtocol
        {
            get { return _EnableAutoProtocol; }
            set { _EnableAutoProtocol = value; }
        }
        #endregion

        #region "VBPC Setup and Key Management"

        /// <summary>
        /// Key state lives in _TransInfo, the same object that Send and ReadPacket pass to Packet.
        /// </summary>
        public bool KeySetup()
        {
            return _TransInfo.KeySetup;
        }

        public void KeyClear()
        {
            _TransInfo.KeyClear();
        }

        public byte[] setKey(byte[] pkey, MyDualCrypt.MyPPCrypt NextPPKey)
        {
            return _TransInfo.setKey(pkey, NextPPKey);
        }

        #endregion

        public VBPC(NetTransport stream, bool decodeInitialData)
        {
            this.Initialize(stream, decodeInitialData);
        }
        public VBPC(NetTransport stream)
        {
            this.Initialize(stream, false);
        }
        /// <summary>
        /// With decodeInitialData true, AutoUpdateProtocol is turned on and the welcome message is
        /// read at once. The constructor therefore blocks until a packet arrives or the timeout
        /// runs out, and a failure is left in LastError rather than thrown.
        /// </summary>
        private void Initialize(NetTransport stream, bool decodeInitialData)
        {
            this._Transport = stream;
            this._TransInfo = new VBPCTransportInformation();
            this._DecodeInitialData = decodeInitialData;
            this._Buffer = new byte[0];
            if (decodeInitialData)
            {
                this._EnableAutoProtocol = true;
                this.VerifyProtocol();
            }
        }

        #region Standard IDisposeable Functions
        /// <summary>
        /// After this, _Transport is null, so Send and ReadPacket throw InvalidOperationException.
        /// A second call skips the close and only clears keys again.
        /// </summary>
        public void Dispose()
        {
            if (this._Transport != null)
            {
                this._Transport.Close();
                this._Transport = null;
            }
            this._TransInfo.KeyClear();
        }

        public override string ToString()
        {
            return "VBPC: " + (this._Transport == null ? "closed" : this._Transport.ToString()) + ", " + this._TransInfo;
        }
        #endregion

        #region Download Message Overrides
        /// <summary>
        /// The add and remove accessors below are Synchronized, so they lock on the instance while
        /// combining delegates. The raisers copy the field to a local first, so a remove on another
        /// thread cannot null it between the check and the call.
        /// </summary>
        public delegate void VBPCMessageDelegate(VBPCMessage message);

        private VBPCMessageDelegate _OnMessage;

        public event VBPC.VBPCMessageDelegate onVBPCMessage
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _OnMessage = (VBPCMessageDelegate)Delegate.Combine(_OnMessage, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _OnMessage = (VBPCMessageDelegate)Delegate.Remove(_OnMessage, value); }
        }

        public delegate void VBPCDownloadStartDelegate(uint length, uint chunk);

        private VBPCDownloadStartDelegate _OnDownloadStart;

        public event VBPC.VBPCDownloadStartDelegate onVBPCDownloadStart
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _OnDownloadStart = (VBPCDownloadStartDelegate)Delegate.Combine(_OnDownloadStart, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _OnDownloadStart = (VBPCDownloadStartDelegate)Delegate.Remove(_OnDownloadStart, value); }
        }

        public delegate void VBPCDownloadUpdateDelegate(uint chunk);

        private VBPCDownloadUpdateDelegate _OnDownloadUpdate;

        public event VBPC.VBPCDownloadUpdateDelegate onVBPCDownloadUpdate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _OnDownloadUpdate = (VBPCDownloadUpdateDelegate)Delegate.Combine(_OnDownloadUpdate, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _OnDownloadUpdate = (VBPCDownloadUpdateDelegate)Delegate.Remove(_OnDownloadUpdate, value); }
        }

        private void ProcessMessage(VBPCMessage message)
        {
            VBPCMessageDelegate handler = this._OnMessage;
            if (handler != null) handler(message);
        }

        /// <summary>
        /// Packet.ReadPacket reports progress as an int; it is forwarded as uint to
        /// onVBPCDownloadUpdate.
        /// </summary>
        private void OnDownloadUpdate(int chunk)
        {
            VBPCDownloadUpdateDelegate handler = this._OnDownloadUpdate;
            if (handler != null) handler((uint)chunk);
        }

        #endregion

        #region Receive Long Wait Disable

        public delegate void VBPCLongWaitDisableDelegate(bool init, int size);

        private VBPCLongWaitDisableDelegate _OnLongWaitDisable;

        public event VBPC.VBPCLongWaitDisableDelegate onVBPCLongWaitDisable
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _OnLongWaitDisable = (VBPCLongWaitDisableDelegate)Delegate.Combine(_OnLongWaitDisable, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _OnLongWaitDisable = (VBPCLongWaitDisableDelegate)Delegate.Remove(_OnLongWaitDisable, value); }
        }

        private void OnLongWaitDisable(bool init, int size)
        {
            VBPCLongWaitDisableDelegate handler = this._OnLongWaitDisable;
            if (handler != null) handler(init, size);
        }

        #endregion

        #region VBPC Transport I/O

        // reads the device's welcome message and takes the packet format and version it offers
        private void VerifyProtocol()
        {
            // Timeouts are forced on for the handshake so a silent device cannot block it forever,
            // and the caller's setting is restored afterwards. Passing true for
            // returnWelcomePacket stops GetPacket from skipping the very packet wanted here.
            bool timeout = this._EnableTimeout;
            this._EnableTimeout = true;
            VBPCPacket packet = this.GetPacket(true, true);
            this._EnableTimeout = timeout;

            if (packet == null || packet.PacketType != VBPCType.WelcomeMessage)
            {
                // Any error ReadPacket left behind is kept, wrapped in parentheses after the new
                // text.
                this._LastError = "VBPC: no welcome message received" + (this._LastError == null ? "" : " (" + this._LastError + ")");
                return;
            }

            VBPCConnectionInformation info = new VBPCConnectionInformation();
            info.decodePacket(packet.Data.Read());
            _InitialConnection = info;
            // The format is adopted only when auto-update is on and the device offers the format
            // supported here. The version becomes the lower of the two: a device offering 0x0F
            // gives 0x0F, one offering 0x12 gives 0x10.
            if (this._EnableAutoProtocol && info.PacketType == VBPCPacketVersion)
            {
                this._TransInfo.PacketType = info.PacketType;
                this._TransInfo.VBPCVersion = Math.Min(info.VBPCVersion, VBPCVersion);
            }
        }

        // waits for one packet: the time out of the transport when timeouts are enabled
        // (longer after a long response command), else until the connection closes
        private VBPCPacket ReadPacket()
        {
            if (this._Transport == null) throw new InvalidOperationException();

            // -1 is passed when timeouts are off. With timeouts on, a ReceiveTimeout of 0 gives
            // 5000; in a long wait that becomes 120000, and a ReceiveTimeout of 2000 becomes
            // 48000.
            int wait = -1;
            if (this._EnableTimeout)
            {
                wait = this._Transport.ReceiveTimeout > 0 ? this._Transport.ReceiveTimeout : 5000;
                if (this._LongWait) wait *= 24;
            }

            this.ProcessMessage(VBPCMessage.LocatingPreamble);
            // Each read overwrites _LastError through the out parameter, even when it succeeds.
            VBPCPacket packet = Packet.ReadPacket(this._Transport, this._TransInfo, wait, this.OnDownloadUpdate, out this._LastError);
            if (packet != null) this.ProcessMessage(VBPCMessage.DecodingPacket);
            return packet;
        }

        /// <summary>
        /// Set by Send from the entity's LongReponseDelay and cleared in GetPacket's finally block
        /// after the next read, whether or not a packet came.
        /// </summary>
        private bool _LongWait = false;

        public bool Send(VBPCEntity entity, out VBPCError err)
        {
            // Make sure we're ok
            err = null;
            if (this._Transport == null)
            {
                throw new InvalidOperationException();
            }

            // The transport is attached before encoding, and the encoder gets this connection's
            // _TransInfo.
            entity.Transport = this._Transport;

            // Do the encode
            bool sendVal = false;

            this.ProcessMessage(VBPCMessage.SendingPacket);
            // The timeout setting is mirrored onto the entity only while it encodes, then reset to
            // false so the entity does not keep it.
            entity.DisableTimeout = this.EnableTimeout;
            sendVal = Packet.EncodeResponse(entity, this._TransInfo);
            entity.DisableTimeout = false;
            this._LongWait = entity.LongReponseDelay;
            // onVBPCLongWaitDisable is raised with init true here; GetPacket raises it with false
            // once the next read ends.
            if (this._LongWait) this.OnLongWaitDisable(true, 0);

            return sendVal;
        }

        public VBPCEntity Receive()
        {
            return this.Receive(false);
        }
        /// <summary>
        /// Returns null only when no packet is read. An unknown packet type does not return null:
        /// it gives a VBPCError with NotSupported and skips decoding.
        /// </summary>
        public VBPCEntity Receive(bool responsePacket)
        {
            VBPCPacket packet = this.GetPacket(responsePacket);
            if (packet == null)
            {
                return null;
            }

            VBPCEntity entity = VBPCEntity.CreateEntity(packet.PacketType);
            if (entity == null)
            {
                VBPCError err = new VBPCError();
                err.Code = VBPCErrorCodes.NotSupported;
                err.Result = "VBPC: unknown packet type " + packet.PacketType;
                entity = err;
            }
            else
            {
                entity.Encrypt = packet.DataEncrypted;
                // The negotiated version byte is passed to decode as its protocolID.
                entity.decode(packet.Data, this._TransInfo.VBPCVersion);
            }
            entity.Transport = this._Transport;
            packet.Entity = entity;
            this._LastReceivedEntity = entity;
            return entity;
        }

        public VBPCPacket GetPacket(bool responsePacket)
        {
            return this.GetPacket(responsePacket, false);
        }
        /// <summary>
        /// With responsePacket false, timeouts are switched off for this call, so waiting for an
        /// unsolicited packet has no limit. Welcome messages are dropped in the loop unless
        /// returnWelcomePacket is set. The finally block restores the timeout and ends any long
        /// wait, even when ReadPacket throws.
        /// </summary>
        public VBPCPacket GetPacket(bool responsePacket, bool returnWelcomePacket)
        {
            bool timeout = this._EnableTimeout;
            if (!responsePacket) this._EnableTimeout = false;
            try
            {
                while (true)
                {
                    VBPCPacket packet = this.ReadPacket();
                    if (packet == null) return null;
                    if (packet.PacketType == VBPCType.WelcomeMessage && !returnWelcomePacket) continue;
                    return packet;
                }
            }
            finally
            {
                this._EnableTimeout = timeout;
                if (this._LongWait) this.OnLongWaitDisable(false, 0);
                this._LongWait = false;
            }
        }

        /// <summary>
        /// Returns the response only when its type is the expected one, or when Error is expected
        /// and any VBPCError comes back, including the one Receive builds for unknown types. If the
        /// send fails or nothing arrives, the result is null with err still null, and LastError
        /// holds the reason. A wrong type gives null with err set to UNKNOWN, naming both types and
        /// the response's text.
        /// </summary>
        public VBPCEntity Send(VBPCEntity entity, VBPCType expecting, out VBPCError err)
        {
            err = null;

            if (!this.Send(entity, out err)) return null;

            VBPCEntity _respond = this.Receive(true);
            if (_respond == null)
            {
                return null;
            }

            if (_respond.Type == expecting)
            {
                return _respond;
            }
            else if (VBPCType.Error == expecting && _respond is VBPCError)
            {
                return _respond;
            }

            string message;
            message = "VBPC:Send: Expecting = " + expecting.ToString() + " Received=" + _respond.Type.ToString() + "\r\n"
                + _respond.ToString();
            err = new VBPCError();
            err.Code = VBPCErrorCodes.UNKNOWN;
            err.Result = message;

            return null;
        }

        public SlipStream RawReceive()
        {
            // Timeouts are off and welcome packets are not skipped, so this returns the next
            // packet of any kind as raw bytes.
            VBPCPacket packet = this.GetPacket(false, true);
            return packet == null ? null : packet.RawPacket;
        }
        #endregion
    }
}
