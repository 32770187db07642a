namespace Telveria.Ascent.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="NOTE_IN_VB")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class NOTE_IN_VB : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new NOTE_IN_VB object.
        /// </summary>
        /// <param name="vB_SERIAL_NUMBER">Initial value of the VB_SERIAL_NUMBER property.</param>
        /// <param name="nOTE_ID">Initial value of the NOTE_ID property.</param>
        public static NOTE_IN_VB CreateNOTE_IN_VB(global::System.Int32 vB_SERIAL_NUMBER, global::System.Int32 nOTE_ID)
        {
            NOTE_IN_VB nOTE_IN_VB = new NOTE_IN_VB();
            nOTE_IN_VB.VB_SERIAL_NUMBER = vB_SERIAL_NUMBER;
            nOTE_IN_VB.NOTE_ID = nOTE_ID;
            return nOTE_IN_VB;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 VB_SERIAL_NUMBER
        {
            get
            {
                return _VB_SERIAL_NUMBER;
            }
            set
            {
                this.ReportPropertyChanging("VB_SERIAL_NUMBER");
                _VB_SERIAL_NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB_SERIAL_NUMBER");
            }
        }
        private global::System.Int32 _VB_SERIAL_NUMBER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 NOTE_ID
        {
            get
            {
                return _NOTE_ID;
            }
            set
            {
                this.ReportPropertyChanging("NOTE_ID");
                _NOTE_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NOTE_ID");
            }
        }
        private global::System.Int32 _NOTE_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String TEXT
        {
            get
            {
                return _TEXT;
            }
            set
            {
                this.ReportPropertyChanging("TEXT");
                _TEXT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("TEXT");
            }
        }
        private global::System.String _TEXT;

        #endregion

    }
}
