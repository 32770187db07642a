/*
 * What a licence is bound to: Machine is 0, Dongle 1.
 */
namespace Telveria.Common.Defines
{
    public enum LicenceHardwareType
    {
        Machine = 0,
        Dongle,
    }
}
