/*
 * Custom feature flags in a ushort, one bit per member, with NONE as zero.
 */
using System;
namespace Telveria.Protocol.VBPC
{
	[Flags]
	public enum VBPCCustomFeatureBit : ushort
	{
		NONE = 0,
		/// <summary>
		/// Implicit value 1, the lowest bit.
		/// </summary>
		AscentEnabled,
		DMSIEnabled = 2,
		RangerStationEnabled = 4,
		SeaIceMonitorEnabled = 8,
		System1REBEnabled = 16,
		AscentSystem1Enabled = 32,
		VendorCEnabled = 64,
		VendorDEnabled = 128,
		RemoteComs = 256
	}
}
