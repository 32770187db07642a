/*
 * Defines a LogoutResponse entity with no fields and no permission value in its attribute, whose
 * ToString returns a fixed name.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.LogoutResponse, false)]
    public class vbServerLogoutResponse : vbServerEntity
    {
        public vbServerLogoutResponse()
            : base(vbServerType.LogoutResponse, false)
        {
        }

        public override string ToString()
        {
            return "vbServerLogoutResponse";
        }
    }
}
