/*
 * Delete behaviour codes stored in a ushort, values 0 to 2.
 */
namespace Telveria.Common.Defines
{
    public enum vbServerDeleteMode : ushort
    {
        AutoDelete = 0x0000,
        AskToDelete = 0x0001,
        NoDelete = 0x0002,
    }
}
