namespace Telveria.Protocol.VBPC
{
	public enum GroupCode : byte
	{
		Folder = 1,
		Balance
	}
}
