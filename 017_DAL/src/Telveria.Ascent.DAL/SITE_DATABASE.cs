/*
 * Defines an Entity Framework entity keyed by the pair DB_SITE and DB_ID, with an optional NAME
 * string. Each scalar setter wraps its assignment in ReportPropertyChanging and
 * ReportPropertyChanged so that the object context's change tracker records the edit. Every
 * navigation property goes through the entity's RelationshipManager, looked up by a qualified
 * relationship name and a target role, so related objects are held by that manager rather than by
 * fields of this class. One reference property leads to a single SITE, and the others expose
 * collections of entities of other types.
 */
namespace Telveria.Ascent.DAL {
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    

    /// <summary>
    /// IsReference = true makes the DataContractSerializer write each instance once and point back
    /// to it afterwards, so the serialized graph can hold repeated or circular references through
    /// the navigation properties below.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="Telveria.Ascent.DAL", Name="SITE_DATABASE")]
    public class SITE_DATABASE : EntityObject {
        /// <summary>
        /// Create a new SITE_DATABASE object.
        /// </summary>
        /// <param name="dB_SITE">Initial value of the DB_SITE property.</param>
        /// <param name="dB_ID">Initial value of the DB_ID property.</param>
        public static SITE_DATABASE CreateSITE_DATABASE(global::System.Int32 dB_SITE, global::System.Int32 dB_ID) {
            // Only the two key parts are set; NAME stays null and no relationship is filled. For
            // example, CreateSITE_DATABASE(3, 7) yields a new, unattached entity keyed (3, 7) that
            // must still be added to a context to be saved.
            SITE_DATABASE sITE_DATABASE = new SITE_DATABASE();
            sITE_DATABASE.DB_SITE = dB_SITE;
            sITE_DATABASE.DB_ID = dB_ID;
            return sITE_DATABASE;
        }
        #region Primitive Properties
        /// <summary>
        /// DB_SITE is one half of a composite entity key, so an entity is identified only by the
        /// pair with DB_ID; the change tracker rejects edits to key parts of an entity it already
        /// tracks, so set it before attaching.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DB_SITE {
            get {
                return _DB_SITE;
            }
            set {
                // The changing notice must come before the field is written so the tracker can
                // still see the old value; the changed notice afterwards marks the property as
                // modified.
                this.ReportPropertyChanging("DB_SITE");
                // For a non-nullable Int32, SetValidValue returns the value unchanged, keeping the
                // same call shape as the NAME setter.
                this._DB_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DB_SITE");
            }
        }
        private global::System.Int32 _DB_SITE;
        /// <summary>
        /// Second key part: entities (3, 7) and (3, 8) are distinct, while two objects keyed (3, 7)
        /// cannot both be tracked by one context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DB_ID {
            get {
                return _DB_ID;
            }
            set {
                this.ReportPropertyChanging("DB_ID");
                this._DB_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DB_ID");
            }
        }
        private global::System.Int32 _DB_ID;
        /// <summary>
        /// NAME is neither a key nor declared non-nullable, so it can stay null from creation
        /// through saving.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String NAME {
            get {
                return _NAME;
            }
            set {
                this.ReportPropertyChanging("NAME");
                // The true argument permits null, so assigning null stores null instead of raising
                // an exception as SetValidValue does when nulls are disallowed.
                this._NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
            }
        }
        private global::System.String _NAME;
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep this collection out of XML and SOAP serialization while
        /// DataMember keeps it in data contract serialization; every collection below carries the
        /// same set.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_AL_SITE_DB28", "ALARM_TYPE")]
        public EntityCollection<ALARM_TYPE> ALARM_TYPE {
            get {
                // GetRelatedCollection returns the collection the RelationshipManager keeps for
                // this relationship and role, creating an empty one on first use, so the getter
                // does not return null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ALARM_TYPE>("Telveria.Ascent.DAL.FK_AL_SITE_DB28", "ALARM_TYPE");
            }
            set {
                // A null assignment is ignored rather than clearing related entities, so this
                // setter only hands a ready collection, such as one built during deserialization,
                // to the RelationshipManager.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ALARM_TYPE>("Telveria.Ascent.DAL.FK_AL_SITE_DB28", "ALARM_TYPE", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_AVE_SITE_DB31", "AVE_SYNCH_TYPE")]
        public EntityCollection<AVE_SYNCH_TYPE> AVE_SYNCH_TYPE {
            get {
                // The relationship name carries the model namespace prefix and must match the
                // association named in the attribute above, otherwise the RelationshipManager
                // cannot resolve it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AVE_SYNCH_TYPE>("Telveria.Ascent.DAL.FK_AVE_SITE_DB31", "AVE_SYNCH_TYPE");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AVE_SYNCH_TYPE>("Telveria.Ascent.DAL.FK_AVE_SITE_DB31", "AVE_SYNCH_TYPE", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_WT_SITE_DB33", "AVE_WEIGHT_TYPE")]
        public EntityCollection<AVE_WEIGHT_TYPE> AVE_WEIGHT_TYPE {
            get {
                // Adding an AVE_WEIGHT_TYPE here also sets that entity's end of FK_WT_SITE_DB33,
                // since both ends share one relationship in the RelationshipManager.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AVE_WEIGHT_TYPE>("Telveria.Ascent.DAL.FK_WT_SITE_DB33", "AVE_WEIGHT_TYPE");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AVE_WEIGHT_TYPE>("Telveria.Ascent.DAL.FK_WT_SITE_DB33", "AVE_WEIGHT_TYPE", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "BELT_SDB58", "BELT")]
        public EntityCollection<BELT> BELT {
            get {
                // Only the exact relationship and role strings matter to the lookup, whatever
                // naming form the association uses.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BELT>("Telveria.Ascent.DAL.BELT_SDB58", "BELT");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BELT>("Telveria.Ascent.DAL.BELT_SDB58", "BELT", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "DCMAC_SDB69", "DC_MACHINE")]
        public EntityCollection<DC_MACHINE> DC_MACHINE {
            get {
                // Removing an item from this collection breaks its association with this entity
                // but does not by itself delete the removed DC_MACHINE.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DC_MACHINE>("Telveria.Ascent.DAL.DCMAC_SDB69", "DC_MACHINE");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DC_MACHINE>("Telveria.Ascent.DAL.DCMAC_SDB69", "DC_MACHINE", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "DRIVER_SDB112", "DRIVER")]
        public EntityCollection<DRIVER> DRIVER {
            get {
                // The getter contains only related DRIVER entities already present in the context;
                // Load on the returned collection reads the rest from the store.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DRIVER>("Telveria.Ascent.DAL.DRIVER_SDB112", "DRIVER");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DRIVER>("Telveria.Ascent.DAL.DRIVER_SDB112", "DRIVER", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_EU_SITE_DB115", "ENG_UNIT_TYPE")]
        public EntityCollection<ENG_UNIT_TYPE> ENG_UNIT_TYPE {
            get {
                // Like the other collections, this getter returns the same tracked collection on
                // each call, so changes to it are seen by the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.FK_EU_SITE_DB115", "ENG_UNIT_TYPE");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.FK_EU_SITE_DB115", "ENG_UNIT_TYPE", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "GB_SDB126", "GEARBOX")]
        public EntityCollection<GEARBOX> GEARBOX {
            get {
                // Role name GEARBOX must equal the role declared for GB_SDB126 in the model, not
                // merely the CLR type name.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<GEARBOX>("Telveria.Ascent.DAL.GB_SDB126", "GEARBOX");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<GEARBOX>("Telveria.Ascent.DAL.GB_SDB126", "GEARBOX", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "INDMOT_SDB131", "INDUCTION_MOTOR")]
        public EntityCollection<INDUCTION_MOTOR> INDUCTION_MOTOR {
            get {
                // Same pattern as above: reads go through GetRelatedCollection and non-null writes
                // through InitializeRelatedCollection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<INDUCTION_MOTOR>("Telveria.Ascent.DAL.INDMOT_SDB131", "INDUCTION_MOTOR");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<INDUCTION_MOTOR>("Telveria.Ascent.DAL.INDMOT_SDB131", "INDUCTION_MOTOR", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_MLT_SITE_DB173", "MEAS_LOC_TYPE")]
        public EntityCollection<MEAS_LOC_TYPE> MEAS_LOC_TYPE {
            get {
                // The MEAS_LOC_TYPE collection follows the same null-ignoring setter rule as the
                // others.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MEAS_LOC_TYPE>("Telveria.Ascent.DAL.FK_MLT_SITE_DB173", "MEAS_LOC_TYPE");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MEAS_LOC_TYPE>("Telveria.Ascent.DAL.FK_MLT_SITE_DB173", "MEAS_LOC_TYPE", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_PST_SITE_DB228", "POST_SCALING_TYPE")]
        public EntityCollection<POST_SCALING_TYPE> POST_SCALING_TYPE {
            get {
                // Changes made to POST_SCALING_TYPE through this collection reach the database
                // only when the owning context saves.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<POST_SCALING_TYPE>("Telveria.Ascent.DAL.FK_PST_SITE_DB228", "POST_SCALING_TYPE");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<POST_SCALING_TYPE>("Telveria.Ascent.DAL.FK_PST_SITE_DB228", "POST_SCALING_TYPE", value);
                }
            }
        }
        /// <summary>
        /// This is the single-valued end of SITE_DB_PARENT270, reached through an EntityReference
        /// rather than a collection.
        /// </summary>
        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "SITE_DB_PARENT270", "SITE")]
        public SITE SITE {
            get {
                // Value is null when no SITE is attached or loaded for this entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE>("Telveria.Ascent.DAL.SITE_DB_PARENT270", "SITE").Value;
            }
            // Setting Value, including to null, changes the relationship itself, unlike the
            // collection setters that skip null.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE>("Telveria.Ascent.DAL.SITE_DB_PARENT270", "SITE").Value = value;
            }
        }
        
        /// <summary>
        /// Browsable(false) hides this reference from designer property grids; it exposes the same
        /// EntityReference the SITE property reads, useful for Load or for its EntityKey.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SITE> SITEReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE>("Telveria.Ascent.DAL.SITE_DB_PARENT270", "SITE");
            }
            set {
                // Same null-skipping rule as the collection setters; InitializeRelatedReference
                // takes a reference supplied from outside, such as after deserialization.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SITE>("Telveria.Ascent.DAL.SITE_DB_PARENT270", "SITE", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_SRC_SITE_DB283", "SRC_DETECT_TYPE")]
        public EntityCollection<SRC_DETECT_TYPE> SRC_DETECT_TYPE {
            get {
                // Reads return the SRC_DETECT_TYPE entities the context links to this entity
                // through FK_SRC_SITE_DB283.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SRC_DETECT_TYPE>("Telveria.Ascent.DAL.FK_SRC_SITE_DB283", "SRC_DETECT_TYPE");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SRC_DETECT_TYPE>("Telveria.Ascent.DAL.FK_SRC_SITE_DB283", "SRC_DETECT_TYPE", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_WIN_SITE_DB298", "WINDOW_TYPE")]
        public EntityCollection<WINDOW_TYPE> WINDOW_TYPE {
            get {
                // WINDOW_TYPE uses the FK_WIN_SITE_DB298 association; keep the string in sync with
                // the attribute when renaming.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WINDOW_TYPE>("Telveria.Ascent.DAL.FK_WIN_SITE_DB298", "WINDOW_TYPE");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WINDOW_TYPE>("Telveria.Ascent.DAL.FK_WIN_SITE_DB298", "WINDOW_TYPE", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "SYMOT_SDB285", "SYNC_MOTOR")]
        public EntityCollection<SYNC_MOTOR> SYNC_MOTOR {
            get {
                // SYNC_MOTOR follows the same pattern as the other collections: the getter never
                // creates a second instance, and non-null writes replace the managed collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SYNC_MOTOR>("Telveria.Ascent.DAL.SYMOT_SDB285", "SYNC_MOTOR");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SYNC_MOTOR>("Telveria.Ascent.DAL.SYMOT_SDB285", "SYNC_MOTOR", value);
                }
            }
        }

        #endregion

    }
}
