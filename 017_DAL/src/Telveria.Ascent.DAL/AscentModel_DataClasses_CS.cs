#pragma warning disable 1591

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
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="NOTE_REF_IN_VB")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class NOTE_REF_IN_VB : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new NOTE_REF_IN_VB object.
        /// </summary>
        /// <param name="vB_SERIAL_NUMBER">Initial value of the VB_SERIAL_NUMBER property.</param>
        /// <param name="nOTE_REF_ID">Initial value of the NOTE_REF_ID property.</param>
        public static NOTE_REF_IN_VB CreateNOTE_REF_IN_VB(global::System.Int32 vB_SERIAL_NUMBER, global::System.Int32 nOTE_REF_ID)
        {
            // Builds a detached instance with only the two key columns filled in. Both keys are
            // non-nullable Int32, so no argument can be rejected here, and NOTE_ID,
            // MACHINE_NUMBER, POINT_NUMBER, AXIS_NUMBER and GMT_EVENT stay null until they are
            // assigned.
            NOTE_REF_IN_VB noteReferenceInVibrationData = new NOTE_REF_IN_VB();
            // The values go through the public setters rather than the backing fields, so the
            // change hooks and notifications fire even on this new, untracked object.
            noteReferenceInVibrationData.VB_SERIAL_NUMBER = vB_SERIAL_NUMBER;
            noteReferenceInVibrationData.NOTE_REF_ID = nOTE_REF_ID;
            // No context is involved yet, so the caller still has to add the object to an
            // ObjectContext before SaveChanges can insert it.
            return noteReferenceInVibrationData;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 VB_SERIAL_NUMBER
        {
            // Returns the stored key part. A newly constructed object holds 0 here until the
            // setter or CreateNOTE_REF_IN_VB assigns a value.
            get
            {
                return _VB_SERIAL_NUMBER;
            }
            set
            {
                // The Changing hook runs before the tracker is told anything, so an implementation
                // sees the incoming value while the field still holds the old one. It does nothing
                // unless a body is written for it.
                OnVB_SERIAL_NUMBERChanging(value);
                // ReportPropertyChanging must come before the write, so the change tracker can
                // capture the original value. For a key column on an entity tracked in a state
                // other than Added, Entity Framework rejects the change at this call.
                ReportPropertyChanging("VB_SERIAL_NUMBER");
                // For a non-nullable Int32, SetValidValue lets every value through, so 0 or a
                // negative serial number is stored exactly as given.
                _VB_SERIAL_NUMBER = StructuralObject.SetValidValue(value);
                // ReportPropertyChanged runs after the field holds the new value. It marks the
                // column modified on a tracked entity, so SaveChanges writes it.
                ReportPropertyChanged("VB_SERIAL_NUMBER");
                // The Changed hook runs last, when readers of the property already see the new
                // value.
                OnVB_SERIAL_NUMBERChanged();
            }
        }
        /// <summary>
        /// First half of the composite key. A row is identified only by the combination of this
        /// value and _NOTE_REF_ID, so a duplicate pair collides in the context.
        /// </summary>
        private global::System.Int32 _VB_SERIAL_NUMBER;
        /// <summary>
        /// Partial hook pair for VB_SERIAL_NUMBER. Without a body, the calls in the setter have no
        /// effect.
        /// </summary>
        partial void OnVB_SERIAL_NUMBERChanging(global::System.Int32 value);
        partial void OnVB_SERIAL_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 NOTE_REF_ID
        {
            // Second key part. It is read by the same getter pattern and starts at 0 on a new
            // object.
            get
            {
                return _NOTE_REF_ID;
            }
            // Same five-step sequence as VB_SERIAL_NUMBER. Reordering the notifications around the
            // field write would let the tracker see the wrong original value.
            set
            {
                OnNOTE_REF_IDChanging(value);
                ReportPropertyChanging("NOTE_REF_ID");
                // Every Int32 passes validation, so this only stores the value.
                _NOTE_REF_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NOTE_REF_ID");
                OnNOTE_REF_IDChanged();
            }
        }
        /// <summary>
        /// Backing store for the second key column. Together with _VB_SERIAL_NUMBER, it forms this
        /// entity's identity.
        /// </summary>
        private global::System.Int32 _NOTE_REF_ID;
        partial void OnNOTE_REF_IDChanging(global::System.Int32 value);
        partial void OnNOTE_REF_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> NOTE_ID
        {
            get
            {
                // Null means the column holds no value. Callers must check HasValue before using
                // .Value, which throws on null.
                return _NOTE_ID;
            }
            // The setter for this nullable column follows the same order of hooks and
            // notifications.
            set
            {
                OnNOTE_IDChanging(value);
                ReportPropertyChanging("NOTE_ID");
                // SetValidValue returns a nullable Int32 unchanged, null included, because the
                // column is declared nullable by the attribute's default.
                _NOTE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NOTE_ID");
                OnNOTE_IDChanged();
            }
        }
        /// <summary>
        /// Starts as null on a new object, and CreateNOTE_REF_IN_VB does not set it.
        /// </summary>
        private Nullable<global::System.Int32> _NOTE_ID;
        partial void OnNOTE_IDChanging(Nullable<global::System.Int32> value);
        partial void OnNOTE_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MACHINE_NUMBER
        {
            get
            {
                return _MACHINE_NUMBER;
            }
            set
            {
                // Assigning the same value again still raises both notifications. The setter does
                // not compare the old and new values first.
                OnMACHINE_NUMBERChanging(value);
                ReportPropertyChanging("MACHINE_NUMBER");
                _MACHINE_NUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MACHINE_NUMBER");
                OnMACHINE_NUMBERChanged();
            }
        }
        /// <summary>
        /// Nullable backing field, left null by the factory.
        /// </summary>
        private Nullable<global::System.Int32> _MACHINE_NUMBER;
        partial void OnMACHINE_NUMBERChanging(Nullable<global::System.Int32> value);
        partial void OnMACHINE_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> POINT_NUMBER
        {
            get
            {
                return _POINT_NUMBER;
            }
            set
            {
                // The hook receives the nullable value, so an implementation has to handle null
                // itself.
                OnPOINT_NUMBERChanging(value);
                ReportPropertyChanging("POINT_NUMBER");
                _POINT_NUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("POINT_NUMBER");
                OnPOINT_NUMBERChanged();
            }
        }
        /// <summary>
        /// Optional column that starts as null.
        /// </summary>
        private Nullable<global::System.Int32> _POINT_NUMBER;
        partial void OnPOINT_NUMBERChanging(Nullable<global::System.Int32> value);
        partial void OnPOINT_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AXIS_NUMBER
        {
            get
            {
                return _AXIS_NUMBER;
            }
            set
            {
                // Same sequence as the other nullable Int32 columns. A null value is accepted at
                // every step.
                OnAXIS_NUMBERChanging(value);
                ReportPropertyChanging("AXIS_NUMBER");
                _AXIS_NUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AXIS_NUMBER");
                OnAXIS_NUMBERChanged();
            }
        }
        /// <summary>
        /// Optional column that starts as null.
        /// </summary>
        private Nullable<global::System.Int32> _AXIS_NUMBER;
        partial void OnAXIS_NUMBERChanging(Nullable<global::System.Int32> value);
        partial void OnAXIS_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String GMT_EVENT
        {
            get
            {
                return _GMT_EVENT;
            }
            set
            {
                // The string reaches the hook exactly as the caller passed it, including null or
                // empty.
                OnGMT_EVENTChanging(value);
                ReportPropertyChanging("GMT_EVENT");
                // The true argument lets null through, so this GMT_EVENT is optional. The NUM_DATA
                // column with the same name passes false and rejects null.
                _GMT_EVENT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("GMT_EVENT");
                OnGMT_EVENTChanged();
            }
        }
        /// <summary>
        /// Unlike NUM_DATA's GMT_EVENT, this string is not part of the key, so it can be changed
        /// freely on a tracked entity.
        /// </summary>
        private global::System.String _GMT_EVENT;
        partial void OnGMT_EVENTChanging(global::System.String value);
        partial void OnGMT_EVENTChanged();

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="NUM_DATA")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class NUM_DATA : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new NUM_DATA object.
        /// </summary>
        /// <param name="mEAS_LOC_SITE">Initial value of the MEAS_LOC_SITE property.</param>
        /// <param name="mEAS_LOC_ID">Initial value of the MEAS_LOC_ID property.</param>
        /// <param name="sE_ORDERING_SEQ">Initial value of the SE_ORDERING_SEQ property.</param>
        /// <param name="gMT_EVENT">Initial value of the GMT_EVENT property.</param>
        /// <param name="eU_DB_SITE">Initial value of the EU_DB_SITE property.</param>
        /// <param name="eU_DB_ID">Initial value of the EU_DB_ID property.</param>
        /// <param name="eU_TYPE_CODE">Initial value of the EU_TYPE_CODE property.</param>
        public static NUM_DATA CreateNUM_DATA(global::System.Int32 mEAS_LOC_SITE, global::System.Int32 mEAS_LOC_ID, global::System.Int32 sE_ORDERING_SEQ, global::System.String gMT_EVENT, global::System.Int32 eU_DB_SITE, global::System.Int32 eU_DB_ID, global::System.Int32 eU_TYPE_CODE)
        {
            // Seven arguments cover the four key columns and the three non-nullable EU columns.
            // All other NUM_DATA columns start as null.
            NUM_DATA nUM_DATA = new NUM_DATA();
            // Each assignment goes through its setter, so the hooks fire once per argument, in
            // this order.
            nUM_DATA.MEAS_LOC_SITE = mEAS_LOC_SITE;
            nUM_DATA.MEAS_LOC_ID = mEAS_LOC_ID;
            nUM_DATA.SE_ORDERING_SEQ = sE_ORDERING_SEQ;
            // GMT_EVENT is the only reference-type argument, and its setter passes false to
            // SetValidValue. A null argument therefore throws a ConstraintException, and no object
            // is returned.
            nUM_DATA.GMT_EVENT = gMT_EVENT;
            nUM_DATA.EU_DB_SITE = eU_DB_SITE;
            nUM_DATA.EU_DB_ID = eU_DB_ID;
            // The three EU values are required but are not key columns. After the entity is
            // attached, they can change without changing its identity.
            nUM_DATA.EU_TYPE_CODE = eU_TYPE_CODE;
            // The result is detached and has neither navigation reference set.
            return nUM_DATA;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 MEAS_LOC_SITE
        {
            // First of four key parts. The row identity is the tuple MEAS_LOC_SITE, MEAS_LOC_ID,
            // SE_ORDERING_SEQ, GMT_EVENT, so two rows that differ only in GMT_EVENT are distinct.
            get
            {
                return _MEAS_LOC_SITE;
            }
            set
            {
                // The hook and notification order matches every other setter. Because this is a
                // key column, the change must happen before the entity is tracked, or while it is
                // still Added.
                OnMEAS_LOC_SITEChanging(value);
                ReportPropertyChanging("MEAS_LOC_SITE");
                _MEAS_LOC_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEAS_LOC_SITE");
                OnMEAS_LOC_SITEChanged();
            }
        }
        /// <summary>
        /// Starts at 0 until the factory or the setter sets it.
        /// </summary>
        private global::System.Int32 _MEAS_LOC_SITE;
        partial void OnMEAS_LOC_SITEChanging(global::System.Int32 value);
        partial void OnMEAS_LOC_SITEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 MEAS_LOC_ID
        {
            get
            {
                // Second key part, returned as stored.
                return _MEAS_LOC_ID;
            }
            set
            {
                // Same sequence as MEAS_LOC_SITE. A tracked, non-Added entity rejects a change at
                // ReportPropertyChanging.
                OnMEAS_LOC_IDChanging(value);
                ReportPropertyChanging("MEAS_LOC_ID");
                _MEAS_LOC_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEAS_LOC_ID");
                OnMEAS_LOC_IDChanged();
            }
        }
        /// <summary>
        /// Key field. Any Int32 is accepted, with no range check.
        /// </summary>
        private global::System.Int32 _MEAS_LOC_ID;
        partial void OnMEAS_LOC_IDChanging(global::System.Int32 value);
        partial void OnMEAS_LOC_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 SE_ORDERING_SEQ
        {
            get
            {
                // Third key part. Together with GMT_EVENT, it separates entries that share a
                // measurement location.
                return _SE_ORDERING_SEQ;
            }
            set
            {
                // Same ordering constraint as the other key columns.
                OnSE_ORDERING_SEQChanging(value);
                ReportPropertyChanging("SE_ORDERING_SEQ");
                _SE_ORDERING_SEQ = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SE_ORDERING_SEQ");
                OnSE_ORDERING_SEQChanged();
            }
        }
        /// <summary>
        /// Key field that starts at 0.
        /// </summary>
        private global::System.Int32 _SE_ORDERING_SEQ;
        partial void OnSE_ORDERING_SEQChanging(global::System.Int32 value);
        partial void OnSE_ORDERING_SEQChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.String GMT_EVENT
        {
            get
            {
                // String key part. The EntityKey compares it as text, so the exact stored
                // characters determine identity.
                return _GMT_EVENT;
            }
            set
            {
                // The hook sees the raw value before the null check that follows.
                OnGMT_EVENTChanging(value);
                ReportPropertyChanging("GMT_EVENT");
                // Passing false makes SetValidValue throw a ConstraintException on null. The field
                // keeps its old value because the exception stops the assignment, although
                // ReportPropertyChanging has already run.
                _GMT_EVENT = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("GMT_EVENT");
                OnGMT_EVENTChanged();
            }
        }
        /// <summary>
        /// Required key string. It stays null on an object built with new until it is assigned,
        /// which would fail the key check when saved.
        /// </summary>
        private global::System.String _GMT_EVENT;
        partial void OnGMT_EVENTChanging(global::System.String value);
        partial void OnGMT_EVENTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> ST_UTC_DELTA
        {
            get
            {
                // Nullable Double, returned without conversion.
                return _ST_UTC_DELTA;
            }
            set
            {
                OnST_UTC_DELTAChanging(value);
                ReportPropertyChanging("ST_UTC_DELTA");
                // Null and every Double value, including NaN, pass SetValidValue unchanged.
                _ST_UTC_DELTA = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ST_UTC_DELTA");
                OnST_UTC_DELTAChanged();
            }
        }
        /// <summary>
        /// Optional Double that starts as null.
        /// </summary>
        private Nullable<global::System.Double> _ST_UTC_DELTA;
        partial void OnST_UTC_DELTAChanging(Nullable<global::System.Double> value);
        partial void OnST_UTC_DELTAChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 EU_DB_SITE
        {
            get
            {
                // IsNullable is false but this is not a key column. The value is required, yet it
                // can be changed on a tracked entity.
                return _EU_DB_SITE;
            }
            set
            {
                // Same sequence as the key columns, but without the key restriction at
                // ReportPropertyChanging.
                OnEU_DB_SITEChanging(value);
                ReportPropertyChanging("EU_DB_SITE");
                _EU_DB_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EU_DB_SITE");
                OnEU_DB_SITEChanged();
            }
        }
        /// <summary>
        /// Required Int32. A new object holds 0 until the factory sets it.
        /// </summary>
        private global::System.Int32 _EU_DB_SITE;
        partial void OnEU_DB_SITEChanging(global::System.Int32 value);
        partial void OnEU_DB_SITEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 EU_DB_ID
        {
            get
            {
                // Required, non-key column, set by the factory.
                return _EU_DB_ID;
            }
            set
            {
                // Hooks and notifications run in the same order as for every other column.
                OnEU_DB_IDChanging(value);
                ReportPropertyChanging("EU_DB_ID");
                _EU_DB_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EU_DB_ID");
                OnEU_DB_IDChanged();
            }
        }
        /// <summary>
        /// Starts at 0 until it is assigned.
        /// </summary>
        private global::System.Int32 _EU_DB_ID;
        partial void OnEU_DB_IDChanging(global::System.Int32 value);
        partial void OnEU_DB_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 EU_TYPE_CODE
        {
            get
            {
                // Third of the required EU columns, returned as stored.
                return _EU_TYPE_CODE;
            }
            set
            {
                // Same five-step setter as EU_DB_SITE and EU_DB_ID.
                OnEU_TYPE_CODEChanging(value);
                ReportPropertyChanging("EU_TYPE_CODE");
                _EU_TYPE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EU_TYPE_CODE");
                OnEU_TYPE_CODEChanged();
            }
        }
        /// <summary>
        /// Required Int32 that starts at 0.
        /// </summary>
        private global::System.Int32 _EU_TYPE_CODE;
        partial void OnEU_TYPE_CODEChanging(global::System.Int32 value);
        partial void OnEU_TYPE_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PST_SC_DB_SITE
        {
            get
            {
                // Optional counterpart to the EU columns. It is null until it is assigned, because
                // the factory does not take it.
                return _PST_SC_DB_SITE;
            }
            set
            {
                // The hook receives the nullable value, including null.
                OnPST_SC_DB_SITEChanging(value);
                ReportPropertyChanging("PST_SC_DB_SITE");
                _PST_SC_DB_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PST_SC_DB_SITE");
                OnPST_SC_DB_SITEChanged();
            }
        }
        /// <summary>
        /// Optional column that starts as null.
        /// </summary>
        private Nullable<global::System.Int32> _PST_SC_DB_SITE;
        partial void OnPST_SC_DB_SITEChanging(Nullable<global::System.Int32> value);
        partial void OnPST_SC_DB_SITEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PST_SC_DB_ID
        {
            get
            {
                // Optional column, returned as stored.
                return _PST_SC_DB_ID;
            }
            set
            {
                // Same sequence as PST_SC_DB_SITE.
                OnPST_SC_DB_IDChanging(value);
                ReportPropertyChanging("PST_SC_DB_ID");
                _PST_SC_DB_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PST_SC_DB_ID");
                OnPST_SC_DB_IDChanged();
            }
        }
        /// <summary>
        /// Optional column that starts as null.
        /// </summary>
        private Nullable<global::System.Int32> _PST_SC_DB_ID;
        partial void OnPST_SC_DB_IDChanging(Nullable<global::System.Int32> value);
        partial void OnPST_SC_DB_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PST_SC_TYPE_CODE
        {
            get
            {
                return _PST_SC_TYPE_CODE;
            }
            set
            {
                // Null passes every step, because the column is nullable.
                OnPST_SC_TYPE_CODEChanging(value);
                ReportPropertyChanging("PST_SC_TYPE_CODE");
                _PST_SC_TYPE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PST_SC_TYPE_CODE");
                OnPST_SC_TYPE_CODEChanged();
            }
        }
        /// <summary>
        /// Optional column that starts as null.
        /// </summary>
        private Nullable<global::System.Int32> _PST_SC_TYPE_CODE;
        partial void OnPST_SC_TYPE_CODEChanging(Nullable<global::System.Int32> value);
        partial void OnPST_SC_TYPE_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> AMPLITUDE
        {
            get
            {
                // Nullable Double. Read HasValue before using the number.
                return _AMPLITUDE;
            }
            set
            {
                // Same five-step setter as the other Double columns.
                OnAMPLITUDEChanging(value);
                ReportPropertyChanging("AMPLITUDE");
                _AMPLITUDE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AMPLITUDE");
                OnAMPLITUDEChanged();
            }
        }
        /// <summary>
        /// Optional Double that starts as null.
        /// </summary>
        private Nullable<global::System.Double> _AMPLITUDE;
        partial void OnAMPLITUDEChanging(Nullable<global::System.Double> value);
        partial void OnAMPLITUDEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> ASSOC_RPM_IN_HZ
        {
            get
            {
                return _ASSOC_RPM_IN_HZ;
            }
            set
            {
                // The hook sees the value before the tracker is notified.
                OnASSOC_RPM_IN_HZChanging(value);
                ReportPropertyChanging("ASSOC_RPM_IN_HZ");
                _ASSOC_RPM_IN_HZ = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ASSOC_RPM_IN_HZ");
                OnASSOC_RPM_IN_HZChanged();
            }
        }
        /// <summary>
        /// Optional Double, not set by the factory.
        /// </summary>
        private Nullable<global::System.Double> _ASSOC_RPM_IN_HZ;
        partial void OnASSOC_RPM_IN_HZChanging(Nullable<global::System.Double> value);
        partial void OnASSOC_RPM_IN_HZChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> BIAS_VOLTAGE
        {
            get
            {
                return _BIAS_VOLTAGE;
            }
            set
            {
                // Same setter order as the other nullable Double columns.
                OnBIAS_VOLTAGEChanging(value);
                ReportPropertyChanging("BIAS_VOLTAGE");
                _BIAS_VOLTAGE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BIAS_VOLTAGE");
                OnBIAS_VOLTAGEChanged();
            }
        }
        /// <summary>
        /// Optional Double that starts as null.
        /// </summary>
        private Nullable<global::System.Double> _BIAS_VOLTAGE;
        partial void OnBIAS_VOLTAGEChanging(Nullable<global::System.Double> value);
        partial void OnBIAS_VOLTAGEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String BV_ALARM_TRIGGERED
        {
            get
            {
                // Optional string, returned exactly as stored.
                return _BV_ALARM_TRIGGERED;
            }
            set
            {
                OnBV_ALARM_TRIGGEREDChanging(value);
                ReportPropertyChanging("BV_ALARM_TRIGGERED");
                // The true argument accepts null, so clearing this column never throws.
                _BV_ALARM_TRIGGERED = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BV_ALARM_TRIGGERED");
                OnBV_ALARM_TRIGGEREDChanged();
            }
        }
        /// <summary>
        /// Nullable string that starts as null.
        /// </summary>
        private global::System.String _BV_ALARM_TRIGGERED;
        partial void OnBV_ALARM_TRIGGEREDChanging(global::System.String value);
        partial void OnBV_ALARM_TRIGGEREDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ONLINE_GMT_EVENT
        {
            get
            {
                return _ONLINE_GMT_EVENT;
            }
            set
            {
                OnONLINE_GMT_EVENTChanging(value);
                ReportPropertyChanging("ONLINE_GMT_EVENT");
                // Null is allowed here, unlike the required GMT_EVENT key string in this class.
                _ONLINE_GMT_EVENT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ONLINE_GMT_EVENT");
                OnONLINE_GMT_EVENTChanged();
            }
        }
        /// <summary>
        /// Optional string, independent of GMT_EVENT.
        /// </summary>
        private global::System.String _ONLINE_GMT_EVENT;
        partial void OnONLINE_GMT_EVENTChanging(global::System.String value);
        partial void OnONLINE_GMT_EVENTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> FILE_LIST_ID
        {
            get
            {
                return _FILE_LIST_ID;
            }
            set
            {
                OnFILE_LIST_IDChanging(value);
                ReportPropertyChanging("FILE_LIST_ID");
                // Nullable Int32 that passes validation unchanged.
                _FILE_LIST_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FILE_LIST_ID");
                OnFILE_LIST_IDChanged();
            }
        }
        /// <summary>
        /// Optional column that starts as null.
        /// </summary>
        private Nullable<global::System.Int32> _FILE_LIST_ID;
        partial void OnFILE_LIST_IDChanging(Nullable<global::System.Int32> value);
        partial void OnFILE_LIST_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String OFFLINE_RECORDING
        {
            get
            {
                return _OFFLINE_RECORDING;
            }
            set
            {
                OnOFFLINE_RECORDINGChanging(value);
                ReportPropertyChanging("OFFLINE_RECORDING");
                // Null-accepting string setter, like the other optional string columns.
                _OFFLINE_RECORDING = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OFFLINE_RECORDING");
                OnOFFLINE_RECORDINGChanged();
            }
        }
        /// <summary>
        /// Optional string that starts as null.
        /// </summary>
        private global::System.String _OFFLINE_RECORDING;
        partial void OnOFFLINE_RECORDINGChanging(global::System.String value);
        partial void OnOFFLINE_RECORDINGChanged();

        #endregion

    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_ND_SCHED193", "SCHEDULE_ENTRY")]
        public SCHEDULE_ENTRY SCHEDULE_ENTRY
        {
            get
            {
                // Finds the EntityReference for relationship FK_ND_SCHED193 at role SCHEDULE_ENTRY
                // and returns its Value. The result is null when no related object is loaded or
                // attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.FK_ND_SCHED193", "SCHEDULE_ENTRY").Value;
            }
            // Assigning Value relates this row to the given SCHEDULE_ENTRY through the same
            // reference. Assigning null removes the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.FK_ND_SCHED193", "SCHEDULE_ENTRY").Value = value;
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
                // Returns the EntityReference itself, so a caller can call Load or read its
                // EntityKey without fetching the related row.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.FK_ND_SCHED193", "SCHEDULE_ENTRY");
            }
            set
            {
                // A null assignment is skipped and the existing reference stays in place. Only a
                // non-null value reaches InitializeRelatedReference, which is how a data contract
                // deserializer restores the reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.FK_ND_SCHED193", "SCHEDULE_ENTRY", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "PARENT_NUM_DATA200", "NUM_DATA_CHECKED")]
        public NUM_DATA_CHECKED NUM_DATA_CHECKED
        {
            get
            {
                // Same lookup as SCHEDULE_ENTRY, but for relationship PARENT_NUM_DATA200 at role
                // NUM_DATA_CHECKED. The result is null if nothing is loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NUM_DATA_CHECKED>("Telveria.Ascent.DAL.PARENT_NUM_DATA200", "NUM_DATA_CHECKED").Value;
            }
            // Setting this relates or, with null, detaches the NUM_DATA_CHECKED through the
            // EntityReference.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NUM_DATA_CHECKED>("Telveria.Ascent.DAL.PARENT_NUM_DATA200", "NUM_DATA_CHECKED").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<NUM_DATA_CHECKED> NUM_DATA_CHECKEDReference
        {
            get
            {
                // Gives access to the reference object for PARENT_NUM_DATA200, so a caller can
                // load it explicitly or inspect its key.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NUM_DATA_CHECKED>("Telveria.Ascent.DAL.PARENT_NUM_DATA200", "NUM_DATA_CHECKED");
            }
            set
            {
                // As with SCHEDULE_ENTRYReference, null is ignored, and only a non-null reference
                // is passed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<NUM_DATA_CHECKED>("Telveria.Ascent.DAL.PARENT_NUM_DATA200", "NUM_DATA_CHECKED", value);
                }
            }
        }

        #endregion
    }

    #endregion

    
}
