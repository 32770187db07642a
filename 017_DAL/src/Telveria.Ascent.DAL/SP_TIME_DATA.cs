/*
 * Defines an Entity Framework entity for one row of the SP_TIME_DATA model type, keyed by four
 * values (MEAS_LOC_SITE, MEAS_LOC_ID, GMT_EVENT, ORDERING_SEQ) and carrying many optional numeric,
 * text and binary columns. Every scalar setter follows the same sequence: a partial Changing hook,
 * ReportPropertyChanging, validation through StructuralObject.SetValidValue,
 * ReportPropertyChanged, then a partial Changed hook, so the change tracker and any
 * property-change listeners see each assignment. Two navigation properties reach the related
 * ENG_UNIT_TYPE and MEAS_EVENT entities through the RelationshipManager by relationship and role
 * name. Each has a paired EntityReference property for loading the reference or setting it by key.
 */
namespace Telveria.Ascent.DAL {
    
    
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="SP_TIME_DATA")]
    [global::System.Serializable()]
    public partial class SP_TIME_DATA : global::System.Data.Objects.DataClasses.EntityObject {
        
        /// <summary>
        /// Builds an instance with only the four entity-key properties filled; every other column
        /// stays at its default (null for the nullable and reference-typed members). Each
        /// assignment goes through the public setter, so the Changing/Changed hooks and change
        /// notifications fire here too. A null gMT_EVENT makes the GMT_EVENT setter throw, because
        /// that key is declared non-nullable. Example: CreateSP_TIME_DATA(1, 42, someEventText, 0)
        /// returns an object whose key is (1, 42, someEventText, 0) and whose other properties are
        /// unset.
        /// </summary>
        public static SP_TIME_DATA CreateSP_TIME_DATA(int mEAS_LOC_SITE, int mEAS_LOC_ID, string gMT_EVENT, int oRDERING_SEQ) {
            global::Telveria.Ascent.DAL.SP_TIME_DATA sP_TIME_DATA = new global::Telveria.Ascent.DAL.SP_TIME_DATA();
            // The object is new and not yet attached to any context, so setting key values here is
            // allowed; after attaching as an existing entity the key should be treated as fixed.
            sP_TIME_DATA.MEAS_LOC_SITE = mEAS_LOC_SITE;
            sP_TIME_DATA.MEAS_LOC_ID = mEAS_LOC_ID;
            sP_TIME_DATA.GMT_EVENT = gMT_EVENT;
            sP_TIME_DATA.ORDERING_SEQ = oRDERING_SEQ;
            return sP_TIME_DATA;
        }
        
        /// <summary>
        /// Backing value for the first part of the composite key; it is written only through the
        /// MEAS_LOC_SITE setter, so change tracking always sees it change.
        /// </summary>
        private int _MEAS_LOC_SITE;

        /// <summary>
        /// First of the four key columns; EntityKeyProperty=true makes it part of the identity the
        /// context uses to match this object with its row, and IsNullable=false means a value is
        /// always required, which an int provides. Entity Framework rejects changing a key property
        /// on an entity it already tracks as unchanged or modified, so set the key before attaching
        /// or adding.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int MEAS_LOC_SITE {
            get {
                return this._MEAS_LOC_SITE;
            }
            set {
                // The Changing hook runs before anything is reported or stored, so an
                // implementation in the other part of this partial class can throw to veto the
                // value with no state touched; if no part implements it, the compiler removes the
                // call.
                this.OnMEAS_LOC_SITEChanging(value);
                // Tells the change tracker the old value is about to be replaced; it must precede
                // the field write so the original value can be captured for the later update.
                this.ReportPropertyChanging("MEAS_LOC_SITE");
                // For a plain int SetValidValue returns the value unchanged; it is kept so every
                // setter uses the same validation path.
                this._MEAS_LOC_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                // Reported only after the field holds the new value, so listeners reading the
                // property get the updated number.
                this.ReportPropertyChanged("MEAS_LOC_SITE");
                this.OnMEAS_LOC_SITEChanged();
            }
        }
        
        /// <summary>
        /// Backing value for the second key column; like the first it starts at 0 until a setter or
        /// the factory assigns it.
        /// </summary>
        private int _MEAS_LOC_ID;

        /// <summary>
        /// Second key column; together with the other three it must be unique per row, so two
        /// objects sharing all four values would map to the same entity key.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int MEAS_LOC_ID {
            get {
                return this._MEAS_LOC_ID;
            }
            set {
                // Same hook-then-report order as the other key setters; the hook sees the incoming
                // value before any validation.
                this.OnMEAS_LOC_IDChanging(value);
                this.ReportPropertyChanging("MEAS_LOC_ID");
                this._MEAS_LOC_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_ID");
                this.OnMEAS_LOC_IDChanged();
            }
        }
        
        /// <summary>
        /// Backing value for the only text key column; it stays null on an object built with new
        /// until the setter runs, while the factory always assigns it.
        /// </summary>
        private string _GMT_EVENT;

        /// <summary>
        /// Third key column and the only one of reference type; IsNullable=false on the attribute
        /// matches the false passed to SetValidValue below.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public string GMT_EVENT {
            get {
                return this._GMT_EVENT;
            }
            set {
                // The hook receives the raw value, which may still be null at this point because
                // the null check happens two lines later.
                this.OnGMT_EVENTChanging(value);
                this.ReportPropertyChanging("GMT_EVENT");
                // The false argument marks the column as non-nullable, so SetValidValue throws a
                // ConstraintException for null; an empty string is not null and passes. If it
                // throws, the field keeps its previous value.
                this._GMT_EVENT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("GMT_EVENT");
                this.OnGMT_EVENTChanged();
            }
        }
        
        /// <summary>
        /// Backing value for the fourth key column, holding the ordering number that separates rows
        /// that share the other three key values.
        /// </summary>
        private int _ORDERING_SEQ;

        /// <summary>
        /// Fourth key column; rows differing only in this number are distinct entities, e.g. (1,
        /// 42, e, 0) and (1, 42, e, 1) are two objects.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int ORDERING_SEQ {
            get {
                return this._ORDERING_SEQ;
            }
            set {
                this.OnORDERING_SEQChanging(value);
                this.ReportPropertyChanging("ORDERING_SEQ");
                this._ORDERING_SEQ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ORDERING_SEQ");
                this.OnORDERING_SEQChanged();
            }
        }
        
        /// <summary>
        /// First of many nullable columns; null here means the column has no value, distinct from
        /// 0.
        /// </summary>
        private global::System.Nullable<int> _EU_DB_SITE;

        /// <summary>
        /// Optional integer column; unlike the key properties its attribute leaves IsNullable at
        /// its default, so null can be stored and saved.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> EU_DB_SITE {
            get {
                return this._EU_DB_SITE;
            }
            set {
                // Hooks for nullable properties take Nullable<int>, so an implementation must
                // handle null as well as numbers.
                this.OnEU_DB_SITEChanging(value);
                this.ReportPropertyChanging("EU_DB_SITE");
                // SetValidValue on a Nullable<int> passes the value through, including null.
                this._EU_DB_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EU_DB_SITE");
                this.OnEU_DB_SITEChanged();
            }
        }
        
        /// <summary>
        /// Paired with EU_DB_SITE and EU_TYPE_CODE below as three separate nullable integers; the
        /// setters do not require them to be set together.
        /// </summary>
        private global::System.Nullable<int> _EU_DB_ID;

        /// <summary>
        /// Optional integer column; each of these nullable setters validates and reports only its
        /// own property, so setting one leaves the others as they were.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> EU_DB_ID {
            get {
                return this._EU_DB_ID;
            }
            set {
                this.OnEU_DB_IDChanging(value);
                this.ReportPropertyChanging("EU_DB_ID");
                this._EU_DB_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EU_DB_ID");
                this.OnEU_DB_IDChanged();
            }
        }
        
        /// <summary>
        /// Third member of the EU_ group of nullable integers; nothing in this class links its
        /// value to ENG_UNIT_TYPE, which is reached only through the navigation property further
        /// down.
        /// </summary>
        private global::System.Nullable<int> _EU_TYPE_CODE;

        /// <summary>
        /// Optional integer column with the standard notify-and-store setter.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> EU_TYPE_CODE {
            get {
                return this._EU_TYPE_CODE;
            }
            set {
                this.OnEU_TYPE_CODEChanging(value);
                this.ReportPropertyChanging("EU_TYPE_CODE");
                this._EU_TYPE_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EU_TYPE_CODE");
                this.OnEU_TYPE_CODEChanged();
            }
        }
        
        /// <summary>
        /// Backing value for a nullable text column; null is a valid stored state.
        /// </summary>
        private string _SECS_OR_REVS;

        /// <summary>
        /// Optional text column; the setter accepts any string, including null and empty, with no
        /// length or format check in this class.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public string SECS_OR_REVS {
            get {
                return this._SECS_OR_REVS;
            }
            set {
                this.OnSECS_OR_REVSChanging(value);
                this.ReportPropertyChanging("SECS_OR_REVS");
                // The true argument allows null, so no exception is raised for a missing value,
                // unlike GMT_EVENT.
                this._SECS_OR_REVS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SECS_OR_REVS");
                this.OnSECS_OR_REVSChanged();
            }
        }
        
        /// <summary>
        /// Nullable double backing field; null means the column has no value rather than 0.0.
        /// </summary>
        private global::System.Nullable<double> _OFF_SECS_OR_REVS;

        /// <summary>
        /// Optional floating-point column; the setter stores whatever double arrives, so NaN or
        /// infinity are not rejected here.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<double> OFF_SECS_OR_REVS {
            get {
                return this._OFF_SECS_OR_REVS;
            }
            set {
                this.OnOFF_SECS_OR_REVSChanging(value);
                this.ReportPropertyChanging("OFF_SECS_OR_REVS");
                // SetValidValue on Nullable<double> passes the value through unchanged.
                this._OFF_SECS_OR_REVS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OFF_SECS_OR_REVS");
                this.OnOFF_SECS_OR_REVSChanged();
            }
        }
        
        /// <summary>
        /// Backing value for a second nullable double paired by name with OFF_SECS_OR_REVS.
        /// </summary>
        private global::System.Nullable<double> _MAX_SECS_OR_REVS;

        /// <summary>
        /// Optional floating-point column; no ordering between it and OFF_SECS_OR_REVS is enforced
        /// by the setters.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<double> MAX_SECS_OR_REVS {
            get {
                return this._MAX_SECS_OR_REVS;
            }
            set {
                this.OnMAX_SECS_OR_REVSChanging(value);
                this.ReportPropertyChanging("MAX_SECS_OR_REVS");
                this._MAX_SECS_OR_REVS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAX_SECS_OR_REVS");
                this.OnMAX_SECS_OR_REVSChanged();
            }
        }
        
        /// <summary>
        /// Nullable count column; negative numbers and zero are accepted by the setter as they
        /// stand.
        /// </summary>
        private global::System.Nullable<int> _NUMBER_OF_SAMPLES;

        /// <summary>
        /// Optional integer column; the setter neither bounds the count nor checks it against the
        /// binary payloads.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> NUMBER_OF_SAMPLES {
            get {
                return this._NUMBER_OF_SAMPLES;
            }
            set {
                this.OnNUMBER_OF_SAMPLESChanging(value);
                this.ReportPropertyChanging("NUMBER_OF_SAMPLES");
                this._NUMBER_OF_SAMPLES = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NUMBER_OF_SAMPLES");
                this.OnNUMBER_OF_SAMPLESChanged();
            }
        }
        
        /// <summary>
        /// Start of the WIN_ trio of nullable integers, which follows the same site/id/type-code
        /// pattern as the EU_ trio above.
        /// </summary>
        private global::System.Nullable<int> _WIN_DB_SITE;

        /// <summary>
        /// Optional integer column; each WIN_ property is set independently.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> WIN_DB_SITE {
            get {
                return this._WIN_DB_SITE;
            }
            set {
                this.OnWIN_DB_SITEChanging(value);
                this.ReportPropertyChanging("WIN_DB_SITE");
                this._WIN_DB_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WIN_DB_SITE");
                this.OnWIN_DB_SITEChanged();
            }
        }
        
        /// <summary>
        /// Second WIN_ column; null and any int are both stored as given.
        /// </summary>
        private global::System.Nullable<int> _WIN_DB_ID;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> WIN_DB_ID {
            get {
                return this._WIN_DB_ID;
            }
            set {
                this.OnWIN_DB_IDChanging(value);
                this.ReportPropertyChanging("WIN_DB_ID");
                this._WIN_DB_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WIN_DB_ID");
                this.OnWIN_DB_IDChanged();
            }
        }
        
        /// <summary>
        /// Third WIN_ column, a nullable integer like the others in its group.
        /// </summary>
        private global::System.Nullable<int> _WIN_TYPE_CODE;

        /// <summary>
        /// Optional integer column with the standard setter sequence.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> WIN_TYPE_CODE {
            get {
                return this._WIN_TYPE_CODE;
            }
            set {
                this.OnWIN_TYPE_CODEChanging(value);
                this.ReportPropertyChanging("WIN_TYPE_CODE");
                this._WIN_TYPE_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WIN_TYPE_CODE");
                this.OnWIN_TYPE_CODEChanged();
            }
        }
        
        /// <summary>
        /// Start of the AVE_WT_ trio, another independent site/id/type-code set of nullable
        /// integers.
        /// </summary>
        private global::System.Nullable<int> _AVE_WT_DB_SITE;

        /// <summary>
        /// Optional integer column; none of the AVE_WT_ values is checked against another.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> AVE_WT_DB_SITE {
            get {
                return this._AVE_WT_DB_SITE;
            }
            set {
                this.OnAVE_WT_DB_SITEChanging(value);
                this.ReportPropertyChanging("AVE_WT_DB_SITE");
                this._AVE_WT_DB_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AVE_WT_DB_SITE");
                this.OnAVE_WT_DB_SITEChanged();
            }
        }
        
        /// <summary>
        /// Second AVE_WT_ column, stored as given including null.
        /// </summary>
        private global::System.Nullable<int> _AVE_WT_DB_ID;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> AVE_WT_DB_ID {
            get {
                return this._AVE_WT_DB_ID;
            }
            set {
                this.OnAVE_WT_DB_IDChanging(value);
                this.ReportPropertyChanging("AVE_WT_DB_ID");
                this._AVE_WT_DB_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AVE_WT_DB_ID");
                this.OnAVE_WT_DB_IDChanged();
            }
        }
        
        /// <summary>
        /// Third AVE_WT_ column.
        /// </summary>
        private global::System.Nullable<int> _AVE_WT_TYPE_CODE;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> AVE_WT_TYPE_CODE {
            get {
                return this._AVE_WT_TYPE_CODE;
            }
            set {
                this.OnAVE_WT_TYPE_CODEChanging(value);
                this.ReportPropertyChanging("AVE_WT_TYPE_CODE");
                this._AVE_WT_TYPE_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AVE_WT_TYPE_CODE");
                this.OnAVE_WT_TYPE_CODEChanged();
            }
        }
        
        /// <summary>
        /// Start of the AVE_SY_ trio, the fourth group shaped like EU_, WIN_ and AVE_WT_.
        /// </summary>
        private global::System.Nullable<int> _AVE_SY_DB_SITE;

        /// <summary>
        /// Optional integer column; its setter follows the same five-step pattern as all other
        /// scalars.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> AVE_SY_DB_SITE {
            get {
                return this._AVE_SY_DB_SITE;
            }
            set {
                this.OnAVE_SY_DB_SITEChanging(value);
                this.ReportPropertyChanging("AVE_SY_DB_SITE");
                this._AVE_SY_DB_SITE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AVE_SY_DB_SITE");
                this.OnAVE_SY_DB_SITEChanged();
            }
        }
        
        /// <summary>
        /// Second AVE_SY_ column.
        /// </summary>
        private global::System.Nullable<int> _AVE_SY_DB_ID;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> AVE_SY_DB_ID {
            get {
                return this._AVE_SY_DB_ID;
            }
            set {
                this.OnAVE_SY_DB_IDChanging(value);
                this.ReportPropertyChanging("AVE_SY_DB_ID");
                this._AVE_SY_DB_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AVE_SY_DB_ID");
                this.OnAVE_SY_DB_IDChanged();
            }
        }
        
        /// <summary>
        /// Third AVE_SY_ column.
        /// </summary>
        private global::System.Nullable<int> _AVE_SY_TYPE_CODE;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> AVE_SY_TYPE_CODE {
            get {
                return this._AVE_SY_TYPE_CODE;
            }
            set {
                this.OnAVE_SY_TYPE_CODEChanging(value);
                this.ReportPropertyChanging("AVE_SY_TYPE_CODE");
                this._AVE_SY_TYPE_CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AVE_SY_TYPE_CODE");
                this.OnAVE_SY_TYPE_CODEChanged();
            }
        }
        
        /// <summary>
        /// Nullable double whose name suggests a percentage; the setter imposes no range, so a
        /// value such as 150 or -5 is stored unchanged.
        /// </summary>
        private global::System.Nullable<double> _AVE_OVERLAP_PCT;

        /// <summary>
        /// Optional floating-point column stored without conversion or bounds.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<double> AVE_OVERLAP_PCT {
            get {
                return this._AVE_OVERLAP_PCT;
            }
            set {
                this.OnAVE_OVERLAP_PCTChanging(value);
                this.ReportPropertyChanging("AVE_OVERLAP_PCT");
                this._AVE_OVERLAP_PCT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AVE_OVERLAP_PCT");
                this.OnAVE_OVERLAP_PCTChanged();
            }
        }
        
        /// <summary>
        /// Nullable integer count; zero and negative values pass the setter.
        /// </summary>
        private global::System.Nullable<int> _NUM_OF_AVERAGES;

        /// <summary>
        /// Optional integer column with the standard notify-and-store setter.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> NUM_OF_AVERAGES {
            get {
                return this._NUM_OF_AVERAGES;
            }
            set {
                this.OnNUM_OF_AVERAGESChanging(value);
                this.ReportPropertyChanging("NUM_OF_AVERAGES");
                this._NUM_OF_AVERAGES = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NUM_OF_AVERAGES");
                this.OnNUM_OF_AVERAGESChanged();
            }
        }
        
        /// <summary>
        /// Nullable double; the setter does no unit conversion, so callers must supply the value in
        /// the unit the column already holds.
        /// </summary>
        private global::System.Nullable<double> _ASSOC_RPM_IN_HZ;

        /// <summary>
        /// Optional floating-point column.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<double> ASSOC_RPM_IN_HZ {
            get {
                return this._ASSOC_RPM_IN_HZ;
            }
            set {
                this.OnASSOC_RPM_IN_HZChanging(value);
                this.ReportPropertyChanging("ASSOC_RPM_IN_HZ");
                this._ASSOC_RPM_IN_HZ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ASSOC_RPM_IN_HZ");
                this.OnASSOC_RPM_IN_HZChanged();
            }
        }
        
        /// <summary>
        /// Nullable text column; the true flag on SetValidValue permits null.
        /// </summary>
        private string _NAME;

        /// <summary>
        /// Optional text column; strings of any length are accepted here, and any column length
        /// limit is enforced only by the database when saving.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public string NAME {
            get {
                return this._NAME;
            }
            set {
                this.OnNAMEChanging(value);
                this.ReportPropertyChanging("NAME");
                this._NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
                this.OnNAMEChanged();
            }
        }
        
        /// <summary>
        /// Nullable text column whose name ends in _YN; the setter does not restrict it to
        /// particular values, so any string or null is stored.
        /// </summary>
        private string _COMPLEX_YN;

        /// <summary>
        /// Optional text column; callers decide what strings it may hold.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public string COMPLEX_YN {
            get {
                return this._COMPLEX_YN;
            }
            set {
                this.OnCOMPLEX_YNChanging(value);
                this.ReportPropertyChanging("COMPLEX_YN");
                this._COMPLEX_YN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("COMPLEX_YN");
                this.OnCOMPLEX_YNChanged();
            }
        }
        
        /// <summary>
        /// Backing array for a binary column; it holds whatever array the setter receives after
        /// validation.
        /// </summary>
        private byte[] _WAVEFORM_DATA;

        /// <summary>
        /// Optional binary column; unlike the scalar properties its getter goes through
        /// StructuralObject.GetValidValue instead of returning the field directly.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public byte[] WAVEFORM_DATA {
            get {
                // Binary getters route through GetValidValue, the library's counterpart to
                // SetValidValue for byte arrays; the same pattern repeats on OTHERDATA, SRC,
                // TACH_INTERVALS and TACH_DATA.
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(this._WAVEFORM_DATA);
            }
            set {
                this.OnWAVEFORM_DATAChanging(value);
                this.ReportPropertyChanging("WAVEFORM_DATA");
                // The true argument allows a null array, and an empty array is also accepted; the
                // bytes are not parsed or checked here.
                this._WAVEFORM_DATA = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("WAVEFORM_DATA");
                this.OnWAVEFORM_DATAChanged();
            }
        }
        
        /// <summary>
        /// Nullable integer backing field.
        /// </summary>
        private global::System.Nullable<int> _DATATYPE;

        /// <summary>
        /// Optional integer column; the setter does not restrict it to particular codes.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> DATATYPE {
            get {
                return this._DATATYPE;
            }
            set {
                this.OnDATATYPEChanging(value);
                this.ReportPropertyChanging("DATATYPE");
                this._DATATYPE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DATATYPE");
                this.OnDATATYPEChanged();
            }
        }
        
        /// <summary>
        /// Backing array for another nullable binary column.
        /// </summary>
        private byte[] _OTHERDATA;

        /// <summary>
        /// Optional binary column handled exactly like WAVEFORM_DATA, with GetValidValue on read
        /// and nullable SetValidValue on write.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public byte[] OTHERDATA {
            get {
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(this._OTHERDATA);
            }
            set {
                this.OnOTHERDATAChanging(value);
                this.ReportPropertyChanging("OTHERDATA");
                this._OTHERDATA = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("OTHERDATA");
                this.OnOTHERDATAChanged();
            }
        }
        
        /// <summary>
        /// Backing array for a third nullable binary column.
        /// </summary>
        private byte[] _SRC;

        /// <summary>
        /// Optional binary column using the same byte-array get and set path as the other binary
        /// properties.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public byte[] SRC {
            get {
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(this._SRC);
            }
            set {
                this.OnSRCChanging(value);
                this.ReportPropertyChanging("SRC");
                this._SRC = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SRC");
                this.OnSRCChanged();
            }
        }
        
        /// <summary>
        /// Nullable double; stored as given, with no range check.
        /// </summary>
        private global::System.Nullable<double> _BIAS_VOLTAGE;

        /// <summary>
        /// Optional floating-point column.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<double> BIAS_VOLTAGE {
            get {
                return this._BIAS_VOLTAGE;
            }
            set {
                this.OnBIAS_VOLTAGEChanging(value);
                this.ReportPropertyChanging("BIAS_VOLTAGE");
                this._BIAS_VOLTAGE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BIAS_VOLTAGE");
                this.OnBIAS_VOLTAGEChanged();
            }
        }
        
        /// <summary>
        /// Nullable text column; the setter does not tie its value to BIAS_VOLTAGE or restrict it
        /// to any set of strings.
        /// </summary>
        private string _BV_ALARM_TRIGGERED;

        /// <summary>
        /// Optional text column; null is permitted.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public string BV_ALARM_TRIGGERED {
            get {
                return this._BV_ALARM_TRIGGERED;
            }
            set {
                this.OnBV_ALARM_TRIGGEREDChanging(value);
                this.ReportPropertyChanging("BV_ALARM_TRIGGERED");
                this._BV_ALARM_TRIGGERED = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("BV_ALARM_TRIGGERED");
                this.OnBV_ALARM_TRIGGEREDChanged();
            }
        }
        
        /// <summary>
        /// Nullable double backing field.
        /// </summary>
        private global::System.Nullable<double> _OCC_AVG_VAL;

        /// <summary>
        /// Optional floating-point column with the standard setter sequence.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<double> OCC_AVG_VAL {
            get {
                return this._OCC_AVG_VAL;
            }
            set {
                this.OnOCC_AVG_VALChanging(value);
                this.ReportPropertyChanging("OCC_AVG_VAL");
                this._OCC_AVG_VAL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OCC_AVG_VAL");
                this.OnOCC_AVG_VALChanged();
            }
        }
        
        /// <summary>
        /// Backing array for a nullable binary column, separate from TACH_DATA further down.
        /// </summary>
        private byte[] _TACH_INTERVALS;

        /// <summary>
        /// Optional binary column; its bytes are opaque to this class and are neither sized nor
        /// interpreted.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public byte[] TACH_INTERVALS {
            get {
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(this._TACH_INTERVALS);
            }
            set {
                this.OnTACH_INTERVALSChanging(value);
                this.ReportPropertyChanging("TACH_INTERVALS");
                this._TACH_INTERVALS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("TACH_INTERVALS");
                this.OnTACH_INTERVALSChanged();
            }
        }
        
        /// <summary>
        /// Nullable text column.
        /// </summary>
        private string _DEMOD;

        /// <summary>
        /// Optional text column; any string is stored as given.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public string DEMOD {
            get {
                return this._DEMOD;
            }
            set {
                this.OnDEMODChanging(value);
                this.ReportPropertyChanging("DEMOD");
                this._DEMOD = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DEMOD");
                this.OnDEMODChanged();
            }
        }
        
        /// <summary>
        /// Nullable integer backing field; its name pairs it with DMAX_HZ.
        /// </summary>
        private global::System.Nullable<int> _DMIN_HZ;

        /// <summary>
        /// Optional integer column; the setters do not enforce DMIN_HZ &lt;= DMAX_HZ, so a pair
        /// such as 500 and 100 is stored as given.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> DMIN_HZ {
            get {
                return this._DMIN_HZ;
            }
            set {
                this.OnDMIN_HZChanging(value);
                this.ReportPropertyChanging("DMIN_HZ");
                this._DMIN_HZ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DMIN_HZ");
                this.OnDMIN_HZChanged();
            }
        }
        
        /// <summary>
        /// Nullable integer backing field, the upper member of the DMIN_HZ/DMAX_HZ pair.
        /// </summary>
        private global::System.Nullable<int> _DMAX_HZ;

        /// <summary>
        /// Optional integer column, set independently of DMIN_HZ.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> DMAX_HZ {
            get {
                return this._DMAX_HZ;
            }
            set {
                this.OnDMAX_HZChanging(value);
                this.ReportPropertyChanging("DMAX_HZ");
                this._DMAX_HZ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DMAX_HZ");
                this.OnDMAX_HZChanged();
            }
        }
        
        /// <summary>
        /// Nullable double; like the other measurement doubles it is stored, not computed, by this
        /// class.
        /// </summary>
        private global::System.Nullable<double> _RMS_OVERALL;

        /// <summary>
        /// Optional floating-point column; no relation to the waveform bytes is checked.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<double> RMS_OVERALL {
            get {
                return this._RMS_OVERALL;
            }
            set {
                this.OnRMS_OVERALLChanging(value);
                this.ReportPropertyChanging("RMS_OVERALL");
                this._RMS_OVERALL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RMS_OVERALL");
                this.OnRMS_OVERALLChanged();
            }
        }
        
        /// <summary>
        /// Nullable double backing field.
        /// </summary>
        private global::System.Nullable<double> _TRUE_PKPK;

        /// <summary>
        /// Optional floating-point column, stored independently of RMS_OVERALL.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<double> TRUE_PKPK {
            get {
                return this._TRUE_PKPK;
            }
            set {
                this.OnTRUE_PKPKChanging(value);
                this.ReportPropertyChanging("TRUE_PKPK");
                this._TRUE_PKPK = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TRUE_PKPK");
                this.OnTRUE_PKPKChanged();
            }
        }
        
        /// <summary>
        /// Nullable double backing field.
        /// </summary>
        private global::System.Nullable<double> _CREST_FACTOR;

        /// <summary>
        /// Optional floating-point column; it is not derived from RMS_OVERALL or TRUE_PKPK here, so
        /// all three can disagree if set inconsistently.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<double> CREST_FACTOR {
            get {
                return this._CREST_FACTOR;
            }
            set {
                this.OnCREST_FACTORChanging(value);
                this.ReportPropertyChanging("CREST_FACTOR");
                this._CREST_FACTOR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CREST_FACTOR");
                this.OnCREST_FACTORChanged();
            }
        }
        
        /// <summary>
        /// Nullable integer holding an identifier; it is a plain column, not a navigation property,
        /// so setting it loads or attaches nothing.
        /// </summary>
        private global::System.Nullable<int> _REPEAT_RECORD_ID;

        /// <summary>
        /// Optional integer column; no related entity is looked up when it changes.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> REPEAT_RECORD_ID {
            get {
                return this._REPEAT_RECORD_ID;
            }
            set {
                this.OnREPEAT_RECORD_IDChanging(value);
                this.ReportPropertyChanging("REPEAT_RECORD_ID");
                this._REPEAT_RECORD_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("REPEAT_RECORD_ID");
                this.OnREPEAT_RECORD_IDChanged();
            }
        }
        
        /// <summary>
        /// Nullable integer identifier, also a plain column with no relationship behaviour in this
        /// class.
        /// </summary>
        private global::System.Nullable<int> _LINK_RECORD_ID;

        /// <summary>
        /// Optional integer column.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> LINK_RECORD_ID {
            get {
                return this._LINK_RECORD_ID;
            }
            set {
                this.OnLINK_RECORD_IDChanging(value);
                this.ReportPropertyChanging("LINK_RECORD_ID");
                this._LINK_RECORD_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LINK_RECORD_ID");
                this.OnLINK_RECORD_IDChanged();
            }
        }
        
        /// <summary>
        /// Nullable integer identifier stored as given.
        /// </summary>
        private global::System.Nullable<int> _MULTI_LINK_ID;

        /// <summary>
        /// Optional integer column.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> MULTI_LINK_ID {
            get {
                return this._MULTI_LINK_ID;
            }
            set {
                this.OnMULTI_LINK_IDChanging(value);
                this.ReportPropertyChanging("MULTI_LINK_ID");
                this._MULTI_LINK_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MULTI_LINK_ID");
                this.OnMULTI_LINK_IDChanged();
            }
        }
        
        /// <summary>
        /// Nullable integer backing field.
        /// </summary>
        private global::System.Nullable<int> _CHANNEL_ID;

        /// <summary>
        /// Optional integer column; any int or null is accepted.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> CHANNEL_ID {
            get {
                return this._CHANNEL_ID;
            }
            set {
                this.OnCHANNEL_IDChanging(value);
                this.ReportPropertyChanging("CHANNEL_ID");
                this._CHANNEL_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CHANNEL_ID");
                this.OnCHANNEL_IDChanged();
            }
        }
        
        /// <summary>
        /// Nullable integer backing field.
        /// </summary>
        private global::System.Nullable<int> _RESPONSE_DIRECTION;

        /// <summary>
        /// Optional integer column; the setter does not check it against a list of allowed codes.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> RESPONSE_DIRECTION {
            get {
                return this._RESPONSE_DIRECTION;
            }
            set {
                this.OnRESPONSE_DIRECTIONChanging(value);
                this.ReportPropertyChanging("RESPONSE_DIRECTION");
                this._RESPONSE_DIRECTION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RESPONSE_DIRECTION");
                this.OnRESPONSE_DIRECTIONChanged();
            }
        }
        
        /// <summary>
        /// Nullable integer identifier; like the other *_ID columns it is not backed by a
        /// navigation property here.
        /// </summary>
        private global::System.Nullable<int> _REFERENCE_POINT_ID;

        /// <summary>
        /// Optional integer column.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> REFERENCE_POINT_ID {
            get {
                return this._REFERENCE_POINT_ID;
            }
            set {
                this.OnREFERENCE_POINT_IDChanging(value);
                this.ReportPropertyChanging("REFERENCE_POINT_ID");
                this._REFERENCE_POINT_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("REFERENCE_POINT_ID");
                this.OnREFERENCE_POINT_IDChanged();
            }
        }
        
        /// <summary>
        /// Nullable integer backing field paired by name with RESPONSE_DIRECTION.
        /// </summary>
        private global::System.Nullable<int> _REFERENCE_DIRECTION;

        /// <summary>
        /// Optional integer column, set independently of RESPONSE_DIRECTION.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.Nullable<int> REFERENCE_DIRECTION {
            get {
                return this._REFERENCE_DIRECTION;
            }
            set {
                this.OnREFERENCE_DIRECTIONChanging(value);
                this.ReportPropertyChanging("REFERENCE_DIRECTION");
                this._REFERENCE_DIRECTION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("REFERENCE_DIRECTION");
                this.OnREFERENCE_DIRECTIONChanged();
            }
        }
        
        /// <summary>
        /// Backing array for the last nullable binary column.
        /// </summary>
        private byte[] _TACH_DATA;

        /// <summary>
        /// Optional binary column read through GetValidValue and written through nullable
        /// SetValidValue, the same as TACH_INTERVALS.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public byte[] TACH_DATA {
            get {
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(this._TACH_DATA);
            }
            set {
                this.OnTACH_DATAChanging(value);
                this.ReportPropertyChanging("TACH_DATA");
                this._TACH_DATA = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("TACH_DATA");
                this.OnTACH_DATAChanged();
            }
        }
        
        /// <summary>
        /// Nullable text backing field.
        /// </summary>
        private string _FIRMWARE;

        /// <summary>
        /// Optional text column; the setter does not parse or check the string.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public string FIRMWARE {
            get {
                return this._FIRMWARE;
            }
            set {
                this.OnFIRMWAREChanging(value);
                this.ReportPropertyChanging("FIRMWARE");
                this._FIRMWARE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FIRMWARE");
                this.OnFIRMWAREChanged();
            }
        }
        
        /// <summary>
        /// Navigation to the related ENG_UNIT_TYPE entity through the OCCEngUnitType280
        /// relationship. The XML and SOAP ignore attributes keep the related entity out of
        /// XmlSerializer output, while DataMember keeps it in data-contract serialization, where
        /// IsReference=true on the class preserves shared references.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "OCCEngUnitType280", "ENG_UNIT_TYPE")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public global::Telveria.Ascent.DAL.ENG_UNIT_TYPE ENG_UNIT_TYPE {
            get {
                // Returns null when no related entity is loaded or attached; reading this does not
                // load it by itself, so the reference must be loaded or included in the query
                // first.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.ENG_UNIT_TYPE>("Telveria.Ascent.DAL.OCCEngUnitType280", "ENG_UNIT_TYPE").Value;
            }
            // Assigning replaces the related entity in the relationship, and the context records
            // that change when the object is tracked.
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.ENG_UNIT_TYPE>("Telveria.Ascent.DAL.OCCEngUnitType280", "ENG_UNIT_TYPE").Value = value;
            }
        }
        
        /// <summary>
        /// Exposes the EntityReference wrapper for the same relationship, used to call Load, check
        /// IsLoaded, or set the related key without materialising the entity; Browsable(false)
        /// hides it from property-grid style designers.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Telveria.Ascent.DAL.ENG_UNIT_TYPE> ENG_UNIT_TYPEReference {
            get {
                // Both this property and ENG_UNIT_TYPE fetch the reference with the same
                // relationship and role names, so they always act on one shared EntityReference.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.ENG_UNIT_TYPE>("Telveria.Ascent.DAL.OCCEngUnitType280", "ENG_UNIT_TYPE");
            }
            set {
                // A null assignment is ignored and the existing reference is kept; only a non-null
                // reference is passed to InitializeRelatedReference, which lets a deserialized
                // reference be attached to this object.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Telveria.Ascent.DAL.ENG_UNIT_TYPE>("Telveria.Ascent.DAL.OCCEngUnitType280", "ENG_UNIT_TYPE", value);
                }
            }
        }
        
        /// <summary>
        /// Navigation to the MEAS_EVENT entity this row belongs to, through the SPTIME_PARENT281
        /// relationship; serialization attributes match ENG_UNIT_TYPE above.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "SPTIME_PARENT281", "MEAS_EVENT")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public global::Telveria.Ascent.DAL.MEAS_EVENT MEAS_EVENT {
            get {
                // Yields null until the related MEAS_EVENT is loaded or attached in the same
                // context; it does not trigger a query by itself.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.MEAS_EVENT>("Telveria.Ascent.DAL.SPTIME_PARENT281", "MEAS_EVENT").Value;
            }
            // Assigning sets the related MEAS_EVENT, and the context tracks it as a relationship
            // change when this object is attached.
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.MEAS_EVENT>("Telveria.Ascent.DAL.SPTIME_PARENT281", "MEAS_EVENT").Value = value;
            }
        }
        
        /// <summary>
        /// EntityReference for the MEAS_EVENT relationship, the handle for explicit loading or
        /// setting the related key.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Telveria.Ascent.DAL.MEAS_EVENT> MEAS_EVENTReference {
            get {
                // Uses the same relationship and role names as MEAS_EVENT above, so both
                // properties share one reference object.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Telveria.Ascent.DAL.MEAS_EVENT>("Telveria.Ascent.DAL.SPTIME_PARENT281", "MEAS_EVENT");
            }
            set {
                // Null is skipped here, so assigning null leaves the current reference in place
                // rather than clearing it.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Telveria.Ascent.DAL.MEAS_EVENT>("Telveria.Ascent.DAL.SPTIME_PARENT281", "MEAS_EVENT", value);
                }
            }
        }
        
        /// <summary>
        /// Partial hook declarations for every scalar property; each Changing hook receives the
        /// incoming value before validation and each Changed hook runs after the new value is
        /// stored and reported. Unimplemented hooks cost nothing because their calls are removed by
        /// the compiler.
        /// </summary>
        partial void OnMEAS_LOC_SITEChanging(int value);
        
        partial void OnMEAS_LOC_SITEChanged();
        
        partial void OnMEAS_LOC_IDChanging(int value);
        
        partial void OnMEAS_LOC_IDChanged();
        
        /// <summary>
        /// Implementations must allow for null here, since this hook runs before SetValidValue
        /// rejects a null GMT_EVENT.
        /// </summary>
        partial void OnGMT_EVENTChanging(string value);
        
        partial void OnGMT_EVENTChanged();
        
        partial void OnORDERING_SEQChanging(int value);
        
        partial void OnORDERING_SEQChanged();
        
        /// <summary>
        /// Hooks for nullable properties take the Nullable&lt;T&gt; type, so implementations have
        /// to handle null.
        /// </summary>
        partial void OnEU_DB_SITEChanging(global::System.Nullable<int> value);
        
        partial void OnEU_DB_SITEChanged();
        
        partial void OnEU_DB_IDChanging(global::System.Nullable<int> value);
        
        partial void OnEU_DB_IDChanged();
        
        partial void OnEU_TYPE_CODEChanging(global::System.Nullable<int> value);
        
        partial void OnEU_TYPE_CODEChanged();
        
        partial void OnSECS_OR_REVSChanging(string value);
        
        partial void OnSECS_OR_REVSChanged();
        
        partial void OnOFF_SECS_OR_REVSChanging(global::System.Nullable<double> value);
        
        partial void OnOFF_SECS_OR_REVSChanged();
        
        partial void OnMAX_SECS_OR_REVSChanging(global::System.Nullable<double> value);
        
        partial void OnMAX_SECS_OR_REVSChanged();
        
        partial void OnNUMBER_OF_SAMPLESChanging(global::System.Nullable<int> value);
        
        partial void OnNUMBER_OF_SAMPLESChanged();
        
        partial void OnWIN_DB_SITEChanging(global::System.Nullable<int> value);
        
        partial void OnWIN_DB_SITEChanged();
        
        partial void OnWIN_DB_IDChanging(global::System.Nullable<int> value);
        
        partial void OnWIN_DB_IDChanged();
        
        partial void OnWIN_TYPE_CODEChanging(global::System.Nullable<int> value);
        
        partial void OnWIN_TYPE_CODEChanged();
        
        partial void OnAVE_WT_DB_SITEChanging(global::System.Nullable<int> value);
        
        partial void OnAVE_WT_DB_SITEChanged();
        
        partial void OnAVE_WT_DB_IDChanging(global::System.Nullable<int> value);
        
        partial void OnAVE_WT_DB_IDChanged();
        
        partial void OnAVE_WT_TYPE_CODEChanging(global::System.Nullable<int> value);
        
        partial void OnAVE_WT_TYPE_CODEChanged();
        
        partial void OnAVE_SY_DB_SITEChanging(global::System.Nullable<int> value);
        
        partial void OnAVE_SY_DB_SITEChanged();
        
        partial void OnAVE_SY_DB_IDChanging(global::System.Nullable<int> value);
        
        partial void OnAVE_SY_DB_IDChanged();
        
        partial void OnAVE_SY_TYPE_CODEChanging(global::System.Nullable<int> value);
        
        partial void OnAVE_SY_TYPE_CODEChanged();
        
        partial void OnAVE_OVERLAP_PCTChanging(global::System.Nullable<double> value);
        
        partial void OnAVE_OVERLAP_PCTChanged();
        
        partial void OnNUM_OF_AVERAGESChanging(global::System.Nullable<int> value);
        
        partial void OnNUM_OF_AVERAGESChanged();
        
        partial void OnASSOC_RPM_IN_HZChanging(global::System.Nullable<double> value);
        
        partial void OnASSOC_RPM_IN_HZChanged();
        
        partial void OnNAMEChanging(string value);
        
        partial void OnNAMEChanged();
        
        partial void OnCOMPLEX_YNChanging(string value);
        
        partial void OnCOMPLEX_YNChanged();
        
        partial void OnDATATYPEChanging(global::System.Nullable<int> value);
        
        partial void OnDATATYPEChanged();
        
        partial void OnBIAS_VOLTAGEChanging(global::System.Nullable<double> value);
        
        partial void OnBIAS_VOLTAGEChanged();
        
        partial void OnBV_ALARM_TRIGGEREDChanging(string value);
        
        partial void OnBV_ALARM_TRIGGEREDChanged();
        
        partial void OnOCC_AVG_VALChanging(global::System.Nullable<double> value);
        
        partial void OnOCC_AVG_VALChanged();
        
        partial void OnDEMODChanging(string value);
        
        partial void OnDEMODChanged();
        
        partial void OnDMIN_HZChanging(global::System.Nullable<int> value);
        
        partial void OnDMIN_HZChanged();
        
        partial void OnDMAX_HZChanging(global::System.Nullable<int> value);
        
        partial void OnDMAX_HZChanged();
        
        partial void OnRMS_OVERALLChanging(global::System.Nullable<double> value);
        
        partial void OnRMS_OVERALLChanged();
        
        partial void OnTRUE_PKPKChanging(global::System.Nullable<double> value);
        
        partial void OnTRUE_PKPKChanged();
        
        partial void OnCREST_FACTORChanging(global::System.Nullable<double> value);
        
        partial void OnCREST_FACTORChanged();
        
        partial void OnREPEAT_RECORD_IDChanging(global::System.Nullable<int> value);
        
        partial void OnREPEAT_RECORD_IDChanged();
        
        partial void OnLINK_RECORD_IDChanging(global::System.Nullable<int> value);
        
        partial void OnLINK_RECORD_IDChanged();
        
        partial void OnMULTI_LINK_IDChanging(global::System.Nullable<int> value);
        
        partial void OnMULTI_LINK_IDChanged();
        
        partial void OnCHANNEL_IDChanging(global::System.Nullable<int> value);
        
        partial void OnCHANNEL_IDChanged();
        
        partial void OnRESPONSE_DIRECTIONChanging(global::System.Nullable<int> value);
        
        partial void OnRESPONSE_DIRECTIONChanged();
        
        partial void OnREFERENCE_POINT_IDChanging(global::System.Nullable<int> value);
        
        partial void OnREFERENCE_POINT_IDChanged();
        
        partial void OnREFERENCE_DIRECTIONChanging(global::System.Nullable<int> value);
        
        partial void OnREFERENCE_DIRECTIONChanged();
        
        partial void OnFIRMWAREChanging(string value);
        
        partial void OnFIRMWAREChanged();
        
        /// <summary>
        /// Hooks for the five binary properties are declared last; each receives the incoming
        /// array, which may be null, before SetValidValue runs.
        /// </summary>
        partial void OnWAVEFORM_DATAChanging(byte[] value);
        
        partial void OnWAVEFORM_DATAChanged();
        
        partial void OnOTHERDATAChanging(byte[] value);
        
        partial void OnOTHERDATAChanged();
        
        partial void OnSRCChanging(byte[] value);
        
        partial void OnSRCChanged();
        
        partial void OnTACH_INTERVALSChanging(byte[] value);
        
        partial void OnTACH_INTERVALSChanged();
        
        partial void OnTACH_DATAChanging(byte[] value);
        
        partial void OnTACH_DATAChanged();
    }
}
