using Telveria.Common.IO;

namespace Telveria.Protocol.VBPC
{
    [VBPCType(VBPCType.GetCustomizationResponse)]
    public class VBPCGetCustomizationResponse : VBPCEntity
    {
        private byte[] m_ReservedBits;
        private byte m_ActivatedBits;
        private VBPCLanguageGroup m_LanguageGroup;
        private VBPCCustomFeatureBit m_CustomFeatureBit;
        private VBPCSubwayFeatureBit m_SubwayFeatureBit;
        private VBPCSubwayFeatureBit2 m_SubwayFeatureBit2;

        public override string ToString()
        {
            return null;
        }

        public override bool decode(SlipStream data, ushort protocolID)
        {
            return true;
        }

        public override bool encode(ref SlipStream data, ushort protocolID)
        {
            return true;
        }

        public byte ActivatedBits
        {
            get { return 0; }
            set { }
        }

        public VBPCLanguageGroup LanguageGroup
        {
            get { return default(VBPCLanguageGroup); }
            set { }
        }

        public VBPCCustomFeatureBit CustomFeatureBit
        {
            get { return default(VBPCCustomFeatureBit); }
            set { }
        }

        public VBPCSubwayFeatureBit SubwayFeatureBit
        {
            get { return default(VBPCSubwayFeatureBit); }
            set { }
        }

        public VBPCSubwayFeatureBit2 SubwayFeatureBit2
        {
            get { return default(VBPCSubwayFeatureBit2); }
            set { }
        }

        public byte[] ReservedBits
        {
            get { return null; }
            set { }
        }

    }

}
