/*
 * Declares the dispatch-only COM interface for a Ranger record: identity strings, version numbers,
 * network adapters, IP and port, module, test status, a station link and a Zigbee network address.
 * Its DispIds match those of _RangerStation and _vbOnline for the members they share, and 20 and
 * 21 exist only here.
 */
using System.Runtime.InteropServices;

namespace Telveria.Protocol.ComIF
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("250547ED-944C-4897-B5AC-ACB7CDC946F6")]
    [ComVisible(true)]
    public interface _Ranger
    {
        [DispId(1)]
        int Connected();

        [DispId(2)]
        string Vendor();

        [DispId(3)]
        string SN();

        [DispId(7)]
        string FirmVersion();

        [DispId(9)]
        string VersionDate();

        [DispId(10)]
        string HWVersion();

        [DispId(200)]
        int PacketVersion();

        [DispId(11)]
        int VBUSVersion();

        /// <summary>
        /// Network returns its adapters as a whole array, marshaled as a SAFEARRAY of interface
        /// pointers.
        /// </summary>
        [DispId(12)]
        VBPCIpAddressIF[] Network();

        [DispId(13)]
        int ConnectedNetwork();

        [DispId(15)]
        string IP();

        [DispId(16)]
        int Port();

        [DispId(18)]
        string Module();

        [DispId(19)]
        byte TestStatus();

        [DispId(20)]
        string LinkToStation();

        [DispId(21)]
        int ZigbeeNetworkAddress();
    }
}
