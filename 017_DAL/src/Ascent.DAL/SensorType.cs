/*
 * Maps a row of SENSOR_TYPE to an EntityObject keyed by one integer, SENSOR_TYPE1, with a nullable
 * NAME and VB_CODE. Setters report each change to the tracker around the SetValidValue store, and
 * CreateSENSOR_TYPE builds a detached instance with only the key set.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Telveria.Ascent.DAL
{
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Telveria.Ascent.DAL", Name="SENSOR_TYPE")]
    public class SENSOR_TYPE : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SENSOR_TYPE object.
        /// </summary>
        /// <param name="sENSOR_TYPE1">Initial value of SENSOR_TYPE1.</param>
        public static SENSOR_TYPE CreateSENSOR_TYPE(int sENSOR_TYPE1)
        {
            SENSOR_TYPE sENSOR_TYPE = new SENSOR_TYPE();
            // For example, CreateSENSOR_TYPE(5) gives key 5 with NAME and VB_CODE null.
            sENSOR_TYPE.SENSOR_TYPE1 = sENSOR_TYPE1;
            return sENSOR_TYPE;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// The key property carries a 1 suffix because C# does not allow a member to share its
        /// enclosing type's name. The strings passed to the change reports use the same
        /// SENSOR_TYPE1 name.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int SENSOR_TYPE1
        {
            get
            {
                return _SENSOR_TYPE1;
            }
            set
            {
                this.ReportPropertyChanging("SENSOR_TYPE1");
                _SENSOR_TYPE1 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SENSOR_TYPE1");
            }
        }
        private int _SENSOR_TYPE1;
    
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
        public Nullable<int> VB_CODE
        {
            get
            {
                return _VB_CODE;
            }
            set
            {
                // The nullable int is stored without any check of its value.
                this.ReportPropertyChanging("VB_CODE");
                _VB_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB_CODE");
            }
        }
        private Nullable<int> _VB_CODE;

        #endregion

    }
}
