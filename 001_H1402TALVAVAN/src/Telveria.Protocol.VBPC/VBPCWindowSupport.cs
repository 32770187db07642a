/*
 * Window function flags occupying the low four bits of a byte.
 */
using System;
namespace Telveria.Protocol.VBPC
{
	[Flags]
	public enum VBPCWindowSupport : byte
	{
		Hanning = 1,
		Rectangular = 2,
		FlatTop = 4,
		Blackman = 8
	}
}
