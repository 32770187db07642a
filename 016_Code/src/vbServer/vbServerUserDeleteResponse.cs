/*
 * Declares the UserDeleteResponse entity type, a reply that has no fields beyond those of the base
 * entity.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.UserDeleteResponse, true)]
    public class vbServerUserDeleteResponse : vbServerEntity
    {
        #region Class creation

        public vbServerUserDeleteResponse() : base(vbServerType.UserDeleteResponse, false) { }
        #endregion
    }
}
