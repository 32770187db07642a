using Telveria.Common.Data;
using Telveria.Common.IO;
using Telveria.Common.Encoding;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Used to define a general entry type.
    /// </summary>
    [VBPCTypeAttribute(VBPCType.GetDeviceProperties)]
    public partial class VBPCGetDevice : VBPCEntity
    {
        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Returns description
        /// </summary>
        public override string ToString()
        {

            string trace = "Entity: VBPCGetDevice";
            trace += ".VBPCType: " + this.ID;
            trace += ".VBPCBaseType: " + this.BaseID;
            return trace;
        }//ToString
        ////////////////////////////////////////////////////////////////////////////////////
    }//end class
}//end namespace
