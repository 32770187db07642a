/*
 * Defines three Entity Framework entity classes mapped to the SRC_DETECT_TYPE, SYNC_MOTOR and
 * TR_AXIS_DIR_TYPE model types, each identified by a composite key of three Int32 columns. Every
 * scalar setter uses the same sequence: ReportPropertyChanging, then the private backing field is
 * written through StructuralObject.SetValidValue, then ReportPropertyChanged, so an attached
 * ObjectContext can track edits. Navigation properties keep no state of their own. They look up
 * related ends in the inherited RelationshipManager by qualified association name and role, so an
 * entity property and its Reference twin always share one relationship. Each static factory sets
 * only the three key properties.
 */
using System;
using System.ComponentModel;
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
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="SRC_DETECT_TYPE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SRC_DETECT_TYPE : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new SRC_DETECT_TYPE object.
        /// </summary>
        /// <param name="sRC_DT_DB_SITE">Initial value of the SRC_DT_DB_SITE property.</param>
        /// <param name="sRC_DT_DB_ID">Initial value of the SRC_DT_DB_ID property.</param>
        /// <param name="sRC_DT_TYPE_CODE">Initial value of the SRC_DT_TYPE_CODE property.</param>
        public static SRC_DETECT_TYPE CreateSRC_DETECT_TYPE(global::System.Int32 sRC_DT_DB_SITE, global::System.Int32 sRC_DT_DB_ID, global::System.Int32 sRC_DT_TYPE_CODE)
        {
            // The factory fills only the three key properties that make up the composite entity
            // key. NAME and ABBREV stay null and no SITE_DATABASE link is set. For example,
            // CreateSRC_DETECT_TYPE(1, 7, 3) yields SRC_DT_DB_SITE 1, SRC_DT_DB_ID 7 and
            // SRC_DT_TYPE_CODE 3, with everything else at its default.
            SRC_DETECT_TYPE sRC_DETECT_TYPE = new SRC_DETECT_TYPE();
            // Each assignment goes through the public setter rather than the backing field, so the
            // change notifications fire during construction as well.
            sRC_DETECT_TYPE.SRC_DT_DB_SITE = sRC_DT_DB_SITE;
            sRC_DETECT_TYPE.SRC_DT_DB_ID = sRC_DT_DB_ID;
            sRC_DETECT_TYPE.SRC_DT_TYPE_CODE = sRC_DT_TYPE_CODE;
            return sRC_DETECT_TYPE;
        }
        #endregion

        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SRC_DT_DB_SITE
        {
            get
            {
                // The getter returns the backing field directly and raises nothing; only the
                // setter talks to the change tracker.
                return _SRC_DT_DB_SITE;
            }
            set
            {
                // ReportPropertyChanging must run before the field is written so the tracker can
                // see the value that is about to be replaced. Moving it after the assignment would
                // hand the tracker the new value in place of the old one.
                this.ReportPropertyChanging("SRC_DT_DB_SITE");
                // For an Int32 this SetValidValue overload just returns its argument. There is no
                // range check, so 0 or negative numbers are stored exactly as given.
                _SRC_DT_DB_SITE = StructuralObject.SetValidValue(value);
                // ReportPropertyChanged follows the write so listeners and the state entry observe
                // the new value. The same Changing, assign, Changed order repeats in every scalar
                // setter in this file.
                this.ReportPropertyChanged("SRC_DT_DB_SITE");
            }
        }
        /// <summary>
        /// Backing field for the first key column; it holds 0 until the factory or a setter assigns
        /// it.
        /// </summary>
        private global::System.Int32 _SRC_DT_DB_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SRC_DT_DB_ID
        {
            get
            {
                return _SRC_DT_DB_ID;
            }
            set
            {
                this.ReportPropertyChanging("SRC_DT_DB_ID");
                _SRC_DT_DB_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SRC_DT_DB_ID");
            }
        }
        private global::System.Int32 _SRC_DT_DB_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SRC_DT_TYPE_CODE
        {
            get
            {
                return _SRC_DT_TYPE_CODE;
            }
            set
            {
                this.ReportPropertyChanging("SRC_DT_TYPE_CODE");
                // SRC_DT_TYPE_CODE is the third key part. Two rows with the same site and ID but
                // different codes are therefore distinct entities to the context.
                _SRC_DT_TYPE_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SRC_DT_TYPE_CODE");
            }
        }
        private global::System.Int32 _SRC_DT_TYPE_CODE;
    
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
                this.ReportPropertyChanging("NAME");
                // The true argument marks NAME as nullable, so null is accepted and stored. With
                // false, SetValidValue would throw on a null string.
                _NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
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
                this.ReportPropertyChanging("ABBREV");
                // ABBREV follows the same nullable rule as NAME: null is allowed, and
                // SetValidValue applies no length check here.
                _ABBREV = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ABBREV");
            }
        }
        private global::System.String _ABBREV;

        #endregion

    
        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<SITE_DATABASE> SITE_DATABASEReference
        {
            get
            {
                // Returns the EntityReference itself rather than the related entity, which gives
                // callers Load, IsLoaded and EntityKey. The lookup uses the qualified association
                // name FK_SRC_SITE_DB283 and the target role SITE_DATABASE, and both strings must
                // match the model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_SRC_SITE_DB283", "SITE_DATABASE");
            }
            set
            {
                // A null assignment is skipped and leaves the current reference in place. Only a
                // non-null reference, such as one produced by deserialization of this DataMember,
                // is bound through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_SRC_SITE_DB283", "SITE_DATABASE", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_SRC_SITE_DB283", "SITE_DATABASE")]
        public SITE_DATABASE SITE_DATABASE
        {
            get
            {
                // Reads Value from the same FK_SRC_SITE_DB283 reference that
                // SITE_DATABASEReference returns, so the two properties always describe one
                // relationship. Value is null while no related SITE_DATABASE is attached or
                // loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_SRC_SITE_DB283", "SITE_DATABASE").Value;
            }
            // Setting Value replaces the related SITE_DATABASE. Unlike the Reference setter above,
            // assigning null here clears the link instead of being ignored.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_SRC_SITE_DB283", "SITE_DATABASE").Value = value;
            }
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="SYNC_MOTOR")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SYNC_MOTOR : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new SYNC_MOTOR object.
        /// </summary>
        /// <param name="sYNC_MOTOR_DB_SITE">Initial value of the SYNC_MOTOR_DB_SITE property.</param>
        /// <param name="sYNC_MOTOR_DB_ID">Initial value of the SYNC_MOTOR_DB_ID property.</param>
        /// <param name="sYNC_MOTOR_ID">Initial value of the SYNC_MOTOR_ID property.</param>
        public static SYNC_MOTOR CreateSYNC_MOTOR(global::System.Int32 sYNC_MOTOR_DB_SITE, global::System.Int32 sYNC_MOTOR_DB_ID, global::System.Int32 sYNC_MOTOR_ID)
        {
            // Same factory shape as SRC_DETECT_TYPE: the three key values are set through their
            // setters. NAME, LINE_FREQ_HZ and NUM_SLOTS_STATOR stay null, and no DIAG_UNIT or
            // SITE_DATABASE links are made.
            SYNC_MOTOR sYNC_MOTOR = new SYNC_MOTOR();
            sYNC_MOTOR.SYNC_MOTOR_DB_SITE = sYNC_MOTOR_DB_SITE;
            sYNC_MOTOR.SYNC_MOTOR_DB_ID = sYNC_MOTOR_DB_ID;
            sYNC_MOTOR.SYNC_MOTOR_ID = sYNC_MOTOR_ID;
            return sYNC_MOTOR;
        }
        #endregion

        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SYNC_MOTOR_DB_SITE
        {
            get
            {
                return _SYNC_MOTOR_DB_SITE;
            }
            set
            {
                this.ReportPropertyChanging("SYNC_MOTOR_DB_SITE");
                // SYNC_MOTOR_DB_SITE is key data like the other two SYNC_MOTOR_ key columns, so it
                // follows the non-nullable Int32 pass-through rule.
                _SYNC_MOTOR_DB_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SYNC_MOTOR_DB_SITE");
            }
        }
        private global::System.Int32 _SYNC_MOTOR_DB_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SYNC_MOTOR_DB_ID
        {
            get
            {
                return _SYNC_MOTOR_DB_ID;
            }
            set
            {
                this.ReportPropertyChanging("SYNC_MOTOR_DB_ID");
                _SYNC_MOTOR_DB_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SYNC_MOTOR_DB_ID");
            }
        }
        private global::System.Int32 _SYNC_MOTOR_DB_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SYNC_MOTOR_ID
        {
            get
            {
                return _SYNC_MOTOR_ID;
            }
            set
            {
                this.ReportPropertyChanging("SYNC_MOTOR_ID");
                // SYNC_MOTOR_ID completes the three-part key; the site, database ID and motor ID
                // together identify one SYNC_MOTOR row.
                _SYNC_MOTOR_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SYNC_MOTOR_ID");
            }
        }
        private global::System.Int32 _SYNC_MOTOR_ID;
    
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
                this.ReportPropertyChanging("NAME");
                // NAME is nullable, so a motor may exist with no name. Passing null leaves the
                // field null rather than raising an error.
                _NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
            }
        }
        private global::System.String _NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> LINE_FREQ_HZ
        {
            get
            {
                return _LINE_FREQ_HZ;
            }
            set
            {
                this.ReportPropertyChanging("LINE_FREQ_HZ");
                // For Nullable<double> SetValidValue passes the value through unchanged. Null,
                // zero, negatives and NaN are all stored as set, and this class applies no range
                // check.
                _LINE_FREQ_HZ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LINE_FREQ_HZ");
            }
        }
        /// <summary>
        /// Nullable backing field; null means the column has no value, which differs from 0.
        /// </summary>
        private Nullable<global::System.Double> _LINE_FREQ_HZ;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> NUM_SLOTS_STATOR
        {
            get
            {
                return _NUM_SLOTS_STATOR;
            }
            set
            {
                this.ReportPropertyChanging("NUM_SLOTS_STATOR");
                // Same pass-through rule for the slot count: null and any Int32, including 0 or a
                // negative number, are kept as assigned.
                _NUM_SLOTS_STATOR = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NUM_SLOTS_STATOR");
            }
        }
        private Nullable<global::System.Int32> _NUM_SLOTS_STATOR;

        #endregion

    
        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "du_sm94", "DIAG_UNIT")]
        public EntityCollection<DIAG_UNIT> DIAG_UNIT
        {
            get
            {
                // Returns the collection that the relationship manager tracks for the du_sm94
                // association. Adding or removing DIAG_UNIT items through it changes the
                // relationship that the context will persist.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DIAG_UNIT>("Telveria.Ascent.DAL.du_sm94", "DIAG_UNIT");
            }
            set
            {
                // As with references, a null value is ignored. A non-null collection is bound via
                // InitializeRelatedCollection, which is how a serialized graph is reconnected.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DIAG_UNIT>("Telveria.Ascent.DAL.du_sm94", "DIAG_UNIT", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "SYMOT_SDB285", "SITE_DATABASE")]
        public SITE_DATABASE SITE_DATABASE
        {
            get
            {
                // Here the entity property is declared before its Reference twin, but both read
                // the same SYMOT_SDB285 reference, so declaration order has no effect on
                // behaviour.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.SYMOT_SDB285", "SITE_DATABASE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.SYMOT_SDB285", "SITE_DATABASE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<SITE_DATABASE> SITE_DATABASEReference
        {
            get
            {
                // Exposes the raw SYMOT_SDB285 EntityReference, hidden from designers by
                // Browsable(false). Use it to load the SITE_DATABASE or inspect its key without
                // going through Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.SYMOT_SDB285", "SITE_DATABASE");
            }
            set
            {
                // Null assignments are dropped here, so a serializer that writes null leaves the
                // existing relationship untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.SYMOT_SDB285", "SITE_DATABASE", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="TR_AXIS_DIR_TYPE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class TR_AXIS_DIR_TYPE : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new TR_AXIS_DIR_TYPE object.
        /// </summary>
        /// <param name="tA_DB_SITE">Initial value of the TA_DB_SITE property.</param>
        /// <param name="tA_DB_ID">Initial value of the TA_DB_ID property.</param>
        /// <param name="tA_TYPE_CODE">Initial value of the TA_TYPE_CODE property.</param>
        public static TR_AXIS_DIR_TYPE CreateTR_AXIS_DIR_TYPE(global::System.Int32 tA_DB_SITE, global::System.Int32 tA_DB_ID, global::System.Int32 tA_TYPE_CODE)
        {
            // Factory for the axis type that sets TA_DB_SITE, TA_DB_ID and TA_TYPE_CODE, the three
            // parts of the key; NAME and ANGLE_DEGREES stay null. For example,
            // CreateTR_AXIS_DIR_TYPE(2, 5, 1) gives a key of 2, 5 and 1.
            TR_AXIS_DIR_TYPE tR_AXIS_DIR_TYPE = new TR_AXIS_DIR_TYPE();
            tR_AXIS_DIR_TYPE.TA_DB_SITE = tA_DB_SITE;
            tR_AXIS_DIR_TYPE.TA_DB_ID = tA_DB_ID;
            tR_AXIS_DIR_TYPE.TA_TYPE_CODE = tA_TYPE_CODE;
            return tR_AXIS_DIR_TYPE;
        }
        #endregion

        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 TA_DB_SITE
        {
            get
            {
                return _TA_DB_SITE;
            }
            set
            {
                this.ReportPropertyChanging("TA_DB_SITE");
                // TA_DB_SITE uses the non-nullable Int32 overload, so the value, including 0, is
                // stored unchanged between the two notifications.
                _TA_DB_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TA_DB_SITE");
            }
        }
        private global::System.Int32 _TA_DB_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 TA_DB_ID
        {
            get
            {
                return _TA_DB_ID;
            }
            set
            {
                this.ReportPropertyChanging("TA_DB_ID");
                _TA_DB_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TA_DB_ID");
            }
        }
        private global::System.Int32 _TA_DB_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 TA_TYPE_CODE
        {
            get
            {
                return _TA_TYPE_CODE;
            }
            set
            {
                this.ReportPropertyChanging("TA_TYPE_CODE");
                // TA_TYPE_CODE is the last key part; entities that share site and ID but differ in
                // code are separate rows.
                _TA_TYPE_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TA_TYPE_CODE");
            }
        }
        private global::System.Int32 _TA_TYPE_CODE;
    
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
                this.ReportPropertyChanging("NAME");
                // NAME is nullable here too, so null is accepted without an exception.
                _NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
            }
        }
        private global::System.String _NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> ANGLE_DEGREES
        {
            get
            {
                return _ANGLE_DEGREES;
            }
            set
            {
                this.ReportPropertyChanging("ANGLE_DEGREES");
                // ANGLE_DEGREES is stored exactly as passed. Null, negative values and values
                // above 360 are kept, and no normalisation happens in this class.
                _ANGLE_DEGREES = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ANGLE_DEGREES");
            }
        }
        private Nullable<global::System.Double> _ANGLE_DEGREES;

        #endregion

    
        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "DUSE_AXIS102", "DIAG_UNIT_SCHEDULE_ENTRY")]
        public EntityCollection<DIAG_UNIT_SCHEDULE_ENTRY> DIAG_UNIT_SCHEDULE_ENTRY
        {
            get
            {
                // Returns the tracked collection of schedule entries on the DUSE_AXIS102
                // association. Changes made through it are what the context saves for that
                // relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DIAG_UNIT_SCHEDULE_ENTRY>("Telveria.Ascent.DAL.DUSE_AXIS102", "DIAG_UNIT_SCHEDULE_ENTRY");
            }
            set
            {
                // A null value is ignored, so the current collection binding survives; only a
                // non-null collection goes through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DIAG_UNIT_SCHEDULE_ENTRY>("Telveria.Ascent.DAL.DUSE_AXIS102", "DIAG_UNIT_SCHEDULE_ENTRY", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "TR_AXIS_DIR_TYPE162", "MEAS_LOCATION")]
        public EntityCollection<MEAS_LOCATION> MEAS_LOCATION
        {
            get
            {
                // TR_AXIS_DIR_TYPE162 is a separate association targeting MEAS_LOCATION. Its
                // collection is independent of DIAG_UNIT_SCHEDULE_ENTRY, so items in one are not
                // reflected in the other.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MEAS_LOCATION>("Telveria.Ascent.DAL.TR_AXIS_DIR_TYPE162", "MEAS_LOCATION");
            }
            set
            {
                // Same null rule as the other navigation setters: null leaves the MEAS_LOCATION
                // binding unchanged, and non-null values are initialized through the relationship
                // manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MEAS_LOCATION>("Telveria.Ascent.DAL.TR_AXIS_DIR_TYPE162", "MEAS_LOCATION", value);
                }
            }
        }
        #endregion
    }

    #endregion

    
}
