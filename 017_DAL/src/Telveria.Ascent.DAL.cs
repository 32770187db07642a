/*
 * Defines the VB entity type for an Entity Framework ObjectContext model: a single non-nullable
 * Int32 key, many optional Int32, Double, String and byte-array columns, and navigation properties
 * to related entity sets. CreateVB builds an instance with only the key filled. Every scalar
 * setter runs the same steps: a partial Changing hook, ReportPropertyChanging on the EntityObject
 * base, SetValidValue, ReportPropertyChanged, then a partial Changed hook. Those base-class
 * reports are how the change tracker and any PropertyChanging/PropertyChanged listeners learn of
 * edits, so the steps must keep that order. Navigation properties hold no fields; they ask the
 * RelationshipManager for related ends by association name and role.
 */
using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Telveria.Ascent.DAL
{
    #region 实体
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="VB")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class VB : EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 VB 对象。
        /// </summary>
        /// <param name="vB_SERIAL_NUMBER">VB_SERIAL_NUMBER 属性的初始值。</param>
        public static VB CreateVB(global::System.Int32 vB_SERIAL_NUMBER)
        {
            // Builds an unattached VB and does not add it to any context. For example,
            // CreateVB(1001) returns an object whose VB_SERIAL_NUMBER is 1001 while VB_TYPE,
            // ADDRESS and every other optional field stay null, because nothing else is assigned.
            VB vB = new VB();
            // Assigning through the property rather than the field sends the key through the same
            // hooks and change reports that any later edit would trigger.
            vB.VB_SERIAL_NUMBER = vB_SERIAL_NUMBER;
            return vB;
        }

        #endregion

        #region 标量属性
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 VB_SERIAL_NUMBER
        {
            // Returns the backing field directly. A VB made with new VB() and never given a key
            // reads 0 here, since Int32 has no null.
            get
            {
                return _VB_SERIAL_NUMBER;
            }
            set
            {
                // This runs before the change tracker hears anything. A body written for this hook
                // in another part of the partial class can therefore throw to stop the change
                // while the old key is still in place.
                OnVB_SERIAL_NUMBERChanging(value);
                // This call must come before the field is overwritten, so the tracker is told of
                // the change while the old key can still be read. The string has to match the
                // property name exactly.
                ReportPropertyChanging("VB_SERIAL_NUMBER");
                // The key is a plain Int32, so SetValidValue has no null to reject. Nothing here
                // bounds the number, so 0 or a negative value is stored as given.
                _VB_SERIAL_NUMBER = StructuralObject.SetValidValue(value);
                // Raised only after the assignment, so listeners that read VB_SERIAL_NUMBER during
                // this notification already see the new key.
                ReportPropertyChanged("VB_SERIAL_NUMBER");
                OnVB_SERIAL_NUMBERChanged();
            }
        }
        /// <summary>
        /// Holds the entity key. The setter above never compares old and new values, so writing the
        /// same number again still runs both hooks and both change reports.
        /// </summary>
        private global::System.Int32 _VB_SERIAL_NUMBER;
        /// <summary>
        /// A partial method with no body shown. When no part of the class implements it, the C#
        /// language drops the call, together with the evaluation of its argument.
        /// </summary>
        partial void OnVB_SERIAL_NUMBERChanging(global::System.Int32 value);
        /// <summary>
        /// Called last, after the notification, so an implementation sees the stored value and a
        /// tracker that has already recorded the change.
        /// </summary>
        partial void OnVB_SERIAL_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> VB_TYPE
        {
            // A Nullable Int32. Null means the column holds no value, which is the state a VB from
            // CreateVB is in until this is set.
            get
            {
                return _VB_TYPE;
            }
            set
            {
                // The Changing hook receives the proposed value, null included, while _VB_TYPE
                // still holds the old one, so an implementation can compare the two.
                OnVB_TYPEChanging(value);
                ReportPropertyChanging("VB_TYPE");
                // Nullable values go through SetValidValue with no null flag, unlike the string
                // properties in this class, which pass true to allow null explicitly.
                _VB_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VB_TYPE");
                OnVB_TYPEChanged();
            }
        }
        /// <summary>
        /// Independent of VB_SUBTYPE further down; setting one never adjusts the other.
        /// </summary>
        private Nullable<global::System.Int32> _VB_TYPE;
        partial void OnVB_TYPEChanging(Nullable<global::System.Int32> value);
        partial void OnVB_TYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ADDRESS
        {
            // Hands back the stored string reference with no trimming or defaulting; it is null
            // when the property was never set.
            get
            {
                return _ADDRESS;
            }
            set
            {
                OnADDRESSChanging(value);
                ReportPropertyChanging("ADDRESS");
                // The true argument marks the value as nullable, so null is accepted; with false,
                // SetValidValue would reject a null string. No length is checked here, so any
                // width limit is left to the store.
                _ADDRESS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ADDRESS");
                OnADDRESSChanged();
            }
        }
        /// <summary>
        /// Backing field for ADDRESS. Like every string field in this class, it starts null on a
        /// new instance.
        /// </summary>
        private global::System.String _ADDRESS;
        partial void OnADDRESSChanging(global::System.String value);
        partial void OnADDRESSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String PROFLASH_VERSION
        {
            // The version is kept as text, so any comparison of two of these values is textual
            // unless they are parsed first: "10" orders before "9".
            get
            {
                return _PROFLASH_VERSION;
            }
            set
            {
                // Runs with the raw incoming string before any report is made. This is the point
                // where a partial implementation could check the format before the tracker records
                // anything.
                OnPROFLASH_VERSIONChanging(value);
                ReportPropertyChanging("PROFLASH_VERSION");
                // Null is allowed here for the same reason as ADDRESS. An empty string is stored
                // as an empty string, not turned into null.
                _PROFLASH_VERSION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PROFLASH_VERSION");
                OnPROFLASH_VERSIONChanged();
            }
        }
        private global::System.String _PROFLASH_VERSION;
        partial void OnPROFLASH_VERSIONChanging(global::System.String value);
        partial void OnPROFLASH_VERSIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> VBPROFILE_SITE
        {
            // A plain nullable number. This class exposes no navigation property tied to it, so
            // reading it never loads a related object.
            get
            {
                return _VBPROFILE_SITE;
            }
            set
            {
                OnVBPROFILE_SITEChanging(value);
                ReportPropertyChanging("VBPROFILE_SITE");
                // Changing this value only marks the scalar as modified; no relationship object
                // here is updated to match.
                _VBPROFILE_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VBPROFILE_SITE");
                OnVBPROFILE_SITEChanged();
            }
        }
        /// <summary>
        /// Starts null. Only the setter above writes it, so the change reports always accompany
        /// every change made through the property.
        /// </summary>
        private Nullable<global::System.Int32> _VBPROFILE_SITE;
        partial void OnVBPROFILE_SITEChanging(Nullable<global::System.Int32> value);
        partial void OnVBPROFILE_SITEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> VBPROFILE_ID
        {
            // Returned as stored; there is no lookup behind this getter, unlike the SENSOR
            // navigation property near the end of the class.
            get
            {
                return _VBPROFILE_ID;
            }
            set
            {
                OnVBPROFILE_IDChanging(value);
                // The string must stay "VBPROFILE_ID" exactly. If the property were renamed and
                // this string left stale, the change would be reported under a different name than
                // the member actually edited.
                ReportPropertyChanging("VBPROFILE_ID");
                _VBPROFILE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VBPROFILE_ID");
                OnVBPROFILE_IDChanged();
            }
        }
        /// <summary>
        /// Independent of VBPROFILE_SITE; the class keeps no rule that both are set together, so
        /// one may be null while the other holds a number.
        /// </summary>
        private Nullable<global::System.Int32> _VBPROFILE_ID;
        partial void OnVBPROFILE_IDChanging(Nullable<global::System.Int32> value);
        partial void OnVBPROFILE_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ROUTE_ID
        {
            // A scalar column, not a navigation property. The class has no Route reference, so
            // joining on this value is left to queries outside this type.
            get
            {
                return _ROUTE_ID;
            }
            set
            {
                OnROUTE_IDChanging(value);
                ReportPropertyChanging("ROUTE_ID");
                // Any Int32 or null is accepted; nothing checks that a matching row exists before
                // the value is stored.
                _ROUTE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ROUTE_ID");
                OnROUTE_IDChanged();
            }
        }
        /// <summary>
        /// Separate from ROUTE_ENTRIES, ROUTE_SIZE and ROUTE_ID_STR_LEN further down; setting this
        /// one changes none of them.
        /// </summary>
        private Nullable<global::System.Int32> _ROUTE_ID;
        partial void OnROUTE_IDChanging(Nullable<global::System.Int32> value);
        partial void OnROUTE_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String DESCRIPTION
        {
            // Returns the stored text or null; there is no fallback text when the description was
            // never set.
            get
            {
                return _DESCRIPTION;
            }
            set
            {
                OnDESCRIPTIONChanging(value);
                ReportPropertyChanging("DESCRIPTION");
                // Null is permitted through the true flag. The same sequence as the other setters
                // applies, so even an identical string is reported as a change.
                _DESCRIPTION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DESCRIPTION");
                OnDESCRIPTIONChanged();
            }
        }
        /// <summary>
        /// Changing hook and Changed hook below follow the same pairing as every other scalar;
        /// implementing only one of them is allowed because each partial method is optional on its
        /// own.
        /// </summary>
        private global::System.String _DESCRIPTION;
        partial void OnDESCRIPTIONChanging(global::System.String value);
        partial void OnDESCRIPTIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Byte[] NOTES
        {
            get
            {
                // The only getter in this class that routes through StructuralObject.GetValidValue
                // instead of returning the field directly, because the value is a byte array
                // rather than a string or number.
                return StructuralObject.GetValidValue(_NOTES);
            }
            set
            {
                // Receives the incoming array reference before the field changes. Callers that
                // mutate an array after assigning it change data without passing through this
                // setter, so no change report is made for such edits.
                OnNOTESChanging(value);
                ReportPropertyChanging("NOTES");
                // The true flag lets NOTES be set to null. A zero-length array is not null and is
                // stored as an empty array.
                _NOTES = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NOTES");
                OnNOTESChanged();
            }
        }
        /// <summary>
        /// Backing array for NOTES. It is null on a new instance, so the getter yields whatever
        /// GetValidValue gives for null.
        /// </summary>
        private global::System.Byte[] _NOTES;
        partial void OnNOTESChanging(global::System.Byte[] value);
        partial void OnNOTESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> FIRMWARE_MAJOR
        {
            // Nullable, so a reader must handle null separately from 0. A firmware number of 0 and
            // "not recorded" are different states here.
            get
            {
                return _FIRMWARE_MAJOR;
            }
            set
            {
                OnFIRMWARE_MAJORChanging(value);
                ReportPropertyChanging("FIRMWARE_MAJOR");
                // Stored independently of FIRMWARE_MINOR. Setting the major number to 3 leaves the
                // minor value untouched, even if it still holds a number from an earlier version.
                _FIRMWARE_MAJOR = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FIRMWARE_MAJOR");
                OnFIRMWARE_MAJORChanged();
            }
        }
        private Nullable<global::System.Int32> _FIRMWARE_MAJOR;
        partial void OnFIRMWARE_MAJORChanging(Nullable<global::System.Int32> value);
        partial void OnFIRMWARE_MAJORChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> FIRMWARE_MINOR
        {
            // Read as stored; the class never combines major and minor into one version value.
            get
            {
                return _FIRMWARE_MINOR;
            }
            set
            {
                OnFIRMWARE_MINORChanging(value);
                ReportPropertyChanging("FIRMWARE_MINOR");
                // No check ties this to FIRMWARE_MAJOR, so a minor value can be set while the
                // major stays null.
                _FIRMWARE_MINOR = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FIRMWARE_MINOR");
                OnFIRMWARE_MINORChanged();
            }
        }
        private Nullable<global::System.Int32> _FIRMWARE_MINOR;
        partial void OnFIRMWARE_MINORChanging(Nullable<global::System.Int32> value);
        partial void OnFIRMWARE_MINORChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PROTOCOL_VERSION_MAJOR
        {
            // Only a major protocol number is kept in this class; there is no matching minor
            // property.
            get
            {
                return _PROTOCOL_VERSION_MAJOR;
            }
            set
            {
                OnPROTOCOL_VERSION_MAJORChanging(value);
                ReportPropertyChanging("PROTOCOL_VERSION_MAJOR");
                // The hooks around this line run whether or not the value differs from the current
                // one, because the setter has no equality test.
                _PROTOCOL_VERSION_MAJOR = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PROTOCOL_VERSION_MAJOR");
                OnPROTOCOL_VERSION_MAJORChanged();
            }
        }
        private Nullable<global::System.Int32> _PROTOCOL_VERSION_MAJOR;
        partial void OnPROTOCOL_VERSION_MAJORChanging(Nullable<global::System.Int32> value);
        partial void OnPROTOCOL_VERSION_MAJORChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MODULE_SERIAL
        {
            // Returns the stored module number or null. This is separate from the VB_SERIAL_NUMBER
            // key and is not part of the entity's identity.
            get
            {
                return _MODULE_SERIAL;
            }
            set
            {
                OnMODULE_SERIALChanging(value);
                ReportPropertyChanging("MODULE_SERIAL");
                // Unlike the key setter, changing this value never affects which row the object
                // stands for.
                _MODULE_SERIAL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MODULE_SERIAL");
                OnMODULE_SERIALChanged();
            }
        }
        private Nullable<global::System.Int32> _MODULE_SERIAL;
        partial void OnMODULE_SERIALChanging(Nullable<global::System.Int32> value);
        partial void OnMODULE_SERIALChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MMS_HW_ID
        {
            // Plain nullable Int32; there is no lookup or decoding of the number in this class.
            get
            {
                return _MMS_HW_ID;
            }
            set
            {
                OnMMS_HW_IDChanging(value);
                ReportPropertyChanging("MMS_HW_ID");
                // Accepted as given; nothing here checks it against MMS_MEMBANKS or any other
                // field.
                _MMS_HW_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MMS_HW_ID");
                OnMMS_HW_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _MMS_HW_ID;
        partial void OnMMS_HW_IDChanging(Nullable<global::System.Int32> value);
        partial void OnMMS_HW_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MMS_MEMBANKS
        {
            // Null until set; a count of 0 and an absent value remain distinguishable.
            get
            {
                return _MMS_MEMBANKS;
            }
            set
            {
                OnMMS_MEMBANKSChanging(value);
                ReportPropertyChanging("MMS_MEMBANKS");
                // The change report and hooks are the only side effects; no related size field is
                // recalculated.
                _MMS_MEMBANKS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MMS_MEMBANKS");
                OnMMS_MEMBANKSChanged();
            }
        }
        private Nullable<global::System.Int32> _MMS_MEMBANKS;
        partial void OnMMS_MEMBANKSChanging(Nullable<global::System.Int32> value);
        partial void OnMMS_MEMBANKSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MAX_PACKET
        {
            // Read directly; callers that size buffers from this must handle null themselves,
            // because the getter supplies no default.
            get
            {
                return _MAX_PACKET;
            }
            set
            {
                OnMAX_PACKETChanging(value);
                ReportPropertyChanging("MAX_PACKET");
                // Negative or zero sizes pass through unchanged, since SetValidValue only deals
                // with nullability.
                _MAX_PACKET = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MAX_PACKET");
                OnMAX_PACKETChanged();
            }
        }
        private Nullable<global::System.Int32> _MAX_PACKET;
        partial void OnMAX_PACKETChanging(Nullable<global::System.Int32> value);
        partial void OnMAX_PACKETChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MOD_MEMSIZE
        {
            // Returned as stored. The class holds this separately from the FOLDER_SIZE, MACH_SIZE
            // and other *_SIZE fields and sums none of them.
            get
            {
                return _MOD_MEMSIZE;
            }
            set
            {
                OnMOD_MEMSIZEChanging(value);
                ReportPropertyChanging("MOD_MEMSIZE");
                // Independent write; no total across the size fields is maintained, so updating
                // one leaves any aggregate a caller computed earlier stale.
                _MOD_MEMSIZE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MOD_MEMSIZE");
                OnMOD_MEMSIZEChanged();
            }
        }
        private Nullable<global::System.Int32> _MOD_MEMSIZE;
        partial void OnMOD_MEMSIZEChanging(Nullable<global::System.Int32> value);
        partial void OnMOD_MEMSIZEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> FOLDER_SIZE
        {
            // Nullable count; null means no value has been recorded.
            get
            {
                return _FOLDER_SIZE;
            }
            set
            {
                OnFOLDER_SIZEChanging(value);
                ReportPropertyChanging("FOLDER_SIZE");
                // Stored as given. FOLDER_SIZE and FOLDER_ID_STR_LEN are separate columns and are
                // not updated together.
                _FOLDER_SIZE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOLDER_SIZE");
                OnFOLDER_SIZEChanged();
            }
        }
        private Nullable<global::System.Int32> _FOLDER_SIZE;
        partial void OnFOLDER_SIZEChanging(Nullable<global::System.Int32> value);
        partial void OnFOLDER_SIZEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MACH_ENTRIES
        {
            // First of several *_ENTRIES and *_SIZE pairs. Each member of a pair is read
            // separately, and nothing derives one from the other.
            get
            {
                return _MACH_ENTRIES;
            }
            set
            {
                OnMACH_ENTRIESChanging(value);
                ReportPropertyChanging("MACH_ENTRIES");
                // Setting MACH_ENTRIES to 50 leaves MACH_SIZE at whatever it held before; no
                // product or consistency check is performed.
                _MACH_ENTRIES = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MACH_ENTRIES");
                OnMACH_ENTRIESChanged();
            }
        }
        private Nullable<global::System.Int32> _MACH_ENTRIES;
        partial void OnMACH_ENTRIESChanging(Nullable<global::System.Int32> value);
        partial void OnMACH_ENTRIESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MACH_SIZE
        {
            // Returned without reference to MACH_ENTRIES; a size may be present while the entry
            // count is null.
            get
            {
                return _MACH_SIZE;
            }
            set
            {
                OnMACH_SIZEChanging(value);
                ReportPropertyChanging("MACH_SIZE");
                // The setter allows MACH_SIZE to be written before or after MACH_ENTRIES; the
                // order of writes carries no meaning in this class.
                _MACH_SIZE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MACH_SIZE");
                OnMACH_SIZEChanged();
            }
        }
        private Nullable<global::System.Int32> _MACH_SIZE;
        partial void OnMACH_SIZEChanging(Nullable<global::System.Int32> value);
        partial void OnMACH_SIZEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> POINT_ENTRIES
        {
            // Entry count for the POINT pair. Like the other counts, it is unbounded here and may
            // be null.
            get
            {
                return _POINT_ENTRIES;
            }
            set
            {
                OnPOINT_ENTRIESChanging(value);
                ReportPropertyChanging("POINT_ENTRIES");
                // Independent of POINTS_PER_MACHINE further down; setting one does not constrain
                // or change the other.
                _POINT_ENTRIES = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("POINT_ENTRIES");
                OnPOINT_ENTRIESChanged();
            }
        }
        private Nullable<global::System.Int32> _POINT_ENTRIES;
        partial void OnPOINT_ENTRIESChanging(Nullable<global::System.Int32> value);
        partial void OnPOINT_ENTRIESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> POINT_SIZE
        {
            // Returned as stored; no link to POINT_ENTRIES or POINT_STR_LEN is enforced.
            get
            {
                return _POINT_SIZE;
            }
            set
            {
                OnPOINT_SIZEChanging(value);
                ReportPropertyChanging("POINT_SIZE");
                // Any Int32 or null is kept, so a caller reading this must not assume it is
                // positive.
                _POINT_SIZE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("POINT_SIZE");
                OnPOINT_SIZEChanged();
            }
        }
        private Nullable<global::System.Int32> _POINT_SIZE;
        partial void OnPOINT_SIZEChanging(Nullable<global::System.Int32> value);
        partial void OnPOINT_SIZEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AXIS_ENTRIES
        {
            // Nullable count for the AXIS pair; handled exactly like the other entry counts.
            get
            {
                return _AXIS_ENTRIES;
            }
            set
            {
                OnAXIS_ENTRIESChanging(value);
                ReportPropertyChanging("AXIS_ENTRIES");
                // Writes through the same five-step sequence; the partial hook is the only place a
                // per-property rule could be added without editing this setter.
                _AXIS_ENTRIES = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AXIS_ENTRIES");
                OnAXIS_ENTRIESChanged();
            }
        }
        private Nullable<global::System.Int32> _AXIS_ENTRIES;
        partial void OnAXIS_ENTRIESChanging(Nullable<global::System.Int32> value);
        partial void OnAXIS_ENTRIESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AXIS_SIZE
        {
            // Read directly from the field; null when never set.
            get
            {
                return _AXIS_SIZE;
            }
            set
            {
                OnAXIS_SIZEChanging(value);
                ReportPropertyChanging("AXIS_SIZE");
                // No relation to AXIS_STR_LEN is checked; each is stored as given.
                _AXIS_SIZE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AXIS_SIZE");
                OnAXIS_SIZEChanged();
            }
        }
        private Nullable<global::System.Int32> _AXIS_SIZE;
        partial void OnAXIS_SIZEChanging(Nullable<global::System.Int32> value);
        partial void OnAXIS_SIZEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> NOTE_STR_ENTRIES
        {
            // One of two NOTE_STR fields, alongside NOTE_STR_SIZE and the separate NOTE_STR_LEN
            // further down. All three are independent columns.
            get
            {
                return _NOTE_STR_ENTRIES;
            }
            set
            {
                OnNOTE_STR_ENTRIESChanging(value);
                ReportPropertyChanging("NOTE_STR_ENTRIES");
                // Accepted unchanged; setting this does not alter NOTE_STR_SIZE.
                _NOTE_STR_ENTRIES = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NOTE_STR_ENTRIES");
                OnNOTE_STR_ENTRIESChanged();
            }
        }
        private Nullable<global::System.Int32> _NOTE_STR_ENTRIES;
        partial void OnNOTE_STR_ENTRIESChanging(Nullable<global::System.Int32> value);
        partial void OnNOTE_STR_ENTRIESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> NOTE_STR_SIZE
        {
            // Returned as stored; this value is not derived from NOTE_STR_ENTRIES multiplied by
            // NOTE_STR_LEN or anything else.
            get
            {
                return _NOTE_STR_SIZE;
            }
            set
            {
                OnNOTE_STR_SIZEChanging(value);
                ReportPropertyChanging("NOTE_STR_SIZE");
                // Stored independently, so keeping it in step with the entry count is a caller's
                // responsibility.
                _NOTE_STR_SIZE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NOTE_STR_SIZE");
                OnNOTE_STR_SIZEChanged();
            }
        }
        private Nullable<global::System.Int32> _NOTE_STR_SIZE;
        partial void OnNOTE_STR_SIZEChanging(Nullable<global::System.Int32> value);
        partial void OnNOTE_STR_SIZEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> NOTE_PTR_ENTRIES
        {
            // Count half of the NOTE_PTR pair; nullable like the rest.
            get
            {
                return _NOTE_PTR_ENTRIES;
            }
            set
            {
                OnNOTE_PTR_ENTRIESChanging(value);
                ReportPropertyChanging("NOTE_PTR_ENTRIES");
                // The tracker is told of the change before the field is overwritten, so an
                // original value is available if the entity is attached.
                _NOTE_PTR_ENTRIES = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NOTE_PTR_ENTRIES");
                OnNOTE_PTR_ENTRIESChanged();
            }
        }
        private Nullable<global::System.Int32> _NOTE_PTR_ENTRIES;
        partial void OnNOTE_PTR_ENTRIESChanging(Nullable<global::System.Int32> value);
        partial void OnNOTE_PTR_ENTRIESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> NOTE_PTR_SIZE
        {
            // Reads the field as is; no default stands in for null.
            get
            {
                return _NOTE_PTR_SIZE;
            }
            set
            {
                OnNOTE_PTR_SIZEChanging(value);
                ReportPropertyChanging("NOTE_PTR_SIZE");
                // Nothing in the class compares this with NOTE_PTR_ENTRIES.
                _NOTE_PTR_SIZE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NOTE_PTR_SIZE");
                OnNOTE_PTR_SIZEChanged();
            }
        }
        private Nullable<global::System.Int32> _NOTE_PTR_SIZE;
        partial void OnNOTE_PTR_SIZEChanging(Nullable<global::System.Int32> value);
        partial void OnNOTE_PTR_SIZEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SCHEDULE_ENTRIES
        {
            // Count half of the SCHEDULE pair. Null and 0 remain different states.
            get
            {
                return _SCHEDULE_ENTRIES;
            }
            set
            {
                OnSCHEDULE_ENTRIESChanging(value);
                ReportPropertyChanging("SCHEDULE_ENTRIES");
                // Stored as given, with the same change reports as the other scalars.
                _SCHEDULE_ENTRIES = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SCHEDULE_ENTRIES");
                OnSCHEDULE_ENTRIESChanged();
            }
        }
        private Nullable<global::System.Int32> _SCHEDULE_ENTRIES;
        partial void OnSCHEDULE_ENTRIESChanging(Nullable<global::System.Int32> value);
        partial void OnSCHEDULE_ENTRIESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SCHEDULE_SIZE
        {
            // Returned without computation.
            get
            {
                return _SCHEDULE_SIZE;
            }
            set
            {
                OnSCHEDULE_SIZEChanging(value);
                ReportPropertyChanging("SCHEDULE_SIZE");
                // Writes do not touch SCHEDULE_ENTRIES; the two are edited separately.
                _SCHEDULE_SIZE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SCHEDULE_SIZE");
                OnSCHEDULE_SIZEChanged();
            }
        }
        private Nullable<global::System.Int32> _SCHEDULE_SIZE;
        partial void OnSCHEDULE_SIZEChanging(Nullable<global::System.Int32> value);
        partial void OnSCHEDULE_SIZEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PSET_ENTRIES
        {
            // Count half of the PSET pair. PSET_STR_SIZE further down is a third, separate column.
            get
            {
                return _PSET_ENTRIES;
            }
            set
            {
                OnPSET_ENTRIESChanging(value);
                ReportPropertyChanging("PSET_ENTRIES");
                // Accepted as any Int32 or null.
                _PSET_ENTRIES = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PSET_ENTRIES");
                OnPSET_ENTRIESChanged();
            }
        }
        private Nullable<global::System.Int32> _PSET_ENTRIES;
        partial void OnPSET_ENTRIESChanging(Nullable<global::System.Int32> value);
        partial void OnPSET_ENTRIESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PSET_SIZE
        {
            // Returned as stored.
            get
            {
                return _PSET_SIZE;
            }
            set
            {
                OnPSET_SIZEChanging(value);
                ReportPropertyChanging("PSET_SIZE");
                // Updating this leaves PSET_ENTRIES and PSET_STR_SIZE unchanged.
                _PSET_SIZE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PSET_SIZE");
                OnPSET_SIZEChanged();
            }
        }
        private Nullable<global::System.Int32> _PSET_SIZE;
        partial void OnPSET_SIZEChanging(Nullable<global::System.Int32> value);
        partial void OnPSET_SIZEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SENSOR_ENTRIES
        {
            // Count half of the SENSOR pair. This is only a number; the SENSOR navigation property
            // near the end of the class is a separate relationship and is not counted here.
            get
            {
                return _SENSOR_ENTRIES;
            }
            set
            {
                OnSENSOR_ENTRIESChanging(value);
                ReportPropertyChanging("SENSOR_ENTRIES");
                // Setting this does not add or remove anything in the SENSOR relationship.
                _SENSOR_ENTRIES = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SENSOR_ENTRIES");
                OnSENSOR_ENTRIESChanged();
            }
        }
        private Nullable<global::System.Int32> _SENSOR_ENTRIES;
        partial void OnSENSOR_ENTRIESChanging(Nullable<global::System.Int32> value);
        partial void OnSENSOR_ENTRIESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SENSOR_SIZE
        {
            // Returned as stored; there is no link to SENSOR_STR_LEN.
            get
            {
                return _SENSOR_SIZE;
            }
            set
            {
                OnSENSOR_SIZEChanging(value);
                ReportPropertyChanging("SENSOR_SIZE");
                // Independent write, as with the other sizes.
                _SENSOR_SIZE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SENSOR_SIZE");
                OnSENSOR_SIZEChanged();
            }
        }
        private Nullable<global::System.Int32> _SENSOR_SIZE;
        partial void OnSENSOR_SIZEChanging(Nullable<global::System.Int32> value);
        partial void OnSENSOR_SIZEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ROUTE_ENTRIES
        {
            // Count half of the ROUTE pair; unrelated in code to ROUTE_ID above.
            get
            {
                return _ROUTE_ENTRIES;
            }
            set
            {
                OnROUTE_ENTRIESChanging(value);
                ReportPropertyChanging("ROUTE_ENTRIES");
                // No bound is applied; a negative count would be stored.
                _ROUTE_ENTRIES = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ROUTE_ENTRIES");
                OnROUTE_ENTRIESChanged();
            }
        }
        private Nullable<global::System.Int32> _ROUTE_ENTRIES;
        partial void OnROUTE_ENTRIESChanging(Nullable<global::System.Int32> value);
        partial void OnROUTE_ENTRIESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ROUTE_SIZE
        {
            // Returned as stored.
            get
            {
                return _ROUTE_SIZE;
            }
            set
            {
                OnROUTE_SIZEChanging(value);
                ReportPropertyChanging("ROUTE_SIZE");
                // Separate from ROUTELIST_SIZE further down; neither setter adjusts the other.
                _ROUTE_SIZE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ROUTE_SIZE");
                OnROUTE_SIZEChanged();
            }
        }
        private Nullable<global::System.Int32> _ROUTE_SIZE;
        partial void OnROUTE_SIZEChanging(Nullable<global::System.Int32> value);
        partial void OnROUTE_SIZEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DUAL_CH_ENTRIES
        {
            // Count half of the DUAL_CH pair; nullable.
            get
            {
                return _DUAL_CH_ENTRIES;
            }
            set
            {
                OnDUAL_CH_ENTRIESChanging(value);
                ReportPropertyChanging("DUAL_CH_ENTRIES");
                // Stored as given, with both hooks invoked.
                _DUAL_CH_ENTRIES = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DUAL_CH_ENTRIES");
                OnDUAL_CH_ENTRIESChanged();
            }
        }
        private Nullable<global::System.Int32> _DUAL_CH_ENTRIES;
        partial void OnDUAL_CH_ENTRIESChanging(Nullable<global::System.Int32> value);
        partial void OnDUAL_CH_ENTRIESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DUAL_CH_SIZE
        {
            // Read from the field without any lookup.
            get
            {
                return _DUAL_CH_SIZE;
            }
            set
            {
                OnDUAL_CH_SIZEChanging(value);
                ReportPropertyChanging("DUAL_CH_SIZE");
                // No consistency with DUAL_CH_ENTRIES is enforced.
                _DUAL_CH_SIZE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DUAL_CH_SIZE");
                OnDUAL_CH_SIZEChanged();
            }
        }
        private Nullable<global::System.Int32> _DUAL_CH_SIZE;
        partial void OnDUAL_CH_SIZEChanging(Nullable<global::System.Int32> value);
        partial void OnDUAL_CH_SIZEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ROUTELIST_SIZE
        {
            // A standalone size with no matching entry-count property in this class.
            get
            {
                return _ROUTELIST_SIZE;
            }
            set
            {
                OnROUTELIST_SIZEChanging(value);
                ReportPropertyChanging("ROUTELIST_SIZE");
                // Any value, including null, is accepted.
                _ROUTELIST_SIZE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ROUTELIST_SIZE");
                OnROUTELIST_SIZEChanged();
            }
        }
        private Nullable<global::System.Int32> _ROUTELIST_SIZE;
        partial void OnROUTELIST_SIZEChanging(Nullable<global::System.Int32> value);
        partial void OnROUTELIST_SIZEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PSET_STR_SIZE
        {
            // Separate from PSET_SIZE; the two are never combined in this class.
            get
            {
                return _PSET_STR_SIZE;
            }
            set
            {
                OnPSET_STR_SIZEChanging(value);
                ReportPropertyChanging("PSET_STR_SIZE");
                // Independent write through the standard sequence.
                _PSET_STR_SIZE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PSET_STR_SIZE");
                OnPSET_STR_SIZEChanged();
            }
        }
        private Nullable<global::System.Int32> _PSET_STR_SIZE;
        partial void OnPSET_STR_SIZEChanging(Nullable<global::System.Int32> value);
        partial void OnPSET_STR_SIZEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MACH_STR_LEN
        {
            // First of the *_STR_LEN numbers. These are numeric fields only; no string property in
            // this class is checked against them.
            get
            {
                return _MACH_STR_LEN;
            }
            set
            {
                OnMACH_STR_LENChanging(value);
                ReportPropertyChanging("MACH_STR_LEN");
                // Setting MACH_STR_LEN to 20 does not truncate or validate any text anywhere in
                // VB.
                _MACH_STR_LEN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MACH_STR_LEN");
                OnMACH_STR_LENChanged();
            }
        }
        private Nullable<global::System.Int32> _MACH_STR_LEN;
        partial void OnMACH_STR_LENChanging(Nullable<global::System.Int32> value);
        partial void OnMACH_STR_LENChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> POINT_STR_LEN
        {
            // Returned as stored; null means no length has been recorded.
            get
            {
                return _POINT_STR_LEN;
            }
            set
            {
                OnPOINT_STR_LENChanging(value);
                ReportPropertyChanging("POINT_STR_LEN");
                // Stored without a range check.
                _POINT_STR_LEN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("POINT_STR_LEN");
                OnPOINT_STR_LENChanged();
            }
        }
        private Nullable<global::System.Int32> _POINT_STR_LEN;
        partial void OnPOINT_STR_LENChanging(Nullable<global::System.Int32> value);
        partial void OnPOINT_STR_LENChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AXIS_STR_LEN
        {
            // Plain nullable number; nothing else in the class reads it.
            get
            {
                return _AXIS_STR_LEN;
            }
            set
            {
                OnAXIS_STR_LENChanging(value);
                ReportPropertyChanging("AXIS_STR_LEN");
                // Same sequence as the other setters; the string passed to the reports must stay
                // equal to the property name.
                _AXIS_STR_LEN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AXIS_STR_LEN");
                OnAXIS_STR_LENChanged();
            }
        }
        private Nullable<global::System.Int32> _AXIS_STR_LEN;
        partial void OnAXIS_STR_LENChanging(Nullable<global::System.Int32> value);
        partial void OnAXIS_STR_LENChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> NOTE_STR_LEN
        {
            // Independent of NOTE_STR_SIZE and NOTE_STR_ENTRIES.
            get
            {
                return _NOTE_STR_LEN;
            }
            set
            {
                OnNOTE_STR_LENChanging(value);
                ReportPropertyChanging("NOTE_STR_LEN");
                // Accepted unchanged; writing it adjusts no other field.
                _NOTE_STR_LEN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NOTE_STR_LEN");
                OnNOTE_STR_LENChanged();
            }
        }
        private Nullable<global::System.Int32> _NOTE_STR_LEN;
        partial void OnNOTE_STR_LENChanging(Nullable<global::System.Int32> value);
        partial void OnNOTE_STR_LENChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SENSOR_STR_LEN
        {
            // Returned as stored; not consulted by any other member of the class.
            get
            {
                return _SENSOR_STR_LEN;
            }
            set
            {
                OnSENSOR_STR_LENChanging(value);
                ReportPropertyChanging("SENSOR_STR_LEN");
                // Null is allowed because the property type is Nullable<Int32>.
                _SENSOR_STR_LEN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SENSOR_STR_LEN");
                OnSENSOR_STR_LENChanged();
            }
        }
        private Nullable<global::System.Int32> _SENSOR_STR_LEN;
        partial void OnSENSOR_STR_LENChanging(Nullable<global::System.Int32> value);
        partial void OnSENSOR_STR_LENChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PARAM_ID_STR_LEN
        {
            // Numeric length kept as its own column.
            get
            {
                return _PARAM_ID_STR_LEN;
            }
            set
            {
                OnPARAM_ID_STR_LENChanging(value);
                ReportPropertyChanging("PARAM_ID_STR_LEN");
                // Written with the usual change reports and no validation.
                _PARAM_ID_STR_LEN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PARAM_ID_STR_LEN");
                OnPARAM_ID_STR_LENChanged();
            }
        }
        private Nullable<global::System.Int32> _PARAM_ID_STR_LEN;
        partial void OnPARAM_ID_STR_LENChanging(Nullable<global::System.Int32> value);
        partial void OnPARAM_ID_STR_LENChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> LOCATION_ID_STR_LEN
        {
            // Returned as stored; there is no link to the MEAS_LOCATION collection.
            get
            {
                return _LOCATION_ID_STR_LEN;
            }
            set
            {
                OnLOCATION_ID_STR_LENChanging(value);
                ReportPropertyChanging("LOCATION_ID_STR_LEN");
                // Setting this has no effect on the MEAS_LOCATION relationship.
                _LOCATION_ID_STR_LEN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LOCATION_ID_STR_LEN");
                OnLOCATION_ID_STR_LENChanged();
            }
        }
        private Nullable<global::System.Int32> _LOCATION_ID_STR_LEN;
        partial void OnLOCATION_ID_STR_LENChanging(Nullable<global::System.Int32> value);
        partial void OnLOCATION_ID_STR_LENChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> FOLDER_ID_STR_LEN
        {
            // Separate from FOLDER_SIZE; both are optional.
            get
            {
                return _FOLDER_ID_STR_LEN;
            }
            set
            {
                OnFOLDER_ID_STR_LENChanging(value);
                ReportPropertyChanging("FOLDER_ID_STR_LEN");
                // Accepted without checks.
                _FOLDER_ID_STR_LEN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOLDER_ID_STR_LEN");
                OnFOLDER_ID_STR_LENChanged();
            }
        }
        private Nullable<global::System.Int32> _FOLDER_ID_STR_LEN;
        partial void OnFOLDER_ID_STR_LENChanging(Nullable<global::System.Int32> value);
        partial void OnFOLDER_ID_STR_LENChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ROUTE_ID_STR_LEN
        {
            // Separate from ROUTE_ID and the ROUTE pair; all are independent columns.
            get
            {
                return _ROUTE_ID_STR_LEN;
            }
            set
            {
                OnROUTE_ID_STR_LENChanging(value);
                ReportPropertyChanging("ROUTE_ID_STR_LEN");
                // Stored as given.
                _ROUTE_ID_STR_LEN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ROUTE_ID_STR_LEN");
                OnROUTE_ID_STR_LENChanged();
            }
        }
        private Nullable<global::System.Int32> _ROUTE_ID_STR_LEN;
        partial void OnROUTE_ID_STR_LENChanging(Nullable<global::System.Int32> value);
        partial void OnROUTE_ID_STR_LENChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> POINTS_PER_MACHINE
        {
            // Stored on its own; nothing multiplies it by MACH_ENTRIES or checks it against
            // POINT_ENTRIES.
            get
            {
                return _POINTS_PER_MACHINE;
            }
            set
            {
                OnPOINTS_PER_MACHINEChanging(value);
                ReportPropertyChanging("POINTS_PER_MACHINE");
                // A value of 0 is kept as 0, distinct from null.
                _POINTS_PER_MACHINE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("POINTS_PER_MACHINE");
                OnPOINTS_PER_MACHINEChanged();
            }
        }
        private Nullable<global::System.Int32> _POINTS_PER_MACHINE;
        partial void OnPOINTS_PER_MACHINEChanging(Nullable<global::System.Int32> value);
        partial void OnPOINTS_PER_MACHINEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> HR_DELTA
        {
            // A Nullable Double. Unlike the Int32 fields it can hold fractional values, and it is
            // returned exactly as stored.
            get
            {
                return _HR_DELTA;
            }
            set
            {
                OnHR_DELTAChanging(value);
                ReportPropertyChanging("HR_DELTA");
                // SetValidValue adds no rounding or range check for doubles, so special values
                // such as NaN pass through to the field.
                _HR_DELTA = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HR_DELTA");
                OnHR_DELTAChanged();
            }
        }
        private Nullable<global::System.Double> _HR_DELTA;
        partial void OnHR_DELTAChanging(Nullable<global::System.Double> value);
        partial void OnHR_DELTAChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DEFAULT_CHANNEL
        {
            // Returned as stored; this class does not check that it matches any ONLINE_CHANNEL
            // entry.
            get
            {
                return _DEFAULT_CHANNEL;
            }
            set
            {
                OnDEFAULT_CHANNELChanging(value);
                ReportPropertyChanging("DEFAULT_CHANNEL");
                // Setting this does not select or alter anything in the ONLINE_CHANNEL collection.
                _DEFAULT_CHANNEL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DEFAULT_CHANNEL");
                OnDEFAULT_CHANNELChanged();
            }
        }
        private Nullable<global::System.Int32> _DEFAULT_CHANNEL;
        partial void OnDEFAULT_CHANNELChanging(Nullable<global::System.Int32> value);
        partial void OnDEFAULT_CHANNELChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> CH2_SENSOR_SITE
        {
            // First of three CH2_SENSOR numbers. All are plain nullable scalars rather than a
            // navigation reference.
            get
            {
                return _CH2_SENSOR_SITE;
            }
            set
            {
                OnCH2_SENSOR_SITEChanging(value);
                ReportPropertyChanging("CH2_SENSOR_SITE");
                // Written independently of CH2_SENSOR_DB and CH2_SENSOR_ID; setting only one
                // leaves the other two as they were.
                _CH2_SENSOR_SITE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CH2_SENSOR_SITE");
                OnCH2_SENSOR_SITEChanged();
            }
        }
        private Nullable<global::System.Int32> _CH2_SENSOR_SITE;
        partial void OnCH2_SENSOR_SITEChanging(Nullable<global::System.Int32> value);
        partial void OnCH2_SENSOR_SITEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> CH2_SENSOR_DB
        {
            // Returned as stored; no lookup happens.
            get
            {
                return _CH2_SENSOR_DB;
            }
            set
            {
                OnCH2_SENSOR_DBChanging(value);
                ReportPropertyChanging("CH2_SENSOR_DB");
                // Accepted as any Int32 or null.
                _CH2_SENSOR_DB = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CH2_SENSOR_DB");
                OnCH2_SENSOR_DBChanged();
            }
        }
        private Nullable<global::System.Int32> _CH2_SENSOR_DB;
        partial void OnCH2_SENSOR_DBChanging(Nullable<global::System.Int32> value);
        partial void OnCH2_SENSOR_DBChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> CH2_SENSOR_ID
        {
            // Not tied to the SENSOR navigation property; the two can point at different things
            // without any check here.
            get
            {
                return _CH2_SENSOR_ID;
            }
            set
            {
                OnCH2_SENSOR_IDChanging(value);
                ReportPropertyChanging("CH2_SENSOR_ID");
                // Changing this leaves SENSORReference untouched.
                _CH2_SENSOR_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CH2_SENSOR_ID");
                OnCH2_SENSOR_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _CH2_SENSOR_ID;
        partial void OnCH2_SENSOR_IDChanging(Nullable<global::System.Int32> value);
        partial void OnCH2_SENSOR_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SENS_MAX
        {
            // Upper member of a max/min pair. Each is stored separately.
            get
            {
                return _SENS_MAX;
            }
            set
            {
                OnSENS_MAXChanging(value);
                ReportPropertyChanging("SENS_MAX");
                // Nothing enforces SENS_MIN <= SENS_MAX. Setting SENS_MAX to 5 while SENS_MIN
                // holds 10 is stored as is.
                _SENS_MAX = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SENS_MAX");
                OnSENS_MAXChanged();
            }
        }
        private Nullable<global::System.Int32> _SENS_MAX;
        partial void OnSENS_MAXChanging(Nullable<global::System.Int32> value);
        partial void OnSENS_MAXChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SENS_MIN
        {
            // Returned without comparison to SENS_MAX.
            get
            {
                return _SENS_MIN;
            }
            set
            {
                OnSENS_MINChanging(value);
                ReportPropertyChanging("SENS_MIN");
                // Independent write; the order in which the two limits are set does not matter to
                // this class.
                _SENS_MIN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SENS_MIN");
                OnSENS_MINChanged();
            }
        }
        private Nullable<global::System.Int32> _SENS_MIN;
        partial void OnSENS_MINChanging(Nullable<global::System.Int32> value);
        partial void OnSENS_MINChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> BAUD_RATE
        {
            // A nullable Int32. The property keeps whatever number is given, without a list of
            // allowed rates.
            get
            {
                return _BAUD_RATE;
            }
            set
            {
                OnBAUD_RATEChanging(value);
                ReportPropertyChanging("BAUD_RATE");
                // Stored unchanged; no value is rejected.
                _BAUD_RATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BAUD_RATE");
                OnBAUD_RATEChanged();
            }
        }
        private Nullable<global::System.Int32> _BAUD_RATE;
        partial void OnBAUD_RATEChanging(Nullable<global::System.Int32> value);
        partial void OnBAUD_RATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String SUPPORTS_FMIN
        {
            // A capability kept as text rather than a bool, so any string is accepted and the
            // class never interprets it.
            get
            {
                return _SUPPORTS_FMIN;
            }
            set
            {
                OnSUPPORTS_FMINChanging(value);
                ReportPropertyChanging("SUPPORTS_FMIN");
                // Null is allowed through the true flag, so "not set" is distinct from any stored
                // text.
                _SUPPORTS_FMIN = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SUPPORTS_FMIN");
                OnSUPPORTS_FMINChanged();
            }
        }
        private global::System.String _SUPPORTS_FMIN;
        partial void OnSUPPORTS_FMINChanging(global::System.String value);
        partial void OnSUPPORTS_FMINChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String SUPPORTS_ORDERS
        {
            // String flag like SUPPORTS_FMIN. Callers decide how to read its contents.
            get
            {
                return _SUPPORTS_ORDERS;
            }
            set
            {
                OnSUPPORTS_ORDERSChanging(value);
                ReportPropertyChanging("SUPPORTS_ORDERS");
                // Same nullable string handling; the text is not normalised.
                _SUPPORTS_ORDERS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SUPPORTS_ORDERS");
                OnSUPPORTS_ORDERSChanged();
            }
        }
        private global::System.String _SUPPORTS_ORDERS;
        partial void OnSUPPORTS_ORDERSChanging(global::System.String value);
        partial void OnSUPPORTS_ORDERSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String SUPPORTS_STATISTICS
        {
            // Text value, null when never set.
            get
            {
                return _SUPPORTS_STATISTICS;
            }
            set
            {
                OnSUPPORTS_STATISTICSChanging(value);
                ReportPropertyChanging("SUPPORTS_STATISTICS");
                // Accepted with any content, including an empty string.
                _SUPPORTS_STATISTICS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SUPPORTS_STATISTICS");
                OnSUPPORTS_STATISTICSChanged();
            }
        }
        private global::System.String _SUPPORTS_STATISTICS;
        partial void OnSUPPORTS_STATISTICSChanging(global::System.String value);
        partial void OnSUPPORTS_STATISTICSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String TACHO_IMPLIES_PHASE
        {
            // Text value; no link to ONLINE_TACH is made in code.
            get
            {
                return _TACHO_IMPLIES_PHASE;
            }
            set
            {
                OnTACHO_IMPLIES_PHASEChanging(value);
                ReportPropertyChanging("TACHO_IMPLIES_PHASE");
                // Null permitted; no case folding or trimming.
                _TACHO_IMPLIES_PHASE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TACHO_IMPLIES_PHASE");
                OnTACHO_IMPLIES_PHASEChanged();
            }
        }
        private global::System.String _TACHO_IMPLIES_PHASE;
        partial void OnTACHO_IMPLIES_PHASEChanging(global::System.String value);
        partial void OnTACHO_IMPLIES_PHASEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CONNECT_TIMEOUT
        {
            // A Nullable Double, so fractional values are kept. The property records no unit.
            get
            {
                return _CONNECT_TIMEOUT;
            }
            set
            {
                OnCONNECT_TIMEOUTChanging(value);
                ReportPropertyChanging("CONNECT_TIMEOUT");
                // Stored as given; negative numbers are not rejected.
                _CONNECT_TIMEOUT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CONNECT_TIMEOUT");
                OnCONNECT_TIMEOUTChanged();
            }
        }
        private Nullable<global::System.Double> _CONNECT_TIMEOUT;
        partial void OnCONNECT_TIMEOUTChanging(Nullable<global::System.Double> value);
        partial void OnCONNECT_TIMEOUTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> PACKET_LATENCY
        {
            // Double value returned as stored.
            get
            {
                return _PACKET_LATENCY;
            }
            set
            {
                OnPACKET_LATENCYChanging(value);
                ReportPropertyChanging("PACKET_LATENCY");
                // Independent of PREAMBLE_LATENCY; the class never adds the two.
                _PACKET_LATENCY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PACKET_LATENCY");
                OnPACKET_LATENCYChanged();
            }
        }
        private Nullable<global::System.Double> _PACKET_LATENCY;
        partial void OnPACKET_LATENCYChanging(Nullable<global::System.Double> value);
        partial void OnPACKET_LATENCYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> PREAMBLE_LATENCY
        {
            // Returned directly from the field.
            get
            {
                return _PREAMBLE_LATENCY;
            }
            set
            {
                OnPREAMBLE_LATENCYChanging(value);
                ReportPropertyChanging("PREAMBLE_LATENCY");
                // Any double or null is kept.
                _PREAMBLE_LATENCY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PREAMBLE_LATENCY");
                OnPREAMBLE_LATENCYChanged();
            }
        }
        private Nullable<global::System.Double> _PREAMBLE_LATENCY;
        partial void OnPREAMBLE_LATENCYChanging(Nullable<global::System.Double> value);
        partial void OnPREAMBLE_LATENCYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> BETWEEN_CHARS_TIMEOUT
        {
            // Nullable Double, separate from CONNECT_TIMEOUT.
            get
            {
                return _BETWEEN_CHARS_TIMEOUT;
            }
            set
            {
                OnBETWEEN_CHARS_TIMEOUTChanging(value);
                ReportPropertyChanging("BETWEEN_CHARS_TIMEOUT");
                // No relationship between the timeouts is enforced.
                _BETWEEN_CHARS_TIMEOUT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BETWEEN_CHARS_TIMEOUT");
                OnBETWEEN_CHARS_TIMEOUTChanged();
            }
        }
        private Nullable<global::System.Double> _BETWEEN_CHARS_TIMEOUT;
        partial void OnBETWEEN_CHARS_TIMEOUTChanging(Nullable<global::System.Double> value);
        partial void OnBETWEEN_CHARS_TIMEOUTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> LINK_SPEED
        {
            // An Int32, unlike the double timeouts; separate from BAUD_RATE.
            get
            {
                return _LINK_SPEED;
            }
            set
            {
                OnLINK_SPEEDChanging(value);
                ReportPropertyChanging("LINK_SPEED");
                // Stored unchanged.
                _LINK_SPEED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LINK_SPEED");
                OnLINK_SPEEDChanged();
            }
        }
        private Nullable<global::System.Int32> _LINK_SPEED;
        partial void OnLINK_SPEEDChanging(Nullable<global::System.Int32> value);
        partial void OnLINK_SPEEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ONLINE_HEADER_VERSION
        {
            // Plain nullable number; the class does not branch on it.
            get
            {
                return _ONLINE_HEADER_VERSION;
            }
            set
            {
                OnONLINE_HEADER_VERSIONChanging(value);
                ReportPropertyChanging("ONLINE_HEADER_VERSION");
                // Stored with the standard change reports.
                _ONLINE_HEADER_VERSION = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ONLINE_HEADER_VERSION");
                OnONLINE_HEADER_VERSIONChanged();
            }
        }
        private Nullable<global::System.Int32> _ONLINE_HEADER_VERSION;
        partial void OnONLINE_HEADER_VERSIONChanging(Nullable<global::System.Int32> value);
        partial void OnONLINE_HEADER_VERSIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ONLINE_DATA_PROTOCOL
        {
            // Returned as stored; nothing in VB reads it.
            get
            {
                return _ONLINE_DATA_PROTOCOL;
            }
            set
            {
                OnONLINE_DATA_PROTOCOLChanging(value);
                ReportPropertyChanging("ONLINE_DATA_PROTOCOL");
                // Accepted without checks.
                _ONLINE_DATA_PROTOCOL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ONLINE_DATA_PROTOCOL");
                OnONLINE_DATA_PROTOCOLChanged();
            }
        }
        private Nullable<global::System.Int32> _ONLINE_DATA_PROTOCOL;
        partial void OnONLINE_DATA_PROTOCOLChanging(Nullable<global::System.Int32> value);
        partial void OnONLINE_DATA_PROTOCOLChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> CONNECTION_TYPE
        {
            // A numeric code with no enumeration type in this class, so any Int32 is accepted.
            get
            {
                return _CONNECTION_TYPE;
            }
            set
            {
                OnCONNECTION_TYPEChanging(value);
                ReportPropertyChanging("CONNECTION_TYPE");
                // The value is not interpreted or validated here.
                _CONNECTION_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CONNECTION_TYPE");
                OnCONNECTION_TYPEChanged();
            }
        }
        private Nullable<global::System.Int32> _CONNECTION_TYPE;
        partial void OnCONNECTION_TYPEChanging(Nullable<global::System.Int32> value);
        partial void OnCONNECTION_TYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DEVICE_ID
        {
            // Separate from BSTN_DEVICE_ID further down and from the key.
            get
            {
                return _DEVICE_ID;
            }
            set
            {
                OnDEVICE_IDChanging(value);
                ReportPropertyChanging("DEVICE_ID");
                // Writing this does not change the entity's identity; only VB_SERIAL_NUMBER is the
                // key.
                _DEVICE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DEVICE_ID");
                OnDEVICE_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _DEVICE_ID;
        partial void OnDEVICE_IDChanging(Nullable<global::System.Int32> value);
        partial void OnDEVICE_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SS_VB_SERIAL_NUMBER
        {
            // A nullable scalar distinct from the VB_SERIAL_NUMBER key. The two may hold different
            // numbers, and this one does not identify the row.
            get
            {
                return _SS_VB_SERIAL_NUMBER;
            }
            set
            {
                OnSS_VB_SERIAL_NUMBERChanging(value);
                ReportPropertyChanging("SS_VB_SERIAL_NUMBER");
                // Changing this leaves the key untouched, so the object still refers to the same
                // row.
                _SS_VB_SERIAL_NUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SS_VB_SERIAL_NUMBER");
                OnSS_VB_SERIAL_NUMBERChanged();
            }
        }
        private Nullable<global::System.Int32> _SS_VB_SERIAL_NUMBER;
        partial void OnSS_VB_SERIAL_NUMBERChanging(Nullable<global::System.Int32> value);
        partial void OnSS_VB_SERIAL_NUMBERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SS_LQI
        {
            // Plain nullable Int32; nothing compares it with BSTN_MIN_LQI.
            get
            {
                return _SS_LQI;
            }
            set
            {
                OnSS_LQIChanging(value);
                ReportPropertyChanging("SS_LQI");
                // Stored as given even when lower than BSTN_MIN_LQI; no threshold logic lives
                // here.
                _SS_LQI = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SS_LQI");
                OnSS_LQIChanged();
            }
        }
        private Nullable<global::System.Int32> _SS_LQI;
        partial void OnSS_LQIChanging(Nullable<global::System.Int32> value);
        partial void OnSS_LQIChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String SS_MAC_ADDRESS
        {
            // Kept as a string; the text is not parsed or formatted.
            get
            {
                return _SS_MAC_ADDRESS;
            }
            set
            {
                OnSS_MAC_ADDRESSChanging(value);
                ReportPropertyChanging("SS_MAC_ADDRESS");
                // Null allowed; any text, in any format, is stored unchanged.
                _SS_MAC_ADDRESS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SS_MAC_ADDRESS");
                OnSS_MAC_ADDRESSChanged();
            }
        }
        private global::System.String _SS_MAC_ADDRESS;
        partial void OnSS_MAC_ADDRESSChanging(global::System.String value);
        partial void OnSS_MAC_ADDRESSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SS_SLEEP_TIMER
        {
            // Nullable Int32 with no unit recorded in the class.
            get
            {
                return _SS_SLEEP_TIMER;
            }
            set
            {
                OnSS_SLEEP_TIMERChanging(value);
                ReportPropertyChanging("SS_SLEEP_TIMER");
                // No minimum or maximum is applied.
                _SS_SLEEP_TIMER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SS_SLEEP_TIMER");
                OnSS_SLEEP_TIMERChanged();
            }
        }
        private Nullable<global::System.Int32> _SS_SLEEP_TIMER;
        partial void OnSS_SLEEP_TIMERChanging(Nullable<global::System.Int32> value);
        partial void OnSS_SLEEP_TIMERChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SS_SETTLING_TIME
        {
            // Returned directly.
            get
            {
                return _SS_SETTLING_TIME;
            }
            set
            {
                OnSS_SETTLING_TIMEChanging(value);
                ReportPropertyChanging("SS_SETTLING_TIME");
                // Stored unchanged.
                _SS_SETTLING_TIME = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SS_SETTLING_TIME");
                OnSS_SETTLING_TIMEChanged();
            }
        }
        private Nullable<global::System.Int32> _SS_SETTLING_TIME;
        partial void OnSS_SETTLING_TIMEChanging(Nullable<global::System.Int32> value);
        partial void OnSS_SETTLING_TIMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SS_WATCHDOG_RESET_COUNT
        {
            // A count the class never increments itself; the value changes only when a caller
            // assigns it.
            get
            {
                return _SS_WATCHDOG_RESET_COUNT;
            }
            set
            {
                OnSS_WATCHDOG_RESET_COUNTChanging(value);
                ReportPropertyChanging("SS_WATCHDOG_RESET_COUNT");
                // Assigning a lower number than before is allowed, since there is no check.
                _SS_WATCHDOG_RESET_COUNT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SS_WATCHDOG_RESET_COUNT");
                OnSS_WATCHDOG_RESET_COUNTChanged();
            }
        }
        private Nullable<global::System.Int32> _SS_WATCHDOG_RESET_COUNT;
        partial void OnSS_WATCHDOG_RESET_COUNTChanging(Nullable<global::System.Int32> value);
        partial void OnSS_WATCHDOG_RESET_COUNTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SS_SENSOR_VOLTAGE
        {
            // Nullable Int32; no scaling is applied when reading.
            get
            {
                return _SS_SENSOR_VOLTAGE;
            }
            set
            {
                OnSS_SENSOR_VOLTAGEChanging(value);
                ReportPropertyChanging("SS_SENSOR_VOLTAGE");
                // Stored exactly as given.
                _SS_SENSOR_VOLTAGE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SS_SENSOR_VOLTAGE");
                OnSS_SENSOR_VOLTAGEChanged();
            }
        }
        private Nullable<global::System.Int32> _SS_SENSOR_VOLTAGE;
        partial void OnSS_SENSOR_VOLTAGEChanging(Nullable<global::System.Int32> value);
        partial void OnSS_SENSOR_VOLTAGEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SS_CALIBRATION_STATUS
        {
            // Numeric status with no enumeration in this class.
            get
            {
                return _SS_CALIBRATION_STATUS;
            }
            set
            {
                OnSS_CALIBRATION_STATUSChanging(value);
                ReportPropertyChanging("SS_CALIBRATION_STATUS");
                // Any Int32 or null is accepted.
                _SS_CALIBRATION_STATUS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SS_CALIBRATION_STATUS");
                OnSS_CALIBRATION_STATUSChanged();
            }
        }
        private Nullable<global::System.Int32> _SS_CALIBRATION_STATUS;
        partial void OnSS_CALIBRATION_STATUSChanging(Nullable<global::System.Int32> value);
        partial void OnSS_CALIBRATION_STATUSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> BSTN_DEVICE_ID
        {
            // Separate from DEVICE_ID; the two are not kept equal.
            get
            {
                return _BSTN_DEVICE_ID;
            }
            set
            {
                OnBSTN_DEVICE_IDChanging(value);
                ReportPropertyChanging("BSTN_DEVICE_ID");
                // Independent write.
                _BSTN_DEVICE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BSTN_DEVICE_ID");
                OnBSTN_DEVICE_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _BSTN_DEVICE_ID;
        partial void OnBSTN_DEVICE_IDChanging(Nullable<global::System.Int32> value);
        partial void OnBSTN_DEVICE_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> BSTN_PAN_ID
        {
            // Returned as stored.
            get
            {
                return _BSTN_PAN_ID;
            }
            set
            {
                OnBSTN_PAN_IDChanging(value);
                ReportPropertyChanging("BSTN_PAN_ID");
                // Stored unchanged.
                _BSTN_PAN_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BSTN_PAN_ID");
                OnBSTN_PAN_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _BSTN_PAN_ID;
        partial void OnBSTN_PAN_IDChanging(Nullable<global::System.Int32> value);
        partial void OnBSTN_PAN_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> BSTN_FIRMWARE_MAJOR_ID
        {
            // Paired in name with BSTN_FIRMWARE_MINOR_ID but stored independently, like
            // FIRMWARE_MAJOR and FIRMWARE_MINOR.
            get
            {
                return _BSTN_FIRMWARE_MAJOR_ID;
            }
            set
            {
                OnBSTN_FIRMWARE_MAJOR_IDChanging(value);
                ReportPropertyChanging("BSTN_FIRMWARE_MAJOR_ID");
                // No combined version value is updated.
                _BSTN_FIRMWARE_MAJOR_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BSTN_FIRMWARE_MAJOR_ID");
                OnBSTN_FIRMWARE_MAJOR_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _BSTN_FIRMWARE_MAJOR_ID;
        partial void OnBSTN_FIRMWARE_MAJOR_IDChanging(Nullable<global::System.Int32> value);
        partial void OnBSTN_FIRMWARE_MAJOR_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> BSTN_FIRMWARE_MINOR_ID
        {
            // Returned as stored; may be set while the major value is null.
            get
            {
                return _BSTN_FIRMWARE_MINOR_ID;
            }
            set
            {
                OnBSTN_FIRMWARE_MINOR_IDChanging(value);
                ReportPropertyChanging("BSTN_FIRMWARE_MINOR_ID");
                // Independent write.
                _BSTN_FIRMWARE_MINOR_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BSTN_FIRMWARE_MINOR_ID");
                OnBSTN_FIRMWARE_MINOR_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _BSTN_FIRMWARE_MINOR_ID;
        partial void OnBSTN_FIRMWARE_MINOR_IDChanging(Nullable<global::System.Int32> value);
        partial void OnBSTN_FIRMWARE_MINOR_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String BSTN_VERSION_DATE
        {
            // Kept as a string rather than a DateTime, so no date parsing, time zone or
            // DateTimeKind handling takes place.
            get
            {
                return _BSTN_VERSION_DATE;
            }
            set
            {
                OnBSTN_VERSION_DATEChanging(value);
                ReportPropertyChanging("BSTN_VERSION_DATE");
                // Any text is accepted, including values that would not parse as a date.
                _BSTN_VERSION_DATE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BSTN_VERSION_DATE");
                OnBSTN_VERSION_DATEChanged();
            }
        }
        private global::System.String _BSTN_VERSION_DATE;
        partial void OnBSTN_VERSION_DATEChanging(global::System.String value);
        partial void OnBSTN_VERSION_DATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> BSTN_MIN_LQI
        {
            // Threshold kept as a plain number. SS_LQI is not compared with it here.
            get
            {
                return _BSTN_MIN_LQI;
            }
            set
            {
                OnBSTN_MIN_LQIChanging(value);
                ReportPropertyChanging("BSTN_MIN_LQI");
                // Stored unchanged; no range check.
                _BSTN_MIN_LQI = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BSTN_MIN_LQI");
                OnBSTN_MIN_LQIChanged();
            }
        }
        private Nullable<global::System.Int32> _BSTN_MIN_LQI;
        partial void OnBSTN_MIN_LQIChanging(Nullable<global::System.Int32> value);
        partial void OnBSTN_MIN_LQIChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ONLINE_ENABLE_QUICKSCAN
        {
            // First of several ONLINE_ENABLE_* text flags. Each is a string, so the class imposes
            // no fixed set of values.
            get
            {
                return _ONLINE_ENABLE_QUICKSCAN;
            }
            set
            {
                OnONLINE_ENABLE_QUICKSCANChanging(value);
                ReportPropertyChanging("ONLINE_ENABLE_QUICKSCAN");
                // Null allowed; the text is stored as given.
                _ONLINE_ENABLE_QUICKSCAN = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ONLINE_ENABLE_QUICKSCAN");
                OnONLINE_ENABLE_QUICKSCANChanged();
            }
        }
        private global::System.String _ONLINE_ENABLE_QUICKSCAN;
        partial void OnONLINE_ENABLE_QUICKSCANChanging(global::System.String value);
        partial void OnONLINE_ENABLE_QUICKSCANChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ONLINE_ENABLE_SCHEDULED
        {
            // Independent of ONLINE_ENABLED; the class does not require the general flag to be set
            // before this one.
            get
            {
                return _ONLINE_ENABLE_SCHEDULED;
            }
            set
            {
                OnONLINE_ENABLE_SCHEDULEDChanging(value);
                ReportPropertyChanging("ONLINE_ENABLE_SCHEDULED");
                // No validation of the text.
                _ONLINE_ENABLE_SCHEDULED = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ONLINE_ENABLE_SCHEDULED");
                OnONLINE_ENABLE_SCHEDULEDChanged();
            }
        }
        private global::System.String _ONLINE_ENABLE_SCHEDULED;
        partial void OnONLINE_ENABLE_SCHEDULEDChanging(global::System.String value);
        partial void OnONLINE_ENABLE_SCHEDULEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ONLINE_ENABLE_WISS_PASSTHROUGH
        {
            // String flag with no interpretation in this class.
            get
            {
                return _ONLINE_ENABLE_WISS_PASSTHROUGH;
            }
            set
            {
                OnONLINE_ENABLE_WISS_PASSTHROUGHChanging(value);
                ReportPropertyChanging("ONLINE_ENABLE_WISS_PASSTHROUGH");
                // Stored unchanged.
                _ONLINE_ENABLE_WISS_PASSTHROUGH = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ONLINE_ENABLE_WISS_PASSTHROUGH");
                OnONLINE_ENABLE_WISS_PASSTHROUGHChanged();
            }
        }
        private global::System.String _ONLINE_ENABLE_WISS_PASSTHROUGH;
        partial void OnONLINE_ENABLE_WISS_PASSTHROUGHChanging(global::System.String value);
        partial void OnONLINE_ENABLE_WISS_PASSTHROUGHChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ONLINE_ENABLE_WOHV
        {
            // Separate from ONLINE_WOHV_ARMED further down; the two are not kept in step.
            get
            {
                return _ONLINE_ENABLE_WOHV;
            }
            set
            {
                OnONLINE_ENABLE_WOHVChanging(value);
                ReportPropertyChanging("ONLINE_ENABLE_WOHV");
                // Null is allowed through the true flag.
                _ONLINE_ENABLE_WOHV = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ONLINE_ENABLE_WOHV");
                OnONLINE_ENABLE_WOHVChanged();
            }
        }
        private global::System.String _ONLINE_ENABLE_WOHV;
        partial void OnONLINE_ENABLE_WOHVChanging(global::System.String value);
        partial void OnONLINE_ENABLE_WOHVChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ONLINE_ENABLED
        {
            // Text flag. Setting it does not change the other ONLINE_ENABLE_* values.
            get
            {
                return _ONLINE_ENABLED;
            }
            set
            {
                OnONLINE_ENABLEDChanging(value);
                ReportPropertyChanging("ONLINE_ENABLED");
                // Stored as given.
                _ONLINE_ENABLED = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ONLINE_ENABLED");
                OnONLINE_ENABLEDChanged();
            }
        }
        private global::System.String _ONLINE_ENABLED;
        partial void OnONLINE_ENABLEDChanging(global::System.String value);
        partial void OnONLINE_ENABLEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> RF_CHANNEL
        {
            // Nullable Int32, separate from DEFAULT_CHANNEL.
            get
            {
                return _RF_CHANNEL;
            }
            set
            {
                OnRF_CHANNELChanging(value);
                ReportPropertyChanging("RF_CHANNEL");
                // No permitted-range check.
                _RF_CHANNEL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RF_CHANNEL");
                OnRF_CHANNELChanged();
            }
        }
        private Nullable<global::System.Int32> _RF_CHANNEL;
        partial void OnRF_CHANNELChanging(Nullable<global::System.Int32> value);
        partial void OnRF_CHANNELChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ONLINE_OFFLINE_ENABLED
        {
            // Text flag, separate from ONLINE_ENABLED.
            get
            {
                return _ONLINE_OFFLINE_ENABLED;
            }
            set
            {
                OnONLINE_OFFLINE_ENABLEDChanging(value);
                ReportPropertyChanging("ONLINE_OFFLINE_ENABLED");
                // Accepted unchanged.
                _ONLINE_OFFLINE_ENABLED = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ONLINE_OFFLINE_ENABLED");
                OnONLINE_OFFLINE_ENABLEDChanged();
            }
        }
        private global::System.String _ONLINE_OFFLINE_ENABLED;
        partial void OnONLINE_OFFLINE_ENABLEDChanging(global::System.String value);
        partial void OnONLINE_OFFLINE_ENABLEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ONLINE_OFFLINE_INTERVAL
        {
            // A nullable number with no unit recorded.
            get
            {
                return _ONLINE_OFFLINE_INTERVAL;
            }
            set
            {
                OnONLINE_OFFLINE_INTERVALChanging(value);
                ReportPropertyChanging("ONLINE_OFFLINE_INTERVAL");
                // Zero or negative values are stored as given.
                _ONLINE_OFFLINE_INTERVAL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ONLINE_OFFLINE_INTERVAL");
                OnONLINE_OFFLINE_INTERVALChanged();
            }
        }
        private Nullable<global::System.Int32> _ONLINE_OFFLINE_INTERVAL;
        partial void OnONLINE_OFFLINE_INTERVALChanging(Nullable<global::System.Int32> value);
        partial void OnONLINE_OFFLINE_INTERVALChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ONLINE_OFFLINE_SENTOK
        {
            // An Int32 rather than a string flag, unlike the ONLINE_*_ENABLED fields.
            get
            {
                return _ONLINE_OFFLINE_SENTOK;
            }
            set
            {
                OnONLINE_OFFLINE_SENTOKChanging(value);
                ReportPropertyChanging("ONLINE_OFFLINE_SENTOK");
                // Stored without interpretation.
                _ONLINE_OFFLINE_SENTOK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ONLINE_OFFLINE_SENTOK");
                OnONLINE_OFFLINE_SENTOKChanged();
            }
        }
        private Nullable<global::System.Int32> _ONLINE_OFFLINE_SENTOK;
        partial void OnONLINE_OFFLINE_SENTOKChanging(Nullable<global::System.Int32> value);
        partial void OnONLINE_OFFLINE_SENTOKChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> HARDWARE_VERSION
        {
            // Nullable Int32, distinct from the firmware and protocol numbers.
            get
            {
                return _HARDWARE_VERSION;
            }
            set
            {
                OnHARDWARE_VERSIONChanging(value);
                ReportPropertyChanging("HARDWARE_VERSION");
                // Independent write.
                _HARDWARE_VERSION = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HARDWARE_VERSION");
                OnHARDWARE_VERSIONChanged();
            }
        }
        private Nullable<global::System.Int32> _HARDWARE_VERSION;
        partial void OnHARDWARE_VERSIONChanging(Nullable<global::System.Int32> value);
        partial void OnHARDWARE_VERSIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String COMMS_LOST
        {
            // Kept as a string flag; the class never sets it itself.
            get
            {
                return _COMMS_LOST;
            }
            set
            {
                OnCOMMS_LOSTChanging(value);
                ReportPropertyChanging("COMMS_LOST");
                // Null allowed; text stored unchanged.
                _COMMS_LOST = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("COMMS_LOST");
                OnCOMMS_LOSTChanged();
            }
        }
        private global::System.String _COMMS_LOST;
        partial void OnCOMMS_LOSTChanging(global::System.String value);
        partial void OnCOMMS_LOSTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> VB_SUBTYPE
        {
            // Independent of VB_TYPE; no rule ties a subtype to a type.
            get
            {
                return _VB_SUBTYPE;
            }
            set
            {
                OnVB_SUBTYPEChanging(value);
                ReportPropertyChanging("VB_SUBTYPE");
                // Any Int32 or null accepted.
                _VB_SUBTYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VB_SUBTYPE");
                OnVB_SUBTYPEChanged();
            }
        }
        private Nullable<global::System.Int32> _VB_SUBTYPE;
        partial void OnVB_SUBTYPEChanging(Nullable<global::System.Int32> value);
        partial void OnVB_SUBTYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ISDEMO
        {
            // Text flag; the class attaches no behaviour to it.
            get
            {
                return _ISDEMO;
            }
            set
            {
                OnISDEMOChanging(value);
                ReportPropertyChanging("ISDEMO");
                // Stored unchanged, null allowed.
                _ISDEMO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ISDEMO");
                OnISDEMOChanged();
            }
        }
        private global::System.String _ISDEMO;
        partial void OnISDEMOChanging(global::System.String value);
        partial void OnISDEMOChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ONLINE_WOHV_ARMED
        {
            // Text value, separate from ONLINE_ENABLE_WOHV.
            get
            {
                return _ONLINE_WOHV_ARMED;
            }
            set
            {
                OnONLINE_WOHV_ARMEDChanging(value);
                ReportPropertyChanging("ONLINE_WOHV_ARMED");
                // Null allowed; the last scalar setter follows the same five steps as all the
                // others.
                _ONLINE_WOHV_ARMED = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ONLINE_WOHV_ARMED");
                OnONLINE_WOHV_ARMEDChanged();
            }
        }
        private global::System.String _ONLINE_WOHV_ARMED;
        partial void OnONLINE_WOHV_ARMEDChanging(global::System.String value);
        partial void OnONLINE_WOHV_ARMEDChanged();

        #endregion

        #region 导航属性
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_VB15", "APPLICABLE_INSTRUMENTS")]
        public EntityCollection<APPLICABLE_INSTRUMENTS> APPLICABLE_INSTRUMENTS
        {
            // There is no backing field. Each read asks the RelationshipManager for the related
            // collection, using the namespace-qualified association "FK_VB15" and the target role,
            // so both strings must match the model.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<APPLICABLE_INSTRUMENTS>("Telveria.Ascent.DAL.FK_VB15", "APPLICABLE_INSTRUMENTS");
            }
            // The setter does not replace members one by one. It hands a whole collection to the
            // RelationshipManager, which is the path a data-contract deserializer takes when
            // rebuilding the object.
            set
            {
                // A null assignment is silently ignored, so setting this property to null neither
                // clears nor detaches the existing collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<APPLICABLE_INSTRUMENTS>("Telveria.Ascent.DAL.FK_VB15", "APPLICABLE_INSTRUMENTS", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "dfmax_parent75", "DFMAX_IN_VB")]
        public EntityCollection<DFMAX_IN_VB> DFMAX_IN_VB
        {
            // Resolved through the association "dfmax_parent75"; the collection comes from the
            // RelationshipManager, not from this class.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DFMAX_IN_VB>("Telveria.Ascent.DAL.dfmax_parent75", "DFMAX_IN_VB");
            }
            // Used to install a prebuilt collection; adding and removing single items goes through
            // the collection returned by the getter instead.
            set
            {
                // Null is ignored here, as in every collection setter in this class.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DFMAX_IN_VB>("Telveria.Ascent.DAL.dfmax_parent75", "DFMAX_IN_VB", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "dmax_parent107", "DMAX_IN_VB")]
        public EntityCollection<DMAX_IN_VB> DMAX_IN_VB
        {
            // Resolved through "dmax_parent107". A misspelt association or role string would make
            // the lookup fail at run time, not at compile time.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DMAX_IN_VB>("Telveria.Ascent.DAL.dmax_parent107", "DMAX_IN_VB");
            }
            // Installs a supplied collection for this association.
            set
            {
                // Guards against null; the existing collection stays in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DMAX_IN_VB>("Telveria.Ascent.DAL.dmax_parent107", "DMAX_IN_VB", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "dmin_parent109", "DMIN_IN_VB")]
        public EntityCollection<DMIN_IN_VB> DMIN_IN_VB
        {
            // Resolved through "dmin_parent109", parallel to DMAX_IN_VB but a separate
            // association.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DMIN_IN_VB>("Telveria.Ascent.DAL.dmin_parent109", "DMIN_IN_VB");
            }
            // Replaces the related-end collection only when one is supplied.
            set
            {
                // Null leaves the current collection untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DMIN_IN_VB>("Telveria.Ascent.DAL.dmin_parent109", "DMIN_IN_VB", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "fft_size_parent122", "FFT_SIZE_IN_VB")]
        public EntityCollection<FFT_SIZE_IN_VB> FFT_SIZE_IN_VB
        {
            // Resolved through "fft_size_parent122"; returns the related collection for this
            // entity.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FFT_SIZE_IN_VB>("Telveria.Ascent.DAL.fft_size_parent122", "FFT_SIZE_IN_VB");
            }
            // Hands a supplied collection to the RelationshipManager.
            set
            {
                // Null assignments are skipped.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FFT_SIZE_IN_VB>("Telveria.Ascent.DAL.fft_size_parent122", "FFT_SIZE_IN_VB", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "fmax_parent124", "FMAX_IN_VB")]
        public EntityCollection<FMAX_IN_VB> FMAX_IN_VB
        {
            // Resolved through "fmax_parent124". Like the other collections, it is skipped by XML
            // and SOAP serialization but included in data-contract serialization.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FMAX_IN_VB>("Telveria.Ascent.DAL.fmax_parent124", "FMAX_IN_VB");
            }
            // Installs a supplied collection.
            set
            {
                // Null is ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FMAX_IN_VB>("Telveria.Ascent.DAL.fmax_parent124", "FMAX_IN_VB", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_VB165", "MEAS_LOCATION")]
        public EntityCollection<MEAS_LOCATION> MEAS_LOCATION
        {
            // Resolved through "FK_VB165". The numeric LOCATION_ID_STR_LEN scalar above has no
            // link to this collection.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MEAS_LOCATION>("Telveria.Ascent.DAL.FK_VB165", "MEAS_LOCATION");
            }
            // Installs a supplied collection for the MEAS_LOCATION association.
            set
            {
                // Null is ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MEAS_LOCATION>("Telveria.Ascent.DAL.FK_VB165", "MEAS_LOCATION", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_VB205", "ONLINE_CHANNEL")]
        public EntityCollection<ONLINE_CHANNEL> ONLINE_CHANNEL
        {
            // Resolved through "FK_VB205". DEFAULT_CHANNEL is not checked against the members of
            // this collection.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ONLINE_CHANNEL>("Telveria.Ascent.DAL.FK_VB205", "ONLINE_CHANNEL");
            }
            // Installs a supplied collection.
            set
            {
                // Null is ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ONLINE_CHANNEL>("Telveria.Ascent.DAL.FK_VB205", "ONLINE_CHANNEL", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_VB208", "ONLINE_RELAY")]
        public EntityCollection<ONLINE_RELAY> ONLINE_RELAY
        {
            // Resolved through "FK_VB208"; returns the related collection.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ONLINE_RELAY>("Telveria.Ascent.DAL.FK_VB208", "ONLINE_RELAY");
            }
            // Installs a supplied collection.
            set
            {
                // Null is ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ONLINE_RELAY>("Telveria.Ascent.DAL.FK_VB208", "ONLINE_RELAY", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_VB210", "ONLINE_TACH")]
        public EntityCollection<ONLINE_TACH> ONLINE_TACH
        {
            // Resolved through "FK_VB210". The TACHO_IMPLIES_PHASE text has no code link to this
            // collection.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ONLINE_TACH>("Telveria.Ascent.DAL.FK_VB210", "ONLINE_TACH");
            }
            // Installs a supplied collection.
            set
            {
                // Null is ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ONLINE_TACH>("Telveria.Ascent.DAL.FK_VB210", "ONLINE_TACH", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "VB_SENSOR288", "SENSOR")]
        public SENSOR SENSOR
        {
            // The single-valued side of "VB_SENSOR288". The getter returns the Value of the
            // EntityReference, which is null when no SENSOR is related or none has been loaded.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SENSOR>("Telveria.Ascent.DAL.VB_SENSOR288", "SENSOR").Value;
            }
            // Unlike the collection setters there is no null guard, so assigning null clears the
            // relationship, while assigning a SENSOR relates it to this VB.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SENSOR>("Telveria.Ascent.DAL.VB_SENSOR288", "SENSOR").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SENSOR> SENSORReference
        {
            // Exposes the EntityReference itself rather than its Value. It is hidden from
            // designers by Browsable(false) and is serialized with DataMember, so callers can
            // reach the reference's own members, such as loading it or reading its key.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SENSOR>("Telveria.Ascent.DAL.VB_SENSOR288", "SENSOR");
            }
            // Used to install a whole reference object; relating a different SENSOR is done
            // through the SENSOR property above.
            set
            {
                // A null assignment is ignored here, so clearing the relationship has to go
                // through SENSOR = null instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SENSOR>("Telveria.Ascent.DAL.VB_SENSOR288", "SENSOR", value);
                }
            }
        }

        #endregion

    }
    #endregion

}
