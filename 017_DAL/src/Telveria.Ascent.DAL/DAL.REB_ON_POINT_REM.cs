/*
 * Defines the REB_ON_POINT_REM entity, a row keyed by six integers whose first five have the same
 * names as REB_ON_POINT's key, plus ORDERING_SEQ. It carries an optional event string, an optional
 * hour delta and a byte-array remark, and it links back to one REB_ON_POINT. Scalar setters report
 * the change before and after storing the value through StructuralObject.SetValidValue, so the
 * change tracker follows each edit. The navigation property reads and writes through the
 * RelationshipManager, using the same relationship name that REB_ON_POINT uses for its remark
 * collection.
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
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="REB_ON_POINT_REM")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class REB_ON_POINT_REM : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new REB_ON_POINT_REM object.
        /// </summary>
        /// <param name="vBPROFILE_SITE">Initial value of the VBPROFILE_SITE property.</param>
        /// <param name="vBPROFILE_ID">Initial value of the VBPROFILE_ID property.</param>
        /// <param name="mACHINE_NUMBER">Initial value of the MACHINE_NUMBER property.</param>
        /// <param name="pOINT_NUMBER">Initial value of the POINT_NUMBER property.</param>
        /// <param name="rEB_ID">Initial value of the REB_ID property.</param>
        /// <param name="oRDERING_SEQ">Initial value of the ORDERING_SEQ property.</param>
        public static REB_ON_POINT_REM CreateREB_ON_POINT_REM(int vBPROFILE_SITE, int vBPROFILE_ID, int mACHINE_NUMBER, int pOINT_NUMBER, int rEB_ID, int oRDERING_SEQ)
        {
            // Creates a detached row with only its six key values; GMT_EVENT, EV_LOC_HR_DELTA and
            // REMARK_TEXT stay null.
            REB_ON_POINT_REM rEB_ON_POINT_REM = new REB_ON_POINT_REM();
            rEB_ON_POINT_REM.VBPROFILE_SITE = vBPROFILE_SITE;
            rEB_ON_POINT_REM.VBPROFILE_ID = vBPROFILE_ID;
            rEB_ON_POINT_REM.MACHINE_NUMBER = mACHINE_NUMBER;
            rEB_ON_POINT_REM.POINT_NUMBER = pOINT_NUMBER;
            rEB_ON_POINT_REM.REB_ID = rEB_ID;
            rEB_ON_POINT_REM.ORDERING_SEQ = oRDERING_SEQ;
            return rEB_ON_POINT_REM;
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
                // The change must be reported before and after the store, so the tracker keeps the
                // old value and marks the property modified.
                this.ReportPropertyChanging("VBPROFILE_SITE");
                this._VBPROFILE_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VBPROFILE_SITE");
            }
        }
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
                // VBPROFILE_ID is one of six key parts, so it identifies nothing alone and should
                // be set before the row is attached.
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
                this._REB_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("REB_ID");
            }
        }
        private int _REB_ID;
    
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
                this.ReportPropertyChanging("ORDERING_SEQ");
                // ORDERING_SEQ is the sixth key part, so one REB_ON_POINT can own several rows
                // that differ only here, for example sequence 1 and sequence 2 with the same other
                // five values.
                this._ORDERING_SEQ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ORDERING_SEQ");
            }
        }
        /// <summary>
        /// Assigning this field directly bypasses change tracking, so the new value would not be
        /// saved.
        /// </summary>
        private int _ORDERING_SEQ;
    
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
                this.ReportPropertyChanging("GMT_EVENT");
                // GMT_EVENT is held as a nullable string, not a date; the setter does no format
                // check.
                this._GMT_EVENT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("GMT_EVENT");
            }
        }
        private global::System.String _GMT_EVENT;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<double> EV_LOC_HR_DELTA
        {
            get
            {
                return _EV_LOC_HR_DELTA;
            }
            set
            {
                this.ReportPropertyChanging("EV_LOC_HR_DELTA");
                // EV_LOC_HR_DELTA accepts null for no value and any double otherwise.
                this._EV_LOC_HR_DELTA = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EV_LOC_HR_DELTA");
            }
        }
        private Nullable<double> _EV_LOC_HR_DELTA;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public byte[] REMARK_TEXT
        {
            get
            {
                // The getter passes the stored array through StructuralObject.GetValidValue rather
                // than handing out the field directly.
                return StructuralObject.GetValidValue(_REMARK_TEXT);
            }
            set
            {
                this.ReportPropertyChanging("REMARK_TEXT");
                // The true argument lets REMARK_TEXT be null; a non-null array is stored as bytes
                // with no text decoding.
                this._REMARK_TEXT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("REMARK_TEXT");
            }
        }
        /// <summary>
        /// The array's contents are stored in this field but are not interpreted anywhere in this
        /// class.
        /// </summary>
        private byte[] _REMARK_TEXT;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_ROPR_ROP237", "REB_ON_POINT")]
        [DataMemberAttribute()]
        [SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public REB_ON_POINT REB_ON_POINT
        {
            get
            {
                // Returns the owning REB_ON_POINT, or null when it is not related or not loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<REB_ON_POINT>("Telveria.Ascent.DAL.FK_ROPR_ROP237", "REB_ON_POINT").Value;
            }
            // Setting an owner relates this row to it; setting null detaches the row from its
            // owner in the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<REB_ON_POINT>("Telveria.Ascent.DAL.FK_ROPR_ROP237", "REB_ON_POINT").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<REB_ON_POINT> REB_ON_POINTReference
        {
            get
            {
                // Exposes the EntityReference so the owner can be loaded explicitly or its key
                // inspected.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<REB_ON_POINT>("Telveria.Ascent.DAL.FK_ROPR_ROP237", "REB_ON_POINT");
            }
            set
            {
                // Null is ignored; a non-null reference is adopted through
                // InitializeRelatedReference, which lets deserialization restore the link.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<REB_ON_POINT>("Telveria.Ascent.DAL.FK_ROPR_ROP237", "REB_ON_POINT", value);
                }
            }
        }

        #endregion

    }
}
