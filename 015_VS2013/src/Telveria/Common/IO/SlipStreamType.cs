/*
 * Chooses a memory or file backing, with Memory as zero.
 */
using System;

namespace Telveria.Common.IO
{
	public enum SlipStreamType
	{
		Memory,
		File
	}
}
