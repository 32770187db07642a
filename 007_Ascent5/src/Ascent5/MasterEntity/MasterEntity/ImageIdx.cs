/*
 * Internal enum that gives item kinds, such as machine, point and the alarm types, consecutive
 * indexes 0 to 9.
 */
namespace Telveria.MasterEntity.UI
{
    enum ImageIdx
    {
        Machine = 0,
        Point = 1,
        Axis = 2,
        Schedule = 3,
        Gear = 4,
        FaultFreq = 5,
        Bearing = 6,
        NumDataAlarm = 7,
        StatsAlarm = 8,
        BandAlarm = 9
    }
}
