/*
 * Byte group codes where Balance implicitly takes 2 after Folder, and Unit is 0.
 */
namespace Telveria.Protocol.VBPC
{
	public enum GroupCode : byte
	{
		Folder = 1,
		Balance,
		Unit = 0,
		DMI99 = 99,
		DMI401 = 201,
		DMI402 = 202
	}
}
