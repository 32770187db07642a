/*
 * Declares the MessageDeleteResponse entity type, a reply that holds no fields beyond those of the
 * base entity.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.MessageDeleteResponse, true)]
    public class vbServerMessageDeleteResponse : vbServerEntity
    {
        #region Class creation

        public vbServerMessageDeleteResponse() : base(vbServerType.MessageDeleteResponse, false) { }
        #endregion
    }
}
