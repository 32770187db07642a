/*
 * Defines an UpdateLicense entity with no fields, tagged with the SuperUser permission value.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.UpdateLicense, false, vbServerPermissions.SuperUser)]
    public class vbServerUpdateLicense : vbServerEntity
    {
        public vbServerUpdateLicense()
            : base(vbServerType.UpdateLicense, false)
        {
        }
    }
}
