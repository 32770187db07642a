/*
 * Entity Framework entity classes for three entity types, each derived from EntityObject so that
 * an ObjectContext can track, save and serialize them. Every scalar setter runs the same five
 * steps in order: a partial Changing hook, ReportPropertyChanging, the field write through
 * StructuralObject.SetValidValue, ReportPropertyChanged and a partial Changed hook, so the change
 * tracker and any PropertyChanging or PropertyChanged listeners see each write. Navigation
 * properties keep no fields of their own; they read and write the entity's RelationshipManager by
 * the relationship and role names of the model. POINT and POINT_CHECKED have the same four-part
 * integer key and refer to each other through the POINT222 relationship, while POINTID_IN_VB
 * stands alone with a two-part key.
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
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="POINT")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class POINT : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new POINT object.
        /// </summary>
        /// <param name="vBPROFILE_SITE">Initial value of VBPROFILE_SITE.</param>
        /// <param name="vBPROFILE_ID">Initial value of VBPROFILE_ID.</param>
        /// <param name="mACHINE_NUMBER">Initial value of MACHINE_NUMBER.</param>
        /// <param name="pOINT_NUMBER">Initial value of POINT_NUMBER.</param>
        public static POINT CreatePOINT(global::System.Int32 vBPROFILE_SITE, global::System.Int32 vBPROFILE_ID, global::System.Int32 mACHINE_NUMBER, global::System.Int32 pOINT_NUMBER)
        {
            // Only the four key members are set here; SEQ_NO, NAME and the other nullable members
            // stay null, and no relationship is filled. For example CreatePOINT(1, 2, 3, 4) gives
            // VBPROFILE_SITE 1, VBPROFILE_ID 2, MACHINE_NUMBER 3 and POINT_NUMBER 4, with
            // everything else unset.
            POINT point = new POINT();
            // The values go through the properties, not the fields, so the hooks and notifications
            // run. The object is not yet attached to any context, which is the right time to give
            // key members their values.
            point.VBPROFILE_SITE = vBPROFILE_SITE;
            point.VBPROFILE_ID = vBPROFILE_ID;
            point.MACHINE_NUMBER = mACHINE_NUMBER;
            point.POINT_NUMBER = pOINT_NUMBER;
            // No context is touched here; the caller must add or attach the returned entity before
            // it can be saved.
            return point;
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
            // Returns the stored field directly; reading a scalar member never loads anything or
            // reaches the context.
            get
            {
                return _VBPROFILE_SITE;
            }
            // Part of the four-member entity key (EntityKeyProperty=true). Entity Framework
            // refuses a key change once the context tracks the entity as Unchanged or Modified, so
            // set this before attaching.
            set
            {
                // The Changing hook runs first, while the field still holds the old value. An
                // implementation in another part of this partial class can therefore compare old
                // and new, or throw to stop the write before the tracker is told anything.
                OnVBPROFILE_SITEChanging(value);
                // This must come before the assignment so that the change tracker can take the
                // original value. The string must match the model member name exactly, or the
                // notification goes to the wrong member.
                ReportPropertyChanging("VBPROFILE_SITE");
                // For an Int32, SetValidValue hands the value back unchanged, so every integer is
                // accepted, including zero and negatives.
                _VBPROFILE_SITE = StructuralObject.SetValidValue(value);
                // After the write, this marks the member as modified and raises PropertyChanged
                // for bound listeners.
                ReportPropertyChanged("VBPROFILE_SITE");
                // By the time this hook runs, the new value is stored and both notifications have
                // been raised.
                OnVBPROFILE_SITEChanged();
            }
        }
        /// <summary>
        /// Backing field; it holds 0 until the factory or the setter assigns a value.
        /// </summary>
        private global::System.Int32 _VBPROFILE_SITE;
        /// <summary>
        /// Partial method declared without a body. If no other part of the class implements it,
        /// calls to it and the evaluation of their arguments are left out, so the setter does no
        /// extra work.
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
                // Same key rules as VBPROFILE_SITE. The four key members together pick out one
                // entity, so (1, 2, 3, 4) and (1, 2, 3, 5) are two distinct POINT objects.
                OnVBPROFILE_IDChanging(value);
                ReportPropertyChanging("VBPROFILE_ID");
                // Written only after ReportPropertyChanging, so a tracked entity refuses the
                // change before the field is altered.
                _VBPROFILE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VBPROFILE_ID");
                OnVBPROFILE_IDChanged();
            }
        }
        /// <summary>
        /// Backing field for the second key member; it defaults to 0.
        /// </summary>
        private global::System.Int32 _VBPROFILE_ID;
        partial void OnVBPROFILE_IDChanging(global::System.Int32 value);
        partial void OnVBPROFILE_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 MACHINE_NUMBER
        {
            get
            {
                return _MACHINE_NUMBER;
            }
            set
            {
                // Key member like the others; this setter does not touch the MACHINE navigation
                // property, so the two are not kept in step here.
                OnMACHINE_NUMBERChanging(value);
                ReportPropertyChanging("MACHINE_NUMBER");
                // Any Int32 is stored as given.
                _MACHINE_NUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MACHINE_NUMBER");
                OnMACHINE_NUMBERChanged();
            }
        }
        private global::System.Int32 _MACHINE_NUMBER;
        partial void OnMACHINE_NUMBERChanging(global::System.Int32 value);
        partial void OnMACHINE_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 POINT_NUMBER
        {
            get
            {
                return _POINT_NUMBER;
            }
            set
            {
                // Last of the four key members; it is set last in CreatePOINT, but the key has no
                // order requirement beyond all four being set before the entity is attached.
                OnPOINT_NUMBERChanging(value);
                ReportPropertyChanging("POINT_NUMBER");
                _POINT_NUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("POINT_NUMBER");
                OnPOINT_NUMBERChanged();
            }
        }
        private global::System.Int32 _POINT_NUMBER;
        partial void OnPOINT_NUMBERChanging(global::System.Int32 value);
        partial void OnPOINT_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SEQ_NO
        {
            // Nullable, so null means no value was stored or loaded; check HasValue before using
            // it as a number.
            get
            {
                return _SEQ_NO;
            }
            set
            {
                OnSEQ_NOChanging(value);
                ReportPropertyChanging("SEQ_NO");
                // Nullable<Int32> overload; null is accepted because the member is mapped with
                // IsNullable=true.
                _SEQ_NO = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SEQ_NO");
                OnSEQ_NOChanged();
            }
        }
        /// <summary>
        /// Starts as null, so a freshly created POINT has no sequence value.
        /// </summary>
        private Nullable<global::System.Int32> _SEQ_NO;
        partial void OnSEQ_NOChanging(Nullable<global::System.Int32> value);
        partial void OnSEQ_NOChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String NAME
        {
            get
            {
                // Returns the string reference as stored, null included.
                return _NAME;
            }
            set
            {
                OnNAMEChanging(value);
                ReportPropertyChanging("NAME");
                // The second argument true allows null. With false, SetValidValue would throw a
                // ConstraintException on null, to match a non-nullable column.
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
        public Nullable<global::System.Double> DIAMETER_METRES
        {
            get
            {
                // Null when no value was stored; no unit conversion is done on read.
                return _DIAMETER_METRES;
            }
            set
            {
                OnDIAMETER_METRESChanging(value);
                ReportPropertyChanging("DIAMETER_METRES");
                // Stored as given: no range check is made here, so negative values, zero or NaN
                // pass through unless an OnDIAMETER_METRESChanging implementation rejects them.
                _DIAMETER_METRES = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DIAMETER_METRES");
                OnDIAMETER_METRESChanged();
            }
        }
        private Nullable<global::System.Double> _DIAMETER_METRES;
        partial void OnDIAMETER_METRESChanging(Nullable<global::System.Double> value);
        partial void OnDIAMETER_METRESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TACH_MULTIPLIER
        {
            get
            {
                // Returns null or the stored double; the caller applies it however it needs.
                return _TACH_MULTIPLIER;
            }
            set
            {
                OnTACH_MULTIPLIERChanging(value);
                ReportPropertyChanging("TACH_MULTIPLIER");
                // Any double or null is accepted; zero is stored like any other value, so a caller
                // that multiplies by it gets 0.
                _TACH_MULTIPLIER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TACH_MULTIPLIER");
                OnTACH_MULTIPLIERChanged();
            }
        }
        private Nullable<global::System.Double> _TACH_MULTIPLIER;
        partial void OnTACH_MULTIPLIERChanging(Nullable<global::System.Double> value);
        partial void OnTACH_MULTIPLIERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Byte[] XMLFIELD
        {
            get
            {
                // Unlike the other getters, this one passes the field through
                // StructuralObject.GetValidValue, the byte-array overload used for binary members.
                return StructuralObject.GetValidValue(_XMLFIELD);
            }
            set
            {
                OnXMLFIELDChanging(value);
                ReportPropertyChanging("XMLFIELD");
                // Byte-array overload with nullable set to true, so a null array is stored as
                // null; no length or content check happens here.
                _XMLFIELD = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("XMLFIELD");
                OnXMLFIELDChanged();
            }
        }
        /// <summary>
        /// Holds the binary column value; no parsing of its bytes takes place in this class.
        /// </summary>
        private global::System.Byte[] _XMLFIELD;
        partial void OnXMLFIELDChanging(global::System.Byte[] value);
        partial void OnXMLFIELDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MASTER_SLAVE_TYPE
        {
            get
            {
                // Null or the stored integer; no set of allowed codes is enforced in this class.
                return _MASTER_SLAVE_TYPE;
            }
            set
            {
                OnMASTER_SLAVE_TYPEChanging(value);
                ReportPropertyChanging("MASTER_SLAVE_TYPE");
                // Any Int32 or null is accepted; checking the value is left to the Changing hook
                // or the database.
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
                // A plain string member, not a navigation property, so reading it loads no related
                // entity.
                return _MASTER_ID;
            }
            set
            {
                OnMASTER_IDChanging(value);
                ReportPropertyChanging("MASTER_ID");
                // Assigning this string creates or changes no relationship in the
                // RelationshipManager; only the column value is tracked.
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
        public Nullable<global::System.Int32> SID
        {
            get
            {
                // Null unless a value was stored or loaded.
                return _SID;
            }
            set
            {
                OnSIDChanging(value);
                ReportPropertyChanging("SID");
                // Nullable integer stored as given; zero and null are different values here.
                _SID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SID");
                OnSIDChanged();
            }
        }
        private Nullable<global::System.Int32> _SID;
        partial void OnSIDChanging(Nullable<global::System.Int32> value);
        partial void OnSIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String REVERSED_ROTATION
        {
            get
            {
                // Returns the stored text, which can be null or empty.
                return _REVERSED_ROTATION;
            }
            set
            {
                OnREVERSED_ROTATIONChanging(value);
                ReportPropertyChanging("REVERSED_ROTATION");
                // Kept as a string rather than a bool, so any text, including an empty string, is
                // stored exactly as given.
                _REVERSED_ROTATION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REVERSED_ROTATION");
                OnREVERSED_ROTATIONChanged();
            }
        }
        private global::System.String _REVERSED_ROTATION;
        partial void OnREVERSED_ROTATIONChanging(global::System.String value);
        partial void OnREVERSED_ROTATIONChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "diag_unit_parent89", "DIAG_UNIT")]
        public EntityCollection<DIAG_UNIT> DIAG_UNIT
        {
            get
            {
                // The collection lives in the RelationshipManager under relationship
                // diag_unit_parent89 and role DIAG_UNIT. Unless it was loaded, for example by Load
                // or Include, or filled by hand, it may be empty even when related rows exist.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DIAG_UNIT>("Telveria.Ascent.DAL.diag_unit_parent89", "DIAG_UNIT");
            }
            set
            {
                // Null is ignored, so assigning null leaves the current collection in place. A
                // non-null collection is passed to InitializeRelatedCollection, the path a
                // DataContract deserializer takes when it sets this member.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DIAG_UNIT>("Telveria.Ascent.DAL.diag_unit_parent89", "DIAG_UNIT", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "POINT120", "FAULT_FREQ")]
        public EntityCollection<FAULT_FREQ> FAULT_FREQ
        {
            get
            {
                // The relationship name here is prefixed with the model namespace and must match
                // the EdmRelationshipNavigationProperty attribute, or the manager cannot resolve
                // it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FAULT_FREQ>("Telveria.Ascent.DAL.POINT120", "FAULT_FREQ");
            }
            set
            {
                // Same null rule as the other collection setters: to empty the link, clear the
                // collection instead of assigning null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FAULT_FREQ>("Telveria.Ascent.DAL.POINT120", "FAULT_FREQ", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "gear_on_point_point_parent129", "GEAR_ON_POINT")]
        public EntityCollection<GEAR_ON_POINT> GEAR_ON_POINT
        {
            get
            {
                // Returns the related GEAR_ON_POINT entities known to the manager; adding to this
                // collection relates the item to this POINT.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<GEAR_ON_POINT>("Telveria.Ascent.DAL.gear_on_point_point_parent129", "GEAR_ON_POINT");
            }
            set
            {
                // A non-null collection is adopted; null is dropped without effect.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<GEAR_ON_POINT>("Telveria.Ascent.DAL.gear_on_point_point_parent129", "GEAR_ON_POINT", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_POINT_MAC217", "MACHINE")]
        public MACHINE MACHINE
        {
            get
            {
                // Reads Value from the EntityReference. It is null when no machine is related and
                // also when the reference has not been loaded, so null alone does not show that
                // the row has no machine.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MACHINE>("Telveria.Ascent.DAL.FK_POINT_MAC217", "MACHINE").Value;
            }
            // Setting an entity relates the two; setting null removes the relationship, unlike the
            // collection setters, which ignore null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MACHINE>("Telveria.Ascent.DAL.FK_POINT_MAC217", "MACHINE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MACHINE> MACHINEReference
        {
            get
            {
                // Returns the EntityReference itself, so callers can call Load or check IsLoaded;
                // Browsable(false) hides it from designers and property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MACHINE>("Telveria.Ascent.DAL.FK_POINT_MAC217", "MACHINE");
            }
            set
            {
                // Null is ignored here as well; a non-null reference is taken over through
                // InitializeRelatedReference, as when the object is rebuilt from a DataContract
                // stream.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MACHINE>("Telveria.Ascent.DAL.FK_POINT_MAC217", "MACHINE", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_POINTICON_IMAGE219", "MASTER_ENTITY_IMAGES")]
        public MASTER_ENTITY_IMAGES MASTER_ENTITY_IMAGES
        {
            get
            {
                // This property and MASTER_ENTITY_IMAGES1 have the same target type but use two
                // different relationships, FK_POINTICON_IMAGE219 and FK_POINTIMAGE_IMAGE218, so
                // each can point at a different row. Swapping the relationship names would cross
                // the two links.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_POINTICON_IMAGE219", "MASTER_ENTITY_IMAGES").Value;
            }
            // Writes go through FK_POINTICON_IMAGE219 only; MASTER_ENTITY_IMAGES1 is unaffected.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_POINTICON_IMAGE219", "MASTER_ENTITY_IMAGES").Value = value;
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
                // The reference object for FK_POINTICON_IMAGE219, for explicit loading.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_POINTICON_IMAGE219", "MASTER_ENTITY_IMAGES");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_POINTICON_IMAGE219", "MASTER_ENTITY_IMAGES", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_POINTIMAGE_IMAGE218", "MASTER_ENTITY_IMAGES")]
        public MASTER_ENTITY_IMAGES MASTER_ENTITY_IMAGES1
        {
            get
            {
                // Reads through FK_POINTIMAGE_IMAGE218, not the relationship used by
                // MASTER_ENTITY_IMAGES.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_POINTIMAGE_IMAGE218", "MASTER_ENTITY_IMAGES").Value;
            }
            // Setting null removes only this second image link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_POINTIMAGE_IMAGE218", "MASTER_ENTITY_IMAGES").Value = value;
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
                // Reference for FK_POINTIMAGE_IMAGE218; load it separately from the other image
                // reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_POINTIMAGE_IMAGE218", "MASTER_ENTITY_IMAGES");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_POINTIMAGE_IMAGE218", "MASTER_ENTITY_IMAGES", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "ML_PARENT163", "MEAS_LOCATION")]
        public EntityCollection<MEAS_LOCATION> MEAS_LOCATION
        {
            get
            {
                // Related MEAS_LOCATION rows under ML_PARENT163; empty until loaded or filled.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MEAS_LOCATION>("Telveria.Ascent.DAL.ML_PARENT163", "MEAS_LOCATION");
            }
            set
            {
                // Null is skipped, so this setter cannot clear the collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MEAS_LOCATION>("Telveria.Ascent.DAL.ML_PARENT163", "MEAS_LOCATION", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_PR_POINT226", "POINT_REM")]
        public EntityCollection<POINT_REM> POINT_REM
        {
            get
            {
                // Related POINT_REM rows under FK_PR_POINT226; the collection is read through the
                // manager, not from a field.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<POINT_REM>("Telveria.Ascent.DAL.FK_PR_POINT226", "POINT_REM");
            }
            set
            {
                // Only a non-null collection replaces what the manager holds.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<POINT_REM>("Telveria.Ascent.DAL.FK_PR_POINT226", "POINT_REM", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "POINT222", "POINT_CHECKED")]
        public POINT_CHECKED POINT_CHECKED
        {
            get
            {
                // A single reference through POINT222. POINT_CHECKED.POINT uses the same
                // relationship from the other end, so the RelationshipManager shows a change made
                // on either side on both. DataContract IsReference=true lets that two-way cycle
                // serialize without looping.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT_CHECKED>("Telveria.Ascent.DAL.POINT222", "POINT_CHECKED").Value;
            }
            // Assigning null unlinks the POINT_CHECKED row from this POINT.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT_CHECKED>("Telveria.Ascent.DAL.POINT222", "POINT_CHECKED").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<POINT_CHECKED> POINT_CHECKEDReference
        {
            get
            {
                // The reference for POINT222, used to load the POINT_CHECKED side explicitly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT_CHECKED>("Telveria.Ascent.DAL.POINT222", "POINT_CHECKED");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<POINT_CHECKED>("Telveria.Ascent.DAL.POINT222", "POINT_CHECKED", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "REBOP_PARENT233", "REB_ON_POINT")]
        public EntityCollection<REB_ON_POINT> REB_ON_POINT
        {
            get
            {
                // Related REB_ON_POINT rows under REBOP_PARENT233; like the other collections, it
                // is empty until loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<REB_ON_POINT>("Telveria.Ascent.DAL.REBOP_PARENT233", "REB_ON_POINT");
            }
            set
            {
                // A null assignment is ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<REB_ON_POINT>("Telveria.Ascent.DAL.REBOP_PARENT233", "REB_ON_POINT", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="POINTID_IN_VB")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class POINTID_IN_VB : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new POINTID_IN_VB object.
        /// </summary>
        /// <param name="vB_SERIAL_NUMBER">Initial value of VB_SERIAL_NUMBER.</param>
        /// <param name="pOINTID_INDEX">Initial value of POINTID_INDEX.</param>
        public static POINTID_IN_VB CreatePOINTID_IN_VB(global::System.Int32 vB_SERIAL_NUMBER, global::System.Int32 pOINTID_INDEX)
        {
            // Sets only the two key members; NAME and SEND_TO_VB stay null. For example
            // CreatePOINTID_IN_VB(7, 0) gives VB_SERIAL_NUMBER 7 and POINTID_INDEX 0.
            POINTID_IN_VB pOINTID_IN_VB = new POINTID_IN_VB();
            pOINTID_IN_VB.VB_SERIAL_NUMBER = vB_SERIAL_NUMBER;
            pOINTID_IN_VB.POINTID_INDEX = pOINTID_INDEX;
            // The returned object is not attached to any context.
            return pOINTID_IN_VB;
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
                OnVB_SERIAL_NUMBERChanging(value);
                ReportPropertyChanging("VB_SERIAL_NUMBER");
                // First of two key members; the key rules of POINT apply here too, so change it
                // only before the entity is tracked.
                _VB_SERIAL_NUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VB_SERIAL_NUMBER");
                OnVB_SERIAL_NUMBERChanged();
            }
        }
        private global::System.Int32 _VB_SERIAL_NUMBER;
        partial void OnVB_SERIAL_NUMBERChanging(global::System.Int32 value);
        partial void OnVB_SERIAL_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 POINTID_INDEX
        {
            get
            {
                return _POINTID_INDEX;
            }
            set
            {
                OnPOINTID_INDEXChanging(value);
                ReportPropertyChanging("POINTID_INDEX");
                // Second key member; (7, 0) and (7, 1) are two distinct entities.
                _POINTID_INDEX = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("POINTID_INDEX");
                OnPOINTID_INDEXChanged();
            }
        }
        private global::System.Int32 _POINTID_INDEX;
        partial void OnPOINTID_INDEXChanging(global::System.Int32 value);
        partial void OnPOINTID_INDEXChanged();
    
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
                // Nullable string; null is allowed because the second argument is true.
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
        public global::System.String SEND_TO_VB
        {
            get
            {
                // Returns the stored text, which can be null.
                return _SEND_TO_VB;
            }
            set
            {
                OnSEND_TO_VBChanging(value);
                ReportPropertyChanging("SEND_TO_VB");
                // Stored as text rather than a flag, so any string or null is kept as given.
                _SEND_TO_VB = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SEND_TO_VB");
                OnSEND_TO_VBChanged();
            }
        }
        private global::System.String _SEND_TO_VB;
        partial void OnSEND_TO_VBChanging(global::System.String value);
        partial void OnSEND_TO_VBChanged();

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="POINT_CHECKED")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class POINT_CHECKED : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new POINT_CHECKED object.
        /// </summary>
        /// <param name="vBPROFILE_SITE">Initial value of VBPROFILE_SITE.</param>
        /// <param name="vBPROFILE_ID">Initial value of VBPROFILE_ID.</param>
        /// <param name="mACHINE_NUMBER">Initial value of MACHINE_NUMBER.</param>
        /// <param name="pOINT_NUMBER">Initial value of POINT_NUMBER.</param>
        public static POINT_CHECKED CreatePOINT_CHECKED(global::System.Int32 vBPROFILE_SITE, global::System.Int32 vBPROFILE_ID, global::System.Int32 mACHINE_NUMBER, global::System.Int32 pOINT_NUMBER)
        {
            // Sets the same four key members as CreatePOINT, in the same order. The POINT
            // reference is not set, so relate it separately through POINT or POINTReference.
            POINT_CHECKED pOINT_CHECKED = new POINT_CHECKED();
            pOINT_CHECKED.VBPROFILE_SITE = vBPROFILE_SITE;
            pOINT_CHECKED.VBPROFILE_ID = vBPROFILE_ID;
            pOINT_CHECKED.MACHINE_NUMBER = mACHINE_NUMBER;
            pOINT_CHECKED.POINT_NUMBER = pOINT_NUMBER;
            // No context is touched; the caller adds or attaches the entity.
            return pOINT_CHECKED;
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
            get
            {
                return _VBPROFILE_SITE;
            }
            set
            {
                OnVBPROFILE_SITEChanging(value);
                ReportPropertyChanging("VBPROFILE_SITE");
                // Key member; changing it on a tracked entity is refused, as with POINT.
                _VBPROFILE_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VBPROFILE_SITE");
                OnVBPROFILE_SITEChanged();
            }
        }
        private global::System.Int32 _VBPROFILE_SITE;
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
                // Written only after the tracker has been told, so the original value can be
                // recorded.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 MACHINE_NUMBER
        {
            get
            {
                return _MACHINE_NUMBER;
            }
            set
            {
                OnMACHINE_NUMBERChanging(value);
                ReportPropertyChanging("MACHINE_NUMBER");
                // Stored as given; this setter does not touch the POINT reference.
                _MACHINE_NUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MACHINE_NUMBER");
                OnMACHINE_NUMBERChanged();
            }
        }
        private global::System.Int32 _MACHINE_NUMBER;
        partial void OnMACHINE_NUMBERChanging(global::System.Int32 value);
        partial void OnMACHINE_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 POINT_NUMBER
        {
            get
            {
                return _POINT_NUMBER;
            }
            set
            {
                OnPOINT_NUMBERChanging(value);
                ReportPropertyChanging("POINT_NUMBER");
                // Last key member of POINT_CHECKED.
                _POINT_NUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("POINT_NUMBER");
                OnPOINT_NUMBERChanged();
            }
        }
        private global::System.Int32 _POINT_NUMBER;
        partial void OnPOINT_NUMBERChanging(global::System.Int32 value);
        partial void OnPOINT_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AL_SEVERITY_RANK
        {
            get
            {
                // Null unless a value was stored or loaded.
                return _AL_SEVERITY_RANK;
            }
            set
            {
                OnAL_SEVERITY_RANKChanging(value);
                ReportPropertyChanging("AL_SEVERITY_RANK");
                // Any Int32 or null is accepted; no range or ranking rule is checked in this
                // class.
                _AL_SEVERITY_RANK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AL_SEVERITY_RANK");
                OnAL_SEVERITY_RANKChanged();
            }
        }
        private Nullable<global::System.Int32> _AL_SEVERITY_RANK;
        partial void OnAL_SEVERITY_RANKChanging(Nullable<global::System.Int32> value);
        partial void OnAL_SEVERITY_RANKChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String INOPERATIVE
        {
            get
            {
                // Returns the stored text, which can be null or empty.
                return _INOPERATIVE;
            }
            set
            {
                OnINOPERATIVEChanging(value);
                ReportPropertyChanging("INOPERATIVE");
                // String rather than bool, so any text is stored exactly as given.
                _INOPERATIVE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("INOPERATIVE");
                OnINOPERATIVEChanged();
            }
        }
        private global::System.String _INOPERATIVE;
        partial void OnINOPERATIVEChanging(global::System.String value);
        partial void OnINOPERATIVEChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "POINT222", "POINT")]
        public POINT POINT
        {
            get
            {
                // Other end of POINT222; it returns null until a POINT is related or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT>("Telveria.Ascent.DAL.POINT222", "POINT").Value;
            }
            // Setting a POINT links the pair; null unlinks it, and the change also shows on
            // POINT.POINT_CHECKED.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT>("Telveria.Ascent.DAL.POINT222", "POINT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<POINT> POINTReference
        {
            get
            {
                // The EntityReference for POINT222 from this side, for Load and IsLoaded checks.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT>("Telveria.Ascent.DAL.POINT222", "POINT");
            }
            set
            {
                // Null is ignored; a non-null reference is taken over through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<POINT>("Telveria.Ascent.DAL.POINT222", "POINT", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
}
