/*
 * Mantissa width codes 0, 1 and 2; B16 is zero, the default.
 */
using System;
namespace Telveria.Protocol.VBPC
{
	[Flags]
	public enum VBPCMantissaBits : byte
	{
		B16 = 0,
		B24 = 1,
		B32 = 2
	}
}
