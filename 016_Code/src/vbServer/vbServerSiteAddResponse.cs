/*
 * Declares the SiteAddResponse entity type, a reply that has no fields beyond those of the base
 * entity.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.SiteAddResponse, true)]
    public class vbServerSiteAddResponse : vbServerEntity
    {
        #region Class creation

        public vbServerSiteAddResponse() : base(vbServerType.SiteAddResponse, false) { }
        #endregion
    }
}
