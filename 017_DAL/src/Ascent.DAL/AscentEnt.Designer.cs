using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Telveria.Ascent.DAL
{
    #region Balancing
    
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="BALANCE_SENSOR_POSITION")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class BALANCE_SENSOR_POSITION : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new BALANCE_SENSOR_POSITION object.
        /// </summary>
        /// <param name="bALANCE_POSITION_ID">Initial value of the BALANCE_POSITION_ID property.</param>
        public static BALANCE_SENSOR_POSITION CreateBALANCE_SENSOR_POSITION(global::System.Int32 bALANCE_POSITION_ID)
        {
            BALANCE_SENSOR_POSITION balance_sensor_position = new BALANCE_SENSOR_POSITION();
            balance_sensor_position.BALANCE_POSITION_ID = bALANCE_POSITION_ID;
            return balance_sensor_position;
        }

        #endregion
        #region Simple Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 BALANCE_POSITION_ID
        {
            get
            {
                return _BALANCE_POSITION_ID;
            }
            set
            {
                ReportPropertyChanging("BALANCE_POSITION_ID");
                _BALANCE_POSITION_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BALANCE_POSITION_ID");
            }
        }
        private global::System.Int32 _BALANCE_POSITION_ID;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> MERINO_BALANCE_POSITION_ID
        {
            get
            {
                return _MERINO_BALANCE_POSITION_ID;
            }
            set
            {
                ReportPropertyChanging("MERINO_BALANCE_POSITION_ID");
                _MERINO_BALANCE_POSITION_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MERINO_BALANCE_POSITION_ID");
            }
        }
        private global::System.Nullable<global::System.Int32> _MERINO_BALANCE_POSITION_ID;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> MERINO_BALANCE_RECORD_ID
        {
            get
            {
                return _MERINO_BALANCE_RECORD_ID;
            }
            set
            {
                ReportPropertyChanging("MERINO_BALANCE_RECORD_ID");
                _MERINO_BALANCE_RECORD_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MERINO_BALANCE_RECORD_ID");
            }
        }
        private global::System.Nullable<global::System.Int32> _MERINO_BALANCE_RECORD_ID;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> MERINO_SENSOR_ID
        {
            get
            {
                return _MERINO_SENSOR_ID;
            }
            set
            {
                ReportPropertyChanging("MERINO_SENSOR_ID");
                _MERINO_SENSOR_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MERINO_SENSOR_ID");
            }
        }
        private global::System.Nullable<global::System.Int32> _MERINO_SENSOR_ID;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> PHASE
        {
            get
            {
                return _PHASE;
            }
            set
            {
                ReportPropertyChanging("PHASE");
                _PHASE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PHASE");
            }
        }
        private global::System.Nullable<global::System.Double> _PHASE;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> PLANE
        {
            get
            {
                return _PLANE;
            }
            set
            {
                ReportPropertyChanging("PLANE");
                _PLANE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PLANE");
            }
        }
        private global::System.Nullable<global::System.Int32> _PLANE;

        #endregion
    
        #region Navigation Properties
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_BREC_BSENS49", "BALANCE_RECORD")]
        public BALANCE_RECORD BALANCE_RECORD
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_BREC_BSENS49", "BALANCE_RECORD").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_BREC_BSENS49", "BALANCE_RECORD").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BALANCE_RECORD> BALANCE_RECORDReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_BREC_BSENS49", "BALANCE_RECORD");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_BREC_BSENS49", "BALANCE_RECORD", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_SENSOR_BSENS48", "SENSOR")]
        public SENSOR SENSOR
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SENSOR>("Telveria.Ascent.DAL.FK_SENSOR_BSENS48", "SENSOR").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SENSOR>("Telveria.Ascent.DAL.FK_SENSOR_BSENS48", "SENSOR").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SENSOR> SENSORReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SENSOR>("Telveria.Ascent.DAL.FK_SENSOR_BSENS48", "SENSOR");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SENSOR>("Telveria.Ascent.DAL.FK_SENSOR_BSENS48", "SENSOR", value);
                }
            }
        }

        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="BALANCE_WEIGHT")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class BALANCE_WEIGHT : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new BALANCE_WEIGHT object.
        /// </summary>
        /// <param name="bALANCE_WEIGHT_ID">Initial value of the BALANCE_WEIGHT_ID property.</param>
        public static BALANCE_WEIGHT CreateBALANCE_WEIGHT(global::System.Int32 bALANCE_WEIGHT_ID)
        {
            BALANCE_WEIGHT balance_weight = new BALANCE_WEIGHT();
            balance_weight.BALANCE_WEIGHT_ID = bALANCE_WEIGHT_ID;
            return balance_weight;
        }

        #endregion
        #region Simple Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 BALANCE_WEIGHT_ID
        {
            get
            {
                return _BALANCE_WEIGHT_ID;
            }
            set
            {
                ReportPropertyChanging("BALANCE_WEIGHT_ID");
                _BALANCE_WEIGHT_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BALANCE_WEIGHT_ID");
            }
        }
        private global::System.Int32 _BALANCE_WEIGHT_ID;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> MERINO_BALANCE_WEIGHT_ID
        {
            get
            {
                return _MERINO_BALANCE_WEIGHT_ID;
            }
            set
            {
                ReportPropertyChanging("MERINO_BALANCE_WEIGHT_ID");
                _MERINO_BALANCE_WEIGHT_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MERINO_BALANCE_WEIGHT_ID");
            }
        }
        private global::System.Nullable<global::System.Int32> _MERINO_BALANCE_WEIGHT_ID;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> MERINO_BALANCE_RECORD_ID
        {
            get
            {
                return _MERINO_BALANCE_RECORD_ID;
            }
            set
            {
                ReportPropertyChanging("MERINO_BALANCE_RECORD_ID");
                _MERINO_BALANCE_RECORD_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MERINO_BALANCE_RECORD_ID");
            }
        }
        private global::System.Nullable<global::System.Int32> _MERINO_BALANCE_RECORD_ID;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> X_ORDER
        {
            get
            {
                return _X_ORDER;
            }
            set
            {
                ReportPropertyChanging("X_ORDER");
                _X_ORDER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("X_ORDER");
            }
        }
        private global::System.Nullable<global::System.Int32> _X_ORDER;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> PLANE
        {
            get
            {
                return _PLANE;
            }
            set
            {
                ReportPropertyChanging("PLANE");
                _PLANE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PLANE");
            }
        }
        private global::System.Nullable<global::System.Int32> _PLANE;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> MAGNITUDE
        {
            get
            {
                return _MAGNITUDE;
            }
            set
            {
                ReportPropertyChanging("MAGNITUDE");
                _MAGNITUDE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MAGNITUDE");
            }
        }
        private global::System.Nullable<global::System.Double> _MAGNITUDE;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> PHASE
        {
            get
            {
                return _PHASE;
            }
            set
            {
                ReportPropertyChanging("PHASE");
                _PHASE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PHASE");
            }
        }
        private global::System.Nullable<global::System.Double> _PHASE;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String DRILLED
        {
            get
            {
                return _DRILLED;
            }
            set
            {
                ReportPropertyChanging("DRILLED");
                _DRILLED = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DRILLED");
            }
        }
        private global::System.String _DRILLED;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String WEIGHT_REMOVAL
        {
            get
            {
                return _WEIGHT_REMOVAL;
            }
            set
            {
                ReportPropertyChanging("WEIGHT_REMOVAL");
                _WEIGHT_REMOVAL = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WEIGHT_REMOVAL");
            }
        }
        private global::System.String _WEIGHT_REMOVAL;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> SUGGESTED_MAGNITUDE
        {
            get
            {
                return _SUGGESTED_MAGNITUDE;
            }
            set
            {
                ReportPropertyChanging("SUGGESTED_MAGNITUDE");
                _SUGGESTED_MAGNITUDE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SUGGESTED_MAGNITUDE");
            }
        }
        private global::System.Nullable<global::System.Double> _SUGGESTED_MAGNITUDE;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> SUGGESTED_PHASE
        {
            get
            {
                return _SUGGESTED_PHASE;
            }
            set
            {
                ReportPropertyChanging("SUGGESTED_PHASE");
                _SUGGESTED_PHASE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SUGGESTED_PHASE");
            }
        }
        private global::System.Nullable<global::System.Double> _SUGGESTED_PHASE;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> MATCH_ID
        {
            get
            {
                return _MATCH_ID;
            }
            set
            {
                ReportPropertyChanging("MATCH_ID");
                _MATCH_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MATCH_ID");
            }
        }
        private global::System.Nullable<global::System.Int32> _MATCH_ID;

        #endregion
    
        #region Navigation Properties
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_BREC_BWEIGHT51", "BALANCE_RECORD")]
        public BALANCE_RECORD BALANCE_RECORD
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_BREC_BWEIGHT51", "BALANCE_RECORD").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_BREC_BWEIGHT51", "BALANCE_RECORD").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BALANCE_RECORD> BALANCE_RECORDReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_BREC_BWEIGHT51", "BALANCE_RECORD");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_BREC_BWEIGHT51", "BALANCE_RECORD", value);
                }
            }
        }

        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="BALANCE_WEIGHT_POSITION")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class BALANCE_WEIGHT_POSITION : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new BALANCE_WEIGHT_POSITION object.
        /// </summary>
        /// <param name="bALANCE_POSITION_ID">Initial value of the BALANCE_POSITION_ID property.</param>
        public static BALANCE_WEIGHT_POSITION CreateBALANCE_WEIGHT_POSITION(global::System.Int32 bALANCE_POSITION_ID)
        {
            BALANCE_WEIGHT_POSITION balance_weight_position = new BALANCE_WEIGHT_POSITION();
            balance_weight_position.BALANCE_POSITION_ID = bALANCE_POSITION_ID;
            return balance_weight_position;
        }

        #endregion
        #region Simple Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 BALANCE_POSITION_ID
        {
            get
            {
                return _BALANCE_POSITION_ID;
            }
            set
            {
                ReportPropertyChanging("BALANCE_POSITION_ID");
                _BALANCE_POSITION_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BALANCE_POSITION_ID");
            }
        }
        private global::System.Int32 _BALANCE_POSITION_ID;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> MERINO_BALANCE_POSITION_ID
        {
            get
            {
                return _MERINO_BALANCE_POSITION_ID;
            }
            set
            {
                ReportPropertyChanging("MERINO_BALANCE_POSITION_ID");
                _MERINO_BALANCE_POSITION_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MERINO_BALANCE_POSITION_ID");
            }
        }
        private global::System.Nullable<global::System.Int32> _MERINO_BALANCE_POSITION_ID;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> MERINO_BALANCE_RECORD_ID
        {
            get
            {
                return _MERINO_BALANCE_RECORD_ID;
            }
            set
            {
                ReportPropertyChanging("MERINO_BALANCE_RECORD_ID");
                _MERINO_BALANCE_RECORD_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MERINO_BALANCE_RECORD_ID");
            }
        }
        private global::System.Nullable<global::System.Int32> _MERINO_BALANCE_RECORD_ID;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> PLANE
        {
            get
            {
                return _PLANE;
            }
            set
            {
                ReportPropertyChanging("PLANE");
                _PLANE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PLANE");
            }
        }
        private global::System.Nullable<global::System.Int32> _PLANE;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> LAYOUT
        {
            get
            {
                return _LAYOUT;
            }
            set
            {
                ReportPropertyChanging("LAYOUT");
                _LAYOUT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LAYOUT");
            }
        }
        private global::System.Nullable<global::System.Int32> _LAYOUT;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> LAYOUT_DATA
        {
            get
            {
                return _LAYOUT_DATA;
            }
            set
            {
                ReportPropertyChanging("LAYOUT_DATA");
                _LAYOUT_DATA = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LAYOUT_DATA");
            }
        }
        private global::System.Nullable<global::System.Double> _LAYOUT_DATA;

        #endregion
    
        #region Navigation Properties
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_BREC_BWPOS56", "BALANCE_RECORD")]
        public BALANCE_RECORD BALANCE_RECORD
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_BREC_BWPOS56", "BALANCE_RECORD").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_BREC_BWPOS56", "BALANCE_RECORD").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BALANCE_RECORD> BALANCE_RECORDReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_BREC_BWPOS56", "BALANCE_RECORD");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_BREC_BWPOS56", "BALANCE_RECORD", value);
                }
            }
        }

        #endregion
    }

    #endregion

    #region Belts
    
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="BELT")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class BELT : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new BELT object.
        /// </summary>
        /// <param name="bELT_DB_SITE">Initial value of the BELT_DB_SITE property.</param>
        /// <param name="bELT_DB_ID">Initial value of the BELT_DB_ID property.</param>
        /// <param name="bELT_ID">Initial value of the BELT_ID property.</param>
        public static BELT CreateBELT(global::System.Int32 bELT_DB_SITE, global::System.Int32 bELT_DB_ID, global::System.Int32 bELT_ID)
        {
            BELT belt = new BELT();
            belt.BELT_DB_SITE = bELT_DB_SITE;
            belt.BELT_DB_ID = bELT_DB_ID;
            belt.BELT_ID = bELT_ID;
            return belt;
        }

        #endregion
        #region Simple Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 BELT_DB_SITE
        {
            get
            {
                return _BELT_DB_SITE;
            }
            set
            {
                ReportPropertyChanging("BELT_DB_SITE");
                _BELT_DB_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BELT_DB_SITE");
            }
        }
        private global::System.Int32 _BELT_DB_SITE;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 BELT_DB_ID
        {
            get
            {
                return _BELT_DB_ID;
            }
            set
            {
                ReportPropertyChanging("BELT_DB_ID");
                _BELT_DB_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BELT_DB_ID");
            }
        }
        private global::System.Int32 _BELT_DB_ID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 BELT_ID
        {
            get
            {
                return _BELT_ID;
            }
            set
            {
                ReportPropertyChanging("BELT_ID");
                _BELT_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BELT_ID");
            }
        }
        private global::System.Int32 _BELT_ID;
        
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
                ReportPropertyChanging("NAME");
                _NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME");
            }
        }
        private global::System.String _NAME;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> NUM_TEETH_OR_CHAINS
        {
            get
            {
                return _NUM_TEETH_OR_CHAINS;
            }
            set
            {
                ReportPropertyChanging("NUM_TEETH_OR_CHAINS");
                _NUM_TEETH_OR_CHAINS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NUM_TEETH_OR_CHAINS");
            }
        }
        private global::System.Nullable<global::System.Int32> _NUM_TEETH_OR_CHAINS;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> DRIVE_TO_DRIVEN_RATIO
        {
            get
            {
                return _DRIVE_TO_DRIVEN_RATIO;
            }
            set
            {
                ReportPropertyChanging("DRIVE_TO_DRIVEN_RATIO");
                _DRIVE_TO_DRIVEN_RATIO = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DRIVE_TO_DRIVEN_RATIO");
            }
        }
        private global::System.Nullable<global::System.Double> _DRIVE_TO_DRIVEN_RATIO;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> DRIVE_TO_BELT_RATIO
        {
            get
            {
                return _DRIVE_TO_BELT_RATIO;
            }
            set
            {
                ReportPropertyChanging("DRIVE_TO_BELT_RATIO");
                _DRIVE_TO_BELT_RATIO = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DRIVE_TO_BELT_RATIO");
            }
        }
        private global::System.Nullable<global::System.Double> _DRIVE_TO_BELT_RATIO;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> BELT_AXIS_ID
        {
            get
            {
                return _BELT_AXIS_ID;
            }
            set
            {
                ReportPropertyChanging("BELT_AXIS_ID");
                _BELT_AXIS_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BELT_AXIS_ID");
            }
        }
        private global::System.Nullable<global::System.Int32> _BELT_AXIS_ID;

        #endregion
    
        #region Navigation Properties
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "BELT_SDB58", "SITE_DATABASE")]
        public SITE_DATABASE SITE_DATABASE
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.BELT_SDB58", "SITE_DATABASE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.BELT_SDB58", "SITE_DATABASE").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SITE_DATABASE> SITE_DATABASEReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.BELT_SDB58", "SITE_DATABASE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.BELT_SDB58", "SITE_DATABASE", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "du_belt95", "DIAG_UNIT")]
        public EntityCollection<DIAG_UNIT> DIAG_UNIT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DIAG_UNIT>("Telveria.Ascent.DAL.du_belt95", "DIAG_UNIT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DIAG_UNIT>("Telveria.Ascent.DAL.du_belt95", "DIAG_UNIT", value);
                }
            }
        }

        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="BELT_AXIS")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class BELT_AXIS : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new BELT_AXIS object.
        /// </summary>
        /// <param name="bELT_AXIS_ID">Initial value of the BELT_AXIS_ID property.</param>
        public static BELT_AXIS CreateBELT_AXIS(global::System.Int32 bELT_AXIS_ID)
        {
            BELT_AXIS belt_axis = new BELT_AXIS();
            belt_axis.BELT_AXIS_ID = bELT_AXIS_ID;
            return belt_axis;
        }

        #endregion
        #region Simple Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 BELT_AXIS_ID
        {
            get
            {
                return _BELT_AXIS_ID;
            }
            set
            {
                ReportPropertyChanging("BELT_AXIS_ID");
                _BELT_AXIS_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BELT_AXIS_ID");
            }
        }
        private global::System.Int32 _BELT_AXIS_ID;
        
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
                ReportPropertyChanging("NAME");
                _NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME");
            }
        }
        private global::System.String _NAME;

        #endregion
    }

    #endregion
}
