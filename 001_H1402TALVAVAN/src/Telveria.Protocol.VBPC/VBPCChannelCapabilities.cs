/*
 * Channel capability flags using only the two high bits of a byte.
 */
using System;
namespace Telveria.Protocol.VBPC
{
	[Flags]
	public enum VBPCChannelCapabilities : byte
	{
		OnboardConditional = 64,
		AutoSettling = 128
	}
}
