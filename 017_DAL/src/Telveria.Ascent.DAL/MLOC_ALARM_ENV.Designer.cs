#pragma warning disable 1591

namespace Telveria.Ascent.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="MLOC_ALARM_ENV")]
    public partial class MLOC_ALARM_ENV : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new MLOC_ALARM_ENV object.
        /// </summary>
        /// <param name="mEAS_LOC_SITE">Initial value of the MEAS_LOC_SITE property.</param>
        /// <param name="mEAS_LOC_ID">Initial value of the MEAS_LOC_ID property.</param>
        /// <param name="oRDERING_SEQ">Initial value of the ORDERING_SEQ property.</param>
        public static MLOC_ALARM_ENV CreateMLOC_ALARM_ENV(int mEAS_LOC_SITE, int mEAS_LOC_ID, int oRDERING_SEQ)
        {
            MLOC_ALARM_ENV mLOC_ALARM_ENV = new MLOC_ALARM_ENV();
            mLOC_ALARM_ENV.MEAS_LOC_SITE = mEAS_LOC_SITE;
            mLOC_ALARM_ENV.MEAS_LOC_ID = mEAS_LOC_ID;
            mLOC_ALARM_ENV.ORDERING_SEQ = oRDERING_SEQ;
            return mLOC_ALARM_ENV;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MEAS_LOC_SITE
        {
            get
            {
                return this._MEAS_LOC_SITE;
            }
            set
            {
                this.OnMEAS_LOC_SITEChanging(value);
                this.ReportPropertyChanging("MEAS_LOC_SITE");
                this._MEAS_LOC_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_SITE");
                this.OnMEAS_LOC_SITEChanged();
            }
        }
        private int _MEAS_LOC_SITE;
        partial void OnMEAS_LOC_SITEChanging(int value);
        partial void OnMEAS_LOC_SITEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MEAS_LOC_ID
        {
            get
            {
                return this._MEAS_LOC_ID;
            }
            set
            {
                this.OnMEAS_LOC_IDChanging(value);
                this.ReportPropertyChanging("MEAS_LOC_ID");
                this._MEAS_LOC_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_ID");
                this.OnMEAS_LOC_IDChanged();
            }
        }
        private int _MEAS_LOC_ID;
        partial void OnMEAS_LOC_IDChanging(int value);
        partial void OnMEAS_LOC_IDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ORDERING_SEQ
        {
            get
            {
                return this._ORDERING_SEQ;
            }
            set
            {
                this.OnORDERING_SEQChanging(value);
                this.ReportPropertyChanging("ORDERING_SEQ");
                this._ORDERING_SEQ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ORDERING_SEQ");
                this.OnORDERING_SEQChanged();
            }
        }
        private int _ORDERING_SEQ;
        partial void OnORDERING_SEQChanging(int value);
        partial void OnORDERING_SEQChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> SE_ORDERING_SEQ
        {
            get
            {
                return this._SE_ORDERING_SEQ;
            }
            set
            {
                this.OnSE_ORDERING_SEQChanging(value);
                this.ReportPropertyChanging("SE_ORDERING_SEQ");
                this._SE_ORDERING_SEQ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SE_ORDERING_SEQ");
                this.OnSE_ORDERING_SEQChanged();
            }
        }
        private global::System.Nullable<int> _SE_ORDERING_SEQ;
        partial void OnSE_ORDERING_SEQChanging(global::System.Nullable<int> value);
        partial void OnSE_ORDERING_SEQChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DEMOD
        {
            get
            {
                return this._DEMOD;
            }
            set
            {
                this.OnDEMODChanging(value);
                this.ReportPropertyChanging("DEMOD");
                this._DEMOD = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DEMOD");
                this.OnDEMODChanged();
            }
        }
        private string _DEMOD;
        partial void OnDEMODChanging(string value);
        partial void OnDEMODChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FREQ_OR_ORDER
        {
            get
            {
                return this._FREQ_OR_ORDER;
            }
            set
            {
                this.OnFREQ_OR_ORDERChanging(value);
                this.ReportPropertyChanging("FREQ_OR_ORDER");
                this._FREQ_OR_ORDER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FREQ_OR_ORDER");
                this.OnFREQ_OR_ORDERChanged();
            }
        }
        private string _FREQ_OR_ORDER;
        partial void OnFREQ_OR_ORDERChanging(string value);
        partial void OnFREQ_OR_ORDERChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> MIN_IN_HZ_OR_ORD
        {
            get
            {
                return this._MIN_IN_HZ_OR_ORD;
            }
            set
            {
                this.OnMIN_IN_HZ_OR_ORDChanging(value);
                this.ReportPropertyChanging("MIN_IN_HZ_OR_ORD");
                this._MIN_IN_HZ_OR_ORD = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MIN_IN_HZ_OR_ORD");
                this.OnMIN_IN_HZ_OR_ORDChanged();
            }
        }
        private global::System.Nullable<double> _MIN_IN_HZ_OR_ORD;
        partial void OnMIN_IN_HZ_OR_ORDChanging(global::System.Nullable<double> value);
        partial void OnMIN_IN_HZ_OR_ORDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> MAX_IN_HZ_OR_ORD
        {
            get
            {
                return this._MAX_IN_HZ_OR_ORD;
            }
            set
            {
                this.OnMAX_IN_HZ_OR_ORDChanging(value);
                this.ReportPropertyChanging("MAX_IN_HZ_OR_ORD");
                this._MAX_IN_HZ_OR_ORD = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAX_IN_HZ_OR_ORD");
                this.OnMAX_IN_HZ_OR_ORDChanged();
            }
        }
        private global::System.Nullable<double> _MAX_IN_HZ_OR_ORD;
        partial void OnMAX_IN_HZ_OR_ORDChanging(global::System.Nullable<double> value);
        partial void OnMAX_IN_HZ_OR_ORDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> NUMBER_OF_POINTS
        {
            get
            {
                return this._NUMBER_OF_POINTS;
            }
            set
            {
                this.OnNUMBER_OF_POINTSChanging(value);
                this.ReportPropertyChanging("NUMBER_OF_POINTS");
                this._NUMBER_OF_POINTS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NUMBER_OF_POINTS");
                this.OnNUMBER_OF_POINTSChanged();
            }
        }
        private global::System.Nullable<int> _NUMBER_OF_POINTS;
        partial void OnNUMBER_OF_POINTSChanging(global::System.Nullable<int> value);
        partial void OnNUMBER_OF_POINTSChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ENVELOPE_DATA
        {
            get
            {
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(this._ENVELOPE_DATA);
            }
            set
            {
                this.OnENVELOPE_DATAChanging(value);
                this.ReportPropertyChanging("ENVELOPE_DATA");
                this._ENVELOPE_DATA = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ENVELOPE_DATA");
                this.OnENVELOPE_DATAChanged();
            }
        }
        private byte[] _ENVELOPE_DATA;
        partial void OnENVELOPE_DATAChanging(byte[] value);
        partial void OnENVELOPE_DATAChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CHECK_TIME_DATA
        {
            get
            {
                return this._CHECK_TIME_DATA;
            }
            set
            {
                this.OnCHECK_TIME_DATAChanging(value);
                this.ReportPropertyChanging("CHECK_TIME_DATA");
                this._CHECK_TIME_DATA = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CHECK_TIME_DATA");
                this.OnCHECK_TIME_DATAChanged();
            }
        }
        private string _CHECK_TIME_DATA;
        partial void OnCHECK_TIME_DATAChanging(string value);
        partial void OnCHECK_TIME_DATAChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CONV_FREQ_DATA
        {
            get
            {
                return this._CONV_FREQ_DATA;
            }
            set
            {
                this.OnCONV_FREQ_DATAChanging(value);
                this.ReportPropertyChanging("CONV_FREQ_DATA");
                this._CONV_FREQ_DATA = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CONV_FREQ_DATA");
                this.OnCONV_FREQ_DATAChanged();
            }
        }
        private string _CONV_FREQ_DATA;
        partial void OnCONV_FREQ_DATAChanging(string value);
        partial void OnCONV_FREQ_DATAChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> DATATYPE
        {
            get
            {
                return this._DATATYPE;
            }
            set
            {
                this.OnDATATYPEChanging(value);
                this.ReportPropertyChanging("DATATYPE");
                this._DATATYPE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DATATYPE");
                this.OnDATATYPEChanged();
            }
        }
        private global::System.Nullable<int> _DATATYPE;
        partial void OnDATATYPEChanging(global::System.Nullable<int> value);
        partial void OnDATATYPEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MASTER_ID
        {
            get
            {
                return this._MASTER_ID;
            }
            set
            {
                this.OnMASTER_IDChanging(value);
                this.ReportPropertyChanging("MASTER_ID");
                this._MASTER_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MASTER_ID");
                this.OnMASTER_IDChanged();
            }
        }
        private string _MASTER_ID;
        partial void OnMASTER_IDChanging(string value);
        partial void OnMASTER_IDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> MASTER_SLAVE_TYPE
        {
            get
            {
                return this._MASTER_SLAVE_TYPE;
            }
            set
            {
                this.OnMASTER_SLAVE_TYPEChanging(value);
                this.ReportPropertyChanging("MASTER_SLAVE_TYPE");
                this._MASTER_SLAVE_TYPE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MASTER_SLAVE_TYPE");
                this.OnMASTER_SLAVE_TYPEChanged();
            }
        }
        private global::System.Nullable<int> _MASTER_SLAVE_TYPE;
        partial void OnMASTER_SLAVE_TYPEChanging(global::System.Nullable<int> value);
        partial void OnMASTER_SLAVE_TYPEChanged();

        /// <summary>
        /// There are no comments for ALARM_GEN in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "ALARM_GEN175", "ALARM_GEN")]
        public global::Telveria.Ascent.DAL.ALARM_GEN ALARM_GEN
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.ALARM_GEN>("Telveria.Ascent.DAL.ALARM_GEN175", "ALARM_GEN").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.ALARM_GEN>("Telveria.Ascent.DAL.ALARM_GEN175", "ALARM_GEN").Value = value;
            }
        }

        /// <summary>
        /// There are no comments for ALARM_GEN in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Telveria.Ascent.DAL.ALARM_GEN> ALARM_GENReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.ALARM_GEN>("Telveria.Ascent.DAL.ALARM_GEN175", "ALARM_GEN");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Telveria.Ascent.DAL.ALARM_GEN>("Telveria.Ascent.DAL.ALARM_GEN175", "ALARM_GEN", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for ALARM_TYPE in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "ALARM_TYPE177", "ALARM_TYPE")]
        public global::Telveria.Ascent.DAL.ALARM_TYPE ALARM_TYPE
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.ALARM_TYPE>("Telveria.Ascent.DAL.ALARM_TYPE177", "ALARM_TYPE").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.ALARM_TYPE>("Telveria.Ascent.DAL.ALARM_TYPE177", "ALARM_TYPE").Value = value;
            }
        }

        /// <summary>
        /// There are no comments for ALARM_TYPE in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Telveria.Ascent.DAL.ALARM_TYPE> ALARM_TYPEReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.ALARM_TYPE>("Telveria.Ascent.DAL.ALARM_TYPE177", "ALARM_TYPE");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Telveria.Ascent.DAL.ALARM_TYPE>("Telveria.Ascent.DAL.ALARM_TYPE177", "ALARM_TYPE", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for MEAS_LOCATION in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "IFFAIL_PARENT_SE176", "MEAS_LOCATION")]
        public global::Telveria.Ascent.DAL.MEAS_LOCATION MEAS_LOCATION
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.MEAS_LOCATION>("Telveria.Ascent.DAL.IFFAIL_PARENT_SE176", "MEAS_LOCATION").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.MEAS_LOCATION>("Telveria.Ascent.DAL.IFFAIL_PARENT_SE176", "MEAS_LOCATION").Value = value;
            }
        }

        /// <summary>
        /// There are no comments for MEAS_LOCATION in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Telveria.Ascent.DAL.MEAS_LOCATION> MEAS_LOCATIONReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.MEAS_LOCATION>("Telveria.Ascent.DAL.IFFAIL_PARENT_SE176", "MEAS_LOCATION");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Telveria.Ascent.DAL.MEAS_LOCATION>("Telveria.Ascent.DAL.IFFAIL_PARENT_SE176", "MEAS_LOCATION", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for REF_UNIT_TYPE in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "ENV_RU178", "REF_UNIT_TYPE")]
        public global::Telveria.Ascent.DAL.REF_UNIT_TYPE REF_UNIT_TYPE
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.REF_UNIT_TYPE>("Telveria.Ascent.DAL.ENV_RU178", "REF_UNIT_TYPE").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.REF_UNIT_TYPE>("Telveria.Ascent.DAL.ENV_RU178", "REF_UNIT_TYPE").Value = value;
            }
        }

        /// <summary>
        /// There are no comments for REF_UNIT_TYPE in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Telveria.Ascent.DAL.REF_UNIT_TYPE> REF_UNIT_TYPEReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.REF_UNIT_TYPE>("Telveria.Ascent.DAL.ENV_RU178", "REF_UNIT_TYPE");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Telveria.Ascent.DAL.REF_UNIT_TYPE>("Telveria.Ascent.DAL.ENV_RU178", "REF_UNIT_TYPE", value);
                }
            }
        }
    }
}

#pragma warning restore 1591
