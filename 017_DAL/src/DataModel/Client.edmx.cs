/*
 * Defines two Entity Framework entity classes, INDUCTION_MOTOR and MACHINE, which an object
 * context fills from query results and tracks for saving. Each class has a static factory that
 * sets only its three integer key parts. Its scalar setters wrap every write in
 * ReportPropertyChanging and ReportPropertyChanged so the change tracker sees the edit. Its
 * navigation properties hold no fields of their own and delegate to the entity's
 * RelationshipManager, finding each link by the association and role strings that must match the
 * EdmRelationshipNavigationPropertyAttribute above them. Navigation properties are skipped by XML
 * and SOAP serialization but kept for data contract serialization, which preserves object
 * references.
 */
namespace Telveria.Ascent.DAL {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// There are no comments for INDUCTION_MOTOR in the schema.
    /// </summary>
    /// <KeyProperties>
    /// INDUCTION_MOTOR_DB_SITE, INDUCTION_MOTOR_DB_ID, INDUCTION_MOTOR_ID
    /// </KeyProperties>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="INDUCTION_MOTOR")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class INDUCTION_MOTOR : EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new INDUCTION_MOTOR object.
        /// </summary>
        /// <param name="iNDUCTION_MOTOR_DB_SITE">Initial value of the INDUCTION_MOTOR_DB_SITE property.</param>
        /// <param name="iNDUCTION_MOTOR_DB_ID">Initial value of the INDUCTION_MOTOR_DB_ID property.</param>
        /// <param name="iNDUCTION_MOTOR_ID">Initial value of the INDUCTION_MOTOR_ID property.</param>
        public static INDUCTION_MOTOR CreateINDUCTION_MOTOR(int iNDUCTION_MOTOR_DB_SITE, int iNDUCTION_MOTOR_DB_ID, int iNDUCTION_MOTOR_ID) {
            // The constructor leaves every property at its default, and the factory then assigns
            // the three key parts through the public setters, so each assignment goes through the
            // same notification calls as any later edit. For example, CreateINDUCTION_MOTOR(1, 2,
            // 3) yields an object with key (DB_SITE 1, DB_ID 2, ID 3) and with NAME, LINE_FREQ_HZ
            // and NUM_SLOTS_ROTOR still null.
            INDUCTION_MOTOR iNDUCTION_MOTOR = new INDUCTION_MOTOR();
            iNDUCTION_MOTOR.INDUCTION_MOTOR_DB_SITE = iNDUCTION_MOTOR_DB_SITE;
            iNDUCTION_MOTOR.INDUCTION_MOTOR_DB_ID = iNDUCTION_MOTOR_DB_ID;
            iNDUCTION_MOTOR.INDUCTION_MOTOR_ID = iNDUCTION_MOTOR_ID;
            // The new object is not attached to any context here, so it is saved only after the
            // caller adds it to one.
            return iNDUCTION_MOTOR;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for Property INDUCTION_MOTOR_DB_SITE in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int INDUCTION_MOTOR_DB_SITE {
            get {
                return _INDUCTION_MOTOR_DB_SITE;
            }
            set {
                // The changing call comes before the field write and the changed call after it, so
                // the tracker sees the value both before and after the edit. Writing the field
                // directly, or reordering these calls, would keep the edit from being recorded
                // correctly.
                this.ReportPropertyChanging("INDUCTION_MOTOR_DB_SITE");
                // For a non-nullable int, SetValidValue returns the value unchanged, so any int,
                // including zero and negatives, is accepted and no range check happens here.
                this._INDUCTION_MOTOR_DB_SITE = ((int)(StructuralObject.SetValidValue(value)));
                this.ReportPropertyChanged("INDUCTION_MOTOR_DB_SITE");
            }
        }
        /// <summary>
        /// Backing field for the first of three key parts. Together with DB_ID and ID it forms the
        /// entity key, so two objects with equal values in all three parts stand for the same row.
        /// </summary>
        private int _INDUCTION_MOTOR_DB_SITE;
        
        /// <summary>
        /// There are no comments for Property INDUCTION_MOTOR_DB_ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int INDUCTION_MOTOR_DB_ID {
            get {
                return _INDUCTION_MOTOR_DB_ID;
            }
            set {
                this.ReportPropertyChanging("INDUCTION_MOTOR_DB_ID");
                this._INDUCTION_MOTOR_DB_ID = ((int)(StructuralObject.SetValidValue(value)));
                this.ReportPropertyChanged("INDUCTION_MOTOR_DB_ID");
            }
        }
        /// <summary>
        /// Second key part, set and notified in the same way as DB_SITE.
        /// </summary>
        private int _INDUCTION_MOTOR_DB_ID;
        
        /// <summary>
        /// There are no comments for Property INDUCTION_MOTOR_ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int INDUCTION_MOTOR_ID {
            get {
                return _INDUCTION_MOTOR_ID;
            }
            set {
                this.ReportPropertyChanging("INDUCTION_MOTOR_ID");
                this._INDUCTION_MOTOR_ID = ((int)(StructuralObject.SetValidValue(value)));
                this.ReportPropertyChanged("INDUCTION_MOTOR_ID");
            }
        }
        /// <summary>
        /// Third key part. In this class only the three key properties are non-nullable; NAME,
        /// LINE_FREQ_HZ and NUM_SLOTS_ROTOR all accept null.
        /// </summary>
        private int _INDUCTION_MOTOR_ID;
        
        /// <summary>
        /// There are no comments for Property NAME in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string NAME {
            get {
                return _NAME;
            }
            set {
                this.ReportPropertyChanging("NAME");
                // The second argument, true, marks NAME as nullable, so a null string is stored as
                // null rather than rejected.
                this._NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
            }
        }
        private string _NAME;
        
        /// <summary>
        /// There are no comments for Property LINE_FREQ_HZ in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<double> LINE_FREQ_HZ {
            get {
                return _LINE_FREQ_HZ;
            }
            set {
                this.ReportPropertyChanging("LINE_FREQ_HZ");
                // The nullable overload accepts null, so clearing LINE_FREQ_HZ is allowed and is
                // reported as a change like any other value.
                this._LINE_FREQ_HZ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LINE_FREQ_HZ");
            }
        }
        private Nullable<double> _LINE_FREQ_HZ;
        
        /// <summary>
        /// There are no comments for Property NUM_SLOTS_ROTOR in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> NUM_SLOTS_ROTOR {
            get {
                return _NUM_SLOTS_ROTOR;
            }
            set {
                this.ReportPropertyChanging("NUM_SLOTS_ROTOR");
                this._NUM_SLOTS_ROTOR = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NUM_SLOTS_ROTOR");
            }
        }
        private Nullable<int> _NUM_SLOTS_ROTOR;
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// There are no comments for DIAG_UNIT in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "du_im93", "DIAG_UNIT")]
        public EntityCollection<DIAG_UNIT> DIAG_UNIT {
            get {
                // Each read asks the RelationshipManager for the collection registered under
                // association "Telveria.Ascent.DAL.du_im93" and role "DIAG_UNIT". Adding or
                // removing items on the returned collection changes the relationship that the
                // context later saves. The collection can be empty either because nothing is
                // linked or because nothing has been loaded yet.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<DIAG_UNIT>("Telveria.Ascent.DAL.du_im93", "DIAG_UNIT");
            }
            set {
                // A null assignment is ignored and leaves the current collection in place. A
                // non-null collection is passed to InitializeRelatedCollection, for example a
                // collection rebuilt by data contract deserialization.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<DIAG_UNIT>("Telveria.Ascent.DAL.du_im93", "DIAG_UNIT", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "INDMOT_SDB131", "SITE_DATABASE")]
        public SITE_DATABASE SITE_DATABASE {
            get {
                // Returns the Value of the reference for association INDMOT_SDB131. A null result
                // can mean that no SITE_DATABASE is linked or that the reference has not been
                // loaded; SITE_DATABASEReference exposes IsLoaded and Load to tell these cases
                // apart.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.INDMOT_SDB131", "SITE_DATABASE").Value;
            }
            // Assigning a SITE_DATABASE through Value links this motor to it, and assigning null
            // removes the link.
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.INDMOT_SDB131", "SITE_DATABASE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SITE_DATABASE> SITE_DATABASEReference {
            get {
                // Returns the EntityReference object for the same association that SITE_DATABASE
                // uses, so both properties read and write one link. Browsable(false) keeps this
                // member out of designer property grids.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.INDMOT_SDB131", "SITE_DATABASE");
            }
            set {
                // As with the collection setter, null is ignored and a non-null reference goes to
                // InitializeRelatedReference.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.INDMOT_SDB131", "SITE_DATABASE", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// There are no comments for MACHINE in the schema.
    /// </summary>
    /// <KeyProperties>
    /// VBPROFILE_SITE, VBPROFILE_ID, MACHINE_NUMBER
    /// </KeyProperties>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="MACHINE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class MACHINE : EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new MACHINE object.
        /// </summary>
        /// <param name="vBPROFILE_SITE">Initial value of the VBPROFILE_SITE property.</param>
        /// <param name="vBPROFILE_ID">Initial value of the VBPROFILE_ID property.</param>
        /// <param name="mACHINE_NUMBER">Initial value of the MACHINE_NUMBER property.</param>
        public static MACHINE CreateMACHINE(int vBPROFILE_SITE, int vBPROFILE_ID, int mACHINE_NUMBER) {
            // Same pattern as the motor factory: VBPROFILE_SITE, VBPROFILE_ID and MACHINE_NUMBER
            // are set through their setters and every other property stays null. For example,
            // CreateMACHINE(5, 10, 7) gives key (5, 10, 7) with SEQ_NO, NAME, IMAGE and the rest
            // null.
            MACHINE mACHINE = new MACHINE();
            mACHINE.VBPROFILE_SITE = vBPROFILE_SITE;
            mACHINE.VBPROFILE_ID = vBPROFILE_ID;
            mACHINE.MACHINE_NUMBER = mACHINE_NUMBER;
            return mACHINE;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for Property VBPROFILE_SITE in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int VBPROFILE_SITE {
            get {
                return _VBPROFILE_SITE;
            }
            set {
                this.ReportPropertyChanging("VBPROFILE_SITE");
                this._VBPROFILE_SITE = ((int)(StructuralObject.SetValidValue(value)));
                this.ReportPropertyChanged("VBPROFILE_SITE");
            }
        }
        /// <summary>
        /// First of the three key parts for MACHINE, together with VBPROFILE_ID and MACHINE_NUMBER.
        /// </summary>
        private int _VBPROFILE_SITE;
        
        /// <summary>
        /// There are no comments for Property VBPROFILE_ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int VBPROFILE_ID {
            get {
                return _VBPROFILE_ID;
            }
            set {
                this.ReportPropertyChanging("VBPROFILE_ID");
                this._VBPROFILE_ID = ((int)(StructuralObject.SetValidValue(value)));
                this.ReportPropertyChanged("VBPROFILE_ID");
            }
        }
        private int _VBPROFILE_ID;
        
        /// <summary>
        /// There are no comments for Property SEQ_NO in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> SEQ_NO {
            // SEQ_NO is declared between two key properties but is not a key part. Its attribute
            // has no EntityKeyProperty flag, and the property is nullable.
            get {
                return _SEQ_NO;
            }
            set {
                this.ReportPropertyChanging("SEQ_NO");
                this._SEQ_NO = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SEQ_NO");
            }
        }
        private Nullable<int> _SEQ_NO;
        
        /// <summary>
        /// There are no comments for Property MACHINE_NUMBER in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int MACHINE_NUMBER {
            get {
                return _MACHINE_NUMBER;
            }
            set {
                this.ReportPropertyChanging("MACHINE_NUMBER");
                this._MACHINE_NUMBER = ((int)(StructuralObject.SetValidValue(value)));
                this.ReportPropertyChanged("MACHINE_NUMBER");
            }
        }
        /// <summary>
        /// Third key part. The factory takes it as its last argument, after the two VBPROFILE
        /// parts.
        /// </summary>
        private int _MACHINE_NUMBER;
        
        /// <summary>
        /// There are no comments for Property NAME in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string NAME {
            get {
                return _NAME;
            }
            set {
                this.ReportPropertyChanging("NAME");
                // Every string property on MACHINE passes true here, so any of them may be set to
                // null.
                this._NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
            }
        }
        private string _NAME;
        
        /// <summary>
        /// There are no comments for Property IMAGE in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public byte[] IMAGE {
            get {
                // A byte array is a reference type, so code could change its contents in place
                // without ever calling the setter. Such an edit skips ReportPropertyChanging. To
                // record a change, assign a new array through the setter.
                return StructuralObject.GetValidValue(_IMAGE);
            }
            set {
                this.ReportPropertyChanging("IMAGE");
                // The second argument, true, makes IMAGE nullable, so assigning null clears the
                // stored bytes and is reported as a change.
                _IMAGE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("IMAGE");
            }
        }
        private byte[] _IMAGE;
        
        /// <summary>
        /// There are no comments for Property XMLFIELD in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public byte[] XMLFIELD {
            get {
                // XMLFIELD is held as raw bytes rather than a string, so any text encoding is up
                // to the caller. The rule for IMAGE applies here as well: only assigning an array
                // through the setter is tracked.
                return StructuralObject.GetValidValue(_XMLFIELD);
            }
            set {
                this.ReportPropertyChanging("XMLFIELD");
                _XMLFIELD = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("XMLFIELD");
            }
        }
        private byte[] _XMLFIELD;
        
        /// <summary>
        /// There are no comments for Property MASTER_SLAVE_TYPE in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> MASTER_SLAVE_TYPE {
            get {
                return _MASTER_SLAVE_TYPE;
            }
            set {
                this.ReportPropertyChanging("MASTER_SLAVE_TYPE");
                // Nullable int with no range check in this setter, so any int value or null is
                // stored as given.
                this._MASTER_SLAVE_TYPE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MASTER_SLAVE_TYPE");
            }
        }
        private Nullable<int> _MASTER_SLAVE_TYPE;
        
        /// <summary>
        /// There are no comments for Property MASTER_ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string MASTER_ID {
            get {
                return _MASTER_ID;
            }
            set {
                this.ReportPropertyChanging("MASTER_ID");
                this._MASTER_ID = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MASTER_ID");
            }
        }
        private string _MASTER_ID;
        
        /// <summary>
        /// There are no comments for Property MASTER_NAME in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string MASTER_NAME {
            get {
                return _MASTER_NAME;
            }
            set {
                this.ReportPropertyChanging("MASTER_NAME");
                this._MASTER_NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MASTER_NAME");
            }
        }
        private string _MASTER_NAME;
        
        /// <summary>
        /// There are no comments for Property MASTER_GUID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string MASTER_GUID {
            get {
                return _MASTER_GUID;
            }
            set {
                this.ReportPropertyChanging("MASTER_GUID");
                this._MASTER_GUID = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MASTER_GUID");
            }
        }
        private string _MASTER_GUID;
        
        /// <summary>
        /// There are no comments for Property SPEED_IS_LINEAR in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string SPEED_IS_LINEAR {
            get {
                return _SPEED_IS_LINEAR;
            }
            set {
                this.ReportPropertyChanging("SPEED_IS_LINEAR");
                this._SPEED_IS_LINEAR = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SPEED_IS_LINEAR");
            }
        }
        private string _SPEED_IS_LINEAR;
        
        /// <summary>
        /// There are no comments for Property ASK_SPEED in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string ASK_SPEED {
            get {
                return _ASK_SPEED;
            }
            set {
                this.ReportPropertyChanging("ASK_SPEED");
                this._ASK_SPEED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ASK_SPEED");
            }
        }
        private string _ASK_SPEED;
        
        /// <summary>
        /// There are no comments for Property SPEED in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<double> SPEED {
            get {
                return _SPEED;
            }
            set {
                this.ReportPropertyChanging("SPEED");
                // SPEED is a nullable double, and SetValidValue passes the value through without
                // bounds, so any double or null is stored.
                this._SPEED = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SPEED");
            }
        }
        private Nullable<double> _SPEED;
        
        /// <summary>
        /// There are no comments for Property SID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> SID {
            get {
                return _SID;
            }
            set {
                this.ReportPropertyChanging("SID");
                this._SID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SID");
            }
        }
        private Nullable<int> _SID;
        
        /// <summary>
        /// There are no comments for Property SHAFT_ROTATION in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> SHAFT_ROTATION {
            get {
                return _SHAFT_ROTATION;
            }
            set {
                this.ReportPropertyChanging("SHAFT_ROTATION");
                this._SHAFT_ROTATION = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SHAFT_ROTATION");
            }
        }
        private Nullable<int> _SHAFT_ROTATION;
        
        /// <summary>
        /// There are no comments for Property ASSET_ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string ASSET_ID {
            get {
                return _ASSET_ID;
            }
            set {
                this.ReportPropertyChanging("ASSET_ID");
                this._ASSET_ID = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ASSET_ID");
            }
        }
        private string _ASSET_ID;
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// There are no comments for BALANCE in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_BALANCE_MAC37", "BALANCE")]
        public EntityCollection<BALANCE> BALANCE {
            get {
                // Like every collection in this class, this returns the manager's collection for
                // its association, here FK_BALANCE_MAC37. Changes to its items become relationship
                // changes for the context to save.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<BALANCE>("Telveria.Ascent.DAL.FK_BALANCE_MAC37", "BALANCE");
            }
            set {
                // Null is ignored. Only a non-null collection is handed to
                // InitializeRelatedCollection.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<BALANCE>("Telveria.Ascent.DAL.FK_BALANCE_MAC37", "BALANCE", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for BALANCE_MACHINE in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_BMAC_MAC41", "BALANCE_MACHINE")]
        public EntityCollection<BALANCE_MACHINE> BALANCE_MACHINE {
            get {
                // BALANCE_MACHINE uses association FK_BMAC_MAC41, which is separate from the
                // BALANCE association above even though both live on the same machine.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<BALANCE_MACHINE>("Telveria.Ascent.DAL.FK_BMAC_MAC41", "BALANCE_MACHINE");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<BALANCE_MACHINE>("Telveria.Ascent.DAL.FK_BMAC_MAC41", "BALANCE_MACHINE", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for MASTER_ENTITY_IMAGES in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_MACHINEICON_IMAGE137", "MASTER_ENTITY_IMAGES")]
        public MASTER_ENTITY_IMAGES MASTER_ENTITY_IMAGES {
            get {
                // MACHINE has two references to MASTER_ENTITY_IMAGES through different
                // associations: this one uses FK_MACHINEICON_IMAGE137, and MASTER_ENTITY_IMAGES1
                // uses FK_MACHINEIMAGE_IMAGE136. They are independent links. The association
                // string, not the property name, decides which link is read.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_MACHINEICON_IMAGE137", "MASTER_ENTITY_IMAGES").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_MACHINEICON_IMAGE137", "MASTER_ENTITY_IMAGES").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for MASTER_ENTITY_IMAGESReference in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MASTER_ENTITY_IMAGES> MASTER_ENTITY_IMAGESReference {
            get {
                // Must use the same association string as MASTER_ENTITY_IMAGES so that the value
                // property and this reference stay two views of one link.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_MACHINEICON_IMAGE137", "MASTER_ENTITY_IMAGES");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_MACHINEICON_IMAGE137", "MASTER_ENTITY_IMAGES", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for MASTER_ENTITY_IMAGES1 in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_MACHINEIMAGE_IMAGE136", "MASTER_ENTITY_IMAGES")]
        public MASTER_ENTITY_IMAGES MASTER_ENTITY_IMAGES1 {
            get {
                // The suffix 1 only tells the two property names apart. Swapping the association
                // strings between this pair would silently exchange the two links.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_MACHINEIMAGE_IMAGE136", "MASTER_ENTITY_IMAGES").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_MACHINEIMAGE_IMAGE136", "MASTER_ENTITY_IMAGES").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for MASTER_ENTITY_IMAGES1 in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MASTER_ENTITY_IMAGES> MASTER_ENTITY_IMAGES1Reference {
            get {
                // Matches the association string used by MASTER_ENTITY_IMAGES1, so IsLoaded and
                // Load on this reference apply to that property's link.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_MACHINEIMAGE_IMAGE136", "MASTER_ENTITY_IMAGES");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<MASTER_ENTITY_IMAGES>("Telveria.Ascent.DAL.FK_MACHINEIMAGE_IMAGE136", "MASTER_ENTITY_IMAGES", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for VBPROFILE in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_MAC_VBP135", "VBPROFILE")]
        public VBPROFILE VBPROFILE {
            get {
                // VBPROFILE is reached through association FK_MAC_VBP135. The key properties
                // VBPROFILE_SITE and VBPROFILE_ID share its name, but nothing in this class copies
                // values between them and this navigation value.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<VBPROFILE>("Telveria.Ascent.DAL.FK_MAC_VBP135", "VBPROFILE").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<VBPROFILE>("Telveria.Ascent.DAL.FK_MAC_VBP135", "VBPROFILE").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for VBPROFILEReference in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<VBPROFILE> VBPROFILEReference {
            get {
                // Returns the EntityReference for FK_MAC_VBP135. A null VBPROFILE value can be
                // told apart from a link that is not loaded by checking IsLoaded here.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<VBPROFILE>("Telveria.Ascent.DAL.FK_MAC_VBP135", "VBPROFILE");
            }
            set {
                // Null is ignored, so assigning null does not clear the VBPROFILE link. Assign
                // null to VBPROFILE itself to remove the link.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<VBPROFILE>("Telveria.Ascent.DAL.FK_MAC_VBP135", "VBPROFILE", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for MACHINE_REM in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_MR_MAC147", "MACHINE_REM")]
        public EntityCollection<MACHINE_REM> MACHINE_REM {
            get {
                // MACHINE_REM collection through association FK_MR_MAC147. It follows the same get
                // and null-ignoring set rules as the other collections.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<MACHINE_REM>("Telveria.Ascent.DAL.FK_MR_MAC147", "MACHINE_REM");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<MACHINE_REM>("Telveria.Ascent.DAL.FK_MR_MAC147", "MACHINE_REM", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for POINT in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_POINT_MAC217", "POINT")]
        public EntityCollection<POINT> POINT {
            get {
                // POINT collection through association FK_POINT_MAC217. Items added here are
                // linked to this machine when the context saves.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<POINT>("Telveria.Ascent.DAL.FK_POINT_MAC217", "POINT");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<POINT>("Telveria.Ascent.DAL.FK_POINT_MAC217", "POINT", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for MACHINE_CHECKED in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "MACHINE139", "MACHINE_CHECKED")]
        public MACHINE_CHECKED MACHINE_CHECKED {
            get {
                // MACHINE_CHECKED is exposed as a single reference through association MACHINE139,
                // not as a collection, so from this side at most one MACHINE_CHECKED is linked to
                // a machine.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MACHINE_CHECKED>("Telveria.Ascent.DAL.MACHINE139", "MACHINE_CHECKED").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MACHINE_CHECKED>("Telveria.Ascent.DAL.MACHINE139", "MACHINE_CHECKED").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for MACHINE_CHECKED in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MACHINE_CHECKED> MACHINE_CHECKEDReference {
            get {
                // Same association string as MACHINE_CHECKED, so both members refer to one link.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MACHINE_CHECKED>("Telveria.Ascent.DAL.MACHINE139", "MACHINE_CHECKED");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<MACHINE_CHECKED>("Telveria.Ascent.DAL.MACHINE139", "MACHINE_CHECKED", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for MACHINE_FAMILY in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "MACHINE_IN_FAMILY", "MACHINE_FAMILY")]
        public EntityCollection<MACHINE_FAMILY> MACHINE_FAMILY {
            get {
                // MACHINE_FAMILY is a collection reached through association MACHINE_IN_FAMILY. As
                // elsewhere, the getter returns the manager's collection and the setter accepts
                // only a non-null collection.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<MACHINE_FAMILY>("Telveria.Ascent.DAL.MACHINE_IN_FAMILY", "MACHINE_FAMILY");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<MACHINE_FAMILY>("Telveria.Ascent.DAL.MACHINE_IN_FAMILY", "MACHINE_FAMILY", value);
                }
            }
        }
        #endregion
    }
}
