namespace Telveria.Ascent.DAL
{
    #region Entities

    #region SITE

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="SITE")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class SITE : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SITE object.
        /// </summary>
        /// <param name="sITE_CODE">Initial value of the SITE_CODE property.</param>
        public static SITE CreateSITE(global::System.Int32 sITE_CODE)
        {
            SITE sITE = new SITE();
            sITE.SITE_CODE = sITE_CODE;
            return sITE;
        }

        #endregion
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SITE_CODE
        {
            get
            {
                return _SITE_CODE;
            }
            set
            {
                this.OnSITE_CODEChanging(value);
                this.ReportPropertyChanging("SITE_CODE");
                this._SITE_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SITE_CODE");
                this.OnSITE_CODEChanged();
            }
        }
        private global::System.Int32 _SITE_CODE;
        partial void OnSITE_CODEChanging(global::System.Int32 value);
        partial void OnSITE_CODEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String COMPANY_NAME
        {
            get
            {
                return _COMPANY_NAME;
            }
            set
            {
                this.OnCOMPANY_NAMEChanging(value);
                this.ReportPropertyChanging("COMPANY_NAME");
                this._COMPANY_NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("COMPANY_NAME");
                this.OnCOMPANY_NAMEChanged();
            }
        }
        private global::System.String _COMPANY_NAME;
        partial void OnCOMPANY_NAMEChanging(global::System.String value);
        partial void OnCOMPANY_NAMEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SITE_NAME
        {
            get
            {
                return _SITE_NAME;
            }
            set
            {
                this.OnSITE_NAMEChanging(value);
                this.ReportPropertyChanging("SITE_NAME");
                this._SITE_NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SITE_NAME");
                this.OnSITE_NAMEChanged();
            }
        }
        private global::System.String _SITE_NAME;
        partial void OnSITE_NAMEChanging(global::System.String value);
        partial void OnSITE_NAMEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PHYS_ADDR
        {
            get
            {
                return _PHYS_ADDR;
            }
            set
            {
                this.OnPHYS_ADDRChanging(value);
                this.ReportPropertyChanging("PHYS_ADDR");
                this._PHYS_ADDR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PHYS_ADDR");
                this.OnPHYS_ADDRChanged();
            }
        }
        private global::System.String _PHYS_ADDR;
        partial void OnPHYS_ADDRChanging(global::System.String value);
        partial void OnPHYS_ADDRChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PHYS_CITY_NAME
        {
            get
            {
                return _PHYS_CITY_NAME;
            }
            set
            {
                this.OnPHYS_CITY_NAMEChanging(value);
                this.ReportPropertyChanging("PHYS_CITY_NAME");
                this._PHYS_CITY_NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PHYS_CITY_NAME");
                this.OnPHYS_CITY_NAMEChanged();
            }
        }
        private global::System.String _PHYS_CITY_NAME;
        partial void OnPHYS_CITY_NAMEChanging(global::System.String value);
        partial void OnPHYS_CITY_NAMEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PHYS_STATE_ABBR
        {
            get
            {
                return _PHYS_STATE_ABBR;
            }
            set
            {
                this.OnPHYS_STATE_ABBRChanging(value);
                this.ReportPropertyChanging("PHYS_STATE_ABBR");
                this._PHYS_STATE_ABBR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PHYS_STATE_ABBR");
                this.OnPHYS_STATE_ABBRChanged();
            }
        }
        private global::System.String _PHYS_STATE_ABBR;
        partial void OnPHYS_STATE_ABBRChanging(global::System.String value);
        partial void OnPHYS_STATE_ABBRChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PHYS_POSTAL_CODE
        {
            get
            {
                return _PHYS_POSTAL_CODE;
            }
            set
            {
                this.OnPHYS_POSTAL_CODEChanging(value);
                this.ReportPropertyChanging("PHYS_POSTAL_CODE");
                this._PHYS_POSTAL_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PHYS_POSTAL_CODE");
                this.OnPHYS_POSTAL_CODEChanged();
            }
        }
        private global::System.String _PHYS_POSTAL_CODE;
        partial void OnPHYS_POSTAL_CODEChanging(global::System.String value);
        partial void OnPHYS_POSTAL_CODEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PHYS_COUNTRY_ABB
        {
            get
            {
                return _PHYS_COUNTRY_ABB;
            }
            set
            {
                this.OnPHYS_COUNTRY_ABBChanging(value);
                this.ReportPropertyChanging("PHYS_COUNTRY_ABB");
                this._PHYS_COUNTRY_ABB = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PHYS_COUNTRY_ABB");
                this.OnPHYS_COUNTRY_ABBChanged();
            }
        }
        private global::System.String _PHYS_COUNTRY_ABB;
        partial void OnPHYS_COUNTRY_ABBChanging(global::System.String value);
        partial void OnPHYS_COUNTRY_ABBChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MAIL_ADDR
        {
            get
            {
                return _MAIL_ADDR;
            }
            set
            {
                this.OnMAIL_ADDRChanging(value);
                this.ReportPropertyChanging("MAIL_ADDR");
                this._MAIL_ADDR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MAIL_ADDR");
                this.OnMAIL_ADDRChanged();
            }
        }
        private global::System.String _MAIL_ADDR;
        partial void OnMAIL_ADDRChanging(global::System.String value);
        partial void OnMAIL_ADDRChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MAIL_CITY_NAME
        {
            get
            {
                return _MAIL_CITY_NAME;
            }
            set
            {
                this.OnMAIL_CITY_NAMEChanging(value);
                this.ReportPropertyChanging("MAIL_CITY_NAME");
                this._MAIL_CITY_NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MAIL_CITY_NAME");
                this.OnMAIL_CITY_NAMEChanged();
            }
        }
        private global::System.String _MAIL_CITY_NAME;
        partial void OnMAIL_CITY_NAMEChanging(global::System.String value);
        partial void OnMAIL_CITY_NAMEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MAIL_STATE_ABBR
        {
            get
            {
                return _MAIL_STATE_ABBR;
            }
            set
            {
                this.OnMAIL_STATE_ABBRChanging(value);
                this.ReportPropertyChanging("MAIL_STATE_ABBR");
                this._MAIL_STATE_ABBR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MAIL_STATE_ABBR");
                this.OnMAIL_STATE_ABBRChanged();
            }
        }
        private global::System.String _MAIL_STATE_ABBR;
        partial void OnMAIL_STATE_ABBRChanging(global::System.String value);
        partial void OnMAIL_STATE_ABBRChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MAIL_POSTAL_CODE
        {
            get
            {
                return _MAIL_POSTAL_CODE;
            }
            set
            {
                this.OnMAIL_POSTAL_CODEChanging(value);
                this.ReportPropertyChanging("MAIL_POSTAL_CODE");
                this._MAIL_POSTAL_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MAIL_POSTAL_CODE");
                this.OnMAIL_POSTAL_CODEChanged();
            }
        }
        private global::System.String _MAIL_POSTAL_CODE;
        partial void OnMAIL_POSTAL_CODEChanging(global::System.String value);
        partial void OnMAIL_POSTAL_CODEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MAIL_COUNTRY_ABB
        {
            get
            {
                return _MAIL_COUNTRY_ABB;
            }
            set
            {
                this.OnMAIL_COUNTRY_ABBChanging(value);
                this.ReportPropertyChanging("MAIL_COUNTRY_ABB");
                this._MAIL_COUNTRY_ABB = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MAIL_COUNTRY_ABB");
                this.OnMAIL_COUNTRY_ABBChanged();
            }
        }
        private global::System.String _MAIL_COUNTRY_ABB;
        partial void OnMAIL_COUNTRY_ABBChanging(global::System.String value);
        partial void OnMAIL_COUNTRY_ABBChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String US_PH_NUMBER
        {
            get
            {
                return _US_PH_NUMBER;
            }
            set
            {
                this.OnUS_PH_NUMBERChanging(value);
                this.ReportPropertyChanging("US_PH_NUMBER");
                this._US_PH_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("US_PH_NUMBER");
                this.OnUS_PH_NUMBERChanged();
            }
        }
        private global::System.String _US_PH_NUMBER;
        partial void OnUS_PH_NUMBERChanging(global::System.String value);
        partial void OnUS_PH_NUMBERChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String INT_PH_CONTRY_NO
        {
            get
            {
                return _INT_PH_CONTRY_NO;
            }
            set
            {
                this.OnINT_PH_CONTRY_NOChanging(value);
                this.ReportPropertyChanging("INT_PH_CONTRY_NO");
                this._INT_PH_CONTRY_NO = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("INT_PH_CONTRY_NO");
                this.OnINT_PH_CONTRY_NOChanged();
            }
        }
        private global::System.String _INT_PH_CONTRY_NO;
        partial void OnINT_PH_CONTRY_NOChanging(global::System.String value);
        partial void OnINT_PH_CONTRY_NOChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String INT_PH_CITY_NO
        {
            get
            {
                return _INT_PH_CITY_NO;
            }
            set
            {
                this.OnINT_PH_CITY_NOChanging(value);
                this.ReportPropertyChanging("INT_PH_CITY_NO");
                this._INT_PH_CITY_NO = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("INT_PH_CITY_NO");
                this.OnINT_PH_CITY_NOChanged();
            }
        }
        private global::System.String _INT_PH_CITY_NO;
        partial void OnINT_PH_CITY_NOChanging(global::System.String value);
        partial void OnINT_PH_CITY_NOChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String INT_PH_LOCAL_NO
        {
            get
            {
                return _INT_PH_LOCAL_NO;
            }
            set
            {
                this.OnINT_PH_LOCAL_NOChanging(value);
                this.ReportPropertyChanging("INT_PH_LOCAL_NO");
                this._INT_PH_LOCAL_NO = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("INT_PH_LOCAL_NO");
                this.OnINT_PH_LOCAL_NOChanged();
            }
        }
        private global::System.String _INT_PH_LOCAL_NO;
        partial void OnINT_PH_LOCAL_NOChanging(global::System.String value);
        partial void OnINT_PH_LOCAL_NOChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String US_FAX_NUMBER
        {
            get
            {
                return _US_FAX_NUMBER;
            }
            set
            {
                this.OnUS_FAX_NUMBERChanging(value);
                this.ReportPropertyChanging("US_FAX_NUMBER");
                this._US_FAX_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("US_FAX_NUMBER");
                this.OnUS_FAX_NUMBERChanged();
            }
        }
        private global::System.String _US_FAX_NUMBER;
        partial void OnUS_FAX_NUMBERChanging(global::System.String value);
        partial void OnUS_FAX_NUMBERChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String INT_FAX_CNTRY_NO
        {
            get
            {
                return _INT_FAX_CNTRY_NO;
            }
            set
            {
                this.OnINT_FAX_CNTRY_NOChanging(value);
                this.ReportPropertyChanging("INT_FAX_CNTRY_NO");
                this._INT_FAX_CNTRY_NO = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("INT_FAX_CNTRY_NO");
                this.OnINT_FAX_CNTRY_NOChanged();
            }
        }
        private global::System.String _INT_FAX_CNTRY_NO;
        partial void OnINT_FAX_CNTRY_NOChanging(global::System.String value);
        partial void OnINT_FAX_CNTRY_NOChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String INT_FAX_CITY_NO
        {
            get
            {
                return _INT_FAX_CITY_NO;
            }
            set
            {
                this.OnINT_FAX_CITY_NOChanging(value);
                this.ReportPropertyChanging("INT_FAX_CITY_NO");
                this._INT_FAX_CITY_NO = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("INT_FAX_CITY_NO");
                this.OnINT_FAX_CITY_NOChanged();
            }
        }
        private global::System.String _INT_FAX_CITY_NO;
        partial void OnINT_FAX_CITY_NOChanging(global::System.String value);
        partial void OnINT_FAX_CITY_NOChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String INT_FAX_LOCAL_NO
        {
            get
            {
                return _INT_FAX_LOCAL_NO;
            }
            set
            {
                this.OnINT_FAX_LOCAL_NOChanging(value);
                this.ReportPropertyChanging("INT_FAX_LOCAL_NO");
                this._INT_FAX_LOCAL_NO = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("INT_FAX_LOCAL_NO");
                this.OnINT_FAX_LOCAL_NOChanged();
            }
        }
        private global::System.String _INT_FAX_LOCAL_NO;
        partial void OnINT_FAX_LOCAL_NOChanging(global::System.String value);
        partial void OnINT_FAX_LOCAL_NOChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String BUSINESS_DESC
        {
            get
            {
                return _BUSINESS_DESC;
            }
            set
            {
                this.OnBUSINESS_DESCChanging(value);
                this.ReportPropertyChanging("BUSINESS_DESC");
                this._BUSINESS_DESC = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("BUSINESS_DESC");
                this.OnBUSINESS_DESCChanged();
            }
        }
        private global::System.String _BUSINESS_DESC;
        partial void OnBUSINESS_DESCChanging(global::System.String value);
        partial void OnBUSINESS_DESCChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PRIMARY_SIC
        {
            get
            {
                return _PRIMARY_SIC;
            }
            set
            {
                this.OnPRIMARY_SICChanging(value);
                this.ReportPropertyChanging("PRIMARY_SIC");
                this._PRIMARY_SIC = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PRIMARY_SIC");
                this.OnPRIMARY_SICChanged();
            }
        }
        private global::System.String _PRIMARY_SIC;
        partial void OnPRIMARY_SICChanging(global::System.String value);
        partial void OnPRIMARY_SICChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte[] IMAGE
        {
            get
            {
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(_IMAGE);
            }
            set
            {
                this.OnIMAGEChanging(value);
                this.ReportPropertyChanging("IMAGE");
                this._IMAGE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("IMAGE");
                this.OnIMAGEChanged();
            }
        }
        private global::System.Byte[] _IMAGE;
        partial void OnIMAGEChanging(global::System.Byte[] value);
        partial void OnIMAGEChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte[] ICON
        {
            get
            {
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(_ICON);
            }
            set
            {
                this.OnICONChanging(value);
                this.ReportPropertyChanging("ICON");
                this._ICON = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ICON");
                this.OnICONChanged();
            }
        }
        private global::System.Byte[] _ICON;
        partial void OnICONChanging(global::System.Byte[] value);
        partial void OnICONChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte[] RTF_HEADER
        {
            get
            {
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(_RTF_HEADER);
            }
            set
            {
                this.OnRTF_HEADERChanging(value);
                this.ReportPropertyChanging("RTF_HEADER");
                this._RTF_HEADER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("RTF_HEADER");
                this.OnRTF_HEADERChanged();
            }
        }
        private global::System.Byte[] _RTF_HEADER;
        partial void OnRTF_HEADERChanging(global::System.Byte[] value);
        partial void OnRTF_HEADERChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> HR_DELTA
        {
            get
            {
                return _HR_DELTA;
            }
            set
            {
                this.OnHR_DELTAChanging(value);
                this.ReportPropertyChanging("HR_DELTA");
                this._HR_DELTA = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("HR_DELTA");
                this.OnHR_DELTAChanged();
            }
        }
        private global::System.Nullable<global::System.Double> _HR_DELTA;
        partial void OnHR_DELTAChanging(global::System.Nullable<global::System.Double> value);
        partial void OnHR_DELTAChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte[] XMLFIELD
        {
            get
            {
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(_XMLFIELD);
            }
            set
            {
                this.OnXMLFIELDChanging(value);
                this.ReportPropertyChanging("XMLFIELD");
                this._XMLFIELD = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("XMLFIELD");
                this.OnXMLFIELDChanged();
            }
        }
        private global::System.Byte[] _XMLFIELD;
        partial void OnXMLFIELDChanging(global::System.Byte[] value);
        partial void OnXMLFIELDChanged();

        #endregion

        #region Navigation Properties
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_SITEICON_IMAGE268", "MASTER_ENTITY_IMAGES")]
        public MASTER_ENTITY_IMAGES MASTER_ENTITY_IMAGES
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_SITEICON_IMAGE268", "MASTER_ENTITY_IMAGES").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_SITEICON_IMAGE268", "MASTER_ENTITY_IMAGES").Value = value;
            }
        }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<MASTER_ENTITY_IMAGES> MASTER_ENTITY_IMAGESReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_SITEICON_IMAGE268", "MASTER_ENTITY_IMAGES");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_SITEICON_IMAGE268", "MASTER_ENTITY_IMAGES", value);
                }
            }
        }
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_SITEIMAGE_IMAGE267", "MASTER_ENTITY_IMAGES")]
        public MASTER_ENTITY_IMAGES MASTER_ENTITY_IMAGES1
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_SITEIMAGE_IMAGE267", "MASTER_ENTITY_IMAGES").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_SITEIMAGE_IMAGE267", "MASTER_ENTITY_IMAGES").Value = value;
            }
        }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<MASTER_ENTITY_IMAGES> MASTER_ENTITY_IMAGES1Reference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_SITEIMAGE_IMAGE267", "MASTER_ENTITY_IMAGES");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_SITEIMAGE_IMAGE267", "MASTER_ENTITY_IMAGES", value);
                }
            }
        }
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "SITE_DB_PARENT270", "SITE_DATABASE")]
        public global::System.Data.Objects.DataClasses.EntityCollection<SITE_DATABASE> SITE_DATABASE
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SITE_DATABASE>("Telveria.Ascent.DAL.SITE_DB_PARENT270", "SITE_DATABASE");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SITE_DATABASE>("Telveria.Ascent.DAL.SITE_DB_PARENT270", "SITE_DATABASE", value);
                }
            }
        }
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "VBP_PARENT292", "VBPROFILE")]
        public global::System.Data.Objects.DataClasses.EntityCollection<VBPROFILE> VBPROFILE
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<VBPROFILE>("Telveria.Ascent.DAL.VBP_PARENT292", "VBPROFILE");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<VBPROFILE>("Telveria.Ascent.DAL.VBP_PARENT292", "VBPROFILE", value);
                }
            }
        }

        #endregion
    }

    #endregion

    #endregion
}
