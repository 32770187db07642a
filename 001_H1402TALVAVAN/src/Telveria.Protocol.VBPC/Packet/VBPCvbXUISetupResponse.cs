/*
 * Ties the vbX UI setup response type to an entity with no fields.
 */
namespace Telveria.Protocol.VBPC
{
    [VBPCType(VBPCType.vbXUISetupResponse)]
    public class VBPCvbXUISetupResponse : VBPCEntity
    {
        public override string ToString()
        {
            return "VBPCvbXUISetupResponse";
        }

    }
}
