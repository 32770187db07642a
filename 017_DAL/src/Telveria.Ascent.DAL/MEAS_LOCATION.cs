/*
 * Maps one measurement-location row to an Entity Framework EntityObject so an ObjectContext can
 * track, load and save it. Two integer key properties identify the row, and the static factory
 * sets only those two, leaving every other scalar null. Each scalar setter reports the change to
 * the tracker before and after storing the value, which is how the context learns what to write on
 * save. Navigation properties keep no fields of their own; they look up references and collections
 * in the entity's RelationshipManager by association and role name, so those strings must match
 * the model. Data-contract attributes let the entity and its related objects pass through
 * DataContractSerializer, while XML and SOAP serializers skip the navigation members.
 */
using System;
using System.Data.Objects;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.EntityClient;
using System.Data.Objects.DataClasses;
using System.ComponentModel;

namespace Telveria.Ascent.DAL
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="MEAS_LOCATION")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class MEAS_LOCATION : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MEAS_LOCATION object.
        /// </summary>
        /// <param name="mEAS_LOC_SITE">Initial value of the MEAS_LOC_SITE property.</param>
        /// <param name="mEAS_LOC_ID">Initial value of the MEAS_LOC_ID property.</param>
        public static MEAS_LOCATION CreateMEAS_LOCATION(global::System.Int32 mEAS_LOC_SITE, global::System.Int32 mEAS_LOC_ID)
        {
            // The new object is detached, so no context tracks it yet and nothing records the key
            // assignments below as modifications. For example, CreateMEAS_LOCATION(3, 120) yields
            // an entity keyed by site 3 and ID 120, whose nullable numbers, strings and byte
            // arrays are all null.
            MEAS_LOCATION mEAS_LOCATION = new MEAS_LOCATION();
            // Both key parts go through the public properties, so they take the same
            // change-reporting path as any later edit.
            mEAS_LOCATION.MEAS_LOC_SITE = mEAS_LOC_SITE;
            mEAS_LOCATION.MEAS_LOC_ID = mEAS_LOC_ID;
            // The caller must still add the result to a context, for example with AddObject on an
            // ObjectContext or ObjectSet, before SaveChanges will insert it.
            return mEAS_LOCATION;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 MEAS_LOC_SITE
        {
            // Scalar reads return the backing field directly and do no loading or conversion.
            get
            {
                return _MEAS_LOC_SITE;
            }
            // This is a key member, so once the entity is tracked in any state other than Added,
            // the tracker throws during the ReportPropertyChanging call. A loaded row cannot have
            // its key edited in place.
            set
            {
                // ReportPropertyChanging must run before the field is overwritten so the tracker
                // can capture the value being replaced as the original.
                this.ReportPropertyChanging("MEAS_LOC_SITE");
                // For a non-nullable Int32, SetValidValue hands the value back unchanged; the call
                // keeps every setter on the same validation path.
                _MEAS_LOC_SITE = StructuralObject.SetValidValue(value);
                // ReportPropertyChanged marks the member modified in its state entry and raises
                // PropertyChanged for bound UI. It has to follow the matching Changing call for
                // the same member name.
                this.ReportPropertyChanged("MEAS_LOC_SITE");
            }
        }
        /// <summary>
        /// Holds the first key part and is 0 until the factory, a caller or a materializing query
        /// sets it.
        /// </summary>
        private global::System.Int32 _MEAS_LOC_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 MEAS_LOC_ID
        {
            // Reads the second key part straight from its field.
            get
            {
                return _MEAS_LOC_ID;
            }
            // The same key rule applies here. The pair together, not either part alone, forms the
            // EntityKey, so site 1 with ID 5 and site 2 with ID 5 are different rows.
            set
            {
                // The member name passed here must match the property name exactly, or the tracker
                // cannot find the member.
                this.ReportPropertyChanging("MEAS_LOC_ID");
                _MEAS_LOC_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_ID");
            }
        }
        /// <summary>
        /// Holds the second key part and, like the first, defaults to 0.
        /// </summary>
        private global::System.Int32 _MEAS_LOC_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ML_DB_SITE
        {
            // Nullable columns surface as Nullable<int>, so callers must check HasValue; null
            // means the column holds no value.
            get
            {
                return _ML_DB_SITE;
            }
            set
            {
                // The tracker is told before the value changes, as with the key members, but this
                // column is not part of the key, so edits on tracked rows are allowed.
                this.ReportPropertyChanging("ML_DB_SITE");
                // SetValidValue passes nullable value types through unchanged, null included.
                _ML_DB_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ML_DB_SITE");
            }
        }
        /// <summary>
        /// Backing field; null until a value is assigned or loaded.
        /// </summary>
        private Nullable<global::System.Int32> _ML_DB_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ML_DB_ID
        {
            // Nullable like ML_DB_SITE; a read gives null when the column is empty.
            get
            {
                return _ML_DB_ID;
            }
            set
            {
                // The Changing, assign, Changed order is the same for every scalar here; keep it
                // when adding members.
                this.ReportPropertyChanging("ML_DB_ID");
                _ML_DB_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ML_DB_ID");
            }
        }
        /// <summary>
        /// Backing field for ML_DB_ID.
        /// </summary>
        private Nullable<global::System.Int32> _ML_DB_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SEQ_NO
        {
            // Returns the stored sequence value, or null when none is stored; nothing here
            // renumbers or checks ordering.
            get
            {
                return _SEQ_NO;
            }
            set
            {
                this.ReportPropertyChanging("SEQ_NO");
                // Any Int32 or null is accepted; no range or uniqueness check happens in this
                // class.
                _SEQ_NO = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SEQ_NO");
            }
        }
        /// <summary>
        /// Backing field for SEQ_NO.
        /// </summary>
        private Nullable<global::System.Int32> _SEQ_NO;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ML_TYPE_CODE
        {
            // Plain nullable integer; the class attaches no meaning or allowed set to the code.
            get
            {
                return _ML_TYPE_CODE;
            }
            set
            {
                this.ReportPropertyChanging("ML_TYPE_CODE");
                // The value is stored as given; validation against a list of codes, if any, is not
                // done here.
                _ML_TYPE_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ML_TYPE_CODE");
            }
        }
        /// <summary>
        /// Backing field for ML_TYPE_CODE.
        /// </summary>
        private Nullable<global::System.Int32> _ML_TYPE_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String SEGMENT_OR_ASSET
        {
            // Strings are returned as stored, null included.
            get
            {
                return _SEGMENT_OR_ASSET;
            }
            set
            {
                this.ReportPropertyChanging("SEGMENT_OR_ASSET");
                // The second argument, true, tells SetValidValue that null is allowed; with false
                // a null would throw a ConstraintException, so it must stay true while the column
                // is nullable in the model. No length limit is checked here.
                _SEGMENT_OR_ASSET = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SEGMENT_OR_ASSET");
            }
        }
        /// <summary>
        /// Backing field for SEGMENT_OR_ASSET.
        /// </summary>
        private global::System.String _SEGMENT_OR_ASSET;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SEGMENT_SITE
        {
            // Nullable integer read straight from its field.
            get
            {
                return _SEGMENT_SITE;
            }
            set
            {
                this.ReportPropertyChanging("SEGMENT_SITE");
                // Null and any Int32 pass through unchanged.
                _SEGMENT_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SEGMENT_SITE");
            }
        }
        /// <summary>
        /// Backing field for SEGMENT_SITE.
        /// </summary>
        private Nullable<global::System.Int32> _SEGMENT_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SEGMENT_ID
        {
            // Nullable integer read straight from its field.
            get
            {
                return _SEGMENT_ID;
            }
            set
            {
                this.ReportPropertyChanging("SEGMENT_ID");
                // Stored as given; nothing here links this value to the SEGMENT_SITE value or
                // checks that both are set together.
                _SEGMENT_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SEGMENT_ID");
            }
        }
        /// <summary>
        /// Backing field for SEGMENT_ID.
        /// </summary>
        private Nullable<global::System.Int32> _SEGMENT_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ASSET_ORG_SITE
        {
            // Nullable integer read straight from its field.
            get
            {
                return _ASSET_ORG_SITE;
            }
            set
            {
                this.ReportPropertyChanging("ASSET_ORG_SITE");
                // Stored as given; this class does not check it against ASSET_ID.
                _ASSET_ORG_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ASSET_ORG_SITE");
            }
        }
        /// <summary>
        /// Backing field for ASSET_ORG_SITE.
        /// </summary>
        private Nullable<global::System.Int32> _ASSET_ORG_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ASSET_ID
        {
            // Nullable integer read straight from its field.
            get
            {
                return _ASSET_ID;
            }
            set
            {
                this.ReportPropertyChanging("ASSET_ID");
                // Null and any Int32 pass through unchanged.
                _ASSET_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ASSET_ID");
            }
        }
        /// <summary>
        /// Backing field for ASSET_ID.
        /// </summary>
        private Nullable<global::System.Int32> _ASSET_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MIM_LOC_SEQ
        {
            // Nullable integer read straight from its field.
            get
            {
                return _MIM_LOC_SEQ;
            }
            set
            {
                this.ReportPropertyChanging("MIM_LOC_SEQ");
                // Stored as given, with no range check.
                _MIM_LOC_SEQ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MIM_LOC_SEQ");
            }
        }
        /// <summary>
        /// Backing field for MIM_LOC_SEQ.
        /// </summary>
        private Nullable<global::System.Int32> _MIM_LOC_SEQ;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String MOTION_DIRECTION
        {
            // Returns the stored text, or null.
            get
            {
                return _MOTION_DIRECTION;
            }
            set
            {
                this.ReportPropertyChanging("MOTION_DIRECTION");
                // Null is allowed, and no check on content or allowed values is made.
                _MOTION_DIRECTION = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MOTION_DIRECTION");
            }
        }
        /// <summary>
        /// Backing field for MOTION_DIRECTION.
        /// </summary>
        private global::System.String _MOTION_DIRECTION;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String MIM_USER_PREFIX
        {
            // Returns the stored text, or null.
            get
            {
                return _MIM_USER_PREFIX;
            }
            set
            {
                this.ReportPropertyChanging("MIM_USER_PREFIX");
                // Null is allowed, as for the other string columns.
                _MIM_USER_PREFIX = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MIM_USER_PREFIX");
            }
        }
        /// <summary>
        /// Backing field for MIM_USER_PREFIX.
        /// </summary>
        private global::System.String _MIM_USER_PREFIX;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String USER_TAG_IDENT
        {
            // Returns the stored text, or null.
            get
            {
                return _USER_TAG_IDENT;
            }
            set
            {
                this.ReportPropertyChanging("USER_TAG_IDENT");
                // Null is allowed, and the text is stored without trimming or case changes.
                _USER_TAG_IDENT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("USER_TAG_IDENT");
            }
        }
        /// <summary>
        /// Backing field for USER_TAG_IDENT.
        /// </summary>
        private global::System.String _USER_TAG_IDENT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String BARCODE
        {
            // Returns the stored text, or null.
            get
            {
                return _BARCODE;
            }
            set
            {
                this.ReportPropertyChanging("BARCODE");
                // Null is allowed; this class does not check format or uniqueness.
                _BARCODE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("BARCODE");
            }
        }
        /// <summary>
        /// Backing field for BARCODE.
        /// </summary>
        private global::System.String _BARCODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String NAME
        {
            // Returns the stored text, or null.
            get
            {
                return _NAME;
            }
            set
            {
                this.ReportPropertyChanging("NAME");
                // Null is allowed, and empty text is stored as empty, not converted to null.
                _NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
            }
        }
        /// <summary>
        /// Backing field for NAME.
        /// </summary>
        private global::System.String _NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Byte[] IMAGE
        {
            // Byte arrays are read through GetValidValue rather than straight from the field.
            // Changes made inside an array never pass through the setter, so the tracker would not
            // see them; to record a change, assign a new array.
            get
            {
                return StructuralObject.GetValidValue(_IMAGE);
            }
            set
            {
                this.ReportPropertyChanging("IMAGE");
                // Null is allowed here, so the image is cleared by assigning null.
                _IMAGE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("IMAGE");
            }
        }
        /// <summary>
        /// Backing field for IMAGE.
        /// </summary>
        private global::System.Byte[] _IMAGE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String GMT_EVENT_MEAS_DUE
        {
            // The value is kept as a string, not a DateTime, and is returned exactly as stored.
            get
            {
                return _GMT_EVENT_MEAS_DUE;
            }
            set
            {
                this.ReportPropertyChanging("GMT_EVENT_MEAS_DUE");
                // No parsing or format check happens here, so any text the caller assigns is saved
                // as is.
                _GMT_EVENT_MEAS_DUE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("GMT_EVENT_MEAS_DUE");
            }
        }
        /// <summary>
        /// Backing field for GMT_EVENT_MEAS_DUE.
        /// </summary>
        private global::System.String _GMT_EVENT_MEAS_DUE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MEAS_INTERVAL_DAYS
        {
            // Nullable integer; null means no interval is stored.
            get
            {
                return _MEAS_INTERVAL_DAYS;
            }
            set
            {
                this.ReportPropertyChanging("MEAS_INTERVAL_DAYS");
                // Zero and negative values are accepted as well; nothing here enforces a positive
                // interval.
                _MEAS_INTERVAL_DAYS = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_INTERVAL_DAYS");
            }
        }
        /// <summary>
        /// Backing field for MEAS_INTERVAL_DAYS.
        /// </summary>
        private Nullable<global::System.Int32> _MEAS_INTERVAL_DAYS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ONLINE_TACH_ID
        {
            // Nullable integer read straight from its field.
            get
            {
                return _ONLINE_TACH_ID;
            }
            set
            {
                this.ReportPropertyChanging("ONLINE_TACH_ID");
                // Stored as given; no link to the ONLINE_CHANNEL navigation property is kept in
                // sync here.
                _ONLINE_TACH_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ONLINE_TACH_ID");
            }
        }
        /// <summary>
        /// Backing field for ONLINE_TACH_ID.
        /// </summary>
        private Nullable<global::System.Int32> _ONLINE_TACH_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> LED_SET
        {
            // This is a short column. Values outside -32768 to 32767 need an explicit cast to be
            // assigned, and an unchecked cast wraps, so (short)40000 becomes -25536.
            get
            {
                return _LED_SET;
            }
            set
            {
                this.ReportPropertyChanging("LED_SET");
                // Null and any Int16 pass through unchanged.
                _LED_SET = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LED_SET");
            }
        }
        /// <summary>
        /// Backing field for LED_SET.
        /// </summary>
        private Nullable<global::System.Int16> _LED_SET;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TRIAX_AXIS_ID
        {
            // Another short column, with the same Int16 range as LED_SET.
            get
            {
                return _TRIAX_AXIS_ID;
            }
            set
            {
                this.ReportPropertyChanging("TRIAX_AXIS_ID");
                // Stored as given; nothing here ties it to the TR_AXIS_DIR_TYPE reference.
                _TRIAX_AXIS_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TRIAX_AXIS_ID");
            }
        }
        /// <summary>
        /// Backing field for TRIAX_AXIS_ID.
        /// </summary>
        private Nullable<global::System.Int16> _TRIAX_AXIS_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Byte[] XMLFIELD
        {
            // Read through GetValidValue like IMAGE. The content stays raw bytes, and any text
            // decoding is left to the caller.
            get
            {
                return StructuralObject.GetValidValue(_XMLFIELD);
            }
            set
            {
                this.ReportPropertyChanging("XMLFIELD");
                // Null is allowed. Assign a new array to record a change, since edits inside the
                // old array are not reported.
                _XMLFIELD = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("XMLFIELD");
            }
        }
        /// <summary>
        /// Backing field for XMLFIELD.
        /// </summary>
        private global::System.Byte[] _XMLFIELD;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MASTER_SLAVE_TYPE
        {
            // Nullable integer read straight from its field.
            get
            {
                return _MASTER_SLAVE_TYPE;
            }
            set
            {
                this.ReportPropertyChanging("MASTER_SLAVE_TYPE");
                // Stored as given, without checking it against a set of known values.
                _MASTER_SLAVE_TYPE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MASTER_SLAVE_TYPE");
            }
        }
        /// <summary>
        /// Backing field for MASTER_SLAVE_TYPE.
        /// </summary>
        private Nullable<global::System.Int32> _MASTER_SLAVE_TYPE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String MASTER_ID
        {
            // This one is a string, unlike the other identifier-like columns, and is returned as
            // stored.
            get
            {
                return _MASTER_ID;
            }
            set
            {
                this.ReportPropertyChanging("MASTER_ID");
                // Null is allowed, and no format check is made.
                _MASTER_ID = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MASTER_ID");
            }
        }
        /// <summary>
        /// Backing field for MASTER_ID.
        /// </summary>
        private global::System.String _MASTER_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SID
        {
            // Nullable integer read straight from its field.
            get
            {
                return _SID;
            }
            set
            {
                this.ReportPropertyChanging("SID");
                // Null and any Int32 pass through unchanged.
                _SID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SID");
            }
        }
        /// <summary>
        /// Backing field for SID, the last scalar column.
        /// </summary>
        private Nullable<global::System.Int32> _SID;
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_MLICON_IMAGE167", "MASTER_ENTITY_IMAGES")]
        public MASTER_ENTITY_IMAGES MASTER_ENTITY_IMAGES
        {
            // Each read resolves the reference again from the RelationshipManager using the
            // association's full name and the target role. Nothing is cached in this class, so
            // both strings must match the model exactly or the lookup fails.
            get
            {
                // Returns whatever end the reference currently holds. With lazy loading off, that
                // is null until the related row is loaded, for example by calling Load on
                // MASTER_ENTITY_IMAGESReference or using Include in the query.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_MLICON_IMAGE167", "MASTER_ENTITY_IMAGES").Value;
            }
            // Assigning sets the reference's Value, which adds or replaces the relationship and
            // fixes up the other end when both entities are tracked; assigning null removes it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_MLICON_IMAGE167", "MASTER_ENTITY_IMAGES").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<MASTER_ENTITY_IMAGES> MASTER_ENTITY_IMAGESReference
        {
            // Exposes the EntityReference itself, so callers can call Load, check IsLoaded or read
            // EntityKey without fetching the related entity.
            get
            {
                // Uses the same association and role strings as the MASTER_ENTITY_IMAGES property,
                // so both members act on one relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_MLICON_IMAGE167", "MASTER_ENTITY_IMAGES");
            }
            // A null assignment is ignored here rather than clearing the relationship; to clear
            // it, set MASTER_ENTITY_IMAGES to null.
            set
            {
                // DataContractSerializer sets DataMember properties during deserialization, and
                // this setter routes such a reference into the relationship manager through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_MLICON_IMAGE167", "MASTER_ENTITY_IMAGES", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_MLIMAGE_IMAGE166", "MASTER_ENTITY_IMAGES")]
        public MASTER_ENTITY_IMAGES MASTER_ENTITY_IMAGES1
        {
            // This points to the same target type as MASTER_ENTITY_IMAGES but through a different
            // association, so the two can refer to different rows; using the wrong one reads or
            // writes the other relationship.
            get
            {
                // May be null when the related row has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_MLIMAGE_IMAGE166", "MASTER_ENTITY_IMAGES").Value;
            }
            // Changes only the FK_MLIMAGE_IMAGE166 relationship and leaves the other image
            // reference untouched.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_MLIMAGE_IMAGE166", "MASTER_ENTITY_IMAGES").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<MASTER_ENTITY_IMAGES> MASTER_ENTITY_IMAGES1Reference
        {
            // Exposes the reference object itself, for Load, IsLoaded or EntityKey.
            get
            {
                // Must keep the same relationship and role strings as MASTER_ENTITY_IMAGES1.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_MLIMAGE_IMAGE166", "MASTER_ENTITY_IMAGES");
            }
            // Null is ignored, as for the other reference setters.
            set
            {
                // A non-null reference, such as one from deserialization, is attached through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_MLIMAGE_IMAGE166", "MASTER_ENTITY_IMAGES", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "IFFAIL_FK_ME_SE153", "MEAS_EVENT")]
        public EntityCollection<MEAS_EVENT> MEAS_EVENT
        {
            // Returns an EntityCollection owned by the relationship manager. Adding or removing
            // items changes relationships that SaveChanges persists, and an empty collection may
            // only mean the related rows are not loaded yet.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MEAS_EVENT>("Telveria.Ascent.DAL.IFFAIL_FK_ME_SE153", "MEAS_EVENT");
            }
            // Null is ignored, so this setter cannot be used to empty the collection; remove items
            // from the collection instead.
            set
            {
                // A non-null collection, such as one produced by deserialization, is attached as a
                // whole through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MEAS_EVENT>("Telveria.Ascent.DAL.IFFAIL_FK_ME_SE153", "MEAS_EVENT", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_ONLINE_CHANNEL164", "ONLINE_CHANNEL")]
        public ONLINE_CHANNEL ONLINE_CHANNEL
        {
            // Single-valued end, so this is a reference rather than a collection.
            get
            {
                // May be null until the related channel is loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ONLINE_CHANNEL>("Telveria.Ascent.DAL.FK_ONLINE_CHANNEL164", "ONLINE_CHANNEL").Value;
            }
            // Assigning replaces the channel relationship, and null removes it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ONLINE_CHANNEL>("Telveria.Ascent.DAL.FK_ONLINE_CHANNEL164", "ONLINE_CHANNEL").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<ONLINE_CHANNEL> ONLINE_CHANNELReference
        {
            // Exposes the reference object for explicit loading or for reading the related key.
            get
            {
                // Uses the same strings as ONLINE_CHANNEL.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ONLINE_CHANNEL>("Telveria.Ascent.DAL.FK_ONLINE_CHANNEL164", "ONLINE_CHANNEL");
            }
            // Null is ignored rather than treated as clearing.
            set
            {
                // Routes a deserialized reference into the relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ONLINE_CHANNEL>("Telveria.Ascent.DAL.FK_ONLINE_CHANNEL164", "ONLINE_CHANNEL", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_VB165", "VB")]
        public VB VB
        {
            // Single-valued end whose related type is named VB.
            get
            {
                // May be null until the related entity is loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.FK_VB165", "VB").Value;
            }
            // Assigning replaces the relationship, and null removes it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.FK_VB165", "VB").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<VB> VBReference
        {
            // Exposes the reference object for Load, IsLoaded or EntityKey.
            get
            {
                // Uses the same strings as the VB property.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.FK_VB165", "VB");
            }
            // Null is ignored.
            set
            {
                // Attaches a non-null reference, for example after deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<VB>("Telveria.Ascent.DAL.FK_VB165", "VB", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "IFFAIL_PARENT_SE176", "MLOC_ALARM_ENV")]
        public EntityCollection<MLOC_ALARM_ENV> MLOC_ALARM_ENV
        {
            // Many-valued end, so the property returns an EntityCollection.
            get
            {
                // The collection is live, so edits to it are tracked as relationship changes, and
                // it may be empty until the related rows are loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MLOC_ALARM_ENV>("Telveria.Ascent.DAL.IFFAIL_PARENT_SE176", "MLOC_ALARM_ENV");
            }
            // Null is ignored; to empty the collection, remove items from it.
            set
            {
                // Attaches a whole collection, for example after deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MLOC_ALARM_ENV>("Telveria.Ascent.DAL.IFFAIL_PARENT_SE176", "MLOC_ALARM_ENV", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "MEAS_LOCATION169", "MEAS_LOCATION_CHECKED")]
        public MEAS_LOCATION_CHECKED MEAS_LOCATION_CHECKED
        {
            // Single-valued end, returned as a reference to one related entity.
            get
            {
                // May be null until the related row is loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_LOCATION_CHECKED>("Telveria.Ascent.DAL.MEAS_LOCATION169", "MEAS_LOCATION_CHECKED").Value;
            }
            // Assigning replaces the relationship, and null removes it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_LOCATION_CHECKED>("Telveria.Ascent.DAL.MEAS_LOCATION169", "MEAS_LOCATION_CHECKED").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<MEAS_LOCATION_CHECKED> MEAS_LOCATION_CHECKEDReference
        {
            // Exposes the reference object for explicit loading.
            get
            {
                // Uses the same strings as the MEAS_LOCATION_CHECKED property.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_LOCATION_CHECKED>("Telveria.Ascent.DAL.MEAS_LOCATION169", "MEAS_LOCATION_CHECKED");
            }
            // Null is ignored.
            set
            {
                // Attaches a non-null reference through the relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MEAS_LOCATION_CHECKED>("Telveria.Ascent.DAL.MEAS_LOCATION169", "MEAS_LOCATION_CHECKED", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "MEAS_LOCATION249", "SCHEDULE_ENTRY")]
        public EntityCollection<SCHEDULE_ENTRY> SCHEDULE_ENTRY
        {
            // Many-valued end holding related SCHEDULE_ENTRY rows.
            get
            {
                // Live collection; adding or removing items is saved as relationship changes.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.MEAS_LOCATION249", "SCHEDULE_ENTRY");
            }
            // Null is ignored.
            set
            {
                // Attaches a whole collection, for example after deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.MEAS_LOCATION249", "SCHEDULE_ENTRY", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "MLR_PARENT171", "MEAS_LOCATION_REM")]
        public EntityCollection<MEAS_LOCATION_REM> MEAS_LOCATION_REM
        {
            // Many-valued end holding related MEAS_LOCATION_REM rows.
            get
            {
                // Live collection, which may be empty until the related rows are loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MEAS_LOCATION_REM>("Telveria.Ascent.DAL.MLR_PARENT171", "MEAS_LOCATION_REM");
            }
            // Null is ignored.
            set
            {
                // Attaches a whole collection through the relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MEAS_LOCATION_REM>("Telveria.Ascent.DAL.MLR_PARENT171", "MEAS_LOCATION_REM", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "ML_PARENT163", "POINT")]
        public POINT POINT
        {
            // Single-valued end pointing to one POINT.
            get
            {
                // May be null until the related POINT is loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT>("Telveria.Ascent.DAL.ML_PARENT163", "POINT").Value;
            }
            // Assigning replaces the relationship, and null removes it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT>("Telveria.Ascent.DAL.ML_PARENT163", "POINT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<POINT> POINTReference
        {
            // Exposes the reference object, so the related key can be read without loading the
            // POINT.
            get
            {
                // Uses the same strings as the POINT property.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT>("Telveria.Ascent.DAL.ML_PARENT163", "POINT");
            }
            // Null is ignored.
            set
            {
                // Attaches a non-null reference, for example after deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<POINT>("Telveria.Ascent.DAL.ML_PARENT163", "POINT", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "TR_AXIS_DIR_TYPE162", "TR_AXIS_DIR_TYPE")]
        public TR_AXIS_DIR_TYPE TR_AXIS_DIR_TYPE
        {
            // Single-valued end pointing to one TR_AXIS_DIR_TYPE.
            get
            {
                // May be null until the related row is loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TR_AXIS_DIR_TYPE>("Telveria.Ascent.DAL.TR_AXIS_DIR_TYPE162", "TR_AXIS_DIR_TYPE").Value;
            }
            // Assigning replaces the relationship, and null removes it; the TRIAX_AXIS_ID column
            // is not updated here.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TR_AXIS_DIR_TYPE>("Telveria.Ascent.DAL.TR_AXIS_DIR_TYPE162", "TR_AXIS_DIR_TYPE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<TR_AXIS_DIR_TYPE> TR_AXIS_DIR_TYPEReference
        {
            // Exposes the reference object for Load, IsLoaded or EntityKey.
            get
            {
                // Uses the same strings as the TR_AXIS_DIR_TYPE property.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TR_AXIS_DIR_TYPE>("Telveria.Ascent.DAL.TR_AXIS_DIR_TYPE162", "TR_AXIS_DIR_TYPE");
            }
            // Null is ignored rather than treated as clearing.
            set
            {
                // Attaches a non-null reference through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TR_AXIS_DIR_TYPE>("Telveria.Ascent.DAL.TR_AXIS_DIR_TYPE162", "TR_AXIS_DIR_TYPE", value);
                }
            }
        }
        #endregion
    }

    #endregion
    
}
