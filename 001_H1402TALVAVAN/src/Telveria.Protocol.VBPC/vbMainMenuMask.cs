/*
 * Sixteen-bit mask of single-bit flags where Standard and mmAll are both 0, with no bit set.
 */
using System;
namespace Telveria.Protocol.VBPC
{
	[Flags]
	public enum vbMainMenuMask : ushort
	{
		Standard = 0,
		HideRoute = 1,
		HideMeasure = 2,
		HideRecordReview = 4,
		HideBalance = 8,
		HideRemoteComms = 16,
		/// <summary>
		/// Bits 14 and 15 sit apart from the low bits 0 to 4.
		/// </summary>
		RemoteCommsLZip = 16384,
		HidevbServerSettings = 32768,
		mmAll = Standard
	}
}
