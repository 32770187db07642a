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

        public override string ToString()
        {
            return null;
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

        public byte[] setKey(byte[] pkey, MyDualCrypt.MyPPCrypt NextPPKey)
        {
            return null;
        }


        public bool KeySetupIn
        {
            get { return true; }
        }

        public bool KeySetup
        {
            get { return true; }
        }

        public void KeyClear()
        {
        }
    }
}
