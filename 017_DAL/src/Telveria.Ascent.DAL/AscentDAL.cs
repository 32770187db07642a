/*
 * Maps a relational model onto an Entity Framework ObjectContext. The assembly attributes register
 * each relationship between entity classes with its multiplicity, and AscentDAL exposes one entity
 * set per table for reading and writing. Every constructor names "AscentDAL" as the default
 * container, so the bracketed set names in the queries resolve inside it. Reads go through a
 * property that builds an Entity SQL ObjectQuery on first use and returns that same cached
 * instance afterwards; the database is queried only when a query is enumerated. Writes go through
 * an AddTo method that marks the object Added, and nothing is written until SaveChanges is called
 * on the same instance.
 */
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

#region EDM Relationship Metadata

[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "ALARM_GEN175", "ALARM_GEN", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.ALARM_GEN), "MLOC_ALARM_ENV", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.MLOC_ALARM_ENV))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "ALARM_GEN196", "ALARM_GEN", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.ALARM_GEN), "NUM_DATA_ALARM", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.NUM_DATA_ALARM))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "ALARM_TYPE177", "ALARM_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.ALARM_TYPE), "MLOC_ALARM_ENV", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.MLOC_ALARM_ENV))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "ALARM_TYPE197", "ALARM_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.ALARM_TYPE), "NUM_DATA_ALARM", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.NUM_DATA_ALARM))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "AlarmBand11", "ALARM_BAND", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.ALARM_BAND), "ALARM_BAND_OUTLIER", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.ALARM_BAND_OUTLIER))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "AlarmBand7", "ALARM_BAND", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.ALARM_BAND), "ALARM_BAND_CHECKED", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.ALARM_BAND_CHECKED))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "AlarmType187", "ALARM_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.ALARM_TYPE), "MLOC_SPA_ALRM_RG", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.MLOC_SPA_ALRM_RG))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "AlarmType25", "ALARM_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.ALARM_TYPE), "ALARM_GEN_THRESH", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.ALARM_GEN_THRESH))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "BELT_SDB58", "SITE_DATABASE", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.SITE_DATABASE), "BELT", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.BELT))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "COLLECTION_SCHEDULE252", "COLLECTION_SCHEDULE", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.COLLECTION_SCHEDULE), "SCHEDULE_ENTRY", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.SCHEDULE_ENTRY))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "COLLECTION_SCHEDULE64", "COLLECTION_SCHEDULE", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.COLLECTION_SCHEDULE), "COLLECTION_INTERVAL", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.COLLECTION_INTERVAL))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "DCMAC_SDB69", "SITE_DATABASE", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.SITE_DATABASE), "DC_MACHINE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.DC_MACHINE))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "DIAG_UNIT99", "DIAG_UNIT", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.DIAG_UNIT), "DIAG_UNIT_CHECKED", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.DIAG_UNIT_CHECKED))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "DRIVER_SDB112", "SITE_DATABASE", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.SITE_DATABASE), "DRIVER", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.DRIVER))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "DUSE_AXIS102", "TR_AXIS_DIR_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.TR_AXIS_DIR_TYPE), "DIAG_UNIT_SCHEDULE_ENTRY", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.DIAG_UNIT_SCHEDULE_ENTRY))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "DUSE_SE103", "SCHEDULE_ENTRY", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.SCHEDULE_ENTRY), "DIAG_UNIT_SCHEDULE_ENTRY", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.DIAG_UNIT_SCHEDULE_ENTRY))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "ENV_RU178", "REF_UNIT_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.REF_UNIT_TYPE), "MLOC_ALARM_ENV", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.MLOC_ALARM_ENV))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "EU_RU116", "REF_UNIT_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.REF_UNIT_TYPE), "ENG_UNIT_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.ENG_UNIT_TYPE))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_AB188", "ALARM_BAND", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.ALARM_BAND), "MLOC_SPA_ALRM_RG", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.MLOC_SPA_ALRM_RG))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_AB_AG3", "ALARM_GEN", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.ALARM_GEN), "ALARM_BAND", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.ALARM_BAND))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_AGT_AG24", "ALARM_GEN", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.ALARM_GEN), "ALARM_GEN_THRESH", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.ALARM_GEN_THRESH))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_AL_SITE_DB28", "SITE_DATABASE", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.SITE_DATABASE), "ALARM_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.ALARM_TYPE))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_AVE_SITE_DB31", "SITE_DATABASE", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.SITE_DATABASE), "AVE_SYNCH_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.AVE_SYNCH_TYPE))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_BREC_BPHASE54", "BALANCE_RECORD", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.BALANCE_RECORD), "BALANCE_PHASE_READING", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.BALANCE_PHASE_READING))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_BREC_BSENS49", "BALANCE_RECORD", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.BALANCE_RECORD), "BALANCE_SENSOR_POSITION", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.BALANCE_SENSOR_POSITION))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_BREC_BWEIGHT51", "BALANCE_RECORD", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.BALANCE_RECORD), "BALANCE_WEIGHT", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.BALANCE_WEIGHT))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_BREC_BWPOS56", "BALANCE_RECORD", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.BALANCE_RECORD), "BALANCE_WEIGHT_POSITION", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.BALANCE_WEIGHT_POSITION))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_BVT_ID263", "BIAS_VOLTAGE_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.BIAS_VOLTAGE_TYPE), "SENSOR", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.SENSOR))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_EU_SITE_DB115", "SITE_DATABASE", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.SITE_DATABASE), "ENG_UNIT_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.ENG_UNIT_TYPE))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_FL302", "FILE_DATA", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.FILE_DATA), "FILE_LIST", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.FILE_LIST))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_MACHINEICON_IMAGE137", "MASTER_ENTITY_IMAGES", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.MASTER_ENTITY_IMAGES), "MACHINE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.MACHINE))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_MACHINEIMAGE_IMAGE136", "MASTER_ENTITY_IMAGES", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.MASTER_ENTITY_IMAGES), "MACHINE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.MACHINE))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_MAC_VBP135", "VBPROFILE", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.VBPROFILE), "MACHINE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.MACHINE))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_MER_ME158", "MEAS_EVENT", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.MEAS_EVENT), "MEAS_EVENT_REM", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.MEAS_EVENT_REM))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_MEVENT_BPHASE53", "MEAS_EVENT", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.MEAS_EVENT), "BALANCE_PHASE_READING", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.BALANCE_PHASE_READING))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_MLICON_IMAGE167", "MASTER_ENTITY_IMAGES", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.MASTER_ENTITY_IMAGES), "MEAS_LOCATION", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.MEAS_LOCATION))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_MLIMAGE_IMAGE166", "MASTER_ENTITY_IMAGES", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.MASTER_ENTITY_IMAGES), "MEAS_LOCATION", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.MEAS_LOCATION))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_MLT_SITE_DB173", "SITE_DATABASE", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.SITE_DATABASE), "MEAS_LOC_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.MEAS_LOC_TYPE))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_MR_MAC147", "MACHINE", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.MACHINE), "MACHINE_REM", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.MACHINE_REM))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_ND_SCHED193", "SCHEDULE_ENTRY", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.SCHEDULE_ENTRY), "NUM_DATA", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.NUM_DATA))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_ONLINE_CHANNEL164", "ONLINE_CHANNEL", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.ONLINE_CHANNEL), "MEAS_LOCATION", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.MEAS_LOCATION))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_POINTICON_IMAGE219", "MASTER_ENTITY_IMAGES", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.MASTER_ENTITY_IMAGES), "POINT", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.POINT))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_POINTIMAGE_IMAGE218", "MASTER_ENTITY_IMAGES", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.MASTER_ENTITY_IMAGES), "POINT", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.POINT))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_POINT_MAC217", "MACHINE", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.MACHINE), "POINT", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.POINT))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_PR_POINT226", "POINT", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.POINT), "POINT_REM", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.POINT_REM))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_PST_SITE_DB228", "SITE_DATABASE", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.SITE_DATABASE), "POST_SCALING_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.POST_SCALING_TYPE))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_ROPR_ROP237", "REB_ON_POINT", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.REB_ON_POINT), "REB_ON_POINT_REM", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.REB_ON_POINT_REM))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_RU_BREC43", "REF_UNIT_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.REF_UNIT_TYPE), "BALANCE_RECORD", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.BALANCE_RECORD))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_SCHEDULE_ENTRY62", "SCHEDULE_ENTRY", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.SCHEDULE_ENTRY), "COLLECTION_CRITERIA", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.COLLECTION_CRITERIA))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_SENSOR206", "SENSOR", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.SENSOR), "ONLINE_CHANNEL", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.ONLINE_CHANNEL))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_SENSOR257", "SENSOR", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.SENSOR), "MODBUS_VB", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.MODBUS_VB))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_SENSOR_BSENS48", "SENSOR", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.SENSOR), "BALANCE_SENSOR_POSITION", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.BALANCE_SENSOR_POSITION))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_SITEICON_IMAGE268", "MASTER_ENTITY_IMAGES", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.MASTER_ENTITY_IMAGES), "SITE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.SITE))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_SITEIMAGE_IMAGE267", "MASTER_ENTITY_IMAGES", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.MASTER_ENTITY_IMAGES), "SITE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.SITE))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_SRC_SITE_DB283", "SITE_DATABASE", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.SITE_DATABASE), "SRC_DETECT_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.SRC_DETECT_TYPE))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_VB15", "VB", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.VB), "APPLICABLE_INSTRUMENTS", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.APPLICABLE_INSTRUMENTS))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_VB165", "VB", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.VB), "MEAS_LOCATION", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.MEAS_LOCATION))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_VB205", "VB", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.VB), "ONLINE_CHANNEL", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.ONLINE_CHANNEL))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_VB208", "VB", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.VB), "ONLINE_RELAY", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.ONLINE_RELAY))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_VB210", "VB", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.VB), "ONLINE_TACH", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.ONLINE_TACH))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_VBPROFILE16", "VBPROFILE", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.VBPROFILE), "APPLICABLE_INSTRUMENTS", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.APPLICABLE_INSTRUMENTS))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_VBPROFILEICON_IMAGE294", "MASTER_ENTITY_IMAGES", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.MASTER_ENTITY_IMAGES), "VBPROFILE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.VBPROFILE))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_VBPROFILEIMAGE_IMAGE293", "MASTER_ENTITY_IMAGES", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.MASTER_ENTITY_IMAGES), "VBPROFILE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.VBPROFILE))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "FK_WIN_SITE_DB298", "SITE_DATABASE", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.SITE_DATABASE), "WINDOW_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.WINDOW_TYPE))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "GB_SDB126", "SITE_DATABASE", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.SITE_DATABASE), "GEARBOX", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.GEARBOX))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "IFFAIL_FK_ME_SE153", "MEAS_LOCATION", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.MEAS_LOCATION), "MEAS_EVENT", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.MEAS_EVENT))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "IFFAIL_PARENT_SE176", "MEAS_LOCATION", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.MEAS_LOCATION), "MLOC_ALARM_ENV", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.MLOC_ALARM_ENV))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "INDMOT_SDB131", "SITE_DATABASE", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.SITE_DATABASE), "INDUCTION_MOTOR", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.INDUCTION_MOTOR))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "MACHINE139", "MACHINE", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.MACHINE), "MACHINE_CHECKED", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.MACHINE_CHECKED))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "MACHINE_IN_FAMILY", "MACHINE_FAMILY", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.MACHINE_FAMILY), "MACHINE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.MACHINE))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "MEAS_EVENT155", "MEAS_EVENT", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.MEAS_EVENT), "MEAS_EVENT_CHECKED", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.MEAS_EVENT_CHECKED))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "MEAS_LOCATION169", "MEAS_LOCATION", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.MEAS_LOCATION), "MEAS_LOCATION_CHECKED", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.MEAS_LOCATION_CHECKED))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "MEAS_LOCATION249", "MEAS_LOCATION", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.MEAS_LOCATION), "SCHEDULE_ENTRY", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.SCHEDULE_ENTRY))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "MLR_PARENT171", "MEAS_LOCATION", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.MEAS_LOCATION), "MEAS_LOCATION_REM", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.MEAS_LOCATION_REM))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "ML_PARENT163", "POINT", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.POINT), "MEAS_LOCATION", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.MEAS_LOCATION))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "OCCEngUnitType273", "ENG_UNIT_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.ENG_UNIT_TYPE), "SP_FFT_DATA", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.SP_FFT_DATA))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "OCCEngUnitType280", "ENG_UNIT_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.ENG_UNIT_TYPE), "SP_TIME_DATA", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.SP_TIME_DATA))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "ONBOARD_COLLECTION_CRITERIA253", "ONBOARD_COLLECTION_CRITERIA", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.ONBOARD_COLLECTION_CRITERIA), "SCHEDULE_ENTRY", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.SCHEDULE_ENTRY))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "OlderThanUnit20", "ENG_UNIT_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.ENG_UNIT_TYPE), "DATA_THINNING_REGIONS", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.DATA_THINNING_REGIONS))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "OneRecUnit21", "ENG_UNIT_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.ENG_UNIT_TYPE), "DATA_THINNING_REGIONS", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.DATA_THINNING_REGIONS))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "PARAMSET250", "PARAMSET", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.PARAMSET), "SCHEDULE_ENTRY", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.SCHEDULE_ENTRY))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "PARENT_NUM_DATA200", "NUM_DATA", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.NUM_DATA), "NUM_DATA_CHECKED", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.NUM_DATA_CHECKED))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "PARENT_SCHEDULE_ENTRY195", "SCHEDULE_ENTRY", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.SCHEDULE_ENTRY), "NUM_DATA_ALARM", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.NUM_DATA_ALARM))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "POINT120", "POINT", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.POINT), "FAULT_FREQ", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.FAULT_FREQ))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "POINT222", "POINT", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.POINT), "POINT_CHECKED", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.POINT_CHECKED))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "QS_ENG_UNIT_TYPE255", "ENG_UNIT_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.ENG_UNIT_TYPE), "SCHEDULE_ENTRY", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.SCHEDULE_ENTRY))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "REBOP_PARENT233", "POINT", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.POINT), "REB_ON_POINT", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.REB_ON_POINT))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "REBOP_REB234", "ROLLING_ELEMENT_BEARING", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.ROLLING_ELEMENT_BEARING), "REB_ON_POINT", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.REB_ON_POINT))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "SCHEDULE_ENTRY259", "SCHEDULE_ENTRY", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.SCHEDULE_ENTRY), "SCHEDULE_ENTRY_CHECKED", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.SCHEDULE_ENTRY_CHECKED))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "SENSOR251", "SENSOR", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.SENSOR), "SCHEDULE_ENTRY", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.SCHEDULE_ENTRY))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "SENSOR_EU262", "ENG_UNIT_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.ENG_UNIT_TYPE), "SENSOR", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.SENSOR))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "SITE_DB_PARENT270", "SITE", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.SITE), "SITE_DATABASE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.SITE_DATABASE))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "SPFFTDATA_Parent274", "MEAS_EVENT", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.MEAS_EVENT), "SP_FFT_DATA", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.SP_FFT_DATA))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "SPNOTE_PARENT277", "MEAS_EVENT", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.MEAS_EVENT), "SP_NOTE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.SP_NOTE))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "SPTIME_PARENT281", "MEAS_EVENT", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.MEAS_EVENT), "SP_TIME_DATA", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.SP_TIME_DATA))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "SYMOT_SDB285", "SITE_DATABASE", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.SITE_DATABASE), "SYNC_MOTOR", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.SYNC_MOTOR))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "TR_AXIS_DIR_TYPE162", "TR_AXIS_DIR_TYPE", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.TR_AXIS_DIR_TYPE), "MEAS_LOCATION", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.MEAS_LOCATION))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "VBP_PARENT292", "SITE", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.SITE), "VBPROFILE", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.VBPROFILE))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "VB_SENSOR288", "SENSOR", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.SENSOR), "VB", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.VB))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "WOHV_CRITERIA254", "WOHV_CRITERIA", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.WOHV_CRITERIA), "SCHEDULE_ENTRY", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.SCHEDULE_ENTRY))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "dfmax_parent75", "VB", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.VB), "DFMAX_IN_VB", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.DFMAX_IN_VB))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "diag_defect_parent82", "DIAG", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.DIAG), "DIAG_DEFECT", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.DIAG_DEFECT))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "diag_parent78", "DIAG_UNIT", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.DIAG_UNIT), "DIAG", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.DIAG))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "diag_rec_parent86", "DIAG", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.DIAG), "DIAG_RECOMMENDATION", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.DIAG_RECOMMENDATION))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "diag_unit_parent89", "POINT", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.POINT), "DIAG_UNIT", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.DIAG_UNIT))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "dmax_parent107", "VB", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.VB), "DMAX_IN_VB", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.DMAX_IN_VB))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "dmin_parent109", "VB", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.VB), "DMIN_IN_VB", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.DMIN_IN_VB))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "du_belt95", "BELT", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.BELT), "DIAG_UNIT", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.DIAG_UNIT))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "du_dcm97", "DC_MACHINE", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.DC_MACHINE), "DIAG_UNIT", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.DIAG_UNIT))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "du_driver96", "DRIVER", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.DRIVER), "DIAG_UNIT", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.DIAG_UNIT))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "du_gb92", "GEARBOX", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.GEARBOX), "DIAG_UNIT", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.DIAG_UNIT))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "du_im93", "INDUCTION_MOTOR", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.INDUCTION_MOTOR), "DIAG_UNIT", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.DIAG_UNIT))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "du_reb190", "ROLLING_ELEMENT_BEARING", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.ROLLING_ELEMENT_BEARING), "DIAG_UNIT", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.DIAG_UNIT))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "du_reb291", "ROLLING_ELEMENT_BEARING", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.ROLLING_ELEMENT_BEARING), "DIAG_UNIT", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.DIAG_UNIT))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "du_sm94", "SYNC_MOTOR", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Telveria.Ascent.DAL.SYNC_MOTOR), "DIAG_UNIT", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.DIAG_UNIT))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "duse_parent104", "DIAG_UNIT", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.DIAG_UNIT), "DIAG_UNIT_SCHEDULE_ENTRY", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.DIAG_UNIT_SCHEDULE_ENTRY))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "fft_size_parent122", "VB", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.VB), "FFT_SIZE_IN_VB", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.FFT_SIZE_IN_VB))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "fmax_parent124", "VB", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.VB), "FMAX_IN_VB", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.FMAX_IN_VB))]
[assembly: EdmRelationshipAttribute("Telveria.Ascent.DAL", "gear_on_point_point_parent129", "POINT", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Telveria.Ascent.DAL.POINT), "GEAR_ON_POINT", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Telveria.Ascent.DAL.GEAR_ON_POINT))]

#endregion

namespace Telveria.Ascent.DAL
{
    /// <summary>
    /// One unit of work over every entity set. Tracked objects, cached queries and the connection
    /// all belong to a single instance, so an object still attached to one AscentDAL cannot be
    /// passed to another instance's AddTo method; AddObject rejects an object that another context
    /// is tracking. The three constructors differ only in where the connection comes from: the
    /// named configuration entry, an explicit connection string, or an existing EntityConnection.
    /// Nothing here switches on lazy loading, so related ends stay empty until they are loaded with
    /// Load or requested with Include.
    /// </summary>
    public class AscentDAL : ObjectContext
    {
        /// <summary>
        /// Initializes a new AscentDAL object using the connection string found in the 'AscentDAL' section of the application configuration file.
        /// </summary>
        public AscentDAL()
            : base("name=AscentDAL", "AscentDAL")
        {
        }

        /// <summary>
        /// Initialize a new AscentDAL object.
        /// </summary>
        public AscentDAL(string connectionString)
            : base(connectionString, "AscentDAL")
        {
        }

        /// <summary>
        /// Initialize a new AscentDAL object.
        /// </summary>
        public AscentDAL(EntityConnection connection)
            : base(connection, "AscentDAL")
        {
        }

        #region Query Methods

        /// <summary>
        /// Holds the query built on the first read of ALARM_BAND. It stays null until then, and
        /// once set it is never replaced for the life of this context, because only this getter
        /// assigns it and the class is not partial.
        /// </summary>
        private ObjectQuery<ALARM_BAND> _ALARM_BAND;
        /// <summary>
        /// Per the relationship attributes, an ALARM_BAND may belong to zero or one ALARM_GEN
        /// (FK_AB_AG3). It owns many ALARM_BAND_CHECKED rows (AlarmBand7) and many
        /// ALARM_BAND_OUTLIER rows (AlarmBand11), each of which requires it, and many
        /// MLOC_SPA_ALRM_RG rows may refer to it optionally (FK_AB188).
        /// </summary>
        public ObjectQuery<ALARM_BAND> ALARM_BAND
        {
            // Returns a query object, not data. Callers compose on it with LINQ or builder methods
            // such as Where, which produce new query instances and leave this cached one
            // unchanged. Rows are fetched only when a result is enumerated.
            get
            {
                // The first read pays the cost of building the query, and every later read reuses
                // it. For example, reading ALARM_BAND twice yields the same reference both times,
                // so a reference comparison between the two results is true.
                if ((_ALARM_BAND == null))
                {
                    // The brackets quote the set name as an Entity SQL identifier, resolved in the
                    // default container supplied by the constructors, so this text means
                    // AscentDAL.ALARM_BAND. The empty ObjectParameter array matches query text
                    // that declares no parameters.
                    _ALARM_BAND = CreateQuery<ALARM_BAND>("[ALARM_BAND]", new ObjectParameter[0]);
                }
                // Each enumeration of the returned query runs a fresh database query. Under the
                // default merge option, rows this context already tracks keep their in-memory
                // values rather than being overwritten by the new results.
                return _ALARM_BAND;
            }
        }

        private ObjectQuery<ALARM_BAND_CHECKED> _ALARM_BAND_CHECKED;
        /// <summary>
        /// Each ALARM_BAND_CHECKED row must point to exactly one ALARM_BAND through AlarmBand7 (One
        /// to Many), so a single band can collect any number of these rows.
        /// </summary>
        public ObjectQuery<ALARM_BAND_CHECKED> ALARM_BAND_CHECKED
        {
            get
            {
                if ((_ALARM_BAND_CHECKED == null))
                {
                    _ALARM_BAND_CHECKED = CreateQuery<ALARM_BAND_CHECKED>("[ALARM_BAND_CHECKED]", new ObjectParameter[0]);
                }
                return _ALARM_BAND_CHECKED;
            }
        }

        private ObjectQuery<ALARM_BAND_OUTLIER> _ALARM_BAND_OUTLIER;
        /// <summary>
        /// Each ALARM_BAND_OUTLIER requires exactly one ALARM_BAND through AlarmBand11, which is a
        /// separate relationship from the CHECKED rows, so a band holds outliers and checked rows
        /// in two distinct collections.
        /// </summary>
        public ObjectQuery<ALARM_BAND_OUTLIER> ALARM_BAND_OUTLIER
        {
            get
            {
                if ((_ALARM_BAND_OUTLIER == null))
                {
                    _ALARM_BAND_OUTLIER = CreateQuery<ALARM_BAND_OUTLIER>("[ALARM_BAND_OUTLIER]", new ObjectParameter[0]);
                }
                return _ALARM_BAND_OUTLIER;
            }
        }

        private ObjectQuery<ALARM_GEN> _ALARM_GEN;
        /// <summary>
        /// ALARM_GEN is the optional parent in four relationships: ALARM_BAND (FK_AB_AG3),
        /// ALARM_GEN_THRESH (FK_AGT_AG24), MLOC_ALARM_ENV (ALARM_GEN175) and NUM_DATA_ALARM
        /// (ALARM_GEN196). Rows in any of those sets may exist with no ALARM_GEN at all.
        /// </summary>
        public ObjectQuery<ALARM_GEN> ALARM_GEN
        {
            get
            {
                if ((_ALARM_GEN == null))
                {
                    _ALARM_GEN = CreateQuery<ALARM_GEN>("[ALARM_GEN]", new ObjectParameter[0]);
                }
                return _ALARM_GEN;
            }
        }

        private ObjectQuery<ALARM_GEN_THRESH> _ALARM_GEN_THRESH;
        /// <summary>
        /// Both of its parents are optional: zero or one ALARM_GEN (FK_AGT_AG24) and zero or one
        /// ALARM_TYPE (AlarmType25), and either parent can own many thresholds.
        /// </summary>
        public ObjectQuery<ALARM_GEN_THRESH> ALARM_GEN_THRESH
        {
            get
            {
                if ((_ALARM_GEN_THRESH == null))
                {
                    _ALARM_GEN_THRESH = CreateQuery<ALARM_GEN_THRESH>("[ALARM_GEN_THRESH]", new ObjectParameter[0]);
                }
                return _ALARM_GEN_THRESH;
            }
        }

        private ObjectQuery<ALARM_SEVERITY> _ALARM_SEVERITY;
        /// <summary>
        /// None of the relationship attributes above name ALARM_SEVERITY. Reading it never brings
        /// related objects, and adding one involves no association checks.
        /// </summary>
        public ObjectQuery<ALARM_SEVERITY> ALARM_SEVERITY
        {
            get
            {
                if ((_ALARM_SEVERITY == null))
                {
                    _ALARM_SEVERITY = CreateQuery<ALARM_SEVERITY>("[ALARM_SEVERITY]", new ObjectParameter[0]);
                }
                return _ALARM_SEVERITY;
            }
        }

        private ObjectQuery<ALARM_TYPE> _ALARM_TYPE;
        /// <summary>
        /// ALARM_TYPE must belong to exactly one SITE_DATABASE (FK_AL_SITE_DB28). It is an optional
        /// parent of MLOC_ALARM_ENV, NUM_DATA_ALARM and ALARM_GEN_THRESH rows, and the required
        /// parent of MLOC_SPA_ALRM_RG rows (AlarmType187).
        /// </summary>
        public ObjectQuery<ALARM_TYPE> ALARM_TYPE
        {
            get
            {
                if ((_ALARM_TYPE == null))
                {
                    _ALARM_TYPE = CreateQuery<ALARM_TYPE>("[ALARM_TYPE]", new ObjectParameter[0]);
                }
                return _ALARM_TYPE;
            }
        }

        private ObjectQuery<APPLICABLE_INSTRUMENTS> _APPLICABLE_INSTRUMENTS;
        /// <summary>
        /// APPLICABLE_INSTRUMENTS rows may point to zero or one VB (FK_VB15) and to zero or one
        /// VBPROFILE (FK_VBPROFILE16). These are two separate relationships, each with its own
        /// navigation end.
        /// </summary>
        public ObjectQuery<APPLICABLE_INSTRUMENTS> APPLICABLE_INSTRUMENTS
        {
            get
            {
                if ((_APPLICABLE_INSTRUMENTS == null))
                {
                    _APPLICABLE_INSTRUMENTS = CreateQuery<APPLICABLE_INSTRUMENTS>("[APPLICABLE_INSTRUMENTS]", new ObjectParameter[0]);
                }
                return _APPLICABLE_INSTRUMENTS;
            }
        }

        private ObjectQuery<ASCENTOPC_UPDATE> _ASCENTOPC_UPDATE;
        /// <summary>
        /// No relationship attribute names ASCENTOPC_UPDATE, so each query over it returns only its
        /// own rows and there is nothing to Include.
        /// </summary>
        public ObjectQuery<ASCENTOPC_UPDATE> ASCENTOPC_UPDATE
        {
            get
            {
                if ((_ASCENTOPC_UPDATE == null))
                {
                    _ASCENTOPC_UPDATE = CreateQuery<ASCENTOPC_UPDATE>("[ASCENTOPC_UPDATE]", new ObjectParameter[0]);
                }
                return _ASCENTOPC_UPDATE;
            }
        }

        private ObjectQuery<ASCENT_MESSAGES> _ASCENT_MESSAGES;
        /// <summary>
        /// ASCENT_MESSAGES appears in no relationship attribute; this cached query is the only read
        /// entry point the context offers for it.
        /// </summary>
        public ObjectQuery<ASCENT_MESSAGES> ASCENT_MESSAGES
        {
            get
            {
                if ((_ASCENT_MESSAGES == null))
                {
                    _ASCENT_MESSAGES = CreateQuery<ASCENT_MESSAGES>("[ASCENT_MESSAGES]", new ObjectParameter[0]);
                }
                return _ASCENT_MESSAGES;
            }
        }

        private ObjectQuery<AVE_SYNCH_TYPE> _AVE_SYNCH_TYPE;
        /// <summary>
        /// Each AVE_SYNCH_TYPE belongs to exactly one SITE_DATABASE (FK_AVE_SITE_DB31), and no
        /// relationship attribute uses AVE_SYNCH_TYPE as a parent.
        /// </summary>
        public ObjectQuery<AVE_SYNCH_TYPE> AVE_SYNCH_TYPE
        {
            get
            {
                if ((_AVE_SYNCH_TYPE == null))
                {
                    _AVE_SYNCH_TYPE = CreateQuery<AVE_SYNCH_TYPE>("[AVE_SYNCH_TYPE]", new ObjectParameter[0]);
                }
                return _AVE_SYNCH_TYPE;
            }
        }

        private ObjectQuery<AVE_WEIGHT_TYPE> _AVE_WEIGHT_TYPE;
        /// <summary>
        /// Unlike AVE_SYNCH_TYPE, AVE_WEIGHT_TYPE has no relationship attribute, so this model does
        /// not scope it to a SITE_DATABASE.
        /// </summary>
        public ObjectQuery<AVE_WEIGHT_TYPE> AVE_WEIGHT_TYPE
        {
            get
            {
                if ((_AVE_WEIGHT_TYPE == null))
                {
                    _AVE_WEIGHT_TYPE = CreateQuery<AVE_WEIGHT_TYPE>("[AVE_WEIGHT_TYPE]", new ObjectParameter[0]);
                }
                return _AVE_WEIGHT_TYPE;
            }
        }

        private ObjectQuery<AXIS_IN_VB> _AXIS_IN_VB;
        /// <summary>
        /// No relationship attribute names AXIS_IN_VB, so it is read as a flat set with no
        /// navigation ends.
        /// </summary>
        public ObjectQuery<AXIS_IN_VB> AXIS_IN_VB
        {
            get
            {
                if ((_AXIS_IN_VB == null))
                {
                    _AXIS_IN_VB = CreateQuery<AXIS_IN_VB>("[AXIS_IN_VB]", new ObjectParameter[0]);
                }
                return _AXIS_IN_VB;
            }
        }

        private ObjectQuery<BALANCE> _BALANCE;
        /// <summary>
        /// BALANCE, BALANCE_K and BALANCE_MACHINE appear in no relationship attribute, unlike
        /// BALANCE_RECORD and its readings, so no navigation ties them to those sets in this model.
        /// </summary>
        public ObjectQuery<BALANCE> BALANCE
        {
            get
            {
                if ((_BALANCE == null))
                {
                    _BALANCE = CreateQuery<BALANCE>("[BALANCE]", new ObjectParameter[0]);
                }
                return _BALANCE;
            }
        }

        private ObjectQuery<BALANCE_K> _BALANCE_K;
        /// <summary>
        /// No relationship attribute names BALANCE_K; its rows are queried and saved on their own.
        /// </summary>
        public ObjectQuery<BALANCE_K> BALANCE_K
        {
            get
            {
                if ((_BALANCE_K == null))
                {
                    _BALANCE_K = CreateQuery<BALANCE_K>("[BALANCE_K]", new ObjectParameter[0]);
                }
                return _BALANCE_K;
            }
        }

        private ObjectQuery<BALANCE_MACHINE> _BALANCE_MACHINE;
        /// <summary>
        /// BALANCE_MACHINE takes part in no declared relationship, so it has no required parent and
        /// can be created at any point in a sequence of inserts.
        /// </summary>
        public ObjectQuery<BALANCE_MACHINE> BALANCE_MACHINE
        {
            get
            {
                if ((_BALANCE_MACHINE == null))
                {
                    _BALANCE_MACHINE = CreateQuery<BALANCE_MACHINE>("[BALANCE_MACHINE]", new ObjectParameter[0]);
                }
                return _BALANCE_MACHINE;
            }
        }

        private ObjectQuery<BALANCE_PHASE_READING> _BALANCE_PHASE_READING;
        /// <summary>
        /// A BALANCE_PHASE_READING may belong to zero or one BALANCE_RECORD (FK_BREC_BPHASE54) and
        /// to zero or one MEAS_EVENT (FK_MEVENT_BPHASE53). It can therefore link a record to an
        /// event, or stand with neither.
        /// </summary>
        public ObjectQuery<BALANCE_PHASE_READING> BALANCE_PHASE_READING
        {
            get
            {
                if ((_BALANCE_PHASE_READING == null))
                {
                    _BALANCE_PHASE_READING = CreateQuery<BALANCE_PHASE_READING>("[BALANCE_PHASE_READING]", new ObjectParameter[0]);
                }
                return _BALANCE_PHASE_READING;
            }
        }

        private ObjectQuery<BALANCE_RECORD> _BALANCE_RECORD;
        /// <summary>
        /// BALANCE_RECORD is the optional parent of phase readings, sensor positions, weights and
        /// weight positions (FK_BREC_BPHASE54, FK_BREC_BSENS49, FK_BREC_BWEIGHT51,
        /// FK_BREC_BWPOS56). It may itself refer to zero or one REF_UNIT_TYPE (FK_RU_BREC43).
        /// </summary>
        public ObjectQuery<BALANCE_RECORD> BALANCE_RECORD
        {
            get
            {
                if ((_BALANCE_RECORD == null))
                {
                    _BALANCE_RECORD = CreateQuery<BALANCE_RECORD>("[BALANCE_RECORD]", new ObjectParameter[0]);
                }
                return _BALANCE_RECORD;
            }
        }

        private ObjectQuery<BALANCE_SENSOR_POSITION> _BALANCE_SENSOR_POSITION;
        /// <summary>
        /// Both ends are optional: zero or one BALANCE_RECORD (FK_BREC_BSENS49) and zero or one
        /// SENSOR (FK_SENSOR_BSENS48), and each of those can own many positions.
        /// </summary>
        public ObjectQuery<BALANCE_SENSOR_POSITION> BALANCE_SENSOR_POSITION
        {
            get
            {
                if ((_BALANCE_SENSOR_POSITION == null))
                {
                    _BALANCE_SENSOR_POSITION = CreateQuery<BALANCE_SENSOR_POSITION>("[BALANCE_SENSOR_POSITION]", new ObjectParameter[0]);
                }
                return _BALANCE_SENSOR_POSITION;
            }
        }

        private ObjectQuery<BALANCE_WEIGHT> _BALANCE_WEIGHT;
        /// <summary>
        /// BALANCE_WEIGHT is the optional child of BALANCE_RECORD through FK_BREC_BWEIGHT51; no
        /// other relationship names it.
        /// </summary>
        public ObjectQuery<BALANCE_WEIGHT> BALANCE_WEIGHT
        {
            get
            {
                if ((_BALANCE_WEIGHT == null))
                {
                    _BALANCE_WEIGHT = CreateQuery<BALANCE_WEIGHT>("[BALANCE_WEIGHT]", new ObjectParameter[0]);
                }
                return _BALANCE_WEIGHT;
            }
        }

        private ObjectQuery<BALANCE_WEIGHT_POSITION> _BALANCE_WEIGHT_POSITION;
        /// <summary>
        /// BALANCE_WEIGHT_POSITION is the optional child of BALANCE_RECORD through FK_BREC_BWPOS56.
        /// That relationship is separate from BALANCE_WEIGHT's, so a record keeps weights and
        /// weight positions apart.
        /// </summary>
        public ObjectQuery<BALANCE_WEIGHT_POSITION> BALANCE_WEIGHT_POSITION
        {
            get
            {
                if ((_BALANCE_WEIGHT_POSITION == null))
                {
                    _BALANCE_WEIGHT_POSITION = CreateQuery<BALANCE_WEIGHT_POSITION>("[BALANCE_WEIGHT_POSITION]", new ObjectParameter[0]);
                }
                return _BALANCE_WEIGHT_POSITION;
            }
        }

        private ObjectQuery<BELT> _BELT;
        /// <summary>
        /// BELT requires exactly one SITE_DATABASE (BELT_SDB58) and is the optional parent of
        /// DIAG_UNIT rows (du_belt95).
        /// </summary>
        public ObjectQuery<BELT> BELT
        {
            get
            {
                if ((_BELT == null))
                {
                    _BELT = CreateQuery<BELT>("[BELT]", new ObjectParameter[0]);
                }
                return _BELT;
            }
        }

        private ObjectQuery<BELT_AXIS> _BELT_AXIS;
        /// <summary>
        /// No relationship attribute names BELT_AXIS, so in this model it has no association with
        /// BELT.
        /// </summary>
        public ObjectQuery<BELT_AXIS> BELT_AXIS
        {
            get
            {
                if ((_BELT_AXIS == null))
                {
                    _BELT_AXIS = CreateQuery<BELT_AXIS>("[BELT_AXIS]", new ObjectParameter[0]);
                }
                return _BELT_AXIS;
            }
        }

        private ObjectQuery<BIAS_VOLTAGE_TYPE> _BIAS_VOLTAGE_TYPE;
        /// <summary>
        /// BIAS_VOLTAGE_TYPE is the optional parent of SENSOR through FK_BVT_ID263: many sensors
        /// may share one bias type, and a sensor may have none.
        /// </summary>
        public ObjectQuery<BIAS_VOLTAGE_TYPE> BIAS_VOLTAGE_TYPE
        {
            get
            {
                if ((_BIAS_VOLTAGE_TYPE == null))
                {
                    _BIAS_VOLTAGE_TYPE = CreateQuery<BIAS_VOLTAGE_TYPE>("[BIAS_VOLTAGE_TYPE]", new ObjectParameter[0]);
                }
                return _BIAS_VOLTAGE_TYPE;
            }
        }

        private ObjectQuery<CHART_REM_LIBRARY> _CHART_REM_LIBRARY;
        /// <summary>
        /// No relationship attribute mentions CHART_REM_LIBRARY, so this query returns its rows
        /// without any related ends.
        /// </summary>
        public ObjectQuery<CHART_REM_LIBRARY> CHART_REM_LIBRARY
        {
            get
            {
                if ((_CHART_REM_LIBRARY == null))
                {
                    _CHART_REM_LIBRARY = CreateQuery<CHART_REM_LIBRARY>("[CHART_REM_LIBRARY]", new ObjectParameter[0]);
                }
                return _CHART_REM_LIBRARY;
            }
        }

        private ObjectQuery<COLLECTION_CRITERIA> _COLLECTION_CRITERIA;
        /// <summary>
        /// Each COLLECTION_CRITERIA row may belong to zero or one SCHEDULE_ENTRY
        /// (FK_SCHEDULE_ENTRY62), and one schedule entry can carry many of them.
        /// </summary>
        public ObjectQuery<COLLECTION_CRITERIA> COLLECTION_CRITERIA
        {
            get
            {
                if ((_COLLECTION_CRITERIA == null))
                {
                    _COLLECTION_CRITERIA = CreateQuery<COLLECTION_CRITERIA>("[COLLECTION_CRITERIA]", new ObjectParameter[0]);
                }
                return _COLLECTION_CRITERIA;
            }
        }

        private ObjectQuery<COLLECTION_INTERVAL> _COLLECTION_INTERVAL;
        /// <summary>
        /// COLLECTION_INTERVAL is the optional child of COLLECTION_SCHEDULE through
        /// COLLECTION_SCHEDULE64; a schedule owns any number of intervals.
        /// </summary>
        public ObjectQuery<COLLECTION_INTERVAL> COLLECTION_INTERVAL
        {
            get
            {
                if ((_COLLECTION_INTERVAL == null))
                {
                    _COLLECTION_INTERVAL = CreateQuery<COLLECTION_INTERVAL>("[COLLECTION_INTERVAL]", new ObjectParameter[0]);
                }
                return _COLLECTION_INTERVAL;
            }
        }

        private ObjectQuery<COLLECTION_SCHEDULE> _COLLECTION_SCHEDULE;
        /// <summary>
        /// COLLECTION_SCHEDULE is the optional parent of both COLLECTION_INTERVAL rows
        /// (COLLECTION_SCHEDULE64) and SCHEDULE_ENTRY rows (COLLECTION_SCHEDULE252), and it has no
        /// parent of its own.
        /// </summary>
        public ObjectQuery<COLLECTION_SCHEDULE> COLLECTION_SCHEDULE
        {
            get
            {
                if ((_COLLECTION_SCHEDULE == null))
                {
                    _COLLECTION_SCHEDULE = CreateQuery<COLLECTION_SCHEDULE>("[COLLECTION_SCHEDULE]", new ObjectParameter[0]);
                }
                return _COLLECTION_SCHEDULE;
            }
        }

        private ObjectQuery<DATABASE_INFO> _DATABASE_INFO;
        /// <summary>
        /// No relationship attribute names DATABASE_INFO, so in this model it is not linked to
        /// SITE_DATABASE or any other set.
        /// </summary>
        public ObjectQuery<DATABASE_INFO> DATABASE_INFO
        {
            get
            {
                if ((_DATABASE_INFO == null))
                {
                    _DATABASE_INFO = CreateQuery<DATABASE_INFO>("[DATABASE_INFO]", new ObjectParameter[0]);
                }
                return _DATABASE_INFO;
            }
        }

        private ObjectQuery<DATA_QUAL_TYPE> _DATA_QUAL_TYPE;
        /// <summary>
        /// DATA_QUAL_TYPE is listed in no relationship attribute, so no set here is constrained to
        /// point at one of its rows.
        /// </summary>
        public ObjectQuery<DATA_QUAL_TYPE> DATA_QUAL_TYPE
        {
            get
            {
                if ((_DATA_QUAL_TYPE == null))
                {
                    _DATA_QUAL_TYPE = CreateQuery<DATA_QUAL_TYPE>("[DATA_QUAL_TYPE]", new ObjectParameter[0]);
                }
                return _DATA_QUAL_TYPE;
            }
        }

        private ObjectQuery<DATA_THINNING> _DATA_THINNING;
        /// <summary>
        /// DATA_THINNING has no relationship attribute while DATA_THINNING_REGIONS does, and this
        /// model does not link the two.
        /// </summary>
        public ObjectQuery<DATA_THINNING> DATA_THINNING
        {
            get
            {
                if ((_DATA_THINNING == null))
                {
                    _DATA_THINNING = CreateQuery<DATA_THINNING>("[DATA_THINNING]", new ObjectParameter[0]);
                }
                return _DATA_THINNING;
            }
        }

        private ObjectQuery<DATA_THINNING_REGIONS> _DATA_THINNING_REGIONS;
        /// <summary>
        /// Each region refers to ENG_UNIT_TYPE through two separate optional relationships,
        /// OlderThanUnit20 and OneRecUnit21. A region can therefore name two different unit types,
        /// the same one twice, or none.
        /// </summary>
        public ObjectQuery<DATA_THINNING_REGIONS> DATA_THINNING_REGIONS
        {
            get
            {
                if ((_DATA_THINNING_REGIONS == null))
                {
                    _DATA_THINNING_REGIONS = CreateQuery<DATA_THINNING_REGIONS>("[DATA_THINNING_REGIONS]", new ObjectParameter[0]);
                }
                return _DATA_THINNING_REGIONS;
            }
        }

        private ObjectQuery<DC_MACHINE> _DC_MACHINE;
        /// <summary>
        /// DC_MACHINE requires one SITE_DATABASE (DCMAC_SDB69) and may be the parent of many
        /// DIAG_UNIT rows (du_dcm97).
        /// </summary>
        public ObjectQuery<DC_MACHINE> DC_MACHINE
        {
            get
            {
                if ((_DC_MACHINE == null))
                {
                    _DC_MACHINE = CreateQuery<DC_MACHINE>("[DC_MACHINE]", new ObjectParameter[0]);
                }
                return _DC_MACHINE;
            }
        }

        private ObjectQuery<DEFECT> _DEFECT;
        /// <summary>
        /// DEFECT, unlike DIAG_DEFECT, has no relationship attribute, so it is not a navigation
        /// target of DIAG.
        /// </summary>
        public ObjectQuery<DEFECT> DEFECT
        {
            get
            {
                if ((_DEFECT == null))
                {
                    _DEFECT = CreateQuery<DEFECT>("[DEFECT]", new ObjectParameter[0]);
                }
                return _DEFECT;
            }
        }

        private ObjectQuery<DEFECT_LEVEL> _DEFECT_LEVEL;
        /// <summary>
        /// No relationship attribute names DEFECT_LEVEL, so this model gives it no link to DEFECT
        /// or DIAG_DEFECT.
        /// </summary>
        public ObjectQuery<DEFECT_LEVEL> DEFECT_LEVEL
        {
            get
            {
                if ((_DEFECT_LEVEL == null))
                {
                    _DEFECT_LEVEL = CreateQuery<DEFECT_LEVEL>("[DEFECT_LEVEL]", new ObjectParameter[0]);
                }
                return _DEFECT_LEVEL;
            }
        }

        private ObjectQuery<DEFECT_TYPE> _DEFECT_TYPE;
        /// <summary>
        /// DEFECT_TYPE is likewise absent from every relationship attribute; any lookup against it
        /// is made by the caller, not through navigation.
        /// </summary>
        public ObjectQuery<DEFECT_TYPE> DEFECT_TYPE
        {
            get
            {
                if ((_DEFECT_TYPE == null))
                {
                    _DEFECT_TYPE = CreateQuery<DEFECT_TYPE>("[DEFECT_TYPE]", new ObjectParameter[0]);
                }
                return _DEFECT_TYPE;
            }
        }

        private ObjectQuery<DFMAX_IN_VB> _DFMAX_IN_VB;
        /// <summary>
        /// Each DFMAX_IN_VB row requires exactly one VB (dfmax_parent75), and one VB can own many
        /// of them.
        /// </summary>
        public ObjectQuery<DFMAX_IN_VB> DFMAX_IN_VB
        {
            get
            {
                if ((_DFMAX_IN_VB == null))
                {
                    _DFMAX_IN_VB = CreateQuery<DFMAX_IN_VB>("[DFMAX_IN_VB]", new ObjectParameter[0]);
                }
                return _DFMAX_IN_VB;
            }
        }

        private ObjectQuery<DIAG> _DIAG;
        /// <summary>
        /// DIAG sits in the middle of a chain: it requires one DIAG_UNIT (diag_parent78), which in
        /// turn requires one POINT (diag_unit_parent89). DIAG owns many DIAG_DEFECT and
        /// DIAG_RECOMMENDATION rows, each of which requires it.
        /// </summary>
        public ObjectQuery<DIAG> DIAG
        {
            get
            {
                if ((_DIAG == null))
                {
                    _DIAG = CreateQuery<DIAG>("[DIAG]", new ObjectParameter[0]);
                }
                return _DIAG;
            }
        }

        private ObjectQuery<DIAG_DEFECT> _DIAG_DEFECT;
        /// <summary>
        /// DIAG_DEFECT is a required child of DIAG through diag_defect_parent82.
        /// </summary>
        public ObjectQuery<DIAG_DEFECT> DIAG_DEFECT
        {
            get
            {
                if ((_DIAG_DEFECT == null))
                {
                    _DIAG_DEFECT = CreateQuery<DIAG_DEFECT>("[DIAG_DEFECT]", new ObjectParameter[0]);
                }
                return _DIAG_DEFECT;
            }
        }

        private ObjectQuery<DIAG_MEAS_TYPE> _DIAG_MEAS_TYPE;
        /// <summary>
        /// No relationship attribute names DIAG_MEAS_TYPE, so querying it never pulls in diagnosis
        /// rows.
        /// </summary>
        public ObjectQuery<DIAG_MEAS_TYPE> DIAG_MEAS_TYPE
        {
            get
            {
                if ((_DIAG_MEAS_TYPE == null))
                {
                    _DIAG_MEAS_TYPE = CreateQuery<DIAG_MEAS_TYPE>("[DIAG_MEAS_TYPE]", new ObjectParameter[0]);
                }
                return _DIAG_MEAS_TYPE;
            }
        }

        private ObjectQuery<DIAG_RECOMMENDATION> _DIAG_RECOMMENDATION;
        /// <summary>
        /// DIAG_RECOMMENDATION is a required child of DIAG through diag_rec_parent86, parallel to
        /// DIAG_DEFECT.
        /// </summary>
        public ObjectQuery<DIAG_RECOMMENDATION> DIAG_RECOMMENDATION
        {
            get
            {
                if ((_DIAG_RECOMMENDATION == null))
                {
                    _DIAG_RECOMMENDATION = CreateQuery<DIAG_RECOMMENDATION>("[DIAG_RECOMMENDATION]", new ObjectParameter[0]);
                }
                return _DIAG_RECOMMENDATION;
            }
        }

        private ObjectQuery<DIAG_UNIT> _DIAG_UNIT;
        /// <summary>
        /// DIAG_UNIT requires one POINT (diag_unit_parent89). It has optional links to BELT,
        /// DC_MACHINE, DRIVER, GEARBOX, INDUCTION_MOTOR and SYNC_MOTOR, and two links to
        /// ROLLING_ELEMENT_BEARING (du_reb190, du_reb291). It owns DIAG rows and
        /// DIAG_UNIT_SCHEDULE_ENTRY rows, and has at most one DIAG_UNIT_CHECKED.
        /// </summary>
        public ObjectQuery<DIAG_UNIT> DIAG_UNIT
        {
            get
            {
                if ((_DIAG_UNIT == null))
                {
                    _DIAG_UNIT = CreateQuery<DIAG_UNIT>("[DIAG_UNIT]", new ObjectParameter[0]);
                }
                return _DIAG_UNIT;
            }
        }

        private ObjectQuery<DIAG_UNIT_CHECKED> _DIAG_UNIT_CHECKED;
        /// <summary>
        /// DIAG_UNIT99 is One to zero-or-one: each DIAG_UNIT has at most one of these rows, and
        /// each of these rows requires its DIAG_UNIT.
        /// </summary>
        public ObjectQuery<DIAG_UNIT_CHECKED> DIAG_UNIT_CHECKED
        {
            get
            {
                if ((_DIAG_UNIT_CHECKED == null))
                {
                    _DIAG_UNIT_CHECKED = CreateQuery<DIAG_UNIT_CHECKED>("[DIAG_UNIT_CHECKED]", new ObjectParameter[0]);
                }
                return _DIAG_UNIT_CHECKED;
            }
        }

        private ObjectQuery<DIAG_UNIT_SCHEDULE_ENTRY> _DIAG_UNIT_SCHEDULE_ENTRY;
        /// <summary>
        /// Each row links a DIAG_UNIT (duse_parent104) and a SCHEDULE_ENTRY (DUSE_SE103), both
        /// required, and may also refer to one TR_AXIS_DIR_TYPE (DUSE_AXIS102).
        /// </summary>
        public ObjectQuery<DIAG_UNIT_SCHEDULE_ENTRY> DIAG_UNIT_SCHEDULE_ENTRY
        {
            get
            {
                if ((_DIAG_UNIT_SCHEDULE_ENTRY == null))
                {
                    _DIAG_UNIT_SCHEDULE_ENTRY = CreateQuery<DIAG_UNIT_SCHEDULE_ENTRY>("[DIAG_UNIT_SCHEDULE_ENTRY]", new ObjectParameter[0]);
                }
                return _DIAG_UNIT_SCHEDULE_ENTRY;
            }
        }

        private ObjectQuery<DIAG_UNIT_TYPE> _DIAG_UNIT_TYPE;
        /// <summary>
        /// No relationship attribute names DIAG_UNIT_TYPE, so DIAG_UNIT has no navigation to it
        /// here.
        /// </summary>
        public ObjectQuery<DIAG_UNIT_TYPE> DIAG_UNIT_TYPE
        {
            get
            {
                if ((_DIAG_UNIT_TYPE == null))
                {
                    _DIAG_UNIT_TYPE = CreateQuery<DIAG_UNIT_TYPE>("[DIAG_UNIT_TYPE]", new ObjectParameter[0]);
                }
                return _DIAG_UNIT_TYPE;
            }
        }

        private ObjectQuery<DMAX_IN_VB> _DMAX_IN_VB;
        /// <summary>
        /// DMAX_IN_VB is a required child of VB through dmax_parent107, alongside DMIN_IN_VB under
        /// dmin_parent109.
        /// </summary>
        public ObjectQuery<DMAX_IN_VB> DMAX_IN_VB
        {
            get
            {
                if ((_DMAX_IN_VB == null))
                {
                    _DMAX_IN_VB = CreateQuery<DMAX_IN_VB>("[DMAX_IN_VB]", new ObjectParameter[0]);
                }
                return _DMAX_IN_VB;
            }
        }

        private ObjectQuery<DMIN_IN_VB> _DMIN_IN_VB;
        /// <summary>
        /// DMIN_IN_VB is a required child of VB through dmin_parent109; each row needs exactly one
        /// parent.
        /// </summary>
        public ObjectQuery<DMIN_IN_VB> DMIN_IN_VB
        {
            get
            {
                if ((_DMIN_IN_VB == null))
                {
                    _DMIN_IN_VB = CreateQuery<DMIN_IN_VB>("[DMIN_IN_VB]", new ObjectParameter[0]);
                }
                return _DMIN_IN_VB;
            }
        }

        private ObjectQuery<DOMAINZ> _DOMAINZ;
        /// <summary>
        /// No relationship attribute names DOMAINZ, so it is read as a flat set.
        /// </summary>
        public ObjectQuery<DOMAINZ> DOMAINZ
        {
            get
            {
                if ((_DOMAINZ == null))
                {
                    _DOMAINZ = CreateQuery<DOMAINZ>("[DOMAINZ]", new ObjectParameter[0]);
                }
                return _DOMAINZ;
            }
        }

        private ObjectQuery<DRIVER> _DRIVER;
        /// <summary>
        /// DRIVER requires one SITE_DATABASE (DRIVER_SDB112) and is an optional parent of DIAG_UNIT
        /// (du_driver96).
        /// </summary>
        public ObjectQuery<DRIVER> DRIVER
        {
            get
            {
                if ((_DRIVER == null))
                {
                    _DRIVER = CreateQuery<DRIVER>("[DRIVER]", new ObjectParameter[0]);
                }
                return _DRIVER;
            }
        }

        private ObjectQuery<DUAL_CHANNEL_IN_VB> _DUAL_CHANNEL_IN_VB;
        /// <summary>
        /// DUAL_CHANNEL_IN_VB takes part in no relationship attribute, unlike the DFMAX, DMAX,
        /// DMIN, FMAX and FFT_SIZE sets, which each require a VB.
        /// </summary>
        public ObjectQuery<DUAL_CHANNEL_IN_VB> DUAL_CHANNEL_IN_VB
        {
            get
            {
                if ((_DUAL_CHANNEL_IN_VB == null))
                {
                    _DUAL_CHANNEL_IN_VB = CreateQuery<DUAL_CHANNEL_IN_VB>("[DUAL_CHANNEL_IN_VB]", new ObjectParameter[0]);
                }
                return _DUAL_CHANNEL_IN_VB;
            }
        }

        private ObjectQuery<ENG_UNIT_TYPE> _ENG_UNIT_TYPE;
        /// <summary>
        /// ENG_UNIT_TYPE requires one SITE_DATABASE (FK_EU_SITE_DB115) and may refer to one
        /// REF_UNIT_TYPE (EU_RU116). It is an optional parent of SENSOR, SCHEDULE_ENTRY,
        /// SP_FFT_DATA and SP_TIME_DATA, and, through two relationships, of DATA_THINNING_REGIONS.
        /// </summary>
        public ObjectQuery<ENG_UNIT_TYPE> ENG_UNIT_TYPE
        {
            get
            {
                if ((_ENG_UNIT_TYPE == null))
                {
                    _ENG_UNIT_TYPE = CreateQuery<ENG_UNIT_TYPE>("[ENG_UNIT_TYPE]", new ObjectParameter[0]);
                }
                return _ENG_UNIT_TYPE;
            }
        }

        private ObjectQuery<EVENT_LOG> _EVENT_LOG;
        /// <summary>
        /// No relationship attribute names EVENT_LOG, so its rows carry no navigation ends.
        /// </summary>
        public ObjectQuery<EVENT_LOG> EVENT_LOG
        {
            get
            {
                if ((_EVENT_LOG == null))
                {
                    _EVENT_LOG = CreateQuery<EVENT_LOG>("[EVENT_LOG]", new ObjectParameter[0]);
                }
                return _EVENT_LOG;
            }
        }

        private ObjectQuery<FAULT_FREQ> _FAULT_FREQ;
        /// <summary>
        /// FAULT_FREQ is an optional child of POINT through POINT120; one point can list many of
        /// these rows.
        /// </summary>
        public ObjectQuery<FAULT_FREQ> FAULT_FREQ
        {
            get
            {
                if ((_FAULT_FREQ == null))
                {
                    _FAULT_FREQ = CreateQuery<FAULT_FREQ>("[FAULT_FREQ]", new ObjectParameter[0]);
                }
                return _FAULT_FREQ;
            }
        }

        private ObjectQuery<FFT_SIZE_IN_VB> _FFT_SIZE_IN_VB;
        /// <summary>
        /// FFT_SIZE_IN_VB is a required child of VB through fft_size_parent122.
        /// </summary>
        public ObjectQuery<FFT_SIZE_IN_VB> FFT_SIZE_IN_VB
        {
            get
            {
                if ((_FFT_SIZE_IN_VB == null))
                {
                    _FFT_SIZE_IN_VB = CreateQuery<FFT_SIZE_IN_VB>("[FFT_SIZE_IN_VB]", new ObjectParameter[0]);
                }
                return _FFT_SIZE_IN_VB;
            }
        }

        private ObjectQuery<FFT_SIZE_MAXIMA_IN_VB> _FFT_SIZE_MAXIMA_IN_VB;
        /// <summary>
        /// Unlike FFT_SIZE_IN_VB, FFT_SIZE_MAXIMA_IN_VB has no relationship attribute and no
        /// required parent.
        /// </summary>
        public ObjectQuery<FFT_SIZE_MAXIMA_IN_VB> FFT_SIZE_MAXIMA_IN_VB
        {
            get
            {
                if ((_FFT_SIZE_MAXIMA_IN_VB == null))
                {
                    _FFT_SIZE_MAXIMA_IN_VB = CreateQuery<FFT_SIZE_MAXIMA_IN_VB>("[FFT_SIZE_MAXIMA_IN_VB]", new ObjectParameter[0]);
                }
                return _FFT_SIZE_MAXIMA_IN_VB;
            }
        }

        private ObjectQuery<FILE_DATA> _FILE_DATA;
        /// <summary>
        /// FILE_DATA is the required parent of FILE_LIST rows through FK_FL302: one FILE_DATA row,
        /// many FILE_LIST entries.
        /// </summary>
        public ObjectQuery<FILE_DATA> FILE_DATA
        {
            get
            {
                if ((_FILE_DATA == null))
                {
                    _FILE_DATA = CreateQuery<FILE_DATA>("[FILE_DATA]", new ObjectParameter[0]);
                }
                return _FILE_DATA;
            }
        }

        private ObjectQuery<FILE_LIST> _FILE_LIST;
        /// <summary>
        /// Each FILE_LIST row needs exactly one FILE_DATA; that is its only declared relationship.
        /// </summary>
        public ObjectQuery<FILE_LIST> FILE_LIST
        {
            get
            {
                if ((_FILE_LIST == null))
                {
                    _FILE_LIST = CreateQuery<FILE_LIST>("[FILE_LIST]", new ObjectParameter[0]);
                }
                return _FILE_LIST;
            }
        }

        private ObjectQuery<FMAX_IN_VB> _FMAX_IN_VB;
        /// <summary>
        /// FMAX_IN_VB is a required child of VB through fmax_parent124.
        /// </summary>
        public ObjectQuery<FMAX_IN_VB> FMAX_IN_VB
        {
            get
            {
                if ((_FMAX_IN_VB == null))
                {
                    _FMAX_IN_VB = CreateQuery<FMAX_IN_VB>("[FMAX_IN_VB]", new ObjectParameter[0]);
                }
                return _FMAX_IN_VB;
            }
        }

        private ObjectQuery<GEARBOX> _GEARBOX;
        /// <summary>
        /// GEARBOX requires one SITE_DATABASE (GB_SDB126) and is an optional parent of DIAG_UNIT
        /// (du_gb92).
        /// </summary>
        public ObjectQuery<GEARBOX> GEARBOX
        {
            get
            {
                if ((_GEARBOX == null))
                {
                    _GEARBOX = CreateQuery<GEARBOX>("[GEARBOX]", new ObjectParameter[0]);
                }
                return _GEARBOX;
            }
        }

        private ObjectQuery<GEAR_ON_POINT> _GEAR_ON_POINT;
        /// <summary>
        /// GEAR_ON_POINT is a required child of POINT through gear_on_point_point_parent129. Unlike
        /// REB_ON_POINT, it has no link to a component set.
        /// </summary>
        public ObjectQuery<GEAR_ON_POINT> GEAR_ON_POINT
        {
            get
            {
                if ((_GEAR_ON_POINT == null))
                {
                    _GEAR_ON_POINT = CreateQuery<GEAR_ON_POINT>("[GEAR_ON_POINT]", new ObjectParameter[0]);
                }
                return _GEAR_ON_POINT;
            }
        }

        private ObjectQuery<GLOBAL_INFO> _GLOBAL_INFO;
        /// <summary>
        /// No relationship attribute names GLOBAL_INFO, so it stands alone in this model.
        /// </summary>
        public ObjectQuery<GLOBAL_INFO> GLOBAL_INFO
        {
            get
            {
                if ((_GLOBAL_INFO == null))
                {
                    _GLOBAL_INFO = CreateQuery<GLOBAL_INFO>("[GLOBAL_INFO]", new ObjectParameter[0]);
                }
                return _GLOBAL_INFO;
            }
        }

        private ObjectQuery<INDUCTION_MOTOR> _INDUCTION_MOTOR;
        /// <summary>
        /// INDUCTION_MOTOR requires one SITE_DATABASE (INDMOT_SDB131) and is an optional parent of
        /// DIAG_UNIT (du_im93).
        /// </summary>
        public ObjectQuery<INDUCTION_MOTOR> INDUCTION_MOTOR
        {
            get
            {
                if ((_INDUCTION_MOTOR == null))
                {
                    _INDUCTION_MOTOR = CreateQuery<INDUCTION_MOTOR>("[INDUCTION_MOTOR]", new ObjectParameter[0]);
                }
                return _INDUCTION_MOTOR;
            }
        }

        private ObjectQuery<MACHINE> _MACHINE;
        /// <summary>
        /// MACHINE requires one VBPROFILE (FK_MAC_VBP135) and may refer to two MASTER_ENTITY_IMAGES
        /// rows through separate relationships (FK_MACHINEICON_IMAGE137, FK_MACHINEIMAGE_IMAGE136).
        /// It owns POINT and MACHINE_REM rows, has at most one MACHINE_CHECKED, and takes part in
        /// the many-to-many MACHINE_IN_FAMILY relationship with MACHINE_FAMILY.
        /// </summary>
        public ObjectQuery<MACHINE> MACHINE
        {
            get
            {
                if ((_MACHINE == null))
                {
                    _MACHINE = CreateQuery<MACHINE>("[MACHINE]", new ObjectParameter[0]);
                }
                return _MACHINE;
            }
        }

        private ObjectQuery<MACHINE_CHECKED> _MACHINE_CHECKED;
        /// <summary>
        /// MACHINE139 is One to zero-or-one: a MACHINE has at most one MACHINE_CHECKED, and each
        /// MACHINE_CHECKED requires its MACHINE.
        /// </summary>
        public ObjectQuery<MACHINE_CHECKED> MACHINE_CHECKED
        {
            get
            {
                if ((_MACHINE_CHECKED == null))
                {
                    _MACHINE_CHECKED = CreateQuery<MACHINE_CHECKED>("[MACHINE_CHECKED]", new ObjectParameter[0]);
                }
                return _MACHINE_CHECKED;
            }
        }

        private ObjectQuery<MACHINE_FAMILY> _MACHINE_FAMILY;
        /// <summary>
        /// MACHINE_FAMILY links to MACHINE many-to-many through MACHINE_IN_FAMILY. No entity set
        /// exists for that link, so membership changes by adding or removing objects in the
        /// relationship collection, not through an AddTo method.
        /// </summary>
        public ObjectQuery<MACHINE_FAMILY> MACHINE_FAMILY
        {
            get
            {
                if ((_MACHINE_FAMILY == null))
                {
                    _MACHINE_FAMILY = CreateQuery<MACHINE_FAMILY>("[MACHINE_FAMILY]", new ObjectParameter[0]);
                }
                return _MACHINE_FAMILY;
            }
        }

        private ObjectQuery<MACHINE_IN_VB> _MACHINE_IN_VB;
        /// <summary>
        /// No relationship attribute names MACHINE_IN_VB, so it has no navigation to MACHINE
        /// despite sharing part of the name.
        /// </summary>
        public ObjectQuery<MACHINE_IN_VB> MACHINE_IN_VB
        {
            get
            {
                if ((_MACHINE_IN_VB == null))
                {
                    _MACHINE_IN_VB = CreateQuery<MACHINE_IN_VB>("[MACHINE_IN_VB]", new ObjectParameter[0]);
                }
                return _MACHINE_IN_VB;
            }
        }

        private ObjectQuery<MACHINE_REM> _MACHINE_REM;
        /// <summary>
        /// MACHINE_REM is a required child of MACHINE through FK_MR_MAC147.
        /// </summary>
        public ObjectQuery<MACHINE_REM> MACHINE_REM
        {
            get
            {
                if ((_MACHINE_REM == null))
                {
                    _MACHINE_REM = CreateQuery<MACHINE_REM>("[MACHINE_REM]", new ObjectParameter[0]);
                }
                return _MACHINE_REM;
            }
        }

        private ObjectQuery<MASTER_ENTITY> _MASTER_ENTITY;
        /// <summary>
        /// MASTER_ENTITY itself has no relationship attribute; only MASTER_ENTITY_IMAGES is linked
        /// to other sets.
        /// </summary>
        public ObjectQuery<MASTER_ENTITY> MASTER_ENTITY
        {
            get
            {
                if ((_MASTER_ENTITY == null))
                {
                    _MASTER_ENTITY = CreateQuery<MASTER_ENTITY>("[MASTER_ENTITY]", new ObjectParameter[0]);
                }
                return _MASTER_ENTITY;
            }
        }

        private ObjectQuery<MASTER_ENTITY_IMAGES> _MASTER_ENTITY_IMAGES;
        /// <summary>
        /// MASTER_ENTITY_IMAGES is the optional target of paired icon and image relationships from
        /// MACHINE, MEAS_LOCATION, POINT, SITE and VBPROFILE, ten relationships in all. One image
        /// row may be shared by many owners.
        /// </summary>
        public ObjectQuery<MASTER_ENTITY_IMAGES> MASTER_ENTITY_IMAGES
        {
            get
            {
                if ((_MASTER_ENTITY_IMAGES == null))
                {
                    _MASTER_ENTITY_IMAGES = CreateQuery<MASTER_ENTITY_IMAGES>("[MASTER_ENTITY_IMAGES]", new ObjectParameter[0]);
                }
                return _MASTER_ENTITY_IMAGES;
            }
        }

        private ObjectQuery<MASTER_ENTITY_LOG> _MASTER_ENTITY_LOG;
        /// <summary>
        /// No relationship attribute names MASTER_ENTITY_LOG, so reading it brings back no related
        /// rows.
        /// </summary>
        public ObjectQuery<MASTER_ENTITY_LOG> MASTER_ENTITY_LOG
        {
            get
            {
                if ((_MASTER_ENTITY_LOG == null))
                {
                    _MASTER_ENTITY_LOG = CreateQuery<MASTER_ENTITY_LOG>("[MASTER_ENTITY_LOG]", new ObjectParameter[0]);
                }
                return _MASTER_ENTITY_LOG;
            }
        }

        private ObjectQuery<MEAS_EVENT> _MEAS_EVENT;
        /// <summary>
        /// MEAS_EVENT requires one MEAS_LOCATION (IFFAIL_FK_ME_SE153). It is the required parent of
        /// MEAS_EVENT_REM, SP_FFT_DATA, SP_NOTE and SP_TIME_DATA, the optional parent of
        /// BALANCE_PHASE_READING, and has at most one MEAS_EVENT_CHECKED (MEAS_EVENT155).
        /// </summary>
        public ObjectQuery<MEAS_EVENT> MEAS_EVENT
        {
            get
            {
                if ((_MEAS_EVENT == null))
                {
                    _MEAS_EVENT = CreateQuery<MEAS_EVENT>("[MEAS_EVENT]", new ObjectParameter[0]);
                }
                return _MEAS_EVENT;
            }
        }

        private ObjectQuery<MEAS_EVENT_CHECKED> _MEAS_EVENT_CHECKED;
        /// <summary>
        /// MEAS_EVENT_CHECKED requires its MEAS_EVENT through MEAS_EVENT155, and an event can have
        /// at most one.
        /// </summary>
        public ObjectQuery<MEAS_EVENT_CHECKED> MEAS_EVENT_CHECKED
        {
            get
            {
                if ((_MEAS_EVENT_CHECKED == null))
                {
                    _MEAS_EVENT_CHECKED = CreateQuery<MEAS_EVENT_CHECKED>("[MEAS_EVENT_CHECKED]", new ObjectParameter[0]);
                }
                return _MEAS_EVENT_CHECKED;
            }
        }

        private ObjectQuery<MEAS_EVENT_REM> _MEAS_EVENT_REM;
        /// <summary>
        /// MEAS_EVENT_REM is a required child of MEAS_EVENT through FK_MER_ME158.
        /// </summary>
        public ObjectQuery<MEAS_EVENT_REM> MEAS_EVENT_REM
        {
            get
            {
                if ((_MEAS_EVENT_REM == null))
                {
                    _MEAS_EVENT_REM = CreateQuery<MEAS_EVENT_REM>("[MEAS_EVENT_REM]", new ObjectParameter[0]);
                }
                return _MEAS_EVENT_REM;
            }
        }

        private ObjectQuery<MEAS_LOCATION> _MEAS_LOCATION;
        /// <summary>
        /// MEAS_LOCATION has no required parent: its POINT (ML_PARENT163), ONLINE_CHANNEL,
        /// TR_AXIS_DIR_TYPE and VB ends, and its icon and image, are all optional. It is the
        /// required parent of MEAS_EVENT, MLOC_ALARM_ENV, SCHEDULE_ENTRY and MEAS_LOCATION_REM, and
        /// has at most one MEAS_LOCATION_CHECKED.
        /// </summary>
        public ObjectQuery<MEAS_LOCATION> MEAS_LOCATION
        {
            get
            {
                if ((_MEAS_LOCATION == null))
                {
                    _MEAS_LOCATION = CreateQuery<MEAS_LOCATION>("[MEAS_LOCATION]", new ObjectParameter[0]);
                }
                return _MEAS_LOCATION;
            }
        }

        private ObjectQuery<MEAS_LOCATION_CHECKED> _MEAS_LOCATION_CHECKED;
        /// <summary>
        /// MEAS_LOCATION_CHECKED requires its MEAS_LOCATION through MEAS_LOCATION169, and a
        /// location can have at most one.
        /// </summary>
        public ObjectQuery<MEAS_LOCATION_CHECKED> MEAS_LOCATION_CHECKED
        {
            get
            {
                if ((_MEAS_LOCATION_CHECKED == null))
                {
                    _MEAS_LOCATION_CHECKED = CreateQuery<MEAS_LOCATION_CHECKED>("[MEAS_LOCATION_CHECKED]", new ObjectParameter[0]);
                }
                return _MEAS_LOCATION_CHECKED;
            }
        }

        private ObjectQuery<MEAS_LOCATION_REM> _MEAS_LOCATION_REM;
        /// <summary>
        /// MEAS_LOCATION_REM is a required child of MEAS_LOCATION through MLR_PARENT171.
        /// </summary>
        public ObjectQuery<MEAS_LOCATION_REM> MEAS_LOCATION_REM
        {
            get
            {
                if ((_MEAS_LOCATION_REM == null))
                {
                    _MEAS_LOCATION_REM = CreateQuery<MEAS_LOCATION_REM>("[MEAS_LOCATION_REM]", new ObjectParameter[0]);
                }
                return _MEAS_LOCATION_REM;
            }
        }

        private ObjectQuery<MEAS_LOC_TYPE> _MEAS_LOC_TYPE;
        /// <summary>
        /// MEAS_LOC_TYPE requires one SITE_DATABASE through FK_MLT_SITE_DB173, and no relationship
        /// uses it as a parent.
        /// </summary>
        public ObjectQuery<MEAS_LOC_TYPE> MEAS_LOC_TYPE
        {
            get
            {
                if ((_MEAS_LOC_TYPE == null))
                {
                    _MEAS_LOC_TYPE = CreateQuery<MEAS_LOC_TYPE>("[MEAS_LOC_TYPE]", new ObjectParameter[0]);
                }
                return _MEAS_LOC_TYPE;
            }
        }

        private ObjectQuery<MLOC_ALARM_ENV> _MLOC_ALARM_ENV;
        /// <summary>
        /// MLOC_ALARM_ENV requires one MEAS_LOCATION (IFFAIL_PARENT_SE176) and may refer to zero or
        /// one ALARM_GEN, ALARM_TYPE and REF_UNIT_TYPE (ALARM_GEN175, ALARM_TYPE177, ENV_RU178).
        /// </summary>
        public ObjectQuery<MLOC_ALARM_ENV> MLOC_ALARM_ENV
        {
            get
            {
                if ((_MLOC_ALARM_ENV == null))
                {
                    _MLOC_ALARM_ENV = CreateQuery<MLOC_ALARM_ENV>("[MLOC_ALARM_ENV]", new ObjectParameter[0]);
                }
                return _MLOC_ALARM_ENV;
            }
        }

        private ObjectQuery<MLOC_ALARM_ENV_CHECKED> _MLOC_ALARM_ENV_CHECKED;
        /// <summary>
        /// Unlike the other _CHECKED sets, MLOC_ALARM_ENV_CHECKED is named by no relationship
        /// attribute, so it has no navigation back to MLOC_ALARM_ENV.
        /// </summary>
        public ObjectQuery<MLOC_ALARM_ENV_CHECKED> MLOC_ALARM_ENV_CHECKED
        {
            get
            {
                if ((_MLOC_ALARM_ENV_CHECKED == null))
                {
                    _MLOC_ALARM_ENV_CHECKED = CreateQuery<MLOC_ALARM_ENV_CHECKED>("[MLOC_ALARM_ENV_CHECKED]", new ObjectParameter[0]);
                }
                return _MLOC_ALARM_ENV_CHECKED;
            }
        }

        private ObjectQuery<MLOC_ALARM_ENV_OUTLIER> _MLOC_ALARM_ENV_OUTLIER;
        /// <summary>
        /// MLOC_ALARM_ENV_OUTLIER has no relationship attribute, whereas ALARM_BAND_OUTLIER
        /// requires an ALARM_BAND.
        /// </summary>
        public ObjectQuery<MLOC_ALARM_ENV_OUTLIER> MLOC_ALARM_ENV_OUTLIER
        {
            get
            {
                if ((_MLOC_ALARM_ENV_OUTLIER == null))
                {
                    _MLOC_ALARM_ENV_OUTLIER = CreateQuery<MLOC_ALARM_ENV_OUTLIER>("[MLOC_ALARM_ENV_OUTLIER]", new ObjectParameter[0]);
                }
                return _MLOC_ALARM_ENV_OUTLIER;
            }
        }

        private ObjectQuery<MLOC_SPA_ALRM_RG> _MLOC_SPA_ALRM_RG;
        /// <summary>
        /// MLOC_SPA_ALRM_RG requires one ALARM_TYPE (AlarmType187) and may refer to one ALARM_BAND
        /// (FK_AB188).
        /// </summary>
        public ObjectQuery<MLOC_SPA_ALRM_RG> MLOC_SPA_ALRM_RG
        {
            get
            {
                if ((_MLOC_SPA_ALRM_RG == null))
                {
                    _MLOC_SPA_ALRM_RG = CreateQuery<MLOC_SPA_ALRM_RG>("[MLOC_SPA_ALRM_RG]", new ObjectParameter[0]);
                }
                return _MLOC_SPA_ALRM_RG;
            }
        }

        private ObjectQuery<MODBUS_VB> _MODBUS_VB;
        /// <summary>
        /// MODBUS_VB is an optional child of SENSOR through FK_SENSOR257.
        /// </summary>
        public ObjectQuery<MODBUS_VB> MODBUS_VB
        {
            get
            {
                if ((_MODBUS_VB == null))
                {
                    _MODBUS_VB = CreateQuery<MODBUS_VB>("[MODBUS_VB]", new ObjectParameter[0]);
                }
                return _MODBUS_VB;
            }
        }

        private ObjectQuery<NOTE_IN_VB> _NOTE_IN_VB;
        /// <summary>
        /// No relationship attribute names NOTE_IN_VB, so its rows come back with no related ends.
        /// </summary>
        public ObjectQuery<NOTE_IN_VB> NOTE_IN_VB
        {
            get
            {
                if ((_NOTE_IN_VB == null))
                {
                    _NOTE_IN_VB = CreateQuery<NOTE_IN_VB>("[NOTE_IN_VB]", new ObjectParameter[0]);
                }
                return _NOTE_IN_VB;
            }
        }

        private ObjectQuery<NOTE_REF_IN_VB> _NOTE_REF_IN_VB;
        /// <summary>
        /// NOTE_REF_IN_VB is likewise absent from every relationship attribute, and this model does
        /// not link it to NOTE_IN_VB.
        /// </summary>
        public ObjectQuery<NOTE_REF_IN_VB> NOTE_REF_IN_VB
        {
            get
            {
                if ((_NOTE_REF_IN_VB == null))
                {
                    _NOTE_REF_IN_VB = CreateQuery<NOTE_REF_IN_VB>("[NOTE_REF_IN_VB]", new ObjectParameter[0]);
                }
                return _NOTE_REF_IN_VB;
            }
        }

        private ObjectQuery<NUM_DATA> _NUM_DATA;
        /// <summary>
        /// NUM_DATA requires one SCHEDULE_ENTRY (FK_ND_SCHED193) and has at most one
        /// NUM_DATA_CHECKED (PARENT_NUM_DATA200).
        /// </summary>
        public ObjectQuery<NUM_DATA> NUM_DATA
        {
            get
            {
                if ((_NUM_DATA == null))
                {
                    _NUM_DATA = CreateQuery<NUM_DATA>("[NUM_DATA]", new ObjectParameter[0]);
                }
                return _NUM_DATA;
            }
        }

        private ObjectQuery<NUM_DATA_ALARM> _NUM_DATA_ALARM;
        /// <summary>
        /// NUM_DATA_ALARM may refer to one ALARM_GEN, ALARM_TYPE and SCHEDULE_ENTRY (ALARM_GEN196,
        /// ALARM_TYPE197, PARENT_SCHEDULE_ENTRY195), all optional. No relationship ties it to
        /// NUM_DATA.
        /// </summary>
        public ObjectQuery<NUM_DATA_ALARM> NUM_DATA_ALARM
        {
            get
            {
                if ((_NUM_DATA_ALARM == null))
                {
                    _NUM_DATA_ALARM = CreateQuery<NUM_DATA_ALARM>("[NUM_DATA_ALARM]", new ObjectParameter[0]);
                }
                return _NUM_DATA_ALARM;
            }
        }

        private ObjectQuery<NUM_DATA_CHECKED> _NUM_DATA_CHECKED;
        /// <summary>
        /// NUM_DATA_CHECKED requires its NUM_DATA through PARENT_NUM_DATA200, and each NUM_DATA row
        /// has at most one.
        /// </summary>
        public ObjectQuery<NUM_DATA_CHECKED> NUM_DATA_CHECKED
        {
            get
            {
                if ((_NUM_DATA_CHECKED == null))
                {
                    _NUM_DATA_CHECKED = CreateQuery<NUM_DATA_CHECKED>("[NUM_DATA_CHECKED]", new ObjectParameter[0]);
                }
                return _NUM_DATA_CHECKED;
            }
        }

        private ObjectQuery<ONBOARD_COLLECTION_CRITERIA> _ONBOARD_COLLECTION_CRITERIA;
        /// <summary>
        /// ONBOARD_COLLECTION_CRITERIA is an optional parent of SCHEDULE_ENTRY through
        /// ONBOARD_COLLECTION_CRITERIA253.
        /// </summary>
        public ObjectQuery<ONBOARD_COLLECTION_CRITERIA> ONBOARD_COLLECTION_CRITERIA
        {
            get
            {
                if ((_ONBOARD_COLLECTION_CRITERIA == null))
                {
                    _ONBOARD_COLLECTION_CRITERIA = CreateQuery<ONBOARD_COLLECTION_CRITERIA>("[ONBOARD_COLLECTION_CRITERIA]", new ObjectParameter[0]);
                }
                return _ONBOARD_COLLECTION_CRITERIA;
            }
        }

        private ObjectQuery<ONLINE_CHANNEL> _ONLINE_CHANNEL;
        /// <summary>
        /// ONLINE_CHANNEL may refer to one SENSOR (FK_SENSOR206) and one VB (FK_VB205), both
        /// optional, and is itself an optional parent of MEAS_LOCATION (FK_ONLINE_CHANNEL164).
        /// </summary>
        public ObjectQuery<ONLINE_CHANNEL> ONLINE_CHANNEL
        {
            get
            {
                if ((_ONLINE_CHANNEL == null))
                {
                    _ONLINE_CHANNEL = CreateQuery<ONLINE_CHANNEL>("[ONLINE_CHANNEL]", new ObjectParameter[0]);
                }
                return _ONLINE_CHANNEL;
            }
        }

        private ObjectQuery<ONLINE_LOG> _ONLINE_LOG;
        /// <summary>
        /// No relationship attribute names ONLINE_LOG, so it is read as a flat set.
        /// </summary>
        public ObjectQuery<ONLINE_LOG> ONLINE_LOG
        {
            get
            {
                if ((_ONLINE_LOG == null))
                {
                    _ONLINE_LOG = CreateQuery<ONLINE_LOG>("[ONLINE_LOG]", new ObjectParameter[0]);
                }
                return _ONLINE_LOG;
            }
        }

        private ObjectQuery<ONLINE_MEAS_DUE> _ONLINE_MEAS_DUE;
        /// <summary>
        /// ONLINE_MEAS_DUE appears in no relationship attribute, so its rows are not tied to
        /// SCHEDULE_ENTRY or MEAS_LOCATION here.
        /// </summary>
        public ObjectQuery<ONLINE_MEAS_DUE> ONLINE_MEAS_DUE
        {
            get
            {
                if ((_ONLINE_MEAS_DUE == null))
                {
                    _ONLINE_MEAS_DUE = CreateQuery<ONLINE_MEAS_DUE>("[ONLINE_MEAS_DUE]", new ObjectParameter[0]);
                }
                return _ONLINE_MEAS_DUE;
            }
        }

        private ObjectQuery<ONLINE_RELAY> _ONLINE_RELAY;
        /// <summary>
        /// ONLINE_RELAY is an optional child of VB through FK_VB208.
        /// </summary>
        public ObjectQuery<ONLINE_RELAY> ONLINE_RELAY
        {
            get
            {
                if ((_ONLINE_RELAY == null))
                {
                    _ONLINE_RELAY = CreateQuery<ONLINE_RELAY>("[ONLINE_RELAY]", new ObjectParameter[0]);
                }
                return _ONLINE_RELAY;
            }
        }

        private ObjectQuery<ONLINE_TACH> _ONLINE_TACH;
        /// <summary>
        /// ONLINE_TACH is an optional child of VB through FK_VB210, a relationship separate from
        /// the relay and channel ones.
        /// </summary>
        public ObjectQuery<ONLINE_TACH> ONLINE_TACH
        {
            get
            {
                if ((_ONLINE_TACH == null))
                {
                    _ONLINE_TACH = CreateQuery<ONLINE_TACH>("[ONLINE_TACH]", new ObjectParameter[0]);
                }
                return _ONLINE_TACH;
            }
        }

        private ObjectQuery<PARAMSET> _PARAMSET;
        /// <summary>
        /// PARAMSET is an optional parent of SCHEDULE_ENTRY through PARAMSET250.
        /// </summary>
        public ObjectQuery<PARAMSET> PARAMSET
        {
            get
            {
                if ((_PARAMSET == null))
                {
                    _PARAMSET = CreateQuery<PARAMSET>("[PARAMSET]", new ObjectParameter[0]);
                }
                return _PARAMSET;
            }
        }

        private ObjectQuery<PARAMSET_IN_VB> _PARAMSET_IN_VB;
        /// <summary>
        /// PARAMSET_IN_VB has no relationship attribute and no link to PARAMSET in this model.
        /// </summary>
        public ObjectQuery<PARAMSET_IN_VB> PARAMSET_IN_VB
        {
            get
            {
                if ((_PARAMSET_IN_VB == null))
                {
                    _PARAMSET_IN_VB = CreateQuery<PARAMSET_IN_VB>("[PARAMSET_IN_VB]", new ObjectParameter[0]);
                }
                return _PARAMSET_IN_VB;
            }
        }

        private ObjectQuery<POINT> _POINT;
        /// <summary>
        /// POINT requires one MACHINE (FK_POINT_MAC217) and has optional icon and image ends. It is
        /// the required parent of POINT_REM, REB_ON_POINT, GEAR_ON_POINT and DIAG_UNIT, the
        /// optional parent of MEAS_LOCATION and FAULT_FREQ, and has at most one POINT_CHECKED.
        /// </summary>
        public ObjectQuery<POINT> POINT
        {
            get
            {
                if ((_POINT == null))
                {
                    _POINT = CreateQuery<POINT>("[POINT]", new ObjectParameter[0]);
                }
                return _POINT;
            }
        }

        private ObjectQuery<POINTID_IN_VB> _POINTID_IN_VB;
        /// <summary>
        /// No relationship attribute names POINTID_IN_VB, so it carries no navigation to POINT.
        /// </summary>
        public ObjectQuery<POINTID_IN_VB> POINTID_IN_VB
        {
            get
            {
                if ((_POINTID_IN_VB == null))
                {
                    _POINTID_IN_VB = CreateQuery<POINTID_IN_VB>("[POINTID_IN_VB]", new ObjectParameter[0]);
                }
                return _POINTID_IN_VB;
            }
        }

        private ObjectQuery<POINT_CHECKED> _POINT_CHECKED;
        /// <summary>
        /// POINT_CHECKED requires its POINT through POINT222, and a point has at most one.
        /// </summary>
        public ObjectQuery<POINT_CHECKED> POINT_CHECKED
        {
            get
            {
                if ((_POINT_CHECKED == null))
                {
                    _POINT_CHECKED = CreateQuery<POINT_CHECKED>("[POINT_CHECKED]", new ObjectParameter[0]);
                }
                return _POINT_CHECKED;
            }
        }

        private ObjectQuery<POINT_IN_VB> _POINT_IN_VB;
        /// <summary>
        /// POINT_IN_VB takes part in no relationship attribute, so it is read with no related ends.
        /// </summary>
        public ObjectQuery<POINT_IN_VB> POINT_IN_VB
        {
            get
            {
                if ((_POINT_IN_VB == null))
                {
                    _POINT_IN_VB = CreateQuery<POINT_IN_VB>("[POINT_IN_VB]", new ObjectParameter[0]);
                }
                return _POINT_IN_VB;
            }
        }

        private ObjectQuery<POINT_REM> _POINT_REM;
        /// <summary>
        /// POINT_REM is a required child of POINT through FK_PR_POINT226.
        /// </summary>
        public ObjectQuery<POINT_REM> POINT_REM
        {
            get
            {
                if ((_POINT_REM == null))
                {
                    _POINT_REM = CreateQuery<POINT_REM>("[POINT_REM]", new ObjectParameter[0]);
                }
                return _POINT_REM;
            }
        }

        private ObjectQuery<POST_SCALING_TYPE> _POST_SCALING_TYPE;
        /// <summary>
        /// POST_SCALING_TYPE requires one SITE_DATABASE through FK_PST_SITE_DB228.
        /// </summary>
        public ObjectQuery<POST_SCALING_TYPE> POST_SCALING_TYPE
        {
            get
            {
                if ((_POST_SCALING_TYPE == null))
                {
                    _POST_SCALING_TYPE = CreateQuery<POST_SCALING_TYPE>("[POST_SCALING_TYPE]", new ObjectParameter[0]);
                }
                return _POST_SCALING_TYPE;
            }
        }

        private ObjectQuery<REB_IC> _REB_IC;
        /// <summary>
        /// No relationship attribute names REB_IC, so it has no link to ROLLING_ELEMENT_BEARING
        /// here.
        /// </summary>
        public ObjectQuery<REB_IC> REB_IC
        {
            get
            {
                if ((_REB_IC == null))
                {
                    _REB_IC = CreateQuery<REB_IC>("[REB_IC]", new ObjectParameter[0]);
                }
                return _REB_IC;
            }
        }

        private ObjectQuery<REB_ON_POINT> _REB_ON_POINT;
        /// <summary>
        /// REB_ON_POINT requires one POINT (REBOP_PARENT233) and may refer to one
        /// ROLLING_ELEMENT_BEARING (REBOP_REB234). It is the required parent of REB_ON_POINT_REM.
        /// </summary>
        public ObjectQuery<REB_ON_POINT> REB_ON_POINT
        {
            get
            {
                if ((_REB_ON_POINT == null))
                {
                    _REB_ON_POINT = CreateQuery<REB_ON_POINT>("[REB_ON_POINT]", new ObjectParameter[0]);
                }
                return _REB_ON_POINT;
            }
        }

        private ObjectQuery<REB_ON_POINT_REM> _REB_ON_POINT_REM;
        /// <summary>
        /// REB_ON_POINT_REM is a required child of REB_ON_POINT through FK_ROPR_ROP237.
        /// </summary>
        public ObjectQuery<REB_ON_POINT_REM> REB_ON_POINT_REM
        {
            get
            {
                if ((_REB_ON_POINT_REM == null))
                {
                    _REB_ON_POINT_REM = CreateQuery<REB_ON_POINT_REM>("[REB_ON_POINT_REM]", new ObjectParameter[0]);
                }
                return _REB_ON_POINT_REM;
            }
        }

        private ObjectQuery<REF_UNIT_FOR_MEAS> _REF_UNIT_FOR_MEAS;
        /// <summary>
        /// Unlike REF_UNIT_TYPE, REF_UNIT_FOR_MEAS is named by no relationship attribute.
        /// </summary>
        public ObjectQuery<REF_UNIT_FOR_MEAS> REF_UNIT_FOR_MEAS
        {
            get
            {
                if ((_REF_UNIT_FOR_MEAS == null))
                {
                    _REF_UNIT_FOR_MEAS = CreateQuery<REF_UNIT_FOR_MEAS>("[REF_UNIT_FOR_MEAS]", new ObjectParameter[0]);
                }
                return _REF_UNIT_FOR_MEAS;
            }
        }

        private ObjectQuery<REF_UNIT_TYPE> _REF_UNIT_TYPE;
        /// <summary>
        /// REF_UNIT_TYPE is an optional parent of ENG_UNIT_TYPE (EU_RU116), MLOC_ALARM_ENV
        /// (ENV_RU178) and BALANCE_RECORD (FK_RU_BREC43), and has no parent of its own.
        /// </summary>
        public ObjectQuery<REF_UNIT_TYPE> REF_UNIT_TYPE
        {
            get
            {
                if ((_REF_UNIT_TYPE == null))
                {
                    _REF_UNIT_TYPE = CreateQuery<REF_UNIT_TYPE>("[REF_UNIT_TYPE]", new ObjectParameter[0]);
                }
                return _REF_UNIT_TYPE;
            }
        }

        private ObjectQuery<ROLLING_ELEMENT_BEARING> _ROLLING_ELEMENT_BEARING;
        /// <summary>
        /// ROLLING_ELEMENT_BEARING is an optional parent of REB_ON_POINT (REBOP_REB234) and,
        /// through two independent relationships (du_reb190, du_reb291), of DIAG_UNIT.
        /// </summary>
        public ObjectQuery<ROLLING_ELEMENT_BEARING> ROLLING_ELEMENT_BEARING
        {
            get
            {
                if ((_ROLLING_ELEMENT_BEARING == null))
                {
                    _ROLLING_ELEMENT_BEARING = CreateQuery<ROLLING_ELEMENT_BEARING>("[ROLLING_ELEMENT_BEARING]", new ObjectParameter[0]);
                }
                return _ROLLING_ELEMENT_BEARING;
            }
        }

        private ObjectQuery<ROUTE> _ROUTE;
        /// <summary>
        /// No relationship attribute names ROUTE, so it stands alone in this model.
        /// </summary>
        public ObjectQuery<ROUTE> ROUTE
        {
            get
            {
                if ((_ROUTE == null))
                {
                    _ROUTE = CreateQuery<ROUTE>("[ROUTE]", new ObjectParameter[0]);
                }
                return _ROUTE;
            }
        }

        private ObjectQuery<ROUTE_ENTRY> _ROUTE_ENTRY;
        /// <summary>
        /// ROUTE_ENTRY also has no relationship attribute; no navigation connects it to ROUTE, so
        /// the caller matches the two.
        /// </summary>
        public ObjectQuery<ROUTE_ENTRY> ROUTE_ENTRY
        {
            get
            {
                if ((_ROUTE_ENTRY == null))
                {
                    _ROUTE_ENTRY = CreateQuery<ROUTE_ENTRY>("[ROUTE_ENTRY]", new ObjectParameter[0]);
                }
                return _ROUTE_ENTRY;
            }
        }

        private ObjectQuery<S1_VARIABLE> _S1_VARIABLE;
        /// <summary>
        /// No relationship attribute names S1_VARIABLE, so it is read as a flat set.
        /// </summary>
        public ObjectQuery<S1_VARIABLE> S1_VARIABLE
        {
            get
            {
                if ((_S1_VARIABLE == null))
                {
                    _S1_VARIABLE = CreateQuery<S1_VARIABLE>("[S1_VARIABLE]", new ObjectParameter[0]);
                }
                return _S1_VARIABLE;
            }
        }

        private ObjectQuery<S1_VARIABLE_DATA> _S1_VARIABLE_DATA;
        /// <summary>
        /// S1_VARIABLE_DATA has no relationship attribute and no declared link to S1_VARIABLE.
        /// </summary>
        public ObjectQuery<S1_VARIABLE_DATA> S1_VARIABLE_DATA
        {
            get
            {
                if ((_S1_VARIABLE_DATA == null))
                {
                    _S1_VARIABLE_DATA = CreateQuery<S1_VARIABLE_DATA>("[S1_VARIABLE_DATA]", new ObjectParameter[0]);
                }
                return _S1_VARIABLE_DATA;
            }
        }

        private ObjectQuery<SCHEDULE_ENTRY> _SCHEDULE_ENTRY;
        /// <summary>
        /// SCHEDULE_ENTRY requires one MEAS_LOCATION (MEAS_LOCATION249) and may refer to a
        /// COLLECTION_SCHEDULE, ONBOARD_COLLECTION_CRITERIA, PARAMSET, ENG_UNIT_TYPE
        /// (QS_ENG_UNIT_TYPE255), SENSOR and WOHV_CRITERIA. It is the required parent of NUM_DATA
        /// and DIAG_UNIT_SCHEDULE_ENTRY, the optional parent of COLLECTION_CRITERIA and
        /// NUM_DATA_ALARM, and has at most one SCHEDULE_ENTRY_CHECKED.
        /// </summary>
        public ObjectQuery<SCHEDULE_ENTRY> SCHEDULE_ENTRY
        {
            get
            {
                if ((_SCHEDULE_ENTRY == null))
                {
                    _SCHEDULE_ENTRY = CreateQuery<SCHEDULE_ENTRY>("[SCHEDULE_ENTRY]", new ObjectParameter[0]);
                }
                return _SCHEDULE_ENTRY;
            }
        }

        private ObjectQuery<SCHEDULE_ENTRY_CHECKED> _SCHEDULE_ENTRY_CHECKED;
        /// <summary>
        /// SCHEDULE_ENTRY_CHECKED requires its SCHEDULE_ENTRY through SCHEDULE_ENTRY259, and each
        /// entry has at most one.
        /// </summary>
        public ObjectQuery<SCHEDULE_ENTRY_CHECKED> SCHEDULE_ENTRY_CHECKED
        {
            get
            {
                if ((_SCHEDULE_ENTRY_CHECKED == null))
                {
                    _SCHEDULE_ENTRY_CHECKED = CreateQuery<SCHEDULE_ENTRY_CHECKED>("[SCHEDULE_ENTRY_CHECKED]", new ObjectParameter[0]);
                }
                return _SCHEDULE_ENTRY_CHECKED;
            }
        }

        private ObjectQuery<SCHEDULE_IN_VB> _SCHEDULE_IN_VB;
        /// <summary>
        /// No relationship attribute names SCHEDULE_IN_VB, so it has no link to SCHEDULE_ENTRY in
        /// this model.
        /// </summary>
        public ObjectQuery<SCHEDULE_IN_VB> SCHEDULE_IN_VB
        {
            get
            {
                if ((_SCHEDULE_IN_VB == null))
                {
                    _SCHEDULE_IN_VB = CreateQuery<SCHEDULE_IN_VB>("[SCHEDULE_IN_VB]", new ObjectParameter[0]);
                }
                return _SCHEDULE_IN_VB;
            }
        }

        private ObjectQuery<SENSOR> _SENSOR;
        /// <summary>
        /// SENSOR may refer to one BIAS_VOLTAGE_TYPE (FK_BVT_ID263) and one ENG_UNIT_TYPE
        /// (SENSOR_EU262). It is an optional parent of ONLINE_CHANNEL, MODBUS_VB,
        /// BALANCE_SENSOR_POSITION, SCHEDULE_ENTRY and VB (VB_SENSOR288).
        /// </summary>
        public ObjectQuery<SENSOR> SENSOR
        {
            get
            {
                if ((_SENSOR == null))
                {
                    _SENSOR = CreateQuery<SENSOR>("[SENSOR]", new ObjectParameter[0]);
                }
                return _SENSOR;
            }
        }

        private ObjectQuery<SENSOR_IN_VB> _SENSOR_IN_VB;
        /// <summary>
        /// SENSOR_IN_VB takes part in no relationship attribute, so it has no navigation to SENSOR.
        /// </summary>
        public ObjectQuery<SENSOR_IN_VB> SENSOR_IN_VB
        {
            get
            {
                if ((_SENSOR_IN_VB == null))
                {
                    _SENSOR_IN_VB = CreateQuery<SENSOR_IN_VB>("[SENSOR_IN_VB]", new ObjectParameter[0]);
                }
                return _SENSOR_IN_VB;
            }
        }

        private ObjectQuery<SENSOR_TYPE> _SENSOR_TYPE;
        /// <summary>
        /// No relationship attribute names SENSOR_TYPE, so SENSOR has no navigation to it here.
        /// </summary>
        public ObjectQuery<SENSOR_TYPE> SENSOR_TYPE
        {
            get
            {
                if ((_SENSOR_TYPE == null))
                {
                    _SENSOR_TYPE = CreateQuery<SENSOR_TYPE>("[SENSOR_TYPE]", new ObjectParameter[0]);
                }
                return _SENSOR_TYPE;
            }
        }

        private ObjectQuery<SITE> _SITE;
        /// <summary>
        /// SITE has optional icon and image ends (FK_SITEICON_IMAGE268, FK_SITEIMAGE_IMAGE267) and
        /// is the optional parent of SITE_DATABASE (SITE_DB_PARENT270) and VBPROFILE
        /// (VBP_PARENT292).
        /// </summary>
        public ObjectQuery<SITE> SITE
        {
            get
            {
                if ((_SITE == null))
                {
                    _SITE = CreateQuery<SITE>("[SITE]", new ObjectParameter[0]);
                }
                return _SITE;
            }
        }

        private ObjectQuery<SITE_DATABASE> _SITE_DATABASE;
        /// <summary>
        /// SITE_DATABASE is the required parent of thirteen sets: ALARM_TYPE, AVE_SYNCH_TYPE, BELT,
        /// DC_MACHINE, DRIVER, ENG_UNIT_TYPE, GEARBOX, INDUCTION_MOTOR, MEAS_LOC_TYPE,
        /// POST_SCALING_TYPE, SRC_DETECT_TYPE, SYNC_MOTOR and WINDOW_TYPE. It is itself an optional
        /// child of SITE.
        /// </summary>
        public ObjectQuery<SITE_DATABASE> SITE_DATABASE
        {
            get
            {
                if ((_SITE_DATABASE == null))
                {
                    _SITE_DATABASE = CreateQuery<SITE_DATABASE>("[SITE_DATABASE]", new ObjectParameter[0]);
                }
                return _SITE_DATABASE;
            }
        }

        private ObjectQuery<SP_FFT_DATA> _SP_FFT_DATA;
        /// <summary>
        /// SP_FFT_DATA requires one MEAS_EVENT (SPFFTDATA_Parent274) and may refer to one
        /// ENG_UNIT_TYPE (OCCEngUnitType273).
        /// </summary>
        public ObjectQuery<SP_FFT_DATA> SP_FFT_DATA
        {
            get
            {
                if ((_SP_FFT_DATA == null))
                {
                    _SP_FFT_DATA = CreateQuery<SP_FFT_DATA>("[SP_FFT_DATA]", new ObjectParameter[0]);
                }
                return _SP_FFT_DATA;
            }
        }

        private ObjectQuery<SP_NOTE> _SP_NOTE;
        /// <summary>
        /// SP_NOTE is a required child of MEAS_EVENT through SPNOTE_PARENT277, with no other
        /// declared relationship.
        /// </summary>
        public ObjectQuery<SP_NOTE> SP_NOTE
        {
            get
            {
                if ((_SP_NOTE == null))
                {
                    _SP_NOTE = CreateQuery<SP_NOTE>("[SP_NOTE]", new ObjectParameter[0]);
                }
                return _SP_NOTE;
            }
        }

        private ObjectQuery<SP_TIME_DATA> _SP_TIME_DATA;
        /// <summary>
        /// SP_TIME_DATA mirrors SP_FFT_DATA: it requires one MEAS_EVENT (SPTIME_PARENT281) and may
        /// refer to one ENG_UNIT_TYPE (OCCEngUnitType280).
        /// </summary>
        public ObjectQuery<SP_TIME_DATA> SP_TIME_DATA
        {
            get
            {
                if ((_SP_TIME_DATA == null))
                {
                    _SP_TIME_DATA = CreateQuery<SP_TIME_DATA>("[SP_TIME_DATA]", new ObjectParameter[0]);
                }
                return _SP_TIME_DATA;
            }
        }

        private ObjectQuery<SRC_DETECT_TYPE> _SRC_DETECT_TYPE;
        /// <summary>
        /// SRC_DETECT_TYPE requires one SITE_DATABASE through FK_SRC_SITE_DB283.
        /// </summary>
        public ObjectQuery<SRC_DETECT_TYPE> SRC_DETECT_TYPE
        {
            get
            {
                if ((_SRC_DETECT_TYPE == null))
                {
                    _SRC_DETECT_TYPE = CreateQuery<SRC_DETECT_TYPE>("[SRC_DETECT_TYPE]", new ObjectParameter[0]);
                }
                return _SRC_DETECT_TYPE;
            }
        }

        private ObjectQuery<SYNC_MOTOR> _SYNC_MOTOR;
        /// <summary>
        /// SYNC_MOTOR requires one SITE_DATABASE (SYMOT_SDB285) and is an optional parent of
        /// DIAG_UNIT (du_sm94).
        /// </summary>
        public ObjectQuery<SYNC_MOTOR> SYNC_MOTOR
        {
            get
            {
                if ((_SYNC_MOTOR == null))
                {
                    _SYNC_MOTOR = CreateQuery<SYNC_MOTOR>("[SYNC_MOTOR]", new ObjectParameter[0]);
                }
                return _SYNC_MOTOR;
            }
        }

        private ObjectQuery<TR_AXIS_DIR_TYPE> _TR_AXIS_DIR_TYPE;
        /// <summary>
        /// TR_AXIS_DIR_TYPE is an optional parent of MEAS_LOCATION (TR_AXIS_DIR_TYPE162) and
        /// DIAG_UNIT_SCHEDULE_ENTRY (DUSE_AXIS102).
        /// </summary>
        public ObjectQuery<TR_AXIS_DIR_TYPE> TR_AXIS_DIR_TYPE
        {
            get
            {
                if ((_TR_AXIS_DIR_TYPE == null))
                {
                    _TR_AXIS_DIR_TYPE = CreateQuery<TR_AXIS_DIR_TYPE>("[TR_AXIS_DIR_TYPE]", new ObjectParameter[0]);
                }
                return _TR_AXIS_DIR_TYPE;
            }
        }

        private ObjectQuery<VB> _VB;
        /// <summary>
        /// Cached like every other set. The relationship ends involving VB are listed in the
        /// assembly attributes, and this query does not load them unless Include is used.
        /// </summary>
        public ObjectQuery<VB> VB
        {
            get
            {
                if ((_VB == null))
                {
                    _VB = CreateQuery<VB>("[VB]", new ObjectParameter[0]);
                }
                return _VB;
            }
        }

        private ObjectQuery<VBPROFILE> _VBPROFILE;
        /// <summary>
        /// VBPROFILE is an optional child of SITE (VBP_PARENT292) with optional icon and image
        /// ends. It is the required parent of MACHINE (FK_MAC_VBP135) and an optional parent of
        /// APPLICABLE_INSTRUMENTS (FK_VBPROFILE16).
        /// </summary>
        public ObjectQuery<VBPROFILE> VBPROFILE
        {
            get
            {
                if ((_VBPROFILE == null))
                {
                    _VBPROFILE = CreateQuery<VBPROFILE>("[VBPROFILE]", new ObjectParameter[0]);
                }
                return _VBPROFILE;
            }
        }

        private ObjectQuery<VB_ONLINE_CAPS> _VB_ONLINE_CAPS;
        /// <summary>
        /// No relationship attribute names VB_ONLINE_CAPS, so it is read as a flat set.
        /// </summary>
        public ObjectQuery<VB_ONLINE_CAPS> VB_ONLINE_CAPS
        {
            get
            {
                if ((_VB_ONLINE_CAPS == null))
                {
                    _VB_ONLINE_CAPS = CreateQuery<VB_ONLINE_CAPS>("[VB_ONLINE_CAPS]", new ObjectParameter[0]);
                }
                return _VB_ONLINE_CAPS;
            }
        }

        private ObjectQuery<WINDOW_TYPE> _WINDOW_TYPE;
        /// <summary>
        /// WINDOW_TYPE requires one SITE_DATABASE through FK_WIN_SITE_DB298.
        /// </summary>
        public ObjectQuery<WINDOW_TYPE> WINDOW_TYPE
        {
            get
            {
                if ((_WINDOW_TYPE == null))
                {
                    _WINDOW_TYPE = CreateQuery<WINDOW_TYPE>("[WINDOW_TYPE]", new ObjectParameter[0]);
                }
                return _WINDOW_TYPE;
            }
        }

        private ObjectQuery<WOHV_CRITERIA> _WOHV_CRITERIA;
        /// <summary>
        /// WOHV_CRITERIA is an optional parent of SCHEDULE_ENTRY through WOHV_CRITERIA254, and that
        /// is its only declared relationship.
        /// </summary>
        public ObjectQuery<WOHV_CRITERIA> WOHV_CRITERIA
        {
            get
            {
                if ((_WOHV_CRITERIA == null))
                {
                    _WOHV_CRITERIA = CreateQuery<WOHV_CRITERIA>("[WOHV_CRITERIA]", new ObjectParameter[0]);
                }
                return _WOHV_CRITERIA;
            }
        }

        #endregion

        #region AddTo Methods
        /// <summary>
        /// Adds a new object to the ALARM_BAND EntitySet.
        /// </summary>
        public void AddToALARM_BAND(ALARM_BAND aLARM_BAND)
        {
            // AddObject marks the band Added under the ALARM_BAND set name, and the row is
            // inserted at SaveChanges. Related objects reachable from the band that this context
            // does not yet track, such as new ALARM_BAND_OUTLIER children, are added along with
            // it. The set name string must match the container's entity set exactly, or AddObject
            // throws.
            base.AddObject("ALARM_BAND", aLARM_BAND);
        }

        /// <summary>
        /// Adds a new object to the ALARM_BAND_CHECKED EntitySet.
        /// </summary>
        public void AddToALARM_BAND_CHECKED(ALARM_BAND_CHECKED aLARM_BAND_CHECKED)
        {
            // Calling the AddTo methods in any order is fine, because SaveChanges orders inserts
            // by the declared relationships and writes parents before children. A checked row
            // whose ALARM_BAND reference is empty fails the AlarmBand7 check during that save.
            base.AddObject("ALARM_BAND_CHECKED", aLARM_BAND_CHECKED);
        }

        /// <summary>
        /// Adds a new object to the ALARM_BAND_OUTLIER EntitySet.
        /// </summary>
        public void AddToALARM_BAND_OUTLIER(ALARM_BAND_OUTLIER aLARM_BAND_OUTLIER)
        {
            // Set the ALARM_BAND reference before saving. If that band is new and untracked, this
            // call adds it too and SaveChanges inserts it first.
            base.AddObject("ALARM_BAND_OUTLIER", aLARM_BAND_OUTLIER);
        }

        /// <summary>
        /// Adds a new object to the ALARM_GEN EntitySet.
        /// </summary>
        public void AddToALARM_GEN(ALARM_GEN aLARM_GEN)
        {
            // Children attached to a new ALARM_GEN but not yet tracked are inserted with it. Every
            // link to ALARM_GEN allows zero, so rows lacking one raise no missing-parent error.
            base.AddObject("ALARM_GEN", aLARM_GEN);
        }

        /// <summary>
        /// Adds a new object to the ALARM_GEN_THRESH EntitySet.
        /// </summary>
        public void AddToALARM_GEN_THRESH(ALARM_GEN_THRESH aLARM_GEN_THRESH)
        {
            // A threshold can be saved with either parent reference null, since both relationships
            // allow zero; setting one does not set the other.
            base.AddObject("ALARM_GEN_THRESH", aLARM_GEN_THRESH);
        }

        /// <summary>
        /// Adds a new object to the ALARM_SEVERITY EntitySet.
        /// </summary>
        public void AddToALARM_SEVERITY(ALARM_SEVERITY aLARM_SEVERITY)
        {
            // With no declared relationships, exactly one object is marked Added here and nothing
            // else is pulled in.
            base.AddObject("ALARM_SEVERITY", aLARM_SEVERITY);
        }

        /// <summary>
        /// Adds a new object to the ALARM_TYPE EntitySet.
        /// </summary>
        public void AddToALARM_TYPE(ALARM_TYPE aLARM_TYPE)
        {
            // Set the SITE_DATABASE reference before SaveChanges. With multiplicity One on that
            // end, an ALARM_TYPE without one fails the save's relationship check.
            base.AddObject("ALARM_TYPE", aLARM_TYPE);
        }

        /// <summary>
        /// Adds a new object to the APPLICABLE_INSTRUMENTS EntitySet.
        /// </summary>
        public void AddToAPPLICABLE_INSTRUMENTS(APPLICABLE_INSTRUMENTS aPPLICABLE_INSTRUMENTS)
        {
            // Either parent may be left unset. A new VBPROFILE reached through the object is added
            // alongside it and written first.
            base.AddObject("APPLICABLE_INSTRUMENTS", aPPLICABLE_INSTRUMENTS);
        }

        /// <summary>
        /// Adds a new object to the ASCENTOPC_UPDATE EntitySet.
        /// </summary>
        public void AddToASCENTOPC_UPDATE(ASCENTOPC_UPDATE aSCENTOPC_UPDATE)
        {
            // The row is written by the next SaveChanges on this same context, and is not written
            // at all if the context is disposed before then.
            base.AddObject("ASCENTOPC_UPDATE", aSCENTOPC_UPDATE);
        }

        /// <summary>
        /// Adds a new object to the ASCENT_MESSAGES EntitySet.
        /// </summary>
        public void AddToASCENT_MESSAGES(ASCENT_MESSAGES aSCENT_MESSAGES)
        {
            // AddObject throws if the object is already tracked by another context, so pass a new
            // instance or detach it there first.
            base.AddObject("ASCENT_MESSAGES", aSCENT_MESSAGES);
        }

        /// <summary>
        /// Adds a new object to the AVE_SYNCH_TYPE EntitySet.
        /// </summary>
        public void AddToAVE_SYNCH_TYPE(AVE_SYNCH_TYPE aVE_SYNCH_TYPE)
        {
            // Assign the SITE_DATABASE before saving. If that database object is itself new and
            // untracked, adding this row adds it too, and SaveChanges inserts the database first.
            base.AddObject("AVE_SYNCH_TYPE", aVE_SYNCH_TYPE);
        }

        /// <summary>
        /// Adds a new object to the AVE_WEIGHT_TYPE EntitySet.
        /// </summary>
        public void AddToAVE_WEIGHT_TYPE(AVE_WEIGHT_TYPE aVE_WEIGHT_TYPE)
        {
            // There are no required ends to fill in, so the object can be saved as soon as its own
            // mapped columns satisfy the database.
            base.AddObject("AVE_WEIGHT_TYPE", aVE_WEIGHT_TYPE);
        }

        /// <summary>
        /// Adds a new object to the AXIS_IN_VB EntitySet.
        /// </summary>
        public void AddToAXIS_IN_VB(AXIS_IN_VB aXIS_IN_VB)
        {
            // This only marks the object Added. Reading AXIS_IN_VB before SaveChanges does not
            // return it, because queries go to the database and Added objects are not there yet.
            base.AddObject("AXIS_IN_VB", aXIS_IN_VB);
        }

        /// <summary>
        /// Adds a new object to the BALANCE EntitySet.
        /// </summary>
        public void AddToBALANCE(BALANCE bALANCE)
        {
            // A single object is added, with no cascade, since BALANCE has no declared
            // relationships.
            base.AddObject("BALANCE", bALANCE);
        }

        /// <summary>
        /// Adds a new object to the BALANCE_K EntitySet.
        /// </summary>
        public void AddToBALANCE_K(BALANCE_K bALANCE_K)
        {
            // Its insert has no parent to wait for, since no relationship names BALANCE_K.
            base.AddObject("BALANCE_K", bALANCE_K);
        }

        /// <summary>
        /// Adds a new object to the BALANCE_MACHINE EntitySet.
        /// </summary>
        public void AddToBALANCE_MACHINE(BALANCE_MACHINE bALANCE_MACHINE)
        {
            // Added objects get temporary keys in the context, so a duplicate of an existing key
            // is only rejected when the database runs the insert during SaveChanges.
            base.AddObject("BALANCE_MACHINE", bALANCE_MACHINE);
        }

        /// <summary>
        /// Adds a new object to the BALANCE_PHASE_READING EntitySet.
        /// </summary>
        public void AddToBALANCE_PHASE_READING(BALANCE_PHASE_READING bALANCE_PHASE_READING)
        {
            // Both parents are optional, so the reading saves with either reference null. When
            // both parents are new objects reachable from it, all three are inserted in the same
            // save.
            base.AddObject("BALANCE_PHASE_READING", bALANCE_PHASE_READING);
        }

        /// <summary>
        /// Adds a new object to the BALANCE_RECORD EntitySet.
        /// </summary>
        public void AddToBALANCE_RECORD(BALANCE_RECORD bALANCE_RECORD)
        {
            // Adding a record whose child collections already hold new readings or weights adds
            // the whole graph in one call, and SaveChanges then inserts the record before those
            // children.
            base.AddObject("BALANCE_RECORD", bALANCE_RECORD);
        }

        /// <summary>
        /// Adds a new object to the BALANCE_SENSOR_POSITION EntitySet.
        /// </summary>
        public void AddToBALANCE_SENSOR_POSITION(BALANCE_SENSOR_POSITION bALANCE_SENSOR_POSITION)
        {
            // An untracked SENSOR reached through this object is added as a new row too, so attach
            // existing sensors or load them through this context first.
            base.AddObject("BALANCE_SENSOR_POSITION", bALANCE_SENSOR_POSITION);
        }

        /// <summary>
        /// Adds a new object to the BALANCE_WEIGHT EntitySet.
        /// </summary>
        public void AddToBALANCE_WEIGHT(BALANCE_WEIGHT bALANCE_WEIGHT)
        {
            // The position of the weight in the graph does not matter for saving: the
            // BALANCE_RECORD end allows zero, so it saves with or without one.
            base.AddObject("BALANCE_WEIGHT", bALANCE_WEIGHT);
        }

        /// <summary>
        /// Adds a new object to the BALANCE_WEIGHT_POSITION EntitySet.
        /// </summary>
        public void AddToBALANCE_WEIGHT_POSITION(BALANCE_WEIGHT_POSITION bALANCE_WEIGHT_POSITION)
        {
            // Linking the position to a record this context has already read adds only the
            // position; the record stays Unchanged.
            base.AddObject("BALANCE_WEIGHT_POSITION", bALANCE_WEIGHT_POSITION);
        }

        /// <summary>
        /// Adds a new object to the BELT EntitySet.
        /// </summary>
        public void AddToBELT(BELT bELT)
        {
            // Without a SITE_DATABASE set, SaveChanges fails the One-multiplicity check for
            // BELT_SDB58 rather than inserting a belt with no database.
            base.AddObject("BELT", bELT);
        }

        /// <summary>
        /// Adds a new object to the BELT_AXIS EntitySet.
        /// </summary>
        public void AddToBELT_AXIS(BELT_AXIS bELT_AXIS)
        {
            // The object is inserted alone, because no navigation ends exist through which related
            // objects could be pulled in.
            base.AddObject("BELT_AXIS", bELT_AXIS);
        }

        /// <summary>
        /// Adds a new object to the BIAS_VOLTAGE_TYPE EntitySet.
        /// </summary>
        public void AddToBIAS_VOLTAGE_TYPE(BIAS_VOLTAGE_TYPE bIAS_VOLTAGE_TYPE)
        {
            // New sensors already in the bias type's collection are added with it and saved after
            // it.
            base.AddObject("BIAS_VOLTAGE_TYPE", bIAS_VOLTAGE_TYPE);
        }

        /// <summary>
        /// Adds a new object to the CHART_REM_LIBRARY EntitySet.
        /// </summary>
        public void AddToCHART_REM_LIBRARY(CHART_REM_LIBRARY cHART_REM_LIBRARY)
        {
            // The object is inserted at the next SaveChanges. Until then, deleting it from the
            // context or detaching it withdraws the insert.
            base.AddObject("CHART_REM_LIBRARY", cHART_REM_LIBRARY);
        }

        /// <summary>
        /// Adds a new object to the COLLECTION_CRITERIA EntitySet.
        /// </summary>
        public void AddToCOLLECTION_CRITERIA(COLLECTION_CRITERIA cOLLECTION_CRITERIA)
        {
            // The SCHEDULE_ENTRY end is optional, so criteria save even when not attached to an
            // entry.
            base.AddObject("COLLECTION_CRITERIA", cOLLECTION_CRITERIA);
        }

        /// <summary>
        /// Adds a new object to the COLLECTION_INTERVAL EntitySet.
        /// </summary>
        public void AddToCOLLECTION_INTERVAL(COLLECTION_INTERVAL cOLLECTION_INTERVAL)
        {
            // Adding an interval whose schedule is new adds the schedule too, and SaveChanges
            // writes the schedule first.
            base.AddObject("COLLECTION_INTERVAL", cOLLECTION_INTERVAL);
        }

        /// <summary>
        /// Adds a new object to the COLLECTION_SCHEDULE EntitySet.
        /// </summary>
        public void AddToCOLLECTION_SCHEDULE(COLLECTION_SCHEDULE cOLLECTION_SCHEDULE)
        {
            // The schedule has no required parent, so it can be inserted before any entry or
            // interval points at it.
            base.AddObject("COLLECTION_SCHEDULE", cOLLECTION_SCHEDULE);
        }

        /// <summary>
        /// Adds a new object to the DATABASE_INFO EntitySet.
        /// </summary>
        public void AddToDATABASE_INFO(DATABASE_INFO dATABASE_INFO)
        {
            // Nothing is reachable from the object to cascade, so this is a single-object insert.
            base.AddObject("DATABASE_INFO", dATABASE_INFO);
        }

        /// <summary>
        /// Adds a new object to the DATA_QUAL_TYPE EntitySet.
        /// </summary>
        public void AddToDATA_QUAL_TYPE(DATA_QUAL_TYPE dATA_QUAL_TYPE)
        {
            // DATA_QUAL_TYPE has no required ends, so the only checks at save time come from the
            // database itself.
            base.AddObject("DATA_QUAL_TYPE", dATA_QUAL_TYPE);
        }

        /// <summary>
        /// Adds a new object to the DATA_THINNING EntitySet.
        /// </summary>
        public void AddToDATA_THINNING(DATA_THINNING dATA_THINNING)
        {
            // Nothing reachable from the object is added along with it.
            base.AddObject("DATA_THINNING", dATA_THINNING);
        }

        /// <summary>
        /// Adds a new object to the DATA_THINNING_REGIONS EntitySet.
        /// </summary>
        public void AddToDATA_THINNING_REGIONS(DATA_THINNING_REGIONS dATA_THINNING_REGIONS)
        {
            // Setting one unit reference leaves the other untouched, and both may be null when
            // saving.
            base.AddObject("DATA_THINNING_REGIONS", dATA_THINNING_REGIONS);
        }

        /// <summary>
        /// Adds a new object to the DC_MACHINE EntitySet.
        /// </summary>
        public void AddToDC_MACHINE(DC_MACHINE dC_MACHINE)
        {
            // The save fails the DCMAC_SDB69 check if no SITE_DATABASE is assigned.
            base.AddObject("DC_MACHINE", dC_MACHINE);
        }

        /// <summary>
        /// Adds a new object to the DEFECT EntitySet.
        /// </summary>
        public void AddToDEFECT(DEFECT dEFECT)
        {
            // The object is added on its own; DEFECT takes part in no relationship that could pull
            // others in.
            base.AddObject("DEFECT", dEFECT);
        }

        /// <summary>
        /// Adds a new object to the DEFECT_LEVEL EntitySet.
        /// </summary>
        public void AddToDEFECT_LEVEL(DEFECT_LEVEL dEFECT_LEVEL)
        {
            // There is no parent to assign before saving, since DEFECT_LEVEL has no declared
            // relationship.
            base.AddObject("DEFECT_LEVEL", dEFECT_LEVEL);
        }

        /// <summary>
        /// Adds a new object to the DEFECT_TYPE EntitySet.
        /// </summary>
        public void AddToDEFECT_TYPE(DEFECT_TYPE dEFECT_TYPE)
        {
            // The object is added as a standalone row with no association checks at save time.
            base.AddObject("DEFECT_TYPE", dEFECT_TYPE);
        }

        /// <summary>
        /// Adds a new object to the DFMAX_IN_VB EntitySet.
        /// </summary>
        public void AddToDFMAX_IN_VB(DFMAX_IN_VB dFMAX_IN_VB)
        {
            // Assign the VB parent before saving, because dfmax_parent75 has multiplicity One on
            // that end.
            base.AddObject("DFMAX_IN_VB", dFMAX_IN_VB);
        }

        /// <summary>
        /// Adds a new object to the DIAG EntitySet.
        /// </summary>
        public void AddToDIAG(DIAG dIAG)
        {
            // To insert a full diagnosis, adding the DIAG with its new DIAG_DEFECT and
            // DIAG_RECOMMENDATION children is enough. AddObject pulls them in, and SaveChanges
            // writes the DIAG before them. The DIAG still needs its DIAG_UNIT.
            base.AddObject("DIAG", dIAG);
        }

        /// <summary>
        /// Adds a new object to the DIAG_DEFECT EntitySet.
        /// </summary>
        public void AddToDIAG_DEFECT(DIAG_DEFECT dIAG_DEFECT)
        {
            // SaveChanges fails the relationship check if the DIAG reference is empty.
            base.AddObject("DIAG_DEFECT", dIAG_DEFECT);
        }

        /// <summary>
        /// Adds a new object to the DIAG_MEAS_TYPE EntitySet.
        /// </summary>
        public void AddToDIAG_MEAS_TYPE(DIAG_MEAS_TYPE dIAG_MEAS_TYPE)
        {
            // The object is added alone; no relationship constrains when it can be saved.
            base.AddObject("DIAG_MEAS_TYPE", dIAG_MEAS_TYPE);
        }

        /// <summary>
        /// Adds a new object to the DIAG_RECOMMENDATION EntitySet.
        /// </summary>
        public void AddToDIAG_RECOMMENDATION(DIAG_RECOMMENDATION dIAG_RECOMMENDATION)
        {
            // A recommendation without its DIAG fails diag_rec_parent86 at save time.
            base.AddObject("DIAG_RECOMMENDATION", dIAG_RECOMMENDATION);
        }

        /// <summary>
        /// Adds a new object to the DIAG_UNIT EntitySet.
        /// </summary>
        public void AddToDIAG_UNIT(DIAG_UNIT dIAG_UNIT)
        {
            // Only the POINT end is required, and the component references may all stay null. The
            // two bearing relationships are independent, so setting one bearing does not fill the
            // other.
            base.AddObject("DIAG_UNIT", dIAG_UNIT);
        }

        /// <summary>
        /// Adds a new object to the DIAG_UNIT_CHECKED EntitySet.
        /// </summary>
        public void AddToDIAG_UNIT_CHECKED(DIAG_UNIT_CHECKED dIAG_UNIT_CHECKED)
        {
            // The required DIAG_UNIT end must be set before saving, and the model allows a
            // DIAG_UNIT at most one such row.
            base.AddObject("DIAG_UNIT_CHECKED", dIAG_UNIT_CHECKED);
        }

        /// <summary>
        /// Adds a new object to the DIAG_UNIT_SCHEDULE_ENTRY EntitySet.
        /// </summary>
        public void AddToDIAG_UNIT_SCHEDULE_ENTRY(DIAG_UNIT_SCHEDULE_ENTRY dIAG_UNIT_SCHEDULE_ENTRY)
        {
            // Both the DIAG_UNIT and SCHEDULE_ENTRY references must be set for SaveChanges to
            // accept the row; the axis may be null.
            base.AddObject("DIAG_UNIT_SCHEDULE_ENTRY", dIAG_UNIT_SCHEDULE_ENTRY);
        }

        /// <summary>
        /// Adds a new object to the DIAG_UNIT_TYPE EntitySet.
        /// </summary>
        public void AddToDIAG_UNIT_TYPE(DIAG_UNIT_TYPE dIAG_UNIT_TYPE)
        {
            // DIAG_UNIT_TYPE has no declared relationship, so only this object is added.
            base.AddObject("DIAG_UNIT_TYPE", dIAG_UNIT_TYPE);
        }

        /// <summary>
        /// Adds a new object to the DMAX_IN_VB EntitySet.
        /// </summary>
        public void AddToDMAX_IN_VB(DMAX_IN_VB dMAX_IN_VB)
        {
            // A row with no VB parent fails the dmax_parent107 check at save time.
            base.AddObject("DMAX_IN_VB", dMAX_IN_VB);
        }

        /// <summary>
        /// Adds a new object to the DMIN_IN_VB EntitySet.
        /// </summary>
        public void AddToDMIN_IN_VB(DMIN_IN_VB dMIN_IN_VB)
        {
            // Set the VB parent before saving, because dmin_parent109 requires exactly one.
            base.AddObject("DMIN_IN_VB", dMIN_IN_VB);
        }

        /// <summary>
        /// Adds a new object to the DOMAINZ EntitySet.
        /// </summary>
        public void AddToDOMAINZ(DOMAINZ dOMAINZ)
        {
            // DOMAINZ has no related ends, so nothing is cascaded by this call.
            base.AddObject("DOMAINZ", dOMAINZ);
        }

        /// <summary>
        /// Adds a new object to the DRIVER EntitySet.
        /// </summary>
        public void AddToDRIVER(DRIVER dRIVER)
        {
            // Without a SITE_DATABASE, the save fails the DRIVER_SDB112 check.
            base.AddObject("DRIVER", dRIVER);
        }

        /// <summary>
        /// Adds a new object to the DUAL_CHANNEL_IN_VB EntitySet.
        /// </summary>
        public void AddToDUAL_CHANNEL_IN_VB(DUAL_CHANNEL_IN_VB dUAL_CHANNEL_IN_VB)
        {
            // The object is added alone, since no relationship names DUAL_CHANNEL_IN_VB.
            base.AddObject("DUAL_CHANNEL_IN_VB", dUAL_CHANNEL_IN_VB);
        }

        /// <summary>
        /// Adds a new object to the ENG_UNIT_TYPE EntitySet.
        /// </summary>
        public void AddToENG_UNIT_TYPE(ENG_UNIT_TYPE eNG_UNIT_TYPE)
        {
            // The SITE_DATABASE end must be set; the REF_UNIT_TYPE end may stay null. New sensors
            // or schedule entries in the object's collections are added with it.
            base.AddObject("ENG_UNIT_TYPE", eNG_UNIT_TYPE);
        }

        /// <summary>
        /// Adds a new object to the EVENT_LOG EntitySet.
        /// </summary>
        public void AddToEVENT_LOG(EVENT_LOG eVENT_LOG)
        {
            // A single row is queued for insert with no association checks.
            base.AddObject("EVENT_LOG", eVENT_LOG);
        }

        /// <summary>
        /// Adds a new object to the FAULT_FREQ EntitySet.
        /// </summary>
        public void AddToFAULT_FREQ(FAULT_FREQ fAULT_FREQ)
        {
            // The POINT end allows zero, so a fault frequency saves without a point.
            base.AddObject("FAULT_FREQ", fAULT_FREQ);
        }

        /// <summary>
        /// Adds a new object to the FFT_SIZE_IN_VB EntitySet.
        /// </summary>
        public void AddToFFT_SIZE_IN_VB(FFT_SIZE_IN_VB fFT_SIZE_IN_VB)
        {
            // The VB parent must be set before saving, because fft_size_parent122 requires exactly
            // one.
            base.AddObject("FFT_SIZE_IN_VB", fFT_SIZE_IN_VB);
        }

        /// <summary>
        /// Adds a new object to the FFT_SIZE_MAXIMA_IN_VB EntitySet.
        /// </summary>
        public void AddToFFT_SIZE_MAXIMA_IN_VB(FFT_SIZE_MAXIMA_IN_VB fFT_SIZE_MAXIMA_IN_VB)
        {
            // No parent is required, so the object saves on its own.
            base.AddObject("FFT_SIZE_MAXIMA_IN_VB", fFT_SIZE_MAXIMA_IN_VB);
        }

        /// <summary>
        /// Adds a new object to the FILE_DATA EntitySet.
        /// </summary>
        public void AddToFILE_DATA(FILE_DATA fILE_DATA)
        {
            // New FILE_LIST rows in this object's collection are added with it, and SaveChanges
            // inserts the FILE_DATA before them.
            base.AddObject("FILE_DATA", fILE_DATA);
        }

        /// <summary>
        /// Adds a new object to the FILE_LIST EntitySet.
        /// </summary>
        public void AddToFILE_LIST(FILE_LIST fILE_LIST)
        {
            // A FILE_LIST row with no FILE_DATA fails the FK_FL302 check at save time.
            base.AddObject("FILE_LIST", fILE_LIST);
        }

        /// <summary>
        /// Adds a new object to the FMAX_IN_VB EntitySet.
        /// </summary>
        public void AddToFMAX_IN_VB(FMAX_IN_VB fMAX_IN_VB)
        {
            // The VB parent must be set, because fmax_parent124 has multiplicity One on that end.
            base.AddObject("FMAX_IN_VB", fMAX_IN_VB);
        }

        /// <summary>
        /// Adds a new object to the GEARBOX EntitySet.
        /// </summary>
        public void AddToGEARBOX(GEARBOX gEARBOX)
        {
            // Without a SITE_DATABASE, the save fails the GB_SDB126 check.
            base.AddObject("GEARBOX", gEARBOX);
        }

        /// <summary>
        /// Adds a new object to the GEAR_ON_POINT EntitySet.
        /// </summary>
        public void AddToGEAR_ON_POINT(GEAR_ON_POINT gEAR_ON_POINT)
        {
            // The POINT end must be set before saving; gear_on_point_point_parent129 requires
            // exactly one.
            base.AddObject("GEAR_ON_POINT", gEAR_ON_POINT);
        }

        /// <summary>
        /// Adds a new object to the GLOBAL_INFO EntitySet.
        /// </summary>
        public void AddToGLOBAL_INFO(GLOBAL_INFO gLOBAL_INFO)
        {
            // GLOBAL_INFO has no related ends, so only this object is added.
            base.AddObject("GLOBAL_INFO", gLOBAL_INFO);
        }

        /// <summary>
        /// Adds a new object to the INDUCTION_MOTOR EntitySet.
        /// </summary>
        public void AddToINDUCTION_MOTOR(INDUCTION_MOTOR iNDUCTION_MOTOR)
        {
            // Without a SITE_DATABASE, the save fails the INDMOT_SDB131 check.
            base.AddObject("INDUCTION_MOTOR", iNDUCTION_MOTOR);
        }

        /// <summary>
        /// Adds a new object to the MACHINE EntitySet.
        /// </summary>
        public void AddToMACHINE(MACHINE mACHINE)
        {
            // A MACHINE saves only with its VBPROFILE set. Adding a new machine that carries new
            // POINT rows adds those too, and SaveChanges writes the machine before its points.
            base.AddObject("MACHINE", mACHINE);
        }

        /// <summary>
        /// Adds a new object to the MACHINE_CHECKED EntitySet.
        /// </summary>
        public void AddToMACHINE_CHECKED(MACHINE_CHECKED mACHINE_CHECKED)
        {
            // The MACHINE end must be set before saving, because MACHINE139 requires it.
            base.AddObject("MACHINE_CHECKED", mACHINE_CHECKED);
        }

        /// <summary>
        /// Adds a new object to the MACHINE_FAMILY EntitySet.
        /// </summary>
        public void AddToMACHINE_FAMILY(MACHINE_FAMILY mACHINE_FAMILY)
        {
            // Machines placed in a new family's collection before this call become part of the
            // graph: untracked ones are inserted, and the link rows are written on SaveChanges.
            base.AddObject("MACHINE_FAMILY", mACHINE_FAMILY);
        }

        /// <summary>
        /// Adds a new object to the MACHINE_IN_VB EntitySet.
        /// </summary>
        public void AddToMACHINE_IN_VB(MACHINE_IN_VB mACHINE_IN_VB)
        {
            // The object is added alone; MACHINE_IN_VB has no navigation to MACHINE.
            base.AddObject("MACHINE_IN_VB", mACHINE_IN_VB);
        }

        /// <summary>
        /// Adds a new object to the MACHINE_REM EntitySet.
        /// </summary>
        public void AddToMACHINE_REM(MACHINE_REM mACHINE_REM)
        {
            // Without its MACHINE, the row fails the FK_MR_MAC147 check at save time.
            base.AddObject("MACHINE_REM", mACHINE_REM);
        }

        /// <summary>
        /// Adds a new object to the MASTER_ENTITY EntitySet.
        /// </summary>
        public void AddToMASTER_ENTITY(MASTER_ENTITY mASTER_ENTITY)
        {
            // No relationship names MASTER_ENTITY, so this is a single-object insert.
            base.AddObject("MASTER_ENTITY", mASTER_ENTITY);
        }

        /// <summary>
        /// Adds a new object to the MASTER_ENTITY_IMAGES EntitySet.
        /// </summary>
        public void AddToMASTER_ENTITY_IMAGES(MASTER_ENTITY_IMAGES mASTER_ENTITY_IMAGES)
        {
            // None of the ten relationships requires an image, so an image row can be saved with
            // no owner at all.
            base.AddObject("MASTER_ENTITY_IMAGES", mASTER_ENTITY_IMAGES);
        }

        /// <summary>
        /// Adds a new object to the MASTER_ENTITY_LOG EntitySet.
        /// </summary>
        public void AddToMASTER_ENTITY_LOG(MASTER_ENTITY_LOG mASTER_ENTITY_LOG)
        {
            // The object is added alone with no association checks.
            base.AddObject("MASTER_ENTITY_LOG", mASTER_ENTITY_LOG);
        }

        /// <summary>
        /// Adds a new object to the MEAS_EVENT EntitySet.
        /// </summary>
        public void AddToMEAS_EVENT(MEAS_EVENT mEAS_EVENT)
        {
            // The MEAS_LOCATION end must be set before saving. New SP_FFT_DATA, SP_TIME_DATA,
            // SP_NOTE or MEAS_EVENT_REM children in its collections are added with it and written
            // after it.
            base.AddObject("MEAS_EVENT", mEAS_EVENT);
        }

        /// <summary>
        /// Adds a new object to the MEAS_EVENT_CHECKED EntitySet.
        /// </summary>
        public void AddToMEAS_EVENT_CHECKED(MEAS_EVENT_CHECKED mEAS_EVENT_CHECKED)
        {
            // The MEAS_EVENT end must be set; MEAS_EVENT155 requires it.
            base.AddObject("MEAS_EVENT_CHECKED", mEAS_EVENT_CHECKED);
        }

        /// <summary>
        /// Adds a new object to the MEAS_EVENT_REM EntitySet.
        /// </summary>
        public void AddToMEAS_EVENT_REM(MEAS_EVENT_REM mEAS_EVENT_REM)
        {
            // Without its MEAS_EVENT, the row fails the FK_MER_ME158 check at save time.
            base.AddObject("MEAS_EVENT_REM", mEAS_EVENT_REM);
        }

        /// <summary>
        /// Adds a new object to the MEAS_LOCATION EntitySet.
        /// </summary>
        public void AddToMEAS_LOCATION(MEAS_LOCATION mEAS_LOCATION)
        {
            // A location has no required parent, so it can be inserted first and referenced by new
            // schedule entries and events in the same SaveChanges.
            base.AddObject("MEAS_LOCATION", mEAS_LOCATION);
        }

        /// <summary>
        /// Adds a new object to the MEAS_LOCATION_CHECKED EntitySet.
        /// </summary>
        public void AddToMEAS_LOCATION_CHECKED(MEAS_LOCATION_CHECKED mEAS_LOCATION_CHECKED)
        {
            // The MEAS_LOCATION end must be set before saving; MEAS_LOCATION169 requires it.
            base.AddObject("MEAS_LOCATION_CHECKED", mEAS_LOCATION_CHECKED);
        }

        /// <summary>
        /// Adds a new object to the MEAS_LOCATION_REM EntitySet.
        /// </summary>
        public void AddToMEAS_LOCATION_REM(MEAS_LOCATION_REM mEAS_LOCATION_REM)
        {
            // Without its MEAS_LOCATION, the row fails the MLR_PARENT171 check.
            base.AddObject("MEAS_LOCATION_REM", mEAS_LOCATION_REM);
        }

        /// <summary>
        /// Adds a new object to the MEAS_LOC_TYPE EntitySet.
        /// </summary>
        public void AddToMEAS_LOC_TYPE(MEAS_LOC_TYPE mEAS_LOC_TYPE)
        {
            // Without a SITE_DATABASE, the save fails the FK_MLT_SITE_DB173 check.
            base.AddObject("MEAS_LOC_TYPE", mEAS_LOC_TYPE);
        }

        /// <summary>
        /// Adds a new object to the MLOC_ALARM_ENV EntitySet.
        /// </summary>
        public void AddToMLOC_ALARM_ENV(MLOC_ALARM_ENV mLOC_ALARM_ENV)
        {
            // The MEAS_LOCATION end must be set; the alarm generator, alarm type and unit ends may
            // stay null.
            base.AddObject("MLOC_ALARM_ENV", mLOC_ALARM_ENV);
        }

        /// <summary>
        /// Adds a new object to the MLOC_ALARM_ENV_CHECKED EntitySet.
        /// </summary>
        public void AddToMLOC_ALARM_ENV_CHECKED(MLOC_ALARM_ENV_CHECKED mLOC_ALARM_ENV_CHECKED)
        {
            // No relationship constrains this row, so it saves without any parent set.
            base.AddObject("MLOC_ALARM_ENV_CHECKED", mLOC_ALARM_ENV_CHECKED);
        }

        /// <summary>
        /// Adds a new object to the MLOC_ALARM_ENV_OUTLIER EntitySet.
        /// </summary>
        public void AddToMLOC_ALARM_ENV_OUTLIER(MLOC_ALARM_ENV_OUTLIER mLOC_ALARM_ENV_OUTLIER)
        {
            // The object is added alone; no band or envelope has to exist first.
            base.AddObject("MLOC_ALARM_ENV_OUTLIER", mLOC_ALARM_ENV_OUTLIER);
        }

        /// <summary>
        /// Adds a new object to the MLOC_SPA_ALRM_RG EntitySet.
        /// </summary>
        public void AddToMLOC_SPA_ALRM_RG(MLOC_SPA_ALRM_RG mLOC_SPA_ALRM_RG)
        {
            // The ALARM_TYPE end must be set before saving; the ALARM_BAND end may be null.
            base.AddObject("MLOC_SPA_ALRM_RG", mLOC_SPA_ALRM_RG);
        }

        /// <summary>
        /// Adds a new object to the MODBUS_VB EntitySet.
        /// </summary>
        public void AddToMODBUS_VB(MODBUS_VB mODBUS_VB)
        {
            // The SENSOR end is optional, so the row saves without a sensor.
            base.AddObject("MODBUS_VB", mODBUS_VB);
        }

        /// <summary>
        /// Adds a new object to the NOTE_IN_VB EntitySet.
        /// </summary>
        public void AddToNOTE_IN_VB(NOTE_IN_VB nOTE_IN_VB)
        {
            // NOTE_IN_VB has no related ends, so only this object is added.
            base.AddObject("NOTE_IN_VB", nOTE_IN_VB);
        }

        /// <summary>
        /// Adds a new object to the NOTE_REF_IN_VB EntitySet.
        /// </summary>
        public void AddToNOTE_REF_IN_VB(NOTE_REF_IN_VB nOTE_REF_IN_VB)
        {
            // The object is queued as a standalone insert.
            base.AddObject("NOTE_REF_IN_VB", nOTE_REF_IN_VB);
        }

        /// <summary>
        /// Adds a new object to the NUM_DATA EntitySet.
        /// </summary>
        public void AddToNUM_DATA(NUM_DATA nUM_DATA)
        {
            // Without its SCHEDULE_ENTRY, the row fails the FK_ND_SCHED193 check at save time.
            base.AddObject("NUM_DATA", nUM_DATA);
        }

        /// <summary>
        /// Adds a new object to the NUM_DATA_ALARM EntitySet.
        /// </summary>
        public void AddToNUM_DATA_ALARM(NUM_DATA_ALARM nUM_DATA_ALARM)
        {
            // All three parent ends allow zero, so the row saves with none of them set.
            base.AddObject("NUM_DATA_ALARM", nUM_DATA_ALARM);
        }

        /// <summary>
        /// Adds a new object to the NUM_DATA_CHECKED EntitySet.
        /// </summary>
        public void AddToNUM_DATA_CHECKED(NUM_DATA_CHECKED nUM_DATA_CHECKED)
        {
            // The NUM_DATA end must be set before saving; PARENT_NUM_DATA200 requires it.
            base.AddObject("NUM_DATA_CHECKED", nUM_DATA_CHECKED);
        }

        /// <summary>
        /// Adds a new object to the ONBOARD_COLLECTION_CRITERIA EntitySet.
        /// </summary>
        public void AddToONBOARD_COLLECTION_CRITERIA(ONBOARD_COLLECTION_CRITERIA oNBOARD_COLLECTION_CRITERIA)
        {
            // New schedule entries in this object's collection are added with it and written after
            // it.
            base.AddObject("ONBOARD_COLLECTION_CRITERIA", oNBOARD_COLLECTION_CRITERIA);
        }

        /// <summary>
        /// Adds a new object to the ONLINE_CHANNEL EntitySet.
        /// </summary>
        public void AddToONLINE_CHANNEL(ONLINE_CHANNEL oNLINE_CHANNEL)
        {
            // The sensor and VB ends are optional, so a channel saves without either.
            base.AddObject("ONLINE_CHANNEL", oNLINE_CHANNEL);
        }

        /// <summary>
        /// Adds a new object to the ONLINE_LOG EntitySet.
        /// </summary>
        public void AddToONLINE_LOG(ONLINE_LOG oNLINE_LOG)
        {
            // ONLINE_LOG has no related ends, so only this object is added.
            base.AddObject("ONLINE_LOG", oNLINE_LOG);
        }

        /// <summary>
        /// Adds a new object to the ONLINE_MEAS_DUE EntitySet.
        /// </summary>
        public void AddToONLINE_MEAS_DUE(ONLINE_MEAS_DUE oNLINE_MEAS_DUE)
        {
            // No relationship names ONLINE_MEAS_DUE, so there is no parent to assign first.
            base.AddObject("ONLINE_MEAS_DUE", oNLINE_MEAS_DUE);
        }

        /// <summary>
        /// Adds a new object to the ONLINE_RELAY EntitySet.
        /// </summary>
        public void AddToONLINE_RELAY(ONLINE_RELAY oNLINE_RELAY)
        {
            // The VB end allows zero, so a relay saves without one.
            base.AddObject("ONLINE_RELAY", oNLINE_RELAY);
        }

        /// <summary>
        /// Adds a new object to the ONLINE_TACH EntitySet.
        /// </summary>
        public void AddToONLINE_TACH(ONLINE_TACH oNLINE_TACH)
        {
            // The VB end allows zero, so a tach saves without one.
            base.AddObject("ONLINE_TACH", oNLINE_TACH);
        }

        /// <summary>
        /// Adds a new object to the PARAMSET EntitySet.
        /// </summary>
        public void AddToPARAMSET(PARAMSET pARAMSET)
        {
            // The parameter set has no parent, so it can be inserted before any SCHEDULE_ENTRY
            // refers to it.
            base.AddObject("PARAMSET", pARAMSET);
        }

        /// <summary>
        /// Adds a new object to the PARAMSET_IN_VB EntitySet.
        /// </summary>
        public void AddToPARAMSET_IN_VB(PARAMSET_IN_VB pARAMSET_IN_VB)
        {
            // The object is added alone with no association checks.
            base.AddObject("PARAMSET_IN_VB", pARAMSET_IN_VB);
        }

        /// <summary>
        /// Adds a new object to the POINT EntitySet.
        /// </summary>
        public void AddToPOINT(POINT pOINT)
        {
            // The MACHINE end must be set before saving. New MEAS_LOCATION, DIAG_UNIT or
            // REB_ON_POINT children reachable from the point are added with it.
            base.AddObject("POINT", pOINT);
        }

        /// <summary>
        /// Adds a new object to the POINTID_IN_VB EntitySet.
        /// </summary>
        public void AddToPOINTID_IN_VB(POINTID_IN_VB pOINTID_IN_VB)
        {
            // POINTID_IN_VB has no related ends, so only this object is added.
            base.AddObject("POINTID_IN_VB", pOINTID_IN_VB);
        }

        /// <summary>
        /// Adds a new object to the POINT_CHECKED EntitySet.
        /// </summary>
        public void AddToPOINT_CHECKED(POINT_CHECKED pOINT_CHECKED)
        {
            // The POINT end must be set before saving; POINT222 requires it.
            base.AddObject("POINT_CHECKED", pOINT_CHECKED);
        }

        /// <summary>
        /// Adds a new object to the POINT_IN_VB EntitySet.
        /// </summary>
        public void AddToPOINT_IN_VB(POINT_IN_VB pOINT_IN_VB)
        {
            // The object is queued alone for insert.
            base.AddObject("POINT_IN_VB", pOINT_IN_VB);
        }

        /// <summary>
        /// Adds a new object to the POINT_REM EntitySet.
        /// </summary>
        public void AddToPOINT_REM(POINT_REM pOINT_REM)
        {
            // Without its POINT, the row fails the FK_PR_POINT226 check.
            base.AddObject("POINT_REM", pOINT_REM);
        }

        /// <summary>
        /// Adds a new object to the POST_SCALING_TYPE EntitySet.
        /// </summary>
        public void AddToPOST_SCALING_TYPE(POST_SCALING_TYPE pOST_SCALING_TYPE)
        {
            // Without a SITE_DATABASE, the save fails the FK_PST_SITE_DB228 check.
            base.AddObject("POST_SCALING_TYPE", pOST_SCALING_TYPE);
        }

        /// <summary>
        /// Adds a new object to the REB_IC EntitySet.
        /// </summary>
        public void AddToREB_IC(REB_IC rEB_IC)
        {
            // REB_IC has no related ends, so only this object is added.
            base.AddObject("REB_IC", rEB_IC);
        }

        /// <summary>
        /// Adds a new object to the REB_ON_POINT EntitySet.
        /// </summary>
        public void AddToREB_ON_POINT(REB_ON_POINT rEB_ON_POINT)
        {
            // The POINT end is required and the bearing end is optional. A new bearing reached
            // through the object is added and saved before it.
            base.AddObject("REB_ON_POINT", rEB_ON_POINT);
        }

        /// <summary>
        /// Adds a new object to the REB_ON_POINT_REM EntitySet.
        /// </summary>
        public void AddToREB_ON_POINT_REM(REB_ON_POINT_REM rEB_ON_POINT_REM)
        {
            // Without its REB_ON_POINT, the row fails the FK_ROPR_ROP237 check.
            base.AddObject("REB_ON_POINT_REM", rEB_ON_POINT_REM);
        }

        /// <summary>
        /// Adds a new object to the REF_UNIT_FOR_MEAS EntitySet.
        /// </summary>
        public void AddToREF_UNIT_FOR_MEAS(REF_UNIT_FOR_MEAS rEF_UNIT_FOR_MEAS)
        {
            // The object is added alone with no association checks.
            base.AddObject("REF_UNIT_FOR_MEAS", rEF_UNIT_FOR_MEAS);
        }

        /// <summary>
        /// Adds a new object to the REF_UNIT_TYPE EntitySet.
        /// </summary>
        public void AddToREF_UNIT_TYPE(REF_UNIT_TYPE rEF_UNIT_TYPE)
        {
            // A unit type has no parent, so it can be inserted before the ENG_UNIT_TYPE,
            // MLOC_ALARM_ENV or BALANCE_RECORD rows that point to it.
            base.AddObject("REF_UNIT_TYPE", rEF_UNIT_TYPE);
        }

        /// <summary>
        /// Adds a new object to the ROLLING_ELEMENT_BEARING EntitySet.
        /// </summary>
        public void AddToROLLING_ELEMENT_BEARING(ROLLING_ELEMENT_BEARING rOLLING_ELEMENT_BEARING)
        {
            // The bearing has no required parent, so it saves on its own.
            base.AddObject("ROLLING_ELEMENT_BEARING", rOLLING_ELEMENT_BEARING);
        }

        /// <summary>
        /// Adds a new object to the ROUTE EntitySet.
        /// </summary>
        public void AddToROUTE(ROUTE rOUTE)
        {
            // ROUTE has no related ends, so only this object is added.
            base.AddObject("ROUTE", rOUTE);
        }

        /// <summary>
        /// Adds a new object to the ROUTE_ENTRY EntitySet.
        /// </summary>
        public void AddToROUTE_ENTRY(ROUTE_ENTRY rOUTE_ENTRY)
        {
            // No navigation links this to ROUTE, so adding an entry does not add or require a
            // route.
            base.AddObject("ROUTE_ENTRY", rOUTE_ENTRY);
        }

        /// <summary>
        /// Adds a new object to the S1_VARIABLE EntitySet.
        /// </summary>
        public void AddToS1_VARIABLE(S1_VARIABLE s1_VARIABLE)
        {
            // The object is added alone with no association checks.
            base.AddObject("S1_VARIABLE", s1_VARIABLE);
        }

        /// <summary>
        /// Adds a new object to the S1_VARIABLE_DATA EntitySet.
        /// </summary>
        public void AddToS1_VARIABLE_DATA(S1_VARIABLE_DATA s1_VARIABLE_DATA)
        {
            // No relationship names S1_VARIABLE_DATA, so this is a single-object insert.
            base.AddObject("S1_VARIABLE_DATA", s1_VARIABLE_DATA);
        }

        /// <summary>
        /// Adds a new object to the SCHEDULE_ENTRY EntitySet.
        /// </summary>
        public void AddToSCHEDULE_ENTRY(SCHEDULE_ENTRY sCHEDULE_ENTRY)
        {
            // The MEAS_LOCATION end must be set before saving; every other parent end may stay
            // null.
            base.AddObject("SCHEDULE_ENTRY", sCHEDULE_ENTRY);
        }

        /// <summary>
        /// Adds a new object to the SCHEDULE_ENTRY_CHECKED EntitySet.
        /// </summary>
        public void AddToSCHEDULE_ENTRY_CHECKED(SCHEDULE_ENTRY_CHECKED sCHEDULE_ENTRY_CHECKED)
        {
            // The SCHEDULE_ENTRY end must be set; SCHEDULE_ENTRY259 requires it.
            base.AddObject("SCHEDULE_ENTRY_CHECKED", sCHEDULE_ENTRY_CHECKED);
        }

        /// <summary>
        /// Adds a new object to the SCHEDULE_IN_VB EntitySet.
        /// </summary>
        public void AddToSCHEDULE_IN_VB(SCHEDULE_IN_VB sCHEDULE_IN_VB)
        {
            // SCHEDULE_IN_VB has no related ends, so only this object is added.
            base.AddObject("SCHEDULE_IN_VB", sCHEDULE_IN_VB);
        }

        /// <summary>
        /// Adds a new object to the SENSOR EntitySet.
        /// </summary>
        public void AddToSENSOR(SENSOR sENSOR)
        {
            // A sensor has no required parent. New VB, ONLINE_CHANNEL or SCHEDULE_ENTRY objects in
            // its collections are added with it.
            base.AddObject("SENSOR", sENSOR);
        }

        /// <summary>
        /// Adds a new object to the SENSOR_IN_VB EntitySet.
        /// </summary>
        public void AddToSENSOR_IN_VB(SENSOR_IN_VB sENSOR_IN_VB)
        {
            // The object is queued alone for insert.
            base.AddObject("SENSOR_IN_VB", sENSOR_IN_VB);
        }

        /// <summary>
        /// Adds a new object to the SENSOR_TYPE EntitySet.
        /// </summary>
        public void AddToSENSOR_TYPE(SENSOR_TYPE sENSOR_TYPE)
        {
            // No relationship names SENSOR_TYPE, so there is no parent to assign first.
            base.AddObject("SENSOR_TYPE", sENSOR_TYPE);
        }

        /// <summary>
        /// Adds a new object to the SITE EntitySet.
        /// </summary>
        public void AddToSITE(SITE sITE)
        {
            // A site has no required parent, so it can be inserted before the SITE_DATABASE and
            // VBPROFILE rows that refer to it.
            base.AddObject("SITE", sITE);
        }

        /// <summary>
        /// Adds a new object to the SITE_DATABASE EntitySet.
        /// </summary>
        public void AddToSITE_DATABASE(SITE_DATABASE sITE_DATABASE)
        {
            // Adding a new database with new child rows in its thirteen collections adds the whole
            // graph, and SaveChanges writes the database before any of them.
            base.AddObject("SITE_DATABASE", sITE_DATABASE);
        }

        /// <summary>
        /// Adds a new object to the SP_FFT_DATA EntitySet.
        /// </summary>
        public void AddToSP_FFT_DATA(SP_FFT_DATA sP_FFT_DATA)
        {
            // Without its MEAS_EVENT, the row fails the SPFFTDATA_Parent274 check; the unit end
            // may be null.
            base.AddObject("SP_FFT_DATA", sP_FFT_DATA);
        }

        /// <summary>
        /// Adds a new object to the SP_NOTE EntitySet.
        /// </summary>
        public void AddToSP_NOTE(SP_NOTE sP_NOTE)
        {
            // Without its MEAS_EVENT, the note fails the SPNOTE_PARENT277 check.
            base.AddObject("SP_NOTE", sP_NOTE);
        }

        /// <summary>
        /// Adds a new object to the SP_TIME_DATA EntitySet.
        /// </summary>
        public void AddToSP_TIME_DATA(SP_TIME_DATA sP_TIME_DATA)
        {
            // Without its MEAS_EVENT, the row fails the SPTIME_PARENT281 check; the unit end may
            // be null.
            base.AddObject("SP_TIME_DATA", sP_TIME_DATA);
        }

        /// <summary>
        /// Adds a new object to the SRC_DETECT_TYPE EntitySet.
        /// </summary>
        public void AddToSRC_DETECT_TYPE(SRC_DETECT_TYPE sRC_DETECT_TYPE)
        {
            // Without a SITE_DATABASE, the save fails the FK_SRC_SITE_DB283 check.
            base.AddObject("SRC_DETECT_TYPE", sRC_DETECT_TYPE);
        }

        /// <summary>
        /// Adds a new object to the SYNC_MOTOR EntitySet.
        /// </summary>
        public void AddToSYNC_MOTOR(SYNC_MOTOR sYNC_MOTOR)
        {
            // Without a SITE_DATABASE, the save fails the SYMOT_SDB285 check.
            base.AddObject("SYNC_MOTOR", sYNC_MOTOR);
        }

        /// <summary>
        /// Adds a new object to the TR_AXIS_DIR_TYPE EntitySet.
        /// </summary>
        public void AddToTR_AXIS_DIR_TYPE(TR_AXIS_DIR_TYPE tR_AXIS_DIR_TYPE)
        {
            // The axis type has no parent, so it can be inserted before the locations and
            // diagnosis schedule entries that point to it.
            base.AddObject("TR_AXIS_DIR_TYPE", tR_AXIS_DIR_TYPE);
        }

        /// <summary>
        /// Adds a new object to the VB EntitySet.
        /// </summary>
        public void AddToVB(VB vB)
        {
            // Reachable objects that this context does not track are added with it, and
            // SaveChanges orders the inserts by the declared relationships.
            base.AddObject("VB", vB);
        }

        /// <summary>
        /// Adds a new object to the VBPROFILE EntitySet.
        /// </summary>
        public void AddToVBPROFILE(VBPROFILE vBPROFILE)
        {
            // A VBPROFILE has no required parent. Machines created under it require it, so
            // SaveChanges inserts the profile before them.
            base.AddObject("VBPROFILE", vBPROFILE);
        }

        /// <summary>
        /// Adds a new object to the VB_ONLINE_CAPS EntitySet.
        /// </summary>
        public void AddToVB_ONLINE_CAPS(VB_ONLINE_CAPS vB_ONLINE_CAPS)
        {
            // VB_ONLINE_CAPS has no related ends, so only this object is added.
            base.AddObject("VB_ONLINE_CAPS", vB_ONLINE_CAPS);
        }

        /// <summary>
        /// Adds a new object to the WINDOW_TYPE EntitySet.
        /// </summary>
        public void AddToWINDOW_TYPE(WINDOW_TYPE wINDOW_TYPE)
        {
            // Without a SITE_DATABASE, the save fails the FK_WIN_SITE_DB298 check.
            base.AddObject("WINDOW_TYPE", wINDOW_TYPE);
        }

        /// <summary>
        /// Adds a new object to the WOHV_CRITERIA EntitySet.
        /// </summary>
        public void AddToWOHV_CRITERIA(WOHV_CRITERIA wOHV_CRITERIA)
        {
            // WOHV_CRITERIA has no parent, so it can be saved before any SCHEDULE_ENTRY refers to
            // it.
            base.AddObject("WOHV_CRITERIA", wOHV_CRITERIA);
        }

        #endregion

    }
}
