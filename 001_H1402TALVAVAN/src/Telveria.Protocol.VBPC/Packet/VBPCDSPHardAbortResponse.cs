/*
 * Ties the DSP hard-abort response type to a VBPCBinary entity with a fixed ToString.
 */
namespace Telveria.Protocol.VBPC
{
    [VBPCType(VBPCType.DSPHardAbortResponse)]
    public class VBPCDSPHardAbortResponse : VBPCBinary
    {
        public override string ToString()
        {
            return "VBPCDSPHardAbortResponse";
        }
    }
}
