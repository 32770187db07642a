/*
 * Defines the REB_ON_POINT entity for the Entity Framework object context, with five integer key
 * values, four optional values and links to one POINT, one ROLLING_ELEMENT_BEARING and many
 * REB_ON_POINT_REM rows. Every scalar setter raises a changing notice, stores the value through
 * StructuralObject.SetValidValue and then raises a changed notice, so the context's change tracker
 * sees each edit. Navigation properties hold no fields of their own; they read and write through
 * the RelationshipManager, using the relationship and role names given in their attributes.
 * DataContract serialization with IsReference=true keeps the two-way link to REB_ON_POINT_REM from
 * looping, while XmlIgnore and SoapIgnore drop the navigation properties from XML and SOAP output.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Telveria.Ascent.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="REB_ON_POINT")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class REB_ON_POINT : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new REB_ON_POINT object.
        /// </summary>
        /// <param name="vBPROFILE_SITE">Initial value of the VBPROFILE_SITE property.</param>
        /// <param name="vBPROFILE_ID">Initial value of the VBPROFILE_ID property.</param>
        /// <param name="mACHINE_NUMBER">Initial value of the MACHINE_NUMBER property.</param>
        /// <param name="pOINT_NUMBER">Initial value of the POINT_NUMBER property.</param>
        /// <param name="rEB_ID">Initial value of the REB_ID property.</param>
        public static REB_ON_POINT CreateREB_ON_POINT(int vBPROFILE_SITE, int vBPROFILE_ID, int mACHINE_NUMBER, int pOINT_NUMBER, int rEB_ID)
        {
            // Builds a detached object holding only the five key values. DESCRIPTION, MASTER_ID,
            // MASTER_SLAVE_TYPE and SHAFT_MULTIPLIER stay null, and nothing is added to a context
            // until the caller does so.
            REB_ON_POINT rEB_ON_POINT = new REB_ON_POINT();
            rEB_ON_POINT.VBPROFILE_SITE = vBPROFILE_SITE;
            rEB_ON_POINT.VBPROFILE_ID = vBPROFILE_ID;
            rEB_ON_POINT.MACHINE_NUMBER = mACHINE_NUMBER;
            rEB_ON_POINT.POINT_NUMBER = pOINT_NUMBER;
            rEB_ON_POINT.REB_ID = rEB_ID;
            return rEB_ON_POINT;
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
                // The changing notice must come before the assignment so the tracker can record
                // the old value; the changed notice after it marks the property modified, and
                // reordering or skipping either call leaves the tracker with a wrong original or
                // no change at all.
                this.ReportPropertyChanging("VBPROFILE_SITE");
                // For a non-nullable int, SetValidValue returns the value unchanged, so any int,
                // including zero or negative, is accepted here.
                this._VBPROFILE_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VBPROFILE_SITE");
            }
        }
        /// <summary>
        /// Writing this field directly skips both notices, so the change tracker would not see the
        /// edit and the value would not be saved.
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
                // VBPROFILE_ID is the second of five key parts; an entity is identified only by
                // all five together, not by this value alone.
                this.ReportPropertyChanging("VBPROFILE_ID");
                this._VBPROFILE_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VBPROFILE_ID");
            }
        }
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
                // MACHINE_NUMBER is a key part, so it should be set before the entity is attached,
                // because the Entity Framework does not let key values of a tracked entity change.
                this.ReportPropertyChanging("MACHINE_NUMBER");
                this._MACHINE_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MACHINE_NUMBER");
            }
        }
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
                this.ReportPropertyChanging("POINT_NUMBER");
                // POINT_NUMBER is a key part, so two rows that differ only here, for example point
                // 1 and point 2 with the same other four values, are two distinct entities.
                this._POINT_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("POINT_NUMBER");
            }
        }
        private int _POINT_NUMBER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int REB_ID
        {
            get
            {
                return _REB_ID;
            }
            set
            {
                this.ReportPropertyChanging("REB_ID");
                // REB_ID completes the five-part key; rows with the same REB_ID but different
                // POINT_NUMBER values are separate entities.
                this._REB_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("REB_ID");
            }
        }
        private int _REB_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String DESCRIPTION
        {
            get
            {
                return _DESCRIPTION;
            }
            set
            {
                this.ReportPropertyChanging("DESCRIPTION");
                // The true argument marks DESCRIPTION as nullable, so null is stored rather than
                // rejected.
                this._DESCRIPTION = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DESCRIPTION");
            }
        }
        private global::System.String _DESCRIPTION;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String MASTER_ID
        {
            get
            {
                return _MASTER_ID;
            }
            set
            {
                this.ReportPropertyChanging("MASTER_ID");
                // MASTER_ID is kept as a nullable string, not a number; no parsing or format check
                // is done on it.
                this._MASTER_ID = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MASTER_ID");
            }
        }
        private global::System.String _MASTER_ID;
    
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
                // MASTER_SLAVE_TYPE accepts null for no value, and no range check is made on other
                // values.
                this._MASTER_SLAVE_TYPE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MASTER_SLAVE_TYPE");
            }
        }
        private Nullable<int> _MASTER_SLAVE_TYPE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<double> SHAFT_MULTIPLIER
        {
            get
            {
                return _SHAFT_MULTIPLIER;
            }
            set
            {
                this.ReportPropertyChanging("SHAFT_MULTIPLIER");
                // SHAFT_MULTIPLIER is a nullable double; null means no value, and this setter
                // places no bounds on the number.
                this._SHAFT_MULTIPLIER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SHAFT_MULTIPLIER");
            }
        }
        private Nullable<double> _SHAFT_MULTIPLIER;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "REBOP_PARENT233", "POINT")]
        [DataMemberAttribute()]
        [SoapIgnore()]
        [XmlIgnore()]
        public POINT POINT
        {
            get
            {
                // Returns the related POINT, or null when none is related or the relation has not
                // been loaded; POINTReference.Load() fetches it explicitly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT>("Telveria.Ascent.DAL.REBOP_PARENT233", "POINT").Value;
            }
            // Assigning a POINT relates it through the relationship; assigning null removes the
            // existing relation.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT>("Telveria.Ascent.DAL.REBOP_PARENT233", "POINT").Value = value;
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
                // Gives the EntityReference itself, so callers can Load it or inspect it without
                // going through the POINT value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT>("Telveria.Ascent.DAL.REBOP_PARENT233", "POINT");
            }
            set
            {
                // A null value is ignored. A non-null reference is taken over by
                // InitializeRelatedReference, which lets a deserialized reference be restored onto
                // this object.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<POINT>("Telveria.Ascent.DAL.REBOP_PARENT233", "POINT", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_ROPR_ROP237", "REB_ON_POINT_REM")]
        [DataMemberAttribute()]
        [SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public EntityCollection<REB_ON_POINT_REM> REB_ON_POINT_REM
        {
            get
            {
                // Returns the tracked collection of remark rows; an empty collection can mean none
                // are related or none have been loaded yet, and Load() fills it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<REB_ON_POINT_REM>("Telveria.Ascent.DAL.FK_ROPR_ROP237", "REB_ON_POINT_REM");
            }
            set
            {
                // A null value is ignored, so the existing collection stays in place; a non-null
                // one is adopted through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<REB_ON_POINT_REM>("Telveria.Ascent.DAL.FK_ROPR_ROP237", "REB_ON_POINT_REM", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "REBOP_REB234", "ROLLING_ELEMENT_BEARING")]
        [DataMemberAttribute()]
        [SoapIgnore()]
        [XmlIgnore()]
        public ROLLING_ELEMENT_BEARING ROLLING_ELEMENT_BEARING
        {
            get
            {
                // Returns the related ROLLING_ELEMENT_BEARING, or null when none is related or
                // loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ROLLING_ELEMENT_BEARING>("Telveria.Ascent.DAL.REBOP_REB234", "ROLLING_ELEMENT_BEARING").Value;
            }
            // Setting null removes the relation to the bearing, and setting an object creates it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ROLLING_ELEMENT_BEARING>("Telveria.Ascent.DAL.REBOP_REB234", "ROLLING_ELEMENT_BEARING").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ROLLING_ELEMENT_BEARING> ROLLING_ELEMENT_BEARINGReference
        {
            get
            {
                // Exposes the EntityReference for explicit Load calls on the bearing relation.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ROLLING_ELEMENT_BEARING>("Telveria.Ascent.DAL.REBOP_REB234", "ROLLING_ELEMENT_BEARING");
            }
            set
            {
                // Null is ignored; a non-null reference is taken over through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ROLLING_ELEMENT_BEARING>("Telveria.Ascent.DAL.REBOP_REB234", "ROLLING_ELEMENT_BEARING", value);
                }
            }
        }

        #endregion

    }
}
