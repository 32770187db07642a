/*
 * Horizontal text alignment: Left 0, Right 1, Center 2.
 */
namespace Telveria.Common.Print
{
    public enum TextHorAlign
    {
        Left = 0,
        Right = 1,
        Center = 2,
    }
}
