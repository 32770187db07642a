namespace Telveria.Ascent.DAL
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="POINT_IN_VB")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class POINT_IN_VB : EntityObject
    {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public static POINT_IN_VB CreatePOINT_IN_VB(global::System.Int32 vB_SERIAL_NUMBER, global::System.Int32 vB_MACHINE_NUMBER, global::System.Int32 vB_POINT_NUMBER)
        {
            POINT_IN_VB pOINT_IN_VB = new POINT_IN_VB();
            pOINT_IN_VB.VB_SERIAL_NUMBER = vB_SERIAL_NUMBER;
            pOINT_IN_VB.VB_MACHINE_NUMBER = vB_MACHINE_NUMBER;
            pOINT_IN_VB.VB_POINT_NUMBER = vB_POINT_NUMBER;
            return pOINT_IN_VB;
        }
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
                this.OnVB_SERIAL_NUMBERChanging(value);
                this.ReportPropertyChanging("VB_SERIAL_NUMBER");
                this._VB_SERIAL_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB_SERIAL_NUMBER");
                this.OnVB_SERIAL_NUMBERChanged();
            }
        }
        private global::System.Int32 _VB_SERIAL_NUMBER;
        partial void OnVB_SERIAL_NUMBERChanging(global::System.Int32 value);
        partial void OnVB_SERIAL_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 VB_MACHINE_NUMBER
        {
            get
            {
                return _VB_MACHINE_NUMBER;
            }
            set
            {
                this.OnVB_MACHINE_NUMBERChanging(value);
                this.ReportPropertyChanging("VB_MACHINE_NUMBER");
                this._VB_MACHINE_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB_MACHINE_NUMBER");
                this.OnVB_MACHINE_NUMBERChanged();
            }
        }
        private global::System.Int32 _VB_MACHINE_NUMBER;
        partial void OnVB_MACHINE_NUMBERChanging(global::System.Int32 value);
        partial void OnVB_MACHINE_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 VB_POINT_NUMBER
        {
            get
            {
                return _VB_POINT_NUMBER;
            }
            set
            {
                this.OnVB_POINT_NUMBERChanging(value);
                this.ReportPropertyChanging("VB_POINT_NUMBER");
                this._VB_POINT_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB_POINT_NUMBER");
                this.OnVB_POINT_NUMBERChanged();
            }
        }
        private global::System.Int32 _VB_POINT_NUMBER;
        partial void OnVB_POINT_NUMBERChanging(global::System.Int32 value);
        partial void OnVB_POINT_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> POINTID_INDEX
        {
            get
            {
                return _POINTID_INDEX;
            }
            set
            {
                this.OnPOINTID_INDEXChanging(value);
                this.ReportPropertyChanging("POINTID_INDEX");
                this._POINTID_INDEX = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("POINTID_INDEX");
                this.OnPOINTID_INDEXChanged();
            }
        }
        private Nullable<global::System.Int32> _POINTID_INDEX;
        partial void OnPOINTID_INDEXChanging(Nullable<global::System.Int32> value);
        partial void OnPOINTID_INDEXChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                this.OnNAMEChanging(value);
                this.ReportPropertyChanging("NAME");
                this._NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
                this.OnNAMEChanged();
            }
        }
        private global::System.String _NAME;
        partial void OnNAMEChanging(global::System.String value);
        partial void OnNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> VBPROFILE_SITE
        {
            get
            {
                return _VBPROFILE_SITE;
            }
            set
            {
                this.OnVBPROFILE_SITEChanging(value);
                this.ReportPropertyChanging("VBPROFILE_SITE");
                this._VBPROFILE_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VBPROFILE_SITE");
                this.OnVBPROFILE_SITEChanged();
            }
        }
        private Nullable<global::System.Int32> _VBPROFILE_SITE;
        partial void OnVBPROFILE_SITEChanging(Nullable<global::System.Int32> value);
        partial void OnVBPROFILE_SITEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> VBPROFILE_ID
        {
            get
            {
                return _VBPROFILE_ID;
            }
            set
            {
                this.OnVBPROFILE_IDChanging(value);
                this.ReportPropertyChanging("VBPROFILE_ID");
                this._VBPROFILE_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VBPROFILE_ID");
                this.OnVBPROFILE_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _VBPROFILE_ID;
        partial void OnVBPROFILE_IDChanging(Nullable<global::System.Int32> value);
        partial void OnVBPROFILE_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MACHINE_NUMBER
        {
            get
            {
                return _MACHINE_NUMBER;
            }
            set
            {
                this.OnMACHINE_NUMBERChanging(value);
                this.ReportPropertyChanging("MACHINE_NUMBER");
                this._MACHINE_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MACHINE_NUMBER");
                this.OnMACHINE_NUMBERChanged();
            }
        }
        private Nullable<global::System.Int32> _MACHINE_NUMBER;
        partial void OnMACHINE_NUMBERChanging(Nullable<global::System.Int32> value);
        partial void OnMACHINE_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> POINT_NUMBER
        {
            get
            {
                return _POINT_NUMBER;
            }
            set
            {
                this.OnPOINT_NUMBERChanging(value);
                this.ReportPropertyChanging("POINT_NUMBER");
                this._POINT_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("POINT_NUMBER");
                this.OnPOINT_NUMBERChanged();
            }
        }
        private Nullable<global::System.Int32> _POINT_NUMBER;
        partial void OnPOINT_NUMBERChanging(Nullable<global::System.Int32> value);
        partial void OnPOINT_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ORIGINAL_NAME
        {
            get
            {
                return _ORIGINAL_NAME;
            }
            set
            {
                this.OnORIGINAL_NAMEChanging(value);
                this.ReportPropertyChanging("ORIGINAL_NAME");
                this._ORIGINAL_NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ORIGINAL_NAME");
                this.OnORIGINAL_NAMEChanged();
            }
        }
        private global::System.String _ORIGINAL_NAME;
        partial void OnORIGINAL_NAMEChanging(global::System.String value);
        partial void OnORIGINAL_NAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SEND_TO_VB
        {
            get
            {
                return _SEND_TO_VB;
            }
            set
            {
                this.OnSEND_TO_VBChanging(value);
                this.ReportPropertyChanging("SEND_TO_VB");
                this._SEND_TO_VB = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SEND_TO_VB");
                this.OnSEND_TO_VBChanged();
            }
        }
        private global::System.String _SEND_TO_VB;
        partial void OnSEND_TO_VBChanging(global::System.String value);
        partial void OnSEND_TO_VBChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DELETED
        {
            get
            {
                return _DELETED;
            }
            set
            {
                this.OnDELETEDChanging(value);
                this.ReportPropertyChanging("DELETED");
                this._DELETED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DELETED");
                this.OnDELETEDChanged();
            }
        }
        private global::System.String _DELETED;
        partial void OnDELETEDChanging(global::System.String value);
        partial void OnDELETEDChanged();

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="POINT_REM")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class POINT_REM : EntityObject
    {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public static POINT_REM CreatePOINT_REM(global::System.Int32 vBPROFILE_SITE, global::System.Int32 vBPROFILE_ID, global::System.Int32 mACHINE_NUMBER, global::System.Int32 pOINT_NUMBER, global::System.Int32 oRDERING_SEQ)
        {
            POINT_REM pOINT_REM = new POINT_REM();
            pOINT_REM.VBPROFILE_SITE = vBPROFILE_SITE;
            pOINT_REM.VBPROFILE_ID = vBPROFILE_ID;
            pOINT_REM.MACHINE_NUMBER = mACHINE_NUMBER;
            pOINT_REM.POINT_NUMBER = pOINT_NUMBER;
            pOINT_REM.ORDERING_SEQ = oRDERING_SEQ;
            return pOINT_REM;
        }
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
                this.OnVBPROFILE_SITEChanging(value);
                this.ReportPropertyChanging("VBPROFILE_SITE");
                this._VBPROFILE_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VBPROFILE_SITE");
                this.OnVBPROFILE_SITEChanged();
            }
        }
        private global::System.Int32 _VBPROFILE_SITE;
        partial void OnVBPROFILE_SITEChanging(global::System.Int32 value);
        partial void OnVBPROFILE_SITEChanged();
    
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
                this.OnVBPROFILE_IDChanging(value);
                this.ReportPropertyChanging("VBPROFILE_ID");
                this._VBPROFILE_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VBPROFILE_ID");
                this.OnVBPROFILE_IDChanged();
            }
        }
        private global::System.Int32 _VBPROFILE_ID;
        partial void OnVBPROFILE_IDChanging(global::System.Int32 value);
        partial void OnVBPROFILE_IDChanged();
    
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
                this.OnMACHINE_NUMBERChanging(value);
                this.ReportPropertyChanging("MACHINE_NUMBER");
                this._MACHINE_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MACHINE_NUMBER");
                this.OnMACHINE_NUMBERChanged();
            }
        }
        private global::System.Int32 _MACHINE_NUMBER;
        partial void OnMACHINE_NUMBERChanging(global::System.Int32 value);
        partial void OnMACHINE_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 POINT_NUMBER
        {
            get
            {
                return _POINT_NUMBER;
            }
            set
            {
                this.OnPOINT_NUMBERChanging(value);
                this.ReportPropertyChanging("POINT_NUMBER");
                this._POINT_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("POINT_NUMBER");
                this.OnPOINT_NUMBERChanged();
            }
        }
        private global::System.Int32 _POINT_NUMBER;
        partial void OnPOINT_NUMBERChanging(global::System.Int32 value);
        partial void OnPOINT_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                this.OnORDERING_SEQChanging(value);
                this.ReportPropertyChanging("ORDERING_SEQ");
                this._ORDERING_SEQ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ORDERING_SEQ");
                this.OnORDERING_SEQChanged();
            }
        }
        private global::System.Int32 _ORDERING_SEQ;
        partial void OnORDERING_SEQChanging(global::System.Int32 value);
        partial void OnORDERING_SEQChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String GMT_EVENT
        {
            get
            {
                return _GMT_EVENT;
            }
            set
            {
                this.OnGMT_EVENTChanging(value);
                this.ReportPropertyChanging("GMT_EVENT");
                this._GMT_EVENT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("GMT_EVENT");
                this.OnGMT_EVENTChanged();
            }
        }
        private global::System.String _GMT_EVENT;
        partial void OnGMT_EVENTChanging(global::System.String value);
        partial void OnGMT_EVENTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Byte[] REMARK_TEXT
        {
            get
            {
                return StructuralObject.GetValidValue(_REMARK_TEXT);
            }
            set
            {
                this.OnREMARK_TEXTChanging(value);
                this.ReportPropertyChanging("REMARK_TEXT");
                this._REMARK_TEXT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("REMARK_TEXT");
                this.OnREMARK_TEXTChanged();
            }
        }
        private global::System.Byte[] _REMARK_TEXT;
        partial void OnREMARK_TEXTChanging(global::System.Byte[] value);
        partial void OnREMARK_TEXTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ARCHIVED
        {
            get
            {
                return _ARCHIVED;
            }
            set
            {
                this.OnARCHIVEDChanging(value);
                this.ReportPropertyChanging("ARCHIVED");
                this._ARCHIVED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ARCHIVED");
                this.OnARCHIVEDChanged();
            }
        }
        private global::System.String _ARCHIVED;
        partial void OnARCHIVEDChanging(global::System.String value);
        partial void OnARCHIVEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> ST_UTC_DELTA
        {
            get
            {
                return _ST_UTC_DELTA;
            }
            set
            {
                this.OnST_UTC_DELTAChanging(value);
                this.ReportPropertyChanging("ST_UTC_DELTA");
                this._ST_UTC_DELTA = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ST_UTC_DELTA");
                this.OnST_UTC_DELTAChanged();
            }
        }
        private Nullable<global::System.Double> _ST_UTC_DELTA;
        partial void OnST_UTC_DELTAChanging(Nullable<global::System.Double> value);
        partial void OnST_UTC_DELTAChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_PR_POINT226", "POINT")]
        public POINT POINT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT>("Telveria.Ascent.DAL.FK_PR_POINT226", "POINT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT>("Telveria.Ascent.DAL.FK_PR_POINT226", "POINT").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT>("Telveria.Ascent.DAL.FK_PR_POINT226", "POINT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<POINT>("Telveria.Ascent.DAL.FK_PR_POINT226", "POINT", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="POST_SCALING_TYPE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class POST_SCALING_TYPE : EntityObject
    {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public static POST_SCALING_TYPE CreatePOST_SCALING_TYPE(global::System.Int32 pST_SC_DB_SITE, global::System.Int32 pST_SC_DB_ID, global::System.Int32 pST_SC_TYPE_CODE)
        {
            POST_SCALING_TYPE pOST_SCALING_TYPE = new POST_SCALING_TYPE();
            pOST_SCALING_TYPE.PST_SC_DB_SITE = pST_SC_DB_SITE;
            pOST_SCALING_TYPE.PST_SC_DB_ID = pST_SC_DB_ID;
            pOST_SCALING_TYPE.PST_SC_TYPE_CODE = pST_SC_TYPE_CODE;
            return pOST_SCALING_TYPE;
        }
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PST_SC_DB_SITE
        {
            get
            {
                return _PST_SC_DB_SITE;
            }
            set
            {
                this.OnPST_SC_DB_SITEChanging(value);
                this.ReportPropertyChanging("PST_SC_DB_SITE");
                this._PST_SC_DB_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PST_SC_DB_SITE");
                this.OnPST_SC_DB_SITEChanged();
            }
        }
        private global::System.Int32 _PST_SC_DB_SITE;
        partial void OnPST_SC_DB_SITEChanging(global::System.Int32 value);
        partial void OnPST_SC_DB_SITEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PST_SC_DB_ID
        {
            get
            {
                return _PST_SC_DB_ID;
            }
            set
            {
                this.OnPST_SC_DB_IDChanging(value);
                this.ReportPropertyChanging("PST_SC_DB_ID");
                this._PST_SC_DB_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PST_SC_DB_ID");
                this.OnPST_SC_DB_IDChanged();
            }
        }
        private global::System.Int32 _PST_SC_DB_ID;
        partial void OnPST_SC_DB_IDChanging(global::System.Int32 value);
        partial void OnPST_SC_DB_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PST_SC_TYPE_CODE
        {
            get
            {
                return _PST_SC_TYPE_CODE;
            }
            set
            {
                this.OnPST_SC_TYPE_CODEChanging(value);
                this.ReportPropertyChanging("PST_SC_TYPE_CODE");
                this._PST_SC_TYPE_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PST_SC_TYPE_CODE");
                this.OnPST_SC_TYPE_CODEChanged();
            }
        }
        private global::System.Int32 _PST_SC_TYPE_CODE;
        partial void OnPST_SC_TYPE_CODEChanging(global::System.Int32 value);
        partial void OnPST_SC_TYPE_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                this.OnNAMEChanging(value);
                this.ReportPropertyChanging("NAME");
                this._NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
                this.OnNAMEChanged();
            }
        }
        private global::System.String _NAME;
        partial void OnNAMEChanging(global::System.String value);
        partial void OnNAMEChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_PST_SITE_DB228", "SITE_DATABASE")]
        public SITE_DATABASE SITE_DATABASE
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_PST_SITE_DB228", "SITE_DATABASE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_PST_SITE_DB228", "SITE_DATABASE").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_PST_SITE_DB228", "SITE_DATABASE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_PST_SITE_DB228", "SITE_DATABASE", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="REB_IC")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class REB_IC : EntityObject
    {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public static REB_IC CreateREB_IC(global::System.String rEB_MANUFACTURER, global::System.String rEB_MODEL, global::System.String iC_MANUFACTURER, global::System.String iC_MODEL)
        {
            REB_IC rEB_IC = new REB_IC();
            rEB_IC.REB_MANUFACTURER = rEB_MANUFACTURER;
            rEB_IC.REB_MODEL = rEB_MODEL;
            rEB_IC.IC_MANUFACTURER = iC_MANUFACTURER;
            rEB_IC.IC_MODEL = iC_MODEL;
            return rEB_IC;
        }
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String REB_MANUFACTURER
        {
            get
            {
                return _REB_MANUFACTURER;
            }
            set
            {
                this.OnREB_MANUFACTURERChanging(value);
                this.ReportPropertyChanging("REB_MANUFACTURER");
                this._REB_MANUFACTURER = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("REB_MANUFACTURER");
                this.OnREB_MANUFACTURERChanged();
            }
        }
        private global::System.String _REB_MANUFACTURER;
        partial void OnREB_MANUFACTURERChanging(global::System.String value);
        partial void OnREB_MANUFACTURERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String REB_MODEL
        {
            get
            {
                return _REB_MODEL;
            }
            set
            {
                this.OnREB_MODELChanging(value);
                this.ReportPropertyChanging("REB_MODEL");
                this._REB_MODEL = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("REB_MODEL");
                this.OnREB_MODELChanged();
            }
        }
        private global::System.String _REB_MODEL;
        partial void OnREB_MODELChanging(global::System.String value);
        partial void OnREB_MODELChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String IC_MANUFACTURER
        {
            get
            {
                return _IC_MANUFACTURER;
            }
            set
            {
                this.OnIC_MANUFACTURERChanging(value);
                this.ReportPropertyChanging("IC_MANUFACTURER");
                this._IC_MANUFACTURER = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("IC_MANUFACTURER");
                this.OnIC_MANUFACTURERChanged();
            }
        }
        private global::System.String _IC_MANUFACTURER;
        partial void OnIC_MANUFACTURERChanging(global::System.String value);
        partial void OnIC_MANUFACTURERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String IC_MODEL
        {
            get
            {
                return _IC_MODEL;
            }
            set
            {
                this.OnIC_MODELChanging(value);
                this.ReportPropertyChanging("IC_MODEL");
                this._IC_MODEL = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("IC_MODEL");
                this.OnIC_MODELChanged();
            }
        }
        private global::System.String _IC_MODEL;
        partial void OnIC_MODELChanging(global::System.String value);
        partial void OnIC_MODELChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String COMMENTS
        {
            get
            {
                return _COMMENTS;
            }
            set
            {
                this.OnCOMMENTSChanging(value);
                this.ReportPropertyChanging("COMMENTS");
                this._COMMENTS = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("COMMENTS");
                this.OnCOMMENTSChanged();
            }
        }
        private global::System.String _COMMENTS;
        partial void OnCOMMENTSChanging(global::System.String value);
        partial void OnCOMMENTSChanged();

        #endregion

    }

}
