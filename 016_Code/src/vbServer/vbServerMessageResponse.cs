/*
 * Declares the MessageResponse entity type, a reply that carries no fields beyond those of the
 * base entity.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.MessageResponse, true)]
    public class vbServerMessageResponse : vbServerEntity
    {
        #region Class creation

        public vbServerMessageResponse() : base(vbServerType.MessageResponse, false) { }
        #endregion
    }
}
