/*
 * Maps a row of SENSOR_IN_VB to an EntityObject keyed by VB_SERIAL_NUMBER and VB_SENSOR_NUMBER,
 * with scalar properties only and no navigation properties. Each setter reports the change, stores
 * the value through StructuralObject.SetValidValue, then reports completion, so the tracker sees
 * every edit. CreateSENSOR_IN_VB returns a detached instance with just the two key values set.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Telveria.Ascent.DAL
{
    /// <summary>
    /// DataContract with IsReference preserves object identity when the serializer writes this
    /// entity, and EdmEntityType binds it to the SENSOR_IN_VB type in the model.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Telveria.Ascent.DAL", Name="SENSOR_IN_VB")]
    public class SENSOR_IN_VB : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SENSOR_IN_VB object.
        /// </summary>
        /// <param name="vB_SERIAL_NUMBER">Initial value of VB_SERIAL_NUMBER.</param>
        /// <param name="vB_SENSOR_NUMBER">Initial value of VB_SENSOR_NUMBER.</param>
        public static SENSOR_IN_VB CreateSENSOR_IN_VB(int vB_SERIAL_NUMBER, int vB_SENSOR_NUMBER)
        {
            // Only the key pair is set: CreateSENSOR_IN_VB(10, 2) gives key (10, 2) with every
            // other property null until assigned.
            SENSOR_IN_VB sENSOR_IN_VB = new SENSOR_IN_VB();
            sENSOR_IN_VB.VB_SERIAL_NUMBER = vB_SERIAL_NUMBER;
            sENSOR_IN_VB.VB_SENSOR_NUMBER = vB_SENSOR_NUMBER;
            return sENSOR_IN_VB;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// This is the first half of the composite key. The pair of VB_SERIAL_NUMBER and
        /// VB_SENSOR_NUMBER identifies the entity, so the same VB_SENSOR_NUMBER can recur under
        /// different serial numbers.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int VB_SERIAL_NUMBER
        {
            get
            {
                return _VB_SERIAL_NUMBER;
            }
            set
            {
                this.ReportPropertyChanging("VB_SERIAL_NUMBER");
                _VB_SERIAL_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB_SERIAL_NUMBER");
            }
        }
        private int _VB_SERIAL_NUMBER;
    
        /// <summary>
        /// This is the second half of the key. The tracker rejects changes to it once a context
        /// tracks the entity in a state other than Added.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int VB_SENSOR_NUMBER
        {
            get
            {
                return _VB_SENSOR_NUMBER;
            }
            set
            {
                this.ReportPropertyChanging("VB_SENSOR_NUMBER");
                _VB_SENSOR_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB_SENSOR_NUMBER");
            }
        }
        private int _VB_SENSOR_NUMBER;
    
        /// <summary>
        /// The value is held as a nullable integer with no navigation to the SENSOR_TYPE entity, so
        /// no lookup or check happens here.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<int> SENSOR_TYPE
        {
            get
            {
                return _SENSOR_TYPE;
            }
            set
            {
                this.ReportPropertyChanging("SENSOR_TYPE");
                _SENSOR_TYPE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SENSOR_TYPE");
            }
        }
        private Nullable<int> _SENSOR_TYPE;
    
        [EdmScalarProperty()]
        [DataMember()]
        public string NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                this.ReportPropertyChanging("NAME");
                _NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
            }
        }
        private string _NAME;
    
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<double> SENSITIVITY
        {
            get
            {
                return _SENSITIVITY;
            }
            set
            {
                this.ReportPropertyChanging("SENSITIVITY");
                _SENSITIVITY = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SENSITIVITY");
            }
        }
        private Nullable<double> _SENSITIVITY;
    
        [EdmScalarProperty()]
        [DataMember()]
        public string DRIVE_CURRENT
        {
            get
            {
                return _DRIVE_CURRENT;
            }
            set
            {
                this.ReportPropertyChanging("DRIVE_CURRENT");
                _DRIVE_CURRENT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DRIVE_CURRENT");
            }
        }
        private string _DRIVE_CURRENT;
    
        /// <summary>
        /// SENSOR_SITE, SENSOR_DB and SENSOR_ID carry the same names as the three key parts of
        /// SENSOR but are nullable plain scalar columns here. No navigation property ties them to a
        /// SENSOR entity, and each of them may be null independently.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<int> SENSOR_SITE
        {
            get
            {
                return _SENSOR_SITE;
            }
            set
            {
                this.ReportPropertyChanging("SENSOR_SITE");
                _SENSOR_SITE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SENSOR_SITE");
            }
        }
        private Nullable<int> _SENSOR_SITE;
    
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<int> SENSOR_DB
        {
            get
            {
                return _SENSOR_DB;
            }
            set
            {
                this.ReportPropertyChanging("SENSOR_DB");
                _SENSOR_DB = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SENSOR_DB");
            }
        }
        private Nullable<int> _SENSOR_DB;
    
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<int> SENSOR_ID
        {
            get
            {
                return _SENSOR_ID;
            }
            set
            {
                this.ReportPropertyChanging("SENSOR_ID");
                _SENSOR_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SENSOR_ID");
            }
        }
        private Nullable<int> _SENSOR_ID;
    
        /// <summary>
        /// This is a nullable free-text string stored as given alongside NAME, and nothing in this
        /// class keeps the two in step.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public string ORIGINAL_NAME
        {
            get
            {
                return _ORIGINAL_NAME;
            }
            set
            {
                this.ReportPropertyChanging("ORIGINAL_NAME");
                _ORIGINAL_NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ORIGINAL_NAME");
            }
        }
        private string _ORIGINAL_NAME;
    
        /// <summary>
        /// This string-typed setting is stored as given: SetValidValue with true lets it be null,
        /// and no conversion to a flag happens here.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public string SEND_TO_VB
        {
            get
            {
                return _SEND_TO_VB;
            }
            set
            {
                this.ReportPropertyChanging("SEND_TO_VB");
                _SEND_TO_VB = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SEND_TO_VB");
            }
        }
        private string _SEND_TO_VB;
    
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<int> SETTLING_TIME
        {
            get
            {
                return _SETTLING_TIME;
            }
            set
            {
                this.ReportPropertyChanging("SETTLING_TIME");
                // The nullable int passes through unchanged, so null and negative values are
                // accepted. This is the last property, and the class has no navigation members.
                _SETTLING_TIME = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SETTLING_TIME");
            }
        }
        private Nullable<int> _SETTLING_TIME;

        #endregion

    }
}
