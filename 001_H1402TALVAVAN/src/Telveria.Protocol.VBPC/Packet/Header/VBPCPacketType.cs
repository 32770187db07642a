/*
 * Byte-sized packet header format codes: Format0 is 0, Format1 is 1, END is 2.
 */
namespace Telveria.Protocol.VBPC.Header
{
	public enum VBPCPacketType : byte
	{
		Format0,
		Format1,
		END
	}
}
