/*
 * Registers the GetvbXMode message type, which has no fields of its own. Only ToString is
 * overridden, so encoding and decoding come from VBPCEntity.
 */
using Telveria.Common.IO;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// vbXValue software menu mode
    /// </summary>
    [VBPCType(VBPCType.GetvbXMode)]
    public class VBPCGetvbXMode : VBPCEntity
    {
        public override string ToString()
        {
            return "Turn on and off the vbXValue software main menu";
        }
    }
}
