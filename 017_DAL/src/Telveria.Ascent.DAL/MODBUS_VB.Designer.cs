using System;

namespace Telveria.Ascent.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="MODBUS_VB")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class MODBUS_VB : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new MODBUS_VB object.
        /// </summary>
        /// <param name="mODBUS_VB_ID">Initial value of the MODBUS_VB_ID property.</param>
        public static MODBUS_VB CreateMODBUS_VB(global::System.Int32 mODBUS_VB_ID)
        {
            MODBUS_VB mODBUS_VB = new MODBUS_VB();
            mODBUS_VB.MODBUS_VB_ID = mODBUS_VB_ID;
            return mODBUS_VB;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 MODBUS_VB_ID
        {
            get
            {
                return _MODBUS_VB_ID;
            }
            set
            {
                this.ReportPropertyChanging("MODBUS_VB_ID");
                _MODBUS_VB_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MODBUS_VB_ID");
            }
        }
        private global::System.Int32 _MODBUS_VB_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String DESCRIPTION
        {
            get
            {
                return _DESCRIPTION;
            }
            set
            {
                this.ReportPropertyChanging("DESCRIPTION");
                _DESCRIPTION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DESCRIPTION");
            }
        }
        private global::System.String _DESCRIPTION;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.Int32> PROTOCOL
        {
            get
            {
                return _PROTOCOL;
            }
            set
            {
                this.ReportPropertyChanging("PROTOCOL");
                _PROTOCOL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PROTOCOL");
            }
        }
        private Nullable<global::System.Int32> _PROTOCOL;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.Int32> RTU_ADDRESS
        {
            get
            {
                return _RTU_ADDRESS;
            }
            set
            {
                this.ReportPropertyChanging("RTU_ADDRESS");
                _RTU_ADDRESS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RTU_ADDRESS");
            }
        }
        private Nullable<global::System.Int32> _RTU_ADDRESS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.Int32> DATA_ADDRESS
        {
            get
            {
                return _DATA_ADDRESS;
            }
            set
            {
                this.ReportPropertyChanging("DATA_ADDRESS");
                _DATA_ADDRESS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DATA_ADDRESS");
            }
        }
        private Nullable<global::System.Int32> _DATA_ADDRESS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public Nullable<global::System.Int32> MASTER_SLAVE_TYPE
        {
            get
            {
                return _MASTER_SLAVE_TYPE;
            }
            set
            {
                this.ReportPropertyChanging("MASTER_SLAVE_TYPE");
                _MASTER_SLAVE_TYPE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MASTER_SLAVE_TYPE");
            }
        }
        private Nullable<global::System.Int32> _MASTER_SLAVE_TYPE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String MASTER_ID
        {
            get
            {
                return _MASTER_ID;
            }
            set
            {
                this.ReportPropertyChanging("MASTER_ID");
                _MASTER_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MASTER_ID");
            }
        }
        private global::System.String _MASTER_ID;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_SENSOR257", "SENSOR")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Telveria.Ascent.DAL.SENSOR SENSOR
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Telveria.Ascent.DAL.SENSOR>("Telveria.Ascent.DAL.FK_SENSOR257", "SENSOR").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Telveria.Ascent.DAL.SENSOR>("Telveria.Ascent.DAL.FK_SENSOR257", "SENSOR").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Telveria.Ascent.DAL.SENSOR> SENSORReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Telveria.Ascent.DAL.SENSOR>("Telveria.Ascent.DAL.FK_SENSOR257", "SENSOR");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Telveria.Ascent.DAL.SENSOR>("Telveria.Ascent.DAL.FK_SENSOR257", "SENSOR", value);
                }
            }
        }

        #endregion

    }
}
