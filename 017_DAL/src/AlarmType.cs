/*
 * Alarm levels rising in steps of three from OK at 0, with NONE at -1.
 */
namespace Telveria.Ascent.DAL
{
    public enum AlarmType
    {
        NONE = -1,
        OK = 0,
        Warning = 2,
        Alert = 5,
        Danger = 8,
        Inoperative = 11
    }
}
