#pragma warning disable 1591

namespace Telveria.Ascent.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="MEAS_LOCATION_CHECKED")]
    public partial class MEAS_LOCATION_CHECKED : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new MEAS_LOCATION_CHECKED object.
        /// </summary>
        /// <param name="mEAS_LOC_SITE">Initial value of the MEAS_LOC_SITE property.</param>
        /// <param name="mEAS_LOC_ID">Initial value of the MEAS_LOC_ID property.</param>
        public static MEAS_LOCATION_CHECKED CreateMEAS_LOCATION_CHECKED(int mEAS_LOC_SITE, int mEAS_LOC_ID)
        {
            MEAS_LOCATION_CHECKED mEAS_LOCATION_CHECKED = new MEAS_LOCATION_CHECKED();
            mEAS_LOCATION_CHECKED.MEAS_LOC_SITE = mEAS_LOC_SITE;
            mEAS_LOCATION_CHECKED.MEAS_LOC_ID = mEAS_LOC_ID;
            return mEAS_LOCATION_CHECKED;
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> AL_SEVERITY_RANK
        {
            get
            {
                return this._AL_SEVERITY_RANK;
            }
            set
            {
                this.OnAL_SEVERITY_RANKChanging(value);
                this.ReportPropertyChanging("AL_SEVERITY_RANK");
                this._AL_SEVERITY_RANK = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AL_SEVERITY_RANK");
                this.OnAL_SEVERITY_RANKChanged();
            }
        }
        private global::System.Nullable<int> _AL_SEVERITY_RANK;
        partial void OnAL_SEVERITY_RANKChanging(global::System.Nullable<int> value);
        partial void OnAL_SEVERITY_RANKChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string INOPERATIVE
        {
            get
            {
                return this._INOPERATIVE;
            }
            set
            {
                this.OnINOPERATIVEChanging(value);
                this.ReportPropertyChanging("INOPERATIVE");
                this._INOPERATIVE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("INOPERATIVE");
                this.OnINOPERATIVEChanged();
            }
        }
        private string _INOPERATIVE;
        partial void OnINOPERATIVEChanging(string value);
        partial void OnINOPERATIVEChanged();

        /// <summary>
        /// There are no comments for MEAS_LOCATION in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "MEAS_LOCATION169", "MEAS_LOCATION")]
        public global::Telveria.Ascent.DAL.MEAS_LOCATION MEAS_LOCATION
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.MEAS_LOCATION>("Telveria.Ascent.DAL.MEAS_LOCATION169", "MEAS_LOCATION").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.MEAS_LOCATION>("Telveria.Ascent.DAL.MEAS_LOCATION169", "MEAS_LOCATION").Value = value;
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
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.MEAS_LOCATION>("Telveria.Ascent.DAL.MEAS_LOCATION169", "MEAS_LOCATION");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Telveria.Ascent.DAL.MEAS_LOCATION>("Telveria.Ascent.DAL.MEAS_LOCATION169", "MEAS_LOCATION", value);
                }
            }
        }
    }
}

#pragma warning restore 1591
