using System;

namespace Telveria.Common.Defines
{
    /// <summary>
    /// Instrument Types Mask
    /// </summary>
    [Flags]
    public enum InstrumentTypeExtra
    {
        NONE = 0x00,
        Demo = 0x01,
        Simulator = 0x02,
    }
}
