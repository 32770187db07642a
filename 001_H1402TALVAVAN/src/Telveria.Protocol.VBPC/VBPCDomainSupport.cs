/*
 * Supported measurement domain and feature flags in a uint, each member a single bit from 1 up to
 * 131072.
 */
using System;
namespace Telveria.Protocol.VBPC
{
	[Flags]
	public enum VBPCDomainSupport : uint
	{
		RPMOnly = 1u,
		/// <summary>
		/// Members combine with bitwise OR, e.g. Time | Freq gives 6; test a member with a mask or
		/// HasFlag.
		/// </summary>
		Time = 2u,
		Freq = 4u,
		DTime = 8u,
		DFreq = 16u,
		Pack6 = 32u,
		Temperature = 64u,
		FreqDFreqWaveform = 128u,
		TachPulseCount = 256u,
		AverageValue = 512u,
		FRF = 1024u,
		OnboardCriteria = 2048u,
		QuickScan = 4096u,
		ContinuousRPM = 8192u,
		OfflineRecording = 16384u,
		OrderTracking = 32768u,
		ModbusComms = 65536u,
		MacomOilWear = 131072u
	}
}
