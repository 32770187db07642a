/*
 * Process type flags; DemodPlus and SquaredEnvelope share the value 2 and compare equal.
 */
using System;
namespace Telveria.Protocol.VBPC
{
	[Flags]
	public enum VBPCProcessType : byte
	{
		OriginalVBMethod = 1,
		DemodPlus = 2,
		SquaredEnvelope = 2,
		Envelope4 = 4,
		Envelope8 = 8,
		AverageValue = 16
	}
}
