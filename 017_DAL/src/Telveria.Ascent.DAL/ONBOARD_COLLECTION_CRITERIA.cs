/*
 * Maps one onboard collection criteria row to an Entity Framework entity. It holds an RPM
 * criterion with min, max and percent tolerance, and an average-value criterion with a channel,
 * min, max and tolerance. Each criterion has a non-null string flag beside its nullable bounds.
 * Settling time and time limit are required doubles. Setters report each change to the context
 * around the store, and one collection property lists the SCHEDULE_ENTRY rows linked to this
 * record through the RelationshipManager.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Telveria.Ascent.DAL
{
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "Telveria.Ascent.DAL", Name = "ONBOARD_COLLECTION_CRITERIA")]
    public class ONBOARD_COLLECTION_CRITERIA : EntityObject
    {
        /// <summary>
        /// Backing fields. Those left at defaults by the parameterless constructor are 0 or 0.0 for
        /// the required numbers and null for strings and Nullables.
        /// </summary>
        private int _ONBOARD_CC_ID;
        private int _VBONLINE_SERIAL;
        private string _DESCRIPTION;
        private string _USE_RPM_CRITERION;
        private Nullable<double> _RPM_MIN;
        private Nullable<double> _RPM_MAX;
        private Nullable<double> _RPM_TOLERANCE_AS_PERCENT;
        private string _USE_AVG_VALUE_CRITERION;
        private Nullable<int> _CHANNEL_FOR_AVG_VALUE;
        private Nullable<double> _AVG_VALUE_MIN;
        private Nullable<double> _AVG_VALUE_MAX;
        private Nullable<double> _AVG_VALUE_TOLERANCE;
        private double _SETTLING_TIME_IN_SECONDS;
        private double _TIME_LIMIT_IN_SECONDS;
        private Nullable<int> _MASTER_SLAVE_TYPE;

        /// <summary>
        /// Also leaves both flag strings null. They are only checked for null when their setters
        /// run, so the factory method is the path that enforces them.
        /// </summary>
        public ONBOARD_COLLECTION_CRITERIA()
        {
        }

        /// <summary>
        /// Sets the six required columns through their setters. For example, (8, 3, f1, f2, 2.5,
        /// 30.0) gives ONBOARD_CC_ID 8, VBONLINE_SERIAL 3, the two flags, a settling time of 2.5
        /// and a limit of 30.0, with every bound and the description null. A null f1 or f2 throws
        /// in that flag's setter.
        /// </summary>
        public static ONBOARD_COLLECTION_CRITERIA CreateONBOARD_COLLECTION_CRITERIA(int oNBOARD_CC_ID, int vBONLINE_SERIAL, string uSE_RPM_CRITERION, string uSE_AVG_VALUE_CRITERION, double sETTLING_TIME_IN_SECONDS, double tIME_LIMIT_IN_SECONDS)
        {
            return new ONBOARD_COLLECTION_CRITERIA
            {
                ONBOARD_CC_ID = oNBOARD_CC_ID,
                VBONLINE_SERIAL = vBONLINE_SERIAL,
                USE_RPM_CRITERION = uSE_RPM_CRITERION,
                USE_AVG_VALUE_CRITERION = uSE_AVG_VALUE_CRITERION,
                SETTLING_TIME_IN_SECONDS = sETTLING_TIME_IN_SECONDS,
                TIME_LIMIT_IN_SECONDS = tIME_LIMIT_IN_SECONDS
            };
        }

        /// <summary>
        /// The sole key column. Once the entity is attached, the context rejects changes to it.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public int ONBOARD_CC_ID
        {
            get { return _ONBOARD_CC_ID; }
            set
            {
                ReportPropertyChanging("ONBOARD_CC_ID");
                _ONBOARD_CC_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ONBOARD_CC_ID");
            }
        }

        [DataMember]
        [EdmScalarProperty(IsNullable = false)]
        public int VBONLINE_SERIAL
        {
            get { return _VBONLINE_SERIAL; }
            set
            {
                ReportPropertyChanging("VBONLINE_SERIAL");
                _VBONLINE_SERIAL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VBONLINE_SERIAL");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public string DESCRIPTION
        {
            get { return _DESCRIPTION; }
            set
            {
                ReportPropertyChanging("DESCRIPTION");
                // The description is optional; true lets SetValidValue store null.
                _DESCRIPTION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DESCRIPTION");
            }
        }

        [DataMember]
        [EdmScalarProperty(IsNullable = false)]
        public string USE_RPM_CRITERION
        {
            get { return _USE_RPM_CRITERION; }
            set
            {
                ReportPropertyChanging("USE_RPM_CRITERION");
                // A null flag throws a ConstraintException here, before the field or any change
                // event is touched. The bounds beside it may still be null.
                _USE_RPM_CRITERION = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("USE_RPM_CRITERION");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public Nullable<double> RPM_MIN
        {
            get { return _RPM_MIN; }
            set
            {
                // Null leaves the bound unset; SetValidValue passes Nullable values through
                // unchanged.
                ReportPropertyChanging("RPM_MIN");
                _RPM_MIN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RPM_MIN");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public Nullable<double> RPM_MAX
        {
            get { return _RPM_MAX; }
            set
            {
                ReportPropertyChanging("RPM_MAX");
                _RPM_MAX = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RPM_MAX");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public Nullable<double> RPM_TOLERANCE_AS_PERCENT
        {
            get { return _RPM_TOLERANCE_AS_PERCENT; }
            set
            {
                ReportPropertyChanging("RPM_TOLERANCE_AS_PERCENT");
                _RPM_TOLERANCE_AS_PERCENT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RPM_TOLERANCE_AS_PERCENT");
            }
        }

        [DataMember]
        [EdmScalarProperty(IsNullable = false)]
        public string USE_AVG_VALUE_CRITERION
        {
            get { return _USE_AVG_VALUE_CRITERION; }
            set
            {
                ReportPropertyChanging("USE_AVG_VALUE_CRITERION");
                _USE_AVG_VALUE_CRITERION = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("USE_AVG_VALUE_CRITERION");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public Nullable<int> CHANNEL_FOR_AVG_VALUE
        {
            get { return _CHANNEL_FOR_AVG_VALUE; }
            set
            {
                ReportPropertyChanging("CHANNEL_FOR_AVG_VALUE");
                _CHANNEL_FOR_AVG_VALUE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHANNEL_FOR_AVG_VALUE");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public Nullable<double> AVG_VALUE_MIN
        {
            get { return _AVG_VALUE_MIN; }
            set
            {
                ReportPropertyChanging("AVG_VALUE_MIN");
                _AVG_VALUE_MIN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AVG_VALUE_MIN");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public Nullable<double> AVG_VALUE_MAX
        {
            get { return _AVG_VALUE_MAX; }
            set
            {
                ReportPropertyChanging("AVG_VALUE_MAX");
                _AVG_VALUE_MAX = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AVG_VALUE_MAX");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public Nullable<double> AVG_VALUE_TOLERANCE
        {
            get { return _AVG_VALUE_TOLERANCE; }
            set
            {
                ReportPropertyChanging("AVG_VALUE_TOLERANCE");
                _AVG_VALUE_TOLERANCE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AVG_VALUE_TOLERANCE");
            }
        }

        [DataMember]
        [EdmScalarProperty(IsNullable = false)]
        public double SETTLING_TIME_IN_SECONDS
        {
            get { return _SETTLING_TIME_IN_SECONDS; }
            set
            {
                ReportPropertyChanging("SETTLING_TIME_IN_SECONDS");
                // A required double. SetValidValue returns it as is, with no range check, so
                // negative or NaN values are stored.
                _SETTLING_TIME_IN_SECONDS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SETTLING_TIME_IN_SECONDS");
            }
        }

        [DataMember]
        [EdmScalarProperty(IsNullable = false)]
        public double TIME_LIMIT_IN_SECONDS
        {
            get { return _TIME_LIMIT_IN_SECONDS; }
            set
            {
                ReportPropertyChanging("TIME_LIMIT_IN_SECONDS");
                _TIME_LIMIT_IN_SECONDS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TIME_LIMIT_IN_SECONDS");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public Nullable<int> MASTER_SLAVE_TYPE
        {
            get { return _MASTER_SLAVE_TYPE; }
            set
            {
                ReportPropertyChanging("MASTER_SLAVE_TYPE");
                _MASTER_SLAVE_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MASTER_SLAVE_TYPE");
            }
        }

        /// <summary>
        /// Collection side of the link to SCHEDULE_ENTRY; each SCHEDULE_ENTRY in it refers to this
        /// record. XmlIgnore and SoapIgnore leave the collection out of XML and SOAP serialization.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("Telveria.Ascent.DAL", "ONBOARD_COLLECTION_CRITERIA253", "SCHEDULE_ENTRY")]
        public EntityCollection<SCHEDULE_ENTRY> SCHEDULE_ENTRY
        {
            get
            {
                // Returns the live EntityCollection held by the relationship manager. Adding or
                // removing schedule entries in it changes the links, and it holds only loaded or
                // attached entries until Load is called.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.ONBOARD_COLLECTION_CRITERIA253", "SCHEDULE_ENTRY");
            }
            set
            {
                // A null collection is ignored. A non-null one, such as one rebuilt by a data
                // contract serializer, is attached to this entity through
                // InitializeRelatedCollection.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SCHEDULE_ENTRY>("Telveria.Ascent.DAL.ONBOARD_COLLECTION_CRITERIA253", "SCHEDULE_ENTRY", value);
                }
            }
        }
    }
}
