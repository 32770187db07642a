/*
 * Defines the Entity Framework entity for an alarm band outlier record, keyed on AB_ID,
 * MEAS_LOC_SITE, MEAS_LOC_ID and GMT_EVENT, with two nullable string columns. Its setters follow
 * the same sequence as the other entities: report the change, validate and store, then report
 * completion. Its ALARM_BAND reference shares the AlarmBand11 association with
 * ALARM_BAND.ALARM_BAND_OUTLIER, so linking from either end updates both.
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
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="ALARM_BAND_OUTLIER")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class ALARM_BAND_OUTLIER : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ALARM_BAND_OUTLIER object.
        /// </summary>
        /// <param name="aB_ID">Initial value of the AB_ID property.</param>
        /// <param name="mEAS_LOC_SITE">Initial value of the MEAS_LOC_SITE property.</param>
        /// <param name="mEAS_LOC_ID">Initial value of the MEAS_LOC_ID property.</param>
        /// <param name="gMT_EVENT">Initial value of the GMT_EVENT property.</param>
        public static ALARM_BAND_OUTLIER CreateALARM_BAND_OUTLIER(int aB_ID, int mEAS_LOC_SITE, int mEAS_LOC_ID, string gMT_EVENT)
        {
            // Only the four key columns are set; DQUAL_BAD, OUTLIER and the ALARM_BAND reference
            // stay null until assigned. The parameter order here puts AB_ID first, unlike
            // CreateALARM_BAND_CHECKED, so positional arguments cannot be carried over between the
            // two factories.
            ALARM_BAND_OUTLIER aLARM_BAND_OUTLIER = new ALARM_BAND_OUTLIER();
            aLARM_BAND_OUTLIER.AB_ID = aB_ID;
            aLARM_BAND_OUTLIER.MEAS_LOC_SITE = mEAS_LOC_SITE;
            aLARM_BAND_OUTLIER.MEAS_LOC_ID = mEAS_LOC_ID;
            aLARM_BAND_OUTLIER.GMT_EVENT = gMT_EVENT;
            return aLARM_BAND_OUTLIER;
        }

        #endregion

        #region Primitive Properties
    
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
                // Key property: after attach, outside the Added state, a change throws. Moving an
                // outlier to another band therefore means removing this object and creating a new
                // one with the other AB_ID.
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
        public int MEAS_LOC_SITE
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
        public string GMT_EVENT
        {
            get
            {
                return _GMT_EVENT;
            }
            set
            {
                this.ReportPropertyChanging("GMT_EVENT");
                // GMT_EVENT completes the key: for one AB_ID, MEAS_LOC_SITE and MEAS_LOC_ID, each
                // distinct string gives a separate outlier row, and null is refused at assignment.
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
        public string DQUAL_BAD
        {
            get
            {
                return _DQUAL_BAD;
            }
            set
            {
                this.ReportPropertyChanging("DQUAL_BAD");
                // DQUAL_BAD accepts null, so an outlier can be saved with only its key populated.
                _DQUAL_BAD = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DQUAL_BAD");
            }
        }
        private string _DQUAL_BAD;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OUTLIER
        {
            get
            {
                return _OUTLIER;
            }
            set
            {
                this.ReportPropertyChanging("OUTLIER");
                // OUTLIER likewise passes true and takes null; no value is derived here from
                // DQUAL_BAD or from the band's limits.
                _OUTLIER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("OUTLIER");
            }
        }
        private string _OUTLIER;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "AlarmBand11", "ALARM_BAND")]
        public ALARM_BAND ALARM_BAND
        {
            get
            {
                // Uses AlarmBand11, not AlarmBand7. The two associations are separate, so
                // attaching a band here adds nothing to its ALARM_BAND_CHECKED collection. Value
                // is null until loaded or associated.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ALARM_BAND>("Telveria.Ascent.DAL.AlarmBand11", "ALARM_BAND").Value;
            }
            // Setting a band adds this outlier to that band's ALARM_BAND_OUTLIER collection and
            // replaces any earlier band; null clears the association.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ALARM_BAND>("Telveria.Ascent.DAL.AlarmBand11", "ALARM_BAND").Value = value;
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
                // Returns the reference object for Load, IsLoaded and EntityKey access.
                // BrowsableAttribute(false) hides it from designers, but it is still serialized
                // through DataMember.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ALARM_BAND>("Telveria.Ascent.DAL.AlarmBand11", "ALARM_BAND");
            }
            set
            {
                // Assigning null is a no-op here, unlike the ALARM_BAND setter above, where null
                // clears the link.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ALARM_BAND>("Telveria.Ascent.DAL.AlarmBand11", "ALARM_BAND", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
