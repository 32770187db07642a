/*
 * Maps one row of the BIAS_VOLTAGE_TYPE entity to an Entity Framework EntityObject with an integer
 * key, a required name, two required double bounds and a collection of related SENSOR entities.
 * Every scalar setter runs the same steps in order: a partial Changing hook, a change-tracker
 * notification, validation through StructuralObject.SetValidValue, a second notification, then a
 * partial Changed hook. The factory method builds a detached instance by going through those
 * setters. The SENSOR collection is not held in a field but served by the relationship manager, so
 * its contents depend on what has been loaded or attached.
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
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="Telveria.Ascent.DAL", Name="BIAS_VOLTAGE_TYPE")]
    public partial class BIAS_VOLTAGE_TYPE : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new BIAS_VOLTAGE_TYPE object.
        /// </summary>
        /// <param name="bVT_ID">Initial value of the BVT_ID property.</param>
        /// <param name="nAME">Initial value of the NAME property.</param>
        /// <param name="mIN_BIAS">Initial value of the MIN_BIAS property.</param>
        /// <param name="mAX_BIAS">Initial value of the MAX_BIAS property.</param>
        public static BIAS_VOLTAGE_TYPE CreateBIAS_VOLTAGE_TYPE(global::System.Int32 bVT_ID, global::System.String nAME, global::System.Double mIN_BIAS, global::System.Double mAX_BIAS)
        {
            // Each assignment goes through the public setter, so hooks and notifications fire even
            // here; for example CreateBIAS_VOLTAGE_TYPE(1, null, 0.5, 2.0) throws at the NAME
            // assignment because NAME is non-nullable, and no object is returned.
            BIAS_VOLTAGE_TYPE bIAS_VOLTAGE_TYPE = new BIAS_VOLTAGE_TYPE();
            bIAS_VOLTAGE_TYPE.BVT_ID = bVT_ID;
            bIAS_VOLTAGE_TYPE.NAME = nAME;
            bIAS_VOLTAGE_TYPE.MIN_BIAS = mIN_BIAS;
            bIAS_VOLTAGE_TYPE.MAX_BIAS = mAX_BIAS;
            return bIAS_VOLTAGE_TYPE;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 BVT_ID
        {
            get
            {
                return _BVT_ID;
            }
            set
            {
                // The Changing hook runs before any notification, so an implementation in another
                // part of this partial class can inspect or reject the new value while _BVT_ID
                // still holds the old one; if no part implements it, the call does nothing.
                OnBVT_IDChanging(value);
                // BVT_ID is the entity key, and the change tracker notified here does not accept
                // key edits on an entity it already tracks under a permanent key, so assign it
                // before attaching.
                ReportPropertyChanging("BVT_ID");
                _BVT_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BVT_ID");
                OnBVT_IDChanged();
            }
        }
        private global::System.Int32 _BVT_ID;
        partial void OnBVT_IDChanging(global::System.Int32 value);
        partial void OnBVT_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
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
                // Passing false makes NAME required: a null makes SetValidValue throw after
                // ReportPropertyChanging has already fired, so a listener can see a Changing
                // notification with no matching Changed one.
                _NAME = StructuralObject.SetValidValue(value, false);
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
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Double MIN_BIAS
        {
            get
            {
                return _MIN_BIAS;
            }
            set
            {
                OnMIN_BIASChanging(value);
                ReportPropertyChanging("MIN_BIAS");
                // For a double SetValidValue returns its argument as given, and the two bounds are
                // separate fields, so MIN_BIAS = -1.5 and MAX_BIAS = 3.0 are stored exactly as
                // assigned.
                _MIN_BIAS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MIN_BIAS");
                OnMIN_BIASChanged();
            }
        }
        private global::System.Double _MIN_BIAS;
        partial void OnMIN_BIASChanging(global::System.Double value);
        partial void OnMIN_BIASChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Double MAX_BIAS
        {
            get
            {
                return _MAX_BIAS;
            }
            set
            {
                OnMAX_BIASChanging(value);
                ReportPropertyChanging("MAX_BIAS");
                _MAX_BIAS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MAX_BIAS");
                OnMAX_BIASChanged();
            }
        }
        private global::System.Double _MAX_BIAS;
        partial void OnMAX_BIASChanging(global::System.Double value);
        partial void OnMAX_BIASChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "FK_BVT_ID263", "SENSOR")]
        public EntityCollection<SENSOR> SENSOR
        {
            get
            {
                // Each read asks the relationship manager for the collection under the
                // FK_BVT_ID263 relationship and SENSOR role; these strings must match the
                // attribute above and the model, or the lookup fails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SENSOR>("Telveria.Ascent.DAL.FK_BVT_ID263", "SENSOR");
            }
            set
            {
                // A null assignment is ignored, so setting this property to null neither clears
                // nor replaces the related sensors; a non-null collection is passed to
                // InitializeRelatedCollection, as a serializer does when rebuilding the entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SENSOR>("Telveria.Ascent.DAL.FK_BVT_ID263", "SENSOR", value);
                }
            }
        }

        #endregion

    }

}
