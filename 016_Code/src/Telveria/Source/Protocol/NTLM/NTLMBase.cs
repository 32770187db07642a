using System;
using System.Text;

using Telveria.Common.Data;

namespace Telveria.Protocol.NTLM
{
    /*
        The frame every NTLMSSP message shares (NTLMType1/2/3 hold the rest):
        0               NTLMSSP Signature  Null-terminated ASCII "NTLMSSP"(0x4e544c4d535350 00)
        8               NTLM Message Type  long (little endian)
        12              the message type's own fields (decode/encode)
        The whole message travels base64 encoded in the Proxy-Authenticate/Proxy-Authorization headers.
    */
    internal abstract class NTLMBase
    {
        private static readonly byte[] Signature = Encoding.ASCII.GetBytes("NTLMSSP\0");
        private NTLMMessageType _MessageType;

        #region Constructor
        protected NTLMBase(NTLMMessageType messageType)
        {
            _MessageType = messageType;
        }

        protected NTLMBase(string authString)
        {
            byte[] authData = Convert.FromBase64String(authString);
            int pos = 0;
            if (authData.Length < 12)
                throw new Exception("NTLM message too short");
            for (; pos < Signature.Length; pos++)
            {
                if (authData[pos] != Signature[pos])
                    throw new Exception("Not an NTLMSSP message");
            }
            _MessageType = (NTLMMessageType)StringFNs.LittleEndian(StringFNs.DecodeUInt(authData, ref pos));
            if (!decode(authData, ref pos))
                throw new Exception("Failed to decode NTLM " + _MessageType);
        }
        #endregion

        protected abstract bool decode(byte[] authData, ref int pos);

        protected abstract int encodeSize();

        protected abstract bool encode(byte[] authData, ref int pos);

        /// <summary>
        /// The message as base64, ready for an authorization header.
        /// </summary>
        public string encode()
        {
            byte[] authData = new byte[Signature.Length + 4 + encodeSize()];
            int pos = Signature.Length;
            Buffer.BlockCopy(Signature, 0, authData, 0, Signature.Length);
            StringFNs.EncodeData(StringFNs.LittleEndian((uint)_MessageType), authData, ref pos);
            if (!encode(authData, ref pos))
                throw new Exception("Failed to encode NTLM " + _MessageType);
            return Convert.ToBase64String(authData, 0, pos);
        }
    }

    /*
        Security buffer: where a variable field lies in the message's data block.
        0   Length          short (little endian)
        2   Allocated Space short (little endian)
        4   Offset          long  (little endian, from the start of the message)
    */
    internal class NTLMSecurityBuffer
    {
        public ushort Length;
        public ushort AllocatedSpace;
        public uint Offset;

        public NTLMSecurityBuffer()
        {
        }

        public NTLMSecurityBuffer(byte[] authData, ref int pos)
        {
            Length = StringFNs.LittleEndian(StringFNs.DecodeUShort(authData, ref pos));
            AllocatedSpace = StringFNs.LittleEndian(StringFNs.DecodeUShort(authData, ref pos));
            Offset = StringFNs.LittleEndian(StringFNs.DecodeUInt(authData, ref pos));
        }

        public override string ToString()
        {
            return "NTLMSecurityBuffer: " + Length + "/" + AllocatedSpace + " @" + Offset;
        }

        public int encodeSize()
        {
            return 8;
        }

        public bool encode(byte[] authData, ref int pos)
        {
            StringFNs.EncodeData(StringFNs.LittleEndian(Length), authData, ref pos);
            StringFNs.EncodeData(StringFNs.LittleEndian(AllocatedSpace), authData, ref pos);
            StringFNs.EncodeData(StringFNs.LittleEndian(Offset), authData, ref pos);
            return true;
        }
    }
}
