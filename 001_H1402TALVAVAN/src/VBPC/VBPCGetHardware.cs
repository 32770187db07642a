using Telveria.Common.Data;
using Telveria.Common.IO;
using Telveria.Common.Encoding;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Used to define a general entry type.
    /// </summary>
    [VBPCTypeAttribute(VBPCType.GetHardwareCaps)]
    public partial class VBPCGetHardware : VBPCEntity
    {
        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Returns description
        /// </summary>
        public override string ToString()
        {

            string trace = "Entity: VBPCGetHardware";
            trace += ".VBPCType: " + this.ID;
            trace += ".VBPCBaseType: " + this.BaseID;
            return trace;
        }//ToString
        ////////////////////////////////////////////////////////////////////////////////////
    }//end class
}//end namespace
