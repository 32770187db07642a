/*
 * Five reference types with implicit values 0 to 4, so Unknown is the default.
 */
namespace Telveria.Ascent.DAL
{
    public enum SensorRefType
    {
        Unknown,
        Acceleration,
        Velocity,
        Displacement,
        Current
    }
}
