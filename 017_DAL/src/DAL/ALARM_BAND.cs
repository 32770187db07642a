/*
 * Defines the Entity Framework ObjectContext entity for an alarm band row, keyed on AB_ID alone,
 * with scalar columns and links to related rows. Each scalar setter follows one pattern: report
 * the coming change to the tracker, then validate and store into a private backing field, then
 * report completion. This lets an attached ObjectContext record original values and mark the
 * column modified. Navigation properties keep no fields of their own; they route through the
 * RelationshipManager using namespace-qualified relationship names, so this class and the
 * ALARM_BAND_CHECKED and ALARM_BAND_OUTLIER entities each see one shared association per name.
 * CreateALARM_BAND fills every non-nullable column and leaves the nullable ones null.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Telveria.Ascent.DAL
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="ALARM_BAND")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class ALARM_BAND : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ALARM_BAND object.
        /// </summary>
        /// <param name="aB_ID">Initial value of the AB_ID property.</param>
        /// <param name="mEAS_LOC_SITE">Initial value of the MEAS_LOC_SITE property.</param>
        /// <param name="mEAS_LOC_ID">Initial value of the MEAS_LOC_ID property.</param>
        /// <param name="sE_ORDERING_SEQ">Initial value of the SE_ORDERING_SEQ property.</param>
        /// <param name="bAND_START_ORDERS">Initial value of the BAND_START_ORDERS property.</param>
        /// <param name="bAND_STOP_ORDERS">Initial value of the BAND_STOP_ORDERS property.</param>
        /// <param name="bAND_START">Initial value of the BAND_START property.</param>
        /// <param name="bAND_STOP">Initial value of the BAND_STOP property.</param>
        /// <param name="eU_DB_SITE">Initial value of the EU_DB_SITE property.</param>
        /// <param name="eU_DB_ID">Initial value of the EU_DB_ID property.</param>
        /// <param name="eU_TYPE_CODE">Initial value of the EU_TYPE_CODE property.</param>
        /// <param name="iSPOWER">Initial value of the ISPOWER property.</param>
        public static ALARM_BAND CreateALARM_BAND(int aB_ID, int mEAS_LOC_SITE, int mEAS_LOC_ID, int sE_ORDERING_SEQ, string bAND_START_ORDERS, string bAND_STOP_ORDERS, double bAND_START, double bAND_STOP, int eU_DB_SITE, int eU_DB_ID, int eU_TYPE_CODE, string iSPOWER)
        {
            // The new instance is not attached to any ObjectContext, so the setter calls below
            // only raise PropertyChanging and PropertyChanged events. Nothing is tracked until the
            // caller adds the object to a context, where it enters the Added state.
            ALARM_BAND aLARM_BAND = new ALARM_BAND();
            // Assignments run in parameter order and each goes through its public setter, so a
            // rejected value stops construction part way and the half-filled object is never
            // returned.
            aLARM_BAND.AB_ID = aB_ID;
            aLARM_BAND.MEAS_LOC_SITE = mEAS_LOC_SITE;
            aLARM_BAND.MEAS_LOC_ID = mEAS_LOC_ID;
            aLARM_BAND.SE_ORDERING_SEQ = sE_ORDERING_SEQ;
            // BAND_START_ORDERS, BAND_STOP_ORDERS and ISPOWER are validated as non-nullable
            // strings. Passing null for any of them makes SetValidValue throw a
            // ConstraintException at that assignment, not later when saving.
            aLARM_BAND.BAND_START_ORDERS = bAND_START_ORDERS;
            aLARM_BAND.BAND_STOP_ORDERS = bAND_STOP_ORDERS;
            aLARM_BAND.BAND_START = bAND_START;
            aLARM_BAND.BAND_STOP = bAND_STOP;
            aLARM_BAND.EU_DB_SITE = eU_DB_SITE;
            aLARM_BAND.EU_DB_ID = eU_DB_ID;
            aLARM_BAND.EU_TYPE_CODE = eU_TYPE_CODE;
            aLARM_BAND.ISPOWER = iSPOWER;
            // DESCRIPTION, the PST_SC columns, LAST_AL_SEVERITY_RANK, DATATYPE, MASTER_ID,
            // MASTER_SLAVE_TYPE, ISTRUEPKPK and ISCRESTFACTOR are left null, and no related
            // entities are attached; set them before saving if the row needs them.
            return aLARM_BAND;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public int AB_ID
        {
            // Getters return the backing field directly, with no tracker call or load, so reading
            // a scalar never changes entity state.
            get
            {
                return _AB_ID;
            }
            set
            {
                // ReportPropertyChanging must come before the field is overwritten so the change
                // tracker can capture the original value, and ReportPropertyChanged must come
                // after so it can mark the property modified. The string must equal the mapped
                // property name, because the tracker looks the member up by it.
                this.ReportPropertyChanging("AB_ID");
                // For value types SetValidValue returns the value unchanged; there is no null to
                // reject, so any int is stored.
                _AB_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AB_ID");
            }
        }
        /// <summary>
        /// Backing field for the single entity key. Once the entity is attached and not in the
        /// Added state, Entity Framework refuses a change to a key property by throwing from
        /// ReportPropertyChanging, so this value stays fixed after attach or first save.
        /// </summary>
        private int _AB_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MEAS_LOC_SITE
        {
            get
            {
                return _MEAS_LOC_SITE;
            }
            set
            {
                this.ReportPropertyChanging("MEAS_LOC_SITE");
                // Unlike AB_ID, this column is not part of the key, so it can be changed on a
                // tracked entity. The change is saved as an UPDATE of the row identified by AB_ID.
                _MEAS_LOC_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_SITE");
            }
        }
        private int _MEAS_LOC_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MEAS_LOC_ID
        {
            get
            {
                return _MEAS_LOC_ID;
            }
            set
            {
                this.ReportPropertyChanging("MEAS_LOC_ID");
                _MEAS_LOC_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_ID");
            }
        }
        private int _MEAS_LOC_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int SE_ORDERING_SEQ
        {
            get
            {
                return _SE_ORDERING_SEQ;
            }
            set
            {
                this.ReportPropertyChanging("SE_ORDERING_SEQ");
                // SE_ORDERING_SEQ is required by the factory but is not a key property, so as far
                // as this entity is concerned two bands may hold the same value.
                _SE_ORDERING_SEQ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SE_ORDERING_SEQ");
            }
        }
        private int _SE_ORDERING_SEQ;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DESCRIPTION
        {
            get
            {
                return _DESCRIPTION;
            }
            set
            {
                this.ReportPropertyChanging("DESCRIPTION");
                // The true argument lets DESCRIPTION hold null, matching its attribute, which has
                // no IsNullable=false; null is written as a database NULL on save.
                _DESCRIPTION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DESCRIPTION");
            }
        }
        private string _DESCRIPTION;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BAND_START_ORDERS
        {
            get
            {
                return _BAND_START_ORDERS;
            }
            set
            {
                this.ReportPropertyChanging("BAND_START_ORDERS");
                // False makes null a ConstraintException at assignment time, in line with
                // IsNullable=false on the attribute. The attribute and this flag have to be
                // changed together, or the model and the runtime check disagree.
                _BAND_START_ORDERS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("BAND_START_ORDERS");
            }
        }
        private string _BAND_START_ORDERS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BAND_STOP_ORDERS
        {
            get
            {
                return _BAND_STOP_ORDERS;
            }
            set
            {
                this.ReportPropertyChanging("BAND_STOP_ORDERS");
                _BAND_STOP_ORDERS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("BAND_STOP_ORDERS");
            }
        }
        private string _BAND_STOP_ORDERS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double BAND_START
        {
            get
            {
                return _BAND_START;
            }
            set
            {
                this.ReportPropertyChanging("BAND_START");
                // SetValidValue passes the double through as is, so this setter applies no range
                // check and no comparison with BAND_STOP.
                _BAND_START = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BAND_START");
            }
        }
        private double _BAND_START;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double BAND_STOP
        {
            get
            {
                return _BAND_STOP;
            }
            set
            {
                this.ReportPropertyChanging("BAND_STOP");
                _BAND_STOP = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BAND_STOP");
            }
        }
        private double _BAND_STOP;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int EU_DB_SITE
        {
            get
            {
                return _EU_DB_SITE;
            }
            set
            {
                this.ReportPropertyChanging("EU_DB_SITE");
                // EU_DB_SITE, EU_DB_ID and EU_TYPE_CODE are non-nullable ints set by the factory.
                // An instance built with new instead of the factory holds 0 in each until
                // assigned.
                _EU_DB_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EU_DB_SITE");
            }
        }
        private int _EU_DB_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int EU_DB_ID
        {
            get
            {
                return _EU_DB_ID;
            }
            set
            {
                this.ReportPropertyChanging("EU_DB_ID");
                _EU_DB_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EU_DB_ID");
            }
        }
        private int _EU_DB_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int EU_TYPE_CODE
        {
            get
            {
                return _EU_TYPE_CODE;
            }
            set
            {
                this.ReportPropertyChanging("EU_TYPE_CODE");
                _EU_TYPE_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EU_TYPE_CODE");
            }
        }
        private int _EU_TYPE_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> PST_SC_DB_SITE
        {
            get
            {
                return _PST_SC_DB_SITE;
            }
            set
            {
                this.ReportPropertyChanging("PST_SC_DB_SITE");
                // Nullable<int> keeps null distinct from 0: null is written as a database NULL,
                // while 0 is written as the number 0.
                _PST_SC_DB_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PST_SC_DB_SITE");
            }
        }
        private global::System.Nullable<int> _PST_SC_DB_SITE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> PST_SC_DB_ID
        {
            get
            {
                return _PST_SC_DB_ID;
            }
            set
            {
                this.ReportPropertyChanging("PST_SC_DB_ID");
                _PST_SC_DB_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PST_SC_DB_ID");
            }
        }
        private global::System.Nullable<int> _PST_SC_DB_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> PST_SC_TYPE_CODE
        {
            get
            {
                return _PST_SC_TYPE_CODE;
            }
            set
            {
                this.ReportPropertyChanging("PST_SC_TYPE_CODE");
                _PST_SC_TYPE_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PST_SC_TYPE_CODE");
            }
        }
        private global::System.Nullable<int> _PST_SC_TYPE_CODE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ISPOWER
        {
            get
            {
                return _ISPOWER;
            }
            set
            {
                this.ReportPropertyChanging("ISPOWER");
                // Unlike ISTRUEPKPK and ISCRESTFACTOR below, which pass true, ISPOWER rejects null
                // here with a ConstraintException. Code that clears it must assign a value rather
                // than null.
                _ISPOWER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ISPOWER");
            }
        }
        private string _ISPOWER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> LAST_AL_SEVERITY_RANK
        {
            get
            {
                return _LAST_AL_SEVERITY_RANK;
            }
            set
            {
                this.ReportPropertyChanging("LAST_AL_SEVERITY_RANK");
                // LAST_AL_SEVERITY_RANK lives on the band, while ALARM_BAND_CHECKED carries its
                // own AL_SEVERITY_RANK per check; nothing in either class copies one into the
                // other.
                _LAST_AL_SEVERITY_RANK = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LAST_AL_SEVERITY_RANK");
            }
        }
        private global::System.Nullable<int> _LAST_AL_SEVERITY_RANK;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> DATATYPE
        {
            get
            {
                return _DATATYPE;
            }
            set
            {
                this.ReportPropertyChanging("DATATYPE");
                _DATATYPE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DATATYPE");
            }
        }
        private global::System.Nullable<int> _DATATYPE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MASTER_ID
        {
            get
            {
                return _MASTER_ID;
            }
            set
            {
                this.ReportPropertyChanging("MASTER_ID");
                // MASTER_ID is a nullable string and MASTER_SLAVE_TYPE below a nullable int; they
                // are independent columns and neither setter checks the other.
                _MASTER_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MASTER_ID");
            }
        }
        private string _MASTER_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> MASTER_SLAVE_TYPE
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
        private global::System.Nullable<int> _MASTER_SLAVE_TYPE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ISTRUEPKPK
        {
            get
            {
                return _ISTRUEPKPK;
            }
            set
            {
                this.ReportPropertyChanging("ISTRUEPKPK");
                _ISTRUEPKPK = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ISTRUEPKPK");
            }
        }
        private string _ISTRUEPKPK;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ISCRESTFACTOR
        {
            get
            {
                return _ISCRESTFACTOR;
            }
            set
            {
                this.ReportPropertyChanging("ISCRESTFACTOR");
                _ISCRESTFACTOR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ISCRESTFACTOR");
            }
        }
        private string _ISCRESTFACTOR;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "AlarmBand11", "ALARM_BAND_OUTLIER")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ALARM_BAND_OUTLIER> ALARM_BAND_OUTLIER
        {
            get
            {
                // The relationship manager finds the related end by the namespace-qualified
                // relationship name and the target role name. Both strings must match the model
                // metadata, and the short name on the attribute above must be the unqualified part
                // of the same name. The collection holds only outliers the context has loaded or
                // that were added in memory.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ALARM_BAND_OUTLIER>("Telveria.Ascent.DAL.AlarmBand11", "ALARM_BAND_OUTLIER");
            }
            set
            {
                // Null is ignored, so assigning null leaves the current collection in place. A
                // non-null collection, such as one rebuilt by DataContract deserialization, is
                // handed to InitializeRelatedCollection to become this end of the association.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ALARM_BAND_OUTLIER>("Telveria.Ascent.DAL.AlarmBand11", "ALARM_BAND_OUTLIER", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "AlarmBand7", "ALARM_BAND_CHECKED")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ALARM_BAND_CHECKED> ALARM_BAND_CHECKED
        {
            get
            {
                // AlarmBand7 is the same association that ALARM_BAND_CHECKED.ALARM_BAND uses.
                // Adding a checked row here therefore also sets that row's ALARM_BAND reference,
                // and setting the reference on the child adds it to this collection.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ALARM_BAND_CHECKED>("Telveria.Ascent.DAL.AlarmBand7", "ALARM_BAND_CHECKED");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ALARM_BAND_CHECKED>("Telveria.Ascent.DAL.AlarmBand7", "ALARM_BAND_CHECKED", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_AB188", "MLOC_SPA_ALRM_RG")]
        public global::System.Data.Objects.DataClasses.EntityCollection<MLOC_SPA_ALRM_RG> MLOC_SPA_ALRM_RG
        {
            get
            {
                // FK_AB188 links this band to MLOC_SPA_ALRM_RG rows; the qualified name and role
                // passed here must stay identical to the ones on the attribute above.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MLOC_SPA_ALRM_RG>("Telveria.Ascent.DAL.FK_AB188", "MLOC_SPA_ALRM_RG");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MLOC_SPA_ALRM_RG>("Telveria.Ascent.DAL.FK_AB188", "MLOC_SPA_ALRM_RG", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_AB_AG3", "ALARM_GEN")]
        public ALARM_GEN ALARM_GEN
        {
            get
            {
                // Reads the EntityReference's Value, which is null when no ALARM_GEN is associated
                // or when it has not been loaded; call Load on ALARM_GENReference to fetch it.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ALARM_GEN>("Telveria.Ascent.DAL.FK_AB_AG3", "ALARM_GEN").Value;
            }
            // Assigning an ALARM_GEN makes it the single related entity for FK_AB_AG3, replacing
            // any previous one. Assigning null removes the association, instead of being ignored
            // as in the collection setters.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ALARM_GEN>("Telveria.Ascent.DAL.FK_AB_AG3", "ALARM_GEN").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ALARM_GEN> ALARM_GENReference
        {
            get
            {
                // Returns the EntityReference itself rather than its Value, giving access to Load,
                // IsLoaded and EntityKey. BrowsableAttribute(false) keeps it out of designer
                // property grids.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ALARM_GEN>("Telveria.Ascent.DAL.FK_AB_AG3", "ALARM_GEN");
            }
            set
            {
                // As with the collections, null is skipped, and a non-null reference, such as a
                // deserialized one, is installed through InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ALARM_GEN>("Telveria.Ascent.DAL.FK_AB_AG3", "ALARM_GEN", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
