/*
 * Declares the test print message type. Only ToString is overridden, and everything else is
 * inherited from VBPCEntity.
 */
namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Test Printr
    /// </summary>
    [VBPCType(VBPCType.TestPrint)]
    public class VBPCTestPrint : VBPCEntity
    {
        public override string ToString()
        {
            return "Test printr";
        }
    }
}
