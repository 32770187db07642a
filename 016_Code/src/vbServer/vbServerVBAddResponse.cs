/*
 * Declares the VBAddResponse entity type, a reply that has no fields beyond those of the base
 * entity.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.VBAddResponse, true)]
    public class vbServerVBAddResponse : vbServerEntity
    {
        #region Class creation

        public vbServerVBAddResponse() : base(vbServerType.VBAddResponse, false) { }
        #endregion
    }
}
