using Telveria.Common.Data;
using Telveria.Common.IO;
using Telveria.Common.Encoding;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Used to send screenshot image to Base Station. 
    /// </summary>
    [VBPCTypeAttribute(VBPCType.ScreenShot)]
    public partial class VBPCScreenShot : VBPCEntity
    {
        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Returns description
        /// </summary>
        public override string ToString()
        {

            string trace = "Entity: VBPCScreenShot";
            trace += ".VBPCType: " + this.ID;
            trace += ".VBPCBaseType: " + this.BaseID;
            return trace;
        }//ToString
        ////////////////////////////////////////////////////////////////////////////////////
    }//end class
}//end namespace
