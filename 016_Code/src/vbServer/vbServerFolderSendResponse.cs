/*
 * Declares the FolderSendResponse entity, which carries no fields of its own and is tagged with
 * the vbServerType attribute.
 */
namespace Telveria.Protocol.vbServer
{
    [vbServerType(vbServerType.FolderSendResponse, true)]
    public class vbServerFolderSendResponse : vbServerEntity
    {
        public vbServerFolderSendResponse()
            : base(vbServerType.FolderSendResponse, false)
        { }

        public override string ToString()
        {
            return "vbServerFolderSendResponse";
        }

    }
}
