/*
 * Maps entities from a master collection onto database rows reached through _DALIF, reusing a
 * matching row or creating one. Each typed Locate overload first asks the HashLocate cache, then
 * queries by natural key fields, and otherwise builds a new entity with a GenID key that it queues
 * in _UpdatedItems. It records the master-to-database pair with HashLocateAdd and reports the
 * outcome through ReportMatch. The id-based LocateEng and LocatePostScale search the in-memory
 * _Collection lists first and pass a hit to Locate. Sensor matching resolves its engineering unit
 * and bias voltage types through the same overloads.
 */
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq;
using Telveria.Ascent.DAL;
using Telveria.Common.INI;

namespace Telveria.MasterEntity
{
	public partial class MasterCollectionUpdater
	{
		/// <summary>
		/// Returns null for a null master. A cache hit skips the query, and only a cache miss can
		/// create a row.
		/// </summary>
		private ENG_UNIT_TYPE Locate(ENG_UNIT_TYPE masterEntity, MyXmlNode reportNode)
		{
			if (masterEntity == null)
			{
				return null;
			}
			
			bool added = false;
			
			ENG_UNIT_TYPE entity = (ENG_UNIT_TYPE)HashLocate(masterEntity);
			
			if (entity == null)
			{
				// The unit type is keyed by its reference unit's code plus its name, so the
				// reference unit is resolved first.
				REF_UNIT_TYPE refUnitType = Locate(masterEntity.REF_UNIT_TYPE, reportNode);
				
				int key1 = refUnitType.RU_TYPE_CODE;
				string key2 = masterEntity.NAME;
				
				// Only the first matching row is used. Any further duplicates with the same code
				// and name are ignored.
				List<ENG_UNIT_TYPE> entityList = (from x in _DALIF.DAL.ENG_UNIT_TYPE where x.REF_UNIT_TYPE.RU_TYPE_CODE == key1 && x.NAME == key2 select x).ToList();
				if (entityList.Count > 0)
				{
					entity = entityList[0];
				}
				else
				{
					entity = new ENG_UNIT_TYPE();
					entity.REF_UNIT_TYPE = refUnitType;
					entity.EU_DB_SITE = 0;
					entity.EU_DB_ID = 0;
					// Site and id are zeroed, and the type code comes from GenID for this entity.
					entity.EU_TYPE_CODE = _DALIF.GenID(entity);
					entity.NAME = masterEntity.NAME;
					entity.MULT_FACT_TO_REF = masterEntity.MULT_FACT_TO_REF;
					entity.REFER_OFF_TO_REF = masterEntity.REFER_OFF_TO_REF;
					entity.ABBREV = masterEntity.ABBREV;
					entity.FORMAT_STR = masterEntity.FORMAT_STR;
					entity.DISPLAY_ABBREV = masterEntity.DISPLAY_ABBREV;
					// New entities are queued in _UpdatedItems; nothing here writes them to the
					// database.
					_UpdatedItems.Add(entity);
					added = true;
				}
				
				// Caching the pair makes later calls with the same master object return this
				// entity without querying again.
				HashLocateAdd(masterEntity, entity);
			}
			
			// The added flag tells ReportMatch whether the entity was newly created or matched an
			// existing one.
			reportNode = ReportMatch(reportNode, entity, masterEntity, added);
			
			return entity;
		}
		
		/// <summary>
		/// A linear scan needs all three key parts to match, and the first match wins. With no
		/// match, the method returns null.
		/// </summary>
		private ENG_UNIT_TYPE LocateEng(int EU_DB_SITE, int EU_DB_ID, int EU_TYPE_CODE, MyXmlNode reportNode)
		{
			ENG_UNIT_TYPE result = null;
			
			for(int i=0; i<_Collection.EngTypes.Count; i++)
			{
				if (
					_Collection.EngTypes[i].EU_DB_SITE == EU_DB_SITE &&
					_Collection.EngTypes[i].EU_DB_ID == EU_DB_ID &&
					_Collection.EngTypes[i].EU_TYPE_CODE == EU_TYPE_CODE)
				{
					result = _Collection.EngTypes[i];
					break;
				}
			}
			
			if (result != null)
			{
				return Locate(result, reportNode);
			}
			
			result = new ENG_UNIT_TYPE();
			result.EU_DB_SITE = EU_DB_SITE;
			result.EU_DB_ID = EU_DB_ID;
			result.EU_TYPE_CODE = EU_TYPE_CODE;
			result.ABBREV = "unknown";
			reportNode = ReportMissing(reportNode, result);
			return null;
		}
		

		/// <summary>
		/// Post scaling types are matched on name alone. This overload follows the same cache,
		/// query, create and report sequence as the unit type overload.
		/// </summary>
		private POST_SCALING_TYPE Locate(POST_SCALING_TYPE masterEntity, MyXmlNode reportNode)
		{
			if (masterEntity == null)
			{
				return null;
			}
			
			bool added = false;
			
            POST_SCALING_TYPE entity = (POST_SCALING_TYPE)HashLocate(masterEntity);

            if (entity == null)
			{
				string key1 = masterEntity.NAME;
				
				List<POST_SCALING_TYPE> entityList = (from x in _DALIF.DAL.POST_SCALING_TYPE where x.NAME == key1 select x).ToList();
				if (entityList.Count > 0)
				{
					entity = entityList[0];
				}
				else
				{
					entity = new POST_SCALING_TYPE();
					entity.PST_SC_DB_SITE = 0;
					entity.PST_SC_DB_ID = 0;
					entity.PST_SC_TYPE_CODE = _DALIF.GenID(entity);
					entity.NAME = masterEntity.NAME;
					_UpdatedItems.Add(entity);
					added = true;
				}
				
				HashLocateAdd(masterEntity, entity);
			}
			
			reportNode = ReportMatch(reportNode, entity, masterEntity, added);
			
			return entity;
		}
		
		
		/// <summary>
		/// Works like LocateEng but over _Collection.PostScaling. A miss is reported with the name
		/// "unknown", and null is returned.
		/// </summary>
		private POST_SCALING_TYPE LocatePostScale(int PST_SC_DB_SITE, int PST_SC_DB_ID, int PST_SC_TYPE_CODE, MyXmlNode reportNode)
		{
			POST_SCALING_TYPE result = null;
			
			for(int i=0; i<_Collection.PostScaling.Count; i++)
			{
				if (
					_Collection.PostScaling[i].PST_SC_DB_SITE == PST_SC_DB_SITE &&
					_Collection.PostScaling[i].PST_SC_DB_ID == PST_SC_DB_ID &&
					_Collection.PostScaling[i].PST_SC_TYPE_CODE == PST_SC_TYPE_CODE)
				{
					result = _Collection.PostScaling[i];
					break;
				}
			}
			
			if (result != null)
			{
				return Locate(result, reportNode);
			}
			
			result = new POST_SCALING_TYPE();
			result.PST_SC_DB_SITE = PST_SC_DB_SITE;
			result.PST_SC_DB_ID = PST_SC_DB_ID;
			result.PST_SC_TYPE_CODE = PST_SC_TYPE_CODE;
			result.NAME = "unknown";
			reportNode = ReportMissing(reportNode, result);
			return null;
		}
		

		/// <summary>
		/// Sensors are first narrowed by name and sensor type, then each candidate must also match
		/// every listed scalar setting.
		/// </summary>
		private SENSOR Locate(SENSOR masterEntity, MyXmlNode reportNode)
		{
			if (masterEntity == null)
			{
				return null;
			}
			
			bool added = false;
			
			SENSOR entity = (SENSOR)HashLocate(masterEntity);
			
			if (entity == null)
			{
				string key1 = masterEntity.NAME;
				// SENSOR_TYPE is cast to int so the comparison in the query is made against an int
				// key.
				int key2 = (int)masterEntity.SENSOR_TYPE;
				
				List<SENSOR> entityList = (from x in _DALIF.DAL.SENSOR where x.NAME == key1 && x.SENSOR_TYPE == key2 select x).ToList();
				if (entityList.Count > 0)
				{
					int i;
					int j = entityList.Count;
					for (i=0; i<j; i++)
					{
						entity = entityList[i];
						
						if (
							entity.SENSITIVITY == masterEntity.SENSITIVITY &&
							entity.DC_OFFSET == masterEntity.DC_OFFSET &&
							entity.VOLTAGE_RANGE == masterEntity.VOLTAGE_RANGE &&
							entity.AC_COUPLED == masterEntity.AC_COUPLED &&
							entity.FOUR_TWENTY_MA == masterEntity.FOUR_TWENTY_MA &&
							entity.SENSOR_OPC == masterEntity.SENSOR_OPC &&
							entity.SETTLING_TIME == masterEntity.SETTLING_TIME &&
							entity.USE_AUTO_SETTLING == masterEntity.USE_AUTO_SETTLING &&
							entity.READ_ONLY == masterEntity.READ_ONLY &&
							entity.SUPPORTED_DEVICE_TYPES == masterEntity.SUPPORTED_DEVICE_TYPES)
						{
                            // Each candidate that passes the scalar test resolves the master's
                            // unit and bias types. Each such call also runs ReportMatch, so report
                            // entries can repeat across candidates.
                            ENG_UNIT_TYPE badFitEngUnitType = Locate(masterEntity.ENG_UNIT_TYPE, reportNode);
                            BIAS_VOLTAGE_TYPE badFitBiasVoltageType = Locate(masterEntity.BIAS_VOLTAGE_TYPE, reportNode);

                            // This is a reference comparison against the entities Locate returned,
                            // either from the cache or from the query.
                            if (entity.BIAS_VOLTAGE_TYPE == badFitBiasVoltageType  && entity.ENG_UNIT_TYPE == badFitEngUnitType)
                            {
                                break;
                            }
						}
					}
					// An early break leaves i below j. For example, with 3 candidates where the
					// second matches, i is 1 and entityList[1] is kept. If the loop runs out, i
					// equals j and entity is set to null, so a new sensor is built.
					if (i != j)
					{
						entity = entityList[i];
					}
					else
					{
						entity = null;
					}
				}
				
				if (entity == null)
				{
					entity = new SENSOR();
					entity.SENSOR_SITE = 0;
					// The new sensor gets site 0, id 1 and a GenID value cast to int.
					entity.SENSOR_ID = 1;
					entity.SENSOR_DB = (int)_DALIF.GenID(entity);
					entity.SENSOR_TYPE = masterEntity.SENSOR_TYPE;
					entity.SENSOR_SDI = masterEntity.SENSOR_SDI;
					entity.NAME = masterEntity.NAME;
					entity.SENSITIVITY = masterEntity.SENSITIVITY;
					entity.DC_OFFSET = masterEntity.DC_OFFSET;
					entity.VOLTAGE_RANGE = masterEntity.VOLTAGE_RANGE;
					entity.AC_COUPLED = masterEntity.AC_COUPLED;
                    entity.FOUR_TWENTY_MA = masterEntity.FOUR_TWENTY_MA;
					entity.SENSOR_OPC = masterEntity.SENSOR_OPC;
					entity.SETTLING_TIME = masterEntity.SETTLING_TIME;
					entity.DRIVE_CURRENT = masterEntity.DRIVE_CURRENT;
					// Related unit and bias types go through Locate, so they are reused or created
					// and cached just like the sensor.
					entity.ENG_UNIT_TYPE = Locate(masterEntity.ENG_UNIT_TYPE, reportNode);
					entity.USE_AUTO_SETTLING = masterEntity.USE_AUTO_SETTLING;
					entity.BIAS_VOLTAGE_TYPE = Locate(masterEntity.BIAS_VOLTAGE_TYPE, reportNode);
					entity.READ_ONLY = masterEntity.READ_ONLY;
					entity.SUPPORTED_DEVICE_TYPES = masterEntity.SUPPORTED_DEVICE_TYPES;
					entity.UNIT_FAMILY = masterEntity.UNIT_FAMILY;
					_UpdatedItems.Add(entity);
					added = true;
				}
				
				HashLocateAdd(masterEntity, entity);
			}
			
			reportNode = ReportMatch(reportNode, entity, masterEntity, added);
			
			return entity;
		}
		

		/// <summary>
		/// Bias voltage types match only when name, minimum and maximum bias all agree. A new one
		/// gets its BVT_ID from GenID.
		/// </summary>
		private BIAS_VOLTAGE_TYPE Locate(BIAS_VOLTAGE_TYPE masterEntity, MyXmlNode reportNode)
		{
			if (masterEntity == null)
			{
				return null;
			}
			
			bool added = false;
			
			BIAS_VOLTAGE_TYPE entity = (BIAS_VOLTAGE_TYPE)HashLocate(masterEntity);
			
			if (entity == null)
			{
				string key1 = masterEntity.NAME;
				var key2 = masterEntity.MIN_BIAS;
				var key3 = masterEntity.MAX_BIAS;
				
				List<BIAS_VOLTAGE_TYPE> entityList = (from x in _DALIF.DAL.BIAS_VOLTAGE_TYPE where x.NAME == key1 && x.MIN_BIAS == key2 && x.MAX_BIAS == key3 select x).ToList();
				if (entityList.Count > 0)
				{
					entity = entityList[0];
				}
				else
				{
					entity = new BIAS_VOLTAGE_TYPE();
					entity.BVT_ID = _DALIF.GenID(entity);
					entity.NAME = masterEntity.NAME;
					entity.MIN_BIAS = masterEntity.MIN_BIAS;
					entity.MAX_BIAS = masterEntity.MAX_BIAS;
					_UpdatedItems.Add(entity);
					added = true;
				}
				
				HashLocateAdd(masterEntity, entity);
			}
			
			reportNode = ReportMatch(reportNode, entity, masterEntity, added);
			
			return entity;
		}
		
		
		/// <summary>
		/// Collects every alarm band whose location site, id and ordering sequence match, in
		/// collection order. If nothing matches, it returns an empty list, never null.
		/// </summary>
		private List<ALARM_BAND> LocateAlarmBandList(int MEAS_LOC_SITE, int MEAS_LOC_ID, int ORDERING_SEQ, MyXmlNode reportNode)
		{
			List<ALARM_BAND> result = new List<ALARM_BAND>();
			for(int i=0; i<_Collection.BandAlarm.Count; i++)
			{
				if (
					_Collection.BandAlarm[i].MEAS_LOC_SITE == MEAS_LOC_SITE &&
					_Collection.BandAlarm[i].MEAS_LOC_ID == MEAS_LOC_ID &&
					_Collection.BandAlarm[i].SE_ORDERING_SEQ == ORDERING_SEQ)
				{
					result.Add(_Collection.BandAlarm[i]);
				}
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Uses the same three-part filter as LocateAlarmBandList, applied to the measurement
		/// location alarm entries.
		/// </summary>
		private List<MLOC_ALARM_ENV> LocateAlarmEventList(int MEAS_LOC_SITE, int MEAS_LOC_ID, int ORDERING_SEQ, MyXmlNode reportNode)
		{
			List<MLOC_ALARM_ENV> result = new List<MLOC_ALARM_ENV>();
			for(int i=0; i<_Collection.MeasLocAlarm.Count; i++)
			{
				if (
					_Collection.MeasLocAlarm[i].MEAS_LOC_SITE == MEAS_LOC_SITE &&
					_Collection.MeasLocAlarm[i].MEAS_LOC_ID == MEAS_LOC_ID &&
					_Collection.MeasLocAlarm[i].SE_ORDERING_SEQ == ORDERING_SEQ)
				{
					result.Add(_Collection.MeasLocAlarm[i]);
				}
			}

			return result;
		}
		
		
		private ALARM_GEN Locate(ALARM_GEN masterEntity, MyXmlNode reportNode)
		{
			if (masterEntity == null)
			{
				return null;
			}
			
			return null;
		}
		
		
		/// <summary>
		/// Alarm types are keyed by severity rank, cast to int, together with the name. A new one
		/// gets zeroed site and id and a GenID type code.
		/// </summary>
		private ALARM_TYPE Locate(ALARM_TYPE masterEntity, MyXmlNode reportNode)
		{
			if (masterEntity == null)
			{
				return null;
			}
			
			bool added = false;
			
			ALARM_TYPE entity = (ALARM_TYPE)HashLocate(masterEntity);
			
			if (entity == null)
			{
				int key1 = (int)masterEntity.AL_SEVERITY_RANK;
				string key2 = masterEntity.NAME;
				
				List<ALARM_TYPE> entityList = (from x in _DALIF.DAL.ALARM_TYPE where x.AL_SEVERITY_RANK == key1 && x.NAME == key2 select x).ToList();
				if (entityList.Count > 0)
				{
					entity = entityList[0];
				}
				else if (entity == null)
				{
					entity = new ALARM_TYPE();
					entity.AL_DB_SITE = 0;
					entity.AL_DB_ID = 0;
					entity.AL_TYPE_CODE = _DALIF.GenID(entity);
					entity.AL_SEVERITY_RANK = masterEntity.AL_SEVERITY_RANK;
					entity.NAME = masterEntity.NAME;
					_UpdatedItems.Add(entity);
					added = true;
				}
				
				HashLocateAdd(masterEntity, entity);
			}
			
			reportNode = ReportMatch(reportNode, entity, masterEntity, added);
			
			return entity;
		}
		

	}
}
