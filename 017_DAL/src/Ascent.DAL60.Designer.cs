using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Telveria.Ascent.DAL
{
[EdmEntityTypeAttribute(NamespaceName="Telveria.Ascent.DAL", Name="SCHEDULE_ENTRY")]
[Serializable()]
[DataContractAttribute(IsReference=true)]
public partial class SCHEDULE_ENTRY : EntityObject
{
#region Factory Method
/// <summary>
/// Create a new SCHEDULE_ENTRY object.
/// </summary>
/// <param name="mEAS_LOC_SITE">Initial value of the MEAS_LOC_SITE property.</param>
/// <param name="mEAS_LOC_ID">Initial value of the MEAS_LOC_ID property.</param>
/// <param name="oRDERING_SEQ">Initial value of the ORDERING_SEQ property.</param>
public static SCHEDULE_ENTRY CreateSCHEDULE_ENTRY(global::System.Int32 mEAS_LOC_SITE, global::System.Int32 mEAS_LOC_ID, global::System.Int32 oRDERING_SEQ)
{
    SCHEDULE_ENTRY scHEDULE_ENTRY = new SCHEDULE_ENTRY();
    scHEDULE_ENTRY.MEAS_LOC_SITE = mEAS_LOC_SITE;
    scHEDULE_ENTRY.MEAS_LOC_ID = mEAS_LOC_ID;
    scHEDULE_ENTRY.ORDERING_SEQ = oRDERING_SEQ;
    return scHEDULE_ENTRY;
}
#endregion
#region Primitive Properties

[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
[DataMemberAttribute()]
public global::System.Int32 MEAS_LOC_SITE
{
    get
    {
        return _MEAS_LOC_SITE;
    }
    set
    {
        OnMEAS_LOC_SITEChanging(value);
        ReportPropertyChanging("MEAS_LOC_SITE");
        _MEAS_LOC_SITE = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("MEAS_LOC_SITE");
        OnMEAS_LOC_SITEChanged();
    }
}
private global::System.Int32 _MEAS_LOC_SITE;
partial void OnMEAS_LOC_SITEChanging(global::System.Int32 value);
partial void OnMEAS_LOC_SITEChanged();

[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
[DataMemberAttribute()]
public global::System.Int32 MEAS_LOC_ID
{
    get
    {
        return _MEAS_LOC_ID;
    }
    set
    {
        OnMEAS_LOC_IDChanging(value);
        ReportPropertyChanging("MEAS_LOC_ID");
        _MEAS_LOC_ID = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("MEAS_LOC_ID");
        OnMEAS_LOC_IDChanged();
    }
}
private global::System.Int32 _MEAS_LOC_ID;
partial void OnMEAS_LOC_IDChanging(global::System.Int32 value);
partial void OnMEAS_LOC_IDChanged();

[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
[DataMemberAttribute()]
public global::System.Int32 ORDERING_SEQ
{
    get
    {
        return _ORDERING_SEQ;
    }
    set
    {
        OnORDERING_SEQChanging(value);
        ReportPropertyChanging("ORDERING_SEQ");
        _ORDERING_SEQ = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("ORDERING_SEQ");
        OnORDERING_SEQChanged();
    }
}
private global::System.Int32 _ORDERING_SEQ;
partial void OnORDERING_SEQChanging(global::System.Int32 value);
partial void OnORDERING_SEQChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Nullable<global::System.Int32> CHANNEL
{
    get
    {
        return _CHANNEL;
    }
    set
    {
        OnCHANNELChanging(value);
        ReportPropertyChanging("CHANNEL");
        _CHANNEL = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("CHANNEL");
        OnCHANNELChanged();
    }
}
private global::System.Nullable<global::System.Int32> _CHANNEL;
partial void OnCHANNELChanging(global::System.Nullable<global::System.Int32> value);
partial void OnCHANNELChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.String DATA_DOG
{
    get
    {
        return _DATA_DOG;
    }
    set
    {
        OnDATA_DOGChanging(value);
        ReportPropertyChanging("DATA_DOG");
        _DATA_DOG = StructuralObject.SetValidValue(value, true);
        ReportPropertyChanged("DATA_DOG");
        OnDATA_DOGChanged();
    }
}
private global::System.String _DATA_DOG;
partial void OnDATA_DOGChanging(global::System.String value);
partial void OnDATA_DOGChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.String ASK_FOR_RPM
{
    get
    {
        return _ASK_FOR_RPM;
    }
    set
    {
        OnASK_FOR_RPMChanging(value);
        ReportPropertyChanging("ASK_FOR_RPM");
        _ASK_FOR_RPM = StructuralObject.SetValidValue(value, true);
        ReportPropertyChanged("ASK_FOR_RPM");
        OnASK_FOR_RPMChanged();
    }
}
private global::System.String _ASK_FOR_RPM;
partial void OnASK_FOR_RPMChanging(global::System.String value);
partial void OnASK_FOR_RPMChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Nullable<global::System.Int32> DEFAULT_RPM
{
    get
    {
        return _DEFAULT_RPM;
    }
    set
    {
        OnDEFAULT_RPMChanging(value);
        ReportPropertyChanging("DEFAULT_RPM");
        _DEFAULT_RPM = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("DEFAULT_RPM");
        OnDEFAULT_RPMChanged();
    }
}
private Nullable<global::System.Int32> _DEFAULT_RPM;
partial void OnDEFAULT_RPMChanging(global::System.Nullable<global::System.Int32> value);
partial void OnDEFAULT_RPMChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.String FOR_ISO
{
    get
    {
        return _FOR_ISO;
    }
    set
    {
        OnFOR_ISOChanging(value);
        ReportPropertyChanging("FOR_ISO");
        _FOR_ISO = StructuralObject.SetValidValue(value, true);
        ReportPropertyChanged("FOR_ISO");
        OnFOR_ISOChanged();
    }
}
private global::System.String _FOR_ISO;
partial void OnFOR_ISOChanging(global::System.String value);
partial void OnFOR_ISOChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Nullable<global::System.Int32> BASELINE_RU_TYPE_CODE
{
    get
    {
        return _BASELINE_RU_TYPE_CODE;
    }
    set
    {
        OnBASELINE_RU_TYPE_CODEChanging(value);
        ReportPropertyChanging("BASELINE_RU_TYPE_CODE");
        _BASELINE_RU_TYPE_CODE = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("BASELINE_RU_TYPE_CODE");
        OnBASELINE_RU_TYPE_CODEChanged();
    }
}
private global::System.Nullable<global::System.Int32> _BASELINE_RU_TYPE_CODE;
partial void OnBASELINE_RU_TYPE_CODEChanging(global::System.Nullable<global::System.Int32> value);
partial void OnBASELINE_RU_TYPE_CODEChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Nullable<global::System.Double> BASELINE_VALUE
{
    get
    {
        return _BASELINE_VALUE;
    }
    set
    {
        OnBASELINE_VALUEChanging(value);
        ReportPropertyChanging("BASELINE_VALUE");
        _BASELINE_VALUE = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("BASELINE_VALUE");
        OnBASELINE_VALUEChanged();
    }
}
private global::System.Nullable<global::System.Double> _BASELINE_VALUE;
partial void OnBASELINE_VALUEChanging(global::System.Nullable<global::System.Double> value);
partial void OnBASELINE_VALUEChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.String BASELINE_UPDATED
{
    get
    {
        return _BASELINE_UPDATED;
    }
    set
    {
        OnBASELINE_UPDATEDChanging(value);
        ReportPropertyChanging("BASELINE_UPDATED");
        _BASELINE_UPDATED = StructuralObject.SetValidValue(value, true);
        ReportPropertyChanged("BASELINE_UPDATED");
        OnBASELINE_UPDATEDChanged();
    }
}
private global::System.String _BASELINE_UPDATED;
partial void OnBASELINE_UPDATEDChanging(global::System.String value);
partial void OnBASELINE_UPDATEDChanged();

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
        OnDESCRIPTIONChanging(value);
        ReportPropertyChanging("DESCRIPTION");
        _DESCRIPTION = StructuralObject.SetValidValue(value, true);
        ReportPropertyChanged("DESCRIPTION");
        OnDESCRIPTIONChanged();
    }
}
private global::System.String _DESCRIPTION;
partial void OnDESCRIPTIONChanging(global::System.String value);
partial void OnDESCRIPTIONChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Nullable<global::System.Int32> SE_TYPE
{
    get
    {
        return _SE_TYPE;
    }
    set
    {
        OnSE_TYPEChanging(value);
        ReportPropertyChanging("SE_TYPE");
        _SE_TYPE = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("SE_TYPE");
        OnSE_TYPEChanged();
    }
}
private global::System.Nullable<global::System.Int32> _SE_TYPE;
partial void OnSE_TYPEChanging(global::System.Nullable<global::System.Int32> value);
partial void OnSE_TYPEChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Nullable<global::System.Int32> SEQ_NO
{
    get
    {
        return _SEQ_NO;
    }
    set
    {
        OnSEQ_NOChanging(value);
        ReportPropertyChanging("SEQ_NO");
        _SEQ_NO = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("SEQ_NO");
        OnSEQ_NOChanged();
    }
}
private global::System.Nullable<global::System.Int32> _SEQ_NO;
partial void OnSEQ_NOChanging(global::System.Nullable<global::System.Int32> value);
partial void OnSEQ_NOChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Nullable<global::System.Int32> NUMDATA_FORMAT
{
    get
    {
        return _NUMDATA_FORMAT;
    }
    set
    {
        OnNUMDATA_FORMATChanging(value);
        ReportPropertyChanging("NUMDATA_FORMAT");
        _NUMDATA_FORMAT = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("NUMDATA_FORMAT");
        OnNUMDATA_FORMATChanged();
    }
}
private global::System.Nullable<global::System.Int32> _NUMDATA_FORMAT;
partial void OnNUMDATA_FORMATChanging(global::System.Nullable<global::System.Int32> value);
partial void OnNUMDATA_FORMATChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Nullable<global::System.Int32> NUMDATA_EU_DB_SITE
{
    get
    {
        return _NUMDATA_EU_DB_SITE;
    }
    set
    {
        OnNUMDATA_EU_DB_SITEChanging(value);
        ReportPropertyChanging("NUMDATA_EU_DB_SITE");
        _NUMDATA_EU_DB_SITE = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("NUMDATA_EU_DB_SITE");
        OnNUMDATA_EU_DB_SITEChanged();
    }
}
private global::System.Nullable<global::System.Int32> _NUMDATA_EU_DB_SITE;
partial void OnNUMDATA_EU_DB_SITEChanging(global::System.Nullable<global::System.Int32> value);
partial void OnNUMDATA_EU_DB_SITEChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Nullable<global::System.Int32> NUMDATA_EU_DB_ID
{
    get
    {
        return _NUMDATA_EU_DB_ID;
    }
    set
    {
        OnNUMDATA_EU_DB_IDChanging(value);
        ReportPropertyChanging("NUMDATA_EU_DB_ID");
        _NUMDATA_EU_DB_ID = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("NUMDATA_EU_DB_ID");
        OnNUMDATA_EU_DB_IDChanged();
    }
}
private global::System.Nullable<global::System.Int32> _NUMDATA_EU_DB_ID;
partial void OnNUMDATA_EU_DB_IDChanging(global::System.Nullable<global::System.Int32> value);
partial void OnNUMDATA_EU_DB_IDChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Nullable<global::System.Int32> NUMDATA_EU_TYPE_CODE
{
    get
    {
        return _NUMDATA_EU_TYPE_CODE;
    }
    set
    {
        OnNUMDATA_EU_TYPE_CODEChanging(value);
        ReportPropertyChanging("NUMDATA_EU_TYPE_CODE");
        _NUMDATA_EU_TYPE_CODE = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("NUMDATA_EU_TYPE_CODE");
        OnNUMDATA_EU_TYPE_CODEChanged();
    }
}
private global::System.Nullable<global::System.Int32> _NUMDATA_EU_TYPE_CODE;
partial void OnNUMDATA_EU_TYPE_CODEChanging(global::System.Nullable<global::System.Int32> value);
partial void OnNUMDATA_EU_TYPE_CODEChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Nullable<global::System.Int32> NUMDATA_PST_SC_DB_SITE
{
    get
    {
        return _NUMDATA_PST_SC_DB_SITE;
    }
    set
    {
        OnNUMDATA_PST_SC_DB_SITEChanging(value);
        ReportPropertyChanging("NUMDATA_PST_SC_DB_SITE");
        _NUMDATA_PST_SC_DB_SITE = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("NUMDATA_PST_SC_DB_SITE");
        OnNUMDATA_PST_SC_DB_SITEChanged();
    }
}
private global::System.Nullable<global::System.Int32> _NUMDATA_PST_SC_DB_SITE;
partial void OnNUMDATA_PST_SC_DB_SITEChanging(global::System.Nullable<global::System.Int32> value);
partial void OnNUMDATA_PST_SC_DB_SITEChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Nullable<global::System.Int32> NUMDATA_PST_SC_DB_ID
{
    get
    {
        return _NUMDATA_PST_SC_DB_ID;
    }
    set
    {
        OnNUMDATA_PST_SC_DB_IDChanging(value);
        ReportPropertyChanging("NUMDATA_PST_SC_DB_ID");
        _NUMDATA_PST_SC_DB_ID = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("NUMDATA_PST_SC_DB_ID");
        OnNUMDATA_PST_SC_DB_IDChanged();
    }
}
private global::System.Nullable<global::System.Int32> _NUMDATA_PST_SC_DB_ID;
partial void OnNUMDATA_PST_SC_DB_IDChanging(global::System.Nullable<global::System.Int32> value);
partial void OnNUMDATA_PST_SC_DB_IDChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Nullable<global::System.Int32> NUMDATA_PST_SC_TYPE_CODE
{
    get
    {
        return _NUMDATA_PST_SC_TYPE_CODE;
    }
    set
    {
        OnNUMDATA_PST_SC_TYPE_CODEChanging(value);
        ReportPropertyChanging("NUMDATA_PST_SC_TYPE_CODE");
        _NUMDATA_PST_SC_TYPE_CODE = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("NUMDATA_PST_SC_TYPE_CODE");
        OnNUMDATA_PST_SC_TYPE_CODEChanged();
    }
}
private global::System.Nullable<global::System.Int32> _NUMDATA_PST_SC_TYPE_CODE;
partial void OnNUMDATA_PST_SC_TYPE_CODEChanging(global::System.Nullable<global::System.Int32> value);
partial void OnNUMDATA_PST_SC_TYPE_CODEChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Nullable<global::System.Double> NUMDATA_DEFAULT
{
    get
    {
        return _NUMDATA_DEFAULT;
    }
    set
    {
        OnNUMDATA_DEFAULTChanging(value);
        ReportPropertyChanging("NUMDATA_DEFAULT");
        _NUMDATA_DEFAULT = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("NUMDATA_DEFAULT");
        OnNUMDATA_DEFAULTChanged();
    }
}
private global::System.Nullable<global::System.Double> _NUMDATA_DEFAULT;
partial void OnNUMDATA_DEFAULTChanging(global::System.Nullable<global::System.Double> value);
partial void OnNUMDATA_DEFAULTChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.String NUMDATA_PROMPT
{
    get
    {
        return _NUMDATA_PROMPT;
    }
    set
    {
        OnNUMDATA_PROMPTChanging(value);
        ReportPropertyChanging("NUMDATA_PROMPT");
        _NUMDATA_PROMPT = StructuralObject.SetValidValue(value, true);
        ReportPropertyChanged("NUMDATA_PROMPT");
        OnNUMDATA_PROMPTChanged();
    }
}
private global::System.String _NUMDATA_PROMPT;
partial void OnNUMDATA_PROMPTChanging(global::System.String value);
partial void OnNUMDATA_PROMPTChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.String DUAL_CHANNEL_KEY
{
    get
    {
        return _DUAL_CHANNEL_KEY;
    }
    set
    {
        OnDUAL_CHANNEL_KEYChanging(value);
        ReportPropertyChanging("DUAL_CHANNEL_KEY");
        _DUAL_CHANNEL_KEY = StructuralObject.SetValidValue(value, true);
        ReportPropertyChanged("DUAL_CHANNEL_KEY");
        OnDUAL_CHANNEL_KEYChanged();
    }
}
private global::System.String _DUAL_CHANNEL_KEY;
partial void OnDUAL_CHANNEL_KEYChanging(global::System.String value);
partial void OnDUAL_CHANNEL_KEYChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Nullable<global::System.Int32> CC_ID
{
    get
    {
        return _CC_ID;
    }
    set
    {
        OnCC_IDChanging(value);
        ReportPropertyChanging("CC_ID");
        _CC_ID = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("CC_ID");
        OnCC_IDChanged();
    }
}
private global::System.Nullable<global::System.Int32> _CC_ID;
partial void OnCC_IDChanging(global::System.Nullable<global::System.Int32> value);
partial void OnCC_IDChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.String SE_ACTIVE
{
    get
    {
        return _SE_ACTIVE;
    }
    set
    {
        OnSE_ACTIVEChanging(value);
        ReportPropertyChanging("SE_ACTIVE");
        _SE_ACTIVE = StructuralObject.SetValidValue(value, true);
        ReportPropertyChanged("SE_ACTIVE");
        OnSE_ACTIVEChanged();
    }
}
private global::System.String _SE_ACTIVE;
partial void OnSE_ACTIVEChanging(global::System.String value);
partial void OnSE_ACTIVEChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Nullable<global::System.Int32> AVEVALUE_DURATION_MS
{
    get
    {
        return _AVEVALUE_DURATION_MS;
    }
    set
    {
        OnAVEVALUE_DURATION_MSChanging(value);
        ReportPropertyChanging("AVEVALUE_DURATION_MS");
        _AVEVALUE_DURATION_MS = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("AVEVALUE_DURATION_MS");
        OnAVEVALUE_DURATION_MSChanged();
    }
}
private global::System.Nullable<global::System.Int32> _AVEVALUE_DURATION_MS;
partial void OnAVEVALUE_DURATION_MSChanging(global::System.Nullable<global::System.Int32> value);
partial void OnAVEVALUE_DURATION_MSChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Nullable<global::System.Int32> QS_REC_TYPE
{
    get
    {
        return _QS_REC_TYPE;
    }
    set
    {
        OnQS_REC_TYPEChanging(value);
        ReportPropertyChanging("QS_REC_TYPE");
        _QS_REC_TYPE = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("QS_REC_TYPE");
        OnQS_REC_TYPEChanged();
    }
}
private global::System.Nullable<global::System.Int32> _QS_REC_TYPE;
partial void OnQS_REC_TYPEChanging(global::System.Nullable<global::System.Int32> value);
partial void OnQS_REC_TYPEChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Nullable<global::System.Int32> QS_RECS_TO_KEEP_SECS
{
    get
    {
        return _QS_RECS_TO_KEEP_SECS;
    }
    set
    {
        OnQS_RECS_TO_KEEP_SECSChanging(value);
        ReportPropertyChanging("QS_RECS_TO_KEEP_SECS");
        _QS_RECS_TO_KEEP_SECS = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("QS_RECS_TO_KEEP_SECS");
        OnQS_RECS_TO_KEEP_SECSChanged();
    }
}
private global::System.Nullable<global::System.Int32> _QS_RECS_TO_KEEP_SECS;
partial void OnQS_RECS_TO_KEEP_SECSChanging(global::System.Nullable<global::System.Int32> value);
partial void OnQS_RECS_TO_KEEP_SECSChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.String QS_CHECK_RANGE
{
    get
    {
        return _QS_CHECK_RANGE;
    }
    set
    {
        OnQS_CHECK_RANGEChanging(value);
        ReportPropertyChanging("QS_CHECK_RANGE");
        _QS_CHECK_RANGE = StructuralObject.SetValidValue(value, true);
        ReportPropertyChanged("QS_CHECK_RANGE");
        OnQS_CHECK_RANGEChanged();
    }
}
private global::System.String _QS_CHECK_RANGE;
partial void OnQS_CHECK_RANGEChanging(global::System.String value);
partial void OnQS_CHECK_RANGEChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Nullable<global::System.Double> QS_MIN_RANGE
{
    get
    {
        return _QS_MIN_RANGE;
    }
    set
    {
        OnQS_MIN_RANGEChanging(value);
        ReportPropertyChanging("QS_MIN_RANGE");
        _QS_MIN_RANGE = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("QS_MIN_RANGE");
        OnQS_MIN_RANGEChanged();
    }
}
private global::System.Nullable<global::System.Double> _QS_MIN_RANGE;
partial void OnQS_MIN_RANGEChanging(global::System.Nullable<global::System.Double> value);
partial void OnQS_MIN_RANGEChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Nullable<global::System.Double> QS_MAX_RANGE
{
    get
    {
        return _QS_MAX_RANGE;
    }
    set
    {
        OnQS_MAX_RANGEChanging(value);
        ReportPropertyChanging("QS_MAX_RANGE");
        _QS_MAX_RANGE = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("QS_MAX_RANGE");
        OnQS_MAX_RANGEChanged();
    }
}
private global::System.Nullable<global::System.Double> _QS_MAX_RANGE;
partial void OnQS_MAX_RANGEChanging(global::System.Nullable<global::System.Double> value);
partial void OnQS_MAX_RANGEChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Nullable<global::System.Int32> AVS_UNIT_MODE
{
    get
    {
        return _AVS_UNIT_MODE;
    }
    set
    {
        OnAVS_UNIT_MODEChanging(value);
        ReportPropertyChanging("AVS_UNIT_MODE");
        _AVS_UNIT_MODE = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("AVS_UNIT_MODE");
        OnAVS_UNIT_MODEChanged();
    }
}
private global::System.Nullable<global::System.Int32> _AVS_UNIT_MODE;
partial void OnAVS_UNIT_MODEChanging(global::System.Nullable<global::System.Int32> value);
partial void OnAVS_UNIT_MODEChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Byte[] XMLFIELD
{
    get
    {
        return StructuralObject.GetValidValue(_XMLFIELD);
    }
    set
    {
        OnXMLFIELDChanging(value);
        ReportPropertyChanging("XMLFIELD");
        _XMLFIELD = StructuralObject.SetValidValue(value, true);
        ReportPropertyChanged("XMLFIELD");
        OnXMLFIELDChanged();
    }
}
private global::System.Byte[] _XMLFIELD;
partial void OnXMLFIELDChanging(global::System.Byte[] value);
partial void OnXMLFIELDChanged();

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
        OnMASTER_SLAVE_TYPEChanging(value);
        ReportPropertyChanging("MASTER_SLAVE_TYPE");
        _MASTER_SLAVE_TYPE = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("MASTER_SLAVE_TYPE");
        OnMASTER_SLAVE_TYPEChanged();
    }
}
private global::System.Nullable<global::System.Int32> _MASTER_SLAVE_TYPE;
partial void OnMASTER_SLAVE_TYPEChanging(global::System.Nullable<global::System.Int32> value);
partial void OnMASTER_SLAVE_TYPEChanged();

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
        OnMASTER_IDChanging(value);
        ReportPropertyChanging("MASTER_ID");
        _MASTER_ID = StructuralObject.SetValidValue(value, true);
        ReportPropertyChanged("MASTER_ID");
        OnMASTER_IDChanged();
    }
}
private global::System.String _MASTER_ID;
partial void OnMASTER_IDChanging(global::System.String value);
partial void OnMASTER_IDChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.String OPC_ID
{
    get
    {
        return _OPC_ID;
    }
    set
    {
        OnOPC_IDChanging(value);
        ReportPropertyChanging("OPC_ID");
        _OPC_ID = StructuralObject.SetValidValue(value, true);
        ReportPropertyChanged("OPC_ID");
        OnOPC_IDChanged();
    }
}
private global::System.String _OPC_ID;
partial void OnOPC_IDChanging(global::System.String value);
partial void OnOPC_IDChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Nullable<global::System.Int32> MODBUS_VB_ID
{
    get
    {
        return _MODBUS_VB_ID;
    }
    set
    {
        OnMODBUS_VB_IDChanging(value);
        ReportPropertyChanging("MODBUS_VB_ID");
        _MODBUS_VB_ID = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("MODBUS_VB_ID");
        OnMODBUS_VB_IDChanged();
    }
}
private global::System.Nullable<global::System.Int32> _MODBUS_VB_ID;
partial void OnMODBUS_VB_IDChanging(global::System.Nullable<global::System.Int32> value);
partial void OnMODBUS_VB_IDChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.String IS_PROCESS_VARIABLE
{
    get
    {
        return _IS_PROCESS_VARIABLE;
    }
    set
    {
        OnIS_PROCESS_VARIABLEChanging(value);
        ReportPropertyChanging("IS_PROCESS_VARIABLE");
        _IS_PROCESS_VARIABLE = StructuralObject.SetValidValue(value, true);
        ReportPropertyChanged("IS_PROCESS_VARIABLE");
        OnIS_PROCESS_VARIABLEChanged();
    }
}
private global::System.String _IS_PROCESS_VARIABLE;
partial void OnIS_PROCESS_VARIABLEChanging(global::System.String value);
partial void OnIS_PROCESS_VARIABLEChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.String UNIT_FAMILY
{
    get
    {
        return _UNIT_FAMILY;
    }
    set
    {
        OnUNIT_FAMILYChanging(value);
        ReportPropertyChanging("UNIT_FAMILY");
        _UNIT_FAMILY = StructuralObject.SetValidValue(value, true);
        ReportPropertyChanged("UNIT_FAMILY");
        OnUNIT_FAMILYChanged();
    }
}
private global::System.String _UNIT_FAMILY;
partial void OnUNIT_FAMILYChanging(global::System.String value);
partial void OnUNIT_FAMILYChanged();

[EdmScalarPropertyAttribute()]
[DataMemberAttribute()]
public global::System.Nullable<global::System.Int32> SID
{
    get
    {
        return _SID;
    }
    set
    {
        OnSIDChanging(value);
        ReportPropertyChanging("SID");
        _SID = StructuralObject.SetValidValue(value);
        ReportPropertyChanged("SID");
        OnSIDChanged();
    }
}
private Nullable<global::System.Int32> _SID;
partial void OnSIDChanging(global::System.Nullable<global::System.Int32> value);
partial void OnSIDChanged();
#endregion

#region Navigation Properties

[XmlIgnoreAttribute()]
[SoapIgnoreAttribute()]
[DataMemberAttribute()]
[EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_SCHEDULE_ENTRY62", "COLLECTION_CRITERIA")]
public EntityCollection<COLLECTION_CRITERIA> COLLECTION_CRITERIA
{
    get
    {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<COLLECTION_CRITERIA>("Telveria.Ascent.DAL.FK_SCHEDULE_ENTRY62", "COLLECTION_CRITERIA");
    }
    set
    {
        if ((value != null))
        {
            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<COLLECTION_CRITERIA>("Telveria.Ascent.DAL.FK_SCHEDULE_ENTRY62", "COLLECTION_CRITERIA", value);
        }
    }
}
[XmlIgnoreAttribute()]
[SoapIgnoreAttribute()]
[DataMemberAttribute()]
[EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "COLLECTION_SCHEDULE252", "COLLECTION_SCHEDULE")]
public COLLECTION_SCHEDULE COLLECTION_SCHEDULE
{
    get
    {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<COLLECTION_SCHEDULE>("Telveria.Ascent.DAL.COLLECTION_SCHEDULE252", "COLLECTION_SCHEDULE").Value;
    }
    set
    {
        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<COLLECTION_SCHEDULE>("Telveria.Ascent.DAL.COLLECTION_SCHEDULE252", "COLLECTION_SCHEDULE").Value = value;
    }
}
[BrowsableAttribute(false)]
[DataMemberAttribute()]
public EntityReference<COLLECTION_SCHEDULE> COLLECTION_SCHEDULEReference
{
    get
    {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<COLLECTION_SCHEDULE>("Telveria.Ascent.DAL.COLLECTION_SCHEDULE252", "COLLECTION_SCHEDULE");
    }
    set
    {
        if ((value != null))
        {
            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<COLLECTION_SCHEDULE>("Telveria.Ascent.DAL.COLLECTION_SCHEDULE252", "COLLECTION_SCHEDULE", value);
        }
    }
}
[XmlIgnoreAttribute()]
[SoapIgnoreAttribute()]
[DataMemberAttribute()]
[EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "DUSE_SE103", "DIAG_UNIT_SCHEDULE_ENTRY")]
public EntityCollection<DIAG_UNIT_SCHEDULE_ENTRY> DIAG_UNIT_SCHEDULE_ENTRY
{
    get
    {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DIAG_UNIT_SCHEDULE_ENTRY>("Telveria.Ascent.DAL.DUSE_SE103", "DIAG_UNIT_SCHEDULE_ENTRY");
    }
    set
    {
        if ((value != null))
        {
            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DIAG_UNIT_SCHEDULE_ENTRY>("Telveria.Ascent.DAL.DUSE_SE103", "DIAG_UNIT_SCHEDULE_ENTRY", value);
        }
    }
}
[XmlIgnoreAttribute()]
[SoapIgnoreAttribute()]
[DataMemberAttribute()]
[EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "QS_ENG_UNIT_TYPE255", "ENG_UNIT_TYPE")]
public ENG_UNIT_TYPE ENG_UNIT_TYPE
{
    get
    {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.QS_ENG_UNIT_TYPE255", "ENG_UNIT_TYPE").Value;
    }
    set
    {
        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.QS_ENG_UNIT_TYPE255", "ENG_UNIT_TYPE").Value = value;
    }
}
[BrowsableAttribute(false)]
[DataMemberAttribute()]
public EntityReference<ENG_UNIT_TYPE> ENG_UNIT_TYPEReference
{
    get
    {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.QS_ENG_UNIT_TYPE255", "ENG_UNIT_TYPE");
    }
    set
    {
        if ((value != null))
        {
            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ENG_UNIT_TYPE>("Telveria.Ascent.DAL.QS_ENG_UNIT_TYPE255", "ENG_UNIT_TYPE", value);
        }
    }
}
[XmlIgnoreAttribute()]
[SoapIgnoreAttribute()]
[DataMemberAttribute()]
[EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "MEAS_LOCATION249", "MEAS_LOCATION")]
public MEAS_LOCATION MEAS_LOCATION
{
    get
    {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_LOCATION>("Telveria.Ascent.DAL.MEAS_LOCATION249", "MEAS_LOCATION").Value;
    }
    set
    {
        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_LOCATION>("Telveria.Ascent.DAL.MEAS_LOCATION249", "MEAS_LOCATION").Value = value;
    }
}
[BrowsableAttribute(false)]
[DataMemberAttribute()]
public EntityReference<MEAS_LOCATION> MEAS_LOCATIONReference
{
    get
    {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MEAS_LOCATION>("Telveria.Ascent.DAL.MEAS_LOCATION249", "MEAS_LOCATION");
    }
    set
    {
        if ((value != null))
        {
            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MEAS_LOCATION>("Telveria.Ascent.DAL.MEAS_LOCATION249", "MEAS_LOCATION", value);
        }
    }
}
[XmlIgnoreAttribute()]
[SoapIgnoreAttribute()]
[DataMemberAttribute()]
[EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "FK_ND_SCHED193", "NUM_DATA")]
public EntityCollection<NUM_DATA> NUM_DATA
{
    get
    {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<NUM_DATA>("Telveria.Ascent.DAL.FK_ND_SCHED193", "NUM_DATA");
    }
    set
    {
        if ((value != null))
        {
            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<NUM_DATA>("Telveria.Ascent.DAL.FK_ND_SCHED193", "NUM_DATA", value);
        }
    }
}
[XmlIgnoreAttribute()]
[SoapIgnoreAttribute()]
[DataMemberAttribute()]
[EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "PARENT_SCHEDULE_ENTRY195", "NUM_DATA_ALARM")]
public EntityCollection<NUM_DATA_ALARM> NUM_DATA_ALARM
{
    get
    {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<NUM_DATA_ALARM>("Telveria.Ascent.DAL.PARENT_SCHEDULE_ENTRY195", "NUM_DATA_ALARM");
    }
    set
    {
        if ((value != null))
        {
            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<NUM_DATA_ALARM>("Telveria.Ascent.DAL.PARENT_SCHEDULE_ENTRY195", "NUM_DATA_ALARM", value);
        }
    }
}
[XmlIgnoreAttribute()]
[SoapIgnoreAttribute()]
[DataMemberAttribute()]
[EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "ONBOARD_COLLECTION_CRITERIA253", "ONBOARD_COLLECTION_CRITERIA")]
public ONBOARD_COLLECTION_CRITERIA ONBOARD_COLLECTION_CRITERIA
{
    get
    {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ONBOARD_COLLECTION_CRITERIA>("Telveria.Ascent.DAL.ONBOARD_COLLECTION_CRITERIA253", "ONBOARD_COLLECTION_CRITERIA").Value;
    }
    set
    {
        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ONBOARD_COLLECTION_CRITERIA>("Telveria.Ascent.DAL.ONBOARD_COLLECTION_CRITERIA253", "ONBOARD_COLLECTION_CRITERIA").Value = value;
    }
}
[BrowsableAttribute(false)]
[DataMemberAttribute()]
public EntityReference<ONBOARD_COLLECTION_CRITERIA> ONBOARD_COLLECTION_CRITERIAReference
{
    get
    {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ONBOARD_COLLECTION_CRITERIA>("Telveria.Ascent.DAL.ONBOARD_COLLECTION_CRITERIA253", "ONBOARD_COLLECTION_CRITERIA");
    }
    set
    {
        if ((value != null))
        {
            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ONBOARD_COLLECTION_CRITERIA>("Telveria.Ascent.DAL.ONBOARD_COLLECTION_CRITERIA253", "ONBOARD_COLLECTION_CRITERIA", value);
        }
    }
}
[XmlIgnoreAttribute()]
[SoapIgnoreAttribute()]
[DataMemberAttribute()]
[EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "PARAMSET250", "PARAMSET")]
public PARAMSET PARAMSET
{
    get
    {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PARAMSET>("Telveria.Ascent.DAL.PARAMSET250", "PARAMSET").Value;
    }
    set
    {
        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PARAMSET>("Telveria.Ascent.DAL.PARAMSET250", "PARAMSET").Value = value;
    }
}
[BrowsableAttribute(false)]
[DataMemberAttribute()]
public EntityReference<PARAMSET> PARAMSETReference
{
    get
    {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PARAMSET>("Telveria.Ascent.DAL.PARAMSET250", "PARAMSET");
    }
    set
    {
        if ((value != null))
        {
            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PARAMSET>("Telveria.Ascent.DAL.PARAMSET250", "PARAMSET", value);
        }
    }
}
[XmlIgnoreAttribute()]
[SoapIgnoreAttribute()]
[DataMemberAttribute()]
[EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "SCHEDULE_ENTRY259", "SCHEDULE_ENTRY_CHECKED")]
public SCHEDULE_ENTRY_CHECKED SCHEDULE_ENTRY_CHECKED
{
    get
    {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SCHEDULE_ENTRY_CHECKED>("Telveria.Ascent.DAL.SCHEDULE_ENTRY259", "SCHEDULE_ENTRY_CHECKED").Value;
    }
    set
    {
        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SCHEDULE_ENTRY_CHECKED>("Telveria.Ascent.DAL.SCHEDULE_ENTRY259", "SCHEDULE_ENTRY_CHECKED").Value = value;
    }
}
[BrowsableAttribute(false)]
[DataMemberAttribute()]
public EntityReference<SCHEDULE_ENTRY_CHECKED> SCHEDULE_ENTRY_CHECKEDReference
{
    get
    {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SCHEDULE_ENTRY_CHECKED>("Telveria.Ascent.DAL.SCHEDULE_ENTRY259", "SCHEDULE_ENTRY_CHECKED");
    }
    set
    {
        if ((value != null))
        {
            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SCHEDULE_ENTRY_CHECKED>("Telveria.Ascent.DAL.SCHEDULE_ENTRY259", "SCHEDULE_ENTRY_CHECKED", value);
        }
    }
}
[XmlIgnoreAttribute()]
[SoapIgnoreAttribute()]
[DataMemberAttribute()]
[EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "SENSOR251", "SENSOR")]
public SENSOR SENSOR
{
    get
    {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SENSOR>("Telveria.Ascent.DAL.SENSOR251", "SENSOR").Value;
    }
    set
    {
        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SENSOR>("Telveria.Ascent.DAL.SENSOR251", "SENSOR").Value = value;
    }
}
[BrowsableAttribute(false)]
[DataMemberAttribute()]
public EntityReference<SENSOR> SENSORReference
{
    get
    {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SENSOR>("Telveria.Ascent.DAL.SENSOR251", "SENSOR");
    }
    set
    {
        if ((value != null))
        {
            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SENSOR>("Telveria.Ascent.DAL.SENSOR251", "SENSOR", value);
        }
    }
}
[XmlIgnoreAttribute()]
[SoapIgnoreAttribute()]
[DataMemberAttribute()]
[EdmRelationshipNavigationPropertyAttribute("Telveria.Ascent.DAL", "WOHV_CRITERIA254", "WOHV_CRITERIA")]
public WOHV_CRITERIA WOHV_CRITERIA
{
    get
    {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WOHV_CRITERIA>("Telveria.Ascent.DAL.WOHV_CRITERIA254", "WOHV_CRITERIA").Value;
    }
    set
    {
        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WOHV_CRITERIA>("Telveria.Ascent.DAL.WOHV_CRITERIA254", "WOHV_CRITERIA").Value = value;
    }
}
[BrowsableAttribute(false)]
[DataMemberAttribute()]
public EntityReference<WOHV_CRITERIA> WOHV_CRITERIAReference
{
    get
    {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WOHV_CRITERIA>("Telveria.Ascent.DAL.WOHV_CRITERIA254", "WOHV_CRITERIA");
    }
    set
    {
        if ((value != null))
        {
            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WOHV_CRITERIA>("Telveria.Ascent.DAL.WOHV_CRITERIA254", "WOHV_CRITERIA", value);
        }
    }
}
#endregion

}
}
