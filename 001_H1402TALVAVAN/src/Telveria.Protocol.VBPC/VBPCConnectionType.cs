/*
 * Sixteen-bit connection flags with one bit per type, so types combine.
 */
using System;
namespace Telveria.Protocol.VBPC
{
	[Flags]
	public enum VBPCConnectionType : ushort
	{
		Invalid = 0,
		Ascent = 1,
		vbXManager = 2,
		DMSI = 4,
		TestSuite3 = 8,
		vbXUITester = 16,
		System1REB = 32,
		AscentSystem1 = 64,
		VendorC = 128,
		VendorD = 256,
		/// <summary>
		/// Aliases: Unknown is 0 like Invalid, and CONNECTION_TYPE_TCP is 1 like Ascent.
		/// </summary>
		Unknown = Invalid,
		CONNECTION_TYPE_TCP = Ascent
	}
}
