using System;

namespace Telveria.Ascent.DAL
{
    #region Объекты

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="SCHEDULE_ENTRY_CHECKED")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class SCHEDULE_ENTRY_CHECKED : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Фабричный метод
    
        /// <summary>
        /// Создание нового объекта "SCHEDULE_ENTRY_CHECKED".
        /// </summary>
        /// <param name="mEAS_LOC_SITE">Исходное значение свойства MEAS_LOC_SITE.</param>
        /// <param name="mEAS_LOC_ID">Исходное значение свойства MEAS_LOC_ID.</param>
        /// <param name="oRDERING_SEQ">Исходное значение свойства ORDERING_SEQ.</param>
        public static SCHEDULE_ENTRY_CHECKED CreateSCHEDULE_ENTRY_CHECKED(int mEAS_LOC_SITE, int mEAS_LOC_ID, int oRDERING_SEQ)
        {
            SCHEDULE_ENTRY_CHECKED sCHEDULE_ENTRY_CHECKED = new SCHEDULE_ENTRY_CHECKED();
            sCHEDULE_ENTRY_CHECKED.MEAS_LOC_SITE = mEAS_LOC_SITE;
            sCHEDULE_ENTRY_CHECKED.MEAS_LOC_ID = mEAS_LOC_ID;
            sCHEDULE_ENTRY_CHECKED.ORDERING_SEQ = oRDERING_SEQ;
            return sCHEDULE_ENTRY_CHECKED;
        }

        #endregion

        #region Свойства примитивного типа
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MEAS_LOC_SITE
        {
            get
            {
                return _MEAS_LOC_SITE;
            }
            set
            {
                this.OnMEAS_LOC_SITEChanging(value);
                this.ReportPropertyChanging("MEAS_LOC_SITE");
                _MEAS_LOC_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_SITE");
                this.OnMEAS_LOC_SITEChanged();
            }
        }
        private int _MEAS_LOC_SITE;
        partial void OnMEAS_LOC_SITEChanging(int value);
        partial void OnMEAS_LOC_SITEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MEAS_LOC_ID
        {
            get
            {
                return _MEAS_LOC_ID;
            }
            set
            {
                this.OnMEAS_LOC_IDChanging(value);
                this.ReportPropertyChanging("MEAS_LOC_ID");
                _MEAS_LOC_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_ID");
                this.OnMEAS_LOC_IDChanged();
            }
        }
        private int _MEAS_LOC_ID;
        partial void OnMEAS_LOC_IDChanging(int value);
        partial void OnMEAS_LOC_IDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ORDERING_SEQ
        {
            get
            {
                return _ORDERING_SEQ;
            }
            set
            {
                this.OnORDERING_SEQChanging(value);
                this.ReportPropertyChanging("ORDERING_SEQ");
                _ORDERING_SEQ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ORDERING_SEQ");
                this.OnORDERING_SEQChanged();
            }
        }
        private int _ORDERING_SEQ;
        partial void OnORDERING_SEQChanging(int value);
        partial void OnORDERING_SEQChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> AL_SEVERITY_RANK
        {
            get
            {
                return _AL_SEVERITY_RANK;
            }
            set
            {
                this.OnAL_SEVERITY_RANKChanging(value);
                this.ReportPropertyChanging("AL_SEVERITY_RANK");
                _AL_SEVERITY_RANK = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AL_SEVERITY_RANK");
                this.OnAL_SEVERITY_RANKChanged();
            }
        }
        private Nullable<int> _AL_SEVERITY_RANK;
        partial void OnAL_SEVERITY_RANKChanging(Nullable<int> value);
        partial void OnAL_SEVERITY_RANKChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string INOPERATIVE
        {
            get
            {
                return _INOPERATIVE;
            }
            set
            {
                this.OnINOPERATIVEChanging(value);
                this.ReportPropertyChanging("INOPERATIVE");
                _INOPERATIVE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("INOPERATIVE");
                this.OnINOPERATIVEChanged();
            }
        }
        private string _INOPERATIVE;
        partial void OnINOPERATIVEChanging(string value);
        partial void OnINOPERATIVEChanged();

        #endregion

        #region Свойства навигации

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "SCHEDULE_ENTRY259", "SCHEDULE_ENTRY")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public SCHEDULE_ENTRY SCHEDULE_ENTRY
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.SCHEDULE_ENTRY259", "SCHEDULE_ENTRY").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.SCHEDULE_ENTRY259", "SCHEDULE_ENTRY").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<SCHEDULE_ENTRY> SCHEDULE_ENTRYReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.SCHEDULE_ENTRY259", "SCHEDULE_ENTRY");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.SCHEDULE_ENTRY259", "SCHEDULE_ENTRY", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="SCHEDULE_IN_VB")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class SCHEDULE_IN_VB : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Фабричный метод
    
        /// <summary>
        /// Создание нового объекта "SCHEDULE_IN_VB".
        /// </summary>
        /// <param name="vB_SERIAL_NUMBER">Исходное значение свойства VB_SERIAL_NUMBER.</param>
        /// <param name="sCHEDULE_NUMBER">Исходное значение свойства SCHEDULE_NUMBER.</param>
        public static SCHEDULE_IN_VB CreateSCHEDULE_IN_VB(int vB_SERIAL_NUMBER, int sCHEDULE_NUMBER)
        {
            SCHEDULE_IN_VB sCHEDULE_IN_VB = new SCHEDULE_IN_VB();
            sCHEDULE_IN_VB.VB_SERIAL_NUMBER = vB_SERIAL_NUMBER;
            sCHEDULE_IN_VB.SCHEDULE_NUMBER = sCHEDULE_NUMBER;
            return sCHEDULE_IN_VB;
        }

        #endregion

        #region Свойства примитивного типа
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int VB_SERIAL_NUMBER
        {
            get
            {
                return _VB_SERIAL_NUMBER;
            }
            set
            {
                this.OnVB_SERIAL_NUMBERChanging(value);
                this.ReportPropertyChanging("VB_SERIAL_NUMBER");
                _VB_SERIAL_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB_SERIAL_NUMBER");
                this.OnVB_SERIAL_NUMBERChanged();
            }
        }
        private int _VB_SERIAL_NUMBER;
        partial void OnVB_SERIAL_NUMBERChanging(int value);
        partial void OnVB_SERIAL_NUMBERChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int SCHEDULE_NUMBER
        {
            get
            {
                return _SCHEDULE_NUMBER;
            }
            set
            {
                this.OnSCHEDULE_NUMBERChanging(value);
                this.ReportPropertyChanging("SCHEDULE_NUMBER");
                _SCHEDULE_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SCHEDULE_NUMBER");
                this.OnSCHEDULE_NUMBERChanged();
            }
        }
        private int _SCHEDULE_NUMBER;
        partial void OnSCHEDULE_NUMBERChanging(int value);
        partial void OnSCHEDULE_NUMBERChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> MACHINE_NUMBER
        {
            get
            {
                return _MACHINE_NUMBER;
            }
            set
            {
                this.OnMACHINE_NUMBERChanging(value);
                this.ReportPropertyChanging("MACHINE_NUMBER");
                _MACHINE_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MACHINE_NUMBER");
                this.OnMACHINE_NUMBERChanged();
            }
        }
        private Nullable<int> _MACHINE_NUMBER;
        partial void OnMACHINE_NUMBERChanging(Nullable<int> value);
        partial void OnMACHINE_NUMBERChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> POINT_NUMBER
        {
            get
            {
                return _POINT_NUMBER;
            }
            set
            {
                this.OnPOINT_NUMBERChanging(value);
                this.ReportPropertyChanging("POINT_NUMBER");
                _POINT_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("POINT_NUMBER");
                this.OnPOINT_NUMBERChanged();
            }
        }
        private Nullable<int> _POINT_NUMBER;
        partial void OnPOINT_NUMBERChanging(Nullable<int> value);
        partial void OnPOINT_NUMBERChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> AXIS_NUMBER
        {
            get
            {
                return _AXIS_NUMBER;
            }
            set
            {
                this.OnAXIS_NUMBERChanging(value);
                this.ReportPropertyChanging("AXIS_NUMBER");
                _AXIS_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AXIS_NUMBER");
                this.OnAXIS_NUMBERChanged();
            }
        }
        private Nullable<int> _AXIS_NUMBER;
        partial void OnAXIS_NUMBERChanging(Nullable<int> value);
        partial void OnAXIS_NUMBERChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> CHANNEL_NUMBER
        {
            get
            {
                return _CHANNEL_NUMBER;
            }
            set
            {
                this.OnCHANNEL_NUMBERChanging(value);
                this.ReportPropertyChanging("CHANNEL_NUMBER");
                _CHANNEL_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CHANNEL_NUMBER");
                this.OnCHANNEL_NUMBERChanged();
            }
        }
        private Nullable<int> _CHANNEL_NUMBER;
        partial void OnCHANNEL_NUMBERChanging(Nullable<int> value);
        partial void OnCHANNEL_NUMBERChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> SENSOR_NUMBER
        {
            get
            {
                return _SENSOR_NUMBER;
            }
            set
            {
                this.OnSENSOR_NUMBERChanging(value);
                this.ReportPropertyChanging("SENSOR_NUMBER");
                _SENSOR_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SENSOR_NUMBER");
                this.OnSENSOR_NUMBERChanged();
            }
        }
        private Nullable<int> _SENSOR_NUMBER;
        partial void OnSENSOR_NUMBERChanging(Nullable<int> value);
        partial void OnSENSOR_NUMBERChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> DISPLAY_OPTIONS
        {
            get
            {
                return _DISPLAY_OPTIONS;
            }
            set
            {
                this.OnDISPLAY_OPTIONSChanging(value);
                this.ReportPropertyChanging("DISPLAY_OPTIONS");
                _DISPLAY_OPTIONS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DISPLAY_OPTIONS");
                this.OnDISPLAY_OPTIONSChanged();
            }
        }
        private Nullable<int> _DISPLAY_OPTIONS;
        partial void OnDISPLAY_OPTIONSChanging(Nullable<int> value);
        partial void OnDISPLAY_OPTIONSChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> PARAMSET_NUMBER
        {
            get
            {
                return _PARAMSET_NUMBER;
            }
            set
            {
                this.OnPARAMSET_NUMBERChanging(value);
                this.ReportPropertyChanging("PARAMSET_NUMBER");
                _PARAMSET_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PARAMSET_NUMBER");
                this.OnPARAMSET_NUMBERChanged();
            }
        }
        private Nullable<int> _PARAMSET_NUMBER;
        partial void OnPARAMSET_NUMBERChanging(Nullable<int> value);
        partial void OnPARAMSET_NUMBERChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> MISC_BITS
        {
            get
            {
                return _MISC_BITS;
            }
            set
            {
                this.OnMISC_BITSChanging(value);
                this.ReportPropertyChanging("MISC_BITS");
                _MISC_BITS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MISC_BITS");
                this.OnMISC_BITSChanged();
            }
        }
        private Nullable<int> _MISC_BITS;
        partial void OnMISC_BITSChanging(Nullable<int> value);
        partial void OnMISC_BITSChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> ALARM_INDEX
        {
            get
            {
                return _ALARM_INDEX;
            }
            set
            {
                this.OnALARM_INDEXChanging(value);
                this.ReportPropertyChanging("ALARM_INDEX");
                _ALARM_INDEX = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ALARM_INDEX");
                this.OnALARM_INDEXChanged();
            }
        }
        private Nullable<int> _ALARM_INDEX;
        partial void OnALARM_INDEXChanging(Nullable<int> value);
        partial void OnALARM_INDEXChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> RPM
        {
            get
            {
                return _RPM;
            }
            set
            {
                this.OnRPMChanging(value);
                this.ReportPropertyChanging("RPM");
                _RPM = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RPM");
                this.OnRPMChanged();
            }
        }
        private Nullable<int> _RPM;
        partial void OnRPMChanging(Nullable<int> value);
        partial void OnRPMChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> OVERALL
        {
            get
            {
                return _OVERALL;
            }
            set
            {
                this.OnOVERALLChanging(value);
                this.ReportPropertyChanging("OVERALL");
                _OVERALL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OVERALL");
                this.OnOVERALLChanged();
            }
        }
        private Nullable<int> _OVERALL;
        partial void OnOVERALLChanging(Nullable<int> value);
        partial void OnOVERALLChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GMT_EVENT
        {
            get
            {
                return _GMT_EVENT;
            }
            set
            {
                this.OnGMT_EVENTChanging(value);
                this.ReportPropertyChanging("GMT_EVENT");
                _GMT_EVENT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("GMT_EVENT");
                this.OnGMT_EVENTChanged();
            }
        }
        private string _GMT_EVENT;
        partial void OnGMT_EVENTChanging(string value);
        partial void OnGMT_EVENTChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SEND_TO_VB
        {
            get
            {
                return _SEND_TO_VB;
            }
            set
            {
                this.OnSEND_TO_VBChanging(value);
                this.ReportPropertyChanging("SEND_TO_VB");
                _SEND_TO_VB = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SEND_TO_VB");
                this.OnSEND_TO_VBChanged();
            }
        }
        private string _SEND_TO_VB;
        partial void OnSEND_TO_VBChanging(string value);
        partial void OnSEND_TO_VBChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> MEAS_LOC_SITE
        {
            get
            {
                return _MEAS_LOC_SITE;
            }
            set
            {
                this.OnMEAS_LOC_SITEChanging(value);
                this.ReportPropertyChanging("MEAS_LOC_SITE");
                _MEAS_LOC_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_SITE");
                this.OnMEAS_LOC_SITEChanged();
            }
        }
        private Nullable<int> _MEAS_LOC_SITE;
        partial void OnMEAS_LOC_SITEChanging(Nullable<int> value);
        partial void OnMEAS_LOC_SITEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> MEAS_LOC_ID
        {
            get
            {
                return _MEAS_LOC_ID;
            }
            set
            {
                this.OnMEAS_LOC_IDChanging(value);
                this.ReportPropertyChanging("MEAS_LOC_ID");
                _MEAS_LOC_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_ID");
                this.OnMEAS_LOC_IDChanged();
            }
        }
        private Nullable<int> _MEAS_LOC_ID;
        partial void OnMEAS_LOC_IDChanging(Nullable<int> value);
        partial void OnMEAS_LOC_IDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DELETED
        {
            get
            {
                return _DELETED;
            }
            set
            {
                this.OnDELETEDChanging(value);
                this.ReportPropertyChanging("DELETED");
                _DELETED = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DELETED");
                this.OnDELETEDChanged();
            }
        }
        private string _DELETED;
        partial void OnDELETEDChanging(string value);
        partial void OnDELETEDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ORIGIN
        {
            get
            {
                return _ORIGIN;
            }
            set
            {
                this.OnORIGINChanging(value);
                this.ReportPropertyChanging("ORIGIN");
                _ORIGIN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ORIGIN");
                this.OnORIGINChanged();
            }
        }
        private string _ORIGIN;
        partial void OnORIGINChanging(string value);
        partial void OnORIGINChanged();

        #endregion

    }

    #endregion

}
