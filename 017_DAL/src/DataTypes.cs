/*
 * Bit flags stored in a ushort, with each member a distinct power of two so that values can be
 * combined with bitwise OR.
 */
using System;

namespace Telveria.Ascent.DAL
{
    [Flags]
    public enum DataTypes : ushort
    {
        NONE = 0,
        HighTime = 1,
        HighSpectrum = 2,
        DTime = 4,
        DSpectrum = 8,
        Time = 0x10,
        Spectrum = 0x20
    }
}
