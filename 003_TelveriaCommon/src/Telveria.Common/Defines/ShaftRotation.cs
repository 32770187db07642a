/*
 * Shaft turning direction: clockwise is 0, counter-clockwise 1.
 */
namespace Telveria.Common.Defines
{
    public enum ShaftRotation
    {
        Cw = 0x00,
        Ccw = 0x01,
    }
}
