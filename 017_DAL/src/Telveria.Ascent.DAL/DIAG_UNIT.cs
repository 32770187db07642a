/*
 * Maps one DIAG_UNIT entity of the Telveria.Ascent.DAL model onto an Entity Framework
 * EntityObject. It has a five-int composite key, nullable scalar settings, and navigation to
 * related equipment, point, diagnosis and schedule entities. Each scalar setter runs the same
 * fixed sequence: a Changing hook, a tracker notification, validation and storage in the backing
 * field, a changed notification, then a Changed hook. Navigation properties keep no fields of
 * their own; each reads and writes through the RelationshipManager by a relationship name and role
 * that must match the model's association. CreateDIAG_UNIT builds an instance with only the key
 * filled in, and the serialization attributes decide which members each serializer carries.
 */
namespace Telveria.Ascent.DAL
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityType(NamespaceName="Telveria.Ascent.DAL", Name="DIAG_UNIT")]
    [DataContract(IsReference=true)]
    [Serializable]
    public partial class DIAG_UNIT : EntityObject
    {
        /// <summary>
        /// Builds a new entity with just the five key members set, since those are the only
        /// non-nullable columns; everything else stays null and every navigation starts empty. For
        /// example, CreateDIAG_UNIT(1, 2, 3, 4, 5) yields VBPROFILE_SITE 1, VBPROFILE_ID 2,
        /// MACHINE_NUMBER 3, POINT_NUMBER 4 and DIAG_UNIT_ID 5, with NAME, COMMENT and the rest
        /// null. The object is not attached to any context, so it must still be added to one before
        /// it is saved.
        /// </summary>
        public static DIAG_UNIT CreateDIAG_UNIT(int vBPROFILE_SITE, int vBPROFILE_ID, int mACHINE_NUMBER, int pOINT_NUMBER, int dIAG_UNIT_ID)
        {
            // The object initializer goes through the public setters rather than the fields, so
            // each Changing and Changed hook fires here too, once per key member and in argument
            // order.
            return new DIAG_UNIT { VBPROFILE_SITE = vBPROFILE_SITE, VBPROFILE_ID = vBPROFILE_ID, MACHINE_NUMBER = mACHINE_NUMBER, POINT_NUMBER = pOINT_NUMBER, DIAG_UNIT_ID = dIAG_UNIT_ID };
        }

        /// <summary>
        /// First of five members flagged EntityKeyProperty, which together form the entity's
        /// identity; two instances with equal values in all five are the same row to the context.
        /// Once the entity is tracked in a state other than Added, the context rejects changes to
        /// any key member, so keys should be set before attaching.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
        public int VBPROFILE_SITE
        {
            get
            {
                return this._VBPROFILE_SITE;
            }
            // The order of the five steps matters: the Changing hook sees the incoming value while
            // the field still holds the old one, and the tracker must be told before the field
            // changes so it can record the original value for the update.
            set
            {
                // Runs before any state changes, so a hook here can inspect or reject the value by
                // throwing, leaving the field and the tracker untouched.
                this.OnVBPROFILE_SITEChanging(value);
                this.ReportPropertyChanging("VBPROFILE_SITE");
                // For an int, SetValidValue has no null case to check, so the value is stored as
                // given.
                this._VBPROFILE_SITE = StructuralObject.SetValidValue(value);
                // Pairs with the ReportPropertyChanging call above; the tracker marks the member
                // modified and raises PropertyChanged for bound listeners. Skipping either half
                // leaves the tracker out of step with the field.
                this.ReportPropertyChanged("VBPROFILE_SITE");
                this.OnVBPROFILE_SITEChanged();
            }
        }
        /// <summary>
        /// Backing store read directly by the getter; writing it without going through the setter
        /// bypasses change tracking, so the change would not be saved.
        /// </summary>
        private int _VBPROFILE_SITE;
        /// <summary>
        /// Partial hooks with no body in this declaration; if no implementing declaration exists
        /// the calls to them have no effect, so the setter then reduces to notification and
        /// storage.
        /// </summary>
        partial void OnVBPROFILE_SITEChanging(int value);
        partial void OnVBPROFILE_SITEChanged();

        /// <summary>
        /// Second key member; it follows the same Changing, report, store, report, Changed sequence
        /// as VBPROFILE_SITE.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
        public int VBPROFILE_ID
        {
            get
            {
                return this._VBPROFILE_ID;
            }
            set
            {
                this.OnVBPROFILE_IDChanging(value);
                this.ReportPropertyChanging("VBPROFILE_ID");
                this._VBPROFILE_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VBPROFILE_ID");
                this.OnVBPROFILE_IDChanged();
            }
        }
        private int _VBPROFILE_ID;
        partial void OnVBPROFILE_IDChanging(int value);
        partial void OnVBPROFILE_IDChanged();

        /// <summary>
        /// Third key member; like the other key ints it is non-nullable, so it defaults to 0 unless
        /// CreateDIAG_UNIT or a setter assigns it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
        public int MACHINE_NUMBER
        {
            get
            {
                return this._MACHINE_NUMBER;
            }
            set
            {
                this.OnMACHINE_NUMBERChanging(value);
                this.ReportPropertyChanging("MACHINE_NUMBER");
                this._MACHINE_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MACHINE_NUMBER");
                this.OnMACHINE_NUMBERChanged();
            }
        }
        private int _MACHINE_NUMBER;
        partial void OnMACHINE_NUMBERChanging(int value);
        partial void OnMACHINE_NUMBERChanged();

        /// <summary>
        /// Fourth key member, set through the same notified path as the others.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
        public int POINT_NUMBER
        {
            get
            {
                return this._POINT_NUMBER;
            }
            set
            {
                this.OnPOINT_NUMBERChanging(value);
                this.ReportPropertyChanging("POINT_NUMBER");
                this._POINT_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("POINT_NUMBER");
                this.OnPOINT_NUMBERChanged();
            }
        }
        private int _POINT_NUMBER;
        partial void OnPOINT_NUMBERChanging(int value);
        partial void OnPOINT_NUMBERChanged();

        /// <summary>
        /// Fifth and last key member. Only the full set of five identifies a row, so a DIAG_UNIT_ID
        /// repeated under a different site, profile, machine or point is a different entity.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
        public int DIAG_UNIT_ID
        {
            get
            {
                return this._DIAG_UNIT_ID;
            }
            set
            {
                this.OnDIAG_UNIT_IDChanging(value);
                this.ReportPropertyChanging("DIAG_UNIT_ID");
                this._DIAG_UNIT_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DIAG_UNIT_ID");
                this.OnDIAG_UNIT_IDChanged();
            }
        }
        private int _DIAG_UNIT_ID;
        partial void OnDIAG_UNIT_IDChanging(int value);
        partial void OnDIAG_UNIT_IDChanged();

        /// <summary>
        /// First of the nullable scalars. Nullable&lt;int&gt; lets the column be absent, and null
        /// is a legal value that passes through SetValidValue.
        /// </summary>
        [EdmScalarProperty()]
		[DataMember()]
        public Nullable<int> DIAG_UNIT_TYPE_ID
        {
            get
            {
                return this._DIAG_UNIT_TYPE_ID;
            }
            set
            {
                this.OnDIAG_UNIT_TYPE_IDChanging(value);
                this.ReportPropertyChanging("DIAG_UNIT_TYPE_ID");
                this._DIAG_UNIT_TYPE_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DIAG_UNIT_TYPE_ID");
                this.OnDIAG_UNIT_TYPE_IDChanged();
            }
        }
        private Nullable<int> _DIAG_UNIT_TYPE_ID;
        partial void OnDIAG_UNIT_TYPE_IDChanging(Nullable<int> value);
        partial void OnDIAG_UNIT_TYPE_IDChanged();

        /// <summary>
        /// FROT_MIN_HZ and FROT_MAX_HZ are stored independently. Nothing here keeps the minimum at
        /// or below the maximum, and either one can be null while the other is set.
        /// </summary>
        [EdmScalarProperty()]
		[DataMember()]
        public Nullable<double> FROT_MIN_HZ
        {
            get
            {
                return this._FROT_MIN_HZ;
            }
            set
            {
                this.OnFROT_MIN_HZChanging(value);
                this.ReportPropertyChanging("FROT_MIN_HZ");
                this._FROT_MIN_HZ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FROT_MIN_HZ");
                this.OnFROT_MIN_HZChanged();
            }
        }
        private Nullable<double> _FROT_MIN_HZ;
        partial void OnFROT_MIN_HZChanging(Nullable<double> value);
        partial void OnFROT_MIN_HZChanged();

        /// <summary>
        /// Set and tracked on its own; any relation to FROT_MIN_HZ has to be enforced by callers.
        /// </summary>
        [EdmScalarProperty()]
		[DataMember()]
        public Nullable<double> FROT_MAX_HZ
        {
            get
            {
                return this._FROT_MAX_HZ;
            }
            set
            {
                this.OnFROT_MAX_HZChanging(value);
                this.ReportPropertyChanging("FROT_MAX_HZ");
                this._FROT_MAX_HZ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FROT_MAX_HZ");
                this.OnFROT_MAX_HZChanged();
            }
        }
        private Nullable<double> _FROT_MAX_HZ;
        partial void OnFROT_MAX_HZChanging(Nullable<double> value);
        partial void OnFROT_MAX_HZChanged();

        /// <summary>
        /// Nullable double with no range check, so negative values or values above 100 are stored
        /// as given.
        /// </summary>
        [EdmScalarProperty()]
		[DataMember()]
        public Nullable<double> FROT_ERROR_PCT
        {
            get
            {
                return this._FROT_ERROR_PCT;
            }
            set
            {
                this.OnFROT_ERROR_PCTChanging(value);
                this.ReportPropertyChanging("FROT_ERROR_PCT");
                this._FROT_ERROR_PCT = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FROT_ERROR_PCT");
                this.OnFROT_ERROR_PCTChanged();
            }
        }
        private Nullable<double> _FROT_ERROR_PCT;
        partial void OnFROT_ERROR_PCTChanging(Nullable<double> value);
        partial void OnFROT_ERROR_PCTChanged();

        /// <summary>
        /// Nullable double, so fractional values are kept as is.
        /// </summary>
        [EdmScalarProperty()]
		[DataMember()]
        public Nullable<double> PERIOD_MEAS_NO_DEF_DAYS
        {
            get
            {
                return this._PERIOD_MEAS_NO_DEF_DAYS;
            }
            set
            {
                this.OnPERIOD_MEAS_NO_DEF_DAYSChanging(value);
                this.ReportPropertyChanging("PERIOD_MEAS_NO_DEF_DAYS");
                this._PERIOD_MEAS_NO_DEF_DAYS = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PERIOD_MEAS_NO_DEF_DAYS");
                this.OnPERIOD_MEAS_NO_DEF_DAYSChanged();
            }
        }
        private Nullable<double> _PERIOD_MEAS_NO_DEF_DAYS;
        partial void OnPERIOD_MEAS_NO_DEF_DAYSChanging(Nullable<double> value);
        partial void OnPERIOD_MEAS_NO_DEF_DAYSChanged();

        /// <summary>
        /// Strings pass true as the second SetValidValue argument to mark the column nullable. With
        /// false, assigning null would throw a ConstraintException instead of storing it.
        /// </summary>
        [EdmScalarProperty()]
		[DataMember()]
        public string NAME
        {
            get
            {
                return this._NAME;
            }
            set
            {
                this.OnNAMEChanging(value);
                this.ReportPropertyChanging("NAME");
                // Empty and null are different values here: an empty string is stored as is, not
                // turned into null.
                this._NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
                this.OnNAMEChanged();
            }
        }
        private string _NAME;
        partial void OnNAMEChanging(string value);
        partial void OnNAMEChanged();

        /// <summary>
        /// Binary column exposed as a raw byte array; null is allowed because the setter passes
        /// true for nullable.
        /// </summary>
        [EdmScalarProperty()]
		[DataMember()]
        public byte[] COMMENT
        {
            get
            {
                // Unlike every other getter, this one returns through
                // StructuralObject.GetValidValue rather than the bare field.
                return StructuralObject.GetValidValue(this._COMMENT);
            }
            set
            {
                this.OnCOMMENTChanging(value);
                this.ReportPropertyChanging("COMMENT");
                // The array reference held by the entity changes only through this setter; writing
                // into the returned array's elements does not call ReportPropertyChanging, so the
                // tracker is not told of such edits.
                this._COMMENT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("COMMENT");
                this.OnCOMMENTChanged();
            }
        }
        private byte[] _COMMENT;
        partial void OnCOMMENTChanging(byte[] value);
        partial void OnCOMMENTChanged();

        /// <summary>
        /// Stored as a string with no check on its content, so any text, empty or null, is
        /// accepted.
        /// </summary>
        [EdmScalarProperty()]
		[DataMember()]
        public string ACTIVE
        {
            get
            {
                return this._ACTIVE;
            }
            set
            {
                this.OnACTIVEChanging(value);
                this.ReportPropertyChanging("ACTIVE");
                this._ACTIVE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ACTIVE");
                this.OnACTIVEChanged();
            }
        }
        private string _ACTIVE;
        partial void OnACTIVEChanging(string value);
        partial void OnACTIVEChanged();

        /// <summary>
        /// Nullable int with no lower bound, so zero or negative counts are stored unchanged.
        /// </summary>
        [EdmScalarProperty()]
		[DataMember()]
        public Nullable<int> NUM_VANES
        {
            get
            {
                return this._NUM_VANES;
            }
            set
            {
                this.OnNUM_VANESChanging(value);
                this.ReportPropertyChanging("NUM_VANES");
                this._NUM_VANES = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NUM_VANES");
                this.OnNUM_VANESChanged();
            }
        }
        private Nullable<int> _NUM_VANES;
        partial void OnNUM_VANESChanging(Nullable<int> value);
        partial void OnNUM_VANESChanged();

        /// <summary>
        /// Nullable int, tracked like the other scalars; it is not part of the key, so it can
        /// change after the entity is attached.
        /// </summary>
        [EdmScalarProperty()]
		[DataMember()]
        public Nullable<int> VB_SERIAL_NUMBER
        {
            get
            {
                return this._VB_SERIAL_NUMBER;
            }
            set
            {
                this.OnVB_SERIAL_NUMBERChanging(value);
                this.ReportPropertyChanging("VB_SERIAL_NUMBER");
                this._VB_SERIAL_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB_SERIAL_NUMBER");
                this.OnVB_SERIAL_NUMBERChanged();
            }
        }
        private Nullable<int> _VB_SERIAL_NUMBER;
        partial void OnVB_SERIAL_NUMBERChanging(Nullable<int> value);
        partial void OnVB_SERIAL_NUMBERChanged();

        /// <summary>
        /// Nullable int, set through the same notified setter path as the other scalars.
        /// </summary>
        [EdmScalarProperty()]
		[DataMember()]
        public Nullable<int> SHAFT_NUMBER
        {
            get
            {
                return this._SHAFT_NUMBER;
            }
            set
            {
                this.OnSHAFT_NUMBERChanging(value);
                this.ReportPropertyChanging("SHAFT_NUMBER");
                this._SHAFT_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SHAFT_NUMBER");
                this.OnSHAFT_NUMBERChanged();
            }
        }
        private Nullable<int> _SHAFT_NUMBER;
        partial void OnSHAFT_NUMBERChanging(Nullable<int> value);
        partial void OnSHAFT_NUMBERChanged();

        /// <summary>
        /// A string like ACTIVE, with no restriction on its content; null is accepted.
        /// </summary>
        [EdmScalarProperty()]
		[DataMember()]
        public string ASK_FOR_RPM
        {
            get
            {
                return this._ASK_FOR_RPM;
            }
            set
            {
                this.OnASK_FOR_RPMChanging(value);
                this.ReportPropertyChanging("ASK_FOR_RPM");
                this._ASK_FOR_RPM = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ASK_FOR_RPM");
                this.OnASK_FOR_RPMChanged();
            }
        }
        private string _ASK_FOR_RPM;
        partial void OnASK_FOR_RPMChanging(string value);
        partial void OnASK_FOR_RPMChanged();

        /// <summary>
        /// Navigation to one BELT over the du_belt95 association. XmlIgnore and SoapIgnore keep the
        /// XML and SOAP serializers off it, while DataMember lets the data contract serializer
        /// carry it. The class's IsReference=true makes that serializer write each object once and
        /// point to it afterwards, so cycles through related entities do not recurse endlessly.
        /// </summary>
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "du_belt95", "BELT")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
		[DataMember()]
        public BELT BELT
        {
            get
            {
                // Returns whatever the reference currently holds, which may be null. The
                // relationship string is the namespace plus the association name from the
                // attribute, and both it and the role "BELT" must match the model exactly or the
                // lookup fails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BELT>("Telveria.Ascent.DAL.du_belt95", "BELT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BELT>("Telveria.Ascent.DAL.du_belt95", "BELT").Value = value;
            }
        }

		/// <summary>
		/// Exposes the EntityReference itself, so callers can load it or read its EntityKey without
		/// touching the related BELT. Browsable(false) hides it from property grids, and DataMember
		/// lets the data contract serializer send it along.
		/// </summary>
		[DataMember()]
		[Browsable(false)]
        public EntityReference<BELT> BELTReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BELT>("Telveria.Ascent.DAL.du_belt95", "BELT");
            }
            set
            {
                // A null assignment is silently ignored, so this setter cannot clear the
                // relationship; clearing is done by setting BELT to null.
                // InitializeRelatedReference only wires up a reference object, such as one rebuilt
                // during deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BELT>("Telveria.Ascent.DAL.du_belt95", "BELT", value);
                }
            }
        }

        /// <summary>
        /// Same reference pattern as BELT, over the du_dcm97 association to a single DC_MACHINE.
        /// </summary>
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "du_dcm97", "DC_MACHINE")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
		[DataMember()]
        public DC_MACHINE DC_MACHINE
        {
            get
            {
                // Assigning through Value, as the setter below does, changes the relationship in
                // the tracker; on save the change is written to whichever side holds the key.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_MACHINE>("Telveria.Ascent.DAL.du_dcm97", "DC_MACHINE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_MACHINE>("Telveria.Ascent.DAL.du_dcm97", "DC_MACHINE").Value = value;
            }
        }

		/// <summary>
		/// Reference handle for DC_MACHINE, used the same way as BELTReference.
		/// </summary>
		[DataMember()]
		[Browsable(false)]
        public EntityReference<DC_MACHINE> DC_MACHINEReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_MACHINE>("Telveria.Ascent.DAL.du_dcm97", "DC_MACHINE");
            }
            set
            {
                // Same null guard as the other reference setters: null leaves the current wiring
                // untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DC_MACHINE>("Telveria.Ascent.DAL.du_dcm97", "DC_MACHINE", value);
                }
            }
        }

        /// <summary>
        /// One-to-many side: a single DIAG_UNIT can own many DIAG entities over diag_parent78. The
        /// getter returns the manager's live collection, so adding to it or removing from it
        /// changes the relationship itself.
        /// </summary>
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "diag_parent78", "DIAG")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
		[DataMember()]
        public EntityCollection<DIAG> DIAG
        {
            get
            {
                // Each call asks the RelationshipManager for the collection by relationship and
                // role name; no field caches it in this class.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DIAG>("Telveria.Ascent.DAL.diag_parent78", "DIAG");
            }
            set
            {
                // A null assignment is dropped, so callers cannot swap in a null collection; a
                // non-null one is handed to InitializeRelatedCollection for wiring rather than
                // copied element by element.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DIAG>("Telveria.Ascent.DAL.diag_parent78", "DIAG", value);
                }
            }
        }

        /// <summary>
        /// Reference to one DIAG_UNIT_CHECKED over DIAG_UNIT99. The role name equals the type name,
        /// as with every navigation in this class except the second bearing.
        /// </summary>
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "DIAG_UNIT99", "DIAG_UNIT_CHECKED")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
		[DataMember()]
        public DIAG_UNIT_CHECKED DIAG_UNIT_CHECKED
        {
            get
            {
                // Returns the related DIAG_UNIT_CHECKED, which may be null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DIAG_UNIT_CHECKED>("Telveria.Ascent.DAL.DIAG_UNIT99", "DIAG_UNIT_CHECKED").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DIAG_UNIT_CHECKED>("Telveria.Ascent.DAL.DIAG_UNIT99", "DIAG_UNIT_CHECKED").Value = value;
            }
        }

		/// <summary>
		/// Handle for loading or inspecting the DIAG_UNIT_CHECKED relationship; the setter below
		/// ignores null as the other handles do.
		/// </summary>
		[DataMember()]
		[Browsable(false)]
        public EntityReference<DIAG_UNIT_CHECKED> DIAG_UNIT_CHECKEDReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DIAG_UNIT_CHECKED>("Telveria.Ascent.DAL.DIAG_UNIT99", "DIAG_UNIT_CHECKED");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DIAG_UNIT_CHECKED>("Telveria.Ascent.DAL.DIAG_UNIT99", "DIAG_UNIT_CHECKED", value);
                }
            }
        }

        /// <summary>
        /// Navigation to the owning POINT over diag_unit_parent89.
        /// </summary>
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "diag_unit_parent89", "POINT")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
		[DataMember()]
        public POINT POINT
        {
            get
            {
                // Returns the related POINT, which may be null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT>("Telveria.Ascent.DAL.diag_unit_parent89", "POINT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT>("Telveria.Ascent.DAL.diag_unit_parent89", "POINT").Value = value;
            }
        }

		/// <summary>
		/// Reference handle for the parent POINT; its EntityKey can be set to relate this unit to a
		/// point without loading that point.
		/// </summary>
		[DataMember()]
		[Browsable(false)]
        public EntityReference<POINT> POINTReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT>("Telveria.Ascent.DAL.diag_unit_parent89", "POINT");
            }
            set
            {
                // Null is ignored here too; only a non-null EntityReference is wired in.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<POINT>("Telveria.Ascent.DAL.diag_unit_parent89", "POINT", value);
                }
            }
        }

        /// <summary>
        /// Reference to one DRIVER over du_driver96, following the same get-through-Value and
        /// set-through-Value pattern as BELT.
        /// </summary>
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "du_driver96", "DRIVER")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
		[DataMember()]
        public DRIVER DRIVER
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DRIVER>("Telveria.Ascent.DAL.du_driver96", "DRIVER").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DRIVER>("Telveria.Ascent.DAL.du_driver96", "DRIVER").Value = value;
            }
        }

		/// <summary>
		/// Handle for the DRIVER relationship; Browsable(false) hides it from designers.
		/// </summary>
		[DataMember()]
		[Browsable(false)]
        public EntityReference<DRIVER> DRIVERReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DRIVER>("Telveria.Ascent.DAL.du_driver96", "DRIVER");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DRIVER>("Telveria.Ascent.DAL.du_driver96", "DRIVER", value);
                }
            }
        }

        /// <summary>
        /// Reference to one GEARBOX over du_gb92.
        /// </summary>
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "du_gb92", "GEARBOX")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
		[DataMember()]
        public GEARBOX GEARBOX
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GEARBOX>("Telveria.Ascent.DAL.du_gb92", "GEARBOX").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GEARBOX>("Telveria.Ascent.DAL.du_gb92", "GEARBOX").Value = value;
            }
        }

		/// <summary>
		/// Handle for the GEARBOX relationship, with the same null-ignoring setter.
		/// </summary>
		[DataMember()]
		[Browsable(false)]
        public EntityReference<GEARBOX> GEARBOXReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GEARBOX>("Telveria.Ascent.DAL.du_gb92", "GEARBOX");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<GEARBOX>("Telveria.Ascent.DAL.du_gb92", "GEARBOX", value);
                }
            }
        }

        /// <summary>
        /// Reference to one INDUCTION_MOTOR over du_im93.
        /// </summary>
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "du_im93", "INDUCTION_MOTOR")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
		[DataMember()]
        public INDUCTION_MOTOR INDUCTION_MOTOR
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<INDUCTION_MOTOR>("Telveria.Ascent.DAL.du_im93", "INDUCTION_MOTOR").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<INDUCTION_MOTOR>("Telveria.Ascent.DAL.du_im93", "INDUCTION_MOTOR").Value = value;
            }
        }

		/// <summary>
		/// Handle for the INDUCTION_MOTOR relationship.
		/// </summary>
		[DataMember()]
		[Browsable(false)]
        public EntityReference<INDUCTION_MOTOR> INDUCTION_MOTORReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<INDUCTION_MOTOR>("Telveria.Ascent.DAL.du_im93", "INDUCTION_MOTOR");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<INDUCTION_MOTOR>("Telveria.Ascent.DAL.du_im93", "INDUCTION_MOTOR", value);
                }
            }
        }

        /// <summary>
        /// First of two navigations to ROLLING_ELEMENT_BEARING. Both use the same role name and
        /// differ only by association: du_reb190 here and du_reb291 below. Swapping the strings
        /// would relate the bearing through the other association.
        /// </summary>
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "du_reb190", "ROLLING_ELEMENT_BEARING")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
		[DataMember()]
        public ROLLING_ELEMENT_BEARING ROLLING_ELEMENT_BEARING
        {
            get
            {
                // Reads the bearing on the du_reb190 association only; a bearing related through
                // du_reb291 does not show up here.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ROLLING_ELEMENT_BEARING>("Telveria.Ascent.DAL.du_reb190", "ROLLING_ELEMENT_BEARING").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ROLLING_ELEMENT_BEARING>("Telveria.Ascent.DAL.du_reb190", "ROLLING_ELEMENT_BEARING").Value = value;
            }
        }

		/// <summary>
		/// Handle for the du_reb190 bearing relationship.
		/// </summary>
		[DataMember()]
		[Browsable(false)]
        public EntityReference<ROLLING_ELEMENT_BEARING> ROLLING_ELEMENT_BEARINGReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ROLLING_ELEMENT_BEARING>("Telveria.Ascent.DAL.du_reb190", "ROLLING_ELEMENT_BEARING");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ROLLING_ELEMENT_BEARING>("Telveria.Ascent.DAL.du_reb190", "ROLLING_ELEMENT_BEARING", value);
                }
            }
        }

        /// <summary>
        /// Second bearing navigation, over du_reb291. It keeps the same role name and target type
        /// as ROLLING_ELEMENT_BEARING, so only the association string tells the two apart.
        /// </summary>
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "du_reb291", "ROLLING_ELEMENT_BEARING")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
		[DataMember()]
        public ROLLING_ELEMENT_BEARING ROLLING_ELEMENT_BEARING1
        {
            get
            {
                // Reads only through du_reb291, independently of the first bearing property.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ROLLING_ELEMENT_BEARING>("Telveria.Ascent.DAL.du_reb291", "ROLLING_ELEMENT_BEARING").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ROLLING_ELEMENT_BEARING>("Telveria.Ascent.DAL.du_reb291", "ROLLING_ELEMENT_BEARING").Value = value;
            }
        }

		/// <summary>
		/// Handle for the du_reb291 bearing relationship.
		/// </summary>
		[DataMember()]
		[Browsable(false)]
        public EntityReference<ROLLING_ELEMENT_BEARING> ROLLING_ELEMENT_BEARING1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ROLLING_ELEMENT_BEARING>("Telveria.Ascent.DAL.du_reb291", "ROLLING_ELEMENT_BEARING");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ROLLING_ELEMENT_BEARING>("Telveria.Ascent.DAL.du_reb291", "ROLLING_ELEMENT_BEARING", value);
                }
            }
        }

        /// <summary>
        /// Reference to one SYNC_MOTOR over du_sm94.
        /// </summary>
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "du_sm94", "SYNC_MOTOR")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
		[DataMember()]
        public SYNC_MOTOR SYNC_MOTOR
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SYNC_MOTOR>("Telveria.Ascent.DAL.du_sm94", "SYNC_MOTOR").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SYNC_MOTOR>("Telveria.Ascent.DAL.du_sm94", "SYNC_MOTOR").Value = value;
            }
        }

		/// <summary>
		/// Handle for the SYNC_MOTOR relationship.
		/// </summary>
		[DataMember()]
		[Browsable(false)]
        public EntityReference<SYNC_MOTOR> SYNC_MOTORReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SYNC_MOTOR>("Telveria.Ascent.DAL.du_sm94", "SYNC_MOTOR");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SYNC_MOTOR>("Telveria.Ascent.DAL.du_sm94", "SYNC_MOTOR", value);
                }
            }
        }

        /// <summary>
        /// Second collection navigation: the DIAG_UNIT_SCHEDULE_ENTRY children over duse_parent104.
        /// Like DIAG, the getter returns the live tracked collection.
        /// </summary>
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "duse_parent104", "DIAG_UNIT_SCHEDULE_ENTRY")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
		[DataMember()]
        public EntityCollection<DIAG_UNIT_SCHEDULE_ENTRY> DIAG_UNIT_SCHEDULE_ENTRY
        {
            get
            {
                // Adding an entry here sets the entry's side of duse_parent104 to this unit, and
                // removing it breaks that link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DIAG_UNIT_SCHEDULE_ENTRY>("Telveria.Ascent.DAL.duse_parent104", "DIAG_UNIT_SCHEDULE_ENTRY");
            }
            set
            {
                // A null assignment is ignored, as with the DIAG collection; the existing
                // collection and its members stay in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DIAG_UNIT_SCHEDULE_ENTRY>("Telveria.Ascent.DAL.duse_parent104", "DIAG_UNIT_SCHEDULE_ENTRY", value);
                }
            }
        }
    }
}
