/*
 * Fill mode: Transparent is 0, Opaque is 1.
 */
namespace Telveria.Common.Print
{
    public enum FillStyle
    {
        Transparent = 0,
        Opaque = 1,
    }
}
