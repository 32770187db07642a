/*
 * Defines a ConnectionList entity with no fields, tagged with the SuperUser permission value.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.ConnectionList, false, vbServerPermissions.SuperUser)]
    public class vbServerConnectionList : vbServerEntity
    {
        public vbServerConnectionList()
            : base(vbServerType.ConnectionList, false)
        {
        }
    }
}
