/*
 * Defines the REF_UNIT_TYPE entity, keyed by one integer RU_TYPE_CODE, with three optional strings
 * and three one-to-many links to BALANCE_RECORD, ENG_UNIT_TYPE and MLOC_ALARM_ENV. Each scalar
 * setter reports the change before and after storing it through StructuralObject.SetValidValue so
 * the change tracker records edits. Each collection is fetched from the RelationshipManager on
 * every access rather than held in a field. Only DataContract serialization carries the
 * collections, because XmlIgnore and SoapIgnore exclude them from XML and SOAP output.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Telveria.Ascent.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="REF_UNIT_TYPE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class REF_UNIT_TYPE : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new REF_UNIT_TYPE object.
        /// </summary>
        /// <param name="rU_TYPE_CODE">Initial value of the RU_TYPE_CODE property.</param>
        public static REF_UNIT_TYPE CreateREF_UNIT_TYPE(int rU_TYPE_CODE)
        {
            REF_UNIT_TYPE rEF_UNIT_TYPE = new REF_UNIT_TYPE();
            // Sets only the key; NAME, PHYSICS_DESCR and VIRTUAL remain null.
            rEF_UNIT_TYPE.RU_TYPE_CODE = rU_TYPE_CODE;
            return rEF_UNIT_TYPE;
        }

        #endregion

        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int RU_TYPE_CODE
        {
            get
            {
                return _RU_TYPE_CODE;
            }
            set
            {
                this.ReportPropertyChanging("RU_TYPE_CODE");
                // RU_TYPE_CODE alone is the key, so two objects with the same code stand for the
                // same row in a context.
                this._RU_TYPE_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RU_TYPE_CODE");
            }
        }
        private int _RU_TYPE_CODE;
    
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
                this.ReportPropertyChanging("NAME");
                // Nullable string: null is stored rather than rejected.
                this._NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
            }
        }
        private global::System.String _NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String PHYSICS_DESCR
        {
            get
            {
                return _PHYSICS_DESCR;
            }
            set
            {
                this.ReportPropertyChanging("PHYSICS_DESCR");
                // PHYSICS_DESCR is optional, and its text is not checked.
                this._PHYSICS_DESCR = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PHYSICS_DESCR");
            }
        }
        private global::System.String _PHYSICS_DESCR;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String VIRTUAL
        {
            get
            {
                return _VIRTUAL;
            }
            set
            {
                this.ReportPropertyChanging("VIRTUAL");
                // VIRTUAL is a nullable string, not a bool, so callers must compare text values
                // themselves.
                this._VIRTUAL = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VIRTUAL");
            }
        }
        private global::System.String _VIRTUAL;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_RU_BREC43", "BALANCE_RECORD")]
        [DataMemberAttribute()]
        [SoapIgnore()]
        [XmlIgnore()]
        public EntityCollection<BALANCE_RECORD> BALANCE_RECORD
        {
            get
            {
                // Returns the tracked collection of BALANCE_RECORD rows; it may be empty until
                // related rows are loaded, for example by calling Load().
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_RU_BREC43", "BALANCE_RECORD");
            }
            set
            {
                // Null is ignored so the existing collection is kept; a non-null collection is
                // adopted through InitializeRelatedCollection, as happens during deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BALANCE_RECORD>("Telveria.Ascent.DAL.FK_RU_BREC43", "BALANCE_RECORD", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "EU_RU116", "ENG_UNIT_TYPE")]
        [DataMemberAttribute()]
        [SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public EntityCollection<ENG_UNIT_TYPE> ENG_UNIT_TYPE
        {
            get
            {
                // Returns the related ENG_UNIT_TYPE rows through the relationship named in the
                // attribute; the names must match it, or the lookup fails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.EU_RU116", "ENG_UNIT_TYPE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.EU_RU116", "ENG_UNIT_TYPE", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "ENV_RU178", "MLOC_ALARM_ENV")]
        [DataMemberAttribute()]
        [SoapIgnore()]
        [XmlIgnore()]
        public EntityCollection<MLOC_ALARM_ENV> MLOC_ALARM_ENV
        {
            get
            {
                // Returns the related MLOC_ALARM_ENV rows; adding to or removing from this
                // collection changes the relationship in the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MLOC_ALARM_ENV>("Telveria.Ascent.DAL.ENV_RU178", "MLOC_ALARM_ENV");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MLOC_ALARM_ENV>("Telveria.Ascent.DAL.ENV_RU178", "MLOC_ALARM_ENV", value);
                }
            }
        }

        #endregion

    }
}
