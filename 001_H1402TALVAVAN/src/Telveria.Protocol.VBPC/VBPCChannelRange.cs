/*
 * Byte flags for channel range; ZeroDC implicitly gets 2, so each member keeps its own bit.
 */
using System;
namespace Telveria.Protocol.VBPC
{
	[Flags]
	public enum VBPCChannelRange : byte
	{
		NegativeDC = 1,
		ZeroDC,
		PositiveDC = 4,
		ACCoupled = 8,
		CurrentSensor = 16
	}
}
