/*
 * Byte vendor flags with one bit each, where NONE (0) means no bit is set.
 */
using System;
namespace Telveria.Protocol.VBPC
{
	[Flags]
	public enum VBPCVendorID : byte
	{
		NONE = 0,
		Telveria = 1,
		Aldano = 2,
		Automation = 4
	}
}
