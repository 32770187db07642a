/*
 * Declares the dispatch-only COM interface for a hardware capability reply. It reports loaded and
 * enabled counts for channels, hardware, SRAM and DRAM, stream memory, DSP clock and silicon
 * revision, and processing and display channel counts.
 */
using System.Runtime.InteropServices;

namespace Telveria.Protocol.ComIF
{
    [Guid("DDDA0293-537E-44c4-9A95-24E87AA17156")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface _VBPCGetHardwareResponse
    {
        [DispId(1)]
        int ChannelsLoaded();

        [DispId(2)]
        int ChannelsEnabled();

        [DispId(3)]
        int HWLoaded();

        [DispId(4)]
        int HWEnabled();

        [DispId(10)]
        int SRAMLoaded();

        [DispId(11)]
        int SRAMEnabled();

        [DispId(12)]
        int DRAMLoaded();

        [DispId(13)]
        int DRAMEnabled();

        [DispId(14)]
        int StreamMemory();

        /// <summary>
        /// Stream limits are read as a pair: CountStreamLimits gives the number and getStreamLimits
        /// returns one VBPCCapLimitIF per position.
        /// </summary>
        [DispId(20)]
        int CountStreamLimits();

        [DispId(21)]
        VBPCCapLimitIF getStreamLimits(int pos);

        [DispId(30)]
        ushort DSPMaxClock();

        [DispId(31)]
        ushort DSPSiliconRev();

        [DispId(40)]
        int ProcessingChannels();

        [DispId(41)]
        int DisplayChannels();
    }
}
