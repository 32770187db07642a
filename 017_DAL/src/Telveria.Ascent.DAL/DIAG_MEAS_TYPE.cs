/*
 * Maps the DIAG_MEAS_TYPE entity set to an EntityObject keyed by the single Int32
 * DIAG_MEAS_TYPE_ID, with an optional NAME. Its setters report changes to the tracker before and
 * after each store, and it declares no navigation properties.
 */
namespace Telveria.Ascent.DAL
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="DIAG_MEAS_TYPE")]
    public class DIAG_MEAS_TYPE : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DIAG_MEAS_TYPE object.
        /// </summary>
        /// <param name="dIAG_MEAS_TYPE_ID">Initial value of DIAG_MEAS_TYPE_ID.</param>
        public static DIAG_MEAS_TYPE CreateDIAG_MEAS_TYPE(global::System.Int32 dIAG_MEAS_TYPE_ID)
        {
            // Only the key is required, so the factory sets DIAG_MEAS_TYPE_ID and leaves NAME
            // null.
            return new DIAG_MEAS_TYPE 
            {
                DIAG_MEAS_TYPE_ID = dIAG_MEAS_TYPE_ID,
            };
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DIAG_MEAS_TYPE_ID
        {
            get
            {
                return _DIAG_MEAS_TYPE_ID;
            }
            set
            {
                // As a key member it should be set before the object is attached; the tracker
                // refuses key changes on a tracked entity.
                this.ReportPropertyChanging("DIAG_MEAS_TYPE_ID");
                this._DIAG_MEAS_TYPE_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DIAG_MEAS_TYPE_ID");
            }
        }
        private global::System.Int32 _DIAG_MEAS_TYPE_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                this.ReportPropertyChanging("NAME");
                // The argument true lets NAME be null, so clearing it does not throw.
                this._NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NAME");
            }
        }
        private global::System.String _NAME;

        #endregion
    }
    
    #endregion
    
}
