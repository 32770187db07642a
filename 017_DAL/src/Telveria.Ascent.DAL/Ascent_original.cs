/*
 * Defines five Entity Framework entity classes, each bound by attribute to a conceptual type in
 * the Telveria.Ascent.DAL model and derived from EntityObject so an ObjectContext can materialize,
 * track and save them. Each class has a static factory that sets only the key properties, which
 * are the values the context uses to identify a row; every other scalar starts at null. Every
 * scalar setter places its assignment between ReportPropertyChanging and ReportPropertyChanged,
 * which is how the change tracker learns of edits and how property-change listeners are told.
 * Navigation properties keep no fields of their own: they read and write through the
 * RelationshipManager by relationship and role name, so MACHINE_CHECKED and MACHINE_REM each reach
 * one MACHINE and MACHINE_FAMILY reaches a collection of them.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;

[assembly: EdmSchemaAttribute()]

namespace Telveria.Ascent.DAL
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="MACHINE_CHECKED")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class MACHINE_CHECKED : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MACHINE_CHECKED object.
        /// </summary>
        /// <param name="vBPROFILE_SITE">Initial value of the VBPROFILE_SITE property.</param>
        /// <param name="vBPROFILE_ID">Initial value of the VBPROFILE_ID property.</param>
        /// <param name="mACHINE_NUMBER">Initial value of the MACHINE_NUMBER property.</param>
        public static MACHINE_CHECKED CreateMACHINE_CHECKED(int vBPROFILE_SITE, int vBPROFILE_ID, int mACHINE_NUMBER)
        {
            // Key parts are assigned through the public setters, so each one goes through change
            // reporting; before the object is attached to a context these calls only raise
            // property-change events. Example: CreateMACHINE_CHECKED(1, 42, 7) gives key (1, 42,
            // 7), with AL_SEVERITY_RANK and INOPERATIVE left null.
            MACHINE_CHECKED mACHINE_CHECKED = new MACHINE_CHECKED();
            mACHINE_CHECKED.VBPROFILE_SITE = vBPROFILE_SITE;
            mACHINE_CHECKED.VBPROFILE_ID = vBPROFILE_ID;
            mACHINE_CHECKED.MACHINE_NUMBER = mACHINE_NUMBER;
            return mACHINE_CHECKED;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int VBPROFILE_SITE
        {
            get
            {
                return _VBPROFILE_SITE;
            }
            set
            {
                // Must run before the field is written so the tracker can capture the old value;
                // once the entity is attached and tracked, Entity Framework rejects a change to a
                // key property here, so key parts are meant to be set before attaching, as the
                // factory does.
                this.ReportPropertyChanging("VBPROFILE_SITE");
                // For a non-nullable int there is nothing for the validation to reject, so the
                // value passes through unchanged.
                this._VBPROFILE_SITE = StructuralObject.SetValidValue(value);
                // Closes the pair opened two lines above; the two calls must pair up with the
                // assignment between them, or the tracker and listeners see a change that never
                // finished.
                this.ReportPropertyChanged("VBPROFILE_SITE");
            }
        }
        /// <summary>
        /// Backing store for the first key part; writing it directly instead of through the
        /// property would skip change reporting, and the context would never see the edit.
        /// </summary>
        private int _VBPROFILE_SITE;
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int VBPROFILE_ID
        {
            get
            {
                return _VBPROFILE_ID;
            }
            set
            {
                // Same ordering rule as VBPROFILE_SITE: report first, assign, then report
                // completion.
                this.ReportPropertyChanging("VBPROFILE_ID");
                this._VBPROFILE_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VBPROFILE_ID");
            }
        }
        /// <summary>
        /// Second of the three key parts; together with VBPROFILE_SITE and MACHINE_NUMBER it must
        /// be unique among MACHINE_CHECKED rows held in one context.
        /// </summary>
        private int _VBPROFILE_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int MACHINE_NUMBER
        {
            get
            {
                return _MACHINE_NUMBER;
            }
            set
            {
                // MACHINE_NUMBER is a key part here, so changing it on a tracked entity is refused
                // at this call rather than at save time.
                this.ReportPropertyChanging("MACHINE_NUMBER");
                this._MACHINE_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MACHINE_NUMBER");
            }
        }
        /// <summary>
        /// Third key part; an object created without the factory keeps 0 here until it is set.
        /// </summary>
        private int _MACHINE_NUMBER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> AL_SEVERITY_RANK
        {
            get
            {
                return _AL_SEVERITY_RANK;
            }
            set
            {
                // The Nullable<int> overload of SetValidValue accepts null, matching this
                // property's attribute, which leaves IsNullable at its default.
                this.ReportPropertyChanging("AL_SEVERITY_RANK");
                this._AL_SEVERITY_RANK = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AL_SEVERITY_RANK");
            }
        }
        /// <summary>
        /// Starts as null, so a freshly created object carries no severity rank until one is
        /// assigned.
        /// </summary>
        private Nullable<int> _AL_SEVERITY_RANK;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string INOPERATIVE
        {
            get
            {
                return _INOPERATIVE;
            }
            set
            {
                this.ReportPropertyChanging("INOPERATIVE");
                // The true argument allows null, so clearing INOPERATIVE stores null instead of
                // throwing a constraint error.
                this._INOPERATIVE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("INOPERATIVE");
            }
        }
        /// <summary>
        /// Plain string field; no length or content check happens in this class.
        /// </summary>
        private string _INOPERATIVE;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "MACHINE139", "MACHINE")]
        public MACHINE MACHINE
        {
            get
            {
                // Resolves the MACHINE end of relationship MACHINE139 on every read and returns
                // the related entity, or null when no MACHINE is present on that end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MACHINE>("Telveria.Ascent.DAL.MACHINE139", "MACHINE").Value;
            }
            // Assigning replaces the related MACHINE on the same relationship end; assigning null
            // removes the association.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MACHINE>("Telveria.Ascent.DAL.MACHINE139", "MACHINE").Value = value;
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
                // Exposes the EntityReference itself so callers can use Load, IsLoaded or
                // EntityKey on the relationship without reading the related object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MACHINE>("Telveria.Ascent.DAL.MACHINE139", "MACHINE");
            }
            set
            {
                // Null is ignored, so a serializer that writes no reference leaves the existing
                // one in place; a non-null value is adopted as this entity's reference end, which
                // is how a deserialized reference is reconnected.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MACHINE>("Telveria.Ascent.DAL.MACHINE139", "MACHINE", value);
                }
            }
        }

        #endregion

    }
    

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="MACHINE_FAMILY")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class MACHINE_FAMILY : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MACHINE_FAMILY object.
        /// </summary>
        /// <param name="mF_ID">Initial value of the MF_ID property.</param>
        public static MACHINE_FAMILY CreateMACHINE_FAMILY(int mF_ID)
        {
            // Only MF_ID is required. Example: CreateMACHINE_FAMILY(5) gives a family keyed 5 with
            // NAME and INCL_STAT null and no machines related yet.
            MACHINE_FAMILY mACHINE_FAMILY = new MACHINE_FAMILY();
            mACHINE_FAMILY.MF_ID = mF_ID;
            return mACHINE_FAMILY;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int MF_ID
        {
            get
            {
                return _MF_ID;
            }
            set
            {
                // MF_ID is the single key, so once the family is tracked this call rejects any
                // change to it.
                this.ReportPropertyChanging("MF_ID");
                this._MF_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MF_ID");
            }
        }
        /// <summary>
        /// Sole key of the family; two MACHINE_FAMILY objects with the same value cannot both be
        /// attached to one context.
        /// </summary>
        private int _MF_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                this.ReportPropertyChanging("NAME");
                // Null is accepted for NAME, so an unnamed family is valid at this layer.
                this._NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
            }
        }
        /// <summary>
        /// Backing field for NAME; it is read and written only through the property above.
        /// </summary>
        private string _NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string INCL_STAT
        {
            get
            {
                return _INCL_STAT;
            }
            set
            {
                this.ReportPropertyChanging("INCL_STAT");
                // INCL_STAT is stored as given, with null allowed; nothing here restricts it to
                // particular values.
                this._INCL_STAT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("INCL_STAT");
            }
        }
        /// <summary>
        /// Backing field for INCL_STAT.
        /// </summary>
        private string _INCL_STAT;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "MACHINE_IN_FAMILY", "MACHINE")]
        public EntityCollection<MACHINE> MACHINE
        {
            get
            {
                // Returns the live collection on the MACHINE end of MACHINE_IN_FAMILY; adding or
                // removing items changes the relationship itself, and items appear only once they
                // are loaded or attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MACHINE>("Telveria.Ascent.DAL.MACHINE_IN_FAMILY", "MACHINE");
            }
            set
            {
                // Null is skipped; a non-null collection becomes this family's collection for the
                // relationship, which is how a serialized family is rebuilt.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MACHINE>("Telveria.Ascent.DAL.MACHINE_IN_FAMILY", "MACHINE", value);
                }
            }
        }

        #endregion

    }
    

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="MACHINE_IN_VB")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class MACHINE_IN_VB : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MACHINE_IN_VB object.
        /// </summary>
        /// <param name="vB_SERIAL_NUMBER">Initial value of the VB_SERIAL_NUMBER property.</param>
        /// <param name="vB_MACHINE_NUMBER">Initial value of the VB_MACHINE_NUMBER property.</param>
        public static MACHINE_IN_VB CreateMACHINE_IN_VB(int vB_SERIAL_NUMBER, int vB_MACHINE_NUMBER)
        {
            // The key is the pair of both arguments. Example: CreateMACHINE_IN_VB(1001, 3) and
            // another object built from (1001, 3) stand for the same row and cannot both be
            // attached to one context, while (1001, 4) is a different row.
            MACHINE_IN_VB mACHINE_IN_VB = new MACHINE_IN_VB();
            mACHINE_IN_VB.VB_SERIAL_NUMBER = vB_SERIAL_NUMBER;
            mACHINE_IN_VB.VB_MACHINE_NUMBER = vB_MACHINE_NUMBER;
            return mACHINE_IN_VB;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int VB_SERIAL_NUMBER
        {
            get
            {
                return _VB_SERIAL_NUMBER;
            }
            set
            {
                // First key part; reporting it on a tracked entity fails because keys cannot
                // change after attach.
                this.ReportPropertyChanging("VB_SERIAL_NUMBER");
                this._VB_SERIAL_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB_SERIAL_NUMBER");
            }
        }
        /// <summary>
        /// Defaults to 0 when the object is built with new rather than through the factory.
        /// </summary>
        private int _VB_SERIAL_NUMBER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int VB_MACHINE_NUMBER
        {
            get
            {
                return _VB_MACHINE_NUMBER;
            }
            set
            {
                // Second key part; the same attach-time rule applies.
                this.ReportPropertyChanging("VB_MACHINE_NUMBER");
                this._VB_MACHINE_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB_MACHINE_NUMBER");
            }
        }
        /// <summary>
        /// Backing field for the second half of the composite key.
        /// </summary>
        private int _VB_MACHINE_NUMBER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                this.ReportPropertyChanging("NAME");
                // The true argument lets NAME be null.
                this._NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
            }
        }
        /// <summary>
        /// Backing field for NAME; ORIGINAL_NAME below is stored separately, and nothing in this
        /// class keeps the two in step.
        /// </summary>
        private string _NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string SEND_TO_VB
        {
            get
            {
                return _SEND_TO_VB;
            }
            set
            {
                this.ReportPropertyChanging("SEND_TO_VB");
                // SEND_TO_VB is a nullable string with no format check; any text or null is
                // stored.
                this._SEND_TO_VB = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SEND_TO_VB");
            }
        }
        /// <summary>
        /// Backing field for SEND_TO_VB.
        /// </summary>
        private string _SEND_TO_VB;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> VBPROFILE_SITE
        {
            get
            {
                return _VBPROFILE_SITE;
            }
            set
            {
                this.ReportPropertyChanging("VBPROFILE_SITE");
                // Unlike the same-named key parts of MACHINE_CHECKED and MACHINE_REM, this value
                // is an optional int, so null means it is not set; this class declares no
                // navigation property built on it.
                this._VBPROFILE_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VBPROFILE_SITE");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<int> _VBPROFILE_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> VBPROFILE_ID
        {
            get
            {
                return _VBPROFILE_ID;
            }
            set
            {
                this.ReportPropertyChanging("VBPROFILE_ID");
                // Optional int like VBPROFILE_SITE; it is not part of this entity's key.
                this._VBPROFILE_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VBPROFILE_ID");
            }
        }
        /// <summary>
        /// Backing field; it is independent of VBPROFILE_SITE, so either may be null while the
        /// other is set.
        /// </summary>
        private Nullable<int> _VBPROFILE_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> MACHINE_NUMBER
        {
            get
            {
                return _MACHINE_NUMBER;
            }
            set
            {
                this.ReportPropertyChanging("MACHINE_NUMBER");
                // MACHINE_NUMBER here is plain data, not a key part, so unlike the key properties
                // it can be changed after the entity is tracked.
                this._MACHINE_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MACHINE_NUMBER");
            }
        }
        /// <summary>
        /// Nullable backing field for MACHINE_NUMBER.
        /// </summary>
        private Nullable<int> _MACHINE_NUMBER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string ORIGINAL_NAME
        {
            get
            {
                return _ORIGINAL_NAME;
            }
            set
            {
                this.ReportPropertyChanging("ORIGINAL_NAME");
                // ORIGINAL_NAME accepts null like the other string columns.
                this._ORIGINAL_NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ORIGINAL_NAME");
            }
        }
        /// <summary>
        /// Backing field for ORIGINAL_NAME.
        /// </summary>
        private string _ORIGINAL_NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string DELETED
        {
            get
            {
                return _DELETED;
            }
            set
            {
                this.ReportPropertyChanging("DELETED");
                // DELETED is stored as a string, not a bool; setting it changes a column only and
                // does not remove the entity from the context.
                this._DELETED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DELETED");
            }
        }
        /// <summary>
        /// Backing field for DELETED.
        /// </summary>
        private string _DELETED;

        #endregion

    }
    

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="MACHINE_REM")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class MACHINE_REM : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MACHINE_REM object.
        /// </summary>
        /// <param name="vBPROFILE_SITE">Initial value of the VBPROFILE_SITE property.</param>
        /// <param name="vBPROFILE_ID">Initial value of the VBPROFILE_ID property.</param>
        /// <param name="mACHINE_NUMBER">Initial value of the MACHINE_NUMBER property.</param>
        /// <param name="oRDERING_SEQ">Initial value of the ORDERING_SEQ property.</param>
        public static MACHINE_REM CreateMACHINE_REM(int vBPROFILE_SITE, int vBPROFILE_ID, int mACHINE_NUMBER, int oRDERING_SEQ)
        {
            // The key has four parts, so rows differ as soon as any one differs. Example:
            // CreateMACHINE_REM(1, 42, 7, 3) and CreateMACHINE_REM(1, 42, 7, 4) are distinct rows
            // because ORDERING_SEQ is part of the key; GMT_EVENT, REMARK_TEXT, ARCHIVED and
            // ST_UTC_DELTA stay null.
            MACHINE_REM mACHINE_REM = new MACHINE_REM();
            mACHINE_REM.VBPROFILE_SITE = vBPROFILE_SITE;
            mACHINE_REM.VBPROFILE_ID = vBPROFILE_ID;
            mACHINE_REM.MACHINE_NUMBER = mACHINE_NUMBER;
            mACHINE_REM.ORDERING_SEQ = oRDERING_SEQ;
            return mACHINE_REM;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int VBPROFILE_SITE
        {
            get
            {
                return _VBPROFILE_SITE;
            }
            set
            {
                // First of four key parts; it cannot change once the entity is tracked.
                this.ReportPropertyChanging("VBPROFILE_SITE");
                this._VBPROFILE_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VBPROFILE_SITE");
            }
        }
        /// <summary>
        /// Backing field for VBPROFILE_SITE.
        /// </summary>
        private int _VBPROFILE_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int VBPROFILE_ID
        {
            get
            {
                return _VBPROFILE_ID;
            }
            set
            {
                // Second key part; same reporting order and attach rule as the others.
                this.ReportPropertyChanging("VBPROFILE_ID");
                this._VBPROFILE_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VBPROFILE_ID");
            }
        }
        /// <summary>
        /// Backing field for VBPROFILE_ID.
        /// </summary>
        private int _VBPROFILE_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int MACHINE_NUMBER
        {
            get
            {
                return _MACHINE_NUMBER;
            }
            set
            {
                // Third key part.
                this.ReportPropertyChanging("MACHINE_NUMBER");
                this._MACHINE_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MACHINE_NUMBER");
            }
        }
        /// <summary>
        /// Backing field for MACHINE_NUMBER.
        /// </summary>
        private int _MACHINE_NUMBER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ORDERING_SEQ
        {
            get
            {
                return _ORDERING_SEQ;
            }
            set
            {
                // Fourth key part, the one that tells apart rows sharing the other three.
                this.ReportPropertyChanging("ORDERING_SEQ");
                this._ORDERING_SEQ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ORDERING_SEQ");
            }
        }
        /// <summary>
        /// Backing field for ORDERING_SEQ; it is 0 unless set.
        /// </summary>
        private int _ORDERING_SEQ;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string GMT_EVENT
        {
            get
            {
                return _GMT_EVENT;
            }
            set
            {
                this.ReportPropertyChanging("GMT_EVENT");
                // GMT_EVENT is kept as a nullable string; no parsing or format check happens here.
                this._GMT_EVENT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("GMT_EVENT");
            }
        }
        /// <summary>
        /// Backing field for GMT_EVENT.
        /// </summary>
        private string _GMT_EVENT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public byte[] REMARK_TEXT
        {
            get
            {
                // Array properties read through GetValidValue, unlike the scalar getters; changing
                // elements of a returned array in place still never reaches the setter, so assign
                // a new array to record an edit.
                return StructuralObject.GetValidValue(_REMARK_TEXT);
            }
            set
            {
                this.ReportPropertyChanging("REMARK_TEXT");
                // Null is allowed for the binary column, so REMARK_TEXT can be cleared by
                // assigning null.
                this._REMARK_TEXT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("REMARK_TEXT");
            }
        }
        /// <summary>
        /// Backing array for REMARK_TEXT.
        /// </summary>
        private byte[] _REMARK_TEXT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string ARCHIVED
        {
            get
            {
                return _ARCHIVED;
            }
            set
            {
                this.ReportPropertyChanging("ARCHIVED");
                // ARCHIVED is a nullable string flag with no value check.
                this._ARCHIVED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ARCHIVED");
            }
        }
        /// <summary>
        /// Backing field for ARCHIVED.
        /// </summary>
        private string _ARCHIVED;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<double> ST_UTC_DELTA
        {
            get
            {
                return _ST_UTC_DELTA;
            }
            set
            {
                this.ReportPropertyChanging("ST_UTC_DELTA");
                // Any double or null passes SetValidValue unchanged; no range is enforced in this
                // class.
                this._ST_UTC_DELTA = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ST_UTC_DELTA");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<double> _ST_UTC_DELTA;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_MR_MAC147", "MACHINE")]
        public MACHINE MACHINE
        {
            get
            {
                // Same pattern as MACHINE_CHECKED.MACHINE but through relationship FK_MR_MAC147;
                // the two relationships are separate, so relating a MACHINE here does not relate
                // it to any MACHINE_CHECKED.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MACHINE>("Telveria.Ascent.DAL.FK_MR_MAC147", "MACHINE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MACHINE>("Telveria.Ascent.DAL.FK_MR_MAC147", "MACHINE").Value = value;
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
                // Gives the EntityReference for FK_MR_MAC147, so it can be loaded or its key read
                // without reading Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MACHINE>("Telveria.Ascent.DAL.FK_MR_MAC147", "MACHINE");
            }
            set
            {
                // A null assignment is dropped and the current reference kept; a non-null one is
                // adopted as this entity's end of FK_MR_MAC147.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MACHINE>("Telveria.Ascent.DAL.FK_MR_MAC147", "MACHINE", value);
                }
            }
        }

        #endregion

    }
    

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="MASTER_ENTITY")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class MASTER_ENTITY : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MASTER_ENTITY object.
        /// </summary>
        /// <param name="mASTER_ID">Initial value of the MASTER_ID property.</param>
        public static MASTER_ENTITY CreateMASTER_ENTITY(int mASTER_ID)
        {
            // Only MASTER_ID is required; SETTINGS, LINKS and XMLFIELD stay null. Example:
            // CreateMASTER_ENTITY(1) gives an entity keyed 1 with all three byte arrays null.
            MASTER_ENTITY mASTER_ENTITY = new MASTER_ENTITY();
            mASTER_ENTITY.MASTER_ID = mASTER_ID;
            return mASTER_ENTITY;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int MASTER_ID
        {
            get
            {
                return _MASTER_ID;
            }
            set
            {
                // MASTER_ID is the only key, so it is fixed once the entity is tracked.
                this.ReportPropertyChanging("MASTER_ID");
                this._MASTER_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MASTER_ID");
            }
        }
        /// <summary>
        /// Backing field for the key; it is 0 when the object is built without the factory.
        /// </summary>
        private int _MASTER_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public byte[] SETTINGS
        {
            get
            {
                // Read through GetValidValue like every binary property here; only a new array
                // assigned through the setter is reported as a change.
                return StructuralObject.GetValidValue(_SETTINGS);
            }
            set
            {
                this.ReportPropertyChanging("SETTINGS");
                // Null is accepted, so SETTINGS may be absent.
                this._SETTINGS = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SETTINGS");
            }
        }
        /// <summary>
        /// Backing array for SETTINGS.
        /// </summary>
        private byte[] _SETTINGS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public byte[] LINKS
        {
            get
            {
                // Same binary read path as SETTINGS.
                return StructuralObject.GetValidValue(_LINKS);
            }
            set
            {
                this.ReportPropertyChanging("LINKS");
                // Null allowed; the bytes are stored as given, with no parsing at this layer.
                this._LINKS = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("LINKS");
            }
        }
        /// <summary>
        /// Backing array for LINKS.
        /// </summary>
        private byte[] _LINKS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public byte[] XMLFIELD
        {
            get
            {
                // Despite the name, the value is handled as raw bytes; this class does not parse
                // or check them as XML.
                return StructuralObject.GetValidValue(_XMLFIELD);
            }
            set
            {
                this.ReportPropertyChanging("XMLFIELD");
                // Null allowed, like the other binary columns.
                this._XMLFIELD = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("XMLFIELD");
            }
        }
        /// <summary>
        /// Backing array for XMLFIELD.
        /// </summary>
        private byte[] _XMLFIELD;

        #endregion

    }
    

    #endregion

}
