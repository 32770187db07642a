using System;

namespace Telveria.Ascent.DAL
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class DIAG_UNIT_CHECKED : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DIAG_UNIT_CHECKED object.
        /// </summary>
        /// <param name="vBPROFILE_SITE">Initial value of the VBPROFILE_SITE property.</param>
        /// <param name="vBPROFILE_ID">Initial value of the VBPROFILE_ID property.</param>
        /// <param name="mACHINE_NUMBER">Initial value of the MACHINE_NUMBER property.</param>
        /// <param name="pOINT_NUMBER">Initial value of the POINT_NUMBER property.</param>
        /// <param name="dIAG_UNIT_ID">Initial value of the DIAG_UNIT_ID property.</param>
        public static DIAG_UNIT_CHECKED CreateDIAG_UNIT_CHECKED(global::System.Int32 vBPROFILE_SITE, global::System.Int32 vBPROFILE_ID, global::System.Int32 mACHINE_NUMBER, global::System.Int32 pOINT_NUMBER, global::System.Int32 dIAG_UNIT_ID)
        {
            global::Telveria.Ascent.DAL.DIAG_UNIT_CHECKED dIAG_UNIT_CHECKED = new global::Telveria.Ascent.DAL.DIAG_UNIT_CHECKED();
            dIAG_UNIT_CHECKED.VBPROFILE_SITE = vBPROFILE_SITE;
            dIAG_UNIT_CHECKED.VBPROFILE_ID = vBPROFILE_ID;
            dIAG_UNIT_CHECKED.MACHINE_NUMBER = mACHINE_NUMBER;
            dIAG_UNIT_CHECKED.POINT_NUMBER = pOINT_NUMBER;
            dIAG_UNIT_CHECKED.DIAG_UNIT_ID = dIAG_UNIT_ID;
            return dIAG_UNIT_CHECKED;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 VBPROFILE_SITE
        {
            get
            {
                return this._VBPROFILE_SITE;
            }
            set
            {
                this.OnVBPROFILE_SITEChanging(value);
                this.ReportPropertyChanging("VBPROFILE_SITE");
                this._VBPROFILE_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 VBPROFILE_ID
        {
            get
            {
                return this._VBPROFILE_ID;
            }
            set
            {
                this.OnVBPROFILE_IDChanging(value);
                this.ReportPropertyChanging("VBPROFILE_ID");
                this._VBPROFILE_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 MACHINE_NUMBER
        {
            get
            {
                return this._MACHINE_NUMBER;
            }
            set
            {
                this.OnMACHINE_NUMBERChanging(value);
                this.ReportPropertyChanging("MACHINE_NUMBER");
                this._MACHINE_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 POINT_NUMBER
        {
            get
            {
                return this._POINT_NUMBER;
            }
            set
            {
                this.OnPOINT_NUMBERChanging(value);
                this.ReportPropertyChanging("POINT_NUMBER");
                this._POINT_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DIAG_UNIT_ID
        {
            get
            {
                return this._DIAG_UNIT_ID;
            }
            set
            {
                this.OnDIAG_UNIT_IDChanging(value);
                this.ReportPropertyChanging("DIAG_UNIT_ID");
                this._DIAG_UNIT_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DIAG_UNIT_ID");
                this.OnDIAG_UNIT_IDChanged();
            }
        }
        private global::System.Int32 _DIAG_UNIT_ID;
        partial void OnDIAG_UNIT_IDChanging(global::System.Int32 value);
        partial void OnDIAG_UNIT_IDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> AL_SEVERITY_RANK
        {
            get
            {
                return this._AL_SEVERITY_RANK;
            }
            set
            {
                this.OnAL_SEVERITY_RANKChanging(value);
                this.ReportPropertyChanging("AL_SEVERITY_RANK");
                this._AL_SEVERITY_RANK = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AL_SEVERITY_RANK");
                this.OnAL_SEVERITY_RANKChanged();
            }
        }
        private Nullable<global::System.Int32> _AL_SEVERITY_RANK;
        partial void OnAL_SEVERITY_RANKChanging(Nullable<global::System.Int32> value);
        partial void OnAL_SEVERITY_RANKChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "DIAG_UNIT99", "DIAG_UNIT")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Telveria.Ascent.DAL.DIAG_UNIT DIAG_UNIT
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.DIAG_UNIT>("Telveria.Ascent.DAL.DIAG_UNIT99", "DIAG_UNIT").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.DIAG_UNIT>("Telveria.Ascent.DAL.DIAG_UNIT99", "DIAG_UNIT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Telveria.Ascent.DAL.DIAG_UNIT> DIAG_UNITReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.DIAG_UNIT>("Telveria.Ascent.DAL.DIAG_UNIT99", "DIAG_UNIT");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Telveria.Ascent.DAL.DIAG_UNIT>("Telveria.Ascent.DAL.DIAG_UNIT99", "DIAG_UNIT", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="DIAG_UNIT_CHECKED")]
    public partial class DIAG_UNIT_CHECKED : global::System.Data.Objects.DataClasses.EntityObject
    {
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class DIAG_UNIT_SCHEDULE_ENTRY : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DIAG_UNIT_SCHEDULE_ENTRY object.
        /// </summary>
        /// <param name="vBPROFILE_SITE">Initial value of the VBPROFILE_SITE property.</param>
        /// <param name="vBPROFILE_ID">Initial value of the VBPROFILE_ID property.</param>
        /// <param name="mACHINE_NUMBER">Initial value of the MACHINE_NUMBER property.</param>
        /// <param name="pOINT_NUMBER">Initial value of the POINT_NUMBER property.</param>
        /// <param name="dIAG_UNIT_ID">Initial value of the DIAG_UNIT_ID property.</param>
        /// <param name="mEAS_LOC_SITE">Initial value of the MEAS_LOC_SITE property.</param>
        /// <param name="mEAS_LOC_ID">Initial value of the MEAS_LOC_ID property.</param>
        /// <param name="oRDERING_SEQ">Initial value of the ORDERING_SEQ property.</param>
        public static DIAG_UNIT_SCHEDULE_ENTRY CreateDIAG_UNIT_SCHEDULE_ENTRY(global::System.Int32 vBPROFILE_SITE, global::System.Int32 vBPROFILE_ID, global::System.Int32 mACHINE_NUMBER, global::System.Int32 pOINT_NUMBER, global::System.Int32 dIAG_UNIT_ID, global::System.Int32 mEAS_LOC_SITE, global::System.Int32 mEAS_LOC_ID, global::System.Int32 oRDERING_SEQ)
        {
            global::Telveria.Ascent.DAL.DIAG_UNIT_SCHEDULE_ENTRY dIAG_UNIT_SCHEDULE_ENTRY = new global::Telveria.Ascent.DAL.DIAG_UNIT_SCHEDULE_ENTRY();
            dIAG_UNIT_SCHEDULE_ENTRY.VBPROFILE_SITE = vBPROFILE_SITE;
            dIAG_UNIT_SCHEDULE_ENTRY.VBPROFILE_ID = vBPROFILE_ID;
            dIAG_UNIT_SCHEDULE_ENTRY.MACHINE_NUMBER = mACHINE_NUMBER;
            dIAG_UNIT_SCHEDULE_ENTRY.POINT_NUMBER = pOINT_NUMBER;
            dIAG_UNIT_SCHEDULE_ENTRY.DIAG_UNIT_ID = dIAG_UNIT_ID;
            dIAG_UNIT_SCHEDULE_ENTRY.MEAS_LOC_SITE = mEAS_LOC_SITE;
            dIAG_UNIT_SCHEDULE_ENTRY.MEAS_LOC_ID = mEAS_LOC_ID;
            dIAG_UNIT_SCHEDULE_ENTRY.ORDERING_SEQ = oRDERING_SEQ;
            return dIAG_UNIT_SCHEDULE_ENTRY;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 VBPROFILE_SITE
        {
            get
            {
                return this._VBPROFILE_SITE;
            }
            set
            {
                this.OnVBPROFILE_SITEChanging(value);
                this.ReportPropertyChanging("VBPROFILE_SITE");
                this._VBPROFILE_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 VBPROFILE_ID
        {
            get
            {
                return this._VBPROFILE_ID;
            }
            set
            {
                this.OnVBPROFILE_IDChanging(value);
                this.ReportPropertyChanging("VBPROFILE_ID");
                this._VBPROFILE_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 MACHINE_NUMBER
        {
            get
            {
                return this._MACHINE_NUMBER;
            }
            set
            {
                this.OnMACHINE_NUMBERChanging(value);
                this.ReportPropertyChanging("MACHINE_NUMBER");
                this._MACHINE_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 POINT_NUMBER
        {
            get
            {
                return this._POINT_NUMBER;
            }
            set
            {
                this.OnPOINT_NUMBERChanging(value);
                this.ReportPropertyChanging("POINT_NUMBER");
                this._POINT_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DIAG_UNIT_ID
        {
            get
            {
                return this._DIAG_UNIT_ID;
            }
            set
            {
                this.OnDIAG_UNIT_IDChanging(value);
                this.ReportPropertyChanging("DIAG_UNIT_ID");
                this._DIAG_UNIT_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DIAG_UNIT_ID");
                this.OnDIAG_UNIT_IDChanged();
            }
        }
        private global::System.Int32 _DIAG_UNIT_ID;
        partial void OnDIAG_UNIT_IDChanging(global::System.Int32 value);
        partial void OnDIAG_UNIT_IDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 MEAS_LOC_SITE
        {
            get
            {
                return this._MEAS_LOC_SITE;
            }
            set
            {
                this.OnMEAS_LOC_SITEChanging(value);
                this.ReportPropertyChanging("MEAS_LOC_SITE");
                this._MEAS_LOC_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_SITE");
                this.OnMEAS_LOC_SITEChanged();
            }
        }
        private global::System.Int32 _MEAS_LOC_SITE;
        partial void OnMEAS_LOC_SITEChanging(global::System.Int32 value);
        partial void OnMEAS_LOC_SITEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 MEAS_LOC_ID
        {
            get
            {
                return this._MEAS_LOC_ID;
            }
            set
            {
                this.OnMEAS_LOC_IDChanging(value);
                this.ReportPropertyChanging("MEAS_LOC_ID");
                this._MEAS_LOC_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_ID");
                this.OnMEAS_LOC_IDChanged();
            }
        }
        private global::System.Int32 _MEAS_LOC_ID;
        partial void OnMEAS_LOC_IDChanging(global::System.Int32 value);
        partial void OnMEAS_LOC_IDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ORDERING_SEQ
        {
            get
            {
                return this._ORDERING_SEQ;
            }
            set
            {
                this.OnORDERING_SEQChanging(value);
                this.ReportPropertyChanging("ORDERING_SEQ");
                this._ORDERING_SEQ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> DIAG_MEAS_TYPE_ID
        {
            get
            {
                return this._DIAG_MEAS_TYPE_ID;
            }
            set
            {
                this.OnDIAG_MEAS_TYPE_IDChanging(value);
                this.ReportPropertyChanging("DIAG_MEAS_TYPE_ID");
                this._DIAG_MEAS_TYPE_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DIAG_MEAS_TYPE_ID");
                this.OnDIAG_MEAS_TYPE_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _DIAG_MEAS_TYPE_ID;
        partial void OnDIAG_MEAS_TYPE_IDChanging(Nullable<global::System.Int32> value);
        partial void OnDIAG_MEAS_TYPE_IDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> SPECTRTYPE
        {
            get
            {
                return this._SPECTRTYPE;
            }
            set
            {
                this.OnSPECTRTYPEChanging(value);
                this.ReportPropertyChanging("SPECTRTYPE");
                this._SPECTRTYPE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SPECTRTYPE");
                this.OnSPECTRTYPEChanged();
            }
        }
        private Nullable<global::System.Int32> _SPECTRTYPE;
        partial void OnSPECTRTYPEChanging(Nullable<global::System.Int32> value);
        partial void OnSPECTRTYPEChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "duse_parent104", "DIAG_UNIT")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Telveria.Ascent.DAL.DIAG_UNIT DIAG_UNIT
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.DIAG_UNIT>("Telveria.Ascent.DAL.duse_parent104", "DIAG_UNIT").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.DIAG_UNIT>("Telveria.Ascent.DAL.duse_parent104", "DIAG_UNIT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Telveria.Ascent.DAL.DIAG_UNIT> DIAG_UNITReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.DIAG_UNIT>("Telveria.Ascent.DAL.duse_parent104", "DIAG_UNIT");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Telveria.Ascent.DAL.DIAG_UNIT>("Telveria.Ascent.DAL.duse_parent104", "DIAG_UNIT", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "DUSE_AXIS102", "TR_AXIS_DIR_TYPE")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Telveria.Ascent.DAL.TR_AXIS_DIR_TYPE TR_AXIS_DIR_TYPE
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.TR_AXIS_DIR_TYPE>("Telveria.Ascent.DAL.DUSE_AXIS102", "TR_AXIS_DIR_TYPE").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.TR_AXIS_DIR_TYPE>("Telveria.Ascent.DAL.DUSE_AXIS102", "TR_AXIS_DIR_TYPE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Telveria.Ascent.DAL.TR_AXIS_DIR_TYPE> TR_AXIS_DIR_TYPEReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.TR_AXIS_DIR_TYPE>("Telveria.Ascent.DAL.DUSE_AXIS102", "TR_AXIS_DIR_TYPE");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Telveria.Ascent.DAL.TR_AXIS_DIR_TYPE>("Telveria.Ascent.DAL.DUSE_AXIS102", "TR_AXIS_DIR_TYPE", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "DUSE_SE103", "SCHEDULE_ENTRY")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Telveria.Ascent.DAL.SCHEDULE_ENTRY SCHEDULE_ENTRY
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.SCHEDULE_ENTRY>("Telveria.Ascent.DAL.DUSE_SE103", "SCHEDULE_ENTRY").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.SCHEDULE_ENTRY>("Telveria.Ascent.DAL.DUSE_SE103", "SCHEDULE_ENTRY").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Telveria.Ascent.DAL.SCHEDULE_ENTRY> SCHEDULE_ENTRYReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.SCHEDULE_ENTRY>("Telveria.Ascent.DAL.DUSE_SE103", "SCHEDULE_ENTRY");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Telveria.Ascent.DAL.SCHEDULE_ENTRY>("Telveria.Ascent.DAL.DUSE_SE103", "SCHEDULE_ENTRY", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="DIAG_UNIT_SCHEDULE_ENTRY")]
    public partial class DIAG_UNIT_SCHEDULE_ENTRY : global::System.Data.Objects.DataClasses.EntityObject
    {
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class DIAG_UNIT_TYPE : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DIAG_UNIT_TYPE object.
        /// </summary>
        /// <param name="dIAG_UNIT_TYPE_ID">Initial value of the DIAG_UNIT_TYPE_ID property.</param>
        public static DIAG_UNIT_TYPE CreateDIAG_UNIT_TYPE(global::System.Int32 dIAG_UNIT_TYPE_ID)
        {
            global::Telveria.Ascent.DAL.DIAG_UNIT_TYPE dIAG_UNIT_TYPE = new global::Telveria.Ascent.DAL.DIAG_UNIT_TYPE();
            dIAG_UNIT_TYPE.DIAG_UNIT_TYPE_ID = dIAG_UNIT_TYPE_ID;
            return dIAG_UNIT_TYPE;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DIAG_UNIT_TYPE_ID
        {
            get
            {
                return this._DIAG_UNIT_TYPE_ID;
            }
            set
            {
                this.OnDIAG_UNIT_TYPE_IDChanging(value);
                this.ReportPropertyChanging("DIAG_UNIT_TYPE_ID");
                this._DIAG_UNIT_TYPE_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DIAG_UNIT_TYPE_ID");
                this.OnDIAG_UNIT_TYPE_IDChanged();
            }
        }
        private global::System.Int32 _DIAG_UNIT_TYPE_ID;
        partial void OnDIAG_UNIT_TYPE_IDChanging(global::System.Int32 value);
        partial void OnDIAG_UNIT_TYPE_IDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String NAME
        {
            get
            {
                return this._NAME;
            }
            set
            {
                this.OnNAMEChanging(value);
                this.ReportPropertyChanging("NAME");
                this._NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
                this.OnNAMEChanged();
            }
        }
        private global::System.String _NAME;
        partial void OnNAMEChanging(global::System.String value);
        partial void OnNAMEChanged();

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="DIAG_UNIT_TYPE")]
    public partial class DIAG_UNIT_TYPE : global::System.Data.Objects.DataClasses.EntityObject
    {
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class DMAX_IN_VB : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DMAX_IN_VB object.
        /// </summary>
        /// <param name="vB_SERIAL_NUMBER">Initial value of the VB_SERIAL_NUMBER property.</param>
        /// <param name="dMAX_INDEX">Initial value of the DMAX_INDEX property.</param>
        public static DMAX_IN_VB CreateDMAX_IN_VB(global::System.Int32 vB_SERIAL_NUMBER, global::System.Int32 dMAX_INDEX)
        {
            global::Telveria.Ascent.DAL.DMAX_IN_VB dMAX_IN_VB = new global::Telveria.Ascent.DAL.DMAX_IN_VB();
            dMAX_IN_VB.VB_SERIAL_NUMBER = vB_SERIAL_NUMBER;
            dMAX_IN_VB.DMAX_INDEX = dMAX_INDEX;
            return dMAX_IN_VB;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 VB_SERIAL_NUMBER
        {
            get
            {
                return this._VB_SERIAL_NUMBER;
            }
            set
            {
                this.OnVB_SERIAL_NUMBERChanging(value);
                this.ReportPropertyChanging("VB_SERIAL_NUMBER");
                this._VB_SERIAL_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DMAX_INDEX
        {
            get
            {
                return this._DMAX_INDEX;
            }
            set
            {
                this.OnDMAX_INDEXChanging(value);
                this.ReportPropertyChanging("DMAX_INDEX");
                this._DMAX_INDEX = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DMAX_INDEX");
                this.OnDMAX_INDEXChanged();
            }
        }
        private global::System.Int32 _DMAX_INDEX;
        partial void OnDMAX_INDEXChanging(global::System.Int32 value);
        partial void OnDMAX_INDEXChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String IS_SIXPACK
        {
            get
            {
                return this._IS_SIXPACK;
            }
            set
            {
                this.OnIS_SIXPACKChanging(value);
                this.ReportPropertyChanging("IS_SIXPACK");
                this._IS_SIXPACK = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("IS_SIXPACK");
                this.OnIS_SIXPACKChanged();
            }
        }
        private global::System.String _IS_SIXPACK;
        partial void OnIS_SIXPACKChanging(global::System.String value);
        partial void OnIS_SIXPACKChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> DMAX_HZ
        {
            get
            {
                return this._DMAX_HZ;
            }
            set
            {
                this.OnDMAX_HZChanging(value);
                this.ReportPropertyChanging("DMAX_HZ");
                this._DMAX_HZ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DMAX_HZ");
                this.OnDMAX_HZChanged();
            }
        }
        private Nullable<global::System.Int32> _DMAX_HZ;
        partial void OnDMAX_HZChanging(Nullable<global::System.Int32> value);
        partial void OnDMAX_HZChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "dmax_parent107", "VB")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Telveria.Ascent.DAL.VB VB
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.VB>("Telveria.Ascent.DAL.dmax_parent107", "VB").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.VB>("Telveria.Ascent.DAL.dmax_parent107", "VB").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Telveria.Ascent.DAL.VB> VBReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.VB>("Telveria.Ascent.DAL.dmax_parent107", "VB");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Telveria.Ascent.DAL.VB>("Telveria.Ascent.DAL.dmax_parent107", "VB", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="DMAX_IN_VB")]
    public partial class DMAX_IN_VB : global::System.Data.Objects.DataClasses.EntityObject
    {
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class DMIN_IN_VB : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DMIN_IN_VB object.
        /// </summary>
        /// <param name="vB_SERIAL_NUMBER">Initial value of the VB_SERIAL_NUMBER property.</param>
        /// <param name="dMAX_INDEX">Initial value of the DMAX_INDEX property.</param>
        /// <param name="dMIN_INDEX">Initial value of the DMIN_INDEX property.</param>
        public static DMIN_IN_VB CreateDMIN_IN_VB(global::System.Int32 vB_SERIAL_NUMBER, global::System.Int32 dMAX_INDEX, global::System.Int32 dMIN_INDEX)
        {
            global::Telveria.Ascent.DAL.DMIN_IN_VB dMIN_IN_VB = new global::Telveria.Ascent.DAL.DMIN_IN_VB();
            dMIN_IN_VB.VB_SERIAL_NUMBER = vB_SERIAL_NUMBER;
            dMIN_IN_VB.DMAX_INDEX = dMAX_INDEX;
            dMIN_IN_VB.DMIN_INDEX = dMIN_INDEX;
            return dMIN_IN_VB;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 VB_SERIAL_NUMBER
        {
            get
            {
                return this._VB_SERIAL_NUMBER;
            }
            set
            {
                this.OnVB_SERIAL_NUMBERChanging(value);
                this.ReportPropertyChanging("VB_SERIAL_NUMBER");
                this._VB_SERIAL_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DMAX_INDEX
        {
            get
            {
                return this._DMAX_INDEX;
            }
            set
            {
                this.OnDMAX_INDEXChanging(value);
                this.ReportPropertyChanging("DMAX_INDEX");
                this._DMAX_INDEX = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DMAX_INDEX");
                this.OnDMAX_INDEXChanged();
            }
        }
        private global::System.Int32 _DMAX_INDEX;
        partial void OnDMAX_INDEXChanging(global::System.Int32 value);
        partial void OnDMAX_INDEXChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DMIN_INDEX
        {
            get
            {
                return this._DMIN_INDEX;
            }
            set
            {
                this.OnDMIN_INDEXChanging(value);
                this.ReportPropertyChanging("DMIN_INDEX");
                this._DMIN_INDEX = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DMIN_INDEX");
                this.OnDMIN_INDEXChanged();
            }
        }
        private global::System.Int32 _DMIN_INDEX;
        partial void OnDMIN_INDEXChanging(global::System.Int32 value);
        partial void OnDMIN_INDEXChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> DMIN_HZ
        {
            get
            {
                return this._DMIN_HZ;
            }
            set
            {
                this.OnDMIN_HZChanging(value);
                this.ReportPropertyChanging("DMIN_HZ");
                this._DMIN_HZ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DMIN_HZ");
                this.OnDMIN_HZChanged();
            }
        }
        private Nullable<global::System.Int32> _DMIN_HZ;
        partial void OnDMIN_HZChanging(Nullable<global::System.Int32> value);
        partial void OnDMIN_HZChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "dmin_parent109", "VB")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Telveria.Ascent.DAL.VB VB
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.VB>("Telveria.Ascent.DAL.dmin_parent109", "VB").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.VB>("Telveria.Ascent.DAL.dmin_parent109", "VB").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Telveria.Ascent.DAL.VB> VBReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.VB>("Telveria.Ascent.DAL.dmin_parent109", "VB");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Telveria.Ascent.DAL.VB>("Telveria.Ascent.DAL.dmin_parent109", "VB", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="DMIN_IN_VB")]
    public partial class DMIN_IN_VB : global::System.Data.Objects.DataClasses.EntityObject
    {
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class DOMAINZ : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DOMAINZ object.
        /// </summary>
        /// <param name="dOMAIN_CHAR">Initial value of the DOMAIN_CHAR property.</param>
        public static DOMAINZ CreateDOMAINZ(global::System.String dOMAIN_CHAR)
        {
            global::Telveria.Ascent.DAL.DOMAINZ dOMAINZ = new global::Telveria.Ascent.DAL.DOMAINZ();
            dOMAINZ.DOMAIN_CHAR = dOMAIN_CHAR;
            return dOMAINZ;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DOMAIN_CHAR
        {
            get
            {
                return this._DOMAIN_CHAR;
            }
            set
            {
                this.OnDOMAIN_CHARChanging(value);
                this.ReportPropertyChanging("DOMAIN_CHAR");
                this._DOMAIN_CHAR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("DOMAIN_CHAR");
                this.OnDOMAIN_CHARChanged();
            }
        }
        private global::System.String _DOMAIN_CHAR;
        partial void OnDOMAIN_CHARChanging(global::System.String value);
        partial void OnDOMAIN_CHARChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String NAME
        {
            get
            {
                return this._NAME;
            }
            set
            {
                this.OnNAMEChanging(value);
                this.ReportPropertyChanging("NAME");
                this._NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
                this.OnNAMEChanged();
            }
        }
        private global::System.String _NAME;
        partial void OnNAMEChanging(global::System.String value);
        partial void OnNAMEChanged();

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="DOMAINZ")]
    public partial class DOMAINZ : global::System.Data.Objects.DataClasses.EntityObject
    {
    }

    #endregion
    
}
