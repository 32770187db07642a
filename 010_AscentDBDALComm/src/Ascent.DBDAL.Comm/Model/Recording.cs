/*
 * Models one stored measurement taken at a measurement location for a schedule entry. The base
 * Recording carries identity, time, units, RMS and alarm data; three subclasses add spectrum data,
 * waveform data or nothing. Each subclass constructor sets DisplayMode to its own kind, so callers
 * can branch on DisplayMode instead of testing the type. GMTEvent and GMTEventInFB are independent
 * properties, and nothing here keeps them in step.
 */
using System;
using System.Linq;
using System.Text;

namespace Telveria.Ascent.DBDAL.Common.Model
{
    /// <summary>
    /// 记录
    /// </summary>
    public class Recording
    {
        public int MachineID { get; set; }
        public int PointID { get; set; }
        /// <summary>
        /// 测量位置数据库号
        /// </summary>
        public int MeasLocSite { get; set; }//SDSID
        /// <summary>
        /// 测量位置编号
        /// </summary>
        public int MeasLocID { get; set; }//MLOC_ID    
        /// <summary>
        /// 记录
        /// </summary>
        public int ScheduleEntryID { get; set; }//MENT_ID
        /// <summary>
        /// GMT测量时间
        /// </summary>
        public DateTime GMTEvent { get; set; }//time[2006-06-29.15:27:35.00]
        /// <summary>
        /// GMT测量时间firbird存储值：20170616.00:39:13.00
        /// </summary>
        public string GMTEventInFB { get; set; }
        /// <summary>
        /// 用于排序,Omc_trend_reader的轨迹图趋势排序
        /// </summary>
        public int ORDERING_SEQ
        {
            get;
            set;
        }
        /// <summary>
        /// 通道名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Left unset on a plain Recording this is 0, which is DisplayMode.Numeric. The subclass
        /// constructors overwrite it, and callers can still reassign it afterwards.
        /// </summary>
        public DisplayMode DisplayMode
        {
            get;
            set;
        }
        public PostScalingType PostScaling
        {
            get;
            set;
        }
        /// <summary>
        /// 工程单位
        /// </summary>
        public EngUnitType EngUnit
        {
            get;
            set;
        }

        /// <summary>
        /// Null when no value was read; ToString then prints an empty value for it.
        /// </summary>
        public Nullable<double> RPMAssociated { get; set; }
        public Nullable<double> BiasVoltage { get; set; }
        public bool IsBiasVoltageAlarmed { get; set; }

        /// <summary>
        /// 记录的RMS值
        /// EX:SPEC_RESULT
        /// max(MD_DATA_MIN_MAX.DI) where (MD_DATA_MIN_MAX.DK = 3)
        /// </summary>
        public Nullable<double> RMS { get; set; }

        public Nullable<int> AlarmSeverity { get; set; }

        /// <summary>
        /// One-line, tab-separated summary. Null nullable values print as empty text, and GMTEvent
        /// is formatted with the current culture through string concatenation.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" Site=" + this.MeasLocSite);
            sb.Append("\t ID=" + this.MeasLocID);
            sb.Append("\t SE ID=" + this.ScheduleEntryID);
            sb.Append("\t DataTime=" + this.GMTEvent);
            sb.Append("\t RPMAssociated=" + this.RPMAssociated);
            sb.Append("\t BiasVoltage=" + this.BiasVoltage);
            sb.Append("\t IsBiasVoltageAlarmed=" + this.IsBiasVoltageAlarmed);
            return sb.ToString();
        }
    }

    /// <summary>
    /// Spectrum recording whose DisplayMode starts as Spectrum. The demodulation band limits are
    /// nullable, while the frequency range values are plain doubles that default to 0.
    /// </summary>
    public class FFTRecording : Recording
    {
        public FFTRecording()
        {
            this.DisplayMode = DisplayMode.Spectrum;
        }
        public WindowType WindowType { get; set; }
        public AVEWeightType WeightType { get; set; }
        public bool IsFrequence { get; set; }
        public double MinInHzOrOrder { get; set; }
        public double MaxInHzOrOrder { get; set; }
        public int ResolutionLines { get; set; }
        public double[] CurveData { get; set; }
        public bool IsComplex { get; set; }
        public bool IsDemod { get; set; }
        public int? DMax_Hz { get; set; }
        public int? DMin_Hz { get; set; }
    }

    /// <summary>
    /// Waveform recording whose DisplayMode starts as Waveform. TruePkPk and CrestFactor stay null
    /// unless a reader sets them.
    /// </summary>
    public class WaveRecording : Recording
    {
        public WaveRecording()
        {
            this.DisplayMode = DisplayMode.Waveform;
        }
        public bool IsSecondOrRevs { get; set; }
        public double OffSecondsOrRevs { get; set; }
        public double MaxSecondsOrRevs { get; set; }
        public int NumberOfSamples { get; set; }
        public double[] CurveData { get; set; }
        public WindowType WindowType { get; set; }
        public AVEWeightType WeightType { get; set; }
        public Double? TruePkPk { get; set; }
        public Double? CrestFactor { get; set; }
        public bool IsComplex { get; set; }
        public bool IsDemod { get; set; }
        public int? DMax_Hz { get; set; }
        public int? DMin_Hz { get; set; }
    }

    /// <summary>
    /// Adds no members to Recording; only DisplayMode is set, to Numeric, which is also its unset
    /// value.
    /// </summary>
    public class NumbericRecording : Recording
    {
        public NumbericRecording()
        {
            this.DisplayMode = DisplayMode.Numeric;
        }
    }
}
