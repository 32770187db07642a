/*
 * Defines an EmailServerSettings entity with no fields, tagged with the SuperUser permission
 * value.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.EmailServerSettings, false, vbServerPermissions.SuperUser)]
    public class vbServerEmailServerSettings : vbServerEntity
    {
        public vbServerEmailServerSettings()
            : base(vbServerType.EmailServerSettings, false)
        {
        }
    }
}
