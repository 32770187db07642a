using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Telveria.Ascent.DAL
{
    #region Entities
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="MEAS_EVENT_REM")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class MEAS_EVENT_REM : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new MEAS_EVENT_REM object.
        /// </summary>
        /// <param name="mEAS_LOC_SITE">Initial value of the MEAS_LOC_SITE property.</param>
        /// <param name="mEAS_LOC_ID">Initial value of the MEAS_LOC_ID property.</param>
        /// <param name="gMT_EVENT">Initial value of the GMT_EVENT property.</param>
        /// <param name="oRDERING_SEQ">Initial value of the ORDERING_SEQ property.</param>
        public static MEAS_EVENT_REM CreateMEAS_EVENT_REM(global::System.Int32 mEAS_LOC_SITE, global::System.Int32 mEAS_LOC_ID, global::System.String gMT_EVENT, global::System.Int32 oRDERING_SEQ)
        {
            MEAS_EVENT_REM meAS_EVENT_REM = new MEAS_EVENT_REM();
            meAS_EVENT_REM.MEAS_LOC_SITE = mEAS_LOC_SITE;
            meAS_EVENT_REM.MEAS_LOC_ID = mEAS_LOC_ID;
            meAS_EVENT_REM.GMT_EVENT = gMT_EVENT;
            meAS_EVENT_REM.ORDERING_SEQ = oRDERING_SEQ;
            return meAS_EVENT_REM;
        }
        #endregion
        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 MEAS_LOC_SITE
        {
            get
            {
                return _MEAS_LOC_SITE;
            }
            set
            {
                this.ReportPropertyChanging("MEAS_LOC_SITE");
                this._MEAS_LOC_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_SITE");
            }
        }
        private global::System.Int32 _MEAS_LOC_SITE;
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
                this.ReportPropertyChanging("MEAS_LOC_ID");
                this._MEAS_LOC_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_ID");
            }
        }
        private global::System.Int32 _MEAS_LOC_ID;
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
                this.ReportPropertyChanging("GMT_EVENT");
                this._GMT_EVENT = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("GMT_EVENT");
            }
        }
        private global::System.String _GMT_EVENT;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ORDERING_SEQ
        {
            get
            {
                return _ORDERING_SEQ;
            }
            set
            {
                this.ReportPropertyChanging("ORDERING_SEQ");
                this._ORDERING_SEQ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ORDERING_SEQ");
            }
        }
        private global::System.Int32 _ORDERING_SEQ;
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Byte[] REMARK_TEXT
        {
            get
            {
                return StructuralObject.GetValidValue(_REMARK_TEXT);
            }
            set
            {
                this.ReportPropertyChanging("REMARK_TEXT");
                this._REMARK_TEXT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("REMARK_TEXT");
            }
        }
        private global::System.Byte[] _REMARK_TEXT;
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String REM_GMT_EVENT
        {
            get
            {
                return _REM_GMT_EVENT;
            }
            set
            {
                this.ReportPropertyChanging("REM_GMT_EVENT");
                this._REM_GMT_EVENT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("REM_GMT_EVENT");
            }
        }
        private global::System.String _REM_GMT_EVENT;
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> ST_UTC_DELTA
        {
            get
            {
                return _ST_UTC_DELTA;
            }
            set
            {
                this.ReportPropertyChanging("ST_UTC_DELTA");
                this._ST_UTC_DELTA = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ST_UTC_DELTA");
            }
        }
        private Nullable<global::System.Double> _ST_UTC_DELTA;
        #endregion
        #region Navigation Properties
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_MER_ME158", "MEAS_EVENT")]
        public MEAS_EVENT MEAS_EVENT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_EVENT>("Telveria.Ascent.DAL.FK_MER_ME158", "MEAS_EVENT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_EVENT>("Telveria.Ascent.DAL.FK_MER_ME158", "MEAS_EVENT").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MEAS_EVENT> MEAS_EVENTReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_EVENT>("Telveria.Ascent.DAL.FK_MER_ME158", "MEAS_EVENT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MEAS_EVENT>("Telveria.Ascent.DAL.FK_MER_ME158", "MEAS_EVENT", value);
                }
            }
        }
        #endregion
    }
    
    #endregion
    
}
