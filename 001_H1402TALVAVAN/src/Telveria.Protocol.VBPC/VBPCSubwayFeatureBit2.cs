/*
 * Second set of feature flags in a ushort, values 1 through 16.
 */
using System;
namespace Telveria.Protocol.VBPC
{
	[Flags]
	public enum VBPCSubwayFeatureBit2 : ushort
	{
		NONE = 0,
		UFFExport = 1,
		BalanceStaticCoupled = 2,
		WiFi = 4,
		XChannelFRF = 8,
		StoreTachPulses = 16
	}
}
