/*
 * Declares the DSP hard abort message type. It overrides only ToString and inherits everything
 * else from VBPCEntity.
 */
namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// DSP hard abort
    /// </summary>
    [VBPCType(VBPCType.DSPHardAbort)]
    public class VBPCDSPHardAbort : VBPCEntity
    {
        public override string ToString()
        {
            return "DSP Hard Abort";
        }
    }
}
