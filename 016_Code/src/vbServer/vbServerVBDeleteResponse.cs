/*
 * Declares the VBDeleteResponse entity type, a reply that has no fields beyond those of the base
 * entity.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.VBDeleteResponse, true)]
    public class vbServerVBDeleteResponse : vbServerEntity
    {
        #region Class creation

        public vbServerVBDeleteResponse() : base(vbServerType.VBDeleteResponse, false) { }
        #endregion
    }
}
