/*
 * Maps five tables to Entity Framework entity objects derived from EntityObject: DATABASE_INFO,
 * DATA_QUAL_TYPE, DATA_THINNING, DATA_THINNING_REGIONS and DC_MACHINE. Each static Create method
 * builds an instance and assigns its key and required values through the public setters, so new
 * objects go through the same path as later edits. Every scalar setter runs the same steps in
 * order: partial Changing hook, ReportPropertyChanging, StructuralObject.SetValidValue,
 * ReportPropertyChanged, partial Changed hook. Related entities are not held in fields. Navigation
 * properties reach them through the RelationshipManager, using association and role name strings
 * that must match their attributes.
 */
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
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="DATABASE_INFO")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DATABASE_INFO : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DATABASE_INFO object.
        /// </summary>
        /// <param name="dBVERSION">Initial value of the DBVERSION property.</param>
        public static DATABASE_INFO CreateDATABASE_INFO(global::System.Int32 dBVERSION)
        {
            // Builds a new, unattached DATABASE_INFO with only its key assigned. The nullable ints
            // and the strings stay null until a caller sets them. The key goes through the
            // property rather than the field, so change notifications fire even on a fresh object.
            DATABASE_INFO dATABASE_INFO = new DATABASE_INFO();
            // Example: CreateDATABASE_INFO(3) returns an object with DBVERSION 3, while DB_SITE,
            // LAST_BACKUP, OM_INSTANCE and the rest read null.
            dATABASE_INFO.DBVERSION = dBVERSION;
            return dATABASE_INFO;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DBVERSION
        {
            // DBVERSION is the only entity key of DATABASE_INFO. Being a plain int, it reads 0
            // until the factory or a caller assigns it.
            get
            {
                return _DBVERSION;
            }
            set
            {
                // Order matters here. The Changing hook sees the incoming value while _DBVERSION
                // still holds the old one. ReportPropertyChanging must run before the write so the
                // state manager can capture the original value it later compares against.
                OnDBVERSIONChanging(value);
                // DBVERSION is a key property, so Entity Framework rejects this change with an
                // InvalidOperationException when the entity is tracked as Unchanged or Modified.
                // Key values are therefore assigned before the entity is added or attached.
                ReportPropertyChanging("DBVERSION");
                // For a value type, SetValidValue returns the value unchanged. No range check
                // happens, so negative numbers are stored as given.
                _DBVERSION = StructuralObject.SetValidValue(value);
                // Marks the property modified in the state manager and raises PropertyChanged, so
                // data-bound listeners see the new value only after it has been stored.
                ReportPropertyChanged("DBVERSION");
                // The Changed hook runs last, after all notifications, so a partial implementation
                // reads the stored value through the getter.
                OnDBVERSIONChanged();
            }
        }
        /// <summary>
        /// Backing field for the key. Writing it directly would bypass
        /// ReportPropertyChanging/ReportPropertyChanged, and the change tracker would never see the
        /// edit.
        /// </summary>
        private global::System.Int32 _DBVERSION;
        /// <summary>
        /// Partial hooks let another part of this partial class react to the change. If no part
        /// supplies a body, the language drops the declaration and every call to it, so the setter
        /// does no extra work.
        /// </summary>
        partial void OnDBVERSIONChanging(global::System.Int32 value);
        partial void OnDBVERSIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DB_SITE
        {
            // Nullable column: null means no value. The Nullable<int> overload of SetValidValue
            // passes null through without complaint.
            get
            {
                return _DB_SITE;
            }
            set
            {
                OnDB_SITEChanging(value);
                ReportPropertyChanging("DB_SITE");
                // As with the other nullable ints, 0 and null stay distinct. Assigning 0 stores 0,
                // and assigning null stores null.
                _DB_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DB_SITE");
                OnDB_SITEChanged();
            }
        }
        private Nullable<global::System.Int32> _DB_SITE;
        partial void OnDB_SITEChanging(Nullable<global::System.Int32> value);
        partial void OnDB_SITEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DB_ID
        {
            // Nullable int, not part of the key, so it may change on a tracked entity without the
            // key-change restriction that DBVERSION has.
            get
            {
                return _DB_ID;
            }
            set
            {
                OnDB_IDChanging(value);
                ReportPropertyChanging("DB_ID");
                _DB_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DB_ID");
                OnDB_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _DB_ID;
        partial void OnDB_IDChanging(Nullable<global::System.Int32> value);
        partial void OnDB_IDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String LAST_BACKUP
        {
            // Held as a string, not a DateTime. The setter does no parsing, so any text, including
            // an empty string, is stored as given.
            get
            {
                return _LAST_BACKUP;
            }
            set
            {
                OnLAST_BACKUPChanging(value);
                ReportPropertyChanging("LAST_BACKUP");
                // The true flag tells SetValidValue the column is nullable, so null is accepted.
                // With false, null would throw a ConstraintException, which is how the required
                // strings in DATA_THINNING are guarded.
                _LAST_BACKUP = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LAST_BACKUP");
                OnLAST_BACKUPChanged();
            }
        }
        private global::System.String _LAST_BACKUP;
        partial void OnLAST_BACKUPChanging(global::System.String value);
        partial void OnLAST_BACKUPChanged();
    	
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> KEEP_LOG_DAYS
        {
            // Nullable int. Setting it to null and setting it to 0 give different stored values,
            // because the setter never converts one into the other.
            get
            {
                return _KEEP_LOG_DAYS;
            }
            set
            {
                OnKEEP_LOG_DAYSChanging(value);
                ReportPropertyChanging("KEEP_LOG_DAYS");
                _KEEP_LOG_DAYS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KEEP_LOG_DAYS");
                OnKEEP_LOG_DAYSChanged();
            }
        }
        private Nullable<global::System.Int32> _KEEP_LOG_DAYS;
        partial void OnKEEP_LOG_DAYSChanging(Nullable<global::System.Int32> value);
        partial void OnKEEP_LOG_DAYSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String SAVE_CRITERIA
        {
            // An empty string is kept as an empty string. SetValidValue checks only for null, and
            // here even null is allowed.
            get
            {
                return _SAVE_CRITERIA;
            }
            set
            {
                OnSAVE_CRITERIAChanging(value);
                ReportPropertyChanging("SAVE_CRITERIA");
                // The same nullable-string path as LAST_BACKUP. Tracking records the change even
                // when the new value equals the old one, because the setter never compares the
                // two.
                _SAVE_CRITERIA = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SAVE_CRITERIA");
                OnSAVE_CRITERIAChanged();
            }
        }
        private global::System.String _SAVE_CRITERIA;
        partial void OnSAVE_CRITERIAChanging(global::System.String value);
        partial void OnSAVE_CRITERIAChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String STORE_ONLY_IN_ALARM
        {
            // Stored as text rather than a bool. The setter applies no format check, so any string
            // or null is accepted.
            get
            {
                return _STORE_ONLY_IN_ALARM;
            }
            set
            {
                OnSTORE_ONLY_IN_ALARMChanging(value);
                ReportPropertyChanging("STORE_ONLY_IN_ALARM");
                _STORE_ONLY_IN_ALARM = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("STORE_ONLY_IN_ALARM");
                OnSTORE_ONLY_IN_ALARMChanged();
            }
        }
        private global::System.String _STORE_ONLY_IN_ALARM;
        partial void OnSTORE_ONLY_IN_ALARMChanging(global::System.String value);
        partial void OnSTORE_ONLY_IN_ALARMChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> STORE_AL_LEVEL
        {
            // Nullable int with no range limit in the setter. A negative value is stored as given.
            get
            {
                return _STORE_AL_LEVEL;
            }
            set
            {
                OnSTORE_AL_LEVELChanging(value);
                ReportPropertyChanging("STORE_AL_LEVEL");
                _STORE_AL_LEVEL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("STORE_AL_LEVEL");
                OnSTORE_AL_LEVELChanged();
            }
        }
        private Nullable<global::System.Int32> _STORE_AL_LEVEL;
        partial void OnSTORE_AL_LEVELChanging(Nullable<global::System.Int32> value);
        partial void OnSTORE_AL_LEVELChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String RUN_ON_STARTUP
        {
            // Another nullable string. Like every setter here, it runs both partial hooks around
            // the change notifications.
            get
            {
                return _RUN_ON_STARTUP;
            }
            set
            {
                OnRUN_ON_STARTUPChanging(value);
                ReportPropertyChanging("RUN_ON_STARTUP");
                _RUN_ON_STARTUP = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RUN_ON_STARTUP");
                OnRUN_ON_STARTUPChanged();
            }
        }
        private global::System.String _RUN_ON_STARTUP;
        partial void OnRUN_ON_STARTUPChanging(global::System.String value);
        partial void OnRUN_ON_STARTUPChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String AV_ALIAS
        {
            // Nullable string. Its own OnAV_ALIASChanging/OnAV_ALIASChanged hooks let a partial
            // part react to this property alone.
            get
            {
                return _AV_ALIAS;
            }
            set
            {
                OnAV_ALIASChanging(value);
                ReportPropertyChanging("AV_ALIAS");
                _AV_ALIAS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AV_ALIAS");
                OnAV_ALIASChanged();
            }
        }
        private global::System.String _AV_ALIAS;
        partial void OnAV_ALIASChanging(global::System.String value);
        partial void OnAV_ALIASChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String AV_CACHEDIR
        {
            // Nullable string with no validation of its content in the setter. Empty or null
            // values are stored unchanged.
            get
            {
                return _AV_CACHEDIR;
            }
            set
            {
                OnAV_CACHEDIRChanging(value);
                ReportPropertyChanging("AV_CACHEDIR");
                _AV_CACHEDIR = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AV_CACHEDIR");
                OnAV_CACHEDIRChanged();
            }
        }
        private global::System.String _AV_CACHEDIR;
        partial void OnAV_CACHEDIRChanging(global::System.String value);
        partial void OnAV_CACHEDIRChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AV_DB_VERSION
        {
            // Separate from the key DBVERSION: this value is nullable, is not part of the entity
            // key, and may be changed on a tracked entity.
            get
            {
                return _AV_DB_VERSION;
            }
            set
            {
                OnAV_DB_VERSIONChanging(value);
                ReportPropertyChanging("AV_DB_VERSION");
                _AV_DB_VERSION = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AV_DB_VERSION");
                OnAV_DB_VERSIONChanged();
            }
        }
        private Nullable<global::System.Int32> _AV_DB_VERSION;
        partial void OnAV_DB_VERSIONChanging(Nullable<global::System.Int32> value);
        partial void OnAV_DB_VERSIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String DB_GUID
        {
            // Kept as text. No Guid parsing or format check happens here, so a malformed value
            // surfaces only where it is read.
            get
            {
                return _DB_GUID;
            }
            set
            {
                OnDB_GUIDChanging(value);
                ReportPropertyChanging("DB_GUID");
                _DB_GUID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DB_GUID");
                OnDB_GUIDChanged();
            }
        }
        private global::System.String _DB_GUID;
        partial void OnDB_GUIDChanging(global::System.String value);
        partial void OnDB_GUIDChanged();
    	
    	/// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String OM_INSTANCE
        {
            // The last scalar of DATABASE_INFO. It follows the same nullable-string setter
            // pattern, and DATABASE_INFO has no navigation properties.
            get
            {
                return _OM_INSTANCE;
            }
            set
            {
                OnOM_INSTANCEChanging(value);
                ReportPropertyChanging("OM_INSTANCE");
                _OM_INSTANCE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OM_INSTANCE");
                OnOM_INSTANCEChanged();
            }
        }
        private global::System.String _OM_INSTANCE;
        partial void OnOM_INSTANCEChanging(global::System.String value);
        partial void OnOM_INSTANCEChanged();

        #endregion

    
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="DATA_QUAL_TYPE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DATA_QUAL_TYPE : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DATA_QUAL_TYPE object.
        /// </summary>
        /// <param name="dQUAL_TYPE_CODE">Initial value of the DQUAL_TYPE_CODE property.</param>
        public static DATA_QUAL_TYPE CreateDATA_QUAL_TYPE(global::System.Int32 dQUAL_TYPE_CODE)
        {
            // Only the key is needed to create a DATA_QUAL_TYPE. NAME stays null, which its
            // nullable string column allows.
            DATA_QUAL_TYPE dATA_QUAL_TYPE = new DATA_QUAL_TYPE();
            dATA_QUAL_TYPE.DQUAL_TYPE_CODE = dQUAL_TYPE_CODE;
            return dATA_QUAL_TYPE;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DQUAL_TYPE_CODE
        {
            // Sole key of DATA_QUAL_TYPE. Like every key property in this file, changing it on a
            // tracked Unchanged or Modified entity is rejected.
            get
            {
                return _DQUAL_TYPE_CODE;
            }
            set
            {
                OnDQUAL_TYPE_CODEChanging(value);
                ReportPropertyChanging("DQUAL_TYPE_CODE");
                _DQUAL_TYPE_CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DQUAL_TYPE_CODE");
                OnDQUAL_TYPE_CODEChanged();
            }
        }
        private global::System.Int32 _DQUAL_TYPE_CODE;
        partial void OnDQUAL_TYPE_CODEChanging(global::System.Int32 value);
        partial void OnDQUAL_TYPE_CODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String NAME
        {
            // NAME here and NAME in DC_MACHINE have separate OnNAMEChanging/OnNAMEChanged hooks,
            // because partial methods belong to the class that declares them.
            get
            {
                return _NAME;
            }
            set
            {
                OnNAMEChanging(value);
                ReportPropertyChanging("NAME");
                // The true flag allows null, so clearing the name is permitted.
                _NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME");
                OnNAMEChanged();
            }
        }
        private global::System.String _NAME;
        partial void OnNAMEChanging(global::System.String value);
        partial void OnNAMEChanged();

        #endregion

    
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="DATA_THINNING")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DATA_THINNING : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DATA_THINNING object.
        /// </summary>
        /// <param name="dATA_THINNING_ID">Initial value of the DATA_THINNING_ID property.</param>
        /// <param name="kEEP_BASELINE_RECORDINGS">Initial value of the KEEP_BASELINE_RECORDINGS property.</param>
        /// <param name="kEEP_RECORDINGS_WITH_NOTES">Initial value of the KEEP_RECORDINGS_WITH_NOTES property.</param>
        /// <param name="aUTO_THIN_DATA">Initial value of the AUTO_THIN_DATA property.</param>
        public static DATA_THINNING CreateDATA_THINNING(global::System.Int32 dATA_THINNING_ID, global::System.String kEEP_BASELINE_RECORDINGS, global::System.String kEEP_RECORDINGS_WITH_NOTES, global::System.String aUTO_THIN_DATA)
        {
            // This factory takes the key plus all three non-nullable strings, so a created
            // DATA_THINNING has every required member assigned. The two nullable doubles and
            // LAST_THIN_GMT_EVENT are left null.
            DATA_THINNING dATA_THINNING = new DATA_THINNING();
            dATA_THINNING.DATA_THINNING_ID = dATA_THINNING_ID;
            // Each required string goes through SetValidValue(value, false). For example,
            // CreateDATA_THINNING(1, null, "a", "b") throws a ConstraintException at this
            // assignment, and no object is returned.
            dATA_THINNING.KEEP_BASELINE_RECORDINGS = kEEP_BASELINE_RECORDINGS;
            dATA_THINNING.KEEP_RECORDINGS_WITH_NOTES = kEEP_RECORDINGS_WITH_NOTES;
            dATA_THINNING.AUTO_THIN_DATA = aUTO_THIN_DATA;
            return dATA_THINNING;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DATA_THINNING_ID
        {
            // Key of DATA_THINNING. The factory sets it first, before the string assignments that
            // can throw.
            get
            {
                return _DATA_THINNING_ID;
            }
            set
            {
                OnDATA_THINNING_IDChanging(value);
                ReportPropertyChanging("DATA_THINNING_ID");
                _DATA_THINNING_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATA_THINNING_ID");
                OnDATA_THINNING_IDChanged();
            }
        }
        private global::System.Int32 _DATA_THINNING_ID;
        partial void OnDATA_THINNING_IDChanging(global::System.Int32 value);
        partial void OnDATA_THINNING_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String KEEP_BASELINE_RECORDINGS
        {
            // IsNullable=false in the attribute above is matched by the false flag in the setter
            // below. Both have to agree for the model and the object to enforce the same rule.
            get
            {
                return _KEEP_BASELINE_RECORDINGS;
            }
            set
            {
                OnKEEP_BASELINE_RECORDINGSChanging(value);
                ReportPropertyChanging("KEEP_BASELINE_RECORDINGS");
                // Null throws a ConstraintException from SetValidValue before the assignment, so
                // _KEEP_BASELINE_RECORDINGS keeps its previous value and ReportPropertyChanged and
                // OnKEEP_BASELINE_RECORDINGSChanged are not reached.
                _KEEP_BASELINE_RECORDINGS = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("KEEP_BASELINE_RECORDINGS");
                OnKEEP_BASELINE_RECORDINGSChanged();
            }
        }
        private global::System.String _KEEP_BASELINE_RECORDINGS;
        partial void OnKEEP_BASELINE_RECORDINGSChanging(global::System.String value);
        partial void OnKEEP_BASELINE_RECORDINGSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String KEEP_RECORDINGS_WITH_NOTES
        {
            // Required string with the same null rule as KEEP_BASELINE_RECORDINGS. An empty string
            // passes, because only null is rejected.
            get
            {
                return _KEEP_RECORDINGS_WITH_NOTES;
            }
            set
            {
                OnKEEP_RECORDINGS_WITH_NOTESChanging(value);
                ReportPropertyChanging("KEEP_RECORDINGS_WITH_NOTES");
                // Passing false makes a null assignment throw. Clearing this value means assigning
                // some non-null string, not null.
                _KEEP_RECORDINGS_WITH_NOTES = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("KEEP_RECORDINGS_WITH_NOTES");
                OnKEEP_RECORDINGS_WITH_NOTESChanged();
            }
        }
        private global::System.String _KEEP_RECORDINGS_WITH_NOTES;
        partial void OnKEEP_RECORDINGS_WITH_NOTESChanging(global::System.String value);
        partial void OnKEEP_RECORDINGS_WITH_NOTESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String AUTO_THIN_DATA
        {
            // The third required string of DATA_THINNING. It is also a factory parameter, so
            // CreateDATA_THINNING cannot leave it unassigned.
            get
            {
                return _AUTO_THIN_DATA;
            }
            set
            {
                OnAUTO_THIN_DATAChanging(value);
                ReportPropertyChanging("AUTO_THIN_DATA");
                // Same null check as the other required strings. The content is not checked, so
                // any non-null text is stored.
                _AUTO_THIN_DATA = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("AUTO_THIN_DATA");
                OnAUTO_THIN_DATAChanged();
            }
        }
        private global::System.String _AUTO_THIN_DATA;
        partial void OnAUTO_THIN_DATAChanging(global::System.String value);
        partial void OnAUTO_THIN_DATAChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> THIN_PERIOD_IN_SECONDS
        {
            // Nullable double with no range or sign check. Negative values, zero and NaN are
            // stored exactly as assigned.
            get
            {
                return _THIN_PERIOD_IN_SECONDS;
            }
            set
            {
                OnTHIN_PERIOD_IN_SECONDSChanging(value);
                ReportPropertyChanging("THIN_PERIOD_IN_SECONDS");
                // The Nullable<double> overload of SetValidValue passes null through, so null and
                // 0.0 remain different stored states.
                _THIN_PERIOD_IN_SECONDS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("THIN_PERIOD_IN_SECONDS");
                OnTHIN_PERIOD_IN_SECONDSChanged();
            }
        }
        private Nullable<global::System.Double> _THIN_PERIOD_IN_SECONDS;
        partial void OnTHIN_PERIOD_IN_SECONDSChanging(Nullable<global::System.Double> value);
        partial void OnTHIN_PERIOD_IN_SECONDSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> THIN_AT_SECONDS_PAST_MIDNIGHT
        {
            // The setter does not clamp to one day. Assigning 90000 stores 90000, and whether that
            // wraps past 86400 is left to the code that reads it.
            get
            {
                return _THIN_AT_SECONDS_PAST_MIDNIGHT;
            }
            set
            {
                OnTHIN_AT_SECONDS_PAST_MIDNIGHTChanging(value);
                ReportPropertyChanging("THIN_AT_SECONDS_PAST_MIDNIGHT");
                _THIN_AT_SECONDS_PAST_MIDNIGHT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("THIN_AT_SECONDS_PAST_MIDNIGHT");
                OnTHIN_AT_SECONDS_PAST_MIDNIGHTChanged();
            }
        }
        private Nullable<global::System.Double> _THIN_AT_SECONDS_PAST_MIDNIGHT;
        partial void OnTHIN_AT_SECONDS_PAST_MIDNIGHTChanging(Nullable<global::System.Double> value);
        partial void OnTHIN_AT_SECONDS_PAST_MIDNIGHTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String LAST_THIN_GMT_EVENT
        {
            // Held as a nullable string, not a date type. No parsing or time-zone handling happens
            // in the setter.
            get
            {
                return _LAST_THIN_GMT_EVENT;
            }
            set
            {
                OnLAST_THIN_GMT_EVENTChanging(value);
                ReportPropertyChanging("LAST_THIN_GMT_EVENT");
                // Nullable string path. Null is accepted and recorded as a change like any other
                // value.
                _LAST_THIN_GMT_EVENT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LAST_THIN_GMT_EVENT");
                OnLAST_THIN_GMT_EVENTChanged();
            }
        }
        private global::System.String _LAST_THIN_GMT_EVENT;
        partial void OnLAST_THIN_GMT_EVENTChanging(global::System.String value);
        partial void OnLAST_THIN_GMT_EVENTChanged();

        #endregion

    
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="DATA_THINNING_REGIONS")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DATA_THINNING_REGIONS : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DATA_THINNING_REGIONS object.
        /// </summary>
        /// <param name="rEGION_ID">Initial value of the REGION_ID property.</param>
        /// <param name="oLDER_THAN_VALUE">Initial value of the OLDER_THAN_VALUE property.</param>
        /// <param name="oNE_RECORDING_VALUE">Initial value of the ONE_RECORDING_VALUE property.</param>
        public static DATA_THINNING_REGIONS CreateDATA_THINNING_REGIONS(global::System.Int32 rEGION_ID, global::System.Double oLDER_THAN_VALUE, global::System.Double oNE_RECORDING_VALUE)
        {
            // Sets the key and both required doubles. The two ENG_UNIT_TYPE relationships are not
            // set here; they are linked afterwards through the navigation or Reference properties.
            DATA_THINNING_REGIONS dATA_THINNING_REGIONS = new DATA_THINNING_REGIONS();
            dATA_THINNING_REGIONS.REGION_ID = rEGION_ID;
            // A double cannot be null, so SetValidValue never throws here. Any value, including
            // 0.0, is accepted.
            dATA_THINNING_REGIONS.OLDER_THAN_VALUE = oLDER_THAN_VALUE;
            dATA_THINNING_REGIONS.ONE_RECORDING_VALUE = oNE_RECORDING_VALUE;
            return dATA_THINNING_REGIONS;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 REGION_ID
        {
            // Key of DATA_THINNING_REGIONS. It must be set before the entity is attached, for the
            // same key-change reason as the other classes.
            get
            {
                return _REGION_ID;
            }
            set
            {
                OnREGION_IDChanging(value);
                ReportPropertyChanging("REGION_ID");
                _REGION_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REGION_ID");
                OnREGION_IDChanged();
            }
        }
        private global::System.Int32 _REGION_ID;
        partial void OnREGION_IDChanging(global::System.Int32 value);
        partial void OnREGION_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double OLDER_THAN_VALUE
        {
            // Non-nullable double that defaults to 0.0. Unlike the nullable doubles in
            // DATA_THINNING, it cannot represent a missing value.
            get
            {
                return _OLDER_THAN_VALUE;
            }
            set
            {
                OnOLDER_THAN_VALUEChanging(value);
                ReportPropertyChanging("OLDER_THAN_VALUE");
                // No range check. A negative value is stored and reported like any other.
                _OLDER_THAN_VALUE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OLDER_THAN_VALUE");
                OnOLDER_THAN_VALUEChanged();
            }
        }
        private global::System.Double _OLDER_THAN_VALUE;
        partial void OnOLDER_THAN_VALUEChanging(global::System.Double value);
        partial void OnOLDER_THAN_VALUEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double ONE_RECORDING_VALUE
        {
            // Non-nullable double that also defaults to 0.0 when the entity is built without the
            // factory.
            get
            {
                return _ONE_RECORDING_VALUE;
            }
            set
            {
                OnONE_RECORDING_VALUEChanging(value);
                ReportPropertyChanging("ONE_RECORDING_VALUE");
                // Same pass-through SetValidValue call. Tracking sees the change only because the
                // assignment goes through this setter.
                _ONE_RECORDING_VALUE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ONE_RECORDING_VALUE");
                OnONE_RECORDING_VALUEChanged();
            }
        }
        private global::System.Double _ONE_RECORDING_VALUE;
        partial void OnONE_RECORDING_VALUEChanging(global::System.Double value);
        partial void OnONE_RECORDING_VALUEChanged();

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "OlderThanUnit20", "ENG_UNIT_TYPE")]
        public ENG_UNIT_TYPE ENG_UNIT_TYPE
        {
            // Reads the related ENG_UNIT_TYPE through association OlderThanUnit20. Value is null
            // when nothing is related or the relationship has not been loaded, so
            // ENG_UNIT_TYPEReference.Load() may be needed first.
            get
            {
                // The relationship name is namespace-qualified here, while the attribute above
                // gives namespace and name separately. Both must name the same association, or the
                // RelationshipManager lookup fails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.OlderThanUnit20", "ENG_UNIT_TYPE").Value;
            }
            // Assigning Value replaces the related entity for this association. Assigning null
            // removes the relationship; the other entity is not deleted.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.OlderThanUnit20", "ENG_UNIT_TYPE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ENG_UNIT_TYPE> ENG_UNIT_TYPEReference
        {
            // Exposes the EntityReference itself, which carries Load, IsLoaded and EntityKey.
            // Setting EntityKey relates a unit by its key without fetching the entity.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.OlderThanUnit20", "ENG_UNIT_TYPE");
            }
            // Null is ignored, so this setter cannot detach the relationship. A non-null value is
            // handed to InitializeRelatedReference, the path by which a deserialized reference,
            // carried by DataMember, is wired into this entity's RelationshipManager.
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.OlderThanUnit20", "ENG_UNIT_TYPE", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "OneRecUnit21", "ENG_UNIT_TYPE")]
        public ENG_UNIT_TYPE ENG_UNIT_TYPE1
        {
            // A second reference to ENG_UNIT_TYPE, kept apart from the first only by association
            // OneRecUnit21. Both pairs use the same role name "ENG_UNIT_TYPE", so the relationship
            // name is what keeps them apart.
            get
            {
                // Same lookup as ENG_UNIT_TYPE but under OneRecUnit21. Mixing up the two
                // association strings would silently read the other relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.OneRecUnit21", "ENG_UNIT_TYPE").Value;
            }
            // Setting this replaces only the OneRecUnit21 link. The OlderThanUnit20 link reached
            // through ENG_UNIT_TYPE is untouched, even when both point to the same unit.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.OneRecUnit21", "ENG_UNIT_TYPE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ENG_UNIT_TYPE> ENG_UNIT_TYPE1Reference
        {
            // Reference object for the OneRecUnit21 association. Its Load and IsLoaded are
            // independent of ENG_UNIT_TYPEReference.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.OneRecUnit21", "ENG_UNIT_TYPE");
            }
            set
            {
                // As with ENG_UNIT_TYPEReference, null is ignored, and a non-null reference is
                // initialized into the manager instead of replacing a related entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.OneRecUnit21", "ENG_UNIT_TYPE", value);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="DC_MACHINE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DC_MACHINE : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DC_MACHINE object.
        /// </summary>
        /// <param name="dC_MACHINE_DB_SITE">Initial value of the DC_MACHINE_DB_SITE property.</param>
        /// <param name="dC_MACHINE_DB_ID">Initial value of the DC_MACHINE_DB_ID property.</param>
        /// <param name="dC_MACHINE_ID">Initial value of the DC_MACHINE_ID property.</param>
        public static DC_MACHINE CreateDC_MACHINE(global::System.Int32 dC_MACHINE_DB_SITE, global::System.Int32 dC_MACHINE_DB_ID, global::System.Int32 dC_MACHINE_ID)
        {
            // DC_MACHINE has a three-part key, so the factory requires all three parts. Example:
            // CreateDC_MACHINE(1, 2, 7) and CreateDC_MACHINE(1, 3, 7) are different entities even
            // though both have DC_MACHINE_ID 7.
            DC_MACHINE dC_MACHINE = new DC_MACHINE();
            dC_MACHINE.DC_MACHINE_DB_SITE = dC_MACHINE_DB_SITE;
            dC_MACHINE.DC_MACHINE_DB_ID = dC_MACHINE_DB_ID;
            // The key is complete only after this third assignment. Until then the parts not yet
            // set read 0.
            dC_MACHINE.DC_MACHINE_ID = dC_MACHINE_ID;
            return dC_MACHINE;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DC_MACHINE_DB_SITE
        {
            // First of three key properties. A change to any one of them alters the entity's
            // identity and is rejected on a tracked Unchanged or Modified entity.
            get
            {
                return _DC_MACHINE_DB_SITE;
            }
            set
            {
                OnDC_MACHINE_DB_SITEChanging(value);
                ReportPropertyChanging("DC_MACHINE_DB_SITE");
                _DC_MACHINE_DB_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DC_MACHINE_DB_SITE");
                OnDC_MACHINE_DB_SITEChanged();
            }
        }
        private global::System.Int32 _DC_MACHINE_DB_SITE;
        partial void OnDC_MACHINE_DB_SITEChanging(global::System.Int32 value);
        partial void OnDC_MACHINE_DB_SITEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DC_MACHINE_DB_ID
        {
            // Second key part. Identity depends on the combination of all three key parts, not on
            // this value alone.
            get
            {
                return _DC_MACHINE_DB_ID;
            }
            set
            {
                OnDC_MACHINE_DB_IDChanging(value);
                ReportPropertyChanging("DC_MACHINE_DB_ID");
                _DC_MACHINE_DB_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DC_MACHINE_DB_ID");
                OnDC_MACHINE_DB_IDChanged();
            }
        }
        private global::System.Int32 _DC_MACHINE_DB_ID;
        partial void OnDC_MACHINE_DB_IDChanging(global::System.Int32 value);
        partial void OnDC_MACHINE_DB_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DC_MACHINE_ID
        {
            // Third key part. Two rows may share this value as long as DC_MACHINE_DB_SITE or
            // DC_MACHINE_DB_ID differs.
            get
            {
                return _DC_MACHINE_ID;
            }
            set
            {
                OnDC_MACHINE_IDChanging(value);
                ReportPropertyChanging("DC_MACHINE_ID");
                _DC_MACHINE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DC_MACHINE_ID");
                OnDC_MACHINE_IDChanged();
            }
        }
        private global::System.Int32 _DC_MACHINE_ID;
        partial void OnDC_MACHINE_IDChanging(global::System.Int32 value);
        partial void OnDC_MACHINE_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String NAME
        {
            // Nullable name string. The setter neither trims nor checks it for uniqueness.
            get
            {
                return _NAME;
            }
            set
            {
                OnNAMEChanging(value);
                ReportPropertyChanging("NAME");
                _NAME = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> LINE_FREQ_HZ
        {
            // Nullable double with no range check. Zero, negative values and null are all stored
            // as given.
            get
            {
                return _LINE_FREQ_HZ;
            }
            set
            {
                OnLINE_FREQ_HZChanging(value);
                ReportPropertyChanging("LINE_FREQ_HZ");
                _LINE_FREQ_HZ = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LINE_FREQ_HZ");
                OnLINE_FREQ_HZChanged();
            }
        }
        private Nullable<global::System.Double> _LINE_FREQ_HZ;
        partial void OnLINE_FREQ_HZChanging(Nullable<global::System.Double> value);
        partial void OnLINE_FREQ_HZChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> NUM_POLES
        {
            // Nullable int. No lower bound is enforced, so 0 or negative values pass through
            // SetValidValue.
            get
            {
                return _NUM_POLES;
            }
            set
            {
                OnNUM_POLESChanging(value);
                ReportPropertyChanging("NUM_POLES");
                _NUM_POLES = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NUM_POLES");
                OnNUM_POLESChanged();
            }
        }
        private Nullable<global::System.Int32> _NUM_POLES;
        partial void OnNUM_POLESChanging(Nullable<global::System.Int32> value);
        partial void OnNUM_POLESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> NUM_ARMATURE_SLOTS
        {
            // Held as a nullable double, unlike NUM_POLES, which is an int. Callers needing a
            // whole number must round or truncate it themselves.
            get
            {
                return _NUM_ARMATURE_SLOTS;
            }
            set
            {
                OnNUM_ARMATURE_SLOTSChanging(value);
                ReportPropertyChanging("NUM_ARMATURE_SLOTS");
                _NUM_ARMATURE_SLOTS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NUM_ARMATURE_SLOTS");
                OnNUM_ARMATURE_SLOTSChanged();
            }
        }
        private Nullable<global::System.Double> _NUM_ARMATURE_SLOTS;
        partial void OnNUM_ARMATURE_SLOTSChanging(Nullable<global::System.Double> value);
        partial void OnNUM_ARMATURE_SLOTSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> NUM_COMMUTATOR_BARS
        {
            // Also a nullable double. Fractional values such as 12.5 are stored unchanged.
            get
            {
                return _NUM_COMMUTATOR_BARS;
            }
            set
            {
                OnNUM_COMMUTATOR_BARSChanging(value);
                ReportPropertyChanging("NUM_COMMUTATOR_BARS");
                _NUM_COMMUTATOR_BARS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NUM_COMMUTATOR_BARS");
                OnNUM_COMMUTATOR_BARSChanged();
            }
        }
        private Nullable<global::System.Double> _NUM_COMMUTATOR_BARS;
        partial void OnNUM_COMMUTATOR_BARSChanging(Nullable<global::System.Double> value);
        partial void OnNUM_COMMUTATOR_BARSChanged();

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "DCMAC_SDB69", "SITE_DATABASE")]
        public SITE_DATABASE SITE_DATABASE
        {
            // Reads the related SITE_DATABASE through association DCMAC_SDB69. The result is null
            // when nothing is related or the reference is not loaded.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.DCMAC_SDB69", "SITE_DATABASE").Value;
            }
            // Assigning a SITE_DATABASE sets the DCMAC_SDB69 link. Assigning null removes the link
            // without deleting either entity.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.DCMAC_SDB69", "SITE_DATABASE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SITE_DATABASE> SITE_DATABASEReference
        {
            // Returns the EntityReference so callers can call Load, check IsLoaded, or relate by
            // EntityKey without fetching the database entity.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.DCMAC_SDB69", "SITE_DATABASE");
            }
            set
            {
                // Null is ignored. A non-null value is initialized into this entity's
                // RelationshipManager, the path used when a deserialized reference arrives through
                // DataMember.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SITE_DATABASE>("Telveria.Ascent.DAL.DCMAC_SDB69", "SITE_DATABASE", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "du_dcm97", "DIAG_UNIT")]
        public EntityCollection<DIAG_UNIT> DIAG_UNIT
        {
            // Returns the EntityCollection for association du_dcm97. Adding or removing DIAG_UNIT
            // items on it changes the relationship, and it holds nothing until loaded or filled.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DIAG_UNIT>("Telveria.Ascent.DAL.du_dcm97", "DIAG_UNIT");
            }
            set
            {
                // There is no way to replace the collection wholesale. Null is ignored, and a
                // non-null value is only initialized into the manager, so callers change
                // membership by adding and removing items.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DIAG_UNIT>("Telveria.Ascent.DAL.du_dcm97", "DIAG_UNIT", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
    
}
