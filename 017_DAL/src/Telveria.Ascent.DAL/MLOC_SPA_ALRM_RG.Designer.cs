using System;

namespace Telveria.Ascent.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="MLOC_SPA_ALRM_RG")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class MLOC_SPA_ALRM_RG : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new MLOC_SPA_ALRM_RG object.
        /// </summary>
        /// <param name="mEAS_LOC_SITE">Initial value of the MEAS_LOC_SITE property.</param>
        /// <param name="mEAS_LOC_ID">Initial value of the MEAS_LOC_ID property.</param>
        /// <param name="aL_DB_SITE">Initial value of the AL_DB_SITE property.</param>
        /// <param name="aL_DB_ID">Initial value of the AL_DB_ID property.</param>
        /// <param name="aL_TYPE_CODE">Initial value of the AL_TYPE_CODE property.</param>
        /// <param name="oRDERING_SEQ">Initial value of the ORDERING_SEQ property.</param>
        public static MLOC_SPA_ALRM_RG CreateMLOC_SPA_ALRM_RG(global::System.Int32 mEAS_LOC_SITE, global::System.Int32 mEAS_LOC_ID, global::System.Int32 aL_DB_SITE, global::System.Int32 aL_DB_ID, global::System.Int32 aL_TYPE_CODE, global::System.Int32 oRDERING_SEQ)
        {
            MLOC_SPA_ALRM_RG mLOC_SPA_ALRM_RG = new MLOC_SPA_ALRM_RG();
            mLOC_SPA_ALRM_RG.MEAS_LOC_SITE = mEAS_LOC_SITE;
            mLOC_SPA_ALRM_RG.MEAS_LOC_ID = mEAS_LOC_ID;
            mLOC_SPA_ALRM_RG.AL_DB_SITE = aL_DB_SITE;
            mLOC_SPA_ALRM_RG.AL_DB_ID = aL_DB_ID;
            mLOC_SPA_ALRM_RG.AL_TYPE_CODE = aL_TYPE_CODE;
            mLOC_SPA_ALRM_RG.ORDERING_SEQ = oRDERING_SEQ;
            return mLOC_SPA_ALRM_RG;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 MEAS_LOC_SITE
        {
            get
            {
                return _MEAS_LOC_SITE;
            }
            set
            {
                this.ReportPropertyChanging("MEAS_LOC_SITE");
                _MEAS_LOC_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_SITE");
            }
        }
        private global::System.Int32 _MEAS_LOC_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 MEAS_LOC_ID
        {
            get
            {
                return _MEAS_LOC_ID;
            }
            set
            {
                this.ReportPropertyChanging("MEAS_LOC_ID");
                _MEAS_LOC_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_ID");
            }
        }
        private global::System.Int32 _MEAS_LOC_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 AL_DB_SITE
        {
            get
            {
                return _AL_DB_SITE;
            }
            set
            {
                this.ReportPropertyChanging("AL_DB_SITE");
                _AL_DB_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AL_DB_SITE");
            }
        }
        private global::System.Int32 _AL_DB_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 AL_DB_ID
        {
            get
            {
                return _AL_DB_ID;
            }
            set
            {
                this.ReportPropertyChanging("AL_DB_ID");
                _AL_DB_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AL_DB_ID");
            }
        }
        private global::System.Int32 _AL_DB_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 AL_TYPE_CODE
        {
            get
            {
                return _AL_TYPE_CODE;
            }
            set
            {
                this.ReportPropertyChanging("AL_TYPE_CODE");
                _AL_TYPE_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AL_TYPE_CODE");
            }
        }
        private global::System.Int32 _AL_TYPE_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 ORDERING_SEQ
        {
            get
            {
                return _ORDERING_SEQ;
            }
            set
            {
                this.ReportPropertyChanging("ORDERING_SEQ");
                _ORDERING_SEQ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ORDERING_SEQ");
            }
        }
        private global::System.Int32 _ORDERING_SEQ;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String FREQ_OR_ORDER
        {
            get
            {
                return _FREQ_OR_ORDER;
            }
            set
            {
                this.ReportPropertyChanging("FREQ_OR_ORDER");
                _FREQ_OR_ORDER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FREQ_OR_ORDER");
            }
        }
        private global::System.String _FREQ_OR_ORDER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.Double> MIN_IN_HZ_OR_ORD
        {
            get
            {
                return _MIN_IN_HZ_OR_ORD;
            }
            set
            {
                this.ReportPropertyChanging("MIN_IN_HZ_OR_ORD");
                _MIN_IN_HZ_OR_ORD = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MIN_IN_HZ_OR_ORD");
            }
        }
        private Nullable<global::System.Double> _MIN_IN_HZ_OR_ORD;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.Double> MAX_IN_HZ_OR_ORD
        {
            get
            {
                return _MAX_IN_HZ_OR_ORD;
            }
            set
            {
                this.ReportPropertyChanging("MAX_IN_HZ_OR_ORD");
                _MAX_IN_HZ_OR_ORD = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAX_IN_HZ_OR_ORD");
            }
        }
        private Nullable<global::System.Double> _MAX_IN_HZ_OR_ORD;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String GMT_ALARM_START
        {
            get
            {
                return _GMT_ALARM_START;
            }
            set
            {
                this.ReportPropertyChanging("GMT_ALARM_START");
                _GMT_ALARM_START = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("GMT_ALARM_START");
            }
        }
        private global::System.String _GMT_ALARM_START;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.Double> ST_LOC_HR_DELTA
        {
            get
            {
                return _ST_LOC_HR_DELTA;
            }
            set
            {
                this.ReportPropertyChanging("ST_LOC_HR_DELTA");
                _ST_LOC_HR_DELTA = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ST_LOC_HR_DELTA");
            }
        }
        private Nullable<global::System.Double> _ST_LOC_HR_DELTA;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.Int32> EU_DB_SITE
        {
            get
            {
                return _EU_DB_SITE;
            }
            set
            {
                this.ReportPropertyChanging("EU_DB_SITE");
                _EU_DB_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EU_DB_SITE");
            }
        }
        private Nullable<global::System.Int32> _EU_DB_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.Int32> EU_DB_ID
        {
            get
            {
                return _EU_DB_ID;
            }
            set
            {
                this.ReportPropertyChanging("EU_DB_ID");
                _EU_DB_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EU_DB_ID");
            }
        }
        private Nullable<global::System.Int32> _EU_DB_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.Int32> EU_TYPE_CODE
        {
            get
            {
                return _EU_TYPE_CODE;
            }
            set
            {
                this.ReportPropertyChanging("EU_TYPE_CODE");
                _EU_TYPE_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EU_TYPE_CODE");
            }
        }
        private Nullable<global::System.Int32> _EU_TYPE_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.Int32> PST_SC_DB_SITE
        {
            get
            {
                return _PST_SC_DB_SITE;
            }
            set
            {
                this.ReportPropertyChanging("PST_SC_DB_SITE");
                _PST_SC_DB_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PST_SC_DB_SITE");
            }
        }
        private Nullable<global::System.Int32> _PST_SC_DB_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.Int32> PST_SC_DB_ID
        {
            get
            {
                return _PST_SC_DB_ID;
            }
            set
            {
                this.ReportPropertyChanging("PST_SC_DB_ID");
                _PST_SC_DB_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PST_SC_DB_ID");
            }
        }
        private Nullable<global::System.Int32> _PST_SC_DB_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.Int32> PST_SC_TYPE_CODE
        {
            get
            {
                return _PST_SC_TYPE_CODE;
            }
            set
            {
                this.ReportPropertyChanging("PST_SC_TYPE_CODE");
                _PST_SC_TYPE_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PST_SC_TYPE_CODE");
            }
        }
        private Nullable<global::System.Int32> _PST_SC_TYPE_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.Int32> SRC_DT_DB_SITE
        {
            get
            {
                return _SRC_DT_DB_SITE;
            }
            set
            {
                this.ReportPropertyChanging("SRC_DT_DB_SITE");
                _SRC_DT_DB_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SRC_DT_DB_SITE");
            }
        }
        private Nullable<global::System.Int32> _SRC_DT_DB_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.Int32> SRC_DT_DB_ID
        {
            get
            {
                return _SRC_DT_DB_ID;
            }
            set
            {
                this.ReportPropertyChanging("SRC_DT_DB_ID");
                _SRC_DT_DB_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SRC_DT_DB_ID");
            }
        }
        private Nullable<global::System.Int32> _SRC_DT_DB_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.Int32> SRC_DT_TYPE_CODE
        {
            get
            {
                return _SRC_DT_TYPE_CODE;
            }
            set
            {
                this.ReportPropertyChanging("SRC_DT_TYPE_CODE");
                _SRC_DT_TYPE_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SRC_DT_TYPE_CODE");
            }
        }
        private Nullable<global::System.Int32> _SRC_DT_TYPE_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.Double> MIN_AMPLITUDE
        {
            get
            {
                return _MIN_AMPLITUDE;
            }
            set
            {
                this.ReportPropertyChanging("MIN_AMPLITUDE");
                _MIN_AMPLITUDE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MIN_AMPLITUDE");
            }
        }
        private Nullable<global::System.Double> _MIN_AMPLITUDE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.Double> MAX_AMPLITUDE
        {
            get
            {
                return _MAX_AMPLITUDE;
            }
            set
            {
                this.ReportPropertyChanging("MAX_AMPLITUDE");
                _MAX_AMPLITUDE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAX_AMPLITUDE");
            }
        }
        private Nullable<global::System.Double> _MAX_AMPLITUDE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.Double> PERC_CHANGE
        {
            get
            {
                return _PERC_CHANGE;
            }
            set
            {
                this.ReportPropertyChanging("PERC_CHANGE");
                _PERC_CHANGE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PERC_CHANGE");
            }
        }
        private Nullable<global::System.Double> _PERC_CHANGE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                this.ReportPropertyChanging("NAME");
                _NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
            }
        }
        private global::System.String _NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String CHECK_TIME_DATA
        {
            get
            {
                return _CHECK_TIME_DATA;
            }
            set
            {
                this.ReportPropertyChanging("CHECK_TIME_DATA");
                _CHECK_TIME_DATA = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CHECK_TIME_DATA");
            }
        }
        private global::System.String _CHECK_TIME_DATA;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String CONVERT_FREQ_DATA
        {
            get
            {
                return _CONVERT_FREQ_DATA;
            }
            set
            {
                this.ReportPropertyChanging("CONVERT_FREQ_DATA");
                _CONVERT_FREQ_DATA = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CONVERT_FREQ_DATA");
            }
        }
        private global::System.String _CONVERT_FREQ_DATA;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String DEMOD
        {
            get
            {
                return _DEMOD;
            }
            set
            {
                this.ReportPropertyChanging("DEMOD");
                _DEMOD = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DEMOD");
            }
        }
        private global::System.String _DEMOD;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String FOR_ISO
        {
            get
            {
                return _FOR_ISO;
            }
            set
            {
                this.ReportPropertyChanging("FOR_ISO");
                _FOR_ISO = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOR_ISO");
            }
        }
        private global::System.String _FOR_ISO;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.Int32> MASTER_SLAVE_TYPE
        {
            get
            {
                return _MASTER_SLAVE_TYPE;
            }
            set
            {
                this.ReportPropertyChanging("MASTER_SLAVE_TYPE");
                _MASTER_SLAVE_TYPE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MASTER_SLAVE_TYPE");
            }
        }
        private Nullable<global::System.Int32> _MASTER_SLAVE_TYPE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String MASTER_ID
        {
            get
            {
                return _MASTER_ID;
            }
            set
            {
                this.ReportPropertyChanging("MASTER_ID");
                _MASTER_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MASTER_ID");
            }
        }
        private global::System.String _MASTER_ID;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_AB188", "ALARM_BAND")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Telveria.Ascent.DAL.ALARM_BAND ALARM_BAND
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Telveria.Ascent.DAL.ALARM_BAND>("Telveria.Ascent.DAL.FK_AB188", "ALARM_BAND").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Telveria.Ascent.DAL.ALARM_BAND>("Telveria.Ascent.DAL.FK_AB188", "ALARM_BAND").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Telveria.Ascent.DAL.ALARM_BAND> ALARM_BANDReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Telveria.Ascent.DAL.ALARM_BAND>("Telveria.Ascent.DAL.FK_AB188", "ALARM_BAND");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Telveria.Ascent.DAL.ALARM_BAND>("Telveria.Ascent.DAL.FK_AB188", "ALARM_BAND", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "AlarmType187", "ALARM_TYPE")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Telveria.Ascent.DAL.ALARM_TYPE ALARM_TYPE
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Telveria.Ascent.DAL.ALARM_TYPE>("Telveria.Ascent.DAL.AlarmType187", "ALARM_TYPE").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Telveria.Ascent.DAL.ALARM_TYPE>("Telveria.Ascent.DAL.AlarmType187", "ALARM_TYPE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Telveria.Ascent.DAL.ALARM_TYPE> ALARM_TYPEReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Telveria.Ascent.DAL.ALARM_TYPE>("Telveria.Ascent.DAL.AlarmType187", "ALARM_TYPE");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Telveria.Ascent.DAL.ALARM_TYPE>("Telveria.Ascent.DAL.AlarmType187", "ALARM_TYPE", value);
                }
            }
        }

        #endregion

    }
}
