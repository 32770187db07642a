/*
 * Declares the dispatch-only COM interface for one capability limit set. It holds a mode and
 * channel count, maximum FFT lines, Fmax, sample count and DMax, and separate no-integrate maxima
 * for Fmax and DMax.
 */
using System.Runtime.InteropServices;

namespace Telveria.Protocol.ComIF
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("DDDA0293-537E-44c4-9A95-24E87AA17158")]
    [ComVisible(true)]
    public interface _VBPCCapLimit
    {
        [DispId(1)]
        int mode();

        [DispId(2)]
        int Channels();

        [DispId(10)]
        ushort MaxFFTLines();

        [DispId(11)]
        ushort MaxComplexFFTLines();

        [DispId(12)]
        uint MaxFmax();

        [DispId(13)]
        uint MaxFmaxNoIntegrate();

        [DispId(20)]
        uint MaxNumofSample();

        [DispId(30)]
        ushort MaxDMax();

        [DispId(31)]
        ushort MaxDMaxNoIntegrate();
    }
}
