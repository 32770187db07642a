namespace Telveria.Ascent.DAL
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="MASTER_ENTITY_IMAGES")]
    [global::System.Serializable()]
    public class MASTER_ENTITY_IMAGES : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MASTER_ENTITY_IMAGES object.
        /// </summary>
        /// <param name="cRCID">Initial value of the CRCID property.</param>
        /// <param name="uPDATED">Initial value of the UPDATED property.</param>
        public static MASTER_ENTITY_IMAGES CreateMASTER_ENTITY_IMAGES(global::System.Int32 cRCID, global::System.String uPDATED)
        {
            MASTER_ENTITY_IMAGES master_ENTITY_IMAGES = new MASTER_ENTITY_IMAGES();
            master_ENTITY_IMAGES.CRCID = cRCID;
            master_ENTITY_IMAGES.UPDATED = uPDATED;
            return master_ENTITY_IMAGES;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CRCID
        {
            get
            {
                return _CRCID;
            }
            set
            {
                this.ReportPropertyChanging("CRCID");
                _CRCID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CRCID");
            }
        }
        private global::System.Int32 _CRCID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String IMAGE_NAME
        {
            get
            {
                return _IMAGE_NAME;
            }
            set
            {
                this.ReportPropertyChanging("IMAGE_NAME");
                _IMAGE_NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("IMAGE_NAME");
            }
        }
        private global::System.String _IMAGE_NAME;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        public global::System.String UPDATED
        {
            get
            {
                return _UPDATED;
            }
            set
            {
                this.ReportPropertyChanging("UPDATED");
                _UPDATED = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("UPDATED");
            }
        }
        private global::System.String _UPDATED;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Byte[] IMAGE
        {
            get
            {
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(_IMAGE);
            }
            set
            {
                this.ReportPropertyChanging("IMAGE");
                _IMAGE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("IMAGE");
            }
        }
        private global::System.Byte[] _IMAGE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Byte[] XMLFIELD
        {
            get
            {
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(_XMLFIELD);
            }
            set
            {
                this.ReportPropertyChanging("XMLFIELD");
                _XMLFIELD = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("XMLFIELD");
            }
        }
        private global::System.Byte[] _XMLFIELD;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_MACHINEICON_IMAGE137", "MACHINE")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Telveria.Ascent.DAL.MACHINE> MACHINE
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Telveria.Ascent.DAL.MACHINE>("Telveria.Ascent.DAL.FK_MACHINEICON_IMAGE137", "MACHINE");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Telveria.Ascent.DAL.MACHINE>("Telveria.Ascent.DAL.FK_MACHINEICON_IMAGE137", "MACHINE", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_MACHINEIMAGE_IMAGE136", "MACHINE")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Telveria.Ascent.DAL.MACHINE> MACHINE1
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Telveria.Ascent.DAL.MACHINE>("Telveria.Ascent.DAL.FK_MACHINEIMAGE_IMAGE136", "MACHINE");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Telveria.Ascent.DAL.MACHINE>("Telveria.Ascent.DAL.FK_MACHINEIMAGE_IMAGE136", "MACHINE", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_MLICON_IMAGE167", "MEAS_LOCATION")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Telveria.Ascent.DAL.MEAS_LOCATION> MEAS_LOCATION
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Telveria.Ascent.DAL.MEAS_LOCATION>("Telveria.Ascent.DAL.FK_MLICON_IMAGE167", "MEAS_LOCATION");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Telveria.Ascent.DAL.MEAS_LOCATION>("Telveria.Ascent.DAL.FK_MLICON_IMAGE167", "MEAS_LOCATION", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_MLIMAGE_IMAGE166", "MEAS_LOCATION")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Telveria.Ascent.DAL.MEAS_LOCATION> MEAS_LOCATION1
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Telveria.Ascent.DAL.MEAS_LOCATION>("Telveria.Ascent.DAL.FK_MLIMAGE_IMAGE166", "MEAS_LOCATION");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Telveria.Ascent.DAL.MEAS_LOCATION>("Telveria.Ascent.DAL.FK_MLIMAGE_IMAGE166", "MEAS_LOCATION", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_POINTICON_IMAGE219", "POINT")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Telveria.Ascent.DAL.POINT> POINT
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Telveria.Ascent.DAL.POINT>("Telveria.Ascent.DAL.FK_POINTICON_IMAGE219", "POINT");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Telveria.Ascent.DAL.POINT>("Telveria.Ascent.DAL.FK_POINTICON_IMAGE219", "POINT", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_POINTIMAGE_IMAGE218", "POINT")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Telveria.Ascent.DAL.POINT> POINT1
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Telveria.Ascent.DAL.POINT>("Telveria.Ascent.DAL.FK_POINTIMAGE_IMAGE218", "POINT");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Telveria.Ascent.DAL.POINT>("Telveria.Ascent.DAL.FK_POINTIMAGE_IMAGE218", "POINT", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_SITEICON_IMAGE268", "SITE")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Telveria.Ascent.DAL.SITE> SITE
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Telveria.Ascent.DAL.SITE>("Telveria.Ascent.DAL.FK_SITEICON_IMAGE268", "SITE");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Telveria.Ascent.DAL.SITE>("Telveria.Ascent.DAL.FK_SITEICON_IMAGE268", "SITE", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_SITEIMAGE_IMAGE267", "SITE")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Telveria.Ascent.DAL.SITE> SITE1
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Telveria.Ascent.DAL.SITE>("Telveria.Ascent.DAL.FK_SITEIMAGE_IMAGE267", "SITE");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Telveria.Ascent.DAL.SITE>("Telveria.Ascent.DAL.FK_SITEIMAGE_IMAGE267", "SITE", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_VBPROFILEICON_IMAGE294", "VBPROFILE")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Telveria.Ascent.DAL.VBPROFILE> VBPROFILE
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Telveria.Ascent.DAL.VBPROFILE>("Telveria.Ascent.DAL.FK_VBPROFILEICON_IMAGE294", "VBPROFILE");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Telveria.Ascent.DAL.VBPROFILE>("Telveria.Ascent.DAL.FK_VBPROFILEICON_IMAGE294", "VBPROFILE", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_VBPROFILEIMAGE_IMAGE293", "VBPROFILE")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Telveria.Ascent.DAL.VBPROFILE> VBPROFILE1
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Telveria.Ascent.DAL.VBPROFILE>("Telveria.Ascent.DAL.FK_VBPROFILEIMAGE_IMAGE293", "VBPROFILE");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Telveria.Ascent.DAL.VBPROFILE>("Telveria.Ascent.DAL.FK_VBPROFILEIMAGE_IMAGE293", "VBPROFILE", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="MASTER_ENTITY_LOG")]
    [global::System.Serializable()]
    public class MASTER_ENTITY_LOG : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MASTER_ENTITY_LOG object.
        /// </summary>
        /// <param name="lOG_ID">Initial value of the LOG_ID property.</param>
        /// <param name="gMT_EVENT">Initial value of the GMT_EVENT property.</param>
        /// <param name="sITE_ID">Initial value of the SITE_ID property.</param>
        public static MASTER_ENTITY_LOG CreateMASTER_ENTITY_LOG(global::System.Int32 lOG_ID, global::System.String gMT_EVENT, global::System.Int32 sITE_ID)
        {
            MASTER_ENTITY_LOG master_ENTITY_LOG = new MASTER_ENTITY_LOG();
            master_ENTITY_LOG.LOG_ID = lOG_ID;
            master_ENTITY_LOG.GMT_EVENT = gMT_EVENT;
            master_ENTITY_LOG.SITE_ID = sITE_ID;
            return master_ENTITY_LOG;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 LOG_ID
        {
            get
            {
                return _LOG_ID;
            }
            set
            {
                this.ReportPropertyChanging("LOG_ID");
                _LOG_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LOG_ID");
            }
        }
        private global::System.Int32 _LOG_ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        public global::System.String GMT_EVENT
        {
            get
            {
                return _GMT_EVENT;
            }
            set
            {
                this.ReportPropertyChanging("GMT_EVENT");
                _GMT_EVENT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("GMT_EVENT");
            }
        }
        private global::System.String _GMT_EVENT;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SITE_ID
        {
            get
            {
                return _SITE_ID;
            }
            set
            {
                this.ReportPropertyChanging("SITE_ID");
                _SITE_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SITE_ID");
            }
        }
        private global::System.Int32 _SITE_ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String SITE_NAME
        {
            get
            {
                return _SITE_NAME;
            }
            set
            {
                this.ReportPropertyChanging("SITE_NAME");
                _SITE_NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SITE_NAME");
            }
        }
        private global::System.String _SITE_NAME;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String MESSAGE
        {
            get
            {
                return _MESSAGE;
            }
            set
            {
                this.ReportPropertyChanging("MESSAGE");
                _MESSAGE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MESSAGE");
            }
        }
        private global::System.String _MESSAGE;

        #endregion

    }

    #endregion
}
