/*
 * Maps the COLLECTION_CRITERIA entity to an Entity Framework EntityObject keyed by CC_ID, holding
 * a required DESCRIPTION, optional numeric range and timing values, optional string settings,
 * master fields and a single SCHEDULE_ENTRY link. Scalar values live in private fields, and every
 * setter routes through the same hook, notify, validate, notify, hook sequence, so a context
 * tracking the instance learns of each change. The SCHEDULE_ENTRY link is not stored here; both of
 * its properties read and write the relationship manager under FK_SCHEDULE_ENTRY62, so the entity
 * and its Reference wrapper always show the same related entry.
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
    [EdmEntityType(NamespaceName="Telveria.Ascent.DAL", Name="COLLECTION_CRITERIA")]
    public partial class COLLECTION_CRITERIA : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new COLLECTION_CRITERIA object.
        /// </summary>
        /// <param name="cC_ID">Initial value of the CC_ID property.</param>
        /// <param name="dESCRIPTION">Initial value of the DESCRIPTION property.</param>
        public static COLLECTION_CRITERIA CreateCOLLECTION_CRITERIA(global::System.Int32 cC_ID, global::System.String dESCRIPTION)
        {
            // Only the two non-nullable properties are supplied; every other property keeps its
            // default of null, so CreateCOLLECTION_CRITERIA(7, "Vibration") yields a criteria
            // whose RANGE_FROM, RANGE_TO, timing values and string settings are all null until
            // assigned.
            COLLECTION_CRITERIA cOLLECTION_CRITERIA = new COLLECTION_CRITERIA();
            cOLLECTION_CRITERIA.CC_ID = cC_ID;
            cOLLECTION_CRITERIA.DESCRIPTION = dESCRIPTION;
            return cOLLECTION_CRITERIA;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 CC_ID
        {
            get
            {
                return _CC_ID;
            }
            set
            {
                OnCC_IDChanging(value);
                ReportPropertyChanging("CC_ID");
                // SetValidValue returns an Int32 as given, so 0 or a negative key is stored
                // without complaint here; uniqueness only matters once the context tracks or saves
                // the entity.
                _CC_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CC_ID");
                OnCC_IDChanged();
            }
        }
        private global::System.Int32 _CC_ID;
        partial void OnCC_IDChanging(global::System.Int32 value);
        partial void OnCC_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.String DESCRIPTION
        {
            get
            {
                return _DESCRIPTION;
            }
            set
            {
                OnDESCRIPTIONChanging(value);
                ReportPropertyChanging("DESCRIPTION");
                // False makes DESCRIPTION required: a null throws after the Changing notification
                // has gone out, leaving _DESCRIPTION at its old value.
                _DESCRIPTION = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DESCRIPTION");
                OnDESCRIPTIONChanged();
            }
        }
        private global::System.String _DESCRIPTION;
        partial void OnDESCRIPTIONChanging(global::System.String value);
        partial void OnDESCRIPTIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<global::System.Double> RANGE_FROM
        {
            get
            {
                return _RANGE_FROM;
            }
            set
            {
                // The Changing hook receives the Nullable itself, so an implementation has to
                // handle HasValue being false; null here means the column is left empty.
                OnRANGE_FROMChanging(value);
                ReportPropertyChanging("RANGE_FROM");
                _RANGE_FROM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RANGE_FROM");
                OnRANGE_FROMChanged();
            }
        }
        private Nullable<global::System.Double> _RANGE_FROM;
        partial void OnRANGE_FROMChanging(Nullable<global::System.Double> value);
        partial void OnRANGE_FROMChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<global::System.Double> RANGE_TO
        {
            get
            {
                return _RANGE_TO;
            }
            set
            {
                OnRANGE_TOChanging(value);
                ReportPropertyChanging("RANGE_TO");
                // RANGE_FROM and RANGE_TO are set independently, each with its own notifications,
                // so between two assignments the object holds one new bound and one old bound, and
                // PropertyChanged listeners see two separate events.
                _RANGE_TO = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RANGE_TO");
                OnRANGE_TOChanged();
            }
        }
        private Nullable<global::System.Double> _RANGE_TO;
        partial void OnRANGE_TOChanging(Nullable<global::System.Double> value);
        partial void OnRANGE_TOChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<global::System.Int32> VALIDITY_TIME_SECS
        {
            get
            {
                return _VALIDITY_TIME_SECS;
            }
            set
            {
                OnVALIDITY_TIME_SECSChanging(value);
                ReportPropertyChanging("VALIDITY_TIME_SECS");
                // The value is kept as given: null leaves the column empty, and 300 stays the
                // integer 300 with no conversion in this class.
                _VALIDITY_TIME_SECS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VALIDITY_TIME_SECS");
                OnVALIDITY_TIME_SECSChanged();
            }
        }
        private Nullable<global::System.Int32> _VALIDITY_TIME_SECS;
        partial void OnVALIDITY_TIME_SECSChanging(Nullable<global::System.Int32> value);
        partial void OnVALIDITY_TIME_SECSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<global::System.Int32> RETRY_INTERVAL_SECS
        {
            get
            {
                return _RETRY_INTERVAL_SECS;
            }
            set
            {
                OnRETRY_INTERVAL_SECSChanging(value);
                // Each setter reports under its own property name string, which must match the
                // property exactly so the change tracker marks the right column as modified.
                ReportPropertyChanging("RETRY_INTERVAL_SECS");
                _RETRY_INTERVAL_SECS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RETRY_INTERVAL_SECS");
                OnRETRY_INTERVAL_SECSChanged();
            }
        }
        private Nullable<global::System.Int32> _RETRY_INTERVAL_SECS;
        partial void OnRETRY_INTERVAL_SECSChanging(Nullable<global::System.Int32> value);
        partial void OnRETRY_INTERVAL_SECSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<global::System.Int32> NUMBER_OF_RETRIES
        {
            get
            {
                return _NUMBER_OF_RETRIES;
            }
            set
            {
                OnNUMBER_OF_RETRIESChanging(value);
                ReportPropertyChanging("NUMBER_OF_RETRIES");
                _NUMBER_OF_RETRIES = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NUMBER_OF_RETRIES");
                OnNUMBER_OF_RETRIESChanged();
            }
        }
        private Nullable<global::System.Int32> _NUMBER_OF_RETRIES;
        partial void OnNUMBER_OF_RETRIESChanging(Nullable<global::System.Int32> value);
        partial void OnNUMBER_OF_RETRIESChanged();
    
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
                // Passing true makes this string optional, so null is stored as is, unlike
                // DESCRIPTION, which passes false.
                _MASTER_ID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MASTER_ID");
                OnMASTER_IDChanged();
            }
        }
        private global::System.String _MASTER_ID;
        partial void OnMASTER_IDChanging(global::System.String value);
        partial void OnMASTER_IDChanged();
    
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
                // Nullable Int32 like the timing values: null and any integer pass SetValidValue
                // unchanged.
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
        public global::System.String USE_CRITERIA_AS_RPM
        {
            get
            {
                return _USE_CRITERIA_AS_RPM;
            }
            set
            {
                OnUSE_CRITERIA_AS_RPMChanging(value);
                ReportPropertyChanging("USE_CRITERIA_AS_RPM");
                // USE_CRITERIA_AS_RPM, DO_POST_CRITERIA_VALIDATION and DO_ALL_OPC are strings
                // rather than booleans; this class stores whatever text or null it is given and
                // attaches no meaning to it.
                _USE_CRITERIA_AS_RPM = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("USE_CRITERIA_AS_RPM");
                OnUSE_CRITERIA_AS_RPMChanged();
            }
        }
        private global::System.String _USE_CRITERIA_AS_RPM;
        partial void OnUSE_CRITERIA_AS_RPMChanging(global::System.String value);
        partial void OnUSE_CRITERIA_AS_RPMChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String DO_POST_CRITERIA_VALIDATION
        {
            get
            {
                return _DO_POST_CRITERIA_VALIDATION;
            }
            set
            {
                OnDO_POST_CRITERIA_VALIDATIONChanging(value);
                ReportPropertyChanging("DO_POST_CRITERIA_VALIDATION");
                _DO_POST_CRITERIA_VALIDATION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DO_POST_CRITERIA_VALIDATION");
                OnDO_POST_CRITERIA_VALIDATIONChanged();
            }
        }
        private global::System.String _DO_POST_CRITERIA_VALIDATION;
        partial void OnDO_POST_CRITERIA_VALIDATIONChanging(global::System.String value);
        partial void OnDO_POST_CRITERIA_VALIDATIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String DO_ALL_OPC
        {
            get
            {
                return _DO_ALL_OPC;
            }
            set
            {
                OnDO_ALL_OPCChanging(value);
                ReportPropertyChanging("DO_ALL_OPC");
                _DO_ALL_OPC = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DO_ALL_OPC");
                OnDO_ALL_OPCChanged();
            }
        }
        private global::System.String _DO_ALL_OPC;
        partial void OnDO_ALL_OPCChanging(global::System.String value);
        partial void OnDO_ALL_OPCChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "FK_SCHEDULE_ENTRY62", "SCHEDULE_ENTRY")]
        public SCHEDULE_ENTRY SCHEDULE_ENTRY
        {
            get
            {
                // Returns the Value of the FK_SCHEDULE_ENTRY62 reference, which can be null when
                // no entry is related or the related entry has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.FK_SCHEDULE_ENTRY62", "SCHEDULE_ENTRY").Value;
            }
            // Assigning Value changes the relationship on both ends; assigning null removes the
            // link instead of being ignored, unlike the Reference setter below.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.FK_SCHEDULE_ENTRY62", "SCHEDULE_ENTRY").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SCHEDULE_ENTRY> SCHEDULE_ENTRYReference
        {
            get
            {
                // Hands out the same EntityReference the SCHEDULE_ENTRY property reads, so callers
                // can use its Load, IsLoaded or EntityKey; Browsable(false) keeps it out of
                // designer property lists.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.FK_SCHEDULE_ENTRY62", "SCHEDULE_ENTRY");
            }
            set
            {
                // Null is ignored; a non-null reference goes to InitializeRelatedReference, the
                // path taken when a serialized entity is rebuilt from its DataMember values.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.FK_SCHEDULE_ENTRY62", "SCHEDULE_ENTRY", value);
                }
            }
        }

        #endregion

    }

}
