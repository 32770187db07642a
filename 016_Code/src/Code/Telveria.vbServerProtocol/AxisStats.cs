/*
 * Defines the AxisStats entity, which has no fields and is tagged with the Analyst permission
 * value.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.AxisStats, false, vbServerPermissions.Analyst)]
    public class vbServerAxisStats : vbServerEntity
    {
        public vbServerAxisStats()
            : base(vbServerType.AxisStats, false)
        {
        }
    }
}
