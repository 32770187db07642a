/*
 * Defines a Logs entity with no fields, tagged with the AdminAnalyst permission value.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.Logs, false, vbServerPermissions.AdminAnalyst)]
    public class vbServerLogs : vbServerEntity
    {
        public vbServerLogs()
            : base(vbServerType.Logs, false)
        {
        }
    }
}
