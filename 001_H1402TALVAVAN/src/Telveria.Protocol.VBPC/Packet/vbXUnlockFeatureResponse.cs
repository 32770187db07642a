/*
 * Ties the vbX feature unlock response type to an entity with no fields.
 */
namespace Telveria.Protocol.VBPC
{
    [VBPCType(VBPCType.vbXUnlockFeatureResponse)]
    public class VBPCvbXUnlockFeatureResponse : VBPCEntity
    {
        public override string ToString()
        {
            return "VBPCvbXUnlockFeatureResponse";
        }

    }
}
