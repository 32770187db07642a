/*
 * Defines a UserList entity with no fields, tagged with the Analyst permission value.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.UserList, false, vbServerPermissions.Analyst)]
    public class vbServerUserList : vbServerEntity
    {
        public vbServerUserList()
            : base(vbServerType.UserList, false)
        {
        }
    }
}
