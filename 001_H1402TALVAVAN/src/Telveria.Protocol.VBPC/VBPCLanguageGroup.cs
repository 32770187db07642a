/*
 * Language group flags on an int; NONE is 0 and ScoutLanguages takes 256.
 */
using System;
namespace Telveria.Protocol.VBPC
{
	[Flags]
	public enum VBPCLanguageGroup
	{
		NONE = 0,
		English = 1,
		Americas = 2,
		Europe = 4,
		China = 8,
		Russian = 16,
		Korean = 32,
		German = 64,
		Japanese = 128,
		ScoutLanguages = 256
	}
}
