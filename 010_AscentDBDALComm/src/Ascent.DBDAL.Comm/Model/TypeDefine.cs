/*
 * Enumerations for parameter types, display modes, schedule entry types and models, database
 * version and alarm severity, each stored as its integer code.
 */
namespace Telveria.Ascent.DBDAL.Common.Model
{
    public enum PSParamType
    {
        None = 0,
        Demod = 3,
        LongTimeWaveform = 10,
        KeyPad = 11,
        SpecWfm = 20,
        SixPack = 21,//PS.PARAM_TYPE = 21/*Six-pack (multi-spectra, multi-demod, bias volt)*/
    }
    /// <summary>
    /// Values are single bits, so ParamSet.DisplayMode can combine them: 0x0103 is Spectrum,
    /// Waveform and DemodSpectrum. Numeric is 0 and cannot be found by masking. The bit values
    /// match ScheduleEntryModel.
    /// </summary>
    public enum DisplayMode
    {
        /// <summary>
        /// Overall Waveform |Overall Spectrum
        /// </summary>
        Numeric=0,
        Spectrum = 0x0001,
        Waveform = 0x0002,
        HighFreqSpectrum = 0x0010,
        HighFreqWaveform = 0x0020,
        DemodSpectrum = 0x0100,
        DemodWaveform = 0x0200,
        N1Spectrum = 0x4000,
        N2Spectrum = 0x8000
    }
    /// <summary>
    /// None is -1, so an unset value defaults to Normal, not None.
    /// </summary>
    public enum ScheduleEntryType
    {
        None = -1,
        Normal = 0,
        InActive = 1,
        Keypad = 2,
        Tach = 3,
        LinearSpeed = 4,
        AverageValue = 5,
        QuickScan = 6,
        LongTimeWaveform = 7,
        PulseCount = 8,
        AlarmedFile = 9,
        OPC = 10,
        SDI = 11,
        CumulativePulseCount = 12,
        MANWAVEFORM = 13
    }
    [System.Flags]
    public enum ScheduleEntryModel
    {
        SPECTRUMDATA = 0x0001,
        WAVEFORMDATA = 0x0002,
        HFO_SPECTRUMDATA = 0x0010,
        HFO_WAVEFORMDATA = 0x0020,
        DMD_SPECTRUMDATA = 0x0100,
        DMD_WAVEFORMDATA = 0x0200,
        N1_SPECTRUMDATA = 0x4000,
        N2_SPECTRUMDATA = 0x8000
    }
    public enum AscDatabaseVersion
    {
        Version238 = 238
    }
    /// <summary>
    /// Codes rise with severity, from OK at 0 to Inoperative at 11.
    /// </summary>
    public enum AscAlarmSeverity
    {
        OK = 0,
        Warning = 2,
        Alert = 5,
        Danger = 8,
        Inoperative = 11
    }
}
namespace Telveria.Ascent.DBDAL.Common.DataEntities.Topology
{
}
