using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Telveria.Ascent.DAL
{
    #region Entities
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="MEAS_EVENT_CHECKED")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class MEAS_EVENT_CHECKED : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new MEAS_EVENT_CHECKED object.
        /// </summary>
        /// <param name="mEAS_LOC_SITE">Initial value of the MEAS_LOC_SITE property.</param>
        /// <param name="mEAS_LOC_ID">Initial value of the MEAS_LOC_ID property.</param>
        /// <param name="gMT_EVENT">Initial value of the GMT_EVENT property.</param>
        /// <param name="sE_ORDERING_SEQ">Initial value of the SE_ORDERING_SEQ property.</param>
        public static MEAS_EVENT_CHECKED CreateMEAS_EVENT_CHECKED(global::System.Int32 mEAS_LOC_SITE, global::System.Int32 mEAS_LOC_ID, global::System.String gMT_EVENT, global::System.Int32 sE_ORDERING_SEQ)
        {
            MEAS_EVENT_CHECKED meAS_EVENT_CHECKED = new MEAS_EVENT_CHECKED();
            meAS_EVENT_CHECKED.MEAS_LOC_SITE = mEAS_LOC_SITE;
            meAS_EVENT_CHECKED.MEAS_LOC_ID = mEAS_LOC_ID;
            meAS_EVENT_CHECKED.GMT_EVENT = gMT_EVENT;
            meAS_EVENT_CHECKED.SE_ORDERING_SEQ = sE_ORDERING_SEQ;
            return meAS_EVENT_CHECKED;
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
                ReportPropertyChanging("MEAS_LOC_SITE");
                _MEAS_LOC_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEAS_LOC_SITE");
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
                ReportPropertyChanging("MEAS_LOC_ID");
                _MEAS_LOC_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MEAS_LOC_ID");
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
                ReportPropertyChanging("GMT_EVENT");
                _GMT_EVENT = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("GMT_EVENT");
            }
        }
        private global::System.String _GMT_EVENT;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AL_SEVERITY_RANK
        {
            get
            {
                return _AL_SEVERITY_RANK;
            }
            set
            {
                ReportPropertyChanging("AL_SEVERITY_RANK");
                _AL_SEVERITY_RANK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AL_SEVERITY_RANK");
            }
        }
        private Nullable<global::System.Int32> _AL_SEVERITY_RANK;
    
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SE_ORDERING_SEQ
        {
            get
            {
                return _SE_ORDERING_SEQ;
            }
            set
            {
                ReportPropertyChanging("SE_ORDERING_SEQ");
                _SE_ORDERING_SEQ = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SE_ORDERING_SEQ");
            }
        }
        private global::System.Int32 _SE_ORDERING_SEQ;

        #endregion

        #region Navigation Properties
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "MEAS_EVENT155", "MEAS_EVENT")]
        public MEAS_EVENT MEAS_EVENT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_EVENT>("Telveria.Ascent.DAL.MEAS_EVENT155", "MEAS_EVENT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_EVENT>("Telveria.Ascent.DAL.MEAS_EVENT155", "MEAS_EVENT").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MEAS_EVENT> MEAS_EVENTReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_EVENT>("Telveria.Ascent.DAL.MEAS_EVENT155", "MEAS_EVENT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MEAS_EVENT>("Telveria.Ascent.DAL.MEAS_EVENT155", "MEAS_EVENT", value);
                }
            }
        }

        #endregion
    }
    #endregion
    
}
