/*
 * Declares the dispatch-only COM interface for a DSP status reply: three readiness flags, plus the
 * VBPCDSPStatus value from Telveria.Protocol.VBPC exposed as it is.
 */
using System.Runtime.InteropServices;

namespace Telveria.Protocol.ComIF
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("7A4FA1C3-A517-4cf7-A7DE-AB6A453F889F")]
    public interface _VBPCVBUSDSPStatusResponse
    {
        [DispId(1)]
        bool DSPSettledReady();

        [DispId(2)]
        bool DSPMeasurementReady();

        [DispId(3)]
        bool DSPAverageReady();

        [DispId(4)]
        Telveria.Protocol.VBPC.VBPCDSPStatus VBUSStatus();
    }
}
