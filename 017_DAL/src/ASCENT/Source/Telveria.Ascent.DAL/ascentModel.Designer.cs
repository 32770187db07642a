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
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="DEFECT")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DEFECT : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DEFECT object.
        /// </summary>
        /// <param name="vBPROFILE_SITE">Initial value of the VBPROFILE_SITE property.</param>
        /// <param name="vBPROFILE_ID">Initial value of the VBPROFILE_ID property.</param>
        /// <param name="mACHINE_NUMBER">Initial value of the MACHINE_NUMBER property.</param>
        /// <param name="pOINT_NUMBER">Initial value of the POINT_NUMBER property.</param>
        /// <param name="dIAG_UNIT_ID">Initial value of the DIAG_UNIT_ID property.</param>
        /// <param name="dEFECT_ID">Initial value of the DEFECT_ID property.</param>
        public static DEFECT CreateDEFECT(global::System.Int32 vBPROFILE_SITE, global::System.Int32 vBPROFILE_ID, global::System.Int32 mACHINE_NUMBER, global::System.Int32 pOINT_NUMBER, global::System.Int32 dIAG_UNIT_ID, global::System.Int32 dEFECT_ID)
        {
            DEFECT dEFECT = new DEFECT();
            dEFECT.VBPROFILE_SITE = vBPROFILE_SITE;
            dEFECT.VBPROFILE_ID = vBPROFILE_ID;
            dEFECT.MACHINE_NUMBER = mACHINE_NUMBER;
            dEFECT.POINT_NUMBER = pOINT_NUMBER;
            dEFECT.DIAG_UNIT_ID = dIAG_UNIT_ID;
            dEFECT.DEFECT_ID = dEFECT_ID;
            return dEFECT;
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
                OnVBPROFILE_SITEChanging(value);
                ReportPropertyChanging("VBPROFILE_SITE");
                _VBPROFILE_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VBPROFILE_SITE");
                OnVBPROFILE_SITEChanged();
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
                OnVBPROFILE_IDChanging(value);
                ReportPropertyChanging("VBPROFILE_ID");
                _VBPROFILE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VBPROFILE_ID");
                OnVBPROFILE_IDChanged();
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
                OnMACHINE_NUMBERChanging(value);
                ReportPropertyChanging("MACHINE_NUMBER");
                _MACHINE_NUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MACHINE_NUMBER");
                OnMACHINE_NUMBERChanged();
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
                OnPOINT_NUMBERChanging(value);
                ReportPropertyChanging("POINT_NUMBER");
                _POINT_NUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("POINT_NUMBER");
                OnPOINT_NUMBERChanged();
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
        public global::System.Int32 DIAG_UNIT_ID
        {
            get
            {
                return _DIAG_UNIT_ID;
            }
            set
            {
                OnDIAG_UNIT_IDChanging(value);
                ReportPropertyChanging("DIAG_UNIT_ID");
                _DIAG_UNIT_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DIAG_UNIT_ID");
                OnDIAG_UNIT_IDChanged();
            }
        }
        private global::System.Int32 _DIAG_UNIT_ID;
        partial void OnDIAG_UNIT_IDChanging(global::System.Int32 value);
        partial void OnDIAG_UNIT_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DEFECT_ID
        {
            get
            {
                return _DEFECT_ID;
            }
            set
            {
                OnDEFECT_IDChanging(value);
                ReportPropertyChanging("DEFECT_ID");
                _DEFECT_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DEFECT_ID");
                OnDEFECT_IDChanged();
            }
        }
        private global::System.Int32 _DEFECT_ID;
        partial void OnDEFECT_IDChanging(global::System.Int32 value);
        partial void OnDEFECT_IDChanged();
    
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
                OnNAMEChanging(value);
                ReportPropertyChanging("NAME");
                _NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME");
                OnNAMEChanged();
            }
        }
        private global::System.String _NAME;
        partial void OnNAMEChanging(global::System.String value);
        partial void OnNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> THRESHOLD_PCT
        {
            get
            {
                return _THRESHOLD_PCT;
            }
            set
            {
                OnTHRESHOLD_PCTChanging(value);
                ReportPropertyChanging("THRESHOLD_PCT");
                _THRESHOLD_PCT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("THRESHOLD_PCT");
                OnTHRESHOLD_PCTChanged();
            }
        }
        private Nullable<global::System.Int32> _THRESHOLD_PCT;
        partial void OnTHRESHOLD_PCTChanging(Nullable<global::System.Int32> value);
        partial void OnTHRESHOLD_PCTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> THRESHOLD_DB
        {
            get
            {
                return _THRESHOLD_DB;
            }
            set
            {
                OnTHRESHOLD_DBChanging(value);
                ReportPropertyChanging("THRESHOLD_DB");
                _THRESHOLD_DB = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("THRESHOLD_DB");
                OnTHRESHOLD_DBChanged();
            }
        }
        private Nullable<global::System.Int32> _THRESHOLD_DB;
        partial void OnTHRESHOLD_DBChanging(Nullable<global::System.Int32> value);
        partial void OnTHRESHOLD_DBChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> CURRENT_DEFECT_LEVEL_ID
        {
            get
            {
                return _CURRENT_DEFECT_LEVEL_ID;
            }
            set
            {
                OnCURRENT_DEFECT_LEVEL_IDChanging(value);
                ReportPropertyChanging("CURRENT_DEFECT_LEVEL_ID");
                _CURRENT_DEFECT_LEVEL_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CURRENT_DEFECT_LEVEL_ID");
                OnCURRENT_DEFECT_LEVEL_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _CURRENT_DEFECT_LEVEL_ID;
        partial void OnCURRENT_DEFECT_LEVEL_IDChanging(Nullable<global::System.Int32> value);
        partial void OnCURRENT_DEFECT_LEVEL_IDChanged();

        #endregion

    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="DEFECT_LEVEL")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DEFECT_LEVEL : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DEFECT_LEVEL object.
        /// </summary>
        /// <param name="dEFECT_LEVEL_ID">Initial value of the DEFECT_LEVEL_ID property.</param>
        public static DEFECT_LEVEL CreateDEFECT_LEVEL(global::System.Int32 dEFECT_LEVEL_ID)
        {
            DEFECT_LEVEL dEFECT_LEVEL = new DEFECT_LEVEL();
            dEFECT_LEVEL.DEFECT_LEVEL_ID = dEFECT_LEVEL_ID;
            return dEFECT_LEVEL;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DEFECT_LEVEL_ID
        {
            get
            {
                return _DEFECT_LEVEL_ID;
            }
            set
            {
                OnDEFECT_LEVEL_IDChanging(value);
                ReportPropertyChanging("DEFECT_LEVEL_ID");
                _DEFECT_LEVEL_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DEFECT_LEVEL_ID");
                OnDEFECT_LEVEL_IDChanged();
            }
        }
        private global::System.Int32 _DEFECT_LEVEL_ID;
        partial void OnDEFECT_LEVEL_IDChanging(global::System.Int32 value);
        partial void OnDEFECT_LEVEL_IDChanged();
    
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
                OnNAMEChanging(value);
                ReportPropertyChanging("NAME");
                _NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME");
                OnNAMEChanged();
            }
        }
        private global::System.String _NAME;
        partial void OnNAMEChanging(global::System.String value);
        partial void OnNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                OnAL_SEVERITY_RANKChanging(value);
                ReportPropertyChanging("AL_SEVERITY_RANK");
                _AL_SEVERITY_RANK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AL_SEVERITY_RANK");
                OnAL_SEVERITY_RANKChanged();
            }
        }
        private Nullable<global::System.Int32> _AL_SEVERITY_RANK;
        partial void OnAL_SEVERITY_RANKChanging(Nullable<global::System.Int32> value);
        partial void OnAL_SEVERITY_RANKChanged();

        #endregion

    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="DEFECT_TYPE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DEFECT_TYPE : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DEFECT_TYPE object.
        /// </summary>
        /// <param name="dIAG_UNIT_TYPE_ID">Initial value of the DIAG_UNIT_TYPE_ID property.</param>
        /// <param name="dEFECT_ID">Initial value of the DEFECT_ID property.</param>
        public static DEFECT_TYPE CreateDEFECT_TYPE(global::System.Int32 dIAG_UNIT_TYPE_ID, global::System.Int32 dEFECT_ID)
        {
            DEFECT_TYPE dEFECT_TYPE = new DEFECT_TYPE();
            dEFECT_TYPE.DIAG_UNIT_TYPE_ID = dIAG_UNIT_TYPE_ID;
            dEFECT_TYPE.DEFECT_ID = dEFECT_ID;
            return dEFECT_TYPE;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DIAG_UNIT_TYPE_ID
        {
            get
            {
                return _DIAG_UNIT_TYPE_ID;
            }
            set
            {
                OnDIAG_UNIT_TYPE_IDChanging(value);
                ReportPropertyChanging("DIAG_UNIT_TYPE_ID");
                _DIAG_UNIT_TYPE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DIAG_UNIT_TYPE_ID");
                OnDIAG_UNIT_TYPE_IDChanged();
            }
        }
        private global::System.Int32 _DIAG_UNIT_TYPE_ID;
        partial void OnDIAG_UNIT_TYPE_IDChanging(global::System.Int32 value);
        partial void OnDIAG_UNIT_TYPE_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DEFECT_ID
        {
            get
            {
                return _DEFECT_ID;
            }
            set
            {
                OnDEFECT_IDChanging(value);
                ReportPropertyChanging("DEFECT_ID");
                _DEFECT_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DEFECT_ID");
                OnDEFECT_IDChanged();
            }
        }
        private global::System.Int32 _DEFECT_ID;
        partial void OnDEFECT_IDChanging(global::System.Int32 value);
        partial void OnDEFECT_IDChanged();
    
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
                OnNAMEChanging(value);
                ReportPropertyChanging("NAME");
                _NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME");
                OnNAMEChanged();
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
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="DFMAX_IN_VB")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DFMAX_IN_VB : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DFMAX_IN_VB object.
        /// </summary>
        /// <param name="vB_SERIAL_NUMBER">Initial value of the VB_SERIAL_NUMBER property.</param>
        /// <param name="dMAX_INDEX">Initial value of the DMAX_INDEX property.</param>
        /// <param name="dFMAX_INDEX">Initial value of the DFMAX_INDEX property.</param>
        public static DFMAX_IN_VB CreateDFMAX_IN_VB(global::System.Int32 vB_SERIAL_NUMBER, global::System.Int32 dMAX_INDEX, global::System.Int32 dFMAX_INDEX)
        {
            DFMAX_IN_VB dFMAX_IN_VB = new DFMAX_IN_VB();
            dFMAX_IN_VB.VB_SERIAL_NUMBER = vB_SERIAL_NUMBER;
            dFMAX_IN_VB.DMAX_INDEX = dMAX_INDEX;
            dFMAX_IN_VB.DFMAX_INDEX = dFMAX_INDEX;
            return dFMAX_IN_VB;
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
                OnVB_SERIAL_NUMBERChanging(value);
                ReportPropertyChanging("VB_SERIAL_NUMBER");
                _VB_SERIAL_NUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VB_SERIAL_NUMBER");
                OnVB_SERIAL_NUMBERChanged();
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
        public global::System.Int32 DMAX_INDEX
        {
            get
            {
                return _DMAX_INDEX;
            }
            set
            {
                OnDMAX_INDEXChanging(value);
                ReportPropertyChanging("DMAX_INDEX");
                _DMAX_INDEX = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DMAX_INDEX");
                OnDMAX_INDEXChanged();
            }
        }
        private global::System.Int32 _DMAX_INDEX;
        partial void OnDMAX_INDEXChanging(global::System.Int32 value);
        partial void OnDMAX_INDEXChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DFMAX_INDEX
        {
            get
            {
                return _DFMAX_INDEX;
            }
            set
            {
                OnDFMAX_INDEXChanging(value);
                ReportPropertyChanging("DFMAX_INDEX");
                _DFMAX_INDEX = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DFMAX_INDEX");
                OnDFMAX_INDEXChanged();
            }
        }
        private global::System.Int32 _DFMAX_INDEX;
        partial void OnDFMAX_INDEXChanging(global::System.Int32 value);
        partial void OnDFMAX_INDEXChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> FMAX_CODE
        {
            get
            {
                return _FMAX_CODE;
            }
            set
            {
                OnFMAX_CODEChanging(value);
                ReportPropertyChanging("FMAX_CODE");
                _FMAX_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FMAX_CODE");
                OnFMAX_CODEChanged();
            }
        }
        private Nullable<global::System.Int32> _FMAX_CODE;
        partial void OnFMAX_CODEChanging(Nullable<global::System.Int32> value);
        partial void OnFMAX_CODEChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "dfmax_parent75", "VB")]
        public VB VB
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.dfmax_parent75", "VB").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.dfmax_parent75", "VB").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.dfmax_parent75", "VB");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<VB>("Telveria.Ascent.DAL.dfmax_parent75", "VB", value);
                }
            }
        }
        #endregion

    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="DIAG")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DIAG : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DIAG object.
        /// </summary>
        /// <param name="vBPROFILE_SITE">Initial value of the VBPROFILE_SITE property.</param>
        /// <param name="vBPROFILE_ID">Initial value of the VBPROFILE_ID property.</param>
        /// <param name="mACHINE_NUMBER">Initial value of the MACHINE_NUMBER property.</param>
        /// <param name="pOINT_NUMBER">Initial value of the POINT_NUMBER property.</param>
        /// <param name="dIAG_UNIT_ID">Initial value of the DIAG_UNIT_ID property.</param>
        /// <param name="gMT_EVENT">Initial value of the GMT_EVENT property.</param>
        public static DIAG CreateDIAG(global::System.Int32 vBPROFILE_SITE, global::System.Int32 vBPROFILE_ID, global::System.Int32 mACHINE_NUMBER, global::System.Int32 pOINT_NUMBER, global::System.Int32 dIAG_UNIT_ID, global::System.String gMT_EVENT)
        {
            DIAG dIAG = new DIAG();
            dIAG.VBPROFILE_SITE = vBPROFILE_SITE;
            dIAG.VBPROFILE_ID = vBPROFILE_ID;
            dIAG.MACHINE_NUMBER = mACHINE_NUMBER;
            dIAG.POINT_NUMBER = pOINT_NUMBER;
            dIAG.DIAG_UNIT_ID = dIAG_UNIT_ID;
            dIAG.GMT_EVENT = gMT_EVENT;
            return dIAG;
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
                OnVBPROFILE_SITEChanging(value);
                ReportPropertyChanging("VBPROFILE_SITE");
                _VBPROFILE_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VBPROFILE_SITE");
                OnVBPROFILE_SITEChanged();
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
                OnVBPROFILE_IDChanging(value);
                ReportPropertyChanging("VBPROFILE_ID");
                _VBPROFILE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VBPROFILE_ID");
                OnVBPROFILE_IDChanged();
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
                OnMACHINE_NUMBERChanging(value);
                ReportPropertyChanging("MACHINE_NUMBER");
                _MACHINE_NUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MACHINE_NUMBER");
                OnMACHINE_NUMBERChanged();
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
                OnPOINT_NUMBERChanging(value);
                ReportPropertyChanging("POINT_NUMBER");
                _POINT_NUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("POINT_NUMBER");
                OnPOINT_NUMBERChanged();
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
        public global::System.Int32 DIAG_UNIT_ID
        {
            get
            {
                return _DIAG_UNIT_ID;
            }
            set
            {
                OnDIAG_UNIT_IDChanging(value);
                ReportPropertyChanging("DIAG_UNIT_ID");
                _DIAG_UNIT_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DIAG_UNIT_ID");
                OnDIAG_UNIT_IDChanged();
            }
        }
        private global::System.Int32 _DIAG_UNIT_ID;
        partial void OnDIAG_UNIT_IDChanging(global::System.Int32 value);
        partial void OnDIAG_UNIT_IDChanged();
    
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
                OnGMT_EVENTChanging(value);
                ReportPropertyChanging("GMT_EVENT");
                _GMT_EVENT = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("GMT_EVENT");
                OnGMT_EVENTChanged();
            }
        }
        private global::System.String _GMT_EVENT;
        partial void OnGMT_EVENTChanging(global::System.String value);
        partial void OnGMT_EVENTChanged();
    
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
                OnST_UTC_DELTAChanging(value);
                ReportPropertyChanging("ST_UTC_DELTA");
                _ST_UTC_DELTA = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ST_UTC_DELTA");
                OnST_UTC_DELTAChanged();
            }
        }
        private Nullable<global::System.Double> _ST_UTC_DELTA;
        partial void OnST_UTC_DELTAChanging(Nullable<global::System.Double> value);
        partial void OnST_UTC_DELTAChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Byte[] TEXT
        {
            get
            {
                return StructuralObject.GetValidValue(_TEXT);
            }
            set
            {
                OnTEXTChanging(value);
                ReportPropertyChanging("TEXT");
                _TEXT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TEXT");
                OnTEXTChanged();
            }
        }
        private global::System.Byte[] _TEXT;
        partial void OnTEXTChanging(global::System.Byte[] value);
        partial void OnTEXTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String SAFE_PREDICTION_GMT_EVENT
        {
            get
            {
                return _SAFE_PREDICTION_GMT_EVENT;
            }
            set
            {
                OnSAFE_PREDICTION_GMT_EVENTChanging(value);
                ReportPropertyChanging("SAFE_PREDICTION_GMT_EVENT");
                _SAFE_PREDICTION_GMT_EVENT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SAFE_PREDICTION_GMT_EVENT");
                OnSAFE_PREDICTION_GMT_EVENTChanged();
            }
        }
        private global::System.String _SAFE_PREDICTION_GMT_EVENT;
        partial void OnSAFE_PREDICTION_GMT_EVENTChanging(global::System.String value);
        partial void OnSAFE_PREDICTION_GMT_EVENTChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "diag_defect_parent82", "DIAG_DEFECT")]
        public EntityCollection<DIAG_DEFECT> DIAG_DEFECT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DIAG_DEFECT>("Telveria.Ascent.DAL.diag_defect_parent82", "DIAG_DEFECT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DIAG_DEFECT>("Telveria.Ascent.DAL.diag_defect_parent82", "DIAG_DEFECT", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "diag_parent78", "DIAG_UNIT")]
        public DIAG_UNIT DIAG_UNIT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DIAG_UNIT>("Telveria.Ascent.DAL.diag_parent78", "DIAG_UNIT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DIAG_UNIT>("Telveria.Ascent.DAL.diag_parent78", "DIAG_UNIT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DIAG_UNIT> DIAG_UNITReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DIAG_UNIT>("Telveria.Ascent.DAL.diag_parent78", "DIAG_UNIT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DIAG_UNIT>("Telveria.Ascent.DAL.diag_parent78", "DIAG_UNIT", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "diag_rec_parent86", "DIAG_RECOMMENDATION")]
        public EntityCollection<DIAG_RECOMMENDATION> DIAG_RECOMMENDATION
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DIAG_RECOMMENDATION>("Telveria.Ascent.DAL.diag_rec_parent86", "DIAG_RECOMMENDATION");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DIAG_RECOMMENDATION>("Telveria.Ascent.DAL.diag_rec_parent86", "DIAG_RECOMMENDATION", value);
                }
            }
        }
        #endregion

    
    }

}
