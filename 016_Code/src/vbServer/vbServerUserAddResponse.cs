/*
 * Declares the UserAddResponse entity type, a reply that has no fields beyond those of the base
 * entity.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.UserAddResponse, true)]
    public class vbServerUserAddResponse : vbServerEntity
    {
        #region Class creation

        public vbServerUserAddResponse() : base(vbServerType.UserAddResponse, false) { }
        #endregion
    }
}
