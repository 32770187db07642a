/*
 * Defines a GetUserEvent entity with no fields, tagged with the AscentL1User permission value,
 * whose ToString returns a fixed name.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.GetUserEvent, false, vbServerPermissions.AscentL1User)]
    public class vbServerGetUserEvent : vbServerEntity
    {
        public vbServerGetUserEvent()
            : base(vbServerType.GetUserEvent, false)
        {
        }

        public override string ToString()
        {
            return "vbServerGetUserEvent";
        }
    }
}
