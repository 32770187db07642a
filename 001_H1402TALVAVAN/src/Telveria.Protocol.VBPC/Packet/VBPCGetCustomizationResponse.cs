/*
 * Carries a customization reply: an activation byte, a language group, three sets of feature bits
 * and a block of reserved bytes. decode and encode use the same field order, so a decoded object
 * re-encodes to the same layout. The fixed part is 1 + 4 + 2 + 4 + 2 = 13 bytes, then a 16-bit
 * count and the reserved bytes. With 3 reserved bytes the whole body is 18 bytes.
 */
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
            return "Customization: activated " + this.m_ActivatedBits + ", languages " + this.m_LanguageGroup
                + ", custom " + this.m_CustomFeatureBit + ", subway " + this.m_SubwayFeatureBit + ", subway2 " + this.m_SubwayFeatureBit2;
        }

        public override bool decode(SlipStream data, ushort protocolID)
        {
            this.m_ActivatedBits = data.deserializeBytes(1)[0];
            // The language group is read as a signed 32-bit value and the custom bits as 16 bits.
            // Changing a width here needs the same change in encode.
            this.m_LanguageGroup = (VBPCLanguageGroup)data.deserializeInt32();
            this.m_CustomFeatureBit = (VBPCCustomFeatureBit)data.deserializeUInt16();
            this.m_SubwayFeatureBit = (VBPCSubwayFeatureBit)data.deserializeUInt32();
            this.m_SubwayFeatureBit2 = (VBPCSubwayFeatureBit2)data.deserializeUInt16();
            // The 16-bit count is read first, then that many bytes; a count of 0 gives an empty
            // array.
            this.m_ReservedBits = data.deserializeBytes(data.deserializeUInt16());
            return true;
        }

        public override bool encode(ref SlipStream data, ushort protocolID)
        {
            // Null reserved bytes are written as count 0 with no bytes, so decoding that output
            // gives an empty array, not null.
            byte[] reserved = this.m_ReservedBits ?? new byte[0];
            data.Write(this.m_ActivatedBits);
            data.append((int)this.m_LanguageGroup);
            data.append((ushort)this.m_CustomFeatureBit);
            data.append((uint)this.m_SubwayFeatureBit);
            data.append((ushort)this.m_SubwayFeatureBit2);
            // The count is cast to ushort, so the reserved block must stay within the 16-bit
            // range.
            data.append((ushort)reserved.Length);
            data.append(reserved);
            return true;
        }

        public byte ActivatedBits
        {
            get { return m_ActivatedBits; }
            set { m_ActivatedBits = value; }
        }

        public VBPCLanguageGroup LanguageGroup
        {
            get { return m_LanguageGroup; }
            set { m_LanguageGroup = value; }
        }

        public VBPCCustomFeatureBit CustomFeatureBit
        {
            get { return m_CustomFeatureBit; }
            set { m_CustomFeatureBit = value; }
        }

        public VBPCSubwayFeatureBit SubwayFeatureBit
        {
            get { return m_SubwayFeatureBit; }
            set { m_SubwayFeatureBit = value; }
        }

        public VBPCSubwayFeatureBit2 SubwayFeatureBit2
        {
            get { return m_SubwayFeatureBit2; }
            set { m_SubwayFeatureBit2 = value; }
        }

        public byte[] ReservedBits
        {
            get { return m_ReservedBits; }
            set { m_ReservedBits = value; }
        }

    }

}
