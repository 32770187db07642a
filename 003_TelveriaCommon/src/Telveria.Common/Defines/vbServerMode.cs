/*
 * Operating modes stored as ushort: ManualMode 0, SyncMode 1, NoPSTN 2.
 */
namespace Telveria.Common.Defines
{
    public enum vbServerMode : ushort
    {
        ManualMode = 0x0000,
        SyncMode = 0x0001,
        NoPSTN = 0x0002,
    }
}
