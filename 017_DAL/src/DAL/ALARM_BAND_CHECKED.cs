/*
 * Defines the Entity Framework entity for a checked alarm band record, identified by a composite
 * key of MEAS_LOC_SITE, MEAS_LOC_ID, AB_ID and GMT_EVENT, and carrying nullable result columns.
 * Setters report each change to the change tracker around a validated write to a backing field.
 * The ALARM_BAND navigation property uses the AlarmBand7 association, the same one behind
 * ALARM_BAND.ALARM_BAND_CHECKED, so either side can be set and the other follows.
 * CreateALARM_BAND_CHECKED fills only the four key columns.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Telveria.Ascent.DAL
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="ALARM_BAND_CHECKED")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class ALARM_BAND_CHECKED : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ALARM_BAND_CHECKED object.
        /// </summary>
        /// <param name="mEAS_LOC_SITE">Initial value of the MEAS_LOC_SITE property.</param>
        /// <param name="mEAS_LOC_ID">Initial value of the MEAS_LOC_ID property.</param>
        /// <param name="aB_ID">Initial value of the AB_ID property.</param>
        /// <param name="gMT_EVENT">Initial value of the GMT_EVENT property.</param>
        public static ALARM_BAND_CHECKED CreateALARM_BAND_CHECKED(int mEAS_LOC_SITE, int mEAS_LOC_ID, int aB_ID, string gMT_EVENT)
        {
            // The factory sets exactly the four key properties. ACTUAL_AMPLITUDE, BROKEN,
            // PERCENTAGE_OF_THRESHOLD, AL_SEVERITY_RANK and APPLICABLE remain null, and the
            // ALARM_BAND reference is unset.
            ALARM_BAND_CHECKED aLARM_BAND_CHECKED = new ALARM_BAND_CHECKED();
            aLARM_BAND_CHECKED.MEAS_LOC_SITE = mEAS_LOC_SITE;
            aLARM_BAND_CHECKED.MEAS_LOC_ID = mEAS_LOC_ID;
            aLARM_BAND_CHECKED.AB_ID = aB_ID;
            // A null gMT_EVENT throws a ConstraintException here, since GMT_EVENT is a
            // non-nullable key string.
            aLARM_BAND_CHECKED.GMT_EVENT = gMT_EVENT;
            return aLARM_BAND_CHECKED;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public int MEAS_LOC_SITE
        {
            get
            {
                return _MEAS_LOC_SITE;
            }
            set
            {
                // All four key setters share one rule: on an attached entity that is not Added,
                // changing any of them throws, because a new key would identify a different row.
                // For example, moving a check to another GMT_EVENT means deleting this object and
                // adding a new one.
                this.ReportPropertyChanging("MEAS_LOC_SITE");
                _MEAS_LOC_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_SITE");
            }
        }
        private int _MEAS_LOC_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public int MEAS_LOC_ID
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
        private int _MEAS_LOC_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public int AB_ID
        {
            get
            {
                return _AB_ID;
            }
            set
            {
                this.ReportPropertyChanging("AB_ID");
                _AB_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AB_ID");
            }
        }
        private int _AB_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public string GMT_EVENT
        {
            get
            {
                return _GMT_EVENT;
            }
            set
            {
                this.ReportPropertyChanging("GMT_EVENT");
                // GMT_EVENT is compared as part of the key by its string value. Two checks for the
                // same band and measurement location can differ only in this text, and a second
                // object with all four key values equal cannot be attached to the same context.
                _GMT_EVENT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("GMT_EVENT");
            }
        }
        private string _GMT_EVENT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> ACTUAL_AMPLITUDE
        {
            get
            {
                return _ACTUAL_AMPLITUDE;
            }
            set
            {
                this.ReportPropertyChanging("ACTUAL_AMPLITUDE");
                // Null is kept distinct from 0.0 and is written as a database NULL.
                _ACTUAL_AMPLITUDE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ACTUAL_AMPLITUDE");
            }
        }
        private global::System.Nullable<double> _ACTUAL_AMPLITUDE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BROKEN
        {
            get
            {
                return _BROKEN;
            }
            set
            {
                this.ReportPropertyChanging("BROKEN");
                // BROKEN and APPLICABLE accept null through the true flag, so a check can be saved
                // without either being set.
                _BROKEN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("BROKEN");
            }
        }
        private string _BROKEN;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> PERCENTAGE_OF_THRESHOLD
        {
            get
            {
                return _PERCENTAGE_OF_THRESHOLD;
            }
            set
            {
                this.ReportPropertyChanging("PERCENTAGE_OF_THRESHOLD");
                // PERCENTAGE_OF_THRESHOLD is stored as supplied; this entity does not derive it
                // from ACTUAL_AMPLITUDE or from any band limit.
                _PERCENTAGE_OF_THRESHOLD = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PERCENTAGE_OF_THRESHOLD");
            }
        }
        private global::System.Nullable<double> _PERCENTAGE_OF_THRESHOLD;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> AL_SEVERITY_RANK
        {
            get
            {
                return _AL_SEVERITY_RANK;
            }
            set
            {
                this.ReportPropertyChanging("AL_SEVERITY_RANK");
                _AL_SEVERITY_RANK = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AL_SEVERITY_RANK");
            }
        }
        private global::System.Nullable<int> _AL_SEVERITY_RANK;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string APPLICABLE
        {
            get
            {
                return _APPLICABLE;
            }
            set
            {
                this.ReportPropertyChanging("APPLICABLE");
                // APPLICABLE, like every scalar after GMT_EVENT, is not a key property, so it may
                // be updated on a tracked check.
                _APPLICABLE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("APPLICABLE");
            }
        }
        private string _APPLICABLE;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "AlarmBand7", "ALARM_BAND")]
        public ALARM_BAND ALARM_BAND
        {
            get
            {
                // Value is null until the related ALARM_BAND is loaded or associated. Reading it
                // here and reading ALARM_BANDReference.Value give the same object from the
                // AlarmBand7 reference.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ALARM_BAND>("Telveria.Ascent.DAL.AlarmBand7", "ALARM_BAND").Value;
            }
            // Assigning a band makes this check a member of that band's ALARM_BAND_CHECKED
            // collection and replaces any earlier band; assigning null clears the association.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ALARM_BAND>("Telveria.Ascent.DAL.AlarmBand7", "ALARM_BAND").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ALARM_BAND> ALARM_BANDReference
        {
            get
            {
                // Exposes the EntityReference so callers can Load the band or read its EntityKey
                // without fetching the entity.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ALARM_BAND>("Telveria.Ascent.DAL.AlarmBand7", "ALARM_BAND");
            }
            set
            {
                // Null is ignored; a non-null reference, for example one produced by
                // deserialization, becomes this end of AlarmBand7.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ALARM_BAND>("Telveria.Ascent.DAL.AlarmBand7", "ALARM_BAND", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
