namespace Telveria.Common.Defines
{
    /// <summary>
    /// Kinds of smart sensor: the second byte of a device type (combined with the major type)
    /// </summary>
    public enum InstrumentType
    {
        MT_LightsensorModul = 0x0100,
        MT_MultiSensor = 0x0200,
        MT_PressTemp = 0x0300,
        MT_AlcoholQT = 0x0400,
        MT_ECO = 0x0800,
        MT_SanavForteECO = 0x0100,
        MT_SanavNeoECO = 0x0200,
    }
}
