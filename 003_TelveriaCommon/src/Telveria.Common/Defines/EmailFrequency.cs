/*
 * Combinable send schedules; Daily is another name for EndOfDay (0x0004).
 */
using System;

namespace Telveria.Common.Defines
{
    [Flags]
    public enum EmailFrequency
    {
        Asap = 0x0001,
        EveryXHours = 0x0002,
        EndOfDay = 0x0004,
        Daily = EndOfDay,
    }
}
