/*
 * Maps four tables to Entity Framework entity classes: DRIVER, DUAL_CHANNEL_IN_VB, ENG_UNIT_TYPE
 * and EVENT_LOG. Each class is tied to a model type of the same name in this namespace by its
 * EdmEntityType attribute. Every scalar property keeps its value in a private field and wraps each
 * write between ReportPropertyChanging and ReportPropertyChanged, so the EntityObject base and any
 * object context tracking the entity see the change. Navigation properties keep no state of their
 * own; they ask the RelationshipManager for the collection or reference of a named association on
 * each call. The static Create methods fill exactly the properties marked IsNullable=false, and
 * the classes carry DataContract (with reference preservation) and Serializable attributes.
 */
namespace Telveria.Ascent.DAL
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="DRIVER")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class DRIVER : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DRIVER object.
        /// </summary>
        /// <param name="dRIVER_DB_SITE">Initial value of the DRIVER_DB_SITE property.</param>
        /// <param name="dRIVER_DB_ID">Initial value of the DRIVER_DB_ID property.</param>
        /// <param name="dRIVER_ID">Initial value of the DRIVER_ID property.</param>
        public static DRIVER CreateDRIVER(global::System.Int32 dRIVER_DB_SITE, global::System.Int32 dRIVER_DB_ID, global::System.Int32 dRIVER_ID)
        {
            // Sets the three parts of the composite key through their setters, so each assignment
            // also raises change notifications, while NAME and both ratio properties stay null.
            // For example, CreateDRIVER(1, 7, 42) gives a DRIVER keyed by the triple (1, 7, 42),
            // with no SITE_DATABASE or DIAG_UNIT related yet. The new object is detached and
            // reaches the database only after it is added to an object context and saved.
            DRIVER driver = new DRIVER();
            driver.DRIVER_DB_SITE = dRIVER_DB_SITE;
            driver.DRIVER_DB_ID = dRIVER_DB_ID;
            driver.DRIVER_ID = dRIVER_ID;
            return driver;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DRIVER_DB_SITE
        {
            get
            {
                // Returns the stored field directly; reading a scalar property never touches the
                // database.
                return _DRIVER_DB_SITE;
            }
            set
            {
                // Must come before the field is written, because the base class records the
                // pending change here and the state manager keeps the current value as the
                // original one. DRIVER_DB_SITE is a key part, and the state manager raises an
                // error when a key part of an entity it tracks as unchanged or modified is
                // changed, so key parts are set before attaching, as CreateDRIVER does.
                ReportPropertyChanging("DRIVER_DB_SITE");
                // For an Int32, SetValidValue returns the value as given; the call keeps this
                // setter on the same pattern as the string and nullable setters, where the helper
                // has something to check.
                _DRIVER_DB_SITE = StructuralObject.SetValidValue(value);
                // Raised after the write, so listeners and the change tracker read the new value;
                // without it the entity would not be marked modified and SaveChanges would send no
                // update for this column.
                ReportPropertyChanged("DRIVER_DB_SITE");
            }
        }
        /// <summary>
        /// Backing field for the first key part; within this class only the setter above writes it,
        /// so every change goes through the notifications.
        /// </summary>
        private global::System.Int32 _DRIVER_DB_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DRIVER_DB_ID
        {
            get
            {
                return _DRIVER_DB_ID;
            }
            set
            {
                // Second key part: a DRIVER is identified by DRIVER_DB_SITE, DRIVER_DB_ID and
                // DRIVER_ID together, so two drivers may share one or two of these values but are
                // the same entity to a context when all three match.
                ReportPropertyChanging("DRIVER_DB_ID");
                _DRIVER_DB_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DRIVER_DB_ID");
            }
        }
        private global::System.Int32 _DRIVER_DB_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DRIVER_ID
        {
            get
            {
                return _DRIVER_ID;
            }
            set
            {
                ReportPropertyChanging("DRIVER_ID");
                _DRIVER_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DRIVER_ID");
            }
        }
        private global::System.Int32 _DRIVER_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                ReportPropertyChanging("NAME");
                // The true argument marks NAME as nullable, so assigning null is accepted and
                // stored; with false the helper would throw a ConstraintException on null.
                _NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME");
            }
        }
        private global::System.String _NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> BEARING_DRIVER_RATIO
        {
            get
            {
                return _BEARING_DRIVER_RATIO;
            }
            set
            {
                // The nullable double is passed through unchanged: null means no value in the
                // column and is distinct from 0.0, and no range or rounding check is applied here.
                ReportPropertyChanging("BEARING_DRIVER_RATIO");
                _BEARING_DRIVER_RATIO = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BEARING_DRIVER_RATIO");
            }
        }
        private Nullable<global::System.Double> _BEARING_DRIVER_RATIO;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> BEARING_BELT_RATIO
        {
            get
            {
                return _BEARING_BELT_RATIO;
            }
            set
            {
                ReportPropertyChanging("BEARING_BELT_RATIO");
                _BEARING_BELT_RATIO = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BEARING_BELT_RATIO");
            }
        }
        private Nullable<global::System.Double> _BEARING_BELT_RATIO;
    
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "du_driver96", "DIAG_UNIT")]
        public EntityCollection<DIAG_UNIT> DIAG_UNIT
        {
            get
            {
                // Looks up the DIAG_UNIT end of the du_driver96 association on every call instead
                // of caching it in a field; the relationship manager keeps the EntityCollection
                // for this entity, so items added through one read show up in the next.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DIAG_UNIT>("Telveria.Ascent.DAL.du_driver96", "DIAG_UNIT");
            }
            set
            {
                // A null assignment is ignored, so setting DIAG_UNIT to null neither clears nor
                // detaches the related units. A non-null collection is passed to
                // InitializeRelatedCollection, which binds that collection to this entity, as when
                // a deserialized graph is rebuilt.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DIAG_UNIT>("Telveria.Ascent.DAL.du_driver96", "DIAG_UNIT", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "DRIVER_SDB112", "SITE_DATABASE")]
        public SITE_DATABASE SITE_DATABASE
        {
            get
            {
                // Returns the Value of the EntityReference for the DRIVER_SDB112 association; it
                // is null when no SITE_DATABASE is related or when the related one has not been
                // loaded into memory.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.DRIVER_SDB112", "SITE_DATABASE").Value;
            }
            // Assigning null removes the relationship to the current SITE_DATABASE, and assigning
            // an entity replaces it; the relationship manager also fixes up the matching end on
            // the other entity.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.DRIVER_SDB112", "SITE_DATABASE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SITE_DATABASE> SITE_DATABASEReference
        {
            get
            {
                // Exposes the EntityReference itself, which carries Load, IsLoaded and the
                // EntityKey of the related SITE_DATABASE; setting that key relates a site database
                // without loading it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.DRIVER_SDB112", "SITE_DATABASE");
            }
            set
            {
                // As in the collection setter, null is ignored; a non-null reference goes to
                // InitializeRelatedReference, which binds it to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.DRIVER_SDB112", "SITE_DATABASE", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="DUAL_CHANNEL_IN_VB")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class DUAL_CHANNEL_IN_VB : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DUAL_CHANNEL_IN_VB object.
        /// </summary>
        /// <param name="vB_SERIAL_NUMBER">Initial value of the VB_SERIAL_NUMBER property.</param>
        /// <param name="dUAL_CHANNEL_ID">Initial value of the DUAL_CHANNEL_ID property.</param>
        public static DUAL_CHANNEL_IN_VB CreateDUAL_CHANNEL_IN_VB(global::System.Int32 vB_SERIAL_NUMBER, global::System.Int32 dUAL_CHANNEL_ID)
        {
            // Only the two key parts are needed, so SCHEDULE_NUMBER_1, SCHEDULE_NUMBER_2 and
            // SEND_TO_VB start as null. For example, CreateDUAL_CHANNEL_IN_VB(5, 2) yields the
            // entity keyed by the pair (5, 2). This class declares no navigation properties.
            DUAL_CHANNEL_IN_VB dual_Channel_In_Vb = new DUAL_CHANNEL_IN_VB();
            dual_Channel_In_Vb.VB_SERIAL_NUMBER = vB_SERIAL_NUMBER;
            dual_Channel_In_Vb.DUAL_CHANNEL_ID = dUAL_CHANNEL_ID;
            return dual_Channel_In_Vb;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 VB_SERIAL_NUMBER
        {
            get
            {
                return _VB_SERIAL_NUMBER;
            }
            set
            {
                // VB_SERIAL_NUMBER and DUAL_CHANNEL_ID together form the key, so a row is
                // identified by the pair; as with DRIVER, the state manager refuses a change to
                // either part on a tracked, unchanged entity.
                ReportPropertyChanging("VB_SERIAL_NUMBER");
                _VB_SERIAL_NUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VB_SERIAL_NUMBER");
            }
        }
        private global::System.Int32 _VB_SERIAL_NUMBER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DUAL_CHANNEL_ID
        {
            get
            {
                return _DUAL_CHANNEL_ID;
            }
            set
            {
                ReportPropertyChanging("DUAL_CHANNEL_ID");
                _DUAL_CHANNEL_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DUAL_CHANNEL_ID");
            }
        }
        private global::System.Int32 _DUAL_CHANNEL_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SCHEDULE_NUMBER_1
        {
            get
            {
                return _SCHEDULE_NUMBER_1;
            }
            set
            {
                ReportPropertyChanging("SCHEDULE_NUMBER_1");
                // Nullable int: null and 0 are distinct stored values, and reading Value while
                // HasValue is false throws InvalidOperationException.
                _SCHEDULE_NUMBER_1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SCHEDULE_NUMBER_1");
            }
        }
        private Nullable<global::System.Int32> _SCHEDULE_NUMBER_1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SCHEDULE_NUMBER_2
        {
            get
            {
                return _SCHEDULE_NUMBER_2;
            }
            set
            {
                ReportPropertyChanging("SCHEDULE_NUMBER_2");
                _SCHEDULE_NUMBER_2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SCHEDULE_NUMBER_2");
            }
        }
        private Nullable<global::System.Int32> _SCHEDULE_NUMBER_2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String SEND_TO_VB
        {
            get
            {
                return _SEND_TO_VB;
            }
            set
            {
                ReportPropertyChanging("SEND_TO_VB");
                // SEND_TO_VB accepts null, as the true argument allows; this setter checks neither
                // length nor content of the string.
                _SEND_TO_VB = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SEND_TO_VB");
            }
        }
        private global::System.String _SEND_TO_VB;
    
        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="ENG_UNIT_TYPE")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class ENG_UNIT_TYPE : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ENG_UNIT_TYPE object.
        /// </summary>
        /// <param name="eU_DB_SITE">Initial value of the EU_DB_SITE property.</param>
        /// <param name="eU_DB_ID">Initial value of the EU_DB_ID property.</param>
        /// <param name="eU_TYPE_CODE">Initial value of the EU_TYPE_CODE property.</param>
        public static ENG_UNIT_TYPE CreateENG_UNIT_TYPE(global::System.Int32 eU_DB_SITE, global::System.Int32 eU_DB_ID, global::System.Int32 eU_TYPE_CODE)
        {
            // Sets the three key parts EU_DB_SITE, EU_DB_ID and EU_TYPE_CODE; MULT_FACT_TO_REF,
            // REFER_OFF_TO_REF and the four strings stay null until assigned.
            // CreateENG_UNIT_TYPE(1, 3, 10) gives the entity keyed by (1, 3, 10), with no
            // REF_UNIT_TYPE or SITE_DATABASE related yet.
            ENG_UNIT_TYPE eng_Unit_Type = new ENG_UNIT_TYPE();
            eng_Unit_Type.EU_DB_SITE = eU_DB_SITE;
            eng_Unit_Type.EU_DB_ID = eU_DB_ID;
            eng_Unit_Type.EU_TYPE_CODE = eU_TYPE_CODE;
            return eng_Unit_Type;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 EU_DB_SITE
        {
            get
            {
                return _EU_DB_SITE;
            }
            set
            {
                // The name passed to ReportPropertyChanging and ReportPropertyChanged must match
                // the property's name in the model, because the change tracker finds the member to
                // mark by this string; a typo would break tracking of this column.
                ReportPropertyChanging("EU_DB_SITE");
                _EU_DB_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EU_DB_SITE");
            }
        }
        private global::System.Int32 _EU_DB_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 EU_DB_ID
        {
            get
            {
                return _EU_DB_ID;
            }
            set
            {
                ReportPropertyChanging("EU_DB_ID");
                _EU_DB_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EU_DB_ID");
            }
        }
        private global::System.Int32 _EU_DB_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 EU_TYPE_CODE
        {
            get
            {
                return _EU_TYPE_CODE;
            }
            set
            {
                ReportPropertyChanging("EU_TYPE_CODE");
                // EU_TYPE_CODE is the third key part, so it is part of the identity rather than a
                // free attribute; two ENG_UNIT_TYPE rows that differ only in it are distinct
                // entities.
                _EU_TYPE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EU_TYPE_CODE");
            }
        }
        private global::System.Int32 _EU_TYPE_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> MULT_FACT_TO_REF
        {
            get
            {
                return _MULT_FACT_TO_REF;
            }
            set
            {
                ReportPropertyChanging("MULT_FACT_TO_REF");
                // MULT_FACT_TO_REF and REFER_OFF_TO_REF are stored and returned as given, with
                // null kept apart from zero; nothing in this class combines them or applies them
                // to any value.
                _MULT_FACT_TO_REF = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MULT_FACT_TO_REF");
            }
        }
        private Nullable<global::System.Double> _MULT_FACT_TO_REF;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> REFER_OFF_TO_REF
        {
            get
            {
                return _REFER_OFF_TO_REF;
            }
            set
            {
                ReportPropertyChanging("REFER_OFF_TO_REF");
                _REFER_OFF_TO_REF = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REFER_OFF_TO_REF");
            }
        }
        private Nullable<global::System.Double> _REFER_OFF_TO_REF;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                ReportPropertyChanging("NAME");
                _NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME");
            }
        }
        private global::System.String _NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ABBREV
        {
            get
            {
                return _ABBREV;
            }
            set
            {
                ReportPropertyChanging("ABBREV");
                // ABBREV and DISPLAY_ABBREV are separate columns; setting one leaves the other
                // unchanged.
                _ABBREV = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ABBREV");
            }
        }
        private global::System.String _ABBREV;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String DISPLAY_ABBREV
        {
            get
            {
                return _DISPLAY_ABBREV;
            }
            set
            {
                ReportPropertyChanging("DISPLAY_ABBREV");
                _DISPLAY_ABBREV = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DISPLAY_ABBREV");
            }
        }
        private global::System.String _DISPLAY_ABBREV;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String FORMAT_STR
        {
            get
            {
                return _FORMAT_STR;
            }
            set
            {
                ReportPropertyChanging("FORMAT_STR");
                // FORMAT_STR is kept as an opaque string; this class neither formats with it nor
                // checks its content.
                _FORMAT_STR = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FORMAT_STR");
            }
        }
        private global::System.String _FORMAT_STR;
    
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "OlderThanUnit20", "DATA_THINNING_REGIONS")]
        public EntityCollection<DATA_THINNING_REGIONS> DATA_THINNING_REGIONS
        {
            get
            {
                // ENG_UNIT_TYPE has two separate associations to DATA_THINNING_REGIONS,
                // OlderThanUnit20 here and OneRecUnit21 below. Each property reads the collection
                // of its own association, so the two are tracked independently, and adding a
                // region to one does not add it to the other.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DATA_THINNING_REGIONS>("Telveria.Ascent.DAL.OlderThanUnit20", "DATA_THINNING_REGIONS");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DATA_THINNING_REGIONS>("Telveria.Ascent.DAL.OlderThanUnit20", "DATA_THINNING_REGIONS", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "OneRecUnit21", "DATA_THINNING_REGIONS")]
        public EntityCollection<DATA_THINNING_REGIONS> DATA_THINNING_REGIONS1
        {
            get
            {
                // Same target type as DATA_THINNING_REGIONS but through the OneRecUnit21
                // association; the trailing 1 only keeps the two property names apart.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DATA_THINNING_REGIONS>("Telveria.Ascent.DAL.OneRecUnit21", "DATA_THINNING_REGIONS");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DATA_THINNING_REGIONS>("Telveria.Ascent.DAL.OneRecUnit21", "DATA_THINNING_REGIONS", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "EU_RU116", "REF_UNIT_TYPE")]
        public REF_UNIT_TYPE REF_UNIT_TYPE
        {
            get
            {
                // Reads the related REF_UNIT_TYPE through the EU_RU116 association; it is null
                // when none is related or when the related entity is not loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<REF_UNIT_TYPE>("Telveria.Ascent.DAL.EU_RU116", "REF_UNIT_TYPE").Value;
            }
            // Setting null drops the link to the current REF_UNIT_TYPE; setting an entity relates
            // that one in its place.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<REF_UNIT_TYPE>("Telveria.Ascent.DAL.EU_RU116", "REF_UNIT_TYPE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<REF_UNIT_TYPE> REF_UNIT_TYPEReference
        {
            get
            {
                // Returns the same EntityReference whose Value the REF_UNIT_TYPE property reads,
                // so calling Load on it while this entity is attached fills REF_UNIT_TYPE from the
                // store.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<REF_UNIT_TYPE>("Telveria.Ascent.DAL.EU_RU116", "REF_UNIT_TYPE");
            }
            set
            {
                // A null assignment is ignored, so this setter cannot clear the relation; a
                // non-null reference is bound to this entity through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<REF_UNIT_TYPE>("Telveria.Ascent.DAL.EU_RU116", "REF_UNIT_TYPE", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_EU_SITE_DB115", "SITE_DATABASE")]
        public SITE_DATABASE SITE_DATABASE
        {
            get
            {
                // This SITE_DATABASE relation uses the FK_EU_SITE_DB115 association, not the
                // DRIVER_SDB112 one used by DRIVER, so a site database's links to ENG_UNIT_TYPE
                // rows and to drivers are tracked through separate associations.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_EU_SITE_DB115", "SITE_DATABASE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_EU_SITE_DB115", "SITE_DATABASE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SITE_DATABASE> SITE_DATABASEReference
        {
            get
            {
                // Gives access to the EntityKey and load state of the related SITE_DATABASE for
                // FK_EU_SITE_DB115 without going through its Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_EU_SITE_DB115", "SITE_DATABASE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_EU_SITE_DB115", "SITE_DATABASE", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "OCCEngUnitType273", "SP_FFT_DATA")]
        public EntityCollection<SP_FFT_DATA> SP_FFT_DATA
        {
            get
            {
                // SP_FFT_DATA, SP_TIME_DATA, SCHEDULE_ENTRY and SENSOR are each the collection end
                // of their own association with this type, and each getter asks the relationship
                // manager again instead of holding a field.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SP_FFT_DATA>("Telveria.Ascent.DAL.OCCEngUnitType273", "SP_FFT_DATA");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SP_FFT_DATA>("Telveria.Ascent.DAL.OCCEngUnitType273", "SP_FFT_DATA", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "OCCEngUnitType280", "SP_TIME_DATA")]
        public EntityCollection<SP_TIME_DATA> SP_TIME_DATA
        {
            get
            {
                // The OCCEngUnitType280 association supplies these SP_TIME_DATA items, kept apart
                // from the SP_FFT_DATA collection even though both hang off the same
                // ENG_UNIT_TYPE.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SP_TIME_DATA>("Telveria.Ascent.DAL.OCCEngUnitType280", "SP_TIME_DATA");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SP_TIME_DATA>("Telveria.Ascent.DAL.OCCEngUnitType280", "SP_TIME_DATA", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "QS_ENG_UNIT_TYPE255", "SCHEDULE_ENTRY")]
        public EntityCollection<SCHEDULE_ENTRY> SCHEDULE_ENTRY
        {
            get
            {
                // Removing an item from this collection breaks its relationship to this
                // ENG_UNIT_TYPE but does not by itself delete the SCHEDULE_ENTRY.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.QS_ENG_UNIT_TYPE255", "SCHEDULE_ENTRY");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.QS_ENG_UNIT_TYPE255", "SCHEDULE_ENTRY", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "SENSOR_EU262", "SENSOR")]
        public EntityCollection<SENSOR> SENSOR
        {
            get
            {
                // Adding a SENSOR here relates it to this type, and relationship fixup sets the
                // matching reference on the SENSOR side.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SENSOR>("Telveria.Ascent.DAL.SENSOR_EU262", "SENSOR");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SENSOR>("Telveria.Ascent.DAL.SENSOR_EU262", "SENSOR", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="EVENT_LOG")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class EVENT_LOG : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new EVENT_LOG object.
        /// </summary>
        /// <param name="eL_ID">Initial value of the EL_ID property.</param>
        /// <param name="sTART_DATE">Initial value of the START_DATE property.</param>
        /// <param name="fINISH_DATE">Initial value of the FINISH_DATE property.</param>
        /// <param name="eVENT_TYPE">Initial value of the EVENT_TYPE property.</param>
        public static EVENT_LOG CreateEVENT_LOG(global::System.Int32 eL_ID, global::System.Double sTART_DATE, global::System.Double fINISH_DATE, global::System.Int32 eVENT_TYPE)
        {
            // EVENT_LOG needs four values: its single key EL_ID plus START_DATE, FINISH_DATE and
            // EVENT_TYPE, which are not nullable; STATUS and TEXT start as null.
            // CreateEVENT_LOG(9, 100.0, 100.5, 2) stores both doubles as given, and nothing here
            // checks that FINISH_DATE is at or after START_DATE.
            EVENT_LOG event_LOG = new EVENT_LOG();
            event_LOG.EL_ID = eL_ID;
            event_LOG.START_DATE = sTART_DATE;
            event_LOG.FINISH_DATE = fINISH_DATE;
            event_LOG.EVENT_TYPE = eVENT_TYPE;
            return event_LOG;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 EL_ID
        {
            get
            {
                return _EL_ID;
            }
            set
            {
                // EL_ID alone is the key, unlike the composite keys of the other three classes, so
                // two EVENT_LOG objects with the same EL_ID are the same entity to a context.
                ReportPropertyChanging("EL_ID");
                _EL_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EL_ID");
            }
        }
        private global::System.Int32 _EL_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double START_DATE
        {
            get
            {
                return _START_DATE;
            }
            set
            {
                // START_DATE is a non-nullable double but not a key part, so it may be changed on
                // a tracked entity; the value is kept as a plain number and no date conversion
                // happens here.
                ReportPropertyChanging("START_DATE");
                _START_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("START_DATE");
            }
        }
        private global::System.Double _START_DATE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double FINISH_DATE
        {
            get
            {
                return _FINISH_DATE;
            }
            set
            {
                ReportPropertyChanging("FINISH_DATE");
                _FINISH_DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FINISH_DATE");
            }
        }
        private global::System.Double _FINISH_DATE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 EVENT_TYPE
        {
            get
            {
                return _EVENT_TYPE;
            }
            set
            {
                // EVENT_TYPE is a plain int, and this setter accepts any value, including zero and
                // negatives.
                ReportPropertyChanging("EVENT_TYPE");
                _EVENT_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EVENT_TYPE");
            }
        }
        private global::System.Int32 _EVENT_TYPE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String STATUS
        {
            get
            {
                return _STATUS;
            }
            set
            {
                ReportPropertyChanging("STATUS");
                // STATUS accepts null through the true argument, and the string is stored as
                // given.
                _STATUS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("STATUS");
            }
        }
        private global::System.String _STATUS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Byte[] TEXT
        {
            get
            {
                // Unlike every other getter in this document, TEXT returns through
                // StructuralObject.GetValidValue, the library helper for byte-array properties,
                // instead of returning the field itself.
                return StructuralObject.GetValidValue(_TEXT);
            }
            set
            {
                ReportPropertyChanging("TEXT");
                // The true argument lets TEXT be null, and a null array and an empty one stay
                // distinct values.
                _TEXT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TEXT");
            }
        }
        /// <summary>
        /// Holds the bytes of TEXT; no character encoding is applied here, so turning them into
        /// text is left to the code that reads them.
        /// </summary>
        private global::System.Byte[] _TEXT;

        #endregion
    }
}
