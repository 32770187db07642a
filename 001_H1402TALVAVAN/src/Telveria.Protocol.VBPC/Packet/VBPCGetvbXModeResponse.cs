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
            return null;
        }

        public vbMainMenuMask vbMainMenuMask
        {
            get { return default(vbMainMenuMask); }
            set { }
        }

        public override bool decode(SlipStream data, ushort protocolID)
        {
            return true;
        }

        public override bool encode(ref SlipStream data, ushort protocolID)
        {
            return true;
        }

    }

}
