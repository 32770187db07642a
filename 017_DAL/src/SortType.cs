namespace Telveria.Ascent.DAL
{
    public enum SortType
    {
        Standard,
        GUID,
        NAME
    }
}
