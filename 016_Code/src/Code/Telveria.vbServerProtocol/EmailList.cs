/*
 * Defines an EmailList entity with no fields, tagged with the AscentL1User permission value, whose
 * ToString returns a fixed name.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.EmailList, false, vbServerPermissions.AscentL1User)]
    public class vbServerEmailList : vbServerEntity
    {
        public vbServerEmailList()
            : base(vbServerType.EmailList, false)
        {
        }

        public override string ToString()
        {
            return "vbServerEmailList";
        }
    }
}
