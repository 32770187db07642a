/*
 * Two Entity Framework entity classes, each mapped through its EDM attributes to a conceptual type
 * of the same name, hold one row's values for the object context. Every property setter wraps the
 * assignment in ReportPropertyChanging and ReportPropertyChanged, so an attached context records
 * each edit and can write it back on save. Properties marked EntityKeyProperty together form a
 * composite key: four on the first class and six on the second. Each static factory fills only
 * those key parts, and every other property keeps its default of null. The Serializable and
 * DataContract(IsReference=true) attributes let instances be serialized with shared references
 * kept as references rather than copied.
 */
namespace Telveria.Ascent.DAL {
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    

    /// <summary>
    /// The NamespaceName and Name values must match the conceptual model exactly, because the
    /// metadata lookup binds this class to its entity type by these strings and not by the class
    /// name.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="MLOC_ALARM_ENV_CHECKED")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class MLOC_ALARM_ENV_CHECKED : EntityObject {

        /// <summary>
        /// Each key value goes through its property setter, so change notifications fire as usual.
        /// A null gMT_EVENT throws here because that setter rejects null. APPLICABLE, BROKEN and
        /// the four numeric properties stay null until they are set.
        /// </summary>
        public static MLOC_ALARM_ENV_CHECKED CreateMLOC_ALARM_ENV_CHECKED(int mEAS_LOC_SITE, int mEAS_LOC_ID, int oRDERING_SEQ, string gMT_EVENT) {
            return new MLOC_ALARM_ENV_CHECKED() {
                MEAS_LOC_SITE=mEAS_LOC_SITE, 
                MEAS_LOC_ID=mEAS_LOC_ID, 
                ORDERING_SEQ=oRDERING_SEQ, 
                GMT_EVENT=gMT_EVENT};
        }

        private int _MEAS_LOC_SITE;

        /// <summary>
        /// This is one of four key parts. The value identifies the entity inside the context, so
        /// once the entity is attached and tracked, a new value is rejected by the
        /// change-notification call.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int MEAS_LOC_SITE {
            get {
                return _MEAS_LOC_SITE;
            }
            set {
                // Changing must be reported before the field is overwritten so the tracker can
                // still read the old value. Changed comes after the write so the new value is
                // marked modified. Swapping or dropping either call would leave the state manager
                // out of step with the field.
                this.ReportPropertyChanging("MEAS_LOC_SITE");
                // For a non-nullable int this overload returns the value unchanged; it exists so
                // every setter follows the same pattern.
                _MEAS_LOC_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_SITE");
            }
        }

        private int _MEAS_LOC_ID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int MEAS_LOC_ID {
            get {
                return _MEAS_LOC_ID;
            }
            set {
                this.ReportPropertyChanging("MEAS_LOC_ID");
                _MEAS_LOC_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_ID");
            }
        }

        private int _ORDERING_SEQ;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ORDERING_SEQ {
            get {
                return _ORDERING_SEQ;
            }
            set {
                this.ReportPropertyChanging("ORDERING_SEQ");
                _ORDERING_SEQ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ORDERING_SEQ");
            }
        }

        private string _GMT_EVENT;

        /// <summary>
        /// A string key part: entity key equality compares it with ordinal string equality. Two
        /// strings that read as the same event but differ in spacing or case give two different
        /// keys.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string GMT_EVENT {
            get {
                return _GMT_EVENT;
            }
            set {
                this.ReportPropertyChanging("GMT_EVENT");
                // The false argument forbids null, matching IsNullable=false: assigning null
                // throws a ConstraintException before the field changes, though
                // ReportPropertyChanging has already run.
                _GMT_EVENT = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("GMT_EVENT");
            }
        }

        private string _APPLICABLE;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string APPLICABLE {
            get {
                return _APPLICABLE;
            }
            set {
                this.ReportPropertyChanging("APPLICABLE");
                // The true argument lets null through, so an unset column and an empty string stay
                // distinct values here.
                _APPLICABLE = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("APPLICABLE");
            }
        }

        private string _BROKEN;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string BROKEN {
            get {
                return _BROKEN;
            }
            set {
                this.ReportPropertyChanging("BROKEN");
                _BROKEN = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("BROKEN");
            }
        }

        /// <summary>
        /// Nullable&lt;int&gt; lets the property carry a missing database value as null instead of
        /// forcing zero.
        /// </summary>
        private Nullable<int> _AL_SEVERITY_RANK;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> AL_SEVERITY_RANK {
            get {
                return _AL_SEVERITY_RANK;
            }
            set {
                this.ReportPropertyChanging("AL_SEVERITY_RANK");
                // The nullable overload passes both null and numbers through unchanged; no range
                // check is made on the rank.
                _AL_SEVERITY_RANK = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AL_SEVERITY_RANK");
            }
        }

        private Nullable<double> _WORST_BROKEN_FREQ;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<double> WORST_BROKEN_FREQ {
            get {
                return _WORST_BROKEN_FREQ;
            }
            set {
                this.ReportPropertyChanging("WORST_BROKEN_FREQ");
                // Doubles are stored as given; NaN or infinity are not filtered out here.
                _WORST_BROKEN_FREQ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WORST_BROKEN_FREQ");
            }
        }

        private Nullable<double> _PERCENTAGE_OF_THRESHOLD;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<double> PERCENTAGE_OF_THRESHOLD {
            get {
                return _PERCENTAGE_OF_THRESHOLD;
            }
            set {
                this.ReportPropertyChanging("PERCENTAGE_OF_THRESHOLD");
                _PERCENTAGE_OF_THRESHOLD = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PERCENTAGE_OF_THRESHOLD");
            }
        }

        private Nullable<double> _PERCENTAGE_POWER_IN_ALARM;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<double> PERCENTAGE_POWER_IN_ALARM {
            get {
                return _PERCENTAGE_POWER_IN_ALARM;
            }
            set {
                this.ReportPropertyChanging("PERCENTAGE_POWER_IN_ALARM");
                _PERCENTAGE_POWER_IN_ALARM = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PERCENTAGE_POWER_IN_ALARM");
            }
        }
    }
    
    /// <summary>
    /// This second entity follows the same tracking pattern with a six-part key: three parts named
    /// like the first class's keys plus three with the ME_ prefix. The ME_ parts appear only in
    /// this class's key and are not declared here as an association.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="MLOC_ALARM_ENV_OUTLIER")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class MLOC_ALARM_ENV_OUTLIER : EntityObject {

        /// <summary>
        /// All six key parts must be supplied; a null mE_GMT_EVENT throws from its setter.
        /// DQUAL_BAD and SUSPICIOUS are left null.
        /// </summary>
        public static MLOC_ALARM_ENV_OUTLIER CreateMLOC_ALARM_ENV_OUTLIER(int mEAS_LOC_SITE, int mEAS_LOC_ID, int oRDERING_SEQ, int mE_MEAS_LOC_SITE, int mE_MEAS_LOC_ID, string mE_GMT_EVENT) {
            return new MLOC_ALARM_ENV_OUTLIER() {
                MEAS_LOC_SITE=mEAS_LOC_SITE, 
                MEAS_LOC_ID=mEAS_LOC_ID, 
                ORDERING_SEQ=oRDERING_SEQ, 
                ME_MEAS_LOC_SITE=mE_MEAS_LOC_SITE, 
                ME_MEAS_LOC_ID=mE_MEAS_LOC_ID, 
                ME_GMT_EVENT=mE_GMT_EVENT};
        }

        private int _MEAS_LOC_SITE;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int MEAS_LOC_SITE {
            get {
                return _MEAS_LOC_SITE;
            }
            set {
                this.ReportPropertyChanging("MEAS_LOC_SITE");
                _MEAS_LOC_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_SITE");
            }
        }

        private int _MEAS_LOC_ID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int MEAS_LOC_ID {
            get {
                return _MEAS_LOC_ID;
            }
            set {
                this.ReportPropertyChanging("MEAS_LOC_ID");
                _MEAS_LOC_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MEAS_LOC_ID");
            }
        }

        private int _ORDERING_SEQ;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ORDERING_SEQ {
            get {
                return _ORDERING_SEQ;
            }
            set {
                this.ReportPropertyChanging("ORDERING_SEQ");
                _ORDERING_SEQ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ORDERING_SEQ");
            }
        }

        private int _ME_MEAS_LOC_SITE;

        /// <summary>
        /// Because this is a key part, two rows that differ only in ME_MEAS_LOC_SITE are distinct
        /// entities to the context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ME_MEAS_LOC_SITE {
            get {
                return _ME_MEAS_LOC_SITE;
            }
            set {
                this.ReportPropertyChanging("ME_MEAS_LOC_SITE");
                _ME_MEAS_LOC_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ME_MEAS_LOC_SITE");
            }
        }

        private int _ME_MEAS_LOC_ID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ME_MEAS_LOC_ID {
            get {
                return _ME_MEAS_LOC_ID;
            }
            set {
                this.ReportPropertyChanging("ME_MEAS_LOC_ID");
                _ME_MEAS_LOC_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ME_MEAS_LOC_ID");
            }
        }

        private string _ME_GMT_EVENT;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string ME_GMT_EVENT {
            get {
                return _ME_GMT_EVENT;
            }
            set {
                this.ReportPropertyChanging("ME_GMT_EVENT");
                // Same null rule as GMT_EVENT in the first class: a non-nullable key string, so
                // null raises a ConstraintException.
                _ME_GMT_EVENT = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ME_GMT_EVENT");
            }
        }

        private string _DQUAL_BAD;

        /// <summary>
        /// The attribute order differs from the first class's non-key properties, but the
        /// attributes have the same effect in either order.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string DQUAL_BAD {
            get {
                return _DQUAL_BAD;
            }
            set {
                this.ReportPropertyChanging("DQUAL_BAD");
                // Null is accepted. Any string value is stored as given, since no format is
                // checked here.
                _DQUAL_BAD = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DQUAL_BAD");
            }
        }

        private string _SUSPICIOUS;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public string SUSPICIOUS {
            get {
                return _SUSPICIOUS;
            }
            set {
                this.ReportPropertyChanging("SUSPICIOUS");
                // Like DQUAL_BAD, this nullable string is excluded from the key, so changing it on
                // a tracked entity only marks the entity modified rather than raising an
                // exception.
                _SUSPICIOUS = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SUSPICIOUS");
            }
        }
    }
}
