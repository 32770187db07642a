/*
 * Declares the dispatch-only COM interface for a measurement capability reply. It exposes
 * supported domains, sample rates, FFT lines, windows, mantissas, averaging, channel and
 * integration limits. Its limit lists are reached through count-and-position pairs.
 */
using System.Runtime.InteropServices;

namespace Telveria.Protocol.ComIF
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("DDDA0293-537E-44c5-9A95-24E87AA17156")]
    [ComVisible(true)]
    public interface _VBPCGetMeasurementResponse
    {
        [DispId(1)]
        int DomainsSupported();

        [DispId(2)]
        uint[] SampleRates();

        [DispId(10)]
        ushort[] FFTLines();

        /// <summary>
        /// Spectrum, time-wave, DMod, 6Pack and order-track limits each use a count member followed
        /// by a getter that returns one VBPCCapLimitIF for a position.
        /// </summary>
        [DispId(11)]
        int countSpectrumLimits();

        [DispId(12)]
        VBPCCapLimitIF getSpectrumLimits(int pos);

        [DispId(13)]
        int WindowsSupport();

        [DispId(14)]
        int SpectrumMantissa();

        [DispId(20)]
        int countTimeWaveLimits();

        [DispId(21)]
        VBPCCapLimitIF getTimeWaveLimits(int pos);

        [DispId(22)]
        int TimeMantissa();

        [DispId(30)]
        int countDMax();

        [DispId(31)]
        VBPCDMaxIF getDMax(int pos);

        [DispId(32)]
        int countDModLimits();

        [DispId(33)]
        VBPCCapLimitIF getDModLimits(int pos);

        [DispId(34)]
        int ProcessType();

        [DispId(40)]
        int count6PackLimits();

        [DispId(41)]
        VBPCCapLimitIF get6PackLimits(int pos);

        [DispId(43)]
        int PackProcessType();

        [DispId(44)]
        int count6PackDMax();

        [DispId(45)]
        VBPCDMaxIF get6PackDMax(int pos);

        [DispId(50)]
        int AvgType();

        [DispId(51)]
        ushort AvgMax();

        [DispId(60)]
        int ChannelCap();

        [DispId(61)]
        int ChannelRange();

        [DispId(62)]
        int MaxIntegrate();

        [DispId(63)]
        int MaxDiffer();

        [DispId(64)]
        int countOrderTrackLimits();

        [DispId(65)]
        VBPCCapLimitIF getOrderTrackLimits(int pos);
    }
}
