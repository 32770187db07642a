/*
 * Holds the description, packet format and version a device announces, with a byte layout to carry
 * them: format byte, version byte, then the description in UTF-8. decodePacket reverses
 * encodePacket, and VBPC.VerifyProtocol uses it on the welcome message data. The defaults match
 * VBPC's own format and version.
 */
using Telveria.Protocol.VBPC.Header;

namespace Telveria.Protocol.VBPC
{
    public class VBPCConnectionInformation
    {
        private string _Description = "No Connection Information";
        private VBPCPacketType _PacketType = VBPCPacketType.Format1;
        private byte _VBPCVersion = 0x10;

        public VBPCConnectionInformation()
        {
        }

        public VBPCConnectionInformation(string description, VBPCPacketType packetType, byte vbpcVersion)
        {
            this._Description = description;
            this._PacketType = packetType;
            this._VBPCVersion = vbpcVersion;
        }

        public override string ToString()
        {
            return this._Description + " (format " + this._PacketType + ", version 0x" + this._VBPCVersion.ToString("X2") + ")";
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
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

        // packet format, version, then the description (UTF-8)
        public byte[] encodePacket()
        {
            byte[] text = System.Text.Encoding.UTF8.GetBytes(this._Description ?? "");
            // For example, "VBPC" gives 6 bytes: format, version, then 4 text bytes. A null
            // description is written as empty text.
            byte[] data = new byte[2 + text.Length];
            data[0] = (byte)this._PacketType;
            data[1] = this._VBPCVersion;
            System.Array.Copy(text, 0, data, 2, text.Length);
            return data;
        }

        public void decodePacket(byte[] data)
        {
            // Data shorter than 2 bytes leaves every field as it was, including the default
            // description. Exactly 2 bytes gives an empty description, and the format byte is cast
            // without a check.
            if (data == null || data.Length < 2) return;
            this._PacketType = (VBPCPacketType)data[0];
            this._VBPCVersion = data[1];
            this._Description = System.Text.Encoding.UTF8.GetString(data, 2, data.Length - 2);
        }
    }
}
