using Telveria.Common.Data;
using Telveria.Common.IO;
using Telveria.Common.Encoding;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Used to send image to Base Station. No Data Attached 
    /// concurrent with this message.
    /// </summary>
    [VBPCTypeAttribute(VBPCType.WelcomeMessage)]
    public partial class VBPCWelcomeMessage : VBPCBinary
    {
        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Returns description
        /// </summary>
        public override string ToString()
        {

            string trace = "Entity: VBPCWelcomeMessage";
            trace += ".VBPCType: " + this.ID;
            trace += ".VBPCBaseType: " + this.BaseID;
            return trace;
        }//ToString
        ////////////////////////////////////////////////////////////////////////////////////
    }//end class
}//end namespace
