/*
 * Resolves each object a template refers to into its counterpart in the target database, reusing
 * what exists there and otherwise creating a copy. Most Locate paths first ask HashLocate for a
 * counterpart already paired with the master. Only on a miss do they query _DALIF.DAL, by natural
 * keys such as name, or manufacturer and model, or by the master id prefixed with "S", and then
 * pair master and result through HashLocateAdd. New or changed entities go into _UpdatedItems, and
 * each outcome goes to ReportMatch, or to ReportMissing with a placeholder when the template's own
 * collection lacks the referenced id. Schedules and collection criteria are handed to Update with
 * whatever copy was found, which may be null.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Telveria.Ascent.DAL;
using Telveria.Common.INI;

namespace Telveria.MasterEntity
{
    /// <summary>
    /// The lookups of what the template's entities refer to (unit types, bearings, criteria, schedules, ModBus)
    /// in the target database: found by their names or "S" + master id, else made as copies of the master's.
    /// </summary>
    public partial class MasterCollectionUpdater
    {
        /// <summary>
        /// The vbOnlines whose channels are mapped to the measurement locations of a machine
        /// </summary>
        private List<VB> LocateValidOnlines(MACHINE machine)
        {
            // Walks the machine's points, their measurement locations and each location's online
            // channel, loading each navigation property only when it is not yet loaded. It
            // collects the distinct VB of those channels in the order they are first met.
            List<VB> result = new List<VB>();

            if (!machine.POINT.IsLoaded)
                machine.POINT.Load();
            foreach (POINT point in machine.POINT.ToList())
            {
                if (!point.MEAS_LOCATION.IsLoaded)
                    point.MEAS_LOCATION.Load();
                foreach (MEAS_LOCATION measLocation in point.MEAS_LOCATION.ToList())
                {
                    if (!measLocation.ONLINE_CHANNELReference.IsLoaded)
                        measLocation.ONLINE_CHANNELReference.Load();
                    // Locations not mapped to a channel are skipped, so a machine with none yields
                    // an empty list.
                    if (measLocation.ONLINE_CHANNEL == null)
                        continue;

                    if (!measLocation.ONLINE_CHANNEL.VBReference.IsLoaded)
                        measLocation.ONLINE_CHANNEL.VBReference.Load();
                    VB vb = measLocation.ONLINE_CHANNEL.VB;
                    // Several channels can belong to one VB, so the Contains check keeps each VB
                    // listed once.
                    if (vb != null && !result.Contains(vb))
                        result.Add(vb);
                }
            }

            return result;
        }

        private REF_UNIT_TYPE Locate(REF_UNIT_TYPE masterEntity, MyXmlNode reportNode)
        {
            // A master without this reference gives null, and nothing is reported for it.
            if (masterEntity == null)
            {
                return null;
            }

            bool added = false;

            REF_UNIT_TYPE entity = (REF_UNIT_TYPE)HashLocate(masterEntity);

            if (entity == null)
            {
                string key1 = masterEntity.NAME;

                // Matching is by NAME only; if several rows share the name, the first one returned
                // is used.
                List<REF_UNIT_TYPE> entityList = (from x in _DALIF.DAL.REF_UNIT_TYPE where x.NAME == key1 select x).ToList();
                if (entityList.Count > 0)
                {
                    entity = entityList[0];
                }
                else
                {
                    // The copy gets a new code from GenID plus the master's name, physics
                    // description and virtual flag, and it is reported as added.
                    entity = new REF_UNIT_TYPE();
                    entity.RU_TYPE_CODE = _DALIF.GenID(entity);
                    entity.NAME = masterEntity.NAME;
                    entity.PHYSICS_DESCR = masterEntity.PHYSICS_DESCR;
                    entity.VIRTUAL = masterEntity.VIRTUAL;
                    _UpdatedItems.Add(entity);
                    added = true;
                }

                HashLocateAdd(masterEntity, entity);
            }

            reportNode = ReportMatch(reportNode, entity, masterEntity, added);

            return entity;
        }

        private REF_UNIT_TYPE LocateRef(int RU_TYPE_CODE, MyXmlNode reportNode)
        {
            REF_UNIT_TYPE result = null;

            // A linear scan of _Collection.RefTypes finds the template's unit type with this code,
            // which is then resolved through Locate.
            for (int i = 0; i < _Collection.RefTypes.Count; i++)
            {
                if (_Collection.RefTypes[i].RU_TYPE_CODE == RU_TYPE_CODE)
                {
                    result = _Collection.RefTypes[i];
                    break;
                }
            }

            if (result != null)
            {
                return Locate(result, reportNode);
            }

            // The code is absent from the template. A placeholder named "unknown" is built only so
            // ReportMissing can show the code, and the caller gets null.
            result = new REF_UNIT_TYPE();
            result.RU_TYPE_CODE = RU_TYPE_CODE;
            result.NAME = "unknown";
            reportNode = ReportMissing(reportNode, result);
            return null;
        }

        private ROLLING_ELEMENT_BEARING Locate(ROLLING_ELEMENT_BEARING masterEntity, MyXmlNode reportNode)
        {
            if (masterEntity == null)
            {
                return null;
            }

            bool added = false;

            ROLLING_ELEMENT_BEARING entity = (ROLLING_ELEMENT_BEARING)HashLocate(masterEntity);

            if (entity == null)
            {
                string key1 = masterEntity.REB_MANUFACTURER;
                string key2 = masterEntity.REB_MODEL;

                // A bearing matches on the manufacturer and model pair, so the same manufacturer
                // with another model yields a new bearing.
                entity = (from x in _DALIF.DAL.ROLLING_ELEMENT_BEARING where x.REB_MANUFACTURER == key1 && x.REB_MODEL == key2 select x).FirstOrDefault();
                if (entity == null)
                {
                    entity = new ROLLING_ELEMENT_BEARING();
                    entity.REB_MANUFACTURER = masterEntity.REB_MANUFACTURER;
                    entity.REB_MODEL = masterEntity.REB_MODEL;
                    _UpdatedItems.Add(entity);
                    added = true;
                }

                HashLocateAdd(masterEntity, entity);
            }

            reportNode = ReportMatch(reportNode, entity, masterEntity, added);

            return entity;
        }

        private ONBOARD_COLLECTION_CRITERIA Locate(ONBOARD_COLLECTION_CRITERIA masterEntity, MyXmlNode reportNode)
        {
            if (masterEntity == null)
            {
                return null;
            }

            bool added = false;

            ONBOARD_COLLECTION_CRITERIA entity = (ONBOARD_COLLECTION_CRITERIA)HashLocate(masterEntity);

            if (entity == null)
            {
                string key1 = masterEntity.DESCRIPTION;
                int key2 = masterEntity.VBONLINE_SERIAL;

                // The query narrows by description and serial, and FirstOrDefault then compares
                // the remaining settings in memory. For example, a row with the master's
                // description and serial but RPM_MAX 3600 against the master's 3000 is not reused,
                // and a new criteria is made.
                List<ONBOARD_COLLECTION_CRITERIA> entityList = (from x in _DALIF.DAL.ONBOARD_COLLECTION_CRITERIA where x.DESCRIPTION == key1 && x.VBONLINE_SERIAL == key2 select x).ToList();
                entity = entityList.FirstOrDefault(x =>
                    x.USE_RPM_CRITERION == masterEntity.USE_RPM_CRITERION &&
                    x.RPM_MIN == masterEntity.RPM_MIN &&
                    x.RPM_MAX == masterEntity.RPM_MAX &&
                    x.RPM_TOLERANCE_AS_PERCENT == masterEntity.RPM_TOLERANCE_AS_PERCENT &&
                    x.USE_AVG_VALUE_CRITERION == masterEntity.USE_AVG_VALUE_CRITERION &&
                    x.CHANNEL_FOR_AVG_VALUE == masterEntity.CHANNEL_FOR_AVG_VALUE &&
                    x.AVG_VALUE_MIN == masterEntity.AVG_VALUE_MIN &&
                    x.AVG_VALUE_MAX == masterEntity.AVG_VALUE_MAX &&
                    x.AVG_VALUE_TOLERANCE == masterEntity.AVG_VALUE_TOLERANCE &&
                    x.SETTLING_TIME_IN_SECONDS == masterEntity.SETTLING_TIME_IN_SECONDS &&
                    x.TIME_LIMIT_IN_SECONDS == masterEntity.TIME_LIMIT_IN_SECONDS);

                if (entity == null)
                {
                    // The new criteria copies every compared field, so a later run with unchanged
                    // master settings finds it by the same test.
                    entity = new ONBOARD_COLLECTION_CRITERIA();
                    entity.ONBOARD_CC_ID = _DALIF.GenID(entity);
                    entity.VBONLINE_SERIAL = masterEntity.VBONLINE_SERIAL;
                    entity.DESCRIPTION = masterEntity.DESCRIPTION;
                    entity.USE_RPM_CRITERION = masterEntity.USE_RPM_CRITERION;
                    entity.RPM_MIN = masterEntity.RPM_MIN;
                    entity.RPM_MAX = masterEntity.RPM_MAX;
                    entity.RPM_TOLERANCE_AS_PERCENT = masterEntity.RPM_TOLERANCE_AS_PERCENT;
                    entity.USE_AVG_VALUE_CRITERION = masterEntity.USE_AVG_VALUE_CRITERION;
                    entity.CHANNEL_FOR_AVG_VALUE = masterEntity.CHANNEL_FOR_AVG_VALUE;
                    entity.AVG_VALUE_MIN = masterEntity.AVG_VALUE_MIN;
                    entity.AVG_VALUE_MAX = masterEntity.AVG_VALUE_MAX;
                    entity.AVG_VALUE_TOLERANCE = masterEntity.AVG_VALUE_TOLERANCE;
                    entity.SETTLING_TIME_IN_SECONDS = masterEntity.SETTLING_TIME_IN_SECONDS;
                    entity.TIME_LIMIT_IN_SECONDS = masterEntity.TIME_LIMIT_IN_SECONDS;
                    //spoofed
                    entity.MASTER_SLAVE_TYPE = (int)MasterCollectionBuilder.InstanceType.MASTER;
                    _UpdatedItems.Add(entity);
                    added = true;
                }

                HashLocateAdd(masterEntity, entity);
            }

            reportNode = ReportMatch(reportNode, entity, masterEntity, added);

            return entity;
        }

        /// <summary>
        /// A schedule entry owns its WOHV criteria (deleting the entry deletes them): the child's entry keeps the copy
        /// an earlier merge gave it, else gets a new one
        /// </summary>
        private WOHV_CRITERIA Locate(WOHV_CRITERIA masterEntity, MyXmlNode reportNode)
        {
            if (masterEntity == null)
            {
                return null;
            }

            bool added = false;

            WOHV_CRITERIA entity = (WOHV_CRITERIA)HashLocate(masterEntity);

            if (entity == null)
            {
                // The child's counterpart is sought through the master's schedule entries, each
                // mapped by HashLocate to the child's entry.
                foreach (SCHEDULE_ENTRY masterScheduleEntry in masterEntity.SCHEDULE_ENTRY)
                {
                    SCHEDULE_ENTRY scheduleEntry = (SCHEDULE_ENTRY)HashLocate(masterScheduleEntry);
                    // Only entries already in the database (Unchanged or Modified) count, so
                    // entries added during this merge contribute no criteria. With several
                    // candidates, the last one holding criteria wins, because the loop does not
                    // stop early.
                    if (scheduleEntry != null && (scheduleEntry.EntityState == EntityState.Unchanged || scheduleEntry.EntityState == EntityState.Modified))
                    {
                        if (!scheduleEntry.WOHV_CRITERIAReference.IsLoaded)
                            scheduleEntry.WOHV_CRITERIAReference.Load();
                        if (scheduleEntry.WOHV_CRITERIA != null)
                            entity = scheduleEntry.WOHV_CRITERIA;
                    }
                }

                if (entity == null)
                {
                    entity = new WOHV_CRITERIA();
                    entity.WOHV_CRITERIA_ID = _DALIF.GenID(entity);
                    added = true;
                }
                // Description and trigger level are also written onto a reused copy, so it goes
                // into _UpdatedItems as well, while added stays false for it.
                entity.DESCRIPTION = masterEntity.DESCRIPTION;
                entity.TRIGGER_LEVEL = masterEntity.TRIGGER_LEVEL;
                _UpdatedItems.Add(entity);

                HashLocateAdd(masterEntity, entity);
            }

            reportNode = ReportMatch(reportNode, entity, masterEntity, added);

            return entity;
        }

        /// <summary>
        /// The child's copy of the master's collection schedule (made by an earlier merge, else new), merged with the master
        /// </summary>
        private COLLECTION_SCHEDULE LocateCollectionSchedule(SCHEDULE_ENTRY parent, COLLECTION_SCHEDULE masterEntity, MyXmlNode reportNode)
        {
            // The child's copy carries the master's id prefixed with "S"; for example, master id
            // 42 gives "S42". This lookup does not go through HashLocate.
            string key1 = "S" + masterEntity.MASTER_ID;
            COLLECTION_SCHEDULE entity = _DALIF.DAL.COLLECTION_SCHEDULE.Where(x => x.MASTER_ID == key1).FirstOrDefault();

            // entity is null here when no copy carries that "S" id.
            return Update(parent, entity, masterEntity, reportNode);
        }

        /// <summary>
        /// The child's copy of the template's collection criteria ccId (the one the child's schedule entry uses, else new), merged with the master
        /// </summary>
        private COLLECTION_CRITERIA LocateCollectionCriteria(SCHEDULE_ENTRY parent, int ccId, MyXmlNode reportNode)
        {
            COLLECTION_CRITERIA masterEntity = null;

            // A linear scan of the template's collection criteria finds the one with ccId.
            for (int i = 0; i < _Collection.CollectionCriteria.Count; i++)
            {
                if (_Collection.CollectionCriteria[i].CC_ID == ccId)
                {
                    masterEntity = _Collection.CollectionCriteria[i];
                    break;
                }
            }

            // The placeholder exists only so ReportMissing can show the id; the caller gets null.
            if (masterEntity == null)
            {
                masterEntity = new COLLECTION_CRITERIA();
                masterEntity.CC_ID = ccId;
                masterEntity.DESCRIPTION = "unknown";
                reportNode = ReportMissing(reportNode, masterEntity);
                return null;
            }

            COLLECTION_CRITERIA entity = null;
            // Only the criteria the child's entry already points at is considered, and only if it
            // also bears the master's "S" id. An entry without CC_ID, or one pointing at criteria
            // with another MASTER_ID, passes null to Update.
            if (parent.CC_ID != null)
            {
                int key1 = parent.CC_ID.Value;
                string key2 = "S" + masterEntity.MASTER_ID;
                entity = _DALIF.DAL.COLLECTION_CRITERIA.Where(x => x.CC_ID == key1 && x.MASTER_ID == key2).FirstOrDefault();
            }

            return Update(parent, entity, masterEntity, reportNode);
        }

        /// <summary>
        /// The copy of the template's ModBus entry id: found by "S" + master id, else made
        /// </summary>
        private MODBUS_VB LocateModBus(SCHEDULE_ENTRY parent, int id, MyXmlNode reportNode)
        {
            MODBUS_VB masterEntity = null;

            for (int i = 0; i < _Collection.ModBus.Count; i++)
            {
                if (_Collection.ModBus[i].MODBUS_VB_ID == id)
                {
                    masterEntity = _Collection.ModBus[i];
                    break;
                }
            }

            if (masterEntity == null)
            {
                masterEntity = new MODBUS_VB();
                masterEntity.MODBUS_VB_ID = id;
                masterEntity.DESCRIPTION = "unknown";
                reportNode = ReportMissing(reportNode, masterEntity);
                return null;
            }

            bool added = false;

            MODBUS_VB entity = (MODBUS_VB)HashLocate(masterEntity);

            if (entity == null)
            {
                string key1 = "S" + masterEntity.MASTER_ID;

                // The "S" id is the only key, so a ModBus entry with the same addresses but no
                // MASTER_ID, or another one, is not reused.
                entity = _DALIF.DAL.MODBUS_VB.Where(x => x.MASTER_ID == key1).FirstOrDefault();
                if (entity == null)
                {
                    entity = new MODBUS_VB();
                    entity.MODBUS_VB_ID = _DALIF.GenID(entity);
                    added = true;
                }

                // Fields are copied onto found and new copies alike, so changes in the master
                // carry over. The sensor is resolved through the matching Locate overload, which
                // makes its own report call.
                entity.DESCRIPTION = masterEntity.DESCRIPTION;
                entity.PROTOCOL = masterEntity.PROTOCOL;
                entity.RTU_ADDRESS = masterEntity.RTU_ADDRESS;
                entity.DATA_ADDRESS = masterEntity.DATA_ADDRESS;
                entity.SENSOR = Locate(masterEntity.SENSOR, reportNode);
                //spoofed
                entity.MASTER_SLAVE_TYPE = (int)MasterCollectionBuilder.InstanceType.MASTER;
                // Stamping the "S" id here lets the query above find this copy on a later run.
                entity.MASTER_ID = key1;
                _UpdatedItems.Add(entity);

                HashLocateAdd(masterEntity, entity);
            }

            reportNode = ReportMatch(reportNode, entity, masterEntity, added);

            return entity;
        }
    }
}
