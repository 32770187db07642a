using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Telveria.Ascent.DAL
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="ONLINE_CHANNEL")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ONLINE_CHANNEL : EntityObject
    {
        /// <summary>
        /// Create a new ONLINE_CHANNEL object.
        /// </summary>
        /// <param name="oNLINE_CHANNEL_ID">Initial value of the ONLINE_CHANNEL_ID property.</param>
        public static ONLINE_CHANNEL CreateONLINE_CHANNEL(global::System.Int32 oNLINE_CHANNEL_ID)
        {
            ONLINE_CHANNEL oNLINE_CHANNEL = new ONLINE_CHANNEL();
            oNLINE_CHANNEL.ONLINE_CHANNEL_ID = oNLINE_CHANNEL_ID;
            return oNLINE_CHANNEL;
        }

        private global::System.Int32 _ONLINE_CHANNEL_ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ONLINE_CHANNEL_ID
        {
            get
            {
                return _ONLINE_CHANNEL_ID;
            }
            set
            {
                this.OnONLINE_CHANNEL_IDChanging(value);
                this.ReportPropertyChanging("ONLINE_CHANNEL_ID");
                _ONLINE_CHANNEL_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ONLINE_CHANNEL_ID");
                this.OnONLINE_CHANNEL_IDChanged();
            }
        }
        #region Changed Handling
        partial void OnONLINE_CHANNEL_IDChanging(global::System.Int32 value);
        partial void OnONLINE_CHANNEL_IDChanged();
        #endregion 
        private global::System.Nullable<global::System.Int32> _CHANNEL_NUMBER;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> CHANNEL_NUMBER
        {
            get
            {
                return _CHANNEL_NUMBER;
            }
            set
            {
                this.OnCHANNEL_NUMBERChanging(value);
                this.ReportPropertyChanging("CHANNEL_NUMBER");
                _CHANNEL_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CHANNEL_NUMBER");
                this.OnCHANNEL_NUMBERChanged();
            }
        }
        #region Changed Handling
        partial void OnCHANNEL_NUMBERChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnCHANNEL_NUMBERChanged();
        #endregion 
        private global::System.String _DESCRIPTION;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String DESCRIPTION
        {
            get
            {
                return _DESCRIPTION;
            }
            set
            {
                this.OnDESCRIPTIONChanging(value);
                this.ReportPropertyChanging("DESCRIPTION");
                _DESCRIPTION = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DESCRIPTION");
                this.OnDESCRIPTIONChanged();
            }
        }
        #region Changed Handling
        partial void OnDESCRIPTIONChanging(global::System.String value);
        partial void OnDESCRIPTIONChanged();
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "FK_ONLINE_CHANNEL164", "MEAS_LOCATION")]
        public EntityCollection<MEAS_LOCATION> MEAS_LOCATION
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MEAS_LOCATION>("Telveria.Ascent.DAL.FK_ONLINE_CHANNEL164", "MEAS_LOCATION");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MEAS_LOCATION>("Telveria.Ascent.DAL.FK_ONLINE_CHANNEL164", "MEAS_LOCATION", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "FK_SENSOR206", "SENSOR")]
        public SENSOR SENSOR
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SENSOR>("Telveria.Ascent.DAL.FK_SENSOR206", "SENSOR").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SENSOR>("Telveria.Ascent.DAL.FK_SENSOR206", "SENSOR").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SENSOR> SENSORReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SENSOR>("Telveria.Ascent.DAL.FK_SENSOR206", "SENSOR");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SENSOR>("Telveria.Ascent.DAL.FK_SENSOR206", "SENSOR", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "FK_VB205", "VB")]
        public VB VB
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.FK_VB205", "VB").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.FK_VB205", "VB").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.FK_VB205", "VB");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<VB>("Telveria.Ascent.DAL.FK_VB205", "VB", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="ONLINE_LOG")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ONLINE_LOG : EntityObject
    {
        /// <summary>
        /// Create a new ONLINE_LOG object.
        /// </summary>
        /// <param name="oL_ID">Initial value of the OL_ID property.</param>
        /// <param name="mEAS_LOC_SITE">Initial value of the MEAS_LOC_SITE property.</param>
        /// <param name="mEAS_LOC_ID">Initial value of the MEAS_LOC_ID property.</param>
        /// <param name="oRDERING_SEQ">Initial value of the ORDERING_SEQ property.</param>
        /// <param name="gMT_EVENT">Initial value of the GMT_EVENT property.</param>
        public static ONLINE_LOG CreateONLINE_LOG(global::System.Int32 oL_ID, global::System.Int32 mEAS_LOC_SITE, global::System.Int32 mEAS_LOC_ID, global::System.Int32 oRDERING_SEQ, global::System.String gMT_EVENT)
        {
            ONLINE_LOG oNLINE_LOG = new ONLINE_LOG();
            oNLINE_LOG.OL_ID = oL_ID;
            oNLINE_LOG.MEAS_LOC_SITE = mEAS_LOC_SITE;
            oNLINE_LOG.MEAS_LOC_ID = mEAS_LOC_ID;
            oNLINE_LOG.ORDERING_SEQ = oRDERING_SEQ;
            oNLINE_LOG.GMT_EVENT = gMT_EVENT;
            return oNLINE_LOG;
        }

        private global::System.Int32 _OL_ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 OL_ID
        {
            get
            {
                return _OL_ID;
            }
            set
            {
                this.OnOL_IDChanging(value);
                this.ReportPropertyChanging("OL_ID");
                _OL_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OL_ID");
                this.OnOL_IDChanged();
            }
        }
        #region Changed Handling
        partial void OnOL_IDChanging(global::System.Int32 value);
        partial void OnOL_IDChanged();
        #endregion 
        private global::System.Int32 _MEAS_LOC_SITE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 MEAS_LOC_SITE
        {
            get
            {
                return _MEAS_LOC_SITE;
            }
            set
            {
                this.OnMEAS_LOC_SITEChanging(value);
                this.ReportPropertyChanging("MEAS_LOC_SITE");
                _MEAS_LOC_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_SITE");
                this.OnMEAS_LOC_SITEChanged();
            }
        }
        #region Changed Handling
        partial void OnMEAS_LOC_SITEChanging(global::System.Int32 value);
        partial void OnMEAS_LOC_SITEChanged();
        #endregion 
        private global::System.Int32 _MEAS_LOC_ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 MEAS_LOC_ID
        {
            get
            {
                return _MEAS_LOC_ID;
            }
            set
            {
                this.OnMEAS_LOC_IDChanging(value);
                this.ReportPropertyChanging("MEAS_LOC_ID");
                _MEAS_LOC_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_ID");
                this.OnMEAS_LOC_IDChanged();
            }
        }
        #region Changed Handling
        partial void OnMEAS_LOC_IDChanging(global::System.Int32 value);
        partial void OnMEAS_LOC_IDChanged();
        #endregion 
        private global::System.Int32 _ORDERING_SEQ;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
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
                _ORDERING_SEQ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ORDERING_SEQ");
                this.OnORDERING_SEQChanged();
            }
        }
        #region Changed Handling
        partial void OnORDERING_SEQChanging(global::System.Int32 value);
        partial void OnORDERING_SEQChanged();
        #endregion 
        private global::System.String _GMT_EVENT;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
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
                _GMT_EVENT = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("GMT_EVENT");
                this.OnGMT_EVENTChanged();
            }
        }
        #region Changed Handling
        partial void OnGMT_EVENTChanging(global::System.String value);
        partial void OnGMT_EVENTChanged();
        #endregion 
        private global::System.String _COLLECTION_STATUS;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String COLLECTION_STATUS
        {
            get
            {
                return _COLLECTION_STATUS;
            }
            set
            {
                this.OnCOLLECTION_STATUSChanging(value);
                this.ReportPropertyChanging("COLLECTION_STATUS");
                _COLLECTION_STATUS = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("COLLECTION_STATUS");
                this.OnCOLLECTION_STATUSChanged();
            }
        }
        #region Changed Handling
        partial void OnCOLLECTION_STATUSChanging(global::System.String value);
        partial void OnCOLLECTION_STATUSChanged();
        #endregion 
        private global::System.String _EVENT_STATUS;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String EVENT_STATUS
        {
            get
            {
                return _EVENT_STATUS;
            }
            set
            {
                this.OnEVENT_STATUSChanging(value);
                this.ReportPropertyChanging("EVENT_STATUS");
                _EVENT_STATUS = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("EVENT_STATUS");
                this.OnEVENT_STATUSChanged();
            }
        }
        #region Changed Handling
        partial void OnEVENT_STATUSChanging(global::System.String value);
        partial void OnEVENT_STATUSChanged();
        #endregion 
        private global::System.String _MESSAGE_TEXT;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String MESSAGE_TEXT
        {
            get
            {
                return _MESSAGE_TEXT;
            }
            set
            {
                this.OnMESSAGE_TEXTChanging(value);
                this.ReportPropertyChanging("MESSAGE_TEXT");
                _MESSAGE_TEXT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MESSAGE_TEXT");
                this.OnMESSAGE_TEXTChanged();
            }
        }
        #region Changed Handling
        partial void OnMESSAGE_TEXTChanging(global::System.String value);
        partial void OnMESSAGE_TEXTChanged();
        #endregion 
        private global::System.String _MEAS_DESCRIPTION;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String MEAS_DESCRIPTION
        {
            get
            {
                return _MEAS_DESCRIPTION;
            }
            set
            {
                this.OnMEAS_DESCRIPTIONChanging(value);
                this.ReportPropertyChanging("MEAS_DESCRIPTION");
                _MEAS_DESCRIPTION = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MEAS_DESCRIPTION");
                this.OnMEAS_DESCRIPTIONChanged();
            }
        }
        #region Changed Handling
        partial void OnMEAS_DESCRIPTIONChanging(global::System.String value);
        partial void OnMEAS_DESCRIPTIONChanged();
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="ONLINE_MEAS_DUE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ONLINE_MEAS_DUE : EntityObject
    {
        /// <summary>
        /// Create a new ONLINE_MEAS_DUE object.
        /// </summary>
        /// <param name="oMD_ID">Initial value of the OMD_ID property.</param>
        /// <param name="mEAS_LOC_SITE">Initial value of the MEAS_LOC_SITE property.</param>
        /// <param name="mEAS_LOC_ID">Initial value of the MEAS_LOC_ID property.</param>
        /// <param name="oRDERING_SEQ">Initial value of the ORDERING_SEQ property.</param>
        /// <param name="mEAS_DUE">Initial value of the MEAS_DUE property.</param>
        public static ONLINE_MEAS_DUE CreateONLINE_MEAS_DUE(global::System.Int32 oMD_ID, global::System.Int32 mEAS_LOC_SITE, global::System.Int32 mEAS_LOC_ID, global::System.Int32 oRDERING_SEQ, global::System.String mEAS_DUE)
        {
            ONLINE_MEAS_DUE oNLINE_MEAS_DUE = new ONLINE_MEAS_DUE();
            oNLINE_MEAS_DUE.OMD_ID = oMD_ID;
            oNLINE_MEAS_DUE.MEAS_LOC_SITE = mEAS_LOC_SITE;
            oNLINE_MEAS_DUE.MEAS_LOC_ID = mEAS_LOC_ID;
            oNLINE_MEAS_DUE.ORDERING_SEQ = oRDERING_SEQ;
            oNLINE_MEAS_DUE.MEAS_DUE = mEAS_DUE;
            return oNLINE_MEAS_DUE;
        }

        private global::System.Int32 _OMD_ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 OMD_ID
        {
            get
            {
                return _OMD_ID;
            }
            set
            {
                this.OnOMD_IDChanging(value);
                this.ReportPropertyChanging("OMD_ID");
                _OMD_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OMD_ID");
                this.OnOMD_IDChanged();
            }
        }
        #region Changed Handling
        partial void OnOMD_IDChanging(global::System.Int32 value);
        partial void OnOMD_IDChanged();
        #endregion 
        private global::System.Int32 _MEAS_LOC_SITE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 MEAS_LOC_SITE
        {
            get
            {
                return _MEAS_LOC_SITE;
            }
            set
            {
                this.OnMEAS_LOC_SITEChanging(value);
                this.ReportPropertyChanging("MEAS_LOC_SITE");
                _MEAS_LOC_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_SITE");
                this.OnMEAS_LOC_SITEChanged();
            }
        }
        #region Changed Handling
        partial void OnMEAS_LOC_SITEChanging(global::System.Int32 value);
        partial void OnMEAS_LOC_SITEChanged();
        #endregion 
        private global::System.Int32 _MEAS_LOC_ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 MEAS_LOC_ID
        {
            get
            {
                return _MEAS_LOC_ID;
            }
            set
            {
                this.OnMEAS_LOC_IDChanging(value);
                this.ReportPropertyChanging("MEAS_LOC_ID");
                _MEAS_LOC_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_ID");
                this.OnMEAS_LOC_IDChanged();
            }
        }
        #region Changed Handling
        partial void OnMEAS_LOC_IDChanging(global::System.Int32 value);
        partial void OnMEAS_LOC_IDChanged();
        #endregion 
        private global::System.Int32 _ORDERING_SEQ;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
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
                _ORDERING_SEQ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ORDERING_SEQ");
                this.OnORDERING_SEQChanged();
            }
        }
        #region Changed Handling
        partial void OnORDERING_SEQChanging(global::System.Int32 value);
        partial void OnORDERING_SEQChanged();
        #endregion 
        private global::System.String _MEAS_DUE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String MEAS_DUE
        {
            get
            {
                return _MEAS_DUE;
            }
            set
            {
                this.OnMEAS_DUEChanging(value);
                this.ReportPropertyChanging("MEAS_DUE");
                _MEAS_DUE = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("MEAS_DUE");
                this.OnMEAS_DUEChanged();
            }
        }
        #region Changed Handling
        partial void OnMEAS_DUEChanging(global::System.String value);
        partial void OnMEAS_DUEChanged();
        #endregion 
        private global::System.Nullable<global::System.Int32> _TRIGGERED_BY;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> TRIGGERED_BY
        {
            get
            {
                return _TRIGGERED_BY;
            }
            set
            {
                this.OnTRIGGERED_BYChanging(value);
                this.ReportPropertyChanging("TRIGGERED_BY");
                _TRIGGERED_BY = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TRIGGERED_BY");
                this.OnTRIGGERED_BYChanged();
            }
        }
        #region Changed Handling
        partial void OnTRIGGERED_BYChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnTRIGGERED_BYChanged();
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="ONLINE_RELAY")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ONLINE_RELAY : EntityObject
    {
        /// <summary>
        /// Create a new ONLINE_RELAY object.
        /// </summary>
        /// <param name="oNLINE_RELAY_ID">Initial value of the ONLINE_RELAY_ID property.</param>
        public static ONLINE_RELAY CreateONLINE_RELAY(global::System.Int32 oNLINE_RELAY_ID)
        {
            ONLINE_RELAY oNLINE_RELAY = new ONLINE_RELAY();
            oNLINE_RELAY.ONLINE_RELAY_ID = oNLINE_RELAY_ID;
            return oNLINE_RELAY;
        }

        private global::System.Int32 _ONLINE_RELAY_ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ONLINE_RELAY_ID
        {
            get
            {
                return _ONLINE_RELAY_ID;
            }
            set
            {
                this.OnONLINE_RELAY_IDChanging(value);
                this.ReportPropertyChanging("ONLINE_RELAY_ID");
                _ONLINE_RELAY_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ONLINE_RELAY_ID");
                this.OnONLINE_RELAY_IDChanged();
            }
        }
        #region Changed Handling
        partial void OnONLINE_RELAY_IDChanging(global::System.Int32 value);
        partial void OnONLINE_RELAY_IDChanged();
        #endregion 
        private global::System.Nullable<global::System.Int16> _RELAY_NUMBER;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> RELAY_NUMBER
        {
            get
            {
                return _RELAY_NUMBER;
            }
            set
            {
                this.OnRELAY_NUMBERChanging(value);
                this.ReportPropertyChanging("RELAY_NUMBER");
                _RELAY_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RELAY_NUMBER");
                this.OnRELAY_NUMBERChanged();
            }
        }
        #region Changed Handling
        partial void OnRELAY_NUMBERChanging(global::System.Nullable<global::System.Int16> value);
        partial void OnRELAY_NUMBERChanged();
        #endregion 
        private global::System.String _DESCRIPTION;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String DESCRIPTION
        {
            get
            {
                return _DESCRIPTION;
            }
            set
            {
                this.OnDESCRIPTIONChanging(value);
                this.ReportPropertyChanging("DESCRIPTION");
                _DESCRIPTION = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DESCRIPTION");
                this.OnDESCRIPTIONChanged();
            }
        }
        #region Changed Handling
        partial void OnDESCRIPTIONChanging(global::System.String value);
        partial void OnDESCRIPTIONChanged();
        #endregion 
        private global::System.Nullable<global::System.Int16> _LED_SET;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> LED_SET
        {
            get
            {
                return _LED_SET;
            }
            set
            {
                this.OnLED_SETChanging(value);
                this.ReportPropertyChanging("LED_SET");
                _LED_SET = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LED_SET");
                this.OnLED_SETChanged();
            }
        }
        #region Changed Handling
        partial void OnLED_SETChanging(global::System.Nullable<global::System.Int16> value);
        partial void OnLED_SETChanged();
        #endregion 
        private global::System.Nullable<global::System.Int32> _AL_SEVERITY_RANK;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> AL_SEVERITY_RANK
        {
            get
            {
                return _AL_SEVERITY_RANK;
            }
            set
            {
                this.OnAL_SEVERITY_RANKChanging(value);
                this.ReportPropertyChanging("AL_SEVERITY_RANK");
                _AL_SEVERITY_RANK = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AL_SEVERITY_RANK");
                this.OnAL_SEVERITY_RANKChanged();
            }
        }
        #region Changed Handling
        partial void OnAL_SEVERITY_RANKChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnAL_SEVERITY_RANKChanged();
        #endregion 
        private global::System.Nullable<global::System.Int32> _AL_SEVERITY_RANK2;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> AL_SEVERITY_RANK2
        {
            get
            {
                return _AL_SEVERITY_RANK2;
            }
            set
            {
                this.OnAL_SEVERITY_RANK2Changing(value);
                this.ReportPropertyChanging("AL_SEVERITY_RANK2");
                _AL_SEVERITY_RANK2 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AL_SEVERITY_RANK2");
                this.OnAL_SEVERITY_RANK2Changed();
            }
        }
        #region Changed Handling
        partial void OnAL_SEVERITY_RANK2Changing(global::System.Nullable<global::System.Int32> value);
        partial void OnAL_SEVERITY_RANK2Changed();
        #endregion 
        private global::System.Nullable<global::System.Int32> _AL_SEVERITY_RANK3;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> AL_SEVERITY_RANK3
        {
            get
            {
                return _AL_SEVERITY_RANK3;
            }
            set
            {
                this.OnAL_SEVERITY_RANK3Changing(value);
                this.ReportPropertyChanging("AL_SEVERITY_RANK3");
                _AL_SEVERITY_RANK3 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AL_SEVERITY_RANK3");
                this.OnAL_SEVERITY_RANK3Changed();
            }
        }
        #region Changed Handling
        partial void OnAL_SEVERITY_RANK3Changing(global::System.Nullable<global::System.Int32> value);
        partial void OnAL_SEVERITY_RANK3Changed();
        #endregion 
        private global::System.Nullable<global::System.Int32> _ACTIVATION_MODE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ACTIVATION_MODE
        {
            get
            {
                return _ACTIVATION_MODE;
            }
            set
            {
                this.OnACTIVATION_MODEChanging(value);
                this.ReportPropertyChanging("ACTIVATION_MODE");
                _ACTIVATION_MODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ACTIVATION_MODE");
                this.OnACTIVATION_MODEChanged();
            }
        }
        #region Changed Handling
        partial void OnACTIVATION_MODEChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnACTIVATION_MODEChanged();
        #endregion 
        private global::System.Nullable<global::System.Int32> _DELAY_SECS;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> DELAY_SECS
        {
            get
            {
                return _DELAY_SECS;
            }
            set
            {
                this.OnDELAY_SECSChanging(value);
                this.ReportPropertyChanging("DELAY_SECS");
                _DELAY_SECS = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DELAY_SECS");
                this.OnDELAY_SECSChanged();
            }
        }
        #region Changed Handling
        partial void OnDELAY_SECSChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnDELAY_SECSChanged();
        #endregion 
        private global::System.String _ENABLED;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ENABLED
        {
            get
            {
                return _ENABLED;
            }
            set
            {
                this.OnENABLEDChanging(value);
                this.ReportPropertyChanging("ENABLED");
                _ENABLED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ENABLED");
                this.OnENABLEDChanged();
            }
        }
        #region Changed Handling
        partial void OnENABLEDChanging(global::System.String value);
        partial void OnENABLEDChanged();
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "FK_VB208", "VB")]
        public VB VB
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.FK_VB208", "VB").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.FK_VB208", "VB").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.FK_VB208", "VB");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<VB>("Telveria.Ascent.DAL.FK_VB208", "VB", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="ONLINE_TACH")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ONLINE_TACH : EntityObject
    {
        /// <summary>
        /// Create a new ONLINE_TACH object.
        /// </summary>
        /// <param name="oNLINE_TACH_ID">Initial value of the ONLINE_TACH_ID property.</param>
        public static ONLINE_TACH CreateONLINE_TACH(global::System.Int32 oNLINE_TACH_ID)
        {
            ONLINE_TACH oNLINE_TACH = new ONLINE_TACH();
            oNLINE_TACH.ONLINE_TACH_ID = oNLINE_TACH_ID;
            return oNLINE_TACH;
        }

        private global::System.Int32 _ONLINE_TACH_ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ONLINE_TACH_ID
        {
            get
            {
                return _ONLINE_TACH_ID;
            }
            set
            {
                this.OnONLINE_TACH_IDChanging(value);
                this.ReportPropertyChanging("ONLINE_TACH_ID");
                _ONLINE_TACH_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ONLINE_TACH_ID");
                this.OnONLINE_TACH_IDChanged();
            }
        }
        #region Changed Handling
        partial void OnONLINE_TACH_IDChanging(global::System.Int32 value);
        partial void OnONLINE_TACH_IDChanged();
        #endregion 
        private global::System.Nullable<global::System.Int32> _TACH_NUMBER;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> TACH_NUMBER
        {
            get
            {
                return _TACH_NUMBER;
            }
            set
            {
                this.OnTACH_NUMBERChanging(value);
                this.ReportPropertyChanging("TACH_NUMBER");
                _TACH_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TACH_NUMBER");
                this.OnTACH_NUMBERChanged();
            }
        }
        #region Changed Handling
        partial void OnTACH_NUMBERChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnTACH_NUMBERChanged();
        #endregion 
        private global::System.String _DESCRIPTION;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String DESCRIPTION
        {
            get
            {
                return _DESCRIPTION;
            }
            set
            {
                this.OnDESCRIPTIONChanging(value);
                this.ReportPropertyChanging("DESCRIPTION");
                _DESCRIPTION = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DESCRIPTION");
                this.OnDESCRIPTIONChanged();
            }
        }
        #region Changed Handling
        partial void OnDESCRIPTIONChanging(global::System.String value);
        partial void OnDESCRIPTIONChanged();
        #endregion 
        private global::System.Nullable<global::System.Double> _PULSES_PER_REV;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> PULSES_PER_REV
        {
            get
            {
                return _PULSES_PER_REV;
            }
            set
            {
                this.OnPULSES_PER_REVChanging(value);
                this.ReportPropertyChanging("PULSES_PER_REV");
                _PULSES_PER_REV = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PULSES_PER_REV");
                this.OnPULSES_PER_REVChanged();
            }
        }
        #region Changed Handling
        partial void OnPULSES_PER_REVChanging(global::System.Nullable<global::System.Double> value);
        partial void OnPULSES_PER_REVChanged();
        #endregion 
        private global::System.String _KEY_PHASOR_MODE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String KEY_PHASOR_MODE
        {
            get
            {
                return _KEY_PHASOR_MODE;
            }
            set
            {
                this.OnKEY_PHASOR_MODEChanging(value);
                this.ReportPropertyChanging("KEY_PHASOR_MODE");
                _KEY_PHASOR_MODE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("KEY_PHASOR_MODE");
                this.OnKEY_PHASOR_MODEChanged();
            }
        }
        #region Changed Handling
        partial void OnKEY_PHASOR_MODEChanging(global::System.String value);
        partial void OnKEY_PHASOR_MODEChanged();
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "FK_VB210", "VB")]
        public VB VB
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.FK_VB210", "VB").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.FK_VB210", "VB").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.FK_VB210", "VB");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<VB>("Telveria.Ascent.DAL.FK_VB210", "VB", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
    
    
}
