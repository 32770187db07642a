/*
 * Unit systems for graphs: NONE is -1, SI 0, US 1, Custom 2.
 */
namespace Telveria.Common.Defines
{
    public enum GraphUnits
    {
        NONE = -1,
        SI,
        US,
        Custom
    }
}
