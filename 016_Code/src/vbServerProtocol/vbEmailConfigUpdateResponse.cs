/*
 * Defines an update-response message with no fields of its own, so it carries no data beyond the
 * message type passed to the base constructor.
 */
using Telveria.Protocol;

namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.EmailServerSettingsUpdateResponse, false)]
    public class vbServerEmailServerSettingsUpdateResponse : vbServerEntity
    {
        public vbServerEmailServerSettingsUpdateResponse() : base(vbServerType.EmailServerSettingsUpdateResponse, false) { }
        public override string ToString()
        {
            return "vbServerEmailServerSettingsUpdateResponse";
        }
    }
}
