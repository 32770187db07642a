using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Telveria.Ascent.DAL
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="PARAMSET")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class PARAMSET : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new PARAMSET object.
        /// </summary>
        /// <param name="pS_DB_SITE">Initial value of the PS_DB_SITE property.</param>
        /// <param name="pS_DB_ID">Initial value of the PS_DB_ID property.</param>
        /// <param name="pS_TYPE_CODE">Initial value of the PS_TYPE_CODE property.</param>
        public static PARAMSET CreatePARAMSET(global::System.Int32 pS_DB_SITE, global::System.Int32 pS_DB_ID, global::System.Int32 pS_TYPE_CODE)
        {
            PARAMSET pARAMSET = new PARAMSET();
            pARAMSET.PS_DB_SITE = pS_DB_SITE;
            pARAMSET.PS_DB_ID = pS_DB_ID;
            pARAMSET.PS_TYPE_CODE = pS_TYPE_CODE;
            return pARAMSET;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PS_DB_SITE
        {
            get
            {
                return _PS_DB_SITE;
            }
            set
            {
                OnPS_DB_SITEChanging(value);
                ReportPropertyChanging("PS_DB_SITE");
                _PS_DB_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PS_DB_SITE");
                OnPS_DB_SITEChanged();
            }
        }
        private global::System.Int32 _PS_DB_SITE;
        partial void OnPS_DB_SITEChanging(global::System.Int32 value);
        partial void OnPS_DB_SITEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PS_DB_ID
        {
            get
            {
                return _PS_DB_ID;
            }
            set
            {
                OnPS_DB_IDChanging(value);
                ReportPropertyChanging("PS_DB_ID");
                _PS_DB_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PS_DB_ID");
                OnPS_DB_IDChanged();
            }
        }
        private global::System.Int32 _PS_DB_ID;
        partial void OnPS_DB_IDChanging(global::System.Int32 value);
        partial void OnPS_DB_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PS_TYPE_CODE
        {
            get
            {
                return _PS_TYPE_CODE;
            }
            set
            {
                OnPS_TYPE_CODEChanging(value);
                ReportPropertyChanging("PS_TYPE_CODE");
                _PS_TYPE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PS_TYPE_CODE");
                OnPS_TYPE_CODEChanged();
            }
        }
        private global::System.Int32 _PS_TYPE_CODE;
        partial void OnPS_TYPE_CODEChanging(global::System.Int32 value);
        partial void OnPS_TYPE_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String FREQ_OR_ORDER
        {
            get
            {
                return _FREQ_OR_ORDER;
            }
            set
            {
                OnFREQ_OR_ORDERChanging(value);
                ReportPropertyChanging("FREQ_OR_ORDER");
                _FREQ_OR_ORDER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FREQ_OR_ORDER");
                OnFREQ_OR_ORDERChanged();
            }
        }
        private global::System.String _FREQ_OR_ORDER;
        partial void OnFREQ_OR_ORDERChanging(global::System.String value);
        partial void OnFREQ_OR_ORDERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> MIN_IN_HZ_OR_ORD
        {
            get
            {
                return _MIN_IN_HZ_OR_ORD;
            }
            set
            {
                OnMIN_IN_HZ_OR_ORDChanging(value);
                ReportPropertyChanging("MIN_IN_HZ_OR_ORD");
                _MIN_IN_HZ_OR_ORD = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MIN_IN_HZ_OR_ORD");
                OnMIN_IN_HZ_OR_ORDChanged();
            }
        }
        private Nullable<global::System.Double> _MIN_IN_HZ_OR_ORD;
        partial void OnMIN_IN_HZ_OR_ORDChanging(Nullable<global::System.Double> value);
        partial void OnMIN_IN_HZ_OR_ORDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> MAX_IN_HZ_OR_ORD
        {
            get
            {
                return _MAX_IN_HZ_OR_ORD;
            }
            set
            {
                OnMAX_IN_HZ_OR_ORDChanging(value);
                ReportPropertyChanging("MAX_IN_HZ_OR_ORD");
                _MAX_IN_HZ_OR_ORD = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MAX_IN_HZ_OR_ORD");
                OnMAX_IN_HZ_OR_ORDChanged();
            }
        }
        private Nullable<global::System.Double> _MAX_IN_HZ_OR_ORD;
        partial void OnMAX_IN_HZ_OR_ORDChanging(Nullable<global::System.Double> value);
        partial void OnMAX_IN_HZ_OR_ORDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> DURATION_MS
        {
            get
            {
                return _DURATION_MS;
            }
            set
            {
                OnDURATION_MSChanging(value);
                ReportPropertyChanging("DURATION_MS");
                _DURATION_MS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DURATION_MS");
                OnDURATION_MSChanged();
            }
        }
        private Nullable<global::System.Double> _DURATION_MS;
        partial void OnDURATION_MSChanging(Nullable<global::System.Double> value);
        partial void OnDURATION_MSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> RU_TYPE_CODE
        {
            get
            {
                return _RU_TYPE_CODE;
            }
            set
            {
                OnRU_TYPE_CODEChanging(value);
                ReportPropertyChanging("RU_TYPE_CODE");
                _RU_TYPE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RU_TYPE_CODE");
                OnRU_TYPE_CODEChanged();
            }
        }
        private Nullable<global::System.Int32> _RU_TYPE_CODE;
        partial void OnRU_TYPE_CODEChanging(Nullable<global::System.Int32> value);
        partial void OnRU_TYPE_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> FFT_SIZE
        {
            get
            {
                return _FFT_SIZE;
            }
            set
            {
                OnFFT_SIZEChanging(value);
                ReportPropertyChanging("FFT_SIZE");
                _FFT_SIZE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FFT_SIZE");
                OnFFT_SIZEChanged();
            }
        }
        private Nullable<global::System.Int32> _FFT_SIZE;
        partial void OnFFT_SIZEChanging(Nullable<global::System.Int32> value);
        partial void OnFFT_SIZEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> NUMBER_OF_SAMPLES
        {
            get
            {
                return _NUMBER_OF_SAMPLES;
            }
            set
            {
                OnNUMBER_OF_SAMPLESChanging(value);
                ReportPropertyChanging("NUMBER_OF_SAMPLES");
                _NUMBER_OF_SAMPLES = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NUMBER_OF_SAMPLES");
                OnNUMBER_OF_SAMPLESChanged();
            }
        }
        private Nullable<global::System.Int32> _NUMBER_OF_SAMPLES;
        partial void OnNUMBER_OF_SAMPLESChanging(Nullable<global::System.Int32> value);
        partial void OnNUMBER_OF_SAMPLESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String STORED_DOMAIN
        {
            get
            {
                return _STORED_DOMAIN;
            }
            set
            {
                OnSTORED_DOMAINChanging(value);
                ReportPropertyChanging("STORED_DOMAIN");
                _STORED_DOMAIN = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("STORED_DOMAIN");
                OnSTORED_DOMAINChanged();
            }
        }
        private global::System.String _STORED_DOMAIN;
        partial void OnSTORED_DOMAINChanging(global::System.String value);
        partial void OnSTORED_DOMAINChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String VIEWED_DOMAIN
        {
            get
            {
                return _VIEWED_DOMAIN;
            }
            set
            {
                OnVIEWED_DOMAINChanging(value);
                ReportPropertyChanging("VIEWED_DOMAIN");
                _VIEWED_DOMAIN = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VIEWED_DOMAIN");
                OnVIEWED_DOMAINChanged();
            }
        }
        private global::System.String _VIEWED_DOMAIN;
        partial void OnVIEWED_DOMAINChanging(global::System.String value);
        partial void OnVIEWED_DOMAINChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String COMPLEX
        {
            get
            {
                return _COMPLEX;
            }
            set
            {
                OnCOMPLEXChanging(value);
                ReportPropertyChanging("COMPLEX");
                _COMPLEX = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("COMPLEX");
                OnCOMPLEXChanged();
            }
        }
        private global::System.String _COMPLEX;
        partial void OnCOMPLEXChanging(global::System.String value);
        partial void OnCOMPLEXChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> WIN_DB_SITE
        {
            get
            {
                return _WIN_DB_SITE;
            }
            set
            {
                OnWIN_DB_SITEChanging(value);
                ReportPropertyChanging("WIN_DB_SITE");
                _WIN_DB_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WIN_DB_SITE");
                OnWIN_DB_SITEChanged();
            }
        }
        private Nullable<global::System.Int32> _WIN_DB_SITE;
        partial void OnWIN_DB_SITEChanging(Nullable<global::System.Int32> value);
        partial void OnWIN_DB_SITEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> WIN_DB_ID
        {
            get
            {
                return _WIN_DB_ID;
            }
            set
            {
                OnWIN_DB_IDChanging(value);
                ReportPropertyChanging("WIN_DB_ID");
                _WIN_DB_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WIN_DB_ID");
                OnWIN_DB_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _WIN_DB_ID;
        partial void OnWIN_DB_IDChanging(Nullable<global::System.Int32> value);
        partial void OnWIN_DB_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> WIN_TYPE_CODE
        {
            get
            {
                return _WIN_TYPE_CODE;
            }
            set
            {
                OnWIN_TYPE_CODEChanging(value);
                ReportPropertyChanging("WIN_TYPE_CODE");
                _WIN_TYPE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WIN_TYPE_CODE");
                OnWIN_TYPE_CODEChanged();
            }
        }
        private Nullable<global::System.Int32> _WIN_TYPE_CODE;
        partial void OnWIN_TYPE_CODEChanging(Nullable<global::System.Int32> value);
        partial void OnWIN_TYPE_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> AVE_OVERLAP_PCT
        {
            get
            {
                return _AVE_OVERLAP_PCT;
            }
            set
            {
                OnAVE_OVERLAP_PCTChanging(value);
                ReportPropertyChanging("AVE_OVERLAP_PCT");
                _AVE_OVERLAP_PCT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AVE_OVERLAP_PCT");
                OnAVE_OVERLAP_PCTChanged();
            }
        }
        private Nullable<global::System.Double> _AVE_OVERLAP_PCT;
        partial void OnAVE_OVERLAP_PCTChanging(Nullable<global::System.Double> value);
        partial void OnAVE_OVERLAP_PCTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AVE_WT_DB_SITE
        {
            get
            {
                return _AVE_WT_DB_SITE;
            }
            set
            {
                OnAVE_WT_DB_SITEChanging(value);
                ReportPropertyChanging("AVE_WT_DB_SITE");
                _AVE_WT_DB_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AVE_WT_DB_SITE");
                OnAVE_WT_DB_SITEChanged();
            }
        }
        private Nullable<global::System.Int32> _AVE_WT_DB_SITE;
        partial void OnAVE_WT_DB_SITEChanging(Nullable<global::System.Int32> value);
        partial void OnAVE_WT_DB_SITEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AVE_WT_DB_ID
        {
            get
            {
                return _AVE_WT_DB_ID;
            }
            set
            {
                OnAVE_WT_DB_IDChanging(value);
                ReportPropertyChanging("AVE_WT_DB_ID");
                _AVE_WT_DB_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AVE_WT_DB_ID");
                OnAVE_WT_DB_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _AVE_WT_DB_ID;
        partial void OnAVE_WT_DB_IDChanging(Nullable<global::System.Int32> value);
        partial void OnAVE_WT_DB_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AVE_WT_TYPE_CODE
        {
            get
            {
                return _AVE_WT_TYPE_CODE;
            }
            set
            {
                OnAVE_WT_TYPE_CODEChanging(value);
                ReportPropertyChanging("AVE_WT_TYPE_CODE");
                _AVE_WT_TYPE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AVE_WT_TYPE_CODE");
                OnAVE_WT_TYPE_CODEChanged();
            }
        }
        private Nullable<global::System.Int32> _AVE_WT_TYPE_CODE;
        partial void OnAVE_WT_TYPE_CODEChanging(Nullable<global::System.Int32> value);
        partial void OnAVE_WT_TYPE_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> NUM_OF_AVERAGES
        {
            get
            {
                return _NUM_OF_AVERAGES;
            }
            set
            {
                OnNUM_OF_AVERAGESChanging(value);
                ReportPropertyChanging("NUM_OF_AVERAGES");
                _NUM_OF_AVERAGES = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NUM_OF_AVERAGES");
                OnNUM_OF_AVERAGESChanged();
            }
        }
        private Nullable<global::System.Int32> _NUM_OF_AVERAGES;
        partial void OnNUM_OF_AVERAGESChanging(Nullable<global::System.Int32> value);
        partial void OnNUM_OF_AVERAGESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String TACHO
        {
            get
            {
                return _TACHO;
            }
            set
            {
                OnTACHOChanging(value);
                ReportPropertyChanging("TACHO");
                _TACHO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TACHO");
                OnTACHOChanged();
            }
        }
        private global::System.String _TACHO;
        partial void OnTACHOChanging(global::System.String value);
        partial void OnTACHOChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> TACHO_TYPE
        {
            get
            {
                return _TACHO_TYPE;
            }
            set
            {
                OnTACHO_TYPEChanging(value);
                ReportPropertyChanging("TACHO_TYPE");
                _TACHO_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TACHO_TYPE");
                OnTACHO_TYPEChanged();
            }
        }
        private Nullable<global::System.Int32> _TACHO_TYPE;
        partial void OnTACHO_TYPEChanging(Nullable<global::System.Int32> value);
        partial void OnTACHO_TYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String SENSOR_CURRENT
        {
            get
            {
                return _SENSOR_CURRENT;
            }
            set
            {
                OnSENSOR_CURRENTChanging(value);
                ReportPropertyChanging("SENSOR_CURRENT");
                _SENSOR_CURRENT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SENSOR_CURRENT");
                OnSENSOR_CURRENTChanged();
            }
        }
        private global::System.String _SENSOR_CURRENT;
        partial void OnSENSOR_CURRENTChanging(global::System.String value);
        partial void OnSENSOR_CURRENTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SETTLING_TIME
        {
            get
            {
                return _SETTLING_TIME;
            }
            set
            {
                OnSETTLING_TIMEChanging(value);
                ReportPropertyChanging("SETTLING_TIME");
                _SETTLING_TIME = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SETTLING_TIME");
                OnSETTLING_TIMEChanged();
            }
        }
        private Nullable<global::System.Int32> _SETTLING_TIME;
        partial void OnSETTLING_TIMEChanging(Nullable<global::System.Int32> value);
        partial void OnSETTLING_TIMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> SENSITIVITY_MVPG
        {
            get
            {
                return _SENSITIVITY_MVPG;
            }
            set
            {
                OnSENSITIVITY_MVPGChanging(value);
                ReportPropertyChanging("SENSITIVITY_MVPG");
                _SENSITIVITY_MVPG = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SENSITIVITY_MVPG");
                OnSENSITIVITY_MVPGChanged();
            }
        }
        private Nullable<global::System.Double> _SENSITIVITY_MVPG;
        partial void OnSENSITIVITY_MVPGChanging(Nullable<global::System.Double> value);
        partial void OnSENSITIVITY_MVPGChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String DESCRIPTION
        {
            get
            {
                return _DESCRIPTION;
            }
            set
            {
                OnDESCRIPTIONChanging(value);
                ReportPropertyChanging("DESCRIPTION");
                _DESCRIPTION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DESCRIPTION");
                OnDESCRIPTIONChanged();
            }
        }
        private global::System.String _DESCRIPTION;
        partial void OnDESCRIPTIONChanging(global::System.String value);
        partial void OnDESCRIPTIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String DEMOD
        {
            get
            {
                return _DEMOD;
            }
            set
            {
                OnDEMODChanging(value);
                ReportPropertyChanging("DEMOD");
                _DEMOD = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DEMOD");
                OnDEMODChanged();
            }
        }
        private global::System.String _DEMOD;
        partial void OnDEMODChanging(global::System.String value);
        partial void OnDEMODChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DMIN_HZ
        {
            get
            {
                return _DMIN_HZ;
            }
            set
            {
                OnDMIN_HZChanging(value);
                ReportPropertyChanging("DMIN_HZ");
                _DMIN_HZ = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DMIN_HZ");
                OnDMIN_HZChanged();
            }
        }
        private Nullable<global::System.Int32> _DMIN_HZ;
        partial void OnDMIN_HZChanging(Nullable<global::System.Int32> value);
        partial void OnDMIN_HZChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DMAX_HZ
        {
            get
            {
                return _DMAX_HZ;
            }
            set
            {
                OnDMAX_HZChanging(value);
                ReportPropertyChanging("DMAX_HZ");
                _DMAX_HZ = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DMAX_HZ");
                OnDMAX_HZChanged();
            }
        }
        private Nullable<global::System.Int32> _DMAX_HZ;
        partial void OnDMAX_HZChanging(Nullable<global::System.Int32> value);
        partial void OnDMAX_HZChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> VB_SERIAL_NUMBER
        {
            get
            {
                return _VB_SERIAL_NUMBER;
            }
            set
            {
                OnVB_SERIAL_NUMBERChanging(value);
                ReportPropertyChanging("VB_SERIAL_NUMBER");
                _VB_SERIAL_NUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VB_SERIAL_NUMBER");
                OnVB_SERIAL_NUMBERChanged();
            }
        }
        private Nullable<global::System.Int32> _VB_SERIAL_NUMBER;
        partial void OnVB_SERIAL_NUMBERChanging(Nullable<global::System.Int32> value);
        partial void OnVB_SERIAL_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DATA_TYPE
        {
            get
            {
                return _DATA_TYPE;
            }
            set
            {
                OnDATA_TYPEChanging(value);
                ReportPropertyChanging("DATA_TYPE");
                _DATA_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATA_TYPE");
                OnDATA_TYPEChanged();
            }
        }
        private Nullable<global::System.Int32> _DATA_TYPE;
        partial void OnDATA_TYPEChanging(Nullable<global::System.Int32> value);
        partial void OnDATA_TYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String RECORD_PHASE_DATA
        {
            get
            {
                return _RECORD_PHASE_DATA;
            }
            set
            {
                OnRECORD_PHASE_DATAChanging(value);
                ReportPropertyChanging("RECORD_PHASE_DATA");
                _RECORD_PHASE_DATA = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RECORD_PHASE_DATA");
                OnRECORD_PHASE_DATAChanged();
            }
        }
        private global::System.String _RECORD_PHASE_DATA;
        partial void OnRECORD_PHASE_DATAChanging(global::System.String value);
        partial void OnRECORD_PHASE_DATAChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DISPLAY_MODE
        {
            get
            {
                return _DISPLAY_MODE;
            }
            set
            {
                OnDISPLAY_MODEChanging(value);
                ReportPropertyChanging("DISPLAY_MODE");
                _DISPLAY_MODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DISPLAY_MODE");
                OnDISPLAY_MODEChanged();
            }
        }
        private Nullable<global::System.Int32> _DISPLAY_MODE;
        partial void OnDISPLAY_MODEChanging(Nullable<global::System.Int32> value);
        partial void OnDISPLAY_MODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PARAM_TYPE
        {
            get
            {
                return _PARAM_TYPE;
            }
            set
            {
                OnPARAM_TYPEChanging(value);
                ReportPropertyChanging("PARAM_TYPE");
                _PARAM_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PARAM_TYPE");
                OnPARAM_TYPEChanged();
            }
        }
        private Nullable<global::System.Int32> _PARAM_TYPE;
        partial void OnPARAM_TYPEChanging(Nullable<global::System.Int32> value);
        partial void OnPARAM_TYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> NUMBER_OF_ORDERS
        {
            get
            {
                return _NUMBER_OF_ORDERS;
            }
            set
            {
                OnNUMBER_OF_ORDERSChanging(value);
                ReportPropertyChanging("NUMBER_OF_ORDERS");
                _NUMBER_OF_ORDERS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NUMBER_OF_ORDERS");
                OnNUMBER_OF_ORDERSChanged();
            }
        }
        private Nullable<global::System.Double> _NUMBER_OF_ORDERS;
        partial void OnNUMBER_OF_ORDERSChanging(Nullable<global::System.Double> value);
        partial void OnNUMBER_OF_ORDERSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public byte[] XMLFIELD
        {
            get
            {
                return StructuralObject.GetValidValue(_XMLFIELD);
            }
            set
            {
                OnXMLFIELDChanging(value);
                ReportPropertyChanging("XMLFIELD");
                _XMLFIELD = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("XMLFIELD");
                OnXMLFIELDChanged();
            }
        }
        private byte[] _XMLFIELD;
        partial void OnXMLFIELDChanging(byte[] value);
        partial void OnXMLFIELDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ORDER_TRACKED
        {
            get
            {
                return _ORDER_TRACKED;
            }
            set
            {
                OnORDER_TRACKEDChanging(value);
                ReportPropertyChanging("ORDER_TRACKED");
                _ORDER_TRACKED = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ORDER_TRACKED");
                OnORDER_TRACKEDChanged();
            }
        }
        private global::System.String _ORDER_TRACKED;
        partial void OnORDER_TRACKEDChanging(global::System.String value);
        partial void OnORDER_TRACKEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String MASTER_ID
        {
            get
            {
                return _MASTER_ID;
            }
            set
            {
                OnMASTER_IDChanging(value);
                ReportPropertyChanging("MASTER_ID");
                _MASTER_ID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MASTER_ID");
                OnMASTER_IDChanged();
            }
        }
        private global::System.String _MASTER_ID;
        partial void OnMASTER_IDChanging(global::System.String value);
        partial void OnMASTER_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MASTER_SLAVE_TYPE
        {
            get
            {
                return _MASTER_SLAVE_TYPE;
            }
            set
            {
                OnMASTER_SLAVE_TYPEChanging(value);
                ReportPropertyChanging("MASTER_SLAVE_TYPE");
                _MASTER_SLAVE_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MASTER_SLAVE_TYPE");
                OnMASTER_SLAVE_TYPEChanged();
            }
        }
        private Nullable<global::System.Int32> _MASTER_SLAVE_TYPE;
        partial void OnMASTER_SLAVE_TYPEChanging(Nullable<global::System.Int32> value);
        partial void OnMASTER_SLAVE_TYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MODAL_IMPACT_REF_POINT
        {
            get
            {
                return _MODAL_IMPACT_REF_POINT;
            }
            set
            {
                OnMODAL_IMPACT_REF_POINTChanging(value);
                ReportPropertyChanging("MODAL_IMPACT_REF_POINT");
                _MODAL_IMPACT_REF_POINT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MODAL_IMPACT_REF_POINT");
                OnMODAL_IMPACT_REF_POINTChanged();
            }
        }
        private Nullable<global::System.Int32> _MODAL_IMPACT_REF_POINT;
        partial void OnMODAL_IMPACT_REF_POINTChanging(Nullable<global::System.Int32> value);
        partial void OnMODAL_IMPACT_REF_POINTChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "PARAMSET250", "SCHEDULE_ENTRY")]
        public EntityCollection<SCHEDULE_ENTRY> SCHEDULE_ENTRY
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.PARAMSET250", "SCHEDULE_ENTRY");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.PARAMSET250", "SCHEDULE_ENTRY", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="PARAMSET_IN_VB")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class PARAMSET_IN_VB : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new PARAMSET_IN_VB object.
        /// </summary>
        /// <param name="vB_SERIAL_NUMBER">Initial value of the VB_SERIAL_NUMBER property.</param>
        /// <param name="pARAMSET_NUMBER">Initial value of the PARAMSET_NUMBER property.</param>
        public static PARAMSET_IN_VB CreatePARAMSET_IN_VB(global::System.Int32 vB_SERIAL_NUMBER, global::System.Int32 pARAMSET_NUMBER)
        {
            PARAMSET_IN_VB pARAMSET_IN_VB = new PARAMSET_IN_VB();
            pARAMSET_IN_VB.VB_SERIAL_NUMBER = vB_SERIAL_NUMBER;
            pARAMSET_IN_VB.PARAMSET_NUMBER = pARAMSET_NUMBER;
            return pARAMSET_IN_VB;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 VB_SERIAL_NUMBER
        {
            get
            {
                return _VB_SERIAL_NUMBER;
            }
            set
            {
                OnVB_SERIAL_NUMBERChanging(value);
                ReportPropertyChanging("VB_SERIAL_NUMBER");
                _VB_SERIAL_NUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VB_SERIAL_NUMBER");
                OnVB_SERIAL_NUMBERChanged();
            }
        }
        private global::System.Int32 _VB_SERIAL_NUMBER;
        partial void OnVB_SERIAL_NUMBERChanging(global::System.Int32 value);
        partial void OnVB_SERIAL_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PARAMSET_NUMBER
        {
            get
            {
                return _PARAMSET_NUMBER;
            }
            set
            {
                OnPARAMSET_NUMBERChanging(value);
                ReportPropertyChanging("PARAMSET_NUMBER");
                _PARAMSET_NUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PARAMSET_NUMBER");
                OnPARAMSET_NUMBERChanged();
            }
        }
        private global::System.Int32 _PARAMSET_NUMBER;
        partial void OnPARAMSET_NUMBERChanging(global::System.Int32 value);
        partial void OnPARAMSET_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public byte[] BYTES
        {
            get
            {
                return StructuralObject.GetValidValue(_BYTES);
            }
            set
            {
                OnBYTESChanging(value);
                ReportPropertyChanging("BYTES");
                _BYTES = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BYTES");
                OnBYTESChanged();
            }
        }
        private byte[] _BYTES;
        partial void OnBYTESChanging(byte[] value);
        partial void OnBYTESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String SEND_TO_VB
        {
            get
            {
                return _SEND_TO_VB;
            }
            set
            {
                OnSEND_TO_VBChanging(value);
                ReportPropertyChanging("SEND_TO_VB");
                _SEND_TO_VB = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SEND_TO_VB");
                OnSEND_TO_VBChanged();
            }
        }
        private global::System.String _SEND_TO_VB;
        partial void OnSEND_TO_VBChanging(global::System.String value);
        partial void OnSEND_TO_VBChanged();

        #endregion

    }

    #endregion
    
}
