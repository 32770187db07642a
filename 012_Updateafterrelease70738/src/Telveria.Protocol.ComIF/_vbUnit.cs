/*
 * Declares the dispatch-only COM interface for a vbUnit record. It shares DispIds with _vbOnline
 * where members match, and adds MajorType, MinorType, DemoType and SimulatorType at 100 to 103 and
 * vbName at 4.
 */
using System.Runtime.InteropServices;

namespace Telveria.Protocol.ComIF
{
    [ComVisible(true)]
    [Guid("5D9DEA21-7634-411b-9134-34793DDA9625")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _vbUnit
    {
        [DispId(1)]
        int Connected();

        [DispId(100)]
        int MajorType();

        [DispId(101)]
        int MinorType();

        [DispId(102)]
        bool DemoType();

        [DispId(103)]
        bool SimulatorType();

        [DispId(2)]
        string Vendor();

        [DispId(3)]
        string SN();

        [DispId(4)]
        string vbName();

        [DispId(9)]
        string VersionDate();

        /// <summary>
        /// FirmwareVersion uses DispId 201, whereas the other device records expose FirmVersion at
        /// DispId 7, so callers that bind by number must use 201 here.
        /// </summary>
        [DispId(201)]
        string FirmwareVersion();

        [DispId(10)]
        string HWVersion();

        [DispId(200)]
        int PacketVersion();

        [DispId(11)]
        int VBUSVersion();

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
