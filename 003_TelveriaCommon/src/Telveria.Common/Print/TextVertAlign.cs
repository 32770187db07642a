/*
 * Vertical text alignment: Top 0, Bottom 1, Center 2.
 */
namespace Telveria.Common.Print
{
    public enum TextVertAlign
    {
        Top = 0,
        Bottom = 1,
        Center = 2,
    }
}
