/*
 * Byte base types where VBPC, being 0, is the enum's default value.
 */
namespace Telveria.Protocol.VBPC
{
	public enum VBPCBaseType : byte
	{
		General = 1,
		Binary = 2,
		VBPC = 0
	}
}
