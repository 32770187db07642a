/*
 * Sensor types numbered 1 to 6, plus OTHER at -1; no member has the value 0.
 */
namespace Telveria.Ascent.DAL
{
    public enum SensorType
    {
        ACCELERATION = 1,
        VELOCITY_MMPS,
        VELOCITY_INPS,
        DISPLACEMENT_UM,
        DISPLACEMENT_MIL,
        CURRENT,
        OTHER = -1,
        /// <summary>
        /// Each name below aliases an earlier value, for example Speed == ACCELERATION == 1, so
        /// ToString may give either name.
        /// </summary>
        Speed = ACCELERATION,
        BearingHFRMS = VELOCITY_MMPS,
        Velocity = VELOCITY_INPS,
        Displacement = DISPLACEMENT_UM,
        DisplaceMilP_P = DISPLACEMENT_MIL,
        DC = CURRENT
    }
}
