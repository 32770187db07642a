namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Get the setting of CE printer
    /// </summary>
    [VBPCType(VBPCType.GetPrintCE)]
    public class VBPCGetPrintCE : VBPCEntity
    {
        public override string ToString()
        {
            return "Get setting of CE printer";
        }
    }
}
