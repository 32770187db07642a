/*
 * Ties the vbXMode set response type to an entity with no own fields.
 */
using Telveria.Common.IO;

namespace Telveria.Protocol.VBPC
{
    [VBPCType(VBPCType.SetvbXModeResponse)]
    public class VBPCSetvbXModeResponse : VBPCEntity
    {
        public override string ToString()
        {
            return "VBPCSetvbXModeResponse";
        }
    }
}
