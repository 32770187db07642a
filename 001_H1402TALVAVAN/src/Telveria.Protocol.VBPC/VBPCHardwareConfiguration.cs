/*
 * Hardware configuration flags filling all eight bits of a byte.
 */
using System;
namespace Telveria.Protocol.VBPC
{
	[Flags]
	public enum VBPCHardwareConfiguration : byte
	{
		Tachometer = 1,
		ZenersTachCapable = 2,
		AudioHeadphones = 4,
		CurrentCapable = 8,
		SensorBiasADC = 16,
		SensorBiasADCInterrupt = 32,
		Custom1 = 64,
		Custom2 = 128
	}
}
