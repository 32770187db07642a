/*
 * Maps the COLLECTION_SCHEDULE entity to an Entity Framework EntityObject keyed by CS_ID, with an
 * optional DESCRIPTION, optional master fields and two related collections, COLLECTION_INTERVAL
 * and SCHEDULE_ENTRY. The scalar setters follow the hook, notify, validate, notify, hook order.
 * Neither collection is stored in a field; each read asks the relationship manager, under
 * COLLECTION_SCHEDULE64 and COLLECTION_SCHEDULE252. COLLECTION_SCHEDULE64 is the same relationship
 * that COLLECTION_INTERVAL reads as its single schedule reference.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Telveria.Ascent.DAL
{

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="Telveria.Ascent.DAL", Name="COLLECTION_SCHEDULE")]
    public partial class COLLECTION_SCHEDULE : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new COLLECTION_SCHEDULE object.
        /// </summary>
        /// <param name="cS_ID">Initial value of the CS_ID property.</param>
        public static COLLECTION_SCHEDULE CreateCOLLECTION_SCHEDULE(global::System.Int32 cS_ID)
        {
            // Only CS_ID is set, so CreateCOLLECTION_SCHEDULE(4) gives a schedule with null
            // DESCRIPTION and master fields and, while detached, empty collections.
            COLLECTION_SCHEDULE cOLLECTION_SCHEDULE = new COLLECTION_SCHEDULE();
            cOLLECTION_SCHEDULE.CS_ID = cS_ID;
            return cOLLECTION_SCHEDULE;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 CS_ID
        {
            get
            {
                return _CS_ID;
            }
            set
            {
                OnCS_IDChanging(value);
                ReportPropertyChanging("CS_ID");
                _CS_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CS_ID");
                OnCS_IDChanged();
            }
        }
        private global::System.Int32 _CS_ID;
        partial void OnCS_IDChanging(global::System.Int32 value);
        partial void OnCS_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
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
                // Unlike the DESCRIPTION of COLLECTION_CRITERIA, this one passes true, so null is
                // accepted.
                _DESCRIPTION = StructuralObject.SetValidValue(value, true);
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
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "COLLECTION_SCHEDULE64", "COLLECTION_INTERVAL")]
        public EntityCollection<COLLECTION_INTERVAL> COLLECTION_INTERVAL
        {
            get
            {
                // Schedules and intervals refer to each other, and DataContract(IsReference =
                // true) lets the serializer write each object once and refer back to it instead of
                // recursing around that cycle.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<COLLECTION_INTERVAL>("Telveria.Ascent.DAL.COLLECTION_SCHEDULE64", "COLLECTION_INTERVAL");
            }
            set
            {
                // Null is ignored, so assigning null does not clear the intervals; remove them
                // through the collection itself.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<COLLECTION_INTERVAL>("Telveria.Ascent.DAL.COLLECTION_SCHEDULE64", "COLLECTION_INTERVAL", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "COLLECTION_SCHEDULE252", "SCHEDULE_ENTRY")]
        public EntityCollection<SCHEDULE_ENTRY> SCHEDULE_ENTRY
        {
            get
            {
                // Read under COLLECTION_SCHEDULE252 with role SCHEDULE_ENTRY; these strings must
                // match the attribute above and the model for the lookup to succeed.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.COLLECTION_SCHEDULE252", "SCHEDULE_ENTRY");
            }
            set
            {
                // As with COLLECTION_INTERVAL, only a non-null collection is used, passed to
                // InitializeRelatedCollection as when a serializer rebuilds the entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.COLLECTION_SCHEDULE252", "SCHEDULE_ENTRY", value);
                }
            }
        }

        #endregion

    }

}
