/*
 * Tree depth levels, numbered by declaration order from Root at 0 to AlarmSetting at 9.
 */
namespace Telveria.Ascent.DBDAL.Common
{
    public enum FBTreeNodeLevel
    {
        Root,//0
        Database,//1
        Site,//2
        Folder,//3
        Machine,//4
        Point,//5
        MeasLocation,//6
        ScheduleEntry,//7
        Recording,//8
        AlarmSetting//9
    }
}
