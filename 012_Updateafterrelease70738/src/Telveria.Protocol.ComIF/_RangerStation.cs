/*
 * Declares the dispatch-only COM interface for a RangerStation record. It has the same members and
 * DispIds as _vbOnline and lacks the station link and Zigbee address of _Ranger.
 */
using System.Runtime.InteropServices;

namespace Telveria.Protocol.ComIF
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    [Guid("8421E29B-A4FC-4f7a-9EC1-D2BA2ACA4E18")]
    public interface _RangerStation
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
        /// Network returns every adapter at once as an array of VBPCIpAddressIF rather than through
        /// a count-and-index pair.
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
    }
}
