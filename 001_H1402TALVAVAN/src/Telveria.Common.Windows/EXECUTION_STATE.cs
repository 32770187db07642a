/*
 * Bit flags for a 32-bit unsigned execution state, combined with bitwise OR.
 */
using System;
namespace Telveria.Common.Windows
{
	[Flags]
	public enum EXECUTION_STATE : uint
	{
		/// <summary>
		/// Only the top bit, 0x80000000, so the enum needs a uint base.
		/// </summary>
		ES_CONTINUOUS = 2147483648u,
		ES_DISPLAY_REQUIRED = 2u,
		ES_SYSTEM_REQUIRED = 1u,
		ES_AWAYMODE_REQUIRED = 64u,
		Continuous = ES_CONTINUOUS,
		SystemRequired = ES_SYSTEM_REQUIRED,
		NotSupported = 0u
	}
}
