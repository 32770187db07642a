/*
 * Defines the REF_UNIT_FOR_MEAS entity, a lookup row keyed by one integer RU_TYPE_CODE with an
 * optional NAME. Setters report changes around each store so the change tracker follows edits, and
 * it has no navigation properties.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Telveria.Ascent.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="REF_UNIT_FOR_MEAS")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class REF_UNIT_FOR_MEAS : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new REF_UNIT_FOR_MEAS object.
        /// </summary>
        /// <param name="rU_TYPE_CODE">Initial value of the RU_TYPE_CODE property.</param>
        public static REF_UNIT_FOR_MEAS CreateREF_UNIT_FOR_MEAS(int rU_TYPE_CODE)
        {
            REF_UNIT_FOR_MEAS rEF_UNIT_FOR_MEAS = new REF_UNIT_FOR_MEAS();
            // Only the key is set; NAME stays null until assigned.
            rEF_UNIT_FOR_MEAS.RU_TYPE_CODE = rU_TYPE_CODE;
            return rEF_UNIT_FOR_MEAS;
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
                // RU_TYPE_CODE is the whole key, so it should be set before the object is attached
                // and left unchanged afterwards.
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
                // The true argument accepts null for NAME instead of rejecting it.
                this._NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
            }
        }
        private global::System.String _NAME;

        #endregion

    }
}
