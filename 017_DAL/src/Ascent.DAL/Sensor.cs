/*
 * Maps one row of the SENSOR entity set of the Telveria.Ascent.DAL model to an Entity Framework
 * EntityObject, keyed by the three integers SENSOR_SITE, SENSOR_DB and SENSOR_ID. Every scalar
 * setter follows the same path: it reports the change to the change tracker, stores the value
 * through StructuralObject.SetValidValue, then reports that the change is done. The navigation
 * properties keep no fields of their own. Each one asks the RelationshipManager for the related
 * end named by an association string and a role string, so those strings must match the model
 * exactly. CreateSENSOR returns a detached instance with only the key set.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Telveria.Ascent.DAL
{
    /// <summary>
    /// IsReference=true makes the data contract serializer write object references instead of
    /// copies, so a sensor and related entities that point back to it can be serialized without
    /// looping. EdmEntityType binds the class to the SENSOR type in the model, and its namespace
    /// and name must match that type.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Telveria.Ascent.DAL", Name="SENSOR")]
    public class SENSOR : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SENSOR object.
        /// </summary>
        /// <param name="sENSOR_SITE">Initial value of SENSOR_SITE.</param>
        /// <param name="sENSOR_DB">Initial value of SENSOR_DB.</param>
        /// <param name="sENSOR_ID">Initial value of SENSOR_ID.</param>
        public static SENSOR CreateSENSOR(int sENSOR_SITE, int sENSOR_DB, int sENSOR_ID)
        {
            // The new object is not attached to any context, so until it is added the property
            // setters below only raise events. Only the three key parts are set here:
            // CreateSENSOR(1, 2, 3) yields key (1, 2, 3) with every nullable scalar left null and
            // every navigation property empty.
            SENSOR sENSOR = new SENSOR();
            sENSOR.SENSOR_SITE = sENSOR_SITE;
            sENSOR.SENSOR_DB = sENSOR_DB;
            sENSOR.SENSOR_ID = sENSOR_ID;
            return sENSOR;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// This is the first of three key parts. The entity key is the combination of SENSOR_SITE,
        /// SENSOR_DB and SENSOR_ID, so two sensors may share one or two of these values but not all
        /// three. Once a context tracks the object in a state other than Added, the tracker refuses
        /// changes to key properties, so set them before attaching.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int SENSOR_SITE
        {
            get
            {
                return _SENSOR_SITE;
            }
            set
            {
                // Changing must come before the field is written so the tracker can record the
                // original value, and Changed afterwards marks the property modified. The same
                // pair wraps every setter in this class and must stay in this order.
                this.ReportPropertyChanging("SENSOR_SITE");
                // SetValidValue returns a non-nullable int unchanged, so no range check happens
                // here and any int, including zero or a negative value, is accepted.
                _SENSOR_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SENSOR_SITE");
            }
        }
        private int _SENSOR_SITE;
    
        /// <summary>
        /// This is the second key part; see SENSOR_SITE for how the three parts combine.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int SENSOR_DB
        {
            get
            {
                return _SENSOR_DB;
            }
            set
            {
                this.ReportPropertyChanging("SENSOR_DB");
                _SENSOR_DB = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SENSOR_DB");
            }
        }
        private int _SENSOR_DB;
    
        /// <summary>
        /// This is the third key part, set together with the other two by CreateSENSOR.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int SENSOR_ID
        {
            get
            {
                return _SENSOR_ID;
            }
            set
            {
                this.ReportPropertyChanging("SENSOR_ID");
                _SENSOR_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SENSOR_ID");
            }
        }
        private int _SENSOR_ID;
    
        /// <summary>
        /// The value is stored only as a nullable integer. This class has no navigation property to
        /// the SENSOR_TYPE entity, so nothing here checks that the value matches a SENSOR_TYPE1
        /// key, and null means no value was stored.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<int> SENSOR_TYPE
        {
            get
            {
                return _SENSOR_TYPE;
            }
            set
            {
                this.ReportPropertyChanging("SENSOR_TYPE");
                _SENSOR_TYPE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SENSOR_TYPE");
            }
        }
        private Nullable<int> _SENSOR_TYPE;
    
        [EdmScalarProperty()]
        [DataMember()]
        public string NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                this.ReportPropertyChanging("NAME");
                // Passing true tells SetValidValue the column is nullable, so null is stored
                // without a ConstraintException, whereas false would make a null throw. No length
                // or content check is made.
                _NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
            }
        }
        private string _NAME;
    
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<double> SENSITIVITY
        {
            get
            {
                return _SENSITIVITY;
            }
            set
            {
                this.ReportPropertyChanging("SENSITIVITY");
                // Nullable doubles pass through SetValidValue unchanged, so null, NaN and
                // infinities are all stored as given.
                _SENSITIVITY = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SENSITIVITY");
            }
        }
        private Nullable<double> _SENSITIVITY;
    
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<double> DC_OFFSET
        {
            get
            {
                return _DC_OFFSET;
            }
            set
            {
                this.ReportPropertyChanging("DC_OFFSET");
                _DC_OFFSET = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DC_OFFSET");
            }
        }
        private Nullable<double> _DC_OFFSET;
    
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<double> VOLTAGE_RANGE
        {
            get
            {
                return _VOLTAGE_RANGE;
            }
            set
            {
                this.ReportPropertyChanging("VOLTAGE_RANGE");
                _VOLTAGE_RANGE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VOLTAGE_RANGE");
            }
        }
        private Nullable<double> _VOLTAGE_RANGE;
    
        [EdmScalarProperty()]
        [DataMember()]
        public string AC_COUPLED
        {
            get
            {
                return _AC_COUPLED;
            }
            set
            {
                this.ReportPropertyChanging("AC_COUPLED");
                // This and the other string-typed settings below are stored as free text. No
                // conversion to a boolean or a number happens in this class, so readers of the
                // property must interpret the content themselves.
                _AC_COUPLED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AC_COUPLED");
            }
        }
        private string _AC_COUPLED;
    
        [EdmScalarProperty()]
        [DataMember()]
        public string FOUR_TWENTY_MA
        {
            get
            {
                return _FOUR_TWENTY_MA;
            }
            set
            {
                this.ReportPropertyChanging("FOUR_TWENTY_MA");
                _FOUR_TWENTY_MA = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOUR_TWENTY_MA");
            }
        }
        private string _FOUR_TWENTY_MA;
    
        [EdmScalarProperty()]
        [DataMember()]
        public string SENSOR_OPC
        {
            get
            {
                return _SENSOR_OPC;
            }
            set
            {
                this.ReportPropertyChanging("SENSOR_OPC");
                _SENSOR_OPC = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SENSOR_OPC");
            }
        }
        private string _SENSOR_OPC;
    
        [EdmScalarProperty()]
        [DataMember()]
        public string SENSOR_SDI
        {
            get
            {
                return _SENSOR_SDI;
            }
            set
            {
                this.ReportPropertyChanging("SENSOR_SDI");
                _SENSOR_SDI = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SENSOR_SDI");
            }
        }
        private string _SENSOR_SDI;
    
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<int> SETTLING_TIME
        {
            get
            {
                return _SETTLING_TIME;
            }
            set
            {
                this.ReportPropertyChanging("SETTLING_TIME");
                // This is a nullable int with no range check, so negative values and null are
                // accepted as given.
                _SETTLING_TIME = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SETTLING_TIME");
            }
        }
        private Nullable<int> _SETTLING_TIME;
    
        [EdmScalarProperty()]
        [DataMember()]
        public string DRIVE_CURRENT
        {
            get
            {
                return _DRIVE_CURRENT;
            }
            set
            {
                this.ReportPropertyChanging("DRIVE_CURRENT");
                _DRIVE_CURRENT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DRIVE_CURRENT");
            }
        }
        private string _DRIVE_CURRENT;
    
        [EdmScalarProperty()]
        [DataMember()]
        public string USE_AUTO_SETTLING
        {
            get
            {
                return _USE_AUTO_SETTLING;
            }
            set
            {
                this.ReportPropertyChanging("USE_AUTO_SETTLING");
                _USE_AUTO_SETTLING = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("USE_AUTO_SETTLING");
            }
        }
        private string _USE_AUTO_SETTLING;
    
        [EdmScalarProperty()]
        [DataMember()]
        public string READ_ONLY
        {
            get
            {
                return _READ_ONLY;
            }
            set
            {
                this.ReportPropertyChanging("READ_ONLY");
                _READ_ONLY = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("READ_ONLY");
            }
        }
        private string _READ_ONLY;
    
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<int> SUPPORTED_DEVICE_TYPES
        {
            get
            {
                return _SUPPORTED_DEVICE_TYPES;
            }
            set
            {
                this.ReportPropertyChanging("SUPPORTED_DEVICE_TYPES");
                // The value is held as a single nullable integer exactly as supplied, with no
                // check of its value.
                _SUPPORTED_DEVICE_TYPES = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SUPPORTED_DEVICE_TYPES");
            }
        }
        private Nullable<int> _SUPPORTED_DEVICE_TYPES;
    
        [EdmScalarProperty()]
        [DataMember()]
        public string UNIT_FAMILY
        {
            get
            {
                return _UNIT_FAMILY;
            }
            set
            {
                this.ReportPropertyChanging("UNIT_FAMILY");
                _UNIT_FAMILY = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UNIT_FAMILY");
            }
        }
        private string _UNIT_FAMILY;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep this collection out of XML and SOAP serialization, while
        /// DataMember keeps it in data contract serialization, where IsReference on the class
        /// handles the back references. The first string names the association and the second names
        /// the role of the related end.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "FK_SENSOR_BSENS48", "BALANCE_SENSOR_POSITION")]
        public EntityCollection<BALANCE_SENSOR_POSITION> BALANCE_SENSOR_POSITION
        {
            get
            {
                // The getter returns the collection the RelationshipManager holds for the
                // FK_SENSOR_BSENS48 association, so adding or removing items on it changes the
                // tracked relationship. Whether the collection already holds rows depends on the
                // context's loading settings and on calls to Load.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BALANCE_SENSOR_POSITION>("Telveria.Ascent.DAL.FK_SENSOR_BSENS48", "BALANCE_SENSOR_POSITION");
            }
            set
            {
                // A null assignment is ignored, so this setter can never clear or null out the
                // collection. A non-null value is handed to InitializeRelatedCollection to become
                // this end's collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BALANCE_SENSOR_POSITION>("Telveria.Ascent.DAL.FK_SENSOR_BSENS48", "BALANCE_SENSOR_POSITION", value);
                }
            }
        }
    
        /// <summary>
        /// This is the single-valued end of FK_BVT_ID263: unlike the collections, a sensor has at
        /// most one BIAS_VOLTAGE_TYPE here.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "FK_BVT_ID263", "BIAS_VOLTAGE_TYPE")]
        public BIAS_VOLTAGE_TYPE BIAS_VOLTAGE_TYPE
        {
            get
            {
                // The getter returns the Value of the EntityReference, which is null both when no
                // related entity exists and when it has not been loaded. Use
                // BIAS_VOLTAGE_TYPEReference to tell these cases apart with IsLoaded, or to call
                // Load.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BIAS_VOLTAGE_TYPE>("Telveria.Ascent.DAL.FK_BVT_ID263", "BIAS_VOLTAGE_TYPE").Value;
            }
            // Writing Value sets the relationship in the context, and assigning null removes the
            // current link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BIAS_VOLTAGE_TYPE>("Telveria.Ascent.DAL.FK_BVT_ID263", "BIAS_VOLTAGE_TYPE").Value = value;
            }
        }
        /// <summary>
        /// This exposes the EntityReference itself for loading and inspection, and Browsable(false)
        /// hides it from property grids and designers. It is a DataMember so the reference travels
        /// with data contract serialization.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BIAS_VOLTAGE_TYPE> BIAS_VOLTAGE_TYPEReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BIAS_VOLTAGE_TYPE>("Telveria.Ascent.DAL.FK_BVT_ID263", "BIAS_VOLTAGE_TYPE");
            }
            set
            {
                // As with the collections, a null assignment is ignored, and a non-null reference
                // is installed through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BIAS_VOLTAGE_TYPE>("Telveria.Ascent.DAL.FK_BVT_ID263", "BIAS_VOLTAGE_TYPE", value);
                }
            }
        }
    
        /// <summary>
        /// This is the single related ENG_UNIT_TYPE through SENSOR_EU262. Its getter, setter and
        /// Reference companion behave like those of BIAS_VOLTAGE_TYPE.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "SENSOR_EU262", "ENG_UNIT_TYPE")]
        public ENG_UNIT_TYPE ENG_UNIT_TYPE
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.SENSOR_EU262", "ENG_UNIT_TYPE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.SENSOR_EU262", "ENG_UNIT_TYPE").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ENG_UNIT_TYPE> ENG_UNIT_TYPEReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.SENSOR_EU262", "ENG_UNIT_TYPE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.SENSOR_EU262", "ENG_UNIT_TYPE", value);
                }
            }
        }
    
        /// <summary>
        /// This is the collection of MODBUS_VB rows on the FK_SENSOR257 association, with the same
        /// getter and null-ignoring setter rules as BALANCE_SENSOR_POSITION.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "FK_SENSOR257", "MODBUS_VB")]
        public EntityCollection<MODBUS_VB> MODBUS_VB
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MODBUS_VB>("Telveria.Ascent.DAL.FK_SENSOR257", "MODBUS_VB");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MODBUS_VB>("Telveria.Ascent.DAL.FK_SENSOR257", "MODBUS_VB", value);
                }
            }
        }
    
        /// <summary>
        /// This is the collection end of FK_SENSOR206. The getter returns the live collection, and
        /// a null assignment leaves it unchanged.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "FK_SENSOR206", "ONLINE_CHANNEL")]
        public EntityCollection<ONLINE_CHANNEL> ONLINE_CHANNEL
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ONLINE_CHANNEL>("Telveria.Ascent.DAL.FK_SENSOR206", "ONLINE_CHANNEL");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ONLINE_CHANNEL>("Telveria.Ascent.DAL.FK_SENSOR206", "ONLINE_CHANNEL", value);
                }
            }
        }
    
        /// <summary>
        /// This is the collection end of SENSOR251, following the same pattern as the other
        /// collections.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "SENSOR251", "SCHEDULE_ENTRY")]
        public EntityCollection<SCHEDULE_ENTRY> SCHEDULE_ENTRY
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.SENSOR251", "SCHEDULE_ENTRY");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.SENSOR251", "SCHEDULE_ENTRY", value);
                }
            }
        }
    
        /// <summary>
        /// This is the collection end of VB_SENSOR288, the last relationship on SENSOR. Adding a
        /// relationship means adding both a property like these and an association in the model
        /// whose names match its strings.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "VB_SENSOR288", "VB")]
        public EntityCollection<VB> VB
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<VB>("Telveria.Ascent.DAL.VB_SENSOR288", "VB");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<VB>("Telveria.Ascent.DAL.VB_SENSOR288", "VB", value);
                }
            }
        }

        #endregion

    }
}
