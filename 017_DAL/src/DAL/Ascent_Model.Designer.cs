using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Telveria.Ascent.DAL
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="ALARM_GEN")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ALARM_GEN : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ALARM_GEN object.
        /// </summary>
        /// <param name="aG_ID">Initial value of the AG_ID property.</param>
        /// <param name="uSE_HISTORY">Initial value of the USE_HISTORY property.</param>
        /// <param name="uSE_FAMILY">Initial value of the USE_FAMILY property.</param>
        public static ALARM_GEN CreateALARM_GEN(int aG_ID, global::System.String uSE_HISTORY, global::System.String uSE_FAMILY)
        {
            ALARM_GEN aLARM_GEN = new ALARM_GEN();
            aLARM_GEN.AG_ID = aG_ID;
            aLARM_GEN.USE_HISTORY = uSE_HISTORY;
            aLARM_GEN.USE_FAMILY = uSE_FAMILY;
            return aLARM_GEN;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int AG_ID
        {
            get
            {
                return _AG_ID;
            }
            set
            {
                this.ReportPropertyChanging("AG_ID");
                _AG_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AG_ID");
            }
        }
        private int _AG_ID;

    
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
                this.ReportPropertyChanging("DESCRIPTION");
                _DESCRIPTION = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DESCRIPTION");
            }
        }
        private global::System.String _DESCRIPTION;

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> EU_DB_SITE
        {
            get
            {
                return _EU_DB_SITE;
            }
            set
            {
                this.ReportPropertyChanging("EU_DB_SITE");
                _EU_DB_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EU_DB_SITE");
            }
        }
        private Nullable<global::System.Int32> _EU_DB_SITE;

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> EU_DB_ID
        {
            get
            {
                return _EU_DB_ID;
            }
            set
            {
                this.ReportPropertyChanging("EU_DB_ID");
                _EU_DB_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EU_DB_ID");
            }
        }
        private Nullable<global::System.Int32> _EU_DB_ID;

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> EU_TYPE_CODE
        {
            get
            {
                return _EU_TYPE_CODE;
            }
            set
            {
                this.ReportPropertyChanging("EU_TYPE_CODE");
                _EU_TYPE_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EU_TYPE_CODE");
            }
        }
        private Nullable<global::System.Int32> _EU_TYPE_CODE;

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PST_SC_DB_SITE
        {
            get
            {
                return _PST_SC_DB_SITE;
            }
            set
            {
                this.ReportPropertyChanging("PST_SC_DB_SITE");
                _PST_SC_DB_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PST_SC_DB_SITE");
            }
        }
        private Nullable<global::System.Int32> _PST_SC_DB_SITE;

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PST_SC_DB_ID
        {
            get
            {
                return _PST_SC_DB_ID;
            }
            set
            {
                this.ReportPropertyChanging("PST_SC_DB_ID");
                _PST_SC_DB_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PST_SC_DB_ID");
            }
        }
        private Nullable<global::System.Int32> _PST_SC_DB_ID;

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PST_SC_TYPE_CODE
        {
            get
            {
                return _PST_SC_TYPE_CODE;
            }
            set
            {
                this.ReportPropertyChanging("PST_SC_TYPE_CODE");
                _PST_SC_TYPE_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PST_SC_TYPE_CODE");
            }
        }
        private Nullable<global::System.Int32> _PST_SC_TYPE_CODE;

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ISPOWER
        {
            get
            {
                return _ISPOWER;
            }
            set
            {
                this.ReportPropertyChanging("ISPOWER");
                _ISPOWER = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ISPOWER");
            }
        }
        private global::System.String _ISPOWER;

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String FOR_ENV
        {
            get
            {
                return _FOR_ENV;
            }
            set
            {
                this.ReportPropertyChanging("FOR_ENV");
                _FOR_ENV = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FOR_ENV");
            }
        }
        private global::System.String _FOR_ENV;

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String USE_HISTORY
        {
            get
            {
                return _USE_HISTORY;
            }
            set
            {
                this.ReportPropertyChanging("USE_HISTORY");
                _USE_HISTORY = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("USE_HISTORY");
            }
        }
        private global::System.String _USE_HISTORY;

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String PEAK_NOT_MEAN
        {
            get
            {
                return _PEAK_NOT_MEAN;
            }
            set
            {
                this.ReportPropertyChanging("PEAK_NOT_MEAN");
                _PEAK_NOT_MEAN = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PEAK_NOT_MEAN");
            }
        }
        private global::System.String _PEAK_NOT_MEAN;

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String USE_FAMILY
        {
            get
            {
                return _USE_FAMILY;
            }
            set
            {
                this.ReportPropertyChanging("USE_FAMILY");
                _USE_FAMILY = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("USE_FAMILY");
            }
        }
        private global::System.String _USE_FAMILY;

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String USE_BASELINES_ONLY
        {
            get
            {
                return _USE_BASELINES_ONLY;
            }
            set
            {
                this.ReportPropertyChanging("USE_BASELINES_ONLY");
                _USE_BASELINES_ONLY = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("USE_BASELINES_ONLY");
            }
        }
        private global::System.String _USE_BASELINES_ONLY;

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> HISTORY_MAX
        {
            get
            {
                return _HISTORY_MAX;
            }
            set
            {
                this.ReportPropertyChanging("HISTORY_MAX");
                _HISTORY_MAX = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("HISTORY_MAX");
            }
        }
        private Nullable<global::System.Int32> _HISTORY_MAX;

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String HISTORY_TOBASELINE
        {
            get
            {
                return _HISTORY_TOBASELINE;
            }
            set
            {
                this.ReportPropertyChanging("HISTORY_TOBASELINE");
                _HISTORY_TOBASELINE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("HISTORY_TOBASELINE");
            }
        }
        private global::System.String _HISTORY_TOBASELINE;

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String FAMILY_GROUPBYAXIS
        {
            get
            {
                return _FAMILY_GROUPBYAXIS;
            }
            set
            {
                this.ReportPropertyChanging("FAMILY_GROUPBYAXIS");
                _FAMILY_GROUPBYAXIS = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FAMILY_GROUPBYAXIS");
            }
        }
        private global::System.String _FAMILY_GROUPBYAXIS;

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String FAMILY_GROUPBYPOINT
        {
            get
            {
                return _FAMILY_GROUPBYPOINT;
            }
            set
            {
                this.ReportPropertyChanging("FAMILY_GROUPBYPOINT");
                _FAMILY_GROUPBYPOINT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FAMILY_GROUPBYPOINT");
            }
        }
        private global::System.String _FAMILY_GROUPBYPOINT;

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> GROUPBYRPM
        {
            get
            {
                return _GROUPBYRPM;
            }
            set
            {
                this.ReportPropertyChanging("GROUPBYRPM");
                _GROUPBYRPM = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("GROUPBYRPM");
            }
        }
        private Nullable<global::System.Int32> _GROUPBYRPM;

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MIN_STAT_COUNT
        {
            get
            {
                return _MIN_STAT_COUNT;
            }
            set
            {
                this.ReportPropertyChanging("MIN_STAT_COUNT");
                _MIN_STAT_COUNT = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MIN_STAT_COUNT");
            }
        }
        private Nullable<global::System.Int32> _MIN_STAT_COUNT;

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> WARN_STAT_COUNT
        {
            get
            {
                return _WARN_STAT_COUNT;
            }
            set
            {
                this.ReportPropertyChanging("WARN_STAT_COUNT");
                _WARN_STAT_COUNT = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WARN_STAT_COUNT");
            }
        }
        private Nullable<global::System.Int32> _WARN_STAT_COUNT;

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> MAD_SD_FACTOR
        {
            get
            {
                return _MAD_SD_FACTOR;
            }
            set
            {
                this.ReportPropertyChanging("MAD_SD_FACTOR");
                _MAD_SD_FACTOR = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAD_SD_FACTOR");
            }
        }
        private Nullable<global::System.Double> _MAD_SD_FACTOR;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_AB_AG3", "ALARM_BAND")]
        public EntityCollection<ALARM_BAND> ALARM_BAND
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ALARM_BAND>("Telveria.Ascent.DAL.FK_AB_AG3", "ALARM_BAND");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ALARM_BAND>("Telveria.Ascent.DAL.FK_AB_AG3", "ALARM_BAND", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "ALARM_GEN175", "MLOC_ALARM_ENV")]
        public EntityCollection<MLOC_ALARM_ENV> MLOC_ALARM_ENV
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MLOC_ALARM_ENV>("Telveria.Ascent.DAL.ALARM_GEN175", "MLOC_ALARM_ENV");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MLOC_ALARM_ENV>("Telveria.Ascent.DAL.ALARM_GEN175", "MLOC_ALARM_ENV", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "ALARM_GEN196", "NUM_DATA_ALARM")]
        public EntityCollection<NUM_DATA_ALARM> NUM_DATA_ALARM
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<NUM_DATA_ALARM>("Telveria.Ascent.DAL.ALARM_GEN196", "NUM_DATA_ALARM");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<NUM_DATA_ALARM>("Telveria.Ascent.DAL.ALARM_GEN196", "NUM_DATA_ALARM", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_AGT_AG24", "ALARM_GEN_THRESH")]
        public EntityCollection<ALARM_GEN_THRESH> ALARM_GEN_THRESH
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ALARM_GEN_THRESH>("Telveria.Ascent.DAL.FK_AGT_AG24", "ALARM_GEN_THRESH");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ALARM_GEN_THRESH>("Telveria.Ascent.DAL.FK_AGT_AG24", "ALARM_GEN_THRESH", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="ALARM_GEN_THRESH")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ALARM_GEN_THRESH : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ALARM_GEN_THRESH object.
        /// </summary>
        /// <param name="aG_THRESH_ID">Initial value of the AG_THRESH_ID property.</param>
        public static ALARM_GEN_THRESH CreateALARM_GEN_THRESH(int aG_THRESH_ID)
        {
            ALARM_GEN_THRESH aLARM_GEN_THRESH = new ALARM_GEN_THRESH();
            aLARM_GEN_THRESH.AG_THRESH_ID = aG_THRESH_ID;
            return aLARM_GEN_THRESH;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int AG_THRESH_ID
        {
            get
            {
                return _AG_THRESH_ID;
            }
            set
            {
                ReportPropertyChanging("AG_THRESH_ID");
                _AG_THRESH_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AG_THRESH_ID");
            }
        }
        private int _AG_THRESH_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> THRESH_PERCENT
        {
            get
            {
                return _THRESH_PERCENT;
            }
            set
            {
                ReportPropertyChanging("THRESH_PERCENT");
                _THRESH_PERCENT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("THRESH_PERCENT");
            }
        }
        private Nullable<global::System.Double> _THRESH_PERCENT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> THRESH_SD_MULT
        {
            get
            {
                return _THRESH_SD_MULT;
            }
            set
            {
                ReportPropertyChanging("THRESH_SD_MULT");
                _THRESH_SD_MULT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("THRESH_SD_MULT");
            }
        }
        private Nullable<global::System.Double> _THRESH_SD_MULT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String SD_NMINUS1
        {
            get
            {
                return _SD_NMINUS1;
            }
            set
            {
                ReportPropertyChanging("SD_NMINUS1");
                _SD_NMINUS1 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SD_NMINUS1");
            }
        }
        private global::System.String _SD_NMINUS1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> THRESH_MIN_ABS
        {
            get
            {
                return _THRESH_MIN_ABS;
            }
            set
            {
                ReportPropertyChanging("THRESH_MIN_ABS");
                _THRESH_MIN_ABS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("THRESH_MIN_ABS");
            }
        }
        private Nullable<global::System.Double> _THRESH_MIN_ABS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> THRESH_MIN_REL
        {
            get
            {
                return _THRESH_MIN_REL;
            }
            set
            {
                ReportPropertyChanging("THRESH_MIN_REL");
                _THRESH_MIN_REL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("THRESH_MIN_REL");
            }
        }
        private Nullable<global::System.Double> _THRESH_MIN_REL;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> THRESH_MAX_ABS
        {
            get
            {
                return _THRESH_MAX_ABS;
            }
            set
            {
                ReportPropertyChanging("THRESH_MAX_ABS");
                _THRESH_MAX_ABS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("THRESH_MAX_ABS");
            }
        }
        private Nullable<global::System.Double> _THRESH_MAX_ABS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> THRESH_MAX_REL
        {
            get
            {
                return _THRESH_MAX_REL;
            }
            set
            {
                ReportPropertyChanging("THRESH_MAX_REL");
                _THRESH_MAX_REL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("THRESH_MAX_REL");
            }
        }
        private Nullable<global::System.Double> _THRESH_MAX_REL;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> ENV_WIDTH_HZ
        {
            get
            {
                return _ENV_WIDTH_HZ;
            }
            set
            {
                ReportPropertyChanging("ENV_WIDTH_HZ");
                _ENV_WIDTH_HZ = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ENV_WIDTH_HZ");
            }
        }
        private Nullable<global::System.Double> _ENV_WIDTH_HZ;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> ENV_WIDTH_PERCENT
        {
            get
            {
                return _ENV_WIDTH_PERCENT;
            }
            set
            {
                ReportPropertyChanging("ENV_WIDTH_PERCENT");
                _ENV_WIDTH_PERCENT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ENV_WIDTH_PERCENT");
            }
        }
        private Nullable<global::System.Double> _ENV_WIDTH_PERCENT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ENV_WIDTH_LINES
        {
            get
            {
                return _ENV_WIDTH_LINES;
            }
            set
            {
                ReportPropertyChanging("ENV_WIDTH_LINES");
                _ENV_WIDTH_LINES = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ENV_WIDTH_LINES");
            }
        }
        private Nullable<global::System.Int32> _ENV_WIDTH_LINES;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ENV_START_LINES
        {
            get
            {
                return _ENV_START_LINES;
            }
            set
            {
                ReportPropertyChanging("ENV_START_LINES");
                _ENV_START_LINES = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ENV_START_LINES");
            }
        }
        private Nullable<global::System.Int32> _ENV_START_LINES;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_AGT_AG24", "ALARM_GEN")]
        public ALARM_GEN ALARM_GEN
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ALARM_GEN>("Telveria.Ascent.DAL.FK_AGT_AG24", "ALARM_GEN").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ALARM_GEN>("Telveria.Ascent.DAL.FK_AGT_AG24", "ALARM_GEN").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ALARM_GEN> ALARM_GENReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ALARM_GEN>("Telveria.Ascent.DAL.FK_AGT_AG24", "ALARM_GEN");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ALARM_GEN>("Telveria.Ascent.DAL.FK_AGT_AG24", "ALARM_GEN", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "AlarmType25", "ALARM_TYPE")]
        public ALARM_TYPE ALARM_TYPE
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ALARM_TYPE>("Telveria.Ascent.DAL.AlarmType25", "ALARM_TYPE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ALARM_TYPE>("Telveria.Ascent.DAL.AlarmType25", "ALARM_TYPE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ALARM_TYPE> ALARM_TYPEReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ALARM_TYPE>("Telveria.Ascent.DAL.AlarmType25", "ALARM_TYPE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ALARM_TYPE>("Telveria.Ascent.DAL.AlarmType25", "ALARM_TYPE", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="ALARM_SEVERITY")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ALARM_SEVERITY : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ALARM_SEVERITY object.
        /// </summary>
        /// <param name="aL_SEVERITY_RANK">Initial value of the AL_SEVERITY_RANK property.</param>
        public static ALARM_SEVERITY CreateALARM_SEVERITY(short aL_SEVERITY_RANK)
        {
            ALARM_SEVERITY aLARM_SEVERITY = new ALARM_SEVERITY();
            aLARM_SEVERITY.AL_SEVERITY_RANK = aL_SEVERITY_RANK;
            return aLARM_SEVERITY;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public short AL_SEVERITY_RANK
        {
            get
            {
                return _AL_SEVERITY_RANK;
            }
            set
            {
                ReportPropertyChanging("AL_SEVERITY_RANK");
                _AL_SEVERITY_RANK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AL_SEVERITY_RANK");
            }
        }
        private short _AL_SEVERITY_RANK;
    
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
