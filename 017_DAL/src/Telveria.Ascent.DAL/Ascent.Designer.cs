using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

#region EDM Relationship Metadata

[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_BALANCE_BREC38", "BALANCE_RECORD", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.BALANCE_RECORD), "BALANCE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.BALANCE))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_BREC_BK46", "BALANCE_RECORD", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.BALANCE_RECORD), "BALANCE_K", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.BALANCE_K))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_WT_SITE_DB33", "SITE_DATABASE", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.SITE_DATABASE), "AVE_WEIGHT_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.AVE_WEIGHT_TYPE))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_BALANCE_MAC37", "MACHINE", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.MACHINE), "BALANCE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.BALANCE))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_BMAC_BREC44", "BALANCE_MACHINE", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.BALANCE_MACHINE), "BALANCE_RECORD", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.BALANCE_RECORD))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_BMAC_MAC41", "MACHINE", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.MACHINE), "BALANCE_MACHINE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.BALANCE_MACHINE))]

#endregion

namespace Telveria.Ascent.DAL {
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="AVE_WEIGHT_TYPE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class AVE_WEIGHT_TYPE : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new AVE_WEIGHT_TYPE object.
        /// </summary>
        /// <param name="aVE_WT_DB_SITE">Initial value of the AVE_WT_DB_SITE property.</param>
        /// <param name="aVE_WT_DB_ID">Initial value of the AVE_WT_DB_ID property.</param>
        /// <param name="aVE_WT_TYPE_CODE">Initial value of the AVE_WT_TYPE_CODE property.</param>
        public static AVE_WEIGHT_TYPE CreateAVE_WEIGHT_TYPE(global::System.Int32 aVE_WT_DB_SITE, global::System.Int32 aVE_WT_DB_ID, global::System.Int32 aVE_WT_TYPE_CODE)
        {
            AVE_WEIGHT_TYPE aVE_WEIGHT_TYPE = new AVE_WEIGHT_TYPE();
            aVE_WEIGHT_TYPE.AVE_WT_DB_SITE = aVE_WT_DB_SITE;
            aVE_WEIGHT_TYPE.AVE_WT_DB_ID = aVE_WT_DB_ID;
            aVE_WEIGHT_TYPE.AVE_WT_TYPE_CODE = aVE_WT_TYPE_CODE;
            return aVE_WEIGHT_TYPE;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 AVE_WT_DB_SITE
        {
            get
            {
                return _AVE_WT_DB_SITE;
            }
            set
            {
                this.ReportPropertyChanging("AVE_WT_DB_SITE");
                _AVE_WT_DB_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AVE_WT_DB_SITE");
            }
        }
        private global::System.Int32 _AVE_WT_DB_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 AVE_WT_DB_ID
        {
            get
            {
                return _AVE_WT_DB_ID;
            }
            set
            {
                this.ReportPropertyChanging("AVE_WT_DB_ID");
                _AVE_WT_DB_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AVE_WT_DB_ID");
            }
        }
        private global::System.Int32 _AVE_WT_DB_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 AVE_WT_TYPE_CODE
        {
            get
            {
                return _AVE_WT_TYPE_CODE;
            }
            set
            {
                this.ReportPropertyChanging("AVE_WT_TYPE_CODE");
                _AVE_WT_TYPE_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AVE_WT_TYPE_CODE");
            }
        }
        private global::System.Int32 _AVE_WT_TYPE_CODE;
    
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
                _NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
            }
        }
        private global::System.String _NAME;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_WT_SITE_DB33", "SITE_DATABASE")]
        public SITE_DATABASE SITE_DATABASE
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_WT_SITE_DB33", "SITE_DATABASE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_WT_SITE_DB33", "SITE_DATABASE").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_WT_SITE_DB33", "SITE_DATABASE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_WT_SITE_DB33", "SITE_DATABASE", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="AXIS_IN_VB")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class AXIS_IN_VB : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new AXIS_IN_VB object.
        /// </summary>
        /// <param name="vB_SERIAL_NUMBER">Initial value of the VB_SERIAL_NUMBER property.</param>
        /// <param name="vB_AXIS_NUMBER">Initial value of the VB_AXIS_NUMBER property.</param>
        public static AXIS_IN_VB CreateAXIS_IN_VB(global::System.Int32 vB_SERIAL_NUMBER, global::System.Int32 vB_AXIS_NUMBER)
        {
            AXIS_IN_VB aXIS_IN_VB = new AXIS_IN_VB();
            aXIS_IN_VB.VB_SERIAL_NUMBER = vB_SERIAL_NUMBER;
            aXIS_IN_VB.VB_AXIS_NUMBER = vB_AXIS_NUMBER;
            return aXIS_IN_VB;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 VB_SERIAL_NUMBER
        {
            get
            {
                return _VB_SERIAL_NUMBER;
            }
            set
            {
                this.ReportPropertyChanging("VB_SERIAL_NUMBER");
                _VB_SERIAL_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB_SERIAL_NUMBER");
            }
        }
        private global::System.Int32 _VB_SERIAL_NUMBER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 VB_AXIS_NUMBER
        {
            get
            {
                return _VB_AXIS_NUMBER;
            }
            set
            {
                this.ReportPropertyChanging("VB_AXIS_NUMBER");
                _VB_AXIS_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB_AXIS_NUMBER");
            }
        }
        private global::System.Int32 _VB_AXIS_NUMBER;
    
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
        public global::System.String SEND_TO_VB
        {
            get
            {
                return _SEND_TO_VB;
            }
            set
            {
                this.ReportPropertyChanging("SEND_TO_VB");
                _SEND_TO_VB = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SEND_TO_VB");
            }
        }
        private global::System.String _SEND_TO_VB;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String DELETED
        {
            get
            {
                return _DELETED;
            }
            set
            {
                this.ReportPropertyChanging("DELETED");
                _DELETED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DELETED");
            }
        }
        private global::System.String _DELETED;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> TA_DB_SITE
        {
            get
            {
                return _TA_DB_SITE;
            }
            set
            {
                this.ReportPropertyChanging("TA_DB_SITE");
                _TA_DB_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TA_DB_SITE");
            }
        }
        private Nullable<global::System.Int32> _TA_DB_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> TA_DB_ID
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
        private Nullable<global::System.Int32> _TA_DB_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> TA_TYPE_CODE
        {
            get
            {
                return _TA_TYPE_CODE;
            }
            set
            {
                this.ReportPropertyChanging("TA_TYPE_CODE");
                _TA_TYPE_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TA_TYPE_CODE");
            }
        }
        private Nullable<global::System.Int32> _TA_TYPE_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ORIGINAL_NAME
        {
            get
            {
                return _ORIGINAL_NAME;
            }
            set
            {
                this.ReportPropertyChanging("ORIGINAL_NAME");
                _ORIGINAL_NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ORIGINAL_NAME");
            }
        }
        private global::System.String _ORIGINAL_NAME;

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="BALANCE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class BALANCE : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new BALANCE object.
        /// </summary>
        /// <param name="vBPROFILE_SITE">Initial value of the VBPROFILE_SITE property.</param>
        /// <param name="vBPROFILE_ID">Initial value of the VBPROFILE_ID property.</param>
        /// <param name="mACHINE_NUMBER">Initial value of the MACHINE_NUMBER property.</param>
        /// <param name="gMT_EVENT">Initial value of the GMT_EVENT property.</param>
        public static BALANCE CreateBALANCE(global::System.Int32 vBPROFILE_SITE, global::System.Int32 vBPROFILE_ID, global::System.Int32 mACHINE_NUMBER, global::System.String gMT_EVENT)
        {
            BALANCE bALANCE = new BALANCE();
            bALANCE.VBPROFILE_SITE = vBPROFILE_SITE;
            bALANCE.VBPROFILE_ID = vBPROFILE_ID;
            bALANCE.MACHINE_NUMBER = mACHINE_NUMBER;
            bALANCE.GMT_EVENT = gMT_EVENT;
            return bALANCE;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 VBPROFILE_SITE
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
        private global::System.Int32 _VBPROFILE_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 VBPROFILE_ID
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
        private global::System.Int32 _VBPROFILE_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 MACHINE_NUMBER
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
        private global::System.Int32 _MACHINE_NUMBER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _GMT_EVENT = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("GMT_EVENT");
            }
        }
        private global::System.String _GMT_EVENT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _ST_UTC_DELTA = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ST_UTC_DELTA");
            }
        }
        private Nullable<global::System.Double> _ST_UTC_DELTA;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DATA_VERSION
        {
            get
            {
                return _DATA_VERSION;
            }
            set
            {
                this.ReportPropertyChanging("DATA_VERSION");
                _DATA_VERSION = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DATA_VERSION");
            }
        }
        private Nullable<global::System.Int32> _DATA_VERSION;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Byte[] DATA
        {
            get
            {
                return StructuralObject.GetValidValue(_DATA);
            }
            set
            {
                this.ReportPropertyChanging("DATA");
                _DATA = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DATA");
            }
        }
        private global::System.Byte[] _DATA;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Byte[] COMMENTS
        {
            get
            {
                return StructuralObject.GetValidValue(_COMMENTS);
            }
            set
            {
                this.ReportPropertyChanging("COMMENTS");
                _COMMENTS = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("COMMENTS");
            }
        }
        private global::System.Byte[] _COMMENTS;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_BALANCE_BREC38", "BALANCE_RECORD")]
        public BALANCE_RECORD BALANCE_RECORD
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_BALANCE_BREC38", "BALANCE_RECORD").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_BALANCE_BREC38", "BALANCE_RECORD").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BALANCE_RECORD> BALANCE_RECORDReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_BALANCE_BREC38", "BALANCE_RECORD");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_BALANCE_BREC38", "BALANCE_RECORD", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_BALANCE_MAC37", "MACHINE")]
        public MACHINE MACHINE
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MACHINE>("Telveria.Ascent.DAL.FK_BALANCE_MAC37", "MACHINE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MACHINE>("Telveria.Ascent.DAL.FK_BALANCE_MAC37", "MACHINE").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MACHINE>("Telveria.Ascent.DAL.FK_BALANCE_MAC37", "MACHINE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MACHINE>("Telveria.Ascent.DAL.FK_BALANCE_MAC37", "MACHINE", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="BALANCE_K")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class BALANCE_K : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new BALANCE_K object.
        /// </summary>
        /// <param name="bALANCE_K_ID">Initial value of the BALANCE_K_ID property.</param>
        public static BALANCE_K CreateBALANCE_K(global::System.Int32 bALANCE_K_ID)
        {
            BALANCE_K bALANCE_K = new BALANCE_K();
            bALANCE_K.BALANCE_K_ID = bALANCE_K_ID;
            return bALANCE_K;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 BALANCE_K_ID
        {
            get
            {
                return _BALANCE_K_ID;
            }
            set
            {
                this.ReportPropertyChanging("BALANCE_K_ID");
                _BALANCE_K_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BALANCE_K_ID");
            }
        }
        private global::System.Int32 _BALANCE_K_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MERINO_BALANCE_K_ID
        {
            get
            {
                return _MERINO_BALANCE_K_ID;
            }
            set
            {
                this.ReportPropertyChanging("MERINO_BALANCE_K_ID");
                _MERINO_BALANCE_K_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MERINO_BALANCE_K_ID");
            }
        }
        private Nullable<global::System.Int32> _MERINO_BALANCE_K_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MERINO_BALANCE_RECORD_ID
        {
            get
            {
                return _MERINO_BALANCE_RECORD_ID;
            }
            set
            {
                this.ReportPropertyChanging("MERINO_BALANCE_RECORD_ID");
                _MERINO_BALANCE_RECORD_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MERINO_BALANCE_RECORD_ID");
            }
        }
        private Nullable<global::System.Int32> _MERINO_BALANCE_RECORD_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> X_ORDER
        {
            get
            {
                return _X_ORDER;
            }
            set
            {
                this.ReportPropertyChanging("X_ORDER");
                _X_ORDER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("X_ORDER");
            }
        }
        private Nullable<global::System.Int32> _X_ORDER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> K
        {
            get
            {
                return _K;
            }
            set
            {
                this.ReportPropertyChanging("K");
                _K = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("K");
            }
        }
        private Nullable<global::System.Double> _K;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> K_IMAGINATION
        {
            get
            {
                return _K_IMAGINATION;
            }
            set
            {
                this.ReportPropertyChanging("K_IMAGINATION");
                _K_IMAGINATION = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("K_IMAGINATION");
            }
        }
        private Nullable<global::System.Double> _K_IMAGINATION;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_BREC_BK46", "BALANCE_RECORD")]
        public BALANCE_RECORD BALANCE_RECORD
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_BREC_BK46", "BALANCE_RECORD").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_BREC_BK46", "BALANCE_RECORD").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BALANCE_RECORD> BALANCE_RECORDReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_BREC_BK46", "BALANCE_RECORD");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_BREC_BK46", "BALANCE_RECORD", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="BALANCE_MACHINE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class BALANCE_MACHINE : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new BALANCE_MACHINE object.
        /// </summary>
        /// <param name="bALANCE_MACHINE_ID">Initial value of the BALANCE_MACHINE_ID property.</param>
        public static BALANCE_MACHINE CreateBALANCE_MACHINE(global::System.Int32 bALANCE_MACHINE_ID)
        {
            BALANCE_MACHINE bALANCE_MACHINE = new BALANCE_MACHINE();
            bALANCE_MACHINE.BALANCE_MACHINE_ID = bALANCE_MACHINE_ID;
            return bALANCE_MACHINE;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 BALANCE_MACHINE_ID
        {
            get
            {
                return _BALANCE_MACHINE_ID;
            }
            set
            {
                this.ReportPropertyChanging("BALANCE_MACHINE_ID");
                _BALANCE_MACHINE_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BALANCE_MACHINE_ID");
            }
        }
        private global::System.Int32 _BALANCE_MACHINE_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MERINO_BALANCE_MACHINE_ID
        {
            get
            {
                return _MERINO_BALANCE_MACHINE_ID;
            }
            set
            {
                this.ReportPropertyChanging("MERINO_BALANCE_MACHINE_ID");
                _MERINO_BALANCE_MACHINE_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MERINO_BALANCE_MACHINE_ID");
            }
        }
        private Nullable<global::System.Int32> _MERINO_BALANCE_MACHINE_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MERINO_MACHINE_ID
        {
            get
            {
                return _MERINO_MACHINE_ID;
            }
            set
            {
                this.ReportPropertyChanging("MERINO_MACHINE_ID");
                _MERINO_MACHINE_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MERINO_MACHINE_ID");
            }
        }
        private Nullable<global::System.Int32> _MERINO_MACHINE_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> LOADED_MACHINE_ID
        {
            get
            {
                return _LOADED_MACHINE_ID;
            }
            set
            {
                this.ReportPropertyChanging("LOADED_MACHINE_ID");
                _LOADED_MACHINE_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LOADED_MACHINE_ID");
            }
        }
        private Nullable<global::System.Int32> _LOADED_MACHINE_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> ROTOR_WEIGHT
        {
            get
            {
                return _ROTOR_WEIGHT;
            }
            set
            {
                this.ReportPropertyChanging("ROTOR_WEIGHT");
                _ROTOR_WEIGHT = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ROTOR_WEIGHT");
            }
        }
        private Nullable<global::System.Double> _ROTOR_WEIGHT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> ROTOR_DIAMETER
        {
            get
            {
                return _ROTOR_DIAMETER;
            }
            set
            {
                this.ReportPropertyChanging("ROTOR_DIAMETER");
                _ROTOR_DIAMETER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ROTOR_DIAMETER");
            }
        }
        private Nullable<global::System.Double> _ROTOR_DIAMETER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> ROTOR_SPEED
        {
            get
            {
                return _ROTOR_SPEED;
            }
            set
            {
                this.ReportPropertyChanging("ROTOR_SPEED");
                _ROTOR_SPEED = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ROTOR_SPEED");
            }
        }
        private Nullable<global::System.Double> _ROTOR_SPEED;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_BMAC_BREC44", "BALANCE_RECORD")]
        public EntityCollection<BALANCE_RECORD> BALANCE_RECORD
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_BMAC_BREC44", "BALANCE_RECORD");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_BMAC_BREC44", "BALANCE_RECORD", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_BMAC_MAC41", "MACHINE")]
        public MACHINE MACHINE
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MACHINE>("Telveria.Ascent.DAL.FK_BMAC_MAC41", "MACHINE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MACHINE>("Telveria.Ascent.DAL.FK_BMAC_MAC41", "MACHINE").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MACHINE>("Telveria.Ascent.DAL.FK_BMAC_MAC41", "MACHINE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MACHINE>("Telveria.Ascent.DAL.FK_BMAC_MAC41", "MACHINE", value);
                }
            }
        }

        #endregion

    }
    
}
