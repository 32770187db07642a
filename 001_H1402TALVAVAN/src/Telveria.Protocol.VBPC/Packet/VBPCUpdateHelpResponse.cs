/*
 * Ties the help update response type to an entity with no fields.
 */
namespace Telveria.Protocol.VBPC
{
    [VBPCType(VBPCType.UpdateHelpResponse)]
    public class VBPCUpdateHelpResponse : VBPCEntity
    {
        public override string ToString()
        {
            return "VBPCUpdateHelpResponse";
        }

    }
}
