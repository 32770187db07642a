using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Telveria.Ascent.DAL {
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="VB_ONLINE_CAPS")]
    public class VB_ONLINE_CAPS : EntityObject {
        public static VB_ONLINE_CAPS CreateVB_ONLINE_CAPS(int vB_SERIAL_NUMBER) {
            VB_ONLINE_CAPS vB_ONLINE_CAPS = new VB_ONLINE_CAPS();
            vB_ONLINE_CAPS.VB_SERIAL_NUMBER = vB_SERIAL_NUMBER;
            return vB_ONLINE_CAPS;
        }
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int VB_SERIAL_NUMBER {
            get {
                return this._VB_SERIAL_NUMBER;
            }
            set {
                this.ReportPropertyChanging("VB_SERIAL_NUMBER");
                this._VB_SERIAL_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB_SERIAL_NUMBER");
            }
        }
        private int _VB_SERIAL_NUMBER;
        private System.Nullable<int> _DATA_CHANNELS;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> DATA_CHANNELS {
            get {
                return this._DATA_CHANNELS;
            }
            set {
                this.ReportPropertyChanging("DATA_CHANNELS");
                this._DATA_CHANNELS = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DATA_CHANNELS");
            }
        }
        private System.Nullable<int> _TACH_CHANNELS;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> TACH_CHANNELS {
            get {
                return this._TACH_CHANNELS;
            }
            set {
                this.ReportPropertyChanging("TACH_CHANNELS");
                this._TACH_CHANNELS = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TACH_CHANNELS");
            }
        }
        private System.Nullable<int> _LED_BLOCKS;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> LED_BLOCKS {
            get {
                return this._LED_BLOCKS;
            }
            set {
                this.ReportPropertyChanging("LED_BLOCKS");
                this._LED_BLOCKS = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LED_BLOCKS");
            }
        }
        private System.Nullable<int> _DATA_MEMORY;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> DATA_MEMORY {
            get {
                return this._DATA_MEMORY;
            }
            set {
                this.ReportPropertyChanging("DATA_MEMORY");
                this._DATA_MEMORY = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DATA_MEMORY");
            }
        }
        private string _REAL_TIME_CLOCK;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string REAL_TIME_CLOCK {
            get {
                return this._REAL_TIME_CLOCK;
            }
            set {
                this.ReportPropertyChanging("REAL_TIME_CLOCK");
                this._REAL_TIME_CLOCK = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("REAL_TIME_CLOCK");
            }
        }
        private System.Nullable<int> _MAX_FFT_LINES_DCH;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> MAX_FFT_LINES_DCH {
            get {
                return this._MAX_FFT_LINES_DCH;
            }
            set {
                this.ReportPropertyChanging("MAX_FFT_LINES_DCH");
                this._MAX_FFT_LINES_DCH = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAX_FFT_LINES_DCH");
            }
        }
        private System.Nullable<int> _MAX_FFT_LINES;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> MAX_FFT_LINES {
            get {
                return this._MAX_FFT_LINES;
            }
            set {
                this.ReportPropertyChanging("MAX_FFT_LINES");
                this._MAX_FFT_LINES = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAX_FFT_LINES");
            }
        }
        private System.Nullable<int> _MAX_FFT_LINES_DCH_COMPLEX;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> MAX_FFT_LINES_DCH_COMPLEX {
            get {
                return this._MAX_FFT_LINES_DCH_COMPLEX;
            }
            set {
                this.ReportPropertyChanging("MAX_FFT_LINES_DCH_COMPLEX");
                this._MAX_FFT_LINES_DCH_COMPLEX = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAX_FFT_LINES_DCH_COMPLEX");
            }
        }
        private System.Nullable<int> _MAX_FFT_LINES_COMPLEX;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> MAX_FFT_LINES_COMPLEX {
            get {
                return this._MAX_FFT_LINES_COMPLEX;
            }
            set {
                this.ReportPropertyChanging("MAX_FFT_LINES_COMPLEX");
                this._MAX_FFT_LINES_COMPLEX = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAX_FFT_LINES_COMPLEX");
            }
        }
        private string _RPM_ONLY_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string RPM_ONLY_SUPPORTED {
            get {
                return this._RPM_ONLY_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("RPM_ONLY_SUPPORTED");
                this._RPM_ONLY_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("RPM_ONLY_SUPPORTED");
            }
        }
        private string _BASEBAND_TIME_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string BASEBAND_TIME_SUPPORTED {
            get {
                return this._BASEBAND_TIME_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("BASEBAND_TIME_SUPPORTED");
                this._BASEBAND_TIME_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("BASEBAND_TIME_SUPPORTED");
            }
        }
        private string _BASEBAND_FFT_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string BASEBAND_FFT_SUPPORTED {
            get {
                return this._BASEBAND_FFT_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("BASEBAND_FFT_SUPPORTED");
                this._BASEBAND_FFT_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("BASEBAND_FFT_SUPPORTED");
            }
        }
        private string _DEMOD_TIME_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string DEMOD_TIME_SUPPORTED {
            get {
                return this._DEMOD_TIME_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("DEMOD_TIME_SUPPORTED");
                this._DEMOD_TIME_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DEMOD_TIME_SUPPORTED");
            }
        }
        private string _DEMOD_FFT_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string DEMOD_FFT_SUPPORTED {
            get {
                return this._DEMOD_FFT_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("DEMOD_FFT_SUPPORTED");
                this._DEMOD_FFT_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DEMOD_FFT_SUPPORTED");
            }
        }
        private string _SIX_PACK_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string SIX_PACK_SUPPORTED {
            get {
                return this._SIX_PACK_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("SIX_PACK_SUPPORTED");
                this._SIX_PACK_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SIX_PACK_SUPPORTED");
            }
        }
        private string _AVERAGE_VALUE_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string AVERAGE_VALUE_SUPPORTED {
            get {
                return this._AVERAGE_VALUE_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("AVERAGE_VALUE_SUPPORTED");
                this._AVERAGE_VALUE_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AVERAGE_VALUE_SUPPORTED");
            }
        }
        private string _WIN_HANNING_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string WIN_HANNING_SUPPORTED {
            get {
                return this._WIN_HANNING_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("WIN_HANNING_SUPPORTED");
                this._WIN_HANNING_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("WIN_HANNING_SUPPORTED");
            }
        }
        private string _WIN_RECT_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string WIN_RECT_SUPPORTED {
            get {
                return this._WIN_RECT_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("WIN_RECT_SUPPORTED");
                this._WIN_RECT_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("WIN_RECT_SUPPORTED");
            }
        }
        private string _WIN_FLAT_TOP_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string WIN_FLAT_TOP_SUPPORTED {
            get {
                return this._WIN_FLAT_TOP_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("WIN_FLAT_TOP_SUPPORTED");
                this._WIN_FLAT_TOP_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("WIN_FLAT_TOP_SUPPORTED");
            }
        }
        private string _WIN_BLACKMAN_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string WIN_BLACKMAN_SUPPORTED {
            get {
                return this._WIN_BLACKMAN_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("WIN_BLACKMAN_SUPPORTED");
                this._WIN_BLACKMAN_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("WIN_BLACKMAN_SUPPORTED");
            }
        }
        private System.Nullable<int> _MAX_SAMPLES;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> MAX_SAMPLES {
            get {
                return this._MAX_SAMPLES;
            }
            set {
                this.ReportPropertyChanging("MAX_SAMPLES");
                this._MAX_SAMPLES = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAX_SAMPLES");
            }
        }
        private System.Nullable<int> _MAX_SAMPLES_DUAL_CHANNEL;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> MAX_SAMPLES_DUAL_CHANNEL {
            get {
                return this._MAX_SAMPLES_DUAL_CHANNEL;
            }
            set {
                this.ReportPropertyChanging("MAX_SAMPLES_DUAL_CHANNEL");
                this._MAX_SAMPLES_DUAL_CHANNEL = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAX_SAMPLES_DUAL_CHANNEL");
            }
        }
        private string _PT_ORIGINAL_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string PT_ORIGINAL_SUPPORTED {
            get {
                return this._PT_ORIGINAL_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("PT_ORIGINAL_SUPPORTED");
                this._PT_ORIGINAL_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PT_ORIGINAL_SUPPORTED");
            }
        }
        private string _PT_SQ_ENV_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string PT_SQ_ENV_SUPPORTED {
            get {
                return this._PT_SQ_ENV_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("PT_SQ_ENV_SUPPORTED");
                this._PT_SQ_ENV_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PT_SQ_ENV_SUPPORTED");
            }
        }
        private string _PT_ENV_4_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string PT_ENV_4_SUPPORTED {
            get {
                return this._PT_ENV_4_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("PT_ENV_4_SUPPORTED");
                this._PT_ENV_4_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PT_ENV_4_SUPPORTED");
            }
        }
        private string _PT_ENV_8_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string PT_ENV_8_SUPPORTED {
            get {
                return this._PT_ENV_8_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("PT_ENV_8_SUPPORTED");
                this._PT_ENV_8_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PT_ENV_8_SUPPORTED");
            }
        }
        private string _PT_PEAKVUE_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string PT_PEAKVUE_SUPPORTED {
            get {
                return this._PT_PEAKVUE_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("PT_PEAKVUE_SUPPORTED");
                this._PT_PEAKVUE_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PT_PEAKVUE_SUPPORTED");
            }
        }
        private string _AVE_LINEAR_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string AVE_LINEAR_SUPPORTED {
            get {
                return this._AVE_LINEAR_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("AVE_LINEAR_SUPPORTED");
                this._AVE_LINEAR_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AVE_LINEAR_SUPPORTED");
            }
        }
        private string _AVE_EXP_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string AVE_EXP_SUPPORTED {
            get {
                return this._AVE_EXP_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("AVE_EXP_SUPPORTED");
                this._AVE_EXP_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AVE_EXP_SUPPORTED");
            }
        }
        private string _AVE_PEAKHOLD_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string AVE_PEAKHOLD_SUPPORTED {
            get {
                return this._AVE_PEAKHOLD_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("AVE_PEAKHOLD_SUPPORTED");
                this._AVE_PEAKHOLD_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AVE_PEAKHOLD_SUPPORTED");
            }
        }
        private string _AVE_POWER2_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string AVE_POWER2_SUPPORTED {
            get {
                return this._AVE_POWER2_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("AVE_POWER2_SUPPORTED");
                this._AVE_POWER2_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AVE_POWER2_SUPPORTED");
            }
        }
        private System.Nullable<int> _MAX_AVERAGES;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> MAX_AVERAGES {
            get {
                return this._MAX_AVERAGES;
            }
            set {
                this.ReportPropertyChanging("MAX_AVERAGES");
                this._MAX_AVERAGES = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAX_AVERAGES");
            }
        }
        private string _SINGLE_CHANNEL_ONLY;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string SINGLE_CHANNEL_ONLY {
            get {
                return this._SINGLE_CHANNEL_ONLY;
            }
            set {
                this.ReportPropertyChanging("SINGLE_CHANNEL_ONLY");
                this._SINGLE_CHANNEL_ONLY = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SINGLE_CHANNEL_ONLY");
            }
        }
        private string _DUAL_CHANNEL;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string DUAL_CHANNEL {
            get {
                return this._DUAL_CHANNEL;
            }
            set {
                this.ReportPropertyChanging("DUAL_CHANNEL");
                this._DUAL_CHANNEL = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DUAL_CHANNEL");
            }
        }
        private string _AUTO_SETTLE_DETECT;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string AUTO_SETTLE_DETECT {
            get {
                return this._AUTO_SETTLE_DETECT;
            }
            set {
                this.ReportPropertyChanging("AUTO_SETTLE_DETECT");
                this._AUTO_SETTLE_DETECT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AUTO_SETTLE_DETECT");
            }
        }
        private System.Nullable<int> _CHANNEL_RANGE_MODES;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> CHANNEL_RANGE_MODES {
            get {
                return this._CHANNEL_RANGE_MODES;
            }
            set {
                this.ReportPropertyChanging("CHANNEL_RANGE_MODES");
                this._CHANNEL_RANGE_MODES = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CHANNEL_RANGE_MODES");
            }
        }
        private System.Nullable<int> _MAX_INTEGRATORS;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> MAX_INTEGRATORS {
            get {
                return this._MAX_INTEGRATORS;
            }
            set {
                this.ReportPropertyChanging("MAX_INTEGRATORS");
                this._MAX_INTEGRATORS = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAX_INTEGRATORS");
            }
        }
        private System.Nullable<int> _MAX_DIFFERENTIATORS;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> MAX_DIFFERENTIATORS {
            get {
                return this._MAX_DIFFERENTIATORS;
            }
            set {
                this.ReportPropertyChanging("MAX_DIFFERENTIATORS");
                this._MAX_DIFFERENTIATORS = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAX_DIFFERENTIATORS");
            }
        }
        private string _WIPORT_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string WIPORT_SUPPORTED {
            get {
                return this._WIPORT_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("WIPORT_SUPPORTED");
                this._WIPORT_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("WIPORT_SUPPORTED");
            }
        }
        private string _ZENER_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string ZENER_SUPPORTED {
            get {
                return this._ZENER_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("ZENER_SUPPORTED");
                this._ZENER_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ZENER_SUPPORTED");
            }
        }
        private string _SDCARD_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string SDCARD_SUPPORTED {
            get {
                return this._SDCARD_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("SDCARD_SUPPORTED");
                this._SDCARD_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SDCARD_SUPPORTED");
            }
        }
        private string _BASE_STATION_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string BASE_STATION_SUPPORTED {
            get {
                return this._BASE_STATION_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("BASE_STATION_SUPPORTED");
                this._BASE_STATION_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("BASE_STATION_SUPPORTED");
            }
        }
        private string _FOUR_TWENTY_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string FOUR_TWENTY_SUPPORTED {
            get {
                return this._FOUR_TWENTY_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("FOUR_TWENTY_SUPPORTED");
                this._FOUR_TWENTY_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUR_TWENTY_SUPPORTED");
            }
        }
        private string _SS_Z_AXIS_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string SS_Z_AXIS_SUPPORTED {
            get {
                return this._SS_Z_AXIS_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("SS_Z_AXIS_SUPPORTED");
                this._SS_Z_AXIS_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SS_Z_AXIS_SUPPORTED");
            }
        }
        private string _SS_H_AXIS_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string SS_H_AXIS_SUPPORTED {
            get {
                return this._SS_H_AXIS_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("SS_H_AXIS_SUPPORTED");
                this._SS_H_AXIS_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SS_H_AXIS_SUPPORTED");
            }
        }
        private string _SS_WOHV_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string SS_WOHV_SUPPORTED {
            get {
                return this._SS_WOHV_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("SS_WOHV_SUPPORTED");
                this._SS_WOHV_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SS_WOHV_SUPPORTED");
            }
        }
        private string _SS_DEMOD_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string SS_DEMOD_SUPPORTED {
            get {
                return this._SS_DEMOD_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("SS_DEMOD_SUPPORTED");
                this._SS_DEMOD_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SS_DEMOD_SUPPORTED");
            }
        }
        private System.Nullable<int> _SS_LQI;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> SS_LQI {
            get {
                return this._SS_LQI;
            }
            set {
                this.ReportPropertyChanging("SS_LQI");
                this._SS_LQI = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SS_LQI");
            }
        }
        private System.Nullable<int> _TOTAL_PROCESSING_CHANNELS;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> TOTAL_PROCESSING_CHANNELS {
            get {
                return this._TOTAL_PROCESSING_CHANNELS;
            }
            set {
                this.ReportPropertyChanging("TOTAL_PROCESSING_CHANNELS");
                this._TOTAL_PROCESSING_CHANNELS = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TOTAL_PROCESSING_CHANNELS");
            }
        }
        private System.Nullable<int> _TOTAL_DISPLAY_CHANNELS;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> TOTAL_DISPLAY_CHANNELS {
            get {
                return this._TOTAL_DISPLAY_CHANNELS;
            }
            set {
                this.ReportPropertyChanging("TOTAL_DISPLAY_CHANNELS");
                this._TOTAL_DISPLAY_CHANNELS = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TOTAL_DISPLAY_CHANNELS");
            }
        }
        private System.Nullable<int> _SIXPACK_MAX_FFT_LINES;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> SIXPACK_MAX_FFT_LINES {
            get {
                return this._SIXPACK_MAX_FFT_LINES;
            }
            set {
                this.ReportPropertyChanging("SIXPACK_MAX_FFT_LINES");
                this._SIXPACK_MAX_FFT_LINES = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SIXPACK_MAX_FFT_LINES");
            }
        }
        private string _ORDER_TRACKED_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string ORDER_TRACKED_SUPPORTED {
            get {
                return this._ORDER_TRACKED_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("ORDER_TRACKED_SUPPORTED");
                this._ORDER_TRACKED_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ORDER_TRACKED_SUPPORTED");
            }
        }
        private string _OFFLINE_MODE_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string OFFLINE_MODE_SUPPORTED {
            get {
                return this._OFFLINE_MODE_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("OFFLINE_MODE_SUPPORTED");
                this._OFFLINE_MODE_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("OFFLINE_MODE_SUPPORTED");
            }
        }
        private string _MODBUS_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string MODBUS_SUPPORTED {
            get {
                return this._MODBUS_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("MODBUS_SUPPORTED");
                this._MODBUS_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MODBUS_SUPPORTED");
            }
        }
        private string _MACOM_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string MACOM_SUPPORTED {
            get {
                return this._MACOM_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("MACOM_SUPPORTED");
                this._MACOM_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MACOM_SUPPORTED");
            }
        }
        private string _SDI_CHANNEL_SUPPORTED;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string SDI_CHANNEL_SUPPORTED {
            get {
                return this._SDI_CHANNEL_SUPPORTED;
            }
            set {
                this.ReportPropertyChanging("SDI_CHANNEL_SUPPORTED");
                this._SDI_CHANNEL_SUPPORTED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SDI_CHANNEL_SUPPORTED");
            }
        }
        private System.Nullable<int> _OT_MAX_FFT_LINES_DCH;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> OT_MAX_FFT_LINES_DCH {
            get {
                return this._OT_MAX_FFT_LINES_DCH;
            }
            set {
                this.ReportPropertyChanging("OT_MAX_FFT_LINES_DCH");
                this._OT_MAX_FFT_LINES_DCH = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OT_MAX_FFT_LINES_DCH");
            }
        }
        private System.Nullable<int> _OT_MAX_FFT_LINES;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> OT_MAX_FFT_LINES {
            get {
                return this._OT_MAX_FFT_LINES;
            }
            set {
                this.ReportPropertyChanging("OT_MAX_FFT_LINES");
                this._OT_MAX_FFT_LINES = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OT_MAX_FFT_LINES");
            }
        }
        private System.Nullable<int> _OT_MAX_FFT_LINES_DCH_COMPLEX;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> OT_MAX_FFT_LINES_DCH_COMPLEX {
            get {
                return this._OT_MAX_FFT_LINES_DCH_COMPLEX;
            }
            set {
                this.ReportPropertyChanging("OT_MAX_FFT_LINES_DCH_COMPLEX");
                this._OT_MAX_FFT_LINES_DCH_COMPLEX = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OT_MAX_FFT_LINES_DCH_COMPLEX");
            }
        }
        private System.Nullable<int> _OT_MAX_FFT_LINES_COMPLEX;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> OT_MAX_FFT_LINES_COMPLEX {
            get {
                return this._OT_MAX_FFT_LINES_COMPLEX;
            }
            set {
                this.ReportPropertyChanging("OT_MAX_FFT_LINES_COMPLEX");
                this._OT_MAX_FFT_LINES_COMPLEX = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OT_MAX_FFT_LINES_COMPLEX");
            }
        }
        private System.Nullable<int> _OT_MAX_FMAX;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> OT_MAX_FMAX {
            get {
                return this._OT_MAX_FMAX;
            }
            set {
                this.ReportPropertyChanging("OT_MAX_FMAX");
                this._OT_MAX_FMAX = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OT_MAX_FMAX");
            }
        }
        private System.Nullable<int> _SS_MAX_LOAD_TIME;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> SS_MAX_LOAD_TIME {
            get {
                return this._SS_MAX_LOAD_TIME;
            }
            set {
                this.ReportPropertyChanging("SS_MAX_LOAD_TIME");
                this._SS_MAX_LOAD_TIME = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SS_MAX_LOAD_TIME");
            }
        }
        private System.Nullable<int> _SS_WARN_LOAD_TIME;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> SS_WARN_LOAD_TIME {
            get {
                return this._SS_WARN_LOAD_TIME;
            }
            set {
                this.ReportPropertyChanging("SS_WARN_LOAD_TIME");
                this._SS_WARN_LOAD_TIME = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SS_WARN_LOAD_TIME");
            }
        }
    }
}
