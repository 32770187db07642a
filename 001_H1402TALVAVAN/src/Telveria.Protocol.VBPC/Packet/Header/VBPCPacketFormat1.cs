using Telveria.Common.IO;

namespace Telveria.Protocol.VBPC.Header
{
    public class VBPCPacketFormat1 : VBPCPacket
    {
        public VBPCPacketFormat1()
        { }

        public override string ToString()
        {
            return null;
        }

        public override VBPCPacketType MessageFormatVersion
        {
            get { return default(VBPCPacketType); }
        }

        public override VBPCType PacketType
        {
            get { return default(VBPCType); }
            set { }
        }

        public override byte VBPCVersion
        {
            get { return 0; }
            set { }
        }

        public override byte TransactionID
        {
            get { return 0; }
            set { }
        }

        public override uint DataLength
        {
            get { return 0; }
            set { }
        }

        public override bool DataEncrypted
        {
            get { return true; }
            set { }
        }

    }
}
