/*
 * Ascent time sync modes: Off 0, Manual 1, Auto 2, NONE -1.
 */
namespace Telveria.Common.Defines
{
    public enum AscentTimeSyn
    {
        NONE = -1,
        Off = 0,
        Manual = 1,
        Auto = 2,
    }
}
