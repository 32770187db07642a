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
            return null;
        }

        public string Description
        {
            get { return null; }
            set { }
        }

        public VBPCPacketType PacketType
        {
            get { return default(VBPCPacketType); }
            set { }
        }

        public byte VBPCVersion
        {
            get { return 0; }
            set { }
        }

        public byte[] encodePacket()
        {
            return null;
        }

        public void decodePacket(byte[] data)
        {
        }
    }
}
