/*
 * Feature flags packed into a 32-bit uint, one bit per feature, grouped into sensor, tach,
 * processing, route, balancing and measurement options.
 */
using System;
namespace Telveria.Protocol.VBPC
{
	[Flags]
	public enum VBPCSubwayFeatureBit : uint
	{
		/// <summary>
		/// Zero means no feature bits are set.
		/// </summary>
		NONE = 0u,
		Sensor_VelDispl = 1u,
		Sensor_Current = 2u,
		Sensor_Voltage = 4u,
		Sensor_4To20mA = 8u,
		Sensor_DC = 16u,
		StrobeOutput = 32u,
		Tach_KeyPhasor = 64u,
		ProcessingOrders_BasedFMax = 128u,
		ProcessingOrder_Tracking = 256u,
		ProcessingWindow_Rectangular = 512u,
		/// <summary>
		/// Each FMax and line-count limit has its own bit, e.g. UpTo40kHz | UpTo80kHz gives 3072.
		/// </summary>
		ProcessingFMax_UpTo40kHz = 1024u,
		ProcessingFMax_UpTo80kHz = 2048u,
		ProcessingLines_UpTo6400 = 4096u,
		ProcessingLines_UpTo12800 = 8192u,
		ProcessingAverages_All = 16384u,
		ProcessingOverlap_All = 32768u,
		ProcessingAveraging_ExpPeak = 65536u,
		Route = 131072u,
		Balancing = 262144u,
		Measure_Demodulation = 524288u,
		Measure_6Pack = 1048576u,
		Measure_TachDisplay = 2097152u,
		Measure_TimeSyncAvg = 4194304u,
		Measure_BumpTest = 8388608u,
		Measure_CoastDownRunUp = 16777216u,
		Measure_CrossChannelPhase = 33554432u,
		Measure_LTWF = 67108864u,
		Measure_OrbitPlot = 134217728u,
		Measure_KeyPadEntry = 268435456u,
		Measure_AverageValue = 536870912u,
		Measure_ModalImpactTesting = 1073741824u,
		/// <summary>
		/// Takes the top bit, 2^31, a value that does not fit in a signed int.
		/// </summary>
		Lease_Unit = 2147483648u
	}
}
