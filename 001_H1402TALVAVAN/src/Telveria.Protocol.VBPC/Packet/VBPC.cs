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
    public class VBPCError : VBPCEntity
    {
        private VBPCErrorCodes _Code;
        private string _ResultMessage;
        private byte[] _ResultData;

        public override string ToString()
        {
            return null;
        }

        public override bool decode(Telveria.Common.IO.SlipStream data,ushort protocolID)
        {
            return true;
        }

        public override bool encode(ref Telveria.Common.IO.SlipStream data,ushort protocolID)
        {
            return true;
        }

        public VBPCErrorCodes Code
        {
            get { return default(VBPCErrorCodes); }
            set { }
        }

        public string Result
        {
            get { return null; }
            set { }
        }

        public byte[] Data
        {
            get { return null; }
            set { }
        }

    }

    public class VBPC : IDisposable
    {
        // Supported VBPC Packet Format Type
        public const VBPCPacketType VBPCPacketVersion = VBPCPacketType.Format1;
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
            get { return null; }
        }

        private static VBPCConnectionInformation _DefaultResponse = null;
        public static VBPCConnectionInformation DefaultResponse
        {
            get { return null; }
            set { }
        }

        private static VBPCConnectionInformation _InitialConnection = null;

        public VBPCConnectionInformation ConnectionInfomation
        {
            get { return null; }
        }

        public VBPCEntity LastReceivedVBPCPacket
        {
            get { return null; }
        }

        public string LastError
        {
            get { return null; }
            set { }
        }

        public bool EnableTimeout
        {
            get { return true; }
            set { }
        }

        public bool AutoUpdateProtocol
        {
            get { return true; }
            set { }
        }
        #endregion

        #region "VBPC Setup and Key Management"

        public bool KeySetup()
        {
            return true;
        }

        public void KeyClear()
        {
        }

        public byte[] setKey(byte[] pkey, MyDualCrypt.MyPPCrypt NextPPKey)
        {
            return null;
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
        private void Initialize(NetTransport stream, bool decodeInitialData)
        {
        }

        #region Standard IDisposeable Functions
        public void Dispose()
        {
        }

        public override string ToString()
        {
            return null;
        }
        #endregion

        #region Download Message Overrides
        public delegate void VBPCMessageDelegate(VBPCMessage message);

        private VBPCMessageDelegate _OnMessage;

        public event VBPC.VBPCMessageDelegate onVBPCMessage
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { }
        }

        public delegate void VBPCDownloadStartDelegate(uint length, uint chunk);

        private VBPCDownloadStartDelegate _OnDownloadStart;

        public event VBPC.VBPCDownloadStartDelegate onVBPCDownloadStart
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { }
        }

        public delegate void VBPCDownloadUpdateDelegate(uint chunk);

        private VBPCDownloadUpdateDelegate _OnDownloadUpdate;

        public event VBPC.VBPCDownloadUpdateDelegate onVBPCDownloadUpdate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { }
        }

        private void ProcessMessage(VBPCMessage message)
        {
        }

        private void OnDownloadUpdate(int chunk)
        {
        }

        #endregion

        #region Receive Long Wait Disable

        public delegate void VBPCLongWaitDisableDelegate(bool init, int size);

        private VBPCLongWaitDisableDelegate _OnLongWaitDisable;

        public event VBPC.VBPCLongWaitDisableDelegate onVBPCLongWaitDisable
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { }
        }

        private void OnLongWaitDisable(bool init, int size)
        {
        }

        #endregion

        #region VBPC Transport I/O

        private void VerifyProtocol()
        {

        }

        private VBPCPacket ReadPacket()
        {
            return null;
        }

        public bool Send(VBPCEntity entity, out VBPCError err)
        {
            // Make sure we're ok
            err = null;
            if (this._Transport == null)
            {
                throw new InvalidOperationException();
            }

            entity.Transport = this._Transport;

            // Do the encode
            bool sendVal = false;

            entity.DisableTimeout = this.EnableTimeout;
            sendVal = Packet.EncodeResponse(entity, this._TransInfo);
            entity.DisableTimeout = false;

            return sendVal;
        }

        public VBPCEntity Receive()
        {
            return null;
        }
        public VBPCEntity Receive(bool responsePacket)
        {
            return null;
        }

        public VBPCPacket GetPacket(bool responsePacket)
        {
            return null;
        }
        public VBPCPacket GetPacket(bool responsePacket, bool returnWelcomePacket)
        {
            return null;
        }

        public VBPCEntity Send(VBPCEntity entity, VBPCType expecting, out VBPCError err)
        {
            err = null;

            Packet.EncodeResponse(entity, this._TransInfo);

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
            return null;
        }
        #endregion
    }
}
