/*
 * Binds the GetMeasCaps message type to an entity that carries no payload of its own in this part
 * and adds a trace string for logging.
 */
using Telveria.Common.Data;
using Telveria.Common.IO;
using Telveria.Common.Encoding;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Class
    /// </summary>
    [VBPCTypeAttribute(VBPCType.GetMeasCaps)]
    public partial class VBPCGetMeasurement : VBPCEntity
    {
        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Returns description
        /// </summary>
        public override string ToString()
        {

            // Joins a fixed class label, then ID and BaseID printed by their enum names, with dots
            // between them.
            string trace = "Entity: VBPCGetMeasurement";
            trace += ".VBPCType: " + this.ID;
            trace += ".VBPCBaseType: " + this.BaseID;
            return trace;
        }//ToString
        ////////////////////////////////////////////////////////////////////////////////////
    }//end class
}//end namespace
