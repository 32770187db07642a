using Telveria.Common.Encoding;
using Telveria.Protocol.VBPC.Header;

namespace Telveria.Protocol.VBPC
{
    public class VBPCTransportInformation
    {
        private VBPCPacketType _PacketType = VBPCPacketType.Format1;
        private byte _VBPCVersion = 0x10;
        public MyDualCrypt EncKeys;

        public VBPCTransportInformation()
        {
        }

        // own key pair: decodes what the other side encoded with its public key
        private MyDualCrypt.MyPPCrypt _DecodeKey;
        private byte _TransactionID;

        public override string ToString()
        {
            return "Format " + this._PacketType + ", version 0x" + this._VBPCVersion.ToString("X2") + ", keys " + (this.KeySetup ? "set" : "none");
        }

        public VBPCPacketType PacketType
        {
            get { return _PacketType; }
            set { _PacketType = value; }
        }

        public byte VBPCVersion
        {
            get { return _VBPCVersion; }
            set { _VBPCVersion = value; }
        }

        /// <summary>
        /// Sets up the keys of a session: pkey is the other side's public key (what is sent is encoded with it),
        /// NextPPKey this side's key pair (what is received is decoded with it). Returns this side's public key,
        /// to be handed to the other side.
        /// </summary>
        public byte[] setKey(byte[] pkey, MyDualCrypt.MyPPCrypt NextPPKey)
        {
            this.EncKeys = new MyDualCrypt();
            if (pkey != null) this.EncKeys.PublicKey = pkey;
            else this.EncKeys = null;
            this._DecodeKey = NextPPKey;
            return NextPPKey == null ? null : NextPPKey.PublicKey;
        }


        public bool KeySetupIn
        {
            get { return this.EncKeys != null && this.EncKeys.KeySetupIn; }
        }

        public bool KeySetup
        {
            get { return this.KeySetupIn && this._DecodeKey != null; }
        }

        public void KeyClear()
        {
            this.EncKeys = null;
            this._DecodeKey = null;
        }

        /// <summary>the next transaction number of a sent packet</summary>
        public byte NextTransactionID()
        {
            return ++this._TransactionID;
        }

        // RSA takes a few bytes a block: the data goes in blocks, each encoded on its own
        private const int PlainBlock = 48;

        /// <summary>encodes data with the other side's public key</summary>
        public byte[] Encode(byte[] data)
        {
            System.IO.MemoryStream output = new System.IO.MemoryStream();
            for (int pos = 0; pos == 0 || pos < data.Length; pos += PlainBlock)
            {
                byte[] block = new byte[System.Math.Min(PlainBlock, data.Length - pos)];
                System.Array.Copy(data, pos, block, 0, block.Length);
                byte[] enc = this.EncKeys.Encode(block);
                output.Write(enc, 0, enc.Length);
            }
            return output.ToArray();
        }

        /// <summary>decodes data encoded with this side's public key (null if it does not decode)</summary>
        public byte[] Decode(byte[] data)
        {
            if (this._DecodeKey == null) return null;
            int blockSize;
            using (Telveria.Common.Crypto.ASNKeyInfo info = new Telveria.Common.Crypto.ASNKeyInfo())
                blockSize = this._DecodeKey.PublicKey.Length - info.Exponent.Length;
            System.IO.MemoryStream output = new System.IO.MemoryStream();
            for (int pos = 0; pos < data.Length; pos += blockSize)
            {
                byte[] block = new byte[System.Math.Min(blockSize, data.Length - pos)];
                System.Array.Copy(data, pos, block, 0, block.Length);
                byte[] dec = this._DecodeKey.Decode(block);
                if (dec == null) return null;
                output.Write(dec, 0, dec.Length);
            }
            return output.ToArray();
        }
    }
}
