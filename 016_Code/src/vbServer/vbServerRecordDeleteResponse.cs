/*
 * Declares the RecordDeleteResponse entity type, a reply with no fields of its own beyond those of
 * the base entity.
 */
using Telveria.Common.IO;
using Telveria.Common.Zip;

namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.RecordDeleteResponse, true)]
    public class vbServerRecordDeleteResponse : vbServerEntity
    {
        #region Class creation

        public vbServerRecordDeleteResponse()
            : base(vbServerType.RecordDeleteResponse, false)
        { }
        #endregion
    }
}
