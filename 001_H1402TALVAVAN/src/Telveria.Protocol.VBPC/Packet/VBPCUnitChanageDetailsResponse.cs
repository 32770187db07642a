/*
 * Ties the unit change details response type to an entity with no own fields.
 */
namespace Telveria.Protocol.VBPC
{
    [VBPCType(VBPCType.UnitChanageDetailsResponse)]
    public class VBPCUnitChanageDetailsResponse : VBPCEntity
    {
        public override string ToString()
        {
            return "VBPCUnitChanageDetailsResponse";
        }
    }

}
