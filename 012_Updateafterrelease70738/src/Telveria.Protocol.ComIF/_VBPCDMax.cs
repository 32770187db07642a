/*
 * Declares the dispatch-only COM interface for a DMax entry: one int dmax plus the int arrays dmin
 * and dfmax, which marshal as SAFEARRAYs.
 */
using System.Runtime.InteropServices;

namespace Telveria.Protocol.ComIF
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    [Guid("DDDA0293-537E-44c5-9A95-24E87AA17158")]
    public interface _VBPCDMax
    {
        [DispId(1)]
        int dmax();

        [DispId(2)]
        int[] dmin();

        [DispId(3)]
        int[] dfmax();
    }
}
