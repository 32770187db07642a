#pragma warning disable 1591

namespace Telveria.Ascent.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="MEAS_LOC_TYPE")]
    public partial class MEAS_LOC_TYPE : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new MEAS_LOC_TYPE object.
        /// </summary>
        /// <param name="mL_DB_SITE">Initial value of the ML_DB_SITE property.</param>
        /// <param name="mL_DB_ID">Initial value of the ML_DB_ID property.</param>
        /// <param name="mL_TYPE_CODE">Initial value of the ML_TYPE_CODE property.</param>
        public static MEAS_LOC_TYPE CreateMEAS_LOC_TYPE(int mL_DB_SITE, int mL_DB_ID, int mL_TYPE_CODE)
        {
            MEAS_LOC_TYPE mEAS_LOC_TYPE = new MEAS_LOC_TYPE();
            mEAS_LOC_TYPE.ML_DB_SITE = mL_DB_SITE;
            mEAS_LOC_TYPE.ML_DB_ID = mL_DB_ID;
            mEAS_LOC_TYPE.ML_TYPE_CODE = mL_TYPE_CODE;
            return mEAS_LOC_TYPE;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ML_DB_SITE
        {
            get
            {
                return this._ML_DB_SITE;
            }
            set
            {
                this.OnML_DB_SITEChanging(value);
                this.ReportPropertyChanging("ML_DB_SITE");
                this._ML_DB_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ML_DB_SITE");
                this.OnML_DB_SITEChanged();
            }
        }
        private int _ML_DB_SITE;
        partial void OnML_DB_SITEChanging(int value);
        partial void OnML_DB_SITEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ML_DB_ID
        {
            get
            {
                return this._ML_DB_ID;
            }
            set
            {
                this.OnML_DB_IDChanging(value);
                this.ReportPropertyChanging("ML_DB_ID");
                this._ML_DB_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ML_DB_ID");
                this.OnML_DB_IDChanged();
            }
        }
        private int _ML_DB_ID;
        partial void OnML_DB_IDChanging(int value);
        partial void OnML_DB_IDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ML_TYPE_CODE
        {
            get
            {
                return this._ML_TYPE_CODE;
            }
            set
            {
                this.OnML_TYPE_CODEChanging(value);
                this.ReportPropertyChanging("ML_TYPE_CODE");
                this._ML_TYPE_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ML_TYPE_CODE");
                this.OnML_TYPE_CODEChanged();
            }
        }
        private int _ML_TYPE_CODE;
        partial void OnML_TYPE_CODEChanging(int value);
        partial void OnML_TYPE_CODEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NAME
        {
            get
            {
                return this._NAME;
            }
            set
            {
                this.OnNAMEChanging(value);
                this.ReportPropertyChanging("NAME");
                this._NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
                this.OnNAMEChanged();
            }
        }
        private string _NAME;
        partial void OnNAMEChanging(string value);
        partial void OnNAMEChanged();

        /// <summary>
        /// There are no comments for SITE_DATABASE in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_MLT_SITE_DB173", "SITE_DATABASE")]
        public global::Telveria.Ascent.DAL.SITE_DATABASE SITE_DATABASE
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.SITE_DATABASE>("Telveria.Ascent.DAL.FK_MLT_SITE_DB173", "SITE_DATABASE").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.SITE_DATABASE>("Telveria.Ascent.DAL.FK_MLT_SITE_DB173", "SITE_DATABASE").Value = value;
            }
        }

        /// <summary>
        /// There are no comments for SITE_DATABASE in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Telveria.Ascent.DAL.SITE_DATABASE> SITE_DATABASEReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.SITE_DATABASE>("Telveria.Ascent.DAL.FK_MLT_SITE_DB173", "SITE_DATABASE");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Telveria.Ascent.DAL.SITE_DATABASE>("Telveria.Ascent.DAL.FK_MLT_SITE_DB173", "SITE_DATABASE", value);
                }
            }
        }
    }
}

#pragma warning restore 1591
