using System;

namespace Telveria.Common.Defines
{
    /// <summary>
    /// Instrument Types Mask
    /// </summary>
    [Flags]
    public enum InstrumentTypeExtra
    {
        // names used by the unit classes (012): the device type's third byte
        MT_ExtraNotApplicable = 0x00,
        MT_Mask = 0xFF0000,

        NONE = 0x00,
        Demo = 0x01,
        Simulator = 0x02,
        InlineAscentUpdate = 0x04,
    }
}
