/*
 * Lists thirteen types whose explicit values run consecutively from NONE at -1 to SDI at 11.
 */
namespace Telveria.Ascent.DAL
{
    public enum SEType
    {
        NONE = -1,
        PSET = 0,
        INACTIVE = 1,
        KEYPAD = 2,
        TACH = 3,
        LINEAR_SPEED = 4,
        MEAN = 5,
        QUICK_SCAN = 6,
        LONGTIME = 7,
        PULSE_COUNT = 8,
        ALARMED_FILE = 9,
        OPC = 10,
        SDI = 11
    }
}
