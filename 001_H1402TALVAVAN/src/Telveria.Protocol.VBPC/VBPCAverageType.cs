/*
 * Combinable byte flags for averaging modes; Powersof2 takes the top bit, 128.
 */
using System;
namespace Telveria.Protocol.VBPC
{
	[Flags]
	public enum VBPCAverageType : byte
	{
		Linear = 1,
		Exponential = 2,
		PeakHold = 4,
		Powersof2 = 128
	}
}
