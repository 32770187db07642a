/*
 * Declares the dispatch-only COM interface for a device properties reply: protocol byte, vendor,
 * serial, name, dates and versions.
 */
using System.Runtime.InteropServices;

namespace Telveria.Protocol.ComIF
{
    [Guid("4CA6EE72-1953-4203-AFC4-79172C2F1E3D")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _VBPCGetDeviceResponse
    {
        [DispId(1)]
        byte VBProtocol();

        [DispId(2)]
        string Vendor();

        [DispId(3)]
        uint Serial();

        [DispId(4)]
        string vbName();

        [DispId(5)]
        string Date();

        [DispId(10)]
        byte[] OSVersion();

        [DispId(11)]
        byte[] SWVersion();

        [DispId(12)]
        byte DBVersion();

        [DispId(13)]
        string VersionDate();

        [DispId(14)]
        byte HWVersion();

        [DispId(15)]
        ushort VBUSVersion();

        /// <summary>
        /// CountIPAddress and getIPAddress form a count-and-position pair, unlike the Network array
        /// on the device record interfaces.
        /// </summary>
        [DispId(21)]
        int CountIPAddress();

        [DispId(22)]
        VBPCIpAddressIF getIPAddress(int pos);
    }
}
