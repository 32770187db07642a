/*
 * Carries a main menu mask as a uint32, followed by a second uint32 that decode reads and discards
 * and encode writes as zero, 8 bytes in all.
 */
using Telveria.Common.IO;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// vbXMode Information
    /// </summary>
    [VBPCType(VBPCType.GetvbXModeResponse)]
    public class VBPCGetvbXModeResponse : VBPCEntity
    {
        private vbMainMenuMask _MainMask;

        public override string ToString()
        {
            return "Main Menu Mask: " + this._MainMask;
        }

        public vbMainMenuMask vbMainMenuMask
        {
            get { return _MainMask; }
            set { _MainMask = value; }
        }

        public override bool decode(SlipStream data, ushort protocolID)
        {
            this._MainMask = (vbMainMenuMask)data.deserializeUInt32();
            // Read only to move the stream past the second word.
            data.deserializeUInt32();
            return true;
        }

        public override bool encode(ref SlipStream data, ushort protocolID)
        {
            data.append((uint)this._MainMask);
            data.append((uint)0);
            return true;
        }

    }

}
