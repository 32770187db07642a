namespace Telveria.Protocol.VBPC
{
	using System;

	[Flags]
	public enum ProcessType
	{
		NONE = 0,
		PXA270 = 1,
		PXA320 = 2
	}
}
