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
        OTHER = -1
    }
}
