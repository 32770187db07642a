/*
 * Defines four Entity Framework entity classes, FMAX_IN_VB, GEARBOX, GEAR_ON_POINT and
 * GLOBAL_INFO, each deriving from EntityObject so an ObjectContext can track, query and save them.
 * Each class has a static factory that fills in only its key properties. Every scalar setter wraps
 * its write in ReportPropertyChanging and ReportPropertyChanged, so the change tracker and any
 * property-change listeners see both the old and the new value. Three of the classes also have
 * navigation properties that read and write relationships through the RelationshipManager. The
 * relationship and role names there are passed as strings, so they must match the attributes and
 * the conceptual model. A mismatch shows up only at run time.
 */
using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.Metadata.Edm;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Telveria.Ascent.DAL
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="FMAX_IN_VB")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class FMAX_IN_VB : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new FMAX_IN_VB object.
        /// </summary>
        /// <param name="vB_SERIAL_NUMBER">Initial value of the VB_SERIAL_NUMBER property.</param>
        /// <param name="fMAX_CODE">Initial value of the FMAX_CODE property.</param>
        public static FMAX_IN_VB CreateFMAX_IN_VB(int vB_SERIAL_NUMBER, int fMAX_CODE)
        {
            // Builds the entity with the default constructor, which leaves it detached from any
            // ObjectContext. The setter calls below therefore raise their change notices without
            // any state entry recording them.
            FMAX_IN_VB fMAX_IN_VB = new FMAX_IN_VB();
            // Key values go through the public setters rather than the fields, so they get the
            // same validation and notifications as any later write. For example,
            // CreateFMAX_IN_VB(12, 4) yields an entity keyed by VB_SERIAL_NUMBER 12 and FMAX_CODE
            // 4, with RATE_IN_HZ still null.
            fMAX_IN_VB.VB_SERIAL_NUMBER = vB_SERIAL_NUMBER;
            fMAX_IN_VB.FMAX_CODE = fMAX_CODE;
            // Only the two key properties are set here. A caller that wants RATE_IN_HZ or the VB
            // relationship must assign them before adding the entity to a context.
            return fMAX_IN_VB;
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
                // Returns the backing field directly; reading raises no notification.
                return _VB_SERIAL_NUMBER;
            }
            set
            {
                // The changing notice must come before the field is overwritten, so that a tracked
                // entity's state entry can capture the original value. Because this is a key
                // property, EF rejects the change once the entity is attached and tracked in the
                // Unchanged or Modified state. Set keys before Attach or AddObject.
                this.ReportPropertyChanging("VB_SERIAL_NUMBER");
                // For a non-nullable int, SetValidValue passes the value through unchanged. It
                // keeps this setter in the same shape as the string and nullable setters.
                _VB_SERIAL_NUMBER = StructuralObject.SetValidValue(value);
                // Raised after the assignment, so the state manager can mark the property as
                // modified and PropertyChanged subscribers read the new value.
                this.ReportPropertyChanged("VB_SERIAL_NUMBER");
            }
        }
        /// <summary>
        /// Backing store for the first half of the composite key; it is 0 until set.
        /// </summary>
        private int _VB_SERIAL_NUMBER;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int FMAX_CODE
        {
            get
            {
                return _FMAX_CODE;
            }
            set
            {
                // Uses the same changing, assign, changed order as VB_SERIAL_NUMBER. The literal
                // names this property and must be kept in step with it if the property is ever
                // renamed.
                this.ReportPropertyChanging("FMAX_CODE");
                _FMAX_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FMAX_CODE");
            }
        }
        /// <summary>
        /// Second key component. A row is identified only by the pair, so two entities with equal
        /// FMAX_CODE but different VB_SERIAL_NUMBER are distinct.
        /// </summary>
        private int _FMAX_CODE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> RATE_IN_HZ
        {
            get
            {
                // Unlike the two keys, this property is not marked IsNullable=false, so null is a
                // legitimate value meaning no rate is stored.
                return _RATE_IN_HZ;
            }
            set
            {
                this.ReportPropertyChanging("RATE_IN_HZ");
                // SetValidValue for Nullable<int> accepts null. Clearing the rate is therefore a
                // valid write, and it still raises both notifications.
                _RATE_IN_HZ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RATE_IN_HZ");
            }
        }
        /// <summary>
        /// Null for a newly created entity, since the factory never assigns it.
        /// </summary>
        private Nullable<int> _RATE_IN_HZ;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "fmax_parent124", "VB")]
        public VB VB
        {
            get
            {
                // Reads the Value of the same EntityReference that VBReference returns, addressed
                // by relationship name and the target role "VB". Both strings must match those in
                // VBReference and in the attribute above, or the two properties would point at
                // different ends.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.fmax_parent124", "VB").Value;
            }
            // Assigning Value replaces the related VB, and assigning null removes the
            // relationship. On a tracked entity the change is kept for the next save.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.fmax_parent124", "VB").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<VB> VBReference
        {
            get
            {
                // Exposes the EntityReference itself, for work the plain VB property cannot do,
                // such as Load, IsLoaded or reading and setting the related EntityKey.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.fmax_parent124", "VB");
            }
            set
            {
                // A null assignment is skipped rather than clearing anything, so the existing
                // reference stays in place. A non-null reference is wired in through
                // InitializeRelatedReference, which EF allows only while this entity is not
                // attached to a context.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<VB>("Telveria.Ascent.DAL.fmax_parent124", "VB", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="GEARBOX")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class GEARBOX : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new GEARBOX object.
        /// </summary>
        /// <param name="gEARBOX_DB_SITE">Initial value of the GEARBOX_DB_SITE property.</param>
        /// <param name="gEARBOX_DB_ID">Initial value of the GEARBOX_DB_ID property.</param>
        /// <param name="gEARBOX_ID">Initial value of the GEARBOX_ID property.</param>
        public static GEARBOX CreateGEARBOX(int gEARBOX_DB_SITE, int gEARBOX_DB_ID, int gEARBOX_ID)
        {
            // As with the other factories, the new GEARBOX is detached, and its three key parts
            // are set in turn through their setters.
            GEARBOX gEARBOX = new GEARBOX();
            // Worked example: CreateGEARBOX(2, 40, 7) gives GEARBOX_DB_SITE 2, GEARBOX_DB_ID 40
            // and GEARBOX_ID 7. All three together form the entity key, while NAME, NUM_AXES and
            // every Z value stay null.
            gEARBOX.GEARBOX_DB_SITE = gEARBOX_DB_SITE;
            gEARBOX.GEARBOX_DB_ID = gEARBOX_DB_ID;
            gEARBOX.GEARBOX_ID = gEARBOX_ID;
            // Neither the DIAG_UNIT collection nor the SITE_DATABASE reference is filled in; the
            // caller adds them after creation.
            return gEARBOX;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int GEARBOX_DB_SITE
        {
            get
            {
                return _GEARBOX_DB_SITE;
            }
            set
            {
                // Key component. As with each key property in these classes, change it only while
                // the entity is detached or newly added.
                this.ReportPropertyChanging("GEARBOX_DB_SITE");
                _GEARBOX_DB_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("GEARBOX_DB_SITE");
            }
        }
        /// <summary>
        /// First of the three key components; it is 0 until set.
        /// </summary>
        private int _GEARBOX_DB_SITE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int GEARBOX_DB_ID
        {
            get
            {
                return _GEARBOX_DB_ID;
            }
            set
            {
                this.ReportPropertyChanging("GEARBOX_DB_ID");
                _GEARBOX_DB_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("GEARBOX_DB_ID");
            }
        }
        /// <summary>
        /// Second key component, combined with GEARBOX_DB_SITE and GEARBOX_ID to identify one row.
        /// </summary>
        private int _GEARBOX_DB_ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int GEARBOX_ID
        {
            get
            {
                return _GEARBOX_ID;
            }
            set
            {
                this.ReportPropertyChanging("GEARBOX_ID");
                // Third key component. Changing any one of the three on an unattached entity
                // changes which row a later Attach would match.
                _GEARBOX_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("GEARBOX_ID");
            }
        }
        private int _GEARBOX_ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public String NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                this.ReportPropertyChanging("NAME");
                // The second argument, true, allows null, so a missing name is stored as null. An
                // empty string stays an empty string, since only null is treated specially.
                _NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
            }
        }
        /// <summary>
        /// Not part of the key; null until assigned.
        /// </summary>
        private String _NAME;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> NUM_AXES
        {
            get
            {
                return _NUM_AXES;
            }
            set
            {
                this.ReportPropertyChanging("NUM_AXES");
                // NUM_AXES is a nullable int, so null and 0 are different stored states: null
                // means no value, and 0 is an explicit zero.
                _NUM_AXES = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NUM_AXES");
            }
        }
        private Nullable<int> _NUM_AXES;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> Z12
        {
            get
            {
                return _Z12;
            }
            set
            {
                this.ReportPropertyChanging("Z12");
                // Z12 and the Z properties after it share one pattern: a nullable int with its own
                // backing field and its own literal name in both notifications. Copying one block
                // to make another requires changing all three names.
                _Z12 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Z12");
            }
        }
        private Nullable<int> _Z12;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> Z21
        {
            get
            {
                return _Z21;
            }
            set
            {
                this.ReportPropertyChanging("Z21");
                // Each Z setter raises notices under its own name only. On a tracked entity just
                // that column is marked modified, so updating Z21 does not flag Z12.
                _Z21 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Z21");
            }
        }
        private Nullable<int> _Z21;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> Z23
        {
            get
            {
                return _Z23;
            }
            set
            {
                this.ReportPropertyChanging("Z23");
                _Z23 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Z23");
            }
        }
        private Nullable<int> _Z23;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> Z32
        {
            get
            {
                return _Z32;
            }
            set
            {
                this.ReportPropertyChanging("Z32");
                // Same nullable-int pattern; this class does not check Z32 against any other Z
                // value.
                _Z32 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Z32");
            }
        }
        private Nullable<int> _Z32;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> Z34
        {
            get
            {
                return _Z34;
            }
            set
            {
                this.ReportPropertyChanging("Z34");
                _Z34 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Z34");
            }
        }
        private Nullable<int> _Z34;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> Z43
        {
            get
            {
                return _Z43;
            }
            set
            {
                this.ReportPropertyChanging("Z43");
                _Z43 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Z43");
            }
        }
        private Nullable<int> _Z43;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> Z45
        {
            get
            {
                return _Z45;
            }
            set
            {
                this.ReportPropertyChanging("Z45");
                _Z45 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Z45");
            }
        }
        private Nullable<int> _Z45;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> Z54
        {
            get
            {
                return _Z54;
            }
            set
            {
                this.ReportPropertyChanging("Z54");
                // Last of the Z values. The setter does not compare the old and new values before
                // raising its notices, so an unchanged assignment still reports a change.
                _Z54 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Z54");
            }
        }
        private Nullable<int> _Z54;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "du_gb92", "DIAG_UNIT")]
        public EntityCollection<DIAG_UNIT> DIAG_UNIT
        {
            get
            {
                // Returns the live EntityCollection for the DIAG_UNIT end. Adding to or removing
                // from it changes relationships, so callers normally edit this collection rather
                // than assigning a new one.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DIAG_UNIT>("Telveria.Ascent.DAL.du_gb92", "DIAG_UNIT");
            }
            set
            {
                // Null is skipped, as in the reference setters. A non-null collection goes to
                // InitializeRelatedCollection, which EF allows only while this entity is detached
                // and the collection is not already tied to another entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DIAG_UNIT>("Telveria.Ascent.DAL.du_gb92", "DIAG_UNIT", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "GB_SDB126", "SITE_DATABASE")]
        public SITE_DATABASE SITE_DATABASE
        {
            get
            {
                // Reads the related SITE_DATABASE through the GB_SDB126 relationship. The same
                // relationship string appears in SITE_DATABASEReference, and the two must change
                // together.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.GB_SDB126", "SITE_DATABASE").Value;
            }
            // Writing Value links this gearbox to a different SITE_DATABASE, or unlinks it when
            // the value is null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.GB_SDB126", "SITE_DATABASE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SITE_DATABASE> SITE_DATABASEReference
        {
            get
            {
                // Returns the reference object, so callers can check IsLoaded, call Load, or read
                // and set its EntityKey without materializing the related entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.GB_SDB126", "SITE_DATABASE");
            }
            set
            {
                // A null argument is skipped and leaves the current reference as it is.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.GB_SDB126", "SITE_DATABASE", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="GEAR_ON_POINT")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class GEAR_ON_POINT : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new GEAR_ON_POINT object.
        /// </summary>
        /// <param name="vBPROFILE_SITE">Initial value of the VBPROFILE_SITE property.</param>
        /// <param name="vBPROFILE_ID">Initial value of the VBPROFILE_ID property.</param>
        /// <param name="mACHINE_NUMBER">Initial value of the MACHINE_NUMBER property.</param>
        /// <param name="pOINT_NUMBER">Initial value of the POINT_NUMBER property.</param>
        /// <param name="gEAR_ID">Initial value of the GEAR_ID property.</param>
        public static GEAR_ON_POINT CreateGEAR_ON_POINT(int vBPROFILE_SITE, int vBPROFILE_ID, int mACHINE_NUMBER, int pOINT_NUMBER, int gEAR_ID)
        {
            // Starts a detached GEAR_ON_POINT whose five key properties are then filled in through
            // the setters.
            GEAR_ON_POINT gEAR_ON_POINT = new GEAR_ON_POINT();
            // Worked example: CreateGEAR_ON_POINT(1, 9, 3, 14, 2) sets VBPROFILE_SITE 1,
            // VBPROFILE_ID 9, MACHINE_NUMBER 3, POINT_NUMBER 14 and GEAR_ID 2. The five together
            // are the key, so changing any one identifies a different row.
            gEAR_ON_POINT.VBPROFILE_SITE = vBPROFILE_SITE;
            gEAR_ON_POINT.VBPROFILE_ID = vBPROFILE_ID;
            gEAR_ON_POINT.MACHINE_NUMBER = mACHINE_NUMBER;
            gEAR_ON_POINT.POINT_NUMBER = pOINT_NUMBER;
            gEAR_ON_POINT.GEAR_ID = gEAR_ID;
            // DESCRIPTION, TEETH, TEETH_OTHER_SIDE, MASTER_ID, MASTER_SLAVE_TYPE and the POINT
            // relationship are all left unset.
            return gEAR_ON_POINT;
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
                this.ReportPropertyChanging("VBPROFILE_SITE");
                _VBPROFILE_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VBPROFILE_SITE");
            }
        }
        /// <summary>
        /// First of five key components; it is 0 until set.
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
                this.ReportPropertyChanging("VBPROFILE_ID");
                _VBPROFILE_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VBPROFILE_ID");
            }
        }
        /// <summary>
        /// Second key component, paired with VBPROFILE_SITE.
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
                this.ReportPropertyChanging("MACHINE_NUMBER");
                _MACHINE_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MACHINE_NUMBER");
            }
        }
        /// <summary>
        /// Third key component.
        /// </summary>
        private int _MACHINE_NUMBER;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int POINT_NUMBER
        {
            get
            {
                return _POINT_NUMBER;
            }
            set
            {
                // Same notify, assign, notify order as the other keys. With five key parts, the
                // literal passed here is the only thing that ties the notice to POINT_NUMBER
                // rather than to a neighbouring key.
                this.ReportPropertyChanging("POINT_NUMBER");
                _POINT_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("POINT_NUMBER");
            }
        }
        private int _POINT_NUMBER;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int GEAR_ID
        {
            get
            {
                return _GEAR_ID;
            }
            set
            {
                this.ReportPropertyChanging("GEAR_ID");
                _GEAR_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("GEAR_ID");
            }
        }
        /// <summary>
        /// Last of the five key components. A change after attachment is rejected, as for the other
        /// four.
        /// </summary>
        private int _GEAR_ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public String DESCRIPTION
        {
            get
            {
                return _DESCRIPTION;
            }
            set
            {
                this.ReportPropertyChanging("DESCRIPTION");
                // The true argument allows null. This setter stores the string as given, with no
                // trimming or length check.
                _DESCRIPTION = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DESCRIPTION");
            }
        }
        private String _DESCRIPTION;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> TEETH
        {
            get
            {
                return _TEETH;
            }
            set
            {
                this.ReportPropertyChanging("TEETH");
                // TEETH and TEETH_OTHER_SIDE are independent nullable ints. Nothing in this class
                // keeps them consistent with each other or with GEAR_ID.
                _TEETH = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TEETH");
            }
        }
        private Nullable<int> _TEETH;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> TEETH_OTHER_SIDE
        {
            get
            {
                return _TEETH_OTHER_SIDE;
            }
            set
            {
                this.ReportPropertyChanging("TEETH_OTHER_SIDE");
                _TEETH_OTHER_SIDE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TEETH_OTHER_SIDE");
            }
        }
        private Nullable<int> _TEETH_OTHER_SIDE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public String MASTER_ID
        {
            get
            {
                return _MASTER_ID;
            }
            set
            {
                this.ReportPropertyChanging("MASTER_ID");
                // MASTER_ID is stored as a nullable string while MASTER_SLAVE_TYPE is a nullable
                // int. This class does not check that the two agree.
                _MASTER_ID = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MASTER_ID");
            }
        }
        private String _MASTER_ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> MASTER_SLAVE_TYPE
        {
            get
            {
                return _MASTER_SLAVE_TYPE;
            }
            set
            {
                this.ReportPropertyChanging("MASTER_SLAVE_TYPE");
                // Null is accepted, so this property can be cleared without touching MASTER_ID.
                _MASTER_SLAVE_TYPE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MASTER_SLAVE_TYPE");
            }
        }
        private Nullable<int> _MASTER_SLAVE_TYPE;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "gear_on_point_point_parent129", "POINT")]
        public POINT POINT
        {
            get
            {
                // Reads the POINT related through gear_on_point_point_parent129. POINTReference
                // exposes the matching reference object under the same strings.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT>("Telveria.Ascent.DAL.gear_on_point_point_parent129", "POINT").Value;
            }
            // Assigning here relates this entity to another POINT, or removes the link when given
            // null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT>("Telveria.Ascent.DAL.gear_on_point_point_parent129", "POINT").Value = value;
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
                // Gives access to the EntityReference for the POINT end, for explicit loading or
                // for setting the related key without loading the POINT.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT>("Telveria.Ascent.DAL.gear_on_point_point_parent129", "POINT");
            }
            set
            {
                // Null input is skipped. A non-null reference is initialized only while this
                // entity is not attached to a context.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<POINT>("Telveria.Ascent.DAL.gear_on_point_point_parent129", "POINT", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="GLOBAL_INFO")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class GLOBAL_INFO : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new GLOBAL_INFO object.
        /// </summary>
        /// <param name="dUMMY">Initial value of the DUMMY property.</param>
        public static GLOBAL_INFO CreateGLOBAL_INFO(int dUMMY)
        {
            // GLOBAL_INFO has a single key, DUMMY, and no navigation properties, so the factory
            // sets only that key.
            GLOBAL_INFO gLOBAL_INFO = new GLOBAL_INFO();
            // Example: CreateGLOBAL_INFO(1) produces an entity keyed by DUMMY 1, with
            // ONLINE_OFFLINE_INTERVAL and every ADV_REP property null.
            gLOBAL_INFO.DUMMY = dUMMY;
            return gLOBAL_INFO;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int DUMMY
        {
            get
            {
                return _DUMMY;
            }
            set
            {
                this.ReportPropertyChanging("DUMMY");
                _DUMMY = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DUMMY");
            }
        }
        /// <summary>
        /// Sole key of GLOBAL_INFO, so two instances with the same DUMMY value refer to the same
        /// row.
        /// </summary>
        private int _DUMMY;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> ONLINE_OFFLINE_INTERVAL
        {
            get
            {
                return _ONLINE_OFFLINE_INTERVAL;
            }
            set
            {
                this.ReportPropertyChanging("ONLINE_OFFLINE_INTERVAL");
                // Nullable, so a null interval is a valid stored state, distinct from 0.
                _ONLINE_OFFLINE_INTERVAL = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ONLINE_OFFLINE_INTERVAL");
            }
        }
        private Nullable<int> _ONLINE_OFFLINE_INTERVAL;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public String ADV_REP_CONFIGURED
        {
            get
            {
                return _ADV_REP_CONFIGURED;
            }
            set
            {
                this.ReportPropertyChanging("ADV_REP_CONFIGURED");
                // The string ADV_REP properties in this class all go through SetValidValue(value,
                // true). Clearing any of them to null is therefore a normal write.
                _ADV_REP_CONFIGURED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ADV_REP_CONFIGURED");
            }
        }
        private String _ADV_REP_CONFIGURED;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public String ADV_REP_INHIBIT_GUI
        {
            get
            {
                return _ADV_REP_INHIBIT_GUI;
            }
            set
            {
                this.ReportPropertyChanging("ADV_REP_INHIBIT_GUI");
                _ADV_REP_INHIBIT_GUI = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ADV_REP_INHIBIT_GUI");
            }
        }
        private String _ADV_REP_INHIBIT_GUI;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public String ADV_REP_PASSWORD
        {
            get
            {
                return _ADV_REP_PASSWORD;
            }
            set
            {
                this.ReportPropertyChanging("ADV_REP_PASSWORD");
                // Stored as a string like its neighbours, with the same pair of notifications.
                // This setter applies no transformation to the value.
                _ADV_REP_PASSWORD = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ADV_REP_PASSWORD");
            }
        }
        private String _ADV_REP_PASSWORD;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public String ADV_REP_DB_PATH
        {
            get
            {
                return _ADV_REP_DB_PATH;
            }
            set
            {
                this.ReportPropertyChanging("ADV_REP_DB_PATH");
                _ADV_REP_DB_PATH = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ADV_REP_DB_PATH");
            }
        }
        private String _ADV_REP_DB_PATH;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public String ADV_REP_PREFERED_DB_ID
        {
            get
            {
                return _ADV_REP_PREFERED_DB_ID;
            }
            set
            {
                this.ReportPropertyChanging("ADV_REP_PREFERED_DB_ID");
                // Stored as a nullable string even though the name ends in ID. Nothing here parses
                // or checks its content.
                _ADV_REP_PREFERED_DB_ID = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ADV_REP_PREFERED_DB_ID");
            }
        }
        private String _ADV_REP_PREFERED_DB_ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> ADV_REP_PROTOCOL
        {
            get
            {
                return _ADV_REP_PROTOCOL;
            }
            set
            {
                this.ReportPropertyChanging("ADV_REP_PROTOCOL");
                // ADV_REP_PROTOCOL is the only ADV_REP property typed as a nullable int; the
                // others are strings.
                _ADV_REP_PROTOCOL = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ADV_REP_PROTOCOL");
            }
        }
        private Nullable<int> _ADV_REP_PROTOCOL;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public String ADV_REP_SERVER
        {
            get
            {
                return _ADV_REP_SERVER;
            }
            set
            {
                this.ReportPropertyChanging("ADV_REP_SERVER");
                // Same nullable-string pattern as the other ADV_REP strings, with no format check
                // on the value.
                _ADV_REP_SERVER = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ADV_REP_SERVER");
            }
        }
        private String _ADV_REP_SERVER;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public String ADV_REP_USERNAME
        {
            get
            {
                return _ADV_REP_USERNAME;
            }
            set
            {
                this.ReportPropertyChanging("ADV_REP_USERNAME");
                // Last property of the class. Like each scalar setter here, it raises both
                // notifications even when the new value equals the old one.
                _ADV_REP_USERNAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ADV_REP_USERNAME");
            }
        }
        private String _ADV_REP_USERNAME;

        #endregion
    }

    #endregion
    
}
