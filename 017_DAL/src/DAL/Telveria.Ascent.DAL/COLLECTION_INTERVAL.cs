/*
 * Maps the COLLECTION_INTERVAL entity to an Entity Framework EntityObject keyed by CI_ID, with
 * optional string columns for five alarm states and a CRON value, optional master fields, and a
 * single link to COLLECTION_SCHEDULE. Each scalar setter calls its partial Changing hook, reports
 * the change, stores the validated value in its private field, reports again and calls the partial
 * Changed hook. The COLLECTION_SCHEDULE property and its Reference wrapper both go to the
 * relationship manager under COLLECTION_SCHEDULE64, the relationship COLLECTION_SCHEDULE exposes
 * as its COLLECTION_INTERVAL collection, so a link made from one side shows on the other.
 */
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
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="Telveria.Ascent.DAL", Name="COLLECTION_INTERVAL")]
    public partial class COLLECTION_INTERVAL : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new COLLECTION_INTERVAL object.
        /// </summary>
        /// <param name="cI_ID">Initial value of the CI_ID property.</param>
        public static COLLECTION_INTERVAL CreateCOLLECTION_INTERVAL(global::System.Int32 cI_ID)
        {
            // Only the key is required; everything else starts null, so
            // CreateCOLLECTION_INTERVAL(12) returns an interval with no alarm values, no CRON text
            // and no schedule until those are assigned.
            COLLECTION_INTERVAL cOLLECTION_INTERVAL = new COLLECTION_INTERVAL();
            cOLLECTION_INTERVAL.CI_ID = cI_ID;
            return cOLLECTION_INTERVAL;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 CI_ID
        {
            get
            {
                return _CI_ID;
            }
            set
            {
                OnCI_IDChanging(value);
                ReportPropertyChanging("CI_ID");
                // The key passes SetValidValue unchanged; as with any key property, set it before
                // the entity is attached, since a tracked entity with a permanent key does not
                // accept key changes.
                _CI_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CI_ID");
                OnCI_IDChanged();
            }
        }
        private global::System.Int32 _CI_ID;
        partial void OnCI_IDChanging(global::System.Int32 value);
        partial void OnCI_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String ALARM_STATE_UNKNOWN
        {
            get
            {
                return _ALARM_STATE_UNKNOWN;
            }
            set
            {
                OnALARM_STATE_UNKNOWNChanging(value);
                ReportPropertyChanging("ALARM_STATE_UNKNOWN");
                // The five ALARM_STATE_ properties share this shape: true allows null, and each
                // raises notifications under its own name, so setting one leaves the other four
                // and their tracked state untouched.
                _ALARM_STATE_UNKNOWN = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ALARM_STATE_UNKNOWN");
                OnALARM_STATE_UNKNOWNChanged();
            }
        }
        private global::System.String _ALARM_STATE_UNKNOWN;
        partial void OnALARM_STATE_UNKNOWNChanging(global::System.String value);
        partial void OnALARM_STATE_UNKNOWNChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String ALARM_STATE_OK
        {
            get
            {
                return _ALARM_STATE_OK;
            }
            set
            {
                OnALARM_STATE_OKChanging(value);
                ReportPropertyChanging("ALARM_STATE_OK");
                _ALARM_STATE_OK = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ALARM_STATE_OK");
                OnALARM_STATE_OKChanged();
            }
        }
        private global::System.String _ALARM_STATE_OK;
        partial void OnALARM_STATE_OKChanging(global::System.String value);
        partial void OnALARM_STATE_OKChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String ALARM_STATE_WARNING
        {
            get
            {
                return _ALARM_STATE_WARNING;
            }
            set
            {
                OnALARM_STATE_WARNINGChanging(value);
                ReportPropertyChanging("ALARM_STATE_WARNING");
                _ALARM_STATE_WARNING = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ALARM_STATE_WARNING");
                OnALARM_STATE_WARNINGChanged();
            }
        }
        private global::System.String _ALARM_STATE_WARNING;
        partial void OnALARM_STATE_WARNINGChanging(global::System.String value);
        partial void OnALARM_STATE_WARNINGChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String ALARM_STATE_DANGER
        {
            get
            {
                return _ALARM_STATE_DANGER;
            }
            set
            {
                OnALARM_STATE_DANGERChanging(value);
                ReportPropertyChanging("ALARM_STATE_DANGER");
                _ALARM_STATE_DANGER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ALARM_STATE_DANGER");
                OnALARM_STATE_DANGERChanged();
            }
        }
        private global::System.String _ALARM_STATE_DANGER;
        partial void OnALARM_STATE_DANGERChanging(global::System.String value);
        partial void OnALARM_STATE_DANGERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String ALARM_STATE_ALERT
        {
            get
            {
                return _ALARM_STATE_ALERT;
            }
            set
            {
                OnALARM_STATE_ALERTChanging(value);
                ReportPropertyChanging("ALARM_STATE_ALERT");
                _ALARM_STATE_ALERT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ALARM_STATE_ALERT");
                OnALARM_STATE_ALERTChanged();
            }
        }
        private global::System.String _ALARM_STATE_ALERT;
        partial void OnALARM_STATE_ALERTChanging(global::System.String value);
        partial void OnALARM_STATE_ALERTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String CRON
        {
            get
            {
                return _CRON;
            }
            set
            {
                OnCRONChanging(value);
                ReportPropertyChanging("CRON");
                // CRON is kept as plain text, null included; this class does not parse it, so
                // whatever string is assigned is what gets saved.
                _CRON = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CRON");
                OnCRONChanged();
            }
        }
        private global::System.String _CRON;
        partial void OnCRONChanging(global::System.String value);
        partial void OnCRONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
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
                // Optional integer: null clears the column and any Int32 is stored as given.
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
        [EdmScalarProperty()]
        [DataMember()]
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
                // The MASTER_SLAVE_TYPE and MASTER_ID pair also appears on COLLECTION_CRITERIA and
                // COLLECTION_SCHEDULE; each entity holds its own copy, and none of these classes
                // copies values between them.
                _MASTER_ID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MASTER_ID");
                OnMASTER_IDChanged();
            }
        }
        private global::System.String _MASTER_ID;
        partial void OnMASTER_IDChanging(global::System.String value);
        partial void OnMASTER_IDChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "COLLECTION_SCHEDULE64", "COLLECTION_SCHEDULE")]
        public COLLECTION_SCHEDULE COLLECTION_SCHEDULE
        {
            get
            {
                // Reads the COLLECTION_SCHEDULE64 reference and returns its Value, which can be
                // null if no schedule is related or it has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<COLLECTION_SCHEDULE>("Telveria.Ascent.DAL.COLLECTION_SCHEDULE64", "COLLECTION_SCHEDULE").Value;
            }
            // Setting Value relinks this interval and updates the schedule's COLLECTION_INTERVAL
            // collection to match; a null here detaches the interval from its schedule.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<COLLECTION_SCHEDULE>("Telveria.Ascent.DAL.COLLECTION_SCHEDULE64", "COLLECTION_SCHEDULE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<COLLECTION_SCHEDULE> COLLECTION_SCHEDULEReference
        {
            get
            {
                // The wrapper itself, for callers that need Load, IsLoaded or the related
                // EntityKey without touching the entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<COLLECTION_SCHEDULE>("Telveria.Ascent.DAL.COLLECTION_SCHEDULE64", "COLLECTION_SCHEDULE");
            }
            set
            {
                // A null wrapper assignment is skipped rather than clearing the link; a non-null
                // one goes to InitializeRelatedReference, as when a serializer rebuilds the
                // entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<COLLECTION_SCHEDULE>("Telveria.Ascent.DAL.COLLECTION_SCHEDULE64", "COLLECTION_SCHEDULE", value);
                }
            }
        }

        #endregion

    }

}
