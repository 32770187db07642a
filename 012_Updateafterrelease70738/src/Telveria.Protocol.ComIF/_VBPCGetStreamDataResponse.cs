/*
 * Declares the dispatch-only COM interface for a stream write result: a header version number and
 * the header, data and tach file names.
 */
using System.Runtime.InteropServices;

namespace Telveria.Protocol.ComIF
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    [Guid("6D307F6C-5C2A-4bc7-BCBF-BC377A6D9196")]
    public interface _VBPCGetStreamDataResponse
    {
        [DispId(1)]
        ushort CurrentHeaderVersion();

        [DispId(2)]
        string HeaderFile();

        [DispId(3)]
        string DataFile();

        [DispId(4)]
        string TachFile();
    }
}
