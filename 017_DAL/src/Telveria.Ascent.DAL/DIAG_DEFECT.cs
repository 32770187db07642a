/*
 * Maps one row of the DIAG_DEFECT entity set to an Entity Framework EntityObject whose identity is
 * a composite key of eight non-nullable members: seven Int32 columns and the string GMT_EVENT.
 * Every primitive setter brackets its store with ReportPropertyChanging and ReportPropertyChanged,
 * so an attached ObjectContext can record the old value and mark the member modified. SEVERITY,
 * DB_OR_PCT, PROBABILITY_PCT and DEFECT_LEVEL_ID are optional and may stay null. The DIAG and
 * DIAGReference members reach the parent DIAG row through the relationship diag_defect_parent82,
 * held by the RelationshipManager rather than in a field of this class.
 */
using System;

namespace Telveria.Ascent.DAL
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="DIAG_DEFECT")]
    public class DIAG_DEFECT : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DIAG_DEFECT object.
        /// </summary>
        /// <param name="vBPROFILE_SITE">Initial value of VBPROFILE_SITE.</param>
        /// <param name="vBPROFILE_ID">Initial value of VBPROFILE_ID.</param>
        /// <param name="mACHINE_NUMBER">Initial value of MACHINE_NUMBER.</param>
        /// <param name="pOINT_NUMBER">Initial value of POINT_NUMBER.</param>
        /// <param name="dIAG_UNIT_ID">Initial value of DIAG_UNIT_ID.</param>
        /// <param name="gMT_EVENT">Initial value of GMT_EVENT.</param>
        /// <param name="mEAS_UNIT_TYPE_ID">Initial value of MEAS_UNIT_TYPE_ID.</param>
        /// <param name="dEFECT_ID">Initial value of DEFECT_ID.</param>
        public static DIAG_DEFECT CreateDIAG_DEFECT(global::System.Int32 vBPROFILE_SITE, global::System.Int32 vBPROFILE_ID, global::System.Int32 mACHINE_NUMBER, global::System.Int32 pOINT_NUMBER, global::System.Int32 dIAG_UNIT_ID, global::System.String gMT_EVENT, global::System.Int32 mEAS_UNIT_TYPE_ID, global::System.Int32 dEFECT_ID)
        {
            // Assigns only the eight key members, in the order of the parameters, through the
            // public setters so each value passes the same validation as a later assignment. The
            // four optional columns keep their defaults of null. Because GMT_EVENT is checked as
            // non-nullable, passing null for gMT_EVENT makes this call throw instead of returning
            // an object. For example, CreateDIAG_DEFECT(1, 2, 3, 4, 5, "x", 6, 7) yields a defect
            // whose DEFECT_ID is 7 and whose SEVERITY is null.
            return new DIAG_DEFECT 
            {
                VBPROFILE_SITE = vBPROFILE_SITE,
                VBPROFILE_ID = vBPROFILE_ID,
                MACHINE_NUMBER = mACHINE_NUMBER,
                POINT_NUMBER = pOINT_NUMBER,
                DIAG_UNIT_ID = dIAG_UNIT_ID,
                GMT_EVENT = gMT_EVENT,
                MEAS_UNIT_TYPE_ID = mEAS_UNIT_TYPE_ID,
                DEFECT_ID = dEFECT_ID,
            };
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 VBPROFILE_SITE
        {
            // Returns the stored value with no lookup; it is 0 until a setter or the context has
            // assigned it.
            get
            {
                return _VBPROFILE_SITE;
            }
            set
            {
                // Raised before the field changes so the change tracker can capture the value
                // still in place as the original. This member is part of the entity key, and the
                // tracker refuses key changes on an entity it already tracks as unchanged or
                // modified, so set key members before attaching or adding.
                this.ReportPropertyChanging("VBPROFILE_SITE");
                // For a non-nullable Int32, SetValidValue has nothing to reject and passes the
                // value through unchanged.
                this._VBPROFILE_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                // Raised only after the new value is stored, so listeners and the context see the
                // updated state; a throw in the two calls above leaves the field untouched.
                this.ReportPropertyChanged("VBPROFILE_SITE");
            }
        }
        /// <summary>
        /// Backing store for the first of the eight key members; together they must be unique per
        /// row, so two defects that differ only here are separate entities.
        /// </summary>
        private global::System.Int32 _VBPROFILE_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 VBPROFILE_ID
        {
            get
            {
                return _VBPROFILE_ID;
            }
            set
            {
                this.ReportPropertyChanging("VBPROFILE_ID");
                this._VBPROFILE_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VBPROFILE_ID");
            }
        }
        private global::System.Int32 _VBPROFILE_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 MACHINE_NUMBER
        {
            get
            {
                return _MACHINE_NUMBER;
            }
            set
            {
                // The same changing, store, changed sequence runs for every key member; a
                // maintainer adding a key column must keep all three calls in this order.
                this.ReportPropertyChanging("MACHINE_NUMBER");
                this._MACHINE_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MACHINE_NUMBER");
            }
        }
        private global::System.Int32 _MACHINE_NUMBER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 POINT_NUMBER
        {
            get
            {
                return _POINT_NUMBER;
            }
            set
            {
                this.ReportPropertyChanging("POINT_NUMBER");
                this._POINT_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("POINT_NUMBER");
            }
        }
        private global::System.Int32 _POINT_NUMBER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DIAG_UNIT_ID
        {
            get
            {
                return _DIAG_UNIT_ID;
            }
            set
            {
                this.ReportPropertyChanging("DIAG_UNIT_ID");
                this._DIAG_UNIT_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DIAG_UNIT_ID");
            }
        }
        private global::System.Int32 _DIAG_UNIT_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String GMT_EVENT
        {
            get
            {
                return _GMT_EVENT;
            }
            set
            {
                // GMT_EVENT is the only key member of type string, so it is the only key member
                // that can fail validation on null.
                this.ReportPropertyChanging("GMT_EVENT");
                // The second argument false declares the column non-nullable, so SetValidValue
                // throws a ConstraintException for null. The exception fires after
                // ReportPropertyChanging but before the store and ReportPropertyChanged.
                this._GMT_EVENT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("GMT_EVENT");
            }
        }
        /// <summary>
        /// Keeps the exact string given; equal keys need character-for-character equal text here,
        /// since the code applies no trimming or case folding.
        /// </summary>
        private global::System.String _GMT_EVENT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 MEAS_UNIT_TYPE_ID
        {
            get
            {
                return _MEAS_UNIT_TYPE_ID;
            }
            set
            {
                this.ReportPropertyChanging("MEAS_UNIT_TYPE_ID");
                this._MEAS_UNIT_TYPE_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_UNIT_TYPE_ID");
            }
        }
        private global::System.Int32 _MEAS_UNIT_TYPE_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DEFECT_ID
        {
            get
            {
                return _DEFECT_ID;
            }
            set
            {
                // DEFECT_ID is the last of the eight key members; of two defects under the same
                // site, profile, machine, point, unit, event and measurement type, this value
                // alone tells them apart.
                this.ReportPropertyChanging("DEFECT_ID");
                this._DEFECT_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DEFECT_ID");
            }
        }
        private global::System.Int32 _DEFECT_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Double> SEVERITY
        {
            get
            {
                // Returns null when no severity was loaded or set, so callers must test HasValue
                // before reading Value.
                return _SEVERITY;
            }
            set
            {
                this.ReportPropertyChanging("SEVERITY");
                // The Nullable<Double> overload of SetValidValue accepts null as well as any
                // double, because the column is declared without IsNullable=false.
                this._SEVERITY = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SEVERITY");
            }
        }
        private Nullable<global::System.Double> _SEVERITY;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DB_OR_PCT
        {
            get
            {
                return _DB_OR_PCT;
            }
            set
            {
                this.ReportPropertyChanging("DB_OR_PCT");
                // The argument true marks the column as nullable, so null is stored without an
                // exception, unlike GMT_EVENT above.
                this._DB_OR_PCT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DB_OR_PCT");
            }
        }
        private global::System.String _DB_OR_PCT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> PROBABILITY_PCT
        {
            get
            {
                return _PROBABILITY_PCT;
            }
            set
            {
                this.ReportPropertyChanging("PROBABILITY_PCT");
                // Accepts null or any Int32; the code puts no bound on the value, so nothing here
                // keeps it within 0 to 100.
                this._PROBABILITY_PCT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PROBABILITY_PCT");
            }
        }
        private Nullable<global::System.Int32> _PROBABILITY_PCT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> DEFECT_LEVEL_ID
        {
            get
            {
                return _DEFECT_LEVEL_ID;
            }
            set
            {
                this.ReportPropertyChanging("DEFECT_LEVEL_ID");
                // A nullable Int32 stored as given; the code declares no navigation property for
                // it, so it is read as a plain number.
                this._DEFECT_LEVEL_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DEFECT_LEVEL_ID");
            }
        }
        private Nullable<global::System.Int32> _DEFECT_LEVEL_ID;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "diag_defect_parent82", "DIAG")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public DIAG DIAG
        {
            get
            {
                // Resolves the parent through the RelationshipManager under the role DIAG of
                // diag_defect_parent82. Value is null when the parent has not been loaded or
                // attached, even if the row has one in the store.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DIAG>("Telveria.Ascent.DAL.diag_defect_parent82", "DIAG").Value;
            }
            // Assigning through the same EntityReference updates the relationship on both ends in
            // the context, so the parent does not need a separate update.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DIAG>("Telveria.Ascent.DAL.diag_defect_parent82", "DIAG").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<DIAG> DIAGReference
        {
            get
            {
                // Exposes the EntityReference itself, which callers can use to call Load or to
                // check IsLoaded before reading DIAG.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DIAG>("Telveria.Ascent.DAL.diag_defect_parent82", "DIAG");
            }
            set
            {
                // A null assignment is ignored and the current reference stays in place; only a
                // non-null reference, such as one rebuilt during data-contract deserialization, is
                // bound with InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DIAG>("Telveria.Ascent.DAL.diag_defect_parent82", "DIAG", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
    
}
