/*
 * Merges master schedule-entry records into local entity-model rows: parameter sets, collection
 * criteria, collection schedules and their intervals, alarm bands and their ranges, and numeric
 * data alarms. Each overload finds or creates a local entity and copies the master's fields onto
 * it. Cross-referenced types are resolved through the Locate helpers. Each overload stamps the row
 * as a master with MASTER_ID set to "S" plus the master's id, and appends it to _UpdatedItems. The
 * HashLocate/HashLocateAdd map, shared across calls, ties each master object to its local
 * counterpart, so shared masters can be recognised on later calls. Schedules and alarm bands pass
 * their loaded child lists to CompareLists with FORCE_MAPPING, and collection criteria are queued
 * in _CCToUpdateSchedule for a later pass.
 */
using System.Collections.Generic;
using System.Linq;
using Telveria.Ascent.DAL;
using System.Data.Objects.DataClasses;
using Telveria.Common.INI;

namespace Telveria.MasterEntity
{
    public partial class MasterCollectionUpdater
    {
        #region "Update"

        /// <summary>
        /// Returns the local PARAMSET for a master one. If the master is already in the hash map,
        /// that mapped entity is returned untouched and nothing is reported. Otherwise an existing
        /// row is looked up by its prefixed MASTER_ID, or a new row is created. The master's fields
        /// are then copied over and the result is registered in the map.
        /// </summary>
        private PARAMSET Update(SCHEDULE_ENTRY parent, PARAMSET masterEntity, MyXmlNode reportNode)
        {
            // A master parameter set shared by several schedule entries is merged only on the
            // first call; later calls get the same local entity back.
            PARAMSET entity = (PARAMSET)HashLocate(masterEntity);
            if (entity == null)
            {
                // Looks rows up by the same prefixed key that is written below. For example,
                // master MASTER_ID 42 searches for "S42", so a row created on an earlier run is
                // found again instead of duplicated.
                string key1 = "S" + masterEntity.MASTER_ID;
                var query = from x in _DALIF.DAL.PARAMSET where x.MASTER_ID == key1 select x;
                List<PARAMSET> hasEntity = query.ToList();
                // If several rows carry the same prefixed id, only the first one returned by the
                // query is used.
                if (hasEntity.Count > 0)
                {
                    entity = hasEntity[0];
                }
                bool entityAdded = false;
                bool forceReport = false;

                if (entity == null)
                {
                    //fresh one - INSERT
                    entity = new PARAMSET();
                    // A new parameter set takes its PS_DB_SITE/PS_DB_ID from the parent schedule
                    // entry's measurement location, and a generated PS_TYPE_CODE.
                    entity.PS_DB_SITE = parent.MEAS_LOC_SITE;
                    entity.PS_DB_ID = parent.MEAS_LOC_ID;
                    entity.PS_TYPE_CODE = _DALIF.GenID(entity);
                    entity.VB_SERIAL_NUMBER =  masterEntity.VB_SERIAL_NUMBER;
                    forceReport = true;
                    entityAdded = true;
                }
                else if ((_Options & MEMergeOptions.UpdateAllFields) == MEMergeOptions.UpdateAllFields)
                    forceReport = true;

                // Report is called before any field is overwritten, so it receives the local
                // entity in its pre-merge state alongside the master.
                reportNode = Report(reportNode, entity, masterEntity, entityAdded);

                entity.FREQ_OR_ORDER= masterEntity.FREQ_OR_ORDER;
                entity.MIN_IN_HZ_OR_ORD= masterEntity.MIN_IN_HZ_OR_ORD;
                entity.MAX_IN_HZ_OR_ORD= masterEntity.MAX_IN_HZ_OR_ORD;
                entity.DURATION_MS= masterEntity.DURATION_MS;
                // Cleared first, so that if the master has no reference unit, or LocateRef finds
                // none, the local value ends up null rather than keeping an old code.
                entity.RU_TYPE_CODE = null;
                if (masterEntity.RU_TYPE_CODE != null)
                {
                    REF_UNIT_TYPE r = LocateRef(masterEntity.RU_TYPE_CODE.Value, reportNode);
                    if (r != null)
                    {
                        entity.RU_TYPE_CODE = r.RU_TYPE_CODE;
                    }
                }
                entity.FFT_SIZE= masterEntity.FFT_SIZE;
                entity.NUMBER_OF_SAMPLES= masterEntity.NUMBER_OF_SAMPLES;
                entity.STORED_DOMAIN= masterEntity.STORED_DOMAIN;
                entity.VIEWED_DOMAIN= masterEntity.VIEWED_DOMAIN;
                entity.COMPLEX= masterEntity.COMPLEX;
                entity.WIN_DB_SITE= masterEntity.WIN_DB_SITE;
                entity.WIN_DB_ID= masterEntity.WIN_DB_ID;
                entity.WIN_TYPE_CODE= masterEntity.WIN_TYPE_CODE;
                entity.AVE_OVERLAP_PCT= masterEntity.AVE_OVERLAP_PCT;
                entity.AVE_WT_DB_SITE= masterEntity.AVE_WT_DB_SITE;
                entity.AVE_WT_DB_ID= masterEntity.AVE_WT_DB_ID;
                entity.AVE_WT_TYPE_CODE= masterEntity.AVE_WT_TYPE_CODE;
                entity.NUM_OF_AVERAGES= masterEntity.NUM_OF_AVERAGES;
                entity.TACHO= masterEntity.TACHO;
                entity.TACHO_TYPE= masterEntity.TACHO_TYPE;
                entity.SENSOR_CURRENT= masterEntity.SENSOR_CURRENT;
                entity.SETTLING_TIME= masterEntity.SETTLING_TIME;
                entity.SENSITIVITY_MVPG= masterEntity.SENSITIVITY_MVPG;
                entity.DESCRIPTION= masterEntity.DESCRIPTION;
                entity.DEMOD= masterEntity.DEMOD;
                entity.DMIN_HZ= masterEntity.DMIN_HZ;
                entity.DMAX_HZ= masterEntity.DMAX_HZ;
                entity.DATA_TYPE= masterEntity.DATA_TYPE;
                entity.RECORD_PHASE_DATA= masterEntity.RECORD_PHASE_DATA;
                entity.DISPLAY_MODE= masterEntity.DISPLAY_MODE;
                entity.PARAM_TYPE= masterEntity.PARAM_TYPE;
                entity.NUMBER_OF_ORDERS= masterEntity.NUMBER_OF_ORDERS;
                entity.XMLFIELD= masterEntity.XMLFIELD;
                entity.ORDER_TRACKED = masterEntity.ORDER_TRACKED;
                
                //spoofed
                entity.MASTER_SLAVE_TYPE = (int)MasterCollectionBuilder.InstanceType.MASTER;
                // The "S" prefix written here is the key the lookup above searches on.
                entity.MASTER_ID = "S" + masterEntity.MASTER_ID;

                _UpdatedItems.Add(entity);
                // Registered only after all fields are set, so later HashLocate hits return the
                // finished entity.
                HashLocateAdd(masterEntity, entity);
            }
            return entity;
        }

        /// <summary>
        /// Merges a collection criteria record into the caller-supplied candidate, which may be
        /// null. When the master is already mapped, the candidate is discarded and the mapped
        /// entity is returned with a "Match" report. The merged entity is also queued with its
        /// master for a later pass.
        /// </summary>
        private COLLECTION_CRITERIA Update(SCHEDULE_ENTRY parent, COLLECTION_CRITERIA entity, COLLECTION_CRITERIA masterEntity, MyXmlNode reportNode)
        {
            if (HashLocate(masterEntity) == null)
            {
                bool entityAdded = false;
                bool forceReport = false;

                if (entity == null)
                {
                    entity = new COLLECTION_CRITERIA();
                    // GenID's result is cast to int for CC_ID.
                    entity.CC_ID = (int)_DALIF.GenID(entity);
                    forceReport = true;
                    entityAdded = true;
                }
                else if ((_Options & MEMergeOptions.UpdateAllFields) == MEMergeOptions.UpdateAllFields)
                    forceReport = true;

                //only one will have siteid
                if (HashLocate(masterEntity) == null)
                    HashLocateAdd(masterEntity, entity);

                // Without a parent measurement location, the plain master description is used.
                // Otherwise the machine name is appended: master "Speed" on machine "Pump 3"
                // becomes "Speed (Pump 3)".
                if (parent == null || parent.MEAS_LOCATION == null)
                    entity.DESCRIPTION = masterEntity.DESCRIPTION;
                else
                    entity.DESCRIPTION = masterEntity.DESCRIPTION + " (" + parent.MEAS_LOCATION.POINT.MACHINE.NAME + ")";

                // Reports are written inline rather than through Report. Since DESCRIPTION was
                // already assigned above, the Add "Name" and the Merged "Merge" entries both show
                // the new, possibly suffixed, description.
                if (entityAdded)
                {
                    reportNode = reportNode.Add(entity.GetType().Name);
                    reportNode.Add("Name", entity.DESCRIPTION);
                    reportNode.Add("Master", MasterCollectionBuilder.buildHashKey(masterEntity));
                    reportNode.Add("Status", "Add");
                }
                else
                {
                    reportNode = reportNode.Add(entity.GetType().Name);
                    reportNode.Add("Name", masterEntity.DESCRIPTION);
                    reportNode.Add("Master", MasterCollectionBuilder.buildHashKey(masterEntity));
                    reportNode.Add("Status", "Merged");
                    reportNode.Add("Merge", entity.DESCRIPTION);
                }
                entity.RANGE_FROM= masterEntity.RANGE_FROM;
                entity.RANGE_TO= masterEntity.RANGE_TO;
                entity.VALIDITY_TIME_SECS= masterEntity.VALIDITY_TIME_SECS;
                entity.RETRY_INTERVAL_SECS= masterEntity.RETRY_INTERVAL_SECS;
                entity.NUMBER_OF_RETRIES= masterEntity.NUMBER_OF_RETRIES;
                entity.USE_CRITERIA_AS_RPM= masterEntity.USE_CRITERIA_AS_RPM;
                entity.DO_POST_CRITERIA_VALIDATION= masterEntity.DO_POST_CRITERIA_VALIDATION;
                entity.DO_ALL_OPC = masterEntity.DO_ALL_OPC;
                
                //spoofed
                entity.MASTER_SLAVE_TYPE = (int)MasterCollectionBuilder.InstanceType.MASTER;
                entity.MASTER_ID = "S" + masterEntity.MASTER_ID;

                // Added to the updated set before being queued, so both lists hold the same entity
                // instance.
                _UpdatedItems.Add(entity);

                //further processing after all CC is complete
                _CCToUpdateSchedule.Add(new CCMap(entity, masterEntity));
            }
            else
            {
                // Already merged on an earlier call: the mapped entity replaces the passed one,
                // and only a "Match" entry is reported.
                entity = (COLLECTION_CRITERIA)HashLocate(masterEntity);
                reportNode = reportNode.Add(entity.GetType().Name);
                reportNode.Add("Name", entity.DESCRIPTION);
                reportNode.Add("Status", "Match");
            }
            return entity;
        }

        /// <summary>
        /// Merges a collection schedule and then its intervals. If the master is already mapped,
        /// the mapped entity is returned with a "Match" report and the children are not compared
        /// again.
        /// </summary>
        private COLLECTION_SCHEDULE Update(SCHEDULE_ENTRY parent, COLLECTION_SCHEDULE entity, COLLECTION_SCHEDULE masterEntity, MyXmlNode reportNode)
        {
            if (HashLocate(masterEntity) == null)
            {
                bool entityAdded = false;
                bool forceReport = false;

                if (entity == null)
                {
                    entity = new COLLECTION_SCHEDULE();
                    // A new schedule gets a generated CS_ID and starts with an empty interval
                    // collection.
                    entity.CS_ID = _DALIF.GenID(entity);
                    forceReport = true;
                    entityAdded = true;
                }
                else if ((_Options & MEMergeOptions.UpdateAllFields) == MEMergeOptions.UpdateAllFields)
                    forceReport = true;

                //only one will have siteid
                if (HashLocate(masterEntity) == null)
                    HashLocateAdd(masterEntity, entity);

                reportNode = Report(reportNode, entity, masterEntity, entityAdded);

                entity.DESCRIPTION= masterEntity.DESCRIPTION;
                //spoofed
                entity.MASTER_SLAVE_TYPE = (int)MasterCollectionBuilder.InstanceType.MASTER;
                entity.MASTER_ID = "S" + masterEntity.MASTER_ID;

                _UpdatedItems.Add(entity);

                // Existing schedules load their stored intervals before comparison; otherwise the
                // current list would be empty and CompareLists would see nothing to match. New
                // schedules have nothing stored, so loading is skipped.
                if (!entityAdded && !entity.COLLECTION_INTERVAL.IsLoaded)
                    entity.COLLECTION_INTERVAL.Load();

                // Both collections are copied to lists, so the comparison works on fixed snapshots
                // rather than live collections.
                List<COLLECTION_INTERVAL> currentList = entity.COLLECTION_INTERVAL.ToList<COLLECTION_INTERVAL>();
                List<COLLECTION_INTERVAL> masterList = masterEntity.COLLECTION_INTERVAL.ToList<COLLECTION_INTERVAL>();

                //perform child comparison
                CompareLists(entity, currentList, masterList, reportNode, MEMergeOptions.FORCE_MAPPING);
            }
            else
            {
                entity = (COLLECTION_SCHEDULE)HashLocate(masterEntity);
                reportNode = reportNode.Add(entity.GetType().Name);
                reportNode.Add("Name", entity.DESCRIPTION);
                reportNode.Add("Status", "Match");
            }
            return entity;
        }

        /// <summary>
        /// Merges one interval under a collection schedule, following the same pattern as the
        /// schedule itself. Already-mapped masters are reported as "Match" using the CRON value as
        /// their name.
        /// </summary>
        private COLLECTION_INTERVAL Update(COLLECTION_SCHEDULE parent, COLLECTION_INTERVAL entity, COLLECTION_INTERVAL masterEntity, MyXmlNode reportNode)
        {
            if (HashLocate(masterEntity) == null)
            {
                bool entityAdded = false;
                bool forceReport = false;

                if (entity == null)
                {
                    entity = new COLLECTION_INTERVAL();
                    // A new interval is attached to the parent schedule before its CI_ID is
                    // generated.
                    entity.COLLECTION_SCHEDULE = parent;
                    entity.CI_ID = (int)_DALIF.GenID(entity);
                    forceReport = true;
                    entityAdded = true;
                }
                else if ((_Options & MEMergeOptions.UpdateAllFields) == MEMergeOptions.UpdateAllFields)
                    forceReport = true;

                //only one will have siteid
                if (HashLocate(masterEntity) == null)
                    HashLocateAdd(masterEntity, entity);

                reportNode = Report(reportNode, entity, masterEntity, entityAdded);

                // Every alarm-state flag and the CRON expression are copied from the master as is.
                entity.ALARM_STATE_UNKNOWN= masterEntity.ALARM_STATE_UNKNOWN;
                entity.ALARM_STATE_OK= masterEntity.ALARM_STATE_OK;
                entity.ALARM_STATE_WARNING= masterEntity.ALARM_STATE_WARNING;
                entity.ALARM_STATE_DANGER= masterEntity.ALARM_STATE_DANGER;
                entity.ALARM_STATE_ALERT= masterEntity.ALARM_STATE_ALERT;
                entity.CRON= masterEntity.CRON;
                
                //spoofed
                entity.MASTER_SLAVE_TYPE = (int)MasterCollectionBuilder.InstanceType.MASTER;

                entity.MASTER_ID = "S" + masterEntity.MASTER_ID;

                _UpdatedItems.Add(entity);
            }
            else
            {
                // Mapped masters return the local interval found on an earlier call, without
                // copying fields again.
                entity = (COLLECTION_INTERVAL)HashLocate(masterEntity);
                reportNode = reportNode.Add(entity.GetType().Name);
                reportNode.Add("Name", entity.CRON);
                reportNode.Add("Status", "Match");
            }
            return entity;
        }

        /// <summary>
        /// Merges an alarm band under a schedule entry. Unlike the overloads above, there is no
        /// early return for already-mapped masters: fields are always copied onto the entity, and
        /// the map only records the first local entity seen for a master.
        /// </summary>
        private ALARM_BAND Update(SCHEDULE_ENTRY parent, ALARM_BAND entity, ALARM_BAND masterEntity, MyXmlNode reportNode)
        {
            bool entityAdded = false;
            bool forceReport = false;

            if (entity == null)
            {
                entity = new ALARM_BAND();
                // A new band takes the parent's measurement-location keys and ordering sequence,
                // plus a generated AB_ID.
                entity.AB_ID = _DALIF.GenID(entity);
                entity.MEAS_LOC_SITE = parent.MEAS_LOC_SITE;
                entity.MEAS_LOC_ID = parent.MEAS_LOC_ID;
                entity.SE_ORDERING_SEQ = parent.ORDERING_SEQ;
                forceReport = true;
                entityAdded = true;
            }
            else if ((_Options & MEMergeOptions.UpdateAllFields) == MEMergeOptions.UpdateAllFields)
                forceReport = true;

            //only one will have siteid
            if (HashLocate(masterEntity) == null)
                HashLocateAdd(masterEntity, entity);

            reportNode = Report(reportNode, entity, masterEntity, entityAdded);

            entity.DESCRIPTION= masterEntity.DESCRIPTION;
            entity.BAND_START_ORDERS= masterEntity.BAND_START_ORDERS;
            entity.BAND_STOP_ORDERS= masterEntity.BAND_STOP_ORDERS;
            entity.BAND_START= masterEntity.BAND_START;
            entity.BAND_STOP= masterEntity.BAND_STOP;
            // The engineering unit is always resolved through LocateEng, and its three key columns
            // are copied from the returned unit.
            ENG_UNIT_TYPE eu = LocateEng(masterEntity.EU_DB_SITE, masterEntity.EU_DB_ID, masterEntity.EU_TYPE_CODE, reportNode);
            entity.EU_DB_SITE = eu.EU_DB_SITE;
            entity.EU_DB_ID = eu.EU_DB_ID;
            entity.EU_TYPE_CODE = eu.EU_TYPE_CODE;
            entity.ISPOWER= masterEntity.ISPOWER;
            entity.ISTRUEPKPK= masterEntity.ISTRUEPKPK;
            entity.ISCRESTFACTOR= masterEntity.ISCRESTFACTOR;
            // The post-scaling keys are cleared, then set only when the master has a post-scaling
            // site and LocatePostScale finds a match. A master with no post-scaling site leaves
            // all three null.
            entity.PST_SC_DB_SITE = null;
            entity.PST_SC_DB_ID = null;
            entity.PST_SC_TYPE_CODE = null;
            if (masterEntity.PST_SC_DB_SITE != null)
            {
                POST_SCALING_TYPE pst = LocatePostScale(masterEntity.PST_SC_DB_SITE.Value, masterEntity.PST_SC_DB_ID.Value, masterEntity.PST_SC_TYPE_CODE.Value, reportNode);
                if (pst != null)
                {
                    entity.PST_SC_DB_SITE = pst.PST_SC_DB_SITE;
                    entity.PST_SC_DB_ID = pst.PST_SC_DB_ID;
                    entity.PST_SC_TYPE_CODE = pst.PST_SC_TYPE_CODE;
                }
            }
            entity.DATATYPE = masterEntity.DATATYPE;

            //spoofed
            entity.MASTER_SLAVE_TYPE = (int)MasterCollectionBuilder.InstanceType.MASTER;
            entity.MASTER_ID = "S" + masterEntity.MASTER_ID;

            _UpdatedItems.Add(entity);

            // Only existing bands need their stored alarm ranges loaded before comparison; a new
            // band has none.
            if (!entityAdded && !entity.MLOC_SPA_ALRM_RG.IsLoaded)
                entity.MLOC_SPA_ALRM_RG.Load();

            List<MLOC_SPA_ALRM_RG> currentList = entity.MLOC_SPA_ALRM_RG.ToList<MLOC_SPA_ALRM_RG>();
            List<MLOC_SPA_ALRM_RG> masterList = masterEntity.MLOC_SPA_ALRM_RG.ToList<MLOC_SPA_ALRM_RG>();

            //perform child comparison
            CompareLists(entity, currentList, masterList, reportNode, MEMergeOptions.FORCE_MAPPING);

            // The alarm generator is resolved through Locate when the master has one, and cleared
            // otherwise, so a removed master link is also removed locally.
            if (masterEntity.ALARM_GEN != null)
            {
                entity.ALARM_GEN = Locate(masterEntity.ALARM_GEN, reportNode);
            }
            else
            {
                entity.ALARM_GEN = null;
            }
            return entity;
        }

        /// <summary>
        /// Merges one alarm range under a band. An existing range is kept only if its alarm type is
        /// the same object that Locate resolves for the master's type. Otherwise the range is
        /// deleted and recreated, so a type change always yields a new row.
        /// </summary>
        private MLOC_SPA_ALRM_RG Update(ALARM_BAND parent, MLOC_SPA_ALRM_RG entity, MLOC_SPA_ALRM_RG masterEntity, MyXmlNode reportNode)
        {
            bool entityAdded = false;
            bool forceReport = false;

            if (entity != null)
            {
                //if entity has been here, ALARM_TYPE is already loaded, so we are guaranteed to have value
                if (!entity.ALARM_TYPEReference.IsLoaded)
                    entity.ALARM_TYPEReference.Load();
                
                // The master's alarm type is resolved to its local counterpart so it can be
                // compared with the existing range's alarm type.
                ALARM_TYPE at = Locate(masterEntity.ALARM_TYPE, reportNode);
                
                // This is a reference comparison: it relies on Locate returning the same tracked
                // object that the loaded reference holds.
                if ( at != entity.ALARM_TYPE)
                {
                    //parent/master doesn't match, wipe it out
                    Delete(entity, reportNode);
                    entity = null;
                }
            }

            if (entity == null)
            {
                // Runs both for ranges with no local row and for ranges just deleted because of an
                // alarm-type mismatch.
                entity = new MLOC_SPA_ALRM_RG();
                entity.MEAS_LOC_SITE = parent.MEAS_LOC_SITE;
                entity.MEAS_LOC_ID = parent.MEAS_LOC_ID;
                // ORDERING_SEQ is generated. The AL_* key columns are copied from the located
                // alarm type, so the stored keys match the navigation property.
                entity.ORDERING_SEQ = _DALIF.GenID(entity);
                entity.ALARM_BAND = parent;
                entity.ALARM_TYPE = Locate(masterEntity.ALARM_TYPE, reportNode);
                entity.AL_DB_SITE = entity.ALARM_TYPE.AL_DB_SITE;
                entity.AL_DB_ID = entity.ALARM_TYPE.AL_DB_ID;
                entity.AL_TYPE_CODE = entity.ALARM_TYPE.AL_TYPE_CODE;
                forceReport = true;
                entityAdded = true;
            }
            else if ((_Options & MEMergeOptions.UpdateAllFields) == MEMergeOptions.UpdateAllFields)
                forceReport = true;

            //only one will have siteid
            if (HashLocate(masterEntity) == null)
                HashLocateAdd(masterEntity, entity);

            reportNode = Report(reportNode, entity, masterEntity, entityAdded);

            entity.FREQ_OR_ORDER= masterEntity.FREQ_OR_ORDER;
            entity.MIN_IN_HZ_OR_ORD= masterEntity.MIN_IN_HZ_OR_ORD;
            entity.MAX_IN_HZ_OR_ORD= masterEntity.MAX_IN_HZ_OR_ORD;
            entity.GMT_ALARM_START= masterEntity.GMT_ALARM_START;
            entity.ST_LOC_HR_DELTA= masterEntity.ST_LOC_HR_DELTA;
            // The engineering unit is cleared and then filled only when the master has an EU site.
            // A range without a unit therefore ends up with all three keys null.
            entity.EU_DB_SITE = null;
            entity.EU_DB_ID = null;
            entity.EU_TYPE_CODE = null;
            if (masterEntity.EU_DB_SITE != null)
            {
                ENG_UNIT_TYPE eu = LocateEng(masterEntity.EU_DB_SITE.Value, masterEntity.EU_DB_ID.Value, masterEntity.EU_TYPE_CODE.Value, reportNode);
                entity.EU_DB_SITE = eu.EU_DB_SITE;
                entity.EU_DB_ID = eu.EU_DB_ID;
                entity.EU_TYPE_CODE = eu.EU_TYPE_CODE;
            }
            entity.PST_SC_DB_SITE = null;
            entity.PST_SC_DB_ID = null;
            entity.PST_SC_TYPE_CODE = null;
            if (masterEntity.PST_SC_DB_SITE != null)
            {
                POST_SCALING_TYPE pst = LocatePostScale(masterEntity.PST_SC_DB_SITE.Value, masterEntity.PST_SC_DB_ID.Value, masterEntity.PST_SC_TYPE_CODE.Value, reportNode);
                if (pst != null)
                {
                    entity.PST_SC_DB_SITE = pst.PST_SC_DB_SITE;
                    entity.PST_SC_DB_ID = pst.PST_SC_DB_ID;
                    entity.PST_SC_TYPE_CODE = pst.PST_SC_TYPE_CODE;
                }
            }
            // The source data-type keys are copied directly, without resolving them through a
            // Locate helper.
            entity.SRC_DT_DB_SITE= masterEntity.SRC_DT_DB_SITE;
            entity.SRC_DT_DB_ID= masterEntity.SRC_DT_DB_ID;
            entity.SRC_DT_TYPE_CODE= masterEntity.SRC_DT_TYPE_CODE;
            entity.MIN_AMPLITUDE= masterEntity.MIN_AMPLITUDE;
            entity.MAX_AMPLITUDE= masterEntity.MAX_AMPLITUDE;
            entity.PERC_CHANGE= masterEntity.PERC_CHANGE;
            entity.NAME= masterEntity.NAME;
            entity.CHECK_TIME_DATA= masterEntity.CHECK_TIME_DATA;
            entity.CONVERT_FREQ_DATA= masterEntity.CONVERT_FREQ_DATA;
            entity.DEMOD= masterEntity.DEMOD;
            entity.FOR_ISO = masterEntity.FOR_ISO;
            //spoofed
            entity.MASTER_SLAVE_TYPE = (int)MasterCollectionBuilder.InstanceType.MASTER;
            entity.MASTER_ID = "S" + masterEntity.MASTER_ID;

            _UpdatedItems.Add(entity);
            return entity;
        }

        /// <summary>
        /// Merges a numeric data alarm under a schedule entry, with the same no-early-return
        /// pattern as alarm bands. The alarm type and engineering unit are always resolved through
        /// the Locate helpers. Post-scaling and the alarm generator are optional and cleared when
        /// the master has none.
        /// </summary>
        private NUM_DATA_ALARM Update(SCHEDULE_ENTRY parent, NUM_DATA_ALARM entity, NUM_DATA_ALARM masterEntity, MyXmlNode reportNode)
        {
            bool entityAdded = false;
            bool forceReport = false;

            if (entity == null)
            {
                entity = new NUM_DATA_ALARM();
                // A new alarm is attached to the parent schedule entry before its NDA_ID is
                // generated.
                entity.SCHEDULE_ENTRY = parent;
                entity.NDA_ID = _DALIF.GenID(entity);
                forceReport = true;
                entityAdded = true;
            }
            else if ((_Options & MEMergeOptions.UpdateAllFields) == MEMergeOptions.UpdateAllFields)
                forceReport = true;

            //only one will have siteid
            if (HashLocate(masterEntity) == null)
                HashLocateAdd(masterEntity, entity);

            reportNode = Report(reportNode, entity, masterEntity, entityAdded);

            entity.UPPER_LIMIT= masterEntity.UPPER_LIMIT;
            entity.LOWER_LIMIT= masterEntity.LOWER_LIMIT;

            // The alarm type is re-resolved on every call, so an existing alarm follows a change
            // in the master's type without being recreated.
            entity.ALARM_TYPE = Locate(masterEntity.ALARM_TYPE, reportNode);

            ENG_UNIT_TYPE eu = LocateEng(masterEntity.EU_DB_SITE, masterEntity.EU_DB_ID, masterEntity.EU_TYPE_CODE, reportNode);
            entity.EU_DB_SITE = eu.EU_DB_SITE;
            entity.EU_DB_ID = eu.EU_DB_ID;
            entity.EU_TYPE_CODE = eu.EU_TYPE_CODE;
            entity.PST_SC_DB_SITE = null;
            entity.PST_SC_DB_ID = null;
            entity.PST_SC_TYPE_CODE = null;
            if (masterEntity.PST_SC_DB_SITE != null)
            {
                POST_SCALING_TYPE pst = LocatePostScale(masterEntity.PST_SC_DB_SITE.Value, masterEntity.PST_SC_DB_ID.Value, masterEntity.PST_SC_TYPE_CODE.Value, reportNode);
                if (pst != null)
                {
                    entity.PST_SC_DB_SITE = pst.PST_SC_DB_SITE;
                    entity.PST_SC_DB_ID = pst.PST_SC_DB_ID;
                    entity.PST_SC_TYPE_CODE = pst.PST_SC_TYPE_CODE;
                }
            }
            //spoofed
            entity.MASTER_SLAVE_TYPE = (int)MasterCollectionBuilder.InstanceType.MASTER;
            entity.MASTER_ID = "S" + masterEntity.MASTER_ID;

            _UpdatedItems.Add(entity);
            // This follows the alarm-band rule: the local generator mirrors the master's, or is
            // set to null when the master has none.
            if (masterEntity.ALARM_GEN != null)
            {
                entity.ALARM_GEN = Locate(masterEntity.ALARM_GEN, reportNode);
            }
            else
            {
                entity.ALARM_GEN = null;
            }
            return entity;
        }
        #endregion
    }
}
