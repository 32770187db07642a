namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Get the unit's customization information.
    /// </summary>
    [VBPCType(VBPCType.GetCustomization)]
    public class VBPCGetCustomization: VBPCEntity
    {
        public override string ToString()
        {
            return "Get the unit's customization information";
        }
    }
}
