using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Telveria.Ascent.DAL
{
    #region Objects
    #region FAULT_FREQ
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "Telveria.Ascent.DAL", Name = "FAULT_FREQ")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class FAULT_FREQ : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new FAULT_FREQ object.
        /// </summary>
        /// <param name="fF_ID">Initial value of the FF_ID property.</param>
        /// <param name="f_ORDERS">Initial value of the F_ORDERS property.</param>
        /// <param name="f">Initial value of the F property.</param>
        public static FAULT_FREQ CreateFAULT_FREQ(global::System.Int32 fF_ID, global::System.String f_ORDERS, global::System.Double f)
        {
            FAULT_FREQ fAULT_FREQ = new FAULT_FREQ();
            fAULT_FREQ.FF_ID = fF_ID;
            fAULT_FREQ.F_ORDERS = f_ORDERS;
            fAULT_FREQ.F = f;
            return fAULT_FREQ;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 FF_ID
        {
            get
            {
                return _FF_ID;
            }
            set
            {
                this.ReportPropertyChanging("FF_ID");
                this._FF_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FF_ID");
            }
        }
        private global::System.Int32 _FF_ID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String DESCRIPTION
        {
            get
            {
                return _DESCRIPTION;
            }
            set
            {
                this.ReportPropertyChanging("DESCRIPTION");
                this._DESCRIPTION = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DESCRIPTION");
            }
        }
        private global::System.String _DESCRIPTION;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.String F_ORDERS
        {
            get
            {
                return _F_ORDERS;
            }
            set
            {
                this.ReportPropertyChanging("F_ORDERS");
                this._F_ORDERS = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("F_ORDERS");
            }
        }
        private global::System.String _F_ORDERS;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Double F
        {
            get
            {
                return _F;
            }
            set
            {
                this.ReportPropertyChanging("F");
                this._F = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("F");
            }
        }
        private global::System.Double _F;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String SB_ORDERS
        {
            get
            {
                return _SB_ORDERS;
            }
            set
            {
                this.ReportPropertyChanging("SB_ORDERS");
                this._SB_ORDERS = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SB_ORDERS");
            }
        }
        private global::System.String _SB_ORDERS;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> SB
        {
            get
            {
                return _SB;
            }
            set
            {
                this.ReportPropertyChanging("SB");
                this._SB = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SB");
            }
        }
        private Nullable<global::System.Double> _SB;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ALWAYS_SHOW
        {
            get
            {
                return _ALWAYS_SHOW;
            }
            set
            {
                this.ReportPropertyChanging("ALWAYS_SHOW");
                this._ALWAYS_SHOW = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ALWAYS_SHOW");
            }
        }
        private global::System.String _ALWAYS_SHOW;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> SHAPE_INDEX
        {
            get
            {
                return _SHAPE_INDEX;
            }
            set
            {
                this.ReportPropertyChanging("SHAPE_INDEX");
                this._SHAPE_INDEX = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SHAPE_INDEX");
            }
        }
        private Nullable<global::System.Int32> _SHAPE_INDEX;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> COLOUR_INDEX
        {
            get
            {
                return _COLOUR_INDEX;
            }
            set
            {
                this.ReportPropertyChanging("COLOUR_INDEX");
                this._COLOUR_INDEX = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("COLOUR_INDEX");
            }
        }
        private Nullable<global::System.Int32> _COLOUR_INDEX;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String HIDE_WHEN_MARKERS_OVERLAP
        {
            get
            {
                return _HIDE_WHEN_MARKERS_OVERLAP;
            }
            set
            {
                this.ReportPropertyChanging("HIDE_WHEN_MARKERS_OVERLAP");
                this._HIDE_WHEN_MARKERS_OVERLAP = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("HIDE_WHEN_MARKERS_OVERLAP");
            }
        }
        private global::System.String _HIDE_WHEN_MARKERS_OVERLAP;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String CONFIRMED
        {
            get
            {
                return _CONFIRMED;
            }
            set
            {
                this.ReportPropertyChanging("CONFIRMED");
                this._CONFIRMED = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CONFIRMED");
            }
        }
        private global::System.String _CONFIRMED;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String CREATED_BY
        {
            get
            {
                return _CREATED_BY;
            }
            set
            {
                this.ReportPropertyChanging("CREATED_BY");
                this._CREATED_BY = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CREATED_BY");
            }
        }
        private global::System.String _CREATED_BY;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String MASTER_ID
        {
            get
            {
                return _MASTER_ID;
            }
            set
            {
                this.ReportPropertyChanging("MASTER_ID");
                this._MASTER_ID = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MASTER_ID");
            }
        }
        private global::System.String _MASTER_ID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> MASTER_SLAVE_TYPE
        {
            get
            {
                return _MASTER_SLAVE_TYPE;
            }
            set
            {
                this.ReportPropertyChanging("MASTER_SLAVE_TYPE");
                this._MASTER_SLAVE_TYPE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MASTER_SLAVE_TYPE");
            }
        }
        private Nullable<global::System.Int32> _MASTER_SLAVE_TYPE;

        #endregion
        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "POINT120", "POINT")]
        public POINT POINT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT>("Telveria.Ascent.DAL.POINT120", "POINT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT>("Telveria.Ascent.DAL.POINT120", "POINT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<POINT> POINTReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POINT>("Telveria.Ascent.DAL.POINT120", "POINT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<POINT>("Telveria.Ascent.DAL.POINT120", "POINT", value);
                }
            }
        }
        #endregion
    }
    #endregion
    #region FFT_SIZE_IN_VB
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "Telveria.Ascent.DAL", Name = "FFT_SIZE_IN_VB")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class FFT_SIZE_IN_VB : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new FFT_SIZE_IN_VB object.
        /// </summary>
        /// <param name="vB_SERIAL_NUMBER">Initial value of the VB_SERIAL_NUMBER property.</param>
        /// <param name="fFT_SIZE_CODE">Initial value of the FFT_SIZE_CODE property.</param>
        public static FFT_SIZE_IN_VB CreateFFT_SIZE_IN_VB(global::System.Int32 vB_SERIAL_NUMBER, global::System.Int32 fFT_SIZE_CODE)
        {
            FFT_SIZE_IN_VB fFT_SIZE_IN_VB = new FFT_SIZE_IN_VB();
            fFT_SIZE_IN_VB.VB_SERIAL_NUMBER = vB_SERIAL_NUMBER;
            fFT_SIZE_IN_VB.FFT_SIZE_CODE = fFT_SIZE_CODE;
            return fFT_SIZE_IN_VB;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 VB_SERIAL_NUMBER
        {
            get
            {
                return _VB_SERIAL_NUMBER;
            }
            set
            {
                this.ReportPropertyChanging("VB_SERIAL_NUMBER");
                this._VB_SERIAL_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB_SERIAL_NUMBER");
            }
        }
        private global::System.Int32 _VB_SERIAL_NUMBER;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 FFT_SIZE_CODE
        {
            get
            {
                return _FFT_SIZE_CODE;
            }
            set
            {
                this.ReportPropertyChanging("FFT_SIZE_CODE");
                this._FFT_SIZE_CODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FFT_SIZE_CODE");
            }
        }
        private global::System.Int32 _FFT_SIZE_CODE;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> LINES
        {
            get
            {
                return _LINES;
            }
            set
            {
                this.ReportPropertyChanging("LINES");
                this._LINES = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LINES");
            }
        }
        private Nullable<global::System.Int32> _LINES;

        #endregion
        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "fft_size_parent122", "VB")]
        public VB VB
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.fft_size_parent122", "VB").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.fft_size_parent122", "VB").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<VB> VBReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VB>("Telveria.Ascent.DAL.fft_size_parent122", "VB");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<VB>("Telveria.Ascent.DAL.fft_size_parent122", "VB", value);
                }
            }
        }
        #endregion
    }
    #endregion
    #region FFT_SIZE_MAXIMA_IN_VB
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "Telveria.Ascent.DAL", Name = "FFT_SIZE_MAXIMA_IN_VB")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class FFT_SIZE_MAXIMA_IN_VB : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new FFT_SIZE_MAXIMA_IN_VB object.
        /// </summary>
        /// <param name="pK_FFT_SIZE_MAXIMA">Initial value of the PK_FFT_SIZE_MAXIMA property.</param>
        /// <param name="vB_SERIAL_NUMBER">Initial value of the VB_SERIAL_NUMBER property.</param>
        /// <param name="mAX_LINES_NO_TACH_1_CHANNEL">Initial value of the MAX_LINES_NO_TACH_1_CHANNEL property.</param>
        /// <param name="mAX_LINES_NO_TACH_2_CHANNELS">Initial value of the MAX_LINES_NO_TACH_2_CHANNELS property.</param>
        /// <param name="mAX_LINES_TACH_1_CHANNEL">Initial value of the MAX_LINES_TACH_1_CHANNEL property.</param>
        /// <param name="mAX_LINES_TACH_2_CHANNELS">Initial value of the MAX_LINES_TACH_2_CHANNELS property.</param>
        public static FFT_SIZE_MAXIMA_IN_VB CreateFFT_SIZE_MAXIMA_IN_VB(global::System.Int32 pK_FFT_SIZE_MAXIMA, global::System.Int32 vB_SERIAL_NUMBER, global::System.Int32 mAX_LINES_NO_TACH_1_CHANNEL, global::System.Int32 mAX_LINES_NO_TACH_2_CHANNELS, global::System.Int32 mAX_LINES_TACH_1_CHANNEL, global::System.Int32 mAX_LINES_TACH_2_CHANNELS)
        {
            FFT_SIZE_MAXIMA_IN_VB fFT_SIZE_MAXIMA_IN_VB = new FFT_SIZE_MAXIMA_IN_VB();
            fFT_SIZE_MAXIMA_IN_VB.PK_FFT_SIZE_MAXIMA = pK_FFT_SIZE_MAXIMA;
            fFT_SIZE_MAXIMA_IN_VB.VB_SERIAL_NUMBER = vB_SERIAL_NUMBER;
            fFT_SIZE_MAXIMA_IN_VB.MAX_LINES_NO_TACH_1_CHANNEL = mAX_LINES_NO_TACH_1_CHANNEL;
            fFT_SIZE_MAXIMA_IN_VB.MAX_LINES_NO_TACH_2_CHANNELS = mAX_LINES_NO_TACH_2_CHANNELS;
            fFT_SIZE_MAXIMA_IN_VB.MAX_LINES_TACH_1_CHANNEL = mAX_LINES_TACH_1_CHANNEL;
            fFT_SIZE_MAXIMA_IN_VB.MAX_LINES_TACH_2_CHANNELS = mAX_LINES_TACH_2_CHANNELS;
            return fFT_SIZE_MAXIMA_IN_VB;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 PK_FFT_SIZE_MAXIMA
        {
            get
            {
                return _PK_FFT_SIZE_MAXIMA;
            }
            set
            {
                this.ReportPropertyChanging("PK_FFT_SIZE_MAXIMA");
                this._PK_FFT_SIZE_MAXIMA = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PK_FFT_SIZE_MAXIMA");
            }
        }
        private global::System.Int32 _PK_FFT_SIZE_MAXIMA;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 VB_SERIAL_NUMBER
        {
            get
            {
                return _VB_SERIAL_NUMBER;
            }
            set
            {
                this.ReportPropertyChanging("VB_SERIAL_NUMBER");
                this._VB_SERIAL_NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB_SERIAL_NUMBER");
            }
        }
        private global::System.Int32 _VB_SERIAL_NUMBER;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 MAX_LINES_NO_TACH_1_CHANNEL
        {
            get
            {
                return _MAX_LINES_NO_TACH_1_CHANNEL;
            }
            set
            {
                this.ReportPropertyChanging("MAX_LINES_NO_TACH_1_CHANNEL");
                this._MAX_LINES_NO_TACH_1_CHANNEL = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAX_LINES_NO_TACH_1_CHANNEL");
            }
        }
        private global::System.Int32 _MAX_LINES_NO_TACH_1_CHANNEL;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 MAX_LINES_NO_TACH_2_CHANNELS
        {
            get
            {
                return _MAX_LINES_NO_TACH_2_CHANNELS;
            }
            set
            {
                this.ReportPropertyChanging("MAX_LINES_NO_TACH_2_CHANNELS");
                this._MAX_LINES_NO_TACH_2_CHANNELS = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAX_LINES_NO_TACH_2_CHANNELS");
            }
        }
        private global::System.Int32 _MAX_LINES_NO_TACH_2_CHANNELS;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 MAX_LINES_TACH_1_CHANNEL
        {
            get
            {
                return _MAX_LINES_TACH_1_CHANNEL;
            }
            set
            {
                this.ReportPropertyChanging("MAX_LINES_TACH_1_CHANNEL");
                this._MAX_LINES_TACH_1_CHANNEL = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAX_LINES_TACH_1_CHANNEL");
            }
        }
        private global::System.Int32 _MAX_LINES_TACH_1_CHANNEL;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 MAX_LINES_TACH_2_CHANNELS
        {
            get
            {
                return _MAX_LINES_TACH_2_CHANNELS;
            }
            set
            {
                this.ReportPropertyChanging("MAX_LINES_TACH_2_CHANNELS");
                this._MAX_LINES_TACH_2_CHANNELS = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MAX_LINES_TACH_2_CHANNELS");
            }
        }
        private global::System.Int32 _MAX_LINES_TACH_2_CHANNELS;

        #endregion
    }
    #endregion
    #region FILE_DATA
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "Telveria.Ascent.DAL", Name = "FILE_DATA")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class FILE_DATA : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new FILE_DATA object.
        /// </summary>
        /// <param name="fILE_ID">Initial value of the FILE_ID property.</param>
        /// <param name="fILE_SIZE">Initial value of the FILE_SIZE property.</param>
        /// <param name="fILE_ATTRIBUTES">Initial value of the FILE_ATTRIBUTES property.</param>
        /// <param name="fILE_CRC">Initial value of the FILE_CRC property.</param>
        /// <param name="fILE_NAME">Initial value of the FILE_NAME property.</param>
        /// <param name="fILE_CREATED">Initial value of the FILE_CREATED property.</param>
        /// <param name="fILE_MODIFIED">Initial value of the FILE_MODIFIED property.</param>
        /// <param name="fILE_ACCESSED">Initial value of the FILE_ACCESSED property.</param>
        /// <param name="fILE_DATA1">Initial value of the FILE_DATA1 property.</param>
        public static FILE_DATA CreateFILE_DATA(global::System.Int32 fILE_ID, global::System.Int32 fILE_SIZE, global::System.Int32 fILE_ATTRIBUTES, global::System.Int32 fILE_CRC, global::System.String fILE_NAME, global::System.String fILE_CREATED, global::System.String fILE_MODIFIED, global::System.String fILE_ACCESSED, global::System.Byte[] fILE_DATA1)
        {
            FILE_DATA fILE_DATA = new FILE_DATA();
            fILE_DATA.FILE_ID = fILE_ID;
            fILE_DATA.FILE_SIZE = fILE_SIZE;
            fILE_DATA.FILE_ATTRIBUTES = fILE_ATTRIBUTES;
            fILE_DATA.FILE_CRC = fILE_CRC;
            fILE_DATA.FILE_NAME = fILE_NAME;
            fILE_DATA.FILE_CREATED = fILE_CREATED;
            fILE_DATA.FILE_MODIFIED = fILE_MODIFIED;
            fILE_DATA.FILE_ACCESSED = fILE_ACCESSED;
            fILE_DATA.FILE_DATA1 = fILE_DATA1;
            return fILE_DATA;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 FILE_ID
        {
            get
            {
                return _FILE_ID;
            }
            set
            {
                this.ReportPropertyChanging("FILE_ID");
                this._FILE_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FILE_ID");
            }
        }
        private global::System.Int32 _FILE_ID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 FILE_SIZE
        {
            get
            {
                return _FILE_SIZE;
            }
            set
            {
                this.ReportPropertyChanging("FILE_SIZE");
                this._FILE_SIZE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FILE_SIZE");
            }
        }
        private global::System.Int32 _FILE_SIZE;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 FILE_ATTRIBUTES
        {
            get
            {
                return _FILE_ATTRIBUTES;
            }
            set
            {
                this.ReportPropertyChanging("FILE_ATTRIBUTES");
                this._FILE_ATTRIBUTES = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FILE_ATTRIBUTES");
            }
        }
        private global::System.Int32 _FILE_ATTRIBUTES;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 FILE_CRC
        {
            get
            {
                return _FILE_CRC;
            }
            set
            {
                this.ReportPropertyChanging("FILE_CRC");
                this._FILE_CRC = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FILE_CRC");
            }
        }
        private global::System.Int32 _FILE_CRC;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.String FILE_NAME
        {
            get
            {
                return _FILE_NAME;
            }
            set
            {
                this.ReportPropertyChanging("FILE_NAME");
                this._FILE_NAME = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("FILE_NAME");
            }
        }
        private global::System.String _FILE_NAME;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.String FILE_CREATED
        {
            get
            {
                return _FILE_CREATED;
            }
            set
            {
                this.ReportPropertyChanging("FILE_CREATED");
                this._FILE_CREATED = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("FILE_CREATED");
            }
        }
        private global::System.String _FILE_CREATED;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.String FILE_MODIFIED
        {
            get
            {
                return _FILE_MODIFIED;
            }
            set
            {
                this.ReportPropertyChanging("FILE_MODIFIED");
                this._FILE_MODIFIED = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("FILE_MODIFIED");
            }
        }
        private global::System.String _FILE_MODIFIED;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.String FILE_ACCESSED
        {
            get
            {
                return _FILE_ACCESSED;
            }
            set
            {
                this.ReportPropertyChanging("FILE_ACCESSED");
                this._FILE_ACCESSED = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("FILE_ACCESSED");
            }
        }
        private global::System.String _FILE_ACCESSED;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Byte[] FILE_DATA1
        {
            get
            {
                return StructuralObject.GetValidValue(_FILE_DATA1);
            }
            set
            {
                this.ReportPropertyChanging("FILE_DATA1");
                this._FILE_DATA1 = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("FILE_DATA1");
            }
        }
        private global::System.Byte[] _FILE_DATA1;

        #endregion
        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_FL302", "FILE_LIST")]
        public EntityCollection<FILE_LIST> FILE_LIST
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FILE_LIST>("Telveria.Ascent.DAL.FK_FL302", "FILE_LIST");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FILE_LIST>("Telveria.Ascent.DAL.FK_FL302", "FILE_LIST", value);
                }
            }
        }
        #endregion
    }
    #endregion
    #region FILE_LIST
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "Telveria.Ascent.DAL", Name = "FILE_LIST")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class FILE_LIST : EntityObject
    {
        /// <summary>
        /// Create a new FILE_LIST object.
        /// </summary>
        /// <param name="lIST_ID">Initial value of the LIST_ID property.</param>
        /// <param name="fILE_ID">Initial value of the FILE_ID property.</param>
        public static FILE_LIST CreateFILE_LIST(global::System.Int32 lIST_ID, global::System.Int32 fILE_ID)
        {
            FILE_LIST fILE_LIST = new FILE_LIST();
            fILE_LIST.LIST_ID = lIST_ID;
            fILE_LIST.FILE_ID = fILE_ID;
            return fILE_LIST;
        }
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 LIST_ID
        {
            get
            {
                return _LIST_ID;
            }
            set
            {
                this.ReportPropertyChanging("LIST_ID");
                this._LIST_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LIST_ID");
            }
        }
        private global::System.Int32 _LIST_ID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 FILE_ID
        {
            get
            {
                return _FILE_ID;
            }
            set
            {
                this.ReportPropertyChanging("FILE_ID");
                this._FILE_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FILE_ID");
            }
        }
        private global::System.Int32 _FILE_ID;

        #endregion
        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_FL302", "FILE_DATA")]
        public FILE_DATA FILE_DATA
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FILE_DATA>("Telveria.Ascent.DAL.FK_FL302", "FILE_DATA").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FILE_DATA>("Telveria.Ascent.DAL.FK_FL302", "FILE_DATA").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<FILE_DATA> FILE_DATAReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FILE_DATA>("Telveria.Ascent.DAL.FK_FL302", "FILE_DATA");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<FILE_DATA>("Telveria.Ascent.DAL.FK_FL302", "FILE_DATA", value);
                }
            }
        }
        #endregion
    }
    #endregion
    #endregion
}
