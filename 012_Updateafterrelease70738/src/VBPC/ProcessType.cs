namespace Telveria.Protocol.VBPC
{
	using System;

	[Flags]
	public enum ProcessType
	{
		NONE = 0,
		PXA270 = 1,
		PXA320 = 2,
		// names the managers (014) show the processor by
		pxa270Dash312Mhz = 4,
		pxa270Dash104Mhz = 8,
		VX = 16,
		XScale = 32
	}
}
