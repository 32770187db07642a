using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
namespace Telveria.Ascent.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="SP_FFT_DATA")]
    public partial class SP_FFT_DATA : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SP_FFT_DATA object.
        /// </summary>
        /// <param name="mEAS_LOC_SITE">Initial value of the MEAS_LOC_SITE property.</param>
        /// <param name="mEAS_LOC_ID">Initial value of the MEAS_LOC_ID property.</param>
        /// <param name="gMT_EVENT">Initial value of the GMT_EVENT property.</param>
        /// <param name="oRDERING_SEQ">Initial value of the ORDERING_SEQ property.</param>
        public static SP_FFT_DATA CreateSP_FFT_DATA(global::System.Int32 mEAS_LOC_SITE, global::System.Int32 mEAS_LOC_ID, global::System.String gMT_EVENT, global::System.Int32 oRDERING_SEQ)
        {
            SP_FFT_DATA sP_FFT_DATA = new SP_FFT_DATA();
            sP_FFT_DATA.MEAS_LOC_SITE = mEAS_LOC_SITE;
            sP_FFT_DATA.MEAS_LOC_ID = mEAS_LOC_ID;
            sP_FFT_DATA.GMT_EVENT = gMT_EVENT;
            sP_FFT_DATA.ORDERING_SEQ = oRDERING_SEQ;
            return sP_FFT_DATA;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Property MEAS_LOC_SITE in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 MEAS_LOC_SITE
        {
            get
            {
                return _MEAS_LOC_SITE;
            }
            set
            {
                OnMEAS_LOC_SITEChanging(value);
                ReportPropertyChanging("MEAS_LOC_SITE");
                _MEAS_LOC_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEAS_LOC_SITE");
                OnMEAS_LOC_SITEChanged();
            }
        }
        private global::System.Int32 _MEAS_LOC_SITE;
        partial void OnMEAS_LOC_SITEChanging(global::System.Int32 value);
        partial void OnMEAS_LOC_SITEChanged();
    
        /// <summary>
        /// There are no comments for Property MEAS_LOC_ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 MEAS_LOC_ID
        {
            get
            {
                return _MEAS_LOC_ID;
            }
            set
            {
                OnMEAS_LOC_IDChanging(value);
                ReportPropertyChanging("MEAS_LOC_ID");
                _MEAS_LOC_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEAS_LOC_ID");
                OnMEAS_LOC_IDChanged();
            }
        }
        private global::System.Int32 _MEAS_LOC_ID;
        partial void OnMEAS_LOC_IDChanging(global::System.Int32 value);
        partial void OnMEAS_LOC_IDChanged();
    
        /// <summary>
        /// There are no comments for Property GMT_EVENT in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String GMT_EVENT
        {
            get
            {
                return _GMT_EVENT;
            }
            set
            {
                OnGMT_EVENTChanging(value);
                ReportPropertyChanging("GMT_EVENT");
                _GMT_EVENT = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("GMT_EVENT");
                OnGMT_EVENTChanged();
            }
        }
        private global::System.String _GMT_EVENT;
        partial void OnGMT_EVENTChanging(global::System.String value);
        partial void OnGMT_EVENTChanged();
    
        /// <summary>
        /// There are no comments for Property ORDERING_SEQ in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ORDERING_SEQ
        {
            get
            {
                return _ORDERING_SEQ;
            }
            set
            {
                OnORDERING_SEQChanging(value);
                ReportPropertyChanging("ORDERING_SEQ");
                _ORDERING_SEQ = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ORDERING_SEQ");
                OnORDERING_SEQChanged();
            }
        }
        private global::System.Int32 _ORDERING_SEQ;
        partial void OnORDERING_SEQChanging(global::System.Int32 value);
        partial void OnORDERING_SEQChanged();
    
        /// <summary>
        /// There are no comments for Property EU_DB_SITE in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> EU_DB_SITE
        {
            get
            {
                return _EU_DB_SITE;
            }
            set
            {
                OnEU_DB_SITEChanging(value);
                ReportPropertyChanging("EU_DB_SITE");
                _EU_DB_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EU_DB_SITE");
                OnEU_DB_SITEChanged();
            }
        }
        private Nullable<global::System.Int32> _EU_DB_SITE;
        partial void OnEU_DB_SITEChanging(Nullable<global::System.Int32> value);
        partial void OnEU_DB_SITEChanged();
    
        /// <summary>
        /// There are no comments for Property EU_DB_ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> EU_DB_ID
        {
            get
            {
                return _EU_DB_ID;
            }
            set
            {
                OnEU_DB_IDChanging(value);
                ReportPropertyChanging("EU_DB_ID");
                _EU_DB_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EU_DB_ID");
                OnEU_DB_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _EU_DB_ID;
        partial void OnEU_DB_IDChanging(Nullable<global::System.Int32> value);
        partial void OnEU_DB_IDChanged();
    
        /// <summary>
        /// There are no comments for Property EU_TYPE_CODE in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> EU_TYPE_CODE
        {
            get
            {
                return _EU_TYPE_CODE;
            }
            set
            {
                OnEU_TYPE_CODEChanging(value);
                ReportPropertyChanging("EU_TYPE_CODE");
                _EU_TYPE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EU_TYPE_CODE");
                OnEU_TYPE_CODEChanged();
            }
        }
        private Nullable<global::System.Int32> _EU_TYPE_CODE;
        partial void OnEU_TYPE_CODEChanging(Nullable<global::System.Int32> value);
        partial void OnEU_TYPE_CODEChanged();
    
        /// <summary>
        /// There are no comments for Property PST_SC_DB_SITE in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PST_SC_DB_SITE
        {
            get
            {
                return _PST_SC_DB_SITE;
            }
            set
            {
                OnPST_SC_DB_SITEChanging(value);
                ReportPropertyChanging("PST_SC_DB_SITE");
                _PST_SC_DB_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PST_SC_DB_SITE");
                OnPST_SC_DB_SITEChanged();
            }
        }
        private Nullable<global::System.Int32> _PST_SC_DB_SITE;
        partial void OnPST_SC_DB_SITEChanging(Nullable<global::System.Int32> value);
        partial void OnPST_SC_DB_SITEChanged();
    
        /// <summary>
        /// There are no comments for Property PST_SC_DB_ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PST_SC_DB_ID
        {
            get
            {
                return _PST_SC_DB_ID;
            }
            set
            {
                OnPST_SC_DB_IDChanging(value);
                ReportPropertyChanging("PST_SC_DB_ID");
                _PST_SC_DB_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PST_SC_DB_ID");
                OnPST_SC_DB_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _PST_SC_DB_ID;
        partial void OnPST_SC_DB_IDChanging(Nullable<global::System.Int32> value);
        partial void OnPST_SC_DB_IDChanged();
    
        /// <summary>
        /// There are no comments for Property PST_SC_TYPE_CODE in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PST_SC_TYPE_CODE
        {
            get
            {
                return _PST_SC_TYPE_CODE;
            }
            set
            {
                OnPST_SC_TYPE_CODEChanging(value);
                ReportPropertyChanging("PST_SC_TYPE_CODE");
                _PST_SC_TYPE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PST_SC_TYPE_CODE");
                OnPST_SC_TYPE_CODEChanged();
            }
        }
        private Nullable<global::System.Int32> _PST_SC_TYPE_CODE;
        partial void OnPST_SC_TYPE_CODEChanging(Nullable<global::System.Int32> value);
        partial void OnPST_SC_TYPE_CODEChanged();
    
        /// <summary>
        /// There are no comments for Property FREQ_OR_ORDER in the schema.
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
        /// There are no comments for Property MIN_IN_HZ_OR_ORD in the schema.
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
        /// There are no comments for Property MAX_IN_HZ_OR_ORD in the schema.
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
        /// There are no comments for Property RESOLUTION_LINES in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> RESOLUTION_LINES
        {
            get
            {
                return _RESOLUTION_LINES;
            }
            set
            {
                OnRESOLUTION_LINESChanging(value);
                ReportPropertyChanging("RESOLUTION_LINES");
                _RESOLUTION_LINES = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RESOLUTION_LINES");
                OnRESOLUTION_LINESChanged();
            }
        }
        private Nullable<global::System.Int32> _RESOLUTION_LINES;
        partial void OnRESOLUTION_LINESChanging(Nullable<global::System.Int32> value);
        partial void OnRESOLUTION_LINESChanged();
    
        /// <summary>
        /// There are no comments for Property WIN_DB_SITE in the schema.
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
        /// There are no comments for Property WIN_DB_ID in the schema.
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
        /// There are no comments for Property WIN_TYPE_CODE in the schema.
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
        /// There are no comments for Property AVE_WT_DB_SITE in the schema.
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
        /// There are no comments for Property AVE_WT_DB_ID in the schema.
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
        /// There are no comments for Property AVE_WT_TYPE_CODE in the schema.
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
        /// There are no comments for Property AVE_SY_DB_SITE in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AVE_SY_DB_SITE
        {
            get
            {
                return _AVE_SY_DB_SITE;
            }
            set
            {
                OnAVE_SY_DB_SITEChanging(value);
                ReportPropertyChanging("AVE_SY_DB_SITE");
                _AVE_SY_DB_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AVE_SY_DB_SITE");
                OnAVE_SY_DB_SITEChanged();
            }
        }
        private Nullable<global::System.Int32> _AVE_SY_DB_SITE;
        partial void OnAVE_SY_DB_SITEChanging(Nullable<global::System.Int32> value);
        partial void OnAVE_SY_DB_SITEChanged();
    
        /// <summary>
        /// There are no comments for Property AVE_SY_DB_ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AVE_SY_DB_ID
        {
            get
            {
                return _AVE_SY_DB_ID;
            }
            set
            {
                OnAVE_SY_DB_IDChanging(value);
                ReportPropertyChanging("AVE_SY_DB_ID");
                _AVE_SY_DB_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AVE_SY_DB_ID");
                OnAVE_SY_DB_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _AVE_SY_DB_ID;
        partial void OnAVE_SY_DB_IDChanging(Nullable<global::System.Int32> value);
        partial void OnAVE_SY_DB_IDChanged();
    
        /// <summary>
        /// There are no comments for Property AVE_SY_TYPE_CODE in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AVE_SY_TYPE_CODE
        {
            get
            {
                return _AVE_SY_TYPE_CODE;
            }
            set
            {
                OnAVE_SY_TYPE_CODEChanging(value);
                ReportPropertyChanging("AVE_SY_TYPE_CODE");
                _AVE_SY_TYPE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AVE_SY_TYPE_CODE");
                OnAVE_SY_TYPE_CODEChanged();
            }
        }
        private Nullable<global::System.Int32> _AVE_SY_TYPE_CODE;
        partial void OnAVE_SY_TYPE_CODEChanging(Nullable<global::System.Int32> value);
        partial void OnAVE_SY_TYPE_CODEChanged();
    
        /// <summary>
        /// There are no comments for Property AVE_OVERLAP_PCT in the schema.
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
        /// There are no comments for Property NUM_OF_AVERAGES in the schema.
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
        /// There are no comments for Property ASSOC_RPM_IN_HZ in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> ASSOC_RPM_IN_HZ
        {
            get
            {
                return _ASSOC_RPM_IN_HZ;
            }
            set
            {
                OnASSOC_RPM_IN_HZChanging(value);
                ReportPropertyChanging("ASSOC_RPM_IN_HZ");
                _ASSOC_RPM_IN_HZ = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ASSOC_RPM_IN_HZ");
                OnASSOC_RPM_IN_HZChanged();
            }
        }
        private Nullable<global::System.Double> _ASSOC_RPM_IN_HZ;
        partial void OnASSOC_RPM_IN_HZChanging(Nullable<global::System.Double> value);
        partial void OnASSOC_RPM_IN_HZChanged();
    
        /// <summary>
        /// There are no comments for Property NAME in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                OnNAMEChanging(value);
                ReportPropertyChanging("NAME");
                _NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME");
                OnNAMEChanged();
            }
        }
        private global::System.String _NAME;
        partial void OnNAMEChanging(global::System.String value);
        partial void OnNAMEChanged();
    
        /// <summary>
        /// There are no comments for Property DC_LEVEL in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> DC_LEVEL
        {
            get
            {
                return _DC_LEVEL;
            }
            set
            {
                OnDC_LEVELChanging(value);
                ReportPropertyChanging("DC_LEVEL");
                _DC_LEVEL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DC_LEVEL");
                OnDC_LEVELChanged();
            }
        }
        private Nullable<global::System.Double> _DC_LEVEL;
        partial void OnDC_LEVELChanging(Nullable<global::System.Double> value);
        partial void OnDC_LEVELChanged();
    
        /// <summary>
        /// There are no comments for Property COMPLEX_YN in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String COMPLEX_YN
        {
            get
            {
                return _COMPLEX_YN;
            }
            set
            {
                OnCOMPLEX_YNChanging(value);
                ReportPropertyChanging("COMPLEX_YN");
                _COMPLEX_YN = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("COMPLEX_YN");
                OnCOMPLEX_YNChanged();
            }
        }
        private global::System.String _COMPLEX_YN;
        partial void OnCOMPLEX_YNChanging(global::System.String value);
        partial void OnCOMPLEX_YNChanged();
    
        /// <summary>
        /// There are no comments for Property SPECTRUM_DATA in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Byte[] SPECTRUM_DATA
        {
            get
            {
                return StructuralObject.GetValidValue(_SPECTRUM_DATA);
            }
            set
            {
                OnSPECTRUM_DATAChanging(value);
                ReportPropertyChanging("SPECTRUM_DATA");
                _SPECTRUM_DATA = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SPECTRUM_DATA");
                OnSPECTRUM_DATAChanged();
            }
        }
        private Byte[] _SPECTRUM_DATA;
        partial void OnSPECTRUM_DATAChanging(Byte[] value);
        partial void OnSPECTRUM_DATAChanged();
    
        /// <summary>
        /// There are no comments for Property DATATYPE in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DATATYPE
        {
            get
            {
                return _DATATYPE;
            }
            set
            {
                OnDATATYPEChanging(value);
                ReportPropertyChanging("DATATYPE");
                _DATATYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATATYPE");
                OnDATATYPEChanged();
            }
        }
        private Nullable<global::System.Int32> _DATATYPE;
        partial void OnDATATYPEChanging(Nullable<global::System.Int32> value);
        partial void OnDATATYPEChanged();
    
        /// <summary>
        /// There are no comments for Property DEMOD in the schema.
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
        /// There are no comments for Property DMIN_HZ in the schema.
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
        /// There are no comments for Property DMAX_HZ in the schema.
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
        /// There are no comments for Property OTHERDATA in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Byte[] OTHERDATA
        {
            get
            {
                return StructuralObject.GetValidValue(_OTHERDATA);
            }
            set
            {
                OnOTHERDATAChanging(value);
                ReportPropertyChanging("OTHERDATA");
                _OTHERDATA = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OTHERDATA");
                OnOTHERDATAChanged();
            }
        }
        private Byte[] _OTHERDATA;
        partial void OnOTHERDATAChanging(Byte[] value);
        partial void OnOTHERDATAChanged();
    
        /// <summary>
        /// There are no comments for Property SRC in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Byte[] SRC
        {
            get
            {
                return StructuralObject.GetValidValue(_SRC);
            }
            set
            {
                OnSRCChanging(value);
                ReportPropertyChanging("SRC");
                _SRC = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SRC");
                OnSRCChanged();
            }
        }
        private Byte[] _SRC;
        partial void OnSRCChanging(Byte[] value);
        partial void OnSRCChanged();
    
        /// <summary>
        /// There are no comments for Property OCC_AVG_VAL in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> OCC_AVG_VAL
        {
            get
            {
                return _OCC_AVG_VAL;
            }
            set
            {
                OnOCC_AVG_VALChanging(value);
                ReportPropertyChanging("OCC_AVG_VAL");
                _OCC_AVG_VAL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OCC_AVG_VAL");
                OnOCC_AVG_VALChanged();
            }
        }
        private Nullable<global::System.Double> _OCC_AVG_VAL;
        partial void OnOCC_AVG_VALChanging(Nullable<global::System.Double> value);
        partial void OnOCC_AVG_VALChanged();
    
        /// <summary>
        /// There are no comments for Property BIAS_VOLTAGE in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> BIAS_VOLTAGE
        {
            get
            {
                return _BIAS_VOLTAGE;
            }
            set
            {
                OnBIAS_VOLTAGEChanging(value);
                ReportPropertyChanging("BIAS_VOLTAGE");
                _BIAS_VOLTAGE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BIAS_VOLTAGE");
                OnBIAS_VOLTAGEChanged();
            }
        }
        private Nullable<global::System.Double> _BIAS_VOLTAGE;
        partial void OnBIAS_VOLTAGEChanging(Nullable<global::System.Double> value);
        partial void OnBIAS_VOLTAGEChanged();
    
        /// <summary>
        /// There are no comments for Property BV_ALARM_TRIGGERED in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String BV_ALARM_TRIGGERED
        {
            get
            {
                return _BV_ALARM_TRIGGERED;
            }
            set
            {
                OnBV_ALARM_TRIGGEREDChanging(value);
                ReportPropertyChanging("BV_ALARM_TRIGGERED");
                _BV_ALARM_TRIGGERED = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BV_ALARM_TRIGGERED");
                OnBV_ALARM_TRIGGEREDChanged();
            }
        }
        private global::System.String _BV_ALARM_TRIGGERED;
        partial void OnBV_ALARM_TRIGGEREDChanging(global::System.String value);
        partial void OnBV_ALARM_TRIGGEREDChanged();
    
        /// <summary>
        /// There are no comments for Property RMS_OVERALL in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> RMS_OVERALL
        {
            get
            {
                return _RMS_OVERALL;
            }
            set
            {
                OnRMS_OVERALLChanging(value);
                ReportPropertyChanging("RMS_OVERALL");
                _RMS_OVERALL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RMS_OVERALL");
                OnRMS_OVERALLChanged();
            }
        }
        private Nullable<global::System.Double> _RMS_OVERALL;
        partial void OnRMS_OVERALLChanging(Nullable<global::System.Double> value);
        partial void OnRMS_OVERALLChanged();
    
        /// <summary>
        /// There are no comments for Property REPEAT_RECORD_ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> REPEAT_RECORD_ID
        {
            get
            {
                return _REPEAT_RECORD_ID;
            }
            set
            {
                OnREPEAT_RECORD_IDChanging(value);
                ReportPropertyChanging("REPEAT_RECORD_ID");
                _REPEAT_RECORD_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REPEAT_RECORD_ID");
                OnREPEAT_RECORD_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _REPEAT_RECORD_ID;
        partial void OnREPEAT_RECORD_IDChanging(Nullable<global::System.Int32> value);
        partial void OnREPEAT_RECORD_IDChanged();
    
        /// <summary>
        /// There are no comments for Property LINK_RECORD_ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> LINK_RECORD_ID
        {
            get
            {
                return _LINK_RECORD_ID;
            }
            set
            {
                OnLINK_RECORD_IDChanging(value);
                ReportPropertyChanging("LINK_RECORD_ID");
                _LINK_RECORD_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LINK_RECORD_ID");
                OnLINK_RECORD_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _LINK_RECORD_ID;
        partial void OnLINK_RECORD_IDChanging(Nullable<global::System.Int32> value);
        partial void OnLINK_RECORD_IDChanged();
    
        /// <summary>
        /// There are no comments for Property MULTI_LINK_ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MULTI_LINK_ID
        {
            get
            {
                return _MULTI_LINK_ID;
            }
            set
            {
                OnMULTI_LINK_IDChanging(value);
                ReportPropertyChanging("MULTI_LINK_ID");
                _MULTI_LINK_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MULTI_LINK_ID");
                OnMULTI_LINK_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _MULTI_LINK_ID;
        partial void OnMULTI_LINK_IDChanging(Nullable<global::System.Int32> value);
        partial void OnMULTI_LINK_IDChanged();
    
        /// <summary>
        /// There are no comments for Property CHANNEL_ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> CHANNEL_ID
        {
            get
            {
                return _CHANNEL_ID;
            }
            set
            {
                OnCHANNEL_IDChanging(value);
                ReportPropertyChanging("CHANNEL_ID");
                _CHANNEL_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHANNEL_ID");
                OnCHANNEL_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _CHANNEL_ID;
        partial void OnCHANNEL_IDChanging(Nullable<global::System.Int32> value);
        partial void OnCHANNEL_IDChanged();
    
        /// <summary>
        /// There are no comments for Property RESPONSE_DIRECTION in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> RESPONSE_DIRECTION
        {
            get
            {
                return _RESPONSE_DIRECTION;
            }
            set
            {
                OnRESPONSE_DIRECTIONChanging(value);
                ReportPropertyChanging("RESPONSE_DIRECTION");
                _RESPONSE_DIRECTION = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RESPONSE_DIRECTION");
                OnRESPONSE_DIRECTIONChanged();
            }
        }
        private Nullable<global::System.Int32> _RESPONSE_DIRECTION;
        partial void OnRESPONSE_DIRECTIONChanging(Nullable<global::System.Int32> value);
        partial void OnRESPONSE_DIRECTIONChanged();
    
        /// <summary>
        /// There are no comments for Property REFERENCE_POINT_ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> REFERENCE_POINT_ID
        {
            get
            {
                return _REFERENCE_POINT_ID;
            }
            set
            {
                OnREFERENCE_POINT_IDChanging(value);
                ReportPropertyChanging("REFERENCE_POINT_ID");
                _REFERENCE_POINT_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REFERENCE_POINT_ID");
                OnREFERENCE_POINT_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _REFERENCE_POINT_ID;
        partial void OnREFERENCE_POINT_IDChanging(Nullable<global::System.Int32> value);
        partial void OnREFERENCE_POINT_IDChanged();
    
        /// <summary>
        /// There are no comments for Property REFERENCE_DIRECTION in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> REFERENCE_DIRECTION
        {
            get
            {
                return _REFERENCE_DIRECTION;
            }
            set
            {
                OnREFERENCE_DIRECTIONChanging(value);
                ReportPropertyChanging("REFERENCE_DIRECTION");
                _REFERENCE_DIRECTION = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REFERENCE_DIRECTION");
                OnREFERENCE_DIRECTIONChanged();
            }
        }
        private Nullable<global::System.Int32> _REFERENCE_DIRECTION;
        partial void OnREFERENCE_DIRECTIONChanging(Nullable<global::System.Int32> value);
        partial void OnREFERENCE_DIRECTIONChanged();
    
        /// <summary>
        /// There are no comments for Property FIRMWARE in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String FIRMWARE
        {
            get
            {
                return _FIRMWARE;
            }
            set
            {
                OnFIRMWAREChanging(value);
                ReportPropertyChanging("FIRMWARE");
                _FIRMWARE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FIRMWARE");
                OnFIRMWAREChanged();
            }
        }
        private global::System.String _FIRMWARE;
        partial void OnFIRMWAREChanging(global::System.String value);
        partial void OnFIRMWAREChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "OCCEngUnitType273", "ENG_UNIT_TYPE")]
        public ENG_UNIT_TYPE ENG_UNIT_TYPE
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.OCCEngUnitType273", "ENG_UNIT_TYPE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.OCCEngUnitType273", "ENG_UNIT_TYPE").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for ENG_UNIT_TYPEReference in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ENG_UNIT_TYPE> ENG_UNIT_TYPEReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.OCCEngUnitType273", "ENG_UNIT_TYPE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.OCCEngUnitType273", "ENG_UNIT_TYPE", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "SPFFTDATA_Parent274", "MEAS_EVENT")]
        public MEAS_EVENT MEAS_EVENT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_EVENT>("Telveria.Ascent.DAL.SPFFTDATA_Parent274", "MEAS_EVENT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_EVENT>("Telveria.Ascent.DAL.SPFFTDATA_Parent274", "MEAS_EVENT").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for MEAS_EVENTReference in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MEAS_EVENT> MEAS_EVENTReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_EVENT>("Telveria.Ascent.DAL.SPFFTDATA_Parent274", "MEAS_EVENT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MEAS_EVENT>("Telveria.Ascent.DAL.SPFFTDATA_Parent274", "MEAS_EVENT", value);
                }
            }
        }

        #endregion
    }
}
