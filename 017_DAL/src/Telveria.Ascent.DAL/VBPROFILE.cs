/*
 * Maps the VBPROFILE, ROLLING_ELEMENT_BEARING, ROUTE, ROUTE_ENTRY, S1_VARIABLE and
 * S1_VARIABLE_DATA entities of the Telveria.Ascent.DAL model to EntityObject classes that an
 * Entity Framework ObjectContext tracks. Each static Create method fills just the key properties,
 * through the same setters that callers use. Every scalar setter runs one chain: the partial
 * Changing hook, ReportPropertyChanging, StructuralObject.SetValidValue, ReportPropertyChanged,
 * then the partial Changed hook, so the tracker sees both the old and the new value. Navigation
 * properties keep no fields: they ask the entity's RelationshipManager for the collection or
 * reference of a named relationship and role, and those names must match the model.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Telveria.Ascent.DAL
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="VBPROFILE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class VBPROFILE : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new VBPROFILE object.
        /// </summary>
        /// <param name="vBPROFILE_SITE">Initial value of VBPROFILE_SITE.</param>
        /// <param name="vBPROFILE_ID">Initial value of VBPROFILE_ID.</param>
        public static VBPROFILE CreateVBPROFILE(global::System.Int32 vBPROFILE_SITE, global::System.Int32 vBPROFILE_ID)
        {
            // Only the two key properties are filled, and the nullable columns stay null; the
            // values pass through the setters, so any Changing/Changed hook implementations run
            // for an object made here as well.
            VBPROFILE vbprofile = new VBPROFILE();
            vbprofile.VBPROFILE_SITE = vBPROFILE_SITE;
            vbprofile.VBPROFILE_ID = vBPROFILE_ID;
            return vbprofile;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 VBPROFILE_SITE
        {
            // Returns the field as stored; reading never touches the change tracker.
            get
            {
                return _VBPROFILE_SITE;
            }
            set
            {
                // The Changing hook runs first, so an implementation that throws rejects the value
                // before the tracker or the field sees it, while the Changed hook at the end sees
                // the new value already stored.
                OnVBPROFILE_SITEChanging(value);
                // This property is part of the entity key (EntityKeyProperty=true): once the
                // context tracks the entity in any state but added, ReportPropertyChanging on a
                // key member throws InvalidOperationException, so the site can be set while the
                // entity is new or detached but not changed afterwards.
                ReportPropertyChanging("VBPROFILE_SITE");
                // For a non-nullable Int32, SetValidValue hands the value back unchanged, so 0 and
                // negative numbers are stored as given.
                _VBPROFILE_SITE = StructuralObject.SetValidValue(value);
                // Pairs with the ReportPropertyChanging call above for the same name; the tracker
                // compares the two to mark VBPROFILE_SITE as modified.
                ReportPropertyChanged("VBPROFILE_SITE");
                OnVBPROFILE_SITEChanged();
            }
        }
        /// <summary>
        /// Holds 0 until the factory or a setter assigns it.
        /// </summary>
        private global::System.Int32 _VBPROFILE_SITE;
        /// <summary>
        /// Declared without a body; unless another part of the class implements it, the call in the
        /// setter does nothing.
        /// </summary>
        partial void OnVBPROFILE_SITEChanging(global::System.Int32 value);
        partial void OnVBPROFILE_SITEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 VBPROFILE_ID
        {
            get
            {
                return _VBPROFILE_ID;
            }
            set
            {
                OnVBPROFILE_IDChanging(value);
                ReportPropertyChanging("VBPROFILE_ID");
                // With VBPROFILE_SITE this forms a two-part key, so only the pair identifies a
                // profile: (SITE 1, ID 7) and (SITE 2, ID 7) are different keys. The same rule
                // against changing a tracked key holds here.
                _VBPROFILE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VBPROFILE_ID");
                OnVBPROFILE_IDChanged();
            }
        }
        private global::System.Int32 _VBPROFILE_ID;
        partial void OnVBPROFILE_IDChanging(global::System.Int32 value);
        partial void OnVBPROFILE_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                OnNAMEChanging(value);
                ReportPropertyChanging("NAME");
                // isNullable true lets null through; SetValidValue checks nothing else, so any
                // string, empty or long, is stored as given.
                _NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME");
                OnNAMEChanged();
            }
        }
        private global::System.String _NAME;
        partial void OnNAMEChanging(global::System.String value);
        partial void OnNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SEQ_NO
        {
            get
            {
                // May be null; read it with HasValue or GetValueOrDefault, since casting a null
                // Nullable<int> straight to int throws InvalidOperationException.
                return _SEQ_NO;
            }
            set
            {
                OnSEQ_NOChanging(value);
                ReportPropertyChanging("SEQ_NO");
                // Assigning null clears the column; no range is enforced, so any int is kept.
                _SEQ_NO = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SEQ_NO");
                OnSEQ_NOChanged();
            }
        }
        private Nullable<global::System.Int32> _SEQ_NO;
        partial void OnSEQ_NOChanging(Nullable<global::System.Int32> value);
        partial void OnSEQ_NOChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Byte[] XMLFIELD
        {
            get
            {
                // GetValidValue returns a copy of the array, so changing bytes in what a caller
                // gets back leaves the entity untouched and unmarked; to record a change, assign a
                // new array through the setter.
                return StructuralObject.GetValidValue(_XMLFIELD);
            }
            set
            {
                OnXMLFIELDChanging(value);
                ReportPropertyChanging("XMLFIELD");
                // isNullable true lets null in, which clears the stored bytes.
                _XMLFIELD = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("XMLFIELD");
                OnXMLFIELDChanged();
            }
        }
        private global::System.Byte[] _XMLFIELD;
        partial void OnXMLFIELDChanging(global::System.Byte[] value);
        partial void OnXMLFIELDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OPC_PUBLISHED
        {
            get
            {
                return _OPC_PUBLISHED;
            }
            set
            {
                OnOPC_PUBLISHEDChanging(value);
                ReportPropertyChanging("OPC_PUBLISHED");
                // Stored as text exactly as given; no format is checked, and null is allowed.
                _OPC_PUBLISHED = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OPC_PUBLISHED");
                OnOPC_PUBLISHEDChanged();
            }
        }
        private global::System.String _OPC_PUBLISHED;
        partial void OnOPC_PUBLISHEDChanging(global::System.String value);
        partial void OnOPC_PUBLISHEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // Any int or null is kept; this setter checks no range or list of allowed values.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // A string, not a number: nothing is parsed, and an empty string and null are
                // different stored values.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MASTER_NAME
        {
            get
            {
                return _MASTER_NAME;
            }
            set
            {
                OnMASTER_NAMEChanging(value);
                ReportPropertyChanging("MASTER_NAME");
                // The setters shown keep no link between MASTER_ID, MASTER_NAME and MASTER_GUID,
                // so each must be set on its own.
                _MASTER_NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MASTER_NAME");
                OnMASTER_NAMEChanged();
            }
        }
        private global::System.String _MASTER_NAME;
        partial void OnMASTER_NAMEChanging(global::System.String value);
        partial void OnMASTER_NAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MASTER_GUID
        {
            get
            {
                return _MASTER_GUID;
            }
            set
            {
                OnMASTER_GUIDChanging(value);
                ReportPropertyChanging("MASTER_GUID");
                // Kept as a string rather than System.Guid, so no format is checked; a malformed
                // value is stored as given and compares as text.
                _MASTER_GUID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MASTER_GUID");
                OnMASTER_GUIDChanged();
            }
        }
        private global::System.String _MASTER_GUID;
        partial void OnMASTER_GUIDChanging(global::System.String value);
        partial void OnMASTER_GUIDChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_VBPROFILE16", "APPLICABLE_INSTRUMENTS")]
        public EntityCollection<APPLICABLE_INSTRUMENTS> APPLICABLE_INSTRUMENTS
        {
            get
            {
                // Returns the collection the RelationshipManager keeps for relationship
                // FK_VBPROFILE16 and role APPLICABLE_INSTRUMENTS; it holds only related entities
                // already loaded or tracked, so call Load, use Include or rely on lazy loading
                // before counting or listing it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<APPLICABLE_INSTRUMENTS>("Telveria.Ascent.DAL.FK_VBPROFILE16", "APPLICABLE_INSTRUMENTS");
            }
            set
            {
                // Null is ignored, so assigning null neither clears nor replaces the collection;
                // the DataMember attribute makes the DataContract serializer call this setter when
                // it rebuilds the entity, which is how a deserialized collection gets attached.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<APPLICABLE_INSTRUMENTS>("Telveria.Ascent.DAL.FK_VBPROFILE16", "APPLICABLE_INSTRUMENTS", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_MAC_VBP135", "MACHINE")]
        public EntityCollection<MACHINE> MACHINE
        {
            get
            {
                // Adding to or removing from this collection changes the FK_MAC_VBP135
                // relationship in the tracker; the database sees the change only when the context
                // saves.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MACHINE>("Telveria.Ascent.DAL.FK_MAC_VBP135", "MACHINE");
            }
            set
            {
                // As for APPLICABLE_INSTRUMENTS, assigning null leaves the relationship as it is.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MACHINE>("Telveria.Ascent.DAL.FK_MAC_VBP135", "MACHINE", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_VBPROFILEICON_IMAGE294", "MASTER_ENTITY_IMAGES")]
        public MASTER_ENTITY_IMAGES MASTER_ENTITY_IMAGES
        {
            get
            {
                // Value is null both when no image is related and when the related one has not
                // been loaded or tracked; MASTER_ENTITY_IMAGESReference.IsLoaded tells apart the
                // loaded case.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_VBPROFILEICON_IMAGE294", "MASTER_ENTITY_IMAGES").Value;
            }
            // Setting null removes the FK_VBPROFILEICON_IMAGE294 relationship, and setting an
            // entity replaces the current one, since this end holds at most one image.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_VBPROFILEICON_IMAGE294", "MASTER_ENTITY_IMAGES").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MASTER_ENTITY_IMAGES> MASTER_ENTITY_IMAGESReference
        {
            get
            {
                // Exposes the EntityReference itself, for Load, IsLoaded and EntityKey; setting
                // its EntityKey links an image by key without loading the image.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_VBPROFILEICON_IMAGE294", "MASTER_ENTITY_IMAGES");
            }
            set
            {
                // Null is ignored; a non-null reference is attached through
                // InitializeRelatedReference, as happens when the DataContract serializer rebuilds
                // the entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_VBPROFILEICON_IMAGE294", "MASTER_ENTITY_IMAGES", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_VBPROFILEIMAGE_IMAGE293", "MASTER_ENTITY_IMAGES")]
        public MASTER_ENTITY_IMAGES MASTER_ENTITY_IMAGES1
        {
            get
            {
                // Same target type as MASTER_ENTITY_IMAGES but through relationship
                // FK_VBPROFILEIMAGE_IMAGE293: the two references are tracked apart, so setting one
                // leaves the other unchanged, and both may point at the same image.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_VBPROFILEIMAGE_IMAGE293", "MASTER_ENTITY_IMAGES").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_VBPROFILEIMAGE_IMAGE293", "MASTER_ENTITY_IMAGES").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MASTER_ENTITY_IMAGES> MASTER_ENTITY_IMAGES1Reference
        {
            get
            {
                // The reference for FK_VBPROFILEIMAGE_IMAGE293 only; loading it does not load the
                // one behind MASTER_ENTITY_IMAGESReference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_VBPROFILEIMAGE_IMAGE293", "MASTER_ENTITY_IMAGES");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_VBPROFILEIMAGE_IMAGE293", "MASTER_ENTITY_IMAGES", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "VBP_PARENT292", "SITE")]
        public SITE SITE
        {
            get
            {
                // The single SITE through relationship VBP_PARENT292, null until that site is
                // loaded or tracked; setting null removes the relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE>("Telveria.Ascent.DAL.VBP_PARENT292", "SITE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE>("Telveria.Ascent.DAL.VBP_PARENT292", "SITE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SITE> SITEReference
        {
            get
            {
                // Load or EntityKey on this reference reaches the site without going through the
                // SITE property.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE>("Telveria.Ascent.DAL.VBP_PARENT292", "SITE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SITE>("Telveria.Ascent.DAL.VBP_PARENT292", "SITE", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="ROLLING_ELEMENT_BEARING")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ROLLING_ELEMENT_BEARING : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ROLLING_ELEMENT_BEARING object.
        /// </summary>
        /// <param name="rEB_MANUFACTURER">Initial value of REB_MANUFACTURER.</param>
        /// <param name="rEB_MODEL">Initial value of REB_MODEL.</param>
        public static ROLLING_ELEMENT_BEARING CreateROLLING_ELEMENT_BEARING(global::System.String rEB_MANUFACTURER, global::System.String rEB_MODEL)
        {
            // Both key strings go through setters that refuse null, so passing null for either
            // makes the factory throw ConstraintException.
            ROLLING_ELEMENT_BEARING rolling_element_bearing = new ROLLING_ELEMENT_BEARING();
            rolling_element_bearing.REB_MANUFACTURER = rEB_MANUFACTURER;
            rolling_element_bearing.REB_MODEL = rEB_MODEL;
            return rolling_element_bearing;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String REB_MANUFACTURER
        {
            get
            {
                return _REB_MANUFACTURER;
            }
            set
            {
                OnREB_MANUFACTURERChanging(value);
                ReportPropertyChanging("REB_MANUFACTURER");
                // isNullable false: null throws ConstraintException and the field keeps its old
                // value, while an empty string passes.
                _REB_MANUFACTURER = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("REB_MANUFACTURER");
                OnREB_MANUFACTURERChanged();
            }
        }
        private global::System.String _REB_MANUFACTURER;
        partial void OnREB_MANUFACTURERChanging(global::System.String value);
        partial void OnREB_MANUFACTURERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String REB_MODEL
        {
            get
            {
                return _REB_MODEL;
            }
            set
            {
                OnREB_MODELChanging(value);
                ReportPropertyChanging("REB_MODEL");
                // With REB_MANUFACTURER this forms a two-part string key: ("M1", "A") and ("M2",
                // "A") are different bearings. Changing either part of a tracked entity's key
                // throws, as for the integer keys.
                _REB_MODEL = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("REB_MODEL");
                OnREB_MODELChanged();
            }
        }
        private global::System.String _REB_MODEL;
        partial void OnREB_MODELChanging(global::System.String value);
        partial void OnREB_MODELChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "du_reb190", "DIAG_UNIT")]
        public EntityCollection<DIAG_UNIT> DIAG_UNIT
        {
            get
            {
                // Reaches DIAG_UNIT through relationship du_reb190, while DIAG_UNIT1 uses
                // du_reb291; the two collections are tracked apart, so a unit added to one does
                // not appear in the other.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DIAG_UNIT>("Telveria.Ascent.DAL.du_reb190", "DIAG_UNIT");
            }
            set
            {
                // Null leaves the du_reb190 collection as it is.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DIAG_UNIT>("Telveria.Ascent.DAL.du_reb190", "DIAG_UNIT", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "du_reb291", "DIAG_UNIT")]
        public EntityCollection<DIAG_UNIT> DIAG_UNIT1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DIAG_UNIT>("Telveria.Ascent.DAL.du_reb291", "DIAG_UNIT");
            }
            set
            {
                // Null leaves the du_reb291 collection as it is.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DIAG_UNIT>("Telveria.Ascent.DAL.du_reb291", "DIAG_UNIT", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "REBOP_REB234", "REB_ON_POINT")]
        public EntityCollection<REB_ON_POINT> REB_ON_POINT
        {
            get
            {
                // Holds the REB_ON_POINT entities of relationship REBOP_REB234 that are loaded or
                // tracked; changes reach the database only when the context saves.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<REB_ON_POINT>("Telveria.Ascent.DAL.REBOP_REB234", "REB_ON_POINT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<REB_ON_POINT>("Telveria.Ascent.DAL.REBOP_REB234", "REB_ON_POINT", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="ROUTE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ROUTE : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ROUTE object.
        /// </summary>
        /// <param name="rOUTE_SITE">Initial value of ROUTE_SITE.</param>
        /// <param name="rOUTE_ID">Initial value of ROUTE_ID.</param>
        public static ROUTE CreateROUTE(global::System.Int32 rOUTE_SITE, global::System.Int32 rOUTE_ID)
        {
            // Sets the two-part key ROUTE_SITE and ROUTE_ID; NAME stays null until set.
            ROUTE route = new ROUTE();
            route.ROUTE_SITE = rOUTE_SITE;
            route.ROUTE_ID = rOUTE_ID;
            return route;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ROUTE_SITE
        {
            get
            {
                return _ROUTE_SITE;
            }
            set
            {
                OnROUTE_SITEChanging(value);
                ReportPropertyChanging("ROUTE_SITE");
                // Part of the key: once the context tracks the route in any state but added, a
                // change here throws.
                _ROUTE_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ROUTE_SITE");
                OnROUTE_SITEChanged();
            }
        }
        private global::System.Int32 _ROUTE_SITE;
        partial void OnROUTE_SITEChanging(global::System.Int32 value);
        partial void OnROUTE_SITEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ROUTE_ID
        {
            get
            {
                return _ROUTE_ID;
            }
            set
            {
                OnROUTE_IDChanging(value);
                ReportPropertyChanging("ROUTE_ID");
                // Only the pair with ROUTE_SITE is unique, so the same ROUTE_ID may occur under
                // different sites.
                _ROUTE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ROUTE_ID");
                OnROUTE_IDChanged();
            }
        }
        private global::System.Int32 _ROUTE_ID;
        partial void OnROUTE_IDChanging(global::System.Int32 value);
        partial void OnROUTE_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                OnNAMEChanging(value);
                ReportPropertyChanging("NAME");
                // Nullable, so null and empty strings are both accepted and stored as given.
                _NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME");
                OnNAMEChanged();
            }
        }
        private global::System.String _NAME;
        partial void OnNAMEChanging(global::System.String value);
        partial void OnNAMEChanged();

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="ROUTE_ENTRY")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ROUTE_ENTRY : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ROUTE_ENTRY object.
        /// </summary>
        /// <param name="rOUTE_SITE">Initial value of ROUTE_SITE.</param>
        /// <param name="rOUTE_ID">Initial value of ROUTE_ID.</param>
        /// <param name="oRDERING_SEQ">Initial value of ORDERING_SEQ.</param>
        public static ROUTE_ENTRY CreateROUTE_ENTRY(global::System.Int32 rOUTE_SITE, global::System.Int32 rOUTE_ID, global::System.Int32 oRDERING_SEQ)
        {
            // All three arguments make up the key, so an entry is identified only by ROUTE_SITE,
            // ROUTE_ID and ORDERING_SEQ together.
            ROUTE_ENTRY route_entry = new ROUTE_ENTRY();
            route_entry.ROUTE_SITE = rOUTE_SITE;
            route_entry.ROUTE_ID = rOUTE_ID;
            route_entry.ORDERING_SEQ = oRDERING_SEQ;
            return route_entry;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ROUTE_SITE
        {
            get
            {
                return _ROUTE_SITE;
            }
            set
            {
                OnROUTE_SITEChanging(value);
                ReportPropertyChanging("ROUTE_SITE");
                _ROUTE_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ROUTE_SITE");
                OnROUTE_SITEChanged();
            }
        }
        private global::System.Int32 _ROUTE_SITE;
        partial void OnROUTE_SITEChanging(global::System.Int32 value);
        partial void OnROUTE_SITEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ROUTE_ID
        {
            get
            {
                return _ROUTE_ID;
            }
            set
            {
                OnROUTE_IDChanging(value);
                ReportPropertyChanging("ROUTE_ID");
                _ROUTE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ROUTE_ID");
                OnROUTE_IDChanged();
            }
        }
        private global::System.Int32 _ROUTE_ID;
        partial void OnROUTE_IDChanging(global::System.Int32 value);
        partial void OnROUTE_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ORDERING_SEQ
        {
            get
            {
                return _ORDERING_SEQ;
            }
            set
            {
                OnORDERING_SEQChanging(value);
                ReportPropertyChanging("ORDERING_SEQ");
                // Entries sharing ROUTE_SITE and ROUTE_ID are told apart only by ORDERING_SEQ,
                // e.g. (1, 5, 0) and (1, 5, 1). Since it is a key part, renumbering a tracked
                // entry throws; to reorder, the entry must be removed and added again with the new
                // number.
                _ORDERING_SEQ = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ORDERING_SEQ");
                OnORDERING_SEQChanged();
            }
        }
        private global::System.Int32 _ORDERING_SEQ;
        partial void OnORDERING_SEQChanging(global::System.Int32 value);
        partial void OnORDERING_SEQChanged();

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="S1_VARIABLE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class S1_VARIABLE : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new S1_VARIABLE object.
        /// </summary>
        /// <param name="sID">Initial value of SID.</param>
        public static S1_VARIABLE CreateS1_VARIABLE(global::System.Int32 sID)
        {
            // Fills SID, the only key; SE_SID stays null.
            S1_VARIABLE s1_variable = new S1_VARIABLE();
            s1_variable.SID = sID;
            return s1_variable;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SID
        {
            get
            {
                return _SID;
            }
            set
            {
                OnSIDChanging(value);
                ReportPropertyChanging("SID");
                // SID is the single key property: once the context tracks the entity in any state
                // but added, setting it throws.
                _SID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SID");
                OnSIDChanged();
            }
        }
        private global::System.Int32 _SID;
        partial void OnSIDChanging(global::System.Int32 value);
        partial void OnSIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SE_SID
        {
            get
            {
                return _SE_SID;
            }
            set
            {
                OnSE_SIDChanging(value);
                ReportPropertyChanging("SE_SID");
                // Not part of the key, so it may change on a tracked entity; null clears it and no
                // range is checked.
                _SE_SID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SE_SID");
                OnSE_SIDChanged();
            }
        }
        private Nullable<global::System.Int32> _SE_SID;
        partial void OnSE_SIDChanging(Nullable<global::System.Int32> value);
        partial void OnSE_SIDChanged();

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="S1_VARIABLE_DATA")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class S1_VARIABLE_DATA : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new S1_VARIABLE_DATA object.
        /// </summary>
        /// <param name="sID">Initial value of SID.</param>
        public static S1_VARIABLE_DATA CreateS1_VARIABLE_DATA(global::System.Int32 sID)
        {
            // Fills SID, the only property this class declares.
            S1_VARIABLE_DATA s1_variable_data = new S1_VARIABLE_DATA();
            s1_variable_data.SID = sID;
            return s1_variable_data;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SID
        {
            get
            {
                return _SID;
            }
            set
            {
                OnSIDChanging(value);
                ReportPropertyChanging("SID");
                // The sole key property; the same rule against changing a tracked key holds here.
                _SID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SID");
                OnSIDChanged();
            }
        }
        private global::System.Int32 _SID;
        partial void OnSIDChanging(global::System.Int32 value);
        partial void OnSIDChanged();

        #endregion
    }
    
    #endregion
}
