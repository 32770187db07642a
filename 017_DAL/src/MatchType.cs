/*
 * Lists three match modes with the implicit values 0, 1 and 2.
 */
namespace Telveria.Ascent.DAL
{
    public enum MatchType
    {
        NONE,
        GUID,
        NAME
    }
}
