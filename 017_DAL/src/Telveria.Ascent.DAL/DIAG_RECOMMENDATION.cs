/*
 * Maps one row of DIAG_RECOMMENDATION to an EntityObject keyed by seven non-nullable members: the
 * same six leading columns as DIAG_DEFECT, with GMT_EVENT as a string, plus ORDERING_SEQ. Each
 * setter reports the change before and after storing the validated value so an attached
 * ObjectContext can track original and current values. The RECOMMENDATION text is optional. The
 * parent DIAG is reached through the relationship diag_rec_parent86 in the RelationshipManager,
 * separate from the one DIAG_DEFECT uses.
 */
namespace Telveria.Ascent.DAL
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="DIAG_RECOMMENDATION")]
    public class DIAG_RECOMMENDATION : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DIAG_RECOMMENDATION object.
        /// </summary>
        /// <param name="vBPROFILE_SITE">Initial value of VBPROFILE_SITE.</param>
        /// <param name="vBPROFILE_ID">Initial value of VBPROFILE_ID.</param>
        /// <param name="mACHINE_NUMBER">Initial value of MACHINE_NUMBER.</param>
        /// <param name="pOINT_NUMBER">Initial value of POINT_NUMBER.</param>
        /// <param name="dIAG_UNIT_ID">Initial value of DIAG_UNIT_ID.</param>
        /// <param name="gMT_EVENT">Initial value of GMT_EVENT.</param>
        /// <param name="oRDERING_SEQ">Initial value of ORDERING_SEQ.</param>
        public static DIAG_RECOMMENDATION CreateDIAG_RECOMMENDATION(global::System.Int32 vBPROFILE_SITE, global::System.Int32 vBPROFILE_ID, global::System.Int32 mACHINE_NUMBER, global::System.Int32 pOINT_NUMBER, global::System.Int32 dIAG_UNIT_ID, global::System.String gMT_EVENT, global::System.Int32 oRDERING_SEQ)
        {
            // Sets all seven key members through their setters, so a null gMT_EVENT throws here
            // rather than producing an object. RECOMMENDATION stays null. For example,
            // CreateDIAG_RECOMMENDATION(1, 2, 3, 4, 5, "x", 0) builds the first entry under that
            // event, with no text.
            return new DIAG_RECOMMENDATION 
            {
                VBPROFILE_SITE = vBPROFILE_SITE,
                VBPROFILE_ID = vBPROFILE_ID,
                MACHINE_NUMBER = mACHINE_NUMBER,
                POINT_NUMBER = pOINT_NUMBER,
                DIAG_UNIT_ID = dIAG_UNIT_ID,
                GMT_EVENT = gMT_EVENT,
                ORDERING_SEQ = oRDERING_SEQ,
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
            get
            {
                return _VBPROFILE_SITE;
            }
            set
            {
                // Raised before the assignment so the tracker can keep the previous key value; key
                // members of an already tracked entity are refused, so assign them before adding
                // or attaching.
                this.ReportPropertyChanging("VBPROFILE_SITE");
                this._VBPROFILE_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VBPROFILE_SITE");
            }
        }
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
                this.ReportPropertyChanging("GMT_EVENT");
                // false makes GMT_EVENT non-nullable: null raises a ConstraintException between
                // the changing and changed notifications, and the field keeps its old value.
                this._GMT_EVENT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("GMT_EVENT");
            }
        }
        private global::System.String _GMT_EVENT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ORDERING_SEQ
        {
            get
            {
                return _ORDERING_SEQ;
            }
            set
            {
                this.ReportPropertyChanging("ORDERING_SEQ");
                // ORDERING_SEQ completes the key, so several recommendations may share one
                // diagnosis event as long as each has its own sequence value, such as 0, 1 and 2.
                // The code does not check that the values are consecutive or non-negative.
                this._ORDERING_SEQ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ORDERING_SEQ");
            }
        }
        private global::System.Int32 _ORDERING_SEQ;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String RECOMMENDATION
        {
            get
            {
                return _RECOMMENDATION;
            }
            set
            {
                this.ReportPropertyChanging("RECOMMENDATION");
                // The argument true permits null, so a recommendation row may exist with no text.
                this._RECOMMENDATION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("RECOMMENDATION");
            }
        }
        private global::System.String _RECOMMENDATION;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "diag_rec_parent86", "DIAG")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public DIAG DIAG
        {
            get
            {
                // Reads the related DIAG through the RelationshipManager; the result is null until
                // the parent is loaded or attached, so a null here does not prove the row lacks a
                // parent.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DIAG>("Telveria.Ascent.DAL.diag_rec_parent86", "DIAG").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DIAG>("Telveria.Ascent.DAL.diag_rec_parent86", "DIAG").Value = value;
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
                // Returns the EntityReference for diag_rec_parent86, from which callers can Load
                // the parent or inspect IsLoaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DIAG>("Telveria.Ascent.DAL.diag_rec_parent86", "DIAG");
            }
            set
            {
                // A null assignment is skipped and leaves the existing reference as it was; a
                // non-null reference, as produced when the data-contract serializer rebuilds the
                // object, is bound through InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DIAG>("Telveria.Ascent.DAL.diag_rec_parent86", "DIAG", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
    
}
