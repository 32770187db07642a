/*
 * Defines a TrafficStats entity with no fields, tagged with the SuperUser permission value.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.TrafficStats, false, vbServerPermissions.SuperUser)]
    public class vbServerTrafficStats : vbServerEntity
    {
        public vbServerTrafficStats()
            : base(vbServerType.TrafficStats, false)
        {
        }
    }
}
