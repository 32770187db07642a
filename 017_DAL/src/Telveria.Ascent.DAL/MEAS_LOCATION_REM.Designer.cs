#pragma warning disable 1591

namespace Telveria.Ascent.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="MEAS_LOCATION_REM")]
    public partial class MEAS_LOCATION_REM : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new MEAS_LOCATION_REM object.
        /// </summary>
        /// <param name="mEAS_LOC_SITE">Initial value of the MEAS_LOC_SITE property.</param>
        /// <param name="mEAS_LOC_ID">Initial value of the MEAS_LOC_ID property.</param>
        /// <param name="oRDERING_SEQ">Initial value of the ORDERING_SEQ property.</param>
        public static MEAS_LOCATION_REM CreateMEAS_LOCATION_REM(int mEAS_LOC_SITE, int mEAS_LOC_ID, int oRDERING_SEQ)
        {
            MEAS_LOCATION_REM mEAS_LOCATION_REM = new MEAS_LOCATION_REM();
            mEAS_LOCATION_REM.MEAS_LOC_SITE = mEAS_LOC_SITE;
            mEAS_LOCATION_REM.MEAS_LOC_ID = mEAS_LOC_ID;
            mEAS_LOCATION_REM.ORDERING_SEQ = oRDERING_SEQ;
            return mEAS_LOCATION_REM;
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
        public string GMT_EVENT
        {
            get
            {
                return this._GMT_EVENT;
            }
            set
            {
                this.OnGMT_EVENTChanging(value);
                this.ReportPropertyChanging("GMT_EVENT");
                this._GMT_EVENT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("GMT_EVENT");
                this.OnGMT_EVENTChanged();
            }
        }
        private string _GMT_EVENT;
        partial void OnGMT_EVENTChanging(string value);
        partial void OnGMT_EVENTChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] REMARK_TEXT
        {
            get
            {
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(this._REMARK_TEXT);
            }
            set
            {
                this.OnREMARK_TEXTChanging(value);
                this.ReportPropertyChanging("REMARK_TEXT");
                this._REMARK_TEXT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("REMARK_TEXT");
                this.OnREMARK_TEXTChanged();
            }
        }
        private byte[] _REMARK_TEXT;
        partial void OnREMARK_TEXTChanging(byte[] value);
        partial void OnREMARK_TEXTChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ARCHIVED
        {
            get
            {
                return this._ARCHIVED;
            }
            set
            {
                this.OnARCHIVEDChanging(value);
                this.ReportPropertyChanging("ARCHIVED");
                this._ARCHIVED = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ARCHIVED");
                this.OnARCHIVEDChanged();
            }
        }
        private string _ARCHIVED;
        partial void OnARCHIVEDChanging(string value);
        partial void OnARCHIVEDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> ST_UTC_DELTA
        {
            get
            {
                return this._ST_UTC_DELTA;
            }
            set
            {
                this.OnST_UTC_DELTAChanging(value);
                this.ReportPropertyChanging("ST_UTC_DELTA");
                this._ST_UTC_DELTA = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ST_UTC_DELTA");
                this.OnST_UTC_DELTAChanged();
            }
        }
        private global::System.Nullable<double> _ST_UTC_DELTA;
        partial void OnST_UTC_DELTAChanging(global::System.Nullable<double> value);
        partial void OnST_UTC_DELTAChanged();

        /// <summary>
        /// There are no comments for MEAS_LOCATION in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "MLR_PARENT171", "MEAS_LOCATION")]
        public global::Telveria.Ascent.DAL.MEAS_LOCATION MEAS_LOCATION
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.MEAS_LOCATION>("Telveria.Ascent.DAL.MLR_PARENT171", "MEAS_LOCATION").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.MEAS_LOCATION>("Telveria.Ascent.DAL.MLR_PARENT171", "MEAS_LOCATION").Value = value;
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
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.MEAS_LOCATION>("Telveria.Ascent.DAL.MLR_PARENT171", "MEAS_LOCATION");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Telveria.Ascent.DAL.MEAS_LOCATION>("Telveria.Ascent.DAL.MLR_PARENT171", "MEAS_LOCATION", value);
                }
            }
        }
    }
}

#pragma warning restore 1591
