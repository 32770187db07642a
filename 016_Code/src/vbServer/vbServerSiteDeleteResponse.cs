/*
 * Declares the SiteDeleteResponse entity type, a reply that has no fields beyond those of the base
 * entity.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.SiteDeleteResponse, true)]
    public class vbServerSiteDeleteResponse : vbServerEntity
    {
        #region Class creation

        public vbServerSiteDeleteResponse() : base(vbServerType.SiteDeleteResponse, false) { }
        #endregion
    }
}
