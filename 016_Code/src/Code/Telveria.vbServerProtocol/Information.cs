/*
 * Defines an Information entity with no fields, tagged with the NONE permission value, whose
 * ToString returns a fixed name.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.Information, false, vbServerPermissions.NONE)]
    public class vbServerInformation : vbServerEntity
    {
        public vbServerInformation()
            : base(vbServerType.Information, false)
        {
        }

        public override string ToString()
        {
            return "vbServerInformation";
        }
    }
}
