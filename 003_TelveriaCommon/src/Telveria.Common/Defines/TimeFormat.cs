/*
 * Clock display style; NONE (-1) sits outside the two real formats.
 */
namespace Telveria.Common.Defines
{
    public enum TimeFormat
    {
        NONE = -1,

        Hour12 = 0,
        Hour24 = 1,
    }
}
