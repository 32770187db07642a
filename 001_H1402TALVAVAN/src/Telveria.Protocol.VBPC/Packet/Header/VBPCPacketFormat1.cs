/*
 * Builds and parses the fixed ten-byte header of a format-1 packet. Every property setter
 * re-encodes the whole header through UpdateHeader, so the cached _Header bytes always match the
 * current field values. decodeHeader goes the other way: it fills the fields from received bytes
 * and keeps that same array as the header. Both directions use the EncodeData and Decode helpers,
 * which advance a shared position by each value's width.
 */
using Telveria.Common.IO;

namespace Telveria.Protocol.VBPC.Header
{
    public class VBPCPacketFormat1 : VBPCPacket
    {
        // header after the preamble: format, version, transaction, type (2 bytes), flags, data length (4 bytes)
        public const int HeaderLength = 10;
        /// <summary>
        /// Only bit 0 of the flags byte is defined; decodeHeader ignores any other bits that are
        /// set.
        /// </summary>
        private const byte FlagEncrypted = 0x01;

        /// <summary>
        /// Starts at VBPC.VBPCVersion (0x10) until a caller or decodeHeader changes it.
        /// </summary>
        private byte _Version = VBPC.VBPCVersion;
        private byte _TransactionID;
        private VBPCType _Type;
        private bool _Encrypted;
        private uint _Length;

        /// <summary>
        /// Encoding here means a new packet has a valid header right away: Format1, version 0x10,
        /// transaction 0, the default type, no encryption and length 0.
        /// </summary>
        public VBPCPacketFormat1()
        {
            this.UpdateHeader();
        }

        public override string ToString()
        {
            return base.ToString() + ".Version: 0x" + this._Version.ToString("X2") + ".Length: " + this._Length
                + (this._Encrypted ? ".Encrypted" : "");
        }

        public override VBPCPacketType MessageFormatVersion
        {
            get { return VBPCPacketType.Format1; }
        }

        /// <summary>
        /// Each setter below reruns UpdateHeader, so changing any one field rebuilds all ten bytes.
        /// </summary>
        public override VBPCType PacketType
        {
            get { return _Type; }
            set { _Type = value; this.UpdateHeader(); }
        }

        public override byte VBPCVersion
        {
            get { return _Version; }
            set { _Version = value; this.UpdateHeader(); }
        }

        public override byte TransactionID
        {
            get { return _TransactionID; }
            set { _TransactionID = value; this.UpdateHeader(); }
        }

        public override uint DataLength
        {
            get { return _Length; }
            set { _Length = value; this.UpdateHeader(); }
        }

        public override bool DataEncrypted
        {
            get { return _Encrypted; }
            set { _Encrypted = value; this.UpdateHeader(); }
        }

        /// <summary>
        /// The field order must match decodeHeader. The type is cast to short, so it takes two
        /// bytes: 1 + 1 + 1 + 2 + 1 + 4 = 10.
        /// </summary>
        private void UpdateHeader()
        {
            byte[] header = new byte[HeaderLength];
            int pos = 0;
            EncodeData((byte)VBPCPacketType.Format1, header, ref pos);
            EncodeData(this._Version, header, ref pos);
            EncodeData(this._TransactionID, header, ref pos);
            EncodeData((short)this._Type, header, ref pos);
            EncodeData((byte)(this._Encrypted ? FlagEncrypted : 0), header, ref pos);
            EncodeData(this._Length, header, ref pos);
            this._Header = header;
        }

        /// <summary>reads a received header (HeaderLength bytes, format byte first)</summary>
        public void decodeHeader(byte[] header)
        {
            // Starts at 1 to skip the format byte, which is not checked here. The passed array
            // becomes _Header as it is.
            int pos = 1;
            this._Version = DecodeByte(header, ref pos);
            this._TransactionID = DecodeByte(header, ref pos);
            this._Type = (VBPCType)DecodeShort(header, ref pos);
            this._Encrypted = (DecodeByte(header, ref pos) & FlagEncrypted) != 0;
            this._Length = DecodeUInt(header, ref pos);
            this._Header = header;
        }

    }
}
