/*
 * Declares Entity Framework entity classes. Each derives from EntityObject and is mapped by its
 * EdmEntityType attribute to an entity type in the Telveria.Ascent.DAL conceptual model. Each
 * class has a static Create method that fills only its key and required columns. Scalar properties
 * report each change to the change tracker before and after writing their backing field, and
 * navigation properties delegate to the entity's RelationshipManager using association names that
 * must match the model. DataContract with IsReference=true lets WCF serialize the cyclic graphs
 * these links can form, while XmlIgnore and SoapIgnore keep the entity and collection links out of
 * XML and SOAP serialization.
 */
namespace Telveria.Ascent.DAL
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="ALARM_TYPE")]
    public class ALARM_TYPE : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ALARM_TYPE object.
        /// </summary>
        /// <param name="aL_DB_SITE">Initial value of the AL_DB_SITE property.</param>
        /// <param name="aL_DB_ID">Initial value of the AL_DB_ID property.</param>
        /// <param name="aL_TYPE_CODE">Initial value of the AL_TYPE_CODE property.</param>
        public static ALARM_TYPE CreateALARM_TYPE(int aL_DB_SITE, int aL_DB_ID, int aL_TYPE_CODE)
        {
            // Builds a detached entity with only its three key columns set. Each key is assigned
            // through its property setter, so the same change reports and validation run as for
            // any later assignment. AL_SEVERITY_RANK and NAME stay null, and the navigation
            // properties hold nothing until the caller fills them. The new object is not added to
            // any context here.
            ALARM_TYPE aLARM_TYPE = new ALARM_TYPE();
            aLARM_TYPE.AL_DB_SITE = aL_DB_SITE;
            aLARM_TYPE.AL_DB_ID = aL_DB_ID;
            aLARM_TYPE.AL_TYPE_CODE = aL_TYPE_CODE;
            return aLARM_TYPE;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int AL_DB_SITE
        {
            get
            {
                return _AL_DB_SITE;
            }
            set
            {
                // Each scalar setter follows this order: ReportPropertyChanging lets the tracker
                // capture the old value, the field is written, then ReportPropertyChanged marks
                // the property modified and raises PropertyChanged. Writing the field outside this
                // pair would hide the change from an attached context, so SaveChanges would not
                // send it. Because AL_DB_SITE is a key member, the tracker throws when it is
                // changed on an entity attached in the Unchanged or Modified state.
                this.ReportPropertyChanging("AL_DB_SITE");
                // For an int, SetValidValue has nothing to reject and returns the value as given,
                // so zero and negative values pass through.
                _AL_DB_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AL_DB_SITE");
            }
        }
        /// <summary>
        /// Backing field for the first of three key columns. An instance made with new instead of
        /// CreateALARM_TYPE keeps 0 here until it is assigned.
        /// </summary>
        private int _AL_DB_SITE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int AL_DB_ID
        {
            get
            {
                return _AL_DB_ID;
            }
            set
            {
                // AL_DB_ID is the second key member. Identity is the combination of all three key
                // properties. For example, (site 1, id 5, type code 2) and (site 1, id 5, type
                // code 3) are different entities, while two objects with all three values equal
                // collide when both are attached to one context.
                this.ReportPropertyChanging("AL_DB_ID");
                _AL_DB_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AL_DB_ID");
            }
        }
        private int _AL_DB_ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int AL_TYPE_CODE
        {
            get
            {
                return _AL_TYPE_CODE;
            }
            set
            {
                // AL_TYPE_CODE completes the composite key. Like the other two key members it
                // cannot be null, and if it is never assigned, the key carries the default 0.
                this.ReportPropertyChanging("AL_TYPE_CODE");
                _AL_TYPE_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AL_TYPE_CODE");
            }
        }
        private int _AL_TYPE_CODE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty()]
        public global::System.Nullable<short> AL_SEVERITY_RANK
        {
            get
            {
                return _AL_SEVERITY_RANK;
            }
            set
            {
                // AL_SEVERITY_RANK is the only optional numeric column in this entity.
                // Nullable<short> keeps a missing rank as null rather than 0, so readers must
                // check HasValue before using Value.
                this.ReportPropertyChanging("AL_SEVERITY_RANK");
                _AL_SEVERITY_RANK = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AL_SEVERITY_RANK");
            }
        }
        private global::System.Nullable<short> _AL_SEVERITY_RANK;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty()]
        public string NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                this.ReportPropertyChanging("NAME");
                // The true argument marks NAME as nullable, so SetValidValue accepts null and
                // returns the string unchanged. The GMT_EVENT setters pass false instead, which
                // makes a null value throw.
                _NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
            }
        }
        /// <summary>
        /// Backing field for NAME; it stays null for instances made by CreateALARM_TYPE until NAME
        /// is set.
        /// </summary>
        private string _NAME;

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "AlarmType25", "ALARM_GEN_THRESH")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ALARM_GEN_THRESH> ALARM_GEN_THRESH
        {
            get
            {
                // Asks the RelationshipManager for the ALARM_GEN_THRESH end of the AlarmType25
                // association, using the namespace-qualified relationship name and the target role
                // name. The manager creates the collection on first request and returns the same
                // instance afterwards, so adding or removing items through it changes the
                // relationship directly. A relationship or role string that does not match the
                // model fails only at run time.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ALARM_GEN_THRESH>("Telveria.Ascent.DAL.AlarmType25", "ALARM_GEN_THRESH");
            }
            set
            {
                // The setter lets a serializer hand over a whole deserialized collection. Null is
                // ignored, so a missing value leaves the existing collection in place. In ordinary
                // code, items should be added to the collection the getter returns rather than
                // replacing it.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ALARM_GEN_THRESH>("Telveria.Ascent.DAL.AlarmType25", "ALARM_GEN_THRESH", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "ALARM_TYPE177", "MLOC_ALARM_ENV")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<MLOC_ALARM_ENV> MLOC_ALARM_ENV
        {
            get
            {
                // Same collection pattern on the ALARM_TYPE177 association. The string used here
                // and in the setter must equal the attribute's relationship name with the
                // Telveria.Ascent.DAL namespace and a dot prefixed.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MLOC_ALARM_ENV>("Telveria.Ascent.DAL.ALARM_TYPE177", "MLOC_ALARM_ENV");
            }
            set
            {
                // Null is skipped for the same reason as the ALARM_GEN_THRESH setter, so assigning
                // null never empties this collection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MLOC_ALARM_ENV>("Telveria.Ascent.DAL.ALARM_TYPE177", "MLOC_ALARM_ENV", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "ALARM_TYPE197", "NUM_DATA_ALARM")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<NUM_DATA_ALARM> NUM_DATA_ALARM
        {
            get
            {
                // Collection of NUM_DATA_ALARM entities related through ALARM_TYPE197. For a newly
                // created ALARM_TYPE it starts empty, and it holds stored rows only after they are
                // loaded into it or brought in by a query.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<NUM_DATA_ALARM>("Telveria.Ascent.DAL.ALARM_TYPE197", "NUM_DATA_ALARM");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<NUM_DATA_ALARM>("Telveria.Ascent.DAL.ALARM_TYPE197", "NUM_DATA_ALARM", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "AlarmType187", "MLOC_SPA_ALRM_RG")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<MLOC_SPA_ALRM_RG> MLOC_SPA_ALRM_RG
        {
            get
            {
                // Collection over AlarmType187. The association names in this class mix styles
                // (AlarmType25, ALARM_TYPE177, AlarmType187), so each must be copied exactly as
                // the model spells it.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MLOC_SPA_ALRM_RG>("Telveria.Ascent.DAL.AlarmType187", "MLOC_SPA_ALRM_RG");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MLOC_SPA_ALRM_RG>("Telveria.Ascent.DAL.AlarmType187", "MLOC_SPA_ALRM_RG", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_AL_SITE_DB28", "SITE_DATABASE")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public SITE_DATABASE SITE_DATABASE
        {
            get
            {
                // Reads the SITE_DATABASE at the other end of FK_AL_SITE_DB28 through its
                // EntityReference. Value is null when no related entity is attached or loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_AL_SITE_DB28", "SITE_DATABASE").Value;
            }
            // Writing goes through the same EntityReference. A non-null value links this alarm
            // type to that SITE_DATABASE, replacing any previous link, and null removes the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_AL_SITE_DB28", "SITE_DATABASE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<SITE_DATABASE> SITE_DATABASEReference
        {
            get
            {
                // Exposes the EntityReference itself rather than the related entity, giving access
                // to Load, IsLoaded and EntityKey. Setting EntityKey can link a SITE_DATABASE by
                // its key without loading it. Browsable(false) hides the property from designer
                // property grids.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_AL_SITE_DB28", "SITE_DATABASE");
            }
            set
            {
                // As with the collections, null is ignored. A non-null reference is installed
                // through InitializeRelatedReference, which is how a deserialized graph restores
                // this link.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_AL_SITE_DB28", "SITE_DATABASE", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="APPLICABLE_INSTRUMENTS")]
    public class APPLICABLE_INSTRUMENTS : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new APPLICABLE_INSTRUMENTS object.
        /// </summary>
        /// <param name="aI_ID">Initial value of the AI_ID property.</param>
        public static APPLICABLE_INSTRUMENTS CreateAPPLICABLE_INSTRUMENTS(int aI_ID)
        {
            // Only AI_ID, this entity's single key, is set. The VB and VBPROFILE links stay empty
            // until they are assigned through their properties.
            APPLICABLE_INSTRUMENTS aPPLICABLE_INSTRUMENTS = new APPLICABLE_INSTRUMENTS();
            aPPLICABLE_INSTRUMENTS.AI_ID = aI_ID;
            return aPPLICABLE_INSTRUMENTS;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int AI_ID
        {
            get
            {
                return _AI_ID;
            }
            set
            {
                // Uses the same change-report sequence as the other setters. Since AI_ID is the
                // whole key, two APPLICABLE_INSTRUMENTS with equal AI_ID cannot be attached to one
                // context together, and changing it on an attached, unchanged entity is rejected.
                this.ReportPropertyChanging("AI_ID");
                _AI_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AI_ID");
            }
        }
        private int _AI_ID;

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_VB15", "VB")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public VB VB
        {
            get
            {
                // Related VB through FK_VB15, or null when nothing is attached at that end.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.FK_VB15", "VB").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.FK_VB15", "VB").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<VB> VBReference
        {
            get
            {
                // EntityReference for FK_VB15, used to load VB explicitly or to link it by
                // EntityKey alone.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.FK_VB15", "VB");
            }
            set
            {
                // A null assignment is ignored, so the existing FK_VB15 reference stays in place.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<VB>("Telveria.Ascent.DAL.FK_VB15", "VB", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_VBPROFILE16", "VBPROFILE")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public VBPROFILE VBPROFILE
        {
            get
            {
                // A second, independent reference on FK_VBPROFILE16. Setting VBPROFILE does not
                // touch the VB link or AI_ID.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VBPROFILE>("Telveria.Ascent.DAL.FK_VBPROFILE16", "VBPROFILE").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VBPROFILE>("Telveria.Ascent.DAL.FK_VBPROFILE16", "VBPROFILE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<VBPROFILE> VBPROFILEReference
        {
            get
            {
                // EntityReference for FK_VBPROFILE16, with the same Load and EntityKey uses as
                // VBReference.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VBPROFILE>("Telveria.Ascent.DAL.FK_VBPROFILE16", "VBPROFILE");
            }
            set
            {
                // Null is skipped, so only a real reference from a serializer replaces the current
                // one.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<VBPROFILE>("Telveria.Ascent.DAL.FK_VBPROFILE16", "VBPROFILE", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="ASCENTOPC_UPDATE")]
    public class ASCENTOPC_UPDATE : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ASCENTOPC_UPDATE object.
        /// </summary>
        /// <param name="pK_ASCENTOPC_UPDATE">Initial value of the PK_ASCENTOPC_UPDATE property.</param>
        /// <param name="gMT_EVENT">Initial value of the GMT_EVENT property.</param>
        /// <param name="eVENT_TYPE">Initial value of the EVENT_TYPE property.</param>
        public static ASCENTOPC_UPDATE CreateASCENTOPC_UPDATE(int pK_ASCENTOPC_UPDATE, string gMT_EVENT, int eVENT_TYPE)
        {
            // Sets the key and the two required columns. A null gMT_EVENT fails at this point,
            // because the GMT_EVENT setter calls SetValidValue with false, which throws
            // ConstraintException. The six optional location and ordering columns stay null.
            ASCENTOPC_UPDATE aSCENTOPC_UPDATE = new ASCENTOPC_UPDATE();
            aSCENTOPC_UPDATE.PK_ASCENTOPC_UPDATE = pK_ASCENTOPC_UPDATE;
            aSCENTOPC_UPDATE.GMT_EVENT = gMT_EVENT;
            aSCENTOPC_UPDATE.EVENT_TYPE = eVENT_TYPE;
            return aSCENTOPC_UPDATE;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int PK_ASCENTOPC_UPDATE
        {
            get
            {
                return _PK_ASCENTOPC_UPDATE;
            }
            set
            {
                // PK_ASCENTOPC_UPDATE is the only key member, so the key-change restriction on
                // attached entities applies to it alone.
                this.ReportPropertyChanging("PK_ASCENTOPC_UPDATE");
                _PK_ASCENTOPC_UPDATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PK_ASCENTOPC_UPDATE");
            }
        }
        private int _PK_ASCENTOPC_UPDATE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty()]
        public global::System.Nullable<int> MEC_MEAS_LOC_SITE
        {
            get
            {
                return _MEC_MEAS_LOC_SITE;
            }
            set
            {
                // MEC_MEAS_LOC_SITE, MEC_MEAS_LOC_ID and MEC_SE_ORDERING_SEQ are three separate
                // nullable ints, and each may be null independently of the others. This class
                // declares no navigation properties, so no related entity is loaded or linked
                // through these values.
                this.ReportPropertyChanging("MEC_MEAS_LOC_SITE");
                _MEC_MEAS_LOC_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEC_MEAS_LOC_SITE");
            }
        }
        private global::System.Nullable<int> _MEC_MEAS_LOC_SITE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty()]
        public global::System.Nullable<int> MEC_MEAS_LOC_ID
        {
            get
            {
                return _MEC_MEAS_LOC_ID;
            }
            set
            {
                this.ReportPropertyChanging("MEC_MEAS_LOC_ID");
                _MEC_MEAS_LOC_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEC_MEAS_LOC_ID");
            }
        }
        private global::System.Nullable<int> _MEC_MEAS_LOC_ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty()]
        public global::System.Nullable<int> MEC_SE_ORDERING_SEQ
        {
            get
            {
                return _MEC_SE_ORDERING_SEQ;
            }
            set
            {
                this.ReportPropertyChanging("MEC_SE_ORDERING_SEQ");
                _MEC_SE_ORDERING_SEQ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEC_SE_ORDERING_SEQ");
            }
        }
        private global::System.Nullable<int> _MEC_SE_ORDERING_SEQ;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty()]
        public global::System.Nullable<int> ND_MEAS_LOC_SITE
        {
            get
            {
                return _ND_MEAS_LOC_SITE;
            }
            set
            {
                // The ND_ triple has the same types and behaviour as the MEC_ triple: independent
                // nullable ints with no relationship handled in this class.
                this.ReportPropertyChanging("ND_MEAS_LOC_SITE");
                _ND_MEAS_LOC_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ND_MEAS_LOC_SITE");
            }
        }
        private global::System.Nullable<int> _ND_MEAS_LOC_SITE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty()]
        public global::System.Nullable<int> ND_MEAS_LOC_ID
        {
            get
            {
                return _ND_MEAS_LOC_ID;
            }
            set
            {
                this.ReportPropertyChanging("ND_MEAS_LOC_ID");
                _ND_MEAS_LOC_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ND_MEAS_LOC_ID");
            }
        }
        private global::System.Nullable<int> _ND_MEAS_LOC_ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty()]
        public global::System.Nullable<int> ND_SE_ORDERING_SEQ
        {
            get
            {
                return _ND_SE_ORDERING_SEQ;
            }
            set
            {
                this.ReportPropertyChanging("ND_SE_ORDERING_SEQ");
                _ND_SE_ORDERING_SEQ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ND_SE_ORDERING_SEQ");
            }
        }
        private global::System.Nullable<int> _ND_SE_ORDERING_SEQ;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(IsNullable=false)]
        public string GMT_EVENT
        {
            get
            {
                return _GMT_EVENT;
            }
            set
            {
                this.ReportPropertyChanging("GMT_EVENT");
                // False marks GMT_EVENT as required. SetValidValue throws ConstraintException on
                // null and accepts any other string unchanged; nothing here parses or checks it as
                // a time.
                _GMT_EVENT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("GMT_EVENT");
            }
        }
        private string _GMT_EVENT;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(IsNullable=false)]
        public int EVENT_TYPE
        {
            get
            {
                return _EVENT_TYPE;
            }
            set
            {
                this.ReportPropertyChanging("EVENT_TYPE");
                // EVENT_TYPE is required but is not a key, so it can be changed on an attached
                // entity like any other column. Its range is not checked here.
                _EVENT_TYPE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EVENT_TYPE");
            }
        }
        private int _EVENT_TYPE;

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="ASCENT_MESSAGES")]
    public class ASCENT_MESSAGES : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ASCENT_MESSAGES object.
        /// </summary>
        /// <param name="aM_ID">Initial value of the AM_ID property.</param>
        /// <param name="cODE">Initial value of the CODE property.</param>
        /// <param name="gMT_EVENT">Initial value of the GMT_EVENT property.</param>
        public static ASCENT_MESSAGES CreateASCENT_MESSAGES(int aM_ID, int cODE, string gMT_EVENT)
        {
            // Fills the key AM_ID, the required CODE and the required GMT_EVENT. A null gMT_EVENT
            // throws during creation, as in CreateASCENTOPC_UPDATE, while ASCENT_MESSAGE is left
            // null.
            ASCENT_MESSAGES aSCENT_MESSAGES = new ASCENT_MESSAGES();
            aSCENT_MESSAGES.AM_ID = aM_ID;
            aSCENT_MESSAGES.CODE = cODE;
            aSCENT_MESSAGES.GMT_EVENT = gMT_EVENT;
            return aSCENT_MESSAGES;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int AM_ID
        {
            get
            {
                return _AM_ID;
            }
            set
            {
                // AM_ID alone identifies a message. CODE is not part of the key, so several
                // messages may share one CODE.
                this.ReportPropertyChanging("AM_ID");
                _AM_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AM_ID");
            }
        }
        private int _AM_ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(IsNullable=false)]
        public int CODE
        {
            get
            {
                return _CODE;
            }
            set
            {
                this.ReportPropertyChanging("CODE");
                // CODE is a required int. Like every int setter here, it accepts any value, and a
                // default-constructed instance holds 0.
                _CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CODE");
            }
        }
        private int _CODE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty()]
        public string ASCENT_MESSAGE
        {
            get
            {
                return _ASCENT_MESSAGE;
            }
            set
            {
                this.ReportPropertyChanging("ASCENT_MESSAGE");
                // ASCENT_MESSAGE is optional; true lets it be set or cleared to null without an
                // exception.
                _ASCENT_MESSAGE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ASCENT_MESSAGE");
            }
        }
        private string _ASCENT_MESSAGE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(IsNullable=false)]
        public string GMT_EVENT
        {
            get
            {
                return _GMT_EVENT;
            }
            set
            {
                this.ReportPropertyChanging("GMT_EVENT");
                // The required string rule applies here as well: null throws ConstraintException
                // before the field changes, and ReportPropertyChanged is not reached.
                _GMT_EVENT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("GMT_EVENT");
            }
        }
        private string _GMT_EVENT;

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="AVE_SYNCH_TYPE")]
    public class AVE_SYNCH_TYPE : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new AVE_SYNCH_TYPE object.
        /// </summary>
        /// <param name="aVE_SY_DB_SITE">Initial value of the AVE_SY_DB_SITE property.</param>
        /// <param name="aVE_SY_DB_ID">Initial value of the AVE_SY_DB_ID property.</param>
        /// <param name="aVE_SY_TYPE_CODE">Initial value of the AVE_SY_TYPE_CODE property.</param>
        public static AVE_SYNCH_TYPE CreateAVE_SYNCH_TYPE(int aVE_SY_DB_SITE, int aVE_SY_DB_ID, int aVE_SY_TYPE_CODE)
        {
            // Has the same shape as CreateALARM_TYPE: a three-part key of site, id and type code,
            // with NAME left null and SITE_DATABASE unlinked.
            AVE_SYNCH_TYPE aVE_SYNCH_TYPE = new AVE_SYNCH_TYPE();
            aVE_SYNCH_TYPE.AVE_SY_DB_SITE = aVE_SY_DB_SITE;
            aVE_SYNCH_TYPE.AVE_SY_DB_ID = aVE_SY_DB_ID;
            aVE_SYNCH_TYPE.AVE_SY_TYPE_CODE = aVE_SY_TYPE_CODE;
            return aVE_SYNCH_TYPE;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int AVE_SY_DB_SITE
        {
            get
            {
                return _AVE_SY_DB_SITE;
            }
            set
            {
                // The first key member. All three AVE_SY_ key properties together identify the
                // entity, so each is subject to the key-change restriction once the entity is
                // attached.
                this.ReportPropertyChanging("AVE_SY_DB_SITE");
                _AVE_SY_DB_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AVE_SY_DB_SITE");
            }
        }
        private int _AVE_SY_DB_SITE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int AVE_SY_DB_ID
        {
            get
            {
                return _AVE_SY_DB_ID;
            }
            set
            {
                this.ReportPropertyChanging("AVE_SY_DB_ID");
                _AVE_SY_DB_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AVE_SY_DB_ID");
            }
        }
        private int _AVE_SY_DB_ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int AVE_SY_TYPE_CODE
        {
            get
            {
                return _AVE_SY_TYPE_CODE;
            }
            set
            {
                // Completes the composite key. Entities that differ only in AVE_SY_TYPE_CODE are
                // distinct.
                this.ReportPropertyChanging("AVE_SY_TYPE_CODE");
                _AVE_SY_TYPE_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AVE_SY_TYPE_CODE");
            }
        }
        private int _AVE_SY_TYPE_CODE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty()]
        public string NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                this.ReportPropertyChanging("NAME");
                // NAME is optional here too; true lets null through unchanged.
                _NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
            }
        }
        private string _NAME;

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_AVE_SITE_DB31", "SITE_DATABASE")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public SITE_DATABASE SITE_DATABASE
        {
            get
            {
                // This link uses its own association, FK_AVE_SITE_DB31, separate from
                // FK_AL_SITE_DB28 on ALARM_TYPE. The two entity types' links are therefore tracked
                // separately even when both point at the same SITE_DATABASE.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_AVE_SITE_DB31", "SITE_DATABASE").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_AVE_SITE_DB31", "SITE_DATABASE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<SITE_DATABASE> SITE_DATABASEReference
        {
            get
            {
                // EntityReference for FK_AVE_SITE_DB31, for explicit loading or for linking by
                // EntityKey without fetching the site.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_AVE_SITE_DB31", "SITE_DATABASE");
            }
            set
            {
                // Null is ignored. Otherwise the given reference is installed for this
                // association, which is how deserialization restores the link.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_AVE_SITE_DB31", "SITE_DATABASE", value);
                }
            }
        }

        #endregion
    }

    #endregion

}
