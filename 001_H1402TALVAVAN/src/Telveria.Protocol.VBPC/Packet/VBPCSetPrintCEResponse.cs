/*
 * Ties the set-printer response type to an entity with no fields of its own.
 */
namespace Telveria.Protocol.VBPC
{
    [VBPCType(VBPCType.SetPrintCEResponse)]
    public class VBPCSetPrintCEResponse : VBPCEntity
    {
        public override string ToString()
        {
            return "VBPCSetPrintCEResponse";
        }
    }
}
