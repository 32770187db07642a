using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Telveria.Ascent.DAL
{
    #region Entities
    
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="MEAS_EVENT")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class MEAS_EVENT : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new MEAS_EVENT object.
        /// </summary>
        /// <param name="mEAS_LOC_SITE">Initial value of the MEAS_LOC_SITE property.</param>
        /// <param name="mEAS_LOC_ID">Initial value of the MEAS_LOC_ID property.</param>
        /// <param name="gMT_EVENT">Initial value of the GMT_EVENT property.</param>
        public static MEAS_EVENT CreateMEAS_EVENT(global::System.Int32 mEAS_LOC_SITE, global::System.Int32 mEAS_LOC_ID, global::System.String gMT_EVENT)
        {
            MEAS_EVENT meAS_EVENT = new MEAS_EVENT();
            meAS_EVENT.MEAS_LOC_SITE = mEAS_LOC_SITE;
            meAS_EVENT.MEAS_LOC_ID = mEAS_LOC_ID;
            meAS_EVENT.GMT_EVENT = gMT_EVENT;
            return meAS_EVENT;
        }
        #endregion
        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 MEAS_LOC_SITE
        {
            get
            {
                return _MEAS_LOC_SITE;
            }
            set
            {
                this.ReportPropertyChanging("MEAS_LOC_SITE");
                this._MEAS_LOC_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_SITE");
            }
        }
        private global::System.Int32 _MEAS_LOC_SITE;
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
                this.ReportPropertyChanging("MEAS_LOC_ID");
                this._MEAS_LOC_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_ID");
            }
        }
        private global::System.Int32 _MEAS_LOC_ID;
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
                this.ReportPropertyChanging("GMT_EVENT");
                this._GMT_EVENT = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("GMT_EVENT");
            }
        }
        private global::System.String _GMT_EVENT;
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> EV_LOC_HR_DELTA
        {
            get
            {
                return _EV_LOC_HR_DELTA;
            }
            set
            {
                this.ReportPropertyChanging("EV_LOC_HR_DELTA");
                this._EV_LOC_HR_DELTA = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EV_LOC_HR_DELTA");
            }
        }
        private Nullable<global::System.Double> _EV_LOC_HR_DELTA;
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DQUAL_TYPE_CODE
        {
            get
            {
                return _DQUAL_TYPE_CODE;
            }
            set
            {
                this.ReportPropertyChanging("DQUAL_TYPE_CODE");
                this._DQUAL_TYPE_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DQUAL_TYPE_CODE");
            }
        }
        private Nullable<global::System.Int32> _DQUAL_TYPE_CODE;
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ARCHIVED
        {
            get
            {
                return _ARCHIVED;
            }
            set
            {
                this.ReportPropertyChanging("ARCHIVED");
                this._ARCHIVED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ARCHIVED");
            }
        }
        private global::System.String _ARCHIVED;
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String BASELINE
        {
            get
            {
                return _BASELINE;
            }
            set
            {
                this.ReportPropertyChanging("BASELINE");
                this._BASELINE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("BASELINE");
            }
        }
        private global::System.String _BASELINE;
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SE_ORDERING_SEQ
        {
            get
            {
                return _SE_ORDERING_SEQ;
            }
            set
            {
                this.ReportPropertyChanging("SE_ORDERING_SEQ");
                this._SE_ORDERING_SEQ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SE_ORDERING_SEQ");
            }
        }
        private Nullable<global::System.Int32> _SE_ORDERING_SEQ;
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
                this.ReportPropertyChanging("PARAM_TYPE");
                this._PARAM_TYPE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PARAM_TYPE");
            }
        }
        private Nullable<global::System.Int32> _PARAM_TYPE;
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String OFFLINE_RECORDING
        {
            get
            {
                return _OFFLINE_RECORDING;
            }
            set
            {
                this.ReportPropertyChanging("OFFLINE_RECORDING");
                this._OFFLINE_RECORDING = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("OFFLINE_RECORDING");
            }
        }
        private global::System.String _OFFLINE_RECORDING;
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
                this.ReportPropertyChanging("MULTI_LINK_ID");
                this._MULTI_LINK_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MULTI_LINK_ID");
            }
        }
        private Nullable<global::System.Int32> _MULTI_LINK_ID;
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
                this.ReportPropertyChanging("CHANNEL_ID");
                this._CHANNEL_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CHANNEL_ID");
            }
        }
        private Nullable<global::System.Int32> _CHANNEL_ID;

        #endregion

        #region Navigation Properties
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_MEVENT_BPHASE53", "BALANCE_PHASE_READING")]
        public EntityCollection<BALANCE_PHASE_READING> BALANCE_PHASE_READING
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BALANCE_PHASE_READING>("Telveria.Ascent.DAL.FK_MEVENT_BPHASE53", "BALANCE_PHASE_READING");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BALANCE_PHASE_READING>("Telveria.Ascent.DAL.FK_MEVENT_BPHASE53", "BALANCE_PHASE_READING", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_MER_ME158", "MEAS_EVENT_REM")]
        public EntityCollection<MEAS_EVENT_REM> MEAS_EVENT_REM
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MEAS_EVENT_REM>("Telveria.Ascent.DAL.FK_MER_ME158", "MEAS_EVENT_REM");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MEAS_EVENT_REM>("Telveria.Ascent.DAL.FK_MER_ME158", "MEAS_EVENT_REM", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "IFFAIL_FK_ME_SE153", "MEAS_LOCATION")]
        public MEAS_LOCATION MEAS_LOCATION
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_LOCATION>("Telveria.Ascent.DAL.IFFAIL_FK_ME_SE153", "MEAS_LOCATION").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_LOCATION>("Telveria.Ascent.DAL.IFFAIL_FK_ME_SE153", "MEAS_LOCATION").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MEAS_LOCATION> MEAS_LOCATIONReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_LOCATION>("Telveria.Ascent.DAL.IFFAIL_FK_ME_SE153", "MEAS_LOCATION");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MEAS_LOCATION>("Telveria.Ascent.DAL.IFFAIL_FK_ME_SE153", "MEAS_LOCATION", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "MEAS_EVENT155", "MEAS_EVENT_CHECKED")]
        public MEAS_EVENT_CHECKED MEAS_EVENT_CHECKED
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_EVENT_CHECKED>("Telveria.Ascent.DAL.MEAS_EVENT155", "MEAS_EVENT_CHECKED").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_EVENT_CHECKED>("Telveria.Ascent.DAL.MEAS_EVENT155", "MEAS_EVENT_CHECKED").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MEAS_EVENT_CHECKED> MEAS_EVENT_CHECKEDReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_EVENT_CHECKED>("Telveria.Ascent.DAL.MEAS_EVENT155", "MEAS_EVENT_CHECKED");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MEAS_EVENT_CHECKED>("Telveria.Ascent.DAL.MEAS_EVENT155", "MEAS_EVENT_CHECKED", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "SPFFTDATA_Parent274", "SP_FFT_DATA")]
        public EntityCollection<SP_FFT_DATA> SP_FFT_DATA
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SP_FFT_DATA>("Telveria.Ascent.DAL.SPFFTDATA_Parent274", "SP_FFT_DATA");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SP_FFT_DATA>("Telveria.Ascent.DAL.SPFFTDATA_Parent274", "SP_FFT_DATA", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "SPNOTE_PARENT277", "SP_NOTE")]
        public EntityCollection<SP_NOTE> SP_NOTE
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SP_NOTE>("Telveria.Ascent.DAL.SPNOTE_PARENT277", "SP_NOTE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SP_NOTE>("Telveria.Ascent.DAL.SPNOTE_PARENT277", "SP_NOTE", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "SPTIME_PARENT281", "SP_TIME_DATA")]
        public EntityCollection<SP_TIME_DATA> SP_TIME_DATA
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SP_TIME_DATA>("Telveria.Ascent.DAL.SPTIME_PARENT281", "SP_TIME_DATA");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SP_TIME_DATA>("Telveria.Ascent.DAL.SPTIME_PARENT281", "SP_TIME_DATA", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
    
}
