/*
 * Defines a RecordSendResponse entity with no fields and no permission value in its attribute,
 * whose ToString returns a fixed name.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.RecordSendResponse, true)]
    public class vbServerRecordSendResponse : vbServerEntity
    {
        public vbServerRecordSendResponse()
            : base(vbServerType.RecordSendResponse, false)
        {
        }

        public override string ToString()
        {
            return "vbServerRecordSendResponse:";
        }
    }
}
