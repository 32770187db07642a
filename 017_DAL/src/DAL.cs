/*
 * Defines SP_NOTE, an Entity Framework object whose identity is the combination of MEAS_LOC_SITE,
 * MEAS_LOC_ID, GMT_EVENT and NOTE_NUMBER, plus optional numeric and text columns and a single
 * reference to a MEAS_EVENT. Every scalar setter runs the same sequence: a partial "Changing"
 * hook, ReportPropertyChanging, validation and storage through StructuralObject.SetValidValue,
 * ReportPropertyChanged, then a partial "Changed" hook. This sequence lets an ObjectContext that
 * tracks the instance record original values and mark the entity modified. The MEAS_EVENT link is
 * not held in a field. Both navigation properties read and write it through the entity's
 * RelationshipManager, under the relationship name "SPNOTE_PARENT277" and the role "MEAS_EVENT".
 */
using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Telveria.Ascent.DAL
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="SP_NOTE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class SP_NOTE : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new SP_NOTE object.
        /// </summary>
        /// <param name="mEAS_LOC_SITE">Initial value of the MEAS_LOC_SITE property.</param>
        /// <param name="mEAS_LOC_ID">Initial value of the MEAS_LOC_ID property.</param>
        /// <param name="gMT_EVENT">Initial value of the GMT_EVENT property.</param>
        /// <param name="nOTE_NUMBER">Initial value of the NOTE_NUMBER property.</param>
        public static SP_NOTE CreateSP_NOTE(global::System.Int32 mEAS_LOC_SITE, global::System.Int32 mEAS_LOC_ID, global::System.String gMT_EVENT, global::System.Int32 nOTE_NUMBER)
        {
            // The factory sets only the four key columns, because those are the values an instance
            // needs before it can be added to a context. The nullable columns keep their defaults
            // of null. GMT_EVENT goes through its setter, so passing null here throws just as a
            // direct assignment would.
            SP_NOTE sP_NOTE = new SP_NOTE();
            sP_NOTE.MEAS_LOC_SITE = mEAS_LOC_SITE;
            sP_NOTE.MEAS_LOC_ID = mEAS_LOC_ID;
            sP_NOTE.GMT_EVENT = gMT_EVENT;
            sP_NOTE.NOTE_NUMBER = nOTE_NUMBER;
            return sP_NOTE;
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
            // Getters return the backing field directly with no hooks or notifications, so reads
            // never affect change tracking.
            get
            {
                return _MEAS_LOC_SITE;
            }
            set
            {
                // The Changing hook runs before ReportPropertyChanging and before the field is
                // overwritten, so an implementation in another part of the partial class can still
                // read the old value or throw to veto the assignment. An unimplemented partial
                // method is removed by the C# compiler, so the call costs nothing.
                OnMEAS_LOC_SITEChanging(value);
                // ReportPropertyChanging must come before the write so the change tracker can
                // capture the original value. Because this is a key column, a context that is
                // already tracking the entity rejects the change, so key values should be set
                // before the entity is attached or added.
                ReportPropertyChanging("MEAS_LOC_SITE");
                // For a non-nullable Int32, SetValidValue returns the value unchanged. Any int,
                // including 0 or a negative number, is accepted.
                _MEAS_LOC_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEAS_LOC_SITE");
                OnMEAS_LOC_SITEChanged();
            }
        }
        /// <summary>
        /// Backing store for the first key column. It defaults to 0 until the factory or the setter
        /// assigns it.
        /// </summary>
        private global::System.Int32 _MEAS_LOC_SITE;
        partial void OnMEAS_LOC_SITEChanging(global::System.Int32 value);
        partial void OnMEAS_LOC_SITEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 MEAS_LOC_ID
        {
            get
            {
                return _MEAS_LOC_ID;
            }
            set
            {
                OnMEAS_LOC_IDChanging(value);
                ReportPropertyChanging("MEAS_LOC_ID");
                // ReportPropertyChanged follows the write so listeners and the tracker see the new
                // value. Dropping either report call would leave the context unaware of the
                // change, and SaveChanges would skip this column.
                _MEAS_LOC_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEAS_LOC_ID");
                OnMEAS_LOC_IDChanged();
            }
        }
        private global::System.Int32 _MEAS_LOC_ID;
        partial void OnMEAS_LOC_IDChanging(global::System.Int32 value);
        partial void OnMEAS_LOC_IDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String GMT_EVENT
        {
            get
            {
                return _GMT_EVENT;
            }
            set
            {
                OnGMT_EVENTChanging(value);
                ReportPropertyChanging("GMT_EVENT");
                // The second argument false makes SetValidValue reject null, which matches
                // IsNullable=false on this key column. Assigning null throws, and the hooks before
                // it have already run, while an empty string is stored as given.
                _GMT_EVENT = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("GMT_EVENT");
                OnGMT_EVENTChanged();
            }
        }
        /// <summary>
        /// The only string member of the composite key, so two notes differing only in letter case
        /// of this value compare as different keys in memory.
        /// </summary>
        private global::System.String _GMT_EVENT;
        partial void OnGMT_EVENTChanging(global::System.String value);
        partial void OnGMT_EVENTChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 NOTE_NUMBER
        {
            get
            {
                return _NOTE_NUMBER;
            }
            set
            {
                OnNOTE_NUMBERChanging(value);
                ReportPropertyChanging("NOTE_NUMBER");
                // NOTE_NUMBER completes the four-part key. Two instances with the same site, ID,
                // event string and number collide when both are attached to one context.
                _NOTE_NUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NOTE_NUMBER");
                OnNOTE_NUMBERChanged();
            }
        }
        private global::System.Int32 _NOTE_NUMBER;
        partial void OnNOTE_NUMBERChanging(global::System.Int32 value);
        partial void OnNOTE_NUMBERChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ORDERING_SEQ
        {
            get
            {
                return _ORDERING_SEQ;
            }
            set
            {
                OnORDERING_SEQChanging(value);
                ReportPropertyChanging("ORDERING_SEQ");
                // Nullable<Int32> passes through SetValidValue unchanged, so null and any integer
                // are stored as given. Here null means no value, not zero.
                _ORDERING_SEQ = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ORDERING_SEQ");
                OnORDERING_SEQChanged();
            }
        }
        private Nullable<global::System.Int32> _ORDERING_SEQ;
        partial void OnORDERING_SEQChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnORDERING_SEQChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> X
        {
            get
            {
                return _X;
            }
            set
            {
                OnXChanging(value);
                ReportPropertyChanging("X");
                // Nullable doubles are stored exactly as passed, so NaN and infinities are not
                // rejected by this setter.
                _X = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("X");
                OnXChanged();
            }
        }
        private Nullable<global::System.Double> _X;
        partial void OnXChanging(global::System.Nullable<global::System.Double> value);
        partial void OnXChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> Y
        {
            get
            {
                return _Y;
            }
            set
            {
                OnYChanging(value);
                ReportPropertyChanging("Y");
                _Y = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Y");
                OnYChanged();
            }
        }
        private Nullable<global::System.Double> _Y;
        partial void OnYChanging(global::System.Nullable<global::System.Double> value);
        partial void OnYChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> RU_X
        {
            get
            {
                return _RU_X;
            }
            set
            {
                OnRU_XChanging(value);
                ReportPropertyChanging("RU_X");
                // RU_X follows the same nullable pattern as the other optional integer columns. No
                // range or relationship to X is enforced on this side.
                _RU_X = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RU_X");
                OnRU_XChanged();
            }
        }
        private Nullable<global::System.Int32> _RU_X;
        partial void OnRU_XChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnRU_XChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> RU_Y
        {
            get
            {
                return _RU_Y;
            }
            set
            {
                OnRU_YChanging(value);
                ReportPropertyChanging("RU_Y");
                _RU_Y = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RU_Y");
                OnRU_YChanged();
            }
        }
        private Nullable<global::System.Int32> _RU_Y;
        partial void OnRU_YChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnRU_YChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> DX
        {
            get
            {
                return _DX;
            }
            set
            {
                OnDXChanging(value);
                ReportPropertyChanging("DX");
                _DX = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DX");
                OnDXChanged();
            }
        }
        private Nullable<global::System.Int32> _DX;
        partial void OnDXChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnDXChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> DY
        {
            get
            {
                return _DY;
            }
            set
            {
                OnDYChanging(value);
                ReportPropertyChanging("DY");
                _DY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DY");
                OnDYChanged();
            }
        }
        private Nullable<global::System.Int32> _DY;
        partial void OnDYChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnDYChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String TEXT
        {
            get
            {
                return _TEXT;
            }
            set
            {
                OnTEXTChanging(value);
                ReportPropertyChanging("TEXT");
                // The argument true lets SetValidValue accept null, so TEXT may be cleared. Null
                // and an empty string stay distinct values.
                _TEXT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TEXT");
                OnTEXTChanged();
            }
        }
        private global::System.String _TEXT;
        partial void OnTEXTChanging(global::System.String value);
        partial void OnTEXTChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ASSOC_TABLE
        {
            get
            {
                return _ASSOC_TABLE;
            }
            set
            {
                OnASSOC_TABLEChanging(value);
                ReportPropertyChanging("ASSOC_TABLE");
                // ASSOC_TABLE and ASSOC_KEYS are free text with no checks here. Null is allowed
                // and stored as null.
                _ASSOC_TABLE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ASSOC_TABLE");
                OnASSOC_TABLEChanged();
            }
        }
        private global::System.String _ASSOC_TABLE;
        partial void OnASSOC_TABLEChanging(global::System.String value);
        partial void OnASSOC_TABLEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ASSOC_KEYS
        {
            get
            {
                return _ASSOC_KEYS;
            }
            set
            {
                OnASSOC_KEYSChanging(value);
                ReportPropertyChanging("ASSOC_KEYS");
                _ASSOC_KEYS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ASSOC_KEYS");
                OnASSOC_KEYSChanged();
            }
        }
        private global::System.String _ASSOC_KEYS;
        partial void OnASSOC_KEYSChanging(global::System.String value);
        partial void OnASSOC_KEYSChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "SPNOTE_PARENT277", "MEAS_EVENT")]
        public MEAS_EVENT MEAS_EVENT
        {
            // XmlIgnore and SoapIgnore keep XML and SOAP serializers from following this
            // reference. DataMember still includes it for the data contract serializer, where
            // IsReference=true on the class preserves shared or circular object references.
            get
            {
                // Returns the Value of the EntityReference for this relationship. It is null when
                // no MEAS_EVENT is related, and also when the related entity has not been loaded
                // into the context. Read MEAS_EVENTReference and call Load, or include the
                // relation in the query, when the parent is needed.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_EVENT>("Telveria.Ascent.DAL.SPNOTE_PARENT277", "MEAS_EVENT").Value;
            }
            // Assigning through Value makes the RelationshipManager add or replace the single
            // related MEAS_EVENT. Assigning null removes the link. When the entity is tracked, the
            // change is recorded as a relationship change rather than as a scalar property change.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_EVENT>("Telveria.Ascent.DAL.SPNOTE_PARENT277", "MEAS_EVENT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MEAS_EVENT> MEAS_EVENTReference
        {
            get
            {
                // Exposes the EntityReference object itself, which offers IsLoaded, Load and
                // EntityKey for the parent without materializing it. Browsable(false) hides it
                // from designer property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_EVENT>("Telveria.Ascent.DAL.SPNOTE_PARENT277", "MEAS_EVENT");
            }
            set
            {
                // A null assignment is ignored, so the existing reference object stays in place. A
                // non-null value is installed by InitializeRelatedReference, which is how a
                // deserialized EntityReference gets attached back to this entity's
                // RelationshipManager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MEAS_EVENT>("Telveria.Ascent.DAL.SPNOTE_PARENT277", "MEAS_EVENT", value);
                }
            }
        }

        #endregion
    }
    #endregion
}
#pragma warning restore 1591
