namespace Telveria.Ascent.DAL
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityType(NamespaceName="Telveria.Ascent.DAL", Name="WINDOW_TYPE")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public class WINDOW_TYPE : EntityObject
    {
        public static WINDOW_TYPE CreateWINDOW_TYPE(int wIN_DB_SITE, int wIN_DB_ID, int wIN_TYPE_CODE)
        {
            return new WINDOW_TYPE { WIN_DB_SITE = wIN_DB_SITE, WIN_DB_ID = wIN_DB_ID, WIN_TYPE_CODE = wIN_TYPE_CODE };
        }
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int WIN_DB_SITE
        {
            get
            {
                return this._WIN_DB_SITE;
            }
            set
            {
                this.ReportPropertyChanging("WIN_DB_SITE");
                this._WIN_DB_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WIN_DB_SITE");
            }
        }
        private int _WIN_DB_SITE;
        private int _WIN_DB_ID;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int WIN_DB_ID
        {
            get
            {
                return this._WIN_DB_ID;
            }
            set
            {
                this.ReportPropertyChanging("WIN_DB_ID");
                this._WIN_DB_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WIN_DB_ID");
            }
        }
        private int _WIN_TYPE_CODE;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int WIN_TYPE_CODE
        {
            get
            {
                return this._WIN_TYPE_CODE;
            }
            set
            {
                this.ReportPropertyChanging("WIN_TYPE_CODE");
                this._WIN_TYPE_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WIN_TYPE_CODE");
            }
        }
        private string _NAME;
        [EdmScalarProperty()]
        [DataMember()]
        public string NAME
        {
            get
            {
                return this._NAME;
            }
            set
            {
                this.ReportPropertyChanging("NAME");
                this._NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
            }
        }
        private Nullable<double> _PF_MULTIPLIER;
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<double> PF_MULTIPLIER
        {
            get
            {
                return this._PF_MULTIPLIER;
            }
            set
            {
                this.ReportPropertyChanging("PF_MULTIPLIER");
                this._PF_MULTIPLIER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PF_MULTIPLIER");
            }
        }
    
        #region Navigation Properties
    
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "FK_WIN_SITE_DB298", "SITE_DATABASE")]
        public SITE_DATABASE SITE_DATABASE
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_WIN_SITE_DB298", "SITE_DATABASE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_WIN_SITE_DB298", "SITE_DATABASE").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<SITE_DATABASE> SITE_DATABASEReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_WIN_SITE_DB298", "SITE_DATABASE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.FK_WIN_SITE_DB298", "SITE_DATABASE", value);
                }
            }
        }

        #endregion

    }

    [EdmEntityType(NamespaceName="Telveria.Ascent.DAL", Name="WOHV_CRITERIA")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public class WOHV_CRITERIA : EntityObject
    {
        public static WOHV_CRITERIA CreateWOHV_CRITERIA(int wOHV_CRITERIA_ID)
        {
            return new WOHV_CRITERIA { WOHV_CRITERIA_ID = wOHV_CRITERIA_ID };
        }
        private int _WOHV_CRITERIA_ID;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int WOHV_CRITERIA_ID
        {
            get
            {
                return this._WOHV_CRITERIA_ID;
            }
            set
            {
                this.ReportPropertyChanging("WOHV_CRITERIA_ID");
                this._WOHV_CRITERIA_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WOHV_CRITERIA_ID");
            }
        }
        private string _DESCRIPTION;
        [EdmScalarProperty()]
        [DataMember()]
        public string DESCRIPTION
        {
            get
            {
                return this._DESCRIPTION;
            }
            set
            {
                this.ReportPropertyChanging("DESCRIPTION");
                this._DESCRIPTION = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DESCRIPTION");
            }
        }
        private Nullable<double> _TRIGGER_LEVEL;
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<double> TRIGGER_LEVEL
        {
            get
            {
                return this._TRIGGER_LEVEL;
            }
            set
            {
                this.ReportPropertyChanging("TRIGGER_LEVEL");
                this._TRIGGER_LEVEL = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TRIGGER_LEVEL");
            }
        }
    
        #region Navigation Properties
    
        /// <summary>
        /// The value of this property is a collection of <see cref="Telveria.Ascent.DAL.SCHEDULE_ENTRY"/> objects related to a <see cref="Telveria.Ascent.DAL.WOHV_CRITERIA"/> object.  The value of this collection  is loaded when the <see cref="Telveria.Ascent.DAL.WOHV_CRITERIA"/> object is retrieved by 
        /// a query that includes the <i>SCHEDULE_ENTRY</i> object in its Include <see cref="System.Collections.Generic.List{T}"/> or by an explicit load operation.
        /// To detect changes in this collection use the <see cref="System.Data.Objects.ObjectContext.ObjectStateManager"/> <see cref="System.Data.Objects.ObjectStateManager.GetObjectStateEntry(object)"/> method to get an <see cref="System.Data.Objects.ObjectStateEntry"/> and the <see cref="System.Data.Objects.ObjectStateEntry.RelationshipManager"/> <see cref="System.Data.Objects.ObjectStateEntry.GetRelatedEnd(string)"/> method to get a <see cref="System.Data.Relationship.RelatedEnd"/> 
        /// related to the <see cref="Telveria.Ascent.DAL.SCHEDULE_ENTRY"/> navigation property of the <see cref="Telveria.Ascent.DAL.WOHV_CRITERIA"/> object.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "WOHV_CRITERIA254", "SCHEDULE_ENTRY")]
        public EntityCollection<SCHEDULE_ENTRY> SCHEDULE_ENTRY
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.WOHV_CRITERIA254", "SCHEDULE_ENTRY");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.WOHV_CRITERIA254", "SCHEDULE_ENTRY", value);
                }
            }
        }

        #endregion

    }
}
