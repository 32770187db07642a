/*
 * Defines a ClientList entity with no fields, tagged with the SuperUser permission value.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.ClientList, false, vbServerPermissions.SuperUser)]
    public class vbServerClientList : vbServerEntity
    {
        public vbServerClientList()
            : base(vbServerType.ClientList, false)
        {
        }
    }
}
