/*
 * Field order for dates; NONE (-1) lies outside the 0 to 2 orders.
 */
namespace Telveria.Common.Defines
{
    public enum DateFormat
    {
        NONE = -1,
        DMY = 0,
        MDY = 1,
        YMD = 2,
    }
}
