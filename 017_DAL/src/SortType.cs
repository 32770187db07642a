/*
 * Three sort values from 0 to 2, with ById aliasing GUID and both ByName and DESCRIPTION aliasing
 * NAME.
 */
namespace Telveria.Ascent.DAL
{
    public enum SortType
    {
        Standard,
        GUID,
        NAME,
        ByName = NAME,
        ById = GUID,
        DESCRIPTION = NAME
    }
}
