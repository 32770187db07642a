/*
 * Declares the dispatch-only COM interface for one network adapter. IP, NetMask and Gateway return
 * raw byte arrays rather than strings, and DHCP is a bool.
 */
using System.Runtime.InteropServices;

namespace Telveria.Protocol.ComIF
{
    [Guid("DFBC075E-1A57-457a-B1B0-C8349A522287")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _VBPCIpAddress
    {
        [DispId(1)]
        string AdaptorName();

        [DispId(10)]
        byte[] IP();

        [DispId(11)]
        byte[] NetMask();

        [DispId(12)]
        byte[] Gateway();

        [DispId(20)]
        bool DHCP();
    }
}
